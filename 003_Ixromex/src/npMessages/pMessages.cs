/*
 * Keeps the state behind the messages window in static fields shared with the vMessages form: the
 * accumulated message text, the open-on-message flag and the saved window bounds. AddMessageInvoke
 * appends each message to g_MessageList. When g_FLoaded is set, or g_OpenWindow allows it, it then
 * creates or brings up the form and pushes the whole list into its text box, marshalling each step
 * to the owning control's thread. LoadINI fills the flag and bounds from the "Messages" section of
 * an INI file, checking each against the primary screen, and SaveINI writes the same five keys
 * back.
 */
#region Using

using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.nvMessages;

#endregion


namespace Ixromex.npMessages
{
    /// <summary>
    /// Being static, there is one messages-window state per process. Every member is public except
    /// the two INI imports, displayMessageList and OPEN_WINDOW_DEFAULT.
    /// </summary>
    static class pMessages
    {
        #region Constants
        
        /// <summary>
        /// LoadINI uses each of these as the lower limit for the stored size and also passes it as
        /// the fifth argument of CheckInt32Range.
        /// </summary>
        public const int HEIGHT_MIN = 200;
        public const int WIDTH_MIN = 400;
        
        /// <summary>
        /// Passed to CheckBoolean in LoadINI when the OpenWindow key is read.
        /// </summary>
        private const bool OPEN_WINDOW_DEFAULT = true;

        #endregion
        #region Variables

        //Default window values       
        public static bool  g_OpenWindow;
        /// <summary>
        /// LoadINI fills these from the INI file and SaveINI writes them back; they are checked
        /// against primary-screen bounds, so they are screen pixel values.
        /// </summary>
        public static int     g_WindowTop;
        public static int     g_WindowLeft;
        public static int     g_WindowHeight;
        public static int     g_WindowWidth;

        //Local variables
        public static vMessages g_Form;
        /// <summary>
        /// Only read in this class. When true, g_Form is treated as live and is restored and
        /// activated instead of being created and shown.
        /// </summary>
        public static bool      g_FLoaded;
        
        /// <summary>
        /// Holds every message added so far, joined with CRLF. Nothing in this class clears it, so
        /// it keeps growing even while the window is closed, and each display writes the whole
        /// history.
        /// </summary>
        public static string g_MessageList;

        #endregion
        #region Statements

        /// <summary>
        /// Win32 INI reader: copies the value of Key in Section into RetVal, at most Size
        /// characters, and returns the number of characters copied; Default is used when the key is
        /// absent.
        /// </summary>
        [DllImport("kernel32")]
            static extern int GetPrivateProfileString(
                string Section, string Key, string Default,
                StringBuilder RetVal, int Size, string FilePath);
        /// <summary>
        /// Win32 INI writer; SaveINI ignores its return value.
        /// </summary>
        [DllImport("kernel32")]
            static extern int WritePrivateProfileString(
                string section, string key, string val, string filePath);

        #endregion
        #region Methods

        /// <summary>
        /// g_Form is not assigned here and starts null, so the first Showform or auto-opening
        /// AddMessageInvoke creates the form.
        /// </summary>
        static pMessages()
        {
            g_OpenWindow = false;
            g_WindowTop = 0;
            g_WindowLeft = 0;
            g_WindowHeight = 0;
            g_WindowWidth = 0;
            g_FLoaded = false;
            g_MessageList = "";
        }

        //****************************************************************************

