/*
 * Drives a two-axis rotation table over a serial port by polling. Home, Move, Stop and HardStop
 * only queue a command string under a lock. A 200 ms timer tick then sends either that command or
 * a status query and busy-waits for the reply. The reply is flagged either by the DataReceived
 * handler or by a timeout that a second 1 ms timer counts out. Replies are split into lines and
 * parsed into a shared RotTableData snapshot, which the getters read under a lock. Connect must
 * succeed first, and isAlive tells whether the latest poll got a usable reply.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Timers;
using System.Threading;
using AppConfig;

namespace MultiIMUsw
{
    class RotTable
    {
        //Globals
        const int timeoutLimit = 50;

        //Privates
        private SerialPort sp;
        /// <summary>
        /// Polls every 200 ms once Connect starts it, and each tick sends one request and waits for
        /// its reply on the timer thread.
        /// </summary>
        private System.Timers.Timer refreshTMR;
        /// <summary>
        /// True only while InitTable or the latest poll got a parsable reply, and IsMoving reports
        /// false whenever it is false.
        /// </summary>
        private bool isAlive;
        /// <summary>
        /// Set only by HardStop and cleared by Home and Move; Reset returns false when it finds it
        /// set.
        /// </summary>
        private bool isStop;
        private RotTableData table;
        /// <summary>
        /// Ticks every 1 ms while a reply is awaited; after timeoutLimit counted ticks the next
        /// tick flags a timeout and stops it.
        /// </summary>
        private System.Timers.Timer timeoutTMR;
        private int timeoutCnt;
        private bool isTimeout;
        private string reply;
        /// <summary>
        /// Set at once by Home and Move, then overwritten from the status character of later
        /// replies.
        /// </summary>
        private bool isMoving;
        /// <summary>
        /// Pending request for the next poll; cmd and cmdStr are read and cleared together under
        /// _saveCmd.
        /// </summary>
        private string cmdStr;
        private command cmd;

        //Publics
        public double StartStopMargin = 0.5;                // start aor stop time margin
        /// <summary>
        /// Used only by EstMoveTimeOnSpeed to subtract the ramp time.
        /// </summary>
        public double Max_a = 80;                           // max acceleration the table can move
        public double StdVel = 30;                          // default speed the table move
        public double MaxVel = 40;                          // max speed the table can move
        public double MinVel = 0;                           // min speed the table can move
        public double MaxPosOA =10;                         // max position of outer axis 
        public double MinPosOA = -120;                      // min position of outer axis 
        public double MaxPosIA = 180;                       // max position of inner axis 
        public double MinPosIA = -180;                      // min position of inner axis 

        //Classes
        private static readonly object _stat = new object();
        /// <summary>
        /// STATUS is the idle request sent on every tick that has nothing else queued.
        /// </summary>
        private enum command { STATUS = 0, STOP = 1, CMD = 2 };
        /// <summary>
        /// _stat, _saveCmd and _reply are static, so every RotTable instance shares these three
        /// locks.
        /// </summary>
        private static readonly object _saveCmd = new object();
        private static readonly object _reply = new object();
        private readonly object _poll = new object();


        //Construction
        public RotTable(AppCfg cfg)
        {
            sp = new SerialPort();
            table = new RotTableData();
            refreshTMR = new System.Timers.Timer();
            timeoutTMR = new System.Timers.Timer();
            cmdStr = "";
            cmd = command.STATUS;
            isStop = false;
            isAlive = false;
            timeoutCnt = 0;
            isTimeout = false;
            reply = "";
            isMoving = false;

            // Only the speeds and axis limits come from cfg, while Max_a, MinVel and
            // StartStopMargin keep their defaults.
            this.StdVel = cfg.rotTabCfg.travelSpeed;
            this.MaxVel = cfg.rotTabCfg.maxspeed;
            // In limitPos, index 0 holds the negative limits and index 1 the positive ones.
            this.MaxPosOA = cfg.rotTabCfg.limitPos[(int)PossitionMinMax.max].OA;
            this.MaxPosIA = cfg.rotTabCfg.limitPos[(int)PossitionMinMax.max].IA;
            this.MinPosOA = cfg.rotTabCfg.limitPos[(int)PossitionMinMax.min].OA;
            this.MinPosIA = cfg.rotTabCfg.limitPos[(int)PossitionMinMax.min].IA;
        }

        //Privates functions
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Waits briefly so more of the reply is buffered before ReadExisting, since each event
            // replaces reply rather than appending to it.
            Thread.Sleep(10);
            if (sp.IsOpen)
            {
                try
                {
                    string str = sp.ReadExisting();
                    lock (_reply)
                    {
                        reply = str;
                    }
                    // Stopping the timeout timer with isTimeout still false is what lets
                    // waitForReply return true.
                    resetReplyTimeout();
                }
                catch
                {
                }
            }
        }

        private void refresh_Tick(object sender, EventArgs e)
        {
            // A tick that comes while the one before still waits for its reply is skipped, so one
            // request at a time is on the line.
            if (!Monitor.TryEnter(_poll))
                return;
            try
            {
                // Runs the whole send, wait and parse cycle on this timer thread.
                if (sendRefreshREQ())
                {
                    isAlive = true;
                }
                else
                {
                    isAlive = false;
                }
            }
            catch
            {
                // A reply that does not parse counts as no reply.
                isAlive = false;
            }
            finally
            {
                Monitor.Exit(_poll);
            }
        }

        //Public functions
        public bool Connect(string ComPortName)
        {
            if (!sp.IsOpen)
            {
                try
                {
                    sp.PortName = ComPortName;
                    sp.WriteTimeout = 100;
                    sp.ReadTimeout = 100;
                    sp.Parity = Parity.None;
                    sp.BaudRate = 921600;
                    sp.DataBits = 8;
                    // Stop bits keep the SerialPort default.
                    sp.Handshake = Handshake.RequestToSend;
                    // Each handler is taken off before it is added, so connecting again adds none
                    // twice.
                    sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                    sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
                    try
                    {
                        sp.Open();
                        // Discards anything already buffered so the first reply parsed belongs to
                        // this session.
                        sp.ReadExisting();
                    }
                    catch
                    {
                        if (sp.IsOpen) sp.Close();
                        return false;
                    }

                    isMoving = false;

                    refreshTMR.Elapsed -= new ElapsedEventHandler(refresh_Tick);
                    refreshTMR.Elapsed += new ElapsedEventHandler(refresh_Tick);
                    // The first tick comes about 200 ms after Start, so the isAlive check below
                    // still sees InitTable's result.
                    refreshTMR.Interval = 200;

                    timeoutTMR.Elapsed -= new ElapsedEventHandler(timeoutTMR_Tick);
                    timeoutTMR.Elapsed += new ElapsedEventHandler(timeoutTMR_Tick);
                    // With a 1 ms interval and a limit of 50, a reply is given about 50 ticks
                    // before the timeout is flagged.
                    timeoutTMR.Interval = 1;
                    timeoutTMR.Enabled = false;

                    // Polling starts only if the initial handshake got a usable status reply.
                    if (InitTable())
                    {
                        refreshTMR.Start();
                        Thread.Sleep(100);
                    }

                    if (!isAlive)
                    {
                        // Closes the port again so a later Connect can reopen it.
                        Disconnect();
                        return false;
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                // An already open port is not reconfigured and counts as failure.
                return false;
            }
        }

        public bool Disconnect()
        {
            // Releases any pending reply wait before polling and the port are shut down.
            resetReplyTimeout();
            refreshTMR.Stop();
            isAlive = false;
            try
            {
                if (sp.IsOpen)
                {
                    sp.Close();
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Same queued stop as Stop, but it also sets isStop so a running Reset gives up.
        /// </summary>
        public bool HardStop()
        {
            lock (_saveCmd)
            {
                cmd = command.STOP;
            }
            isStop = true;
            return true;
        }

        /// <summary>
        /// Queues a stop for both axes, which replaces any command not yet sent by the next tick.
        /// </summary>
        public bool Stop()
        {
            lock (_saveCmd)
            {
                cmd = command.STOP;
            }
            return true;
        }

        /// <summary>
        /// Homes the inner axis and then the outer one, blocking the caller until each has finished
        /// or a hard stop came in.
        /// </summary>
        public bool Reset()
        {
            Home(RotTableData.IA);
            // IsMoving turns false when the link drops, so this loop also ends if polling fails.
            while (IsMoving())
            {
                Thread.Sleep(500);
            }
            if (IsStop()) return false;
            Home(RotTableData.OA);
            while (IsMoving())
            {
                Thread.Sleep(500);
            }
            if (IsStop()) return false;
            return true;
        }

        public bool Home(int axis)
        {
            lock (_saveCmd)
            {
                cmd = command.CMD;
                // For IA this stores "2OR;TE", because axisCtrl maps IA to the prefix "2".
                cmdStr = RotTableData.axisCtrl[axis] + "OR;TE";
            }
            isMoving = true;
            isStop = false;
            return true;
        }

        /// <summary>
        /// For example, Move(-30, 45.5, RotTableData.IA) queues "2VA30;2PA45.5;TE", and the tick
        /// then sends it with ";TS;TE" appended. No range check is made against the Min/Max fields.
        /// </summary>
        public bool Move(double v, double pos, int axis)
        {
            lock (_saveCmd)
            {
                cmd = command.CMD;
                // Sets the speed before the absolute position. Only the magnitude of v is sent.
                // Values are formatted with a decimal point, whatever the culture.
                cmdStr = RotTableData.axisCtrl[axis] + "VA" + Math.Abs(v).ToString(CultureInfo.InvariantCulture) + ";" + RotTableData.axisCtrl[axis] + "PA" + pos.ToString(CultureInfo.InvariantCulture) + ";TE";
            }
            isMoving = true;
            isStop = false;
            return true;
        }

        public bool IsMoving()
        {
            if (IsAlive())
            {
                return isMoving;
            }
            return false;
        }

        public bool IsStop()
        {
            return isStop;
        }

        /// <summary>
        /// Speeds are stored as absolute values by the status parser, so this is never negative.
        /// </summary>
        public double GetSpeed(int axis)
        {
            double speed = 0;
            lock (_stat)
            {
                speed = table.actVel[axis];
            }
            return speed;
        }

        public double GetPossition(int axis)
        {
            double pos = 0;
            lock (_stat)
            {
                pos = table.actPos[axis];
            }
            return pos;
        }

        /// <summary>
        /// Holds the character code of the status line, for example 'P' when the table is not
        /// moving.
        /// </summary>
        public int GetStatus()
        {
            int s = 0;
            lock (_stat)
            {
                s = table.actStat;
            }
            return s; 
        }

        public int GetError()
        {
            int s = 0;
            lock (_stat)
            {
                s = table.actErr;
            }
            return s;
        }

        public bool IsAlive()
        {
            return isAlive;
        }

        /// <summary>
        /// Estimates the time spent at constant speed v from the last polled position to pos, minus
        /// StartStopMargin.
        /// </summary>
        public double EstMoveTimeOnSpeed(double v, double pos, int axis)
        {
            double cpos = GetPossition(axis);
            double tpos = 0;
            double tv = 0;
            tpos = Math.Abs(pos - cpos);
            v = Math.Abs(v);
            // d/v − v/a is the cruise time of a trapezoid profile whose two ramps cover v²/a; from
            // 0 to 90 at v=30 this gives 3 − 0.375 − 0.5 = 2.125.
            tv = (tpos / v) - (v / this.Max_a) - this.StartStopMargin;
            return tv;
        }

        /// <summary>
        /// Arms the timeout only if it is not already running, clearing the flag and the tick count
        /// first.
        /// </summary>
        private bool setReplyTimeout()
        {
            if (!timeoutTMR.Enabled)
            {
                isTimeout = false;
                timeoutCnt = 0;
                timeoutTMR.Enabled = true;
                timeoutTMR.Start();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Spins on the calling thread until the DataReceived handler or the timeout tick stops the
        /// timer, then reports which one it was.
        /// </summary>
        private bool waitForReply()
        {
            do
            {
            } while (timeoutTMR.Enabled == true);
            if (!isTimeout)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false when no wait was armed, which leaves isTimeout unchanged.
        /// </summary>
        private bool resetReplyTimeout()
        {
            if (timeoutTMR.Enabled)
            {
                timeoutTMR.Stop();
                timeoutTMR.Enabled = false;
                timeoutCnt = 0;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs on its own timer thread, counting up to timeoutLimit before giving up.
        /// </summary>
        private void timeoutTMR_Tick(object sender, EventArgs e)
        {
            if (timeoutCnt >= timeoutLimit)
            {
                // The flag is set before the timer stops, so waitForReply never sees the stop
                // without it.
                isTimeout = true;
                resetReplyTimeout();
            }
            else
            {
                timeoutCnt++;
            }
        }

        /// <summary>
        /// Sends one request and parses the reply into table, returning false on a timeout or too
        /// few lines. Exceptions from parsing propagate to the caller.
        /// </summary>
        private bool sendRefreshREQ()
        {
            bool ret;
            command c;
            string str;
            // Taking and clearing the queued command in one lock makes each command go out once,
            // and only the latest one queued before the tick.
            lock (_saveCmd)
            {
                str = cmdStr;
                cmdStr = "";
                c = cmd;
                cmd = command.STATUS;
            }
            switch(c)
            {
            case command.STOP:
                SendCmd("1ST;2ST;TS;TE");
                break;
            case command.CMD:
                // The appended TS and TE make every command reply end with a status line and an
                // error line, which the parser reads from the end.
                SendCmd(str + ";TS;TE");
                break;
            case command.STATUS:
                // For example, "2DV;2TP;1DV;1TP;TS;TE" yields six lines: inner speed and position,
                // outer speed and position, status, error.
                SendCmd(RotTableData.axisCtrl[RotTableData.IA] + "DV;" + RotTableData.axisCtrl[RotTableData.IA] + "TP;" + RotTableData.axisCtrl[RotTableData.OA] + "DV;" + RotTableData.axisCtrl[RotTableData.OA] + "TP;TS;TE");
                break;
            }
            
            string text;
            string[] lines = null;
            text = "";
            if (waitForReply())
            {
                lock (_reply)
                {
                    text = reply;
                }
                // Empty entries are dropped, so blank lines do not shift the line positions read
                // below.
                lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.GetLength(0) > 1)
                {
                    if(c == command.STATUS)
                    {
                        // A full status reply needs at least six lines: four values plus the
                        // status and error lines.
                        if (lines.GetLength(0) > 5)
                        {
                            lock (_stat)
                            {
                                table.actErr = int.Parse(lines[lines.GetLength(0) - 1]);
                                // char.Parse throws unless the line is exactly one character, and
                                // that counts as a failed poll.
                                table.actStat = char.Parse(lines[lines.GetLength(0) - 2]);
                                table.actVel[RotTableData.IA] = Math.Abs(double.Parse(lines[0], CultureInfo.InvariantCulture));
                                table.actPos[RotTableData.IA] = double.Parse(lines[1], CultureInfo.InvariantCulture);
                                table.actVel[RotTableData.OA] = Math.Abs(double.Parse(lines[2], CultureInfo.InvariantCulture));
                                table.actPos[RotTableData.OA] = double.Parse(lines[3], CultureInfo.InvariantCulture);
                            }
                            ret = true;
                        }
                        else
                        {
                            ret = false;
                        }
                    }
                    else
                    {
                        // For command replies only the trailing status and error lines are parsed.
                        lock (_stat)
                        {
                            table.actErr = int.Parse(lines[lines.GetLength(0) - 1]);
                            table.actStat = char.Parse(lines[lines.GetLength(0) - 2]);
                        }
                        ret = true;
                    }
                    // The status character 'P' means not moving, and any other value counts as
                    // moving. IsMoving and Reset rely on this. A command queued while this reply
                    // was awaited has set isMoving itself, so this older status leaves it.
                    lock (_saveCmd)
                    {
                        if (cmd == command.STATUS)
                            isMoving = table.actStat != 'P';
                    }
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        public bool InitTable()
        {
            // Sends the start-up sequence, waits, discards its reply and then checks the link with
            // one status poll.
            if (SendCmd("VE;1MO;TS;2MO;TE;TE;TE"))
            {
                Thread.Sleep(500);
                try
                {
                    sp.ReadExisting();
                    if (sendRefreshREQ())
                    {
                        isAlive = true;
                    }
                    else
                    {
                        isAlive = false;
                    }
                }
                catch
                {
                    isAlive = false;
                }
            }
            else
            {
                isAlive = false;
            }
            return isAlive;
        }

        private bool SendCmd(string cmd)
        {
            // Copies the text and appends a carriage return as the line terminator.
            char[] sr = new char[cmd.Length + 1];
            for(int i = 0 ; i < cmd.Length ; i++)
            {
                sr[i] = cmd[i];
            }
            sr[sr.Length - 1] = '\r';
            if (sp.IsOpen)
            {
                try
                {
                    sp.Write(sr, 0, sr.Length);
                }
                catch
                {
                    return false;
                }
                // Each successful write arms the reply timeout that waitForReply then waits on.
                setReplyTimeout();
                return true;
            }
            else
            {
                // On a closed port it attempts to reopen it but still reports failure for this
                // send.
                try
                {
                    sp.Open();
                }
                catch
                {

                }
                return false;
            }
        }
    }

    /// <summary>
    /// Holds the last parsed status of both axes, indexed by IA and OA, and the axis prefixes used
    /// to build commands.
    /// </summary>
    class RotTableData
    {
        public int actStat;
        public int actErr;
        public double[] actPos;
        public double[] actVel;

        public static readonly int IA = 0;
        public static readonly int OA = 1;
        /// <summary>
        /// Maps each axis index to its command prefix: IA (0) is "2" and OA (1) is "1".
        /// </summary>
        public static readonly string[] axisCtrl = new string[] {"2","1"};
        /// <summary>
        /// Holds the same axis mapping as numbers.
        /// </summary>
        public static readonly int[] axisNum = new int[] { 2, 1 };

        public RotTableData()
        {
            actPos = new double[2];
            actVel = new double[2];
            for (int i = 0; i < 2; i++) { actPos[i] = 0; actVel[i] = 0; }
            actStat = 0;
            actErr = 0;
        }
    }
}
