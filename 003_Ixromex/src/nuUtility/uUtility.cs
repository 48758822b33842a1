using System;
using System.Globalization;
using Ixromex.npException;
using Ixromex.npMessages;
using Ixromex.npMsgBox;
using Ixromex.npUserPref;

namespace Ixromex.nuUtility
{
    /// <summary>
    /// Shared helpers used by every part of the program: message boxes, checks of values read from
    /// INI files and text fields, unit conversions, folders, start-up flags and small tools.
    /// Further parts are in uUtility.Tools.cs and uUtility.Settings.cs.
    /// </summary>
    static partial class uUtility
    {
        //--------------------------------------------------------------------
        // ENUMERATIONS
        //--------------------------------------------------------------------

        // Order matches the "1/sec", "10/sec", "max" items of the update rate combo boxes.
        public enum E_UpdateRate { onePerSec, tenPerSec, max }

        // Characters allowed by CheckString.
        public enum E_StringType { letNum, letNumUnderDashSpace, letNumUnderDashSpacePeriod }

        // Named only by the using aliases of pNetwork and pThermalStage.
        public enum YesNoBool { }
        public enum TriStateBool { }

        //--------------------------------------------------------------------
        // GLOBALS
        //--------------------------------------------------------------------

        // Program folder and data folder. Both end with a separator, because callers append
        // sub folders and file names directly, e.g. g_FileDir + "Images\\". Both are the folder of
        // the program file.
        public static string g_AppDir = System.IO.Path.GetDirectoryName(typeof(uUtility).Assembly.Location) + System.IO.Path.DirectorySeparatorChar;
        public static string g_FileDir = g_AppDir;
        public static string g_HelpFile = g_AppDir + "Ixromex.chm";

        // Set by pUserPref.SetIni_Units.
        public static string g_DegreeString = "°C";

        // Version written into the header of every data file. uFile reads the IV curve fields
        // from 7.4.16 on and the layer fields from 7.5 on, and the writer always writes both, so
        // the version must be at least 7.5.0.0.
        public static int g_FileVerMaj = 7;
        public static int g_FileVerMin = 5;
        public static int g_FileVerBld = 0;
        public static int g_FileVerRev = 0;

        // Start-up results shown by the status window.
        public static bool g_IxromexIniFound = false;
        public static bool g_IxromexCalIniFound = false;
        public static bool g_LensCalIniFound = false;
        public static bool g_UniformityIniFound = false;
        public static bool g_StageIniFound = false;
        public static bool g_InstrumentIniFound = false;
        public static bool g_UserBprMaskFound = false;
        public static bool g_FactoryBprMaskFound = false;
        public static bool g_LicenseFileFound = false;
        public static int g_NucImageLoads = 0;
        public static int g_NucImageErrors = 0;
        public static int g_LensCalImageLoads = 0;
        public static int g_LensCalImageErrors = 0;
        public static int g_UniformityImageLoads = 0;
        public static int g_UniformityImageErrors = 0;

        //--------------------------------------------------------------------
        // MESSAGES
        //--------------------------------------------------------------------

        public static void ShowInfoMessage(string message_, string title_)
        {
            pMsgBox.ShowformInvoke(message_, title_, pMsgBox.E_Buttons.ok, pMsgBox.E_AlertType.info, pMsgBox.E_Default.button1);
        }

        /// <summary>
        /// details_ is appended to message_ (callers start it with line breaks). With showMsgBox_
        /// false the text only goes to the messages window, e.g. for the many file checks at
        /// start-up that are counted and shown in the status window instead.
        /// </summary>
        public static void ShowExclamMessage(string message_, string details_, string title_, bool showMsgBox_ = true)
        {
            showAlert(message_, details_, title_, showMsgBox_, pMsgBox.E_AlertType.exclamation);
        }

        public static void ShowErrorMessage(string message_, string details_, string title_, bool showMsgBox_ = true)
        {
            showAlert(message_, details_, title_, showMsgBox_, pMsgBox.E_AlertType.error);
        }

        private static void showAlert(string message_, string details_, string title_, bool showMsgBox_, pMsgBox.E_AlertType alertType_)
        {
            if (showMsgBox_)
            {
                pMsgBox.ShowformInvoke(message_ + details_, title_, pMsgBox.E_Buttons.ok, alertType_, pMsgBox.E_Default.button1);
            }
            else
            {
                pMessages.AddMessageInvoke(title_ + ": " + message_ + " " + details_.Trim());
            }
        }

        public static void DisplayFileFormatErrorMessage()
        {
            ShowExclamMessage("The file format is not valid. The file may be damaged or may have been written by a newer version of the program.", "", "File Format");
        }

