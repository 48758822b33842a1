using Ixromex;
using Ixromex.npInstUi;
using Ixromex.npInstChannels;
using Ixromex.nuUtility;
using System;
using System.Windows.Forms;
using CustomMenuStrip;

namespace Ixromex.nvInstChannels
{
    partial class vInstChannels : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.


        internal cusMenuStrip mstInstChannels;
        internal ToolStripMenuItem mnuFile;
        internal ToolStripMenuItem mnuExit;
        internal ToolStripMenuItem mnuHelp;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.NumericUpDown nudChanCurLim0;
        internal System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.NumericUpDown nudChanVolt0;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.CheckBox chkChanCycle0;
        internal System.Windows.Forms.CheckBox chkChanCycle2;
        internal System.Windows.Forms.CheckBox chkChanCycle1;
        internal System.Windows.Forms.CheckBox chkChanEnable2;
        internal System.Windows.Forms.CheckBox chkChanEnable1;
        internal System.Windows.Forms.CheckBox chkChanEnable0;
        internal System.Windows.Forms.CheckBox chkChanOutputTest2;
        internal System.Windows.Forms.CheckBox chkChanOutputTest1;
        internal System.Windows.Forms.CheckBox chkChanOutputTest0;
        internal System.Windows.Forms.NumericUpDown nudChanCurLim2;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.NumericUpDown nudChanCurLim1;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.NumericUpDown nudChanVolt2;
        internal System.Windows.Forms.Label label14;
        internal System.Windows.Forms.NumericUpDown nudChanVolt1;
        internal System.Windows.Forms.Label label13;
        internal System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.Label lblSetupRequired;
        internal System.Windows.Forms.Button btnSetup;
        internal System.Windows.Forms.Button btnOhmsLawCalculator;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label lblCalcResistance0;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.Label label19;
        internal System.Windows.Forms.Label lblReadVoltage0;
        internal System.Windows.Forms.Label label20;
        internal System.Windows.Forms.Label lblReadCurrent0;
        internal System.Windows.Forms.Label lblCalcPower0;
        internal System.Windows.Forms.GroupBox groupBox3;
        internal System.Windows.Forms.Label label41;
        internal System.Windows.Forms.Label label40;
        internal System.Windows.Forms.Label label39;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label lblReadCurrent2;
        internal System.Windows.Forms.Label label49;
        internal System.Windows.Forms.Label lblCalcPower2;
        internal System.Windows.Forms.Label lblCalcResistance2;
        internal System.Windows.Forms.Label label56;
        internal System.Windows.Forms.Label lblReadVoltage2;
        internal System.Windows.Forms.Label label58;
        internal System.Windows.Forms.Label label59;
        internal System.Windows.Forms.Label lblReadCurrent1;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label lblCalcPower1;
        internal System.Windows.Forms.Label lblCalcResistance1;
        internal System.Windows.Forms.Label label44;
        internal System.Windows.Forms.Label lblReadVoltage1;
        internal System.Windows.Forms.Label label46;
        internal System.Windows.Forms.Label label47;
        internal System.Windows.Forms.NumericUpDown nudLockinTestStartBiasDelay;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.Label label22;
        internal System.Windows.Forms.GroupBox groupBox4;
        internal System.Windows.Forms.CheckBox chkLockinTestEndBiasOff;
        internal System.Windows.Forms.Button btnSendValues2;
        internal System.Windows.Forms.Button btnSendValues1;
        internal System.Windows.Forms.Button btnSendValues0;
        bool p_nudValueChangedByCode;

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.mstInstChannels = new cusMenuStrip();
            this.mnuFile = new ToolStripMenuItem();
            this.mnuExit = new ToolStripMenuItem();
            this.mnuHelp = new ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.nudChanCurLim0 = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnOhmsLawCalculator = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkChanCycle0 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nudChanCurLim2 = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.nudChanCurLim1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.nudChanVolt0 = new System.Windows.Forms.NumericUpDown();
            this.chkChanEnable0 = new System.Windows.Forms.CheckBox();
            this.chkChanEnable1 = new System.Windows.Forms.CheckBox();
            this.chkChanEnable2 = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.chkChanCycle1 = new System.Windows.Forms.CheckBox();
            this.nudChanVolt2 = new System.Windows.Forms.NumericUpDown();
            this.chkChanCycle2 = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chkChanOutputTest0 = new System.Windows.Forms.CheckBox();
            this.nudChanVolt1 = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.chkChanOutputTest1 = new System.Windows.Forms.CheckBox();
            this.chkChanOutputTest2 = new System.Windows.Forms.CheckBox();
            this.btnSetup = new System.Windows.Forms.Button();
            this.lblSetupRequired = new System.Windows.Forms.Label();
            this.nudLockinTestStartBiasDelay = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblCalcResistance0 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblCalcPower0 = new System.Windows.Forms.Label();
            this.lblReadCurrent0 = new System.Windows.Forms.Label();
            this.lblReadVoltage0 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSendValues2 = new System.Windows.Forms.Button();
            this.btnSendValues1 = new System.Windows.Forms.Button();
            this.btnSendValues0 = new System.Windows.Forms.Button();
            this.lblReadCurrent2 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.lblCalcPower2 = new System.Windows.Forms.Label();
            this.lblCalcResistance2 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.lblReadVoltage2 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.lblReadCurrent1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCalcPower1 = new System.Windows.Forms.Label();
            this.lblCalcResistance1 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lblReadVoltage1 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkLockinTestEndBiasOff = new System.Windows.Forms.CheckBox();
            this.mstInstChannels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudChanCurLim0).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudChanCurLim2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudChanCurLim1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudChanVolt0).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudChanVolt2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudChanVolt1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.nudLockinTestStartBiasDelay).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // mstInstChannels
            // 
            this.mstInstChannels.Items.AddRange(new ToolStripItem[] { this.mnuFile, this.mnuHelp });
            this.mstInstChannels.Location = new System.Drawing.Point(0, 0);
            this.mstInstChannels.Name = "mstInstChannels";
            this.mstInstChannels.Size = new System.Drawing.Size(574, 24);
            this.mstInstChannels.TabIndex = 0;
            this.mstInstChannels.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mnuExit });
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(93, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new EventHandler(this.mnuHelp_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(76, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "mA";
            // 
            // nudChanCurLim0
            // 
            this.nudChanCurLim0.Location = new System.Drawing.Point(14, 116);
            this.nudChanCurLim0.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudChanCurLim0.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudChanCurLim0.Name = "nudChanCurLim0";
            this.nudChanCurLim0.Size = new System.Drawing.Size(60, 20);
            this.nudChanCurLim0.TabIndex = 2;
            this.nudChanCurLim0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudChanCurLim0.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudChanCurLim0.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudChanCurLim0.ValueChanged += new EventHandler(this.nudChanCurLim0_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnOhmsLawCalculator);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.btnSetup);
            this.groupBox1.Controls.Add(this.lblSetupRequired);
            this.groupBox1.Location = new System.Drawing.Point(12, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(335, 265);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Source Settings";
            // 
            // btnOhmsLawCalculator
            // 
            this.btnOhmsLawCalculator.Location = new System.Drawing.Point(11, 24);
            this.btnOhmsLawCalculator.Name = "btnOhmsLawCalculator";
            this.btnOhmsLawCalculator.Size = new System.Drawing.Size(130, 23);
            this.btnOhmsLawCalculator.TabIndex = 42;
            this.btnOhmsLawCalculator.Text = "Ohm's Law Calculator";
            this.btnOhmsLawCalculator.UseVisualStyleBackColor = true;
            this.btnOhmsLawCalculator.Click += new EventHandler(this.btnOhmsLawCalculator_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkChanCycle0);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.nudChanCurLim2);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.nudChanCurLim0);
            this.groupBox2.Controls.Add(this.nudChanCurLim1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.nudChanVolt0);
            this.groupBox2.Controls.Add(this.chkChanEnable0);
            this.groupBox2.Controls.Add(this.chkChanEnable1);
            this.groupBox2.Controls.Add(this.chkChanEnable2);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.chkChanCycle1);
            this.groupBox2.Controls.Add(this.nudChanVolt2);
            this.groupBox2.Controls.Add(this.chkChanCycle2);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.chkChanOutputTest0);
            this.groupBox2.Controls.Add(this.nudChanVolt1);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.chkChanOutputTest1);
            this.groupBox2.Controls.Add(this.chkChanOutputTest2);
            this.groupBox2.Location = new System.Drawing.Point(11, 53);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(310, 170);
            this.groupBox2.TabIndex = 39;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Source Voltage";
            // 
            // chkChanCycle0
            // 
            this.chkChanCycle0.AutoCheck = false;
            this.chkChanCycle0.AutoSize = true;
            this.chkChanCycle0.BackColor = System.Drawing.SystemColors.Control;
            this.chkChanCycle0.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkChanCycle0.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkChanCycle0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkChanCycle0.Location = new System.Drawing.Point(14, 66);
            this.chkChanCycle0.Name = "chkChanCycle0";
            this.chkChanCycle0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkChanCycle0.Size = new System.Drawing.Size(53, 18);
            this.chkChanCycle0.TabIndex = 19;
            this.chkChanCycle0.Text = "Cycle";
            this.chkChanCycle0.UseVisualStyleBackColor = false;
            this.chkChanCycle0.Click += new EventHandler(this.chkChanCycle0_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(211, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 54;
            this.label6.Text = "Channel 3";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(111, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 53;
            this.label5.Text = "Channel 2";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(55, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Channel 1";
            // 
            // nudChanCurLim2
            // 
            this.nudChanCurLim2.Location = new System.Drawing.Point(214, 116);
            this.nudChanCurLim2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudChanCurLim2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudChanCurLim2.Name = "nudChanCurLim2";
            this.nudChanCurLim2.Size = new System.Drawing.Size(60, 20);
            this.nudChanCurLim2.TabIndex = 37;
            this.nudChanCurLim2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudChanCurLim2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudChanCurLim2.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudChanCurLim2.ValueChanged += new EventHandler(this.nudChanCurLim2_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(276, 118);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(22, 13);
            this.label16.TabIndex = 38;
            this.label16.Text = "mA";
            // 
            // nudChanCurLim1
            // 
            this.nudChanCurLim1.Location = new System.Drawing.Point(114, 116);
            this.nudChanCurLim1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudChanCurLim1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudChanCurLim1.Name = "nudChanCurLim1";
            this.nudChanCurLim1.Size = new System.Drawing.Size(60, 20);
            this.nudChanCurLim1.TabIndex = 35;
            this.nudChanCurLim1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudChanCurLim1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudChanCurLim1.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudChanCurLim1.ValueChanged += new EventHandler(this.nudChanCurLim1_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(76, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "V";
            // 
            // nudChanVolt0
            // 
            this.nudChanVolt0.DecimalPlaces = 3;
            this.nudChanVolt0.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudChanVolt0.Location = new System.Drawing.Point(14, 90);
            this.nudChanVolt0.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudChanVolt0.Name = "nudChanVolt0";
            this.nudChanVolt0.Size = new System.Drawing.Size(60, 20);
            this.nudChanVolt0.TabIndex = 9;
            this.nudChanVolt0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudChanVolt0.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudChanVolt0.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudChanVolt0.ValueChanged += new EventHandler(this.nudChanVolt0_ValueChanged);
            // 
            // chkChanEnable0
            // 
            this.chkChanEnable0.AutoCheck = false;
            this.chkChanEnable0.AutoSize = true;
            this.chkChanEnable0.BackColor = System.Drawing.SystemColors.Control;
            this.chkChanEnable0.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkChanEnable0.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkChanEnable0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkChanEnable0.Location = new System.Drawing.Point(14, 42);
            this.chkChanEnable0.Name = "chkChanEnable0";
            this.chkChanEnable0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkChanEnable0.Size = new System.Drawing.Size(58, 18);
            this.chkChanEnable0.TabIndex = 23;
            this.chkChanEnable0.Text = "Enable";
            this.chkChanEnable0.UseVisualStyleBackColor = false;
            this.chkChanEnable0.Click += new EventHandler(this.chkChanEnable0_Click);
            // 
            // chkChanEnable1
            // 
            this.chkChanEnable1.AutoCheck = false;
            this.chkChanEnable1.AutoSize = true;
            this.chkChanEnable1.BackColor = System.Drawing.SystemColors.Control;
            this.chkChanEnable1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkChanEnable1.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkChanEnable1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkChanEnable1.Location = new System.Drawing.Point(114, 42);
            this.chkChanEnable1.Name = "chkChanEnable1";
            this.chkChanEnable1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkChanEnable1.Size = new System.Drawing.Size(58, 18);
            this.chkChanEnable1.TabIndex = 25;
            this.chkChanEnable1.Text = "Enable";
            this.chkChanEnable1.UseVisualStyleBackColor = false;
            this.chkChanEnable1.Click += new EventHandler(this.chkChanEnable1_Click);
            // 
            // chkChanEnable2
            // 
            this.chkChanEnable2.AutoCheck = false;
            this.chkChanEnable2.AutoSize = true;
            this.chkChanEnable2.BackColor = System.Drawing.SystemColors.Control;
            this.chkChanEnable2.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkChanEnable2.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkChanEnable2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkChanEnable2.Location = new System.Drawing.Point(214, 42);
            this.chkChanEnable2.Name = "chkChanEnable2";
            this.chkChanEnable2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkChanEnable2.Size = new System.Drawing.Size(58, 18);
            this.chkChanEnable2.TabIndex = 26;
            this.chkChanEnable2.Text = "Enable";
            this.chkChanEnable2.UseVisualStyleBackColor = false;
            this.chkChanEnable2.Click += new EventHandler(this.chkChanEnable2_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(176, 118);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(22, 13);
            this.label15.TabIndex = 36;
            this.label15.Text = "mA";
            // 
            // chkChanCycle1
            // 
            this.chkChanCycle1.AutoCheck = false;
            this.chkChanCycle1.AutoSize = true;
            this.chkChanCycle1.BackColor = System.Drawing.SystemColors.Control;
            this.chkChanCycle1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkChanCycle1.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkChanCycle1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkChanCycle1.Location = new System.Drawing.Point(114, 66);
            this.chkChanCycle1.Name = "chkChanCycle1";
            this.chkChanCycle1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkChanCycle1.Size = new System.Drawing.Size(53, 18);
            this.chkChanCycle1.TabIndex = 21;
            this.chkChanCycle1.Text = "Cycle";
            this.chkChanCycle1.UseVisualStyleBackColor = false;
            this.chkChanCycle1.Click += new EventHandler(this.chkChanCycle1_Click);
            // 
            // nudChanVolt2
            // 
            this.nudChanVolt2.DecimalPlaces = 3;
            this.nudChanVolt2.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudChanVolt2.Location = new System.Drawing.Point(214, 90);
            this.nudChanVolt2.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudChanVolt2.Name = "nudChanVolt2";
            this.nudChanVolt2.Size = new System.Drawing.Size(60, 20);
            this.nudChanVolt2.TabIndex = 33;
            this.nudChanVolt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudChanVolt2.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudChanVolt2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudChanVolt2.ValueChanged += new EventHandler(this.nudChanVolt2_ValueChanged);
            // 
            // chkChanCycle2
            // 
            this.chkChanCycle2.AutoCheck = false;
            this.chkChanCycle2.AutoSize = true;
            this.chkChanCycle2.BackColor = System.Drawing.SystemColors.Control;
            this.chkChanCycle2.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkChanCycle2.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkChanCycle2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkChanCycle2.Location = new System.Drawing.Point(214, 66);
            this.chkChanCycle2.Name = "chkChanCycle2";
            this.chkChanCycle2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkChanCycle2.Size = new System.Drawing.Size(53, 18);
            this.chkChanCycle2.TabIndex = 22;
            this.chkChanCycle2.Text = "Cycle";
            this.chkChanCycle2.UseVisualStyleBackColor = false;
            this.chkChanCycle2.Click += new EventHandler(this.chkChanCycle2_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(276, 92);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 13);
            this.label14.TabIndex = 34;
            this.label14.Text = "V";
            // 
            // chkChanOutputTest0
            // 
            this.chkChanOutputTest0.AutoCheck = false;
            this.chkChanOutputTest0.AutoSize = true;
            this.chkChanOutputTest0.BackColor = System.Drawing.SystemColors.Control;
            this.chkChanOutputTest0.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkChanOutputTest0.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkChanOutputTest0.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkChanOutputTest0.Location = new System.Drawing.Point(14, 142);
            this.chkChanOutputTest0.Name = "chkChanOutputTest0";
            this.chkChanOutputTest0.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkChanOutputTest0.Size = new System.Drawing.Size(58, 18);
            this.chkChanOutputTest0.TabIndex = 27;
            this.chkChanOutputTest0.Text = "Output";
            this.chkChanOutputTest0.UseVisualStyleBackColor = false;
            this.chkChanOutputTest0.Click += new EventHandler(this.chkChanOutput0_Click);
            // 
            // nudChanVolt1
            // 
            this.nudChanVolt1.DecimalPlaces = 3;
            this.nudChanVolt1.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudChanVolt1.Location = new System.Drawing.Point(114, 90);
            this.nudChanVolt1.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudChanVolt1.Name = "nudChanVolt1";
            this.nudChanVolt1.Size = new System.Drawing.Size(60, 20);
            this.nudChanVolt1.TabIndex = 31;
            this.nudChanVolt1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudChanVolt1.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudChanVolt1.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudChanVolt1.ValueChanged += new EventHandler(this.nudChanVolt1_ValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(176, 92);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 13);
            this.label13.TabIndex = 32;
            this.label13.Text = "V";
            // 
            // chkChanOutputTest1
            // 
            this.chkChanOutputTest1.AutoCheck = false;
            this.chkChanOutputTest1.AutoSize = true;
            this.chkChanOutputTest1.BackColor = System.Drawing.SystemColors.Control;
            this.chkChanOutputTest1.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkChanOutputTest1.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkChanOutputTest1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkChanOutputTest1.Location = new System.Drawing.Point(114, 142);
            this.chkChanOutputTest1.Name = "chkChanOutputTest1";
            this.chkChanOutputTest1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkChanOutputTest1.Size = new System.Drawing.Size(58, 18);
            this.chkChanOutputTest1.TabIndex = 29;
            this.chkChanOutputTest1.Text = "Output";
            this.chkChanOutputTest1.UseVisualStyleBackColor = false;
            this.chkChanOutputTest1.Click += new EventHandler(this.chkChanOutput1_Click);
            // 
            // chkChanOutputTest2
            // 
            this.chkChanOutputTest2.AutoCheck = false;
            this.chkChanOutputTest2.AutoSize = true;
            this.chkChanOutputTest2.BackColor = System.Drawing.SystemColors.Control;
            this.chkChanOutputTest2.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkChanOutputTest2.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkChanOutputTest2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkChanOutputTest2.Location = new System.Drawing.Point(214, 142);
            this.chkChanOutputTest2.Name = "chkChanOutputTest2";
            this.chkChanOutputTest2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkChanOutputTest2.Size = new System.Drawing.Size(58, 18);
            this.chkChanOutputTest2.TabIndex = 30;
            this.chkChanOutputTest2.Text = "Output";
            this.chkChanOutputTest2.UseVisualStyleBackColor = false;
            this.chkChanOutputTest2.Click += new EventHandler(this.chkChanOutput2_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.Location = new System.Drawing.Point(11, 229);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(110, 23);
            this.btnSetup.TabIndex = 40;
            this.btnSetup.Text = "Setup Instrument";
            this.btnSetup.UseVisualStyleBackColor = true;
            this.btnSetup.Click += new EventHandler(this.btnSetup_Click);
            // 
            // lblSetupRequired
            // 
            this.lblSetupRequired.AutoSize = true;
            this.lblSetupRequired.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblSetupRequired.Location = new System.Drawing.Point(127, 234);
            this.lblSetupRequired.Name = "lblSetupRequired";
            this.lblSetupRequired.Size = new System.Drawing.Size(88, 13);
            this.lblSetupRequired.TabIndex = 41;
            this.lblSetupRequired.Text = "* Setup Required";
            // 
            // nudLockinTestStartBiasDelay
            // 
            this.nudLockinTestStartBiasDelay.Cursor = System.Windows.Forms.Cursors.Default;
            this.nudLockinTestStartBiasDelay.Location = new System.Drawing.Point(14, 37);
            this.nudLockinTestStartBiasDelay.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudLockinTestStartBiasDelay.Name = "nudLockinTestStartBiasDelay";
            this.nudLockinTestStartBiasDelay.Size = new System.Drawing.Size(40, 20);
            this.nudLockinTestStartBiasDelay.TabIndex = 44;
            this.nudLockinTestStartBiasDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLockinTestStartBiasDelay.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudLockinTestStartBiasDelay.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudLockinTestStartBiasDelay.ValueChanged += new EventHandler(this.nudLockinTestStartBiasDelay_ValueChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(11, 21);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(83, 13);
            this.label21.TabIndex = 43;
            this.label21.Text = "Test Start Delay";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(57, 39);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(24, 13);
            this.label22.TabIndex = 45;
            this.label22.Text = "sec";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(156, 143);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 13);
            this.label9.TabIndex = 50;
            this.label9.Text = "Ohm";
            // 
            // lblCalcResistance0
            // 
            this.lblCalcResistance0.BackColor = System.Drawing.Color.Black;
            this.lblCalcResistance0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCalcResistance0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCalcResistance0.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblCalcResistance0.Location = new System.Drawing.Point(14, 139);
            this.lblCalcResistance0.Name = "lblCalcResistance0";
            this.lblCalcResistance0.Size = new System.Drawing.Size(140, 20);
            this.lblCalcResistance0.TabIndex = 48;
            this.lblCalcResistance0.Text = "100.348";
            this.lblCalcResistance0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(156, 113);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(24, 13);
            this.label18.TabIndex = 49;
            this.label18.Text = "uW";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(156, 83);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(14, 13);
            this.label19.TabIndex = 44;
            this.label19.Text = "V";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(156, 53);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(22, 13);
            this.label20.TabIndex = 43;
            this.label20.Text = "mA";
            // 
            // lblCalcPower0
            // 
            this.lblCalcPower0.BackColor = System.Drawing.Color.Black;
            this.lblCalcPower0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCalcPower0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCalcPower0.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblCalcPower0.Location = new System.Drawing.Point(14, 109);
            this.lblCalcPower0.Name = "lblCalcPower0";
            this.lblCalcPower0.Size = new System.Drawing.Size(140, 20);
            this.lblCalcPower0.TabIndex = 46;
            this.lblCalcPower0.Text = "1245.430";
            this.lblCalcPower0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReadCurrent0
            // 
            this.lblReadCurrent0.BackColor = System.Drawing.Color.Black;
            this.lblReadCurrent0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReadCurrent0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblReadCurrent0.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblReadCurrent0.Location = new System.Drawing.Point(14, 49);
            this.lblReadCurrent0.Name = "lblReadCurrent0";
            this.lblReadCurrent0.Size = new System.Drawing.Size(140, 20);
            this.lblReadCurrent0.TabIndex = 40;
            this.lblReadCurrent0.Text = "0.058";
            this.lblReadCurrent0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblReadVoltage0
            // 
            this.lblReadVoltage0.BackColor = System.Drawing.Color.Black;
            this.lblReadVoltage0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReadVoltage0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblReadVoltage0.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblReadVoltage0.Location = new System.Drawing.Point(14, 79);
            this.lblReadVoltage0.Name = "lblReadVoltage0";
            this.lblReadVoltage0.Size = new System.Drawing.Size(140, 20);
            this.lblReadVoltage0.TabIndex = 42;
            this.lblReadVoltage0.Text = "10.040657";
            this.lblReadVoltage0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSendValues2);
            this.groupBox3.Controls.Add(this.btnSendValues1);
            this.groupBox3.Controls.Add(this.btnSendValues0);
            this.groupBox3.Controls.Add(this.lblReadCurrent2);
            this.groupBox3.Controls.Add(this.label49);
            this.groupBox3.Controls.Add(this.lblCalcPower2);
            this.groupBox3.Controls.Add(this.lblCalcResistance2);
            this.groupBox3.Controls.Add(this.label56);
            this.groupBox3.Controls.Add(this.lblReadVoltage2);
            this.groupBox3.Controls.Add(this.label58);
            this.groupBox3.Controls.Add(this.label59);
            this.groupBox3.Controls.Add(this.lblReadCurrent1);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.lblCalcPower1);
            this.groupBox3.Controls.Add(this.lblCalcResistance1);
            this.groupBox3.Controls.Add(this.label44);
            this.groupBox3.Controls.Add(this.lblReadVoltage1);
            this.groupBox3.Controls.Add(this.label46);
            this.groupBox3.Controls.Add(this.label47);
            this.groupBox3.Controls.Add(this.label41);
            this.groupBox3.Controls.Add(this.label40);
            this.groupBox3.Controls.Add(this.label39);
            this.groupBox3.Controls.Add(this.lblReadCurrent0);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.lblCalcPower0);
            this.groupBox3.Controls.Add(this.lblCalcResistance0);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.lblReadVoltage0);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Location = new System.Drawing.Point(12, 298);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(550, 170);
            this.groupBox3.TabIndex = 51;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Measurement Readings";
            // 
            // btnSendValues2
            // 
            this.btnSendValues2.Location = new System.Drawing.Point(434, 21);
            this.btnSendValues2.Name = "btnSendValues2";
            this.btnSendValues2.Size = new System.Drawing.Size(80, 23);
            this.btnSendValues2.TabIndex = 80;
            this.btnSendValues2.Text = "Send Values";
            this.btnSendValues2.UseVisualStyleBackColor = true;
            this.btnSendValues2.Click += new EventHandler(this.btnSendValues2_Click);
            // 
            // btnSendValues1
            // 
            this.btnSendValues1.Location = new System.Drawing.Point(255, 21);
            this.btnSendValues1.Name = "btnSendValues1";
            this.btnSendValues1.Size = new System.Drawing.Size(80, 23);
            this.btnSendValues1.TabIndex = 79;
            this.btnSendValues1.Text = "Send Values";
            this.btnSendValues1.UseVisualStyleBackColor = true;
            this.btnSendValues1.Click += new EventHandler(this.btnSendValues1_Click);
            // 
            // btnSendValues0
            // 
            this.btnSendValues0.Location = new System.Drawing.Point(74, 21);
            this.btnSendValues0.Name = "btnSendValues0";
            this.btnSendValues0.Size = new System.Drawing.Size(80, 23);
            this.btnSendValues0.TabIndex = 78;
            this.btnSendValues0.Text = "Send Values";
            this.btnSendValues0.UseVisualStyleBackColor = true;
            this.btnSendValues0.Click += new EventHandler(this.btnSendValues0_Click);
            // 
            // lblReadCurrent2
            // 
            this.lblReadCurrent2.BackColor = System.Drawing.Color.Black;
            this.lblReadCurrent2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReadCurrent2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblReadCurrent2.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblReadCurrent2.Location = new System.Drawing.Point(374, 49);
            this.lblReadCurrent2.Name = "lblReadCurrent2";
            this.lblReadCurrent2.Size = new System.Drawing.Size(140, 20);
            this.lblReadCurrent2.TabIndex = 67;
            this.lblReadCurrent2.Text = "0.058";
            this.lblReadCurrent2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(516, 143);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(29, 13);
            this.label49.TabIndex = 77;
            this.label49.Text = "Ohm";
            // 
            // lblCalcPower2
            // 
            this.lblCalcPower2.BackColor = System.Drawing.Color.Black;
            this.lblCalcPower2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCalcPower2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCalcPower2.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblCalcPower2.Location = new System.Drawing.Point(374, 109);
            this.lblCalcPower2.Name = "lblCalcPower2";
            this.lblCalcPower2.Size = new System.Drawing.Size(140, 20);
            this.lblCalcPower2.TabIndex = 73;
            this.lblCalcPower2.Text = "1245.430";
            this.lblCalcPower2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCalcResistance2
            // 
            this.lblCalcResistance2.BackColor = System.Drawing.Color.Black;
            this.lblCalcResistance2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCalcResistance2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCalcResistance2.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblCalcResistance2.Location = new System.Drawing.Point(374, 139);
            this.lblCalcResistance2.Name = "lblCalcResistance2";
            this.lblCalcResistance2.Size = new System.Drawing.Size(140, 20);
            this.lblCalcResistance2.TabIndex = 75;
            this.lblCalcResistance2.Text = "100.348";
            this.lblCalcResistance2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(516, 53);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(22, 13);
            this.label56.TabIndex = 70;
            this.label56.Text = "mA";
            // 
            // lblReadVoltage2
            // 
            this.lblReadVoltage2.BackColor = System.Drawing.Color.Black;
            this.lblReadVoltage2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReadVoltage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblReadVoltage2.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblReadVoltage2.Location = new System.Drawing.Point(374, 79);
            this.lblReadVoltage2.Name = "lblReadVoltage2";
            this.lblReadVoltage2.Size = new System.Drawing.Size(140, 20);
            this.lblReadVoltage2.TabIndex = 69;
            this.lblReadVoltage2.Text = "10.040657";
            this.lblReadVoltage2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(516, 113);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(24, 13);
            this.label58.TabIndex = 76;
            this.label58.Text = "uW";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(516, 83);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(14, 13);
            this.label59.TabIndex = 71;
            this.label59.Text = "V";
            // 
            // lblReadCurrent1
            // 
            this.lblReadCurrent1.BackColor = System.Drawing.Color.Black;
            this.lblReadCurrent1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReadCurrent1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblReadCurrent1.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblReadCurrent1.Location = new System.Drawing.Point(195, 49);
            this.lblReadCurrent1.Name = "lblReadCurrent1";
            this.lblReadCurrent1.Size = new System.Drawing.Size(140, 20);
            this.lblReadCurrent1.TabIndex = 55;
            this.lblReadCurrent1.Text = "0.058";
            this.lblReadCurrent1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(337, 143);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 65;
            this.label7.Text = "Ohm";
            // 
            // lblCalcPower1
            // 
            this.lblCalcPower1.BackColor = System.Drawing.Color.Black;
            this.lblCalcPower1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCalcPower1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCalcPower1.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblCalcPower1.Location = new System.Drawing.Point(195, 109);
            this.lblCalcPower1.Name = "lblCalcPower1";
            this.lblCalcPower1.Size = new System.Drawing.Size(140, 20);
            this.lblCalcPower1.TabIndex = 61;
            this.lblCalcPower1.Text = "1245.430";
            this.lblCalcPower1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCalcResistance1
            // 
            this.lblCalcResistance1.BackColor = System.Drawing.Color.Black;
            this.lblCalcResistance1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCalcResistance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblCalcResistance1.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblCalcResistance1.Location = new System.Drawing.Point(195, 139);
            this.lblCalcResistance1.Name = "lblCalcResistance1";
            this.lblCalcResistance1.Size = new System.Drawing.Size(140, 20);
            this.lblCalcResistance1.TabIndex = 63;
            this.lblCalcResistance1.Text = "100.348";
            this.lblCalcResistance1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(337, 53);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(22, 13);
            this.label44.TabIndex = 58;
            this.label44.Text = "mA";
            // 
            // lblReadVoltage1
            // 
            this.lblReadVoltage1.BackColor = System.Drawing.Color.Black;
            this.lblReadVoltage1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblReadVoltage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.lblReadVoltage1.ForeColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.lblReadVoltage1.Location = new System.Drawing.Point(195, 79);
            this.lblReadVoltage1.Name = "lblReadVoltage1";
            this.lblReadVoltage1.Size = new System.Drawing.Size(140, 20);
            this.lblReadVoltage1.TabIndex = 57;
            this.lblReadVoltage1.Text = "10.040657";
            this.lblReadVoltage1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(337, 113);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(24, 13);
            this.label46.TabIndex = 64;
            this.label46.Text = "uW";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(337, 83);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(14, 13);
            this.label47.TabIndex = 59;
            this.label47.Text = "V";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(371, 26);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(55, 13);
            this.label41.TabIndex = 53;
            this.label41.Text = "Channel 3";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(191, 26);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(55, 13);
            this.label40.TabIndex = 52;
            this.label40.Text = "Channel 2";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(11, 26);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(55, 13);
            this.label39.TabIndex = 51;
            this.label39.Text = "Channel 1";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkLockinTestEndBiasOff);
            this.groupBox4.Controls.Add(this.label21);
            this.groupBox4.Controls.Add(this.nudLockinTestStartBiasDelay);
            this.groupBox4.Controls.Add(this.label22);
            this.groupBox4.Location = new System.Drawing.Point(353, 27);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(209, 95);
            this.groupBox4.TabIndex = 52;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Lock-in Test Bias Settings";
            // 
            // chkLockinTestEndBiasOff
            // 
            this.chkLockinTestEndBiasOff.AutoCheck = false;
            this.chkLockinTestEndBiasOff.AutoSize = true;
            this.chkLockinTestEndBiasOff.BackColor = System.Drawing.SystemColors.Control;
            this.chkLockinTestEndBiasOff.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkLockinTestEndBiasOff.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.chkLockinTestEndBiasOff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkLockinTestEndBiasOff.Location = new System.Drawing.Point(14, 63);
            this.chkLockinTestEndBiasOff.Name = "chkLockinTestEndBiasOff";
            this.chkLockinTestEndBiasOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkLockinTestEndBiasOff.Size = new System.Drawing.Size(86, 18);
            this.chkLockinTestEndBiasOff.TabIndex = 46;
            this.chkLockinTestEndBiasOff.Text = "Test End Off";
            this.chkLockinTestEndBiasOff.UseVisualStyleBackColor = false;
            this.chkLockinTestEndBiasOff.Click += new EventHandler(this.chkLockinTestEndBiasOff_Click);
            // 
            // vInstChannels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 493);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mstInstChannels);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstInstChannels;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vInstChannels";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Instrument Series 2230 Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vInstChannels_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vInstChannels_FormClosed);
            this.Load += new EventHandler(this.vInstChannels_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vInstChannels_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vInstChannels_KeyPress);
            this.mstInstChannels.ResumeLayout(false);
            this.mstInstChannels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudChanCurLim0).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudChanCurLim2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nudChanCurLim1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nudChanVolt0).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nudChanVolt2).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nudChanVolt1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nudLockinTestStartBiasDelay).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
