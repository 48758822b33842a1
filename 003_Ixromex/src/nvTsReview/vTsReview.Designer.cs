namespace Ixromex.nvTsReview
{
    partial class vTsReview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vTsReview));
            this.panDispThermal = new System.Windows.Forms.Panel();
            this.tstSequenceTools = new CustomToolStrip.cusToolStrip();
            this.btnSeqStart = new System.Windows.Forms.ToolStripButton();
            this.btnSeqReverseOne = new System.Windows.Forms.ToolStripButton();
            this.btnSeqReverse = new System.Windows.Forms.ToolStripButton();
            this.btnSeqStop = new System.Windows.Forms.ToolStripButton();
            this.btnSeqForward = new System.Windows.Forms.ToolStripButton();
            this.btnSeqForwardOne = new System.Windows.Forms.ToolStripButton();
            this.btnSeqEnd = new System.Windows.Forms.ToolStripButton();
            this.btnSeqContinuousPlay = new System.Windows.Forms.ToolStripButton();
            this.lblCurrentImage = new System.Windows.Forms.Label();
            this.lblSeqImageNumber = new System.Windows.Forms.Label();
            this.lblViolDate = new System.Windows.Forms.Label();
            this.trbReviewSeq = new System.Windows.Forms.TrackBar();
            this.tstTools = new CustomToolStrip.cusToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.btnShowVideo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.btnOpenReport = new System.Windows.Forms.ToolStripButton();
            this.btnExportReport = new System.Windows.Forms.ToolStripButton();
            this.btnPrintReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.btnClear = new System.Windows.Forms.ToolStripButton();
            this.lblFiletitle = new System.Windows.Forms.Label();
            this.panDispVisual = new System.Windows.Forms.Panel();
            this.tstSequenceTools.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbReviewSeq)).BeginInit();
            this.tstTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDispThermal
            // 
            this.panDispThermal.BackColor = System.Drawing.Color.Black;
            this.panDispThermal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panDispThermal.Location = new System.Drawing.Point(0, 88);
            this.panDispThermal.Name = "panDispThermal";
            this.panDispThermal.Size = new System.Drawing.Size(640, 480);
            this.panDispThermal.TabIndex = 94;
            // 
            // tstSequenceTools
            // 
            this.tstSequenceTools.Dock = System.Windows.Forms.DockStyle.None;
            this.tstSequenceTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstSequenceTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSeqStart,
            this.btnSeqReverseOne,
            this.btnSeqReverse,
            this.btnSeqStop,
            this.btnSeqForward,
            this.btnSeqForwardOne,
            this.btnSeqEnd,
            this.btnSeqContinuousPlay});
            this.tstSequenceTools.Location = new System.Drawing.Point(0, 36);
            this.tstSequenceTools.Name = "tstSequenceTools";
            this.tstSequenceTools.Size = new System.Drawing.Size(187, 25);
            this.tstSequenceTools.TabIndex = 7;
            this.tstSequenceTools.Text = "ToolStrip1";
            // 
            // btnSeqStart
            // 
            this.btnSeqStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSeqStart.Image = ((System.Drawing.Image)(resources.GetObject("btnSeqStart.Image")));
            this.btnSeqStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSeqStart.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSeqStart.Name = "btnSeqStart";
            this.btnSeqStart.Size = new System.Drawing.Size(23, 22);
            this.btnSeqStart.ToolTipText = "first image";
            this.btnSeqStart.Click += new System.EventHandler(this.btnSeqStart_Click);
            // 
            // btnSeqReverseOne
            // 
            this.btnSeqReverseOne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSeqReverseOne.Image = ((System.Drawing.Image)(resources.GetObject("btnSeqReverseOne.Image")));
            this.btnSeqReverseOne.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSeqReverseOne.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSeqReverseOne.Name = "btnSeqReverseOne";
            this.btnSeqReverseOne.Size = new System.Drawing.Size(23, 22);
            this.btnSeqReverseOne.ToolTipText = "back one image";
            this.btnSeqReverseOne.Click += new System.EventHandler(this.btnSeqReverseOne_Click);
            // 
            // btnSeqReverse
            // 
            this.btnSeqReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSeqReverse.Image = ((System.Drawing.Image)(resources.GetObject("btnSeqReverse.Image")));
            this.btnSeqReverse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSeqReverse.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSeqReverse.Name = "btnSeqReverse";
            this.btnSeqReverse.Size = new System.Drawing.Size(23, 22);
            this.btnSeqReverse.ToolTipText = "play reverse";
            this.btnSeqReverse.Click += new System.EventHandler(this.btnSeqReverse_Click);
            // 
            // btnSeqStop
            // 
            this.btnSeqStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSeqStop.Image = ((System.Drawing.Image)(resources.GetObject("btnSeqStop.Image")));
            this.btnSeqStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSeqStop.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSeqStop.Name = "btnSeqStop";
            this.btnSeqStop.Size = new System.Drawing.Size(23, 22);
            this.btnSeqStop.ToolTipText = "stop playing";
            this.btnSeqStop.Click += new System.EventHandler(this.btnSeqStop_Click);
            // 
            // btnSeqForward
            // 
            this.btnSeqForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSeqForward.Image = ((System.Drawing.Image)(resources.GetObject("btnSeqForward.Image")));
            this.btnSeqForward.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSeqForward.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSeqForward.Name = "btnSeqForward";
            this.btnSeqForward.Size = new System.Drawing.Size(23, 22);
            this.btnSeqForward.ToolTipText = "play forward";
            this.btnSeqForward.Click += new System.EventHandler(this.btnSeqForward_Click);
            // 
            // btnSeqForwardOne
            // 
            this.btnSeqForwardOne.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSeqForwardOne.Image = ((System.Drawing.Image)(resources.GetObject("btnSeqForwardOne.Image")));
            this.btnSeqForwardOne.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSeqForwardOne.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSeqForwardOne.Name = "btnSeqForwardOne";
            this.btnSeqForwardOne.Size = new System.Drawing.Size(23, 22);
            this.btnSeqForwardOne.ToolTipText = "forward one image";
            this.btnSeqForwardOne.Click += new System.EventHandler(this.btnSeqForwardOne_Click);
            // 
            // btnSeqEnd
            // 
            this.btnSeqEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSeqEnd.Image = ((System.Drawing.Image)(resources.GetObject("btnSeqEnd.Image")));
            this.btnSeqEnd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSeqEnd.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSeqEnd.Name = "btnSeqEnd";
            this.btnSeqEnd.Size = new System.Drawing.Size(23, 22);
            this.btnSeqEnd.ToolTipText = "last image";
            this.btnSeqEnd.Click += new System.EventHandler(this.btnSeqEnd_Click);
            // 
            // btnSeqContinuousPlay
            // 
            this.btnSeqContinuousPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSeqContinuousPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnSeqContinuousPlay.Image")));
            this.btnSeqContinuousPlay.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSeqContinuousPlay.ImageTransparentColor = System.Drawing.Color.White;
            this.btnSeqContinuousPlay.Name = "btnSeqContinuousPlay";
            this.btnSeqContinuousPlay.Size = new System.Drawing.Size(23, 22);
            this.btnSeqContinuousPlay.ToolTipText = "continuous play";
            this.btnSeqContinuousPlay.Click += new System.EventHandler(this.btnSeqContinuousPlay_Click);
            // 
            // lblCurrentImage
            // 
            this.lblCurrentImage.AutoSize = true;
            this.lblCurrentImage.Location = new System.Drawing.Point(527, 41);
            this.lblCurrentImage.Name = "lblCurrentImage";
            this.lblCurrentImage.Size = new System.Drawing.Size(76, 13);
            this.lblCurrentImage.TabIndex = 4;
            this.lblCurrentImage.Text = "Current Image:";
            // 
            // lblSeqImageNumber
            // 
            this.lblSeqImageNumber.Location = new System.Drawing.Point(597, 41);
            this.lblSeqImageNumber.Name = "lblSeqImageNumber";
            this.lblSeqImageNumber.Size = new System.Drawing.Size(35, 13);
            this.lblSeqImageNumber.TabIndex = 5;
            this.lblSeqImageNumber.Text = "5000";
            this.lblSeqImageNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblViolDate
            // 
            this.lblViolDate.Location = new System.Drawing.Point(0, 72);
            this.lblViolDate.Name = "lblViolDate";
            this.lblViolDate.Size = new System.Drawing.Size(150, 13);
            this.lblViolDate.TabIndex = 1;
            this.lblViolDate.Text = "16:44:54";
            this.lblViolDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // trbReviewSeq
            // 
            this.trbReviewSeq.LargeChange = 1;
            this.trbReviewSeq.Location = new System.Drawing.Point(219, 28);
            this.trbReviewSeq.Name = "trbReviewSeq";
            this.trbReviewSeq.Size = new System.Drawing.Size(300, 45);
            this.trbReviewSeq.TabIndex = 95;
            this.trbReviewSeq.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.trbReviewSeq.ValueChanged += new System.EventHandler(this.trbReviewSeq_ValueChanged);
            // 
            // tstTools
            // 
            this.tstTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.toolStripLabel1,
            this.btnShowVideo,
            this.toolStripSeparator3,
            this.toolStripLabel4,
            this.btnOpenReport,
            this.btnExportReport,
            this.btnPrintReport,
            this.toolStripSeparator1,
            this.ToolStripLabel5,
            this.btnClear});
            this.tstTools.Location = new System.Drawing.Point(0, 0);
            this.tstTools.Name = "tstTools";
            this.tstTools.Size = new System.Drawing.Size(640, 25);
            this.tstTools.TabIndex = 5;
            this.tstTools.Text = "ToolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(97, 22);
            this.toolStripLabel2.Text = "Violation Review:";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(38, 22);
            this.toolStripLabel1.Text = "Visual";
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabel4.Text = "Report";
            // 
            // btnOpenReport
            // 
            this.btnOpenReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpenReport.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenReport.Image")));
            this.btnOpenReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpenReport.ImageTransparentColor = System.Drawing.Color.White;
            this.btnOpenReport.Name = "btnOpenReport";
            this.btnOpenReport.Size = new System.Drawing.Size(23, 22);
            this.btnOpenReport.Text = "ToolStripButton2";
            this.btnOpenReport.ToolTipText = "open violation report";
            this.btnOpenReport.Click += new System.EventHandler(this.btnOpenReport_Click);
            // 
            // btnExportReport
            // 
            this.btnExportReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnExportReport.Image = ((System.Drawing.Image)(resources.GetObject("btnExportReport.Image")));
            this.btnExportReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnExportReport.ImageTransparentColor = System.Drawing.Color.White;
            this.btnExportReport.Name = "btnExportReport";
            this.btnExportReport.Size = new System.Drawing.Size(23, 22);
            this.btnExportReport.Text = "ToolStripButton2";
            this.btnExportReport.ToolTipText = "export violation report";
            this.btnExportReport.Click += new System.EventHandler(this.btnExportReport_Click);
            // 
            // btnPrintReport
            // 
            this.btnPrintReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrintReport.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintReport.Image")));
            this.btnPrintReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnPrintReport.ImageTransparentColor = System.Drawing.Color.White;
            this.btnPrintReport.Name = "btnPrintReport";
            this.btnPrintReport.Size = new System.Drawing.Size(23, 22);
            this.btnPrintReport.Text = "ToolStripButton2";
            this.btnPrintReport.ToolTipText = "print violation report";
            this.btnPrintReport.Click += new System.EventHandler(this.btnPrintReport_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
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
            this.btnClear.ToolTipText = "clear violation image and sequence";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblFiletitle
            // 
            this.lblFiletitle.Location = new System.Drawing.Point(190, 72);
            this.lblFiletitle.Name = "lblFiletitle";
            this.lblFiletitle.Size = new System.Drawing.Size(450, 13);
            this.lblFiletitle.TabIndex = 96;
            this.lblFiletitle.Text = "file title.png";
            this.lblFiletitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panDispVisual
            // 
            this.panDispVisual.BackColor = System.Drawing.Color.Black;
            this.panDispVisual.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panDispVisual.Location = new System.Drawing.Point(98, 64);
            this.panDispVisual.Name = "panDispVisual";
            this.panDispVisual.Size = new System.Drawing.Size(640, 480);
            this.panDispVisual.TabIndex = 97;
            // 
            // vTsReview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 568);
            this.ControlBox = false;
            this.Controls.Add(this.panDispVisual);
            this.Controls.Add(this.lblFiletitle);
            this.Controls.Add(this.panDispThermal);
            this.Controls.Add(this.tstSequenceTools);
            this.Controls.Add(this.tstTools);
            this.Controls.Add(this.lblCurrentImage);
            this.Controls.Add(this.lblSeqImageNumber);
            this.Controls.Add(this.trbReviewSeq);
            this.Controls.Add(this.lblViolDate);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vTsReview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Violation Review";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vTsReview_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vTsReview_FormClosed);
            this.Load += new System.EventHandler(this.vTsReview_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vTsReview_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vTsReview_KeyPress);
            this.tstSequenceTools.ResumeLayout(false);
            this.tstSequenceTools.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbReviewSeq)).EndInit();
            this.tstTools.ResumeLayout(false);
            this.tstTools.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblViolDate;
        private System.Windows.Forms.Label lblCurrentImage;
        private System.Windows.Forms.Label lblSeqImageNumber;
        private System.Windows.Forms.ToolStripButton btnSeqStart;
        private System.Windows.Forms.ToolStripButton btnSeqReverseOne;
        private System.Windows.Forms.ToolStripButton btnSeqReverse;
        private System.Windows.Forms.ToolStripButton btnSeqStop;
        private System.Windows.Forms.ToolStripButton btnSeqForward;
        private System.Windows.Forms.ToolStripButton btnSeqForwardOne;
        private System.Windows.Forms.ToolStripButton btnSeqEnd;
        private System.Windows.Forms.ToolStripButton btnSeqContinuousPlay;
        private System.Windows.Forms.ToolStripButton btnClear;
        private System.Windows.Forms.ToolStripLabel ToolStripLabel5;
        private System.Windows.Forms.Panel panDispThermal;
        private System.Windows.Forms.TrackBar trbReviewSeq;
        private CustomToolStrip.cusToolStrip tstSequenceTools;
        private CustomToolStrip.cusToolStrip tstTools;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton btnExportReport;
        private System.Windows.Forms.ToolStripButton btnShowVideo;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.Label lblFiletitle;
        private System.Windows.Forms.Panel panDispVisual;
        private System.Windows.Forms.ToolStripButton btnOpenReport;
        private System.Windows.Forms.ToolStripButton btnPrintReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
