/*
 * Handles the toolbar and display-panel events of the main form. Each handler reads shared static
 * state from other modules before acting: capture flags, in-progress flags, the active atom
 * process, region counts and the sequence list. If a check fails, the handler shows an info
 * message and returns; otherwise it passes a toggled or selected value to a static setter in the
 * owning module. Combo-box handlers return at once when p_cboIndexChangedByCode is set, so setting
 * a value from code does not write settings back. Mouse events on the display panel go to
 * uDisplay, and mouse moves also feed cursor distances to the measurement form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
namespace Ixromex.nvUi
{
    public partial class vUi : Form
    {

        //---------------------------------------------------------------------------------
        #region Subroutines

        #region Tools subroutines

        private void btnDeleteAllRegions_Click(object sender, EventArgs e)
        {
            // yesNo starts as cancel so it can only become ok through the dialog. When exactly one
            // region exists, no dialog is shown and the delete depends only on the count. With 3
            // regions, the user is prompted and regions are deleted only if the dialog returns ok.
            Ixromex.npMsgBox.pMsgBox.E_Return yesNo = Ixromex.npMsgBox.pMsgBox.E_Return.cancel;
            try
            {
                // With zero regions the user is told so and nothing else runs, which keeps the
                // prompt and the delete from ever seeing an empty set.
                if (Ixromex.nuGraphics.uGraphics.g_NumRegions == 0)
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("No regions exist.", "Delete All Regions");
                    return;
                }

                // Confirmation is asked only for more than one region. The call passes a
                // do-not-show type specific to this action, so pMsgBox decides what is returned
                // when the prompt has been suppressed.
                if (Ixromex.nuGraphics.uGraphics.g_NumRegions > 1)
                {
                    yesNo = Ixromex.npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to delete all regions?", "Delete All Regions", 
                                                           Ixromex.npMsgBox.pMsgBox.E_Buttons.okCancel, Ixromex.npMsgBox.pMsgBox.E_AlertType.exclamation,
                                                           Ixromex.npMsgBox.pMsgBox.E_Default.button2, true,
                                                           Ixromex.npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg);
                }

                // Cancel, or any return other than ok, leaves every region in place. A single
                // region is deleted without asking.
                if (Ixromex.nuGraphics.uGraphics.g_NumRegions == 1 || yesNo == Ixromex.npMsgBox.pMsgBox.E_Return.ok)
                {
                    // After the delete, the display tool is switched to the pointer.
                    Ixromex.nuGraphics.uGraphics.DeleteAllRegions(true);
                    Ixromex.nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
                }
            }
            catch (Exception exc)
            {
                // Any exception from the message box, the delete or the tool change goes to the
                // shared exception handler instead of escaping the click event.
                Ixromex.npException.pException.ProcessException(exc, true);
            }
        }

        #endregion

        #region Display subroutines

        /// <summary>
        /// Click event arguments carry no location, so the position is read from the cursor. The
        /// currently selected tool decides inside uDisplay what a click does.
        /// </summary>
        private void panDisplay_Click(object sender, EventArgs e)
        {
            Point pt = new Point();
            // Converts the screen cursor position into panel coordinates. A cursor at screen
            // (500,300) over a panel whose client origin is at screen (200,100) gives (300,200).
            pt = panDisplay.PointToClient(Cursor.Position);

            Ixromex.nuDisplay.uDisplay.DisplayClicked(Ixromex.nuDisplay.uDisplay.g_SelectedTool, pt.X, pt.Y);
        }

        /// <summary>
        /// A pan starts on mouse down for both the pan tool and the pointer tool; other tools
        /// ignore mouse down. Both operands are plain bools, so the non-short-circuit | gives the
        /// same result as ||.
        /// </summary>
        private void panDisplay_MouseDown(object sender, MouseEventArgs e)
        {
            if (nuDisplay.uDisplay.g_SelectedTool == nuDisplay.uDisplay.E_SelectedTool.pan | nuDisplay.uDisplay.g_SelectedTool == nuDisplay.uDisplay.E_SelectedTool.pointer)
            {
                Ixromex.nuDisplay.uDisplay.PanMouseDown(e.Location);
            }
        }

        /// <summary>
        /// On release with the pan tool, every graphic is rebuilt for all fail sites, but only when
        /// not capturing. While capturing, this handler does no rebuild.
        /// </summary>
        private void panDisplay_MouseUp(object sender, MouseEventArgs e)
        {
            if (Ixromex.nuDisplay.uDisplay.g_SelectedTool == Ixromex.nuDisplay.uDisplay.E_SelectedTool.pan & Ixromex.nuImage.uImage.g_Capturing == false)
            {
                Ixromex.nuGraphics.uGraphics.CreateAllGraphicsUI(Ixromex.nuGraphics.uGraphics.E_FailSites.viewAll);
            }
        }

        /// <summary>
        /// Runs on every mouse move over the panel. It handles up to three independent things in
        /// order: the spot value under the cursor, drag panning, and the cursor distance from
        /// region 0 when the measurement form is loaded.
        /// </summary>
        private void panDisplay_MouseMove(object sender, MouseEventArgs e)
        {
            // The one-element array and the count below are the list and count arguments passed to
            // MgraCopy.
            MIL_INT[] lst = new MIL_INT[1];
            MIL_INT noRet = MIL.M_NULL;
            double dblZoomFactorX = 0.0;
            double dblOffsetX = 0.0;
            double dblOffsetY = 0.0;
            int intX = 0;
            int intY = 0;

            try
            {
                // With the temporary-cursor tool, the value under the pointer is refreshed on each
                // move using the raw panel coordinates.
                if (Ixromex.nuDisplay.uDisplay.g_SelectedTool == Ixromex.nuDisplay.uDisplay.E_SelectedTool.cursorTemp)
                {
                    DisplaySpotCursorValue(Convert.ToInt32(e.Location.X), Convert.ToInt32(e.Location.Y), true);
                }

                // Panning moves only while the left button is held; moving with the pan tool and
                // no button pressed does nothing here.
                if (Ixromex.nuDisplay.uDisplay.g_SelectedTool == Ixromex.nuDisplay.uDisplay.E_SelectedTool.pan && e.Button == MouseButtons.Left)
                {
                    Ixromex.nuDisplay.uDisplay.PanMouseMove(e.Location);
                }

                // Display measurement info relative to cursor position
                if (Ixromex.npMeasure.pMeasure.g_FLoaded)
                {
                    // With no regions, the measurement form's region message is hidden.
                    if (Ixromex.nuGraphics.uGraphics.g_NumRegions > 0)
                    {
                        // The single-region list is cleared first, so after the copy below it
                        // holds only what MgraCopy takes from g_glGraphics. IsRegionPoint then
                        // tests element 0 of that list.
                        MIL.MgraClear(MIL.M_DEFAULT, Ixromex.nuGraphics.uGraphics.g_glSingleReg);               // Reset single region graphics list

                        noRet = 1;
                        lst[0] = MIL.M_NULL;

                        MIL.MgraCopy(Ixromex.nuGraphics.uGraphics.g_glGraphics, Ixromex.nuGraphics.uGraphics.g_glSingleReg, 131289, 67108864, noRet, lst, MIL.M_NULL, MIL.M_DEFAULT);

                        // The distance readout appears only when element 0 of the copied list
                        // passes IsRegionPoint; otherwise the message is hidden.
                        if (Ixromex.npMeasure.pMeasure.g_Form.IsRegionPoint(Ixromex.nuGraphics.uGraphics.g_glSingleReg, 0))
                        {
                            // The three values inquired here map a panel pixel to an image pixel
                            // in the formula below.
                            MIL.MdispInquire(Ixromex.nuDisplay.uDisplay.g_milDisplay, 6605, ref dblZoomFactorX);
                            MIL.MdispInquire(Ixromex.nuDisplay.uDisplay.g_milDisplay, 6603, ref dblOffsetX);
                            MIL.MdispInquire(Ixromex.nuDisplay.uDisplay.g_milDisplay, 6604, ref dblOffsetY); 

                            // Image coordinate = panel coordinate / zoom + offset - 0.5, rounded
                            // to an integer. For X = 101, zoom 2 and offset 10: 50.5 + 10 - 0.5 =
                            // 60. Math.Round with 0 digits rounds halves to even, so 59.5 becomes
                            // 60 and 60.5 also becomes 60.
                            intX = Convert.ToInt32(System.Math.Round((e.Location.X / dblZoomFactorX) + dblOffsetX - .5, 0));
                            intY = Convert.ToInt32(System.Math.Round((e.Location.Y / dblZoomFactorX) + dblOffsetY - .5, 0));

                            // The distance is computed in image coordinates against the same
                            // single-region list just tested.
                            Ixromex.npMeasure.pMeasure.g_Form.DisplayCursorDistanceFromRegion(intX, intY, Ixromex.nuGraphics.uGraphics.g_glSingleReg, 0);

                            Ixromex.npMeasure.pMeasure.g_Form.ShowRegionMsg(true);
                        }
                        else
                        {
                            // A first element that is not a point region hides the message.
                            Ixromex.npMeasure.pMeasure.g_Form.ShowRegionMsg(false);
                        }
                    }
                    else
                    {
                        Ixromex.npMeasure.pMeasure.g_Form.ShowRegionMsg(false);
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions from MIL calls or the measurement form go to the shared handler, so
                // later mouse moves still run.
                Ixromex.npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// The cursor-value label is shown only while the pointer is over the panel with the
        /// temporary-cursor tool selected; MouseLeave hides it again.
        /// </summary>
        private void panDisplay_MouseEnter(object sender, EventArgs e)
        {
            if (Ixromex.nuDisplay.uDisplay.g_SelectedTool == Ixromex.nuDisplay.uDisplay.E_SelectedTool.cursorTemp)
            {
                lblCursorTemp.Visible = true;
            }
        }

        /// <summary>
        /// Hides the label on leaving the panel, under the same tool condition as MouseEnter.
        /// </summary>
        private void panDisplay_MouseLeave(object sender, EventArgs e)
        {
            if (Ixromex.nuDisplay.uDisplay.g_SelectedTool == Ixromex.nuDisplay.uDisplay.E_SelectedTool.cursorTemp)
            {
                lblCursorTemp.Visible = false;
            }
        }

        #endregion

        #region Camera Control subroutines

        /// <summary>
        /// Makes a zero reference: the reference buffer is filled with the calibration's 16-bit
        /// zero count and flagged as existing, so subtraction can use it.
        /// </summary>
        private void btnZeroReference_Click(object sender, EventArgs e)
        {
            // Fill reference buffer with digital count zero
            MIL.MbufClear(Ixromex.nuImage.uImage.g_milRefU16, (double)Ixromex.nuCal.uCal.g_16Bit0);
            // The flag is set only after the buffer is filled, so the reprocessing below sees a
            // complete reference.
            Ixromex.nuImage.uImage.g_RefExists = true;

            // Process current image so that the new reference image will be subtracted
            if (Ixromex.nuImage.uImage.g_Capturing == false)
            {
                // When not capturing, the stored image is processed again without a capture, so
                // the new reference shows at once. While capturing, this handler triggers no
                // processing.
                Ixromex.nuImage.uImage.ProcessImage(Ixromex.nuImage.uImage.E_CaptureType.noCapture, false, false, false);
                return;
            }
        }

        /// <summary>
        /// Takes the reference from the current image by copying the absolute 16-bit image buffer
        /// into the reference buffer. It then follows the same flag-and-reprocess path as the zero
        /// reference.
        /// </summary>
        private void btnSetReference_Click(object sender, EventArgs e)
        {
            // Record the current image for image subtraction
            MIL.MbufCopy(Ixromex.nuImage.uImage.g_milAbsU16, Ixromex.nuImage.uImage.g_milRefU16);
            Ixromex.nuImage.uImage.g_RefExists = true;

            // Process current image so that the new reference image will be subtracted
            if (Ixromex.nuImage.uImage.g_Capturing == false)
            {
                Ixromex.nuImage.uImage.ProcessImage(Ixromex.nuImage.uImage.E_CaptureType.noCapture, false, false, false);
                return;
            }
        }

        /// <summary>
        /// Toggles subtraction: off becomes on, and any other mode becomes off.
        /// </summary>
        private void btnSubtractReference_Click(object sender, EventArgs e)
        {
            if (Ixromex.nuImage.uImage.g_SubMode == Ixromex.nuImage.uImage.E_SubtractMode.off)
            {
                Ixromex.nuImage.uImage.Set_SubtractMode(Ixromex.nuImage.uImage.E_SubtractMode.on);
            }
            else
            {
                Ixromex.nuImage.uImage.Set_SubtractMode(Ixromex.nuImage.uImage.E_SubtractMode.off);
            }
        }

        /// <summary>
        /// Opens the same help topic as btnCameraControlHelp_Click.
        /// </summary>
        private void btnCameraHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Ixromex.nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "capture_camera_control.html");
        }

        /// <summary>
        /// Each of the three camera-link toggles first calls OkToContinue, which shows a message
        /// and returns false while any start or stop is underway. The handler then requests the
        /// opposite of the current state.
        /// </summary>
        private void btnCamLinkInit_Click(object sender, EventArgs e)
        {
            if (OkToContinue() == false) return;    // a process is in progress

            Ixromex.nuCom.uCom.Set_CamLinkInit(!Ixromex.nuCom.uCom.g_CamLinkInit, true);
        }

        /// <summary>
        /// The power toggle passes only the inverted power state.
        /// </summary>
        private void btnCamLinkPower_Click(object sender, EventArgs e)
        {
            if (OkToContinue() == false) return;    // a process is in progress

            Ixromex.nuCom.uCom.Set_CamLinkPower(!Ixromex.nuCom.uCom.g_CamLinkPower);
        }

        /// <summary>
        /// The communication toggle inverts g_ComOn.
        /// </summary>
        private void btnCamCom_Click(object sender, EventArgs e)
        {
            if (OkToContinue() == false) return;    // a process is in progress

            Ixromex.nuCom.uCom.Set_CoreCom(!Ixromex.nuCom.uCom.g_ComOn);
        }

        /// <summary>
        /// The photon-emission check comes before OkToContinue, so its message takes precedence
        /// over the in-progress messages. After both checks pass, thermal capture is toggled.
        /// </summary>
        private void btnThermalCapture_Click(object sender, EventArgs e)
        {
            // Cant have both thermal and photon emission capture at the same time
            if (Ixromex.nuImage.uImage.g_Capturing && Ixromex.nuImage.uImage.g_CaptureType == nuImage.uImage.E_CaptureType.pem)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("Thermal images cannot be captured while capturing photon emission images.", "Capture Photon Emission Images");
                return;
            }

            if (OkToContinue() == false) return;    // a process is in progress

            Ixromex.nuImage.uImage.Set_Capturing(Ixromex.nuImage.uImage.E_CaptureType.thermal, !Ixromex.nuImage.uImage.g_Capturing, true, true);
        }

        /// <summary>Displays messages when one of the camera control processes is in progress.</summary>
        /// <returns>TRUE if processes are NOT in progress and code should continue executing, otherwise FALSE.</returns>
        public bool OkToContinue()
        {
            // Checks four in-progress flags in a fixed order, and the first flag that is set
            // decides the message. The direction shown comes from the current state: if
            // initialization is in progress while g_CamLinkInit is already true, the board is
            // being uninitialized. In the same way, power in progress with power already on
            // reports that power is being turned off.
            if (Ixromex.nuCom.uCom.g_CLInitInProgress)
            {
                if (Ixromex.nuCom.uCom.g_CamLinkInit)
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("Camera link board is currently being uninitialized.", "Camera Link Board Initialization");
                }
                else
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("Camera link board is currently being initialized.", "Camera Link Board Initialization");
                }
                return false;
            }

            if (Ixromex.nuCom.uCom.g_CLPowerInProgress)
            {
                if (Ixromex.nuCom.uCom.g_CamLinkPower)
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("Camera link power is currently being turned off.", "Camera Link Power");
                }
                else
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("Camera link poweri is currently being turned on.", "Camera Link Power");
                }
                return false;
            }

            if (Ixromex.nuCom.uCom.g_ComStartStopInProgress)
            {
                if (Ixromex.nuCom.uCom.g_ComOn)
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("Camera communication is currently being stopped.", "Camera Communication");
                }
                else
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("Camera communication is currently being started.", "Camera Communication");
                }
                return false;
            }

            if (Ixromex.nuImage.uImage.g_CaptureStartStopInProgress)
            {
                if (Ixromex.nuImage.uImage.g_Capturing)
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("Image capture is currently being stopped.", "Image Capture");
                }
                else
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("Image capture is currently being started.", "Image Capture");
                }
                return false;
            }

            // True is returned only when none of the four flags is set.
            return true;
        }

        #endregion

        #region Atom Control subroutines

        // Show the Atom Settings form, setting the vUi form as owner
        private void btnAtomSettings_Click(object sender, EventArgs e)
        {
            // The settings form receives the main form instance held by uMain.
            Ixromex.npAtomSettings.pAtomSettings.Showform(Ixromex.uMain.VUi);
        }

        /// <summary>
        /// Warns only when touchup is currently disabled, meaning it is about to be enabled. It
        /// warns when shutter touchups are unusable (no shutter, or shutter touchup off) and
        /// shutterless compensation is also off.
        /// </summary>
        private void btnTouchupEnable_Click(object sender, EventArgs e)
        {
            // Show info box if neither kind of touchups are enabled in the settings box
            if (Ixromex.nuCal.uCal.g_TouchupEnable == false)
            {
                if (Ixromex.npAtomSetup.pAtomSetup.g_ShutterExists == false || Ixromex.npAtomSetup.pAtomSetup.g_ShutterTouchup == false)
                {
                    if (Ixromex.npCamOperation.pCamOperation.g_ShutterlessCompEnable == false)
                    {
                        Ixromex.nuUtility.uUtility.ShowInfoMessage("Neither shutter touchups nor shutterless touchups are enabled in the settings for this camera and therefore enabling touchup calibrations will have no effect.", "Enable Touchup Calibrations");
                    }
                }
            }

            // The toggle runs whether or not the warning was shown.
            Ixromex.nuCal.uCal.SetIni_TouchupEnable(!Ixromex.nuCal.uCal.g_TouchupEnable);
        }

        /// <summary>
        /// Guards run in order, and the first one that fails shows its message and returns.
        /// PerformTouchup is called only when touchup is possible, capture is on, touchup is
        /// enabled, no lens change, touchup or range setting is active, and raw data is not
        /// displayed.
        /// </summary>
        private void btnPerformTouchup_Click(object sender, EventArgs e)
        {
            if (Ixromex.npAtomSetup.pAtomSetup.g_ShutterTouchup == false && Ixromex.npCamOperation.pCamOperation.g_ShutterlessCompEnable == false)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("Neither shutter touchup or shutterless touchup is enabled and therefore a touchup calibration cannot be performed.", "Perform Touchup Calibration");
                return;
            }

            if (Ixromex.nuImage.uImage.g_Capturing == false)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("A touchup calibration cannot be performed unless capturing images.", "Perform Touchup Calibration");
                return;
            }

            if (Ixromex.nuCal.uCal.g_TouchupEnable == false)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("Touchup calibrations are currently disabled.", "Perform Touchup Calibration");
                return;
            }

            // Only the changeLens, touchup and setCalRange values of g_ProcessActive block a
            // touchup; any other value lets it continue.
            if (Ixromex.npAtomSetup.pAtomSetup.g_ProcessActive == Ixromex.npAtomSetup.pAtomSetup.E_Process.changeLens)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("A touchup calibration cannot be performed while the camera lens is being changed.", "Perform Touchup Calibration");
                return;
            }

            if (Ixromex.npAtomSetup.pAtomSetup.g_ProcessActive == Ixromex.npAtomSetup.pAtomSetup.E_Process.touchup)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("A touchup calibration is already in progress.", "Perform Touchup Calibration");
                return;
            }

            if (Ixromex.npAtomSetup.pAtomSetup.g_ProcessActive == Ixromex.npAtomSetup.pAtomSetup.E_Process.setCalRange)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("A touchup calibration cannot be performed while the calibration range is being set.", "Perform Touchup Calibration");
                return;
            }

            // Raw-data display blocks a touchup even when every other condition passes.
            if (Ixromex.nuCal.uCal.g_RawDataDisplayOn)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("A touchup calibration cannot be performed while raw image data is being displayed.", "Perform Touchup Calibration");
                return;
            }

            Ixromex.nuCal.uCal.PerformTouchup();
        }

        /// <summary>This subroutine performs all the processing to change the camera lens.</summary>
        private void btnCloseShutter_Click(object sender, EventArgs e)
        {
            // Closing the shutter needs capture on and none of the changeLens, touchup or
            // setCalRange processes active.
            if (Ixromex.nuImage.uImage.g_Capturing == false)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The camera shutter cannot be closed unless capturing image.", "Change Camera Lens");
                return;
            }

            if (Ixromex.npAtomSetup.pAtomSetup.g_ProcessActive == npAtomSetup.pAtomSetup.E_Process.changeLens)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The camera lens is already in the process of being changed.", "Change Camera Lens");
                return;
            }

            if (Ixromex.npAtomSetup.pAtomSetup.g_ProcessActive == npAtomSetup.pAtomSetup.E_Process.touchup)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The camera lens cannot be changed while a touchup calibration is in progress.", "Change Camera Lens");
                return;
            }

            if (Ixromex.npAtomSetup.pAtomSetup.g_ProcessActive == npAtomSetup.pAtomSetup.E_Process.setCalRange)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The camera lens cannot be changed while the calibration range is being set.", "Change Camera Lens");
                return;
            }

            // This only requests the changeLens process from pAtomSetup; the lens change itself is
            // run there.
            Ixromex.npAtomSetup.pAtomSetup.RequestProcess(Ixromex.npAtomSetup.pAtomSetup.E_Process.changeLens);
        }

        /// <summary>Sets the lens index setting in the cal system INI file</summary>
        private void cboLens_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo positions are passed through as indexes, so a cleared selection passes -1
            // unchanged.
            if (p_cboIndexChangedByCode) return;            // ignore this code when called by subroutine

            // The combo's item order must match the lens indexes used by uCal.
            Ixromex.nuCal.uCal.SetIni_Lens(cboLens.SelectedIndex, false);
        }

        /// <summary>Sets the range index setting in the cal system INI file</summary>
        private void cboRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (p_cboIndexChangedByCode) return;            // ignore this code when called by subroutine

            // The combo's item order must match the range indexes used by uCal.
            Ixromex.nuCal.uCal.SetIni_Range(cboRange.SelectedIndex, false);
        }

        /// <summary>
        /// Same help topic as btnCameraHelp_Click.
        /// </summary>
        private void btnCameraControlHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, Ixromex.nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "capture_camera_control.html");
        }

        #endregion

        #region Pem Control subroutines

        /// <summary>Sets the photon emission GenICam type setting of the Genicam UI.</summary>
        private void cboPemType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only photon-emission capture blocks a type change; thermal capture does not.
            if (p_cboIndexChangedByCode) return;            // ignore this code when called by subroutine

            // Cannot change photon emission camera settings while capturing photon emission images
            if (Ixromex.nuImage.uImage.g_Capturing && Ixromex.nuImage.uImage.g_CaptureType == Ixromex.nuImage.uImage.E_CaptureType.pem)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The Photon emission GenICam type cannot be selected while capturing photon emission images.", "Select Photon Emission GenICam type");
                Ixromex.npPemGeni.pPemGeni.SetIni_GeniType(Ixromex.npPemGeni.pPemGeni.g_GeniType, false, false);  // restore UI combo box to originial setting
                return;
            }

            // SelectedIndex is cast directly to E_GeniType, so the combo items must stay in the
            // enum's order.
            Ixromex.npPemGeni.pPemGeni.SetIni_GeniType((nuGenicam.uGenicam.E_GeniType)cboPemType.SelectedIndex, true, true);
        }

        /// <summary>List photon emission cameras for the current GenICam type setting of the Genicam UI.</summary>
        private void btnPemList_Click(object sender, EventArgs e)
        {
            // Cannot list photon emission cameras while capturing photon emission images
            if (Ixromex.nuImage.uImage.g_Capturing && Ixromex.nuImage.uImage.g_CaptureType == Ixromex.nuImage.uImage.E_CaptureType.pem)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("Photon emission cameras cannot be listed while capturing photon emission images.", "List Photon Emission Cameras");
                return;
            }

            // Listing reuses SetIni_GeniType with the stored type, so the type itself does not
            // change, and passes true as the third argument, as the type change does.
            Ixromex.npPemGeni.pPemGeni.SetIni_GeniType(Ixromex.npPemGeni.pPemGeni.g_GeniType, false, true);
        }

        /// <summary>Sets the camera index setting of the Genicam UI.</summary>
        private void cboPemIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (p_cboIndexChangedByCode) return;            // ignore this code when called by subroutine

            // Cannot change photon emission camera settings while capturing photon emission images
            if (Ixromex.nuImage.uImage.g_Capturing && Ixromex.nuImage.uImage.g_CaptureType == Ixromex.nuImage.uImage.E_CaptureType.pem)
            {
                // As with the type, only photon-emission capture blocks changing the camera index.
                Ixromex.nuUtility.uUtility.ShowInfoMessage("A photon emission camera cannot be selected while capturing photon emission images.", "Select Photon Emission Camera");
                Ixromex.npPemGeni.pPemGeni.SetIni_GeniIndex(Ixromex.npPemGeni.pPemGeni.g_GeniIndex, false); // restore UI combo box to originial setting
                return;
            }

            // The combo position is stored as the camera index.
            Ixromex.npPemGeni.pPemGeni.SetIni_GeniIndex(cboPemIndex.SelectedIndex, true);
        }

        /// <summary>Changes the photon emission capture mode to the opposite of its current setting.</summary>
        private void btnPemCapture_Click(object sender, EventArgs e)
        {
            // Cant have both thermal and photon emission capture at the same time
            if (Ixromex.nuImage.uImage.g_Capturing && Ixromex.nuImage.uImage.g_CaptureType == Ixromex.nuImage.uImage.E_CaptureType.thermal)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("Photon emission images cannot be captured while capturing photon emission images.", "Capture Photon Emission Images");
                return;
            }
            
            // Unlike thermal capture, photon-emission capture checks only the capture start/stop
            // flag, not the camera-link and communication flags that OkToContinue covers.
            if (Ixromex.nuImage.uImage.g_CaptureStartStopInProgress)
            {
                if (Ixromex.nuImage.uImage.g_Capturing)
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("Image capture is currently being stopped.", "Image Capture");
                }
                else
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("Image capture is currently being started.", "Image Capture");
                }
                return;
            }

            // Toggles photon-emission capture, using the inverse of the shared capture flag.
            Ixromex.nuImage.uImage.Set_Capturing(Ixromex.nuImage.uImage.E_CaptureType.pem, !Ixromex.nuImage.uImage.g_Capturing, true, true);
        }

        private void btnPemSettings_Click(object sender, EventArgs e)
        {
            // The settings form receives the main form instance as owner.
            Ixromex.npPemGeni.pPemGeni.Showform(Ixromex.uMain.VUi);
        }

        #endregion

        #region Image Processing subroutines

        /// <summary>
        /// Toggles image averaging by inverting its stored enable flag.
        /// </summary>
        private void btnImageAvgEnable_Click(object sender, EventArgs e)
        {
            Ixromex.nuImage.uImage.SetIni_ImageAveragingEnable(!Ixromex.nuImage.uImage.g_ImageAvgEnable);
        }

        /// <summary>Sets the image averaging level setting in the cal system INI file</summary>
        private void cboImageAvgLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (p_cboIndexChangedByCode) return;            // ignore this code when called by subroutine

            // The combo position is cast to E_ImageAveraging, so the items must match the enum
            // order.
            Ixromex.nuImage.uImage.SetIni_ImageAveraging((Ixromex.nuImage.uImage.E_ImageAveraging)cboImageAvgLevel.SelectedIndex);
        }

        // Show the Uniformity Correction form, setting the vUi form as owner
        private void btnUnifCorrectSetup_Click(object sender, EventArgs e)
        {
            npUniformity.pUniformity.Showform(Ixromex.uMain.VUi);
        }

        /// <summary>
        /// Toggles uniformity correction by inverting its stored enable flag.
        /// </summary>
        private void btnUnifCorrectEnable_Click(object sender, EventArgs e)
        {
            npUniformity.pUniformity.SetIni_CorrectEnable(!npUniformity.pUniformity.g_CorrectEnable);
        }

        #endregion

        #region Sequence Control subroutines

        /// <summary>Sets the sequence slider position and displays the image for that position by calling the ValueChanged event.</summary>
        private void trbSeq_MouseWheel(object sender, MouseEventArgs e)
        {
            // Handles the wheel on the sequence trackbar so that each notch moves a computed
            // number of frames.
            int intSliderIncrement = 0;

            try
            {
                if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count == 0)
                {
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("There are no sequence images to display.", "Display Sequence Image");
                }

                // A zero delta means no direction, so nothing moves.
                if (e.Delta == 0) return;

                // Holding Ctrl alone forces single-frame steps. The test is exact equality, so
                // Ctrl+Shift does not count.
                if (ModifierKeys == Keys.Control)
                {
                    intSliderIncrement = 1;
                }
                else if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count >= PANEL_OVERLAY_HEIGHT)
                {
                    // Integer division: 1250 images give a step of 12 frames per notch.
                    intSliderIncrement = Ixromex.nuSeq.uSeq.List_milSeqU16.Count / 100;
                }
                else
                {
                    intSliderIncrement = 1;
                }

                if (e.Delta < 0)
                {
                    // The slider moves only if the whole step fits, with no clamping. At Value 3,
                    // Minimum 1 and step 5, a wheel-down does nothing.
                    if (trbSeq.Value >= trbSeq.Minimum + intSliderIncrement) { trbSeq.Value -= intSliderIncrement; }
                }
                else if (e.Delta > 0)
                {
                    // Changing Value raises ValueChanged, which displays the image for the new
                    // position.
                    if (trbSeq.Value <= trbSeq.Maximum - intSliderIncrement) { trbSeq.Value += intSliderIncrement; }
                }

                ((HandledMouseEventArgs)e).Handled = true; //overrides default behavior
            }
            catch (Exception exc)
            {
                Ixromex.npException.pException.ProcessException(exc, true);
            }
        }

        /// <summary>Displays an error message on a Scroll event if no sequence is stored in memory or capturing is on.</summary>
        private void trbSeq_Scroll(object sender, EventArgs e)
        {
            // Show error if user tries to scroll trackbar before sequence start
            if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count == 0)
            {
                // An empty sequence returns here with a message.
                Ixromex.nuUtility.uUtility.ShowInfoMessage("There are no sequence images to display.", "Display Sequence Image");
                return;
            }

            // Show error if user tries to scroll trackbar while capturing
            if (Ixromex.nuImage.uImage.g_Capturing == true)
            {
                // The trackbar has still moved; ValueChanged ignores the move while capturing.
                Ixromex.nuUtility.uUtility.ShowInfoMessage("Sequence images cannot be displayed while capturing images.", "Display Sequence Image");
            }

            // Cannot handle wheel inputs this way, they are handled in MouseWheel event
        }

        /// <summary>Displays the sequence image corresponding to the slider position by calling the Set_SeqSlider subroutine.</summary>
        private void trbSeq_ValueChanged(object sender, EventArgs e)
        {
            // Ignore this handler if index changed by code changing value of sequence trackbar
            if (p_trbSeqChangedByCode) return;

            // Normal processing

            if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count == 0) return;        // there is no sequence in memory

            // Trackbar values are one-based and the slider call below subtracts 1, so Value 1
            // shows the image at index 0.
            if (Ixromex.nuImage.uImage.g_Capturing) return;                  // cannot display sequence while capturing images

            // Call set slider, passing True for "ForceUIChange" / Pass zero based values to subroutine
            Ixromex.nuSeq.uSeq.Set_SeqSlider(true, trbSeq.Value - 1);
        }

        /// <summary>Sets the sequence play speed setting in the cal system INI file</summary>
        private void cboSeqPlaySpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo position is cast to E_PlaySpeedInd, so the items must match the enum
            // order.
            if (p_cboIndexChangedByCode) return;            // ignore this code when called by subroutine

            Ixromex.nuSeq.uSeq.SetIni_SeqPlaySpeedIndex((Ixromex.nuSeq.uSeq.E_PlaySpeedInd)cboSeqPlaySpeed.SelectedIndex);
        }

        /// <summary>Sets the sequence record rate setting in the cal system INI file</summary>
        private void cboSeqRecordRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (p_cboIndexChangedByCode) return;            // ignore this code when called by subroutine

            // While recording, the change is refused and the combo is set back to the stored rate
            // index.
            if (Ixromex.nuSeq.uSeq.g_IsRecording)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The sequence record rate cannot be changed while recording a sequence.", "Set Sequence Record Rate");
                IcboSeqRecordRate_SelectedIndex = (int)Ixromex.nuSeq.uSeq.g_RecordRateIndex;     // restore UI setting to original setting
                return;
            }

            // The combo position is cast to E_RecRateInd, so the items must match the enum order.
            Ixromex.nuSeq.uSeq.SetIni_SeqRecordRateIndex((Ixromex.nuSeq.uSeq.E_RecRateInd)cboSeqRecordRate.SelectedIndex);
        }

        /// <summary>Sets slider to start position to display the sequence start image.</summary>
        private void btnSeqStart_Click(object sender, EventArgs e)
        {
            // Every sequence button handler runs the same two guards, an empty sequence list and
            // active capture, before calling Set_SeqButton.
            if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count == 0)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("There are no sequence images.", "Display First Sequence Image");
                return;
            }

            if (Ixromex.nuImage.uImage.g_Capturing)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The first sequence image cannot be displayed while capturing images.", "Display First Sequence Image");
                return;
            }

            // Jumping to the start passes false as the button state.
            Ixromex.nuSeq.uSeq.Set_SeqButton(Ixromex.nuSeq.uSeq.E_SeqButton.start, false);
        }

        /// <summary>Sets slider to one frame earlier position to display earlier image if not at start.</summary>
        private void btnSeqReverseOne_Click(object sender, EventArgs e)
        {
            if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count == 0)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("There are no sequence images.", "Display Previous Sequence Image");
                return;
            }

            if (Ixromex.nuImage.uImage.g_Capturing)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The previous sequence image cannot be displayed while capturing images.", "Display Previous Sequence Image");
                return;
            }

            // Stepping back one frame passes false, as the other single-action buttons do.
            Ixromex.nuSeq.uSeq.Set_SeqButton(Ixromex.nuSeq.uSeq.E_SeqButton.reverseOne, false);
        }

        /// <summary>Toggles the sequence play reverse state.</summary>
        private void btnSeqReverse_Click(object sender, EventArgs e)
        {
            if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count == 0)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("There are no sequence images.", "Play Sequence Backward");
                return;
            }

            if (Ixromex.nuImage.uImage.g_Capturing)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The sequence cannot be played backward while capturing images.", "Play Sequence Backward");
                return;
            }

            // Reverse play toggles against the button's current Checked state, so an unchecked
            // button asks for reverse play on.
            Ixromex.nuSeq.uSeq.Set_SeqButton(Ixromex.nuSeq.uSeq.E_SeqButton.reverse, !btnSeqReverse.Checked);
        }

        /// <summary>Stops sequence images play if a sequence is loaded and capturing is off.</summary>
        private void btnSeqStop_Click(object sender, EventArgs e)
        {
            if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count == 0)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("There are no sequence images.", "Stop Playing Image Sequence");
                return;
            }

            if (Ixromex.nuImage.uImage.g_Capturing)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The sequence cannot be stopped while capturing images.", "Stop Playing Image Sequence");
                return;
            }

            // Stop passes false as the button state.
            Ixromex.nuSeq.uSeq.Set_SeqButton(Ixromex.nuSeq.uSeq.E_SeqButton.stop, false);
        }

        /// <summary>Toggles the forward play state if a sequence is loaded and capturing is off.</summary>
        private void btnSeqForward_Click(object sender, EventArgs e)
        {
            if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count == 0)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("There are no sequence images.", "Play Sequence Forward");
                return;
            }

            if (Ixromex.nuImage.uImage.g_Capturing)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The sequence cannot be played forward while capturing images.", "Play Sequence Forward");
                return;
            }

            // Forward play toggles against the button's Checked state, like reverse play.
            Ixromex.nuSeq.uSeq.Set_SeqButton(Ixromex.nuSeq.uSeq.E_SeqButton.forward, !btnSeqForward.Checked);
        }

        /// <summary>Sets slider to one frame later position to display later image if not at end.</summary>
        private void btnSeqForwardOne_Click(object sender, EventArgs e)
        {
            if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count == 0)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("There are no sequence images.", "Display Next Sequence Image");
                return;
            }

            if (Ixromex.nuImage.uImage.g_Capturing)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The next sequence image cannot be displayed while capturing images.", "Display Next Sequence Image");
                return;
            }

            // Stepping forward one frame passes false.
            Ixromex.nuSeq.uSeq.Set_SeqButton(Ixromex.nuSeq.uSeq.E_SeqButton.forwardOne, false);
        }

        /// <summary>Sets slider to end position to display the sequence end image.</summary>
        private void btnSeqEnd_Click(object sender, EventArgs e)
        {
            if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count == 0)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("There are no sequence images.", "Display Last Sequence Image");
                return;
            }

            if (Ixromex.nuImage.uImage.g_Capturing)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The last sequence image cannot be displayed while capturing images.", "Display Last Sequence Image");
                return;
            }

            // Jumping to the end passes false.
            Ixromex.nuSeq.uSeq.Set_SeqButton(Ixromex.nuSeq.uSeq.E_SeqButton.end, false);
        }

        /// <summary>Toggles the state to play sequence images continuously.</summary>
        private void btnSeqContinuousPlay_Click(object sender, EventArgs e)
        {
            if (Ixromex.nuSeq.uSeq.List_milSeqU16.Count == 0)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("There are no sequence images.", "Continous Image Sequence Play");
                return;
            }

            if (Ixromex.nuImage.uImage.g_Capturing)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The sequence cannot be played continuously while capturing images.", "Continous Image Sequence Play");
                return;
            }

            // Continuous play toggles against the shared g_ContinuousIsOn flag rather than the
            // button's Checked state.
            Ixromex.nuSeq.uSeq.Set_SeqButton(Ixromex.nuSeq.uSeq.E_SeqButton.contPlay, !Ixromex.nuSeq.uSeq.g_ContinuousIsOn);  // toggle button state
        }

        #endregion

        #endregion
    }
}