        public static void Showform(Form owner_)
        {
            try
            {
                // When not loaded, a new form is created if there is none or the previous one was
                // disposed (a form shown modelessly is disposed when closed). It is then shown
                // owned by owner_, which keeps it in front of that window.
                if (g_FLoaded == false)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vMessages();
                    }
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vMessages();
                    }
                    g_Form.Show(owner_);

                }
                else
                {
                    // Already loaded: restore from minimized or maximized to normal before
                    // activating, so the window is actually visible.
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //***************************************************************************
        //*** Invoke version...appears to be required from events *******************
        //***************************************************************************

        public static void AddMessageInvoke(string text_)
        {
            try
            {
                //Share what was last sent to the messages window
                if (g_MessageList == "")
                {
                    g_MessageList = text_;
                }
                else
                {
                    g_MessageList = g_MessageList + "\r\n" + text_;
                }

                //Does the form exist?
                if (g_FLoaded == false)
                {
                    //Display the window?   
                    if(g_OpenWindow == false)
                    {
                        // With the window not loaded and auto-open off, the message is only kept
                        // in g_MessageList.
                        return;
                    }
                    else
                    {
                        //Get the form if we need it
                        if (g_Form == null)
                        {
                            g_Form = new vMessages();
                        }

                        if (g_Form.IsDisposed)
                        {
                            g_Form = new vMessages();
                        }

                        //Show the form
                        if (uMain.VUi.InvokeRequired)
                        {
                            uMain.VUi.Invoke(new Action(() => g_Form.Show(uMain.VUi)));
                        }
                        else
                        {
                            g_Form.Show(uMain.VUi);
                        }
                    }
                }
                else
                {
                    //Show the form
                    if (g_Form.InvokeRequired)
                    {
                        g_Form.Invoke(new Action(() => g_Form.WindowState = FormWindowState.Normal));
                        g_Form.Invoke(new Action(() => g_Form.Activate()));
                    }
                    else
                    {
                        g_Form.WindowState = FormWindowState.Normal;
                        g_Form.Activate();
                    }
                }

                //Show the text
                if (g_Form == null)
                {
                    return;
                }

                // The whole list, not just text_, is sent every time, so the text box always
                // mirrors g_MessageList.
                if (g_Form.InvokeRequired)
                {
                    g_Form.Invoke(new Action(() => displayMessageList()));
                }
                else
                {
                    displayMessageList();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************

        private static void displayMessageList()
        {
            try
            {
                // Guard only against a missing form; called solely from AddMessageInvoke, which
                // has already marshalled onto the form's thread.
                if (g_Form == null)
                {
                    return;
                }

                // Replaces the text box contents wholesale with the accumulated list.
                g_Form.ItxtMessage_Text = g_MessageList;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //***************************************************************************

        public static void SetIni_vMessages()
        {
            // Pushes the current flag through SetIni_OpenWindow so the form's checkbox matches it.
            SetIni_OpenWindow(g_OpenWindow);
        }

        //****************************************************************************

        public static void SetIni_OpenWindow(bool newOpen_)
        {
            try
            {
                g_OpenWindow = newOpen_;
                // The checkbox is updated only when the form is loaded; otherwise only the static
                // flag changes.
                if (g_FLoaded) { g_Form.IchkOpenWindow_Checked = newOpen_; }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //****************************************************************************

        public static void SaveINI(string filename_)
        {
            try
            {
                // bool.ToString writes "True" or "False". Each key is written by its own call, so
                // the keys are updated independently of one another.
                WritePrivateProfileString("Messages", "OpenWindow", g_OpenWindow.ToString(), filename_);
                WritePrivateProfileString("Messages", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("Messages", "WindowLeft", g_WindowLeft.ToString(), filename_);
                WritePrivateProfileString("Messages", "WindowHeight", g_WindowHeight.ToString(), filename_);
                WritePrivateProfileString("Messages", "WindowWidth", g_WindowWidth.ToString(), filename_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //***************************************************************************

        public static void LoadINI(string filename_)
        {
            StringBuilder SB = null;
            int Ret = 0;

            try
            {
                // One 50-character buffer serves all five reads; its contents are overwritten each
                // time and are passed with the returned count Ret. A missing key yields the empty
                // default and a count of 0.
                SB = new StringBuilder(50);

                //OpenWindow
                Ret = Convert.ToInt32(GetPrivateProfileString("Messages", "OpenWindow", "", SB, 50, filename_));
                g_OpenWindow = uUtility.CheckBoolean(uINI.FormatReturnedString(SB, Ret), "Messages: Display",
                                               OPEN_WINDOW_DEFAULT, true, true);
                //Window Top
                Ret = Convert.ToInt32(GetPrivateProfileString("Messages", "WindowTop", "", SB, 50, filename_));
                // Top is allowed from 0 to primary-screen height minus 100; on a 1080-pixel-high
                // screen that is 0..980. Left below works the same way with width, e.g. 0..1820 on
                // a 1920-pixel-wide screen.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Ret), "Messages: Top",
                                                        0, (Screen.PrimaryScreen.Bounds.Height - 100), 0, false, true);
                //Window Left
                Ret = Convert.ToInt32(GetPrivateProfileString("Messages", "WindowLeft", "", SB, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Ret), "Messages: Left",
                                                        0, (Screen.PrimaryScreen.Bounds.Width - 100), 0, false, true);
                //Window Height
                Ret = Convert.ToInt32(GetPrivateProfileString("Messages", "WindowHeight", "", SB, 50, filename_));
                // Height ranges from HEIGHT_MIN up to the full screen height, e.g. 200..1080.
                // Width below ranges from WIDTH_MIN to full width, e.g. 400..1920. The sixth
                // argument is true here but false for top and left.
                g_WindowHeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Ret), "Messages: Height",
                                                           HEIGHT_MIN, (Screen.PrimaryScreen.Bounds.Height), HEIGHT_MIN, true, true);
                //Window Width
                Ret = Convert.ToInt32(GetPrivateProfileString("Messages", "WindowWidth", "", SB, 50, filename_));
                g_WindowWidth = uUtility.CheckInt32Range(uINI.FormatReturnedString(SB, Ret), "Messages: Width",
                                                           WIDTH_MIN, Screen.PrimaryScreen.Bounds.Width, WIDTH_MIN, true, true);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        #endregion
    }
}
