/*
 * A tool window for hidden settings: three checkboxes, a prevent-sleep interval spin box, and
 * read-only lists of window shortcuts. On load it positions itself, marks itself loaded in
 * pHiddenSettings, fills the shortcut text and calls SetIni_vHiddenSettings. Checkbox clicks and
 * user edits of the spin box go to pHiddenSettings setters. Public write-only properties let other
 * code set the checkbox states and the spin box's format, range and value. Closing saves the
 * window position and clears the loaded flag.
 */
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npMsgBox;
using Ixromex.npHiddenSettings;
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CustomMenuStrip;
using Ixromex.npUserPref;

namespace Ixromex.nvHiddenSettings
{
		internal class vHiddenSettings : Form
		{
			/// <summary>
			/// True while the I-properties below change the spin box from code. Setting Value, or a
			/// Minimum or Maximum that clamps Value, raises ValueChanged, and this flag keeps those
			/// changes from being saved as user edits.
			/// </summary>
			private bool p_nudValueChangedByCode;
			private IContainer components;
			private cusMenuStrip mstAtomSettings;
			private ToolStripMenuItem mnuFile;
			private ToolStripMenuItem mnuExit;
			private GroupBox groupBox2;
			private Label label46;
			private NumericUpDown nudPreventSleepInterval;
			private Label label47;
			private Button btnRestoreDefaults;
			private TextBox txtDescription;
			private GroupBox groupBox1;
			private TextBox txtShortcut;
			private CheckBox chkShowImageProcRate;
			private CheckBox chkShowNonRadiometric;
			private CheckBox chkShowDefectDepth;

			public vHiddenSettings()
			{
				this.InitializeComponent();
				base.Text = "Hidden Settings";
				this.ShowInTaskbar = false;
			}

			private void vHiddenSettings_Load(object sender, EventArgs e)
			{
				try
				{
					// Lets the form's KeyDown and KeyPress handlers see keys before the focused
					// control does, so they can be passed on to uUtility.
					base.KeyPreview = true;
					this.setupForm();
					this.setFormLocation();
					pHiddenSettings.g_FLoaded = true;
					this.initVariables();
					this.populateControls();
					this.initControls();
					pHiddenSettings.SetIni_vHiddenSettings();
				}
				catch (Exception ex)
				{
					pException.ProcessException(ex, true);
				}
			}

			private void setFormLocation()
			{
				System.Drawing.Point p = default(System.Drawing.Point);
				System.Drawing.Point pPos = default(System.Drawing.Point);
				try
				{
					// The saved position is reused only when the user preference is on and neither
					// saved coordinate is negative. The non-short-circuit & evaluates all three
					// conditions every time.
					if (pUserPref.g_RemWindowLocAndSize == true & pHiddenSettings.g_WindowTop >= 0.0 & pHiddenSettings.g_WindowLeft >= 0.0)
					{
						// Keeps the window inside the main UI's size. For example, if VUi is 800
						// high and this form is 530 high, a saved top of 300 is used but 300 plus
						// 530 would overflow, so a top of 280 or less is needed.
						if (pHiddenSettings.g_WindowTop <= uMain.VUi.Height - this.Height)
						{
							if (pHiddenSettings.g_WindowLeft <= uMain.VUi.Width - this.Width)
							{
								base.Top = pHiddenSettings.g_WindowTop;
								base.Left = pHiddenSettings.g_WindowLeft;
								return;
							}
						}
					}
					// Fallback: place the window just right of the slider panel, level with its
					// top. The point is in VUi client coordinates and is converted to screen
					// coordinates.
					p = new System.Drawing.Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					pPos = uMain.VUi.PointToScreen(p);
					base.Location = pPos;
				}
				catch (Exception ex)
				{
					pException.ProcessException(ex, true);
				}
			}

			private void vHiddenSettings_FormClosing(object sender, FormClosingEventArgs e)
			{
				// setFormLocation reads these the next time the form loads.
				pHiddenSettings.g_WindowTop = this.Top;
				pHiddenSettings.g_WindowLeft = this.Left;
			}

