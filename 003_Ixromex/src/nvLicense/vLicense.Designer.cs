using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvLicense
{
    partial class vLicense : Form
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
        private Label lblStatusCaption;
        private Label lblLicenseStatus;
        private Label lblLicCamSerNum;
        private TextBox txtLicCamSerNum;
        private GroupBox grpFrameRate;
        private RadioButton radOffline;
        private RadioButton rad857Hz;
        private RadioButton rad9Hz;
        private RadioButton rad30Hz;
        private RadioButton rad60Hz;
        private GroupBox grpFeatures;
        private CheckBox chkPassword;
        private CheckBox chkLinearStages;
        private CheckBox chkThermalStage;
        private CheckBox chkVideo;
        private CheckBox chkRelays;
        private CheckBox chkInstrument;
        private CheckBox chkLit;
        private CheckBox chkDefectDepth;
        private CheckBox chkTmc;
        private CheckBox chkPositioningBlocks;
        private CheckBox chkThermoscreen;
        private CheckBox chkPem;

        private void InitializeComponent()
        {
            this.lblStatusCaption = new Label();
            this.lblLicenseStatus = new Label();
            this.lblLicCamSerNum = new Label();
            this.txtLicCamSerNum = new TextBox();
            this.grpFrameRate = new GroupBox();
            this.radOffline = new RadioButton();
            this.rad857Hz = new RadioButton();
            this.rad9Hz = new RadioButton();
            this.rad30Hz = new RadioButton();
            this.rad60Hz = new RadioButton();
            this.grpFeatures = new GroupBox();
            this.chkPassword = new CheckBox();
            this.chkLinearStages = new CheckBox();
            this.chkThermalStage = new CheckBox();
            this.chkVideo = new CheckBox();
            this.chkRelays = new CheckBox();
            this.chkInstrument = new CheckBox();
            this.chkLit = new CheckBox();
            this.chkDefectDepth = new CheckBox();
            this.chkTmc = new CheckBox();
            this.chkPositioningBlocks = new CheckBox();
            this.chkThermoscreen = new CheckBox();
            this.chkPem = new CheckBox();
            this.grpFrameRate.SuspendLayout();
            this.grpFeatures.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStatusCaption
            // 
            this.lblStatusCaption.Location = new Point(12, 14);
            this.lblStatusCaption.Name = "lblStatusCaption";
            this.lblStatusCaption.TabIndex = 0;
            this.lblStatusCaption.Text = "License status:";
            this.lblStatusCaption.AutoSize = true;
            // 
            // lblLicenseStatus
            // 
            this.lblLicenseStatus.Location = new Point(130, 14);
            this.lblLicenseStatus.Name = "lblLicenseStatus";
            this.lblLicenseStatus.Size = new Size(180, 18);
            this.lblLicenseStatus.TabIndex = 1;
            this.lblLicenseStatus.Text = "";
            // 
            // lblLicCamSerNum
            // 
            this.lblLicCamSerNum.Location = new Point(12, 42);
            this.lblLicCamSerNum.Name = "lblLicCamSerNum";
            this.lblLicCamSerNum.TabIndex = 2;
            this.lblLicCamSerNum.Text = "Camera serial number:";
            this.lblLicCamSerNum.AutoSize = true;
            // 
            // txtLicCamSerNum
            // 
            this.txtLicCamSerNum.Location = new Point(130, 39);
            this.txtLicCamSerNum.Name = "txtLicCamSerNum";
            this.txtLicCamSerNum.Size = new Size(180, 20);
            this.txtLicCamSerNum.TabIndex = 3;
            this.txtLicCamSerNum.ReadOnly = true;
            // 
            // grpFrameRate
            // 
            this.grpFrameRate.Location = new Point(12, 70);
            this.grpFrameRate.Name = "grpFrameRate";
            this.grpFrameRate.Size = new Size(300, 70);
            this.grpFrameRate.TabIndex = 4;
            this.grpFrameRate.Text = "Frame Rate";
            this.grpFrameRate.Controls.Add(this.radOffline);
            this.grpFrameRate.Controls.Add(this.rad857Hz);
            this.grpFrameRate.Controls.Add(this.rad9Hz);
            this.grpFrameRate.Controls.Add(this.rad30Hz);
            this.grpFrameRate.Controls.Add(this.rad60Hz);
            // 
            // radOffline
            // 
            this.radOffline.Location = new Point(10, 20);
            this.radOffline.Name = "radOffline";
            this.radOffline.Size = new Size(90, 20);
            this.radOffline.TabIndex = 5;
            this.radOffline.Text = "Offline";
            this.radOffline.AutoCheck = false;
            // 
            // rad857Hz
            // 
            this.rad857Hz.Location = new Point(105, 20);
            this.rad857Hz.Name = "rad857Hz";
            this.rad857Hz.Size = new Size(90, 20);
            this.rad857Hz.TabIndex = 6;
            this.rad857Hz.Text = "8.57 Hz";
            this.rad857Hz.AutoCheck = false;
            // 
            // rad9Hz
            // 
            this.rad9Hz.Location = new Point(200, 20);
            this.rad9Hz.Name = "rad9Hz";
            this.rad9Hz.Size = new Size(90, 20);
            this.rad9Hz.TabIndex = 7;
            this.rad9Hz.Text = "9 Hz";
            this.rad9Hz.AutoCheck = false;
            // 
            // rad30Hz
            // 
            this.rad30Hz.Location = new Point(10, 42);
            this.rad30Hz.Name = "rad30Hz";
            this.rad30Hz.Size = new Size(90, 20);
            this.rad30Hz.TabIndex = 8;
            this.rad30Hz.Text = "30 Hz";
            this.rad30Hz.AutoCheck = false;
            // 
            // rad60Hz
            // 
            this.rad60Hz.Location = new Point(105, 42);
            this.rad60Hz.Name = "rad60Hz";
            this.rad60Hz.Size = new Size(90, 20);
            this.rad60Hz.TabIndex = 9;
            this.rad60Hz.Text = "60 Hz";
            this.rad60Hz.AutoCheck = false;
            // 
            // grpFeatures
            // 
            this.grpFeatures.Location = new Point(12, 148);
            this.grpFeatures.Name = "grpFeatures";
            this.grpFeatures.Size = new Size(300, 160);
            this.grpFeatures.TabIndex = 10;
            this.grpFeatures.Text = "Features";
            this.grpFeatures.Controls.Add(this.chkPassword);
            this.grpFeatures.Controls.Add(this.chkLinearStages);
            this.grpFeatures.Controls.Add(this.chkThermalStage);
            this.grpFeatures.Controls.Add(this.chkVideo);
            this.grpFeatures.Controls.Add(this.chkRelays);
            this.grpFeatures.Controls.Add(this.chkInstrument);
            this.grpFeatures.Controls.Add(this.chkLit);
            this.grpFeatures.Controls.Add(this.chkDefectDepth);
            this.grpFeatures.Controls.Add(this.chkTmc);
            this.grpFeatures.Controls.Add(this.chkPositioningBlocks);
            this.grpFeatures.Controls.Add(this.chkThermoscreen);
            this.grpFeatures.Controls.Add(this.chkPem);
            // 
            // chkPassword
            // 
            this.chkPassword.Location = new Point(10, 20);
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.Size = new Size(140, 20);
            this.chkPassword.TabIndex = 11;
            this.chkPassword.Text = "Password";
            this.chkPassword.AutoCheck = false;
            // 
            // chkLinearStages
            // 
            this.chkLinearStages.Location = new Point(155, 20);
            this.chkLinearStages.Name = "chkLinearStages";
            this.chkLinearStages.Size = new Size(140, 20);
            this.chkLinearStages.TabIndex = 12;
            this.chkLinearStages.Text = "Linear Stages";
            this.chkLinearStages.AutoCheck = false;
            // 
            // chkThermalStage
            // 
            this.chkThermalStage.Location = new Point(10, 42);
            this.chkThermalStage.Name = "chkThermalStage";
            this.chkThermalStage.Size = new Size(140, 20);
            this.chkThermalStage.TabIndex = 13;
            this.chkThermalStage.Text = "Thermal Stage";
            this.chkThermalStage.AutoCheck = false;
            // 
            // chkVideo
            // 
            this.chkVideo.Location = new Point(155, 42);
            this.chkVideo.Name = "chkVideo";
            this.chkVideo.Size = new Size(140, 20);
            this.chkVideo.TabIndex = 14;
            this.chkVideo.Text = "Video";
            this.chkVideo.AutoCheck = false;
            // 
            // chkRelays
            // 
            this.chkRelays.Location = new Point(10, 64);
            this.chkRelays.Name = "chkRelays";
            this.chkRelays.Size = new Size(140, 20);
            this.chkRelays.TabIndex = 15;
            this.chkRelays.Text = "Relays";
            this.chkRelays.AutoCheck = false;
            // 
            // chkInstrument
            // 
            this.chkInstrument.Location = new Point(155, 64);
            this.chkInstrument.Name = "chkInstrument";
            this.chkInstrument.Size = new Size(140, 20);
            this.chkInstrument.TabIndex = 16;
            this.chkInstrument.Text = "Instrument";
            this.chkInstrument.AutoCheck = false;
            // 
            // chkLit
            // 
            this.chkLit.Location = new Point(10, 86);
            this.chkLit.Name = "chkLit";
            this.chkLit.Size = new Size(140, 20);
            this.chkLit.TabIndex = 17;
            this.chkLit.Text = "LIT";
            this.chkLit.AutoCheck = false;
            // 
            // chkDefectDepth
            // 
            this.chkDefectDepth.Location = new Point(155, 86);
            this.chkDefectDepth.Name = "chkDefectDepth";
            this.chkDefectDepth.Size = new Size(140, 20);
            this.chkDefectDepth.TabIndex = 18;
            this.chkDefectDepth.Text = "Defect Depth";
            this.chkDefectDepth.AutoCheck = false;
            // 
            // chkTmc
            // 
            this.chkTmc.Location = new Point(10, 108);
            this.chkTmc.Name = "chkTmc";
            this.chkTmc.Size = new Size(140, 20);
            this.chkTmc.TabIndex = 19;
            this.chkTmc.Text = "TMC";
            this.chkTmc.AutoCheck = false;
            // 
            // chkPositioningBlocks
            // 
            this.chkPositioningBlocks.Location = new Point(155, 108);
            this.chkPositioningBlocks.Name = "chkPositioningBlocks";
            this.chkPositioningBlocks.Size = new Size(140, 20);
            this.chkPositioningBlocks.TabIndex = 20;
            this.chkPositioningBlocks.Text = "Positioning Blocks";
            this.chkPositioningBlocks.AutoCheck = false;
            // 
            // chkThermoscreen
            // 
            this.chkThermoscreen.Location = new Point(10, 130);
            this.chkThermoscreen.Name = "chkThermoscreen";
            this.chkThermoscreen.Size = new Size(140, 20);
            this.chkThermoscreen.TabIndex = 21;
            this.chkThermoscreen.Text = "Thermoscreen";
            this.chkThermoscreen.AutoCheck = false;
            // 
            // chkPem
            // 
            this.chkPem.Location = new Point(155, 130);
            this.chkPem.Name = "chkPem";
            this.chkPem.Size = new Size(140, 20);
            this.chkPem.TabIndex = 22;
            this.chkPem.Text = "Photon Emission";
            this.chkPem.AutoCheck = false;
            // 
            // vLicense
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 320);
            this.Controls.Add(this.lblStatusCaption);
            this.Controls.Add(this.lblLicenseStatus);
            this.Controls.Add(this.lblLicCamSerNum);
            this.Controls.Add(this.txtLicCamSerNum);
            this.Controls.Add(this.grpFrameRate);
            this.Controls.Add(this.grpFeatures);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vLicense";
            this.FormClosing += new FormClosingEventHandler(this.vLicense_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vLicense_FormClosed);
            this.Load += new System.EventHandler(this.vLicense_Load);
            this.KeyDown += new KeyEventHandler(this.vLicense_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vLicense_KeyPress);
            this.grpFrameRate.ResumeLayout(false);
            this.grpFeatures.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
