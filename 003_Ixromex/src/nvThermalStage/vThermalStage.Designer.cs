using Ixromex.nuUtility;
using Ixromex.nvThermalStage;
using Ixromex.npThermalStage;
using Ixromex.npUserPref;
using Ixromex.npProgress;
using Ixromex.npException;
using Ixromex.npMessages;
using Ixromex.npPassEntry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace Ixromex.nvThermalStage
{
	partial class vThermalStage : Form
	{
		private GroupBox GroupBox2;
		private GroupBox grpGetSettings;
		private Label lblCurrentTemp;
		private Label Label3;
		private Label Label2;
		private CheckBox chkEnableRealTime;
		private Label lblDegree1;
		private Label lblCurrentSetpoint;
		private Button btnSetSetpoint;
		private NumericUpDown nudNewSetpoint;
		private GroupBox GroupBox3;
		private Button btnConnection;
		private Label Label1;
		private ComboBox cboComPort;
		private GroupBox grpSetSettings;
		private Label Label4;
		private ComboBox cboNewTempRange;
		private Button btnSetTempRange;
		private Label Label5;
		private Button btnGetTempRange;
		private Label lblCurrentTempRange;
		private Label Label7;
		private Label lblDegree2;
		private Label lblDegreeNewSetpoint;
		private PictureBox picPortStatus;
		private ImageList imlGreenLED;
		private System.ComponentModel.IContainer components;
		public vThermalStage()
		{
			InitializeComponent();
			p_tmrUpdate.Tick += p_tmrUpdate_Tick;
			p_tmrUpdate.Interval = REAL_TIME_UPDATES_INTERVAL;
			Text = "Thermal Stage";
			ShowInTaskbar = false;
			nudNewSetpoint.MouseWheel += nudNewSetpoint_MouseWheel;
		}

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out long lpFrequency);
		private SerialPort p_ComPort = new SerialPort();

		private const int READ_BUFFER_TIME_OUT_MS = 1000;
		private const int READ_WRITE_DELAY_MS = 10;
		private const int DISPLAY_CALL_DELAY_MS = 3000;
		private const int BYTES_TO_READ = 12;
		private const int REAL_TIME_UPDATES_INTERVAL = 2000;
		private bool p_nudValueChangedByCode = false;
		private System.Windows.Forms.Timer p_tmrUpdate = new System.Windows.Forms.Timer();
		private bool p_GetUpdateTaskBusy = false;
		private bool p_ProcessNewUpdate = false;
		private bool p_SerialBusy = false;

		private npUserPref.pUserPref.E_Units p_CurrentControllerUnits;
		private double p_CurrentTempC;
		private double p_CurrentSetpointC;
		private npThermalStage.pThermalStage.E_TempRange p_CurrentTempRange;

		private long p_LastDisplayCallCounts;
		private long p_LastSerialCallCounts;

		private enum e_ReadWrite
		{
			readTemp = 0,
			readSetpoint,
			readUnits,
			readThermistorType,
			writeSetpoint,
			writeSetpointToDisplay,
			writeSetpointToDisplayEEPROM,
			writeUnits,
			writeThermistorType,
			writeHighAlarm,
			writeLowRange,
			writeHighRange,
			writeLowRangeToDisplay,
			writeHighRangeToDisplay,
			writeProportionalBandwidth,
			writeIntegralGain,
			writeDerivativeGain,
            writeEeprom
        }

		private CustomMenuStrip.cusMenuStrip mstThermalStage;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuExit;
		private ToolStripMenuItem mnuHelp;
		private CheckBox chkSetDefaultSettings;
		private GroupBox grpMaxSetpoint;
		private NumericUpDown nudMaxSetpoint;
		private Label lblDegreeMaxSetpoint;
		private bool p_SetDefaultSettings;

		[DebuggerNonUserCode()]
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

        // Required by the Windows Form Designer
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vThermalStage));
			this.grpGetSettings = new System.Windows.Forms.GroupBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.chkEnableRealTime = new System.Windows.Forms.CheckBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.lblDegree2 = new System.Windows.Forms.Label();
			this.lblCurrentTemp = new System.Windows.Forms.Label();
			this.lblDegree1 = new System.Windows.Forms.Label();
			this.lblCurrentSetpoint = new System.Windows.Forms.Label();
			this.btnGetTempRange = new System.Windows.Forms.Button();
			this.lblCurrentTempRange = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.btnSetSetpoint = new System.Windows.Forms.Button();
			this.nudNewSetpoint = new System.Windows.Forms.NumericUpDown();
			this.lblDegreeNewSetpoint = new System.Windows.Forms.Label();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.picPortStatus = new System.Windows.Forms.PictureBox();
			this.btnConnection = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.cboComPort = new System.Windows.Forms.ComboBox();
			this.grpSetSettings = new System.Windows.Forms.GroupBox();
			this.grpMaxSetpoint = new System.Windows.Forms.GroupBox();
			this.nudMaxSetpoint = new System.Windows.Forms.NumericUpDown();
			this.lblDegreeMaxSetpoint = new System.Windows.Forms.Label();
			this.chkSetDefaultSettings = new System.Windows.Forms.CheckBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.btnSetTempRange = new System.Windows.Forms.Button();
			this.Label4 = new System.Windows.Forms.Label();
			this.cboNewTempRange = new System.Windows.Forms.ComboBox();
			this.imlGreenLED = new System.Windows.Forms.ImageList(this.components);
			this.mstThermalStage = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.grpGetSettings.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNewSetpoint)).BeginInit();
			this.GroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPortStatus)).BeginInit();
			this.grpSetSettings.SuspendLayout();
			this.grpMaxSetpoint.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxSetpoint)).BeginInit();
			this.mstThermalStage.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpGetSettings
			// 
			this.grpGetSettings.Controls.Add(this.GroupBox2);
			this.grpGetSettings.Controls.Add(this.btnGetTempRange);
			this.grpGetSettings.Controls.Add(this.lblCurrentTempRange);
			this.grpGetSettings.Controls.Add(this.Label7);
			this.grpGetSettings.Location = new System.Drawing.Point(10, 112);
			this.grpGetSettings.Name = "grpGetSettings";
			this.grpGetSettings.Size = new System.Drawing.Size(205, 160);
			this.grpGetSettings.TabIndex = 2;
			this.grpGetSettings.TabStop = false;
			this.grpGetSettings.Text = "Get Controller Settings";
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.chkEnableRealTime);
			this.GroupBox2.Controls.Add(this.Label2);
			this.GroupBox2.Controls.Add(this.Label3);
			this.GroupBox2.Controls.Add(this.lblDegree2);
			this.GroupBox2.Controls.Add(this.lblCurrentTemp);
			this.GroupBox2.Controls.Add(this.lblDegree1);
			this.GroupBox2.Controls.Add(this.lblCurrentSetpoint);
			this.GroupBox2.Location = new System.Drawing.Point(14, 66);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(180, 85);
			this.GroupBox2.TabIndex = 2;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Real-time Updates";
			// 
			// chkEnableRealTime
			// 
			this.chkEnableRealTime.AutoCheck = false;
			this.chkEnableRealTime.AutoSize = true;
			this.chkEnableRealTime.Location = new System.Drawing.Point(11, 24);
			this.chkEnableRealTime.Name = "chkEnableRealTime";
			this.chkEnableRealTime.Size = new System.Drawing.Size(59, 17);
			this.chkEnableRealTime.TabIndex = 0;
			this.chkEnableRealTime.Text = "Enable";
			this.chkEnableRealTime.UseVisualStyleBackColor = true;
			this.chkEnableRealTime.Click += new System.EventHandler(this.chkEnableRealTime_Click);
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(100, 50);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(67, 13);
			this.Label2.TabIndex = 5;
			this.Label2.Text = "Temperature";
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(8, 49);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(46, 13);
			this.Label3.TabIndex = 1;
			this.Label3.Text = "Setpoint";
			// 
			// lblDegree2
			// 
			this.lblDegree2.Location = new System.Drawing.Point(63, 63);
			this.lblDegree2.Name = "lblDegree2";
			this.lblDegree2.Size = new System.Drawing.Size(20, 13);
			this.lblDegree2.TabIndex = 3;
			this.lblDegree2.Text = "°C";
			this.lblDegree2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCurrentTemp
			// 
			this.lblCurrentTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCurrentTemp.Location = new System.Drawing.Point(103, 63);
			this.lblCurrentTemp.Name = "lblCurrentTemp";
			this.lblCurrentTemp.Size = new System.Drawing.Size(50, 15);
			this.lblCurrentTemp.TabIndex = 4;
			this.lblCurrentTemp.Text = "500.88";
			this.lblCurrentTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblDegree1
			// 
			this.lblDegree1.Location = new System.Drawing.Point(155, 64);
			this.lblDegree1.Name = "lblDegree1";
			this.lblDegree1.Size = new System.Drawing.Size(20, 13);
			this.lblDegree1.TabIndex = 6;
			this.lblDegree1.Text = "°C";
			this.lblDegree1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCurrentSetpoint
			// 
			this.lblCurrentSetpoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCurrentSetpoint.Location = new System.Drawing.Point(11, 62);
			this.lblCurrentSetpoint.Name = "lblCurrentSetpoint";
			this.lblCurrentSetpoint.Size = new System.Drawing.Size(50, 15);
			this.lblCurrentSetpoint.TabIndex = 2;
			this.lblCurrentSetpoint.Text = "500.88";
			this.lblCurrentSetpoint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnGetTempRange
			// 
			this.btnGetTempRange.Location = new System.Drawing.Point(117, 32);
			this.btnGetTempRange.Name = "btnGetTempRange";
			this.btnGetTempRange.Size = new System.Drawing.Size(40, 23);
			this.btnGetTempRange.TabIndex = 1;
			this.btnGetTempRange.Text = "Get";
			this.btnGetTempRange.UseVisualStyleBackColor = true;
			this.btnGetTempRange.Click += new System.EventHandler(this.btnGetTempRange_Click);
			// 
			// lblCurrentTempRange
			// 
			this.lblCurrentTempRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCurrentTempRange.Location = new System.Drawing.Point(14, 34);
			this.lblCurrentTempRange.Name = "lblCurrentTempRange";
			this.lblCurrentTempRange.Size = new System.Drawing.Size(80, 19);
			this.lblCurrentTempRange.TabIndex = 0;
			this.lblCurrentTempRange.Text = "0 - 90°C";
			this.lblCurrentTempRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Label7
			// 
			this.Label7.AutoSize = true;
			this.Label7.Location = new System.Drawing.Point(11, 21);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(39, 13);
			this.Label7.TabIndex = 0;
			this.Label7.Text = "Range";
			// 
			// btnSetSetpoint
			// 
			this.btnSetSetpoint.Location = new System.Drawing.Point(117, 80);
			this.btnSetSetpoint.Name = "btnSetSetpoint";
			this.btnSetSetpoint.Size = new System.Drawing.Size(40, 23);
			this.btnSetSetpoint.TabIndex = 3;
			this.btnSetSetpoint.Text = "Set";
			this.btnSetSetpoint.UseVisualStyleBackColor = true;
			this.btnSetSetpoint.Click += new System.EventHandler(this.btnSetSetpoint_Click);
			// 
			// nudNewSetpoint
			// 
			this.nudNewSetpoint.DecimalPlaces = 2;
			this.nudNewSetpoint.Location = new System.Drawing.Point(14, 82);
			this.nudNewSetpoint.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.nudNewSetpoint.Name = "nudNewSetpoint";
			this.nudNewSetpoint.Size = new System.Drawing.Size(70, 20);
			this.nudNewSetpoint.TabIndex = 2;
			this.nudNewSetpoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudNewSetpoint.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudNewSetpoint.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.nudNewSetpoint.ValueChanged += new System.EventHandler(this.nudNewSetpoint_ValueChanged);
			// 
			// lblDegreeNewSetpoint
			// 
			this.lblDegreeNewSetpoint.Location = new System.Drawing.Point(86, 84);
			this.lblDegreeNewSetpoint.Name = "lblDegreeNewSetpoint";
			this.lblDegreeNewSetpoint.Size = new System.Drawing.Size(20, 13);
			this.lblDegreeNewSetpoint.TabIndex = 5;
			this.lblDegreeNewSetpoint.Text = "°C";
			this.lblDegreeNewSetpoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GroupBox3
			// 
			this.GroupBox3.Controls.Add(this.picPortStatus);
			this.GroupBox3.Controls.Add(this.btnConnection);
			this.GroupBox3.Controls.Add(this.Label1);
			this.GroupBox3.Controls.Add(this.cboComPort);
			this.GroupBox3.Location = new System.Drawing.Point(10, 32);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(205, 70);
			this.GroupBox3.TabIndex = 1;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Serial Communication";
			// 
			// picPortStatus
			// 
			this.picPortStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picPortStatus.Image = ((System.Drawing.Image)(resources.GetObject("picPortStatus.Image")));
			this.picPortStatus.Location = new System.Drawing.Point(145, 14);
			this.picPortStatus.Name = "picPortStatus";
			this.picPortStatus.Size = new System.Drawing.Size(16, 16);
			this.picPortStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picPortStatus.TabIndex = 5;
			this.picPortStatus.TabStop = false;
			// 
			// btnConnection
			// 
			this.btnConnection.Location = new System.Drawing.Point(115, 36);
			this.btnConnection.Name = "btnConnection";
			this.btnConnection.Size = new System.Drawing.Size(75, 23);
			this.btnConnection.TabIndex = 1;
			this.btnConnection.Text = "Connect";
			this.btnConnection.UseVisualStyleBackColor = true;
			this.btnConnection.Click += new System.EventHandler(this.btnConnection_Click);
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(11, 21);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(50, 13);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Com Port";
			// 
			// cboComPort
			// 
			this.cboComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboComPort.FormattingEnabled = true;
			this.cboComPort.Location = new System.Drawing.Point(14, 37);
			this.cboComPort.Name = "cboComPort";
			this.cboComPort.Size = new System.Drawing.Size(90, 21);
			this.cboComPort.TabIndex = 0;
			this.cboComPort.SelectionChangeCommitted += new System.EventHandler(this.cboComPort_SelectionChangeCommitted);
			// 
			// grpSetSettings
			// 
			this.grpSetSettings.Controls.Add(this.grpMaxSetpoint);
			this.grpSetSettings.Controls.Add(this.chkSetDefaultSettings);
			this.grpSetSettings.Controls.Add(this.Label5);
			this.grpSetSettings.Controls.Add(this.btnSetSetpoint);
			this.grpSetSettings.Controls.Add(this.btnSetTempRange);
			this.grpSetSettings.Controls.Add(this.nudNewSetpoint);
			this.grpSetSettings.Controls.Add(this.lblDegreeNewSetpoint);
			this.grpSetSettings.Controls.Add(this.Label4);
			this.grpSetSettings.Controls.Add(this.cboNewTempRange);
			this.grpSetSettings.Location = new System.Drawing.Point(10, 278);
			this.grpSetSettings.Name = "grpSetSettings";
			this.grpSetSettings.Size = new System.Drawing.Size(205, 201);
			this.grpSetSettings.TabIndex = 3;
			this.grpSetSettings.TabStop = false;
			this.grpSetSettings.Text = "Set Controller Settings";
			// 
			// grpMaxSetpoint
			// 
			this.grpMaxSetpoint.Controls.Add(this.nudMaxSetpoint);
			this.grpMaxSetpoint.Controls.Add(this.lblDegreeMaxSetpoint);
			this.grpMaxSetpoint.Location = new System.Drawing.Point(14, 113);
			this.grpMaxSetpoint.Name = "grpMaxSetpoint";
			this.grpMaxSetpoint.Size = new System.Drawing.Size(180, 50);
			this.grpMaxSetpoint.TabIndex = 6;
			this.grpMaxSetpoint.TabStop = false;
			this.grpMaxSetpoint.Text = "Max Setpoint (needs password)";
			// 
			// nudMaxSetpoint
			// 
			this.nudMaxSetpoint.DecimalPlaces = 2;
			this.nudMaxSetpoint.Location = new System.Drawing.Point(11, 19);
			this.nudMaxSetpoint.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.nudMaxSetpoint.Name = "nudMaxSetpoint";
			this.nudMaxSetpoint.Size = new System.Drawing.Size(60, 20);
			this.nudMaxSetpoint.TabIndex = 6;
			this.nudMaxSetpoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudMaxSetpoint.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudMaxSetpoint.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.nudMaxSetpoint.ValueChanged += new System.EventHandler(this.nudMaxSetpoint_ValueChanged);
			// 
			// lblDegreeMaxSetpoint
			// 
			this.lblDegreeMaxSetpoint.Location = new System.Drawing.Point(73, 21);
			this.lblDegreeMaxSetpoint.Name = "lblDegreeMaxSetpoint";
			this.lblDegreeMaxSetpoint.Size = new System.Drawing.Size(20, 13);
			this.lblDegreeMaxSetpoint.TabIndex = 7;
			this.lblDegreeMaxSetpoint.Text = "°C";
			this.lblDegreeMaxSetpoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkSetDefaultSettings
			// 
			this.chkSetDefaultSettings.AutoCheck = false;
			this.chkSetDefaultSettings.AutoSize = true;
			this.chkSetDefaultSettings.Location = new System.Drawing.Point(14, 174);
			this.chkSetDefaultSettings.Name = "chkSetDefaultSettings";
			this.chkSetDefaultSettings.Size = new System.Drawing.Size(120, 17);
			this.chkSetDefaultSettings.TabIndex = 4;
			this.chkSetDefaultSettings.Text = "Set Default Settings";
			this.chkSetDefaultSettings.UseVisualStyleBackColor = true;
			this.chkSetDefaultSettings.Click += new System.EventHandler(this.chkSetDefaultSettings_Click);
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(11, 66);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(46, 13);
			this.Label5.TabIndex = 3;
			this.Label5.Text = "Setpoint";
			// 
			// btnSetTempRange
			// 
			this.btnSetTempRange.Location = new System.Drawing.Point(117, 35);
			this.btnSetTempRange.Name = "btnSetTempRange";
			this.btnSetTempRange.Size = new System.Drawing.Size(40, 23);
			this.btnSetTempRange.TabIndex = 1;
			this.btnSetTempRange.Text = "Set";
			this.btnSetTempRange.UseVisualStyleBackColor = true;
			this.btnSetTempRange.Click += new System.EventHandler(this.btnSetTempRange_Click);
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(11, 21);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(39, 13);
			this.Label4.TabIndex = 0;
			this.Label4.Text = "Range";
			// 
			// cboNewTempRange
			// 
			this.cboNewTempRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNewTempRange.FormattingEnabled = true;
			this.cboNewTempRange.Location = new System.Drawing.Point(14, 37);
			this.cboNewTempRange.Name = "cboNewTempRange";
			this.cboNewTempRange.Size = new System.Drawing.Size(90, 21);
			this.cboNewTempRange.TabIndex = 0;
			this.cboNewTempRange.SelectionChangeCommitted += new System.EventHandler(this.cboNewTempRange_SelectionChangeCommitted);
			// 
			// imlGreenLED
			// 
			this.imlGreenLED.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlGreenLED.ImageStream")));
			this.imlGreenLED.TransparentColor = System.Drawing.Color.Transparent;
			this.imlGreenLED.Images.SetKeyName(0, "green-led-off.jpg");
			this.imlGreenLED.Images.SetKeyName(1, "green-led-on.jpg");
			// 
			// mstThermalStage
			// 
			this.mstThermalStage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
			this.mstThermalStage.Location = new System.Drawing.Point(0, 0);
			this.mstThermalStage.Name = "mstThermalStage";
			this.mstThermalStage.Size = new System.Drawing.Size(226, 24);
			this.mstThermalStage.TabIndex = 0;
			this.mstThermalStage.Text = "MenuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "&File";
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(93, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
			// 
			// vThermalStage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(226, 490);
			this.Controls.Add(this.mstThermalStage);
			this.Controls.Add(this.grpSetSettings);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.grpGetSettings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstThermalStage;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vThermalStage";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Thermal Stage";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vThermalStage_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vThermalStage_FormClosed);
			this.Load += new System.EventHandler(this.vThermalStage_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vThermalStage_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vThermalStage_KeyPress);
			this.grpGetSettings.ResumeLayout(false);
			this.grpGetSettings.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudNewSetpoint)).EndInit();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPortStatus)).EndInit();
			this.grpSetSettings.ResumeLayout(false);
			this.grpSetSettings.PerformLayout();
			this.grpMaxSetpoint.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudMaxSetpoint)).EndInit();
			this.mstThermalStage.ResumeLayout(false);
			this.mstThermalStage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}

}
