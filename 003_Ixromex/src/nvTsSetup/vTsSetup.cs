/*
 * Holds the fever screening settings dialog, which is a thin view over the pTsSetup settings. Each
 * user action calls a pTsSetup.SetIni_ method with the new value, converted to metric where a unit
 * applies. Other code fills the controls through the write-only I-prefixed properties at the end.
 * The shared flag p_nudValueChangedByCode makes the NumericUpDown handlers ignore changes made
 * through those properties, so filling a control does not write the value back. On load the form
 * is positioned, marked open and its combo filled before SetIni_vTsSetup runs; on close it saves
 * its position and clears the open mark.
 */
using System;
using System.Windows.Forms;
using Ixromex.npTsSetup;
using Ixromex.npUserPref;
using Ixromex.npException;
using Ixromex.nuUtility;
using Ixromex.npTsSkin;
using Ixromex.npTsUi;

namespace Ixromex.nvTsSetup
{

	/// <summary>
	/// Every checkbox here has AutoCheck false, so a click does not change its tick by itself. The
	/// Click handler flips the stored pTsSetup flag, and the box changes only when its I...Checked
	/// property is set.
	/// </summary>
	internal class vTsSetup : Form
	{
        /// <summary>
        /// True only while a property setter is assigning Value, Minimum or Maximum of a
        /// NumericUpDown. Changing Minimum or Maximum can clamp Value and raise ValueChanged, which
        /// is why those setters raise the flag too.
        /// </summary>
        bool p_nudValueChangedByCode;
        #region Windows Form Designer generated code
        private System.ComponentModel.Container components;

