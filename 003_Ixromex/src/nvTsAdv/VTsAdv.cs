/*
 * Runs the advanced fever screening settings window. It shows live screening readings against
 * their thresholds and sends each user edit to the pTsAdv setters. On load it places itself, fills
 * the two drop-down lists, paints the indicators and calls pTsAdv.SetIni_vTsAdv. Controls are
 * written from code through write-only public I… properties. The spin-box ones raise
 * p_nudValueChangedByCode around the change, and every ValueChanged handler returns early while it
 * is set, so a value written by code is not stored back again. Closing the form saves its position
 * and turns off the video center region.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Ixromex.nvTsAdv
{
    internal partial class vTsAdv : Form
    {
        /// <summary>
        /// True only while an I… setter is changing a spin box's Value, Minimum or Maximum. The
        /// ValueChanged handlers test it, so a programmatic change is not written back to the
        /// settings. That includes the clamping of Value that a new Minimum or Maximum can cause.
        /// Each setter clears it on both the normal path and the catch path, so a failed assignment
        /// cannot leave later user edits ignored.
        /// </summary>
        private bool p_nudValueChangedByCode;
        /// <summary>
        /// Builds the designer controls, then sets the caption and taskbar flag to the same values
        /// InitializeComponent already gives them.
        /// </summary>
        public vTsAdv()
        {
            InitializeComponent();
            Text = "Fever Screening Advanced Settings";
            ShowInTaskbar = false;
        }
        // UI Events
        private void vTsAdv_Load(object sender, EventArgs e)
        {
            try
            {
                // KeyPreview lets the form's KeyDown and KeyPress handlers see keys first, even
                // when a spin box or combo box has focus.
                KeyPreview = true;
                setFormSizeAndLocation();
                // The loaded flag is set before the rest of the setup and cleared again in
                // vTsAdv_FormClosed, so it is true for the whole time the form is open.
                Ixromex.npTsAdv.pTsAdv.g_FLoaded = true;
                // The list items must exist before any SelectedIndex is set. Setting
                // IcboViolRecordRateIndex_SelectedIndex or IcboDiscardReadingsAfter_SelectedIndex
                // on an empty list would throw, so the lists are filled before the indicators are
                // painted and SetIni_vTsAdv runs.
                populateControls();
                initControls();
                Ixromex.npTsAdv.pTsAdv.SetIni_vTsAdv();
            }
            catch (Exception ex)
            {
                // A failure in any step above skips the steps after it and is passed to
                // ProcessException. Load still returns normally, so the form opens with whatever
                // setup was completed.
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }
        private void setFormSizeAndLocation()
        {
            Point p_point;
            Point p_screenpoint;
            try
            {
                // if window size and location are remembered and initial settings were read then use those settings else initalize to default
                if (npUserPref.pUserPref.g_RemWindowLocAndSize && npTsAdv.pTsAdv.g_WindowTop >= 0 && npTsAdv.pTsAdv.g_WindowLeft >= 0 && npTsAdv.pTsAdv.g_WindowTop <= uMain.VUi.Height - Height && npTsAdv.pTsAdv.g_WindowLeft <= uMain.VUi.Width - Width)
                {
                    // A saved position is used only when remembering is on, both stored
                    // coordinates are zero or more, and the form still fits inside uMain.VUi's
                    // size. For example, with a VUi width of 1280 and a form Width of 580, any
                    // stored Left above 700 is rejected and the default placement is used.
                    Top = npTsAdv.pTsAdv.g_WindowTop;
                    Left = npTsAdv.pTsAdv.g_WindowLeft;
                }
                else
                {
                    // Default placement is just right of the slider panel and level with its top.
                    // The point is in uMain.VUi client coordinates, so PointToScreen converts it
                    // before it becomes the form's Location.
                    p_point = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    p_screenpoint = uMain.VUi.PointToScreen(p_point);
                    Location = p_screenpoint;
                }
            }
            catch (Exception ex)
            {
                // Errors are reported and the form keeps the position it already had. Load then
                // carries on, because the exception does not leave this method.
                Ixromex.npException.pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// FormClosing runs before FormClosed, so Top and Left are read while the window still
        /// exists. setFormSizeAndLocation uses these values on the next load.
        /// </summary>
        private void vTsAdv_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // Save the position for next time
            npTsAdv.pTsAdv.g_WindowTop           = Top;
            npTsAdv.pTsAdv.g_WindowLeft          = Left;
        }

        private void vTsAdv_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // Runs on every close path, including the Exit menu and the window's close box. The
            // video center region is switched off before the form is marked as not loaded.
            Ixromex.npTsAdv.pTsAdv.Set_VideoCenterRegion(false);
            Ixromex.npTsAdv.pTsAdv.g_FLoaded = false;
        }
        private void vTsAdv_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Key presses and key downs are both passed to uUtility. KeyPreview, set in Load,
            // makes them arrive here even when a child control has focus.
            Ixromex.nuUtility.uUtility.KeyIsPress(e);
        }
        // Functions
        private void populateControls()
        {
            // Order matters: cboViolRecordRateIndex_SelectionChangeCommitted casts the selected
            // position straight to E_RecRateInd. Each text's position must therefore match the
            // enum value it stands for, and inserting or reordering entries changes which value is
            // stored.
            cboViolRecordRateIndex.Items.Add("60/sec");
            cboViolRecordRateIndex.Items.Add("30/sec");
            cboViolRecordRateIndex.Items.Add("10/sec");
            cboViolRecordRateIndex.Items.Add("1/sec");
            // Eleven entries, from 15 min at position 0 to never at position 10, are cast to
            // E_DiscardReadingsAfter the same way by
            // cboDiscardReadingsAfter_SelectionChangeCommitted. Keep the list and the enum in
            // step.
            cboDiscardReadingsAfter.Items.Add("15 min");
            cboDiscardReadingsAfter.Items.Add("30 min");
            cboDiscardReadingsAfter.Items.Add("1 hr");
            cboDiscardReadingsAfter.Items.Add("2 hrs");
            cboDiscardReadingsAfter.Items.Add("3 hrs");
            cboDiscardReadingsAfter.Items.Add("4 hrs");
            cboDiscardReadingsAfter.Items.Add("5 hrs");
            cboDiscardReadingsAfter.Items.Add("6 hrs");
            cboDiscardReadingsAfter.Items.Add("7 hrs");
            cboDiscardReadingsAfter.Items.Add("8 hrs");
            cboDiscardReadingsAfter.Items.Add("never");
        }
        private void initControls()
        {
            // Paints both groups of live indicators once, so they show current readings as soon as
            // the form opens.
            UpdateScreeningParameters();
            UpdateAutoScreenParameters();
        }
        private void vTsAdv_KeyDown(Object sender, KeyEventArgs e)
        {
            Ixromex.nuUtility.uUtility.KeyIsDown(e);
        }
        /// <summary>
        /// Sets each screening indicator's color and text from shared state. Green means the
        /// reading meets its threshold; red, or purple for violations, means it does not. The
        /// method only reads global values and writes labels, so it can be called again at any time
        /// to refresh.
        /// </summary>
        public void UpdateScreeningParameters()
        {
            Double p_testTemp = 0.0;
            // Screening parameters
            if (Ixromex.nuTs.uTs.g_ConsecStableReadings >= npTsAdv.pTsAdv.g_ConsecutiveImages) lblConsecutiveImagesActual.BackColor = Color.Green;
            else lblConsecutiveImagesActual.BackColor = Color.Red;
            // With g_ConsecutiveImages at 6, a count of 5 stable readings shows 5 on red, and a
            // count of 6 shows 6 on green.
            lblConsecutiveImagesActual.Text = Ixromex.nuTs.uTs.g_ConsecStableReadings.ToString();
            // Autoscreen compares the blob maximum average, while manual screening compares the
            // overall maximum average. Either way the same person-detect threshold is used.
            if (npTsSetup.pTsSetup.g_Autoscreen)
            {
                p_testTemp = Ixromex.nuTs.uTs.g_BlobMaxAverage;
            }
            else
            {
                p_testTemp = Ixromex.nuTs.uTs.g_MaxAverage;
            }
            if (p_testTemp >= npTsSetup.pTsSetup.g_PersonDetectTemp) lblPersonDetectTemp.BackColor = Color.Green;
            else lblPersonDetectTemp.BackColor = Color.Red;
            // The text shows the detection threshold, not the measured temperature; only the color
            // reflects the reading. With a threshold of 28 and a reading of 30.2, the label reads
            // 28.0 (in display units) on green.
            lblPersonDetectTemp.Text = String.Format("{0:0.0}", Ixromex.nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npTsSetup.pTsSetup.g_PersonDetectTemp));
            // Absolute temperatures are converted from metric with MetricToCurrUnits_TempNoSub and
            // shown with one decimal by the 0.0 format.
            lblAmbientTemp.Text = String.Format("{0:0.0}", Ixromex.nuUtility.uUtility.MetricToCurrUnits_TempNoSub(Ixromex.nuTs.uTs.g_AmbientTemp));
            lblEyeTempFromGraph.Text = String.Format("{0:0.0}", Ixromex.nuUtility.uUtility.MetricToCurrUnits_TempNoSub(Ixromex.nuTs.uTs.g_EyeTempFromGraph));
            // Violations use purple rather than red for the not-reached state. The label turns
            // green once the violating-pixel count reaches g_PixelsToViol.
            if (npTsViol.pTsViol.g_ViolatingPixels >= Ixromex.npTsAdv.pTsAdv.g_PixelsToViol) lblViolatingPixelsActual.BackColor = Color.Green;
            else lblViolatingPixelsActual.BackColor = Color.Purple;
            lblViolatingPixelsActual.Text = npTsViol.pTsViol.g_ViolatingPixels.ToString();
        }
        /// <summary>
        /// Does the same for the automated screening group: face size, movement, skin-offset
        /// deviation, reading count and age, and the averaged skin values. Like
        /// UpdateScreeningParameters, it only reads shared state and can be called repeatedly.
        /// </summary>
        public void UpdateAutoScreenParameters()
        {
            // Width passes only inside the inclusive range. With a minimum of 5 and a maximum of
            // 25, widths of 5.0 and 25.0 are green and 25.1 is red. The text is converted from
            // metric with MetricToCurrUnits_Length.
            if (Ixromex.nuTs.uTs.g_FaceWidthActual >= Ixromex.npTsAdv.pTsAdv.g_FaceWidthMin && Ixromex.nuTs.uTs.g_FaceWidthActual <= Ixromex.npTsAdv.pTsAdv.g_FaceWidthMax) lblFaceWidthActual.BackColor = Color.Green;
            else lblFaceWidthActual.BackColor = Color.Red;
            lblFaceWidthActual.Text = String.Format("{0:0.0}", Ixromex.nuUtility.uUtility.MetricToCurrUnits_Length(Ixromex.nuTs.uTs.g_FaceWidthActual));
            // Height is compared with the minimum only, so any height at or above g_FaceHeightMin
            // shows green.
            if (Ixromex.nuTs.uTs.g_FaceHeightActual >= Ixromex.npTsAdv.pTsAdv.g_FaceHeightMin) lblFaceHeightActual.BackColor = Color.Green;
            else lblFaceHeightActual.BackColor = Color.Red;
            lblFaceHeightActual.Text = String.Format("{0:0.0}", Ixromex.nuUtility.uUtility.MetricToCurrUnits_Length(Ixromex.nuTs.uTs.g_FaceHeightActual));
            // Movement passes at or below the limit and is shown as a whole number by the 0
            // format.
            if (Ixromex.nuTs.uTs.g_ImageMovementActualMax <= Ixromex.npTsAdv.pTsAdv.g_MaxMovement) lblImageMovementActual.BackColor = Color.Green;
            else lblImageMovementActual.BackColor = Color.Red;
            lblImageMovementActual.Text = String.Format("{0:0}", Ixromex.nuTs.uTs.g_ImageMovementActualMax);
            // The test uses the absolute value and a strict limit. With g_SkinOffsetDeviation at
            // 0.34, readings of -0.25 and 0.25 are green and 0.34 is red. The text keeps the sign
            // and is converted with the TempDelta conversion.
            if (Math.Abs(Ixromex.nuTs.uTs.g_DeviationActual) < Ixromex.npTsAdv.pTsAdv.g_SkinOffsetDeviation) lblDeviationActual.BackColor = Color.Green;
            else lblDeviationActual.BackColor = Color.Red;
            lblDeviationActual.Text = String.Format("{0:0.0}", Ixromex.nuUtility.uUtility.MetricToCurrUnits_TempDelta(Ixromex.nuTs.uTs.g_DeviationActual));
            // Turns green once the stored reading count reaches pTsSetup.g_SampleSize; below that
            // it stays purple.
            if (Ixromex.nuTs.uTs.g_NumberMeasurements >= npTsSetup.pTsSetup.g_SampleSize) lblNumberMeasurements.BackColor = Color.Green;
            else lblNumberMeasurements.BackColor = Color.Purple;
            lblNumberMeasurements.Text = Ixromex.nuTs.uTs.g_NumberMeasurements.ToString();
            if (Ixromex.nuTs.uTs.g_WithinDateAllowance) lblOldestDate.BackColor = Color.Green;
            else lblOldestDate.BackColor = Color.Purple;
            // The G format gives the general date and time pattern of the current culture.
            lblOldestDate.Text = String.Format("{0:G}", Ixromex.nuTs.uTs.g_OldestDate);
            // An average skin temperature of exactly 0 is taken as no data. Both dependent labels
            // are then blanked instead of showing 0.0.
            if (Ixromex.nuTs.uTs.g_AvgSkinTempC != 0)
            {
                lblMeasurementAverage.Text = String.Format("{0:0.0}", Ixromex.nuUtility.uUtility.MetricToCurrUnits_TempNoSub(Ixromex.nuTs.uTs.g_AvgSkinTempC));
                // The new skin offset shown is pTsUi.g_SkinOffset, converted with
                // MetricToCurrUnits_TempDelta in the same way as the deviation.
                lblNewSkinOffset.Text = String.Format("{0:0.0}", Ixromex.nuUtility.uUtility.MetricToCurrUnits_TempDelta(npTsUi.pTsUi.g_SkinOffset));
            }
            else
            {
                lblMeasurementAverage.Text = "";
                lblNewSkinOffset.Text = "";
            }
        }
        /// <summary>
        /// Every spin-box handler has the same shape. It returns while code is setting the control;
        /// otherwise it converts the shown value and stores it with the matching pTsAdv setter.
        /// Stability goes through CurrUnitsToMetric_TempDelta, the conversion also used for the
        /// offsets, rather than the _TempNoSub one used for eye temperatures.
        /// </summary>
        private void nudMeasurementStability_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            Ixromex.npTsAdv.pTsAdv.SetIni_MeasurementStability(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_TempDelta((Double)nudMeasurementStability.Value));
        }
        private void nudConsecutiveImages_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // The control has no decimal places and a range of 1 to 60, so Convert.ToInt32 is
            // exact here.
            Ixromex.npTsAdv.pTsAdv.SetIni_ConsecutiveImages(System.Convert.ToInt32(nudConsecutiveImages.Value));
        }
        private void nudMeasurementAveraging_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Whole images from 1 to 10; no unit conversion.
            Ixromex.npTsAdv.pTsAdv.SetIni_MeasurementAveraging(System.Convert.ToInt32(nudMeasurementAveraging.Value));
        }
        private void nudThermalLensHFOV_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Field of view is stored as shown, in degrees with one decimal, without unit
            // conversion.
            Ixromex.npTsAdv.pTsAdv.SetIni_ThermalLensHFOV((Double)nudThermalLensHFOV.Value);
        }
        private void nudPixelsToViol_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Stored without conversion. The spin box allows 1 up to the NumericUpDown default
            // maximum of 100.
            Ixromex.npTsAdv.pTsAdv.SetIni_PixelsToViol(System.Convert.ToInt32(nudPixelsToViol.Value));
        }
        private void nudTimeBetweenViolations_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Whole seconds from 1 to 10.
            Ixromex.npTsAdv.pTsAdv.SetIni_TimeBetweenViolations(System.Convert.ToInt32(nudTimeBetweenViolations.Value));
        }
        private void cboViolRecordRateIndex_SelectionChangeCommitted(Object sender, EventArgs e)
        {
            // No guard flag is needed here. SelectionChangeCommitted fires only for a user's
            // choice, not when SelectedIndex is set from code, so
            // IcboViolRecordRateIndex_SelectedIndex never causes a store.
            Ixromex.npTsAdv.pTsAdv.SetIni_ViolRecordRateIndex((Ixromex.npTsAdv.pTsAdv.E_RecRateInd)cboViolRecordRateIndex.SelectedIndex);
        }
        private void nudClearPreviousViolTime_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Whole seconds from 0 to 60; unlike the time between fails, 0 is accepted.
            Ixromex.npTsAdv.pTsAdv.SetIni_ClearPreviousViolTime(System.Convert.ToInt32(nudClearPreviousViolTime.Value));
        }
        private void nudEyeTempLow_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Eye temperatures are absolute values, so they go through
            // CurrUnitsToMetric_TempNoSub. The spin box keeps the default range of 0 to 100 in
            // display units.
            Ixromex.npTsAdv.pTsAdv.SetIni_EyeTempLow(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_TempNoSub((Double)nudEyeTempLow.Value));
        }
        private void nudEyeTempHigh_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            Ixromex.npTsAdv.pTsAdv.SetIni_EyeTempHigh(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_TempNoSub((Double)nudEyeTempHigh.Value));
        }
        private void nudPersonDetectOffset_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Stores through SetIni_FaceDetectOffset. The value goes through the TempDelta
            // conversion and may be 0 to 10 in display units.
            Ixromex.npTsAdv.pTsAdv.SetIni_FaceDetectOffset(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_TempDelta((Double)nudPersonDetectOffset.Value));
        }
        private void chkVideoGraphicsCorrection_Click(Object sender, EventArgs e)
        {
            // AutoCheck is off in the designer, so a click does not tick the box. The handler
            // stores the inverse of the current g_VideoGraphicsCorrection flag, and the tick
            // changes only when IchkVideoGraphicsCorrection_Checked is set.
            Ixromex.npTsAdv.pTsAdv.SetIni_VideoGraphicsCorrection(!npTsAdv.pTsAdv.g_VideoGraphicsCorrection);
        }
        private void nudVideoLensHFOV_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            Ixromex.npTsAdv.pTsAdv.SetIni_VideoLensHFOV((Double)nudVideoLensHFOV.Value);
        }
        private void chkVideoCenterRegion_Click(Object sender, EventArgs e)
        {
            // Same click pattern, but it calls Set_VideoCenterRegion, the same call FormClosed
            // uses to switch the region off when the form goes away.
            Ixromex.npTsAdv.pTsAdv.Set_VideoCenterRegion(!npTsAdv.pTsAdv.g_VideoCenterRegion);
        }
        private void nudFaceAreaMin_ValueChanged(Object sender, EventArgs ev)
        {
            if (p_nudValueChangedByCode) return;
            // Area has its own conversion, CurrUnitsToMetric_Area. The event argument is named ev
            // here, unlike the other handlers.
            npTsAdv.pTsAdv.SetIni_ManFaceAreaMin(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_Area((Double)(nudFaceAreaMin.Value)));
        }
        private void nudFaceWidthMin_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Face limits are lengths converted with CurrUnitsToMetric_Length. Each face spin box
            // starts at 0.1, so a zero limit cannot be entered.
            Ixromex.npTsAdv.pTsAdv.SetIni_ASFaceWidthMin(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_Length((Double)nudFaceWidthMin.Value));
        }
        private void nudFaceWidthMax_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            Ixromex.npTsAdv.pTsAdv.SetIni_ASFaceWidthMax(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_Length((Double)nudFaceWidthMax.Value));
        }
        private void nudFaceHeightMin_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            Ixromex.npTsAdv.pTsAdv.SetIni_ASFaceHeightMin(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_Length((Double)nudFaceHeightMin.Value));
        }
        private void nudFaceHeightMax_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // The minimum and maximum handlers store their values independently of each other.
            Ixromex.npTsAdv.pTsAdv.SetIni_ASFaceHeightMax(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_Length((Double)nudFaceHeightMax.Value));
        }
        private void nudMovementAveraging_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Averaging window from 1 to 10 images.
            Ixromex.npTsAdv.pTsAdv.SetIni_ASMovementAveraging(System.Convert.ToInt32(nudMovementAveraging.Value));
        }
        private void nudMaxMovement_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Movement limit in whole percent, from 0 to 100.
            Ixromex.npTsAdv.pTsAdv.SetIni_ASMaxMovement(System.Convert.ToInt32(nudMaxMovement.Value));
        }
        private void cboDiscardReadingsAfter_SelectionChangeCommitted(Object sender, EventArgs e)
        {
            // The selected position is cast to E_DiscardReadingsAfter, so position 10 (never, the
            // last entry added in populateControls) passes 10. No guard flag is needed, for the
            // same reason as the record-rate list.
            Ixromex.npTsAdv.pTsAdv.SetIni_ASDiscardReadingsAfter((Ixromex.npTsAdv.pTsAdv.E_DiscardReadingsAfter)cboDiscardReadingsAfter.SelectedIndex);
        }
        private void nudSkinOffsetDeviation_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Ranges from 0 to 10 in display units with a 0.1 step, and goes through the TempDelta
            // conversion before it is stored.
            Ixromex.npTsAdv.pTsAdv.SetIni_ASSkinOffsetDeviation(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_TempDelta((Double)nudSkinOffsetDeviation.Value));
        }
        private void nudPersonMessageRepeat_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            Ixromex.npTsAdv.pTsAdv.SetIni_ASPersonMessageRepeat(System.Convert.ToInt32(nudPersonMessageRepeat.Value));
        }
        private void nudTestRepeat_ValueChanged(Object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Both repeat delays take whole seconds from 0 to 60, and 0 is accepted.
            Ixromex.npTsAdv.pTsAdv.SetIni_ASTestRepeat(System.Convert.ToInt32(nudTestRepeat.Value));
        }
        /// <summary>
        /// Asks for confirmation, then writes a fixed default for every fever screening setting
        /// across pTsSetup, pTsUi and pTsAdv. Only a message-box result of 0 continues; any other
        /// result returns before anything changes. The numbers are passed without the display-unit
        /// conversion the ValueChanged handlers apply to the spin-box values.
        /// </summary>
        private void btnResetFactoryDefaults_Click(Object sender, EventArgs e)
        {
            // Confirmation
            if ((Int32)npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to reset all fever screening settings to their factory default values?", "Reset Factory Default Settings", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) != 0) return;
            // Reset data to defaults
            npTsSetup.pTsSetup.SetIni_PersonDetectTemp(28);
            npTsSetup.pTsSetup.SetIni_PersonDetectBoxes(true);
            npTsSetup.pTsSetup.SetIni_AutoPersonDetect(true);
            npTsUi.pTsUi.SetIni_SkinOffset(3, false);
            npTsUi.pTsUi.SetIni_FeverThreshold(38, false);
            npTsUi.pTsUi.SetIni_VidTextBackground(false, false);
            npTsSetup.pTsSetup.SetIni_MergeIntersectingBoxes(true);
            npTsSetup.pTsSetup.SetIni_ASAutoscreenEnable(true);
            npTsSetup.pTsSetup.SetIni_ASRequirePersonReset(true);
            npTsSetup.pTsSetup.SetIni_ASAutoSkinOffset(true);
            npTsSetup.pTsSetup.SetIni_ASUseViolations(false);
            npTsSetup.pTsSetup.SetIni_ASSampleSize(20);
            npTsSetup.pTsSetup.SetIni_ASMessages(true);
            // It is important to SetIni_ASMessageLanguage here: this will update the string arrays with the correct language and allow the calls below to work
            npTsSetup.pTsSetup.SetIni_ASMessageLanguage(npTsSetup.pTsSetup.E_MessageLanguage.englishUS);
            npTsSetup.pTsSetup.SetIni_ScreeningDistance(200);
            npTsSetup.pTsSetup.SetIni_ScreeningHeight(200);
            npTsSetup.pTsSetup.SetIni_AutoSaveViolReport(false);
            // Several of these differ from the designer's initial spin-box values. For example,
            // the thermal lens HFOV is 52 here but 25 in InitializeComponent, so the designer
            // values are not the factory defaults.
            npTsAdv.pTsAdv.SetIni_MeasurementStability(0.2);
            npTsAdv.pTsAdv.SetIni_ConsecutiveImages(6);
            npTsAdv.pTsAdv.SetIni_MeasurementAveraging(4);
            npTsAdv.pTsAdv.SetIni_ThermalLensHFOV(52);
            npTsAdv.pTsAdv.SetIni_EyeTempLow(29);
            npTsAdv.pTsAdv.SetIni_EyeTempHigh(37);
            npTsAdv.pTsAdv.SetIni_FaceDetectOffset(5);
            npTsAdv.pTsAdv.SetIni_PixelsToViol(2);
            // Passes the enum member directly, so this reset does not depend on the order of the
            // combo box entries.
            npTsAdv.pTsAdv.SetIni_ViolRecordRateIndex(npTsAdv.pTsAdv.E_RecRateInd.fps60);
            npTsAdv.pTsAdv.SetIni_TimeBetweenViolations(2);
            npTsAdv.pTsAdv.SetIni_ClearPreviousViolTime(5);
            npTsAdv.pTsAdv.SetIni_VideoGraphicsCorrection(true);
            npTsAdv.pTsAdv.SetIni_VideoLensHFOV(58);
            npTsAdv.pTsAdv.SetIni_ManFaceAreaMin(10);
            // Face size defaults are a width of 5 to 25 and a height of 3 to 20.
            npTsAdv.pTsAdv.SetIni_ASFaceWidthMin(5);
            npTsAdv.pTsAdv.SetIni_ASFaceWidthMax(25);
            npTsAdv.pTsAdv.SetIni_ASFaceHeightMin(3);
            npTsAdv.pTsAdv.SetIni_ASFaceHeightMax(20);
            npTsAdv.pTsAdv.SetIni_ASMovementAveraging(4);
            npTsAdv.pTsAdv.SetIni_ASMaxMovement(20);
            // Enum member again, so the reset does not depend on the list order.
            npTsAdv.pTsAdv.SetIni_ASDiscardReadingsAfter(npTsAdv.pTsAdv.E_DiscardReadingsAfter._2hr);
            npTsAdv.pTsAdv.SetIni_ASSkinOffsetDeviation(3);
            npTsAdv.pTsAdv.SetIni_ASPersonMessageRepeat(8);
            npTsAdv.pTsAdv.SetIni_ASTestRepeat(6);
        }
        // Read/Write properties
        public decimal InudMeasurementStability_Value
        {
            // Write-only setters like this one let code outside the form change a spin box. The
            // flag stays raised only around the assignment, so the ValueChanged it triggers stores
            // nothing. A Value outside Minimum to Maximum throws; the catch clears the flag and
            // keeps the old value. For this 0 to 10 control, a value of 12 is simply ignored.
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMeasurementStability.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Lowering Maximum below the current Value pulls Value down and raises ValueChanged, which
        /// is why the flag is raised here too. Setting this control's Maximum to 5 while it shows
        /// 6.0 leaves it at 5.0 without storing 5.
        /// </summary>
        public decimal InudMeasurementStability_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMeasurementStability.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Raising Minimum above Maximum moves Maximum up to match, and Value is pulled up into
        /// range. The store that this change would trigger is suppressed as well.
        /// </summary>
        public decimal InudMeasurementStability_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMeasurementStability.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Replaces the unit text beside the stability spin box; the designer sets it to °C.
        /// </summary>
        public string IlblDegreeStability_Text
        {
            set
            {
                lblDegreeStability.Text = value;
            }
        }
        /// <summary>
        /// Same guarded pattern; the designer range is 1 to 60, so 0 or 61 is dropped by the catch.
        /// </summary>
        public decimal InudConsecutiveImages_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudConsecutiveImages.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudConsecutiveImages_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudConsecutiveImages.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudConsecutiveImages_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudConsecutiveImages.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Range 1 to 10; values outside it are ignored in the same way.
        /// </summary>
        public decimal InudMeasurementAveraging_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMeasurementAveraging.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudMeasurementAveraging_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMeasurementAveraging.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudMeasurementAveraging_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMeasurementAveraging.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Range 1 to 90 degrees with one decimal.
        /// </summary>
        public decimal InudThermalLensHFOV_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudThermalLensHFOV.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudThermalLensHFOV_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudThermalLensHFOV.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudThermalLensHFOV_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudThermalLensHFOV.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// SelectedIndex accepts -1 to clear the selection, or 0 to 3 once populateControls has
        /// run. Other values throw, and nothing here catches them. No flag is needed, because
        /// SelectionChangeCommitted does not fire for this assignment.
        /// </summary>
        public int IcboViolRecordRateIndex_SelectedIndex
        {
            set
            {
                cboViolRecordRateIndex.SelectedIndex = value;
            }
        }
        /// <summary>
        /// Both eye temperature boxes keep the default range of 0 to 100 with one decimal, in
        /// whatever units the caller uses.
        /// </summary>
        public decimal InudEyeTempLow_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudEyeTempLow.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudEyeTempLow_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudEyeTempLow.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudEyeTempLow_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudEyeTempLow.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Unit text beside the low eye temperature; the designer sets it to °C.
        /// </summary>
        public string IlblDegreeEyeTempLow_Text
        {
            set
            {
                lblDegreeEyeTempLow.Text = value;
            }
        }
        public decimal InudEyeTempHigh_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudEyeTempHigh.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudEyeTempHigh_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudEyeTempHigh.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudEyeTempHigh_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudEyeTempHigh.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public string IlblDegreeEyeTempHigh_Text
        {
            set
            {
                lblDegreeEyeTempHigh.Text = value;
            }
        }
        /// <summary>
        /// Sets nudPersonDetectOffset, whose designer range is 0 to 10 with one decimal.
        /// </summary>
        public decimal InudFaceDetectOffset_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPersonDetectOffset.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceDetectOffset_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPersonDetectOffset.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceDetectOffset_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPersonDetectOffset.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public string IlblDegreeFaceDetectOffset_Text
        {
            set
            {
                lblDegreeFaceDetectOffset.Text = value;
            }
        }
        /// <summary>
        /// The face width and height spin boxes accept 0.1 to 100 with one decimal.
        /// </summary>
        public decimal InudFaceWidthMin_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceWidthMin.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceWidthMin_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceWidthMin.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceWidthMin_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceWidthMin.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Unit text beside the minimum width; the designer sets it to cm.
        /// </summary>
        public string IlblFaceWidthMinDim_Text
        {
            set
            {
                lblFaceWidthMinDim.Text = value;
            }
        }
        public decimal InudFaceWidthMax_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceWidthMax.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceWidthMax_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceWidthMax.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceWidthMax_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceWidthMax.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public string IlblFaceWidthMaxDim_Text
        {
            set
            {
                lblFaceWidthMaxDim.Text = value;
            }
        }
        public decimal InudFaceHeightMin_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceHeightMin.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceHeightMin_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceHeightMin.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceHeightMin_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceHeightMin.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceHeightMax_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceHeightMax.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceHeightMax_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceHeightMax.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceHeightMax_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceHeightMax.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public string IlblFaceHeightMaxDim_Text
        {
            set
            {
                lblFaceHeightMaxDim.Text = value;
            }
        }
        /// <summary>
        /// Minimum 1 and the NumericUpDown default maximum of 100.
        /// </summary>
        public decimal InudPixelsToViol_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPixelsToViol.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudPixelsToViol_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPixelsToViol.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudPixelsToViol_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPixelsToViol.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Range 1 to 10 seconds.
        /// </summary>
        public decimal InudTimeBetweenViolations_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTimeBetweenViolations.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudTimeBetweenViolations_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTimeBetweenViolations.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudTimeBetweenViolations_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTimeBetweenViolations.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Range 0 to 60 seconds.
        /// </summary>
        public decimal InudClearPreviousViolTime_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudClearPreviousViolTime.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudClearPreviousViolTime_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudClearPreviousViolTime.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudClearPreviousViolTime_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudClearPreviousViolTime.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Setting Checked from code does not raise Click, so this updates the tick without calling
        /// SetIni_VideoGraphicsCorrection. With AutoCheck off, this setter is the only way the tick
        /// changes.
        /// </summary>
        public bool IchkVideoGraphicsCorrection_Checked
        {
            set
            {
                chkVideoGraphicsCorrection.Checked = value;
            }
        }
        public decimal InudVideoLensHFOV_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVideoLensHFOV.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudVideoLensHFOV_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVideoLensHFOV.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudVideoLensHFOV_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudVideoLensHFOV.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Same as the graphics correction box: it shows the tick without calling
        /// Set_VideoCenterRegion.
        /// </summary>
        public bool IchkVideoCenterRegion_Checked
        {
            set
            {
                chkVideoCenterRegion.Checked = value;
            }
        }
        /// <summary>
        /// Range 0 to 100 with one decimal; the designer's unit text beside it reads cm x cm.
        /// </summary>
        public decimal InudFaceAreaMin_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceAreaMin.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceAreaMin_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceAreaMin.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudFaceAreaMin_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudFaceAreaMin.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public string IlblFaceAreaMinDim_Text
        {
            set
            {
                lblFaceAreaMinDim.Text = value;
            }
        }
        /// <summary>
        /// Whole percent from 0 to 100.
        /// </summary>
        public decimal InudMaxMovement_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMaxMovement.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudMaxMovement_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMaxMovement.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudMaxMovement_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMaxMovement.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Range 1 to 10 images.
        /// </summary>
        public decimal InudMovementAveraging_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMovementAveraging.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudMovementAveraging_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMovementAveraging.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudMovementAveraging_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudMovementAveraging.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Valid values are -1 to 10 once populateControls has run; other values throw and are not
        /// caught here.
        /// </summary>
        public int IcboDiscardReadingsAfter_SelectedIndex
        {
            set
            {
                cboDiscardReadingsAfter.SelectedIndex = value;
            }
        }
        /// <summary>
        /// Range 0 to 10 with one decimal; the designer starts it at 3.4.
        /// </summary>
        public decimal InudSkinOffsetDeviation_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSkinOffsetDeviation.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudSkinOffsetDeviation_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSkinOffsetDeviation.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudSkinOffsetDeviation_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudSkinOffsetDeviation.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Unit text beside the deviation spin box; the designer sets it to °C.
        /// </summary>
        public string IlblDegreeSkinOffsetDeviation_Text
        {
            set
            {
                lblDegreeSkinOffsetDeviation.Text = value;
            }
        }
        /// <summary>
        /// Range 0 to 60 seconds.
        /// </summary>
        public decimal InudPersonMessageRepeat_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPersonMessageRepeat.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudPersonMessageRepeat_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPersonMessageRepeat.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudPersonMessageRepeat_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPersonMessageRepeat.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Range 0 to 60 seconds.
        /// </summary>
        public decimal InudTestRepeat_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTestRepeat.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudTestRepeat_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTestRepeat.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        public decimal InudTestRepeat_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTestRepeat.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        // Menu clicks
        private void mnuExit_Click(Object sender, EventArgs e)
        {
            // Close raises FormClosing and then FormClosed. Exiting from the menu therefore saves
            // the position and switches off the center region, like any other close.
            Close();
        }
    }
}
