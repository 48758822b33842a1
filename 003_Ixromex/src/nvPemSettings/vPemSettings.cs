/*
 * Provides a small tool window for photon emission camera settings, where the user edits a command
 * delay and an image buffer count and each change is passed to pPemSettings. On load the form
 * places itself relative to uMain.VUi, sets pPemSettings.g_FLoaded and checks the main window's
 * menu item. Closing saves the position and clears both. Other code sets the spin boxes through
 * write-only properties, which raise p_nudValueChangedByCode so the ValueChanged handlers do not
 * write those values back.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Ixromex.nuUtility;
using Ixromex.npPemSettings;
using Ixromex.nvPemSettings;
using Ixromex.npException;
using Ixromex.npLicense;
using Ixromex.npUserPref;
using Ixromex.npPemGeni;

namespace Ixromex.nvPemSettings
{
	 internal partial class vPemSettings : Form
	 {
		  //Initializations
		  private bool p_nudValueChangedByCode;

		  public vPemSettings()
		  {
				//This call is required by the Windows Form Designer
				InitializeComponent();

				//Add any initialization after the InitializeComponent() call
				Text = "Photon Emission Camera Settings";
				ShowInTaskbar = false;
		  }

		  //Event handlers
		  private void vPemSettings_Load(object sender, EventArgs e)
		  {
				try
				{
					 // Lets the form see key events before its controls do, so KeyDown and
					 // KeyPress reach uUtility from any control.
					 KeyPreview = true;

					 //hide menu items for ThermoScreen
					 if (pLicense.g_Thermoscreen)
					 {
						  mnuHelp.Visible = false;
					 }

					 //location
					 setFormLocation();

					 //Initializations---------------------
					 pPemSettings.g_FLoaded = true;
					 uMain.VUi.ImnuPemSettings_Checked = true;
					 PopulateGeniComboControls();
					 initControls();

					 pPemSettings.SetIni_vPemSettings(false, false);
				}
				catch (Exception exception)
				{
					 pException.ProcessException(exception, true);
				}
		  }

		  private void setFormLocation()
		  {
				Point pt = new Point();
				Point ptParent;

				try
				{
					 // The saved position is used only when it fits inside the main window. For
					 // example, with a main window height of 800 and this form at 112, a saved top
					 // from 0 to 688 is accepted.
					 if (pLicense.g_Thermoscreen)
					 {
						  //manually position window
						  pt = new Point(uMain.VUi.IpicPaletteScale_Left + uMain.VUi.IpicPaletteScale_Width, uMain.VUi.ItstTop_Top);
						  // Converts the main window's client point to screen coordinates, placing
						  // the form just right of the palette scale.
						  ptParent = uMain.VUi.PointToScreen(pt);
						  this.Location = ptParent;
					 }
					 else if (pUserPref.g_RemWindowLocAndSize && (pPemSettings.g_WindowTop >= 0 && pPemSettings.g_WindowLeft >= 0 && pPemSettings.g_WindowTop <= uMain.VUi.Height - this.Height && pPemSettings.g_WindowLeft <= uMain.VUi.Width - this.Width))
					 {
						  this.Top = pPemSettings.g_WindowTop;
						  this.Left = pPemSettings.g_WindowLeft;
					 }
					 else
					 {
						  //manually position window
						  pt = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
						  ptParent = uMain.VUi.PointToScreen(pt);
						  this.Location = ptParent;
					 }
				}
				catch (Exception exception)
				{
					 pException.ProcessException(exception, true);
				}
		  }

		  private void vPemSettings_FormClosing(System.Object sender, FormClosingEventArgs e)
		  {
				// Stored so setFormLocation can restore this position the next time the form
				// loads.
				pPemSettings.g_WindowTop = this.Top;
				pPemSettings.g_WindowLeft = this.Left;
		  }

		  private void vPemSettings_FormClosed(System.Object sender, FormClosedEventArgs e)
		  {
				//Clean up.
				pPemSettings.g_FLoaded = false;
				// Undoes the load-time flags so the menu check reflects whether the form is open.
				uMain.VUi.ImnuPemSettings_Checked = false;
		  }

		  private void vPemSettings_KeyDown(object sender, KeyEventArgs e)
		  {
				//Every time a key is pressed, this fires up
				uUtility.KeyIsDown(e);
		  }

		  private void vPemSettings_KeyPress(object sender, KeyPressEventArgs e)
		  {
				//Every time a keypress event is fired, this fires up
				uUtility.KeyIsPress(e);
		  }

		  //Control procedures
		  public void PopulateGeniComboControls()
		  {
		  }

		  private void initControls()
		  {
		  }

		  private void nudCommandDelay_ValueChanged(object sender, EventArgs e)
		  {
				// Skips writes caused by InudCommandDelay_Value, so only user edits are saved.
				if (p_nudValueChangedByCode) { return; }

				// The designer limits this to 0 to 2 in steps of 0.1, since the increment's scale
				// of 1 means 1 divided by 10.
				pPemSettings.SetIni_CommandDelay(Convert.ToDouble(nudCommandDelay.Value));
		  }

		  private void nudNumBuffers_ValueChanged(object sender, EventArgs e)
		  {
				if (p_nudValueChangedByCode) { return; }

				pPemSettings.SetIni_NumBuffers((int)nudNumBuffers.Value, true, true);
		  }

		  public decimal InudCommandDelay_Value
		  {
				set
				{
					 //Use boolean flag for smoother programmed change of value
					 try
					 {
						  // If the value is outside the control's Minimum to Maximum range, the
						  // setter throws, the catch clears the flag, and the value is dropped
						  // without notice.
						  p_nudValueChangedByCode = true;
						  nudCommandDelay.Value = value;
						  p_nudValueChangedByCode = false;
					 }
					 catch
					 {
						  p_nudValueChangedByCode = false;
					 }
				}
		  }

		  public decimal InudNumBuffers_Value
		  {
				set
				{
					 //Use boolean flag for smoother programmed change of value
					 try
					 {
						  p_nudValueChangedByCode = true;
						  nudNumBuffers.Value = value;
						  p_nudValueChangedByCode = false;
					 }
					 catch
					 {
						  p_nudValueChangedByCode = false;
					 }
				}
		  }

		  private void btnGenicamProperties_Click(object sender, EventArgs e)
		  {
				pPemGeni.Showform(uMain.VUi);
		  }

		  private void mnuExit_Click(object sender, EventArgs e)
		  {
				Close();
		  }

		  private void mnuHelp_Click(System.Object sender, EventArgs e)
		  {
				// Opens the settings topic in the application help file.
				Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "pem_cam.html#settings");
		  }
	 }
}
