/*
 * Lets the user capture, replace and clear a low-temperature and a high-temperature uniformity
 * image for the current lens and range (uCal.g_Lens, uCal.g_Range), with the shared state kept in
 * pUniformity. Loading positions the window, marks the form as loaded, checks the main window's
 * setup button and calls pUniformity.SetIni_vUniformity; closing stores the window position and
 * clears both flags. The Set buttons refuse while correction is enabled, warn when the two
 * temperatures are too close, then call SaveImage, and the Clear buttons reset the exists flag and
 * call CreateErrorCoeffs. Edits in the numeric boxes are written back to pUniformity in metric,
 * while the public setters let outside code update the controls, with p_nudValueChangedByCode
 * blocking that write-back during code-driven changes.
 */
using Ixromex.npException;
using Ixromex.npMsgBox;
using Ixromex.npUniformity;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuUtility;
using System;
using System.Windows.Forms;

namespace Ixromex.nvUniformity
{
	internal partial class vUniformity: System.Windows.Forms.Form
	{
		/// <summary>
		/// Minimum gap, in Celsius degrees, between the low and high image temperatures; the
		/// comparisons below use the Celsius arrays, and the Fahrenheit message shows 18 because a
		/// 10-degree Celsius difference is 10 × 1.8 = 18 Fahrenheit degrees.
		/// </summary>
		private const int LOW_HI_TEMP_DIFF_MIN = 10;

		/// <summary>
		/// True only while a public setter is changing a numeric box, so the ValueChanged handlers
		/// return early instead of writing the code-supplied value back into pUniformity; changing
		/// Minimum or Maximum can clamp Value and raise ValueChanged too.
		/// </summary>
		private bool p_nudValueChangedByCode = false;

		#region ***** MAIN WINDOW FUNCTIONS ******
		public vUniformity():base()
		{
			// Builds the controls and wires all form, menu and control events; the two assignments
			// after it repeat values the designer already sets.
			InitializeComponent();
			
			Text = "Uniformity Correction Setup";
			
			ShowInTaskbar = false;
		}
		
		private void vUniformity_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				KeyPreview = true;
				// Position is set before the load flags so the size used in setFormLocation is the
				// designed one; the four helper calls are currently empty, and any exception here
				// is passed to pException.ProcessException.
				setupForm();
				setFormLocation();
				pUniformity.g_FLoaded = true;
				// Checked while this form is open and unchecked again in vUniformity_FormClosed.
				uMain.VUi.IbtnUnifCorrectSetup_Checked = true;
				initVariables();
				populateControls();
				initControls();
				pUniformity.SetIni_vUniformity();
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		private void vUniformity_Shown(System.Object sender, System.EventArgs e)
		{
			TopLevel = true;
		}
		
		private void setFormLocation()
		{
			System.Drawing.Point winTopLeft = new System.Drawing.Point();
			System.Drawing.Point winTopLeftScr = new System.Drawing.Point();
			
			try
			{
				//set the screen location and then if necessary move it into screen
				if (pUserPref.g_RemWindowLocAndSize && pUniformity.g_WindowTop >= 0 && pUniformity.g_WindowLeft >= 0 && pUniformity.g_WindowTop <= uMain.VUi.Height - this.Height && pUniformity.g_WindowLeft <= uMain.VUi.Width - this.Width)
				{
					Top = pUniformity.g_WindowTop;
					Left = pUniformity.g_WindowLeft;
				}
				else
				{
					// Otherwise the form opens just right of the slider panel: slider left 10,
					// width 200, top 50 gives client point (210, 50), which PointToScreen turns
					// into screen coordinates.
					winTopLeft = new System.Drawing.Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					winTopLeftScr = uMain.VUi.PointToScreen(winTopLeft);
					Location = winTopLeftScr;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		private void vUniformity_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			//save the most recent locations
			pUniformity.g_WindowTop = Top;
			pUniformity.g_WindowLeft = Left;
		}
		
		private void vUniformity_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			pUniformity.g_FLoaded = false;
			uMain.VUi.IbtnUnifCorrectSetup_Checked = false;
		}
		
		private void vUniformity_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// With KeyPreview on, the form sees keys before the focused control and hands them to
			// the shared key handling.
			uUtility.KeyIsDown(e);
		}
		
		private void vUniformity_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}
		#endregion
		// **** general subs **** //
		
		#region ***** GENERAL FORM CONTROL ROUTINES ******
		private void setupForm()
		{
			//no code here
		}
		
		private void initVariables()
		{
			//no code here
		}
		
		private void populateControls()
		{
			//no code here
		}
		
