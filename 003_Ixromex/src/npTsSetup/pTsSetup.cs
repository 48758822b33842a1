/*
 * Holds the screening setup settings in static globals, loads and saves them as keys in two INI
 * sections, and mirrors them into the setup form while it is open. LoadINI fills the globals from
 * the file, passing each value with its range and default to the utility checks, and SaveINI
 * writes them back. Each SetIni_ setter stores its global first and then, only while g_FLoaded is
 * true, pushes the value into g_Form, converting lengths and temperatures from metric to the
 * user's units. Some setters also recompute the pixel scale, redraw overlays, reprocess the
 * current image or refresh the main screening form, and SetIni_vTsSetup replays every setter at
 * once.
 */
using System;
using System.Windows.Forms;

using System.Runtime.InteropServices;   //needed for DLLimport
using System.Text;  // needed for string builder

using Ixromex.npException;
using Ixromex.npUserPref;
using Ixromex.nvTsSetup;
using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.npTsUi;
using Ixromex.nuImage;
using Ixromex.nuTs;
using Ixromex.npTsAdv;
using Ixromex.npLicense;
using Ixromex.nuGraphics;

namespace Ixromex.npTsSetup
{
    /// <summary>
    /// All members are static, so the settings and the single form instance are shared by every
    /// caller in the process.
    /// </summary>
    static class pTsSetup
    {
        // global variables
        public static int g_ScreeningDistance;
        /// <summary>
        /// Both screening lengths are held in metric units and converted only for display; LoadINI
        /// limits distance to 100–1000 and height to 0–250, but the setters store whatever they are
        /// given.
        /// </summary>
        public static int g_ScreeningHeightMax;

        /// <summary>
        /// Person detection temperature in metric units, limited by LoadINI to 26.0–36.0; the
        /// setter stores any value it receives.
        /// </summary>
        public static double g_PersonDetectTemp;
        public static bool g_AutoPersonDetect;
        public static bool g_PersonDetectBoxes;
        public static bool g_MergeIntersectingBoxes;

        public static bool g_AutoSaveViolReport;
        
        /// <summary>
        /// Also read by the box and merge setters, which reprocess the current image only while
        /// this flag is false.
        /// </summary>
        public static bool g_Autoscreen;
        public static bool g_RequirePersonReset;
        public static bool g_Messages;
        /// <summary>
        /// Held as the enum but written to and read from the INI file as its integer value, 0 to 2.
        /// </summary>
        public static E_MessageLanguage g_MessageLanguage;
        public static bool g_AutoSkinOffset;
        public static bool g_UseViolations;
        public static int g_SampleSize;

        /// <summary>
        /// Window position is only loaded and saved in this class; LoadINI limits it to the primary
        /// screen less a 100-pixel margin.
        /// </summary>
        public static int g_WindowTop;
        public static int g_WindowLeft;

        // vars for UI
        public static vTsSetup g_Form;
        /// <summary>
        /// Only read in this class: while false, every setter updates its global alone and leaves
        /// g_Form untouched, and Showform creates or reuses the form instead of activating it.
        /// </summary>
        public static bool g_FLoaded;

        // min and max defaults
        const int SCREENING_DISTANCE_MAX = 1000;
        const int SCREENING_DISTANCE_MIN = 100;
        public const int SCREENING_DISTANCE_DEFAULT = 200;

        const int SCREENING_HEIGHT_MAX = 250;
        const int SCREENING_HEIGHT_MIN = 0;
        public const int SCREENING_HEIGHT_DEFAULT = 200;

        /// <summary>
        /// Metric temperature limits; the default 28.0 lies inside 26.0–36.0.
        /// </summary>
        public const double PERSON_DETECTION_TEMP_MAX = 36.0;
        public const double PERSON_DETECTION_TEMP_MIN = 26.0;
        public const double PERSON_DETECTION_TEMP_DEFAULT = 28.0;
        public const bool AUTO_PERSON_DETECT_DEFAULT = true;
        public const bool PERSON_DETECTION_BOXES_DEFAULT = true;
        public const bool MERGE_INTERSECTING_BLOBS_DEFAULT = true;

