namespace ImuCalMainApp
{
    partial class MainFrame
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MSmain = new System.Windows.Forms.MenuStrip();
            this.GBsensor = new System.Windows.Forms.GroupBox();
            this.LimuPort = new System.Windows.Forms.Label();
            this.TBimuPort = new System.Windows.Forms.TextBox();
            this.LimuBaud = new System.Windows.Forms.Label();
            this.TBimuBaud = new System.Windows.Forms.TextBox();
            this.BTimuConnect = new System.Windows.Forms.Button();
            this.BTimuDisconnect = new System.Windows.Forms.Button();
            this.DGVreadings = new System.Windows.Forms.DataGridView();
            this.GBrotTable = new System.Windows.Forms.GroupBox();
            this.LrotTabPort = new System.Windows.Forms.Label();
            this.TBrotTabPort = new System.Windows.Forms.TextBox();
            this.BTrotTabConnect = new System.Windows.Forms.Button();
            this.BTrotTabDisconnect = new System.Windows.Forms.Button();
            this.BTrotTabStop = new System.Windows.Forms.Button();
            this.LrotTabIA = new System.Windows.Forms.Label();
            this.LrotTabOA = new System.Windows.Forms.Label();
            this.LrotTabState = new System.Windows.Forms.Label();
            this.GBcal = new System.Windows.Forms.GroupBox();
            this.BTcalStart = new System.Windows.Forms.Button();
            this.BTcalStop = new System.Windows.Forms.Button();
            this.LcalStep = new System.Windows.Forms.Label();
            this.LcalCntDwn = new System.Windows.Forms.Label();
            this.LcalRunning = new System.Windows.Forms.Label();
            this.TMRrefresh = new System.Windows.Forms.Timer(this.components);
            this.MIfile = new System.Windows.Forms.ToolStripMenuItem();
            this.MIopenSession = new System.Windows.Forms.ToolStripMenuItem();
            this.MIsaveSession = new System.Windows.Forms.ToolStripMenuItem();
            this.MIexit = new System.Windows.Forms.ToolStripMenuItem();
            this.MIconfig = new System.Windows.Forms.ToolStripMenuItem();
            this.MIconfigSens = new System.Windows.Forms.ToolStripMenuItem();
            this.MIconfigCal = new System.Windows.Forms.ToolStripMenuItem();
            this.MIconfigRotTab = new System.Windows.Forms.ToolStripMenuItem();
            this.MIhelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MIabout = new System.Windows.Forms.ToolStripMenuItem();
            this.openSessionDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveSessionDialog = new System.Windows.Forms.SaveFileDialog();
            this.MSmain.SuspendLayout();
            this.GBsensor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVreadings)).BeginInit();
            this.GBrotTable.SuspendLayout();
            this.GBcal.SuspendLayout();
            this.SuspendLayout();
            // 
            // MSmain
            // 
            this.MSmain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MIfile,
            this.MIconfig,
            this.MIhelp});
            this.MSmain.Location = new System.Drawing.Point(0, 0);
            this.MSmain.Name = "MSmain";
            this.MSmain.Size = new System.Drawing.Size(640, 24);
            this.MSmain.TabIndex = 0;
            // 
            // MIfile
            // 
            this.MIfile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MIopenSession,
            this.MIsaveSession,
            this.MIexit});
            this.MIfile.Name = "MIfile";
            this.MIfile.Text = "File";
            // 
            // MIopenSession
            // 
            this.MIopenSession.Name = "MIopenSession";
            this.MIopenSession.Text = "Open session...";
            this.MIopenSession.Click += new System.EventHandler(this.MIopenSession_Click);
            // 
            // MIsaveSession
            // 
            this.MIsaveSession.Name = "MIsaveSession";
            this.MIsaveSession.Text = "Save session...";
            this.MIsaveSession.Click += new System.EventHandler(this.MIsaveSession_Click);
            // 
            // MIexit
            // 
            this.MIexit.Name = "MIexit";
            this.MIexit.Text = "Exit";
            this.MIexit.Click += new System.EventHandler(this.MIexit_Click);
            // 
            // MIconfig
            // 
            this.MIconfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MIconfigSens,
            this.MIconfigCal,
            this.MIconfigRotTab});
            this.MIconfig.Name = "MIconfig";
            this.MIconfig.Text = "Configuration";
            // 
            // MIconfigSens
            // 
            this.MIconfigSens.Name = "MIconfigSens";
            this.MIconfigSens.Text = "Sensor and datalogging";
            this.MIconfigSens.Click += new System.EventHandler(this.MIconfigSens_Click);
            // 
            // MIconfigCal
            // 
            this.MIconfigCal.Name = "MIconfigCal";
            this.MIconfigCal.Text = "Calibration procedure";
            this.MIconfigCal.Click += new System.EventHandler(this.MIconfigCal_Click);
            // 
            // MIconfigRotTab
            // 
            this.MIconfigRotTab.Name = "MIconfigRotTab";
            this.MIconfigRotTab.Text = "Rotary table";
            this.MIconfigRotTab.Click += new System.EventHandler(this.MIconfigRotTab_Click);
            // 
            // MIhelp
            // 
            this.MIhelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MIabout});
            this.MIhelp.Name = "MIhelp";
            this.MIhelp.Text = "Help";
            // 
            // MIabout
            // 
            this.MIabout.Name = "MIabout";
            this.MIabout.Text = "About...";
            this.MIabout.Click += new System.EventHandler(this.MIabout_Click);
            // 
            // openSessionDialog
            // 
            this.openSessionDialog.DefaultExt = "xml";
            this.openSessionDialog.FileName = "session.xml";
            this.openSessionDialog.Filter = "Session configuration|*.xml";
            this.openSessionDialog.Title = "Open session";
            // 
            // saveSessionDialog
            // 
            this.saveSessionDialog.DefaultExt = "xml";
            this.saveSessionDialog.FileName = "session.xml";
            this.saveSessionDialog.Filter = "Session configuration|*.xml";
            this.saveSessionDialog.Title = "Save session";
            // 
            // GBsensor
            // 
            this.GBsensor.Controls.Add(this.LimuPort);
            this.GBsensor.Controls.Add(this.TBimuPort);
            this.GBsensor.Controls.Add(this.LimuBaud);
            this.GBsensor.Controls.Add(this.TBimuBaud);
            this.GBsensor.Controls.Add(this.BTimuConnect);
            this.GBsensor.Controls.Add(this.BTimuDisconnect);
            this.GBsensor.Controls.Add(this.DGVreadings);
            this.GBsensor.Location = new System.Drawing.Point(12, 32);
            this.GBsensor.Name = "GBsensor";
            this.GBsensor.Size = new System.Drawing.Size(616, 250);
            this.GBsensor.TabIndex = 1;
            this.GBsensor.Text = "Sensor";
            // 
            // LimuPort
            // 
            this.LimuPort.AutoSize = true;
            this.LimuPort.Location = new System.Drawing.Point(10, 25);
            this.LimuPort.Name = "LimuPort";
            this.LimuPort.Size = new System.Drawing.Size(60, 13);
            this.LimuPort.TabIndex = 0;
            this.LimuPort.Text = "Port";
            // 
            // TBimuPort
            // 
            this.TBimuPort.Location = new System.Drawing.Point(45, 22);
            this.TBimuPort.Name = "TBimuPort";
            this.TBimuPort.Size = new System.Drawing.Size(160, 20);
            this.TBimuPort.TabIndex = 1;
            this.TBimuPort.Text = "";
            // 
            // LimuBaud
            // 
            this.LimuBaud.AutoSize = true;
            this.LimuBaud.Location = new System.Drawing.Point(215, 25);
            this.LimuBaud.Name = "LimuBaud";
            this.LimuBaud.Size = new System.Drawing.Size(60, 13);
            this.LimuBaud.TabIndex = 2;
            this.LimuBaud.Text = "Baud rate";
            // 
            // TBimuBaud
            // 
            this.TBimuBaud.Location = new System.Drawing.Point(275, 22);
            this.TBimuBaud.Name = "TBimuBaud";
            this.TBimuBaud.Size = new System.Drawing.Size(70, 20);
            this.TBimuBaud.TabIndex = 3;
            this.TBimuBaud.Text = "115200";
            // 
            // BTimuConnect
            // 
            this.BTimuConnect.Location = new System.Drawing.Point(355, 20);
            this.BTimuConnect.Name = "BTimuConnect";
            this.BTimuConnect.Size = new System.Drawing.Size(80, 23);
            this.BTimuConnect.TabIndex = 4;
            this.BTimuConnect.Text = "Connect";
            this.BTimuConnect.UseVisualStyleBackColor = true;
            this.BTimuConnect.Click += new System.EventHandler(this.BTimuConnect_Click);
            // 
            // BTimuDisconnect
            // 
            this.BTimuDisconnect.Location = new System.Drawing.Point(440, 20);
            this.BTimuDisconnect.Name = "BTimuDisconnect";
            this.BTimuDisconnect.Size = new System.Drawing.Size(80, 23);
            this.BTimuDisconnect.TabIndex = 5;
            this.BTimuDisconnect.Text = "Disconnect";
            this.BTimuDisconnect.UseVisualStyleBackColor = true;
            this.BTimuDisconnect.Click += new System.EventHandler(this.BTimuDisconnect_Click);
            // 
            // DGVreadings
            // 
            this.DGVreadings.AllowUserToAddRows = false;
            this.DGVreadings.AllowUserToDeleteRows = false;
            this.DGVreadings.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVreadings.Location = new System.Drawing.Point(10, 52);
            this.DGVreadings.Name = "DGVreadings";
            this.DGVreadings.ReadOnly = true;
            this.DGVreadings.Size = new System.Drawing.Size(596, 188);
            this.DGVreadings.TabIndex = 6;
            // 
            // GBrotTable
            // 
            this.GBrotTable.Controls.Add(this.LrotTabPort);
            this.GBrotTable.Controls.Add(this.TBrotTabPort);
            this.GBrotTable.Controls.Add(this.BTrotTabConnect);
            this.GBrotTable.Controls.Add(this.BTrotTabDisconnect);
            this.GBrotTable.Controls.Add(this.BTrotTabStop);
            this.GBrotTable.Controls.Add(this.LrotTabIA);
            this.GBrotTable.Controls.Add(this.LrotTabOA);
            this.GBrotTable.Controls.Add(this.LrotTabState);
            this.GBrotTable.Location = new System.Drawing.Point(12, 290);
            this.GBrotTable.Name = "GBrotTable";
            this.GBrotTable.Size = new System.Drawing.Size(616, 110);
            this.GBrotTable.TabIndex = 2;
            this.GBrotTable.Text = "Rotary table";
            // 
            // LrotTabPort
            // 
            this.LrotTabPort.AutoSize = true;
            this.LrotTabPort.Location = new System.Drawing.Point(10, 25);
            this.LrotTabPort.Name = "LrotTabPort";
            this.LrotTabPort.Size = new System.Drawing.Size(60, 13);
            this.LrotTabPort.TabIndex = 0;
            this.LrotTabPort.Text = "Port";
            // 
            // TBrotTabPort
            // 
            this.TBrotTabPort.Location = new System.Drawing.Point(45, 22);
            this.TBrotTabPort.Name = "TBrotTabPort";
            this.TBrotTabPort.Size = new System.Drawing.Size(160, 20);
            this.TBrotTabPort.TabIndex = 1;
            this.TBrotTabPort.Text = "";
            // 
            // BTrotTabConnect
            // 
            this.BTrotTabConnect.Location = new System.Drawing.Point(215, 20);
            this.BTrotTabConnect.Name = "BTrotTabConnect";
            this.BTrotTabConnect.Size = new System.Drawing.Size(80, 23);
            this.BTrotTabConnect.TabIndex = 2;
            this.BTrotTabConnect.Text = "Connect";
            this.BTrotTabConnect.UseVisualStyleBackColor = true;
            this.BTrotTabConnect.Click += new System.EventHandler(this.BTrotTabConnect_Click);
            // 
            // BTrotTabDisconnect
            // 
            this.BTrotTabDisconnect.Location = new System.Drawing.Point(300, 20);
            this.BTrotTabDisconnect.Name = "BTrotTabDisconnect";
            this.BTrotTabDisconnect.Size = new System.Drawing.Size(80, 23);
            this.BTrotTabDisconnect.TabIndex = 3;
            this.BTrotTabDisconnect.Text = "Disconnect";
            this.BTrotTabDisconnect.UseVisualStyleBackColor = true;
            this.BTrotTabDisconnect.Click += new System.EventHandler(this.BTrotTabDisconnect_Click);
            // 
            // BTrotTabStop
            // 
            this.BTrotTabStop.Location = new System.Drawing.Point(385, 20);
            this.BTrotTabStop.Name = "BTrotTabStop";
            this.BTrotTabStop.Size = new System.Drawing.Size(80, 23);
            this.BTrotTabStop.TabIndex = 4;
            this.BTrotTabStop.Text = "Stop";
            this.BTrotTabStop.UseVisualStyleBackColor = true;
            this.BTrotTabStop.Click += new System.EventHandler(this.BTrotTabStop_Click);
            // 
            // LrotTabIA
            // 
            this.LrotTabIA.AutoSize = true;
            this.LrotTabIA.Location = new System.Drawing.Point(10, 57);
            this.LrotTabIA.Name = "LrotTabIA";
            this.LrotTabIA.Size = new System.Drawing.Size(60, 13);
            this.LrotTabIA.TabIndex = 5;
            this.LrotTabIA.Text = "Inner axis: -";
            // 
            // LrotTabOA
            // 
            this.LrotTabOA.AutoSize = true;
            this.LrotTabOA.Location = new System.Drawing.Point(10, 80);
            this.LrotTabOA.Name = "LrotTabOA";
            this.LrotTabOA.Size = new System.Drawing.Size(60, 13);
            this.LrotTabOA.TabIndex = 6;
            this.LrotTabOA.Text = "Outer axis: -";
            // 
            // LrotTabState
            // 
            this.LrotTabState.AutoSize = true;
            this.LrotTabState.Location = new System.Drawing.Point(385, 57);
            this.LrotTabState.Name = "LrotTabState";
            this.LrotTabState.Size = new System.Drawing.Size(60, 13);
            this.LrotTabState.TabIndex = 7;
            this.LrotTabState.Text = "Status: -";
            // 
            // GBcal
            // 
            this.GBcal.Controls.Add(this.BTcalStart);
            this.GBcal.Controls.Add(this.BTcalStop);
            this.GBcal.Controls.Add(this.LcalStep);
            this.GBcal.Controls.Add(this.LcalCntDwn);
            this.GBcal.Controls.Add(this.LcalRunning);
            this.GBcal.Location = new System.Drawing.Point(12, 408);
            this.GBcal.Name = "GBcal";
            this.GBcal.Size = new System.Drawing.Size(616, 60);
            this.GBcal.TabIndex = 3;
            this.GBcal.Text = "Calibration";
            // 
            // BTcalStart
            // 
            this.BTcalStart.Location = new System.Drawing.Point(10, 22);
            this.BTcalStart.Name = "BTcalStart";
            this.BTcalStart.Size = new System.Drawing.Size(80, 23);
            this.BTcalStart.TabIndex = 0;
            this.BTcalStart.Text = "Start";
            this.BTcalStart.UseVisualStyleBackColor = true;
            this.BTcalStart.Click += new System.EventHandler(this.BTcalStart_Click);
            // 
            // BTcalStop
            // 
            this.BTcalStop.Location = new System.Drawing.Point(95, 22);
            this.BTcalStop.Name = "BTcalStop";
            this.BTcalStop.Size = new System.Drawing.Size(80, 23);
            this.BTcalStop.TabIndex = 1;
            this.BTcalStop.Text = "Stop";
            this.BTcalStop.UseVisualStyleBackColor = true;
            this.BTcalStop.Click += new System.EventHandler(this.BTcalStop_Click);
            // 
            // LcalStep
            // 
            this.LcalStep.AutoSize = true;
            this.LcalStep.Location = new System.Drawing.Point(190, 27);
            this.LcalStep.Name = "LcalStep";
            this.LcalStep.Size = new System.Drawing.Size(60, 13);
            this.LcalStep.TabIndex = 2;
            this.LcalStep.Text = "Step: -";
            // 
            // LcalCntDwn
            // 
            this.LcalCntDwn.AutoSize = true;
            this.LcalCntDwn.Location = new System.Drawing.Point(290, 27);
            this.LcalCntDwn.Name = "LcalCntDwn";
            this.LcalCntDwn.Size = new System.Drawing.Size(60, 13);
            this.LcalCntDwn.TabIndex = 3;
            this.LcalCntDwn.Text = "Countdown: -";
            // 
            // LcalRunning
            // 
            this.LcalRunning.AutoSize = true;
            this.LcalRunning.Location = new System.Drawing.Point(430, 27);
            this.LcalRunning.Name = "LcalRunning";
            this.LcalRunning.Size = new System.Drawing.Size(60, 13);
            this.LcalRunning.TabIndex = 4;
            this.LcalRunning.Text = "Not running";
            // 
            // TMRrefresh
            // 
            this.TMRrefresh.Enabled = true;
            this.TMRrefresh.Interval = 200;
            this.TMRrefresh.Tick += new System.EventHandler(this.TMRrefresh_Tick);
            // 
            // MainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.GBcal);
            this.Controls.Add(this.GBrotTable);
            this.Controls.Add(this.GBsensor);
            this.Controls.Add(this.MSmain);
            this.MainMenuStrip = this.MSmain;
            this.Name = "MainFrame";
            this.Text = "IMU tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFrame_FormClosing);
            this.MSmain.ResumeLayout(false);
            this.MSmain.PerformLayout();
            this.GBsensor.ResumeLayout(false);
            this.GBsensor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVreadings)).EndInit();
            this.GBrotTable.ResumeLayout(false);
            this.GBrotTable.PerformLayout();
            this.GBcal.ResumeLayout(false);
            this.GBcal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip MSmain;
        private System.Windows.Forms.ToolStripMenuItem MIfile;
        private System.Windows.Forms.ToolStripMenuItem MIopenSession;
        private System.Windows.Forms.ToolStripMenuItem MIsaveSession;
        private System.Windows.Forms.ToolStripMenuItem MIexit;
        private System.Windows.Forms.ToolStripMenuItem MIconfig;
        private System.Windows.Forms.ToolStripMenuItem MIconfigSens;
        private System.Windows.Forms.ToolStripMenuItem MIconfigCal;
        private System.Windows.Forms.ToolStripMenuItem MIconfigRotTab;
        private System.Windows.Forms.ToolStripMenuItem MIhelp;
        private System.Windows.Forms.ToolStripMenuItem MIabout;
        private System.Windows.Forms.OpenFileDialog openSessionDialog;
        private System.Windows.Forms.SaveFileDialog saveSessionDialog;
        private System.Windows.Forms.GroupBox GBsensor;
        private System.Windows.Forms.Label LimuPort;
        private System.Windows.Forms.TextBox TBimuPort;
        private System.Windows.Forms.Label LimuBaud;
        private System.Windows.Forms.TextBox TBimuBaud;
        private System.Windows.Forms.Button BTimuConnect;
        private System.Windows.Forms.Button BTimuDisconnect;
        private System.Windows.Forms.DataGridView DGVreadings;
        private System.Windows.Forms.GroupBox GBrotTable;
        private System.Windows.Forms.Label LrotTabPort;
        private System.Windows.Forms.TextBox TBrotTabPort;
        private System.Windows.Forms.Button BTrotTabConnect;
        private System.Windows.Forms.Button BTrotTabDisconnect;
        private System.Windows.Forms.Button BTrotTabStop;
        private System.Windows.Forms.Label LrotTabIA;
        private System.Windows.Forms.Label LrotTabOA;
        private System.Windows.Forms.Label LrotTabState;
        private System.Windows.Forms.GroupBox GBcal;
        private System.Windows.Forms.Button BTcalStart;
        private System.Windows.Forms.Button BTcalStop;
        private System.Windows.Forms.Label LcalStep;
        private System.Windows.Forms.Label LcalCntDwn;
        private System.Windows.Forms.Label LcalRunning;
        private System.Windows.Forms.Timer TMRrefresh;
    }
}
