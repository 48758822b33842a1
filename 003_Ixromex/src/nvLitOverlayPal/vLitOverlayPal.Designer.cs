using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvLitOverlayPal
{
    partial class vLitOverlayPal : Form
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
        private Label lblPalette;
        private PictureBox picPalette;
        private PictureBox picPaletteScale;
        private Label lblSlider;
        private PictureBox picSliderHi;
        private PictureBox picSliderLow;
        private PictureBox picSliderScale;
        private CheckBox chkAutoScaleEach;
        private Button btnAutoScale;
        private Button btnZoomIn;
        private Button btnZoomOut;

        private void InitializeComponent()
        {
            this.lblPalette = new Label();
            this.picPalette = new PictureBox();
            this.picPaletteScale = new PictureBox();
            this.lblSlider = new Label();
            this.picSliderHi = new PictureBox();
            this.picSliderLow = new PictureBox();
            this.picSliderScale = new PictureBox();
            this.chkAutoScaleEach = new CheckBox();
            this.btnAutoScale = new Button();
            this.btnZoomIn = new Button();
            this.btnZoomOut = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picPalette)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPaletteScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderScale)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPalette
            // 
            this.lblPalette.Location = new Point(12, 8);
            this.lblPalette.Name = "lblPalette";
            this.lblPalette.TabIndex = 0;
            this.lblPalette.Text = "Overlay palette";
            this.lblPalette.AutoSize = true;
            // 
            // picPalette
            // 
            this.picPalette.Location = new Point(12, 38);
            this.picPalette.Name = "picPalette";
            this.picPalette.Size = new Size(20, 280);
            this.picPalette.TabIndex = 1;
            this.picPalette.BorderStyle = BorderStyle.FixedSingle;
            // 
            // picPaletteScale
            // 
            this.picPaletteScale.Location = new Point(34, 28);
            this.picPaletteScale.Name = "picPaletteScale";
            this.picPaletteScale.Size = new Size(60, 300);
            this.picPaletteScale.TabIndex = 2;
            // 
            // lblSlider
            // 
            this.lblSlider.Location = new Point(110, 8);
            this.lblSlider.Name = "lblSlider";
            this.lblSlider.TabIndex = 3;
            this.lblSlider.Text = "Palette range";
            this.lblSlider.AutoSize = true;
            // 
            // picSliderHi
            // 
            this.picSliderHi.Location = new Point(110, 28);
            this.picSliderHi.Name = "picSliderHi";
            this.picSliderHi.Size = new Size(40, 8);
            this.picSliderHi.TabIndex = 4;
            this.picSliderHi.BackColor = Color.Red;
            this.picSliderHi.Cursor = Cursors.SizeNS;
            this.picSliderHi.MouseDown += new MouseEventHandler(this.picSliderHi_MouseDown);
            this.picSliderHi.MouseMove += new MouseEventHandler(this.picSliderHi_MouseMove);
            // 
            // picSliderLow
            // 
            this.picSliderLow.Location = new Point(110, 320);
            this.picSliderLow.Name = "picSliderLow";
            this.picSliderLow.Size = new Size(40, 8);
            this.picSliderLow.TabIndex = 5;
            this.picSliderLow.BackColor = Color.Blue;
            this.picSliderLow.Cursor = Cursors.SizeNS;
            this.picSliderLow.MouseDown += new MouseEventHandler(this.picSliderLow_MouseDown);
            this.picSliderLow.MouseMove += new MouseEventHandler(this.picSliderLow_MouseMove);
            // 
            // picSliderScale
            // 
            this.picSliderScale.Location = new Point(152, 28);
            this.picSliderScale.Name = "picSliderScale";
            this.picSliderScale.Size = new Size(60, 300);
            this.picSliderScale.TabIndex = 6;
            // 
            // chkAutoScaleEach
            // 
            this.chkAutoScaleEach.Location = new Point(12, 338);
            this.chkAutoScaleEach.Name = "chkAutoScaleEach";
            this.chkAutoScaleEach.Size = new Size(200, 20);
            this.chkAutoScaleEach.TabIndex = 7;
            this.chkAutoScaleEach.Text = "Auto scale each image";
            this.chkAutoScaleEach.AutoCheck = false;
            this.chkAutoScaleEach.Click += new System.EventHandler(this.chkAutoScaleEach_Click);
            // 
            // btnAutoScale
            // 
            this.btnAutoScale.Location = new Point(12, 364);
            this.btnAutoScale.Name = "btnAutoScale";
            this.btnAutoScale.Size = new Size(64, 23);
            this.btnAutoScale.TabIndex = 8;
            this.btnAutoScale.Text = "Auto Scale";
            this.btnAutoScale.UseVisualStyleBackColor = true;
            this.btnAutoScale.Click += new System.EventHandler(this.btnAutoScale_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Location = new Point(82, 364);
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Size = new Size(64, 23);
            this.btnZoomIn.TabIndex = 9;
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Location = new Point(152, 364);
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Size = new Size(64, 23);
            this.btnZoomOut.TabIndex = 10;
            this.btnZoomOut.Text = "Zoom Out";
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // vLitOverlayPal
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(226, 398);
            this.Controls.Add(this.lblPalette);
            this.Controls.Add(this.picPalette);
            this.Controls.Add(this.picPaletteScale);
            this.Controls.Add(this.lblSlider);
            this.Controls.Add(this.picSliderHi);
            this.Controls.Add(this.picSliderLow);
            this.Controls.Add(this.picSliderScale);
            this.Controls.Add(this.chkAutoScaleEach);
            this.Controls.Add(this.btnAutoScale);
            this.Controls.Add(this.btnZoomIn);
            this.Controls.Add(this.btnZoomOut);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Name = "vLitOverlayPal";
            this.FormClosing += new FormClosingEventHandler(this.vLitOverlayPal_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vLitOverlayPal_FormClosed);
            this.Load += new System.EventHandler(this.vLitOverlayPal_Load);
            this.KeyDown += new KeyEventHandler(this.vLitOverlayPal_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vLitOverlayPal_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.picPalette)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPaletteScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSliderScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
