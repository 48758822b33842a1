#region "Imports statements"
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO.Ports;
using System.IO;
using System.Dynamic;
using System.Runtime.Versioning;
using CustomPanel;
using CustomToolStrip;

using FTD3XX_NET;

using MccDaq;

using Matrox.MatroxImagingLibrary;
using Ivi.Visa;

using NationalInstruments.UI;
using NationalInstruments.UI.WindowsForms;

using NationalInstruments.Visa;
using NationalInstruments.Analysis;

using System.Diagnostics.Eventing;
using CustomMenuStrip;
using System.Diagnostics.CodeAnalysis;
using Ixromex.nuCal;
using Ixromex.nuGenicam;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuMil;
using Ixromex.nuSeq;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npMsgBox;
using Ixromex.npProgress;
using static Ixromex.nuGraphics.uGraphics;
using static Ixromex.nuImage.uImage;
using static Ixromex.npAtomSetup.pAtomSetup;
using static Ixromex.npException.pException;
using static Ixromex.npMsgBox.pMsgBox;
using static Ixromex.npProgress.pProgress;
using static Ixromex.npRegSettings.pRegSettings;
using static Ixromex.npRelay.pRelay;
using static Ixromex.npStageUi.pStageUi;
using static Ixromex.npTmcOverheat.pTmcOverheat;
using static Ixromex.npTmcTime.pTmcTime;
using static Ixromex.npTmcUi.pTmcUi;
using static Ixromex.npVidUi.pVidUi;

#endregion

namespace Ixromex.nvTmcUi
{
	internal partial class vTmcUi : System.Windows.Forms.Form
	{
		private void detectOverheating()
		{
			// Statistics context and result buffer start at M_NULL so the finally block frees only
			// what was actually allocated, even if an allocation throws part way.
			MIL_ID milU16DoubleBuf_Ovht = MIL.M_NULL;								// statistics context
			MIL_ID milResultBuf_Ovht = MIL.M_NULL;									// holds statistics calculation results

			double dblMinTempC = 0;
			double dblRegMaxTempC = 0;													// maximum pixel temperature in the region
			// Stays 0 when no region beats the starting value, so the message names Region 1 only
			// if the threshold is also reached.
			int intRegOvhtIndex = 0;
			int iRegion = 0;

			try
			{
				// If no regions defined yet, use the full image as the region
				if (uGraphics.g_NumRegions == 0)
				{
					// Whole-image path: a statistics context is allocated and computed over the
					// final 16-bit image, then one result is read and converted to degrees C.
					MIL.MimAlloc(uMil.g_milSystem, 16, MIL.M_DEFAULT, ref milU16DoubleBuf_Ovht);
					MIL.MimControl(milU16DoubleBuf_Ovht, 2503, (MIL_INT)MIL.M_ENABLE);

					MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656L, ref milResultBuf_Ovht);
					MIL.MimStatCalculate(milU16DoubleBuf_Ovht, uImage.g_milFinalU16, milResultBuf_Ovht, MIL.M_DEFAULT);

					MIL.MimGetResult(milResultBuf_Ovht, 343597386183L, ref dblMinTempC);

					// Converts a raw 16-bit value to degrees C by subtracting the calibration zero
					// and dividing by the resolution. For example, with g_16Bit0 = 1000 and
					// g_16BitResolution = 50, a raw 3500 gives (3500 - 1000) / 50 = 50 C.
					dblRegMaxTempC = (dblMinTempC - uCal.g_16Bit0) / uCal.g_16BitResolution;
				}
				else
				{
					// start at the lowest temperature that can be measured
					dblRegMaxTempC = uCal.g_16BitMinTempC;

					// find the maximum temperature among all regions
					for (iRegion = 0; iRegion < uGraphics.g_NumRegions; iRegion++)
					{
						// check if the region has a higher temperature value than the current maximum temperature value
						if (npRegSettings.pRegSettings.g_MaxC[iRegion] > dblRegMaxTempC)
						{
							// found a higher temperature, make it the new maximum and save the region index
							dblRegMaxTempC = npRegSettings.pRegSettings.g_MaxC[iRegion];
							// Only a strictly greater value replaces the maximum, so on ties the
							// lowest-numbered region is reported.
							intRegOvhtIndex = iRegion;
						}
					}
				}

				// The comparison is inclusive: a maximum equal to the threshold stops the test.
				if (dblRegMaxTempC >= npTmcOverheat.pTmcOverheat.g_OverheatThreshold)		// over-heating occurred
				{
					// The absolute image is recorded before EndTest so the overheating frame is
					// kept with the test images.
					recordTmcTestImage(uImage.g_milAbsU16);

					EndTest();
					
					// With no regions there is no index to report, so the message refers to the
					// whole image.
					if (uGraphics.g_NumRegions == 0)
					{
						uUtility.ShowInfoMessage("An area in the image exceeded the overheat protection threshold setting.",
													"Thermal Model Comparison Test Stopped");
					}
					else
					{
						// Region indexes are zero-based internally; the message adds 1 so the
						// first region reads as Region 1.
						uUtility.ShowInfoMessage("The temperature within Region " + Convert.ToString(intRegOvhtIndex + 1) +
													" exceeded the overheat protection threshold setting.",
													"Thermal Model Comparison Test Stopped");
					}
				}
			}
			catch (Exception excep)
			{
				pException.ProcessException(excep, true);
			}
			finally
			{
				// Result buffer and context are freed on every path, including after an exception
				// or an overheat stop.
				if (milResultBuf_Ovht != MIL.M_NULL)                                   //free the result buffer
				{
					MIL.MimFree(milResultBuf_Ovht);
				}

				if (milU16DoubleBuf_Ovht != MIL.M_NULL)                                    // free the statistics context
				{
					MIL.MimFree(milU16DoubleBuf_Ovht);
				}
			}
		}

