using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvLensCorrect
{
    partial class vLensCorrect : Form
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
        private CheckBox chkCorrectEnable;
        private Label lblCenterRadiusEnd;
        private NumericUpDown nudCenterRadiusEnd;
        private Label lblCenterCorrection;
        private NumericUpDown nudCenterCorrection;
        private Label lblRadialCorrection;
        private NumericUpDown nudRadialCorrection;
        private Label lblEdgeWidth;
        private NumericUpDown nudEdgeWidth;
        private Label lblEdgeHeight;
        private NumericUpDown nudEdgeHeight;
        private Label lblEdgeCorrection;
        private NumericUpDown nudEdgeCorrection;
        private Label lblCornerRadiusStart;
        private NumericUpDown nudCornerRadiusStart;
        private Label lblCornerCorrection;
        private NumericUpDown nudCornerCorrection;
        private Button btnCalcCorrection;

        private void InitializeComponent()
        {
            this.chkCorrectEnable = new CheckBox();
            this.lblCenterRadiusEnd = new Label();
            this.nudCenterRadiusEnd = new NumericUpDown();
            this.lblCenterCorrection = new Label();
            this.nudCenterCorrection = new NumericUpDown();
            this.lblRadialCorrection = new Label();
            this.nudRadialCorrection = new NumericUpDown();
            this.lblEdgeWidth = new Label();
            this.nudEdgeWidth = new NumericUpDown();
            this.lblEdgeHeight = new Label();
            this.nudEdgeHeight = new NumericUpDown();
            this.lblEdgeCorrection = new Label();
            this.nudEdgeCorrection = new NumericUpDown();
            this.lblCornerRadiusStart = new Label();
            this.nudCornerRadiusStart = new NumericUpDown();
            this.lblCornerCorrection = new Label();
            this.nudCornerCorrection = new NumericUpDown();
            this.btnCalcCorrection = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudCenterRadiusEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCenterCorrection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadialCorrection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEdgeWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEdgeHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEdgeCorrection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCornerRadiusStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCornerCorrection)).BeginInit();
            this.SuspendLayout();
            // 
            // chkCorrectEnable
            // 
            this.chkCorrectEnable.Location = new Point(12, 12);
            this.chkCorrectEnable.Name = "chkCorrectEnable";
            this.chkCorrectEnable.Size = new Size(250, 20);
            this.chkCorrectEnable.TabIndex = 0;
            this.chkCorrectEnable.Text = "Enable lens correction";
            this.chkCorrectEnable.AutoCheck = false;
            this.chkCorrectEnable.Click += new System.EventHandler(this.chkCorrectEnable_Click);
            // 
            // lblCenterRadiusEnd
            // 
            this.lblCenterRadiusEnd.Location = new Point(12, 44);
            this.lblCenterRadiusEnd.Name = "lblCenterRadiusEnd";
            this.lblCenterRadiusEnd.TabIndex = 1;
            this.lblCenterRadiusEnd.Text = "Center radius end (pixels):";
            this.lblCenterRadiusEnd.AutoSize = true;
            // 
            // nudCenterRadiusEnd
            // 
            this.nudCenterRadiusEnd.Location = new Point(190, 42);
            this.nudCenterRadiusEnd.Name = "nudCenterRadiusEnd";
            this.nudCenterRadiusEnd.Size = new Size(100, 20);
            this.nudCenterRadiusEnd.TabIndex = 2;
            this.nudCenterRadiusEnd.ValueChanged += new System.EventHandler(this.nudCenterRadiusEnd_ValueChanged);
            // 
            // lblCenterCorrection
            // 
            this.lblCenterCorrection.Location = new Point(12, 70);
            this.lblCenterCorrection.Name = "lblCenterCorrection";
            this.lblCenterCorrection.TabIndex = 3;
            this.lblCenterCorrection.Text = "Center correction (C):";
            this.lblCenterCorrection.AutoSize = true;
            // 
            // nudCenterCorrection
            // 
            this.nudCenterCorrection.Location = new Point(190, 68);
            this.nudCenterCorrection.Name = "nudCenterCorrection";
            this.nudCenterCorrection.Size = new Size(100, 20);
            this.nudCenterCorrection.TabIndex = 4;
            this.nudCenterCorrection.ValueChanged += new System.EventHandler(this.nudCenterCorrection_ValueChanged);
            // 
            // lblRadialCorrection
            // 
            this.lblRadialCorrection.Location = new Point(12, 96);
            this.lblRadialCorrection.Name = "lblRadialCorrection";
            this.lblRadialCorrection.TabIndex = 5;
            this.lblRadialCorrection.Text = "Radial correction (C):";
            this.lblRadialCorrection.AutoSize = true;
            // 
            // nudRadialCorrection
            // 
            this.nudRadialCorrection.Location = new Point(190, 94);
            this.nudRadialCorrection.Name = "nudRadialCorrection";
            this.nudRadialCorrection.Size = new Size(100, 20);
            this.nudRadialCorrection.TabIndex = 6;
            this.nudRadialCorrection.ValueChanged += new System.EventHandler(this.nudRadialCorrection_ValueChanged);
            // 
            // lblEdgeWidth
            // 
            this.lblEdgeWidth.Location = new Point(12, 122);
            this.lblEdgeWidth.Name = "lblEdgeWidth";
            this.lblEdgeWidth.TabIndex = 7;
            this.lblEdgeWidth.Text = "Edge width (pixels):";
            this.lblEdgeWidth.AutoSize = true;
            // 
            // nudEdgeWidth
            // 
            this.nudEdgeWidth.Location = new Point(190, 120);
            this.nudEdgeWidth.Name = "nudEdgeWidth";
            this.nudEdgeWidth.Size = new Size(100, 20);
            this.nudEdgeWidth.TabIndex = 8;
            this.nudEdgeWidth.ValueChanged += new System.EventHandler(this.nudEdgeWidth_ValueChanged);
            // 
            // lblEdgeHeight
            // 
            this.lblEdgeHeight.Location = new Point(12, 148);
            this.lblEdgeHeight.Name = "lblEdgeHeight";
            this.lblEdgeHeight.TabIndex = 9;
            this.lblEdgeHeight.Text = "Edge height (pixels):";
            this.lblEdgeHeight.AutoSize = true;
            // 
            // nudEdgeHeight
            // 
            this.nudEdgeHeight.Location = new Point(190, 146);
            this.nudEdgeHeight.Name = "nudEdgeHeight";
            this.nudEdgeHeight.Size = new Size(100, 20);
            this.nudEdgeHeight.TabIndex = 10;
            this.nudEdgeHeight.ValueChanged += new System.EventHandler(this.nudEdgeHeight_ValueChanged);
            // 
            // lblEdgeCorrection
            // 
            this.lblEdgeCorrection.Location = new Point(12, 174);
            this.lblEdgeCorrection.Name = "lblEdgeCorrection";
            this.lblEdgeCorrection.TabIndex = 11;
            this.lblEdgeCorrection.Text = "Edge correction (C):";
            this.lblEdgeCorrection.AutoSize = true;
            // 
            // nudEdgeCorrection
            // 
            this.nudEdgeCorrection.Location = new Point(190, 172);
            this.nudEdgeCorrection.Name = "nudEdgeCorrection";
            this.nudEdgeCorrection.Size = new Size(100, 20);
            this.nudEdgeCorrection.TabIndex = 12;
            this.nudEdgeCorrection.ValueChanged += new System.EventHandler(this.nudEdgeCorrection_ValueChanged);
            // 
            // lblCornerRadiusStart
            // 
            this.lblCornerRadiusStart.Location = new Point(12, 200);
            this.lblCornerRadiusStart.Name = "lblCornerRadiusStart";
            this.lblCornerRadiusStart.TabIndex = 13;
            this.lblCornerRadiusStart.Text = "Corner radius start (pixels):";
            this.lblCornerRadiusStart.AutoSize = true;
            // 
            // nudCornerRadiusStart
            // 
            this.nudCornerRadiusStart.Location = new Point(190, 198);
            this.nudCornerRadiusStart.Name = "nudCornerRadiusStart";
            this.nudCornerRadiusStart.Size = new Size(100, 20);
            this.nudCornerRadiusStart.TabIndex = 14;
            this.nudCornerRadiusStart.ValueChanged += new System.EventHandler(this.nudCornerRadiusStart_ValueChanged);
            // 
            // lblCornerCorrection
            // 
            this.lblCornerCorrection.Location = new Point(12, 226);
            this.lblCornerCorrection.Name = "lblCornerCorrection";
            this.lblCornerCorrection.TabIndex = 15;
            this.lblCornerCorrection.Text = "Corner correction (C):";
            this.lblCornerCorrection.AutoSize = true;
            // 
            // nudCornerCorrection
            // 
            this.nudCornerCorrection.Location = new Point(190, 224);
            this.nudCornerCorrection.Name = "nudCornerCorrection";
            this.nudCornerCorrection.Size = new Size(100, 20);
            this.nudCornerCorrection.TabIndex = 16;
            this.nudCornerCorrection.ValueChanged += new System.EventHandler(this.nudCornerCorrection_ValueChanged);
            // 
            // btnCalcCorrection
            // 
            this.btnCalcCorrection.Location = new Point(12, 256);
            this.btnCalcCorrection.Name = "btnCalcCorrection";
            this.btnCalcCorrection.Size = new Size(100, 23);
            this.btnCalcCorrection.TabIndex = 17;
            this.btnCalcCorrection.Text = "Calculate";
            this.btnCalcCorrection.UseVisualStyleBackColor = true;
            this.btnCalcCorrection.Click += new System.EventHandler(this.btnCalcCorrection_Click);
            // 
            // vLensCorrect
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(304, 290);
            this.Controls.Add(this.chkCorrectEnable);
            this.Controls.Add(this.lblCenterRadiusEnd);
            this.Controls.Add(this.nudCenterRadiusEnd);
            this.Controls.Add(this.lblCenterCorrection);
            this.Controls.Add(this.nudCenterCorrection);
            this.Controls.Add(this.lblRadialCorrection);
            this.Controls.Add(this.nudRadialCorrection);
            this.Controls.Add(this.lblEdgeWidth);
            this.Controls.Add(this.nudEdgeWidth);
            this.Controls.Add(this.lblEdgeHeight);
            this.Controls.Add(this.nudEdgeHeight);
            this.Controls.Add(this.lblEdgeCorrection);
            this.Controls.Add(this.nudEdgeCorrection);
            this.Controls.Add(this.lblCornerRadiusStart);
            this.Controls.Add(this.nudCornerRadiusStart);
            this.Controls.Add(this.lblCornerCorrection);
            this.Controls.Add(this.nudCornerCorrection);
            this.Controls.Add(this.btnCalcCorrection);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vLensCorrect";
            this.FormClosing += new FormClosingEventHandler(this.vLensCorrect_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vLensCorrect_FormClosed);
            this.Load += new System.EventHandler(this.vLensCorrect_Load);
            this.KeyDown += new KeyEventHandler(this.vLensCorrect_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vLensCorrect_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudCenterRadiusEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCenterCorrection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadialCorrection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEdgeWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEdgeHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEdgeCorrection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCornerRadiusStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCornerCorrection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