        //--------------------------------------------------------------------
        // CHECKS OF VALUES READ FROM INI FILES AND FIELDS
        //--------------------------------------------------------------------
        // value_ is the text read; an empty or unusable value gives default_. showInvalidMsg_
        // reports a value that is present but not valid or out of range, showMissingMsg_ reports
        // an empty value unless the user preference hides "missing settings" messages. Reports go
        // to the messages window, so loading a file never stops at a dialog.

        public static int CheckInt32Range(string value_, string name_, int min_, int max_, int default_, bool showInvalidMsg_ = true, bool showMissingMsg_ = true)
        {
            return (int)checkInteger(value_, name_, min_, max_, default_, showInvalidMsg_, showMissingMsg_);
        }

        public static long CheckInt64Range(string value_, string name_, long min_, long max_, long default_, bool showInvalidMsg_ = true, bool showMissingMsg_ = true)
        {
            return checkInteger(value_, name_, min_, max_, default_, showInvalidMsg_, showMissingMsg_);
        }

        public static uint CheckUInt32Range(string value_, string name_, uint min_, uint max_, uint default_, bool showInvalidMsg_ = true, bool showMissingMsg_ = true)
        {
            return (uint)checkInteger(value_, name_, min_, max_, default_, showInvalidMsg_, showMissingMsg_);
        }

        public static ushort CheckU16Range(string value_, string name_, ushort min_, ushort max_, ushort default_, bool showInvalidMsg_ = true, bool showMissingMsg_ = true)
        {
            return (ushort)checkInteger(value_, name_, min_, max_, default_, showInvalidMsg_, showMissingMsg_);
        }

        public static byte CheckByteRange(string value_, string name_, byte min_, byte max_, byte default_, bool showInvalidMsg_ = true, bool showMissingMsg_ = true)
        {
            return (byte)checkInteger(value_, name_, min_, max_, default_, showInvalidMsg_, showMissingMsg_);
        }

        public static double CheckDouble(string value_, string name_, double min_, double max_, double default_, bool showInvalidMsg_ = true, bool showMissingMsg_ = true)
        {
            double result = 0;

            if (isMissing(value_, name_, default_.ToString(), showMissingMsg_)) return default_;
            if (tryParseDouble(value_, out result) && result >= min_ && result <= max_) return result;
            reportInvalid(value_, name_, min_.ToString(), max_.ToString(), default_.ToString(), showInvalidMsg_);
            return default_;
        }

        public static float CheckSingle(string value_, string name_, float min_, float max_, float default_, bool showInvalidMsg_ = true, bool showMissingMsg_ = true)
        {
            return (float)CheckDouble(value_, name_, min_, max_, default_, showInvalidMsg_, showMissingMsg_);
        }

        // Accepts what bool.ToString writes ("True"/"False", any case).
        public static bool CheckBoolean(string value_, string name_, bool default_, bool showInvalidMsg_ = true, bool showMissingMsg_ = true)
        {
            bool result = false;

            if (isMissing(value_, name_, default_.ToString(), showMissingMsg_)) return default_;
            if (bool.TryParse(value_.Trim(), out result)) return result;
            reportInvalid(value_, name_, "False", "True", default_.ToString(), showInvalidMsg_);
            return default_;
        }

        /// <summary>
        /// Returns the trimmed text when its length is within minLength_..maxLength_ and it only
        /// holds the characters of type_; otherwise default_.
        /// </summary>
        public static string CheckString(string value_, string name_, E_StringType type_, int minLength_, int maxLength_, string default_, bool showMsg_)
        {
            string text = "";
            bool valid = true;

            if (isMissing(value_, name_, default_, showMsg_)) return default_;
            text = value_.Trim();
            if (text.Length < minLength_ || text.Length > maxLength_) valid = false;
            foreach (char c in text)
            {
                if (!isAllowedChar(c, type_)) valid = false;
            }
            if (valid) return text;
            reportInvalid(value_, name_, minLength_.ToString() + " characters", maxLength_.ToString() + " characters", default_, showMsg_);
            return default_;
        }

        private static long checkInteger(string value_, string name_, long min_, long max_, long default_, bool showInvalidMsg_, bool showMissingMsg_)
        {
            long result = 0;

            if (isMissing(value_, name_, default_.ToString(), showMissingMsg_)) return default_;
            if (long.TryParse(value_.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) && result >= min_ && result <= max_) return result;
            reportInvalid(value_, name_, min_.ToString(), max_.ToString(), default_.ToString(), showInvalidMsg_);
            return default_;
        }

        // Values are written with ToString in the current culture; the invariant form is also read.
        private static bool tryParseDouble(string value_, out double result_)
        {
            return double.TryParse(value_.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out result_)
                || double.TryParse(value_.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out result_);
        }

