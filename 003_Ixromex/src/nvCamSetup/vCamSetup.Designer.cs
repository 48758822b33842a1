using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvCamSetup
{
    partial class vCamSetup : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpSettings;
        private Label lblDeviceDescription;
        private TextBox txtDeviceDescription;
        private Label lblPipeTimeoutMs;
        private NumericUpDown nudPipeTimeoutMs;
        private Label lblDetTempsPriorCapture;
        private NumericUpDown nudDetTempsPriorCapture;
        private CheckBox chkAutoAbortRecovery;
        private Button btnConnect;
        private Button btnCloseDevice;
        private Button btnAbortRecovery;
        private Button btnResetFrameCount;
        private Button btnResetSensor;
        private Button btnInitSensor;
        private Button btnReadMetaData;
        private GroupBox grpCamera;
        private Label lblDetTypeCaption;
        private Label lblDetType;
        private Label lblDetSerNumCaption;
        private Label lblDetSerNum;
        private Label lblDetBoardRevCaption;
        private Label lblDetBoardRev;
        private Label lblProcBoardRevCaption;
        private Label lblProcBoardRev;
        private Label lblMicroCodeVerCaption;
        private Label lblMicroCodeVer;
        private Label lblFpgaCodeVerCaption;
        private Label lblFpgaCodeVer;
        private Label lblFrameCountCaption;
        private Label lblFrameCount;
        private Label lblGetTintCaption;
        private Label lblGetTint;
        private Label lblGetTintMicroS;
        private Label lblGetGfidCaption;
        private Label lblGetGfid;
        private Label lblGetGfidV;
        private Label lblGetGskCaption;
        private Label lblGetGsk;
        private Label lblGetGskV;
        private Label lblGetGainCaption;
        private Label lblGetGain;
        private Label lblTherm1J3Caption;
        private Label lblTherm1J3;
        private Label lblTherm1J3C;
        private Label lblTherm2J5Caption;
        private Label lblTherm2J5;
        private Label lblTherm2J5C;
        private Label lblTherm3J4Caption;
        private Label lblTherm3J4;
        private Label lblTherm3J4C;
        private Label lblTherm4J6Caption;
        private Label lblTherm4J6;
        private Label lblTherm4J6C;
        private Label lblVtempCaption;
        private Label lblVtemp;
        private Label lblVtempC;

        private void InitializeComponent()
        {
            this.grpSettings = new GroupBox();
            this.lblDeviceDescription = new Label();
            this.txtDeviceDescription = new TextBox();
            this.lblPipeTimeoutMs = new Label();
            this.nudPipeTimeoutMs = new NumericUpDown();
            this.lblDetTempsPriorCapture = new Label();
            this.nudDetTempsPriorCapture = new NumericUpDown();
            this.chkAutoAbortRecovery = new CheckBox();
            this.btnConnect = new Button();
            this.btnCloseDevice = new Button();
            this.btnAbortRecovery = new Button();
            this.btnResetFrameCount = new Button();
            this.btnResetSensor = new Button();
            this.btnInitSensor = new Button();
            this.btnReadMetaData = new Button();
            this.grpCamera = new GroupBox();
            this.lblDetTypeCaption = new Label();
            this.lblDetType = new Label();
            this.lblDetSerNumCaption = new Label();
            this.lblDetSerNum = new Label();
            this.lblDetBoardRevCaption = new Label();
            this.lblDetBoardRev = new Label();
            this.lblProcBoardRevCaption = new Label();
            this.lblProcBoardRev = new Label();
            this.lblMicroCodeVerCaption = new Label();
            this.lblMicroCodeVer = new Label();
            this.lblFpgaCodeVerCaption = new Label();
            this.lblFpgaCodeVer = new Label();
            this.lblFrameCountCaption = new Label();
            this.lblFrameCount = new Label();
            this.lblGetTintCaption = new Label();
            this.lblGetTint = new Label();
            this.lblGetTintMicroS = new Label();
            this.lblGetGfidCaption = new Label();
            this.lblGetGfid = new Label();
            this.lblGetGfidV = new Label();
            this.lblGetGskCaption = new Label();
            this.lblGetGsk = new Label();
            this.lblGetGskV = new Label();
            this.lblGetGainCaption = new Label();
            this.lblGetGain = new Label();
            this.lblTherm1J3Caption = new Label();
            this.lblTherm1J3 = new Label();
            this.lblTherm1J3C = new Label();
            this.lblTherm2J5Caption = new Label();
            this.lblTherm2J5 = new Label();
            this.lblTherm2J5C = new Label();
            this.lblTherm3J4Caption = new Label();
            this.lblTherm3J4 = new Label();
            this.lblTherm3J4C = new Label();
            this.lblTherm4J6Caption = new Label();
            this.lblTherm4J6 = new Label();
            this.lblTherm4J6C = new Label();
            this.lblVtempCaption = new Label();
            this.lblVtemp = new Label();
            this.lblVtempC = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudPipeTimeoutMs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDetTempsPriorCapture)).BeginInit();
            this.grpSettings.SuspendLayout();
            this.grpCamera.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSettings
            // 
            this.grpSettings.Location = new Point(12, 8);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new Size(420, 130);
            this.grpSettings.TabIndex = 0;
            this.grpSettings.Text = "Settings";
            this.grpSettings.Controls.Add(this.lblDeviceDescription);
            this.grpSettings.Controls.Add(this.txtDeviceDescription);
            this.grpSettings.Controls.Add(this.lblPipeTimeoutMs);
            this.grpSettings.Controls.Add(this.nudPipeTimeoutMs);
            this.grpSettings.Controls.Add(this.lblDetTempsPriorCapture);
            this.grpSettings.Controls.Add(this.nudDetTempsPriorCapture);
            this.grpSettings.Controls.Add(this.chkAutoAbortRecovery);
            // 
            // lblDeviceDescription
            // 
            this.lblDeviceDescription.Location = new Point(10, 24);
            this.lblDeviceDescription.Name = "lblDeviceDescription";
            this.lblDeviceDescription.TabIndex = 1;
            this.lblDeviceDescription.Text = "Device description:";
            this.lblDeviceDescription.AutoSize = true;
            // 
            // txtDeviceDescription
            // 
            this.txtDeviceDescription.Location = new Point(220, 20);
            this.txtDeviceDescription.Name = "txtDeviceDescription";
            this.txtDeviceDescription.Size = new Size(190, 20);
            this.txtDeviceDescription.TabIndex = 2;
            this.txtDeviceDescription.Leave += new System.EventHandler(this.txtDeviceDescription_Leave);
            // 
            // lblPipeTimeoutMs
            // 
            this.lblPipeTimeoutMs.Location = new Point(10, 50);
            this.lblPipeTimeoutMs.Name = "lblPipeTimeoutMs";
            this.lblPipeTimeoutMs.TabIndex = 3;
            this.lblPipeTimeoutMs.Text = "Pipe timeout (ms):";
            this.lblPipeTimeoutMs.AutoSize = true;
            // 
            // nudPipeTimeoutMs
            // 
            this.nudPipeTimeoutMs.Location = new Point(220, 46);
            this.nudPipeTimeoutMs.Name = "nudPipeTimeoutMs";
            this.nudPipeTimeoutMs.Size = new Size(90, 20);
            this.nudPipeTimeoutMs.TabIndex = 4;
            this.nudPipeTimeoutMs.ValueChanged += new System.EventHandler(this.nudPipeTimeoutMs_ValueChanged);
            // 
            // lblDetTempsPriorCapture
            // 
            this.lblDetTempsPriorCapture.Location = new Point(10, 76);
            this.lblDetTempsPriorCapture.Name = "lblDetTempsPriorCapture";
            this.lblDetTempsPriorCapture.TabIndex = 5;
            this.lblDetTempsPriorCapture.Text = "Detector temperatures before capture:";
            this.lblDetTempsPriorCapture.AutoSize = true;
            // 
            // nudDetTempsPriorCapture
            // 
            this.nudDetTempsPriorCapture.Location = new Point(220, 72);
            this.nudDetTempsPriorCapture.Name = "nudDetTempsPriorCapture";
            this.nudDetTempsPriorCapture.Size = new Size(90, 20);
            this.nudDetTempsPriorCapture.TabIndex = 6;
            this.nudDetTempsPriorCapture.ValueChanged += new System.EventHandler(this.nudDetTempsPriorCapture_ValueChanged);
            // 
            // chkAutoAbortRecovery
            // 
            this.chkAutoAbortRecovery.Location = new Point(10, 100);
            this.chkAutoAbortRecovery.Name = "chkAutoAbortRecovery";
            this.chkAutoAbortRecovery.Size = new Size(250, 20);
            this.chkAutoAbortRecovery.TabIndex = 7;
            this.chkAutoAbortRecovery.Text = "Automatic abort recovery";
            this.chkAutoAbortRecovery.AutoCheck = false;
            this.chkAutoAbortRecovery.Click += new System.EventHandler(this.chkAutoAbortRecovery_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new Point(12, 146);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new Size(100, 23);
            this.btnConnect.TabIndex = 8;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnCloseDevice
            // 
            this.btnCloseDevice.Location = new Point(117, 146);
            this.btnCloseDevice.Name = "btnCloseDevice";
            this.btnCloseDevice.Size = new Size(100, 23);
            this.btnCloseDevice.TabIndex = 9;
            this.btnCloseDevice.Text = "Close";
            this.btnCloseDevice.UseVisualStyleBackColor = true;
            this.btnCloseDevice.Click += new System.EventHandler(this.btnCloseDevice_Click);
            // 
            // btnAbortRecovery
            // 
            this.btnAbortRecovery.Location = new Point(222, 146);
            this.btnAbortRecovery.Name = "btnAbortRecovery";
            this.btnAbortRecovery.Size = new Size(100, 23);
            this.btnAbortRecovery.TabIndex = 10;
            this.btnAbortRecovery.Text = "Abort Recovery";
            this.btnAbortRecovery.UseVisualStyleBackColor = true;
            this.btnAbortRecovery.Click += new System.EventHandler(this.btnAbortRecovery_Click);
            // 
            // btnResetFrameCount
            // 
            this.btnResetFrameCount.Location = new Point(327, 146);
            this.btnResetFrameCount.Name = "btnResetFrameCount";
            this.btnResetFrameCount.Size = new Size(100, 23);
            this.btnResetFrameCount.TabIndex = 11;
            this.btnResetFrameCount.Text = "Reset Frame Count";
            this.btnResetFrameCount.UseVisualStyleBackColor = true;
            this.btnResetFrameCount.Click += new System.EventHandler(this.btnResetFrameCount_Click);
            // 
            // btnResetSensor
            // 
            this.btnResetSensor.Location = new Point(12, 174);
            this.btnResetSensor.Name = "btnResetSensor";
            this.btnResetSensor.Size = new Size(100, 23);
            this.btnResetSensor.TabIndex = 12;
            this.btnResetSensor.Text = "Reset Sensor";
            this.btnResetSensor.UseVisualStyleBackColor = true;
            this.btnResetSensor.Click += new System.EventHandler(this.btnResetSensor_Click);
            // 
            // btnInitSensor
            // 
            this.btnInitSensor.Location = new Point(117, 174);
            this.btnInitSensor.Name = "btnInitSensor";
            this.btnInitSensor.Size = new Size(100, 23);
            this.btnInitSensor.TabIndex = 13;
            this.btnInitSensor.Text = "Init Sensor";
            this.btnInitSensor.UseVisualStyleBackColor = true;
            this.btnInitSensor.Click += new System.EventHandler(this.btnInitSensor_Click);
            // 
            // btnReadMetaData
            // 
            this.btnReadMetaData.Location = new Point(222, 174);
            this.btnReadMetaData.Name = "btnReadMetaData";
            this.btnReadMetaData.Size = new Size(100, 23);
            this.btnReadMetaData.TabIndex = 14;
            this.btnReadMetaData.Text = "Read Meta Data";
            this.btnReadMetaData.UseVisualStyleBackColor = true;
            this.btnReadMetaData.Click += new System.EventHandler(this.btnReadMetaData_Click);
            // 
            // grpCamera
            // 
            this.grpCamera.Location = new Point(12, 210);
            this.grpCamera.Name = "grpCamera";
            this.grpCamera.Size = new Size(420, 368);
            this.grpCamera.TabIndex = 15;
            this.grpCamera.Text = "Camera";
            this.grpCamera.Controls.Add(this.lblDetTypeCaption);
            this.grpCamera.Controls.Add(this.lblDetType);
            this.grpCamera.Controls.Add(this.lblDetSerNumCaption);
            this.grpCamera.Controls.Add(this.lblDetSerNum);
            this.grpCamera.Controls.Add(this.lblDetBoardRevCaption);
            this.grpCamera.Controls.Add(this.lblDetBoardRev);
            this.grpCamera.Controls.Add(this.lblProcBoardRevCaption);
            this.grpCamera.Controls.Add(this.lblProcBoardRev);
            this.grpCamera.Controls.Add(this.lblMicroCodeVerCaption);
            this.grpCamera.Controls.Add(this.lblMicroCodeVer);
            this.grpCamera.Controls.Add(this.lblFpgaCodeVerCaption);
            this.grpCamera.Controls.Add(this.lblFpgaCodeVer);
            this.grpCamera.Controls.Add(this.lblFrameCountCaption);
            this.grpCamera.Controls.Add(this.lblFrameCount);
            this.grpCamera.Controls.Add(this.lblGetTintCaption);
            this.grpCamera.Controls.Add(this.lblGetTint);
            this.grpCamera.Controls.Add(this.lblGetTintMicroS);
            this.grpCamera.Controls.Add(this.lblGetGfidCaption);
            this.grpCamera.Controls.Add(this.lblGetGfid);
            this.grpCamera.Controls.Add(this.lblGetGfidV);
            this.grpCamera.Controls.Add(this.lblGetGskCaption);
            this.grpCamera.Controls.Add(this.lblGetGsk);
            this.grpCamera.Controls.Add(this.lblGetGskV);
            this.grpCamera.Controls.Add(this.lblGetGainCaption);
            this.grpCamera.Controls.Add(this.lblGetGain);
            this.grpCamera.Controls.Add(this.lblTherm1J3Caption);
            this.grpCamera.Controls.Add(this.lblTherm1J3);
            this.grpCamera.Controls.Add(this.lblTherm1J3C);
            this.grpCamera.Controls.Add(this.lblTherm2J5Caption);
            this.grpCamera.Controls.Add(this.lblTherm2J5);
            this.grpCamera.Controls.Add(this.lblTherm2J5C);
            this.grpCamera.Controls.Add(this.lblTherm3J4Caption);
            this.grpCamera.Controls.Add(this.lblTherm3J4);
            this.grpCamera.Controls.Add(this.lblTherm3J4C);
            this.grpCamera.Controls.Add(this.lblTherm4J6Caption);
            this.grpCamera.Controls.Add(this.lblTherm4J6);
            this.grpCamera.Controls.Add(this.lblTherm4J6C);
            this.grpCamera.Controls.Add(this.lblVtempCaption);
            this.grpCamera.Controls.Add(this.lblVtemp);
            this.grpCamera.Controls.Add(this.lblVtempC);
            // 
            // lblDetTypeCaption
            // 
            this.lblDetTypeCaption.Location = new Point(10, 20);
            this.lblDetTypeCaption.Name = "lblDetTypeCaption";
            this.lblDetTypeCaption.TabIndex = 16;
            this.lblDetTypeCaption.Text = "Detector type:";
            this.lblDetTypeCaption.AutoSize = true;
            // 
            // lblDetType
            // 
            this.lblDetType.Location = new Point(180, 20);
            this.lblDetType.Name = "lblDetType";
            this.lblDetType.Size = new Size(110, 18);
            this.lblDetType.TabIndex = 17;
            this.lblDetType.Text = "";
            // 
            // lblDetSerNumCaption
            // 
            this.lblDetSerNumCaption.Location = new Point(10, 42);
            this.lblDetSerNumCaption.Name = "lblDetSerNumCaption";
            this.lblDetSerNumCaption.TabIndex = 18;
            this.lblDetSerNumCaption.Text = "Detector serial number:";
            this.lblDetSerNumCaption.AutoSize = true;
            // 
            // lblDetSerNum
            // 
            this.lblDetSerNum.Location = new Point(180, 42);
            this.lblDetSerNum.Name = "lblDetSerNum";
            this.lblDetSerNum.Size = new Size(110, 18);
            this.lblDetSerNum.TabIndex = 19;
            this.lblDetSerNum.Text = "";
            // 
            // lblDetBoardRevCaption
            // 
            this.lblDetBoardRevCaption.Location = new Point(10, 64);
            this.lblDetBoardRevCaption.Name = "lblDetBoardRevCaption";
            this.lblDetBoardRevCaption.TabIndex = 20;
            this.lblDetBoardRevCaption.Text = "Detector board revision:";
            this.lblDetBoardRevCaption.AutoSize = true;
            // 
            // lblDetBoardRev
            // 
            this.lblDetBoardRev.Location = new Point(180, 64);
            this.lblDetBoardRev.Name = "lblDetBoardRev";
            this.lblDetBoardRev.Size = new Size(110, 18);
            this.lblDetBoardRev.TabIndex = 21;
            this.lblDetBoardRev.Text = "";
            // 
            // lblProcBoardRevCaption
            // 
            this.lblProcBoardRevCaption.Location = new Point(10, 86);
            this.lblProcBoardRevCaption.Name = "lblProcBoardRevCaption";
            this.lblProcBoardRevCaption.TabIndex = 22;
            this.lblProcBoardRevCaption.Text = "Processor board revision:";
            this.lblProcBoardRevCaption.AutoSize = true;
            // 
            // lblProcBoardRev
            // 
            this.lblProcBoardRev.Location = new Point(180, 86);
            this.lblProcBoardRev.Name = "lblProcBoardRev";
            this.lblProcBoardRev.Size = new Size(110, 18);
            this.lblProcBoardRev.TabIndex = 23;
            this.lblProcBoardRev.Text = "";
            // 
            // lblMicroCodeVerCaption
            // 
            this.lblMicroCodeVerCaption.Location = new Point(10, 108);
            this.lblMicroCodeVerCaption.Name = "lblMicroCodeVerCaption";
            this.lblMicroCodeVerCaption.TabIndex = 24;
            this.lblMicroCodeVerCaption.Text = "Micro code version:";
            this.lblMicroCodeVerCaption.AutoSize = true;
            // 
            // lblMicroCodeVer
            // 
            this.lblMicroCodeVer.Location = new Point(180, 108);
            this.lblMicroCodeVer.Name = "lblMicroCodeVer";
            this.lblMicroCodeVer.Size = new Size(110, 18);
            this.lblMicroCodeVer.TabIndex = 25;
            this.lblMicroCodeVer.Text = "";
            // 
            // lblFpgaCodeVerCaption
            // 
            this.lblFpgaCodeVerCaption.Location = new Point(10, 130);
            this.lblFpgaCodeVerCaption.Name = "lblFpgaCodeVerCaption";
            this.lblFpgaCodeVerCaption.TabIndex = 26;
            this.lblFpgaCodeVerCaption.Text = "FPGA code version:";
            this.lblFpgaCodeVerCaption.AutoSize = true;
            // 
            // lblFpgaCodeVer
            // 
            this.lblFpgaCodeVer.Location = new Point(180, 130);
            this.lblFpgaCodeVer.Name = "lblFpgaCodeVer";
            this.lblFpgaCodeVer.Size = new Size(110, 18);
            this.lblFpgaCodeVer.TabIndex = 27;
            this.lblFpgaCodeVer.Text = "";
            // 
            // lblFrameCountCaption
            // 
            this.lblFrameCountCaption.Location = new Point(10, 152);
            this.lblFrameCountCaption.Name = "lblFrameCountCaption";
            this.lblFrameCountCaption.TabIndex = 28;
            this.lblFrameCountCaption.Text = "Frame count:";
            this.lblFrameCountCaption.AutoSize = true;
            // 
            // lblFrameCount
            // 
            this.lblFrameCount.Location = new Point(180, 152);
            this.lblFrameCount.Name = "lblFrameCount";
            this.lblFrameCount.Size = new Size(110, 18);
            this.lblFrameCount.TabIndex = 29;
            this.lblFrameCount.Text = "";
            // 
            // lblGetTintCaption
            // 
            this.lblGetTintCaption.Location = new Point(10, 174);
            this.lblGetTintCaption.Name = "lblGetTintCaption";
            this.lblGetTintCaption.TabIndex = 30;
            this.lblGetTintCaption.Text = "Integration time:";
            this.lblGetTintCaption.AutoSize = true;
            // 
            // lblGetTint
            // 
            this.lblGetTint.Location = new Point(180, 174);
            this.lblGetTint.Name = "lblGetTint";
            this.lblGetTint.Size = new Size(110, 18);
            this.lblGetTint.TabIndex = 31;
            this.lblGetTint.Text = "";
            // 
            // lblGetTintMicroS
            // 
            this.lblGetTintMicroS.Location = new Point(295, 174);
            this.lblGetTintMicroS.Name = "lblGetTintMicroS";
            this.lblGetTintMicroS.Size = new Size(115, 18);
            this.lblGetTintMicroS.TabIndex = 32;
            this.lblGetTintMicroS.Text = "";
            // 
            // lblGetGfidCaption
            // 
            this.lblGetGfidCaption.Location = new Point(10, 196);
            this.lblGetGfidCaption.Name = "lblGetGfidCaption";
            this.lblGetGfidCaption.TabIndex = 33;
            this.lblGetGfidCaption.Text = "GFID:";
            this.lblGetGfidCaption.AutoSize = true;
            // 
            // lblGetGfid
            // 
            this.lblGetGfid.Location = new Point(180, 196);
            this.lblGetGfid.Name = "lblGetGfid";
            this.lblGetGfid.Size = new Size(110, 18);
            this.lblGetGfid.TabIndex = 34;
            this.lblGetGfid.Text = "";
            // 
            // lblGetGfidV
            // 
            this.lblGetGfidV.Location = new Point(295, 196);
            this.lblGetGfidV.Name = "lblGetGfidV";
            this.lblGetGfidV.Size = new Size(115, 18);
            this.lblGetGfidV.TabIndex = 35;
            this.lblGetGfidV.Text = "";
            // 
            // lblGetGskCaption
            // 
            this.lblGetGskCaption.Location = new Point(10, 218);
            this.lblGetGskCaption.Name = "lblGetGskCaption";
            this.lblGetGskCaption.TabIndex = 36;
            this.lblGetGskCaption.Text = "GSK:";
            this.lblGetGskCaption.AutoSize = true;
            // 
            // lblGetGsk
            // 
            this.lblGetGsk.Location = new Point(180, 218);
            this.lblGetGsk.Name = "lblGetGsk";
            this.lblGetGsk.Size = new Size(110, 18);
            this.lblGetGsk.TabIndex = 37;
            this.lblGetGsk.Text = "";
            // 
            // lblGetGskV
            // 
            this.lblGetGskV.Location = new Point(295, 218);
            this.lblGetGskV.Name = "lblGetGskV";
            this.lblGetGskV.Size = new Size(115, 18);
            this.lblGetGskV.TabIndex = 38;
            this.lblGetGskV.Text = "";
            // 
            // lblGetGainCaption
            // 
            this.lblGetGainCaption.Location = new Point(10, 240);
            this.lblGetGainCaption.Name = "lblGetGainCaption";
            this.lblGetGainCaption.TabIndex = 39;
            this.lblGetGainCaption.Text = "Gain:";
            this.lblGetGainCaption.AutoSize = true;
            // 
            // lblGetGain
            // 
            this.lblGetGain.Location = new Point(180, 240);
            this.lblGetGain.Name = "lblGetGain";
            this.lblGetGain.Size = new Size(110, 18);
            this.lblGetGain.TabIndex = 40;
            this.lblGetGain.Text = "";
            // 
            // lblTherm1J3Caption
            // 
            this.lblTherm1J3Caption.Location = new Point(10, 262);
            this.lblTherm1J3Caption.Name = "lblTherm1J3Caption";
            this.lblTherm1J3Caption.TabIndex = 41;
            this.lblTherm1J3Caption.Text = "Thermistor 1 (J3):";
            this.lblTherm1J3Caption.AutoSize = true;
            // 
            // lblTherm1J3
            // 
            this.lblTherm1J3.Location = new Point(180, 262);
            this.lblTherm1J3.Name = "lblTherm1J3";
            this.lblTherm1J3.Size = new Size(110, 18);
            this.lblTherm1J3.TabIndex = 42;
            this.lblTherm1J3.Text = "";
            // 
            // lblTherm1J3C
            // 
            this.lblTherm1J3C.Location = new Point(295, 262);
            this.lblTherm1J3C.Name = "lblTherm1J3C";
            this.lblTherm1J3C.Size = new Size(115, 18);
            this.lblTherm1J3C.TabIndex = 43;
            this.lblTherm1J3C.Text = "";
            // 
            // lblTherm2J5Caption
            // 
            this.lblTherm2J5Caption.Location = new Point(10, 284);
            this.lblTherm2J5Caption.Name = "lblTherm2J5Caption";
            this.lblTherm2J5Caption.TabIndex = 44;
            this.lblTherm2J5Caption.Text = "Thermistor 2 (J5):";
            this.lblTherm2J5Caption.AutoSize = true;
            // 
            // lblTherm2J5
            // 
            this.lblTherm2J5.Location = new Point(180, 284);
            this.lblTherm2J5.Name = "lblTherm2J5";
            this.lblTherm2J5.Size = new Size(110, 18);
            this.lblTherm2J5.TabIndex = 45;
            this.lblTherm2J5.Text = "";
            // 
            // lblTherm2J5C
            // 
            this.lblTherm2J5C.Location = new Point(295, 284);
            this.lblTherm2J5C.Name = "lblTherm2J5C";
            this.lblTherm2J5C.Size = new Size(115, 18);
            this.lblTherm2J5C.TabIndex = 46;
            this.lblTherm2J5C.Text = "";
            // 
            // lblTherm3J4Caption
            // 
            this.lblTherm3J4Caption.Location = new Point(10, 306);
            this.lblTherm3J4Caption.Name = "lblTherm3J4Caption";
            this.lblTherm3J4Caption.TabIndex = 47;
            this.lblTherm3J4Caption.Text = "Thermistor 3 (J4):";
            this.lblTherm3J4Caption.AutoSize = true;
            // 
            // lblTherm3J4
            // 
            this.lblTherm3J4.Location = new Point(180, 306);
            this.lblTherm3J4.Name = "lblTherm3J4";
            this.lblTherm3J4.Size = new Size(110, 18);
            this.lblTherm3J4.TabIndex = 48;
            this.lblTherm3J4.Text = "";
            // 
            // lblTherm3J4C
            // 
            this.lblTherm3J4C.Location = new Point(295, 306);
            this.lblTherm3J4C.Name = "lblTherm3J4C";
            this.lblTherm3J4C.Size = new Size(115, 18);
            this.lblTherm3J4C.TabIndex = 49;
            this.lblTherm3J4C.Text = "";
            // 
            // lblTherm4J6Caption
            // 
            this.lblTherm4J6Caption.Location = new Point(10, 328);
            this.lblTherm4J6Caption.Name = "lblTherm4J6Caption";
            this.lblTherm4J6Caption.TabIndex = 50;
            this.lblTherm4J6Caption.Text = "Thermistor 4 (J6):";
            this.lblTherm4J6Caption.AutoSize = true;
            // 
            // lblTherm4J6
            // 
            this.lblTherm4J6.Location = new Point(180, 328);
            this.lblTherm4J6.Name = "lblTherm4J6";
            this.lblTherm4J6.Size = new Size(110, 18);
            this.lblTherm4J6.TabIndex = 51;
            this.lblTherm4J6.Text = "";
            // 
            // lblTherm4J6C
            // 
            this.lblTherm4J6C.Location = new Point(295, 328);
            this.lblTherm4J6C.Name = "lblTherm4J6C";
            this.lblTherm4J6C.Size = new Size(115, 18);
            this.lblTherm4J6C.TabIndex = 52;
            this.lblTherm4J6C.Text = "";
            // 
            // lblVtempCaption
            // 
            this.lblVtempCaption.Location = new Point(10, 350);
            this.lblVtempCaption.Name = "lblVtempCaption";
            this.lblVtempCaption.TabIndex = 53;
            this.lblVtempCaption.Text = "Detector temperature:";
            this.lblVtempCaption.AutoSize = true;
            // 
            // lblVtemp
            // 
            this.lblVtemp.Location = new Point(180, 350);
            this.lblVtemp.Name = "lblVtemp";
            this.lblVtemp.Size = new Size(110, 18);
            this.lblVtemp.TabIndex = 54;
            this.lblVtemp.Text = "";
            // 
            // lblVtempC
            // 
            this.lblVtempC.Location = new Point(295, 350);
            this.lblVtempC.Name = "lblVtempC";
            this.lblVtempC.Size = new Size(115, 18);
            this.lblVtempC.TabIndex = 55;
            this.lblVtempC.Text = "";
            // 
            // vCamSetup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(444, 590);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnCloseDevice);
            this.Controls.Add(this.btnAbortRecovery);
            this.Controls.Add(this.btnResetFrameCount);
            this.Controls.Add(this.btnResetSensor);
            this.Controls.Add(this.btnInitSensor);
            this.Controls.Add(this.btnReadMetaData);
            this.Controls.Add(this.grpCamera);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vCamSetup";
            this.FormClosing += new FormClosingEventHandler(this.vCamSetup_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vCamSetup_FormClosed);
            this.Load += new System.EventHandler(this.vCamSetup_Load);
            this.KeyDown += new KeyEventHandler(this.vCamSetup_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vCamSetup_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudPipeTimeoutMs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDetTempsPriorCapture)).EndInit();
            this.grpSettings.ResumeLayout(false);
            this.grpCamera.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
