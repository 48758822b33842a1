namespace Ixromex.nvLitSetup
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;
    using Ixromex.nuUtility;
    using Ixromex.npCamSetup;
    using Ixromex.npLicense;
    using Ixromex.nuCal;
    using Ixromex.npException;

	internal class vLitSetup : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.Container components;
		internal Label Label11;
		private CheckBox chkContinuousTest;
		private GroupBox GroupBox6;
		private RadioButton radMicroK;
		private RadioButton radMilliK;
		private GroupBox grpTestDuration;
		private GroupBox GroupBox8;
		private Label Label12;
		private NumericUpDown nudImageUpdatePeriod;
		private GroupBox GroupBox7;
		private Label Label1;
		private Label Label2;
		private NumericUpDown nudAutoSavePeriod;
		private CheckBox chkAutoSaveTest;
		private GroupBox grpCycleFrequency;
		private RadioButton rad1_25Hz;
		private RadioButton rad1_5Hz;
		private RadioButton rad1_875Hz;
		private RadioButton rad2_5Hz;
		private RadioButton rad3_75Hz;
		private RadioButton rad7_5Hz;
		private RadioButton radCycleTime;
		private Label lblCycleTimeLabel;
		private NumericUpDown nudCycleTime;
		private RadioButton rad1Hz;
		private GroupBox grpPowerMode;
		private RadioButton radOnOff;

		private CustomMenuStrip.cusMenuStrip mstLitSetup;

		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuExit;

		private ToolStripMenuItem mnuHelp;

		private RadioButton rad15Hz;
		private RadioButton rad3Hz;
		private RadioButton rad5Hz;
		private CheckBox chkAutoRestart;
		private GroupBox groupBox2;
		private RadioButton rad2Hz;
		private Label label4;
		private NumericUpDown nudPulseLength;
		private NumericUpDown nudNumPulses;
		private RadioButton radPulse;
		private Label label6;
		private Label label5;
		private Label lblMaxFreq;
		private Label label3;
		private NumericUpDown nudTestDurHrs;
		private Label label7;
		private NumericUpDown nudTestDurMin;
		private Label label8;
		private NumericUpDown nudTestDurSec;
		private bool p_FormShown;
		private bool p_nudValueChangedByCode;
		// default is false

		[DebuggerStepThrough()]
		void InitializeComponent()
		{
			chkContinuousTest = new CheckBox();

			chkContinuousTest.Click += new EventHandler(chkContinuousTest_Click);
			GroupBox6 = new GroupBox();
			radMicroK = new RadioButton();

			radMicroK.Click += new EventHandler(radMicroK_Click);
			radMilliK = new RadioButton();

			radMilliK.Click += new EventHandler(radMilliK_Click);
			grpTestDuration = new GroupBox();
			label3 = new Label();
			nudTestDurSec = new NumericUpDown();

			nudTestDurSec.ValueChanged += new EventHandler(nudTestDurSec_ValueChanged);
			nudTestDurHrs = new NumericUpDown();

			nudTestDurHrs.ValueChanged += new EventHandler(nudTestDurHrs_ValueChanged);
			label8 = new Label();
			label7 = new Label();
			nudTestDurMin = new NumericUpDown();

			nudTestDurMin.ValueChanged += new EventHandler(nudTestDurMin_ValueChanged);
			GroupBox8 = new GroupBox();
			Label11 = new Label();
			Label12 = new Label();
			nudImageUpdatePeriod = new NumericUpDown();

			nudImageUpdatePeriod.ValueChanged += new EventHandler(nudImageUpdatePeriod_ValueChanged);
			GroupBox7 = new GroupBox();
			Label1 = new Label();
			Label2 = new Label();
			nudAutoSavePeriod = new NumericUpDown();

			nudAutoSavePeriod.ValueChanged += new EventHandler(nudAutoSavePeriod_ValueChanged);
			chkAutoSaveTest = new CheckBox();

			chkAutoSaveTest.Click += new EventHandler(chkAutoSaveTest_Click);
			grpCycleFrequency = new GroupBox();
			rad2Hz = new RadioButton();

			rad2Hz.Click += new EventHandler(rad2Hz_Click);
			rad3Hz = new RadioButton();

			rad3Hz.Click += new EventHandler(rad3Hz_Click);
			rad5Hz = new RadioButton();

			rad5Hz.Click += new EventHandler(rad5Hz_Click);
			rad15Hz = new RadioButton();

			rad15Hz.Click += new EventHandler(rad15Hz_Click);
			rad1Hz = new RadioButton();

			rad1Hz.Click += new EventHandler(rad1Hz_Click);
			radCycleTime = new RadioButton();

			radCycleTime.Click += new EventHandler(radCycleTime_Click);
			lblCycleTimeLabel = new Label();
			nudCycleTime = new NumericUpDown();

			nudCycleTime.ValueChanged += new EventHandler(nudCycleTime_ValueChanged);
			rad1_25Hz = new RadioButton();

			rad1_25Hz.Click += new EventHandler(rad1_25Hz_Click);
			rad1_5Hz = new RadioButton();

			rad1_5Hz.Click += new EventHandler(rad1_5Hz_Click);
			rad1_875Hz = new RadioButton();

			rad1_875Hz.Click += new EventHandler(rad1_875Hz_Click);
			rad2_5Hz = new RadioButton();

			rad2_5Hz.Click += new EventHandler(rad2_5Hz_Click);
			rad3_75Hz = new RadioButton();

			rad3_75Hz.Click += new EventHandler(rad3_75Hz_Click);
			rad7_5Hz = new RadioButton();

			rad7_5Hz.Click += new EventHandler(rad7_5Hz_Click);
			grpPowerMode = new GroupBox();
			lblMaxFreq = new Label();
			label6 = new Label();
			label5 = new Label();
			nudNumPulses = new NumericUpDown();

			nudNumPulses.ValueChanged += new EventHandler(nudNumPulses_ValueChanged);
			radPulse = new RadioButton();

			radPulse.Click += new EventHandler(radPulse_Click);
			label4 = new Label();
			nudPulseLength = new NumericUpDown();

			nudPulseLength.ValueChanged += new EventHandler(nudPulseLength_ValueChanged);
			radOnOff = new RadioButton();

			radOnOff.Click += new EventHandler(radOnOff_Click);
			mstLitSetup = new CustomMenuStrip.cusMenuStrip();
			mnuFile = new ToolStripMenuItem();
			mnuExit = new ToolStripMenuItem();

			mnuExit.Click += new EventHandler(mnuExit_Click);
			mnuHelp = new ToolStripMenuItem();

			mnuHelp.Click += new EventHandler(mnuHelp_Click);
			chkAutoRestart = new CheckBox();

			chkAutoRestart.Click += new EventHandler(chkAutoRestart_Click);
			groupBox2 = new GroupBox();
			GroupBox6.SuspendLayout();
			grpTestDuration.SuspendLayout();
			(nudTestDurSec).BeginInit();
			(nudTestDurHrs).BeginInit();
			(nudTestDurMin).BeginInit();
			GroupBox8.SuspendLayout();
			(nudImageUpdatePeriod).BeginInit();
			GroupBox7.SuspendLayout();
			(nudAutoSavePeriod).BeginInit();
			grpCycleFrequency.SuspendLayout();
			(nudCycleTime).BeginInit();
			grpPowerMode.SuspendLayout();
			(nudNumPulses).BeginInit();
			(nudPulseLength).BeginInit();
			mstLitSetup.SuspendLayout();
			groupBox2.SuspendLayout();
			this.SuspendLayout();
			//
			//chkContinuousTest
			//
			chkContinuousTest.AutoCheck = false;
			chkContinuousTest.AutoSize = true;
			chkContinuousTest.Location = new System.Drawing.Point(11, 24);
			chkContinuousTest.Name = "chkContinuousTest";
			chkContinuousTest.Size = new System.Drawing.Size(103, 17);
			chkContinuousTest.TabIndex = 0;
			chkContinuousTest.Text = "Continuous Test";
			chkContinuousTest.UseVisualStyleBackColor = true;
			//
			//GroupBox6
			//
			GroupBox6.Controls.Add(radMicroK);
			GroupBox6.Controls.Add(radMilliK);
			GroupBox6.Location = new System.Drawing.Point(299, 32);
			GroupBox6.Name = "GroupBox6";
			GroupBox6.Size = new System.Drawing.Size(110, 71);
			GroupBox6.TabIndex = 4;
			GroupBox6.TabStop = false;
			GroupBox6.Text = "Test Resolution";
			//
			//radMicroK
			//
			radMicroK.AutoCheck = false;
			radMicroK.AutoSize = true;
			radMicroK.Checked = true;
			radMicroK.Location = new System.Drawing.Point(16, 19);
			radMicroK.Name = "radMicroK";
			radMicroK.Size = new System.Drawing.Size(53, 17);
			radMicroK.TabIndex = 0;
			radMicroK.TabStop = true;
			radMicroK.Text = "10 uK";
			radMicroK.UseVisualStyleBackColor = true;
			//
			//radMilliK
			//
			radMilliK.AutoCheck = false;
			radMilliK.AutoSize = true;
			radMilliK.Location = new System.Drawing.Point(16, 42);
			radMilliK.Name = "radMilliK";
			radMilliK.Size = new System.Drawing.Size(55, 17);
			radMilliK.TabIndex = 1;
			radMilliK.Text = "10 mK";
			radMilliK.UseVisualStyleBackColor = true;
			//
			//grpTestDuration
			//
			grpTestDuration.Controls.Add(label3);
			grpTestDuration.Controls.Add(chkContinuousTest);
			grpTestDuration.Controls.Add(nudTestDurSec);
			grpTestDuration.Controls.Add(nudTestDurHrs);
			grpTestDuration.Controls.Add(label8);
			grpTestDuration.Controls.Add(label7);
			grpTestDuration.Controls.Add(nudTestDurMin);
			grpTestDuration.Location = new System.Drawing.Point(142, 32);
			grpTestDuration.Name = "grpTestDuration";
			grpTestDuration.Size = new System.Drawing.Size(151, 99);
			grpTestDuration.TabIndex = 2;
			grpTestDuration.TabStop = false;
			grpTestDuration.Text = "Test Duration";
			//
			//label3
			//
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(8, 49);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(21, 13);
			label3.TabIndex = 8;
			label3.Text = "hrs";
			//
			//nudTestDurSec
			//
			nudTestDurSec.Location = new System.Drawing.Point(103, 65);
			nudTestDurSec.Maximum = new decimal(new int[] {
				59,
				0,
				0,
				0
			});
			nudTestDurSec.Name = "nudTestDurSec";
			nudTestDurSec.Size = new System.Drawing.Size(40, 20);
			nudTestDurSec.TabIndex = 12;
			nudTestDurSec.TextAlign = HorizontalAlignment.Right;
			nudTestDurSec.UpDownAlign = LeftRightAlignment.Left;
			nudTestDurSec.Value = new decimal(new int[] {
				59,
				0,
				0,
				0
			});
			//
			//nudTestDurHrs
			//
			nudTestDurHrs.Location = new System.Drawing.Point(11, 65);
			nudTestDurHrs.Maximum = new decimal(new int[] {
				1000,
				0,
				0,
				0
			});
			nudTestDurHrs.Name = "nudTestDurHrs";
			nudTestDurHrs.Size = new System.Drawing.Size(40, 20);
			nudTestDurHrs.TabIndex = 9;
			nudTestDurHrs.TextAlign = HorizontalAlignment.Right;
			nudTestDurHrs.UpDownAlign = LeftRightAlignment.Left;
			nudTestDurHrs.Value = new decimal(new int[] {
				200,
				0,
				0,
				0
			});
			//
			//label8
			//
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(100, 49);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(24, 13);
			label8.TabIndex = 13;
			label8.Text = "sec";
			//
			//label7
			//
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(54, 49);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(23, 13);
			label7.TabIndex = 10;
			label7.Text = "min";
			//
			//nudTestDurMin
			//
			nudTestDurMin.Location = new System.Drawing.Point(57, 65);
			nudTestDurMin.Maximum = new decimal(new int[] {
				59,
				0,
				0,
				0
			});
			nudTestDurMin.Name = "nudTestDurMin";
			nudTestDurMin.Size = new System.Drawing.Size(40, 20);
			nudTestDurMin.TabIndex = 11;
			nudTestDurMin.TextAlign = HorizontalAlignment.Right;
			nudTestDurMin.UpDownAlign = LeftRightAlignment.Left;
			nudTestDurMin.Value = new decimal(new int[] {
				59,
				0,
				0,
				0
			});
			//
			//GroupBox8
			//
			GroupBox8.Controls.Add(Label11);
			GroupBox8.Controls.Add(Label12);
			GroupBox8.Controls.Add(nudImageUpdatePeriod);
			GroupBox8.Location = new System.Drawing.Point(299, 109);
			GroupBox8.Name = "GroupBox8";
			GroupBox8.Size = new System.Drawing.Size(110, 69);
			GroupBox8.TabIndex = 5;
			GroupBox8.TabStop = false;
			GroupBox8.Text = "Image Update";
			//
			//Label11
			//
			Label11.Location = new System.Drawing.Point(57, 39);
			Label11.Name = "Label11";
			Label11.Size = new System.Drawing.Size(25, 13);
			Label11.TabIndex = 2;
			Label11.Text = "sec";
			//
			//Label12
			//
			Label12.AutoSize = true;
			Label12.Location = new System.Drawing.Point(12, 21);
			Label12.Name = "Label12";
			Label12.Size = new System.Drawing.Size(48, 13);
			Label12.TabIndex = 0;
			Label12.Text = "Minimum";
			//
			//nudImageUpdatePeriod
			//
			nudImageUpdatePeriod.Location = new System.Drawing.Point(15, 37);
			nudImageUpdatePeriod.Maximum = new decimal(new int[] {
				60,
				0,
				0,
				0
			});
			nudImageUpdatePeriod.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			nudImageUpdatePeriod.Name = "nudImageUpdatePeriod";
			nudImageUpdatePeriod.Size = new System.Drawing.Size(40, 20);
			nudImageUpdatePeriod.TabIndex = 0;
			nudImageUpdatePeriod.TextAlign = HorizontalAlignment.Right;
			nudImageUpdatePeriod.UpDownAlign = LeftRightAlignment.Left;
			nudImageUpdatePeriod.Value = new decimal(new int[] {
				59,
				0,
				0,
				0
			});
			//
			//GroupBox7
			//
			GroupBox7.Controls.Add(Label1);
			GroupBox7.Controls.Add(Label2);
			GroupBox7.Controls.Add(nudAutoSavePeriod);
			GroupBox7.Controls.Add(chkAutoSaveTest);
			GroupBox7.Location = new System.Drawing.Point(299, 184);
			GroupBox7.Name = "GroupBox7";
			GroupBox7.Size = new System.Drawing.Size(110, 91);
			GroupBox7.TabIndex = 6;
			GroupBox7.TabStop = false;
			GroupBox7.Text = "Auto Save Test";
			//
			//Label1
			//
			Label1.Location = new System.Drawing.Point(60, 62);
			Label1.Name = "Label1";
			Label1.Size = new System.Drawing.Size(25, 13);
			Label1.TabIndex = 3;
			Label1.Text = "min";
			//
			//Label2
			//
			Label2.AutoSize = true;
			Label2.Location = new System.Drawing.Point(15, 44);
			Label2.Name = "Label2";
			Label2.Size = new System.Drawing.Size(37, 13);
			Label2.TabIndex = 1;
			Label2.Text = "Period";
			//
			//nudAutoSavePeriod
			//
			nudAutoSavePeriod.Location = new System.Drawing.Point(18, 60);
			nudAutoSavePeriod.Maximum = new decimal(new int[] {
				60,
				0,
				0,
				0
			});
			nudAutoSavePeriod.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			nudAutoSavePeriod.Name = "nudAutoSavePeriod";
			nudAutoSavePeriod.Size = new System.Drawing.Size(40, 20);
			nudAutoSavePeriod.TabIndex = 1;
			nudAutoSavePeriod.TextAlign = HorizontalAlignment.Right;
			nudAutoSavePeriod.UpDownAlign = LeftRightAlignment.Left;
			nudAutoSavePeriod.Value = new decimal(new int[] {
				59,
				0,
				0,
				0
			});
			//
			//chkAutoSaveTest
			//
			chkAutoSaveTest.AutoCheck = false;
			chkAutoSaveTest.AutoSize = true;
			chkAutoSaveTest.Location = new System.Drawing.Point(16, 19);
			chkAutoSaveTest.Name = "chkAutoSaveTest";
			chkAutoSaveTest.Size = new System.Drawing.Size(59, 17);
			chkAutoSaveTest.TabIndex = 0;
			chkAutoSaveTest.Text = "Enable";
			chkAutoSaveTest.UseVisualStyleBackColor = true;
			//
			//grpCycleFrequency
			//
			grpCycleFrequency.Controls.Add(rad2Hz);
			grpCycleFrequency.Controls.Add(rad3Hz);
			grpCycleFrequency.Controls.Add(rad5Hz);
			grpCycleFrequency.Controls.Add(rad15Hz);
			grpCycleFrequency.Controls.Add(rad1Hz);
			grpCycleFrequency.Controls.Add(radCycleTime);
			grpCycleFrequency.Controls.Add(lblCycleTimeLabel);
			grpCycleFrequency.Controls.Add(nudCycleTime);
			grpCycleFrequency.Controls.Add(rad1_25Hz);
			grpCycleFrequency.Controls.Add(rad1_5Hz);
			grpCycleFrequency.Controls.Add(rad1_875Hz);
			grpCycleFrequency.Controls.Add(rad2_5Hz);
			grpCycleFrequency.Controls.Add(rad3_75Hz);
			grpCycleFrequency.Controls.Add(rad7_5Hz);
			grpCycleFrequency.Location = new System.Drawing.Point(12, 32);
			grpCycleFrequency.Name = "grpCycleFrequency";
			grpCycleFrequency.Size = new System.Drawing.Size(124, 328);
			grpCycleFrequency.TabIndex = 1;
			grpCycleFrequency.TabStop = false;
			grpCycleFrequency.Text = "Cycle Frequency";
			//
			//rad2Hz
			//
			rad2Hz.AutoCheck = false;
			rad2Hz.Location = new System.Drawing.Point(16, 162);
			rad2Hz.Name = "rad2Hz";
			rad2Hz.Size = new System.Drawing.Size(75, 17);
			rad2Hz.TabIndex = 7;
			rad2Hz.TabStop = true;
			rad2Hz.Text = "2.000 Hz";
			rad2Hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			rad2Hz.UseVisualStyleBackColor = true;
			//
			//rad3Hz
			//
			rad3Hz.AutoCheck = false;
			rad3Hz.Location = new System.Drawing.Point(16, 116);
			rad3Hz.Name = "rad3Hz";
			rad3Hz.Size = new System.Drawing.Size(75, 17);
			rad3Hz.TabIndex = 5;
			rad3Hz.TabStop = true;
			rad3Hz.Text = "3.000 Hz";
			rad3Hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			rad3Hz.UseVisualStyleBackColor = true;
			//
			//rad5Hz
			//
			rad5Hz.AutoCheck = false;
			rad5Hz.Location = new System.Drawing.Point(16, 70);
			rad5Hz.Name = "rad5Hz";
			rad5Hz.Size = new System.Drawing.Size(75, 17);
			rad5Hz.TabIndex = 3;
			rad5Hz.TabStop = true;
			rad5Hz.Text = "5.000 Hz";
			rad5Hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			rad5Hz.UseVisualStyleBackColor = true;
			//
			//rad15Hz
			//
			rad15Hz.AutoCheck = false;
			rad15Hz.Location = new System.Drawing.Point(16, 24);
			rad15Hz.Name = "rad15Hz";
			rad15Hz.Size = new System.Drawing.Size(75, 17);
			rad15Hz.TabIndex = 1;
			rad15Hz.TabStop = true;
			rad15Hz.Text = "15.000 Hz";
			rad15Hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			rad15Hz.UseVisualStyleBackColor = true;
			//
			//rad1Hz
			//
			rad1Hz.AutoCheck = false;
			rad1Hz.Location = new System.Drawing.Point(16, 254);
			rad1Hz.Name = "rad1Hz";
			rad1Hz.Size = new System.Drawing.Size(75, 17);
			rad1Hz.TabIndex = 11;
			rad1Hz.TabStop = true;
			rad1Hz.Text = "1.000 Hz";
			rad1Hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			rad1Hz.UseVisualStyleBackColor = true;
			//
			//radCycleTime
			//
			radCycleTime.AutoCheck = false;
			radCycleTime.Location = new System.Drawing.Point(16, 277);
			radCycleTime.Name = "radCycleTime";
			radCycleTime.Size = new System.Drawing.Size(77, 17);
			radCycleTime.TabIndex = 12;
			radCycleTime.TabStop = true;
			radCycleTime.Text = "Cycle Time";
			radCycleTime.UseVisualStyleBackColor = true;
			//
			//lblCycleTimeLabel
			//
			lblCycleTimeLabel.Location = new System.Drawing.Point(81, 297);
			lblCycleTimeLabel.Name = "lblCycleTimeLabel";
			lblCycleTimeLabel.Size = new System.Drawing.Size(25, 13);
			lblCycleTimeLabel.TabIndex = 0;
			lblCycleTimeLabel.Text = "sec";
			//
			//nudCycleTime
			//
			nudCycleTime.Location = new System.Drawing.Point(39, 295);
			nudCycleTime.Maximum = new decimal(new int[] {
				60,
				0,
				0,
				0
			});
			nudCycleTime.Minimum = new decimal(new int[] {
				2,
				0,
				0,
				0
			});
			nudCycleTime.Name = "nudCycleTime";
			nudCycleTime.Size = new System.Drawing.Size(40, 20);
			nudCycleTime.TabIndex = 13;
			nudCycleTime.TextAlign = HorizontalAlignment.Right;
			nudCycleTime.UpDownAlign = LeftRightAlignment.Left;
			nudCycleTime.Value = new decimal(new int[] {
				59,
				0,
				0,
				0
			});
			//
			//rad1_25Hz
			//
			rad1_25Hz.AutoCheck = false;
			rad1_25Hz.Location = new System.Drawing.Point(16, 231);
			rad1_25Hz.Name = "rad1_25Hz";
			rad1_25Hz.Size = new System.Drawing.Size(75, 17);
			rad1_25Hz.TabIndex = 10;
			rad1_25Hz.TabStop = true;
			rad1_25Hz.Text = "1.250 Hz";
			rad1_25Hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			rad1_25Hz.UseVisualStyleBackColor = true;
			//
			//rad1_5Hz
			//
			rad1_5Hz.AutoCheck = false;
			rad1_5Hz.Location = new System.Drawing.Point(16, 208);
			rad1_5Hz.Name = "rad1_5Hz";
			rad1_5Hz.Size = new System.Drawing.Size(75, 17);
			rad1_5Hz.TabIndex = 9;
			rad1_5Hz.TabStop = true;
			rad1_5Hz.Text = "1.500 Hz";
			rad1_5Hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			rad1_5Hz.UseVisualStyleBackColor = true;
			//
			//rad1_875Hz
			//
			rad1_875Hz.AutoCheck = false;
			rad1_875Hz.Location = new System.Drawing.Point(16, 185);
			rad1_875Hz.Name = "rad1_875Hz";
			rad1_875Hz.Size = new System.Drawing.Size(75, 17);
			rad1_875Hz.TabIndex = 8;
			rad1_875Hz.TabStop = true;
			rad1_875Hz.Text = "1.875 Hz";
			rad1_875Hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			rad1_875Hz.UseVisualStyleBackColor = true;
			//
			//rad2_5Hz
			//
			rad2_5Hz.AutoCheck = false;
			rad2_5Hz.Location = new System.Drawing.Point(16, 139);
			rad2_5Hz.Name = "rad2_5Hz";
			rad2_5Hz.Size = new System.Drawing.Size(75, 17);
			rad2_5Hz.TabIndex = 6;
			rad2_5Hz.TabStop = true;
			rad2_5Hz.Text = "2.500 Hz";
			rad2_5Hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			rad2_5Hz.UseVisualStyleBackColor = true;
			//
			//rad3_75Hz
			//
			rad3_75Hz.AutoCheck = false;
			rad3_75Hz.Location = new System.Drawing.Point(16, 93);
			rad3_75Hz.Name = "rad3_75Hz";
			rad3_75Hz.Size = new System.Drawing.Size(75, 17);
			rad3_75Hz.TabIndex = 4;
			rad3_75Hz.TabStop = true;
			rad3_75Hz.Text = "3.750 Hz";
			rad3_75Hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			rad3_75Hz.UseVisualStyleBackColor = true;
			//
			//rad7_5Hz
			//
			rad7_5Hz.AutoCheck = false;
			rad7_5Hz.Location = new System.Drawing.Point(16, 47);
			rad7_5Hz.Name = "rad7_5Hz";
			rad7_5Hz.Size = new System.Drawing.Size(75, 17);
			rad7_5Hz.TabIndex = 2;
			rad7_5Hz.TabStop = true;
			rad7_5Hz.Text = "7.500 Hz";
			rad7_5Hz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			rad7_5Hz.UseVisualStyleBackColor = true;
			//
			//grpPowerMode
			//
			grpPowerMode.Controls.Add(lblMaxFreq);
			grpPowerMode.Controls.Add(label6);
			grpPowerMode.Controls.Add(label5);
			grpPowerMode.Controls.Add(nudNumPulses);
			grpPowerMode.Controls.Add(radPulse);
			grpPowerMode.Controls.Add(label4);
			grpPowerMode.Controls.Add(nudPulseLength);
			grpPowerMode.Controls.Add(radOnOff);
			grpPowerMode.Location = new System.Drawing.Point(142, 137);
			grpPowerMode.Name = "grpPowerMode";
			grpPowerMode.Size = new System.Drawing.Size(151, 184);
			grpPowerMode.TabIndex = 3;
			grpPowerMode.TabStop = false;
			grpPowerMode.Text = "Power Mode";
			//
			//lblMaxFreq
			//
			lblMaxFreq.AutoSize = true;
			lblMaxFreq.Location = new System.Drawing.Point(32, 160);
			lblMaxFreq.Name = "lblMaxFreq";
			lblMaxFreq.Size = new System.Drawing.Size(100, 13);
			lblMaxFreq.TabIndex = 13;
			lblMaxFreq.Text = "Max Freq = 1.45 Hz";
			//
			//label6
			//
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(32, 116);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(85, 13);
			label6.TabIndex = 12;
			label6.Text = "Pulses per Cycle";
			//
			//label5
			//
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(32, 72);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(69, 13);
			label5.TabIndex = 11;
			label5.Text = "Pulse Length";
			//
			//nudNumPulses
			//
			nudNumPulses.Location = new System.Drawing.Point(35, 132);
			nudNumPulses.Maximum = new decimal(new int[] {
				8,
				0,
				0,
				0
			});
			nudNumPulses.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			nudNumPulses.Name = "nudNumPulses";
			nudNumPulses.Size = new System.Drawing.Size(50, 20);
			nudNumPulses.TabIndex = 10;
			nudNumPulses.TextAlign = HorizontalAlignment.Right;
			nudNumPulses.UpDownAlign = LeftRightAlignment.Left;
			nudNumPulses.Value = new decimal(new int[] {
				4,
				0,
				0,
				0
			});
			//
			//radPulse
			//
			radPulse.AutoCheck = false;
			radPulse.AutoSize = true;
			radPulse.Location = new System.Drawing.Point(16, 47);
			radPulse.Name = "radPulse";
			radPulse.Size = new System.Drawing.Size(51, 17);
			radPulse.TabIndex = 9;
			radPulse.TabStop = true;
			radPulse.Text = "Pulse";
			radPulse.UseVisualStyleBackColor = true;
			//
			//label4
			//
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(88, 90);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(20, 13);
			label4.TabIndex = 7;
			label4.Text = "ms";
			//
			//nudPulseLength
			//
			nudPulseLength.Location = new System.Drawing.Point(35, 88);
			nudPulseLength.Maximum = new decimal(new int[] {
				1000,
				0,
				0,
				0
			});
			nudPulseLength.Minimum = new decimal(new int[] {
				5,
				0,
				0,
				0
			});
			nudPulseLength.Name = "nudPulseLength";
			nudPulseLength.Size = new System.Drawing.Size(50, 20);
			nudPulseLength.TabIndex = 6;
			nudPulseLength.TextAlign = HorizontalAlignment.Right;
			nudPulseLength.UpDownAlign = LeftRightAlignment.Left;
			nudPulseLength.Value = new decimal(new int[] {
				10,
				0,
				0,
				0
			});
			//
			//radOnOff
			//
			radOnOff.AutoCheck = false;
			radOnOff.AutoSize = true;
			radOnOff.Location = new System.Drawing.Point(16, 24);
			radOnOff.Name = "radOnOff";
			radOnOff.Size = new System.Drawing.Size(58, 17);
			radOnOff.TabIndex = 0;
			radOnOff.TabStop = true;
			radOnOff.Text = "On/Off";
			radOnOff.UseVisualStyleBackColor = true;
			//
			//mstLitSetup
			//
			mstLitSetup.Items.AddRange(new ToolStripItem[] {
				mnuFile,
				mnuHelp
			});
			mstLitSetup.Location = new System.Drawing.Point(0, 0);
			mstLitSetup.Name = "mstLitSetup";
			mstLitSetup.Size = new System.Drawing.Size(419, 24);
			mstLitSetup.TabIndex = 0;
			mstLitSetup.Text = "MenuStrip1";
			//
			//mnuFile
			//
			mnuFile.DropDownItems.AddRange(new ToolStripItem[] {
				mnuExit
			});
			mnuFile.Name = "mnuFile";
			mnuFile.Size = new System.Drawing.Size(37, 20);
			mnuFile.Text = "&File";
			//
			//mnuExit
			//
			mnuExit.Name = "mnuExit";
			mnuExit.Size = new System.Drawing.Size(93, 22);
			mnuExit.Text = "E&xit";
			//
			//mnuHelp
			//
			mnuHelp.Name = "mnuHelp";
			mnuHelp.Size = new System.Drawing.Size(44, 20);
			mnuHelp.Text = "&Help";
			//
			//chkAutoRestart
			//
			chkAutoRestart.AutoCheck = false;
			chkAutoRestart.AutoSize = true;
			chkAutoRestart.Location = new System.Drawing.Point(16, 24);
			chkAutoRestart.Name = "chkAutoRestart";
			chkAutoRestart.Size = new System.Drawing.Size(85, 17);
			chkAutoRestart.TabIndex = 0;
			chkAutoRestart.Text = "Auto Restart";
			chkAutoRestart.UseVisualStyleBackColor = true;
			//
			//groupBox2
			//
			groupBox2.Controls.Add(chkAutoRestart);
			groupBox2.Location = new System.Drawing.Point(299, 281);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(110, 51);
			groupBox2.TabIndex = 7;
			groupBox2.TabStop = false;
			groupBox2.Text = "Prolonged Testing";
			groupBox2.Visible = false;
			//
			//vLitSetup
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(419, 369);
			this.Controls.Add(groupBox2);
			this.Controls.Add(mstLitSetup);
			this.Controls.Add(grpPowerMode);
			this.Controls.Add(grpCycleFrequency);
			this.Controls.Add(GroupBox7);
			this.Controls.Add(GroupBox8);
			this.Controls.Add(grpTestDuration);
			this.Controls.Add(GroupBox6);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = mstLitSetup;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vLitSetup";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Lock-in Test Setup";
			GroupBox6.ResumeLayout(false);
			GroupBox6.PerformLayout();
			grpTestDuration.ResumeLayout(false);
			grpTestDuration.PerformLayout();
			(nudTestDurSec).EndInit();
			(nudTestDurHrs).EndInit();
			(nudTestDurMin).EndInit();
			GroupBox8.ResumeLayout(false);
			GroupBox8.PerformLayout();
			(nudImageUpdatePeriod).EndInit();
			GroupBox7.ResumeLayout(false);
			GroupBox7.PerformLayout();
			(nudAutoSavePeriod).EndInit();
			grpCycleFrequency.ResumeLayout(false);
			(nudCycleTime).EndInit();
			grpPowerMode.ResumeLayout(false);
			grpPowerMode.PerformLayout();
			(nudNumPulses).EndInit();
			(nudPulseLength).EndInit();
			mstLitSetup.ResumeLayout(false);
			mstLitSetup.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vLitSetup_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vLitSetup_FormClosed);
            this.Load += new System.EventHandler(this.vLitSetup_Load);
            this.Shown += new System.EventHandler(this.vLitSetup_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vLitSetup_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vLitSetup_KeyPress);
        }

        public vLitSetup()
        {
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// do not show this window in the Windows taskbar
            this.Text = "Lock-in Test Setup";
			this.ShowInTaskbar = false;


			// initialize the nud mouse wheel event handlers; cannot do at design time
			nudCycleTime.MouseWheel += nudCycleTime_MouseWheel;
			nudTestDurHrs.MouseWheel += nudTestDurHrs_MouseWheel;
			nudTestDurMin.MouseWheel += nudTestDurMin_MouseWheel;
			nudTestDurSec.MouseWheel += nudTestDurSec_MouseWheel;
			nudPulseLength.MouseWheel += nudPulseLength_MouseWheel;
			nudNumPulses.MouseWheel += nudNumPulses_MouseWheel;
			nudImageUpdatePeriod.MouseWheel += nudImageUpdatePeriod_MouseWheel;
			nudAutoSavePeriod.MouseWheel += nudAutoSavePeriod_MouseWheel;
		}

		private void vLitSetup_Load(object sender, EventArgs e)
		{

			try {
				this.KeyPreview = true;

				p_FormShown = false;

				setFormSizeAndLocation();

				Ixromex.npLitSetup.pLitSetup.g_FLoaded = true;
				Ixromex.npLitUi.pLitUi.g_Form.IbtnTestSetup_Checked = true;


				populateControls();
				initControls();

				// update all current setting ini files
				Ixromex.npLitSetup.pLitSetup.SetIni_vLitSetup();


			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}

		private void setFormSizeAndLocation()
		{

			Point p;
			Point pp = new Point();

			try {
				if (Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize && Ixromex.npLitSetup.pLitSetup.g_WindowTop >= 0 && Ixromex.npLitSetup.pLitSetup.g_WindowLeft >= 0 && Ixromex.npLitSetup.pLitSetup.g_WindowTop <= uMain.VUi.Height - this.Height && Ixromex.npLitSetup.pLitSetup.g_WindowLeft <= uMain.VUi.Width - this.Width) {
					this.Top = Ixromex.npLitSetup.pLitSetup.g_WindowTop;
					this.Left = Ixromex.npLitSetup.pLitSetup.g_WindowLeft;
				} else {
					p = new Point(uMain.VUi.IpicPaletteScale_Left + uMain.VUi.IpicPaletteScale_Width, uMain.VUi.IpanDisplay_Top);
					pp = uMain.VUi.PointToScreen(p);
					this.Location = pp;
				}
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}


		private void vLitSetup_Shown(object sender, EventArgs e)
		{
			p_FormShown = true;
		}

        private void vLitSetup_FormClosing(object sender, FormClosingEventArgs e)
        {

			Ixromex.npLitSetup.pLitSetup.g_WindowTop = this.Top;
			Ixromex.npLitSetup.pLitSetup.g_WindowLeft = this.Left;
		}

		private void vLitSetup_FormClosed(object sender, FormClosedEventArgs e)
		{

			Ixromex.npLitSetup.pLitSetup.g_FLoaded = false;

			Ixromex.npLitUi.pLitUi.g_Form.IbtnTestSetup_Checked = false;
		}

		private void vLitSetup_KeyDown(object sender, KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}

		private void vLitSetup_KeyPress(object sender, KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}



		private void populateControls()
		{

			switch (Ixromex.nuCal.uCal.g_Core) {
				case Ixromex.nuCal.uCal.E_Core.L3320:

					rad15Hz.Enabled = false;
					rad5Hz.Enabled = false;
					rad3Hz.Enabled = false;
					rad2Hz.Enabled = false;
					rad1Hz.Enabled = false;
					break;

				case Ixromex.nuCal.uCal.E_Core.Atom640:

					rad2Hz.Enabled = false;

					break;

				case Ixromex.nuCal.uCal.E_Core.Atom640_75:
				case Ixromex.nuCal.uCal.E_Core.Atom640_75_Sim:

					rad15Hz.Enabled = false;
					rad7_5Hz.Enabled = false;
					rad5Hz.Enabled = false;
					rad3_75Hz.Enabled = false;
					rad3Hz.Enabled = false;
					rad2_5Hz.Enabled = false;
					rad1_875Hz.Enabled = false;
					rad1_5Hz.Enabled = false;
					rad1_25Hz.Enabled = false;

					break;

				case uCal.E_Core.Pico640:
				case uCal.E_Core.Atto320:
				case uCal.E_Core.Atto640:
				case uCal.E_Core.Atto1280:

					switch (Ixromex.npLicense.pLicense.g_FrameRate) {
						case Ixromex.npCamSetup.pCamSetup.E_FrameRate.Hz60:

							rad2Hz.Enabled = false;

							break;

						case Ixromex.npCamSetup.pCamSetup.E_FrameRate.Hz30_:

							rad15Hz.Enabled = false;
							rad5Hz.Enabled = false;
							rad3Hz.Enabled = false;
							rad2Hz.Enabled = false;
							rad1Hz.Enabled = false;

							break;

						case npCamSetup.pCamSetup.E_FrameRate.Hz857_:
						case npCamSetup.pCamSetup.E_FrameRate.Hz9_:

							rad15Hz.Enabled = false;
							rad7_5Hz.Enabled = false;
							rad5Hz.Enabled = false;
							rad3_75Hz.Enabled = false;
							rad3Hz.Enabled = false;
							rad2_5Hz.Enabled = false;
							rad1_875Hz.Enabled = false;
							rad1_5Hz.Enabled = false;
							rad1_25Hz.Enabled = false;

							break;

					}

					break;

			}

		}

		private void initControls()
		{


		}


		//############################################################################ CODE CYCLE FREQUENCY


		private void rad15Hz_Click(object sender, EventArgs e)
		{
			// called when clicked and when check changed by code

			// ignore when called by code
			if (!p_FormShown) {
				return;
			}

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz15);

		}


		private void rad7_5Hz_Click(object sender, EventArgs e)
		{

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz7_5);

		}


		private void rad5Hz_Click(object sender, EventArgs e)
		{

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz5);

		}


		private void rad3_75Hz_Click(object sender, EventArgs e)
		{

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz3_75);

		}


		private void rad3Hz_Click(object sender, EventArgs e)
		{

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz3);

		}


		private void rad2_5Hz_Click(object sender, EventArgs e)
		{

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz2_5);

		}


		private void rad1_875Hz_Click(object sender, EventArgs e)
		{

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz1_875);

		}


		private void rad1_5Hz_Click(object sender, EventArgs e)
		{

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz1_5);

		}


		private void rad1_25Hz_Click(object sender, EventArgs e)
		{

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz1_25);

		}


		private void rad1Hz_Click(object sender, EventArgs e)
		{

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz1);

		}


		private void radCycleTime_Click(object sender, EventArgs e)
		{

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.cycleTime);

		}


		private void nudCycleTime_MouseWheel(object sender, MouseEventArgs e)
		{

			try {
				if (e.Delta < 0) {
					if (nudCycleTime.Value >= nudCycleTime.Minimum + nudCycleTime.Increment) {
						//decrement; delta will be -120
						nudCycleTime.Value -= nudCycleTime.Increment;
					}
				} else if (e.Delta > 0) {
					if (nudCycleTime.Value <= nudCycleTime.Maximum - nudCycleTime.Increment) {
						//increment; delta will be 120
						nudCycleTime.Value += nudCycleTime.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}



		private void nudCycleTime_ValueChanged(object sender, EventArgs e)
		{

			// ignore when changed by code ONLY; do not ignore when form not displayed because this value is set to 59 before form shown first time
			if (p_nudValueChangedByCode) {
				return;
			}

			if (Ixromex.npLitSetup.pLitSetup.g_CycleFrequency == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.cycleTime) {
				if (Ixromex.npLitUi.pLitUi.g_TestInProgress) {
					uUtility.ShowInfoMessage("The cycle time cannot be changed while a test is in progress.", "Set Cycle Time");
					InudCycleTime_Value = (decimal)Ixromex.npLitSetup.pLitSetup.g_CycleTimeSec;
					return;
				} else if (Ixromex.npLitUi.pLitUi.g_AnyDataInMemory) {
					uUtility.ShowInfoMessage("Existing test data must first be cleared before the cycle time can be changed.", "Set Cycle Time");
					InudCycleTime_Value = (decimal)Ixromex.npLitSetup.pLitSetup.g_CycleTimeSec;
					return;
				}
			}

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleTime(Convert.ToInt32(nudCycleTime.Value));

		}


		public Ixromex.npLitSetup.pLitSetup.E_CycleFreq ICycleFrequency {
			set {
				rad1Hz.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz1);
				rad1_25Hz.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz1_25);
				rad1_5Hz.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz1_5);
				rad1_875Hz.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz1_875);
				rad2_5Hz.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz2_5);
				rad3Hz.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz3);
				rad3_75Hz.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz3_75);
				rad5Hz.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz5);
				rad7_5Hz.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz7_5);
				rad15Hz.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz15);
				radCycleTime.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.cycleTime);
				rad2Hz.Checked = (value == Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz2);

			}
		}

		public decimal InudCycleTime_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudCycleTime.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudCycleTime_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudCycleTime.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudCycleTime_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudCycleTime.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}


		private void rad2Hz_Click(object sender, EventArgs e)
		{
			// called when clicked and when check changed by code

			// ignore when called by code
			if (!p_FormShown) {
				return;
			}

			if (preventCycleFrequencyChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_CycleFrequency(Ixromex.npLitSetup.pLitSetup.E_CycleFreq.Hz2);
		}


		private bool preventCycleFrequencyChange()
		{

			if (Ixromex.npLitUi.pLitUi.g_TestInProgress) {
				uUtility.ShowInfoMessage("The cycle frequency cannot be changed while a test is in progress.", "Set Cycle Frequency");
				ICycleFrequency = Ixromex.npLitSetup.pLitSetup.g_CycleFrequency;
				return true;
			} else if (Ixromex.npLitUi.pLitUi.g_AnyDataInMemory) {
				uUtility.ShowInfoMessage("Existing test data must first be cleared before the cycle frequency can be changed.", "Set Cycle Frequency");
				ICycleFrequency = Ixromex.npLitSetup.pLitSetup.g_CycleFrequency;
				return true;
			}

			return false;

		}


		//############################################################################ CODE POWER MODE


		private void radOnOff_Click(object sender, EventArgs e)
		{

			if (preventPowerModeChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_PowerMode(Ixromex.npLitSetup.pLitSetup.E_PowerMode.onOff);

		}


		private void radPulse_Click(object sender, EventArgs e)
		{

			if (preventPowerModeChange())
				return;

			Ixromex.npLitSetup.pLitSetup.SetIni_PowerMode(Ixromex.npLitSetup.pLitSetup.E_PowerMode.pulse);

		}


		private void nudPulseLength_MouseWheel(object sender, MouseEventArgs e)
		{

			try {
				if (e.Delta < 0) {
					if (nudPulseLength.Value >= nudPulseLength.Minimum + nudPulseLength.Increment) {
						//decrement; delta will be -120
						nudPulseLength.Value -= nudPulseLength.Increment;
					}
				} else if (e.Delta > 0) {
					if (nudPulseLength.Value <= nudPulseLength.Maximum - nudPulseLength.Increment) {
						//increment; delta will be 120
						nudPulseLength.Value += nudPulseLength.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}



		private void nudPulseLength_ValueChanged(object sender, EventArgs e)
		{
			// ignore when changed by code ONLY
			if (p_nudValueChangedByCode) {
				return;
			}

			if (Ixromex.npLitSetup.pLitSetup.g_PowerMode == Ixromex.npLitSetup.pLitSetup.E_PowerMode.pulse) {
				if (Ixromex.npLitUi.pLitUi.g_AnyDataInMemory) {
					uUtility.ShowInfoMessage("Existing test data must first be cleared before the pulse length can be changed.", "Set Pulse Length");
					InudPulseLength_Value = (decimal)Ixromex.npLitSetup.pLitSetup.g_PulseLengthMs;
					return;
				} else if (Ixromex.npLitUi.pLitUi.g_TestInProgress) {
					uUtility.ShowInfoMessage("The pulse length cannot be changed while a test is in progress.", "Set Pulse Length");
					InudPulseLength_Value = (decimal)Ixromex.npLitSetup.pLitSetup.g_PulseLengthMs;
					return;
				}
			}

			Ixromex.npLitSetup.pLitSetup.SetIni_PulseLength(Convert.ToInt32(nudPulseLength.Value));

		}


		private void nudNumPulses_MouseWheel(object sender, MouseEventArgs e)
		{

			try {
				if (e.Delta < 0) {
					if (nudNumPulses.Value >= nudNumPulses.Minimum + nudNumPulses.Increment) {
						//decrement; delta will be -120
						nudNumPulses.Value -= nudNumPulses.Increment;
					}
				} else if (e.Delta > 0) {
					if (nudNumPulses.Value <= nudNumPulses.Maximum - nudNumPulses.Increment) {
						//increment; delta will be 120
						nudNumPulses.Value += nudNumPulses.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}



		private void nudNumPulses_ValueChanged(object sender, EventArgs e)
		{
			// ignore when changed by code ONLY
			if (p_nudValueChangedByCode) {
				return;
			}

			if (Ixromex.npLitSetup.pLitSetup.g_PowerMode == Ixromex.npLitSetup.pLitSetup.E_PowerMode.pulse) {
				if (Ixromex.npLitUi.pLitUi.g_AnyDataInMemory) {
					uUtility.ShowInfoMessage("Existing test data must first be cleared before the number of number of pulses can be changed.", "Set Number of Pulses");
					InudNumPulses_Value = (decimal)Ixromex.npLitSetup.pLitSetup.g_NumPulses;
					return;
				} else if (Ixromex.npLitUi.pLitUi.g_TestInProgress) {
					uUtility.ShowInfoMessage("The number of pulses cannot be changed while a test is in progress.", "Set Number of Pulses");
					InudNumPulses_Value = (decimal)Ixromex.npLitSetup.pLitSetup.g_NumPulses;
					return;
				}
			}

			Ixromex.npLitSetup.pLitSetup.SetIni_NumPulses(Convert.ToInt32(nudNumPulses.Value));


		}

		private bool preventPowerModeChange()
		{

			if (Ixromex.npLitUi.pLitUi.g_AnyDataInMemory) {
				uUtility.ShowInfoMessage("Existing test data must first be cleared before the power mode can be changed.", "Set Power Mode");
				IPowerMode = Ixromex.npLitSetup.pLitSetup.g_PowerMode;
				return true;
			} else if (Ixromex.npLitUi.pLitUi.g_TestInProgress) {
				uUtility.ShowInfoMessage("The power mode cannot be changed while a test is in progress.", "Set Power Mode");
				IPowerMode = Ixromex.npLitSetup.pLitSetup.g_PowerMode;
				return true;
			}

			return false;

		}


		public Ixromex.npLitSetup.pLitSetup.E_PowerMode IPowerMode {
			set {
				radOnOff.Checked = value == Ixromex.npLitSetup.pLitSetup.E_PowerMode.onOff;
				radPulse.Checked = value == Ixromex.npLitSetup.pLitSetup.E_PowerMode.pulse;
			}
		}

		public decimal InudPulseLength_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudPulseLength.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudPulseLength_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudPulseLength.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudPulseLength_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudPulseLength.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudNumPulses_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudNumPulses.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudNumPulses_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudNumPulses.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudNumPulses_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudNumPulses.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public string IlblMaxFreq_Text {
			set {
				lblMaxFreq.Text = value;
			}
		}


		//############################################################################ CODE TEST DURATION


		private void chkContinuousTest_Click(object sender, EventArgs e)
		{
			Ixromex.npLitSetup.pLitSetup.SetIni_ContinuousTest(!Ixromex.npLitSetup.pLitSetup.g_ContinuousTest);
		}

		public bool IchkContinuousTest_Checked {
			set {
				chkContinuousTest.Checked = value;
			}
		}


		private void nudTestDurHrs_MouseWheel(object sender, MouseEventArgs e)
		{

			try {
				if (e.Delta < 0) {
					if (nudTestDurHrs.Value >= nudTestDurHrs.Minimum + nudTestDurHrs.Increment) {
						//decrement; delta will be -120
						nudTestDurHrs.Value -= nudTestDurHrs.Increment;
					}
				} else if (e.Delta > 0) {
					if (nudTestDurHrs.Value <= nudTestDurHrs.Maximum - nudTestDurHrs.Increment) {
						//increment; delta will be 120
						nudTestDurHrs.Value += nudTestDurHrs.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}


		private void nudTestDurHrs_ValueChanged(object sender, EventArgs e)
		{
			try {
				// ignore when changed by code ONLY; do not ignore when form not displayed because this value is set to 200 before form shown first time
				if (p_nudValueChangedByCode) {
					return;
				}

				Ixromex.npLitSetup.pLitSetup.SetIni_TestDuration(Convert.ToInt32((nudTestDurHrs.Value * 3600) + (nudTestDurMin.Value * 60) + nudTestDurSec.Value));
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}


		private void nudTestDurMin_MouseWheel(object sender, MouseEventArgs e)
		{

			try {
				if (e.Delta < 0) {
					if (nudTestDurMin.Value >= nudTestDurMin.Minimum + nudTestDurMin.Increment) {
						//decrement; delta will be -120
						nudTestDurMin.Value -= nudTestDurMin.Increment;
					}
				} else if (e.Delta > 0) {
					if (nudTestDurMin.Value <= nudTestDurMin.Maximum - nudTestDurMin.Increment) {
						//increment; delta will be 120
						nudTestDurMin.Value += nudTestDurMin.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}


		private void nudTestDurMin_ValueChanged(object sender, EventArgs e)
		{
			try {
				// ignore when changed by code ONLY; do not ignore when form not displayed because this value is set to 59 before form shown first time
				if (p_nudValueChangedByCode) {
					return;
				}

				Ixromex.npLitSetup.pLitSetup.SetIni_TestDuration(Convert.ToInt32((nudTestDurHrs.Value * 3600) + (nudTestDurMin.Value * 60) + nudTestDurSec.Value));
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}


		private void nudTestDurSec_MouseWheel(object sender, MouseEventArgs e)
		{

			try {
				if (e.Delta < 0) {
					if (nudTestDurSec.Value >= nudTestDurSec.Minimum + nudTestDurSec.Increment) {
						//decrement; delta will be -120
						nudTestDurSec.Value -= nudTestDurSec.Increment;
					}
				} else if (e.Delta > 0) {
					if (nudTestDurSec.Value <= nudTestDurSec.Maximum - nudTestDurSec.Increment) {
						//increment; delta will be 120
						nudTestDurSec.Value += nudTestDurSec.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}


		private void nudTestDurSec_ValueChanged(object sender, EventArgs e)
		{
			try {
				// ignore when changed by code ONLY; do not ignore when form not displayed because this value is set to 59 before form shown first time
				if (p_nudValueChangedByCode) {
					return;
				}

				Ixromex.npLitSetup.pLitSetup.SetIni_TestDuration(Convert.ToInt32((nudTestDurHrs.Value * 3600) + (nudTestDurMin.Value * 60) + nudTestDurSec.Value));
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}

		public void SetTestDuration(int timeSec_)
		{
			int hrs = 0;
			int min = 0;
			int sec = 0;

			try {
				//now set the nud values
				sec = timeSec_ % 60;
				min = Convert.ToInt32((timeSec_ - sec) % 3600 / 60);
				hrs = Convert.ToInt32((timeSec_ - (min * 60) - sec) / (double)3600);

				p_nudValueChangedByCode = true;
				nudTestDurHrs.Value = hrs;
				nudTestDurMin.Value = min;
				nudTestDurSec.Value = sec;
				p_nudValueChangedByCode = false;
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}


		//############################################################################ CODE RESOLUTION


		private void radMicroK_Click(object sender, EventArgs e)
		{
			Ixromex.npLitSetup.pLitSetup.SetIni_TestResolution(Ixromex.npLitSetup.pLitSetup.E_TestResolution.microK);
			if (Ixromex.npLitUi.pLitUi.g_FLoaded)
            {
                if (Ixromex.npLitUi.pLitUi.g_LockinImageCreated)
                {
                    if (Ixromex.npLitUi.pLitUi.g_CurrentImageDisplayed == Ixromex.npLitUi.pLitUi.E_ImageType.cycle)
                    {
                        Ixromex.npLitUi.pLitUi.g_Form.CreateAndShowCycleImage(Ixromex.npLitUi.pLitUi.g_Form.ItrbCycleImage_Value - 1);
                    }
                    else if (Ixromex.npLitUi.pLitUi.g_CurrentImageDisplayed.Equals(Ixromex.npLitUi.pLitUi.E_ImageType.singlePhase))
                    {
                        Ixromex.npLitUi.pLitUi.g_Form.SmoothAndDisplayRawLockinImage(true);
                    }
                    else if (Ixromex.npLitUi.pLitUi.g_CurrentImageDisplayed == Ixromex.npLitUi.pLitUi.E_ImageType.amplitude)
                    {
                        Ixromex.npLitUi.pLitUi.g_Form.SmoothAndDisplayRawLockinImage(false);
                    }
                }
            }
		}

		private void radMilliK_Click(object sender, EventArgs e)
		{
			Ixromex.npLitSetup.pLitSetup.SetIni_TestResolution(Ixromex.npLitSetup.pLitSetup.E_TestResolution.milliK);
			if (Ixromex.npLitUi.pLitUi.g_FLoaded) {
				if (Ixromex.npLitUi.pLitUi.g_LockinImageCreated)
                {
                    if (Ixromex.npLitUi.pLitUi.g_CurrentImageDisplayed == Ixromex.npLitUi.pLitUi.E_ImageType.cycle)
                    {
                        Ixromex.npLitUi.pLitUi.g_Form.CreateAndShowCycleImage(Ixromex.npLitUi.pLitUi.g_Form.ItrbCycleImage_Value - 1);
                    }
                    else if (Ixromex.npLitUi.pLitUi.g_CurrentImageDisplayed.Equals(Ixromex.npLitUi.pLitUi.E_ImageType.singlePhase))
                    {
                        Ixromex.npLitUi.pLitUi.g_Form.SmoothAndDisplayRawLockinImage(true);
                    }
                    else if (Ixromex.npLitUi.pLitUi.g_CurrentImageDisplayed == Ixromex.npLitUi.pLitUi.E_ImageType.amplitude)
                    {
                        Ixromex.npLitUi.pLitUi.g_Form.SmoothAndDisplayRawLockinImage(false);
                    }
                }
            }

			if (Ixromex.npLitAdvSettings.pLitAdvSettings.g_RejectionEnable) {
				uUtility.ShowInfoMessage("You may want to disable image rejection (Advanced Settings window) when test resolution is set to mK so that large temperature changes are not rejected.", "Set Test Resolution");
			}
		}


		public Ixromex.npLitSetup.pLitSetup.E_TestResolution ITestResolution {
			set {
				radMicroK.Checked = value == Ixromex.npLitSetup.pLitSetup.E_TestResolution.microK;
                radMilliK.Checked = value == Ixromex.npLitSetup.pLitSetup.E_TestResolution.milliK;

			}
		}


		//############################################################################ CODE IMAGE UPDATE

		private void nudImageUpdatePeriod_MouseWheel(object sender, MouseEventArgs e)
		{

			try {
				if (e.Delta < 0) {
					if (nudImageUpdatePeriod.Value >= nudImageUpdatePeriod.Minimum + nudImageUpdatePeriod.Increment) {
						//decrement; delta will be -120
						nudImageUpdatePeriod.Value -= nudImageUpdatePeriod.Increment;
					}
				} else if (e.Delta > 0) {
					if (nudImageUpdatePeriod.Value <= nudImageUpdatePeriod.Maximum - nudImageUpdatePeriod.Increment) {
						//increment; delta will be 120
						nudImageUpdatePeriod.Value += nudImageUpdatePeriod.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}


		private void nudImageUpdatePeriod_ValueChanged(object sender, EventArgs e)
		{
			// ignore when changed by code ONLY
			if (p_nudValueChangedByCode) {
				return;
			}

			Ixromex.npLitSetup.pLitSetup.SetIni_ImageUpdatePeriod(Convert.ToInt32(nudImageUpdatePeriod.Value));
		}



		public decimal InudImageUpdatePeriod_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudImageUpdatePeriod.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudImageUpdatePeriod_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudImageUpdatePeriod.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudImageUpdatePeriod_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudImageUpdatePeriod.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}


		//############################################################################ CODE AUTOSAVE

		private void chkAutoSaveTest_Click(object sender, EventArgs e)
		{
			Ixromex.npLitSetup.pLitSetup.SetIni_AutoSaveTest(!Ixromex.npLitSetup.pLitSetup.g_AutoSaveTest);
		}

		public bool IchkAutoSaveTest_Checked {
			set {
				chkAutoSaveTest.Checked = value;
			}
		}



		private void nudAutoSavePeriod_MouseWheel(object sender, MouseEventArgs e)
		{

			try {
				if (e.Delta < 0) {
					if (nudAutoSavePeriod.Value >= nudAutoSavePeriod.Minimum + nudAutoSavePeriod.Increment) {
						//decrement; delta will be -120
						nudAutoSavePeriod.Value -= nudAutoSavePeriod.Increment;
					}
				} else if (e.Delta > 0) {
					if (nudAutoSavePeriod.Value <= nudAutoSavePeriod.Maximum - nudAutoSavePeriod.Increment) {
						//increment; delta will be 120
						nudAutoSavePeriod.Value += nudAutoSavePeriod.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}

		}



		private void nudAutoSavePeriod_ValueChanged(object sender, EventArgs e)
		{
			// ignore when changed by code ONLY
			if (p_nudValueChangedByCode) {
				return;
			}

			Ixromex.npLitSetup.pLitSetup.SetIni_AutoSavePeriod(Convert.ToInt32(nudAutoSavePeriod.Value));
		}


		public decimal InudAutoSavePeriod_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudAutoSavePeriod.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudAutoSavePeriod_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudAutoSavePeriod.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudAutoSavePeriod_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudAutoSavePeriod.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}


		//############################################################################ CODE AUTORESTART

		private void chkAutoRestart_Click(object sender, EventArgs e)
		{
			Ixromex.npLitSetup.pLitSetup.SetIni_AutoRestart(!Ixromex.npLitSetup.pLitSetup.g_AutoRestart);
		}

		public bool IchkAutoRestart_Checked {
			set {
				chkAutoRestart.Checked = value;
			}
		}



		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void mnuHelp_Click(object sender, EventArgs e)
		{
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_setup.html");
        }

	}
}
