using System;
using System.Globalization;
using System.IO;
using System.Linq;
using AppConfig;
using MultiIMUsw;
using Xunit;

namespace ImuCal.Tests
{
    public class CalibrateTests
    {
        private const double Ramp = 0.01;
        /// <summary>
        /// Base value of each of the six axes: axis k of message n reads Values[k] + Ramp * n, so
        /// all axes rise together.
        /// </summary>
        private static readonly double[] Values = { 10, 11, 12, 13, 14, 15 };

        private static AppCfg Procedure(string dir, params CalStep[] steps)
        {
            AppCfg cfg = ImuTests.SixAxes(dir);
            cfg.calCfg.logPath = dir + "calData.csv";
            cfg.calCfg.calExePath = StandIn.Stub("calUtility.exe");
            cfg.calCfg.procedure.AddRange(steps);
            return cfg;
        }

        /// <summary>
        /// Positions, speed and time default to zero, so each step sets only what its command uses.
        /// </summary>
        private static CalStep Step(CalCmd command, int row, float posIA = 0, float posOA = 0, float speedIA = 0, float time = 0)
        {
            return new CalStep { command = command, calFileLineNo = row, possitionIA = posIA, possitionOA = posOA, speedIA = speedIA, time = time };
        }

        // Runs the procedure of cfg on the stand-ins of the IMU and the table.
        private static void Run(AppCfg cfg, Action<Calibrate, RotTable, Imu> during)
        {
            string values = string.Join(",", Values.Select(v => v.ToString(CultureInfo.InvariantCulture)));
            // The arguments give module id IMU1, 80 messages a second, the six base values and the
            // ramp, and no message to skip.
            using (StandIn sensor = new StandIn("ImuStandIn.exe", "IMU1 80 " + values + " " + Ramp.ToString(CultureInfo.InvariantCulture)))
            using (StandIn controller = new StandIn("TableStandIn.exe", ""))
            {
                Imu imu = new Imu(cfg);
                RotTable table = new RotTable(cfg);
                // The pump puts its proxy in place of the table's serial port, so it is set up
                // before Connect and outlives Disconnect in the finally block.
                using (new DataReceivedPump(table))
                {
                    Assert.True(imu.Connect(sensor.Port, 115200));
                    Assert.True(table.Connect(controller.Port));
                    Calibrate calibrate = new Calibrate(cfg);
                    Assert.True(calibrate.Init(ref imu, ref table));
                    Assert.True(calibrate.StartAuto(0));
                    Assert.True(calibrate.IsAutoCal());
                    try
                    {
                        during(calibrate, table, imu);
                    }
                    finally
                    {
                        calibrate.Stop();
                        table.Disconnect();
                        imu.Disconnect();
                        imu.Dispose();
                    }
                }
            }
        }

        // The mean message number of the samples that give value v on axis k.
        private static double MeanMessage(double v, int k)
        {
            // Inverts value = Values[k] + Ramp * n; for example 12.5 on axis 0 gives (12.5 - 10) /
            // 0.01 = 250.
            return (v - Values[k]) / Ramp;
        }

        [Fact]
        public void RunsEveryStepAndWritesTheAveragesLessTheOffsetThenStartsTheUtility()
        {
            string dir = ImuTests.TempDir();
            AppCfg cfg = Procedure(dir,
                Step(CalCmd.HOME, -1),
                Step(CalCmd.MOVE, -2, 10, -10),
                Step(CalCmd.WAIT, -3, time: 1),
                Step(CalCmd.REMOVE_OFFSET, -4, time: 1),
                Step(CalCmd.STATIC, 0, 20, 0, time: 1),
                Step(CalCmd.ROTATE, 1, speedIA: 10, time: 1));
            // With runExe set, the test expects the utility to leave calResult.csv holding the
            // log's lines once the run ends.
            cfg.calCfg.runExe = true;
            double[] offset = null;
            Run(cfg, (calibrate, table, imu) =>
            {
                Assert.True(Wait.Until(() => !calibrate.IsAutoCal(), 60), "stopped at step " + calibrate.getCurrentCalStepNum());
                // After the last of the six steps the step counter stands at 6.
                Assert.Equal(6, calibrate.getCurrentCalStepNum());
                offset = imu.offset.ImValues;
                // ROTATE spun the inner axis on from STATIC's position and stopped it.
                Assert.InRange(table.GetPossition(RotTableData.IA), 25, 100);
            });

            // The offset is the average of 5 s of samples, 400 messages in a row, on every axis.
            double offsetMessage = MeanMessage(offset[0], 0);
            // The mean of an even count of consecutive message numbers ends in .5: messages 101 to
            // 500 average 300.5.
            Assert.Equal(0.5, offsetMessage - Math.Floor(offsetMessage), 1);
            string[] lines = File.ReadAllLines(cfg.calCfg.logPath);
            // One line per procedure row, STATIC at row 0 and ROTATE at row 1; the steps with
            // negative rows add none.
            Assert.Equal(2, lines.Length);
            // The offset window's last message is 199.5 after its middle, so previous starts half
            // a message past it. A row of 80 messages whose middle lies more than 40 further on
            // therefore starts after that window, and each later row must average more than 40
            // messages past the row before.
            double previous = offsetMessage + 200;
            foreach (string line in lines)
            {
                // The lines begin with a comma, so empty entries are dropped to leave the six
                // values.
                double[] row = line.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(c => double.Parse(c, CultureInfo.InvariantCulture)).ToArray();
                Assert.Equal(6, row.Length);
                // Each row is the average of 80 messages in a row, after the offset's, less the offset.
                double message = MeanMessage(row[0] + offset[0], 0);
                for (int k = 0; k < 6; k++)
                {
                    // Every axis ramps alike, so the offset less its base value, Ramp times the
                    // offset's mean message, matches across axes.
                    Assert.Equal(offset[k] - Values[k], offset[0] - Values[0], 4);
                    Assert.Equal(message, MeanMessage(row[k] + offset[k], k), 1);
                }
                Assert.Equal(0.5, message - Math.Floor(message), 1);
                Assert.True(message > previous + 40, "row averaged around message " + message + ", after " + previous);
                previous = message;
            }
            string result = dir + "calResult.csv";
            // The utility runs outside the test, so the result file is polled until it holds both
            // lines.
            Assert.True(Wait.Until(() => File.Exists(result) && File.ReadAllLines(result).Length == 2, 10));
            Assert.Equal(lines, File.ReadAllLines(result));
        }

