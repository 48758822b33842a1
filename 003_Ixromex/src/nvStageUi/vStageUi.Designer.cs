namespace Ixromex.nvStageUi
{
    partial class vStageUi : System.Windows.Forms.Form
    {
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vStageUi));
            this.grpControlMode = new System.Windows.Forms.GroupBox();
            this.radLocalCont0 = new System.Windows.Forms.RadioButton();
            this.radOnlineCont0 = new System.Windows.Forms.RadioButton();
            this.nudIncCont0Stage0 = new System.Windows.Forms.NumericUpDown();
            this.txtLocName0 = new System.Windows.Forms.TextBox();
            this.btnSetLoc0 = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnConnectionCont0 = new System.Windows.Forms.Button();
            this.imlGreenLED = new System.Windows.Forms.ImageList(this.components);
            this.mstStage = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenControlSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.sepExit = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStageSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdvSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTroubleshoot = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.grpCont0Stage0 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.radJogCont0Stage0 = new System.Windows.Forms.RadioButton();
            this.radIncCont0Stage0 = new System.Windows.Forms.RadioButton();
            this.panJogArrows = new System.Windows.Forms.Panel();
            this.btnMovePosCont0Stage0 = new System.Windows.Forms.Button();
            this.imlDirection = new System.Windows.Forms.ImageList(this.components);
            this.btnMoveNegCont0Stage0 = new System.Windows.Forms.Button();
            this.btnSetLoc1 = new System.Windows.Forms.Button();
            this.txtLocName1 = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radHigh = new System.Windows.Forms.RadioButton();
            this.radMed = new System.Windows.Forms.RadioButton();
            this.radLow = new System.Windows.Forms.RadioButton();
            this.grpLoc = new System.Windows.Forms.GroupBox();
            this.btnClearLoc15 = new System.Windows.Forms.Button();
            this.btnClearLoc14 = new System.Windows.Forms.Button();
            this.btnClearLoc13 = new System.Windows.Forms.Button();
            this.btnClearLoc12 = new System.Windows.Forms.Button();
            this.btnClearLoc11 = new System.Windows.Forms.Button();
            this.btnClearLoc10 = new System.Windows.Forms.Button();
            this.btnClearLoc9 = new System.Windows.Forms.Button();
            this.btnClearLoc8 = new System.Windows.Forms.Button();
            this.btnClearLoc7 = new System.Windows.Forms.Button();
            this.btnClearLoc6 = new System.Windows.Forms.Button();
            this.btnClearLoc5 = new System.Windows.Forms.Button();
            this.btnClearLoc4 = new System.Windows.Forms.Button();
            this.btnClearLoc3 = new System.Windows.Forms.Button();
            this.btnClearLoc2 = new System.Windows.Forms.Button();
            this.btnClearLoc1 = new System.Windows.Forms.Button();
            this.btnClearLoc0 = new System.Windows.Forms.Button();
            this.btnGoLoc15 = new System.Windows.Forms.Button();
            this.txtLocName15 = new System.Windows.Forms.TextBox();
            this.btnSetLoc15 = new System.Windows.Forms.Button();
            this.btnGoLoc14 = new System.Windows.Forms.Button();
            this.txtLocName14 = new System.Windows.Forms.TextBox();
            this.btnSetLoc14 = new System.Windows.Forms.Button();
            this.btnGoLoc13 = new System.Windows.Forms.Button();
            this.txtLocName13 = new System.Windows.Forms.TextBox();
            this.btnSetLoc13 = new System.Windows.Forms.Button();
            this.btnGoLoc12 = new System.Windows.Forms.Button();
            this.txtLocName12 = new System.Windows.Forms.TextBox();
            this.btnSetLoc12 = new System.Windows.Forms.Button();
            this.btnGoLoc11 = new System.Windows.Forms.Button();
            this.txtLocName11 = new System.Windows.Forms.TextBox();
            this.btnSetLoc11 = new System.Windows.Forms.Button();
            this.btnGoLoc10 = new System.Windows.Forms.Button();
            this.txtLocName10 = new System.Windows.Forms.TextBox();
            this.btnSetLoc10 = new System.Windows.Forms.Button();
            this.btnGoLoc9 = new System.Windows.Forms.Button();
            this.txtLocName9 = new System.Windows.Forms.TextBox();
            this.btnSetLoc9 = new System.Windows.Forms.Button();
            this.btnGoLoc8 = new System.Windows.Forms.Button();
            this.txtLocName8 = new System.Windows.Forms.TextBox();
            this.btnSetLoc8 = new System.Windows.Forms.Button();
            this.btnGoLoc7 = new System.Windows.Forms.Button();
            this.txtLocName7 = new System.Windows.Forms.TextBox();
            this.btnSetLoc7 = new System.Windows.Forms.Button();
            this.btnGoLoc6 = new System.Windows.Forms.Button();
            this.txtLocName6 = new System.Windows.Forms.TextBox();
            this.btnSetLoc6 = new System.Windows.Forms.Button();
            this.btnGoLoc5 = new System.Windows.Forms.Button();
            this.txtLocName5 = new System.Windows.Forms.TextBox();
            this.btnSetLoc5 = new System.Windows.Forms.Button();
            this.lblLocHover = new System.Windows.Forms.Label();
            this.btnGoLoc4 = new System.Windows.Forms.Button();
            this.txtLocName4 = new System.Windows.Forms.TextBox();
            this.btnSetLoc4 = new System.Windows.Forms.Button();
            this.btnGoLoc3 = new System.Windows.Forms.Button();
            this.txtLocName3 = new System.Windows.Forms.TextBox();
            this.btnSetLoc3 = new System.Windows.Forms.Button();
            this.btnGoLoc2 = new System.Windows.Forms.Button();
            this.txtLocName2 = new System.Windows.Forms.TextBox();
            this.btnSetLoc2 = new System.Windows.Forms.Button();
            this.btnGoLoc1 = new System.Windows.Forms.Button();
            this.btnGoLoc0 = new System.Windows.Forms.Button();
            this.btnLimitHome = new System.Windows.Forms.Button();
            this.btnGoHome = new System.Windows.Forms.Button();
            this.btnSetHome = new System.Windows.Forms.Button();
            this.grpCont0Stage1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.nudIncCont0Stage1 = new System.Windows.Forms.NumericUpDown();
            this.radJogCont0Stage1 = new System.Windows.Forms.RadioButton();
            this.radIncCont0Stage1 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnMovePosCont0Stage1 = new System.Windows.Forms.Button();
            this.btnMoveNegCont0Stage1 = new System.Windows.Forms.Button();
            this.grpCont1Stage0 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.nudIncCont1Stage0 = new System.Windows.Forms.NumericUpDown();
            this.radJogCont1Stage0 = new System.Windows.Forms.RadioButton();
            this.radIncCont1Stage0 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnMovePosCont1Stage0 = new System.Windows.Forms.Button();
            this.btnMoveNegCont1Stage0 = new System.Windows.Forms.Button();
            this.grpCont1Stage1 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.nudIncCont1Stage1 = new System.Windows.Forms.NumericUpDown();
            this.radJogCont1Stage1 = new System.Windows.Forms.RadioButton();
            this.radIncCont1Stage1 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnMovePosCont1Stage1 = new System.Windows.Forms.Button();
            this.btnMoveNegCont1Stage1 = new System.Windows.Forms.Button();
            this.btnKeyControl = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.picConnectStatusCont0 = new System.Windows.Forms.PictureBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btnConnectionCont1 = new System.Windows.Forms.Button();
            this.picConnectStatusCont1 = new System.Windows.Forms.PictureBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.radLocalCont1 = new System.Windows.Forms.RadioButton();
            this.radOnlineCont1 = new System.Windows.Forms.RadioButton();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.grpControlMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIncCont0Stage0)).BeginInit();
            this.mstStage.SuspendLayout();
            this.grpCont0Stage0.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panJogArrows.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.grpLoc.SuspendLayout();
            this.grpCont0Stage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIncCont0Stage1)).BeginInit();
            this.panel1.SuspendLayout();
            this.grpCont1Stage0.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIncCont1Stage0)).BeginInit();
            this.panel2.SuspendLayout();
            this.grpCont1Stage1.SuspendLayout();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIncCont1Stage1)).BeginInit();
            this.panel3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectStatusCont0)).BeginInit();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picConnectStatusCont1)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpControlMode
            // 
            this.grpControlMode.Controls.Add(this.radLocalCont0);
            this.grpControlMode.Controls.Add(this.radOnlineCont0);
            this.grpControlMode.Location = new System.Drawing.Point(11, 48);
            this.grpControlMode.Name = "grpControlMode";
            this.grpControlMode.Size = new System.Drawing.Size(100, 55);
            this.grpControlMode.TabIndex = 4;
            this.grpControlMode.TabStop = false;
            this.grpControlMode.Text = "Control Mode";
            // 
            // radLocalCont0
            // 
            this.radLocalCont0.AutoCheck = false;
            this.radLocalCont0.AutoSize = true;
            this.radLocalCont0.Location = new System.Drawing.Point(11, 15);
            this.radLocalCont0.Name = "radLocalCont0";
            this.radLocalCont0.Size = new System.Drawing.Size(51, 17);
            this.radLocalCont0.TabIndex = 0;
            this.radLocalCont0.TabStop = true;
            this.radLocalCont0.Text = "Local";
            this.radLocalCont0.UseVisualStyleBackColor = true;
            this.radLocalCont0.Click += new System.EventHandler(this.radLocalCont0_Click);
            // 
            // radOnlineCont0
            // 
            this.radOnlineCont0.AutoCheck = false;
            this.radOnlineCont0.AutoSize = true;
            this.radOnlineCont0.Location = new System.Drawing.Point(11, 33);
            this.radOnlineCont0.Name = "radOnlineCont0";
            this.radOnlineCont0.Size = new System.Drawing.Size(55, 17);
            this.radOnlineCont0.TabIndex = 1;
            this.radOnlineCont0.TabStop = true;
            this.radOnlineCont0.Text = "Online";
            this.radOnlineCont0.UseVisualStyleBackColor = true;
            this.radOnlineCont0.Click += new System.EventHandler(this.radOnlineCont0_Click);
            // 
            // nudIncCont0Stage0
            // 
            this.nudIncCont0Stage0.DecimalPlaces = 3;
            this.nudIncCont0Stage0.Location = new System.Drawing.Point(11, 19);
            this.nudIncCont0Stage0.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudIncCont0Stage0.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudIncCont0Stage0.Name = "nudIncCont0Stage0";
            this.nudIncCont0Stage0.Size = new System.Drawing.Size(70, 20);
            this.nudIncCont0Stage0.TabIndex = 0;
            this.nudIncCont0Stage0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIncCont0Stage0.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudIncCont0Stage0.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudIncCont0Stage0.ValueChanged += new System.EventHandler(this.nudIncCont0Stage0_ValueChanged);
            this.nudIncCont0Stage0.Enter += new System.EventHandler(this.nudIncCont0Stage0_Enter);
            this.nudIncCont0Stage0.Leave += new System.EventHandler(this.nudIncCont0Stage0_Leave);
            // 
            // txtLocName0
            // 
            this.txtLocName0.Location = new System.Drawing.Point(42, 21);
            this.txtLocName0.MaxLength = 20;
            this.txtLocName0.Name = "txtLocName0";
            this.txtLocName0.Size = new System.Drawing.Size(65, 20);
            this.txtLocName0.TabIndex = 0;
            this.txtLocName0.Text = "location 1";
            this.txtLocName0.TextChanged += new System.EventHandler(this.txtLocName0_TextChanged);
            this.txtLocName0.Enter += new System.EventHandler(this.txtLocName0_Enter);
            this.txtLocName0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName0_KeyPress);
            this.txtLocName0.Leave += new System.EventHandler(this.txtLocName0_Leave);
            // 
            // btnSetLoc0
            // 
            this.btnSetLoc0.Location = new System.Drawing.Point(6, 19);
            this.btnSetLoc0.Name = "btnSetLoc0";
            this.btnSetLoc0.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc0.TabIndex = 2;
            this.btnSetLoc0.Text = "Set";
            this.btnSetLoc0.UseVisualStyleBackColor = true;
            this.btnSetLoc0.Click += new System.EventHandler(this.btnSetLoc0_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.ForeColor = System.Drawing.Color.White;
            this.btnStop.Location = new System.Drawing.Point(11, 359);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(48, 301);
            this.btnStop.TabIndex = 7;
            this.btnStop.Text = "STOP";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnConnectionCont0
            // 
            this.btnConnectionCont0.Location = new System.Drawing.Point(11, 19);
            this.btnConnectionCont0.Name = "btnConnectionCont0";
            this.btnConnectionCont0.Size = new System.Drawing.Size(65, 23);
            this.btnConnectionCont0.TabIndex = 1;
            this.btnConnectionCont0.Text = "Connect";
            this.btnConnectionCont0.UseVisualStyleBackColor = true;
            this.btnConnectionCont0.Click += new System.EventHandler(this.btnConnectionCont0_Click);
            // 
            // imlGreenLED
            // 
            this.imlGreenLED.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlGreenLED.ImageStream")));
            this.imlGreenLED.TransparentColor = System.Drawing.Color.Transparent;
            this.imlGreenLED.Images.SetKeyName(0, "green-led-off.jpg");
            this.imlGreenLED.Images.SetKeyName(1, "green-led-on.jpg");


            // 
            // mstStage
            // 
            this.mstStage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuSetup,
            this.mnuHelp});
            this.mstStage.Location = new System.Drawing.Point(0, 0);
            this.mstStage.Name = "mstStage";
            this.mstStage.Size = new System.Drawing.Size(283, 24);
            this.mstStage.TabIndex = 0;
            this.mstStage.Text = "&Setup";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenControlSettings,
            this.mnuSaveSettings,
            this.sepExit,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuOpenControlSettings
            // 
            this.mnuOpenControlSettings.Name = "mnuOpenControlSettings";
            this.mnuOpenControlSettings.Size = new System.Drawing.Size(191, 22);
            this.mnuOpenControlSettings.Text = "&Open Control Settings";
            this.mnuOpenControlSettings.Click += new System.EventHandler(this.mnuOpenControlSettings_Click);
            // 
            // mnuSaveSettings
            // 
            this.mnuSaveSettings.Name = "mnuSaveSettings";
            this.mnuSaveSettings.Size = new System.Drawing.Size(191, 22);
            this.mnuSaveSettings.Text = "&Save Settings";
            this.mnuSaveSettings.Click += new System.EventHandler(this.mnuSaveSettings_Click);
            // 
            // sepExit
            // 
            this.sepExit.Name = "sepExit";
            this.sepExit.Size = new System.Drawing.Size(188, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(191, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuSetup
            // 
            this.mnuSetup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStageSetup,
            this.mnuAdvSettings,
            this.mnuTroubleshoot});
            this.mnuSetup.Name = "mnuSetup";
            this.mnuSetup.Size = new System.Drawing.Size(49, 20);
            this.mnuSetup.Text = "&Setup";
            // 
            // mnuStageSetup
            // 
            this.mnuStageSetup.Name = "mnuStageSetup";
            this.mnuStageSetup.Size = new System.Drawing.Size(172, 22);
            this.mnuStageSetup.Text = "&Linear Stage Setup";
            this.mnuStageSetup.Click += new System.EventHandler(this.mnuStageSetup_Click);
            // 
            // mnuAdvSettings
            // 
            this.mnuAdvSettings.Name = "mnuAdvSettings";
            this.mnuAdvSettings.Size = new System.Drawing.Size(172, 22);
            this.mnuAdvSettings.Text = "&Advanced Settings";
            this.mnuAdvSettings.Click += new System.EventHandler(this.mnuAdvSettings_Click);
            // 
            // mnuTroubleshoot
            // 
            this.mnuTroubleshoot.Name = "mnuTroubleshoot";
            this.mnuTroubleshoot.Size = new System.Drawing.Size(172, 22);
            this.mnuTroubleshoot.Text = "&Troubleshoot";
            this.mnuTroubleshoot.Click += new System.EventHandler(this.mnuTroubleshoot_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // grpCont0Stage0
            // 
            this.grpCont0Stage0.Controls.Add(this.groupBox5);
            this.grpCont0Stage0.Controls.Add(this.radJogCont0Stage0);
            this.grpCont0Stage0.Controls.Add(this.radIncCont0Stage0);
            this.grpCont0Stage0.Controls.Add(this.panJogArrows);
            this.grpCont0Stage0.Location = new System.Drawing.Point(65, 354);
            this.grpCont0Stage0.Name = "grpCont0Stage0";
            this.grpCont0Stage0.Size = new System.Drawing.Size(207, 72);
            this.grpCont0Stage0.TabIndex = 8;
            this.grpCont0Stage0.TabStop = false;
            this.grpCont0Stage0.Text = "Controller 1 Stage 1 (3465)";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.nudIncCont0Stage0);
            this.groupBox5.Location = new System.Drawing.Point(106, 16);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(95, 48);
            this.groupBox5.TabIndex = 49;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Increment [mm]";
            // 
            // radJogCont0Stage0
            // 
            this.radJogCont0Stage0.AutoCheck = false;
            this.radJogCont0Stage0.AutoSize = true;
            this.radJogCont0Stage0.Location = new System.Drawing.Point(60, 19);
            this.radJogCont0Stage0.Name = "radJogCont0Stage0";
            this.radJogCont0Stage0.Size = new System.Drawing.Size(42, 17);
            this.radJogCont0Stage0.TabIndex = 42;
            this.radJogCont0Stage0.TabStop = true;
            this.radJogCont0Stage0.Text = "Jog";
            this.radJogCont0Stage0.UseVisualStyleBackColor = true;
            this.radJogCont0Stage0.Click += new System.EventHandler(this.radJogCont0Stage0_Click);
            // 
            // radIncCont0Stage0
            // 
            this.radIncCont0Stage0.AutoCheck = false;
            this.radIncCont0Stage0.AutoSize = true;
            this.radIncCont0Stage0.Location = new System.Drawing.Point(60, 37);
            this.radIncCont0Stage0.Name = "radIncCont0Stage0";
            this.radIncCont0Stage0.Size = new System.Drawing.Size(40, 17);
            this.radIncCont0Stage0.TabIndex = 44;
            this.radIncCont0Stage0.TabStop = true;
            this.radIncCont0Stage0.Text = "Inc";
            this.radIncCont0Stage0.UseVisualStyleBackColor = true;
            this.radIncCont0Stage0.Click += new System.EventHandler(this.radIncCont0Stage0_Click);
            // 
            // panJogArrows
            // 
            this.panJogArrows.Controls.Add(this.btnMovePosCont0Stage0);
            this.panJogArrows.Controls.Add(this.btnMoveNegCont0Stage0);
            this.panJogArrows.Location = new System.Drawing.Point(6, 16);
            this.panJogArrows.Name = "panJogArrows";
            this.panJogArrows.Size = new System.Drawing.Size(48, 48);
            this.panJogArrows.TabIndex = 41;
            // 
            // btnMovePosCont0Stage0
            // 
            this.btnMovePosCont0Stage0.BackColor = System.Drawing.SystemColors.Control;
            this.btnMovePosCont0Stage0.ImageIndex = 0;
            this.btnMovePosCont0Stage0.ImageList = this.imlDirection;
            this.btnMovePosCont0Stage0.Location = new System.Drawing.Point(24, 0);
            this.btnMovePosCont0Stage0.Name = "btnMovePosCont0Stage0";
            this.btnMovePosCont0Stage0.Size = new System.Drawing.Size(24, 24);
            this.btnMovePosCont0Stage0.TabIndex = 31;
            this.btnMovePosCont0Stage0.UseVisualStyleBackColor = false;
            this.btnMovePosCont0Stage0.Click += new System.EventHandler(this.btnMovePosCont0Stage0_Click);
            this.btnMovePosCont0Stage0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMovePosCont0Stage0_MouseDown);
            this.btnMovePosCont0Stage0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMovePosCont0Stage0_MouseUp);
            // 
            // imlDirection
            // 
            this.imlDirection.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlDirection.ImageStream")));
            this.imlDirection.TransparentColor = System.Drawing.Color.Transparent;
            this.imlDirection.Images.SetKeyName(0, "arrow-line-up.ico");
            this.imlDirection.Images.SetKeyName(1, "arrow-line-down.ico");
            this.imlDirection.Images.SetKeyName(2, "arrow-line-right.ico");
            this.imlDirection.Images.SetKeyName(3, "arrow-line-left.ico");
            this.imlDirection.Images.SetKeyName(4, "arrow-line-up-right.ico");
            this.imlDirection.Images.SetKeyName(5, "arrow-line-down-left.ico");
            // 
            // btnMoveNegCont0Stage0
            // 
            this.btnMoveNegCont0Stage0.BackColor = System.Drawing.SystemColors.Control;
            this.btnMoveNegCont0Stage0.ImageIndex = 1;
            this.btnMoveNegCont0Stage0.ImageList = this.imlDirection;
            this.btnMoveNegCont0Stage0.Location = new System.Drawing.Point(0, 24);
            this.btnMoveNegCont0Stage0.Name = "btnMoveNegCont0Stage0";
            this.btnMoveNegCont0Stage0.Size = new System.Drawing.Size(24, 24);
            this.btnMoveNegCont0Stage0.TabIndex = 33;
            this.btnMoveNegCont0Stage0.UseVisualStyleBackColor = false;
            this.btnMoveNegCont0Stage0.Click += new System.EventHandler(this.btnMoveNegCont0Stage0_Click);
            this.btnMoveNegCont0Stage0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveNegCont0Stage0_MouseDown);
            this.btnMoveNegCont0Stage0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMoveNegCont0Stage0_MouseUp);
            // 
            // btnSetLoc1
            // 
            this.btnSetLoc1.Location = new System.Drawing.Point(6, 49);
            this.btnSetLoc1.Name = "btnSetLoc1";
            this.btnSetLoc1.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc1.TabIndex = 45;
            this.btnSetLoc1.Text = "Set";
            this.btnSetLoc1.UseVisualStyleBackColor = true;
            this.btnSetLoc1.Click += new System.EventHandler(this.btnSetLoc1_Click);
            // 
            // txtLocName1
            // 
            this.txtLocName1.Location = new System.Drawing.Point(42, 51);
            this.txtLocName1.MaxLength = 20;
            this.txtLocName1.Name = "txtLocName1";
            this.txtLocName1.Size = new System.Drawing.Size(65, 20);
            this.txtLocName1.TabIndex = 44;
            this.txtLocName1.Text = "location 2";
            this.txtLocName1.TextChanged += new System.EventHandler(this.txtLocName1_TextChanged);
            this.txtLocName1.Enter += new System.EventHandler(this.txtLocName1_Enter);
            this.txtLocName1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName1_KeyPress);
            this.txtLocName1.Leave += new System.EventHandler(this.txtLocName1_Leave);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radHigh);
            this.groupBox8.Controls.Add(this.radMed);
            this.groupBox8.Controls.Add(this.radLow);
            this.groupBox8.Location = new System.Drawing.Point(12, 234);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(90, 80);
            this.groupBox8.TabIndex = 5;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Speed";
            // 
            // radHigh
            // 
            this.radHigh.AutoCheck = false;
            this.radHigh.AutoSize = true;
            this.radHigh.Location = new System.Drawing.Point(11, 52);
            this.radHigh.Name = "radHigh";
            this.radHigh.Size = new System.Drawing.Size(47, 17);
            this.radHigh.TabIndex = 5;
            this.radHigh.TabStop = true;
            this.radHigh.Text = "High";
            this.radHigh.UseVisualStyleBackColor = true;
            this.radHigh.Click += new System.EventHandler(this.radHigh_Click);
            // 
            // radMed
            // 
            this.radMed.AutoCheck = false;
            this.radMed.AutoSize = true;
            this.radMed.Location = new System.Drawing.Point(11, 34);
            this.radMed.Name = "radMed";
            this.radMed.Size = new System.Drawing.Size(62, 17);
            this.radMed.TabIndex = 4;
            this.radMed.TabStop = true;
            this.radMed.Text = "Medium";
            this.radMed.UseVisualStyleBackColor = true;
            this.radMed.Click += new System.EventHandler(this.radMed_Click);
            // 
            // radLow
            // 
            this.radLow.AutoCheck = false;
            this.radLow.AutoSize = true;
            this.radLow.Location = new System.Drawing.Point(11, 16);
            this.radLow.Name = "radLow";
            this.radLow.Size = new System.Drawing.Size(45, 17);
            this.radLow.TabIndex = 3;
            this.radLow.TabStop = true;
            this.radLow.Text = "Low";
            this.radLow.UseVisualStyleBackColor = true;
            this.radLow.Click += new System.EventHandler(this.radLow_Click);
            // 
            // grpLoc
            // 
            this.grpLoc.Controls.Add(this.btnClearLoc15);
            this.grpLoc.Controls.Add(this.btnClearLoc14);
            this.grpLoc.Controls.Add(this.btnClearLoc13);
            this.grpLoc.Controls.Add(this.btnClearLoc12);
            this.grpLoc.Controls.Add(this.btnClearLoc11);
            this.grpLoc.Controls.Add(this.btnClearLoc10);
            this.grpLoc.Controls.Add(this.btnClearLoc9);
            this.grpLoc.Controls.Add(this.btnClearLoc8);
            this.grpLoc.Controls.Add(this.btnClearLoc7);
            this.grpLoc.Controls.Add(this.btnClearLoc6);
            this.grpLoc.Controls.Add(this.btnClearLoc5);
            this.grpLoc.Controls.Add(this.btnClearLoc4);
            this.grpLoc.Controls.Add(this.btnClearLoc3);
            this.grpLoc.Controls.Add(this.btnClearLoc2);
            this.grpLoc.Controls.Add(this.btnClearLoc1);
            this.grpLoc.Controls.Add(this.btnClearLoc0);
            this.grpLoc.Controls.Add(this.btnGoLoc15);
            this.grpLoc.Controls.Add(this.txtLocName15);
            this.grpLoc.Controls.Add(this.btnSetLoc15);
            this.grpLoc.Controls.Add(this.btnGoLoc14);
            this.grpLoc.Controls.Add(this.txtLocName14);
            this.grpLoc.Controls.Add(this.btnSetLoc14);
            this.grpLoc.Controls.Add(this.btnGoLoc13);
            this.grpLoc.Controls.Add(this.txtLocName13);
            this.grpLoc.Controls.Add(this.btnSetLoc13);
            this.grpLoc.Controls.Add(this.btnGoLoc12);
            this.grpLoc.Controls.Add(this.txtLocName12);
            this.grpLoc.Controls.Add(this.btnSetLoc12);
            this.grpLoc.Controls.Add(this.btnGoLoc11);
            this.grpLoc.Controls.Add(this.txtLocName11);
            this.grpLoc.Controls.Add(this.btnSetLoc11);
            this.grpLoc.Controls.Add(this.btnGoLoc10);
            this.grpLoc.Controls.Add(this.txtLocName10);
            this.grpLoc.Controls.Add(this.btnSetLoc10);
            this.grpLoc.Controls.Add(this.btnGoLoc9);
            this.grpLoc.Controls.Add(this.txtLocName9);
            this.grpLoc.Controls.Add(this.btnSetLoc9);
            this.grpLoc.Controls.Add(this.btnGoLoc8);
            this.grpLoc.Controls.Add(this.txtLocName8);
            this.grpLoc.Controls.Add(this.btnSetLoc8);
            this.grpLoc.Controls.Add(this.btnGoLoc7);
            this.grpLoc.Controls.Add(this.txtLocName7);
            this.grpLoc.Controls.Add(this.btnSetLoc7);
            this.grpLoc.Controls.Add(this.btnGoLoc6);
            this.grpLoc.Controls.Add(this.txtLocName6);
            this.grpLoc.Controls.Add(this.btnSetLoc6);
            this.grpLoc.Controls.Add(this.btnGoLoc5);
            this.grpLoc.Controls.Add(this.txtLocName5);
            this.grpLoc.Controls.Add(this.btnSetLoc5);
            this.grpLoc.Controls.Add(this.lblLocHover);
            this.grpLoc.Controls.Add(this.btnGoLoc4);
            this.grpLoc.Controls.Add(this.txtLocName4);
            this.grpLoc.Controls.Add(this.btnSetLoc4);
            this.grpLoc.Controls.Add(this.btnGoLoc3);
            this.grpLoc.Controls.Add(this.txtLocName3);
            this.grpLoc.Controls.Add(this.btnSetLoc3);
            this.grpLoc.Controls.Add(this.btnGoLoc2);
            this.grpLoc.Controls.Add(this.txtLocName2);
            this.grpLoc.Controls.Add(this.btnSetLoc2);
            this.grpLoc.Controls.Add(this.btnGoLoc1);
            this.grpLoc.Controls.Add(this.btnGoLoc0);
            this.grpLoc.Controls.Add(this.btnSetLoc1);
            this.grpLoc.Controls.Add(this.txtLocName0);
            this.grpLoc.Controls.Add(this.btnSetLoc0);
            this.grpLoc.Controls.Add(this.txtLocName1);
            this.grpLoc.Location = new System.Drawing.Point(108, 148);
            this.grpLoc.Name = "grpLoc";
            this.grpLoc.Size = new System.Drawing.Size(164, LOCATIONS_MIN_HEIGHT);
            this.grpLoc.TabIndex = 6;
            this.grpLoc.TabStop = false;
            this.grpLoc.Text = "Locations";
            // 
            // btnClearLoc15
            // 
            this.btnClearLoc15.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc15.Image")));
            this.btnClearLoc15.Location = new System.Drawing.Point(142, 486);
            this.btnClearLoc15.Name = "btnClearLoc15";
            this.btnClearLoc15.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc15.TabIndex = 111;
            this.btnClearLoc15.UseVisualStyleBackColor = true;
            this.btnClearLoc15.Click += new System.EventHandler(this.btnClearLoc15_Click);
            // 
            // btnClearLoc14
            // 
            this.btnClearLoc14.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc14.Image")));
            this.btnClearLoc14.Location = new System.Drawing.Point(142, 457);
            this.btnClearLoc14.Name = "btnClearLoc14";
            this.btnClearLoc14.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc14.TabIndex = 110;
            this.btnClearLoc14.UseVisualStyleBackColor = true;
            this.btnClearLoc14.Click += new System.EventHandler(this.btnClearLoc14_Click);
            // 
            // btnClearLoc13
            // 
            this.btnClearLoc13.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc13.Image")));
            this.btnClearLoc13.Location = new System.Drawing.Point(142, 428);
            this.btnClearLoc13.Name = "btnClearLoc13";
            this.btnClearLoc13.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc13.TabIndex = 109;
            this.btnClearLoc13.UseVisualStyleBackColor = true;
            this.btnClearLoc13.Click += new System.EventHandler(this.btnClearLoc13_Click);
            // 
            // btnClearLoc12
            // 
            this.btnClearLoc12.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc12.Image")));
            this.btnClearLoc12.Location = new System.Drawing.Point(142, 399);
            this.btnClearLoc12.Name = "btnClearLoc12";
            this.btnClearLoc12.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc12.TabIndex = 108;
            this.btnClearLoc12.UseVisualStyleBackColor = true;
            this.btnClearLoc12.Click += new System.EventHandler(this.btnClearLoc12_Click);
            // 
            // btnClearLoc11
            // 
            this.btnClearLoc11.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc11.Image")));
            this.btnClearLoc11.Location = new System.Drawing.Point(142, 370);
            this.btnClearLoc11.Name = "btnClearLoc11";
            this.btnClearLoc11.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc11.TabIndex = 107;
            this.btnClearLoc11.UseVisualStyleBackColor = true;
            this.btnClearLoc11.Click += new System.EventHandler(this.btnClearLoc11_Click);
            // 
            // btnClearLoc10
            // 
            this.btnClearLoc10.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc10.Image")));
            this.btnClearLoc10.Location = new System.Drawing.Point(142, 341);
            this.btnClearLoc10.Name = "btnClearLoc10";
            this.btnClearLoc10.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc10.TabIndex = 106;
            this.btnClearLoc10.UseVisualStyleBackColor = true;
            this.btnClearLoc10.Click += new System.EventHandler(this.btnClearLoc10_Click);
            // 
            // btnClearLoc9
            // 
            this.btnClearLoc9.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc9.Image")));
            this.btnClearLoc9.Location = new System.Drawing.Point(142, 312);
            this.btnClearLoc9.Name = "btnClearLoc9";
            this.btnClearLoc9.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc9.TabIndex = 105;
            this.btnClearLoc9.UseVisualStyleBackColor = true;
            this.btnClearLoc9.Click += new System.EventHandler(this.btnClearLoc9_Click);
            // 
            // btnClearLoc8
            // 
            this.btnClearLoc8.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc8.Image")));
            this.btnClearLoc8.Location = new System.Drawing.Point(142, 284);
            this.btnClearLoc8.Name = "btnClearLoc8";
            this.btnClearLoc8.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc8.TabIndex = 104;
            this.btnClearLoc8.UseVisualStyleBackColor = true;
            this.btnClearLoc8.Click += new System.EventHandler(this.btnClearLoc8_Click);
            // 
            // btnClearLoc7
            // 
            this.btnClearLoc7.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc7.Image")));
            this.btnClearLoc7.Location = new System.Drawing.Point(142, 255);
            this.btnClearLoc7.Name = "btnClearLoc7";
            this.btnClearLoc7.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc7.TabIndex = 103;
            this.btnClearLoc7.UseVisualStyleBackColor = true;
            this.btnClearLoc7.Click += new System.EventHandler(this.btnClearLoc7_Click);
            // 
            // btnClearLoc6
            // 
            this.btnClearLoc6.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc6.Image")));
            this.btnClearLoc6.Location = new System.Drawing.Point(142, 226);
            this.btnClearLoc6.Name = "btnClearLoc6";
            this.btnClearLoc6.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc6.TabIndex = 102;
            this.btnClearLoc6.UseVisualStyleBackColor = true;
            this.btnClearLoc6.Click += new System.EventHandler(this.btnClearLoc6_Click);
            // 
            // btnClearLoc5
            // 
            this.btnClearLoc5.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc5.Image")));
            this.btnClearLoc5.Location = new System.Drawing.Point(142, 197);
            this.btnClearLoc5.Name = "btnClearLoc5";
            this.btnClearLoc5.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc5.TabIndex = 101;
            this.btnClearLoc5.UseVisualStyleBackColor = true;
            this.btnClearLoc5.Click += new System.EventHandler(this.btnClearLoc5_Click);
            // 
            // btnClearLoc4
            // 
            this.btnClearLoc4.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc4.Image")));
            this.btnClearLoc4.Location = new System.Drawing.Point(142, 139);
            this.btnClearLoc4.Name = "btnClearLoc4";
            this.btnClearLoc4.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc4.TabIndex = 100;
            this.btnClearLoc4.UseVisualStyleBackColor = true;
            this.btnClearLoc4.Click += new System.EventHandler(this.btnClearLoc4_Click);
            // 
            // btnClearLoc3
            // 
            this.btnClearLoc3.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc3.Image")));
            this.btnClearLoc3.Location = new System.Drawing.Point(142, 110);
            this.btnClearLoc3.Name = "btnClearLoc3";
            this.btnClearLoc3.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc3.TabIndex = 99;
            this.btnClearLoc3.UseVisualStyleBackColor = true;
            this.btnClearLoc3.Click += new System.EventHandler(this.btnClearLoc3_Click);
            // 
            // btnClearLoc2
            // 
            this.btnClearLoc2.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc2.Image")));
            this.btnClearLoc2.Location = new System.Drawing.Point(142, 81);
            this.btnClearLoc2.Name = "btnClearLoc2";
            this.btnClearLoc2.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc2.TabIndex = 98;
            this.btnClearLoc2.UseVisualStyleBackColor = true;
            this.btnClearLoc2.Click += new System.EventHandler(this.btnClearLoc2_Click);
            // 
            // btnClearLoc1
            // 
            this.btnClearLoc1.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc1.Image")));
            this.btnClearLoc1.Location = new System.Drawing.Point(142, 52);
            this.btnClearLoc1.Name = "btnClearLoc1";
            this.btnClearLoc1.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc1.TabIndex = 97;
            this.btnClearLoc1.UseVisualStyleBackColor = true;
            this.btnClearLoc1.Click += new System.EventHandler(this.btnClearLoc1_Click);
            // 
            // btnClearLoc0
            // 
            this.btnClearLoc0.Image = ((System.Drawing.Image)(resources.GetObject("btnClearLoc0.Image")));
            this.btnClearLoc0.Location = new System.Drawing.Point(142, 22);
            this.btnClearLoc0.Name = "btnClearLoc0";
            this.btnClearLoc0.Size = new System.Drawing.Size(16, 16);
            this.btnClearLoc0.TabIndex = 96;
            this.btnClearLoc0.UseVisualStyleBackColor = true;
            this.btnClearLoc0.Click += new System.EventHandler(this.btnClearLoc0_Click);
            // 
            // btnGoLoc15
            // 
            this.btnGoLoc15.Location = new System.Drawing.Point(111, 483);
            this.btnGoLoc15.Name = "btnGoLoc15";
            this.btnGoLoc15.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc15.TabIndex = 95;
            this.btnGoLoc15.Text = "Go";
            this.btnGoLoc15.UseVisualStyleBackColor = true;
            this.btnGoLoc15.Click += new System.EventHandler(this.btnGoLoc15_Click);
            // 
            // txtLocName15
            // 
            this.txtLocName15.Location = new System.Drawing.Point(42, 485);
            this.txtLocName15.MaxLength = 20;
            this.txtLocName15.Name = "txtLocName15";
            this.txtLocName15.Size = new System.Drawing.Size(65, 20);
            this.txtLocName15.TabIndex = 93;
            this.txtLocName15.Text = "location 16";
            this.txtLocName15.TextChanged += new System.EventHandler(this.txtLocName15_TextChanged);
            this.txtLocName15.Enter += new System.EventHandler(this.txtLocName15_Enter);
            this.txtLocName15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName15_KeyPress);
            this.txtLocName15.Leave += new System.EventHandler(this.txtLocName15_Leave);
            // 
            // btnSetLoc15
            // 
            this.btnSetLoc15.Location = new System.Drawing.Point(6, 483);
            this.btnSetLoc15.Name = "btnSetLoc15";
            this.btnSetLoc15.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc15.TabIndex = 94;
            this.btnSetLoc15.Text = "Set";
            this.btnSetLoc15.UseVisualStyleBackColor = true;
            this.btnSetLoc15.Click += new System.EventHandler(this.btnSetLoc15_Click);
            // 
            // btnGoLoc14
            // 
            this.btnGoLoc14.Location = new System.Drawing.Point(111, 454);
            this.btnGoLoc14.Name = "btnGoLoc14";
            this.btnGoLoc14.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc14.TabIndex = 92;
            this.btnGoLoc14.Text = "Go";
            this.btnGoLoc14.UseVisualStyleBackColor = true;
            this.btnGoLoc14.Click += new System.EventHandler(this.btnGoLoc14_Click);
            // 
            // txtLocName14
            // 
            this.txtLocName14.Location = new System.Drawing.Point(42, 456);
            this.txtLocName14.MaxLength = 20;
            this.txtLocName14.Name = "txtLocName14";
            this.txtLocName14.Size = new System.Drawing.Size(65, 20);
            this.txtLocName14.TabIndex = 90;
            this.txtLocName14.Text = "location 15";
            this.txtLocName14.TextChanged += new System.EventHandler(this.txtLocName14_TextChanged);
            this.txtLocName14.Enter += new System.EventHandler(this.txtLocName14_Enter);
            this.txtLocName14.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName14_KeyPress);
            this.txtLocName14.Leave += new System.EventHandler(this.txtLocName14_Leave);
            // 
            // btnSetLoc14
            // 
            this.btnSetLoc14.Location = new System.Drawing.Point(6, 454);
            this.btnSetLoc14.Name = "btnSetLoc14";
            this.btnSetLoc14.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc14.TabIndex = 91;
            this.btnSetLoc14.Text = "Set";
            this.btnSetLoc14.UseVisualStyleBackColor = true;
            this.btnSetLoc14.Click += new System.EventHandler(this.btnSetLoc14_Click);
            // 
            // btnGoLoc13
            // 
            this.btnGoLoc13.Location = new System.Drawing.Point(111, 425);
            this.btnGoLoc13.Name = "btnGoLoc13";
            this.btnGoLoc13.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc13.TabIndex = 89;
            this.btnGoLoc13.Text = "Go";
            this.btnGoLoc13.UseVisualStyleBackColor = true;
            this.btnGoLoc13.Click += new System.EventHandler(this.btnGoLoc13_Click);
            // 
            // txtLocName13
            // 
            this.txtLocName13.Location = new System.Drawing.Point(42, 427);
            this.txtLocName13.MaxLength = 20;
            this.txtLocName13.Name = "txtLocName13";
            this.txtLocName13.Size = new System.Drawing.Size(65, 20);
            this.txtLocName13.TabIndex = 87;
            this.txtLocName13.Text = "location 14";
            this.txtLocName13.TextChanged += new System.EventHandler(this.txtLocName13_TextChanged);
            this.txtLocName13.Enter += new System.EventHandler(this.txtLocName13_Enter);
            this.txtLocName13.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName13_KeyPress);
            this.txtLocName13.Leave += new System.EventHandler(this.txtLocName13_Leave);
            // 
            // btnSetLoc13
            // 
            this.btnSetLoc13.Location = new System.Drawing.Point(6, 425);
            this.btnSetLoc13.Name = "btnSetLoc13";
            this.btnSetLoc13.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc13.TabIndex = 88;
            this.btnSetLoc13.Text = "Set";
            this.btnSetLoc13.UseVisualStyleBackColor = true;
            this.btnSetLoc13.Click += new System.EventHandler(this.btnSetLoc13_Click);
            // 
            // btnGoLoc12
            // 
            this.btnGoLoc12.Location = new System.Drawing.Point(111, 396);
            this.btnGoLoc12.Name = "btnGoLoc12";
            this.btnGoLoc12.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc12.TabIndex = 86;
            this.btnGoLoc12.Text = "Go";
            this.btnGoLoc12.UseVisualStyleBackColor = true;
            this.btnGoLoc12.Click += new System.EventHandler(this.btnGoLoc12_Click);
            // 
            // txtLocName12
            // 
            this.txtLocName12.Location = new System.Drawing.Point(42, 398);
            this.txtLocName12.MaxLength = 20;
            this.txtLocName12.Name = "txtLocName12";
            this.txtLocName12.Size = new System.Drawing.Size(65, 20);
            this.txtLocName12.TabIndex = 84;
            this.txtLocName12.Text = "location 13";
            this.txtLocName12.TextChanged += new System.EventHandler(this.txtLocName12_TextChanged);
            this.txtLocName12.Enter += new System.EventHandler(this.txtLocName12_Enter);
            this.txtLocName12.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName12_KeyPress);
            this.txtLocName12.Leave += new System.EventHandler(this.txtLocName12_Leave);
            // 
            // btnSetLoc12
            // 
            this.btnSetLoc12.Location = new System.Drawing.Point(6, 396);
            this.btnSetLoc12.Name = "btnSetLoc12";
            this.btnSetLoc12.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc12.TabIndex = 85;
            this.btnSetLoc12.Text = "Set";
            this.btnSetLoc12.UseVisualStyleBackColor = true;
            this.btnSetLoc12.Click += new System.EventHandler(this.btnSetLoc12_Click);
            // 
            // btnGoLoc11
            // 
            this.btnGoLoc11.Location = new System.Drawing.Point(111, 367);
            this.btnGoLoc11.Name = "btnGoLoc11";
            this.btnGoLoc11.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc11.TabIndex = 83;
            this.btnGoLoc11.Text = "Go";
            this.btnGoLoc11.UseVisualStyleBackColor = true;
            this.btnGoLoc11.Click += new System.EventHandler(this.btnGoLoc11_Click);
            // 
            // txtLocName11
            // 
            this.txtLocName11.Location = new System.Drawing.Point(42, 369);
            this.txtLocName11.MaxLength = 20;
            this.txtLocName11.Name = "txtLocName11";
            this.txtLocName11.Size = new System.Drawing.Size(65, 20);
            this.txtLocName11.TabIndex = 81;
            this.txtLocName11.Text = "location 12";
            this.txtLocName11.TextChanged += new System.EventHandler(this.txtLocName11_TextChanged);
            this.txtLocName11.Enter += new System.EventHandler(this.txtLocName11_Enter);
            this.txtLocName11.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName11_KeyPress);
            this.txtLocName11.Leave += new System.EventHandler(this.txtLocName11_Leave);
            // 
            // btnSetLoc11
            // 
            this.btnSetLoc11.Location = new System.Drawing.Point(6, 367);
            this.btnSetLoc11.Name = "btnSetLoc11";
            this.btnSetLoc11.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc11.TabIndex = 82;
            this.btnSetLoc11.Text = "Set";
            this.btnSetLoc11.UseVisualStyleBackColor = true;
            this.btnSetLoc11.Click += new System.EventHandler(this.btnSetLoc11_Click);
            // 
            // btnGoLoc10
            // 
            this.btnGoLoc10.Location = new System.Drawing.Point(111, 338);
            this.btnGoLoc10.Name = "btnGoLoc10";
            this.btnGoLoc10.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc10.TabIndex = 80;
            this.btnGoLoc10.Text = "Go";
            this.btnGoLoc10.UseVisualStyleBackColor = true;
            this.btnGoLoc10.Click += new System.EventHandler(this.btnGoLoc10_Click);
            // 
            // txtLocName10
            // 
            this.txtLocName10.Location = new System.Drawing.Point(42, 340);
            this.txtLocName10.MaxLength = 20;
            this.txtLocName10.Name = "txtLocName10";
            this.txtLocName10.Size = new System.Drawing.Size(65, 20);
            this.txtLocName10.TabIndex = 78;
            this.txtLocName10.Text = "location 11";
            this.txtLocName10.TextChanged += new System.EventHandler(this.txtLocName10_TextChanged);
            this.txtLocName10.Enter += new System.EventHandler(this.txtLocName10_Enter);
            this.txtLocName10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName10_KeyPress);
            this.txtLocName10.Leave += new System.EventHandler(this.txtLocName10_Leave);
            // 
            // btnSetLoc10
            // 
            this.btnSetLoc10.Location = new System.Drawing.Point(6, 338);
            this.btnSetLoc10.Name = "btnSetLoc10";
            this.btnSetLoc10.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc10.TabIndex = 79;
            this.btnSetLoc10.Text = "Set";
            this.btnSetLoc10.UseVisualStyleBackColor = true;
            this.btnSetLoc10.Click += new System.EventHandler(this.btnSetLoc10_Click);
            // 
            // btnGoLoc9
            // 
            this.btnGoLoc9.Location = new System.Drawing.Point(111, 309);
            this.btnGoLoc9.Name = "btnGoLoc9";
            this.btnGoLoc9.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc9.TabIndex = 77;
            this.btnGoLoc9.Text = "Go";
            this.btnGoLoc9.UseVisualStyleBackColor = true;
            this.btnGoLoc9.Click += new System.EventHandler(this.btnGoLoc9_Click);
            // 
            // txtLocName9
            // 
            this.txtLocName9.Location = new System.Drawing.Point(42, 311);
            this.txtLocName9.MaxLength = 20;
            this.txtLocName9.Name = "txtLocName9";
            this.txtLocName9.Size = new System.Drawing.Size(65, 20);
            this.txtLocName9.TabIndex = 75;
            this.txtLocName9.Text = "location 10";
            this.txtLocName9.TextChanged += new System.EventHandler(this.txtLocName9_TextChanged);
            this.txtLocName9.Enter += new System.EventHandler(this.txtLocName9_Enter);
            this.txtLocName9.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName9_KeyPress);
            this.txtLocName9.Leave += new System.EventHandler(this.txtLocName9_Leave);
            // 
            // btnSetLoc9
            // 
            this.btnSetLoc9.Location = new System.Drawing.Point(6, 309);
            this.btnSetLoc9.Name = "btnSetLoc9";
            this.btnSetLoc9.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc9.TabIndex = 76;
            this.btnSetLoc9.Text = "Set";
            this.btnSetLoc9.UseVisualStyleBackColor = true;
            this.btnSetLoc9.Click += new System.EventHandler(this.btnSetLoc9_Click);
            // 
            // btnGoLoc8
            // 
            this.btnGoLoc8.Location = new System.Drawing.Point(111, 281);
            this.btnGoLoc8.Name = "btnGoLoc8";
            this.btnGoLoc8.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc8.TabIndex = 74;
            this.btnGoLoc8.Text = "Go";
            this.btnGoLoc8.UseVisualStyleBackColor = true;
            this.btnGoLoc8.Click += new System.EventHandler(this.btnGoLoc8_Click);
            // 
            // txtLocName8
            // 
            this.txtLocName8.Location = new System.Drawing.Point(42, 283);
            this.txtLocName8.MaxLength = 20;
            this.txtLocName8.Name = "txtLocName8";
            this.txtLocName8.Size = new System.Drawing.Size(65, 20);
            this.txtLocName8.TabIndex = 72;
            this.txtLocName8.Text = "location 9";
            this.txtLocName8.TextChanged += new System.EventHandler(this.txtLocName8_TextChanged);
            this.txtLocName8.Enter += new System.EventHandler(this.txtLocName8_Enter);
            this.txtLocName8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName8_KeyPress);
            this.txtLocName8.Leave += new System.EventHandler(this.txtLocName8_Leave);
            // 
            // btnSetLoc8
            // 
            this.btnSetLoc8.Location = new System.Drawing.Point(6, 281);
            this.btnSetLoc8.Name = "btnSetLoc8";
            this.btnSetLoc8.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc8.TabIndex = 73;
            this.btnSetLoc8.Text = "Set";
            this.btnSetLoc8.UseVisualStyleBackColor = true;
            this.btnSetLoc8.Click += new System.EventHandler(this.btnSetLoc8_Click);
            // 
            // btnGoLoc7
            // 
            this.btnGoLoc7.Location = new System.Drawing.Point(111, 252);
            this.btnGoLoc7.Name = "btnGoLoc7";
            this.btnGoLoc7.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc7.TabIndex = 71;
            this.btnGoLoc7.Text = "Go";
            this.btnGoLoc7.UseVisualStyleBackColor = true;
            this.btnGoLoc7.Click += new System.EventHandler(this.btnGoLoc7_Click);
            // 
            // txtLocName7
            // 
            this.txtLocName7.Location = new System.Drawing.Point(42, 254);
            this.txtLocName7.MaxLength = 20;
            this.txtLocName7.Name = "txtLocName7";
            this.txtLocName7.Size = new System.Drawing.Size(65, 20);
            this.txtLocName7.TabIndex = 69;
            this.txtLocName7.Text = "location 8";
            this.txtLocName7.TextChanged += new System.EventHandler(this.txtLocName7_TextChanged);
            this.txtLocName7.Enter += new System.EventHandler(this.txtLocName7_Enter);
            this.txtLocName7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName7_KeyPress);
            this.txtLocName7.Leave += new System.EventHandler(this.txtLocName7_Leave);
            // 
            // btnSetLoc7
            // 
            this.btnSetLoc7.Location = new System.Drawing.Point(6, 252);
            this.btnSetLoc7.Name = "btnSetLoc7";
            this.btnSetLoc7.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc7.TabIndex = 70;
            this.btnSetLoc7.Text = "Set";
            this.btnSetLoc7.UseVisualStyleBackColor = true;
            this.btnSetLoc7.Click += new System.EventHandler(this.btnSetLoc7_Click);
            // 
            // btnGoLoc6
            // 
            this.btnGoLoc6.Location = new System.Drawing.Point(111, 223);
            this.btnGoLoc6.Name = "btnGoLoc6";
            this.btnGoLoc6.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc6.TabIndex = 68;
            this.btnGoLoc6.Text = "Go";
            this.btnGoLoc6.UseVisualStyleBackColor = true;
            this.btnGoLoc6.Click += new System.EventHandler(this.btnGoLoc6_Click);
            // 
            // txtLocName6
            // 
            this.txtLocName6.Location = new System.Drawing.Point(42, 225);
            this.txtLocName6.MaxLength = 20;
            this.txtLocName6.Name = "txtLocName6";
            this.txtLocName6.Size = new System.Drawing.Size(65, 20);
            this.txtLocName6.TabIndex = 66;
            this.txtLocName6.Text = "location 7";
            this.txtLocName6.TextChanged += new System.EventHandler(this.txtLocName6_TextChanged);
            this.txtLocName6.Enter += new System.EventHandler(this.txtLocName6_Enter);
            this.txtLocName6.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName6_KeyPress);
            this.txtLocName6.Leave += new System.EventHandler(this.txtLocName6_Leave);
            // 
            // btnSetLoc6
            // 
            this.btnSetLoc6.Location = new System.Drawing.Point(6, 223);
            this.btnSetLoc6.Name = "btnSetLoc6";
            this.btnSetLoc6.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc6.TabIndex = 67;
            this.btnSetLoc6.Text = "Set";
            this.btnSetLoc6.UseVisualStyleBackColor = true;
            this.btnSetLoc6.Click += new System.EventHandler(this.btnSetLoc6_Click);
            // 
            // btnGoLoc5
            // 
            this.btnGoLoc5.Location = new System.Drawing.Point(111, 194);
            this.btnGoLoc5.Name = "btnGoLoc5";
            this.btnGoLoc5.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc5.TabIndex = 65;
            this.btnGoLoc5.Text = "Go";
            this.btnGoLoc5.UseVisualStyleBackColor = true;
            this.btnGoLoc5.Click += new System.EventHandler(this.btnGoLoc5_Click);
            // 
            // txtLocName5
            // 
            this.txtLocName5.Location = new System.Drawing.Point(42, 196);
            this.txtLocName5.MaxLength = 20;
            this.txtLocName5.Name = "txtLocName5";
            this.txtLocName5.Size = new System.Drawing.Size(65, 20);
            this.txtLocName5.TabIndex = 63;
            this.txtLocName5.Text = "location 6";
            this.txtLocName5.TextChanged += new System.EventHandler(this.txtLocName5_TextChanged);
            this.txtLocName5.Enter += new System.EventHandler(this.txtLocName5_Enter);
            this.txtLocName5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName5_KeyPress);
            this.txtLocName5.Leave += new System.EventHandler(this.txtLocName5_Leave);
            // 
            // btnSetLoc5
            // 
            this.btnSetLoc5.Location = new System.Drawing.Point(6, 194);
            this.btnSetLoc5.Name = "btnSetLoc5";
            this.btnSetLoc5.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc5.TabIndex = 64;
            this.btnSetLoc5.Text = "Set";
            this.btnSetLoc5.UseVisualStyleBackColor = true;
            this.btnSetLoc5.Click += new System.EventHandler(this.btnSetLoc5_Click);
            // 
            // lblLocHover
            // 
            this.lblLocHover.Location = new System.Drawing.Point(11, 164);
            this.lblLocHover.Name = "lblLocHover";
            this.lblLocHover.Size = new System.Drawing.Size(147, 25);
            this.lblLocHover.TabIndex = 62;
            this.lblLocHover.Text = "hover for more locations";
            this.lblLocHover.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLocHover.MouseHover += new System.EventHandler(this.lblLocHover_MouseHover);
            // 
            // btnGoLoc4
            // 
            this.btnGoLoc4.Location = new System.Drawing.Point(111, 136);
            this.btnGoLoc4.Name = "btnGoLoc4";
            this.btnGoLoc4.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc4.TabIndex = 61;
            this.btnGoLoc4.Text = "Go";
            this.btnGoLoc4.UseVisualStyleBackColor = true;
            this.btnGoLoc4.Click += new System.EventHandler(this.btnGoLoc4_Click);
            // 
            // txtLocName4
            // 
            this.txtLocName4.Location = new System.Drawing.Point(42, 138);
            this.txtLocName4.MaxLength = 20;
            this.txtLocName4.Name = "txtLocName4";
            this.txtLocName4.Size = new System.Drawing.Size(65, 20);
            this.txtLocName4.TabIndex = 59;
            this.txtLocName4.Text = "location 5";
            this.txtLocName4.TextChanged += new System.EventHandler(this.txtLocName4_TextChanged);
            this.txtLocName4.Enter += new System.EventHandler(this.txtLocName4_Enter);
            this.txtLocName4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName4_KeyPress);
            this.txtLocName4.Leave += new System.EventHandler(this.txtLocName4_Leave);
            // 
            // btnSetLoc4
            // 
            this.btnSetLoc4.Location = new System.Drawing.Point(6, 136);
            this.btnSetLoc4.Name = "btnSetLoc4";
            this.btnSetLoc4.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc4.TabIndex = 60;
            this.btnSetLoc4.Text = "Set";
            this.btnSetLoc4.UseVisualStyleBackColor = true;
            this.btnSetLoc4.Click += new System.EventHandler(this.btnSetLoc4_Click);
            // 
            // btnGoLoc3
            // 
            this.btnGoLoc3.Location = new System.Drawing.Point(111, 107);
            this.btnGoLoc3.Name = "btnGoLoc3";
            this.btnGoLoc3.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc3.TabIndex = 55;
            this.btnGoLoc3.Text = "Go";
            this.btnGoLoc3.UseVisualStyleBackColor = true;
            this.btnGoLoc3.Click += new System.EventHandler(this.btnGoLoc3_Click);
            // 
            // txtLocName3
            // 
            this.txtLocName3.Location = new System.Drawing.Point(42, 109);
            this.txtLocName3.MaxLength = 20;
            this.txtLocName3.Name = "txtLocName3";
            this.txtLocName3.Size = new System.Drawing.Size(65, 20);
            this.txtLocName3.TabIndex = 53;
            this.txtLocName3.Text = "location 4";
            this.txtLocName3.TextChanged += new System.EventHandler(this.txtLocName3_TextChanged);
            this.txtLocName3.Enter += new System.EventHandler(this.txtLocName3_Enter);
            this.txtLocName3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName3_KeyPress);
            this.txtLocName3.Leave += new System.EventHandler(this.txtLocName3_Leave);
            // 
            // btnSetLoc3
            // 
            this.btnSetLoc3.Location = new System.Drawing.Point(6, 107);
            this.btnSetLoc3.Name = "btnSetLoc3";
            this.btnSetLoc3.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc3.TabIndex = 54;
            this.btnSetLoc3.Text = "Set";
            this.btnSetLoc3.UseVisualStyleBackColor = true;
            this.btnSetLoc3.Click += new System.EventHandler(this.btnSetLoc3_Click);
            // 
            // btnGoLoc2
            // 
            this.btnGoLoc2.Location = new System.Drawing.Point(111, 78);
            this.btnGoLoc2.Name = "btnGoLoc2";
            this.btnGoLoc2.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc2.TabIndex = 52;
            this.btnGoLoc2.Text = "Go";
            this.btnGoLoc2.UseVisualStyleBackColor = true;
            this.btnGoLoc2.Click += new System.EventHandler(this.btnGoLoc2_Click);
            // 
            // txtLocName2
            // 
            this.txtLocName2.Location = new System.Drawing.Point(42, 80);
            this.txtLocName2.MaxLength = 20;
            this.txtLocName2.Name = "txtLocName2";
            this.txtLocName2.Size = new System.Drawing.Size(65, 20);
            this.txtLocName2.TabIndex = 48;
            this.txtLocName2.Text = "location 3";
            this.txtLocName2.TextChanged += new System.EventHandler(this.txtLocName2_TextChanged);
            this.txtLocName2.Enter += new System.EventHandler(this.txtLocName2_Enter);
            this.txtLocName2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocName2_KeyPress);
            this.txtLocName2.Leave += new System.EventHandler(this.txtLocName2_Leave);
            // 
            // btnSetLoc2
            // 
            this.btnSetLoc2.Location = new System.Drawing.Point(6, 78);
            this.btnSetLoc2.Name = "btnSetLoc2";
            this.btnSetLoc2.Size = new System.Drawing.Size(32, 23);
            this.btnSetLoc2.TabIndex = 49;
            this.btnSetLoc2.Text = "Set";
            this.btnSetLoc2.UseVisualStyleBackColor = true;
            this.btnSetLoc2.Click += new System.EventHandler(this.btnSetLoc2_Click);
            // 
            // btnGoLoc1
            // 
            this.btnGoLoc1.Location = new System.Drawing.Point(111, 49);
            this.btnGoLoc1.Name = "btnGoLoc1";
            this.btnGoLoc1.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc1.TabIndex = 47;
            this.btnGoLoc1.Text = "Go";
            this.btnGoLoc1.UseVisualStyleBackColor = true;
            this.btnGoLoc1.Click += new System.EventHandler(this.btnGoLoc1_Click);
            // 
            // btnGoLoc0
            // 
            this.btnGoLoc0.Location = new System.Drawing.Point(111, 19);
            this.btnGoLoc0.Name = "btnGoLoc0";
            this.btnGoLoc0.Size = new System.Drawing.Size(30, 23);
            this.btnGoLoc0.TabIndex = 46;
            this.btnGoLoc0.Text = "Go";
            this.btnGoLoc0.UseVisualStyleBackColor = true;
            this.btnGoLoc0.Click += new System.EventHandler(this.btnGoLoc0_Click);
            // 
            // btnLimitHome
            // 
            this.btnLimitHome.Location = new System.Drawing.Point(11, 19);
            this.btnLimitHome.Name = "btnLimitHome";
            this.btnLimitHome.Size = new System.Drawing.Size(70, 23);
            this.btnLimitHome.TabIndex = 1;
            this.btnLimitHome.Text = "Limit Home";
            this.btnLimitHome.UseVisualStyleBackColor = true;
            this.btnLimitHome.Click += new System.EventHandler(this.btnLimitHome_Click);
            // 
            // btnGoHome
            // 
            this.btnGoHome.Location = new System.Drawing.Point(51, 48);
            this.btnGoHome.Name = "btnGoHome";
            this.btnGoHome.Size = new System.Drawing.Size(30, 23);
            this.btnGoHome.TabIndex = 51;
            this.btnGoHome.Text = "Go";
            this.btnGoHome.UseVisualStyleBackColor = true;
            this.btnGoHome.Click += new System.EventHandler(this.btnGoHome_Click);
            // 
            // btnSetHome
            // 
            this.btnSetHome.Location = new System.Drawing.Point(11, 48);
            this.btnSetHome.Name = "btnSetHome";
            this.btnSetHome.Size = new System.Drawing.Size(32, 23);
            this.btnSetHome.TabIndex = 50;
            this.btnSetHome.Text = "Set";
            this.btnSetHome.UseVisualStyleBackColor = true;
            this.btnSetHome.Click += new System.EventHandler(this.btnSetHome_Click);
            // 
            // grpCont0Stage1
            // 
            this.grpCont0Stage1.Controls.Add(this.groupBox4);
            this.grpCont0Stage1.Controls.Add(this.radJogCont0Stage1);
            this.grpCont0Stage1.Controls.Add(this.radIncCont0Stage1);
            this.grpCont0Stage1.Controls.Add(this.panel1);
            this.grpCont0Stage1.Location = new System.Drawing.Point(65, 432);
            this.grpCont0Stage1.Name = "grpCont0Stage1";
            this.grpCont0Stage1.Size = new System.Drawing.Size(207, 72);
            this.grpCont0Stage1.TabIndex = 9;
            this.grpCont0Stage1.TabStop = false;
            this.grpCont0Stage1.Text = "Controller 1 Stage 2 (3465)";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.nudIncCont0Stage1);
            this.groupBox4.Location = new System.Drawing.Point(106, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(95, 48);
            this.groupBox4.TabIndex = 49;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Increment [mm]";
            // 
            // nudIncCont0Stage1
            // 
            this.nudIncCont0Stage1.DecimalPlaces = 3;
            this.nudIncCont0Stage1.Location = new System.Drawing.Point(11, 19);
            this.nudIncCont0Stage1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudIncCont0Stage1.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudIncCont0Stage1.Name = "nudIncCont0Stage1";
            this.nudIncCont0Stage1.Size = new System.Drawing.Size(70, 20);
            this.nudIncCont0Stage1.TabIndex = 0;
            this.nudIncCont0Stage1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIncCont0Stage1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudIncCont0Stage1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudIncCont0Stage1.ValueChanged += new System.EventHandler(this.nudIncCont0Stage1_ValueChanged);
            this.nudIncCont0Stage1.Enter += new System.EventHandler(this.nudIncCont0Stage1_Enter);
            this.nudIncCont0Stage1.Leave += new System.EventHandler(this.nudIncCont0Stage1_Leave);
            // 
            // radJogCont0Stage1
            // 
            this.radJogCont0Stage1.AutoCheck = false;
            this.radJogCont0Stage1.AutoSize = true;
            this.radJogCont0Stage1.Location = new System.Drawing.Point(60, 19);
            this.radJogCont0Stage1.Name = "radJogCont0Stage1";
            this.radJogCont0Stage1.Size = new System.Drawing.Size(42, 17);
            this.radJogCont0Stage1.TabIndex = 42;
            this.radJogCont0Stage1.TabStop = true;
            this.radJogCont0Stage1.Text = "Jog";
            this.radJogCont0Stage1.UseVisualStyleBackColor = true;
            this.radJogCont0Stage1.Click += new System.EventHandler(this.radJogCont0Stage1_Click);
            // 
            // radIncCont0Stage1
            // 
            this.radIncCont0Stage1.AutoCheck = false;
            this.radIncCont0Stage1.AutoSize = true;
            this.radIncCont0Stage1.Location = new System.Drawing.Point(60, 37);
            this.radIncCont0Stage1.Name = "radIncCont0Stage1";
            this.radIncCont0Stage1.Size = new System.Drawing.Size(40, 17);
            this.radIncCont0Stage1.TabIndex = 44;
            this.radIncCont0Stage1.TabStop = true;
            this.radIncCont0Stage1.Text = "Inc";
            this.radIncCont0Stage1.UseVisualStyleBackColor = true;
            this.radIncCont0Stage1.Click += new System.EventHandler(this.radIncCont0Stage1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnMovePosCont0Stage1);
            this.panel1.Controls.Add(this.btnMoveNegCont0Stage1);
            this.panel1.Location = new System.Drawing.Point(6, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(48, 48);
            this.panel1.TabIndex = 0;
            // 
            // btnMovePosCont0Stage1
            // 
            this.btnMovePosCont0Stage1.BackColor = System.Drawing.SystemColors.Control;
            this.btnMovePosCont0Stage1.ImageIndex = 0;
            this.btnMovePosCont0Stage1.ImageList = this.imlDirection;
            this.btnMovePosCont0Stage1.Location = new System.Drawing.Point(24, 0);
            this.btnMovePosCont0Stage1.Name = "btnMovePosCont0Stage1";
            this.btnMovePosCont0Stage1.Size = new System.Drawing.Size(24, 24);
            this.btnMovePosCont0Stage1.TabIndex = 31;
            this.btnMovePosCont0Stage1.UseVisualStyleBackColor = false;
            this.btnMovePosCont0Stage1.Click += new System.EventHandler(this.btnMovePosCont0Stage1_Click);
            this.btnMovePosCont0Stage1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMovePosCont0Stage1_MouseDown);
            this.btnMovePosCont0Stage1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMovePosCont0Stage1_MouseUp);
            // 
            // btnMoveNegCont0Stage1
            // 
            this.btnMoveNegCont0Stage1.BackColor = System.Drawing.SystemColors.Control;
            this.btnMoveNegCont0Stage1.ImageIndex = 1;
            this.btnMoveNegCont0Stage1.ImageList = this.imlDirection;
            this.btnMoveNegCont0Stage1.Location = new System.Drawing.Point(0, 24);
            this.btnMoveNegCont0Stage1.Name = "btnMoveNegCont0Stage1";
            this.btnMoveNegCont0Stage1.Size = new System.Drawing.Size(24, 24);
            this.btnMoveNegCont0Stage1.TabIndex = 33;
            this.btnMoveNegCont0Stage1.UseVisualStyleBackColor = false;
            this.btnMoveNegCont0Stage1.Click += new System.EventHandler(this.btnMoveNegCont0Stage1_Click);
            this.btnMoveNegCont0Stage1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveNegCont0Stage1_MouseDown);
            this.btnMoveNegCont0Stage1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMoveNegCont0Stage1_MouseUp);
            // 
            // grpCont1Stage0
            // 
            this.grpCont1Stage0.Controls.Add(this.groupBox7);
            this.grpCont1Stage0.Controls.Add(this.radJogCont1Stage0);
            this.grpCont1Stage0.Controls.Add(this.radIncCont1Stage0);
            this.grpCont1Stage0.Controls.Add(this.panel2);
            this.grpCont1Stage0.Location = new System.Drawing.Point(65, 510);
            this.grpCont1Stage0.Name = "grpCont1Stage0";
            this.grpCont1Stage0.Size = new System.Drawing.Size(207, 72);
            this.grpCont1Stage0.TabIndex = 10;
            this.grpCont1Stage0.TabStop = false;
            this.grpCont1Stage0.Text = "Controller 2 Stage 2 (3465)";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.nudIncCont1Stage0);
            this.groupBox7.Location = new System.Drawing.Point(106, 16);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(95, 48);
            this.groupBox7.TabIndex = 49;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Increment [mm]";
            // 
            // nudIncCont1Stage0
            // 
            this.nudIncCont1Stage0.DecimalPlaces = 3;
            this.nudIncCont1Stage0.Location = new System.Drawing.Point(11, 19);
            this.nudIncCont1Stage0.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudIncCont1Stage0.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudIncCont1Stage0.Name = "nudIncCont1Stage0";
            this.nudIncCont1Stage0.Size = new System.Drawing.Size(70, 20);
            this.nudIncCont1Stage0.TabIndex = 0;
            this.nudIncCont1Stage0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIncCont1Stage0.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudIncCont1Stage0.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudIncCont1Stage0.ValueChanged += new System.EventHandler(this.nudIncCont1Stage0_ValueChanged);
            this.nudIncCont1Stage0.Enter += new System.EventHandler(this.nudIncCont1Stage0_Enter);
            this.nudIncCont1Stage0.Leave += new System.EventHandler(this.nudIncCont1Stage0_Leave);
            // 
            // radJogCont1Stage0
            // 
            this.radJogCont1Stage0.AutoCheck = false;
            this.radJogCont1Stage0.AutoSize = true;
            this.radJogCont1Stage0.Location = new System.Drawing.Point(60, 19);
            this.radJogCont1Stage0.Name = "radJogCont1Stage0";
            this.radJogCont1Stage0.Size = new System.Drawing.Size(42, 17);
            this.radJogCont1Stage0.TabIndex = 42;
            this.radJogCont1Stage0.TabStop = true;
            this.radJogCont1Stage0.Text = "Jog";
            this.radJogCont1Stage0.UseVisualStyleBackColor = true;
            this.radJogCont1Stage0.Click += new System.EventHandler(this.radJogCont1Stage0_Click);
            // 
            // radIncCont1Stage0
            // 
            this.radIncCont1Stage0.AutoCheck = false;
            this.radIncCont1Stage0.AutoSize = true;
            this.radIncCont1Stage0.Location = new System.Drawing.Point(60, 37);
            this.radIncCont1Stage0.Name = "radIncCont1Stage0";
            this.radIncCont1Stage0.Size = new System.Drawing.Size(40, 17);
            this.radIncCont1Stage0.TabIndex = 44;
            this.radIncCont1Stage0.TabStop = true;
            this.radIncCont1Stage0.Text = "Inc";
            this.radIncCont1Stage0.UseVisualStyleBackColor = true;
            this.radIncCont1Stage0.Click += new System.EventHandler(this.radIncCont1Stage0_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnMovePosCont1Stage0);
            this.panel2.Controls.Add(this.btnMoveNegCont1Stage0);
            this.panel2.Location = new System.Drawing.Point(6, 16);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(48, 48);
            this.panel2.TabIndex = 41;
            // 
            // btnMovePosCont1Stage0
            // 
            this.btnMovePosCont1Stage0.BackColor = System.Drawing.SystemColors.Control;
            this.btnMovePosCont1Stage0.ImageIndex = 0;
            this.btnMovePosCont1Stage0.ImageList = this.imlDirection;
            this.btnMovePosCont1Stage0.Location = new System.Drawing.Point(24, 0);
            this.btnMovePosCont1Stage0.Name = "btnMovePosCont1Stage0";
            this.btnMovePosCont1Stage0.Size = new System.Drawing.Size(24, 24);
            this.btnMovePosCont1Stage0.TabIndex = 31;
            this.btnMovePosCont1Stage0.UseVisualStyleBackColor = false;
            this.btnMovePosCont1Stage0.Click += new System.EventHandler(this.btnMovePosCont1Stage0_Click);
            this.btnMovePosCont1Stage0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMovePosCont1Stage0_MouseDown);
            this.btnMovePosCont1Stage0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMovePosCont1Stage0_MouseUp);
            // 
            // btnMoveNegCont1Stage0
            // 
            this.btnMoveNegCont1Stage0.BackColor = System.Drawing.SystemColors.Control;
            this.btnMoveNegCont1Stage0.ImageIndex = 1;
            this.btnMoveNegCont1Stage0.ImageList = this.imlDirection;
            this.btnMoveNegCont1Stage0.Location = new System.Drawing.Point(0, 24);
            this.btnMoveNegCont1Stage0.Name = "btnMoveNegCont1Stage0";
            this.btnMoveNegCont1Stage0.Size = new System.Drawing.Size(24, 24);
            this.btnMoveNegCont1Stage0.TabIndex = 33;
            this.btnMoveNegCont1Stage0.UseVisualStyleBackColor = false;
            this.btnMoveNegCont1Stage0.Click += new System.EventHandler(this.btnMoveNegCont1Stage0_Click);
            this.btnMoveNegCont1Stage0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveNegCont1Stage0_MouseDown);
            this.btnMoveNegCont1Stage0.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMoveNegCont1Stage0_MouseUp);
            // 
            // grpCont1Stage1
            // 
            this.grpCont1Stage1.Controls.Add(this.groupBox10);
            this.grpCont1Stage1.Controls.Add(this.radJogCont1Stage1);
            this.grpCont1Stage1.Controls.Add(this.radIncCont1Stage1);
            this.grpCont1Stage1.Controls.Add(this.panel3);
            this.grpCont1Stage1.Location = new System.Drawing.Point(65, 588);
            this.grpCont1Stage1.Name = "grpCont1Stage1";
            this.grpCont1Stage1.Size = new System.Drawing.Size(207, 72);
            this.grpCont1Stage1.TabIndex = 11;
            this.grpCont1Stage1.TabStop = false;
            this.grpCont1Stage1.Text = "Controller 2 Stage 2 (3465)";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.nudIncCont1Stage1);
            this.groupBox10.Location = new System.Drawing.Point(106, 16);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(95, 48);
            this.groupBox10.TabIndex = 49;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Increment [mm]";
            // 
            // nudIncCont1Stage1
            // 
            this.nudIncCont1Stage1.DecimalPlaces = 3;
            this.nudIncCont1Stage1.Location = new System.Drawing.Point(11, 19);
            this.nudIncCont1Stage1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudIncCont1Stage1.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudIncCont1Stage1.Name = "nudIncCont1Stage1";
            this.nudIncCont1Stage1.Size = new System.Drawing.Size(70, 20);
            this.nudIncCont1Stage1.TabIndex = 0;
            this.nudIncCont1Stage1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudIncCont1Stage1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudIncCont1Stage1.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudIncCont1Stage1.ValueChanged += new System.EventHandler(this.nudIncCont1Stage1_ValueChanged);
            this.nudIncCont1Stage1.Enter += new System.EventHandler(this.nudIncCont1Stage1_Enter);
            this.nudIncCont1Stage1.Leave += new System.EventHandler(this.nudIncCont1Stage1_Leave);
            // 
            // radJogCont1Stage1
            // 
            this.radJogCont1Stage1.AutoCheck = false;
            this.radJogCont1Stage1.AutoSize = true;
            this.radJogCont1Stage1.Location = new System.Drawing.Point(60, 19);
            this.radJogCont1Stage1.Name = "radJogCont1Stage1";
            this.radJogCont1Stage1.Size = new System.Drawing.Size(42, 17);
            this.radJogCont1Stage1.TabIndex = 42;
            this.radJogCont1Stage1.TabStop = true;
            this.radJogCont1Stage1.Text = "Jog";
            this.radJogCont1Stage1.UseVisualStyleBackColor = true;
            this.radJogCont1Stage1.Click += new System.EventHandler(this.radJogCont1Stage1_Click);
            // 
            // radIncCont1Stage1
            // 
            this.radIncCont1Stage1.AutoCheck = false;
            this.radIncCont1Stage1.AutoSize = true;
            this.radIncCont1Stage1.Location = new System.Drawing.Point(60, 37);
            this.radIncCont1Stage1.Name = "radIncCont1Stage1";
            this.radIncCont1Stage1.Size = new System.Drawing.Size(40, 17);
            this.radIncCont1Stage1.TabIndex = 44;
            this.radIncCont1Stage1.TabStop = true;
            this.radIncCont1Stage1.Text = "Inc";
            this.radIncCont1Stage1.UseVisualStyleBackColor = true;
            this.radIncCont1Stage1.Click += new System.EventHandler(this.radIncCont1Stage1_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnMovePosCont1Stage1);
            this.panel3.Controls.Add(this.btnMoveNegCont1Stage1);
            this.panel3.Location = new System.Drawing.Point(6, 16);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(48, 48);
            this.panel3.TabIndex = 41;
            // 
            // btnMovePosCont1Stage1
            // 
            this.btnMovePosCont1Stage1.BackColor = System.Drawing.SystemColors.Control;
            this.btnMovePosCont1Stage1.ImageIndex = 0;
            this.btnMovePosCont1Stage1.ImageList = this.imlDirection;
            this.btnMovePosCont1Stage1.Location = new System.Drawing.Point(24, 0);
            this.btnMovePosCont1Stage1.Name = "btnMovePosCont1Stage1";
            this.btnMovePosCont1Stage1.Size = new System.Drawing.Size(24, 24);
            this.btnMovePosCont1Stage1.TabIndex = 31;
            this.btnMovePosCont1Stage1.UseVisualStyleBackColor = false;
            this.btnMovePosCont1Stage1.Click += new System.EventHandler(this.btnMovePosCont1Stage1_Click);
            this.btnMovePosCont1Stage1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMovePosCont1Stage1_MouseDown);
            this.btnMovePosCont1Stage1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMovePosCont1Stage1_MouseUp);
            // 
            // btnMoveNegCont1Stage1
            // 
            this.btnMoveNegCont1Stage1.BackColor = System.Drawing.SystemColors.Control;
            this.btnMoveNegCont1Stage1.ImageIndex = 1;
            this.btnMoveNegCont1Stage1.ImageList = this.imlDirection;
            this.btnMoveNegCont1Stage1.Location = new System.Drawing.Point(0, 24);
            this.btnMoveNegCont1Stage1.Name = "btnMoveNegCont1Stage1";
            this.btnMoveNegCont1Stage1.Size = new System.Drawing.Size(24, 24);
            this.btnMoveNegCont1Stage1.TabIndex = 33;
            this.btnMoveNegCont1Stage1.UseVisualStyleBackColor = false;
            this.btnMoveNegCont1Stage1.Click += new System.EventHandler(this.btnMoveNegCont1Stage1_Click);
            this.btnMoveNegCont1Stage1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveNegCont1Stage1_MouseDown);
            this.btnMoveNegCont1Stage1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMoveNegCont1Stage1_MouseUp);
            // 
            // btnKeyControl
            // 
            this.btnKeyControl.BackColor = System.Drawing.Color.Green;
            this.btnKeyControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnKeyControl.Location = new System.Drawing.Point(12, 320);
            this.btnKeyControl.Name = "btnKeyControl";
            this.btnKeyControl.Size = new System.Drawing.Size(84, 23);
            this.btnKeyControl.TabIndex = 7;
            this.btnKeyControl.Text = "Key Control";
            this.btnKeyControl.UseVisualStyleBackColor = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnConnectionCont0);
            this.groupBox6.Controls.Add(this.picConnectStatusCont0);
            this.groupBox6.Controls.Add(this.grpControlMode);
            this.groupBox6.Location = new System.Drawing.Point(12, 32);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(125, 110);
            this.groupBox6.TabIndex = 17;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Controller 1";
            // 
            // picConnectStatusCont0
            // 
            this.picConnectStatusCont0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picConnectStatusCont0.Image = ((System.Drawing.Image)(resources.GetObject("picConnectStatusCont0.Image")));
            this.picConnectStatusCont0.Location = new System.Drawing.Point(82, 23);
            this.picConnectStatusCont0.Name = "picConnectStatusCont0";
            this.picConnectStatusCont0.Size = new System.Drawing.Size(16, 16);
            this.picConnectStatusCont0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picConnectStatusCont0.TabIndex = 4;
            this.picConnectStatusCont0.TabStop = false;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btnConnectionCont1);
            this.groupBox9.Controls.Add(this.picConnectStatusCont1);
            this.groupBox9.Controls.Add(this.groupBox11);
            this.groupBox9.Location = new System.Drawing.Point(147, 32);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(125, 110);
            this.groupBox9.TabIndex = 18;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Controller 2";
            // 
            // btnConnectionCont1
            // 
            this.btnConnectionCont1.Location = new System.Drawing.Point(11, 19);
            this.btnConnectionCont1.Name = "btnConnectionCont1";
            this.btnConnectionCont1.Size = new System.Drawing.Size(65, 23);
            this.btnConnectionCont1.TabIndex = 1;
            this.btnConnectionCont1.Text = "Connect";
            this.btnConnectionCont1.UseVisualStyleBackColor = true;
            this.btnConnectionCont1.Click += new System.EventHandler(this.btnConnectionCont1_Click);
            // 
            // picConnectStatusCont1
            // 
            this.picConnectStatusCont1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picConnectStatusCont1.Image = ((System.Drawing.Image)(resources.GetObject("picConnectStatusCont1.Image")));
            this.picConnectStatusCont1.Location = new System.Drawing.Point(82, 23);
            this.picConnectStatusCont1.Name = "picConnectStatusCont1";
            this.picConnectStatusCont1.Size = new System.Drawing.Size(16, 16);
            this.picConnectStatusCont1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picConnectStatusCont1.TabIndex = 4;
            this.picConnectStatusCont1.TabStop = false;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.radLocalCont1);
            this.groupBox11.Controls.Add(this.radOnlineCont1);
            this.groupBox11.Location = new System.Drawing.Point(11, 48);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(100, 55);
            this.groupBox11.TabIndex = 4;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Control Mode";
            // 
            // radLocalCont1
            // 
            this.radLocalCont1.AutoCheck = false;
            this.radLocalCont1.AutoSize = true;
            this.radLocalCont1.Location = new System.Drawing.Point(11, 15);
            this.radLocalCont1.Name = "radLocalCont1";
            this.radLocalCont1.Size = new System.Drawing.Size(51, 17);
            this.radLocalCont1.TabIndex = 0;
            this.radLocalCont1.TabStop = true;
            this.radLocalCont1.Text = "Local";
            this.radLocalCont1.UseVisualStyleBackColor = true;
            this.radLocalCont1.Click += new System.EventHandler(this.radLocalCont1_Click);
            // 
            // radOnlineCont1
            // 
            this.radOnlineCont1.AutoCheck = false;
            this.radOnlineCont1.AutoSize = true;
            this.radOnlineCont1.Location = new System.Drawing.Point(11, 33);
            this.radOnlineCont1.Name = "radOnlineCont1";
            this.radOnlineCont1.Size = new System.Drawing.Size(55, 17);
            this.radOnlineCont1.TabIndex = 1;
            this.radOnlineCont1.TabStop = true;
            this.radOnlineCont1.Text = "Online";
            this.radOnlineCont1.UseVisualStyleBackColor = true;
            this.radOnlineCont1.Click += new System.EventHandler(this.radOnlineCont1_Click);
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.btnGoHome);
            this.groupBox12.Controls.Add(this.btnLimitHome);
            this.groupBox12.Controls.Add(this.btnSetHome);
            this.groupBox12.Location = new System.Drawing.Point(12, 148);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(90, 80);
            this.groupBox12.TabIndex = 19;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Homing";
            // 
            // vStageUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 670);
            this.Controls.Add(this.grpLoc);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.btnKeyControl);
            this.Controls.Add(this.grpCont1Stage1);
            this.Controls.Add(this.grpCont1Stage0);
            this.Controls.Add(this.grpCont0Stage1);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.grpCont0Stage0);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.mstStage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstStage;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vStageUi";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Linear Stage Control";
            this.Activated += new System.EventHandler(this.vStageUi_Activated);
            this.Deactivate += new System.EventHandler(this.vStageUi_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vStageUi_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vStageUi_FormClosed);
            this.Load += new System.EventHandler(this.vStageUi_Load);
            this.Shown += new System.EventHandler(this.vStageUi_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vStageUi_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vStageUi_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.vStageUi_KeyUp);
            this.MouseEnter += new System.EventHandler(this.vStageUi_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.vStageUi_MouseLeave);
            this.grpControlMode.ResumeLayout(false);
            this.grpControlMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudIncCont0Stage0)).EndInit();
            this.mstStage.ResumeLayout(false);
            this.mstStage.PerformLayout();
            this.grpCont0Stage0.ResumeLayout(false);
            this.grpCont0Stage0.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.panJogArrows.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.grpLoc.ResumeLayout(false);
            this.grpLoc.PerformLayout();
            this.grpCont0Stage1.ResumeLayout(false);
            this.grpCont0Stage1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudIncCont0Stage1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.grpCont1Stage0.ResumeLayout(false);
            this.grpCont1Stage0.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudIncCont1Stage0)).EndInit();
            this.panel2.ResumeLayout(false);
            this.grpCont1Stage1.ResumeLayout(false);
            this.grpCont1Stage1.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudIncCont1Stage1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picConnectStatusCont0)).EndInit();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picConnectStatusCont1)).EndInit();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
