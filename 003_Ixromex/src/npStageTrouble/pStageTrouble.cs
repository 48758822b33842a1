/*
 * Holds the state behind the stage troubleshooting window: a running text log of sent and received
 * strings, four counters, and the window's saved position and size. Each Add, Inc, Clear and Zero
 * method changes its static value first and then, only while g_FLoaded is true, copies it to the
 * matching text box or label on the vStageTrouble form. Values therefore keep accumulating while
 * the window is closed. SaveINI and LoadINI store the window bounds under the StageCommands INI
 * section, and every method reports exceptions through pException.ProcessException.
 */
using System;
using System.Windows.Forms;

namespace Ixromex.npStageTrouble
{
    static class pStageTrouble
    {

        //---------GLOBAL CONSTANTS-------------------------------------------------------------------


        public const int HEIGHT_MIN = 300;
        public const int WIDTH_MIN = 350;


        //---------GLOBAL VARIABLES-------------------------------------------------------------------


        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        /// <summary>
        /// Height and width stay 0 until LoadINI assigns them.
        /// </summary>
        public static int g_WindowHeight = 0;
        public static int g_WindowWidth = 0;


        //---------OWNED FORMS------------------------------------------------------------------------


        public static nvStageTrouble.vStageTrouble g_Form = null;


        //---------FORM LOADED------------------------------------------------------------------------


        public static bool g_FLoaded = false;


        //------------------------------------------------------------------------------------------


        public static string g_Send = "";
        /// <summary>
        /// Send and receive logs grow by appending, and only ClearSend and ClearReceive shorten
        /// them.
        /// </summary>
        public static string g_Receive = "";
        /// <summary>
        /// Counters shown as text on the form's labels. Each has a matching Inc and Zero method.
        /// </summary>
        public static int g_WriteCount = 0;
        public static int g_ReadCount = 0;
        public static int g_JogStartCount = 0;
        public static int g_JogStopCount = 0;


        //---------OPEN SETTINGS FUNCTIONS------------------------------------------------------------


        public static void Showform(Form owner_)
        {
            try
            {
                // When the form is not loaded, a fresh instance is built if none exists or the
                // last one was disposed, and then it is shown as owned by owner_. Otherwise the
                // open window is restored and activated.
                if (g_FLoaded == false)
                {
                    if (g_Form == null) g_Form = new nvStageTrouble.vStageTrouble();
                    if (g_Form.IsDisposed == true) g_Form = new nvStageTrouble.vStageTrouble();
                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }


        //---------SET VARIABLE FUNCTIONS-------------------------------------------------------------


        public static void ClearSend()
        {
            try
            {
                g_Send = "";
                // Clearing resets the global even when the form is closed, so the next AddSend
                // starts a new log without a separator.
                if (g_FLoaded == true) g_Form.ItxtSend_Text = g_Send;
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void ClearReceive()
        {
            try
            {
                g_Receive = "";
                if (g_FLoaded == true) g_Form.ItxtReceive_Text = g_Receive;
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void ZeroWriteCount()
        {
            try
            {
                g_WriteCount = 0;
                // The label shows "0" right away if the form is open.
                if (g_FLoaded == true) g_Form.IlblWriteCount_Text = g_WriteCount.ToString();
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void ZeroReadCount()
        {
            try
            {
                g_ReadCount = 0;
                if (g_FLoaded == true) g_Form.IlblReadCount_Text = g_ReadCount.ToString();
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void ZeroJogStartCount()
        {
            try
            {
                g_JogStartCount = 0;
                if (g_FLoaded == true) g_Form.IlblJogStartCount_Text = g_JogStartCount.ToString();
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void ZeroJogStopCount()
        {
            try
            {
                g_JogStopCount = 0;
                if (g_FLoaded == true) g_Form.IlblJogStopCount_Text = g_JogStopCount.ToString();
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void AddSend(string str_)
        {
            try
            {
                // A separator is added only between entries. Adding "M1" to an empty log gives
                // "M1", and then adding "M2" gives "M1  M2" with two spaces. Adding an empty str_
                // to an empty log leaves it empty.
                if (g_Send == "")
                {
                    g_Send = str_;
                }
                else
                {
                    g_Send = g_Send + "  " + str_;
                }
                if (g_FLoaded == true) g_Form.ItxtSend_Text = g_Send;
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void AddReceive(string str_)
        {
            try
            {
                // Same joining rule as AddSend, applied to the receive log and its text box.
                if (g_Receive == "")
                {
                    g_Receive = str_;
                }
                else
                {
                    g_Receive = g_Receive + "  " + str_;
                }
                if (g_FLoaded == true) g_Form.ItxtReceive_Text = g_Receive;
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void IncWriteCount()
        {
            try
            {
                // The counter is incremented before the label update, so the count is kept even
                // when the form is closed.
                g_WriteCount++;
                if (g_FLoaded == true) g_Form.IlblWriteCount_Text = g_WriteCount.ToString();
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void IncReadCount()
        {
            try
            {
                g_ReadCount++;
                if (g_FLoaded == true) g_Form.IlblReadCount_Text = g_ReadCount.ToString();
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void IncJogStartCount()
        {
            try
            {
                g_JogStartCount++;
                if (g_FLoaded == true) g_Form.IlblJogStartCount_Text = g_JogStartCount.ToString();
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }

        public static void IncJogStopCount()
        {
            try
            {
                g_JogStopCount++;
                if (g_FLoaded == true) g_Form.IlblJogStopCount_Text = g_JogStopCount.ToString();
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }


        //---------INI FILE FUNCTIONS-----------------------------------------------------------------


        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString
           (string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int WritePrivateProfileString
           (string section, string key, string val, string filePath);

        public static void SaveINI(string filename_)
        {
            try
            {
                // The section is "StageCommands", separate from pStageAdv's "StageAdv", so the
                // same WindowTop and WindowLeft key names do not collide.
                WritePrivateProfileString("StageCommands", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("StageCommands", "WindowLeft", g_WindowLeft.ToString(), filename_);
                WritePrivateProfileString("StageCommands", "WindowHeight", g_WindowHeight.ToString(), filename_);
                WritePrivateProfileString("StageCommands", "WindowWidth", g_WindowWidth.ToString(), filename_);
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
                // A single 50-character buffer is reused for all four reads. A missing key yields
                // the "" default with a count of 0.
                returnedString = new System.Text.StringBuilder(50);

                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageCommands", "WindowTop", "", returnedString, 50, filename_));
                // On a 1080-pixel-high primary screen, Top is checked against 0 to 980.
                g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Setup: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageCommands", "WindowLeft", "", returnedString, 50, filename_));
                g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Setup: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);

                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageCommands", "WindowHeight", "", returnedString, 50, filename_));
                // Height is checked against the full screen height, 0 to 1080 on such a screen,
                // with no 100-pixel margin. Its sixth argument is true, whereas the position
                // checks pass false.
                g_WindowHeight = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Setup: Height", 0, Screen.PrimaryScreen.Bounds.Height, 0, true, true);

                bytesRead = Convert.ToInt32(GetPrivateProfileString("StageCommands", "WindowWidth", "", returnedString, 50, filename_));
                // Width is likewise checked against the full primary-screen width.
                g_WindowWidth = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(returnedString, bytesRead), "Linear Stage Setup: Width", 0, Screen.PrimaryScreen.Bounds.Width, 0, true, true);
        
            }
            catch (Exception eThrown)
            {
                npException.pException.ProcessException(eThrown, true);
            }
        }
    }
}