        public const bool SAVE_VIOL_REPORT_DEFAULT = false;
        
        public const bool AUTOSCREEN_ENABLE_DEFAULT = true;
        public const bool REQUIRE_FACE_RESET_DEFAULT = true;
        public const bool SAVE_PASS_IMAGE_DEFAULT = false;
        public const bool ENABLE_MESSAGES_DEFAULT = true;
        /// <summary>
        /// The language bounds span the whole enum, 0 (custom) to 2, so LoadINI accepts exactly the
        /// three defined values.
        /// </summary>
        const E_MessageLanguage MESSAGE_LANGUAGE_MAX = E_MessageLanguage.spanishLatinAmerica;
        const E_MessageLanguage MESSAGE_LANGUAGE_MIN = E_MessageLanguage.custom;
        public const E_MessageLanguage MESSAGE_LANGUAGE_DEFAULT = E_MessageLanguage.englishUS;
        public const bool AUTO_SKIN_OFFSET_DEFAULT = true;
        public const bool USE_VIOLATION_DEFAULT = false;
        /// <summary>
        /// SAMPLE_SIZE_MIN is also used as the form control's increment, so the step is 10 within
        /// 10–100.
        /// </summary>
        const int SAMPLE_SIZE_MAX = 100;
        const int SAMPLE_SIZE_MIN = 10;
        public const int SAMPLE_SIZE_DEFAULT = 20;

        /// <summary>
        /// The numeric values matter: they are the combo box index in SetIni_ASMessageLanguage and
        /// the integer stored in the INI file, so the combo items must follow this order.
        /// </summary>
        public enum E_MessageLanguage
        {
            custom = 0,
            englishUS = 1,
            spanishLatinAmerica = 2
        }

        /// <summary>
        /// Opens the setup window owned by owner_, or brings forward the one already loaded.
        /// </summary>
        public static void Showform(Form owner_)
        {
            try
            {
                // When the form is not loaded, a new form is built if none exists or the last one
                // has been disposed, so a closed window is replaced rather than shown again.
                if (g_FLoaded == false)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vTsSetup();
                    }

                    // This test must follow the null test, since reading IsDisposed on a null
                    // reference would throw.
                    if (g_Form.IsDisposed == true)
                    {
                        g_Form = new vTsSetup();
                    }

                    g_Form.Show(owner_);
                }
                else
                {
                    // When already loaded, the window is restored to normal size and activated
                    // rather than shown a second time.
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception exc_)
            {
                // Failures go to the shared exception handler instead of being rethrown, as in
                // every method of this class.
                pException.ProcessException(exc_);
            }
        }

        /// <summary>
        /// Replays every stored global through its own setter, refreshing the form controls and
        /// running each setter's side effects, such as recomputing the pixel scale and possibly
        /// reprocessing the image; window position is not included.
        /// </summary>
        public static void SetIni_vTsSetup()
        {
            // LoadINI writes only the globals, so calling this afterwards is what shows the loaded
            // values in an open form.
            SetIni_ScreeningDistance(g_ScreeningDistance);
            SetIni_ScreeningHeight(g_ScreeningHeightMax);
            SetIni_PersonDetectTemp(g_PersonDetectTemp);
            SetIni_AutoPersonDetect(g_AutoPersonDetect);
            SetIni_PersonDetectBoxes(g_PersonDetectBoxes);
            SetIni_MergeIntersectingBoxes(g_MergeIntersectingBoxes);

            SetIni_AutoSaveViolReport(g_AutoSaveViolReport);

            SetIni_ASAutoscreenEnable(g_Autoscreen);
            SetIni_ASRequirePersonReset(g_RequirePersonReset);
            SetIni_ASMessages(g_Messages);
            SetIni_ASMessageLanguage(g_MessageLanguage);
            SetIni_ASAutoSkinOffset(g_AutoSkinOffset);
            SetIni_ASUseViolations(g_UseViolations);
            SetIni_ASSampleSize(g_SampleSize);
        }

