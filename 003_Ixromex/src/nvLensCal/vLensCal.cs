/*
 * A tool window for lens calibration of the current lens and range, uCal.g_Lens and uCal.g_Range.
 * User edits flow one way: button, check box and numeric handlers call pLensCal setters and raise
 * the settings-changed mark. Values flow back the other way: pLensCal fills the controls through
 * the write-only properties at the end of the class. Numeric writes from code go through byCode,
 * which raises p_nudValueChangedByCode so the ValueChanged handlers do not store the value a
 * second time or mark it as changed. Loading sets pLensCal.g_FLoaded and checks the main-window
 * menu item, and closing clears both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.npLensCal;
using Ixromex.npMsgBox;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuINI;
using Ixromex.nuUtility;

namespace Ixromex.nvLensCal
{
    /// <summary>
    /// Lens calibration of the current lens and range: collects post-NUC images into the low and
    /// high temperature images and sets the corrections. pLensCal keeps every value and writes it
    /// back to the controls; changed images and settings are marked until they are saved.
    /// </summary>
    internal partial class vLensCal : Form
    {
        // Set while code writes a control, so its ValueChanged does not store the value again.
        private bool p_nudValueChangedByCode;

        /// <summary>
        /// The window is kept off the taskbar, so it appears only as a tool window of the main
        /// window.
        /// </summary>
        public vLensCal()
        {
            InitializeComponent();
            this.Text = "Lens Calibration";
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// g_FLoaded and the menu check are set before pLensCal fills the controls, and the image
        /// count is shown last. Any exception goes to pException.ProcessException with true rather
        /// than escaping the Load event.
        /// </summary>
        private void vLensCal_Load(object sender, EventArgs e)
        {
            try
            {
                // With KeyPreview on, the form's KeyDown and KeyPress handlers fire before the
                // focused control's, so keys reach uUtility even while a numeric box has focus.
                this.KeyPreview = true;
                setFormLocation();
                pLensCal.g_FLoaded = true;
                uMain.VUi.ImnuLensCal_Checked = true;
                pLensCal.SetIni_vLensCal();
                pLensCal.Set_vLensCal();
                DisplayImageCount();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private void setFormLocation()
        {
            try
            {
                // The saved position is reused only when the preference is on and its top-left
                // fits inside the main window's size minus this form's size. For example, with a
                // main width of 1000 and a form width of 300, a saved left of 750 exceeds 700 and
                // falls back to the default spot.
                if (pUserPref.g_RemWindowLocAndSize &&
                    pLensCal.g_WindowTop >= 0 && pLensCal.g_WindowLeft >= 0 &&
                    pLensCal.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pLensCal.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    this.Top = pLensCal.g_WindowTop;
                    this.Left = pLensCal.g_WindowLeft;
                }
                else
                {
                    // Otherwise the form is placed at the top of the slider panel, just past its
                    // right edge, converted from main-window client coordinates to screen
                    // coordinates.
                    this.Location = uMain.VUi.PointToScreen(new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top));
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The position is stored on every close, even with the preference off, so it is available
        /// if the preference is turned on later.
        /// </summary>
        private void vLensCal_FormClosing(object sender, FormClosingEventArgs e)
        {
            pLensCal.g_WindowTop = this.Top;
            pLensCal.g_WindowLeft = this.Left;
        }

        private void vLensCal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Image collection stops with the window, which shows the count.
            pLensCal.g_AddPostNucImage = false;
            // These two lines undo what Load set, so the main window knows this form is gone.
            pLensCal.g_FLoaded = false;
            uMain.VUi.ImnuLensCal_Checked = false;
        }

        /// <summary>
        /// Key events are passed on to uUtility, so the shortcuts handled there also work while
        /// this window is active.
        /// </summary>
        private void vLensCal_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vLensCal_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// While collecting, every captured post-NUC image is added to the sum.
        /// </summary>
        private void btnCollect_Click(object sender, EventArgs e)
        {
            // This is a toggle. The button text names the action that the next click will take.
            pLensCal.g_AddPostNucImage = !pLensCal.g_AddPostNucImage;
            btnCollect.Text = pLensCal.g_AddPostNucImage ? "Stop Collecting" : "Start Collecting";
        }

        private void btnClearImages_Click(object sender, EventArgs e)
        {
            // After clearing the images, the count label is updated only when something calls
            // DisplayImageCount.
            pLensCal.ClearImages();
        }

        private void btnCalcLowNoise_Click(object sender, EventArgs e)
        {
            pLensCal.CalcLowNoiseImage();
        }

        private void btnSetImageLow_Click(object sender, EventArgs e)
        {
            // The low and high buttons call the same method and differ only in the E_LowHi value.
            pLensCal.SetImage(pLensCal.E_LowHi.low_);
        }

        private void btnSetImageHi_Click(object sender, EventArgs e)
        {
            pLensCal.SetImage(pLensCal.E_LowHi.hi_);
        }

        private void btnSaveImageLow_Click(object sender, EventArgs e)
        {
            // && short-circuits, so the INI entry is written only after the image file saves. The
            // yellow mark is cleared only when both calls return true, so a failed save leaves the
            // button marked.
            if (pLensCal.SaveImage(uUtility.g_FileDir + "Lens Calibration\\", pLensCal.E_LowHi.low_) &&
                pLensCal.SaveSingleImageLowINI(uINI.g_LensCalIniFilename, uCal.g_Lens, uCal.g_Range))
            {
                pLensCal.Set_TempImageChanged(pLensCal.E_LowHi.low_, false);
            }
        }

        private void btnSaveImageHi_Click(object sender, EventArgs e)
        {
            if (pLensCal.SaveImage(uUtility.g_FileDir + "Lens Calibration\\", pLensCal.E_LowHi.hi_) &&
                pLensCal.SaveSingleImageHiINI(uINI.g_LensCalIniFilename, uCal.g_Lens, uCal.g_Range))
            {
                pLensCal.Set_TempImageChanged(pLensCal.E_LowHi.hi_, false);
            }
        }

        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            // Only the settings of the current lens and range are written, and the mark stays on
            // if the write fails.
            if (pLensCal.SaveSingleSettingsINI(uINI.g_LensCalIniFilename, uCal.g_Lens, uCal.g_Range))
            {
                pLensCal.Set_SettingsChanged(false);
            }
        }

        private void btnLoadFactory_Click(object sender, EventArgs e)
        {
            // Loading the factory defaults does not ask first, unlike the restore button below.
            pLensCal.LoadFactoryDefaults();
        }

        private void btnRestoreFactory_Click(object sender, EventArgs e)
        {
            // Restoring replaces the images and settings of every lens and range, so it asks first.
            if (pMsgBox.ShowformInvoke("Are you sure you want to restore the factory images and settings for all lenses and ranges?", "Restore Factory Images and Settings", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
            {
                // The dialog's default is its second button, so accepting the default does not
                // restore. The restore runs only when the call returns 0.
                pLensCal.RestoreFactoryDefaults();
            }
        }

        private void nudImageLowSceneTemp_ValueChanged(object sender, EventArgs e)
        {
            // The guard drops changes made by code through byCode. Only user edits are stored and
            // marked.
            if (p_nudValueChangedByCode) { return; }
            // Scene temperatures are shown in the user's current units and converted to metric
            // before they are stored. The other numeric boxes are stored exactly as shown.
            pLensCal.SetIni_ImageLowSceneTemp(uUtility.CurrUnitsToMetric_Temp((double)nudImageLowSceneTemp.Value));
            pLensCal.Set_SettingsChanged(true);
        }

        private void nudImageHiSceneTemp_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCal.SetIni_ImageHiSceneTemp(uUtility.CurrUnitsToMetric_Temp((double)nudImageHiSceneTemp.Value));
            pLensCal.Set_SettingsChanged(true);
        }

        private void nudOpticalScaleFactor_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCal.SetIni_OpticalScaleFactor((double)nudOpticalScaleFactor.Value);
            pLensCal.Set_SettingsChanged(true);
        }

        private void nudOpticalFineTune_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCal.SetIni_OpticalFineTune((double)nudOpticalFineTune.Value);
            pLensCal.Set_SettingsChanged(true);
        }

        private void nudOffsetScaleFactor_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCal.SetIni_OffsetScaleFactor((double)nudOffsetScaleFactor.Value);
            pLensCal.Set_SettingsChanged(true);
        }

        private void nudOffsetFineTune_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCal.SetIni_OffsetFineTune((double)nudOffsetFineTune.Value);
            pLensCal.Set_SettingsChanged(true);
        }

        private void nudRadialScaleFactor_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCal.SetIni_RadialScaleFactor((double)nudRadialScaleFactor.Value);
            pLensCal.Set_SettingsChanged(true);
        }

        private void nudRadialFineTune_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCal.SetIni_RadialFineTune((double)nudRadialFineTune.Value);
            pLensCal.Set_SettingsChanged(true);
        }

        private void nudLensTempPolyOrder_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode) { return; }
            pLensCal.SetIni_RadialPolyOrder((double)nudLensTempPolyOrder.Value);
            pLensCal.Set_SettingsChanged(true);
        }

        private void chkEnable_Click(object sender, EventArgs e)
        {
            // The new state is the inverse of the stored flag for the current lens and range, not
            // of the box's own Checked state.
            pLensCal.SetIni_LensCalEnable(!pLensCal.g_LensCalEnable[uCal.g_Lens, uCal.g_Range]);
            pLensCal.Set_SettingsChanged(true);
        }

        private void chkQuadrantAverage_Click(object sender, EventArgs e)
        {
            // Quadrant averaging and noise reduction are single flags, not arrays indexed by lens
            // and range like the other enables.
            pLensCal.SetIni_QuadrantAverage(!pLensCal.g_QuadrantAverage);
            pLensCal.Set_SettingsChanged(true);
        }

        private void chkNoiseReduction_Click(object sender, EventArgs e)
        {
            pLensCal.SetIni_NoiseReduction(!pLensCal.g_NoiseReduction);
            pLensCal.Set_SettingsChanged(true);
        }

        private void chkOpticalEnable_Click(object sender, EventArgs e)
        {
            pLensCal.SetIni_OpticalEnable(!pLensCal.g_OpticalEnable[uCal.g_Lens, uCal.g_Range]);
            pLensCal.Set_SettingsChanged(true);
        }

        private void chkOffsetEnable_Click(object sender, EventArgs e)
        {
            pLensCal.SetIni_OffsetEnable(!pLensCal.g_OffsetEnable[uCal.g_Lens, uCal.g_Range]);
            pLensCal.Set_SettingsChanged(true);
        }

        private void chkRadialEnable_Click(object sender, EventArgs e)
        {
            pLensCal.SetIni_RadialEnable(!pLensCal.g_RadialEnable[uCal.g_Lens, uCal.g_Range]);
            pLensCal.Set_SettingsChanged(true);
        }

        private void chkCalCurveEnable_Click(object sender, EventArgs e)
        {
            pLensCal.SetIni_CalCurveEnable(!pLensCal.g_CalCurveEnable[uCal.g_Lens, uCal.g_Range], true);
            pLensCal.Set_SettingsChanged(true);
        }

        /// <summary>
        /// Runs a control write with the guard flag raised, so any ValueChanged it fires, including
        /// one from a Minimum or Maximum change that clamps Value, is ignored. An
        /// ArgumentOutOfRangeException is swallowed, so the control keeps its old value. finally
        /// clears the flag even when another exception propagates.
        /// </summary>
        private void byCode(Action set_)
        {
            try
            {
                p_nudValueChangedByCode = true;
                set_();
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            finally
            {
                p_nudValueChangedByCode = false;
            }
        }

        /// <summary>
        /// Yellow marks unsaved changes. Otherwise the button returns to the default control
        /// colour.
        /// </summary>
        private static Color changedColor(bool changed_)
        {
            return changed_ ? Color.Yellow : SystemColors.Control;
        }

        #region Functions Available to other Forms

        /// <summary>
        /// Other code calls this after the image sum changes. It shows pLensCal.g_NumImages as a
        /// plain integer.
        /// </summary>
        public void DisplayImageCount()
        {
            lblImageCount.Text = pLensCal.g_NumImages.ToString();
        }

        /// <summary>
        /// Marks the Save button of an image that was set but not saved yet.
        /// </summary>
        public void TempImageChanged(pLensCal.E_LowHi lowHi_, bool changed_)
        {
            // Any value other than low_ is treated as the high image.
            if (lowHi_ == pLensCal.E_LowHi.low_) { btnSaveImageLow.BackColor = changedColor(changed_); }
            else { btnSaveImageHi.BackColor = changedColor(changed_); }
        }

        /// <summary>
        /// Marks the Save Settings button while the settings differ from the saved ones.
        /// </summary>
        public void SettingsChanged(bool changed_)
        {
            btnSaveSettings.BackColor = changedColor(changed_);
        }

        /// <summary>
        /// Each of these properties is write-only and writes straight to one control, so pLensCal
        /// can fill the form without reaching its private controls.
        /// </summary>
        public bool IgrpImageLowSet_Enabled { set { grpImageLowSet.Enabled = value; } }
        public bool IgrpImageHiSet_Enabled { set { grpImageHiSet.Enabled = value; } }
        public bool IchkEnable_Checked { set { chkEnable.Checked = value; } }
        public bool IchkQuadrantAverage_Checked { set { chkQuadrantAverage.Checked = value; } }
        public bool IchkNoiseReduction_Checked { set { chkNoiseReduction.Checked = value; } }
        public bool IchkOpticalEnable_Checked { set { chkOpticalEnable.Checked = value; } }
        public bool IchkOffsetEnable_Checked { set { chkOffsetEnable.Checked = value; } }
        public bool IchkRadialEnable_Checked { set { chkRadialEnable.Checked = value; } }
        public bool IchkCalCurveEnable_Checked { set { chkCalCurveEnable.Checked = value; } }
        public string IlblImageLowSceneTempDeg_Text { set { lblImageLowSceneTempDeg.Text = value; } }
        public string IlblImageHiSceneTempDeg_Text { set { lblImageHiSceneTempDeg.Text = value; } }
        public string IlblImageLowSetSceneTemp_Text { set { lblImageLowSetSceneTemp.Text = value; } }
        public string IlblImageLowSetSceneTempDeg_Text { set { lblImageLowSetSceneTempDeg.Text = value; } }
        public string IlblImageLowSetDetTemp_Text { set { lblImageLowSetDetTemp.Text = value; } }
        public string IlblImageLowSetDetTempDeg_Text { set { lblImageLowSetDetTempDeg.Text = value; } }
        public string IlblImageHiSetSceneTemp_Text { set { lblImageHiSetSceneTemp.Text = value; } }
        public string IlblImageHiSetSceneTempDeg_Text { set { lblImageHiSetSceneTempDeg.Text = value; } }
        public string IlblImageHiSetDetTemp_Text { set { lblImageHiSetDetTemp.Text = value; } }
        public string IlblImageHiSetDetTempDeg_Text { set { lblImageHiSetDetTempDeg.Text = value; } }
        /// <summary>
        /// NumericUpDown rejects a Value outside Minimum..Maximum, and byCode swallows that error.
        /// Callers must therefore set the limits before the value. For example, with limits 0 to
        /// 100, writing 150 leaves the old value in place without any error.
        /// </summary>
        public decimal InudImageLowSceneTemp_Maximum { set { byCode(() => nudImageLowSceneTemp.Maximum = value); } }
        public decimal InudImageLowSceneTemp_Minimum { set { byCode(() => nudImageLowSceneTemp.Minimum = value); } }
        public decimal InudImageLowSceneTemp_Value { set { byCode(() => nudImageLowSceneTemp.Value = value); } }
        public decimal InudImageHiSceneTemp_Maximum { set { byCode(() => nudImageHiSceneTemp.Maximum = value); } }
        public decimal InudImageHiSceneTemp_Minimum { set { byCode(() => nudImageHiSceneTemp.Minimum = value); } }
        public decimal InudImageHiSceneTemp_Value { set { byCode(() => nudImageHiSceneTemp.Value = value); } }
        public decimal InudOpticalScaleFactor_Maximum { set { byCode(() => nudOpticalScaleFactor.Maximum = value); } }
        public decimal InudOpticalScaleFactor_Minimum { set { byCode(() => nudOpticalScaleFactor.Minimum = value); } }
        public decimal InudOpticalScaleFactor_Value { set { byCode(() => nudOpticalScaleFactor.Value = value); } }
        public decimal InudOpticalFineTune_Maximum { set { byCode(() => nudOpticalFineTune.Maximum = value); } }
        public decimal InudOpticalFineTune_Minimum { set { byCode(() => nudOpticalFineTune.Minimum = value); } }
        public decimal InudOpticalFineTune_Value { set { byCode(() => nudOpticalFineTune.Value = value); } }
        public decimal InudOffsetScaleFactor_Maximum { set { byCode(() => nudOffsetScaleFactor.Maximum = value); } }
        public decimal InudOffsetScaleFactor_Minimum { set { byCode(() => nudOffsetScaleFactor.Minimum = value); } }
        public decimal InudOffsetScaleFactor_Value { set { byCode(() => nudOffsetScaleFactor.Value = value); } }
        public decimal InudOffsetFineTune_Maximum { set { byCode(() => nudOffsetFineTune.Maximum = value); } }
        public decimal InudOffsetFineTune_Minimum { set { byCode(() => nudOffsetFineTune.Minimum = value); } }
        public decimal InudOffsetFineTune_Value { set { byCode(() => nudOffsetFineTune.Value = value); } }
        public decimal InudRadialScaleFactor_Maximum { set { byCode(() => nudRadialScaleFactor.Maximum = value); } }
        public decimal InudRadialScaleFactor_Minimum { set { byCode(() => nudRadialScaleFactor.Minimum = value); } }
        public decimal InudRadialScaleFactor_Value { set { byCode(() => nudRadialScaleFactor.Value = value); } }
        public decimal InudRadialFineTune_Maximum { set { byCode(() => nudRadialFineTune.Maximum = value); } }
        public decimal InudRadialFineTune_Minimum { set { byCode(() => nudRadialFineTune.Minimum = value); } }
        public decimal InudRadialFineTune_Value { set { byCode(() => nudRadialFineTune.Value = value); } }
        public decimal InudLensTempPolyOrder_Maximum { set { byCode(() => nudLensTempPolyOrder.Maximum = value); } }
        public decimal InudLensTempPolyOrder_Minimum { set { byCode(() => nudLensTempPolyOrder.Minimum = value); } }
        /// <summary>
        /// The poly-order box uses the same guarded path as the other numeric boxes.
        /// </summary>
        public decimal InudLensTempPolyOrder_Value { set { byCode(() => nudLensTempPolyOrder.Value = value); } }

        #endregion
    }
}
