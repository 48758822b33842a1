/*
 * A tool window for measure settings: a checkbox that toggles region dimensions, a spinner for the
 * scale legend width and a spinner for the hot spot search radius. User edits go straight to
 * pMeasSettings setters, and the two display settings also rebuild graphics through uGraphics,
 * plus pLitUi when it is loaded. Other code pushes values in through the write-only I* properties,
 * which raise p_nudValueChangedByCode so the spinner handlers do not write those values back. Load
 * raises pMeasSettings.g_FLoaded and calls SetIni_vMeasSettings; closing saves the window position
 * and clears the flag.
 */
using CustomMenuStrip;
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.npMeasSettings;
using Ixromex.npException;
using Ixromex.nuUtility;
using Ixromex.npUserPref;
using Ixromex.nuGraphics;
using Ixromex.npLitUi;


namespace Ixromex.nvMeasSettings
{
	#region "Class vMeasSettings"

	internal class vMeasSettings : Form
	{
		private System.ComponentModel.Container components = null;
		private cusMenuStrip mstMeasSettings;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuExit;
		private ToolStripMenuItem mnuHelp;
		private Label label10;
		private Label label8;
		private NumericUpDown nudHotSpotRadius;
		private GroupBox groupBox1;
		private CheckBox chkShowRectDims;
		private GroupBox groupBox2;
		private Label ssd;
		private Label label2;
		private NumericUpDown nudScaleLegendWidth;

		public vMeasSettings()
		{
			InitializeComponent();

			Text = "Measure Settings";
			ShowInTaskbar = false;

			// Custom wheel handlers move each spinner by one Increment per notch instead of the
			// control's own wheel step.
			nudScaleLegendWidth.MouseWheel += new MouseEventHandler(nudScaleLegendWidth_MouseWheel);
			nudHotSpotRadius.MouseWheel += new MouseEventHandler(nudHotSpotRadius_MouseWheel);
		}

		private void vMeasSettings_Load(object sender, System.EventArgs e)
		{
			try
			{
				KeyPreview = true;

				this.setFormSizeAndLocation();

				// The flag is raised before SetIni_vMeasSettings runs and is cleared again only in
				// FormClosed.
				pMeasSettings.g_FLoaded = true;
				pMeasSettings.SetIni_vMeasSettings();
			}
			catch (System.Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		private void setFormSizeAndLocation()
		{
			Point p = new Point();
			Point pp = new Point();

			try
			{
				// The saved position is reused only when the preference is on and the top-left
				// corner keeps this form inside VUi; e.g. VUi height 800 and form height 240 allow
				// a top from 0 to 560. Otherwise the form sits at the right edge of the slider
				// panel.
				if (pUserPref.g_RemWindowLocAndSize && pMeasSettings.g_WindowTop >= 0 && pMeasSettings.g_WindowLeft >= 0 && pMeasSettings.g_WindowTop <= uMain.VUi.Height - this.Height && pMeasSettings.g_WindowLeft <= uMain.VUi.Width - this.Width)
				{
					this.Top = pMeasSettings.g_WindowTop;
					this.Left = pMeasSettings.g_WindowLeft;
				}
				else
				{
					p = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					// The slider coordinates are relative to VUi, so they are converted to screen
					// coordinates; StartPosition is Manual, so this Location is kept.
					pp = uMain.VUi.PointToScreen(p);
					this.Location = pp;
				}
			}
			catch (System.Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		private void vMeasSettings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Saved while closing so that setFormSizeAndLocation can restore the position when the
			// form next opens.
			pMeasSettings.g_WindowTop = this.Top;
			pMeasSettings.g_WindowLeft = this.Left;
		}

		private void vMeasSettings_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			pMeasSettings.g_FLoaded = false;
		}

		private void vMeasSettings_KeyDown(object sender, KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}

		private void vMeasSettings_KeyPress(object sender, KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}

		/// <summary>
		/// AutoCheck is false, so a click does not tick the box; the handler flips the stored
		/// setting, and the box changes only through IchkShowRectDims_Checked.
		/// </summary>
		private void chkShowRectDims_Click(object sender, EventArgs e)
		{
			pMeasSettings.SetIni_ShowRectDims(!pMeasSettings.g_ShowRectDims);
			uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewAll);

			if (pLitUi.g_FLoaded)
			{
				pLitUi.CreateAllGraphics();
			}
		}

		private void nudScaleLegendWidth_ValueChanged(object sender, EventArgs e)
		{
			// Values set through the I* properties are skipped here, so they are not saved again
			// or redrawn.
			if (p_nudValueChangedByCode)
				return;

			pMeasSettings.SetIni_ScaleLegendWidth((int)nudScaleLegendWidth.Value);
			uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewAll);
		}

