using System;
using System.Drawing;
using System.Windows.Forms;
using Ixromex;
using Ixromex.npException;
using Ixromex.npLicense;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuUtility;

namespace Ixromex.nvUserPref
{
	// Module: vUserPref
	// 
	// Description: Viewer responsible for displaying user preference menu
	// 
	internal partial class vUserPref : System.Windows.Forms.Form
	{
		
		private bool p_FormShown;
		
		public vUserPref()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			
			//Add any initialization after the InitializeComponent() call
			this.Text = "User Preferences";
			this.ShowInTaskbar = false;
		}
		
		private void vUserPref_Load(object sender, System.EventArgs e)
		{
			try {
				this.KeyPreview = true;
				p_FormShown = false;
				setFormSizeAndLocation();
				
				// Marks the viewer as loaded before the settings are pushed into its controls. It
				// is cleared again in FormClosed.
				pUserPref.g_FLoaded = true;
				
				uMain.VUi.IbtnUserPreferences_Checked = true;
				
				//Fill the combo boxes
				populateControls();
				
				//Initialize controls to proper values
				initControls();
				
				//Get the current settings (to display)
				pUserPref.SetIni_vUserPreferences(false);
				
			} catch (Exception ex) {
				//ignore local error routine
				pException.ProcessException(ex, true);
			}
		}
		
		private void setFormSizeAndLocation()
		{
			
			Point p = new Point();
			Point point_sp = new Point();
			
			//Behavior: Do not set location or size in DesignView
			//because this viewer has no visible parent.
			//Setting location in DesignView is useful for debugging
			
			try {
				// Restore the saved position only if remembering is on and the whole form would
				// fit inside the main window. A negative coordinate or a form that would hang past
				// the right or bottom edge falls back to the default position.
				if (pUserPref.g_RemWindowLocAndSize && pUserPref.g_WindowTop >= 0 && 
					pUserPref.g_WindowLeft >= 0 && pUserPref.g_WindowTop <= (uMain.VUi.Height - this.Height) && 
					pUserPref.g_WindowLeft <= (uMain.VUi.Width - this.Width)) {
					
					//Set to previous top-left position
					this.Top = pUserPref.g_WindowTop;
					this.Left = pUserPref.g_WindowLeft;
					
				} else {
					//Position the form in the center of the slider control
					p.X = uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width;
					p.Y = uMain.VUi.IpanSlider_Top;
					// The slider coordinates are in the main window's client space. They are
					// converted to screen coordinates because the form's Location is in screen
					// space.
					point_sp = uMain.VUi.PointToScreen(p);
					this.Location = point_sp;
				}
			} catch (Exception ex) {
				//ignore local error routine
				pException.ProcessException(ex, true);
			}
		}
		
		private void vUserPref_Shown(System.Object sender, System.EventArgs e)
		{
			p_FormShown = true;
		}
		
