using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MultiIMUsw;

namespace ImuCalMainApp
{
    public partial class MainFrame : Form
    {
        /// <summary>
        /// The session's configuration. ConfigFrame works on a copy of it and hands its sections
        /// back on closing.
        /// </summary>
        public AppConfig.AppCfg generalAppCfg = new AppConfig.AppCfg();

        private Imu imu;                    // The sensor panel's IMU, built when connecting.
        private RotTable rotTable;          // The rotary table panel's table, built when connecting.
        private Calibrate calibrate;        // The calibration panel's procedure, built on Start.
        private List<AppConfig.sensorData> readings = new List<AppConfig.sensorData>();
        private List<int> readingAxes = new List<int>();   // Axis index of each row of readings.

        // Constructor.
        public MainFrame()
        {
            InitializeComponent();
            UpdateControls();
        }

        // Called by ConfigFrame once it has handed its sections back.
        public void UpdateControls()
        {
            // The title shows the session file and a star for unsaved changes.
            string session = (generalAppCfg.filePath == String.Empty) ? "untitled" : generalAppCfg.filePath;
            this.Text = "IMU tool - " + session + (generalAppCfg.changed ? " *" : "");
        }

        // Menu File - open a session file.
        private void MIopenSession_Click(object sender, EventArgs e)
        {
            if (openSessionDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Loads into a fresh object, so a file that does not load leaves the configuration
                // as it was.
                AppConfig.AppCfg temp = new AppConfig.AppCfg();
                try
                {
                    temp.load(openSessionDialog.FileName);
                    generalAppCfg = temp;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                UpdateControls();
            }
        }

        // Menu File - save the session into a file.
        private void MIsaveSession_Click(object sender, EventArgs e)
        {
            if (saveSessionDialog.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    generalAppCfg.save(saveSessionDialog.FileName);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                UpdateControls();
            }
        }

        private void MIexit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // Menu Configuration - each entry opens ConfigFrame at its own tab.
        private void MIconfigSens_Click(object sender, EventArgs e)
        {
            ShowConfig("TPsensAndLog");
        }

        private void MIconfigCal_Click(object sender, EventArgs e)
        {
            ShowConfig("TPcalProc");
        }

        private void MIconfigRotTab_Click(object sender, EventArgs e)
        {
            ShowConfig("TProtTable");
        }

        // ConfigFrame reads its owner on loading, so it is shown owned by this window.
        private void ShowConfig(string tab)
        {
            using (ConfigFrame config = new ConfigFrame())
            {
                config.startUpTab = tab;
                config.ShowDialog(this);
            }
        }

        // Sensor panel - connect on an IMU built from the current configuration.
        private void BTimuConnect_Click(object sender, EventArgs e)
        {
            int baud = 0;
            DisconnectImu();
            imu = new Imu(generalAppCfg);
            if (!Int32.TryParse(TBimuBaud.Text, out baud) || !imu.Connect(TBimuPort.Text, baud))
            {
                DisconnectImu();
                MessageBox.Show("IMU connect on port " + TBimuPort.Text + " failed !");
                return;
            }

            // One row for each axis whose Show is ticked, named by its sensor and axis.
            readings = new List<AppConfig.sensorData>();
            readingAxes = new List<int>();
            for (int i = 0; i < generalAppCfg.sensCfg.axisCnt; i++)
            {
                AppConfig.SensProtocol axis = generalAppCfg.sensCfg.spec[i];
                if (axis.Show)
                {
                    readings.Add(new AppConfig.sensorData { Name = axis.SensorName + " " + axis.AxisName });
                    readingAxes.Add(i);
                }
            }
            DGVreadings.DataSource = null;
            DGVreadings.DataSource = readings;
        }

        private void BTimuDisconnect_Click(object sender, EventArgs e)
        {
            DisconnectImu();
        }

        // Dispose closes the log files, which Disconnect alone leaves open.
        private void DisconnectImu()
        {
            if (imu != null)
            {
                imu.Disconnect();
                imu.Dispose();
                imu = null;
            }
        }

        // Rotary table panel - connect on a table built from the current configuration.
        private void BTrotTabConnect_Click(object sender, EventArgs e)
        {
            if (rotTable != null)
            {
                rotTable.Disconnect();
            }
            rotTable = new RotTable(generalAppCfg);
            if (!rotTable.Connect(TBrotTabPort.Text))
            {
                rotTable = null;
                MessageBox.Show("Rotary table connect on port " + TBrotTabPort.Text + " failed !");
            }
        }

        private void BTrotTabDisconnect_Click(object sender, EventArgs e)
        {
            if (rotTable != null)
            {
                rotTable.Disconnect();
                rotTable = null;
            }
        }

        private void BTrotTabStop_Click(object sender, EventArgs e)
        {
            if (rotTable != null)
            {
                rotTable.HardStop();
            }
        }

        // Calibration panel - run the configured procedure on the devices of the two panels.
        private void BTcalStart_Click(object sender, EventArgs e)
        {
            // A device that is not connected is handed in unconnected, so that Init says so.
            Imu sensor = imu ?? new Imu(generalAppCfg);
            RotTable table = rotTable ?? new RotTable(generalAppCfg);
            calibrate = new Calibrate(generalAppCfg);
            if (calibrate.Init(ref sensor, ref table))
            {
                calibrate.StartAuto(0);
            }
        }

        private void BTcalStop_Click(object sender, EventArgs e)
        {
            if (calibrate != null)
            {
                calibrate.Stop();
            }
            if (rotTable != null)
            {
                rotTable.HardStop();
            }
        }

        // Refreshes the panels of the connected devices.
        private void TMRrefresh_Tick(object sender, EventArgs e)
        {
            if (imu != null && imu.IsConnect())
            {
                // Data is replaced by the IMU's own timer, so it is read once.
                ImuDataType[] data = imu.Data;
                if (data.Length > 0)
                {
                    ImuDataType last = data[data.Length - 1];
                    for (int i = 0; i < readings.Count; i++)
                    {
                        readings[i].Value = (float)last.ImValues[readingAxes[i]];
                    }
                    DGVreadings.Refresh();
                }
            }

            if (rotTable != null && rotTable.IsAlive())
            {
                LrotTabIA.Text = "Inner axis: position " + rotTable.GetPossition(RotTableData.IA).ToString("0.00") +
                    ", speed " + rotTable.GetSpeed(RotTableData.IA).ToString("0.00");
                LrotTabOA.Text = "Outer axis: position " + rotTable.GetPossition(RotTableData.OA).ToString("0.00") +
                    ", speed " + rotTable.GetSpeed(RotTableData.OA).ToString("0.00");
                LrotTabState.Text = "Status: " + (char)rotTable.GetStatus() + ", error: " + rotTable.GetError();
            }

            if (calibrate != null)
            {
                bool running = calibrate.IsAutoCal();
                LcalStep.Text = "Step: " + (calibrate.getCurrentCalStepNum() + 1);
                LcalCntDwn.Text = "Countdown: " + calibrate.cntDwnGet() + " s";
                LcalRunning.Text = running ? "Running" : "Not running";
                BTcalStart.Enabled = !running;
            }
        }

        private void MainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (calibrate != null)
            {
                calibrate.Stop();
            }
            DisconnectImu();
            if (rotTable != null)
            {
                rotTable.Disconnect();
            }
        }

        // Menu Help - about.
        private void MIabout_Click(object sender, EventArgs e)
        {
            using (AboutFrame about = new AboutFrame())
            {
                about.ShowDialog(this);
            }
        }
    }
}
