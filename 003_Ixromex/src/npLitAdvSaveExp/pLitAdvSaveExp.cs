/*
 * Keeps the settings of an advanced save and export dialog in static fields, shows them on one
 * shared vLitAdvSaveExp form, and stores them in the "LitAdvSaveExp" section of an INI file. Each
 * setter first updates its field and then writes to the form only when g_FLoaded is true, so
 * values can be set or loaded before the form exists and replayed later through
 * SetIni_vLitAdvSaveExp and Set_vLitAdvSaveExp. SaveINI and LoadINI move the fields to and from
 * the file through the Win32 private profile functions. LoadINI checks each value it reads with
 * nuUtility helpers and does not touch the form. Exceptions are caught per method and passed to
 * npException.pException.ProcessException.
 */
namespace Ixromex.npLitAdvSaveExp
{
    using Ixromex.nuINI;
    using Ixromex.nvLitAdvSaveExp;
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;


    /// <summary>
    /// Every member is static, so there is a single copy of the dialog state for the whole process,
    /// and every caller reads and writes the same fields.
    /// </summary>
    internal static class pLitAdvSaveExp
    {
        // Constants
        private const int NAME_LENGTH_MAX = 50;

        /// <summary>
        /// Named defaults, one for each option below. Every flag defaults to false, the name text
        /// to an empty string, and the extension to png.
        /// </summary>
        private const bool EXPORT_SINGLE_PHASE_IMAGE_DEFAULT = false;
        private const bool EXPORT_ALL_SINGLE_PHASE_IMAGES_DEFAULT = false;
        private const bool EXPORT_AMPLITUDE_IMAGE_DEFAULT = false;
        private const bool EXPORT_PHASE_IMAGE_DEFAULT = false;
        private const E_ExportExtension EXPORT_EXTENSION_DEFAULT = E_ExportExtension.png;
        private const bool INCLUDE_NAME_DEFAULT = false;
        private const string NAME_TEXT_DEFAULT = "";
        private const bool INCLUDE_DATE_DEFAULT = false;
        private const bool INCLUDE_TIME_DEFAULT = false;
        private const bool INCLUDE_CURRENT_DEFAULT = false;
        private const bool INCLUDE_VOLTAGE_DEFAULT = false;
        private const bool INCLUDE_POWER_DEFAULT = false;
        private const bool INCLUDE_RESISTANCE_DEFAULT = false;
        private const bool INCLUDE_TEST_FREQUENCY_DEFAULT = false;
        private const bool INCLUDE_TEST_TIME_DEFAULT = false;
        private const bool INCLUDE_TEST_LENS_DEFAULT = false;

        // Global Variables
        public static E_FileType g_FileType = E_FileType.save;

        /// <summary>
        /// Flags for which image variants are exported. The two Single flags also decide whether
        /// the all-angles checkbox is enabled; see SetIni_SingleNoOverlay.
        /// </summary>
        public static bool g_SingleNoOverlay = false;
        public static bool g_SingleOverlay = false;
        public static bool g_SingleAllAngles = false;
        public static bool g_AmplitudeNoOverlay = false;
        public static bool g_AmplitudeOverlay = false;
        public static bool g_PhaseNoOverlay = false;
        public static bool g_PhaseOverlay = false;

        /// <summary>
        /// The selected export image format. LoadINI stores it as an integer, from 0 (jpg) to 3
        /// (tif), following the enum declaration order at the bottom of the class.
        /// </summary>
        public static E_ExportExtension g_ExportExtension = E_ExportExtension.bmp;

        /// <summary>
        /// g_Name says whether the name is included. g_NameText is the name itself, which LoadINI
        /// limits to NAME_LENGTH_MAX characters.
        /// </summary>
        public static bool g_Name = false;
        public static string g_NameText = "";

