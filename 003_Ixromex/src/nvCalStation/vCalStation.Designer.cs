namespace Ixromex.nvCalStation
{
    partial class vCalStation
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mstCalStation = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tabCal = new System.Windows.Forms.TabControl();
            this.tabCalSetup = new System.Windows.Forms.TabPage();
            this.chkCleanDetector = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabFileSetup = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDelBprMask = new System.Windows.Forms.Button();
            this.btnDelNucFolder = new System.Windows.Forms.Button();
            this.chkDelBprMask = new System.Windows.Forms.CheckBox();
            this.chkDelNucFolder = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkCalIniCopySetup = new System.Windows.Forms.CheckBox();
            this.chkDesktopCalIniSetup = new System.Windows.Forms.CheckBox();
            this.chkCalIniFile = new System.Windows.Forms.CheckBox();
            this.chkLenses = new System.Windows.Forms.CheckBox();
            this.chkSerNo = new System.Windows.Forms.CheckBox();
            this.chkBadRowCol = new System.Windows.Forms.CheckBox();
            this.tabLensSetup = new System.Windows.Forms.TabPage();
            this.chkLensSerNo = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cboLens = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkMacroRotate2 = new System.Windows.Forms.CheckBox();
            this.chkMacroSticker = new System.Windows.Forms.CheckBox();
            this.chkMacroRotate1 = new System.Windows.Forms.CheckBox();
            this.chkMacroTemplate = new System.Windows.Forms.CheckBox();
            this.chlCleanLens = new System.Windows.Forms.CheckBox();
            this.tabRangeSetup = new System.Windows.Forms.TabPage();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cboRange = new System.Windows.Forms.ComboBox();
            this.tabParams = new System.Windows.Forms.TabPage();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.btnOpenCamCtrlAtom = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.chkReadParams = new System.Windows.Forms.CheckBox();
            this.btnReadParams = new System.Windows.Forms.Button();
            this.chkCalIniCopyParams = new System.Windows.Forms.CheckBox();
            this.chkDesktopCalIniParams = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.chkParamsBbLowTemp = new System.Windows.Forms.CheckBox();
            this.btnParamsRng0LowSetBb1Temp10 = new System.Windows.Forms.Button();
            this.chkParamsBbHighTemp = new System.Windows.Forms.CheckBox();
            this.btnParamsRng0HighSetBbTemp = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.chkEnterGain = new System.Windows.Forms.CheckBox();
            this.chkRecParams = new System.Windows.Forms.CheckBox();
            this.chkIntTimeGfidGsk = new System.Windows.Forms.CheckBox();
            this.chkParamsReview = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chkParamsRng0LowRecHistoRight = new System.Windows.Forms.CheckBox();
            this.chkParamsRng0LowRecTdet = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.chkParamsRng0LowRecHistoLeft = new System.Windows.Forms.CheckBox();
            this.chkParamsRng0LowRecGsk = new System.Windows.Forms.CheckBox();
            this.chkParamsRng0LowAdjGsk = new System.Windows.Forms.CheckBox();
            this.btnParamsRng0LowMoveCam = new System.Windows.Forms.Button();
            this.chkParamsRng0LowMoveCam = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.btnOpenHisto = new System.Windows.Forms.Button();
            this.btnHistoSelReg1 = new System.Windows.Forms.Button();
            this.chkHistoSelReg1 = new System.Windows.Forms.CheckBox();
            this.btnFullReg = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.btnOpenAtomCal = new System.Windows.Forms.Button();
            this.btnEnableRaw = new System.Windows.Forms.Button();
            this.chkEnableRaw = new System.Windows.Forms.CheckBox();
            this.chkFullReg = new System.Windows.Forms.CheckBox();
            this.btnTstage40 = new System.Windows.Forms.Button();
            this.btnDelAllReg = new System.Windows.Forms.Button();
            this.chkTstage40 = new System.Windows.Forms.CheckBox();
            this.chkDelAllReg = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDisableImgAvg = new System.Windows.Forms.Button();
            this.chkDisableImgAvg = new System.Windows.Forms.CheckBox();
            this.tabNucImages = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.tabNucData = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.tabNucCheck = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.tabBpr = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.tabCalCurves = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.tabCalCheck = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.tabNetd = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.tabVisualCheck = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.tabSaveFiles = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkCalFileHistNew = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.grpBbTemp = new System.Windows.Forms.GroupBox();
            this.grpCamTemp = new System.Windows.Forms.GroupBox();
            this.grpCamPos = new System.Windows.Forms.GroupBox();
            this.mstCalStation.SuspendLayout();
            this.tabCal.SuspendLayout();
            this.tabCalSetup.SuspendLayout();
            this.tabFileSetup.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabLensSetup.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabRangeSetup.SuspendLayout();
            this.tabParams.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabNucImages.SuspendLayout();
            this.tabNucData.SuspendLayout();
            this.tabNucCheck.SuspendLayout();
            this.tabBpr.SuspendLayout();
            this.tabCalCurves.SuspendLayout();
            this.tabCalCheck.SuspendLayout();
            this.tabNetd.SuspendLayout();
            this.tabVisualCheck.SuspendLayout();
            this.tabSaveFiles.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // mstCalStation
            // 
            this.mstCalStation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile});
            this.mstCalStation.Location = new System.Drawing.Point(0, 0);
            this.mstCalStation.Name = "mstCalStation";
            this.mstCalStation.Size = new System.Drawing.Size(1034, 24);
            this.mstCalStation.TabIndex = 7;
            this.mstCalStation.Text = "MenuStrip1";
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
            // tabCal
            // 
            this.tabCal.Controls.Add(this.tabCalSetup);
            this.tabCal.Controls.Add(this.tabFileSetup);
            this.tabCal.Controls.Add(this.tabLensSetup);
            this.tabCal.Controls.Add(this.tabRangeSetup);
            this.tabCal.Controls.Add(this.tabParams);
            this.tabCal.Controls.Add(this.tabNucImages);
            this.tabCal.Controls.Add(this.tabNucData);
            this.tabCal.Controls.Add(this.tabNucCheck);
            this.tabCal.Controls.Add(this.tabBpr);
            this.tabCal.Controls.Add(this.tabCalCurves);
            this.tabCal.Controls.Add(this.tabCalCheck);
            this.tabCal.Controls.Add(this.tabNetd);
            this.tabCal.Controls.Add(this.tabVisualCheck);
            this.tabCal.Controls.Add(this.tabSaveFiles);
            this.tabCal.Location = new System.Drawing.Point(12, 251);
            this.tabCal.Name = "tabCal";
            this.tabCal.SelectedIndex = 0;
            this.tabCal.Size = new System.Drawing.Size(1010, 498);
            this.tabCal.TabIndex = 13;
            // 
            // tabCalSetup
            // 
            this.tabCalSetup.BackColor = System.Drawing.SystemColors.Control;
            this.tabCalSetup.Controls.Add(this.chkCleanDetector);
            this.tabCalSetup.Controls.Add(this.label1);
            this.tabCalSetup.Location = new System.Drawing.Point(4, 22);
            this.tabCalSetup.Name = "tabCalSetup";
            this.tabCalSetup.Size = new System.Drawing.Size(1002, 472);
            this.tabCalSetup.TabIndex = 14;
            this.tabCalSetup.Text = "Cal Setup";
            // 
            // chkCleanDetector
            // 
            this.chkCleanDetector.AutoCheck = false;
            this.chkCleanDetector.AutoSize = true;
            this.chkCleanDetector.Location = new System.Drawing.Point(6, 31);
            this.chkCleanDetector.Name = "chkCleanDetector";
            this.chkCleanDetector.Size = new System.Drawing.Size(97, 17);
            this.chkCleanDetector.TabIndex = 4;
            this.chkCleanDetector.Text = "Clean Detector";
            this.chkCleanDetector.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Setup camera for calibration";
            // 
            // tabFileSetup
            // 
            this.tabFileSetup.BackColor = System.Drawing.SystemColors.Control;
            this.tabFileSetup.Controls.Add(this.label2);
            this.tabFileSetup.Controls.Add(this.groupBox2);
            this.tabFileSetup.Controls.Add(this.groupBox1);
            this.tabFileSetup.Location = new System.Drawing.Point(4, 22);
            this.tabFileSetup.Name = "tabFileSetup";
            this.tabFileSetup.Size = new System.Drawing.Size(1002, 472);
            this.tabFileSetup.TabIndex = 2;
            this.tabFileSetup.Text = "File Setup";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Setup calibration files";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDelBprMask);
            this.groupBox2.Controls.Add(this.btnDelNucFolder);
            this.groupBox2.Controls.Add(this.chkDelBprMask);
            this.groupBox2.Controls.Add(this.chkDelNucFolder);
            this.groupBox2.Location = new System.Drawing.Point(6, 200);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(285, 70);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "C:\\Welbezo\\Ixromex\\Calibration";
            // 
            // btnDelBprMask
            // 
            this.btnDelBprMask.Location = new System.Drawing.Point(193, 38);
            this.btnDelBprMask.Name = "btnDelBprMask";
            this.btnDelBprMask.Size = new System.Drawing.Size(60, 23);
            this.btnDelBprMask.TabIndex = 15;
            this.btnDelBprMask.Text = "Delete";
            this.btnDelBprMask.UseVisualStyleBackColor = true;
            // 
            // btnDelNucFolder
            // 
            this.btnDelNucFolder.Location = new System.Drawing.Point(193, 15);
            this.btnDelNucFolder.Name = "btnDelNucFolder";
            this.btnDelNucFolder.Size = new System.Drawing.Size(60, 23);
            this.btnDelNucFolder.TabIndex = 14;
            this.btnDelNucFolder.Text = "Delete";
            this.btnDelNucFolder.UseVisualStyleBackColor = true;
            // 
            // chkDelBprMask
            // 
            this.chkDelBprMask.AutoCheck = false;
            this.chkDelBprMask.AutoSize = true;
            this.chkDelBprMask.Location = new System.Drawing.Point(6, 42);
            this.chkDelBprMask.Name = "chkDelBprMask";
            this.chkDelBprMask.Size = new System.Drawing.Size(121, 17);
            this.chkDelBprMask.TabIndex = 6;
            this.chkDelBprMask.Text = "Delete BprMask.imb";
            this.chkDelBprMask.UseVisualStyleBackColor = true;
            // 
            // chkDelNucFolder
            // 
            this.chkDelNucFolder.AutoCheck = false;
            this.chkDelNucFolder.AutoSize = true;
            this.chkDelNucFolder.Location = new System.Drawing.Point(6, 19);
            this.chkDelNucFolder.Name = "chkDelNucFolder";
            this.chkDelNucFolder.Size = new System.Drawing.Size(112, 17);
            this.chkDelNucFolder.TabIndex = 5;
            this.chkDelNucFolder.Text = "Delete NUC folder";
            this.chkDelNucFolder.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkCalIniCopySetup);
            this.groupBox1.Controls.Add(this.chkDesktopCalIniSetup);
            this.groupBox1.Controls.Add(this.chkCalIniFile);
            this.groupBox1.Controls.Add(this.chkLenses);
            this.groupBox1.Controls.Add(this.chkSerNo);
            this.groupBox1.Controls.Add(this.chkBadRowCol);
            this.groupBox1.Location = new System.Drawing.Point(6, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(580, 160);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Desktop IxromexCal.ini";
            // 
            // chkCalIniCopySetup
            // 
            this.chkCalIniCopySetup.AutoCheck = false;
            this.chkCalIniCopySetup.AutoSize = true;
            this.chkCalIniCopySetup.Location = new System.Drawing.Point(6, 134);
            this.chkCalIniCopySetup.Name = "chkCalIniCopySetup";
            this.chkCalIniCopySetup.Size = new System.Drawing.Size(344, 17);
            this.chkCalIniCopySetup.TabIndex = 7;
            this.chkCalIniCopySetup.Text = "Copy the file to C:\\Program Files\\Welbezo\\Ixromex\\Calibration";
            this.chkCalIniCopySetup.UseVisualStyleBackColor = true;
            // 
            // chkDesktopCalIniSetup
            // 
            this.chkDesktopCalIniSetup.AutoCheck = false;
            this.chkDesktopCalIniSetup.AutoSize = true;
            this.chkDesktopCalIniSetup.Location = new System.Drawing.Point(6, 111);
            this.chkDesktopCalIniSetup.Name = "chkDesktopCalIniSetup";
            this.chkDesktopCalIniSetup.Size = new System.Drawing.Size(85, 17);
            this.chkDesktopCalIniSetup.TabIndex = 8;
            this.chkDesktopCalIniSetup.Text = "Save the file";
            this.chkDesktopCalIniSetup.UseVisualStyleBackColor = true;
            // 
            // chkCalIniFile
            // 
            this.chkCalIniFile.AutoCheck = false;
            this.chkCalIniFile.AutoSize = true;
            this.chkCalIniFile.Location = new System.Drawing.Point(6, 19);
            this.chkCalIniFile.Name = "chkCalIniFile";
            this.chkCalIniFile.Size = new System.Drawing.Size(570, 17);
            this.chkCalIniFile.TabIndex = 1;
            this.chkCalIniFile.Text = "Identify a IxromexCal.ini file with a similar lens configuration, copy it to the desktop, and then open the copied file";
            this.chkCalIniFile.UseVisualStyleBackColor = true;
            // 
            // chkLenses
            // 
            this.chkLenses.AutoCheck = false;
            this.chkLenses.AutoSize = true;
            this.chkLenses.Location = new System.Drawing.Point(6, 42);
            this.chkLenses.Name = "chkLenses";
            this.chkLenses.Size = new System.Drawing.Size(434, 17);
            this.chkLenses.TabIndex = 2;
            this.chkLenses.Text = "In [Fixed_Lenses] section, enter NumberOfLenses and SensitivityLensN (N = 0, 1, 2, 3)";
            this.chkLenses.UseVisualStyleBackColor = true;
            // 
            // chkSerNo
            // 
            this.chkSerNo.AutoCheck = false;
            this.chkSerNo.AutoSize = true;
            this.chkSerNo.Location = new System.Drawing.Point(6, 88);
            this.chkSerNo.Name = "chkSerNo";
            this.chkSerNo.Size = new System.Drawing.Size(342, 17);
            this.chkSerNo.TabIndex = 4;
            this.chkSerNo.Text = "In [Fixed_Cal] section, enter CameraSn and set all LookupCoeff = 0";
            this.chkSerNo.UseVisualStyleBackColor = true;
            // 
            // chkBadRowCol
            // 
            this.chkBadRowCol.AutoCheck = false;
            this.chkBadRowCol.AutoSize = true;
            this.chkBadRowCol.Location = new System.Drawing.Point(6, 65);
            this.chkBadRowCol.Name = "chkBadRowCol";
            this.chkBadRowCol.Size = new System.Drawing.Size(395, 17);
            this.chkBadRowCol.TabIndex = 3;
            this.chkBadRowCol.Text = "In [Fixed_AtomCalibration] section,  set all BadRows = -1 and BadColumns = -1";
            this.chkBadRowCol.UseVisualStyleBackColor = true;
            // 
            // tabLensSetup
            // 
            this.tabLensSetup.BackColor = System.Drawing.SystemColors.Control;
            this.tabLensSetup.Controls.Add(this.chkLensSerNo);
            this.tabLensSetup.Controls.Add(this.label14);
            this.tabLensSetup.Controls.Add(this.cboLens);
            this.tabLensSetup.Controls.Add(this.label3);
            this.tabLensSetup.Controls.Add(this.groupBox4);
            this.tabLensSetup.Controls.Add(this.chlCleanLens);
            this.tabLensSetup.Location = new System.Drawing.Point(4, 22);
            this.tabLensSetup.Name = "tabLensSetup";
            this.tabLensSetup.Size = new System.Drawing.Size(1002, 472);
            this.tabLensSetup.TabIndex = 3;
            this.tabLensSetup.Text = "1. Lens";
            // 
            // chkLensSerNo
            // 
            this.chkLensSerNo.AutoCheck = false;
            this.chkLensSerNo.AutoSize = true;
            this.chkLensSerNo.Location = new System.Drawing.Point(6, 57);
            this.chkLensSerNo.Name = "chkLensSerNo";
            this.chkLensSerNo.Size = new System.Drawing.Size(156, 17);
            this.chkLensSerNo.TabIndex = 128;
            this.chkLensSerNo.Text = "Record Lens Serial Number";
            this.chkLensSerNo.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 13);
            this.label14.TabIndex = 127;
            this.label14.Text = "Select Lens";
            // 
            // cboLens
            // 
            this.cboLens.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLens.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboLens.FormattingEnabled = true;
            this.cboLens.Location = new System.Drawing.Point(72, 30);
            this.cboLens.Name = "cboLens";
            this.cboLens.Size = new System.Drawing.Size(100, 21);
            this.cboLens.TabIndex = 126;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(3, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Setup camera lens";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkMacroRotate2);
            this.groupBox4.Controls.Add(this.chkMacroSticker);
            this.groupBox4.Controls.Add(this.chkMacroRotate1);
            this.groupBox4.Controls.Add(this.chkMacroTemplate);
            this.groupBox4.Location = new System.Drawing.Point(6, 103);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(657, 119);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Macro Lens Only";
            // 
            // chkMacroRotate2
            // 
            this.chkMacroRotate2.AutoCheck = false;
            this.chkMacroRotate2.AutoSize = true;
            this.chkMacroRotate2.Location = new System.Drawing.Point(7, 88);
            this.chkMacroRotate2.Name = "chkMacroRotate2";
            this.chkMacroRotate2.Size = new System.Drawing.Size(407, 17);
            this.chkMacroRotate2.TabIndex = 6;
            this.chkMacroRotate2.Text = "Rotate the focus ring so the arrow sticker is at the top center (calibration position)";
            this.chkMacroRotate2.UseVisualStyleBackColor = true;
            // 
            // chkMacroSticker
            // 
            this.chkMacroSticker.AutoCheck = false;
            this.chkMacroSticker.AutoSize = true;
            this.chkMacroSticker.Location = new System.Drawing.Point(7, 65);
            this.chkMacroSticker.Name = "chkMacroSticker";
            this.chkMacroSticker.Size = new System.Drawing.Size(390, 17);
            this.chkMacroSticker.TabIndex = 5;
            this.chkMacroSticker.Text = "Place an arrow sticker on the focus ring adjacent to arrow #2 on the template";
            this.chkMacroSticker.UseVisualStyleBackColor = true;
            // 
            // chkMacroRotate1
            // 
            this.chkMacroRotate1.AutoCheck = false;
            this.chkMacroRotate1.AutoSize = true;
            this.chkMacroRotate1.Location = new System.Drawing.Point(7, 42);
            this.chkMacroRotate1.Name = "chkMacroRotate1";
            this.chkMacroRotate1.Size = new System.Drawing.Size(441, 17);
            this.chkMacroRotate1.TabIndex = 4;
            this.chkMacroRotate1.Text = "Rotate the focus ring clockwise (when facing camera front) until the lens stop is reached";
            this.chkMacroRotate1.UseVisualStyleBackColor = true;
            // 
            // chkMacroTemplate
            // 
            this.chkMacroTemplate.AutoCheck = false;
            this.chkMacroTemplate.AutoSize = true;
            this.chkMacroTemplate.Location = new System.Drawing.Point(7, 19);
            this.chkMacroTemplate.Name = "chkMacroTemplate";
            this.chkMacroTemplate.Size = new System.Drawing.Size(296, 17);
            this.chkMacroTemplate.TabIndex = 3;
            this.chkMacroTemplate.Text = "Place the Macro Focus Template over the lens focus ring";
            this.chkMacroTemplate.UseVisualStyleBackColor = true;
            // 
            // chlCleanLens
            // 
            this.chlCleanLens.AutoCheck = false;
            this.chlCleanLens.AutoSize = true;
            this.chlCleanLens.Location = new System.Drawing.Point(6, 80);
            this.chlCleanLens.Name = "chlCleanLens";
            this.chlCleanLens.Size = new System.Drawing.Size(79, 17);
            this.chlCleanLens.TabIndex = 2;
            this.chlCleanLens.Text = "Clean Lens";
            this.chlCleanLens.UseVisualStyleBackColor = true;
            // 
            // tabRangeSetup
            // 
            this.tabRangeSetup.BackColor = System.Drawing.SystemColors.Control;
            this.tabRangeSetup.Controls.Add(this.label16);
            this.tabRangeSetup.Controls.Add(this.label15);
            this.tabRangeSetup.Controls.Add(this.cboRange);
            this.tabRangeSetup.Location = new System.Drawing.Point(4, 22);
            this.tabRangeSetup.Name = "tabRangeSetup";
            this.tabRangeSetup.Padding = new System.Windows.Forms.Padding(3);
            this.tabRangeSetup.Size = new System.Drawing.Size(1002, 472);
            this.tabRangeSetup.TabIndex = 15;
            this.tabRangeSetup.Text = "2. Range";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Blue;
            this.label16.Location = new System.Drawing.Point(3, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(91, 13);
            this.label16.TabIndex = 130;
            this.label16.Text = "Set camera range";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(3, 33);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(72, 13);
            this.label15.TabIndex = 129;
            this.label15.Text = "Select Range";
            // 
            // cboRange
            // 
            this.cboRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboRange.FormattingEnabled = true;
            this.cboRange.Location = new System.Drawing.Point(81, 30);
            this.cboRange.Name = "cboRange";
            this.cboRange.Size = new System.Drawing.Size(100, 21);
            this.cboRange.TabIndex = 128;
            // 
            // tabParams
            // 
            this.tabParams.BackColor = System.Drawing.SystemColors.Control;
            this.tabParams.Controls.Add(this.groupBox12);
            this.tabParams.Controls.Add(this.groupBox11);
            this.tabParams.Controls.Add(this.groupBox10);
            this.tabParams.Controls.Add(this.groupBox9);
            this.tabParams.Controls.Add(this.groupBox8);
            this.tabParams.Controls.Add(this.groupBox7);
            this.tabParams.Controls.Add(this.groupBox6);
            this.tabParams.Controls.Add(this.btnFullReg);
            this.tabParams.Controls.Add(this.groupBox5);
            this.tabParams.Controls.Add(this.chkFullReg);
            this.tabParams.Controls.Add(this.btnTstage40);
            this.tabParams.Controls.Add(this.btnDelAllReg);
            this.tabParams.Controls.Add(this.chkTstage40);
            this.tabParams.Controls.Add(this.chkDelAllReg);
            this.tabParams.Controls.Add(this.label4);
            this.tabParams.Controls.Add(this.btnDisableImgAvg);
            this.tabParams.Controls.Add(this.chkDisableImgAvg);
            this.tabParams.Location = new System.Drawing.Point(4, 22);
            this.tabParams.Name = "tabParams";
            this.tabParams.Size = new System.Drawing.Size(1002, 472);
            this.tabParams.TabIndex = 4;
            this.tabParams.Text = "3. Params";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.btnOpenCamCtrlAtom);
            this.groupBox12.Location = new System.Drawing.Point(6, 293);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(334, 56);
            this.groupBox12.TabIndex = 29;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Atom Control Window";
            // 
            // btnOpenCamCtrlAtom
            // 
            this.btnOpenCamCtrlAtom.Location = new System.Drawing.Point(6, 19);
            this.btnOpenCamCtrlAtom.Name = "btnOpenCamCtrlAtom";
            this.btnOpenCamCtrlAtom.Size = new System.Drawing.Size(60, 23);
            this.btnOpenCamCtrlAtom.TabIndex = 14;
            this.btnOpenCamCtrlAtom.Text = "Open";
            this.btnOpenCamCtrlAtom.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.checkBox1);
            this.groupBox11.Controls.Add(this.chkReadParams);
            this.groupBox11.Controls.Add(this.btnReadParams);
            this.groupBox11.Controls.Add(this.chkCalIniCopyParams);
            this.groupBox11.Controls.Add(this.chkDesktopCalIniParams);
            this.groupBox11.Location = new System.Drawing.Point(634, 172);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(352, 140);
            this.groupBox11.TabIndex = 28;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Save Parameter Values";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoCheck = false;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(6, 120);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(281, 17);
            this.checkBox1.TabIndex = 133;
            this.checkBox1.Text = "Confirm by reading parameters in Atom Control window";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // chkReadParams
            // 
            this.chkReadParams.AutoCheck = false;
            this.chkReadParams.AutoSize = true;
            this.chkReadParams.Location = new System.Drawing.Point(6, 97);
            this.chkReadParams.Name = "chkReadParams";
            this.chkReadParams.Size = new System.Drawing.Size(159, 17);
            this.chkReadParams.TabIndex = 131;
            this.chkReadParams.Text = "Read new parameter values";
            this.chkReadParams.UseVisualStyleBackColor = true;
            // 
            // btnReadParams
            // 
            this.btnReadParams.Location = new System.Drawing.Point(209, 93);
            this.btnReadParams.Name = "btnReadParams";
            this.btnReadParams.Size = new System.Drawing.Size(60, 23);
            this.btnReadParams.TabIndex = 132;
            this.btnReadParams.Text = "Read";
            this.btnReadParams.UseVisualStyleBackColor = true;
            // 
            // chkCalIniCopyParams
            // 
            this.chkCalIniCopyParams.AutoCheck = false;
            this.chkCalIniCopyParams.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkCalIniCopyParams.Location = new System.Drawing.Point(6, 58);
            this.chkCalIniCopyParams.Name = "chkCalIniCopyParams";
            this.chkCalIniCopyParams.Size = new System.Drawing.Size(336, 33);
            this.chkCalIniCopyParams.TabIndex = 130;
            this.chkCalIniCopyParams.Text = "Copy the file to C:\\Program Files\\Welbezo\\Ixromex\\Calibration";
            this.chkCalIniCopyParams.UseVisualStyleBackColor = true;
            // 
            // chkDesktopCalIniParams
            // 
            this.chkDesktopCalIniParams.AutoCheck = false;
            this.chkDesktopCalIniParams.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkDesktopCalIniParams.Location = new System.Drawing.Point(6, 19);
            this.chkDesktopCalIniParams.Name = "chkDesktopCalIniParams";
            this.chkDesktopCalIniParams.Size = new System.Drawing.Size(336, 33);
            this.chkDesktopCalIniParams.TabIndex = 129;
            this.chkDesktopCalIniParams.Text = "Enter new Gain, Int Time, GFID, and GSK in desktop IxromexCal.ini";
            this.chkDesktopCalIniParams.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.chkParamsBbLowTemp);
            this.groupBox10.Controls.Add(this.btnParamsRng0LowSetBb1Temp10);
            this.groupBox10.Controls.Add(this.chkParamsBbHighTemp);
            this.groupBox10.Controls.Add(this.btnParamsRng0HighSetBbTemp);
            this.groupBox10.Location = new System.Drawing.Point(346, 27);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(282, 70);
            this.groupBox10.TabIndex = 27;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Set Blackbody Temperatures";
            // 
            // chkParamsBbLowTemp
            // 
            this.chkParamsBbLowTemp.AutoCheck = false;
            this.chkParamsBbLowTemp.AutoSize = true;
            this.chkParamsBbLowTemp.Location = new System.Drawing.Point(6, 19);
            this.chkParamsBbLowTemp.Name = "chkParamsBbLowTemp";
            this.chkParamsBbLowTemp.Size = new System.Drawing.Size(139, 17);
            this.chkParamsBbLowTemp.TabIndex = 19;
            this.chkParamsBbLowTemp.Text = "Set blackbody low temp";
            this.chkParamsBbLowTemp.UseVisualStyleBackColor = true;
            // 
            // btnParamsRng0LowSetBb1Temp10
            // 
            this.btnParamsRng0LowSetBb1Temp10.Location = new System.Drawing.Point(209, 13);
            this.btnParamsRng0LowSetBb1Temp10.Name = "btnParamsRng0LowSetBb1Temp10";
            this.btnParamsRng0LowSetBb1Temp10.Size = new System.Drawing.Size(60, 23);
            this.btnParamsRng0LowSetBb1Temp10.TabIndex = 20;
            this.btnParamsRng0LowSetBb1Temp10.Text = "Set";
            this.btnParamsRng0LowSetBb1Temp10.UseVisualStyleBackColor = true;
            // 
            // chkParamsBbHighTemp
            // 
            this.chkParamsBbHighTemp.AutoCheck = false;
            this.chkParamsBbHighTemp.AutoSize = true;
            this.chkParamsBbHighTemp.Location = new System.Drawing.Point(6, 42);
            this.chkParamsBbHighTemp.Name = "chkParamsBbHighTemp";
            this.chkParamsBbHighTemp.Size = new System.Drawing.Size(143, 17);
            this.chkParamsBbHighTemp.TabIndex = 19;
            this.chkParamsBbHighTemp.Text = "Set blackbody high temp";
            this.chkParamsBbHighTemp.UseVisualStyleBackColor = true;
            // 
            // btnParamsRng0HighSetBbTemp
            // 
            this.btnParamsRng0HighSetBbTemp.Location = new System.Drawing.Point(209, 38);
            this.btnParamsRng0HighSetBbTemp.Name = "btnParamsRng0HighSetBbTemp";
            this.btnParamsRng0HighSetBbTemp.Size = new System.Drawing.Size(60, 23);
            this.btnParamsRng0HighSetBbTemp.TabIndex = 20;
            this.btnParamsRng0HighSetBbTemp.Text = "Set";
            this.btnParamsRng0HighSetBbTemp.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.chkEnterGain);
            this.groupBox9.Controls.Add(this.chkRecParams);
            this.groupBox9.Controls.Add(this.chkIntTimeGfidGsk);
            this.groupBox9.Controls.Add(this.chkParamsReview);
            this.groupBox9.Location = new System.Drawing.Point(634, 27);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(352, 139);
            this.groupBox9.TabIndex = 26;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Range 1 parameters";
            // 
            // chkEnterGain
            // 
            this.chkEnterGain.AutoCheck = false;
            this.chkEnterGain.AutoSize = true;
            this.chkEnterGain.Location = new System.Drawing.Point(6, 42);
            this.chkEnterGain.Name = "chkEnterGain";
            this.chkEnterGain.Size = new System.Drawing.Size(138, 17);
            this.chkEnterGain.TabIndex = 130;
            this.chkEnterGain.Text = "Enter appropriate Gain?";
            this.chkEnterGain.UseVisualStyleBackColor = true;
            // 
            // chkRecParams
            // 
            this.chkRecParams.AutoCheck = false;
            this.chkRecParams.AutoSize = true;
            this.chkRecParams.Location = new System.Drawing.Point(6, 114);
            this.chkRecParams.Name = "chkRecParams";
            this.chkRecParams.Size = new System.Drawing.Size(210, 17);
            this.chkRecParams.TabIndex = 129;
            this.chkRecParams.Text = "Record Gain, Int Time, GFID, and GSK";
            this.chkRecParams.UseVisualStyleBackColor = true;
            // 
            // chkIntTimeGfidGsk
            // 
            this.chkIntTimeGfidGsk.AutoCheck = false;
            this.chkIntTimeGfidGsk.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkIntTimeGfidGsk.Location = new System.Drawing.Point(6, 65);
            this.chkIntTimeGfidGsk.Name = "chkIntTimeGfidGsk";
            this.chkIntTimeGfidGsk.Size = new System.Drawing.Size(336, 47);
            this.chkIntTimeGfidGsk.TabIndex = 128;
            this.chkIntTimeGfidGsk.Text = "Move camera between low and high temp while adjusting Int Time and GFID to achieve desired range and adjust GSK to center the range";
            this.chkIntTimeGfidGsk.UseVisualStyleBackColor = true;
            // 
            // chkParamsReview
            // 
            this.chkParamsReview.AutoCheck = false;
            this.chkParamsReview.AutoSize = true;
            this.chkParamsReview.Location = new System.Drawing.Point(6, 19);
            this.chkParamsReview.Name = "chkParamsReview";
            this.chkParamsReview.Size = new System.Drawing.Size(336, 17);
            this.chkParamsReview.TabIndex = 127;
            this.chkParamsReview.Text = "Review historical data to determine target value for histogram right";
            this.chkParamsReview.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chkParamsRng0LowRecHistoRight);
            this.groupBox8.Controls.Add(this.chkParamsRng0LowRecTdet);
            this.groupBox8.Controls.Add(this.button1);
            this.groupBox8.Controls.Add(this.checkBox3);
            this.groupBox8.Location = new System.Drawing.Point(346, 223);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(282, 89);
            this.groupBox8.TabIndex = 25;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Range 0 Parameters (High Temp)";
            // 
            // chkParamsRng0LowRecHistoRight
            // 
            this.chkParamsRng0LowRecHistoRight.AutoCheck = false;
            this.chkParamsRng0LowRecHistoRight.AutoSize = true;
            this.chkParamsRng0LowRecHistoRight.Location = new System.Drawing.Point(6, 42);
            this.chkParamsRng0LowRecHistoRight.Name = "chkParamsRng0LowRecHistoRight";
            this.chkParamsRng0LowRecHistoRight.Size = new System.Drawing.Size(132, 17);
            this.chkParamsRng0LowRecHistoRight.TabIndex = 126;
            this.chkParamsRng0LowRecHistoRight.Text = "Record histogram right";
            this.chkParamsRng0LowRecHistoRight.UseVisualStyleBackColor = true;
            // 
            // chkParamsRng0LowRecTdet
            // 
            this.chkParamsRng0LowRecTdet.AutoCheck = false;
            this.chkParamsRng0LowRecTdet.AutoSize = true;
            this.chkParamsRng0LowRecTdet.Location = new System.Drawing.Point(6, 65);
            this.chkParamsRng0LowRecTdet.Name = "chkParamsRng0LowRecTdet";
            this.chkParamsRng0LowRecTdet.Size = new System.Drawing.Size(86, 17);
            this.chkParamsRng0LowRecTdet.TabIndex = 24;
            this.chkParamsRng0LowRecTdet.Text = "Record Tdet";
            this.chkParamsRng0LowRecTdet.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(209, 15);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(60, 23);
            this.button1.TabIndex = 22;
            this.button1.Text = "Move";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoCheck = false;
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(6, 19);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(91, 17);
            this.checkBox3.TabIndex = 21;
            this.checkBox3.Text = "Move camera";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.chkParamsRng0LowRecHistoLeft);
            this.groupBox7.Controls.Add(this.chkParamsRng0LowRecGsk);
            this.groupBox7.Controls.Add(this.chkParamsRng0LowAdjGsk);
            this.groupBox7.Controls.Add(this.btnParamsRng0LowMoveCam);
            this.groupBox7.Controls.Add(this.chkParamsRng0LowMoveCam);
            this.groupBox7.Location = new System.Drawing.Point(346, 103);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(282, 114);
            this.groupBox7.TabIndex = 24;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Range 0 Parameters (Low Temp)";
            // 
            // chkParamsRng0LowRecHistoLeft
            // 
            this.chkParamsRng0LowRecHistoLeft.AutoCheck = false;
            this.chkParamsRng0LowRecHistoLeft.AutoSize = true;
            this.chkParamsRng0LowRecHistoLeft.Location = new System.Drawing.Point(6, 65);
            this.chkParamsRng0LowRecHistoLeft.Name = "chkParamsRng0LowRecHistoLeft";
            this.chkParamsRng0LowRecHistoLeft.Size = new System.Drawing.Size(126, 17);
            this.chkParamsRng0LowRecHistoLeft.TabIndex = 25;
            this.chkParamsRng0LowRecHistoLeft.Text = "Record histogram left";
            this.chkParamsRng0LowRecHistoLeft.UseVisualStyleBackColor = true;
            // 
            // chkParamsRng0LowRecGsk
            // 
            this.chkParamsRng0LowRecGsk.AutoCheck = false;
            this.chkParamsRng0LowRecGsk.AutoSize = true;
            this.chkParamsRng0LowRecGsk.Location = new System.Drawing.Point(6, 88);
            this.chkParamsRng0LowRecGsk.Name = "chkParamsRng0LowRecGsk";
            this.chkParamsRng0LowRecGsk.Size = new System.Drawing.Size(86, 17);
            this.chkParamsRng0LowRecGsk.TabIndex = 24;
            this.chkParamsRng0LowRecGsk.Text = "Record GSK";
            this.chkParamsRng0LowRecGsk.UseVisualStyleBackColor = true;
            // 
            // chkParamsRng0LowAdjGsk
            // 
            this.chkParamsRng0LowAdjGsk.AutoCheck = false;
            this.chkParamsRng0LowAdjGsk.AutoSize = true;
            this.chkParamsRng0LowAdjGsk.Location = new System.Drawing.Point(6, 42);
            this.chkParamsRng0LowAdjGsk.Name = "chkParamsRng0LowAdjGsk";
            this.chkParamsRng0LowAdjGsk.Size = new System.Drawing.Size(243, 17);
            this.chkParamsRng0LowAdjGsk.TabIndex = 23;
            this.chkParamsRng0LowAdjGsk.Text = "Adjust GSK so that left side of histogram is ~ 5";
            this.chkParamsRng0LowAdjGsk.UseVisualStyleBackColor = true;
            // 
            // btnParamsRng0LowMoveCam
            // 
            this.btnParamsRng0LowMoveCam.Location = new System.Drawing.Point(209, 15);
            this.btnParamsRng0LowMoveCam.Name = "btnParamsRng0LowMoveCam";
            this.btnParamsRng0LowMoveCam.Size = new System.Drawing.Size(60, 23);
            this.btnParamsRng0LowMoveCam.TabIndex = 22;
            this.btnParamsRng0LowMoveCam.Text = "Move";
            this.btnParamsRng0LowMoveCam.UseVisualStyleBackColor = true;
            // 
            // chkParamsRng0LowMoveCam
            // 
            this.chkParamsRng0LowMoveCam.AutoCheck = false;
            this.chkParamsRng0LowMoveCam.AutoSize = true;
            this.chkParamsRng0LowMoveCam.Location = new System.Drawing.Point(6, 19);
            this.chkParamsRng0LowMoveCam.Name = "chkParamsRng0LowMoveCam";
            this.chkParamsRng0LowMoveCam.Size = new System.Drawing.Size(91, 17);
            this.chkParamsRng0LowMoveCam.TabIndex = 21;
            this.chkParamsRng0LowMoveCam.Text = "Move camera";
            this.chkParamsRng0LowMoveCam.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.btnOpenHisto);
            this.groupBox6.Controls.Add(this.btnHistoSelReg1);
            this.groupBox6.Controls.Add(this.chkHistoSelReg1);
            this.groupBox6.Location = new System.Drawing.Point(6, 209);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(334, 78);
            this.groupBox6.TabIndex = 23;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Histogram Window";
            // 
            // btnOpenHisto
            // 
            this.btnOpenHisto.Location = new System.Drawing.Point(6, 19);
            this.btnOpenHisto.Name = "btnOpenHisto";
            this.btnOpenHisto.Size = new System.Drawing.Size(60, 23);
            this.btnOpenHisto.TabIndex = 13;
            this.btnOpenHisto.Text = "Open";
            this.btnOpenHisto.UseVisualStyleBackColor = true;
            // 
            // btnHistoSelReg1
            // 
            this.btnHistoSelReg1.Location = new System.Drawing.Point(150, 44);
            this.btnHistoSelReg1.Name = "btnHistoSelReg1";
            this.btnHistoSelReg1.Size = new System.Drawing.Size(60, 23);
            this.btnHistoSelReg1.TabIndex = 16;
            this.btnHistoSelReg1.Text = "Select";
            this.btnHistoSelReg1.UseVisualStyleBackColor = true;
            // 
            // chkHistoSelReg1
            // 
            this.chkHistoSelReg1.AutoCheck = false;
            this.chkHistoSelReg1.AutoSize = true;
            this.chkHistoSelReg1.Location = new System.Drawing.Point(6, 48);
            this.chkHistoSelReg1.Name = "chkHistoSelReg1";
            this.chkHistoSelReg1.Size = new System.Drawing.Size(102, 17);
            this.chkHistoSelReg1.TabIndex = 15;
            this.chkHistoSelReg1.Text = "Select Region 1";
            this.chkHistoSelReg1.UseVisualStyleBackColor = true;
            // 
            // btnFullReg
            // 
            this.btnFullReg.Location = new System.Drawing.Point(156, 180);
            this.btnFullReg.Name = "btnFullReg";
            this.btnFullReg.Size = new System.Drawing.Size(60, 23);
            this.btnFullReg.TabIndex = 22;
            this.btnFullReg.Text = "Create";
            this.btnFullReg.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.btnOpenAtomCal);
            this.groupBox5.Controls.Add(this.btnEnableRaw);
            this.groupBox5.Controls.Add(this.chkEnableRaw);
            this.groupBox5.Location = new System.Drawing.Point(6, 54);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(334, 78);
            this.groupBox5.TabIndex = 17;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Atom Calibration Window";
            // 
            // btnOpenAtomCal
            // 
            this.btnOpenAtomCal.Location = new System.Drawing.Point(6, 19);
            this.btnOpenAtomCal.Name = "btnOpenAtomCal";
            this.btnOpenAtomCal.Size = new System.Drawing.Size(60, 23);
            this.btnOpenAtomCal.TabIndex = 13;
            this.btnOpenAtomCal.Text = "Open";
            this.btnOpenAtomCal.UseVisualStyleBackColor = true;
            // 
            // btnEnableRaw
            // 
            this.btnEnableRaw.Location = new System.Drawing.Point(150, 44);
            this.btnEnableRaw.Name = "btnEnableRaw";
            this.btnEnableRaw.Size = new System.Drawing.Size(60, 23);
            this.btnEnableRaw.TabIndex = 16;
            this.btnEnableRaw.Text = "Enable";
            this.btnEnableRaw.UseVisualStyleBackColor = true;
            // 
            // chkEnableRaw
            // 
            this.chkEnableRaw.AutoCheck = false;
            this.chkEnableRaw.AutoSize = true;
            this.chkEnableRaw.Location = new System.Drawing.Point(6, 48);
            this.chkEnableRaw.Name = "chkEnableRaw";
            this.chkEnableRaw.Size = new System.Drawing.Size(110, 17);
            this.chkEnableRaw.TabIndex = 15;
            this.chkEnableRaw.Text = "Enable Raw Data";
            this.chkEnableRaw.UseVisualStyleBackColor = true;
            // 
            // chkFullReg
            // 
            this.chkFullReg.AutoCheck = false;
            this.chkFullReg.AutoSize = true;
            this.chkFullReg.Location = new System.Drawing.Point(6, 184);
            this.chkFullReg.Name = "chkFullReg";
            this.chkFullReg.Size = new System.Drawing.Size(149, 17);
            this.chkFullReg.TabIndex = 21;
            this.chkFullReg.Text = "Create a full screen region";
            this.chkFullReg.UseVisualStyleBackColor = true;
            // 
            // btnTstage40
            // 
            this.btnTstage40.Location = new System.Drawing.Point(257, 27);
            this.btnTstage40.Name = "btnTstage40";
            this.btnTstage40.Size = new System.Drawing.Size(80, 23);
            this.btnTstage40.TabIndex = 14;
            this.btnTstage40.Text = "Set Tstage";
            this.btnTstage40.UseVisualStyleBackColor = true;
            // 
            // btnDelAllReg
            // 
            this.btnDelAllReg.Location = new System.Drawing.Point(156, 157);
            this.btnDelAllReg.Name = "btnDelAllReg";
            this.btnDelAllReg.Size = new System.Drawing.Size(60, 23);
            this.btnDelAllReg.TabIndex = 20;
            this.btnDelAllReg.Text = "Delete";
            this.btnDelAllReg.UseVisualStyleBackColor = true;
            // 
            // chkTstage40
            // 
            this.chkTstage40.AutoCheck = false;
            this.chkTstage40.AutoSize = true;
            this.chkTstage40.Location = new System.Drawing.Point(6, 31);
            this.chkTstage40.Name = "chkTstage40";
            this.chkTstage40.Size = new System.Drawing.Size(245, 17);
            this.chkTstage40.TabIndex = 12;
            this.chkTstage40.Text = "Set Tstage ~ 38°C to set Tdet ~ 40°C (±0.5°C)";
            this.chkTstage40.UseVisualStyleBackColor = true;
            // 
            // chkDelAllReg
            // 
            this.chkDelAllReg.AutoCheck = false;
            this.chkDelAllReg.AutoSize = true;
            this.chkDelAllReg.Location = new System.Drawing.Point(6, 161);
            this.chkDelAllReg.Name = "chkDelAllReg";
            this.chkDelAllReg.Size = new System.Drawing.Size(107, 17);
            this.chkDelAllReg.TabIndex = 19;
            this.chkDelAllReg.Text = "Delete all regions";
            this.chkDelAllReg.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(3, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(337, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Calculate and set camera parameters (Gain, Int Time, GFID, and GSK)";
            // 
            // btnDisableImgAvg
            // 
            this.btnDisableImgAvg.Location = new System.Drawing.Point(156, 134);
            this.btnDisableImgAvg.Name = "btnDisableImgAvg";
            this.btnDisableImgAvg.Size = new System.Drawing.Size(60, 23);
            this.btnDisableImgAvg.TabIndex = 18;
            this.btnDisableImgAvg.Text = "Disable";
            this.btnDisableImgAvg.UseVisualStyleBackColor = true;
            // 
            // chkDisableImgAvg
            // 
            this.chkDisableImgAvg.AutoCheck = false;
            this.chkDisableImgAvg.AutoSize = true;
            this.chkDisableImgAvg.Location = new System.Drawing.Point(6, 138);
            this.chkDisableImgAvg.Name = "chkDisableImgAvg";
            this.chkDisableImgAvg.Size = new System.Drawing.Size(144, 17);
            this.chkDisableImgAvg.TabIndex = 17;
            this.chkDisableImgAvg.Text = "Disable Image Averaging";
            this.chkDisableImgAvg.UseVisualStyleBackColor = true;
            // 
            // tabNucImages
            // 
            this.tabNucImages.BackColor = System.Drawing.SystemColors.Control;
            this.tabNucImages.Controls.Add(this.label5);
            this.tabNucImages.Location = new System.Drawing.Point(4, 22);
            this.tabNucImages.Name = "tabNucImages";
            this.tabNucImages.Size = new System.Drawing.Size(1002, 472);
            this.tabNucImages.TabIndex = 5;
            this.tabNucImages.Text = "4. NUC Images";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(3, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Record NUC images";
            // 
            // tabNucData
            // 
            this.tabNucData.BackColor = System.Drawing.SystemColors.Control;
            this.tabNucData.Controls.Add(this.label6);
            this.tabNucData.Location = new System.Drawing.Point(4, 22);
            this.tabNucData.Name = "tabNucData";
            this.tabNucData.Size = new System.Drawing.Size(1002, 472);
            this.tabNucData.TabIndex = 13;
            this.tabNucData.Text = "5. NUC Data";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(3, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Record NUC data";
            // 
            // tabNucCheck
            // 
            this.tabNucCheck.BackColor = System.Drawing.SystemColors.Control;
            this.tabNucCheck.Controls.Add(this.label7);
            this.tabNucCheck.Location = new System.Drawing.Point(4, 22);
            this.tabNucCheck.Name = "tabNucCheck";
            this.tabNucCheck.Size = new System.Drawing.Size(1002, 472);
            this.tabNucCheck.TabIndex = 6;
            this.tabNucCheck.Text = "6. NUC Check";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(3, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Check NUC data";
            // 
            // tabBpr
            // 
            this.tabBpr.BackColor = System.Drawing.SystemColors.Control;
            this.tabBpr.Controls.Add(this.label8);
            this.tabBpr.Location = new System.Drawing.Point(4, 22);
            this.tabBpr.Name = "tabBpr";
            this.tabBpr.Size = new System.Drawing.Size(1002, 472);
            this.tabBpr.TabIndex = 7;
            this.tabBpr.Text = "7. BPR";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(3, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(171, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Calculate and save bad pixel mask";
            // 
            // tabCalCurves
            // 
            this.tabCalCurves.BackColor = System.Drawing.SystemColors.Control;
            this.tabCalCurves.Controls.Add(this.label9);
            this.tabCalCurves.Location = new System.Drawing.Point(4, 22);
            this.tabCalCurves.Name = "tabCalCurves";
            this.tabCalCurves.Size = new System.Drawing.Size(1002, 472);
            this.tabCalCurves.TabIndex = 8;
            this.tabCalCurves.Text = "8. Cal Curves";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(3, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(147, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Record calibration curve data";
            // 
            // tabCalCheck
            // 
            this.tabCalCheck.BackColor = System.Drawing.SystemColors.Control;
            this.tabCalCheck.Controls.Add(this.label10);
            this.tabCalCheck.Location = new System.Drawing.Point(4, 22);
            this.tabCalCheck.Name = "tabCalCheck";
            this.tabCalCheck.Size = new System.Drawing.Size(1002, 472);
            this.tabCalCheck.TabIndex = 9;
            this.tabCalCheck.Text = "9. Cal Check";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(3, 10);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(124, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "Check calibration curves";
            // 
            // tabNetd
            // 
            this.tabNetd.BackColor = System.Drawing.SystemColors.Control;
            this.tabNetd.Controls.Add(this.label11);
            this.tabNetd.Location = new System.Drawing.Point(4, 22);
            this.tabNetd.Name = "tabNetd";
            this.tabNetd.Size = new System.Drawing.Size(1002, 472);
            this.tabNetd.TabIndex = 10;
            this.tabNetd.Text = "10. NETD";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(3, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Measure NETD";
            // 
            // tabVisualCheck
            // 
            this.tabVisualCheck.BackColor = System.Drawing.SystemColors.Control;
            this.tabVisualCheck.Controls.Add(this.label12);
            this.tabVisualCheck.Location = new System.Drawing.Point(4, 22);
            this.tabVisualCheck.Name = "tabVisualCheck";
            this.tabVisualCheck.Size = new System.Drawing.Size(1002, 472);
            this.tabVisualCheck.TabIndex = 11;
            this.tabVisualCheck.Text = "11. Visual Check";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(3, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(203, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Perform visual check of calibrated images";
            // 
            // tabSaveFiles
            // 
            this.tabSaveFiles.BackColor = System.Drawing.SystemColors.Control;
            this.tabSaveFiles.Controls.Add(this.groupBox3);
            this.tabSaveFiles.Controls.Add(this.label13);
            this.tabSaveFiles.Location = new System.Drawing.Point(4, 22);
            this.tabSaveFiles.Name = "tabSaveFiles";
            this.tabSaveFiles.Size = new System.Drawing.Size(1002, 472);
            this.tabSaveFiles.TabIndex = 12;
            this.tabSaveFiles.Text = "12. Save Files";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkCalFileHistNew);
            this.groupBox3.Location = new System.Drawing.Point(6, 31);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(285, 51);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "C:\\ProgramFiles\\Welbezo\\Ixromex\\Calibration";
            // 
            // chkCalFileHistNew
            // 
            this.chkCalFileHistNew.AutoCheck = false;
            this.chkCalFileHistNew.AutoSize = true;
            this.chkCalFileHistNew.Location = new System.Drawing.Point(6, 19);
            this.chkCalFileHistNew.Name = "chkCalFileHistNew";
            this.chkCalFileHistNew.Size = new System.Drawing.Size(178, 17);
            this.chkCalFileHistNew.TabIndex = 5;
            this.chkCalFileHistNew.Text = "Create new folder in Cal File Hist";
            this.chkCalFileHistNew.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(3, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(149, 13);
            this.label13.TabIndex = 11;
            this.label13.Text = "Save calibration date and files";
            // 
            // grpBbTemp
            // 
            this.grpBbTemp.Location = new System.Drawing.Point(16, 27);
            this.grpBbTemp.Name = "grpBbTemp";
            this.grpBbTemp.Size = new System.Drawing.Size(166, 179);
            this.grpBbTemp.TabIndex = 14;
            this.grpBbTemp.TabStop = false;
            this.grpBbTemp.Text = "Blackbody Temperature";
            // 
            // grpCamTemp
            // 
            this.grpCamTemp.Location = new System.Drawing.Point(314, 27);
            this.grpCamTemp.Name = "grpCamTemp";
            this.grpCamTemp.Size = new System.Drawing.Size(166, 179);
            this.grpCamTemp.TabIndex = 15;
            this.grpCamTemp.TabStop = false;
            this.grpCamTemp.Text = "Camera Temperature";
            // 
            // grpCamPos
            // 
            this.grpCamPos.Location = new System.Drawing.Point(592, 27);
            this.grpCamPos.Name = "grpCamPos";
            this.grpCamPos.Size = new System.Drawing.Size(166, 179);
            this.grpCamPos.TabIndex = 16;
            this.grpCamPos.TabStop = false;
            this.grpCamPos.Text = "Camera Position";
            // 
            // vCalStation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 761);
            this.Controls.Add(this.grpCamPos);
            this.Controls.Add(this.grpCamTemp);
            this.Controls.Add(this.grpBbTemp);
            this.Controls.Add(this.tabCal);
            this.Controls.Add(this.mstCalStation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstCalStation;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vCalStation";
            this.ShowInTaskbar = false;
            this.Text = "Calibration Station";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vCalStation_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vCalStation_FormClosed);
            this.Load += new System.EventHandler(this.vCalStation_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vCalStation_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vCalStation_KeyPress);
            this.mstCalStation.ResumeLayout(false);
            this.mstCalStation.PerformLayout();
            this.tabCal.ResumeLayout(false);
            this.tabCalSetup.ResumeLayout(false);
            this.tabCalSetup.PerformLayout();
            this.tabFileSetup.ResumeLayout(false);
            this.tabFileSetup.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabLensSetup.ResumeLayout(false);
            this.tabLensSetup.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabRangeSetup.ResumeLayout(false);
            this.tabRangeSetup.PerformLayout();
            this.tabParams.ResumeLayout(false);
            this.tabParams.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabNucImages.ResumeLayout(false);
            this.tabNucImages.PerformLayout();
            this.tabNucData.ResumeLayout(false);
            this.tabNucData.PerformLayout();
            this.tabNucCheck.ResumeLayout(false);
            this.tabNucCheck.PerformLayout();
            this.tabBpr.ResumeLayout(false);
            this.tabBpr.PerformLayout();
            this.tabCalCurves.ResumeLayout(false);
            this.tabCalCurves.PerformLayout();
            this.tabCalCheck.ResumeLayout(false);
            this.tabCalCheck.PerformLayout();
            this.tabNetd.ResumeLayout(false);
            this.tabNetd.PerformLayout();
            this.tabVisualCheck.ResumeLayout(false);
            this.tabVisualCheck.PerformLayout();
            this.tabSaveFiles.ResumeLayout(false);
            this.tabSaveFiles.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomMenuStrip.cusMenuStrip mstCalStation;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.TabControl tabCal;
        private System.Windows.Forms.TabPage tabFileSetup;
        private System.Windows.Forms.TabPage tabLensSetup;
        private System.Windows.Forms.GroupBox grpBbTemp;
        private System.Windows.Forms.GroupBox grpCamTemp;
        private System.Windows.Forms.GroupBox grpCamPos;
        private System.Windows.Forms.TabPage tabParams;
        private System.Windows.Forms.TabPage tabNucImages;
        private System.Windows.Forms.TabPage tabNucCheck;
        private System.Windows.Forms.TabPage tabBpr;
        private System.Windows.Forms.TabPage tabCalCurves;
        private System.Windows.Forms.TabPage tabCalCheck;
        private System.Windows.Forms.TabPage tabNetd;
        private System.Windows.Forms.TabPage tabVisualCheck;
        private System.Windows.Forms.TabPage tabSaveFiles;
        private System.Windows.Forms.TabPage tabNucData;
        private System.Windows.Forms.TabPage tabCalSetup;
        private System.Windows.Forms.CheckBox chkCalIniFile;
        private System.Windows.Forms.CheckBox chlCleanLens;
        private System.Windows.Forms.CheckBox chkBadRowCol;
        private System.Windows.Forms.CheckBox chkLenses;
        private System.Windows.Forms.CheckBox chkDelNucFolder;
        private System.Windows.Forms.CheckBox chkSerNo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkDelBprMask;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkCalIniCopySetup;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox chkMacroRotate1;
        private System.Windows.Forms.CheckBox chkMacroTemplate;
        private System.Windows.Forms.CheckBox chkMacroRotate2;
        private System.Windows.Forms.CheckBox chkMacroSticker;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkTstage40;
        private System.Windows.Forms.Button btnOpenAtomCal;
        private System.Windows.Forms.Button btnDelNucFolder;
        private System.Windows.Forms.Button btnDelBprMask;
        private System.Windows.Forms.Button btnTstage40;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button btnEnableRaw;
        private System.Windows.Forms.CheckBox chkEnableRaw;
        private System.Windows.Forms.Button btnDisableImgAvg;
        private System.Windows.Forms.CheckBox chkDisableImgAvg;
        private System.Windows.Forms.Button btnDelAllReg;
        private System.Windows.Forms.CheckBox chkDelAllReg;
        private System.Windows.Forms.Button btnFullReg;
        private System.Windows.Forms.CheckBox chkFullReg;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnOpenHisto;
        private System.Windows.Forms.Button btnHistoSelReg1;
        private System.Windows.Forms.CheckBox chkHistoSelReg1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btnParamsRng0LowSetBb1Temp10;
        private System.Windows.Forms.CheckBox chkParamsBbLowTemp;
        private System.Windows.Forms.Button btnParamsRng0LowMoveCam;
        private System.Windows.Forms.CheckBox chkParamsRng0LowMoveCam;
        private System.Windows.Forms.CheckBox chkParamsRng0LowAdjGsk;
        private System.Windows.Forms.CheckBox chkParamsRng0LowRecGsk;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckBox chkParamsRng0LowRecTdet;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Button btnParamsRng0HighSetBbTemp;
        private System.Windows.Forms.CheckBox chkParamsBbHighTemp;
        private System.Windows.Forms.CheckBox chkParamsRng0LowRecHistoLeft;
        private System.Windows.Forms.CheckBox chkParamsRng0LowRecHistoRight;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.CheckBox chkCleanDetector;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkCalFileHistNew;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboLens;
        private System.Windows.Forms.CheckBox chkLensSerNo;
        private System.Windows.Forms.TabPage tabRangeSetup;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cboRange;
        private System.Windows.Forms.CheckBox chkParamsReview;
        private System.Windows.Forms.CheckBox chkIntTimeGfidGsk;
        private System.Windows.Forms.CheckBox chkDesktopCalIniParams;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.CheckBox chkRecParams;
        private System.Windows.Forms.CheckBox chkEnterGain;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Button btnOpenCamCtrlAtom;
        private System.Windows.Forms.CheckBox chkCalIniCopyParams;
        private System.Windows.Forms.CheckBox chkDesktopCalIniSetup;
        private System.Windows.Forms.CheckBox chkReadParams;
        private System.Windows.Forms.Button btnReadParams;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
