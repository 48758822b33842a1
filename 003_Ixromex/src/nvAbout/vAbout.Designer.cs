using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvAbout
{
    partial class vAbout : Form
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
        private Label lblProduct;
        private Label lblVersion;
        private Label lblDescription;
        private Button btnOK;

        private void InitializeComponent()
        {
            this.lblProduct = new Label();
            this.lblVersion = new Label();
            this.lblDescription = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.lblProduct.Location = new Point(12, 15);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(300, 24);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(12, 45);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(300, 18);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new Point(12, 70);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(300, 36);
            this.lblDescription.Text = "Infrared camera station: thermal imaging, measurement and calibration.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(237, 115);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // vAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(324, 150);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vAbout";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosed += new FormClosedEventHandler(this.vAbout_FormClosed);
            this.Load += new System.EventHandler(this.vAbout_Load);
            this.KeyDown += new KeyEventHandler(this.vAbout_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vAbout_KeyPress);
            this.ResumeLayout(false);
        }
    }
}