        /// <summary>
        /// Flags for which items are included. Each flag is saved under its own INI key with the
        /// same name minus the prefix, except g_Lens, which is saved under "Lens".
        /// </summary>
        public static bool g_Date = false;
        public static bool g_Time = false;
        public static bool g_Voltage = false;
        public static bool g_Current = false;
        public static bool g_Power = false;
        public static bool g_Resistance = false;
        public static bool g_TestFrequency = false;
        public static bool g_TestTime = false;
        public static bool g_Lens = false;

        /// <summary>
        /// Window position in pixels. SaveINI always writes it, but LoadINI reads it back only when
        /// asked to, and clamps it against the primary screen size.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;

        /// <summary>
        /// The one form instance that every setter writes to. It is created lazily by Showform and
        /// replaced there if it has been disposed.
        /// </summary>
        public static vLitAdvSaveExp g_Form = null;
        /// <summary>
        /// Gate that every setter checks before touching g_Form. While it is false, only the static
        /// fields change and the form is left alone.
        /// </summary>
        public static bool g_FLoaded = false;

        /// <summary>
        /// Display strings that are pushed to read-out text boxes on the form. SaveINI does not
        /// write them, and LoadINI does not read them.
        /// </summary>
        public static string g_CurrentText = "";
        public static string g_VoltageText = "";
        public static string g_PowerText = "";
        public static string g_ResistanceText = "";

        // defines for INI functions
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        /// <summary>
        /// Win32 writer for one key of one INI section. All values go in as strings, so SaveINI
        /// turns enums and bools into text first.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);


        // Static Constructor
        static pLitAdvSaveExp()
        {
          
        }