			private void vHiddenSettings_FormClosed(object sender, FormClosedEventArgs e)
			{
				pHiddenSettings.g_FLoaded = false;
			}

			private void vHiddenSettings_KeyDown(object sender, KeyEventArgs e)
			{
				uUtility.KeyIsDown(e);
			}

			private void vHiddenSettings_KeyPress(object sender, KeyPressEventArgs e)
			{
				uUtility.KeyIsPress(e);
			}

			private void setupForm()
			{
			}

			private void initVariables()
			{
			}

			private void populateControls()
			{
				// Each line here lines up with the same line in txtShortcut, so both strings must
				// keep the same number of entries in the same order.
				txtDescription.Text = "HTML Help\r\nAtom SDK\r\nCalibration\r\nLens Calibration\r\nCamera Operation\r\nCamera Setup\r\nAtom Cal Station\r\nImage Noise\r\nPlanck Equation\r\nPerformance\r\nOpen Binary\r\nTest Code\r\nThermoscreen\r\nThermoscreen Advanced Settings\r\nImage Correction\r\n4550AS Calibration\r\nvOtControl";
				txtShortcut.Text = "F1\r\n[Ctrl][Shift]A\r\n[Ctrl][Shift]C\r\n[Ctrl][Shift]L\r\n[Ctrl][Shift]O\r\n[Ctrl][Shift]E\r\n[Ctrl][Shift]S\r\n[Ctrl][Shift]N\r\n[Ctrl][Shift]K\r\n[Ctrl][Shift]P\r\n[Ctrl][Shift]B\r\n[Ctrl][Shift]Z\r\n[Ctrl][Shift]T\r\n[Ctrl][Shift]V\r\n[Ctrl][Shift]I\r\n[Ctrl][Shift]Y\r\n[Ctrl][Shift]R";
			}

			private void initControls()
			{
			}

			/// <summary>
			/// AutoCheck is false, so a click does not toggle the box itself. It stores the
			/// negation of the current global, and the box changes only when
			/// IchkShowImageProcessingRate_Checked is set.
			/// </summary>
			private void chkShowImageProcRate_Click(object sender, EventArgs e)
			{
				pHiddenSettings.SetIni_ShowImageProcRate(!pHiddenSettings.g_ShowImageProcRate);
			}

			private void chkShowNonRadiometric_Click(object sender, EventArgs e)
			{
				pHiddenSettings.SetIni_ShowNonRadiometric(!pHiddenSettings.g_ShowNonRadiometric);
			}

			private void chkShowDefectDepth_Click(object sender, EventArgs e)
			{
				pHiddenSettings.SetIni_ShowDefectDepth(!pHiddenSettings.g_ShowDefectDepth);
			}

			private void nudPreventSleepInterval_ValueChanged(object sender, EventArgs e)
			{
				// Ignores changes made from code so they are not written back.
				if (p_nudValueChangedByCode == true)
					return;
				// The decimal is truncated to int, so with decimal places set, a value such as 2.7
				// is saved as 2.
				pHiddenSettings.SetIni_PreventSleepInterval((int)nudPreventSleepInterval.Value);
			}

			private void btnRestoreDefaults_Click(object sender, EventArgs e)
			{
				int rslt;
				rslt = (int)pMsgBox.ShowformInvoke( "Are you sure you want to reset all error settings to the factory default values?", "Restore Default Values", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg);
				// A result of 0 is taken as confirmation. Only the prevent-sleep interval is
				// restored, to 5.
				if (rslt == 0)
				{
					pHiddenSettings.SetIni_PreventSleepInterval(5);
				}
			}

			private void mnuExit_Click(object sender, EventArgs e)
			{
				Close();
			}

			public bool IchkShowImageProcessingRate_Checked
			{
				set
				{
					chkShowImageProcRate.Checked = value;
				}
			}

