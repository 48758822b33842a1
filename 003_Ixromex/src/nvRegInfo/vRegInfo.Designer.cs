using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvRegInfo
{
    partial class vRegInfo : Form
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
        private Label lblTypeCaption;
        private Label lblType;
        private Label cboPositionCaption;
        private ComboBox cboPosition;
        private Label lblLineLengthCaption;
        private Label lblLineLength;
        private Label lblRectWidthCaption;
        private Label lblRectWidth;
        private Label lblRectHeightCaption;
        private Label lblRectHeight;
        private Label lblAngleCaption;
        private Label lblAngle;
        private Label lblRadiusXCaption;
        private Label lblRadiusX;
        private Label lblRadiusYCaption;
        private Label lblRadiusY;
        private Label lblStdDevCaption;
        private Label lblStdDev;

        private void InitializeComponent()
        {
            this.lblTypeCaption = new Label();
            this.lblType = new Label();
            this.cboPositionCaption = new Label();
            this.cboPosition = new ComboBox();
            this.lblLineLengthCaption = new Label();
            this.lblLineLength = new Label();
            this.lblRectWidthCaption = new Label();
            this.lblRectWidth = new Label();
            this.lblRectHeightCaption = new Label();
            this.lblRectHeight = new Label();
            this.lblAngleCaption = new Label();
            this.lblAngle = new Label();
            this.lblRadiusXCaption = new Label();
            this.lblRadiusX = new Label();
            this.lblRadiusYCaption = new Label();
            this.lblRadiusY = new Label();
            this.lblStdDevCaption = new Label();
            this.lblStdDev = new Label();
            this.SuspendLayout();
            // 
            // lblTypeCaption
            // 
            this.lblTypeCaption.Location = new Point(12, 14);
            this.lblTypeCaption.Name = "lblTypeCaption";
            this.lblTypeCaption.TabIndex = 0;
            this.lblTypeCaption.Text = "Type:";
            this.lblTypeCaption.AutoSize = true;
            // 
            // lblType
            // 
            this.lblType.Location = new Point(130, 14);
            this.lblType.Name = "lblType";
            this.lblType.Size = new Size(170, 18);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "";
            // 
            // cboPositionCaption
            // 
            this.cboPositionCaption.Location = new Point(12, 40);
            this.cboPositionCaption.Name = "cboPositionCaption";
            this.cboPositionCaption.TabIndex = 2;
            this.cboPositionCaption.Text = "Position:";
            this.cboPositionCaption.AutoSize = true;
            // 
            // cboPosition
            // 
            this.cboPosition.Location = new Point(130, 38);
            this.cboPosition.Name = "cboPosition";
            this.cboPosition.Size = new Size(170, 21);
            this.cboPosition.TabIndex = 3;
            this.cboPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // lblLineLengthCaption
            // 
            this.lblLineLengthCaption.Location = new Point(12, 66);
            this.lblLineLengthCaption.Name = "lblLineLengthCaption";
            this.lblLineLengthCaption.TabIndex = 4;
            this.lblLineLengthCaption.Text = "Line length:";
            this.lblLineLengthCaption.AutoSize = true;
            // 
            // lblLineLength
            // 
            this.lblLineLength.Location = new Point(130, 66);
            this.lblLineLength.Name = "lblLineLength";
            this.lblLineLength.Size = new Size(170, 18);
            this.lblLineLength.TabIndex = 5;
            this.lblLineLength.Text = "";
            // 
            // lblRectWidthCaption
            // 
            this.lblRectWidthCaption.Location = new Point(12, 92);
            this.lblRectWidthCaption.Name = "lblRectWidthCaption";
            this.lblRectWidthCaption.TabIndex = 6;
            this.lblRectWidthCaption.Text = "Rectangle width:";
            this.lblRectWidthCaption.AutoSize = true;
            // 
            // lblRectWidth
            // 
            this.lblRectWidth.Location = new Point(130, 92);
            this.lblRectWidth.Name = "lblRectWidth";
            this.lblRectWidth.Size = new Size(170, 18);
            this.lblRectWidth.TabIndex = 7;
            this.lblRectWidth.Text = "";
            // 
            // lblRectHeightCaption
            // 
            this.lblRectHeightCaption.Location = new Point(12, 118);
            this.lblRectHeightCaption.Name = "lblRectHeightCaption";
            this.lblRectHeightCaption.TabIndex = 8;
            this.lblRectHeightCaption.Text = "Rectangle height:";
            this.lblRectHeightCaption.AutoSize = true;
            // 
            // lblRectHeight
            // 
            this.lblRectHeight.Location = new Point(130, 118);
            this.lblRectHeight.Name = "lblRectHeight";
            this.lblRectHeight.Size = new Size(170, 18);
            this.lblRectHeight.TabIndex = 9;
            this.lblRectHeight.Text = "";
            // 
            // lblAngleCaption
            // 
            this.lblAngleCaption.Location = new Point(12, 144);
            this.lblAngleCaption.Name = "lblAngleCaption";
            this.lblAngleCaption.TabIndex = 10;
            this.lblAngleCaption.Text = "Angle:";
            this.lblAngleCaption.AutoSize = true;
            // 
            // lblAngle
            // 
            this.lblAngle.Location = new Point(130, 144);
            this.lblAngle.Name = "lblAngle";
            this.lblAngle.Size = new Size(170, 18);
            this.lblAngle.TabIndex = 11;
            this.lblAngle.Text = "";
            // 
            // lblRadiusXCaption
            // 
            this.lblRadiusXCaption.Location = new Point(12, 170);
            this.lblRadiusXCaption.Name = "lblRadiusXCaption";
            this.lblRadiusXCaption.TabIndex = 12;
            this.lblRadiusXCaption.Text = "Radius X:";
            this.lblRadiusXCaption.AutoSize = true;
            // 
            // lblRadiusX
            // 
            this.lblRadiusX.Location = new Point(130, 170);
            this.lblRadiusX.Name = "lblRadiusX";
            this.lblRadiusX.Size = new Size(170, 18);
            this.lblRadiusX.TabIndex = 13;
            this.lblRadiusX.Text = "";
            // 
            // lblRadiusYCaption
            // 
            this.lblRadiusYCaption.Location = new Point(12, 196);
            this.lblRadiusYCaption.Name = "lblRadiusYCaption";
            this.lblRadiusYCaption.TabIndex = 14;
            this.lblRadiusYCaption.Text = "Radius Y:";
            this.lblRadiusYCaption.AutoSize = true;
            // 
            // lblRadiusY
            // 
            this.lblRadiusY.Location = new Point(130, 196);
            this.lblRadiusY.Name = "lblRadiusY";
            this.lblRadiusY.Size = new Size(170, 18);
            this.lblRadiusY.TabIndex = 15;
            this.lblRadiusY.Text = "";
            // 
            // lblStdDevCaption
            // 
            this.lblStdDevCaption.Location = new Point(12, 222);
            this.lblStdDevCaption.Name = "lblStdDevCaption";
            this.lblStdDevCaption.TabIndex = 16;
            this.lblStdDevCaption.Text = "Standard deviation:";
            this.lblStdDevCaption.AutoSize = true;
            // 
            // lblStdDev
            // 
            this.lblStdDev.Location = new Point(130, 222);
            this.lblStdDev.Name = "lblStdDev";
            this.lblStdDev.Size = new Size(170, 18);
            this.lblStdDev.TabIndex = 17;
            this.lblStdDev.Text = "";
            // 
            // vRegInfo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(312, 246);
            this.Controls.Add(this.lblTypeCaption);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboPositionCaption);
            this.Controls.Add(this.cboPosition);
            this.Controls.Add(this.lblLineLengthCaption);
            this.Controls.Add(this.lblLineLength);
            this.Controls.Add(this.lblRectWidthCaption);
            this.Controls.Add(this.lblRectWidth);
            this.Controls.Add(this.lblRectHeightCaption);
            this.Controls.Add(this.lblRectHeight);
            this.Controls.Add(this.lblAngleCaption);
            this.Controls.Add(this.lblAngle);
            this.Controls.Add(this.lblRadiusXCaption);
            this.Controls.Add(this.lblRadiusX);
            this.Controls.Add(this.lblRadiusYCaption);
            this.Controls.Add(this.lblRadiusY);
            this.Controls.Add(this.lblStdDevCaption);
            this.Controls.Add(this.lblStdDev);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vRegInfo";
            this.FormClosing += new FormClosingEventHandler(this.vRegInfo_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vRegInfo_FormClosed);
            this.Load += new System.EventHandler(this.vRegInfo_Load);
            this.KeyDown += new KeyEventHandler(this.vRegInfo_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vRegInfo_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
