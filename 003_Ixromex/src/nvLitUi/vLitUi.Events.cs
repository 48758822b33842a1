/*
 * Handles the lock-in thermography window's actions: showing amplitude, phase, single-phase and
 * cycle images, transferring results into the main image or overlay buffers, and opening help
 * topics. It also exposes I-prefixed properties that let other modules update this window's
 * controls. The show and transfer actions share one pattern: check shared global state (enough
 * images accepted in pLitUi, sequence playback in uSeq, capture in uImage), show an info message
 * and return if a check fails, then build the image, autoscale it if asked and rebuild the overlay
 * if shown. Exceptions in the show methods go to pException.ProcessException. The numeric and
 * trackbar setters raise a "changed by code" flag only while they assign to the control.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;

using Ixromex.npLitPhase;
using Ixromex.nuCal;
using Ixromex.nuImage;
using Ixromex.npLitOverlayPal;
using Ixromex.npLitUi;
using Ixromex.npLitDepth;
using Ixromex.npOverUi;
using Ixromex.nuSeq;


using Ixromex.npException;
using Ixromex.nuFile;
using Ixromex.npMsgBox;
using Ixromex.nuUtility;

namespace Ixromex.nvLitUi
{
	partial class vLitUi
	{

		#region "Local Enumeration"
		enum e_RectCorner : int { topLeft, topRight, botRight, botLeft };
		enum e_Output : int { low, hi };
		enum e_RangeAdjust : int { fine, course };
		/// <summary>
		/// Members are numbered from zero in declaration order, so none is 0 and palette is 9.
		/// </summary>
		enum e_Panel : int { none, test, data, result, overlay, singlePhase, cycle, cursor, region, palette };
		#endregion

		#region "Programmer Created Sub(s) and Function(s)"
		/// <summary>
		/// Refuses to run until every bin holds an accepted image and while a sequence plays.
		/// Otherwise it builds the amplitude image, then autoscales it and rebuilds the overlay, so
		/// both steps see the new image.
		/// </summary>
		public void ShowAmplitude()
		{
			try {
				if (!pLitUi.g_ImageInEachBin) { uUtility.ShowInfoMessage("The amplitude image cannot be created because an inadequate number of test images have been accepted.", "Show Amplitude Image"); return; }
				if (uSeq.g_IsPlaying) { uUtility.ShowInfoMessage("The amplitude image cannot be created while playing an image sequence.", "Show Amplitude Image"); return; }
				CreateAndShowAmpPhase(pLitUi.E_CreateAmpPhase.amplitude);
				// Scaling is chosen here by the global g_AutoScaleEach flag, while ShowSinglePhase
				// takes its flag as a parameter.
				if (pLitUi.g_AutoScaleEach) pLitUi.AutoScale();
				if (pLitUi.g_OverlayShow) CreateLitMergeOverlay(false);
			}
			catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}
		
		private void btnShowAmplitude_Click(System.Object sender, System.EventArgs e)
		{
			ShowAmplitude();
		}

		/// <summary>
		/// Public entry that other modules can call to do the same as pressing the amplitude
		/// button.
		/// </summary>
		public void ClickAmplitudeButton()
		{
			ShowAmplitude();
		}

		private void mnuShowPhase_Click(System.Object sender, System.EventArgs e)
		{
			ShowPhase();
		}

		/// <summary>
		/// The phase form is shown before the guards run, so it opens even when no phase image can
		/// be built.
		/// </summary>
		public void ShowPhase()
		{
			try {
				pLitPhase.Showform(uMain.VUi);
				if (!pLitUi.g_ImageInEachBin) { uUtility.ShowInfoMessage("The phase image cannot be created because an inadequate number of test images have been accepted.", "Show Phase Image"); return; }
				if (uSeq.g_IsPlaying) { uUtility.ShowInfoMessage("The phase image cannot be created while playing an image sequence.", "Show Phase Image"); return; }
				// The phase image is built and scaled only once the phase form reports it has
				// loaded.
				if (pLitPhase.g_FLoaded) {
					CreateAndShowAmpPhase(pLitUi.E_CreateAmpPhase.phase);
					if (pLitPhase.g_AutoScaleEach) pLitPhase.AutoScale();
					// Passes the overlay palette's autoscale flag, not the phase form's, to the
					// phase overlay build.
					if (pLitPhase.g_OverlayShow) pLitPhase.g_Form.CreatePhaseMergeOverlay(pLitOverlayPal.g_AutoScaleEach);
				}
			}
			catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		private void btnShowPhase_Click(System.Object sender, System.EventArgs e)
		{
			ShowPhase();
		}

		private void mnuShowSingle_Click(System.Object sender, System.EventArgs e)
		{
			ShowSinglePhase(pLitUi.g_AutoScaleEach);
		}

		/// <summary>
		/// Same guards as ShowAmplitude; the caller decides whether to autoscale. The menu handler
		/// passes pLitUi.g_AutoScaleEach.
		/// </summary>
		public void ShowSinglePhase(bool scaleEachImage_)
		{
			try {
				if (!pLitUi.g_ImageInEachBin) { uUtility.ShowInfoMessage("The single phase image cannot be created because an inadequate number of test images have been accepted.", "Show Single Phase Image"); return; }
				if (uSeq.g_IsPlaying) { uUtility.ShowInfoMessage("The single phase image cannot be shown while playing an image sequence.", "Show Single Phase Image"); return; }
				createAndShowSinglePhase();
				if (scaleEachImage_) pLitUi.AutoScale();
				if (pLitUi.g_OverlayShow) CreateLitMergeOverlay(false);
			}
			catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		private void mnuShowCycleImage_Click(System.Object sender, System.EventArgs e)
		{
			showCycleImage(pLitUi.g_AutoScaleEach);
		}

		private void showCycleImage(bool scaleEachImage_)
		{
			try {
				if (!pLitUi.g_ImageInEachBin) { uUtility.ShowInfoMessage("The cycle image cannot be created because an inadequate number of test images have been accepted.", "Show Cycle Image"); return; }
				if (uSeq.g_IsPlaying) { uUtility.ShowInfoMessage("The cycle image cannot be shown while playing an image sequence.", "Show Cycle Image"); return; }
				// The trackbar position is one-based, while the cycle image index is zero-based.
				// For example, position 1 builds the image at index 0.
				CreateAndShowCycleImage(trbCycleImage.Value - 1);
				if (scaleEachImage_) pLitUi.AutoScale();
				if (pLitUi.g_OverlayShow && pLitUi.g_ImageInEachBin) CreateLitMergeOverlay(false);
			}
			catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		private void mnuTransferSequence_Click(System.Object sender, System.EventArgs e)
		{
			if (!pLitUi.g_ImageInEachBin) { uUtility.ShowInfoMessage("The cycle sequence cannot be created because an inadequate number of test images have been accepted.", "Transfer Cycle Sequence"); return; }
			if (uImage.g_Capturing) { uUtility.ShowInfoMessage("The cycle sequence cannot be transferred while capturing images.", "Transfer Cycle Sequence"); return; }
			if (uSeq.g_IsPlaying) { uUtility.ShowInfoMessage("The cycle sequence cannot be transferred while playing an image sequence.", "Transfer Cycle Sequence"); return; }
			// The cycle sequence is built only when the user picks OK; the second button is the
			// default, so pressing Enter cancels.
			if ((pMsgBox.ShowformInvoke("It may take a few seconds to transform the cycle sequence to an image sequence.\r\n\nAre you sure you want to continue?", "Transfer Cycle Sequence", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.info, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)) createCycleSequence();
		}

		private void mnuTransferImage_Click(System.Object sender, System.EventArgs e)
		{
			// Either a created or an opened lock-in image is enough to allow the transfer.
			if (!pLitUi.g_LockinImageCreated && !pLitUi.g_LockinImageOpened) { uUtility.ShowInfoMessage("A Lock-in Thermography image has not been created or opened.", "Transfer Lock-in Thermography Image"); return; }
			if (uImage.g_Capturing) { uUtility.ShowInfoMessage("The Lock-in Thermography image cannot be transferred while capturing images.", "Transfer Lock-in Thermography Image"); return; }
			if (uSeq.g_IsPlaying) { uUtility.ShowInfoMessage("The Lock-in Thermography image cannot be transferred while playing an image sequence.", "Transfer Lock-in Thermography Image"); return; }
			// Subtract mode is switched on and the reference buffer is cleared to uCal.g_16Bit0,
			// then the absolute buffer gets the displayed lock-in image. The main image is then
			// reprocessed from these buffers without a capture.
			uImage.Set_SubtractMode(uImage.E_SubtractMode.on);
			MIL.MbufCopy(pLitUi.g_milDispImageU16, uImage.g_milAbsU16);
			MIL.MbufClear(uImage.g_milRefU16, uCal.g_16Bit0);
			if (!uImage.g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, true, false);
		}

		private void mnuTransferOverlayAsImage_Click(object sender, System.EventArgs e)
		{

			if (!pLitUi.g_ImageInEachBin) { uUtility.ShowInfoMessage("The overlay image cannot be created because an inadequate number of test images have been accepted.", "Transfer Overlay Image"); return; }
			if (uImage.g_Capturing) { uUtility.ShowInfoMessage("The overlay image cannot be transferred while capturing images.", "Transfer Overlay Image"); return; }
			if (uSeq.g_IsPlaying) { uUtility.ShowInfoMessage("The overlay image cannot be transferred while playing an image sequence.", "Transfer Overlay Image"); return; }
			// Rebuilds the thermal average only when it is stale. Both branches copy the average
			// into the absolute buffer.
			if (pLitUi.g_ThermAvgImageNeedsUpdated) {
				pLitUi.CreateThermalAvgImage();
				MIL.MbufCopy(pLitUi.g_milThermAvgU16, uImage.g_milAbsU16);
			}
			else {
				MIL.MbufCopy(pLitUi.g_milThermAvgU16, uImage.g_milAbsU16);
			}
			// Reprocesses the main image from the copied thermal average without capturing a new
			// frame.
			if (!uImage.g_Capturing) uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, true, false);
		}
		private void mnuTransferOverlayAsOverlay_Click(System.Object sender, System.EventArgs e)
		{

			if (!pLitUi.g_ImageInEachBin) { uUtility.ShowInfoMessage("The overlay image cannot be created because an inadequate number of test images have been accepted.", "Transfer Overlay Image"); return; }
			// The average is refreshed before the overlay, so when both are stale the overlay step
			// runs after the average has been rebuilt.
			if (pLitUi.g_ThermAvgImageNeedsUpdated) pLitUi.CreateThermalAvgImage();
			if (pLitUi.g_ThermAvgOverlayNeedsUpdated) pLitUi.CreateThermalAvgImageOverlay(false, false);
			pOverUi.TransferLitThermalOverlayAsOverlay();
		}

		private void mnuDefectDepth_Click(object sender, System.EventArgs e)
		{
			pLitDepth.Showform(uMain.VUi);
		}

		/// <summary>
		/// Delegates to the menu handler with null sender and event args; that handler uses
		/// neither.
		/// </summary>
		private void btnDefectDepth_Click(object sender, System.EventArgs e)
		{
			mnuDefectDepth_Click(null, null);
		}

		/// <summary>
		/// Each help handler opens a topic, or an anchor within lit_ui.html, in the shared help
		/// file, with this form as parent.
		/// </summary>
		private void mnuHelpOverview_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit.html");
		}

		private void mnuHelpWindow_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html");
		}

		private void mnuHelpTestingSetup_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_testing_setup.html");
		}

		private void mnuHelpTestingPerformTest_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_testing.html");
		}

		private void mnuFileHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#file");
		}

		private void mnuShowHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#show");
		}

		private void mnuTransferHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#transfer");
		}

		private void mnuSetupHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#setup");
		}

		/// <summary>
		/// The toolbar file and setup help buttons open the same anchors as the matching menu
		/// items.
		/// </summary>
		private void btnFileHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#file");
		}

		private void btnSetupHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#setup");
		}

		private void btnZoomHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#zoom");
		}

		private void btnPaletteHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#colorpalette");
		}

		private void btnTestingHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#testing");
		}

		private void btnTestInfoHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#testinfo");
		}

		private void btnUpdateHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#update");
		}

		private void btnThermalOverlayHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#thermaloverlay");
		}

		private void btnCycleSeqHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#cycleSequence");
		}

		private void btnSinglePhaseHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#singlephaseimage");
		}

		private void btnCursorInfoHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#cursorinfo");
		}

		private void btnRegToolsHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#regiontools");
		}

		private void btnStatusHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_ui.html#status");
		}
		
		/// <summary>
		/// The context-menu items reuse the menu and slider handlers and pass them a null sender
		/// and event args.
		/// </summary>
		private void cmsOpenTest_Click(object sender, System.EventArgs e)
		{
			mnuOpenTest_Click(null, null);
		}

		private void cmsSaveTest_Click(object sender, System.EventArgs e)
		{
			mnuSaveTest_Click(null, null);
		}

		private void cmsAutoScale_Click(object sender, System.EventArgs e)
		{
			btnSliderAuto_Click(null, null);
		}

		/// <summary>
		/// The range is set before drawing so the scale is drawn against the new minimum and
		/// maximum.
		/// </summary>
		public void IDrawPaletteScale(double scaleMin_, double scaleMax_)
		{
			p_PaletteScale.SetRange(scaleMin_, scaleMax_);
			p_PaletteScale.DrawScale(picPaletteScale, 2, true,  9, false);
		}

		public void IDrawSliderScale(double scaleMin_, double scaleMax_)
		{
			p_SliderScale.SetRange(scaleMin_, scaleMax_);
			p_SliderScale.DrawScale(picSliderScale, 2, true, 4, true);
		}

		/// <summary>
		/// Does nothing until the slider scale reports an initialized range, so the marker is only
		/// placed on a scale that has one.
		/// </summary>
		public void IMoveSliderHiValue(double newValue_)
		{
			if (p_SliderScale.RangeInitialized)
				p_SliderScale.MoveSliderHiValue(picSliderHi, picSliderScale, newValue_);
		}

		public void IMoveSliderLowValue(double newValue_)
		{
			if (p_SliderScale.RangeInitialized)
				p_SliderScale.MoveSliderLowValue(picSliderLow, picSliderScale, newValue_);
		}

		/// <summary>
		/// Write-only properties like this let other modules set control state without reaching
		/// into the form's fields.
		/// </summary>
		public bool ImnuLitAdvSaveExp_Checked {
			set { mnuAdvSaveExp.Checked = value; }
		}

		public bool IbtnTestSetup_Checked {
			// Keeps the toolbar button and the matching menu item checked together.
			set { btnTestSetup.Checked = value; mnuTestSetup.Checked = value; }
		}

		public bool IbtnLockinRelays_Checked {
			set { btnLockinRelays.Checked = value; mnuLockinRelays.Checked = value; }
		}

		public bool IbtnInst_Checked {
			set { btnInst.Checked = value; mnuInst.Checked = value; }
		}

		public bool IbtnAdvancedSettings_Checked {
			set { btnAdvancedSettings.Checked = value; mnuAdvancedSettings.Checked = value; }
		}

		public bool ImnuShowPhase_Checked {
			set { mnuShowPhase.Checked = value; }
		}

		public bool ImnuDefectDepth_Checked {
			set { mnuDefectDepth.Checked = value; }
		}

		/// <summary>
		/// Reads the range last given to the slider scale.
		/// </summary>
		public double ISliderScale_RangeMin {
			get { return p_SliderScale.RangeMin; }
		}

		public double ISliderScale_RangeMax {
			get { return p_SliderScale.RangeMax; }
		}

		/// <summary>
		/// The flag is true only while the assignment runs, and the catch clears it if the
		/// assignment throws. Lowering Maximum below the current Value makes NumericUpDown pull
		/// Value down to it, which happens while the flag is still set.
		/// </summary>
		public decimal InudSliderMax_Maximum {
			set { try
				{
				p_nudValueChangedByCode = true;
				nudSliderMax.Maximum = value;
				p_nudValueChangedByCode = false;
				}
				catch {
					p_nudValueChangedByCode = false;
				}
				}
		}

		public decimal InudSliderMax_Minimum {
			set { try
				{
				p_nudValueChangedByCode = true;
				nudSliderMax.Minimum = value;
				p_nudValueChangedByCode = false;
				}
				catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// NumericUpDown throws when Value lies outside Minimum to Maximum. The catch swallows
		/// that, so an out-of-range value leaves the control unchanged without any message. Set the
		/// limits before the value.
		/// </summary>
		public decimal InudSliderMax_Value {
			set { try
			{
				p_nudValueChangedByCode = true;
				nudSliderMax.Value = value;
				p_nudValueChangedByCode = false;
				}
				catch {
					p_nudValueChangedByCode = false;
				}
				}
		}

		/// <summary>
		/// Same flag pattern as the nudSliderMax setters, applied to the lower-limit control.
		/// </summary>
		public decimal InudSliderMin_Maximum {
			set { try
				{
				p_nudValueChangedByCode = true;
				nudSliderMin.Maximum = value;
				p_nudValueChangedByCode = false;
			}
				catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudSliderMin_Minimum {
			set { try
				{
				p_nudValueChangedByCode = true;
				nudSliderMin.Minimum = value;
				p_nudValueChangedByCode = false;
				}
				catch {
					p_nudValueChangedByCode = false;
				}
				}
		}

		public decimal InudSliderMin_Value {
			set { try
			{
				p_nudValueChangedByCode = true;
				nudSliderMin.Value = value;
				p_nudValueChangedByCode = false;
				}
				catch {
					p_nudValueChangedByCode = false;
				}
				}
		}

		public string IlblSliderMinDefault_Text {
			set { lblSliderMinDefault.Text = value; }
		}

		public string IlblSliderMaxDefault_Text {
			set { lblSliderMaxDefault.Text = value; }
		}

		/// <summary>
		/// The previous image is disposed before the new one is assigned, so the control takes
		/// ownership of the passed Image. No caller may use an image after passing in its
		/// replacement.
		/// </summary>
		public Image IpicPalette_Image {
			set { if (picPalette.Image != null) picPalette.Image.Dispose(); picPalette.Image = value; }
		}

		public int IpicPalette_Width {
			get { return picPalette.Width; }
		}

		public int IpicPalette_Height {
			get { return picPalette.Height; }
		}

		/// <summary>
		/// The progress bar throws when Value falls outside Minimum to Maximum, and these setters
		/// do not catch it. Set the limits before the value.
		/// </summary>
		public int IproFilledBins_Maximum {
			set { proFilledBins.Maximum = value; }
		}

		public int IproFilledBins_Minimum {
			set { proFilledBins.Minimum = value; }
		}

		public string IlblFilledBins_Text {
			set { lblFilledBins.Text = value; }
		}

		public int IproFilledBins_Value {
			set { proFilledBins.Value = value; }
		}

		public bool IchkUpdatePhase_Checked {
			set { chkUpdatePhase.Checked = value; }
		}

		/// <summary>
		/// Checks at most one of the two radio buttons. For example, single checks radUpdateSingle
		/// and unchecks radUpdateAmplitude, and a value matching neither leaves both unchecked.
		/// </summary>
		public pLitUi.E_UpdateImage IUpdateImage {
			set {
				radUpdateSingle.Checked = (value == pLitUi.E_UpdateImage.single);
				radUpdateAmplitude.Checked = (value == pLitUi.E_UpdateImage.amplitude);
			}
		}

		public bool IradUpdateAmplitude_Checked {
			set { radUpdateAmplitude.Checked = value; }
		}

		/// <summary>
		/// TrackBar throws when Value is outside its Minimum to Maximum. The catch clears the flag
		/// and drops the value, leaving the trackbar where it was.
		/// </summary>
		public int ItrbSinglePhaseAngle_Value {
			set { try
			{
				p_trbSeqChangedByCode = true;
				trbSinglePhaseAngle.Value = value;
				p_trbSeqChangedByCode = false;
				}
				catch {
					p_trbSeqChangedByCode = false;
				}
			}
		}

		public string IlblSinglePhaseAngle_Text {
			set { lblSinglePhaseAngle.Text = value; }
		}

		/// <summary>
		/// Returns the one-based trackbar position; showCycleImage subtracts one to get the cycle
		/// image index.
		/// </summary>
		public int ItrbCycleImage_Value {
			get { return trbCycleImage.Value; }
		}

		public bool IbtnRegColorBlack_Checked {
			set { btnRegColorBlack.Checked = value; }
		}

		public bool IbtnShowScaleLegend_Checked {
			set { btnShowScaleLegend.Checked = value; }
		}

		public bool IbtnShowCenter_Checked {
			set { btnShowCenter.Checked = value; }
		}

		public bool IbtnMeasure_Checked {
			set { btnMeasure.Checked = value; }
		}

		public bool IradTransferMain_Checked {
			set { radTransferMain.Checked = value; }
		}

		public bool IradTransferPhase_Checked {
			set { radTransferPhase.Checked = value; }
		}

		public string IlblCursorTempDeg_Text {
			set { lblCursorTempDeg.Text = value; }
		}

		public string IlblTempMaxDeg_Text {
			set { lblTempMaxDeg.Text = value; }
		}

		public string IlblTempMinDeg_Text {
			set { lblTempMinDeg.Text = value; }
		}

		public string IlblTempMeanDeg_Text {
			set { lblTempMeanDeg.Text = value; }
		}

		public string IlblResolution_Text {
			set { lblResolution.Text = value; }
		}

		/// <summary>
		/// The display panel's position and size are read-only to other modules.
		/// </summary>
		public int IpanDisplay_Left {
			get { return panDisplay.Left; }
		}

		public int IpanDisplay_Top {
			get { return panDisplay.Top; }
		}

		public int IpanDisplay_Width {
			get { return panDisplay.Width; }
		}

		public int IpanDisplay_Height {
			get { return panDisplay.Height; }
		}

		public bool IchkOverlayShow_Checked {
			set { chkOverlayShow.Checked = value; }
		}

		public bool IchkOverlayContrast_Checked {
			set { chkOverlayContrast.Checked = value; }
		}

		public bool IchkOverlayPic_Checked {
			set { chkOverlayPic.Checked = value; }
		}

		public string IlblOverlayRange_Text {
			set { lblOverlayRange.Text = value; }
		}

		/// <summary>
		/// Uses the same flag as the single-phase angle trackbar, so both trackbars share one
		/// "changed by code" state.
		/// </summary>
		public int ItrbOverlayRange_Value {
			set { try
			{
				p_trbSeqChangedByCode = true;
				trbOverlayRange.Value = value;
				p_trbSeqChangedByCode = false;
				}
				catch {
					p_trbSeqChangedByCode = false;
				}
				}
		}

		/// <summary>
		/// The menu item and the toolbar button for large image size are kept checked together.
		/// </summary>
		public bool ImnuLargeImageSize_Checked {
			set { mnuLargeImageSize.Checked = value; btnLargeImageSize.Checked = value; }
		}

		public bool IchkAutoScaleEach_Checked {
			set { chkAutoScaleEach.Checked = value; }
		}

		public bool IchkScalePalToRegion_Checked {
			set { chkScalePalToRegion.Checked = value; }
		}

		/// <summary>
		/// Plain text setters for the test file details and electrical readings; they set the label
		/// text and nothing else.
		/// </summary>
		public string IlblTestFileTitle_Text {
			set { lblTestFileTitle.Text = value; }
		}

		public string IlblTestFileDate_Text {
			set { lblTestFileDate.Text = value; }
		}

		public string IlblCurrent_Text {
			set { lblCurrent.Text = value; }
		}

		public string IlblVoltage_Text {
			set { lblVoltage.Text = value; }
		}

		public string IlblPower_Text {
			set { lblPower.Text = value; }
		}

		public string IlblResistance_Text {
			set { lblResistance.Text = value; }
		}

		#endregion
	}
}
