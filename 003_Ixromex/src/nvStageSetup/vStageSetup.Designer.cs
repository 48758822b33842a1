namespace Ixromex.nvStageSetup
{
    partial class vStageSetup
    {
        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.mstStageSetup = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenSetupSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkBacklashEnable = new System.Windows.Forms.CheckBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cboComPortCont0 = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cboBaudCompCont0 = new System.Windows.Forms.ComboBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.chkConnectOnline = new System.Windows.Forms.CheckBox();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.cboBaudCompCont1 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cboComPortCont1 = new System.Windows.Forms.ComboBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.nudComDelay = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.cboBaudCont = new System.Windows.Forms.ComboBox();
            this.btnWriteCont0 = new System.Windows.Forms.Button();
            this.btnReadCont0 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.grpFirmCont1Stage0 = new System.Windows.Forms.GroupBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.nudJogSecCont1Stage0 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.nudJogPrimCont1Stage0 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.cboMotorSizeCont1Stage0 = new System.Windows.Forms.ComboBox();
            this.chkInvDirCont1Stage0 = new System.Windows.Forms.CheckBox();
            this.grpFirmCont1Stage1 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nudJogSecCont1Stage1 = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.nudJogPrimCont1Stage1 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.cboMotorSizeCont1Stage1 = new System.Windows.Forms.ComboBox();
            this.chkInvDirCont1Stage1 = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.grpFirmCont0Stage0 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.nudJogSecCont0Stage0 = new System.Windows.Forms.NumericUpDown();
            this.label22 = new System.Windows.Forms.Label();
            this.nudJogPrimCont0Stage0 = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.cboMotorSizeCont0Stage0 = new System.Windows.Forms.ComboBox();
            this.chkInvDirCont0Stage0 = new System.Windows.Forms.CheckBox();
            this.grpFirmCont0Stage1 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nudJogSecCont0Stage1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nudJogPrimCont0Stage1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cboMotorSizeCont0Stage1 = new System.Windows.Forms.ComboBox();
            this.chkInvDirCont0Stage1 = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.grpCont2 = new System.Windows.Forms.GroupBox();
            this.btnReadCont1 = new System.Windows.Forms.Button();
            this.btnWriteCont1 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.grpCont1 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.grpSoftCont1Stage0 = new System.Windows.Forms.GroupBox();
            this.chkInvHomeCont1Stage0 = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cboPitchCont1Stage0 = new System.Windows.Forms.ComboBox();
            this.cboOrientCont1Stage0 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtNameCont1Stage0 = new System.Windows.Forms.TextBox();
            this.grpSoftCont1Stage1 = new System.Windows.Forms.GroupBox();
            this.chkInvHomeCont1Stage1 = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cboPitchCont1Stage1 = new System.Windows.Forms.ComboBox();
            this.cboOrientCont1Stage1 = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txtNameCont1Stage1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpSoftCont0Stage0 = new System.Windows.Forms.GroupBox();
            this.chkInvHomeCont0Stage0 = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.cboPitchCont0Stage0 = new System.Windows.Forms.ComboBox();
            this.cboOrientCont0Stage0 = new System.Windows.Forms.ComboBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.txtNameCont0Stage0 = new System.Windows.Forms.TextBox();
            this.grpSoftCont0Stage1 = new System.Windows.Forms.GroupBox();
            this.chkInvHomeCont0Stage1 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cboPitchCont0Stage1 = new System.Windows.Forms.ComboBox();
            this.cboOrientCont0Stage1 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtNameCont0Stage1 = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.nudJogLimit = new System.Windows.Forms.NumericUpDown();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.nudOnlineHi = new System.Windows.Forms.NumericUpDown();
            this.label44 = new System.Windows.Forms.Label();
            this.nudOnlineMed = new System.Windows.Forms.NumericUpDown();
            this.label47 = new System.Windows.Forms.Label();
            this.nudOnlineLow = new System.Windows.Forms.NumericUpDown();
            this.chkEnableCont0Stage1 = new System.Windows.Forms.CheckBox();
            this.chkEnableCont0Stage0 = new System.Windows.Forms.CheckBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.chkEnableCont1Stage1 = new System.Windows.Forms.CheckBox();
            this.chkEnableCont1Stage0 = new System.Windows.Forms.CheckBox();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.sepExit = new System.Windows.Forms.ToolStripSeparator();
            this.mstStageSetup.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudComDelay)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.grpFirmCont1Stage0.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogSecCont1Stage0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogPrimCont1Stage0)).BeginInit();
            this.grpFirmCont1Stage1.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogSecCont1Stage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogPrimCont1Stage1)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.grpFirmCont0Stage0.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogSecCont0Stage0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogPrimCont0Stage0)).BeginInit();
            this.grpFirmCont0Stage1.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogSecCont0Stage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogPrimCont0Stage1)).BeginInit();
            this.groupBox10.SuspendLayout();
            this.grpCont2.SuspendLayout();
            this.grpCont1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.grpSoftCont1Stage0.SuspendLayout();
            this.grpSoftCont1Stage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpSoftCont0Stage0.SuspendLayout();
            this.grpSoftCont0Stage1.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogLimit)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOnlineHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOnlineMed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOnlineLow)).BeginInit();
            this.groupBox16.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.SuspendLayout();
            // 
            // mstStageSetup
            // 
            this.mstStageSetup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.mstStageSetup.Location = new System.Drawing.Point(0, 0);
            this.mstStageSetup.Name = "mstStageSetup";
            this.mstStageSetup.Size = new System.Drawing.Size(695, 24);
            this.mstStageSetup.TabIndex = 0;
            this.mstStageSetup.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpenSetupSettings,
            this.sepExit,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(181, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuOpenSetupSettings
            // 
            this.mnuOpenSetupSettings.Name = "mnuOpenSetupSettings";
            this.mnuOpenSetupSettings.Size = new System.Drawing.Size(181, 22);
            this.mnuOpenSetupSettings.Text = "&Open Setup Settings";
            this.mnuOpenSetupSettings.Click += new System.EventHandler(this.mnuOpenSetupSettings_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkBacklashEnable);
            this.groupBox2.Location = new System.Drawing.Point(150, 571);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(110, 45);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Backlash Comp";
            // 
            // chkBacklashEnable
            // 
            this.chkBacklashEnable.AutoCheck = false;
            this.chkBacklashEnable.AutoSize = true;
            this.chkBacklashEnable.Location = new System.Drawing.Point(11, 19);
            this.chkBacklashEnable.Name = "chkBacklashEnable";
            this.chkBacklashEnable.Size = new System.Drawing.Size(59, 17);
            this.chkBacklashEnable.TabIndex = 14;
            this.chkBacklashEnable.Text = "Enable";
            this.chkBacklashEnable.UseVisualStyleBackColor = true;
            this.chkBacklashEnable.Click += new System.EventHandler(this.chkBacklashEnable_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(11, 16);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(50, 13);
            this.label31.TabIndex = 18;
            this.label31.Text = "Com Port";
            // 
            // cboComPortCont0
            // 
            this.cboComPortCont0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComPortCont0.FormattingEnabled = true;
            this.cboComPortCont0.Location = new System.Drawing.Point(14, 32);
            this.cboComPortCont0.Name = "cboComPortCont0";
            this.cboComPortCont0.Size = new System.Drawing.Size(70, 21);
            this.cboComPortCont0.TabIndex = 19;
            this.cboComPortCont0.SelectionChangeCommitted += new System.EventHandler(this.cboComPortCont0_SelectionChangeCommitted);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(92, 16);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(58, 13);
            this.label45.TabIndex = 128;
            this.label45.Text = "Baud Rate";
            // 
            // cboBaudCompCont0
            // 
            this.cboBaudCompCont0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaudCompCont0.FormattingEnabled = true;
            this.cboBaudCompCont0.Location = new System.Drawing.Point(95, 32);
            this.cboBaudCompCont0.Name = "cboBaudCompCont0";
            this.cboBaudCompCont0.Size = new System.Drawing.Size(60, 21);
            this.cboBaudCompCont0.TabIndex = 127;
            this.cboBaudCompCont0.SelectionChangeCommitted += new System.EventHandler(this.cboBaudCompCont0_SelectionChangeCommitted);
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.chkConnectOnline);
            this.groupBox19.Controls.Add(this.groupBox20);
            this.groupBox19.Controls.Add(this.groupBox14);
            this.groupBox19.Controls.Add(this.nudComDelay);
            this.groupBox19.Controls.Add(this.label7);
            this.groupBox19.Controls.Add(this.label46);
            this.groupBox19.Location = new System.Drawing.Point(12, 32);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new System.Drawing.Size(470, 95);
            this.groupBox19.TabIndex = 129;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Computer Communication";
            // 
            // chkConnectOnline
            // 
            this.chkConnectOnline.AutoCheck = false;
            this.chkConnectOnline.AutoSize = true;
            this.chkConnectOnline.Location = new System.Drawing.Point(366, 66);
            this.chkConnectOnline.Name = "chkConnectOnline";
            this.chkConnectOnline.Size = new System.Drawing.Size(99, 17);
            this.chkConnectOnline.TabIndex = 140;
            this.chkConnectOnline.Text = "Connect Online";
            this.chkConnectOnline.UseVisualStyleBackColor = true;
            this.chkConnectOnline.Click += new System.EventHandler(this.chkConnectOnline_Click);
            // 
            // groupBox20
            // 
            this.groupBox20.Controls.Add(this.cboBaudCompCont1);
            this.groupBox20.Controls.Add(this.label18);
            this.groupBox20.Controls.Add(this.label5);
            this.groupBox20.Controls.Add(this.cboComPortCont1);
            this.groupBox20.Location = new System.Drawing.Point(182, 19);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new System.Drawing.Size(170, 65);
            this.groupBox20.TabIndex = 139;
            this.groupBox20.TabStop = false;
            this.groupBox20.Text = "Controller 2";
            // 
            // cboBaudCompCont1
            // 
            this.cboBaudCompCont1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaudCompCont1.FormattingEnabled = true;
            this.cboBaudCompCont1.Location = new System.Drawing.Point(95, 32);
            this.cboBaudCompCont1.Name = "cboBaudCompCont1";
            this.cboBaudCompCont1.Size = new System.Drawing.Size(60, 21);
            this.cboBaudCompCont1.TabIndex = 140;
            this.cboBaudCompCont1.SelectionChangeCommitted += new System.EventHandler(this.cboBaudCompCont1_SelectionChangeCommitted);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(11, 16);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(50, 13);
            this.label18.TabIndex = 132;
            this.label18.Text = "Com Port";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(92, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 141;
            this.label5.Text = "Baud Rate";
            // 
            // cboComPortCont1
            // 
            this.cboComPortCont1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboComPortCont1.FormattingEnabled = true;
            this.cboComPortCont1.Location = new System.Drawing.Point(14, 32);
            this.cboComPortCont1.Name = "cboComPortCont1";
            this.cboComPortCont1.Size = new System.Drawing.Size(70, 21);
            this.cboComPortCont1.TabIndex = 133;
            this.cboComPortCont1.SelectionChangeCommitted += new System.EventHandler(this.cboComPortCont1_SelectionChangeCommitted);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.label31);
            this.groupBox14.Controls.Add(this.cboComPortCont0);
            this.groupBox14.Controls.Add(this.cboBaudCompCont0);
            this.groupBox14.Controls.Add(this.label45);
            this.groupBox14.Location = new System.Drawing.Point(6, 19);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(170, 65);
            this.groupBox14.TabIndex = 138;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Controller 1";
            // 
            // nudComDelay
            // 
            this.nudComDelay.Location = new System.Drawing.Point(366, 35);
            this.nudComDelay.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudComDelay.Name = "nudComDelay";
            this.nudComDelay.Size = new System.Drawing.Size(50, 20);
            this.nudComDelay.TabIndex = 130;
            this.nudComDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudComDelay.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudComDelay.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudComDelay.ValueChanged += new System.EventHandler(this.nudComDelay_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(363, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 129;
            this.label7.Text = "Com Delay";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(418, 37);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(20, 13);
            this.label46.TabIndex = 131;
            this.label46.Text = "ms";
            // 
            // cboBaudCont
            // 
            this.cboBaudCont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBaudCont.FormattingEnabled = true;
            this.cboBaudCont.Location = new System.Drawing.Point(14, 35);
            this.cboBaudCont.Name = "cboBaudCont";
            this.cboBaudCont.Size = new System.Drawing.Size(60, 21);
            this.cboBaudCont.TabIndex = 132;
            this.cboBaudCont.SelectionChangeCommitted += new System.EventHandler(this.cboBaudCont_SelectionChangeCommitted);
            // 
            // btnWriteCont0
            // 
            this.btnWriteCont0.Location = new System.Drawing.Point(11, 48);
            this.btnWriteCont0.Name = "btnWriteCont0";
            this.btnWriteCont0.Size = new System.Drawing.Size(100, 23);
            this.btnWriteCont0.TabIndex = 130;
            this.btnWriteCont0.Text = "Write Settings";
            this.btnWriteCont0.UseVisualStyleBackColor = true;
            this.btnWriteCont0.Click += new System.EventHandler(this.btnWriteCont0_Click);
            // 
            // btnReadCont0
            // 
            this.btnReadCont0.Location = new System.Drawing.Point(11, 19);
            this.btnReadCont0.Name = "btnReadCont0";
            this.btnReadCont0.Size = new System.Drawing.Size(100, 23);
            this.btnReadCont0.TabIndex = 132;
            this.btnReadCont0.Text = "Read Settings";
            this.btnReadCont0.UseVisualStyleBackColor = true;
            this.btnReadCont0.Click += new System.EventHandler(this.btnReadAllCont0_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox12);
            this.groupBox3.Controls.Add(this.groupBox7);
            this.groupBox3.Controls.Add(this.groupBox10);
            this.groupBox3.Location = new System.Drawing.Point(288, 133);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(395, 656);
            this.groupBox3.TabIndex = 134;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Controller Settings";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.grpFirmCont1Stage0);
            this.groupBox12.Controls.Add(this.grpFirmCont1Stage1);
            this.groupBox12.Location = new System.Drawing.Point(11, 265);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(375, 240);
            this.groupBox12.TabIndex = 139;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Controller 2";
            // 
            // grpFirmCont1Stage0
            // 
            this.grpFirmCont1Stage0.Controls.Add(this.groupBox13);
            this.grpFirmCont1Stage0.Controls.Add(this.label8);
            this.grpFirmCont1Stage0.Controls.Add(this.cboMotorSizeCont1Stage0);
            this.grpFirmCont1Stage0.Controls.Add(this.chkInvDirCont1Stage0);
            this.grpFirmCont1Stage0.Location = new System.Drawing.Point(11, 19);
            this.grpFirmCont1Stage0.Name = "grpFirmCont1Stage0";
            this.grpFirmCont1Stage0.Size = new System.Drawing.Size(355, 102);
            this.grpFirmCont1Stage0.TabIndex = 136;
            this.grpFirmCont1Stage0.TabStop = false;
            this.grpFirmCont1Stage0.Text = "Stage 1";
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label4);
            this.groupBox13.Controls.Add(this.nudJogSecCont1Stage0);
            this.groupBox13.Controls.Add(this.label6);
            this.groupBox13.Controls.Add(this.nudJogPrimCont1Stage0);
            this.groupBox13.Location = new System.Drawing.Point(235, 14);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(110, 75);
            this.groupBox13.TabIndex = 24;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Jog Speed [stp/s]";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 47);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "High";
            // 
            // nudJogSecCont1Stage0
            // 
            this.nudJogSecCont1Stage0.Location = new System.Drawing.Point(53, 45);
            this.nudJogSecCont1Stage0.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogSecCont1Stage0.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudJogSecCont1Stage0.Name = "nudJogSecCont1Stage0";
            this.nudJogSecCont1Stage0.Size = new System.Drawing.Size(50, 20);
            this.nudJogSecCont1Stage0.TabIndex = 6;
            this.nudJogSecCont1Stage0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudJogSecCont1Stage0.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudJogSecCont1Stage0.Value = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogSecCont1Stage0.ValueChanged += new System.EventHandler(this.nudJogSecCont1Stage0_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Low";
            // 
            // nudJogPrimCont1Stage0
            // 
            this.nudJogPrimCont1Stage0.Location = new System.Drawing.Point(53, 19);
            this.nudJogPrimCont1Stage0.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogPrimCont1Stage0.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudJogPrimCont1Stage0.Name = "nudJogPrimCont1Stage0";
            this.nudJogPrimCont1Stage0.Size = new System.Drawing.Size(50, 20);
            this.nudJogPrimCont1Stage0.TabIndex = 11;
            this.nudJogPrimCont1Stage0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudJogPrimCont1Stage0.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudJogPrimCont1Stage0.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudJogPrimCont1Stage0.ValueChanged += new System.EventHandler(this.nudJogPrimCont1Stage0_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "Motor Size";
            // 
            // cboMotorSizeCont1Stage0
            // 
            this.cboMotorSizeCont1Stage0.BackColor = System.Drawing.SystemColors.Window;
            this.cboMotorSizeCont1Stage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMotorSizeCont1Stage0.FormattingEnabled = true;
            this.cboMotorSizeCont1Stage0.Location = new System.Drawing.Point(9, 32);
            this.cboMotorSizeCont1Stage0.Name = "cboMotorSizeCont1Stage0";
            this.cboMotorSizeCont1Stage0.Size = new System.Drawing.Size(220, 21);
            this.cboMotorSizeCont1Stage0.TabIndex = 9;
            this.cboMotorSizeCont1Stage0.SelectionChangeCommitted += new System.EventHandler(this.cboMotorSizeCont1Stage0_SelectionChangeCommitted);
            // 
            // chkInvDirCont1Stage0
            // 
            this.chkInvDirCont1Stage0.AutoCheck = false;
            this.chkInvDirCont1Stage0.AutoSize = true;
            this.chkInvDirCont1Stage0.Location = new System.Drawing.Point(9, 59);
            this.chkInvDirCont1Stage0.Name = "chkInvDirCont1Stage0";
            this.chkInvDirCont1Stage0.Size = new System.Drawing.Size(98, 17);
            this.chkInvDirCont1Stage0.TabIndex = 13;
            this.chkInvDirCont1Stage0.Text = "Invert Direction";
            this.chkInvDirCont1Stage0.UseVisualStyleBackColor = true;
            this.chkInvDirCont1Stage0.Click += new System.EventHandler(this.chkInvDirCont1Stage0_Click);
            // 
            // grpFirmCont1Stage1
            // 
            this.grpFirmCont1Stage1.Controls.Add(this.groupBox15);
            this.grpFirmCont1Stage1.Controls.Add(this.label11);
            this.grpFirmCont1Stage1.Controls.Add(this.cboMotorSizeCont1Stage1);
            this.grpFirmCont1Stage1.Controls.Add(this.chkInvDirCont1Stage1);
            this.grpFirmCont1Stage1.Location = new System.Drawing.Point(11, 127);
            this.grpFirmCont1Stage1.Name = "grpFirmCont1Stage1";
            this.grpFirmCont1Stage1.Size = new System.Drawing.Size(355, 102);
            this.grpFirmCont1Stage1.TabIndex = 137;
            this.grpFirmCont1Stage1.TabStop = false;
            this.grpFirmCont1Stage1.Text = "Stage 2";
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label9);
            this.groupBox15.Controls.Add(this.nudJogSecCont1Stage1);
            this.groupBox15.Controls.Add(this.label10);
            this.groupBox15.Controls.Add(this.nudJogPrimCont1Stage1);
            this.groupBox15.Location = new System.Drawing.Point(235, 14);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(110, 75);
            this.groupBox15.TabIndex = 24;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Jog Speed [stp/s]";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "High";
            // 
            // nudJogSecCont1Stage1
            // 
            this.nudJogSecCont1Stage1.Location = new System.Drawing.Point(53, 45);
            this.nudJogSecCont1Stage1.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogSecCont1Stage1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudJogSecCont1Stage1.Name = "nudJogSecCont1Stage1";
            this.nudJogSecCont1Stage1.Size = new System.Drawing.Size(50, 20);
            this.nudJogSecCont1Stage1.TabIndex = 6;
            this.nudJogSecCont1Stage1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudJogSecCont1Stage1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudJogSecCont1Stage1.Value = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogSecCont1Stage1.ValueChanged += new System.EventHandler(this.nudJogSecCont1Stage1_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(27, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Low";
            // 
            // nudJogPrimCont1Stage1
            // 
            this.nudJogPrimCont1Stage1.Location = new System.Drawing.Point(53, 19);
            this.nudJogPrimCont1Stage1.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogPrimCont1Stage1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudJogPrimCont1Stage1.Name = "nudJogPrimCont1Stage1";
            this.nudJogPrimCont1Stage1.Size = new System.Drawing.Size(50, 20);
            this.nudJogPrimCont1Stage1.TabIndex = 11;
            this.nudJogPrimCont1Stage1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudJogPrimCont1Stage1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudJogPrimCont1Stage1.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudJogPrimCont1Stage1.ValueChanged += new System.EventHandler(this.nudJogPrimCont1Stage1_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 16);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 13);
            this.label11.TabIndex = 25;
            this.label11.Text = "Motor Size";
            // 
            // cboMotorSizeCont1Stage1
            // 
            this.cboMotorSizeCont1Stage1.BackColor = System.Drawing.SystemColors.Window;
            this.cboMotorSizeCont1Stage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMotorSizeCont1Stage1.FormattingEnabled = true;
            this.cboMotorSizeCont1Stage1.Location = new System.Drawing.Point(9, 32);
            this.cboMotorSizeCont1Stage1.Name = "cboMotorSizeCont1Stage1";
            this.cboMotorSizeCont1Stage1.Size = new System.Drawing.Size(220, 21);
            this.cboMotorSizeCont1Stage1.TabIndex = 9;
            this.cboMotorSizeCont1Stage1.SelectionChangeCommitted += new System.EventHandler(this.cboMotorSizeCont1Stage1_SelectionChangeCommitted);
            // 
            // chkInvDirCont1Stage1
            // 
            this.chkInvDirCont1Stage1.AutoCheck = false;
            this.chkInvDirCont1Stage1.AutoSize = true;
            this.chkInvDirCont1Stage1.Location = new System.Drawing.Point(9, 59);
            this.chkInvDirCont1Stage1.Name = "chkInvDirCont1Stage1";
            this.chkInvDirCont1Stage1.Size = new System.Drawing.Size(98, 17);
            this.chkInvDirCont1Stage1.TabIndex = 13;
            this.chkInvDirCont1Stage1.Text = "Invert Direction";
            this.chkInvDirCont1Stage1.UseVisualStyleBackColor = true;
            this.chkInvDirCont1Stage1.Click += new System.EventHandler(this.chkInvDirCont1Stage1_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.grpFirmCont0Stage0);
            this.groupBox7.Controls.Add(this.grpFirmCont0Stage1);
            this.groupBox7.Location = new System.Drawing.Point(11, 19);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(375, 240);
            this.groupBox7.TabIndex = 138;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Controller 1";
            // 
            // grpFirmCont0Stage0
            // 
            this.grpFirmCont0Stage0.Controls.Add(this.groupBox4);
            this.grpFirmCont0Stage0.Controls.Add(this.label15);
            this.grpFirmCont0Stage0.Controls.Add(this.cboMotorSizeCont0Stage0);
            this.grpFirmCont0Stage0.Controls.Add(this.chkInvDirCont0Stage0);
            this.grpFirmCont0Stage0.Location = new System.Drawing.Point(11, 19);
            this.grpFirmCont0Stage0.Name = "grpFirmCont0Stage0";
            this.grpFirmCont0Stage0.Size = new System.Drawing.Size(355, 102);
            this.grpFirmCont0Stage0.TabIndex = 26;
            this.grpFirmCont0Stage0.TabStop = false;
            this.grpFirmCont0Stage0.Text = "Stage 1";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.nudJogSecCont0Stage0);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Controls.Add(this.nudJogPrimCont0Stage0);
            this.groupBox4.Location = new System.Drawing.Point(235, 14);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(110, 75);
            this.groupBox4.TabIndex = 24;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Jog Speed [stp/s]";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(11, 47);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(29, 13);
            this.label20.TabIndex = 4;
            this.label20.Text = "High";
            // 
            // nudJogSecCont0Stage0
            // 
            this.nudJogSecCont0Stage0.Location = new System.Drawing.Point(53, 45);
            this.nudJogSecCont0Stage0.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogSecCont0Stage0.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudJogSecCont0Stage0.Name = "nudJogSecCont0Stage0";
            this.nudJogSecCont0Stage0.Size = new System.Drawing.Size(50, 20);
            this.nudJogSecCont0Stage0.TabIndex = 6;
            this.nudJogSecCont0Stage0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudJogSecCont0Stage0.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudJogSecCont0Stage0.Value = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogSecCont0Stage0.ValueChanged += new System.EventHandler(this.nudJogSecCont0Stage0_ValueChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(11, 21);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(27, 13);
            this.label22.TabIndex = 10;
            this.label22.Text = "Low";
            // 
            // nudJogPrimCont0Stage0
            // 
            this.nudJogPrimCont0Stage0.Location = new System.Drawing.Point(53, 19);
            this.nudJogPrimCont0Stage0.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogPrimCont0Stage0.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudJogPrimCont0Stage0.Name = "nudJogPrimCont0Stage0";
            this.nudJogPrimCont0Stage0.Size = new System.Drawing.Size(50, 20);
            this.nudJogPrimCont0Stage0.TabIndex = 11;
            this.nudJogPrimCont0Stage0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudJogPrimCont0Stage0.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudJogPrimCont0Stage0.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudJogPrimCont0Stage0.ValueChanged += new System.EventHandler(this.nudJogPrimCont0Stage0_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 25;
            this.label15.Text = "Motor Size";
            // 
            // cboMotorSizeCont0Stage0
            // 
            this.cboMotorSizeCont0Stage0.BackColor = System.Drawing.SystemColors.Window;
            this.cboMotorSizeCont0Stage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMotorSizeCont0Stage0.FormattingEnabled = true;
            this.cboMotorSizeCont0Stage0.Location = new System.Drawing.Point(9, 32);
            this.cboMotorSizeCont0Stage0.Name = "cboMotorSizeCont0Stage0";
            this.cboMotorSizeCont0Stage0.Size = new System.Drawing.Size(220, 21);
            this.cboMotorSizeCont0Stage0.TabIndex = 9;
            this.cboMotorSizeCont0Stage0.SelectionChangeCommitted += new System.EventHandler(this.cboMotorSizeCont0Stage0_SelectionChangeCommitted);
            // 
            // chkInvDirCont0Stage0
            // 
            this.chkInvDirCont0Stage0.AutoCheck = false;
            this.chkInvDirCont0Stage0.AutoSize = true;
            this.chkInvDirCont0Stage0.Location = new System.Drawing.Point(9, 59);
            this.chkInvDirCont0Stage0.Name = "chkInvDirCont0Stage0";
            this.chkInvDirCont0Stage0.Size = new System.Drawing.Size(98, 17);
            this.chkInvDirCont0Stage0.TabIndex = 13;
            this.chkInvDirCont0Stage0.Text = "Invert Direction";
            this.chkInvDirCont0Stage0.UseVisualStyleBackColor = true;
            this.chkInvDirCont0Stage0.Click += new System.EventHandler(this.chkInvDirCont0Stage0_Click);
            // 
            // grpFirmCont0Stage1
            // 
            this.grpFirmCont0Stage1.Controls.Add(this.groupBox11);
            this.grpFirmCont0Stage1.Controls.Add(this.label3);
            this.grpFirmCont0Stage1.Controls.Add(this.cboMotorSizeCont0Stage1);
            this.grpFirmCont0Stage1.Controls.Add(this.chkInvDirCont0Stage1);
            this.grpFirmCont0Stage1.Location = new System.Drawing.Point(11, 127);
            this.grpFirmCont0Stage1.Name = "grpFirmCont0Stage1";
            this.grpFirmCont0Stage1.Size = new System.Drawing.Size(355, 102);
            this.grpFirmCont0Stage1.TabIndex = 135;
            this.grpFirmCont0Stage1.TabStop = false;
            this.grpFirmCont0Stage1.Text = "Stage 2";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label1);
            this.groupBox11.Controls.Add(this.nudJogSecCont0Stage1);
            this.groupBox11.Controls.Add(this.label2);
            this.groupBox11.Controls.Add(this.nudJogPrimCont0Stage1);
            this.groupBox11.Location = new System.Drawing.Point(235, 14);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(110, 75);
            this.groupBox11.TabIndex = 24;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Jog Speed [stp/s]";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "High";
            // 
            // nudJogSecCont0Stage1
            // 
            this.nudJogSecCont0Stage1.Location = new System.Drawing.Point(53, 45);
            this.nudJogSecCont0Stage1.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogSecCont0Stage1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudJogSecCont0Stage1.Name = "nudJogSecCont0Stage1";
            this.nudJogSecCont0Stage1.Size = new System.Drawing.Size(50, 20);
            this.nudJogSecCont0Stage1.TabIndex = 6;
            this.nudJogSecCont0Stage1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudJogSecCont0Stage1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudJogSecCont0Stage1.Value = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogSecCont0Stage1.ValueChanged += new System.EventHandler(this.nudJogSecCont0Stage1_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Low";
            // 
            // nudJogPrimCont0Stage1
            // 
            this.nudJogPrimCont0Stage1.Location = new System.Drawing.Point(53, 19);
            this.nudJogPrimCont0Stage1.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudJogPrimCont0Stage1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudJogPrimCont0Stage1.Name = "nudJogPrimCont0Stage1";
            this.nudJogPrimCont0Stage1.Size = new System.Drawing.Size(50, 20);
            this.nudJogPrimCont0Stage1.TabIndex = 11;
            this.nudJogPrimCont0Stage1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudJogPrimCont0Stage1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudJogPrimCont0Stage1.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudJogPrimCont0Stage1.ValueChanged += new System.EventHandler(this.nudJogPrimCont0Stage1_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Motor Size";
            // 
            // cboMotorSizeCont0Stage1
            // 
            this.cboMotorSizeCont0Stage1.BackColor = System.Drawing.SystemColors.Window;
            this.cboMotorSizeCont0Stage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMotorSizeCont0Stage1.FormattingEnabled = true;
            this.cboMotorSizeCont0Stage1.Location = new System.Drawing.Point(9, 32);
            this.cboMotorSizeCont0Stage1.Name = "cboMotorSizeCont0Stage1";
            this.cboMotorSizeCont0Stage1.Size = new System.Drawing.Size(220, 21);
            this.cboMotorSizeCont0Stage1.TabIndex = 9;
            this.cboMotorSizeCont0Stage1.SelectionChangeCommitted += new System.EventHandler(this.cboMotorSizeCont0Stage1_SelectionChangeCommitted);
            // 
            // chkInvDirCont0Stage1
            // 
            this.chkInvDirCont0Stage1.AutoCheck = false;
            this.chkInvDirCont0Stage1.AutoSize = true;
            this.chkInvDirCont0Stage1.Location = new System.Drawing.Point(9, 59);
            this.chkInvDirCont0Stage1.Name = "chkInvDirCont0Stage1";
            this.chkInvDirCont0Stage1.Size = new System.Drawing.Size(98, 17);
            this.chkInvDirCont0Stage1.TabIndex = 13;
            this.chkInvDirCont0Stage1.Text = "Invert Direction";
            this.chkInvDirCont0Stage1.UseVisualStyleBackColor = true;
            this.chkInvDirCont0Stage1.Click += new System.EventHandler(this.chkInvDirCont0Stage1_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.grpCont2);
            this.groupBox10.Controls.Add(this.label13);
            this.groupBox10.Controls.Add(this.grpCont1);
            this.groupBox10.Controls.Add(this.label27);
            this.groupBox10.Controls.Add(this.cboBaudCont);
            this.groupBox10.Location = new System.Drawing.Point(10, 511);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(376, 135);
            this.groupBox10.TabIndex = 134;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Read/Write Controller Settings";
            // 
            // grpCont2
            // 
            this.grpCont2.Controls.Add(this.btnReadCont1);
            this.grpCont2.Controls.Add(this.btnWriteCont1);
            this.grpCont2.Location = new System.Drawing.Point(247, 19);
            this.grpCont2.Name = "grpCont2";
            this.grpCont2.Size = new System.Drawing.Size(120, 80);
            this.grpCont2.TabIndex = 141;
            this.grpCont2.TabStop = false;
            this.grpCont2.Text = "Controller 2";
            // 
            // btnReadCont1
            // 
            this.btnReadCont1.Location = new System.Drawing.Point(11, 19);
            this.btnReadCont1.Name = "btnReadCont1";
            this.btnReadCont1.Size = new System.Drawing.Size(100, 23);
            this.btnReadCont1.TabIndex = 132;
            this.btnReadCont1.Text = "Read Settings";
            this.btnReadCont1.UseVisualStyleBackColor = true;
            this.btnReadCont1.Click += new System.EventHandler(this.btnReadAllCont1_Click);
            // 
            // btnWriteCont1
            // 
            this.btnWriteCont1.Location = new System.Drawing.Point(11, 48);
            this.btnWriteCont1.Name = "btnWriteCont1";
            this.btnWriteCont1.Size = new System.Drawing.Size(100, 23);
            this.btnWriteCont1.TabIndex = 130;
            this.btnWriteCont1.Text = "Write Settings";
            this.btnWriteCont1.UseVisualStyleBackColor = true;
            this.btnWriteCont1.Click += new System.EventHandler(this.btnWriteCont1_Click);
            // 
            // label13
            // 
            this.label13.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label13.Location = new System.Drawing.Point(14, 102);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(353, 30);
            this.label13.TabIndex = 134;
            this.label13.Text = "Important: Controller settings must first be written to controller non-volatile memory to take effect.";
            // 
            // grpCont1
            // 
            this.grpCont1.Controls.Add(this.btnReadCont0);
            this.grpCont1.Controls.Add(this.btnWriteCont0);
            this.grpCont1.Location = new System.Drawing.Point(121, 19);
            this.grpCont1.Name = "grpCont1";
            this.grpCont1.Size = new System.Drawing.Size(120, 80);
            this.grpCont1.TabIndex = 140;
            this.grpCont1.TabStop = false;
            this.grpCont1.Text = "Controller 1";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(11, 19);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(58, 13);
            this.label27.TabIndex = 133;
            this.label27.Text = "Baud Rate";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox5);
            this.groupBox6.Controls.Add(this.groupBox1);
            this.groupBox6.Controls.Add(this.groupBox9);
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.groupBox2);
            this.groupBox6.Location = new System.Drawing.Point(12, 133);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(270, 625);
            this.groupBox6.TabIndex = 135;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Software Control Settings";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.grpSoftCont1Stage0);
            this.groupBox5.Controls.Add(this.grpSoftCont1Stage1);
            this.groupBox5.Location = new System.Drawing.Point(10, 265);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(250, 240);
            this.groupBox5.TabIndex = 137;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Controller 2";
            // 
            // grpSoftCont1Stage0
            // 
            this.grpSoftCont1Stage0.Controls.Add(this.chkInvHomeCont1Stage0);
            this.grpSoftCont1Stage0.Controls.Add(this.label17);
            this.grpSoftCont1Stage0.Controls.Add(this.cboPitchCont1Stage0);
            this.grpSoftCont1Stage0.Controls.Add(this.cboOrientCont1Stage0);
            this.grpSoftCont1Stage0.Controls.Add(this.label19);
            this.grpSoftCont1Stage0.Controls.Add(this.label21);
            this.grpSoftCont1Stage0.Controls.Add(this.txtNameCont1Stage0);
            this.grpSoftCont1Stage0.Location = new System.Drawing.Point(11, 19);
            this.grpSoftCont1Stage0.Name = "grpSoftCont1Stage0";
            this.grpSoftCont1Stage0.Size = new System.Drawing.Size(230, 102);
            this.grpSoftCont1Stage0.TabIndex = 134;
            this.grpSoftCont1Stage0.TabStop = false;
            this.grpSoftCont1Stage0.Text = "Stage 1";
            // 
            // chkInvHomeCont1Stage0
            // 
            this.chkInvHomeCont1Stage0.AutoCheck = false;
            this.chkInvHomeCont1Stage0.AutoSize = true;
            this.chkInvHomeCont1Stage0.Location = new System.Drawing.Point(140, 73);
            this.chkInvHomeCont1Stage0.Name = "chkInvHomeCont1Stage0";
            this.chkInvHomeCont1Stage0.Size = new System.Drawing.Size(84, 17);
            this.chkInvHomeCont1Stage0.TabIndex = 25;
            this.chkInvHomeCont1Stage0.Text = "Invert Home";
            this.chkInvHomeCont1Stage0.UseVisualStyleBackColor = true;
            this.chkInvHomeCont1Stage0.Click += new System.EventHandler(this.chkInvHomeCont1Stage0_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(137, 14);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 13);
            this.label17.TabIndex = 14;
            this.label17.Text = "Lead Screw Pitch";
            // 
            // cboPitchCont1Stage0
            // 
            this.cboPitchCont1Stage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPitchCont1Stage0.FormattingEnabled = true;
            this.cboPitchCont1Stage0.Location = new System.Drawing.Point(140, 30);
            this.cboPitchCont1Stage0.Name = "cboPitchCont1Stage0";
            this.cboPitchCont1Stage0.Size = new System.Drawing.Size(80, 21);
            this.cboPitchCont1Stage0.TabIndex = 15;
            this.cboPitchCont1Stage0.SelectionChangeCommitted += new System.EventHandler(this.cboPitchCont1Stage0_SelectionChangeCommitted);
            // 
            // cboOrientCont1Stage0
            // 
            this.cboOrientCont1Stage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrientCont1Stage0.FormattingEnabled = true;
            this.cboOrientCont1Stage0.Location = new System.Drawing.Point(9, 72);
            this.cboOrientCont1Stage0.Name = "cboOrientCont1Stage0";
            this.cboOrientCont1Stage0.Size = new System.Drawing.Size(120, 21);
            this.cboOrientCont1Stage0.TabIndex = 22;
            this.cboOrientCont1Stage0.SelectionChangeCommitted += new System.EventHandler(this.cboOrientCont1Stage0_SelectionChangeCommitted);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 56);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(58, 13);
            this.label19.TabIndex = 21;
            this.label19.Text = "Orientation";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 13);
            this.label21.TabIndex = 20;
            this.label21.Text = "Name";
            // 
            // txtNameCont1Stage0
            // 
            this.txtNameCont1Stage0.Location = new System.Drawing.Point(9, 32);
            this.txtNameCont1Stage0.Name = "txtNameCont1Stage0";
            this.txtNameCont1Stage0.Size = new System.Drawing.Size(120, 20);
            this.txtNameCont1Stage0.TabIndex = 19;
            this.txtNameCont1Stage0.TextChanged += new System.EventHandler(this.txtNameCont1Stage0_TextChanged);
            this.txtNameCont1Stage0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNameCont1Stage0_KeyPress);
            // 
            // grpSoftCont1Stage1
            // 
            this.grpSoftCont1Stage1.Controls.Add(this.chkInvHomeCont1Stage1);
            this.grpSoftCont1Stage1.Controls.Add(this.label23);
            this.grpSoftCont1Stage1.Controls.Add(this.cboPitchCont1Stage1);
            this.grpSoftCont1Stage1.Controls.Add(this.cboOrientCont1Stage1);
            this.grpSoftCont1Stage1.Controls.Add(this.label25);
            this.grpSoftCont1Stage1.Controls.Add(this.label26);
            this.grpSoftCont1Stage1.Controls.Add(this.txtNameCont1Stage1);
            this.grpSoftCont1Stage1.Location = new System.Drawing.Point(11, 127);
            this.grpSoftCont1Stage1.Name = "grpSoftCont1Stage1";
            this.grpSoftCont1Stage1.Size = new System.Drawing.Size(230, 102);
            this.grpSoftCont1Stage1.TabIndex = 135;
            this.grpSoftCont1Stage1.TabStop = false;
            this.grpSoftCont1Stage1.Text = "Stage 2";
            // 
            // chkInvHomeCont1Stage1
            // 
            this.chkInvHomeCont1Stage1.AutoCheck = false;
            this.chkInvHomeCont1Stage1.AutoSize = true;
            this.chkInvHomeCont1Stage1.Location = new System.Drawing.Point(140, 73);
            this.chkInvHomeCont1Stage1.Name = "chkInvHomeCont1Stage1";
            this.chkInvHomeCont1Stage1.Size = new System.Drawing.Size(84, 17);
            this.chkInvHomeCont1Stage1.TabIndex = 25;
            this.chkInvHomeCont1Stage1.Text = "Invert Home";
            this.chkInvHomeCont1Stage1.UseVisualStyleBackColor = true;
            this.chkInvHomeCont1Stage1.Click += new System.EventHandler(this.chkInvHomeCont1Stage1_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(137, 14);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(91, 13);
            this.label23.TabIndex = 14;
            this.label23.Text = "Lead Screw Pitch";
            // 
            // cboPitchCont1Stage1
            // 
            this.cboPitchCont1Stage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPitchCont1Stage1.FormattingEnabled = true;
            this.cboPitchCont1Stage1.Location = new System.Drawing.Point(140, 30);
            this.cboPitchCont1Stage1.Name = "cboPitchCont1Stage1";
            this.cboPitchCont1Stage1.Size = new System.Drawing.Size(80, 21);
            this.cboPitchCont1Stage1.TabIndex = 15;
            this.cboPitchCont1Stage1.SelectionChangeCommitted += new System.EventHandler(this.cboPitchCont1Stage1_SelectionChangeCommitted);
            // 
            // cboOrientCont1Stage1
            // 
            this.cboOrientCont1Stage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrientCont1Stage1.FormattingEnabled = true;
            this.cboOrientCont1Stage1.Location = new System.Drawing.Point(9, 72);
            this.cboOrientCont1Stage1.Name = "cboOrientCont1Stage1";
            this.cboOrientCont1Stage1.Size = new System.Drawing.Size(120, 21);
            this.cboOrientCont1Stage1.TabIndex = 22;
            this.cboOrientCont1Stage1.SelectionChangeCommitted += new System.EventHandler(this.cboOrientCont1Stage1_SelectionChangeCommitted);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 56);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(58, 13);
            this.label25.TabIndex = 21;
            this.label25.Text = "Orientation";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 16);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(35, 13);
            this.label26.TabIndex = 20;
            this.label26.Text = "Name";
            // 
            // txtNameCont1Stage1
            // 
            this.txtNameCont1Stage1.Location = new System.Drawing.Point(9, 32);
            this.txtNameCont1Stage1.Name = "txtNameCont1Stage1";
            this.txtNameCont1Stage1.Size = new System.Drawing.Size(120, 20);
            this.txtNameCont1Stage1.TabIndex = 19;
            this.txtNameCont1Stage1.TextChanged += new System.EventHandler(this.txtNameCont1Stage1_TextChanged);
            this.txtNameCont1Stage1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNameCont1Stage1_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grpSoftCont0Stage0);
            this.groupBox1.Controls.Add(this.grpSoftCont0Stage1);
            this.groupBox1.Location = new System.Drawing.Point(10, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(250, 240);
            this.groupBox1.TabIndex = 136;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Controller 1";
            // 
            // grpSoftCont0Stage0
            // 
            this.grpSoftCont0Stage0.Controls.Add(this.chkInvHomeCont0Stage0);
            this.grpSoftCont0Stage0.Controls.Add(this.label43);
            this.grpSoftCont0Stage0.Controls.Add(this.cboPitchCont0Stage0);
            this.grpSoftCont0Stage0.Controls.Add(this.cboOrientCont0Stage0);
            this.grpSoftCont0Stage0.Controls.Add(this.label49);
            this.grpSoftCont0Stage0.Controls.Add(this.label50);
            this.grpSoftCont0Stage0.Controls.Add(this.txtNameCont0Stage0);
            this.grpSoftCont0Stage0.Location = new System.Drawing.Point(11, 19);
            this.grpSoftCont0Stage0.Name = "grpSoftCont0Stage0";
            this.grpSoftCont0Stage0.Size = new System.Drawing.Size(230, 102);
            this.grpSoftCont0Stage0.TabIndex = 11;
            this.grpSoftCont0Stage0.TabStop = false;
            this.grpSoftCont0Stage0.Text = "Stage 1";
            // 
            // chkInvHomeCont0Stage0
            // 
            this.chkInvHomeCont0Stage0.AutoCheck = false;
            this.chkInvHomeCont0Stage0.AutoSize = true;
            this.chkInvHomeCont0Stage0.Location = new System.Drawing.Point(140, 74);
            this.chkInvHomeCont0Stage0.Name = "chkInvHomeCont0Stage0";
            this.chkInvHomeCont0Stage0.Size = new System.Drawing.Size(84, 17);
            this.chkInvHomeCont0Stage0.TabIndex = 24;
            this.chkInvHomeCont0Stage0.Text = "Invert Home";
            this.chkInvHomeCont0Stage0.UseVisualStyleBackColor = true;
            this.chkInvHomeCont0Stage0.Click += new System.EventHandler(this.chkInvHomeCont0Stage0_Click);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(137, 15);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(91, 13);
            this.label43.TabIndex = 14;
            this.label43.Text = "Lead Screw Pitch";
            // 
            // cboPitchCont0Stage0
            // 
            this.cboPitchCont0Stage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPitchCont0Stage0.FormattingEnabled = true;
            this.cboPitchCont0Stage0.Location = new System.Drawing.Point(140, 31);
            this.cboPitchCont0Stage0.Name = "cboPitchCont0Stage0";
            this.cboPitchCont0Stage0.Size = new System.Drawing.Size(80, 21);
            this.cboPitchCont0Stage0.TabIndex = 15;
            this.cboPitchCont0Stage0.SelectionChangeCommitted += new System.EventHandler(this.cboPitchCont0Stage0_SelectionChangeCommitted);
            // 
            // cboOrientCont0Stage0
            // 
            this.cboOrientCont0Stage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrientCont0Stage0.FormattingEnabled = true;
            this.cboOrientCont0Stage0.Location = new System.Drawing.Point(9, 72);
            this.cboOrientCont0Stage0.Name = "cboOrientCont0Stage0";
            this.cboOrientCont0Stage0.Size = new System.Drawing.Size(120, 21);
            this.cboOrientCont0Stage0.TabIndex = 22;
            this.cboOrientCont0Stage0.SelectionChangeCommitted += new System.EventHandler(this.cboOrientCont0Stage0_SelectionChangeCommitted);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(6, 56);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(58, 13);
            this.label49.TabIndex = 21;
            this.label49.Text = "Orientation";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(6, 16);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(35, 13);
            this.label50.TabIndex = 20;
            this.label50.Text = "Name";
            // 
            // txtNameCont0Stage0
            // 
            this.txtNameCont0Stage0.Location = new System.Drawing.Point(9, 32);
            this.txtNameCont0Stage0.Name = "txtNameCont0Stage0";
            this.txtNameCont0Stage0.Size = new System.Drawing.Size(120, 20);
            this.txtNameCont0Stage0.TabIndex = 19;
            this.txtNameCont0Stage0.TextChanged += new System.EventHandler(this.txtNameCont0Stage0_TextChanged);
            this.txtNameCont0Stage0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNameCont0Stage0_KeyPress);
            // 
            // grpSoftCont0Stage1
            // 
            this.grpSoftCont0Stage1.Controls.Add(this.chkInvHomeCont0Stage1);
            this.grpSoftCont0Stage1.Controls.Add(this.label12);
            this.grpSoftCont0Stage1.Controls.Add(this.cboPitchCont0Stage1);
            this.grpSoftCont0Stage1.Controls.Add(this.cboOrientCont0Stage1);
            this.grpSoftCont0Stage1.Controls.Add(this.label14);
            this.grpSoftCont0Stage1.Controls.Add(this.label16);
            this.grpSoftCont0Stage1.Controls.Add(this.txtNameCont0Stage1);
            this.grpSoftCont0Stage1.Location = new System.Drawing.Point(11, 127);
            this.grpSoftCont0Stage1.Name = "grpSoftCont0Stage1";
            this.grpSoftCont0Stage1.Size = new System.Drawing.Size(230, 102);
            this.grpSoftCont0Stage1.TabIndex = 133;
            this.grpSoftCont0Stage1.TabStop = false;
            this.grpSoftCont0Stage1.Text = "Stage 2";
            // 
            // chkInvHomeCont0Stage1
            // 
            this.chkInvHomeCont0Stage1.AutoCheck = false;
            this.chkInvHomeCont0Stage1.AutoSize = true;
            this.chkInvHomeCont0Stage1.Location = new System.Drawing.Point(140, 73);
            this.chkInvHomeCont0Stage1.Name = "chkInvHomeCont0Stage1";
            this.chkInvHomeCont0Stage1.Size = new System.Drawing.Size(84, 17);
            this.chkInvHomeCont0Stage1.TabIndex = 25;
            this.chkInvHomeCont0Stage1.Text = "Invert Home";
            this.chkInvHomeCont0Stage1.UseVisualStyleBackColor = true;
            this.chkInvHomeCont0Stage1.Click += new System.EventHandler(this.chkInvHomeCont0Stage1_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(137, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 14;
            this.label12.Text = "Lead Screw Pitch";
            // 
            // cboPitchCont0Stage1
            // 
            this.cboPitchCont0Stage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPitchCont0Stage1.FormattingEnabled = true;
            this.cboPitchCont0Stage1.Location = new System.Drawing.Point(140, 30);
            this.cboPitchCont0Stage1.Name = "cboPitchCont0Stage1";
            this.cboPitchCont0Stage1.Size = new System.Drawing.Size(80, 21);
            this.cboPitchCont0Stage1.TabIndex = 15;
            this.cboPitchCont0Stage1.SelectionChangeCommitted += new System.EventHandler(this.cboPitchCont0Stage1_SelectionChangeCommitted);
            // 
            // cboOrientCont0Stage1
            // 
            this.cboOrientCont0Stage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrientCont0Stage1.FormattingEnabled = true;
            this.cboOrientCont0Stage1.Location = new System.Drawing.Point(9, 72);
            this.cboOrientCont0Stage1.Name = "cboOrientCont0Stage1";
            this.cboOrientCont0Stage1.Size = new System.Drawing.Size(120, 21);
            this.cboOrientCont0Stage1.TabIndex = 22;
            this.cboOrientCont0Stage1.SelectionChangeCommitted += new System.EventHandler(this.cboOrientCont0Stage1_SelectionChangeCommitted);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 56);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(58, 13);
            this.label14.TabIndex = 21;
            this.label14.Text = "Orientation";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 16);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 13);
            this.label16.TabIndex = 20;
            this.label16.Text = "Name";
            // 
            // txtNameCont0Stage1
            // 
            this.txtNameCont0Stage1.Location = new System.Drawing.Point(9, 32);
            this.txtNameCont0Stage1.Name = "txtNameCont0Stage1";
            this.txtNameCont0Stage1.Size = new System.Drawing.Size(120, 20);
            this.txtNameCont0Stage1.TabIndex = 19;
            this.txtNameCont0Stage1.TextChanged += new System.EventHandler(this.txtNameCont0Stage1_TextChanged);
            this.txtNameCont0Stage1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNameCont0Stage1_KeyPress);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.nudJogLimit);
            this.groupBox9.Location = new System.Drawing.Point(150, 511);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(110, 49);
            this.groupBox9.TabIndex = 132;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Jog Limit [mm]";
            // 
            // nudJogLimit
            // 
            this.nudJogLimit.DecimalPlaces = 3;
            this.nudJogLimit.Location = new System.Drawing.Point(11, 21);
            this.nudJogLimit.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudJogLimit.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
            this.nudJogLimit.Name = "nudJogLimit";
            this.nudJogLimit.Size = new System.Drawing.Size(70, 20);
            this.nudJogLimit.TabIndex = 43;
            this.nudJogLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudJogLimit.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudJogLimit.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudJogLimit.ValueChanged += new System.EventHandler(this.nudJogLimit_ValueChanged);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label40);
            this.groupBox8.Controls.Add(this.nudOnlineHi);
            this.groupBox8.Controls.Add(this.label44);
            this.groupBox8.Controls.Add(this.nudOnlineMed);
            this.groupBox8.Controls.Add(this.label47);
            this.groupBox8.Controls.Add(this.nudOnlineLow);
            this.groupBox8.Location = new System.Drawing.Point(10, 511);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(130, 105);
            this.groupBox8.TabIndex = 22;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Online Speed [stp/s]";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(11, 76);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(29, 13);
            this.label40.TabIndex = 23;
            this.label40.Text = "High";
            // 
            // nudOnlineHi
            // 
            this.nudOnlineHi.Location = new System.Drawing.Point(43, 74);
            this.nudOnlineHi.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudOnlineHi.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudOnlineHi.Name = "nudOnlineHi";
            this.nudOnlineHi.Size = new System.Drawing.Size(50, 20);
            this.nudOnlineHi.TabIndex = 21;
            this.nudOnlineHi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOnlineHi.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudOnlineHi.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudOnlineHi.ValueChanged += new System.EventHandler(this.nudOnlineHi_ValueChanged);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(11, 50);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(28, 13);
            this.label44.TabIndex = 20;
            this.label44.Text = "Med";
            // 
            // nudOnlineMed
            // 
            this.nudOnlineMed.Location = new System.Drawing.Point(43, 48);
            this.nudOnlineMed.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudOnlineMed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudOnlineMed.Name = "nudOnlineMed";
            this.nudOnlineMed.Size = new System.Drawing.Size(50, 20);
            this.nudOnlineMed.TabIndex = 18;
            this.nudOnlineMed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOnlineMed.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudOnlineMed.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudOnlineMed.ValueChanged += new System.EventHandler(this.nudOnlineMed_ValueChanged);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(11, 24);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(27, 13);
            this.label47.TabIndex = 17;
            this.label47.Text = "Low";
            // 
            // nudOnlineLow
            // 
            this.nudOnlineLow.Location = new System.Drawing.Point(43, 22);
            this.nudOnlineLow.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.nudOnlineLow.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudOnlineLow.Name = "nudOnlineLow";
            this.nudOnlineLow.Size = new System.Drawing.Size(50, 20);
            this.nudOnlineLow.TabIndex = 15;
            this.nudOnlineLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOnlineLow.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudOnlineLow.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.nudOnlineLow.ValueChanged += new System.EventHandler(this.nudOnlineLow_ValueChanged);
            // 
            // chkEnableCont0Stage1
            // 
            this.chkEnableCont0Stage1.AutoCheck = false;
            this.chkEnableCont0Stage1.AutoSize = true;
            this.chkEnableCont0Stage1.Location = new System.Drawing.Point(11, 42);
            this.chkEnableCont0Stage1.Name = "chkEnableCont0Stage1";
            this.chkEnableCont0Stage1.Size = new System.Drawing.Size(63, 17);
            this.chkEnableCont0Stage1.TabIndex = 26;
            this.chkEnableCont0Stage1.Text = "Stage 2";
            this.chkEnableCont0Stage1.UseVisualStyleBackColor = true;
            this.chkEnableCont0Stage1.Click += new System.EventHandler(this.chkEnableCont0Stage1_Click);
            // 
            // chkEnableCont0Stage0
            // 
            this.chkEnableCont0Stage0.AutoCheck = false;
            this.chkEnableCont0Stage0.AutoSize = true;
            this.chkEnableCont0Stage0.Location = new System.Drawing.Point(11, 19);
            this.chkEnableCont0Stage0.Name = "chkEnableCont0Stage0";
            this.chkEnableCont0Stage0.Size = new System.Drawing.Size(63, 17);
            this.chkEnableCont0Stage0.TabIndex = 25;
            this.chkEnableCont0Stage0.Text = "Stage 1";
            this.chkEnableCont0Stage0.UseVisualStyleBackColor = true;
            this.chkEnableCont0Stage0.Click += new System.EventHandler(this.chkEnableCont0Stage0_Click);
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.chkEnableCont1Stage1);
            this.groupBox16.Controls.Add(this.chkEnableCont1Stage0);
            this.groupBox16.Location = new System.Drawing.Point(97, 19);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(85, 70);
            this.groupBox16.TabIndex = 139;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Controller 2";
            // 
            // chkEnableCont1Stage1
            // 
            this.chkEnableCont1Stage1.AutoCheck = false;
            this.chkEnableCont1Stage1.AutoSize = true;
            this.chkEnableCont1Stage1.Location = new System.Drawing.Point(11, 42);
            this.chkEnableCont1Stage1.Name = "chkEnableCont1Stage1";
            this.chkEnableCont1Stage1.Size = new System.Drawing.Size(63, 17);
            this.chkEnableCont1Stage1.TabIndex = 26;
            this.chkEnableCont1Stage1.Text = "Stage 2";
            this.chkEnableCont1Stage1.UseVisualStyleBackColor = true;
            this.chkEnableCont1Stage1.Click += new System.EventHandler(this.chkEnableCont1Stage1_Click);
            // 
            // chkEnableCont1Stage0
            // 
            this.chkEnableCont1Stage0.AutoCheck = false;
            this.chkEnableCont1Stage0.AutoSize = true;
            this.chkEnableCont1Stage0.Location = new System.Drawing.Point(11, 19);
            this.chkEnableCont1Stage0.Name = "chkEnableCont1Stage0";
            this.chkEnableCont1Stage0.Size = new System.Drawing.Size(63, 17);
            this.chkEnableCont1Stage0.TabIndex = 25;
            this.chkEnableCont1Stage0.Text = "Stage 1";
            this.chkEnableCont1Stage0.UseVisualStyleBackColor = true;
            this.chkEnableCont1Stage0.Click += new System.EventHandler(this.chkEnableCont1Stage0_Click);
            // 
            // groupBox21
            // 
            this.groupBox21.Controls.Add(this.chkEnableCont0Stage0);
            this.groupBox21.Controls.Add(this.chkEnableCont0Stage1);
            this.groupBox21.Location = new System.Drawing.Point(6, 19);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new System.Drawing.Size(85, 70);
            this.groupBox21.TabIndex = 140;
            this.groupBox21.TabStop = false;
            this.groupBox21.Text = "Controller 1";
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.groupBox21);
            this.groupBox22.Controls.Add(this.groupBox16);
            this.groupBox22.Location = new System.Drawing.Point(488, 32);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(195, 96);
            this.groupBox22.TabIndex = 141;
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "Enable Linear Stages";
            // 
            // sepExit
            // 
            this.sepExit.Name = "sepExit";
            this.sepExit.Size = new System.Drawing.Size(178, 6);
            // 
            // vStageSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 798);
            this.Controls.Add(this.groupBox22);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox19);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.mstStageSetup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstStageSetup;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vStageSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Linear Stage Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vStageSetup_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vStageSetup_FormClosed);
            this.Load += new System.EventHandler(this.vStageSetup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vStageSetup_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vStageSetup_KeyPress);
            this.mstStageSetup.ResumeLayout(false);
            this.mstStageSetup.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudComDelay)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.grpFirmCont1Stage0.ResumeLayout(false);
            this.grpFirmCont1Stage0.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogSecCont1Stage0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogPrimCont1Stage0)).EndInit();
            this.grpFirmCont1Stage1.ResumeLayout(false);
            this.grpFirmCont1Stage1.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogSecCont1Stage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogPrimCont1Stage1)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.grpFirmCont0Stage0.ResumeLayout(false);
            this.grpFirmCont0Stage0.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogSecCont0Stage0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogPrimCont0Stage0)).EndInit();
            this.grpFirmCont0Stage1.ResumeLayout(false);
            this.grpFirmCont0Stage1.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogSecCont0Stage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudJogPrimCont0Stage1)).EndInit();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.grpCont2.ResumeLayout(false);
            this.grpCont1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.grpSoftCont1Stage0.ResumeLayout(false);
            this.grpSoftCont1Stage0.PerformLayout();
            this.grpSoftCont1Stage1.ResumeLayout(false);
            this.grpSoftCont1Stage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.grpSoftCont0Stage0.ResumeLayout(false);
            this.grpSoftCont0Stage0.PerformLayout();
            this.grpSoftCont0Stage1.ResumeLayout(false);
            this.grpSoftCont0Stage1.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudJogLimit)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOnlineHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOnlineMed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOnlineLow)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CustomMenuStrip.cusMenuStrip mstStageSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkBacklashEnable;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cboComPortCont0;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.ComboBox cboBaudCompCont0;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudComDelay;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button btnWriteCont0;
        private System.Windows.Forms.Button btnReadCont0;
        private System.Windows.Forms.ComboBox cboBaudCont;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox grpFirmCont0Stage0;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cboMotorSizeCont0Stage0;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown nudJogSecCont0Stage0;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.NumericUpDown nudJogPrimCont0Stage0;
        private System.Windows.Forms.CheckBox chkInvDirCont0Stage0;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox grpSoftCont0Stage0;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox cboPitchCont0Stage0;
        private System.Windows.Forms.ComboBox cboOrientCont0Stage0;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox txtNameCont0Stage0;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.NumericUpDown nudJogLimit;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.NumericUpDown nudOnlineHi;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.NumericUpDown nudOnlineMed;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.NumericUpDown nudOnlineLow;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox grpFirmCont1Stage1;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudJogSecCont1Stage1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown nudJogPrimCont1Stage1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cboMotorSizeCont1Stage1;
        private System.Windows.Forms.CheckBox chkInvDirCont1Stage1;
        private System.Windows.Forms.GroupBox grpFirmCont1Stage0;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudJogSecCont1Stage0;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudJogPrimCont1Stage0;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboMotorSizeCont1Stage0;
        private System.Windows.Forms.CheckBox chkInvDirCont1Stage0;
        private System.Windows.Forms.GroupBox grpFirmCont0Stage1;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudJogSecCont0Stage1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudJogPrimCont0Stage1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboMotorSizeCont0Stage1;
        private System.Windows.Forms.CheckBox chkInvDirCont0Stage1;
        private System.Windows.Forms.GroupBox grpSoftCont1Stage1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cboPitchCont1Stage1;
        private System.Windows.Forms.ComboBox cboOrientCont1Stage1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txtNameCont1Stage1;
        private System.Windows.Forms.GroupBox grpSoftCont1Stage0;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cboPitchCont1Stage0;
        private System.Windows.Forms.ComboBox cboOrientCont1Stage0;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtNameCont1Stage0;
        private System.Windows.Forms.GroupBox grpSoftCont0Stage1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cboPitchCont0Stage1;
        private System.Windows.Forms.ComboBox cboOrientCont0Stage1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtNameCont0Stage1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox chkInvHomeCont0Stage0;
        private System.Windows.Forms.CheckBox chkInvHomeCont1Stage1;
        private System.Windows.Forms.CheckBox chkInvHomeCont1Stage0;
        private System.Windows.Forms.CheckBox chkInvHomeCont0Stage1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cboComPortCont1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.CheckBox chkEnableCont0Stage1;
        private System.Windows.Forms.CheckBox chkEnableCont0Stage0;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.CheckBox chkEnableCont1Stage1;
        private System.Windows.Forms.CheckBox chkEnableCont1Stage0;
        private System.Windows.Forms.GroupBox grpCont1;
        private System.Windows.Forms.GroupBox grpCont2;
        private System.Windows.Forms.Button btnReadCont1;
        private System.Windows.Forms.Button btnWriteCont1;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.ComboBox cboBaudCompCont1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.CheckBox chkConnectOnline;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenSetupSettings;
        private System.Windows.Forms.ToolStripSeparator sepExit;
    }
}
