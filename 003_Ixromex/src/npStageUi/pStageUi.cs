/*
 * Holds the stage-control settings in static fields and moves them between an INI file, those
 * fields and a single shared vStageUi form. LoadINI reads each value from the StageControl
 * section, range-checks it and stores it straight into the fields without touching the form.
 * SaveINI writes the same fields back under the same keys. Each SetIni method stores one value and
 * copies it into the matching form property only while g_FLoaded is true. SetIni_vStageUi replays
 * the stored fields through those methods, and every method with a body passes its exceptions to
 * npException.pException.ProcessException with true as the second argument.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using CustomPanel;
using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.nvStageUi;


namespace Ixromex.npStageUi {
    /// <summary>
    /// Arrays indexed by controller and stage take 0 or 1 for each index, and location arrays take
    /// 0 to NUM_LOCATIONS - 1; an index outside these ranges throws inside the try block of the
    /// method that uses it.
    /// </summary>
    static class pStageUi {
        #region Constants

        private const E_OnlineSpeed ONLINE_SPEED_DEFAULT = E_OnlineSpeed.low;
        /// <summary>
        /// Besides its public use, LoadINI subtracts this value, 100, from the primary screen's
        /// height and width to get the largest window top and left it accepts.
        /// </summary>
        public const int HOME_BACKUP_STEPS = 100;
        public const int HOME_REV_PER_SEC = 1;
        private const bool HOME_SET_DEFAULT = false;

        /// <summary>
        /// Sets the size of g_LocSet and g_LocName, the last dimension of g_LocSteps, and how many
        /// LocSet, LocName and LocSteps keys are written and read.
        /// </summary>
        private const int NUM_LOCATIONS = 16;
        private const bool LOCATION_SET_DEFAULT = false;
        /// <summary>
        /// Passed to CheckString as the minimum and maximum length, 0 and 20, when a location name
        /// is loaded.
        /// </summary>
        private const int LOCATION_NAME_LENGTH_MIN = 0;
        private const int LOCATION_NAME_LENGTH_MAX = 20;
        /// <summary>
        /// The full Int32 range, so the range check on loaded step counts turns away no Int32
        /// value.
        /// </summary>
        private const int LOCATION_STEPS_MIN = Int32.MinValue;
        private const int LOCATION_STEPS_MAX = Int32.MaxValue;
        private const int LOCATION_STEPS_DEFAULT = 0;

        private const E_MoveType MOVE_TYPE_DEFAULT = E_MoveType.jog;
        /// <summary>
        /// Range and default for a loaded increment; the maximum is also the top limit
        /// SetIni_Increment puts on the increment controls.
        /// </summary>
        private const int INCREMENT_MM_MIN = 0;
        private const int INCREMENT_MM_MAX = 1000;
        private const int INCREMENT_MM_DEFAULT = 0;

        #endregion
        #region Enumerated Types

        /// <summary>
        /// Written to the INI as its integer value (low = 0, med = 1, high = 2) and range-checked
        /// on load against 0 to 2, with ONLINE_SPEED_DEFAULT passed as the fallback.
        /// </summary>
        public enum E_OnlineSpeed {
            low,
            med,
            high
        }

        /// <summary>
        /// Stored in the MoveType keys as 0 for jog or 1 for increment.
        /// </summary>
        public enum E_MoveType {
            jog,
            increment
        }

        public enum E_VxmStatus {
            online_busy,
            online_ready,
            jog_moving,
            jog_not_moving
        }

        #endregion
        #region Global Variables

        public static E_OnlineSpeed g_OnlineSpeed = ONLINE_SPEED_DEFAULT;

        public static bool g_HomeSet = HOME_SET_DEFAULT;

        /// <summary>
        /// Indexed by location 0 to 15; INI keys and form controls use the same index, while
        /// LoadINI's messages show the index plus one.
        /// </summary>
        public static bool[] g_LocSet = new bool[NUM_LOCATIONS];
        public static string[] g_LocName = new string[NUM_LOCATIONS];
        /// <summary>
        /// Indexed [controller, stage, location]. In this class only SetIni_LocSteps, SaveINI and
        /// LoadINI use it, and nothing here copies it to the form.
        /// </summary>
        public static int[,,] g_LocSteps = new int[2,2,NUM_LOCATIONS];

        /// <summary>
        /// Both indexed [controller, stage], each index 0 or 1.
        /// </summary>
        public static E_MoveType[,] g_MoveType = new E_MoveType[2,2];
        public static double[,] g_Increment = new double[2,2];

        /// <summary>
        /// Saved by SaveINI and read by LoadINI only when controlOnly_ is false.
        /// </summary>
        public static int g_WindowTop = 0, g_WindowLeft = 0;

        /// <summary>
        /// The single shared form; Showform replaces it when it is null or disposed. The SetIni
        /// methods write to it only while g_FLoaded is true, so it must be a live form whenever
        /// that flag is set.
        /// </summary>
        public static vStageUi g_Form;
        public static bool g_FLoaded = false;

        public static string g_SaveSettingsDir = "";
        public static string g_OpenSettingsFilename = "";

        /// <summary>
        /// One port per controller index, 0 and 1, created by the static constructor.
        /// </summary>
        public static SerialPort[] g_ComPort = new SerialPort[2];
        /// <summary>
        /// One status per controller index, matching g_ComPort.
        /// </summary>
        public static E_VxmStatus[] g_VxmStatus = new E_VxmStatus[2];
        public static int[,] g_ReadSteps = new int[2,2];
        public static bool g_BacklashActive = false;
        public static int[] g_KeyValues = null;

        #endregion
        #region External DLLs

        //for getting data for settings files
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, 
            StringBuilder RetVal, int Size, string FilePath);

        //for saving data from settings files
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        #endregion

        #region Static Constructor

        /// <summary>
        /// Runs once before the class is first used. If creating a port throws, the exception goes
        /// to ProcessException and the elements not yet created stay null.
        /// </summary>
        static pStageUi() {
            int n = 0;

            try {
                for (n = 0; n < 2; ++n) {
                    g_ComPort[n] = new SerialPort();
                }
            } catch (System.Exception e) {
                npException.pException.ProcessException(e, true);
            }
        }

        #endregion

        #region Show Forms Methods
        //--------------------------------------------------------------------------------
        //	Function:		Showform
        //
        //	Description:	Display the form.
        //--------------------------------------------------------------------------------
        public static void Showform(Form owner_) {
            try {
                // When the form is not flagged as loaded, the existing instance is reused unless
                // it is null or disposed. The null check must come first because reading
                // IsDisposed on null throws, and a disposed form cannot be shown again.
                if (!g_FLoaded) {
                    if (g_Form == null) {
                        g_Form = new vStageUi();
                    }

                    if (g_Form.IsDisposed) {
                        g_Form = new vStageUi();
                    }

                    g_Form.Show(owner_);
                } else {
                    // Already loaded: restore a minimized form and give it focus instead of
                    // opening a second one.
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            } catch (System.Exception e) {
                npException.pException.ProcessException(e, true);
            }
        }

        #endregion
        #region Set Ini Methods

        /// <summary>
        /// Pushes each stored field through its SetIni method, which stores the same value back and
        /// updates the form only when g_FLoaded is true. g_LocSteps, g_WindowTop and g_WindowLeft
        /// are not part of this replay.
        /// </summary>
        public static void SetIni_vStageUi() {
            int n = 0, m2 = 0, m3 = 0;

            try {
                SetIni_OnlineSpeed(g_OnlineSpeed);
                SetIni_HomeSet(g_HomeSet);

                for (n = 0; n < NUM_LOCATIONS; ++n) {
                    SetIni_LocSet(n, g_LocSet[n]);
                    SetIni_LocName(n, g_LocName[n]);
                }

                for (m2 = 0; m2 < 2; ++m2) {
                    for (m3 = 0; m3 < 2; ++m3) {
                        SetIni_MoveType(m2, m3, g_MoveType[m2, m3]);
                        SetIni_Increment(m2, m3, g_Increment[m2, m3]);
                    }
                }
            } catch (System.Exception e) {
                npException.pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Until the form is loaded, only the field holds the speed; a later SetIni_vStageUi call
        /// copies it across.
        /// </summary>
        public static void SetIni_OnlineSpeed(E_OnlineSpeed newVal_) {
            try {
                g_OnlineSpeed = newVal_;
                if (g_FLoaded) {
                    g_Form.IOnlineSpeed = g_OnlineSpeed;
                }
            } catch (System.Exception e) {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_HomeSet(bool newVal_) {
            try {
                g_HomeSet = newVal_;
                if (g_FLoaded) {
                    // The Go Home button is enabled exactly when g_HomeSet is true.
                    g_Form.IbtnGoHome_Enabled = g_HomeSet;
                }
            } catch (System.Exception e) {
                npException.pException.ProcessException(e, true);
            }
        }
        public static void SetIni_LocSet(int loc_, bool newVal_) {
            bool val = false;

            try {
                // The array write comes first, so a loc_ outside 0 to 15 throws here and neither
                // the field nor the form changes.
                g_LocSet[loc_] = newVal_;
                if (g_FLoaded) {
                    val = g_LocSet[loc_];
                    // Each location has its own button property, so the index selects one of
                    // sixteen. No default case is reached, because any other index has already
                    // failed on the array write.
                    switch (loc_) {
                    case 0:
                        g_Form.IbtnGoLoc0_Enabled = val;
                        break;
                    case 1:
                        g_Form.IbtnGoLoc1_Enabled = val;
                        break;
                    case 2:
                        g_Form.IbtnGoLoc2_Enabled = val;
                        break;
                    case 3:
                        g_Form.IbtnGoLoc3_Enabled = val;
                        break;
                    case 4:
                        g_Form.IbtnGoLoc4_Enabled = val;
                        break;
                    case 5:
                        g_Form.IbtnGoLoc5_Enabled = val;
                        break;
                    case 6:
                        g_Form.IbtnGoLoc6_Enabled = val;
                        break;
                    case 7:
                        g_Form.IbtnGoLoc7_Enabled = val;
                        break;
                    case 8:
                        g_Form.IbtnGoLoc8_Enabled = val;
                        break;
                    case 9:
                        g_Form.IbtnGoLoc9_Enabled = val;
                        break;
                    case 10:
                        g_Form.IbtnGoLoc10_Enabled = val;
                        break;
                    case 11:
                        g_Form.IbtnGoLoc11_Enabled = val;
                        break;
                    case 12:
                        g_Form.IbtnGoLoc12_Enabled = val;
                        break;
                    case 13:
                        g_Form.IbtnGoLoc13_Enabled = val;
                        break;
                    case 14:
                        g_Form.IbtnGoLoc14_Enabled = val;
                        break;
                    case 15:
                        g_Form.IbtnGoLoc15_Enabled = val;
                        break;
                    }
                }
            } catch (System.Exception e) {
                npException.pException.ProcessException(e, true);
            }
        }
        public static void SetIni_LocName(int loc_, string newName_) {
            string locName = "";

            try {
                // Same order as SetIni_LocSet: the array write rejects a bad index before any text
                // box is touched.
                g_LocName[loc_] = newName_;
                if (g_FLoaded) {
                    locName = g_LocName[loc_];
                    switch (loc_) {
                    case 0:
                        g_Form.ItxtLocName0_Text = locName;
                        break;
                    case 1:
                        g_Form.ItxtLocName1_Text = locName;
                        break;
                    case 2:
                        g_Form.ItxtLocName2_Text = locName;
                        break;
                    case 3:
                        g_Form.ItxtLocName3_Text = locName;
                        break;
                    case 4:
                        g_Form.ItxtLocName4_Text = locName;
                        break;
                    case 5:
                        g_Form.ItxtLocName5_Text = locName;
                        break;
                    case 6:
                        g_Form.ItxtLocName6_Text = locName;
                        break;
                    case 7:
                        g_Form.ItxtLocName7_Text = locName;
                        break;
                    case 8:
                        g_Form.ItxtLocName8_Text = locName;
                        break;
                    case 9:
                        g_Form.ItxtLocName9_Text = locName;
                        break;
                    case 10:
                        g_Form.ItxtLocName10_Text = locName;
                        break;
                    case 11:
                        g_Form.ItxtLocName11_Text = locName;
                        break;
                    case 12:
                        g_Form.ItxtLocName12_Text = locName;
                        break;
                    case 13:
                        g_Form.ItxtLocName13_Text = locName;
                        break;
                    case 14:
                        g_Form.ItxtLocName14_Text = locName;
                        break;
                    case 15:
                        g_Form.ItxtLocName15_Text = locName;
                        break;
                    }
                }
            } catch (System.Exception e) {
                npException.pException.ProcessException(e, true);
            }
        }
        /// <summary>
        /// Only stores the step count. An index outside its dimension throws at the write and is
        /// handled in the catch.
        /// </summary>
        public static void SetIni_LocSteps(int cont_, int stage_, int loc_, int steps_) {
            try {
                g_LocSteps[cont_, stage_, loc_] = steps_;
            } catch (System.Exception e) {
                npException.pException.ProcessException(e, true);
            }
        }

        public static void SetIni_MoveType(int cont_, int stage_, E_MoveType newType_) {
            E_MoveType val = E_MoveType.jog;

            try {
                // Indices other than 0 and 1 throw here, so the nested switches below only see
                // valid pairs. Each pair maps to one of four form properties.
                g_MoveType[cont_, stage_] = newType_;
                if (g_FLoaded) {
                    val = g_MoveType[cont_, stage_];
                    switch (cont_) {
                    case 0:
                        switch (stage_) {
                        case 0:
                            g_Form.IMoveTypeCont0Stage0 = val;
                            break;
                        case 1:
                            g_Form.IMoveTypeCont0Stage1 = val;
                            break;
                        }
                        break;
                    case 1:
                        switch (stage_) {
                        case 0:
                            g_Form.IMoveTypeCont1Stage0 = val;
                            break;
                        case 1:
                            g_Form.IMoveTypeCont1Stage1 = val;
                            break;
                        }
                        break;
                    }
                }
            } catch (System.Exception e) {
                npException.pException.ProcessException(e, true);
            }
        }
        public static void SetIni_Increment(int cont_, int stage_, double newVal_) {
            double val = 0;

            try {
                // Stores the increment, then, when the form is loaded, resets the matching
                // control's range before giving it the value.
                g_Increment[cont_, stage_] = newVal_;
                if (g_FLoaded) {
                    val = g_Increment[cont_, stage_];
                    switch (cont_) {
                    case 0:
                        switch (stage_) {
                        case 0:
                            // new decimal(-1, -1, -1, false, 0) sets all 96 bits with scale 0,
                            // which equals decimal.MaxValue. The maximum is widened first so the
                            // minimum of zero is set while the range is wide open, then narrowed
                            // to INCREMENT_MM_MAX (1000).
                            g_Form.InudIncCont0Stage0_Maximum = new decimal(-1, -1, -1, false, 0);
                            g_Form.InudIncCont0Stage0_Minimum = decimal.Zero;
                            g_Form.InudIncCont0Stage0_Maximum = new decimal(INCREMENT_MM_MAX);
                            // Three decimal places with a step of one, so an increment of 2.5
                            // displays as 2.500.
                            g_Form.InudIncCont0Stage0_DecimalPlaces = 3;
                            g_Form.InudIncCont0Stage0_Increment = decimal.One;
                            // Assigned last, once the 0 to 1000 range is in place. Casting a NaN
                            // or infinite double to decimal throws OverflowException, which lands
                            // in the catch below.
                            g_Form.InudIncCont0Stage0_Value = (decimal) val;
                            break;
                        case 1:
                            g_Form.InudIncCont0Stage1_Maximum = new decimal(-1, -1, -1, false, 0);
                            g_Form.InudIncCont0Stage1_Minimum = decimal.Zero;
                            g_Form.InudIncCont0Stage1_Maximum = new decimal(INCREMENT_MM_MAX);
                            g_Form.InudIncCont0Stage1_DecimalPlaces = 3;
                            g_Form.InudIncCont0Stage1_Increment = decimal.One;
                            g_Form.InudIncCont0Stage1_Value = (decimal) val;
                            break;
                        }
                        break;
                    // Controller 1 repeats the controller 0 sequence for its two stages.
                    case 1:
                        switch (stage_) {
                        case 0:
                            g_Form.InudIncCont1Stage0_Maximum = new decimal(-1, -1, -1, false, 0);
                            g_Form.InudIncCont1Stage0_Minimum = decimal.Zero;
                            g_Form.InudIncCont1Stage0_Maximum = new decimal(INCREMENT_MM_MAX);
                            g_Form.InudIncCont1Stage0_DecimalPlaces = 3;
                            g_Form.InudIncCont1Stage0_Increment = decimal.One;
                            g_Form.InudIncCont1Stage0_Value = (decimal) val;
                            break;
                        case 1:
                            g_Form.InudIncCont1Stage1_Maximum = new decimal(-1, -1, -1, false, 0);
                            g_Form.InudIncCont1Stage1_Minimum = decimal.Zero;
                            g_Form.InudIncCont1Stage1_Maximum = new decimal(INCREMENT_MM_MAX);
                            g_Form.InudIncCont1Stage1_DecimalPlaces = 3;
                            g_Form.InudIncCont1Stage1_Increment = decimal.One;
                            g_Form.InudIncCont1Stage1_Value = (decimal) val;
                            break;
                        }
                        break;
                    }
                }
            } catch (System.Exception e) {
                npException.pException.ProcessException(e, true);
            }
        }
        #endregion

        #region Save and Load INI
        //--------------------------------------------------------------------------------
        //	Function:		SaveINI
        //
        //	Description:	Save state of form to ini file.
        //--------------------------------------------------------------------------------
        public static void SaveINI(string filename_) {
            int n = 0, m2 = 0, m3 = 0;

            try {
                // Enums are written through ToString("d") on their int value, so a speed of med is
                // stored as 1. Booleans are written as bool.ToString() text, True or False.
                WritePrivateProfileString("StageControl", "OnlineSpeed", ((int) g_OnlineSpeed).ToString("d"), filename_);
                WritePrivateProfileString("StageControl", "HomeSet", g_HomeSet.ToString(), filename_);

                // Each location writes a LocSet key, a LocName key and four LocSteps keys. For
                // example, n = 3, m2 = 1, m3 = 0 gives LocSteps310. Because m2 and m3 are single
                // digits, the last two characters always give controller and stage, so LocSteps110
                // (n = 1) and LocSteps1100 (n = 11) stay distinct.
                for (n = 0; n < NUM_LOCATIONS; ++n) {
                    WritePrivateProfileString("StageControl", "LocSet" + n.ToString(), g_LocSet[n].ToString(), filename_);
                    // The name array starts with null entries. A null name is marshalled as a null
                    // string, which WritePrivateProfileString treats as a request to delete that
                    // key.
                    WritePrivateProfileString("StageControl", "LocName" + n.ToString(), g_LocName[n], filename_);
                    for (m2 = 0; m2 < 2; ++m2) {
                        for (m3 = 0; m3 < 2; ++m3) {
                            WritePrivateProfileString(
                                "StageControl",
                                "LocSteps" + n.ToString() + m2.ToString() + m3.ToString(),
                                g_LocSteps[m2, m3, n].ToString(),
                                filename_);
                        }
                    }
                }

                // MoveType and Increment keys take controller then stage as suffix, for example
                // Increment01 for controller 0, stage 1.
                for (m2 = 0; m2 < 2; ++m2) {
                    for (m3 = 0; m3 < 2; ++m3) {
                        WritePrivateProfileString("StageControl", "MoveType" + m2.ToString() + m3.ToString(),
                            ((int) g_MoveType[m2, m3]).ToString("d"), filename_);
                        WritePrivateProfileString("StageControl", "Increment" + m2.ToString() + m3.ToString(),
                            g_Increment[m2, m3].ToString(), filename_);
                    }
                }

                // Window position is written last and read back by LoadINI only on a full load.
                WritePrivateProfileString("StageControl", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("StageControl", "WindowLeft", g_WindowLeft.ToString(), filename_);
            } catch (System.Exception e) {
                npException.pException.ProcessException(e, true);
            }
        }

        //--------------------------------------------------------------------------------
        //	Function:		LoadINI
        //
        //	Description:	Extracts form data from ini file.
        //--------------------------------------------------------------------------------
        public static void LoadINI(string filename_, bool controlOnly_) {
            // The results go into the static fields only; the form shows them only after each
            // value is passed through its SetIni method, for example via SetIni_vStageUi.
            StringBuilder returnedString = null;
            int tempInt = 0, n = 0, m2 = 0, m3 = 0;

            try {
                // One 50-character buffer is reused for every key. GetPrivateProfileString copies
                // at most 49 characters plus a terminator and returns the count copied, and that
                // count is passed to FormatReturnedString with the buffer.
                returnedString = new StringBuilder(50);

                // With controlOnly_ true, speed, home flag and window position keep their current
                // values; only locations, move types and increments are replaced.
                if (!controlOnly_) {
                    // A missing key copies the given default, an empty string, and returns 0.
                    tempInt = Convert.ToInt32(GetPrivateProfileString("StageControl", "OnlineSpeed", "",
                        returnedString, 50, filename_));
                    // Checked against 0 (low) to 2 (high) with ONLINE_SPEED_DEFAULT as the
                    // fallback, then cast back to the enum.
                    g_OnlineSpeed = (E_OnlineSpeed) uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, tempInt),
                        "Linear Stage Control: Online Speed", (int) E_OnlineSpeed.low, (int) E_OnlineSpeed.high, 
                        (int) ONLINE_SPEED_DEFAULT, true, true);

                    tempInt = Convert.ToInt32(GetPrivateProfileString("StageControl", "HomeSet", "",
                        returnedString, 50, filename_));
                    g_HomeSet = uUtility.CheckBoolean(uINI.FormatReturnedString(returnedString, tempInt),
                        "Linear Stage Control: Home Set", HOME_SET_DEFAULT, true, true);
                }

                // Keys are built exactly as in SaveINI, so each value returns to the slot it was
                // saved from. Messages number locations from 1, so index 0 is reported as Location
                // 1.
                for (n = 0; n < NUM_LOCATIONS; ++n) {
                    tempInt = Convert.ToInt32(GetPrivateProfileString("StageControl", "LocSet" + n.ToString(), "",
                        returnedString, 50, filename_));
                    g_LocSet[n] = uUtility.CheckBoolean(uINI.FormatReturnedString(returnedString, tempInt),
                        "Linear Stage Control: Location Set " + (n + 1).ToString(), LOCATION_SET_DEFAULT, true, true);

                    tempInt = Convert.ToInt32(GetPrivateProfileString("StageControl", "LocName" + n.ToString(), "",
                        returnedString, 50, filename_));
                    // The buffer's full text is checked with string type letNumUnderDashSpace,
                    // length 0 to 20, and an empty string as the fallback.
                    g_LocName[n] = uUtility.CheckString(returnedString.ToString(),
                        "Linear Stage Control: Location Name " + (n + 1).ToString(), uUtility.E_StringType.letNumUnderDashSpace,
                        LOCATION_NAME_LENGTH_MIN, LOCATION_NAME_LENGTH_MAX, "", true);

                    // For n = 0, m2 = 1, m3 = 0 the key is LocSteps010, and the message names
                    // Location 1 Controller 2 Linear Stage 1.
                    for (m2 = 0; m2 < 2; ++m2) {
                        for (m3 = 0; m3 < 2; ++m3) {
                            tempInt = Convert.ToInt32(GetPrivateProfileString("StageControl", "LocSteps" + n.ToString()
                                + m2.ToString() + m3.ToString(), "", returnedString, 50, filename_));
                            g_LocSteps[m2, m3, n] = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, tempInt),
                                "Linear Stage Control: Location " + (n + 1).ToString() + " Controller " + (m2 + 1).ToString() +
                                " Linear Stage " + (m3 + 1).ToString() + " Steps",
                                LOCATION_STEPS_MIN, LOCATION_STEPS_MAX, LOCATION_STEPS_DEFAULT, true, true);
                        }
                    }
                }

                for (m2 = 0; m2 < 2; ++m2) {
                    for (m3 = 0; m3 < 2; ++m3) {
                        tempInt = Convert.ToInt32(GetPrivateProfileString("StageControl", "MoveType" + 
                            m2.ToString() + m3.ToString(), "", returnedString, 50, filename_));
                        // Accepted only in the range 0 (jog) to 1 (increment), with
                        // MOVE_TYPE_DEFAULT passed as the fallback.
                        g_MoveType[m2, m3] = (E_MoveType) uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, tempInt),
                            "Linear Stage Control: Controller " + (m2 + 1).ToString() + " Linear Stage " + (m3 + 1).ToString() +
                            " Move Type", (int) E_MoveType.jog, (int) E_MoveType.increment, (int) MOVE_TYPE_DEFAULT,
                            true, true);

                        tempInt = Convert.ToInt32(GetPrivateProfileString("StageControl", "Increment" + 
                            m2.ToString() + m3.ToString(), "", returnedString, 50, filename_));
                        // Checked as a double against INCREMENT_MM_MIN to INCREMENT_MM_MAX, 0 to
                        // 1000, with 0 as the fallback.
                        g_Increment[m2, m3] = uUtility.CheckDouble(uINI.FormatReturnedString(returnedString, tempInt),
                            "Linear Stage Control: Controller " + (m2 + 1).ToString() + " Linear Stage " + (m3 + 1).ToString() +
                            " Increment", INCREMENT_MM_MIN, INCREMENT_MM_MAX, INCREMENT_MM_DEFAULT, true, true);
                    }
                }

                if (!controlOnly_) {
                    tempInt = Convert.ToInt32(GetPrivateProfileString("StageControl", "WindowTop", "",
                        returnedString, 50, filename_));
                    // The upper bound is the screen size minus HOME_BACKUP_STEPS. On a 1920 by
                    // 1080 primary screen, top is limited to 0 through 980 and left to 0 through
                    // 1820, with 0 as the fallback. These two checks pass false where every other
                    // check passes true.
                    g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, tempInt),
                        "Linear Stage Control: Top", 0, Screen.PrimaryScreen.Bounds.Height - HOME_BACKUP_STEPS, 0, false, true);

                    tempInt = Convert.ToInt32(GetPrivateProfileString("StageControl", "WindowLeft", "",
                        returnedString, 50, filename_));
                    g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString, tempInt),
                        "Linear Stage Control: Left", 0, Screen.PrimaryScreen.Bounds.Width - HOME_BACKUP_STEPS, 0, false, true);
                }
            } catch (System.Exception e) {
                // Fields are assigned one by one, so an exception partway through leaves earlier
                // fields already loaded and later ones unchanged.
                npException.pException.ProcessException(e, true);
            }
        }

        #endregion
    }
}
