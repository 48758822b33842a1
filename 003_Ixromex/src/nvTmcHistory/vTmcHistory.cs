/*
 * Shows a fixed tool window with a test-history grid, a refresh button, a search box and button,
 * and File/Help menus. When it loads, it places itself from saved or default coordinates, raises
 * the loaded flag in pTmcHistory and sets up the grid. Closing writes the window's top and left
 * back to pTmcHistory, and the closed event clears the flag. Key events go to uUtility. Refresh
 * builds a path from the current project filename held by pTmcUi.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;

#endregion // Using Directives

namespace Ixromex.nvTmcHistory {

    class vTmcHistory : Form {

        #region Fields

        /// <summary>
        /// Disposed with the form, but only when disposing is true and the container is not null.
        /// </summary>
        private Container components;
        private DataGridView dgvTestHistory;
        private TextBox txtTestBoardSearchString;
        private Button btnSearchTestBoardID;
        private Button btnRefreshHistory;
        /// <summary>
        /// Custom strip type that InitializeComponent sets as the form's MainMenuStrip.
        /// </summary>
        private CustomMenuStrip.cusMenuStrip mstMcTestHistory;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuHelp;

        #endregion

        #region Dispose
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing) {
            // The finally block makes sure base disposal still runs if disposing the container
            // throws.
            try {
                if (disposing && components != null)
                    components.Dispose();
            } finally {
                base.Dispose(disposing);
            }
        }
        #endregion Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support 
        ///   do not modify
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent() {
            this.dgvTestHistory = new System.Windows.Forms.DataGridView();
            this.txtTestBoardSearchString = new System.Windows.Forms.TextBox();
            this.btnSearchTestBoardID = new System.Windows.Forms.Button();
            this.btnRefreshHistory = new System.Windows.Forms.Button();
            this.mstMcTestHistory = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTestHistory)).BeginInit();
            this.mstMcTestHistory.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTestHistory
            // 
            this.dgvTestHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTestHistory.Location = new System.Drawing.Point(12, 39);
            this.dgvTestHistory.Name = "dgvTestHistory";
            this.dgvTestHistory.Size = new System.Drawing.Size(370, 452);
            this.dgvTestHistory.TabIndex = 1;
            // 
            // txtTestBoardSearchString
            // 
            this.txtTestBoardSearchString.Location = new System.Drawing.Point(86, 544);
            this.txtTestBoardSearchString.MaxLength = 100;
            this.txtTestBoardSearchString.Name = "txtTestBoardSearchString";
            this.txtTestBoardSearchString.Size = new System.Drawing.Size(200, 20);
            this.txtTestBoardSearchString.TabIndex = 4;
            this.txtTestBoardSearchString.Text = "ASDFGHJKLQWERTYUIOPZXCVBNM";
            // 
            // btnSearchTestBoardID
            // 
            this.btnSearchTestBoardID.Location = new System.Drawing.Point(10, 542);
            this.btnSearchTestBoardID.Name = "btnSearchTestBoardID";
            this.btnSearchTestBoardID.Size = new System.Drawing.Size(70, 23);
            this.btnSearchTestBoardID.TabIndex = 3;
            this.btnSearchTestBoardID.Text = "Search ID";
            this.btnSearchTestBoardID.UseVisualStyleBackColor = true;
            // 
            // btnRefreshHistory
            // 
            this.btnRefreshHistory.Location = new System.Drawing.Point(10, 497);
            this.btnRefreshHistory.Name = "btnRefreshHistory";
            this.btnRefreshHistory.Size = new System.Drawing.Size(100, 23);
            this.btnRefreshHistory.TabIndex = 2;
            this.btnRefreshHistory.Text = "Refresh History";
            this.btnRefreshHistory.UseVisualStyleBackColor = true;
            this.btnRefreshHistory.Click += new System.EventHandler(btnRefreshHistory_Click);
            // 
            // mstMcTestHistory
            // 
            this.mstMcTestHistory.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.mstMcTestHistory.Location = new System.Drawing.Point(0, 0);
            this.mstMcTestHistory.Name = "mstMcTestHistory";
            this.mstMcTestHistory.Size = new System.Drawing.Size(394, 24);
            this.mstMcTestHistory.TabIndex = 0;
            this.mstMcTestHistory.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(93, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // vTmcHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 576);
            this.Controls.Add(this.mstMcTestHistory);
            this.Controls.Add(this.btnRefreshHistory);
            this.Controls.Add(this.txtTestBoardSearchString);
            this.Controls.Add(this.btnSearchTestBoardID);
            this.Controls.Add(this.dgvTestHistory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstMcTestHistory;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vTmcHistory";
            this.ShowInTaskbar = false;
            this.Text = "Test History";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vTmcHistory_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vTmcHistory_FormClosed);
            this.Load += new System.EventHandler(this.vTmcHistory_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vTmcHistory_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vTmcHistory_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTestHistory)).EndInit();
            this.mstMcTestHistory.ResumeLayout(false);
            this.mstMcTestHistory.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion // Windows Form Designer generated code

        #region Constructor
        /// <summary>
        /// Sets Text and ShowInTaskbar to the same values InitializeComponent already gives them.
        /// </summary>
        public vTmcHistory() {
            InitializeComponent();
            this.Text = "Test History";
            ShowInTaskbar = false;
        }
        #endregion Constructor

        #region MessageWindow

        private void vTmcHistory_Load(
                    object sender,
                    System.EventArgs e) {
            // Any failure in load is passed to pException.ProcessException with true, so the form
            // still opens.
            try {
                KeyPreview = true;
                setFormSizeAndLocation();
                // Set before the grid is set up, and reset to false in FormClosed.
                Ixromex.npTmcHistory.pTmcHistory.g_FLoaded = true;
                setupDataGrid();
            } catch(Exception exc) {
                Ixromex.npException.pException.ProcessException(exc, true);
            }
        }

        private void setFormSizeAndLocation() {
            Point mDefaultVCameraControlLocation;
            Point mDefaultVCameraControlLocationScrn;

            try {
                // The saved spot is reused only if the user preference allows it and the whole
                // form fits inside VUi. For example, with a VUi height of 900 and a form height of
                // 600, the saved top must be between 0 and 300.
                if(Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize
                        && Ixromex.npTmcHistory.pTmcHistory.g_WindowTop >= 0 && Ixromex.npTmcHistory.pTmcHistory.g_WindowLeft >= 0
                        && Ixromex.npTmcHistory.pTmcHistory.g_WindowTop <= uMain.VUi.Height - this.Height && Ixromex.npTmcHistory.pTmcHistory.g_WindowLeft <= uMain.VUi.Width - this.Width) {
                    this.Top = Ixromex.npTmcHistory.pTmcHistory.g_WindowTop;
                    this.Left = Ixromex.npTmcHistory.pTmcHistory.g_WindowLeft;
                } else {
                    // The default spot sits at the right edge of the VUi slider, level with its
                    // top.
                    mDefaultVCameraControlLocation = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    // The slider point is in VUi client coordinates, so it is converted to screen
                    // coordinates before it is given to the form's Location.
                    mDefaultVCameraControlLocationScrn = uMain.VUi.PointToScreen(mDefaultVCameraControlLocation);
                    this.Location = mDefaultVCameraControlLocationScrn;
                }
            } catch(Exception exc) { Ixromex.npException.pException.ProcessException(exc, true); }
        }

        private void vTmcHistory_FormClosing(
                    object sender,
                    System.Windows.Forms.FormClosingEventArgs e) {
            // Saved when closing so the next load can restore it; a negative value fails the check
            // and falls back to the default spot.
            Ixromex.npTmcHistory.pTmcHistory.g_WindowTop = this.Top;
            Ixromex.npTmcHistory.pTmcHistory.g_WindowLeft = this.Left;
        }

        private void vTmcHistory_FormClosed(
                    object sender,
                    System.Windows.Forms.FormClosedEventArgs e) {
            Ixromex.npTmcHistory.pTmcHistory.g_FLoaded = false;
        }

        private void vTmcHistory_KeyDown(
                    object sender,
                    System.Windows.Forms.KeyEventArgs e) {
            // KeyPreview is true, so the form gets keys before the focused control and forwards
            // them.
            Ixromex.nuUtility.uUtility.KeyIsDown(e);
        }

        private void vTmcHistory_KeyPress(
                    object sender,
                    System.Windows.Forms.KeyPressEventArgs e) {
            Ixromex.nuUtility.uUtility.KeyIsPress(e);
        }

        public void InitUnitLabels() {
        }

        private void setupDataGrid() {
            dgvTestHistory.BorderStyle = BorderStyle.FixedSingle;
            // Together with EditProgrammatically below, this stops the user from editing cells.
            dgvTestHistory.ReadOnly = true;
            dgvTestHistory.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgvTestHistory.ScrollBars = ScrollBars.Both;
            dgvTestHistory.AllowUserToResizeColumns = true;
            dgvTestHistory.AllowUserToResizeRows = true;
            dgvTestHistory.AllowUserToAddRows = false;
            dgvTestHistory.AllowUserToDeleteRows = false;
            dgvTestHistory.AllowUserToOrderColumns = false;
            dgvTestHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvTestHistory.ColumnHeadersVisible = true;
            dgvTestHistory.RowHeadersVisible = false;
            // This later assignment of None overrides the FixedSingle set above.
            dgvTestHistory.BorderStyle = BorderStyle.None;
            dgvTestHistory.MultiSelect = false;
            // Columns are created from whatever data source is later bound to the grid.
            dgvTestHistory.AutoGenerateColumns = true;
            dgvTestHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgvTestHistory.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
        }

        private void loadTestHistoryFile() {
            // Returns early only when the main UI form is loaded and reports no project. When that
            // form is not loaded, execution goes on and reads g_Form anyway.
            if(Ixromex.npTmcUi.pTmcUi.g_FLoaded && !Ixromex.npTmcUi.pTmcUi.g_Form.Ip_ProjectExists)
                return;
            // Keeps the directory and drops the extension, so D:\data\run1.xyz becomes
            // D:\data\run1.
            string _filename =
                Path.GetDirectoryName(Ixromex.npTmcUi.pTmcUi.g_Form.Ip_ProjectFilename) + "\\" + Path.GetFileNameWithoutExtension(Ixromex.npTmcUi.pTmcUi.g_Form.Ip_ProjectFilename);

        }
        public void btnRefreshHistory_Click(
                    object sender,
                    EventArgs e) {

            loadTestHistoryFile();

        }

        private void mnuExit_Click(object sender, EventArgs e) {

            // Close raises FormClosing and then FormClosed, which saves the position and clears
            // the loaded flag.
            Close();
            return;
        }

        private void mnuHelp_Click(object sender, EventArgs e) {
            return;

        }
        #endregion // MessageWindow
    }
} // namespace Ixromex.nvTmcHistory
