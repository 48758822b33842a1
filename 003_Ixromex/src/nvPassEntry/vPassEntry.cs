/*
 * Asks for the password and records the result in pPassEntry.g_PasswordEntered. OK compares the
 * text with pPassChange.g_Password: a match sets the flag to true and closes the form, and a
 * mismatch sets it to false, shows a message and keeps the form open. Cancel closes without
 * touching the flag. Load clears the text box, and closing stores the window position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.nuUtility;//Utility
using Ixromex.npPassEntry;//PassEntry
using Ixromex.npUserPref;//UserPref
using Ixromex.npPassChange;//PassChange

namespace Ixromex.nvPassEntry {
	//Purpose: Form used to input the password used when enabling the Expert Mode/enable
	//functionality in the User Preferences dialog
	//
	internal partial class vPassEntry {
		/// <summary>
		/// Create a new instance of this form
		/// </summary>
		public vPassEntry() {
			InitializeComponent();
			Text = "Password Verification";
			ShowInTaskbar = false;
		}

		//Load form
		private void vPassEntry_Load(System.Object sender, System.EventArgs e) {
			this.KeyPreview = true;
			setFormSizeAndLocation();
			pPassEntry.g_FLoaded = true;
			initControls();
		}


		//set_form_size_and_location
		private void setFormSizeAndLocation() {
			Point panXYPoint = new Point();
			Point panXYLocation = new Point();

			try {
				//position the window
				if (pUserPref.g_RemWindowLocAndSize && 
					pPassEntry.g_WindowTop >= 0 && 
					pPassEntry.g_WindowLeft >= 0 && 
					pPassEntry.g_WindowTop <= uMain.VUi.Height - this.Height && 
					pPassEntry.g_WindowLeft <= uMain.VUi.Width - this.Width) {
					//Interactive main form in our view is to the right of the slider panel
					this.Top = pPassEntry.g_WindowTop;
					this.Left = pPassEntry.g_WindowLeft;
				} else {
					panXYPoint = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					panXYLocation = uMain.VUi.PointToScreen(panXYPoint);
					this.Location = panXYLocation;
				}
			} catch (Exception exc) {
				npException.pException.ProcessException(exc, true);
			}
		}

		private void vPassEntry_FormClosing(object sender, FormClosingEventArgs e) {
			//remember position
			pPassEntry.g_WindowTop = this.Top;
			pPassEntry.g_WindowLeft = this.Left;
		}

		private void vPassEntry_FormClosed(object sender, FormClosedEventArgs e) {
			pPassEntry.g_FLoaded = false;
		}

		private void vPassEntry_KeyDown(object sender, KeyEventArgs e) {
			uUtility.KeyIsDown(e);
		}

		private void vPassEntry_KeyPress(object sender, KeyPressEventArgs e) {
			uUtility.KeyIsPress(e);
		}

		private void initControls() {
			txtPassword.Text = "";
		}

		private void txtPassword_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
			int lAscii = e.KeyChar;
			// CheckLetNumOnly returns the key code to use, with 0 meaning rejected. A rejected key
			// is marked handled so it never reaches the text box.
			lAscii = uUtility.CheckLetNumOnly(lAscii);
			e.KeyChar = (char)lAscii;
			if (lAscii == 0) {
				e.Handled = true;
			}
		}

		private void btnChangePassword_Click(System.Object sender, System.EventArgs e) {
			// The button's DialogResult is Cancel, so when this form is shown modally it also
			// closes after the password-change form returns.
			pPassChange.Showform(uMain.VUi);
		}

		private void btnOK_Click(System.Object sender, System.EventArgs e) {
			// The field allows at most 8 characters and disables shortcuts, so a longer stored
			// password can never be matched by typing.
			if (txtPassword.Text == pPassChange.g_Password) {
				pPassEntry.g_PasswordEntered = true;
				Close();
			} else {
				pPassEntry.g_PasswordEntered = false;
				uUtility.ShowInfoMessage("The password entered was incorrect.\r\nPlease try again.", "Incorrect Password");
			}
		}

		private void btnCancel_Click(System.Object sender, System.EventArgs e) {
			Close();
		}
	}
}
