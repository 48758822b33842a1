/*
 * Handles the main form's image-sequence buttons (record, append, remove, crop, reduce, help), the
 * palette-type buttons and the temperature range sliders. The record handler runs a chain of
 * checks, and each failed check shows a message and returns before the sequence state is touched.
 * The slider handlers convert between display units and Celsius through uUtility, and pick the
 * paired limit or span from the current subtract mode and, when the TMC window is loaded, its
 * selected tab. They pass the pair to CheckAndAssignSliderMinMaxValues, redraw the scale only when
 * CheckAndExpandSliderScaleRange reports a change, and then redraw the slider positions. The
 * ValueChanged handlers share the p_nudValueChangedByCode flag, and each drag handler relies on
 * the Y stored by its MouseDown handler.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using CustomPanel;
using CustomToolStrip;
using CustomMenuStrip;
using MccDaq;
using NationalInstruments;
using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;
using NationalInstruments.Analysis.Math;
using NationalInstruments.Visa;
using Matrox.MatroxImagingLibrary;
using FTD3XX_NET;


namespace Ixromex.nvUi
{
    public partial class vUi : Form
    {
		/// <summary>
		/// Toggles recording, because the last step passes the opposite of g_IsRecording. All
		/// checks run before that step on both start and stop, since nothing tests g_IsRecording
		/// first, and the first failing check ends the handler with a message.
		/// </summary>
		private void btnSeqRecord_Click(System.Object sender, System.EventArgs e)
		{
            // Declare procedure variables.
            bool upperLimFlag = false;
            // upperLimFlag is set only by the relay loop below, where it means at least one
            // sequence relay is selected.
            int i = 0;
            // This is computed only inside the instrument-enabled branch and is tested only for
            // the 2230 series.
            bool oneChanEnabledNotCycled = false;

			// Don't allow recording while using the instrument or recording during capture.
			if (nuUtility.uUtility.IsInstrumentInUse(true, "An image sequence cannot be recorded", "Record Image Sequence", true, true, true, false, true))
			{
				return;
			}

			// Recording takes frames from a live capture, so it is refused when capture is not
			// running.
			if (!nuImage.uImage.g_Capturing)
			{
				nuUtility.uUtility.ShowInfoMessage("An image sequence can only be recorded while capturing images.", "Record Image Sequence");
				return;
			}

            if (nuSeq.uSeq.g_IsPlaying)
            {
                nuUtility.uUtility.ShowInfoMessage("An image sequence cannot be recorded while playing a sequence.", "Record Image Sequence");
                return;
            }

			// Don't allow recording if the interlock (if checked) indicates a Door/Lid is open, or
			// if no channel is enabled and not cycled.
			if (npInstUi.pInstUi.g_EnableInst)
			{
				// The instrument checks run in a fixed order: window loaded, session open, no
				// reopen pending, no setup pending. The first one that fails is the only message
				// the user sees.
				if (!npInstUi.pInstUi.g_FLoaded)
				{
					nuUtility.uUtility.ShowInfoMessage("The instrument is enabled and the instrument window must be open to start a sequence test.", "Start Sequence Test");
					return;
				}

				if (!npInstUi.pInstUi.g_SessionOpen)
				{
					nuUtility.uUtility.ShowInfoMessage("The instrument is enabled but has not been initialized.", "Start Sequence Test");
					return;
				}

                if (npInstUi.pInstUi.g_OpenRequired)
                {
                    nuUtility.uUtility.ShowInfoMessage("The instrument has changed and a connection to the instrument must be opened to start a test.", "Start Sequence Test");
                    return;
                }

                if (npInstUi.pInstUi.g_SetupRequired)
                {
                    nuUtility.uUtility.ShowInfoMessage("One or more instrument settings has been changed and the Setup Instrument button must be clicked.", "Start Sequence Test");
                    return;
                }

				// The interlock is read only when the user setting asks for it and the instrument
				// reports support; otherwise the door state is not checked at all.
				if (npInstSettings.pInstSettings.g_InterlockCheck && npInstUi.pInstUi.g_InterlockSupported)
				{
					// The success and state flags tested right below are checked only after this
					// read command has been sent, so the command must come first.
					npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.readInterlock, false, 0d);

					if (npInstUi.pInstUi.g_InterlockReadSuccess)
					{
						// In this code a g_InterlockTripped of false is what is reported to the
						// user as an open interlock.
						if (!npInstUi.pInstUi.g_InterlockTripped)
						{
							nuUtility.uUtility.ShowInfoMessage("The interlock is open, please shut the enclosure doors and try again.", "Start Sequence Test");
							return;
						}
					}
					else
					{
						// A failed read blocks recording, the same as an open interlock.
						nuUtility.uUtility.ShowInfoMessage("The interlock state could not be read from the instrument.", "Start Sequence Test");
						return;
					}
				}

				// Determine if at least one channel is enabled and not cycled.
				oneChanEnabledNotCycled = (npInstChannels.pInstChannels.g_ChanEnable[0] && !npInstChannels.pInstChannels.g_ChanCycle[0]) || (npInstChannels.pInstChannels.g_ChanEnable[1] && !npInstChannels.pInstChannels.g_ChanCycle[1]) || (npInstChannels.pInstChannels.g_ChanEnable[2] && !npInstChannels.pInstChannels.g_ChanCycle[2]);

				// Only 2230 series instruments need a channel that is enabled and not cycled.
				// Other series skip this check.
				if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230 && !oneChanEnabledNotCycled)
				{
					// This rejection applies only to the 2230 series, and only when each of
					// channels 0 to 2 is either disabled or cycled.
					nuUtility.uUtility.ShowInfoMessage("At least one channel must be enabled and not cycled in order to start a test.", "Start Sequence Test");
					return;
				}
			}
			else if (npRelay.pRelay.g_EnableAllRelays_Seq)
			{
                // Check if any of the relays are selected.
				for (i = 0; i < 8; i++)
				{
					// Only the eight sequence relay flags are scanned, and the loop stops at the
					// first selected one.
					if (npRelay.pRelay.g_EnableRelay_Seq[i])
					{
						upperLimFlag = true;
						break;
					}
				}

				// If any of the relays are selected and the DIO device is not initialized alert the user of a problem.
				if (upperLimFlag && !npRelay.pRelay.IsDeviceInitialized(npRelay.pRelay.E_TestType.seq))
				{
					// The user is asked to connect the device only when a relay is selected and
					// the device is not initialized. On OK the device is initialized and checked
					// again; on Cancel no return happens here, so the toggle below still runs.
					if (npMsgBox.pMsgBox.ShowformInvoke("The relay device has not been initialized. \r\n" + "\n" + "Make sure the relay device is securely connected to the computer and then click OK to initialize the selected relay device", "Start Sequence Test", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button1, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == npMsgBox.pMsgBox.E_Return.ok)
					{
						npRelay.pRelay.InitializeSelectedDevice(npRelay.pRelay.E_TestType.seq);

						// The second check catches an initialization that did not take, and it
						// stops recording with a message.
						if (!npRelay.pRelay.IsDeviceInitialized(npRelay.pRelay.E_TestType.seq))
						{
							nuUtility.uUtility.ShowInfoMessage("The relay device could not be initialized.", "Start Sequence Test");
							return;
						}
					}
				}
			}

            // Record the test sequence.
            nuSeq.uSeq.Set_SeqButton(nuSeq.uSeq.E_SeqButton.record, !nuSeq.uSeq.g_IsRecording);
		}

		/// <summary>
		/// Append toggles on each click by passing the inverse of g_Append, with no capture or
		/// playback checks.
		/// </summary>
		private void btnSeqAppend_Click(System.Object sender, System.EventArgs e)
		{
			nuSeq.uSeq.Set_SeqButton(nuSeq.uSeq.E_SeqButton.append, !nuSeq.uSeq.g_Append);
		}

		/// <summary>
		/// Removes one image only when more than two remain, so a sequence never drops below two
		/// images this way. For example, with 3 images removal is allowed and leaves 2; with 2 it
		/// is refused.
		/// </summary>
		private void btnSeqRemoveImage_Click(System.Object sender, System.EventArgs e)
		{
			// At least two images are required in a sequence as required by the play functions.
			if (nuSeq.uSeq.List_milSeqU16.Count <= 2)
			{
				nuUtility.uUtility.ShowInfoMessage("There must be at least two images in a sequence.", "Remove Sequence Image");
				return;
			}

			if (nuImage.uImage.g_Capturing)
			{
				nuUtility.uUtility.ShowInfoMessage("A sequence image cannot be removed while capturing images.", "Remove Sequence Image");
				return;
			}

            if (nuSeq.uSeq.g_IsPlaying)
            {
                nuUtility.uUtility.ShowInfoMessage("A sequence image cannot be removed while playing a sequence.", "Remove Sequence Image");
                return;
            }

			// The second argument is false because removal is an action, not an on/off state like
			// record or append.
			nuSeq.uSeq.Set_SeqButton(nuSeq.uSeq.E_SeqButton.removeImage, false);
		}

		/// <summary>
		/// Clearing is refused when the list is empty, while recording or while playing, and each
		/// case gets its own message.
		/// </summary>
		private void btnSeqRemoveAll_Click(System.Object sender, System.EventArgs e)
		{
			// choice starts as cancel, so when there is only one image and no prompt is shown, the
			// test below depends only on the count.
			npMsgBox.pMsgBox.E_Return choice = npMsgBox.pMsgBox.E_Return.cancel;

			if (nuSeq.uSeq.List_milSeqU16.Count == 0)
			{
				nuUtility.uUtility.ShowInfoMessage("There are no sequence images.", "Remove All Sequence Images");
			}
			else if (nuSeq.uSeq.g_IsRecording)
			{
				nuUtility.uUtility.ShowInfoMessage("An image sequence cannot be removed while recording a sequence.", "Remove All Sequence Images");
			}

            else if (nuSeq.uSeq.g_IsPlaying)
            {
                nuUtility.uUtility.ShowInfoMessage("An image sequence cannot be removed while playing a sequence.", "Remove All Sequence Images");
            }
			
			else
			{
				if (nuSeq.uSeq.List_milSeqU16.Count > 1)
				{
					// The confirmation uses the second button as the default, so pressing Enter
					// does not confirm by accident.
					choice = npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to remove all images from the image sequence?", "Clear Sequence", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg);
				}
				// If there is only one image in the sequence (highlighted image) just remove the image without asking.
				if (nuSeq.uSeq.List_milSeqU16.Count == 1 || (Int32)choice == (Int32)npMsgBox.pMsgBox.E_Return.ok)
				{
					nuSeq.uSeq.Set_SeqButton(nuSeq.uSeq.E_SeqButton.removeAll, false);
				}
			}
		}

		private void btnSeqCropLeft_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// true crops the left side of the sequence and false the right.
			nuSeq.uSeq.CropSequence(true);
		}

		private void btnSeqCropRight_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			nuSeq.uSeq.CropSequence(false);
		}

		private void btnSeqReduce_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			nuSeq.uSeq.ReduceSequenceSize();
		}

		private void btnSeqHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Opens the compiled help file at the sequence creation topic, with this form as the
			// parent.
			Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "sequence_create.html");
		}

		#region Define color palettes

		private void btnSpectrum_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Each palette button stores its palette type through SetIni_PaletteType and then
			// redraws the slider positions, so the color bar shows the new palette.
			nuPalette.uPalette.SetIni_PaletteType(nuPalette.uPalette.E_PaletteType.spectrum, false, true);
            nuPalette.uPalette.DrawCurrentSliderPositions();
		}

		private void btnTemperature_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			nuPalette.uPalette.SetIni_PaletteType(nuPalette.uPalette.E_PaletteType.temperature, false, true);
            nuPalette.uPalette.DrawCurrentSliderPositions();
		}

		private void btnGray_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			nuPalette.uPalette.SetIni_PaletteType(nuPalette.uPalette.E_PaletteType.gray, false, true);
            nuPalette.uPalette.DrawCurrentSliderPositions();
		}

		#endregion

		#region Define range slider controls

		private void btnSliderAuto_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Auto scale is handled entirely inside uPalette.
			nuPalette.uPalette.AutoScale();
		}

		private void btnSliderFineAdjust_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Narrows the scale range first, then redraws the scale in display units, then the
			// positions, and finally moves both markers to their current values on the new scale.
			nuPalette.uPalette.ZoomInSliderRange();

			// The scale limits are kept in Celsius and converted to the current units only for
			// drawing.
			IDrawSliderScale(nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMinC), nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMaxC));
            nuPalette.uPalette.DrawCurrentSliderPositions();
			IMoveSliderHiValue(p_SliderScale.SliderHiVal);
			IMoveSliderLowValue(p_SliderScale.SliderLowVal);
		}

		private void btnSliderCourseAdjust_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Widens the scale range, then redraws the scale and moves both markers to their
			// values on it.
			nuPalette.uPalette.ZoomOutSliderRange();

			IDrawSliderScale(nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMinC), nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMaxC));
			IMoveSliderHiValue(p_SliderScale.SliderHiVal);
			IMoveSliderLowValue(p_SliderScale.SliderLowVal);
		}

		#endregion

		#region Define palette auto scale controls

		private void chkAutoScaleEach_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Each checkbox Click flips the stored setting by passing the inverse of the uPalette
			// flag, rather than reading the checkbox's own Checked state.
			nuPalette.uPalette.SetIni_AutoScaleEach(!nuPalette.uPalette.g_AutoScaleEach);
		}

		private void chkScaleToRegion_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			nuPalette.uPalette.SetIni_ScaleToRegion(!nuPalette.uPalette.g_ScaleToRegion);
		}

		private void chkMoveTogether_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			nuPalette.uPalette.SetIni_MoveTogether(!nuPalette.uPalette.g_MoveTogether);
		}

		#endregion

		#region Define max/min slider controls

		/// <summary>
		/// Steps the max box by exactly one Increment for each wheel event, whatever the size of
		/// Delta. A step that would pass Minimum or Maximum is skipped, not clamped. For example,
		/// with Minimum 0, Increment 1 and Value 0.5, scrolling down leaves 0.5.
		/// </summary>
		private void nudSliderMax_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					// Roll the mouse wheel forward (Down)
					if (nudSliderMax.Value >= (nudSliderMax.Minimum + nudSliderMax.Increment))
					{
						// Setting Value raises ValueChanged, which reaches processSliderMaxChange
						// unless p_nudValueChangedByCode is set.
						nudSliderMax.Value = nudSliderMax.Value - nudSliderMax.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					// Roll the mouse wheel backwards (Up)
					if (nudSliderMax.Value <= (nudSliderMax.Maximum - nudSliderMax.Increment))
					{
						nudSliderMax.Value = nudSliderMax.Value + nudSliderMax.Increment;
					}
				}
				((HandledMouseEventArgs)eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
				npException.pException.ProcessException(excep, true);
			}
		}

		private void nudSliderMax_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				// Code that sets the box sets this flag first, so updates pushed from the palette
				// do not loop back into a new assignment.
				if (p_nudValueChangedByCode)
				{
					return;
				}
				processSliderMaxChange();
			}
			catch (System.Exception excep)
			{
				npException.pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Converts the max box value to Celsius, pairs it with the current min for the active
		/// mode, and passes the pair to uPalette with the max slider as the one that moved. The
		/// scale is redrawn only if its range had to grow, and the slider positions are redrawn
		/// afterwards.
		/// </summary>
		private void processSliderMaxChange()
		{
			// Set the new Max value.
			double maxC = 0.0;
			double minC = 0.0;

			try
			{
				// The box shows the current temperature units, while uPalette works in Celsius.
				maxC = nuUtility.uUtility.CurrUnitsToMetric_Temp((double)nudSliderMax.Value);

				// Before checking the new value, get only the appropriate Min for the current mode.
				if (nuImage.uImage.g_SubMode == nuImage.uImage.E_SubtractMode.off)
				{
					// With subtraction off, the absolute-image min is the pair for the new max.
					minC = nuPalette.uPalette.g_AbsMinC;
				}
				else if (npTmcUi.pTmcUi.g_FLoaded)
				{
					// The TMC test-results tab uses its own results range. Any other tab, or no
					// TMC window, uses the subtract range.
					if (npTmcUi.pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(npTmcUi.pTmcUi.E_TmcUiTab.testResults))
					{
						minC = nuPalette.uPalette.g_McResultsMinC;
					}
					else
					{
						minC = nuPalette.uPalette.g_SubMinC;
					}
				}
				else
				{
					minC = nuPalette.uPalette.g_SubMinC;
				}

				// Check the max/min and make sure the data is positive and min >= max
				nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(minC, maxC, nuPalette.uPalette.E_Slider.max, false);

				// A true result means the new value fell outside the drawn scale and the range was
				// widened, so the scale must be redrawn before the positions.
				if (nuPalette.uPalette.CheckAndExpandSliderScaleRange())
				{
					IDrawSliderScale(nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMinC), nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMaxC));
				}

                nuPalette.uPalette.DrawCurrentSliderPositions();
			}
			catch (System.Exception excep)
			{
				npException.pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// The same one-Increment wheel stepping as the max box, with the same handling of bounds
		/// and Handled.
		/// </summary>
		private void nudSliderMin_MouseWheel(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.Delta < 0)
				{
					// Roll the mouse wheel forward (Down)
					if (nudSliderMin.Value >= (nudSliderMin.Minimum + nudSliderMin.Increment))
					{
						nudSliderMin.Value = nudSliderMin.Value - nudSliderMin.Increment;
					}
				}
				else if (eventArgs.Delta > 0)
				{
					// Roll the mouse wheel backwards (Up)
					if (nudSliderMin.Value <= (nudSliderMin.Maximum - nudSliderMin.Increment))
					{
						nudSliderMin.Value = nudSliderMin.Value + nudSliderMin.Increment;
					}
				}
				((HandledMouseEventArgs)eventArgs).Handled = true;
			}
			catch (System.Exception excep)
			{
				npException.pException.ProcessException(excep, true);
			}
		}

		private void nudSliderMin_ValueChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				// This is the same guard as the max box, so values set by code do not re-enter
				// processSliderMinChange.
				if (p_nudValueChangedByCode)
				{
					return;
				}
				processSliderMinChange();
			}
			catch (System.Exception excep)
			{
				npException.pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Mirrors processSliderMaxChange: the new min is converted to Celsius and paired with the
		/// max for the active mode, and the min slider is passed as the one that moved.
		/// </summary>
		private void processSliderMinChange()
		{
			// Set the new Min value.
			double minC = 0.0;
			double maxC = 0.0;
			try
			{
					minC = nuUtility.uUtility.CurrUnitsToMetric_Temp((double)nudSliderMin.Value);

					// Before checking the new value, get only the appropriate Max for the current mode.
					if (nuImage.uImage.g_SubMode == nuImage.uImage.E_SubtractMode.off)
					{
						// With subtraction off, the absolute-image max is the pair for the new
						// min.
						maxC = nuPalette.uPalette.g_AbsMaxC;
					}
					else if (npTmcUi.pTmcUi.g_FLoaded)
					{
						// The TMC test-results tab has its own max; other tabs, or a closed TMC
						// window, use the subtract max.
						if (npTmcUi.pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(npTmcUi.pTmcUi.E_TmcUiTab.testResults))
						{
							maxC = nuPalette.uPalette.g_McResultsMaxC;
						}
						else
						{
							maxC = nuPalette.uPalette.g_SubMaxC;
						}
					}
					else
					{
						maxC = nuPalette.uPalette.g_SubMaxC;
					}

					// Check the max/min and make sure the data is positive and min >= max
					nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(minC, maxC, nuPalette.uPalette.E_Slider.min, false);

					// The scale is redrawn only when the min forced the range to widen.
					if (nuPalette.uPalette.CheckAndExpandSliderScaleRange())
					{
						IDrawSliderScale(nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMinC), nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMaxC));
					}

                    nuPalette.uPalette.DrawCurrentSliderPositions();
			}
			catch (System.Exception excep)
			{
				npException.pException.ProcessException(excep, true);
			}
		}

		private void btnSetSliderDefaults_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
                // The defaults are overwritten only after the user confirms, and the confirmation
                // uses the second button as the default.
                if (npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to set the palette default max and min values?", "Set Palette Defaults", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == npMsgBox.pMsgBox.E_Return.ok)
                {
                    nuPalette.uPalette.Set_SetSliderDefaults();
                    // The default labels are refreshed after saving so they show the values just
                    // stored.
                    nuPalette.uPalette.UpdateDefaultMaxMinLabels();
                }
			}
			catch (System.Exception excep)
			{
				npException.pException.ProcessException(excep, true);
			}
		}

		private void btnRestoreSliderDefaults_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
            RestoreSliderDefaults();
		}

        /// <summary>
        /// Public so other code can reset the sliders. It selects the default pair for the active
        /// mode the same way the min and max handlers select their limits, and it passes the max
        /// slider for every mode.
        /// </summary>
        public void RestoreSliderDefaults()
        {
            try
            {
                if (nuImage.uImage.g_SubMode == nuImage.uImage.E_SubtractMode.off)
                {
                    nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(nuPalette.uPalette.g_AbsMinDefaultC, nuPalette.uPalette.g_AbsMaxDefaultC, nuPalette.uPalette.E_Slider.max, false);
                }
                else if (npTmcUi.pTmcUi.g_FLoaded)
                {
                    if (npTmcUi.pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(npTmcUi.pTmcUi.E_TmcUiTab.testResults))
                    {
                        nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(nuPalette.uPalette.g_McResultsMinDefaultC, nuPalette.uPalette.g_McResultsMaxDefaultC, nuPalette.uPalette.E_Slider.max, false);
                    }
                    else
                    {
                        nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(nuPalette.uPalette.g_SubMinDefaultC, nuPalette.uPalette.g_SubMaxDefaultC, nuPalette.uPalette.E_Slider.max, false);
                    }
                }
                else
                {
                    nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(nuPalette.uPalette.g_SubMinDefaultC, nuPalette.uPalette.g_SubMaxDefaultC, nuPalette.uPalette.E_Slider.max, false);
                }

                // Redraw the slider scale in case it changed and show new max min.
                if (nuPalette.uPalette.CheckAndExpandSliderScaleRange())
                {
                    IDrawSliderScale(nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMinC), nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMaxC));
                }

                nuPalette.uPalette.DrawCurrentSliderPositions();
            }
            catch (Exception excep)
            {
                npException.pException.ProcessException(excep, true);
            }
        }

		private void picSliderHi_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			// Only a left-button press records the grab point, in the marker's own coordinates,
			// and MouseMove measures the drag from it.
			if (eventArgs.Button == MouseButtons.Left)
			{
				p_SliderHiMouseDownY = eventArgs.Y;
			}
		}

		private void picSliderHi_MouseMove(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
            int Top = 0;
            double newTempC = 0.0;

			try
			{
				if (eventArgs.Button == MouseButtons.Left)
				{
                    // The hi marker's bottom edge marks its value, so the drag offset is added to
                    // that edge. For example, with Top 100, Height 10, a press at Y 4 and a move
                    // to Y 7, the position is 100 + 10 + 3 = 113.
                    Top = picSliderHi.Top + picSliderHi.Height + (eventArgs.Y - p_SliderHiMouseDownY);
                    // The scale converts the pixel in picSliderScale coordinates to a value in
                    // display units, which is then converted to Celsius.
                    newTempC = nuUtility.uUtility.CurrUnitsToMetric_Temp(p_SliderScale.CalcScaleValueAtContainerLocY(picSliderScale, Top));

                    // The max is accepted only if it is strictly above the scale min and no higher
                    // than the scale max. A drag outside that band is ignored, not clamped, so the
                    // marker stays where it was.
                    if (newTempC > nuPalette.uPalette.g_SliderScaleRangeMinC)
                    {
                        if (newTempC <= nuPalette.uPalette.g_SliderScaleRangeMaxC)
                        {
                            if (nuPalette.uPalette.g_MoveTogether)
                            {
                                // With move-together on, the whole span shifts, and true keeps the
                                // result within the current scale during the drag.
                                moveSliderTogether(newTempC, nuPalette.uPalette.E_Slider.max, true);
                            }
                            else
                            {
                                // Otherwise only the max changes; the min is taken from the
                                // scale's current low value, converted back to Celsius.
                                nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(nuUtility.uUtility.CurrUnitsToMetric_Temp(p_SliderScale.SliderLowVal), newTempC, nuPalette.uPalette.E_Slider.max, true);
                                nuPalette.uPalette.DrawCurrentSliderPositions();
                            }
                        }
                    }
				}
			}
			catch (Exception excep)
			{
				npException.pException.ProcessException(excep, true);
			}
		}

		private void picSliderLow_MouseDown(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			if (eventArgs.Button == MouseButtons.Left)
			{
				// The low marker's grab point is stored the same way as the hi marker's.
				p_SliderLowMouseDownY = eventArgs.Y;
			}
		}

		private void picSliderLow_MouseMove(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
            int Top = 0;
            double newTempC = 0.0;

            try
			{

				if (eventArgs.Button == MouseButtons.Left)
				{
                    // The min slider's top edge sits one pixel above its value's position (see
                    // MoveSliderLowValue), so that pixel is added back.
                    Top = picSliderLow.Top + 1 + (eventArgs.Y - p_SliderLowMouseDownY);

                    // Calculate temperature from pixel location.
                    newTempC = nuUtility.uUtility.CurrUnitsToMetric_Temp(p_SliderScale.CalcScaleValueAtContainerLocY(picSliderScale, Top));

                    // Make sure the new temp is within the scale range.
                    if (newTempC >= nuPalette.uPalette.g_SliderScaleRangeMinC)
                    {
                        // The bounds here mirror the max drag: the min may equal the scale min but
                        // must stay strictly below the scale max.
                        if (newTempC < nuPalette.uPalette.g_SliderScaleRangeMaxC)
                        {
                            if (nuPalette.uPalette.g_MoveTogether)
                            {
                                moveSliderTogether(newTempC, nuPalette.uPalette.E_Slider.min, true);
                            }
                            else
                            {
                                // Only the min changes; the max is taken from the scale's current
                                // high value in Celsius.
                                nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(newTempC, nuUtility.uUtility.CurrUnitsToMetric_Temp(p_SliderScale.SliderHiVal), nuPalette.uPalette.E_Slider.min, true);

                                // Now draw the color scale with the current slider positions.
                                nuPalette.uPalette.DrawCurrentSliderPositions();
                            }
                        }
                    }
				}
			}
			catch (Exception excep)
			{
				npException.pException.ProcessException(excep, true);
			}
		}

        /// <summary>
        /// Shifts both limits so that the moved one lands on newTempC while the span of the active
        /// mode stays the same. If the span would cross the scale edge, it is slid back to touch
        /// that edge. limitToSliderRange is passed on to uPalette, and when it is true the scale is
        /// not widened.
        /// </summary>
        private void moveSliderTogether(double newTempC, nuPalette.uPalette.E_Slider slider, bool limitToSliderRange)
        {
            double range = 0.0;             // Max-Min range
            double maxC = 0.0;              // Max value for the operation
            double minC = 0.0;              // Min value for the operation
            double sensorMaxC = 0.0;        // Sensor max temp range
            double sensorMinC = 0.0;        // Sensor min temp range

            try
            {
                // Get only the appropriate range for the current mode.
                if (nuImage.uImage.g_SubMode == nuImage.uImage.E_SubtractMode.off)
                {
                    // The span comes from the stored limits of the active mode, chosen the same
                    // way as in the min and max handlers.
                    range = nuPalette.uPalette.g_AbsMaxC - nuPalette.uPalette.g_AbsMinC;
                }
                else if (npTmcUi.pTmcUi.g_FLoaded)
                {
                    if (npTmcUi.pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(npTmcUi.pTmcUi.E_TmcUiTab.testResults))
                    {
                        range = nuPalette.uPalette.g_McResultsMaxC - nuPalette.uPalette.g_McResultsMinC;
                    }
                    else
                    {
                        range = nuPalette.uPalette.g_SubMaxC - nuPalette.uPalette.g_SubMinC;
                    }
                }
                else
                {
                    range = nuPalette.uPalette.g_SubMaxC - nuPalette.uPalette.g_SubMinC;
                }

                if (nuCal.uCal.g_RawDataDisplayOn)
                {
                    sensorMaxC = 65535 / nuCal.uCal.g_16BitResolution;
                    sensorMinC = 0 / nuCal.uCal.g_16BitResolution;
                }
                else if (nuImage.uImage.g_SubMode == nuImage.uImage.E_SubtractMode.off)
                {
                    sensorMaxC = nuCal.uCal.g_CameraRangeMaxC;
                    sensorMinC = nuCal.uCal.g_CameraRangeMinC;
                }
                else
                {
                    sensorMaxC = nuCal.uCal.g_16BitMaxTempC;
                    sensorMinC = nuCal.uCal.g_16BitMinTempC;
                }

                if (slider == nuPalette.uPalette.E_Slider.max)
                {
                    // Make sure the maximum temperature is not over the limits.
                    if (maxC > sensorMaxC)
                    {
                        maxC = sensorMaxC;
                    }

                    maxC = newTempC;
                    // Example: with a span of 20 and newTempC 30, min becomes 10. If the scale min
                    // is 15, min is set to 15 and max to 35, so the span is kept and the drag
                    // stops at the bottom.
                    minC = maxC - range;
                    // Check if the range is correct for the lower limit.
                    if (minC <= nuPalette.uPalette.g_SliderScaleRangeMinC)
                    {
                        minC = nuPalette.uPalette.g_SliderScaleRangeMinC;
                        maxC = minC + range;
                    }
                }
                else
                {
                    // Make sure the minimum temperature is not over the limits.
                    if (minC < sensorMinC)
                    {
                        minC = sensorMinC;
                    }

                    minC = newTempC;
                    // Example: with a span of 20 and newTempC 40, max becomes 60. If the scale max
                    // is 50, max is set to 50 and min to 30.
                    maxC = minC + range;
                    // Check if the range is correct for the upper limit.
                    if (maxC >= nuPalette.uPalette.g_SliderScaleRangeMaxC)
                    {
                        maxC = nuPalette.uPalette.g_SliderScaleRangeMaxC;
                        minC = maxC - range;
                    }
                }

                // Check the max/min and make sure the data is positive and min >= max
                nuPalette.uPalette.CheckAndAssignSliderMinMaxValues(Convert.ToDouble(Math.Round(minC, 2)), Convert.ToDouble(Math.Round(maxC, 2)), slider, limitToSliderRange);

                // Check if the normal Slider Scale Range operation should be done.
                if (!limitToSliderRange && nuPalette.uPalette.CheckAndExpandSliderScaleRange())
                {
                    IDrawSliderScale(nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMinC), nuUtility.uUtility.MetricToCurrUnits_Temp(nuPalette.uPalette.g_SliderScaleRangeMaxC));
                }

                // The slider positions are redrawn in both cases, so the markers follow the
                // shifted span.
                nuPalette.uPalette.DrawCurrentSliderPositions();
            }
            catch (Exception excep)
            {
                npException.pException.ProcessException(excep, true);
            }
        }
		#endregion
    }
}
