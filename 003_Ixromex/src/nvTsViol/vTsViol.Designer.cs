namespace Ixromex.nvTsViol {
	internal partial class vTsViol {
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblRecordingMessage;
		private System.Windows.Forms.Label lblViolDate0;
		private System.Windows.Forms.Panel panDispThermal0;
		private System.Windows.Forms.Panel panDispThermal1;
		private System.Windows.Forms.Label lblViolDate1;
		private System.Windows.Forms.Panel panDispThermal2;
		private System.Windows.Forms.Label lblViolDate2;
		private CustomToolStrip.cusToolStrip tstTools;
		private System.Windows.Forms.ToolStripLabel ToolStripLabel1;
		private System.Windows.Forms.ToolStripButton btnPause;
		private System.Windows.Forms.ToolStripLabel ToolStripLabel5;
		private System.Windows.Forms.ToolStripButton btnClear;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripButton btnShowVideo;
		private System.Windows.Forms.Panel panDispVisual0;
		private System.Windows.Forms.Panel panDispVisual1;
		private System.Windows.Forms.Panel panDispVisual2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vTsViol));
			this.lblRecordingMessage = new System.Windows.Forms.Label();
			this.lblViolDate0 = new System.Windows.Forms.Label();
			this.panDispThermal0 = new System.Windows.Forms.Panel();
			this.panDispVisual0 = new System.Windows.Forms.Panel();
			this.panDispThermal1 = new System.Windows.Forms.Panel();
			this.panDispVisual1 = new System.Windows.Forms.Panel();
			this.lblViolDate1 = new System.Windows.Forms.Label();
			this.panDispThermal2 = new System.Windows.Forms.Panel();
			this.panDispVisual2 = new System.Windows.Forms.Panel();
			this.lblViolDate2 = new System.Windows.Forms.Label();
			this.tstTools = new CustomToolStrip.cusToolStrip();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.btnShowVideo = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.btnPause = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
			this.btnClear = new System.Windows.Forms.ToolStripButton();
			this.tstTools.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblRecordingMessage
			// 
			this.lblRecordingMessage.BackColor = System.Drawing.Color.Black;
			this.lblRecordingMessage.ForeColor = System.Drawing.Color.White;
			this.lblRecordingMessage.Location = new System.Drawing.Point(366, 3);
			this.lblRecordingMessage.Name = "lblRecordingMessage";
			this.lblRecordingMessage.Size = new System.Drawing.Size(320, 18);
			this.lblRecordingMessage.TabIndex = 100;
			this.lblRecordingMessage.Text = "Recording, Please Wait...";
			this.lblRecordingMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblViolDate0
			// 
			this.lblViolDate0.Location = new System.Drawing.Point(0, 26);
			this.lblViolDate0.Name = "lblViolDate0";
			this.lblViolDate0.Size = new System.Drawing.Size(150, 13);
			this.lblViolDate0.TabIndex = 99;
			this.lblViolDate0.Text = "16:44:54";
			this.lblViolDate0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panDispThermal0
			// 
			this.panDispThermal0.BackColor = System.Drawing.Color.Black;
			this.panDispThermal0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panDispThermal0.Location = new System.Drawing.Point(0, 42);
			this.panDispThermal0.Name = "panDispThermal0";
			this.panDispThermal0.Size = new System.Drawing.Size(320, 240);
			this.panDispThermal0.TabIndex = 101;
			this.panDispThermal0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panDispThermal0_MouseDown);
			// 
			// panDispVisual0
			// 
			this.panDispVisual0.BackColor = System.Drawing.Color.Black;
			this.panDispVisual0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panDispVisual0.Location = new System.Drawing.Point(60, 60);
			this.panDispVisual0.Name = "panDispVisual0";
			this.panDispVisual0.Size = new System.Drawing.Size(320, 240);
			this.panDispVisual0.TabIndex = 109;
			this.panDispVisual0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panDispVisual0_MouseDown);
			// 
			// panDispThermal1
			// 
			this.panDispThermal1.BackColor = System.Drawing.Color.Black;
			this.panDispThermal1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panDispThermal1.Location = new System.Drawing.Point(326, 42);
			this.panDispThermal1.Name = "panDispThermal1";
			this.panDispThermal1.Size = new System.Drawing.Size(320, 240);
			this.panDispThermal1.TabIndex = 104;
			this.panDispThermal1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panDispThermal1_MouseDown);
			// 
			// panDispVisual1
			// 
			this.panDispVisual1.BackColor = System.Drawing.Color.Black;
			this.panDispVisual1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panDispVisual1.Location = new System.Drawing.Point(80, 80);
			this.panDispVisual1.Name = "panDispVisual1";
			this.panDispVisual1.Size = new System.Drawing.Size(320, 240);
			this.panDispVisual1.TabIndex = 109;
			this.panDispVisual1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panDispVisual1_MouseDown);
			// 
			// lblViolDate1
			// 
			this.lblViolDate1.Location = new System.Drawing.Point(323, 26);
			this.lblViolDate1.Name = "lblViolDate1";
			this.lblViolDate1.Size = new System.Drawing.Size(150, 13);
			this.lblViolDate1.TabIndex = 103;
			this.lblViolDate1.Text = "16:44:54";
			this.lblViolDate1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panDispThermal2
			// 
			this.panDispThermal2.BackColor = System.Drawing.Color.Black;
			this.panDispThermal2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panDispThermal2.Location = new System.Drawing.Point(652, 42);
			this.panDispThermal2.Name = "panDispThermal2";
			this.panDispThermal2.Size = new System.Drawing.Size(320, 240);
			this.panDispThermal2.TabIndex = 107;
			this.panDispThermal2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panDispThermal2_MouseDown);
			// 
			// panDispVisual2
			// 
			this.panDispVisual2.BackColor = System.Drawing.Color.Black;
			this.panDispVisual2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panDispVisual2.Location = new System.Drawing.Point(100, 100);
			this.panDispVisual2.Name = "panDispVisual2";
			this.panDispVisual2.Size = new System.Drawing.Size(320, 240);
			this.panDispVisual2.TabIndex = 109;
			this.panDispVisual2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panDispVisual2_MouseDown);
			// 
			// lblViolDate2
			// 
			this.lblViolDate2.Location = new System.Drawing.Point(649, 26);
			this.lblViolDate2.Name = "lblViolDate2";
			this.lblViolDate2.Size = new System.Drawing.Size(150, 13);
			this.lblViolDate2.TabIndex = 106;
			this.lblViolDate2.Text = "16:44:54";
			this.lblViolDate2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tstTools
			// 
			this.tstTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripLabel2,
				this.toolStripLabel3,
				this.btnShowVideo,
				this.toolStripSeparator1,
				this.ToolStripLabel1,
				this.btnPause,
				this.toolStripSeparator2,
				this.ToolStripLabel5,
				this.btnClear});
			this.tstTools.Location = new System.Drawing.Point(0, 0);
			this.tstTools.Name = "tstTools";
			this.tstTools.Size = new System.Drawing.Size(972, 25);
			this.tstTools.TabIndex = 108;
			this.tstTools.Text = "ToolStrip1";
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(117, 22);
			this.toolStripLabel2.Text = "Screening Violations:";
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(38, 22);
			this.toolStripLabel3.Text = "Visual";
			// 
			// btnShowVideo
			// 
			this.btnShowVideo.AutoSize = false;
			this.btnShowVideo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnShowVideo.Image = ((System.Drawing.Image)(resources.GetObject("btnShowVideo.Image")));
			this.btnShowVideo.ImageTransparentColor = System.Drawing.Color.White;
			this.btnShowVideo.Name = "btnShowVideo";
			this.btnShowVideo.Size = new System.Drawing.Size(23, 22);
			this.btnShowVideo.ToolTipText = "display visual image";
			this.btnShowVideo.Click += new System.EventHandler(this.btnShowVideo_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// ToolStripLabel1
			// 
			this.ToolStripLabel1.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.ToolStripLabel1.Name = "ToolStripLabel1";
			this.ToolStripLabel1.Size = new System.Drawing.Size(38, 22);
			this.ToolStripLabel1.Text = "Pause";
			// 
			// btnPause
			// 
			this.btnPause.AutoSize = false;
			this.btnPause.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnPause.Image = ((System.Drawing.Image)(resources.GetObject("btnPause.Image")));
			this.btnPause.ImageTransparentColor = System.Drawing.Color.White;
			this.btnPause.Name = "btnPause";
			this.btnPause.Size = new System.Drawing.Size(23, 22);
			this.btnPause.ToolTipText = "pause recording";
			this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// ToolStripLabel5
			// 
			this.ToolStripLabel5.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.ToolStripLabel5.Name = "ToolStripLabel5";
			this.ToolStripLabel5.Size = new System.Drawing.Size(34, 22);
			this.ToolStripLabel5.Text = "Clear";
			this.ToolStripLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnClear
			// 
			this.btnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
			this.btnClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnClear.ImageTransparentColor = System.Drawing.Color.WhiteSmoke;
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(23, 22);
			this.btnClear.ToolTipText = "clear violation images";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// vTsViol
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(972, 282);
			this.Controls.Add(this.lblRecordingMessage);
			this.Controls.Add(this.panDispVisual0);
			this.Controls.Add(this.panDispVisual1);
			this.Controls.Add(this.panDispVisual2);
			this.Controls.Add(this.tstTools);
			this.Controls.Add(this.panDispThermal2);
			this.Controls.Add(this.lblViolDate2);
			this.Controls.Add(this.panDispThermal1);
			this.Controls.Add(this.lblViolDate1);
			this.Controls.Add(this.lblViolDate0);
			this.Controls.Add(this.panDispThermal0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vTsViol";
			this.ShowInTaskbar = false;
			this.Text = "Form1";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vTsViol_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vTsViol_FormClosed);
			this.Load += new System.EventHandler(this.vTsViol_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vTsViol_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vTsViol_KeyPress);
			this.tstTools.ResumeLayout(false);
			this.tstTools.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
