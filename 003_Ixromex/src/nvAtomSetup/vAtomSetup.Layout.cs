/*
 * Builds the setup window's grouped timing, touchup and camera controls, and wires them to
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvAtomSetup
{
	partial class vAtomSetup : Form
	{
        #region Windows Form Designer generated code

        /// <summary>
        /// BeginInit defers NumericUpDown range checks until EndInit; scale bits 65536 mean one
        /// decimal, e.g. 0.1.
        /// </summary>
        void InitializeComponent()
        {
            mstAtomControl = new CustomMenuStrip.cusMenuStrip();
            mnuFile = new ToolStripMenuItem();
            mnuExit = new ToolStripMenuItem();
            groupBox13 = new GroupBox();
            label30 = new Label();
            nudPowerOnDelay = new NumericUpDown();
            label31 = new Label();
            nudCycleStartDelay = new NumericUpDown();
            nudCycleNextDelay = new NumericUpDown();
            label3 = new Label();
            label5 = new Label();
            nudCycleAttempts = new NumericUpDown();
            label4 = new Label();
            label1 = new Label();
            label2 = new Label();
            label44 = new Label();
            nudCycleOffOnDelay = new NumericUpDown();
            label45 = new Label();
            btnRestoreDefaults = new Button();
            groupBox2 = new GroupBox();
            label28 = new Label();
            nudReadBuffFillTimeout = new NumericUpDown();
            label29 = new Label();
            label14 = new Label();
            nudWriteBufferTimeout = new NumericUpDown();
            label15 = new Label();
            label12 = new Label();
            nudReadBufferTimeout = new NumericUpDown();
            label13 = new Label();
            label10 = new Label();
            nudReadWriteDelay = new NumericUpDown();
            label11 = new Label();
            nudAfterOpenPortDelay = new NumericUpDown();
            label8 = new Label();
            label9 = new Label();
            nudReadTimeoutRepeatDelay = new NumericUpDown();
            label6 = new Label();
            label7 = new Label();
            groupBox28 = new GroupBox();
            groupBox16 = new GroupBox();
            btnInitGFID = new Button();
            label35 = new Label();
            label36 = new Label();
            btnGetGFID = new Button();
            btnSetGFID = new Button();
            lblGetGFID = new Label();
            nudSetGFID = new NumericUpDown();
            groupBox4 = new GroupBox();
            btnInitIntTime = new Button();
            label34 = new Label();
            label20 = new Label();
            nudSetIntTime = new NumericUpDown();
            btnGetIntTime = new Button();
            btnSetIntTime = new Button();
            lblGetIntTime = new Label();
            groupBox11 = new GroupBox();
            btnInitGSK = new Button();
            label33 = new Label();
            label32 = new Label();
            btnGetGSK = new Button();
            btnSetGSK = new Button();
            lblGetGSK = new Label();
            nudSetGSK = new NumericUpDown();
            groupBox10 = new GroupBox();
            btnInitGain = new Button();
            btnGetGain = new Button();
            btnSetGain = new Button();
            lblGetGain = new Label();
            cboSetGain = new ComboBox();
            groupBox9 = new GroupBox();
            btnGetShutter = new Button();
            btnOpenShutter = new Button();
            btnCloseShutter = new Button();
            chkGetShutter = new CheckBox();
            chkSetShutter = new CheckBox();
            groupBox8 = new GroupBox();
            lblGetAFEgain = new Label();
            btnGetFPATemp = new Button();
            btnGetAFEgain = new Button();
            btnGetSysTemp = new Button();
            lblFPATemp = new Label();
            lblSysTemp = new Label();
            groupBox7 = new GroupBox();
            btnOpenPort = new Button();
            chkPortOpen = new CheckBox();
            btnClosePort = new Button();
            btnHandshake = new Button();
            lblProtocol = new Label();
            label18 = new Label();
            label43 = new Label();
            groupBox5 = new GroupBox();
            groupBox14 = new GroupBox();
            label37 = new Label();
            nudReadTimeoutAttempts = new NumericUpDown();
            label38 = new Label();
            groupBox12 = new GroupBox();
            label24 = new Label();
            nudReadWriteFailRepeatDelay = new NumericUpDown();
            label25 = new Label();
            label23 = new Label();
            nudReadWriteFailAttempts = new NumericUpDown();
            label22 = new Label();
            groupBox6 = new GroupBox();
            nudStopCaptureTimeout = new NumericUpDown();
            label19 = new Label();
            label21 = new Label();
            groupBox15 = new GroupBox();
            label26 = new Label();
            nudProcessTimerInterval = new NumericUpDown();
            label27 = new Label();
            groupBox3 = new GroupBox();
            nudStopComTimeout = new NumericUpDown();
            label16 = new Label();
            label17 = new Label();
            groupBox1 = new GroupBox();
            chkShutterTouchup = new CheckBox();
            groupBox23 = new GroupBox();
            label50 = new Label();
            nudTouchupImages = new NumericUpDown();
            label49 = new Label();
            nudTouchupsToAverage = new NumericUpDown();
            groupBox22 = new GroupBox();
            label47 = new Label();
            label48 = new Label();
            nudTouchupTempChange = new NumericUpDown();
            label41 = new Label();
            label65 = new Label();
            nudTouchupMinInterval = new NumericUpDown();
            nudTouchupCalChangeRepeat = new NumericUpDown();
            label42 = new Label();
            label46 = new Label();
            label66 = new Label();
            nudTouchupMaxInterval = new NumericUpDown();
            label51 = new Label();
            chkShutterExists = new CheckBox();
            groupBox21 = new GroupBox();
            label67 = new Label();
            nudShutterOpeningDuration = new NumericUpDown();
            label68 = new Label();
            label69 = new Label();
            nudShutterClosingDuration = new NumericUpDown();
            label70 = new Label();
            label54 = new Label();
            nudTouchupPreImagesToSkip = new NumericUpDown();
            groupBox17 = new GroupBox();
            chkTouchupCorrectionLimiting = new CheckBox();
            nudTouchupMaxCorrection = new NumericUpDown();
            label52 = new Label();
            label53 = new Label();
            groupBox18 = new GroupBox();
            cboTouchupConvFilterSize = new ComboBox();
            label55 = new Label();
            label56 = new Label();
            cboTouchupRankFilterSize = new ComboBox();
            label57 = new Label();
            label58 = new Label();
            label39 = new Label();
            nudDetTempTouchupDelay = new NumericUpDown();
            label40 = new Label();
            groupBox19 = new GroupBox();
            groupBox20 = new GroupBox();
            chkDetTempAveraging = new CheckBox();
            label63 = new Label();
            nudDetTempMaxReadings = new NumericUpDown();
            nudDetTempMaxChange = new NumericUpDown();
            label61 = new Label();
            label62 = new Label();
            label59 = new Label();
            nudDetTempInterval = new NumericUpDown();
            label60 = new Label();
            mstAtomControl.SuspendLayout();
            groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudPowerOnDelay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudCycleStartDelay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudCycleNextDelay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudCycleAttempts).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudCycleOffOnDelay).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudReadBuffFillTimeout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudWriteBufferTimeout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudReadBufferTimeout).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudReadWriteDelay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudAfterOpenPortDelay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudReadTimeoutRepeatDelay).BeginInit();
            groupBox28.SuspendLayout();
            groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudSetGFID).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudSetIntTime).BeginInit();
            groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudSetGSK).BeginInit();
            groupBox10.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudReadTimeoutAttempts).BeginInit();
            groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudReadWriteFailRepeatDelay).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudReadWriteFailAttempts).BeginInit();
            groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudStopCaptureTimeout).BeginInit();
            groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudProcessTimerInterval).BeginInit();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudStopComTimeout).BeginInit();
            groupBox1.SuspendLayout();
            groupBox23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudTouchupImages).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTouchupsToAverage).BeginInit();
            groupBox22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudTouchupTempChange).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTouchupMinInterval).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTouchupCalChangeRepeat).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTouchupMaxInterval).BeginInit();
            groupBox21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudShutterOpeningDuration).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudShutterClosingDuration).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudTouchupPreImagesToSkip).BeginInit();
            groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudTouchupMaxCorrection).BeginInit();
            groupBox18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudDetTempTouchupDelay).BeginInit();
            groupBox19.SuspendLayout();
            groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudDetTempMaxReadings).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudDetTempMaxChange).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudDetTempInterval).BeginInit();
            SuspendLayout();
            // 
            // mstAtomControl
            // 
            mstAtomControl.Items.AddRange(new ToolStripItem[] { mnuFile });
            mstAtomControl.Location = new Point(0, 0);
            mstAtomControl.Name = "mstAtomControl";
            mstAtomControl.Size = new Size(963, 24);
            mstAtomControl.TabIndex = 7;
            mstAtomControl.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuExit });
            mnuFile.Name = "mnuFile";
            mnuFile.Size = new Size(37, 20);
            mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            mnuExit.Name = "mnuExit";
            mnuExit.Size = new Size(93, 22);
            mnuExit.Text = "E&xit";
            mnuExit.Click += new EventHandler(this.mnuExit_Click);
            // 
            // groupBox13
            // 
            groupBox13.Controls.Add(label30);
            groupBox13.Controls.Add(nudPowerOnDelay);
            groupBox13.Controls.Add(label31);
            groupBox13.Controls.Add(nudCycleStartDelay);
            groupBox13.Controls.Add(nudCycleNextDelay);
            groupBox13.Controls.Add(label3);
            groupBox13.Controls.Add(label5);
            groupBox13.Controls.Add(nudCycleAttempts);
            groupBox13.Controls.Add(label4);
            groupBox13.Controls.Add(label1);
            groupBox13.Controls.Add(label2);
            groupBox13.Controls.Add(label44);
            groupBox13.Controls.Add(nudCycleOffOnDelay);
            groupBox13.Controls.Add(label45);
            groupBox13.Location = new Point(228, 24);
            groupBox13.Name = "groupBox13";
            groupBox13.Size = new Size(320, 119);
            groupBox13.TabIndex = 92;
            groupBox13.TabStop = false;
            groupBox13.Text = "Camera Link Power";
            // 
            // label30
            // 
            label30.AutoSize = true;
            label30.Location = new Point(68, 40);
            label30.Name = "label30";
            label30.Size = new Size(24, 13);
            label30.TabIndex = 126;
            label30.Text = "sec";
            label30.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudPowerOnDelay
            // 
            nudPowerOnDelay.DecimalPlaces = 1;
            nudPowerOnDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudPowerOnDelay.Location = new Point(14, 38);
            nudPowerOnDelay.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            nudPowerOnDelay.Name = "nudPowerOnDelay";
            nudPowerOnDelay.Size = new Size(50, 20);
            nudPowerOnDelay.TabIndex = 124;
            nudPowerOnDelay.TextAlign = HorizontalAlignment.Right;
            nudPowerOnDelay.UpDownAlign = LeftRightAlignment.Left;
            nudPowerOnDelay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudPowerOnDelay.ValueChanged += new EventHandler(nudPowerOnDelay_ValueChanged);
            // 
            // label31
            // 
            label31.AutoSize = true;
            label31.Location = new Point(11, 21);
            label31.Name = "label31";
            label31.Size = new Size(84, 13);
            label31.TabIndex = 125;
            label31.Text = "Power On Delay";
            // 
            // nudCycleStartDelay
            // 
            nudCycleStartDelay.DecimalPlaces = 1;
            nudCycleStartDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudCycleStartDelay.Location = new Point(121, 83);
            nudCycleStartDelay.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            nudCycleStartDelay.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            nudCycleStartDelay.Name = "nudCycleStartDelay";
            nudCycleStartDelay.Size = new Size(50, 20);
            nudCycleStartDelay.TabIndex = 123;
            nudCycleStartDelay.TextAlign = HorizontalAlignment.Right;
            nudCycleStartDelay.UpDownAlign = LeftRightAlignment.Left;
            nudCycleStartDelay.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            nudCycleStartDelay.ValueChanged += new EventHandler(nudCycleStartDelay_ValueChanged);
            // 
            // nudCycleNextDelay
            // 
            nudCycleNextDelay.DecimalPlaces = 1;
            nudCycleNextDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudCycleNextDelay.Location = new Point(223, 83);
            nudCycleNextDelay.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            nudCycleNextDelay.Name = "nudCycleNextDelay";
            nudCycleNextDelay.Size = new Size(50, 20);
            nudCycleNextDelay.TabIndex = 122;
            nudCycleNextDelay.TextAlign = HorizontalAlignment.Right;
            nudCycleNextDelay.UpDownAlign = LeftRightAlignment.Left;
            nudCycleNextDelay.ValueChanged += new EventHandler(nudCycleNextDelay_ValueChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(277, 85);
            label3.Name = "label3";
            label3.Size = new Size(24, 13);
            label3.TabIndex = 121;
            label3.Text = "sec";
            label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(220, 66);
            label5.Name = "label5";
            label5.Size = new Size(88, 13);
            label5.TabIndex = 120;
            label5.Text = "Cycle Next Delay";
            // 
            // nudCycleAttempts
            // 
            nudCycleAttempts.Location = new Point(121, 38);
            nudCycleAttempts.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            nudCycleAttempts.Name = "nudCycleAttempts";
            nudCycleAttempts.Size = new Size(50, 20);
            nudCycleAttempts.TabIndex = 117;
            nudCycleAttempts.TextAlign = HorizontalAlignment.Right;
            nudCycleAttempts.UpDownAlign = LeftRightAlignment.Left;
            nudCycleAttempts.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudCycleAttempts.ValueChanged += new EventHandler(nudCycleAttempts_ValueChanged);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(118, 21);
            label4.Name = "label4";
            label4.Size = new Size(77, 13);
            label4.TabIndex = 118;
            label4.Text = "Cycle Attempts";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(175, 85);
            label1.Name = "label1";
            label1.Size = new Size(24, 13);
            label1.TabIndex = 116;
            label1.Text = "sec";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(118, 66);
            label2.Name = "label2";
            label2.Size = new Size(88, 13);
            label2.TabIndex = 115;
            label2.Text = "Cycle Start Delay";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Location = new Point(277, 40);
            label44.Name = "label44";
            label44.Size = new Size(24, 13);
            label44.TabIndex = 113;
            label44.Text = "sec";
            label44.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudCycleOffOnDelay
            // 
            nudCycleOffOnDelay.Location = new Point(223, 38);
            nudCycleOffOnDelay.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudCycleOffOnDelay.Name = "nudCycleOffOnDelay";
            nudCycleOffOnDelay.Size = new Size(50, 20);
            nudCycleOffOnDelay.TabIndex = 111;
            nudCycleOffOnDelay.TextAlign = HorizontalAlignment.Right;
            nudCycleOffOnDelay.UpDownAlign = LeftRightAlignment.Left;
            nudCycleOffOnDelay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudCycleOffOnDelay.ValueChanged += new EventHandler(nudCycleOffOnDelay_ValueChanged);
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.Location = new Point(220, 21);
            label45.Name = "label45";
            label45.Size = new Size(97, 13);
            label45.TabIndex = 112;
            label45.Text = "Cycle Off-On Delay";
            // 
            // btnRestoreDefaults
            // 
            btnRestoreDefaults.BackColor = SystemColors.Control;
            btnRestoreDefaults.Cursor = Cursors.Default;
            btnRestoreDefaults.Font = new Font("Arial", 8.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            btnRestoreDefaults.ForeColor = SystemColors.ControlText;
            btnRestoreDefaults.Location = new Point(803, 33);
            btnRestoreDefaults.Name = "btnRestoreDefaults";
            btnRestoreDefaults.RightToLeft = RightToLeft.No;
            btnRestoreDefaults.Size = new Size(150, 23);
            btnRestoreDefaults.TabIndex = 121;
            btnRestoreDefaults.Text = "Restore Default Values";
            btnRestoreDefaults.UseVisualStyleBackColor = false;
            btnRestoreDefaults.Click += new EventHandler(btnRestoreDefaults_Click);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(label28);
            groupBox2.Controls.Add(nudReadBuffFillTimeout);
            groupBox2.Controls.Add(label29);
            groupBox2.Controls.Add(label14);
            groupBox2.Controls.Add(nudWriteBufferTimeout);
            groupBox2.Controls.Add(label15);
            groupBox2.Controls.Add(label12);
            groupBox2.Controls.Add(nudReadBufferTimeout);
            groupBox2.Controls.Add(label13);
            groupBox2.Controls.Add(label10);
            groupBox2.Controls.Add(nudReadWriteDelay);
            groupBox2.Controls.Add(label11);
            groupBox2.Controls.Add(nudAfterOpenPortDelay);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(label9);
            groupBox2.Location = new Point(12, 33);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(392, 114);
            groupBox2.TabIndex = 122;
            groupBox2.TabStop = false;
            groupBox2.Text = "Com Port Timing";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Location = new Point(323, 85);
            label28.Name = "label28";
            label28.Size = new Size(20, 13);
            label28.TabIndex = 141;
            label28.Text = "ms";
            label28.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudReadBuffFillTimeout
            // 
            nudReadBuffFillTimeout.Location = new Point(269, 83);
            nudReadBuffFillTimeout.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudReadBuffFillTimeout.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            nudReadBuffFillTimeout.Name = "nudReadBuffFillTimeout";
            nudReadBuffFillTimeout.Size = new Size(50, 20);
            nudReadBuffFillTimeout.TabIndex = 139;
            nudReadBuffFillTimeout.TextAlign = HorizontalAlignment.Right;
            nudReadBuffFillTimeout.UpDownAlign = LeftRightAlignment.Left;
            nudReadBuffFillTimeout.Value = new decimal(new int[] { 10, 0, 0, 0 });
            nudReadBuffFillTimeout.ValueChanged += new EventHandler(nudReadBuffFillTimeout_ValueChanged);
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Location = new Point(266, 66);
            label29.Name = "label29";
            label29.Size = new Size(120, 13);
            label29.TabIndex = 140;
            label29.Text = "Read Buffer Fill Timeout";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(198, 85);
            label14.Name = "label14";
            label14.Size = new Size(20, 13);
            label14.TabIndex = 138;
            label14.Text = "ms";
            label14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudWriteBufferTimeout
            // 
            nudWriteBufferTimeout.Location = new Point(144, 83);
            nudWriteBufferTimeout.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudWriteBufferTimeout.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            nudWriteBufferTimeout.Name = "nudWriteBufferTimeout";
            nudWriteBufferTimeout.Size = new Size(50, 20);
            nudWriteBufferTimeout.TabIndex = 136;
            nudWriteBufferTimeout.TextAlign = HorizontalAlignment.Right;
            nudWriteBufferTimeout.UpDownAlign = LeftRightAlignment.Left;
            nudWriteBufferTimeout.Value = new decimal(new int[] { 10, 0, 0, 0 });
            nudWriteBufferTimeout.ValueChanged += new EventHandler(nudWriteBufferTimeout_ValueChanged);
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(141, 66);
            label15.Name = "label15";
            label15.Size = new Size(104, 13);
            label15.TabIndex = 137;
            label15.Text = "Write Buffer Timeout";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(68, 85);
            label12.Name = "label12";
            label12.Size = new Size(20, 13);
            label12.TabIndex = 135;
            label12.Text = "ms";
            label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudReadBufferTimeout
            // 
            nudReadBufferTimeout.Location = new Point(14, 83);
            nudReadBufferTimeout.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudReadBufferTimeout.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            nudReadBufferTimeout.Name = "nudReadBufferTimeout";
            nudReadBufferTimeout.Size = new Size(50, 20);
            nudReadBufferTimeout.TabIndex = 133;
            nudReadBufferTimeout.TextAlign = HorizontalAlignment.Right;
            nudReadBufferTimeout.UpDownAlign = LeftRightAlignment.Left;
            nudReadBufferTimeout.Value = new decimal(new int[] { 10, 0, 0, 0 });
            nudReadBufferTimeout.ValueChanged += new EventHandler(nudReadBufferTimeout_ValueChanged);
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new Point(11, 66);
            label13.Name = "label13";
            label13.Size = new Size(105, 13);
            label13.TabIndex = 134;
            label13.Text = "Read Buffer Timeout";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(198, 40);
            label10.Name = "label10";
            label10.Size = new Size(20, 13);
            label10.TabIndex = 132;
            label10.Text = "ms";
            label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudReadWriteDelay
            // 
            nudReadWriteDelay.Location = new Point(144, 38);
            nudReadWriteDelay.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudReadWriteDelay.Name = "nudReadWriteDelay";
            nudReadWriteDelay.Size = new Size(50, 20);
            nudReadWriteDelay.TabIndex = 130;
            nudReadWriteDelay.TextAlign = HorizontalAlignment.Right;
            nudReadWriteDelay.UpDownAlign = LeftRightAlignment.Left;
            nudReadWriteDelay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudReadWriteDelay.ValueChanged += new EventHandler(nudReadWriteDelay_ValueChanged);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(141, 21);
            label11.Name = "label11";
            label11.Size = new Size(93, 13);
            label11.TabIndex = 131;
            label11.Text = "Read/Write Delay";
            // 
            // nudAfterOpenPortDelay
            // 
            nudAfterOpenPortDelay.DecimalPlaces = 1;
            nudAfterOpenPortDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudAfterOpenPortDelay.Location = new Point(14, 38);
            nudAfterOpenPortDelay.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            nudAfterOpenPortDelay.Name = "nudAfterOpenPortDelay";
            nudAfterOpenPortDelay.Size = new Size(50, 20);
            nudAfterOpenPortDelay.TabIndex = 129;
            nudAfterOpenPortDelay.TextAlign = HorizontalAlignment.Right;
            nudAfterOpenPortDelay.UpDownAlign = LeftRightAlignment.Left;
            nudAfterOpenPortDelay.ValueChanged += new EventHandler(nudAfterOpenPortDelay_ValueChanged);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(68, 40);
            label8.Name = "label8";
            label8.Size = new Size(24, 13);
            label8.TabIndex = 128;
            label8.Text = "sec";
            label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(11, 21);
            label9.Name = "label9";
            label9.Size = new Size(110, 13);
            label9.TabIndex = 127;
            label9.Text = "Delay After Open Port";
            // 
            // nudReadTimeoutRepeatDelay
            // 
            nudReadTimeoutRepeatDelay.DecimalPlaces = 1;
            nudReadTimeoutRepeatDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudReadTimeoutRepeatDelay.Location = new Point(11, 83);
            nudReadTimeoutRepeatDelay.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            nudReadTimeoutRepeatDelay.Name = "nudReadTimeoutRepeatDelay";
            nudReadTimeoutRepeatDelay.Size = new Size(50, 20);
            nudReadTimeoutRepeatDelay.TabIndex = 126;
            nudReadTimeoutRepeatDelay.TextAlign = HorizontalAlignment.Right;
            nudReadTimeoutRepeatDelay.UpDownAlign = LeftRightAlignment.Left;
            nudReadTimeoutRepeatDelay.ValueChanged += new EventHandler(nudReadTimeoutRepeatDelay_ValueChanged);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(65, 85);
            label6.Name = "label6";
            label6.Size = new Size(24, 13);
            label6.TabIndex = 125;
            label6.Text = "sec";
            label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(8, 66);
            label7.Name = "label7";
            label7.Size = new Size(72, 13);
            label7.TabIndex = 124;
            label7.Text = "Repeat Delay";
            // 
            // groupBox28
            // 
            groupBox28.Controls.Add(groupBox16);
            groupBox28.Controls.Add(groupBox4);
            groupBox28.Controls.Add(groupBox11);
            groupBox28.Controls.Add(groupBox10);
            groupBox28.Controls.Add(groupBox9);
            groupBox28.Controls.Add(groupBox8);
            groupBox28.Controls.Add(groupBox7);
            groupBox28.Location = new Point(12, 501);
            groupBox28.Name = "groupBox28";
            groupBox28.Size = new Size(941, 249);
            groupBox28.TabIndex = 126;
            groupBox28.TabStop = false;
            groupBox28.Text = "Camera Control";
            // 
            // groupBox16
            // 
            groupBox16.Controls.Add(btnInitGFID);
            groupBox16.Controls.Add(label35);
            groupBox16.Controls.Add(label36);
            groupBox16.Controls.Add(btnGetGFID);
            groupBox16.Controls.Add(btnSetGFID);
            groupBox16.Controls.Add(lblGetGFID);
            groupBox16.Controls.Add(nudSetGFID);
            groupBox16.Location = new Point(673, 24);
            groupBox16.Name = "groupBox16";
            groupBox16.Size = new Size(255, 89);
            groupBox16.TabIndex = 53;
            groupBox16.TabStop = false;
            groupBox16.Text = "Active Bias";
            // 
            // btnInitGFID
            // 
            btnInitGFID.Location = new Point(199, 53);
            btnInitGFID.Name = "btnInitGFID";
            btnInitGFID.Size = new Size(40, 23);
            btnInitGFID.TabIndex = 49;
            btnInitGFID.Text = "Init";
            btnInitGFID.UseVisualStyleBackColor = true;
            btnInitGFID.Click += new EventHandler(btnInitGFID_Click);
            // 
            // label35
            // 
            label35.AutoSize = true;
            label35.Location = new Point(161, 29);
            label35.Name = "label35";
            label35.Size = new Size(29, 13);
            label35.TabIndex = 48;
            label35.Text = "volts";
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new Point(180, 57);
            label36.Name = "label36";
            label36.Size = new Size(13, 13);
            label36.TabIndex = 47;
            label36.Text = "v";
            // 
            // btnGetGFID
            // 
            btnGetGFID.Location = new Point(11, 24);
            btnGetGFID.Name = "btnGetGFID";
            btnGetGFID.Size = new Size(100, 23);
            btnGetGFID.TabIndex = 37;
            btnGetGFID.Text = "Get GFID";
            btnGetGFID.UseVisualStyleBackColor = true;
            btnGetGFID.Click += new EventHandler(btnGetGFID_Click);
            // 
            // btnSetGFID
            // 
            btnSetGFID.Location = new Point(11, 53);
            btnSetGFID.Name = "btnSetGFID";
            btnSetGFID.Size = new Size(100, 23);
            btnSetGFID.TabIndex = 29;
            btnSetGFID.Text = "Set GFID";
            btnSetGFID.UseVisualStyleBackColor = true;
            btnSetGFID.Click += new EventHandler(btnSetGFID_Click);
            // 
            // lblGetGFID
            // 
            lblGetGFID.AutoSize = true;
            lblGetGFID.Location = new Point(117, 29);
            lblGetGFID.Name = "lblGetGFID";
            lblGetGFID.Size = new Size(24, 13);
            lblGetGFID.TabIndex = 38;
            lblGetGFID.Text = "gfid";
            // 
            // nudSetGFID
            // 
            nudSetGFID.DecimalPlaces = 2;
            nudSetGFID.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            nudSetGFID.Location = new Point(117, 55);
            nudSetGFID.Maximum = new decimal(new int[] { 36, 0, 0, 65536 });
            nudSetGFID.Name = "nudSetGFID";
            nudSetGFID.Size = new Size(60, 20);
            nudSetGFID.TabIndex = 46;
            nudSetGFID.TextAlign = HorizontalAlignment.Right;
            nudSetGFID.UpDownAlign = LeftRightAlignment.Left;
            nudSetGFID.ValueChanged += new EventHandler(nudSetGFID_ValueChanged);
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(btnInitIntTime);
            groupBox4.Controls.Add(label34);
            groupBox4.Controls.Add(label20);
            groupBox4.Controls.Add(nudSetIntTime);
            groupBox4.Controls.Add(btnGetIntTime);
            groupBox4.Controls.Add(btnSetIntTime);
            groupBox4.Controls.Add(lblGetIntTime);
            groupBox4.Location = new Point(392, 119);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(275, 86);
            groupBox4.TabIndex = 52;
            groupBox4.TabStop = false;
            groupBox4.Text = "Integration Time";
            // 
            // btnInitIntTime
            // 
            btnInitIntTime.Location = new Point(223, 52);
            btnInitIntTime.Name = "btnInitIntTime";
            btnInitIntTime.Size = new Size(40, 23);
            btnInitIntTime.TabIndex = 53;
            btnInitIntTime.Text = "Init";
            btnInitIntTime.UseVisualStyleBackColor = true;
            btnInitIntTime.Click += new EventHandler(btnInitIntTime_Click);
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new Point(163, 31);
            label34.Name = "label34";
            label34.Size = new Size(18, 13);
            label34.TabIndex = 52;
            label34.Text = "us";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new Point(179, 59);
            label20.Name = "label20";
            label20.Size = new Size(18, 13);
            label20.TabIndex = 51;
            label20.Text = "us";
            // 
            // nudSetIntTime
            // 
            nudSetIntTime.DecimalPlaces = 2;
            nudSetIntTime.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            nudSetIntTime.Location = new Point(117, 57);
            nudSetIntTime.Maximum = new decimal(new int[] { 627, 0, 0, 65536 });
            nudSetIntTime.Name = "nudSetIntTime";
            nudSetIntTime.Size = new Size(60, 20);
            nudSetIntTime.TabIndex = 50;
            nudSetIntTime.TextAlign = HorizontalAlignment.Right;
            nudSetIntTime.UpDownAlign = LeftRightAlignment.Left;
            nudSetIntTime.ValueChanged += new EventHandler(nudSetIntTime_ValueChanged);
            // 
            // btnGetIntTime
            // 
            btnGetIntTime.Location = new Point(11, 26);
            btnGetIntTime.Name = "btnGetIntTime";
            btnGetIntTime.Size = new Size(100, 23);
            btnGetIntTime.TabIndex = 48;
            btnGetIntTime.Text = "Get Int Time";
            btnGetIntTime.UseVisualStyleBackColor = true;
            btnGetIntTime.Click += new EventHandler(btnGetIntTime_Click);
            // 
            // btnSetIntTime
            // 
            btnSetIntTime.Location = new Point(11, 55);
            btnSetIntTime.Name = "btnSetIntTime";
            btnSetIntTime.Size = new Size(100, 23);
            btnSetIntTime.TabIndex = 47;
            btnSetIntTime.Text = "Set Int Time";
            btnSetIntTime.UseVisualStyleBackColor = true;
            btnSetIntTime.Click += new EventHandler(btnSetIntTime_Click);
            // 
            // lblGetIntTime
            // 
            lblGetIntTime.AutoSize = true;
            lblGetIntTime.Location = new Point(117, 31);
            lblGetIntTime.Name = "lblGetIntTime";
            lblGetIntTime.Size = new Size(40, 13);
            lblGetIntTime.TabIndex = 49;
            lblGetIntTime.Text = "int time";
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(btnInitGSK);
            groupBox11.Controls.Add(label33);
            groupBox11.Controls.Add(label32);
            groupBox11.Controls.Add(btnGetGSK);
            groupBox11.Controls.Add(btnSetGSK);
            groupBox11.Controls.Add(lblGetGSK);
            groupBox11.Controls.Add(nudSetGSK);
            groupBox11.Location = new Point(673, 119);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new Size(255, 86);
            groupBox11.TabIndex = 51;
            groupBox11.TabStop = false;
            groupBox11.Text = "Skimming Bias";
            // 
            // btnInitGSK
            // 
            btnInitGSK.Location = new Point(203, 52);
            btnInitGSK.Name = "btnInitGSK";
            btnInitGSK.Size = new Size(40, 23);
            btnInitGSK.TabIndex = 54;
            btnInitGSK.Text = "Init";
            btnInitGSK.UseVisualStyleBackColor = true;
            btnInitGSK.Click += new EventHandler(btnInitGSK_Click);
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Location = new Point(161, 29);
            label33.Name = "label33";
            label33.Size = new Size(29, 13);
            label33.TabIndex = 48;
            label33.Text = "volts";
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Location = new Point(180, 57);
            label32.Name = "label32";
            label32.Size = new Size(13, 13);
            label32.TabIndex = 47;
            label32.Text = "v";
            // 
            // btnGetGSK
            // 
            btnGetGSK.Location = new Point(11, 24);
            btnGetGSK.Name = "btnGetGSK";
            btnGetGSK.Size = new Size(100, 23);
            btnGetGSK.TabIndex = 37;
            btnGetGSK.Text = "Get GSK";
            btnGetGSK.UseVisualStyleBackColor = true;
            btnGetGSK.Click += new EventHandler(btnGetGSK_Click);
            // 
            // btnSetGSK
            // 
            btnSetGSK.Location = new Point(11, 53);
            btnSetGSK.Name = "btnSetGSK";
            btnSetGSK.Size = new Size(100, 23);
            btnSetGSK.TabIndex = 29;
            btnSetGSK.Text = "Set GSK";
            btnSetGSK.UseVisualStyleBackColor = true;
            btnSetGSK.Click += new EventHandler(btnSetGSK_Click);
            // 
            // lblGetGSK
            // 
            lblGetGSK.AutoSize = true;
            lblGetGSK.Location = new Point(117, 29);
            lblGetGSK.Name = "lblGetGSK";
            lblGetGSK.Size = new Size(24, 13);
            lblGetGSK.TabIndex = 38;
            lblGetGSK.Text = "gsk";
            // 
            // nudSetGSK
            // 
            nudSetGSK.DecimalPlaces = 2;
            nudSetGSK.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            nudSetGSK.Location = new Point(117, 55);
            nudSetGSK.Maximum = new decimal(new int[] { 36, 0, 0, 65536 });
            nudSetGSK.Name = "nudSetGSK";
            nudSetGSK.Size = new Size(60, 20);
            nudSetGSK.TabIndex = 46;
            nudSetGSK.TextAlign = HorizontalAlignment.Right;
            nudSetGSK.UpDownAlign = LeftRightAlignment.Left;
            nudSetGSK.ValueChanged += new EventHandler(nudSetGSK_ValueChanged);
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(btnInitGain);
            groupBox10.Controls.Add(btnGetGain);
            groupBox10.Controls.Add(btnSetGain);
            groupBox10.Controls.Add(lblGetGain);
            groupBox10.Controls.Add(cboSetGain);
            groupBox10.Location = new Point(392, 24);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new Size(275, 89);
            groupBox10.TabIndex = 50;
            groupBox10.TabStop = false;
            groupBox10.Text = "Detector Gain";
            // 
            // btnInitGain
            // 
            btnInitGain.Location = new Point(223, 53);
            btnInitGain.Name = "btnInitGain";
            btnInitGain.Size = new Size(40, 23);
            btnInitGain.TabIndex = 46;
            btnInitGain.Text = "Init";
            btnInitGain.UseVisualStyleBackColor = true;
            btnInitGain.Click += new EventHandler(btnInitGain_Click);
            // 
            // btnGetGain
            // 
            btnGetGain.Location = new Point(11, 24);
            btnGetGain.Name = "btnGetGain";
            btnGetGain.Size = new Size(100, 23);
            btnGetGain.TabIndex = 36;
            btnGetGain.Text = "Get Gain";
            btnGetGain.UseVisualStyleBackColor = true;
            btnGetGain.Click += new EventHandler(btnGetGain_Click);
            // 
            // btnSetGain
            // 
            btnSetGain.Location = new Point(11, 53);
            btnSetGain.Name = "btnSetGain";
            btnSetGain.Size = new Size(100, 23);
            btnSetGain.TabIndex = 28;
            btnSetGain.Text = "Set Gain";
            btnSetGain.UseVisualStyleBackColor = true;
            btnSetGain.Click += new EventHandler(btnSetGain_Click);
            // 
            // lblGetGain
            // 
            lblGetGain.AutoSize = true;
            lblGetGain.Location = new Point(117, 29);
            lblGetGain.Name = "lblGetGain";
            lblGetGain.Size = new Size(27, 13);
            lblGetGain.TabIndex = 35;
            lblGetGain.Text = "gain";
            // 
            // cboSetGain
            // 
            cboSetGain.DropDownStyle = ComboBoxStyle.DropDownList;
            cboSetGain.FlatStyle = FlatStyle.Flat;
            cboSetGain.FormattingEnabled = true;
            cboSetGain.Location = new Point(117, 54);
            cboSetGain.Name = "cboSetGain";
            cboSetGain.Size = new Size(100, 21);
            cboSetGain.TabIndex = 45;
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(btnGetShutter);
            groupBox9.Controls.Add(btnOpenShutter);
            groupBox9.Controls.Add(btnCloseShutter);
            groupBox9.Controls.Add(chkGetShutter);
            groupBox9.Controls.Add(chkSetShutter);
            groupBox9.Location = new Point(200, 119);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new Size(150, 117);
            groupBox9.TabIndex = 49;
            groupBox9.TabStop = false;
            groupBox9.Text = "Shutter";
            // 
            // btnGetShutter
            // 
            btnGetShutter.Location = new Point(11, 24);
            btnGetShutter.Name = "btnGetShutter";
            btnGetShutter.Size = new Size(100, 23);
            btnGetShutter.TabIndex = 40;
            btnGetShutter.Text = "Get Shutter";
            btnGetShutter.UseVisualStyleBackColor = true;
            btnGetShutter.Click += new EventHandler(btnGetShutter_Click);
            // 
            // btnOpenShutter
            // 
            btnOpenShutter.Location = new Point(11, 82);
            btnOpenShutter.Name = "btnOpenShutter";
            btnOpenShutter.Size = new Size(100, 23);
            btnOpenShutter.TabIndex = 27;
            btnOpenShutter.Text = "Open Shutter";
            btnOpenShutter.UseVisualStyleBackColor = true;
            btnOpenShutter.Click += new EventHandler(btnOpenShutter_Click);
            // 
            // btnCloseShutter
            // 
            btnCloseShutter.Location = new Point(11, 53);
            btnCloseShutter.Name = "btnCloseShutter";
            btnCloseShutter.Size = new Size(100, 23);
            btnCloseShutter.TabIndex = 26;
            btnCloseShutter.Text = "Close Shutter";
            btnCloseShutter.UseVisualStyleBackColor = true;
            btnCloseShutter.Click += new EventHandler(btnCloseShutter_Click);
            // 
            // chkGetShutter
            // 
            chkGetShutter.AutoCheck = false;
            chkGetShutter.AutoSize = true;
            chkGetShutter.Location = new Point(117, 28);
            chkGetShutter.Name = "chkGetShutter";
            chkGetShutter.Size = new Size(15, 14);
            chkGetShutter.TabIndex = 41;
            chkGetShutter.UseVisualStyleBackColor = true;
            // 
            // chkSetShutter
            // 
            chkSetShutter.AutoCheck = false;
            chkSetShutter.AutoSize = true;
            chkSetShutter.Location = new Point(117, 72);
            chkSetShutter.Name = "chkSetShutter";
            chkSetShutter.Size = new Size(15, 14);
            chkSetShutter.TabIndex = 44;
            chkSetShutter.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(lblGetAFEgain);
            groupBox8.Controls.Add(btnGetFPATemp);
            groupBox8.Controls.Add(btnGetAFEgain);
            groupBox8.Controls.Add(btnGetSysTemp);
            groupBox8.Controls.Add(lblFPATemp);
            groupBox8.Controls.Add(lblSysTemp);
            groupBox8.Location = new Point(11, 119);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new Size(183, 117);
            groupBox8.TabIndex = 48;
            groupBox8.TabStop = false;
            groupBox8.Text = "Camera Temperature";
            // 
            // lblGetAFEgain
            // 
            lblGetAFEgain.AutoSize = true;
            lblGetAFEgain.Location = new Point(117, 87);
            lblGetAFEgain.Name = "lblGetAFEgain";
            lblGetAFEgain.Size = new Size(45, 13);
            lblGetAFEgain.TabIndex = 53;
            lblGetAFEgain.Text = "afe gain";
            // 
            // btnGetFPATemp
            // 
            btnGetFPATemp.Location = new Point(11, 24);
            btnGetFPATemp.Name = "btnGetFPATemp";
            btnGetFPATemp.Size = new Size(100, 23);
            btnGetFPATemp.TabIndex = 24;
            btnGetFPATemp.Text = "Get FPA Temp";
            btnGetFPATemp.UseVisualStyleBackColor = true;
            btnGetFPATemp.Click += new EventHandler(btnGetFPATemp_Click);
            // 
            // btnGetAFEgain
            // 
            btnGetAFEgain.Location = new Point(11, 82);
            btnGetAFEgain.Name = "btnGetAFEgain";
            btnGetAFEgain.Size = new Size(100, 23);
            btnGetAFEgain.TabIndex = 52;
            btnGetAFEgain.Text = "Get AFE Gain";
            btnGetAFEgain.UseVisualStyleBackColor = true;
            btnGetAFEgain.Click += new EventHandler(btnGetAFEgain_Click);
            // 
            // btnGetSysTemp
            // 
            btnGetSysTemp.Location = new Point(11, 53);
            btnGetSysTemp.Name = "btnGetSysTemp";
            btnGetSysTemp.Size = new Size(100, 23);
            btnGetSysTemp.TabIndex = 25;
            btnGetSysTemp.Text = "Get Sys Temp";
            btnGetSysTemp.UseVisualStyleBackColor = true;
            btnGetSysTemp.Click += new EventHandler(btnGetSysTemp_Click);
            // 
            // lblFPATemp
            // 
            lblFPATemp.AutoSize = true;
            lblFPATemp.Location = new Point(117, 29);
            lblFPATemp.Name = "lblFPATemp";
            lblFPATemp.Size = new Size(48, 13);
            lblFPATemp.TabIndex = 32;
            lblFPATemp.Text = "fpa temp";
            // 
            // lblSysTemp
            // 
            lblSysTemp.AutoSize = true;
            lblSysTemp.Location = new Point(117, 58);
            lblSysTemp.Name = "lblSysTemp";
            lblSysTemp.Size = new Size(54, 13);
            lblSysTemp.TabIndex = 33;
            lblSysTemp.Text = "fpga temp";
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(btnOpenPort);
            groupBox7.Controls.Add(chkPortOpen);
            groupBox7.Controls.Add(btnClosePort);
            groupBox7.Controls.Add(btnHandshake);
            groupBox7.Controls.Add(lblProtocol);
            groupBox7.Controls.Add(label18);
            groupBox7.Controls.Add(label43);
            groupBox7.Location = new Point(11, 24);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new Size(375, 89);
            groupBox7.TabIndex = 47;
            groupBox7.TabStop = false;
            groupBox7.Text = "Setup Communication";
            // 
            // btnOpenPort
            // 
            btnOpenPort.Location = new Point(11, 24);
            btnOpenPort.Name = "btnOpenPort";
            btnOpenPort.Size = new Size(100, 23);
            btnOpenPort.TabIndex = 22;
            btnOpenPort.Text = "Open Port";
            btnOpenPort.UseVisualStyleBackColor = true;
            btnOpenPort.Click += new EventHandler(btnOpenPort_Click);
            // 
            // chkPortOpen
            // 
            chkPortOpen.AutoCheck = false;
            chkPortOpen.AutoSize = true;
            chkPortOpen.Location = new Point(117, 28);
            chkPortOpen.Name = "chkPortOpen";
            chkPortOpen.Size = new Size(50, 17);
            chkPortOpen.TabIndex = 30;
            chkPortOpen.Text = "open";
            chkPortOpen.UseVisualStyleBackColor = true;
            // 
            // btnClosePort
            // 
            btnClosePort.Location = new Point(11, 53);
            btnClosePort.Name = "btnClosePort";
            btnClosePort.Size = new Size(100, 23);
            btnClosePort.TabIndex = 34;
            btnClosePort.Text = "Close Port";
            btnClosePort.UseVisualStyleBackColor = true;
            btnClosePort.Click += new EventHandler(btnClosePort_Click);
            // 
            // btnHandshake
            // 
            btnHandshake.Location = new Point(173, 24);
            btnHandshake.Name = "btnHandshake";
            btnHandshake.Size = new Size(100, 23);
            btnHandshake.TabIndex = 23;
            btnHandshake.Text = "Handshake";
            btnHandshake.UseVisualStyleBackColor = true;
            btnHandshake.Click += new EventHandler(btnHandshake_Click);
            // 
            // lblProtocol
            // 
            lblProtocol.AutoSize = true;
            lblProtocol.Location = new Point(279, 24);
            lblProtocol.Name = "lblProtocol";
            lblProtocol.Size = new Size(79, 13);
            lblProtocol.TabIndex = 31;
            lblProtocol.Text = "No Handshake";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Location = new Point(279, 42);
            label18.Name = "label18";
            label18.Size = new Size(53, 13);
            label18.TabIndex = 43;
            label18.Text = "193: USB";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Location = new Point(279, 60);
            label43.Name = "label43";
            label43.Size = new Size(90, 13);
            label43.TabIndex = 42;
            label43.Text = "194: Camera Link";
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(groupBox14);
            groupBox5.Controls.Add(groupBox12);
            groupBox5.Controls.Add(groupBox13);
            groupBox5.Location = new Point(12, 153);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new Size(558, 155);
            groupBox5.TabIndex = 128;
            groupBox5.TabStop = false;
            groupBox5.Text = "Communication Failure";
            // 
            // groupBox14
            // 
            groupBox14.Controls.Add(label37);
            groupBox14.Controls.Add(nudReadTimeoutAttempts);
            groupBox14.Controls.Add(label38);
            groupBox14.Controls.Add(nudReadTimeoutRepeatDelay);
            groupBox14.Controls.Add(label6);
            groupBox14.Controls.Add(label7);
            groupBox14.Location = new Point(122, 24);
            groupBox14.Name = "groupBox14";
            groupBox14.Size = new Size(100, 119);
            groupBox14.TabIndex = 131;
            groupBox14.TabStop = false;
            groupBox14.Text = "Read Timeout";
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new Point(8, 21);
            label37.Name = "label37";
            label37.Size = new Size(48, 13);
            label37.TabIndex = 130;
            label37.Text = "Attempts";
            // 
            // nudReadTimeoutAttempts
            // 
            nudReadTimeoutAttempts.Location = new Point(11, 38);
            nudReadTimeoutAttempts.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudReadTimeoutAttempts.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudReadTimeoutAttempts.Name = "nudReadTimeoutAttempts";
            nudReadTimeoutAttempts.Size = new Size(50, 20);
            nudReadTimeoutAttempts.TabIndex = 132;
            nudReadTimeoutAttempts.TextAlign = HorizontalAlignment.Right;
            nudReadTimeoutAttempts.UpDownAlign = LeftRightAlignment.Left;
            nudReadTimeoutAttempts.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudReadTimeoutAttempts.ValueChanged += new EventHandler(nudReadTimeoutAttempts_ValueChanged);
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new Point(65, 40);
            label38.Name = "label38";
            label38.Size = new Size(0, 13);
            label38.TabIndex = 131;
            label38.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox12
            // 
            groupBox12.Controls.Add(label24);
            groupBox12.Controls.Add(nudReadWriteFailRepeatDelay);
            groupBox12.Controls.Add(label25);
            groupBox12.Controls.Add(label23);
            groupBox12.Controls.Add(nudReadWriteFailAttempts);
            groupBox12.Controls.Add(label22);
            groupBox12.Location = new Point(11, 24);
            groupBox12.Name = "groupBox12";
            groupBox12.Size = new Size(105, 119);
            groupBox12.TabIndex = 130;
            groupBox12.TabStop = false;
            groupBox12.Text = "Read/Write Fail";
            // 
            // label24
            // 
            label24.AutoSize = true;
            label24.Location = new Point(11, 66);
            label24.Name = "label24";
            label24.Size = new Size(72, 13);
            label24.TabIndex = 130;
            label24.Text = "Repeat Delay";
            // 
            // nudReadWriteFailRepeatDelay
            // 
            nudReadWriteFailRepeatDelay.DecimalPlaces = 1;
            nudReadWriteFailRepeatDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudReadWriteFailRepeatDelay.Location = new Point(14, 83);
            nudReadWriteFailRepeatDelay.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudReadWriteFailRepeatDelay.Name = "nudReadWriteFailRepeatDelay";
            nudReadWriteFailRepeatDelay.Size = new Size(50, 20);
            nudReadWriteFailRepeatDelay.TabIndex = 132;
            nudReadWriteFailRepeatDelay.TextAlign = HorizontalAlignment.Right;
            nudReadWriteFailRepeatDelay.UpDownAlign = LeftRightAlignment.Left;
            nudReadWriteFailRepeatDelay.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            nudReadWriteFailRepeatDelay.ValueChanged += new EventHandler(nudReadWriteFailRepeatDelay_ValueChanged);
            // 
            // label25
            // 
            label25.AutoSize = true;
            label25.Location = new Point(68, 85);
            label25.Name = "label25";
            label25.Size = new Size(24, 13);
            label25.TabIndex = 131;
            label25.Text = "sec";
            label25.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Location = new Point(11, 21);
            label23.Name = "label23";
            label23.Size = new Size(48, 13);
            label23.TabIndex = 127;
            label23.Text = "Attempts";
            // 
            // nudReadWriteFailAttempts
            // 
            nudReadWriteFailAttempts.Location = new Point(14, 38);
            nudReadWriteFailAttempts.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudReadWriteFailAttempts.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudReadWriteFailAttempts.Name = "nudReadWriteFailAttempts";
            nudReadWriteFailAttempts.Size = new Size(50, 20);
            nudReadWriteFailAttempts.TabIndex = 129;
            nudReadWriteFailAttempts.TextAlign = HorizontalAlignment.Right;
            nudReadWriteFailAttempts.UpDownAlign = LeftRightAlignment.Left;
            nudReadWriteFailAttempts.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudReadWriteFailAttempts.ValueChanged += new EventHandler(nudReadWriteFailAttempts_ValueChanged);
            // 
            // label22
            // 
            label22.AutoSize = true;
            label22.Location = new Point(68, 40);
            label22.Name = "label22";
            label22.Size = new Size(0, 13);
            label22.TabIndex = 128;
            label22.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(nudStopCaptureTimeout);
            groupBox6.Controls.Add(label19);
            groupBox6.Controls.Add(label21);
            groupBox6.Location = new Point(513, 33);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new Size(97, 75);
            groupBox6.TabIndex = 129;
            groupBox6.TabStop = false;
            groupBox6.Text = "Stop Capture";
            // 
            // nudStopCaptureTimeout
            // 
            nudStopCaptureTimeout.DecimalPlaces = 1;
            nudStopCaptureTimeout.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudStopCaptureTimeout.Location = new Point(14, 38);
            nudStopCaptureTimeout.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            nudStopCaptureTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            nudStopCaptureTimeout.Name = "nudStopCaptureTimeout";
            nudStopCaptureTimeout.Size = new Size(50, 20);
            nudStopCaptureTimeout.TabIndex = 126;
            nudStopCaptureTimeout.TextAlign = HorizontalAlignment.Right;
            nudStopCaptureTimeout.UpDownAlign = LeftRightAlignment.Left;
            nudStopCaptureTimeout.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            nudStopCaptureTimeout.ValueChanged += new EventHandler(nudStopCaptureTimeout_ValueChanged);
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new Point(68, 40);
            label19.Name = "label19";
            label19.Size = new Size(24, 13);
            label19.TabIndex = 125;
            label19.Text = "sec";
            label19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new Point(11, 21);
            label21.Name = "label21";
            label21.Size = new Size(45, 13);
            label21.TabIndex = 124;
            label21.Text = "Timeout";
            // 
            // groupBox15
            // 
            groupBox15.Controls.Add(label26);
            groupBox15.Controls.Add(nudProcessTimerInterval);
            groupBox15.Controls.Add(label27);
            groupBox15.Location = new Point(410, 33);
            groupBox15.Name = "groupBox15";
            groupBox15.Size = new Size(97, 75);
            groupBox15.TabIndex = 130;
            groupBox15.TabStop = false;
            groupBox15.Text = "Process Timer";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new Point(68, 40);
            label26.Name = "label26";
            label26.Size = new Size(24, 13);
            label26.TabIndex = 116;
            label26.Text = "sec";
            label26.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudProcessTimerInterval
            // 
            nudProcessTimerInterval.BackColor = SystemColors.Window;
            nudProcessTimerInterval.DecimalPlaces = 1;
            nudProcessTimerInterval.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudProcessTimerInterval.Location = new Point(14, 38);
            nudProcessTimerInterval.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            nudProcessTimerInterval.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            nudProcessTimerInterval.Name = "nudProcessTimerInterval";
            nudProcessTimerInterval.Size = new Size(50, 20);
            nudProcessTimerInterval.TabIndex = 114;
            nudProcessTimerInterval.TextAlign = HorizontalAlignment.Right;
            nudProcessTimerInterval.UpDownAlign = LeftRightAlignment.Left;
            nudProcessTimerInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudProcessTimerInterval.ValueChanged += new EventHandler(nudProcessTimerInterval_ValueChanged);
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Location = new Point(11, 21);
            label27.Name = "label27";
            label27.Size = new Size(42, 13);
            label27.TabIndex = 115;
            label27.Text = "Interval";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(nudStopComTimeout);
            groupBox3.Controls.Add(label16);
            groupBox3.Controls.Add(label17);
            groupBox3.Location = new Point(616, 33);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(122, 75);
            groupBox3.TabIndex = 131;
            groupBox3.TabStop = false;
            groupBox3.Text = "Stop Com";
            // 
            // nudStopComTimeout
            // 
            nudStopComTimeout.DecimalPlaces = 1;
            nudStopComTimeout.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudStopComTimeout.Location = new Point(14, 38);
            nudStopComTimeout.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
            nudStopComTimeout.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            nudStopComTimeout.Name = "nudStopComTimeout";
            nudStopComTimeout.Size = new Size(50, 20);
            nudStopComTimeout.TabIndex = 126;
            nudStopComTimeout.TextAlign = HorizontalAlignment.Right;
            nudStopComTimeout.UpDownAlign = LeftRightAlignment.Left;
            nudStopComTimeout.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            nudStopComTimeout.ValueChanged += new EventHandler(nudStopComTimeout_ValueChanged);
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(68, 40);
            label16.Name = "label16";
            label16.Size = new Size(24, 13);
            label16.TabIndex = 125;
            label16.Text = "sec";
            label16.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(11, 21);
            label17.Name = "label17";
            label17.Size = new Size(104, 13);
            label17.TabIndex = 124;
            label17.Text = "Read/Write Timeout";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(chkShutterTouchup);
            groupBox1.Controls.Add(groupBox23);
            groupBox1.Controls.Add(groupBox22);
            groupBox1.Controls.Add(chkShutterExists);
            groupBox1.Controls.Add(groupBox21);
            groupBox1.Controls.Add(groupBox17);
            groupBox1.Controls.Add(groupBox18);
            groupBox1.Location = new Point(12, 314);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(855, 181);
            groupBox1.TabIndex = 132;
            groupBox1.TabStop = false;
            groupBox1.Text = "Touchup Calibration";
            // 
            // chkShutterTouchup
            // 
            chkShutterTouchup.AutoCheck = false;
            chkShutterTouchup.AutoSize = true;
            chkShutterTouchup.Location = new Point(118, 24);
            chkShutterTouchup.Name = "chkShutterTouchup";
            chkShutterTouchup.Size = new Size(106, 17);
            chkShutterTouchup.TabIndex = 142;
            chkShutterTouchup.Text = "Shutter Touchup";
            chkShutterTouchup.UseVisualStyleBackColor = true;
            chkShutterTouchup.Click += new EventHandler(chkShutterTouchup_Click);
            // 
            // groupBox23
            // 
            groupBox23.Controls.Add(label50);
            groupBox23.Controls.Add(nudTouchupImages);
            groupBox23.Controls.Add(label49);
            groupBox23.Controls.Add(nudTouchupsToAverage);
            groupBox23.Location = new Point(486, 24);
            groupBox23.Name = "groupBox23";
            groupBox23.Size = new Size(240, 70);
            groupBox23.TabIndex = 141;
            groupBox23.TabStop = false;
            groupBox23.Text = "Touchup Averaging";
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Location = new Point(11, 21);
            label50.Name = "label50";
            label50.Size = new Size(96, 13);
            label50.TabIndex = 123;
            label50.Text = "Images to Average";
            // 
            // nudTouchupImages
            // 
            nudTouchupImages.Location = new Point(14, 38);
            nudTouchupImages.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudTouchupImages.Name = "nudTouchupImages";
            nudTouchupImages.Size = new Size(50, 20);
            nudTouchupImages.TabIndex = 122;
            nudTouchupImages.TextAlign = HorizontalAlignment.Right;
            nudTouchupImages.UpDownAlign = LeftRightAlignment.Left;
            nudTouchupImages.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudTouchupImages.ValueChanged += new EventHandler(nudTouchupImages_ValueChanged);
            // 
            // label49
            // 
            label49.AutoSize = true;
            label49.Location = new Point(122, 21);
            label49.Name = "label49";
            label49.Size = new Size(110, 13);
            label49.TabIndex = 125;
            label49.Text = "Touchups to Average";
            // 
            // nudTouchupsToAverage
            // 
            nudTouchupsToAverage.Location = new Point(125, 38);
            nudTouchupsToAverage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudTouchupsToAverage.Name = "nudTouchupsToAverage";
            nudTouchupsToAverage.Size = new Size(50, 20);
            nudTouchupsToAverage.TabIndex = 124;
            nudTouchupsToAverage.TextAlign = HorizontalAlignment.Right;
            nudTouchupsToAverage.UpDownAlign = LeftRightAlignment.Left;
            nudTouchupsToAverage.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudTouchupsToAverage.ValueChanged += new EventHandler(nudTouchupsToAverage_ValueChanged);
            // 
            // groupBox22
            // 
            groupBox22.Controls.Add(label47);
            groupBox22.Controls.Add(label48);
            groupBox22.Controls.Add(nudTouchupTempChange);
            groupBox22.Controls.Add(label41);
            groupBox22.Controls.Add(label65);
            groupBox22.Controls.Add(nudTouchupMinInterval);
            groupBox22.Controls.Add(nudTouchupCalChangeRepeat);
            groupBox22.Controls.Add(label42);
            groupBox22.Controls.Add(label46);
            groupBox22.Controls.Add(label66);
            groupBox22.Controls.Add(nudTouchupMaxInterval);
            groupBox22.Controls.Add(label51);
            groupBox22.Location = new Point(240, 24);
            groupBox22.Name = "groupBox22";
            groupBox22.Size = new Size(240, 114);
            groupBox22.TabIndex = 140;
            groupBox22.TabStop = false;
            groupBox22.Text = "Touchup Triggering";
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Location = new Point(11, 21);
            label47.Name = "label47";
            label47.Size = new Size(107, 13);
            label47.TabIndex = 127;
            label47.Text = "Temperature Change";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Location = new Point(66, 40);
            label48.Name = "label48";
            label48.Size = new Size(14, 13);
            label48.TabIndex = 128;
            label48.Text = "K";
            label48.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudTouchupTempChange
            // 
            nudTouchupTempChange.DecimalPlaces = 1;
            nudTouchupTempChange.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudTouchupTempChange.Location = new Point(14, 38);
            nudTouchupTempChange.Maximum = new decimal(new int[] { 2, 0, 0, 0 });
            nudTouchupTempChange.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            nudTouchupTempChange.Name = "nudTouchupTempChange";
            nudTouchupTempChange.Size = new Size(50, 20);
            nudTouchupTempChange.TabIndex = 126;
            nudTouchupTempChange.TextAlign = HorizontalAlignment.Right;
            nudTouchupTempChange.UpDownAlign = LeftRightAlignment.Left;
            nudTouchupTempChange.Value = new decimal(new int[] { 5, 0, 0, 65536 });
            nudTouchupTempChange.ValueChanged += new EventHandler(nudTouchupTempChange_ValueChanged);
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Location = new Point(122, 21);
            label41.Name = "label41";
            label41.Size = new Size(62, 13);
            label41.TabIndex = 132;
            label41.Text = "Min Interval";
            // 
            // label65
            // 
            label65.AutoSize = true;
            label65.Location = new Point(68, 85);
            label65.Name = "label65";
            label65.Size = new Size(24, 13);
            label65.TabIndex = 110;
            label65.Text = "sec";
            label65.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudTouchupMinInterval
            // 
            nudTouchupMinInterval.Location = new Point(125, 38);
            nudTouchupMinInterval.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            nudTouchupMinInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudTouchupMinInterval.Name = "nudTouchupMinInterval";
            nudTouchupMinInterval.Size = new Size(50, 20);
            nudTouchupMinInterval.TabIndex = 131;
            nudTouchupMinInterval.TextAlign = HorizontalAlignment.Right;
            nudTouchupMinInterval.UpDownAlign = LeftRightAlignment.Left;
            nudTouchupMinInterval.Value = new decimal(new int[] { 10, 0, 0, 0 });
            nudTouchupMinInterval.ValueChanged += new EventHandler(nudTouchupMinInterval_ValueChanged);
            // 
            // nudTouchupCalChangeRepeat
            // 
            nudTouchupCalChangeRepeat.Location = new Point(14, 83);
            nudTouchupCalChangeRepeat.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            nudTouchupCalChangeRepeat.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudTouchupCalChangeRepeat.Name = "nudTouchupCalChangeRepeat";
            nudTouchupCalChangeRepeat.Size = new Size(50, 20);
            nudTouchupCalChangeRepeat.TabIndex = 108;
            nudTouchupCalChangeRepeat.TextAlign = HorizontalAlignment.Right;
            nudTouchupCalChangeRepeat.UpDownAlign = LeftRightAlignment.Left;
            nudTouchupCalChangeRepeat.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudTouchupCalChangeRepeat.ValueChanged += new EventHandler(nudTouchupCalChangeRepeat_ValueChanged);
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Location = new Point(181, 41);
            label42.Name = "label42";
            label42.Size = new Size(24, 13);
            label42.TabIndex = 133;
            label42.Text = "sec";
            label42.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label46
            // 
            label46.AutoSize = true;
            label46.Location = new Point(122, 66);
            label46.Name = "label46";
            label46.Size = new Size(65, 13);
            label46.TabIndex = 130;
            label46.Text = "Max Interval";
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Location = new Point(11, 66);
            label66.Name = "label66";
            label66.Size = new Size(100, 13);
            label66.TabIndex = 109;
            label66.Text = "Cal Change Repeat";
            // 
            // nudTouchupMaxInterval
            // 
            nudTouchupMaxInterval.Location = new Point(125, 83);
            nudTouchupMaxInterval.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            nudTouchupMaxInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudTouchupMaxInterval.Name = "nudTouchupMaxInterval";
            nudTouchupMaxInterval.Size = new Size(50, 20);
            nudTouchupMaxInterval.TabIndex = 129;
            nudTouchupMaxInterval.TextAlign = HorizontalAlignment.Right;
            nudTouchupMaxInterval.UpDownAlign = LeftRightAlignment.Left;
            nudTouchupMaxInterval.Value = new decimal(new int[] { 10, 0, 0, 0 });
            nudTouchupMaxInterval.ValueChanged += new EventHandler(nudTouchupMaxInterval_ValueChanged);
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Location = new Point(181, 86);
            label51.Name = "label51";
            label51.Size = new Size(23, 13);
            label51.TabIndex = 136;
            label51.Text = "min";
            label51.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // chkShutterExists
            // 
            chkShutterExists.AutoCheck = false;
            chkShutterExists.AutoSize = true;
            chkShutterExists.Location = new Point(11, 24);
            chkShutterExists.Name = "chkShutterExists";
            chkShutterExists.Size = new Size(90, 17);
            chkShutterExists.TabIndex = 120;
            chkShutterExists.Text = "Shutter Exists";
            chkShutterExists.UseVisualStyleBackColor = true;
            chkShutterExists.Click += new EventHandler(chkShutterExists_Click);
            // 
            // groupBox21
            // 
            groupBox21.Controls.Add(label67);
            groupBox21.Controls.Add(nudShutterOpeningDuration);
            groupBox21.Controls.Add(label68);
            groupBox21.Controls.Add(label69);
            groupBox21.Controls.Add(nudShutterClosingDuration);
            groupBox21.Controls.Add(label70);
            groupBox21.Controls.Add(label54);
            groupBox21.Controls.Add(nudTouchupPreImagesToSkip);
            groupBox21.Location = new Point(11, 52);
            groupBox21.Name = "groupBox21";
            groupBox21.Size = new Size(223, 115);
            groupBox21.TabIndex = 139;
            groupBox21.TabStop = false;
            groupBox21.Text = "Shutter Speed";
            // 
            // label67
            // 
            label67.AutoSize = true;
            label67.Location = new Point(181, 40);
            label67.Name = "label67";
            label67.Size = new Size(20, 13);
            label67.TabIndex = 106;
            label67.Text = "ms";
            label67.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudShutterOpeningDuration
            // 
            nudShutterOpeningDuration.Location = new Point(125, 38);
            nudShutterOpeningDuration.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudShutterOpeningDuration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudShutterOpeningDuration.Name = "nudShutterOpeningDuration";
            nudShutterOpeningDuration.Size = new Size(50, 20);
            nudShutterOpeningDuration.TabIndex = 104;
            nudShutterOpeningDuration.TextAlign = HorizontalAlignment.Right;
            nudShutterOpeningDuration.UpDownAlign = LeftRightAlignment.Left;
            nudShutterOpeningDuration.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudShutterOpeningDuration.ValueChanged += new EventHandler(nudShutterOpeningDuration_ValueChanged);
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.Location = new Point(122, 21);
            label68.Name = "label68";
            label68.Size = new Size(90, 13);
            label68.TabIndex = 105;
            label68.Text = "Opening Duration";
            // 
            // label69
            // 
            label69.AutoSize = true;
            label69.Location = new Point(68, 40);
            label69.Name = "label69";
            label69.Size = new Size(20, 13);
            label69.TabIndex = 103;
            label69.Text = "ms";
            label69.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudShutterClosingDuration
            // 
            nudShutterClosingDuration.Location = new Point(14, 38);
            nudShutterClosingDuration.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            nudShutterClosingDuration.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudShutterClosingDuration.Name = "nudShutterClosingDuration";
            nudShutterClosingDuration.Size = new Size(50, 20);
            nudShutterClosingDuration.TabIndex = 95;
            nudShutterClosingDuration.TextAlign = HorizontalAlignment.Right;
            nudShutterClosingDuration.UpDownAlign = LeftRightAlignment.Left;
            nudShutterClosingDuration.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudShutterClosingDuration.ValueChanged += new EventHandler(nudShutterClosingDuration_ValueChanged);
            // 
            // label70
            // 
            label70.AutoSize = true;
            label70.Location = new Point(11, 21);
            label70.Name = "label70";
            label70.Size = new Size(84, 13);
            label70.TabIndex = 96;
            label70.Text = "Closing Duration";
            // 
            // label54
            // 
            label54.AutoSize = true;
            label54.Location = new Point(11, 66);
            label54.Name = "label54";
            label54.Size = new Size(96, 13);
            label54.TabIndex = 135;
            label54.Text = "Pre Images to Skip";
            // 
            // nudTouchupPreImagesToSkip
            // 
            nudTouchupPreImagesToSkip.Location = new Point(14, 83);
            nudTouchupPreImagesToSkip.Name = "nudTouchupPreImagesToSkip";
            nudTouchupPreImagesToSkip.Size = new Size(50, 20);
            nudTouchupPreImagesToSkip.TabIndex = 134;
            nudTouchupPreImagesToSkip.TextAlign = HorizontalAlignment.Right;
            nudTouchupPreImagesToSkip.UpDownAlign = LeftRightAlignment.Left;
            nudTouchupPreImagesToSkip.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudTouchupPreImagesToSkip.ValueChanged += new EventHandler(nudTouchupPreImagesToSkip_ValueChanged);
            // 
            // groupBox17
            // 
            groupBox17.Controls.Add(chkTouchupCorrectionLimiting);
            groupBox17.Controls.Add(nudTouchupMaxCorrection);
            groupBox17.Controls.Add(label52);
            groupBox17.Controls.Add(label53);
            groupBox17.Location = new Point(732, 24);
            groupBox17.Name = "groupBox17";
            groupBox17.Size = new Size(112, 99);
            groupBox17.TabIndex = 138;
            groupBox17.TabStop = false;
            groupBox17.Text = "Correction Limiting";
            // 
            // chkTouchupCorrectionLimiting
            // 
            chkTouchupCorrectionLimiting.AutoCheck = false;
            chkTouchupCorrectionLimiting.AutoSize = true;
            chkTouchupCorrectionLimiting.Location = new Point(11, 24);
            chkTouchupCorrectionLimiting.Name = "chkTouchupCorrectionLimiting";
            chkTouchupCorrectionLimiting.Size = new Size(59, 17);
            chkTouchupCorrectionLimiting.TabIndex = 106;
            chkTouchupCorrectionLimiting.Text = "Enable";
            chkTouchupCorrectionLimiting.UseVisualStyleBackColor = true;
            chkTouchupCorrectionLimiting.Click += new EventHandler(chkTouchupCorrectionLimiting_Click);
            // 
            // nudTouchupMaxCorrection
            // 
            nudTouchupMaxCorrection.DecimalPlaces = 2;
            nudTouchupMaxCorrection.Location = new Point(11, 66);
            nudTouchupMaxCorrection.Name = "nudTouchupMaxCorrection";
            nudTouchupMaxCorrection.Size = new Size(50, 20);
            nudTouchupMaxCorrection.TabIndex = 103;
            nudTouchupMaxCorrection.TextAlign = HorizontalAlignment.Right;
            nudTouchupMaxCorrection.UpDownAlign = LeftRightAlignment.Left;
            nudTouchupMaxCorrection.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudTouchupMaxCorrection.ValueChanged += new EventHandler(nudTouchupMaxCorrection_ValueChanged);
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Location = new Point(8, 49);
            label52.Name = "label52";
            label52.Size = new Size(78, 13);
            label52.TabIndex = 104;
            label52.Text = "Max Correction";
            // 
            // label53
            // 
            label53.AutoSize = true;
            label53.Location = new Point(63, 68);
            label53.Name = "label53";
            label53.Size = new Size(14, 13);
            label53.TabIndex = 105;
            label53.Text = "K";
            label53.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBox18
            // 
            groupBox18.Controls.Add(cboTouchupConvFilterSize);
            groupBox18.Controls.Add(label55);
            groupBox18.Controls.Add(label56);
            groupBox18.Controls.Add(cboTouchupRankFilterSize);
            groupBox18.Controls.Add(label57);
            groupBox18.Controls.Add(label58);
            groupBox18.Location = new Point(486, 100);
            groupBox18.Name = "groupBox18";
            groupBox18.Size = new Size(240, 70);
            groupBox18.TabIndex = 137;
            groupBox18.TabStop = false;
            groupBox18.Text = "Filter Matrix Size";
            // 
            // cboTouchupConvFilterSize
            // 
            cboTouchupConvFilterSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTouchupConvFilterSize.FormattingEnabled = true;
            cboTouchupConvFilterSize.Location = new Point(125, 37);
            cboTouchupConvFilterSize.Name = "cboTouchupConvFilterSize";
            cboTouchupConvFilterSize.Size = new Size(70, 21);
            cboTouchupConvFilterSize.TabIndex = 7;
            cboTouchupConvFilterSize.SelectionChangeCommitted += new EventHandler(cboTouchupConvFilterSize_SelectionChangeCommitted);
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Location = new Point(197, 40);
            label55.Name = "label55";
            label55.Size = new Size(20, 13);
            label55.TabIndex = 9;
            label55.Text = "pix";
            label55.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Location = new Point(122, 21);
            label56.Name = "label56";
            label56.Size = new Size(80, 13);
            label56.TabIndex = 8;
            label56.Text = "Averaging Filter";
            // 
            // cboTouchupRankFilterSize
            // 
            cboTouchupRankFilterSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTouchupRankFilterSize.FormattingEnabled = true;
            cboTouchupRankFilterSize.Location = new Point(11, 37);
            cboTouchupRankFilterSize.Name = "cboTouchupRankFilterSize";
            cboTouchupRankFilterSize.Size = new Size(70, 21);
            cboTouchupRankFilterSize.TabIndex = 4;
            cboTouchupRankFilterSize.SelectionChangeCommitted += new EventHandler(cboTouchupRankFilterSize_SelectionChangeCommitted);
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Location = new Point(83, 40);
            label57.Name = "label57";
            label57.Size = new Size(20, 13);
            label57.TabIndex = 6;
            label57.Text = "pix";
            label57.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Location = new Point(8, 21);
            label58.Name = "label58";
            label58.Size = new Size(67, 13);
            label58.TabIndex = 5;
            label58.Text = "Median Filter";
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Location = new Point(68, 85);
            label39.Name = "label39";
            label39.Size = new Size(24, 13);
            label39.TabIndex = 116;
            label39.Text = "sec";
            label39.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudDetTempTouchupDelay
            // 
            nudDetTempTouchupDelay.DecimalPlaces = 1;
            nudDetTempTouchupDelay.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudDetTempTouchupDelay.Location = new Point(14, 83);
            nudDetTempTouchupDelay.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudDetTempTouchupDelay.Name = "nudDetTempTouchupDelay";
            nudDetTempTouchupDelay.Size = new Size(50, 20);
            nudDetTempTouchupDelay.TabIndex = 114;
            nudDetTempTouchupDelay.TextAlign = HorizontalAlignment.Right;
            nudDetTempTouchupDelay.UpDownAlign = LeftRightAlignment.Left;
            nudDetTempTouchupDelay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudDetTempTouchupDelay.ValueChanged += new EventHandler(nudDetTempTouchupDelay_ValueChanged);
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Location = new Point(11, 66);
            label40.Name = "label40";
            label40.Size = new Size(104, 13);
            label40.TabIndex = 115;
            label40.Text = "Post Touchup Delay";
            // 
            // groupBox19
            // 
            groupBox19.Controls.Add(groupBox20);
            groupBox19.Controls.Add(label59);
            groupBox19.Controls.Add(nudDetTempInterval);
            groupBox19.Controls.Add(label60);
            groupBox19.Controls.Add(label40);
            groupBox19.Controls.Add(nudDetTempTouchupDelay);
            groupBox19.Controls.Add(label39);
            groupBox19.Location = new Point(576, 153);
            groupBox19.Name = "groupBox19";
            groupBox19.Size = new Size(310, 155);
            groupBox19.TabIndex = 133;
            groupBox19.TabStop = false;
            groupBox19.Text = "Detector Temperature";
            // 
            // groupBox20
            // 
            groupBox20.Controls.Add(chkDetTempAveraging);
            groupBox20.Controls.Add(label63);
            groupBox20.Controls.Add(nudDetTempMaxReadings);
            groupBox20.Controls.Add(nudDetTempMaxChange);
            groupBox20.Controls.Add(label61);
            groupBox20.Controls.Add(label62);
            groupBox20.Location = new Point(130, 19);
            groupBox20.Name = "groupBox20";
            groupBox20.Size = new Size(170, 90);
            groupBox20.TabIndex = 134;
            groupBox20.TabStop = false;
            groupBox20.Text = "Averaging";
            // 
            // chkDetTempAveraging
            // 
            chkDetTempAveraging.AutoCheck = false;
            chkDetTempAveraging.AutoSize = true;
            chkDetTempAveraging.Location = new Point(11, 19);
            chkDetTempAveraging.Name = "chkDetTempAveraging";
            chkDetTempAveraging.Size = new Size(59, 17);
            chkDetTempAveraging.TabIndex = 142;
            chkDetTempAveraging.Text = "Enable";
            chkDetTempAveraging.UseVisualStyleBackColor = true;
            chkDetTempAveraging.Click += new EventHandler(chkDetTempAveraging_Click);
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Location = new Point(8, 44);
            label63.Name = "label63";
            label63.Size = new Size(67, 13);
            label63.TabIndex = 138;
            label63.Text = "Max Change";
            // 
            // nudDetTempMaxReadings
            // 
            nudDetTempMaxReadings.Increment = new decimal(new int[] { 0, 0, 0, 0 });
            nudDetTempMaxReadings.Location = new Point(88, 61);
            nudDetTempMaxReadings.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            nudDetTempMaxReadings.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudDetTempMaxReadings.Name = "nudDetTempMaxReadings";
            nudDetTempMaxReadings.Size = new Size(40, 20);
            nudDetTempMaxReadings.TabIndex = 140;
            nudDetTempMaxReadings.TextAlign = HorizontalAlignment.Right;
            nudDetTempMaxReadings.UpDownAlign = LeftRightAlignment.Left;
            nudDetTempMaxReadings.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudDetTempMaxReadings.ValueChanged += new EventHandler(nudDetTempMaxReadings_ValueChanged);
            // 
            // nudDetTempMaxChange
            // 
            nudDetTempMaxChange.DecimalPlaces = 2;
            nudDetTempMaxChange.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            nudDetTempMaxChange.Location = new Point(11, 61);
            nudDetTempMaxChange.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            nudDetTempMaxChange.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            nudDetTempMaxChange.Name = "nudDetTempMaxChange";
            nudDetTempMaxChange.Size = new Size(50, 20);
            nudDetTempMaxChange.TabIndex = 137;
            nudDetTempMaxChange.TextAlign = HorizontalAlignment.Right;
            nudDetTempMaxChange.UpDownAlign = LeftRightAlignment.Left;
            nudDetTempMaxChange.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudDetTempMaxChange.ValueChanged += new EventHandler(nudDetTempMaxChange_ValueChanged);
            // 
            // label61
            // 
            label61.AutoSize = true;
            label61.Location = new Point(85, 44);
            label61.Name = "label61";
            label61.Size = new Size(75, 13);
            label61.TabIndex = 141;
            label61.Text = "Max Readings";
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Location = new Point(63, 63);
            label62.Name = "label62";
            label62.Size = new Size(14, 13);
            label62.TabIndex = 139;
            label62.Text = "K";
            label62.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label59
            // 
            label59.AutoSize = true;
            label59.Location = new Point(68, 40);
            label59.Name = "label59";
            label59.Size = new Size(24, 13);
            label59.TabIndex = 119;
            label59.Text = "sec";
            label59.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudDetTempInterval
            // 
            nudDetTempInterval.DecimalPlaces = 1;
            nudDetTempInterval.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudDetTempInterval.Location = new Point(14, 38);
            nudDetTempInterval.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudDetTempInterval.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            nudDetTempInterval.Name = "nudDetTempInterval";
            nudDetTempInterval.Size = new Size(50, 20);
            nudDetTempInterval.TabIndex = 117;
            nudDetTempInterval.TextAlign = HorizontalAlignment.Right;
            nudDetTempInterval.UpDownAlign = LeftRightAlignment.Left;
            nudDetTempInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            nudDetTempInterval.ValueChanged += new EventHandler(nudDetTempInterval_ValueChanged);
            // 
            // label60
            // 
            label60.AutoSize = true;
            label60.Location = new Point(11, 21);
            label60.Name = "label60";
            label60.Size = new Size(71, 13);
            label60.TabIndex = 118;
            label60.Text = "Read Interval";
            // 
            // vAtomSetup
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(963, 759);
            Controls.Add(groupBox19);
            Controls.Add(groupBox1);
            Controls.Add(groupBox3);
            Controls.Add(groupBox15);
            Controls.Add(groupBox6);
            Controls.Add(groupBox5);
            Controls.Add(groupBox28);
            Controls.Add(groupBox2);
            Controls.Add(btnRestoreDefaults);
            Controls.Add(mstAtomControl);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            MainMenuStrip = mstAtomControl;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "vAtomSetup";
            ShowInTaskbar = false;
            Text = "Atom Setup";
            FormClosing += new FormClosingEventHandler(vAtomSetup_FormClosing);
            FormClosed += new FormClosedEventHandler(vAtomSetup_FormClosed);
            Load += new EventHandler(vAtomSetup_Load);
            KeyDown += new KeyEventHandler(vAtomSetup_KeyDown);
            KeyPress += new KeyPressEventHandler(vAtomSetup_KeyPress);
            mstAtomControl.ResumeLayout(false);
            mstAtomControl.PerformLayout();
            groupBox13.ResumeLayout(false);
            groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudPowerOnDelay).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudCycleStartDelay).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudCycleNextDelay).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudCycleAttempts).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudCycleOffOnDelay).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudReadBuffFillTimeout).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudWriteBufferTimeout).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudReadBufferTimeout).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudReadWriteDelay).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudAfterOpenPortDelay).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudReadTimeoutRepeatDelay).EndInit();
            groupBox28.ResumeLayout(false);
            groupBox16.ResumeLayout(false);
            groupBox16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudSetGFID).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudSetIntTime).EndInit();
            groupBox11.ResumeLayout(false);
            groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudSetGSK).EndInit();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox14.ResumeLayout(false);
            groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudReadTimeoutAttempts).EndInit();
            groupBox12.ResumeLayout(false);
            groupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudReadWriteFailRepeatDelay).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudReadWriteFailAttempts).EndInit();
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudStopCaptureTimeout).EndInit();
            groupBox15.ResumeLayout(false);
            groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudProcessTimerInterval).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudStopComTimeout).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox23.ResumeLayout(false);
            groupBox23.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudTouchupImages).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTouchupsToAverage).EndInit();
            groupBox22.ResumeLayout(false);
            groupBox22.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudTouchupTempChange).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTouchupMinInterval).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTouchupCalChangeRepeat).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTouchupMaxInterval).EndInit();
            groupBox21.ResumeLayout(false);
            groupBox21.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudShutterOpeningDuration).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudShutterClosingDuration).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudTouchupPreImagesToSkip).EndInit();
            groupBox17.ResumeLayout(false);
            groupBox17.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudTouchupMaxCorrection).EndInit();
            groupBox18.ResumeLayout(false);
            groupBox18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudDetTempTouchupDelay).EndInit();
            groupBox19.ResumeLayout(false);
            groupBox19.PerformLayout();
            groupBox20.ResumeLayout(false);
            groupBox20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudDetTempMaxReadings).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudDetTempMaxChange).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudDetTempInterval).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
