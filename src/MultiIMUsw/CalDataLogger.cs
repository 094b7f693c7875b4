/*
 * Keeps the calibration results table in memory and writes all of it to the file at
 * cfg.calCfg.logPath each time one row is set. The constructor sizes the table from the procedure,
 * and WriteRaw replaces one row and rewrites the file from scratch.
 */
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using AppConfig;

namespace MultiIMUsw
{
    class CalDataLogger
    {
        private const int LENGTH_OF_PREFIX = 8;
        private const int LENGTH_OF_PACKET_NUMBER = 4;
        private const int LENGTH_OF_DOUBLE = 4;
        private int imuCnt;
        private StreamWriter file;
        private string path = "..\\";
        private List<ImuDataType> data;
        private int msg_length = 0;
        private int axisCnt;
        private int length_of_id = 0;
        private string id = "";
        private string sep = ",";
        public bool IsOpen = false;
        private int rows = 0;
        public CalDataLogger(AppCfg cfg)
        {
            imuCnt = 1;
            data = new List<ImuDataType>();
            length_of_id = cfg.sensCfg.moduleID.Length;
            id = cfg.sensCfg.moduleID;
            axisCnt = cfg.sensCfg.axisCnt;
            // Example: a module ID of 2 characters and 6 axes give 2 + 8 + 4 + 4 * 6 = 38.
            msg_length = length_of_id + LENGTH_OF_PREFIX + LENGTH_OF_PACKET_NUMBER + LENGTH_OF_DOUBLE * cfg.sensCfg.axisCnt;
            this.path = cfg.calCfg.logPath;

            // There is one row per step with a non-negative calFileLineNo, in procedure order:
            // steps numbered 0, -1, 1 give two rows.
            foreach (CalStep prc in cfg.calCfg.procedure)
            {
                if (prc.calFileLineNo >= 0)
                {
                    rows++;
                    data.Add(new ImuDataType(axisCnt));
                }
            }
        }

        public bool WriteRaw(ref ImuDataType datain, int index)
        {
            // A negative row, such as a step's offset average, writes nothing.
            if (index < 0)
                return false;
            // The average takes its row's place.
            this.data[index] = datain;
            // Opening the writer on the path overwrites the file, so each call leaves the whole
            // table; rows not yet set hold what new ImuDataType(axisCnt) gave them.
            this.file = new StreamWriter(this.path);
            foreach (ImuDataType row in data)
            {
                // Each row is a line, each value prefixed by the separator and written with a
                // decimal point whatever the culture.
                foreach (double col in row.ImValues)
                {
                    this.file.Write(string.Format(CultureInfo.InvariantCulture, sep + " {0:0.0000}", col));
                }
                this.file.WriteLine();
            }
            this.file.Close();

            return true;
        }

        public bool IsInit()
        {
            return this.IsOpen;
        }

        public void Dispose()
        {
            if (this.file != null)
            {
                this.file.Dispose();
            }
        }
    }
}
