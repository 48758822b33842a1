using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvSplash
{
    partial class vSplash : Form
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
        private Label lblTitle;
        private Label lblVersion;
        private Label lblLoading;

        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblVersion = new Label();
            this.lblLoading = new Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            this.lblTitle.Location = new Point(20, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(360, 40);
            this.lblTitle.Text = "Ixromex";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(20, 80);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(360, 20);
            this.lblVersion.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblLoading
            // 
            this.lblLoading.Location = new Point(20, 130);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new Size(360, 20);
            this.lblLoading.Text = "Loading...";
            this.lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // vSplash
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(400, 180);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblLoading);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ControlBox = false;
            this.Name = "vSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
