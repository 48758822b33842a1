using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvAtomSettings
{
    partial class vAtomSettings : Form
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
        private GroupBox grpCom;
        private Label lblComPort;
        private ComboBox cboComPort;
        private Label lblBaudRate;
        private ComboBox cboBaudRate;
        private GroupBox grpTouchup;
        private CheckBox chkUniformShutterTouchups;
        private Label lblUniformShutterTouchupLevel;
        private TrackBar trbUniformShutterTouchupLevel;

        private void InitializeComponent()
        {
            this.grpCom = new GroupBox();
            this.lblComPort = new Label();
            this.cboComPort = new ComboBox();
            this.lblBaudRate = new Label();
            this.cboBaudRate = new ComboBox();
            this.grpTouchup = new GroupBox();
            this.chkUniformShutterTouchups = new CheckBox();
            this.lblUniformShutterTouchupLevel = new Label();
            this.trbUniformShutterTouchupLevel = new TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trbUniformShutterTouchupLevel)).BeginInit();
            this.grpCom.SuspendLayout();
            this.grpTouchup.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCom
            // 
            this.grpCom.Location = new Point(12, 8);
            this.grpCom.Name = "grpCom";
            this.grpCom.Size = new Size(300, 80);
            this.grpCom.TabIndex = 0;
            this.grpCom.Text = "Camera Communication";
            this.grpCom.Controls.Add(this.lblComPort);
            this.grpCom.Controls.Add(this.cboComPort);
            this.grpCom.Controls.Add(this.lblBaudRate);
            this.grpCom.Controls.Add(this.cboBaudRate);
            // 
            // lblComPort
            // 
            this.lblComPort.Location = new Point(10, 24);
            this.lblComPort.Name = "lblComPort";
            this.lblComPort.TabIndex = 1;
            this.lblComPort.Text = "Com port:";
            this.lblComPort.AutoSize = true;
            // 
            // cboComPort
            // 
            this.cboComPort.Location = new Point(120, 20);
            this.cboComPort.Name = "cboComPort";
            this.cboComPort.Size = new Size(160, 21);
            this.cboComPort.TabIndex = 2;
            this.cboComPort.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboComPort.SelectionChangeCommitted += new System.EventHandler(this.cboComPort_SelectionChangeCommitted);
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.Location = new Point(10, 52);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.TabIndex = 3;
            this.lblBaudRate.Text = "Baud rate:";
            this.lblBaudRate.AutoSize = true;
            // 
            // cboBaudRate
            // 
            this.cboBaudRate.Location = new Point(120, 48);
            this.cboBaudRate.Name = "cboBaudRate";
            this.cboBaudRate.Size = new Size(160, 21);
            this.cboBaudRate.TabIndex = 4;
            this.cboBaudRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboBaudRate.SelectionChangeCommitted += new System.EventHandler(this.cboBaudRate_SelectionChangeCommitted);
            // 
            // grpTouchup
            // 
            this.grpTouchup.Location = new Point(12, 96);
            this.grpTouchup.Name = "grpTouchup";
            this.grpTouchup.Size = new Size(300, 110);
            this.grpTouchup.TabIndex = 5;
            this.grpTouchup.Text = "Touchup Calibration";
            this.grpTouchup.Controls.Add(this.chkUniformShutterTouchups);
            this.grpTouchup.Controls.Add(this.lblUniformShutterTouchupLevel);
            this.grpTouchup.Controls.Add(this.trbUniformShutterTouchupLevel);
            // 
            // chkUniformShutterTouchups
            // 
            this.chkUniformShutterTouchups.Location = new Point(10, 20);
            this.chkUniformShutterTouchups.Name = "chkUniformShutterTouchups";
            this.chkUniformShutterTouchups.Size = new Size(250, 20);
            this.chkUniformShutterTouchups.TabIndex = 6;
            this.chkUniformShutterTouchups.Text = "Enable uniform shutter touchups";
            this.chkUniformShutterTouchups.AutoCheck = false;
            this.chkUniformShutterTouchups.Click += new System.EventHandler(this.chkUniformShutterTouchups_Click);
            // 
            // lblUniformShutterTouchupLevel
            // 
            this.lblUniformShutterTouchupLevel.Location = new Point(10, 46);
            this.lblUniformShutterTouchupLevel.Name = "lblUniformShutterTouchupLevel";
            this.lblUniformShutterTouchupLevel.Size = new Size(280, 18);
            this.lblUniformShutterTouchupLevel.TabIndex = 7;
            this.lblUniformShutterTouchupLevel.Text = "Uniform Shutter Touchup Level:";
            // 
            // trbUniformShutterTouchupLevel
            // 
            this.trbUniformShutterTouchupLevel.Location = new Point(10, 66);
            this.trbUniformShutterTouchupLevel.Name = "trbUniformShutterTouchupLevel";
            this.trbUniformShutterTouchupLevel.Size = new Size(280, 40);
            this.trbUniformShutterTouchupLevel.TabIndex = 8;
            this.trbUniformShutterTouchupLevel.Minimum = -200;
            this.trbUniformShutterTouchupLevel.Maximum = 200;
            this.trbUniformShutterTouchupLevel.TickFrequency = 20;
            this.trbUniformShutterTouchupLevel.SmallChange = 1;
            this.trbUniformShutterTouchupLevel.LargeChange = 10;
            this.trbUniformShutterTouchupLevel.Scroll += new System.EventHandler(this.trbUniformShutterTouchupLevel_Scroll);
            // 
            // vAtomSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 216);
            this.Controls.Add(this.grpCom);
            this.Controls.Add(this.grpTouchup);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vAtomSettings";
            this.FormClosing += new FormClosingEventHandler(this.vAtomSettings_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vAtomSettings_FormClosed);
            this.Load += new System.EventHandler(this.vAtomSettings_Load);
            this.KeyDown += new KeyEventHandler(this.vAtomSettings_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vAtomSettings_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.trbUniformShutterTouchupLevel)).EndInit();
            this.grpCom.ResumeLayout(false);
            this.grpTouchup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
