/*
 * Shows and edits instrument settings in a fixed tool window, and hands every user change to the
 * pInstSettings module rather than keeping the value itself. Each click or commit handler first
 * calls uUtility.IsInstrumentInUse and quits if it returns true. Otherwise it passes the new value
 * to the matching pInstSettings.SetIni_ method. The check boxes and radio buttons have AutoCheck
 * turned off, so what they show is changed only through the public write-only I-prefixed
 * properties. Load places the window, fills the combo box, raises pInstSettings.g_FLoaded and then
 * calls SetIni_vInstSettings; closing saves the window position and lowers the flag.
 */
#region "Imports"

using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npInstSettings;
using Ixromex.npUserPref;

#endregion

namespace Ixromex.nvInstSettings
{
	internal partial class vInstSettings
	{
		/// <summary>
		/// False from Load until the Shown event fires; only radFront_Click checks it, and ignores
		/// clicks while it is false.
		/// </summary>
		private bool		p_FormShown;
		/// <summary>
		/// True only while an accessor is changing a NumericUpDown property, so the ValueChanged
		/// handlers can tell changes made by code from user edits and return at once.
		/// </summary>
		private bool		p_nudValueChangedByCode;

		public vInstSettings()
		{
			InitializeComponent();

			Text = "Instrument Settings";
			ShowInTaskbar = false;
		}


		#region "Form"

		private void vInstSettings_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				KeyPreview = true;

				// Raised again in vInstSettings_Shown.
				p_FormShown = false;

				setFormSizeAndLocation();

				populateControls();

				// The flag is raised before SetIni_vInstSettings runs and is lowered again in
				// vInstSettings_FormClosed.
				pInstSettings.g_FLoaded = true;

				pInstSettings.SetIni_vInstSettings();
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Uses the saved Top/Left only when remembering is enabled and the whole form fits inside
		/// uMain.VUi's size from that corner. For example, with VUi.Height 800 and a form Height of
		/// 620, g_WindowTop must be from 0 to 180. Otherwise the form is placed beside the slider
		/// panel.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			Point		pt;
			Point		pt2;

			pt = default(Point);
			pt2 = default(Point);

			try
			{
				if (pUserPref.g_RemWindowLocAndSize && pInstSettings.g_WindowTop >= 0 && pInstSettings.g_WindowLeft >= 0 && pInstSettings.g_WindowTop <= uMain.VUi.Height - this.Height && pInstSettings.g_WindowLeft <= uMain.VUi.Width - this.Width)
				{
					Top = pInstSettings.g_WindowTop;
					Left = pInstSettings.g_WindowLeft;
				}
				else
				{
					// This is the slider panel's top-right corner in VUi client coordinates. It
					// must be converted because a top-level form's Location is in screen
					// coordinates; StartPosition is Manual, so that Location is kept.
					pt = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					pt2 = uMain.VUi.PointToScreen(pt);							//Converts coordinates from control relative to screen relative

					Location = pt2;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		private void vInstSettings_Shown(System.Object sender, System.EventArgs e)
		{
			p_FormShown = true;
		}

		/// <summary>
		/// The saved corner is read by setFormSizeAndLocation the next time the form loads.
		/// </summary>
		private void vInstSettings_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			pInstSettings.g_WindowTop = Top;
			pInstSettings.g_WindowLeft = Left;
		}

		private void vInstSettings_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			pInstSettings.g_FLoaded = false;
		}

		private void vInstSettings_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}

