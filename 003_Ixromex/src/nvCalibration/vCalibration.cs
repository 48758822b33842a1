/*
 * Runs a calibration dialog for the camera image pipeline. It switches each correction stage on or
 * off, collects averaged raw frames into a NUC average that is written as a raw .imb file, and
 * creates, opens, saves, shows and edits the factory bad-pixel mask. Almost all of its state lives
 * in static fields of pCalibration, uCal, uPalette and pUniformity. Load copies that state into
 * the controls, and each click writes the new value back before the control is refreshed from it.
 * Load takes a snapshot of the camera temperature range, which raw-data mode overwrites;
 * FormClosing frees the collected NUC buffers, and FormClosed restores the range and forces
 * several stages back on. The public setters let other code push values into the controls, and the
 * numeric setters raise p_nudValueChangedByCode so that the ValueChanged handlers do not write
 * those values back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ixromex.nvCalibration
{
  internal class vCalibration : System.Windows.Forms.Form
  {
    /// <summary>
    /// Holds one 16-bit unsigned MIL buffer handle for each Add Image click, in the order the
    /// clicks came. The field is static, so the list belongs to the class rather than to one open
    /// dialog. freeNucList empties it when the user clears the images and when the form closes. The
    /// count is shown in lblNucImages, and showSaveNucAvgDialog divides by that count when it
    /// averages.
    /// </summary>
    private static List<Matrox.MatroxImagingLibrary.MIL_ID> list_milNucU16 = new List<Matrox.MatroxImagingLibrary.MIL_ID>();

    /// <summary>
    /// While true, the ValueChanged handlers of nudNucSingleDetTemp, nudBprMeanDev,
    /// nudBprLeftColumns and nudBprLeftColMeanDev return at once. The numeric property setters at
    /// the end of the class set it around each change they make. Without it, pushing a value into a
    /// control from code would call the SetIni_ method and store the same value a second time.
    /// </summary>
    private bool p_nudValueChangedByCode;
    /// <summary>
    /// Detector temperature index taken from nudNucBbDetTemp, where -1 means none chosen.
    /// btnAddNucImage_Click refuses to add an image while it is -1. showSaveNucAvgDialog puts it
    /// into the folder name as DetTemp{n}.
    /// </summary>
    private int p_NucBbDetTemp = -1;
    /// <summary>
    /// -1 means none chosen, 0 means Low and 1 means High. The value selects the NucLowBBtemp or
    /// NucHiBBtemp file name.
    /// </summary>
    private int p_NucBbTemp = -1;
    /// <summary>
    /// Camera range maximum in Celsius, captured in vCalibration_Load before raw-data mode can
    /// replace it with the full 16-bit span. set_RawData(false) and vCalibration_FormClosed copy it
    /// back into uCal and the palette limits.
    /// </summary>
    private int p_PrevCameraRangeMax;
    /// <summary>
    /// Minimum counterpart of p_PrevCameraRangeMax, captured and restored at the same points.
    /// </summary>
    private int p_PrevCameraRangeMin;

    #region Windows Form Designer generated code

    /// <summary>
    /// Builds the controls, then hooks three spin boxes to wheel handlers that move exactly one
    /// Increment per wheel event and stay inside Minimum..Maximum. These handlers are attached here
    /// in code, not in InitializeComponent.
    /// </summary>
    public vCalibration() : base()
    {

      //This call is required by the Windows Form Designer.
      InitializeComponent();
      Text = "Calibration";
      ShowInTaskbar = false;
      // Same wheel rule as the other two spin boxes: one step per event, and no step that would
      // leave the allowed range.
      nudNucSingleDetTemp.MouseWheel += nudNucSingleDetTemp_MouseWheel;
      nudNucBbDetTemp.MouseWheel += nudNucBbDetTemp_MouseWheel;
      nudBprMeanDev.MouseWheel += nudBprMeanDev_MouseWheel;
    }

    //Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
      // Only a true disposing call releases the designer component container; the base Form
      // disposal runs in either case.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.  
    //Do not modify it using the code editor.
    private CustomMenuStrip.cusMenuStrip mstCalibration;
    private System.Windows.Forms.ToolStripMenuItem ExportToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem mnuExit;
    private System.Windows.Forms.CheckBox chkLookupEnable;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox8;
    private System.Windows.Forms.RadioButton radNucInterpolated;
    private System.Windows.Forms.Label label28;
    /// <summary>
    /// Declared internal rather than private like its neighbours, so code elsewhere in the assembly
    /// can reach this spin box directly.
    /// </summary>
    internal System.Windows.Forms.NumericUpDown nudNucSingleDetTemp;
    private System.Windows.Forms.RadioButton radNucSingle;
    private System.Windows.Forms.Label lblNucImages;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.NumericUpDown nudNucBbDetTemp;
    private System.Windows.Forms.GroupBox groupBox7;
    private System.Windows.Forms.RadioButton radNucBbLow;
    private System.Windows.Forms.RadioButton radNucBbHi;
    private System.Windows.Forms.CheckBox chkEnableNuc;
    private System.Windows.Forms.Button btnAddNucImage;
    private System.Windows.Forms.Button btnOpenBprMask;
    private System.Windows.Forms.CheckBox chkBprEnable;
    private System.Windows.Forms.Button btnSaveBprMask;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Button btnCreateBprMask;
    private System.Windows.Forms.Label lblBprCount;
    private System.Windows.Forms.CheckBox chkFlipImageEnable;
    private System.Windows.Forms.CheckBox chkLensSpanOffsetEnable;
    private System.Windows.Forms.CheckBox chkTouchupEnable;
    private System.Windows.Forms.CheckBox chkBackgroundCompEnable;
    private System.Windows.Forms.Label lblStrayEnergy;
    private System.Windows.Forms.Label lblBackgroundEnergy;
    private System.Windows.Forms.CheckBox chkStrayCompEnable;
    private System.Windows.Forms.CheckBox chkRawData;
    private System.Windows.Forms.Button btnCancelShowBpr;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.RadioButton radAddBadPixels;
    private System.Windows.Forms.RadioButton radRemoveBadPixels;
    private System.Windows.Forms.RadioButton radNoChange;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button btnUncheckAllCalSteps;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.CheckBox chkShowBprMask;
    private System.Windows.Forms.Button btnSaveNucAverage;
    private System.Windows.Forms.Button btnClearNucImages;
    private System.Windows.Forms.GroupBox groupBox6;
    private System.Windows.Forms.GroupBox groupBox9;
    private System.Windows.Forms.GroupBox groupBox10;
    private System.Windows.Forms.RadioButton radBlack;
    private System.Windows.Forms.RadioButton radWhite;
    private System.Windows.Forms.CheckBox chkBadRowColEnable;
    private System.Windows.Forms.CheckBox chkUnifCorrectEnable;
    private System.Windows.Forms.CheckBox chkLensCal;
    private System.Windows.Forms.GroupBox groupBox11;
    private System.Windows.Forms.NumericUpDown nudBprMeanDev;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.Label lblDegree0;
    private System.Windows.Forms.GroupBox groupBox12;
    private System.Windows.Forms.NumericUpDown nudBprLeftColMeanDev;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.NumericUpDown nudBprLeftColumns;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.GroupBox groupBox13;
    private System.Windows.Forms.ComboBox cboBprConvFilterSize;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.ComboBox cboBprRankFilterSize;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Button btnRestoreDefaults;
    /// <summary>
    /// Designer layout. Every stage checkbox and radio button has AutoCheck = false, so a click
    /// does not change Checked by itself; each Click handler sets Checked from the shared setting.
    /// The decimal literals use System.Decimal's bit layout: {1,0,0,-2147483648} is -1 (sign bit
    /// set), {1,0,0,65536} is 0.1 (scale 1) and {1,0,0,131072} is 0.01 (scale 2). So both
    /// detector-temperature boxes allow -1 to 4, and nudNucBbDetTemp starts at -1, matching
    /// p_NucBbDetTemp. KeyPreview lets the form's key handlers see keystrokes first.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
      this.mstCalibration = new CustomMenuStrip.cusMenuStrip();
      this.ExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
      this.chkLookupEnable = new System.Windows.Forms.CheckBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btnClearNucImages = new System.Windows.Forms.Button();
      this.btnSaveNucAverage = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.groupBox8 = new System.Windows.Forms.GroupBox();
      this.radNucInterpolated = new System.Windows.Forms.RadioButton();
      this.label28 = new System.Windows.Forms.Label();
      this.nudNucSingleDetTemp = new System.Windows.Forms.NumericUpDown();
      this.radNucSingle = new System.Windows.Forms.RadioButton();
      this.lblNucImages = new System.Windows.Forms.Label();
      this.label27 = new System.Windows.Forms.Label();
      this.nudNucBbDetTemp = new System.Windows.Forms.NumericUpDown();
      this.groupBox7 = new System.Windows.Forms.GroupBox();
      this.radNucBbLow = new System.Windows.Forms.RadioButton();
      this.radNucBbHi = new System.Windows.Forms.RadioButton();
      this.btnAddNucImage = new System.Windows.Forms.Button();
      this.chkEnableNuc = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.groupBox11 = new System.Windows.Forms.GroupBox();
      this.groupBox13 = new System.Windows.Forms.GroupBox();
      this.cboBprConvFilterSize = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label7 = new System.Windows.Forms.Label();
      this.cboBprRankFilterSize = new System.Windows.Forms.ComboBox();
      this.label8 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.groupBox12 = new System.Windows.Forms.GroupBox();
      this.nudBprLeftColMeanDev = new System.Windows.Forms.NumericUpDown();
      this.label13 = new System.Windows.Forms.Label();
      this.label15 = new System.Windows.Forms.Label();
      this.nudBprLeftColumns = new System.Windows.Forms.NumericUpDown();
      this.label11 = new System.Windows.Forms.Label();
      this.nudBprMeanDev = new System.Windows.Forms.NumericUpDown();
      this.label20 = new System.Windows.Forms.Label();
      this.lblDegree0 = new System.Windows.Forms.Label();
      this.groupBox9 = new System.Windows.Forms.GroupBox();
      this.groupBox10 = new System.Windows.Forms.GroupBox();
      this.radBlack = new System.Windows.Forms.RadioButton();
      this.radWhite = new System.Windows.Forms.RadioButton();
      this.chkShowBprMask = new System.Windows.Forms.CheckBox();
      this.btnCancelShowBpr = new System.Windows.Forms.Button();
      this.groupBox6 = new System.Windows.Forms.GroupBox();
      this.btnCreateBprMask = new System.Windows.Forms.Button();
      this.btnOpenBprMask = new System.Windows.Forms.Button();
      this.btnSaveBprMask = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.radNoChange = new System.Windows.Forms.RadioButton();
      this.radAddBadPixels = new System.Windows.Forms.RadioButton();
      this.radRemoveBadPixels = new System.Windows.Forms.RadioButton();
      this.lblBprCount = new System.Windows.Forms.Label();
      this.label22 = new System.Windows.Forms.Label();
      this.chkBprEnable = new System.Windows.Forms.CheckBox();
      this.chkFlipImageEnable = new System.Windows.Forms.CheckBox();
      this.chkLensSpanOffsetEnable = new System.Windows.Forms.CheckBox();
      this.chkTouchupEnable = new System.Windows.Forms.CheckBox();
      this.chkBackgroundCompEnable = new System.Windows.Forms.CheckBox();
      this.lblStrayEnergy = new System.Windows.Forms.Label();
      this.lblBackgroundEnergy = new System.Windows.Forms.Label();
      this.chkStrayCompEnable = new System.Windows.Forms.CheckBox();
      this.chkRawData = new System.Windows.Forms.CheckBox();
      this.label3 = new System.Windows.Forms.Label();
      this.btnUncheckAllCalSteps = new System.Windows.Forms.Button();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.chkLensCal = new System.Windows.Forms.CheckBox();
      this.chkUnifCorrectEnable = new System.Windows.Forms.CheckBox();
      this.chkBadRowColEnable = new System.Windows.Forms.CheckBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.groupBox5 = new System.Windows.Forms.GroupBox();
      this.btnRestoreDefaults = new System.Windows.Forms.Button();
      this.mstCalibration.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.groupBox8.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.nudNucSingleDetTemp).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.nudNucBbDetTemp).BeginInit();
      this.groupBox7.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox11.SuspendLayout();
      this.groupBox13.SuspendLayout();
      this.groupBox12.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.nudBprLeftColMeanDev).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.nudBprLeftColumns).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.nudBprMeanDev).BeginInit();
      this.groupBox9.SuspendLayout();
      this.groupBox10.SuspendLayout();
      this.groupBox6.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.groupBox5.SuspendLayout();
      this.SuspendLayout();
      //
      //mstCalibration
      //
      this.mstCalibration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ExportToolStripMenuItem });
      this.mstCalibration.Location = new System.Drawing.Point(0, 0);
      this.mstCalibration.Name = "mstCalibration";
      this.mstCalibration.Size = new System.Drawing.Size(920, 24);
      this.mstCalibration.TabIndex = 2;
      this.mstCalibration.Text = "MenuStrip1";
      //
      //ExportToolStripMenuItem
      //
      this.ExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuExit });
      this.ExportToolStripMenuItem.Name = "ExportToolStripMenuItem";
      this.ExportToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
      this.ExportToolStripMenuItem.Text = "&File";
      //
      //mnuExit
      //
      this.mnuExit.Name = "mnuExit";
      this.mnuExit.Size = new System.Drawing.Size(93, 22);
      this.mnuExit.Text = "E&xit";
      this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
      //
      //chkLookupEnable
      //
      this.chkLookupEnable.AutoCheck = false;
      this.chkLookupEnable.AutoSize = true;
      this.chkLookupEnable.BackColor = System.Drawing.SystemColors.Control;
      this.chkLookupEnable.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkLookupEnable.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkLookupEnable.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkLookupEnable.Location = new System.Drawing.Point(222, 26);
      this.chkLookupEnable.Name = "chkLookupEnable";
      this.chkLookupEnable.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkLookupEnable.Size = new System.Drawing.Size(89, 18);
      this.chkLookupEnable.TabIndex = 84;
      this.chkLookupEnable.Text = "Lookup Table";
      this.chkLookupEnable.UseVisualStyleBackColor = false;
      this.chkLookupEnable.Click += new System.EventHandler(this.chkLookupEnable_Click);
      //
      //groupBox1
      //
      this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
      this.groupBox1.Controls.Add(this.btnClearNucImages);
      this.groupBox1.Controls.Add(this.btnSaveNucAverage);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.groupBox8);
      this.groupBox1.Controls.Add(this.lblNucImages);
      this.groupBox1.Controls.Add(this.label27);
      this.groupBox1.Controls.Add(this.nudNucBbDetTemp);
      this.groupBox1.Controls.Add(this.groupBox7);
      this.groupBox1.Controls.Add(this.btnAddNucImage);
      this.groupBox1.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.groupBox1.Location = new System.Drawing.Point(12, 178);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
      this.groupBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.groupBox1.Size = new System.Drawing.Size(312, 221);
      this.groupBox1.TabIndex = 67;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "NUC";
      //
      //btnClearNucImages
      //
      this.btnClearNucImages.BackColor = System.Drawing.SystemColors.Control;
      this.btnClearNucImages.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnClearNucImages.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.btnClearNucImages.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnClearNucImages.Location = new System.Drawing.Point(180, 135);
      this.btnClearNucImages.Name = "btnClearNucImages";
      this.btnClearNucImages.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnClearNucImages.Size = new System.Drawing.Size(120, 23);
      this.btnClearNucImages.TabIndex = 85;
      this.btnClearNucImages.Text = "Clear NUC Images";
      this.btnClearNucImages.UseVisualStyleBackColor = true;
      this.btnClearNucImages.Click += new System.EventHandler(this.btnClearNucImages_Click);
      //
      //btnSaveNucAverage
      //
      this.btnSaveNucAverage.BackColor = System.Drawing.SystemColors.Control;
      this.btnSaveNucAverage.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnSaveNucAverage.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.btnSaveNucAverage.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnSaveNucAverage.Location = new System.Drawing.Point(180, 169);
      this.btnSaveNucAverage.Name = "btnSaveNucAverage";
      this.btnSaveNucAverage.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnSaveNucAverage.Size = new System.Drawing.Size(120, 23);
      this.btnSaveNucAverage.TabIndex = 84;
      this.btnSaveNucAverage.Text = "Save NUC Average";
      this.btnSaveNucAverage.UseVisualStyleBackColor = true;
      this.btnSaveNucAverage.Click += new System.EventHandler(this.btnSaveNucAverage_Click);
      //
      //label2
      //
      this.label2.Location = new System.Drawing.Point(11, 137);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(154, 79);
      this.label2.TabIndex = 83;
      this.label2.Text = "Note: To add a NUC image, Raw Data Enable must be checked and Image Averaging mus" + "t be enabled and set to 32 images.";
      //
      //groupBox8
      //
      this.groupBox8.Controls.Add(this.radNucInterpolated);
      this.groupBox8.Controls.Add(this.label28);
      this.groupBox8.Controls.Add(this.nudNucSingleDetTemp);
      this.groupBox8.Controls.Add(this.radNucSingle);
      this.groupBox8.Location = new System.Drawing.Point(11, 16);
      this.groupBox8.Name = "groupBox8";
      this.groupBox8.Size = new System.Drawing.Size(154, 113);
      this.groupBox8.TabIndex = 82;
      this.groupBox8.TabStop = false;
      this.groupBox8.Text = "Det Temp Compensation";
      //
      //radNucInterpolated
      //
      this.radNucInterpolated.AutoCheck = false;
      this.radNucInterpolated.AutoSize = true;
      this.radNucInterpolated.Location = new System.Drawing.Point(11, 19);
      this.radNucInterpolated.Name = "radNucInterpolated";
      this.radNucInterpolated.Size = new System.Drawing.Size(81, 18);
      this.radNucInterpolated.TabIndex = 83;
      this.radNucInterpolated.TabStop = true;
      this.radNucInterpolated.Text = "Interpolated";
      this.radNucInterpolated.UseVisualStyleBackColor = true;
      this.radNucInterpolated.Click += new System.EventHandler(this.radNucInterpolated_Click);
      //
      //label28
      //
      this.label28.AutoSize = true;
      this.label28.Location = new System.Drawing.Point(23, 65);
      this.label28.Name = "label28";
      this.label28.Size = new System.Drawing.Size(51, 14);
      this.label28.TabIndex = 82;
      this.label28.Text = "Det Temp";
      //
      //nudNucSingleDetTemp
      //
      this.nudNucSingleDetTemp.Location = new System.Drawing.Point(26, 80);
      this.nudNucSingleDetTemp.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.nudNucSingleDetTemp.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
      this.nudNucSingleDetTemp.Name = "nudNucSingleDetTemp";
      this.nudNucSingleDetTemp.Size = new System.Drawing.Size(40, 20);
      this.nudNucSingleDetTemp.TabIndex = 81;
      this.nudNucSingleDetTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nudNucSingleDetTemp.ValueChanged += new System.EventHandler(this.nudNucSingleDetTemp_ValueChanged);
      //
      //radNucSingle
      //
      this.radNucSingle.AutoCheck = false;
      this.radNucSingle.AutoSize = true;
      this.radNucSingle.Location = new System.Drawing.Point(11, 43);
      this.radNucSingle.Name = "radNucSingle";
      this.radNucSingle.Size = new System.Drawing.Size(126, 18);
      this.radNucSingle.TabIndex = 0;
      this.radNucSingle.TabStop = true;
      this.radNucSingle.Text = "Single Detector Temp";
      this.radNucSingle.UseVisualStyleBackColor = true;
      this.radNucSingle.Click += new System.EventHandler(this.radNucSingle_Click);
      //
      //lblNucImages
      //
      this.lblNucImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblNucImages.Location = new System.Drawing.Point(257, 107);
      this.lblNucImages.Name = "lblNucImages";
      this.lblNucImages.Size = new System.Drawing.Size(30, 20);
      this.lblNucImages.TabIndex = 81;
      this.lblNucImages.Text = "0";
      this.lblNucImages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      //
      //label27
      //
      this.label27.AutoSize = true;
      this.label27.Location = new System.Drawing.Point(177, 16);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(51, 14);
      this.label27.TabIndex = 80;
      this.label27.Text = "Det Temp";
      //
      //nudNucBbDetTemp
      //
      this.nudNucBbDetTemp.Location = new System.Drawing.Point(180, 31);
      this.nudNucBbDetTemp.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
      this.nudNucBbDetTemp.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
      this.nudNucBbDetTemp.Name = "nudNucBbDetTemp";
      this.nudNucBbDetTemp.Size = new System.Drawing.Size(40, 20);
      this.nudNucBbDetTemp.TabIndex = 79;
      this.nudNucBbDetTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nudNucBbDetTemp.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
      this.nudNucBbDetTemp.ValueChanged += new System.EventHandler(this.nudNucBbDetTemp_ValueChanged);
      //
      //groupBox7
      //
      this.groupBox7.Controls.Add(this.radNucBbLow);
      this.groupBox7.Controls.Add(this.radNucBbHi);
      this.groupBox7.Location = new System.Drawing.Point(180, 59);
      this.groupBox7.Name = "groupBox7";
      this.groupBox7.Size = new System.Drawing.Size(120, 41);
      this.groupBox7.TabIndex = 78;
      this.groupBox7.TabStop = false;
      this.groupBox7.Text = "Black Body Temp";
      //
      //radNucBbLow
      //
      this.radNucBbLow.AutoCheck = false;
      this.radNucBbLow.AutoSize = true;
      this.radNucBbLow.Location = new System.Drawing.Point(6, 15);
      this.radNucBbLow.Name = "radNucBbLow";
      this.radNucBbLow.Size = new System.Drawing.Size(47, 18);
      this.radNucBbLow.TabIndex = 75;
      this.radNucBbLow.TabStop = true;
      this.radNucBbLow.Text = "Low";
      this.radNucBbLow.UseVisualStyleBackColor = true;
      this.radNucBbLow.Click += new System.EventHandler(this.radNucBbLow_Click);
      //
      //radNucBbHi
      //
      this.radNucBbHi.AutoCheck = false;
      this.radNucBbHi.AutoSize = true;
      this.radNucBbHi.Location = new System.Drawing.Point(59, 15);
      this.radNucBbHi.Name = "radNucBbHi";
      this.radNucBbHi.Size = new System.Drawing.Size(46, 18);
      this.radNucBbHi.TabIndex = 76;
      this.radNucBbHi.TabStop = true;
      this.radNucBbHi.Text = "High";
      this.radNucBbHi.UseVisualStyleBackColor = true;
      this.radNucBbHi.Click += new System.EventHandler(this.radNucBbHi_Click);
      //
      //btnAddNucImage
      //
      this.btnAddNucImage.BackColor = System.Drawing.SystemColors.Control;
      this.btnAddNucImage.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnAddNucImage.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.btnAddNucImage.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnAddNucImage.Location = new System.Drawing.Point(180, 106);
      this.btnAddNucImage.Name = "btnAddNucImage";
      this.btnAddNucImage.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnAddNucImage.Size = new System.Drawing.Size(65, 23);
      this.btnAddNucImage.TabIndex = 68;
      this.btnAddNucImage.Text = "Add Image";
      this.btnAddNucImage.UseVisualStyleBackColor = true;
      this.btnAddNucImage.Click += new System.EventHandler(this.btnAddNucImage_Click);
      //
      //chkEnableNuc
      //
      this.chkEnableNuc.AutoCheck = false;
      this.chkEnableNuc.AutoSize = true;
      this.chkEnableNuc.BackColor = System.Drawing.SystemColors.Control;
      this.chkEnableNuc.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkEnableNuc.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkEnableNuc.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkEnableNuc.Location = new System.Drawing.Point(14, 50);
      this.chkEnableNuc.Name = "chkEnableNuc";
      this.chkEnableNuc.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkEnableNuc.Size = new System.Drawing.Size(47, 18);
      this.chkEnableNuc.TabIndex = 77;
      this.chkEnableNuc.Text = "NUC";
      this.chkEnableNuc.UseVisualStyleBackColor = false;
      this.chkEnableNuc.Click += new System.EventHandler(this.chkNucEnable_Click);
      //
      //groupBox2
      //
      this.groupBox2.Controls.Add(this.groupBox11);
      this.groupBox2.Controls.Add(this.groupBox9);
      this.groupBox2.Controls.Add(this.groupBox6);
      this.groupBox2.Controls.Add(this.label1);
      this.groupBox2.Controls.Add(this.groupBox3);
      this.groupBox2.Controls.Add(this.lblBprCount);
      this.groupBox2.Controls.Add(this.label22);
      this.groupBox2.Location = new System.Drawing.Point(330, 178);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(578, 221);
      this.groupBox2.TabIndex = 99;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Factory Bad Pixel Replacement";
      //
      //groupBox11
      //
      this.groupBox11.Controls.Add(this.groupBox13);
      this.groupBox11.Controls.Add(this.groupBox12);
      this.groupBox11.Controls.Add(this.nudBprMeanDev);
      this.groupBox11.Controls.Add(this.label20);
      this.groupBox11.Controls.Add(this.lblDegree0);
      this.groupBox11.Location = new System.Drawing.Point(6, 19);
      this.groupBox11.Name = "groupBox11";
      this.groupBox11.Size = new System.Drawing.Size(238, 187);
      this.groupBox11.TabIndex = 104;
      this.groupBox11.TabStop = false;
      this.groupBox11.Text = "Identification Settings";
      //
      //groupBox13
      //
      this.groupBox13.Controls.Add(this.cboBprConvFilterSize);
      this.groupBox13.Controls.Add(this.label6);
      this.groupBox13.Controls.Add(this.label7);
      this.groupBox13.Controls.Add(this.cboBprRankFilterSize);
      this.groupBox13.Controls.Add(this.label8);
      this.groupBox13.Controls.Add(this.label9);
      this.groupBox13.Location = new System.Drawing.Point(120, 64);
      this.groupBox13.Name = "groupBox13";
      this.groupBox13.Size = new System.Drawing.Size(110, 114);
      this.groupBox13.TabIndex = 103;
      this.groupBox13.TabStop = false;
      this.groupBox13.Text = "Filter Matrix Size";
      //
      //cboBprConvFilterSize
      //
      this.cboBprConvFilterSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboBprConvFilterSize.FormattingEnabled = true;
      this.cboBprConvFilterSize.Location = new System.Drawing.Point(11, 82);
      this.cboBprConvFilterSize.Name = "cboBprConvFilterSize";
      this.cboBprConvFilterSize.Size = new System.Drawing.Size(70, 21);
      this.cboBprConvFilterSize.TabIndex = 7;
      this.cboBprConvFilterSize.SelectionChangeCommitted += new System.EventHandler(this.cboBprConvFilterSize_SelectionChangeCommitted);
      //
      //label6
      //
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(83, 85);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(20, 13);
      this.label6.TabIndex = 9;
      this.label6.Text = "pix";
      this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      //label7
      //
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(8, 66);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(80, 13);
      this.label7.TabIndex = 8;
      this.label7.Text = "Averaging Filter";
      //
      //cboBprRankFilterSize
      //
      this.cboBprRankFilterSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboBprRankFilterSize.FormattingEnabled = true;
      this.cboBprRankFilterSize.Location = new System.Drawing.Point(11, 37);
      this.cboBprRankFilterSize.Name = "cboBprRankFilterSize";
      this.cboBprRankFilterSize.Size = new System.Drawing.Size(70, 21);
      this.cboBprRankFilterSize.TabIndex = 4;
      this.cboBprRankFilterSize.SelectionChangeCommitted += new System.EventHandler(this.cboBprRankFilterSize_SelectionChangeCommitted);
      //
      //label8
      //
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(83, 40);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(20, 13);
      this.label8.TabIndex = 6;
      this.label8.Text = "pix";
      this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      //label9
      //
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(8, 21);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(67, 13);
      this.label9.TabIndex = 5;
      this.label9.Text = "Median Filter";
      //
      //groupBox12
      //
      this.groupBox12.Controls.Add(this.nudBprLeftColMeanDev);
      this.groupBox12.Controls.Add(this.label13);
      this.groupBox12.Controls.Add(this.label15);
      this.groupBox12.Controls.Add(this.nudBprLeftColumns);
      this.groupBox12.Controls.Add(this.label11);
      this.groupBox12.Location = new System.Drawing.Point(11, 64);
      this.groupBox12.Name = "groupBox12";
      this.groupBox12.Size = new System.Drawing.Size(100, 114);
      this.groupBox12.TabIndex = 102;
      this.groupBox12.TabStop = false;
      this.groupBox12.Text = "Left Columns";
      //
      //nudBprLeftColMeanDev
      //
      this.nudBprLeftColMeanDev.DecimalPlaces = 2;
      this.nudBprLeftColMeanDev.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.nudBprLeftColMeanDev.Location = new System.Drawing.Point(14, 83);
      this.nudBprLeftColMeanDev.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.nudBprLeftColMeanDev.Name = "nudBprLeftColMeanDev";
      this.nudBprLeftColMeanDev.Size = new System.Drawing.Size(50, 20);
      this.nudBprLeftColMeanDev.TabIndex = 96;
      this.nudBprLeftColMeanDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nudBprLeftColMeanDev.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
      this.nudBprLeftColMeanDev.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.nudBprLeftColMeanDev.ValueChanged += new System.EventHandler(this.nudBprLeftColMeanDev_ValueChanged);
      //
      //label13
      //
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(11, 66);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(82, 13);
      this.label13.TabIndex = 97;
      this.label13.Text = "Mean Deviation";
      //
      //label15
      //
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(66, 85);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(14, 13);
      this.label15.TabIndex = 98;
      this.label15.Text = "K";
      this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      //nudBprLeftColumns
      //
      this.nudBprLeftColumns.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.nudBprLeftColumns.Location = new System.Drawing.Point(14, 38);
      this.nudBprLeftColumns.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudBprLeftColumns.Name = "nudBprLeftColumns";
      this.nudBprLeftColumns.Size = new System.Drawing.Size(40, 20);
      this.nudBprLeftColumns.TabIndex = 93;
      this.nudBprLeftColumns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nudBprLeftColumns.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
      this.nudBprLeftColumns.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.nudBprLeftColumns.ValueChanged += new System.EventHandler(this.nudBprLeftColumns_ValueChanged);
      //
      //label11
      //
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(11, 21);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(47, 13);
      this.label11.TabIndex = 94;
      this.label11.Text = "Columns";
      //
      //nudBprMeanDev
      //
      this.nudBprMeanDev.DecimalPlaces = 2;
      this.nudBprMeanDev.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.nudBprMeanDev.Location = new System.Drawing.Point(11, 38);
      this.nudBprMeanDev.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
      this.nudBprMeanDev.Name = "nudBprMeanDev";
      this.nudBprMeanDev.Size = new System.Drawing.Size(50, 20);
      this.nudBprMeanDev.TabIndex = 93;
      this.nudBprMeanDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.nudBprMeanDev.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
      this.nudBprMeanDev.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
      this.nudBprMeanDev.ValueChanged += new System.EventHandler(this.nudBprMeanDev_ValueChanged);
      //
      //label20
      //
      this.label20.AutoSize = true;
      this.label20.Location = new System.Drawing.Point(11, 21);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(82, 13);
      this.label20.TabIndex = 94;
      this.label20.Text = "Mean Deviation";
      //
      //lblDegree0
      //
      this.lblDegree0.AutoSize = true;
      this.lblDegree0.Location = new System.Drawing.Point(66, 40);
      this.lblDegree0.Name = "lblDegree0";
      this.lblDegree0.Size = new System.Drawing.Size(14, 13);
      this.lblDegree0.TabIndex = 95;
      this.lblDegree0.Text = "K";
      this.lblDegree0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      //
      //groupBox9
      //
      this.groupBox9.Controls.Add(this.groupBox10);
      this.groupBox9.Controls.Add(this.chkShowBprMask);
      this.groupBox9.Controls.Add(this.btnCancelShowBpr);
      this.groupBox9.Location = new System.Drawing.Point(342, 19);
      this.groupBox9.Name = "groupBox9";
      this.groupBox9.Size = new System.Drawing.Size(121, 149);
      this.groupBox9.TabIndex = 103;
      this.groupBox9.TabStop = false;
      this.groupBox9.Text = "Bad Pixel Markers";
      //
      //groupBox10
      //
      this.groupBox10.Controls.Add(this.radBlack);
      this.groupBox10.Controls.Add(this.radWhite);
      this.groupBox10.Location = new System.Drawing.Point(11, 47);
      this.groupBox10.Name = "groupBox10";
      this.groupBox10.Size = new System.Drawing.Size(77, 61);
      this.groupBox10.TabIndex = 92;
      this.groupBox10.TabStop = false;
      this.groupBox10.Text = "Color";
      //
      //radBlack
      //
      this.radBlack.AutoCheck = false;
      this.radBlack.AutoSize = true;
      this.radBlack.Location = new System.Drawing.Point(11, 37);
      this.radBlack.Name = "radBlack";
      this.radBlack.Size = new System.Drawing.Size(52, 17);
      this.radBlack.TabIndex = 93;
      this.radBlack.TabStop = true;
      this.radBlack.Text = "Black";
      this.radBlack.UseVisualStyleBackColor = true;
      this.radBlack.Click += new System.EventHandler(this.radBlack_Click);
      //
      //radWhite
      //
      this.radWhite.AutoCheck = false;
      this.radWhite.AutoSize = true;
      this.radWhite.Location = new System.Drawing.Point(11, 19);
      this.radWhite.Name = "radWhite";
      this.radWhite.Size = new System.Drawing.Size(53, 17);
      this.radWhite.TabIndex = 92;
      this.radWhite.TabStop = true;
      this.radWhite.Text = "White";
      this.radWhite.UseVisualStyleBackColor = true;
      this.radWhite.Click += new System.EventHandler(this.radWhite_Click);
      //
      //chkShowBprMask
      //
      this.chkShowBprMask.AutoCheck = false;
      this.chkShowBprMask.AutoSize = true;
      this.chkShowBprMask.Location = new System.Drawing.Point(11, 24);
      this.chkShowBprMask.Name = "chkShowBprMask";
      this.chkShowBprMask.Size = new System.Drawing.Size(105, 17);
      this.chkShowBprMask.TabIndex = 91;
      this.chkShowBprMask.Text = "Show Bad Pixels";
      this.chkShowBprMask.UseVisualStyleBackColor = true;
      this.chkShowBprMask.Click += new System.EventHandler(this.chkShowBprMask_Click);
      //
      //btnCancelShowBpr
      //
      this.btnCancelShowBpr.BackColor = System.Drawing.SystemColors.Control;
      this.btnCancelShowBpr.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnCancelShowBpr.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.btnCancelShowBpr.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnCancelShowBpr.Location = new System.Drawing.Point(11, 114);
      this.btnCancelShowBpr.Name = "btnCancelShowBpr";
      this.btnCancelShowBpr.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnCancelShowBpr.Size = new System.Drawing.Size(80, 23);
      this.btnCancelShowBpr.TabIndex = 86;
      this.btnCancelShowBpr.Text = "Cancel Show";
      this.btnCancelShowBpr.UseVisualStyleBackColor = true;
      this.btnCancelShowBpr.Click += new System.EventHandler(this.btnCancelShowBpr_Click);
      //
      //groupBox6
      //
      this.groupBox6.Controls.Add(this.btnCreateBprMask);
      this.groupBox6.Controls.Add(this.btnOpenBprMask);
      this.groupBox6.Controls.Add(this.btnSaveBprMask);
      this.groupBox6.Location = new System.Drawing.Point(250, 46);
      this.groupBox6.Name = "groupBox6";
      this.groupBox6.Size = new System.Drawing.Size(86, 122);
      this.groupBox6.TabIndex = 91;
      this.groupBox6.TabStop = false;
      this.groupBox6.Text = "Factory BPR";
      //
      //btnCreateBprMask
      //
      this.btnCreateBprMask.BackColor = System.Drawing.SystemColors.Control;
      this.btnCreateBprMask.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnCreateBprMask.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.btnCreateBprMask.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnCreateBprMask.Location = new System.Drawing.Point(11, 20);
      this.btnCreateBprMask.Name = "btnCreateBprMask";
      this.btnCreateBprMask.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnCreateBprMask.Size = new System.Drawing.Size(60, 23);
      this.btnCreateBprMask.TabIndex = 57;
      this.btnCreateBprMask.Text = "Create";
      this.btnCreateBprMask.UseVisualStyleBackColor = true;
      this.btnCreateBprMask.Click += new System.EventHandler(this.btnCreateFactoryBprMask_Click);
      //
      //btnOpenBprMask
      //
      this.btnOpenBprMask.BackColor = System.Drawing.SystemColors.Control;
      this.btnOpenBprMask.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnOpenBprMask.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.btnOpenBprMask.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnOpenBprMask.Location = new System.Drawing.Point(11, 60);
      this.btnOpenBprMask.Name = "btnOpenBprMask";
      this.btnOpenBprMask.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnOpenBprMask.Size = new System.Drawing.Size(50, 23);
      this.btnOpenBprMask.TabIndex = 83;
      this.btnOpenBprMask.Text = "Open";
      this.btnOpenBprMask.UseVisualStyleBackColor = true;
      this.btnOpenBprMask.Click += new System.EventHandler(this.btnOpenFactoryBprMask_Click);
      //
      //btnSaveBprMask
      //
      this.btnSaveBprMask.BackColor = System.Drawing.SystemColors.Control;
      this.btnSaveBprMask.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnSaveBprMask.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.btnSaveBprMask.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnSaveBprMask.Location = new System.Drawing.Point(11, 88);
      this.btnSaveBprMask.Name = "btnSaveBprMask";
      this.btnSaveBprMask.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnSaveBprMask.Size = new System.Drawing.Size(50, 23);
      this.btnSaveBprMask.TabIndex = 81;
      this.btnSaveBprMask.Text = "Save";
      this.btnSaveBprMask.UseVisualStyleBackColor = true;
      this.btnSaveBprMask.Click += new System.EventHandler(this.btnSaveFactoryBprMask_Click);
      //
      //label1
      //
      this.label1.Location = new System.Drawing.Point(250, 176);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(321, 35);
      this.label1.TabIndex = 88;
      this.label1.Text = "Note: To create a bad pixel mask, only NUC can be checked.  To add or remove bad " + "pixels, Show Bad Pixels must be checked.";
      //
      //groupBox3
      //
      this.groupBox3.Controls.Add(this.radNoChange);
      this.groupBox3.Controls.Add(this.radAddBadPixels);
      this.groupBox3.Controls.Add(this.radRemoveBadPixels);
      this.groupBox3.Location = new System.Drawing.Point(469, 19);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(98, 83);
      this.groupBox3.TabIndex = 90;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Add/Remove";
      //
      //radNoChange
      //
      this.radNoChange.AutoCheck = false;
      this.radNoChange.AutoSize = true;
      this.radNoChange.Location = new System.Drawing.Point(11, 24);
      this.radNoChange.Name = "radNoChange";
      this.radNoChange.Size = new System.Drawing.Size(79, 17);
      this.radNoChange.TabIndex = 89;
      this.radNoChange.TabStop = true;
      this.radNoChange.Text = "No Change";
      this.radNoChange.UseVisualStyleBackColor = true;
      this.radNoChange.Click += new System.EventHandler(this.radNoChange_Click);
      //
      //radAddBadPixels
      //
      this.radAddBadPixels.AutoCheck = false;
      this.radAddBadPixels.AutoSize = true;
      this.radAddBadPixels.Location = new System.Drawing.Point(11, 42);
      this.radAddBadPixels.Name = "radAddBadPixels";
      this.radAddBadPixels.Size = new System.Drawing.Size(44, 17);
      this.radAddBadPixels.TabIndex = 87;
      this.radAddBadPixels.TabStop = true;
      this.radAddBadPixels.Text = "Add";
      this.radAddBadPixels.UseVisualStyleBackColor = true;
      this.radAddBadPixels.Click += new System.EventHandler(this.radAddBadPixels_Click);
      //
      //radRemoveBadPixels
      //
      this.radRemoveBadPixels.AutoCheck = false;
      this.radRemoveBadPixels.AutoSize = true;
      this.radRemoveBadPixels.Location = new System.Drawing.Point(11, 60);
      this.radRemoveBadPixels.Name = "radRemoveBadPixels";
      this.radRemoveBadPixels.Size = new System.Drawing.Size(65, 17);
      this.radRemoveBadPixels.TabIndex = 88;
      this.radRemoveBadPixels.TabStop = true;
      this.radRemoveBadPixels.Text = "Remove";
      this.radRemoveBadPixels.UseVisualStyleBackColor = true;
      this.radRemoveBadPixels.Click += new System.EventHandler(this.radRemoveBadPixels_Click);
      //
      //lblBprCount
      //
      this.lblBprCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblBprCount.Location = new System.Drawing.Point(268, 20);
      this.lblBprCount.Name = "lblBprCount";
      this.lblBprCount.Size = new System.Drawing.Size(50, 18);
      this.lblBprCount.TabIndex = 70;
      this.lblBprCount.Text = "0";
      this.lblBprCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      //
      //label22
      //
      this.label22.AutoSize = true;
      this.label22.Location = new System.Drawing.Point(250, 23);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(14, 13);
      this.label22.TabIndex = 78;
      this.label22.Text = "#";
      //
      //chkBprEnable
      //
      this.chkBprEnable.AutoCheck = false;
      this.chkBprEnable.AutoSize = true;
      this.chkBprEnable.BackColor = System.Drawing.SystemColors.Control;
      this.chkBprEnable.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkBprEnable.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkBprEnable.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkBprEnable.Location = new System.Drawing.Point(102, 50);
      this.chkBprEnable.Name = "chkBprEnable";
      this.chkBprEnable.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkBprEnable.Size = new System.Drawing.Size(46, 18);
      this.chkBprEnable.TabIndex = 82;
      this.chkBprEnable.Text = "BPR";
      this.chkBprEnable.UseVisualStyleBackColor = false;
      this.chkBprEnable.Click += new System.EventHandler(this.chkBprEnable_Click);
      //
      //chkFlipImageEnable
      //
      this.chkFlipImageEnable.AutoCheck = false;
      this.chkFlipImageEnable.AutoSize = true;
      this.chkFlipImageEnable.BackColor = System.Drawing.SystemColors.Control;
      this.chkFlipImageEnable.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkFlipImageEnable.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkFlipImageEnable.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkFlipImageEnable.Location = new System.Drawing.Point(498, 26);
      this.chkFlipImageEnable.Name = "chkFlipImageEnable";
      this.chkFlipImageEnable.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkFlipImageEnable.Size = new System.Drawing.Size(73, 18);
      this.chkFlipImageEnable.TabIndex = 68;
      this.chkFlipImageEnable.Text = "Flip Image";
      this.chkFlipImageEnable.UseVisualStyleBackColor = false;
      this.chkFlipImageEnable.Click += new System.EventHandler(this.chkFlipImageEnable_Click);
      //
      //chkLensSpanOffsetEnable
      //
      this.chkLensSpanOffsetEnable.AutoCheck = false;
      this.chkLensSpanOffsetEnable.AutoSize = true;
      this.chkLensSpanOffsetEnable.BackColor = System.Drawing.SystemColors.Control;
      this.chkLensSpanOffsetEnable.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkLensSpanOffsetEnable.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkLensSpanOffsetEnable.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkLensSpanOffsetEnable.Location = new System.Drawing.Point(336, 26);
      this.chkLensSpanOffsetEnable.Name = "chkLensSpanOffsetEnable";
      this.chkLensSpanOffsetEnable.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkLensSpanOffsetEnable.Size = new System.Drawing.Size(112, 18);
      this.chkLensSpanOffsetEnable.TabIndex = 67;
      this.chkLensSpanOffsetEnable.Text = "Lens Span/Offset";
      this.chkLensSpanOffsetEnable.UseVisualStyleBackColor = false;
      this.chkLensSpanOffsetEnable.Click += new System.EventHandler(this.chkLensSpanOffsetEnable_Click);
      //
      //chkTouchupEnable
      //
      this.chkTouchupEnable.AutoCheck = false;
      this.chkTouchupEnable.AutoSize = true;
      this.chkTouchupEnable.BackColor = System.Drawing.SystemColors.Control;
      this.chkTouchupEnable.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkTouchupEnable.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkTouchupEnable.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkTouchupEnable.Location = new System.Drawing.Point(102, 74);
      this.chkTouchupEnable.Name = "chkTouchupEnable";
      this.chkTouchupEnable.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkTouchupEnable.Size = new System.Drawing.Size(67, 18);
      this.chkTouchupEnable.TabIndex = 83;
      this.chkTouchupEnable.Text = "Touchup";
      this.chkTouchupEnable.UseVisualStyleBackColor = false;
      this.chkTouchupEnable.Click += new System.EventHandler(this.chkTouchupEnable_Click);
      //
      //chkBackgroundCompEnable
      //
      this.chkBackgroundCompEnable.AutoCheck = false;
      this.chkBackgroundCompEnable.AutoSize = true;
      this.chkBackgroundCompEnable.BackColor = System.Drawing.SystemColors.Control;
      this.chkBackgroundCompEnable.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkBackgroundCompEnable.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkBackgroundCompEnable.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkBackgroundCompEnable.Location = new System.Drawing.Point(336, 74);
      this.chkBackgroundCompEnable.Name = "chkBackgroundCompEnable";
      this.chkBackgroundCompEnable.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkBackgroundCompEnable.Size = new System.Drawing.Size(114, 18);
      this.chkBackgroundCompEnable.TabIndex = 62;
      this.chkBackgroundCompEnable.Text = "Background Comp";
      this.chkBackgroundCompEnable.UseVisualStyleBackColor = false;
      this.chkBackgroundCompEnable.Click += new System.EventHandler(this.chkBackgroundCompEnable_Click);
      //
      //lblStrayEnergy
      //
      this.lblStrayEnergy.BackColor = System.Drawing.SystemColors.Control;
      this.lblStrayEnergy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblStrayEnergy.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblStrayEnergy.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.lblStrayEnergy.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblStrayEnergy.Location = new System.Drawing.Point(456, 47);
      this.lblStrayEnergy.Name = "lblStrayEnergy";
      this.lblStrayEnergy.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblStrayEnergy.Size = new System.Drawing.Size(37, 17);
      this.lblStrayEnergy.TabIndex = 35;
      this.lblStrayEnergy.Text = "0.0";
      this.lblStrayEnergy.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      //lblBackgroundEnergy
      //
      this.lblBackgroundEnergy.BackColor = System.Drawing.SystemColors.Control;
      this.lblBackgroundEnergy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.lblBackgroundEnergy.Cursor = System.Windows.Forms.Cursors.Default;
      this.lblBackgroundEnergy.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.lblBackgroundEnergy.ForeColor = System.Drawing.SystemColors.ControlText;
      this.lblBackgroundEnergy.Location = new System.Drawing.Point(456, 74);
      this.lblBackgroundEnergy.Name = "lblBackgroundEnergy";
      this.lblBackgroundEnergy.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lblBackgroundEnergy.Size = new System.Drawing.Size(37, 17);
      this.lblBackgroundEnergy.TabIndex = 36;
      this.lblBackgroundEnergy.Text = "0.0";
      this.lblBackgroundEnergy.TextAlign = System.Drawing.ContentAlignment.TopRight;
      //
      //chkStrayCompEnable
      //
      this.chkStrayCompEnable.AutoCheck = false;
      this.chkStrayCompEnable.AutoSize = true;
      this.chkStrayCompEnable.BackColor = System.Drawing.SystemColors.Control;
      this.chkStrayCompEnable.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkStrayCompEnable.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkStrayCompEnable.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkStrayCompEnable.Location = new System.Drawing.Point(336, 50);
      this.chkStrayCompEnable.Name = "chkStrayCompEnable";
      this.chkStrayCompEnable.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkStrayCompEnable.Size = new System.Drawing.Size(82, 18);
      this.chkStrayCompEnable.TabIndex = 63;
      this.chkStrayCompEnable.Text = "Stray Comp";
      this.chkStrayCompEnable.UseVisualStyleBackColor = false;
      this.chkStrayCompEnable.Click += new System.EventHandler(this.chkStrayCompEnable_Click);
      //
      //chkRawData
      //
      this.chkRawData.AutoCheck = false;
      this.chkRawData.AutoSize = true;
      this.chkRawData.BackColor = System.Drawing.SystemColors.Control;
      this.chkRawData.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkRawData.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkRawData.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkRawData.Location = new System.Drawing.Point(11, 24);
      this.chkRawData.Name = "chkRawData";
      this.chkRawData.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkRawData.Size = new System.Drawing.Size(109, 18);
      this.chkRawData.TabIndex = 34;
      this.chkRawData.Text = "Raw Data Enable";
      this.chkRawData.UseVisualStyleBackColor = false;
      this.chkRawData.Click += new System.EventHandler(this.chkRawData_Click);
      //
      //label3
      //
      this.label3.Location = new System.Drawing.Point(8, 91);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(295, 40);
      this.label3.TabIndex = 87;
      this.label3.Text = "Note 2: If Raw Data is enabled and this window is closed, the palette range will" + " still be changed to -100 to 500°C.";
      //
      //btnUncheckAllCalSteps
      //
      this.btnUncheckAllCalSteps.BackColor = System.Drawing.SystemColors.Control;
      this.btnUncheckAllCalSteps.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnUncheckAllCalSteps.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.btnUncheckAllCalSteps.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnUncheckAllCalSteps.Location = new System.Drawing.Point(11, 21);
      this.btnUncheckAllCalSteps.Name = "btnUncheckAllCalSteps";
      this.btnUncheckAllCalSteps.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnUncheckAllCalSteps.Size = new System.Drawing.Size(80, 23);
      this.btnUncheckAllCalSteps.TabIndex = 88;
      this.btnUncheckAllCalSteps.Text = "Uncheck All";
      this.btnUncheckAllCalSteps.UseVisualStyleBackColor = true;
      this.btnUncheckAllCalSteps.Click += new System.EventHandler(this.btnUncheckAllCalSteps_Click);
      //
      //groupBox4
      //
      this.groupBox4.Controls.Add(this.chkLensCal);
      this.groupBox4.Controls.Add(this.chkUnifCorrectEnable);
      this.groupBox4.Controls.Add(this.chkBadRowColEnable);
      this.groupBox4.Controls.Add(this.label4);
      this.groupBox4.Controls.Add(this.btnUncheckAllCalSteps);
      this.groupBox4.Controls.Add(this.chkStrayCompEnable);
      this.groupBox4.Controls.Add(this.chkFlipImageEnable);
      this.groupBox4.Controls.Add(this.chkTouchupEnable);
      this.groupBox4.Controls.Add(this.chkLookupEnable);
      this.groupBox4.Controls.Add(this.lblStrayEnergy);
      this.groupBox4.Controls.Add(this.chkBackgroundCompEnable);
      this.groupBox4.Controls.Add(this.chkEnableNuc);
      this.groupBox4.Controls.Add(this.lblBackgroundEnergy);
      this.groupBox4.Controls.Add(this.chkLensSpanOffsetEnable);
      this.groupBox4.Controls.Add(this.chkBprEnable);
      this.groupBox4.Location = new System.Drawing.Point(330, 32);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(578, 140);
      this.groupBox4.TabIndex = 100;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Enable Calibration Stages";
      //
      //chkLensCal
      //
      this.chkLensCal.AutoCheck = false;
      this.chkLensCal.AutoSize = true;
      this.chkLensCal.BackColor = System.Drawing.SystemColors.Control;
      this.chkLensCal.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkLensCal.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkLensCal.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkLensCal.Location = new System.Drawing.Point(222, 50);
      this.chkLensCal.Name = "chkLensCal";
      this.chkLensCal.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkLensCal.Size = new System.Drawing.Size(103, 18);
      this.chkLensCal.TabIndex = 96;
      this.chkLensCal.Text = "Lens Calibration";
      this.chkLensCal.UseVisualStyleBackColor = false;
      this.chkLensCal.Click += new System.EventHandler(this.chkLensCal_Click);
      //
      //chkUnifCorrectEnable
      //
      this.chkUnifCorrectEnable.AutoCheck = false;
      this.chkUnifCorrectEnable.AutoSize = true;
      this.chkUnifCorrectEnable.BackColor = System.Drawing.SystemColors.Control;
      this.chkUnifCorrectEnable.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkUnifCorrectEnable.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkUnifCorrectEnable.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkUnifCorrectEnable.Location = new System.Drawing.Point(222, 74);
      this.chkUnifCorrectEnable.Name = "chkUnifCorrectEnable";
      this.chkUnifCorrectEnable.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkUnifCorrectEnable.Size = new System.Drawing.Size(74, 18);
      this.chkUnifCorrectEnable.TabIndex = 94;
      this.chkUnifCorrectEnable.Text = "Uniformity";
      this.chkUnifCorrectEnable.UseVisualStyleBackColor = false;
      this.chkUnifCorrectEnable.Click += new System.EventHandler(this.chkUnifCorrectEnable_Click);
      //
      //chkBadRowColEnable
      //
      this.chkBadRowColEnable.AutoCheck = false;
      this.chkBadRowColEnable.AutoSize = true;
      this.chkBadRowColEnable.BackColor = System.Drawing.SystemColors.Control;
      this.chkBadRowColEnable.Cursor = System.Windows.Forms.Cursors.Default;
      this.chkBadRowColEnable.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.chkBadRowColEnable.ForeColor = System.Drawing.SystemColors.ControlText;
      this.chkBadRowColEnable.Location = new System.Drawing.Point(102, 26);
      this.chkBadRowColEnable.Name = "chkBadRowColEnable";
      this.chkBadRowColEnable.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.chkBadRowColEnable.Size = new System.Drawing.Size(109, 18);
      this.chkBadRowColEnable.TabIndex = 93;
      this.chkBadRowColEnable.Text = "Bad Row/Column";
      this.chkBadRowColEnable.UseVisualStyleBackColor = false;
      this.chkBadRowColEnable.Click += new System.EventHandler(this.chkBadRowColEnable_Click);
      //
      //label4
      //
      this.label4.Location = new System.Drawing.Point(11, 100);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(295, 35);
      this.label4.TabIndex = 89;
      this.label4.Text = "Note: Enabled calibraton stages will be applied to the raw captured image, result" + "ing in the final displayed image.";
      //
      //label5
      //
      this.label5.Location = new System.Drawing.Point(8, 50);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(295, 40);
      this.label5.TabIndex = 90;
      this.label5.Text = "Note 1: If Raw Data Enable is checked, all enabled calibration stages below will" + " be ignored.";
      //
      //groupBox5
      //
      this.groupBox5.Controls.Add(this.label5);
      this.groupBox5.Controls.Add(this.chkRawData);
      this.groupBox5.Controls.Add(this.label3);
      this.groupBox5.Location = new System.Drawing.Point(12, 32);
      this.groupBox5.Name = "groupBox5";
      this.groupBox5.Size = new System.Drawing.Size(312, 140);
      this.groupBox5.TabIndex = 101;
      this.groupBox5.TabStop = false;
      this.groupBox5.Text = "Raw Camera Data";
      //
      //btnRestoreDefaults
      //
      this.btnRestoreDefaults.BackColor = System.Drawing.SystemColors.Control;
      this.btnRestoreDefaults.Cursor = System.Windows.Forms.Cursors.Default;
      this.btnRestoreDefaults.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (0));
      this.btnRestoreDefaults.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnRestoreDefaults.Location = new System.Drawing.Point(768, 405);
      this.btnRestoreDefaults.Name = "btnRestoreDefaults";
      this.btnRestoreDefaults.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.btnRestoreDefaults.Size = new System.Drawing.Size(140, 23);
      this.btnRestoreDefaults.TabIndex = 102;
      this.btnRestoreDefaults.Text = "Restore Default Values";
      this.btnRestoreDefaults.UseVisualStyleBackColor = true;
      this.btnRestoreDefaults.Click += new System.EventHandler(this.btnRestoreDefaults_Click);
      //
      //vCalibration
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(920, 438);
      this.Controls.Add(this.btnRestoreDefaults);
      this.Controls.Add(this.groupBox5);
      this.Controls.Add(this.groupBox4);
      this.Controls.Add(this.groupBox2);
      this.Controls.Add(this.mstCalibration);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.KeyPreview = true;
      this.MainMenuStrip = this.mstCalibration;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "vCalibration";
      this.ShowInTaskbar = false;
      this.Text = "Calibration";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vCalibration_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vCalibration_FormClosed);
      this.Load += new System.EventHandler(this.vCalibration_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vCalibration_KeyDown);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vCalibration_KeyPress);
      this.mstCalibration.ResumeLayout(false);
      this.mstCalibration.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.groupBox8.ResumeLayout(false);
      this.groupBox8.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.nudNucSingleDetTemp).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.nudNucBbDetTemp).EndInit();
      this.groupBox7.ResumeLayout(false);
      this.groupBox7.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox11.ResumeLayout(false);
      this.groupBox11.PerformLayout();
      this.groupBox13.ResumeLayout(false);
      this.groupBox13.PerformLayout();
      this.groupBox12.ResumeLayout(false);
      this.groupBox12.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.nudBprLeftColMeanDev).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.nudBprLeftColumns).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.nudBprMeanDev).EndInit();
      this.groupBox9.ResumeLayout(false);
      this.groupBox9.PerformLayout();
      this.groupBox10.ResumeLayout(false);
      this.groupBox10.PerformLayout();
      this.groupBox6.ResumeLayout(false);
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.groupBox5.ResumeLayout(false);
      this.groupBox5.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    #region form events
    /// <summary>
    /// The order of steps matters. The position is set first. g_FLoaded is raised so other modules
    /// can tell the dialog is open. The camera range is captured before any raw-data change can
    /// overwrite it. The combo boxes are filled before anything assigns their SelectedIndex.
    /// Settings are reset and then mirrored into the controls. SetIni_vCalibration runs last, after
    /// all controls exist and hold items. Any exception goes to ProcessException, and the form
    /// stays open with whatever was set up so far.
    /// </summary>
    private void vCalibration_Load(object sender, System.EventArgs e)
    {
      try
      {
        KeyPreview = true;

        // Uses the remembered position when it still fits, and otherwise places the form next to
        // the main window's slider panel.
        setFormSizeAndLocation();

        Ixromex.npCalibration.pCalibration.g_FLoaded = true;
        // Snapshot taken before raw-data mode or anything else here can change uCal's range; it is
        // restored on close and when raw data is switched off.
        p_PrevCameraRangeMax = Ixromex.nuCal.uCal.g_CameraRangeMaxC;
        p_PrevCameraRangeMin = Ixromex.nuCal.uCal.g_CameraRangeMinC;

        // Must run before any code sets IcboBprRankFilterSize_SelectedIndex or
        // IcboBprConvFilterSize_SelectedIndex. An index beyond the item count would throw.
        populateControls();
        initVariables();
        initControls();

        // Bad-pixel markers start hidden on every open, matching chkShowBprMask's unchecked
        // designer state.
        Ixromex.npCalibration.pCalibration.Set_ShowBpr(false);

        Ixromex.npCalibration.pCalibration.SetIni_vCalibration();
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
    }

    /// <summary>
    /// Chooses where the dialog opens. A remembered Top/Left is used only when the preference is
    /// on, both values are non-negative, and the whole form fits inside the main window's size. For
    /// example, with VUi.Height 800 and a form height of 470, Top must be 330 or less. Otherwise
    /// the form is placed at the right edge of the slider panel.
    /// </summary>
    private void setFormSizeAndLocation()
    {
      // Both points start at the default (0,0) and are only filled in the fallback branch.
      System.Drawing.Point containerLocation = default(System.Drawing.Point);
      System.Drawing.Point screenLocation = default(System.Drawing.Point);

      try
      {
        //first locate window using remembered window location, if any
        if (Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize && Ixromex.npCalibration.pCalibration.g_WindowTop >= 0 && Ixromex.npCalibration.pCalibration.g_WindowLeft >= 0 && Ixromex.npCalibration.pCalibration.g_WindowTop <= Ixromex.uMain.VUi.Height - Height && Ixromex.npCalibration.pCalibration.g_WindowLeft <= Ixromex.uMain.VUi.Width - Width)
        {
          // Top and Left are applied as stored, with no further adjustment.
          Top = Ixromex.npCalibration.pCalibration.g_WindowTop;
          Left = Ixromex.npCalibration.pCalibration.g_WindowLeft;
        }
        else
        {
          //else locate window next to the slider panel
          containerLocation = new System.Drawing.Point(Ixromex.uMain.VUi.IpanSlider_Left + Ixromex.uMain.VUi.IpanSlider_Width, Ixromex.uMain.VUi.IpanSlider_Top);
          // A top-level form's Location is in screen coordinates, while the slider panel's
          // position is relative to VUi, so the point is converted first.
          screenLocation = Ixromex.uMain.VUi.PointToScreen(containerLocation);
          Location = screenLocation;
        }
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
    }


    /// <summary>
    /// Runs before the form goes away. It stores the position for the next open and frees every
    /// collected NUC buffer, so unsaved NUC images are lost on close. If markers are shown it hides
    /// them and redraws all graphics. It also resets the add/remove mode so clicks on the image no
    /// longer change the mask after the dialog is gone.
    /// </summary>
    private void vCalibration_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      //save last form location
      Ixromex.npCalibration.pCalibration.g_WindowTop = Top;
      Ixromex.npCalibration.pCalibration.g_WindowLeft = Left;

      // Releases the MIL buffers held in the static list; the count label does not matter any more
      // because the form is closing.
      freeNucList();

      if (Ixromex.npCalibration.pCalibration.g_ShowBpr)
      {
        Ixromex.npCalibration.pCalibration.Set_ShowBpr(false);
        Ixromex.nuGraphics.uGraphics.CreateAllGraphicsUI(Ixromex.nuGraphics.uGraphics.E_FailSites.viewAll);
      }

      // noChange is stored even if Add or Remove was selected, so mask editing ends with the
      // dialog.
      Ixromex.npCalibration.pCalibration.g_BprAddRemove = Ixromex.npCalibration.pCalibration.E_BprAddRemove.noChange;
    }

    /// <summary>
    /// Leaves the pipeline in a fixed state whatever the dialog did. Raw display goes off, and the
    /// camera and palette absolute and sub ranges return to the Load-time snapshot. Flip image,
    /// lens calibration and NUC are forced on, and the single-temperature NUC mode is turned off.
    /// Other stages keep the state last chosen in the dialog. g_FLoaded is cleared last.
    /// </summary>
    private void vCalibration_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
      Ixromex.nuCal.uCal.g_RawDataDisplayOn = false;

      Ixromex.nuCal.uCal.g_CameraRangeMaxC = p_PrevCameraRangeMax;
      Ixromex.nuCal.uCal.g_CameraRangeMinC = p_PrevCameraRangeMin;
      Ixromex.nuPalette.uPalette.g_AbsMaxC = Ixromex.nuCal.uCal.g_CameraRangeMaxC;
      Ixromex.nuPalette.uPalette.g_AbsMinC = Ixromex.nuCal.uCal.g_CameraRangeMinC;
      Ixromex.nuPalette.uPalette.g_SubMaxC = Ixromex.nuCal.uCal.g_CameraRangeMaxC;
      Ixromex.nuPalette.uPalette.g_SubMinC = Ixromex.nuCal.uCal.g_CameraRangeMinC;

      // These three stages are set to true here even if the user unchecked them in the dialog.
      Ixromex.nuCal.uCal.g_FlipImageEnable = true;
      Ixromex.nuCal.uCal.g_LensCalEnable = true;

      Ixromex.npCalibration.pCalibration.g_NucEnable = true;
      // Returns NUC to interpolated mode with detector temperature index 0, the same values
      // initVariables sets on open.
      Ixromex.npCalibration.pCalibration.g_SingleDetTempNuc = false;
      Ixromex.npCalibration.pCalibration.g_SingleNucDetTemp = 0;
      Ixromex.npCalibration.pCalibration.g_FLoaded = false;
    }

    /// <summary>
    /// Passes the key to the application-wide key-down handler, since KeyPreview routes keys here
    /// first.
    /// </summary>
    private void vCalibration_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      Ixromex.nuUtility.uUtility.KeyIsDown(e);
    }

    /// <summary>
    /// Passes character input to the shared key-press handler in the same way.
    /// </summary>
    private void vCalibration_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      Ixromex.nuUtility.uUtility.KeyIsPress(e);
    }
    #endregion

    #region initialize

    /// <summary>
    /// Fills both filter combos with odd square sizes, where index i means (2i+3) x (2i+3). The
    /// selection handlers cast SelectedIndex straight to E_BprAreaFilter, so this order must match
    /// that enum: index 6 is 15 x 15 and index 11 is 25 x 25. Each list is cleared first, so
    /// calling this again does not duplicate items.
    /// </summary>
    private void populateControls()
    {
      //bad pixel replacement
      cboBprRankFilterSize.Items.Clear();
      // Index 0 is the smallest, 3 x 3; each later item adds 2 pixels per side.
      cboBprRankFilterSize.Items.Add("3 x 3");
      cboBprRankFilterSize.Items.Add("5 x 5");
      cboBprRankFilterSize.Items.Add("7 x 7");
      cboBprRankFilterSize.Items.Add("9 x 9");
      cboBprRankFilterSize.Items.Add("11 x 11");
      cboBprRankFilterSize.Items.Add("13 x 13");
      cboBprRankFilterSize.Items.Add("15 x 15");
      cboBprRankFilterSize.Items.Add("17 x 17");
      cboBprRankFilterSize.Items.Add("19 x 19");
      cboBprRankFilterSize.Items.Add("21 x 21");
      cboBprRankFilterSize.Items.Add("23 x 23");
      cboBprRankFilterSize.Items.Add("25 x 25");
      cboBprRankFilterSize.Items.Add("27 x 27");
      cboBprRankFilterSize.Items.Add("29 x 29");

      // Same 14 sizes and order as the median list, because both handlers cast the index to the
      // same enum.
      cboBprConvFilterSize.Items.Clear();
      cboBprConvFilterSize.Items.Add("3 x 3");
      cboBprConvFilterSize.Items.Add("5 x 5");
      cboBprConvFilterSize.Items.Add("7 x 7");
      cboBprConvFilterSize.Items.Add("9 x 9");
      cboBprConvFilterSize.Items.Add("11 x 11");
      cboBprConvFilterSize.Items.Add("13 x 13");
      cboBprConvFilterSize.Items.Add("15 x 15");
      cboBprConvFilterSize.Items.Add("17 x 17");
      cboBprConvFilterSize.Items.Add("19 x 19");
      cboBprConvFilterSize.Items.Add("21 x 21");
      cboBprConvFilterSize.Items.Add("23 x 23");
      cboBprConvFilterSize.Items.Add("25 x 25");
      cboBprConvFilterSize.Items.Add("27 x 27");
      cboBprConvFilterSize.Items.Add("29 x 29");
    }

    /// <summary>
    /// Resets per-session choices each time the dialog opens. NUC goes back to interpolated mode at
    /// detector temp 0 with no black-body detector temp or temperature chosen, markers go back to
    /// white, and mask editing goes back to no change. Because these are shared statics, a setting
    /// left over from an earlier open would otherwise carry into this one.
    /// </summary>
    private void initVariables()
    {
      //nuc
      Ixromex.npCalibration.pCalibration.g_SingleDetTempNuc = false;
      Ixromex.npCalibration.pCalibration.g_SingleNucDetTemp = 0;
      // Both black-body choices go back to "none" (-1), so the user must pick them again before
      // Add Image will accept a frame.
      p_NucBbDetTemp = -1;
      p_NucBbTemp = -1;

      //bad pix
      Ixromex.npCalibration.pCalibration.g_ColorBlack = false;
      // Mask editing starts disabled; the user has to pick Add or Remove explicitly.
      Ixromex.npCalibration.pCalibration.g_BprAddRemove = Ixromex.npCalibration.pCalibration.E_BprAddRemove.noChange;
    }

    /// <summary>
    /// Copies the shared flags into the controls. It runs after initVariables, so the NUC and
    /// marker radios show the values just reset.
    /// </summary>
    private void initControls()
    {
      chkEnableNuc.Checked = Ixromex.npCalibration.pCalibration.g_NucEnable;
      chkLensCal.Checked = Ixromex.nuCal.uCal.g_LensCalEnable;
      chkBadRowColEnable.Checked = Ixromex.npCalibration.pCalibration.g_BadRowColEnable;
      chkBprEnable.Checked = Ixromex.npCalibration.pCalibration.g_BprEnable;
      chkLookupEnable.Checked = Ixromex.npCalibration.pCalibration.g_LookupEnable;
      chkUnifCorrectEnable.Checked = Ixromex.npUniformity.pUniformity.g_CorrectEnable;
      chkLensSpanOffsetEnable.Checked = Ixromex.nuCal.uCal.g_LensSpanOffsetEnable;
      chkStrayCompEnable.Checked = Ixromex.nuCal.uCal.g_StrayCompOn;
      chkBackgroundCompEnable.Checked = Ixromex.nuCal.uCal.g_BackgroundCompOn;
      chkFlipImageEnable.Checked = Ixromex.nuCal.uCal.g_FlipImageEnable;
      chkTouchupEnable.Checked = Ixromex.nuCal.uCal.g_TouchupEnable;

      // Exactly one of the two NUC radios is checked; with AutoCheck off, both are set explicitly.
      radNucInterpolated.Checked = !Ixromex.npCalibration.pCalibration.g_SingleDetTempNuc;
      radNucSingle.Checked = Ixromex.npCalibration.pCalibration.g_SingleDetTempNuc;
      // The range is set before Value, because a Value outside Minimum..Maximum throws. The upper
      // bound comes from the count of calibrated detector temperatures for the current lens and
      // range. For example, a count of 3 gives -1 to 2. Any ValueChanged raised here only stores
      // g_SingleNucDetTemp again. It does not start InterpolateNuc_Task, because initVariables has
      // just cleared g_SingleDetTempNuc.
      nudNucSingleDetTemp.Minimum = -1;
      nudNucSingleDetTemp.Maximum = Ixromex.npCalibration.pCalibration.g_NucNumDetTemps[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range] - 1;
      // g_SingleNucDetTemp was just set to 0, which lies inside -1..count-1 whenever the count is
      // at least 1.
      nudNucSingleDetTemp.Value = Ixromex.npCalibration.pCalibration.g_SingleNucDetTemp;

      // p_NucBbDetTemp is -1 here, inside the designer range of -1 to 4 that this box keeps.
      nudNucBbDetTemp.Value = p_NucBbDetTemp;
      // Neither black-body radio is checked, matching p_NucBbTemp = -1.
      radNucBbLow.Checked = false;
      radNucBbHi.Checked = false;

      // Only the radio that matches g_ColorBlack is set true; AutoCheck is off, so the other radio
      // is not cleared automatically.
      if (Ixromex.npCalibration.pCalibration.g_ColorBlack)
        radBlack.Checked = true;
      else
        radWhite.Checked = true;
      radNoChange.Checked = true;
    }
    #endregion

    #region user events
    /// <summary>
    /// Toggles based on the shared flag rather than the checkbox. set_RawData then sets the
    /// checkbox, and it may refuse to enable raw data when units are not metric.
    /// </summary>
    private void chkRawData_Click(object sender, System.EventArgs e)
    {
      set_RawData(!Ixromex.nuCal.uCal.g_RawDataDisplayOn);
    }

    /// <summary>
    /// After an OK confirmation, switches every correction stage off. For most stages both the
    /// checkbox and the shared flag are set. Touchup and Uniformity go through SetIni_TouchupEnable
    /// and SetIni_CorrectEnable instead, and their checkboxes are not set here. Raw Data Enable is
    /// left as it is.
    /// </summary>
    private void btnUncheckAllCalSteps_Click(object sender, System.EventArgs e)
    {
      // OK is the default button here, so pressing Enter confirms.
      if ((int)Ixromex.npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to uncheck all boxes below?", "Uncheck All Boxes Below", Ixromex.npMsgBox.pMsgBox.E_Buttons.okCancel, Ixromex.npMsgBox.pMsgBox.E_AlertType.question, Ixromex.npMsgBox.pMsgBox.E_Default.button1, false, Ixromex.npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == (int)Ixromex.npMsgBox.pMsgBox.E_Return.ok)
      {
        chkEnableNuc.Checked = false;
        Ixromex.npCalibration.pCalibration.g_NucEnable = chkEnableNuc.Checked;

        chkBadRowColEnable.Checked = false;
        Ixromex.npCalibration.pCalibration.g_BadRowColEnable = chkBadRowColEnable.Checked;

        chkBprEnable.Checked = false;
        Ixromex.npCalibration.pCalibration.g_BprEnable = chkBprEnable.Checked;

        // Only the setting is changed here; the Touchup checkbox can be updated from outside
        // through IchkTouchupEnable_Checked.
        Ixromex.nuCal.uCal.SetIni_TouchupEnable(false);

        chkLookupEnable.Checked = false;
        Ixromex.npCalibration.pCalibration.g_LookupEnable = chkLookupEnable.Checked;

        chkLensCal.Checked = false;
        Ixromex.nuCal.uCal.g_LensCalEnable = chkLensCal.Checked;

        // As with Touchup, only the setting is changed; IchkUniCorrEnable_Checked exists for
        // updating the box.
        Ixromex.npUniformity.pUniformity.SetIni_CorrectEnable(false);

        chkLensSpanOffsetEnable.Checked = false;
        Ixromex.nuCal.uCal.g_LensSpanOffsetEnable = chkLensSpanOffsetEnable.Checked;

        chkStrayCompEnable.Checked = false;
        Ixromex.nuCal.uCal.g_StrayCompOn = chkStrayCompEnable.Checked;

        chkBackgroundCompEnable.Checked = false;
        Ixromex.nuCal.uCal.g_BackgroundCompOn = chkBackgroundCompEnable.Checked;

        // Flip Image is cleared as well. btnCreateFactoryBprMask_Click requires it to be off.
        chkFlipImageEnable.Checked = false;
        Ixromex.nuCal.uCal.g_FlipImageEnable = chkFlipImageEnable.Checked;
      }
    }

    /// <summary>
    /// Pattern shared by the direct-flag stage checkboxes. AutoCheck is off, so the click flips the
    /// shared flag and then sets Checked from it. Box and flag therefore stay equal even if the
    /// flag was changed elsewhere while the dialog was open.
    /// </summary>
    private void chkLookupEnable_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_LookupEnable = !Ixromex.npCalibration.pCalibration.g_LookupEnable;
      chkLookupEnable.Checked = Ixromex.npCalibration.pCalibration.g_LookupEnable;
    }

    /// <summary>
    /// Lens calibration toggle. vCalibration_FormClosed sets this flag back to true whatever is
    /// chosen here.
    /// </summary>
    private void chkLensCal_Click(object sender, System.EventArgs e)
    {
      Ixromex.nuCal.uCal.g_LensCalEnable = !Ixromex.nuCal.uCal.g_LensCalEnable;
      chkLensCal.Checked = Ixromex.nuCal.uCal.g_LensCalEnable;
    }

    /// <summary>
    /// Does not touch chkUnifCorrectEnable; the checkbox is not changed by this handler.
    /// </summary>
    private void chkUnifCorrectEnable_Click(object sender, System.EventArgs e)
    {
      Ixromex.npUniformity.pUniformity.SetIni_CorrectEnable(!Ixromex.npUniformity.pUniformity.g_CorrectEnable);
    }

    /// <summary>
    /// Same flip-then-mirror pattern, applied to background compensation.
    /// </summary>
    private void chkBackgroundCompEnable_Click(object sender, System.EventArgs e)
    {
      Ixromex.nuCal.uCal.g_BackgroundCompOn = !Ixromex.nuCal.uCal.g_BackgroundCompOn;
      chkBackgroundCompEnable.Checked = Ixromex.nuCal.uCal.g_BackgroundCompOn;
    }

    /// <summary>
    /// Same pattern for stray-energy compensation.
    /// </summary>
    private void chkStrayCompEnable_Click(object sender, System.EventArgs e)
    {
      Ixromex.nuCal.uCal.g_StrayCompOn = !Ixromex.nuCal.uCal.g_StrayCompOn;
      chkStrayCompEnable.Checked = Ixromex.nuCal.uCal.g_StrayCompOn;
    }

    /// <summary>
    /// Same pattern for lens span/offset.
    /// </summary>
    private void chkLensSpanOffsetEnable_Click(object sender, System.EventArgs e)
    {
      Ixromex.nuCal.uCal.g_LensSpanOffsetEnable = !Ixromex.nuCal.uCal.g_LensSpanOffsetEnable;
      chkLensSpanOffsetEnable.Checked = Ixromex.nuCal.uCal.g_LensSpanOffsetEnable;
    }

    /// <summary>
    /// Same pattern for flip image. This flag is set back to true in vCalibration_FormClosed.
    /// </summary>
    private void chkFlipImageEnable_Click(object sender, System.EventArgs e)
    {
      Ixromex.nuCal.uCal.g_FlipImageEnable = !Ixromex.nuCal.uCal.g_FlipImageEnable;
      chkFlipImageEnable.Checked = Ixromex.nuCal.uCal.g_FlipImageEnable;
    }

    /// <summary>
    /// Like Uniformity, only the setting changes here; the checkbox is not set in this handler.
    /// </summary>
    private void chkTouchupEnable_Click(object sender, System.EventArgs e)
    {
      Ixromex.nuCal.uCal.SetIni_TouchupEnable(!Ixromex.nuCal.uCal.g_TouchupEnable);
    }

    /// <summary>
    /// NUC toggle. It must be on, with all other stages off, before a bad-pixel mask can be
    /// created.
    /// </summary>
    private void chkNucEnable_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_NucEnable = !Ixromex.npCalibration.pCalibration.g_NucEnable;
      chkEnableNuc.Checked = Ixromex.npCalibration.pCalibration.g_NucEnable;
    }

    /// <summary>
    /// Selects interpolated NUC. When communication is on, the NUC is recomputed at once for the
    /// current lens, range and average detector temperature, so the image reflects the new mode
    /// without waiting.
    /// </summary>
    private void radNucInterpolated_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_SingleDetTempNuc = false;
      updateRadNucSingleInt();
      if (Ixromex.nuCom.uCom.g_ComOn)
        Ixromex.npCalibration.pCalibration.InterpolateNuc_Task(Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, Ixromex.nuCal.uCal.g_DetTempAvgC);
    }

    /// <summary>
    /// Selects single-detector-temperature NUC and recomputes in the same way. The temperature used
    /// comes from g_SingleNucDetTemp, set through nudNucSingleDetTemp.
    /// </summary>
    private void radNucSingle_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_SingleDetTempNuc = true;
      updateRadNucSingleInt();
      if (Ixromex.nuCom.uCom.g_ComOn)
        Ixromex.npCalibration.pCalibration.InterpolateNuc_Task(Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, Ixromex.nuCal.uCal.g_DetTempAvgC);
    }

    /// <summary>
    /// Sets both radios from the one flag, since AutoCheck is off and checking one does not clear
    /// the other.
    /// </summary>
    private void updateRadNucSingleInt()
    {
      radNucInterpolated.Checked = !Ixromex.npCalibration.pCalibration.g_SingleDetTempNuc;
      radNucSingle.Checked = Ixromex.npCalibration.pCalibration.g_SingleDetTempNuc;
    }

    /// <summary>
    /// Moves exactly one Increment per wheel event, whatever the size of e.Delta, and only when the
    /// step stays in range. With Minimum -1, Increment 1 and Value -1, a wheel-down tests -1 &gt;=
    /// 0, which is false, so nothing changes. Handled = true stops the control's own wheel handling
    /// from stepping again.
    /// </summary>
    private void nudNucSingleDetTemp_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      try
      {
        if (e.Delta < 0)
        {
          if (nudNucSingleDetTemp.Value >= nudNucSingleDetTemp.Minimum + nudNucSingleDetTemp.Increment)
            nudNucSingleDetTemp.Value -= nudNucSingleDetTemp.Increment;
        }
        else if (e.Delta > 0)
        {
          if (nudNucSingleDetTemp.Value <= nudNucSingleDetTemp.Maximum - nudNucSingleDetTemp.Increment)
            nudNucSingleDetTemp.Value += nudNucSingleDetTemp.Increment;
        }

        ((System.Windows.Forms.HandledMouseEventArgs)e).Handled = true;
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
    }

    /// <summary>
    /// Stores the chosen index unless code is setting the value. Convert.ToInt32 rounds a decimal
    /// to the nearest integer; values here are whole numbers, since Increment is 1 and there are no
    /// decimal places. The NUC is recomputed only when single-temperature mode is selected and
    /// communication is on.
    /// </summary>
    private void nudNucSingleDetTemp_ValueChanged(object sender, System.EventArgs e)
    {
      if (p_nudValueChangedByCode)
        return;

      Ixromex.npCalibration.pCalibration.g_SingleNucDetTemp = Convert.ToInt32(nudNucSingleDetTemp.Value);

      if (Ixromex.npCalibration.pCalibration.g_SingleDetTempNuc && Ixromex.nuCom.uCom.g_ComOn)
        Ixromex.npCalibration.pCalibration.InterpolateNuc_Task(Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, Ixromex.nuCal.uCal.g_DetTempAvgC);
    }

    /// <summary>
    /// Same one-step, range-checked wheel rule as nudNucSingleDetTemp_MouseWheel, applied to the
    /// black-body detector temperature.
    /// </summary>
    private void nudNucBbDetTemp_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      try
      {
        if (e.Delta < 0)
        {
          if (nudNucBbDetTemp.Value >= nudNucBbDetTemp.Minimum + nudNucBbDetTemp.Increment)
            nudNucBbDetTemp.Value -= nudNucBbDetTemp.Increment;
        }
        else if (e.Delta > 0)
        {
          if (nudNucBbDetTemp.Value <= nudNucBbDetTemp.Maximum - nudNucBbDetTemp.Increment)
            nudNucBbDetTemp.Value += nudNucBbDetTemp.Increment;
        }

        ((System.Windows.Forms.HandledMouseEventArgs)e).Handled = true;
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
    }

    /// <summary>
    /// Has no p_nudValueChangedByCode guard, because this value only feeds the local
    /// p_NucBbDetTemp, which Add Image checks and Save uses in the folder name.
    /// </summary>
    private void nudNucBbDetTemp_ValueChanged(object sender, System.EventArgs e)
    {
      p_NucBbDetTemp = Convert.ToInt32(nudNucBbDetTemp.Value);
    }

    /// <summary>
    /// 0 selects Low; showSaveNucAvgDialog then proposes NucLowBBtemp.imb.
    /// </summary>
    private void radNucBbLow_Click(object sender, System.EventArgs e)
    {
      p_NucBbTemp = 0;
      updateRadNucBb();
    }

    /// <summary>
    /// 1 selects High, giving NucHiBBtemp.imb as the proposed name.
    /// </summary>
    private void radNucBbHi_Click(object sender, System.EventArgs e)
    {
      p_NucBbTemp = 1;
      updateRadNucBb();
    }

    /// <summary>
    /// Each radio is checked only when p_NucBbTemp equals its code, so at -1 neither is checked.
    /// </summary>
    private void updateRadNucBb()
    {
      radNucBbLow.Checked = p_NucBbTemp == 0;
      radNucBbHi.Checked = p_NucBbTemp == 1;
    }

    /// <summary>
    /// Frees every collected NUC buffer after confirmation. Cancel (button2) is the default here,
    /// unlike the other prompts, so Enter does not wipe the images.
    /// </summary>
    private void btnClearNucImages_Click(object sender, System.EventArgs e)
    {
      if ((int)Ixromex.npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to clear all of the non-uniformity correction images that have been added?", "Clear Non-Uniformity Correction Images", Ixromex.npMsgBox.pMsgBox.E_Buttons.okCancel, Ixromex.npMsgBox.pMsgBox.E_AlertType.question, Ixromex.npMsgBox.pMsgBox.E_Default.button2, false, Ixromex.npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == (int)Ixromex.npMsgBox.pMsgBox.E_Return.ok)
      {
        freeNucList();
        lblNucImages.Text = "0";
      }
    }

    /// <summary>
    /// Checks preconditions in order and stops at the first failure with a message: raw display on,
    /// image averaging on, averaging set to 32, a detector temp chosen and a Low/High temperature
    /// chosen. Only then does it copy the current absolute 16-bit image, g_milAbsU16, into a new
    /// buffer of the current image size and append it to the list. The chosen temperatures are not
    /// stored with the image.
    /// </summary>
    private void btnAddNucImage_Click(object sender, System.EventArgs e)
    {
      Matrox.MatroxImagingLibrary.MIL_ID MilNucImageU16 = Matrox.MatroxImagingLibrary.MIL.M_NULL;

      try
      {
        // NUC frames are taken from raw data, so this step is skipped when calibrated output is
        // on.
        if (!Ixromex.nuCal.uCal.g_RawDataDisplayOn)
        {
          Ixromex.nuUtility.uUtility.ShowInfoMessage("Raw Data Enable must be checked in order to add a non-uniformity correction image.", "Add Non-Uniformity Correction Image");
          return;
        }
        if (!Ixromex.nuImage.uImage.g_ImageAvgEnable)
        {
          Ixromex.nuUtility.uUtility.ShowInfoMessage("Image averaging must be enabled in order to add a non-uniformity correction image.", "Add Non-Uniformity Correction Image");
          return;
        }
        // Averaging must be at exactly 32; any other setting, even when enabled, is refused.
        if (Ixromex.nuImage.uImage.g_ImageAveraging != Ixromex.nuImage.uImage.E_ImageAveraging._32)
        {
          Ixromex.nuUtility.uUtility.ShowInfoMessage("Image averaging must be set to 32 images in order to add a non-uniformity correction image.", "Add Non-Uniformity Correction Image");
          return;
        }
        if (p_NucBbDetTemp == -1)
        {
          Ixromex.nuUtility.uUtility.ShowInfoMessage("A detector temperature must first be selected.", "Add Non-Uniformity Correction Image");
          return;
        }
        if (p_NucBbTemp == -1)
        {
          Ixromex.nuUtility.uUtility.ShowInfoMessage("A low or high calibration temperature must first be selected.", "Add Non-Uniformity Correction Image");
          return;
        }

        //add image to grey buffer
        Matrox.MatroxImagingLibrary.MIL.MbufAlloc2d(Ixromex.nuMil.uMil.g_milSystem, Ixromex.nuCal.uCal.g_ImageSizeX, Ixromex.nuCal.uCal.g_ImageSizeY, 16 + Matrox.MatroxImagingLibrary.MIL.M_UNSIGNED, Matrox.MatroxImagingLibrary.MIL.M_IMAGE + Matrox.MatroxImagingLibrary.MIL.M_PROC, ref MilNucImageU16);
        // The copy fixes the frame as it is at the moment of the click; later frames do not change
        // it.
        Matrox.MatroxImagingLibrary.MIL.MbufCopy(Ixromex.nuImage.uImage.g_milAbsU16, MilNucImageU16);

        // The list now owns this buffer; freeNucList releases it.
        list_milNucU16.Add(MilNucImageU16);

        // The label always shows the list count after a successful add, for example "3" after
        // three adds.
        lblNucImages.Text = Convert.ToString(list_milNucU16.Count());
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
    }

    /// <summary>
    /// With an empty list there is nothing to average, and dividing by a count of zero is never
    /// attempted.
    /// </summary>
    private void btnSaveNucAverage_Click(object sender, System.EventArgs e)
    {
      if (list_milNucU16.Count() == 0)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("No non-uniformity correction images have been added to the list.", "Save Non-Uniformity Correction Image");
        return;
      }

      showSaveNucAvgDialog();
    }

    /// <summary>
    /// Averages all listed NUC images and writes the result as an .imb file. The default folder and
    /// name come from the current lens, range and selections at save time, not from the time each
    /// image was added. For example, lens 1, range 0 and detector temp 2 give
    /// ...Calibration\NUC\Lens1\Range0\DetTemp2\, and High gives NucHiBBtemp.imb.
    /// </summary>
    private void showSaveNucAvgDialog()
    {
      // Both buffers start at M_NULL so the finally block can tell whether they were allocated.
      Matrox.MatroxImagingLibrary.MIL_ID MilNucTotalU32 = Matrox.MatroxImagingLibrary.MIL.M_NULL;
      Matrox.MatroxImagingLibrary.MIL_ID MilNucAvgU16 = Matrox.MatroxImagingLibrary.MIL.M_NULL;
      System.Windows.Forms.SaveFileDialog sdlg = new System.Windows.Forms.SaveFileDialog();
      string ext = "";
      string tempStr = "";
      int listIndex = 0;

      try
      {
        // Built from the lens, range and black-body detector temp as they are when Save is
        // clicked.
        ext = Ixromex.nuUtility.uUtility.g_FileDir + "Calibration\\NUC\\Lens" + Ixromex.nuCal.uCal.g_Lens + "\\Range" + Ixromex.nuCal.uCal.g_Range + "\\DetTemp" + p_NucBbDetTemp + "\\";
        sdlg.DefaultExt = "imb";
        sdlg.AddExtension = true;
        sdlg.CheckFileExists = false;
        sdlg.CheckPathExists = true;
        sdlg.InitialDirectory = ext;

        // Creates the folder before the dialog opens, so CheckPathExists and InitialDirectory
        // point at a real path.
        Ixromex.nuUtility.uUtility.MakeSureDirectoryExists(sdlg.InitialDirectory);

        // Any value other than 0 or 1 leaves tempStr empty.
        if (p_NucBbTemp == 0)
          tempStr = "LowBBtemp";
        else if (p_NucBbTemp == 1)
          tempStr = "HiBBtemp";

        // With neither black body temperature chosen, the name would be Nuc.imb.
        sdlg.FileName = "Nuc" + tempStr + ".imb";

        // The dialog asks before replacing an existing file, because saveNucImage opens it with
        // FileMode.Create.
        sdlg.OverwritePrompt = true;
        sdlg.RestoreDirectory = false;
        sdlg.Filter = "nuc image (*.imb)|*.imb";
        sdlg.FilterIndex = 1;
        sdlg.CreatePrompt = false;
        sdlg.ShowHelp = false;
        sdlg.Title = "Save Non-Unifority Correction Image";
        sdlg.AutoUpgradeEnabled = true;
        sdlg.DereferenceLinks = true;
        sdlg.SupportMultiDottedExtensions = false;
        sdlg.ValidateNames = true;

        if (sdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          // Case-insensitive, so "a.IMB" is accepted; any other extension is refused with a
          // message and nothing is written.
          if (string.Equals(System.IO.Path.GetExtension(sdlg.FileName), ".imb", StringComparison.OrdinalIgnoreCase) == true)
          {
            //calculate average of list images
            Matrox.MatroxImagingLibrary.MIL.MbufAlloc2d(Ixromex.nuMil.uMil.g_milSystem, Ixromex.nuCal.uCal.g_ImageSizeX, Ixromex.nuCal.uCal.g_ImageSizeY, 32, Matrox.MatroxImagingLibrary.MIL.M_IMAGE + Matrox.MatroxImagingLibrary.MIL.M_PROC, ref MilNucTotalU32);
            // The sum goes into a 32-bit buffer because 16 bits would overflow. For example, 40
            // frames at 60000 add up to 2,400,000. The total is cleared to zero, each listed image
            // is added into it, and it is then divided by the list count into the 16-bit average.
            // For example, pixels of 1000, 1010 and 1020 give 3030, then 1010.
            Matrox.MatroxImagingLibrary.MIL.MbufAlloc2d(Ixromex.nuMil.uMil.g_milSystem, Ixromex.nuCal.uCal.g_ImageSizeX, Ixromex.nuCal.uCal.g_ImageSizeY, 16, Matrox.MatroxImagingLibrary.MIL.M_IMAGE + Matrox.MatroxImagingLibrary.MIL.M_PROC, ref MilNucAvgU16);

            //clear buffer
            Matrox.MatroxImagingLibrary.MIL.MbufClear(MilNucTotalU32, 0);

            //sum all images
            for (listIndex = 0; listIndex <= list_milNucU16.Count() - 1; listIndex++)
              Matrox.MatroxImagingLibrary.MIL.MimArith(list_milNucU16[listIndex], MilNucTotalU32, MilNucTotalU32, 8192L);

            //find the average of all images
            Matrox.MatroxImagingLibrary.MIL.MimArith(MilNucTotalU32, (double)list_milNucU16.Count(), MilNucAvgU16, 1073774849L);

            // The returned bool is not used; failures are reported through ProcessException inside
            // saveNucImage.
            saveNucImage(MilNucAvgU16, sdlg.FileName);
          }
          else
            Ixromex.nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + sdlg.FileName + "\r\n\nOnly files with extension .imb can be saved.", "Save Non-Unifority Correction Image");
        }
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
      finally
      {
        // Frees the working buffers after success, a failure or a refused extension; in the last
        // case they are still M_NULL and are skipped.
        if (MilNucTotalU32 != Matrox.MatroxImagingLibrary.MIL.M_NULL)
          Matrox.MatroxImagingLibrary.MIL.MbufFree(MilNucTotalU32);
        if (MilNucAvgU16 != Matrox.MatroxImagingLibrary.MIL.M_NULL)
          Matrox.MatroxImagingLibrary.MIL.MbufFree(MilNucAvgU16);
      }
    }

    /// <summary>
    /// Frees each non-null handle and sets its slot to M_NULL before clearing the list, so a handle
    /// is never freed twice during the loop. Calling it on an empty list does nothing.
    /// </summary>
    private static void freeNucList()
    {
      int i = 0;

      for (i = 0; i <= list_milNucU16.Count - 1; i++)
      {
        if (list_milNucU16[i] != Matrox.MatroxImagingLibrary.MIL.M_NULL)
        {
          Matrox.MatroxImagingLibrary.MIL.MbufFree(list_milNucU16[i]);
          list_milNucU16[i] = Matrox.MatroxImagingLibrary.MIL.M_NULL;
        }
      }

      list_milNucU16.Clear();
    }

    /// <summary>
    /// Writes the buffer's raw pixel bytes, with no header, to filename_. The file therefore only
    /// makes sense together with the buffer's known size and depth. It returns true only after both
    /// streams close normally. On any exception it reports through ProcessException and returns
    /// false. The wait cursor is always set back to the old cursor.
    /// </summary>
    private static bool saveNucImage(Matrox.MatroxImagingLibrary.MIL_ID milNucImageU16_, string filename_)
    {
      bool tfReturn = false;

      System.Windows.Forms.Cursor OldCursor = null;
      System.IO.FileStream fs = null;
      System.IO.BinaryWriter w = null;

      // Both inquiry targets start from M_NULL cast to MIL_INT and are filled by MbufInquire.
      Matrox.MatroxImagingLibrary.MIL_INT myBitsPerPix = (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL;
      Matrox.MatroxImagingLibrary.MIL_INT myType = (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL;
      Matrox.MatroxImagingLibrary.MIL_INT mySizeX = 0;
      Matrox.MatroxImagingLibrary.MIL_INT mySizeY = 0;
      int myArraySize = 0;
      byte[] byteArray = null;

      try
      {
        OldCursor = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

        //save grey buffer to file
        Matrox.MatroxImagingLibrary.MIL.MbufInquire(milNucImageU16_, Matrox.MatroxImagingLibrary.MIL.M_SIZE_BIT, ref myBitsPerPix);
        Matrox.MatroxImagingLibrary.MIL.MbufInquire(milNucImageU16_, 1022L, ref myType);
        Matrox.MatroxImagingLibrary.MIL.MbufInquire(milNucImageU16_, Matrox.MatroxImagingLibrary.MIL.M_SIZE_X, ref mySizeX);
        Matrox.MatroxImagingLibrary.MIL.MbufInquire(milNucImageU16_, Matrox.MatroxImagingLibrary.MIL.M_SIZE_Y, ref mySizeY);
        // Byte count is (bits per pixel / 8) * width * height. For a 16-bit 640 x 480 image: 2 *
        // 640 * 480 = 614,400 bytes. Convert.ToInt32 throws OverflowException if the count exceeds
        // int.MaxValue.
        myArraySize = Convert.ToInt32((long)((myBitsPerPix / 8) * mySizeX * mySizeY));

        byteArray = new byte[myArraySize];
        // Copies the whole buffer into the array in one call, so the array length must match the
        // size computed above.
        Matrox.MatroxImagingLibrary.MIL.MbufGet(milNucImageU16_, byteArray);

        // FileMode.Create replaces any existing file; FileShare.None keeps other readers out until
        // the stream closes.
        fs = new System.IO.FileStream(filename_, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
        w = new System.IO.BinaryWriter(fs);
        w.Write(byteArray);

        // Closes explicitly on the normal path; the finally block disposes as well, which covers
        // the path where Write throws.
        w.Close();
        fs.Close();

        tfReturn = true;
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
      finally
      {
        // Runs on every path, so the cursor does not stay as a wait cursor after an error.
        System.Windows.Forms.Cursor.Current = OldCursor;
        if (fs != null)
          ((IDisposable)fs).Dispose();
        if (w != null)
          ((IDisposable)w).Dispose();
      }

      return tfReturn;


    }

    /// <summary>
    /// Same one-step wheel rule. With the designer's Minimum and Increment of 0.01, a value of 0.01
    /// tests 0.01 &gt;= 0.02, which is false, so it cannot go lower.
    /// </summary>
    private void nudBprMeanDev_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      try
      {
        if (e.Delta < 0)
        {
          if (nudBprMeanDev.Value >= nudBprMeanDev.Minimum + nudBprMeanDev.Increment)
            nudBprMeanDev.Value -= nudBprMeanDev.Increment;
        }
        else if (e.Delta > 0)
        {
          if (nudBprMeanDev.Value <= nudBprMeanDev.Maximum - nudBprMeanDev.Increment)
            nudBprMeanDev.Value += nudBprMeanDev.Increment;
        }

        ((System.Windows.Forms.HandledMouseEventArgs)e).Handled = true;
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
    }

    /// <summary>
    /// Passes user changes to SetIni_BprMeanDev as a double, and skips values pushed by
    /// InudBprMeanDev_Value and the other setters.
    /// </summary>
    private void nudBprMeanDev_ValueChanged(object sender, System.EventArgs e)
    {
      if (p_nudValueChangedByCode)
        return;

      Ixromex.npCalibration.pCalibration.SetIni_BprMeanDev((double)nudBprMeanDev.Value);
    }

    /// <summary>
    /// Casting the decimal to int truncates toward zero, so 2.9 would become 2. With DecimalPlaces
    /// 0 the value is whole anyway.
    /// </summary>
    private void nudBprLeftColumns_ValueChanged(object sender, System.EventArgs e)
    {
      if (p_nudValueChangedByCode)
        return;

      Ixromex.npCalibration.pCalibration.SetIni_BprLeftColumns((int)nudBprLeftColumns.Value);
    }

    /// <summary>
    /// Same guard and pass-through as nudBprMeanDev_ValueChanged, applied to the left-column
    /// deviation.
    /// </summary>
    private void nudBprLeftColMeanDev_ValueChanged(object sender, System.EventArgs e)
    {
      if (p_nudValueChangedByCode)
        return;

      Ixromex.npCalibration.pCalibration.SetIni_BprLeftColMeanDev((double)nudBprLeftColMeanDev.Value);
    }

    /// <summary>
    /// Indexes above 6, beyond 15 x 15, ask for confirmation first. If the user cancels, the stored
    /// g_BprRankFilterSize is passed back to SetIni_BprRankFilterSize instead of the new index.
    /// SelectionChangeCommitted fires only for user picks, not when SelectedIndex is set from code.
    /// </summary>
    private void cboBprRankFilterSize_SelectionChangeCommitted(object sender, System.EventArgs e)
    {
      Ixromex.npMsgBox.pMsgBox.E_Return eRet = Ixromex.npMsgBox.pMsgBox.E_Return.ok;

      if (cboBprRankFilterSize.SelectedIndex > 6)
        eRet = Ixromex.npMsgBox.pMsgBox.ShowformInvoke("A median filter size greater than 15 x 15 may result in slow bad " + "pixel replacement calculation.  Are you sure you want to apply this setting?", "Set Bac Pixel Median Filter Size", Ixromex.npMsgBox.pMsgBox.E_Buttons.okCancel, Ixromex.npMsgBox.pMsgBox.E_AlertType.question, Ixromex.npMsgBox.pMsgBox.E_Default.button1, false, Ixromex.npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg);

      // eRet stays ok when no prompt was shown, so small sizes are applied at once.
      if (eRet == Ixromex.npMsgBox.pMsgBox.E_Return.ok)
        Ixromex.npCalibration.pCalibration.SetIni_BprRankFilterSize((Ixromex.npCalibration.pCalibration.E_BprAreaFilter)cboBprRankFilterSize.SelectedIndex);
      else
        Ixromex.npCalibration.pCalibration.SetIni_BprRankFilterSize(Ixromex.npCalibration.pCalibration.g_BprRankFilterSize);
    }

    /// <summary>
    /// Same rule for the averaging filter, with the warning threshold at index 11 (25 x 25). Index
    /// 12 (27 x 27) or 13 (29 x 29) asks first.
    /// </summary>
    private void cboBprConvFilterSize_SelectionChangeCommitted(object sender, System.EventArgs e)
    {
      Ixromex.npMsgBox.pMsgBox.E_Return eRet = Ixromex.npMsgBox.pMsgBox.E_Return.ok;

      if (cboBprConvFilterSize.SelectedIndex > 11)
        eRet = Ixromex.npMsgBox.pMsgBox.ShowformInvoke("An averaging filter size greater than 25 x 25 may result in slow bad" + " pixel replacement calculation.  Are you sure you want to apply this setting?", "Set Bad Pixel Averaging Filter Size", Ixromex.npMsgBox.pMsgBox.E_Buttons.okCancel, Ixromex.npMsgBox.pMsgBox.E_AlertType.question, Ixromex.npMsgBox.pMsgBox.E_Default.button1, false, Ixromex.npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg);

      if (eRet == Ixromex.npMsgBox.pMsgBox.E_Return.ok)
        Ixromex.npCalibration.pCalibration.SetIni_BprConvFilterSize((Ixromex.npCalibration.pCalibration.E_BprAreaFilter)cboBprConvFilterSize.SelectedIndex);
      else
        Ixromex.npCalibration.pCalibration.SetIni_BprConvFilterSize(Ixromex.npCalibration.pCalibration.g_BprConvFilterSize);
    }

    /// <summary>
    /// BPR toggle; it must be off before a mask can be created.
    /// </summary>
    private void chkBprEnable_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_BprEnable = !Ixromex.npCalibration.pCalibration.g_BprEnable;
      chkBprEnable.Checked = Ixromex.npCalibration.pCalibration.g_BprEnable;
    }

    /// <summary>
    /// Bad row/column toggle; it must also be off for mask creation.
    /// </summary>
    private void chkBadRowColEnable_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_BadRowColEnable = !Ixromex.npCalibration.pCalibration.g_BadRowColEnable;
      chkBadRowColEnable.Checked = Ixromex.npCalibration.pCalibration.g_BadRowColEnable;
    }

    /// <summary>
    /// Creates a new factory mask from the current absolute image. It refuses while capturing or
    /// with raw display on. It also refuses unless NUC is the only stage on, and Flip Image counts
    /// as a stage. After confirmation, CreateFactoryBprMask returns the number of bad pixels, which
    /// is shown in lblBprCount. The markers are redrawn if they are displayed.
    /// </summary>
    private void btnCreateFactoryBprMask_Click(object sender, System.EventArgs e)
    {
      int iNumBpr = 0;

      if (Ixromex.nuImage.uImage.g_Capturing)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("The bad pixel mask cannot be created while capturing images.", "Create Bad Pixel Mask");
        return;
      }
      if (Ixromex.nuCal.uCal.g_RawDataDisplayOn)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("Raw Data must be unchecked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }
      // NUC must be on; every check after this one requires its stage to be off.
      if (!Ixromex.npCalibration.pCalibration.g_NucEnable)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("NUC must be checked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }
      if (Ixromex.npCalibration.pCalibration.g_BprEnable)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("BPR must be unchecked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }
      if (Ixromex.npCalibration.pCalibration.g_BadRowColEnable)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("Bad Row/Column must be unchecked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }
      if (Ixromex.nuCal.uCal.g_TouchupEnable)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("Touchup must be unchecked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }
      if (Ixromex.npCalibration.pCalibration.g_LookupEnable)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("Lookup Table must be unchecked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }
      if (Ixromex.nuCal.uCal.g_LensSpanOffsetEnable)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("Lens Span/Offset must be unchecked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }
      if (Ixromex.nuCal.uCal.g_StrayCompOn)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("Stray Compensation must be unchecked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }
      if (Ixromex.nuCal.uCal.g_BackgroundCompOn)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("Background Compensation must be unchecked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }
      if (Ixromex.nuCal.uCal.g_LensCalEnable)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("Lens Calibration must be unchecked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }
      if (Ixromex.npUniformity.pUniformity.g_CorrectEnable)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("Uniformity must be unchecked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }
      if (Ixromex.nuCal.uCal.g_FlipImageEnable)
      {
        Ixromex.nuUtility.uUtility.ShowInfoMessage("Flip Image must be unchecked in order to create a bad pixel mask.", "Create Bad Pixel Mask");
        return;
      }

      if ((int)Ixromex.npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to replace the current bad pixel mask?", "Create Bad Pixel Replacement Mask", Ixromex.npMsgBox.pMsgBox.E_Buttons.okCancel, Ixromex.npMsgBox.pMsgBox.E_AlertType.question, Ixromex.npMsgBox.pMsgBox.E_Default.button1, false, Ixromex.npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == (int)Ixromex.npMsgBox.pMsgBox.E_Return.ok)
      {
        // g_milAbsU16 is the image the new mask is computed from; the returned count replaces the
        // label text.
        iNumBpr = Ixromex.npCalibration.pCalibration.CreateFactoryBprMask(Ixromex.nuImage.uImage.g_milAbsU16);
        lblBprCount.Text = iNumBpr.ToString();
        if (Ixromex.npCalibration.pCalibration.g_ShowBpr)
          Ixromex.nuGraphics.uGraphics.ShowBadPixels();
      }
    }

    /// <summary>
    /// Toggles from g_ShowBpr, not from the checkbox, which this handler does not change. Showing
    /// is refused while capturing or playing a sequence, and the flag is forced off in those cases.
    /// Hiding clears the markers by rebuilding all graphics for the viewAll fail sites.
    /// </summary>
    private void chkShowBprMask_Click(object sender, System.EventArgs e)
    {
      if (!Ixromex.npCalibration.pCalibration.g_ShowBpr)
      {

        if (Ixromex.nuImage.uImage.g_Capturing)
        {
          Ixromex.nuUtility.uUtility.ShowInfoMessage("The bad pixel mask cannot be displayed while capturing images.", "Display Current Bad Pixel Mask");
          // The flag is forced off even though it was already off, so a refused request always
          // leaves display disabled.
          Ixromex.npCalibration.pCalibration.Set_ShowBpr(false);
          return;
        }
        if (Ixromex.nuSeq.uSeq.g_IsPlaying)
        {
          Ixromex.nuUtility.uUtility.ShowInfoMessage("The bad pixel mask cannot be displayed while playing an image sequence.", "Display Current Bad Pixel Mask");
          Ixromex.npCalibration.pCalibration.Set_ShowBpr(false);
          return;
        }
        Ixromex.npCalibration.pCalibration.Set_ShowBpr(true);
        Ixromex.nuGraphics.uGraphics.ShowBadPixels();
      }
      else
      {
        Ixromex.npCalibration.pCalibration.Set_ShowBpr(false);
        // Rebuilding all graphics is how the bad-pixel overlay is removed.
        Ixromex.nuGraphics.uGraphics.CreateAllGraphicsUI(Ixromex.nuGraphics.uGraphics.E_FailSites.viewAll);
      }
    }

    /// <summary>
    /// White markers. The overlay is redrawn only when it is shown and no capture or sequence
    /// playback is running, the same conditions chkShowBprMask_Click uses.
    /// </summary>
    private void radWhite_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_ColorBlack = false;
      updateRadWhiteBlack();

      //only update drawing if shown
      if (Ixromex.npCalibration.pCalibration.g_ShowBpr && !Ixromex.nuImage.uImage.g_Capturing && !Ixromex.nuSeq.uSeq.g_IsPlaying)
        Ixromex.nuGraphics.uGraphics.ShowBadPixels();
    }

    /// <summary>
    /// Black markers, redrawn under the same conditions as white.
    /// </summary>
    private void radBlack_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_ColorBlack = true;
      updateRadWhiteBlack();

      //only update drawing if shown
      if (Ixromex.npCalibration.pCalibration.g_ShowBpr && !Ixromex.nuImage.uImage.g_Capturing && !Ixromex.nuSeq.uSeq.g_IsPlaying)
        Ixromex.nuGraphics.uGraphics.ShowBadPixels();
    }

    /// <summary>
    /// One flag drives both radios, so exactly one is checked.
    /// </summary>
    private void updateRadWhiteBlack()
    {
      radWhite.Checked = !Ixromex.npCalibration.pCalibration.g_ColorBlack;
      radBlack.Checked = Ixromex.npCalibration.pCalibration.g_ColorBlack;
    }

    /// <summary>
    /// Only sets the cancel flag; nothing in this form clears it again.
    /// </summary>
    private void btnCancelShowBpr_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_CancelShowBpr = true;
    }

    private void btnOpenFactoryBprMask_Click(object sender, System.EventArgs e)
    {
      showOpenFactoryBprDialog();
    }

    /// <summary>
    /// Opens a mask file. The dialog starts in g_AppDir\Calibration\NUC, which is created first if
    /// missing, and proposes BadPixelMask.imb. CheckFileExists makes the dialog reject names that
    /// do not exist. Errors go to ProcessException.
    /// </summary>
    private void showOpenFactoryBprDialog()
    {
      System.Windows.Forms.OpenFileDialog odlg = new System.Windows.Forms.OpenFileDialog();
      string ext = "";

      try
      {
        ext = Ixromex.nuUtility.uUtility.g_AppDir + "Calibration\\NUC";
        Ixromex.nuUtility.uUtility.MakeSureDirectoryExists(ext);

        odlg.DefaultExt = "txt";

        odlg.AddExtension = true;
        odlg.CheckFileExists = true;
        odlg.CheckPathExists = true;
        odlg.InitialDirectory = ext;
        odlg.FileName = "BadPixelMask.imb";
        odlg.RestoreDirectory = false;
        odlg.Filter = "thermal image (*.imb)|*.imb";
        odlg.FilterIndex = 1;
        odlg.Multiselect = false;
        odlg.ShowReadOnly = false;
        odlg.ReadOnlyChecked = false;
        odlg.ShowHelp = false;
        odlg.Title = "Open Bad Pixel Mask Image";
        odlg.AutoUpgradeEnabled = true;
        odlg.DereferenceLinks = true;
        odlg.SupportMultiDottedExtensions = false;
        odlg.ValidateNames = true;

        if (odlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
          openFactoryBprFile(odlg.FileName);
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
    }

    /// <summary>
    /// Loads raw mask bytes into g_milFactoryBprMaskU8. The expected size comes from the current
    /// mask buffer, not from the file. For example, an 8-bit 640 x 480 mask expects 307,200 bytes.
    /// A shorter file is refused with a message. Bytes beyond that count are ignored. On success
    /// the pixels are written into the mask, counted and shown, and the markers are redrawn if
    /// displayed.
    /// </summary>
    private void openFactoryBprFile(string filename_)
    {
      System.Windows.Forms.Cursor OldCursor = null;
      System.IO.FileStream fs = null;
      System.IO.BinaryReader r = null;
      System.Text.Encoding u32 = null;

      Matrox.MatroxImagingLibrary.MIL_INT myBitsPerPix = (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL;
      Matrox.MatroxImagingLibrary.MIL_INT myType = (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL;
      Matrox.MatroxImagingLibrary.MIL_INT mySizeX = 0;
      Matrox.MatroxImagingLibrary.MIL_INT mySizeY = 0;
      int myArraySize = 0;
      byte[] byteArray = null;

      try
      {
        // A missing file returns quietly, before the cursor changes.
        if (!System.IO.File.Exists(filename_))
          return;

        OldCursor = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

        Matrox.MatroxImagingLibrary.MIL.MbufInquire(Ixromex.npCalibration.pCalibration.g_milFactoryBprMaskU8, Matrox.MatroxImagingLibrary.MIL.M_SIZE_BIT, ref myBitsPerPix);
        Matrox.MatroxImagingLibrary.MIL.MbufInquire(Ixromex.npCalibration.pCalibration.g_milFactoryBprMaskU8, 1022L, ref myType);
        Matrox.MatroxImagingLibrary.MIL.MbufInquire(Ixromex.npCalibration.pCalibration.g_milFactoryBprMaskU8, Matrox.MatroxImagingLibrary.MIL.M_SIZE_X, ref mySizeX);
        Matrox.MatroxImagingLibrary.MIL.MbufInquire(Ixromex.npCalibration.pCalibration.g_milFactoryBprMaskU8, Matrox.MatroxImagingLibrary.MIL.M_SIZE_Y, ref mySizeY);
        // Computed with the same formula as saveFactoryBprFile, so a file saved there has exactly
        // this length.
        myArraySize = Convert.ToInt32((long)((myBitsPerPix / 8) * mySizeX * mySizeY));

        u32 = System.Text.Encoding.UTF32;

        fs = new System.IO.FileStream(filename_, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
        // The UTF-32 encoding only affects character reads; ReadBytes returns raw bytes whatever
        // the encoding.
        r = new System.IO.BinaryReader(fs, u32);

        // ReadBytes returns fewer bytes than requested only when the file ends early; the length
        // check below relies on this.
        byteArray = r.ReadBytes(myArraySize);

        if (r != null)
          r.Close();
        if (fs != null)
          fs.Close();

        // Checked before MbufPut, so a short file leaves the current mask unchanged.
        if (byteArray.Length < myArraySize)
        {
          Ixromex.nuUtility.uUtility.ShowInfoMessage("Cannot open file: " + filename_ + "\r\n\nThe file size does not match the current bad pixel mask.", "Open Bad Pixel Mask Image");
          return;
        }

        Matrox.MatroxImagingLibrary.MIL.MbufPut(Ixromex.npCalibration.pCalibration.g_milFactoryBprMaskU8, byteArray);

        // Recounts from the loaded buffer rather than trusting any stored count.
        Ixromex.npCalibration.pCalibration.CountAndDisplayNumBadPixels(Ixromex.npCalibration.pCalibration.g_milFactoryBprMaskU8);

        if (Ixromex.npCalibration.pCalibration.g_ShowBpr)
          Ixromex.nuGraphics.uGraphics.ShowBadPixels();
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
      finally
      {
        // Restores the cursor and disposes both objects on every path, including the early return
        // for a short file.
        System.Windows.Forms.Cursor.Current = OldCursor;
        if (fs != null)
          ((IDisposable)fs).Dispose();
        if (r != null)
          ((IDisposable)r).Dispose();
      }
    }

    private void btnSaveFactoryBprMask_Click(object sender, System.EventArgs e)
    {
      showSaveFactoryBprDialog();
    }

    /// <summary>
    /// Saves the current mask. The default is g_FileDir\Calibration\BprMask.imb, which is a
    /// different folder and name from the open dialog's defaults. The folder is created first, and
    /// only the .imb extension, in any case, is accepted.
    /// </summary>
    private void showSaveFactoryBprDialog()
    {
      System.Windows.Forms.SaveFileDialog sdlg = new System.Windows.Forms.SaveFileDialog();
      string ext = "";

      try
      {
        ext = Ixromex.nuUtility.uUtility.g_FileDir + "Calibration\\";
        sdlg.DefaultExt = "imb";
        sdlg.AddExtension = true;
        sdlg.CheckFileExists = false;
        sdlg.CheckPathExists = true;
        sdlg.InitialDirectory = ext;

        Ixromex.nuUtility.uUtility.MakeSureDirectoryExists(sdlg.InitialDirectory);

        sdlg.FileName = "BprMask.imb";

        sdlg.OverwritePrompt = true;
        sdlg.RestoreDirectory = false;
        sdlg.Filter = "bad pixels (*.imb)|*.imb";
        sdlg.FilterIndex = 1;
        sdlg.CreatePrompt = false;
        sdlg.ShowHelp = false;
        sdlg.Title = "Save Bad Pixels";
        sdlg.AutoUpgradeEnabled = true;
        sdlg.DereferenceLinks = true;
        sdlg.SupportMultiDottedExtensions = false;
        sdlg.ValidateNames = true;

        if (sdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          if (string.Equals(System.IO.Path.GetExtension(sdlg.FileName), ".imb", StringComparison.OrdinalIgnoreCase) == true)
            saveFactoryBprFile(sdlg.FileName);
          else
            Ixromex.nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + sdlg.FileName + "\r\n\nOnly files with extension .imb can be saved.", "Save Bad Pixel Replacement Mask");
        }
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
    }

    /// <summary>
    /// Writes the mask buffer's raw bytes to filename_, sized as bits/8 * width * height, just as
    /// saveNucImage does for NUC images. Unlike that method it returns nothing, and failures only
    /// go to ProcessException.
    /// </summary>
    private void saveFactoryBprFile(string filename_)
    {
      System.Windows.Forms.Cursor OldCursor = null;
      System.IO.FileStream fs = null;
      System.IO.BinaryWriter w = null;

      Matrox.MatroxImagingLibrary.MIL_INT myBitsPerPix = (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL;
      Matrox.MatroxImagingLibrary.MIL_INT myType = (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL;
      Matrox.MatroxImagingLibrary.MIL_INT mySizeX = 0;
      Matrox.MatroxImagingLibrary.MIL_INT mySizeY = 0;
      int myArraySize = 0;
      byte[] byteArray = null;

      try
      {
        OldCursor = System.Windows.Forms.Cursor.Current;
        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

        //save grey buffer to file
        Matrox.MatroxImagingLibrary.MIL.MbufInquire(Ixromex.npCalibration.pCalibration.g_milFactoryBprMaskU8, Matrox.MatroxImagingLibrary.MIL.M_SIZE_BIT, ref myBitsPerPix);
        Matrox.MatroxImagingLibrary.MIL.MbufInquire(Ixromex.npCalibration.pCalibration.g_milFactoryBprMaskU8, 1022L, ref myType);
        Matrox.MatroxImagingLibrary.MIL.MbufInquire(Ixromex.npCalibration.pCalibration.g_milFactoryBprMaskU8, Matrox.MatroxImagingLibrary.MIL.M_SIZE_X, ref mySizeX);
        Matrox.MatroxImagingLibrary.MIL.MbufInquire(Ixromex.npCalibration.pCalibration.g_milFactoryBprMaskU8, Matrox.MatroxImagingLibrary.MIL.M_SIZE_Y, ref mySizeY);
        // For an 8-bit 640 x 480 mask this is 1 * 640 * 480 = 307,200 bytes, the length
        // openFactoryBprFile expects back.
        myArraySize = Convert.ToInt32((long)((myBitsPerPix / 8) * mySizeX * mySizeY));

        byteArray = new byte[myArraySize];
        Matrox.MatroxImagingLibrary.MIL.MbufGet(Ixromex.npCalibration.pCalibration.g_milFactoryBprMaskU8, byteArray);

        fs = new System.IO.FileStream(filename_, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
        w = new System.IO.BinaryWriter(fs);
        w.Write(byteArray);

        w.Close();
        fs.Close();
      }
      catch (Exception ex)
      {
        Ixromex.npException.pException.ProcessException(ex, true);
      }
      finally
      {
        System.Windows.Forms.Cursor.Current = OldCursor;
        if (fs != null)
          ((IDisposable)fs).Dispose();
        if (w != null)
          ((IDisposable)w).Dispose();
      }
    }

    /// <summary>
    /// Stops mask editing; the display tool is left as it is.
    /// </summary>
    private void radNoChange_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_BprAddRemove = Ixromex.npCalibration.pCalibration.E_BprAddRemove.noChange;
      updateRadAddRemove();
    }

    /// <summary>
    /// Add mode also switches the display tool to pointer, so clicks on the image go to the mask
    /// edit.
    /// </summary>
    private void radAddBadPixels_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_BprAddRemove = Ixromex.npCalibration.pCalibration.E_BprAddRemove.add;
      Ixromex.nuDisplay.uDisplay.Set_DisplayTool(Ixromex.nuDisplay.uDisplay.E_SelectedTool.pointer);
      updateRadAddRemove();
    }

    /// <summary>
    /// Remove mode switches to the pointer tool in the same way.
    /// </summary>
    private void radRemoveBadPixels_Click(object sender, System.EventArgs e)
    {
      Ixromex.npCalibration.pCalibration.g_BprAddRemove = Ixromex.npCalibration.pCalibration.E_BprAddRemove.remove;
      Ixromex.nuDisplay.uDisplay.Set_DisplayTool(Ixromex.nuDisplay.uDisplay.E_SelectedTool.pointer);
      updateRadAddRemove();
    }

    /// <summary>
    /// Each radio is checked only when g_BprAddRemove matches it, so exactly one of the three is
    /// checked.
    /// </summary>
    private void updateRadAddRemove()
    {
      radNoChange.Checked = Ixromex.npCalibration.pCalibration.g_BprAddRemove == Ixromex.npCalibration.pCalibration.E_BprAddRemove.noChange;
      radAddBadPixels.Checked = Ixromex.npCalibration.pCalibration.g_BprAddRemove == Ixromex.npCalibration.pCalibration.E_BprAddRemove.add;
      radRemoveBadPixels.Checked = Ixromex.npCalibration.pCalibration.g_BprAddRemove == Ixromex.npCalibration.pCalibration.E_BprAddRemove.remove;
    }

    /// <summary>
    /// Close raises FormClosing and then FormClosed, so leaving through the menu runs the same
    /// cleanup as the title-bar close.
    /// </summary>
    private void mnuExit_Click(object sender, System.EventArgs e)
    {
      Close();
    }

    private void mnuHelp_Click(object sender, System.EventArgs e)
    {
    }

    /// <summary>
    /// After confirmation, resets only the bad-pixel identification settings: both deviations to
    /// 1.0, left columns to 0, the median filter to 15 x 15 and the averaging filter to 25 x 25.
    /// These two sizes are the largest that pass without the slow-filter warning. The stage
    /// checkboxes are not touched, and the controls here are not set directly.
    /// </summary>
    private void btnRestoreDefaults_Click(object sender, System.EventArgs e)
    {
      if ((int)Ixromex.npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to reset all calibration settings to the factory default values?", "Restore Default Values", Ixromex.npMsgBox.pMsgBox.E_Buttons.okCancel, Ixromex.npMsgBox.pMsgBox.E_AlertType.question, Ixromex.npMsgBox.pMsgBox.E_Default.button1, false, Ixromex.npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == (int)Ixromex.npMsgBox.pMsgBox.E_Return.ok)
      {
        Ixromex.npCalibration.pCalibration.SetIni_BprMeanDev(1.0);
        Ixromex.npCalibration.pCalibration.SetIni_BprLeftColumns(0);
        Ixromex.npCalibration.pCalibration.SetIni_BprLeftColMeanDev(1.0);
        Ixromex.npCalibration.pCalibration.SetIni_BprRankFilterSize(Ixromex.npCalibration.pCalibration.E_BprAreaFilter._15x15);
        Ixromex.npCalibration.pCalibration.SetIni_BprConvFilterSize(Ixromex.npCalibration.pCalibration.E_BprAreaFilter._25x25);
      }
    }
    #endregion

    #region procedures
    /// <summary>
    /// Turns raw data display on or off and rebuilds the palette scale to match. Enabling is
    /// allowed only when the program units are metric; otherwise the flag and checkbox are forced
    /// off and a message is shown. Enabling sets every camera, slider and palette limit to the
    /// 16-bit count span, 0 to 65535, divided by g_16BitResolution. Disabling restores them from
    /// the Load-time snapshot. In both cases the palette helpers then run in a fixed order.
    /// </summary>
    private void set_RawData(bool enableRaw_)
    {
      if (enableRaw_)
      {
        //confirm to enable raw data that the program is set for units of metric

        if (Ixromex.npUserPref.pUserPref.g_Units == Ixromex.npUserPref.pUserPref.E_Units.metric)
        {
          Ixromex.nuCal.uCal.g_RawDataDisplayOn = true;
          chkRawData.Checked = true;

          //switch to wide range palette
          Ixromex.nuCal.uCal.g_CameraRangeMaxC = 65535 / Ixromex.nuCal.uCal.g_16BitResolution;
          Ixromex.nuCal.uCal.g_CameraRangeMinC = 0 / Ixromex.nuCal.uCal.g_16BitResolution;
          Ixromex.nuPalette.uPalette.g_SliderScaleRangeMaxC = 65535 / Ixromex.nuCal.uCal.g_16BitResolution;
          Ixromex.nuPalette.uPalette.g_SliderScaleRangeMinC = 0 / Ixromex.nuCal.uCal.g_16BitResolution;
          Ixromex.nuPalette.uPalette.g_AbsMaxC = 65535 / Ixromex.nuCal.uCal.g_16BitResolution;
          Ixromex.nuPalette.uPalette.g_AbsMinC = 0 / Ixromex.nuCal.uCal.g_16BitResolution;
          Ixromex.nuPalette.uPalette.g_SubMaxC = 65535 / Ixromex.nuCal.uCal.g_16BitResolution;
          Ixromex.nuPalette.uPalette.g_SubMinC = 0 / Ixromex.nuCal.uCal.g_16BitResolution;
          // The limits are set before these calls, because the input box ranges and the zoomed-out
          // slider are computed from them.
          Ixromex.nuPalette.uPalette.SetMinMaxInputBoxRanges();
          Ixromex.nuPalette.uPalette.ZoomOutSliderRange();
          // Slider values are stored in Celsius and converted to the current units only for
          // drawing and assignment.
          Ixromex.uMain.VUi.IDrawSliderScale(Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(Ixromex.nuPalette.uPalette.g_SliderScaleRangeMinC), Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(Ixromex.nuPalette.uPalette.g_SliderScaleRangeMaxC));
          Ixromex.nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(Ixromex.nuPalette.uPalette.g_SliderScaleRangeMinC), Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(Ixromex.nuPalette.uPalette.g_SliderScaleRangeMaxC), Ixromex.nuPalette.uPalette.E_Slider.max, false);
          Ixromex.nuPalette.uPalette.DrawCurrentSliderPositions();
        }
        else
        {
          // Refused when units are not metric; the flag and the checkbox are both left off.
          Ixromex.nuCal.uCal.g_RawDataDisplayOn = false;
          chkRawData.Checked = false;
          Ixromex.nuUtility.uUtility.ShowInfoMessage("The program units must be set to Metric to apply the calibration scale.", "Apply Raw Pixel Data");
        }
      }
      else
      {
        Ixromex.nuCal.uCal.g_RawDataDisplayOn = false;
        chkRawData.Checked = false;

        //switch back to previous palette
        Ixromex.nuCal.uCal.g_CameraRangeMaxC = p_PrevCameraRangeMax;
        Ixromex.nuCal.uCal.g_CameraRangeMinC = p_PrevCameraRangeMin;
        Ixromex.nuPalette.uPalette.g_SliderScaleRangeMaxC = Ixromex.nuCal.uCal.g_CameraRangeMaxC;
        Ixromex.nuPalette.uPalette.g_SliderScaleRangeMinC = Ixromex.nuCal.uCal.g_CameraRangeMinC;
        Ixromex.nuPalette.uPalette.g_AbsMaxC = Ixromex.nuCal.uCal.g_CameraRangeMaxC;
        Ixromex.nuPalette.uPalette.g_AbsMinC = Ixromex.nuCal.uCal.g_CameraRangeMinC;
        Ixromex.nuPalette.uPalette.g_SubMaxC = Ixromex.nuCal.uCal.g_CameraRangeMaxC;
        Ixromex.nuPalette.uPalette.g_SubMinC = Ixromex.nuCal.uCal.g_CameraRangeMinC;
        Ixromex.nuPalette.uPalette.SetMinMaxInputBoxRanges();
        Ixromex.nuPalette.uPalette.ZoomOutSliderRange();
        Ixromex.uMain.VUi.IDrawSliderScale(Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(Ixromex.nuPalette.uPalette.g_SliderScaleRangeMinC), Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(Ixromex.nuPalette.uPalette.g_SliderScaleRangeMaxC));
        Ixromex.nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(Ixromex.nuPalette.uPalette.g_SliderScaleRangeMinC), Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(Ixromex.nuPalette.uPalette.g_SliderScaleRangeMaxC), Ixromex.nuPalette.uPalette.E_Slider.max, false);
        Ixromex.nuPalette.uPalette.DrawCurrentSliderPositions();
      }

      // If the noise window is open, its raw-data-off label is shown exactly when raw display is
      // off.
      if (Ixromex.npNoise.pNoise.g_FLoaded)
        Ixromex.npNoise.pNoise.g_Form.IlblRawDataOff_Visible = !(Ixromex.nuCal.uCal.g_RawDataDisplayOn);
    }
    #endregion

    /// <summary>
    /// Lets code outside the form set the checkbox. The setter only changes Checked; no Click
    /// handler runs and no shared flag changes.
    /// </summary>
    public bool IchkShowBprMask_Checked
    {
      //usage: me.IchkShowBprMask_Checked = false
      set
      {
        chkShowBprMask.Checked = value;
      }
    }

    /// <summary>
    /// Sets the Touchup box from outside; chkTouchupEnable_Click itself never sets Checked.
    /// </summary>
    public bool IchkTouchupEnable_Checked
    {
      //usage: me.IchkTouchupEnable_Checked = false
      set
      {
        chkTouchupEnable.Checked = value;
      }
    }

    /// <summary>
    /// Sets the bad-pixel count label from outside, as an alternative to the form's own updates
    /// after Create.
    /// </summary>
    public string IlblBprCount_Text
    {
      //usage: me.IlblBprCount_Text = "0"
      set
      {
        lblBprCount.Text = value;
      }
    }

    /// <summary>
    /// Sets the lens calibration box without touching g_LensCalEnable.
    /// </summary>
    public bool IchkLensCal_Checked
    {
      //usage: me.IchkLensCal_Checked = false
      set
      {
        chkLensCal.Checked = value;
      }
    }

    /// <summary>
    /// Sets the Uniformity box, which chkUnifCorrectEnable_Click never sets itself.
    /// </summary>
    public bool IchkUniCorrEnable_Checked
    {
      //usage: me.IchkUniCorrEnable_Checked = false
      set
      {
        chkUnifCorrectEnable.Checked = value;
      }
    }

    /// <summary>
    /// Shows a background energy value, which the form itself never changes.
    /// </summary>
    public string IlblBackgroundEnergy_Text
    {
      //usage: me.IlblBackgroundEnergy_Text = "0.0"
      set
      {
        lblBackgroundEnergy.Text = value;
      }
    }

    /// <summary>
    /// Shows a stray energy value in the same way.
    /// </summary>
    public string IlblStrayEnergy_Text
    {
      //usage: me.IlblStrayEnergy_Text = "0.0"
      set
      {
        lblStrayEnergy.Text = value;
      }
    }

    /// <summary>
    /// Changing DecimalPlaces does not change Value, so no guard flag is needed.
    /// </summary>
    public int InudBprMeanDev_DecimalPlaces
    {
      //usage: me.InudBprMeanDev_DecimalPlaces = 2
      set
      {
        nudBprMeanDev.DecimalPlaces = value;
      }
    }

    /// <summary>
    /// Increment only affects later steps, such as the wheel handler's step, so no guard is set.
    /// </summary>
    public decimal InudBprMeanDev_Increment
    {
      //usage: me.InudBprMeanDev_Increment = 0.01
      set
      {
        nudBprMeanDev.Increment = value;
      }
    }

    /// <summary>
    /// Setting Maximum below the current Value lowers Value and raises ValueChanged, so the flag is
    /// raised to stop nudBprMeanDev_ValueChanged from writing the clamped value back. If an
    /// exception occurs, the catch clears the flag and swallows the error, and the control keeps
    /// its previous Maximum.
    /// </summary>
    public decimal InudBprMeanDev_Maximum
    {
      //usage: me.InudBprMeanDev_Maximum = 1.00
      set
      {
        try
        {
          p_nudValueChangedByCode = true;
          nudBprMeanDev.Maximum = value;
          p_nudValueChangedByCode = false;
        }
        catch
        {
          p_nudValueChangedByCode = false;
        }
      }
    }

    /// <summary>
    /// Raising Minimum above the current Value also moves Value, so the same guard is used.
    /// </summary>
    public decimal InudBprMeanDev_Minimum
    {
      //usage: me.InudBprMeanDev_Minimum = 0.01
      set
      {
        try
        {
          p_nudValueChangedByCode = true;
          nudBprMeanDev.Minimum = value;
          p_nudValueChangedByCode = false;
        }
        catch
        {
          p_nudValueChangedByCode = false;
        }
      }
    }

    /// <summary>
    /// A value outside Minimum..Maximum makes the control throw. The catch then clears the flag and
    /// swallows the error, so the control quietly keeps its old value.
    /// </summary>
    public decimal InudBprMeanDev_Value
    {
      //usage: me.InudBprMeanDev_Value = 0.50
      set
      {
        try
        {
          p_nudValueChangedByCode = true;
          nudBprMeanDev.Value = value;
          p_nudValueChangedByCode = false;
        }
        catch
        {
          p_nudValueChangedByCode = false;
        }
      }
    }

    /// <summary>
    /// Same pattern as the nudBprMeanDev setters, for the left-column count.
    /// </summary>
    public int InudBprLeftColumns_DecimalPlaces
    {
      //usage: me.InudBprLeftColumns_DecimalPlaces = 0
      set
      {
        nudBprLeftColumns.DecimalPlaces = value;
      }
    }

    public decimal InudBprLeftColumns_Increment
    {
      //usage: me.InudBprLeftColumns_Increment = 1.0
      set
      {
        nudBprLeftColumns.Increment = value;
      }
    }

    /// <summary>
    /// Guarded for the same reason as InudBprMeanDev_Maximum: it can clamp Value and raise
    /// ValueChanged.
    /// </summary>
    public decimal InudBprLeftColumns_Maximum
    {
      //usage: me.InudBprLeftColumns_Maximum = 10.0
      set
      {
        try
        {
          p_nudValueChangedByCode = true;
          nudBprLeftColumns.Maximum = value;
          p_nudValueChangedByCode = false;
        }
        catch
        {
          p_nudValueChangedByCode = false;
        }
      }
    }

    public decimal InudBprLeftColumns_Minimum
    {
      //usage: me.InudBprLeftColumns_Minimum = 0.0
      set
      {
        try
        {
          p_nudValueChangedByCode = true;
          nudBprLeftColumns.Minimum = value;
          p_nudValueChangedByCode = false;
        }
        catch
        {
          p_nudValueChangedByCode = false;
        }
      }
    }

    /// <summary>
    /// A value that is out of range leaves the control unchanged, and the error is swallowed.
    /// </summary>
    public decimal InudBprLeftColumns_Value
    {
      //usage: me.InudBprLeftColumns_Value = 0.0
      set
      {
        try
        {
          p_nudValueChangedByCode = true;
          nudBprLeftColumns.Value = value;
          p_nudValueChangedByCode = false;
        }
        catch
        {
          p_nudValueChangedByCode = false;
        }
      }
    }

    /// <summary>
    /// Setters for the left-column deviation control follow the same rules as those for
    /// nudBprMeanDev.
    /// </summary>
    public int InudBprLeftColMeanDev_DecimalPlaces
    {
      //usage: me.InudBprLeftColMeanDev_DecimalPlaces = 2
      set
      {
        nudBprLeftColMeanDev.DecimalPlaces = value;
      }
    }

    public decimal InudBprLeftColMeanDev_Increment
    {
      //usage: me.InudBprLeftColMeanDev_Increment = 0.01
      set
      {
        nudBprLeftColMeanDev.Increment = value;
      }
    }

    /// <summary>
    /// Guarded so that clamping does not call SetIni_BprLeftColMeanDev.
    /// </summary>
    public decimal InudBprLeftColMeanDev_Maximum
    {
      //usage: me.InudBprLeftColMeanDev_Maximum = 1.00
      set
      {
        try
        {
          p_nudValueChangedByCode = true;
          nudBprLeftColMeanDev.Maximum = value;
          p_nudValueChangedByCode = false;
        }
        catch
        {
          p_nudValueChangedByCode = false;
        }
      }
    }

    public decimal InudBprLeftColMeanDev_Minimum
    {
      //usage: me.InudBprLeftColMeanDev_Minimum = 0.01
      set
      {
        try
        {
          p_nudValueChangedByCode = true;
          nudBprLeftColMeanDev.Minimum = value;
          p_nudValueChangedByCode = false;
        }
        catch
        {
          p_nudValueChangedByCode = false;
        }
      }
    }

    /// <summary>
    /// Out-of-range values are dropped silently by the catch.
    /// </summary>
    public decimal InudBprLeftColMeanDev_Value
    {
      //usage: me.InudBprLeftColMeanDev_Value = 0.50
      set
      {
        try
        {
          p_nudValueChangedByCode = true;
          nudBprLeftColMeanDev.Value = value;
          p_nudValueChangedByCode = false;
        }
        catch
        {
          p_nudValueChangedByCode = false;
        }
      }
    }

    /// <summary>
    /// Setting SelectedIndex from code does not raise SelectionChangeCommitted, so no warning is
    /// shown and SetIni_BprRankFilterSize is not called. The index must be -1 or within the 14
    /// items populateControls adds; otherwise the combo throws, and nothing here catches it.
    /// </summary>
    public int IcboBprRankFilterSize_SelectedIndex
    {
      //usage: me.IcboBprRankFilterSize_SelectedIndex = 0
      set
      {
        cboBprRankFilterSize.SelectedIndex = value;
      }
    }

    /// <summary>
    /// Same rules for the averaging-filter combo, which has the same 14 items.
    /// </summary>
    public int IcboBprConvFilterSize_SelectedIndex
    {
      //usage: me.IcboBprConvFilterSize_SelectedIndex = 0
      set
      {
        cboBprConvFilterSize.SelectedIndex = value;
      }
    }

    #region QueryPerformanceCounter
    /// <summary>
    /// P/Invoke declaration for the Windows high-resolution performance counter, returning the
    /// current tick count.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
    private extern static bool QueryPerformanceCounter(out long lpPerformanceCount);

    /// <summary>
    /// Returns the counter's ticks per second; dividing a tick difference by it gives seconds.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
    private extern static bool QueryPerformanceFrequency(out long lpFrequency);
    #endregion
  }
}
