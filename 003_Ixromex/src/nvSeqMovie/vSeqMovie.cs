/*
 * Shows a small tool window where the user picks an AVI output file, chooses what the movie shows
 * and a quality level, and then starts or cancels movie creation. The form keeps none of these
 * settings itself: file name, save directory, contents choice, quality, cancel flag, loaded flag
 * and window position are all written to static fields on pSeqMovie. Loading the form resets the
 * cancel flag and quality, checks the main window's create-movie button and syncs the controls
 * from those fields. Closing stores the window position, clears the loaded and button state, and
 * sets the cancel flag. The public Setup methods and IproMovie_Value are there for other code to
 * switch the buttons and move the progress bar while a movie is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Matrox.MatroxImagingLibrary;
using CustomMenuStrip;

using uUtility = Ixromex.nuUtility.uUtility;
using uSeq = Ixromex.nuSeq.uSeq;

using pSeqMovie = Ixromex.npSeqMovie.pSeqMovie;
using pException = Ixromex.npException.pException;
using pUserPref = Ixromex.npUserPref.pUserPref;

namespace Ixromex.nvSeqMovie
{
    internal class vSeqMovie : Form
    {
        private System.ComponentModel.Container components = null;

        #region Windows Form Designer generated code

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try //--------------------------------- try ---------------------------------------
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            } //------------------------------- try -----------------------------------------
            finally
            {
                base.Dispose(disposing);
            }
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.
        //Do not modify it using the code editor.
        private System.Windows.Forms.Button btnFilename;
        private System.Windows.Forms.TextBox txtFilename;
        private System.Windows.Forms.Button btnCreateMovie;
        private System.Windows.Forms.GroupBox GroupBox1;
        /// <summary>
        /// The three content radio buttons have AutoCheck set to false, so a click does not check
        /// them by itself; updateRadMovieContencts sets Checked from pSeqMovie.g_MovieContents
        /// after each click handler stores the choice.
        /// </summary>
        private System.Windows.Forms.RadioButton radEntireScreen;
        private System.Windows.Forms.RadioButton radImageAndDataGrid;
        private System.Windows.Forms.RadioButton radImage;
        private System.Windows.Forms.ProgressBar proMovie;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpQuality;
        private System.Windows.Forms.Label lblQuality;
        /// <summary>
        /// The slider runs from Minimum 1 to the TrackBar default Maximum of 10, and each step
        /// stands for 10 %, so quality ranges from 10 to 100.
        /// </summary>
        private System.Windows.Forms.TrackBar trbQuality;
        private cusMenuStrip mstExportSeq;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.Label label1;
        //Required By The Windows Form Designer---------------------------------------------
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            btnFilename = new System.Windows.Forms.Button();
            txtFilename = new System.Windows.Forms.TextBox();
            btnCreateMovie = new System.Windows.Forms.Button();
            GroupBox1 = new System.Windows.Forms.GroupBox();
            radEntireScreen = new System.Windows.Forms.RadioButton();
            radImageAndDataGrid = new System.Windows.Forms.RadioButton();
            radImage = new System.Windows.Forms.RadioButton();
            proMovie = new System.Windows.Forms.ProgressBar();
            btnCancel = new System.Windows.Forms.Button();
            grpQuality = new System.Windows.Forms.GroupBox();
            lblQuality = new System.Windows.Forms.Label();
            trbQuality = new System.Windows.Forms.TrackBar();
            mstExportSeq = new cusMenuStrip();
            mnuFile = new ToolStripMenuItem();
            mnuExit = new ToolStripMenuItem();
            mnuHelp = new ToolStripMenuItem();
            label1 = new Label();
            GroupBox1.SuspendLayout();
            grpQuality.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trbQuality).BeginInit();
            mstExportSeq.SuspendLayout();
            SuspendLayout();
            // 
            // btnFilename
            // 
            btnFilename.Location = new System.Drawing.Point(12, 32);
            btnFilename.Name = "btnFilename";
            btnFilename.Size = new System.Drawing.Size(80, 22);
            btnFilename.TabIndex = 1;
            btnFilename.Text = "File Name";
            btnFilename.UseVisualStyleBackColor = true;
            btnFilename.Click += btnFileName_Click;
            // 
            // txtFilename
            // 
            txtFilename.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtFilename.Location = new System.Drawing.Point(12, 60);
            txtFilename.Name = "txtFilename";
            txtFilename.ReadOnly = true;
            txtFilename.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            txtFilename.Size = new System.Drawing.Size(318, 20);
            txtFilename.TabIndex = 1;
            txtFilename.TabStop = false;
            // 
            // btnCreateMovie
            // 
            btnCreateMovie.Location = new System.Drawing.Point(240, 95);
            btnCreateMovie.Name = "btnCreateMovie";
            btnCreateMovie.Size = new System.Drawing.Size(90, 25);
            btnCreateMovie.TabIndex = 4;
            btnCreateMovie.Text = "Create Movie";
            btnCreateMovie.UseVisualStyleBackColor = true;
            btnCreateMovie.Click += btnCreateMovie_Click;
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(radEntireScreen);
            GroupBox1.Controls.Add(radImageAndDataGrid);
            GroupBox1.Controls.Add(radImage);
            GroupBox1.Location = new System.Drawing.Point(12, 95);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new System.Drawing.Size(160, 90);
            GroupBox1.TabIndex = 2;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Movie Contents";
            // 
            // radEntireScreen
            // 
            radEntireScreen.AutoCheck = false;
            radEntireScreen.AutoSize = true;
            radEntireScreen.Location = new System.Drawing.Point(17, 59);
            radEntireScreen.Name = "radEntireScreen";
            radEntireScreen.Size = new System.Drawing.Size(89, 17);
            radEntireScreen.TabIndex = 2;
            radEntireScreen.TabStop = true;
            radEntireScreen.Text = "Entire Screen";
            radEntireScreen.UseVisualStyleBackColor = true;
            radEntireScreen.Click += radEntireScreen_Click;
            // 
            // radImageAndDataGrid
            // 
            radImageAndDataGrid.AutoCheck = false;
            radImageAndDataGrid.AutoSize = true;
            radImageAndDataGrid.Location = new System.Drawing.Point(17, 41);
            radImageAndDataGrid.Name = "radImageAndDataGrid";
            radImageAndDataGrid.Size = new System.Drawing.Size(138, 17);
            radImageAndDataGrid.TabIndex = 1;
            radImageAndDataGrid.TabStop = true;
            radImageAndDataGrid.Text = "Image and Region Data";
            radImageAndDataGrid.UseVisualStyleBackColor = true;
            radImageAndDataGrid.Click += radImageAndDataGrid_Click;
            // 
            // radImage
            // 
            radImage.AutoCheck = false;
            radImage.AutoSize = true;
            radImage.Location = new System.Drawing.Point(17, 23);
            radImage.Name = "radImage";
            radImage.Size = new System.Drawing.Size(54, 17);
            radImage.TabIndex = 0;
            radImage.TabStop = true;
            radImage.Text = "Image";
            radImage.UseVisualStyleBackColor = true;
            radImage.Click += radImage_Click;
            // 
            // proMovie
            // 
            proMovie.Location = new System.Drawing.Point(12, 191);
            proMovie.Name = "proMovie";
            proMovie.Size = new System.Drawing.Size(160, 22);
            proMovie.TabIndex = 6;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(240, 126);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(90, 24);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel Movie";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // grpQuality
            // 
            grpQuality.Controls.Add(lblQuality);
            grpQuality.Controls.Add(trbQuality);
            grpQuality.Location = new System.Drawing.Point(178, 95);
            grpQuality.Name = "grpQuality";
            grpQuality.Size = new System.Drawing.Size(56, 118);
            grpQuality.TabIndex = 3;
            grpQuality.TabStop = false;
            grpQuality.Text = "Quality";
            // 
            // lblQuality
            // 
            lblQuality.AutoSize = true;
            lblQuality.Location = new System.Drawing.Point(5, 19);
            lblQuality.Name = "lblQuality";
            lblQuality.Size = new System.Drawing.Size(33, 13);
            lblQuality.TabIndex = 1;
            lblQuality.Text = "100%";
            lblQuality.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // trbQuality
            // 
            trbQuality.Location = new System.Drawing.Point(6, 33);
            trbQuality.Minimum = 1;
            trbQuality.Name = "trbQuality";
            trbQuality.Orientation = System.Windows.Forms.Orientation.Vertical;
            trbQuality.Size = new System.Drawing.Size(45, 81);
            trbQuality.TabIndex = 0;
            trbQuality.Value = 1;
            trbQuality.Scroll += trbQuality_Scroll;
            // 
            // mstExportSeq
            // 
            mstExportSeq.Items.AddRange(new ToolStripItem[] {
            mnuFile,
            mnuHelp});
            mstExportSeq.Location = new System.Drawing.Point(0, 0);
            mstExportSeq.Name = "mstExportSeq";
            mstExportSeq.Size = new System.Drawing.Size(339, 24);
            mstExportSeq.TabIndex = 0;
            mstExportSeq.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            mnuFile.DropDownItems.AddRange(new ToolStripItem[] {
            mnuExit});
            mnuFile.Name = "mnuFile";
            mnuFile.Size = new System.Drawing.Size(37, 20);
            mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            mnuExit.Name = "mnuExit";
            mnuExit.Size = new System.Drawing.Size(93, 22);
            mnuExit.Text = "E&xit";
            mnuExit.Click += mnuExit_Click;
            // 
            // mnuHelp
            // 
            mnuHelp.Name = "mnuHelp";
            mnuHelp.Size = new System.Drawing.Size(44, 20);
            mnuHelp.Text = "&Help";
            mnuHelp.Click += mnuHelp_Click;
            // 
            // label1
            // 
            label1.Location = new Point(16, 225);
            label1.Name = "label1";
            label1.Size = new Size(314, 34);
            label1.TabIndex = 7;
            label1.Text = "Note: This window will be displayed in the movie if it overlaps the movie content while creating the movie.";
            // 
            // vSeqMovie
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(339, 266);
            Controls.Add(label1);
            Controls.Add(mstExportSeq);
            Controls.Add(grpQuality);
            Controls.Add(btnCancel);
            Controls.Add(proMovie);
            Controls.Add(GroupBox1);
            Controls.Add(btnCreateMovie);
            Controls.Add(txtFilename);
            Controls.Add(btnFilename);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            MainMenuStrip = mstExportSeq;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "vSeqMovie";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Export Sequence Movie";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(vSeqMovie_FormClosing);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(vSeqMovie_FormClosed);
            Load += new System.EventHandler(vSeqMovie_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(vSeqMovie_KeyDown);
            KeyPress += new System.Windows.Forms.KeyPressEventHandler(vSeqMovie_KeyPress);
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            grpQuality.ResumeLayout(false);
            grpQuality.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)trbQuality).EndInit();
            mstExportSeq.ResumeLayout(false);
            mstExportSeq.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
            
        #endregion

        #region vSeqMovie

        #region vSeqMovie initialization and termination ----------------------------

        public vSeqMovie()
        {
            InitializeComponent(); //required for Windows Form Designer support

            // Replaces the designer title "Export Sequence Movie" at run time.
            Text = "Create Sequence Movie";
            ShowInTaskbar = false;
        }
        #endregion

        #region event handlers ------------------------------------

        private void vSeqMovie_Load(Object sender, System.EventArgs e) //vSeqMovie_Load
        {
            try //------------------------------- try ------------------------------
            {
                KeyPreview = true; //enable key events for this form to process shortcut keys

                SetFormSizeAndLocation();

                // Both flags set here are cleared again in vSeqMovie_FormClosed, so they stay true
                // only while the window is open.
                pSeqMovie.g_FLoaded = true;

                uMain.VUi.IbtnCreateSeqMovie_Checked = true;

                // initVariables must run first, because initControls reads g_Quality to place the
                // slider; in the other order the slider would show the quality left from the
                // previous session.
                initVariables();
                initControls();
            } //-------------------------------------------------- try --------------------------------
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }

        }
        /// <summary>
        /// Reuses the saved position only when the preference is on and the saved Top/Left lie
        /// between 0 and the main window's size minus this form's size. Otherwise it places the
        /// form 10 pixels in from the bottom-right corner of the main window's client area. For
        /// example, a main window 1024 wide and a form 345 wide give client x = 1024 - 345 - 10 =
        /// 669, which PointToScreen turns into screen coordinates. StartPosition is Manual, so the
        /// Location set here is kept.
        /// </summary>
        private void SetFormSizeAndLocation()
        {
            Point clientLocation = new Point();
            Point screenLocation = new Point();

            try //--------------------------------- try ---------------------------------
            {
                if ( pUserPref.g_RemWindowLocAndSize &&
                    pSeqMovie.g_WindowTop >= 0 &&
                    pSeqMovie.g_WindowLeft >= 0 &&
                    pSeqMovie.g_WindowTop <= uMain.VUi.Height - Height &&
                    pSeqMovie.g_WindowLeft <= uMain.VUi.Width - Width)
                {
                    Top = pSeqMovie.g_WindowTop;
                    Left = pSeqMovie.g_WindowLeft;
                }
                else
                {
                    clientLocation = new Point(uMain.VUi.Width - Width - 10, 
                                               uMain.VUi.Height - Height - 10);
                    screenLocation = uMain.VUi.PointToScreen(clientLocation);
                    Location = screenLocation;
                }
            } //------------------------------ try ----------------------------------------
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The stored Top/Left are what SetFormSizeAndLocation tests and restores on the next load.
        /// </summary>
        private void vSeqMovie_FormClosing(Object sender, FormClosingEventArgs e)
        {
            pSeqMovie.g_WindowTop = this.Top;
            pSeqMovie.g_WindowLeft = Left;
        }
        private void vSeqMovie_FormClosed(Object sender, FormClosedEventArgs e) //vSeqMovie_FormClosed
        {
            pSeqMovie.g_FLoaded = false;
            uMain.VUi.IbtnCreateSeqMovie_Checked = false;
            // The cancel flag stays set after the form closes; initVariables clears it on the next
            // load.
            pSeqMovie.g_Cancelled = true;
        }
        /// <summary>
        /// KeyPreview lets the form see key events before its controls, so these shared handlers
        /// get shortcut keys whichever control has focus.
        /// </summary>
        private void vSeqMovie_KeyDown(Object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }
        private void vSeqMovie_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }
        #endregion

        #region methods -------------------------------------------

        /// <summary>
        /// Quality goes back to 100 on every load, so the slider setting from the previous session
        /// is not kept.
        /// </summary>
        private void initVariables()
        {
            pSeqMovie.g_Cancelled = false;
            pSeqMovie.g_Quality = 100;
        }
        private void initControls()
        {
            updateRadMovieContencts();

            txtFilename.Enabled = false;

            // 100 / 10 puts the slider at 10, its top. This is integer division, so a value such
            // as 95 would show as 9.
            trbQuality.Value = pSeqMovie.g_Quality / 10;
            lblQuality.Text = pSeqMovie.g_Quality.ToString() + " %";
        }
        #endregion

        private void cboVideoFilters_SelectedIndexChanged(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// No arguments are passed, so the file name, contents and quality must already be stored
        /// in the pSeqMovie fields when the button is pressed.
        /// </summary>
        private void btnCreateMovie_Click(Object sender, EventArgs e)
        {
            pSeqMovie.CreateMovie();
        }

        private void btnCancel_Click(Object sender, EventArgs e)
        {
            // Only raises the shared flag; the form does nothing else to stop creation.
            pSeqMovie.g_Cancelled = true;
        }

        private void btnFileName_Click(Object sender, EventArgs e)
        {
            showSaveDialog();
        }
        /// <summary>
        /// Refuses to open the dialog while no sequence frames exist, or while a sequence is
        /// recording or playing. The dialog opens in the last directory used, or else in a Movies
        /// folder under g_FileDir, and that directory is created first if it is missing.
        /// </summary>
        private void showSaveDialog()
        {
            SaveFileDialog sveSaveDlg = new SaveFileDialog();
            string initialDir = "";
            string extension = "";

            try //--------------------------------- try ---------------------------------------
            {
                extension = "avi";

                //no image files have been recorded ->
                if (uSeq.List_milSeqU16.Count == 0)
                {
                    uUtility.ShowInfoMessage("An image sequence has not yet been recorded or opened.",
                                             "Create Sequence Movie");
                    return;
                }//--------

                if (uSeq.g_IsRecording) //sequence is recording ->
                {
                    uUtility.ShowInfoMessage("A sequence movie cannot be created while the sequence is recording.",
                                             "Create Sequence Movie");
                    return;
                }//---------

                if (uSeq.g_IsPlaying) //sequence is playing ->
                {
                    uUtility.ShowInfoMessage("A sequence movie cannot be created while the sequence is playing.",
                                             "Create Sequence Movie");
                    return;
                }//--------
                
                initialDir = uUtility.g_FileDir + "Movies\\";

                sveSaveDlg.DefaultExt = extension;
                sveSaveDlg.AddExtension = true;
                sveSaveDlg.CheckFileExists = false;
                sveSaveDlg.CheckPathExists = true;
                if (pSeqMovie.g_SaveDir != "")
                {
                    sveSaveDlg.InitialDirectory = pSeqMovie.g_SaveDir;
                }
                else
                {
                    sveSaveDlg.InitialDirectory = initialDir;
                }
                uUtility.MakeSureDirectoryExists(sveSaveDlg.InitialDirectory);
                sveSaveDlg.FileName = "";
                sveSaveDlg.OverwritePrompt = true;
                sveSaveDlg.RestoreDirectory = false;

                sveSaveDlg.Filter = "movie (*." + extension + ")|*." + extension;
                sveSaveDlg.FilterIndex = 1;
                sveSaveDlg.CreatePrompt = false;
                sveSaveDlg.ShowHelp = false;
                sveSaveDlg.Title = "Create Sequence Movie";
                sveSaveDlg.AutoUpgradeEnabled = true;
                sveSaveDlg.DereferenceLinks = true;
                sveSaveDlg.SupportMultiDottedExtensions = false;
                sveSaveDlg.ValidateNames = true;

                if (sveSaveDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) //user hit OK ->
                {
                    // The comparison ignores case, so ".AVI" is accepted. Any other extension is
                    // rejected, and the earlier file name is kept.
                    if (string.Equals(Path.GetExtension(sveSaveDlg.FileName), 
                                      "." + extension, 
                                      StringComparison.OrdinalIgnoreCase))
                    { //user did not enter any extension or entered the correct extension extension ->

                        // Storing the directory makes the next dialog open in the same folder.
                        pSeqMovie.g_SaveDir = Path.GetDirectoryName(sveSaveDlg.FileName); //save directory
                        txtFilename.Text = sveSaveDlg.FileName;
                        pSeqMovie.g_Filename = sveSaveDlg.FileName;
                    }
                    else
                    {
                        uUtility.ShowInfoMessage("Cannot save file: " + sveSaveDlg.FileName + "\r\n\n" +
                                                 "Only files with extension ." + extension + 
                                                 " can be saved.", 
                                                 "Create Sequence Movie");
                    }
                }
            }   //------------------------------ try ---------------------------------------
            catch (Exception ex) 
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Maximum is the last frame index, so the bar fills when the last frame is reached; for 50
        /// frames the range is 0..49. While creation runs, Create and the quality slider are locked
        /// and Cancel is enabled.
        /// </summary>
        public void SetupControlsForMovieCreationBegin()
        {
            btnCreateMovie.Enabled = false;
            grpQuality.Enabled = false;
            btnCancel.Enabled = true;

            proMovie.Minimum = 0;
            proMovie.Maximum = uSeq.List_milSeqU16.Count - 1;
            proMovie.Value = 0;
        }
        /// <summary>
        /// Undoes SetupControlsForMovieCreationBegin. Re-enabling Create is also what makes File
        /// &gt; Exit close the form again.
        /// </summary>
        public void SetupControlsForMovieCreationEnd()
        {
            btnCreateMovie.Enabled = true;
            grpQuality.Enabled = true;
            btnCancel.Enabled = false;
            proMovie.Value = 0;
        }

        /// <summary>
        /// Each content handler stores its choice first and then refreshes, so the checked button
        /// always follows the stored value.
        /// </summary>
        private void radImage_Click(Object sender, EventArgs e)
        {
            pSeqMovie.g_MovieContents = pSeqMovie.E_MovieContents.image;
            updateRadMovieContencts();
        }

        private void radImageAndDataGrid_Click(Object sender, EventArgs e)
        {
            pSeqMovie.g_MovieContents = pSeqMovie.E_MovieContents.imageAndData;
            updateRadMovieContencts();
        }

        private void radEntireScreen_Click(Object sender, EventArgs e)
        {
            pSeqMovie.g_MovieContents = pSeqMovie.E_MovieContents.screenshot;
            updateRadMovieContencts();
        }
        /// <summary>
        /// The button whose value matches g_MovieContents is checked and the others are cleared.
        /// </summary>
        private void updateRadMovieContencts()
        {
            radImage.Checked = pSeqMovie.g_MovieContents == pSeqMovie.E_MovieContents.image;
            radImageAndDataGrid.Checked = pSeqMovie.g_MovieContents == pSeqMovie.E_MovieContents.imageAndData;
            radEntireScreen.Checked = pSeqMovie.g_MovieContents == pSeqMovie.E_MovieContents.screenshot;
        }

        /// <summary>
        /// Slider value 7 gives g_Quality 70 and the label "70 %".
        /// </summary>
        private void trbQuality_Scroll(Object sender, EventArgs e)
        {
            pSeqMovie.g_Quality = trbQuality.Value * 10;
            lblQuality.Text = pSeqMovie.g_Quality.ToString() + " %";
        }
        #region properties ---------------------------------------------

        /// <summary>
        /// Write-only. The value must lie between 0 and the Maximum set in
        /// SetupControlsForMovieCreationBegin, or ProgressBar throws ArgumentOutOfRangeException.
        /// </summary>
        public int IproMovie_Value
        {
            set { proMovie.Value = value; }
        }
        #endregion

        /// <summary>
        /// A disabled Create button means a movie is being made. Exit then only raises the cancel
        /// flag and leaves the window open, so a second Exit after creation ends is needed to close
        /// it.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            if (!btnCreateMovie.Enabled) //need to cancel movie ->
            {
                pSeqMovie.g_Cancelled = true;
                return;
            }
            Close();
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // Opens the sequence-movie topic of the application help file, with this form as the
            // parent.
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "sequence_movie.html");
        }

        #endregion
    }

}