        /// <summary>
        /// Stores a new screening distance; if the form is loaded, shows it in the user's units
        /// with matching bounds, unit suffix and minimum-height label; finally recomputes the
        /// pixels-per-length scale.
        /// </summary>
        public static void SetIni_ScreeningDistance(int newDistance_)
        {
            // These flags record which bound was already applied before the value, so that bound
            // is not set a second time afterwards.
            Boolean raisedDistanceMaximum = false;
            Boolean raisedDistanceMinimum = false;

            try
            {
                // The global is stored before any form work, so it keeps the new value even if a
                // later step throws.
                g_ScreeningDistance = newDistance_;

                if (g_FLoaded == true)
                {
                    decimal controlDistanceMaximum = g_Form.InudScreeningDistance_Maximum;
                    decimal controlDistanceMinimum = g_Form.InudScreeningDistance_Minimum;
                    // Bounds and value are converted from metric to the user's units, while the
                    // control's current bounds are still those last applied.
                    decimal distanceMaximum = (decimal)uUtility.MetricToCurrUnits_Length(SCREENING_DISTANCE_MAX);
                    decimal distanceMinimum = (decimal)uUtility.MetricToCurrUnits_Length(SCREENING_DISTANCE_MIN);
                    decimal distanceNew = (decimal)uUtility.MetricToCurrUnits_Length(newDistance_);

                    // The range is widened before the value is written: the maximum opens to
                    // decimal.MaxValue, a lower new minimum is applied at once, and a higher new
                    // maximum replaces the open one. For example, if the control holds 100–1000
                    // and the new bounds are 40–400, the minimum drops to 40 now, the maximum
                    // stays open, the value is set, and only then is the maximum cut to 400.
                    g_Form.InudScreeningDistance_Maximum = decimal.MaxValue;
                    if (distanceMinimum < controlDistanceMinimum) { g_Form.InudScreeningDistance_Minimum = distanceMinimum; raisedDistanceMinimum = true; }
                    if (distanceMaximum > controlDistanceMaximum) { g_Form.InudScreeningDistance_Maximum = distanceMaximum; raisedDistanceMaximum = true; }

                    // Written while the range covers both the old and new bounds, so a value valid
                    // under the new units is never tested against the old limits.
                    g_Form.InudScreeningDistance_Value = distanceNew;

                    // Bounds not already applied are set now, narrowing the range to the new
                    // limits.
                    if (raisedDistanceMaximum == false) { g_Form.InudScreeningDistance_Maximum = distanceMaximum; }
                    if (raisedDistanceMinimum == false) { g_Form.InudScreeningDistance_Minimum = distanceMinimum; }

                    if (pUserPref.g_Units == pUserPref.E_Units.metric)
                    {
                        g_Form.IlblScreeningDistanceDim_Text = " cm";
                    }
                    else
                    {
                        g_Form.IlblScreeningDistanceDim_Text = " in";
                    }

                    // The minimum-height label depends on the distance too, so it is refreshed
                    // here as well as in the height setter.
                    g_Form.IlblScreeningHeightMin_Text = Convert.ToInt32(uUtility.MetricToCurrUnits_Length(calcScreeningHeightMinInCentimeters())).ToString();

                    // The height scale overlay depends on these lengths, so graphics are rebuilt
                    // only when that scale is shown.
                    if (uTs.g_ShowHeightScale == true)
                    {
                        uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewNone);
                    }
                }

                // Runs whether or not the form is loaded, so the pixel scale follows the new
                // distance even with the setup window closed.
                uTs.CalcPixelsPerLength();
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        /// <summary>
        /// Follows the same steps as the distance setter for the maximum screening height, and also
        /// sets the unit suffix of the minimum-height label.
        /// </summary>
        public static void SetIni_ScreeningHeight(int newHeight_)
        {
            Boolean raisedHeightMaximum = false;
            Boolean raisedHeightMinimum = false;
            try
            {
                g_ScreeningHeightMax = newHeight_;

                if (g_FLoaded == true)
                {
                    // Same widen, set value, narrow order as SetIni_ScreeningDistance; with a
                    // control range of 0–250 and new bounds 0–100, the minimum is left for later,
                    // the maximum stays open, and it is cut to 100 only after the value is
                    // written.
                    decimal controlHeightMaximum = g_Form.InudScreeningHeightMax_Maximum;
                    decimal controlHeightMinimum = g_Form.InudScreeningHeightMax_Minimum;
                    decimal heightMaximum = (decimal)uUtility.MetricToCurrUnits_Length(SCREENING_HEIGHT_MAX);
                    decimal heightMinimum = (decimal)uUtility.MetricToCurrUnits_Length(SCREENING_HEIGHT_MIN);
                    decimal heightNew = (decimal)uUtility.MetricToCurrUnits_Length(newHeight_);

                    g_Form.InudScreeningHeightMax_Maximum = decimal.MaxValue;
                    if (heightMinimum < controlHeightMinimum) { g_Form.InudScreeningHeightMax_Minimum = heightMinimum; raisedHeightMinimum = true; }
                    if (heightMaximum > controlHeightMaximum) { g_Form.InudScreeningHeightMax_Maximum = heightMaximum; raisedHeightMaximum = true; }

                    g_Form.InudScreeningHeightMax_Value = heightNew;

                    if (raisedHeightMaximum == false) { g_Form.InudScreeningHeightMax_Maximum = heightMaximum; }
                    if (raisedHeightMinimum == false) { g_Form.InudScreeningHeightMax_Minimum = heightMinimum; }

                    if (pUserPref.g_Units == pUserPref.E_Units.metric)
                    {
                        g_Form.IlblScreeningHeightMaxDim_Text = " cm";
                    }
                    else
                    {
                        g_Form.IlblScreeningHeightMaxDim_Text = " in";
                    }

                    // The minimum is computed in centimetres and converted to the current units,
                    // matching the unit suffix set below.
                    g_Form.IlblScreeningHeightMin_Text = Convert.ToInt32(uUtility.MetricToCurrUnits_Length(calcScreeningHeightMinInCentimeters())).ToString();

                    if (pUserPref.g_Units == pUserPref.E_Units.metric)
                    {
                        g_Form.IlblScreeningHeightMinDim_Text = " cm";
                    }
                    else
                    {
                        g_Form.IlblScreeningHeightMinDim_Text = " in";
                    }

                    // Same condition as in the distance setter: rebuild graphics only while the
                    // height scale is shown.
                    if(uTs.g_ShowHeightScale == true)
                    {
                        uGraphics.CreateAllGraphicsUI(uGraphics.E_FailSites.viewNone);
                    }
                }

                // As in the distance setter, this runs even while the setup form is closed.
                uTs.CalcPixelsPerLength();
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        /// <summary>
        /// Returns the minimum screening height in centimetres: the maximum height less a term that
        /// grows with distance and the thermal lens value, floored at 0.
        /// </summary>
        private static int calcScreeningHeightMinInCentimeters()
        {
            int retumInt = 0;
            try
            {
                // The lens value from pTsAdv is scaled by the fixed factor and halved before its
                // tangent is taken, then multiplied by 1.5 and the distance and rounded. For
                // example, with distance 200, maximum height 200 and a tangent of 0.5, the term is
                // 1.5 × 200 × 0.5 = 150 and the result is 50.
                retumInt = Convert.ToInt32(g_ScreeningHeightMax - Math.Round(1.5 * (double)g_ScreeningDistance *
                    Math.Tan(pTsAdv.g_ThermalLensHFOV * 0.017453333333333335 / 2)));

                // A term larger than the maximum height gives a negative result, reported as 0;
                // with distance 400 and the same tangent the term is 300, and 200 − 300 becomes 0.
                if (retumInt < 0)
                {
                    return 0;
                }
                else
                {
                    return retumInt;
                }
            }
            catch (Exception exc_)
            {
                // If the Int32 conversion fails, for example on overflow, the error is reported
                // and 0 is returned, as for a negative result.
                pException.ProcessException(exc_);
            }

            return 0;
        }

        /// <summary>
        /// Same widen, set value, narrow order as the length setters, with temperatures converted
        /// to the user's units and no pixel scale to recompute.
        /// </summary>
        public static void SetIni_PersonDetectTemp(double newDetectTemp_)
        {
            Boolean raisedTempMaximum = false;
            Boolean raisedTempMinimum = false;

            try
            {
                g_PersonDetectTemp = newDetectTemp_;

                if (g_FLoaded == true)
                {
                    decimal controlDetectTempMaximum = g_Form.InudPersonDetectTemp_Maximum;
                    decimal controlDetectTempMinimum = g_Form.InudPersonDetectTemp_Minimum;
                    // The 26.0–36.0 limits are converted alongside the new value, so the control
                    // bounds always match the units the value is shown in.
                    decimal detectTempMaximum = (decimal)uUtility.MetricToCurrUnits_TempNoSub(PERSON_DETECTION_TEMP_MAX);
                    decimal detectTempMinimum = (decimal)uUtility.MetricToCurrUnits_TempNoSub(PERSON_DETECTION_TEMP_MIN);
                    decimal detectTempNew = (decimal)uUtility.MetricToCurrUnits_TempNoSub(newDetectTemp_);

                    g_Form.InudPersonDetectTemp_Maximum = decimal.MaxValue;
                    if (detectTempMinimum < controlDetectTempMinimum) { g_Form.InudPersonDetectTemp_Minimum = detectTempMinimum; raisedTempMinimum = true; }
                    if (detectTempMaximum > controlDetectTempMaximum) { g_Form.InudPersonDetectTemp_Maximum = detectTempMaximum; raisedTempMaximum = true; }

                    g_Form.InudPersonDetectTemp_Value = detectTempNew;

                    if (raisedTempMaximum == false) { g_Form.InudPersonDetectTemp_Maximum = detectTempMaximum; }
                    if (raisedTempMinimum == false) { g_Form.InudPersonDetectTemp_Minimum = detectTempMinimum; }

                    // The degree label is refreshed from uUtility.g_DegreeString on every call
                    // rather than set once.
                    g_Form.IlblDegreePersonDetect_Text = uUtility.g_DegreeString;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        /// <summary>
        /// Stores the flag and ticks the check box when the form is loaded; nothing else is
        /// recomputed.
        /// </summary>
        public static void SetIni_AutoPersonDetect(bool newEnable_)
        {
            try
            {
                g_AutoPersonDetect = newEnable_;

                if (g_FLoaded == true)
                {
                    g_Form.IchkAutoPersonDetect_Checked = g_AutoPersonDetect;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        /// <summary>
        /// After the check box is updated, the current image may be reprocessed synchronously
        /// without a new capture, so the displayed boxes follow the new setting.
        /// </summary>
        public static void SetIni_PersonDetectBoxes(bool newShow_)
        {
            try
            {
                g_PersonDetectBoxes = newShow_;

                if (g_FLoaded == true)
                {
                    g_Form.IchkPersonDetectBoxes_Checked = g_PersonDetectBoxes;
                }

                // Reprocessing happens only with the pLicense Thermoscreen flag set, no capture
                // running and autoscreen off.
                if (pLicense.g_Thermoscreen == true && uImage.g_Capturing == false && g_Autoscreen == false)
                {
                    uImage.ProcessImage(uImage.E_CaptureType.noCapture, async_: false, 
                        openImageOverwrite_: false, updateStrip_: false);
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        public static void SetIni_MergeIntersectingBoxes(bool newMerge_)
        {
            try
            {
                g_MergeIntersectingBoxes = newMerge_;

                if (g_FLoaded == true)
                {
                    g_Form.IchkMergeIntersectingBoxes_Checked = g_MergeIntersectingBoxes;
                }

                // Same three conditions as SetIni_PersonDetectBoxes; the merge change is shown by
                // reprocessing the current image without capturing.
                if (pLicense.g_Thermoscreen == true && uImage.g_Capturing == false && g_Autoscreen == false)
                {
                    uImage.ProcessImage(uImage.E_CaptureType.noCapture, async_: false, 
                        openImageOverwrite_: false, updateStrip_: false);
                }
            }
            catch(Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        /// <summary>
        /// Only the stored flag and its check box change.
        /// </summary>
        public static void SetIni_AutoSaveViolReport(bool newSaveImage_)
        {
            try
            {
                g_AutoSaveViolReport = newSaveImage_;

                if (g_FLoaded == true)
                {
                    g_Form.IchkAutoSaveViolReport_Checked = g_AutoSaveViolReport;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }
        
        /// <summary>
        /// Besides its own check box, the autoscreen flag affects the main screening form, whose
        /// labels, visible controls and size are rebuilt when it is loaded.
        /// </summary>
        public static void SetIni_ASAutoscreenEnable(bool newEnable_)
        {
            try
            {
                g_Autoscreen = newEnable_;

                if (g_FLoaded == true)
                {
                    g_Form.IchkAutoScreen_Checked = newEnable_;
                }

                // The main form has its own loaded flag, separate from g_FLoaded, so this refresh
                // runs even when the setup window is closed.
                if(pTsUi.g_FLoaded == true)
                {
                    pTsUi.g_Form.LabelControls();
                    pTsUi.g_Form.SetControlVisibility();
                    pTsUi.g_Form.ResizeForm();
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        public static void SetIni_ASRequirePersonReset(bool newRequire_)
        {
            try
            {
                g_RequirePersonReset = newRequire_;

                if (g_FLoaded == true)
                {
                    g_Form.IchkRequirePersonReset_Checked = newRequire_;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        public static void SetIni_ASMessages(bool newEnable_)
        {
            try
            {
                g_Messages = newEnable_;

                if (g_FLoaded == true)
                {
                    g_Form.IchkMessages_Checked = newEnable_;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        /// <summary>
        /// Stores the language and selects it in the combo box when the form is loaded.
        /// </summary>
        public static void SetIni_ASMessageLanguage(E_MessageLanguage newLanguage_)
        {
            try
            {
                g_MessageLanguage = newLanguage_;

                if (g_FLoaded == true)
                {
                    // The enum's numeric value is used directly as the index, so englishUS (1)
                    // selects the second item.
                    g_Form.IcboMessageLanguageIndex_SelectedIndex = Convert.ToInt32(newLanguage_);
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        public static void SetIni_ASAutoSkinOffset(bool newEnable_)
        {
            try
            {
                g_AutoSkinOffset = newEnable_;

                if (g_FLoaded == true)
                {
                    g_Form.IchkAutoSkinOffset_Checked = newEnable_;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        public static void SetIni_ASUseViolations(bool newUse_)
        {
            try
            {
                g_UseViolations = newUse_;

                if (g_FLoaded == true)
                {
                    g_Form.IchkUseViolations_Checked = newUse_;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        /// <summary>
        /// Sets the control bounds to 10–100 with a step of 10 and then shows the new size; the
        /// global itself is stored without a range check.
        /// </summary>
        public static void SetIni_ASSampleSize(int newSampleSize_)
        {
            try
            {
                g_SampleSize = newSampleSize_;

                if (g_FLoaded == true)
                {
                    // The maximum is opened first so the minimum is applied while the maximum is
                    // open, and the final maximum is in place before the value is written.
                    g_Form.InudSampleSize_Maximum = decimal.MaxValue;
                    g_Form.InudSampleSize_Minimum = (decimal)SAMPLE_SIZE_MIN;
                    g_Form.InudSampleSize_Maximum = (decimal)SAMPLE_SIZE_MAX;
                    g_Form.InudSampleSize_Increment = (decimal)SAMPLE_SIZE_MIN;
                    g_Form.InudSampleSize_Value = (decimal)newSampleSize_;
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        #region INIserialization
        /// <summary>
        /// Writes every setting, including window position, as text into filename_ under sections
        /// TsSetup and TsSetupAuto, using the same key names LoadINI reads.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                // Lengths are written in metric units, as held in the globals, whatever units are
                // being displayed.
                WritePrivateProfileString("TsSetup", "ScreeningDistance", g_ScreeningDistance.ToString(), filename_);
                WritePrivateProfileString("TsSetup", "ScreeningHeightMax", g_ScreeningHeightMax.ToString(), filename_);
                // double.ToString uses the current culture's number format.
                WritePrivateProfileString("TsSetup", "PersonDetectTemp", g_PersonDetectTemp.ToString(), filename_);
                // Booleans are written by bool.ToString as "True" or "False".
                WritePrivateProfileString("TsSetup", "AutoPersonDetect", g_AutoPersonDetect.ToString(), filename_);
                WritePrivateProfileString("TsSetup", "PersonDetectBoxes", g_PersonDetectBoxes.ToString(), filename_);
                WritePrivateProfileString("TsSetup", "MergeIntersectingBoxes", g_MergeIntersectingBoxes.ToString(), filename_);
                WritePrivateProfileString("TsSetup", "AutoSaveViolReport", g_AutoSaveViolReport.ToString(), filename_);
                WritePrivateProfileString("TsSetupAuto", "Autoscreen", g_Autoscreen.ToString(), filename_);
                WritePrivateProfileString("TsSetupAuto", "RequirePersonReset", g_RequirePersonReset.ToString(), filename_);
                WritePrivateProfileString("TsSetupAuto", "Messages", g_Messages.ToString(), filename_);
                // The language is written as its integer, 0–2, matching the integer range LoadINI
                // checks.
                WritePrivateProfileString("TsSetupAuto", "MessageLanguage", ((int)g_MessageLanguage).ToString("d"), filename_);
                WritePrivateProfileString("TsSetupAuto", "AutoSkinOffset", g_AutoSkinOffset.ToString(), filename_);
                WritePrivateProfileString("TsSetupAuto", "UseViolations", g_UseViolations.ToString(), filename_);
                WritePrivateProfileString("TsSetupAuto", "SampleSize", g_SampleSize.ToString(), filename_);
                // Window position is kept in the TsSetup section, not TsSetupAuto.
                WritePrivateProfileString("TsSetup", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("TsSetup", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_);
            }
        }

        /// <summary>
        /// Reads each key back into its global through a range or type check with a default; the
        /// form is not touched, so SetIni_vTsSetup is needed to show the results.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder strOutput = null;
            int invalidFlag = 0;
            try
            {
                // One 50-character buffer is reused for every key, each read overwriting it before
                // the value is formatted.
                strOutput = new StringBuilder(50);

                // The API's return value, the count of characters copied into the buffer, is
                // passed with the buffer to uINI.FormatReturnedString.
                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetup", "ScreeningDistance", "", strOutput, 50, filename_));
                // Each check receives the text, a label naming the setting, its metric minimum and
                // maximum, and its default.
                g_ScreeningDistance = uUtility.CheckInt32Range(uINI.FormatReturnedString(strOutput, invalidFlag), "Thermoscreen: Screening Distance", SCREENING_DISTANCE_MIN, SCREENING_DISTANCE_MAX, SCREENING_DISTANCE_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetup", "ScreeningHeightMax", "", strOutput, 50, filename_));
                g_ScreeningHeightMax = uUtility.CheckInt32Range(uINI.FormatReturnedString(strOutput, invalidFlag), "Thermoscreen: Screening Height Max", SCREENING_HEIGHT_MIN, SCREENING_HEIGHT_MAX, SCREENING_HEIGHT_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetup", "PersonDetectTemp", "", strOutput, 50, filename_));
                g_PersonDetectTemp = uUtility.CheckDouble(uINI.FormatReturnedString(strOutput, invalidFlag), "Thermoscreen: Face Detection Temp", PERSON_DETECTION_TEMP_MIN, PERSON_DETECTION_TEMP_MAX, PERSON_DETECTION_TEMP_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetup", "AutoPersonDetect", "", strOutput, 50, filename_));
                g_AutoPersonDetect = uUtility.CheckBoolean(uINI.FormatReturnedString(strOutput, invalidFlag), "Thermoscreen: Enable Automated Person Detection", AUTO_PERSON_DETECT_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetup", "PersonDetectBoxes", "", strOutput, 50, filename_));
                g_PersonDetectBoxes = uUtility.CheckBoolean(uINI.FormatReturnedString(strOutput, invalidFlag), "Thermoscreen: Show Face Detection Boxes (manual mode only)", PERSON_DETECTION_BOXES_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetup", "MergeIntersectingBoxes", "", strOutput, 50, filename_));
                g_MergeIntersectingBoxes = uUtility.CheckBoolean(uINI.FormatReturnedString(strOutput, invalidFlag), "Thermoscreen: Merge Intersecting Violations (manual mode only)", MERGE_INTERSECTING_BLOBS_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetup", "AutoSaveViolReport", "", strOutput, 50, filename_));
                g_AutoSaveViolReport = uUtility.CheckBoolean(uINI.FormatReturnedString(strOutput, invalidFlag), "Thermoscreen: Save Violation Report Automatically", SAVE_VIOL_REPORT_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetupAuto", "Autoscreen", "", strOutput, 50, filename_));
                g_Autoscreen = uUtility.CheckBoolean(uINI.FormatReturnedString(strOutput, invalidFlag), "AutoScreen: Enable Autoscreen", AUTOSCREEN_ENABLE_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetupAuto", "RequirePersonReset", "", strOutput, 50, filename_));
                g_RequirePersonReset = uUtility.CheckBoolean(uINI.FormatReturnedString(strOutput, invalidFlag), "Autoscreen: Require Face Detection Reset", REQUIRE_FACE_RESET_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetupAuto", "Messages", "", strOutput, 50, filename_));
                g_Messages = uUtility.CheckBoolean(uINI.FormatReturnedString(strOutput, invalidFlag), "Autoscreen: Enable Messages", ENABLE_MESSAGES_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetupAuto", "MessageLanguage", "", strOutput, 50, filename_));
                // The checked integer is cast back to the enum; the 0–2 range keeps it to a
                // defined member.
                g_MessageLanguage = (E_MessageLanguage)uUtility.CheckInt32Range(uINI.FormatReturnedString(strOutput, invalidFlag), "Autoscreen: Message Language", (int)MESSAGE_LANGUAGE_MIN, (int)MESSAGE_LANGUAGE_MAX, (int)MESSAGE_LANGUAGE_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetupAuto", "AutoSkinOffset", "", strOutput, 50, filename_));
                g_AutoSkinOffset = uUtility.CheckBoolean(uINI.FormatReturnedString(strOutput, invalidFlag), "Autoscreen: Enable Automatic Skin Offset", AUTO_SKIN_OFFSET_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetupAuto", "UseViolations", "", strOutput, 50, filename_));
                g_UseViolations = uUtility.CheckBoolean(uINI.FormatReturnedString(strOutput, invalidFlag), "Autoscreen: Use Violations", USE_VIOLATION_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetupAuto", "SampleSize", "", strOutput, 50, filename_));
                g_SampleSize = uUtility.CheckInt32Range(uINI.FormatReturnedString(strOutput, invalidFlag), "Autoscreen: Automatic Skin Offset Sample Size", SAMPLE_SIZE_MIN, SAMPLE_SIZE_MAX, SAMPLE_SIZE_DEFAULT, true, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetup", "WindowTop", "", strOutput, 50, filename_));
                // Window limits come from the primary screen at load time, 0 up to its height or
                // width less 100, default 0, and the first boolean argument is false here, unlike
                // every other key.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(strOutput, invalidFlag), "Thermoscreen Screening Settings: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                invalidFlag = Convert.ToInt32(GetPrivateProfileString("TsSetup", "WindowLeft", "", strOutput, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(strOutput, invalidFlag), "Thermoscreen Screening Settings: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch(Exception exc_)
            {
                // A failure stops the remaining reads, leaving those globals at their earlier
                // values.
                pException.ProcessException(exc_);
            }
        }

        #endregion INIserialization





        #region DLLImports

        /// <summary>
        /// Win32 INI reader: copies the value for Key in Section into RetVal, at most Size
        /// characters including the terminator, and returns the number copied.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        /// <summary>
        /// Win32 INI writer, which creates the file, section or key as needed.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        #endregion DLLImports
    }
}
