/*
 * A tool window for viewing and editing one region's settings: name, emissivity, test statistic,
 * absolute temperature limits and image subtraction limits. When the user edits a control, its
 * handler passes the new value straight to a pRegSettings setter. Outside code fills the controls
 * through write-only properties, which raise p_nudValueChangedByCode or p_txtTextChangedByCode so
 * those same handlers skip writing the value back. Load marks pRegSettings.g_FLoaded, checks the
 * main window's button and calls pRegSettings.SetIni_vRegionSettings; FormClosing saves the window
 * position and FormClosed clears the flag and the button.
 */
using System;
using DialogResult = System.Windows.Forms.DialogResult;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ixromex.npRegSettings;
using Ixromex.npUserPref;
using Ixromex.npException;
using Ixromex.npMsgBox;
using Ixromex.nuGraphics;
using Ixromex.nuUtility;

namespace Ixromex.nvRegSettings
{
	/// <summary>
	/// The form keeps no setting values of its own: every value lives in pRegSettings, and the only
	/// state here is the two suppression flags declared near the end of the class.
	/// </summary>
	class vRegSettings: Form
	{
		
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The try/finally makes base.Dispose run even when disposing the component container
			// throws.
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
		
		//Required by the Windows Form Designer
		private System.ComponentModel.Container components;

