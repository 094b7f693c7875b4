/*
 * Runs a calibration procedure step by step on a rotary table and an IMU. A 100 ms timer drives
 * the run: each tick counts down a timer kept in 100 ms units, marks as failed a dead worker that
 * left its busy flag set, and, while an automatic run is on, lets RunAuto judge the finished step
 * and start the next. Every step but WAIT runs on its own thread held in tHandle, which sets
 * isCalStep while busy and result when done. Init must run before StartAuto, since it supplies the
 * steps and devices and sets isProcedure; LoadProcedure fills a separate array that RunAuto does
 * not read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Timers;

namespace MultiIMUsw
{
    class Calibrate
    {
        /// <summary>
        /// The locks are static, so every Calibrate instance shares them; _autoCal serializes
        /// RunAuto with the flag writes of StartAuto and Stop.
        /// </summary>
        private static readonly Object _cntDwn = new Object();
        private static readonly Object _calStep = new Object();
        private static readonly Object _result = new Object();
        private static readonly Object _autoCal = new Object();
        System.Timers.Timer refresh;
        public Thread tHandle = null;
        /// <summary>
        /// currentStep indexes steps, pointing at the step being run or the next one to start;
        /// cntDwn counts 100 ms ticks.
        /// </summary>
        volatile int currentStep = 0, cntDwn = 0;
        volatile bool isCalStep = false, result = false;
        /// <summary>
        /// True from StartAuto until the last step ends, a step fails, or Stop runs.
        /// </summary>
        private bool isAutoCal = false;

        // procedure story
        public bool isProcedure;
        /// <summary>
        /// Only LoadProcedure fills this; the automatic run reads steps instead.
        /// </summary>
        public CalibrateDataType[] procedure = new CalibrateDataType[0];
        /// <summary>
        /// Both Init and LoadProcedure set this, so whichever runs later decides its value.
        /// </summary>
        public int CalStepCnt = 0;
        // The configured procedure and the devices it runs on, kept by Init.
        private AppConfig.AppCfg cfg;
        private List<AppConfig.CalStep> steps = new List<AppConfig.CalStep>();
        private Imu imu;
        private RotTable table;
        /// <summary>
        /// True after RunAuto has started the current step and before it has judged that step's
        /// result.
        /// </summary>
        private bool isStepStarted = false;

        public Calibrate(AppConfig.AppCfg cfg)
        {
            this.cfg = cfg;
            isProcedure = false;
            // The timer starts at once and raises Elapsed on pool threads, so ticks run from
            // construction on, and a slow tick can overlap the next.
            refresh = new System.Timers.Timer(100);
            refresh.Elapsed += new ElapsedEventHandler(refresh_Elapsed);
            refresh.Start();
            lock (_calStep) { isCalStep = false; }
            currentStep = 0;
            cntDwn = 0;
        }

        public bool IsCalStep()
        {
            bool _iscalstep;
            lock (_calStep) { _iscalstep = isCalStep; }
            return _iscalstep;

        }
        public bool IsAutoCal()
        {
            bool _isautocal;
            lock (_calStep) { _isautocal = isAutoCal; }
            return _isautocal;
        }
        void refresh_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Counting down first lets a countdown that reaches zero free RunAuto on the same
            // tick.
            cntDwnDec();
            
            // A worker that is no longer alive but left isCalStep set is treated as failed, so
            // RunAuto ends the run.
            if (tHandle != null)
            {
                if (!tHandle.IsAlive)
                {
                    // Read again once the worker is dead, so a worker that has just ended well is
                    // not taken for one that died.
                    if (IsCalStep())
                    {
                        lock (_result) { result = false; }
                        lock (_calStep) { isCalStep = false; }
                    }
                }
            }
            if (IsAutoCal())
            {
                // The lock serializes overlapping ticks with each other and with StartAuto and
                // Stop; Stop, called from RunAuto, takes this lock again on the same thread, which
                // Monitor allows.
                lock (_autoCal)
                {
                    RunAuto();
                }
            }
        }
        /// <summary>
        /// Starts each step once the one before it has ended: its worker has returned and its
        /// countdown has run out. The run ends after the last step, or when a step failed.
        /// </summary>
        private void RunAuto()
        {
            // A tick does nothing while the worker runs or the countdown is above zero; for
            // example, a WAIT of 2.5 s holds the next step for about 25 ticks.
            if (!isAutoCal || (tHandle != null && tHandle.IsAlive) || cntDwn > 0)
                return;
            if (isStepStarted)
            {
                isStepStarted = false;
                bool _resultVal;
                lock (_result) { _resultVal = this.result; }
                // A failed step stops the run and leaves currentStep pointing at that step.
                if (!_resultVal)
                {
                    Stop();
                    return;
                }
                currentStep++;
            }
            // Past the last step the run ends, and with runExe set the external program starts
            // with the log path wrapped in quotes, so a path with spaces stays one argument.
            if (currentStep >= steps.Count)
            {
                isAutoCal = false;
                if (cfg.calCfg.runExe)
                {
                    Process.Start(cfg.calCfg.calExePath, "\"" + cfg.calCfg.logPath + "\"");
                }
                return;
            }
            switch (steps[currentStep].command)
            {
                case AppConfig.CalCmd.HOME:
                    ResetTable(table, currentStep);
                    break;
                case AppConfig.CalCmd.REMOVE_OFFSET:
                    RemoveGyroOffset(imu, steps[currentStep].time, currentStep);
                    break;
                case AppConfig.CalCmd.WAIT:
                    // No worker runs for WAIT, so the step sets its own success, and only the
                    // countdown holds back the next step.
                    lock (_result) { result = true; }
                    cntDwnSet(steps[currentStep].time);
                    break;
                default:
                    // MOVE, STATIC and ROTATE.
                    CalibrationStep(imu, table, currentStep);
                    break;
            }
            // For thread steps, tHandle was replaced before this point, so the next tick sees the
            // new worker alive.
            isStepStarted = true;
        }
        public bool Init(ref Imu SensorData, ref RotTable RotaryTable)
        {
            string msg = "";
            bool erFlag = true;
            // Both checks always run, so the message lists every problem at once.
            if (!RotaryTable.IsAlive())
            {
                msg += "Rotary table is disconnected !\n";
                erFlag = false;
            }
            // The steps are the configured procedure, checked as the calibration tab checks them.
            if (!cfg.CalSetupIsValid())
            {
                msg += "Calibration setup is not valid !\n";
                erFlag = false;
            }
            // steps is the configuration's own list, not a copy, so later changes to that list
            // reach a run in progress. It is taken even when a check failed, but isProcedure false
            // keeps StartAuto from running it.
            steps = cfg.calCfg.procedure;
            CalStepCnt = steps.Count;
            imu = SensorData;
            table = RotaryTable;
            if (!erFlag)
            {
                // MessageBox.Show blocks the calling thread until the box is closed.
                MessageBox.Show(msg);
            }
            this.isProcedure = erFlag;
            return erFlag;
        }
        /// <summary>
        /// Each line becomes one CalibrateDataType. The load stops at the first line that fails to
        /// parse, keeps that entry as the last element and returns false; in that case CalStepCnt
        /// keeps its earlier value.
        /// </summary>
        public bool LoadProcedure(string path)
        {
            bool check = false;
            try
            {
                if (File.Exists(path))
                {
                    // The file's steps replace those of an earlier load.
                    this.procedure = new CalibrateDataType[0];
                    StreamReader srFile = new StreamReader(path);
                    int i = 0;
                    string line = "";
                    while (true)
                    {

                        line = srFile.ReadLine();
                        if (line == null)
                        {
                            // The step count is the number of lines read; an empty file gives 0,
                            // and so check false.
                            this.CalStepCnt = this.procedure.Length;
                            if (this.CalStepCnt > 0)
                                check = true;
                            else
                                check = false;
                            break;
                        }
                        i = 0;
                        // The array grows by one per line, copying every earlier entry; reading a
                        // third line copies two entries into a new three-slot array.
                        CalibrateDataType[] newProc = new CalibrateDataType[this.procedure.Length + 1];
                        foreach (CalibrateDataType tmp_proc in this.procedure)
                        {
                            newProc[i] = new CalibrateDataType(tmp_proc);
                            i++;
                        }
                        newProc[i] = new CalibrateDataType(line);
                        this.procedure = newProc;
                        if (!this.procedure[i].isOK)
                        {
                            check = false;
                            break;
                        }
                        else
                        {
                            check = true;
                        }
                    }
                    srFile.Close();
                }
                else
                {
                    check = false;
                }
            }
            catch
            {
                // Any exception, such as a read error, counts as a failed load.
                check = false;
            }

            this.isProcedure = check;
            return check;
        }
        /// <summary>
        /// Start automatic procedure of calibration
        /// </summary>
        /// <param name="startNum">0 - fist calibration step; n - empty</param>
        /// <returns></returns>
        public bool StartAuto(int startNum)
        {
            // currentStep is set even when the run is refused, so getCurrentCalStepNum reports
            // startNum either way.
            this.currentStep = startNum;
            if (this.isProcedure == true)
            {
                // Clearing isStepStarted makes the first tick start step startNum instead of
                // judging an old result.
                lock (_autoCal) { isStepStarted = false; isAutoCal = true; }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Stop automatic procedure of calibration
        /// </summary>
        /// <returns></returns>
        public bool Stop()
        {
            // Stop does not move currentStep, so the step where the run ended can still be read.
            lock (_autoCal) { isAutoCal = false; }
            if (tHandle != null)
            {
                if (tHandle.IsAlive)
                {
                    tHandle.Abort();
                }
            }
            cntDwnReset();
            // Clearing both flags means a later tick sees no busy step and no success.
            lock (_calStep) { isCalStep = false; }
            lock (_result) { result = false; }
            return true;
        }
        /// <summary>
        /// Get current step number, when auto procedure is running
        /// </summary>
        /// <returns></returns>
        public int getCurrentCalStepNum()
        {
            return this.currentStep;
        }

        /// <summary>
        /// Reset Rotary Table
        /// </summary>
        /// <param name="RotaryTable">Rotary table description</param>
        /// <param name="num">Number of procedure</param>
        public void ResetTable(RotTable RotaryTable, int num)
        {

            // The new worker replaces tHandle, which is the thread that RunAuto and the tick
            // watch.
            tHandle = new Thread(() => PrepareRotTable(RotaryTable, num));
            tHandle.Start();

        }
        /// <summary>
        /// Reset rotary table zero point
        /// </summary>
        /// <param name="RotaryTable">Rotary table description</param>
        /// <param name="num">Number of procedure</param>
        public void PrepareRotTable(RotTable RotaryTable, int num)
        {
            bool _resultVal = false;
            // If another step is busy, nothing runs and _resultVal stays false, so the failure
            // message shows while result keeps its old value.
            if (!IsCalStep())
            {
                // result is cleared before the reset, so a reader never sees the previous step's
                // success while this one runs.
                lock (_result) { result = false; }
                lock (_calStep) { isCalStep = true; }
                currentStep = num;
                _resultVal = RotaryTable.Reset();
                lock (_calStep) { isCalStep = false; }
                lock (_result) { result = _resultVal; }
            }
            if (!_resultVal)
            {
                MessageBox.Show("Rotary table zero point reset failed !");
            }
        }
        /// <summary>
        /// Delete average data from gyro data
        /// </summary>
        /// <param name="SensorData">Sensor description</param>
        /// <param name="time">time of data recording in seconds</param>
        public void RemoveGyroOffset(Imu SensorData, float time, int num)
        {
            
            tHandle = new Thread(() => RemoveGyroOff(SensorData, time, num));
            tHandle.Start();
            
        }
        /// <summary>
        /// Needs Init to have set steps, since the row number comes from steps[num].
        /// </summary>
        public bool RemoveGyroOff(Imu SensorData, float time, int num)
        {
            bool _resultVal = false;
            if (!IsCalStep())
            {
                lock (_calStep) { isCalStep = true; }
                currentStep = num;
                // The offset is reset before averaging starts, and the countdown is set to the
                // averaging time, so RunAuto and cntDwnGet both follow it.
                SensorData.GyroOffReset();
                cntDwnSet(time);
                // time is in seconds, as the average takes it; the step's own row is negative, so
                // it writes no row.
                _resultVal = SensorData.AverageFromNow(time, this.steps[num].calFileLineNo);
                while (SensorData.IsAvgInProgress()) ;
                lock (_calStep) { isCalStep = false; }
            }
            if (!_resultVal)
            {
                MessageBox.Show("Rotary table zero point reset failed !");
            }
            // Unlike PrepareRotTable, this writes result even when another step was busy.
            lock (_result) { result = _resultVal; }
            return _resultVal;
        }
        public void CalibrationStep(Imu SensorData, RotTable RotaryTable, int num)
        {
            tHandle = new Thread(() => CalStep(SensorData, RotaryTable, num));
            tHandle.Start();
        }
        /// <summary>
        /// Positions each axis whose speed is 0. Then, if any speed is set, it spins one axis at
        /// that speed and averages IMU data for the step's time before stopping the table. IA speed
        /// wins: with both speeds set, only IA rotates and neither axis is positioned.
        /// </summary>
        private bool CalStep(Imu SensorData, RotTable RotaryTable, int num)
        {
            bool _resultVal = false;
            if (!IsCalStep())
            {
                lock (_calStep) { isCalStep = true; }
                currentStep = num;
                if (this.steps[num].speedIA == 0)
                {
                    RotaryTable.Move(RotaryTable.StdVel, this.steps[num].possitionIA, RotTableData.IA);
                    while (RotaryTable.IsMoving()) ;
                    // check if rotary table is going to stop
                    if (RotaryTable.IsStop())
                    {
                        // A stop state after any move ends the step as failed, with both flags
                        // cleared before returning.
                        lock (_calStep) { isCalStep = false; }
                        lock (_result) { result = false; }
                        return false;
                    }

                }
                if (this.steps[num].speedOA == 0)
                {
                    RotaryTable.Move(RotaryTable.StdVel, this.steps[num].possitionOA, RotTableData.OA);
                    while (RotaryTable.IsMoving()) ;
                    // check if rotary table is going to stop
                    if (RotaryTable.IsStop())
                    {
                        lock (_calStep) { isCalStep = false; }
                        lock (_result) { result = false; }
                        return false;
                    }
                }
                if (this.steps[num].speedIA != 0 || this.steps[num].speedOA != 0)
                {
                    double vel = 0;
                    double end = 0;
                    int axis = RotTableData.IA;
                    double time_limit = 0;
                    // The end is the axis limit in the direction of motion: speed 10 on IA runs
                    // toward MaxPosIA, and speed -10 toward MinPosIA.
                    if (this.steps[num].speedIA != 0)
                    {
                        vel = this.steps[num].speedIA;
                        axis = RotTableData.IA;
                        if (vel > 0) end = RotaryTable.MaxPosIA; else end = RotaryTable.MinPosIA;
                    }
                    else
                    {
                        vel = this.steps[num].speedOA;
                        axis = RotTableData.OA;
                        if (vel > 0) end = RotaryTable.MaxPosOA; else end = RotaryTable.MinPosOA;
                    }
                    time_limit = RotaryTable.EstMoveTimeOnSpeed(vel, end, axis);
                    // If the travel left at this speed is shorter than the step time, the axis
                    // first goes back to the opposite limit at StdVel to gain the whole range.
                    if (time_limit < this.steps[num].time)
                    {
                        double start = 0;
                        if (this.steps[num].speedIA != 0)
                        {
                            if (vel < 0) start = RotaryTable.MaxPosIA; else start = RotaryTable.MinPosIA;
                        }
                        else
                        {
                            if (vel < 0) start = RotaryTable.MaxPosOA; else start = RotaryTable.MinPosOA;
                        }
                        RotaryTable.Move(RotaryTable.StdVel, start, axis);
                        while (RotaryTable.IsMoving()) ;
                        // check if rotary table is going to stop
                        if (RotaryTable.IsStop())
                        {
                            lock (_calStep) { isCalStep = false; }
                            lock (_result) { result = false; }
                            return false;
                        }
                    }
                    // The time is estimated again from the new start; if even the full range is
                    // too short, the step fails with a message naming the longest time possible.
                    time_limit = RotaryTable.EstMoveTimeOnSpeed(vel, end, axis);
                    if (time_limit < this.steps[num].time)
                    {
                        MessageBox.Show("Rotation time for step " + num.ToString() + " cannot be reached ! Maximum time for velocity" + Math.Abs(vel).ToString() + "dg/s is " + time_limit.ToString() + "s. Please edit procedure.");
                        lock (_calStep) { isCalStep = false; }
                        lock (_result) { result = false; }
                        return false;

                    }
                    RotaryTable.Move(vel, end, axis);
                    while (Math.Abs(RotaryTable.GetSpeed(axis)) < Math.Abs(vel) && RotaryTable.IsMoving() && RotaryTable.IsAlive() && !RotaryTable.IsStop()) ;
                    // check if rotary table is going to stop
                    if (RotaryTable.IsStop())
                    {
                        lock (_calStep) { isCalStep = false; }
                        lock (_result) { result = false; }
                        return false;
                    }
                }
                // The averager takes the time in seconds and the step's own result row.
                SensorData.AverageFromNow(this.steps[num].time, this.steps[num].calFileLineNo);
                // The countdown shows the averaging time while the worker waits for the average.
                cntDwnSet(this.steps[num].time);
                while (SensorData.IsAvgInProgress()) ;
                if (RotaryTable.IsStop())
                {
                    lock (_calStep) { isCalStep = false; }
                    lock (_result) { result = false; }
                    return false;
                }
                // The table is stopped after the average, for rotating and positioning steps
                // alike.
                RotaryTable.Stop();
                _resultVal = true;
            }
            // result is written before isCalStep is cleared, and the tick marks a worker failed
            // only once it is dead, so a success is not overwritten.
            lock (_result) { result = _resultVal; }
            lock (_calStep) { isCalStep = false; }
            return _resultVal;
        }

        /// <summary>
        /// Set count down
        /// </summary>
        /// <param name="time">Time in seconds</param>
        public void cntDwnSet(float time)
        {
            lock (_cntDwn)
            {
                // Stored in 100 ms ticks, e.g. 2.5 s becomes 25.
                cntDwn = (int)Math.Round(time * 10);
            }
        }
        public void cntDwnReset()
        {
            lock (_cntDwn)
            {
                cntDwn = 0;
            }
        }
        public void cntDwnDec()
        {
            lock (_cntDwn)
            {
                // The count never goes below 0, so an idle countdown stays at 0.
                if (cntDwn > 0) cntDwn--;
            }
        }
        public string cntDwnGet()
        {
            double ticks;
            lock (_cntDwn)
            {
                ticks = cntDwn;
            }
            // Converts ticks back to seconds in the current culture; for example, 25 ticks give
            // 2.5.
            return (ticks / 10).ToString();
        }


    }
    /// <summary>
    /// One parsed line of a procedure file; isOK stays false until a line parses.
    /// </summary>
    class CalibrateDataType
    {
        public int calFilePos;
        public double posIA;
        public double posOA;
        public double velIA;
        public double velOA;
        public double time;
        public string note;
        public bool isOK;

        public CalibrateDataType()
        {
            calFilePos = 0; posIA = 0; posOA = 0; velIA = 0; velOA = 0; time = 0; note = ""; isOK = false;
        }

        public CalibrateDataType(CalibrateDataType a)
        {
            calFilePos = a.calFilePos;
            posIA = a.posIA;
            posOA = a.posOA;
            velIA = a.velIA;
            velOA = a.velOA;
            time = a.time;
            note = a.note;
            isOK = a.isOK;
        }
        public CalibrateDataType(string fileLine)
            : this()
        {
            // A line needs at least seven comma-separated fields; field 6 is the note, so commas
            // inside a note cut it short. Numbers are read with a decimal point, whatever the
            // culture, since the comma separates the fields.
            string[] words = fileLine.Split(',');
            // Fields after the seventh are ignored, and a failed parse keeps the fields read
            // before it but sets isOK false. Example: "0,10,0,0,0,2.5,home" gives row 0, IA
            // position 10 and time 2.5.
            if (words.Length > 6)
            {
                try
                {
                    calFilePos = Int32.Parse(words[0]);
                    posIA = Double.Parse(words[1], CultureInfo.InvariantCulture);
                    posOA = Double.Parse(words[2], CultureInfo.InvariantCulture);
                    velIA = Double.Parse(words[3], CultureInfo.InvariantCulture);
                    velOA = Double.Parse(words[4], CultureInfo.InvariantCulture);
                    time = Double.Parse(words[5], CultureInfo.InvariantCulture);
                    note = words[6];
                    isOK = true;
                }
                catch
                {
                    isOK = false;
                }
            }
            else
            {
                isOK = false;
            }
        }
    }
}
