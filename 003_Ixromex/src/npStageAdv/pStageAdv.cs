/*
 * Holds the advanced linear-stage settings as static globals, saves them to and loads them from an
 * INI file under the StageAdv section, and mirrors them onto the vStageAdv form. LoadINI reads and
 * range-checks each key into the globals, and SaveINI writes the globals back. Each SetIni_ setter
 * changes one global and then, only while g_FLoaded is true, copies it to the matching form
 * control. SetIni_vStageAdv replays every setting through those setters, which brings an open form
 * in line with the globals. Every method with a body except Showform hands its exceptions to
 * pException.ProcessException instead of letting them propagate.
 */
using System;
using System.Windows.Forms;

namespace Ixromex.npStageAdv
{
    static class pStageAdv
    {

        //---------GLOBAL CONSTANTS-------------------------------------------------------------------


        const npStageSetup.pStageSetup.E_Orientation ORIENTATION_PRIORITY_DEFAULT = npStageSetup.pStageSetup.E_Orientation.up_down;
        const bool HOME_STAGE_ACTIVE_DEFAULT = true;
        const bool LOCATION_STAGE_ACTIVE_DEFAULT = true;
        const bool KEYBOARD_CONTROL_DEFAULT = false;
        /// <summary>
        /// Bounds passed to the range check for every key code read from the INI file. The maximum
        /// equals int.MaxValue, so only negative values fall outside them.
        /// </summary>
        const int KEYBOARD_KEY_MIN = 0;
        const int KEYBOARD_KEY_MAX = 2147483647;
        const int KEYBOARD_KEY_DEFAULT = 0;


        //---------GLOBAL VARIABLES-------------------------------------------------------------------


        public static npStageSetup.pStageSetup.E_Orientation g_OrientPriority = ORIENTATION_PRIORITY_DEFAULT;
        /// <summary>
        /// Homing flags indexed [controller, stage]. Both dimensions are 2, so only indices 0 and 1
        /// are valid. Entries start false until LoadINI or SetIni_HomeStage assigns them.
        /// </summary>
        public static bool[,] g_HomeStage = new bool[2, 2];
        /// <summary>
        /// Location flags, with the same [controller, stage] indexing and the same valid indices, 0
        /// and 1, as g_HomeStage.
        /// </summary>
        public static bool[,] g_LocStage = new bool[2, 2];

        public static bool g_KeyboardControl = KEYBOARD_CONTROL_DEFAULT;
        /// <summary>
        /// Negative-direction and positive-direction key settings per [controller, stage]. The
        /// setters write these numbers straight into combo-box SelectedIndex properties, so each
        /// number is a position in that combo's item list.
        /// </summary>
        public static int[,] g_NegKey = new int[2, 2];
        public static int[,] g_PosKey = new int[2, 2];
        /// <summary>
        /// Single key settings that the setters also use as combo-box selected indices.
        /// </summary>
        public static int g_DecSpeedKey = KEYBOARD_KEY_DEFAULT;
        public static int g_IncSpeedKey = KEYBOARD_KEY_DEFAULT;
        public static int g_StopKey = KEYBOARD_KEY_DEFAULT;
        public static int g_KeyControl = KEYBOARD_KEY_DEFAULT;

        /// <summary>
        /// Window position that LoadINI reads and SaveINI writes. Nothing in this class applies it
        /// to the form.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;


        //---------OWNED FORMS------------------------------------------------------------------------


        public static nvStageAdv.vStageAdv g_Form = null;


        //---------FORM LOADED------------------------------------------------------------------------


        public static bool g_FLoaded = false;


        //---------SUBMENU OPENED---------------------------------------------------------------------


        public static string g_OpenSettingsFilename = "";


        //---------OPEN SETTINGS FUNCTIONS------------------------------------------------------------


