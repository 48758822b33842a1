using System;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.npUserPref;
using Ixromex.npException;
using Ixromex.npLicense;
using Ixromex.npVidUi;
using Ixromex.nuUtility;


namespace Ixromex.nvVidSettings
{
    internal partial class vVidSettings : System.Windows.Forms.Form
    {
		/// <summary>
		/// Raised by the numeric setters below so that values pushed in from code are not written
		/// back to the settings file by the ValueChanged handlers.
		/// </summary>
		bool p_nudValueChangedByCode;

		public vVidSettings()
		{
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call
            this.Text = "Video Settings";
            this.ShowInTaskbar = false;
		}

		/// <summary>
		/// Handle the Form's Load event.
		/// </summary>
		private void vVideoSettings_Load(System.Object sender, System.EventArgs e)
		{
			try {
				// Enable KeyDown and KeyPress events for form - used for keyboard shortcuts
				this.KeyPreview = true;
				// If Thermoscreen version, hide menu elements
				if (pLicense.g_Thermoscreen) {
					mnuHelp.Visible = false;
				}
				// Set Form location
				setFormLocation();
				// Set g_FLoaded flags
				npVidSettings.pVidSettings.g_FLoaded = true;
				// The loaded flag and the menu check mark are set here and cleared together in
				// FormClosed.
				pVidUi.g_Form.ImnuVideoSettings_Checked = true;
				// Load GeniCam ComboBoxes
				populateGeniComboControls();
				// Initialize Controls
				initControls();
				// To ensure loading of default parameter into the .ini file, if parameters not found in the .ini file
				npVidSettings.pVidSettings.SetIni_vVidSettings(false, false);
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Set the screen location for the form.
		/// </summary>
		private void setFormLocation()
		{
			Point x = new Point();
			Point p = new Point();
			try {
				if (pLicense.g_Thermoscreen) {
					// Thermoscreen always places the dialog to the right of the palette scale and
					// ignores any remembered position.
					x = new Point(uMain.VUi.IpicPaletteScale_Left + uMain.VUi.IpicPaletteScale_Width, uMain.VUi.ItstTop_Top);
					p = uMain.VUi.PointToScreen(x);
					this.Location = p;
				} else if (pUserPref.g_RemWindowLocAndSize && npVidSettings.pVidSettings.g_WindowTop >= 0 && npVidSettings.pVidSettings.g_WindowLeft >= 0 && npVidSettings.pVidSettings.g_WindowTop <= uMain.VUi.Height - Height 
                    && npVidSettings.pVidSettings.g_WindowLeft <= uMain.VUi.Width - Width) {
					// A remembered position is used only if it is non-negative and the whole
					// dialog fits inside the main window's size. For example, with the main window
					// 800 high and this dialog 260 high, a top of up to 540 is accepted.
					this.Top = Convert.ToInt32(npVidSettings.pVidSettings.g_WindowTop);
					this.Left = Convert.ToInt32(npVidSettings.pVidSettings.g_WindowLeft);
				} else {
					// Fallback position, to the right of the slider panel.
					x = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					p = uMain.VUi.PointToScreen(x);
					this.Location = p;
				}
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Handle the Form's Closing event.
		/// </summary>
		private void vVideoSettings_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
            // The position is captured while closing so the next open can restore it in
            // setFormLocation.
            npVidSettings.pVidSettings.g_WindowTop = this.Top;
            npVidSettings.pVidSettings.g_WindowLeft = this.Left;
		}

		/// <summary>
		/// Handle the Form's Closed event.
		/// </summary>
		private void vVideoSettings_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Set g_FLoaded flags
			npVidSettings.pVidSettings.g_FLoaded = false;
			pVidUi.g_Form.ImnuVideoSettings_Checked = false;
		}

		/// <summary>
		/// Handle the Form's KeyDown event for keyboard shortcuts.
		/// </summary>
		private void vVideoSettings_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}

		/// <summary>
		/// Handle the Form's KeyPress event for keyboard shortcuts.
		/// </summary>
		private void vVideoSettings_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}

		#region "Genicam Device - Combo Controls"

		/// <summary>
		/// Populate the GeniCam device property ComboBoxes.
		/// </summary>
		private void populateGeniComboControls()
		{
		}
		#endregion

		#region "Initialize Controls"
		/// <summary>
		/// Initialize Controls.
		/// </summary>
		private void initControls()
		{
		}
		#endregion

		#region "chkFlipHoriz"
		private void chkFlipHoriz_Click(object sender, System.EventArgs e)
		{
			// AutoCheck is off, so a click does not tick the box itself. The new setting is the
			// inverse of the stored flag, not the box state.
			npVidSettings.pVidSettings.SetIni_FlipHoriz(!Ixromex.npVidSettings.pVidSettings.g_FlipHoriz);
		}
		#endregion

