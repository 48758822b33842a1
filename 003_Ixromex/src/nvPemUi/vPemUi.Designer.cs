using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvPemUi
{
    partial class vPemUi : Form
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
        private Label lblVoltage;
        private NumericUpDown nudVoltage;

        private void InitializeComponent()
        {
            this.lblVoltage = new Label();
            this.nudVoltage = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVoltage
            // 
            this.lblVoltage.Location = new Point(12, 14);
            this.lblVoltage.Name = "lblVoltage";
            this.lblVoltage.TabIndex = 0;
            this.lblVoltage.Text = "Bias voltage (V):";
            this.lblVoltage.AutoSize = true;
            // 
            // nudVoltage
            // 
            this.nudVoltage.Location = new Point(120, 12);
            this.nudVoltage.Name = "nudVoltage";
            this.nudVoltage.Size = new Size(130, 20);
            this.nudVoltage.TabIndex = 1;
            this.nudVoltage.ValueChanged += new System.EventHandler(this.nudVoltage_ValueChanged);
            // 
            // vPemUi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(264, 44);
            this.Controls.Add(this.lblVoltage);
            this.Controls.Add(this.nudVoltage);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vPemUi";
            this.FormClosing += new FormClosingEventHandler(this.vPemUi_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vPemUi_FormClosed);
            this.Load += new System.EventHandler(this.vPemUi_Load);
            this.KeyDown += new KeyEventHandler(this.vPemUi_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vPemUi_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudVoltage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
