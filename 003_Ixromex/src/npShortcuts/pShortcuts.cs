/*
 * Holds the keyboard shortcut settings, an on/off switch, a require-Control flag and eight key
 * choices, plus the window position, in static fields, and moves them between the "Shortcuts"
 * section of an INI file and the shortcuts form. LoadINI reads each key through
 * GetPrivateProfileString and checks it, SetIni_vShortcuts pushes the ten settings into the form
 * while g_FLoaded is true, and SaveINI writes all twelve values back. Each key choice is an
 * integer assigned to one of the form's _SelectedIndex properties. Each setter updates its field
 * before the form, so the field holds the value even when the form is closed.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Ixromex.npException;
using Ixromex.nvShortcuts;

namespace Ixromex.npShortcuts {
    /// <summary>
    /// Static, so there is one set of shortcut settings and one form for the process; the defaults
    /// and key range are private, so only the loaded fields are visible outside.
    /// </summary>
    static class pShortcuts {
        /// <summary>
        /// Defaults passed to CheckBoolean for the two flags when loading.
        /// </summary>
        private const bool SHORTCUTS_ENABLE_DEFAULT = true;
        private const bool REQUIRE_CONTROL_KEY_DEFAULT = true;

        /// <summary>
        /// Key fields are checked against 0..Int32.MaxValue, so any negative number in the file is
        /// outside the accepted range; 0 is the default argument.
        /// </summary>
        private const int KEYBOARD_KEY_MIN = 0;
        private const int KEYBOARD_KEY_MAX = Int32.MaxValue;
        private const int KEYBOARD_KEY_DEFAULT = 0;



        public static bool g_EnableShortcuts;
        public static bool g_RequireControlKey;


        /// <summary>
        /// Each of the eight key fields holds 0 until something assigns it, since static ints start
        /// at 0.
        /// </summary>
        public static int g_CaptThermImagesKey;
        public static int g_ImageAvgEnableKey;
        public static int g_LargeImageSizeKey;
        public static int g_ImageOpenKey;
        public static int g_ImageSaveKey;
        public static int g_SequenceRecordKey;
        public static int g_RegPointerKey;
        public static int g_ColPalAutoKey;

        /// <summary>
        /// Saved and loaded, but not pushed to the form by SetIni_vShortcuts.
        /// </summary>
        public static int g_WindowTop;
        public static int g_WindowLeft;

        public static vShortcuts g_Form;
        /// <summary>
        /// Never assigned in this class; Showform and every setter read it to decide whether g_Form
        /// can be touched.
        /// </summary>
        public static bool g_FLoaded;

        /// <summary>
        /// Returns the number of characters copied into RetVal; a missing key yields the empty
        /// Default and 0.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);



        // show the keyboard shortcuts form with the specified form (owner_) as its owner
        public static void Showform(Form owner_) {
            // With no open form, one is created when none exists or the previous one was disposed
            // after closing, then shown modeless over owner_.
            if (!g_FLoaded) {
                if (g_Form == null) {
                    g_Form = new vShortcuts();
                }
                // Must follow the null test, because reading IsDisposed on a null reference would
                // throw.
                if (g_Form.IsDisposed == true) {
                    g_Form = new vShortcuts();
                }
                g_Form.Show(owner_);
            }
            else {
                // if form is minimized, set to normal
                g_Form.WindowState = FormWindowState.Normal;
                // Restoring and activating the existing form avoids opening a second shortcuts
                // window.
                g_Form.Activate();
            }
        }



        // load the settings into the form
        public static void SetIni_vShortcuts() {
            // Each call is independent: every setter touches only its own field and one form
            // property.
            SetIni_EnableShortcuts(g_EnableShortcuts);
            SetIni_RequireControlKey(g_RequireControlKey);
            SetIni_CaptThermImagesKey(g_CaptThermImagesKey);
            SetIni_ImageAvgEnableKey(g_ImageAvgEnableKey);
            SetIni_LargeImageSizeKey(g_LargeImageSizeKey);
            SetIni_ImageOpenKey(g_ImageOpenKey);
            SetIni_ImageSaveKey(g_ImageSaveKey);
            SetIni_SequenceRecordKey(g_SequenceRecordKey);
            SetIni_RegPointerKey(g_RegPointerKey);
            SetIni_ColPalAutoKey(g_ColPalAutoKey);
        }

        /// <summary>
        /// Stores the master enable flag and, when the form is open, sets the form's
        /// IchkEnableShortcuts_Checked to match.
        /// </summary>
        public static void SetIni_EnableShortcuts(bool newEnable_) {
            try {
                g_EnableShortcuts = newEnable_;

                if (g_FLoaded == true) {
                    g_Form.IchkEnableShortcuts_Checked = g_EnableShortcuts;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Same pattern for the require-Control flag; an exception from the form leaves the field
        /// already changed.
        /// </summary>
        public static void SetIni_RequireControlKey(bool newRequire_) {
            try {
                g_RequireControlKey = newRequire_;

                if (g_FLoaded == true) {
                    g_Form.IchkRequireControlKey_Checked = g_RequireControlKey;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The integer is passed straight to the form as a selected index; no range check happens
        /// here, only in LoadINI.
        /// </summary>
        public static void SetIni_CaptThermImagesKey(int newVal_) {
            try {
                g_CaptThermImagesKey = newVal_;

                if (g_FLoaded == true) {
                    g_Form.IcboCaptThermImagesKey_SelectedIndex = g_CaptThermImagesKey;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the image averaging key index; with the form closed only the field changes.
        /// </summary>
        public static void SetIni_ImageAvgEnableKey(int newVal_) {
            try {
                g_ImageAvgEnableKey = newVal_;

                if (g_FLoaded == true) {
                    g_Form.IcboImageAvgEnableKey_SelectedIndex = g_ImageAvgEnableKey;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Large image size key, handled like the others: field first, form property only while
        /// loaded.
        /// </summary>
        public static void SetIni_LargeImageSizeKey(int newVal_) {
            try {
                g_LargeImageSizeKey = newVal_;

                if (g_FLoaded == true) {
                    g_Form.IcboLargeImageSizeKey_SelectedIndex = g_LargeImageSizeKey;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Image open key index; a value set while the form is closed reaches it when
        /// SetIni_vShortcuts next runs.
        /// </summary>
        public static void SetIni_ImageOpenKey(int newVal_) {
            try {
                g_ImageOpenKey = newVal_;

                if (g_FLoaded == true) {
                    g_Form.IcboImageOpenKey_SelectedIndex = g_ImageOpenKey;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Image save key index, stored and mirrored the same way.
        /// </summary>
        public static void SetIni_ImageSaveKey(int newVal_) {
            try {
                g_ImageSaveKey = newVal_;

                if (g_FLoaded == true) {
                    g_Form.IcboImageSaveKey_SelectedIndex = g_ImageSaveKey;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Sequence record key index; exceptions from the form go to pException.ProcessException.
        /// </summary>
        public static void SetIni_SequenceRecordKey(int newVal_) {
            try {
                g_SequenceRecordKey = newVal_;

                if (g_FLoaded == true) {
                    g_Form.IcboSequenceRecordKey_SelectedIndex = g_SequenceRecordKey;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Region pointer key index, following the same field-then-form order.
        /// </summary>
        public static void SetIni_RegPointerKey(int newVal_) {
            try {
                g_RegPointerKey = newVal_;

                if (g_FLoaded == true) {
                    g_Form.IcboRegPointerKey_SelectedIndex = g_RegPointerKey;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Last of the eight key setters, for the color palette auto key.
        /// </summary>
        public static void SetIni_ColPalAutoKey(int newVal_) {
            try {
                g_ColPalAutoKey = newVal_;

                if (g_FLoaded == true) {
                    g_Form.IcboColPalAutoKey_SelectedIndex = g_ColPalAutoKey;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }



        /// <summary>
        /// Writes every field, including the window position, as plain text; bools appear as "True"
        /// or "False" and ints in decimal.
        /// </summary>
        static public void SaveINI(string filename_) {
            try {
                WritePrivateProfileString("Shortcuts", "EnableShortcuts", g_EnableShortcuts.ToString(), filename_);
                WritePrivateProfileString("Shortcuts", "RequireControlKey", g_RequireControlKey.ToString(), filename_);
                // The INI key drops the Key suffix of the field; LoadINI must read the same name,
                // CaptThermImages, to get the value back.
                WritePrivateProfileString("Shortcuts", "CaptThermImages", g_CaptThermImagesKey.ToString(), filename_);
                WritePrivateProfileString("Shortcuts", "ImageAvgEnable", g_ImageAvgEnableKey.ToString(), filename_);
                WritePrivateProfileString("Shortcuts", "LargeImageSize", g_LargeImageSizeKey.ToString(), filename_);
                WritePrivateProfileString("Shortcuts", "ImageOpen", g_ImageOpenKey.ToString(), filename_);
                WritePrivateProfileString("Shortcuts", "ImageSave", g_ImageSaveKey.ToString(), filename_);
                WritePrivateProfileString("Shortcuts", "SequenceRecord", g_SequenceRecordKey.ToString(), filename_);
                WritePrivateProfileString("Shortcuts", "RegPointer", g_RegPointerKey.ToString(), filename_);
                WritePrivateProfileString("Shortcuts", "ColPalAuto", g_ColPalAutoKey.ToString(), filename_);
                // Written last; LoadINI reads the position keys last as well, though the order in
                // the file does not matter for lookup.
                WritePrivateProfileString("Shortcuts", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("Shortcuts", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }



        /// <summary>
        /// Reads the twelve keys back in the order SaveINI writes them; a missing file or key gives
        /// empty strings, and the check helpers receive those along with their defaults.
        /// </summary>
        static public void LoadINI(string filename_) {
            StringBuilder sbReturn = null;
            int returnStringCount = 0;

            try {
                // One buffer of 50 characters is reused, so longer values are truncated before
                // parsing.
                sbReturn = new StringBuilder(50);
                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "EnableShortcuts", "", sbReturn, 50, filename_));
                // The label string is passed with the value, the default of true, and two flags to
                // CheckBoolean.
                g_EnableShortcuts = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Keyboard Shortcuts: Enable", SHORTCUTS_ENABLE_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "RequireControlKey", "", sbReturn, 50, filename_));
                g_RequireControlKey = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Keyboard Shortcuts: Require Control Key", REQUIRE_CONTROL_KEY_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "CaptThermImages", "", sbReturn, 50, filename_));
                // Every key setting uses the same 0..Int32.MaxValue bounds and default 0, so the
                // upper bound accepts any non-negative number.
                g_CaptThermImagesKey = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Keyboard Shortcuts: Capture Thermal Images Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, KEYBOARD_KEY_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "ImageAvgEnable", "", sbReturn, 50, filename_));
                g_ImageAvgEnableKey = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Keyboard Shortcuts: Image Averaging Enable Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, KEYBOARD_KEY_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "LargeImageSize", "", sbReturn, 50, filename_));
                g_LargeImageSizeKey = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Keyboard Shortcuts: Large Image Size Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, KEYBOARD_KEY_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "ImageOpen", "", sbReturn, 50, filename_));
                g_ImageOpenKey = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Keyboard Shortcuts: Image Open Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, KEYBOARD_KEY_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "ImageSave", "", sbReturn, 50, filename_));
                g_ImageSaveKey = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Keyboard Shortcuts: Image Save Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, KEYBOARD_KEY_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "SequenceRecord", "", sbReturn, 50, filename_));
                g_SequenceRecordKey = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Keyboard Shortcuts: Sequence Record Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, KEYBOARD_KEY_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "RegPointer", "", sbReturn, 50, filename_));
                g_RegPointerKey = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Keyboard Shortcuts: Region Select Pointer Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, KEYBOARD_KEY_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "ColPalAuto", "", sbReturn, 50, filename_));
                g_ColPalAutoKey = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Keyboard Shortcuts: Color Palette Auto Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, KEYBOARD_KEY_DEFAULT, true, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "WindowTop", "", sbReturn, 50, filename_));
                // Top may range from 0 to the primary screen height less 100; on a 768-pixel-high
                // screen that is 0..668.
                g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Shortcuts: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                returnStringCount = Convert.ToInt32(GetPrivateProfileString("Shortcuts", "WindowLeft", "", sbReturn, 50, filename_));
                // Left likewise against the width: 1366 pixels gives 0..1266.
                g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(sbReturn, returnStringCount), "Shortcuts: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception ex) {
                // A failure anywhere stops the remaining reads, leaving later fields at their
                // prior values, and is passed to pException.ProcessException.
                pException.ProcessException(ex, true);
            }
        }
    }
}