		private void vUserPref_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			//Record the top-left position of the form
			pUserPref.g_WindowTop = this.Top;
			pUserPref.g_WindowLeft = this.Left;
		}
		
		private void vUserPref_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			pUserPref.g_FLoaded = false;
			uMain.VUi.IbtnUserPreferences_Checked = false;
		}
		
		private void vUserPref_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}
		
		private void vUserPref_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}
		
		private void populateControls()
		{
			//Behavior: Fills all comboboxes with values
			//
			
			cboAlarm.Items.Clear();
			cboAlarm.Items.Add("None");
			cboAlarm.Items.Add("Beat");
			cboAlarm.Items.Add("Chimes");
			cboAlarm.Items.Add("Critical");
			cboAlarm.Items.Add("Ding");
			cboAlarm.Items.Add("Notify");
			cboAlarm.Items.Add("Phone");
			cboAlarm.Items.Add("Question");
			
			cboDecimalPlaces.Items.Clear();
			cboDecimalPlaces.Items.Add("0");
			cboDecimalPlaces.Items.Add("0.0");
			cboDecimalPlaces.Items.Add("0.00");
			
			cboRegDataUpdateRate.Items.Clear();
			cboRegDataUpdateRate.Items.Add("1/sec");
			cboRegDataUpdateRate.Items.Add("10/sec");
			cboRegDataUpdateRate.Items.Add("max");
		}
		
		private void initControls()
		{
			//Behavior: Hide help menu if Thermoscreen
			//          Hide CameraLink controls if not camera core based
			
			mnuHelp.Visible = !pLicense.g_Thermoscreen;
			
			// The camera link group is shown only for the listed cores, including Unknown.
			grpCameraLink.Visible = (uCal.g_Core == uCal.E_Core.Atom640 || uCal.g_Core == uCal.E_Core.Atom640_75 || uCal.g_Core == uCal.E_Core.Atom640_75_Sim || uCal.g_Core == uCal.E_Core.none_);
		}
		
		private void radMetric_Click(System.Object sender, System.EventArgs e)
		{
			// Clicks before Shown are ignored, so that setting Checked while the form loads is not
			// taken as a user choice. Only the metric button has this guard; the other handlers
			// act on every click.
			if ((!p_FormShown)) {
				//Behavior: During initialization check controls is disabled
				return;
			}
			
			//Behavior: Units appear in each stats row and controls with the value and units label
			pUserPref.SetIni_Units(pUserPref.E_Units.metric, false);
			
			this.Focus();
		}
		
		private void radEnglish_Click(System.Object sender, System.EventArgs e)
		{
			//Behavior: Units appear in each stats row and controls with the value and units label
			pUserPref.SetIni_Units(pUserPref.E_Units.english, false);
			
			this.Focus();
		}
		
		private void cboDecimalPlaces_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			//Behavior: Update ini file only
			
			pUserPref.SetIni_TempResolution((pUserPref.E_DecimalPlaces) (cboDecimalPlaces.SelectedIndex), false);
		}
		
		private void chkFlipImageVert_Click(System.Object sender, System.EventArgs e)
		{
			// AutoCheck is off, so the click does not toggle the box. The stored value is inverted
			// and saved, and the box changes only when pUserPref writes it back through the
			// Interface setters. The same pattern holds for every checkbox handler below.
			pUserPref.SetIni_FlipImageVert(!(pUserPref.g_FlipImage_Vert));
		}
		
		private void chkFlipImageHoriz_Click(System.Object sender, System.EventArgs e)
		{
			pUserPref.SetIni_FlipImageHoriz(!(pUserPref.g_FlipImage_Horiz));
		}
		
		private void cboAlarm_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			//Behavior: Save the setting and play the selected sound when nonzero
			
			pUserPref.SetIni_Alarm((pUserPref.E_Alarm) (cboAlarm.SelectedIndex));
			
			// Only the sound chosen in the list is played, as a preview, and nothing is played for
			// none.
			if (pUserPref.g_Alarm != pUserPref.E_Alarm.none) {
				uUtility.PlayAlertSound(pUserPref.g_Alarm);
			}
		}
		
		private void chkStartupInitCL_Click(System.Object sender, System.EventArgs e)
		{
			pUserPref.SetIni_StartupInitCL(!(pUserPref.g_StartupInitCL));
		}
		
		private void chkStartupPowerCL_Click(System.Object sender, System.EventArgs e)
		{
			pUserPref.SetIni_StartupPowerCL(!(pUserPref.g_StartupPowerCL));
		}
		
		private void chkRemWindowLocAndSize_Click(System.Object sender, System.EventArgs e)
		{
			pUserPref.SetIni_RemWindowLocAndSize(!(pUserPref.g_RemWindowLocAndSize));
		}
		
		private void cboRegDataUpdateRate_SelectionChangeCommitted(System.Object sender, System.EventArgs e)
		{
			// The list order "1/sec", "10/sec", "max" must match E_UpdateRate.
			pUserPref.SetIni_RegDataUpdateRate((uUtility.E_UpdateRate) (cboRegDataUpdateRate.SelectedIndex));
		}
		
		private void chkUpdateImageInBackground_Click(System.Object sender, System.EventArgs e)
		{
			pUserPref.SetIni_UpdateImageInBackground(!(pUserPref.g_UpdateImageInBackground));
		}
		
		private void chkUpdateGraphicsInBackground_Click(System.Object sender, System.EventArgs e)
		{
			pUserPref.SetIni_UpdateGraphicsInBackground(!(pUserPref.g_UpdateGraphicsInBackground));
		}
		
		private void chkShowRangeExceeded_Click(System.Object sender, System.EventArgs e)
		{
			pUserPref.SetIni_ShowRangeExceeded(!(pUserPref.g_ShowRangeExceeded));
		}
		
		private void chkShowDetTempExceeded_Click(System.Object sender, System.EventArgs e)
		{
			pUserPref.SetIni_ShowDetTempExceeded(!(pUserPref.g_ShowDetTempExceeded));
		}
		
		private void chkHideMissingMsg_Click(System.Object sender, System.EventArgs e)
		{
			pUserPref.SetIni_HideMissingMsg(!(pUserPref.g_HideMissingMsg));
		}
		
		//
		// Interface
		//
		public pUserPref.E_Units IUnits {
			set {
				//Behavior: Set panel to selected units, does not force a one trigger write unless changed
				radMetric.Checked = (value == pUserPref.E_Units.metric);
				radEnglish.Checked = (value == pUserPref.E_Units.english);
			}
		}
		
		public bool IchkFlipImageVert_Checked {
			set {
				chkFlipImageVert.Checked = value;
			}
		}
		
		public bool IchkFlipImageHoriz_Checked {
			set {
				chkFlipImageHoriz.Checked = value;
			}
		}
		
		public int IcboAlarm_SelectedIndex {
			set {
				// The value must be within the filled list. An out-of-range index throws, and -1
				// clears the selection.
				cboAlarm.SelectedIndex = value;
			}
		}
		
		public int IcboDecimalPlaces_SelectedIndex {
			set {
				cboDecimalPlaces.SelectedIndex = value;
			}
		}
		
		public bool IchkStartupInitCL_Checked {
			set {
				chkStartupInitCL.Checked = value;
			}
		}
		
		public bool IchkStartupPowerCL_Checked {
			set {
				chkStartupPowerCL.Checked = value;
			}
		}
		
		public bool IchkRemWindowLocAndSize_Checked {
			set {
				chkRemWindowLocAndSize.Checked = value;
			}
		}
		
		public int IcboRegDataUpdateRate_SelectedIndex {
			set {
				cboRegDataUpdateRate.SelectedIndex = value;
			}
		}
		
		public bool IchkUpdateImageInBackground_Checked {
			set {
				chkUpdateImageInBackground.Checked = value;
			}
		}
		
		public bool IchkUpdateGraphicsInBackground_Checked {
			set {
				chkUpdateGraphicsInBackground.Checked = value;
			}
		}
		
		public bool IchkShowRangeExceeded_Checked {
			set {
				chkShowRangeExceeded.Checked = value;
			}
		}
		
		public bool IchkShowDetTempExceeded_Checked {
			set {
				chkShowDetTempExceeded.Checked = value;
			}
		}
		
		public bool IchkHideMissingMsg_Checked {
			set {
				chkHideMissingMsg.Checked = value;
			}
		}
		
		//
		// Begin menu event handlers
		//
		private void mnuExit_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		private void mnuHelp_Click(System.Object sender, System.EventArgs e)
		{
			// The help file opens at the user preferences topic.
			System.Windows.Forms.Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "settings_user_pref.html");
		}
	}
}
