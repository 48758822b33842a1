namespace Ixromex.nvESettings {
	partial class vESettings : System.Windows.Forms.Form {
		//Form overrides dispose to clean up the component list.

		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.Container components;

		private System.Windows.Forms.GroupBox GroupBox1;
		private System.Windows.Forms.NumericUpDown nudBackgroundTemp;
		private System.Windows.Forms.CheckBox chkUseCameraTemp;
		private System.Windows.Forms.Label lblDegreeBackgroundTemp;

		private CustomMenuStrip.cusMenuStrip mstEmissSettings;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.nudBackgroundTemp = new System.Windows.Forms.NumericUpDown();
			this.chkUseCameraTemp = new System.Windows.Forms.CheckBox();
			this.lblDegreeBackgroundTemp = new System.Windows.Forms.Label();
			this.mstEmissSettings = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBackgroundTemp)).BeginInit();
			this.mstEmissSettings.SuspendLayout();
			this.SuspendLayout();
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.nudBackgroundTemp);
			this.GroupBox1.Controls.Add(this.chkUseCameraTemp);
			this.GroupBox1.Controls.Add(this.lblDegreeBackgroundTemp);
			this.GroupBox1.Location = new System.Drawing.Point(12, 32);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(144, 70);
			this.GroupBox1.TabIndex = 0;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Background Temperature";
			//
			//nudBackgroundTemp
			//
			this.nudBackgroundTemp.DecimalPlaces = 2;
			this.nudBackgroundTemp.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072
		});
			this.nudBackgroundTemp.Location = new System.Drawing.Point(19, 19);
			this.nudBackgroundTemp.Name = "nudBackgroundTemp";
			this.nudBackgroundTemp.Size = new System.Drawing.Size(60, 20);
			this.nudBackgroundTemp.TabIndex = 0;
			this.nudBackgroundTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudBackgroundTemp.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudBackgroundTemp.ValueChanged += new System.EventHandler(this.nudBackgroundTemp_ValueChanged);
			//
			//chkUseCameraTemp
			//
			this.chkUseCameraTemp.AutoCheck = false;
			this.chkUseCameraTemp.AutoSize = true;
			this.chkUseCameraTemp.Location = new System.Drawing.Point(19, 45);
			this.chkUseCameraTemp.Name = "chkUseCameraTemp";
			this.chkUseCameraTemp.Size = new System.Drawing.Size(114, 17);
			this.chkUseCameraTemp.TabIndex = 1;
			this.chkUseCameraTemp.Text = "Use Camera Temp";
			this.chkUseCameraTemp.UseVisualStyleBackColor = true;
			this.chkUseCameraTemp.Click += new System.EventHandler(this.chkUseCameraTemp_Click);
			//
			//lblDegreeBackgroundTemp
			//
			this.lblDegreeBackgroundTemp.Location = new System.Drawing.Point(81, 21);
			this.lblDegreeBackgroundTemp.Name = "lblDegreeBackgroundTemp";
			this.lblDegreeBackgroundTemp.Size = new System.Drawing.Size(20, 13);
			this.lblDegreeBackgroundTemp.TabIndex = 1;
			this.lblDegreeBackgroundTemp.Text = "°C";
			this.lblDegreeBackgroundTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//mstEmissSettings
			//
			this.mstEmissSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuHelp
		});
			this.mstEmissSettings.Location = new System.Drawing.Point(0, 0);
			this.mstEmissSettings.Name = "mstEmissSettings";
			this.mstEmissSettings.Size = new System.Drawing.Size(168, 24);
			this.mstEmissSettings.TabIndex = 0;
			this.mstEmissSettings.Text = "MenuStrip1";
			//
			//mnuFile
			//
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuExit
		});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "&File";
			//
			//mnuExit
			//
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(93, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(mnuExit_Click);
			//
			//mnuHelp
			//
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Click += new System.EventHandler(mnuHelp_Click);
			//
			//vESettings
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(168, 111);
			this.Controls.Add(this.mstEmissSettings);
			this.Controls.Add(this.GroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstEmissSettings;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vESettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Emissivity Settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(vESettings_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(vESettings_FormClosed);
			this.Load += new System.EventHandler(vESettings_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(vESettings_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(vESettings_KeyPress);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudBackgroundTemp)).EndInit();
			this.mstEmissSettings.ResumeLayout(false);
			this.mstEmissSettings.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
