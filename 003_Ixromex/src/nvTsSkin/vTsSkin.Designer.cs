using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvTsSkin
{
    partial class vTsSkin : Form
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
        private Label lblThermometer;
        private NumericUpDown nudThermometer;
        private Label lblDegreeThermometer;

        private void InitializeComponent()
        {
            this.lblThermometer = new Label();
            this.nudThermometer = new NumericUpDown();
            this.lblDegreeThermometer = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudThermometer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblThermometer
            // 
            this.lblThermometer.Location = new Point(12, 14);
            this.lblThermometer.Name = "lblThermometer";
            this.lblThermometer.TabIndex = 0;
            this.lblThermometer.Text = "Clinical thermometer reading:";
            this.lblThermometer.AutoSize = true;
            // 
            // nudThermometer
            // 
            this.nudThermometer.Location = new Point(170, 12);
            this.nudThermometer.Name = "nudThermometer";
            this.nudThermometer.Size = new Size(70, 20);
            this.nudThermometer.TabIndex = 1;
            this.nudThermometer.DecimalPlaces = 1;
            this.nudThermometer.Increment = 0.1M;
            this.nudThermometer.ValueChanged += new System.EventHandler(this.nudThermometer_ValueChanged);
            // 
            // lblDegreeThermometer
            // 
            this.lblDegreeThermometer.Location = new Point(245, 14);
            this.lblDegreeThermometer.Name = "lblDegreeThermometer";
            this.lblDegreeThermometer.TabIndex = 2;
            this.lblDegreeThermometer.Text = "";
            this.lblDegreeThermometer.AutoSize = true;
            // 
            // vTsSkin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(290, 44);
            this.Controls.Add(this.lblThermometer);
            this.Controls.Add(this.nudThermometer);
            this.Controls.Add(this.lblDegreeThermometer);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vTsSkin";
            this.FormClosing += new FormClosingEventHandler(this.vTsSkin_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vTsSkin_FormClosed);
            this.Load += new System.EventHandler(this.vTsSkin_Load);
            this.KeyDown += new KeyEventHandler(this.vTsSkin_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vTsSkin_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudThermometer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