		//Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
		{
			// The finally block makes base.Dispose run even if disposing the designer container
			// throws.
			try
			{
				if (disposing)
				{
					if ((components != null))
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		internal CheckBox chkAutoSaveViolReport;
		internal GroupBox GroupBox2;
		internal GroupBox GroupBox8;
		internal CheckBox chkAutoScreen;
		internal GroupBox grpAutoMessages;
		internal ComboBox cboMessageLanguageIndex;
		internal CheckBox chkMessages;
		internal GroupBox grpAutoSkinOffset;
		internal CheckBox chkUseViolations;
		internal CheckBox chkAutoSkinOffset;
		internal NumericUpDown nudSampleSize;
		internal Label Label11;
		internal CheckBox chkRequirePersonReset;
		internal Label lblScreeningDistanceDim;
		internal NumericUpDown nudScreeningDistance;
		internal Label Label34;
		internal Label lblScreeningHeightMaxDim;
		internal Label Label19;
		internal NumericUpDown nudScreeningHeightMax;
		internal Label lblScreeningHeightMin;
		internal Label lblScreeningHeightMinLabel;
		internal Label lblScreeningHeightMinDim;
		internal CustomMenuStrip.cusMenuStrip mstTsSetup;
		internal ToolStripMenuItem mnuFile;
		internal ToolStripMenuItem mnuExit;
		internal CheckBox chkAutoPersonDetect;
		internal CheckBox chkPersonDetectBoxes;
		internal NumericUpDown nudPersonDetectTemp;
		internal Label lblDegreePersonDetect;
		internal Label lblPersonDetectLabel;
		internal GroupBox groupBox1;
        internal GroupBox groupBox3;
        internal Button btnSkinOffset;
        internal CheckBox chkMergeIntersectingBoxes;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.chkAutoScreen = new System.Windows.Forms.CheckBox();
			this.chkAutoSaveViolReport = new System.Windows.Forms.CheckBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.lblScreeningHeightMin = new System.Windows.Forms.Label();
			this.lblScreeningHeightMinLabel = new System.Windows.Forms.Label();
			this.lblScreeningHeightMaxDim = new System.Windows.Forms.Label();
			this.nudScreeningHeightMax = new System.Windows.Forms.NumericUpDown();
			this.Label19 = new System.Windows.Forms.Label();
			this.lblScreeningDistanceDim = new System.Windows.Forms.Label();
			this.nudScreeningDistance = new System.Windows.Forms.NumericUpDown();
			this.Label34 = new System.Windows.Forms.Label();
			this.lblScreeningHeightMinDim = new System.Windows.Forms.Label();
			this.grpAutoMessages = new System.Windows.Forms.GroupBox();
			this.cboMessageLanguageIndex = new System.Windows.Forms.ComboBox();
			this.chkMessages = new System.Windows.Forms.CheckBox();
			this.grpAutoSkinOffset = new System.Windows.Forms.GroupBox();
			this.nudSampleSize = new System.Windows.Forms.NumericUpDown();
			this.Label11 = new System.Windows.Forms.Label();
			this.chkUseViolations = new System.Windows.Forms.CheckBox();
			this.chkAutoSkinOffset = new System.Windows.Forms.CheckBox();
			this.chkRequirePersonReset = new System.Windows.Forms.CheckBox();
			this.GroupBox8 = new System.Windows.Forms.GroupBox();
			this.chkAutoPersonDetect = new System.Windows.Forms.CheckBox();
			this.mstTsSetup = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.chkPersonDetectBoxes = new System.Windows.Forms.CheckBox();
			this.nudPersonDetectTemp = new System.Windows.Forms.NumericUpDown();
			this.lblDegreePersonDetect = new System.Windows.Forms.Label();
			this.lblPersonDetectLabel = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkMergeIntersectingBoxes = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSkinOffset = new System.Windows.Forms.Button();
            this.GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreeningHeightMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreeningDistance)).BeginInit();
            this.grpAutoMessages.SuspendLayout();
            this.grpAutoSkinOffset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleSize)).BeginInit();
            this.GroupBox8.SuspendLayout();
            this.mstTsSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPersonDetectTemp)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAutoScreen
            // 
            this.chkAutoScreen.AutoCheck = false;
            this.chkAutoScreen.AutoSize = true;
            this.chkAutoScreen.Location = new System.Drawing.Point(11, 24);
            this.chkAutoScreen.Name = "chkAutoScreen";
            this.chkAutoScreen.Size = new System.Drawing.Size(59, 17);
            this.chkAutoScreen.TabIndex = 0;
            this.chkAutoScreen.Text = "Enable";
            this.chkAutoScreen.UseVisualStyleBackColor = true;
            this.chkAutoScreen.Click += new System.EventHandler(this.chkAutoScreen_Click);
            // 
            // chkAutoSaveViolReport
            // 
            this.chkAutoSaveViolReport.AutoCheck = false;
            this.chkAutoSaveViolReport.AutoSize = true;
            this.chkAutoSaveViolReport.Location = new System.Drawing.Point(11, 24);
            this.chkAutoSaveViolReport.Name = "chkAutoSaveViolReport";
            this.chkAutoSaveViolReport.Size = new System.Drawing.Size(129, 17);
            this.chkAutoSaveViolReport.TabIndex = 4;
            this.chkAutoSaveViolReport.Text = "Save Violation Report";
            this.chkAutoSaveViolReport.UseVisualStyleBackColor = true;
            this.chkAutoSaveViolReport.Click += new System.EventHandler(this.chkAutoSaveViolReport_Click);
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.lblScreeningHeightMin);
            this.GroupBox2.Controls.Add(this.lblScreeningHeightMinLabel);
            this.GroupBox2.Controls.Add(this.lblScreeningHeightMaxDim);
            this.GroupBox2.Controls.Add(this.nudScreeningHeightMax);
            this.GroupBox2.Controls.Add(this.Label19);
            this.GroupBox2.Controls.Add(this.lblScreeningDistanceDim);
            this.GroupBox2.Controls.Add(this.nudScreeningDistance);
            this.GroupBox2.Controls.Add(this.Label34);
            this.GroupBox2.Controls.Add(this.lblScreeningHeightMinDim);
            this.GroupBox2.Location = new System.Drawing.Point(12, 32);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(170, 120);
            this.GroupBox2.TabIndex = 3;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Screening Distance";
            // 
            // lblScreeningHeightMin
            // 
            this.lblScreeningHeightMin.BackColor = System.Drawing.Color.Black;
            this.lblScreeningHeightMin.ForeColor = System.Drawing.Color.White;
            this.lblScreeningHeightMin.Location = new System.Drawing.Point(103, 90);
            this.lblScreeningHeightMin.Name = "lblScreeningHeightMin";
            this.lblScreeningHeightMin.Size = new System.Drawing.Size(30, 13);
            this.lblScreeningHeightMin.TabIndex = 7;
            this.lblScreeningHeightMin.Text = "10000";
            this.lblScreeningHeightMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblScreeningHeightMinLabel
            // 
            this.lblScreeningHeightMinLabel.AutoSize = true;
            this.lblScreeningHeightMinLabel.Location = new System.Drawing.Point(89, 72);
            this.lblScreeningHeightMinLabel.Name = "lblScreeningHeightMinLabel";
            this.lblScreeningHeightMinLabel.Size = new System.Drawing.Size(61, 13);
            this.lblScreeningHeightMinLabel.TabIndex = 6;
            this.lblScreeningHeightMinLabel.Text = "(height min)";
            // 
            // lblScreeningHeightMaxDim
            // 
            this.lblScreeningHeightMaxDim.AutoSize = true;
            this.lblScreeningHeightMaxDim.Location = new System.Drawing.Point(67, 90);
            this.lblScreeningHeightMaxDim.Name = "lblScreeningHeightMaxDim";
            this.lblScreeningHeightMaxDim.Size = new System.Drawing.Size(21, 13);
            this.lblScreeningHeightMaxDim.TabIndex = 5;
            this.lblScreeningHeightMaxDim.Text = "cm";
            // 
            // nudScreeningHeightMax
            // 
            this.nudScreeningHeightMax.Location = new System.Drawing.Point(14, 88);
            this.nudScreeningHeightMax.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudScreeningHeightMax.Name = "nudScreeningHeightMax";
            this.nudScreeningHeightMax.Size = new System.Drawing.Size(50, 20);
            this.nudScreeningHeightMax.TabIndex = 4;
            this.nudScreeningHeightMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudScreeningHeightMax.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudScreeningHeightMax.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudScreeningHeightMax.ValueChanged += new System.EventHandler(this.nudScreeningHeightMax_ValueChanged);
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(11, 72);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(61, 13);
            this.Label19.TabIndex = 3;
            this.Label19.Text = "Height Max";
            // 
            // lblScreeningDistanceDim
            // 
            this.lblScreeningDistanceDim.AutoSize = true;
            this.lblScreeningDistanceDim.Location = new System.Drawing.Point(67, 41);
            this.lblScreeningDistanceDim.Name = "lblScreeningDistanceDim";
            this.lblScreeningDistanceDim.Size = new System.Drawing.Size(21, 13);
            this.lblScreeningDistanceDim.TabIndex = 2;
            this.lblScreeningDistanceDim.Text = "cm";
            // 
            // nudScreeningDistance
            // 
            this.nudScreeningDistance.Location = new System.Drawing.Point(14, 39);
            this.nudScreeningDistance.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudScreeningDistance.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudScreeningDistance.Name = "nudScreeningDistance";
            this.nudScreeningDistance.Size = new System.Drawing.Size(50, 20);
            this.nudScreeningDistance.TabIndex = 1;
            this.nudScreeningDistance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudScreeningDistance.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudScreeningDistance.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudScreeningDistance.ValueChanged += new System.EventHandler(this.nudScreeningDistance_ValueChanged);
            // 
            // Label34
            // 
            this.Label34.AutoSize = true;
            this.Label34.Location = new System.Drawing.Point(11, 23);
            this.Label34.Name = "Label34";
            this.Label34.Size = new System.Drawing.Size(49, 13);
            this.Label34.TabIndex = 0;
            this.Label34.Text = "Distance";
            // 
            // lblScreeningHeightMinDim
            // 
            this.lblScreeningHeightMinDim.AutoSize = true;
            this.lblScreeningHeightMinDim.Location = new System.Drawing.Point(136, 90);
            this.lblScreeningHeightMinDim.Name = "lblScreeningHeightMinDim";
            this.lblScreeningHeightMinDim.Size = new System.Drawing.Size(21, 13);
            this.lblScreeningHeightMinDim.TabIndex = 8;
            this.lblScreeningHeightMinDim.Text = "cm";
            // 
            // grpAutoMessages
            // 
            this.grpAutoMessages.Controls.Add(this.cboMessageLanguageIndex);
            this.grpAutoMessages.Controls.Add(this.chkMessages);
            this.grpAutoMessages.Location = new System.Drawing.Point(143, 75);
            this.grpAutoMessages.Name = "grpAutoMessages";
            this.grpAutoMessages.Size = new System.Drawing.Size(176, 81);
            this.grpAutoMessages.TabIndex = 3;
            this.grpAutoMessages.TabStop = false;
            this.grpAutoMessages.Text = "Automated Messages";
            // 
            // cboMessageLanguageIndex
            // 
            this.cboMessageLanguageIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMessageLanguageIndex.FormattingEnabled = true;
            this.cboMessageLanguageIndex.Location = new System.Drawing.Point(11, 48);
            this.cboMessageLanguageIndex.Name = "cboMessageLanguageIndex";
            this.cboMessageLanguageIndex.Size = new System.Drawing.Size(150, 21);
            this.cboMessageLanguageIndex.TabIndex = 1;
            this.cboMessageLanguageIndex.SelectionChangeCommitted += new System.EventHandler(this.cboMessageLanguageIndex_SelectionChangeCommitted);
            // 
            // chkMessages
            // 
            this.chkMessages.AutoCheck = false;
            this.chkMessages.AutoSize = true;
            this.chkMessages.Location = new System.Drawing.Point(11, 24);
            this.chkMessages.Name = "chkMessages";
            this.chkMessages.Size = new System.Drawing.Size(59, 17);
            this.chkMessages.TabIndex = 0;
            this.chkMessages.Text = "Enable";
            this.chkMessages.UseVisualStyleBackColor = true;
            this.chkMessages.Click += new System.EventHandler(this.chkMessages_Click);
            // 
            // grpAutoSkinOffset
            // 
            this.grpAutoSkinOffset.Controls.Add(this.nudSampleSize);
            this.grpAutoSkinOffset.Controls.Add(this.Label11);
            this.grpAutoSkinOffset.Controls.Add(this.chkUseViolations);
            this.grpAutoSkinOffset.Controls.Add(this.chkAutoSkinOffset);
            this.grpAutoSkinOffset.Location = new System.Drawing.Point(11, 75);
            this.grpAutoSkinOffset.Name = "grpAutoSkinOffset";
            this.grpAutoSkinOffset.Size = new System.Drawing.Size(126, 120);
            this.grpAutoSkinOffset.TabIndex = 2;
            this.grpAutoSkinOffset.TabStop = false;
            this.grpAutoSkinOffset.Text = "Automatic Skin Offset";
            // 
            // nudSampleSize
            // 
            this.nudSampleSize.Location = new System.Drawing.Point(11, 88);
            this.nudSampleSize.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSampleSize.Name = "nudSampleSize";
            this.nudSampleSize.Size = new System.Drawing.Size(40, 20);
            this.nudSampleSize.TabIndex = 3;
            this.nudSampleSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSampleSize.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudSampleSize.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudSampleSize.ValueChanged += new System.EventHandler(this.nudSampleSize_ValueChanged);
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.Location = new System.Drawing.Point(8, 72);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(65, 13);
            this.Label11.TabIndex = 2;
            this.Label11.Text = "Sample Size";
            // 
            // chkUseViolations
            // 
            this.chkUseViolations.AutoCheck = false;
            this.chkUseViolations.AutoSize = true;
            this.chkUseViolations.Location = new System.Drawing.Point(11, 47);
            this.chkUseViolations.Name = "chkUseViolations";
            this.chkUseViolations.Size = new System.Drawing.Size(93, 17);
            this.chkUseViolations.TabIndex = 1;
            this.chkUseViolations.Text = "Use Violations";
            this.chkUseViolations.UseVisualStyleBackColor = true;
            this.chkUseViolations.Click += new System.EventHandler(this.chkUseViolations_Click);
            // 
            // chkAutoSkinOffset
            // 
            this.chkAutoSkinOffset.AutoCheck = false;
            this.chkAutoSkinOffset.AutoSize = true;
            this.chkAutoSkinOffset.Location = new System.Drawing.Point(11, 24);
            this.chkAutoSkinOffset.Name = "chkAutoSkinOffset";
            this.chkAutoSkinOffset.Size = new System.Drawing.Size(59, 17);
            this.chkAutoSkinOffset.TabIndex = 0;
            this.chkAutoSkinOffset.Text = "Enable";
            this.chkAutoSkinOffset.UseVisualStyleBackColor = true;
            this.chkAutoSkinOffset.Click += new System.EventHandler(this.chkAutoSkinOffset_Click);
            // 
            // chkRequirePersonReset
            // 
            this.chkRequirePersonReset.AutoCheck = false;
            this.chkRequirePersonReset.AutoSize = true;
            this.chkRequirePersonReset.Location = new System.Drawing.Point(11, 47);
            this.chkRequirePersonReset.Name = "chkRequirePersonReset";
            this.chkRequirePersonReset.Size = new System.Drawing.Size(130, 17);
            this.chkRequirePersonReset.TabIndex = 1;
            this.chkRequirePersonReset.Text = "Require Person Reset";
            this.chkRequirePersonReset.UseVisualStyleBackColor = true;
            this.chkRequirePersonReset.Click += new System.EventHandler(this.chkRequirePersonReset_Click);
            // 
            // GroupBox8
            // 
            this.GroupBox8.Controls.Add(this.chkAutoScreen);
            this.GroupBox8.Controls.Add(this.grpAutoMessages);
            this.GroupBox8.Controls.Add(this.grpAutoSkinOffset);
            this.GroupBox8.Controls.Add(this.chkRequirePersonReset);
            this.GroupBox8.Location = new System.Drawing.Point(12, 217);
            this.GroupBox8.Name = "GroupBox8";
            this.GroupBox8.Size = new System.Drawing.Size(388, 209);
            this.GroupBox8.TabIndex = 2;
            this.GroupBox8.TabStop = false;
            this.GroupBox8.Text = "Automated Screening";
            // 
            // chkAutoPersonDetect
            // 
            this.chkAutoPersonDetect.AutoCheck = false;
            this.chkAutoPersonDetect.AutoSize = true;
            this.chkAutoPersonDetect.Location = new System.Drawing.Point(122, 40);
            this.chkAutoPersonDetect.Name = "chkAutoPersonDetect";
            this.chkAutoPersonDetect.Size = new System.Drawing.Size(83, 17);
            this.chkAutoPersonDetect.TabIndex = 5;
            this.chkAutoPersonDetect.Text = "Auto Detect";
            this.chkAutoPersonDetect.UseVisualStyleBackColor = true;
            this.chkAutoPersonDetect.Click += new System.EventHandler(this.chkAutoPersonDetect_Click);
            // 
            // mstTsSetup
            // 
            this.mstTsSetup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.mstTsSetup.Location = new System.Drawing.Point(0, 0);
            this.mstTsSetup.Name = "mstTsSetup";
            this.mstTsSetup.Size = new System.Drawing.Size(413, 24);
            this.mstTsSetup.TabIndex = 19;
            this.mstTsSetup.Text = "MenuStrip1";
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
            // chkPersonDetectBoxes
            // 
            this.chkPersonDetectBoxes.AutoCheck = false;
            this.chkPersonDetectBoxes.AutoSize = true;
            this.chkPersonDetectBoxes.Location = new System.Drawing.Point(14, 70);
            this.chkPersonDetectBoxes.Name = "chkPersonDetectBoxes";
            this.chkPersonDetectBoxes.Size = new System.Drawing.Size(126, 17);
            this.chkPersonDetectBoxes.TabIndex = 23;
            this.chkPersonDetectBoxes.Text = "Person Detect Boxes";
            this.chkPersonDetectBoxes.UseVisualStyleBackColor = true;
            this.chkPersonDetectBoxes.Click += new System.EventHandler(this.chkPersonDetectBoxes_Click);
            // 
            // nudPersonDetectTemp
            // 
            this.nudPersonDetectTemp.DecimalPlaces = 1;
            this.nudPersonDetectTemp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudPersonDetectTemp.Location = new System.Drawing.Point(14, 39);
            this.nudPersonDetectTemp.Name = "nudPersonDetectTemp";
            this.nudPersonDetectTemp.Size = new System.Drawing.Size(50, 20);
            this.nudPersonDetectTemp.TabIndex = 21;
            this.nudPersonDetectTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPersonDetectTemp.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudPersonDetectTemp.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudPersonDetectTemp.ValueChanged += new System.EventHandler(this.nudPersonDetectTemp_ValueChanged);
            // 
            // lblDegreePersonDetect
            // 
            this.lblDegreePersonDetect.Location = new System.Drawing.Point(66, 41);
            this.lblDegreePersonDetect.Name = "lblDegreePersonDetect";
            this.lblDegreePersonDetect.Size = new System.Drawing.Size(20, 13);
            this.lblDegreePersonDetect.TabIndex = 22;
            this.lblDegreePersonDetect.Text = "°C";
            this.lblDegreePersonDetect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPersonDetectLabel
            // 
            this.lblPersonDetectLabel.AutoSize = true;
            this.lblPersonDetectLabel.Location = new System.Drawing.Point(11, 23);
            this.lblPersonDetectLabel.Name = "lblPersonDetectLabel";
            this.lblPersonDetectLabel.Size = new System.Drawing.Size(116, 13);
            this.lblPersonDetectLabel.TabIndex = 20;
            this.lblPersonDetectLabel.Text = "Detection Temperature";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkMergeIntersectingBoxes);
            this.groupBox1.Controls.Add(this.chkAutoPersonDetect);
            this.groupBox1.Controls.Add(this.chkPersonDetectBoxes);
            this.groupBox1.Controls.Add(this.lblPersonDetectLabel);
            this.groupBox1.Controls.Add(this.nudPersonDetectTemp);
            this.groupBox1.Controls.Add(this.lblDegreePersonDetect);
            this.groupBox1.Location = new System.Drawing.Point(188, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(212, 120);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Person Detection";
            // 
            // chkMergeIntersectingBoxes
            // 
            this.chkMergeIntersectingBoxes.AutoCheck = false;
            this.chkMergeIntersectingBoxes.AutoSize = true;
            this.chkMergeIntersectingBoxes.Location = new System.Drawing.Point(14, 93);
            this.chkMergeIntersectingBoxes.Name = "chkMergeIntersectingBoxes";
            this.chkMergeIntersectingBoxes.Size = new System.Drawing.Size(146, 17);
            this.chkMergeIntersectingBoxes.TabIndex = 24;
            this.chkMergeIntersectingBoxes.Text = "Merge Intersecting Boxes";
            this.chkMergeIntersectingBoxes.UseVisualStyleBackColor = true;
            this.chkMergeIntersectingBoxes.Click += new System.EventHandler(this.chkMergeIntersectingBoxes_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkAutoSaveViolReport);
            this.groupBox3.Location = new System.Drawing.Point(188, 158);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(212, 53);
            this.groupBox3.TabIndex = 25;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Automatic File Saving";
            // 
            // btnSkinOffset
            // 
            this.btnSkinOffset.Location = new System.Drawing.Point(12, 163);
            this.btnSkinOffset.Name = "btnSkinOffset";
            this.btnSkinOffset.Size = new System.Drawing.Size(130, 23);
            this.btnSkinOffset.TabIndex = 26;
            this.btnSkinOffset.Text = "Measure Skin Offset";
            this.btnSkinOffset.UseVisualStyleBackColor = true;
            this.btnSkinOffset.Click += new System.EventHandler(this.btnSkinOffset_Click);
            // 
            // vTsSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 438);
            this.Controls.Add(this.btnSkinOffset);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mstTsSetup);
            this.Controls.Add(this.GroupBox8);
            this.Controls.Add(this.GroupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstTsSetup;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vTsSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Fever Screening Setup";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vTsSetup_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vTsSettings_FormClosed);
            this.Load += new System.EventHandler(this.vTsSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vTsSettings_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vTsSettings_KeyPress);
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreeningHeightMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreeningDistance)).EndInit();
            this.grpAutoMessages.ResumeLayout(false);
            this.grpAutoMessages.PerformLayout();
            this.grpAutoSkinOffset.ResumeLayout(false);
            this.grpAutoSkinOffset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSampleSize)).EndInit();
            this.GroupBox8.ResumeLayout(false);
            this.GroupBox8.PerformLayout();
            this.mstTsSetup.ResumeLayout(false);
            this.mstTsSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPersonDetectTemp)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		/// <summary>
		/// Text and ShowInTaskbar repeat the designer values after InitializeComponent.
		/// </summary>
		public vTsSetup() : base()
		{
            InitializeComponent();
            Text = "Fever Screening Setup";
            ShowInTaskbar = false;
		}

		/// <summary>
		/// Order matters here. The position must be set while the form is loading, since
		/// StartPosition is Manual. The combo items must exist before SetIni_vTsSetup, in case it
		/// sets IcboMessageLanguageIndex_SelectedIndex; an index above the item count would throw.
		/// </summary>
		private void vTsSettings_Load(object sender, EventArgs e)
		{
			try
			{
				KeyPreview = true;
				setFormSizeAndLocation();

                // Set here and cleared in vTsSettings_FormClosed, so the flag is true only while
                // this form is open.
                pTsSetup.g_FLoaded = true;
                uMain.VUi.IbtnScreeningSetup_Checked = true;
                populateControls();
                pTsSetup.SetIni_vTsSetup();
			}
			catch (Exception ex)
			{
                // Any exception from the load steps is passed on with true, and the form still
                // opens.
                pException.ProcessException(ex, true);
			}
		}

		#region Subroutines
		/// <summary>
		/// Restores the saved top and left only when the user preference asks for it and both
		/// values are non-negative. Each value must also fit within the main window's height or
		/// width minus this form's. For example, with a main height of 900 and a form height of
		/// 460, a saved top of 440 is kept and 441 is not. Otherwise the form is placed just right
		/// of the slider panel.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			System.Drawing.Point ptPosByMain = new System.Drawing.Point();
            System.Drawing.Point ptLoc = new System.Drawing.Point();

			try
			{
                if (pUserPref.g_RemWindowLocAndSize && pTsSetup.g_WindowTop >= 0 && pTsSetup.g_WindowLeft >= 0 && pTsSetup.g_WindowTop <= uMain.VUi.Height - this.Height && pTsSetup.g_WindowLeft <= uMain.VUi.Width - this.Width)
				{
                    this.Top = pTsSetup.g_WindowTop;
                    this.Left = pTsSetup.g_WindowLeft;
				}
				else
				{
					ptPosByMain = new System.Drawing.Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					// The slider coordinates are relative to the main window's client area.
					// PointToScreen turns them into screen coordinates for Location.
					ptLoc = uMain.VUi.PointToScreen(ptPosByMain);
					this.Location = ptLoc;
				}
			}
			catch (Exception ex)
			{
                pException.ProcessException(ex, true);
			}
		}
		#endregion

		/// <summary>
		/// Only the in-memory pTsSetup values are updated here. setFormSizeAndLocation reads them
		/// the next time the form opens.
		/// </summary>
		private void vTsSetup_FormClosing(object sender, FormClosingEventArgs e)
		{
            pTsSetup.g_WindowTop = this.Top;
            pTsSetup.g_WindowLeft = this.Left;
		}

		private void vTsSettings_FormClosed(object sender, FormClosedEventArgs e)
		{
            pTsSetup.g_FLoaded = false;
            // Unchecks the main window's setup button, matching the check set on load.
            uMain.VUi.IbtnScreeningSetup_Checked = false;
		}

		/// <summary>
		/// KeyPreview is true, so these key handlers get keys before the focused control does.
		/// </summary>
		private void vTsSettings_KeyPress(object sender, KeyPressEventArgs e)
		{
            uUtility.KeyIsPress(e);
		}

		/// <summary>
		/// The item order must match pTsSetup.E_MessageLanguage, because
		/// cboMessageLanguageIndex_SelectionChangeCommitted casts SelectedIndex straight to that
		/// enum: 0 is Custom, 1 is English (US) and 2 is Spanish (Latin America).
		/// </summary>
		private void populateControls()
		{
            cboMessageLanguageIndex.Items.Add("Custom");
            cboMessageLanguageIndex.Items.Add("English (US)");
            cboMessageLanguageIndex.Items.Add("Spanish (Latin America)");
        }

		private void initControls()
		{
		}


		private void vTsSettings_KeyDown(object sender, KeyEventArgs e)
		{
            uUtility.KeyIsDown(e);
		}

        /// <summary>
        /// The shown value is in the current length units and is converted to metric before saving.
        /// Convert.ToInt32(double) rounds to the nearest whole number with ties to even, so 199.5
        /// gives 200 and 200.5 also gives 200.
        /// </summary>
        private void nudScreeningDistance_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            pTsSetup.SetIni_ScreeningDistance(Convert.ToInt32(uUtility.CurrUnitsToMetric_Length((double)nudScreeningDistance.Value)));
        }

        private void nudScreeningHeightMax_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            pTsSetup.SetIni_ScreeningHeight(Convert.ToInt32(uUtility.CurrUnitsToMetric_Length((double)nudScreeningHeightMax.Value)));
        }

        /// <summary>
        /// With auto detect on, a user edit is rejected with a message. The box is then reset from
        /// the stored metric g_PersonDetectTemp. It goes through InudPersonDetectTemp_Value, which
        /// raises the flag so the reset does not re-enter this handler. The temperature is saved as
        /// a double with no rounding; the control steps by 0.1 with one decimal place.
        /// </summary>
        private void nudPersonDetectTemp_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            if (pTsSetup.g_AutoPersonDetect)
            {
                uUtility.ShowInfoMessage("The person detection temperature cannot be manually changed when auto detect is enabled.", "Change Person Detection Temperature");
                InudPersonDetectTemp_Value = (decimal)uUtility.MetricToCurrUnits_TempNoSub(pTsSetup.g_PersonDetectTemp);
                return;
            }
            pTsSetup.SetIni_PersonDetectTemp(uUtility.CurrUnitsToMetric_TempNoSub((double)nudPersonDetectTemp.Value));
        }

        /// <summary>
        /// Flips the stored value rather than reading chkAutoPersonDetect.Checked, because
        /// AutoCheck is off and the box may not be updated yet.
        /// </summary>
        private void chkAutoPersonDetect_Click(object sender, EventArgs e)
        {
            pTsSetup.SetIni_AutoPersonDetect(!pTsSetup.g_AutoPersonDetect);
        }

        private void chkPersonDetectBoxes_Click(object sender, EventArgs e)
        {
            pTsSetup.SetIni_PersonDetectBoxes(!pTsSetup.g_PersonDetectBoxes);
        }

        private void chkMergeIntersectingBoxes_Click(object sender, EventArgs e)
        {
            pTsSetup.SetIni_MergeIntersectingBoxes(!pTsSetup.g_MergeIntersectingBoxes);
        }

        /// <summary>
        /// Refuses to open the skin offset measurement only when automated screening and automatic
        /// skin offset are both on. Otherwise it calls pTsSkin.Showform with pTsUi.g_Form.
        /// </summary>
        private void btnSkinOffset_Click(object sender, EventArgs e)
        {
            if (pTsSetup.g_Autoscreen && pTsSetup.g_AutoSkinOffset)
            {
                uUtility.ShowInfoMessage("The skin offset cannot be measured when automated screening and automatic skin offset are both enabled.", "Measure Skin Offset");
                return;
            }
            pTsSkin.Showform(pTsUi.g_Form);
        }

        private void chkAutoSaveViolReport_Click(object sender, EventArgs e)
        {
            pTsSetup.SetIni_AutoSaveViolReport(!pTsSetup.g_AutoSaveViolReport);
        }

        /// <summary>
        /// Automated screening has no precondition, while the options below check g_Autoscreen
        /// before turning on.
        /// </summary>
        private void chkAutoScreen_Click(object sender, EventArgs e)
        {
            pTsSetup.SetIni_ASAutoscreenEnable(!pTsSetup.g_Autoscreen);
        }

        /// <summary>
        /// The check blocks only turning messages on while screening is off. When g_Messages is
        /// already true, the click always turns it off, even with screening off.
        /// </summary>
        private void chkMessages_Click(object sender, EventArgs e)
        {
            if (!pTsSetup.g_Messages && !pTsSetup.g_Autoscreen)
            {
                uUtility.ShowInfoMessage("Automated screening messages can be enabled only when automated screening is enabled.", "Enable Automated Screening Messages");
                return;
            }
            pTsSetup.SetIni_ASMessages(!pTsSetup.g_Messages);
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user selection, not when SelectedIndex is set
        /// in code. So IcboMessageLanguageIndex_SelectedIndex does not write back and needs no
        /// flag.
        /// </summary>
        private void cboMessageLanguageIndex_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pTsSetup.SetIni_ASMessageLanguage((pTsSetup.E_MessageLanguage)cboMessageLanguageIndex.SelectedIndex);
        }

        /// <summary>
        /// Same rule as chkMessages_Click: turning this on needs automated screening, and turning
        /// it off is always allowed.
        /// </summary>
        private void chkAutoSkinOffset_Click(object sender, EventArgs e)
        {
            if (!pTsSetup.g_AutoSkinOffset && !pTsSetup.g_Autoscreen)
            {
                uUtility.ShowInfoMessage("Automatic skin offset can be enabled only when automated screening is enabled.", "Automatic Skin Offset");
                return;
            }
            pTsSetup.SetIni_ASAutoSkinOffset(!pTsSetup.g_AutoSkinOffset);
        }

        /// <summary>
        /// Turning this on needs automated screening; turning it off is always allowed.
        /// </summary>
        private void chkUseViolations_Click(object sender, EventArgs e)
        {
            if (!pTsSetup.g_UseViolations && !pTsSetup.g_Autoscreen)
            {
                uUtility.ShowInfoMessage("Violations can be used in the automatic calculation of skin offset only when automated screening is enabled.", "Use Violations");
                return;
            }
            pTsSetup.SetIni_ASUseViolations(!pTsSetup.g_UseViolations);
        }

        private void nudSampleSize_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // The control has no decimal places, so Convert.ToInt32 gets a whole number. The
            // designer range is 10 to the default maximum of 100.
            pTsSetup.SetIni_ASSampleSize(Convert.ToInt32(nudSampleSize.Value));
        }

        /// <summary>
        /// Turning this on needs automated screening; turning it off is always allowed. The message
        /// title is shared with the skin offset button.
        /// </summary>
        private void chkRequirePersonReset_Click(object sender, EventArgs e)
        {
            if (!pTsSetup.g_RequirePersonReset && !pTsSetup.g_Autoscreen)
            {
                uUtility.ShowInfoMessage("Require face reset is applicable only when automated screening is enabled.", "Measure Skin Offset");
                return;
            }
            pTsSetup.SetIni_ASRequirePersonReset(!pTsSetup.g_RequirePersonReset);
        }

        #region Properties
        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. The
        /// catch then clears the flag and the value stays unchanged. When units change, callers
        /// should set Minimum and Maximum before Value so the new value is not dropped.
        /// </summary>
        public decimal InudScreeningDistance_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudScreeningDistance.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Lowering Maximum below the current Value clamps Value and raises ValueChanged. The flag
        /// keeps that clamped value from being saved through SetIni_ScreeningDistance.
        /// </summary>
        public decimal InudScreeningDistance_Maximum
        {
            get { return nudScreeningDistance.Maximum; }
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudScreeningDistance.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudScreeningDistance_Minimum
        {
            get { return nudScreeningDistance.Minimum; }
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudScreeningDistance.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public string IlblScreeningDistanceDim_Text
        {
            set { lblScreeningDistanceDim.Text = value; }
        }

        /// <summary>
        /// Display-only label with no handler: the minimum height is shown, not edited.
        /// </summary>
        public string IlblScreeningHeightMin_Text
        {
            set { lblScreeningHeightMin.Text = value; }
        }

        public decimal InudScreeningHeightMax_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudScreeningHeightMax.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudScreeningHeightMax_Maximum
        {
            get { return nudScreeningHeightMax.Maximum; }
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudScreeningHeightMax.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudScreeningHeightMax_Minimum
        {
            get { return nudScreeningHeightMax.Minimum; }
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudScreeningHeightMax.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public string IlblScreeningHeightMaxDim_Text
        {
            set { lblScreeningHeightMaxDim.Text = value; }
        }

        public string IlblScreeningHeightMinDim_Text
        {
            set { lblScreeningHeightMinDim.Text = value; }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged, not Click, and only Click is handled, so the
        /// checkbox setters need no flag.
        /// </summary>
        public bool IchkAutoSaveViolReport_Checked { set { chkAutoSaveViolReport.Checked = value; } }

        /// <summary>
        /// Also used by nudPersonDetectTemp_ValueChanged to undo a rejected user edit.
        /// </summary>
        public decimal InudPersonDetectTemp_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPersonDetectTemp.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudPersonDetectTemp_Maximum
        {
            get { return nudPersonDetectTemp.Maximum; }
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPersonDetectTemp.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudPersonDetectTemp_Minimum
        {
            get { return nudPersonDetectTemp.Minimum; }
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPersonDetectTemp.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public string IlblDegreePersonDetect_Text { set { lblDegreePersonDetect.Text = value; } }

        public bool IchkAutoPersonDetect_Checked
        {
            set { chkAutoPersonDetect.Checked = value; }
        }

        public bool IchkPersonDetectBoxes_Checked
        {
            set { chkPersonDetectBoxes.Checked = value; }
        }

        public bool IchkMergeIntersectingBoxes_Checked
        {
            set { chkMergeIntersectingBoxes.Checked = value; }
        }

        public bool IchkAutoScreen_Checked { set { chkAutoScreen.Checked = value; } }

        public bool IchkRequirePersonReset_Checked { set { chkRequirePersonReset.Checked = value; } }

        public bool IchkMessages_Checked { set { chkMessages.Checked = value; } }

        /// <summary>
        /// The value must be -1 or an index of one of the three items added in populateControls.
        /// </summary>
        public int IcboMessageLanguageIndex_SelectedIndex
        {
            set { cboMessageLanguageIndex.SelectedIndex = value; }
        }

        public bool IchkAutoSkinOffset_Checked { set { chkAutoSkinOffset.Checked = value; } }

        public bool IchkUseViolations_Checked { set { chkUseViolations.Checked = value; } }

        public decimal InudSampleSize_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSampleSize.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudSampleSize_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSampleSize.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudSampleSize_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSampleSize.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Changing Increment does not change Value, so this setter skips the flag.
        /// </summary>
        public decimal InudSampleSize_Increment
        {
            set { nudSampleSize.Increment = value; }
        }

        #endregion

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing and then FormClosed, so the position is saved and the open
            // flags are cleared as on any other close.
            Close();
        }
    }
}
