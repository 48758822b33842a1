using System;
using System.Windows.Forms;

namespace Ixromex.nvVidSettings
{
    partial class vVidSettings : System.Windows.Forms.Form
    {
	// Form overrides dispose to clean up the component list.

		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}


		// Required by the Windows Form Designer
		 private System.ComponentModel.IContainer components;
		

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
            this.mstVidSettings = new CustomMenuStrip.cusMenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.grpImageProcessing = new System.Windows.Forms.GroupBox();
            this.chkFlipHoriz = new System.Windows.Forms.CheckBox();
            this.chkFlipVert = new System.Windows.Forms.CheckBox();
            this.btnGenicamProperties = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.nudGraphicsVertOffset = new System.Windows.Forms.NumericUpDown();
            this.nudGraphicsHorizOffset = new System.Windows.Forms.NumericUpDown();
            this.label40 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.nudCommandDelay = new System.Windows.Forms.NumericUpDown();
            this.lblCommandDelay = new System.Windows.Forms.Label();
            this.nudNumBuffers = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.chkStopCapture = new System.Windows.Forms.CheckBox();
            this.mstVidSettings.SuspendLayout();
            this.grpImageProcessing.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGraphicsVertOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGraphicsHorizOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommandDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumBuffers)).BeginInit();
            this.SuspendLayout();
            // 
            // mstVidSettings
            // 
            this.mstVidSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.mnuHelp});
            this.mstVidSettings.Location = new System.Drawing.Point(0, 0);
            this.mstVidSettings.Name = "mstVidSettings";
            this.mstVidSettings.Size = new System.Drawing.Size(324, 24);
            this.mstVidSettings.TabIndex = 0;
            this.mstVidSettings.Text = "MenuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "&File";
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
            // grpImageProcessing
            // 
            this.grpImageProcessing.Controls.Add(this.chkFlipHoriz);
            this.grpImageProcessing.Controls.Add(this.chkFlipVert);
            this.grpImageProcessing.Location = new System.Drawing.Point(12, 32);
            this.grpImageProcessing.Name = "grpImageProcessing";
            this.grpImageProcessing.Size = new System.Drawing.Size(100, 75);
            this.grpImageProcessing.TabIndex = 3;
            this.grpImageProcessing.TabStop = false;
            this.grpImageProcessing.Text = "Flip Image";
            // 
            // chkFlipHoriz
            // 
            this.chkFlipHoriz.AutoCheck = false;
            this.chkFlipHoriz.AutoSize = true;
            this.chkFlipHoriz.Location = new System.Drawing.Point(11, 24);
            this.chkFlipHoriz.Name = "chkFlipHoriz";
            this.chkFlipHoriz.Size = new System.Drawing.Size(80, 17);
            this.chkFlipHoriz.TabIndex = 0;
            this.chkFlipHoriz.Text = "Horizontally";
            this.chkFlipHoriz.UseVisualStyleBackColor = true;
            this.chkFlipHoriz.Click += new System.EventHandler(this.chkFlipHoriz_Click);
            // 
            // chkFlipVert
            // 
            this.chkFlipVert.AutoCheck = false;
            this.chkFlipVert.AutoSize = true;
            this.chkFlipVert.Location = new System.Drawing.Point(11, 47);
            this.chkFlipVert.Name = "chkFlipVert";
            this.chkFlipVert.Size = new System.Drawing.Size(68, 17);
            this.chkFlipVert.TabIndex = 1;
            this.chkFlipVert.Text = "Vertically";
            this.chkFlipVert.UseVisualStyleBackColor = true;
            this.chkFlipVert.Click += new System.EventHandler(this.chkFlipVert_Click);
            // 
            // btnGenicamProperties
            // 
            this.btnGenicamProperties.Location = new System.Drawing.Point(194, 188);
            this.btnGenicamProperties.Name = "btnGenicamProperties";
            this.btnGenicamProperties.Size = new System.Drawing.Size(120, 23);
            this.btnGenicamProperties.TabIndex = 5;
            this.btnGenicamProperties.Text = "GenICam Properties";
            this.btnGenicamProperties.UseVisualStyleBackColor = true;
            this.btnGenicamProperties.Click += new System.EventHandler(this.btnGenicamProperties_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label39);
            this.groupBox1.Controls.Add(this.nudGraphicsVertOffset);
            this.groupBox1.Controls.Add(this.nudGraphicsHorizOffset);
            this.groupBox1.Controls.Add(this.label40);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(118, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(196, 75);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Graphics Offsets";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(56, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "pixels";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(149, 39);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(33, 13);
            this.label39.TabIndex = 24;
            this.label39.Text = "pixels";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudGraphicsVertOffset
            // 
            this.nudGraphicsVertOffset.Location = new System.Drawing.Point(107, 37);
            this.nudGraphicsVertOffset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudGraphicsVertOffset.Name = "nudGraphicsVertOffset";
            this.nudGraphicsVertOffset.Size = new System.Drawing.Size(40, 20);
            this.nudGraphicsVertOffset.TabIndex = 0;
            this.nudGraphicsVertOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudGraphicsVertOffset.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudGraphicsVertOffset.ValueChanged += new System.EventHandler(this.nudGraphicsVertOffset_ValueChanged);
            // 
            // nudGraphicsHorizOffset
            // 
            this.nudGraphicsHorizOffset.Location = new System.Drawing.Point(14, 37);
            this.nudGraphicsHorizOffset.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudGraphicsHorizOffset.Name = "nudGraphicsHorizOffset";
            this.nudGraphicsHorizOffset.Size = new System.Drawing.Size(40, 20);
            this.nudGraphicsHorizOffset.TabIndex = 1;
            this.nudGraphicsHorizOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudGraphicsHorizOffset.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudGraphicsHorizOffset.ValueChanged += new System.EventHandler(this.nudGraphicsHorizOffset_ValueChanged);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(104, 21);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(42, 13);
            this.label40.TabIndex = 22;
            this.label40.Text = "Vertical";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 25;
            this.label5.Text = "Horizontal";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(68, 136);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 13);
            this.label11.TabIndex = 29;
            this.label11.Text = "sec";
            // 
            // nudCommandDelay
            // 
            this.nudCommandDelay.DecimalPlaces = 1;
            this.nudCommandDelay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCommandDelay.Location = new System.Drawing.Point(15, 134);
            this.nudCommandDelay.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudCommandDelay.Name = "nudCommandDelay";
            this.nudCommandDelay.Size = new System.Drawing.Size(50, 20);
            this.nudCommandDelay.TabIndex = 0;
            this.nudCommandDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCommandDelay.ThousandsSeparator = true;
            this.nudCommandDelay.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudCommandDelay.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudCommandDelay.ValueChanged += new System.EventHandler(this.nudCommandDelay_ValueChanged);
            // 
            // lblCommandDelay
            // 
            this.lblCommandDelay.AutoSize = true;
            this.lblCommandDelay.Location = new System.Drawing.Point(12, 118);
            this.lblCommandDelay.Name = "lblCommandDelay";
            this.lblCommandDelay.Size = new System.Drawing.Size(84, 13);
            this.lblCommandDelay.TabIndex = 27;
            this.lblCommandDelay.Text = "Command Delay";
            // 
            // nudNumBuffers
            // 
            this.nudNumBuffers.Location = new System.Drawing.Point(112, 134);
            this.nudNumBuffers.Name = "nudNumBuffers";
            this.nudNumBuffers.Size = new System.Drawing.Size(50, 20);
            this.nudNumBuffers.TabIndex = 0;
            this.nudNumBuffers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudNumBuffers.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudNumBuffers.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudNumBuffers.ValueChanged += new System.EventHandler(this.nudNumBuffers_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(109, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 30;
            this.label1.Text = "Image Buffers";
            // 
            // chkStopCapture
            // 
            this.chkStopCapture.AutoCheck = false;
            this.chkStopCapture.AutoSize = true;
            this.chkStopCapture.Location = new System.Drawing.Point(15, 165);
            this.chkStopCapture.Name = "chkStopCapture";
            this.chkStopCapture.Size = new System.Drawing.Size(217, 17);
            this.chkStopCapture.TabIndex = 31;
            this.chkStopCapture.Text = "Stop Video Capture during Lock-in Tests";
            this.chkStopCapture.UseVisualStyleBackColor = true;
            // 
            // vVidSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 221);
            this.Controls.Add(this.chkStopCapture);
            this.Controls.Add(this.nudNumBuffers);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.nudCommandDelay);
            this.Controls.Add(this.lblCommandDelay);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpImageProcessing);
            this.Controls.Add(this.btnGenicamProperties);
            this.Controls.Add(this.mstVidSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MainMenuStrip = this.mstVidSettings;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vVidSettings";
            this.ShowInTaskbar = false;
            this.Text = "Video Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vVideoSettings_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vVideoSettings_FormClosed);
            this.Load += new System.EventHandler(this.vVideoSettings_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vVideoSettings_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vVideoSettings_KeyPress);
            this.mstVidSettings.ResumeLayout(false);
            this.mstVidSettings.PerformLayout();
            this.grpImageProcessing.ResumeLayout(false);
            this.grpImageProcessing.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGraphicsVertOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGraphicsHorizOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCommandDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumBuffers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private CustomMenuStrip.cusMenuStrip mstVidSettings;
		private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.GroupBox grpImageProcessing;
		private System.Windows.Forms.CheckBox chkFlipHoriz;
		private System.Windows.Forms.CheckBox chkFlipVert;
		private System.Windows.Forms.Button btnGenicamProperties;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.NumericUpDown nudGraphicsVertOffset;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown nudGraphicsHorizOffset;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.NumericUpDown nudCommandDelay;
		private System.Windows.Forms.Label lblCommandDelay;
		private System.Windows.Forms.NumericUpDown nudNumBuffers;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkStopCapture;
	}
}
