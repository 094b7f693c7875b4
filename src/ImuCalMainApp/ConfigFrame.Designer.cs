namespace ImuCalMainApp
{
    partial class ConfigFrame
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
            this.fileImportDialog = new System.Windows.Forms.OpenFileDialog();
            this.DLrootBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.saveCalDataFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openCalUtilityDialog = new System.Windows.Forms.OpenFileDialog();
            this.TProtTable = new System.Windows.Forms.TabPage();
            this.BTimportCfg1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TBtravelSpeed = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.TBmaxAccel = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.TBmaxDecel = new System.Windows.Forms.TextBox();
            this.TBmaxNOA = new System.Windows.Forms.TextBox();
            this.TBmaxJerk = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.TBmaxNIA = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.TBmaxSpeed = new System.Windows.Forms.TextBox();
            this.TBmaxPOA = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.TBmaxPIA = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.TBtravelSpeedABS = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.TBmaxAccelABS = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.TBmaxDecelABS = new System.Windows.Forms.TextBox();
            this.TBmaxNOAABS = new System.Windows.Forms.TextBox();
            this.TBmaxJerkABS = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.TBmaxNIAABS = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.TBmaxSpeedABS = new System.Windows.Forms.TextBox();
            this.TBmaxPOAABS = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.TBmaxPIAABS = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.LrotTabStatus = new System.Windows.Forms.Label();
            this.TPcalProc = new System.Windows.Forms.TabPage();
            this.DGVcalProc = new System.Windows.Forms.DataGridView();
            this.BTimportCfg2 = new System.Windows.Forms.Button();
            this.LcalCfgStatus = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.TBCalUt = new System.Windows.Forms.TextBox();
            this.BTbrowseCalUt = new System.Windows.Forms.Button();
            this.CHBcalUt = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.TBCalData = new System.Windows.Forms.TextBox();
            this.BTbrowseCalData = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.TPsensAndLog = new System.Windows.Forms.TabPage();
            this.DGVsensAndLog = new System.Windows.Forms.DataGridView();
            this.BTimportCfg3 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TBdataID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.TBdataRate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TBDLrootDir = new System.Windows.Forms.TextBox();
            this.TBmodName = new System.Windows.Forms.TextBox();
            this.BTbrowseDLroot = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.LsensTabStatus = new System.Windows.Forms.Label();
            this.TCconfig = new System.Windows.Forms.TabControl();
            this.TProtTable.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.TPcalProc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVcalProc)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.TPsensAndLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVsensAndLog)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.TCconfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // fileImportDialog
            // 
            this.fileImportDialog.DefaultExt = "\".xml\"";
            this.fileImportDialog.FileName = "session.xml";
            this.fileImportDialog.Filter = "Session configuration|*.xml";
            this.fileImportDialog.InitialDirectory = ".\\\\";
            this.fileImportDialog.Title = "Import settings";
            // 
            // DLrootBrowserDialog
            // 
            this.DLrootBrowserDialog.Description = "Browse to datalogging root directory.";
            this.DLrootBrowserDialog.RootFolder = System.Environment.SpecialFolder.Desktop;
            // 
            // saveCalDataFileDialog
            // 
            this.saveCalDataFileDialog.DefaultExt = "*.csv";
            this.saveCalDataFileDialog.FileName = "calData.csv";
            this.saveCalDataFileDialog.Filter = "Coma separated values|*.csv";
            this.saveCalDataFileDialog.InitialDirectory = ".\\\\";
            this.saveCalDataFileDialog.Title = "Choose where to save calibration data";
            // 
            // openCalUtilityDialog
            // 
            this.openCalUtilityDialog.DefaultExt = "*.exe";
            this.openCalUtilityDialog.FileName = "calUtility.exe";
            this.openCalUtilityDialog.Filter = "Executables|*.exe";
            this.openCalUtilityDialog.InitialDirectory = ".\\\\";
            this.openCalUtilityDialog.Title = "Choose calibration computing utility";
            // 
            // TProtTable
            // 
            this.TProtTable.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TProtTable.Controls.Add(this.LrotTabStatus);
            this.TProtTable.Controls.Add(this.groupBox4);
            this.TProtTable.Controls.Add(this.groupBox1);
            this.TProtTable.Controls.Add(this.BTimportCfg1);
            this.TProtTable.Location = new System.Drawing.Point(4, 22);
            this.TProtTable.Name = "TProtTable";
            this.TProtTable.Size = new System.Drawing.Size(551, 663);
            this.TProtTable.TabIndex = 2;
            this.TProtTable.Text = "Rotary table";
            // 
            // BTimportCfg1
            // 
            this.BTimportCfg1.AccessibleName = "BTimportCfg";
            this.BTimportCfg1.Location = new System.Drawing.Point(6, 6);
            this.BTimportCfg1.Name = "BTimportCfg1";
            this.BTimportCfg1.Size = new System.Drawing.Size(84, 23);
            this.BTimportCfg1.TabIndex = 1;
            this.BTimportCfg1.Text = "Import settings";
            this.BTimportCfg1.UseVisualStyleBackColor = true;
            this.BTimportCfg1.Click += new System.EventHandler(this.BTimportCfg_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.TBmaxPIA);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.TBmaxPOA);
            this.groupBox1.Controls.Add(this.TBmaxSpeed);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.TBmaxNIA);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.TBmaxJerk);
            this.groupBox1.Controls.Add(this.TBmaxNOA);
            this.groupBox1.Controls.Add(this.TBmaxDecel);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.TBmaxAccel);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.TBtravelSpeed);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(6, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(539, 156);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Limits";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Travel speed";
            // 
            // TBtravelSpeed
            // 
            this.TBtravelSpeed.Location = new System.Drawing.Point(105, 45);
            this.TBtravelSpeed.Name = "TBtravelSpeed";
            this.TBtravelSpeed.Size = new System.Drawing.Size(70, 20);
            this.TBtravelSpeed.TabIndex = 9;
            this.TBtravelSpeed.TextChanged += new System.EventHandler(this.TBtravelSpeed_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Max acceleration";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(329, 26);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 13);
            this.label16.TabIndex = 31;
            this.label16.Text = "Inner Axis";
            // 
            // TBmaxAccel
            // 
            this.TBmaxAccel.Location = new System.Drawing.Point(105, 71);
            this.TBmaxAccel.Name = "TBmaxAccel";
            this.TBmaxAccel.Size = new System.Drawing.Size(70, 20);
            this.TBmaxAccel.TabIndex = 11;
            this.TBmaxAccel.TextChanged += new System.EventHandler(this.TBmaxAccel_TextChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(436, 26);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(55, 13);
            this.label17.TabIndex = 32;
            this.label17.Text = "Outer Axis";
            // 
            // TBmaxDecel
            // 
            this.TBmaxDecel.Location = new System.Drawing.Point(105, 97);
            this.TBmaxDecel.Name = "TBmaxDecel";
            this.TBmaxDecel.Size = new System.Drawing.Size(70, 20);
            this.TBmaxDecel.TabIndex = 12;
            this.TBmaxDecel.TextChanged += new System.EventHandler(this.TBmaxDecel_TextChanged);
            // 
            // TBmaxNOA
            // 
            this.TBmaxNOA.Location = new System.Drawing.Point(430, 71);
            this.TBmaxNOA.Name = "TBmaxNOA";
            this.TBmaxNOA.Size = new System.Drawing.Size(70, 20);
            this.TBmaxNOA.TabIndex = 30;
            this.TBmaxNOA.TextChanged += new System.EventHandler(this.TBmaxNOA_TextChanged);
            // 
            // TBmaxJerk
            // 
            this.TBmaxJerk.Location = new System.Drawing.Point(105, 123);
            this.TBmaxJerk.Name = "TBmaxJerk";
            this.TBmaxJerk.Size = new System.Drawing.Size(70, 20);
            this.TBmaxJerk.TabIndex = 13;
            this.TBmaxJerk.TextChanged += new System.EventHandler(this.TBmaxJerk_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(248, 48);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(69, 13);
            this.label18.TabIndex = 33;
            this.label18.Text = "Possitive limit";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(88, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Max deceleration";
            // 
            // TBmaxNIA
            // 
            this.TBmaxNIA.Location = new System.Drawing.Point(323, 71);
            this.TBmaxNIA.Name = "TBmaxNIA";
            this.TBmaxNIA.Size = new System.Drawing.Size(70, 20);
            this.TBmaxNIA.TabIndex = 29;
            this.TBmaxNIA.TextChanged += new System.EventHandler(this.TBmaxNIA_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 126);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Max jerk";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(248, 74);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 13);
            this.label19.TabIndex = 34;
            this.label19.Text = "Negative limit";
            // 
            // TBmaxSpeed
            // 
            this.TBmaxSpeed.Location = new System.Drawing.Point(105, 19);
            this.TBmaxSpeed.Name = "TBmaxSpeed";
            this.TBmaxSpeed.Size = new System.Drawing.Size(70, 20);
            this.TBmaxSpeed.TabIndex = 20;
            this.TBmaxSpeed.TextChanged += new System.EventHandler(this.TBmaxSpeed_TextChanged);
            // 
            // TBmaxPOA
            // 
            this.TBmaxPOA.Location = new System.Drawing.Point(430, 45);
            this.TBmaxPOA.Name = "TBmaxPOA";
            this.TBmaxPOA.Size = new System.Drawing.Size(70, 20);
            this.TBmaxPOA.TabIndex = 28;
            this.TBmaxPOA.TextChanged += new System.EventHandler(this.TBmaxPOA_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Max speed";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(399, 48);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(19, 13);
            this.label20.TabIndex = 35;
            this.label20.Text = "dg";
            // 
            // TBmaxPIA
            // 
            this.TBmaxPIA.Location = new System.Drawing.Point(323, 45);
            this.TBmaxPIA.Name = "TBmaxPIA";
            this.TBmaxPIA.Size = new System.Drawing.Size(70, 20);
            this.TBmaxPIA.TabIndex = 27;
            this.TBmaxPIA.TextChanged += new System.EventHandler(this.TBmaxPIA_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(181, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "rdg/s";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(399, 74);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(19, 13);
            this.label21.TabIndex = 36;
            this.label21.Text = "dg";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(181, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(32, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "rdg/s";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(181, 74);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(44, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "rdg/s^2";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(506, 48);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(19, 13);
            this.label22.TabIndex = 37;
            this.label22.Text = "dg";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(181, 100);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 13);
            this.label14.TabIndex = 25;
            this.label14.Text = "rdg/s^2";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(181, 126);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "rdg/s^3";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(506, 74);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(19, 13);
            this.label23.TabIndex = 38;
            this.label23.Text = "dg";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.label25);
            this.groupBox4.Controls.Add(this.label26);
            this.groupBox4.Controls.Add(this.label27);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.label29);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.TBmaxPIAABS);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.TBmaxPOAABS);
            this.groupBox4.Controls.Add(this.TBmaxSpeedABS);
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.label36);
            this.groupBox4.Controls.Add(this.TBmaxNIAABS);
            this.groupBox4.Controls.Add(this.label37);
            this.groupBox4.Controls.Add(this.label38);
            this.groupBox4.Controls.Add(this.TBmaxJerkABS);
            this.groupBox4.Controls.Add(this.TBmaxNOAABS);
            this.groupBox4.Controls.Add(this.TBmaxDecelABS);
            this.groupBox4.Controls.Add(this.label39);
            this.groupBox4.Controls.Add(this.TBmaxAccelABS);
            this.groupBox4.Controls.Add(this.label40);
            this.groupBox4.Controls.Add(this.label41);
            this.groupBox4.Controls.Add(this.TBtravelSpeedABS);
            this.groupBox4.Controls.Add(this.label42);
            this.groupBox4.Location = new System.Drawing.Point(6, 197);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(539, 156);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Absolute limits";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(8, 48);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(69, 13);
            this.label42.TabIndex = 8;
            this.label42.Text = "Travel speed";
            // 
            // TBtravelSpeedABS
            // 
            this.TBtravelSpeedABS.Location = new System.Drawing.Point(105, 45);
            this.TBtravelSpeedABS.Name = "TBtravelSpeedABS";
            this.TBtravelSpeedABS.ReadOnly = true;
            this.TBtravelSpeedABS.Size = new System.Drawing.Size(70, 20);
            this.TBtravelSpeedABS.TabIndex = 9;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(8, 74);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(88, 13);
            this.label41.TabIndex = 10;
            this.label41.Text = "Max acceleration";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(329, 26);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(53, 13);
            this.label40.TabIndex = 31;
            this.label40.Text = "Inner Axis";
            // 
            // TBmaxAccelABS
            // 
            this.TBmaxAccelABS.Location = new System.Drawing.Point(105, 71);
            this.TBmaxAccelABS.Name = "TBmaxAccelABS";
            this.TBmaxAccelABS.ReadOnly = true;
            this.TBmaxAccelABS.Size = new System.Drawing.Size(70, 20);
            this.TBmaxAccelABS.TabIndex = 11;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(436, 26);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(55, 13);
            this.label39.TabIndex = 32;
            this.label39.Text = "Outer Axis";
            // 
            // TBmaxDecelABS
            // 
            this.TBmaxDecelABS.Location = new System.Drawing.Point(105, 97);
            this.TBmaxDecelABS.Name = "TBmaxDecelABS";
            this.TBmaxDecelABS.ReadOnly = true;
            this.TBmaxDecelABS.Size = new System.Drawing.Size(70, 20);
            this.TBmaxDecelABS.TabIndex = 12;
            // 
            // TBmaxNOAABS
            // 
            this.TBmaxNOAABS.Location = new System.Drawing.Point(430, 71);
            this.TBmaxNOAABS.Name = "TBmaxNOAABS";
            this.TBmaxNOAABS.ReadOnly = true;
            this.TBmaxNOAABS.Size = new System.Drawing.Size(70, 20);
            this.TBmaxNOAABS.TabIndex = 30;
            // 
            // TBmaxJerkABS
            // 
            this.TBmaxJerkABS.Location = new System.Drawing.Point(105, 123);
            this.TBmaxJerkABS.Name = "TBmaxJerkABS";
            this.TBmaxJerkABS.ReadOnly = true;
            this.TBmaxJerkABS.Size = new System.Drawing.Size(70, 20);
            this.TBmaxJerkABS.TabIndex = 13;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(248, 48);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(69, 13);
            this.label38.TabIndex = 33;
            this.label38.Text = "Possitive limit";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(8, 100);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(88, 13);
            this.label37.TabIndex = 14;
            this.label37.Text = "Max deceleration";
            // 
            // TBmaxNIAABS
            // 
            this.TBmaxNIAABS.Location = new System.Drawing.Point(323, 71);
            this.TBmaxNIAABS.Name = "TBmaxNIAABS";
            this.TBmaxNIAABS.ReadOnly = true;
            this.TBmaxNIAABS.Size = new System.Drawing.Size(70, 20);
            this.TBmaxNIAABS.TabIndex = 29;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(8, 126);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(47, 13);
            this.label36.TabIndex = 15;
            this.label36.Text = "Max jerk";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(248, 74);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(70, 13);
            this.label35.TabIndex = 34;
            this.label35.Text = "Negative limit";
            // 
            // TBmaxSpeedABS
            // 
            this.TBmaxSpeedABS.Location = new System.Drawing.Point(105, 19);
            this.TBmaxSpeedABS.Name = "TBmaxSpeedABS";
            this.TBmaxSpeedABS.ReadOnly = true;
            this.TBmaxSpeedABS.Size = new System.Drawing.Size(70, 20);
            this.TBmaxSpeedABS.TabIndex = 20;
            // 
            // TBmaxPOAABS
            // 
            this.TBmaxPOAABS.Location = new System.Drawing.Point(430, 45);
            this.TBmaxPOAABS.Name = "TBmaxPOAABS";
            this.TBmaxPOAABS.ReadOnly = true;
            this.TBmaxPOAABS.Size = new System.Drawing.Size(70, 20);
            this.TBmaxPOAABS.TabIndex = 28;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(8, 22);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(59, 13);
            this.label34.TabIndex = 21;
            this.label34.Text = "Max speed";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(399, 48);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(19, 13);
            this.label33.TabIndex = 35;
            this.label33.Text = "dg";
            // 
            // TBmaxPIAABS
            // 
            this.TBmaxPIAABS.Location = new System.Drawing.Point(323, 45);
            this.TBmaxPIAABS.Name = "TBmaxPIAABS";
            this.TBmaxPIAABS.ReadOnly = true;
            this.TBmaxPIAABS.Size = new System.Drawing.Size(70, 20);
            this.TBmaxPIAABS.TabIndex = 27;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(181, 22);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(32, 13);
            this.label32.TabIndex = 22;
            this.label32.Text = "rdg/s";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(399, 74);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(19, 13);
            this.label31.TabIndex = 36;
            this.label31.Text = "dg";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(181, 48);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(32, 13);
            this.label30.TabIndex = 23;
            this.label30.Text = "rdg/s";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(181, 74);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(44, 13);
            this.label29.TabIndex = 24;
            this.label29.Text = "rdg/s^2";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(506, 48);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(19, 13);
            this.label28.TabIndex = 37;
            this.label28.Text = "dg";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(181, 100);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(44, 13);
            this.label27.TabIndex = 25;
            this.label27.Text = "rdg/s^2";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(181, 126);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(44, 13);
            this.label26.TabIndex = 26;
            this.label26.Text = "rdg/s^3";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(506, 74);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(19, 13);
            this.label25.TabIndex = 38;
            this.label25.Text = "dg";
            // 
            // LrotTabStatus
            // 
            this.LrotTabStatus.AutoSize = true;
            this.LrotTabStatus.Location = new System.Drawing.Point(126, 11);
            this.LrotTabStatus.Name = "LrotTabStatus";
            this.LrotTabStatus.Size = new System.Drawing.Size(40, 13);
            this.LrotTabStatus.TabIndex = 5;
            this.LrotTabStatus.Text = "Status:";
            // 
            // TPcalProc
            // 
            this.TPcalProc.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TPcalProc.Controls.Add(this.label45);
            this.TPcalProc.Controls.Add(this.groupBox5);
            this.TPcalProc.Controls.Add(this.LcalCfgStatus);
            this.TPcalProc.Controls.Add(this.BTimportCfg2);
            this.TPcalProc.Controls.Add(this.DGVcalProc);
            this.TPcalProc.Location = new System.Drawing.Point(4, 22);
            this.TPcalProc.Name = "TPcalProc";
            this.TPcalProc.Padding = new System.Windows.Forms.Padding(3);
            this.TPcalProc.Size = new System.Drawing.Size(551, 663);
            this.TPcalProc.TabIndex = 1;
            this.TPcalProc.Text = "Calibration procedure";
            // 
            // DGVcalProc
            // 
            this.DGVcalProc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGVcalProc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVcalProc.Location = new System.Drawing.Point(6, 154);
            this.DGVcalProc.Name = "DGVcalProc";
            this.DGVcalProc.Size = new System.Drawing.Size(539, 503);
            this.DGVcalProc.TabIndex = 1;
            this.DGVcalProc.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVcalProc_CellEndEdit);
            this.DGVcalProc.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVcalProc_CellValueChanged);
            this.DGVcalProc.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DGVcalProc_DataError);
            this.DGVcalProc.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGVcalProc_EditingControlShowing);
            this.DGVcalProc.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGVcalProc_RowHeaderMouseClick);
            this.DGVcalProc.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DGVcalProc_MouseClick);
            // 
            // BTimportCfg2
            // 
            this.BTimportCfg2.Location = new System.Drawing.Point(6, 6);
            this.BTimportCfg2.Name = "BTimportCfg2";
            this.BTimportCfg2.Size = new System.Drawing.Size(84, 23);
            this.BTimportCfg2.TabIndex = 2;
            this.BTimportCfg2.Text = "Import settings";
            this.BTimportCfg2.UseVisualStyleBackColor = true;
            this.BTimportCfg2.Click += new System.EventHandler(this.BTimportCfg_Click);
            // 
            // LcalCfgStatus
            // 
            this.LcalCfgStatus.AutoSize = true;
            this.LcalCfgStatus.Location = new System.Drawing.Point(126, 11);
            this.LcalCfgStatus.Name = "LcalCfgStatus";
            this.LcalCfgStatus.Size = new System.Drawing.Size(40, 13);
            this.LcalCfgStatus.TabIndex = 7;
            this.LcalCfgStatus.Text = "Status:";
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.BTbrowseCalData);
            this.groupBox5.Controls.Add(this.TBCalData);
            this.groupBox5.Controls.Add(this.label43);
            this.groupBox5.Controls.Add(this.CHBcalUt);
            this.groupBox5.Controls.Add(this.BTbrowseCalUt);
            this.groupBox5.Controls.Add(this.TBCalUt);
            this.groupBox5.Controls.Add(this.label44);
            this.groupBox5.Location = new System.Drawing.Point(6, 35);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(539, 100);
            this.groupBox5.TabIndex = 9;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "General settings";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 45);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(75, 13);
            this.label44.TabIndex = 11;
            this.label44.Text = "Compute utility";
            // 
            // TBCalUt
            // 
            this.TBCalUt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBCalUt.Enabled = false;
            this.TBCalUt.Location = new System.Drawing.Point(87, 42);
            this.TBCalUt.Name = "TBCalUt";
            this.TBCalUt.Size = new System.Drawing.Size(365, 20);
            this.TBCalUt.TabIndex = 12;
            this.TBCalUt.TextChanged += new System.EventHandler(this.TBCalUt_TextChanged);
            // 
            // BTbrowseCalUt
            // 
            this.BTbrowseCalUt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTbrowseCalUt.Enabled = false;
            this.BTbrowseCalUt.Location = new System.Drawing.Point(458, 40);
            this.BTbrowseCalUt.Name = "BTbrowseCalUt";
            this.BTbrowseCalUt.Size = new System.Drawing.Size(75, 23);
            this.BTbrowseCalUt.TabIndex = 13;
            this.BTbrowseCalUt.Text = "Browse";
            this.BTbrowseCalUt.UseVisualStyleBackColor = true;
            this.BTbrowseCalUt.Click += new System.EventHandler(this.BTbrowseCalUt_Click);
            // 
            // CHBcalUt
            // 
            this.CHBcalUt.AutoSize = true;
            this.CHBcalUt.Location = new System.Drawing.Point(9, 19);
            this.CHBcalUt.Name = "CHBcalUt";
            this.CHBcalUt.Size = new System.Drawing.Size(168, 17);
            this.CHBcalUt.TabIndex = 14;
            this.CHBcalUt.Text = "Compute calibration constants";
            this.CHBcalUt.UseVisualStyleBackColor = true;
            this.CHBcalUt.CheckedChanged += new System.EventHandler(this.CHBcalUt_CheckedChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(6, 74);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(80, 13);
            this.label43.TabIndex = 12;
            this.label43.Text = "Calibration data";
            // 
            // TBCalData
            // 
            this.TBCalData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBCalData.Location = new System.Drawing.Point(87, 71);
            this.TBCalData.Name = "TBCalData";
            this.TBCalData.Size = new System.Drawing.Size(365, 20);
            this.TBCalData.TabIndex = 15;
            this.TBCalData.TextChanged += new System.EventHandler(this.TBCalData_TextChanged);
            // 
            // BTbrowseCalData
            // 
            this.BTbrowseCalData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTbrowseCalData.Location = new System.Drawing.Point(458, 69);
            this.BTbrowseCalData.Name = "BTbrowseCalData";
            this.BTbrowseCalData.Size = new System.Drawing.Size(75, 23);
            this.BTbrowseCalData.TabIndex = 16;
            this.BTbrowseCalData.Text = "Browse";
            this.BTbrowseCalData.UseVisualStyleBackColor = true;
            this.BTbrowseCalData.Click += new System.EventHandler(this.BTbrowseCalData_Click);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 138);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(107, 13);
            this.label45.TabIndex = 10;
            this.label45.Text = "Calibration procedure";
            // 
            // TPsensAndLog
            // 
            this.TPsensAndLog.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TPsensAndLog.Controls.Add(this.LsensTabStatus);
            this.TPsensAndLog.Controls.Add(this.groupBox3);
            this.TPsensAndLog.Controls.Add(this.label2);
            this.TPsensAndLog.Controls.Add(this.BTimportCfg3);
            this.TPsensAndLog.Controls.Add(this.DGVsensAndLog);
            this.TPsensAndLog.Location = new System.Drawing.Point(4, 22);
            this.TPsensAndLog.Name = "TPsensAndLog";
            this.TPsensAndLog.Padding = new System.Windows.Forms.Padding(3);
            this.TPsensAndLog.Size = new System.Drawing.Size(551, 663);
            this.TPsensAndLog.TabIndex = 0;
            this.TPsensAndLog.Text = "Sensor and datalogging";
            // 
            // DGVsensAndLog
            // 
            this.DGVsensAndLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGVsensAndLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVsensAndLog.Location = new System.Drawing.Point(6, 130);
            this.DGVsensAndLog.Name = "DGVsensAndLog";
            this.DGVsensAndLog.Size = new System.Drawing.Size(539, 527);
            this.DGVsensAndLog.TabIndex = 1;
            this.DGVsensAndLog.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVsensAndLog_CellEndEdit);
            this.DGVsensAndLog.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DGVsensAndLog_RowHeaderMouseClick);
            this.DGVsensAndLog.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DGVsensAndLog_MouseClick);
            // 
            // BTimportCfg3
            // 
            this.BTimportCfg3.Location = new System.Drawing.Point(6, 6);
            this.BTimportCfg3.Name = "BTimportCfg3";
            this.BTimportCfg3.Size = new System.Drawing.Size(84, 23);
            this.BTimportCfg3.TabIndex = 2;
            this.BTimportCfg3.Text = "Import settings";
            this.BTimportCfg3.UseVisualStyleBackColor = true;
            this.BTimportCfg3.Click += new System.EventHandler(this.BTimportCfg_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 114);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Data structure and logging";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.BTbrowseDLroot);
            this.groupBox3.Controls.Add(this.TBmodName);
            this.groupBox3.Controls.Add(this.TBDLrootDir);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.TBdataRate);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.TBdataID);
            this.groupBox3.Location = new System.Drawing.Point(6, 35);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(539, 76);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "General settings";
            // 
            // TBdataID
            // 
            this.TBdataID.Location = new System.Drawing.Point(230, 19);
            this.TBdataID.Name = "TBdataID";
            this.TBdataID.Size = new System.Drawing.Size(100, 20);
            this.TBdataID.TabIndex = 6;
            this.TBdataID.TextChanged += new System.EventHandler(this.TBdataID_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(151, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Data frame ID";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Data rate";
            // 
            // TBdataRate
            // 
            this.TBdataRate.Location = new System.Drawing.Point(63, 19);
            this.TBdataRate.Name = "TBdataRate";
            this.TBdataRate.Size = new System.Drawing.Size(51, 20);
            this.TBdataRate.TabIndex = 9;
            this.TBdataRate.TextChanged += new System.EventHandler(this.TBdataRate_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(120, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Hz";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Datalogging root";
            // 
            // TBDLrootDir
            // 
            this.TBDLrootDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBDLrootDir.Location = new System.Drawing.Point(97, 45);
            this.TBDLrootDir.Name = "TBDLrootDir";
            this.TBDLrootDir.Size = new System.Drawing.Size(355, 20);
            this.TBDLrootDir.TabIndex = 12;
            this.TBDLrootDir.TextChanged += new System.EventHandler(this.TBDLrootDir_TextChanged);
            // 
            // TBmodName
            // 
            this.TBmodName.Location = new System.Drawing.Point(421, 18);
            this.TBmodName.Name = "TBmodName";
            this.TBmodName.Size = new System.Drawing.Size(112, 20);
            this.TBmodName.TabIndex = 14;
            this.TBmodName.TextChanged += new System.EventHandler(this.TBmodName_TextChanged);
            // 
            // BTbrowseDLroot
            // 
            this.BTbrowseDLroot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BTbrowseDLroot.Location = new System.Drawing.Point(458, 42);
            this.BTbrowseDLroot.Name = "BTbrowseDLroot";
            this.BTbrowseDLroot.Size = new System.Drawing.Size(75, 23);
            this.BTbrowseDLroot.TabIndex = 13;
            this.BTbrowseDLroot.Text = "Browse";
            this.BTbrowseDLroot.UseVisualStyleBackColor = true;
            this.BTbrowseDLroot.Click += new System.EventHandler(this.BTbrowseDLroot_Click);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(342, 22);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(71, 13);
            this.label24.TabIndex = 15;
            this.label24.Text = "Module name";
            // 
            // LsensTabStatus
            // 
            this.LsensTabStatus.AutoSize = true;
            this.LsensTabStatus.Location = new System.Drawing.Point(126, 11);
            this.LsensTabStatus.Name = "LsensTabStatus";
            this.LsensTabStatus.Size = new System.Drawing.Size(40, 13);
            this.LsensTabStatus.TabIndex = 10;
            this.LsensTabStatus.Text = "Status:";
            // 
            // TCconfig
            // 
            this.TCconfig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TCconfig.Controls.Add(this.TPsensAndLog);
            this.TCconfig.Controls.Add(this.TPcalProc);
            this.TCconfig.Controls.Add(this.TProtTable);
            this.TCconfig.Location = new System.Drawing.Point(0, 1);
            this.TCconfig.Name = "TCconfig";
            this.TCconfig.SelectedIndex = 0;
            this.TCconfig.Size = new System.Drawing.Size(559, 689);
            this.TCconfig.TabIndex = 0;
            this.TCconfig.SelectedIndexChanged += new System.EventHandler(this.TCconfig_SelectedIndexChanged);
            // 
            // ConfigFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 689);
            this.Controls.Add(this.TCconfig);
            this.MinimumSize = new System.Drawing.Size(573, 727);
            this.Name = "ConfigFrame";
            this.Text = "Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigFrame_FormClosing);
            this.Load += new System.EventHandler(this.ConfigFrame_Load);
            this.TProtTable.ResumeLayout(false);
            this.TProtTable.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.TPcalProc.ResumeLayout(false);
            this.TPcalProc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVcalProc)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.TPsensAndLog.ResumeLayout(false);
            this.TPsensAndLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVsensAndLog)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.TCconfig.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog fileImportDialog;
        private System.Windows.Forms.TabPage TProtTable;
        private System.Windows.Forms.Label LrotTabStatus;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox TBmaxPIAABS;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox TBmaxPOAABS;
        private System.Windows.Forms.TextBox TBmaxSpeedABS;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox TBmaxNIAABS;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox TBmaxJerkABS;
        private System.Windows.Forms.TextBox TBmaxNOAABS;
        private System.Windows.Forms.TextBox TBmaxDecelABS;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox TBmaxAccelABS;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox TBtravelSpeedABS;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TBmaxPIA;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TBmaxPOA;
        private System.Windows.Forms.TextBox TBmaxSpeed;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TBmaxNIA;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox TBmaxJerk;
        private System.Windows.Forms.TextBox TBmaxNOA;
        private System.Windows.Forms.TextBox TBmaxDecel;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox TBmaxAccel;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TBtravelSpeed;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button BTimportCfg1;
        private System.Windows.Forms.TabPage TPcalProc;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button BTbrowseCalData;
        private System.Windows.Forms.TextBox TBCalData;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.CheckBox CHBcalUt;
        private System.Windows.Forms.Button BTbrowseCalUt;
        private System.Windows.Forms.TextBox TBCalUt;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label LcalCfgStatus;
        private System.Windows.Forms.Button BTimportCfg2;
        private System.Windows.Forms.DataGridView DGVcalProc;
        private System.Windows.Forms.TabPage TPsensAndLog;
        private System.Windows.Forms.Label LsensTabStatus;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button BTbrowseDLroot;
        private System.Windows.Forms.TextBox TBmodName;
        private System.Windows.Forms.TextBox TBDLrootDir;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TBdataRate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TBdataID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BTimportCfg3;
        private System.Windows.Forms.DataGridView DGVsensAndLog;
        private System.Windows.Forms.FolderBrowserDialog DLrootBrowserDialog;
        private System.Windows.Forms.TabControl TCconfig;
        private System.Windows.Forms.SaveFileDialog saveCalDataFileDialog;
        private System.Windows.Forms.OpenFileDialog openCalUtilityDialog;

        private System.Windows.Forms.ContextMenu DatagridMenu = null;
        private System.Windows.Forms.ContextMenu DatagridMenuEmpty = null;
        private int row = 0;
    }
}
