/*
 * Handles the lock-in window's region, tool and zoom controls. Toolbar clicks pass a tool choice
 * to SetDisplayTool, and the Delete, Send and Get commands move the lock-in region between the
 * lock-in, main-screen and phase graphics lists by copying graphic index 0. Each transfer clears
 * the target list, copies the graphic, adds one to that window's region count and recolours the
 * graphic. It then refreshes that window's statistics or results and its overlay. CalcRegionStats
 * sets the region on the 16-bit display image, converts the raw statistics through the calibration
 * offset and resolution, and fills the labels. The zoom helpers work out a new factor and pan
 * offset, then call ZoomDisplay and PanDisplay, which keeps the offsets inside the image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CustomMenuStrip;
using CustomToolStrip;
using CustomPanel;
using Matrox.MatroxImagingLibrary;
using FTD3XX_NET;
using System.IO.Ports;
using System.Net.NetworkInformation;
using NationalInstruments.UI;



namespace Ixromex.nvLitUi
{
    partial class vLitUi : System.Windows.Forms.Form
    {

        #region "Events"

        //-----------------------------------------------------------------------
        // Toggle between pointer and hot spot locate tool.
        //-----------------------------------------------------------------------
        void btnHotSpotLoc_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // With a lock-in region already present, the hot spot tool is selected only when
                // the user answers OK; Cancel leaves the current tool as it was.
                if (npLitUi.pLitUi.g_NumRegions > 0)
                {
                    if (npMsgBox.pMsgBox.ShowformInvoke("A region already exist.\r\n" + "\nAre you sure you want to replace " + "this region with a rectangle region?", "Locate Hot Spot", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == npMsgBox.pMsgBox.E_Return.ok)
                    {
                        SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.hotSpotLoc);
                    }
                }
                else
                {
                    // No region exists yet, so the tool is selected without asking.
                    SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.hotSpotLoc);
                }
            }
            catch (Exception Ex)
            {
                // The exception goes to the shared handler, so it does not leave the click event.
                npException.pException.ProcessException(Ex, true);
            }
        }

        //-----------------------------------------------------------------------
        // Calculate the region statistics.
        //-----------------------------------------------------------------------
        public void CalcRegionStats()
        {
            // Both handles start at M_NULL so the finally block can tell which allocations
            // succeeded and free only those.
            MIL_ID milRegion = MIL.M_NULL;
            MIL_ID milResult = MIL.M_NULL;
            // Raw values read back from the 16-bit display buffer, before calibration.
            double maxValue = 0;
            double minValue = 0;
            double meanValue = 0;
            // Calibrated results: the raw value minus g_16Bit0, divided by g_16BitResolution. For
            // example, raw 12000 with g_16Bit0 2000 and resolution 100 gives 100, shown as 100.00
            // because of the two-decimal format.
            double max = 0;
            double min = 0;
            double mean = 0;
            // assume 32 bits of graphics color index
            MIL_INT[] Graphlist = new MIL_INT[1];
            // Set to 1 before use and passed to MgraCopy together with the one-entry Graphlist
            // holding index 0, so just that first graphic is copied.
            MIL_INT RegionState = 0;
            // reset graphics color index
            try
            {
                //Copy graphics to display buffer.
                if (npLitUi.pLitUi.g_NumRegions > 0)
                {
                    // g_glSingleReg is emptied first so that it holds only the graphic copied
                    // next, and that graphic alone becomes the statistics region.
                    MIL.MgraClear(MIL.M_DEFAULT, npLitUi.pLitUi.g_glSingleReg);
                    RegionState = (MIL_INT)1;
                    // enable
                    // assume 32 bits of graphics color index
                    Graphlist[0] = (MIL_INT)0;
                    // reset graphics color index
                    MIL.MgraCopy(npLitUi.pLitUi.g_glGraphics, npLitUi.pLitUi.g_glSingleReg, 131289, 67108864, RegionState, Graphlist, MIL.M_NULL, MIL.M_DEFAULT);
                    // Setting the graphic as the region of g_milDispImageU16 limits the statistics
                    // below to pixels inside it. With no region this step is skipped and the whole
                    // image is measured.
                    MIL.MbufSetRegion(npLitUi.pLitUi.g_milDispImageU16, npLitUi.pLitUi.g_glSingleReg, MIL.M_DEFAULT, 525703, MIL.M_DEFAULT);
                }
                //***** Calculate distribution max, min, and mean
                //Allocate an image processing context and result buffer.
                MIL.MimAlloc(nuMil.uMil.g_milSystem, 16, MIL.M_DEFAULT, ref milRegion);
                // Enable stat calculation.
                MIL.MimControl(milRegion, 2503, MIL.M_ENABLE);
                // The statistic controls must all be set on the context before MimStatCalculate
                // runs against it.
                MIL.MimControl(milRegion, 2502, MIL.M_ENABLE);
                MIL.MimControl(milRegion, 2509, MIL.M_ENABLE);
                // The result buffer and the context are both released in the finally block, even
                // when the calculation throws.
                MIL.MimAllocResult(nuMil.uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656L, ref milResult);
                //Calculate distribution.
                MIL.MimStatCalculate(milRegion, npLitUi.pLitUi.g_milDispImageU16, milResult, MIL.M_DEFAULT);
                //Get the distribution max
                MIL.MimGetResult(milResult, 343597386183L, ref maxValue);
                //Get the distribution min
                MIL.MimGetResult(milResult, 343597386182L, ref minValue);
                //Get the distribution mean
                MIL.MimGetResult(milResult, 343597386189L, ref meanValue);
                //Clear the region.
                if (npLitUi.pLitUi.g_NumRegions > 0)
                {
                    // The region is taken off the display image again before the labels are
                    // written. This test re-reads g_NumRegions, so the count must not change
                    // between the setup check above and here.
                    MIL.MbufSetRegion(npLitUi.pLitUi.g_milDispImageU16, MIL.M_NULL, MIL.M_DEFAULT, 3, MIL.M_DEFAULT);
                }
                //Calc max temp
                max = (maxValue - nuCal.uCal.g_16Bit0) / nuCal.uCal.g_16BitResolution;
                //Calc min temp
                min = (minValue - nuCal.uCal.g_16Bit0) / nuCal.uCal.g_16BitResolution;
                //Calc mean temp
                mean = (meanValue - nuCal.uCal.g_16Bit0) / nuCal.uCal.g_16BitResolution;
                //Update the max lbl
                lblMaxVal.Text = String.Format("{0:0.00}", max);
                //Update the min lbl
                lblMinVal.Text = String.Format("{0:0.00}", min);
                //Update the mean lbl
                lblMeanVal.Text = String.Format("{0:0.00}", mean);
            }
            catch (Exception Ex)
            {
                // On failure the labels keep their previous text, and the finally block still
                // frees whatever was allocated.
                npException.pException.ProcessException(Ex, true);
            }
            finally
            {
                // Freed in reverse order of allocation: the result buffer first, then the context.
                if (milResult != MIL.M_NULL)
                {
                    MIL.MimFree(milResult);
                }
                if (milRegion != MIL.M_NULL)
                {
                    MIL.MimFree(milRegion);
                }
            }
        }

        /// <summary>
        /// Reports whether the lock-in window already holds its limit of regions and shows a
        /// message when it does. It returns false when an exception is caught.
        /// </summary>
        private bool checkForMaxRegions()
        {
            // The limit is a local value of one, and the message text is built from it, so
            // changing it here changes both the test and the wording.
            int g_MaxRegions = 1;

            try
            {
                // The test is for equality with the limit. With a limit of 1, a count of 1 returns
                // true and a count of 0 falls through to false.
                if (npLitUi.pLitUi.g_NumRegions == g_MaxRegions)
                {
                    nuUtility.uUtility.ShowInfoMessage("A maximum of " + g_MaxRegions.ToString() + " regions can be created.", "Create Region");
                    return true;
                }
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }

            // Reached both when below the limit and after a caught exception.
            return false;
        }

        //-----------------------------------------------------------------------
        // Select the pointer tool.
        //-----------------------------------------------------------------------
        void btnPointer_Click(System.Object sender, System.EventArgs e)
        {
            // The tool buttons have no try block, so an exception from SetDisplayTool leaves the
            // click handler unhandled here.
            SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.pointer);
        }
        //-----------------------------------------------------------------------
        // Toggle between pointer and point tool.
        //-----------------------------------------------------------------------
        void btnPoint_Click(System.Object sender, System.EventArgs e)
        {
            // Each drawing-tool button passes its own E_SelectedTool value. The switching itself
            // is left to SetDisplayTool.
            SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.point);
        }
        //-----------------------------------------------------------------------
        // Toggle between pointer and line tool.
        //-----------------------------------------------------------------------
        void btnLine_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.line);
        }
        //-----------------------------------------------------------------------
        // Toggle between pointer and rectangle tool.
        //-----------------------------------------------------------------------
        void btnRectangle_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.rectangle);
        }
        //-----------------------------------------------------------------------
        // Toggle between pointer and ellipse tool.
        //-----------------------------------------------------------------------
        void btnEllipse_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.ellipse);
        }
        //-----------------------------------------------------------------------
        // Toggle between pointer and polyline tool.
        //-----------------------------------------------------------------------
        void btnPolyline_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.polyline);
        }
        //-----------------------------------------------------------------------
        // Toggle between pointer and polygon tool.
        //-----------------------------------------------------------------------
        void btnPolygon_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.polygon);
        }
        //-----------------------------------------------------------------------
        // Delete the region.
        //-----------------------------------------------------------------------
        void btnDeleteRegion_Click(System.Object sender, System.EventArgs e)
        {
            // The delete command acts only when a region exists; otherwise the user is told and
            // nothing changes.
            try
            {
                if (npLitUi.pLitUi.g_NumRegions > 0)
                {
                    // Clearing empties the whole lock-in graphics list. That is why graphics shown
                    // with g_ShowScaleLegend or g_ShowCenter are rebuilt afterwards.
                    MIL.MgraClear(MIL.M_DEFAULT, npLitUi.pLitUi.g_glGraphics);
                    // The count is zeroed before CalcRegionStats so the statistics skip the region
                    // setup and cover the whole image.
                    npLitUi.pLitUi.g_NumRegions = 0;
                    CalcRegionStats();
                    if (npLitUi.pLitUi.g_ShowScaleLegend || npLitUi.pLitUi.g_ShowCenter)
                    {
                        //Recreate region graphics.
                        npLitUi.pLitUi.CreateAllGraphics();
                    }
                }
                else
                {
                    // The return skips the catch-free path; no graphics or counts are touched.
                    nuUtility.uUtility.ShowInfoMessage("No region exists.", "Delete Region");
                    return;
                }
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
        }

        /// <summary>
        /// Records the main screen as the target that both Send Region and Get Region switch on
        /// through g_RegionTransfer.
        /// </summary>
        void radTransferMain_Click(object sender, System.EventArgs e)
        {
            npLitUi.pLitUi.SetIni_RegionTransfer(npLitUi.pLitUi.E_RegionTransfer.main);
        }

        /// <summary>
        /// Records the phase window as the target for both Send Region and Get Region.
        /// </summary>
        void radTransferPhase_Click(object sender, System.EventArgs e)
        {
            npLitUi.pLitUi.SetIni_RegionTransfer(npLitUi.pLitUi.E_RegionTransfer.other);
        }

        //-----------------------------------------------------------------------
        // Send the region.
        //-----------------------------------------------------------------------
        void btnSendRegion_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Sending needs a lock-in region to copy from.
                if (npLitUi.pLitUi.g_NumRegions == 0)
                {
                    nuUtility.uUtility.ShowInfoMessage("No region exists.", "Send Region");
                    return;
                }

                // The transfer target chosen with the radio buttons decides where the region goes.
                // Any other enum value does nothing.
                switch (npLitUi.pLitUi.g_RegionTransfer)
                {
                    case (npLitUi.pLitUi.E_RegionTransfer.main):
                        // Existing main-screen regions are replaced only after OK, because
                        // sendLockinRegionToMain deletes all of them before copying.
                        if (nuGraphics.uGraphics.g_NumRegions > 0)
                        {
                            if (npMsgBox.pMsgBox.ShowformInvoke("Regions already exist on the main screen.\r\n" + "\nAre you sure you want to replace " + "those regions with the lock-in region?", "Send Region", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == npMsgBox.pMsgBox.E_Return.ok)
                            {
                                sendLockinRegionToMain();
                            }
                        }
                        else
                        {
                            sendLockinRegionToMain();
                        }
                        break;
                    case (npLitUi.pLitUi.E_RegionTransfer.other):
                        // The phase window must be loaded, because its graphics list and counters
                        // are written.
                        if (!npLitPhase.pLitPhase.g_FLoaded)
                        {
                            nuUtility.uUtility.ShowInfoMessage("The phase image window is not currently " + "displayed.\r\n\nPlease display the phase Image window " + "and try again.", "Send Region");
                            return;
                        }

                        // The same confirm-before-replace rule applies to an existing phase
                        // region.
                        if (npLitPhase.pLitPhase.g_NumRegions > 0)
                        {
                            if (npMsgBox.pMsgBox.ShowformInvoke("A phase region already exists.\r\n" + "\nAre you sure you want to replace " + "the phase region with the lock-in region?", "Send Region", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == npMsgBox.pMsgBox.E_Return.ok)
                            {
                                sendLockinRegionToPhase();
                            }
                        }
                        else
                        {
                            sendLockinRegionToPhase();
                        }
                        break;
                }
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
        }

        /// <summary>
        /// Replaces every main-screen region with a copy of the lock-in region. It then brings the
        /// main window's region settings and displayed results up to date.
        /// </summary>
        private void sendLockinRegionToMain()
        {
            // assume 32 bits of graphics color index
            MIL_INT[] Graphlist = null;
            // reset graphics color index
            MIL_INT regionColor = 0;
            // Each step is guarded by the lock-in count, so a call with no lock-in region leaves
            // the main screen untouched.
            try
            {
                //Record location of regions.
                if (npLitUi.pLitUi.g_NumRegions > 0)
                {
                    //Delete existing region and associated graphics.
                    nuGraphics.uGraphics.DeleteAllRegions(false);
                    //Copy region to annotation buffer of grabbing/processing display.
                    // assume 32 bits of graphics color index
                    Graphlist = new MIL_INT[1];
                    // A one-entry index list holding 0 selects only the first lock-in graphic, the
                    // same graphic CalcRegionStats uses as the region.
                    Graphlist[0] = (MIL_INT)0;
                    // reset graphics color index
                    MIL.MgraCopy(npLitUi.pLitUi.g_glGraphics, nuGraphics.uGraphics.g_glGraphics, 131289, 67108864, (MIL_INT)1, Graphlist, MIL.M_NULL, MIL.M_DEFAULT);
                    //Increment number of regions.
                    nuGraphics.uGraphics.g_NumRegions += 1;
                    //Set region color
                    if (nuGraphics.uGraphics.g_RegColorBlack)
                    {
                        // M_RGB888(1, 1, 1) builds a near-black colour when the main screen uses
                        // black regions; otherwise a fixed colour value is used.
                        regionColor = (MIL_INT)MIL.M_RGB888(1, 1, 1);
                    }
                    else
                    {
                        regionColor = (MIL_INT)1090519039L;
                    }
                    // The colour goes to graphic index 0 of the main list, which relies on the
                    // copied region being the first graphic there after DeleteAllRegions.
                    MIL.MgraControlList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX((MIL_INT)0), MIL.M_DEFAULT, MIL.M_COLOR, regionColor);
                    //Set defaults region result settings.
                    npRegSettings.pRegSettings.AssignDefaultSettings(0);
                    //Recalculate results.
                    npRegSettings.pRegSettings.SetAllResultChangedToTrue();
                    //Refresh test settings displayed
                    uMain.VUi.DisplayAllTestSettings();
                    //Deselect region.
                    nuGraphics.uGraphics.SelectRegion(-1, true);
                    // Runs after AssignDefaultSettings(0), so region 0's lookup is built from
                    // whatever g_Emissivity[0] holds at that point, together with
                    // g_BackgroundTempC.
                    npRegSettings.pRegSettings.CalcAssignEmissLookup(0, npRegSettings.pRegSettings.g_Emissivity[0], npESettings.pESettings.g_BackgroundTempC);
                    // Manually update image.
                    // UpdateRegionTraceData() does not get called if
                    // g_SelectedRegion(-1) is not unchanged. Therefore, if the
                    // image is not being captured, continuous capture the
                    // image once to cause the temepratures to be displayed.
                    if (!nuImage.uImage.g_Capturing)
                    {
                        // One pass with noCapture refreshes the displayed temperatures. While
                        // capture is running, this is skipped.
                        nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.noCapture, false, false, false);
                    }
                }
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
        }

        /// <summary>
        /// Copies the lock-in region into the phase window, replacing its region. It then
        /// recalculates the phase statistics and redraws its graphics.
        /// </summary>
        private void sendLockinRegionToPhase()
        {
            // assume 32 bits of graphics color index
            MIL_INT[] Graphlist = null;
            // reset graphics color index
            MIL_INT regionColor = 0;

            try
            {
                // Checked again although the Send handler already tests g_FLoaded, so a direct
                // call with the phase window closed does nothing.
                if (!npLitPhase.pLitPhase.g_FLoaded)
                {
                    return;
                }

                //Record location of regions.
                if (npLitUi.pLitUi.g_NumRegions > 0)
                {
                    //Delete existing region and associated graphics.
                    MIL.MgraClear(MIL.M_DEFAULT, npLitPhase.pLitPhase.g_glGraphics);
                    // Clearing the list and zeroing the count first makes the copy graphic index 0
                    // there. After the increment below the count is exactly 1.
                    npLitPhase.pLitPhase.g_NumRegions = 0;
                    //Copy region to annotation buffer of phase display.
                    // assume 32 bits of graphics color index
                    Graphlist = new MIL_INT[1];
                    // Index 0 of the lock-in list is the graphic sent.
                    Graphlist[0] = (MIL_INT)0;
                    // reset graphics color index
                    MIL.MgraCopy(npLitUi.pLitUi.g_glGraphics, npLitPhase.pLitPhase.g_glGraphics, 131289, 67108864, (MIL_INT)1, Graphlist, MIL.M_NULL, MIL.M_DEFAULT);
                    //Increment number of regions.
                    npLitPhase.pLitPhase.g_NumRegions += 1;
                    //Set region color
                    if (npLitPhase.pLitPhase.g_RegColorBlack)
                    {
                        regionColor = (MIL_INT)MIL.M_RGB888(1, 1, 1);
                    }
                    else
                    {
                        regionColor = (MIL_INT)1090519039;
                    }
                    // The phase window's own black-region setting decides the colour of the copied
                    // graphic.
                    MIL.MgraControlList(npLitPhase.pLitPhase.g_glGraphics, MIL.M_GRAPHIC_INDEX((MIL_INT)0), MIL.M_DEFAULT, MIL.M_COLOR, regionColor);
                    //Recalculate numbers.
                    npLitPhase.pLitPhase.g_Form.CalcRegionStats();
                    //Recreate graphics		
                    npLitPhase.pLitPhase.CreateAllGraphics();
                }
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
        }

        //-----------------------------------------------------------------------
        // Get Region button, get region for region display.
        //-----------------------------------------------------------------------
        void btnGetRegion_Click(System.Object sender, System.EventArgs e)
        {
            // Get runs in the opposite direction to Send: the same target setting now names the
            // source of the region.
            try
            {
                switch (npLitUi.pLitUi.g_RegionTransfer)
                {
                    case (npLitUi.pLitUi.E_RegionTransfer.main):
                        // A source region must exist on the main screen before anything is
                        // cleared.
                        if (nuGraphics.uGraphics.g_NumRegions == 0)
                        {
                            nuUtility.uUtility.ShowInfoMessage("No regions exist on the main screen.\r\n" + "\nPlease draw at least one region " + "on the main screen and try again.", "Send Region");
                            return;
                        }

                        // An existing lock-in region is overwritten only after OK.
                        if (npLitUi.pLitUi.g_NumRegions > 0)
                        {
                            if (npMsgBox.pMsgBox.ShowformInvoke("Do you want to replace the lock-in region " + "with the first region on the main screen?", "Get Region", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == npMsgBox.pMsgBox.E_Return.ok)
                            {
                                getLockinRegionFromMain();
                            }
                        }
                        else
                        {
                            getLockinRegionFromMain();
                        }

                        break;
                    case (npLitUi.pLitUi.E_RegionTransfer.other):
                        if (!npLitPhase.pLitPhase.g_FLoaded)
                        {
                            nuUtility.uUtility.ShowInfoMessage("The phase image window is not currently " + "displayed.\r\n\nPlease display the phase image window " + "and try again.", "Get Region");
                            return;
                        }

                        // Besides being loaded, the phase window must hold a region to copy.
                        if (npLitPhase.pLitPhase.g_NumRegions == 0)
                        {
                            nuUtility.uUtility.ShowInfoMessage("A phase region does not exist.\r\n" + "\nPlease draw at least one phase region " + "and try again.", "Send Region");
                            return;
                        }

                        if (npLitUi.pLitUi.g_NumRegions > 0)
                        {
                            if (npMsgBox.pMsgBox.ShowformInvoke("Do you want to replace the lock-in region with " + "the phase region?", "Send Region", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == npMsgBox.pMsgBox.E_Return.ok)
                            {
                                getLockinRegionFromPhase();
                            }
                        }
                        else
                        {
                            getLockinRegionFromPhase();
                        }
                        break;
                }
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
        }

        /// <summary>
        /// Replaces the lock-in region with the first graphic of the main-screen list. It then
        /// recolours it and refreshes the statistics and overlay.
        /// </summary>
        private void getLockinRegionFromMain()
        {
            // assume 32 bits of graphics color index
            MIL_INT[] Graphlist = null;
            // reset graphics color index
            MIL_INT regionColor = 0;

            try
            {
                // Re-checks the main count, so a direct call with no main region changes nothing.
                if (nuGraphics.uGraphics.g_NumRegions > 0)
                {
                    //Clear the existing regio
                    MIL.MgraClear(MIL.M_DEFAULT, npLitUi.pLitUi.g_glGraphics);
                    // Clearing and zeroing before the copy make the copied region index 0 and
                    // leave the count at 1 after the increment.
                    npLitUi.pLitUi.g_NumRegions = 0;
                    //Copy main region to lock-in.
                    // assume 32 bits of graphics color index
                    Graphlist = new MIL_INT[1];
                    Graphlist[0] = (MIL_INT)0;
                    // reset graphics color index
                    MIL.MgraCopy(nuGraphics.uGraphics.g_glGraphics, npLitUi.pLitUi.g_glGraphics, 131289, 67108864, (MIL_INT)1, Graphlist, MIL.M_NULL, MIL.M_DEFAULT);
                    npLitUi.pLitUi.g_NumRegions += 1;
                    //Set region color
                    if (npLitUi.pLitUi.g_RegColorBlack)
                    {
                        regionColor = (MIL_INT)MIL.M_RGB888(1, 1, 1);
                    }
                    else
                    {
                        regionColor = (MIL_INT)1090519039;
                    }
                    // The colour follows the lock-in window's own black-region setting, not the
                    // main screen's.
                    MIL.MgraControlList(npLitUi.pLitUi.g_glGraphics, MIL.M_GRAPHIC_INDEX((MIL_INT)0), MIL.M_DEFAULT, MIL.M_COLOR, regionColor);
                    //Recalculate numbers.
                    CalcRegionStats();
                    //Recreate graphics
                    npLitUi.pLitUi.CreateAllGraphics();
                }
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
        }

        /// <summary>
        /// Works like getLockinRegionFromMain, with the phase window's graphics list as the source.
        /// </summary>
        private void getLockinRegionFromPhase()
        {
            // assume 32 bits of graphics color index
            MIL_INT[] Graphlist = null;
            // reset graphics color index
            MIL_INT regionColor = 0;

            try
            {
                // Returns without a message if the phase window is not loaded.
                if (!npLitPhase.pLitPhase.g_FLoaded)
                {
                    return;
                }

                // Nothing changes when the phase window has no region.
                if (npLitPhase.pLitPhase.g_NumRegions > 0)
                {
                    //Clear the existing regio
                    MIL.MgraClear(MIL.M_DEFAULT, npLitUi.pLitUi.g_glGraphics);
                    // Clears and zeroes before copying, as in the main-screen version, so the copy
                    // sits at index 0.
                    npLitUi.pLitUi.g_NumRegions = 0;
                    //Copy phase region to lock-in.
                    // assume 32 bits of graphics color index
                    Graphlist = new MIL_INT[1];
                    Graphlist[0] = (MIL_INT)0;
                    // reset graphics color index
                    MIL.MgraCopy(npLitPhase.pLitPhase.g_glGraphics, npLitUi.pLitUi.g_glGraphics, 131289, 67108864, (MIL_INT)1, Graphlist, MIL.M_NULL, MIL.M_DEFAULT);
                    // CalcRegionStats below needs this count above zero to set the new region on
                    // the display image.
                    npLitUi.pLitUi.g_NumRegions += 1;
                    //Set region color
                    if (npLitUi.pLitUi.g_RegColorBlack)
                    {
                        regionColor = (MIL_INT)MIL.M_RGB888(1, 1, 1);
                    }
                    else
                    {
                        regionColor = (MIL_INT)1090519039;
                    }
                    MIL.MgraControlList(npLitUi.pLitUi.g_glGraphics, MIL.M_GRAPHIC_INDEX((MIL_INT)0), MIL.M_DEFAULT, MIL.M_COLOR, regionColor);
                    //Recalculate numbers.
                    CalcRegionStats();
                    //Recreate graphics
                    npLitUi.pLitUi.CreateAllGraphics();
                }
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
        }

        //-----------------------------------------------------------------------
        // Toggle between pointer and zoom tool.
        //-----------------------------------------------------------------------
        void btnZoomIn_Click(System.Object sender, System.EventArgs e)
        {
            // The zoom buttons only select a tool. The zoom arithmetic is in clickToZoomIn,
            // clickToZoomOut and zoomPanOutFull.
            SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.zoomIn);
        }
        //-----------------------------------------------------------------------
        // Toggle between pointer and zoom out tool.
        //-----------------------------------------------------------------------
        void btnZoomOut_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.zoomOut);
        }
        //-----------------------------------------------------------------------
        // Toggle between pointer and zoom out full tool.
        //-----------------------------------------------------------------------
        void btnZoomOutFull_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.zoomOutFull);
        }
        //-----------------------------------------------------------------------
        // Toggle between pointer and pan tool.
        //-----------------------------------------------------------------------
        void btnPan_Click(System.Object sender, System.EventArgs e)
        {
            SetDisplayTool(npLitUi.pLitUi.E_SelectedTool.pan);
        }

        //-----------------------------------------------------------------------
        // Zoom into the image when the user clicks an area using the zoom tool.
        //-----------------------------------------------------------------------
        private void clickToZoomIn(double displayClickX_, double displayClickY_)
        {
            // Doubles the zoom and shifts the pan so the image point under the adjusted click
            // position stays under it.
            double currentZoom = 0;
            double newZoom = 0;
            double currentOffsetX = 0;
            double currentOffsetY = 0;
            double newOffsetX = 0;
            double newOffsetY = 0;
            double clickOffsetX = 0;
            double clickOffsetY = 0;

            // The display control disabled before zooming is re-enabled in finally, so it is
            // restored even if the zoom or pan throws.
            try
            {
                // The click is shifted by 13 and 15 before any zoom arithmetic, so every later
                // step uses the shifted point.
                displayClickX_ = displayClickX_ + 13;
                displayClickY_ = displayClickY_ + 15;
                // currentZoom is used below as the factor between display and image pixels, and
                // the next two reads give the current offsets.
                MIL.MdispInquire(npLitUi.pLitUi.g_milDisplay, 6605, ref currentZoom);
                // Each call doubles the factor. No upper limit is applied in this method.
                newZoom = 2 * currentZoom;
                MIL.MdispInquire(npLitUi.pLitUi.g_milDisplay, 6603, ref currentOffsetX);
                MIL.MdispInquire(npLitUi.pLitUi.g_milDisplay, 6604, ref currentOffsetY);
                // Converts the shifted click to image coordinates: the display position divided by
                // the zoom, plus the current offset.
                clickOffsetX = displayClickX_ / currentZoom + currentOffsetX;
                clickOffsetY = displayClickY_ / currentZoom + currentOffsetY;
                // These offsets keep that image point at the same display position. For example,
                // zoom 1, offsets 0 and click (87, 85) shifted to (100, 100) give image point
                // (100, 100), new zoom 2 and new offsets 100 - 100/2 = 50.
                newOffsetX = clickOffsetX - (displayClickX_ / newZoom);
                newOffsetY = clickOffsetY - (displayClickY_ / newZoom);
                // AntiFlick.
                MIL.MdispControl(npLitUi.pLitUi.g_milDisplay, 3199, MIL.M_DISABLE);
                // The zoom is applied before the pan because PanDisplay reads the display's zoom
                // again to compute its upper clamping limits.
                ZoomDisplay(newZoom);
                // The offsets are clamped to the image inside PanDisplay, not here.
                PanDisplay(newOffsetX, newOffsetY);
                //Recreate graphics
                npLitUi.pLitUi.CreateAllGraphics();
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
            finally
            {
                // AntiFlick.
                MIL.MdispControl(npLitUi.pLitUi.g_milDisplay, 3199, MIL.M_ENABLE);
            }
        }

        //-----------------------------------------------------------------------
        // Zoom out of the image when the user clicks an area using the zoom out.
        //-----------------------------------------------------------------------
        private void clickToZoomOut()
        {
            // Halves the zoom while keeping the image point at the centre of the display in place.
            // No click position is used.
            double currentZoom = 0;
            double newZoom = 0;
            double currentOffsetX = 0;
            double currentOffsetY = 0;
            double newOffsetX = 0;
            double newOffsetY = 0;
            double clickOffsetX = 0;
            double clickOffsetY = 0;

            // As in clickToZoomIn, finally re-enables the display control after any failure.
            try
            {
                MIL.MdispInquire(npLitUi.pLitUi.g_milDisplay, 6605, ref currentZoom);
                // Each call halves the factor. No lower limit is applied in this method.
                newZoom = currentZoom / 2;
                MIL.MdispInquire(npLitUi.pLitUi.g_milDisplay, 6603, ref currentOffsetX);
                MIL.MdispInquire(npLitUi.pLitUi.g_milDisplay, 6604, ref currentOffsetY);
                // The image point currently at the display centre: half the display size divided
                // by the zoom, plus the offset.
                clickOffsetX = (npLitUi.pLitUi.g_DisplayWidth / 2) / currentZoom + currentOffsetX;
                clickOffsetY = (npLitUi.pLitUi.g_DisplayHeight / 2) / currentZoom + currentOffsetY;
                // For example, display 640 x 480, zoom 2 and offsets (50, 50) give centre (210,
                // 170). At zoom 1 the offsets come out as (-110, -70), which PanDisplay raises to
                // 0.
                newOffsetX = clickOffsetX - ((npLitUi.pLitUi.g_DisplayWidth / 2) / newZoom);
                newOffsetY = clickOffsetY - ((npLitUi.pLitUi.g_DisplayHeight / 2) / newZoom);
                // AntiFlick.
                MIL.MdispControl(npLitUi.pLitUi.g_milDisplay, 3199, MIL.M_DISABLE);
                // Same zoom-then-pan order as clickToZoomIn, for the same reason.
                ZoomDisplay(newZoom);
                PanDisplay(newOffsetX, newOffsetY);
                //Recreate graphics
                npLitUi.pLitUi.CreateAllGraphics();
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
            finally
            {
                // AntiFlick.
                MIL.MdispControl(npLitUi.pLitUi.g_milDisplay, 3199, MIL.M_ENABLE);
            }
        }

        //-----------------------------------------------------------------------
        // Zoom out full.
        //-----------------------------------------------------------------------
        private void zoomPanOutFull()
        {
            double newZoom = 0;

            // finally restores the display control even if the zoom or pan fails.
            try
            {
                // Fits the image width to the display width; for example, display 640 and image
                // 320 give 2. ZoomDisplay treats this same value as 100%, so the label then reads
                // 1x.
                newZoom = (double)npLitUi.pLitUi.g_DisplayWidth / (double)nuCal.uCal.g_ImageSizeX;
                // AntiFlick.
                MIL.MdispControl(npLitUi.pLitUi.g_milDisplay, 3199, MIL.M_DISABLE);
                ZoomDisplay(newZoom);
                // The pan resets to the top-left corner of the image.
                PanDisplay(0, 0);
                //Recreate graphics
                npLitUi.pLitUi.CreateAllGraphics();
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
            finally
            {
                // AntiFlick.
                MIL.MdispControl(npLitUi.pLitUi.g_milDisplay, 3199, MIL.M_ENABLE);
            }
        }

        //-----------------------------------------------------------------------
        // Zoom into the image.
        //-----------------------------------------------------------------------
        public void ZoomDisplay(double zoomLevel_)
        {
            // zoomAt100 is the fit-width factor. zoomLevel is the requested factor expressed as a
            // multiple of it.
            double zoomAt100 = 0;
            double zoomLevel = 0;

            try
            {
                //Calc zoom at 100%.
                zoomAt100 = (double)npLitUi.pLitUi.g_DisplayWidth / (double)nuCal.uCal.g_ImageSizeX;
                //Zoom display.
                MIL.MdispZoom(npLitUi.pLitUi.g_milDisplay, zoomLevel_, zoomLevel_);
                //Update zoom label.
                zoomLevel = (zoomLevel_ / zoomAt100);
                // Exact floating-point comparison: only a factor equal to the fit-width value gets
                // the normal text colour. For example, fit-width 2 with a requested 4 gives 2,
                // highlighted.
                if (zoomLevel == 1)
                {
                    lblZoomLevel.ForeColor = SystemColors.ControlText;
                }
                else
                {
                    lblZoomLevel.ForeColor = SystemColors.MenuHighlight;
                }

                // The format 0.# keeps at most one decimal, so 1.5 shows as 1.5x and 3 shows as
                // 3x.
                lblZoomLevel.Text = String.Format("{0:0.#}", zoomLevel) + "x";
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
        }

        //-----------------------------------------------------------------------
        // Pan though the image.
        //-----------------------------------------------------------------------
        public void PanDisplay(double newOffsetX_, double newOffsetY_)
        {
            // Clamps the requested offsets first at zero, then at the largest offset that keeps
            // the visible span inside the display buffer.
            MIL_INT imageSizeX = 0;
            MIL_INT imageSizeY = 0;
            double maxOffsetX = 0;
            double maxOffsetY = 0;
            double zoom = 0;

            try
            {
                //Adjust offsetX/Y if outside image.
                if (newOffsetX_ < 0)
                {
                    newOffsetX_ = 0;
                }

                if (newOffsetY_ < 0)
                {
                    newOffsetY_ = 0;
                }

                // The size comes from the display buffer itself, whereas ZoomDisplay's fit-width
                // uses g_ImageSizeX from calibration.
                MIL.MbufInquire(npLitUi.pLitUi.g_milDispImageU16, MIL.M_SIZE_X, ref imageSizeX);
                MIL.MbufInquire(npLitUi.pLitUi.g_milDispImageU16, MIL.M_SIZE_Y, ref imageSizeY);
                MIL.MdispInquire(npLitUi.pLitUi.g_milDisplay, 6605, ref zoom);
                // The limit is the image size minus the image pixels visible at this zoom. For
                // example, a 640-pixel-wide image with display width 640 and zoom 2 shows 320
                // image pixels, giving an x limit of 320.
                maxOffsetX = (double)imageSizeX - (npLitUi.pLitUi.g_DisplayWidth / zoom);
                maxOffsetY = (double)imageSizeY - (npLitUi.pLitUi.g_DisplayHeight / zoom);

                //Adjust offsetX/Y if outside image.
                if (newOffsetX_ > maxOffsetX)
                {
                    // The upper clamp runs after the zero clamp. If the visible span is wider than
                    // the image, the limit is negative and this clamp decides the result.
                    newOffsetX_ = maxOffsetX;
                }

                if (newOffsetY_ > maxOffsetY)
                {
                    newOffsetY_ = maxOffsetY;
                }

                // Pans to the clamped offsets, given in image coordinates.
                MIL.MdispPan(npLitUi.pLitUi.g_milDisplay, newOffsetX_, newOffsetY_);
            }
            catch (Exception Ex)
            {
                npException.pException.ProcessException(Ex, true);
            }
        }

        #endregion
    }
}
