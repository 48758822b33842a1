using System;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.npException;

namespace Ixromex.nvTmcModel
{
    internal class vTmcModel : Form
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing 
                    && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region "Windows Form Designer generated code"

        //Required by the Windows Form Designer
        private System.ComponentModel.Container components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.nudStandardDev = new System.Windows.Forms.NumericUpDown();
            this.lblStandardDev = new System.Windows.Forms.Label();
            this.grpModelComparison = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblDegreeNoiseLevel = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.lblNoiseLevel = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nudSensitivity = new System.Windows.Forms.NumericUpDown();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.nudNoiseLevel = new System.Windows.Forms.NumericUpDown();
            this.nudFailSiteRadius = new System.Windows.Forms.NumericUpDown();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.nudSpatialTolerance = new System.Windows.Forms.NumericUpDown();
            this.grpModelCreation = new System.Windows.Forms.GroupBox();
            this.radLargeGroup = new System.Windows.Forms.RadioButton();
            this.radSmallGroup = new System.Windows.Forms.RadioButton();
            this.chkModelPasswordProtect = new System.Windows.Forms.CheckBox();
            this.btnChangePassword = new System.Windows.Forms.Button();
            this.mstMcModel = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudStandardDev)).BeginInit();
            this.grpModelComparison.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSensitivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoiseLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFailSiteRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpatialTolerance)).BeginInit();
            this.grpModelCreation.SuspendLayout();
            this.mstMcModel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // nudStandardDev
            // 
            this.nudStandardDev.Location = new System.Drawing.Point(14, 37);
            this.nudStandardDev.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudStandardDev.Name = "nudStandardDev";
            this.nudStandardDev.Size = new System.Drawing.Size(40, 20);
            this.nudStandardDev.TabIndex = 0;
            this.nudStandardDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudStandardDev.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudStandardDev.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nudStandardDev.ValueChanged += new System.EventHandler(this.nudStandardDev_ValueChanged);
            // 
            // lblStandardDev
            // 
            this.lblStandardDev.AutoSize = true;
            this.lblStandardDev.Location = new System.Drawing.Point(11, 21);
            this.lblStandardDev.Name = "lblStandardDev";
            this.lblStandardDev.Size = new System.Drawing.Size(46, 13);
            this.lblStandardDev.TabIndex = 4;
            this.lblStandardDev.Text = "Std Dev";
            // 
            // grpModelComparison
            // 
            this.grpModelComparison.Controls.Add(this.groupBox3);
            this.grpModelComparison.Controls.Add(this.lblDegreeNoiseLevel);
            this.grpModelComparison.Controls.Add(this.Label1);
            this.grpModelComparison.Controls.Add(this.lblNoiseLevel);
            this.grpModelComparison.Controls.Add(this.groupBox2);
            this.grpModelComparison.Controls.Add(this.Label6);
            this.grpModelComparison.Controls.Add(this.nudNoiseLevel);
            this.grpModelComparison.Controls.Add(this.nudFailSiteRadius);
            this.grpModelComparison.Location = new System.Drawing.Point(12, 157);
            this.grpModelComparison.Name = "grpModelComparison";
            this.grpModelComparison.Size = new System.Drawing.Size(215, 145);
            this.grpModelComparison.TabIndex = 2;
            this.grpModelComparison.TabStop = false;
            this.grpModelComparison.Text = "Model Comparison";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblStandardDev);
            this.groupBox3.Controls.Add(this.nudStandardDev);
            this.groupBox3.Location = new System.Drawing.Point(117, 24);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(89, 67);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Large Group";
            // 
            // lblDegreeNoiseLevel
            // 
            this.lblDegreeNoiseLevel.Location = new System.Drawing.Point(63, 117);
            this.lblDegreeNoiseLevel.Name = "lblDegreeNoiseLevel";
            this.lblDegreeNoiseLevel.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeNoiseLevel.TabIndex = 2;
            this.lblDegreeNoiseLevel.Text = "°C";
            this.lblDegreeNoiseLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(157, 117);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(33, 13);
            this.Label1.TabIndex = 5;
            this.Label1.Text = "pixels";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNoiseLevel
            // 
            this.lblNoiseLevel.AutoSize = true;
            this.lblNoiseLevel.Location = new System.Drawing.Point(8, 99);
            this.lblNoiseLevel.Name = "lblNoiseLevel";
            this.lblNoiseLevel.Size = new System.Drawing.Size(95, 13);
            this.lblNoiseLevel.TabIndex = 0;
            this.lblNoiseLevel.Text = "Image Noise Level";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nudSensitivity);
            this.groupBox2.Controls.Add(this.Label4);
            this.groupBox2.Location = new System.Drawing.Point(11, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(89, 67);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Small Group";
            // 
            // nudSensitivity
            // 
            this.nudSensitivity.Location = new System.Drawing.Point(14, 37);
            this.nudSensitivity.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSensitivity.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSensitivity.Name = "nudSensitivity";
            this.nudSensitivity.Size = new System.Drawing.Size(40, 20);
            this.nudSensitivity.TabIndex = 0;
            this.nudSensitivity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSensitivity.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudSensitivity.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.nudSensitivity.ValueChanged += new System.EventHandler(this.nudSensitivity_ValueChanged);
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(11, 21);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(54, 13);
            this.Label4.TabIndex = 2;
            this.Label4.Text = "Sensitivity";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(111, 99);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(80, 13);
            this.Label6.TabIndex = 3;
            this.Label6.Text = "Fail Site Radius";
            // 
            // nudNoiseLevel
            // 
            this.nudNoiseLevel.DecimalPlaces = 1;
            this.nudNoiseLevel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudNoiseLevel.Location = new System.Drawing.Point(11, 115);
            this.nudNoiseLevel.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudNoiseLevel.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.nudNoiseLevel.Name = "nudNoiseLevel";
            this.nudNoiseLevel.Size = new System.Drawing.Size(50, 20);
            this.nudNoiseLevel.TabIndex = 2;
            this.nudNoiseLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudNoiseLevel.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudNoiseLevel.Value = new decimal(new int[] {
            100,
            0,
            0,
            65536});
            this.nudNoiseLevel.ValueChanged += new System.EventHandler(this.nudNoiseLevel_ValueChanged);
            // 
            // nudFailSiteRadius
            // 
            this.nudFailSiteRadius.Location = new System.Drawing.Point(114, 115);
            this.nudFailSiteRadius.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudFailSiteRadius.Name = "nudFailSiteRadius";
            this.nudFailSiteRadius.Size = new System.Drawing.Size(40, 20);
            this.nudFailSiteRadius.TabIndex = 3;
            this.nudFailSiteRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudFailSiteRadius.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudFailSiteRadius.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudFailSiteRadius.ValueChanged += new System.EventHandler(this.nudFailSiteRadius_ValueChanged);
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(62, 90);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(59, 13);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "pixel radius";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(16, 72);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(90, 13);
            this.Label3.TabIndex = 6;
            this.Label3.Text = "Spatial Tolerance";
            // 
            // nudSpatialTolerance
            // 
            this.nudSpatialTolerance.Location = new System.Drawing.Point(19, 88);
            this.nudSpatialTolerance.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudSpatialTolerance.Name = "nudSpatialTolerance";
            this.nudSpatialTolerance.Size = new System.Drawing.Size(40, 20);
            this.nudSpatialTolerance.TabIndex = 2;
            this.nudSpatialTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSpatialTolerance.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudSpatialTolerance.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSpatialTolerance.ValueChanged += new System.EventHandler(this.nudSpatialTolerance_ValueChanged);
            // 
            // grpModelCreation
            // 
            this.grpModelCreation.Controls.Add(this.Label2);
            this.grpModelCreation.Controls.Add(this.Label3);
            this.grpModelCreation.Controls.Add(this.radLargeGroup);
            this.grpModelCreation.Controls.Add(this.nudSpatialTolerance);
            this.grpModelCreation.Controls.Add(this.radSmallGroup);
            this.grpModelCreation.Location = new System.Drawing.Point(12, 32);
            this.grpModelCreation.Name = "grpModelCreation";
            this.grpModelCreation.Size = new System.Drawing.Size(215, 119);
            this.grpModelCreation.TabIndex = 1;
            this.grpModelCreation.TabStop = false;
            this.grpModelCreation.Text = "Model Creation";
            // 
            // radLargeGroup
            // 
            this.radLargeGroup.AutoCheck = false;
            this.radLargeGroup.AutoSize = true;
            this.radLargeGroup.Location = new System.Drawing.Point(19, 47);
            this.radLargeGroup.Name = "radLargeGroup";
            this.radLargeGroup.Size = new System.Drawing.Size(143, 17);
            this.radLargeGroup.TabIndex = 1;
            this.radLargeGroup.TabStop = true;
            this.radLargeGroup.Text = "Large Group (10 or more)";
            this.radLargeGroup.UseVisualStyleBackColor = true;
            this.radLargeGroup.Click += new System.EventHandler(this.radLargeGroup_Click);
            // 
            // radSmallGroup
            // 
            this.radSmallGroup.AutoCheck = false;
            this.radSmallGroup.AutoSize = true;
            this.radSmallGroup.Location = new System.Drawing.Point(19, 24);
            this.radSmallGroup.Name = "radSmallGroup";
            this.radSmallGroup.Size = new System.Drawing.Size(148, 17);
            this.radSmallGroup.TabIndex = 0;
            this.radSmallGroup.TabStop = true;
            this.radSmallGroup.Text = "Small Group (less than 10)";
            this.radSmallGroup.UseVisualStyleBackColor = true;
            this.radSmallGroup.Click += new System.EventHandler(this.radSmallGroup_Click);
            // 
            // chkModelPasswordProtect
            // 
            this.chkModelPasswordProtect.AutoCheck = false;
            this.chkModelPasswordProtect.AutoSize = true;
            this.chkModelPasswordProtect.Location = new System.Drawing.Point(19, 24);
            this.chkModelPasswordProtect.Name = "chkModelPasswordProtect";
            this.chkModelPasswordProtect.Size = new System.Drawing.Size(59, 17);
            this.chkModelPasswordProtect.TabIndex = 0;
            this.chkModelPasswordProtect.Text = "Enable";
            this.chkModelPasswordProtect.UseVisualStyleBackColor = true;
            this.chkModelPasswordProtect.Click += new System.EventHandler(this.chkModelPasswordProtect_Click);
            // 
            // btnChangePassword
            // 
            this.btnChangePassword.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnChangePassword.Location = new System.Drawing.Point(96, 20);
            this.btnChangePassword.Name = "btnChangePassword";
            this.btnChangePassword.Size = new System.Drawing.Size(110, 23);
            this.btnChangePassword.TabIndex = 1;
            this.btnChangePassword.Text = "Change Password";
            this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
            // 
            // mstMcModel
            // 
            this.mstMcModel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.mstMcModel.Location = new System.Drawing.Point(0, 0);
            this.mstMcModel.Name = "mstMcModel";
            this.mstMcModel.Size = new System.Drawing.Size(240, 24);
            this.mstMcModel.TabIndex = 0;
            this.mstMcModel.Text = "MenuStrip1";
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkModelPasswordProtect);
            this.groupBox1.Controls.Add(this.btnChangePassword);
            this.groupBox1.Location = new System.Drawing.Point(12, 310);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(215, 53);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Password Protection";
            // 
            // vTmcModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 373);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mstMcModel);
            this.Controls.Add(this.grpModelCreation);
            this.Controls.Add(this.grpModelComparison);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstMcModel;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vTmcModel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Model Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vTmcModel_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vTmcModel_FormClosed);
            this.Load += new System.EventHandler(this.vTmcModel_Load);
            this.Shown += new System.EventHandler(this.vTmcModel_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vTmcModel_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vTmcModel_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudStandardDev)).EndInit();
            this.grpModelComparison.ResumeLayout(false);
            this.grpModelComparison.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSensitivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNoiseLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFailSiteRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSpatialTolerance)).EndInit();
            this.grpModelCreation.ResumeLayout(false);
            this.grpModelCreation.PerformLayout();
            this.mstMcModel.ResumeLayout(false);
            this.mstMcModel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #region " Private Fields"

        private Label lblStandardDev;
        private GroupBox grpModelComparison;
        private Label Label6;
        private NumericUpDown nudFailSiteRadius;
        private GroupBox grpModelCreation;
        private RadioButton radLargeGroup;
        private RadioButton radSmallGroup;
        private Label lblDegreeNoiseLevel;
        private Label lblNoiseLevel;
        private NumericUpDown nudNoiseLevel;
        private Label Label4;
        private NumericUpDown nudSensitivity;
        private NumericUpDown nudStandardDev;
        private Label Label1;
        private CheckBox chkModelPasswordProtect;
        private Button btnChangePassword;
        private Label Label2;
        private Label Label3;
        private NumericUpDown nudSpatialTolerance;
        private CustomMenuStrip.cusMenuStrip mstMcModel;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuHelp;
        private GroupBox groupBox1;
        private GroupBox groupBox3;
        private GroupBox groupBox2;

        // Flag to determine when the form is fully shown.  Useful to ignore radSmallGroup_Click and radLargeGroup_Click events before showform completed.
        private bool p_FormShown;

        //Flag determines whether the nud value change was caused by changing the value in code (as opper to editting in the uu control)
        private bool p_nudValueChangedByCode;

        #endregion

        #region " Public Properties"
        public bool IradSmallGroup_Checked
        {
            set
            {
                radSmallGroup.Checked = value;
            }
        }

        public bool IradLargeGroup_Checked
        {
            set
            {
                radLargeGroup.Checked = value;
            }
        }

        public decimal InudSensitivity_Value
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudSensitivity.Value = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudSensitivity_Maximum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudSensitivity.Maximum = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudSensitivity_Minimum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudSensitivity.Minimum = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudStandardDev_Value
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudStandardDev.Value = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudStandardDev_Maximum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudStandardDev.Maximum = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudStandardDev_Minimum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudStandardDev.Minimum = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudSpatialTolerance_Value
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudSpatialTolerance.Value = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudSpatialTolerance_Maximum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudSpatialTolerance.Maximum = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudSpatialTolerance_Minimum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudSpatialTolerance.Minimum = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudNoiseLevel_Value
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudNoiseLevel.Value = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudNoiseLevel_Maximum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudNoiseLevel.Maximum = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudNoiseLevel_Minimum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event. Setting this flag gets around that.
                    this.nudNoiseLevel.Minimum = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public string IlblDegreeNoiseLevel_Text
        {
            set
            {
                this.lblDegreeNoiseLevel.Text = value;
            }
        }

        public decimal InudFailSiteRadius_Value
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event.   Setting this flag gets around that.
                    this.nudFailSiteRadius.Value = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudFailSiteRadius_Maximum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event.   Setting this flag gets around that.
                    this.nudFailSiteRadius.Maximum = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudFailSiteRadius_Minimum
        {
            set
            {
                try
                {
                    this.p_nudValueChangedByCode = true; // Setting the property to the same value will generate an event.   Setting this flag gets around that.
                    this.nudFailSiteRadius.Minimum = value;
                    this.p_nudValueChangedByCode = false;
                }
                catch
                {
                    this.p_nudValueChangedByCode = false;
                }
            }
        }

        public bool IchkPasswordProtection_Checked
        {
            set
            {
                this.chkModelPasswordProtect.Checked = value;
            }
        }

        #endregion

        #region " Constructor"

        public vTmcModel()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            this.Text = "Model Settings";
            ShowInTaskbar = false;
            nudSensitivity.MouseWheel += nudSensitivity_MouseWheel;
            nudStandardDev.MouseWheel += nudStandardDev_MouseWheel;
            nudSpatialTolerance.MouseWheel += nudSpatialTolerance_MouseWheel;
            nudNoiseLevel.MouseWheel += nudNoiseLevel_MouseWheel;
            nudFailSiteRadius.MouseWheel += nudFailSiteRadius_MouseWheel;
        }
        #endregion

        #region " vTmcModel_Load / Close"

        private void vTmcModel_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.KeyPreview = true;

                this.p_FormShown = false;
                setFormSizeAndLocation();

                Ixromex.npTmcModel.pTmcModel.g_FLoaded = true;

                if (npTmcUi.pTmcUi.g_FLoaded == true)
                {
                    npTmcUi.pTmcUi.g_Form.IbtnModelSettings_Checked = true;
                }

                Ixromex.npTmcModel.pTmcModel.SetIni_vTmcModel();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void setFormSizeAndLocation()
        {
            Point UiLocationPoint = new Point();
            Point ScreenPoint = new Point();
            try
            {
                if (Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize == true
                    && Ixromex.npTmcModel.pTmcModel.g_WindowTop >= 0 && Ixromex.npTmcModel.pTmcModel.g_WindowLeft >= 0
                    && Ixromex.npTmcModel.pTmcModel.g_WindowTop <= uMain.VUi.Height - this.Height && Ixromex.npTmcModel.pTmcModel.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = Ixromex.npTmcModel.pTmcModel.g_WindowTop;
                    this.Left = Ixromex.npTmcModel.pTmcModel.g_WindowLeft;
                }
                else
                {
                    UiLocationPoint.X = uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width;
                    UiLocationPoint.Y = uMain.VUi.IpanSlider_Top;
                    ScreenPoint = uMain.VUi.PointToScreen(UiLocationPoint);
                    this.Location = ScreenPoint;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void vTmcModel_Shown(object sender, System.EventArgs e)
        {
            this.p_FormShown = true;
        }

        private void vTmcModel_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Ixromex.npPassEntry.pPassEntry.g_FLoaded == true)
            {
                Ixromex.npPassEntry.pPassEntry.g_Form.Close();
            }
            if (Ixromex.npPassChange.pPassChange.g_FLoaded == true)
            {
                Ixromex.npPassChange.pPassChange.g_Form.Close();
            }
            Ixromex.npTmcModel.pTmcModel.g_WindowTop = this.Top;
            Ixromex.npTmcModel.pTmcModel.g_WindowLeft = this.Left;
        }

        private void vTmcModel_FormClosed(object sender, FormClosedEventArgs e)
        {
            Ixromex.npTmcModel.pTmcModel.g_FLoaded = false;

            if (npTmcUi.pTmcUi.g_FLoaded == true)
            {
                npTmcUi.pTmcUi.g_Form.IbtnModelSettings_Checked = false;
            }

            if (Ixromex.npPassEntry.pPassEntry.g_FLoaded == true)
            {
                Ixromex.npPassEntry.pPassEntry.g_Form.Close();
            }

            if (Ixromex.npPassChange.pPassChange.g_FLoaded == true)
            {
                Ixromex.npPassChange.pPassChange.g_Form.Close();
            }
        }

        private void vTmcModel_KeyDown(object sender, KeyEventArgs e)
        {
            Ixromex.nuUtility.uUtility.KeyIsDown(e);
        }

        private void vTmcModel_KeyPress(object sender, KeyPressEventArgs e)
        {
            Ixromex.nuUtility.uUtility.KeyIsPress(e);
        }
        #endregion

        #region " Control Events"

        private void radSmallGroup_Click(object sender, EventArgs e)
        {
            // Ignore any Small group click events before showform completed.  Only want click events after form is fully shown.
            if (this.p_FormShown == false)
            {
                return;
            }

            if (passwordProtectionEnabled() == true)
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_GroupSize(Ixromex.npTmcModel.pTmcModel.g_GroupSize);
            }
            else
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_GroupSize(Ixromex.npTmcModel.pTmcModel.E_GroupSize.smallGroup);
            }
        }

        private void radLargeGroup_Click(object sender, EventArgs e)
        {
            if (passwordProtectionEnabled() == true)
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_GroupSize(Ixromex.npTmcModel.pTmcModel.g_GroupSize);
            }
            else
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_GroupSize(Ixromex.npTmcModel.pTmcModel.E_GroupSize.largeGroup);
            }
        }

        private void nudSensitivity_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (this.nudSensitivity.Value >= this.nudSensitivity.Minimum + this.nudSensitivity.Increment)
                    {
                        this.nudSensitivity.Value = this.nudSensitivity.Value - this.nudSensitivity.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudSensitivity.Value <= this.nudSensitivity.Maximum - this.nudSensitivity.Increment)
                    {
                        this.nudSensitivity.Value = this.nudSensitivity.Value + this.nudSensitivity.Increment;
                    }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void nudSensitivity_ValueChanged(object sender, EventArgs e)
        {
            // Ignore events caused by changing the property's value in code vs. directly editting in the up/down ctrl's textbox.
            if (p_nudValueChangedByCode == true)
            {
                return;
            }

            if (passwordProtectionEnabled() == true)
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_SmallGroupSensitivity(Ixromex.npTmcModel.pTmcModel.g_SmallGroupSensitivity);
            }
            else
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_SmallGroupSensitivity((int)nudSensitivity.Value);
            }
        }

        private void nudStandardDev_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudStandardDev.Value >= nudStandardDev.Minimum + nudStandardDev.Increment)
                    {
                        nudStandardDev.Value = nudStandardDev.Value - nudStandardDev.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudStandardDev.Value <= nudStandardDev.Maximum - nudStandardDev.Increment)
                    {
                        nudStandardDev.Value = nudStandardDev.Value + nudStandardDev.Increment;
                    }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void nudStandardDev_ValueChanged(object sender, EventArgs e)
        {
            // Ignore events caused by changing the property's value in code vs. directly editting in the up/down ctrl's textbox.
            if (p_nudValueChangedByCode == true)
            {
                return;
            }

            if (passwordProtectionEnabled() == true)
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_LargeGroupStandardDev(Ixromex.npTmcModel.pTmcModel.g_LargeGroupStandardDev);
            }
            else
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_LargeGroupStandardDev(Convert.ToInt32(nudStandardDev.Value));
            }
        }

        private void nudSpatialTolerance_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudSpatialTolerance.Value >= nudSpatialTolerance.Minimum + nudSpatialTolerance.Increment)
                    {
                        nudSpatialTolerance.Value = nudSpatialTolerance.Value - nudSpatialTolerance.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudSpatialTolerance.Value <= nudSpatialTolerance.Maximum - nudSpatialTolerance.Increment)
                    {
                        nudSpatialTolerance.Value = nudSpatialTolerance.Value + nudSpatialTolerance.Increment;
                    }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void nudSpatialTolerance_ValueChanged(object sender, EventArgs e)
        {
            // Ignore events caused by changing the property's value in code vs. directly editting in the up/down ctrl's textbox.
            if (p_nudValueChangedByCode == true)
            {
                return;
            }

            if (passwordProtectionEnabled() == true)
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_SpatialTolerance(Ixromex.npTmcModel.pTmcModel.g_SpatialTolerance);
            }
            else
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_SpatialTolerance(Convert.ToInt32(nudSpatialTolerance.Value));
            }
        }

        private void nudNoiseLevel_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudNoiseLevel.Value >= nudNoiseLevel.Minimum + nudNoiseLevel.Increment)
                    {
                        nudNoiseLevel.Value = nudNoiseLevel.Value - nudNoiseLevel.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudNoiseLevel.Value <= nudNoiseLevel.Maximum - nudNoiseLevel.Increment)
                    {
                        nudNoiseLevel.Value = nudNoiseLevel.Value + nudNoiseLevel.Increment;
                    }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void nudNoiseLevel_ValueChanged(object sender, EventArgs e)
        {
            // Ignore events caused by changing the property's value in code vs. directly editting in the up/down ctrl's textbox.
            if (p_nudValueChangedByCode == true)
            {
                return;
            }

            if (passwordProtectionEnabled() == true)
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_NoiseLevel(Ixromex.npTmcModel.pTmcModel.g_NoiseLevel);
            }
            else
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_NoiseLevel(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_TempDelta((double)(double)(nudNoiseLevel.Value)));
            }
        }

        private void nudFailSiteRadius_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudFailSiteRadius.Value >= nudFailSiteRadius.Minimum + nudFailSiteRadius.Increment)
                    {
                        nudFailSiteRadius.Value = nudFailSiteRadius.Value - nudFailSiteRadius.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudFailSiteRadius.Value <= nudFailSiteRadius.Maximum - nudFailSiteRadius.Increment)
                    {
                        nudFailSiteRadius.Value = nudFailSiteRadius.Value + nudFailSiteRadius.Increment;
                    }
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void nudFailSiteRadius_ValueChanged(object sender, EventArgs e)
        {
            // Ignore events caused by changing the property's value in code. Only want to respond to events caused by directly editting in the up/down ctrl's textbox.
            if (p_nudValueChangedByCode == true)
            {
                return;
            }

            if (passwordProtectionEnabled() == true)
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_FailSiteRadius(Ixromex.npTmcModel.pTmcModel.g_FailSiteRadius);
            }
            else
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_FailSiteRadius(Convert.ToInt32(nudFailSiteRadius.Value));
            }
        }

        private bool passwordProtectionEnabled()
        {
            if (Ixromex.npTmcModel.pTmcModel.g_ModelPasswordProtect)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("Model settings are currently password protected. To allow changes, uncheck the Password Protect Settings box below.", "Change Model Settings");
                return true;
            }
            return false;
        }

        private void chkModelPasswordProtect_Click(object sender, EventArgs e)
        {
            Ixromex.npPassEntry.pPassEntry.Showform(uMain.VUi);
            if (Ixromex.npPassEntry.pPassEntry.g_PasswordEntered == true)
            {
                Ixromex.npPassEntry.pPassEntry.g_PasswordEntered = false;
                Ixromex.npTmcModel.pTmcModel.SetIni_ModelPasswordProtect(!Ixromex.npTmcModel.pTmcModel.g_ModelPasswordProtect);
            }
            else
            {
                Ixromex.npTmcModel.pTmcModel.SetIni_ModelPasswordProtect(Ixromex.npTmcModel.pTmcModel.g_ModelPasswordProtect);
            }

            if (npTmcUi.pTmcUi.g_FLoaded == true && npTmcUi.pTmcUi.g_Form.Ip_ProjectExists == true)
            {
                npTmcModel.pTmcModel.SaveINI_PasswordProtect(npTmcUi.pTmcUi.g_Form.Ip_ProjectFilename);
            }
        }

        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            Ixromex.npPassChange.pPassChange.Showform(uMain.VUi);
        }
        #endregion

        private void mnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Ixromex.nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_model_settings.html");
        }
    }
}