		private void nudScaleLegendWidth_MouseWheel(object sender, MouseEventArgs e)
		{


			try
			{
				if (e.Delta < 0)
				{
					// The guard keeps Value inside its range, because NumericUpDown throws on an
					// out-of-range Value; e.g. Minimum 1, Increment 1, Value 1 gives 1 >= 2,
					// false, so the value stays at 1.
					if (nudScaleLegendWidth.Value >= nudScaleLegendWidth.Minimum + nudScaleLegendWidth.Increment)
					{
						nudScaleLegendWidth.Value = nudScaleLegendWidth.Value - nudScaleLegendWidth.Increment;
					}
				}
				else if (e.Delta > 0)
				{
					if (nudScaleLegendWidth.Value <= nudScaleLegendWidth.Maximum - nudScaleLegendWidth.Increment)
					{
						nudScaleLegendWidth.Value = nudScaleLegendWidth.Value + nudScaleLegendWidth.Increment;
					}
				}

				((HandledMouseEventArgs)e).Handled = true;
			}
			catch (System.Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		private void nudHotSpotRadius_ValueChanged(object sender, EventArgs e)
		{
			if (p_nudValueChangedByCode)
				return;

			// Unlike the legend width, this setting triggers no redraw.
			pMeasSettings.SetIni_HotSpotRadius((int)nudHotSpotRadius.Value);
		}

		private void nudHotSpotRadius_MouseWheel(object sender, MouseEventArgs e)
		{


			try
			{
				if (e.Delta < 0)
				{
					if (nudHotSpotRadius.Value >= nudHotSpotRadius.Minimum + nudHotSpotRadius.Increment)
					{
						nudHotSpotRadius.Value = nudHotSpotRadius.Value - nudHotSpotRadius.Increment;
					}
				}
				else if (e.Delta > 0)
				{
					if (nudHotSpotRadius.Value <= nudHotSpotRadius.Maximum - nudHotSpotRadius.Increment)
					{
						nudHotSpotRadius.Value = nudHotSpotRadius.Value + nudHotSpotRadius.Increment;
					}
				}

				((HandledMouseEventArgs)e).Handled = true;
			}
			catch (System.Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// Setting Checked does not raise Click, so this setter needs no echo guard.
		/// </summary>
		public bool IchkShowRectDims_Checked
		{
			set
			{
				chkShowRectDims.Checked = value;
			}
		}

		/// <summary>
		/// Maximum and Minimum setters also raise the flag, because narrowing the range can clamp
		/// Value and fire ValueChanged. Each catch resets the flag when an assignment throws, so
		/// later user edits are not ignored.
		/// </summary>
		bool p_nudValueChangedByCode = false;
		public decimal InudScaleLegendWidth_Maximum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudScaleLegendWidth.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		public decimal InudScaleLegendWidth_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudScaleLegendWidth.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		public decimal InudScaleLegendWidth_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudScaleLegendWidth.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		public decimal InudHotSpotRadius_Maximum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudHotSpotRadius.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		public decimal InudHotSpotRadius_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudHotSpotRadius.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		public decimal InudHotSpotRadius_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudHotSpotRadius.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void mnuHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "regions_measure.html");
		}

		/// <summary>
		/// components is disposed only when disposing is true; the finally block makes sure
		/// base.Dispose still runs if that throws.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Both spinners start with Minimum 1 and Value 20; Maximum stays at the NumericUpDown
		/// default of 100 unless it is set through the I* properties.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.mstMeasSettings = new cusMenuStrip();
			this.mnuFile = new ToolStripMenuItem();
			this.mnuExit = new ToolStripMenuItem();
			this.mnuHelp = new ToolStripMenuItem();
			this.label10 = new Label();
			this.label8 = new Label();
			this.nudHotSpotRadius = new NumericUpDown();
			this.groupBox1 = new GroupBox();
			this.chkShowRectDims = new CheckBox();
			this.groupBox2 = new GroupBox();
			this.ssd = new Label();
			this.label2 = new Label();
			this.nudScaleLegendWidth = new NumericUpDown();
			this.mstMeasSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudHotSpotRadius)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudScaleLegendWidth)).BeginInit();
			this.SuspendLayout();
			//
			// mstMeasSettings
			//
			this.mstMeasSettings.Items.AddRange(new ToolStripItem[] { this.mnuFile, this.mnuHelp });
			this.mstMeasSettings.Location = new Point(0, 0);
			this.mstMeasSettings.Name = "mstMeasSettings";
			this.mstMeasSettings.Size = new Size(163, 24);
			this.mstMeasSettings.TabIndex = 0;
			this.mstMeasSettings.Text = "MenuStrip1";
			//
			// mnuFile
			//
			this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mnuExit });
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new Size(37, 20);
			this.mnuFile.Text = "&File";
			//
			// mnuExit
			//
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new Size(93, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
			//
			// mnuHelp
			//
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Click += new EventHandler(this.mnuHelp_Click);
			//
			// label10
			//
			this.label10.AutoSize = true;
			this.label10.Location = new Point(69, 39);
			this.label10.Name = "label10";
			this.label10.Size = new Size(33, 13);
			this.label10.TabIndex = 7;
			this.label10.Text = "pixels";
			//
			// label8
			//
			this.label8.AutoSize = true;
			this.label8.Location = new Point(11, 21);
			this.label8.Name = "label8";
			this.label8.Size = new Size(77, 13);
			this.label8.TabIndex = 4;
			this.label8.Text = "Search Radius";
			//
			// nudHotSpotRadius
			//
			this.nudHotSpotRadius.Location = new Point(14, 37);
			this.nudHotSpotRadius.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudHotSpotRadius.Name = "nudHotSpotRadius";
			this.nudHotSpotRadius.Size = new Size(53, 20);
			this.nudHotSpotRadius.TabIndex = 6;
			this.nudHotSpotRadius.TextAlign = HorizontalAlignment.Right;
			this.nudHotSpotRadius.UpDownAlign = LeftRightAlignment.Left;
			this.nudHotSpotRadius.Value = new decimal(new int[] { 20, 0, 0, 0 });
			this.nudHotSpotRadius.ValueChanged += new EventHandler(this.nudHotSpotRadius_ValueChanged);
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.nudHotSpotRadius);
			this.groupBox1.Location = new Point(9, 131);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(140, 70);
			this.groupBox1.TabIndex = 8;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Hot Spot Location";
			//
			// chkShowRectDims
			//
			this.chkShowRectDims.AutoCheck = false;
			this.chkShowRectDims.AutoSize = true;
			this.chkShowRectDims.Location = new Point(12, 32);
			this.chkShowRectDims.Name = "chkShowRectDims";
			this.chkShowRectDims.Size = new Size(147, 17);
			this.chkShowRectDims.TabIndex = 9;
			this.chkShowRectDims.Text = "Show Region Dimensions";
			this.chkShowRectDims.UseVisualStyleBackColor = true;
			this.chkShowRectDims.Click += new EventHandler(this.chkShowRectDims_Click);
			//
			// groupBox2
			//
			this.groupBox2.Controls.Add(this.ssd);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.nudScaleLegendWidth);
			this.groupBox2.Location = new Point(12, 55);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(140, 70);
			this.groupBox2.TabIndex = 10;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Scale Legend";
			//
			// ssd
			//
			this.ssd.AutoSize = true;
			this.ssd.Location = new Point(11, 21);
			this.ssd.Name = "ssd";
			this.ssd.Size = new Size(35, 13);
			this.ssd.TabIndex = 8;
			this.ssd.Text = "Width";
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new Point(66, 39);
			this.label2.Name = "label2";
			this.label2.Size = new Size(60, 13);
			this.label2.TabIndex = 10;
			this.label2.Text = "x Pixel Size";
			//
			// nudScaleLegendWidth
			//
			this.nudScaleLegendWidth.Location = new Point(14, 37);
			this.nudScaleLegendWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudScaleLegendWidth.Name = "nudScaleLegendWidth";
			this.nudScaleLegendWidth.Size = new Size(50, 20);
			this.nudScaleLegendWidth.TabIndex = 9;
			this.nudScaleLegendWidth.TextAlign = HorizontalAlignment.Right;
			this.nudScaleLegendWidth.UpDownAlign = LeftRightAlignment.Left;
			this.nudScaleLegendWidth.Value = new decimal(new int[] { 20, 0, 0, 0 });
			this.nudScaleLegendWidth.ValueChanged += new EventHandler(this.nudScaleLegendWidth_ValueChanged);
			//
			// vMeasSettings
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(163, 210);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.chkShowRectDims);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.mstMeasSettings);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstMeasSettings;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vMeasSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Measure Settings";
			this.FormClosing += new FormClosingEventHandler(this.vMeasSettings_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.vMeasSettings_FormClosed);
			this.Load += new EventHandler(this.vMeasSettings_Load);
			this.KeyDown += new KeyEventHandler(this.vMeasSettings_KeyDown);
			this.KeyPress += new KeyPressEventHandler(this.vMeasSettings_KeyPress);
			this.mstMeasSettings.ResumeLayout(false);
			this.mstMeasSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudHotSpotRadius)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudScaleLegendWidth)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	#endregion
}
