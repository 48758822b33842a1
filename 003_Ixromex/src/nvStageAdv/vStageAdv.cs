/*
 * Shows and edits advanced linear stage settings: homing and location flags for a two-by-two grid
 * of controllers and stages, an orientation priority, and keys for keyboard motion control. Each
 * user action on a control calls a pStageAdv.SetIni_* method with the new value. Control state
 * comes back in only through the write-only I* properties, because the controls are private.
 * Loading fills the combo lists before pStageAdv.SetIni_vStageAdv is called. pStageAdv.g_FLoaded
 * is true from load until the form closes. The window position is saved to pStageAdv on closing
 * and restored on the next load.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.nuUtility;
using Ixromex.npStageSetup;
using Ixromex.npStageAdv;
using Ixromex.npUserPref;
using Ixromex.npException;
namespace Ixromex.nvStageAdv
{
	/// <summary>
	/// Tool window whose controls mirror values held in pStageAdv. It keeps no settings of its own;
	/// the menu, the check boxes and the combo boxes all read or write pStageAdv state.
	/// </summary>
	internal class vStageAdv : System.Windows.Forms.Form
	{
		#region " summary "
		// FILE NAME: vStageAdv.cs
		//
		// This module displays linear stage advanced settings.
		#endregion
		#region " ModuleLevel Declaratives"
		#endregion
		#region " Form & Class Code"
		public vStageAdv()
		{
			InitializeComponent();
			this.Text = "Linear Stage Advanced Settings";
			ShowInTaskbar = false;
		}

		/// <summary>
		/// Order matters here. g_FLoaded is raised before any control is filled or set, and
		/// populateControls runs before SetIni_vStageAdv. Any exception in these steps goes to
		/// pException.ProcessException instead of escaping the Load event.
		/// </summary>
		private void vStageAdv_Load(Object sender, System.EventArgs e)
		{
			//This method is the window load event handler.
			
			try
			{
				// With KeyPreview on, the form's KeyDown and KeyPress handlers see keystrokes
				// before the focused control does. Those handlers forward them to uUtility.
				KeyPreview = true;
				
				setFormSizeAndLocation();
				
				//This module-level boolean variable is TRUE when this window is loaded,
				//so other code can test this variable to check that it is safe to access
				//and use window controls.
				
				pStageAdv.g_FLoaded = true;
				
				// Runs before SetIni_vStageAdv. Setting a combo's SelectedIndex outside its item
				// count throws ArgumentOutOfRangeException, so the lists must already be full when
				// indexes are applied.
				populateControls();
				initVariables();
				initControls();
				
				pStageAdv.SetIni_vStageAdv();
			}
			catch (Exception _Exception)
			{
				pException.ProcessException(_Exception, true);
			}
		}

		/// <summary>
		/// The saved position is restored only when the preference is on and both saved coordinates
		/// lie from 0 up to the uMain.VUi size minus this form's size. For example, with VUi.Height
		/// 800 and form Height 700, a saved Top must be 0 to 100. Otherwise the default placement
		/// is used.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			Point ControlPoint = default(Point);
			Point ScreenPoint = default(Point);
			
			try
			{
				//This method positions the form on the screen.
				
				//This program user preference determines whether or not to restore the last
				//saved location and size of the active window.
				
				if (pUserPref.g_RemWindowLocAndSize && pStageAdv.g_WindowTop >= 0 && pStageAdv.g_WindowLeft >= 0 && pStageAdv.g_WindowTop <= uMain.VUi.Height - this.Height && pStageAdv.g_WindowLeft <= uMain.VUi.Width - this.Width)
				{
					this.Top = pStageAdv.g_WindowTop;
					this.Left = pStageAdv.g_WindowLeft;
				}
				else
				{
					// Default placement puts the form's top-left corner at the right edge of the
					// slider panel, level with its top. PointToScreen converts that point from VUi
					// client coordinates to screen coordinates. The designer sets StartPosition to
					// Manual so that Location is honoured.
					ControlPoint = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					ScreenPoint = uMain.VUi.PointToScreen(ControlPoint);
					this.Location = ScreenPoint;
				}
			}
			catch (Exception _Exception)
			{
				pException.ProcessException(_Exception, true);
			}
		}

		/// <summary>
		/// Only Top and Left are stored for the next load. The border style is fixed, so the size
		/// is not saved.
		/// </summary>
		private void vStageAdv_FormClosing(Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			pStageAdv.g_WindowTop = this.Top;
			pStageAdv.g_WindowLeft = this.Left;
		}

		/// <summary>
		/// After this runs, g_FLoaded is false, which tells other code that the controls may no
		/// longer be used.
		/// </summary>
		private void vStageAdv_FormClosed(Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			
			//The form closed event marks the end of the user session, so clean up initialization
			//variables to their pre-startup settings.
			
			pStageAdv.g_FLoaded = false;
		}

		private void vStageAdv_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}

		private void vStageAdv_KeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}

		private void populateControls()
		{
			try
			{
				//This method populates controls on this window with their init file selections.
				
				cboOrientPriority.Items.Clear();
				// The order of these four items is the mapping used when the orientation is saved.
				// SelectedIndex is cast straight to pStageSetup.E_Orientation, so item 0 becomes
				// enum value 0, and so on. Reordering the items changes which orientation is
				// stored.
				cboOrientPriority.Items.Add("Up/Down");
				cboOrientPriority.Items.Add("Left/Right");
				cboOrientPriority.Items.Add("Fwd/Back/Left");
				cboOrientPriority.Items.Add("Fwd/Back/Right");
				
				cboPosKeyCont0Stage0.Items.Clear();
				cboNegKeyCont0Stage0.Items.Clear();
				cboPosKeyCont0Stage1.Items.Clear();
				cboNegKeyCont0Stage1.Items.Clear();
				cboPosKeyCont1Stage0.Items.Clear();
				cboNegKeyCont1Stage0.Items.Clear();
				cboPosKeyCont1Stage1.Items.Clear();
				cboNegKeyCont1Stage1.Items.Clear();
				cboDecSpeedKey.Items.Clear();
				cboIncSpeedKey.Items.Clear();
				cboStopKey.Items.Clear();
				cboKeyControl.Items.Clear();
				
				string _Key;
				
				// Every key combo gets the same list, Enum.GetNames(Keys), which includes aliases
				// that share a value, such as Enter and Return. The handlers below store
				// SelectedIndex, which is a position in this list and not the Keys value. Code
				// turning it back into a key must use the same name order.
				foreach (string _Key_vb_t  in System.Enum.GetNames(typeof(Keys)))
				{
					_Key = _Key_vb_t;
					
					cboPosKeyCont0Stage0.Items.Add(_Key);
					cboNegKeyCont0Stage0.Items.Add(_Key);
					cboPosKeyCont0Stage1.Items.Add(_Key);
					cboNegKeyCont0Stage1.Items.Add(_Key);
					cboPosKeyCont1Stage0.Items.Add(_Key);
					cboNegKeyCont1Stage0.Items.Add(_Key);
					cboPosKeyCont1Stage1.Items.Add(_Key);
					cboNegKeyCont1Stage1.Items.Add(_Key);
					cboDecSpeedKey.Items.Add(_Key);
					cboIncSpeedKey.Items.Add(_Key);
					cboStopKey.Items.Add(_Key);
					cboKeyControl.Items.Add(_Key);
				}
			}
			catch (Exception _Exception)
			{
				pException.ProcessException(_Exception, true);
			}
		}

		private void initVariables()
		{
		}

		private void initControls()
		{
		}
		
		/// <summary>
		/// Fires only for user selections, not for SelectedIndex assignments made through
		/// IcboOrientPriority_SelectedIndex, so loading values does not write them straight back.
		/// </summary>
		private void cboOrientPriority_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_OrientPriority((pStageSetup.E_Orientation) (cboOrientPriority.SelectedIndex));
		}

		private void chkHomeCont0Stage0_Click(Object sender, System.EventArgs e)
		{
			// The check boxes have AutoCheck off, so a click does not change the tick itself. The
			// handler sends the negation of the stored flag for controller 0, stage 0. The tick
			// changes only if the matching IchkHome property is set afterwards. The indexes are
			// zero-based, while the labels read Controller 1 and Stage 1.
			pStageAdv.SetIni_HomeStage(0, 0, !pStageAdv.g_HomeStage[0,0]);
		}
		
		private void chkHomeCont0Stage1_Click(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_HomeStage(0, 1, !pStageAdv.g_HomeStage[0,1]);
		}
		
		private void chkHomeCont1Stage0_Click(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_HomeStage(1, 0, !pStageAdv.g_HomeStage[1,0]);
		}
		
		private void chkHomeCont1Stage1_Click(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_HomeStage(1, 1, !pStageAdv.g_HomeStage[1,1]);
		}
		
		/// <summary>
		/// Same toggle pattern as the homing boxes, applied to the g_LocStage array with
		/// (controller, stage) indexes.
		/// </summary>
		private void chkLocCont0Stage0_Click(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_LocStage(0, 0, !pStageAdv.g_LocStage[0,0]);
		}
		
		private void chkLocCont0Stage1_Click(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_LocStage(0, 1, !pStageAdv.g_LocStage[0,1]);
		}
		
		private void chkLocCont1Stage0_Click(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_LocStage(1, 0, !pStageAdv.g_LocStage[1,0]);
		}
		
		private void chkLocCont1Stage1_Click(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_LocStage(1, 1, !pStageAdv.g_LocStage[1,1]);
		}
		
		/// <summary>
		/// Toggles the stored keyboard-control flag rather than reading chkKeyboardControl.Checked,
		/// since AutoCheck is off for this box.
		/// </summary>
		private void chkKeyboardControl_Click(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_KeyboardControl(!pStageAdv.g_KeyboardControl);
		}
		
		/// <summary>
		/// The raw list position is passed, with the first argument as the controller and the
		/// second as the stage. The DropDownList style stops free text, so the index always refers
		/// to a name from populateControls.
		/// </summary>
		private void cboNegKeyCont0Stage0_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_NegKey(0, 0, cboNegKeyCont0Stage0.SelectedIndex);
		}
		
		private void cboPosKeyCont0Stage0_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_PosKey(0, 0, cboPosKeyCont0Stage0.SelectedIndex);
		}
		
		private void cboNegKeyCont0Stage1_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_NegKey(0, 1, cboNegKeyCont0Stage1.SelectedIndex);
		}
		
		private void cboPosKeyCont0Stage1_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_PosKey(0, 1, cboPosKeyCont0Stage1.SelectedIndex);
		}
		
		private void cboNegKeyCont1Stage0_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_NegKey(1, 0, cboNegKeyCont1Stage0.SelectedIndex);
		}
		
		private void cboPosKeyCont1Stage0_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_PosKey(1, 0, cboPosKeyCont1Stage0.SelectedIndex);
		}
		
		private void cboNegKeyCont1Stage1_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_NegKey(1, 1, cboNegKeyCont1Stage1.SelectedIndex);
		}
		
		private void cboPosKeyCont1Stage1_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_PosKey(1, 1, cboPosKeyCont1Stage1.SelectedIndex);
		}
		
		/// <summary>
		/// The speed, stop and key-control combos follow the same pattern with no controller or
		/// stage index.
		/// </summary>
		private void cboDecSpeedKey_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_DecSpeedKey(cboDecSpeedKey.SelectedIndex);
		}
		
		private void cboIncSpeedKey_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_IncSpeedKey(cboIncSpeedKey.SelectedIndex);
		}
		
		private void cboStopKey_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_StopKey(cboStopKey.SelectedIndex);
		}
		
		private void cboKeyControl_SelectionChangeCommitted(Object sender, System.EventArgs e)
		{
			pStageAdv.SetIni_KeyControl(cboKeyControl.SelectedIndex);
		}
		
		/// <summary>
		/// Write-only entry point for code outside the form. A value of -1 clears the selection,
		/// and any other value must be below the item count.
		/// </summary>
		public int IcboOrientPriority_SelectedIndex
		{
			set
			{
				cboOrientPriority.SelectedIndex = value;
			}
		}
		/// <summary>
		/// Setting Checked from code does not raise the Click event, so these setters do not call
		/// back into pStageAdv.
		/// </summary>
		public bool IchkHomeCont0Stage0_Checked
		{
			set
			{
				chkHomeCont0Stage0.Checked = value;
			}
		}
		
		public bool IchkHomeCont0Stage1_Checked
		{
			set
			{
				chkHomeCont0Stage1.Checked = value;
			}
		}
		
		public bool IchkHomeCont1Stage0_Checked
		{
			set
			{
				chkHomeCont1Stage0.Checked = value;
			}
		}
		
		public bool IchkHomeCont1Stage1_Checked
		{
			set
			{
				chkHomeCont1Stage1.Checked = value;
			}
		}
		
		public bool IchkLocCont0Stage0_Checked
		{
			set
			{
				chkLocCont0Stage0.Checked = value;
			}
		}
		
		public bool IchkLocCont0Stage1_Checked
		{
			set
			{
				chkLocCont0Stage1.Checked = value;
			}
		}

		public bool IchkLocCont1Stage0_Checked
		{
			set
			{
				chkLocCont1Stage0.Checked = value;
			}
		}
		
		public bool IchkLocCont1Stage1_Checked
		{
			set
			{
				chkLocCont1Stage1.Checked = value;
			}
		}

		public bool IchkKeyboardControl_Checked
		{
			set
			{
				chkKeyboardControl.Checked = value;
			}
		}

		/// <summary>
		/// Same as the orientation setter, but the index refers to the Enum.GetNames(Keys) list
		/// loaded by populateControls.
		/// </summary>
		public int IcboNegKeyCont0Stage0_SelectedIndex
		{
			set
			{
				cboNegKeyCont0Stage0.SelectedIndex = value;
			}
		}

		public int IcboPosKeyCont0Stage0_SelectedIndex
		{
			set
			{
				cboPosKeyCont0Stage0.SelectedIndex = value;
			}
		}
		
		public int IcboNegKeyCont0Stage1_SelectedIndex
		{
			set
			{
				cboNegKeyCont0Stage1.SelectedIndex = value;
			}
		}
		
		public int IcboPosKeyCont0Stage1_SelectedIndex
		{
			set
			{
				cboPosKeyCont0Stage1.SelectedIndex = value;
			}
		}
		
		public int IcboNegKeyCont1Stage0_SelectedIndex
		{
			set
			{
				cboNegKeyCont1Stage0.SelectedIndex = value;
			}
		}
		
		public int IcboPosKeyCont1Stage0_SelectedIndex
		{
			set
			{
				cboPosKeyCont1Stage0.SelectedIndex = value;
			}
		}
		
		public int IcboNegKeyCont1Stage1_SelectedIndex
		{
			set
			{
				cboNegKeyCont1Stage1.SelectedIndex = value;
			}
		}
		
		public int IcboPosKeyCont1Stage1_SelectedIndex
		{
			set
			{
				cboPosKeyCont1Stage1.SelectedIndex = value;
			}
		}
		
		public int IcboDecSpeedKey_SelectedIndex
		{
			set
			{
				cboDecSpeedKey.SelectedIndex = value;
			}
		}
		
		public int IcboIncSpeedKey_SelectedIndex
		{
			set
			{
				cboIncSpeedKey.SelectedIndex = value;
			}
		}
		
		public int IcboStopKey_SelectedIndex
		{
			set
			{
				cboStopKey.SelectedIndex = value;
			}
		}
		
		public int IcboKeyControl_SelectedIndex
		{
			set
			{
				cboKeyControl.SelectedIndex = value;
			}
		}
		
		private void mnuOpenAdvancedSettings_Click(Object sender, System.EventArgs e)
		{
			//This activated event handler displays the open linear stage
			//advanced settings file dialog.
			
			showOpenAdvancedSettingsDialog();
		}

		/// <summary>
		/// The dialog starts in the folder of the last opened settings file, or else in the Linear
		/// Stage folder under uUtility.g_FileDir. That folder is created before the dialog opens. A
		/// file is loaded only on OK and only with the .ostg extension.
		/// </summary>
		private void showOpenAdvancedSettingsDialog()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			string InitialFolder = "";
			
			try
			{
				// g_FileDir is joined by plain concatenation, so it must already end with a path
				// separator.
				InitialFolder = uUtility.g_FileDir + "Linear Stage\\";
				
				dlg.DefaultExt = "ostg";
				dlg.AddExtension = true;
				dlg.CheckFileExists = true;
				dlg.CheckPathExists = true;
				
				if (pStageAdv.g_OpenSettingsFilename != "")
				{
					// GetDirectoryName takes the folder from the full path of the last file, and
					// FileName preselects that file.
					dlg.InitialDirectory = System.IO.Path.GetDirectoryName(pStageAdv.g_OpenSettingsFilename);
					dlg.FileName = pStageAdv.g_OpenSettingsFilename;
				}
				else
				{
					dlg.InitialDirectory = InitialFolder;
					dlg.FileName = "";
				}
				
				uUtility.MakeSureDirectoryExists(dlg.InitialDirectory);
				
				dlg.RestoreDirectory = false;
				dlg.Filter = "linear stage advanced settings (*.ostg)|*.ostg";
				dlg.FilterIndex = 1;
				dlg.Multiselect = false;
				dlg.ShowReadOnly = false;
				dlg.ReadOnlyChecked = false;
				dlg.ShowHelp = false;
				dlg.Title = "Open Linear Stage Advanced Settings";
				dlg.AutoUpgradeEnabled = true;
				dlg.DereferenceLinks = true;
				dlg.SupportMultiDottedExtensions = false;
				dlg.ValidateNames = true;
				
				if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// The extension is checked again because a typed name can bypass the filter.
					// The comparison ignores case, so a name ending in .OSTG is accepted.
					if (string.Equals(System.IO.Path.GetExtension(dlg.FileName), ".ostg", StringComparison.OrdinalIgnoreCase))
					{
						// The name is stored before loading. The controls are refreshed only after
						// LoadINI returns, so they show the values just read.
						pStageAdv.g_OpenSettingsFilename = dlg.FileName;
						pStageAdv.LoadINI(dlg.FileName);
						pStageAdv.SetIni_vStageAdv();
					}
					else
					{
						uUtility.ShowInfoMessage("Cannot open file: " + dlg.FileName + "\r\n\nOnly files with extension .ostg can be opened.", "Open Linear Stage Advanced Settings");
					}
				}
			}
			catch (Exception _Exception)
			{
				pException.ProcessException(_Exception, true);
			}
		}
		
		#region " MENU HANDLERS "
		
		/// <summary>
		/// Close raises FormClosing and then FormClosed, which save the position and clear
		/// g_FLoaded.
		/// </summary>
		private void mnuExit_Click(Object sender, System.EventArgs e)
		{
			//This method is the exit menu item event handler.
			
			Close();
		}

		/// <summary>
		/// Opens the stage_adv_settings.html topic inside the help file named by
		/// uUtility.g_HelpFile.
		/// </summary>
		private void mnuHelp_Click(Object sender, System.EventArgs e)
		{
			//This method is the help menu item event handler.
			
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "stage_adv_settings.html");
		}

		#endregion
		
		#region " Free Resources"
		
		#region " Windows Form Designer generated code "
		
		//This code added by Windows Form Designer.
		
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The base Dispose runs in finally, so it still runs if disposing the components
			// throws.
			try
			{
				if (disposing)
				{
					if (! (components == null))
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
		
		//Required by the Windows Form Designer.
		
		private System.ComponentModel.Container components = null;
		
		//NOTE: The following procedure is required by the Windows Form Designer. It can be modified using the Windows Form Designer. Do not modify it using the code editor.
		private CustomMenuStrip.cusMenuStrip mstEmissSettings;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		/// <summary>
		/// Sets AutoCheck to false on every check box and DropDownList on every combo. The toggle
		/// and index handlers above rely on both settings.
		/// </summary>
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.mstEmissSettings = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpenAdvancedSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.sepExit = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.chkHomeCont1Stage1 = new System.Windows.Forms.CheckBox();
			this.chkHomeCont1Stage0 = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chkHomeCont0Stage0 = new System.Windows.Forms.CheckBox();
			this.chkHomeCont0Stage1 = new System.Windows.Forms.CheckBox();
			this.chkLocCont1Stage1 = new System.Windows.Forms.CheckBox();
			this.chkLocCont1Stage0 = new System.Windows.Forms.CheckBox();
			this.chkLocCont0Stage1 = new System.Windows.Forms.CheckBox();
			this.chkLocCont0Stage0 = new System.Windows.Forms.CheckBox();
			this.chkKeyboardControl = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboKeyControl = new System.Windows.Forms.ComboBox();
			this.cboStopKey = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.cboDecSpeedKey = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cboIncSpeedKey = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.cboPosKeyCont1Stage0 = new System.Windows.Forms.ComboBox();
			this.cboPosKeyCont1Stage1 = new System.Windows.Forms.ComboBox();
			this.cboNegKeyCont1Stage0 = new System.Windows.Forms.ComboBox();
			this.cboNegKeyCont1Stage1 = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cboPosKeyCont0Stage0 = new System.Windows.Forms.ComboBox();
			this.cboNegKeyCont0Stage0 = new System.Windows.Forms.ComboBox();
			this.cboPosKeyCont0Stage1 = new System.Windows.Forms.ComboBox();
			this.cboNegKeyCont0Stage1 = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.cboOrientPriority = new System.Windows.Forms.ComboBox();
			this.label49 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.mstEmissSettings.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.SuspendLayout();
			// 
			//mstEmissSettings
			// 
			this.mstEmissSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuHelp
		});
			this.mstEmissSettings.Location = new System.Drawing.Point(0, 0);
			this.mstEmissSettings.Name = "mstEmissSettings";
			this.mstEmissSettings.Size = new System.Drawing.Size(323, 24);
			this.mstEmissSettings.TabIndex = 0;
			this.mstEmissSettings.Text = "MenuStrip1";
			// 
			//mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuOpenAdvancedSettings,
			this.sepExit,
			this.mnuExit
		});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "&File";
			// 
			//mnuOpenAdvancedSettings
			// 
			this.mnuOpenAdvancedSettings.Name = "mnuOpenAdvancedSettings";
			this.mnuOpenAdvancedSettings.Size = new System.Drawing.Size(204, 22);
			this.mnuOpenAdvancedSettings.Text = "&Open Advanced Settings";
			this.mnuOpenAdvancedSettings.Click += new System.EventHandler(this.mnuOpenAdvancedSettings_Click);
			// 
			//sepExit
			// 
			this.sepExit.Name = "sepExit";
			this.sepExit.Size = new System.Drawing.Size(201, 6);
			// 
			//mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(204, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			//mnuHelp
			// 
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
			// 
			//groupBox12
			// 
			this.groupBox12.Controls.Add(this.groupBox8);
			this.groupBox12.Controls.Add(this.groupBox4);
			this.groupBox12.Location = new System.Drawing.Point(11, 62);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(130, 155);
			this.groupBox12.TabIndex = 144;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Homing";
			// 
			//groupBox8
			// 
			this.groupBox8.Controls.Add(this.chkHomeCont1Stage1);
			this.groupBox8.Controls.Add(this.chkHomeCont1Stage0);
			this.groupBox8.Location = new System.Drawing.Point(11, 85);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(100, 60);
			this.groupBox8.TabIndex = 152;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Controller 2";
			// 
			//chkHomeCont1Stage1
			// 
			this.chkHomeCont1Stage1.AutoCheck = false;
			this.chkHomeCont1Stage1.AutoSize = true;
			this.chkHomeCont1Stage1.Location = new System.Drawing.Point(11, 39);
			this.chkHomeCont1Stage1.Name = "chkHomeCont1Stage1";
			this.chkHomeCont1Stage1.Size = new System.Drawing.Size(63, 17);
			this.chkHomeCont1Stage1.TabIndex = 29;
			this.chkHomeCont1Stage1.Text = "Stage 2";
			this.chkHomeCont1Stage1.UseVisualStyleBackColor = true;
			this.chkHomeCont1Stage1.Click += new System.EventHandler(this.chkHomeCont1Stage1_Click);
			// 
			//chkHomeCont1Stage0
			// 
			this.chkHomeCont1Stage0.AutoCheck = false;
			this.chkHomeCont1Stage0.AutoSize = true;
			this.chkHomeCont1Stage0.Location = new System.Drawing.Point(11, 19);
			this.chkHomeCont1Stage0.Name = "chkHomeCont1Stage0";
			this.chkHomeCont1Stage0.Size = new System.Drawing.Size(63, 17);
			this.chkHomeCont1Stage0.TabIndex = 28;
			this.chkHomeCont1Stage0.Text = "Stage 1";
			this.chkHomeCont1Stage0.UseVisualStyleBackColor = true;
			this.chkHomeCont1Stage0.Click += new System.EventHandler(this.chkHomeCont1Stage0_Click);
			// 
			//groupBox4
			// 
			this.groupBox4.Controls.Add(this.chkHomeCont0Stage0);
			this.groupBox4.Controls.Add(this.chkHomeCont0Stage1);
			this.groupBox4.Location = new System.Drawing.Point(11, 19);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(100, 60);
			this.groupBox4.TabIndex = 151;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Controller 1";
			// 
			//chkHomeCont0Stage0
			// 
			this.chkHomeCont0Stage0.AutoCheck = false;
			this.chkHomeCont0Stage0.AutoSize = true;
			this.chkHomeCont0Stage0.Location = new System.Drawing.Point(11, 19);
			this.chkHomeCont0Stage0.Name = "chkHomeCont0Stage0";
			this.chkHomeCont0Stage0.Size = new System.Drawing.Size(63, 17);
			this.chkHomeCont0Stage0.TabIndex = 26;
			this.chkHomeCont0Stage0.Text = "Stage 1";
			this.chkHomeCont0Stage0.UseVisualStyleBackColor = true;
			this.chkHomeCont0Stage0.Click += new System.EventHandler(this.chkHomeCont0Stage0_Click);
			// 
			//chkHomeCont0Stage1
			// 
			this.chkHomeCont0Stage1.AutoCheck = false;
			this.chkHomeCont0Stage1.AutoSize = true;
			this.chkHomeCont0Stage1.Location = new System.Drawing.Point(11, 39);
			this.chkHomeCont0Stage1.Name = "chkHomeCont0Stage1";
			this.chkHomeCont0Stage1.Size = new System.Drawing.Size(63, 17);
			this.chkHomeCont0Stage1.TabIndex = 27;
			this.chkHomeCont0Stage1.Text = "Stage 2";
			this.chkHomeCont0Stage1.UseVisualStyleBackColor = true;
			this.chkHomeCont0Stage1.Click += new System.EventHandler(this.chkHomeCont0Stage1_Click);
			// 
			//chkLocCont1Stage1
			// 
			this.chkLocCont1Stage1.AutoCheck = false;
			this.chkLocCont1Stage1.AutoSize = true;
			this.chkLocCont1Stage1.Location = new System.Drawing.Point(11, 39);
			this.chkLocCont1Stage1.Name = "chkLocCont1Stage1";
			this.chkLocCont1Stage1.Size = new System.Drawing.Size(63, 17);
			this.chkLocCont1Stage1.TabIndex = 29;
			this.chkLocCont1Stage1.Text = "Stage 2";
			this.chkLocCont1Stage1.UseVisualStyleBackColor = true;
			this.chkLocCont1Stage1.Click += new System.EventHandler(this.chkLocCont1Stage1_Click);
			// 
			//chkLocCont1Stage0
			// 
			this.chkLocCont1Stage0.AutoCheck = false;
			this.chkLocCont1Stage0.AutoSize = true;
			this.chkLocCont1Stage0.Location = new System.Drawing.Point(11, 19);
			this.chkLocCont1Stage0.Name = "chkLocCont1Stage0";
			this.chkLocCont1Stage0.Size = new System.Drawing.Size(63, 17);
			this.chkLocCont1Stage0.TabIndex = 28;
			this.chkLocCont1Stage0.Text = "Stage 1";
			this.chkLocCont1Stage0.UseVisualStyleBackColor = true;
			this.chkLocCont1Stage0.Click += new System.EventHandler(this.chkLocCont1Stage0_Click);
			// 
			//chkLocCont0Stage1
			// 
			this.chkLocCont0Stage1.AutoCheck = false;
			this.chkLocCont0Stage1.AutoSize = true;
			this.chkLocCont0Stage1.Location = new System.Drawing.Point(11, 39);
			this.chkLocCont0Stage1.Name = "chkLocCont0Stage1";
			this.chkLocCont0Stage1.Size = new System.Drawing.Size(63, 17);
			this.chkLocCont0Stage1.TabIndex = 27;
			this.chkLocCont0Stage1.Text = "Stage 2";
			this.chkLocCont0Stage1.UseVisualStyleBackColor = true;
			this.chkLocCont0Stage1.Click += new System.EventHandler(this.chkLocCont0Stage1_Click);
			// 
			//chkLocCont0Stage0
			// 
			this.chkLocCont0Stage0.AutoCheck = false;
			this.chkLocCont0Stage0.AutoSize = true;
			this.chkLocCont0Stage0.Location = new System.Drawing.Point(11, 19);
			this.chkLocCont0Stage0.Name = "chkLocCont0Stage0";
			this.chkLocCont0Stage0.Size = new System.Drawing.Size(63, 17);
			this.chkLocCont0Stage0.TabIndex = 26;
			this.chkLocCont0Stage0.Text = "Stage 1";
			this.chkLocCont0Stage0.UseVisualStyleBackColor = true;
			this.chkLocCont0Stage0.Click += new System.EventHandler(this.chkLocCont0Stage0_Click);
			// 
			//chkKeyboardControl
			// 
			this.chkKeyboardControl.AutoCheck = false;
			this.chkKeyboardControl.AutoSize = true;
			this.chkKeyboardControl.Location = new System.Drawing.Point(11, 19);
			this.chkKeyboardControl.Name = "chkKeyboardControl";
			this.chkKeyboardControl.Size = new System.Drawing.Size(59, 17);
			this.chkKeyboardControl.TabIndex = 146;
			this.chkKeyboardControl.Text = "Enable";
			this.chkKeyboardControl.UseVisualStyleBackColor = true;
			this.chkKeyboardControl.Click += new System.EventHandler(this.chkKeyboardControl_Click);
			// 
			//groupBox3
			// 
			this.groupBox3.Controls.Add(this.groupBox2);
			this.groupBox3.Controls.Add(this.groupBox7);
			this.groupBox3.Controls.Add(this.groupBox5);
			this.groupBox3.Controls.Add(this.groupBox1);
			this.groupBox3.Controls.Add(this.chkKeyboardControl);
			this.groupBox3.Location = new System.Drawing.Point(12, 263);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(300, 405);
			this.groupBox3.TabIndex = 147;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Keyboard Control";
			// 
			//groupBox2
			// 
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.cboKeyControl);
			this.groupBox2.Controls.Add(this.cboStopKey);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Location = new System.Drawing.Point(11, 330);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(280, 65);
			this.groupBox2.TabIndex = 180;
			this.groupBox2.TabStop = false;
			// 
			//label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 13);
			this.label2.TabIndex = 170;
			this.label2.Text = "Stop";
			// 
			//cboKeyControl
			// 
			this.cboKeyControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboKeyControl.FormattingEnabled = true;
			this.cboKeyControl.Location = new System.Drawing.Point(135, 32);
			this.cboKeyControl.Name = "cboKeyControl";
			this.cboKeyControl.Size = new System.Drawing.Size(110, 21);
			this.cboKeyControl.TabIndex = 177;
			this.cboKeyControl.SelectionChangeCommitted += new System.EventHandler(this.cboKeyControl_SelectionChangeCommitted);
			// 
			//cboStopKey
			// 
			this.cboStopKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboStopKey.FormattingEnabled = true;
			this.cboStopKey.Location = new System.Drawing.Point(14, 32);
			this.cboStopKey.Name = "cboStopKey";
			this.cboStopKey.Size = new System.Drawing.Size(110, 21);
			this.cboStopKey.TabIndex = 169;
			this.cboStopKey.SelectionChangeCommitted += new System.EventHandler(this.cboStopKey_SelectionChangeCommitted);
			// 
			//label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(132, 16);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(61, 13);
			this.label13.TabIndex = 178;
			this.label13.Text = "Key Control";
			// 
			//groupBox7
			// 
			this.groupBox7.Controls.Add(this.cboDecSpeedKey);
			this.groupBox7.Controls.Add(this.label3);
			this.groupBox7.Controls.Add(this.cboIncSpeedKey);
			this.groupBox7.Controls.Add(this.label4);
			this.groupBox7.Location = new System.Drawing.Point(11, 259);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(280, 65);
			this.groupBox7.TabIndex = 179;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Speed";
			// 
			//cboDecSpeedKey
			// 
			this.cboDecSpeedKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDecSpeedKey.FormattingEnabled = true;
			this.cboDecSpeedKey.Location = new System.Drawing.Point(14, 32);
			this.cboDecSpeedKey.Name = "cboDecSpeedKey";
			this.cboDecSpeedKey.Size = new System.Drawing.Size(110, 21);
			this.cboDecSpeedKey.TabIndex = 171;
			this.cboDecSpeedKey.SelectionChangeCommitted += new System.EventHandler(this.cboDecSpeedKey_SelectionChangeCommitted);
			// 
			//label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(11, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 13);
			this.label3.TabIndex = 172;
			this.label3.Text = "Decrease";
			// 
			//cboIncSpeedKey
			// 
			this.cboIncSpeedKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIncSpeedKey.FormattingEnabled = true;
			this.cboIncSpeedKey.Location = new System.Drawing.Point(135, 32);
			this.cboIncSpeedKey.Name = "cboIncSpeedKey";
			this.cboIncSpeedKey.Size = new System.Drawing.Size(110, 21);
			this.cboIncSpeedKey.TabIndex = 173;
			this.cboIncSpeedKey.SelectionChangeCommitted += new System.EventHandler(this.cboIncSpeedKey_SelectionChangeCommitted);
			// 
			//label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(132, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 13);
			this.label4.TabIndex = 174;
			this.label4.Text = "Increase";
			// 
			//groupBox5
			// 
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.label6);
			this.groupBox5.Controls.Add(this.label7);
			this.groupBox5.Controls.Add(this.label8);
			this.groupBox5.Controls.Add(this.label15);
			this.groupBox5.Controls.Add(this.cboPosKeyCont1Stage0);
			this.groupBox5.Controls.Add(this.cboPosKeyCont1Stage1);
			this.groupBox5.Controls.Add(this.cboNegKeyCont1Stage0);
			this.groupBox5.Controls.Add(this.cboNegKeyCont1Stage1);
			this.groupBox5.Location = new System.Drawing.Point(11, 153);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(280, 100);
			this.groupBox5.TabIndex = 176;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Controller 2";
			// 
			//label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label5.Location = new System.Drawing.Point(6, 16);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 13);
			this.label5.TabIndex = 148;
			this.label5.Text = "Stage";
			// 
			//label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label6.Location = new System.Drawing.Point(159, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(44, 13);
			this.label6.TabIndex = 163;
			this.label6.Text = "Positive";
			// 
			//label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label7.Location = new System.Drawing.Point(42, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(50, 13);
			this.label7.TabIndex = 164;
			this.label7.Text = "Negative";
			// 
			//label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(16, 40);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(13, 13);
			this.label8.TabIndex = 165;
			this.label8.Text = "1";
			// 
			//label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(16, 68);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(13, 13);
			this.label15.TabIndex = 166;
			this.label15.Text = "2";
			// 
			//cboPosKeyCont1Stage0
			// 
			this.cboPosKeyCont1Stage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPosKeyCont1Stage0.FormattingEnabled = true;
			this.cboPosKeyCont1Stage0.Location = new System.Drawing.Point(162, 37);
			this.cboPosKeyCont1Stage0.Name = "cboPosKeyCont1Stage0";
			this.cboPosKeyCont1Stage0.Size = new System.Drawing.Size(110, 21);
			this.cboPosKeyCont1Stage0.TabIndex = 155;
			this.cboPosKeyCont1Stage0.SelectionChangeCommitted += new System.EventHandler(this.cboPosKeyCont1Stage0_SelectionChangeCommitted);
			// 
			//cboPosKeyCont1Stage1
			// 
			this.cboPosKeyCont1Stage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPosKeyCont1Stage1.FormattingEnabled = true;
			this.cboPosKeyCont1Stage1.Location = new System.Drawing.Point(162, 66);
			this.cboPosKeyCont1Stage1.Name = "cboPosKeyCont1Stage1";
			this.cboPosKeyCont1Stage1.Size = new System.Drawing.Size(110, 21);
			this.cboPosKeyCont1Stage1.TabIndex = 159;
			this.cboPosKeyCont1Stage1.SelectionChangeCommitted += new System.EventHandler(this.cboPosKeyCont1Stage1_SelectionChangeCommitted);
			// 
			//cboNegKeyCont1Stage0
			// 
			this.cboNegKeyCont1Stage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNegKeyCont1Stage0.FormattingEnabled = true;
			this.cboNegKeyCont1Stage0.Location = new System.Drawing.Point(46, 37);
			this.cboNegKeyCont1Stage0.Name = "cboNegKeyCont1Stage0";
			this.cboNegKeyCont1Stage0.Size = new System.Drawing.Size(110, 21);
			this.cboNegKeyCont1Stage0.TabIndex = 157;
			this.cboNegKeyCont1Stage0.SelectionChangeCommitted += new System.EventHandler(this.cboNegKeyCont1Stage0_SelectionChangeCommitted);
			// 
			//cboNegKeyCont1Stage1
			// 
			this.cboNegKeyCont1Stage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNegKeyCont1Stage1.FormattingEnabled = true;
			this.cboNegKeyCont1Stage1.Location = new System.Drawing.Point(46, 66);
			this.cboNegKeyCont1Stage1.Name = "cboNegKeyCont1Stage1";
			this.cboNegKeyCont1Stage1.Size = new System.Drawing.Size(110, 21);
			this.cboNegKeyCont1Stage1.TabIndex = 161;
			this.cboNegKeyCont1Stage1.SelectionChangeCommitted += new System.EventHandler(this.cboNegKeyCont1Stage1_SelectionChangeCommitted);
			// 
			//groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cboPosKeyCont0Stage0);
			this.groupBox1.Controls.Add(this.cboNegKeyCont0Stage0);
			this.groupBox1.Controls.Add(this.cboPosKeyCont0Stage1);
			this.groupBox1.Controls.Add(this.cboNegKeyCont0Stage1);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Location = new System.Drawing.Point(11, 47);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(280, 100);
			this.groupBox1.TabIndex = 175;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Controller 1";
			// 
			//label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new System.Drawing.Point(6, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 148;
			this.label1.Text = "Stage";
			// 
			//cboPosKeyCont0Stage0
			// 
			this.cboPosKeyCont0Stage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPosKeyCont0Stage0.FormattingEnabled = true;
			this.cboPosKeyCont0Stage0.Location = new System.Drawing.Point(162, 36);
			this.cboPosKeyCont0Stage0.Name = "cboPosKeyCont0Stage0";
			this.cboPosKeyCont0Stage0.Size = new System.Drawing.Size(110, 21);
			this.cboPosKeyCont0Stage0.TabIndex = 147;
			this.cboPosKeyCont0Stage0.SelectionChangeCommitted += new System.EventHandler(this.cboPosKeyCont0Stage0_SelectionChangeCommitted);
			// 
			//cboNegKeyCont0Stage0
			// 
			this.cboNegKeyCont0Stage0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNegKeyCont0Stage0.FormattingEnabled = true;
			this.cboNegKeyCont0Stage0.Location = new System.Drawing.Point(46, 36);
			this.cboNegKeyCont0Stage0.Name = "cboNegKeyCont0Stage0";
			this.cboNegKeyCont0Stage0.Size = new System.Drawing.Size(110, 21);
			this.cboNegKeyCont0Stage0.TabIndex = 149;
			this.cboNegKeyCont0Stage0.SelectionChangeCommitted += new System.EventHandler(this.cboNegKeyCont0Stage0_SelectionChangeCommitted);
			// 
			//cboPosKeyCont0Stage1
			// 
			this.cboPosKeyCont0Stage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPosKeyCont0Stage1.FormattingEnabled = true;
			this.cboPosKeyCont0Stage1.Location = new System.Drawing.Point(162, 65);
			this.cboPosKeyCont0Stage1.Name = "cboPosKeyCont0Stage1";
			this.cboPosKeyCont0Stage1.Size = new System.Drawing.Size(110, 21);
			this.cboPosKeyCont0Stage1.TabIndex = 151;
			this.cboPosKeyCont0Stage1.SelectionChangeCommitted += new System.EventHandler(this.cboPosKeyCont0Stage1_SelectionChangeCommitted);
			// 
			//cboNegKeyCont0Stage1
			// 
			this.cboNegKeyCont0Stage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNegKeyCont0Stage1.FormattingEnabled = true;
			this.cboNegKeyCont0Stage1.Location = new System.Drawing.Point(46, 65);
			this.cboNegKeyCont0Stage1.Name = "cboNegKeyCont0Stage1";
			this.cboNegKeyCont0Stage1.Size = new System.Drawing.Size(110, 21);
			this.cboNegKeyCont0Stage1.TabIndex = 153;
			this.cboNegKeyCont0Stage1.SelectionChangeCommitted += new System.EventHandler(this.cboNegKeyCont0Stage1_SelectionChangeCommitted);
			// 
			//label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label9.Location = new System.Drawing.Point(159, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(44, 13);
			this.label9.TabIndex = 163;
			this.label9.Text = "Positive";
			// 
			//label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.label10.Location = new System.Drawing.Point(43, 16);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(50, 13);
			this.label10.TabIndex = 164;
			this.label10.Text = "Negative";
			// 
			//label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(16, 40);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(13, 13);
			this.label11.TabIndex = 165;
			this.label11.Text = "1";
			// 
			//label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(16, 68);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(13, 13);
			this.label12.TabIndex = 166;
			this.label12.Text = "2";
			// 
			//cboOrientPriority
			// 
			this.cboOrientPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboOrientPriority.FormattingEnabled = true;
			this.cboOrientPriority.Location = new System.Drawing.Point(11, 35);
			this.cboOrientPriority.Name = "cboOrientPriority";
			this.cboOrientPriority.Size = new System.Drawing.Size(120, 21);
			this.cboOrientPriority.TabIndex = 150;
			this.cboOrientPriority.SelectionChangeCommitted += new System.EventHandler(this.cboOrientPriority_SelectionChangeCommitted);
			// 
			//label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(8, 19);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(92, 13);
			this.label49.TabIndex = 149;
			this.label49.Text = "Orientation Priority";
			// 
			//groupBox6
			// 
			this.groupBox6.Controls.Add(this.groupBox9);
			this.groupBox6.Controls.Add(this.cboOrientPriority);
			this.groupBox6.Controls.Add(this.label49);
			this.groupBox6.Controls.Add(this.groupBox12);
			this.groupBox6.Location = new System.Drawing.Point(12, 32);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(300, 225);
			this.groupBox6.TabIndex = 153;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Homing && Locations";
			// 
			//groupBox9
			// 
			this.groupBox9.Controls.Add(this.groupBox10);
			this.groupBox9.Controls.Add(this.groupBox11);
			this.groupBox9.Location = new System.Drawing.Point(161, 62);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(130, 155);
			this.groupBox9.TabIndex = 151;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Locations";
			// 
			//groupBox10
			// 
			this.groupBox10.Controls.Add(this.chkLocCont1Stage1);
			this.groupBox10.Controls.Add(this.chkLocCont1Stage0);
			this.groupBox10.Location = new System.Drawing.Point(11, 85);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(100, 60);
			this.groupBox10.TabIndex = 152;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Controller 2";
			// 
			//groupBox11
			// 
			this.groupBox11.Controls.Add(this.chkLocCont0Stage0);
			this.groupBox11.Controls.Add(this.chkLocCont0Stage1);
			this.groupBox11.Location = new System.Drawing.Point(11, 19);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(100, 60);
			this.groupBox11.TabIndex = 151;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Controller 1";
			// 
			//vStageAdv
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(323, 678);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.mstEmissSettings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstEmissSettings;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vStageAdv";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Linear Stage Advanced Settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vStageAdv_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vStageAdv_FormClosed);
			this.Load += new System.EventHandler(this.vStageAdv_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vStageAdv_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vStageAdv_KeyPress);
			this.mstEmissSettings.ResumeLayout(false);
			this.mstEmissSettings.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#endregion

		#endregion
		/// <summary>
		/// Designer-created controls. The handlers and I* properties reach them only by these
		/// names.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.CheckBox chkHomeCont1Stage1;
		private System.Windows.Forms.CheckBox chkHomeCont1Stage0;
		private System.Windows.Forms.CheckBox chkHomeCont0Stage1;
		private System.Windows.Forms.CheckBox chkHomeCont0Stage0;
		private System.Windows.Forms.CheckBox chkLocCont1Stage1;
		private System.Windows.Forms.CheckBox chkLocCont1Stage0;
		private System.Windows.Forms.CheckBox chkLocCont0Stage1;
		private System.Windows.Forms.CheckBox chkLocCont0Stage0;
		private System.Windows.Forms.CheckBox chkKeyboardControl;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox cboNegKeyCont0Stage0;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboPosKeyCont0Stage0;
		private System.Windows.Forms.ComboBox cboNegKeyCont1Stage1;
		private System.Windows.Forms.ComboBox cboPosKeyCont1Stage1;
		private System.Windows.Forms.ComboBox cboNegKeyCont1Stage0;
		private System.Windows.Forms.ComboBox cboPosKeyCont1Stage0;
		private System.Windows.Forms.ComboBox cboNegKeyCont0Stage1;
		private System.Windows.Forms.ComboBox cboPosKeyCont0Stage1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cboIncSpeedKey;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cboDecSpeedKey;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboStopKey;
		private System.Windows.Forms.ComboBox cboOrientPriority;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cboKeyControl;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ToolStripMenuItem mnuOpenAdvancedSettings;
		private System.Windows.Forms.ToolStripSeparator sepExit;
	}
}