        [Fact]
        public void TheCalibrationDataKeepsADecimalPointUnderACommaCulture()
        {
            AppCfg cfg = Procedure(ImuTests.TempDir(), Step(CalCmd.STATIC, 0, time: 1), Step(CalCmd.ROTATE, 1, speedIA: 10, time: 1));
            CalDataLogger logger = new CalDataLogger(cfg);
            ImuDataType average = new ImuDataType(new[] { 0.5, 1.5, 2.5, 3.5, 4.5, 5.5 }, 0);
            // CommaCulture also sets the process default culture, so threads that have not set
            // their own write with a comma too.
            using (new CommaCulture())
                Assert.True(logger.WriteRaw(ref average, 1));
            // One line per procedure row: row 0, never written, stays at zeros, and row 1 holds
            // the average with four decimals and a point, although the culture writes a comma.
            Assert.Equal(new[] { ", 0.0000, 0.0000, 0.0000, 0.0000, 0.0000, 0.0000", ", 0.5000, 1.5000, 2.5000, 3.5000, 4.5000, 5.5000" },
                File.ReadAllLines(cfg.calCfg.logPath));
        }

        [Fact]
        public void LoadProcedureReadsEachFileAfreshAndRefusesAnEmptyOne()
        {
            string dir = ImuTests.TempDir();
            File.WriteAllText(dir + "calProc.csv", "0,10,20,0,0,1.5,first\n1,0,0,10,0,2,second\n");
            File.WriteAllText(dir + "empty.csv", "");
            Calibrate calibrate = new Calibrate(ImuTests.SixAxes(dir));
            using (new CommaCulture())
            {
                // Loading the same file twice must leave two steps, not four, and under the comma
                // culture the time 1.5 must still read as 1.5.
                Assert.True(calibrate.LoadProcedure(dir + "calProc.csv"));
                Assert.True(calibrate.LoadProcedure(dir + "calProc.csv"));
            }
            Assert.Equal(2, calibrate.CalStepCnt);
            Assert.Equal(new[] { "first", "second" }, calibrate.procedure.Select(step => step.note));
            Assert.Equal(1.5, calibrate.procedure[0].time);
            // An empty file is refused and leaves no steps.
            Assert.False(calibrate.LoadProcedure(dir + "empty.csv"));
            Assert.Equal(0, calibrate.CalStepCnt);
            calibrate.Stop();
        }

        [Fact]
        public void TheTablesHardStopDuringAStepEndsTheRun()
        {
            string dir = ImuTests.TempDir();
            AppCfg cfg = Procedure(dir,
                Step(CalCmd.HOME, -1),
                Step(CalCmd.MOVE, -2, 90, 0),
                Step(CalCmd.STATIC, 0, 0, 0, time: 1));
            Run(cfg, (calibrate, table, imu) =>
            {
                // Waits until MOVE, the step at index 1, has the inner axis turning toward 90, so
                // the stop lands in the middle of the move; the message carries the state for a
                // failure.
                Assert.True(Wait.Until(() => calibrate.getCurrentCalStepNum() == 1 && table.GetSpeed(RotTableData.IA) > 0, 20),
                    "step " + calibrate.getCurrentCalStepNum() + ", running " + calibrate.IsAutoCal() + ", table alive " + table.IsAlive() +
                    ", speed " + table.GetSpeed(RotTableData.IA) + ", position " + table.GetPossition(RotTableData.IA));
                table.HardStop();
                // The run ends at the step where the table stopped instead of going on to STATIC,
                // with the inner axis short of 90.
                Assert.True(Wait.Until(() => !calibrate.IsAutoCal(), 5));
                Assert.Equal(1, calibrate.getCurrentCalStepNum());
                Assert.InRange(table.GetPossition(RotTableData.IA), 0.1, 80);
            });
            // No STATIC average was taken, so no log file was written.
            Assert.False(File.Exists(cfg.calCfg.logPath));
        }
    }
}