		private Label Label1;
		private Label lblRegionSelected;
		private Label Label2;
		private TextBox txtName;
		private NumericUpDown nudEmissivity;
		private Label Label3;
		private Button btnAssignToAllRegions;
		private GroupBox GroupBox3;
		private GroupBox GroupBox2;
		private GroupBox GroupBox1;
		private Label Label4;
		private ComboBox cboTestStat;
		private Label lblDegreeLimLoSub;
		private Label lblDegreeLimHiSub;
		private Label Label7;
		private NumericUpDown nudLowLimitSub;
		private Label Label8;
		private NumericUpDown nudHighLimitSub;
		private Label lblDegreeLimLo;
		private Label lblDegreeLimHi;
		private Label Label6;
		private NumericUpDown nudLowLimitAbs;
		private Label Label5;
		private NumericUpDown nudHighLimitAbs;
		private CustomMenuStrip.cusMenuStrip mstRegSettings;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuExit;
		private ToolStripMenuItem mnuHelp;

		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]private void InitializeComponent()
		{
			this.Label1 = new Label();
			this.lblRegionSelected = new Label();
			this.Label2 = new Label();
			this.txtName = new TextBox();
			this.nudEmissivity = new NumericUpDown();
			this.Label3 = new Label();
			this.btnAssignToAllRegions = new Button();
			this.GroupBox3 = new GroupBox();
			this.GroupBox2 = new GroupBox();
			this.lblDegreeLimLoSub = new Label();
			this.lblDegreeLimHiSub = new Label();
			this.Label7 = new Label();
			this.nudLowLimitSub = new NumericUpDown();
			this.Label8 = new Label();
			this.nudHighLimitSub = new NumericUpDown();
			this.GroupBox1 = new GroupBox();
			this.lblDegreeLimLo = new Label();
			this.lblDegreeLimHi = new Label();
			this.Label6 = new Label();
			this.nudLowLimitAbs = new NumericUpDown();
			this.Label5 = new Label();
			this.nudHighLimitAbs = new NumericUpDown();
			this.Label4 = new Label();
			this.cboTestStat = new ComboBox();
			this.mstRegSettings = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new ToolStripMenuItem();
			this.mnuExit = new ToolStripMenuItem();
			this.mnuHelp = new ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize) this.nudEmissivity).BeginInit();
			this.GroupBox3.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) this.nudLowLimitSub).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.nudHighLimitSub).BeginInit();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) this.nudLowLimitAbs).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.nudHighLimitAbs).BeginInit();
			this.mstRegSettings.SuspendLayout();
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new Point(10, 35);
			this.Label1.Name = "Label1";
			this.Label1.Size = new Size(89, 13);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Region Selected:";
			//
			//lblRegionSelected
			//
			this.lblRegionSelected.BorderStyle = BorderStyle.FixedSingle;
			this.lblRegionSelected.Location = new Point(100, 33);
			this.lblRegionSelected.Name = "lblRegionSelected";
			this.lblRegionSelected.Size = new Size(80, 17);
			this.lblRegionSelected.TabIndex = 1;
			this.lblRegionSelected.Text = "Default";
			this.lblRegionSelected.TextAlign = ContentAlignment.MiddleCenter;
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new Point(7, 63);
			this.Label2.Name = "Label2";
			this.Label2.Size = new Size(35, 13);
			this.Label2.TabIndex = 2;
			this.Label2.Text = "Name";
			//
			//txtName
			//
			this.txtName.Location = new Point(10, 78);
			this.txtName.MaxLength = 50;
			this.txtName.Name = "txtName";
			this.txtName.Size = new Size(120, 20);
			this.txtName.TabIndex = 1;
			this.txtName.Text = "Region10";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			this.txtName.KeyPress += new KeyPressEventHandler(this.txtName_KeyPress);
			//
			//nudEmissivity
			//
			this.nudEmissivity.DecimalPlaces = 2;
			this.nudEmissivity.Increment = new decimal(new int[] {1, 0, 0, 131072});
			this.nudEmissivity.Location = new Point(144, 78);
			this.nudEmissivity.Maximum = new decimal(new int[] {100, 0, 0, 131072});
			this.nudEmissivity.Minimum = new decimal(new int[] {1, 0, 0, 131072});
			this.nudEmissivity.Name = "nudEmissivity";
			this.nudEmissivity.Size = new Size(50, 20);
			this.nudEmissivity.TabIndex = 2;
			this.nudEmissivity.TextAlign = HorizontalAlignment.Right;
			this.nudEmissivity.UpDownAlign = LeftRightAlignment.Left;
			this.nudEmissivity.Value = new decimal(new int[] {58, 0, 0, 131072});
			this.nudEmissivity.ValueChanged += new System.EventHandler(this.nudEmissivity_ValueChanged);
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new Point(142, 62);
			this.Label3.Name = "Label3";
			this.Label3.Size = new Size(52, 13);
			this.Label3.TabIndex = 4;
			this.Label3.Text = "Emissivity";
			//
			//btnAssignToAllRegions
			//
			this.btnAssignToAllRegions.Location = new Point(113, 346);
			this.btnAssignToAllRegions.Name = "btnAssignToAllRegions";
			this.btnAssignToAllRegions.Size = new Size(130, 23);
			this.btnAssignToAllRegions.TabIndex = 4;
			this.btnAssignToAllRegions.Text = "Assign to All Regions";
			this.btnAssignToAllRegions.UseVisualStyleBackColor = true;
			this.btnAssignToAllRegions.Click += new System.EventHandler(this.btnAssignToAllRegions_Click);
			//
			//GroupBox3
			//
			this.GroupBox3.Controls.Add(this.GroupBox2);
			this.GroupBox3.Controls.Add(this.GroupBox1);
			this.GroupBox3.Controls.Add(this.Label4);
			this.GroupBox3.Controls.Add(this.cboTestStat);
			this.GroupBox3.Location = new Point(10, 109);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new Size(233, 231);
			this.GroupBox3.TabIndex = 3;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Region Test";
			//
			//GroupBox2
			//
			this.GroupBox2.Controls.Add(this.lblDegreeLimLoSub);
			this.GroupBox2.Controls.Add(this.lblDegreeLimHiSub);
			this.GroupBox2.Controls.Add(this.Label7);
			this.GroupBox2.Controls.Add(this.nudLowLimitSub);
			this.GroupBox2.Controls.Add(this.Label8);
			this.GroupBox2.Controls.Add(this.nudHighLimitSub);
			this.GroupBox2.Location = new Point(14, 150);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new Size(207, 72);
			this.GroupBox2.TabIndex = 2;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Image Subtraction Limits";
			//
			//lblDegreeLimLoSub
			//
			this.lblDegreeLimLoSub.Location = new Point(181, 41);
			this.lblDegreeLimLoSub.Name = "lblDegreeLimLoSub";
			this.lblDegreeLimLoSub.Size = new Size(20, 13);
			this.lblDegreeLimLoSub.TabIndex = 5;
			this.lblDegreeLimLoSub.Text = "°C";
			this.lblDegreeLimLoSub.TextAlign = ContentAlignment.MiddleLeft;
			//
			//lblDegreeLimHiSub
			//
			this.lblDegreeLimHiSub.Location = new Point(83, 41);
			this.lblDegreeLimHiSub.Name = "lblDegreeLimHiSub";
			this.lblDegreeLimHiSub.Size = new Size(20, 13);
			this.lblDegreeLimHiSub.TabIndex = 2;
			this.lblDegreeLimHiSub.Text = "°C";
			this.lblDegreeLimHiSub.TextAlign = ContentAlignment.MiddleLeft;
			//
			//Label7
			//
			this.Label7.AutoSize = true;
			this.Label7.Location = new Point(117, 23);
			this.Label7.Name = "Label7";
			this.Label7.Size = new Size(27, 13);
			this.Label7.TabIndex = 3;
			this.Label7.Text = "Low";
			//
			//nudLowLimitSub
			//
			this.nudLowLimitSub.DecimalPlaces = 1;
			this.nudLowLimitSub.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.nudLowLimitSub.Location = new Point(119, 39);
			this.nudLowLimitSub.Maximum = new decimal(new int[] {200, 0, 0, 0});
			this.nudLowLimitSub.Name = "nudLowLimitSub";
			this.nudLowLimitSub.Size = new Size(60, 20);
			this.nudLowLimitSub.TabIndex = 1;
			this.nudLowLimitSub.TextAlign = HorizontalAlignment.Right;
			this.nudLowLimitSub.UpDownAlign = LeftRightAlignment.Left;
			this.nudLowLimitSub.Value = new decimal(new int[] {150, 0, 0, 0});
			this.nudLowLimitSub.ValueChanged += new System.EventHandler(this.nudLowLimitSub_ValueChanged);
			//
			//Label8
			//
			this.Label8.AutoSize = true;
			this.Label8.Location = new Point(19, 23);
			this.Label8.Name = "Label8";
			this.Label8.Size = new Size(29, 13);
			this.Label8.TabIndex = 0;
			this.Label8.Text = "High";
			//
			//nudHighLimitSub
			//
			this.nudHighLimitSub.DecimalPlaces = 1;
			this.nudHighLimitSub.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.nudHighLimitSub.Location = new Point(21, 39);
			this.nudHighLimitSub.Maximum = new decimal(new int[] {200, 0, 0, 0});
			this.nudHighLimitSub.Name = "nudHighLimitSub";
			this.nudHighLimitSub.Size = new Size(60, 20);
			this.nudHighLimitSub.TabIndex = 0;
			this.nudHighLimitSub.TextAlign = HorizontalAlignment.Right;
			this.nudHighLimitSub.UpDownAlign = LeftRightAlignment.Left;
			this.nudHighLimitSub.Value = new decimal(new int[] {150, 0, 0, 0});
			this.nudHighLimitSub.ValueChanged += new System.EventHandler(this.nudHighLimitSub_ValueChanged);
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.lblDegreeLimLo);
			this.GroupBox1.Controls.Add(this.lblDegreeLimHi);
			this.GroupBox1.Controls.Add(this.Label6);
			this.GroupBox1.Controls.Add(this.nudLowLimitAbs);
			this.GroupBox1.Controls.Add(this.Label5);
			this.GroupBox1.Controls.Add(this.nudHighLimitAbs);
			this.GroupBox1.Location = new Point(14, 68);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new Size(207, 72);
			this.GroupBox1.TabIndex = 1;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Temperature Limits";
			//
			//lblDegreeLimLo
			//
			this.lblDegreeLimLo.Location = new Point(180, 41);
			this.lblDegreeLimLo.Name = "lblDegreeLimLo";
			this.lblDegreeLimLo.Size = new Size(20, 13);
			this.lblDegreeLimLo.TabIndex = 5;
			this.lblDegreeLimLo.Text = "°C";
			this.lblDegreeLimLo.TextAlign = ContentAlignment.MiddleLeft;
			//
			//lblDegreeLimHi
			//
			this.lblDegreeLimHi.Location = new Point(83, 41);
			this.lblDegreeLimHi.Name = "lblDegreeLimHi";
			this.lblDegreeLimHi.Size = new Size(20, 13);
			this.lblDegreeLimHi.TabIndex = 2;
			this.lblDegreeLimHi.Text = "°C";
			this.lblDegreeLimHi.TextAlign = ContentAlignment.MiddleLeft;
			//
			//Label6
			//
			this.Label6.AutoSize = true;
			this.Label6.Location = new Point(116, 23);
			this.Label6.Name = "Label6";
			this.Label6.Size = new Size(27, 13);
			this.Label6.TabIndex = 3;
			this.Label6.Text = "Low";
			//
			//nudLowLimitAbs
			//
			this.nudLowLimitAbs.DecimalPlaces = 1;
			this.nudLowLimitAbs.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.nudLowLimitAbs.Location = new Point(118, 39);
			this.nudLowLimitAbs.Maximum = new decimal(new int[] {200, 0, 0, 0});
			this.nudLowLimitAbs.Name = "nudLowLimitAbs";
			this.nudLowLimitAbs.Size = new Size(60, 20);
			this.nudLowLimitAbs.TabIndex = 1;
			this.nudLowLimitAbs.TextAlign = HorizontalAlignment.Right;
			this.nudLowLimitAbs.UpDownAlign = LeftRightAlignment.Left;
			this.nudLowLimitAbs.Value = new decimal(new int[] {150, 0, 0, 0});
			this.nudLowLimitAbs.ValueChanged += new System.EventHandler(this.nudLowLimitAbs_ValueChanged);
			//
			//Label5
			//
			this.Label5.AutoSize = true;
			this.Label5.Location = new Point(19, 23);
			this.Label5.Name = "Label5";
			this.Label5.Size = new Size(29, 13);
			this.Label5.TabIndex = 0;
			this.Label5.Text = "High";
			//
			//nudHighLimitAbs
			//
			this.nudHighLimitAbs.DecimalPlaces = 1;
			this.nudHighLimitAbs.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.nudHighLimitAbs.Location = new Point(21, 39);
			this.nudHighLimitAbs.Maximum = new decimal(new int[] {200, 0, 0, 0});
			this.nudHighLimitAbs.Name = "nudHighLimitAbs";
			this.nudHighLimitAbs.Size = new Size(60, 20);
			this.nudHighLimitAbs.TabIndex = 0;
			this.nudHighLimitAbs.TextAlign = HorizontalAlignment.Right;
			this.nudHighLimitAbs.UpDownAlign = LeftRightAlignment.Left;
			this.nudHighLimitAbs.Value = new decimal(new int[] {150, 0, 0, 0});
			this.nudHighLimitAbs.ValueChanged += new System.EventHandler(this.nudHighLimitAbs_ValueChanged);
			//
			//Label4
			//
			this.Label4.AutoSize = true;
			this.Label4.Location = new Point(11, 21);
			this.Label4.Name = "Label4";
			this.Label4.Size = new Size(44, 13);
			this.Label4.TabIndex = 0;
			this.Label4.Text = "Statistic";
			//
			//cboTestStat
			//
			this.cboTestStat.FormattingEnabled = true;
			this.cboTestStat.Location = new Point(14, 37);
			this.cboTestStat.Name = "cboTestStat";
			this.cboTestStat.Size = new Size(100, 21);
			this.cboTestStat.TabIndex = 0;
			this.cboTestStat.SelectionChangeCommitted += new System.EventHandler(this.cboTestStat_SelectionChangeCommitted);
			//
			//mstRegSettings
			//
			this.mstRegSettings.Items.AddRange(new ToolStripItem[] {this.mnuFile, this.mnuHelp});
			this.mstRegSettings.Location = new Point(0, 0);
			this.mstRegSettings.Name = "mstRegSettings";
			this.mstRegSettings.Size = new Size(253, 24);
			this.mstRegSettings.TabIndex = 0;
			this.mstRegSettings.Text = "MenuStrip1";

			//mnuFile
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuExit });
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "&File";

            //mnuExit
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(93, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);

            //mnuHelp
            this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
			//
			//vRegSettings
			//
			this.AutoScaleDimensions = new SizeF(6.0F, 13.0F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(253, 378);
			this.Controls.Add(this.mstRegSettings);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.btnAssignToAllRegions);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.nudEmissivity);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.lblRegionSelected);
			this.Controls.Add(this.Label1);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstRegSettings;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vRegSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Region Settings";
			this.FormClosing += new FormClosingEventHandler(this.vRegSettings_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.vRegSettings_FormClosed);
			this.Load += new System.EventHandler(this.vRegSettings_Load);
			this.KeyDown += new KeyEventHandler(this.vRegSettings_KeyDown);
			this.KeyPress += new KeyPressEventHandler(this.vRegSettings_KeyPress);
			((System.ComponentModel.ISupportInitialize) this.nudEmissivity).EndInit();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize) this.nudLowLimitSub).EndInit();
			((System.ComponentModel.ISupportInitialize) this.nudHighLimitSub).EndInit();
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize) this.nudLowLimitAbs).EndInit();
			((System.ComponentModel.ISupportInitialize) this.nudHighLimitAbs).EndInit();
			this.mstRegSettings.ResumeLayout(false);
			this.mstRegSettings.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		
		public vRegSettings()
		{
			// InitializeComponent does not wire the MouseWheel handlers, so the constructor
			// attaches them once the controls exist.
			InitializeComponent();

			this.Text = "Region Settings";
			ShowInTaskbar = false;

			// Each wheel handler replaces the control's own wheel stepping: one wheel event moves
			// the value by exactly one Increment, and the event is marked handled so the default
			// step does not also apply.
			this.nudEmissivity.MouseWheel += nudEmissivity_MouseWheel;
            this.nudHighLimitAbs.MouseWheel += nudHighLimitAbs_MouseWheel;
            this.nudLowLimitAbs.MouseWheel += nudLowLimitAbs_MouseWheel;
            this.nudHighLimitSub.MouseWheel += nudHighLimitSub_MouseWheel;
            this.nudLowLimitSub.MouseWheel += nudLowLimitSub_MouseWheel;
        }

		private void vRegSettings_Load(Object sender, EventArgs e)
		{
			try
			{
				//An form's KeyPreview property must True to allow the form to process a key before
				//the control with focus gets it. If True, the form receives the key event first.
				this.KeyPreview = true;

                //Set the size and location of the form.
                this.setFormSizeAndLocation();
				
				//tell the rest of the software that the form is loaded.
				pRegSettings.g_FLoaded = true;
				
				// This checked state is undone in vRegSettings_FormClosed, so the main window's
				// button stays checked only while this form is open.
				uMain.VUi.IbtnRegSettings_Checked = true;
				
				// The combo list must be filled before pRegSettings.SetIni_vRegionSettings runs,
				// because setting ComboBox.SelectedIndex to a value that is not -1 throws when the
				// list is empty.
				this.populateControls();
				pRegSettings.SetIni_vRegionSettings();
			}
			catch (Exception excThrown)
			{
				// Any failure while loading is passed to pException.ProcessException with true,
				// and the exception does not leave this handler.
				pException.ProcessException(excThrown, true);
			}
		}


        /// <summary>
        /// Set the size and location of the form.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            Point loc = new Point();
            Point locResult = new Point();

            // The saved position is used only when remembering is enabled and the saved Top and
            // Left both lie between 0 and the main window's size minus this form's size. For
            // example, with a main width of 1280 and this form's width of 253, a saved Left from 0
            // to 1027 is accepted; any other value falls back to the default placement.
            try
            {
				//If there was a previous window location and size saved, then use that; otherwise, just place it
				//to the right of the main form, and use default size.
				if (pUserPref.g_RemWindowLocAndSize == true && 
					//If the location was saved and the settigns were saved, then the window left and top are 
					//already within the acceptable limits.
					pRegSettings.g_WindowTop >= 0 && 
					pRegSettings.g_WindowLeft >= 0 &&
					pRegSettings.g_WindowTop <= (uMain.VUi.Height - this.Height) && 
					pRegSettings.g_WindowLeft <= (uMain.VUi.Width - this.Width))
                {
					this.Top = pRegSettings.g_WindowTop;
					this.Left = pRegSettings.g_WindowLeft;
				}
                else
                {
					// The default placement is in uMain.VUi client coordinates: the right edge and
					// top of the slider panel. For example, a panel at left 900, width 60, top 40
					// gives (960, 40), and PointToScreen turns that into screen coordinates for
					// Location. This works because StartPosition is Manual.
					loc = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					locResult = uMain.VUi.PointToScreen(loc);
					this.Location = locResult;
				}
			}
            catch (Exception excThrown)
			{
				pException.ProcessException(excThrown, true);
			}
		}


        /// <summary>
        /// Fires when the form is closing. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void vRegSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
			//Save window position and size.
			pRegSettings.g_WindowTop = this.Top;
			// The position is stored while closing, when Top and Left are still valid, so
			// setFormSizeAndLocation can reuse it the next time the form opens.
			pRegSettings.g_WindowLeft = this.Left;
		}


        /// <summary>
        /// This runs however the form closes, including through mnuExit_Click, so the loaded flag
        /// and the main window's button always return to the unloaded state.
        /// </summary>
        private void vRegSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
			//NOTE: Form was moved here from the Closing event handler because: "This pen is already 
			//      in use" error threw when closing form (Closing). This always worked until the form
			//      was converted to 16:9 resolution. So something...Anyway, the only 
			//      work-around was to make sure everything was disposed of before closing.
			
			//tell the rest of the software that the form is Closed.
			pRegSettings.g_FLoaded = false;
			
			//Make the button check/uncheck when the form is Closed (which can be accomplished either by 
			//pressing the button, changing the user-level, or clicking the X on the form).
			uMain.VUi.IbtnRegSettings_Checked = false;
		}


        private void vRegSettings_KeyDown(object sender, KeyEventArgs e)
        {
			// Because KeyPreview is true, uUtility sees each key before the focused control does.
			uUtility.KeyIsDown(e);
		}


        private void vRegSettings_KeyPress(object sender, KeyPressEventArgs e)
        {
			uUtility.KeyIsPress(e);
		}


        private void populateControls()
        {
            // The item order must match pRegSettings.E_Stat, because
            // cboTestStat_SelectionChangeCommitted casts SelectedIndex straight to that enum. For
            // example, picking "Mean" at index 3 sends (E_Stat)3.
            this.cboTestStat.Items.Add("None");
            this.cboTestStat.Items.Add("Max");
            this.cboTestStat.Items.Add("Min");
            this.cboTestStat.Items.Add("Mean");
            this.cboTestStat.Items.Add("Max & Min");
		}

        //User typed a character in textbox txtName.
        private void txtName_KeyPress(Object sender, KeyPressEventArgs e)
        {
			int KeyAscii = e.KeyChar;
			
			//If it is not a letter or a number or undercore or dash or space, then do not let user type it.
			KeyAscii = uUtility.CheckLetNumUnderDashSpaceOnly(KeyAscii);
			e.KeyChar = (char)KeyAscii;
			if (KeyAscii == 0)
			{
				// Handled = true stops the rejected character from reaching the text box.
				e.Handled = true;
			}
		}
		
        private void txtName_TextChanged(Object sender, EventArgs e)
        {
			// The flag is true only while ItxtName_Text is assigning the text, so text set by code
			// is not written back as if the user had typed it.
			if (p_txtTextChangedByCode)
			{
				return;
			}

			// The setter is called on every change, so each keystroke that changes the name is
			// saved at once.
			pRegSettings.SetIni_Name(this.txtName.Text, true);
		}


		/// <summary>
		/// User selected a new value from the combo box.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		/// <remarks></remarks>
        private void cboTestStat_SelectionChangeCommitted(Object sender, EventArgs e)
        {
			// SelectionChangeCommitted is raised only by user selection, not when
			// IcboTestStat_SelectedIndex sets SelectedIndex, so this handler needs no suppression
			// flag.
			pRegSettings.SetIni_TestStat((pRegSettings.E_Stat)(this.cboTestStat.SelectedIndex), true);
		}

		
        private void nudEmissivity_MouseWheel(Object sender, MouseEventArgs e)
        {
			try
			{
				// Stepping down is allowed only when Value is at least Minimum + Increment, so the
				// value cannot drop below Minimum. With the designer limits (minimum 0.01, step
				// 0.01), 0.02 steps down to 0.01 and 0.01 stays put.
				if (e.Delta < 0)
				{
					if (Convert.ToDecimal(this.nudEmissivity.Value) >= Convert.ToDecimal(this.nudEmissivity.Minimum + this.nudEmissivity.Increment))
					{
                        this.nudEmissivity.Value = this.nudEmissivity.Value - this.nudEmissivity.Increment;
					}

				}
				else if (e.Delta > 0)
				{
					if (Convert.ToDecimal(this.nudEmissivity.Value) <= Convert.ToDecimal(this.nudEmissivity.Maximum - this.nudEmissivity.Increment))
					{
                        // Setting Value here raises ValueChanged with the flag false, so a wheel
                        // step is saved just like a typed change.
                        this.nudEmissivity.Value = this.nudEmissivity.Value + this.nudEmissivity.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			}
			catch (Exception excThrown)
			{
				pException.ProcessException(excThrown, true);
			}
		}


        private void nudEmissivity_ValueChanged(Object sender, EventArgs e)
        {
			if (p_nudValueChangedByCode)
			{
				return;
			}

			// The decimal value is converted to double before being passed to the setter.
			pRegSettings.SetIni_Emissivity(Convert.ToDouble(this.nudEmissivity.Value), true);
		}


        private void nudHighLimitAbs_MouseWheel(Object sender, MouseEventArgs e)
        {
			try
			{
				// Uses the same bounded step as the emissivity wheel. With the designer limits (0
				// to 200, step 0.1), 199.9 steps up to 200.0 and 200.0 stays put; the limit
				// properties below can change those bounds later.
				if (e.Delta < 0)
				{
					if (Convert.ToDecimal(this.nudHighLimitAbs.Value) >= Convert.ToDecimal(this.nudHighLimitAbs.Minimum + this.nudHighLimitAbs.Increment))
					{
                        this.nudHighLimitAbs.Value = this.nudHighLimitAbs.Value - this.nudHighLimitAbs.Increment;
					}

				}
				else if (e.Delta > 0)
				{
					if (Convert.ToDecimal(this.nudHighLimitAbs.Value) <= Convert.ToDecimal(this.nudHighLimitAbs.Maximum - this.nudHighLimitAbs.Increment))
					{
                        this.nudHighLimitAbs.Value = this.nudHighLimitAbs.Value + this.nudHighLimitAbs.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			}
			catch (Exception excThrown)
			{
				pException.ProcessException(excThrown, true);
			}
		}


        private void nudHighLimitAbs_ValueChanged(Object sender, EventArgs e)
        {
			if (p_nudValueChangedByCode)
			{
				return;
			}

			// The displayed value is converted with uUtility.CurrUnitsToMetric_TempNoSub before it
			// is stored.
			pRegSettings.SetIni_HighLimitAbs(uUtility.CurrUnitsToMetric_TempNoSub(Convert.ToDouble(this.nudHighLimitAbs.Value)), true);
		}


        private void nudLowLimitAbs_MouseWheel(Object sender, MouseEventArgs e)
        {
			try
			{
				if (e.Delta < 0)
				{
					if (Convert.ToDecimal(this.nudLowLimitAbs.Value) >= Convert.ToDecimal(this.nudLowLimitAbs.Minimum + this.nudLowLimitAbs.Increment))
					{
                        this.nudLowLimitAbs.Value = this.nudLowLimitAbs.Value - this.nudLowLimitAbs.Increment;
					}

				}
				else if (e.Delta > 0)
				{
					if (Convert.ToDecimal(this.nudLowLimitAbs.Value) <= Convert.ToDecimal(this.nudLowLimitAbs.Maximum - this.nudLowLimitAbs.Increment))
					{
                        this.nudLowLimitAbs.Value = this.nudLowLimitAbs.Value + this.nudLowLimitAbs.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			}
			catch (Exception excThrown)
			{
				pException.ProcessException(excThrown, true);
			}
		}


        private void nudLowLimitAbs_ValueChanged(Object sender, EventArgs e)
        {
			if (p_nudValueChangedByCode)
			{
				return;
			}

			// Uses the same conversion and flag handling as the high absolute limit.
			pRegSettings.SetIni_LowLimitAbs(uUtility.CurrUnitsToMetric_TempNoSub(Convert.ToDouble(this.nudLowLimitAbs.Value)), true);
		}


        private void nudHighLimitSub_MouseWheel(Object sender, MouseEventArgs e)
        {
			try
			{
				if (e.Delta < 0)
				{
					if (Convert.ToDecimal(this.nudHighLimitSub.Value) >= Convert.ToDecimal(this.nudHighLimitSub.Minimum + this.nudHighLimitSub.Increment))
					{
                        this.nudHighLimitSub.Value = this.nudHighLimitSub.Value - this.nudHighLimitSub.Increment;
					}

				}
				else if (e.Delta > 0)
				{
					if (Convert.ToDecimal(this.nudHighLimitSub.Value) <= Convert.ToDecimal(this.nudHighLimitSub.Maximum - this.nudHighLimitSub.Increment))
					{
                        this.nudHighLimitSub.Value = this.nudHighLimitSub.Value + this.nudHighLimitSub.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			}
			catch (Exception excThrown)
			{
				pException.ProcessException(excThrown, true);
			}
		}


        private void nudHighLimitSub_ValueChanged(Object sender, EventArgs e)
        {
			if (p_nudValueChangedByCode)
			{
				return;
			}

			// Subtraction limits use CurrUnitsToMetric_TempDelta instead of the NoSub conversion,
			// and they pass false where the other setters pass true.
			pRegSettings.SetIni_HighLimitSub(uUtility.CurrUnitsToMetric_TempDelta(Convert.ToDouble(this.nudHighLimitSub.Value)), false);
		}


        private void nudLowLimitSub_MouseWheel(Object sender, MouseEventArgs e)
        {
			try
			{
				if (e.Delta < 0)
				{
					if (Convert.ToDecimal(this.nudLowLimitSub.Value) >= Convert.ToDecimal(this.nudLowLimitSub.Minimum + this.nudLowLimitSub.Increment))
					{
                        this.nudLowLimitSub.Value = this.nudLowLimitSub.Value - this.nudLowLimitSub.Increment;
					}

				}
				else if (e.Delta > 0)
				{
					if (Convert.ToDecimal(this.nudLowLimitSub.Value) <= Convert.ToDecimal(this.nudLowLimitSub.Maximum - this.nudLowLimitSub.Increment))
					{
                        this.nudLowLimitSub.Value = this.nudLowLimitSub.Value + this.nudLowLimitSub.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			}
			catch (Exception excThrown)
			{
				pException.ProcessException(excThrown, true);
			}
		}


        private void nudLowLimitSub_ValueChanged(Object sender, EventArgs e)
        {
			if (p_nudValueChangedByCode)
			{
				return;
			}

			// Uses the same conversion and argument as the high subtraction limit.
			pRegSettings.SetIni_LowLimitSub(uUtility.CurrUnitsToMetric_TempDelta(Convert.ToDouble(this.nudLowLimitSub.Value)), false);
		}


		/// <summary>
		/// If user selected a specific region, assign its values to all other regions.
		/// If user selected none, then assign the default values to all other regions and set the default 
		/// values the same.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void btnAssignToAllRegions_Click(Object sender, EventArgs e)
        {
			int i = 0;
			
			// Nothing changes unless the confirmation dialog (OK/Cancel, second button as default)
			// returns 0; any other result returns before any array is touched.
			try
			{
				//Get user confirmation.
				if ((int)pMsgBox.ShowformInvoke("Are you sure you want to assign these settings to all existing regions (including the default region settings)?", "Assign Region Settings", 
										   pMsgBox.E_Buttons.okCancel, 
										   pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, 
										   pMsgBox.E_DoNoShowType.deleteAllReg) != 0)
                {
					//Cancel was pressed.
					return;
				}
				
				// The g_RegSelected value of -1 takes the defaults branch. Any other value is used
				// as an index into the seven per-region arrays, so it must lie between 0 and
				// g_NumRegions - 1.
				if (uGraphics.g_RegSelected == -1)
                {
					//All Regions is selected; set all other regions to the default values and then set the name, etc the same too.
					for (i = 0; i < uGraphics.g_NumRegions; i++)
                    {
						// In this branch each region 0 to g_NumRegions - 1 takes the g_Def values,
						// and the defaults themselves stay unchanged.
						pRegSettings.g_Name[i] = pRegSettings.g_DefName;
						pRegSettings.g_Emissivity[i] = pRegSettings.g_DefEmissivity;
						pRegSettings.g_TestStat[i] = pRegSettings.g_DefTestStat;
						pRegSettings.g_HighLimAbsC[i] = pRegSettings.g_DefHighLimAbs;
						pRegSettings.g_LowLimAbsC[i] = pRegSettings.g_DefLowLimAbs;
						pRegSettings.g_HighLimSubC[i] = pRegSettings.g_DefHighLimSub;
						pRegSettings.g_LowLimSubC[i] = pRegSettings.g_DefLowLimSub;
					}

				}
                else
                {
					//Settings have been changed on a region other than All regions; update all regions values.
					for (i = 0; i < uGraphics.g_NumRegions; i++)
                    {
						// With 3 regions and region 1 selected, regions 0 and 2 take region 1's
						// seven values. Region 1 is overwritten with its own values, so the source
						// never changes partway through the loop.
						pRegSettings.g_Name[i] = pRegSettings.g_Name[uGraphics.g_RegSelected];
						pRegSettings.g_Emissivity[i] = pRegSettings.g_Emissivity[uGraphics.g_RegSelected];
						pRegSettings.g_TestStat[i] = pRegSettings.g_TestStat[uGraphics.g_RegSelected];
						pRegSettings.g_HighLimAbsC[i] = pRegSettings.g_HighLimAbsC[uGraphics.g_RegSelected];
						pRegSettings.g_LowLimAbsC[i] = pRegSettings.g_LowLimAbsC[uGraphics.g_RegSelected];
						pRegSettings.g_HighLimSubC[i] = pRegSettings.g_HighLimSubC[uGraphics.g_RegSelected];
						pRegSettings.g_LowLimSubC[i] = pRegSettings.g_LowLimSubC[uGraphics.g_RegSelected];
					}

					//Also set the default values the same.
					pRegSettings.g_DefName = pRegSettings.g_Name[uGraphics.g_RegSelected];
					// The defaults are copied from the selected region after the loop, which
					// leaves the selected region's own entries unaltered.
					pRegSettings.g_DefEmissivity = pRegSettings.g_Emissivity[uGraphics.g_RegSelected];
					pRegSettings.g_DefTestStat = pRegSettings.g_TestStat[uGraphics.g_RegSelected];
					pRegSettings.g_DefHighLimAbs = pRegSettings.g_HighLimAbsC[uGraphics.g_RegSelected];
					pRegSettings.g_DefLowLimAbs = pRegSettings.g_LowLimAbsC[uGraphics.g_RegSelected];
					pRegSettings.g_DefHighLimSub = pRegSettings.g_HighLimSubC[uGraphics.g_RegSelected];
					pRegSettings.g_DefLowLimSub = pRegSettings.g_LowLimSubC[uGraphics.g_RegSelected];

				}

				//Update the ini file.
				pRegSettings.ApplyNewSettingsToAllRegions();
			}
			catch (Exception excThrown)
			{
				pException.ProcessException(excThrown, true);
			}
		}



		/// <summary>
		/// This label has no change handler, so unlike the numeric and text properties it needs no
		/// suppression flag.
		/// </summary>
		public string IlblRegionSelected_Text
        {
			set
            {
				lblRegionSelected.Text = value;
			}
		}

        public string ItxtName_Text
        {
			set
            {
				//Set the value, but without triggering the text changed event.
				try
                {
					// The flag makes txtName_TextChanged return early during the assignment. The
					// catch resets the flag, so a failed assignment does not leave later user
					// edits ignored; the exception itself is dropped.
					p_txtTextChangedByCode = true;
					txtName.Text = value;
					p_txtTextChangedByCode = false;
				}
				catch (Exception)
                {
					p_txtTextChangedByCode = false;
				}
			}
		}

		public decimal InudEmissivity_Value
        {
			set
            {
				//Set the value, but without triggering the value changed event.
				p_nudValueChangedByCode = true;
				// This setter has no try/catch, so an exception from the assignment, such as a
				// value outside Minimum to Maximum, reaches the caller.
				nudEmissivity.Value = value;
				p_nudValueChangedByCode = false;
			}
		}

		public int IcboTestStat_SelectedIndex
        {
			set
            {
				// No flag is needed here, because setting SelectedIndex from code does not raise
				// SelectionChangeCommitted.
				cboTestStat.SelectedIndex = value;
			}
		}



		public decimal InudHighLimitAbs_Value
        {
			set
            {
				//Set the value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					// A value outside the control's range throws ArgumentOutOfRangeException
					// inside NumericUpDown; the catch swallows it, and the control keeps its old
					// value.
					nudHighLimitAbs.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudHighLimitAbs_Maximum
        {
			set
            {
				//Set the maximum value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					// Lowering Maximum below the current Value makes NumericUpDown clamp Value and
					// raise ValueChanged. The flag keeps that clamp from being saved: for example,
					// a value of 150 with a new maximum of 100 shows 100, but nothing is stored.
					nudHighLimitAbs.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudHighLimitAbs_Minimum
        {
			set
            {
				//Set the minimum value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					// Raising Minimum above the current Value clamps it upward in the same way,
					// and the flag likewise keeps that change from being saved.
					nudHighLimitAbs.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public string IlblDegreeLimHi_Text
        {
			set
            {
				// This sets the unit text shown beside the high absolute limit.
				lblDegreeLimHi.Text = value;
			}
		}

		public decimal InudLowLimitAbs_Value
        {
			set
            {
				//Set the value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					// This and the remaining limit setters follow the same pattern: raise the
					// flag, assign, lower the flag, and lower it again in the catch.
					nudLowLimitAbs.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudLowLimitAbs_Maximum
        {
			set
            {
				//Set the maximum value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					nudLowLimitAbs.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudLowLimitAbs_Minimum
        {
			set
            {
				//Set the minimum value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					nudLowLimitAbs.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public string IlblDegreeLimLo_Text
        {
			set
            {
				lblDegreeLimLo.Text = value;
			}
		}

		public decimal InudHighLimitSub_Value
        {
			set
            {
				//Set the value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					nudHighLimitSub.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudHighLimitSub_Maximum
        {
			set
            {
				//Set the maximum value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					nudHighLimitSub.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudHighLimitSub_Minimum
        {
			set
            {
				//Set the minimum value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					nudHighLimitSub.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public string IlblDegreeLimHiSub_Text
        {
			set
            {
				lblDegreeLimHiSub.Text = value;
			}
		}

		public decimal InudLowLimitSub_Value
        {
			set
            {
				//Set the value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					nudLowLimitSub.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudLowLimitSub_Maximum
        {
			set
            {
				//Set the maximum value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					nudLowLimitSub.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudLowLimitSub_Minimum
        {
			set
            {
				//Set the minimum value, but without triggering the value changed event.
				try
                {
					p_nudValueChangedByCode = true;
					nudLowLimitSub.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
                {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public string IlblDegreeLimLoSub_Text
        {
			set
            {
				lblDegreeLimLoSub.Text = value;
			}
		}
		
		/// <summary>
		/// One flag serves all five numeric controls. ValueChanged runs synchronously inside each
		/// assignment, so the flag is always read while its setter still holds it true.
		/// </summary>
		private bool p_nudValueChangedByCode;
		private bool p_txtTextChangedByCode;

		private void mnuExit_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing and then FormClosed, so exiting from the menu saves the
			// position and clears the loaded state the same way the title-bar X does.
			Close();
		}


		private void mnuHelp_Click(object sender, EventArgs e)
		{
			// This opens the regions settings topic in the help file named by uUtility.g_HelpFile.
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "regions_settings.html");
		}
	}
}