        public static void Showform(Form owner_)
        {
            // When the form is not flagged as loaded, a fresh instance is built and shown as owned
            // by owner_. Otherwise the open window is restored from minimized and brought to the
            // front.
            if (g_FLoaded == false)
            {
                // The null test must come first so that IsDisposed is never read on a null
                // reference. A disposed form cannot be shown again, so it is replaced as well.
                if (g_Form == null) g_Form = new nvStageAdv.vStageAdv();
                if (g_Form.IsDisposed == true) g_Form = new nvStageAdv.vStageAdv();
                g_Form.Show(owner_);
            }
            else
            {
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }


        //---------SET VARIABLE FUNCTIONS-------------------------------------------------------------


        public static void SetIni_vStageAdv()
        {
            try
            {
                // Each setter receives the value its global already holds, so the globals stay the
                // same and only the form controls are refreshed. Every setter catches its own
                // exceptions, so a failure in one still lets the later settings be pushed.
                SetIni_OrientPriority(g_OrientPriority);

                // The nested loops visit all four [controller, stage] pairs in the order 00, 01,
                // 10, 11.
                for (int c = 0; c < 2; c++)
                {
                    for (int s = 0; s < 2; s++)
                    {
                        SetIni_HomeStage(c, s, g_HomeStage[c, s]);
                    }
                }

                for (int c = 0; c < 2; c++)
                {
                    for (int s = 0; s < 2; s++)
                    {
                        SetIni_LocStage(c, s, g_LocStage[c, s]);
                    }
                }

                // Besides this form, this setter also notifies the stage UI form when that form is
                // loaded.
                SetIni_KeyboardControl(g_KeyboardControl);

                // Negative and positive keys are pushed together for each pair inside a single
                // loop.
                for (int c = 0; c < 2; c++)
                {
                    for (int s = 0; s < 2; s++)
                    {
                        SetIni_NegKey(c, s, g_NegKey[c, s]);
                        SetIni_PosKey(c, s, g_PosKey[c, s]);
                    }
                }

                SetIni_StopKey(g_StopKey);
                SetIni_DecSpeedKey(g_DecSpeedKey);
                SetIni_IncSpeedKey(g_IncSpeedKey);
                SetIni_KeyControl(g_KeyControl);
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void SetIni_OrientPriority(npStageSetup.pStageSetup.E_Orientation newVal_)
        {
            try
            {
                // The enum is cast to int and used as the combo index. The combo's item order must
                // therefore follow the enum's numeric order.
                g_OrientPriority = newVal_;
                if (g_FLoaded == true)
                {
                    g_Form.IcboOrientPriority_SelectedIndex = (int)g_OrientPriority;
                }
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void SetIni_HomeStage(int cont_, int stage_, bool newVal_)
        {
            bool b = false;
            try
            {
                // The array is written before the form is touched. If cont_ or stage_ is outside
                // 0..1, this line throws IndexOutOfRangeException, and the catch reports it with
                // no global or control changed. Any index that gets past this line is 0 or 1, so
                // the switch below always finds a case.
                g_HomeStage[cont_, stage_] = newVal_;
                if (g_FLoaded == true)
                {
                    b = g_HomeStage[cont_, stage_];
                    switch (cont_)
                    {
                        case 0:
                            switch (stage_)
                            {
                                case 0: g_Form.IchkHomeCont0Stage0_Checked = b; break;
                                case 1: g_Form.IchkHomeCont0Stage1_Checked = b; break;
                            }
                            break;
                        case 1:
                            switch (stage_)
                            {
                                case 0: g_Form.IchkHomeCont1Stage0_Checked = b; break;
                                case 1: g_Form.IchkHomeCont1Stage1_Checked = b; break;
                            }
                            break;
                    }
                }
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void SetIni_LocStage(int cont_, int stage_, bool newVal_)
        {
            bool b = false;
            try
            {
                // Same pattern as SetIni_HomeStage. A bad index throws here, before any form
                // access.
                g_LocStage[cont_, stage_] = newVal_;
                if (g_FLoaded == true)
                {
                    b = g_LocStage[cont_, stage_];
                    switch (cont_)
                    {
                        case 0:
                            switch (stage_)
                            {
                                case 0: g_Form.IchkLocCont0Stage0_Checked = b; break;
                                case 1: g_Form.IchkLocCont0Stage1_Checked = b; break;
                            }
                            break;
                        case 1:
                            switch (stage_)
                            {
                                case 0: g_Form.IchkLocCont1Stage0_Checked = b; break;
                                case 1: g_Form.IchkLocCont1Stage1_Checked = b; break;
                            }
                            break;
                    }
                }
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void SetIni_KeyboardControl(bool newVal_)
        {
            try
            {
                // The global is updated before either form is touched, so it keeps the new value
                // even if a form update throws.
                g_KeyboardControl = newVal_;
                if (g_FLoaded == true)
                {
                    g_Form.IchkKeyboardControl_Checked = g_KeyboardControl;
                }
                // The stage UI form is notified independently of whether this form is loaded. The
                // new value is not passed to it; Set_KeyboardControl receives two true arguments.
                if (npStageUi.pStageUi.g_FLoaded == true)
                {
                    npStageUi.pStageUi.g_Form.Set_KeyboardControl(true, true);
                }
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void SetIni_NegKey(int cont_, int stage_, int newVal_)
        {
            int i = 0;
            try
            {
                // The stored number goes straight into ComboBox.SelectedIndex. That property
                // throws ArgumentOutOfRangeException for values below -1 or at or past the item
                // count. Such a value stays in the global, and the exception reaches
                // ProcessException.
                g_NegKey[cont_, stage_] = newVal_;
                if (g_FLoaded == true)
                {
                    i = g_NegKey[cont_, stage_];
                    switch (cont_)
                    {
                        case 0:
                            switch (stage_)
                            {
                                case 0: g_Form.IcboNegKeyCont0Stage0_SelectedIndex = i; break;
                                case 1: g_Form.IcboNegKeyCont0Stage1_SelectedIndex = i; break;
                            }
                            break;
                        case 1:
                            switch (stage_)
                            {
                                case 0: g_Form.IcboNegKeyCont1Stage0_SelectedIndex = i; break;
                                case 1: g_Form.IcboNegKeyCont1Stage1_SelectedIndex = i; break;
                            }
                            break;
                    }
                }
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void SetIni_PosKey(int cont_, int stage_, int newVal_)
        {
            int i = 0;
            try
            {
                // Mirrors SetIni_NegKey for the positive-direction key arrays and controls.
                g_PosKey[cont_, stage_] = newVal_;
                if (g_FLoaded == true)
                {
                    i = g_PosKey[cont_, stage_];
                    switch (cont_)
                    {
                        case 0:
                            switch (stage_)
                            {
                                case 0: g_Form.IcboPosKeyCont0Stage0_SelectedIndex = i; break;
                                case 1: g_Form.IcboPosKeyCont0Stage1_SelectedIndex = i; break;
                            }
                            break;
                        case 1:
                            switch (stage_)
                            {
                                case 0: g_Form.IcboPosKeyCont1Stage0_SelectedIndex = i; break;
                                case 1: g_Form.IcboPosKeyCont1Stage1_SelectedIndex = i; break;
                            }
                            break;
                    }
                }
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void SetIni_DecSpeedKey(int newVal_)
        {
            try
            {
                // The global is stored first; the combo is updated only when the form is loaded.
                g_DecSpeedKey = newVal_;
                if (g_FLoaded == true)
                {
                    g_Form.IcboDecSpeedKey_SelectedIndex = g_DecSpeedKey;
                }
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void SetIni_IncSpeedKey(int newVal_)
        {
            try
            {
                g_IncSpeedKey = newVal_;
                if (g_FLoaded == true)
                {
                    g_Form.IcboIncSpeedKey_SelectedIndex = g_IncSpeedKey;
                }
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void SetIni_StopKey(int newVal_)
        {
            try
            {
                // As with the other key setters, the value becomes the combo's SelectedIndex
                // unchanged.
                g_StopKey = newVal_;
                if (g_FLoaded == true)
                {
                    g_Form.IcboStopKey_SelectedIndex = g_StopKey;
                }
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void SetIni_KeyControl(int newVal_)
        {
            try
            {
                // A number outside the combo's item range is still stored here before the form
                // assignment can throw.
                g_KeyControl = newVal_;
                if (g_FLoaded == true)
                {
                    g_Form.IcboKeyControl_SelectedIndex = g_KeyControl;
                }
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }


        //---------INI FILE FUNCTIONS-----------------------------------------------------------------


        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);
        /// <summary>
        /// WritePrivateProfileString creates the file, section or key as needed and replaces an
        /// existing key's value. SaveINI ignores its return value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        public static void SaveINI(string filename_)
        {
            try
            {                
                // The orientation is written as a decimal integer ("d" format), which matches the
                // integer parse in LoadINI.
                WritePrivateProfileString("StageAdv", "OrientPriority", ((int)g_OrientPriority).ToString("d"), filename_);

                for (int c = 0; c < 2; c++)
                {
                    for (int s = 0; s < 2; s++)
                    {
                        // Key names end in the two indices. For example, c=1 and s=0 gives
                        // "HomeStage10". bool.ToString writes "True" or "False".
                        WritePrivateProfileString("StageAdv", "HomeStage" + c.ToString() + s.ToString(), g_HomeStage[c, s].ToString(), filename_);
                    }
                }

                for (int c = 0; c < 2; c++)
                {
                    for (int s = 0; s < 2; s++)
                    {
                        WritePrivateProfileString("StageAdv", "LocStage" + c.ToString() + s.ToString(), g_LocStage[c, s].ToString(), filename_);
                    }
                }

                // Written after the location flags, in the same order that LoadINI reads the keys
                // back.
                WritePrivateProfileString("StageAdv", "KeyboardControl", g_KeyboardControl.ToString(), filename_);

                for (int c = 0; c < 2; c++)
                {
                    for (int s = 0; s < 2; s++)
                    {
                        // Each pair gets two keys, such as "NegKey01" and "PosKey01", written in
                        // one pass.
                        WritePrivateProfileString("StageAdv", "NegKey" + c.ToString() + s.ToString(), g_NegKey[c, s].ToString(), filename_);
                        WritePrivateProfileString("StageAdv", "PosKey" + c.ToString() + s.ToString(), g_PosKey[c, s].ToString(), filename_);
                    }
                }

                WritePrivateProfileString("StageAdv", "DecSpeedKey", g_DecSpeedKey.ToString(), filename_);
                WritePrivateProfileString("StageAdv", "IncSpeedKey", g_IncSpeedKey.ToString(), filename_);
                WritePrivateProfileString("StageAdv", "StopKey", g_StopKey.ToString(), filename_);
                WritePrivateProfileString("StageAdv", "KeyControl", g_KeyControl.ToString(), filename_);

                // Window position is saved from whatever values other code has placed in the
                // globals.
                WritePrivateProfileString("StageAdv", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("StageAdv", "WindowLeft", g_WindowLeft.ToString(), filename_);

            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void LoadINI(string filename_)
        {
            System.Text.StringBuilder returnedString = null;
            int bytesRead = 0;
            try
            {
                // One 50-character buffer is reused for every key. GetPrivateProfileString
                // overwrites it and returns the number of characters copied, excluding the
                // terminator, so values longer than 49 characters are cut short.
                // FormatReturnedString turns the buffer and that count into the value text.
                returnedString = new System.Text.StringBuilder(50);

                // A missing key or file gives the "" default and a count of 0, so the checker
                // receives an empty value.
                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "OrientPriority", "", returnedString, 50, filename_));
                // The orientation is cast to the enum only after the checker has been given bounds
                // 0 and 3.
                g_OrientPriority = (npStageSetup.pStageSetup.E_Orientation)nuUtility.uUtility.CheckInt32Range(
                    nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Orientation Priority", 0, 3, 0, true, true);

                for (int c = 0; c < 2; c++)
                {
                    for (int s = 0; s < 2; s++)
                    {
                        bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "HomeStage" + c.ToString() + s.ToString(), "", returnedString, 50, filename_));
                        // Labels are one-based for display. For example, c=0 and s=1 produces
                        // "Controller 1 Linear Stage 2 Homing Active".
                        g_HomeStage[c, s] = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Controller " + (c + 1).ToString() + " Linear Stage " + (s + 1).ToString() + " Homing Active", true, true, true);
                    }
                }

                for (int c = 0; c < 2; c++)
                {
                    for (int s = 0; s < 2; s++)
                    {
                        bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "LocStage" + c.ToString() + s.ToString(), "", returnedString, 50, filename_));
                        g_LocStage[c, s] = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Controller " + (c + 1).ToString() + " Linear Stage " + (s + 1).ToString() + " Location Active", true, true, true);
                    }
                }

                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "KeyboardControl", "", returnedString, 50, filename_));
                // The boolean checks for homing and location pass true as their third argument,
                // while this one passes false.
                g_KeyboardControl = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Keyboard Control", false, true, true);

                for (int c = 0; c < 2; c++)
                {
                    for (int s = 0; s < 2; s++)
                    {
                        bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "NegKey" + c.ToString() + s.ToString(), "", returnedString, 50, filename_));
                        // Key codes are checked against KEYBOARD_KEY_MIN and KEYBOARD_KEY_MAX, and
                        // 0 is the fifth argument.
                        g_NegKey[c, s] = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Controller " + (c + 1).ToString() + " Linear Stage " + (s + 1).ToString() + " Negative Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, 0, true, true);
                        bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "PosKey" + c.ToString() + s.ToString(), "", returnedString, 50, filename_));
                        g_PosKey[c, s] = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Controller " + (c + 1).ToString() + " Linear Stage " + (s + 1).ToString() + " Positive Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, 0, true, true);
                    }
                }

                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "DecSpeedKey", "", returnedString, 50, filename_));
                g_DecSpeedKey = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Decrease Speed Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, 0, true, true);

                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "IncSpeedKey", "", returnedString, 50, filename_));
                g_IncSpeedKey = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Increase Speed Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, 0, true, true);

                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "StopKey", "", returnedString, 50, filename_));
                g_StopKey = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Stop Key", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, 0, true, true);

                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "KeyControl", "", returnedString, 50, filename_));
                g_KeyControl = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Key Control", KEYBOARD_KEY_MIN, KEYBOARD_KEY_MAX, 0, true, true);

                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "WindowTop", "", returnedString, 50, filename_));
                // The upper bound depends on the primary screen. On a 1080-pixel-high screen, Top
                // may be 0 to 980, which keeps at least 100 pixels of the window's top edge inside
                // the screen height.
                g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageAdv", "WindowLeft", "", returnedString, 50, filename_));
                // Same rule for Left. On a 1920-pixel-wide primary screen, the allowed range is 0
                // to 1820.
                g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Advanced Settings: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
        
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }
    }
}
