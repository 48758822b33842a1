using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvCalL3
{
    partial class vCalL3 : Form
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
        private Button btnQuery;
        private Button btnGetUserControl;
        private Button btnGetUserParameters;
        private Button btnGetPowerUserControl;
        private Button btnTouchup;
        private Button btnOpenShutter;
        private Button btnCloseShutter;
        private Button btnEnableAutoTouchup;
        private Button btnDisableAutoTouchup;
        private Button btnConfigureIntegrationLoop;
        private Label lblIntegrationTimeCaption;
        private TextBox txtIntegrationTime;
        private Label lblSumPixelsCaption;
        private Label lblSumPixels;
        private Label lblGuideSumCaption;
        private Label lblGuideSum;
        private Label lblCrosshairsTempCaption;
        private Label lblCrosshairsTemp;
        private Label lblControlLoopActualCaption;
        private Label lblControlLoopActual;
        private Label lblControlLoopSetpointCaption;
        private Label lblControlLoopSetpoint;
        private Label lblNLC2ActualCaption;
        private Label lblNLC2Actual;
        private Label lblNLC2SetpointCaption;
        private Label lblNLC2Setpoint;
        private Label lblSubstrateCaption;
        private TextBox txtSubstrate;
        private Label lblGuideTransferCyclesCaption;
        private Label lblGuideTransferCycles;
        private Label lblSceneTransferCyclesCaption;
        private Label lblSceneTransferCycles;
        private Label lblGainCoeffIndexCaption;
        private Label lblGainCoeffIndex;
        private Label lblStrayEnergyCaption;
        private Label lblStrayEnergy;
        private Label lblBackgroundEnergyCaption;
        private Label lblBackgroundEnergy;
        private Label lblSend;
        private TextBox txtSend;
        private Label lblReceive;
        private TextBox txtReceive;

        private void InitializeComponent()
        {
            this.btnQuery = new Button();
            this.btnGetUserControl = new Button();
            this.btnGetUserParameters = new Button();
            this.btnGetPowerUserControl = new Button();
            this.btnTouchup = new Button();
            this.btnOpenShutter = new Button();
            this.btnCloseShutter = new Button();
            this.btnEnableAutoTouchup = new Button();
            this.btnDisableAutoTouchup = new Button();
            this.btnConfigureIntegrationLoop = new Button();
            this.lblIntegrationTimeCaption = new Label();
            this.txtIntegrationTime = new TextBox();
            this.lblSumPixelsCaption = new Label();
            this.lblSumPixels = new Label();
            this.lblGuideSumCaption = new Label();
            this.lblGuideSum = new Label();
            this.lblCrosshairsTempCaption = new Label();
            this.lblCrosshairsTemp = new Label();
            this.lblControlLoopActualCaption = new Label();
            this.lblControlLoopActual = new Label();
            this.lblControlLoopSetpointCaption = new Label();
            this.lblControlLoopSetpoint = new Label();
            this.lblNLC2ActualCaption = new Label();
            this.lblNLC2Actual = new Label();
            this.lblNLC2SetpointCaption = new Label();
            this.lblNLC2Setpoint = new Label();
            this.lblSubstrateCaption = new Label();
            this.txtSubstrate = new TextBox();
            this.lblGuideTransferCyclesCaption = new Label();
            this.lblGuideTransferCycles = new Label();
            this.lblSceneTransferCyclesCaption = new Label();
            this.lblSceneTransferCycles = new Label();
            this.lblGainCoeffIndexCaption = new Label();
            this.lblGainCoeffIndex = new Label();
            this.lblStrayEnergyCaption = new Label();
            this.lblStrayEnergy = new Label();
            this.lblBackgroundEnergyCaption = new Label();
            this.lblBackgroundEnergy = new Label();
            this.lblSend = new Label();
            this.txtSend = new TextBox();
            this.lblReceive = new Label();
            this.txtReceive = new TextBox();
            this.SuspendLayout();
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new Point(12, 12);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new Size(170, 23);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "Query Data";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnGetUserControl
            // 
            this.btnGetUserControl.Location = new Point(12, 40);
            this.btnGetUserControl.Name = "btnGetUserControl";
            this.btnGetUserControl.Size = new Size(170, 23);
            this.btnGetUserControl.TabIndex = 1;
            this.btnGetUserControl.Text = "Get User Control";
            this.btnGetUserControl.UseVisualStyleBackColor = true;
            this.btnGetUserControl.Click += new System.EventHandler(this.btnGetUserControl_Click);
            // 
            // btnGetUserParameters
            // 
            this.btnGetUserParameters.Location = new Point(12, 68);
            this.btnGetUserParameters.Name = "btnGetUserParameters";
            this.btnGetUserParameters.Size = new Size(170, 23);
            this.btnGetUserParameters.TabIndex = 2;
            this.btnGetUserParameters.Text = "Get User Parameters";
            this.btnGetUserParameters.UseVisualStyleBackColor = true;
            this.btnGetUserParameters.Click += new System.EventHandler(this.btnGetUserParameters_Click);
            // 
            // btnGetPowerUserControl
            // 
            this.btnGetPowerUserControl.Location = new Point(12, 96);
            this.btnGetPowerUserControl.Name = "btnGetPowerUserControl";
            this.btnGetPowerUserControl.Size = new Size(170, 23);
            this.btnGetPowerUserControl.TabIndex = 3;
            this.btnGetPowerUserControl.Text = "Get Power User Control";
            this.btnGetPowerUserControl.UseVisualStyleBackColor = true;
            this.btnGetPowerUserControl.Click += new System.EventHandler(this.btnGetPowerUserControl_Click);
            // 
            // btnTouchup
            // 
            this.btnTouchup.Location = new Point(12, 124);
            this.btnTouchup.Name = "btnTouchup";
            this.btnTouchup.Size = new Size(170, 23);
            this.btnTouchup.TabIndex = 4;
            this.btnTouchup.Text = "Touchup";
            this.btnTouchup.UseVisualStyleBackColor = true;
            this.btnTouchup.Click += new System.EventHandler(this.btnTouchup_Click);
            // 
            // btnOpenShutter
            // 
            this.btnOpenShutter.Location = new Point(12, 152);
            this.btnOpenShutter.Name = "btnOpenShutter";
            this.btnOpenShutter.Size = new Size(170, 23);
            this.btnOpenShutter.TabIndex = 5;
            this.btnOpenShutter.Text = "Open Shutter";
            this.btnOpenShutter.UseVisualStyleBackColor = true;
            this.btnOpenShutter.Click += new System.EventHandler(this.btnOpenShutter_Click);
            // 
            // btnCloseShutter
            // 
            this.btnCloseShutter.Location = new Point(12, 180);
            this.btnCloseShutter.Name = "btnCloseShutter";
            this.btnCloseShutter.Size = new Size(170, 23);
            this.btnCloseShutter.TabIndex = 6;
            this.btnCloseShutter.Text = "Close Shutter";
            this.btnCloseShutter.UseVisualStyleBackColor = true;
            this.btnCloseShutter.Click += new System.EventHandler(this.btnCloseShutter_Click);
            // 
            // btnEnableAutoTouchup
            // 
            this.btnEnableAutoTouchup.Location = new Point(12, 208);
            this.btnEnableAutoTouchup.Name = "btnEnableAutoTouchup";
            this.btnEnableAutoTouchup.Size = new Size(170, 23);
            this.btnEnableAutoTouchup.TabIndex = 7;
            this.btnEnableAutoTouchup.Text = "Enable Auto Touchup";
            this.btnEnableAutoTouchup.UseVisualStyleBackColor = true;
            this.btnEnableAutoTouchup.Click += new System.EventHandler(this.btnEnableAutoTouchup_Click);
            // 
            // btnDisableAutoTouchup
            // 
            this.btnDisableAutoTouchup.Location = new Point(12, 236);
            this.btnDisableAutoTouchup.Name = "btnDisableAutoTouchup";
            this.btnDisableAutoTouchup.Size = new Size(170, 23);
            this.btnDisableAutoTouchup.TabIndex = 8;
            this.btnDisableAutoTouchup.Text = "Disable Auto Touchup";
            this.btnDisableAutoTouchup.UseVisualStyleBackColor = true;
            this.btnDisableAutoTouchup.Click += new System.EventHandler(this.btnDisableAutoTouchup_Click);
            // 
            // btnConfigureIntegrationLoop
            // 
            this.btnConfigureIntegrationLoop.Location = new Point(12, 264);
            this.btnConfigureIntegrationLoop.Name = "btnConfigureIntegrationLoop";
            this.btnConfigureIntegrationLoop.Size = new Size(170, 23);
            this.btnConfigureIntegrationLoop.TabIndex = 9;
            this.btnConfigureIntegrationLoop.Text = "Configure Integration Loop";
            this.btnConfigureIntegrationLoop.UseVisualStyleBackColor = true;
            this.btnConfigureIntegrationLoop.Click += new System.EventHandler(this.btnConfigureIntegrationLoop_Click);
            // 
            // lblIntegrationTimeCaption
            // 
            this.lblIntegrationTimeCaption.Location = new Point(196, 15);
            this.lblIntegrationTimeCaption.Name = "lblIntegrationTimeCaption";
            this.lblIntegrationTimeCaption.TabIndex = 10;
            this.lblIntegrationTimeCaption.Text = "Integration time:";
            this.lblIntegrationTimeCaption.AutoSize = true;
            // 
            // txtIntegrationTime
            // 
            this.txtIntegrationTime.Location = new Point(340, 12);
            this.txtIntegrationTime.Name = "txtIntegrationTime";
            this.txtIntegrationTime.Size = new Size(120, 20);
            this.txtIntegrationTime.TabIndex = 11;
            this.txtIntegrationTime.ReadOnly = true;
            // 
            // lblSumPixelsCaption
            // 
            this.lblSumPixelsCaption.Location = new Point(196, 39);
            this.lblSumPixelsCaption.Name = "lblSumPixelsCaption";
            this.lblSumPixelsCaption.TabIndex = 12;
            this.lblSumPixelsCaption.Text = "Sum of pixels:";
            this.lblSumPixelsCaption.AutoSize = true;
            // 
            // lblSumPixels
            // 
            this.lblSumPixels.Location = new Point(340, 39);
            this.lblSumPixels.Name = "lblSumPixels";
            this.lblSumPixels.Size = new Size(120, 18);
            this.lblSumPixels.TabIndex = 13;
            this.lblSumPixels.Text = "";
            // 
            // lblGuideSumCaption
            // 
            this.lblGuideSumCaption.Location = new Point(196, 63);
            this.lblGuideSumCaption.Name = "lblGuideSumCaption";
            this.lblGuideSumCaption.TabIndex = 14;
            this.lblGuideSumCaption.Text = "Guide sum:";
            this.lblGuideSumCaption.AutoSize = true;
            // 
            // lblGuideSum
            // 
            this.lblGuideSum.Location = new Point(340, 63);
            this.lblGuideSum.Name = "lblGuideSum";
            this.lblGuideSum.Size = new Size(120, 18);
            this.lblGuideSum.TabIndex = 15;
            this.lblGuideSum.Text = "";
            // 
            // lblCrosshairsTempCaption
            // 
            this.lblCrosshairsTempCaption.Location = new Point(196, 87);
            this.lblCrosshairsTempCaption.Name = "lblCrosshairsTempCaption";
            this.lblCrosshairsTempCaption.TabIndex = 16;
            this.lblCrosshairsTempCaption.Text = "Crosshairs temperature:";
            this.lblCrosshairsTempCaption.AutoSize = true;
            // 
            // lblCrosshairsTemp
            // 
            this.lblCrosshairsTemp.Location = new Point(340, 87);
            this.lblCrosshairsTemp.Name = "lblCrosshairsTemp";
            this.lblCrosshairsTemp.Size = new Size(120, 18);
            this.lblCrosshairsTemp.TabIndex = 17;
            this.lblCrosshairsTemp.Text = "";
            // 
            // lblControlLoopActualCaption
            // 
            this.lblControlLoopActualCaption.Location = new Point(196, 111);
            this.lblControlLoopActualCaption.Name = "lblControlLoopActualCaption";
            this.lblControlLoopActualCaption.TabIndex = 18;
            this.lblControlLoopActualCaption.Text = "Control loop actual:";
            this.lblControlLoopActualCaption.AutoSize = true;
            // 
            // lblControlLoopActual
            // 
            this.lblControlLoopActual.Location = new Point(340, 111);
            this.lblControlLoopActual.Name = "lblControlLoopActual";
            this.lblControlLoopActual.Size = new Size(120, 18);
            this.lblControlLoopActual.TabIndex = 19;
            this.lblControlLoopActual.Text = "";
            // 
            // lblControlLoopSetpointCaption
            // 
            this.lblControlLoopSetpointCaption.Location = new Point(196, 135);
            this.lblControlLoopSetpointCaption.Name = "lblControlLoopSetpointCaption";
            this.lblControlLoopSetpointCaption.TabIndex = 20;
            this.lblControlLoopSetpointCaption.Text = "Control loop setpoint:";
            this.lblControlLoopSetpointCaption.AutoSize = true;
            // 
            // lblControlLoopSetpoint
            // 
            this.lblControlLoopSetpoint.Location = new Point(340, 135);
            this.lblControlLoopSetpoint.Name = "lblControlLoopSetpoint";
            this.lblControlLoopSetpoint.Size = new Size(120, 18);
            this.lblControlLoopSetpoint.TabIndex = 21;
            this.lblControlLoopSetpoint.Text = "";
            // 
            // lblNLC2ActualCaption
            // 
            this.lblNLC2ActualCaption.Location = new Point(196, 159);
            this.lblNLC2ActualCaption.Name = "lblNLC2ActualCaption";
            this.lblNLC2ActualCaption.TabIndex = 22;
            this.lblNLC2ActualCaption.Text = "NLC2 actual:";
            this.lblNLC2ActualCaption.AutoSize = true;
            // 
            // lblNLC2Actual
            // 
            this.lblNLC2Actual.Location = new Point(340, 159);
            this.lblNLC2Actual.Name = "lblNLC2Actual";
            this.lblNLC2Actual.Size = new Size(120, 18);
            this.lblNLC2Actual.TabIndex = 23;
            this.lblNLC2Actual.Text = "";
            // 
            // lblNLC2SetpointCaption
            // 
            this.lblNLC2SetpointCaption.Location = new Point(196, 183);
            this.lblNLC2SetpointCaption.Name = "lblNLC2SetpointCaption";
            this.lblNLC2SetpointCaption.TabIndex = 24;
            this.lblNLC2SetpointCaption.Text = "NLC2 setpoint:";
            this.lblNLC2SetpointCaption.AutoSize = true;
            // 
            // lblNLC2Setpoint
            // 
            this.lblNLC2Setpoint.Location = new Point(340, 183);
            this.lblNLC2Setpoint.Name = "lblNLC2Setpoint";
            this.lblNLC2Setpoint.Size = new Size(120, 18);
            this.lblNLC2Setpoint.TabIndex = 25;
            this.lblNLC2Setpoint.Text = "";
            // 
            // lblSubstrateCaption
            // 
            this.lblSubstrateCaption.Location = new Point(196, 207);
            this.lblSubstrateCaption.Name = "lblSubstrateCaption";
            this.lblSubstrateCaption.TabIndex = 26;
            this.lblSubstrateCaption.Text = "Substrate:";
            this.lblSubstrateCaption.AutoSize = true;
            // 
            // txtSubstrate
            // 
            this.txtSubstrate.Location = new Point(340, 204);
            this.txtSubstrate.Name = "txtSubstrate";
            this.txtSubstrate.Size = new Size(120, 20);
            this.txtSubstrate.TabIndex = 27;
            this.txtSubstrate.ReadOnly = true;
            // 
            // lblGuideTransferCyclesCaption
            // 
            this.lblGuideTransferCyclesCaption.Location = new Point(196, 231);
            this.lblGuideTransferCyclesCaption.Name = "lblGuideTransferCyclesCaption";
            this.lblGuideTransferCyclesCaption.TabIndex = 28;
            this.lblGuideTransferCyclesCaption.Text = "Guide transfer cycles:";
            this.lblGuideTransferCyclesCaption.AutoSize = true;
            // 
            // lblGuideTransferCycles
            // 
            this.lblGuideTransferCycles.Location = new Point(340, 231);
            this.lblGuideTransferCycles.Name = "lblGuideTransferCycles";
            this.lblGuideTransferCycles.Size = new Size(120, 18);
            this.lblGuideTransferCycles.TabIndex = 29;
            this.lblGuideTransferCycles.Text = "";
            // 
            // lblSceneTransferCyclesCaption
            // 
            this.lblSceneTransferCyclesCaption.Location = new Point(196, 255);
            this.lblSceneTransferCyclesCaption.Name = "lblSceneTransferCyclesCaption";
            this.lblSceneTransferCyclesCaption.TabIndex = 30;
            this.lblSceneTransferCyclesCaption.Text = "Scene transfer cycles:";
            this.lblSceneTransferCyclesCaption.AutoSize = true;
            // 
            // lblSceneTransferCycles
            // 
            this.lblSceneTransferCycles.Location = new Point(340, 255);
            this.lblSceneTransferCycles.Name = "lblSceneTransferCycles";
            this.lblSceneTransferCycles.Size = new Size(120, 18);
            this.lblSceneTransferCycles.TabIndex = 31;
            this.lblSceneTransferCycles.Text = "";
            // 
            // lblGainCoeffIndexCaption
            // 
            this.lblGainCoeffIndexCaption.Location = new Point(196, 279);
            this.lblGainCoeffIndexCaption.Name = "lblGainCoeffIndexCaption";
            this.lblGainCoeffIndexCaption.TabIndex = 32;
            this.lblGainCoeffIndexCaption.Text = "Gain coefficient index:";
            this.lblGainCoeffIndexCaption.AutoSize = true;
            // 
            // lblGainCoeffIndex
            // 
            this.lblGainCoeffIndex.Location = new Point(340, 279);
            this.lblGainCoeffIndex.Name = "lblGainCoeffIndex";
            this.lblGainCoeffIndex.Size = new Size(120, 18);
            this.lblGainCoeffIndex.TabIndex = 33;
            this.lblGainCoeffIndex.Text = "";
            // 
            // lblStrayEnergyCaption
            // 
            this.lblStrayEnergyCaption.Location = new Point(196, 303);
            this.lblStrayEnergyCaption.Name = "lblStrayEnergyCaption";
            this.lblStrayEnergyCaption.TabIndex = 34;
            this.lblStrayEnergyCaption.Text = "Stray energy:";
            this.lblStrayEnergyCaption.AutoSize = true;
            // 
            // lblStrayEnergy
            // 
            this.lblStrayEnergy.Location = new Point(340, 303);
            this.lblStrayEnergy.Name = "lblStrayEnergy";
            this.lblStrayEnergy.Size = new Size(120, 18);
            this.lblStrayEnergy.TabIndex = 35;
            this.lblStrayEnergy.Text = "";
            // 
            // lblBackgroundEnergyCaption
            // 
            this.lblBackgroundEnergyCaption.Location = new Point(196, 327);
            this.lblBackgroundEnergyCaption.Name = "lblBackgroundEnergyCaption";
            this.lblBackgroundEnergyCaption.TabIndex = 36;
            this.lblBackgroundEnergyCaption.Text = "Background energy:";
            this.lblBackgroundEnergyCaption.AutoSize = true;
            // 
            // lblBackgroundEnergy
            // 
            this.lblBackgroundEnergy.Location = new Point(340, 327);
            this.lblBackgroundEnergy.Name = "lblBackgroundEnergy";
            this.lblBackgroundEnergy.Size = new Size(120, 18);
            this.lblBackgroundEnergy.TabIndex = 37;
            this.lblBackgroundEnergy.Text = "";
            // 
            // lblSend
            // 
            this.lblSend.Location = new Point(12, 357);
            this.lblSend.Name = "lblSend";
            this.lblSend.TabIndex = 38;
            this.lblSend.Text = "Sent:";
            this.lblSend.AutoSize = true;
            // 
            // txtSend
            // 
            this.txtSend.Location = new Point(70, 354);
            this.txtSend.Name = "txtSend";
            this.txtSend.Size = new Size(390, 20);
            this.txtSend.TabIndex = 39;
            this.txtSend.ReadOnly = true;
            // 
            // lblReceive
            // 
            this.lblReceive.Location = new Point(12, 383);
            this.lblReceive.Name = "lblReceive";
            this.lblReceive.TabIndex = 40;
            this.lblReceive.Text = "Received:";
            this.lblReceive.AutoSize = true;
            // 
            // txtReceive
            // 
            this.txtReceive.Location = new Point(70, 380);
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.Size = new Size(390, 20);
            this.txtReceive.TabIndex = 41;
            this.txtReceive.ReadOnly = true;
            // 
            // vCalL3
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(472, 412);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnGetUserControl);
            this.Controls.Add(this.btnGetUserParameters);
            this.Controls.Add(this.btnGetPowerUserControl);
            this.Controls.Add(this.btnTouchup);
            this.Controls.Add(this.btnOpenShutter);
            this.Controls.Add(this.btnCloseShutter);
            this.Controls.Add(this.btnEnableAutoTouchup);
            this.Controls.Add(this.btnDisableAutoTouchup);
            this.Controls.Add(this.btnConfigureIntegrationLoop);
            this.Controls.Add(this.lblIntegrationTimeCaption);
            this.Controls.Add(this.txtIntegrationTime);
            this.Controls.Add(this.lblSumPixelsCaption);
            this.Controls.Add(this.lblSumPixels);
            this.Controls.Add(this.lblGuideSumCaption);
            this.Controls.Add(this.lblGuideSum);
            this.Controls.Add(this.lblCrosshairsTempCaption);
            this.Controls.Add(this.lblCrosshairsTemp);
            this.Controls.Add(this.lblControlLoopActualCaption);
            this.Controls.Add(this.lblControlLoopActual);
            this.Controls.Add(this.lblControlLoopSetpointCaption);
            this.Controls.Add(this.lblControlLoopSetpoint);
            this.Controls.Add(this.lblNLC2ActualCaption);
            this.Controls.Add(this.lblNLC2Actual);
            this.Controls.Add(this.lblNLC2SetpointCaption);
            this.Controls.Add(this.lblNLC2Setpoint);
            this.Controls.Add(this.lblSubstrateCaption);
            this.Controls.Add(this.txtSubstrate);
            this.Controls.Add(this.lblGuideTransferCyclesCaption);
            this.Controls.Add(this.lblGuideTransferCycles);
            this.Controls.Add(this.lblSceneTransferCyclesCaption);
            this.Controls.Add(this.lblSceneTransferCycles);
            this.Controls.Add(this.lblGainCoeffIndexCaption);
            this.Controls.Add(this.lblGainCoeffIndex);
            this.Controls.Add(this.lblStrayEnergyCaption);
            this.Controls.Add(this.lblStrayEnergy);
            this.Controls.Add(this.lblBackgroundEnergyCaption);
            this.Controls.Add(this.lblBackgroundEnergy);
            this.Controls.Add(this.lblSend);
            this.Controls.Add(this.txtSend);
            this.Controls.Add(this.lblReceive);
            this.Controls.Add(this.txtReceive);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vCalL3";
            this.FormClosing += new FormClosingEventHandler(this.vCalL3_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vCalL3_FormClosed);
            this.Load += new System.EventHandler(this.vCalL3_Load);
            this.KeyDown += new KeyEventHandler(this.vCalL3_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vCalL3_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
