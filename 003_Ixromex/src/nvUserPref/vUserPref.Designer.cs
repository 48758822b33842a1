using Ixromex.npUserPref;
using Ixromex.nuUtility;

namespace Ixromex.nvUserPref
{
	partial class vUserPref : System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.Container components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.grpUnits = new System.Windows.Forms.GroupBox();
			this.radEnglish = new System.Windows.Forms.RadioButton();
			this.radMetric = new System.Windows.Forms.RadioButton();
			this.cboDecimalPlaces = new System.Windows.Forms.ComboBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1 = new System.Windows.Forms.Label();
			this.cboAlarm = new System.Windows.Forms.ComboBox();
			this.grpFlipImages = new System.Windows.Forms.GroupBox();
			this.chkFlipImageHoriz = new System.Windows.Forms.CheckBox();
			this.chkFlipImageVert = new System.Windows.Forms.CheckBox();
			this.chkRemWindowLocAndSize = new System.Windows.Forms.CheckBox();
			this.mstUserPref = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.chkStartupPowerCL = new System.Windows.Forms.CheckBox();
			this.chkStartupInitCL = new System.Windows.Forms.CheckBox();
			this.grpCameraLink = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cboRegDataUpdateRate = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.chkUpdateGraphicsInBackground = new System.Windows.Forms.CheckBox();
			this.chkUpdateImageInBackground = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.chkHideMissingMsg = new System.Windows.Forms.CheckBox();
			this.chkShowDetTempExceeded = new System.Windows.Forms.CheckBox();
			this.chkShowRangeExceeded = new System.Windows.Forms.CheckBox();
			this.grpUnits.SuspendLayout();
			this.grpFlipImages.SuspendLayout();
			this.mstUserPref.SuspendLayout();
			this.grpCameraLink.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			//
			//grpUnits
			//
			this.grpUnits.Controls.Add(this.radEnglish);
			this.grpUnits.Controls.Add(this.radMetric);
			this.grpUnits.Controls.Add(this.cboDecimalPlaces);
			this.grpUnits.Controls.Add(this.Label2);
			this.grpUnits.Location = new System.Drawing.Point(13, 32);
			this.grpUnits.Name = "grpUnits";
			this.grpUnits.Size = new System.Drawing.Size(162, 77);
			this.grpUnits.TabIndex = 1;
			this.grpUnits.TabStop = false;
			this.grpUnits.Text = "Display";
			//
			//radEnglish
			//
			this.radEnglish.AutoCheck = false;
			this.radEnglish.AutoSize = true;
			this.radEnglish.Location = new System.Drawing.Point(11, 45);
			this.radEnglish.Name = "radEnglish";
			this.radEnglish.Size = new System.Drawing.Size(59, 17);
			this.radEnglish.TabIndex = 1;
			this.radEnglish.TabStop = true;
			this.radEnglish.Text = "English";
			this.radEnglish.UseVisualStyleBackColor = true;
			this.radEnglish.Click += new System.EventHandler(this.radEnglish_Click);
			//
			//radMetric
			//
			this.radMetric.AutoCheck = false;
			this.radMetric.AutoSize = true;
			this.radMetric.Location = new System.Drawing.Point(11, 24);
			this.radMetric.Name = "radMetric";
			this.radMetric.Size = new System.Drawing.Size(54, 17);
			this.radMetric.TabIndex = 0;
			this.radMetric.TabStop = true;
			this.radMetric.Text = "Metric";
			this.radMetric.UseVisualStyleBackColor = true;
			this.radMetric.Click += new System.EventHandler(this.radMetric_Click);
			//
			//cboDecimalPlaces
			//
			this.cboDecimalPlaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDecimalPlaces.FormattingEnabled = true;
			this.cboDecimalPlaces.Location = new System.Drawing.Point(89, 42);
			this.cboDecimalPlaces.Name = "cboDecimalPlaces";
			this.cboDecimalPlaces.Size = new System.Drawing.Size(60, 21);
			this.cboDecimalPlaces.TabIndex = 2;
			this.cboDecimalPlaces.SelectionChangeCommitted += new System.EventHandler(this.cboDecimalPlaces_SelectionChangeCommitted);
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(86, 26);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(57, 13);
			this.Label2.TabIndex = 4;
			this.Label2.Text = "Resolution";
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(11, 21);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(33, 13);
			this.Label1.TabIndex = 2;
			this.Label1.Text = "Alarm";
			//
			//cboAlarm
			//
			this.cboAlarm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAlarm.FormattingEnabled = true;
			this.cboAlarm.Location = new System.Drawing.Point(11, 37);
			this.cboAlarm.Name = "cboAlarm";
			this.cboAlarm.Size = new System.Drawing.Size(120, 21);
			this.cboAlarm.TabIndex = 0;
			this.cboAlarm.SelectionChangeCommitted += new System.EventHandler(this.cboAlarm_SelectionChangeCommitted);
			//
			//grpFlipImages
			//
			this.grpFlipImages.Controls.Add(this.chkFlipImageHoriz);
			this.grpFlipImages.Controls.Add(this.chkFlipImageVert);
			this.grpFlipImages.Location = new System.Drawing.Point(186, 32);
			this.grpFlipImages.Name = "grpFlipImages";
			this.grpFlipImages.Size = new System.Drawing.Size(125, 77);
			this.grpFlipImages.TabIndex = 2;
			this.grpFlipImages.TabStop = false;
			this.grpFlipImages.Text = "Flip Captured Images";
			//
			//chkFlipImageHoriz
			//
			this.chkFlipImageHoriz.AutoCheck = false;
			this.chkFlipImageHoriz.AutoSize = true;
			this.chkFlipImageHoriz.Location = new System.Drawing.Point(11, 24);
			this.chkFlipImageHoriz.Name = "chkFlipImageHoriz";
			this.chkFlipImageHoriz.Size = new System.Drawing.Size(80, 17);
			this.chkFlipImageHoriz.TabIndex = 0;
			this.chkFlipImageHoriz.Text = "Horizontally";
			this.chkFlipImageHoriz.UseVisualStyleBackColor = true;
			this.chkFlipImageHoriz.Click += new System.EventHandler(this.chkFlipImageHoriz_Click);
			//
			//chkFlipImageVert
			//
			this.chkFlipImageVert.AutoCheck = false;
			this.chkFlipImageVert.AutoSize = true;
			this.chkFlipImageVert.Location = new System.Drawing.Point(11, 47);
			this.chkFlipImageVert.Name = "chkFlipImageVert";
			this.chkFlipImageVert.Size = new System.Drawing.Size(68, 17);
			this.chkFlipImageVert.TabIndex = 1;
			this.chkFlipImageVert.Text = "Vertically";
			this.chkFlipImageVert.UseVisualStyleBackColor = true;
			this.chkFlipImageVert.Click += new System.EventHandler(this.chkFlipImageVert_Click);
			//
			//chkRemWindowLocAndSize
			//
			this.chkRemWindowLocAndSize.AutoCheck = false;
			this.chkRemWindowLocAndSize.AutoSize = true;
			this.chkRemWindowLocAndSize.Location = new System.Drawing.Point(11, 24);
			this.chkRemWindowLocAndSize.Name = "chkRemWindowLocAndSize";
			this.chkRemWindowLocAndSize.Size = new System.Drawing.Size(207, 17);
			this.chkRemWindowLocAndSize.TabIndex = 0;
			this.chkRemWindowLocAndSize.Text = "Remember Window Location and Size";
			this.chkRemWindowLocAndSize.UseVisualStyleBackColor = true;
			this.chkRemWindowLocAndSize.Click += new System.EventHandler(this.chkRemWindowLocAndSize_Click);
			//
			//mstUserPref
			//
			this.mstUserPref.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFile,
				this.mnuHelp
			});
			this.mstUserPref.Location = new System.Drawing.Point(0, 0);
			this.mstUserPref.Name = "mstUserPref";
			this.mstUserPref.Size = new System.Drawing.Size(477, 24);
			this.mstUserPref.TabIndex = 0;
			this.mstUserPref.Text = "MenuStrip1";
			//
			//mnuFile
			//
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuExit });
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "&File";
			//
			//mnuExit
			//
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(93, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			//
			//mnuHelp
			//
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
			//
			//chkStartupPowerCL
			//
			this.chkStartupPowerCL.AutoCheck = false;
			this.chkStartupPowerCL.AutoSize = true;
			this.chkStartupPowerCL.Location = new System.Drawing.Point(11, 47);
			this.chkStartupPowerCL.Name = "chkStartupPowerCL";
			this.chkStartupPowerCL.Size = new System.Drawing.Size(203, 17);
			this.chkStartupPowerCL.TabIndex = 1;
			this.chkStartupPowerCL.Text = "Enable Camera Link Power at Startup";
			this.chkStartupPowerCL.UseVisualStyleBackColor = true;
			this.chkStartupPowerCL.Click += new System.EventHandler(this.chkStartupPowerCL_Click);
			//
			//chkStartupInitCL
			//
			this.chkStartupInitCL.AutoCheck = false;
			this.chkStartupInitCL.AutoSize = true;
			this.chkStartupInitCL.Location = new System.Drawing.Point(11, 24);
			this.chkStartupInitCL.Name = "chkStartupInitCL";
			this.chkStartupInitCL.Size = new System.Drawing.Size(205, 17);
			this.chkStartupInitCL.TabIndex = 0;
			this.chkStartupInitCL.Text = "Initialize Camera Link Board at Startup";
			this.chkStartupInitCL.UseVisualStyleBackColor = true;
			this.chkStartupInitCL.Click += new System.EventHandler(this.chkStartupInitCL_Click);
			//
			//grpCameraLink
			//
			this.grpCameraLink.Controls.Add(this.chkStartupInitCL);
			this.grpCameraLink.Controls.Add(this.chkStartupPowerCL);
			this.grpCameraLink.Location = new System.Drawing.Point(13, 115);
			this.grpCameraLink.Name = "grpCameraLink";
			this.grpCameraLink.Size = new System.Drawing.Size(221, 75);
			this.grpCameraLink.TabIndex = 4;
			this.grpCameraLink.TabStop = false;
			this.grpCameraLink.Text = "Camera Link Video Board";
			//
			//groupBox2
			//
			this.groupBox2.Controls.Add(this.chkRemWindowLocAndSize);
			this.groupBox2.Location = new System.Drawing.Point(240, 115);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(224, 75);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Windows and File Menus";
			//
			//groupBox3
			//
			this.groupBox3.Controls.Add(this.cboRegDataUpdateRate);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.chkUpdateGraphicsInBackground);
			this.groupBox3.Controls.Add(this.chkUpdateImageInBackground);
			this.groupBox3.Location = new System.Drawing.Point(13, 196);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(236, 120);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Performance";
			//
			//cboRegDataUpdateRate
			//
			this.cboRegDataUpdateRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRegDataUpdateRate.FormattingEnabled = true;
			this.cboRegDataUpdateRate.Location = new System.Drawing.Point(11, 37);
			this.cboRegDataUpdateRate.Name = "cboRegDataUpdateRate";
			this.cboRegDataUpdateRate.Size = new System.Drawing.Size(70, 21);
			this.cboRegDataUpdateRate.TabIndex = 0;
			this.cboRegDataUpdateRate.SelectionChangeCommitted += new System.EventHandler(this.cboRegDataUpdateRate_SelectionChangeCommitted);
			//
			//label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(134, 17);
			this.label3.TabIndex = 27;
			this.label3.Text = "Region Data Update Rate";
			this.label3.UseCompatibleTextRendering = true;
			//
			//chkUpdateGraphicsInBackground
			//
			this.chkUpdateGraphicsInBackground.AutoCheck = false;
			this.chkUpdateGraphicsInBackground.AutoSize = true;
			this.chkUpdateGraphicsInBackground.Location = new System.Drawing.Point(11, 92);
			this.chkUpdateGraphicsInBackground.Name = "chkUpdateGraphicsInBackground";
			this.chkUpdateGraphicsInBackground.Size = new System.Drawing.Size(215, 17);
			this.chkUpdateGraphicsInBackground.TabIndex = 2;
			this.chkUpdateGraphicsInBackground.Text = "Update Graphics in Background Thread";
			this.chkUpdateGraphicsInBackground.UseVisualStyleBackColor = true;
			this.chkUpdateGraphicsInBackground.Click += new System.EventHandler(this.chkUpdateGraphicsInBackground_Click);
			//
			//chkUpdateImageInBackground
			//
			this.chkUpdateImageInBackground.AutoCheck = false;
			this.chkUpdateImageInBackground.AutoSize = true;
			this.chkUpdateImageInBackground.Location = new System.Drawing.Point(11, 69);
			this.chkUpdateImageInBackground.Name = "chkUpdateImageInBackground";
			this.chkUpdateImageInBackground.Size = new System.Drawing.Size(202, 17);
			this.chkUpdateImageInBackground.TabIndex = 1;
			this.chkUpdateImageInBackground.Text = "Update Image in Background Thread";
			this.chkUpdateImageInBackground.UseVisualStyleBackColor = true;
			this.chkUpdateImageInBackground.Click += new System.EventHandler(this.chkUpdateImageInBackground_Click);
			//
			//groupBox4
			//
			this.groupBox4.Controls.Add(this.cboAlarm);
			this.groupBox4.Controls.Add(this.Label1);
			this.groupBox4.Location = new System.Drawing.Point(321, 32);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(143, 77);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Sounds";
			//
			//groupBox5
			//
			this.groupBox5.Controls.Add(this.chkHideMissingMsg);
			this.groupBox5.Controls.Add(this.chkShowDetTempExceeded);
			this.groupBox5.Controls.Add(this.chkShowRangeExceeded);
			this.groupBox5.Location = new System.Drawing.Point(255, 196);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(209, 120);
			this.groupBox5.TabIndex = 7;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Status Messages";
			//
			//chkHideMissingMsg
			//
			this.chkHideMissingMsg.AutoCheck = false;
			this.chkHideMissingMsg.AutoSize = true;
			this.chkHideMissingMsg.Location = new System.Drawing.Point(11, 70);
			this.chkHideMissingMsg.Name = "chkHideMissingMsg";
			this.chkHideMissingMsg.Size = new System.Drawing.Size(173, 17);
			this.chkHideMissingMsg.TabIndex = 10;
			this.chkHideMissingMsg.Text = "Hide Missing Settings Message";
			this.chkHideMissingMsg.UseVisualStyleBackColor = true;
			this.chkHideMissingMsg.Click += new System.EventHandler(this.chkHideMissingMsg_Click);
			//
			//chkShowDetTempExceeded
			//
			this.chkShowDetTempExceeded.AutoCheck = false;
			this.chkShowDetTempExceeded.AutoSize = true;
			this.chkShowDetTempExceeded.Location = new System.Drawing.Point(11, 47);
			this.chkShowDetTempExceeded.Name = "chkShowDetTempExceeded";
			this.chkShowDetTempExceeded.Size = new System.Drawing.Size(178, 17);
			this.chkShowDetTempExceeded.TabIndex = 1;
			this.chkShowDetTempExceeded.Text = "Show Detector Temp Exceeded";
			this.chkShowDetTempExceeded.UseVisualStyleBackColor = true;
			this.chkShowDetTempExceeded.Click += new System.EventHandler(this.chkShowDetTempExceeded_Click);
			//
			//chkShowRangeExceeded
			//
			this.chkShowRangeExceeded.AutoCheck = false;
			this.chkShowRangeExceeded.AutoSize = true;
			this.chkShowRangeExceeded.Location = new System.Drawing.Point(11, 24);
			this.chkShowRangeExceeded.Name = "chkShowRangeExceeded";
			this.chkShowRangeExceeded.Size = new System.Drawing.Size(139, 17);
			this.chkShowRangeExceeded.TabIndex = 0;
			this.chkShowRangeExceeded.Text = "Show Range Exceeded";
			this.chkShowRangeExceeded.UseVisualStyleBackColor = true;
			this.chkShowRangeExceeded.Click += new System.EventHandler(this.chkShowRangeExceeded_Click);
			//
			//vUserPref
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(477, 325);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.grpCameraLink);
			this.Controls.Add(this.mstUserPref);
			this.Controls.Add(this.grpFlipImages);
			this.Controls.Add(this.grpUnits);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstUserPref;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vUserPref";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "User Preferences";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(vUserPref_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(vUserPref_FormClosed);
			this.Load += new System.EventHandler(vUserPref_Load);
			this.Shown += new System.EventHandler(vUserPref_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vUserPref_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vUserPref_KeyPress);
			this.grpUnits.ResumeLayout(false);
			this.grpUnits.PerformLayout();
			this.grpFlipImages.ResumeLayout(false);
			this.grpFlipImages.PerformLayout();
			this.mstUserPref.ResumeLayout(false);
			this.mstUserPref.PerformLayout();
			this.grpCameraLink.ResumeLayout(false);
			this.grpCameraLink.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.GroupBox grpUnits;
		private System.Windows.Forms.RadioButton radEnglish;
		private System.Windows.Forms.RadioButton radMetric;
		private System.Windows.Forms.ComboBox cboDecimalPlaces;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.ComboBox cboAlarm;
		private System.Windows.Forms.GroupBox grpFlipImages;
		private System.Windows.Forms.CheckBox chkFlipImageHoriz;
		private System.Windows.Forms.CheckBox chkFlipImageVert;
		private System.Windows.Forms.CheckBox chkRemWindowLocAndSize;
		private CustomMenuStrip.cusMenuStrip mstUserPref;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.CheckBox chkStartupPowerCL;
		private System.Windows.Forms.CheckBox chkStartupInitCL;
		private System.Windows.Forms.GroupBox grpCameraLink;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox chkUpdateGraphicsInBackground;
		private System.Windows.Forms.CheckBox chkUpdateImageInBackground;
		private System.Windows.Forms.ComboBox cboRegDataUpdateRate;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox chkShowRangeExceeded;
		private System.Windows.Forms.CheckBox chkShowDetTempExceeded;
		private System.Windows.Forms.CheckBox chkHideMissingMsg;
	}
}
