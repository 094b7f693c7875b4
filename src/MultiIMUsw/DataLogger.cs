/*
 * Splits each batch of IMU samples across files, one per distinct log file path among the sensor's
 * axes, so axes that share a path share a file and its lines. The constructor groups axis indexes
 * by path, Open creates the root directory and one writer per group, WriteRaw appends one line per
 * sample to each file, and Close ends them. WriteRaw needs a successful Open, since the writers
 * are null until then.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using AppConfig;

namespace MultiIMUsw
{
    class DataLogger
    {
        private const int LENGTH_OF_PREFIX = 8;
        private const int LENGTH_OF_PACKET_NUMBER = 4;
        private const int LENGTH_OF_DOUBLE = 4;

        private int imuCnt;
        /// <summary>
        /// Each node lists, in axis order, the axis indexes whose values go to one file path;
        /// file[k] writes node k.
        /// </summary>
        private List<dataNode> paths;
        private string path = "..\\";
        private StreamWriter[] file = new StreamWriter[0];

        private int msg_length = 0;
        private int axisCnt;
        private int length_of_id = 0;
        private string id = "";

        private string sep = ",";
        public bool IsOpen = false;
        
        public DataLogger(SensCfg cfg)
        {
            imuCnt = 1;
            length_of_id = cfg.moduleID.Length;
            id = cfg.moduleID;
            axisCnt = cfg.axisCnt;
            msg_length = length_of_id + LENGTH_OF_PREFIX + LENGTH_OF_PACKET_NUMBER + LENGTH_OF_DOUBLE * cfg.axisCnt;
            paths = new List<dataNode>();

            // Builds one node per distinct LogFilePath that is neither null nor empty, listing the
            // axis indexes that write to it.
            for (int i = 0; i < cfg.axisCnt; i++)
            {
                if (paths.Count > 0){
                    // Example: paths a.csv, empty, a.csv and b.csv for axes 0 to 3 give nodes
                    // a.csv {0, 2} and b.csv {3}, and the axis with an empty path is skipped.
                    // cfg.spec needs at least axisCnt entries.
                    for (int j = 0; j < paths.Count; j++)
                    {
                        if (!String.IsNullOrEmpty(cfg.spec[i].LogFilePath))
                        {
                            if (cfg.spec[i].LogFilePath == paths[j].path)
                            {
                                paths[j].index.Add(i);
                                break;
                            }
                            else
                            {
                                // A new node is added only after the last node has failed to
                                // match.
                                if(j == paths.Count -1){
                                    paths.Add(new dataNode()
                                    {
                                        index = new List<int> { i },
                                        path = cfg.spec[i].LogFilePath
                                    });
                                    // This break is needed: Add raises Count, so without it the
                                    // loop would reach the new node, match it and list the axis
                                    // twice.
                                    break;
                                }
                            }
                        }
                    }
                }
                else if (!String.IsNullOrEmpty(cfg.spec[i].LogFilePath))
                {
                    // The first axis with a log file path creates the first node.
                    paths.Add(new dataNode()
                    {
                        index = new List<int> { i },
                        path = cfg.spec[i].LogFilePath
                    });
                }
            }
            this.path = cfg.logPathRoot;
            this.file = new StreamWriter [paths.Count];
            this.IsOpen = false;
        }

        public bool Open()
        {
            if (!IsOpen)
            {
                try
                {
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    for (int i = 0; i < paths.Count; i++)
                    {
                        // Root and file path are joined without a separator, so logPathRoot needs
                        // its trailing one: ..\ and a.csv give ..\a.csv. An existing file is
                        // overwritten.
                        file[i] = new StreamWriter(path + paths[i].path);
                    }
                    IsOpen = true;
                }
                catch (Exception)
                {
                    // Any failure, including on a later file, leaves IsOpen false; writers already
                    // created are closed again.
                    Close();
                    IsOpen = false;
                }
            }
            return IsOpen;
        }

        public bool Close()
        {
            try
            {
                // A null writer, as before Open or after a failed one, throws and ends the loop;
                // the empty catch then leaves IsOpen unchanged, so the return tells whether the
                // logger counts as closed.
                for (int i = 0; i < file.Length; i++)
                {
                    file[i].Close();
                }
                this.IsOpen = false;
            }
            catch (Exception)
            {
            }
            return !this.IsOpen;
        }

        /// <summary>
        /// Each sample gets one line per file: the message number, then the values of the file's
        /// own axes, with a decimal point whatever the culture, since the comma separates them.
        /// </summary>
        public bool WriteRaw(ref ImuDataType[] data)
        {
            for (int i = 0; i < data.Length; i++)
            {
                for (int k = 0; k < paths.Count; k++)
                {
                    for (int j = 0; j < paths[k].index.Count; j++)
                    {
                        if (j == 0)
                        {
                            file[k].Write(String.Format(CultureInfo.InvariantCulture, "{0:0.0000}", data[i].ImMsgNum));
                        }
                        file[k].Write(String.Format(CultureInfo.InvariantCulture, sep + " {0:0.0000}", data[i].ImValues[paths[k].index[j]]));
                        if (j == paths[k].index.Count - 1)
                            file[k].WriteLine();
                    }
                }
            }

            return true;
        }

        public bool IsInit()
        {
            return this.IsOpen;
        }

        public void Dispose()
        {
            this.Close();
        }
    }
}