        // Child Form Functions
        public static void Showform(Form owner_)
        {
            // If the form is not marked as loaded, create it when needed and show it. Otherwise
            // bring the existing window back and give it focus.
            if (!g_FLoaded)
            {
                // The null check has to come before the IsDisposed check, because reading
                // IsDisposed on a null reference would throw.
                if (g_Form == null)
                {
                    g_Form = new vLitAdvSaveExp();
                }

                // A form that was closed is disposed and cannot be shown again, so a new instance
                // replaces it.
                if (g_Form.IsDisposed)
                {
                    g_Form = new vLitAdvSaveExp();
                }

                // Passing the owner makes the form a non-modal owned window. It stays above the
                // owner and is minimized and closed with it.
                g_Form.Show(owner_);
            }
            else
            {
                // Restores a minimized window before Activate, so the user actually sees it come
                // to the front.
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        // General VI Functions
        public static void Set_vLitAdvSaveExp()
        {
            // Replays the four stored read-out strings through their setters. When g_FLoaded is
            // true, this fills the form's text boxes with the current values.
            Set_CurrentText(g_CurrentText);
            Set_VoltageText(g_VoltageText);
            Set_PowerText(g_PowerText);
            Set_ResistanceText(g_ResistanceText);
        }

        /// <summary>
        /// Stores the text even when the form is not loaded, so it is not lost. Set_vLitAdvSaveExp
        /// can apply it to the form later.
        /// </summary>
        public static void Set_CurrentText(string current_)
        {
            try
            {
                g_CurrentText = current_;
                if (g_FLoaded)
                {
                    g_Form.ItxtCurrentText_Text = g_CurrentText;
                }
            }
            catch(Exception e)
            {
                // Any failure while updating the control is reported here. The field assignment
                // above has already happened by then, so the stored value is kept.
                npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Works the same way as Set_CurrentText, but for the voltage read-out.
        /// </summary>
        public static void Set_VoltageText(string voltage_)
        {
            try
            {
                g_VoltageText = voltage_;
                if (g_FLoaded)
                {
                    g_Form.ItxtVoltageText_Text = g_VoltageText;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Works the same way as Set_CurrentText, but for the power read-out.
        /// </summary>
        public static void Set_PowerText(string power_)
        {
            try
            {
                g_PowerText = power_;
                if (g_FLoaded)
                {
                    g_Form.ItxtPowerText_Text = g_PowerText;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Works the same way as Set_CurrentText, but for the resistance read-out.
        /// </summary>
        public static void Set_ResistanceText(string resistance_)
        {
            try
            {
                g_ResistanceText = resistance_;
                if (g_FLoaded)
                {
                    g_Form.ItxtResistanceText_Text = g_ResistanceText;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Pushes every persisted setting from the fields to the form, for example right after
        /// LoadINI. Each setter catches its own exceptions, so one failing control does not stop
        /// the rest from being updated.
        /// </summary>
        public static void SetIni_vLitAdvSaveExp()
        {
            // File type goes first because it enables or disables the extension and image groups
            // that the later calls fill in.
            SetIni_FileType(g_FileType);

            SetIni_SingleNoOverlay(g_SingleNoOverlay);
            SetIni_SingleOverlay(g_SingleOverlay);
            // SingleAllAngles is applied after both Single flags. By that point its enabled state
            // has already been worked out from their final values.
            SetIni_SingleAllAngles(g_SingleAllAngles);
            SetIni_AmplitudeNoOverlay(g_AmplitudeNoOverlay);
            SetIni_AmplitudeOverlay(g_AmplitudeOverlay);
            SetIni_PhaseNoOverlay(g_PhaseNoOverlay);
            SetIni_PhaseOverlay(g_PhaseOverlay);

            SetIni_ExportExtension(g_ExportExtension);

            SetIni_Name(g_Name);
            SetIni_NameText(g_NameText);

            SetIni_Date(g_Date);
            SetIni_Time(g_Time);
            SetIni_Voltage(g_Voltage);
            SetIni_Current(g_Current);
            SetIni_Power(g_Power);
            SetIni_Resistance(g_Resistance);
            SetIni_TestFrequency(g_TestFrequency);
            SetIni_TestTime(g_TestTime);
            SetIni_Lens(g_Lens);
        }

        /// <summary>
        /// Switches the dialog between save mode and export mode and keeps the two radio buttons in
        /// step with the stored value.
        /// </summary>
        public static void SetIni_FileType(E_FileType newType_)
        {
            try
            {
                g_FileType = newType_;
                if (g_FLoaded)
                {
                    // In save mode, the extension and image-selection groups and the Export button
                    // are disabled, and only Save is enabled. Export mode reverses all four.
                    switch(g_FileType)
                    {
                        case E_FileType.save:
                            g_Form.IgrpExpExtension_Enabled = false;
                            g_Form.IgrpImagesToExport_Enabled = false;

                            g_Form.IbtnSave_Enabled = true;
                            g_Form.IbtnExport_Enabled = false;
                            break;
                        case E_FileType.export:
                            g_Form.IgrpExpExtension_Enabled = true;
                            g_Form.IgrpImagesToExport_Enabled = true;

                            g_Form.IbtnSave_Enabled = false;
                            g_Form.IbtnExport_Enabled = true;
                            break;
                    }

                    // Both radio buttons are set explicitly. Exactly one is checked for either
                    // enum value, which keeps the pair consistent even when this is called from
                    // code rather than from a click.
                    g_Form.IradSave_Checked = (g_FileType == E_FileType.save);
                    g_Form.IradExport_Checked = (g_FileType == E_FileType.export);
                }
            }
            catch(Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// After storing the flag, the all-angles option is enabled only if at least one
        /// single-phase variant is selected. For example, NoOverlay false and Overlay true leaves
        /// it enabled, while both false disables it.
        /// </summary>
        public static void SetIni_SingleNoOverlay(bool newVal_)
        {
            try
            {
                g_SingleNoOverlay = newVal_;
                if (g_FLoaded)
                {
                    g_Form.IchkSingleNoOverlay_Checked = g_SingleNoOverlay;
                    // Reads the current g_SingleOverlay field rather than the form, so the result
                    // is correct even if the other checkbox has not been updated yet.
                    g_Form.IchkSingleAllAngles_Enabled = (g_SingleNoOverlay || g_SingleOverlay);
                }
            }
            catch(Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Mirrors SetIni_SingleNoOverlay. Both setters recompute the same enable rule, so the
        /// order in which they are called does not change the final state.
        /// </summary>
        public static void SetIni_SingleOverlay(bool newVal_)
        {
            try
            {
                g_SingleOverlay = newVal_;
                if (g_FLoaded)
                {
                    g_Form.IchkSingleOverlay_Checked = g_SingleOverlay;
                    g_Form.IchkSingleAllAngles_Enabled = (g_SingleNoOverlay || g_SingleOverlay);
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Only sets the checked state. Whether the box can be changed is decided by the two Single
        /// setters.
        /// </summary>
        public static void SetIni_SingleAllAngles(bool newVal_)
        {
            try
            {
                g_SingleAllAngles = newVal_;
                if (g_FLoaded)
                {
                    g_Form.IchkSingleAllAngles_Checked = g_SingleAllAngles;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Simple setters follow from here. Each stores the value and, when the form is loaded,
        /// copies it to one control.
        /// </summary>
        public static void SetIni_AmplitudeNoOverlay(bool newVal_)
        {
            try
            {
                g_AmplitudeNoOverlay = newVal_;
                if (g_FLoaded)
                {
                    g_Form.IchkAmplitudeNoOverlay_Checked = g_AmplitudeNoOverlay;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_AmplitudeOverlay(bool newVal_)
        {
            try
            {
                g_AmplitudeOverlay = newVal_;
                if (g_FLoaded)
                {
                    g_Form.IchkAmplitudeOverlay_Checked = g_AmplitudeOverlay;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_PhaseNoOverlay(bool newVal_)
        {
            try
            {
                g_PhaseNoOverlay = newVal_;
                if (g_FLoaded)
                {
                    g_Form.IchkPhaseNoOverlay_Checked = g_PhaseNoOverlay;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_PhaseOverlay(bool newVal_)
        {
            try
            {
                g_PhaseOverlay = newVal_;
                if (g_FLoaded)
                {
                    g_Form.IchkPhaseOverlay_Checked = g_PhaseOverlay;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Exactly one of the four format radio buttons ends up checked, the one that matches the
        /// stored enum value.
        /// </summary>
        public static void SetIni_ExportExtension(E_ExportExtension newExtension_)
        {
            try
            {
                g_ExportExtension = newExtension_;
                if (g_FLoaded)
                {
                    g_Form.IradBmp_Checked = (g_ExportExtension == E_ExportExtension.bmp);
                    g_Form.IradJpg_Checked = (g_ExportExtension == E_ExportExtension.jpg);
                    g_Form.IradPng_Checked = (g_ExportExtension == E_ExportExtension.png);
                    g_Form.IradTif_Checked = (g_ExportExtension == E_ExportExtension.tif);
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_Name(bool newName_)
        {
            try
            {
                g_Name = newName_;
                if (g_FLoaded)
                {
                    g_Form.IchkName_Checked = g_Name;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// No validation happens here. Only LoadINI checks the name text, against the allowed
        /// character set and NAME_LENGTH_MAX.
        /// </summary>
        public static void SetIni_NameText(string newNameText_)
        {
            try
            {
                g_NameText = newNameText_;
                if (g_FLoaded)
                {
                    g_Form.ItxtNameText_Text = g_NameText;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_Date(bool newDate_)
        {
            try
            {
                g_Date = newDate_;
                if (g_FLoaded)
                {
                    g_Form.IchkDate_Checked = g_Date;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_Time(bool newTime_)
        {
            try
            {
                g_Time = newTime_;
                if (g_FLoaded)
                {
                    g_Form.IchkTime_Checked = g_Time;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_Voltage(bool newVoltage_)
        {
            try
            {
                g_Voltage = newVoltage_;
                if (g_FLoaded)
                {
                    g_Form.IchkVoltage_Checked = g_Voltage;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_Current(bool newCurrent_)
        {
            try
            {
                g_Current = newCurrent_;
                if (g_FLoaded)
                {
                    g_Form.IchkCurrent_Checked = g_Current;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_Power(bool newPower_)
        {
            try
            {
                g_Power = newPower_;
                if (g_FLoaded)
                {
                    g_Form.IchkPower_Checked = g_Power;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_Resistance(bool newResistance_)
        {
            try
            {
                g_Resistance = newResistance_;
                if (g_FLoaded)
                {
                    g_Form.IchkResistance_Checked = g_Resistance;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_TestFrequency(bool newTestFrequency_)
        {
            try
            {
                g_TestFrequency = newTestFrequency_;
                if (g_FLoaded)
                {
                    g_Form.IchkTestFrequency_Checked = g_TestFrequency;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_TestTime(bool newTestTime_)
        {
            try
            {
                g_TestTime = newTestTime_;
                if (g_FLoaded)
                {
                    g_Form.IchkTestTime_Checked = g_TestTime;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_Lens(bool newLens_)
        {
            try
            {
                g_Lens = newLens_;
                if (g_FLoaded)
                {
                    g_Form.IchkLens_Checked = g_Lens;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }

        // INI File Management Functions
        public static void SaveINI(string filename_)
        {
            try
            {
                // Enums are written as their integer value. For example, export is written as "1"
                // and png as "2". Booleans are written as "True" or "False" by bool.ToString.
                WritePrivateProfileString("LitAdvSaveExp", "FileType", ((int)g_FileType).ToString("d"), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "SingleNoOverlay", g_SingleNoOverlay.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "SingleOverlay", g_SingleOverlay.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "SingleAllAngles", g_SingleAllAngles.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "AmplitudeNoOverlay", g_AmplitudeNoOverlay.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "AmplitudeOverlay", g_AmplitudeOverlay.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "PhaseNoOverlay", g_PhaseNoOverlay.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "PhaseOverlay", g_PhaseOverlay.ToString(), filename_);

                WritePrivateProfileString("LitAdvSaveExp", "ExportExtension", ((int)g_ExportExtension).ToString("d"), filename_);

                WritePrivateProfileString("LitAdvSaveExp", "Name", g_Name.ToString(), filename_);
                // Written as raw text. Because the imports use CharSet.Ansi, the text is converted
                // to the system ANSI code page on the way out.
                WritePrivateProfileString("LitAdvSaveExp", "NameText", g_NameText, filename_);

                WritePrivateProfileString("LitAdvSaveExp", "Date", g_Date.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "Time", g_Time.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "Current", g_Current.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "Voltage", g_Voltage.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "Power", g_Power.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "Resistance", g_Resistance.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "TestFrequency", g_TestFrequency.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "TestTime", g_TestTime.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "Lens", g_Lens.ToString(), filename_);

                // The window position is always saved. It is read back only when LoadINI is called
                // with loadWindowPos_ set to true.
                WritePrivateProfileString("LitAdvSaveExp", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("LitAdvSaveExp", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception e)
            {
                // The whole save is in one try block. If it fails partway, keys written before the
                // failure stay in the file and later keys keep their previous contents.
                npException.pException.ProcessException(e, true);
            }
        }

        public static void LoadINI(string filename_, bool loadWindowPos_)
        {
            // LoadINI only updates the static fields. To show the loaded values, call
            // SetIni_vLitAdvSaveExp afterwards.
            StringBuilder stringBuilder = null;
            int returnedStringLength = 0;

            try
            {
                // One buffer is reused for every key. GetPrivateProfileString writes a terminating
                // null within the given size, so each value read here is at most 49 characters
                // long.
                stringBuilder = new StringBuilder(NAME_LENGTH_MAX);

                // An empty default means a missing key returns an empty string of length 0. That
                // empty text is then handed to the check routine along with its label.
                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "FileType", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                // The value is checked against the range 0 (save) to 1 (export), with save as the
                // default argument, and then cast back to the enum.
                g_FileType = (E_FileType)nuUtility.uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: File Type", Convert.ToInt32(E_FileType.save), Convert.ToInt32(E_FileType.export), Convert.ToInt32(E_FileType.save), true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "SingleNoOverlay", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_SingleNoOverlay = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Export Single Phase Image No Overlay", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "SingleOverlay", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_SingleOverlay = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Export Single Phase Image Overlay", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "SingleAllAngles", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_SingleAllAngles = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Export All Single Phase Angles", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "AmplitudeNoOverlay", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_AmplitudeNoOverlay = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Export Amplitude Image No Overlay", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "AmplitudeOverlay", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_AmplitudeOverlay = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Export Amplitude Image Overlay", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "PhaseNoOverlay", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_PhaseNoOverlay = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Export Phase Image No Overlay", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "PhaseOverlay", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_PhaseOverlay = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Export Phase Image Overlay", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "ExportExtension", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                // The bounds passed are jpg (0) and tif (3), the first and last enum members, and
                // png (2) is passed as the default argument.
                g_ExportExtension = (E_ExportExtension)nuUtility.uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Export Extension", Convert.ToInt32(E_ExportExtension.jpg), Convert.ToInt32(E_ExportExtension.tif), Convert.ToInt32(E_ExportExtension.png), true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "Name", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_Name = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Include Name", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "NameText", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                // This key is passed to CheckString as the whole buffer text, not through
                // uINI.FormatReturnedString. It is checked for the letNumUnderDashSpace character
                // set, and its length must be between 0 and NAME_LENGTH_MAX.
                g_NameText = nuUtility.uUtility.CheckString(stringBuilder.ToString(), "Lock-in Advanced Save and Export: Name Text", nuUtility.uUtility.E_StringType.letNumUnderDashSpace, 0, NAME_LENGTH_MAX, "", true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "Date", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_Date = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Include Date", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "Time", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_Time = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Include Time", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "Current", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_Current = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Include Current", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "Voltage", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_Voltage = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Include Voltage", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "Power", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_Power = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Include Power", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "Resistance", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_Resistance = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Include Resistance", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "TestFrequency", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_TestFrequency = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Include Test Frequency", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "TestTime", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_TestTime = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Include Test Time", false, true, true);

                returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "Lens", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                g_Lens = nuUtility.uUtility.CheckBoolean(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Include Thermal Camera Lens", false, true, true);


                // When this is false, the window position is not read, and g_WindowTop and
                // g_WindowLeft keep whatever values they had before.
                if (loadWindowPos_)
                {
                    returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "WindowTop", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                    // The upper bound leaves 100 pixels of the primary screen. For a screen 1080
                    // pixels tall, the top must be between 0 and 980.
                    g_WindowTop = nuUtility.uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                    returnedStringLength = Convert.ToInt32(GetPrivateProfileString("LitAdvSaveExp", "WindowLeft", "", stringBuilder, NAME_LENGTH_MAX, filename_));
                    // The same clamp applies horizontally. For a screen 1920 pixels wide, the left
                    // edge must be between 0 and 1820.
                    g_WindowLeft = nuUtility.uUtility.CheckInt32Range(uINI.FormatReturnedString(stringBuilder, returnedStringLength), "Lock-in Advanced Save and Export: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                }
            }
            catch (Exception e)
            {
                // Loading runs in one try block. If a read throws, the fields loaded before it
                // keep their new values and the later fields keep their old ones.
                npException.pException.ProcessException(e, true);
            }
        }


        // Enums
        public enum E_FileType
        {
            /// <summary>
            /// Members take the values 0 and 1 in this order, and those numbers are what the INI
            /// file stores. Reordering the members would change how existing files are read.
            /// </summary>
            save,
            export
        };

        /// <summary>
        /// Members are numbered 0 to 3 in declaration order. LoadINI's range check uses jpg and tif
        /// as its bounds, so adding a member after tif would also mean changing that check.
        /// </summary>
        public enum E_ExportExtension
        {
            jpg,
            bmp,
            png,
            tif
        };
    }
}