		private void vInstSettings_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}

		#endregion

		#region "Control Routines"

		private void populateControls()
		{
			try
			{
				// The item order must match the numbering of pInstSettings.E_OutputOffMode,
				// because the handler below casts SelectedIndex straight to that enum: index 0 is
				// High Impedance and index 3 is Guard.
				cboOutputOffMode.Items.Clear();
				cboOutputOffMode.Items.Add("High Impedance");
				cboOutputOffMode.Items.Add("Normal");
				cboOutputOffMode.Items.Add("Zero");
				cboOutputOffMode.Items.Add("Guard");
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		#endregion

		#region "System Settings"

		/// <summary>
		/// AutoCheck is false, so a click does not check the button by itself; its look changes
		/// only through IradFront_Checked.
		/// </summary>
		private void radFront_Click(System.Object sender, System.EventArgs e)
		{
			if (! p_FormShown)
			{
				return;
			}
			// When this returns true the click is dropped and no setting is changed; every handler
			// below uses the same gate.
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Output Terminals", true, true, true, true, true))
			{
				return;
			}

			pInstSettings.SetIni_Terminals(pInstSettings.E_Terminals.front);
		}

		private void radRear_Click(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Output Terminals", true, true, true, true, true))
			{
				return;
			}

			pInstSettings.SetIni_Terminals(pInstSettings.E_Terminals.rear);
		}

		private void chkKeyPressSound_Click(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Key Press Sound", true, true, true, true, true))
			{
				return;
			}

			// Toggles the stored value, not the check box's Checked state, so the two stay in line
			// only if IchkKeyPressSound_Checked is set afterwards.
			pInstSettings.SetIni_KeyPressSound(! pInstSettings.g_KeyPressSound);
		}

		private void chkEventErrorSound_Click(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Event/Error Sound", true, true, true, true, true))
			{
				return;
			}

			pInstSettings.SetIni_EventErrorSound(! pInstSettings.g_EventErrorSound);
		}

		private void radBreakProtAuto_Click(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Breakdown Protection", true, true, true, true, true))
			{
				return;
			}

			pInstSettings.SetIni_BreakdownProtection(pInstSettings.E_BreakProt.auto);
		}

		private void radBreakProtOff_Click(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Breakdown Protection", true, true, true, true, true))
			{
				return;
			}

			pInstSettings.SetIni_BreakdownProtection(pInstSettings.E_BreakProt.off);
		}

		private void radBreakProtOn_Click(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Breakdown Protection", true, true, true, true, true))
			{
				return;
			}

			pInstSettings.SetIni_BreakdownProtection(pInstSettings.E_BreakProt.on);
		}

		#endregion

		#region "Source Settings"

		/// <summary>
		/// SelectionChangeCommitted fires after the list has already changed its selection. On a
		/// blocked change, the index is set back from g_OutputOffMode so the list matches the
		/// stored mode.
		/// </summary>
		private void cboOutputOffMode_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Output Off State", true, true, true, true, true))
			{
				IcboOutputOffMode_SelectedIndex = (int)pInstSettings.g_OutputOffMode;
				return;
			}

			pInstSettings.SetIni_OutputOffMode((pInstSettings.E_OutputOffMode)cboOutputOffMode.SelectedIndex);
		}

		private void chkHighCapacitance_Click(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "High Capacitance", true, true, true, true, true))
			{
				return;
			}

			// Checked still shows the old state here, so an unchecked box means this click turns
			// the mode on; the warning appears only when enabling it.
			if (! chkHighCapacitance.Checked)
			{
				uUtility.ShowInfoMessage("Enabling high capacitance mode will slow measurements and may result in instrument buffer overflow at lock-in test cycle frequencies above 1Hz.", "High Capacitance");
			}

			pInstSettings.SetIni_HighCapacitance(! pInstSettings.g_HighCapacitance);
		}

		#endregion

		#region "Test Settings"

		/// <summary>
		/// ValueChanged also fires when code changes Value, Minimum or Maximum. The flag check
		/// keeps those changes from being treated as user edits.
		/// </summary>
		private void nudDisplayDigits_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode)
			{
				return;
			}

			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Display Digits", true, true, true, true, true))
			{
				// Writing back through the accessor raises the flag, so the ValueChanged event
				// this causes returns at the first check instead of running the in-use test again.
				InudDisplayDigits_Value = pInstSettings.g_DisplayDigits;
				return;
			}

			pInstSettings.SetIni_DisplayDigits((int)nudDisplayDigits.Value);
		}

		private void nudNPLC_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode)
			{
				return;
			}

			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "NPLC Cycles", true, true, true, true, true))
			{
				// g_NPLC is a double; the cast to decimal is needed because NumericUpDown works
				// only in decimal.
				InudNPLC_Value = (decimal)pInstSettings.g_NPLC;
				return;
			}

			pInstSettings.SetIni_NPLC((double)nudNPLC.Value);
		}

		private void chkAutoZero_Click(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Auto Zero", true, true, true, true, true))
			{
				// Since AutoCheck is false the box has not changed, so this reassignment only
				// re-syncs it with the stored value.
				IchkAutoZero_Checked = pInstSettings.g_AutoZero;
				return;
			}

			pInstSettings.SetIni_AutoZero(! pInstSettings.g_AutoZero);
		}

		private void chkResetDefaults_Click(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Reset Instrument Defaults", true, true, true, true, true))
			{
				return;
			}

			pInstSettings.SetIni_ResetDefaults(! pInstSettings.g_ResetDefaults);
		}

		private void chkTurnOutputOff_Click(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Turn Output Off at 0V", true, true, true, true, true))
			{
				return;
			}

			pInstSettings.SetIni_TurnOutputOff(! pInstSettings.g_TurnOutputOff);
		}

		#endregion
		
		#region "Interlock"

		private void chkInterlockCheck_Click(System.Object sender, System.EventArgs e)
		{
			if (uUtility.IsInstrumentInUse(true, "This setting cannnot be changed", "Interlock Check", true, true, true, true, true))
			{
				return;
			}

			pInstSettings.SetIni_InterlockCheck(! pInstSettings.g_InterlockCheck);
		}

		#endregion

		#region "Accessors"

		#region "System Settings"

		public bool IradFront_Checked
		{
			set { radFront.Checked = value; }
		}

		public bool IradRear_Checked
		{
			set { radRear.Checked = value; }
		}

		public bool IchkKeyPressSound_Checked
		{
			set { chkKeyPressSound.Checked = value; }
		}

		public bool IchkEventErrorSound_Checked
		{
			set { chkEventErrorSound.Checked = value; }
		}

		public bool IradBreakProtAuto_Checked
		{
			set { radBreakProtAuto.Checked = value; }
		}

		public bool IradBreakProtOff_Checked
		{
			set { radBreakProtOff.Checked = value; }
		}

		public bool IradBreakProtOn_Checked
		{
			set { radBreakProtOn.Checked = value; }
		}

		#endregion

		#region "Source Settings"

		public int IcboOutputOffMode_SelectedIndex
		{
			set { cboOutputOffMode.SelectedIndex = value; }
		}

		public bool IchkHighCapacitance_Checked
		{
			set { chkHighCapacitance.Checked = value; }
		}

		#endregion

		#region "Test Settings"

		/// <summary>
		/// Setting Maximum or Minimum can clamp Value and raise ValueChanged, so the flag is raised
		/// around the change. On any exception the catch lowers the flag and discards the
		/// exception, and the control keeps its previous limits.
		/// </summary>
		public decimal InudDisplayDigits_Maximum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudDisplayDigits.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudDisplayDigits_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudDisplayDigits.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum..Maximum.
		/// Here that exception is discarded and the old value stays, so set limits before values.
		/// </summary>
		public decimal InudDisplayDigits_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudDisplayDigits.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// Set without the flag, unlike the limit and value accessors.
		/// </summary>
		public int InudNPLC_DecimalPlaces
		{
			set { nudNPLC.DecimalPlaces = value; }
		}

		public decimal InudNPLC_Increment
		{
			set { nudNPLC.Increment = value; }
		}

		public decimal InudNPLC_Maximum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudNPLC.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudNPLC_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudNPLC.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudNPLC_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudNPLC.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		public bool IchkAutoZero_Checked
		{
			set { chkAutoZero.Checked = value; }
		}

		public bool IchkResetDefaults_Checked
		{
			set { chkResetDefaults.Checked = value; }
		}

		public bool IchkTurnOutputOff_Checked
		{
			set { chkTurnOutputOff.Checked = value; }
		}

		#endregion

		#region "Interlock"

		public bool IchkInterlockCheck_Checked
		{
			set { chkInterlockCheck.Checked = value; }
		}

		#endregion

		#endregion

		#region "Menu"

		private void mnuExit_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}

		private void mnuHelp_Click(System.Object sender, System.EventArgs e)
		{
			// Opens the inst_settings.html topic inside the help file named by
			// uUtility.g_HelpFile.
			Help.ShowHelp(this, Ixromex.nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "inst_settings.html");
		}

		#endregion
	}

	internal partial class vInstSettings: System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
		private CustomMenuStrip.cusMenuStrip mstInstSettings;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuExit;
		private ToolStripMenuItem mnuHelp;
		private GroupBox groupBox8;
		private CheckBox chkEventErrorSound;
		private CheckBox chkKeyPressSound;
		private CheckBox chkResetDefaults;
		private GroupBox grpTerminals;
		private RadioButton radRear;
		private RadioButton radFront;
		private CheckBox chkTurnOutputOff;
		private CheckBox chkHighCapacitance;
		private Label label17;
		private ComboBox cboOutputOffMode;
		private GroupBox groupBox5;
		private CheckBox chkAutoZero;
		private Label label9;
		private NumericUpDown nudNPLC;
		private Label label19;
		private NumericUpDown nudDisplayDigits;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private GroupBox groupBox3;
		private GroupBox groupBox4;
		private CheckBox chkInterlockCheck;
		private GroupBox groupBox6;
		private RadioButton radBreakProtOn;
		private RadioButton radBreakProtOff;
		private RadioButton radBreakProtAuto;

		/// <summary>
		/// Disposes the component container only when disposing from code; base.Dispose runs even
		/// if that throws.
		/// </summary>
		[DebuggerNonUserCode()]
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
		/// Builds the controls and turns AutoCheck off on every check box and radio button. The
		/// event handlers are attached only at the end, after every initial value is set, so those
		/// values raise none of the handlers. In the decimal(int[]) constants the fourth element
		/// holds the scale in bits 16 to 23, so 131072 (2 shifted left 16) with a first element of
		/// 1 means 0.01: the NPLC minimum, step and starting value.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			mstInstSettings = new CustomMenuStrip.cusMenuStrip();
			mnuFile = new ToolStripMenuItem();
			mnuExit = new ToolStripMenuItem();
			mnuHelp = new ToolStripMenuItem();
			groupBox8 = new GroupBox();
			chkEventErrorSound = new CheckBox();
			chkKeyPressSound = new CheckBox();
			chkResetDefaults = new CheckBox();
			grpTerminals = new GroupBox();
			radRear = new RadioButton();
			radFront = new RadioButton();
			chkTurnOutputOff = new CheckBox();
			chkHighCapacitance = new CheckBox();
			label17 = new Label();
			cboOutputOffMode = new ComboBox();
			groupBox5 = new GroupBox();
			chkAutoZero = new CheckBox();
			label9 = new Label();
			nudNPLC = new NumericUpDown();
			label19 = new Label();
			nudDisplayDigits = new NumericUpDown();
			groupBox1 = new GroupBox();
			groupBox2 = new GroupBox();
			groupBox6 = new GroupBox();
			radBreakProtOn = new RadioButton();
			radBreakProtOff = new RadioButton();
			radBreakProtAuto = new RadioButton();
			groupBox3 = new GroupBox();
			groupBox4 = new GroupBox();
			chkInterlockCheck = new CheckBox();
			mstInstSettings.SuspendLayout();
			groupBox8.SuspendLayout();
			grpTerminals.SuspendLayout();
			groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nudNPLC).BeginInit();
			((System.ComponentModel.ISupportInitialize)nudDisplayDigits).BeginInit();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox6.SuspendLayout();
			groupBox3.SuspendLayout();
			groupBox4.SuspendLayout();
			SuspendLayout();
			//
			//mstInstSettings
			//
			mstInstSettings.Items.AddRange(new ToolStripItem[] {
				mnuFile,
				mnuHelp
			});
			mstInstSettings.Location = new System.Drawing.Point(0, 0);
			mstInstSettings.Name = "mstInstSettings";
			mstInstSettings.Size = new System.Drawing.Size(224, 24);
			mstInstSettings.TabIndex = 0;
			mstInstSettings.Text = "MenuStrip1";
			//
			//mnuFile
			//
			mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuExit });
			mnuFile.Name = "mnuFile";
			mnuFile.Size = new System.Drawing.Size(37, 20);
			mnuFile.Text = "&File";
			//
			//mnuExit
			//
			mnuExit.Name = "mnuExit";
			mnuExit.Size = new System.Drawing.Size(93, 22);
			mnuExit.Text = "E&xit";
			//
			//mnuHelp
			//
			mnuHelp.Name = "mnuHelp";
			mnuHelp.Size = new System.Drawing.Size(44, 20);
			mnuHelp.Text = "&Help";
			//
			//groupBox8
			//
			groupBox8.Controls.Add(chkEventErrorSound);
			groupBox8.Controls.Add(chkKeyPressSound);
			groupBox8.Location = new System.Drawing.Point(90, 24);
			groupBox8.Name = "groupBox8";
			groupBox8.Size = new System.Drawing.Size(100, 68);
			groupBox8.TabIndex = 1;
			groupBox8.TabStop = false;
			groupBox8.Text = "Sounds";
			//
			//chkEventErrorSound
			//
			chkEventErrorSound.AutoCheck = false;
			chkEventErrorSound.AutoSize = true;
			chkEventErrorSound.Location = new System.Drawing.Point(11, 42);
			chkEventErrorSound.Name = "chkEventErrorSound";
			chkEventErrorSound.Size = new System.Drawing.Size(81, 17);
			chkEventErrorSound.TabIndex = 1;
			chkEventErrorSound.Text = "Event/Error";
			chkEventErrorSound.UseVisualStyleBackColor = true;
			//
			//chkKeyPressSound
			//
			chkKeyPressSound.AutoCheck = false;
			chkKeyPressSound.AutoSize = true;
			chkKeyPressSound.Location = new System.Drawing.Point(11, 19);
			chkKeyPressSound.Name = "chkKeyPressSound";
			chkKeyPressSound.Size = new System.Drawing.Size(73, 17);
			chkKeyPressSound.TabIndex = 0;
			chkKeyPressSound.Text = "Key Press";
			chkKeyPressSound.UseVisualStyleBackColor = true;
			//
			//chkResetDefaults
			//
			chkResetDefaults.AutoCheck = false;
			chkResetDefaults.AutoSize = true;
			chkResetDefaults.Location = new System.Drawing.Point(14, 24);
			chkResetDefaults.Name = "chkResetDefaults";
			chkResetDefaults.Size = new System.Drawing.Size(96, 17);
			chkResetDefaults.TabIndex = 0;
			chkResetDefaults.Text = "Reset Defaults";
			chkResetDefaults.UseVisualStyleBackColor = true;
			//
			//grpTerminals
			//
			grpTerminals.Controls.Add(radRear);
			grpTerminals.Controls.Add(radFront);
			grpTerminals.Location = new System.Drawing.Point(14, 24);
			grpTerminals.Name = "grpTerminals";
			grpTerminals.Size = new System.Drawing.Size(70, 68);
			grpTerminals.TabIndex = 0;
			grpTerminals.TabStop = false;
			grpTerminals.Text = "Terminals";
			//
			//radRear
			//
			radRear.AutoCheck = false;
			radRear.AutoSize = true;
			radRear.Location = new System.Drawing.Point(11, 42);
			radRear.Name = "radRear";
			radRear.Size = new System.Drawing.Size(48, 17);
			radRear.TabIndex = 1;
			radRear.TabStop = true;
			radRear.Text = "Rear";
			radRear.UseVisualStyleBackColor = true;
			//
			//radFront
			//
			radFront.AutoCheck = false;
			radFront.AutoSize = true;
			radFront.Location = new System.Drawing.Point(11, 19);
			radFront.Name = "radFront";
			radFront.Size = new System.Drawing.Size(49, 17);
			radFront.TabIndex = 0;
			radFront.TabStop = true;
			radFront.Text = "Front";
			radFront.UseVisualStyleBackColor = true;
			//
			//chkTurnOutputOff
			//
			chkTurnOutputOff.AutoCheck = false;
			chkTurnOutputOff.AutoSize = true;
			chkTurnOutputOff.Location = new System.Drawing.Point(14, 47);
			chkTurnOutputOff.Name = "chkTurnOutputOff";
			chkTurnOutputOff.Size = new System.Drawing.Size(128, 17);
			chkTurnOutputOff.TabIndex = 1;
			chkTurnOutputOff.Text = "Turn Output Off at 0V";
			chkTurnOutputOff.UseVisualStyleBackColor = true;
			//
			//chkHighCapacitance
			//
			chkHighCapacitance.AutoCheck = false;
			chkHighCapacitance.AutoSize = true;
			chkHighCapacitance.Location = new System.Drawing.Point(14, 69);
			chkHighCapacitance.Name = "chkHighCapacitance";
			chkHighCapacitance.Size = new System.Drawing.Size(141, 17);
			chkHighCapacitance.TabIndex = 2;
			chkHighCapacitance.Text = "High Capacitance Mode";
			chkHighCapacitance.UseVisualStyleBackColor = true;
			//
			//label17
			//
			label17.AutoSize = true;
			label17.Location = new System.Drawing.Point(11, 21);
			label17.Name = "label17";
			label17.Size = new System.Drawing.Size(86, 13);
			label17.TabIndex = 0;
			label17.Text = "Output Off Mode";
			//
			//cboOutputOffMode
			//
			cboOutputOffMode.DropDownStyle = ComboBoxStyle.DropDownList;
			cboOutputOffMode.FormattingEnabled = true;
			cboOutputOffMode.Location = new System.Drawing.Point(14, 37);
			cboOutputOffMode.Name = "cboOutputOffMode";
			cboOutputOffMode.Size = new System.Drawing.Size(110, 21);
			cboOutputOffMode.TabIndex = 1;
			//
			//groupBox5
			//
			groupBox5.Controls.Add(chkAutoZero);
			groupBox5.Controls.Add(label9);
			groupBox5.Controls.Add(nudNPLC);
			groupBox5.Controls.Add(label19);
			groupBox5.Controls.Add(nudDisplayDigits);
			groupBox5.Location = new System.Drawing.Point(12, 342);
			groupBox5.Name = "groupBox5";
			groupBox5.Size = new System.Drawing.Size(200, 94);
			groupBox5.TabIndex = 2;
			groupBox5.TabStop = false;
			groupBox5.Text = "Measure Settings";
			//
			//chkAutoZero
			//
			chkAutoZero.AutoCheck = false;
			chkAutoZero.AutoSize = true;
			chkAutoZero.Location = new System.Drawing.Point(14, 68);
			chkAutoZero.Name = "chkAutoZero";
			chkAutoZero.Size = new System.Drawing.Size(73, 17);
			chkAutoZero.TabIndex = 6;
			chkAutoZero.Text = "Auto Zero";
			chkAutoZero.UseVisualStyleBackColor = true;
			//
			//label9
			//
			label9.AutoSize = true;
			label9.Location = new System.Drawing.Point(112, 21);
			label9.Name = "label9";
			label9.Size = new System.Drawing.Size(62, 13);
			label9.TabIndex = 4;
			label9.Text = "NPL Cycles";
			//
			//nudNPLC
			//
			nudNPLC.Cursor = Cursors.Default;
			nudNPLC.DecimalPlaces = 2;
			nudNPLC.Increment = new decimal(new int[] {
				1,
				0,
				0,
				131072
			});
			nudNPLC.Location = new System.Drawing.Point(115, 37);
			nudNPLC.Maximum = new decimal(new int[] {
				10,
				0,
				0,
				0
			});
			nudNPLC.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				131072
			});
			nudNPLC.Name = "nudNPLC";
			nudNPLC.Size = new System.Drawing.Size(50, 20);
			nudNPLC.TabIndex = 5;
			nudNPLC.TextAlign = HorizontalAlignment.Right;
			nudNPLC.UpDownAlign = LeftRightAlignment.Left;
			nudNPLC.Value = new decimal(new int[] {
				1,
				0,
				0,
				131072
			});
			//
			//label19
			//
			label19.AutoSize = true;
			label19.Location = new System.Drawing.Point(11, 21);
			label19.Name = "label19";
			label19.Size = new System.Drawing.Size(70, 13);
			label19.TabIndex = 2;
			label19.Text = "Display Digits";
			//
			//nudDisplayDigits
			//
			nudDisplayDigits.Cursor = Cursors.Default;
			nudDisplayDigits.Location = new System.Drawing.Point(14, 37);
			nudDisplayDigits.Maximum = new decimal(new int[] {
				6,
				0,
				0,
				0
			});
			nudDisplayDigits.Minimum = new decimal(new int[] {
				3,
				0,
				0,
				0
			});
			nudDisplayDigits.Name = "nudDisplayDigits";
			nudDisplayDigits.Size = new System.Drawing.Size(40, 20);
			nudDisplayDigits.TabIndex = 3;
			nudDisplayDigits.TextAlign = HorizontalAlignment.Right;
			nudDisplayDigits.UpDownAlign = LeftRightAlignment.Left;
			nudDisplayDigits.Value = new decimal(new int[] {
				3,
				0,
				0,
				0
			});
			//
			//groupBox1
			//
			groupBox1.Controls.Add(label17);
			groupBox1.Controls.Add(cboOutputOffMode);
			groupBox1.Controls.Add(chkHighCapacitance);
			groupBox1.Location = new System.Drawing.Point(12, 233);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(200, 98);
			groupBox1.TabIndex = 1;
			groupBox1.TabStop = false;
			groupBox1.Text = "Source Settings";
			//
			//groupBox2
			//
			groupBox2.Controls.Add(groupBox6);
			groupBox2.Controls.Add(groupBox8);
			groupBox2.Controls.Add(grpTerminals);
			groupBox2.Location = new System.Drawing.Point(12, 32);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(200, 195);
			groupBox2.TabIndex = 0;
			groupBox2.TabStop = false;
			groupBox2.Text = "System Settings";
			//
			//groupBox6
			//
			groupBox6.Controls.Add(radBreakProtOn);
			groupBox6.Controls.Add(radBreakProtOff);
			groupBox6.Controls.Add(radBreakProtAuto);
			groupBox6.Location = new System.Drawing.Point(14, 98);
			groupBox6.Name = "groupBox6";
			groupBox6.Size = new System.Drawing.Size(176, 85);
			groupBox6.TabIndex = 2;
			groupBox6.TabStop = false;
			groupBox6.Text = "Breakdown Protection";
			//
			//radBreakProtOn
			//
			radBreakProtOn.AutoCheck = false;
			radBreakProtOn.AutoSize = true;
			radBreakProtOn.Location = new System.Drawing.Point(11, 59);
			radBreakProtOn.Name = "radBreakProtOn";
			radBreakProtOn.Size = new System.Drawing.Size(133, 17);
			radBreakProtOn.TabIndex = 2;
			radBreakProtOn.TabStop = true;
			radBreakProtOn.Text = "On (not recommended)";
			radBreakProtOn.UseVisualStyleBackColor = true;
			//
			//radBreakProtOff
			//
			radBreakProtOff.AutoCheck = false;
			radBreakProtOff.AutoSize = true;
			radBreakProtOff.Location = new System.Drawing.Point(11, 39);
			radBreakProtOff.Name = "radBreakProtOff";
			radBreakProtOff.Size = new System.Drawing.Size(39, 17);
			radBreakProtOff.TabIndex = 1;
			radBreakProtOff.TabStop = true;
			radBreakProtOff.Text = "Off";
			radBreakProtOff.UseVisualStyleBackColor = true;
			//
			//radBreakProtAuto
			//
			radBreakProtAuto.AutoCheck = false;
			radBreakProtAuto.AutoSize = true;
			radBreakProtAuto.Location = new System.Drawing.Point(11, 19);
			radBreakProtAuto.Name = "radBreakProtAuto";
			radBreakProtAuto.Size = new System.Drawing.Size(47, 17);
			radBreakProtAuto.TabIndex = 0;
			radBreakProtAuto.TabStop = true;
			radBreakProtAuto.Text = "Auto";
			radBreakProtAuto.UseVisualStyleBackColor = true;
			//
			//groupBox3
			//
			groupBox3.Controls.Add(chkResetDefaults);
			groupBox3.Controls.Add(chkTurnOutputOff);
			groupBox3.Location = new System.Drawing.Point(12, 447);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(200, 75);
			groupBox3.TabIndex = 3;
			groupBox3.TabStop = false;
			groupBox3.Text = "Test Settings";
			//
			//groupBox4
			//
			groupBox4.Controls.Add(chkInterlockCheck);
			groupBox4.Location = new System.Drawing.Point(12, 533);
			groupBox4.Name = "groupBox4";
			groupBox4.Size = new System.Drawing.Size(200, 52);
			groupBox4.TabIndex = 4;
			groupBox4.TabStop = false;
			groupBox4.Text = "Interlock";
			//
			//chkInterlockCheck
			//
			chkInterlockCheck.AutoCheck = false;
			chkInterlockCheck.AutoSize = true;
			chkInterlockCheck.Location = new System.Drawing.Point(14, 24);
			chkInterlockCheck.Name = "chkInterlockCheck";
			chkInterlockCheck.Size = new System.Drawing.Size(106, 17);
			chkInterlockCheck.TabIndex = 1;
			chkInterlockCheck.Text = "Test Start Check";
			chkInterlockCheck.UseVisualStyleBackColor = true;
			//
			//vInstSettings
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(224, 594);
			Controls.Add(groupBox4);
			Controls.Add(groupBox3);
			Controls.Add(groupBox2);
			Controls.Add(groupBox1);
			Controls.Add(groupBox5);
			Controls.Add(mstInstSettings);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			KeyPreview = true;
			MainMenuStrip = mstInstSettings;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "vInstSettings";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Instrument Settings";
			mstInstSettings.ResumeLayout(false);
			mstInstSettings.PerformLayout();
			groupBox8.ResumeLayout(false);
			groupBox8.PerformLayout();
			grpTerminals.ResumeLayout(false);
			grpTerminals.PerformLayout();
			groupBox5.ResumeLayout(false);
			groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)nudNPLC).EndInit();
			((System.ComponentModel.ISupportInitialize)nudDisplayDigits).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox6.ResumeLayout(false);
			groupBox6.PerformLayout();
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			groupBox4.ResumeLayout(false);
			groupBox4.PerformLayout();
			FormClosing += vInstSettings_FormClosing;
			FormClosed += vInstSettings_FormClosed;
			Shown += vInstSettings_Shown;
			Load += vInstSettings_Load;
			KeyDown += vInstSettings_KeyDown;
			KeyPress += vInstSettings_KeyPress;
			mnuExit.Click += mnuExit_Click;
			mnuHelp.Click += mnuHelp_Click;
			radFront.Click += radFront_Click;
			radRear.Click += radRear_Click;
			chkKeyPressSound.Click += chkKeyPressSound_Click;
			chkEventErrorSound.Click += chkEventErrorSound_Click;
			radBreakProtAuto.Click += radBreakProtAuto_Click;
			radBreakProtOff.Click += radBreakProtOff_Click;
			radBreakProtOn.Click += radBreakProtOn_Click;
			cboOutputOffMode.SelectionChangeCommitted += cboOutputOffMode_SelectionChangeCommitted;
			chkHighCapacitance.Click += chkHighCapacitance_Click;
			nudDisplayDigits.ValueChanged += nudDisplayDigits_ValueChanged;
			nudNPLC.ValueChanged += nudNPLC_ValueChanged;
			chkAutoZero.Click += chkAutoZero_Click;
			chkResetDefaults.Click += chkResetDefaults_Click;
			chkTurnOutputOff.Click += chkTurnOutputOff_Click;
			chkInterlockCheck.Click += chkInterlockCheck_Click;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
