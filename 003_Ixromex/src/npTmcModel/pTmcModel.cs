/*
 * Keeps the thermal model comparison settings in static fields, reads and writes them in the
 * "TmcModel" section of an INI file through the Windows private-profile API, and pushes each
 * change out to the main window and the settings form. LoadINI only fills the fields with
 * range-checked values and does not touch any form. SetIni_vTmcModel then replays every field
 * through its setter. Each setter stores its value, asks the main window to refresh its status
 * when that window is loaded, and rewrites the matching settings-form controls when that form is
 * loaded. The password flag is saved and loaded separately from the other settings.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Ixromex.npException;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.nvTmcModel;
using Ixromex.nuUtility;
using Ixromex.npTmcUi;

namespace Ixromex.npTmcModel
{
    /// <summary>
    /// Static, so there is one shared copy of every setting for the whole process, read and written
    /// by the setters, the INI routines and the forms.
    /// </summary>
    internal static class pTmcModel
    {
        #region Global Data Members

        // Record of all settings
        #region Default Settings
            private const E_GroupSize GROUP_SIZE_DEFAULT = E_GroupSize.smallGroup;

            /// <summary>
            /// Valid range 1..10 with default 9, checked by LoadINI. The form setter writes the
            /// same lower bound as a literal 1.
            /// </summary>
            private const Int32 SMALL_GROUP_SENSIVITIY_MIN = 1;
            private const Int32 SMALL_GROUP_SENSIVITIY_MAX = 10;
            private const Int32 SMALL_GROUP_SENSIVITIY_DEFAULT = 9;

            /// <summary>
            /// Range 1..6 with default 2 for the large-group standard deviation.
            /// </summary>
            private const Int32 LARGE_GROUP_STD_DEV_MIN = 1;
            private const Int32 LARGE_GROUP_STD_DEV_MAX = 6;
            private const Int32 LARGE_GROUP_STD_DEV_DEFAULT = 2;

            /// <summary>
            /// Range 0..5 with default 0. Zero is a valid value, so the form's minimum is 0, not 1.
            /// </summary>
            private const Int32 SPATIAL_TOLERANCE_MIN = 0;
            private const Int32 SPATIAL_TOLERANCE_MAX = 5;
            private const Int32 SPATIAL_TOLERANCE_DEFAULT = 0;

            /// <summary>
            /// Held in metric temperature-delta units. Only what the form displays is converted to
            /// the current units, so the stored value and these bounds stay metric.
            /// </summary>
            private const Double NOISE_LEVEL_MIN = 0.0;
            private const Double NOISE_LEVEL_MAX = 10.0;
            private const Double NOISE_LEVEL_DEFAULT = 1.0;

            /// <summary>
            /// Range 0..20 with default 2. Changing this value also triggers image reprocessing in
            /// SetIni_FailSiteRadius.
            /// </summary>
            private const Int32 FAIL_SITE_RADIUS_MIN = 0;
            private const Int32 FAIL_SITE_RADIUS_MAX = 20;
            private const Int32 FAIL_SITE_RADIUS_DEFAULT = 2;
        #endregion
        
        /// <summary>
        /// Underlying values are 0 and 1. SaveINI writes the numeral, and LoadINI range-checks it
        /// against these two values.
        /// </summary>
        public enum E_GroupSize
        {
            smallGroup,
            largeGroup
        };

        // Information sent from ini file and control values
        #region Preference ini Values
            public static E_GroupSize g_GroupSize;

            /// <summary>
            /// Each of these is written by its SetIni_ setter and by LoadINI, and read by SaveINI.
            /// </summary>
            public static Int32 g_SmallGroupSensitivity;
            public static Int32 g_LargeGroupStandardDev;
            public static Int32 g_SpatialTolerance;

            public static Double g_NoiseLevel;

            public static Int32 g_FailSiteRadius;

            //Password protection of advanced Model Settings
            public static bool g_ModelPasswordProtect;

            //Preferences window last saved location saved for next program run
            public static Int32 g_WindowTop;
            /// <summary>
            /// SaveINI always writes both window coordinates, but LoadINI reads them back only when
            /// loadWindowPos_ is true.
            /// </summary>
            public static Int32 g_WindowLeft;
        #endregion

        // Form window
        public static vTmcModel g_Form;
        /// <summary>
        /// Showform checks this flag to choose between creating a form and reactivating it. Each
        /// setter checks it before writing to the form's controls.
        /// </summary>
        public static bool g_FLoaded = false;

        // Load or save to INI file. **Remove all line breaks before using**
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        #endregion

        #region Form Functions
        /// <summary>
        /// Opens the settings form as an owned window, or brings the existing one to the front when
        /// it is already loaded.
        /// </summary>
        public static void Showform(Form owner_)
        {
            try
            {
                // Check if form is hasn't loaded already
                if (!g_FLoaded)
                {
                    // Reload form?
                    if (g_Form == null)
                    {
                        // The first request creates the form lazily.
                        g_Form = new vTmcModel();
                    }

                    // A form that was closed is disposed and cannot be shown again, so a fresh
                    // instance replaces it.
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vTmcModel();
                    }

                    // Show form
                    g_Form.Show(owner_);
                }
                else
                {
                    // Restores a minimized form before activating it so that it becomes visible in
                    // front.
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex)
            {
                // Any failure in creating or showing the form goes to the shared exception handler
                // instead of reaching the caller.
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Pushes every current field value to the UI at once, for example right after LoadINI.
        /// </summary>
        public static void SetIni_vTmcModel()
        {
            // The existing flag value is saved so it can be restored afterward, rather than simply
            // cleared. A caller that already had bypass set keeps it set.
            bool bypassUpdates = pTmcUi.g_BypassStatusUpdates;
            pTmcUi.g_BypassStatusUpdates = true;

            // The window position fields have no setter, so they are not replayed here.
            SetIni_GroupSize(g_GroupSize);

            SetIni_SmallGroupSensitivity(g_SmallGroupSensitivity);
            SetIni_LargeGroupStandardDev(g_LargeGroupStandardDev);
            SetIni_SpatialTolerance(g_SpatialTolerance);

            SetIni_NoiseLevel(g_NoiseLevel);

            SetIni_FailSiteRadius(g_FailSiteRadius);

            SetIni_ModelPasswordProtect(g_ModelPasswordProtect);

            // Restores the saved flag before the final refresh.
            pTmcUi.g_BypassStatusUpdates = bypassUpdates;
            // One status refresh after all the values have been applied.
            if (pTmcUi.g_FLoaded) { pTmcUi.g_Form.UpdateStatusMessages(); }
        }

        /// <summary>
        /// Sets the group size and mirrors it onto the form's two radio buttons so that exactly one
        /// is checked.
        /// </summary>
        public static void SetIni_GroupSize(E_GroupSize newSize_)
        {
            try
            {
                // The field is stored first, so both UI updates below read the new value.
                g_GroupSize = newSize_;

                // Update main screen
                if (pTmcUi.g_FLoaded) { pTmcUi.g_Form.UpdateStatusMessages(); }

                // Update Model
                if (g_FLoaded)
                {
                    // For example, largeGroup leaves the small-group button unchecked and the
                    // large-group button checked.
                    g_Form.IradSmallGroup_Checked = (g_GroupSize == E_GroupSize.smallGroup);
                    g_Form.IradLargeGroup_Checked = (g_GroupSize == E_GroupSize.largeGroup);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the small-group sensitivity and writes it to the form's numeric control.
        /// </summary>
        public static void SetIni_SmallGroupSensitivity(Int32 newSensitivity_)
        {
            try
            {
                g_SmallGroupSensitivity = newSensitivity_;

                // Update main screen
                if (pTmcUi.g_FLoaded) { pTmcUi.g_Form.UpdateStatusMessages(); }

                // Update Model
                if (g_FLoaded)
                {
                    // Widening the maximum first means the new minimum can never exceed the
                    // current maximum while the bounds are rewritten. The value is set last so
                    // that it lands inside the final range.
                    g_Form.InudSensitivity_Maximum = Decimal.MaxValue;
                    g_Form.InudSensitivity_Minimum = 1;
                    g_Form.InudSensitivity_Maximum = SMALL_GROUP_SENSIVITIY_MAX;
                    // The value is passed to the control as given. Only LoadINI range-checks it.
                    g_Form.InudSensitivity_Value = g_SmallGroupSensitivity;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same update pattern as the sensitivity setter, with bounds 0..5.
        /// </summary>
        public static void SetIni_SpatialTolerance(Int32 newSpatialTolerance_)
        {
            try
            {
                g_SpatialTolerance = newSpatialTolerance_;

                // Update main screen
                if (pTmcUi.g_FLoaded) { pTmcUi.g_Form.UpdateStatusMessages(); }

                // Update Model
                if (g_FLoaded)
                {
                    g_Form.InudSpatialTolerance_Maximum = Decimal.MaxValue;
                    g_Form.InudSpatialTolerance_Minimum = 0;
                    g_Form.InudSpatialTolerance_Maximum = SPATIAL_TOLERANCE_MAX;
                    g_Form.InudSpatialTolerance_Value = g_SpatialTolerance;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        
        /// <summary>
        /// Stores the noise level in metric and shows it on the form in the user's current
        /// temperature units.
        /// </summary>
        public static void SetIni_NoiseLevel(Double newNoiseLevel_)
        {
            try
            {
                g_NoiseLevel = newNoiseLevel_;

                // Update main screen
                if (pTmcUi.g_FLoaded) { pTmcUi.g_Form.UpdateStatusMessages(); }

                // Update Model
                if (g_FLoaded)
                {
                    g_Form.InudNoiseLevel_Maximum = Decimal.MaxValue;
                    // The minimum, the maximum and the value are all converted, so the control's
                    // range and its reading use the same units.
                    g_Form.InudNoiseLevel_Minimum = (Decimal)uUtility.MetricToCurrUnits_TempDelta(NOISE_LEVEL_MIN);
                    g_Form.InudNoiseLevel_Maximum = (Decimal)uUtility.MetricToCurrUnits_TempDelta(NOISE_LEVEL_MAX);
                    g_Form.InudNoiseLevel_Value = (Decimal)uUtility.MetricToCurrUnits_TempDelta(g_NoiseLevel);

                    // The degree label is updated alongside the value so that the displayed unit
                    // matches the converted numbers.
                    g_Form.IlblDegreeNoiseLevel_Text = uUtility.g_DegreeString;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same update pattern as the other numeric setters, with bounds 1..6.
        /// </summary>
        public static void SetIni_LargeGroupStandardDev(Int32 newLargeGroupStandardDev_)
        {
            try
            {
                g_LargeGroupStandardDev = newLargeGroupStandardDev_;

                // Update main screen
                if (pTmcUi.g_FLoaded) { pTmcUi.g_Form.UpdateStatusMessages(); }

                // Update Model
                if (g_FLoaded)
                {
                    g_Form.InudStandardDev_Maximum = Decimal.MaxValue;
                    g_Form.InudStandardDev_Minimum = 1;
                    g_Form.InudStandardDev_Maximum = LARGE_GROUP_STD_DEV_MAX;
                    g_Form.InudStandardDev_Value = g_LargeGroupStandardDev;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Besides the usual updates, reruns image processing so that the displayed result reflects
        /// the new radius.
        /// </summary>
        public static void SetIni_FailSiteRadius(Int32 newFailSiteRadius_)
        {
            try
            {
                // The field is set before ProcessImage runs, so that run can read the new radius.
                g_FailSiteRadius = newFailSiteRadius_;

                // Should we update display?
                if (!uImage.g_Capturing)
                { 
                    // Update image processing
                    uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
                }

                // Update main screen
                if (pTmcUi.g_FLoaded) { pTmcUi.g_Form.UpdateStatusMessages(); }

                // Update Model
                if (g_FLoaded)
                {
                    // Same widen-then-narrow order as the other numeric controls, with bounds
                    // 0..20.
                    g_Form.InudFailSiteRadius_Maximum = Decimal.MaxValue;
                    g_Form.InudFailSiteRadius_Minimum = 0;
                    g_Form.InudFailSiteRadius_Maximum = FAIL_SITE_RADIUS_MAX;
                    g_Form.InudFailSiteRadius_Value = g_FailSiteRadius;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// Unlike the other setters, this one does not refresh the main window's status. It only
        /// syncs the form's checkbox.
        /// </summary>
        public static void SetIni_ModelPasswordProtect(bool newEnable_)
        {
            try
            {
                g_ModelPasswordProtect = newEnable_;
                
                // Update Model
                if (g_FLoaded)
                {
                    g_Form.IchkPasswordProtection_Checked = g_ModelPasswordProtect;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion
        
        #region File Functions
        /// <summary>
        /// Writes the model settings and window position to the given INI file. The password flag
        /// is excluded and is written by SaveINI_PasswordProtect.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                // ToString("d") writes the enum as its number, for example "1" for largeGroup,
                // which is the form LoadINI range-checks.
                WritePrivateProfileString("TmcModel","GroupSize",((E_GroupSize)g_GroupSize).ToString("d"),filename_);
                WritePrivateProfileString("TmcModel","SmallGroupSensitivity",g_SmallGroupSensitivity.ToString(),filename_);
                WritePrivateProfileString("TmcModel","LargeGroupStandardDev",g_LargeGroupStandardDev.ToString(),filename_);
                WritePrivateProfileString("TmcModel","SpatialTolerance",g_SpatialTolerance.ToString(),filename_);
                // Double.ToString() uses the current culture's number format.
                WritePrivateProfileString("TmcModel","NoiseLevel",g_NoiseLevel.ToString(),filename_);
                WritePrivateProfileString("TmcModel","FailSiteRadius",g_FailSiteRadius.ToString(),filename_);
                WritePrivateProfileString("TmcModel","WindowTop",g_WindowTop.ToString(),filename_);
                WritePrivateProfileString("TmcModel","WindowLeft",g_WindowLeft.ToString(),filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Reads each setting back into its field, range-checking it against the bounds and default
        /// defined at the top of the class. Form controls are left for SetIni_vTmcModel.
        /// </summary>
        public static void LoadINI(string filename_, bool loadWindowPos_)
        {
            StringBuilder rv = null;
            Int32 rv_len = 0;
            try
            {
                // One 50-character buffer is reused for every key, and each read passes the same
                // size.
                rv = new StringBuilder(50);
                // The API returns the number of characters copied. A missing key yields the empty
                // default, giving a length of 0, which is handed on for the default value to
                // apply.
                rv_len=Convert.ToInt32(GetPrivateProfileString("TmcModel","GroupSize","",rv,50,filename_));
                // The allowed range is 0..1, taken from the enum's two values, with smallGroup (0)
                // as the default.
                g_GroupSize=(E_GroupSize)uUtility.CheckInt32Range(uINI.FormatReturnedString(rv,rv_len),"Thermal Model Comparison: Group Size",Convert.ToInt32(E_GroupSize.smallGroup),Convert.ToInt32(E_GroupSize.largeGroup),Convert.ToInt32(GROUP_SIZE_DEFAULT),true,true);
                rv_len=Convert.ToInt32(GetPrivateProfileString("TmcModel","SmallGroupSensitivity","",rv,50,filename_));
                g_SmallGroupSensitivity=uUtility.CheckInt32Range(uINI.FormatReturnedString(rv,rv_len),"Thermal Model Comparison Settings: Small Group Sensitivity",SMALL_GROUP_SENSIVITIY_MIN,SMALL_GROUP_SENSIVITIY_MAX,SMALL_GROUP_SENSIVITIY_DEFAULT,true,true);
                rv_len=Convert.ToInt32(GetPrivateProfileString("TmcModel","LargeGroupStandardDev","",rv,50,filename_));
                g_LargeGroupStandardDev=uUtility.CheckInt32Range(uINI.FormatReturnedString(rv,rv_len),"Thermal Model Comparison Settings: Large Group Standard Deviation",LARGE_GROUP_STD_DEV_MIN,LARGE_GROUP_STD_DEV_MAX,LARGE_GROUP_STD_DEV_DEFAULT,true,true);
                rv_len=Convert.ToInt32(GetPrivateProfileString("TmcModel","SpatialTolerance","",rv,50,filename_));
                g_SpatialTolerance=uUtility.CheckInt32Range(uINI.FormatReturnedString(rv,rv_len),"Thermal Model Comparison Settings: Spatial Tolerance",SPATIAL_TOLERANCE_MIN,SPATIAL_TOLERANCE_MAX,SPATIAL_TOLERANCE_DEFAULT,true,true);
                rv_len=Convert.ToInt32(GetPrivateProfileString("TmcModel","NoiseLevel","",rv,50,filename_));
                // CheckDouble is used because the noise level is the only non-integer setting.
                g_NoiseLevel=uUtility.CheckDouble(uINI.FormatReturnedString(rv,rv_len),"Thermal Model Comparison Settings: Noise Level",NOISE_LEVEL_MIN,NOISE_LEVEL_MAX,NOISE_LEVEL_DEFAULT,true,true);
                rv_len=Convert.ToInt32(GetPrivateProfileString("TmcModel","FailSiteRadius","",rv,50,filename_));
                g_FailSiteRadius=uUtility.CheckInt32Range(uINI.FormatReturnedString(rv,rv_len),"Thermal Model Comparison Settings: Fail Site Radius",FAIL_SITE_RADIUS_MIN,FAIL_SITE_RADIUS_MAX,FAIL_SITE_RADIUS_DEFAULT,true,true);

                // When this is false, g_WindowTop and g_WindowLeft keep whatever values they
                // already hold.
                if(loadWindowPos_)
                {
                    rv_len=Convert.ToInt32(GetPrivateProfileString("TmcModel","WindowTop","",rv,50,filename_));
                    // On a primary screen 1080 pixels tall, the accepted top range is 0..980,
                    // which keeps the top edge at least 100 pixels above the screen's bottom. The
                    // default is 0.
                    g_WindowTop=uUtility.CheckInt32Range(uINI.FormatReturnedString(rv,rv_len),"Thermal Model Comparison Settings: Top",0,Screen.PrimaryScreen.Bounds.Height-100,0,false,true);

                    rv_len=Convert.ToInt32(GetPrivateProfileString("TmcModel","WindowLeft","",rv,50,filename_));
                    // The same rule is applied horizontally. On a 1920-pixel-wide screen, the
                    // accepted left range is 0..1820.
                    g_WindowLeft=uUtility.CheckInt32Range(uINI.FormatReturnedString(rv,rv_len),"Thermal Model Comparison Settings: Left",0,Screen.PrimaryScreen.Bounds.Width-100,0,false,true);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Writes only the password flag, via bool.ToString, so the stored text is "True" or
        /// "False".
        /// </summary>
        public static void SaveINI_PasswordProtect(string filename_)
        {
            try
            {
                WritePrivateProfileString("TmcModel","ModelPasswordProtect",g_ModelPasswordProtect.ToString(),filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Reads the password flag with false as its default. Like LoadINI, it leaves the form's
        /// checkbox for SetIni_vTmcModel to update.
        /// </summary>
        public static void LoadINI_PasswordProtect(string filename_)
        {
            StringBuilder rv = null;
            Int32 rv_len = 0;
            try
            {
                rv = new StringBuilder(50);
                // A missing key returns an empty string and a length of 0, in the same way as in
                // LoadINI.
                rv_len = Convert.ToInt32(GetPrivateProfileString("TmcModel", "ModelPasswordProtect", "", rv, 50, filename_));
                g_ModelPasswordProtect = uUtility.CheckBoolean(uINI.FormatReturnedString(rv, rv_len), "Thermal Model Comparison: Model Settings Password Protection", false, true, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion
    }
}
