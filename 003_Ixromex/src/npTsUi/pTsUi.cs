/*
 * Holds the settings of a screening panel (skin offset, fever threshold, video text background and
 * window position) in static fields, loads them from and saves them to an INI file through the
 * kernel32 profile-string functions, and mirrors them into the panel form while it is loaded.
 * LoadINI fills the fields with range-checked values or defaults. Each SetIni_ method stores a
 * value, updates the form controls in the current display units and, when pLicense.g_Thermoscreen
 * is set, redraws the palette and may reprocess the image. SaveINI writes the fields back.
 * Showform keeps a single form instance in g_Form, and every entry point passes exceptions to
 * pException.ProcessException instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Ixromex.npException;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.nuPalette;
using Ixromex.nuUtility;
using Ixromex.nvTsUi;
using Ixromex.npLicense;

namespace Ixromex
{
    namespace npTsUi
    {
        static class pTsUi
        {
        //-------------------------------------------------------------------------------------------------------
        public const double SKIN_OFFSET_MAX = 10.0;
        /// <summary>
        /// The skin offset range is kept in metric units and converted with
        /// MetricToCurrUnits_TempDelta before it reaches the form. LoadINI also uses it to clamp
        /// the value read from the file.
        /// </summary>
        public const double SKIN_OFFSET_MIN = 0.0;
        public const double SKIN_OFFSET_DEFAULT = 3.0;

        /// <summary>
        /// The fever threshold range is whole numbers in metric units. It is converted with
        /// MetricToCurrUnits_TempNoSub, a different conversion from the one used for the skin
        /// offset, and LoadINI checks the stored threshold against it.
        /// </summary>
        public const int THRESHOLD_MAX = 40;
        public const int THRESHOLD_MIN = 35;
        public const int THRESHOLD_DEFAULT = 38;

        public const bool VID_TEXT_BACKGROUND_DEFAULT = false;

        /// <summary>
        /// These are the current values in metric units. Converted values exist only in the form
        /// controls, so SaveINI and the setters always work from these fields.
        /// </summary>
        public static double g_SkinOffset;
        public static double g_FeverThreshold;
        public static bool g_VidTextBackground;

        /// <summary>
        /// The window position round-trips through the INI file. LoadINI limits it to the primary
        /// screen's bounds minus 100.
        /// </summary>
        public static int g_WindowTop;
        public static int g_WindowLeft;

        /// <summary>
        /// This is the single panel form. The setters touch g_Form only while g_FLoaded is true, so
        /// values set while the form is closed reach it only through a later SetIni_vTsUi call.
        /// </summary>
        public static vTsUi g_Form;
        public static bool g_FLoaded;

        //======================================================================
        //------------------------Iniparser Functions ---------------------------
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        //----------------------------------------------------------------------
        public static void Showform(Form owner_)
        {
            try
            {
                //---------------------
                // make sure the ui form exists
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vTsUi();
                    }

                    // A closed form is disposed and cannot be shown again, so a fresh instance
                    // replaces it.
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vTsUi();
                    }
                    //---------                 
                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //----------------------------------------------------------------------
        public static void SetIni_vTsUi()
        {
            // Passing false for procImage_ refreshes the form controls and palette from the
            // current fields without reprocessing the image.
            SetIni_SkinOffset(g_SkinOffset, false);
            SetIni_FeverThreshold(g_FeverThreshold, false);
            SetIni_VidTextBackground(g_VidTextBackground, false);
        }

        //----------------------------------------------------------------------
        public static void SetIni_SkinOffset(double newSkinOffset_, bool procImage_)
        {
            // These flags record which bound has already been moved to its final value before
            // Value is set, so that bound is not written a second time afterwards.
            bool changedMax = false;
            bool changedMin = false;
            try
            {
                g_SkinOffset = newSkinOffset_;
                if (g_FLoaded)
                {
                    decimal currMaximum = g_Form.InudSkinOffset_Maximum;
                    decimal currMinimum = g_Form.InudSkinOffset_Minimum;

                    decimal max = (decimal)uUtility.MetricToCurrUnits_TempDelta(SKIN_OFFSET_MAX);
                    decimal min = (decimal)uUtility.MetricToCurrUnits_TempDelta(SKIN_OFFSET_MIN);
                    decimal newVal = (decimal)uUtility.MetricToCurrUnits_TempDelta(newSkinOffset_);

                    // The form value is written only after the range covers it. Maximum is lifted
                    // to decimal.MaxValue, and Minimum is lowered early only if the new minimum is
                    // below the current one. Raising a bound waits until after Value is set. For
                    // example, with a current range of 0..10, a converted range of 0..18 and
                    // newVal 5.4: Minimum stays 0, Maximum becomes 18 and changedMax is set, Value
                    // becomes 5.4, and then Minimum is set to 0.
                    g_Form.InudSkinOffset_Maximum = decimal.MaxValue;
                    if (min < currMinimum)
                    {
                        g_Form.InudSkinOffset_Minimum = min;
                        changedMin = true;
                    }
                    if (max > currMaximum)
                    {
                        g_Form.InudSkinOffset_Maximum = max;
                        changedMax = true;
                    }
                    g_Form.InudSkinOffset_Value = newVal;
                    // The bounds not applied earlier are now set to their final converted limits,
                    // which can narrow the range around the value just written.
                    if (!changedMax)
                    {
                        g_Form.InudSkinOffset_Maximum = max;
                    }
                    if (!changedMin)
                    {
                        g_Form.InudSkinOffset_Minimum = min;
                    }
                    // The degree label is rewritten on every call because the display units may
                    // have changed since the form was filled.
                    g_Form.IlblDegreeSkinOffset_Text = uUtility.g_DegreeString;
                }

                // The palette slider positions and bar are redrawn only under the g_Thermoscreen
                // flag. The current image is reprocessed only when the caller asks for it and
                // uImage.g_Capturing is false.
                if (pLicense.g_Thermoscreen)
                {
                    uPalette.DrawCurrentSliderPositions();
                    uPalette.DrawPaletteBar();

                    if (procImage_ && !uImage.g_Capturing)
                    {
                        uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //----------------------------------------------------------------------
        public static void SetIni_FeverThreshold(double newFeverThreshold_, bool procImage_)
        {
            bool changedMax = false;
            bool changedMin = false;
            try
            {
                // This follows the same range-widening order as SetIni_SkinOffset but uses the
                // MetricToCurrUnits_TempNoSub conversion and the threshold limits.
                g_FeverThreshold = newFeverThreshold_;
                if (g_FLoaded)
                {
                    decimal currMaximum = g_Form.InudFeverThreshold_Maximum;
                    decimal currMinimum = g_Form.InudFeverThreshold_Minimum;

                    decimal max = (decimal)uUtility.MetricToCurrUnits_TempNoSub(THRESHOLD_MAX);
                    decimal min = (decimal)uUtility.MetricToCurrUnits_TempNoSub(THRESHOLD_MIN);
                    decimal newVal = (decimal)uUtility.MetricToCurrUnits_TempNoSub(newFeverThreshold_);

                    // As with the skin offset, Maximum is opened first and raising Minimum is
                    // deferred until after Value is set, so the value is never outside the bounds
                    // while it is written.
                    g_Form.InudFeverThreshold_Maximum = decimal.MaxValue;
                    if (min < currMinimum)
                    {
                        g_Form.InudFeverThreshold_Minimum = min;
                        changedMin = true;
                    }
                    if (max > currMaximum)
                    {
                        g_Form.InudFeverThreshold_Maximum = max;
                        changedMax = true;
                    }
                    g_Form.InudFeverThreshold_Value = newVal;
                    if (!changedMax)
                    {
                        g_Form.InudFeverThreshold_Maximum = max;
                    }
                    if (!changedMin)
                    {
                        g_Form.InudFeverThreshold_Minimum = min;
                    }
                    g_Form.IlblDegreeFeverThreshold_Text = uUtility.g_DegreeString;
                }

                if (pLicense.g_Thermoscreen)
                {
                    uPalette.DrawCurrentSliderPositions();
                    uPalette.DrawPaletteBar();

                    if (procImage_ && !uImage.g_Capturing)
                    {
                        uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //----------------------------------------------------------------------
        public static void SetIni_VidTextBackground(bool newBackground_, bool procImage_)
        {
            try
            {
                g_VidTextBackground = newBackground_;
                if (g_FLoaded)
                {
                    // Only the checkbox mirrors this setting. No range handling is needed for a
                    // bool.
                    g_Form.IchkVidTextBackground_Checked = g_VidTextBackground;
                }

                // No palette redraw happens for this setting. Under the license flag, it only
                // triggers a reprocess when procImage_ is true and no capture is running.
                if (pLicense.g_Thermoscreen)
                {
                    if (procImage_ && !uImage.g_Capturing)
                    {
                        uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //----------------------------------------------------------------------
        public static void SaveINI(string filename_)
        {

            try
            {
                // Every value is written as its ToString() text under section "TsUI", the same
                // section and key names LoadINI reads back.
                WritePrivateProfileString("TsUI", "SkinOffset", g_SkinOffset.ToString(), filename_);
                WritePrivateProfileString("TsUI", "FeverThreshold", g_FeverThreshold.ToString(), filename_);
                WritePrivateProfileString("TsUI", "VidTextBackground", g_VidTextBackground.ToString(), filename_);
                WritePrivateProfileString("TsUI", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("TsUI", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //----------------------------------------------------------------
        public static void LoadINI(string filename_)
        {
            // One 50-character buffer is reused for every key. numRet tells FormatReturnedString
            // how many characters are valid for the current key, so leftover text from an earlier,
            // longer value is not read.
            StringBuilder returnstring = null;
            int numRet = 0;

            try
            {
                returnstring = new StringBuilder(50);

                numRet = Convert.ToInt32(GetPrivateProfileString("TsUI"
                                                                    , "SkinOffset"
                                                                    , ""
                                                                    , returnstring
                                                                    , 50
                                                                    , filename_));
                // CheckDouble validates the text against SKIN_OFFSET_MIN..SKIN_OFFSET_MAX and
                // falls back to SKIN_OFFSET_DEFAULT, 3.0. A missing key yields an empty string and
                // goes the same path. The label names the setting in those checks.
                g_SkinOffset = uUtility.CheckDouble(uINI.FormatReturnedString(returnstring, numRet)
                                                            , "Thermoscreen: Skin Offset"
                                                            , SKIN_OFFSET_MIN
                                                            , SKIN_OFFSET_MAX
                                                            , SKIN_OFFSET_DEFAULT
                                                            , true, true);
                //--------------
                numRet = Convert.ToInt32(GetPrivateProfileString("TsUI"
                                                                    , "FeverThreshold"
                                                                    , ""
                                                                    , returnstring
                                                                    , 50
                                                                    , filename_));
                // The threshold is checked against 35..40 with a default of 38. A stored 41, for
                // example, falls outside that range and goes through CheckDouble's out-of-range
                // handling.
                g_FeverThreshold = uUtility.CheckDouble(uINI.FormatReturnedString(returnstring, numRet)
                                                            , "Thermoscreen: Fever Threshold"
                                                            , THRESHOLD_MIN
                                                            , THRESHOLD_MAX
                                                            , THRESHOLD_DEFAULT
                                                            , true, true);
                //--------------
                numRet = Convert.ToInt32(GetPrivateProfileString("TsUI"
                                                                    , "VidTextBackground"
                                                                    , ""
                                                                    , returnstring
                                                                    , 50
                                                                    , filename_));
                // CheckBoolean parses the stored text, which SaveINI writes with bool.ToString(),
                // and falls back to false.
                g_VidTextBackground = uUtility.CheckBoolean(uINI.FormatReturnedString(returnstring, numRet)
                                                            , "Thermoscreen: Video Text Black Background"
                                                            , VID_TEXT_BACKGROUND_DEFAULT
                                                            , true, true);           
                //--------------
                numRet = Convert.ToInt32(GetPrivateProfileString("TsUI"
                                                                   , "WindowTop"
                                                                   , ""
                                                                   , returnstring
                                                                   , 50
                                                                   , filename_));
                // The top position is accepted between 0 and the primary screen height minus 100,
                // with a default of 0. On a screen 1080 pixels high that gives 0..980. The fifth
                // argument here is false, unlike the true passed for the three settings above.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnstring, numRet)
                                                        , "Thermoscreen: Top"
                                                        , 0, Screen.PrimaryScreen.Bounds.Height - 100
                                                        , 0
                                                        , false, true);
                //--------------
                numRet = Convert.ToInt32(GetPrivateProfileString("TsUI"
                                                                    , "WindowLeft"
                                                                    , ""
                                                                    , returnstring
                                                                    , 50
                                                                    , filename_));
                // The left position is limited the same way by the primary screen width. A screen
                // 1920 pixels wide allows 0..1820.
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnstring, numRet)
                                                        , "Thermoscreen: Left"
                                                        , 0, Screen.PrimaryScreen.Bounds.Width - 100
                                                        , 0
                                                        , false, true);
            }
            catch (Exception ex)
            {
                // A failure part-way through leaves the earlier fields updated and the later ones
                // at their previous values.
                pException.ProcessException(ex, true);
            }
        }
        //======================================================================
    } //end of class pTsUi
    } // NameSpace npTsUi
}
