/*
 * Tool window for overheat protection, holding an enable box, a temperature threshold spinner and
 * a test-time spinner. User edits are written out through the SetIni_* routines imported from
 * pTmcOverheat. Outside code pushes values back in through the write-only I* properties, which set
 * p_nudValueChangedByCode so the ValueChanged handlers do not write them back again. On load the
 * form positions itself, sets g_FLoaded and checks the overheat button on the main TMC form. On
 * close it saves its position, clears g_FLoaded and unchecks that button.
 */
using CustomMenuStrip;
using static Ixromex.npTmcOverheat.pTmcOverheat;
using static Ixromex.nuUtility.uUtility;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvTmcOverheat
{
	internal class vTmcOverheat: Form
	{
		private System.ComponentModel.Container components;
		private Label lblDegreeTempInc;
		private Label lblLabel0;
		private NumericUpDown nudThreshold;
		private CheckBox chkOverheatProtectionEnabled;
		private Label lblTestTimeSec;
		private Label lblLabel1;
		private NumericUpDown nudTestTime;
		private cusMenuStrip mstMcShort;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuExit;
		private ToolStripMenuItem mnuHelp;
		
		
		/// <summary>
		/// True only while a property setter is changing a spinner. Both ValueChanged handlers
		/// return early while it is set.
		/// </summary>
		private bool p_nudValueChangedByCode;
		
		
		#region	Form method overrides
		
		[System.Diagnostics.DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null)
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
		
		
		/// <summary>
		/// Designer defaults: the threshold runs from 1 to the NumericUpDown default maximum of 100
		/// and starts at 50. The test time runs from 1 to 60 and starts at 2. With AutoCheck off,
		/// clicking the enable box does not toggle it.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.lblDegreeTempInc = new Label();
			this.lblLabel0 = new Label();
			this.nudThreshold = new NumericUpDown();
			this.chkOverheatProtectionEnabled = new CheckBox();
			this.lblTestTimeSec = new Label();
			this.lblLabel1 = new Label();
			this.nudTestTime = new NumericUpDown();
			this.mstMcShort = new cusMenuStrip();
			this.mnuFile = new ToolStripMenuItem();
			this.mnuExit = new ToolStripMenuItem();
			this.mnuHelp = new ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)this.nudThreshold).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudTestTime).BeginInit();
			this.mstMcShort.SuspendLayout();
			this.SuspendLayout();
			//
			// lblDegreeTempInc
			//
			this.lblDegreeTempInc.Location = new Point(64, 75);
			this.lblDegreeTempInc.Name = "lblDegreeTempInc";
			this.lblDegreeTempInc.Size = new Size(20, 13);
			this.lblDegreeTempInc.TabIndex = 14;
			this.lblDegreeTempInc.Text = "°C";
			this.lblDegreeTempInc.TextAlign = ContentAlignment.MiddleLeft;
			//
			// lblLabel0
			//
			this.lblLabel0.AutoSize = true;
			this.lblLabel0.Location = new Point(9, 57);
			this.lblLabel0.Name = "lblLabel0";
			this.lblLabel0.Size = new Size(54, 13);
			this.lblLabel0.TabIndex = 12;
			this.lblLabel0.Text = "Threshold";
			//
			// nudThreshold
			//
			this.nudThreshold.Location = new Point(12, 73);
			this.nudThreshold.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nudThreshold.Name = "nudThreshold";
			this.nudThreshold.Size = new Size(50, 20);
			this.nudThreshold.TabIndex = 2;
			this.nudThreshold.TextAlign = HorizontalAlignment.Right;
			this.nudThreshold.UpDownAlign = LeftRightAlignment.Left;
			this.nudThreshold.Value = new decimal(new int[] {50, 0, 0, 0});
			this.nudThreshold.ValueChanged += new EventHandler(this.nudThreshold_ValueChanged);
			//
			// chkOverheatProtectionEnabled
			//
			this.chkOverheatProtectionEnabled.AutoCheck = false;
			this.chkOverheatProtectionEnabled.AutoSize = true;
			this.chkOverheatProtectionEnabled.Location = new Point(12, 32);
			this.chkOverheatProtectionEnabled.Name = "chkOverheatProtectionEnabled";
			this.chkOverheatProtectionEnabled.Size = new Size(59, 17);
			this.chkOverheatProtectionEnabled.TabIndex = 1;
			this.chkOverheatProtectionEnabled.Text = "Enable";
			this.chkOverheatProtectionEnabled.UseVisualStyleBackColor = true;
			this.chkOverheatProtectionEnabled.Click += new EventHandler(this.chkOverheatProtectionEnabled_Click);
			//
			// lblTestTimeSec
			//
			this.lblTestTimeSec.AutoSize = true;
			this.lblTestTimeSec.Location = new Point(139, 75);
			this.lblTestTimeSec.Name = "lblTestTimeSec";
			this.lblTestTimeSec.Size = new Size(24, 13);
			this.lblTestTimeSec.TabIndex = 17;
			this.lblTestTimeSec.Text = "sec";
			//
			// lblLabel1
			//
			this.lblLabel1.AutoSize = true;
			this.lblLabel1.Location = new Point(93, 57);
			this.lblLabel1.Name = "lblLabel1";
			this.lblLabel1.Size = new Size(54, 13);
			this.lblLabel1.TabIndex = 15;
			this.lblLabel1.Text = "Test Time";
			//
			// nudTestTime
			//
			this.nudTestTime.Location = new Point(96, 73);
			this.nudTestTime.Maximum = new decimal(new int[] {60, 0, 0, 0});
			this.nudTestTime.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.nudTestTime.Name = "nudTestTime";
			this.nudTestTime.Size = new Size(40, 20);
			this.nudTestTime.TabIndex = 3;
			this.nudTestTime.TextAlign = HorizontalAlignment.Right;
			this.nudTestTime.UpDownAlign = LeftRightAlignment.Left;
			this.nudTestTime.Value = new decimal(new int[] {2, 0, 0, 0});
			this.nudTestTime.ValueChanged += new EventHandler(this.nudTestTime_ValueChanged);
			//
			// mstMcShort
			//
			this.mstMcShort.Items.AddRange(new ToolStripItem[] {this.mnuFile, this.mnuHelp});
			this.mstMcShort.Location = new Point(0, 0);
			this.mstMcShort.Name = "mstMcShort";
			this.mstMcShort.Size = new Size(178, 24);
			this.mstMcShort.TabIndex = 0;
			this.mstMcShort.Text = "MenuStrip1";
			//
			// mnuFile
			//
			this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] {this.mnuExit});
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
			// vTmcOverheat
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(178, 105);
			this.Controls.Add(this.mstMcShort);
			this.Controls.Add(this.lblTestTimeSec);
			this.Controls.Add(this.lblDegreeTempInc);
			this.Controls.Add(this.lblLabel0);
			this.Controls.Add(this.lblLabel1);
			this.Controls.Add(this.nudThreshold);
			this.Controls.Add(this.chkOverheatProtectionEnabled);
			this.Controls.Add(this.nudTestTime);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstMcShort;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vTmcOverheat";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Overheat Protection";
			this.FormClosing += new FormClosingEventHandler(this.vTmcOverheat_FormClosing);
			this.FormClosed += new FormClosedEventHandler(this.vTmcOverheat_FormClosed);
			this.Load += new EventHandler(this.vTmcOverheat_Load);
			this.KeyDown += new KeyEventHandler(this.vTmcOverheat_KeyDown);
			this.KeyPress += new KeyPressEventHandler(this.vTmcOverheat_KeyPress);
			((System.ComponentModel.ISupportInitialize)this.nudThreshold).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudTestTime).EndInit();
			this.mstMcShort.ResumeLayout(false);
			this.mstMcShort.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		
		public vTmcOverheat() : base()
		{
			// This call is required by the designer.
			InitializeComponent();
			
			this.Text = "Overheat Protection";
			
			this.ShowInTaskbar = false;
			
			
			// These wheel handlers step each spinner by exactly one Increment per notch instead of
			// using the control's own wheel behaviour.
			this.nudThreshold.MouseWheel += nudTempIncrease_MouseWheel;
			
			this.nudTestTime.MouseWheel += nudTestTime_MouseWheel;
		}
		#endregion
		
		
		
		#region Startup, shutdown, resize
		
		private void vTmcOverheat_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Keys for escaping form including esc.
				this.KeyPreview = true;
				
				
				setFormSizeAndLocation();
				
				
				// Other code checks this flag to see whether the window is open. It is cleared in
				// vTmcOverheat_FormClosed.
				g_FLoaded = true;
				
				if (npTmcUi.pTmcUi.g_FLoaded)
				{
					npTmcUi.pTmcUi.g_Form.IbtnOverheatProtection_Checked = true;
				}
				
				
				// Make sure ini settings persist.
				SetIni_vTmcOverheat();
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}
		
		
		private void setFormSizeAndLocation()
		{
			Point B_P;
			Point Screen_P = new Point();
			
			try
			{
				// The saved position is used only when remembering is enabled and the form, placed
				// there, would still lie inside the main window's size.
				if (npUserPref.pUserPref.g_RemWindowLocAndSize && g_WindowTop >= 0 && g_WindowLeft >= 0 && g_WindowTop <= uMain.VUi.Height - this.Height && g_WindowLeft <= uMain.VUi.Width - this.Width)
				{
					// Use top/left from ini.
					this.Top = g_WindowTop;
					this.Left = g_WindowLeft;
				}
				else
				{
					// Otherwise the form goes just right of the slider panel, level with its top.
					// For example, a panel at left 10, width 200 and top 30 gives client point
					// (210, 30), which is then converted to screen coordinates.
					B_P = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					
					Screen_P = uMain.VUi.PointToScreen(B_P);
					
					this.Location = Screen_P;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}
		
		
		private void vTmcOverheat_FormClosing(System.Object sender, FormClosingEventArgs e)
		{
			// Saves the position that setFormSizeAndLocation restores the next time the form
			// opens.
			g_WindowTop = this.Top;
			g_WindowLeft = this.Left;
		}
		
		
		
		private void vTmcOverheat_FormClosed(System.Object sender, FormClosedEventArgs e)
		{
			g_FLoaded = false;
			
			if (npTmcUi.pTmcUi.g_FLoaded)
			{
				npTmcUi.pTmcUi.g_Form.IbtnOverheatProtection_Checked = false;
			}
		}
		#endregion
		
		
		
		#region Form events
		
		private void vTmcOverheat_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			KeyIsDown(e);
		}
		
		
		private void vTmcOverheat_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyIsPress(e);
		}
		
		
		private void chkOverheatProtectionEnabled_Click(System.Object sender, System.EventArgs e)
		{
			// Asks for the opposite of the current stored state. The box's shown state changes
			// only when code sets IchkOverheatEnabled_Checked.
			SetIni_OverheatProtectionEnabled(!g_OverheatEnabled);
		}
		
		
		private void nudTempIncrease_MouseWheel(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Delta < 0)
				{
					// Steps down only if a full Increment still fits above Minimum. With Minimum
					// 1, Increment 1 and Value 1, the test 1 >= 2 fails and the value stays put.
					if (nudThreshold.Value >= nudThreshold.Minimum + nudThreshold.Increment)
					{
						nudThreshold.Value = nudThreshold.Value - nudThreshold.Increment;
					}
				}
				else if (e.Delta > 0)
				{
					if (nudThreshold.Value <= nudThreshold.Maximum - nudThreshold.Increment)
					{
						nudThreshold.Value = nudThreshold.Value + nudThreshold.Increment;
					}
				}
				
				((HandledMouseEventArgs)e).Handled = true;
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}
		
		
		private void nudThreshold_ValueChanged(object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode)
			{
				return;
			}
			
			SetIni_OverheatThreshold((double)nudThreshold.Value);
		}
		
		
		private void nudTestTime_MouseWheel(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Delta < 0)
				{
					if (nudTestTime.Value >= nudTestTime.Minimum + nudTestTime.Increment)
					{
						nudTestTime.Value = nudTestTime.Value - nudTestTime.Increment;
					}
				}
				else if (e.Delta > 0)
				{
					if (nudTestTime.Value <= nudTestTime.Maximum - nudTestTime.Increment)
					{
						nudTestTime.Value = nudTestTime.Value + nudTestTime.Increment;
					}
				}
				
				((HandledMouseEventArgs)e).Handled = true;
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}
		
		
		private void nudTestTime_ValueChanged(object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode)
			{
				return;
			}
			
			
			// Convert.ToInt32 rounds a decimal to the nearest whole number, so 2.5 becomes 2.
			SetIni_OverheatTestTime(Convert.ToInt32(nudTestTime.Value));
		}
		#endregion
		
		
		
		#region Form properties
		public bool IchkOverheatEnabled_Checked
		{
			set
			{
				chkOverheatProtectionEnabled.Checked = value;
			}
		}
		
		
		/// <summary>
		/// Drives nudThreshold despite its name. A value outside the current Minimum to Maximum
		/// range throws, and the catch drops it silently, so set the range before the value.
		/// </summary>
		public decimal InudTempIncrease_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					
					
					nudThreshold.Value = value;
					
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudTempIncrease_Maximum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					
					
					// Lowering Maximum below Value clamps Value down and raises ValueChanged,
					// which the flag suppresses.
					nudThreshold.Maximum = value;
					
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudTempIncrease_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					
					nudThreshold.Minimum = value;
					
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public string IlblDegreeTempInc_Text
		{
			set
			{
				lblDegreeTempInc.Text = value;
			}
		}
		
		
		
		public decimal InudTestTime_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					
					
					nudTestTime.Value = value;
					
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudTestTime_Maximum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					
					
					nudTestTime.Maximum = value;
					
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudTestTime_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					
					nudTestTime.Minimum = value;
					
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		#endregion
		
		#region Menu events
		
		private void mnuExit_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		
		private void mnuHelp_Click(System.Object sender, System.EventArgs e)
		{
			// Opens the overheat topic in the shared help file.
			Help.ShowHelp(this, g_HelpFile, HelpNavigator.Topic, "tmc_overheat.html");
		}
		#endregion
	}
}
