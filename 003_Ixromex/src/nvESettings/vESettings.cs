/*
 * Shows and edits the background-temperature settings held in pESettings. Loading marks the form
 * as open and tells the main form, then asks pESettings to fill it through the Inud…, Ilbl… and
 * Ichk… setter properties. User edits go the other way: wheel and typed changes reach
 * nudBackgroundTemp_ValueChanged, and checkbox clicks toggle the stored flag. The
 * p_nudValueChangedByCode guard keeps code-driven updates from being written back as user edits.
 * Closing stores the window position for the next load and clears the open flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.npESettings;//ESettings
using Ixromex.nuUtility;//Utility
using Ixromex.npException;//Exception
using Ixromex.npUserPref;//UserPref

namespace Ixromex.nvESettings {
	//Purpose: Form used for setting Temperature Measurement related preferences
	// such as Background temperature
	//
	internal partial class vESettings {
		
		/// <summary>
		/// true while the background temperature control is being set by code
		/// </summary>
		private bool p_nudValueChangedByCode;
		
		/// <summary>
		/// Create a new instance of this form
		/// </summary>
		public vESettings() {
			//This call is required by the Windows Form Designer. DO NOT REMOVE IT.
			InitializeComponent();
			Text = "Emissivity Settings";
			this.ShowInTaskbar = false;
			// The designer does not wire MouseWheel, so the custom step-by-one-Increment handler
			// is attached here.
			nudBackgroundTemp.MouseWheel += this.nudBackgroundTemp_MouseWheel;
		}

		//Load form
		private void vESettings_Load(System.Object sender, System.EventArgs e) {
			try {
				this.KeyPreview = true;
				setFormSizeAndLocation();
				pESettings.g_FLoaded = true;
				// Kept in step with vESettings_FormClosed, which sets both flags back to false.
				uMain.VUi.IbtnESettings_Checked = true;
				pESettings.SetIni_vESettings();
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		//set_form_size_and_location
		private void setFormSizeAndLocation() {
			Point panXYPoint = new Point();
			Point panXYLocation = new Point();

			try {
				//position the window
				if (pUserPref.g_RemWindowLocAndSize && 
					pESettings.g_WindowTop >= 0 && 
					pESettings.g_WindowLeft >= 0 && 
					pESettings.g_WindowTop <= uMain.VUi.Height - this.Height && 
					pESettings.g_WindowLeft <= uMain.VUi.Width - this.Width) {
					//Interactive main form in our view is to the right of the slider panel
					this.Top = pESettings.g_WindowTop;
					this.Left = pESettings.g_WindowLeft;
				} else {
					// Builds the slider panel's top-right corner in main-form client coordinates,
					// then converts it to a screen point, because Location is in screen
					// coordinates.
					panXYPoint = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					panXYLocation = uMain.VUi.PointToScreen(panXYPoint);
					this.Location = panXYLocation;
				}
			} catch (Exception exc) {
				pException.ProcessException(exc, true);
			}
		}

		private void vESettings_FormClosing(object sender, FormClosingEventArgs e) {
			//remember position
			pESettings.g_WindowTop = this.Top;
			pESettings.g_WindowLeft = this.Left;
		}

		private void vESettings_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e) {
			pESettings.g_FLoaded = false;
			uMain.VUi.IbtnESettings_Checked = false;
		}

		private void vESettings_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			uUtility.KeyIsDown(e);
		}

		private void vESettings_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
			uUtility.KeyIsPress(e);
		}

		private void nudBackgroundTemp_MouseWheel(object sender, MouseEventArgs e) {
			try {
				// Steps by exactly one Increment per wheel event, whatever the Delta size. If a
				// step would pass Minimum or Maximum the value is left unchanged rather than
				// clamped, so the assignment can never go out of range.
				if (e.Delta < 0) {
					if (nudBackgroundTemp.Value >= (nudBackgroundTemp.Minimum + nudBackgroundTemp.Increment)) {
						nudBackgroundTemp.Value -= nudBackgroundTemp.Increment;
					}
				} else if (e.Delta > 0) {
					if (nudBackgroundTemp.Value <= (nudBackgroundTemp.Maximum - nudBackgroundTemp.Increment)) {
						nudBackgroundTemp.Value += nudBackgroundTemp.Increment;
					}
				}
				//Indicate that the event has been completely handled and that no other control events should occur.
				((HandledMouseEventArgs)e).Handled = true;
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		private void nudBackgroundTemp_ValueChanged(System.Object sender, System.EventArgs e) {
			// Set only inside the property setters below, so values pushed by code are not saved
			// again as user edits.
			if (p_nudValueChangedByCode) {
				return;
			}
			// The control shows the current units, so the value is converted to metric before it
			// is stored.
			pESettings.SetIni_BackgroundTemp(uUtility.CurrUnitsToMetric_Temp(Convert.ToDouble(nudBackgroundTemp.Value)), true);
		}

		private void chkUseCameraTemp_Click(System.Object sender, System.EventArgs e) {
			// AutoCheck is off in the designer, so a click only flips the stored flag. The check
			// mark changes only when IchkUseCameraTemp_Checked is set.
			pESettings.SetIni_UseCameraTempForBackground(!pESettings.g_UseCameraTempForBackground);
		}

		#region ControlProperties
		public decimal InudBackgroundTemp_Value {
			set {
				try {
					// Changing Value, or changing Maximum/Minimum so that the value gets clamped,
					// raises ValueChanged, which the flag suppresses. If the assignment throws,
					// for example a value outside Minimum..Maximum, the catch clears the flag and
					// ignores the error.
					p_nudValueChangedByCode = true;
					nudBackgroundTemp.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudBackgroundTemp_Maximum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudBackgroundTemp.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudBackgroundTemp_Minimum {
			set {
				try {
					p_nudValueChangedByCode = true;
					nudBackgroundTemp.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public string IlblDegreeBackgroundTemp_Text {
			set {
				lblDegreeBackgroundTemp.Text = value;
			}
		}

		public bool IchkUseCameraTemp_Checked {
			set {
				chkUseCameraTemp.Checked = value;
			}
		}
		#endregion

		#region MenuStrip
		private void mnuExit_Click(System.Object sender, System.EventArgs e) {
			Close();
		}

		private void mnuHelp_Click(System.Object sender, System.EventArgs e) {
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "emiss_settings.html");
		}
		#endregion
	}
}
