using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvAtomSDK
{
    partial class vAtomSDK : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mstAtomSDK = new CustomMenuStrip.cusMenuStrip();
            this.ExportToolStripMenuItem = new ToolStripMenuItem();
            this.mnuExit = new ToolStripMenuItem();
            this.groupBox1 = new GroupBox();
            this.label43 = new Label();
            this.cboBaudRate = new ComboBox();
            this.btnCConfigSetPort = new Button();
            this.btnCConfigCheckCam = new Button();
            this.btnCConfigCheckCam1 = new Button();
            this.chkComConnected = new CheckBox();
            this.btnGetAllSettings = new Button();
            this.label3 = new Label();
            this.groupBox8 = new GroupBox();
            this.btnCConfigGetCurrentBaudRate_E = new Button();
            this.lblGetBaudRate = new Label();
            this.btnCConfigSetBaudRate_E = new Button();
            this.groupBox18 = new GroupBox();
            this.btnCConfigCloseCam = new Button();
            this.btnCConfigShutdownCam = new Button();
            this.groupBox17 = new GroupBox();
            this.btnCConfigSetDefault = new Button();
            this.btnCConfigResetFactoryDefault = new Button();
            this.groupBox27 = new GroupBox();
            this.btnCConfigCheckCamMode_E = new Button();
            this.lblCheckCamMode = new Label();
            this.chkSetCamMode = new CheckBox();
            this.btnCConfigEnableUserMode = new Button();
            this.btnCConfigEnableFactoryMode = new Button();
            this.label34 = new Label();
            this.txtCurrentPassword = new TextBox();
            this.label35 = new Label();
            this.txtNewPassword = new TextBox();
            this.btnCConfigUpdateFactoryModePwd = new Button();
            this.label33 = new Label();
            this.groupBox3 = new GroupBox();
            this.btnCConfigGetCameraModel = new Button();
            this.lblGetCameraModel = new Label();
            this.btnCConfigGetSerialNumber = new Button();
            this.lblGetSerialNumber = new Label();
            this.btnCConfigGetRevision = new Button();
            this.lblGetFirmVersion = new Label();
            this.btnCConfigGetBoardNumber = new Button();
            this.lblGetBoardNumber = new Label();
            this.btnCConfigGetCamManufactureDate = new Button();
            this.lblGetCamManufactureDate = new Label();
            this.btnCConfigGetFirmwareUpdateDate = new Button();
            this.lblGetFirmwareUpdateDate = new Label();
            this.btnCConfigGetSensorId = new Button();
            this.lblGetSensorId = new Label();
            this.btnCConfigGetDLLVersion = new Button();
            this.lblGetDLLVersion = new Label();
            this.btnGetAllCameraInfo = new Button();
            this.groupBox4 = new GroupBox();
            this.label1 = new Label();
            this.lblGetCommType = new Label();
            this.groupBox5 = new GroupBox();
            this.btnCConfigGetCamSessionTime = new Button();
            this.lblGetCamSessionTime = new Label();
            this.label31 = new Label();
            this.groupBox6 = new GroupBox();
            this.btnCConfigGetFPATemp = new Button();
            this.lblGetFPATemp = new Label();
            this.label2 = new Label();
            this.btnCConfigGetSysTemp = new Button();
            this.lblGetSysTemp = new Label();
            this.label4 = new Label();
            this.btnGetAllTemps = new Button();
            this.groupBox2 = new GroupBox();
            this.btnCConfigGetShutterPosition = new Button();
            this.chkGetShutterPosition = new CheckBox();
            this.btnCConfigSetShutterPosition_Open = new Button();
            this.btnCConfigSetShutterPosition_Close = new Button();
            this.chkSetShutterPosition = new CheckBox();
            this.btnGetAllShutter = new Button();
            this.groupBox25 = new GroupBox();
            this.btnCConfigGetShutterPulseWidth = new Button();
            this.lblGetShutterPulseWidth = new Label();
            this.label32 = new Label();
            this.trbSetShutterPulseWidth = new TrackBar();
            this.lblSetShutterPulseWidth = new Label();
            this.btnCConfigSetShutterPulseWidth = new Button();
            this.groupBox7 = new GroupBox();
            this.btnCConfigGetFPAVSK = new Button();
            this.lblGetVSK = new Label();
            this.label5 = new Label();
            this.btnCConfigGetFPAGSK = new Button();
            this.lblGetGSK = new Label();
            this.label6 = new Label();
            this.btnCConfigGetFPAGSK_I = new Button();
            this.lblGetGSKI = new Label();
            this.label15 = new Label();
            this.btnCConfigGetFPAGFID = new Button();
            this.lblGetGFID = new Label();
            this.label16 = new Label();
            this.btnGetAllFPAControl = new Button();
            this.groupBox26 = new GroupBox();
            this.nudSetVSK = new NumericUpDown();
            this.btnCConfigSetFPAVSK = new Button();
            this.label17 = new Label();
            this.nudSetGSK = new NumericUpDown();
            this.btnCConfigSetFPAGSK = new Button();
            this.label18 = new Label();
            this.nudSetGFID = new NumericUpDown();
            this.btnCConfigSetFPAGFID = new Button();
            this.label19 = new Label();
            this.groupBox11 = new GroupBox();
            this.nudSetVRef = new NumericUpDown();
            this.btnCConfigSetVRef = new Button();
            this.label22 = new Label();
            this.groupBox9 = new GroupBox();
            this.btnCConfigGetCurrentGainMode_E = new Button();
            this.lblGetGainMode = new Label();
            this.cboSetGainMode = new ComboBox();
            this.btnCConfigSetGainMode_E = new Button();
            this.groupBox10 = new GroupBox();
            this.btnCConfigGetFPS_E = new Button();
            this.lblGetFPS = new Label();
            this.cboSetFPS = new ComboBox();
            this.btnCConfigSetFPS_E = new Button();
            this.label14 = new Label();
            this.groupBox12 = new GroupBox();
            this.btnCConfigGetIntegrationTime = new Button();
            this.lblGetIntTime = new Label();
            this.label25 = new Label();
            this.nudSetIntTime = new NumericUpDown();
            this.btnCConfigSetIntegrationTime = new Button();
            this.label26 = new Label();
            this.groupBox13 = new GroupBox();
            this.btnCConfigGet1NUCMode_E = new Button();
            this.lblGet1NUCMode = new Label();
            this.cboSet1NUCMode = new ComboBox();
            this.btnCConfigSet1NUCMode_E = new Button();
            this.btnCConfigGetApply1NUCMode = new Button();
            this.lblGetApply1NUC = new Label();
            this.btnCConfigApply1NUC_True = new Button();
            this.btnCConfigApply1NUC_False = new Button();
            this.chkApply1NUC = new CheckBox();
            this.btnGetAll1NUC = new Button();
            this.groupBox14 = new GroupBox();
            this.CConfigGetBPR = new Button();
            this.chkGetBpr = new CheckBox();
            this.btnCConfigSetBPR_True = new Button();
            this.btnCConfigSetBPR_False = new Button();
            this.chkSetBpr = new CheckBox();
            this.groupBox15 = new GroupBox();
            this.btnCConfigGetGainNUC = new Button();
            this.chkGetGainNUC = new CheckBox();
            this.btnCConfigSetGainNUC_True = new Button();
            this.btnCConfigSetGainNUC_False = new Button();
            this.chkSetGainNUC = new CheckBox();
            this.btnCConfigGetOffsetNUC = new Button();
            this.chkGetOffsetNUC = new CheckBox();
            this.btnCConfigSetOffsetNUC_True = new Button();
            this.btnCConfigSetOffsetNUC_False = new Button();
            this.chkSetOffsetNUC = new CheckBox();
            this.btnGetAllNUC = new Button();
            this.groupBox16 = new GroupBox();
            this.btnCConfigGetTableSwitchingMode_E = new Button();
            this.lblGetTableSwitchingMode = new Label();
            this.cboSetTableSwitchingMode = new ComboBox();
            this.btnCConfigSetTableSwitchingMode_E = new Button();
            this.groupBox19 = new GroupBox();
            this.btnCProGetAGCMode_E = new Button();
            this.lblGetAGCMode = new Label();
            this.cboSetAGCMode = new ComboBox();
            this.btnCProSetAGCMode_E = new Button();
            this.groupBox20 = new GroupBox();
            this.btnCVidGetVideoOrientationType_E = new Button();
            this.lblGetVideoOrientation = new Label();
            this.cboSetVideoOrientation = new ComboBox();
            this.btnCVidSetVideoOrientationType_E = new Button();
            this.groupBox23 = new GroupBox();
            this.btnCVidGetTestPatternType_E = new Button();
            this.lblGetTestPattern = new Label();
            this.cboSetTestPattern = new ComboBox();
            this.btnCVidSetTestPattern_E = new Button();
            this.groupBox22 = new GroupBox();
            this.btnCVidGetSmoothenFilterMode = new Button();
            this.chkGetSmoothen = new CheckBox();
            this.btnCVidSetSmoothenFilterMode_True = new Button();
            this.btnCVidSetSmoothenFilterMode_False = new Button();
            this.chkSetSmoothen = new CheckBox();
            this.groupBox24 = new GroupBox();
            this.btnCVidGetSharpenFilterMode = new Button();
            this.chkGetSharpen = new CheckBox();
            this.btnCVidSetSharpenFilter_True = new Button();
            this.btnCVidSetSharpenFilter_False = new Button();
            this.chkSetSharpen = new CheckBox();
            this.groupBox21 = new GroupBox();
            this.btnGetAllVideo = new Button();
            this.label7 = new Label();
            this.label10 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label12 = new Label();
            this.label11 = new Label();
            this.label13 = new Label();
            this.label21 = new Label();
            this.label20 = new Label();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.label29 = new Label();
            this.label30 = new Label();
            this.label36 = new Label();
            this.label37 = new Label();
            this.label38 = new Label();
            this.label39 = new Label();
            this.label40 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.trbSetShutterPulseWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetVSK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetGSK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetGFID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetVRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetIntTime)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.SuspendLayout();
            // 
            // mstAtomSDK
            // 
            this.mstAtomSDK.Name = "mstAtomSDK";
            this.mstAtomSDK.TabIndex = 0;
            this.mstAtomSDK.Items.AddRange(new ToolStripItem[] { this.ExportToolStripMenuItem });
            // 
            // ExportToolStripMenuItem
            // 
            this.ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
            this.ExportToolStripMenuItem.Text = "&File";
            this.ExportToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.mnuExit });
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new Point(8, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(470, 110);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.Text = "Connection";
            this.groupBox1.Controls.Add(this.label43);
            this.groupBox1.Controls.Add(this.cboBaudRate);
            this.groupBox1.Controls.Add(this.btnCConfigSetPort);
            this.groupBox1.Controls.Add(this.btnCConfigCheckCam);
            this.groupBox1.Controls.Add(this.btnCConfigCheckCam1);
            this.groupBox1.Controls.Add(this.chkComConnected);
            this.groupBox1.Controls.Add(this.btnGetAllSettings);
            this.groupBox1.Controls.Add(this.label3);
            // 
            // label43
            // 
            this.label43.Location = new Point(8, 21);
            this.label43.Name = "label43";
            this.label43.Size = new Size(150, 21);
            this.label43.TabIndex = 4;
            this.label43.Text = "Baud rate:";
            // 
            // cboBaudRate
            // 
            this.cboBaudRate.Location = new Point(164, 18);
            this.cboBaudRate.Name = "cboBaudRate";
            this.cboBaudRate.Size = new Size(130, 21);
            this.cboBaudRate.TabIndex = 5;
            this.cboBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBaudRate.SelectionChangeCommitted += new System.EventHandler(this.cboBaudRate_SelectionChangeCommitted);
            // 
            // btnCConfigSetPort
            // 
            this.btnCConfigSetPort.Location = new Point(300, 18);
            this.btnCConfigSetPort.Name = "btnCConfigSetPort";
            this.btnCConfigSetPort.Size = new Size(210, 23);
            this.btnCConfigSetPort.TabIndex = 6;
            this.btnCConfigSetPort.Text = "CConfigSetPort";
            this.btnCConfigSetPort.UseVisualStyleBackColor = true;
            this.btnCConfigSetPort.Click += new System.EventHandler(this.btnCConfigSetPort_Click);
            // 
            // btnCConfigCheckCam
            // 
            this.btnCConfigCheckCam.Location = new Point(8, 46);
            this.btnCConfigCheckCam.Name = "btnCConfigCheckCam";
            this.btnCConfigCheckCam.Size = new Size(110, 23);
            this.btnCConfigCheckCam.TabIndex = 7;
            this.btnCConfigCheckCam.Text = "CConfigCheckCam";
            this.btnCConfigCheckCam.UseVisualStyleBackColor = true;
            this.btnCConfigCheckCam.Click += new System.EventHandler(this.btnCConfigCheckCam_Click);
            // 
            // btnCConfigCheckCam1
            // 
            this.btnCConfigCheckCam1.Location = new Point(124, 46);
            this.btnCConfigCheckCam1.Name = "btnCConfigCheckCam1";
            this.btnCConfigCheckCam1.Size = new Size(110, 23);
            this.btnCConfigCheckCam1.TabIndex = 8;
            this.btnCConfigCheckCam1.Text = "CConfigCheckCam1";
            this.btnCConfigCheckCam1.UseVisualStyleBackColor = true;
            this.btnCConfigCheckCam1.Click += new System.EventHandler(this.btnCConfigCheckCam1_Click);
            // 
            // chkComConnected
            // 
            this.chkComConnected.Location = new Point(240, 46);
            this.chkComConnected.Name = "chkComConnected";
            this.chkComConnected.Size = new Size(20, 21);
            this.chkComConnected.TabIndex = 9;
            // 
            // btnGetAllSettings
            // 
            this.btnGetAllSettings.Location = new Point(8, 74);
            this.btnGetAllSettings.Name = "btnGetAllSettings";
            this.btnGetAllSettings.Size = new Size(210, 23);
            this.btnGetAllSettings.TabIndex = 10;
            this.btnGetAllSettings.Text = "GetAllSettings";
            this.btnGetAllSettings.UseVisualStyleBackColor = true;
            this.btnGetAllSettings.Click += new System.EventHandler(this.btnGetAllSettings_Click);
            // 
            // label3
            // 
            this.label3.Location = new Point(224, 77);
            this.label3.Name = "label3";
            this.label3.Size = new Size(120, 21);
            this.label3.TabIndex = 11;
            this.label3.Text = "";
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new Point(486, 32);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(470, 82);
            this.groupBox8.TabIndex = 12;
            this.groupBox8.Text = "Baud Rate";
            this.groupBox8.Controls.Add(this.btnCConfigGetCurrentBaudRate_E);
            this.groupBox8.Controls.Add(this.lblGetBaudRate);
            this.groupBox8.Controls.Add(this.btnCConfigSetBaudRate_E);
            // 
            // btnCConfigGetCurrentBaudRate_E
            // 
            this.btnCConfigGetCurrentBaudRate_E.Location = new Point(8, 18);
            this.btnCConfigGetCurrentBaudRate_E.Name = "btnCConfigGetCurrentBaudRate_E";
            this.btnCConfigGetCurrentBaudRate_E.Size = new Size(210, 23);
            this.btnCConfigGetCurrentBaudRate_E.TabIndex = 13;
            this.btnCConfigGetCurrentBaudRate_E.Text = "CConfigGetCurrentBaudRate_E";
            this.btnCConfigGetCurrentBaudRate_E.UseVisualStyleBackColor = true;
            this.btnCConfigGetCurrentBaudRate_E.Click += new System.EventHandler(this.btnCConfigGetCurrentBaudRate_E_Click);
            // 
            // lblGetBaudRate
            // 
            this.lblGetBaudRate.Location = new Point(224, 21);
            this.lblGetBaudRate.Name = "lblGetBaudRate";
            this.lblGetBaudRate.Size = new Size(120, 21);
            this.lblGetBaudRate.TabIndex = 14;
            this.lblGetBaudRate.Text = "";
            // 
            // btnCConfigSetBaudRate_E
            // 
            this.btnCConfigSetBaudRate_E.Location = new Point(8, 46);
            this.btnCConfigSetBaudRate_E.Name = "btnCConfigSetBaudRate_E";
            this.btnCConfigSetBaudRate_E.Size = new Size(210, 23);
            this.btnCConfigSetBaudRate_E.TabIndex = 15;
            this.btnCConfigSetBaudRate_E.Text = "CConfigSetBaudRate_E";
            this.btnCConfigSetBaudRate_E.UseVisualStyleBackColor = true;
            this.btnCConfigSetBaudRate_E.Click += new System.EventHandler(this.btnCConfigSetBaudRate_E_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Location = new Point(964, 32);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new Size(470, 54);
            this.groupBox18.TabIndex = 16;
            this.groupBox18.Text = "Camera";
            this.groupBox18.Controls.Add(this.btnCConfigCloseCam);
            this.groupBox18.Controls.Add(this.btnCConfigShutdownCam);
            // 
            // btnCConfigCloseCam
            // 
            this.btnCConfigCloseCam.Location = new Point(8, 18);
            this.btnCConfigCloseCam.Name = "btnCConfigCloseCam";
            this.btnCConfigCloseCam.Size = new Size(210, 23);
            this.btnCConfigCloseCam.TabIndex = 17;
            this.btnCConfigCloseCam.Text = "CConfigCloseCam";
            this.btnCConfigCloseCam.UseVisualStyleBackColor = true;
            this.btnCConfigCloseCam.Click += new System.EventHandler(this.btnCConfigCloseCam_Click);
            // 
            // btnCConfigShutdownCam
            // 
            this.btnCConfigShutdownCam.Location = new Point(224, 18);
            this.btnCConfigShutdownCam.Name = "btnCConfigShutdownCam";
            this.btnCConfigShutdownCam.Size = new Size(210, 23);
            this.btnCConfigShutdownCam.TabIndex = 18;
            this.btnCConfigShutdownCam.Text = "CConfigShutdownCam";
            this.btnCConfigShutdownCam.UseVisualStyleBackColor = true;
            this.btnCConfigShutdownCam.Click += new System.EventHandler(this.btnCConfigShutdownCam_Click);
            // 
            // groupBox17
            // 
            this.groupBox17.Location = new Point(964, 94);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new Size(470, 54);
            this.groupBox17.TabIndex = 19;
            this.groupBox17.Text = "Defaults";
            this.groupBox17.Controls.Add(this.btnCConfigSetDefault);
            this.groupBox17.Controls.Add(this.btnCConfigResetFactoryDefault);
            // 
            // btnCConfigSetDefault
            // 
            this.btnCConfigSetDefault.Location = new Point(8, 18);
            this.btnCConfigSetDefault.Name = "btnCConfigSetDefault";
            this.btnCConfigSetDefault.Size = new Size(210, 23);
            this.btnCConfigSetDefault.TabIndex = 20;
            this.btnCConfigSetDefault.Text = "CConfigSetDefault";
            this.btnCConfigSetDefault.UseVisualStyleBackColor = true;
            // 
            // btnCConfigResetFactoryDefault
            // 
            this.btnCConfigResetFactoryDefault.Location = new Point(224, 18);
            this.btnCConfigResetFactoryDefault.Name = "btnCConfigResetFactoryDefault";
            this.btnCConfigResetFactoryDefault.Size = new Size(210, 23);
            this.btnCConfigResetFactoryDefault.TabIndex = 21;
            this.btnCConfigResetFactoryDefault.Text = "CConfigResetFactoryDefault";
            this.btnCConfigResetFactoryDefault.UseVisualStyleBackColor = true;
            // 
            // groupBox27
            // 
            this.groupBox27.Location = new Point(486, 122);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new Size(470, 166);
            this.groupBox27.TabIndex = 22;
            this.groupBox27.Text = "Camera Mode";
            this.groupBox27.Controls.Add(this.btnCConfigCheckCamMode_E);
            this.groupBox27.Controls.Add(this.lblCheckCamMode);
            this.groupBox27.Controls.Add(this.chkSetCamMode);
            this.groupBox27.Controls.Add(this.btnCConfigEnableUserMode);
            this.groupBox27.Controls.Add(this.btnCConfigEnableFactoryMode);
            this.groupBox27.Controls.Add(this.label34);
            this.groupBox27.Controls.Add(this.txtCurrentPassword);
            this.groupBox27.Controls.Add(this.label35);
            this.groupBox27.Controls.Add(this.txtNewPassword);
            this.groupBox27.Controls.Add(this.btnCConfigUpdateFactoryModePwd);
            this.groupBox27.Controls.Add(this.label33);
            // 
            // btnCConfigCheckCamMode_E
            // 
            this.btnCConfigCheckCamMode_E.Location = new Point(8, 18);
            this.btnCConfigCheckCamMode_E.Name = "btnCConfigCheckCamMode_E";
            this.btnCConfigCheckCamMode_E.Size = new Size(210, 23);
            this.btnCConfigCheckCamMode_E.TabIndex = 23;
            this.btnCConfigCheckCamMode_E.Text = "CConfigCheckCamMode_E";
            this.btnCConfigCheckCamMode_E.UseVisualStyleBackColor = true;
            // 
            // lblCheckCamMode
            // 
            this.lblCheckCamMode.Location = new Point(224, 21);
            this.lblCheckCamMode.Name = "lblCheckCamMode";
            this.lblCheckCamMode.Size = new Size(120, 21);
            this.lblCheckCamMode.TabIndex = 24;
            this.lblCheckCamMode.Text = "";
            // 
            // chkSetCamMode
            // 
            this.chkSetCamMode.Location = new Point(350, 18);
            this.chkSetCamMode.Name = "chkSetCamMode";
            this.chkSetCamMode.Size = new Size(20, 21);
            this.chkSetCamMode.TabIndex = 25;
            // 
            // btnCConfigEnableUserMode
            // 
            this.btnCConfigEnableUserMode.Location = new Point(8, 46);
            this.btnCConfigEnableUserMode.Name = "btnCConfigEnableUserMode";
            this.btnCConfigEnableUserMode.Size = new Size(210, 23);
            this.btnCConfigEnableUserMode.TabIndex = 26;
            this.btnCConfigEnableUserMode.Text = "CConfigEnableUserMode";
            this.btnCConfigEnableUserMode.UseVisualStyleBackColor = true;
            // 
            // btnCConfigEnableFactoryMode
            // 
            this.btnCConfigEnableFactoryMode.Location = new Point(224, 46);
            this.btnCConfigEnableFactoryMode.Name = "btnCConfigEnableFactoryMode";
            this.btnCConfigEnableFactoryMode.Size = new Size(210, 23);
            this.btnCConfigEnableFactoryMode.TabIndex = 27;
            this.btnCConfigEnableFactoryMode.Text = "CConfigEnableFactoryMode";
            this.btnCConfigEnableFactoryMode.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.Location = new Point(8, 77);
            this.label34.Name = "label34";
            this.label34.Size = new Size(150, 21);
            this.label34.TabIndex = 28;
            this.label34.Text = "Current password:";
            // 
            // txtCurrentPassword
            // 
            this.txtCurrentPassword.Location = new Point(164, 74);
            this.txtCurrentPassword.Name = "txtCurrentPassword";
            this.txtCurrentPassword.Size = new Size(180, 21);
            this.txtCurrentPassword.TabIndex = 29;
            // 
            // label35
            // 
            this.label35.Location = new Point(8, 105);
            this.label35.Name = "label35";
            this.label35.Size = new Size(150, 21);
            this.label35.TabIndex = 30;
            this.label35.Text = "New password:";
            // 
            // txtNewPassword
            // 
            this.txtNewPassword.Location = new Point(164, 102);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtNewPassword.Size = new Size(180, 21);
            this.txtNewPassword.TabIndex = 31;
            // 
            // btnCConfigUpdateFactoryModePwd
            // 
            this.btnCConfigUpdateFactoryModePwd.Location = new Point(8, 130);
            this.btnCConfigUpdateFactoryModePwd.Name = "btnCConfigUpdateFactoryModePwd";
            this.btnCConfigUpdateFactoryModePwd.Size = new Size(210, 23);
            this.btnCConfigUpdateFactoryModePwd.TabIndex = 32;
            this.btnCConfigUpdateFactoryModePwd.Text = "CConfigUpdateFactoryModePwd";
            this.btnCConfigUpdateFactoryModePwd.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.Location = new Point(224, 133);
            this.label33.Name = "label33";
            this.label33.Size = new Size(120, 21);
            this.label33.TabIndex = 33;
            this.label33.Text = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new Point(8, 150);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(470, 278);
            this.groupBox3.TabIndex = 34;
            this.groupBox3.Text = "Camera Information";
            this.groupBox3.Controls.Add(this.btnCConfigGetCameraModel);
            this.groupBox3.Controls.Add(this.lblGetCameraModel);
            this.groupBox3.Controls.Add(this.btnCConfigGetSerialNumber);
            this.groupBox3.Controls.Add(this.lblGetSerialNumber);
            this.groupBox3.Controls.Add(this.btnCConfigGetRevision);
            this.groupBox3.Controls.Add(this.lblGetFirmVersion);
            this.groupBox3.Controls.Add(this.btnCConfigGetBoardNumber);
            this.groupBox3.Controls.Add(this.lblGetBoardNumber);
            this.groupBox3.Controls.Add(this.btnCConfigGetCamManufactureDate);
            this.groupBox3.Controls.Add(this.lblGetCamManufactureDate);
            this.groupBox3.Controls.Add(this.btnCConfigGetFirmwareUpdateDate);
            this.groupBox3.Controls.Add(this.lblGetFirmwareUpdateDate);
            this.groupBox3.Controls.Add(this.btnCConfigGetSensorId);
            this.groupBox3.Controls.Add(this.lblGetSensorId);
            this.groupBox3.Controls.Add(this.btnCConfigGetDLLVersion);
            this.groupBox3.Controls.Add(this.lblGetDLLVersion);
            this.groupBox3.Controls.Add(this.btnGetAllCameraInfo);
            // 
            // btnCConfigGetCameraModel
            // 
            this.btnCConfigGetCameraModel.Location = new Point(8, 18);
            this.btnCConfigGetCameraModel.Name = "btnCConfigGetCameraModel";
            this.btnCConfigGetCameraModel.Size = new Size(210, 23);
            this.btnCConfigGetCameraModel.TabIndex = 35;
            this.btnCConfigGetCameraModel.Text = "CConfigGetCameraModel";
            this.btnCConfigGetCameraModel.UseVisualStyleBackColor = true;
            // 
            // lblGetCameraModel
            // 
            this.lblGetCameraModel.Location = new Point(224, 21);
            this.lblGetCameraModel.Name = "lblGetCameraModel";
            this.lblGetCameraModel.Size = new Size(120, 21);
            this.lblGetCameraModel.TabIndex = 36;
            this.lblGetCameraModel.Text = "";
            // 
            // btnCConfigGetSerialNumber
            // 
            this.btnCConfigGetSerialNumber.Location = new Point(8, 46);
            this.btnCConfigGetSerialNumber.Name = "btnCConfigGetSerialNumber";
            this.btnCConfigGetSerialNumber.Size = new Size(210, 23);
            this.btnCConfigGetSerialNumber.TabIndex = 37;
            this.btnCConfigGetSerialNumber.Text = "CConfigGetSerialNumber";
            this.btnCConfigGetSerialNumber.UseVisualStyleBackColor = true;
            // 
            // lblGetSerialNumber
            // 
            this.lblGetSerialNumber.Location = new Point(224, 49);
            this.lblGetSerialNumber.Name = "lblGetSerialNumber";
            this.lblGetSerialNumber.Size = new Size(120, 21);
            this.lblGetSerialNumber.TabIndex = 38;
            this.lblGetSerialNumber.Text = "";
            // 
            // btnCConfigGetRevision
            // 
            this.btnCConfigGetRevision.Location = new Point(8, 74);
            this.btnCConfigGetRevision.Name = "btnCConfigGetRevision";
            this.btnCConfigGetRevision.Size = new Size(210, 23);
            this.btnCConfigGetRevision.TabIndex = 39;
            this.btnCConfigGetRevision.Text = "CConfigGetRevision";
            this.btnCConfigGetRevision.UseVisualStyleBackColor = true;
            // 
            // lblGetFirmVersion
            // 
            this.lblGetFirmVersion.Location = new Point(224, 77);
            this.lblGetFirmVersion.Name = "lblGetFirmVersion";
            this.lblGetFirmVersion.Size = new Size(120, 21);
            this.lblGetFirmVersion.TabIndex = 40;
            this.lblGetFirmVersion.Text = "";
            // 
            // btnCConfigGetBoardNumber
            // 
            this.btnCConfigGetBoardNumber.Location = new Point(8, 102);
            this.btnCConfigGetBoardNumber.Name = "btnCConfigGetBoardNumber";
            this.btnCConfigGetBoardNumber.Size = new Size(210, 23);
            this.btnCConfigGetBoardNumber.TabIndex = 41;
            this.btnCConfigGetBoardNumber.Text = "CConfigGetBoardNumber";
            this.btnCConfigGetBoardNumber.UseVisualStyleBackColor = true;
            // 
            // lblGetBoardNumber
            // 
            this.lblGetBoardNumber.Location = new Point(224, 105);
            this.lblGetBoardNumber.Name = "lblGetBoardNumber";
            this.lblGetBoardNumber.Size = new Size(120, 21);
            this.lblGetBoardNumber.TabIndex = 42;
            this.lblGetBoardNumber.Text = "";
            // 
            // btnCConfigGetCamManufactureDate
            // 
            this.btnCConfigGetCamManufactureDate.Location = new Point(8, 130);
            this.btnCConfigGetCamManufactureDate.Name = "btnCConfigGetCamManufactureDate";
            this.btnCConfigGetCamManufactureDate.Size = new Size(210, 23);
            this.btnCConfigGetCamManufactureDate.TabIndex = 43;
            this.btnCConfigGetCamManufactureDate.Text = "CConfigGetCamManufactureDate";
            this.btnCConfigGetCamManufactureDate.UseVisualStyleBackColor = true;
            // 
            // lblGetCamManufactureDate
            // 
            this.lblGetCamManufactureDate.Location = new Point(224, 133);
            this.lblGetCamManufactureDate.Name = "lblGetCamManufactureDate";
            this.lblGetCamManufactureDate.Size = new Size(120, 21);
            this.lblGetCamManufactureDate.TabIndex = 44;
            this.lblGetCamManufactureDate.Text = "";
            // 
            // btnCConfigGetFirmwareUpdateDate
            // 
            this.btnCConfigGetFirmwareUpdateDate.Location = new Point(8, 158);
            this.btnCConfigGetFirmwareUpdateDate.Name = "btnCConfigGetFirmwareUpdateDate";
            this.btnCConfigGetFirmwareUpdateDate.Size = new Size(210, 23);
            this.btnCConfigGetFirmwareUpdateDate.TabIndex = 45;
            this.btnCConfigGetFirmwareUpdateDate.Text = "CConfigGetFirmwareUpdateDate";
            this.btnCConfigGetFirmwareUpdateDate.UseVisualStyleBackColor = true;
            // 
            // lblGetFirmwareUpdateDate
            // 
            this.lblGetFirmwareUpdateDate.Location = new Point(224, 161);
            this.lblGetFirmwareUpdateDate.Name = "lblGetFirmwareUpdateDate";
            this.lblGetFirmwareUpdateDate.Size = new Size(120, 21);
            this.lblGetFirmwareUpdateDate.TabIndex = 46;
            this.lblGetFirmwareUpdateDate.Text = "";
            // 
            // btnCConfigGetSensorId
            // 
            this.btnCConfigGetSensorId.Location = new Point(8, 186);
            this.btnCConfigGetSensorId.Name = "btnCConfigGetSensorId";
            this.btnCConfigGetSensorId.Size = new Size(210, 23);
            this.btnCConfigGetSensorId.TabIndex = 47;
            this.btnCConfigGetSensorId.Text = "CConfigGetSensorId";
            this.btnCConfigGetSensorId.UseVisualStyleBackColor = true;
            // 
            // lblGetSensorId
            // 
            this.lblGetSensorId.Location = new Point(224, 189);
            this.lblGetSensorId.Name = "lblGetSensorId";
            this.lblGetSensorId.Size = new Size(120, 21);
            this.lblGetSensorId.TabIndex = 48;
            this.lblGetSensorId.Text = "";
            // 
            // btnCConfigGetDLLVersion
            // 
            this.btnCConfigGetDLLVersion.Location = new Point(8, 214);
            this.btnCConfigGetDLLVersion.Name = "btnCConfigGetDLLVersion";
            this.btnCConfigGetDLLVersion.Size = new Size(210, 23);
            this.btnCConfigGetDLLVersion.TabIndex = 49;
            this.btnCConfigGetDLLVersion.Text = "CConfigGetDLLVersion";
            this.btnCConfigGetDLLVersion.UseVisualStyleBackColor = true;
            // 
            // lblGetDLLVersion
            // 
            this.lblGetDLLVersion.Location = new Point(224, 217);
            this.lblGetDLLVersion.Name = "lblGetDLLVersion";
            this.lblGetDLLVersion.Size = new Size(120, 21);
            this.lblGetDLLVersion.TabIndex = 50;
            this.lblGetDLLVersion.Text = "";
            // 
            // btnGetAllCameraInfo
            // 
            this.btnGetAllCameraInfo.Location = new Point(8, 242);
            this.btnGetAllCameraInfo.Name = "btnGetAllCameraInfo";
            this.btnGetAllCameraInfo.Size = new Size(210, 23);
            this.btnGetAllCameraInfo.TabIndex = 51;
            this.btnGetAllCameraInfo.Text = "GetAllCameraInfo";
            this.btnGetAllCameraInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new Point(964, 156);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(470, 54);
            this.groupBox4.TabIndex = 52;
            this.groupBox4.Text = "Communication";
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.lblGetCommType);
            // 
            // label1
            // 
            this.label1.Location = new Point(8, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(150, 21);
            this.label1.TabIndex = 53;
            this.label1.Text = "Communication:";
            // 
            // lblGetCommType
            // 
            this.lblGetCommType.Location = new Point(164, 21);
            this.lblGetCommType.Name = "lblGetCommType";
            this.lblGetCommType.Size = new Size(120, 21);
            this.lblGetCommType.TabIndex = 54;
            this.lblGetCommType.Text = "";
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new Point(964, 218);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(470, 54);
            this.groupBox5.TabIndex = 55;
            this.groupBox5.Text = "Session";
            this.groupBox5.Controls.Add(this.btnCConfigGetCamSessionTime);
            this.groupBox5.Controls.Add(this.lblGetCamSessionTime);
            this.groupBox5.Controls.Add(this.label31);
            // 
            // btnCConfigGetCamSessionTime
            // 
            this.btnCConfigGetCamSessionTime.Location = new Point(8, 18);
            this.btnCConfigGetCamSessionTime.Name = "btnCConfigGetCamSessionTime";
            this.btnCConfigGetCamSessionTime.Size = new Size(210, 23);
            this.btnCConfigGetCamSessionTime.TabIndex = 56;
            this.btnCConfigGetCamSessionTime.Text = "CConfigGetCamSessionTime";
            this.btnCConfigGetCamSessionTime.UseVisualStyleBackColor = true;
            // 
            // lblGetCamSessionTime
            // 
            this.lblGetCamSessionTime.Location = new Point(224, 21);
            this.lblGetCamSessionTime.Name = "lblGetCamSessionTime";
            this.lblGetCamSessionTime.Size = new Size(120, 21);
            this.lblGetCamSessionTime.TabIndex = 57;
            this.lblGetCamSessionTime.Text = "";
            // 
            // label31
            // 
            this.label31.Location = new Point(350, 21);
            this.label31.Name = "label31";
            this.label31.Size = new Size(120, 21);
            this.label31.TabIndex = 58;
            this.label31.Text = "";
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new Point(964, 280);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(470, 110);
            this.groupBox6.TabIndex = 59;
            this.groupBox6.Text = "Temperatures";
            this.groupBox6.Controls.Add(this.btnCConfigGetFPATemp);
            this.groupBox6.Controls.Add(this.lblGetFPATemp);
            this.groupBox6.Controls.Add(this.label2);
            this.groupBox6.Controls.Add(this.btnCConfigGetSysTemp);
            this.groupBox6.Controls.Add(this.lblGetSysTemp);
            this.groupBox6.Controls.Add(this.label4);
            this.groupBox6.Controls.Add(this.btnGetAllTemps);
            // 
            // btnCConfigGetFPATemp
            // 
            this.btnCConfigGetFPATemp.Location = new Point(8, 18);
            this.btnCConfigGetFPATemp.Name = "btnCConfigGetFPATemp";
            this.btnCConfigGetFPATemp.Size = new Size(210, 23);
            this.btnCConfigGetFPATemp.TabIndex = 60;
            this.btnCConfigGetFPATemp.Text = "CConfigGetFPATemp";
            this.btnCConfigGetFPATemp.UseVisualStyleBackColor = true;
            // 
            // lblGetFPATemp
            // 
            this.lblGetFPATemp.Location = new Point(224, 21);
            this.lblGetFPATemp.Name = "lblGetFPATemp";
            this.lblGetFPATemp.Size = new Size(120, 21);
            this.lblGetFPATemp.TabIndex = 61;
            this.lblGetFPATemp.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new Point(350, 21);
            this.label2.Name = "label2";
            this.label2.Size = new Size(120, 21);
            this.label2.TabIndex = 62;
            this.label2.Text = "";
            // 
            // btnCConfigGetSysTemp
            // 
            this.btnCConfigGetSysTemp.Location = new Point(8, 46);
            this.btnCConfigGetSysTemp.Name = "btnCConfigGetSysTemp";
            this.btnCConfigGetSysTemp.Size = new Size(210, 23);
            this.btnCConfigGetSysTemp.TabIndex = 63;
            this.btnCConfigGetSysTemp.Text = "CConfigGetSysTemp";
            this.btnCConfigGetSysTemp.UseVisualStyleBackColor = true;
            // 
            // lblGetSysTemp
            // 
            this.lblGetSysTemp.Location = new Point(224, 49);
            this.lblGetSysTemp.Name = "lblGetSysTemp";
            this.lblGetSysTemp.Size = new Size(120, 21);
            this.lblGetSysTemp.TabIndex = 64;
            this.lblGetSysTemp.Text = "";
            // 
            // label4
            // 
            this.label4.Location = new Point(350, 49);
            this.label4.Name = "label4";
            this.label4.Size = new Size(120, 21);
            this.label4.TabIndex = 65;
            this.label4.Text = "";
            // 
            // btnGetAllTemps
            // 
            this.btnGetAllTemps.Location = new Point(8, 74);
            this.btnGetAllTemps.Name = "btnGetAllTemps";
            this.btnGetAllTemps.Size = new Size(210, 23);
            this.btnGetAllTemps.TabIndex = 66;
            this.btnGetAllTemps.Text = "GetAllTemps";
            this.btnGetAllTemps.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new Point(486, 296);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(470, 110);
            this.groupBox2.TabIndex = 67;
            this.groupBox2.Text = "Shutter";
            this.groupBox2.Controls.Add(this.btnCConfigGetShutterPosition);
            this.groupBox2.Controls.Add(this.chkGetShutterPosition);
            this.groupBox2.Controls.Add(this.btnCConfigSetShutterPosition_Open);
            this.groupBox2.Controls.Add(this.btnCConfigSetShutterPosition_Close);
            this.groupBox2.Controls.Add(this.chkSetShutterPosition);
            this.groupBox2.Controls.Add(this.btnGetAllShutter);
            // 
            // btnCConfigGetShutterPosition
            // 
            this.btnCConfigGetShutterPosition.Location = new Point(8, 18);
            this.btnCConfigGetShutterPosition.Name = "btnCConfigGetShutterPosition";
            this.btnCConfigGetShutterPosition.Size = new Size(210, 23);
            this.btnCConfigGetShutterPosition.TabIndex = 68;
            this.btnCConfigGetShutterPosition.Text = "CConfigGetShutterPosition";
            this.btnCConfigGetShutterPosition.UseVisualStyleBackColor = true;
            this.btnCConfigGetShutterPosition.Click += new System.EventHandler(this.btnCConfigGetShutterPosition_Click);
            // 
            // chkGetShutterPosition
            // 
            this.chkGetShutterPosition.Location = new Point(224, 18);
            this.chkGetShutterPosition.Name = "chkGetShutterPosition";
            this.chkGetShutterPosition.Size = new Size(20, 21);
            this.chkGetShutterPosition.TabIndex = 69;
            // 
            // btnCConfigSetShutterPosition_Open
            // 
            this.btnCConfigSetShutterPosition_Open.Location = new Point(8, 46);
            this.btnCConfigSetShutterPosition_Open.Name = "btnCConfigSetShutterPosition_Open";
            this.btnCConfigSetShutterPosition_Open.Size = new Size(110, 23);
            this.btnCConfigSetShutterPosition_Open.TabIndex = 70;
            this.btnCConfigSetShutterPosition_Open.Text = "CConfigSetShutterPosition_Open";
            this.btnCConfigSetShutterPosition_Open.UseVisualStyleBackColor = true;
            this.btnCConfigSetShutterPosition_Open.Click += new System.EventHandler(this.btnCConfigSetShutterPosition_Open_Click);
            // 
            // btnCConfigSetShutterPosition_Close
            // 
            this.btnCConfigSetShutterPosition_Close.Location = new Point(124, 46);
            this.btnCConfigSetShutterPosition_Close.Name = "btnCConfigSetShutterPosition_Close";
            this.btnCConfigSetShutterPosition_Close.Size = new Size(110, 23);
            this.btnCConfigSetShutterPosition_Close.TabIndex = 71;
            this.btnCConfigSetShutterPosition_Close.Text = "CConfigSetShutterPosition_Close";
            this.btnCConfigSetShutterPosition_Close.UseVisualStyleBackColor = true;
            this.btnCConfigSetShutterPosition_Close.Click += new System.EventHandler(this.btnCConfigSetShutterPosition_Close_Click);
            // 
            // chkSetShutterPosition
            // 
            this.chkSetShutterPosition.Location = new Point(240, 46);
            this.chkSetShutterPosition.Name = "chkSetShutterPosition";
            this.chkSetShutterPosition.Size = new Size(20, 21);
            this.chkSetShutterPosition.TabIndex = 72;
            // 
            // btnGetAllShutter
            // 
            this.btnGetAllShutter.Location = new Point(8, 74);
            this.btnGetAllShutter.Name = "btnGetAllShutter";
            this.btnGetAllShutter.Size = new Size(210, 23);
            this.btnGetAllShutter.TabIndex = 73;
            this.btnGetAllShutter.Text = "GetAllShutter";
            this.btnGetAllShutter.UseVisualStyleBackColor = true;
            this.btnGetAllShutter.Click += new System.EventHandler(this.btnGetAllShutter_Click);
            // 
            // groupBox25
            // 
            this.groupBox25.Location = new Point(964, 398);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new Size(470, 82);
            this.groupBox25.TabIndex = 74;
            this.groupBox25.Text = "Shutter Pulse Width";
            this.groupBox25.Controls.Add(this.btnCConfigGetShutterPulseWidth);
            this.groupBox25.Controls.Add(this.lblGetShutterPulseWidth);
            this.groupBox25.Controls.Add(this.label32);
            this.groupBox25.Controls.Add(this.trbSetShutterPulseWidth);
            this.groupBox25.Controls.Add(this.lblSetShutterPulseWidth);
            this.groupBox25.Controls.Add(this.btnCConfigSetShutterPulseWidth);
            // 
            // btnCConfigGetShutterPulseWidth
            // 
            this.btnCConfigGetShutterPulseWidth.Location = new Point(8, 18);
            this.btnCConfigGetShutterPulseWidth.Name = "btnCConfigGetShutterPulseWidth";
            this.btnCConfigGetShutterPulseWidth.Size = new Size(210, 23);
            this.btnCConfigGetShutterPulseWidth.TabIndex = 75;
            this.btnCConfigGetShutterPulseWidth.Text = "CConfigGetShutterPulseWidth";
            this.btnCConfigGetShutterPulseWidth.UseVisualStyleBackColor = true;
            this.btnCConfigGetShutterPulseWidth.Click += new System.EventHandler(this.btnCConfigGetShutterPulseWidth_Click);
            // 
            // lblGetShutterPulseWidth
            // 
            this.lblGetShutterPulseWidth.Location = new Point(224, 21);
            this.lblGetShutterPulseWidth.Name = "lblGetShutterPulseWidth";
            this.lblGetShutterPulseWidth.Size = new Size(120, 21);
            this.lblGetShutterPulseWidth.TabIndex = 76;
            this.lblGetShutterPulseWidth.Text = "";
            // 
            // label32
            // 
            this.label32.Location = new Point(350, 21);
            this.label32.Name = "label32";
            this.label32.Size = new Size(120, 21);
            this.label32.TabIndex = 77;
            this.label32.Text = "";
            // 
            // trbSetShutterPulseWidth
            // 
            this.trbSetShutterPulseWidth.Location = new Point(8, 46);
            this.trbSetShutterPulseWidth.Name = "trbSetShutterPulseWidth";
            this.trbSetShutterPulseWidth.Size = new Size(130, 21);
            this.trbSetShutterPulseWidth.TabIndex = 78;
            this.trbSetShutterPulseWidth.AutoSize = false;
            this.trbSetShutterPulseWidth.TickStyle = TickStyle.None;
            this.trbSetShutterPulseWidth.Scroll += new System.EventHandler(this.trbSetShutterPulseWidth_Scroll);
            // 
            // lblSetShutterPulseWidth
            // 
            this.lblSetShutterPulseWidth.Location = new Point(144, 49);
            this.lblSetShutterPulseWidth.Name = "lblSetShutterPulseWidth";
            this.lblSetShutterPulseWidth.Size = new Size(120, 21);
            this.lblSetShutterPulseWidth.TabIndex = 79;
            this.lblSetShutterPulseWidth.Text = "";
            // 
            // btnCConfigSetShutterPulseWidth
            // 
            this.btnCConfigSetShutterPulseWidth.Location = new Point(270, 46);
            this.btnCConfigSetShutterPulseWidth.Name = "btnCConfigSetShutterPulseWidth";
            this.btnCConfigSetShutterPulseWidth.Size = new Size(210, 23);
            this.btnCConfigSetShutterPulseWidth.TabIndex = 80;
            this.btnCConfigSetShutterPulseWidth.Text = "CConfigSetShutterPulseWidth";
            this.btnCConfigSetShutterPulseWidth.UseVisualStyleBackColor = true;
            this.btnCConfigSetShutterPulseWidth.Click += new System.EventHandler(this.btnCConfigSetShutterPulseWidth_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new Point(486, 414);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(470, 166);
            this.groupBox7.TabIndex = 81;
            this.groupBox7.Text = "FPA Control";
            this.groupBox7.Controls.Add(this.btnCConfigGetFPAVSK);
            this.groupBox7.Controls.Add(this.lblGetVSK);
            this.groupBox7.Controls.Add(this.label5);
            this.groupBox7.Controls.Add(this.btnCConfigGetFPAGSK);
            this.groupBox7.Controls.Add(this.lblGetGSK);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.btnCConfigGetFPAGSK_I);
            this.groupBox7.Controls.Add(this.lblGetGSKI);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.btnCConfigGetFPAGFID);
            this.groupBox7.Controls.Add(this.lblGetGFID);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.btnGetAllFPAControl);
            // 
            // btnCConfigGetFPAVSK
            // 
            this.btnCConfigGetFPAVSK.Location = new Point(8, 18);
            this.btnCConfigGetFPAVSK.Name = "btnCConfigGetFPAVSK";
            this.btnCConfigGetFPAVSK.Size = new Size(210, 23);
            this.btnCConfigGetFPAVSK.TabIndex = 82;
            this.btnCConfigGetFPAVSK.Text = "CConfigGetFPAVSK";
            this.btnCConfigGetFPAVSK.UseVisualStyleBackColor = true;
            // 
            // lblGetVSK
            // 
            this.lblGetVSK.Location = new Point(224, 21);
            this.lblGetVSK.Name = "lblGetVSK";
            this.lblGetVSK.Size = new Size(120, 21);
            this.lblGetVSK.TabIndex = 83;
            this.lblGetVSK.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new Point(350, 21);
            this.label5.Name = "label5";
            this.label5.Size = new Size(120, 21);
            this.label5.TabIndex = 84;
            this.label5.Text = "";
            // 
            // btnCConfigGetFPAGSK
            // 
            this.btnCConfigGetFPAGSK.Location = new Point(8, 46);
            this.btnCConfigGetFPAGSK.Name = "btnCConfigGetFPAGSK";
            this.btnCConfigGetFPAGSK.Size = new Size(210, 23);
            this.btnCConfigGetFPAGSK.TabIndex = 85;
            this.btnCConfigGetFPAGSK.Text = "CConfigGetFPAGSK";
            this.btnCConfigGetFPAGSK.UseVisualStyleBackColor = true;
            // 
            // lblGetGSK
            // 
            this.lblGetGSK.Location = new Point(224, 49);
            this.lblGetGSK.Name = "lblGetGSK";
            this.lblGetGSK.Size = new Size(120, 21);
            this.lblGetGSK.TabIndex = 86;
            this.lblGetGSK.Text = "";
            // 
            // label6
            // 
            this.label6.Location = new Point(350, 49);
            this.label6.Name = "label6";
            this.label6.Size = new Size(120, 21);
            this.label6.TabIndex = 87;
            this.label6.Text = "";
            // 
            // btnCConfigGetFPAGSK_I
            // 
            this.btnCConfigGetFPAGSK_I.Location = new Point(8, 74);
            this.btnCConfigGetFPAGSK_I.Name = "btnCConfigGetFPAGSK_I";
            this.btnCConfigGetFPAGSK_I.Size = new Size(210, 23);
            this.btnCConfigGetFPAGSK_I.TabIndex = 88;
            this.btnCConfigGetFPAGSK_I.Text = "CConfigGetFPAGSK_I";
            this.btnCConfigGetFPAGSK_I.UseVisualStyleBackColor = true;
            // 
            // lblGetGSKI
            // 
            this.lblGetGSKI.Location = new Point(224, 77);
            this.lblGetGSKI.Name = "lblGetGSKI";
            this.lblGetGSKI.Size = new Size(120, 21);
            this.lblGetGSKI.TabIndex = 89;
            this.lblGetGSKI.Text = "";
            // 
            // label15
            // 
            this.label15.Location = new Point(350, 77);
            this.label15.Name = "label15";
            this.label15.Size = new Size(120, 21);
            this.label15.TabIndex = 90;
            this.label15.Text = "";
            // 
            // btnCConfigGetFPAGFID
            // 
            this.btnCConfigGetFPAGFID.Location = new Point(8, 102);
            this.btnCConfigGetFPAGFID.Name = "btnCConfigGetFPAGFID";
            this.btnCConfigGetFPAGFID.Size = new Size(210, 23);
            this.btnCConfigGetFPAGFID.TabIndex = 91;
            this.btnCConfigGetFPAGFID.Text = "CConfigGetFPAGFID";
            this.btnCConfigGetFPAGFID.UseVisualStyleBackColor = true;
            // 
            // lblGetGFID
            // 
            this.lblGetGFID.Location = new Point(224, 105);
            this.lblGetGFID.Name = "lblGetGFID";
            this.lblGetGFID.Size = new Size(120, 21);
            this.lblGetGFID.TabIndex = 92;
            this.lblGetGFID.Text = "";
            // 
            // label16
            // 
            this.label16.Location = new Point(350, 105);
            this.label16.Name = "label16";
            this.label16.Size = new Size(120, 21);
            this.label16.TabIndex = 93;
            this.label16.Text = "";
            // 
            // btnGetAllFPAControl
            // 
            this.btnGetAllFPAControl.Location = new Point(8, 130);
            this.btnGetAllFPAControl.Name = "btnGetAllFPAControl";
            this.btnGetAllFPAControl.Size = new Size(210, 23);
            this.btnGetAllFPAControl.TabIndex = 94;
            this.btnGetAllFPAControl.Text = "GetAllFPAControl";
            this.btnGetAllFPAControl.UseVisualStyleBackColor = true;
            // 
            // groupBox26
            // 
            this.groupBox26.Location = new Point(8, 436);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new Size(470, 110);
            this.groupBox26.TabIndex = 95;
            this.groupBox26.Text = "FPA Control Set";
            this.groupBox26.Controls.Add(this.nudSetVSK);
            this.groupBox26.Controls.Add(this.btnCConfigSetFPAVSK);
            this.groupBox26.Controls.Add(this.label17);
            this.groupBox26.Controls.Add(this.nudSetGSK);
            this.groupBox26.Controls.Add(this.btnCConfigSetFPAGSK);
            this.groupBox26.Controls.Add(this.label18);
            this.groupBox26.Controls.Add(this.nudSetGFID);
            this.groupBox26.Controls.Add(this.btnCConfigSetFPAGFID);
            this.groupBox26.Controls.Add(this.label19);
            // 
            // nudSetVSK
            // 
            this.nudSetVSK.Location = new Point(8, 18);
            this.nudSetVSK.Name = "nudSetVSK";
            this.nudSetVSK.Size = new Size(80, 21);
            this.nudSetVSK.TabIndex = 96;
            // 
            // btnCConfigSetFPAVSK
            // 
            this.btnCConfigSetFPAVSK.Location = new Point(94, 18);
            this.btnCConfigSetFPAVSK.Name = "btnCConfigSetFPAVSK";
            this.btnCConfigSetFPAVSK.Size = new Size(210, 23);
            this.btnCConfigSetFPAVSK.TabIndex = 97;
            this.btnCConfigSetFPAVSK.Text = "CConfigSetFPAVSK";
            this.btnCConfigSetFPAVSK.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.Location = new Point(310, 21);
            this.label17.Name = "label17";
            this.label17.Size = new Size(120, 21);
            this.label17.TabIndex = 98;
            this.label17.Text = "";
            // 
            // nudSetGSK
            // 
            this.nudSetGSK.Location = new Point(8, 46);
            this.nudSetGSK.Name = "nudSetGSK";
            this.nudSetGSK.Size = new Size(80, 21);
            this.nudSetGSK.TabIndex = 99;
            // 
            // btnCConfigSetFPAGSK
            // 
            this.btnCConfigSetFPAGSK.Location = new Point(94, 46);
            this.btnCConfigSetFPAGSK.Name = "btnCConfigSetFPAGSK";
            this.btnCConfigSetFPAGSK.Size = new Size(210, 23);
            this.btnCConfigSetFPAGSK.TabIndex = 100;
            this.btnCConfigSetFPAGSK.Text = "CConfigSetFPAGSK";
            this.btnCConfigSetFPAGSK.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.Location = new Point(310, 49);
            this.label18.Name = "label18";
            this.label18.Size = new Size(120, 21);
            this.label18.TabIndex = 101;
            this.label18.Text = "";
            // 
            // nudSetGFID
            // 
            this.nudSetGFID.Location = new Point(8, 74);
            this.nudSetGFID.Name = "nudSetGFID";
            this.nudSetGFID.Size = new Size(80, 21);
            this.nudSetGFID.TabIndex = 102;
            // 
            // btnCConfigSetFPAGFID
            // 
            this.btnCConfigSetFPAGFID.Location = new Point(94, 74);
            this.btnCConfigSetFPAGFID.Name = "btnCConfigSetFPAGFID";
            this.btnCConfigSetFPAGFID.Size = new Size(210, 23);
            this.btnCConfigSetFPAGFID.TabIndex = 103;
            this.btnCConfigSetFPAGFID.Text = "CConfigSetFPAGFID";
            this.btnCConfigSetFPAGFID.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.Location = new Point(310, 77);
            this.label19.Name = "label19";
            this.label19.Size = new Size(120, 21);
            this.label19.TabIndex = 104;
            this.label19.Text = "";
            // 
            // groupBox11
            // 
            this.groupBox11.Location = new Point(964, 488);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(470, 54);
            this.groupBox11.TabIndex = 105;
            this.groupBox11.Text = "Reference Voltage";
            this.groupBox11.Controls.Add(this.nudSetVRef);
            this.groupBox11.Controls.Add(this.btnCConfigSetVRef);
            this.groupBox11.Controls.Add(this.label22);
            // 
            // nudSetVRef
            // 
            this.nudSetVRef.Location = new Point(8, 18);
            this.nudSetVRef.Name = "nudSetVRef";
            this.nudSetVRef.Size = new Size(80, 21);
            this.nudSetVRef.TabIndex = 106;
            // 
            // btnCConfigSetVRef
            // 
            this.btnCConfigSetVRef.Location = new Point(94, 18);
            this.btnCConfigSetVRef.Name = "btnCConfigSetVRef";
            this.btnCConfigSetVRef.Size = new Size(210, 23);
            this.btnCConfigSetVRef.TabIndex = 107;
            this.btnCConfigSetVRef.Text = "CConfigSetVRef";
            this.btnCConfigSetVRef.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.Location = new Point(310, 21);
            this.label22.Name = "label22";
            this.label22.Size = new Size(120, 21);
            this.label22.TabIndex = 108;
            this.label22.Text = "";
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new Point(964, 550);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(470, 82);
            this.groupBox9.TabIndex = 109;
            this.groupBox9.Text = "Gain Mode";
            this.groupBox9.Controls.Add(this.btnCConfigGetCurrentGainMode_E);
            this.groupBox9.Controls.Add(this.lblGetGainMode);
            this.groupBox9.Controls.Add(this.cboSetGainMode);
            this.groupBox9.Controls.Add(this.btnCConfigSetGainMode_E);
            // 
            // btnCConfigGetCurrentGainMode_E
            // 
            this.btnCConfigGetCurrentGainMode_E.Location = new Point(8, 18);
            this.btnCConfigGetCurrentGainMode_E.Name = "btnCConfigGetCurrentGainMode_E";
            this.btnCConfigGetCurrentGainMode_E.Size = new Size(210, 23);
            this.btnCConfigGetCurrentGainMode_E.TabIndex = 110;
            this.btnCConfigGetCurrentGainMode_E.Text = "CConfigGetCurrentGainMode_E";
            this.btnCConfigGetCurrentGainMode_E.UseVisualStyleBackColor = true;
            // 
            // lblGetGainMode
            // 
            this.lblGetGainMode.Location = new Point(224, 21);
            this.lblGetGainMode.Name = "lblGetGainMode";
            this.lblGetGainMode.Size = new Size(120, 21);
            this.lblGetGainMode.TabIndex = 111;
            this.lblGetGainMode.Text = "";
            // 
            // cboSetGainMode
            // 
            this.cboSetGainMode.Location = new Point(8, 46);
            this.cboSetGainMode.Name = "cboSetGainMode";
            this.cboSetGainMode.Size = new Size(130, 21);
            this.cboSetGainMode.TabIndex = 112;
            this.cboSetGainMode.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // btnCConfigSetGainMode_E
            // 
            this.btnCConfigSetGainMode_E.Location = new Point(144, 46);
            this.btnCConfigSetGainMode_E.Name = "btnCConfigSetGainMode_E";
            this.btnCConfigSetGainMode_E.Size = new Size(210, 23);
            this.btnCConfigSetGainMode_E.TabIndex = 113;
            this.btnCConfigSetGainMode_E.Text = "CConfigSetGainMode_E";
            this.btnCConfigSetGainMode_E.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Location = new Point(8, 554);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(470, 82);
            this.groupBox10.TabIndex = 114;
            this.groupBox10.Text = "Frame Rate";
            this.groupBox10.Controls.Add(this.btnCConfigGetFPS_E);
            this.groupBox10.Controls.Add(this.lblGetFPS);
            this.groupBox10.Controls.Add(this.cboSetFPS);
            this.groupBox10.Controls.Add(this.btnCConfigSetFPS_E);
            this.groupBox10.Controls.Add(this.label14);
            // 
            // btnCConfigGetFPS_E
            // 
            this.btnCConfigGetFPS_E.Location = new Point(8, 18);
            this.btnCConfigGetFPS_E.Name = "btnCConfigGetFPS_E";
            this.btnCConfigGetFPS_E.Size = new Size(210, 23);
            this.btnCConfigGetFPS_E.TabIndex = 115;
            this.btnCConfigGetFPS_E.Text = "CConfigGetFPS_E";
            this.btnCConfigGetFPS_E.UseVisualStyleBackColor = true;
            // 
            // lblGetFPS
            // 
            this.lblGetFPS.Location = new Point(224, 21);
            this.lblGetFPS.Name = "lblGetFPS";
            this.lblGetFPS.Size = new Size(120, 21);
            this.lblGetFPS.TabIndex = 116;
            this.lblGetFPS.Text = "";
            // 
            // cboSetFPS
            // 
            this.cboSetFPS.Location = new Point(8, 46);
            this.cboSetFPS.Name = "cboSetFPS";
            this.cboSetFPS.Size = new Size(130, 21);
            this.cboSetFPS.TabIndex = 117;
            this.cboSetFPS.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // btnCConfigSetFPS_E
            // 
            this.btnCConfigSetFPS_E.Location = new Point(144, 46);
            this.btnCConfigSetFPS_E.Name = "btnCConfigSetFPS_E";
            this.btnCConfigSetFPS_E.Size = new Size(210, 23);
            this.btnCConfigSetFPS_E.TabIndex = 118;
            this.btnCConfigSetFPS_E.Text = "CConfigSetFPS_E";
            this.btnCConfigSetFPS_E.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Location = new Point(360, 49);
            this.label14.Name = "label14";
            this.label14.Size = new Size(120, 21);
            this.label14.TabIndex = 119;
            this.label14.Text = "";
            // 
            // groupBox12
            // 
            this.groupBox12.Location = new Point(486, 588);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new Size(470, 82);
            this.groupBox12.TabIndex = 120;
            this.groupBox12.Text = "Integration Time";
            this.groupBox12.Controls.Add(this.btnCConfigGetIntegrationTime);
            this.groupBox12.Controls.Add(this.lblGetIntTime);
            this.groupBox12.Controls.Add(this.label25);
            this.groupBox12.Controls.Add(this.nudSetIntTime);
            this.groupBox12.Controls.Add(this.btnCConfigSetIntegrationTime);
            this.groupBox12.Controls.Add(this.label26);
            // 
            // btnCConfigGetIntegrationTime
            // 
            this.btnCConfigGetIntegrationTime.Location = new Point(8, 18);
            this.btnCConfigGetIntegrationTime.Name = "btnCConfigGetIntegrationTime";
            this.btnCConfigGetIntegrationTime.Size = new Size(210, 23);
            this.btnCConfigGetIntegrationTime.TabIndex = 121;
            this.btnCConfigGetIntegrationTime.Text = "CConfigGetIntegrationTime";
            this.btnCConfigGetIntegrationTime.UseVisualStyleBackColor = true;
            // 
            // lblGetIntTime
            // 
            this.lblGetIntTime.Location = new Point(224, 21);
            this.lblGetIntTime.Name = "lblGetIntTime";
            this.lblGetIntTime.Size = new Size(120, 21);
            this.lblGetIntTime.TabIndex = 122;
            this.lblGetIntTime.Text = "";
            // 
            // label25
            // 
            this.label25.Location = new Point(350, 21);
            this.label25.Name = "label25";
            this.label25.Size = new Size(120, 21);
            this.label25.TabIndex = 123;
            this.label25.Text = "";
            // 
            // nudSetIntTime
            // 
            this.nudSetIntTime.Location = new Point(8, 46);
            this.nudSetIntTime.Name = "nudSetIntTime";
            this.nudSetIntTime.Size = new Size(80, 21);
            this.nudSetIntTime.TabIndex = 124;
            // 
            // btnCConfigSetIntegrationTime
            // 
            this.btnCConfigSetIntegrationTime.Location = new Point(94, 46);
            this.btnCConfigSetIntegrationTime.Name = "btnCConfigSetIntegrationTime";
            this.btnCConfigSetIntegrationTime.Size = new Size(210, 23);
            this.btnCConfigSetIntegrationTime.TabIndex = 125;
            this.btnCConfigSetIntegrationTime.Text = "CConfigSetIntegrationTime";
            this.btnCConfigSetIntegrationTime.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.Location = new Point(310, 49);
            this.label26.Name = "label26";
            this.label26.Size = new Size(120, 21);
            this.label26.TabIndex = 126;
            this.label26.Text = "";
            // 
            // groupBox13
            // 
            this.groupBox13.Location = new Point(964, 640);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new Size(470, 166);
            this.groupBox13.TabIndex = 127;
            this.groupBox13.Text = "One-Point NUC";
            this.groupBox13.Controls.Add(this.btnCConfigGet1NUCMode_E);
            this.groupBox13.Controls.Add(this.lblGet1NUCMode);
            this.groupBox13.Controls.Add(this.cboSet1NUCMode);
            this.groupBox13.Controls.Add(this.btnCConfigSet1NUCMode_E);
            this.groupBox13.Controls.Add(this.btnCConfigGetApply1NUCMode);
            this.groupBox13.Controls.Add(this.lblGetApply1NUC);
            this.groupBox13.Controls.Add(this.btnCConfigApply1NUC_True);
            this.groupBox13.Controls.Add(this.btnCConfigApply1NUC_False);
            this.groupBox13.Controls.Add(this.chkApply1NUC);
            this.groupBox13.Controls.Add(this.btnGetAll1NUC);
            // 
            // btnCConfigGet1NUCMode_E
            // 
            this.btnCConfigGet1NUCMode_E.Location = new Point(8, 18);
            this.btnCConfigGet1NUCMode_E.Name = "btnCConfigGet1NUCMode_E";
            this.btnCConfigGet1NUCMode_E.Size = new Size(210, 23);
            this.btnCConfigGet1NUCMode_E.TabIndex = 128;
            this.btnCConfigGet1NUCMode_E.Text = "CConfigGet1NUCMode_E";
            this.btnCConfigGet1NUCMode_E.UseVisualStyleBackColor = true;
            // 
            // lblGet1NUCMode
            // 
            this.lblGet1NUCMode.Location = new Point(224, 21);
            this.lblGet1NUCMode.Name = "lblGet1NUCMode";
            this.lblGet1NUCMode.Size = new Size(120, 21);
            this.lblGet1NUCMode.TabIndex = 129;
            this.lblGet1NUCMode.Text = "";
            // 
            // cboSet1NUCMode
            // 
            this.cboSet1NUCMode.Location = new Point(8, 46);
            this.cboSet1NUCMode.Name = "cboSet1NUCMode";
            this.cboSet1NUCMode.Size = new Size(130, 21);
            this.cboSet1NUCMode.TabIndex = 130;
            this.cboSet1NUCMode.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // btnCConfigSet1NUCMode_E
            // 
            this.btnCConfigSet1NUCMode_E.Location = new Point(144, 46);
            this.btnCConfigSet1NUCMode_E.Name = "btnCConfigSet1NUCMode_E";
            this.btnCConfigSet1NUCMode_E.Size = new Size(210, 23);
            this.btnCConfigSet1NUCMode_E.TabIndex = 131;
            this.btnCConfigSet1NUCMode_E.Text = "CConfigSet1NUCMode_E";
            this.btnCConfigSet1NUCMode_E.UseVisualStyleBackColor = true;
            // 
            // btnCConfigGetApply1NUCMode
            // 
            this.btnCConfigGetApply1NUCMode.Location = new Point(8, 74);
            this.btnCConfigGetApply1NUCMode.Name = "btnCConfigGetApply1NUCMode";
            this.btnCConfigGetApply1NUCMode.Size = new Size(210, 23);
            this.btnCConfigGetApply1NUCMode.TabIndex = 132;
            this.btnCConfigGetApply1NUCMode.Text = "CConfigGetApply1NUCMode";
            this.btnCConfigGetApply1NUCMode.UseVisualStyleBackColor = true;
            // 
            // lblGetApply1NUC
            // 
            this.lblGetApply1NUC.Location = new Point(224, 77);
            this.lblGetApply1NUC.Name = "lblGetApply1NUC";
            this.lblGetApply1NUC.Size = new Size(120, 21);
            this.lblGetApply1NUC.TabIndex = 133;
            this.lblGetApply1NUC.Text = "";
            // 
            // btnCConfigApply1NUC_True
            // 
            this.btnCConfigApply1NUC_True.Location = new Point(8, 102);
            this.btnCConfigApply1NUC_True.Name = "btnCConfigApply1NUC_True";
            this.btnCConfigApply1NUC_True.Size = new Size(110, 23);
            this.btnCConfigApply1NUC_True.TabIndex = 134;
            this.btnCConfigApply1NUC_True.Text = "CConfigApply1NUC_True";
            this.btnCConfigApply1NUC_True.UseVisualStyleBackColor = true;
            // 
            // btnCConfigApply1NUC_False
            // 
            this.btnCConfigApply1NUC_False.Location = new Point(124, 102);
            this.btnCConfigApply1NUC_False.Name = "btnCConfigApply1NUC_False";
            this.btnCConfigApply1NUC_False.Size = new Size(110, 23);
            this.btnCConfigApply1NUC_False.TabIndex = 135;
            this.btnCConfigApply1NUC_False.Text = "CConfigApply1NUC_False";
            this.btnCConfigApply1NUC_False.UseVisualStyleBackColor = true;
            // 
            // chkApply1NUC
            // 
            this.chkApply1NUC.Location = new Point(240, 102);
            this.chkApply1NUC.Name = "chkApply1NUC";
            this.chkApply1NUC.Size = new Size(20, 21);
            this.chkApply1NUC.TabIndex = 136;
            // 
            // btnGetAll1NUC
            // 
            this.btnGetAll1NUC.Location = new Point(8, 130);
            this.btnGetAll1NUC.Name = "btnGetAll1NUC";
            this.btnGetAll1NUC.Size = new Size(210, 23);
            this.btnGetAll1NUC.TabIndex = 137;
            this.btnGetAll1NUC.Text = "GetAll1NUC";
            this.btnGetAll1NUC.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Location = new Point(8, 644);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new Size(470, 82);
            this.groupBox14.TabIndex = 138;
            this.groupBox14.Text = "Bad Pixel Replacement";
            this.groupBox14.Controls.Add(this.CConfigGetBPR);
            this.groupBox14.Controls.Add(this.chkGetBpr);
            this.groupBox14.Controls.Add(this.btnCConfigSetBPR_True);
            this.groupBox14.Controls.Add(this.btnCConfigSetBPR_False);
            this.groupBox14.Controls.Add(this.chkSetBpr);
            // 
            // CConfigGetBPR
            // 
            this.CConfigGetBPR.Location = new Point(8, 18);
            this.CConfigGetBPR.Name = "CConfigGetBPR";
            this.CConfigGetBPR.Size = new Size(210, 23);
            this.CConfigGetBPR.TabIndex = 139;
            this.CConfigGetBPR.Text = "CConfigGetBPR";
            this.CConfigGetBPR.UseVisualStyleBackColor = true;
            // 
            // chkGetBpr
            // 
            this.chkGetBpr.Location = new Point(224, 18);
            this.chkGetBpr.Name = "chkGetBpr";
            this.chkGetBpr.Size = new Size(20, 21);
            this.chkGetBpr.TabIndex = 140;
            // 
            // btnCConfigSetBPR_True
            // 
            this.btnCConfigSetBPR_True.Location = new Point(8, 46);
            this.btnCConfigSetBPR_True.Name = "btnCConfigSetBPR_True";
            this.btnCConfigSetBPR_True.Size = new Size(110, 23);
            this.btnCConfigSetBPR_True.TabIndex = 141;
            this.btnCConfigSetBPR_True.Text = "CConfigSetBPR_True";
            this.btnCConfigSetBPR_True.UseVisualStyleBackColor = true;
            // 
            // btnCConfigSetBPR_False
            // 
            this.btnCConfigSetBPR_False.Location = new Point(124, 46);
            this.btnCConfigSetBPR_False.Name = "btnCConfigSetBPR_False";
            this.btnCConfigSetBPR_False.Size = new Size(110, 23);
            this.btnCConfigSetBPR_False.TabIndex = 142;
            this.btnCConfigSetBPR_False.Text = "CConfigSetBPR_False";
            this.btnCConfigSetBPR_False.UseVisualStyleBackColor = true;
            // 
            // chkSetBpr
            // 
            this.chkSetBpr.Location = new Point(240, 46);
            this.chkSetBpr.Name = "chkSetBpr";
            this.chkSetBpr.Size = new Size(20, 21);
            this.chkSetBpr.TabIndex = 143;
            // 
            // groupBox15
            // 
            this.groupBox15.Location = new Point(486, 678);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new Size(470, 166);
            this.groupBox15.TabIndex = 144;
            this.groupBox15.Text = "NUC";
            this.groupBox15.Controls.Add(this.btnCConfigGetGainNUC);
            this.groupBox15.Controls.Add(this.chkGetGainNUC);
            this.groupBox15.Controls.Add(this.btnCConfigSetGainNUC_True);
            this.groupBox15.Controls.Add(this.btnCConfigSetGainNUC_False);
            this.groupBox15.Controls.Add(this.chkSetGainNUC);
            this.groupBox15.Controls.Add(this.btnCConfigGetOffsetNUC);
            this.groupBox15.Controls.Add(this.chkGetOffsetNUC);
            this.groupBox15.Controls.Add(this.btnCConfigSetOffsetNUC_True);
            this.groupBox15.Controls.Add(this.btnCConfigSetOffsetNUC_False);
            this.groupBox15.Controls.Add(this.chkSetOffsetNUC);
            this.groupBox15.Controls.Add(this.btnGetAllNUC);
            // 
            // btnCConfigGetGainNUC
            // 
            this.btnCConfigGetGainNUC.Location = new Point(8, 18);
            this.btnCConfigGetGainNUC.Name = "btnCConfigGetGainNUC";
            this.btnCConfigGetGainNUC.Size = new Size(210, 23);
            this.btnCConfigGetGainNUC.TabIndex = 145;
            this.btnCConfigGetGainNUC.Text = "CConfigGetGainNUC";
            this.btnCConfigGetGainNUC.UseVisualStyleBackColor = true;
            // 
            // chkGetGainNUC
            // 
            this.chkGetGainNUC.Location = new Point(224, 18);
            this.chkGetGainNUC.Name = "chkGetGainNUC";
            this.chkGetGainNUC.Size = new Size(20, 21);
            this.chkGetGainNUC.TabIndex = 146;
            // 
            // btnCConfigSetGainNUC_True
            // 
            this.btnCConfigSetGainNUC_True.Location = new Point(8, 46);
            this.btnCConfigSetGainNUC_True.Name = "btnCConfigSetGainNUC_True";
            this.btnCConfigSetGainNUC_True.Size = new Size(110, 23);
            this.btnCConfigSetGainNUC_True.TabIndex = 147;
            this.btnCConfigSetGainNUC_True.Text = "CConfigSetGainNUC_True";
            this.btnCConfigSetGainNUC_True.UseVisualStyleBackColor = true;
            // 
            // btnCConfigSetGainNUC_False
            // 
            this.btnCConfigSetGainNUC_False.Location = new Point(124, 46);
            this.btnCConfigSetGainNUC_False.Name = "btnCConfigSetGainNUC_False";
            this.btnCConfigSetGainNUC_False.Size = new Size(110, 23);
            this.btnCConfigSetGainNUC_False.TabIndex = 148;
            this.btnCConfigSetGainNUC_False.Text = "CConfigSetGainNUC_False";
            this.btnCConfigSetGainNUC_False.UseVisualStyleBackColor = true;
            // 
            // chkSetGainNUC
            // 
            this.chkSetGainNUC.Location = new Point(240, 46);
            this.chkSetGainNUC.Name = "chkSetGainNUC";
            this.chkSetGainNUC.Size = new Size(20, 21);
            this.chkSetGainNUC.TabIndex = 149;
            // 
            // btnCConfigGetOffsetNUC
            // 
            this.btnCConfigGetOffsetNUC.Location = new Point(8, 74);
            this.btnCConfigGetOffsetNUC.Name = "btnCConfigGetOffsetNUC";
            this.btnCConfigGetOffsetNUC.Size = new Size(210, 23);
            this.btnCConfigGetOffsetNUC.TabIndex = 150;
            this.btnCConfigGetOffsetNUC.Text = "CConfigGetOffsetNUC";
            this.btnCConfigGetOffsetNUC.UseVisualStyleBackColor = true;
            // 
            // chkGetOffsetNUC
            // 
            this.chkGetOffsetNUC.Location = new Point(224, 74);
            this.chkGetOffsetNUC.Name = "chkGetOffsetNUC";
            this.chkGetOffsetNUC.Size = new Size(20, 21);
            this.chkGetOffsetNUC.TabIndex = 151;
            // 
            // btnCConfigSetOffsetNUC_True
            // 
            this.btnCConfigSetOffsetNUC_True.Location = new Point(8, 102);
            this.btnCConfigSetOffsetNUC_True.Name = "btnCConfigSetOffsetNUC_True";
            this.btnCConfigSetOffsetNUC_True.Size = new Size(110, 23);
            this.btnCConfigSetOffsetNUC_True.TabIndex = 152;
            this.btnCConfigSetOffsetNUC_True.Text = "CConfigSetOffsetNUC_True";
            this.btnCConfigSetOffsetNUC_True.UseVisualStyleBackColor = true;
            // 
            // btnCConfigSetOffsetNUC_False
            // 
            this.btnCConfigSetOffsetNUC_False.Location = new Point(124, 102);
            this.btnCConfigSetOffsetNUC_False.Name = "btnCConfigSetOffsetNUC_False";
            this.btnCConfigSetOffsetNUC_False.Size = new Size(110, 23);
            this.btnCConfigSetOffsetNUC_False.TabIndex = 153;
            this.btnCConfigSetOffsetNUC_False.Text = "CConfigSetOffsetNUC_False";
            this.btnCConfigSetOffsetNUC_False.UseVisualStyleBackColor = true;
            // 
            // chkSetOffsetNUC
            // 
            this.chkSetOffsetNUC.Location = new Point(240, 102);
            this.chkSetOffsetNUC.Name = "chkSetOffsetNUC";
            this.chkSetOffsetNUC.Size = new Size(20, 21);
            this.chkSetOffsetNUC.TabIndex = 154;
            // 
            // btnGetAllNUC
            // 
            this.btnGetAllNUC.Location = new Point(8, 130);
            this.btnGetAllNUC.Name = "btnGetAllNUC";
            this.btnGetAllNUC.Size = new Size(210, 23);
            this.btnGetAllNUC.TabIndex = 155;
            this.btnGetAllNUC.Text = "GetAllNUC";
            this.btnGetAllNUC.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Location = new Point(8, 734);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new Size(470, 82);
            this.groupBox16.TabIndex = 156;
            this.groupBox16.Text = "Table Switching";
            this.groupBox16.Controls.Add(this.btnCConfigGetTableSwitchingMode_E);
            this.groupBox16.Controls.Add(this.lblGetTableSwitchingMode);
            this.groupBox16.Controls.Add(this.cboSetTableSwitchingMode);
            this.groupBox16.Controls.Add(this.btnCConfigSetTableSwitchingMode_E);
            // 
            // btnCConfigGetTableSwitchingMode_E
            // 
            this.btnCConfigGetTableSwitchingMode_E.Location = new Point(8, 18);
            this.btnCConfigGetTableSwitchingMode_E.Name = "btnCConfigGetTableSwitchingMode_E";
            this.btnCConfigGetTableSwitchingMode_E.Size = new Size(210, 23);
            this.btnCConfigGetTableSwitchingMode_E.TabIndex = 157;
            this.btnCConfigGetTableSwitchingMode_E.Text = "CConfigGetTableSwitchingMode_E";
            this.btnCConfigGetTableSwitchingMode_E.UseVisualStyleBackColor = true;
            // 
            // lblGetTableSwitchingMode
            // 
            this.lblGetTableSwitchingMode.Location = new Point(224, 21);
            this.lblGetTableSwitchingMode.Name = "lblGetTableSwitchingMode";
            this.lblGetTableSwitchingMode.Size = new Size(120, 21);
            this.lblGetTableSwitchingMode.TabIndex = 158;
            this.lblGetTableSwitchingMode.Text = "";
            // 
            // cboSetTableSwitchingMode
            // 
            this.cboSetTableSwitchingMode.Location = new Point(8, 46);
            this.cboSetTableSwitchingMode.Name = "cboSetTableSwitchingMode";
            this.cboSetTableSwitchingMode.Size = new Size(130, 21);
            this.cboSetTableSwitchingMode.TabIndex = 159;
            this.cboSetTableSwitchingMode.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // btnCConfigSetTableSwitchingMode_E
            // 
            this.btnCConfigSetTableSwitchingMode_E.Location = new Point(144, 46);
            this.btnCConfigSetTableSwitchingMode_E.Name = "btnCConfigSetTableSwitchingMode_E";
            this.btnCConfigSetTableSwitchingMode_E.Size = new Size(210, 23);
            this.btnCConfigSetTableSwitchingMode_E.TabIndex = 160;
            this.btnCConfigSetTableSwitchingMode_E.Text = "CConfigSetTableSwitchingMode_E";
            this.btnCConfigSetTableSwitchingMode_E.UseVisualStyleBackColor = true;
            // 
            // groupBox19
            // 
            this.groupBox19.Location = new Point(964, 814);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Size = new Size(470, 82);
            this.groupBox19.TabIndex = 161;
            this.groupBox19.Text = "AGC";
            this.groupBox19.Controls.Add(this.btnCProGetAGCMode_E);
            this.groupBox19.Controls.Add(this.lblGetAGCMode);
            this.groupBox19.Controls.Add(this.cboSetAGCMode);
            this.groupBox19.Controls.Add(this.btnCProSetAGCMode_E);
            // 
            // btnCProGetAGCMode_E
            // 
            this.btnCProGetAGCMode_E.Location = new Point(8, 18);
            this.btnCProGetAGCMode_E.Name = "btnCProGetAGCMode_E";
            this.btnCProGetAGCMode_E.Size = new Size(210, 23);
            this.btnCProGetAGCMode_E.TabIndex = 162;
            this.btnCProGetAGCMode_E.Text = "CProGetAGCMode_E";
            this.btnCProGetAGCMode_E.UseVisualStyleBackColor = true;
            // 
            // lblGetAGCMode
            // 
            this.lblGetAGCMode.Location = new Point(224, 21);
            this.lblGetAGCMode.Name = "lblGetAGCMode";
            this.lblGetAGCMode.Size = new Size(120, 21);
            this.lblGetAGCMode.TabIndex = 163;
            this.lblGetAGCMode.Text = "";
            // 
            // cboSetAGCMode
            // 
            this.cboSetAGCMode.Location = new Point(8, 46);
            this.cboSetAGCMode.Name = "cboSetAGCMode";
            this.cboSetAGCMode.Size = new Size(130, 21);
            this.cboSetAGCMode.TabIndex = 164;
            this.cboSetAGCMode.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // btnCProSetAGCMode_E
            // 
            this.btnCProSetAGCMode_E.Location = new Point(144, 46);
            this.btnCProSetAGCMode_E.Name = "btnCProSetAGCMode_E";
            this.btnCProSetAGCMode_E.Size = new Size(210, 23);
            this.btnCProSetAGCMode_E.TabIndex = 165;
            this.btnCProSetAGCMode_E.Text = "CProSetAGCMode_E";
            this.btnCProSetAGCMode_E.UseVisualStyleBackColor = true;
            // 
            // groupBox20
            // 
            this.groupBox20.Location = new Point(8, 824);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.Size = new Size(470, 82);
            this.groupBox20.TabIndex = 166;
            this.groupBox20.Text = "Video Orientation";
            this.groupBox20.Controls.Add(this.btnCVidGetVideoOrientationType_E);
            this.groupBox20.Controls.Add(this.lblGetVideoOrientation);
            this.groupBox20.Controls.Add(this.cboSetVideoOrientation);
            this.groupBox20.Controls.Add(this.btnCVidSetVideoOrientationType_E);
            // 
            // btnCVidGetVideoOrientationType_E
            // 
            this.btnCVidGetVideoOrientationType_E.Location = new Point(8, 18);
            this.btnCVidGetVideoOrientationType_E.Name = "btnCVidGetVideoOrientationType_E";
            this.btnCVidGetVideoOrientationType_E.Size = new Size(210, 23);
            this.btnCVidGetVideoOrientationType_E.TabIndex = 167;
            this.btnCVidGetVideoOrientationType_E.Text = "CVidGetVideoOrientationType_E";
            this.btnCVidGetVideoOrientationType_E.UseVisualStyleBackColor = true;
            // 
            // lblGetVideoOrientation
            // 
            this.lblGetVideoOrientation.Location = new Point(224, 21);
            this.lblGetVideoOrientation.Name = "lblGetVideoOrientation";
            this.lblGetVideoOrientation.Size = new Size(120, 21);
            this.lblGetVideoOrientation.TabIndex = 168;
            this.lblGetVideoOrientation.Text = "";
            // 
            // cboSetVideoOrientation
            // 
            this.cboSetVideoOrientation.Location = new Point(8, 46);
            this.cboSetVideoOrientation.Name = "cboSetVideoOrientation";
            this.cboSetVideoOrientation.Size = new Size(130, 21);
            this.cboSetVideoOrientation.TabIndex = 169;
            this.cboSetVideoOrientation.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // btnCVidSetVideoOrientationType_E
            // 
            this.btnCVidSetVideoOrientationType_E.Location = new Point(144, 46);
            this.btnCVidSetVideoOrientationType_E.Name = "btnCVidSetVideoOrientationType_E";
            this.btnCVidSetVideoOrientationType_E.Size = new Size(210, 23);
            this.btnCVidSetVideoOrientationType_E.TabIndex = 170;
            this.btnCVidSetVideoOrientationType_E.Text = "CVidSetVideoOrientationType_E";
            this.btnCVidSetVideoOrientationType_E.UseVisualStyleBackColor = true;
            // 
            // groupBox23
            // 
            this.groupBox23.Location = new Point(486, 852);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new Size(470, 82);
            this.groupBox23.TabIndex = 171;
            this.groupBox23.Text = "Test Pattern";
            this.groupBox23.Controls.Add(this.btnCVidGetTestPatternType_E);
            this.groupBox23.Controls.Add(this.lblGetTestPattern);
            this.groupBox23.Controls.Add(this.cboSetTestPattern);
            this.groupBox23.Controls.Add(this.btnCVidSetTestPattern_E);
            // 
            // btnCVidGetTestPatternType_E
            // 
            this.btnCVidGetTestPatternType_E.Location = new Point(8, 18);
            this.btnCVidGetTestPatternType_E.Name = "btnCVidGetTestPatternType_E";
            this.btnCVidGetTestPatternType_E.Size = new Size(210, 23);
            this.btnCVidGetTestPatternType_E.TabIndex = 172;
            this.btnCVidGetTestPatternType_E.Text = "CVidGetTestPatternType_E";
            this.btnCVidGetTestPatternType_E.UseVisualStyleBackColor = true;
            // 
            // lblGetTestPattern
            // 
            this.lblGetTestPattern.Location = new Point(224, 21);
            this.lblGetTestPattern.Name = "lblGetTestPattern";
            this.lblGetTestPattern.Size = new Size(120, 21);
            this.lblGetTestPattern.TabIndex = 173;
            this.lblGetTestPattern.Text = "";
            // 
            // cboSetTestPattern
            // 
            this.cboSetTestPattern.Location = new Point(8, 46);
            this.cboSetTestPattern.Name = "cboSetTestPattern";
            this.cboSetTestPattern.Size = new Size(130, 21);
            this.cboSetTestPattern.TabIndex = 174;
            this.cboSetTestPattern.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // btnCVidSetTestPattern_E
            // 
            this.btnCVidSetTestPattern_E.Location = new Point(144, 46);
            this.btnCVidSetTestPattern_E.Name = "btnCVidSetTestPattern_E";
            this.btnCVidSetTestPattern_E.Size = new Size(210, 23);
            this.btnCVidSetTestPattern_E.TabIndex = 175;
            this.btnCVidSetTestPattern_E.Text = "CVidSetTestPattern_E";
            this.btnCVidSetTestPattern_E.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            this.groupBox22.Location = new Point(964, 904);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new Size(470, 82);
            this.groupBox22.TabIndex = 176;
            this.groupBox22.Text = "Smoothen Filter";
            this.groupBox22.Controls.Add(this.btnCVidGetSmoothenFilterMode);
            this.groupBox22.Controls.Add(this.chkGetSmoothen);
            this.groupBox22.Controls.Add(this.btnCVidSetSmoothenFilterMode_True);
            this.groupBox22.Controls.Add(this.btnCVidSetSmoothenFilterMode_False);
            this.groupBox22.Controls.Add(this.chkSetSmoothen);
            // 
            // btnCVidGetSmoothenFilterMode
            // 
            this.btnCVidGetSmoothenFilterMode.Location = new Point(8, 18);
            this.btnCVidGetSmoothenFilterMode.Name = "btnCVidGetSmoothenFilterMode";
            this.btnCVidGetSmoothenFilterMode.Size = new Size(210, 23);
            this.btnCVidGetSmoothenFilterMode.TabIndex = 177;
            this.btnCVidGetSmoothenFilterMode.Text = "CVidGetSmoothenFilterMode";
            this.btnCVidGetSmoothenFilterMode.UseVisualStyleBackColor = true;
            // 
            // chkGetSmoothen
            // 
            this.chkGetSmoothen.Location = new Point(224, 18);
            this.chkGetSmoothen.Name = "chkGetSmoothen";
            this.chkGetSmoothen.Size = new Size(20, 21);
            this.chkGetSmoothen.TabIndex = 178;
            // 
            // btnCVidSetSmoothenFilterMode_True
            // 
            this.btnCVidSetSmoothenFilterMode_True.Location = new Point(8, 46);
            this.btnCVidSetSmoothenFilterMode_True.Name = "btnCVidSetSmoothenFilterMode_True";
            this.btnCVidSetSmoothenFilterMode_True.Size = new Size(110, 23);
            this.btnCVidSetSmoothenFilterMode_True.TabIndex = 179;
            this.btnCVidSetSmoothenFilterMode_True.Text = "CVidSetSmoothenFilterMode_True";
            this.btnCVidSetSmoothenFilterMode_True.UseVisualStyleBackColor = true;
            // 
            // btnCVidSetSmoothenFilterMode_False
            // 
            this.btnCVidSetSmoothenFilterMode_False.Location = new Point(124, 46);
            this.btnCVidSetSmoothenFilterMode_False.Name = "btnCVidSetSmoothenFilterMode_False";
            this.btnCVidSetSmoothenFilterMode_False.Size = new Size(110, 23);
            this.btnCVidSetSmoothenFilterMode_False.TabIndex = 180;
            this.btnCVidSetSmoothenFilterMode_False.Text = "CVidSetSmoothenFilterMode_False";
            this.btnCVidSetSmoothenFilterMode_False.UseVisualStyleBackColor = true;
            // 
            // chkSetSmoothen
            // 
            this.chkSetSmoothen.Location = new Point(240, 46);
            this.chkSetSmoothen.Name = "chkSetSmoothen";
            this.chkSetSmoothen.Size = new Size(20, 21);
            this.chkSetSmoothen.TabIndex = 181;
            // 
            // groupBox24
            // 
            this.groupBox24.Location = new Point(8, 914);
            this.groupBox24.Name = "groupBox24";
            this.groupBox24.Size = new Size(470, 82);
            this.groupBox24.TabIndex = 182;
            this.groupBox24.Text = "Sharpen Filter";
            this.groupBox24.Controls.Add(this.btnCVidGetSharpenFilterMode);
            this.groupBox24.Controls.Add(this.chkGetSharpen);
            this.groupBox24.Controls.Add(this.btnCVidSetSharpenFilter_True);
            this.groupBox24.Controls.Add(this.btnCVidSetSharpenFilter_False);
            this.groupBox24.Controls.Add(this.chkSetSharpen);
            // 
            // btnCVidGetSharpenFilterMode
            // 
            this.btnCVidGetSharpenFilterMode.Location = new Point(8, 18);
            this.btnCVidGetSharpenFilterMode.Name = "btnCVidGetSharpenFilterMode";
            this.btnCVidGetSharpenFilterMode.Size = new Size(210, 23);
            this.btnCVidGetSharpenFilterMode.TabIndex = 183;
            this.btnCVidGetSharpenFilterMode.Text = "CVidGetSharpenFilterMode";
            this.btnCVidGetSharpenFilterMode.UseVisualStyleBackColor = true;
            // 
            // chkGetSharpen
            // 
            this.chkGetSharpen.Location = new Point(224, 18);
            this.chkGetSharpen.Name = "chkGetSharpen";
            this.chkGetSharpen.Size = new Size(20, 21);
            this.chkGetSharpen.TabIndex = 184;
            // 
            // btnCVidSetSharpenFilter_True
            // 
            this.btnCVidSetSharpenFilter_True.Location = new Point(8, 46);
            this.btnCVidSetSharpenFilter_True.Name = "btnCVidSetSharpenFilter_True";
            this.btnCVidSetSharpenFilter_True.Size = new Size(110, 23);
            this.btnCVidSetSharpenFilter_True.TabIndex = 185;
            this.btnCVidSetSharpenFilter_True.Text = "CVidSetSharpenFilter_True";
            this.btnCVidSetSharpenFilter_True.UseVisualStyleBackColor = true;
            // 
            // btnCVidSetSharpenFilter_False
            // 
            this.btnCVidSetSharpenFilter_False.Location = new Point(124, 46);
            this.btnCVidSetSharpenFilter_False.Name = "btnCVidSetSharpenFilter_False";
            this.btnCVidSetSharpenFilter_False.Size = new Size(110, 23);
            this.btnCVidSetSharpenFilter_False.TabIndex = 186;
            this.btnCVidSetSharpenFilter_False.Text = "CVidSetSharpenFilter_False";
            this.btnCVidSetSharpenFilter_False.UseVisualStyleBackColor = true;
            // 
            // chkSetSharpen
            // 
            this.chkSetSharpen.Location = new Point(240, 46);
            this.chkSetSharpen.Name = "chkSetSharpen";
            this.chkSetSharpen.Size = new Size(20, 21);
            this.chkSetSharpen.TabIndex = 187;
            // 
            // groupBox21
            // 
            this.groupBox21.Location = new Point(486, 942);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.Size = new Size(470, 54);
            this.groupBox21.TabIndex = 188;
            this.groupBox21.Text = "Video";
            this.groupBox21.Controls.Add(this.btnGetAllVideo);
            // 
            // btnGetAllVideo
            // 
            this.btnGetAllVideo.Location = new Point(8, 18);
            this.btnGetAllVideo.Name = "btnGetAllVideo";
            this.btnGetAllVideo.Size = new Size(210, 23);
            this.btnGetAllVideo.TabIndex = 189;
            this.btnGetAllVideo.Text = "GetAllVideo";
            this.btnGetAllVideo.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.Location = new Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(10, 10);
            this.label7.TabIndex = 190;
            this.label7.Visible = false;
            // 
            // label10
            // 
            this.label10.Location = new Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(10, 10);
            this.label10.TabIndex = 191;
            this.label10.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(10, 10);
            this.label8.TabIndex = 192;
            this.label8.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(10, 10);
            this.label9.TabIndex = 193;
            this.label9.Visible = false;
            // 
            // label12
            // 
            this.label12.Location = new Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(10, 10);
            this.label12.TabIndex = 194;
            this.label12.Visible = false;
            // 
            // label11
            // 
            this.label11.Location = new Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(10, 10);
            this.label11.TabIndex = 195;
            this.label11.Visible = false;
            // 
            // label13
            // 
            this.label13.Location = new Point(0, 0);
            this.label13.Name = "label13";
            this.label13.Size = new Size(10, 10);
            this.label13.TabIndex = 196;
            this.label13.Visible = false;
            // 
            // label21
            // 
            this.label21.Location = new Point(0, 0);
            this.label21.Name = "label21";
            this.label21.Size = new Size(10, 10);
            this.label21.TabIndex = 197;
            this.label21.Visible = false;
            // 
            // label20
            // 
            this.label20.Location = new Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new Size(10, 10);
            this.label20.TabIndex = 198;
            this.label20.Visible = false;
            // 
            // label23
            // 
            this.label23.Location = new Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Size = new Size(10, 10);
            this.label23.TabIndex = 199;
            this.label23.Visible = false;
            // 
            // label24
            // 
            this.label24.Location = new Point(0, 0);
            this.label24.Name = "label24";
            this.label24.Size = new Size(10, 10);
            this.label24.TabIndex = 200;
            this.label24.Visible = false;
            // 
            // label27
            // 
            this.label27.Location = new Point(0, 0);
            this.label27.Name = "label27";
            this.label27.Size = new Size(10, 10);
            this.label27.TabIndex = 201;
            this.label27.Visible = false;
            // 
            // label28
            // 
            this.label28.Location = new Point(0, 0);
            this.label28.Name = "label28";
            this.label28.Size = new Size(10, 10);
            this.label28.TabIndex = 202;
            this.label28.Visible = false;
            // 
            // label29
            // 
            this.label29.Location = new Point(0, 0);
            this.label29.Name = "label29";
            this.label29.Size = new Size(10, 10);
            this.label29.TabIndex = 203;
            this.label29.Visible = false;
            // 
            // label30
            // 
            this.label30.Location = new Point(0, 0);
            this.label30.Name = "label30";
            this.label30.Size = new Size(10, 10);
            this.label30.TabIndex = 204;
            this.label30.Visible = false;
            // 
            // label36
            // 
            this.label36.Location = new Point(0, 0);
            this.label36.Name = "label36";
            this.label36.Size = new Size(10, 10);
            this.label36.TabIndex = 205;
            this.label36.Visible = false;
            // 
            // label37
            // 
            this.label37.Location = new Point(0, 0);
            this.label37.Name = "label37";
            this.label37.Size = new Size(10, 10);
            this.label37.TabIndex = 206;
            this.label37.Visible = false;
            // 
            // label38
            // 
            this.label38.Location = new Point(0, 0);
            this.label38.Name = "label38";
            this.label38.Size = new Size(10, 10);
            this.label38.TabIndex = 207;
            this.label38.Visible = false;
            // 
            // label39
            // 
            this.label39.Location = new Point(0, 0);
            this.label39.Name = "label39";
            this.label39.Size = new Size(10, 10);
            this.label39.TabIndex = 208;
            this.label39.Visible = false;
            // 
            // label40
            // 
            this.label40.Location = new Point(0, 0);
            this.label40.Name = "label40";
            this.label40.Size = new Size(10, 10);
            this.label40.TabIndex = 209;
            this.label40.Visible = false;
            // 
            // label41
            // 
            this.label41.Location = new Point(0, 0);
            this.label41.Name = "label41";
            this.label41.Size = new Size(10, 10);
            this.label41.TabIndex = 210;
            this.label41.Visible = false;
            // 
            // label42
            // 
            this.label42.Location = new Point(0, 0);
            this.label42.Name = "label42";
            this.label42.Size = new Size(10, 10);
            this.label42.TabIndex = 211;
            this.label42.Visible = false;
            // 
            // vAtomSDK
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1442, 760);
            this.Controls.Add(this.mstAtomSDK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox18);
            this.Controls.Add(this.groupBox17);
            this.Controls.Add(this.groupBox27);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox25);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox26);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox13);
            this.Controls.Add(this.groupBox14);
            this.Controls.Add(this.groupBox15);
            this.Controls.Add(this.groupBox16);
            this.Controls.Add(this.groupBox19);
            this.Controls.Add(this.groupBox20);
            this.Controls.Add(this.groupBox23);
            this.Controls.Add(this.groupBox22);
            this.Controls.Add(this.groupBox24);
            this.Controls.Add(this.groupBox21);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.label42);
            this.AutoScroll = true;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MainMenuStrip = this.mstAtomSDK;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vAtomSDK";
            this.FormClosing += new FormClosingEventHandler(this.vAtomSDK_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vAtomSDK_FormClosed);
            this.Load += new System.EventHandler(this.vAtomSDK_Load);
            this.KeyDown += new KeyEventHandler(this.vAtomSDK_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vAtomSDK_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.trbSetShutterPulseWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetVSK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetGSK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetGFID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetVRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetIntTime)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            this.groupBox27.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox25.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox26.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox20.ResumeLayout(false);
            this.groupBox23.ResumeLayout(false);
            this.groupBox22.ResumeLayout(false);
            this.groupBox24.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
