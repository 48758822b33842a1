/*
 * Provides the lock-in "advanced settings" window: controls for noise reduction, smoothing, cycle
 * initialization, touchup delay, image rejection, relay timing and overlay contrast, each passed
 * on to pLitAdvSettings through a SetIni_* call. User edits flow from control events to those
 * SetIni_* calls. Smoothing and noise edits also go to applySmoothing, which redraws whichever
 * image the lock-in window is showing. Values come the other way through the public setter
 * properties, which raise p_nudValueChangedByCode so that the ValueChanged handlers do not write
 * them straight back. Load marks the window as open and fills the combo boxes before
 * SetIni_vLitAdvSettings runs. FormClosing stores the position and FormClosed clears the open
 * flag.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvLitAdvSettings
{
	/// <summary>
	/// Tool window that owns the controls. The settings themselves live in the static
	/// pLitAdvSettings globals, so this form holds no settings state except the re-entrancy flag
	/// below.
	/// </summary>
	internal class vLitAdvSettings: Form
	{
		
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure the base Form is disposed even if disposing the
			// designer component container throws.
			try {
				// components is only created when the designer adds non-visual components, so it
				// can be null here.
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.Container components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		internal Label Label18;
		/// <summary>
		/// The selected index is cast straight to E_SmoothKernel, so the order of the items added
		/// in populateControls has to match that enum.
		/// </summary>
		internal ComboBox cboSmoothSize;
		internal Label Label16;
		internal Label Label14;
		/// <summary>
		/// Whole-number strength from 1 to 5, set up at design time with a starting value of 2.
		/// </summary>
		internal NumericUpDown nudSmoothStrength;
		internal GroupBox GroupBox1;
		internal GroupBox GroupBox2;
		internal GroupBox GroupBox4;
		/// <summary>
		/// Minimum 1; no Maximum is set, so the NumericUpDown default of 100 applies until
		/// InudInitializeCycles_Maximum changes it.
		/// </summary>
		internal NumericUpDown nudInitializeCycles;
		/// <summary>
		/// Delay from 0 to 10, shown next to a "sec" label and starting at 4.
		/// </summary>
		internal NumericUpDown nudTouchupDelay;
		internal Label Label2;
		/// <summary>
		/// History weight in percent, limited to 50 through 99 and starting at 95.
		/// </summary>
		internal NumericUpDown nudRejectionHistoryWeight;
		internal Label Label9;
		internal Label Label10;
		internal GroupBox GroupBox7;
		internal Label Label11;
		internal GroupBox GroupBox8;
		/// <summary>
		/// Like the other check boxes and radio buttons here, AutoCheck is false, so a click does
		/// not tick the box by itself. Its shown state changes only when
		/// IchkRejectionEnable_Checked is assigned.
		/// </summary>
		internal CheckBox chkRejectionEnable;
		internal CheckBox chkSmoothEnable;
		internal GroupBox GroupBox3;
		/// <summary>
		/// The selected index is cast to E_RelayTiming, so the four items in populateControls must
		/// stay in enum order.
		/// </summary>
		internal ComboBox cboRelayTiming;
		/// <summary>
		/// Value from 0 to 10 in steps of 0.1 (one decimal place). The mean, max and std dev change
		/// controls share this setup.
		/// </summary>
		internal NumericUpDown nudRejectionMeanChange;
		internal Label lblDegree0;
		internal Label Label4;
		internal NumericUpDown nudRejectionMaxChange;
		internal Label Label6;
		internal Label Label5;
		internal NumericUpDown nudRejectionStdDevChange;
		internal Label Label3;
		internal Label Label7;
		internal RadioButton radNoiseNone;
		internal RadioButton radNoise5x5Rect;
		internal RadioButton radNoise3x3Cross;
		internal RadioButton radNoise3x3Rect;
		/// <summary>
		/// Turning auto rejection on locks the three change criteria while a test is running; see
		/// the ValueChanged handlers for mean, max and std dev.
		/// </summary>
		internal CheckBox chkRejectionAutoEnable;
		/// <summary>
		/// Custom menu strip holding the File, Settings and Help menus; it is set as the form's
		/// MainMenuStrip.
		/// </summary>
		internal CustomMenuStrip.cusMenuStrip mstLitAdv;
		internal ToolStripMenuItem mnuFile;
		internal ToolStripMenuItem mnuExit;
		internal ToolStripMenuItem mnuHelp;
		internal ToolStripMenuItem mnuSettings;
		internal ToolStripMenuItem mnuSettingsRestoreDefaults;
		internal GroupBox groupBox5;
		/// <summary>
		/// Safety factor from 1 to 5 in steps of 0.1. It is the divisor in the rejection sum
		/// seeding, and its minimum of 1 keeps the control's own value away from zero.
		/// </summary>
		internal NumericUpDown nudRejectionAutoFactor;
		internal Label label8;
		/// <summary>
		/// Safety margin from 0 to 5 in steps of 0.1. It is subtracted from each change criterion
		/// when the rejection sums are seeded.
		/// </summary>
		internal NumericUpDown nudRejectionAutoMargin;
		internal Label label12;
		internal Label label13;
		internal Label label1;
		internal GroupBox groupBox6;
		internal GroupBox groupBox9;
		/// <summary>
		/// Histogram limit from 0.1 to 2 in steps of 0.1. The Minimum's decimal encoding has scale
		/// 1, giving 0.1.
		/// </summary>
		internal NumericUpDown nudOverlayLimit;
		internal Label label19;
		internal Label label20;
		internal Label label17;
		/// <summary>
		/// Number of image sectors, limited to 2 through 20 and starting at 4.
		/// </summary>
		internal NumericUpDown nudOverlaySectors;
		
		/// <summary>
		/// Set to true by the public setter properties while they change a NumericUpDown from code.
		/// Every ValueChanged handler returns at once while it is true, so values pushed in from
		/// pLitAdvSettings are not saved again or used to reseed state. Each setter clears it
		/// afterwards, including on failure.
		/// </summary>
		private bool p_nudValueChangedByCode;
		
		/// <summary>
		/// Builds the layout and sets each control's range, increment and starting value. It also
		/// wires the Click, SelectionChangeCommitted and ValueChanged handlers. Numeric ranges set
		/// here are the limits the mouse-wheel handlers step within. The starting values are
		/// design-time placeholders until the setter properties overwrite them.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.Label18 = new System.Windows.Forms.Label();
			this.cboSmoothSize = new System.Windows.Forms.ComboBox();
			this.Label16 = new System.Windows.Forms.Label();
			this.Label14 = new System.Windows.Forms.Label();
			this.nudSmoothStrength = new System.Windows.Forms.NumericUpDown();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.chkSmoothEnable = new System.Windows.Forms.CheckBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.radNoiseNone = new System.Windows.Forms.RadioButton();
			this.radNoise5x5Rect = new System.Windows.Forms.RadioButton();
			this.radNoise3x3Cross = new System.Windows.Forms.RadioButton();
			this.radNoise3x3Rect = new System.Windows.Forms.RadioButton();
			this.GroupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.nudRejectionMaxChange = new System.Windows.Forms.NumericUpDown();
			this.nudRejectionMeanChange = new System.Windows.Forms.NumericUpDown();
			this.Label7 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.lblDegree0 = new System.Windows.Forms.Label();
			this.nudRejectionStdDevChange = new System.Windows.Forms.NumericUpDown();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label6 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.nudRejectionAutoMargin = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.nudRejectionAutoFactor = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.chkRejectionAutoEnable = new System.Windows.Forms.CheckBox();
			this.nudRejectionHistoryWeight = new System.Windows.Forms.NumericUpDown();
			this.Label9 = new System.Windows.Forms.Label();
			this.chkRejectionEnable = new System.Windows.Forms.CheckBox();
			this.Label10 = new System.Windows.Forms.Label();
			this.nudTouchupDelay = new System.Windows.Forms.NumericUpDown();
			this.Label2 = new System.Windows.Forms.Label();
			this.nudInitializeCycles = new System.Windows.Forms.NumericUpDown();
			this.GroupBox7 = new System.Windows.Forms.GroupBox();
			this.Label11 = new System.Windows.Forms.Label();
			this.GroupBox8 = new System.Windows.Forms.GroupBox();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.cboRelayTiming = new System.Windows.Forms.ComboBox();
			this.mstLitAdv = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSettingsRestoreDefaults = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.nudOverlayLimit = new System.Windows.Forms.NumericUpDown();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.nudOverlaySectors = new System.Windows.Forms.NumericUpDown();
			this.nudSmoothStrength.BeginInit();
			this.GroupBox1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionMaxChange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionMeanChange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionStdDevChange)).BeginInit();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionAutoMargin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionAutoFactor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionHistoryWeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTouchupDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudInitializeCycles)).BeginInit();
			this.GroupBox7.SuspendLayout();
			this.GroupBox8.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			this.mstLitAdv.SuspendLayout();
			this.groupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOverlayLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOverlaySectors)).BeginInit();
			this.SuspendLayout();
			//Label18
			this.Label18.AutoSize = true;
			this.Label18.Location = new System.Drawing.Point(83, 68);
			this.Label18.Name = "Label18";
			this.Label18.Size = new System.Drawing.Size(20, 13);
			this.Label18.TabIndex = 3;
			this.Label18.Text = "pix";
			this.Label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//cboSmoothSize
			this.cboSmoothSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSmoothSize.FormattingEnabled = true;
			this.cboSmoothSize.Location = new System.Drawing.Point(11, 65);
			this.cboSmoothSize.Name = "cboSmoothSize";
			this.cboSmoothSize.Size = new System.Drawing.Size(70, 21);
			this.cboSmoothSize.TabIndex = 1;
			this.cboSmoothSize.SelectionChangeCommitted += new System.EventHandler(this.cboSmoothSize_SelectionChangeCommitted);
			//Label16
			this.Label16.AutoSize = true;
			this.Label16.Location = new System.Drawing.Point(8, 94);
			this.Label16.Name = "Label16";
			this.Label16.Size = new System.Drawing.Size(47, 13);
			this.Label16.TabIndex = 4;
			this.Label16.Text = "Strength";
			//Label14
			this.Label14.AutoSize = true;
			this.Label14.Location = new System.Drawing.Point(8, 49);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(58, 13);
			this.Label14.TabIndex = 1;
			this.Label14.Text = "Matrix Size";
			//nudSmoothStrength
			this.nudSmoothStrength.Location = new System.Drawing.Point(11, 110);
			this.nudSmoothStrength.Maximum = new decimal(new int[] {
				5,
				0,
				0,
				0
			});
			this.nudSmoothStrength.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nudSmoothStrength.Name = "nudSmoothStrength";
			this.nudSmoothStrength.Size = new System.Drawing.Size(40, 20);
			this.nudSmoothStrength.TabIndex = 2;
			this.nudSmoothStrength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudSmoothStrength.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudSmoothStrength.Value = new decimal(new int[] {
				2,
				0,
				0,
				0
			});
			this.nudSmoothStrength.ValueChanged += new System.EventHandler(this.nudSmoothStrength_ValueChanged);
			//GroupBox1
			this.GroupBox1.Controls.Add(this.chkSmoothEnable);
			this.GroupBox1.Controls.Add(this.cboSmoothSize);
			this.GroupBox1.Controls.Add(this.Label18);
			this.GroupBox1.Controls.Add(this.nudSmoothStrength);
			this.GroupBox1.Controls.Add(this.Label14);
			this.GroupBox1.Controls.Add(this.Label16);
			this.GroupBox1.Location = new System.Drawing.Point(124, 340);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(122, 143);
			this.GroupBox1.TabIndex = 4;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Image Smoothing";
			//chkSmoothEnable
			this.chkSmoothEnable.AutoCheck = false;
			this.chkSmoothEnable.AutoSize = true;
			this.chkSmoothEnable.Location = new System.Drawing.Point(11, 24);
			this.chkSmoothEnable.Name = "chkSmoothEnable";
			this.chkSmoothEnable.Size = new System.Drawing.Size(59, 17);
			this.chkSmoothEnable.TabIndex = 0;
			this.chkSmoothEnable.Text = "Enable";
			this.chkSmoothEnable.UseVisualStyleBackColor = true;
			this.chkSmoothEnable.Click += new System.EventHandler(this.chkSmoothEnable_Click);
			//GroupBox2
			this.GroupBox2.Controls.Add(this.radNoiseNone);
			this.GroupBox2.Controls.Add(this.radNoise5x5Rect);
			this.GroupBox2.Controls.Add(this.radNoise3x3Cross);
			this.GroupBox2.Controls.Add(this.radNoise3x3Rect);
			this.GroupBox2.Location = new System.Drawing.Point(12, 340);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(106, 102);
			this.GroupBox2.TabIndex = 3;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Noise Reduction";
			//radNoiseNone
			this.radNoiseNone.AutoCheck = false;
			this.radNoiseNone.AutoSize = true;
			this.radNoiseNone.Location = new System.Drawing.Point(11, 23);
			this.radNoiseNone.Name = "radNoiseNone";
			this.radNoiseNone.Size = new System.Drawing.Size(49, 17);
			this.radNoiseNone.TabIndex = 0;
			this.radNoiseNone.TabStop = true;
			this.radNoiseNone.Text = "none";
			this.radNoiseNone.UseVisualStyleBackColor = true;
			this.radNoiseNone.Click += new System.EventHandler(this.radNoiseNone_Click);
			//radNoise5x5Rect
			this.radNoise5x5Rect.AutoCheck = false;
			this.radNoise5x5Rect.AutoSize = true;
			this.radNoise5x5Rect.Location = new System.Drawing.Point(11, 77);
			this.radNoise5x5Rect.Name = "radNoise5x5Rect";
			this.radNoise5x5Rect.Size = new System.Drawing.Size(89, 17);
			this.radNoise5x5Rect.TabIndex = 4;
			this.radNoise5x5Rect.TabStop = true;
			this.radNoise5x5Rect.Text = "5x5 rectangle";
			this.radNoise5x5Rect.UseVisualStyleBackColor = true;
			this.radNoise5x5Rect.Click += new System.EventHandler(this.radNoise5x5Rect_Click);
			//radNoise3x3Cross
			this.radNoise3x3Cross.AutoCheck = false;
			this.radNoise3x3Cross.AutoSize = true;
			this.radNoise3x3Cross.Location = new System.Drawing.Point(11, 41);
			this.radNoise3x3Cross.Name = "radNoise3x3Cross";
			this.radNoise3x3Cross.Size = new System.Drawing.Size(70, 17);
			this.radNoise3x3Cross.TabIndex = 2;
			this.radNoise3x3Cross.TabStop = true;
			this.radNoise3x3Cross.Text = "3x3 cross";
			this.radNoise3x3Cross.UseVisualStyleBackColor = true;
			this.radNoise3x3Cross.Click += new System.EventHandler(this.radNoise3x3Cross_Click);
			//radNoise3x3Rect
			this.radNoise3x3Rect.AutoCheck = false;
			this.radNoise3x3Rect.AutoSize = true;
			this.radNoise3x3Rect.Location = new System.Drawing.Point(11, 59);
			this.radNoise3x3Rect.Name = "radNoise3x3Rect";
			this.radNoise3x3Rect.Size = new System.Drawing.Size(89, 17);
			this.radNoise3x3Rect.TabIndex = 3;
			this.radNoise3x3Rect.TabStop = true;
			this.radNoise3x3Rect.Text = "3x3 rectangle";
			this.radNoise3x3Rect.UseVisualStyleBackColor = true;
			this.radNoise3x3Rect.Click += new System.EventHandler(this.radNoise3x3Rect_Click);
			//GroupBox4
			this.GroupBox4.Controls.Add(this.groupBox6);
			this.GroupBox4.Controls.Add(this.groupBox5);
			this.GroupBox4.Controls.Add(this.nudRejectionHistoryWeight);
			this.GroupBox4.Controls.Add(this.Label9);
			this.GroupBox4.Controls.Add(this.chkRejectionEnable);
			this.GroupBox4.Controls.Add(this.Label10);
			this.GroupBox4.Location = new System.Drawing.Point(12, 96);
			this.GroupBox4.Name = "GroupBox4";
			this.GroupBox4.Size = new System.Drawing.Size(234, 238);
			this.GroupBox4.TabIndex = 2;
			this.GroupBox4.TabStop = false;
			this.GroupBox4.Text = "Image Rejection";
			//groupBox6
			this.groupBox6.Controls.Add(this.nudRejectionMaxChange);
			this.groupBox6.Controls.Add(this.nudRejectionMeanChange);
			this.groupBox6.Controls.Add(this.Label7);
			this.groupBox6.Controls.Add(this.Label3);
			this.groupBox6.Controls.Add(this.lblDegree0);
			this.groupBox6.Controls.Add(this.nudRejectionStdDevChange);
			this.groupBox6.Controls.Add(this.Label5);
			this.groupBox6.Controls.Add(this.Label4);
			this.groupBox6.Controls.Add(this.Label6);
			this.groupBox6.Location = new System.Drawing.Point(115, 72);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(107, 155);
			this.groupBox6.TabIndex = 3;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Rejection Criteria";
			//nudRejectionMaxChange
			this.nudRejectionMaxChange.DecimalPlaces = 1;
			this.nudRejectionMaxChange.Increment = new decimal(new int[] {
				1,
				0,
				0,
				65536
			});
			this.nudRejectionMaxChange.Location = new System.Drawing.Point(14, 37);
			this.nudRejectionMaxChange.Maximum = new decimal(new int[] {
				10,
				0,
				0,
				0
			});
			this.nudRejectionMaxChange.Name = "nudRejectionMaxChange";
			this.nudRejectionMaxChange.Size = new System.Drawing.Size(50, 20);
			this.nudRejectionMaxChange.TabIndex = 0;
			this.nudRejectionMaxChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudRejectionMaxChange.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudRejectionMaxChange.Value = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nudRejectionMaxChange.ValueChanged += new System.EventHandler(this.nudRejectionMaxChange_ValueChanged);
			//nudRejectionMeanChange
			this.nudRejectionMeanChange.BackColor = System.Drawing.SystemColors.Window;
			this.nudRejectionMeanChange.DecimalPlaces = 1;
			this.nudRejectionMeanChange.Increment = new decimal(new int[] {
				1,
				0,
				0,
				65536
			});
			this.nudRejectionMeanChange.Location = new System.Drawing.Point(14, 81);
			this.nudRejectionMeanChange.Maximum = new decimal(new int[] {
				10,
				0,
				0,
				0
			});
			this.nudRejectionMeanChange.Name = "nudRejectionMeanChange";
			this.nudRejectionMeanChange.Size = new System.Drawing.Size(50, 20);
			this.nudRejectionMeanChange.TabIndex = 1;
			this.nudRejectionMeanChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudRejectionMeanChange.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudRejectionMeanChange.Value = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nudRejectionMeanChange.ValueChanged += new System.EventHandler(this.nudRejectionMeanChange_ValueChanged);
			//Label7
			this.Label7.AutoSize = true;
			this.Label7.Location = new System.Drawing.Point(66, 127);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(14, 13);
			this.Label7.TabIndex = 8;
			this.Label7.Text = "K";
			this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//Label3
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(11, 21);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(67, 13);
			this.Label3.TabIndex = 3;
			this.Label3.Text = "Change Max";
			//lblDegree0
			this.lblDegree0.AutoSize = true;
			this.lblDegree0.Location = new System.Drawing.Point(66, 83);
			this.lblDegree0.Name = "lblDegree0";
			this.lblDegree0.Size = new System.Drawing.Size(14, 13);
			this.lblDegree0.TabIndex = 2;
			this.lblDegree0.Text = "K";
			this.lblDegree0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//nudRejectionStdDevChange
			this.nudRejectionStdDevChange.DecimalPlaces = 1;
			this.nudRejectionStdDevChange.Increment = new decimal(new int[] {
				1,
				0,
				0,
				65536
			});
			this.nudRejectionStdDevChange.Location = new System.Drawing.Point(14, 125);
			this.nudRejectionStdDevChange.Maximum = new decimal(new int[] {
				10,
				0,
				0,
				0
			});
			this.nudRejectionStdDevChange.Name = "nudRejectionStdDevChange";
			this.nudRejectionStdDevChange.Size = new System.Drawing.Size(50, 20);
			this.nudRejectionStdDevChange.TabIndex = 2;
			this.nudRejectionStdDevChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudRejectionStdDevChange.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudRejectionStdDevChange.Value = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nudRejectionStdDevChange.ValueChanged += new System.EventHandler(this.nudRejectionStdDevChange_ValueChanged);
			//Label5
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(66, 39);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(14, 13);
			this.Label5.TabIndex = 5;
			this.Label5.Text = "K";
			this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//Label4
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(11, 65);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(74, 13);
			this.Label4.TabIndex = 0;
			this.Label4.Text = "Change Mean";
			//Label6
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(11, 109);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(86, 13);
			this.Label6.TabIndex = 6;
			this.Label6.Text = "Change Std Dev";
			//groupBox5
			this.groupBox5.Controls.Add(this.nudRejectionAutoMargin);
			this.groupBox5.Controls.Add(this.label12);
			this.groupBox5.Controls.Add(this.label13);
			this.groupBox5.Controls.Add(this.nudRejectionAutoFactor);
			this.groupBox5.Controls.Add(this.label1);
			this.groupBox5.Controls.Add(this.label8);
			this.groupBox5.Controls.Add(this.chkRejectionAutoEnable);
			this.groupBox5.Location = new System.Drawing.Point(11, 72);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(98, 155);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Auto Rejection";
			//nudRejectionAutoMargin
			this.nudRejectionAutoMargin.BackColor = System.Drawing.SystemColors.Window;
			this.nudRejectionAutoMargin.DecimalPlaces = 1;
			this.nudRejectionAutoMargin.Increment = new decimal(new int[] {
				1,
				0,
				0,
				65536
			});
			this.nudRejectionAutoMargin.Location = new System.Drawing.Point(11, 109);
			this.nudRejectionAutoMargin.Maximum = new decimal(new int[] {
				5,
				0,
				0,
				0
			});
			this.nudRejectionAutoMargin.Name = "nudRejectionAutoMargin";
			this.nudRejectionAutoMargin.Size = new System.Drawing.Size(50, 20);
			this.nudRejectionAutoMargin.TabIndex = 2;
			this.nudRejectionAutoMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudRejectionAutoMargin.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudRejectionAutoMargin.Value = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nudRejectionAutoMargin.ValueChanged += new System.EventHandler(this.nudRejectionAutoMargin_ValueChanged);
			//label12
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(63, 111);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(14, 13);
			this.label12.TabIndex = 8;
			this.label12.Text = "K";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//label13
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(8, 93);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(72, 13);
			this.label13.TabIndex = 7;
			this.label13.Text = "Safety Margin";
			//nudRejectionAutoFactor
			this.nudRejectionAutoFactor.BackColor = System.Drawing.SystemColors.Window;
			this.nudRejectionAutoFactor.DecimalPlaces = 1;
			this.nudRejectionAutoFactor.Increment = new decimal(new int[] {
				1,
				0,
				0,
				65536
			});
			this.nudRejectionAutoFactor.Location = new System.Drawing.Point(11, 65);
			this.nudRejectionAutoFactor.Maximum = new decimal(new int[] {
				5,
				0,
				0,
				0
			});
			this.nudRejectionAutoFactor.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nudRejectionAutoFactor.Name = "nudRejectionAutoFactor";
			this.nudRejectionAutoFactor.Size = new System.Drawing.Size(50, 20);
			this.nudRejectionAutoFactor.TabIndex = 1;
			this.nudRejectionAutoFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudRejectionAutoFactor.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudRejectionAutoFactor.Value = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nudRejectionAutoFactor.ValueChanged += new System.EventHandler(this.nudRejectionAutoFactor_ValueChanged);
			//label1
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(63, 67);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(12, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "x";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//label8
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 49);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(70, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "Safety Factor";
			//chkRejectionAutoEnable
			this.chkRejectionAutoEnable.AutoCheck = false;
			this.chkRejectionAutoEnable.AutoSize = true;
			this.chkRejectionAutoEnable.Location = new System.Drawing.Point(11, 24);
			this.chkRejectionAutoEnable.Name = "chkRejectionAutoEnable";
			this.chkRejectionAutoEnable.Size = new System.Drawing.Size(59, 17);
			this.chkRejectionAutoEnable.TabIndex = 0;
			this.chkRejectionAutoEnable.Text = "Enable";
			this.chkRejectionAutoEnable.UseVisualStyleBackColor = true;
			this.chkRejectionAutoEnable.Click += new System.EventHandler(this.chkRejectionAutoEnable_Click);
			//nudRejectionHistoryWeight
			this.nudRejectionHistoryWeight.Location = new System.Drawing.Point(86, 41);
			this.nudRejectionHistoryWeight.Maximum = new decimal(new int[] {
				99,
				0,
				0,
				0
			});
			this.nudRejectionHistoryWeight.Minimum = new decimal(new int[] {
				50,
				0,
				0,
				0
			});
			this.nudRejectionHistoryWeight.Name = "nudRejectionHistoryWeight";
			this.nudRejectionHistoryWeight.Size = new System.Drawing.Size(40, 20);
			this.nudRejectionHistoryWeight.TabIndex = 1;
			this.nudRejectionHistoryWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudRejectionHistoryWeight.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudRejectionHistoryWeight.Value = new decimal(new int[] {
				95,
				0,
				0,
				0
			});
			this.nudRejectionHistoryWeight.ValueChanged += new System.EventHandler(this.nudRejectionHistoryWeight_ValueChanged);
			//Label9
			this.Label9.AutoSize = true;
			this.Label9.Location = new System.Drawing.Point(128, 43);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(15, 13);
			this.Label9.TabIndex = 2;
			this.Label9.Text = "%";
			this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//chkRejectionEnable
			this.chkRejectionEnable.AutoCheck = false;
			this.chkRejectionEnable.AutoSize = true;
			this.chkRejectionEnable.Location = new System.Drawing.Point(11, 24);
			this.chkRejectionEnable.Name = "chkRejectionEnable";
			this.chkRejectionEnable.Size = new System.Drawing.Size(59, 17);
			this.chkRejectionEnable.TabIndex = 0;
			this.chkRejectionEnable.Text = "Enable";
			this.chkRejectionEnable.UseVisualStyleBackColor = true;
			this.chkRejectionEnable.Click += new System.EventHandler(this.chkRejectionEnable_Click);
			//Label10
			this.Label10.AutoSize = true;
			this.Label10.Location = new System.Drawing.Point(83, 25);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(76, 13);
			this.Label10.TabIndex = 0;
			this.Label10.Text = "History Weight";
			//nudTouchupDelay
			this.nudTouchupDelay.Location = new System.Drawing.Point(11, 24);
			this.nudTouchupDelay.Maximum = new decimal(new int[] {
				10,
				0,
				0,
				0
			});
			this.nudTouchupDelay.Name = "nudTouchupDelay";
			this.nudTouchupDelay.Size = new System.Drawing.Size(50, 20);
			this.nudTouchupDelay.TabIndex = 0;
			this.nudTouchupDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudTouchupDelay.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudTouchupDelay.Value = new decimal(new int[] {
				4,
				0,
				0,
				0
			});
			this.nudTouchupDelay.ValueChanged += new System.EventHandler(this.nudTouchupDelay_ValueChanged);
			//Label2
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(64, 26);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(37, 13);
			this.Label2.TabIndex = 1;
			this.Label2.Text = "cycles";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//nudInitializeCycles
			this.nudInitializeCycles.Location = new System.Drawing.Point(11, 24);
			this.nudInitializeCycles.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nudInitializeCycles.Name = "nudInitializeCycles";
			this.nudInitializeCycles.Size = new System.Drawing.Size(50, 20);
			this.nudInitializeCycles.TabIndex = 0;
			this.nudInitializeCycles.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudInitializeCycles.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudInitializeCycles.Value = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nudInitializeCycles.ValueChanged += new System.EventHandler(this.nudInitializeCycles_ValueChanged);
			//GroupBox7
			this.GroupBox7.Controls.Add(this.nudInitializeCycles);
			this.GroupBox7.Controls.Add(this.Label2);
			this.GroupBox7.Location = new System.Drawing.Point(12, 32);
			this.GroupBox7.Name = "GroupBox7";
			this.GroupBox7.Size = new System.Drawing.Size(121, 58);
			this.GroupBox7.TabIndex = 0;
			this.GroupBox7.TabStop = false;
			this.GroupBox7.Text = "Cycle Initialization";
			//Label11
			this.Label11.Location = new System.Drawing.Point(63, 26);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(25, 13);
			this.Label11.TabIndex = 1;
			this.Label11.Text = "sec";
			//GroupBox8
			this.GroupBox8.Controls.Add(this.Label11);
			this.GroupBox8.Controls.Add(this.nudTouchupDelay);
			this.GroupBox8.Location = new System.Drawing.Point(139, 32);
			this.GroupBox8.Name = "GroupBox8";
			this.GroupBox8.Size = new System.Drawing.Size(107, 58);
			this.GroupBox8.TabIndex = 1;
			this.GroupBox8.TabStop = false;
			this.GroupBox8.Text = "Touchup Delay";
			//GroupBox3
			this.GroupBox3.Controls.Add(this.cboRelayTiming);
			this.GroupBox3.Location = new System.Drawing.Point(12, 489);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(234, 57);
			this.GroupBox3.TabIndex = 5;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Relay/Output Timing";
			//cboRelayTiming
			this.cboRelayTiming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRelayTiming.FormattingEnabled = true;
			this.cboRelayTiming.Location = new System.Drawing.Point(11, 24);
			this.cboRelayTiming.Name = "cboRelayTiming";
			this.cboRelayTiming.Size = new System.Drawing.Size(140, 21);
			this.cboRelayTiming.TabIndex = 0;
			this.cboRelayTiming.SelectionChangeCommitted += new System.EventHandler(this.cboRelayTiming_SelectionChangeCommitted);
			//mstLitAdv
			this.mstLitAdv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFile,
				this.mnuSettings,
				this.mnuHelp
			});
			this.mstLitAdv.Location = new System.Drawing.Point(0, 0);
			this.mstLitAdv.Name = "mstLitAdv";
			this.mstLitAdv.Size = new System.Drawing.Size(258, 24);
			this.mstLitAdv.TabIndex = 8;
			this.mstLitAdv.Text = "MenuStrip1";
			//mnuFile
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuExit
			});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "&File";
			//mnuExit
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(93, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			//mnuSettings
			this.mnuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuSettingsRestoreDefaults
			});
			this.mnuSettings.Name = "mnuSettings";
			this.mnuSettings.Size = new System.Drawing.Size(61, 20);
			this.mnuSettings.Text = "&Settings";
			//mnuSettingsRestoreDefaults
			this.mnuSettingsRestoreDefaults.Name = "mnuSettingsRestoreDefaults";
			this.mnuSettingsRestoreDefaults.Size = new System.Drawing.Size(159, 22);
			this.mnuSettingsRestoreDefaults.Text = "&Restore Defaults";
			this.mnuSettingsRestoreDefaults.Click += new System.EventHandler(this.mnuSettingsRestoreDefaults_Click);
			//mnuHelp
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
			//groupBox9
			this.groupBox9.Controls.Add(this.nudOverlayLimit);
			this.groupBox9.Controls.Add(this.label19);
			this.groupBox9.Controls.Add(this.label20);
			this.groupBox9.Controls.Add(this.label17);
			this.groupBox9.Controls.Add(this.nudOverlaySectors);
			this.groupBox9.Location = new System.Drawing.Point(12, 552);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(234, 68);
			this.groupBox9.TabIndex = 9;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Overlay Contrast Enhancement";
			//nudOverlayLimit
			this.nudOverlayLimit.DecimalPlaces = 1;
			this.nudOverlayLimit.Increment = new decimal(new int[] {
				1,
				0,
				0,
				65536
			});
			this.nudOverlayLimit.Location = new System.Drawing.Point(123, 37);
			this.nudOverlayLimit.Maximum = new decimal(new int[] {
				2,
				0,
				0,
				0
			});
			this.nudOverlayLimit.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				65536
			});
			this.nudOverlayLimit.Name = "nudOverlayLimit";
			this.nudOverlayLimit.Size = new System.Drawing.Size(50, 20);
			this.nudOverlayLimit.TabIndex = 8;
			this.nudOverlayLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudOverlayLimit.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudOverlayLimit.Value = new decimal(new int[] {
				1,
				0,
				0,
				0
			});
			this.nudOverlayLimit.ValueChanged += new System.EventHandler(this.nudOverlayLimit_ValueChanged);
			//label19
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(120, 21);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(78, 13);
			this.label19.TabIndex = 9;
			this.label19.Text = "Histogram Limit";
			//label20
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(176, 39);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(15, 13);
			this.label20.TabIndex = 10;
			this.label20.Text = "%";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//label17
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 21);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(75, 13);
			this.label17.TabIndex = 7;
			this.label17.Text = "Image Sectors";
			//nudOverlaySectors
			this.nudOverlaySectors.Location = new System.Drawing.Point(11, 37);
			this.nudOverlaySectors.Maximum = new decimal(new int[] {
				20,
				0,
				0,
				0
			});
			this.nudOverlaySectors.Minimum = new decimal(new int[] {
				2,
				0,
				0,
				0
			});
			this.nudOverlaySectors.Name = "nudOverlaySectors";
			this.nudOverlaySectors.Size = new System.Drawing.Size(50, 20);
			this.nudOverlaySectors.TabIndex = 2;
			this.nudOverlaySectors.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudOverlaySectors.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudOverlaySectors.Value = new decimal(new int[] {
				4,
				0,
				0,
				0
			});
			this.nudOverlaySectors.ValueChanged += new System.EventHandler(this.nudOverlaySectors_ValueChanged);
			//vLitAdvSettings
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(258, 629);
			this.Controls.Add(this.groupBox9);
			this.Controls.Add(this.mstLitAdv);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.GroupBox8);
			this.Controls.Add(this.GroupBox7);
			this.Controls.Add(this.GroupBox4);
			this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.GroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstLitAdv;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vLitAdvSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Lock-in Advanced Settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vLitAdvSettings_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vLitAdvSettings_FormClosed);
			this.Load += new System.EventHandler(this.vLitAdvSettings_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vLitAdvSettings_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vLitAdvSettings_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.nudSmoothStrength)).EndInit();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox4.ResumeLayout(false);
			this.GroupBox4.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionMaxChange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionMeanChange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionStdDevChange)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionAutoMargin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionAutoFactor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRejectionHistoryWeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudTouchupDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudInitializeCycles)).EndInit();
			this.GroupBox7.ResumeLayout(false);
			this.GroupBox7.PerformLayout();
			this.GroupBox8.ResumeLayout(false);
			this.GroupBox3.ResumeLayout(false);
			this.mstLitAdv.ResumeLayout(false);
			this.mstLitAdv.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudOverlayLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOverlaySectors)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		/// <summary>
		/// Besides building the controls, the constructor hooks a MouseWheel handler for each of
		/// the eleven NumericUpDown controls. Those handlers replace the control's own wheel
		/// stepping.
		/// </summary>
		public vLitAdvSettings()
		{
			// InitializeComponent must run first, because the subscriptions below touch controls
			// it creates.
			InitializeComponent();
			this.Text = "Lock-in Advanced Settings";
			this.ShowInTaskbar = false;
			
			//    use MouseWheel event to scroll thru
			//    numericupdown controls value
			nudInitializeCycles.MouseWheel += nudInitializeCycles_MouseWheel;
			nudTouchupDelay.MouseWheel += nudTouchupDelay_MouseWheel;
			nudRejectionHistoryWeight.MouseWheel += nudRejectionHistoryWeight_MouseWheel;
			nudRejectionMaxChange.MouseWheel += nudRejectionMaxChange_MouseWheel;
			nudRejectionMeanChange.MouseWheel += nudRejectionMeanChange_MouseWheel;
			nudRejectionStdDevChange.MouseWheel += nudRejectionStdDevChange_MouseWheel;
			nudRejectionAutoFactor.MouseWheel += nudRejectionAutoFactor_MouseWheel;
			nudRejectionAutoMargin.MouseWheel += nudRejectionAutoMargin_MouseWheel;
			nudSmoothStrength.MouseWheel += nudSmoothStrength_MouseWheel;
			nudOverlaySectors.MouseWheel += nudOverlaySectors_MouseWheel;
			nudOverlayLimit.MouseWheel += nudOverlayLimit_MouseWheel;
			
		}
		
		
		/// <summary>
		/// Runs once when the window is first shown. Any exception from these steps goes to the
		/// shared exception processor instead of escaping the Load event.
		/// </summary>
		private void vLitAdvSettings_Load(System.Object sender, System.EventArgs e)
		{
			try {
				//    set the key property of the form to True
				//    to enable the form to receive the key events
				//    before passing them to the control with focus
				this.KeyPreview = true;
				
				//    set form position and size
				setFormSizeAndLocation();
				
				//    indicate that this window has loaded
				//    (used when setting default preferences)
				npLitAdvSettings.pLitAdvSettings.g_FLoaded = true;
				
				//    show as checked in lock-in user interface
				//    main menubar and toolbar (ibtnAdvancedSettings)
				npLitUi.pLitUi.g_Form.IbtnAdvancedSettings_Checked = true;
				
				//    populate controls on this form
				populateControls();
				
				//    populate ini file with values and/or save to ini file
				npLitAdvSettings.pLitAdvSettings.SetIni_vLitAdvSettings();
				
			} catch (System.Exception ex) {
				// The second argument is passed as true in every handler in this form.
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Puts the window either at its remembered position or at a default spot beside the main
		/// window's palette scale.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			//    set form position and size
			System.Drawing.Point argP = new System.Drawing.Point();
			System.Drawing.Point winLocation =new System.Drawing.Point();
			try {
				// The saved top-left is reused only when the user preference is on and it lies at
				// or above 0 and at most the main window size minus this form's size. For example,
				// with a 900-pixel-tall main window and a 700-pixel-tall form, only a saved Top
				// from 0 to 200 is accepted. Note that Top and Left are screen coordinates while
				// the limits use only the main window's size.
				if (npUserPref.pUserPref.g_RemWindowLocAndSize && npLitAdvSettings.pLitAdvSettings.g_WindowTop >= 0 && npLitAdvSettings.pLitAdvSettings.g_WindowLeft >= 0 && npLitAdvSettings.pLitAdvSettings.g_WindowTop <= uMain.VUi.Height - this.Height && npLitAdvSettings.pLitAdvSettings.g_WindowLeft <= uMain.VUi.Width - this.Width) {
					//    if RemWindowLocAndSize is true and window is within
					//    the main windows boundaries then restore settings
					//    and show window in last position 
					this.Top = npLitAdvSettings.pLitAdvSettings.g_WindowTop;
					// Top and Left are assigned separately because the saved values are two
					// independent globals.
					this.Left = npLitAdvSettings.pLitAdvSettings.g_WindowLeft;
				} else {
					//    calc and set beginning position of child window
					//    relative to its parent window
					argP = new System.Drawing.Point(uMain.VUi.IpicPaletteScale_Left + uMain.VUi.IpicPaletteScale_Width, uMain.VUi.IpanDisplay_Top - 61);
					// The default point is in the main window's client coordinates: just right of
					// the palette scale and 61 pixels above the display panel. PointToScreen
					// converts it to the screen coordinates that Location needs.
					winLocation = uMain.VUi.PointToScreen(argP);
					this.Location = winLocation;
				}
				
			} catch (System.Exception ex) {
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Saves the position while the form still exists, so setFormSizeAndLocation can restore it
		/// the next time the window opens.
		/// </summary>
		private void vLitAdvSettings_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			npLitAdvSettings.pLitAdvSettings.g_WindowTop = this.Top;
			npLitAdvSettings.pLitAdvSettings.g_WindowLeft = this.Left;
		}
		/// <summary>
		/// Undoes what Load set: the open flag and the checked state of the advanced-settings
		/// button in the lock-in window.
		/// </summary>
		private void vLitAdvSettings_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			npLitAdvSettings.pLitAdvSettings.g_FLoaded = false;
			//    show as unchecked in lock-in user interface
			//    main menubar and toolbar (ibtnAdvancedSettings)
			npLitUi.pLitUi.g_Form.IbtnAdvancedSettings_Checked = false;
		}
		
		/// <summary>
		/// KeyPreview is true, so keys typed into any control reach this handler first and are
		/// passed to the shared utility.
		/// </summary>
		private void vLitAdvSettings_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			nuUtility.uUtility.KeyIsDown(e);
		}
		
		/// <summary>
		/// Same forwarding as KeyDown, for character key presses.
		/// </summary>
		private void vLitAdvSettings_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			nuUtility.uUtility.KeyIsPress(e);
		}
		
		/// <summary>
		/// Fills the two drop-down lists. Both are cleared first, so repeated calls do not
		/// duplicate items.
		/// </summary>
		private void populateControls()
		{
			
			//    populate comboboxes with values
			//    add items to cboSmoothSize combo box
			cboSmoothSize.Items.Clear();
			// Index 0 ("3 x 3") through 6 ("15 x 15"); each index maps to an E_SmoothKernel value
			// by position.
			cboSmoothSize.Items.Add("3 x 3");
			cboSmoothSize.Items.Add("5 x 5");
			cboSmoothSize.Items.Add("7 x 7");
			cboSmoothSize.Items.Add("9 x 9");
			cboSmoothSize.Items.Add("11 x 11");
			cboSmoothSize.Items.Add("13 x 13");
			cboSmoothSize.Items.Add("15 x 15");
			
			//    add items to cboRelayTiming
			cboRelayTiming.Items.Clear();
			// Index 0 through 3 map by position to E_RelayTiming values.
			cboRelayTiming.Items.Add("previous frame begin"); // 0
			cboRelayTiming.Items.Add("previous frame end");
			cboRelayTiming.Items.Add("last frame begin");
			cboRelayTiming.Items.Add("last frame end"); // 3
			
		}
		
		
		#region "Image Noise Reduction"
		
		/// <summary>
		/// Because AutoCheck is false, the click does not select the button by itself. It only
		/// stores the new mode, and the radio state follows whenever INoiseReduction is set.
		/// </summary>
		private void radNoiseNone_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// The new mode is stored before applySmoothing, so the redraw that follows can pick it
			// up.
			npLitAdvSettings.pLitAdvSettings.SetIni_NoiseReduction(npLitAdvSettings.pLitAdvSettings.E_NoiseReduction.none);
			applySmoothing();
		}
		
		private void radNoise3x3Cross_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			npLitAdvSettings.pLitAdvSettings.SetIni_NoiseReduction(npLitAdvSettings.pLitAdvSettings.E_NoiseReduction._3x3Cross);
			applySmoothing();
		}
		
		private void radNoise3x3Rect_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			npLitAdvSettings.pLitAdvSettings.SetIni_NoiseReduction(npLitAdvSettings.pLitAdvSettings.E_NoiseReduction._3x3Rect);
			applySmoothing();
		}
		
		private void radNoise5x5Rect_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			npLitAdvSettings.pLitAdvSettings.SetIni_NoiseReduction(npLitAdvSettings.pLitAdvSettings.E_NoiseReduction._5x5Rect);
			applySmoothing();
		}
		
		#endregion
		
		
		#region "Image Smoothing"
		
		
		
		/// <summary>
		/// Toggles the stored flag, not the check box: the new value is the inverse of
		/// g_SmoothEnable, whatever the box currently shows.
		/// </summary>
		private void chkSmoothEnable_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			npLitAdvSettings.pLitAdvSettings.SetIni_SmoothEnable(!npLitAdvSettings.pLitAdvSettings.g_SmoothEnable);
			applySmoothing();
		}
		
		private void cboSmoothSize_SelectionChangeCommitted(System.Object eventSender, System.EventArgs eventArgs)
		{
			// SelectionChangeCommitted fires only for user selections, not when
			// IcboSmoothKernelSize_SelectedIndex sets the index from code. That avoids a
			// write-back loop without needing p_nudValueChangedByCode.
			npLitAdvSettings.pLitAdvSettings.SetIni_SmoothKernelSize((npLitAdvSettings.pLitAdvSettings.E_SmoothKernel)cboSmoothSize.SelectedIndex);
			applySmoothing();
		}
		
		/// <summary>
		/// Steps the value by one Increment per wheel event, whatever the size of Delta, and only
		/// while the result stays inside Minimum..Maximum.
		/// </summary>
		private void nudSmoothStrength_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				// Example: at the maximum of 5, wheel up checks 5 <= 5 - 1, which is false, so
				// nothing changes. At 4 it rises to 5. A Delta of 0 changes nothing but is still
				// marked handled.
				if (e.Delta < 0) {
					//    mouse wheel turning down
					if (nudSmoothStrength.Value >= nudSmoothStrength.Minimum + nudSmoothStrength.Increment) {
						//     minimum value has not been exceeded, so decrement
						nudSmoothStrength.Value -= nudSmoothStrength.Increment;
					}
				} else if (e.Delta > 0) {
					//    mouse wheel turning up
					if (nudSmoothStrength.Value <= nudSmoothStrength.Maximum - nudSmoothStrength.Increment) {
						//     maximum value has not been exceeded, so increment
						nudSmoothStrength.Value += nudSmoothStrength.Increment;
					}
				}
				//    this prevents the control from receiving the mouse wheel event,
				//    otherwise the control value would be incremented/decremented
				//    twice, and would move downwards by two lines of scroll text 
				((System.Windows.Forms.HandledMouseEventArgs) e).Handled = true;
			} catch (System.Exception ex) {
				// This catches, among other things, an InvalidCastException if the event args are
				// not HandledMouseEventArgs.
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Assigning Value from the wheel handler also raises this event, so wheel changes are
		/// saved through the same path as typed or arrow changes.
		/// </summary>
		private void nudSmoothStrength_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}
			// The control has no decimal places, so the cast to int does not drop any fraction.
			npLitAdvSettings.pLitAdvSettings.SetIni_SmoothStrength(((int) nudSmoothStrength.Value));
			applySmoothing();
		}
		
		/// <summary>
		/// Redraws the current lock-in view after a noise or smoothing change, and rebuilds
		/// amplitude and phase images that depend on it.
		/// </summary>
		private void applySmoothing()
		{
			//    this is called whenever the noise reduction or smoothing settings change
			const bool FALSE_ = false;
			// A local const is used as the initial false value; the flag becomes true only if a
			// phase image already exists.
			bool phasePreviouslyCreated = FALSE_;
			
			// While the bypass flag is set, setting changes are stored but the display is not
			// recomputed.
			if (npLitAdvSettings.pLitAdvSettings.g_BypassNoiseReductionAndSmoothing) {
				return;
			}
			
			//    indicate that phase has not been calculated for this set of images
			if (npLitPhase.pLitPhase.g_FLoaded && npLitPhase.pLitPhase.g_PhaseImageCreated) {
				// The phase image is remade only if the phase window is open and had already
				// produced an image. Otherwise no phase work is started.
				phasePreviouslyCreated = true;
			}
			
			// Nothing is redrawn while the lock-in window is not loaded. Image types other than
			// the three handled below also fall through with no redraw.
			if (npLitUi.pLitUi.g_FLoaded) {
				switch (npLitUi.pLitUi.g_CurrentImageDisplayed) {
					case npLitUi.pLitUi.E_ImageType.singlePhase:
					case npLitUi.pLitUi.E_ImageType.cycle:
						//    redisplay current raw or smoothed lockin image
						npLitUi.pLitUi.g_Form.SmoothAndDisplayRawLockinImage(true);
						
						//    update phase since image was just smoothed
						if (phasePreviouslyCreated) {
							// Only the phase is remade here, because the raw or cycle image was
							// just smoothed and redrawn above.
							npLitUi.pLitUi.g_Form.CreateAndShowAmpPhase(npLitUi.pLitUi.E_CreateAmpPhase.phase);
						}
						break;
					case npLitUi.pLitUi.E_ImageType.amplitude:
						//    update amplitude and phase since image was just smoothed
						if (phasePreviouslyCreated) {
							// For an amplitude view the amplitude is always rebuilt. The phase is
							// added only when one existed before.
							npLitUi.pLitUi.g_Form.CreateAndShowAmpPhase(npLitUi.pLitUi.E_CreateAmpPhase.both);
						} else {
							npLitUi.pLitUi.g_Form.CreateAndShowAmpPhase(npLitUi.pLitUi.E_CreateAmpPhase.amplitude);
						}
						break;
				}
			}
		}
		
		#endregion
		
		#region "Cycle Initialization"
		
		/// <summary>
		/// Same bounded single-step logic as the smoothing strength handler. With Minimum 1, wheel
		/// down at 1 checks 1 &gt;= 1 + 1, which is false, so the value stays at 1.
		/// </summary>
		private void nudInitializeCycles_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Delta < 0) {
					//    mouse wheel turning down
					if (nudInitializeCycles.Value >= nudInitializeCycles.Minimum + nudInitializeCycles.Increment) {
						//     minimum value has not been exceeded, so decrement
						nudInitializeCycles.Value -= nudInitializeCycles.Increment;
					}
				} else if (e.Delta > 0) {
					//    mouse wheel turning up
					if (nudInitializeCycles.Value <= nudInitializeCycles.Maximum - nudInitializeCycles.Increment) {
						//     maximum value has not been exceeded, so increment
						nudInitializeCycles.Value += nudInitializeCycles.Increment;
					}
				}
				//    this prevents the control from receiving the mouse wheel event,
				//    otherwise the control value would be incremented/decremented
				//    twice, and would move downwards by two lines of scroll text 
				((System.Windows.Forms.HandledMouseEventArgs) e).Handled = true;
			} catch (System.Exception ex) {
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Suppressed while a setter property changes the value from code; otherwise the whole
		/// number is stored.
		/// </summary>
		private void nudInitializeCycles_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}
			// The control has no decimal places, so Convert.ToInt32 gets a whole number and no
			// rounding takes place.
			npLitAdvSettings.pLitAdvSettings.SetIni_InitCycles(System.Convert.ToInt32(nudInitializeCycles.Value));
		}
		
		#endregion
		
		#region "Touchup Delay"
		
		/// <summary>
		/// Bounded single-step wheel handling for the 0..10 delay. At 10, wheel up is refused
		/// because 10 &lt;= 9 is false.
		/// </summary>
		private void nudTouchupDelay_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Delta < 0) {
					//    mouse wheel turning down
					if (nudTouchupDelay.Value >= nudTouchupDelay.Minimum + nudTouchupDelay.Increment) {
						//     minimum value has not been exceeded, so decrement
						nudTouchupDelay.Value -= nudTouchupDelay.Increment;
					}
				} else if (e.Delta > 0) {
					//    mouse wheel turning up
					if (nudTouchupDelay.Value <= nudTouchupDelay.Maximum - nudTouchupDelay.Increment) {
						//     maximum value has not been exceeded, so increment
						nudTouchupDelay.Value += nudTouchupDelay.Increment;
					}
				}
				//    this prevents the control from receiving the mouse wheel event,
				//    otherwise the control value would be incremented/decremented
				//    twice, and would move downwards by two lines of scroll text 
				((System.Windows.Forms.HandledMouseEventArgs) e).Handled = true;
			} catch (System.Exception ex) {
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Stores the delay as an int. Values set through InudTouchupDelay_Value are skipped by the
		/// flag check.
		/// </summary>
		private void nudTouchupDelay_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}
			npLitAdvSettings.pLitAdvSettings.SetIni_TouchupDelay(System.Convert.ToInt32(nudTouchupDelay.Value));
		}
		
		#endregion
		
		#region "Image Rejection"
		
		/// <summary>
		/// Like the smoothing check box, this stores the inverse of the global flag. The box itself
		/// changes only through IchkRejectionEnable_Checked.
		/// </summary>
		private void chkRejectionEnable_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			npLitAdvSettings.pLitAdvSettings.SetIni_RejectionEnable(! npLitAdvSettings.pLitAdvSettings.g_RejectionEnable);
		}
		
		/// <summary>
		/// Bounded single-step wheel handling for the 50..99 percent weight; at 99 wheel up is
		/// refused.
		/// </summary>
		private void nudRejectionHistoryWeight_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Delta < 0) {
					//    mouse wheel turning down
					if (nudRejectionHistoryWeight.Value >= nudRejectionHistoryWeight.Minimum + nudRejectionHistoryWeight.Increment) {
						//     minimum value has not been exceeded, so decrement
						nudRejectionHistoryWeight.Value -= nudRejectionHistoryWeight.Increment;
					}
				} else if (e.Delta > 0) {
					//    mouse wheel turning up
					if (nudRejectionHistoryWeight.Value <= nudRejectionHistoryWeight.Maximum - nudRejectionHistoryWeight.Increment) {
						//     maximum value has not been exceeded, so increment
						nudRejectionHistoryWeight.Value += nudRejectionHistoryWeight.Increment;
					}
				}
				//    this prevents the control from receiving the mouse wheel event,
				//    otherwise the control value would be incremented/decremented
				//    twice, and would move downwards by two lines of scroll text 
				((System.Windows.Forms.HandledMouseEventArgs) e).Handled = true;
			} catch (System.Exception ex) {
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Not covered by the test-in-progress lock that applies to the three change criteria.
		/// </summary>
		private void nudRejectionHistoryWeight_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}
			npLitAdvSettings.pLitAdvSettings.SetIni_RejectionHistoryWeight(System.Convert.ToInt32(nudRejectionHistoryWeight.Value));
		}
		
		/// <summary>
		/// The increment here is 0.1, so each wheel notch moves by 0.1. From 9.9 wheel up is
		/// allowed (9.9 &lt;= 9.9), reaching 10.0.
		/// </summary>
		private void nudRejectionMeanChange_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Delta < 0) {
					//    mouse wheel turning down
					if (nudRejectionMeanChange.Value >= nudRejectionMeanChange.Minimum + nudRejectionMeanChange.Increment) {
						//     minimum value has not been exceeded, so decrement
						nudRejectionMeanChange.Value -= nudRejectionMeanChange.Increment;
					}
				} else if (e.Delta > 0) {
					//    mouse wheel turning up
					if (nudRejectionMeanChange.Value <= nudRejectionMeanChange.Maximum - nudRejectionMeanChange.Increment) {
						//     maximum value has not been exceeded, so increment
						nudRejectionMeanChange.Value += nudRejectionMeanChange.Increment;
					}
				}
				//    this prevents the control from receiving the mouse wheel event,
				//    otherwise the control value would be incremented/decremented
				//    twice, and would move downwards by two lines of scroll text 
				((System.Windows.Forms.HandledMouseEventArgs) e).Handled = true;
			} catch (System.Exception ex) {
				npException.pException.ProcessException(ex, true);
			}
		}
		
		private void nudRejectionMeanChange_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}
			// With a test running and both rejection flags on, the change is refused with a
			// message and nothing is stored or reseeded.
			if (npLitUi.pLitUi.g_TestInProgress && npLitAdvSettings.pLitAdvSettings.g_RejectionEnable && npLitAdvSettings.pLitAdvSettings.g_RejectionAutoEnable) {
                nuUtility.uUtility.ShowInfoMessage("This setting cannot be changed while a lock-in thermography test is in progress and auto image rejection is enabled." + "\r\n" + "\n" + "Disable auto settings temporarily to change this setting", "Change Mean");
				return;
			}
			// The decimal control value is converted to double for storage.
			npLitAdvSettings.pLitAdvSettings.SetIni_RejectionMeanChange(((double) nudRejectionMeanChange.Value));
			// Seeds the running sum so that sum / count equals (mean change − margin) / factor.
			// For example, with mean change 0.2, margin 0.1, factor 1.2 and a frame rate of 30,
			// the sum is 30 × (0.1 / 1.2) = 2.5 and the count is 30. The ratio uses the stored
			// globals, not the control, so it reflects whatever is stored at this point.
			npLitUi.pLitUi.g_MeanDiffSum = nuCal.uCal.g_FrameRate * ((npLitAdvSettings.pLitAdvSettings.g_RejectionMeanChange - npLitAdvSettings.pLitAdvSettings.g_RejectionAutoMargin) / npLitAdvSettings.pLitAdvSettings.g_RejectionAutoFactor);
			// The count equals the frame rate, so the seed counts as one frame-rate's worth of
			// samples.
			npLitUi.pLitUi.g_MeanDiffCount = nuCal.uCal.g_FrameRate;
		}
		
		/// <summary>
		/// Same bounded 0.1-step wheel handling as the other rejection criteria, within 0..10.
		/// </summary>
		private void nudRejectionMaxChange_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Delta < 0) {
					//    mouse wheel turning down
					if (nudRejectionMaxChange.Value >= nudRejectionMaxChange.Minimum + nudRejectionMaxChange.Increment) {
						//     minimum value has not been exceeded, so decrement
						nudRejectionMaxChange.Value -= nudRejectionMaxChange.Increment;
					}
				} else if (e.Delta > 0) {
					//    mouse wheel turning up
					if (nudRejectionMaxChange.Value <= nudRejectionMaxChange.Maximum - nudRejectionMaxChange.Increment) {
						//     maximum value has not been exceeded, so increment
						nudRejectionMaxChange.Value += nudRejectionMaxChange.Increment;
					}
				}
				//    this prevents the control from receiving the mouse wheel event,
				//    otherwise the control value would be incremented/decremented
				//    twice, and would move downwards by two lines of scroll text 
				((System.Windows.Forms.HandledMouseEventArgs) e).Handled = true;
			} catch (System.Exception ex) {
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Same guard and seeding as the mean change handler, applied to the max change and its own
		/// sum and count.
		/// </summary>
		private void nudRejectionMaxChange_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}
			if (npLitUi.pLitUi.g_TestInProgress && npLitAdvSettings.pLitAdvSettings.g_RejectionEnable && npLitAdvSettings.pLitAdvSettings.g_RejectionAutoEnable) {
                nuUtility.uUtility.ShowInfoMessage("This setting cannot be changed while a lock-in thermography test is in progress and auto image rejection is enabled." + "\r\n" + "\n" + "Disable auto settings temporarily to change this setting", "Change Max");
				return;
			}
			npLitAdvSettings.pLitAdvSettings.SetIni_RejectionMaxChange(((double) nudRejectionMaxChange.Value));
			// With max change 0.4, margin 0.1, factor 1.2 and a frame rate of 30: 30 × (0.3 / 1.2)
			// = 7.5, paired with a count of 30.
			npLitUi.pLitUi.g_MaxDiffSum = nuCal.uCal.g_FrameRate * ((npLitAdvSettings.pLitAdvSettings.g_RejectionMaxChange - npLitAdvSettings.pLitAdvSettings.g_RejectionAutoMargin) / npLitAdvSettings.pLitAdvSettings.g_RejectionAutoFactor);
			npLitUi.pLitUi.g_MaxDiffCount = nuCal.uCal.g_FrameRate;
		}
		
		/// <summary>
		/// Same bounded 0.1-step wheel handling within 0..10.
		/// </summary>
		private void nudRejectionStdDevChange_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Delta < 0) {
					//    mouse wheel turning down
					if (nudRejectionStdDevChange.Value >= nudRejectionStdDevChange.Minimum + nudRejectionStdDevChange.Increment) {
						//     minimum value has not been exceeded, so decrement
						nudRejectionStdDevChange.Value -= nudRejectionStdDevChange.Increment;
					}
				} else if (e.Delta > 0) {
					//    mouse wheel turning up
					if (nudRejectionStdDevChange.Value <= nudRejectionStdDevChange.Maximum - nudRejectionStdDevChange.Increment) {
						//     maximum value has not been exceeded, so increment
						nudRejectionStdDevChange.Value += nudRejectionStdDevChange.Increment;
					}
				}
				//    this prevents the control from receiving the mouse wheel event,
				//    otherwise the control value would be incremented/decremented
				//    twice, and would move downwards by two lines of scroll text 
				((System.Windows.Forms.HandledMouseEventArgs) e).Handled = true;
			} catch (System.Exception ex) {
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Same guard and seeding as the mean and max change handlers, for the std dev criterion.
		/// </summary>
		private void nudRejectionStdDevChange_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}
			if (npLitUi.pLitUi.g_TestInProgress && npLitAdvSettings.pLitAdvSettings.g_RejectionEnable && npLitAdvSettings.pLitAdvSettings.g_RejectionAutoEnable) {
                nuUtility.uUtility.ShowInfoMessage("This setting cannot be changed while a lock-in thermography test is in progress and auto image rejection is enabled." + "\r\n" + "\n" + "Disable auto settings temporarily to change this setting", "Change Std Dev");
				return;
			}
			npLitAdvSettings.pLitAdvSettings.SetIni_RejectionStdDevChange(((double) nudRejectionStdDevChange.Value));
			// With std dev change 0.2, margin 0.1 and factor 1.2, sum / count comes to about
			// 0.083.
			npLitUi.pLitUi.g_StdDevDiffSum = nuCal.uCal.g_FrameRate * ((npLitAdvSettings.pLitAdvSettings.g_RejectionStdDevChange - npLitAdvSettings.pLitAdvSettings.g_RejectionAutoMargin) / npLitAdvSettings.pLitAdvSettings.g_RejectionAutoFactor);
			npLitUi.pLitUi.g_StdDevDiffCount = nuCal.uCal.g_FrameRate;
		}
		
		/// <summary>
		/// Toggles the stored auto-rejection flag; the shown state follows
		/// IchkRejectionAutoEnable_Checked.
		/// </summary>
		private void chkRejectionAutoEnable_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			npLitAdvSettings.pLitAdvSettings.SetIni_RejectionAutoEnable(! npLitAdvSettings.pLitAdvSettings.g_RejectionAutoEnable);
		}
		
		/// <summary>
		/// Bounded 0.1-step wheel handling within 1..5. At 1.0, wheel down is refused because 1.0
		/// &gt;= 1.1 is false.
		/// </summary>
		private void nudRejectionAutoFactor_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Delta < 0) {
					//    mouse wheel turning down
					if (nudRejectionAutoFactor.Value >= nudRejectionAutoFactor.Minimum + nudRejectionAutoFactor.Increment) {
						//     minimum value has not been exceeded, so decrement
						nudRejectionAutoFactor.Value -= nudRejectionAutoFactor.Increment;
					}
				} else if (e.Delta > 0) {
					//    mouse wheel turning up
					if (nudRejectionAutoFactor.Value <= nudRejectionAutoFactor.Maximum - nudRejectionAutoFactor.Increment) {
						//     maximum value has not been exceeded, so increment
						nudRejectionAutoFactor.Value += nudRejectionAutoFactor.Increment;
					}
				}
				//    this prevents the control from receiving the mouse wheel event,
				//    otherwise the control value would be incremented/decremented
				//    twice, and would move downwards by two lines of scroll text 
				((System.Windows.Forms.HandledMouseEventArgs) e).Handled = true;
			} catch (System.Exception ex) {
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Only stores the factor. Sums seeded earlier by the criterion handlers are not recomputed
		/// when it changes.
		/// </summary>
		private void nudRejectionAutoFactor_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}
			npLitAdvSettings.pLitAdvSettings.SetIni_RejectionAutoFactor(((double) nudRejectionAutoFactor.Value));
		}
		
		/// <summary>
		/// Bounded 0.1-step wheel handling within 0..5.
		/// </summary>
		private void nudRejectionAutoMargin_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Delta < 0) {
					//    mouse wheel turning down
					if (nudRejectionAutoMargin.Value >= nudRejectionAutoMargin.Minimum + nudRejectionAutoMargin.Increment) {
						//     minimum value has not been exceeded, so decrement
						nudRejectionAutoMargin.Value -= nudRejectionAutoMargin.Increment;
					}
				} else if (e.Delta > 0) {
					//    mouse wheel turning up
					if (nudRejectionAutoMargin.Value <= nudRejectionAutoMargin.Maximum - nudRejectionAutoMargin.Increment) {
						//     maximum value has not been exceeded, so increment
						nudRejectionAutoMargin.Value += nudRejectionAutoMargin.Increment;
					}
				}
				//    this prevents the control from receiving the mouse wheel event,
				//    otherwise the control value would be incremented/decremented
				//    twice, and would move downwards by two lines of scroll text 
				((System.Windows.Forms.HandledMouseEventArgs) e).Handled = true;
			} catch (System.Exception ex) {
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Only stores the margin; like the factor, it takes part in seeding only when a criterion
		/// changes.
		/// </summary>
		private void nudRejectionAutoMargin_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}
			npLitAdvSettings.pLitAdvSettings.SetIni_RejectionAutoMargin(((double) nudRejectionAutoMargin.Value));
		}
		#endregion
		
		#region "Relay/Output Timing"
		
		/// <summary>
		/// User selections only (see SelectionChangeCommitted above); the index is cast by position
		/// to E_RelayTiming.
		/// </summary>
		private void cboRelayTiming_SelectionChangeCommitted(System.Object eventSender, System.EventArgs eventArgs)
		{
			npLitAdvSettings.pLitAdvSettings.SetIni_RelayTiming((npLitAdvSettings.pLitAdvSettings.E_RelayTiming)cboRelayTiming.SelectedIndex);
		}
		#endregion
		
		#region "Overlay"
		
		/// <summary>
		/// Bounded single-step wheel handling within 2..20. At 2, wheel down checks 2 &gt;= 3,
		/// which is false.
		/// </summary>
		private void nudOverlaySectors_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Delta < 0) {
					//    mouse wheel turning down
					if (nudOverlaySectors.Value >= nudOverlaySectors.Minimum + nudOverlaySectors.Increment) {
						//     minimum value has not been exceeded, so decrement
						nudOverlaySectors.Value -= nudOverlaySectors.Increment;
					}
				} else if (e.Delta > 0) {
					//    mouse wheel turning up
					if (nudOverlaySectors.Value <= nudOverlaySectors.Maximum - nudOverlaySectors.Increment) {
						//     maximum value has not been exceeded, so increment
						nudOverlaySectors.Value += nudOverlaySectors.Increment;
					}
				}
				((System.Windows.Forms.HandledMouseEventArgs) e).Handled = true;
			} catch (System.Exception ex) {
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Stores the sector count as an int; the control has no decimal places.
		/// </summary>
		private void nudOverlaySectors_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}
			npLitAdvSettings.pLitAdvSettings.SetIni_OverlaySectors(((int) nudOverlaySectors.Value), true);
		}
		
		/// <summary>
		/// Bounded 0.1-step wheel handling within 0.1..2. At 0.1, wheel down checks 0.1 &gt;= 0.2,
		/// which is false.
		/// </summary>
		private void nudOverlayLimit_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Delta < 0) {
					//    mouse wheel turning down
					if (nudOverlayLimit.Value >= nudOverlayLimit.Minimum + nudOverlayLimit.Increment) {
						//     minimum value has not been exceeded, so decrement
						nudOverlayLimit.Value -= nudOverlayLimit.Increment;
					}
				} else if (e.Delta > 0) {
					//    mouse wheel turning up
					if (nudOverlayLimit.Value <= nudOverlayLimit.Maximum - nudOverlayLimit.Increment) {
						//     maximum value has not been exceeded, so increment
						nudOverlayLimit.Value += nudOverlayLimit.Increment;
					}
				}
				((System.Windows.Forms.HandledMouseEventArgs) e).Handled = true;
			} catch (System.Exception ex) {
				npException.pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Stores the limit as a double, passing true as the second argument like the sector
		/// handler.
		/// </summary>
		private void nudOverlayLimit_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}
			npLitAdvSettings.pLitAdvSettings.SetIni_OverlayLimit(((double) nudOverlayLimit.Value), true);
		}
		#endregion
		
		#region "  Public Set/Get Property Procedures  "
		
		/// <summary>
		/// Write-only property: sets the value from code without saving it again. An out-of-range
		/// value makes NumericUpDown throw, and the catch leaves the control unchanged with the
		/// flag cleared.
		/// </summary>
		public decimal InudInitializeCycles_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudInitializeCycles.Value = value;
					// The flag must be cleared again, or every later user edit would be ignored by
					// the ValueChanged handler.
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Also wrapped in the flag, because raising Maximum below the current Value makes
		/// NumericUpDown clamp Value and raise ValueChanged.
		/// </summary>
		public decimal InudInitializeCycles_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudInitializeCycles.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Lowering or raising Minimum past the current Value clamps it in the same way, so it is
		/// guarded too.
		/// </summary>
		public decimal InudInitializeCycles_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudInitializeCycles.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Plain pass-through of the control's background color.
		/// </summary>
		public Color InudInitializeCycles_BackColor {
			get { return nudInitializeCycles.BackColor; }
			set { nudInitializeCycles.BackColor = value; }
		}
		
		/// <summary>
		/// Same guarded pattern as the cycle-initialization setters.
		/// </summary>
		public decimal InudTouchupDelay_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudTouchupDelay.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because a smaller Maximum can clamp Value.
		/// </summary>
		public decimal InudTouchupDelay_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudTouchupDelay.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because a larger Minimum can clamp Value.
		/// </summary>
		public decimal InudTouchupDelay_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudTouchupDelay.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Plain pass-through of the control's background color.
		/// </summary>
		public Color InudTouchupDelay_BackColor {
			get { return nudTouchupDelay.BackColor; }
			set { nudTouchupDelay.BackColor = value; }
		}
		
		/// <summary>
		/// Sets what the box shows. The ticked state comes only from here, because AutoCheck is
		/// false.
		/// </summary>
		public bool IchkRejectionEnable_Checked {
			set { chkRejectionEnable.Checked = value; }
		}
		
		/// <summary>
		/// Same guarded pattern; out-of-range values are dropped by the catch.
		/// </summary>
		public decimal InudRejectionHistoryWeight_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionHistoryWeight.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Maximum can move Value.
		/// </summary>
		public decimal InudRejectionHistoryWeight_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionHistoryWeight.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Minimum can move Value.
		/// </summary>
		public decimal InudRejectionHistoryWeight_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionHistoryWeight.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Same guarded pattern. This setter bypasses the test-in-progress guard and the sum
		/// seeding, because the handler returns early while the flag is set.
		/// </summary>
		public decimal InudRejectionMaxChange_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionMaxChange.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Maximum can move Value.
		/// </summary>
		public decimal InudRejectionMaxChange_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionMaxChange.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Minimum can move Value.
		/// </summary>
		public decimal InudRejectionMaxChange_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionMaxChange.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Plain pass-through of the control's background color.
		/// </summary>
		public Color InudRejectionMaxChange_BackColor {
			get { return nudRejectionMaxChange.BackColor; }
			set { nudRejectionMaxChange.BackColor = value; }
		}
		
		/// <summary>
		/// Like the max change setter, it skips the guard and reseeding in the ValueChanged
		/// handler.
		/// </summary>
		public decimal InudRejectionMeanChange_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionMeanChange.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Maximum can move Value.
		/// </summary>
		public decimal InudRejectionMeanChange_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionMeanChange.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Minimum can move Value.
		/// </summary>
		public decimal InudRejectionMeanChange_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionMeanChange.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Plain pass-through of the control's background color.
		/// </summary>
		public Color InudRejectionMeanChange_BackColor {
			get { return nudRejectionMeanChange.BackColor; }
			set { nudRejectionMeanChange.BackColor = value; }
		}
		
		/// <summary>
		/// Like the other criteria setters, it skips the handler's guard and reseeding.
		/// </summary>
		public decimal InudRejectionStdDevChange_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionStdDevChange.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Maximum can move Value.
		/// </summary>
		public decimal InudRejectionStdDevChange_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionStdDevChange.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Minimum can move Value.
		/// </summary>
		public decimal InudRejectionStdDevChange_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionStdDevChange.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Plain pass-through of the control's background color.
		/// </summary>
		public Color InudRejectionStdDevChange_BackColor {
			get { return nudRejectionStdDevChange.BackColor; }
			set { nudRejectionStdDevChange.BackColor = value; }
		}
		
		/// <summary>
		/// Sets what the auto-rejection box shows; clicks alone do not change it.
		/// </summary>
		public bool IchkRejectionAutoEnable_Checked {
			set { chkRejectionAutoEnable.Checked = value; }
		}
		
		/// <summary>
		/// Same guarded pattern for the safety factor.
		/// </summary>
		public decimal InudRejectionAutoFactor_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionAutoFactor.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Maximum can move Value.
		/// </summary>
		public decimal InudRejectionAutoFactor_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionAutoFactor.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Minimum can move Value.
		/// </summary>
		public decimal InudRejectionAutoFactor_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionAutoFactor.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Plain pass-through of the control's background color.
		/// </summary>
		public Color InudRejectionAutoFactor_BackColor {
			get { return nudRejectionAutoFactor.BackColor; }
			set { nudRejectionAutoFactor.BackColor = value; }
		}
		
		/// <summary>
		/// Same guarded pattern for the safety margin.
		/// </summary>
		public decimal InudRejectionAutoMargin_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionAutoMargin.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Maximum can move Value.
		/// </summary>
		public decimal InudRejectionAutoMargin_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionAutoMargin.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Minimum can move Value.
		/// </summary>
		public decimal InudRejectionAutoMargin_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudRejectionAutoMargin.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Plain pass-through of the control's background color.
		/// </summary>
		public Color InudRejectionAutoMargin_BackColor {
			get { return nudRejectionAutoMargin.BackColor; }
			set { nudRejectionAutoMargin.BackColor = value; }
		}
		
		/// <summary>
		/// Each radio button is set on its own from one comparison, so for any of the four modes
		/// exactly one button ends up checked. Radio auto-grouping is not relied on, since
		/// AutoCheck is false.
		/// </summary>
		public npLitAdvSettings.pLitAdvSettings.E_NoiseReduction INoiseReduction {
			set {
				radNoiseNone.Checked = (value == npLitAdvSettings.pLitAdvSettings.E_NoiseReduction.none);
				radNoise3x3Cross.Checked = (value == npLitAdvSettings.pLitAdvSettings.E_NoiseReduction._3x3Cross);
				radNoise3x3Rect.Checked = (value == npLitAdvSettings.pLitAdvSettings.E_NoiseReduction._3x3Rect);
				radNoise5x5Rect.Checked = (value == npLitAdvSettings.pLitAdvSettings.E_NoiseReduction._5x5Rect);
			}
		}
		
		/// <summary>
		/// Sets what the smoothing box shows; clicks only toggle the stored flag.
		/// </summary>
		public bool IchkSmoothEnable_Checked {
			set { chkSmoothEnable.Checked = value; }
		}
		
		/// <summary>
		/// No flag is needed: setting SelectedIndex from code does not raise
		/// SelectionChangeCommitted. The index must be within the items added by populateControls.
		/// </summary>
		public int IcboSmoothKernelSize_SelectedIndex {
			set { cboSmoothSize.SelectedIndex = value; }
		}
		
		/// <summary>
		/// Same guarded pattern, so applySmoothing is not triggered by values pushed in from code.
		/// </summary>
		public decimal InudSmoothStrength_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudSmoothStrength.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Maximum can move Value.
		/// </summary>
		public decimal InudSmoothStrength_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudSmoothStrength.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Minimum can move Value.
		/// </summary>
		public decimal InudSmoothStrength_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudSmoothStrength.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Like the kernel-size setter, it relies on SelectionChangeCommitted ignoring changes made
		/// from code.
		/// </summary>
		public int IcboRelayTiming_SelectedIndex {
			set { cboRelayTiming.SelectedIndex = value; }
		}
		
		/// <summary>
		/// Same guarded pattern for the sector count.
		/// </summary>
		public decimal InudOverlaySectors_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudOverlaySectors.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Maximum can move Value.
		/// </summary>
		public decimal InudOverlaySectors_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudOverlaySectors.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Minimum can move Value.
		/// </summary>
		public decimal InudOverlaySectors_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudOverlaySectors.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Same guarded pattern for the histogram limit.
		/// </summary>
		public decimal InudOverlayLimit_Value {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudOverlayLimit.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Maximum can move Value.
		/// </summary>
		public decimal InudOverlayLimit_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudOverlayLimit.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Guarded because changing Minimum can move Value.
		/// </summary>
		public decimal InudOverlayLimit_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudOverlayLimit.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		#endregion
		
		#region "Exit and Help"
		
        /// <summary>
        /// Closing runs FormClosing and FormClosed, so the position is saved and the open flag
        /// cleared as for any other close.
        /// </summary>
        private void mnuExit_Click(System.Object eventSender, EventArgs eventArgs)
		{
			Close();
		}
		
		/// <summary>
		/// Asks for confirmation, then writes a fixed set of defaults through the same SetIni_*
		/// calls the controls use. The overlay sector and limit settings are not among those reset.
		/// </summary>
		private void mnuSettingsRestoreDefaults_Click(System.Object eventSender, EventArgs eventArgs)
		{
			// Defaults are written only when the dialog result, cast to int, is 0; any other
			// result leaves the settings unchanged.
			if ((int) npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to restore all of the default settings in this window?" + "\r\n" + "\n" + "Note: After restoring the defauct settings, the previous values will be lost.", "Retore Default Settings", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0) {
				// The calls go straight to pLitAdvSettings, not through the controls, so none of
				// the ValueChanged handlers run. In particular, the rejection sums are not
				// reseeded here.
				npLitAdvSettings.pLitAdvSettings.SetIni_InitCycles(0);
				npLitAdvSettings.pLitAdvSettings.SetIni_TouchupDelay(2);
				npLitAdvSettings.pLitAdvSettings.SetIni_NoiseReduction(npLitAdvSettings.pLitAdvSettings.E_NoiseReduction._3x3Cross);
				npLitAdvSettings.pLitAdvSettings.SetIni_SmoothEnable(true);
				// With the combo box order in populateControls, _5x5 corresponds to the second
				// item, "5 x 5", if the enum follows that order.
				npLitAdvSettings.pLitAdvSettings.SetIni_SmoothKernelSize(npLitAdvSettings.pLitAdvSettings.E_SmoothKernel._5x5);
				npLitAdvSettings.pLitAdvSettings.SetIni_SmoothStrength(2);
				npLitAdvSettings.pLitAdvSettings.SetIni_RejectionEnable(true);
				npLitAdvSettings.pLitAdvSettings.SetIni_RejectionHistoryWeight(98);
				npLitAdvSettings.pLitAdvSettings.SetIni_RejectionMeanChange(0.2);
				npLitAdvSettings.pLitAdvSettings.SetIni_RejectionMaxChange(0.4);
				npLitAdvSettings.pLitAdvSettings.SetIni_RejectionStdDevChange(0.2);
				npLitAdvSettings.pLitAdvSettings.SetIni_RejectionAutoEnable(true);
				npLitAdvSettings.pLitAdvSettings.SetIni_RejectionAutoFactor(1.2);
				npLitAdvSettings.pLitAdvSettings.SetIni_RejectionAutoMargin(0.1);
				// prevEnd corresponds by position to index 1, "previous frame end", in the relay
				// timing list.
				npLitAdvSettings.pLitAdvSettings.SetIni_RelayTiming(npLitAdvSettings.pLitAdvSettings.E_RelayTiming.prevEnd);
			}
		}
		
		/// <summary>
		/// Opens the application's help file at this window's topic page, owned by this form.
		/// </summary>
		private void mnuHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
            System.Windows.Forms.Help.ShowHelp((System.Windows.Forms.Control)this, nuUtility.uUtility.g_HelpFile, System.Windows.Forms.HelpNavigator.Topic, "lit_adv_settings.html");
		}
		
		
		#endregion
	}
}
