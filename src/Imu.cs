using System;
using System.Text;
using System.IO.Ports;
using MultiIMUsw;
using System.Windows.Forms;

/// <summary>
/// Holds every sample since connect in Data. Gaps in the packet numbers are filled with NaN
/// samples, so Data keeps one entry per message number from Start.
/// </summary>
public class Imu
{
    private const int LENGTH_OF_PREFIX = 8;
    private const int LENGTH_OF_PACKET_NUMBER = 4;
    private const int LENGTH_OF_DOUBLE = 4;

    private byte[] dataLeft = new byte[0];
    private DataLogger data;
    private CalDataLogger caldata;
    private System.Timers.Timer refresh;
    private SerialPort sp;
    private bool firstRun = true;
    
    public string ComPort = "";
    public string Id = "";
    public ImuDataType[] Data = new ImuDataType[0];
    public double Start = 0.0, End = 0.0;
    public int DataCount = 0;
    
    public ImuDataType avg, offset; // Averaging buffer and offset subtracted from each sample
    private int axisCnt;
    // A message is 8 bytes of 255, the module id, the message number, then one value per axis
    private int msg_length = 0; // total capacity
    private int length_of_id = 0;
    private string id = ""; // moduleID
    // Counts failed refreshes and stops after a certain number
    private readonly int faultLimit = 20;
    private volatile int fault = 0; // when risk is of race between GUI interface thread and this. 
    
    private volatile int write = 0;
    // constant variables end

    // Flags
    // avgcnt counts the samples still to add; 0 means divide and write on the next sample, and -1
    // means no average is running.
    private int avgcnt = -1, avgcntpreset = 0;
    private float datarate = 0;
    private int avgpos = 0;
    private double written = -1; // message number of the last sample written to the log files
    // Flags end
     
    /// <summary>
    /// Sets up the serial port, the refresh timer and the loggers from the configuration.
    /// </summary>
    /// <param name="cfg">Application configuration</param>
    public Imu(AppConfig.AppCfg cfg)
    {
        caldata = new CalDataLogger(cfg);
        data = new DataLogger(cfg.sensCfg);
        sp = new SerialPort();
        refresh = new System.Timers.Timer();
        refresh.Interval = 200;
        refresh.Stop();
        avg = new ImuDataType(axisCnt);

        refresh.Elapsed += new System.Timers.ElapsedEventHandler(refresh_Elapsed);
        // Polls every 200 ms, so the read buffer must hold all the bytes that arrive between
        // ticks.
        sp.ReadBufferSize = 10 * 1024 * 1024;
        sp.DataBits = 8;
        sp.Parity = Parity.None;

        length_of_id = cfg.sensCfg.moduleID.Length;
        id = cfg.sensCfg.moduleID;
        axisCnt = cfg.sensCfg.axisCnt;
        offset = new ImuDataType(axisCnt);
        // 8 prefix bytes + id + 4-byte message number + 4 bytes per axis; e.g. a 3-character id
        // with 6 axes gives 8+3+4+24 = 39.
        msg_length = length_of_id + LENGTH_OF_PREFIX + LENGTH_OF_PACKET_NUMBER + LENGTH_OF_DOUBLE * cfg.sensCfg.axisCnt;
        datarate = cfg.sensCfg.dataRate;
    }

    /// <summary>
    /// Runs on a thread-pool thread, not the GUI thread. While avgcnt is above zero each new sample
    /// is added to avg; at zero the sum is divided by the preset count and logged once, and avgcnt
    /// goes back to -1.
    /// </summary>
    private void refresh_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        // Tick counter; samples go to the data file only once it exceeds 4, i.e. from the fifth
        // tick, about 1 s in.
        write++;

        int cnt = Refresh();
        if (cnt > 0)
        {
            // fault counts consecutive empty ticks only, so any tick with samples resets it.
            fault = 0;

            for (int i = 0; i < cnt; i++)
            {
                if (avgcnt > 0)
                {
                    // copy data
                    // The new samples are the last cnt entries of Data.
                    for (int k = 0; k < avg.ImValues.Length; k++)
                    {
                        avg.ImValues[k] += Data[Data.Length - cnt + i].ImValues[k];
                    }

                    avgcnt--;
                }
                else if (avgcnt == 0)
                {
                    // flush to avgfile
                    for (int k = 0; k < avg.ImValues.Length; k++)
                    {
                        avg.ImValues[k] /= avgcntpreset;
                    }
                    caldata.WriteRaw(ref avg, avgpos); 
                    avgcnt = -1;
                }
                else break ;
               
            }
        }
        else
        {
            // More than 20 empty ticks in a row, roughly 4 s at 200 ms, closes the port, timer and
            // data logger.
            fault++;
            if (fault > faultLimit)
                Dispose();
        }

