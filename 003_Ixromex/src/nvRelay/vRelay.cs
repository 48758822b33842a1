/*
 * Shows a tool window for setting up and hand-testing eight relays for one of three test kinds
 * (seq, tmc, lit), chosen once in the constructor and kept in p_TestType. The load, close and
 * click handlers switch on that value to reach the matching set of pRelay arrays and flags. They
 * pass the user's change to pRelay through a SetIni_ call or WriteRelay/WriteAllRelays, and they
 * leave their own checkboxes untouched. Code outside the form refreshes the controls through
 * SetRelayState, SetAllRelaysStates and the setter-only I-prefixed properties, and
 * p_nudValueChangedByCode stops the time boxes from echoing pushed values back. Load places the
 * form, fills the controls and then marks it loaded; closing stores its position and clears that
 * mark.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;

using Ixromex.npRelay;
using Ixromex.nuUtility;
using Ixromex.npInstUi;
using Ixromex.npTmcUi;
using Ixromex.npLitUi;
using Ixromex.npUserPref;
using Ixromex.npException;

namespace Ixromex.nvRelay
{
	/// <summary>
	/// The form is tied to a single test kind for its whole life: p_TestType is assigned only in
	/// the constructor, so another test kind needs another instance. Every checkbox here has
	/// AutoCheck off, so a click only asks pRelay to change a setting. A box shows a new value only
	/// when code in this class sets its Checked.
	/// </summary>
	internal class vRelay: System.Windows.Forms.Form
	{
		#region Init

		/// <summary>
		/// Designer component container, released by Dispose(true) when it is not null.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Runs the designer setup, then sets the title from the test kind and hooks a wheel
		/// handler onto each of the sixteen time boxes. A test kind outside the three cases keeps
		/// the designer title "Relay Setup".
		/// </summary>
		public vRelay(pRelay.E_TestType testType_)
		{
			p_TestType = testType_;	//This must always be the first line in this sub routine.
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			switch (p_TestType)
			{
				case pRelay.E_TestType.seq: this.Text = "Relay Setup for Image Sequences";
					break;
				case pRelay.E_TestType.tmc: this.Text = "Relay Setup for Thermal Model Comparison";
					break;
				case pRelay.E_TestType.lit: this.Text = "Relay Setup for Lock-in Thermography";
					break;
			}
			this.ShowInTaskbar = false;

			// Each time box gets its own wheel handler, so turning the wheel moves the value by
			// one Increment per wheel event instead of by the control's built-in stepping.
			nudRelayOnTime0.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOnTime0_MouseWheel);
			nudRelayOnTime1.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOnTime1_MouseWheel);
			nudRelayOnTime2.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOnTime2_MouseWheel);
			nudRelayOnTime3.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOnTime3_MouseWheel);
			nudRelayOnTime4.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOnTime4_MouseWheel);
			nudRelayOnTime5.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOnTime5_MouseWheel);
			nudRelayOnTime6.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOnTime6_MouseWheel);
			nudRelayOnTime7.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOnTime7_MouseWheel);

			nudRelayOffTime0.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOffTime0_MouseWheel);
			nudRelayOffTime1.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOffTime1_MouseWheel);
			nudRelayOffTime2.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOffTime2_MouseWheel);
			nudRelayOffTime3.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOffTime3_MouseWheel);
			nudRelayOffTime4.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOffTime4_MouseWheel);
			nudRelayOffTime5.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOffTime5_MouseWheel);
			nudRelayOffTime6.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOffTime6_MouseWheel);
			nudRelayOffTime7.MouseWheel	+= new System.Windows.Forms.MouseEventHandler(this.nudRelayOffTime7_MouseWheel);
		}

		/// <summary>
		/// The finally block makes sure the base Form still releases its window and child controls
		/// even if disposing the container throws.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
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
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.Label Label4;
		private System.Windows.Forms.Label Label5;
		private System.Windows.Forms.CheckBox chkEnableRelay0;
		private System.Windows.Forms.CheckBox chkEnableRelay1;
		private System.Windows.Forms.CheckBox chkEnableRelay2;
		private System.Windows.Forms.CheckBox chkEnableRelay3;
		private System.Windows.Forms.CheckBox chkEnableRelay4;
		private System.Windows.Forms.CheckBox chkEnableRelay5;
		private System.Windows.Forms.CheckBox chkEnableRelay6;
		private System.Windows.Forms.CheckBox chkEnableRelay7;
		private System.Windows.Forms.NumericUpDown nudRelayOnTime0;
		private System.Windows.Forms.NumericUpDown nudRelayOnTime1;
		private System.Windows.Forms.NumericUpDown nudRelayOnTime2;
		private System.Windows.Forms.NumericUpDown nudRelayOnTime5;
		private System.Windows.Forms.NumericUpDown nudRelayOnTime6;
		private System.Windows.Forms.NumericUpDown nudRelayOnTime7;
		private System.Windows.Forms.NumericUpDown nudRelayOnTime4;
		private System.Windows.Forms.NumericUpDown nudRelayOnTime3;
		private System.Windows.Forms.NumericUpDown nudRelayOffTime3;
		private System.Windows.Forms.NumericUpDown nudRelayOffTime4;
		private System.Windows.Forms.NumericUpDown nudRelayOffTime7;
		private System.Windows.Forms.NumericUpDown nudRelayOffTime6;
		private System.Windows.Forms.NumericUpDown nudRelayOffTime5;
		private System.Windows.Forms.NumericUpDown nudRelayOffTime2;
		private System.Windows.Forms.NumericUpDown nudRelayOffTime1;
		private System.Windows.Forms.NumericUpDown nudRelayOffTime0;
		private System.Windows.Forms.CheckBox chkRelayState0;
		private System.Windows.Forms.CheckBox chkRelayState1;
		private System.Windows.Forms.CheckBox chkRelayState2;
		private System.Windows.Forms.CheckBox chkRelayState3;
		private System.Windows.Forms.CheckBox chkRelayState4;
		private System.Windows.Forms.CheckBox chkRelayState5;
		private System.Windows.Forms.CheckBox chkRelayState6;
		private System.Windows.Forms.CheckBox chkRelayState7;
		private System.Windows.Forms.CheckBox chkEnableAllRelays;
		private System.Windows.Forms.Button btnInitializeSelectedDevice;
		private CustomMenuStrip.cusMenuStrip mstRelay;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cboRelayType;
		private System.Windows.Forms.Button btnAllOn;
		private System.Windows.Forms.Button btnAllOff;
        private System.Windows.Forms.GroupBox groupBox1;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()] private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.chkEnableRelay0 = new System.Windows.Forms.CheckBox();
			this.chkEnableRelay1 = new System.Windows.Forms.CheckBox();
			this.chkEnableRelay2 = new System.Windows.Forms.CheckBox();
			this.chkEnableRelay3 = new System.Windows.Forms.CheckBox();
			this.chkEnableRelay4 = new System.Windows.Forms.CheckBox();
			this.chkEnableRelay5 = new System.Windows.Forms.CheckBox();
			this.chkEnableRelay6 = new System.Windows.Forms.CheckBox();
			this.chkEnableRelay7 = new System.Windows.Forms.CheckBox();
			this.nudRelayOnTime0 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOnTime1 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOnTime2 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOnTime5 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOnTime6 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOnTime7 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOnTime4 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOnTime3 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOffTime3 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOffTime4 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOffTime7 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOffTime6 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOffTime5 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOffTime2 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOffTime1 = new System.Windows.Forms.NumericUpDown();
			this.nudRelayOffTime0 = new System.Windows.Forms.NumericUpDown();
			this.chkRelayState0 = new System.Windows.Forms.CheckBox();
			this.chkRelayState1 = new System.Windows.Forms.CheckBox();
			this.chkRelayState2 = new System.Windows.Forms.CheckBox();
			this.chkRelayState3 = new System.Windows.Forms.CheckBox();
			this.chkRelayState4 = new System.Windows.Forms.CheckBox();
			this.chkRelayState5 = new System.Windows.Forms.CheckBox();
			this.chkRelayState6 = new System.Windows.Forms.CheckBox();
			this.chkRelayState7 = new System.Windows.Forms.CheckBox();
			this.chkEnableAllRelays = new System.Windows.Forms.CheckBox();
			this.btnInitializeSelectedDevice = new System.Windows.Forms.Button();
			this.mstRelay = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.label6 = new System.Windows.Forms.Label();
			this.cboRelayType = new System.Windows.Forms.ComboBox();
			this.btnAllOn = new System.Windows.Forms.Button();
			this.btnAllOff = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();

            ((System.ComponentModel.ISupportInitialize)this.nudRelayOnTime0).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOnTime1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOnTime2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOnTime5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOnTime6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOnTime7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOnTime4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOnTime3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOffTime3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOffTime4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOffTime7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOffTime6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOffTime5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOffTime2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOffTime1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudRelayOffTime0).BeginInit();
            this.mstRelay.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(11, 21);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(34, 13);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Relay";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(65, 21);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(46, 13);
            this.Label2.TabIndex = 3;
            this.Label2.Text = "Activate";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(148, 21);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(59, 13);
            this.Label3.TabIndex = 4;
            this.Label3.Text = "Deactivate";
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(253, 92);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(37, 13);
            this.Label4.TabIndex = 5;
            this.Label4.Text = "Status";
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(239, 105);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(67, 13);
            this.Label5.TabIndex = 6;
            this.Label5.Text = "(click to test)";
            // 
            // chkEnableRelay0
            // 
            this.chkEnableRelay0.AutoCheck = false;
            this.chkEnableRelay0.AutoSize = true;
            this.chkEnableRelay0.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableRelay0.Location = new System.Drawing.Point(13, 46);
            this.chkEnableRelay0.Name = "chkEnableRelay0";
            this.chkEnableRelay0.Size = new System.Drawing.Size(32, 17);
            this.chkEnableRelay0.TabIndex = 0;
            this.chkEnableRelay0.Text = "0";
            this.chkEnableRelay0.UseVisualStyleBackColor = true;
            this.chkEnableRelay0.Click += new System.EventHandler(this.chkEnableRelay0_Click);
            // 
            // chkEnableRelay1
            // 
            this.chkEnableRelay1.AutoCheck = false;
            this.chkEnableRelay1.AutoSize = true;
            this.chkEnableRelay1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableRelay1.Location = new System.Drawing.Point(13, 69);
            this.chkEnableRelay1.Name = "chkEnableRelay1";
            this.chkEnableRelay1.Size = new System.Drawing.Size(32, 17);
            this.chkEnableRelay1.TabIndex = 3;
            this.chkEnableRelay1.Text = "1";
            this.chkEnableRelay1.UseVisualStyleBackColor = true;
            this.chkEnableRelay1.Click += new System.EventHandler(this.chkEnableRelay1_Click);
            // 
            // chkEnableRelay2
            // 
            this.chkEnableRelay2.AutoCheck = false;
            this.chkEnableRelay2.AutoSize = true;
            this.chkEnableRelay2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableRelay2.Location = new System.Drawing.Point(13, 92);
            this.chkEnableRelay2.Name = "chkEnableRelay2";
            this.chkEnableRelay2.Size = new System.Drawing.Size(32, 17);
            this.chkEnableRelay2.TabIndex = 6;
            this.chkEnableRelay2.Text = "2";
            this.chkEnableRelay2.UseVisualStyleBackColor = true;
            this.chkEnableRelay2.Click += new System.EventHandler(this.chkEnableRelay2_Click);
            // 
            // chkEnableRelay3
            // 
            this.chkEnableRelay3.AutoCheck = false;
            this.chkEnableRelay3.AutoSize = true;
            this.chkEnableRelay3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableRelay3.Location = new System.Drawing.Point(13, 115);
            this.chkEnableRelay3.Name = "chkEnableRelay3";
            this.chkEnableRelay3.Size = new System.Drawing.Size(32, 17);
            this.chkEnableRelay3.TabIndex = 9;
            this.chkEnableRelay3.Text = "3";
            this.chkEnableRelay3.UseVisualStyleBackColor = true;
            this.chkEnableRelay3.Click += new System.EventHandler(this.chkEnableRelay3_Click);
            // 
            // chkEnableRelay4
            // 
            this.chkEnableRelay4.AutoCheck = false;
            this.chkEnableRelay4.AutoSize = true;
            this.chkEnableRelay4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableRelay4.Location = new System.Drawing.Point(13, 138);
            this.chkEnableRelay4.Name = "chkEnableRelay4";
            this.chkEnableRelay4.Size = new System.Drawing.Size(32, 17);
            this.chkEnableRelay4.TabIndex = 12;
            this.chkEnableRelay4.Text = "4";
            this.chkEnableRelay4.UseVisualStyleBackColor = true;
            this.chkEnableRelay4.Click += new System.EventHandler(this.chkEnableRelay4_Click);
            // 
            // chkEnableRelay5
            // 
            this.chkEnableRelay5.AutoCheck = false;
            this.chkEnableRelay5.AutoSize = true;
            this.chkEnableRelay5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableRelay5.Location = new System.Drawing.Point(13, 161);
            this.chkEnableRelay5.Name = "chkEnableRelay5";
            this.chkEnableRelay5.Size = new System.Drawing.Size(32, 17);
            this.chkEnableRelay5.TabIndex = 15;
            this.chkEnableRelay5.Text = "5";
            this.chkEnableRelay5.UseVisualStyleBackColor = true;
            this.chkEnableRelay5.Click += new System.EventHandler(this.chkEnableRelay5_Click);
            // 
            // chkEnableRelay6
            // 
            this.chkEnableRelay6.AutoCheck = false;
            this.chkEnableRelay6.AutoSize = true;
            this.chkEnableRelay6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableRelay6.Location = new System.Drawing.Point(13, 184);
            this.chkEnableRelay6.Name = "chkEnableRelay6";
            this.chkEnableRelay6.Size = new System.Drawing.Size(32, 17);
            this.chkEnableRelay6.TabIndex = 18;
            this.chkEnableRelay6.Text = "6";
            this.chkEnableRelay6.UseVisualStyleBackColor = true;
            this.chkEnableRelay6.Click += new System.EventHandler(this.chkEnableRelay6_Click);
            // 
            // chkEnableRelay7
            // 
            this.chkEnableRelay7.AutoCheck = false;
            this.chkEnableRelay7.AutoSize = true;
            this.chkEnableRelay7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkEnableRelay7.Location = new System.Drawing.Point(13, 207);
            this.chkEnableRelay7.Name = "chkEnableRelay7";
            this.chkEnableRelay7.Size = new System.Drawing.Size(32, 17);
            this.chkEnableRelay7.TabIndex = 21;
            this.chkEnableRelay7.Text = "7";
            this.chkEnableRelay7.UseVisualStyleBackColor = true;
            this.chkEnableRelay7.Click += new System.EventHandler(this.chkEnableRelay7_Click);
            // 
            // nudRelayOnTime0
            // 
            this.nudRelayOnTime0.DecimalPlaces = 1;
            this.nudRelayOnTime0.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOnTime0.Location = new System.Drawing.Point(68, 43);
            this.nudRelayOnTime0.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOnTime0.Name = "nudRelayOnTime0";
            this.nudRelayOnTime0.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOnTime0.TabIndex = 1;
            this.nudRelayOnTime0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOnTime0.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOnTime0.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOnTime0.ValueChanged += new System.EventHandler(this.nudRelayOnTime0_ValueChanged);
            // 
            // nudRelayOnTime1
            // 
            this.nudRelayOnTime1.DecimalPlaces = 1;
            this.nudRelayOnTime1.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOnTime1.Location = new System.Drawing.Point(68, 66);
            this.nudRelayOnTime1.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOnTime1.Name = "nudRelayOnTime1";
            this.nudRelayOnTime1.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOnTime1.TabIndex = 4;
            this.nudRelayOnTime1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOnTime1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOnTime1.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOnTime1.ValueChanged += new System.EventHandler(this.nudRelayOnTime1_ValueChanged);
            // 
            // nudRelayOnTime2
            // 
            this.nudRelayOnTime2.DecimalPlaces = 1;
            this.nudRelayOnTime2.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOnTime2.Location = new System.Drawing.Point(68, 89);
            this.nudRelayOnTime2.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOnTime2.Name = "nudRelayOnTime2";
            this.nudRelayOnTime2.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOnTime2.TabIndex = 7;
            this.nudRelayOnTime2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOnTime2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOnTime2.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOnTime2.ValueChanged += new System.EventHandler(this.nudRelayOnTime2_ValueChanged);
            // 
            // nudRelayOnTime5
            // 
            this.nudRelayOnTime5.DecimalPlaces = 1;
            this.nudRelayOnTime5.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOnTime5.Location = new System.Drawing.Point(68, 158);
            this.nudRelayOnTime5.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOnTime5.Name = "nudRelayOnTime5";
            this.nudRelayOnTime5.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOnTime5.TabIndex = 16;
            this.nudRelayOnTime5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOnTime5.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOnTime5.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOnTime5.ValueChanged += new System.EventHandler(this.nudRelayOnTime5_ValueChanged);
            // 
            // nudRelayOnTime6
            // 
            this.nudRelayOnTime6.DecimalPlaces = 1;
            this.nudRelayOnTime6.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOnTime6.Location = new System.Drawing.Point(68, 181);
            this.nudRelayOnTime6.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOnTime6.Name = "nudRelayOnTime6";
            this.nudRelayOnTime6.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOnTime6.TabIndex = 19;
            this.nudRelayOnTime6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOnTime6.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOnTime6.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOnTime6.ValueChanged += new System.EventHandler(this.nudRelayOnTime6_ValueChanged);
            // 
            // nudRelayOnTime7
            // 
            this.nudRelayOnTime7.DecimalPlaces = 1;
            this.nudRelayOnTime7.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOnTime7.Location = new System.Drawing.Point(68, 204);
            this.nudRelayOnTime7.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOnTime7.Name = "nudRelayOnTime7";
            this.nudRelayOnTime7.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOnTime7.TabIndex = 22;
            this.nudRelayOnTime7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOnTime7.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOnTime7.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOnTime7.ValueChanged += new System.EventHandler(this.nudRelayOnTime7_ValueChanged);
            // 
            // nudRelayOnTime4
            // 
            this.nudRelayOnTime4.DecimalPlaces = 1;
            this.nudRelayOnTime4.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOnTime4.Location = new System.Drawing.Point(68, 135);
            this.nudRelayOnTime4.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOnTime4.Name = "nudRelayOnTime4";
            this.nudRelayOnTime4.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOnTime4.TabIndex = 13;
            this.nudRelayOnTime4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOnTime4.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOnTime4.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOnTime4.ValueChanged += new System.EventHandler(this.nudRelayOnTime4_ValueChanged);
            // 
            // nudRelayOnTime3
            // 
            this.nudRelayOnTime3.DecimalPlaces = 1;
            this.nudRelayOnTime3.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOnTime3.Location = new System.Drawing.Point(68, 112);
            this.nudRelayOnTime3.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOnTime3.Name = "nudRelayOnTime3";
            this.nudRelayOnTime3.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOnTime3.TabIndex = 10;
            this.nudRelayOnTime3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOnTime3.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOnTime3.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOnTime3.ValueChanged += new System.EventHandler(this.nudRelayOnTime3_ValueChanged);
            // 
            // nudRelayOffTime3
            // 
            this.nudRelayOffTime3.DecimalPlaces = 1;
            this.nudRelayOffTime3.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOffTime3.Location = new System.Drawing.Point(151, 112);
            this.nudRelayOffTime3.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOffTime3.Name = "nudRelayOffTime3";
            this.nudRelayOffTime3.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOffTime3.TabIndex = 11;
            this.nudRelayOffTime3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOffTime3.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOffTime3.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOffTime3.ValueChanged += new System.EventHandler(this.nudRelayOffTime3_ValueChanged);
            // 
            // nudRelayOffTime4
            // 
            this.nudRelayOffTime4.DecimalPlaces = 1;
            this.nudRelayOffTime4.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOffTime4.Location = new System.Drawing.Point(151, 135);
            this.nudRelayOffTime4.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOffTime4.Name = "nudRelayOffTime4";
            this.nudRelayOffTime4.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOffTime4.TabIndex = 14;
            this.nudRelayOffTime4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOffTime4.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOffTime4.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOffTime4.ValueChanged += new System.EventHandler(this.nudRelayOffTime4_ValueChanged);
            // 
            // nudRelayOffTime7
            // 
            this.nudRelayOffTime7.DecimalPlaces = 1;
            this.nudRelayOffTime7.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOffTime7.Location = new System.Drawing.Point(151, 204);
            this.nudRelayOffTime7.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOffTime7.Name = "nudRelayOffTime7";
            this.nudRelayOffTime7.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOffTime7.TabIndex = 23;
            this.nudRelayOffTime7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOffTime7.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOffTime7.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOffTime7.ValueChanged += new System.EventHandler(this.nudRelayOffTime7_ValueChanged);
            // 
            // nudRelayOffTime6
            // 
            this.nudRelayOffTime6.DecimalPlaces = 1;
            this.nudRelayOffTime6.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOffTime6.Location = new System.Drawing.Point(151, 181);
            this.nudRelayOffTime6.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOffTime6.Name = "nudRelayOffTime6";
            this.nudRelayOffTime6.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOffTime6.TabIndex = 20;
            this.nudRelayOffTime6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOffTime6.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOffTime6.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOffTime6.ValueChanged += new System.EventHandler(this.nudRelayOffTime6_ValueChanged);
            // 
            // nudRelayOffTime5
            // 
            this.nudRelayOffTime5.DecimalPlaces = 1;
            this.nudRelayOffTime5.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOffTime5.Location = new System.Drawing.Point(151, 158);
            this.nudRelayOffTime5.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOffTime5.Name = "nudRelayOffTime5";
            this.nudRelayOffTime5.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOffTime5.TabIndex = 17;
            this.nudRelayOffTime5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOffTime5.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOffTime5.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOffTime5.ValueChanged += new System.EventHandler(this.nudRelayOffTime5_ValueChanged);
            // 
            // nudRelayOffTime2
            // 
            this.nudRelayOffTime2.DecimalPlaces = 1;
            this.nudRelayOffTime2.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOffTime2.Location = new System.Drawing.Point(151, 89);
            this.nudRelayOffTime2.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOffTime2.Name = "nudRelayOffTime2";
            this.nudRelayOffTime2.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOffTime2.TabIndex = 8;
            this.nudRelayOffTime2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOffTime2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOffTime2.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOffTime2.ValueChanged += new System.EventHandler(this.nudRelayOffTime2_ValueChanged);
            // 
            // nudRelayOffTime1
            // 
            this.nudRelayOffTime1.DecimalPlaces = 1;
            this.nudRelayOffTime1.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOffTime1.Location = new System.Drawing.Point(151, 66);
            this.nudRelayOffTime1.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOffTime1.Name = "nudRelayOffTime1";
            this.nudRelayOffTime1.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOffTime1.TabIndex = 5;
            this.nudRelayOffTime1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOffTime1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOffTime1.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOffTime1.ValueChanged += new System.EventHandler(this.nudRelayOffTime1_ValueChanged);
            // 
            // nudRelayOffTime0
            // 
            this.nudRelayOffTime0.DecimalPlaces = 1;
            this.nudRelayOffTime0.Increment = new decimal(new int[] {1,0,0,65536});
            this.nudRelayOffTime0.Location = new System.Drawing.Point(151, 43);
            this.nudRelayOffTime0.Maximum = new decimal(new int[] {3600,0,0,0});
            this.nudRelayOffTime0.Name = "nudRelayOffTime0";
            this.nudRelayOffTime0.Size = new System.Drawing.Size(60, 20);
            this.nudRelayOffTime0.TabIndex = 2;
            this.nudRelayOffTime0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRelayOffTime0.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRelayOffTime0.Value = new decimal(new int[] {35999,0,0,65536});
            this.nudRelayOffTime0.ValueChanged += new System.EventHandler(this.nudRelayOffTime0_ValueChanged);
            // 
            // chkRelayState0
            // 
            this.chkRelayState0.AutoCheck = false;
            this.chkRelayState0.AutoSize = true;
            this.chkRelayState0.Location = new System.Drawing.Point(265, 176);
            this.chkRelayState0.Name = "chkRelayState0";
            this.chkRelayState0.Size = new System.Drawing.Size(15, 14);
            this.chkRelayState0.TabIndex = 6;
            this.chkRelayState0.UseVisualStyleBackColor = true;
            this.chkRelayState0.Click += new System.EventHandler(this.chkRelayState0_Click);
            // 
            // chkRelayState1
            // 
            this.chkRelayState1.AutoCheck = false;
            this.chkRelayState1.AutoSize = true;
            this.chkRelayState1.Location = new System.Drawing.Point(265, 199);
            this.chkRelayState1.Name = "chkRelayState1";
            this.chkRelayState1.Size = new System.Drawing.Size(15, 14);
            this.chkRelayState1.TabIndex = 7;
            this.chkRelayState1.UseVisualStyleBackColor = true;
            this.chkRelayState1.Click += new System.EventHandler(this.chkRelayState1_Click);
            // 
            // chkRelayState2
            // 
            this.chkRelayState2.AutoCheck = false;
            this.chkRelayState2.AutoSize = true;
            this.chkRelayState2.Location = new System.Drawing.Point(265, 222);
            this.chkRelayState2.Name = "chkRelayState2";
            this.chkRelayState2.Size = new System.Drawing.Size(15, 14);
            this.chkRelayState2.TabIndex = 8;
            this.chkRelayState2.UseVisualStyleBackColor = true;
            this.chkRelayState2.Click += new System.EventHandler(this.chkRelayState2_Click);
            // 
            // chkRelayState3
            // 
            this.chkRelayState3.AutoCheck = false;
            this.chkRelayState3.AutoSize = true;
            this.chkRelayState3.Location = new System.Drawing.Point(265, 245);
            this.chkRelayState3.Name = "chkRelayState3";
            this.chkRelayState3.Size = new System.Drawing.Size(15, 14);
            this.chkRelayState3.TabIndex = 9;
            this.chkRelayState3.UseVisualStyleBackColor = true;
            this.chkRelayState3.Click += new System.EventHandler(this.chkRelayState3_Click);
            // 
            // chkRelayState4
            // 
            this.chkRelayState4.AutoCheck = false;
            this.chkRelayState4.AutoSize = true;
            this.chkRelayState4.Location = new System.Drawing.Point(265, 268);
            this.chkRelayState4.Name = "chkRelayState4";
            this.chkRelayState4.Size = new System.Drawing.Size(15, 14);
            this.chkRelayState4.TabIndex = 10;
            this.chkRelayState4.UseVisualStyleBackColor = true;
            this.chkRelayState4.Click += new System.EventHandler(this.chkRelayState4_Click);
            // 
            // chkRelayState5
            // 
            this.chkRelayState5.AutoCheck = false;
            this.chkRelayState5.AutoSize = true;
            this.chkRelayState5.Location = new System.Drawing.Point(265, 291);
            this.chkRelayState5.Name = "chkRelayState5";
            this.chkRelayState5.Size = new System.Drawing.Size(15, 14);
            this.chkRelayState5.TabIndex = 11;
            this.chkRelayState5.UseVisualStyleBackColor = true;
            this.chkRelayState5.Click += new System.EventHandler(this.chkRelayState5_Click);
            // 
            // chkRelayState6
            // 
            this.chkRelayState6.AutoCheck = false;
            this.chkRelayState6.AutoSize = true;
            this.chkRelayState6.Location = new System.Drawing.Point(265, 314);
            this.chkRelayState6.Name = "chkRelayState6";
            this.chkRelayState6.Size = new System.Drawing.Size(15, 14);
            this.chkRelayState6.TabIndex = 12;
            this.chkRelayState6.UseVisualStyleBackColor = true;
            this.chkRelayState6.Click += new System.EventHandler(this.chkRelayState6_Click);
            // 
            // chkRelayState7
            // 
            this.chkRelayState7.AutoCheck = false;
            this.chkRelayState7.AutoSize = true;
            this.chkRelayState7.Location = new System.Drawing.Point(265, 337);
            this.chkRelayState7.Name = "chkRelayState7";
            this.chkRelayState7.Size = new System.Drawing.Size(15, 14);
            this.chkRelayState7.TabIndex = 13;
            this.chkRelayState7.UseVisualStyleBackColor = true;
            this.chkRelayState7.Click += new System.EventHandler(this.chkRelayState7_Click);
            // 
            // chkEnableAllRelays
            // 
            this.chkEnableAllRelays.AutoCheck = false;
            this.chkEnableAllRelays.AutoSize = true;
            this.chkEnableAllRelays.Location = new System.Drawing.Point(11, 106);
            this.chkEnableAllRelays.Name = "chkEnableAllRelays";
            this.chkEnableAllRelays.Size = new System.Drawing.Size(94, 17);
            this.chkEnableAllRelays.TabIndex = 0;
            this.chkEnableAllRelays.Text = "Enable Relays";
            this.chkEnableAllRelays.UseVisualStyleBackColor = true;
            this.chkEnableAllRelays.Click += new System.EventHandler(this.chkEnableAllRelays_Click);
            // 
            // btnInitializeSelectedDevice
            // 
            this.btnInitializeSelectedDevice.Location = new System.Drawing.Point(11, 72);
            this.btnInitializeSelectedDevice.Name = "btnInitializeSelectedDevice";
            this.btnInitializeSelectedDevice.Size = new System.Drawing.Size(152, 23);
            this.btnInitializeSelectedDevice.TabIndex = 2;
            this.btnInitializeSelectedDevice.Text = "Initialize Selected Device";
            this.btnInitializeSelectedDevice.UseVisualStyleBackColor = true;
            this.btnInitializeSelectedDevice.Click += new System.EventHandler(this.btnInitializeSelectedDevice_Click);
            // 
            // mstRelay
            // 
            this.mstRelay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.mstRelay.Location = new System.Drawing.Point(0, 0);
            this.mstRelay.Name = "mstRelay";
            this.mstRelay.Size = new System.Drawing.Size(311, 24);
            this.mstRelay.TabIndex = 0;
            this.mstRelay.Text = "MenuStrip1";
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
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 13);
            this.label6.TabIndex = 43;
            this.label6.Text = "Relay Device Type";
            // 
            // cboRelayType
            // 
            this.cboRelayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRelayType.FormattingEnabled = true;
            this.cboRelayType.Location = new System.Drawing.Point(12, 45);
            this.cboRelayType.Name = "cboRelayType";
            this.cboRelayType.Size = new System.Drawing.Size(150, 21);
            this.cboRelayType.TabIndex = 1;
            this.cboRelayType.SelectionChangeCommitted += new System.EventHandler(this.cboRelayType_SelectionChangeCommitted);
            // 
            // btnAllOn
            // 
            this.btnAllOn.Location = new System.Drawing.Point(246, 123);
            this.btnAllOn.Name = "btnAllOn";
            this.btnAllOn.Size = new System.Drawing.Size(50, 23);
            this.btnAllOn.TabIndex = 4;
            this.btnAllOn.Text = "All On";
            this.btnAllOn.UseVisualStyleBackColor = true;
            this.btnAllOn.Click += new System.EventHandler(this.btnAllOn_Click);
            // 
            // btnAllOff
            // 
            this.btnAllOff.Location = new System.Drawing.Point(246, 147);
            this.btnAllOff.Name = "btnAllOff";
            this.btnAllOff.Size = new System.Drawing.Size(50, 23);
            this.btnAllOff.TabIndex = 5;
            this.btnAllOff.Text = "All Off";
            this.btnAllOff.UseVisualStyleBackColor = true;
            this.btnAllOff.Click += new System.EventHandler(this.btnAllOff_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Label1);
            this.groupBox1.Controls.Add(this.Label2);
            this.groupBox1.Controls.Add(this.Label3);
            this.groupBox1.Controls.Add(this.chkEnableRelay0);
            this.groupBox1.Controls.Add(this.chkEnableRelay1);
            this.groupBox1.Controls.Add(this.chkEnableRelay2);
            this.groupBox1.Controls.Add(this.chkEnableRelay3);
            this.groupBox1.Controls.Add(this.chkEnableRelay4);
            this.groupBox1.Controls.Add(this.chkEnableRelay5);
            this.groupBox1.Controls.Add(this.chkEnableRelay6);
            this.groupBox1.Controls.Add(this.chkEnableRelay7);
            this.groupBox1.Controls.Add(this.nudRelayOnTime0);
            this.groupBox1.Controls.Add(this.nudRelayOnTime1);
            this.groupBox1.Controls.Add(this.nudRelayOnTime2);
            this.groupBox1.Controls.Add(this.nudRelayOnTime5);
            this.groupBox1.Controls.Add(this.nudRelayOnTime6);
            this.groupBox1.Controls.Add(this.nudRelayOffTime3);
            this.groupBox1.Controls.Add(this.nudRelayOnTime7);
            this.groupBox1.Controls.Add(this.nudRelayOffTime4);
            this.groupBox1.Controls.Add(this.nudRelayOnTime4);
            this.groupBox1.Controls.Add(this.nudRelayOffTime7);
            this.groupBox1.Controls.Add(this.nudRelayOnTime3);
            this.groupBox1.Controls.Add(this.nudRelayOffTime6);
            this.groupBox1.Controls.Add(this.nudRelayOffTime0);
            this.groupBox1.Controls.Add(this.nudRelayOffTime5);
            this.groupBox1.Controls.Add(this.nudRelayOffTime1);
            this.groupBox1.Controls.Add(this.nudRelayOffTime2);
            this.groupBox1.Location = new System.Drawing.Point(11, 129);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 235);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Test Setup";
            // 
            // vRelay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 377);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAllOff);
            this.Controls.Add(this.btnAllOn);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboRelayType);
            this.Controls.Add(this.mstRelay);
            this.Controls.Add(this.btnInitializeSelectedDevice);
            this.Controls.Add(this.chkEnableAllRelays);
            this.Controls.Add(this.chkRelayState7);
            this.Controls.Add(this.chkRelayState6);
            this.Controls.Add(this.chkRelayState5);
            this.Controls.Add(this.chkRelayState4);
            this.Controls.Add(this.chkRelayState3);
            this.Controls.Add(this.chkRelayState2);
            this.Controls.Add(this.chkRelayState1);
            this.Controls.Add(this.chkRelayState0);
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.Label4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstRelay;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vRelay";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Relay Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vRelay_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vRelay_FormClosed);
            this.Load += new System.EventHandler(this.vRelay_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vRelay_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vRelay_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOnTime0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOnTime1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOnTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOnTime5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOnTime6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOnTime7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOnTime4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOnTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOffTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOffTime4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOffTime7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOffTime6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOffTime5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOffTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOffTime1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRelayOffTime0)).EndInit();
            this.mstRelay.ResumeLayout(false);
            this.mstRelay.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		#region Variables

		/// <summary>
		/// True only while an InudRelay setter assigns a time box. All sixteen ValueChanged
		/// handlers return early while it is set, so values pushed in from pRelay are not written
		/// back through SetIni_RelayOnTime or SetIni_RelayOffTime.
		/// </summary>
		bool p_nudValueChangedByCode;
        /// <summary>
        /// Fixed in the constructor; it selects which of the seq, tmc or lit globals in pRelay
        /// every switch in this form reads and writes.
        /// </summary>
        private pRelay.E_TestType p_TestType;

		#endregion
		#region Events

		/// <summary>
		/// The steps run in this order. The form is placed first. The device list is filled before
		/// anything can set SelectedIndex on it, since an index past the item count throws. Next
		/// come the time boxes and the status boxes, and only then is the loaded flag raised and
		/// SetIni_vRelay called. Any exception in these steps goes to pException.ProcessException
		/// instead of escaping the Load event.
		/// </summary>
		private void vRelay_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				// KeyPreview lets the form's KeyDown and KeyPress handlers see keys before the
				// focused control, so uUtility gets them even while a time box has focus.
				this.KeyPreview = true;
				setFormSizeAndLocation();
				populateControls();
				initControls();
				SetAllRelaysStates();

				// Raises the per-kind loaded flag that vRelay_FormClosed clears again and checks
				// the matching button on the host window. It then calls SetIni_vRelay for this
				// test kind. For tmc and lit, the host form's g_Form is used only while that
				// form's own g_FLoaded is set.
				switch (p_TestType)
				{
					case pRelay.E_TestType.seq:	pRelay.g_FLoadedSeq = true;	//Must be set before the next statement.
						uMain.VUi.IbtnSeqRelays_Checked = true;
						pRelay.SetIni_vRelay(p_TestType);
						break;
					case pRelay.E_TestType.tmc: pRelay.g_FLoadedTmc = true;	//Must be set before the next statement.
						if (pTmcUi.g_FLoaded) pTmcUi.g_Form.IbtnTestRelays_Checked = true;
						pRelay.SetIni_vRelay(p_TestType);
						break;
					case pRelay.E_TestType.lit: pRelay.g_FLoadedLit = true;	//Must be set before the next statement
						if (pLitUi.g_FLoaded) pLitUi.g_Form.IbtnLockinRelays_Checked = true;
						pRelay.SetIni_vRelay(p_TestType);
						break;
				}
				
			}
			catch (System.Exception excep)
			{
				pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Restores the position saved at the last close of this test kind. This happens only when
		/// remembering window placement is on and the saved point keeps the whole form within the
		/// main window's width and height. Otherwise the form goes to the top right corner of the
		/// main window's slider panel.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			System.Drawing.Point point = new Point();
			System.Drawing.Point point2 = new Point();
			// Both start at 0, so a test kind outside the three cases reaches the range check with
			// (0, 0), which passes when remembering is on.
			int x = 0;
			int y = 0;
			
			try
			{
				switch (p_TestType)
				{
					case pRelay.E_TestType.seq: x = pRelay.g_WindowLeft_Seq;
						y = pRelay.g_WindowTop_Seq;
						break;
					case pRelay.E_TestType.tmc: x = pRelay.g_WindowLeft_Tmc;
						y = pRelay.g_WindowTop_Tmc;
						break;
					case pRelay.E_TestType.lit: x = pRelay.g_WindowLeft_Lit;
						y = pRelay.g_WindowTop_Lit;
						break;
				}
				
				// Example: with the main window 1024 wide and this form 317 wide, x may range from
				// 0 to 707. A saved x of 720 fails the check, so the fallback placement is used.
				// Only the main window's size is compared, not its position on screen.
				if (pUserPref.g_RemWindowLocAndSize && y >= 0 && x >= 0 && y <= (uMain.VUi.Height - this.Height) && x <= (uMain.VUi.Width - this.Width))
				{
					this.Top = y;
					this.Left = x;
				}
				else
				{
					// Builds a point at the slider panel's right edge and top in the main window's
					// client coordinates. It then converts that point to screen coordinates, which
					// Location needs for a top-level form with StartPosition set to Manual.
					point = new System.Drawing.Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					point2 = uMain.VUi.PointToScreen(point); //The location variable is used for StartPosition = Manual and for remembering the form's location if going to Stretch mode.
					this.Location = point2;
				}
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Stores the current Top and Left in the per-kind pRelay globals that
		/// setFormSizeAndLocation reads the next time a form of this kind loads. It runs on every
		/// close path, File &gt; Exit included, because Close raises FormClosing.
		/// </summary>
		private void vRelay_FormClosing(Object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs)
		{
			switch (p_TestType)
			{
				case pRelay.E_TestType.seq:	pRelay.g_WindowTop_Seq = this.Top;
					pRelay.g_WindowLeft_Seq = this.Left;
					break;
				case pRelay.E_TestType.tmc: pRelay.g_WindowTop_Tmc = this.Top;
					pRelay.g_WindowLeft_Tmc = this.Left;
					break;
				case pRelay.E_TestType.lit: pRelay.g_WindowTop_Lit = this.Top;
					pRelay.g_WindowLeft_Lit = this.Left;
					break;
			}
		}

		/// <summary>
		/// Clears the per-kind loaded flag raised in vRelay_Load and unchecks the host window's
		/// relay button so it matches the closed form. For tmc, the host button is touched only
		/// while pTmcUi reports loaded.
		/// </summary>
		private void vRelay_FormClosed(Object eventSender, System.Windows.Forms.FormClosedEventArgs eventArgs)
		{
			switch (p_TestType)
			{
				case pRelay.E_TestType.seq: pRelay.g_FLoadedSeq = false;
					uMain.VUi.IbtnSeqRelays_Checked = false;
					break;
				case pRelay.E_TestType.tmc: pRelay.g_FLoadedTmc = false;
					if (pTmcUi.g_FLoaded) pTmcUi.g_Form.IbtnTestRelays_Checked = false;
					break;
				case pRelay.E_TestType.lit: pRelay.g_FLoadedLit = false;
					pLitUi.g_Form.IbtnLockinRelays_Checked = false;
					break;
			}
		}

		/// <summary>
		/// Hands the raw key event to uUtility.KeyIsDown; the form receives it ahead of the focused
		/// time box because KeyPreview is on.
		/// </summary>
		private void vRelay_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			uUtility.KeyIsDown(eventArgs); //The 0.1 and 0.01 values need to be set with the KeyDown event (KeyUp doesn't seem to work).
		}

		/// <summary>
		/// Hands the character event to uUtility.KeyIsPress, reached the same way through
		/// KeyPreview.
		/// </summary>
		private void vRelay_KeyPress(Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			uUtility.KeyIsPress(eventArgs);
		}


		#endregion

		#region Subs and Functions

		/// <summary>
		/// Fills the device list with five fixed names, clearing it first so a repeat call adds no
		/// duplicates. Each name's position is its device code, because
		/// cboRelayType_SelectionChangeCommitted casts SelectedIndex straight to
		/// pRelay.E_DeviceType. Adding, removing or reordering entries must therefore follow that
		/// enum's order.
		/// </summary>
		private void populateControls()
		{
			try
			{
				cboRelayType.Items.Clear();
				cboRelayType.Items.Add("USB Switch & Sense 8/8");
				cboRelayType.Items.Add("USB 9485");
				cboRelayType.Items.Add("PCIe DIO24");
				cboRelayType.Items.Add("PCIe-AC5");
				cboRelayType.Items.Add("USB-SSR08");
            }
			catch (System.Exception excep)
			{
				pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Init. the appearance of the controls in this form.
		/// </summary>
		private void initControls()
		{
			// For the lit test kind, all sixteen on and off time boxes are disabled so the user
			// cannot edit them; for seq and tmc they stay enabled as the designer left them.
			// Disabled boxes can still receive values through the InudRelay setter properties.
			if (p_TestType == pRelay.E_TestType.lit)
			{
				nudRelayOnTime0.Enabled = false;
				nudRelayOnTime1.Enabled = false;
				nudRelayOnTime2.Enabled = false;
				nudRelayOnTime3.Enabled = false;
				nudRelayOnTime4.Enabled = false;
				nudRelayOnTime5.Enabled = false;
				nudRelayOnTime6.Enabled = false;
				nudRelayOnTime7.Enabled = false;

				nudRelayOffTime0.Enabled = false;
				nudRelayOffTime1.Enabled = false;
				nudRelayOffTime2.Enabled = false;
				nudRelayOffTime3.Enabled = false;
				nudRelayOffTime4.Enabled = false;
				nudRelayOffTime5.Enabled = false;
				nudRelayOffTime6.Enabled = false;
				nudRelayOffTime7.Enabled = false;
			}
		}


		#region RelayState Checkboxes

		/// <summary>
		/// Copies all eight recorded states for this test kind from pRelay into the status
		/// checkboxes. Setting Checked from code does not raise Click, so this refresh never
		/// reaches relayTestClicked and never writes to a relay. It reads indexes 0 to 7, so each
		/// pRelay state array must hold at least eight entries.
		/// </summary>
		public void SetAllRelaysStates()
		{
			switch (p_TestType)
			{
				case pRelay.E_TestType.seq: chkRelayState0.Checked = pRelay.g_RelayState_Seq[0];
					chkRelayState1.Checked = pRelay.g_RelayState_Seq[1];
					chkRelayState2.Checked = pRelay.g_RelayState_Seq[2];
					chkRelayState3.Checked = pRelay.g_RelayState_Seq[3];
					chkRelayState4.Checked = pRelay.g_RelayState_Seq[4];
					chkRelayState5.Checked = pRelay.g_RelayState_Seq[5];
					chkRelayState6.Checked = pRelay.g_RelayState_Seq[6];
					chkRelayState7.Checked = pRelay.g_RelayState_Seq[7];
					break;
				case pRelay.E_TestType.tmc: chkRelayState0.Checked = pRelay.g_RelayState_Tmc[0];
					chkRelayState1.Checked = pRelay.g_RelayState_Tmc[1];
					chkRelayState2.Checked = pRelay.g_RelayState_Tmc[2];
					chkRelayState3.Checked = pRelay.g_RelayState_Tmc[3];
					chkRelayState4.Checked = pRelay.g_RelayState_Tmc[4];
					chkRelayState5.Checked = pRelay.g_RelayState_Tmc[5];
					chkRelayState6.Checked = pRelay.g_RelayState_Tmc[6];
					chkRelayState7.Checked = pRelay.g_RelayState_Tmc[7];
					break;
				case pRelay.E_TestType.lit: chkRelayState0.Checked = pRelay.g_RelayState_Lit[0];
					chkRelayState1.Checked = pRelay.g_RelayState_Lit[1];
					chkRelayState2.Checked = pRelay.g_RelayState_Lit[2];
					chkRelayState3.Checked = pRelay.g_RelayState_Lit[3];
					chkRelayState4.Checked = pRelay.g_RelayState_Lit[4];
					chkRelayState5.Checked = pRelay.g_RelayState_Lit[5];
					chkRelayState6.Checked = pRelay.g_RelayState_Lit[6];
					chkRelayState7.Checked = pRelay.g_RelayState_Lit[7];
					break;
			}
		}

		//The g_RelayState_Seq value must be updated before running this sub routine.
		//This sub has no blockages. It only performs the change.
		public void SetRelayState(int index_)
		{
			// Refreshes one status checkbox from the recorded state at the same index; an index
			// outside 0 to 7 matches no case and changes nothing. For example, after
			// pRelay.g_RelayState_Lit[5] becomes true, SetRelayState(5) on a lit form checks
			// chkRelayState5.
			switch (p_TestType)
			{
				case pRelay.E_TestType.seq: switch (index_)
					{
						case 0: chkRelayState0.Checked = pRelay.g_RelayState_Seq[0];
							break;
						case 1: chkRelayState1.Checked = pRelay.g_RelayState_Seq[1];
							break;
						case 2: chkRelayState2.Checked = pRelay.g_RelayState_Seq[2];
							break;
						case 3: chkRelayState3.Checked = pRelay.g_RelayState_Seq[3];
							break;
						case 4: chkRelayState4.Checked = pRelay.g_RelayState_Seq[4];
							break;
						case 5: chkRelayState5.Checked = pRelay.g_RelayState_Seq[5];
							break;
						case 6: chkRelayState6.Checked = pRelay.g_RelayState_Seq[6];
							break;
						case 7: chkRelayState7.Checked = pRelay.g_RelayState_Seq[7];
							break;
					}
					break;
				case pRelay.E_TestType.tmc: switch (index_)
					{
						case 0: chkRelayState0.Checked = pRelay.g_RelayState_Tmc[0];
							break;
						case 1: chkRelayState1.Checked = pRelay.g_RelayState_Tmc[1];
							break;
						case 2: chkRelayState2.Checked = pRelay.g_RelayState_Tmc[2];
							break;
						case 3: chkRelayState3.Checked = pRelay.g_RelayState_Tmc[3];
							break;
						case 4: chkRelayState4.Checked = pRelay.g_RelayState_Tmc[4];
							break;
						case 5: chkRelayState5.Checked = pRelay.g_RelayState_Tmc[5];
							break;
						case 6: chkRelayState6.Checked = pRelay.g_RelayState_Tmc[6];
							break;
						case 7: chkRelayState7.Checked = pRelay.g_RelayState_Tmc[7];
							break;
					}
					break;
				case pRelay.E_TestType.lit: switch (index_)
					{
						case 0: chkRelayState0.Checked = pRelay.g_RelayState_Lit[0];
							break;
						case 1: chkRelayState1.Checked = pRelay.g_RelayState_Lit[1];
							break;
						case 2: chkRelayState2.Checked = pRelay.g_RelayState_Lit[2];
							break;
						case 3: chkRelayState3.Checked = pRelay.g_RelayState_Lit[3];
							break;
						case 4: chkRelayState4.Checked = pRelay.g_RelayState_Lit[4];
							break;
						case 5: chkRelayState5.Checked = pRelay.g_RelayState_Lit[5];
							break;
						case 6: chkRelayState6.Checked = pRelay.g_RelayState_Lit[6];
							break;
						case 7: chkRelayState7.Checked = pRelay.g_RelayState_Lit[7];
							break;
					}
					break;
			}
		}

		#endregion

		//All enable controls are below.
		#region Enable Checkboxes

		private void chkEnableAllRelays_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			// Toggles the master enable for this test kind by passing the opposite of the current
			// pRelay flag to SetIni_EnableAllRelays; the box does not flip itself. For example,
			// with g_EnableAllRelays_Seq false the call becomes SetIni_EnableAllRelays(seq, true).
			// If the instrument is enabled while the relays are being turned on, an information
			// message is shown first, and the enable goes ahead either way.
			switch (p_TestType)
			{
				case pRelay.E_TestType.seq: if (pRelay.g_EnableAllRelays_Seq == false && pInstUi.g_EnableInst)
					{ //The user is enabling relays, so we can ask him if he wants to disable the instrument, if necessary.

						uUtility.ShowInfoMessage("The instrument is currently enabled and will be used in place of relays, even if the relays are enabled.", "Enable Sequence Relays");
					}

					pRelay.SetIni_EnableAllRelays(p_TestType, pRelay.g_EnableAllRelays_Seq == false);
					break;
				case pRelay.E_TestType.tmc: if (pRelay.g_EnableAllRelays_Tmc == false && pInstUi.g_EnableInst)
					{ //The user is enabling relays, so we can ask him if he wants to disable the instrument, if necessary.

						uUtility.ShowInfoMessage("The instrument is currently enabled and will be used in place of relays, even if the relays are enabled.", "Enable Thermal Model Comparison Relays");
					}

					pRelay.SetIni_EnableAllRelays(p_TestType, pRelay.g_EnableAllRelays_Tmc == false);
					break;
				case pRelay.E_TestType.lit: if (pRelay.g_EnableAllRelays_Lit == false && pInstUi.g_EnableInst)
					{ //The user is enabling relays, so we can ask him if he wants to disable the instrument, if necessary.

						uUtility.ShowInfoMessage("The instrument is currently enabled and will be used in place of relays, even if the relays are enabled.", "Enable Lock-in Relays");
					}

					pRelay.SetIni_EnableAllRelays(p_TestType, pRelay.g_EnableAllRelays_Lit == false);
					break;
			}
		}

		#endregion

		#region Control Changes

		/// <summary>
		/// Fires only when the user commits a choice, not when IcboRelayType_SelectedIndex sets the
		/// index from code, so restoring a saved device type does not save it again. The index is
		/// passed as the enum value: the third entry, index 2, becomes (pRelay.E_DeviceType)2.
		/// </summary>
		private void cboRelayType_SelectionChangeCommitted(System.Object eventSender, System.EventArgs eventArgs)
		{
			pRelay.SetIni_RelayType(p_TestType, (pRelay.E_DeviceType)cboRelayType.SelectedIndex);
		}

		/// <summary>
		/// Leaves initializing the device for this test kind to pRelay; this form keeps no device
		/// handle or port of its own.
		/// </summary>
		private void btnInitializeSelectedDevice_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			pRelay.InitializeSelectedDevice(p_TestType);
		}

		#endregion

				#region Enable individual relay clicks

		/// <summary>
		/// The eight enable checkbox handlers differ only in the relay index, 0 to 7, that they
		/// pass to relayEnableClicked.
		/// </summary>
		private void chkEnableRelay0_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayEnableClicked(0);
		}

		private void chkEnableRelay1_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayEnableClicked(1);
		}

		private void chkEnableRelay2_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayEnableClicked(2);
		}

		private void chkEnableRelay3_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayEnableClicked(3);
		}

		private void chkEnableRelay4_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayEnableClicked(4);
		}

		private void chkEnableRelay5_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayEnableClicked(5);
		}

		private void chkEnableRelay6_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayEnableClicked(6);
		}

		private void chkEnableRelay7_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayEnableClicked(7);
		}

		/// <summary>
		/// Flips one relay's enable flag for this test kind by sending the opposite of the stored
		/// pRelay value to SetIni_EnableRelay. For example, g_EnableRelay_Tmc[2] true gives
		/// SetIni_EnableRelay(tmc, 2, false). The box changes only when code sets it through the
		/// matching IchkEnableRelay property, and errors from pRelay go to
		/// pException.ProcessException.
		/// </summary>
		private void relayEnableClicked(int index_)
		{
			try
			{
				switch (p_TestType)
				{
					case pRelay.E_TestType.seq:	pRelay.SetIni_EnableRelay(p_TestType, index_, pRelay.g_EnableRelay_Seq[index_] == false);
						break;
					case pRelay.E_TestType.tmc: pRelay.SetIni_EnableRelay(p_TestType, index_, pRelay.g_EnableRelay_Tmc[index_] == false);
						break;
					case pRelay.E_TestType.lit: pRelay.SetIni_EnableRelay(p_TestType, index_, pRelay.g_EnableRelay_Lit[index_] == false);
						break;
				}
            }
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		#endregion

				#region OnTime mouse wheel

		/// <summary>
		/// Steps the value by one Increment per wheel event, whatever the size of Delta. A step
		/// that would leave the Minimum to Maximum range is refused rather than clamped. With
		/// Increment 0.1 and Maximum 3600, a value of 3599.9 meets the 3599.9 limit and becomes
		/// 3600, while at 3600 nothing happens. At 0.0, the default Minimum, scrolling down does
		/// nothing.
		/// </summary>
		private void nudRelayOnTime0_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			// The try also covers the closing cast to HandledMouseEventArgs, which marks the wheel
			// event handled so the control does not apply its own step as well. A failure in
			// either goes to pException.ProcessException.
			try
			{
				// A Delta of zero matches neither branch, so the value is left alone but the event
				// is still marked handled.
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOnTime0.Value >= (nudRelayOnTime0.Minimum + nudRelayOnTime0.Increment))
					{
						// Assigning Value raises ValueChanged at once, so each wheel step is saved
						// through SetIni_RelayOnTime unless p_nudValueChangedByCode is set.
						nudRelayOnTime0.Value = nudRelayOnTime0.Value - nudRelayOnTime0.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOnTime0.Value <= (nudRelayOnTime0.Maximum - nudRelayOnTime0.Increment))
					{
						nudRelayOnTime0.Value = nudRelayOnTime0.Value + nudRelayOnTime0.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Saves relay 0's new on time as a double through SetIni_RelayOnTime, whether the change
		/// came from typing, the arrows or the wheel handler. It returns early while an
		/// InudRelayOnTime setter is pushing a value in from code.
		/// </summary>
		private void nudRelayOnTime0_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOnTime(p_TestType, 0, (double) nudRelayOnTime0.Value);
		}

				/// <summary>
				/// Same one-step wheel logic as for relay 0, applied to relay 1's on time box; the
				/// six handlers below repeat it for relays 2 to 7.
				/// </summary>
				private void nudRelayOnTime1_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOnTime1.Value >= (nudRelayOnTime1.Minimum + nudRelayOnTime1.Increment))
					{
						nudRelayOnTime1.Value = nudRelayOnTime1.Value - nudRelayOnTime1.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOnTime1.Value <= (nudRelayOnTime1.Maximum - nudRelayOnTime1.Increment))
					{
						nudRelayOnTime1.Value = nudRelayOnTime1.Value + nudRelayOnTime1.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Same guarded save as relay 0, with index 1; the index passed must match the box, or a
		/// change would be stored against another relay.
		/// </summary>
		private void nudRelayOnTime1_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOnTime(p_TestType, 1, (double) nudRelayOnTime1.Value);
		}

				private void nudRelayOnTime2_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOnTime2.Value >= (nudRelayOnTime2.Minimum + nudRelayOnTime2.Increment))
					{
						nudRelayOnTime2.Value = nudRelayOnTime2.Value - nudRelayOnTime2.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOnTime2.Value <= (nudRelayOnTime2.Maximum - nudRelayOnTime2.Increment))
					{
						nudRelayOnTime2.Value = nudRelayOnTime2.Value + nudRelayOnTime2.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOnTime2_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOnTime(p_TestType, 2, (double) nudRelayOnTime2.Value);
		}

				private void nudRelayOnTime3_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOnTime3.Value >= (nudRelayOnTime3.Minimum + nudRelayOnTime3.Increment))
					{
						nudRelayOnTime3.Value = nudRelayOnTime3.Value - nudRelayOnTime3.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOnTime3.Value <= (nudRelayOnTime3.Maximum - nudRelayOnTime3.Increment))
					{
						nudRelayOnTime3.Value = nudRelayOnTime3.Value + nudRelayOnTime3.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOnTime3_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOnTime(p_TestType, 3, (double) nudRelayOnTime3.Value);
		}

				private void nudRelayOnTime4_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOnTime4.Value >= (nudRelayOnTime4.Minimum + nudRelayOnTime4.Increment))
					{
						nudRelayOnTime4.Value = nudRelayOnTime4.Value - nudRelayOnTime4.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOnTime4.Value <= (nudRelayOnTime4.Maximum - nudRelayOnTime4.Increment))
					{
						nudRelayOnTime4.Value = nudRelayOnTime4.Value + nudRelayOnTime4.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOnTime4_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOnTime(p_TestType, 4, (double) nudRelayOnTime4.Value);
		}

				private void nudRelayOnTime5_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOnTime5.Value >= (nudRelayOnTime5.Minimum + nudRelayOnTime5.Increment))
					{
						nudRelayOnTime5.Value = nudRelayOnTime5.Value - nudRelayOnTime5.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOnTime5.Value <= (nudRelayOnTime5.Maximum - nudRelayOnTime5.Increment))
					{
						nudRelayOnTime5.Value = nudRelayOnTime5.Value + nudRelayOnTime5.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOnTime5_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOnTime(p_TestType, 5, (double) nudRelayOnTime5.Value);
		}

				private void nudRelayOnTime6_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOnTime6.Value >= (nudRelayOnTime6.Minimum + nudRelayOnTime6.Increment))
					{
						nudRelayOnTime6.Value = nudRelayOnTime6.Value - nudRelayOnTime6.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOnTime6.Value <= (nudRelayOnTime6.Maximum - nudRelayOnTime6.Increment))
					{
						nudRelayOnTime6.Value = nudRelayOnTime6.Value + nudRelayOnTime6.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOnTime6_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOnTime(p_TestType, 6, (double) nudRelayOnTime6.Value);
		}

				private void nudRelayOnTime7_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOnTime7.Value >= (nudRelayOnTime7.Minimum + nudRelayOnTime7.Increment))
					{
						nudRelayOnTime7.Value = nudRelayOnTime7.Value - nudRelayOnTime7.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOnTime7.Value <= (nudRelayOnTime7.Maximum - nudRelayOnTime7.Increment))
					{
						nudRelayOnTime7.Value = nudRelayOnTime7.Value + nudRelayOnTime7.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOnTime7_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOnTime(p_TestType, 7, (double) nudRelayOnTime7.Value);
		}

		#endregion

				#region OffTime mouse wheel

		/// <summary>
		/// The off time boxes use the same wheel stepping as the on time boxes, with the same 0 to
		/// 3600 range and 0.1 increment from InitializeComponent.
		/// </summary>
		private void nudRelayOffTime0_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOffTime0.Value >= (nudRelayOffTime0.Minimum + nudRelayOffTime0.Increment))
					{
						nudRelayOffTime0.Value = nudRelayOffTime0.Value - nudRelayOffTime0.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOffTime0.Value <= (nudRelayOffTime0.Maximum - nudRelayOffTime0.Increment))
					{
						nudRelayOffTime0.Value = nudRelayOffTime0.Value + nudRelayOffTime0.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Off times are saved through SetIni_RelayOffTime with the relay index, mirroring the on
		/// time handlers, and are skipped the same way while a setter pushes a value.
		/// </summary>
		private void nudRelayOffTime0_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOffTime(p_TestType, 0, (double) nudRelayOffTime0.Value);
		}

				private void nudRelayOffTime1_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOffTime1.Value >= (nudRelayOffTime1.Minimum + nudRelayOffTime1.Increment))
					{
						nudRelayOffTime1.Value = nudRelayOffTime1.Value - nudRelayOffTime1.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOffTime1.Value <= (nudRelayOffTime1.Maximum - nudRelayOffTime1.Increment))
					{
						nudRelayOffTime1.Value = nudRelayOffTime1.Value + nudRelayOffTime1.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOffTime1_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOffTime(p_TestType, 1, (double) nudRelayOffTime1.Value);
			       
		}

				/// <summary>
				/// Relay 2's off time wheel handler; a wheel step here reaches
				/// nudRelayOffTime2_ValueChanged and is saved with index 2.
				/// </summary>
				private void nudRelayOffTime2_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOffTime2.Value >= (nudRelayOffTime2.Minimum + nudRelayOffTime2.Increment))
					{
						nudRelayOffTime2.Value = nudRelayOffTime2.Value - nudRelayOffTime2.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOffTime2.Value <= (nudRelayOffTime2.Maximum - nudRelayOffTime2.Increment))
					{
						nudRelayOffTime2.Value = nudRelayOffTime2.Value + nudRelayOffTime2.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOffTime2_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOffTime(p_TestType, 2, (double) nudRelayOffTime2.Value);
		}

				private void nudRelayOffTime3_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOffTime3.Value >= (nudRelayOffTime3.Minimum + nudRelayOffTime3.Increment))
					{
						nudRelayOffTime3.Value = nudRelayOffTime3.Value - nudRelayOffTime3.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOffTime3.Value <= (nudRelayOffTime3.Maximum - nudRelayOffTime3.Increment))
					{
						nudRelayOffTime3.Value = nudRelayOffTime3.Value + nudRelayOffTime3.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOffTime3_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOffTime(p_TestType, 3, (double) nudRelayOffTime3.Value);
		}

				private void nudRelayOffTime4_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOffTime4.Value >= (nudRelayOffTime4.Minimum + nudRelayOffTime4.Increment))
					{
						nudRelayOffTime4.Value = nudRelayOffTime4.Value - nudRelayOffTime4.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOffTime4.Value <= (nudRelayOffTime4.Maximum - nudRelayOffTime4.Increment))
					{
						nudRelayOffTime4.Value = nudRelayOffTime4.Value + nudRelayOffTime4.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOffTime4_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOffTime(p_TestType, 4, (double) nudRelayOffTime4.Value);
		}

				private void nudRelayOffTime5_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOffTime5.Value >= (nudRelayOffTime5.Minimum + nudRelayOffTime5.Increment))
					{
						nudRelayOffTime5.Value = nudRelayOffTime5.Value - nudRelayOffTime5.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOffTime5.Value <= (nudRelayOffTime5.Maximum - nudRelayOffTime5.Increment))
					{
						nudRelayOffTime5.Value = nudRelayOffTime5.Value + nudRelayOffTime5.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOffTime5_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOffTime(p_TestType, 5, (double) nudRelayOffTime5.Value);
		}

				private void nudRelayOffTime6_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOffTime6.Value >= (nudRelayOffTime6.Minimum + nudRelayOffTime6.Increment))
					{
						nudRelayOffTime6.Value = nudRelayOffTime6.Value - nudRelayOffTime6.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOffTime6.Value <= (nudRelayOffTime6.Maximum - nudRelayOffTime6.Increment))
					{
						nudRelayOffTime6.Value = nudRelayOffTime6.Value + nudRelayOffTime6.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		private void nudRelayOffTime6_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOffTime(p_TestType, 6, (double) nudRelayOffTime6.Value);
		}

				private void nudRelayOffTime7_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					if (nudRelayOffTime7.Value >= (nudRelayOffTime7.Minimum + nudRelayOffTime7.Increment))
					{
						nudRelayOffTime7.Value = nudRelayOffTime7.Value - nudRelayOffTime7.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					if (nudRelayOffTime7.Value <= (nudRelayOffTime7.Maximum - nudRelayOffTime7.Increment))
					{
						nudRelayOffTime7.Value = nudRelayOffTime7.Value + nudRelayOffTime7.Increment;
					}
				}
				
				((System.Windows.Forms.HandledMouseEventArgs) eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Last of the sixteen save handlers; like the others, it relies on p_nudValueChangedByCode
		/// being cleared again after each setter finishes.
		/// </summary>
		private void nudRelayOffTime7_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			if (p_nudValueChangedByCode) return;
			
			pRelay.SetIni_RelayOffTime(p_TestType, 7, (double) nudRelayOffTime7.Value);
		}

		#endregion


		#region ALL / OFF Control Clicks

		/// <summary>
		/// Writes the on state to the relays through WriteAllRelays only while the master enable
		/// for this test kind is on. Otherwise it shows an information message and writes nothing.
		/// The status boxes are not changed here; they follow pRelay's recorded states only when
		/// SetRelayState or SetAllRelaysStates runs.
		/// </summary>
		private void btnAllOn_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			switch (p_TestType)
			{
				case pRelay.E_TestType.seq:
                    if (pRelay.g_EnableAllRelays_Seq) {
                        pRelay.WriteAllRelays(p_TestType, true, false);
                    }
                    else {
                        uUtility.ShowInfoMessage("Relays must be enabled in order to be set.", "Turn All Relays On");
                    }
					break;
				case pRelay.E_TestType.tmc: 
                    if (pRelay.g_EnableAllRelays_Tmc) {
                        pRelay.WriteAllRelays(p_TestType, true, false);
                    }
					else {
						uUtility.ShowInfoMessage("Relays must be enabled in order to be set.", "Turn All Relays On");
					}
					break;
				case pRelay.E_TestType.lit: 
                    if (pRelay.g_EnableAllRelays_Lit) {
                        pRelay.WriteAllRelays(p_TestType, true, false);
                    }
					else {
						uUtility.ShowInfoMessage("Relays must be enabled in order to be set.", "Turn All Relays On");
					}
					break;
			}
		}

		/// <summary>
		/// Mirror of btnAllOn_Click with false as the state, guarded by the same per-kind master
		/// enable flag.
		/// </summary>
		private void btnAllOff_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			switch (p_TestType)
			{
				case pRelay.E_TestType.seq: 
                    if (pRelay.g_EnableAllRelays_Seq) {
                        pRelay.WriteAllRelays(p_TestType, false, false);
                    }
                    else {
                        uUtility.ShowInfoMessage("Relays must be enabled in order to be set.", "Turn All Relays Off");
                    }
					break;
				case pRelay.E_TestType.tmc: 
                    if (pRelay.g_EnableAllRelays_Tmc) {
                        pRelay.WriteAllRelays(p_TestType, false, false);
                    }
					else {
						uUtility.ShowInfoMessage("Relays must be enabled in order to be set.", "Turn All Relays Off");
					}

					break;
				case pRelay.E_TestType.lit: 
                    if (pRelay.g_EnableAllRelays_Lit) {
                        pRelay.WriteAllRelays(p_TestType, false, false);
                    }
					else {
						uUtility.ShowInfoMessage("Relays must be enabled in order to be set.", "Turn All Relays Off");
					}

					break;
			}
		}
		#endregion

				#region Test individual relay clicks

		//These sub routines test the state of the backpanel relays.
		private void chkRelayState0_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// The eight status checkbox handlers differ only in the relay index, 0 to 7, that they
			// pass to relayTestClicked.
			relayTestClicked(0);
		}

		private void chkRelayState1_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayTestClicked(1);
		}

		private void chkRelayState2_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayTestClicked(2);
		}

		private void chkRelayState3_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayTestClicked(3);
		}

		private void chkRelayState4_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayTestClicked(4);
		}

		private void chkRelayState5_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayTestClicked(5);
		}

		private void chkRelayState6_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayTestClicked(6);
		}

		private void chkRelayState7_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			relayTestClicked(7);
		}
		
		/// <summary>
		/// Toggles one relay by writing the opposite of its recorded state, but only while the
		/// master enable for this test kind is on; otherwise it just shows a message. For example,
		/// g_RelayState_Seq[4] false gives WriteRelay(seq, 4, true). The box does not flip on the
		/// click; it follows the relay once the recorded state is updated and SetRelayState runs
		/// for that index.
		/// </summary>
		private void relayTestClicked(int index_)
		{
			try
			{
				switch (p_TestType)
				{
					case pRelay.E_TestType.seq: if (pRelay.g_EnableAllRelays_Seq)
						{
							pRelay.WriteRelay(p_TestType, index_, pRelay.g_RelayState_Seq[index_] == false);
						}
						else
						{
							uUtility.ShowInfoMessage("Relays must be enabled in order to be set.", "Set Relay State");
						}
						break;
					case pRelay.E_TestType.tmc: if (pRelay.g_EnableAllRelays_Tmc)
						{
							pRelay.WriteRelay(p_TestType, index_, pRelay.g_RelayState_Tmc[index_] == false);
						}
						else
						{
							uUtility.ShowInfoMessage("Relays must be enabled in order to be set.", "Set Relay State");
						}
						break;
					case pRelay.E_TestType.lit: if (pRelay.g_EnableAllRelays_Lit)
						{
							pRelay.WriteRelay(p_TestType, index_, pRelay.g_RelayState_Lit[index_] == false);
						}
						else
						{
							uUtility.ShowInfoMessage("Relays must be enabled in order to be set.", "Set Relay State");
						}
						break;
				}
			}
			catch (System.Exception excep)
			{
                pException.ProcessException(excep, true);
			}
		}


				#endregion

		
		#region Properties

		/// <summary>
		/// Setter-only hook for code outside the form. The list must already be filled by
		/// populateControls, and the value must be 0 to 4, or -1 to clear the selection; ComboBox
		/// throws on any other index.
		/// </summary>
		public int IcboRelayType_SelectedIndex
		{
			set
			{
                cboRelayType.SelectedIndex = value;
            }
		}


		/// <summary>
		/// Sets the master enable box; writing Checked from code does not raise Click, so this
		/// never calls back into pRelay.
		/// </summary>
		public bool IchkEnableAllRelays_Checked
		{
			set
			{
                chkEnableAllRelays.Checked = value;
            }
		}

		/// <summary>
		/// The eight IchkEnableRelay setters mirror pRelay's per-relay enable flags into the boxes.
		/// In this class they are the only code that changes those boxes.
		/// </summary>
		public bool IchkEnableRelay0_Checked
		{
			set
			{
                chkEnableRelay0.Checked = value;
            }
		}

		public bool IchkEnableRelay1_Checked
		{
			set
			{
                chkEnableRelay1.Checked = value;
            }
		}

		public bool IchkEnableRelay2_Checked
		{
			set
			{
                chkEnableRelay2.Checked = value;
            }
		}

		public bool IchkEnableRelay3_Checked
		{
			set
			{
                chkEnableRelay3.Checked = value;
            }
		}

		public bool IchkEnableRelay4_Checked
		{
			set
			{
                chkEnableRelay4.Checked = value;
            }
		}

		public bool IchkEnableRelay5_Checked
		{
			set
			{
                chkEnableRelay5.Checked = value;
            }
		}

		public bool IchkEnableRelay6_Checked
		{
			set
			{
                chkEnableRelay6.Checked = value;
            }
		}

		public bool IchkEnableRelay7_Checked
		{
			set
			{
                chkEnableRelay7.Checked = value;
            }
		}

		/// <summary>
		/// Puts a value into the box without saving it back: the flag makes
		/// nudRelayOnTime0_ValueChanged return early during the assignment. A value outside 0 to
		/// 3600 makes the control throw, and the catch keeps the old value and clears the flag.
		/// Clearing it matters, because a flag left true would stop every later user edit of any
		/// time box from being saved.
		/// </summary>
		public decimal InudRelayOnTime0_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOnTime0.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// Same guarded assignment for relay 1's on time; every setter shares the single flag,
		/// which works because each assignment and its ValueChanged call finish before the next
		/// setter starts.
		/// </summary>
		public decimal InudRelayOnTime1_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOnTime1.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOnTime2_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOnTime2.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOnTime3_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOnTime3.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOnTime4_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOnTime4.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOnTime5_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOnTime5.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOnTime6_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOnTime6.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOnTime7_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOnTime7.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// The off time setters follow the same pattern and guard the off time ValueChanged
		/// handlers, so pRelay can refresh all sixteen boxes without any of them being written
		/// back.
		/// </summary>
		public decimal InudRelayOffTime0_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOffTime0.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOffTime1_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOffTime1.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOffTime2_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOffTime2.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOffTime3_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOffTime3.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOffTime4_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOffTime4.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOffTime5_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOffTime5.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRelayOffTime6_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOffTime6.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// Last of the time setters; like the others, it restores p_nudValueChangedByCode to false
		/// on both the success and the failure path.
		/// </summary>
		public decimal InudRelayOffTime7_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true; //Must be set before the next statement.
                    nudRelayOffTime7.Value = value; //Not sure why, but just setting the .Value didn't triage the nudchange event.
					p_nudValueChangedByCode = false;
				}
				catch
				{ //Just ignore it. It's not much of a problem. Can't display any error messages because the nudchange event won't be triaged.
					p_nudValueChangedByCode = false;
				}
			}
		}
		#endregion

		/// <summary>
		/// Close raises FormClosing and FormClosed, so leaving through the menu also saves the
		/// position and clears the loaded flag.
		/// </summary>
		private void mnuExit_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			this.Close();
		}

		/// <summary>
		/// Opens the help topic for this test kind in the file named by uUtility.g_HelpFile; a test
		/// kind outside the three cases opens nothing.
		/// </summary>
		private void mnuHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			switch (p_TestType)
			{
				case pRelay.E_TestType.seq: System.Windows.Forms.Help.ShowHelp(this, uUtility.g_HelpFile, System.Windows.Forms.HelpNavigator.Topic, "sequence_relays.html");
					break;
				case pRelay.E_TestType.tmc: System.Windows.Forms.Help.ShowHelp(this, uUtility.g_HelpFile, System.Windows.Forms.HelpNavigator.Topic, "tmc_relays.html");
					break;
				case pRelay.E_TestType.lit: System.Windows.Forms.Help.ShowHelp(this, uUtility.g_HelpFile, System.Windows.Forms.HelpNavigator.Topic, "lit_relays.html");
					break;
			}
		}
        #endregion
    }
}
