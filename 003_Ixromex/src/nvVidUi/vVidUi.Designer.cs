using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvVidUi
{
    partial class vVidUi : Form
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
        private Panel panDisplay;
        private Panel staVidUi;
        private ToolStrip tstVidUi;
        private MenuStrip mstVidUi;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExport;
        private ToolStripMenuItem mnuPrint;
        private ToolStripMenuItem mnuPrintPreview;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuSetup;
        private ToolStripMenuItem mnuVideoSettings;
        private ToolStripMenuItem mnuGenicam;
        private ToolStripButton btnCapture;
        private ToolStripButton btnLargeImageSize;
        private ToolStripButton btnPointer;
        private ToolStripButton btnZoomIn;
        private ToolStripButton btnZoomOut;
        private ToolStripButton btnZoomOutFull;
        private ToolStripButton btnPan;
        private ContextMenuStrip cmsVidUi;
        private ToolStripMenuItem cmsLargeImageSize;
        private Label lblGeniType;
        private ComboBox cboGeniType;
        private Label lblGeniIndex;
        private ComboBox cboGeniIndex;
        private Label lblZoom;
        private Label lblExposure;
        private TrackBar trbExposure;

        private void InitializeComponent()
        {
            this.panDisplay = new Panel();
            this.staVidUi = new Panel();
            this.tstVidUi = new ToolStrip();
            this.mstVidUi = new MenuStrip();
            this.mnuFile = new ToolStripMenuItem();
            this.mnuExport = new ToolStripMenuItem();
            this.mnuPrint = new ToolStripMenuItem();
            this.mnuPrintPreview = new ToolStripMenuItem();
            this.mnuExit = new ToolStripMenuItem();
            this.mnuSetup = new ToolStripMenuItem();
            this.mnuVideoSettings = new ToolStripMenuItem();
            this.mnuGenicam = new ToolStripMenuItem();
            this.btnCapture = new ToolStripButton();
            this.btnLargeImageSize = new ToolStripButton();
            this.btnPointer = new ToolStripButton();
            this.btnZoomIn = new ToolStripButton();
            this.btnZoomOut = new ToolStripButton();
            this.btnZoomOutFull = new ToolStripButton();
            this.btnPan = new ToolStripButton();
            this.cmsVidUi = new ContextMenuStrip();
            this.cmsLargeImageSize = new ToolStripMenuItem();
            this.lblGeniType = new Label();
            this.cboGeniType = new ComboBox();
            this.lblGeniIndex = new Label();
            this.cboGeniIndex = new ComboBox();
            this.lblZoom = new Label();
            this.lblExposure = new Label();
            this.trbExposure = new TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.trbExposure)).BeginInit();
            this.panDisplay.SuspendLayout();
            this.staVidUi.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDisplay
            // 
            this.panDisplay.Location = new Point(0, 49);
            this.panDisplay.Name = "panDisplay";
            this.panDisplay.Size = new Size(640, 480);
            this.panDisplay.TabIndex = 0;
            this.panDisplay.BackColor = Color.Black;
            this.panDisplay.ContextMenuStrip = this.cmsVidUi;
            this.panDisplay.MouseDown += new MouseEventHandler(this.panDisplay_MouseDown);
            this.panDisplay.MouseMove += new MouseEventHandler(this.panDisplay_MouseMove);
            // 
            // staVidUi
            // 
            this.staVidUi.Name = "staVidUi";
            this.staVidUi.TabIndex = 1;
            this.staVidUi.Dock = DockStyle.Bottom;
            this.staVidUi.Height = 54;
            this.staVidUi.Controls.Add(this.lblGeniType);
            this.staVidUi.Controls.Add(this.cboGeniType);
            this.staVidUi.Controls.Add(this.lblGeniIndex);
            this.staVidUi.Controls.Add(this.cboGeniIndex);
            this.staVidUi.Controls.Add(this.lblZoom);
            this.staVidUi.Controls.Add(this.lblExposure);
            this.staVidUi.Controls.Add(this.trbExposure);
            // 
            // tstVidUi
            // 
            this.tstVidUi.Name = "tstVidUi";
            this.tstVidUi.TabIndex = 2;
            this.tstVidUi.Items.AddRange(new ToolStripItem[] { this.btnCapture, this.btnLargeImageSize, this.btnPointer, this.btnZoomIn, this.btnZoomOut, this.btnZoomOutFull, this.btnPan });
            // 
            // mstVidUi
            // 
            this.mstVidUi.Name = "mstVidUi";
            this.mstVidUi.TabIndex = 3;
            this.mstVidUi.Items.AddRange(new ToolStripItem[] { this.mnuFile, this.mnuSetup });
            // 
            // mnuFile
            // 
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Text = "&File";
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mnuExport, this.mnuPrint, this.mnuPrintPreview, this.mnuExit });
            // 
            // mnuExport
            // 
            this.mnuExport.Name = "mnuExport";
            this.mnuExport.Text = "&Export Image...";
            this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
            // 
            // mnuPrint
            // 
            this.mnuPrint.Name = "mnuPrint";
            this.mnuPrint.Text = "&Print...";
            this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
            // 
            // mnuPrintPreview
            // 
            this.mnuPrintPreview.Name = "mnuPrintPreview";
            this.mnuPrintPreview.Text = "Print Pre&view...";
            this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuSetup
            // 
            this.mnuSetup.Name = "mnuSetup";
            this.mnuSetup.Text = "&Setup";
            this.mnuSetup.DropDownItems.AddRange(new ToolStripItem[] { this.mnuVideoSettings, this.mnuGenicam });
            // 
            // mnuVideoSettings
            // 
            this.mnuVideoSettings.Name = "mnuVideoSettings";
            this.mnuVideoSettings.Text = "&Video Settings...";
            this.mnuVideoSettings.Click += new System.EventHandler(this.mnuVideoSettings_Click);
            // 
            // mnuGenicam
            // 
            this.mnuGenicam.Name = "mnuGenicam";
            this.mnuGenicam.Text = "&GenICam Properties...";
            this.mnuGenicam.Click += new System.EventHandler(this.mnuGenicam_Click);
            // 
            // btnCapture
            // 
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Text = "Capture";
            this.btnCapture.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // btnLargeImageSize
            // 
            this.btnLargeImageSize.Name = "btnLargeImageSize";
            this.btnLargeImageSize.Text = "Large";
            this.btnLargeImageSize.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnLargeImageSize.Click += new System.EventHandler(this.btnLargeImageSize_Click);
            // 
            // btnPointer
            // 
            this.btnPointer.Name = "btnPointer";
            this.btnPointer.Text = "Pointer";
            this.btnPointer.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnPointer.Click += new System.EventHandler(this.btnPointer_Click);
            // 
            // btnZoomIn
            // 
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.Text = "Zoom In";
            this.btnZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.Text = "Zoom Out";
            this.btnZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // btnZoomOutFull
            // 
            this.btnZoomOutFull.Name = "btnZoomOutFull";
            this.btnZoomOutFull.Text = "Full";
            this.btnZoomOutFull.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnZoomOutFull.Click += new System.EventHandler(this.btnZoomOutFull_Click);
            // 
            // btnPan
            // 
            this.btnPan.Name = "btnPan";
            this.btnPan.Text = "Pan";
            this.btnPan.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.btnPan.Click += new System.EventHandler(this.btnPan_Click);
            // 
            // cmsVidUi
            // 
            this.cmsVidUi.Name = "cmsVidUi";
            this.cmsVidUi.Items.AddRange(new ToolStripItem[] { this.cmsLargeImageSize });
            // 
            // cmsLargeImageSize
            // 
            this.cmsLargeImageSize.Name = "cmsLargeImageSize";
            this.cmsLargeImageSize.Text = "Large Image Size";
            this.cmsLargeImageSize.Click += new System.EventHandler(this.btnLargeImageSize_Click);
            // 
            // lblGeniType
            // 
            this.lblGeniType.Location = new Point(4, 8);
            this.lblGeniType.Name = "lblGeniType";
            this.lblGeniType.TabIndex = 21;
            this.lblGeniType.Text = "Interface:";
            this.lblGeniType.AutoSize = true;
            // 
            // cboGeniType
            // 
            this.cboGeniType.Location = new Point(64, 4);
            this.cboGeniType.Name = "cboGeniType";
            this.cboGeniType.Size = new Size(80, 21);
            this.cboGeniType.TabIndex = 22;
            this.cboGeniType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboGeniType.SelectionChangeCommitted += new System.EventHandler(this.cboGeniType_SelectionChangeCommitted);
            // 
            // lblGeniIndex
            // 
            this.lblGeniIndex.Location = new Point(152, 8);
            this.lblGeniIndex.Name = "lblGeniIndex";
            this.lblGeniIndex.TabIndex = 23;
            this.lblGeniIndex.Text = "Camera:";
            this.lblGeniIndex.AutoSize = true;
            // 
            // cboGeniIndex
            // 
            this.cboGeniIndex.Location = new Point(204, 4);
            this.cboGeniIndex.Name = "cboGeniIndex";
            this.cboGeniIndex.Size = new Size(200, 21);
            this.cboGeniIndex.TabIndex = 24;
            this.cboGeniIndex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboGeniIndex.SelectionChangeCommitted += new System.EventHandler(this.cboGeniIndex_SelectionChangeCommitted);
            // 
            // lblZoom
            // 
            this.lblZoom.Location = new Point(420, 8);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new Size(100, 18);
            this.lblZoom.TabIndex = 25;
            this.lblZoom.Text = "";
            // 
            // lblExposure
            // 
            this.lblExposure.Location = new Point(4, 34);
            this.lblExposure.Name = "lblExposure";
            this.lblExposure.TabIndex = 26;
            this.lblExposure.Text = "Exposure:";
            this.lblExposure.AutoSize = true;
            // 
            // trbExposure
            // 
            this.trbExposure.Location = new Point(64, 30);
            this.trbExposure.Name = "trbExposure";
            this.trbExposure.Size = new Size(340, 24);
            this.trbExposure.TabIndex = 27;
            this.trbExposure.AutoSize = false;
            this.trbExposure.Maximum = 1000;
            this.trbExposure.TickStyle = TickStyle.None;
            this.trbExposure.Scroll += new System.EventHandler(this.trbExposure_Scroll);
            // 
            // vVidUi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(640, 583);
            this.Controls.Add(this.panDisplay);
            this.Controls.Add(this.staVidUi);
            this.Controls.Add(this.tstVidUi);
            this.Controls.Add(this.mstVidUi);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.Manual;
            this.MainMenuStrip = this.mstVidUi;
            this.Name = "vVidUi";
            this.FormClosing += new FormClosingEventHandler(this.vVidUi_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vVidUi_FormClosed);
            this.Load += new System.EventHandler(this.vVidUi_Load);
            this.KeyDown += new KeyEventHandler(this.vVidUi_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vVidUi_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.trbExposure)).EndInit();
            this.panDisplay.ResumeLayout(false);
            this.staVidUi.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