        // Writing to files: only the samples not written yet, which are then dropped from Data
        // but for the latest one.
        if (write > 4 && Data.Length > 0)
        {
            int first = GetIndex(written) + 1;
            ImuDataType[] fresh = new ImuDataType[Data.Length - first];
            Array.Copy(Data, first, fresh, 0, fresh.Length);
            data.WriteRaw(ref fresh);
            written = End;
            DisposeDataUntil(End - 1);
        }
    }
    public void Dispose()
    {
        if (sp != null)
            sp.Dispose();
        if (this.refresh != null)
            this.refresh.Dispose();
        if (this.data != null)
            this.data.Dispose();
    }
    public ImuDataType getLast
    {
        get
        {
            // Throws when Data is empty, so call only after at least one sample.
            return (Data[Data.Length - 1]);
        }
    }
    public bool Connect(string port, int baud)
    {
        try
        {
            // An already open port is reused as is, keeping its name, baud rate and ComPort.
            if (!sp.IsOpen)
            {
                sp.PortName = port;
                sp.BaudRate = baud;
                try
                {
                    sp.Open();
                }
                catch (Exception)
                {
                    return false; // something went wrong in connection
                }
                ComPort = port;
            }
            // Stale bytes are dropped so the first parse starts on fresh packets.
            sp.DiscardInBuffer();
            sp.DiscardOutBuffer();
            sp.ReadExisting();
            // Cleaning all variables
            Id = "";
            Start = 0; End = 0; DataCount = 0;
            Data = new ImuDataType[0];
            this.firstRun = true;

            // Gives the sensor 100 ms to send packets before the first read.
            System.Threading.Thread.Sleep(100);
            Refresh();
            if (this.Id == "")
            {
                this.Disconnect();
                return false;
            }
            // The data file is opened only after the module answered, so a failed connect leaves
            // it closed.
            data.Open();

            refresh.Start();

            return true;
        }
        catch (Exception)
        {
            this.Disconnect();
            return false;
        }
    }
    public bool Disconnect()
    {
        // The timer stops first so no tick reads the port while it closes.
        refresh.Stop();
        if (sp.IsOpen)
        {
            sp.Close();
            // If the port stays open, state is left as it was and false tells the caller.
            if (sp.IsOpen) return false;
        }
        Id = ""; ComPort = "";
        Start = 0; End = 0; DataCount = 0;
        Data = new ImuDataType[0]; dataLeft = new byte[0];
        this.firstRun = true;
        return true;
    }
    /// <summary>
    /// Returns how many entries were appended from this read, counting NaN fills between packets
    /// but not those bridging the previous read.
    /// </summary>
    public int Refresh()
    {
        int dataToAdd = 0, i = 0;
        double msgNum = 0;
        int offsetInd = 0;
        double extraStart = 0, extraEnd = 0;
        int extraCnt = 0;
        
        if (sp.IsOpen)
        {
            try
            {
                
                // Bytes left over from the last call go in front of the new bytes, so a packet
                // split across reads is rejoined.
                byte[] buffer = new byte[sp.BytesToRead + this.dataLeft.Length];
                
                sp.Read(buffer, this.dataLeft.Length, buffer.Length - this.dataLeft.Length);
                for (i = 0; i < dataLeft.Length; i++)
                {
                    buffer[i] = this.dataLeft[i];
                }
                // extraStart and extraEnd are the first and last message numbers in the buffer;
                // extraCnt spans them inclusive.
                if (this.getDataSpan(ref buffer, ref extraStart, ref extraEnd, ref extraCnt))
                {
                    // A packet of this module was found, so the module answers.
                    Id = id;
                    if (this.firstRun)
                    {
                        this.firstRun = false;
                        offsetInd = 0;
                    }
                    else
                        offsetInd = (int)(extraStart - End - 1);
                    ImuDataType[] temp = new ImuDataType[extraCnt + Data.Length + offsetInd];
                    ImuDataType imTemp = new ImuDataType(axisCnt);
                    // Shared template for NaN fills; its message number is overwritten for each
                    // fill.
                    ImuDataType fakeData = new ImuDataType(double.NaN, End, axisCnt);
                    for (i = 0; i < Data.Length; i++)
                    {
                        temp[i] = new ImuDataType(Data[i]);
                    }

                    msgNum = extraStart;

                    while (buffer.Length >= msg_length) // parse until data becomes too short to generate another ImuDataType
                    {
                        // Bytes with no whole packet left in them end the parse.
                        if (!parseBinData(ref buffer, 0, ref imTemp))
                            break;
                        // Fill skipped message numbers with NaN data
                        if(imTemp.ImMsgNum != msgNum)
                        {
                            while (msgNum < imTemp.ImMsgNum)
                            {
                                fakeData.ImMsgNum = msgNum;
                                temp[Data.Length + offsetInd + dataToAdd++] = new ImuDataType(fakeData);
                                msgNum++;
                            }
                        }
                        temp[Data.Length + offsetInd + dataToAdd++] = new ImuDataType(imTemp);
                        msgNum++;
                    }
                    // A parse that ended early leaves no empty slots behind.
                    Array.Resize(ref temp, Data.Length + offsetInd + dataToAdd);
                    // Bridge slots sit right after the old data and before the new samples, and
                    // number on from End.
                    if (offsetInd > 0)
                        for (i = 0; i < offsetInd; i++)
                        {
                            fakeData.ImMsgNum = End + i + 1;
                            temp[Data.Length + i] = new ImuDataType(fakeData);
                        }
                    this.Data = temp;
                }
                // Whatever parseBinData did not consume is kept for the next call.
                dataLeft = buffer;
                if (Data.Length > 0)
                {
                    Start = Data[0].ImMsgNum;
                    End = Data[Data.Length - 1].ImMsgNum;
                    // e.g. Start 5 and End 9 give 5.
                    DataCount = (int)(End - Start + 1);
                }
            }
            catch (Exception ex)
            {
                // Data was left as it was, so no entries were added.
                dataToAdd = 0;
                MessageBox.Show(ex.Message);
            }
        }
        return dataToAdd;
    }
    /// <summary>
    /// Drops entries up to and including lastMsgNum and returns the new DataCount; Data is
    /// unchanged unless lastMsgNum lies within Data.
    /// </summary>
    private int DisposeDataUntil(double lastMsgNum)
    {
        int index = this.GetIndex(lastMsgNum);
        if (index >= 0)
        {
            if (index < (Data.Length - 1))
            {
                int counter = 0;
                ImuDataType[] temp = new ImuDataType[Data.Length - index - 1];
                for (int i = index + 1; i < Data.Length; i++)
                {
                    temp[counter++] = new ImuDataType(Data[i]);
                }
                this.Data = temp;
            }
            else
            {
                this.Data = new ImuDataType[0];
            }
            if (Data.Length > 0)
            {
                Start = Data[0].ImMsgNum;
                End = Data[Data.Length - 1].ImMsgNum;
                DataCount = (int)(End - Start + 1);
            }
            else
            {
                // With nothing left, Start moves to End so the next span begins after it.
                this.Start = this.End;
                DataCount = 0;
            }
        }
        return this.DataCount;
    }
    #region Connections functions
    /// <summary>
    /// Connected means the port is open and a module id is recorded.
    /// </summary>
    public bool IsConnect()
    {
        if (Id != "")
            if (sp.IsOpen) return true;
            else return false;
        else return false;
    }
    #endregion
    // Tells whether an average is still being collected or not divided yet
    public bool IsAvgInProgress()
    {
        return (avgcnt >= 0);
    }
    /// <summary>
    /// Blocks the caller until refresh_Elapsed counts avgcnt down, so the refresh timer must be
    /// running; the 5 s average then becomes the offset subtracted in parseBinData.
    /// </summary>
    public bool GyroOffReset()
    {
        AverageFromNow(5.0f, -1);

        do { 
        } while (IsAvgInProgress()) ;

        offset = avg;
        return true;
    }
    public bool AverageFromNow(float time, int pos)
    {
        avg = new ImuDataType(axisCnt);
        avgpos = pos;
        // Samples to average; e.g. 5 s at 100 Hz gives 500.
        avgcnt = (int)Math.Round(time * datarate);
        avgcntpreset = avgcnt;
       
        return true;
    }
    #region Support functions
    private int GetIndex(double msgNum)
    {
        // Relies on one entry per message number from Start; e.g. Start 100 and msgNum 103 give
        // index 3.
        int i = (int)(msgNum - this.Start);
        if (msgNum > this.End || msgNum < this.Start)
            return -1;
        else
            return i;
    }
    /// <summary>
    /// Reads the message number of the first full packet and, when two packets fit, of the last
    /// header found; cnt is last - first + 1, e.g. 20 and 24 give 5, or 1 for a single packet.
    /// </summary>
    private bool getDataSpan(ref byte[] data, ref double first, ref double last, ref int cnt)
    {
        bool result = false;
        int index = 0;
        cnt = 0;
        if (this.searchMsgStart(ref data, 0, ref index))
        {
            if (data.Length - index >= msg_length)
            {
                // The message number is a 4-byte float in machine byte order, right after prefix
                // and id.
                first = BitConverter.ToSingle(data, index + LENGTH_OF_PREFIX + length_of_id);
                last = first;
                cnt++;
                result = true;
                if (data.Length - index >= msg_length*2)
                {
                    // Searching only the last 2 * msg_length - 1 bytes reaches the latest header
                    // without rescanning the whole buffer.
                    if (this.searchMsgStart(ref data, data.Length - (msg_length*2 - 1), ref index))
                    {
                        last = BitConverter.ToSingle(data, index + LENGTH_OF_PREFIX + length_of_id); // if one msgNum then recorded twice for last and first.
                        cnt = (int)(last - first + 1);
                    }
                }
            }
        }
        return result;
    }
    /// <summary>
    /// Scans for 8 bytes of 255 followed by the ASCII module id and returns the index of the first
    /// 255 byte. A run followed by another id restarts the count.
    /// </summary>
    private bool searchMsgStart(ref Byte[] data, int startIndex, ref int msgStartIndex)
    {
        int i = 0, j = 0;
        bool result = false;
        j = startIndex;
        for (; j < data.Length; j++)
        {
            if (data[j] == 255)
                i++;
            else
                i = 0;
            if (i == LENGTH_OF_PREFIX)
            {
                // The whole id must lie inside data before it is compared.
                if (j + length_of_id < data.Length)
                {
                    string a = Encoding.ASCII.GetString(data, j + 1, length_of_id);
                    if (a == id)
                    {
                        result = true;
                        j++;
                        break;
                    }
                    else
                        i = 0;
                }
            }
        }
        if (result)
        {
            msgStartIndex = j - LENGTH_OF_PREFIX;
        }
        return result;
    }
    /// <summary>
    /// Parses the first packet at or after startIndex into imuData and cuts the consumed bytes off
    /// data; the offset is subtracted from each axis value here.
    /// </summary>
    private bool parseBinData(ref byte[] data, int startIndex, ref ImuDataType imuData)
    {
        int i = 0;
        bool result = false;
        result = searchMsgStart(ref data, startIndex, ref i);
        i += LENGTH_OF_PREFIX;
        if (result)
        {
            if (data.Length - i >= msg_length - LENGTH_OF_PREFIX)
            {

                i += length_of_id;
                imuData.ImMsgNum = BitConverter.ToSingle(data, i);
                i += LENGTH_OF_PACKET_NUMBER;
                for (int k = 0; k < axisCnt; k++) // one value per axis
                {
                    imuData.ImValues[k] = BitConverter.ToSingle(data, i) - this.offset.ImValues[k];
                    i += LENGTH_OF_DOUBLE;
                }

                if (i < data.Length)
                {
                    byte[] tmp = new byte[data.Length - i];
                    Array.Copy(data, i, tmp, 0, data.Length - i);
                    data = tmp;
                }
                else
                {
                    data = new byte[0];
                }
                return true;
            }
            else
            {
                // Incomplete packet: kept from its prefix on so the next read can complete it.
                byte[] partial = new byte[data.Length - i + LENGTH_OF_PREFIX];
                Array.Copy(data, i - LENGTH_OF_PREFIX, partial, 0, data.Length - i + LENGTH_OF_PREFIX);
                data = partial;
            }
        }
        else
        {
            // No header found: only the last 8 bytes are kept, since a prefix may be split across
            // reads.
            byte[] tail = new byte[LENGTH_OF_PREFIX];
            Array.Copy(data, data.Length - LENGTH_OF_PREFIX, tail, 0, LENGTH_OF_PREFIX);
            data = tail;
        }
        return false;
    }
    #endregion
}