		#region "chkFlipVert"
		private void chkFlipVert_Click(object sender, System.EventArgs e)
		{
			npVidSettings.pVidSettings.SetIni_FlipVert(!Ixromex.npVidSettings.pVidSettings.g_FlipVert);
		}
		#endregion

		#region "nudGraphicsVertOffset"
		private void nudGraphicsVertOffset_ValueChanged(object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode){
				return;
			}
			npVidSettings.pVidSettings.SetIni_GraphicsVertOffset(Convert.ToInt32(nudGraphicsVertOffset.Value));
		}
		#endregion

		#region "nudGraphicsHorizOffset"
		private void nudGraphicsHorizOffset_ValueChanged(object sender, EventArgs e)
		{
			if (p_nudValueChangedByCode)
			{
				return;
			}
			npVidSettings.pVidSettings.SetIni_GraphicsHorizOffset(Convert.ToInt32(nudGraphicsHorizOffset.Value));
		}
		#endregion

		#region "nudCommandDelay"
		private void nudCommandDelay_ValueChanged(object sender, EventArgs e)
		{
			if (p_nudValueChangedByCode)
			{
				return;
			}
			// The value is in seconds.
			npVidSettings.pVidSettings.SetIni_CommandDelay(((double)nudCommandDelay.Value));
		}
		#endregion

		#region "nudNumBuffers"
		private void nudNumBuffers_ValueChanged(object sender, EventArgs e)
		{
			if (p_nudValueChangedByCode)
			{
				return;
			}
			npVidSettings.pVidSettings.SetIni_NumBuffers(((int)nudNumBuffers.Value), true, true);
		}
		#endregion

		#region "btnGenicamProperties"
		private void btnGenicamProperties_Click(object sender, System.EventArgs e)
		{
			// The camera properties form opens only while the video UI is loaded. Otherwise the
			// click does nothing.
			if (pVidUi.g_FLoaded){
				npVidGeni.pVidGeni.Showform(uMain.VUi);
			}
		}
		#endregion

		#region "chkStopCapture"
		private void chkStopCapture_Click(object sender, EventArgs e)
		{
			npVidSettings.pVidSettings.SetIni_StopCapture(!Ixromex.npVidSettings.pVidSettings.g_StopCapture);
		}

		#endregion

		#region "Data Accessors"

		// Implement functions to set the form's controls.
		// Setters for NumericUpDown controls raise p_nudValueChangedByCode so that
		// setting a value from code does not result in a call to the data change functions.

		/// <summary>
		/// Set the control property.
		/// </summary>
		public bool IchkFlipHoriz_Checked
		{
			set { chkFlipHoriz.Checked = value; }
		}

		/// <summary>
		/// Set the control property.
		/// </summary>        
		public bool IchkFlipVert_Checked
		{
			set { chkFlipVert.Checked = value; }
		}

		/// <summary>
		/// Set the control property.
		/// </summary>        
		public decimal InudGraphicsVertOffset_Value
		{
			// NumericUpDown throws when the value is outside Minimum..Maximum (here -100..100).
			// The catch clears the flag so later user edits are still saved, and the control keeps
			// its old value.
			set { try {p_nudValueChangedByCode = true;  nudGraphicsVertOffset.Value = value;  p_nudValueChangedByCode = false;} catch {p_nudValueChangedByCode = false;}}
		}

		/// <summary>
		/// Set the control property.
		/// </summary>        
		public decimal InudGraphicsHorizOffset_Value
		{
			set { try { p_nudValueChangedByCode = true; nudGraphicsHorizOffset.Value = value; p_nudValueChangedByCode = false; } catch { p_nudValueChangedByCode = false; } }
		}

		/// <summary>
		/// Set the control property.
		/// </summary>        
		public decimal InudCommandDelay_Value
		{
			// The range is 0 to 2 seconds in 0.1 steps, so a value of 2.5 is rejected and the
			// control keeps its old value.
			set { try { p_nudValueChangedByCode = true; nudCommandDelay.Value = value; p_nudValueChangedByCode = false; } catch { p_nudValueChangedByCode = false; } }
		}

		/// <summary>
		/// Set the control property.
		/// </summary>        
		public decimal InudNumBuffers_Value
		{
			// The range is 0 to 100 buffers.
			set { try { p_nudValueChangedByCode = true; nudNumBuffers.Value = value; p_nudValueChangedByCode = false; } catch { p_nudValueChangedByCode = false; } }
		}
		/// <summary>
		/// Set the control property.
		/// </summary>   
		public bool IchkStopCapture_Checked
		{
			set { chkStopCapture.Checked = value; }
		}
		#endregion

		#region "Menu Events"
		private void mnuExit_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void mnuHelp_Click(System.Object sender, System.EventArgs e)
		{

			// Opens the settings section of the video camera help topic.
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, @"tools_vid_cam.html#settings");
		}

        #endregion

	}
}
