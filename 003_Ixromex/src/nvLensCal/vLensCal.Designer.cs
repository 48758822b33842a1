using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvLensCal
{
    partial class vLensCal : Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private CheckBox chkEnable;
        private CheckBox chkQuadrantAverage;
        private CheckBox chkNoiseReduction;
        private GroupBox grpCollect;
        private Button btnCollect;
        private Label lblImageCountCaption;
        private Label lblImageCount;
        private Button btnClearImages;
        private Button btnCalcLowNoise;
        private GroupBox grpImageLow;
        private Label lblImageLowSceneTempCaption;
        private NumericUpDown nudImageLowSceneTemp;
        private Label lblImageLowSceneTempDeg;
        private Button btnSetImageLow;
        private Button btnSaveImageLow;
        private GroupBox grpImageLowSet;
        private Label lblImageLowSetSceneTempCaption;
        private Label lblImageLowSetSceneTemp;
        private Label lblImageLowSetSceneTempDeg;
        private Label lblImageLowSetDetTempCaption;
        private Label lblImageLowSetDetTemp;
        private Label lblImageLowSetDetTempDeg;
        private GroupBox grpImageHi;
        private Label lblImageHiSceneTempCaption;
        private NumericUpDown nudImageHiSceneTemp;
        private Label lblImageHiSceneTempDeg;
        private Button btnSetImageHi;
        private Button btnSaveImageHi;
        private GroupBox grpImageHiSet;
        private Label lblImageHiSetSceneTempCaption;
        private Label lblImageHiSetSceneTemp;
        private Label lblImageHiSetSceneTempDeg;
        private Label lblImageHiSetDetTempCaption;
        private Label lblImageHiSetDetTemp;
        private Label lblImageHiSetDetTempDeg;
        private GroupBox grpOptical;
        private CheckBox chkOpticalEnable;
        private Label lblOpticalScaleFactor;
        private NumericUpDown nudOpticalScaleFactor;
        private Label lblOpticalFineTune;
        private NumericUpDown nudOpticalFineTune;
        private GroupBox grpOffset;
        private CheckBox chkOffsetEnable;
        private Label lblOffsetScaleFactor;
        private NumericUpDown nudOffsetScaleFactor;
        private Label lblOffsetFineTune;
        private NumericUpDown nudOffsetFineTune;
        private GroupBox grpRadial;
        private CheckBox chkRadialEnable;
        private Label lblRadialScaleFactor;
        private NumericUpDown nudRadialScaleFactor;
        private Label lblRadialFineTune;
        private NumericUpDown nudRadialFineTune;
        private Label lblLensTempPolyOrder;
        private NumericUpDown nudLensTempPolyOrder;
        private CheckBox chkCalCurveEnable;
        private Button btnSaveSettings;
        private Button btnLoadFactory;
        private Button btnRestoreFactory;

        private void InitializeComponent()
        {
            this.chkEnable = new CheckBox();
            this.chkQuadrantAverage = new CheckBox();
            this.chkNoiseReduction = new CheckBox();
            this.grpCollect = new GroupBox();
            this.btnCollect = new Button();
            this.lblImageCountCaption = new Label();
            this.lblImageCount = new Label();
            this.btnClearImages = new Button();
            this.btnCalcLowNoise = new Button();
            this.grpImageLow = new GroupBox();
            this.lblImageLowSceneTempCaption = new Label();
            this.nudImageLowSceneTemp = new NumericUpDown();
            this.lblImageLowSceneTempDeg = new Label();
            this.btnSetImageLow = new Button();
            this.btnSaveImageLow = new Button();
            this.grpImageLowSet = new GroupBox();
            this.lblImageLowSetSceneTempCaption = new Label();
            this.lblImageLowSetSceneTemp = new Label();
            this.lblImageLowSetSceneTempDeg = new Label();
            this.lblImageLowSetDetTempCaption = new Label();
            this.lblImageLowSetDetTemp = new Label();
            this.lblImageLowSetDetTempDeg = new Label();
            this.grpImageHi = new GroupBox();
            this.lblImageHiSceneTempCaption = new Label();
            this.nudImageHiSceneTemp = new NumericUpDown();
            this.lblImageHiSceneTempDeg = new Label();
            this.btnSetImageHi = new Button();
            this.btnSaveImageHi = new Button();
            this.grpImageHiSet = new GroupBox();
            this.lblImageHiSetSceneTempCaption = new Label();
            this.lblImageHiSetSceneTemp = new Label();
            this.lblImageHiSetSceneTempDeg = new Label();
            this.lblImageHiSetDetTempCaption = new Label();
            this.lblImageHiSetDetTemp = new Label();
            this.lblImageHiSetDetTempDeg = new Label();
            this.grpOptical = new GroupBox();
            this.chkOpticalEnable = new CheckBox();
            this.lblOpticalScaleFactor = new Label();
            this.nudOpticalScaleFactor = new NumericUpDown();
            this.lblOpticalFineTune = new Label();
            this.nudOpticalFineTune = new NumericUpDown();
            this.grpOffset = new GroupBox();
            this.chkOffsetEnable = new CheckBox();
            this.lblOffsetScaleFactor = new Label();
            this.nudOffsetScaleFactor = new NumericUpDown();
            this.lblOffsetFineTune = new Label();
            this.nudOffsetFineTune = new NumericUpDown();
            this.grpRadial = new GroupBox();
            this.chkRadialEnable = new CheckBox();
            this.lblRadialScaleFactor = new Label();
            this.nudRadialScaleFactor = new NumericUpDown();
            this.lblRadialFineTune = new Label();
            this.nudRadialFineTune = new NumericUpDown();
            this.lblLensTempPolyOrder = new Label();
            this.nudLensTempPolyOrder = new NumericUpDown();
            this.chkCalCurveEnable = new CheckBox();
            this.btnSaveSettings = new Button();
            this.btnLoadFactory = new Button();
            this.btnRestoreFactory = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageLowSceneTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageHiSceneTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpticalScaleFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpticalFineTune)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffsetScaleFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffsetFineTune)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadialScaleFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadialFineTune)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLensTempPolyOrder)).BeginInit();
            this.grpCollect.SuspendLayout();
            this.grpImageLow.SuspendLayout();
            this.grpImageLowSet.SuspendLayout();
            this.grpImageHi.SuspendLayout();
            this.grpImageHiSet.SuspendLayout();
            this.grpOptical.SuspendLayout();
            this.grpOffset.SuspendLayout();
            this.grpRadial.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkEnable
            // 
            this.chkEnable.Location = new Point(12, 8);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new Size(200, 20);
            this.chkEnable.TabIndex = 0;
            this.chkEnable.Text = "Enable lens calibration";
            this.chkEnable.AutoCheck = false;
            this.chkEnable.Click += new System.EventHandler(this.chkEnable_Click);
            // 
            // chkQuadrantAverage
            // 
            this.chkQuadrantAverage.Location = new Point(220, 8);
            this.chkQuadrantAverage.Name = "chkQuadrantAverage";
            this.chkQuadrantAverage.Size = new Size(150, 20);
            this.chkQuadrantAverage.TabIndex = 1;
            this.chkQuadrantAverage.Text = "Quadrant average";
            this.chkQuadrantAverage.AutoCheck = false;
            this.chkQuadrantAverage.Click += new System.EventHandler(this.chkQuadrantAverage_Click);
            // 
            // chkNoiseReduction
            // 
            this.chkNoiseReduction.Location = new Point(380, 8);
            this.chkNoiseReduction.Name = "chkNoiseReduction";
            this.chkNoiseReduction.Size = new Size(150, 20);
            this.chkNoiseReduction.TabIndex = 2;
            this.chkNoiseReduction.Text = "Noise reduction";
            this.chkNoiseReduction.AutoCheck = false;
            this.chkNoiseReduction.Click += new System.EventHandler(this.chkNoiseReduction_Click);
            // 
            // grpCollect
            // 
            this.grpCollect.Location = new Point(12, 34);
            this.grpCollect.Name = "grpCollect";
            this.grpCollect.Size = new Size(520, 52);
            this.grpCollect.TabIndex = 3;
            this.grpCollect.Text = "Collect Images";
            this.grpCollect.Controls.Add(this.btnCollect);
            this.grpCollect.Controls.Add(this.lblImageCountCaption);
            this.grpCollect.Controls.Add(this.lblImageCount);
            this.grpCollect.Controls.Add(this.btnClearImages);
            this.grpCollect.Controls.Add(this.btnCalcLowNoise);
            // 
            // btnCollect
            // 
            this.btnCollect.Location = new Point(10, 18);
            this.btnCollect.Name = "btnCollect";
            this.btnCollect.Size = new Size(110, 23);
            this.btnCollect.TabIndex = 4;
            this.btnCollect.Text = "Start Collecting";
            this.btnCollect.UseVisualStyleBackColor = true;
            this.btnCollect.Click += new System.EventHandler(this.btnCollect_Click);
            // 
            // lblImageCountCaption
            // 
            this.lblImageCountCaption.Location = new Point(130, 23);
            this.lblImageCountCaption.Name = "lblImageCountCaption";
            this.lblImageCountCaption.TabIndex = 5;
            this.lblImageCountCaption.Text = "Images:";
            this.lblImageCountCaption.AutoSize = true;
            // 
            // lblImageCount
            // 
            this.lblImageCount.Location = new Point(180, 23);
            this.lblImageCount.Name = "lblImageCount";
            this.lblImageCount.Size = new Size(60, 18);
            this.lblImageCount.TabIndex = 6;
            this.lblImageCount.Text = "0";
            // 
            // btnClearImages
            // 
            this.btnClearImages.Location = new Point(250, 18);
            this.btnClearImages.Name = "btnClearImages";
            this.btnClearImages.Size = new Size(80, 23);
            this.btnClearImages.TabIndex = 7;
            this.btnClearImages.Text = "Clear";
            this.btnClearImages.UseVisualStyleBackColor = true;
            this.btnClearImages.Click += new System.EventHandler(this.btnClearImages_Click);
            // 
            // btnCalcLowNoise
            // 
            this.btnCalcLowNoise.Location = new Point(340, 18);
            this.btnCalcLowNoise.Name = "btnCalcLowNoise";
            this.btnCalcLowNoise.Size = new Size(110, 23);
            this.btnCalcLowNoise.TabIndex = 8;
            this.btnCalcLowNoise.Text = "Calculate Image";
            this.btnCalcLowNoise.UseVisualStyleBackColor = true;
            this.btnCalcLowNoise.Click += new System.EventHandler(this.btnCalcLowNoise_Click);
            // 
            // grpImageLow
            // 
            this.grpImageLow.Location = new Point(12, 92);
            this.grpImageLow.Name = "grpImageLow";
            this.grpImageLow.Size = new Size(254, 150);
            this.grpImageLow.TabIndex = 9;
            this.grpImageLow.Text = "Low Temperature Image";
            this.grpImageLow.Controls.Add(this.lblImageLowSceneTempCaption);
            this.grpImageLow.Controls.Add(this.nudImageLowSceneTemp);
            this.grpImageLow.Controls.Add(this.lblImageLowSceneTempDeg);
            this.grpImageLow.Controls.Add(this.btnSetImageLow);
            this.grpImageLow.Controls.Add(this.btnSaveImageLow);
            this.grpImageLow.Controls.Add(this.grpImageLowSet);
            // 
            // lblImageLowSceneTempCaption
            // 
            this.lblImageLowSceneTempCaption.Location = new Point(10, 22);
            this.lblImageLowSceneTempCaption.Name = "lblImageLowSceneTempCaption";
            this.lblImageLowSceneTempCaption.TabIndex = 10;
            this.lblImageLowSceneTempCaption.Text = "Scene temperature:";
            this.lblImageLowSceneTempCaption.AutoSize = true;
            // 
            // nudImageLowSceneTemp
            // 
            this.nudImageLowSceneTemp.Location = new Point(120, 20);
            this.nudImageLowSceneTemp.Name = "nudImageLowSceneTemp";
            this.nudImageLowSceneTemp.Size = new Size(80, 20);
            this.nudImageLowSceneTemp.TabIndex = 11;
            this.nudImageLowSceneTemp.DecimalPlaces = 1;
            this.nudImageLowSceneTemp.Increment = 0.1M;
            this.nudImageLowSceneTemp.ValueChanged += new System.EventHandler(this.nudImageLowSceneTemp_ValueChanged);
            // 
            // lblImageLowSceneTempDeg
            // 
            this.lblImageLowSceneTempDeg.Location = new Point(205, 22);
            this.lblImageLowSceneTempDeg.Name = "lblImageLowSceneTempDeg";
            this.lblImageLowSceneTempDeg.Size = new Size(40, 18);
            this.lblImageLowSceneTempDeg.TabIndex = 12;
            this.lblImageLowSceneTempDeg.Text = "";
            // 
            // btnSetImageLow
            // 
            this.btnSetImageLow.Location = new Point(10, 46);
            this.btnSetImageLow.Name = "btnSetImageLow";
            this.btnSetImageLow.Size = new Size(110, 23);
            this.btnSetImageLow.TabIndex = 13;
            this.btnSetImageLow.Text = "Set Image";
            this.btnSetImageLow.UseVisualStyleBackColor = true;
            this.btnSetImageLow.Click += new System.EventHandler(this.btnSetImageLow_Click);
            // 
            // btnSaveImageLow
            // 
            this.btnSaveImageLow.Location = new Point(130, 46);
            this.btnSaveImageLow.Name = "btnSaveImageLow";
            this.btnSaveImageLow.Size = new Size(110, 23);
            this.btnSaveImageLow.TabIndex = 14;
            this.btnSaveImageLow.Text = "Save Image";
            this.btnSaveImageLow.UseVisualStyleBackColor = false;
            this.btnSaveImageLow.Click += new System.EventHandler(this.btnSaveImageLow_Click);
            // 
            // grpImageLowSet
            // 
            this.grpImageLowSet.Location = new Point(10, 76);
            this.grpImageLowSet.Name = "grpImageLowSet";
            this.grpImageLowSet.Size = new Size(234, 64);
            this.grpImageLowSet.TabIndex = 15;
            this.grpImageLowSet.Text = "Image set at";
            this.grpImageLowSet.Controls.Add(this.lblImageLowSetSceneTempCaption);
            this.grpImageLowSet.Controls.Add(this.lblImageLowSetSceneTemp);
            this.grpImageLowSet.Controls.Add(this.lblImageLowSetSceneTempDeg);
            this.grpImageLowSet.Controls.Add(this.lblImageLowSetDetTempCaption);
            this.grpImageLowSet.Controls.Add(this.lblImageLowSetDetTemp);
            this.grpImageLowSet.Controls.Add(this.lblImageLowSetDetTempDeg);
            // 
            // lblImageLowSetSceneTempCaption
            // 
            this.lblImageLowSetSceneTempCaption.Location = new Point(8, 18);
            this.lblImageLowSetSceneTempCaption.Name = "lblImageLowSetSceneTempCaption";
            this.lblImageLowSetSceneTempCaption.TabIndex = 16;
            this.lblImageLowSetSceneTempCaption.Text = "Scene:";
            this.lblImageLowSetSceneTempCaption.AutoSize = true;
            // 
            // lblImageLowSetSceneTemp
            // 
            this.lblImageLowSetSceneTemp.Location = new Point(90, 18);
            this.lblImageLowSetSceneTemp.Name = "lblImageLowSetSceneTemp";
            this.lblImageLowSetSceneTemp.Size = new Size(80, 18);
            this.lblImageLowSetSceneTemp.TabIndex = 17;
            this.lblImageLowSetSceneTemp.Text = "";
            // 
            // lblImageLowSetSceneTempDeg
            // 
            this.lblImageLowSetSceneTempDeg.Location = new Point(175, 18);
            this.lblImageLowSetSceneTempDeg.Name = "lblImageLowSetSceneTempDeg";
            this.lblImageLowSetSceneTempDeg.Size = new Size(40, 18);
            this.lblImageLowSetSceneTempDeg.TabIndex = 18;
            this.lblImageLowSetSceneTempDeg.Text = "";
            // 
            // lblImageLowSetDetTempCaption
            // 
            this.lblImageLowSetDetTempCaption.Location = new Point(8, 40);
            this.lblImageLowSetDetTempCaption.Name = "lblImageLowSetDetTempCaption";
            this.lblImageLowSetDetTempCaption.TabIndex = 19;
            this.lblImageLowSetDetTempCaption.Text = "Detector:";
            this.lblImageLowSetDetTempCaption.AutoSize = true;
            // 
            // lblImageLowSetDetTemp
            // 
            this.lblImageLowSetDetTemp.Location = new Point(90, 40);
            this.lblImageLowSetDetTemp.Name = "lblImageLowSetDetTemp";
            this.lblImageLowSetDetTemp.Size = new Size(80, 18);
            this.lblImageLowSetDetTemp.TabIndex = 20;
            this.lblImageLowSetDetTemp.Text = "";
            // 
            // lblImageLowSetDetTempDeg
            // 
            this.lblImageLowSetDetTempDeg.Location = new Point(175, 40);
            this.lblImageLowSetDetTempDeg.Name = "lblImageLowSetDetTempDeg";
            this.lblImageLowSetDetTempDeg.Size = new Size(40, 18);
            this.lblImageLowSetDetTempDeg.TabIndex = 21;
            this.lblImageLowSetDetTempDeg.Text = "";
            // 
            // grpImageHi
            // 
            this.grpImageHi.Location = new Point(278, 92);
            this.grpImageHi.Name = "grpImageHi";
            this.grpImageHi.Size = new Size(254, 150);
            this.grpImageHi.TabIndex = 22;
            this.grpImageHi.Text = "High Temperature Image";
            this.grpImageHi.Controls.Add(this.lblImageHiSceneTempCaption);
            this.grpImageHi.Controls.Add(this.nudImageHiSceneTemp);
            this.grpImageHi.Controls.Add(this.lblImageHiSceneTempDeg);
            this.grpImageHi.Controls.Add(this.btnSetImageHi);
            this.grpImageHi.Controls.Add(this.btnSaveImageHi);
            this.grpImageHi.Controls.Add(this.grpImageHiSet);
            // 
            // lblImageHiSceneTempCaption
            // 
            this.lblImageHiSceneTempCaption.Location = new Point(10, 22);
            this.lblImageHiSceneTempCaption.Name = "lblImageHiSceneTempCaption";
            this.lblImageHiSceneTempCaption.TabIndex = 23;
            this.lblImageHiSceneTempCaption.Text = "Scene temperature:";
            this.lblImageHiSceneTempCaption.AutoSize = true;
            // 
            // nudImageHiSceneTemp
            // 
            this.nudImageHiSceneTemp.Location = new Point(120, 20);
            this.nudImageHiSceneTemp.Name = "nudImageHiSceneTemp";
            this.nudImageHiSceneTemp.Size = new Size(80, 20);
            this.nudImageHiSceneTemp.TabIndex = 24;
            this.nudImageHiSceneTemp.DecimalPlaces = 1;
            this.nudImageHiSceneTemp.Increment = 0.1M;
            this.nudImageHiSceneTemp.ValueChanged += new System.EventHandler(this.nudImageHiSceneTemp_ValueChanged);
            // 
            // lblImageHiSceneTempDeg
            // 
            this.lblImageHiSceneTempDeg.Location = new Point(205, 22);
            this.lblImageHiSceneTempDeg.Name = "lblImageHiSceneTempDeg";
            this.lblImageHiSceneTempDeg.Size = new Size(40, 18);
            this.lblImageHiSceneTempDeg.TabIndex = 25;
            this.lblImageHiSceneTempDeg.Text = "";
            // 
            // btnSetImageHi
            // 
            this.btnSetImageHi.Location = new Point(10, 46);
            this.btnSetImageHi.Name = "btnSetImageHi";
            this.btnSetImageHi.Size = new Size(110, 23);
            this.btnSetImageHi.TabIndex = 26;
            this.btnSetImageHi.Text = "Set Image";
            this.btnSetImageHi.UseVisualStyleBackColor = true;
            this.btnSetImageHi.Click += new System.EventHandler(this.btnSetImageHi_Click);
            // 
            // btnSaveImageHi
            // 
            this.btnSaveImageHi.Location = new Point(130, 46);
            this.btnSaveImageHi.Name = "btnSaveImageHi";
            this.btnSaveImageHi.Size = new Size(110, 23);
            this.btnSaveImageHi.TabIndex = 27;
            this.btnSaveImageHi.Text = "Save Image";
            this.btnSaveImageHi.UseVisualStyleBackColor = false;
            this.btnSaveImageHi.Click += new System.EventHandler(this.btnSaveImageHi_Click);
            // 
            // grpImageHiSet
            // 
            this.grpImageHiSet.Location = new Point(10, 76);
            this.grpImageHiSet.Name = "grpImageHiSet";
            this.grpImageHiSet.Size = new Size(234, 64);
            this.grpImageHiSet.TabIndex = 28;
            this.grpImageHiSet.Text = "Image set at";
            this.grpImageHiSet.Controls.Add(this.lblImageHiSetSceneTempCaption);
            this.grpImageHiSet.Controls.Add(this.lblImageHiSetSceneTemp);
            this.grpImageHiSet.Controls.Add(this.lblImageHiSetSceneTempDeg);
            this.grpImageHiSet.Controls.Add(this.lblImageHiSetDetTempCaption);
            this.grpImageHiSet.Controls.Add(this.lblImageHiSetDetTemp);
            this.grpImageHiSet.Controls.Add(this.lblImageHiSetDetTempDeg);
            // 
            // lblImageHiSetSceneTempCaption
            // 
            this.lblImageHiSetSceneTempCaption.Location = new Point(8, 18);
            this.lblImageHiSetSceneTempCaption.Name = "lblImageHiSetSceneTempCaption";
            this.lblImageHiSetSceneTempCaption.TabIndex = 29;
            this.lblImageHiSetSceneTempCaption.Text = "Scene:";
            this.lblImageHiSetSceneTempCaption.AutoSize = true;
            // 
            // lblImageHiSetSceneTemp
            // 
            this.lblImageHiSetSceneTemp.Location = new Point(90, 18);
            this.lblImageHiSetSceneTemp.Name = "lblImageHiSetSceneTemp";
            this.lblImageHiSetSceneTemp.Size = new Size(80, 18);
            this.lblImageHiSetSceneTemp.TabIndex = 30;
            this.lblImageHiSetSceneTemp.Text = "";
            // 
            // lblImageHiSetSceneTempDeg
            // 
            this.lblImageHiSetSceneTempDeg.Location = new Point(175, 18);
            this.lblImageHiSetSceneTempDeg.Name = "lblImageHiSetSceneTempDeg";
            this.lblImageHiSetSceneTempDeg.Size = new Size(40, 18);
            this.lblImageHiSetSceneTempDeg.TabIndex = 31;
            this.lblImageHiSetSceneTempDeg.Text = "";
            // 
            // lblImageHiSetDetTempCaption
            // 
            this.lblImageHiSetDetTempCaption.Location = new Point(8, 40);
            this.lblImageHiSetDetTempCaption.Name = "lblImageHiSetDetTempCaption";
            this.lblImageHiSetDetTempCaption.TabIndex = 32;
            this.lblImageHiSetDetTempCaption.Text = "Detector:";
            this.lblImageHiSetDetTempCaption.AutoSize = true;
            // 
            // lblImageHiSetDetTemp
            // 
            this.lblImageHiSetDetTemp.Location = new Point(90, 40);
            this.lblImageHiSetDetTemp.Name = "lblImageHiSetDetTemp";
            this.lblImageHiSetDetTemp.Size = new Size(80, 18);
            this.lblImageHiSetDetTemp.TabIndex = 33;
            this.lblImageHiSetDetTemp.Text = "";
            // 
            // lblImageHiSetDetTempDeg
            // 
            this.lblImageHiSetDetTempDeg.Location = new Point(175, 40);
            this.lblImageHiSetDetTempDeg.Name = "lblImageHiSetDetTempDeg";
            this.lblImageHiSetDetTempDeg.Size = new Size(40, 18);
            this.lblImageHiSetDetTempDeg.TabIndex = 34;
            this.lblImageHiSetDetTempDeg.Text = "";
            // 
            // grpOptical
            // 
            this.grpOptical.Location = new Point(12, 250);
            this.grpOptical.Name = "grpOptical";
            this.grpOptical.Size = new Size(168, 130);
            this.grpOptical.TabIndex = 35;
            this.grpOptical.Text = "Optical Correction";
            this.grpOptical.Controls.Add(this.chkOpticalEnable);
            this.grpOptical.Controls.Add(this.lblOpticalScaleFactor);
            this.grpOptical.Controls.Add(this.nudOpticalScaleFactor);
            this.grpOptical.Controls.Add(this.lblOpticalFineTune);
            this.grpOptical.Controls.Add(this.nudOpticalFineTune);
            // 
            // chkOpticalEnable
            // 
            this.chkOpticalEnable.Location = new Point(8, 18);
            this.chkOpticalEnable.Name = "chkOpticalEnable";
            this.chkOpticalEnable.Size = new Size(150, 20);
            this.chkOpticalEnable.TabIndex = 36;
            this.chkOpticalEnable.Text = "Enable";
            this.chkOpticalEnable.AutoCheck = false;
            this.chkOpticalEnable.Click += new System.EventHandler(this.chkOpticalEnable_Click);
            // 
            // lblOpticalScaleFactor
            // 
            this.lblOpticalScaleFactor.Location = new Point(8, 46);
            this.lblOpticalScaleFactor.Name = "lblOpticalScaleFactor";
            this.lblOpticalScaleFactor.TabIndex = 37;
            this.lblOpticalScaleFactor.Text = "Scale factor:";
            this.lblOpticalScaleFactor.AutoSize = true;
            // 
            // nudOpticalScaleFactor
            // 
            this.nudOpticalScaleFactor.Location = new Point(90, 44);
            this.nudOpticalScaleFactor.Name = "nudOpticalScaleFactor";
            this.nudOpticalScaleFactor.Size = new Size(70, 20);
            this.nudOpticalScaleFactor.TabIndex = 38;
            this.nudOpticalScaleFactor.DecimalPlaces = 3;
            this.nudOpticalScaleFactor.Increment = 0.001M;
            this.nudOpticalScaleFactor.ValueChanged += new System.EventHandler(this.nudOpticalScaleFactor_ValueChanged);
            // 
            // lblOpticalFineTune
            // 
            this.lblOpticalFineTune.Location = new Point(8, 72);
            this.lblOpticalFineTune.Name = "lblOpticalFineTune";
            this.lblOpticalFineTune.TabIndex = 39;
            this.lblOpticalFineTune.Text = "Fine tune:";
            this.lblOpticalFineTune.AutoSize = true;
            // 
            // nudOpticalFineTune
            // 
            this.nudOpticalFineTune.Location = new Point(90, 70);
            this.nudOpticalFineTune.Name = "nudOpticalFineTune";
            this.nudOpticalFineTune.Size = new Size(70, 20);
            this.nudOpticalFineTune.TabIndex = 40;
            this.nudOpticalFineTune.DecimalPlaces = 3;
            this.nudOpticalFineTune.Increment = 0.001M;
            this.nudOpticalFineTune.ValueChanged += new System.EventHandler(this.nudOpticalFineTune_ValueChanged);
            // 
            // grpOffset
            // 
            this.grpOffset.Location = new Point(188, 250);
            this.grpOffset.Name = "grpOffset";
            this.grpOffset.Size = new Size(168, 130);
            this.grpOffset.TabIndex = 41;
            this.grpOffset.Text = "Offset Correction";
            this.grpOffset.Controls.Add(this.chkOffsetEnable);
            this.grpOffset.Controls.Add(this.lblOffsetScaleFactor);
            this.grpOffset.Controls.Add(this.nudOffsetScaleFactor);
            this.grpOffset.Controls.Add(this.lblOffsetFineTune);
            this.grpOffset.Controls.Add(this.nudOffsetFineTune);
            // 
            // chkOffsetEnable
            // 
            this.chkOffsetEnable.Location = new Point(8, 18);
            this.chkOffsetEnable.Name = "chkOffsetEnable";
            this.chkOffsetEnable.Size = new Size(150, 20);
            this.chkOffsetEnable.TabIndex = 42;
            this.chkOffsetEnable.Text = "Enable";
            this.chkOffsetEnable.AutoCheck = false;
            this.chkOffsetEnable.Click += new System.EventHandler(this.chkOffsetEnable_Click);
            // 
            // lblOffsetScaleFactor
            // 
            this.lblOffsetScaleFactor.Location = new Point(8, 46);
            this.lblOffsetScaleFactor.Name = "lblOffsetScaleFactor";
            this.lblOffsetScaleFactor.TabIndex = 43;
            this.lblOffsetScaleFactor.Text = "Scale factor:";
            this.lblOffsetScaleFactor.AutoSize = true;
            // 
            // nudOffsetScaleFactor
            // 
            this.nudOffsetScaleFactor.Location = new Point(90, 44);
            this.nudOffsetScaleFactor.Name = "nudOffsetScaleFactor";
            this.nudOffsetScaleFactor.Size = new Size(70, 20);
            this.nudOffsetScaleFactor.TabIndex = 44;
            this.nudOffsetScaleFactor.DecimalPlaces = 3;
            this.nudOffsetScaleFactor.Increment = 0.001M;
            this.nudOffsetScaleFactor.ValueChanged += new System.EventHandler(this.nudOffsetScaleFactor_ValueChanged);
            // 
            // lblOffsetFineTune
            // 
            this.lblOffsetFineTune.Location = new Point(8, 72);
            this.lblOffsetFineTune.Name = "lblOffsetFineTune";
            this.lblOffsetFineTune.TabIndex = 45;
            this.lblOffsetFineTune.Text = "Fine tune:";
            this.lblOffsetFineTune.AutoSize = true;
            // 
            // nudOffsetFineTune
            // 
            this.nudOffsetFineTune.Location = new Point(90, 70);
            this.nudOffsetFineTune.Name = "nudOffsetFineTune";
            this.nudOffsetFineTune.Size = new Size(70, 20);
            this.nudOffsetFineTune.TabIndex = 46;
            this.nudOffsetFineTune.DecimalPlaces = 3;
            this.nudOffsetFineTune.Increment = 0.001M;
            this.nudOffsetFineTune.ValueChanged += new System.EventHandler(this.nudOffsetFineTune_ValueChanged);
            // 
            // grpRadial
            // 
            this.grpRadial.Location = new Point(364, 250);
            this.grpRadial.Name = "grpRadial";
            this.grpRadial.Size = new Size(168, 130);
            this.grpRadial.TabIndex = 47;
            this.grpRadial.Text = "Radial Correction";
            this.grpRadial.Controls.Add(this.chkRadialEnable);
            this.grpRadial.Controls.Add(this.lblRadialScaleFactor);
            this.grpRadial.Controls.Add(this.nudRadialScaleFactor);
            this.grpRadial.Controls.Add(this.lblRadialFineTune);
            this.grpRadial.Controls.Add(this.nudRadialFineTune);
            this.grpRadial.Controls.Add(this.lblLensTempPolyOrder);
            this.grpRadial.Controls.Add(this.nudLensTempPolyOrder);
            // 
            // chkRadialEnable
            // 
            this.chkRadialEnable.Location = new Point(8, 18);
            this.chkRadialEnable.Name = "chkRadialEnable";
            this.chkRadialEnable.Size = new Size(150, 20);
            this.chkRadialEnable.TabIndex = 48;
            this.chkRadialEnable.Text = "Enable";
            this.chkRadialEnable.AutoCheck = false;
            this.chkRadialEnable.Click += new System.EventHandler(this.chkRadialEnable_Click);
            // 
            // lblRadialScaleFactor
            // 
            this.lblRadialScaleFactor.Location = new Point(8, 46);
            this.lblRadialScaleFactor.Name = "lblRadialScaleFactor";
            this.lblRadialScaleFactor.TabIndex = 49;
            this.lblRadialScaleFactor.Text = "Scale factor:";
            this.lblRadialScaleFactor.AutoSize = true;
            // 
            // nudRadialScaleFactor
            // 
            this.nudRadialScaleFactor.Location = new Point(90, 44);
            this.nudRadialScaleFactor.Name = "nudRadialScaleFactor";
            this.nudRadialScaleFactor.Size = new Size(70, 20);
            this.nudRadialScaleFactor.TabIndex = 50;
            this.nudRadialScaleFactor.DecimalPlaces = 3;
            this.nudRadialScaleFactor.Increment = 0.001M;
            this.nudRadialScaleFactor.ValueChanged += new System.EventHandler(this.nudRadialScaleFactor_ValueChanged);
            // 
            // lblRadialFineTune
            // 
            this.lblRadialFineTune.Location = new Point(8, 72);
            this.lblRadialFineTune.Name = "lblRadialFineTune";
            this.lblRadialFineTune.TabIndex = 51;
            this.lblRadialFineTune.Text = "Fine tune:";
            this.lblRadialFineTune.AutoSize = true;
            // 
            // nudRadialFineTune
            // 
            this.nudRadialFineTune.Location = new Point(90, 70);
            this.nudRadialFineTune.Name = "nudRadialFineTune";
            this.nudRadialFineTune.Size = new Size(70, 20);
            this.nudRadialFineTune.TabIndex = 52;
            this.nudRadialFineTune.DecimalPlaces = 3;
            this.nudRadialFineTune.Increment = 0.001M;
            this.nudRadialFineTune.ValueChanged += new System.EventHandler(this.nudRadialFineTune_ValueChanged);
            // 
            // lblLensTempPolyOrder
            // 
            this.lblLensTempPolyOrder.Location = new Point(8, 98);
            this.lblLensTempPolyOrder.Name = "lblLensTempPolyOrder";
            this.lblLensTempPolyOrder.TabIndex = 53;
            this.lblLensTempPolyOrder.Text = "Poly order:";
            this.lblLensTempPolyOrder.AutoSize = true;
            // 
            // nudLensTempPolyOrder
            // 
            this.nudLensTempPolyOrder.Location = new Point(90, 96);
            this.nudLensTempPolyOrder.Name = "nudLensTempPolyOrder";
            this.nudLensTempPolyOrder.Size = new Size(70, 20);
            this.nudLensTempPolyOrder.TabIndex = 54;
            this.nudLensTempPolyOrder.DecimalPlaces = 0;
            this.nudLensTempPolyOrder.Increment = 1M;
            this.nudLensTempPolyOrder.ValueChanged += new System.EventHandler(this.nudLensTempPolyOrder_ValueChanged);
            // 
            // chkCalCurveEnable
            // 
            this.chkCalCurveEnable.Location = new Point(12, 388);
            this.chkCalCurveEnable.Name = "chkCalCurveEnable";
            this.chkCalCurveEnable.Size = new Size(200, 20);
            this.chkCalCurveEnable.TabIndex = 55;
            this.chkCalCurveEnable.Text = "Enable calibration curve";
            this.chkCalCurveEnable.AutoCheck = false;
            this.chkCalCurveEnable.Click += new System.EventHandler(this.chkCalCurveEnable_Click);
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Location = new Point(12, 414);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new Size(120, 23);
            this.btnSaveSettings.TabIndex = 56;
            this.btnSaveSettings.Text = "Save Settings";
            this.btnSaveSettings.UseVisualStyleBackColor = false;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // btnLoadFactory
            // 
            this.btnLoadFactory.Location = new Point(142, 414);
            this.btnLoadFactory.Name = "btnLoadFactory";
            this.btnLoadFactory.Size = new Size(120, 23);
            this.btnLoadFactory.TabIndex = 57;
            this.btnLoadFactory.Text = "Load Factory";
            this.btnLoadFactory.UseVisualStyleBackColor = true;
            this.btnLoadFactory.Click += new System.EventHandler(this.btnLoadFactory_Click);
            // 
            // btnRestoreFactory
            // 
            this.btnRestoreFactory.Location = new Point(272, 414);
            this.btnRestoreFactory.Name = "btnRestoreFactory";
            this.btnRestoreFactory.Size = new Size(130, 23);
            this.btnRestoreFactory.TabIndex = 58;
            this.btnRestoreFactory.Text = "Restore All Factory";
            this.btnRestoreFactory.UseVisualStyleBackColor = true;
            this.btnRestoreFactory.Click += new System.EventHandler(this.btnRestoreFactory_Click);
            // 
            // vLensCal
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(544, 448);
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.chkQuadrantAverage);
            this.Controls.Add(this.chkNoiseReduction);
            this.Controls.Add(this.grpCollect);
            this.Controls.Add(this.grpImageLow);
            this.Controls.Add(this.grpImageHi);
            this.Controls.Add(this.grpOptical);
            this.Controls.Add(this.grpOffset);
            this.Controls.Add(this.grpRadial);
            this.Controls.Add(this.chkCalCurveEnable);
            this.Controls.Add(this.btnSaveSettings);
            this.Controls.Add(this.btnLoadFactory);
            this.Controls.Add(this.btnRestoreFactory);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vLensCal";
            this.FormClosing += new FormClosingEventHandler(this.vLensCal_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vLensCal_FormClosed);
            this.Load += new System.EventHandler(this.vLensCal_Load);
            this.KeyDown += new KeyEventHandler(this.vLensCal_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vLensCal_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudImageLowSceneTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudImageHiSceneTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpticalScaleFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOpticalFineTune)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffsetScaleFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffsetFineTune)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadialScaleFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadialFineTune)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLensTempPolyOrder)).EndInit();
            this.grpCollect.ResumeLayout(false);
            this.grpImageLow.ResumeLayout(false);
            this.grpImageLowSet.ResumeLayout(false);
            this.grpImageHi.ResumeLayout(false);
            this.grpImageHiSet.ResumeLayout(false);
            this.grpOptical.ResumeLayout(false);
            this.grpOffset.ResumeLayout(false);
            this.grpRadial.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
