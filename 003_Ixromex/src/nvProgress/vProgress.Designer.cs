using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvProgress
{
    partial class vProgress : Form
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
        private Label lblMessage;
        private ProgressBar proProgress;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.proProgress = new ProgressBar();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(360, 18);
            // 
            // proProgress
            // 
            this.proProgress.Location = new Point(12, 36);
            this.proProgress.Name = "proProgress";
            this.proProgress.Size = new Size(360, 20);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(297, 66);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // vProgress
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 100);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.proProgress);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vProgress";
            this.StartPosition = FormStartPosition.Manual;
            this.FormClosed += new FormClosedEventHandler(this.vProgress_FormClosed);
            this.Load += new System.EventHandler(this.vProgress_Load);
            this.ResumeLayout(false);
        }
    }
}