		private void initControls()
		{
			//no code here
		}
		#endregion
		#region ***** FORM CONTROL FUNCTIONS ******
		private void nudImageTempLow_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode)
			{
				return;
			}
			
			// The box shows the current display units, so the value is converted to metric before
			// being stored for the current lens and range.
			pUniformity.SetIni_ImageTempLow(uCal.g_Lens, uCal.g_Range, uUtility.CurrUnitsToMetric_Temp((double) nudImageTempLow.Value));
		}
		
		private void nudImageTempHi_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode)
			{
				return;
			}
			
			pUniformity.SetIni_ImageTempHi(uCal.g_Lens, uCal.g_Range, uUtility.CurrUnitsToMetric_Temp((double) nudImageTempHi.Value));
		}
		
		private void btnSetImageLow_Click(System.Object sender, System.EventArgs e)
		{
			string sMinDiff = "";
			
			// Saving is blocked outright while correction is on, before any temperature checks.
			if (pUniformity.g_CorrectEnable)
			{
				uUtility.ShowExclamMessage("An image cannot be saved while uniformity correction is enabled.", "", "Save Uniformity Correction Image", true);
				return ;
			}
			
			// Checked only when a high image already exists: with a saved high of 50 °C, a low
			// setting of 45 gives 45 > 40 and triggers the warning, while 40 passes.
			if (pUniformity.g_ImageExistsHi[uCal.g_Lens, uCal.g_Range] && pUniformity.p_ImageTempCLow[uCal.g_Lens, uCal.g_Range] > pUniformity.p_SavedImageTempCHi[uCal.g_Lens, uCal.g_Range] - LOW_HI_TEMP_DIFF_MIN)
			{
				if (pUserPref.g_Units == pUserPref.E_Units.metric)
				{
					sMinDiff = LOW_HI_TEMP_DIFF_MIN.ToString() + System.Convert.ToString('°') + "C";
				}
				else
				{
					sMinDiff = 18.ToString() + System.Convert.ToString('°') + "F";
				}
				
				// The warning defaults to its second button, and the save goes ahead only on an
				// explicit OK.
				if (pMsgBox.ShowformInvoke("In order for accurate uniformity correction parameters to be calculated, the low image temperature should be at least " + sMinDiff + " lower than the high image temperature.\r\n\nDo you want to save the image anyway?", "Save Uniformity Correction Image", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) != pMsgBox.E_Return.ok)
				{
					return ;
				}
			}
			
			// A first save reports success only when SaveImage returns true; replacing an existing
			// image asks for confirmation and ignores the result.
			if (!pUniformity.g_ImageExistsLow[uCal.g_Lens, uCal.g_Range])
			{
				//this is a request to save an image when one doesn't already exist
				if (pUniformity.SaveImage(uCal.g_Lens, uCal.g_Range, pUniformity.E_LowHi.low_) == true)
				{
					uUtility.ShowInfoMessage("The image was saved succefully.", "Save Uniformity Correction Image");
				}
			}
			else
			{
				//this is a request to replace an existing image
				if (pMsgBox.ShowformInvoke("Are you sure you want to replace the saved uniformity image?", "Save Uniformity Correction Image", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
				{
					pUniformity.SaveImage(uCal.g_Lens, uCal.g_Range, pUniformity.E_LowHi.low_);
				}
			}
		}
		
		private void btnSetImageHi_Click(System.Object sender, System.EventArgs e)
		{
			string sMinDiff = "";
			
			if (pUniformity.g_CorrectEnable)
			{
				uUtility.ShowExclamMessage("A uniformity image cannot be saved while uniformity correction is enabled.", "", "Save Uniformity Correction Image", true);
				return ;
			}

			// Mirror of the low check: with a saved low of 20 °C, a high setting of 25 gives 25 <
			// 30 and warns, while 30 passes.
			if (pUniformity.g_ImageExistsLow[uCal.g_Lens, uCal.g_Range] && pUniformity.p_ImageTempCHi[uCal.g_Lens, uCal.g_Range] < pUniformity.p_SavedImageTempCLow[uCal.g_Lens, uCal.g_Range] + LOW_HI_TEMP_DIFF_MIN)
            {
				if (pUserPref.g_Units == pUserPref.E_Units.metric)
				{
					sMinDiff = LOW_HI_TEMP_DIFF_MIN.ToString() + System.Convert.ToString('°') + "C";
				}
				else
				{
					sMinDiff = 18.ToString() + System.Convert.ToString('°') + "F";
				}
				
				if (pMsgBox.ShowformInvoke("In order for accurate uniformity correction parameters to be calculated, the high image temperature should be at least " + sMinDiff + " higher than the low image temperature.\r\n\nDo you want to save the image anyway?", "Save Uniformity Correction Image", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) != pMsgBox.E_Return.ok)
				{
					return ;
				}
			}
			
			if (!pUniformity.g_ImageExistsHi[uCal.g_Lens, uCal.g_Range])
			{
				//this is a request to save an image when one doesn't already exist
				if (pUniformity.SaveImage(uCal.g_Lens, uCal.g_Range, pUniformity.E_LowHi.hi_) == true)
				{
					uUtility.ShowInfoMessage("The uniformity image was saved succefully.", "Save Uniformity Correction Image");
				}
			}
			else
			{
				//this is a request to replace an existing image
				if (pMsgBox.ShowformInvoke("Are you sure you want to replace the saved uniformity image?", "Set Uniformity Correction Image", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
				{
					pUniformity.SaveImage(uCal.g_Lens, uCal.g_Range, pUniformity.E_LowHi.hi_);
				}
			}
		}
		
		private void btnClearImageLow_Click(System.Object sender, System.EventArgs e)
		{
			// Clearing only makes sense when an image exists, so the user is told and nothing
			// changes otherwise.
			if (!pUniformity.g_ImageExistsLow[uCal.g_Lens, uCal.g_Range])
			{
				uUtility.ShowInfoMessage("A uniformity image has not yet been saved.", "Clear Uniformity Correction Image");
				return ;
			}
			
			if (pMsgBox.ShowformInvoke("Are you sure you want to clear the saved uniformity image?", "Clear Uniformity Correction Image", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
			{
				// The flag is cleared first so that CreateErrorCoeffs recomputes the coefficients
				// without the removed image.
				pUniformity.SetIni_ImageExistsLow(uCal.g_Lens, uCal.g_Range, false);
				pUniformity.CreateErrorCoeffs();
			}
		}
		
		private void btnClearImageHi_Click(System.Object sender, System.EventArgs e)
		{
			if (!pUniformity.g_ImageExistsHi[uCal.g_Lens, uCal.g_Range])
			{
				uUtility.ShowInfoMessage("A uniformity image has not yet been saved.", "Clear Uniformity Correction High Temperature Image");
				return ;
			}
			
			if (pMsgBox.ShowformInvoke("Are you sure you want to clear the saved uniformity image?", "Clear Uniformity Correction Image", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
			{
				pUniformity.SetIni_ImageExistsHi(uCal.g_Lens, uCal.g_Range, false);
				pUniformity.CreateErrorCoeffs();
			}
		}
		#endregion
		#region ***** MENU CONTROL FUNCTIONS ******
		private void mnuExit_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}
		
		private void mnuHelp_Click(System.Object sender, System.EventArgs e)
		{
			// Opens the uniformity topic in the application's help file.
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "cal_uniformity.html");
		}
		#endregion
		#region ***** SET/GET FORM CONTROL FUNCTIONS ******
		
		public decimal InudImageTempLow_Value
		{
			set
			{
				try
				{
					// The flag wraps the assignment so ValueChanged does not write back; if the
					// assignment throws, for example for a value outside Minimum to Maximum, the
					// catch resets the flag and the control keeps its old value.
					p_nudValueChangedByCode = true;
					nudImageTempLow.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudImageTempLow_Maximum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					// Lowering Maximum below the current Value clamps Value and raises
					// ValueChanged, which the flag suppresses.
					nudImageTempLow.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudImageTempLow_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					// Raising Minimum above the current Value clamps it the same way.
					nudImageTempLow.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public string IlblDegreeLow_Text
		{
			set
			{
				// Lets outside code change the unit label next to the editable temperature.
				lblDegreeLow.Text = value;
			}
		}
		
		public decimal InudImageTempHi_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudImageTempHi.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudImageTempHi_Maximum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudImageTempHi.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudImageTempHi_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudImageTempHi.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public string IlblDegreeHi_Text
		{
			set
			{
				lblDegreeHi.Text = value;
			}
		}
		
		public bool IchkImageExistsLow_Checked
		{
			set
			{
				// The check boxes are disabled with AutoCheck off, so only these setters change
				// them.
				chkImageExistsLow.Checked = value;
			}
		}
		
		public bool IchkImageExistsHi_Checked
		{
			set
			{
				chkImageExistsHi.Checked = value;
			}
		}
		
		public bool IlblSavedImageTempLow_Visible
		{
			set
			{
				// The saved-temperature label's visibility and text come only from outside code
				// through these setters; the designer text is replaced at run time.
				lblSavedImageTempLow.Visible = value;
			}
		}
		
		public string IlblSavedImageTempLow_Text
		{
			set
			{
				lblSavedImageTempLow.Text = value;
			}
		}
		
		public string IlblDegreeSavedLow_Text
		{
			set
			{
				lblDegreeSavedLow.Text = value;
			}
		}
		
		public bool IlblSavedImageTempHi_Visible
		{
			set
			{
				lblSavedImageTempHi.Visible = value;
			}
		}
		
		public string IlblSavedImageTempHi_Text
		{
			set
			{
				lblSavedImageTempHi.Text = value;
			}
		}
		
		public string IlblDegreeSavedHi_Text
		{
			set
			{
				lblDegreeSavedHi.Text = value;
			}
		}
		#endregion
	}
}