		/// <summary>
		/// Updates elapsed and remaining time from the performance counter, refreshes the display
		/// only when the whole second changes, and ends the test on image count or cancellation.
		/// </summary>
		private void checkTestTimeRemaining()
		{
			long intFreqCounts = 0;
			long intCurCounts = 0;
			double dblElapsedTimeMs = 0;
			int iTimeLeftSec = 0;

			try
			{
				// get system frequency in counts/second
				QueryPerformanceFrequency(out intFreqCounts);

				// get current counts
				QueryPerformanceCounter(out intCurCounts);

				// find elapsed time in ms
				dblElapsedTimeMs = 1000 * (intCurCounts - p_TestStartCounts) / (double)intFreqCounts;

				// find time left in ms
				p_TestTimeLeftMs = 1000 * npTmcTime.pTmcTime.g_TestTimeSec - dblElapsedTimeMs;

				// Clamped so the display and progress bar never show negative time once the test
				// time has passed.
				if (p_TestTimeLeftMs < 0)
				{
					p_TestTimeLeftMs = 0;
				}

				//find convert time left to seconds an update time display
				if ((p_TestTimeLeftMs + 499) / 1000d != p_PrevSec)
				{
					//find seconds left
					iTimeLeftSec = System.Convert.ToInt32((p_TestTimeLeftMs + 499) / 1000d);                   // find the number of seconds

					// The label is written only while the window is loaded; the progress bar is
					// updated either way.
					if (npTmcUi.pTmcUi.g_FLoaded)
					{
						DisplayTimeLeft(iTimeLeftSec);
					}

					// p_PrevSec is truncated from the unrounded value, while the test above uses
					// the rounded quotient as a double, so the two are not computed the same way.
					p_PrevSec = System.Convert.ToInt32(p_TestTimeLeftMs / 1000d);           // set to seconds then convert to integer

					// set the progress bar and seconds readout
					pProgress.SetValueInvoke(npTmcTime.pTmcTime.g_TestTimeSec - iTimeLeftSec);
					// The progress bar runs from 0 to g_TestTimeSec (set in startTest), so elapsed
					// seconds are passed as the value.
					pProgress.SetMessageInvoke("time remaining: " + createTimeString(iTimeLeftSec));
				}

				// if already recorded the maximum number of images, then stop the test
				if (list_MilTestU16.Count >= (npTmcUi.pTmcUi.g_AnalysisRateHz * npTmcTime.pTmcTime.g_TestTimeSec + 1))
				{
					// One image more than rate times duration is allowed. For example, 2 Hz for 10
					// s allows 21 images, so an image taken at time zero fits alongside one per
					// interval.
					EndTest();
				}

				// allow cancellation
				Application.DoEvents();

				// The cancel flag is reset before ending the test so a later test does not start
				// out already cancelled.
				if (pProgress.g_OperationWasCanceled)
				{
					pProgress.g_OperationWasCanceled = false;
					// DoEvents above lets the progress form's cancel click be processed before
					// this flag is read.
					EndTest();
				}
			}
			catch (Exception excep)
			{
				pException.ProcessException(excep, true);
			}
		}

		public void DisplayTimeLeft(int timeleftSec)
		{
			lblTimeRemaining.Text = createTimeString(timeleftSec);
		}

