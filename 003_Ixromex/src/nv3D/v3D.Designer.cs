using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nv3D
{
    partial class v3D : Form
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
        private PictureBox picDisplay;
        private Label lblRotation;
        private TrackBar trbRotation;
        private Label lblElevation;
        private TrackBar trbElevation;

        private void InitializeComponent()
        {
            this.picDisplay = new PictureBox();
            this.lblRotation = new Label();
            this.trbRotation = new TrackBar();
            this.lblElevation = new Label();
            this.trbElevation = new TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.picDisplay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbElevation)).BeginInit();
            this.SuspendLayout();
            // 
            // picDisplay
            // 
            this.picDisplay.Location = new Point(0, 0);
            this.picDisplay.Name = "picDisplay";
            this.picDisplay.Size = new Size(524, 290);
            this.picDisplay.TabIndex = 0;
            this.picDisplay.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.picDisplay.BackColor = Color.Black;
            // 
            // lblRotation
            // 
            this.lblRotation.Location = new Point(8, 300);
            this.lblRotation.Name = "lblRotation";
            this.lblRotation.TabIndex = 1;
            this.lblRotation.Text = "Rotation:";
            this.lblRotation.AutoSize = true;
            this.lblRotation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // 
            // trbRotation
            // 
            this.trbRotation.Location = new Point(70, 296);
            this.trbRotation.Name = "trbRotation";
            this.trbRotation.Size = new Size(180, 40);
            this.trbRotation.TabIndex = 2;
            this.trbRotation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.trbRotation.Minimum = -180;
            this.trbRotation.Maximum = 180;
            this.trbRotation.TickFrequency = 30;
            this.trbRotation.Value = 30;
            this.trbRotation.Scroll += new System.EventHandler(this.trbView_Scroll);
            // 
            // lblElevation
            // 
            this.lblElevation.Location = new Point(268, 300);
            this.lblElevation.Name = "lblElevation";
            this.lblElevation.TabIndex = 3;
            this.lblElevation.Text = "Elevation:";
            this.lblElevation.AutoSize = true;
            this.lblElevation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            // 
            // trbElevation
            // 
            this.trbElevation.Location = new Point(330, 296);
            this.trbElevation.Name = "trbElevation";
            this.trbElevation.Size = new Size(180, 40);
            this.trbElevation.TabIndex = 4;
            this.trbElevation.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.trbElevation.Minimum = 10;
            this.trbElevation.Maximum = 90;
            this.trbElevation.TickFrequency = 10;
            this.trbElevation.Value = 50;
            this.trbElevation.Scroll += new System.EventHandler(this.trbView_Scroll);
            // 
            // v3D
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(524, 341);
            this.Controls.Add(this.picDisplay);
            this.Controls.Add(this.lblRotation);
            this.Controls.Add(this.trbRotation);
            this.Controls.Add(this.lblElevation);
            this.Controls.Add(this.trbElevation);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "v3D";
            this.FormClosing += new FormClosingEventHandler(this.v3D_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.v3D_FormClosed);
            this.Load += new System.EventHandler(this.v3D_Load);
            this.KeyDown += new KeyEventHandler(this.v3D_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.v3D_KeyPress);
            this.Resize += new System.EventHandler(this.v3D_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picDisplay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trbElevation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
