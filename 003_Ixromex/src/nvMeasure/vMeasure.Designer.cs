using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvMeasure
{
    partial class vMeasure : Form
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
        private Label lblPixelSize;
        private NumericUpDown nudPixelSize;
        private Label lblHint;
        private GroupBox grpCursor;
        private Label lblDistXCaption;
        private Label lblDistX;
        private Label lblDistYCaption;
        private Label lblDistY;
        private Label lblDistCaption;
        private Label lblDist;
        private GroupBox grpClick;
        private Label lblClickDistXCaption;
        private Label lblClickDistX;
        private Label lblClickDistYCaption;
        private Label lblClickDistY;
        private Label lblClickDistCaption;
        private Label lblClickDist;
        private Button btnSettings;

        private void InitializeComponent()
        {
            this.lblPixelSize = new Label();
            this.nudPixelSize = new NumericUpDown();
            this.lblHint = new Label();
            this.grpCursor = new GroupBox();
            this.lblDistXCaption = new Label();
            this.lblDistX = new Label();
            this.lblDistYCaption = new Label();
            this.lblDistY = new Label();
            this.lblDistCaption = new Label();
            this.lblDist = new Label();
            this.grpClick = new GroupBox();
            this.lblClickDistXCaption = new Label();
            this.lblClickDistX = new Label();
            this.lblClickDistYCaption = new Label();
            this.lblClickDistY = new Label();
            this.lblClickDistCaption = new Label();
            this.lblClickDist = new Label();
            this.btnSettings = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudPixelSize)).BeginInit();
            this.grpCursor.SuspendLayout();
            this.grpClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPixelSize
            // 
            this.lblPixelSize.Location = new Point(12, 14);
            this.lblPixelSize.Name = "lblPixelSize";
            this.lblPixelSize.TabIndex = 0;
            this.lblPixelSize.Text = "Pixel size (um):";
            this.lblPixelSize.AutoSize = true;
            // 
            // nudPixelSize
            // 
            this.nudPixelSize.Location = new Point(120, 12);
            this.nudPixelSize.Name = "nudPixelSize";
            this.nudPixelSize.Size = new Size(90, 20);
            this.nudPixelSize.TabIndex = 1;
            this.nudPixelSize.DecimalPlaces = 2;
            this.nudPixelSize.Increment = 0.1M;
            this.nudPixelSize.ValueChanged += new System.EventHandler(this.nudPixelSize_ValueChanged);
            // 
            // lblHint
            // 
            this.lblHint.Location = new Point(12, 44);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new Size(300, 30);
            this.lblHint.TabIndex = 2;
            this.lblHint.Text = "Draw a point region, then move the cursor over the image.";
            // 
            // grpCursor
            // 
            this.grpCursor.Location = new Point(12, 44);
            this.grpCursor.Name = "grpCursor";
            this.grpCursor.Size = new Size(300, 92);
            this.grpCursor.TabIndex = 3;
            this.grpCursor.Text = "Cursor distance from the point region";
            this.grpCursor.Controls.Add(this.lblDistXCaption);
            this.grpCursor.Controls.Add(this.lblDistX);
            this.grpCursor.Controls.Add(this.lblDistYCaption);
            this.grpCursor.Controls.Add(this.lblDistY);
            this.grpCursor.Controls.Add(this.lblDistCaption);
            this.grpCursor.Controls.Add(this.lblDist);
            // 
            // lblDistXCaption
            // 
            this.lblDistXCaption.Location = new Point(10, 20);
            this.lblDistXCaption.Name = "lblDistXCaption";
            this.lblDistXCaption.TabIndex = 4;
            this.lblDistXCaption.Text = "X:";
            this.lblDistXCaption.AutoSize = true;
            // 
            // lblDistX
            // 
            this.lblDistX.Location = new Point(40, 20);
            this.lblDistX.Name = "lblDistX";
            this.lblDistX.Size = new Size(250, 18);
            this.lblDistX.TabIndex = 5;
            this.lblDistX.Text = "";
            // 
            // lblDistYCaption
            // 
            this.lblDistYCaption.Location = new Point(10, 42);
            this.lblDistYCaption.Name = "lblDistYCaption";
            this.lblDistYCaption.TabIndex = 6;
            this.lblDistYCaption.Text = "Y:";
            this.lblDistYCaption.AutoSize = true;
            // 
            // lblDistY
            // 
            this.lblDistY.Location = new Point(40, 42);
            this.lblDistY.Name = "lblDistY";
            this.lblDistY.Size = new Size(250, 18);
            this.lblDistY.TabIndex = 7;
            this.lblDistY.Text = "";
            // 
            // lblDistCaption
            // 
            this.lblDistCaption.Location = new Point(10, 64);
            this.lblDistCaption.Name = "lblDistCaption";
            this.lblDistCaption.TabIndex = 8;
            this.lblDistCaption.Text = "Distance:";
            this.lblDistCaption.AutoSize = true;
            // 
            // lblDist
            // 
            this.lblDist.Location = new Point(70, 64);
            this.lblDist.Name = "lblDist";
            this.lblDist.Size = new Size(220, 18);
            this.lblDist.TabIndex = 9;
            this.lblDist.Text = "";
            // 
            // grpClick
            // 
            this.grpClick.Location = new Point(12, 142);
            this.grpClick.Name = "grpClick";
            this.grpClick.Size = new Size(300, 92);
            this.grpClick.TabIndex = 10;
            this.grpClick.Text = "At the last click";
            this.grpClick.Controls.Add(this.lblClickDistXCaption);
            this.grpClick.Controls.Add(this.lblClickDistX);
            this.grpClick.Controls.Add(this.lblClickDistYCaption);
            this.grpClick.Controls.Add(this.lblClickDistY);
            this.grpClick.Controls.Add(this.lblClickDistCaption);
            this.grpClick.Controls.Add(this.lblClickDist);
            // 
            // lblClickDistXCaption
            // 
            this.lblClickDistXCaption.Location = new Point(10, 20);
            this.lblClickDistXCaption.Name = "lblClickDistXCaption";
            this.lblClickDistXCaption.TabIndex = 11;
            this.lblClickDistXCaption.Text = "X:";
            this.lblClickDistXCaption.AutoSize = true;
            // 
            // lblClickDistX
            // 
            this.lblClickDistX.Location = new Point(40, 20);
            this.lblClickDistX.Name = "lblClickDistX";
            this.lblClickDistX.Size = new Size(250, 18);
            this.lblClickDistX.TabIndex = 12;
            this.lblClickDistX.Text = "";
            // 
            // lblClickDistYCaption
            // 
            this.lblClickDistYCaption.Location = new Point(10, 42);
            this.lblClickDistYCaption.Name = "lblClickDistYCaption";
            this.lblClickDistYCaption.TabIndex = 13;
            this.lblClickDistYCaption.Text = "Y:";
            this.lblClickDistYCaption.AutoSize = true;
            // 
            // lblClickDistY
            // 
            this.lblClickDistY.Location = new Point(40, 42);
            this.lblClickDistY.Name = "lblClickDistY";
            this.lblClickDistY.Size = new Size(250, 18);
            this.lblClickDistY.TabIndex = 14;
            this.lblClickDistY.Text = "";
            // 
            // lblClickDistCaption
            // 
            this.lblClickDistCaption.Location = new Point(10, 64);
            this.lblClickDistCaption.Name = "lblClickDistCaption";
            this.lblClickDistCaption.TabIndex = 15;
            this.lblClickDistCaption.Text = "Distance:";
            this.lblClickDistCaption.AutoSize = true;
            // 
            // lblClickDist
            // 
            this.lblClickDist.Location = new Point(70, 64);
            this.lblClickDist.Name = "lblClickDist";
            this.lblClickDist.Size = new Size(220, 18);
            this.lblClickDist.TabIndex = 16;
            this.lblClickDist.Text = "";
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new Point(222, 10);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new Size(90, 23);
            this.btnSettings.TabIndex = 17;
            this.btnSettings.Text = "Settings";
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // vMeasure
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 246);
            this.Controls.Add(this.lblPixelSize);
            this.Controls.Add(this.nudPixelSize);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.grpCursor);
            this.Controls.Add(this.grpClick);
            this.Controls.Add(this.btnSettings);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vMeasure";
            this.FormClosing += new FormClosingEventHandler(this.vMeasure_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vMeasure_FormClosed);
            this.Load += new System.EventHandler(this.vMeasure_Load);
            this.KeyDown += new KeyEventHandler(this.vMeasure_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vMeasure_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.nudPixelSize)).EndInit();
            this.grpCursor.ResumeLayout(false);
            this.grpClick.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