		/// <summary>
		/// Splits a second count into hh:mm:ss with two-digit fields. For example, 3725 gives 1
		/// hour, 2 minutes and 5 seconds, shown as 01:02:05.
		/// </summary>
		private string createTimeString(int timeSec_)
		{
			int hours;
			int minutes;
			int seconds;

			try
			{
				//find seconds
				seconds = timeSec_ % 60;

				//find minutes
				minutes = System.Convert.ToInt32((timeSec_ - seconds) % 3600 / 60);

				//find hours
				hours = System.Convert.ToInt32((timeSec_ - (minutes * 60) - seconds) / 3600d);

				// format the time
				return string.Format("{0:00}", hours) + ":" + string.Format("{0:00}", minutes) + ":" + string.Format("{0:00}", seconds);
			}
			catch (Exception excep)
			{
				// An empty string is returned on failure so callers can still assign the label
				// text.
				pException.ProcessException(excep, true);
				return "";
			}
		}
		
		// Adds copies of the image to the test image list and the sequence image list
		private void recordTmcTestImage(MIL_ID milImageU16_)
		{
			// Two separate clones are made so the test list and the sequence list each own an
			// independent buffer that can be freed on its own.
			MIL_ID milSourceImageClone = MIL.M_NULL;
			MIL_ID milStoredImageClone = MIL.M_NULL;


			try
			{
				// clone source image to allow post processing of original without changing the original
				MIL.MbufClone(milImageU16_, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, 1, ref milSourceImageClone);

				// then another copy for recording sequence images
				MIL.MbufClone(milImageU16_, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, 1, ref milStoredImageClone);

				// Add each image to the test image list
				list_MilTestU16.Add(milSourceImageClone);
				uSeq.List_milSeqU16.Add(milStoredImageClone);

				//update display to alert user of recording process
				uMain.VUi.IlblSeqRecordCount_Text = "Images: " + uSeq.List_milSeqU16.Count;

				// the first time the recording of images is complete, set the reference image for
				// the difference measurements
				if (uSeq.List_milSeqU16.Count == 1)
				{
					// The first image in the sequence list becomes the reference for difference
					// measurements; later images leave it unchanged.
					MIL.MbufCopy(uSeq.List_milSeqU16[0], uImage.g_milRefU16);
				}
			}
			catch (Exception excep)
			{
				pException.ProcessException(excep, true);
			}
		}

		// Called after a key has been typed into the text box
		private void txtNewTestID_TextChanged(Object eventSender, System.EventArgs eventArgs)
		{
			// Any edit after the ID has been checked clears the checked state, so a changed ID
			// must be checked again.
			try
			{
				// if the text was changed by code (by setting the Text property), then do not process
				if (p_txtTextChangedByCode)
				{
					return;
				}

				// if typing in an ID, but a project does not exist, then show message
				if (txtNewTestID.Text != "" & !p_ProjectExists)
				{
					uUtility.ShowInfoMessage("A project has not been created or opened.", "Enter New Test ID");
					// Clearing the box on an unusable edit keeps an ID from being typed without a
					// project.
					ItxtNewTestID_Text = "";

					return;
				}

				// reset check box if not set by program (if name was checked,
				// but somebody typed more characters into the box)
				if (p_IDHasBeenChecked)
				{
					// The flag and the checkbox are reset together so they never disagree.
					p_IDHasBeenChecked = false;
					chkIDChecked.Checked = false;
				}
			}
			catch (Exception excep)
			{
				pException.ProcessException(excep, true);
			}
		}

