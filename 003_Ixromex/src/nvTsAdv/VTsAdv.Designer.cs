using System.Drawing;
using System.Windows.Forms;
namespace Ixromex.nvTsAdv
{
    internal partial class vTsAdv : System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer. 
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            GroupBox1 = new GroupBox();
            Label10 = new Label();
            lblConsecutiveImagesActual = new Label();
            nudMeasurementAveraging = new NumericUpDown();
            Label4 = new Label();
            nudConsecutiveImages = new NumericUpDown();
            Label2 = new Label();
            label16 = new Label();
            nudMeasurementStability = new NumericUpDown();
            nudThermalLensHFOV = new NumericUpDown();
            label36 = new Label();
            lblDegreeStability = new Label();
            Label3 = new Label();
            GroupBox3 = new GroupBox();
            lblViolatingPixelsActual = new Label();
            Label7 = new Label();
            nudTimeBetweenViolations = new NumericUpDown();
            Label6 = new Label();
            lblDegree4 = new Label();
            nudPixelsToViol = new NumericUpDown();
            Label5 = new Label();
            Label8 = new Label();
            Label1 = new Label();
            cboViolRecordRateIndex = new ComboBox();
            nudClearPreviousViolTime = new NumericUpDown();
            groupBox4 = new GroupBox();
            chkVideoCenterRegion = new CheckBox();
            label37 = new Label();
            nudVideoLensHFOV = new NumericUpDown();
            label38 = new Label();
            chkVideoGraphicsCorrection = new CheckBox();
            GroupBox7 = new GroupBox();
            lblAmbientTempLabel = new Label();
            lblAmbientTemp = new Label();
            Label35 = new Label();
            lblEyeTempFromGraph = new Label();
            Label31 = new Label();
            lblPersonDetectTemp = new Label();
            Label9 = new Label();
            lblDegreeFaceDetectOffset = new Label();
            nudPersonDetectOffset = new NumericUpDown();
            nudEyeTempHigh = new NumericUpDown();
            lblDegreeEyeTempHigh = new Label();
            Label22 = new Label();
            nudEyeTempLow = new NumericUpDown();
            lblDegreeEyeTempLow = new Label();
            Label13 = new Label();
            GroupBox6 = new GroupBox();
            lblFaceHeightActual = new Label();
            lblFaceHeightMaxDim = new Label();
            lblFaceHeightMinDim = new Label();
            nudFaceHeightMin = new NumericUpDown();
            Label20 = new Label();
            nudFaceHeightMax = new NumericUpDown();
            Label21 = new Label();
            lblFaceWidthActual = new Label();
            lblFaceWidthMaxDim = new Label();
            lblFaceWidthMinDim = new Label();
            nudFaceWidthMin = new NumericUpDown();
            lblFaceWidthMin = new Label();
            nudFaceWidthMax = new NumericUpDown();
            Label14 = new Label();
            GroupBox11 = new GroupBox();
            Label15 = new Label();
            nudMovementAveraging = new NumericUpDown();
            Label29 = new Label();
            lblImageMovementActual = new Label();
            Label25 = new Label();
            Label26 = new Label();
            nudMaxMovement = new NumericUpDown();
            GroupBox12 = new GroupBox();
            lblOldestDate = new Label();
            lblDeviationActual = new Label();
            lblNewSkinOffset = new Label();
            Label33 = new Label();
            lblMeasurementAverage = new Label();
            Label32 = new Label();
            lblNumberMeasurements = new Label();
            Label30 = new Label();
            Label28 = new Label();
            lblDegreeSkinOffsetDeviation = new Label();
            nudSkinOffsetDeviation = new NumericUpDown();
            lblDiscardReadingsAfter = new Label();
            cboDiscardReadingsAfter = new ComboBox();
            Label18 = new Label();
            GroupBox10 = new GroupBox();
            Label23 = new Label();
            nudTestRepeat = new NumericUpDown();
            Label24 = new Label();
            Label12 = new Label();
            nudPersonMessageRepeat = new NumericUpDown();
            Label17 = new Label();
            btnResetFactoryDefaults = new Button();
            mstTsAdv = new CustomMenuStrip.cusMenuStrip();
            mnuFile = new ToolStripMenuItem();
            mnuExit = new ToolStripMenuItem();
            groupBox2 = new GroupBox();
            lblFaceAreaMinDim = new Label();
            nudFaceAreaMin = new NumericUpDown();
            label34 = new Label();
            GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudMeasurementAveraging).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudConsecutiveImages).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudMeasurementStability).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudThermalLensHFOV).BeginInit();
            GroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudTimeBetweenViolations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudPixelsToViol).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudClearPreviousViolTime).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudVideoLensHFOV).BeginInit();
            GroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudPersonDetectOffset).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudEyeTempHigh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudEyeTempLow).BeginInit();
            GroupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudFaceHeightMin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudFaceHeightMax).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudFaceWidthMin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudFaceWidthMax).BeginInit();
            GroupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudMovementAveraging).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudMaxMovement).BeginInit();
            GroupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudSkinOffsetDeviation).BeginInit();
            GroupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudTestRepeat).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudPersonMessageRepeat).BeginInit();
            mstTsAdv.SuspendLayout();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudFaceAreaMin).BeginInit();
            this.SuspendLayout();
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(Label10);
            GroupBox1.Controls.Add(lblConsecutiveImagesActual);
            GroupBox1.Controls.Add(nudMeasurementAveraging);
            GroupBox1.Controls.Add(Label4);
            GroupBox1.Controls.Add(nudConsecutiveImages);
            GroupBox1.Controls.Add(Label2);
            GroupBox1.Controls.Add(label16);
            GroupBox1.Controls.Add(nudMeasurementStability);
            GroupBox1.Controls.Add(nudThermalLensHFOV);
            GroupBox1.Controls.Add(label36);
            GroupBox1.Controls.Add(lblDegreeStability);
            GroupBox1.Controls.Add(Label3);
            GroupBox1.Location = new Point(12, 27);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(249, 119);
            GroupBox1.TabIndex = 8;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Screening Measurement";
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Location = new Point(55, 90);
            Label10.Name = "Label10";
            Label10.Size = new Size(40, 13);
            Label10.TabIndex = 8;
            Label10.Text = "images";
            Label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblConsecutiveImagesActual
            // 
            lblConsecutiveImagesActual.BackColor = Color.Red;
            lblConsecutiveImagesActual.ForeColor = Color.White;
            lblConsecutiveImagesActual.Location = new Point(183, 39);
            lblConsecutiveImagesActual.Name = "lblConsecutiveImagesActual";
            lblConsecutiveImagesActual.Size = new Size(40, 13);
            lblConsecutiveImagesActual.TabIndex = 5;
            lblConsecutiveImagesActual.Text = "Label15";
            lblConsecutiveImagesActual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudMeasurementAveraging
            // 
            nudMeasurementAveraging.Location = new Point(14, 88);
            nudMeasurementAveraging.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudMeasurementAveraging.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudMeasurementAveraging.Name = "nudMeasurementAveraging";
            nudMeasurementAveraging.Size = new Size(40, 20);
            nudMeasurementAveraging.TabIndex = 7;
            nudMeasurementAveraging.TextAlign = HorizontalAlignment.Right;
            nudMeasurementAveraging.UpDownAlign = LeftRightAlignment.Left;
            nudMeasurementAveraging.Value = new decimal(new int[] { 4, 0, 0, 0 });
            nudMeasurementAveraging.ValueChanged += nudMeasurementAveraging_ValueChanged;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new Point(11, 72);
            Label4.Name = "Label4";
            Label4.Size = new Size(122, 13);
            Label4.TabIndex = 6;
            Label4.Text = "Measurement Averaging";
            // 
            // nudConsecutiveImages
            // 
            nudConsecutiveImages.Location = new Point(137, 37);
            nudConsecutiveImages.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            nudConsecutiveImages.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudConsecutiveImages.Name = "nudConsecutiveImages";
            nudConsecutiveImages.Size = new Size(40, 20);
            nudConsecutiveImages.TabIndex = 4;
            nudConsecutiveImages.TextAlign = HorizontalAlignment.Right;
            nudConsecutiveImages.UpDownAlign = LeftRightAlignment.Left;
            nudConsecutiveImages.Value = new decimal(new int[] { 6, 0, 0, 0 });
            nudConsecutiveImages.ValueChanged += nudConsecutiveImages_ValueChanged;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(134, 21);
            Label2.Name = "Label2";
            Label2.Size = new Size(103, 13);
            Label2.TabIndex = 3;
            Label2.Text = "Consecutive Images";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(190, 90);
            label16.Name = "label16";
            label16.Size = new Size(45, 13);
            label16.TabIndex = 15;
            label16.Text = "degrees";
            // 
            // nudMeasurementStability
            // 
            nudMeasurementStability.DecimalPlaces = 1;
            nudMeasurementStability.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudMeasurementStability.Location = new Point(14, 37);
            nudMeasurementStability.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudMeasurementStability.Name = "nudMeasurementStability";
            nudMeasurementStability.Size = new Size(50, 20);
            nudMeasurementStability.TabIndex = 1;
            nudMeasurementStability.TextAlign = HorizontalAlignment.Right;
            nudMeasurementStability.UpDownAlign = LeftRightAlignment.Left;
            nudMeasurementStability.Value = new decimal(new int[] { 2, 0, 0, 65536 });
            nudMeasurementStability.ValueChanged += nudMeasurementStability_ValueChanged;
            // 
            // nudThermalLensHFOV
            // 
            nudThermalLensHFOV.DecimalPlaces = 1;
            nudThermalLensHFOV.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudThermalLensHFOV.Location = new Point(137, 88);
            nudThermalLensHFOV.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            nudThermalLensHFOV.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudThermalLensHFOV.Name = "nudThermalLensHFOV";
            nudThermalLensHFOV.Size = new Size(50, 20);
            nudThermalLensHFOV.TabIndex = 14;
            nudThermalLensHFOV.TextAlign = HorizontalAlignment.Right;
            nudThermalLensHFOV.UpDownAlign = LeftRightAlignment.Left;
            nudThermalLensHFOV.Value = new decimal(new int[] { 25, 0, 0, 0 });
            nudThermalLensHFOV.ValueChanged += nudThermalLensHFOV_ValueChanged;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Location = new Point(134, 72);
            label36.Name = "label36";
            label36.Size = new Size(103, 13);
            label36.TabIndex = 13;
            label36.Text = "Thermal Lens HFOV";
            // 
            // lblDegreeStability
            // 
            lblDegreeStability.Location = new Point(66, 39);
            lblDegreeStability.Name = "lblDegreeStability";
            lblDegreeStability.Size = new Size(20, 13);
            lblDegreeStability.TabIndex = 2;
            lblDegreeStability.Text = "°C";
            lblDegreeStability.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(11, 21);
            Label3.Name = "Label3";
            Label3.Size = new Size(43, 13);
            Label3.TabIndex = 0;
            Label3.Text = "Stability";
            // 
            // GroupBox3
            // 
            GroupBox3.Controls.Add(lblViolatingPixelsActual);
            GroupBox3.Controls.Add(Label7);
            GroupBox3.Controls.Add(nudTimeBetweenViolations);
            GroupBox3.Controls.Add(Label6);
            GroupBox3.Controls.Add(lblDegree4);
            GroupBox3.Controls.Add(nudPixelsToViol);
            GroupBox3.Controls.Add(Label5);
            GroupBox3.Controls.Add(Label8);
            GroupBox3.Controls.Add(Label1);
            GroupBox3.Controls.Add(cboViolRecordRateIndex);
            GroupBox3.Controls.Add(nudClearPreviousViolTime);
            GroupBox3.Location = new Point(12, 318);
            GroupBox3.Name = "GroupBox3";
            GroupBox3.Size = new Size(249, 118);
            GroupBox3.TabIndex = 9;
            GroupBox3.TabStop = false;
            GroupBox3.Text = "Screening Violation";
            // 
            // lblViolatingPixelsActual
            // 
            lblViolatingPixelsActual.BackColor = Color.Purple;
            lblViolatingPixelsActual.ForeColor = Color.White;
            lblViolatingPixelsActual.Location = new Point(60, 39);
            lblViolatingPixelsActual.Name = "lblViolatingPixelsActual";
            lblViolatingPixelsActual.Size = new Size(40, 13);
            lblViolatingPixelsActual.TabIndex = 2;
            lblViolatingPixelsActual.Text = "Label15";
            lblViolatingPixelsActual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new Point(11, 71);
            Label7.Name = "Label7";
            Label7.Size = new Size(99, 13);
            Label7.TabIndex = 5;
            Label7.Text = "Time Between Fails";
            // 
            // nudTimeBetweenViolations
            // 
            nudTimeBetweenViolations.Location = new Point(14, 87);
            nudTimeBetweenViolations.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudTimeBetweenViolations.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudTimeBetweenViolations.Name = "nudTimeBetweenViolations";
            nudTimeBetweenViolations.Size = new Size(40, 20);
            nudTimeBetweenViolations.TabIndex = 6;
            nudTimeBetweenViolations.TextAlign = HorizontalAlignment.Right;
            nudTimeBetweenViolations.UpDownAlign = LeftRightAlignment.Left;
            nudTimeBetweenViolations.Value = new decimal(new int[] { 2, 0, 0, 0 });
            nudTimeBetweenViolations.ValueChanged += nudTimeBetweenViolations_ValueChanged;
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new Point(134, 71);
            Label6.Name = "Label6";
            Label6.Size = new Size(94, 13);
            Label6.TabIndex = 8;
            Label6.Text = "Clear Previous Fail";
            // 
            // lblDegree4
            // 
            lblDegree4.Location = new Point(56, 89);
            lblDegree4.Name = "lblDegree4";
            lblDegree4.Size = new Size(25, 13);
            lblDegree4.TabIndex = 7;
            lblDegree4.Text = "sec";
            lblDegree4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPixelsToViol
            // 
            nudPixelsToViol.Location = new Point(14, 37);
            nudPixelsToViol.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudPixelsToViol.Name = "nudPixelsToViol";
            nudPixelsToViol.Size = new Size(40, 20);
            nudPixelsToViol.TabIndex = 1;
            nudPixelsToViol.TextAlign = HorizontalAlignment.Right;
            nudPixelsToViol.UpDownAlign = LeftRightAlignment.Left;
            nudPixelsToViol.Value = new decimal(new int[] { 2, 0, 0, 0 });
            nudPixelsToViol.ValueChanged += nudPixelsToViol_ValueChanged;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new Point(11, 21);
            Label5.Name = "Label5";
            Label5.Size = new Size(65, 13);
            Label5.TabIndex = 0;
            Label5.Text = "Pixels to Fail";
            // 
            // Label8
            // 
            Label8.Location = new Point(179, 89);
            Label8.Name = "Label8";
            Label8.Size = new Size(25, 13);
            Label8.TabIndex = 10;
            Label8.Text = "sec";
            Label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(134, 20);
            Label1.Name = "Label1";
            Label1.Size = new Size(68, 13);
            Label1.TabIndex = 3;
            Label1.Text = "Record Rate";
            // 
            // cboViolRecordRateIndex
            // 
            cboViolRecordRateIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            cboViolRecordRateIndex.FormattingEnabled = true;
            cboViolRecordRateIndex.Location = new Point(137, 36);
            cboViolRecordRateIndex.Name = "cboViolRecordRateIndex";
            cboViolRecordRateIndex.Size = new Size(80, 21);
            cboViolRecordRateIndex.TabIndex = 4;
            cboViolRecordRateIndex.SelectionChangeCommitted += cboViolRecordRateIndex_SelectionChangeCommitted;
            // 
            // nudClearPreviousViolTime
            // 
            nudClearPreviousViolTime.Location = new Point(137, 87);
            nudClearPreviousViolTime.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            nudClearPreviousViolTime.Name = "nudClearPreviousViolTime";
            nudClearPreviousViolTime.Size = new Size(40, 20);
            nudClearPreviousViolTime.TabIndex = 9;
            nudClearPreviousViolTime.TextAlign = HorizontalAlignment.Right;
            nudClearPreviousViolTime.UpDownAlign = LeftRightAlignment.Left;
            nudClearPreviousViolTime.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudClearPreviousViolTime.ValueChanged += nudClearPreviousViolTime_ValueChanged;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(chkVideoCenterRegion);
            groupBox4.Controls.Add(label37);
            groupBox4.Controls.Add(nudVideoLensHFOV);
            groupBox4.Controls.Add(label38);
            groupBox4.Controls.Add(chkVideoGraphicsCorrection);
            groupBox4.Location = new Point(12, 442);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(163, 118);
            groupBox4.TabIndex = 21;
            groupBox4.TabStop = false;
            groupBox4.Text = "Video Graphics";
            // 
            // chkVideoCenterRegion
            // 
            chkVideoCenterRegion.AutoCheck = false;
            chkVideoCenterRegion.AutoSize = true;
            chkVideoCenterRegion.Location = new Point(11, 91);
            chkVideoCenterRegion.Name = "chkVideoCenterRegion";
            chkVideoCenterRegion.Size = new Size(131, 17);
            chkVideoCenterRegion.TabIndex = 22;
            chkVideoCenterRegion.Text = "Display Center Region";
            chkVideoCenterRegion.UseVisualStyleBackColor = true;
            chkVideoCenterRegion.Click += chkVideoCenterRegion_Click;
            // 
            // label37
            // 
            label37.AutoSize = true;
            label37.Location = new Point(64, 67);
            label37.Name = "label37";
            label37.Size = new Size(45, 13);
            label37.TabIndex = 18;
            label37.Text = "degrees";
            // 
            // nudVideoLensHFOV
            // 
            nudVideoLensHFOV.DecimalPlaces = 1;
            nudVideoLensHFOV.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudVideoLensHFOV.Location = new Point(11, 65);
            nudVideoLensHFOV.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            nudVideoLensHFOV.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudVideoLensHFOV.Name = "nudVideoLensHFOV";
            nudVideoLensHFOV.Size = new Size(50, 20);
            nudVideoLensHFOV.TabIndex = 17;
            nudVideoLensHFOV.TextAlign = HorizontalAlignment.Right;
            nudVideoLensHFOV.UpDownAlign = LeftRightAlignment.Left;
            nudVideoLensHFOV.Value = new decimal(new int[] { 25, 0, 0, 0 });
            nudVideoLensHFOV.ValueChanged += nudVideoLensHFOV_ValueChanged;
            // 
            // label38
            // 
            label38.AutoSize = true;
            label38.Location = new Point(8, 49);
            label38.Name = "label38";
            label38.Size = new Size(92, 13);
            label38.TabIndex = 16;
            label38.Text = "Video Lens HFOV";
            // 
            // chkVideoGraphicsCorrection
            // 
            chkVideoGraphicsCorrection.AutoCheck = false;
            chkVideoGraphicsCorrection.AutoSize = true;
            chkVideoGraphicsCorrection.Location = new Point(11, 24);
            chkVideoGraphicsCorrection.Name = "chkVideoGraphicsCorrection";
            chkVideoGraphicsCorrection.Size = new Size(110, 17);
            chkVideoGraphicsCorrection.TabIndex = 1;
            chkVideoGraphicsCorrection.Text = "Enable Correction";
            chkVideoGraphicsCorrection.UseVisualStyleBackColor = true;
            chkVideoGraphicsCorrection.Click += chkVideoGraphicsCorrection_Click;
            // 
            // GroupBox7
            // 
            GroupBox7.Controls.Add(lblAmbientTempLabel);
            GroupBox7.Controls.Add(lblAmbientTemp);
            GroupBox7.Controls.Add(Label35);
            GroupBox7.Controls.Add(lblEyeTempFromGraph);
            GroupBox7.Controls.Add(Label31);
            GroupBox7.Controls.Add(lblPersonDetectTemp);
            GroupBox7.Controls.Add(Label9);
            GroupBox7.Controls.Add(lblDegreeFaceDetectOffset);
            GroupBox7.Controls.Add(nudPersonDetectOffset);
            GroupBox7.Controls.Add(nudEyeTempHigh);
            GroupBox7.Controls.Add(lblDegreeEyeTempHigh);
            GroupBox7.Controls.Add(Label22);
            GroupBox7.Controls.Add(nudEyeTempLow);
            GroupBox7.Controls.Add(lblDegreeEyeTempLow);
            GroupBox7.Controls.Add(Label13);
            GroupBox7.Location = new Point(12, 152);
            GroupBox7.Name = "GroupBox7";
            GroupBox7.Size = new Size(249, 160);
            GroupBox7.TabIndex = 22;
            GroupBox7.TabStop = false;
            GroupBox7.Text = "Auto Person Detect";
            // 
            // lblAmbientTempLabel
            // 
            lblAmbientTempLabel.AutoSize = true;
            lblAmbientTempLabel.Location = new Point(152, 21);
            lblAmbientTempLabel.Name = "lblAmbientTempLabel";
            lblAmbientTempLabel.Size = new Size(75, 13);
            lblAmbientTempLabel.TabIndex = 12;
            lblAmbientTempLabel.Text = "Ambient Temp";
            lblAmbientTempLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAmbientTemp
            // 
            lblAmbientTemp.BackColor = Color.Black;
            lblAmbientTemp.ForeColor = Color.White;
            lblAmbientTemp.Location = new Point(155, 36);
            lblAmbientTemp.Name = "lblAmbientTemp";
            lblAmbientTemp.Size = new Size(49, 13);
            lblAmbientTemp.TabIndex = 13;
            lblAmbientTemp.Text = "Label15";
            lblAmbientTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label35
            // 
            Label35.AutoSize = true;
            Label35.Location = new Point(152, 63);
            Label35.Name = "Label35";
            Label35.Size = new Size(55, 13);
            Label35.TabIndex = 14;
            Label35.Text = "Eye Temp";
            Label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblEyeTempFromGraph
            // 
            lblEyeTempFromGraph.BackColor = Color.Black;
            lblEyeTempFromGraph.ForeColor = Color.White;
            lblEyeTempFromGraph.Location = new Point(155, 78);
            lblEyeTempFromGraph.Name = "lblEyeTempFromGraph";
            lblEyeTempFromGraph.Size = new Size(49, 13);
            lblEyeTempFromGraph.TabIndex = 15;
            lblEyeTempFromGraph.Text = "Label15";
            lblEyeTempFromGraph.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label31
            // 
            Label31.AutoSize = true;
            Label31.Location = new Point(152, 107);
            Label31.Name = "Label31";
            Label31.Size = new Size(75, 13);
            Label31.TabIndex = 16;
            Label31.Text = "Person Detect";
            Label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPersonDetectTemp
            // 
            lblPersonDetectTemp.BackColor = Color.Red;
            lblPersonDetectTemp.ForeColor = Color.White;
            lblPersonDetectTemp.Location = new Point(155, 122);
            lblPersonDetectTemp.Name = "lblPersonDetectTemp";
            lblPersonDetectTemp.Size = new Size(49, 13);
            lblPersonDetectTemp.TabIndex = 17;
            lblPersonDetectTemp.Text = "Label15";
            lblPersonDetectTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new Point(11, 107);
            Label9.Name = "Label9";
            Label9.Size = new Size(106, 13);
            Label9.TabIndex = 6;
            Label9.Text = "Person Detect Offset";
            // 
            // lblDegreeFaceDetectOffset
            // 
            lblDegreeFaceDetectOffset.Location = new Point(66, 125);
            lblDegreeFaceDetectOffset.Name = "lblDegreeFaceDetectOffset";
            lblDegreeFaceDetectOffset.Size = new Size(20, 13);
            lblDegreeFaceDetectOffset.TabIndex = 8;
            lblDegreeFaceDetectOffset.Text = "°C";
            lblDegreeFaceDetectOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudPersonDetectOffset
            // 
            nudPersonDetectOffset.DecimalPlaces = 1;
            nudPersonDetectOffset.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudPersonDetectOffset.Location = new Point(14, 123);
            nudPersonDetectOffset.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudPersonDetectOffset.Name = "nudPersonDetectOffset";
            nudPersonDetectOffset.Size = new Size(50, 20);
            nudPersonDetectOffset.TabIndex = 7;
            nudPersonDetectOffset.TextAlign = HorizontalAlignment.Right;
            nudPersonDetectOffset.UpDownAlign = LeftRightAlignment.Left;
            nudPersonDetectOffset.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudPersonDetectOffset.ValueChanged += nudPersonDetectOffset_ValueChanged;
            // 
            // nudEyeTempHigh
            // 
            nudEyeTempHigh.DecimalPlaces = 1;
            nudEyeTempHigh.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudEyeTempHigh.Location = new Point(14, 79);
            nudEyeTempHigh.Name = "nudEyeTempHigh";
            nudEyeTempHigh.Size = new Size(50, 20);
            nudEyeTempHigh.TabIndex = 4;
            nudEyeTempHigh.TextAlign = HorizontalAlignment.Right;
            nudEyeTempHigh.UpDownAlign = LeftRightAlignment.Left;
            nudEyeTempHigh.Value = new decimal(new int[] { 37, 0, 0, 0 });
            nudEyeTempHigh.ValueChanged += nudEyeTempHigh_ValueChanged;
            // 
            // lblDegreeEyeTempHigh
            // 
            lblDegreeEyeTempHigh.Location = new Point(66, 81);
            lblDegreeEyeTempHigh.Name = "lblDegreeEyeTempHigh";
            lblDegreeEyeTempHigh.Size = new Size(20, 13);
            lblDegreeEyeTempHigh.TabIndex = 5;
            lblDegreeEyeTempHigh.Text = "°C";
            lblDegreeEyeTempHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label22
            // 
            Label22.AutoSize = true;
            Label22.Location = new Point(11, 63);
            Label22.Name = "Label22";
            Label22.Size = new Size(120, 13);
            Label22.TabIndex = 3;
            Label22.Text = "Eye Temp [Tamb=37°C]";
            // 
            // nudEyeTempLow
            // 
            nudEyeTempLow.DecimalPlaces = 1;
            nudEyeTempLow.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudEyeTempLow.Location = new Point(14, 37);
            nudEyeTempLow.Name = "nudEyeTempLow";
            nudEyeTempLow.Size = new Size(50, 20);
            nudEyeTempLow.TabIndex = 1;
            nudEyeTempLow.TextAlign = HorizontalAlignment.Right;
            nudEyeTempLow.UpDownAlign = LeftRightAlignment.Left;
            nudEyeTempLow.Value = new decimal(new int[] { 29, 0, 0, 0 });
            nudEyeTempLow.ValueChanged += nudEyeTempLow_ValueChanged;
            // 
            // lblDegreeEyeTempLow
            // 
            lblDegreeEyeTempLow.Location = new Point(66, 39);
            lblDegreeEyeTempLow.Name = "lblDegreeEyeTempLow";
            lblDegreeEyeTempLow.Size = new Size(20, 13);
            lblDegreeEyeTempLow.TabIndex = 2;
            lblDegreeEyeTempLow.Text = "°C";
            lblDegreeEyeTempLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label13
            // 
            Label13.AutoSize = true;
            Label13.Location = new Point(11, 21);
            Label13.Name = "Label13";
            Label13.Size = new Size(114, 13);
            Label13.TabIndex = 0;
            Label13.Text = "Eye Temp [Tamb=0°C]";
            // 
            // GroupBox6
            // 
            GroupBox6.Controls.Add(lblFaceHeightActual);
            GroupBox6.Controls.Add(lblFaceHeightMaxDim);
            GroupBox6.Controls.Add(lblFaceHeightMinDim);
            GroupBox6.Controls.Add(nudFaceHeightMin);
            GroupBox6.Controls.Add(Label20);
            GroupBox6.Controls.Add(nudFaceHeightMax);
            GroupBox6.Controls.Add(Label21);
            GroupBox6.Controls.Add(lblFaceWidthActual);
            GroupBox6.Controls.Add(lblFaceWidthMaxDim);
            GroupBox6.Controls.Add(lblFaceWidthMinDim);
            GroupBox6.Controls.Add(nudFaceWidthMin);
            GroupBox6.Controls.Add(lblFaceWidthMin);
            GroupBox6.Controls.Add(nudFaceWidthMax);
            GroupBox6.Controls.Add(Label14);
            GroupBox6.Location = new Point(267, 103);
            GroupBox6.Name = "GroupBox6";
            GroupBox6.Size = new Size(291, 122);
            GroupBox6.TabIndex = 23;
            GroupBox6.TabStop = false;
            GroupBox6.Text = "Automated Screening: Face Detection";
            // 
            // lblFaceHeightActual
            // 
            lblFaceHeightActual.BackColor = Color.Red;
            lblFaceHeightActual.ForeColor = Color.White;
            lblFaceHeightActual.Location = new Point(197, 90);
            lblFaceHeightActual.Name = "lblFaceHeightActual";
            lblFaceHeightActual.Size = new Size(50, 13);
            lblFaceHeightActual.TabIndex = 13;
            lblFaceHeightActual.Text = "Label15";
            lblFaceHeightActual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFaceHeightMaxDim
            // 
            lblFaceHeightMaxDim.AutoSize = true;
            lblFaceHeightMaxDim.Location = new Point(170, 90);
            lblFaceHeightMaxDim.Name = "lblFaceHeightMaxDim";
            lblFaceHeightMaxDim.Size = new Size(21, 13);
            lblFaceHeightMaxDim.TabIndex = 12;
            lblFaceHeightMaxDim.Text = "cm";
            // 
            // lblFaceHeightMinDim
            // 
            lblFaceHeightMinDim.AutoSize = true;
            lblFaceHeightMinDim.Location = new Point(67, 90);
            lblFaceHeightMinDim.Name = "lblFaceHeightMinDim";
            lblFaceHeightMinDim.Size = new Size(21, 13);
            lblFaceHeightMinDim.TabIndex = 9;
            lblFaceHeightMinDim.Text = "cm";
            // 
            // nudFaceHeightMin
            // 
            nudFaceHeightMin.DecimalPlaces = 1;
            nudFaceHeightMin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudFaceHeightMin.Location = new Point(14, 88);
            nudFaceHeightMin.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            nudFaceHeightMin.Name = "nudFaceHeightMin";
            nudFaceHeightMin.Size = new Size(50, 20);
            nudFaceHeightMin.TabIndex = 8;
            nudFaceHeightMin.TextAlign = HorizontalAlignment.Right;
            nudFaceHeightMin.UpDownAlign = LeftRightAlignment.Left;
            nudFaceHeightMin.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudFaceHeightMin.ValueChanged += nudFaceHeightMin_ValueChanged;
            // 
            // Label20
            // 
            Label20.AutoSize = true;
            Label20.Location = new Point(11, 72);
            Label20.Name = "Label20";
            Label20.Size = new Size(85, 13);
            Label20.TabIndex = 7;
            Label20.Text = "Face Height Min";
            // 
            // nudFaceHeightMax
            // 
            nudFaceHeightMax.DecimalPlaces = 1;
            nudFaceHeightMax.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudFaceHeightMax.Location = new Point(117, 88);
            nudFaceHeightMax.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            nudFaceHeightMax.Name = "nudFaceHeightMax";
            nudFaceHeightMax.Size = new Size(50, 20);
            nudFaceHeightMax.TabIndex = 11;
            nudFaceHeightMax.TextAlign = HorizontalAlignment.Right;
            nudFaceHeightMax.UpDownAlign = LeftRightAlignment.Left;
            nudFaceHeightMax.Value = new decimal(new int[] { 25, 0, 0, 0 });
            nudFaceHeightMax.ValueChanged += nudFaceHeightMax_ValueChanged;
            // 
            // Label21
            // 
            Label21.AutoSize = true;
            Label21.Location = new Point(114, 72);
            Label21.Name = "Label21";
            Label21.Size = new Size(88, 13);
            Label21.TabIndex = 10;
            Label21.Text = "Face Height Max";
            // 
            // lblFaceWidthActual
            // 
            lblFaceWidthActual.BackColor = Color.Red;
            lblFaceWidthActual.ForeColor = Color.White;
            lblFaceWidthActual.Location = new Point(197, 39);
            lblFaceWidthActual.Name = "lblFaceWidthActual";
            lblFaceWidthActual.Size = new Size(50, 13);
            lblFaceWidthActual.TabIndex = 6;
            lblFaceWidthActual.Text = "Label15";
            lblFaceWidthActual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFaceWidthMaxDim
            // 
            lblFaceWidthMaxDim.AutoSize = true;
            lblFaceWidthMaxDim.Location = new Point(170, 39);
            lblFaceWidthMaxDim.Name = "lblFaceWidthMaxDim";
            lblFaceWidthMaxDim.Size = new Size(21, 13);
            lblFaceWidthMaxDim.TabIndex = 5;
            lblFaceWidthMaxDim.Text = "cm";
            // 
            // lblFaceWidthMinDim
            // 
            lblFaceWidthMinDim.AutoSize = true;
            lblFaceWidthMinDim.Location = new Point(67, 39);
            lblFaceWidthMinDim.Name = "lblFaceWidthMinDim";
            lblFaceWidthMinDim.Size = new Size(21, 13);
            lblFaceWidthMinDim.TabIndex = 2;
            lblFaceWidthMinDim.Text = "cm";
            // 
            // nudFaceWidthMin
            // 
            nudFaceWidthMin.DecimalPlaces = 1;
            nudFaceWidthMin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudFaceWidthMin.Location = new Point(14, 37);
            nudFaceWidthMin.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            nudFaceWidthMin.Name = "nudFaceWidthMin";
            nudFaceWidthMin.Size = new Size(50, 20);
            nudFaceWidthMin.TabIndex = 1;
            nudFaceWidthMin.TextAlign = HorizontalAlignment.Right;
            nudFaceWidthMin.UpDownAlign = LeftRightAlignment.Left;
            nudFaceWidthMin.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudFaceWidthMin.ValueChanged += nudFaceWidthMin_ValueChanged;
            // 
            // lblFaceWidthMin
            // 
            lblFaceWidthMin.AutoSize = true;
            lblFaceWidthMin.Location = new Point(11, 21);
            lblFaceWidthMin.Name = "lblFaceWidthMin";
            lblFaceWidthMin.Size = new Size(82, 13);
            lblFaceWidthMin.TabIndex = 0;
            lblFaceWidthMin.Text = "Face Width Min";
            // 
            // nudFaceWidthMax
            // 
            nudFaceWidthMax.DecimalPlaces = 1;
            nudFaceWidthMax.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudFaceWidthMax.Location = new Point(117, 37);
            nudFaceWidthMax.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            nudFaceWidthMax.Name = "nudFaceWidthMax";
            nudFaceWidthMax.Size = new Size(50, 20);
            nudFaceWidthMax.TabIndex = 4;
            nudFaceWidthMax.TextAlign = HorizontalAlignment.Right;
            nudFaceWidthMax.UpDownAlign = LeftRightAlignment.Left;
            nudFaceWidthMax.Value = new decimal(new int[] { 25, 0, 0, 0 });
            nudFaceWidthMax.ValueChanged += nudFaceWidthMax_ValueChanged;
            // 
            // Label14
            // 
            Label14.AutoSize = true;
            Label14.Location = new Point(114, 21);
            Label14.Name = "Label14";
            Label14.Size = new Size(85, 13);
            Label14.TabIndex = 3;
            Label14.Text = "Face Width Max";
            // 
            // GroupBox11
            // 
            GroupBox11.Controls.Add(Label15);
            GroupBox11.Controls.Add(nudMovementAveraging);
            GroupBox11.Controls.Add(Label29);
            GroupBox11.Controls.Add(lblImageMovementActual);
            GroupBox11.Controls.Add(Label25);
            GroupBox11.Controls.Add(Label26);
            GroupBox11.Controls.Add(nudMaxMovement);
            GroupBox11.Location = new Point(267, 231);
            GroupBox11.Name = "GroupBox11";
            GroupBox11.Size = new Size(291, 70);
            GroupBox11.TabIndex = 24;
            GroupBox11.TabStop = false;
            GroupBox11.Text = "Automated Screening: Movement Detection";
            // 
            // Label15
            // 
            Label15.AutoSize = true;
            Label15.Location = new Point(56, 39);
            Label15.Name = "Label15";
            Label15.Size = new Size(40, 13);
            Label15.TabIndex = 2;
            Label15.Text = "images";
            Label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudMovementAveraging
            // 
            nudMovementAveraging.Location = new Point(14, 37);
            nudMovementAveraging.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudMovementAveraging.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudMovementAveraging.Name = "nudMovementAveraging";
            nudMovementAveraging.Size = new Size(40, 20);
            nudMovementAveraging.TabIndex = 1;
            nudMovementAveraging.TextAlign = HorizontalAlignment.Right;
            nudMovementAveraging.UpDownAlign = LeftRightAlignment.Left;
            nudMovementAveraging.Value = new decimal(new int[] { 4, 0, 0, 0 });
            nudMovementAveraging.ValueChanged += nudMovementAveraging_ValueChanged;
            // 
            // Label29
            // 
            Label29.AutoSize = true;
            Label29.Location = new Point(11, 21);
            Label29.Name = "Label29";
            Label29.Size = new Size(55, 13);
            Label29.TabIndex = 0;
            Label29.Text = "Averaging";
            // 
            // lblImageMovementActual
            // 
            lblImageMovementActual.BackColor = Color.Red;
            lblImageMovementActual.ForeColor = Color.White;
            lblImageMovementActual.Location = new Point(185, 39);
            lblImageMovementActual.Name = "lblImageMovementActual";
            lblImageMovementActual.Size = new Size(50, 13);
            lblImageMovementActual.TabIndex = 6;
            lblImageMovementActual.Text = "Label15";
            lblImageMovementActual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label25
            // 
            Label25.AutoSize = true;
            Label25.Location = new Point(114, 21);
            Label25.Name = "Label25";
            Label25.Size = new Size(80, 13);
            Label25.TabIndex = 3;
            Label25.Text = "Movement Max";
            // 
            // Label26
            // 
            Label26.Location = new Point(159, 39);
            Label26.Name = "Label26";
            Label26.Size = new Size(20, 13);
            Label26.TabIndex = 5;
            Label26.Text = "%";
            Label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudMaxMovement
            // 
            nudMaxMovement.Location = new Point(117, 37);
            nudMaxMovement.Name = "nudMaxMovement";
            nudMaxMovement.Size = new Size(40, 20);
            nudMaxMovement.TabIndex = 4;
            nudMaxMovement.TextAlign = HorizontalAlignment.Right;
            nudMaxMovement.UpDownAlign = LeftRightAlignment.Left;
            nudMaxMovement.Value = new decimal(new int[] { 5, 0, 0, 0 });
            nudMaxMovement.ValueChanged += nudMaxMovement_ValueChanged;
            // 
            // GroupBox12
            // 
            GroupBox12.Controls.Add(lblOldestDate);
            GroupBox12.Controls.Add(lblDeviationActual);
            GroupBox12.Controls.Add(lblNewSkinOffset);
            GroupBox12.Controls.Add(Label33);
            GroupBox12.Controls.Add(lblMeasurementAverage);
            GroupBox12.Controls.Add(Label32);
            GroupBox12.Controls.Add(lblNumberMeasurements);
            GroupBox12.Controls.Add(Label30);
            GroupBox12.Controls.Add(Label28);
            GroupBox12.Controls.Add(lblDegreeSkinOffsetDeviation);
            GroupBox12.Controls.Add(nudSkinOffsetDeviation);
            GroupBox12.Controls.Add(lblDiscardReadingsAfter);
            GroupBox12.Controls.Add(cboDiscardReadingsAfter);
            GroupBox12.Controls.Add(Label18);
            GroupBox12.Location = new Point(267, 307);
            GroupBox12.Name = "GroupBox12";
            GroupBox12.Size = new Size(291, 139);
            GroupBox12.TabIndex = 25;
            GroupBox12.TabStop = false;
            GroupBox12.Text = "Automated Screening: Auto Skin Offset";
            // 
            // lblOldestDate
            // 
            lblOldestDate.BackColor = Color.Purple;
            lblOldestDate.ForeColor = Color.White;
            lblOldestDate.Location = new Point(165, 76);
            lblOldestDate.Name = "lblOldestDate";
            lblOldestDate.Size = new Size(110, 13);
            lblOldestDate.TabIndex = 13;
            lblOldestDate.Text = "10000";
            lblOldestDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeviationActual
            // 
            lblDeviationActual.BackColor = Color.Red;
            lblDeviationActual.ForeColor = Color.White;
            lblDeviationActual.Location = new Point(229, 40);
            lblDeviationActual.Name = "lblDeviationActual";
            lblDeviationActual.Size = new Size(50, 13);
            lblDeviationActual.TabIndex = 5;
            lblDeviationActual.Text = "Label15";
            lblDeviationActual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNewSkinOffset
            // 
            lblNewSkinOffset.BackColor = Color.Black;
            lblNewSkinOffset.ForeColor = Color.White;
            lblNewSkinOffset.Location = new Point(119, 112);
            lblNewSkinOffset.Name = "lblNewSkinOffset";
            lblNewSkinOffset.Size = new Size(40, 13);
            lblNewSkinOffset.TabIndex = 11;
            lblNewSkinOffset.Text = "Label15";
            lblNewSkinOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label33
            // 
            Label33.AutoSize = true;
            Label33.Location = new Point(26, 112);
            Label33.Name = "Label33";
            Label33.Size = new Size(87, 13);
            Label33.TabIndex = 10;
            Label33.Text = "New Skin Offset:";
            // 
            // lblMeasurementAverage
            // 
            lblMeasurementAverage.BackColor = Color.Black;
            lblMeasurementAverage.ForeColor = Color.White;
            lblMeasurementAverage.Location = new Point(119, 94);
            lblMeasurementAverage.Name = "lblMeasurementAverage";
            lblMeasurementAverage.Size = new Size(40, 13);
            lblMeasurementAverage.TabIndex = 9;
            lblMeasurementAverage.Text = "Label15";
            lblMeasurementAverage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label32
            // 
            Label32.AutoSize = true;
            Label32.Location = new Point(17, 94);
            Label32.Name = "Label32";
            Label32.Size = new Size(96, 13);
            Label32.TabIndex = 8;
            Label32.Text = "Measurement Avg:";
            // 
            // lblNumberMeasurements
            // 
            lblNumberMeasurements.BackColor = Color.Purple;
            lblNumberMeasurements.ForeColor = Color.White;
            lblNumberMeasurements.Location = new Point(119, 76);
            lblNumberMeasurements.Name = "lblNumberMeasurements";
            lblNumberMeasurements.Size = new Size(40, 13);
            lblNumberMeasurements.TabIndex = 7;
            lblNumberMeasurements.Text = "10000";
            lblNumberMeasurements.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label30
            // 
            Label30.AutoSize = true;
            Label30.Location = new Point(6, 76);
            Label30.Name = "Label30";
            Label30.Size = new Size(107, 13);
            Label30.TabIndex = 6;
            Label30.Text = "Number of Readings:";
            // 
            // Label28
            // 
            Label28.AutoSize = true;
            Label28.Location = new Point(148, 21);
            Label28.Name = "Label28";
            Label28.Size = new Size(108, 13);
            Label28.TabIndex = 2;
            Label28.Text = "Theoretical Deviation";
            // 
            // lblDegreeSkinOffsetDeviation
            // 
            lblDegreeSkinOffsetDeviation.Location = new Point(203, 39);
            lblDegreeSkinOffsetDeviation.Name = "lblDegreeSkinOffsetDeviation";
            lblDegreeSkinOffsetDeviation.Size = new Size(20, 13);
            lblDegreeSkinOffsetDeviation.TabIndex = 4;
            lblDegreeSkinOffsetDeviation.Text = "°C";
            lblDegreeSkinOffsetDeviation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudSkinOffsetDeviation
            // 
            nudSkinOffsetDeviation.DecimalPlaces = 1;
            nudSkinOffsetDeviation.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudSkinOffsetDeviation.Location = new Point(151, 37);
            nudSkinOffsetDeviation.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            nudSkinOffsetDeviation.Name = "nudSkinOffsetDeviation";
            nudSkinOffsetDeviation.Size = new Size(50, 20);
            nudSkinOffsetDeviation.TabIndex = 3;
            nudSkinOffsetDeviation.TextAlign = HorizontalAlignment.Right;
            nudSkinOffsetDeviation.UpDownAlign = LeftRightAlignment.Left;
            nudSkinOffsetDeviation.Value = new decimal(new int[] { 34, 0, 0, 65536 });
            nudSkinOffsetDeviation.ValueChanged += nudSkinOffsetDeviation_ValueChanged;
            // 
            // lblDiscardReadingsAfter
            // 
            lblDiscardReadingsAfter.AutoSize = true;
            lblDiscardReadingsAfter.Location = new Point(11, 21);
            lblDiscardReadingsAfter.Name = "lblDiscardReadingsAfter";
            lblDiscardReadingsAfter.Size = new Size(116, 13);
            lblDiscardReadingsAfter.TabIndex = 0;
            lblDiscardReadingsAfter.Text = "Discard Readings After";
            // 
            // cboDiscardReadingsAfter
            // 
            cboDiscardReadingsAfter.DropDownStyle = ComboBoxStyle.DropDownList;
            cboDiscardReadingsAfter.FormattingEnabled = true;
            cboDiscardReadingsAfter.Location = new Point(14, 37);
            cboDiscardReadingsAfter.Name = "cboDiscardReadingsAfter";
            cboDiscardReadingsAfter.Size = new Size(80, 21);
            cboDiscardReadingsAfter.TabIndex = 1;
            cboDiscardReadingsAfter.SelectionChangeCommitted += cboDiscardReadingsAfter_SelectionChangeCommitted;
            // 
            // Label18
            // 
            Label18.AutoSize = true;
            Label18.Location = new Point(162, 63);
            Label18.Name = "Label18";
            Label18.Size = new Size(63, 13);
            Label18.TabIndex = 12;
            Label18.Text = "Oldest Date";
            Label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // GroupBox10
            // 
            GroupBox10.Controls.Add(Label23);
            GroupBox10.Controls.Add(nudTestRepeat);
            GroupBox10.Controls.Add(Label24);
            GroupBox10.Controls.Add(Label12);
            GroupBox10.Controls.Add(nudPersonMessageRepeat);
            GroupBox10.Controls.Add(Label17);
            GroupBox10.Location = new Point(267, 452);
            GroupBox10.Name = "GroupBox10";
            GroupBox10.Size = new Size(291, 72);
            GroupBox10.TabIndex = 26;
            GroupBox10.TabStop = false;
            GroupBox10.Text = "Automated Screening: Test Delays";
            // 
            // Label23
            // 
            Label23.AutoSize = true;
            Label23.Location = new Point(148, 21);
            Label23.Name = "Label23";
            Label23.Size = new Size(66, 13);
            Label23.TabIndex = 3;
            Label23.Text = "Repeat Test";
            // 
            // nudTestRepeat
            // 
            nudTestRepeat.Location = new Point(151, 37);
            nudTestRepeat.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            nudTestRepeat.Name = "nudTestRepeat";
            nudTestRepeat.Size = new Size(40, 20);
            nudTestRepeat.TabIndex = 4;
            nudTestRepeat.TextAlign = HorizontalAlignment.Right;
            nudTestRepeat.UpDownAlign = LeftRightAlignment.Left;
            nudTestRepeat.Value = new decimal(new int[] { 6, 0, 0, 0 });
            nudTestRepeat.ValueChanged += nudTestRepeat_ValueChanged;
            // 
            // Label24
            // 
            Label24.Location = new Point(193, 39);
            Label24.Name = "Label24";
            Label24.Size = new Size(25, 13);
            Label24.TabIndex = 5;
            Label24.Text = "sec";
            Label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label12
            // 
            Label12.AutoSize = true;
            Label12.Location = new Point(11, 21);
            Label12.Name = "Label12";
            Label12.Size = new Size(116, 13);
            Label12.TabIndex = 0;
            Label12.Text = "Repeat Face Detected";
            // 
            // nudPersonMessageRepeat
            // 
            nudPersonMessageRepeat.Location = new Point(14, 37);
            nudPersonMessageRepeat.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            nudPersonMessageRepeat.Name = "nudPersonMessageRepeat";
            nudPersonMessageRepeat.Size = new Size(40, 20);
            nudPersonMessageRepeat.TabIndex = 1;
            nudPersonMessageRepeat.TextAlign = HorizontalAlignment.Right;
            nudPersonMessageRepeat.UpDownAlign = LeftRightAlignment.Left;
            nudPersonMessageRepeat.Value = new decimal(new int[] { 8, 0, 0, 0 });
            nudPersonMessageRepeat.ValueChanged += nudPersonMessageRepeat_ValueChanged;
            // 
            // Label17
            // 
            Label17.Location = new Point(56, 39);
            Label17.Name = "Label17";
            Label17.Size = new Size(25, 13);
            Label17.TabIndex = 2;
            Label17.Text = "sec";
            Label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnResetFactoryDefaults
            // 
            btnResetFactoryDefaults.Location = new Point(428, 537);
            btnResetFactoryDefaults.Name = "btnResetFactoryDefaults";
            btnResetFactoryDefaults.Size = new Size(130, 23);
            btnResetFactoryDefaults.TabIndex = 27;
            btnResetFactoryDefaults.Text = "Reset Factory Defaults";
            btnResetFactoryDefaults.UseVisualStyleBackColor = true;
            btnResetFactoryDefaults.Click += btnResetFactoryDefaults_Click;
            // 
            // mstTsAdv
            // 
            mstTsAdv.Items.AddRange(new ToolStripItem[] { mnuFile });
            mstTsAdv.Location = new Point(0, 0);
            mstTsAdv.Name = "mstTsAdv";
            mstTsAdv.Size = new Size(571, 24);
            mstTsAdv.TabIndex = 28;
            mstTsAdv.Text = "MenuStrip1";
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
            mnuExit.Click += mnuExit_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(lblFaceAreaMinDim);
            groupBox2.Controls.Add(nudFaceAreaMin);
            groupBox2.Controls.Add(label34);
            groupBox2.Location = new Point(267, 27);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(291, 70);
            groupBox2.TabIndex = 29;
            groupBox2.TabStop = false;
            groupBox2.Text = "Manual Screening: Face Detection";
            // 
            // lblFaceAreaMinDim
            // 
            lblFaceAreaMinDim.AutoSize = true;
            lblFaceAreaMinDim.Location = new Point(67, 39);
            lblFaceAreaMinDim.Name = "lblFaceAreaMinDim";
            lblFaceAreaMinDim.Size = new Size(46, 13);
            lblFaceAreaMinDim.TabIndex = 9;
            lblFaceAreaMinDim.Text = "cm x cm";
            // 
            // nudFaceAreaMin
            // 
            nudFaceAreaMin.DecimalPlaces = 1;
            nudFaceAreaMin.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            nudFaceAreaMin.Location = new Point(14, 37);
            nudFaceAreaMin.Name = "nudFaceAreaMin";
            nudFaceAreaMin.Size = new Size(50, 20);
            nudFaceAreaMin.TabIndex = 8;
            nudFaceAreaMin.TextAlign = HorizontalAlignment.Right;
            nudFaceAreaMin.UpDownAlign = LeftRightAlignment.Left;
            nudFaceAreaMin.Value = new decimal(new int[] { 25, 0, 0, 0 });
            nudFaceAreaMin.ValueChanged += nudFaceAreaMin_ValueChanged;
            // 
            // label34
            // 
            label34.AutoSize = true;
            label34.Location = new Point(11, 21);
            label34.Name = "label34";
            label34.Size = new Size(76, 13);
            label34.TabIndex = 7;
            label34.Text = "Face Area Min";
            // 
            // vTsAdv
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(571, 570);
            Controls.Add(groupBox2);
            Controls.Add(mstTsAdv);
            Controls.Add(btnResetFactoryDefaults);
            Controls.Add(GroupBox10);
            Controls.Add(GroupBox12);
            Controls.Add(GroupBox11);
            Controls.Add(GroupBox6);
            Controls.Add(GroupBox7);
            Controls.Add(groupBox4);
            Controls.Add(GroupBox3);
            Controls.Add(GroupBox1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MainMenuStrip = mstTsAdv;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "vTsAdv";
            ShowInTaskbar = false;
            Text = "Fever Screening Advanced Settings";
            FormClosing += vTsAdv_FormClosing;
            FormClosed += vTsAdv_FormClosed;
            Load += vTsAdv_Load;
            KeyDown += vTsAdv_KeyDown;
            KeyPress += vTsAdv_KeyPress;
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudMeasurementAveraging).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudConsecutiveImages).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudMeasurementStability).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudThermalLensHFOV).EndInit();
            GroupBox3.ResumeLayout(false);
            GroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudTimeBetweenViolations).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudPixelsToViol).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudClearPreviousViolTime).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudVideoLensHFOV).EndInit();
            GroupBox7.ResumeLayout(false);
            GroupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudPersonDetectOffset).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudEyeTempHigh).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudEyeTempLow).EndInit();
            GroupBox6.ResumeLayout(false);
            GroupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudFaceHeightMin).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudFaceHeightMax).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudFaceWidthMin).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudFaceWidthMax).EndInit();
            GroupBox11.ResumeLayout(false);
            GroupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudMovementAveraging).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudMaxMovement).EndInit();
            GroupBox12.ResumeLayout(false);
            GroupBox12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudSkinOffsetDeviation).EndInit();
            GroupBox10.ResumeLayout(false);
            GroupBox10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudTestRepeat).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudPersonMessageRepeat).EndInit();
            mstTsAdv.ResumeLayout(false);
            mstTsAdv.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudFaceAreaMin).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GroupBox GroupBox1;
        private Label Label10;
        private Label lblConsecutiveImagesActual;
        private NumericUpDown nudMeasurementAveraging;
        private Label Label4;
        private NumericUpDown nudConsecutiveImages;
        private Label Label2;
        private Label label16;
        private NumericUpDown nudMeasurementStability;
        private NumericUpDown nudThermalLensHFOV;
        private Label label36;
        private Label lblDegreeStability;
        private Label Label3;
        private GroupBox GroupBox3;
        private Label lblViolatingPixelsActual;
        private Label Label7;
        private NumericUpDown nudTimeBetweenViolations;
        private Label Label6;
        private Label lblDegree4;
        private NumericUpDown nudPixelsToViol;
        private Label Label5;
        private Label Label8;
        private Label Label1;
        private ComboBox cboViolRecordRateIndex;
        private NumericUpDown nudClearPreviousViolTime;
        private GroupBox groupBox4;
        private CheckBox chkVideoCenterRegion;
        private Label label37;
        private NumericUpDown nudVideoLensHFOV;
        private Label label38;
        private CheckBox chkVideoGraphicsCorrection;
        private GroupBox GroupBox7;
        private Label lblAmbientTempLabel;
        private Label lblAmbientTemp;
        private Label Label35;
        private Label lblEyeTempFromGraph;
        private Label Label31;
        private Label lblPersonDetectTemp;
        private Label Label9;
        private Label lblDegreeFaceDetectOffset;
        private NumericUpDown nudPersonDetectOffset;
        private NumericUpDown nudEyeTempHigh;
        private Label lblDegreeEyeTempHigh;
        private Label Label22;
        private NumericUpDown nudEyeTempLow;
        private Label lblDegreeEyeTempLow;
        private Label Label13;
        private GroupBox GroupBox6;
        private Label lblFaceHeightActual;
        private Label lblFaceHeightMaxDim;
        private Label lblFaceHeightMinDim;
        private NumericUpDown nudFaceHeightMin;
        private Label Label20;
        private NumericUpDown nudFaceHeightMax;
        private Label Label21;
        private Label lblFaceWidthActual;
        private Label lblFaceWidthMaxDim;
        private Label lblFaceWidthMinDim;
        private NumericUpDown nudFaceWidthMin;
        private Label lblFaceWidthMin;
        private NumericUpDown nudFaceWidthMax;
        private Label Label14;
        private GroupBox GroupBox11;
        private Label Label15;
        private NumericUpDown nudMovementAveraging;
        private Label Label29;
        private Label lblImageMovementActual;
        private Label Label25;
        private Label Label26;
        private NumericUpDown nudMaxMovement;
        private GroupBox GroupBox12;
        private Label lblOldestDate;
        private Label lblDeviationActual;
        private Label lblNewSkinOffset;
        private Label Label33;
        private Label lblMeasurementAverage;
        private Label Label32;
        private Label lblNumberMeasurements;
        private Label Label30;
        private Label Label28;
        private Label lblDegreeSkinOffsetDeviation;
        private NumericUpDown nudSkinOffsetDeviation;
        private Label lblDiscardReadingsAfter;
        private ComboBox cboDiscardReadingsAfter;
        private Label Label18;
        private GroupBox GroupBox10;
        private Label Label23;
        private NumericUpDown nudTestRepeat;
        private Label Label24;
        private Label Label12;
        private NumericUpDown nudPersonMessageRepeat;
        private Label Label17;
        private Button btnResetFactoryDefaults;
        private CustomMenuStrip.cusMenuStrip mstTsAdv;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExit;
        private GroupBox groupBox2;
        private Label lblFaceAreaMinDim;
        private NumericUpDown nudFaceAreaMin;
        private Label label34;
    }
}
