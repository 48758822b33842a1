using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvLitUi
{
	internal partial class vLitUi : Form
	{
		//Processing Cycle On/Off Output
		private void processCycleOutput()
		{
			bool makeCycleChange = false;
			int numImagesInCycleTotal = 0;
			int outputHiAt = 0;
			int outputLowAt = 0;
			int imageNo = 0;
			int checkReadInstAtFrmNo1 = 0;
			int checkReadInstAtFrmNo2 = 0;
			e_Output output = e_Output.low;
			bool doRead = false;

			try 
      {
				// image # where output switches to hi and low
				numImagesInCycleTotal = npLitUi.pLitUi.g_NumBinsInCycle * npLitUi.pLitUi.g_NumImagesInBinPerCycle;
				// With prevBegin or prevEnd relay timing the switch frame is moved one image
				// earlier. Example: 4 bins x 5 images = 20 images per cycle, so hi is set at image
				// 18 instead of 19.
				if (npLitAdvSettings.pLitAdvSettings.g_RelayTiming == npLitAdvSettings.pLitAdvSettings.E_RelayTiming.prevBegin || npLitAdvSettings.pLitAdvSettings.g_RelayTiming == npLitAdvSettings.pLitAdvSettings.E_RelayTiming.prevEnd) {
					outputHiAt = numImagesInCycleTotal - 2;
				}
				else {
					outputHiAt = numImagesInCycleTotal - 1;
				}

				// In any power mode other than onOff or pulse, outputLowAt stays 0, so image
				// 0 still switches the output low.
				npLitSetup.pLitSetup.E_PowerMode power = npLitSetup.pLitSetup.g_PowerMode;
				if (power == npLitSetup.pLitSetup.E_PowerMode.onOff || power == npLitSetup.pLitSetup.E_PowerMode.pulse) {
					if (npLitAdvSettings.pLitAdvSettings.g_RelayTiming == npLitAdvSettings.pLitAdvSettings.E_RelayTiming.prevBegin || npLitAdvSettings.pLitAdvSettings.g_RelayTiming == npLitAdvSettings.pLitAdvSettings.E_RelayTiming.prevEnd) {
						// Low is set halfway through the cycle, with the same one-image shift as
						// hi. Example: 20 images gives low at image 8 (shifted) or 9.
						// Convert.ToInt32 rounds to even, so an odd total such as 21 gives 8.5 - 2
						// = 6.5, which becomes 6.
						outputLowAt = Convert.ToInt32(numImagesInCycleTotal / 2d - 2d);
					}
					else {
						outputLowAt = Convert.ToInt32(numImagesInCycleTotal / 2d - 1d);
					}
				}
				// Zero-based index of the newest image in the cycle. It assumes
				// g_ImagesAddedToCurrCycBin counts from 1 once an image has been added. Example:
				// bin 2, 5 images per bin, 3 added gives 2*5+3-1 = 12.
				imageNo = npLitUi.pLitUi.g_CurrentBin * npLitUi.pLitUi.g_NumImagesInBinPerCycle + npLitUi.pLitUi.g_ImagesAddedToCurrCycBin - 1;
				// check for end of Hi
				if (imageNo == outputHiAt) {
					makeCycleChange = true;
					output = e_Output.hi;
				}
				// check for end of Low
				if (imageNo == outputLowAt) {
					makeCycleChange = true;
					output = e_Output.low;
				}

				// if output change, then set state
				if (makeCycleChange) {
					// Using the 2230 path needs at least one of the three channels to be both
					// enabled and cycled. Otherwise no state change is sent at all, and the
					// lit-image update and autosave are skipped too.
					if (npInstUi.pInstUi.g_EnableInst && npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230) {
						if ((npInstChannels.pInstChannels.g_ChanEnable[0] && npInstChannels.pInstChannels.g_ChanCycle[0]) || (npInstChannels.pInstChannels.g_ChanEnable[1] && npInstChannels.pInstChannels.g_ChanCycle[1]) || (npInstChannels.pInstChannels.g_ChanEnable[2] && npInstChannels.pInstChannels.g_ChanCycle[2])) {
							changeCycleOutputState_2230(output);
						}
					}
					else {
						changeCycleOutputState(output);
					}
				}

				// save data?
				if (npInstUi.pInstUi.g_EnableInst) {
					// check if test about read
					// (for lock-in test, need to check for Low state read, (hi state is read in nUtilityhcard) but will estimate the
					//  state based of cycle at lock-in power modes)
					if (npInstUi.pInstUi.g_LockinTestReadEnable && npLitSetup.pLitSetup.g_PowerMode != npLitSetup.pLitSetup.E_PowerMode.pulse) {
						if (npLitSetup.pLitSetup.g_CycleFrequency == npLitSetup.pLitSetup.E_CycleFreq.lockIn || npLitSetup.pLitSetup.g_CycleFrequency == npLitSetup.pLitSetup.E_CycleFreq.cycleTime) {
							doRead = true;
							// imageNo, outputHiAt, outputLowAt, delay are checked/compensated for below
						}
						// no need to handle total cycle freq mode, because already have block of code in
						// LockinTestMenu that only allows read delays ^ total cycle frequencies
					}

					// for lock-in power modes, check for read at imageNo prior to change in state (Hi->Low or Low->Hi) + delay periods in frame #
					if (doRead) {
						// The read frame is the switch frame plus the read delay, wrapped back
						// into 0..total-1. Example: total 20, hi at 19, delay 3 gives 22, which
						// wraps to 2. A negative delay would not be wrapped.
						checkReadInstAtFrmNo1 = outputHiAt + npInstUi.pInstUi.g_LockinTestReadDelay;
						while (checkReadInstAtFrmNo1 > numImagesInCycleTotal - 1) {
							checkReadInstAtFrmNo1 -= numImagesInCycleTotal;
						}
						checkReadInstAtFrmNo2 = outputLowAt + npInstUi.pInstUi.g_LockinTestReadDelay;
						while (checkReadInstAtFrmNo2 > numImagesInCycleTotal - 1) {
							checkReadInstAtFrmNo2 -= numImagesInCycleTotal;
						}
						// Both of the first two checks read the same frame number, so each switch
						// point triggers at most one read per image.
						if (imageNo == checkReadInstAtFrmNo1 || imageNo == checkReadInstAtFrmNo2) {
							if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230) {
								npInstUi.pInstUi.SendInstCommand_2230(npInstChannels.pInstChannels.E_ChanCommand.readMeas, npInstChannels.pInstChannels.E_Channels.enabledCycled);
							}
							else if (npInstUi.pInstUi.g_OutputState == npInstUi.pInstUi.E_OutputState.stateOn || npInstSettings.pInstSettings.g_OutputOffMode != npInstSettings.pInstSettings.E_OutputOffMode.highImp) {
								npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.readMeas);
							}
						}
					}
				}
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
			}
		}

		//Cycle Output State Change
		private void changeCycleOutputState(e_Output output_)
		{
			try 
			{
				// get/process last image before State changes from Hi to Low
				if (output_ == e_Output.hi) {
					checkIfTimeToUpdateLitImages();
					autoSaveTest();
					// Flags that lit NUCs should be set for the new cycle.
					npLitUi.pLitUi.g_SetLitNucs = true;
				}

				// for lockin thermography only,
				// g_PowerMode is enabled only at lock-in thermography, so if onOff or pulse mode, send cycle digital out signals
				if (npLitSetup.pLitSetup.g_PowerMode == npLitSetup.pLitSetup.E_PowerMode.onOff) {
					if (npInstUi.pInstUi.g_EnableInst && npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230) {
						setOutput_2230(output_);
					}
					else {
						setOutput(output_);
					}
				}
				else if (npLitSetup.pLitSetup.g_PowerMode == npLitSetup.pLitSetup.E_PowerMode.pulse && npInstUi.pInstUi.g_EnableInst) {
					// A 2400 graphing SMU on TSP runs the pulse train from an instrument script,
					// so no local pulse timers are used on that path.
					if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.smu_2400_graph && npInstUi.pInstUi.g_Protocol == npInstUi.pInstUi.E_Protocol.tsp) {
						if (output_ == e_Output.hi) {
							npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.scrPulseStart);
							displayHighLowState(npLitUi.pLitUi.E_Output.outputHi);
						}
						else if (output_ == e_Output.low) {
							// output going low indicates end of a pulse, but will not change display because outputOff will change display
							// mainly used in case user clicks pause button during a pulse,
							// so that pause button makes output go low and display is shown as low instead of still hi after pause
							displayHighLowState(npLitUi.pLitUi.E_Output.outputLow);
							// Records the low level in software and refreshes the instrument form
							// if it is loaded.
							npInstUi.pInstUi.g_OutputLevel = npInstUi.pInstUi.E_OutputLevel.voltageLow;
							if (npInstUi.pInstUi.g_FLoaded) {
								npInstUi.pInstUi.g_Form.DisplayOutputTestStatus();
							}
						}
					}
					else {
						if (output_ == e_Output.hi) {
							// Pulses are timed by p_tmrPulseOn and p_tmrPulseOff. The low
							// transition here only updates the display.
							startPulseTimerOn();
						}
						else if (output_ == e_Output.low) {
							// set display
							// output going low will be handled by pulse timer
							displayHighLowState(npLitUi.pLitUi.E_Output.outputLow);
						}
					}
				}
			}
			catch (Exception e) 
			{
				npException.pException.ProcessException(e, true);
			}
		}

		//Cycle Output State Change
		private void changeCycleOutputState_2230(e_Output output_)
		{
			try {
				// when output goes from low to hi, check if new lit cycle is beginning and do some stuff that
				// is needed/wanted schedule (generate .olit file and continue build lit images)
				if (output_ == e_Output.hi) {
					checkIfTimeToUpdateLitImages();
					autoSaveTest();
					npLitUi.pLitUi.g_SetLitNucs = true;
				}

				// for lockin thermography power mode, send cycle digital out signals
				if (npLitSetup.pLitSetup.g_PowerMode == npLitSetup.pLitSetup.E_PowerMode.onOff) {
					setOutput_2230(output_);
				}
				else if (npLitSetup.pLitSetup.g_PowerMode == npLitSetup.pLitSetup.E_PowerMode.pulse && npInstUi.pInstUi.g_EnableInst) {
					if (output_ == e_Output.hi) {
						startPulseTimerOn();
					}
					else {
						// output going low will be handled by pulse timer
						// just set image to outputLow (only one image needed for 2230, because only 1 channel used)
						displayHighLowState(npLitUi.pLitUi.E_Output.outputLow);
					}
				}
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
			}
		}

		//Pulse timer on init
		private void startPulseTimerOn()
		{
			double totalPulseDurationMs = 0;
			double pulseIntervalMs = 0;

			try {
				// get duration of test
				if (npLitSetup.pLitSetup.g_CycleFrequency == npLitSetup.pLitSetup.E_CycleFreq.cycleTime) {
					// Duration is based on the cycle time and a fixed 500 frames per second, not
					// on the measured frame rate.
					totalPulseDurationMs = 500 * npLitSetup.pLitSetup.g_CycleTimeSec; // assumes 500 frames /sec for all modes
				}
				else {
					// Example: 10 bins of 1 image at g_FrameRate 100 gives 500*10*1/100 = 50 ms.
					totalPulseDurationMs = 500 * npLitUi.pLitUi.g_NumBinsInCycle * npLitUi.pLitUi.g_NumImagesInBinPerCycle / (double)nuCal.uCal.g_FrameRate; // assumes 500 frames /sec for all modes
				}

				// determine pulse on to pulse on of one pulse
				pulseIntervalMs = totalPulseDurationMs / npLitSetup.pLitSetup.g_NumPulses;// # pulses specifies half period of a wave

				// begin test
				p_tmrPulseOn.Interval = Convert.ToInt32(pulseIntervalMs);
				// Pulse width is set separately from the spacing. If it is not shorter than the
				// interval, the next pulse-on comes before pulse-off.
				p_tmrPulseOff.Interval = npLitSetup.pLitSetup.g_PulseLengthMs;
				// The count must be reset before the first tick, because tick 1 sets
				// g_FirstPulseInCycle.
				p_PulseCount = 0;
				p_tmrPulseOn.Enabled = true;
				// A Windows Forms timer first fires only after one interval, so the first pulse is
				// started by a direct call.
				p_tmrPulseOn_Tick(null, null); // g_tmrPulse starts timer right away
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
			}
		}

		//Pulse timer on fires
		private void p_tmrPulseOn_Tick(object sender, EventArgs e)
		{
			try {
				p_PulseCount += 1;
				if (p_PulseCount == 1) {
					npLitUi.pLitUi.g_FirstPulseInCycle = true;
				}

				// turn on output
				if (npInstUi.pInstUi.g_EnableInst && npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230) {
					setOutput_2230(e_Output.hi);
				}
				else {
					setOutput(e_Output.hi);
				}

				// restart timer for turning off pulse. (needs to be restarted so that it will always trigger when outputOn
				// function is called externally during the pulse, like when user pauses or stops test).
				p_tmrPulseOff.Enabled = true;

				// if n pulses have occured, stop timer
				// (if user pauses/restarts during pulses, begins at last p_PulseCount)
				if (p_PulseCount >= npLitSetup.pLitSetup.g_NumPulses) {
					stopPulseTimerOn();
				}
			}
			catch (Exception err) {
				npException.pException.ProcessException(err, true);
			}
		}

		//Pulse timer off fires
		private void p_tmrPulseOff_Tick(object sender, EventArgs e)
		{
			try {
				// The off timer is one-shot. It is re-armed by each pulse-on.
				p_tmrPulseOff.Enabled = false;

				// turn off pulse that's on
				if (npInstUi.pInstUi.g_EnableInst && npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230) {
					setOutput_2230(e_Output.low);
				}
				else {
					setOutput(e_Output.low);
				}
				npLitUi.pLitUi.g_FirstPulseInCycle = false;
			}
			catch (Exception err) {
				npException.pException.ProcessException(err, true);
			}
		}

		//For pulse mode only, stop pulse timer on to turn off all output
		private void stopPulseTimerOn()
		{
			p_tmrPulseOn.Enabled = false;
		}

		//For pulse mode only, stop pulse timer off to stop pulse early
		private void stopPulseTimerOff()
		{
			p_tmrPulseOff.Enabled = false;
		}

		//Set Output State to Hi, Low, OnOff
		private bool setOutput(e_Output output_)
		{
			//Change output level
			bool success = false;
			int i = 0;
			bool anyRelaysEnabled = false;
			npInstUi.pInstUi.E_CmdReturn cmdReturn = npInstUi.pInstUi.E_CmdReturn.success;
			try 
      {
				if (npInstUi.pInstUi.g_EnableInst) {
					// When turning output off is set and low is 0 V, or when sourcing current, Hi
					// and Low map to output on and off instead of level changes.
					if ((npInstSettings.pInstSettings.g_TurnOutputOff && npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.voltage && npInstUi.pInstUi.g_VoltageLow == 0) || (npInstSettings.pInstSettings.g_TurnOutputOff && npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.current)) {
						// even though this section sends Output On/Off commands, we're going to continue sending
						// some instument command regardless of the "turnoutput off" bc we don't want to risk having
						// output stuck on when it's supposed to be in Low state when testing ends
						// if turn output off (low = 0V or 0A), then output on or off commands for Hi and Low states, respectively
						if (output_ == e_Output.hi) {
							cmdReturn = npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.outputOn);
						}
						else {
							cmdReturn = npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.outputOff);
						}
					}
					else if (output_ == e_Output.hi) {
						// use all other drive non-control card commands
						if (npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.voltage) {
							cmdReturn = npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.voltageHi);
						} else if (npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.current) {
							cmdReturn = npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.current);
						}
					}
					else if (npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.voltage) {
						cmdReturn = npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.voltageLow);
					}
					else if (npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.current) {
						cmdReturn = npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.current0);
					}

					// Any failed command ends the test and tells the user. The caller then gets
					// false.
					if (cmdReturn != npInstUi.pInstUi.E_CmdReturn.success) {
						EndTest(true);
						nuUtility.uUtility.ShowExclamMessage("There was a problem setting the instrument state and therefore the test was stopped.", "", "Lock-in Thermography Test", true);
						return false;
					}

					// set outout states in software
					if (output_ == e_Output.hi) {
						displayHighLowState(npLitUi.pLitUi.E_Output.outputHi);
					}
					else {
						// Low is shown as off only when output-off is set and the low voltage is
						// 0. That matches the on/off branch above for voltage sourcing.
						if (npInstSettings.pInstSettings.g_TurnOutputOff && npInstUi.pInstUi.g_VoltageLow == 0) {
							displayHighLowState(npLitUi.pLitUi.E_Output.outputOff);
						}
						else {
							displayHighLowState(npLitUi.pLitUi.E_Output.outputLow);
						}
					}
				}
				else if (npRelay.pRelay.g_EnableAllRelays_Lit) {
					anyRelaysEnabled = false;
					// Relay indices 0 to 7 are checked. If none is enabled, nothing is written and
					// the method still returns true.
					for (i = 0; i <= 7; i++) {
						if (npRelay.pRelay.g_EnableRelay_Lit[i]) {
							anyRelaysEnabled = true;
						}
					}
					if (anyRelaysEnabled) {
						if (output_ == e_Output.hi) {
							success = npRelay.pRelay.WriteAllRelays(npRelay.pRelay.E_TestType.lit, true, true);
						}
						else {
							success = npRelay.pRelay.WriteAllRelays(npRelay.pRelay.E_TestType.lit, false, true);
						}

						if (!success) {
							EndTest(true);
							nuUtility.uUtility.ShowExclamMessage("There was a problem activating or deactivating relays and therefore the lock-in thermography test was stopped.", "", "Lock-in Thermography Test", true);
							return false;
						}

						if (output_ == e_Output.hi) {
							displayHighLowState(npLitUi.pLitUi.E_Output.outputHi);
						}
						else {
							displayHighLowState(npLitUi.pLitUi.E_Output.outputOff);
						}
					}
				}

				// Returns true also when neither an instrument nor relays are enabled, and nothing
				// is done.
				return true;
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
				return false;
			}
		}

		//Set 2230-3 Output State to Hi, Low, OnOff
		private bool setOutput_2230(e_Output output_)
		{
			//Change output level
			npInstUi.pInstUi.E_CmdReturn cmdReturn = npInstUi.pInstUi.E_CmdReturn.success;
			bool anySourceChansEnabled = false;
			try 
			{
				if ((npInstChannels.pInstChannels.g_ChanEnable[0] && npInstChannels.pInstChannels.g_ChanCycle[0]) || (npInstChannels.pInstChannels.g_ChanEnable[1] && npInstChannels.pInstChannels.g_ChanCycle[1]) || (npInstChannels.pInstChannels.g_ChanEnable[2] && npInstChannels.pInstChannels.g_ChanCycle[2])) {
					anySourceChansEnabled = true;
				}
				else {
					anySourceChansEnabled = false;
				}
				if (npInstUi.pInstUi.g_EnableInst && anySourceChansEnabled) {
					if (output_ == e_Output.hi) {
						cmdReturn = npInstUi.pInstUi.SendInstCommand_2230(npInstChannels.pInstChannels.E_ChanCommand.voltageLevel, npInstChannels.pInstChannels.E_Channels.enabledCycled);
					}
					else {
						cmdReturn = npInstUi.pInstUi.SendInstCommand_2230(npInstChannels.pInstChannels.E_ChanCommand.voltage0, npInstChannels.pInstChannels.E_Channels.enabledCycled);
					}

					if (cmdReturn != npInstUi.pInstUi.E_CmdReturn.success) {
						EndTest_2230(true);
						nuUtility.uUtility.ShowExclamMessage("There was a problem setting the instrument state and therefore the test was stopped.", "", "Lock-in Thermography Test", true);
						return false;
					}

					// show outout states
					if (output_ == e_Output.hi) {
						displayHighLowState(npLitUi.pLitUi.E_Output.outputHi);
					}
					else {
						// Unlike setOutput, this shows off whenever g_TurnOutputOff is set,
						// whatever the low voltage is.
						if (npInstSettings.pInstSettings.g_TurnOutputOff) {
							displayHighLowState(npLitUi.pLitUi.E_Output.outputOff);
						}
						else {
							displayHighLowState(npLitUi.pLitUi.E_Output.outputLow);
						}
					}
				}
				return true;
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
				return false;
			}
		}

		//Display output High Low image
		private void displayHighLowState(npLitUi.pLitUi.E_Output output_)
		{
			try 
			{
				switch (output_) {
					case npLitUi.pLitUi.E_Output.outputOff:
						// Image 0 is the unlit indicator and image 1 the lit one. Off shows both
						// unlit.
						picStateHi.Image = imlOnOff.Images[0];
						picStateLow.Image = imlOnOff.Images[0];
						break;
					case npLitUi.pLitUi.E_Output.outputHi:
						picStateHi.Image = imlOnOff.Images[1];
						picStateLow.Image = imlOnOff.Images[0];
						break;
					case npLitUi.pLitUi.E_Output.outputLow:
						picStateHi.Image = imlOnOff.Images[0];
						picStateLow.Image = imlOnOff.Images[1];
						break;
				}
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
			}
		}

		//Check for when to update images
		private void checkIfTimeToUpdateLitImages()
		{
			int n = 0;
			double cycleTime = 0;

			try {
				// if 1st cycle, reset PrevElapsedCyclesWhenUpdated
				if (npLitUi.pLitUi.g_DataCyclesCompleted == 1) {
					// 1st cycle
					npLitUi.pLitUi.g_PrevElapsedCyclesWhenUpdated = 0;
				}

				// calc cycle time
				cycleTime = npLitUi.pLitUi.g_NumBinsInCycle * npLitUi.pLitUi.g_NumImagesInBinPerCycle / (double)nuCal.uCal.g_FrameRate;
				// n is the image update period given in cycles. Example: a 2 s period with a 0.2 s
				// cycle gives n = 10. If n rounds to 0, every cycle updates.
				n = Convert.ToInt32(npLitSetup.pLitSetup.g_ImageUpdatePeriod / cycleTime);
				// if elapsed # cycles since last update is >= nLitSetup.g_ImageUpdatePeriod, ...
				if (npLitUi.pLitUi.g_DataCyclesCompleted - npLitUi.pLitUi.g_PrevElapsedCyclesWhenUpdated >= n) {
					// update data
					updateLitImages();
				}
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
			}
		}

		//Update Lit Images
		private void updateLitImages()
		{
			//Update the bin state; update images
			try 
			{
				// if new results are available, transfer results into bin sums
				if (npLitUi.pLitUi.g_ResultsAvailable) {
					npLitUi.pLitUi.TransferResultBinsToBinSumArrays();
				}

				// check if bins are filled and have >1 image (1 is OK for start of test or real-time phase view)
				npLitUi.pLitUi.CheckIfBinsFilled(false);

				// CreateAndShow amp and/or phase images
				if (npLitUi.pLitUi.g_ImageInEachBin) {
					// lock-in thermography computations
					if (npLitUi.pLitUi.g_ImageToUpdate == npLitUi.pLitUi.E_UpdateImage.single) {
						// update phase image
						createAndShowSinglePhase();
						// Auto-scaling happens right after the single-phase image and again below,
						// so the overlay uses fresh scaling.
						if (npLitUi.pLitUi.g_AutoScaleEach) {
							npLitUi.pLitUi.AutoScale();
						}
						if (npLitUi.pLitUi.g_UpdatePhase) {
							CreateAndShowAmpPhase(npLitUi.pLitUi.E_CreateAmpPhase.phase);
						}
					}
					else if (npLitUi.pLitUi.g_ImageToUpdate == npLitUi.pLitUi.E_UpdateImage.amplitude) {
						// update amplitude, or amplitude and phase images (faster than above 1 image load)
						if (npLitUi.pLitUi.g_UpdatePhase) {
							CreateAndShowAmpPhase(npLitUi.pLitUi.E_CreateAmpPhase.both);
						}
						else {
							CreateAndShowAmpPhase(npLitUi.pLitUi.E_CreateAmpPhase.amplitude);
						}// just amplitude
					}

					// compute merge overlay image if right settings specified and FormExist
					if (npLitUi.pLitUi.g_AutoScaleEach) {
						npLitUi.pLitUi.AutoScale();
					}
					if (npLitUi.pLitUi.g_OverlayShow) {
						// The merge overlay uses the overlay palette's own auto-scale setting, not
						// the lit one.
						CreateLitMergeOverlay(npLitOverlayPal.pLitOverlayPal.g_AutoScaleEach);
					}

					// refresh lit phase image and overlay if phase showing
					if (npLitPhase.pLitPhase.g_FLoaded && npLitUi.pLitUi.g_UpdatePhase) {
						if (npLitPhase.pLitPhase.g_AutoScaleEach) {
							npLitPhase.pLitPhase.AutoScale();
						}
						if (npLitPhase.pLitPhase.g_OverlayShow) {
							// is phase form, but use lit merge overlay pal since yields better sideview appearance than phase overlay pal
							npLitPhase.pLitPhase.g_Form.CreatePhaseMergeOverlay(npLitOverlayPal.pLitOverlayPal.g_AutoScaleEach);
						}
					}
				}

				// set Prev.. no. for seeing if/when need to update lit imgs in checkifLitUpdateTime()
				// cycles threshold must be based on cycles that complete within one wave (for example, if did not have this check,
				// tests frequencies at high frequencies would always have updated images because each wave is updated
				// multiple cycle intervals could be complete within one wave cycle, so save when wave cycle is complete
				npLitUi.pLitUi.g_PrevElapsedCyclesWhenUpdated = npLitUi.pLitUi.g_DataCyclesCompleted;
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
			}
		}

		//Auto save test
		private void autoSaveTest()
		{
			string autoSaveFolderStr = "";
			string yyyyMMFolderStr = "";
			string ddFolderStr = "";
			DateTime dateVal = DateTime.MinValue;
			string filenameStr = "";
			int nCycles = 0;
			double cycleTimeSec = 0;

			try {
				// if 1st cycle, reset PrevElapsedCyclesWhenSaved (do not use g_TestInProgress bc this value gets set back to false on autosave)
				if (npLitUi.pLitUi.g_DataCyclesCompleted == 1) {
					// 1st cycle
					npLitUi.pLitUi.g_PrevElapsedCyclesWhenSaved = 0;
				}

				// calc # cyc to save test
				cycleTimeSec = npLitUi.pLitUi.g_NumBinsInCycle * npLitUi.pLitUi.g_NumImagesInBinPerCycle / (double)nuCal.uCal.g_FrameRate;
				// The autosave period is in minutes. Example: 5 min with a 0.2 s cycle gives 1500
				// cycles. A period of 0 saves every cycle.
				nCycles = Convert.ToInt32(npLitSetup.pLitSetup.g_AutoSavePeriod * 60 / cycleTimeSec);

				// if enabled and required # of cycles have been collected, save
				if (npLitSetup.pLitSetup.g_AutoSaveTest && npLitUi.pLitUi.g_DataCyclesCompleted - npLitUi.pLitUi.g_PrevElapsedCyclesWhenSaved >= nCycles) {
					// save
					npLitUi.pLitUi.g_PrevElapsedCyclesWhenSaved = npLitUi.pLitUi.g_DataCyclesCompleted;
					// g_TestInProgress is cleared so saving is allowed. If saveTest throws, it is
					// not set back to true.
					npLitUi.pLitUi.g_TestInProgress = false;// allow save file menu command; (reset at end)

					// auto save location; housecleaning
					autoSaveFolderStr = nuUtility.uUtility.g_FileDir + "Lock-in Thermography\\AutoSaveTest\\";
					nuUtility.uUtility.MakeSureDirectoryExists(autoSaveFolderStr);
					dateVal = DateTime.Now;
					// Files go into AutoSaveTest\yyyy MM\dd\AutoSaveHHmmss.olit. Each folder level
					// is created first.
					yyyyMMFolderStr = string.Format("{0:yyyy MM}", dateVal) + "\\";
					ddFolderStr = string.Format("{0:dd}", dateVal) + "\\";
					nuUtility.uUtility.MakeSureDirectoryExists(autoSaveFolderStr + yyyyMMFolderStr);
					nuUtility.uUtility.MakeSureDirectoryExists(autoSaveFolderStr + yyyyMMFolderStr + ddFolderStr);
					// Two saves within the same second write to the same file name.
					filenameStr = autoSaveFolderStr + yyyyMMFolderStr + ddFolderStr + "AutoSave" + string.Format("{0:HHmmss}", dateVal) + ".olit";
					saveTest(filenameStr);
					npLitUi.pLitUi.g_TestInProgress = true;
				}
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
			}
		}

		//Check end of test
		private void checkEndOfTest(int elapsTimeSec_)
		{
			try {
				// A continuous test never ends here. Otherwise it ends once the elapsed seconds
				// reach g_TestDuration.
				if (!npLitSetup.pLitSetup.g_ContinuousTest && elapsTimeSec_ >= npLitSetup.pLitSetup.g_TestDuration) {
					if (npInstUi.pInstUi.g_EnableInst && npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230) {
						EndTest_2230();
					}
					else {
						EndTest();
					}
				}
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
			}
		}

		//Check for touchup rejection
		private bool checkForTouchupRejection()
		{
			long frequency = 0;
			long counts = 0;

			try {
				QueryPerformanceFrequency(out frequency);
				QueryPerformanceCounter(out counts);
				// Milliseconds since the last touch-up are worked out from performance-counter
				// ticks. Example: 5,000,000 ticks at 10 MHz is 500 ms.
				if (1000d * (counts - nuCal.uCal.g_LastTouchupCounts) / frequency<npLitAdvSettings.pLitAdvSettings.g_TouchupDelay ) {
					// change Form.InudTouchupDelay_BackColor to Red
					if (npLitAdvSettings.pLitAdvSettings.g_FLoaded && npLitAdvSettings.pLitAdvSettings.g_Form.InudTouchupDelay_BackColor == SystemColors.Window) {
						npLitAdvSettings.pLitAdvSettings.g_Form.InudTouchupDelay_BackColor = Color.Red;
					}
					return true;// yes, within touchup delay
				}
				else {
					// change Form.InudTouchupDelay_BackColor to White
					if (npLitAdvSettings.pLitAdvSettings.g_FLoaded && npLitAdvSettings.pLitAdvSettings.g_Form.InudTouchupDelay_BackColor == Color.Red) {
						npLitAdvSettings.pLitAdvSettings.g_Form.InudTouchupDelay_BackColor = SystemColors.Window;
					}
					return false;// no, rejection of results not needed
				}
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
				return false;
			}
		}

		//Check for initialize cycle rejection
		private bool checkForInitializeCycleRejection()
		{
			try {
				// Results are rejected until the required number of initialization cycles has
				// completed.
				if (npLitUi.pLitUi.g_InitCyclesCompleted<npLitAdvSettings.pLitAdvSettings.g_InitCycles ) {
					// change Form.InudInitializeCycles_BackColor to Red
					if (npLitAdvSettings.pLitAdvSettings.g_FLoaded && npLitAdvSettings.pLitAdvSettings.g_Form.InudInitializeCycles_BackColor == SystemColors.Window) {
						npLitAdvSettings.pLitAdvSettings.g_Form.InudInitializeCycles_BackColor = Color.Red;
					}
					return true;// yes, within initcycle delay
				}
				else {
					// change Form.InudInitializeCycles_BackColor to White
					if (npLitAdvSettings.pLitAdvSettings.g_FLoaded && npLitAdvSettings.pLitAdvSettings.g_Form.InudInitializeCycles_BackColor == Color.Red) {
						npLitAdvSettings.pLitAdvSettings.g_Form.InudInitializeCycles_BackColor = SystemColors.Window;
					}
					return false;// no, rejection of results not needed
				}
			}
			catch (Exception e) {
				npException.pException.ProcessException(e, true);
				return false;
			}
		}
	}
}
