/*
 * Runs the small tool window for building a mean of accumulated thermal images. All its state
 * lives in static fields of npMean.pMean, which this form reads and writes: loaded flag, enable
 * flag, real-time flag, image count and saved window position. Load sets the loaded flag, checks
 * the main window's mean button, places the window and loads the controls from those fields.
 * Closing saves the position and turns accumulation off, and FormClosed clears the loaded flag and
 * the button. The buttons toggle accumulation, clear it after a prompt, or compute and show the
 * mean.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvMean
{
	internal class vMean : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnMean;
		/// <summary>
		/// Index 0 holds the off image and index 1 the on image, so the button shows index 1
		/// exactly when g_MeanEnable is true.
		/// </summary>
		private System.Windows.Forms.ImageList imlOnOffLarge;
		private System.Windows.Forms.CheckBox chkShowRealTime;
		private System.Windows.Forms.Button btnShowMean;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblImageCount;
		private System.Windows.Forms.Button btnReset;
		private CustomMenuStrip.cusMenuStrip mstThermalMean;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;

		public vMean()
		{
			InitializeComponent();

			this.Text = "Thermal Image Mean";
            ShowInTaskbar = false;
		}

		private void vMean_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Lets the form's KeyDown and KeyPress handlers receive keys before the focused
				// control, so they can be passed to uUtility.
				this.KeyPreview = true;

				setFormSizeAndLocation();

				npMean.pMean.g_FLoaded = true;

				uMain.VUi.IbtnImageMean_Checked = true;

				initVariables();
				initControls();
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <remarks>Launched with user's defaults.</remarks>
		private void setFormSizeAndLocation()
		{
			System.Drawing.Point vfrmPt = new System.Drawing.Point();
			System.Drawing.Point vUIPt = new System.Drawing.Point();

			try
			{
                // The stored position is used only if remembering is on and the whole window fits
                // inside the main window's size; e.g. with a main height of 600 and a form height
                // of 180, the stored top must lie between 0 and 420.
                if (npUserPref.pUserPref.g_RemWindowLocAndSize
                    && npMean.pMean.g_WindowTop >= 0 && npMean.pMean.g_WindowLeft >= 0 && npMean.pMean.g_WindowTop <= uMain.VUi.Height - this.Height
                    && npMean.pMean.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    //'                            ***     PLACE WINDOW AT STORED POSITION

                    this.Top = npMean.pMean.g_WindowTop;
                    this.Left = npMean.pMean.g_WindowLeft;
                }
                else
                {
                    // Verywide monitors sometimes return nonsense values, possibly because of virtual screens?  Means windows open far off the screen.
                    vfrmPt = new Point(uMain.VUi.Width - this.Width - 10, uMain.VUi.Height - this.Height - 10);
                    vUIPt = uMain.VUi.PointToScreen(vfrmPt);
                    this.Location = vUIPt;
                }
            }
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Record the window position for the next launch.  Save history even if we aren't remembering TO begin with.
		/// </summary>
		private void vMean_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			npMean.pMean.g_WindowTop = this.Top;
			npMean.pMean.g_WindowLeft = this.Left;

			// Closing the window also stops accumulation, so it never runs with the window closed.
			npMean.pMean.g_MeanEnable = false;
		}

		private void vMean_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			npMean.pMean.g_FLoaded = false;

			uMain.VUi.IbtnImageMean_Checked = false;
		}

		private void vMean_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			nuUtility.uUtility.KeyIsDown(e);
		}

		private void vMean_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			nuUtility.uUtility.KeyIsPress(e);
		}

		#region preparation methods
		private void initVariables()
		{
		}

		private void initControls()
		{
			// Runs before g_MeanEnable and g_ShowRealTime are read below.
			npMean.pMean.SetIni_vMean();

			if (npMean.pMean.g_MeanEnable)
			{
				this.btnMean.Image = this.imlOnOffLarge.Images[1];
			}
			else
			{
				this.btnMean.Image = this.imlOnOffLarge.Images[0];
			}

			this.chkShowRealTime.Checked = npMean.pMean.g_ShowRealTime;

			this.DisplayImageCount();
		}

		public void DisplayImageCount()
		{
			try
			{
				// The format "{0:0}" prints the count with no decimals and no group separators, so
				// 1523254 shows as "1523254". It is public, so the label can be refreshed from
				// outside this form.
				this.lblImageCount.Text = string.Format("{0:0}", npMean.pMean.g_NumImages);
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}
		#endregion

		#region event handlers
		private void btnMean_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Flips accumulation and shows the matching on or off image.
				npMean.pMean.g_MeanEnable = !npMean.pMean.g_MeanEnable;

				if (npMean.pMean.g_MeanEnable)
					this.btnMean.Image = this.imlOnOffLarge.Images[1];
				else
					this.btnMean.Image = this.imlOnOffLarge.Images[0];
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		private void btnReset_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
                // With no images there is nothing to clear, so no prompt appears.
                if (npMean.pMean.g_NumImages == 0) return;           //' exit sub if there are no images.

                // Clears only when the dialog returns 0. The second button is preselected, so
                // pressing Enter right away does not clear.
                if ((int)npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to clear the accumulated images?", "Reset Thermal Image Mean", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, 
					npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
				{                   //'                     ***     RESET IN GUI

					npMean.pMean.Reset();
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		private void btnShowAverage_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (npMean.pMean.g_NumImages == 0)
				{
					nuUtility.uUtility.ShowInfoMessage("No thermal images have been accumulated and therefore the mean image cannot be calculated.",
						"Show Thermal Image Mean");

					return;
				}

				// A manual display is refused while capturing; the real-time box covers that case.
				if (nuImage.uImage.g_Capturing)
				{
					nuUtility.uUtility.ShowInfoMessage("Check the Display Real-Time Average box while capturing images to display the image mean.",
						"Show Thermal Image Mean");

					return;
				}

				npMean.pMean.CalcAndDisplayMeanImage();
				// Reprocesses the current image with noCapture after the mean is computed, so no
				// new frame is taken.
				nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.noCapture, false, true , false);
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		private void chkShowRealTime_Click(System.Object sender, System.EventArgs e)
		{
			// The box has AutoCheck off, so its tick changes only here, copied from the flag,
			// which keeps box and flag in step.
			npMean.pMean.g_ShowRealTime = !npMean.pMean.g_ShowRealTime;

			this.chkShowRealTime.Checked = npMean.pMean.g_ShowRealTime;
		}

		private void mnuExit_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void mnuHelp_Click(Object sender, System.EventArgs e)
		{
			System.Windows.Forms.Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, System.Windows.Forms.HelpNavigator.Topic, "tools_mean.html");
		}
		#endregion

		#region designer
		protected override void Dispose(bool disposing)
		{
			// Disposes the container, which owns the image list.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vMean));
			this.btnMean = new System.Windows.Forms.Button();
			this.imlOnOffLarge = new System.Windows.Forms.ImageList(this.components);
			this.chkShowRealTime = new System.Windows.Forms.CheckBox();
			this.btnShowMean = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lblImageCount = new System.Windows.Forms.Label();
			this.btnReset = new System.Windows.Forms.Button();
			this.mstThermalMean = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mstThermalMean.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnMean
			// 
			this.btnMean.Image = (System.Drawing.Image)resources.GetObject("btnMean.Image");
			this.btnMean.Location = new System.Drawing.Point(12, 32);
			this.btnMean.Name = "btnMean";
			this.btnMean.Size = new System.Drawing.Size(64, 48);
			this.btnMean.TabIndex = 1;
			this.btnMean.UseVisualStyleBackColor = true;
			this.btnMean.Click += new System.EventHandler(this.btnMean_Click);
			// 
			// imlOnOffLarge
			// 
			this.imlOnOffLarge.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imlOnOffLarge.ImageStream");
			this.imlOnOffLarge.TransparentColor = System.Drawing.Color.Transparent;
			this.imlOnOffLarge.Images.SetKeyName(0, "off-large.jpg");
			this.imlOnOffLarge.Images.SetKeyName(1, "on-large.jpg");
			// 
			// chkShowRealTime
			// 
			this.chkShowRealTime.AutoCheck = false;
			this.chkShowRealTime.AutoSize = true;
			this.chkShowRealTime.Location = new System.Drawing.Point(12, 91);
			this.chkShowRealTime.Name = "chkShowRealTime";
			this.chkShowRealTime.Size = new System.Drawing.Size(141, 17);
			this.chkShowRealTime.TabIndex = 54;
			this.chkShowRealTime.Text = "Display Real-Time Mean";
			this.chkShowRealTime.UseVisualStyleBackColor = true;
			this.chkShowRealTime.Click += new System.EventHandler(this.chkShowRealTime_Click);
			// 
			// btnShowMean
			// 
			this.btnShowMean.Location = new System.Drawing.Point(12, 114);
			this.btnShowMean.Name = "btnShowMean";
			this.btnShowMean.Size = new System.Drawing.Size(100, 23);
			this.btnShowMean.TabIndex = 3;
			this.btnShowMean.Text = "Show Image Mean";
			this.btnShowMean.UseVisualStyleBackColor = true;
			this.btnShowMean.Click += new System.EventHandler(this.btnShowAverage_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(82, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 13);
			this.label1.TabIndex = 56;
			this.label1.Text = "Total Images:";
			// 
			// lblImageCount
			// 
			this.lblImageCount.AutoSize = true;
			this.lblImageCount.Location = new System.Drawing.Point(159, 32);
			this.lblImageCount.Name = "lblImageCount";
			this.lblImageCount.Size = new System.Drawing.Size(55, 13);
			this.lblImageCount.TabIndex = 57;
			this.lblImageCount.Text = "1,523,254";
			this.lblImageCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnReset
			// 
			this.btnReset.Location = new System.Drawing.Point(85, 55);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(60, 23);
			this.btnReset.TabIndex = 2;
			this.btnReset.Text = "Reset";
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// mstThermalMean
			// 
			this.mstThermalMean.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFile,
				this.mnuHelp});
			this.mstThermalMean.Location = new System.Drawing.Point(0, 0);
			this.mstThermalMean.Name = "mstThermalMean";
			this.mstThermalMean.Size = new System.Drawing.Size(227, 24);
			this.mstThermalMean.TabIndex = 0;
			this.mstThermalMean.Text = "MenuStrip1";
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
			// vMean
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(227, 150);
			this.Controls.Add(this.mstThermalMean);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.lblImageCount);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnShowMean);
			this.Controls.Add(this.chkShowRealTime);
			this.Controls.Add(this.btnMean);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MainMenuStrip = this.mstThermalMean;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vMean";
			this.ShowInTaskbar = false;
			this.Text = "Thermal Image Mean";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vMean_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vMean_FormClosed);
			this.Load += new System.EventHandler(this.vMean_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vMean_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vMean_KeyPress);
			this.mstThermalMean.ResumeLayout(false);
			this.mstThermalMean.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
