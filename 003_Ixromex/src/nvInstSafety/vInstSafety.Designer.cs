using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvInstSafety
{
    partial class vInstSafety : Form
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
        private CheckBox chkSafetyEnable;
        private GroupBox grpSourceVolt;
        private Label lblSourceVoltMaxVolt;
        private NumericUpDown nudSourceVoltMaxVolt;
        private Label lblSourceVoltMaxCurLim;
        private NumericUpDown nudSourceVoltMaxCurLim;
        private GroupBox grpSourceCur;
        private Label lblSourceCurMaxCur;
        private NumericUpDown nudSourceCurMaxCur;
        private Label lblSourceCurMaxVoltLim;
        private NumericUpDown nudSourceCurMaxVoltLim;

        private void InitializeComponent()
        {
            this.chkSafetyEnable = new CheckBox();
            this.grpSourceVolt = new GroupBox();
            this.lblSourceVoltMaxVolt = new Label();
            this.nudSourceVoltMaxVolt = new NumericUpDown();
            this.lblSourceVoltMaxCurLim = new Label();
            this.nudSourceVoltMaxCurLim = new NumericUpDown();
            this.grpSourceCur = new GroupBox();
            this.lblSourceCurMaxCur = new Label();
            this.nudSourceCurMaxCur = new NumericUpDown();
            this.lblSourceCurMaxVoltLim = new Label();
            this.nudSourceCurMaxVoltLim = new NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nudSourceVoltMaxVolt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSourceVoltMaxCurLim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSourceCurMaxCur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSourceCurMaxVoltLim)).BeginInit();
            this.grpSourceVolt.SuspendLayout();
            this.grpSourceCur.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkSafetyEnable
            // 
            this.chkSafetyEnable.Location = new Point(12, 12);
            this.chkSafetyEnable.Name = "chkSafetyEnable";
            this.chkSafetyEnable.Size = new Size(250, 20);
            this.chkSafetyEnable.TabIndex = 0;
            this.chkSafetyEnable.Text = "Enable safety limits";
            this.chkSafetyEnable.AutoCheck = false;
            this.chkSafetyEnable.Click += new System.EventHandler(this.chkSafetyEnable_Click);
            // 
            // grpSourceVolt
            // 
            this.grpSourceVolt.Location = new Point(12, 40);
            this.grpSourceVolt.Name = "grpSourceVolt";
            this.grpSourceVolt.Size = new Size(300, 80);
            this.grpSourceVolt.TabIndex = 1;
            this.grpSourceVolt.Text = "Sourcing Voltage";
            this.grpSourceVolt.Controls.Add(this.lblSourceVoltMaxVolt);
            this.grpSourceVolt.Controls.Add(this.nudSourceVoltMaxVolt);
            this.grpSourceVolt.Controls.Add(this.lblSourceVoltMaxCurLim);
            this.grpSourceVolt.Controls.Add(this.nudSourceVoltMaxCurLim);
            // 
            // lblSourceVoltMaxVolt
            // 
            this.lblSourceVoltMaxVolt.Location = new Point(10, 22);
            this.lblSourceVoltMaxVolt.Name = "lblSourceVoltMaxVolt";
            this.lblSourceVoltMaxVolt.TabIndex = 2;
            this.lblSourceVoltMaxVolt.Text = "Maximum voltage (V):";
            this.lblSourceVoltMaxVolt.AutoSize = true;
            // 
            // nudSourceVoltMaxVolt
            // 
            this.nudSourceVoltMaxVolt.Location = new Point(180, 20);
            this.nudSourceVoltMaxVolt.Name = "nudSourceVoltMaxVolt";
            this.nudSourceVoltMaxVolt.Size = new Size(110, 20);
            this.nudSourceVoltMaxVolt.TabIndex = 3;
            this.nudSourceVoltMaxVolt.ValueChanged += new System.EventHandler(this.nudSourceVoltMaxVolt_ValueChanged);
            // 
            // lblSourceVoltMaxCurLim
            // 
            this.lblSourceVoltMaxCurLim.Location = new Point(10, 50);
            this.lblSourceVoltMaxCurLim.Name = "lblSourceVoltMaxCurLim";
            this.lblSourceVoltMaxCurLim.TabIndex = 4;
            this.lblSourceVoltMaxCurLim.Text = "Maximum current limit (mA):";
            this.lblSourceVoltMaxCurLim.AutoSize = true;
            // 
            // nudSourceVoltMaxCurLim
            // 
            this.nudSourceVoltMaxCurLim.Location = new Point(180, 48);
            this.nudSourceVoltMaxCurLim.Name = "nudSourceVoltMaxCurLim";
            this.nudSourceVoltMaxCurLim.Size = new Size(110, 20);
            this.nudSourceVoltMaxCurLim.TabIndex = 5;
            this.nudSourceVoltMaxCurLim.ValueChanged += new System.EventHandler(this.nudSourceVoltMaxCurLim_ValueChanged);
            // 
            // grpSourceCur
            // 
            this.grpSourceCur.Location = new Point(12, 128);
            this.grpSourceCur.Name = "grpSourceCur";
            this.grpSourceCur.Size = new Size(300, 80);
            this.grpSourceCur.TabIndex = 6;
            this.grpSourceCur.Text = "Sourcing Current";
            this.grpSourceCur.Controls.Add(this.lblSourceCurMaxCur);
            this.grpSourceCur.Controls.Add(this.nudSourceCurMaxCur);
            this.grpSourceCur.Controls.Add(this.lblSourceCurMaxVoltLim);
            this.grpSourceCur.Controls.Add(this.nudSourceCurMaxVoltLim);
            // 
            // lblSourceCurMaxCur
            // 
            this.lblSourceCurMaxCur.Location = new Point(10, 22);
            this.lblSourceCurMaxCur.Name = "lblSourceCurMaxCur";
            this.lblSourceCurMaxCur.TabIndex = 7;
            this.lblSourceCurMaxCur.Text = "Maximum current (mA):";
            this.lblSourceCurMaxCur.AutoSize = true;
            // 
            // nudSourceCurMaxCur
            // 
            this.nudSourceCurMaxCur.Location = new Point(180, 20);
            this.nudSourceCurMaxCur.Name = "nudSourceCurMaxCur";
            this.nudSourceCurMaxCur.Size = new Size(110, 20);
            this.nudSourceCurMaxCur.TabIndex = 8;
            this.nudSourceCurMaxCur.ValueChanged += new System.EventHandler(this.nudSourceCurMaxCur_ValueChanged);
            // 
            // lblSourceCurMaxVoltLim
            // 
            this.lblSourceCurMaxVoltLim.Location = new Point(10, 50);
            this.lblSourceCurMaxVoltLim.Name = "lblSourceCurMaxVoltLim";
            this.lblSourceCurMaxVoltLim.TabIndex = 9;
            this.lblSourceCurMaxVoltLim.Text = "Maximum voltage limit (V):";
            this.lblSourceCurMaxVoltLim.AutoSize = true;
            // 
            // nudSourceCurMaxVoltLim
            // 
            this.nudSourceCurMaxVoltLim.Location = new Point(180, 48);
            this.nudSourceCurMaxVoltLim.Name = "nudSourceCurMaxVoltLim";
            this.nudSourceCurMaxVoltLim.Size = new Size(110, 20);
            this.nudSourceCurMaxVoltLim.TabIndex = 10;
            this.nudSourceCurMaxVoltLim.ValueChanged += new System.EventHandler(this.nudSourceCurMaxVoltLim_ValueChanged);
            // 
            // vInstSafety
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 220);
            this.Controls.Add(this.chkSafetyEnable);
            this.Controls.Add(this.grpSourceVolt);
            this.Controls.Add(this.grpSourceCur);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vInstSafety";
            this.FormClosing += new FormClosingEventHandler(this.vInstSafety_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vInstSafety_FormClosed);
            this.Load += new System.EventHandler(this.vInstSafety_Load);
            this.KeyDown += new KeyEventHandler(this.vInstSafety_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vInstSafety_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudSourceVoltMaxVolt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSourceVoltMaxCurLim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSourceCurMaxCur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSourceCurMaxVoltLim)).EndInit();
            this.grpSourceVolt.ResumeLayout(false);
            this.grpSourceCur.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
