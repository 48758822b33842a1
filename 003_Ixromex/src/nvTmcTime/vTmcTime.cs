/*
 * A Windows Forms tool window for setting a test time (hours, minutes, seconds) and an analysis
 * rate, whose rate list depends on uCal.g_Core. Each user edit is checked so that the time is not
 * zero and rate times seconds does not pass 100, then saved through the pTmcTime SetIni_ methods.
 * Load and close keep pTmcTime.g_FLoaded, the saved window position and the checked state of the
 * pTmcUi form's button in step. Other code pushes values back in through write-only properties;
 * for the up-downs a flag stops that from re-running validation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Ixromex.npException;
using Ixromex.npTmcTime;
using Ixromex.npTmcUi;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuUtility;

namespace Ixromex.nvTmcTime
{
	// *****  Main form class  ************************************************

	internal class vTmcTime : System.Windows.Forms.Form
	{
    	// Form overrides dispose to clean up the component list.
    	[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// base.Dispose sits in finally so the form itself is still disposed if disposing the
			// component container throws.
			try
			{
				if (disposing)
				{
					if (!(components == null))
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		private System.ComponentModel.Container components;


		// NOTE: The following procedure is required by the Windows Form Designer.
		// It can be modified using the Windows Form Designer.  Do not modify it
		// using the code editor.

		private System.Windows.Forms.Label Label4;
		/// <summary>
		/// The three up-downs are read together in every ValueChanged handler and folded into one
		/// total in seconds, so changing any one of them re-validates the whole test time.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudHours;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.NumericUpDown nudMinutes;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.NumericUpDown nudSeconds;
		/// <summary>
		/// A drop-down list, so the user can only pick entries that populateControls added; its
		/// SelectedIndex is turned into an E_AnalRateInd by shifting it against the item count.
		/// </summary>
		private System.Windows.Forms.ComboBox cboAnalysisRate;
		private System.Windows.Forms.Label Label5;
		/// <summary>
		/// Its text and colour are set only from outside, through IlblMcImages_Text and
		/// IlblMcImages_ForeColor.
		/// </summary>
		private System.Windows.Forms.Label lblMcImages;
		private CustomMenuStrip.cusMenuStrip mstMcTime;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;

		/// <summary>
		/// Upper limit on rate multiplied by test seconds; isMaxTestImagesExceeded compares against
		/// it with a strict greater-than, so exactly 100 passes.
		/// </summary>
		private const int TMC_TEST_IMAGES_PER_PASS_MAXIMUM = 100;

		/// <summary>
		/// Each up-down's Maximum is set before its Value because NumericUpDown rejects a Value
		/// outside Minimum..Maximum. The ValueChanged handlers are attached only after those
		/// initial values, so building the form does not run validation or save anything.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.Label4 = new System.Windows.Forms.Label();
			this.nudHours = new System.Windows.Forms.NumericUpDown();
			this.Label3 = new System.Windows.Forms.Label();
			this.nudMinutes = new System.Windows.Forms.NumericUpDown();
			this.Label2 = new System.Windows.Forms.Label();
			this.nudSeconds = new System.Windows.Forms.NumericUpDown();
			this.cboAnalysisRate = new System.Windows.Forms.ComboBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.lblMcImages = new System.Windows.Forms.Label();
			this.mstMcTime = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.nudHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).BeginInit();
			this.mstMcTime.SuspendLayout();
			this.SuspendLayout();
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(10, 31);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(35, 13);
			this.Label4.TabIndex = 0;
			this.Label4.Text = "Hours";
			// 
			// nudHours
			// 
			this.nudHours.Location = new System.Drawing.Point(13, 47);
			this.nudHours.Maximum = new decimal(new int[] {24, 0, 0, 0});
			this.nudHours.Name = "nudHours";
			this.nudHours.Size = new System.Drawing.Size(40, 20);
			this.nudHours.TabIndex = 1;
			this.nudHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudHours.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudHours.Value = new decimal(new int[] {24, 0, 0, 0});
			this.nudHours.ValueChanged += new System.EventHandler(this.nudHours_ValueChanged);
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(66, 31);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(44, 13);
			this.Label3.TabIndex = 2;
			this.Label3.Text = "Minutes";
			// 
			// nudMinutes
			// 
			this.nudMinutes.Location = new System.Drawing.Point(69, 47);
			this.nudMinutes.Maximum = new decimal(new int[] {59, 0, 0, 0});
			this.nudMinutes.Name = "nudMinutes";
			this.nudMinutes.Size = new System.Drawing.Size(40, 20);
			this.nudMinutes.TabIndex = 2;
			this.nudMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudMinutes.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudMinutes.Value = new decimal(new int[] {59, 0, 0, 0});
			this.nudMinutes.ValueChanged += new System.EventHandler(this.nudMinutes_ValueChanged);
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(123, 31);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(49, 13);
			this.Label2.TabIndex = 4;
			this.Label2.Text = "Seconds";
			// 
			// nudSeconds
			// 
			this.nudSeconds.Location = new System.Drawing.Point(126, 47);
			this.nudSeconds.Maximum = new decimal(new int[] {59, 0, 0, 0});
			this.nudSeconds.Name = "nudSeconds";
			this.nudSeconds.Size = new System.Drawing.Size(40, 20);
			this.nudSeconds.TabIndex = 3;
			this.nudSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudSeconds.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudSeconds.Value = new decimal(new int[] {59, 0, 0, 0});
			this.nudSeconds.ValueChanged += new System.EventHandler(this.nudSeconds_ValueChanged);
			// 
			// cboAnalysisRate
			// 
			this.cboAnalysisRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAnalysisRate.FormattingEnabled = true;
			this.cboAnalysisRate.Location = new System.Drawing.Point(12, 95);
			this.cboAnalysisRate.Name = "cboAnalysisRate";
			this.cboAnalysisRate.Size = new System.Drawing.Size(80, 21);
			this.cboAnalysisRate.TabIndex = 4;
			this.cboAnalysisRate.SelectionChangeCommitted += new System.EventHandler(this.cboAnalysisRate_SelectionChangeCommitted);
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(9, 79);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(71, 13);
			this.Label5.TabIndex = 6;
			this.Label5.Text = "Analysis Rate";
			// 
			// lblMcImages
			// 
			this.lblMcImages.AutoSize = true;
			this.lblMcImages.Location = new System.Drawing.Point(110, 98);
			this.lblMcImages.Name = "lblMcImages";
			this.lblMcImages.Size = new System.Drawing.Size(95, 13);
			this.lblMcImages.TabIndex = 8;
			this.lblMcImages.Text = "Test Images = 430";
			// 
			// mstMcTime
			// 
			this.mstMcTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
			this.mstMcTime.Location = new System.Drawing.Point(0, 0);
			this.mstMcTime.Name = "mstMcTime";
			this.mstMcTime.Size = new System.Drawing.Size(219, 24);
			this.mstMcTime.TabIndex = 0;
			this.mstMcTime.Text = "MenuStrip1";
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
			// vTmcTime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(219, 126);
			this.Controls.Add(this.mstMcTime);
			this.Controls.Add(this.lblMcImages);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.cboAnalysisRate);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.nudHours);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.nudMinutes);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.nudSeconds);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstMcTime;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vTmcTime";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Test Time";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vTmcTime_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vTmcTime_FormClosed);
			this.Load += new System.EventHandler(this.vTmcTime_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vTmcTime_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vTmcTime_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.nudHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSeconds)).EndInit();
			this.mstMcTime.ResumeLayout(false);
			this.mstMcTime.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region " class public methods "

		/// <summary>
		/// Only builds the form and hooks the mouse wheels; values come in later through Load and
		/// the interface setters.
		/// </summary>
		public vTmcTime()
		{
			this.InitializeComponent();
			this.Text = "Test Time";
			this.ShowInTaskbar = false;

			// for scroll wheel - these controls don't have the mouse wheel event
			this.nudHours.MouseWheel += new MouseEventHandler(this.nudHours_MouseWheel);
			this.nudMinutes.MouseWheel += new MouseEventHandler(this.nudMinutes_MouseWheel);
			this.nudSeconds.MouseWheel += new MouseEventHandler(this.nudSeconds_MouseWheel);
		}

		#endregion " class public methods "

		#region " form event handlers "

		/// <summary>
		/// Order matters: the loaded flag is raised first, then the other form's test-time button
		/// is checked, the rate list is filled, and only then SetIni_vTmcTime runs, so anything it
		/// pushes into the combo finds the list already built.
		/// </summary>
		private void vTmcTime_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				// With KeyPreview on, the form's KeyDown and KeyPress see keys before the focused
				// control does and hand them to uUtility.
				this.KeyPreview = true;
				this.setFormSizeAndLocation();

                // has to be true for form to properly load minute record rate
				pTmcTime.g_FLoaded = true;

				if (pTmcUi.g_FLoaded)
				{
					pTmcUi.g_Form.IbtnTestTime_Checked = true;
				}

                this.populateControls();
                pTmcTime.SetIni_vTmcTime();
			}
			catch (Exception ex)
			{
                pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// The saved position is reused only if the remember option is on and the whole form fits
		/// inside uMain.VUi. For example, with VUi 800 high and the form 165 high, a saved Top of 0
		/// to 635 is accepted and 700 is not.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			Point screenLocation;

			Point clientLocation;
			try
			{
				if (pUserPref.g_RemWindowLocAndSize && 
                    pTmcTime.g_WindowTop >= 0 &&
                    pTmcTime.g_WindowLeft >= 0 &&
                    pTmcTime.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pTmcTime.g_WindowLeft <= uMain.VUi.Width - this.Width)
				{

					this.Top = pTmcTime.g_WindowTop;
					this.Left = pTmcTime.g_WindowLeft;
				}
				else
				{
					// set location wrt to container slider panel
					clientLocation = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);

					// convert to screen coord
					screenLocation = uMain.VUi.PointToScreen(clientLocation);
					// StartPosition is Manual, so this screen point is used as is: the form opens
					// just right of the slider panel, level with its top.
					this.Location = screenLocation;
				}
			}
			catch (Exception ex)
			{
                pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Records the last position on every close, including Exit from the menu, for
		/// setFormSizeAndLocation to use next time.
		/// </summary>
		private void vTmcTime_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// save position info
			pTmcTime.g_WindowTop = this.Top;
			pTmcTime.g_WindowLeft = this.Left;
		}

        /// <summary>
        /// Mirrors Load: clears the loaded flag and unchecks the test-time button, but only if the
        /// other form is still loaded.
        /// </summary>
        private void vTmcTime_FormClosed(Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			pTmcTime.g_FLoaded = false;

            if (pTmcUi.g_FLoaded)
            {
                pTmcUi.g_Form.IbtnTestTime_Checked = false;
            }
        }

        private void vTmcTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Both key handlers pass the event straight on; any shortcut handling lives in
            // uUtility.
            uUtility.KeyIsDown(e);
        }

        private void vTmcTime_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        #endregion " form event handlers "

		#region " control event handlers "

        // populate cbo
        private void populateControls()
        {
            try
            {
                // Clearing first keeps a second Load from appending duplicate entries.
                this.cboAnalysisRate.Items.Clear();

                // 30fps
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.L3320:
                        this.cboAnalysisRate.Items.Add("30/sec");
                        this.cboAnalysisRate.Items.Add("10/sec");
                        break;

                    // 8fps
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                        this.cboAnalysisRate.Items.Add("8/sec");
                        this.cboAnalysisRate.Items.Add("4/sec");
                        this.cboAnalysisRate.Items.Add("2/sec");
                        break;

                    // 60 fps
                     case uCal.E_Core.Atom640:
                     case uCal.E_Core.Pico640:
                     case uCal.E_Core.Atto320:
                     case uCal.E_Core.Atto640:
                     case uCal.E_Core.Atto1280:
                        this.cboAnalysisRate.Items.Add("60/sec");
                        this.cboAnalysisRate.Items.Add("30/sec");
                        this.cboAnalysisRate.Items.Add("10/sec");
                        break;
                }


                // These three end every list. The list has 5 items for L3320, 6 for the 8 and 60
                // fps groups, and 3 for any core that no case names.
                this.cboAnalysisRate.Items.Add("1/sec");
                this.cboAnalysisRate.Items.Add("10/min");
                this.cboAnalysisRate.Items.Add("1/min");
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        /// <summary>
        /// Maps the chosen row to an E_AnalRateInd, checks it against the current test time, and
        /// saves it. A rate that would pass the image limit is replaced by fps1 before saving.
        /// </summary>
        private void cboAnalysisRate_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Starts as fps1 so that fps1 is the value in hand if the mapping throws.
            pTmcTime.E_AnalRateInd analRateInd = pTmcTime.E_AnalRateInd.fps1;
            try
            {

                // The core-specific items line up with the last of the core-specific
                // E_AnalRateInd members, so the position is shifted by the members the list leaves out.
                analRateInd = (pTmcTime.E_AnalRateInd)(this.cboAnalysisRate.SelectedIndex + 6 - this.cboAnalysisRate.Items.Count);

                // make sure total number of test images <= 100 (e.g 100 image * 5 dp)
                if (isMaxTestImagesExceeded(pTmcTime.g_TestTimeSec, pTmcUi.GetAnalysisRate(analRateInd)))
                {
                    // The warning has already been shown by isMaxTestImagesExceeded; the saved
                    // rate becomes fps1.
                    analRateInd = pTmcTime.E_AnalRateInd.fps1;
                }

                pTmcTime.SetIni_AnalysisRateIndex(analRateInd);

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // hours
        private void nudHours_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Moves the value by exactly one Increment per wheel event, whatever the wheel delta,
            // and only if the step stays within Minimum and Maximum.
            try
            {

                if (e.Delta < 0)
                {
                    // at minimum?
                    if (this.nudHours.Value >= this.nudHours.Minimum + this.nudHours.Increment)
                    {
                        this.nudHours.Value = this.nudHours.Value - this.nudHours.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    // at maximum?
                    if (this.nudHours.Value <= this.nudHours.Maximum - this.nudHours.Increment)
                    {
                        this.nudHours.Value = this.nudHours.Value + this.nudHours.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Total seconds example: 0 h, 1 min, 30 s gives 90. A total of 0, or one whose image count
        /// passes the limit, is saved as 1 second instead.
        /// </summary>
        private void nudHours_ValueChanged(object sender, System.EventArgs e)
        {
            int testTimeSec = 0;
            bool maxExceed = false;

            try
            {
                // Set only while an interface setter is writing the value, so values pushed in
                // from outside are neither re-checked nor saved again.
                if (this.p_nudValueChangedByCode)
                {
                    return;
                }

                testTimeSec = System.Convert.ToInt32((this.nudHours.Value * 3600) + (this.nudMinutes.Value * 60) + this.nudSeconds.Value);

                // check for 0 error
                bool zeroTest = isTestTimeZero(testTimeSec);

                // check for max test images error
                maxExceed = isMaxTestImagesExceeded(testTimeSec, pTmcUi.GetAnalysisRate(pTmcTime.g_AnalysisRateIndex));

                // Both checks have already run, each showing its own message; with a total of 0
                // the image count is 0, so only the zero message appears.
                if (zeroTest | maxExceed)
                {
                    testTimeSec = 1;
                }

                // Only the saved time is replaced by 1; nothing here changes what the up-downs
                // show.
                pTmcTime.SetIni_TestTime(testTimeSec);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // minutes

        private void nudMinutes_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same single-step wheel handling as for hours, bounded by 0 and 59.
            try
            {

                if (e.Delta < 0)
                {
                    // at minimum?
                    if (this.nudMinutes.Value >= this.nudMinutes.Minimum + this.nudMinutes.Increment)
                    {
                        this.nudMinutes.Value = this.nudMinutes.Value - this.nudMinutes.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    // at maximum?
                    if (this.nudMinutes.Value <= this.nudMinutes.Maximum - this.nudMinutes.Increment)
                    {
                        this.nudMinutes.Value = this.nudMinutes.Value + this.nudMinutes.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same calculation as for hours: any of the three fields triggers a recalculation of the
        /// full total.
        /// </summary>
        private void nudMinutes_ValueChanged(object sender, System.EventArgs e)
        {
            int testTimeSec = 0;
            bool maxExceed = false;

            try
            {
                if (this.p_nudValueChangedByCode)
                {
                    return;
                }

                testTimeSec = System.Convert.ToInt32((this.nudHours.Value * 3600) + (this.nudMinutes.Value * 60) + this.nudSeconds.Value);

                // check for 0 error
                bool zeroTest = isTestTimeZero(testTimeSec);

                // check for max test images error
                maxExceed = isMaxTestImagesExceeded(testTimeSec, pTmcUi.GetAnalysisRate(pTmcTime.g_AnalysisRateIndex));

                if (zeroTest | maxExceed)
                {
                    testTimeSec = 1;
                }

                pTmcTime.SetIni_TestTime(testTimeSec);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // seconds
        private void nudSeconds_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same single-step wheel handling, bounded by 0 and 59.
            try
            {

                if (e.Delta < 0)
                {
                    // at minimum?
                    if (this.nudSeconds.Value >= this.nudSeconds.Minimum + this.nudSeconds.Increment)
                    {
                        this.nudSeconds.Value = this.nudSeconds.Value - this.nudSeconds.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    // at maximum?
                    if (this.nudSeconds.Value <= this.nudSeconds.Maximum - this.nudSeconds.Increment)
                    {
                        this.nudSeconds.Value = this.nudSeconds.Value + this.nudSeconds.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same validation and save as the hours and minutes handlers.
        /// </summary>
        private void nudSeconds_ValueChanged(object sender, System.EventArgs e)
        {
            int testTimeSec = 0;
            bool maxExceed = false;

            try
            {
                if (this.p_nudValueChangedByCode)
                {
                    return;
                }

                testTimeSec = System.Convert.ToInt32((this.nudHours.Value * 3600) + (this.nudMinutes.Value * 60) + this.nudSeconds.Value);

                // check for 0 error
                bool zeroTest = isTestTimeZero(testTimeSec);

                // check for max test images error
                maxExceed = isMaxTestImagesExceeded(testTimeSec, pTmcUi.GetAnalysisRate(pTmcTime.g_AnalysisRateIndex));

                if (zeroTest | maxExceed)
                {
                    testTimeSec = 1;
                }

                pTmcTime.SetIni_TestTime(testTimeSec);

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // return true if test images = 0
        private bool isTestTimeZero(int timeSec_)
        {
            // Shows the setup error box as a side effect before returning true; callers do not
            // show it again.
            try
            {
                if (timeSec_ == 0)
                {
                    uUtility.ShowInfoMessage(
                    "The number of images in a test sequence will equal 0.\r\n\n" +
                    "You must increase the Test Time.", "Thermal Model Comparison Setup Error");

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
        }

        // return true if test images > 100
        private bool isMaxTestImagesExceeded(int timeSec_, double recordRate_)
        {

            // Example: a recordRate_ of 1.0 over timeSec_ 120 gives 120, over 100, so the warning
            // is shown and true is returned; 1.0 over 100 gives 100 and passes.
            try
            {
                // max is 100
                if (recordRate_ * timeSec_ > TMC_TEST_IMAGES_PER_PASS_MAXIMUM)
                {
                    uUtility.ShowInfoMessage(
                    "The number of images in a test sequence will exceed the maximum allowable (" + TMC_TEST_IMAGES_PER_PASS_MAXIMUM.ToString() + ").\r\n\n" +
                    "You must decrease the Test Time or reduce the Analysis Rate.", "Thermal Model Comparison Setup Error");

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                // If anything throws, the exception is reported and the limit is treated as not
                // exceeded.
                return false;
            }
        }

		#endregion " control event handlers "

		#region " interface "

		/// <summary>
		/// The flag is raised around the assignment so nudHours_ValueChanged returns at once. If
		/// the value lies outside 0..24 the assignment throws, the exception is swallowed, and the
		/// flag is still cleared.
		/// </summary>
		public decimal InudHours_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudHours.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// Same guarded write as InudHours_Value; values outside 0..59 are dropped silently.
		/// </summary>
		public decimal InudMinutes_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudMinutes.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// Same guarded write; values outside 0..59 are dropped silently.
		/// </summary>
		public decimal InudSeconds_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudSeconds.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

        /// <summary>
        /// Example: with the 6-item 60 fps list, value 2 selects index 2, "10/sec". With L3320's 5
        /// items, value 1 selects index 0, and value 0 would give -1, which Math.Max raises to 0.
        /// </summary>
        public int IcboMcRecordRate_SelectedIndex
        {
            set
            {
                // Unlike the up-down setters, this does not raise SelectionChangeCommitted, so no
                // validation or saving happens. value is an E_AnalRateInd, shifted to the item
                // position as in cboAnalysisRate_SelectionChangeCommitted.
                this.cboAnalysisRate.SelectedIndex = Math.Max(0, value - 6 + this.cboAnalysisRate.Items.Count);
            }
        }

        /// <summary>
        /// Display only; the form never reads this text back.
        /// </summary>
        public string IlblMcImages_Text
        {
            set
            {
                this.lblMcImages.Text = value;
            }
        }

        public Color IlblMcImages_ForeColor
        {
            set
            {
                this.lblMcImages.ForeColor = value;
            }
        }
		#endregion " interface "



        /// <summary>
        /// Shared by the three up-down setters and the three ValueChanged handlers.
        /// </summary>
        private bool p_nudValueChangedByCode;

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing and FormClosed, so the position is saved and the loaded
            // flag is cleared just as with the window's close button.
            this.Close();
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // Opens the test-time topic inside the help file named by uUtility.g_HelpFile, with
            // this form as the help window's parent.
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_test_time.html");
        }
    }
}