			public bool IchkShowNonRadiometric_Checked
			{
				set
				{
					chkShowNonRadiometric.Checked = value;
				}
			}

			public bool IchkShowDefectDepth_Checked
			{
				set
				{
					chkShowDefectDepth.Checked = value;
				}
			}
			
			public int InudPreventSleepInterval_DecimalPlaces
			{
				set
				{
					nudPreventSleepInterval.DecimalPlaces = value;
				}
			}
			
			public decimal InudPreventSleepInterval_Increment
			{
				set
				{
					nudPreventSleepInterval.Increment = value;
				}
			}
			
			public decimal InudPreventSleepInterval_Maximum
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudPreventSleepInterval.Maximum = value;
						p_nudValueChangedByCode = false;
					}
					catch
					{
						p_nudValueChangedByCode = false;
					}
				}
			}
			
			public decimal InudPreventSleepInterval_Minimum
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudPreventSleepInterval.Minimum = value;
						p_nudValueChangedByCode = false;
					}
					catch
					{
						p_nudValueChangedByCode = false;
					}
				}
			}
			
			/// <summary>
			/// Assigning a value outside Minimum to Maximum throws. The catch then clears the flag
			/// and leaves the old value in place.
			/// </summary>
			public decimal InudPreventSleepInterval_Value
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudPreventSleepInterval.Value = value;
						p_nudValueChangedByCode = false;
					}
					catch
					{
						p_nudValueChangedByCode = false;
					}
				}
			}

			protected override void Dispose(bool disposing)
			{
				// Disposes designer-held components only on an explicit dispose, not during
				// finalization.
				if (disposing && components != null)
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			/// <summary>
			/// Designer layout. The spin box ranges from 1 to 60 and starts at 1, and all three
			/// checkboxes have AutoCheck turned off.
			/// </summary>
			private void InitializeComponent()
			{
				this.mstAtomSettings = new CustomMenuStrip.cusMenuStrip();
				this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
				this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
				this.groupBox2 = new System.Windows.Forms.GroupBox();
				this.label46 = new System.Windows.Forms.Label();
				this.nudPreventSleepInterval = new System.Windows.Forms.NumericUpDown();
				this.label47 = new System.Windows.Forms.Label();
				this.btnRestoreDefaults = new System.Windows.Forms.Button();
				this.txtDescription = new System.Windows.Forms.TextBox();
				this.groupBox1 = new System.Windows.Forms.GroupBox();
				this.txtShortcut = new System.Windows.Forms.TextBox();
				this.chkShowImageProcRate = new System.Windows.Forms.CheckBox();
				this.chkShowNonRadiometric = new System.Windows.Forms.CheckBox();
				this.chkShowDefectDepth = new System.Windows.Forms.CheckBox();
				this.mstAtomSettings.SuspendLayout();
				this.groupBox2.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)this.nudPreventSleepInterval).BeginInit();
				this.groupBox1.SuspendLayout();
				this.SuspendLayout();
				//
				//mstAtomSettings
				//
				this.mstAtomSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuFile});
				this.mstAtomSettings.Location = new System.Drawing.Point(0, 0);
				this.mstAtomSettings.Name = "mstAtomSettings";
				this.mstAtomSettings.Size = new System.Drawing.Size(342, 24);
				this.mstAtomSettings.TabIndex = 0;
				this.mstAtomSettings.Text = "MenuStrip1";
				//
				//mnuFile
				//
				this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuExit});
				this.mnuFile.Name = "mnuFile";
				this.mnuFile.Size = new System.Drawing.Size(37, 20);
				this.mnuFile.Text = "&File";
				//
				//mnuExit
				//
				this.mnuExit.Name = "mnuExit";
				this.mnuExit.Size = new System.Drawing.Size(93, 22);
				this.mnuExit.Text = "E&xit";
				this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
				//
				//groupBox2
				//
				this.groupBox2.Controls.Add(this.label46);
				this.groupBox2.Controls.Add(this.nudPreventSleepInterval);
				this.groupBox2.Controls.Add(this.label47);
				this.groupBox2.Location = new System.Drawing.Point(12, 101);
				this.groupBox2.Name = "groupBox2";
				this.groupBox2.Size = new System.Drawing.Size(141, 75);
				this.groupBox2.TabIndex = 0;
				this.groupBox2.TabStop = false;
				this.groupBox2.Text = "Windows Power Saving";
				//
				//label46
				//
				this.label46.AutoSize = true;
				this.label46.Location = new System.Drawing.Point(70, 40);
				this.label46.Name = "label46";
				this.label46.Size = new System.Drawing.Size(23, 13);
				this.label46.TabIndex = 122;
				this.label46.Text = "min";
				this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				//
				//nudPreventSleepInterval
				//
				this.nudPreventSleepInterval.Cursor = System.Windows.Forms.Cursors.No;
				this.nudPreventSleepInterval.Location = new System.Drawing.Point(16, 38);
				this.nudPreventSleepInterval.Maximum = new decimal(new int[] {60, 0, 0, 0});
				this.nudPreventSleepInterval.Minimum = new decimal(new int[] {1, 0, 0, 0});
				this.nudPreventSleepInterval.Name = "nudPreventSleepInterval";
				this.nudPreventSleepInterval.Size = new System.Drawing.Size(50, 20);
				this.nudPreventSleepInterval.TabIndex = 0;
				this.nudPreventSleepInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.nudPreventSleepInterval.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
				this.nudPreventSleepInterval.Value = new decimal(new int[] {1, 0, 0, 0});
				this.nudPreventSleepInterval.ValueChanged += new System.EventHandler(this.nudPreventSleepInterval_ValueChanged);
				//
				//label47
				//
				this.label47.AutoSize = true;
				this.label47.Location = new System.Drawing.Point(13, 21);
				this.label47.Name = "label47";
				this.label47.Size = new System.Drawing.Size(112, 13);
				this.label47.TabIndex = 121;
				this.label47.Text = "Prevent Sleep Interval";
				//
				//btnRestoreDefaults
				//
				this.btnRestoreDefaults.BackColor = System.Drawing.SystemColors.Control;
				this.btnRestoreDefaults.Cursor = System.Windows.Forms.Cursors.Default;
				this.btnRestoreDefaults.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
				this.btnRestoreDefaults.ForeColor = System.Drawing.SystemColors.ControlText;
				this.btnRestoreDefaults.Location = new System.Drawing.Point(182, 153);
				this.btnRestoreDefaults.Name = "btnRestoreDefaults";
				this.btnRestoreDefaults.RightToLeft = System.Windows.Forms.RightToLeft.No;
				this.btnRestoreDefaults.Size = new System.Drawing.Size(150, 23);
				this.btnRestoreDefaults.TabIndex = 1;
				this.btnRestoreDefaults.Text = "Restore Default Values";
				this.btnRestoreDefaults.UseVisualStyleBackColor = false;
				this.btnRestoreDefaults.Click += new System.EventHandler(this.btnRestoreDefaults_Click);
				//
				//txtDescription
				//
				this.txtDescription.Location = new System.Drawing.Point(16, 19);
				this.txtDescription.Multiline = true;
				this.txtDescription.Name = "txtDescription";
				this.txtDescription.ReadOnly = true;
				this.txtDescription.Size = new System.Drawing.Size(200, 270);
				this.txtDescription.TabIndex = 2;
				//
				//groupBox1
				//
				this.groupBox1.Controls.Add(this.txtShortcut);
				this.groupBox1.Controls.Add(this.txtDescription);
				this.groupBox1.Location = new System.Drawing.Point(12, 187);
				this.groupBox1.Name = "groupBox1";
				this.groupBox1.Size = new System.Drawing.Size(320, 300);
				this.groupBox1.TabIndex = 4;
				this.groupBox1.TabStop = false;
				this.groupBox1.Text = "Window Shortcuts";
				//
				//txtShortcut
				//
				this.txtShortcut.Location = new System.Drawing.Point(222, 19);
				this.txtShortcut.Multiline = true;
				this.txtShortcut.Name = "txtShortcut";
				this.txtShortcut.ReadOnly = true;
				this.txtShortcut.Size = new System.Drawing.Size(90, 270);
				this.txtShortcut.TabIndex = 3;
				//
				//chkShowImageProcRate
				//
				this.chkShowImageProcRate.AutoCheck = false;
				this.chkShowImageProcRate.AutoSize = true;
				this.chkShowImageProcRate.Location = new System.Drawing.Point(12, 32);
				this.chkShowImageProcRate.Name = "chkShowImageProcRate";
				this.chkShowImageProcRate.Size = new System.Drawing.Size(166, 17);
				this.chkShowImageProcRate.TabIndex = 5;
				this.chkShowImageProcRate.Text = "Show Image Processing Rate";
				this.chkShowImageProcRate.UseVisualStyleBackColor = true;
				this.chkShowImageProcRate.Click += new System.EventHandler(this.chkShowImageProcRate_Click);
				//
				//chkShowNonRadiometric
				//
				this.chkShowNonRadiometric.AutoCheck = false;
				this.chkShowNonRadiometric.AutoSize = true;
				this.chkShowNonRadiometric.Location = new System.Drawing.Point(12, 55);
				this.chkShowNonRadiometric.Name = "chkShowNonRadiometric";
				this.chkShowNonRadiometric.Size = new System.Drawing.Size(181, 17);
				this.chkShowNonRadiometric.TabIndex = 6;
				this.chkShowNonRadiometric.Text = "Show Non-Radiometric Message";
				this.chkShowNonRadiometric.UseVisualStyleBackColor = true;
				this.chkShowNonRadiometric.Click += new System.EventHandler(this.chkShowNonRadiometric_Click);
				//
				//chkShowDefectDepth
				//
				this.chkShowDefectDepth.AutoCheck = false;
				this.chkShowDefectDepth.AutoSize = true;
				this.chkShowDefectDepth.Location = new System.Drawing.Point(12, 78);
				this.chkShowDefectDepth.Name = "chkShowDefectDepth";
				this.chkShowDefectDepth.Size = new System.Drawing.Size(200, 17);
				this.chkShowDefectDepth.TabIndex = 7;
				this.chkShowDefectDepth.Text = "Show Lock-in Defect Depth Window";
				this.chkShowDefectDepth.UseVisualStyleBackColor = true;
				this.chkShowDefectDepth.Click += new System.EventHandler(this.chkShowDefectDepth_Click);
				//
				//vHiddenSettings
				//
				this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(342, 496);
				this.Controls.Add(this.chkShowDefectDepth);
				this.Controls.Add(this.chkShowNonRadiometric);
				this.Controls.Add(this.chkShowImageProcRate);
				this.Controls.Add(this.groupBox1);
				this.Controls.Add(this.btnRestoreDefaults);
				this.Controls.Add(this.groupBox2);
				this.Controls.Add(this.mstAtomSettings);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
				this.MainMenuStrip = this.mstAtomSettings;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "vHiddenSettings";
				this.ShowInTaskbar = false;
				this.Text = "Hidden Settings";
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vHiddenSettings_FormClosing);
				this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vHiddenSettings_FormClosed);
				this.Load += new System.EventHandler(this.vHiddenSettings_Load);
				this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vHiddenSettings_KeyDown);
				this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vHiddenSettings_KeyPress);
				this.mstAtomSettings.ResumeLayout(false);
				this.mstAtomSettings.PerformLayout();
				this.groupBox2.ResumeLayout(false);
				this.groupBox2.PerformLayout();
				((System.ComponentModel.ISupportInitialize)this.nudPreventSleepInterval).EndInit();
				this.groupBox1.ResumeLayout(false);
				this.groupBox1.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		}
	
}