		// Called after a key has been typed into the text box
		private void txtNewTestNotes_TextChanged(Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				// if the text was changed by code (by setting the Text property), then do not process
				if (p_txtTextChangedByCode)
				{
					return;
				}

				// if typing in notes, but a project does not exist, then show message
				if (txtNewTestNotes.Text != "" & !p_ProjectExists)
				{
					uUtility.ShowInfoMessage("A project has not been created or opened.", "Enter New Test Notes");
					ItxtNewTestNotes_Text = "";

					return;
				}
			}
			catch (Exception excep)
			{
				pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Each of these click handlers saves the inverse of the current setting, so the stored
		/// value follows the box only if the two start in step.
		/// </summary>
		private void chkCheckIDBeforeTest_Click(Object eventSender, System.EventArgs eventArgs)
		{
			// toggle the setting
			npTmcUi.pTmcUi.SetIni_CheckIDBeforeTest(!npTmcUi.pTmcUi.g_CheckIDBeforeTest);
		}

		private void chkEraseIDAndNotes_Click(Object eventSender, System.EventArgs eventArgs)
		{
			// toggle the setting
			npTmcUi.pTmcUi.SetIni_EraseIDAndNotes(!npTmcUi.pTmcUi.g_EraseIDAndNotes);
		}

		private void chkRestorePalDefaults_Click(Object eventSender, System.EventArgs eventArgs)
		{
			// toggle the setting
			npTmcUi.pTmcUi.SetIni_RestorePalDefaults(!npTmcUi.pTmcUi.g_RestorePalDefaults);
		}

		private void btnCheckID_Click(Object eventSender, System.EventArgs eventArgs)
		{
			checkID();
		}

		/// <summary>
		/// Checks run in order: project, instrument and camera availability, sequence playback,
		/// empty ID, then invalid characters; only a name with valid characters goes on to the
		/// existence check.
		/// </summary>
		private void checkID()
		{
			// if a project has not been opened or created, then show message
			if (!p_ProjectExists)
			{
				uUtility.ShowInfoMessage("A project has not been created or opened.", "Check Test ID");
				return;
			}

			// if it is OK to use camera and VISA resources, then continue
			if (uUtility.IsInstrumentInUse(true, "The test ID cannot be checked", "Check Test ID", true, true, true, true, true)) return;

			// Do not allow file storage if sequence playing
			if (uSeq.g_IsPlaying)
			{
				uUtility.ShowInfoMessage("The test ID cannot be checked while playing an image sequence.", "Check Test ID");
				return;
			}

			// do not allow if not a valid ID
			if (txtNewTestID.Text.Trim() == "")
			{
				uUtility.ShowInfoMessage("You must first enter a test ID.", "Invalid Test ID");
				return;
			}

			// check if the ID has any invalid characters
			checkIDName();

			// if the file name does not have any invalid characters, then continue
			if (!p_InvalidIDChars)
			{
				// check if the test ID has already been used
				checkIDExists();

				// indicate the ID has been checked, so the test can be performed
				p_IDHasBeenChecked = true;
				// The ID is marked checked even when the existence check reports a model or fault
				// group conflict; btnTestStatus_Click rejects those cases through the stored
				// flags.
				chkIDChecked.Checked = true;
			}
		}
		// Check if the typed ID has invalid characters
		private void checkIDName()
		{
			// The trimmed ID is scanned against the invalid path characters and then the invalid
			// file name characters; the first match stops both scans.
			string strTestIDNoSpace = "";
			char[] chrInvalidPathChars = default(char[]);
			char[] chrInvalidFileChars = default(char[]);
			int iNameLength = 0;
			int iInvalidChar = 0;
			char chrChar = '\0';

			try
			{
				// Cleared first so a previous failed check does not stick after the ID is
				// corrected.
				p_InvalidIDChars = false;

				// get the name - removes leading and trailing spaces
				strTestIDNoSpace = txtNewTestID.Text.Trim();

				// get all of the invalid path and file characters
				chrInvalidPathChars = System.IO.Path.GetInvalidPathChars();
				chrInvalidFileChars = System.IO.Path.GetInvalidFileNameChars();

				// check all of the characters in the string
				for (iNameLength = 1; iNameLength <= strTestIDNoSpace.Count() && !p_InvalidIDChars; iNameLength++)
				{
					// get the next character
					chrChar = char.Parse(strTestIDNoSpace.Substring(iNameLength - 1, 1));

					// check the name against all of the invalid path characters
					// Invalid path characters: ", <, >, |, and control characters (i.e. 000 to 031)
					for (iInvalidChar = 1; iInvalidChar <= chrInvalidPathChars.Count(); iInvalidChar++)
					{
						if (chrChar == chrInvalidPathChars[iInvalidChar - 1])
						{
							p_InvalidIDChars = true;
							break;   //found an invalid character, exit loop
						}
					}
				}

				// check all of the characters in the string
				for (iNameLength = 1; iNameLength <= strTestIDNoSpace.Count() && !p_InvalidIDChars; iNameLength++)
				{
					// get the next character
					chrChar = char.Parse(strTestIDNoSpace.Substring(iNameLength - 1, 1));

					// check the name against all of the invalid file characters
					for (iInvalidChar = 1; iInvalidChar <= chrInvalidFileChars.Count(); iInvalidChar++)
					{
						if (chrChar == chrInvalidFileChars[iInvalidChar - 1])
						{
							p_InvalidIDChars = true;
							break;   //found an invalid character, exit loop
						}
					}
				}

				// if invalid characters were found, then show message
				if (p_InvalidIDChars)
				{
					// chrChar still holds the offending character because both loops stop as soon
					// as p_InvalidIDChars is set.
					uUtility.ShowInfoMessage("The character " + Convert.ToString(chrChar) + " cannot be used in the test ID.",
												"Invalid Test ID");
				}
			}
			catch (Exception excep)
			{
				pException.ProcessException(excep, true);
			}
		}

		// Check if the test ID has already been used
		private void checkIDExists()
		{
			// Test history, model group and fault group are all queried up front so each flag
			// reflects the current ID before any decision is made.
			string strTestIDNoSpace = "";	// the test ID in the text box without leading and trailing spaces

			try
			{
				// get the name  - removes leading and trailing spaces
				strTestIDNoSpace = txtNewTestID.Text.Trim();

				// first get Test IDs in Test_History.xml, may need it for alerting user if existing ID overwrite
				p_IDInTestHistory = doesIDExistInTestHistory(strTestIDNoSpace);

				// always check the model group, now because may not have name in Test_History.xml
				p_IDInModelGroup = doesIDExistInModelGroup(strTestIDNoSpace);

				// always check the fault group, now because may not have name in Test_History.xml
				p_IDInFaultGroup = doesIDExistInFaultGroup(strTestIDNoSpace);

				// do not allow overwriting a test ID that belongs to a model comparison test
				// model comparison tests must be removed from the group before overwriting the individual test
				if (p_IDInModelGroup)
				{
					// Group membership blocks overwriting outright; the overwrite question is
					// asked only when the ID is in neither group.
					uUtility.ShowInfoMessage("A model groupd test with this ID already exists.\r\n\nYou must first remove the test from the model group before you can overwrite it.",
												"Test ID Exists");
				}
				// do not allow overwriting a test ID that belongs to a fault comparison test
				// fault comparison tests must be removed from the group before overwriting the individual test
				else if (p_IDInFaultGroup)
				{
					uUtility.ShowInfoMessage("A fault group test with this ID already exists.\r\n\nYou must first remove the test from the fault group before you can overwrite it.",
												"Test ID Exists");
				}
				else
				{
					// show message asking the user if they want to overwrite the test, if the test already exists
					if (p_IDInTestHistory)
					{
						// No is the default button, so accepting the default keeps the existing
						// test.
						if (pMsgBox.ShowformInvoke("A test with this ID already exists.\r\n\nDo you want to perform the test anyway and overwrite the existing file?", "Test ID Exists", E_Buttons.yesNo, E_AlertType.info, E_Default.button2, false, E_DoNoShowType.deleteAllReg) == E_Return.yes)
						{
							p_OverwriteTest = true;
						}
						else
						{
							p_OverwriteTest = false;
						}
					}
				}
			}
			catch (Exception excep)
			{
				pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Runs every start condition in order and returns at the first one that fails; when the
		/// test is already running, the click only ends it.
		/// </summary>
		private void btnTestStatus_Click(Object eventSender, System.EventArgs eventArgs)
		{
			int i;                                          // for-loop counter
			bool blnSelectedRelayAbailable = false;  // 'true' if a relay is selected for use during the test comparison

			try
			{
				//if a test is in progress, then stop
				if (npTmcUi.pTmcUi.g_TestInProgress)
				{
					// After stopping, the click ends here without running the start checks.
					EndTest();  // this button acts as a cancel button until the test is complete
					return;
				}

				// if it is OK to use camera and VISA resources, then continue
				if (uUtility.IsInstrumentInUse(true, "A test cannot be started", "Start Thermal Model Comparison Test", true, true, true, true, true)) return;

				// do not allow to start tests as long as recording or playing
				if (uSeq.g_IsRecording)
				{
					uUtility.ShowInfoMessage("A test cannot be started while recording an image sequence.", "Start Thermal Model Comparison Test");
					return;
				}
				if (uSeq.g_IsPlaying)
				{
					uUtility.ShowInfoMessage("A test cannot be started while playing an image sequence.", "Start Thermal Model Comparison Test");
					return;
				}

				// test not allowed when not capturing images
				if (!uImage.g_Capturing)
				{
					uUtility.ShowInfoMessage("You must start capturing thermal images to start a test.", "Start Thermal Model Comparison Test");
					return;
				}

				// do not allow model comparison while grabbing video images
				if (npVidUi.pVidUi.g_FLoaded && uGenicam.IsGrabbing_Vid())
				{
					uUtility.ShowInfoMessage("You must stop capturing video images in order to start a test.", "Start Thermal Model Comparison Test");
					return;
				}

				// if a project has not been opened or created, then show message
				if (!p_ProjectExists)
				{
					uUtility.ShowInfoMessage("A project has not been created or opened.", "Start Thermal Model Comparison Test");
					return;
				}

				// the ID checkbox must be checked the the check ID setting is active,
				// this is a simple redundant check, just in case
				if (npTmcUi.pTmcUi.g_CheckIDBeforeTest & !p_IDHasBeenChecked)
				{
					uUtility.ShowInfoMessage("The ID must be checked before starting the test.", "Start Thermal Model Comparison Test");
					return;
				}

				// if the ID is being checked and it has been checked and there are invalid characters, then show message
				if (npTmcUi.pTmcUi.g_CheckIDBeforeTest && p_IDHasBeenChecked && p_InvalidIDChars)
				{
					uUtility.ShowInfoMessage("There ID contains invalid characters.", "Start Thermal Model Comparison Test");
					return;
				}

				// if the ID is being checked and it has been checked and already exists
				// and it is not supposed to be overwritten, then show message
				if (npTmcUi.pTmcUi.g_CheckIDBeforeTest && p_IDHasBeenChecked && p_IDInTestHistory && !p_OverwriteTest)
				{
					uUtility.ShowInfoMessage("The test ID has already been used.", "Start Thermal Model Comparison Test");
					return;
				}

				// if the ID is being checked and it has been checked and already exists in the model group
				// then show message
				if (npTmcUi.pTmcUi.g_CheckIDBeforeTest && p_IDHasBeenChecked && p_IDInModelGroup)
				{
					uUtility.ShowInfoMessage("The ID has already been added to the model group.", "Start Thermal Model Comparison Test");
					return;
				}

				// if the ID is being checked and it has been checked and already exists in the fault group
				// then show message
				if (npTmcUi.pTmcUi.g_CheckIDBeforeTest && p_IDHasBeenChecked && p_IDInFaultGroup)
				{
					uUtility.ShowInfoMessage("The ID has already been added to the fault group", "Start Thermal Model Comparison Test");
					return;
				}

				// do check ID just in case the user somehow starts the
				// comparison without first clicking the 'Check Test ID' button
				if (!p_IDHasBeenChecked)
				{
					// Any failed check inside checkID sets flags and shows a message; invalid
					// characters or group membership stop the start here, and the history
					// overwrite answer decides below.
					checkID();
				}
				if (txtNewTestID.Text.Trim() != "" && (p_InvalidIDChars || p_IDInModelGroup || p_IDInFaultGroup)) return;

				// do not allow to start tests if the serial port to the motor driver is open and the motor control
				// window is open too
				if (npStageUi.pStageUi.g_FLoaded)
				{
					// Both ports are tested with | so each IsOpen property is read regardless of
					// the first result.
					if (npStageUi.pStageUi.g_ComPort[0].IsOpen | npStageUi.pStageUi.g_ComPort[1].IsOpen)
					{
						uUtility.ShowInfoMessage("You must first disable communication in the Linear Stage Control window to start a test.",
													"Start Thermal Model Comparison Test");
						return;
					}
				}

				// if project is locked, then a valid ID must be supplied
				if (npTmcUi.pTmcUi.g_ProjectLocked & txtNewTestID.Text.Trim() == "")
				{
					uUtility.ShowInfoMessage("You must first enter a test ID to start a test.", "Start Thermal Model Comparison Test");
					return;
				}

				// check for errors setting up the instrument
				if (npInstUi.pInstUi.g_EnableInst)
				{
					// check if the instrument window is open
					if (!npInstUi.pInstUi.g_FLoaded)
					{
						uUtility.ShowInfoMessage("The instrument is enabled and the instrument window must be open to start a test.",
													"Start Thermal Model Comparison Test");
						return;
					}

					// check if the connection has been opened
					if (!npInstUi.pInstUi.g_SessionOpen)
					{
						uUtility.ShowInfoMessage("The instrument has not been initialized.", "Start Thermal Model Comparison Test");
						return;
					}

					// check if the instrument setup has changed since the connection was opened
					if (npInstUi.pInstUi.g_OpenRequired)
					{
						uUtility.ShowInfoMessage("The instrument has changed and a connection to the instrument must be opened to start a test.",
													"Start Thermal Model Comparison Test");
						return;
					}

					// check if the instrument must be set up before starting the test
					if (npInstUi.pInstUi.g_SetupRequired)
					{
						uUtility.ShowInfoMessage("Instrument settings have changed and the Setup Instrument button must first be clicked.",
													"Start Thermal Model Comparison Test");
						return;
					}

					// check if the interlock needs to be cleared before starting the test
					if (npInstSettings.pInstSettings.g_InterlockCheck && npInstUi.pInstUi.g_InterlockSupported)
					{
						// The interlock state is read fresh from the instrument at start rather
						// than taken from a cached value.
						npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.readInterlock, false, 0);

						if (npInstUi.pInstUi.g_InterlockReadSuccess)
						{
							// Start proceeds only when g_InterlockTripped is true; false is
							// reported as the enclosure being open.
							if (!npInstUi.pInstUi.g_InterlockTripped)
							{
								uUtility.ShowInfoMessage("The interlock is open, please shut the enclosure doors and try again.",
															"Start Thermal Model Comparison Test");
								return;
							}
						}
						else
						{
							uUtility.ShowInfoMessage("The interlock state could not be read from the instrument.",
														"Start Thermal Model Comparison Test");
							return;
						}
					}

					// check for at least one channel enabled to source power, 2230-30-1 only
					if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230)
					{
						// need at least one channel capable of sourcing power
						if (!npInstChannels.pInstChannels.g_FLoaded)
						{
							uUtility.ShowInfoMessage("The Instrument Series 2230 Settings window must be open to start a test.",
														"Start Thermal Model Comparison Test");
							return;
						}
						else if (!(
							(npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch0] &
							!npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch0])
							||
							(npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch1] &
							!npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch1])
							||
							(npInstChannels.pInstChannels.g_ChanEnable[(int)npInstChannels.pInstChannels.E_Channels.ch2] &
							!npInstChannels.pInstChannels.g_ChanCycle[(int)npInstChannels.pInstChannels.E_Channels.ch2]))
							)
						{
							uUtility.ShowInfoMessage("At least one channel must be enabled and not cycled in order to start a test.",
														"Start Thermal Model Comparison Test");
							return;
						}
					}
				}
				else
				{
					// if relays are enabled for testing, make sure the selected relay device is initialized
					if (npRelay.pRelay.g_EnableAllRelays_Tmc)
					{
						// look for at least one relay selected
						for (i = 0; i < 8; i++)
						{
							if (npRelay.pRelay.g_EnableRelay_Tmc[i])
							{
								blnSelectedRelayAbailable = true;
							}
						}

						// if a relay has been selected, then continue
						if (blnSelectedRelayAbailable)
						{
							// if the device has not been initialized, then allow it to be initialized
							if (!npRelay.pRelay.IsDeviceInitialized(npRelay.pRelay.E_TestType.tmc))
							{
								if (pMsgBox.ShowformInvoke("The relay device has not been initialized. \r\n\nMake sure the relay device is securely connected to the computer and then click OK to initialize the selected relay device",
															"Start Thermal Model Comparison Test", E_Buttons.okCancel, E_AlertType.exclamation, E_Default.button1, false,
															E_DoNoShowType.deleteAllReg) == E_Return.ok)
								{
									// Initialization is retried once after the user confirms; if
									// it still fails, the start is aborted.
									npRelay.pRelay.InitializeSelectedDevice(npRelay.pRelay.E_TestType.tmc);

									// if the device could still not be initialized, then show message
									if (!npRelay.pRelay.IsDeviceInitialized(npRelay.pRelay.E_TestType.tmc))
									{
										uUtility.ShowInfoMessage("The relay device could not be initialized.",
																	"Start Thermal Model Comparison Test");
										return;
									}
								}
								else
								{
									return;
								}
							}
						}
					}
				}
			
				// check if a touchup is in progress
				switch (uCal.g_Core)
				{
					// Only these calibration cores can run a touchup, so the check is skipped for
					// the others.
					case uCal.E_Core.Atom640:
					case uCal.E_Core.Atom640_75:
					case uCal.E_Core.Atom640_75_Sim:
						if (npAtomSetup.pAtomSetup.g_ProcessActive == npAtomSetup.pAtomSetup.E_Process.touchup)
						{
							uUtility.ShowInfoMessage("A touchup calibration is currently in progress and a test cannot be started.  Please try again when the touchup has completed.",
														"Start Thermal Model Comparison Test");
							return;
						}
						break;
					default:
						// no action needed
						break;
				}


				// A history ID without overwrite consent returns silently here, with no message.
				if (p_IDInTestHistory)
				{
					if (p_OverwriteTest)
					{
						p_TestOverwrite = true;
						startTest();
					}
				}
				else
				{
					p_TestOverwrite = false;
					startTest();
				}
			}
			catch (Exception excep)
			{
				pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Sets up the progress bar, image list and comparison, powers the device, then takes the
		/// start count. The count is read last so power-up time is not counted against the test.
		/// </summary>
		private void startTest()
		{
			npInstUi.pInstUi.E_CmdReturn eInstCmdReturn = npInstUi.pInstUi.E_CmdReturn.success;

			try
			{
				// show the progress bar
				pProgress.ShowformInvoke("Conducting Thermal Model Comparison Test", true, false, 0, npTmcTime.pTmcTime.g_TestTimeSec, 0);

				// clear the comparison image list
				clearTestList();

				// change the test status button appearances
				btnTestStatus.Image = imlOnOffLarge.Images[1];

				// initialize necessary parameters (graphics for statistics display, display of comparison, ROIs)
				initializeComparison();

				// if the camera A palette preferences need to be resetored to the defaults, then do so
				if (npTmcUi.pTmcUi.g_RestorePalDefaults)
				{
					// Palette defaults are restored before the first image is recorded.
					uMain.VUi.RestoreSliderDefaults();
				}

				// Indicate that a reference image has not been recorded
				uImage.g_RefExists = false;

				// indicate a test is in progress
				npTmcUi.pTmcUi.g_TestInProgress = true;

				// change the sequence buttons to match the app mode
				uSeq.Set_SeqButton(uSeq.E_SeqButton.append, false);
				// Append is disabled and record is enabled for this mode.
				uSeq.Set_SeqButton(uSeq.E_SeqButton.record, true);

				// if using the instrument, turns on the output
				if (npInstUi.pInstUi.g_EnableInst)
				{
					// if the 2230-30-1 is being used, take different steps
					if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.ps_2230)
					{
						// set the voltage level for all enabled channels not being cycled
						eInstCmdReturn = npInstUi.pInstUi.SendInstCommand_2230(npInstChannels.pInstChannels.E_ChanCommand.voltageLevel,
																				npInstChannels.pInstChannels.E_Channels.enabledNotCycled);

						// Each failed instrument command undoes the start and returns before the
						// start count is taken.
						if (eInstCmdReturn != npInstUi.pInstUi.E_CmdReturn.success) { abortTestStart(); return; }

						// turn on the output for all enabled channels not being cycled
						eInstCmdReturn = npInstUi.pInstUi.SendInstCommand_2230(npInstChannels.pInstChannels.E_ChanCommand.outputOn,
																				npInstChannels.pInstChannels.E_Channels.enabledNotCycled);

						if (eInstCmdReturn != npInstUi.pInstUi.E_CmdReturn.success) { abortTestStart(); return; }

						// if any channels are on, start timed readings if activated
						if ((npInstChannels.pInstChannels.g_OutputState[(int)npInstChannels.pInstChannels.E_Channels.ch0] == npInstUi.pInstUi.E_OutputState.stateOn |
							npInstChannels.pInstChannels.g_OutputState[(int)npInstChannels.pInstChannels.E_Channels.ch1] == npInstUi.pInstUi.E_OutputState.stateOn |
							npInstChannels.pInstChannels.g_OutputState[(int)npInstChannels.pInstChannels.E_Channels.ch2] == npInstUi.pInstUi.E_OutputState.stateOn)
							&& npInstUi.pInstUi.g_TimedReadEnable)
						{
							npInstUi.pInstUi.g_tmrTimedReadings.Enabled = true;
						}
					}
					else
					{
						// set the correct sourcing
						if (npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.voltage)
						{
							// When sourcing is neither voltageHigh nor current, no sourcing
							// command is sent and eInstCmdReturn keeps its initial success value.
							eInstCmdReturn = npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.voltageHi, false, 0);    // no check register
						}
						else if (npInstUi.pInstUi.g_Sourcing == npInstUi.pInstUi.E_Sourcing.current)
						{
							eInstCmdReturn = npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.current, false, 0);    // no check register
						}

						if (eInstCmdReturn != npInstUi.pInstUi.E_CmdReturn.success) { abortTestStart(); return; }

						// turn on the output
						eInstCmdReturn = npInstUi.pInstUi.SendInstCommand(npInstUi.pInstUi.E_Command.outputOn, false, 0);  // no check register
						if (eInstCmdReturn != npInstUi.pInstUi.E_CmdReturn.success) { abortTestStart(); return; }

						// if the output is on, start timed readings if activated
						if (npInstUi.pInstUi.g_OutputState == npInstUi.pInstUi.E_OutputState.stateOn && npInstUi.pInstUi.g_TimedReadEnable)
						{
							npInstUi.pInstUi.g_tmrTimedReadings.Enabled = true;
						}
					}
				}
				else if (npRelay.pRelay.g_EnableAllRelays_Tmc)      // if the relay is enabled, turn the power on
				{
					// allow relay write error message
					npRelay.pRelay.g_ShowWriteRelayErrMsg = true;

					// The relay write error message is enabled just before this write so a failure
					// is shown to the user.
					npRelay.pRelay.WriteAllRelays(npRelay.pRelay.E_TestType.tmc, false, false);
				}
			
				// determine start time to determine time left, using system counter
				QueryPerformanceFrequency(out p_TestCountFreq);
				// p_TestCountFreq is stored but checkTestTimeRemaining queries the frequency again
				// each time.
				QueryPerformanceCounter(out p_TestStartCounts);
			}
			catch (Exception excep)
			{
				pException.ProcessException(excep, true);
			}
		}

		/// <summary>
		/// Undoes the start when an instrument command fails: the test is no longer in progress,
		/// and the progress form, the status button and the record button go back.
		/// </summary>
		private void abortTestStart()
		{
			npTmcUi.pTmcUi.g_TestInProgress = false;
			uSeq.Set_SeqButton(uSeq.E_SeqButton.record, false);
			btnTestStatus.Image = imlOnOffLarge.Images[0];
			pProgress.CloseformInvoke();
		}
	}
}
