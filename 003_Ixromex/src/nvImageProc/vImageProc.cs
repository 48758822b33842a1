/*
 * Tool window for choosing image-processing settings: a noise-reduction kernel, smoothing with
 * kernel size and strength, and frequency-based denoising with type and level. The radio buttons
 * and check boxes have AutoCheck off, so a click only sends the requested value to pImageProc
 * through a SetIni_ call, and the write-only I* properties are how the shown state gets back into
 * the controls. On load the form positions itself, sets pImageProc.g_FLoaded and checks the main
 * window's image-processing button, fills the combo boxes, then calls
 * pImageProc.SetIni_vImageProcessing. Closing saves the position and clears both marks.
 */
#pragma warning disable 28,114
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.nuUtility;
using Ixromex.npImageProc;
using Ixromex.npException;
using Ixromex.npUserPref;


namespace Ixromex.nvImageProc
{
    /// <summary>
    /// A fixed tool window with no taskbar entry; its Manual start position lets
    /// setFormSizeAndLocation decide where it appears.
    /// </summary>
    internal class vImageProc : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form is disposed even if releasing the
            // container throws.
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
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// GroupBox2 holds the noise-reduction radios, GroupBox1 the smoothing settings and
        /// groupBox3 the frequency-denoising settings.
        /// </summary>
        private System.Windows.Forms.GroupBox GroupBox2;
        private System.Windows.Forms.GroupBox GroupBox1;
        private System.Windows.Forms.CheckBox chkSmoothEnable;
        private System.Windows.Forms.ComboBox cboSmoothSize;
        private System.Windows.Forms.Label Label18;
        private System.Windows.Forms.NumericUpDown nudSmoothStrength;
        private System.Windows.Forms.Label Label14;
        private System.Windows.Forms.Label Label16;
        private System.Windows.Forms.RadioButton radNoise5x5Rect;
        private System.Windows.Forms.RadioButton radNoise3x3Cross;
        private System.Windows.Forms.RadioButton radNoise3x3Rect;
        private System.Windows.Forms.RadioButton radNoiseNone;
        private CustomMenuStrip.cusMenuStrip mstHistogram;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkFreqDenoiseEnable;
        private System.Windows.Forms.ComboBox cboFreqDenoiseType;
        private System.Windows.Forms.NumericUpDown nudFreqDenoiseLevel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.radNoiseNone = new System.Windows.Forms.RadioButton();
            this.radNoise5x5Rect = new System.Windows.Forms.RadioButton();
            this.radNoise3x3Cross = new System.Windows.Forms.RadioButton();
            this.radNoise3x3Rect = new System.Windows.Forms.RadioButton();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.chkSmoothEnable = new System.Windows.Forms.CheckBox();
            this.cboSmoothSize = new System.Windows.Forms.ComboBox();
            this.Label18 = new System.Windows.Forms.Label();
            this.nudSmoothStrength = new System.Windows.Forms.NumericUpDown();
            this.Label14 = new System.Windows.Forms.Label();
            this.Label16 = new System.Windows.Forms.Label();
            this.mstHistogram = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkFreqDenoiseEnable = new System.Windows.Forms.CheckBox();
            this.cboFreqDenoiseType = new System.Windows.Forms.ComboBox();
            this.nudFreqDenoiseLevel = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSmoothStrength)).BeginInit();
            this.mstHistogram.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreqDenoiseLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.radNoiseNone);
            this.GroupBox2.Controls.Add(this.radNoise5x5Rect);
            this.GroupBox2.Controls.Add(this.radNoise3x3Cross);
            this.GroupBox2.Controls.Add(this.radNoise3x3Rect);
            this.GroupBox2.Location = new System.Drawing.Point(12, 32);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(115, 104);
            this.GroupBox2.TabIndex = 0;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Noise Reduction";
            // 
            // radNoiseNone
            // 
            this.radNoiseNone.AutoCheck = false;
            this.radNoiseNone.AutoSize = true;
            this.radNoiseNone.Location = new System.Drawing.Point(16, 24);
            this.radNoiseNone.Name = "radNoiseNone";
            this.radNoiseNone.Size = new System.Drawing.Size(49, 17);
            this.radNoiseNone.TabIndex = 0;
            this.radNoiseNone.TabStop = true;
            this.radNoiseNone.Text = "none";
            this.radNoiseNone.UseVisualStyleBackColor = true;
            this.radNoiseNone.Click += new System.EventHandler(this.radNoiseNone_Click);
            // 
            // radNoise5x5Rect
            // 
            this.radNoise5x5Rect.AutoCheck = false;
            this.radNoise5x5Rect.AutoSize = true;
            this.radNoise5x5Rect.Location = new System.Drawing.Point(16, 78);
            this.radNoise5x5Rect.Name = "radNoise5x5Rect";
            this.radNoise5x5Rect.Size = new System.Drawing.Size(89, 17);
            this.radNoise5x5Rect.TabIndex = 3;
            this.radNoise5x5Rect.TabStop = true;
            this.radNoise5x5Rect.Text = "5x5 rectangle";
            this.radNoise5x5Rect.UseVisualStyleBackColor = true;
            this.radNoise5x5Rect.Click += new System.EventHandler(this.radNoise5x5Rect_Click);
            // 
            // radNoise3x3Cross
            // 
            this.radNoise3x3Cross.AutoCheck = false;
            this.radNoise3x3Cross.AutoSize = true;
            this.radNoise3x3Cross.Location = new System.Drawing.Point(16, 42);
            this.radNoise3x3Cross.Name = "radNoise3x3Cross";
            this.radNoise3x3Cross.Size = new System.Drawing.Size(70, 17);
            this.radNoise3x3Cross.TabIndex = 1;
            this.radNoise3x3Cross.TabStop = true;
            this.radNoise3x3Cross.Text = "3x3 cross";
            this.radNoise3x3Cross.UseVisualStyleBackColor = true;
            this.radNoise3x3Cross.Click += new System.EventHandler(this.radNoise3x3Cross_Click);
            // 
            // radNoise3x3Rect
            // 
            this.radNoise3x3Rect.AutoCheck = false;
            this.radNoise3x3Rect.AutoSize = true;
            this.radNoise3x3Rect.Location = new System.Drawing.Point(16, 60);
            this.radNoise3x3Rect.Name = "radNoise3x3Rect";
            this.radNoise3x3Rect.Size = new System.Drawing.Size(89, 17);
            this.radNoise3x3Rect.TabIndex = 2;
            this.radNoise3x3Rect.TabStop = true;
            this.radNoise3x3Rect.Text = "3x3 rectangle";
            this.radNoise3x3Rect.UseVisualStyleBackColor = true;
            this.radNoise3x3Rect.Click += new System.EventHandler(this.radNoise3x3Rect_Click);
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.chkSmoothEnable);
            this.GroupBox1.Controls.Add(this.cboSmoothSize);
            this.GroupBox1.Controls.Add(this.Label18);
            this.GroupBox1.Controls.Add(this.nudSmoothStrength);
            this.GroupBox1.Controls.Add(this.Label14);
            this.GroupBox1.Controls.Add(this.Label16);
            this.GroupBox1.Location = new System.Drawing.Point(133, 32);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(173, 104);
            this.GroupBox1.TabIndex = 1;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Image Smoothing";
            // 
            // chkSmoothEnable
            // 
            this.chkSmoothEnable.AutoCheck = false;
            this.chkSmoothEnable.AutoSize = true;
            this.chkSmoothEnable.Location = new System.Drawing.Point(11, 24);
            this.chkSmoothEnable.Name = "chkSmoothEnable";
            this.chkSmoothEnable.Size = new System.Drawing.Size(59, 17);
            this.chkSmoothEnable.TabIndex = 0;
            this.chkSmoothEnable.Text = "Enable";
            this.chkSmoothEnable.UseVisualStyleBackColor = true;
            this.chkSmoothEnable.Click += new System.EventHandler(this.chkSmoothEnable_Click);
            // 
            // cboSmoothSize
            // 
            this.cboSmoothSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSmoothSize.FormattingEnabled = true;
            this.cboSmoothSize.Location = new System.Drawing.Point(11, 65);
            this.cboSmoothSize.Name = "cboSmoothSize";
            this.cboSmoothSize.Size = new System.Drawing.Size(70, 21);
            this.cboSmoothSize.TabIndex = 1;
            this.cboSmoothSize.SelectionChangeCommitted += new System.EventHandler(this.cboSmoothSize_SelectionChangeCommitted);
            // 
            // Label18
            // 
            this.Label18.AutoSize = true;
            this.Label18.Location = new System.Drawing.Point(83, 68);
            this.Label18.Name = "Label18";
            this.Label18.Size = new System.Drawing.Size(20, 13);
            this.Label18.TabIndex = 3;
            this.Label18.Text = "pix";
            this.Label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudSmoothStrength
            // 
            this.nudSmoothStrength.Location = new System.Drawing.Point(119, 66);
            this.nudSmoothStrength.Maximum = new decimal(new int[] {5, 0, 0, 0});
            this.nudSmoothStrength.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudSmoothStrength.Name = "nudSmoothStrength";
            this.nudSmoothStrength.Size = new System.Drawing.Size(40, 20);
            this.nudSmoothStrength.TabIndex = 2;
            this.nudSmoothStrength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSmoothStrength.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudSmoothStrength.Value = new decimal(new int[] {2, 0, 0, 0});
            this.nudSmoothStrength.ValueChanged += new System.EventHandler(this.nudSmoothStrength_ValueChanged);
            // 
            // Label14
            // 
            this.Label14.AutoSize = true;
            this.Label14.Location = new System.Drawing.Point(8, 49);
            this.Label14.Name = "Label14";
            this.Label14.Size = new System.Drawing.Size(58, 13);
            this.Label14.TabIndex = 1;
            this.Label14.Text = "Matrix Size";
            // 
            // Label16
            // 
            this.Label16.AutoSize = true;
            this.Label16.Location = new System.Drawing.Point(116, 50);
            this.Label16.Name = "Label16";
            this.Label16.Size = new System.Drawing.Size(47, 13);
            this.Label16.TabIndex = 4;
            this.Label16.Text = "Strength";
            // 
            // mstHistogram
            // 
            this.mstHistogram.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuFile, this.mnuHelp});
            this.mstHistogram.Location = new System.Drawing.Point(0, 0);
            this.mstHistogram.Name = "mstHistogram";
            this.mstHistogram.Size = new System.Drawing.Size(318, 24);
            this.mstHistogram.TabIndex = 0;
            this.mstHistogram.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuExit});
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
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkFreqDenoiseEnable);
            this.groupBox3.Controls.Add(this.cboFreqDenoiseType);
            this.groupBox3.Controls.Add(this.nudFreqDenoiseLevel);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(12, 142);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(187, 104);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Frequency-Based Denoising";
            // 
            // chkFreqDenoiseEnable
            // 
            this.chkFreqDenoiseEnable.AutoCheck = false;
            this.chkFreqDenoiseEnable.AutoSize = true;
            this.chkFreqDenoiseEnable.Location = new System.Drawing.Point(11, 24);
            this.chkFreqDenoiseEnable.Name = "chkFreqDenoiseEnable";
            this.chkFreqDenoiseEnable.Size = new System.Drawing.Size(59, 17);
            this.chkFreqDenoiseEnable.TabIndex = 0;
            this.chkFreqDenoiseEnable.Text = "Enable";
            this.chkFreqDenoiseEnable.UseVisualStyleBackColor = true;
            this.chkFreqDenoiseEnable.Click += new System.EventHandler(this.chkFreqDenoiseEnable_Click);
            // 
            // cboFreqDenoiseType
            // 
            this.cboFreqDenoiseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFreqDenoiseType.FormattingEnabled = true;
            this.cboFreqDenoiseType.Location = new System.Drawing.Point(11, 65);
            this.cboFreqDenoiseType.Name = "cboFreqDenoiseType";
            this.cboFreqDenoiseType.Size = new System.Drawing.Size(100, 21);
            this.cboFreqDenoiseType.TabIndex = 1;
            this.cboFreqDenoiseType.SelectionChangeCommitted += new System.EventHandler(this.cboFreqDenoiseType_SelectionChangeCommitted);
            // 
            // nudFreqDenoiseLevel
            // 
            this.nudFreqDenoiseLevel.Location = new System.Drawing.Point(132, 66);
            this.nudFreqDenoiseLevel.Maximum = new decimal(new int[] {10, 0, 0, 0});
            this.nudFreqDenoiseLevel.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudFreqDenoiseLevel.Name = "nudFreqDenoiseLevel";
            this.nudFreqDenoiseLevel.Size = new System.Drawing.Size(40, 20);
            this.nudFreqDenoiseLevel.TabIndex = 2;
            this.nudFreqDenoiseLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudFreqDenoiseLevel.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudFreqDenoiseLevel.Value = new decimal(new int[] {2, 0, 0, 0});
            this.nudFreqDenoiseLevel.ValueChanged += new System.EventHandler(this.nudFreqDenoiseLevel_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Noise Type";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(129, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Level";
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 254);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(294, 46);
            this.label1.TabIndex = 16;
            this.label1.Text =
                "Caution: Applying image processing (especially Frequency-Based Denoising) to real-time captured images may reduce the image processing rate significantly.";
            // 
            // vImageProc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(318, 309);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.mstHistogram);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstHistogram;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vImageProc";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Image Processing";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vImageProc_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vImageProc_FormClosed);
            this.Load += new System.EventHandler(this.vImageProc_Load);
            this.Shown += new System.EventHandler(this.vImageProc_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vImageProc_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vImageProc_KeyPress);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSmoothStrength)).EndInit();
            this.mstHistogram.ResumeLayout(false);
            this.mstHistogram.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFreqDenoiseLevel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region  Variables 

        /// <summary>
        /// Set only by the Shown event; radNoiseNone_Click ignores clicks that arrive while it is
        /// still false.
        /// </summary>
        private bool p_FormShown;
        /// <summary>
        /// True while a property setter changes a NumericUpDown from code, so the ValueChanged
        /// handlers do not write that value back to pImageProc. Both NumericUpDown controls share
        /// this one flag.
        /// </summary>
        private bool p_nudValueChangedByCode;

        #endregion

        #region  Initializations.............................................

        /// <summary>  Constructor. </summary>
        public vImageProc()
        {
            //This call is required by the Windows Form Designer.
            p_FormShown = false;
            InitializeComponent();
            //Add any initialization after the InitializeComponent() call
            Text = "Image Processing";
            ShowInTaskbar = false;  // MUST USE THIS INSTEAD OF UsageMode ShowTaskBar PROPERTY
                                    // BECAUSE IT WILL CAUSE FORM NOACTIVE (CREATED BY VB.NET IS ALWAYS ACTIVE).
            nudSmoothStrength.MouseWheel += nudSmoothStrength_MouseWheel;
        }

        #endregion

        #region  Load.......................................................

        private void vImageProc_Load(object sender, System.EventArgs e)
        {
            try
            {
                KeyPreview = true;
                setFormSizeAndLocation();
                // Marks the window as open and checks the main window's image-processing button;
                // FormClosed undoes both.
                pImageProc.g_FLoaded = true;
                uMain.VUi.IbtnImageProcessing_Checked = true;
                // The combo boxes get their items before SetIni_vImageProcessing runs, so any
                // SelectedIndex pushed through the properties during that call has an item to
                // select. Setting an index on an empty ComboBox throws
                // ArgumentOutOfRangeException.
                populateControls();
                pImageProc.SetIni_vImageProcessing();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #region Register Size and Location.........................

        /// <summary>
        /// Restores the saved corner when position memory is on and that corner keeps the whole
        /// form inside the main window's size; otherwise places the form beside the main window's
        /// slider panel.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            Point p;
            Point q;

            p = new Point();
            q = new Point();

            try
            {
                // Example: with a main window 1000 wide and this form 318 wide, a saved left of
                // 700 fails (700 > 682) and the slider placement is used. A saved value of -1
                // fails as well.
                if (pUserPref.g_RemWindowLocAndSize
                && pImageProc.g_WindowTop >= 0
                && pImageProc.g_WindowLeft >= 0
                && pImageProc.g_WindowTop <= uMain.VUi.Height - Height
                && pImageProc.g_WindowLeft <= uMain.VUi.Width - Width)
                {
                    Top = pImageProc.g_WindowTop;
                    Left = pImageProc.g_WindowLeft;
                }
                else
                {
                    // The point is the slider panel's top-right corner in the main window's client
                    // coordinates, so it is converted to screen coordinates before it becomes this
                    // form's Location.
                    p = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    q = uMain.VUi.PointToScreen(p);
                    Location = q;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion

        private void vImageProc_Shown(object sender, System.EventArgs e)
        {
            p_FormShown = true;
        }

        #endregion

        #region  Unload...................................................

        /// <summary>
        /// Top and Left are read here, while the window still has its position, so the next load
        /// can restore it.
        /// </summary>
        private void vImageProc_FormClosing(object sender, FormClosingEventArgs e)
        {
            pImageProc.g_WindowTop = Top;
            pImageProc.g_WindowLeft = Left;
        }

        private void vImageProc_FormClosed(object sender, FormClosedEventArgs e)
        {
            pImageProc.g_FLoaded = false;
            uMain.VUi.IbtnImageProcessing_Checked = false;
        }

        #endregion

        #region  Keyboard.................................................

        /// <summary>
        /// KeyPreview lets the form see key events before the focused control, and they are
        /// forwarded to the shared uUtility handlers.
        /// </summary>
        private void vImageProc_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vImageProc_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        #endregion

        #region  Ini processing............................................

        /// <summary>
        /// Item order must follow the numeric values of E_SmoothKernel and E_FreqDenoiseType,
        /// because the SelectionChangeCommitted handlers cast SelectedIndex straight to those
        /// enums: index 0, "3 x 3", becomes E_SmoothKernel value 0.
        /// </summary>
        private void populateControls()
        {
            cboSmoothSize.Items.Clear();
            cboSmoothSize.Items.Add("3 x 3");
            cboSmoothSize.Items.Add("5 x 5");
            cboSmoothSize.Items.Add("7 x 7");
            cboSmoothSize.Items.Add("9 x 9");

            cboFreqDenoiseType.Items.Clear();
            cboFreqDenoiseType.Items.Add("Gaussian");
            cboFreqDenoiseType.Items.Add("Neighbor");
            cboFreqDenoiseType.Items.Add("Mean Square");
        }

        /// <summary>
        /// With AutoCheck off the radio does not check itself; the new choice shows only once
        /// INoiseReduction is set.
        /// </summary>
        private void radNoiseNone_Click(object sender, EventArgs e)
        {
            if (!p_FormShown) return;
            pImageProc.SetIni_NoiseReduction(pImageProc.E_NoiseReduction.none);
        }

        private void radNoise3x3Cross_Click(object sender, EventArgs e)
        {
            pImageProc.SetIni_NoiseReduction(pImageProc.E_NoiseReduction._3x3Cross);
        }

        private void radNoise3x3Rect_Click(object sender, EventArgs e)
        {
            pImageProc.SetIni_NoiseReduction(pImageProc.E_NoiseReduction._3x3Rect);
        }

        private void radNoise5x5Rect_Click(object sender, EventArgs e)
        {
            pImageProc.SetIni_NoiseReduction(pImageProc.E_NoiseReduction._5x5Rect);
        }

        /// <summary>
        /// Sends the inverse of pImageProc's stored flag rather than the box's own state, which
        /// changes only through IchkSmoothEnable_Checked.
        /// </summary>
        private void chkSmoothEnable_Click(object sender, EventArgs e)
        {
            pImageProc.SetIni_SmoothEnable(!pImageProc.g_SmoothEnable);
        }

        /// <summary>
        /// SelectionChangeCommitted fires for user selections, not when code sets SelectedIndex
        /// through the properties, so pushed values are not sent back.
        /// </summary>
        private void cboSmoothSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pImageProc.SetIni_SmoothSize((pImageProc.E_SmoothKernel) cboSmoothSize.SelectedIndex);
        }

        /// <summary>
        /// Replaces the default wheel step: each event moves one Increment in the wheel's
        /// direction, whatever the Delta size, and only if the result stays in range. With Minimum
        /// 1 and Increment 1, a downward turn at 2 gives 1; at 1 the test 1 &gt;= 2 fails and
        /// nothing changes. Setting Handled stops the control from also applying its own step.
        /// </summary>
        private void nudSmoothStrength_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudSmoothStrength.Value >= nudSmoothStrength.Minimum + nudSmoothStrength.Increment)
                        nudSmoothStrength.Value = nudSmoothStrength.Value - nudSmoothStrength.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudSmoothStrength.Value <= nudSmoothStrength.Maximum - nudSmoothStrength.Increment)
                        nudSmoothStrength.Value = nudSmoothStrength.Value + nudSmoothStrength.Increment;
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Wheel, arrow or typed changes reach pImageProc as an int; changes made through the
        /// property setters are skipped by the guard.
        /// </summary>
        private void nudSmoothStrength_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            pImageProc.SetIni_SmoothStrength((int)nudSmoothStrength.Value);
        }

        /// <summary>
        /// Like chkSmoothEnable_Click, this sends the inverse of pImageProc.g_FreqDenoiseEnable.
        /// </summary>
        private void chkFreqDenoiseEnable_Click(object sender, EventArgs e)
        {
            pImageProc.SetIni_FreqDenoiseEnable(!pImageProc.g_FreqDenoiseEnable);
        }

        private void cboFreqDenoiseType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pImageProc.SetIni_FreqDenoiseType(
                (pImageProc.E_FreqDenoiseType)cboFreqDenoiseType.SelectedIndex);
        }

        private void nudFreqDenoiseLevel_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudFreqDenoiseLevel.Value >= nudFreqDenoiseLevel.Minimum + nudFreqDenoiseLevel.Increment)
                        nudFreqDenoiseLevel.Value = nudFreqDenoiseLevel.Value - nudFreqDenoiseLevel.Increment;
                }
                else if (e.Delta > 0)
                {
                    if (nudFreqDenoiseLevel.Value <= nudFreqDenoiseLevel.Maximum - nudFreqDenoiseLevel.Increment)
                        nudFreqDenoiseLevel.Value = nudFreqDenoiseLevel.Value + nudFreqDenoiseLevel.Increment;
                }
                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void nudFreqDenoiseLevel_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            pImageProc.SetIni_FreqDenoiseLevel((int)nudFreqDenoiseLevel.Value);
        }

        #endregion

        #region  Property.................................................

        /// <summary>
        /// Checks exactly one radio for each of the four listed values; any other value leaves all
        /// four unchecked.
        /// </summary>
        public pImageProc.E_NoiseReduction INoiseReduction {
            set {
                radNoiseNone.Checked = (value == pImageProc.E_NoiseReduction.none);
                radNoise3x3Cross.Checked = (value == pImageProc.E_NoiseReduction._3x3Cross);
                radNoise3x3Rect.Checked = (value == pImageProc.E_NoiseReduction._3x3Rect);
                radNoise5x5Rect.Checked = (value == pImageProc.E_NoiseReduction._5x5Rect);
            }
        }

        public bool IchkSmoothEnable_Checked {
            set { chkSmoothEnable.Checked = value; }
        }

        public int IcboSmoothKernelSize_SelectedIndex {
            set { cboSmoothSize.SelectedIndex = value; }
        }

        /// <summary>
        /// A value outside Minimum..Maximum makes NumericUpDown throw ArgumentOutOfRangeException;
        /// the catch only lowers the guard, so the old value stays and no error surfaces.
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
        /// Lowering Maximum below the current Value clamps Value and raises ValueChanged, which the
        /// guard keeps from reaching pImageProc.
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
        /// Raising Minimum above the current Value clamps it upward in the same guarded way.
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

        public bool IchkFreqDenoiseEnable_Checked {
            set { chkFreqDenoiseEnable.Checked = value; }
        }

        public int IcboFreqDenoiseType_SelectedIndex {
            set { cboFreqDenoiseType.SelectedIndex = value; }
        }

        /// <summary>
        /// Same guarded pattern as InudSmoothStrength_Value, for the frequency-denoising level.
        /// </summary>
        public decimal InudFreqDenoiseLevel_Value {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudFreqDenoiseLevel.Value = value;
                    p_nudValueChangedByCode = false;
                } catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Same clamping guard as InudSmoothStrength_Maximum.
        /// </summary>
        public decimal InudFreqDenoiseLevel_Maximum {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudFreqDenoiseLevel.Maximum = value;
                    p_nudValueChangedByCode = false;
                } catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Same clamping guard as InudSmoothStrength_Minimum.
        /// </summary>
        public decimal InudFreqDenoiseLevel_Minimum {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudFreqDenoiseLevel.Minimum = value;
                    p_nudValueChangedByCode = false;
                } catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        #endregion

        /// <summary>
        /// Closing from the menu runs the same FormClosing and FormClosed handlers as any other
        /// close.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close ();
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // Opens the image-processing topic in the application's help file.
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tools_image_process.html");
        }
    }
}
