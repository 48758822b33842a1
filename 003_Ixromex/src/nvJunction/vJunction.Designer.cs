using CustomMenuStrip;

namespace Ixromex.nvJunction
{
    partial class vJunction
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            try {
                if (disposing && (components != null)) {
                    components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mstJunction = new cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.chkShowRectDims = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ssd = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nudScaleLegendWidth = new System.Windows.Forms.NumericUpDown();
            this.mstJunction.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScaleLegendWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // mstJunction
            // 
            this.mstJunction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.mstJunction.Location = new System.Drawing.Point(0, 0);
            this.mstJunction.Name = "mstJunction";
            this.mstJunction.Size = new System.Drawing.Size(163, 24);
            this.mstJunction.TabIndex = 0;
            this.mstJunction.Text = "MenuStrip1";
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
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // chkShowRectDims
            // 
            this.chkShowRectDims.AutoCheck = false;
            this.chkShowRectDims.AutoSize = true;
            this.chkShowRectDims.Location = new System.Drawing.Point(12, 32);
            this.chkShowRectDims.Name = "chkShowRectDims";
            this.chkShowRectDims.Size = new System.Drawing.Size(147, 17);
            this.chkShowRectDims.TabIndex = 9;
            this.chkShowRectDims.Text = "Show Region Dimensions";
            this.chkShowRectDims.UseVisualStyleBackColor = true;
            this.chkShowRectDims.Click += new System.EventHandler(this.chkShowRectDims_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ssd);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.nudScaleLegendWidth);
            this.groupBox2.Location = new System.Drawing.Point(12, 55);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(140, 70);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Scale Legend";
            // 
            // ssd
            // 
            this.ssd.AutoSize = true;
            this.ssd.Location = new System.Drawing.Point(11, 21);
            this.ssd.Name = "ssd";
            this.ssd.Size = new System.Drawing.Size(35, 13);
            this.ssd.TabIndex = 8;
            this.ssd.Text = "Width";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "x Pixel Size";
            // 
            // nudScaleLegendWidth
            // 
            this.nudScaleLegendWidth.Location = new System.Drawing.Point(14, 37);
            this.nudScaleLegendWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudScaleLegendWidth.Name = "nudScaleLegendWidth";
            this.nudScaleLegendWidth.Size = new System.Drawing.Size(50, 20);
            this.nudScaleLegendWidth.TabIndex = 9;
            this.nudScaleLegendWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudScaleLegendWidth.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudScaleLegendWidth.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudScaleLegendWidth.ValueChanged += new System.EventHandler(this.nudScaleLegendWidth_ValueChanged);
            // 
            // vJunction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(163, 210);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chkShowRectDims);
            this.Controls.Add(this.mstJunction);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstJunction;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vJunction";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Junction Estimation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vJunction_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vJunction_FormClosed);
            this.Load += new System.EventHandler(this.vJunction_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vJunction_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vJunction_KeyPress);
            this.mstJunction.ResumeLayout(false);
            this.mstJunction.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScaleLegendWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private cusMenuStrip mstJunction;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.CheckBox chkShowRectDims;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label ssd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nudScaleLegendWidth;
    }
}
