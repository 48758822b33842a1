/*
 * Implements the Camera Operation settings window, whose controls edit camera operation settings
 * kept as globals in pCamOperation. User edits flow one way: each numeric box's ValueChanged
 * handler and each check box's Click handler pass the new value to the matching
 * pCamOperation.SetIni_* method. Values come back in through the write-only I* properties near the
 * end of the class. The Minimum, Maximum and Value setters among them raise the shared
 * p_nudValueChangedByCode flag, so the handlers skip their own echo. Load places the window, sets
 * pCamOperation.g_FLoaded and calls Set_vCamOperation and SetIni_vCamOperation; closing saves the
 * position, resets the display mode and clears g_FLoaded.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvCamOperation
{
	/// <summary>
	/// A fixed tool window with no minimize or maximize box. Apart from its designer controls, its
	/// only state is p_nudValueChangedByCode. The settings it edits live in pCamOperation globals,
	/// and the two slope reset buttons call into pCamSetup.
	/// </summary>
	internal class vCamOperation : System.Windows.Forms.Form
	{
		/// <summary>
		/// True only while an I* property setter is assigning a NumericUpDown's Minimum, Maximum or
		/// Value. While it is set, every nud*_ValueChanged handler returns at once, so a value
		/// pushed in by code is not written back through SetIni_*. It is a plain bool, not a
		/// counter, and each setter clears it on both its success and catch paths; a setter that
		/// left it true would silence every numeric box on the form.
		/// </summary>
		private bool p_nudValueChangedByCode;
		#region  Windows Form Designer generated code 

		/// <summary>
		/// Repeats the title and taskbar setting already made in InitializeComponent. Because these
		/// lines run after it, they hold even if the designer values are edited.
		/// </summary>
		public vCamOperation() : base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			this.Text = "Camera Operation";
			this.ShowInTaskbar = false;
		}

		#endregion

	#region CLASS_EVENT_PROCEDURES	

		/// <summary>
		/// Runs when the form is first shown, and the order matters. The window is placed first and
		/// g_FLoaded is raised. The local controls are then reset, and only after that are
		/// Set_vCamOperation and SetIni_vCamOperation called, so any values they push through this
		/// form's properties land after initControls has run. An exception in any step goes to
		/// ProcessException, and the steps after it are skipped.
		/// </summary>
		private void vCamOperation_Load(object sender, System.EventArgs e)
		{
			try {
				// required for form to receive keyboard messages
				this.KeyPreview = true;

				// This method catches its own exceptions, so a failure while placing the window
				// still lets the steps below run.
				setFormSizeAndLocation();
				// This form clears the flag again only in vCamOperation_FormClosed.
				Ixromex.npCamOperation.pCamOperation.g_FLoaded = true;
				//populate all controls
				initControls();
				populateControls();
				Ixromex.npCamOperation.pCamOperation.Set_vCamOperation();
				Ixromex.npCamOperation.pCamOperation.SetIni_vCamOperation();
			}
			catch (Exception ex) {
				Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Chooses between the remembered position and a default one beside the main window's pan
		/// slider. Only Top and Left are restored; the size comes from the designer, and the
		/// FixedToolWindow border keeps it. StartPosition is Manual in the designer, so the
		/// position set here is the one the form opens at.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			try {
				// The remembered position is used only when g_RemWindowLocAndSize is on and the
				// saved top-left keeps the form inside uMain.VUi's Width and Height: top from 0 to
				// VUi.Height - this.Height, and left from 0 to VUi.Width - this.Width. For
				// example, with VUi.Height 1000 and a form Height of 840, a saved top of 120 is
				// used, but 200 falls through to the default.
				Point LocFormTopLeftPos = default(Point);
				Point ScreenPt = default(Point);

				// Set default locations   
				if (Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize & (Ixromex.npCamOperation.pCamOperation.g_WindowTop >= 0 & Ixromex.npCamOperation.pCamOperation.g_WindowLeft >= 0 & Ixromex.npCamOperation.pCamOperation.g_WindowTop <= uMain.VUi.Height - this.Height & Ixromex.npCamOperation.pCamOperation.g_WindowLeft <= uMain.VUi.Width - this.Width)) {
					// maximize not used
					this.Top = Ixromex.npCamOperation.pCamOperation.g_WindowTop;
					this.Left = Ixromex.npCamOperation.pCamOperation.g_WindowLeft;
				} else {
					// Builds a point in VUi client coordinates at the right edge of the pan
					// slider, level with its top. A slider at left 10, width 40 and top 100 gives
					// (50, 100).
					LocFormTopLeftPos = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					// A top-level form's Location is in screen coordinates, so the client point is
					// converted. If VUi's client area starts at screen (200, 150), the point (50,
					// 100) becomes (250, 250).
					ScreenPt = uMain.VUi.PointToScreen(LocFormTopLeftPos);
					this.Location = ScreenPt;
				}
			}
			catch (Exception ex) {
				Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Runs without a try/catch, unlike Load. Only the top-left position is saved, and
		/// setFormSizeAndLocation reads it the next time the form loads. Set_Display then receives
		/// showImage on every close, including Exit from the menu, so whichever display radio was
		/// chosen here is replaced by showImage once the window goes.
		/// </summary>
		private void vCamOperation_FormClosing(System.Object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs)
			{
				//save window location and size                
				Ixromex.npCamOperation.pCamOperation.g_WindowTop = this.Top;
				Ixromex.npCamOperation.pCamOperation.g_WindowLeft = this.Left;
				Ixromex.npCamOperation.pCamOperation.Set_Display(npCamOperation.pCamOperation.E_Display.showImage);
		}

		/// <summary>
		/// Runs after FormClosing, so g_FLoaded is still true while the position is saved and the
		/// display is reset there.
		/// </summary>
		private void vCamOperation_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Ixromex.npCamOperation.pCamOperation.g_FLoaded = false;
		}

		// required for preview key down and key press events
		private void vCamOperation_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			 // KeyPreview is set both in the designer and in Load, so these form-level handlers
			 // see keys before the focused control does. Both just hand the event arguments to
			 // uUtility.
			 Ixromex.nuUtility.uUtility.KeyIsDown(eventArgs);
		}
		private void vCamOperation_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			 Ixromex.nuUtility.uUtility.KeyIsPress(eventArgs);
		}

		private void populateControls()
		{
		}

		private void initControls()
		{
			// Clears the designer text "1000", so no noise figure shows until IlblImageNoise_Text
			// sets one.
			lblImageNoise.Text = "";
			// The box has AutoCheck off, so its mark must be copied from g_CalShowStability here;
			// a click never changes it by itself.
			chkCalShowStability.Checked = Ixromex.npCamOperation.pCamOperation.g_CalShowStability;
		}

	#endregion CLASS_EVENT_PROCEDURES

	#region CONTROL_EVENT_PROCEDURES	

		/// <summary>
		/// Every nud*_ValueChanged handler below follows the same pattern. It ignores the event
		/// while code is setting the box; otherwise it converts the decimal Value and passes it to
		/// the matching SetIni_* method. Integer settings use a cast, which truncates: if a
		/// DecimalPlaces property let this box hold 650.7, then 650 would be stored.
		/// </summary>
		private void nudDetAvgReadings_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_DetAvgReadings(((int)(this.nudDetAvgReadings.Value)));
		}

		/// <summary>
		/// Double settings take the decimal as shown; a box at 0.20 passes 0.2 to
		/// SetIni_DetAvgMaxChange.
		/// </summary>
		private void nudDetAvgMaxChange_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_DetAvgMaxChange(((double)(this.nudDetAvgMaxChange.Value)));
		}

		/// <summary>
		/// The designer range is 60 to 1000, with the label "images" beside it.
		/// </summary>
		private void nudDetProcessInterval_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_DetProcessInterval(((int)(this.nudDetProcessInterval.Value)));
		}

		/// <summary>
		/// The designer gives this box three decimals, stepping by 0.001 between 0.001 and 1.
		/// </summary>
		private void nudDetProcessChange_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_DetProcessChange(((double)(this.nudDetProcessChange.Value)));
		}

		/// <summary>
		/// DetStabHigh and DetStabMod are sent independently; nothing in this form ties one value
		/// to the other.
		/// </summary>
		private void nudDetStabHigh_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_DetStabHigh(((double)(this.nudDetStabHigh.Value)));
		}

		private void nudDetStabMod_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_DetStabMod(((double)(this.nudDetStabMod.Value)));
		}

		/// <summary>
		/// AutoCheck is off, so the click itself does not change the mark. The handler flips
		/// g_CalShowStability, then copies the new value into Checked, which keeps the global and
		/// the box in step. Turning it on writes the four stability captions on the main window;
		/// turning it off calls ClearCalStabilityLabels instead.
		/// </summary>
		private void chkCalShowStability_Click(System.Object sender, System.EventArgs e)
		{
			Ixromex.npCamOperation.pCamOperation.g_CalShowStability = !Ixromex.npCamOperation.pCamOperation.g_CalShowStability;
			this.chkCalShowStability.Checked = Ixromex.npCamOperation.pCamOperation.g_CalShowStability;
			//show or clear stability labels
			if (Ixromex.npCamOperation.pCamOperation.g_CalShowStability) {
				// show stability labels
				uMain.VUi.IlblCalDetSlopeLabel_Text = "Cal Slope:";
				uMain.VUi.IlblCalDetCountLabel_Text = "count:";
				uMain.VUi.IlblRegSlopeLabel_Text = "Reg Slope:";
				uMain.VUi.IlblRegCountLabel_Text = "count:";
			} else {
				// clear stability labels
				uMain.VUi.ClearCalStabilityLabels();
			}
		}

		/// <summary>
		/// Only a return of 0 from ShowformInvoke goes ahead with ResetCalDetReadings; any other
		/// result leaves the readings alone. The reset is done by pCamSetup, not pCamOperation.
		/// </summary>
		private void btnCalDetReset_Click(System.Object sender, System.EventArgs e)
		{
			if (Ixromex.npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to delete all calibration detector temperature slope readings?", "Reset Calibration Detector Temperature Slope Readings", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question, npMsgBox.pMsgBox.E_Default.button1, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0) {
				//reset readings
				Ixromex.npCamSetup.pCamSetup.ResetCalDetReadings();
			}
		}

		/// <summary>
		/// The designer range is 10 to 1000 readings.
		/// </summary>
		private void nudCalDetSlopeReadings_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_CalDetSlopeReadings(((int)(this.nudCalDetSlopeReadings.Value)));
		}

		/// <summary>
		/// This box has five decimals and steps by 0.00001, so a slope limit as small as 0.00001
		/// K/s reaches SetIni_CalDetSlopeLimit.
		/// </summary>
		private void nudCalDetSlopeLimit_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_CalDetSlopeLimit(((double)(this.nudCalDetSlopeLimit.Value)));
		}

		/// <summary>
		/// No designer minimum is set, so 0 is allowed; the maximum is 1000.
		/// </summary>
		private void nudCalDetSlopeInRange_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_CalDetSlopeInRange(((int)(this.nudCalDetSlopeInRange.Value)));
		}

		/// <summary>
		/// Same confirm-then-reset flow as btnCalDetReset_Click, ending in ResetRegReadings. Both
		/// dialogs pass the same E_DoNoShowType value.
		/// </summary>
		private void btnRegReset_Click(System.Object sender, System.EventArgs e)
		{
			if (Ixromex.npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to delete all calibration region temperature slope readings?", "Reset Region Detector Temperature Slope Readings", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question, npMsgBox.pMsgBox.E_Default.button1, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0) {
				//reset readings
				Ixromex.npCamSetup.pCamSetup.ResetRegReadings();
			}
		}

		/// <summary>
		/// The region slope boxes mirror the detector slope boxes: 10 to 1000 readings here.
		/// </summary>
		private void nudRegSlopeReadings_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_RegSlopeReadings(((int)(this.nudRegSlopeReadings.Value)));
		}

		/// <summary>
		/// Five decimals, from 0.00001 to 1, like nudCalDetSlopeLimit.
		/// </summary>
		private void nudRegSlopeLimit_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_RegSlopeLimit(((double)(this.nudRegSlopeLimit.Value)));
		}

		/// <summary>
		/// Range 0 to 1000, with no designer minimum.
		/// </summary>
		private void nudRegSlopeInRange_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_RegSlopeInRange(((int)(this.nudRegSlopeInRange.Value)));
		}

		/// <summary>
		/// The designer minimum is 2; the maximum stays at the NumericUpDown default of 100.
		/// </summary>
		private void nudBayoTempsToAverage_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_BayoTempsToAverage(((int)(this.nudBayoTempsToAverage.Value)));
		}

		/// <summary>
		/// The designer allows 0 to 5 seconds in steps of 0.1.
		/// </summary>
		private void nudCalPostChangeDelay_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_CalPostChangeDelay(((double)(this.nudCalPostChangeDelay.Value)));
		}

		/// <summary>
		/// An integer box from 1 to 1000. None of its properties below sets DecimalPlaces or
		/// Increment, so it steps by whole numbers.
		/// </summary>
		private void nudProcessRateAveraging_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_ProcessRateAveraging(((int)(this.nudProcessRateAveraging.Value)));
		}

		/// <summary>
		/// Like every Enable box on this form, this one has AutoCheck off. The click asks
		/// SetIni_ShutterlessCompEnable for the opposite of g_ShutterlessCompEnable, and the check
		/// mark changes only through IchkShutterlessCompEnable_Checked. Assigning Checked from code
		/// does not raise Click, so that property cannot loop back here.
		/// </summary>
		private void chkShutterlessCompEnable_Click(System.Object sender, System.EventArgs e)
		{
			Ixromex.npCamOperation.pCamOperation.SetIni_ShutterlessCompEnable(!Ixromex.npCamOperation.pCamOperation.g_ShutterlessCompEnable);
		}

		private void nudShutterlessFreq_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			// Convert.ToInt32 rounds to the nearest integer with ties to even (60.5 gives 60, 61.5
			// gives 62), while the other integer handlers truncate. This box has no decimal
			// places, so both ways give the same result for any value it can hold.
			Ixromex.npCamOperation.pCamOperation.SetIni_ShutterlessFreq((Convert.ToInt32(this.nudShutterlessFreq.Value)));
		}

		/// <summary>
		/// Same toggle pattern as chkShutterlessCompEnable_Click, driven by g_ColCompEnable.
		/// </summary>
		private void chkColCompEnable_Click(System.Object sender, System.EventArgs e)
		{
			Ixromex.npCamOperation.pCamOperation.SetIni_ColCompEnable(!Ixromex.npCamOperation.pCamOperation.g_ColCompEnable);
		}

		/// <summary>
		/// The designer minimum is 1; the maximum is the default 100.
		/// </summary>
		private void nudColDetSidePts_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_ColDetSidePts(((int)(this.nudColDetSidePts.Value)));
		}

		/// <summary>
		/// The designer minimum is 1.
		/// </summary>
		private void nudColMinRows_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_ColMinRows(((int)(this.nudColMinRows.Value)));
		}

		/// <summary>
		/// One decimal, 0.1 to 10, labelled "x Noise".
		/// </summary>
		private void nudColMaxDev_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_ColMaxDev(((double)(this.nudColMaxDev.Value)));
		}

		private void nudColMaxCorrect_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_ColMaxCorrect(((double)(this.nudColMaxCorrect.Value)));
		}

		/// <summary>
		/// One decimal, 0.1 to 10, labelled "x Noise" like the other deviation boxes.
		/// </summary>
		private void nudColEdgeDev_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_ColEdgeDev(((double)(this.nudColEdgeDev.Value)));
		}

		/// <summary>
		/// The designer sets no Minimum or Maximum, so the NumericUpDown defaults of 0 and 100
		/// apply unless InudColEdgeCols_Minimum or InudColEdgeCols_Maximum change them.
		/// </summary>
		private void nudColEdgeCols_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_ColEdgeCols(((int)(this.nudColEdgeCols.Value)));
		}

		/// <summary>
		/// The designer minimum is 1.
		/// </summary>
		private void nudColNormSidePts_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_ColNormSidePts(((int)(this.nudColNormSidePts.Value)));
		}

		/// <summary>
		/// One decimal, 0.1 to 10, labelled "bits".
		/// </summary>
		private void nudColUpdateInc_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_ColUpdateInc(((double)(this.nudColUpdateInc.Value)));
		}

		/// <summary>
		/// Toggle pattern as above, driven by g_OutCompEnable.
		/// </summary>
		private void chkOutCompEnable_Click(System.Object sender, System.EventArgs e)
		{
			Ixromex.npCamOperation.pCamOperation.SetIni_OutCompEnable(!Ixromex.npCamOperation.pCamOperation.g_OutCompEnable);
		}

		private void nudOutDetSidePts_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_OutDetSidePts(((int)(this.nudOutDetSidePts.Value)));
		}

		private void nudOutMaxDev_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_OutMaxDev(((double)(this.nudOutMaxDev.Value)));
		}

		/// <summary>
		/// One decimal, 0.1 to 10, labelled "x Noise".
		/// </summary>
		private void nudOutRange_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_OutRange(((double)(this.nudOutRange.Value)));
		}

		private void nudOutMaxCorrect_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_OutMaxCorrect(((double)(this.nudOutMaxCorrect.Value)));
		}

		private void nudOutUpdateInc_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_OutUpdateInc(((double)(this.nudOutUpdateInc.Value)));
		}

		/// <summary>
		/// Toggle pattern as above, driven by g_PixCompEnable.
		/// </summary>
		private void chkPixCompEnable_Click(System.Object sender, System.EventArgs e)
		{
			Ixromex.npCamOperation.pCamOperation.SetIni_PixCompEnable(!Ixromex.npCamOperation.pCamOperation.g_PixCompEnable);
		}

		/// <summary>
		/// The designer minimum is 1.
		/// </summary>
		private void nudPixDetSidePts_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_PixDetSidePts(((int)(this.nudPixDetSidePts.Value)));
		}

		private void nudPixMaxDev_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_PixMaxDev(((double)(this.nudPixMaxDev.Value)));
		}

		private void nudPixMaxCorrect_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_PixMaxCorrect(((double)(this.nudPixMaxCorrect.Value)));
		}

		private void nudPixUpdateInc_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) return;

			Ixromex.npCamOperation.pCamOperation.SetIni_PixUpdateInc(((double)(this.nudPixUpdateInc.Value)));
		}

		/// <summary>
		/// Each display handler only passes its mode to Set_Display. radShowImage has AutoCheck off
		/// in the designer, so clicking it does not mark it by itself; IDisplay sets all three
		/// radios from one E_Display value.
		/// </summary>
		private void radShowImage_Click(System.Object sender, System.EventArgs e)
		{
			Ixromex.npCamOperation.pCamOperation.Set_Display(npCamOperation.pCamOperation.E_Display.showImage);
		}

		private void radShowColChange_Click(System.Object sender, System.EventArgs e)
		{
			Ixromex.npCamOperation.pCamOperation.Set_Display(npCamOperation.pCamOperation.E_Display.showColChange);
		}

		private void radShowNoise_Click(System.Object sender, System.EventArgs e)
		{
			Ixromex.npCamOperation.pCamOperation.Set_Display(npCamOperation.pCamOperation.E_Display.showNoise);
		}

		/// <summary>
		/// Close raises FormClosing and FormClosed, so Exit saves the position and resets the
		/// display just as the title-bar close does.
		/// </summary>
		private void mnuExit_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Only after the user confirms (a return of 0) are the defaults written. All 33 numeric
		/// settings go straight to their SetIni_* methods rather than through the boxes on this
		/// form. The Enable check boxes, the stability display and the display mode are not passed
		/// to any setter here. Each default lies inside the range the designer gives its box.
		/// </summary>
		private void btnRestoreDefaults_Click(System.Object sender, System.EventArgs e)
		{
			if (Ixromex.npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to reset all calibration settings to the factory default values?", "Restore Default Values", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question, npMsgBox.pMsgBox.E_Default.button1, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0) {
				Ixromex.npCamOperation.pCamOperation.SetIni_DetAvgReadings(900);
				Ixromex.npCamOperation.pCamOperation.SetIni_DetAvgMaxChange(0.2d);
				Ixromex.npCamOperation.pCamOperation.SetIni_DetProcessInterval(120);
				Ixromex.npCamOperation.pCamOperation.SetIni_DetProcessChange(0.01d);
				Ixromex.npCamOperation.pCamOperation.SetIni_DetStabHigh(0.001d);
				Ixromex.npCamOperation.pCamOperation.SetIni_DetStabMod(0.0025d);
				Ixromex.npCamOperation.pCamOperation.SetIni_CalDetSlopeReadings(100);
				// 2E-05 is 0.00002, which fits the 0.00001 to 1 range and five decimal places of
				// nudCalDetSlopeLimit; the region limit below uses the same value.
				Ixromex.npCamOperation.pCamOperation.SetIni_CalDetSlopeLimit(2E-05d);
				Ixromex.npCamOperation.pCamOperation.SetIni_CalDetSlopeInRange(100);
				Ixromex.npCamOperation.pCamOperation.SetIni_RegSlopeReadings(100);
				Ixromex.npCamOperation.pCamOperation.SetIni_RegSlopeLimit(2E-05d);
				Ixromex.npCamOperation.pCamOperation.SetIni_RegSlopeInRange(100);
				Ixromex.npCamOperation.pCamOperation.SetIni_BayoTempsToAverage(10);
				Ixromex.npCamOperation.pCamOperation.SetIni_CalPostChangeDelay(1.0d);
				Ixromex.npCamOperation.pCamOperation.SetIni_ProcessRateAveraging(2);
				// 60 is also the designer minimum of nudShutterlessFreq.
				Ixromex.npCamOperation.pCamOperation.SetIni_ShutterlessFreq(60);
				Ixromex.npCamOperation.pCamOperation.SetIni_ColDetSidePts(5);
				Ixromex.npCamOperation.pCamOperation.SetIni_ColMinRows(10);
				Ixromex.npCamOperation.pCamOperation.SetIni_ColMaxDev(6.0d);
				Ixromex.npCamOperation.pCamOperation.SetIni_ColMaxCorrect(6.0d);
				Ixromex.npCamOperation.pCamOperation.SetIni_ColEdgeDev(8.0d);
				// 50 lies within the NumericUpDown default range of 0 to 100 that nudColEdgeCols
				// keeps from the designer.
				Ixromex.npCamOperation.pCamOperation.SetIni_ColEdgeCols(50);
				Ixromex.npCamOperation.pCamOperation.SetIni_ColNormSidePts(25);
				Ixromex.npCamOperation.pCamOperation.SetIni_ColUpdateInc(1.0d);
				Ixromex.npCamOperation.pCamOperation.SetIni_OutDetSidePts(1);
				Ixromex.npCamOperation.pCamOperation.SetIni_OutMaxDev(6.0d);
				Ixromex.npCamOperation.pCamOperation.SetIni_OutRange(6.0d);
				Ixromex.npCamOperation.pCamOperation.SetIni_OutMaxCorrect(6.0d);
				Ixromex.npCamOperation.pCamOperation.SetIni_OutUpdateInc(1.0d);
				Ixromex.npCamOperation.pCamOperation.SetIni_PixDetSidePts(1);
				Ixromex.npCamOperation.pCamOperation.SetIni_PixMaxDev(6.0d);
				Ixromex.npCamOperation.pCamOperation.SetIni_PixMaxCorrect(6.0d);
				Ixromex.npCamOperation.pCamOperation.SetIni_PixUpdateInc(1.0d);
			}
		}

	#endregion CONTROL_EVENT_PROCEDURES

	#region PUBLIC_PROPERTIES	
			/// <summary>
			/// DecimalPlaces and Increment setters need no guard, because changing them does not
			/// alter Value, so no ValueChanged event follows. A DecimalPlaces above 0 lets this box
			/// hold fractions, but nudDetAvgReadings_ValueChanged truncates them before storing.
			/// </summary>
			public int InudDetAvgReadings_DecimalPlaces
			{
				set
				{
					this.nudDetAvgReadings.DecimalPlaces = value;
				}
			}
			public decimal InudDetAvgReadings_Increment
			{
				set
				{
					this.nudDetAvgReadings.Increment = value;
				}
			}
			/// <summary>
			/// Guarded because a NumericUpDown pulls Value inside a new limit and raises
			/// ValueChanged. With Value 600, setting Maximum to 500 moves Value to 500; without the
			/// flag, that 500 would be sent to SetIni_DetAvgReadings. A Maximum below Minimum also
			/// lowers Minimum to match.
			/// </summary>
			public decimal InudDetAvgReadings_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						// The clamp and its ValueChanged event happen synchronously inside this
						// assignment, before the flag drops on the next line.
						this.nudDetAvgReadings.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						// Any exception is swallowed once the flag is cleared, so a rejected limit
						// leaves the box unchanged and is not reported.
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// Same guard as the Maximum setter. Raising Minimum to 700 while Value is 600 lifts
			/// Value to 700 without calling SetIni_DetAvgReadings. A Minimum above Maximum raises
			/// Maximum to match.
			/// </summary>
			public decimal InudDetAvgReadings_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudDetAvgReadings.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// A Value outside Minimum to Maximum throws ArgumentOutOfRangeException, which the
			/// catch swallows, so callers must set the limits first. For example, Value 1200
			/// against the designer maximum of 1000 is dropped, and the box keeps its old value.
			/// </summary>
			public decimal InudDetAvgReadings_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						// ValueChanged fires inside this assignment, which is why the flag is
						// raised before it and lowered after.
						this.nudDetAvgReadings.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// The DetAvgMaxChange group repeats the five-property pattern above for a two-decimal
			/// box, 0.01 to 1 in the designer.
			/// </summary>
			public int InudDetAvgMaxChange_DecimalPlaces
			{
				set
				{
					this.nudDetAvgMaxChange.DecimalPlaces = value;
				}
			}
			public decimal InudDetAvgMaxChange_Increment
			{
				set
				{
					this.nudDetAvgMaxChange.Increment = value;
				}
			}
			/// <summary>
			/// As with every guarded Maximum, a clamp caused here reaches the handler only as a
			/// skipped event.
			/// </summary>
			public decimal InudDetAvgMaxChange_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudDetAvgMaxChange.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudDetAvgMaxChange_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudDetAvgMaxChange.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudDetAvgMaxChange_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudDetAvgMaxChange.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// DetProcessInterval group: same five setters, for a whole-number box from 60 to 1000.
			/// </summary>
			public int InudDetProcessInterval_DecimalPlaces
			{
				set
				{
					this.nudDetProcessInterval.DecimalPlaces = value;
				}
			}
			public decimal InudDetProcessInterval_Increment
			{
				set
				{
					this.nudDetProcessInterval.Increment = value;
				}
			}
			public decimal InudDetProcessInterval_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudDetProcessInterval.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudDetProcessInterval_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudDetProcessInterval.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudDetProcessInterval_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudDetProcessInterval.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// DetProcessChange group: a three-decimal box, 0.001 to 1 in the designer.
			/// </summary>
			public int InudDetProcessChange_DecimalPlaces
			{
				set
				{
					this.nudDetProcessChange.DecimalPlaces = value;
				}
			}
			public decimal InudDetProcessChange_Increment
			{
				set
				{
					this.nudDetProcessChange.Increment = value;
				}
			}
			public decimal InudDetProcessChange_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudDetProcessChange.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudDetProcessChange_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudDetProcessChange.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudDetProcessChange_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudDetProcessChange.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// DetStabHigh group: four decimals, 0.0001 to 1 in the designer.
			/// </summary>
			public int InudDetStabHigh_DecimalPlaces
			{
				set
				{
					this.nudDetStabHigh.DecimalPlaces = value;
				}
			}
			public decimal InudDetStabHigh_Increment
			{
				set
				{
					this.nudDetStabHigh.Increment = value;
				}
			}
			public decimal InudDetStabHigh_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudDetStabHigh.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudDetStabHigh_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudDetStabHigh.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudDetStabHigh_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudDetStabHigh.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// DetStabMod group: four decimals, with a designer minimum of 0.001 rather than
			/// 0.0001.
			/// </summary>
			public int InudDetStabMod_DecimalPlaces
			{
				set
				{
					this.nudDetStabMod.DecimalPlaces = value;
				}
			}
			public decimal InudDetStabMod_Increment
			{
				set
				{
					this.nudDetStabMod.Increment = value;
				}
			}
			public decimal InudDetStabMod_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudDetStabMod.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudDetStabMod_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudDetStabMod.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudDetStabMod_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudDetStabMod.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// CalDetSlopeReadings group: the handler casts to int, so any DecimalPlaces set here
			/// is truncated on storage.
			/// </summary>
			public int InudCalDetSlopeReadings_DecimalPlaces
			{
				set
				{
					this.nudCalDetSlopeReadings.DecimalPlaces = value;
				}
			}
			public decimal InudCalDetSlopeReadings_Increment
			{
				set
				{
					this.nudCalDetSlopeReadings.Increment = value;
				}
			}
			public decimal InudCalDetSlopeReadings_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudCalDetSlopeReadings.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudCalDetSlopeReadings_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudCalDetSlopeReadings.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudCalDetSlopeReadings_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudCalDetSlopeReadings.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// CalDetSlopeLimit group: five decimals, 0.00001 to 1 in the designer.
			/// </summary>
			public int InudCalDetSlopeLimit_DecimalPlaces
			{
				set
				{
					this.nudCalDetSlopeLimit.DecimalPlaces = value;
				}
			}
			public decimal InudCalDetSlopeLimit_Increment
			{
				set
				{
					this.nudCalDetSlopeLimit.Increment = value;
				}
			}
			public decimal InudCalDetSlopeLimit_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudCalDetSlopeLimit.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudCalDetSlopeLimit_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudCalDetSlopeLimit.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudCalDetSlopeLimit_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudCalDetSlopeLimit.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// CalDetSlopeInRange group: integer setting, 0 to 1000 in the designer.
			/// </summary>
			public int InudCalDetSlopeInRange_DecimalPlaces
			{
				set
				{
					this.nudCalDetSlopeInRange.DecimalPlaces = value;
				}
			}
			public decimal InudCalDetSlopeInRange_Increment
			{
				set
				{
					this.nudCalDetSlopeInRange.Increment = value;
				}
			}
			public decimal InudCalDetSlopeInRange_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudCalDetSlopeInRange.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudCalDetSlopeInRange_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudCalDetSlopeInRange.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudCalDetSlopeInRange_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudCalDetSlopeInRange.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// The RegSlope groups below mirror the CalDetSlope groups one for one.
			/// </summary>
			public int InudRegSlopeReadings_DecimalPlaces
			{
				set
				{
					this.nudRegSlopeReadings.DecimalPlaces = value;
				}
			}
			public decimal InudRegSlopeReadings_Increment
			{
				set
				{
					this.nudRegSlopeReadings.Increment = value;
				}
			}
			public decimal InudRegSlopeReadings_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudRegSlopeReadings.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudRegSlopeReadings_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudRegSlopeReadings.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudRegSlopeReadings_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudRegSlopeReadings.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public int InudRegSlopeLimit_DecimalPlaces
			{
				set
				{
					this.nudRegSlopeLimit.DecimalPlaces = value;
				}
			}
			public decimal InudRegSlopeLimit_Increment
			{
				set
				{
					this.nudRegSlopeLimit.Increment = value;
				}
			}
			public decimal InudRegSlopeLimit_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudRegSlopeLimit.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudRegSlopeLimit_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudRegSlopeLimit.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudRegSlopeLimit_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudRegSlopeLimit.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public int InudRegSlopeInRange_DecimalPlaces
			{
				set
				{
					this.nudRegSlopeInRange.DecimalPlaces = value;
				}
			}
			public decimal InudRegSlopeInRange_Increment
			{
				set
				{
					this.nudRegSlopeInRange.Increment = value;
				}
			}
			public decimal InudRegSlopeInRange_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudRegSlopeInRange.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudRegSlopeInRange_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudRegSlopeInRange.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudRegSlopeInRange_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudRegSlopeInRange.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// BayoTempsToAverage group: the designer minimum is 2, so a Value of 1 sent before
			/// lowering Minimum is silently dropped.
			/// </summary>
			public int InudBayoTempsToAverage_DecimalPlaces
			{
				set
				{
					this.nudBayoTempsToAverage.DecimalPlaces = value;
				}
			}
			public decimal InudBayoTempsToAverage_Increment
			{
				set
				{
					this.nudBayoTempsToAverage.Increment = value;
				}
			}
			public decimal InudBayoTempsToAverage_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudBayoTempsToAverage.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudBayoTempsToAverage_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudBayoTempsToAverage.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudBayoTempsToAverage_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudBayoTempsToAverage.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// CalPostChangeDelay group: one decimal, 0 to 5 in the designer.
			/// </summary>
			public int InudCalPostChangeDelay_DecimalPlaces
			{
				set
				{
					this.nudCalPostChangeDelay.DecimalPlaces = value;
				}
			}
			public decimal InudCalPostChangeDelay_Increment
			{
				set
				{
					this.nudCalPostChangeDelay.Increment = value;
				}
			}
			public decimal InudCalPostChangeDelay_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudCalPostChangeDelay.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudCalPostChangeDelay_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudCalPostChangeDelay.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudCalPostChangeDelay_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudCalPostChangeDelay.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// nudProcessRateAveraging exposes only the three guarded setters, so it keeps the
			/// default DecimalPlaces of 0 and Increment of 1.
			/// </summary>
			public decimal InudProcessRateAveraging_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudProcessRateAveraging.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudProcessRateAveraging_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudProcessRateAveraging.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudProcessRateAveraging_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudProcessRateAveraging.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// This is the only route by which this AutoCheck-off box changes its mark. Assigning
			/// Checked does not raise Click, so chkShutterlessCompEnable_Click is not re-entered.
			/// </summary>
			public bool IchkShutterlessCompEnable_Checked
			{
				set
				{
					this.chkShutterlessCompEnable.Checked = value;
				}
			}
			/// <summary>
			/// Declared before its Maximum and Minimum, but declaration order has no effect. What
			/// matters is that callers set the limits before Value, because the catch hides an
			/// out-of-range Value.
			/// </summary>
			public decimal InudShutterlessFreq_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudShutterlessFreq.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudShutterlessFreq_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudShutterlessFreq.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudShutterlessFreq_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudShutterlessFreq.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// Mirrors IchkShutterlessCompEnable_Checked for the column compensation box.
			/// </summary>
			public bool IchkColCompEnable_Checked
			{
				set
				{
					this.chkColCompEnable.Checked = value;
				}
			}
			/// <summary>
			/// The integer column boxes (DetSidePts, MinRows, EdgeCols, NormSidePts) expose only
			/// Maximum, Minimum and Value, with no DecimalPlaces or Increment setters.
			/// </summary>
			public decimal InudColDetSidePts_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudColDetSidePts.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColDetSidePts_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColDetSidePts.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColDetSidePts_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColDetSidePts.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColMinRows_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudColMinRows.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColMinRows_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColMinRows.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColMinRows_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColMinRows.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// The ColMaxDev, ColMaxCorrect, ColEdgeDev and ColUpdateInc groups each have all five
			/// setters, since they are one-decimal boxes.
			/// </summary>
			public int InudColMaxDev_DecimalPlaces
			{
				set
				{
					this.nudColMaxDev.DecimalPlaces = value;
				}
			}
			public decimal InudColMaxDev_Increment
			{
				set
				{
					this.nudColMaxDev.Increment = value;
				}
			}
			public decimal InudColMaxDev_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudColMaxDev.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColMaxDev_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColMaxDev.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColMaxDev_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColMaxDev.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public int InudColMaxCorrect_DecimalPlaces
			{
				set
				{
					this.nudColMaxCorrect.DecimalPlaces = value;
				}
			}
			public decimal InudColMaxCorrect_Increment
			{
				set
				{
					this.nudColMaxCorrect.Increment = value;
				}
			}
			public decimal InudColMaxCorrect_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudColMaxCorrect.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColMaxCorrect_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColMaxCorrect.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColMaxCorrect_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColMaxCorrect.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public int InudColEdgeDev_DecimalPlaces
			{
				set
				{
					this.nudColEdgeDev.DecimalPlaces = value;
				}
			}
			public decimal InudColEdgeDev_Increment
			{
				set
				{
					this.nudColEdgeDev.Increment = value;
				}
			}
			public decimal InudColEdgeDev_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudColEdgeDev.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColEdgeDev_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColEdgeDev.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColEdgeDev_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColEdgeDev.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// nudColEdgeCols starts with the NumericUpDown defaults of 0 to 100, so these two
			/// setters are the only way its range differs from that.
			/// </summary>
			public decimal InudColEdgeCols_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudColEdgeCols.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColEdgeCols_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColEdgeCols.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColEdgeCols_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColEdgeCols.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColNormSidePts_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudColNormSidePts.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColNormSidePts_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColNormSidePts.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColNormSidePts_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColNormSidePts.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public int InudColUpdateInc_DecimalPlaces
			{
				set
				{
					this.nudColUpdateInc.DecimalPlaces = value;
				}
			}
			public decimal InudColUpdateInc_Increment
			{
				set
				{
					this.nudColUpdateInc.Increment = value;
				}
			}
			public decimal InudColUpdateInc_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudColUpdateInc.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColUpdateInc_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColUpdateInc.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudColUpdateInc_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudColUpdateInc.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// Mirrors IchkShutterlessCompEnable_Checked for the outlier compensation box.
			/// </summary>
			public bool IchkOutCompEnable_Checked
			{
				set
				{
					this.chkOutCompEnable.Checked = value;
				}
			}
			/// <summary>
			/// The Out and Pix groups below repeat the column pattern: integer side-point boxes get
			/// three setters, and one-decimal boxes get five.
			/// </summary>
			public decimal InudOutDetSidePts_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudOutDetSidePts.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudOutDetSidePts_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudOutDetSidePts.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudOutDetSidePts_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudOutDetSidePts.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public int InudOutMaxDev_DecimalPlaces
			{
				set
				{
					this.nudOutMaxDev.DecimalPlaces = value;
				}
			}
			public decimal InudOutMaxDev_Increment
			{
				set
				{
					this.nudOutMaxDev.Increment = value;
				}
			}
			public decimal InudOutMaxDev_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudOutMaxDev.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudOutMaxDev_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudOutMaxDev.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudOutMaxDev_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudOutMaxDev.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// OutRange group: one decimal, 0.1 to 10 in the designer.
			/// </summary>
			public int InudOutRange_DecimalPlaces
			{
				set
				{
					this.nudOutRange.DecimalPlaces = value;
				}
			}
			public decimal InudOutRange_Increment
			{
				set
				{
					this.nudOutRange.Increment = value;
				}
			}
			public decimal InudOutRange_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudOutRange.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudOutRange_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudOutRange.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudOutRange_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudOutRange.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public int InudOutMaxCorrect_DecimalPlaces
			{
				set
				{
					this.nudOutMaxCorrect.DecimalPlaces = value;
				}
			}
			public decimal InudOutMaxCorrect_Increment
			{
				set
				{
					this.nudOutMaxCorrect.Increment = value;
				}
			}
			public decimal InudOutMaxCorrect_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudOutMaxCorrect.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudOutMaxCorrect_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudOutMaxCorrect.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudOutMaxCorrect_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudOutMaxCorrect.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public int InudOutUpdateInc_DecimalPlaces
			{
				set
				{
					this.nudOutUpdateInc.DecimalPlaces = value;
				}
			}
			public decimal InudOutUpdateInc_Increment
			{
				set
				{
					this.nudOutUpdateInc.Increment = value;
				}
			}
			public decimal InudOutUpdateInc_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudOutUpdateInc.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudOutUpdateInc_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudOutUpdateInc.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudOutUpdateInc_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudOutUpdateInc.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// Mirrors IchkShutterlessCompEnable_Checked for the pixel compensation box.
			/// </summary>
			public bool IchkPixCompEnable_Checked
			{
				set
				{
					this.chkPixCompEnable.Checked = value;
				}
			}
			/// <summary>
			/// The designer minimum is 1, so a Value of 0 is rejected unless Minimum is lowered
			/// first.
			/// </summary>
			public decimal InudPixDetSidePts_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudPixDetSidePts.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudPixDetSidePts_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudPixDetSidePts.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudPixDetSidePts_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudPixDetSidePts.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public int InudPixMaxDev_DecimalPlaces
			{
				set
				{
					this.nudPixMaxDev.DecimalPlaces = value;
				}
			}
			public decimal InudPixMaxDev_Increment
			{
				set
				{
					this.nudPixMaxDev.Increment = value;
				}
			}
			public decimal InudPixMaxDev_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudPixMaxDev.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudPixMaxDev_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudPixMaxDev.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudPixMaxDev_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudPixMaxDev.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public int InudPixMaxCorrect_DecimalPlaces
			{
				set
				{
					this.nudPixMaxCorrect.DecimalPlaces = value;
				}
			}
			public decimal InudPixMaxCorrect_Increment
			{
				set
				{
					this.nudPixMaxCorrect.Increment = value;
				}
			}
			public decimal InudPixMaxCorrect_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudPixMaxCorrect.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudPixMaxCorrect_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudPixMaxCorrect.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudPixMaxCorrect_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudPixMaxCorrect.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public int InudPixUpdateInc_DecimalPlaces
			{
				set
				{
					this.nudPixUpdateInc.DecimalPlaces = value;
				}
			}
			public decimal InudPixUpdateInc_Increment
			{
				set
				{
					this.nudPixUpdateInc.Increment = value;
				}
			}
			public decimal InudPixUpdateInc_Maximum
			{
				set
				{
				try {
						p_nudValueChangedByCode = true;
						this.nudPixUpdateInc.Maximum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudPixUpdateInc_Minimum
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudPixUpdateInc.Minimum = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			public decimal InudPixUpdateInc_Value
			{
				set
				{
					try {
						p_nudValueChangedByCode = true;
						this.nudPixUpdateInc.Value = value;
						p_nudValueChangedByCode = false;
					} catch {
						p_nudValueChangedByCode = false;
					}
				}
			}
			/// <summary>
			/// Write-only text for the noise figure shown next to the "mK" label; initControls
			/// blanks it on load.
			/// </summary>
			public string IlblImageNoise_Text
			{
				set
				{
					this.lblImageNoise.Text = value;
				}
			}
			/// <summary>
			/// Maps one E_Display value onto the three radios: exactly one is checked for each of
			/// the three named modes, and any other value leaves all three unchecked. Setting
			/// Checked from code raises no Click, so Set_Display is not called back.
			/// </summary>
			public Ixromex.npCamOperation.pCamOperation.E_Display IDisplay
			{
				set
				{
					this.radShowImage.Checked = value == Ixromex.npCamOperation.pCamOperation.E_Display.showImage;
					this.radShowColChange.Checked = value == Ixromex.npCamOperation.pCamOperation.E_Display.showColChange;
					this.radShowNoise.Checked = value == Ixromex.npCamOperation.pCamOperation.E_Display.showNoise;
				}
			}
	#endregion PUBLIC_PROPERTIES

		#region  Windows Form Designer generated code 
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose. base.Dispose runs in finally, so
			// the form and its child controls are released even if that call throws.
			try {
				if (disposing) {
					if (!(components == null)) {
						components.Dispose();
					}
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.Container components;
		/// <summary>
		/// A menu strip with a single File &gt; Exit item wired to mnuExit_Click; it is also set as
		/// the form's MainMenuStrip.
		/// </summary>
		private CustomMenuStrip.cusMenuStrip mstCalSettings;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		/// <summary>
		/// Wired to btnRestoreDefaults_Click.
		/// </summary>
		private System.Windows.Forms.Button btnRestoreDefaults;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label45;
		/// <summary>
		/// Three decimals, step 0.001, range 0.001 to 1, labelled K.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDetProcessChange;
		private System.Windows.Forms.Label lblNucInterpolation;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.Label label29;
		/// <summary>
		/// Whole numbers from 60 to 10000, labelled "images".
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudShutterlessFreq;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.NumericUpDown nudColMaxDev;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.Label label48;
		/// <summary>
		/// Four decimals, step 0.0001, range 0.001 to 1, labelled K/s.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDetStabMod;
		private System.Windows.Forms.Label label52;
		/// <summary>
		/// Four decimals, step 0.0001, range 0.0001 to 1, labelled K/s.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDetStabHigh;
		private System.Windows.Forms.Label label50;
		/// <summary>
		/// AutoCheck is off; the mark follows IchkShutterlessCompEnable_Checked.
		/// </summary>
		private System.Windows.Forms.CheckBox chkShutterlessCompEnable;
		private System.Windows.Forms.CheckBox chkColCompEnable;
		private System.Windows.Forms.GroupBox groupBox21;
		private System.Windows.Forms.Label label67;
		/// <summary>
		/// One decimal, 0 to 5, labelled sec.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudCalPostChangeDelay;
		private System.Windows.Forms.Label label68;
		private System.Windows.Forms.NumericUpDown nudColNormSidePts;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkPixCompEnable;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudPixMaxDev;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// The designer text "1000" is replaced by initControls and IlblImageNoise_Text.
		/// </summary>
		private System.Windows.Forms.Label lblImageNoise;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.NumericUpDown nudColDetSidePts;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.NumericUpDown nudColMaxCorrect;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// AutoCheck is off, unlike radShowNoise and radShowColChange.
		/// </summary>
		private System.Windows.Forms.RadioButton radShowImage;
		private System.Windows.Forms.RadioButton radShowNoise;
		private System.Windows.Forms.RadioButton radShowColChange;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox7;
	    private System.Windows.Forms.Label label12;
		private System.Windows.Forms.NumericUpDown nudColMinRows;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.NumericUpDown nudColUpdateInc;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown nudPixDetSidePts;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown nudPixMaxCorrect;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown nudPixUpdateInc;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.NumericUpDown nudOutUpdateInc;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.NumericUpDown nudOutMaxCorrect;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.NumericUpDown nudOutDetSidePts;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.NumericUpDown nudOutMaxDev;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.CheckBox chkOutCompEnable;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.NumericUpDown nudOutRange;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label36;
		/// <summary>
		/// Has no designer Minimum or Maximum, so the defaults 0 and 100 apply.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudColEdgeCols;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.NumericUpDown nudColEdgeDev;
		private System.Windows.Forms.GroupBox groupBox9;
		/// <summary>
		/// Range 1 to 1000, labelled sec.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudProcessRateAveraging;
		private System.Windows.Forms.Label label37;
		/// <summary>
		/// Range 60 to 1000, designer Value 600.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDetAvgReadings;
		private System.Windows.Forms.Label label64;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// The designer minimum is 2; the maximum is the default 100.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudBayoTempsToAverage;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.Label label63;
		/// <summary>
		/// Two decimals, step 0.01, range 0.01 to 1.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDetAvgMaxChange;
		private System.Windows.Forms.Label label62;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Label label30;
		/// <summary>
		/// Range 60 to 1000, labelled "images".
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudDetProcessInterval;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label49;
		/// <summary>
		/// Range 10 to 1000.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudCalDetSlopeReadings;
		private System.Windows.Forms.Label label35;
		/// <summary>
		/// Five decimals, step 0.00001, range 0.00001 to 1.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudCalDetSlopeLimit;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.GroupBox groupBox15;
		/// <summary>
		/// No designer minimum, maximum 1000.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudCalDetSlopeInRange;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.GroupBox groupBox16;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.NumericUpDown nudRegSlopeInRange;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.Label label54;
		private System.Windows.Forms.NumericUpDown nudRegSlopeReadings;
		private System.Windows.Forms.Label label55;
		private System.Windows.Forms.Label label56;
		private System.Windows.Forms.NumericUpDown nudRegSlopeLimit;
		/// <summary>
		/// AutoCheck is off; chkCalShowStability_Click and initControls set its mark from
		/// g_CalShowStability.
		/// </summary>
		private System.Windows.Forms.CheckBox chkCalShowStability;
		/// <summary>
		/// Wired to btnCalDetReset_Click.
		/// </summary>
		private System.Windows.Forms.Button btnCalDetReset;
		/// <summary>
		/// Wired to btnRegReset_Click.
		/// </summary>
		private System.Windows.Forms.Button btnRegReset;
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.mstCalSettings = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.btnRestoreDefaults = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.label38 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.nudDetProcessInterval = new System.Windows.Forms.NumericUpDown();
			this.lblNucInterpolation = new System.Windows.Forms.Label();
			this.nudDetProcessChange = new System.Windows.Forms.NumericUpDown();
			this.label45 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label63 = new System.Windows.Forms.Label();
			this.nudDetAvgMaxChange = new System.Windows.Forms.NumericUpDown();
			this.label64 = new System.Windows.Forms.Label();
			this.label62 = new System.Windows.Forms.Label();
			this.nudDetAvgReadings = new System.Windows.Forms.NumericUpDown();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.btnCalDetReset = new System.Windows.Forms.Button();
			this.label41 = new System.Windows.Forms.Label();
			this.nudCalDetSlopeInRange = new System.Windows.Forms.NumericUpDown();
			this.label42 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.nudCalDetSlopeLimit = new System.Windows.Forms.NumericUpDown();
			this.label39 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label49 = new System.Windows.Forms.Label();
			this.nudCalDetSlopeReadings = new System.Windows.Forms.NumericUpDown();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.nudDetStabMod = new System.Windows.Forms.NumericUpDown();
			this.label52 = new System.Windows.Forms.Label();
			this.nudDetStabHigh = new System.Windows.Forms.NumericUpDown();
			this.label50 = new System.Windows.Forms.Label();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.label31 = new System.Windows.Forms.Label();
			this.nudOutRange = new System.Windows.Forms.NumericUpDown();
			this.label32 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.nudOutMaxCorrect = new System.Windows.Forms.NumericUpDown();
			this.nudOutUpdateInc = new System.Windows.Forms.NumericUpDown();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.nudOutDetSidePts = new System.Windows.Forms.NumericUpDown();
			this.label25 = new System.Windows.Forms.Label();
			this.nudOutMaxDev = new System.Windows.Forms.NumericUpDown();
			this.label26 = new System.Windows.Forms.Label();
			this.chkOutCompEnable = new System.Windows.Forms.CheckBox();
			this.lblImageNoise = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.radShowNoise = new System.Windows.Forms.RadioButton();
			this.radShowImage = new System.Windows.Forms.RadioButton();
			this.radShowColChange = new System.Windows.Forms.RadioButton();
			this.label46 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.nudColUpdateInc = new System.Windows.Forms.NumericUpDown();
			this.nudColNormSidePts = new System.Windows.Forms.NumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label36 = new System.Windows.Forms.Label();
			this.nudColEdgeCols = new System.Windows.Forms.NumericUpDown();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.nudColEdgeDev = new System.Windows.Forms.NumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.nudColMaxCorrect = new System.Windows.Forms.NumericUpDown();
			this.label12 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.nudColMaxDev = new System.Windows.Forms.NumericUpDown();
			this.nudColMinRows = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.nudColDetSidePts = new System.Windows.Forms.NumericUpDown();
			this.chkColCompEnable = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.nudPixMaxCorrect = new System.Windows.Forms.NumericUpDown();
			this.nudPixUpdateInc = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.nudPixDetSidePts = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.nudPixMaxDev = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.chkPixCompEnable = new System.Windows.Forms.CheckBox();
			this.chkShutterlessCompEnable = new System.Windows.Forms.CheckBox();
			this.nudShutterlessFreq = new System.Windows.Forms.NumericUpDown();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.label67 = new System.Windows.Forms.Label();
			this.nudCalPostChangeDelay = new System.Windows.Forms.NumericUpDown();
			this.label68 = new System.Windows.Forms.Label();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.label27 = new System.Windows.Forms.Label();
			this.nudProcessRateAveraging = new System.Windows.Forms.NumericUpDown();
			this.label37 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.nudBayoTempsToAverage = new System.Windows.Forms.NumericUpDown();
			this.label28 = new System.Windows.Forms.Label();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.btnRegReset = new System.Windows.Forms.Button();
			this.label51 = new System.Windows.Forms.Label();
			this.nudRegSlopeInRange = new System.Windows.Forms.NumericUpDown();
			this.label53 = new System.Windows.Forms.Label();
			this.label54 = new System.Windows.Forms.Label();
			this.nudRegSlopeReadings = new System.Windows.Forms.NumericUpDown();
			this.label55 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.nudRegSlopeLimit = new System.Windows.Forms.NumericUpDown();
			this.chkCalShowStability = new System.Windows.Forms.CheckBox();
			this.mstCalSettings.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudDetProcessInterval).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudDetProcessChange).BeginInit();
			this.groupBox10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudDetAvgMaxChange).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudDetAvgReadings).BeginInit();
			this.groupBox14.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudCalDetSlopeInRange).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudCalDetSlopeLimit).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudCalDetSlopeReadings).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudDetStabMod).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudDetStabHigh).BeginInit();
			this.groupBox11.SuspendLayout();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudOutRange).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudOutMaxCorrect).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudOutUpdateInc).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudOutDetSidePts).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudOutMaxDev).BeginInit();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudColUpdateInc).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudColNormSidePts).BeginInit();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudColEdgeCols).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudColEdgeDev).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudColMaxCorrect).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudColMaxDev).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudColMinRows).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudColDetSidePts).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudPixMaxCorrect).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudPixUpdateInc).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudPixDetSidePts).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudPixMaxDev).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudShutterlessFreq).BeginInit();
			this.groupBox21.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudCalPostChangeDelay).BeginInit();
			this.groupBox9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudProcessRateAveraging).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudBayoTempsToAverage).BeginInit();
			this.groupBox15.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBox12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudRegSlopeInRange).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudRegSlopeReadings).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudRegSlopeLimit).BeginInit();
			this.SuspendLayout();
			// 
			// mstCalSettings
			// 
			this.mstCalSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile});
			this.mstCalSettings.Location = new System.Drawing.Point(0, 0);
			this.mstCalSettings.Name = "mstCalSettings";
			this.mstCalSettings.Size = new System.Drawing.Size(528, 24);
			this.mstCalSettings.TabIndex = 19;
			this.mstCalSettings.Text = "MenuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "&File";
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(93, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// btnRestoreDefaults
			// 
			this.btnRestoreDefaults.BackColor = System.Drawing.SystemColors.Control;
			this.btnRestoreDefaults.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRestoreDefaults.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRestoreDefaults.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnRestoreDefaults.Location = new System.Drawing.Point(12, 776);
			this.btnRestoreDefaults.Name = "btnRestoreDefaults";
			this.btnRestoreDefaults.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnRestoreDefaults.Size = new System.Drawing.Size(140, 23);
			this.btnRestoreDefaults.TabIndex = 89;
			this.btnRestoreDefaults.Text = "Restore Default Values";
			this.btnRestoreDefaults.UseVisualStyleBackColor = true;
			this.btnRestoreDefaults.Click += new System.EventHandler(this.btnRestoreDefaults_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.groupBox13);
			this.groupBox6.Controls.Add(this.groupBox10);
			this.groupBox6.Location = new System.Drawing.Point(12, 27);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(235, 145);
			this.groupBox6.TabIndex = 90;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "NUC Interpolation";
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.label38);
			this.groupBox13.Controls.Add(this.label30);
			this.groupBox13.Controls.Add(this.nudDetProcessInterval);
			this.groupBox13.Controls.Add(this.lblNucInterpolation);
			this.groupBox13.Controls.Add(this.nudDetProcessChange);
			this.groupBox13.Controls.Add(this.label45);
			this.groupBox13.Location = new System.Drawing.Point(112, 19);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(115, 115);
			this.groupBox13.TabIndex = 143;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "Det Temp Process";
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(67, 40);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(40, 13);
			this.label38.TabIndex = 134;
			this.label38.Text = "images";
			this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(11, 21);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(83, 13);
			this.label30.TabIndex = 133;
			this.label30.Text = "Process Interval";
			// 
			// nudDetProcessInterval
			// 
			this.nudDetProcessInterval.Location = new System.Drawing.Point(14, 38);
			this.nudDetProcessInterval.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudDetProcessInterval.Minimum = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.nudDetProcessInterval.Name = "nudDetProcessInterval";
			this.nudDetProcessInterval.Size = new System.Drawing.Size(50, 20);
			this.nudDetProcessInterval.TabIndex = 132;
			this.nudDetProcessInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudDetProcessInterval.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudDetProcessInterval.Value = new decimal(new int[] {
			600,
			0,
			0,
			0});
			this.nudDetProcessInterval.ValueChanged += new System.EventHandler(this.nudDetProcessInterval_ValueChanged);
			// 
			// lblNucInterpolation
			// 
			this.lblNucInterpolation.AutoSize = true;
			this.lblNucInterpolation.Location = new System.Drawing.Point(11, 66);
			this.lblNucInterpolation.Name = "lblNucInterpolation";
			this.lblNucInterpolation.Size = new System.Drawing.Size(74, 13);
			this.lblNucInterpolation.TabIndex = 130;
			this.lblNucInterpolation.Text = "Temp Change";
			// 
			// nudDetProcessChange
			// 
			this.nudDetProcessChange.DecimalPlaces = 3;
			this.nudDetProcessChange.Increment = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudDetProcessChange.Location = new System.Drawing.Point(14, 83);
			this.nudDetProcessChange.Maximum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudDetProcessChange.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudDetProcessChange.Name = "nudDetProcessChange";
			this.nudDetProcessChange.Size = new System.Drawing.Size(60, 20);
			this.nudDetProcessChange.TabIndex = 129;
			this.nudDetProcessChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudDetProcessChange.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudDetProcessChange.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudDetProcessChange.ValueChanged += new System.EventHandler(this.nudDetProcessChange_ValueChanged);
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(76, 85);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(14, 13);
			this.label45.TabIndex = 131;
			this.label45.Text = "K";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.label40);
			this.groupBox10.Controls.Add(this.label63);
			this.groupBox10.Controls.Add(this.nudDetAvgMaxChange);
			this.groupBox10.Controls.Add(this.label64);
			this.groupBox10.Controls.Add(this.label62);
			this.groupBox10.Controls.Add(this.nudDetAvgReadings);
			this.groupBox10.Location = new System.Drawing.Point(11, 19);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(95, 115);
			this.groupBox10.TabIndex = 143;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Det Temp Avg";
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(66, 85);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(14, 13);
			this.label40.TabIndex = 144;
			this.label40.Text = "K";
			this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label63
			// 
			this.label63.AutoSize = true;
			this.label63.Location = new System.Drawing.Point(11, 66);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(67, 13);
			this.label63.TabIndex = 141;
			this.label63.Text = "Max Change";
			// 
			// nudDetAvgMaxChange
			// 
			this.nudDetAvgMaxChange.DecimalPlaces = 2;
			this.nudDetAvgMaxChange.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.nudDetAvgMaxChange.Location = new System.Drawing.Point(14, 83);
			this.nudDetAvgMaxChange.Maximum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudDetAvgMaxChange.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.nudDetAvgMaxChange.Name = "nudDetAvgMaxChange";
			this.nudDetAvgMaxChange.Size = new System.Drawing.Size(50, 20);
			this.nudDetAvgMaxChange.TabIndex = 140;
			this.nudDetAvgMaxChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudDetAvgMaxChange.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudDetAvgMaxChange.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudDetAvgMaxChange.ValueChanged += new System.EventHandler(this.nudDetAvgMaxChange_ValueChanged);
			// 
			// label64
			// 
			this.label64.AutoSize = true;
			this.label64.Location = new System.Drawing.Point(11, 21);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(52, 13);
			this.label64.TabIndex = 115;
			this.label64.Text = "Readings";
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(196, 92);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(14, 13);
			this.label62.TabIndex = 142;
			this.label62.Text = "K";
			this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudDetAvgReadings
			// 
			this.nudDetAvgReadings.Location = new System.Drawing.Point(14, 38);
			this.nudDetAvgReadings.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudDetAvgReadings.Minimum = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.nudDetAvgReadings.Name = "nudDetAvgReadings";
			this.nudDetAvgReadings.Size = new System.Drawing.Size(50, 20);
			this.nudDetAvgReadings.TabIndex = 114;
			this.nudDetAvgReadings.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudDetAvgReadings.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudDetAvgReadings.Value = new decimal(new int[] {
			600,
			0,
			0,
			0});
			this.nudDetAvgReadings.ValueChanged += new System.EventHandler(this.nudDetAvgReadings_ValueChanged);
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.btnCalDetReset);
			this.groupBox14.Controls.Add(this.label41);
			this.groupBox14.Controls.Add(this.nudCalDetSlopeInRange);
			this.groupBox14.Controls.Add(this.label42);
			this.groupBox14.Controls.Add(this.label35);
			this.groupBox14.Controls.Add(this.nudCalDetSlopeLimit);
			this.groupBox14.Controls.Add(this.label39);
			this.groupBox14.Controls.Add(this.label44);
			this.groupBox14.Controls.Add(this.label49);
			this.groupBox14.Controls.Add(this.nudCalDetSlopeReadings);
			this.groupBox14.Location = new System.Drawing.Point(11, 43);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(120, 150);
			this.groupBox14.TabIndex = 144;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "Det Temp Slope";
			// 
			// btnCalDetReset
			// 
			this.btnCalDetReset.BackColor = System.Drawing.SystemColors.Control;
			this.btnCalDetReset.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnCalDetReset.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCalDetReset.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCalDetReset.Location = new System.Drawing.Point(70, 36);
			this.btnCalDetReset.Name = "btnCalDetReset";
			this.btnCalDetReset.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnCalDetReset.Size = new System.Drawing.Size(45, 23);
			this.btnCalDetReset.TabIndex = 149;
			this.btnCalDetReset.Text = "Reset";
			this.btnCalDetReset.UseVisualStyleBackColor = true;
			this.btnCalDetReset.Click += new System.EventHandler(this.btnCalDetReset_Click);
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(66, 120);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(47, 13);
			this.label41.TabIndex = 148;
			this.label41.Text = "readings";
			this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudCalDetSlopeInRange
			// 
			this.nudCalDetSlopeInRange.Location = new System.Drawing.Point(14, 118);
			this.nudCalDetSlopeInRange.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudCalDetSlopeInRange.Name = "nudCalDetSlopeInRange";
			this.nudCalDetSlopeInRange.Size = new System.Drawing.Size(50, 20);
			this.nudCalDetSlopeInRange.TabIndex = 146;
			this.nudCalDetSlopeInRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudCalDetSlopeInRange.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudCalDetSlopeInRange.Value = new decimal(new int[] {
			5,
			0,
			0,
			262144});
			this.nudCalDetSlopeInRange.ValueChanged += new System.EventHandler(this.nudCalDetSlopeInRange_ValueChanged);
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(11, 101);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(51, 13);
			this.label42.TabIndex = 147;
			this.label42.Text = "In Range";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(81, 80);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(24, 13);
			this.label35.TabIndex = 145;
			this.label35.Text = "K/s";
			this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudCalDetSlopeLimit
			// 
			this.nudCalDetSlopeLimit.DecimalPlaces = 5;
			this.nudCalDetSlopeLimit.Increment = new decimal(new int[] {
			1,
			0,
			0,
			327680});
			this.nudCalDetSlopeLimit.Location = new System.Drawing.Point(14, 78);
			this.nudCalDetSlopeLimit.Maximum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudCalDetSlopeLimit.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			327680});
			this.nudCalDetSlopeLimit.Name = "nudCalDetSlopeLimit";
			this.nudCalDetSlopeLimit.Size = new System.Drawing.Size(65, 20);
			this.nudCalDetSlopeLimit.TabIndex = 143;
			this.nudCalDetSlopeLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudCalDetSlopeLimit.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudCalDetSlopeLimit.Value = new decimal(new int[] {
			5,
			0,
			0,
			262144});
			this.nudCalDetSlopeLimit.ValueChanged += new System.EventHandler(this.nudCalDetSlopeLimit_ValueChanged);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(11, 61);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(28, 13);
			this.label39.TabIndex = 144;
			this.label39.Text = "Limit";
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(11, 21);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(52, 13);
			this.label44.TabIndex = 115;
			this.label44.Text = "Readings";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(196, 92);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(14, 13);
			this.label49.TabIndex = 142;
			this.label49.Text = "K";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudCalDetSlopeReadings
			// 
			this.nudCalDetSlopeReadings.Location = new System.Drawing.Point(14, 38);
			this.nudCalDetSlopeReadings.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudCalDetSlopeReadings.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudCalDetSlopeReadings.Name = "nudCalDetSlopeReadings";
			this.nudCalDetSlopeReadings.Size = new System.Drawing.Size(50, 20);
			this.nudCalDetSlopeReadings.TabIndex = 114;
			this.nudCalDetSlopeReadings.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudCalDetSlopeReadings.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudCalDetSlopeReadings.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.nudCalDetSlopeReadings.ValueChanged += new System.EventHandler(this.nudCalDetSlopeReadings_ValueChanged);
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(77, 83);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(24, 13);
			this.label19.TabIndex = 138;
			this.label19.Text = "K/s";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(77, 38);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(24, 13);
			this.label18.TabIndex = 137;
			this.label18.Text = "K/s";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudDetStabMod
			// 
			this.nudDetStabMod.DecimalPlaces = 4;
			this.nudDetStabMod.Increment = new decimal(new int[] {
			1,
			0,
			0,
			262144});
			this.nudDetStabMod.Location = new System.Drawing.Point(14, 81);
			this.nudDetStabMod.Maximum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudDetStabMod.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			196608});
			this.nudDetStabMod.Name = "nudDetStabMod";
			this.nudDetStabMod.Size = new System.Drawing.Size(60, 20);
			this.nudDetStabMod.TabIndex = 135;
			this.nudDetStabMod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudDetStabMod.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudDetStabMod.Value = new decimal(new int[] {
			2,
			0,
			0,
			196608});
			this.nudDetStabMod.ValueChanged += new System.EventHandler(this.nudDetStabMod_ValueChanged);
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Location = new System.Drawing.Point(11, 64);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(91, 13);
			this.label52.TabIndex = 136;
			this.label52.Text = "Moderate Stability";
			// 
			// nudDetStabHigh
			// 
			this.nudDetStabHigh.DecimalPlaces = 4;
			this.nudDetStabHigh.Increment = new decimal(new int[] {
			1,
			0,
			0,
			262144});
			this.nudDetStabHigh.Location = new System.Drawing.Point(14, 36);
			this.nudDetStabHigh.Maximum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudDetStabHigh.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			262144});
			this.nudDetStabHigh.Name = "nudDetStabHigh";
			this.nudDetStabHigh.Size = new System.Drawing.Size(60, 20);
			this.nudDetStabHigh.TabIndex = 132;
			this.nudDetStabHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudDetStabHigh.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudDetStabHigh.Value = new decimal(new int[] {
			5,
			0,
			0,
			262144});
			this.nudDetStabHigh.ValueChanged += new System.EventHandler(this.nudDetStabHigh_ValueChanged);
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(11, 19);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(68, 13);
			this.label50.TabIndex = 133;
			this.label50.Text = "High Stability";
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.label8);
			this.groupBox11.Controls.Add(this.groupBox8);
			this.groupBox11.Controls.Add(this.lblImageNoise);
			this.groupBox11.Controls.Add(this.label7);
			this.groupBox11.Controls.Add(this.groupBox4);
			this.groupBox11.Controls.Add(this.label46);
			this.groupBox11.Controls.Add(this.groupBox3);
			this.groupBox11.Controls.Add(this.label17);
			this.groupBox11.Controls.Add(this.groupBox2);
			this.groupBox11.Controls.Add(this.chkShutterlessCompEnable);
			this.groupBox11.Controls.Add(this.nudShutterlessFreq);
			this.groupBox11.Location = new System.Drawing.Point(12, 314);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(506, 455);
			this.groupBox11.TabIndex = 109;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "Shutterles Noise Compensation";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(471, 21);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(22, 13);
			this.label8.TabIndex = 147;
			this.label8.Text = "mK";
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.label31);
			this.groupBox8.Controls.Add(this.nudOutRange);
			this.groupBox8.Controls.Add(this.label32);
			this.groupBox8.Controls.Add(this.label20);
			this.groupBox8.Controls.Add(this.label22);
			this.groupBox8.Controls.Add(this.nudOutMaxCorrect);
			this.groupBox8.Controls.Add(this.nudOutUpdateInc);
			this.groupBox8.Controls.Add(this.label23);
			this.groupBox8.Controls.Add(this.label24);
			this.groupBox8.Controls.Add(this.label21);
			this.groupBox8.Controls.Add(this.nudOutDetSidePts);
			this.groupBox8.Controls.Add(this.label25);
			this.groupBox8.Controls.Add(this.nudOutMaxDev);
			this.groupBox8.Controls.Add(this.label26);
			this.groupBox8.Controls.Add(this.chkOutCompEnable);
			this.groupBox8.Location = new System.Drawing.Point(267, 68);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(226, 187);
			this.groupBox8.TabIndex = 156;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Outlier Noise";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(8, 139);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(72, 13);
			this.label31.TabIndex = 146;
			this.label31.Text = "Outlier Range";
			// 
			// nudOutRange
			// 
			this.nudOutRange.DecimalPlaces = 1;
			this.nudOutRange.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudOutRange.Location = new System.Drawing.Point(11, 156);
			this.nudOutRange.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudOutRange.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudOutRange.Name = "nudOutRange";
			this.nudOutRange.Size = new System.Drawing.Size(50, 20);
			this.nudOutRange.TabIndex = 145;
			this.nudOutRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudOutRange.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudOutRange.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudOutRange.ValueChanged += new System.EventHandler(this.nudOutRange_ValueChanged);
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(63, 158);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(42, 13);
			this.label32.TabIndex = 147;
			this.label32.Text = "x Noise";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(172, 112);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(23, 13);
			this.label20.TabIndex = 144;
			this.label20.Text = "bits";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(117, 49);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(78, 13);
			this.label22.TabIndex = 140;
			this.label22.Text = "Max Correction";
			// 
			// nudOutMaxCorrect
			// 
			this.nudOutMaxCorrect.DecimalPlaces = 1;
			this.nudOutMaxCorrect.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudOutMaxCorrect.Location = new System.Drawing.Point(120, 66);
			this.nudOutMaxCorrect.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudOutMaxCorrect.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudOutMaxCorrect.Name = "nudOutMaxCorrect";
			this.nudOutMaxCorrect.Size = new System.Drawing.Size(50, 20);
			this.nudOutMaxCorrect.TabIndex = 139;
			this.nudOutMaxCorrect.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudOutMaxCorrect.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudOutMaxCorrect.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudOutMaxCorrect.ValueChanged += new System.EventHandler(this.nudOutMaxCorrect_ValueChanged);
			// 
			// nudOutUpdateInc
			// 
			this.nudOutUpdateInc.DecimalPlaces = 1;
			this.nudOutUpdateInc.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudOutUpdateInc.Location = new System.Drawing.Point(120, 110);
			this.nudOutUpdateInc.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudOutUpdateInc.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudOutUpdateInc.Name = "nudOutUpdateInc";
			this.nudOutUpdateInc.Size = new System.Drawing.Size(50, 20);
			this.nudOutUpdateInc.TabIndex = 143;
			this.nudOutUpdateInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudOutUpdateInc.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudOutUpdateInc.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudOutUpdateInc.ValueChanged += new System.EventHandler(this.nudOutUpdateInc_ValueChanged);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(172, 68);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(42, 13);
			this.label23.TabIndex = 141;
			this.label23.Text = "x Noise";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(8, 49);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(95, 13);
			this.label24.TabIndex = 137;
			this.label24.Text = "Detection Side Pts";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(117, 94);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(92, 13);
			this.label21.TabIndex = 142;
			this.label21.Text = "Update Increment";
			// 
			// nudOutDetSidePts
			// 
			this.nudOutDetSidePts.Location = new System.Drawing.Point(11, 65);
			this.nudOutDetSidePts.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudOutDetSidePts.Name = "nudOutDetSidePts";
			this.nudOutDetSidePts.Size = new System.Drawing.Size(50, 20);
			this.nudOutDetSidePts.TabIndex = 138;
			this.nudOutDetSidePts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudOutDetSidePts.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudOutDetSidePts.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudOutDetSidePts.ValueChanged += new System.EventHandler(this.nudOutDetSidePts_ValueChanged);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(8, 94);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(75, 13);
			this.label25.TabIndex = 135;
			this.label25.Text = "Max Deviation";
			// 
			// nudOutMaxDev
			// 
			this.nudOutMaxDev.DecimalPlaces = 1;
			this.nudOutMaxDev.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudOutMaxDev.Location = new System.Drawing.Point(11, 111);
			this.nudOutMaxDev.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudOutMaxDev.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudOutMaxDev.Name = "nudOutMaxDev";
			this.nudOutMaxDev.Size = new System.Drawing.Size(50, 20);
			this.nudOutMaxDev.TabIndex = 134;
			this.nudOutMaxDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudOutMaxDev.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudOutMaxDev.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudOutMaxDev.ValueChanged += new System.EventHandler(this.nudOutMaxDev_ValueChanged);
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(63, 113);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(42, 13);
			this.label26.TabIndex = 136;
			this.label26.Text = "x Noise";
			this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkOutCompEnable
			// 
			this.chkOutCompEnable.AutoCheck = false;
			this.chkOutCompEnable.AutoSize = true;
			this.chkOutCompEnable.Location = new System.Drawing.Point(11, 24);
			this.chkOutCompEnable.Name = "chkOutCompEnable";
			this.chkOutCompEnable.Size = new System.Drawing.Size(59, 17);
			this.chkOutCompEnable.TabIndex = 133;
			this.chkOutCompEnable.Text = "Enable";
			this.chkOutCompEnable.UseVisualStyleBackColor = true;
			this.chkOutCompEnable.Click += new System.EventHandler(this.chkOutCompEnable_Click);
			// 
			// lblImageNoise
			// 
			this.lblImageNoise.Location = new System.Drawing.Point(436, 21);
			this.lblImageNoise.Name = "lblImageNoise";
			this.lblImageNoise.Size = new System.Drawing.Size(34, 13);
			this.lblImageNoise.TabIndex = 146;
			this.lblImageNoise.Text = "1000";
			this.lblImageNoise.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(309, 21);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(130, 13);
			this.label7.TabIndex = 145;
			this.label7.Text = "Noise (Camera with Lens):";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.radShowNoise);
			this.groupBox4.Controls.Add(this.radShowImage);
			this.groupBox4.Controls.Add(this.radShowColChange);
			this.groupBox4.Location = new System.Drawing.Point(11, 367);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(157, 80);
			this.groupBox4.TabIndex = 152;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Display";
			// 
			// radShowNoise
			// 
			this.radShowNoise.AutoSize = true;
			this.radShowNoise.Location = new System.Drawing.Point(11, 55);
			this.radShowNoise.Name = "radShowNoise";
			this.radShowNoise.Size = new System.Drawing.Size(82, 17);
			this.radShowNoise.TabIndex = 150;
			this.radShowNoise.TabStop = true;
			this.radShowNoise.Text = "Show Noise";
			this.radShowNoise.UseVisualStyleBackColor = true;
			this.radShowNoise.Click += new System.EventHandler(this.radShowNoise_Click);
			// 
			// radShowImage
			// 
			this.radShowImage.AutoCheck = false;
			this.radShowImage.AutoSize = true;
			this.radShowImage.Location = new System.Drawing.Point(11, 19);
			this.radShowImage.Name = "radShowImage";
			this.radShowImage.Size = new System.Drawing.Size(84, 17);
			this.radShowImage.TabIndex = 151;
			this.radShowImage.TabStop = true;
			this.radShowImage.Text = "Show Image";
			this.radShowImage.UseVisualStyleBackColor = true;
			this.radShowImage.Click += new System.EventHandler(this.radShowImage_Click);
			// 
			// radShowColChange
			// 
			this.radShowColChange.AutoSize = true;
			this.radShowColChange.Location = new System.Drawing.Point(11, 37);
			this.radShowColChange.Name = "radShowColChange";
			this.radShowColChange.Size = new System.Drawing.Size(130, 17);
			this.radShowColChange.TabIndex = 149;
			this.radShowColChange.TabStop = true;
			this.radShowColChange.Text = "Show Column Change";
			this.radShowColChange.UseVisualStyleBackColor = true;
			this.radShowColChange.Click += new System.EventHandler(this.radShowColChange_Click);
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(121, 21);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(127, 13);
			this.label46.TabIndex = 106;
			this.label46.Text = "Compensation Frequency";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.groupBox5);
			this.groupBox3.Controls.Add(this.groupBox7);
			this.groupBox3.Controls.Add(this.chkColCompEnable);
			this.groupBox3.Location = new System.Drawing.Point(11, 68);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(250, 293);
			this.groupBox3.TabIndex = 142;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Column Noise";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label15);
			this.groupBox5.Controls.Add(this.label29);
			this.groupBox5.Controls.Add(this.nudColUpdateInc);
			this.groupBox5.Controls.Add(this.nudColNormSidePts);
			this.groupBox5.Controls.Add(this.label14);
			this.groupBox5.Location = new System.Drawing.Point(11, 216);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(226, 69);
			this.groupBox5.TabIndex = 137;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Noise Processing";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(171, 39);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(23, 13);
			this.label15.TabIndex = 137;
			this.label15.Text = "bits";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(11, 21);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(95, 13);
			this.label29.TabIndex = 11;
			this.label29.Text = "Normalize Side Pts";
			// 
			// nudColUpdateInc
			// 
			this.nudColUpdateInc.DecimalPlaces = 1;
			this.nudColUpdateInc.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudColUpdateInc.Location = new System.Drawing.Point(119, 37);
			this.nudColUpdateInc.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColUpdateInc.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudColUpdateInc.Name = "nudColUpdateInc";
			this.nudColUpdateInc.Size = new System.Drawing.Size(50, 20);
			this.nudColUpdateInc.TabIndex = 136;
			this.nudColUpdateInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudColUpdateInc.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudColUpdateInc.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColUpdateInc.ValueChanged += new System.EventHandler(this.nudColUpdateInc_ValueChanged);
			// 
			// nudColNormSidePts
			// 
			this.nudColNormSidePts.Location = new System.Drawing.Point(14, 37);
			this.nudColNormSidePts.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudColNormSidePts.Name = "nudColNormSidePts";
			this.nudColNormSidePts.Size = new System.Drawing.Size(50, 20);
			this.nudColNormSidePts.TabIndex = 123;
			this.nudColNormSidePts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudColNormSidePts.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudColNormSidePts.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColNormSidePts.ValueChanged += new System.EventHandler(this.nudColNormSidePts_ValueChanged);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(116, 21);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(92, 13);
			this.label14.TabIndex = 135;
			this.label14.Text = "Update Increment";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label36);
			this.groupBox7.Controls.Add(this.nudColEdgeCols);
			this.groupBox7.Controls.Add(this.label33);
			this.groupBox7.Controls.Add(this.label34);
			this.groupBox7.Controls.Add(this.nudColEdgeDev);
			this.groupBox7.Controls.Add(this.label13);
			this.groupBox7.Controls.Add(this.label47);
			this.groupBox7.Controls.Add(this.label10);
			this.groupBox7.Controls.Add(this.label48);
			this.groupBox7.Controls.Add(this.nudColMaxCorrect);
			this.groupBox7.Controls.Add(this.label12);
			this.groupBox7.Controls.Add(this.label9);
			this.groupBox7.Controls.Add(this.nudColMaxDev);
			this.groupBox7.Controls.Add(this.nudColMinRows);
			this.groupBox7.Controls.Add(this.label11);
			this.groupBox7.Controls.Add(this.nudColDetSidePts);
			this.groupBox7.Location = new System.Drawing.Point(11, 52);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(226, 158);
			this.groupBox7.TabIndex = 134;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Noise Detection";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(116, 110);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(75, 13);
			this.label36.TabIndex = 136;
			this.label36.Text = "Edge Columns";
			// 
			// nudColEdgeCols
			// 
			this.nudColEdgeCols.Location = new System.Drawing.Point(119, 127);
			this.nudColEdgeCols.Name = "nudColEdgeCols";
			this.nudColEdgeCols.Size = new System.Drawing.Size(50, 20);
			this.nudColEdgeCols.TabIndex = 137;
			this.nudColEdgeCols.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudColEdgeCols.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudColEdgeCols.Value = new decimal(new int[] {
			40,
			0,
			0,
			0});
			this.nudColEdgeCols.ValueChanged += new System.EventHandler(this.nudColEdgeCols_ValueChanged);
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(11, 110);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(80, 13);
			this.label33.TabIndex = 134;
			this.label33.Text = "Edge Deviation";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(66, 129);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(42, 13);
			this.label34.TabIndex = 135;
			this.label34.Text = "x Noise";
			this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudColEdgeDev
			// 
			this.nudColEdgeDev.DecimalPlaces = 1;
			this.nudColEdgeDev.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudColEdgeDev.Location = new System.Drawing.Point(14, 127);
			this.nudColEdgeDev.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColEdgeDev.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudColEdgeDev.Name = "nudColEdgeDev";
			this.nudColEdgeDev.Size = new System.Drawing.Size(50, 20);
			this.nudColEdgeDev.TabIndex = 133;
			this.nudColEdgeDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudColEdgeDev.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudColEdgeDev.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudColEdgeDev.ValueChanged += new System.EventHandler(this.nudColEdgeDev_ValueChanged);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(171, 39);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(15, 13);
			this.label13.TabIndex = 132;
			this.label13.Text = "%";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(11, 65);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(75, 13);
			this.label47.TabIndex = 110;
			this.label47.Text = "Max Deviation";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(116, 65);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(78, 13);
			this.label10.TabIndex = 128;
			this.label10.Text = "Max Correction";
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(66, 84);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(42, 13);
			this.label48.TabIndex = 111;
			this.label48.Text = "x Noise";
			this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudColMaxCorrect
			// 
			this.nudColMaxCorrect.DecimalPlaces = 1;
			this.nudColMaxCorrect.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudColMaxCorrect.Location = new System.Drawing.Point(119, 82);
			this.nudColMaxCorrect.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColMaxCorrect.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudColMaxCorrect.Name = "nudColMaxCorrect";
			this.nudColMaxCorrect.Size = new System.Drawing.Size(50, 20);
			this.nudColMaxCorrect.TabIndex = 127;
			this.nudColMaxCorrect.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudColMaxCorrect.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudColMaxCorrect.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudColMaxCorrect.ValueChanged += new System.EventHandler(this.nudColMaxCorrect_ValueChanged);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(116, 20);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(78, 13);
			this.label12.TabIndex = 130;
			this.label12.Text = "Minimum Rows";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(11, 21);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(95, 13);
			this.label9.TabIndex = 124;
			this.label9.Text = "Detection Side Pts";
			// 
			// nudColMaxDev
			// 
			this.nudColMaxDev.DecimalPlaces = 1;
			this.nudColMaxDev.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudColMaxDev.Location = new System.Drawing.Point(14, 82);
			this.nudColMaxDev.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColMaxDev.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudColMaxDev.Name = "nudColMaxDev";
			this.nudColMaxDev.Size = new System.Drawing.Size(50, 20);
			this.nudColMaxDev.TabIndex = 109;
			this.nudColMaxDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudColMaxDev.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudColMaxDev.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudColMaxDev.ValueChanged += new System.EventHandler(this.nudColMaxDev_ValueChanged);
			// 
			// nudColMinRows
			// 
			this.nudColMinRows.Location = new System.Drawing.Point(119, 37);
			this.nudColMinRows.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudColMinRows.Name = "nudColMinRows";
			this.nudColMinRows.Size = new System.Drawing.Size(50, 20);
			this.nudColMinRows.TabIndex = 131;
			this.nudColMinRows.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudColMinRows.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudColMinRows.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColMinRows.ValueChanged += new System.EventHandler(this.nudColMinRows_ValueChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(171, 84);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(42, 13);
			this.label11.TabIndex = 129;
			this.label11.Text = "x Noise";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudColDetSidePts
			// 
			this.nudColDetSidePts.Location = new System.Drawing.Point(14, 37);
			this.nudColDetSidePts.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudColDetSidePts.Name = "nudColDetSidePts";
			this.nudColDetSidePts.Size = new System.Drawing.Size(50, 20);
			this.nudColDetSidePts.TabIndex = 126;
			this.nudColDetSidePts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudColDetSidePts.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudColDetSidePts.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudColDetSidePts.ValueChanged += new System.EventHandler(this.nudColDetSidePts_ValueChanged);
			// 
			// chkColCompEnable
			// 
			this.chkColCompEnable.AutoCheck = false;
			this.chkColCompEnable.AutoSize = true;
			this.chkColCompEnable.Location = new System.Drawing.Point(11, 24);
			this.chkColCompEnable.Name = "chkColCompEnable";
			this.chkColCompEnable.Size = new System.Drawing.Size(59, 17);
			this.chkColCompEnable.TabIndex = 122;
			this.chkColCompEnable.Text = "Enable";
			this.chkColCompEnable.UseVisualStyleBackColor = true;
			this.chkColCompEnable.Click += new System.EventHandler(this.chkColCompEnable_Click);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(176, 39);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(40, 13);
			this.label17.TabIndex = 154;
			this.label17.Text = "images";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.nudPixMaxCorrect);
			this.groupBox2.Controls.Add(this.nudPixUpdateInc);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.nudPixDetSidePts);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.nudPixMaxDev);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.chkPixCompEnable);
			this.groupBox2.Location = new System.Drawing.Point(267, 261);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(226, 143);
			this.groupBox2.TabIndex = 141;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Pixel Noise";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(172, 112);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(23, 13);
			this.label6.TabIndex = 144;
			this.label6.Text = "bits";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(117, 49);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(78, 13);
			this.label4.TabIndex = 140;
			this.label4.Text = "Max Correction";
			// 
			// nudPixMaxCorrect
			// 
			this.nudPixMaxCorrect.DecimalPlaces = 1;
			this.nudPixMaxCorrect.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudPixMaxCorrect.Location = new System.Drawing.Point(120, 66);
			this.nudPixMaxCorrect.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudPixMaxCorrect.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudPixMaxCorrect.Name = "nudPixMaxCorrect";
			this.nudPixMaxCorrect.Size = new System.Drawing.Size(50, 20);
			this.nudPixMaxCorrect.TabIndex = 139;
			this.nudPixMaxCorrect.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudPixMaxCorrect.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudPixMaxCorrect.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudPixMaxCorrect.ValueChanged += new System.EventHandler(this.nudPixMaxCorrect_ValueChanged);
			// 
			// nudPixUpdateInc
			// 
			this.nudPixUpdateInc.DecimalPlaces = 1;
			this.nudPixUpdateInc.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudPixUpdateInc.Location = new System.Drawing.Point(120, 110);
			this.nudPixUpdateInc.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudPixUpdateInc.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudPixUpdateInc.Name = "nudPixUpdateInc";
			this.nudPixUpdateInc.Size = new System.Drawing.Size(50, 20);
			this.nudPixUpdateInc.TabIndex = 143;
			this.nudPixUpdateInc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudPixUpdateInc.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudPixUpdateInc.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudPixUpdateInc.ValueChanged += new System.EventHandler(this.nudPixUpdateInc_ValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(172, 68);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(42, 13);
			this.label5.TabIndex = 141;
			this.label5.Text = "x Noise";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 49);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(95, 13);
			this.label3.TabIndex = 137;
			this.label3.Text = "Detection Side Pts";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(117, 94);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(92, 13);
			this.label16.TabIndex = 142;
			this.label16.Text = "Update Increment";
			// 
			// nudPixDetSidePts
			// 
			this.nudPixDetSidePts.Location = new System.Drawing.Point(11, 65);
			this.nudPixDetSidePts.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudPixDetSidePts.Name = "nudPixDetSidePts";
			this.nudPixDetSidePts.Size = new System.Drawing.Size(50, 20);
			this.nudPixDetSidePts.TabIndex = 138;
			this.nudPixDetSidePts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudPixDetSidePts.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudPixDetSidePts.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudPixDetSidePts.ValueChanged += new System.EventHandler(this.nudPixDetSidePts_ValueChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 94);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 13);
			this.label1.TabIndex = 135;
			this.label1.Text = "Max Deviation";
			// 
			// nudPixMaxDev
			// 
			this.nudPixMaxDev.DecimalPlaces = 1;
			this.nudPixMaxDev.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudPixMaxDev.Location = new System.Drawing.Point(11, 111);
			this.nudPixMaxDev.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudPixMaxDev.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudPixMaxDev.Name = "nudPixMaxDev";
			this.nudPixMaxDev.Size = new System.Drawing.Size(50, 20);
			this.nudPixMaxDev.TabIndex = 134;
			this.nudPixMaxDev.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudPixMaxDev.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudPixMaxDev.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudPixMaxDev.ValueChanged += new System.EventHandler(this.nudPixMaxDev_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(63, 113);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 13);
			this.label2.TabIndex = 136;
			this.label2.Text = "x Noise";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkPixCompEnable
			// 
			this.chkPixCompEnable.AutoCheck = false;
			this.chkPixCompEnable.AutoSize = true;
			this.chkPixCompEnable.Location = new System.Drawing.Point(11, 24);
			this.chkPixCompEnable.Name = "chkPixCompEnable";
			this.chkPixCompEnable.Size = new System.Drawing.Size(59, 17);
			this.chkPixCompEnable.TabIndex = 133;
			this.chkPixCompEnable.Text = "Enable";
			this.chkPixCompEnable.UseVisualStyleBackColor = true;
			this.chkPixCompEnable.Click += new System.EventHandler(this.chkPixCompEnable_Click);
			// 
			// chkShutterlessCompEnable
			// 
			this.chkShutterlessCompEnable.AutoCheck = false;
			this.chkShutterlessCompEnable.AutoSize = true;
			this.chkShutterlessCompEnable.Location = new System.Drawing.Point(11, 20);
			this.chkShutterlessCompEnable.Name = "chkShutterlessCompEnable";
			this.chkShutterlessCompEnable.Size = new System.Drawing.Size(59, 17);
			this.chkShutterlessCompEnable.TabIndex = 121;
			this.chkShutterlessCompEnable.Text = "Enable";
			this.chkShutterlessCompEnable.UseVisualStyleBackColor = true;
			this.chkShutterlessCompEnable.Click += new System.EventHandler(this.chkShutterlessCompEnable_Click);
			// 
			// nudShutterlessFreq
			// 
			this.nudShutterlessFreq.Location = new System.Drawing.Point(124, 37);
			this.nudShutterlessFreq.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nudShutterlessFreq.Minimum = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.nudShutterlessFreq.Name = "nudShutterlessFreq";
			this.nudShutterlessFreq.Size = new System.Drawing.Size(50, 20);
			this.nudShutterlessFreq.TabIndex = 108;
			this.nudShutterlessFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudShutterlessFreq.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudShutterlessFreq.Value = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.nudShutterlessFreq.ValueChanged += new System.EventHandler(this.nudShutterlessFreq_ValueChanged);
			// 
			// groupBox21
			// 
			this.groupBox21.Controls.Add(this.label67);
			this.groupBox21.Controls.Add(this.nudCalPostChangeDelay);
			this.groupBox21.Controls.Add(this.label68);
			this.groupBox21.Location = new System.Drawing.Point(268, 238);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Size = new System.Drawing.Size(115, 70);
			this.groupBox21.TabIndex = 140;
			this.groupBox21.TabStop = false;
			this.groupBox21.Text = "Calibration";
			// 
			// label67
			// 
			this.label67.AutoSize = true;
			this.label67.Location = new System.Drawing.Point(68, 40);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(24, 13);
			this.label67.TabIndex = 107;
			this.label67.Text = "sec";
			this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudCalPostChangeDelay
			// 
			this.nudCalPostChangeDelay.DecimalPlaces = 1;
			this.nudCalPostChangeDelay.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.nudCalPostChangeDelay.Location = new System.Drawing.Point(14, 38);
			this.nudCalPostChangeDelay.Maximum = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.nudCalPostChangeDelay.Name = "nudCalPostChangeDelay";
			this.nudCalPostChangeDelay.Size = new System.Drawing.Size(50, 20);
			this.nudCalPostChangeDelay.TabIndex = 95;
			this.nudCalPostChangeDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudCalPostChangeDelay.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudCalPostChangeDelay.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudCalPostChangeDelay.ValueChanged += new System.EventHandler(this.nudCalPostChangeDelay_ValueChanged);
			// 
			// label68
			// 
			this.label68.AutoSize = true;
			this.label68.Location = new System.Drawing.Point(11, 21);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(98, 13);
			this.label68.TabIndex = 96;
			this.label68.Text = "Post Change Delay";
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.label27);
			this.groupBox9.Controls.Add(this.nudProcessRateAveraging);
			this.groupBox9.Controls.Add(this.label37);
			this.groupBox9.Location = new System.Drawing.Point(389, 238);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(129, 70);
			this.groupBox9.TabIndex = 141;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Image Process Rate";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(67, 40);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(24, 13);
			this.label27.TabIndex = 155;
			this.label27.Text = "sec";
			this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudProcessRateAveraging
			// 
			this.nudProcessRateAveraging.Location = new System.Drawing.Point(14, 38);
			this.nudProcessRateAveraging.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudProcessRateAveraging.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudProcessRateAveraging.Name = "nudProcessRateAveraging";
			this.nudProcessRateAveraging.Size = new System.Drawing.Size(50, 20);
			this.nudProcessRateAveraging.TabIndex = 95;
			this.nudProcessRateAveraging.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudProcessRateAveraging.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudProcessRateAveraging.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudProcessRateAveraging.ValueChanged += new System.EventHandler(this.nudProcessRateAveraging_ValueChanged);
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(11, 21);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(113, 13);
			this.label37.TabIndex = 96;
			this.label37.Text = "Frame Rate Averaging";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.nudBayoTempsToAverage);
			this.groupBox1.Controls.Add(this.label28);
			this.groupBox1.Location = new System.Drawing.Point(152, 238);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(110, 70);
			this.groupBox1.TabIndex = 142;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Bayonet Temp";
			// 
			// nudBayoTempsToAverage
			// 
			this.nudBayoTempsToAverage.Location = new System.Drawing.Point(14, 38);
			this.nudBayoTempsToAverage.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.nudBayoTempsToAverage.Name = "nudBayoTempsToAverage";
			this.nudBayoTempsToAverage.Size = new System.Drawing.Size(50, 20);
			this.nudBayoTempsToAverage.TabIndex = 116;
			this.nudBayoTempsToAverage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudBayoTempsToAverage.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudBayoTempsToAverage.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudBayoTempsToAverage.ValueChanged += new System.EventHandler(this.nudBayoTempsToAverage_ValueChanged);
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(11, 21);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(86, 13);
			this.label28.TabIndex = 117;
			this.label28.Text = "Readings to Avg";
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.label19);
			this.groupBox15.Controls.Add(this.label50);
			this.groupBox15.Controls.Add(this.nudDetStabHigh);
			this.groupBox15.Controls.Add(this.label18);
			this.groupBox15.Controls.Add(this.label52);
			this.groupBox15.Controls.Add(this.nudDetStabMod);
			this.groupBox15.Location = new System.Drawing.Point(12, 198);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(120, 110);
			this.groupBox15.TabIndex = 145;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "Det Temp Stability";
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.groupBox12);
			this.groupBox16.Controls.Add(this.groupBox14);
			this.groupBox16.Controls.Add(this.chkCalShowStability);
			this.groupBox16.Location = new System.Drawing.Point(253, 27);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(265, 205);
			this.groupBox16.TabIndex = 146;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "Calibration Stability";
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.btnRegReset);
			this.groupBox12.Controls.Add(this.label51);
			this.groupBox12.Controls.Add(this.nudRegSlopeInRange);
			this.groupBox12.Controls.Add(this.label53);
			this.groupBox12.Controls.Add(this.label54);
			this.groupBox12.Controls.Add(this.nudRegSlopeReadings);
			this.groupBox12.Controls.Add(this.label55);
			this.groupBox12.Controls.Add(this.label56);
			this.groupBox12.Controls.Add(this.nudRegSlopeLimit);
			this.groupBox12.Location = new System.Drawing.Point(137, 43);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(120, 150);
			this.groupBox12.TabIndex = 147;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "Region Temp Slope";
			// 
			// btnRegReset
			// 
			this.btnRegReset.BackColor = System.Drawing.SystemColors.Control;
			this.btnRegReset.Cursor = System.Windows.Forms.Cursors.Default;
			this.btnRegReset.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnRegReset.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnRegReset.Location = new System.Drawing.Point(69, 36);
			this.btnRegReset.Name = "btnRegReset";
			this.btnRegReset.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btnRegReset.Size = new System.Drawing.Size(45, 23);
			this.btnRegReset.TabIndex = 147;
			this.btnRegReset.Text = "Reset";
			this.btnRegReset.UseVisualStyleBackColor = true;
			this.btnRegReset.Click += new System.EventHandler(this.btnRegReset_Click);
			// 
			// label51
			// 
			this.label51.AutoSize = true;
			this.label51.Location = new System.Drawing.Point(61, 120);
			this.label51.Name = "label51";
			this.label51.Size = new System.Drawing.Size(47, 13);
			this.label51.TabIndex = 156;
			this.label51.Text = "readings";
			this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// nudRegSlopeInRange
			// 
			this.nudRegSlopeInRange.Location = new System.Drawing.Point(9, 118);
			this.nudRegSlopeInRange.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudRegSlopeInRange.Name = "nudRegSlopeInRange";
			this.nudRegSlopeInRange.Size = new System.Drawing.Size(50, 20);
			this.nudRegSlopeInRange.TabIndex = 154;
			this.nudRegSlopeInRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudRegSlopeInRange.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudRegSlopeInRange.Value = new decimal(new int[] {
			5,
			0,
			0,
			262144});
			this.nudRegSlopeInRange.ValueChanged += new System.EventHandler(this.nudRegSlopeInRange_ValueChanged);
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(6, 21);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(52, 13);
			this.label53.TabIndex = 150;
			this.label53.Text = "Readings";
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(6, 101);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(51, 13);
			this.label54.TabIndex = 155;
			this.label54.Text = "In Range";
			// 
			// nudRegSlopeReadings
			// 
			this.nudRegSlopeReadings.Location = new System.Drawing.Point(9, 38);
			this.nudRegSlopeReadings.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.nudRegSlopeReadings.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.nudRegSlopeReadings.Name = "nudRegSlopeReadings";
			this.nudRegSlopeReadings.Size = new System.Drawing.Size(50, 20);
			this.nudRegSlopeReadings.TabIndex = 149;
			this.nudRegSlopeReadings.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudRegSlopeReadings.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudRegSlopeReadings.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.nudRegSlopeReadings.ValueChanged += new System.EventHandler(this.nudRegSlopeReadings_ValueChanged);
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(76, 80);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(24, 13);
			this.label55.TabIndex = 153;
			this.label55.Text = "K/s";
			this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label56
			// 
			this.label56.AutoSize = true;
			this.label56.Location = new System.Drawing.Point(6, 61);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(28, 13);
			this.label56.TabIndex = 152;
			this.label56.Text = "Limit";
			// 
			// nudRegSlopeLimit
			// 
			this.nudRegSlopeLimit.DecimalPlaces = 5;
			this.nudRegSlopeLimit.Increment = new decimal(new int[] {
			1,
			0,
			0,
			327680});
			this.nudRegSlopeLimit.Location = new System.Drawing.Point(9, 78);
			this.nudRegSlopeLimit.Maximum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nudRegSlopeLimit.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			327680});
			this.nudRegSlopeLimit.Name = "nudRegSlopeLimit";
			this.nudRegSlopeLimit.Size = new System.Drawing.Size(65, 20);
			this.nudRegSlopeLimit.TabIndex = 151;
			this.nudRegSlopeLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudRegSlopeLimit.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			this.nudRegSlopeLimit.Value = new decimal(new int[] {
			5,
			0,
			0,
			262144});
			this.nudRegSlopeLimit.ValueChanged += new System.EventHandler(this.nudRegSlopeLimit_ValueChanged);
			// 
			// chkCalShowStability
			// 
			this.chkCalShowStability.AutoCheck = false;
			this.chkCalShowStability.AutoSize = true;
			this.chkCalShowStability.BackColor = System.Drawing.SystemColors.Control;
			this.chkCalShowStability.Cursor = System.Windows.Forms.Cursors.Default;
			this.chkCalShowStability.Font = new System.Drawing.Font("Arial", 8.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkCalShowStability.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chkCalShowStability.Location = new System.Drawing.Point(11, 19);
			this.chkCalShowStability.Name = "chkCalShowStability";
			this.chkCalShowStability.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.chkCalShowStability.Size = new System.Drawing.Size(55, 18);
			this.chkCalShowStability.TabIndex = 103;
			this.chkCalShowStability.Text = "Show";
			this.chkCalShowStability.UseVisualStyleBackColor = false;
			this.chkCalShowStability.Click += new System.EventHandler(this.chkCalShowStability_Click);
			// 
			// vCamOperation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(528, 808);
			this.Controls.Add(this.groupBox16);
			this.Controls.Add(this.groupBox15);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox9);
			this.Controls.Add(this.groupBox21);
			this.Controls.Add(this.groupBox11);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.btnRestoreDefaults);
			this.Controls.Add(this.mstCalSettings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstCalSettings;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vCamOperation";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Camera Operation";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vCamOperation_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vCamOperation_FormClosed);
			this.Load += new System.EventHandler(this.vCamOperation_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vCamOperation_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vCamOperation_KeyPress);
			this.mstCalSettings.ResumeLayout(false);
			this.mstCalSettings.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudDetProcessInterval).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudDetProcessChange).EndInit();
			this.groupBox10.ResumeLayout(false);
			this.groupBox10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudDetAvgMaxChange).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudDetAvgReadings).EndInit();
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudCalDetSlopeInRange).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudCalDetSlopeLimit).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudCalDetSlopeReadings).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudDetStabMod).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudDetStabHigh).EndInit();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudOutRange).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudOutMaxCorrect).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudOutUpdateInc).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudOutDetSidePts).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudOutMaxDev).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudColUpdateInc).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudColNormSidePts).EndInit();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudColEdgeCols).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudColEdgeDev).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudColMaxCorrect).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudColMaxDev).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudColMinRows).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudColDetSidePts).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudPixMaxCorrect).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudPixUpdateInc).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudPixDetSidePts).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudPixMaxDev).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudShutterlessFreq).EndInit();
			this.groupBox21.ResumeLayout(false);
			this.groupBox21.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudCalPostChangeDelay).EndInit();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudProcessRateAveraging).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudBayoTempsToAverage).EndInit();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudRegSlopeInRange).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudRegSlopeReadings).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudRegSlopeLimit).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}

}