        private static bool isMissing(string value_, string name_, string default_, bool showMsg_)
        {
            if (value_ != null && value_.Trim() != "") return false;
            if (showMsg_ && !pUserPref.g_HideMissingMsg)
            {
                pMessages.AddMessageInvoke("The setting \"" + name_ + "\" is missing. The default value " + default_ + " is used.");
            }
            return true;
        }

        private static void reportInvalid(string value_, string name_, string min_, string max_, string default_, bool showMsg_)
        {
            if (showMsg_)
            {
                pMessages.AddMessageInvoke("The setting \"" + name_ + "\" has the value \"" + value_.Trim() + "\", which is not valid (" +
                                           min_ + " to " + max_ + "). The default value " + default_ + " is used.");
            }
        }

        //--------------------------------------------------------------------
        // CHARACTER CHECKS (key codes from KeyPress handlers)
        //--------------------------------------------------------------------
        // Each returns the key code when the character is allowed, else 0, which the callers
        // treat as a dropped key. Backspace is always allowed so that text can be edited.

        public static int CheckLetNumOnly(int keyAscii_)
        {
            return checkKey(keyAscii_, E_StringType.letNum);
        }

        public static int CheckLetNumUnderDashSpaceOnly(int keyAscii_)
        {
            return checkKey(keyAscii_, E_StringType.letNumUnderDashSpace);
        }

        public static int CheckLetNumUnderDashSpacePeriodOnly(int keyAscii_)
        {
            return checkKey(keyAscii_, E_StringType.letNumUnderDashSpacePeriod);
        }

        public static string RemoveAllExceptLetNumUnderDashSpacePeriod(string text_)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (char c in text_)
            {
                if (isAllowedChar(c, E_StringType.letNumUnderDashSpacePeriod)) sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// True when the file name holds none of the characters that file names cannot hold.
        /// </summary>
        public static bool CheckIfAllInvalCharsInFilename(string filename_)
        {
            foreach (char c in filename_)
            {
                if (c < 32 || "\"<>|:*?\\/".IndexOf(c) >= 0) return false;
            }
            return true;
        }

        private static int checkKey(int keyAscii_, E_StringType type_)
        {
            if (keyAscii_ == 8) return keyAscii_;
            if (isAllowedChar((char)keyAscii_, type_)) return keyAscii_;
            return 0;
        }

        private static bool isAllowedChar(char c_, E_StringType type_)
        {
            if ((c_ >= 'a' && c_ <= 'z') || (c_ >= 'A' && c_ <= 'Z') || (c_ >= '0' && c_ <= '9')) return true;
            if (type_ == E_StringType.letNum) return false;
            if (c_ == '_' || c_ == '-' || c_ == ' ') return true;
            return type_ == E_StringType.letNumUnderDashSpacePeriod && c_ == '.';
        }

        //--------------------------------------------------------------------
        // UNIT CONVERSIONS (metric: °C, cm, cm²; english: °F, in, in²)
        //--------------------------------------------------------------------

        private static bool isEnglish()
        {
            return pUserPref.g_Units == pUserPref.E_Units.english;
        }

        // With image subtraction on, displayed temperatures are differences, so they are
        // converted without the 32 °F offset.
        private static bool isSubtracted()
        {
            return nuImage.uImage.g_SubMode == nuImage.uImage.E_SubtractMode.on;
        }

        public static double MetricToCurrUnits_Temp(double tempC_)
        {
            return isSubtracted() ? MetricToCurrUnits_TempDelta(tempC_) : MetricToCurrUnits_TempNoSub(tempC_);
        }

        public static double CurrUnitsToMetric_Temp(double temp_)
        {
            return isSubtracted() ? CurrUnitsToMetric_TempDelta(temp_) : CurrUnitsToMetric_TempNoSub(temp_);
        }

        // Absolute temperatures, whatever the subtraction mode.
        public static double MetricToCurrUnits_TempNoSub(double tempC_)
        {
            return isEnglish() ? tempC_ * 1.8 + 32.0 : tempC_;
        }

        public static double CurrUnitsToMetric_TempNoSub(double temp_)
        {
            return isEnglish() ? (temp_ - 32.0) / 1.8 : temp_;
        }

        public static double MetricToCurrUnits_TempDelta(double deltaC_)
        {
            return isEnglish() ? deltaC_ * 1.8 : deltaC_;
        }

        public static double CurrUnitsToMetric_TempDelta(double delta_)
        {
            return isEnglish() ? delta_ / 1.8 : delta_;
        }

        public static double MetricToCurrUnits_Length(double lengthCm_)
        {
            return isEnglish() ? lengthCm_ / 2.54 : lengthCm_;
        }

        public static double CurrUnitsToMetric_Length(double length_)
        {
            return isEnglish() ? length_ * 2.54 : length_;
        }

        public static double CurrUnitsToMetric_Area(double area_)
        {
            return isEnglish() ? area_ * 2.54 * 2.54 : area_;
        }
    }
}
