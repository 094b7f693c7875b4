/*
 * Tests Imu and DataLogger with a six-axis configuration split over two CSV files. The first test
 * drives an Imu from a StandIn device on a serial port, then reads the written files back and
 * checks them row by row. Each test gets its own temporary log root, so files from different runs
 * never mix. The Imu is connected, read, disconnected and then disposed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using AppConfig;
using MultiIMUsw;
using Xunit;

namespace ImuCal.Tests
{
    public class ImuTests
    {
        // Six axes in two log files, interleaved, so that each file holds three axes in spec order.
        internal static AppCfg SixAxes(string logRoot)
        {
            AppCfg cfg = new AppCfg();
            // The dataRate of 80 matches the 80 passed to the device in the first test.
            SensCfg sens = new SensCfg { moduleID = "IMU1", logPathRoot = logRoot, dataRate = 80 };
            for (int k = 0; k < 6; k++)
            {
                // k % 2 puts axes 0, 2 and 4 in even.csv and axes 1, 3 and 5 in odd.csv. The first
                // test relies on this split to work out each file's starting axis.
                sens.spec.Add(new SensProtocol { SensorName = "s" + k, AxisName = "x", SensType = sensType.gyro,
                    LogFilePath = (k % 2 == 0) ? "even.csv" : "odd.csv", Show = true });
            }
            cfg.sensCfg = sens;
            return cfg;
        }

        internal static string TempDir()
        {
            // Each call makes a fresh folder ending in a separator, because callers build file
            // paths as root + name.
            string dir = Path.Combine(Path.GetTempPath(), "imucal-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void LogsEachMessageOnceWithItsOwnAxesAndFillsSkippedMessagesWithNaN()
        {
            string root = TempDir();
            const double ramp = 0.5;
            // Messages start at 1 at 80 Hz; message 240 comes about 3 s in.
            using (StandIn device = new StandIn("ImuStandIn.exe", "IMU1 80 10,11,12,13,14,15 0.5 240"))
            {
                Imu imu = new Imu(SixAxes(root));
                Assert.True(imu.Connect(device.Port, 115200));
                Assert.True(imu.IsConnect());
                // At 80 Hz, 4.5 s leaves room for about 360 messages, so message 240 and a good
                // run after it are logged before disconnecting.
                Thread.Sleep(4500);
                // What was written is dropped from Data, all but the latest sample.
                ImuDataType[] data = imu.Data;
                // At most one second of samples (80) may still be held in Data when it is read.
                Assert.InRange(data.Length, 1, 80);
                Assert.Equal(data[data.Length - 1].ImMsgNum, imu.End);
                Assert.True(imu.Disconnect());
                Assert.False(imu.IsConnect());
                imu.Dispose();
            }

            foreach (string file in new[] { "even.csv", "odd.csv" })
            {
                // first is the index of the file's first axis: 0 for even.csv and 1 for odd.csv.
                int first = file == "even.csv" ? 0 : 1;
                string[] lines = File.ReadAllLines(root + file);
                Assert.True(lines.Length > 200, file + " holds " + lines.Length + " lines");
                double previous = double.NaN;
                bool skipped = false;
                foreach (string line in lines)
                {
                    // Each row holds the message number and then three axis values. The cells are
                    // joined with ", ", and double.Parse accepts the leading space.
                    double[] cells = line.Split(',').Select(c => double.Parse(c, CultureInfo.InvariantCulture)).ToArray();
                    Assert.Equal(4, cells.Length);
                    double msg = cells[0];
                    if (!double.IsNaN(previous))
                        Assert.Equal(previous + 1, msg);
                    previous = msg;
                    for (int j = 0; j < 3; j++)
                    {
                        if (msg == 240)
                            Assert.True(double.IsNaN(cells[1 + j]));
                        else
                            Assert.Equal(10 + first + 2 * j + ramp * msg, cells[1 + j], 2);
                    }
                    skipped |= msg == 240;
                }
                // The NaN row for message 240 must actually appear in each file.
                Assert.True(skipped);
            }
        }

        [Fact]
        public void LeavesOutAnAxisWithNoLogFileAndWritesADecimalPointUnderACommaCulture()
        {
            string root = TempDir();
            AppCfg cfg = SixAxes(root);
            // Axis 0 has no log file, so even.csv keeps only axes 2 and 4.
            cfg.sensCfg.spec[0].LogFilePath = null;
            DataLogger logger = new DataLogger(cfg.sensCfg);
            using (new CommaCulture())
            {
                Assert.True(logger.Open());
                // This is one sample, message 7, in which axis k reads k + 0.5.
                ImuDataType[] data = { new ImuDataType(new[] { 0.5, 1.5, 2.5, 3.5, 4.5, 5.5 }, 7) };
                logger.WriteRaw(ref data);
                Assert.True(logger.Close());
            }
            // Values come out with four decimals and a point, not a comma, even though they were
            // written under CommaCulture.
            Assert.Equal(new[] { "7.0000, 2.5000, 4.5000" }, File.ReadAllLines(root + "even.csv"));
            Assert.Equal(new[] { "7.0000, 1.5000, 3.5000, 5.5000" }, File.ReadAllLines(root + "odd.csv"));
        }

        [Fact]
        public void ConnectFailsOnAPortWithAnotherModule()
        {
            // The device reports module OTHER while the configuration asks for IMU1, so Connect
            // must refuse it and leave the Imu disconnected.
            using (StandIn device = new StandIn("ImuStandIn.exe", "OTHER 80 1,2,3,4,5,6"))
            {
                Imu imu = new Imu(SixAxes(TempDir()));
                Assert.False(imu.Connect(device.Port, 115200));
                Assert.False(imu.IsConnect());
                imu.Dispose();
            }
        }
    }
}
