/*
 * Keeps the photon emission camera settings (command delay, grab buffer count and window position)
 * in static fields. It reads and writes them under the PemSettings section of an INI file through
 * the Win32 private-profile functions, and opens a single settings window. Setters update the
 * static field first and then, when g_FLoaded is true, push the value into g_Form so the window
 * mirrors it. Changing the buffer count can also rebuild the camera's grab buffers, and that
 * change is refused while the camera is grabbing.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Ixromex.npPemSettings
{
    internal static class pPemSettings
    {
        /// <summary>
        /// LoadINI checks this value against COMMAND_DELAY_MIN..COMMAND_DELAY_MAX and passes
        /// COMMAND_DELAY_DEFAULT (0.1) as the fallback.
        /// </summary>
        public static double g_CommandDelay;

        private const double COMMAND_DELAY_MIN = 0;
        private const double COMMAND_DELAY_MAX = 1;   
        private const double COMMAND_DELAY_DEFAULT = 0.1;

        public const int NUM_BUFFERS_MIN = 2;
        public const int NUM_BUFFERS_MAX = 20;
        private const int NUM_BUFFERS_DEFAULT = 10;
        /// <summary>
        /// LoadINI checks this count against 2..20 with 10 as the default. SetIni_NumBuffers
        /// changes it only while no grab is running.
        /// </summary>
        public static int g_NumBuffers;

        public static int g_WindowTop;
        public static int g_WindowLeft;
        /// <summary>
        /// There is one settings window instance. Showform recreates it only when it is null or
        /// disposed, so a closed window is rebuilt on the next call.
        /// </summary>
        public static nvPemSettings.vPemSettings g_Form;
        public static bool g_FLoaded;

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        public static void Showform(Form owner_)
        {
            try
            {
                // When g_FLoaded is false, the window is created if needed and shown with owner_.
                // When it is true, the existing window is restored and brought to the front
                // instead of a second one being opened.
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new nvPemSettings.vPemSettings();
                    }
                    else if (g_Form.IsDisposed)
                    {
                        g_Form = new nvPemSettings.vPemSettings();
                    }

                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }
        
        /// <summary>
        /// Re-applies the current field values through the setters so the open window shows them.
        /// The buffer setter runs with its message suppressed.
        /// </summary>
        public static void SetIni_vPemSettings(bool setCamera_, bool setupCamera_)
        {
            SetIni_CommandDelay(g_CommandDelay);
            SetIni_NumBuffers(g_NumBuffers, setupCamera_, false);
        }

        public static void SetIni_CommandDelay(double commandDelay_)
        {
            try
            {
                g_CommandDelay = commandDelay_;
                if (g_FLoaded)
                {
                    g_Form.InudCommandDelay_Value = (decimal)g_CommandDelay;
                }
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }
        public static void SetIni_NumBuffers(int valTry, bool setupCamera_, bool displayMsg_)
        {
            bool methodError = false;

            try
            {
                // A running grab is using the current buffers, so the new count is rejected and
                // methodError is set. The message is shown only when displayMsg_ asks for it.
                if (nuGenicam.uGenicam.IsCameraPresent_Pem() && nuGenicam.uGenicam.IsGrabbing_Pem())
                {
                    if (displayMsg_)
                    {
                        nuUtility.uUtility.ShowInfoMessage("The number of buffers cannot be set while capturing photon emission images.", "Set Photon Emission Buffer Number");
                    }
                    methodError = true;
                }

                if (!(methodError | nuGenicam.uGenicam.IsGrabbing_Pem()))
                {
                    g_NumBuffers= valTry;
                }
                // The control is written even when valTry was rejected, which resets it to the
                // count still in effect.
                if (g_FLoaded)
                {
                    g_Form.InudNumBuffers_Value = g_NumBuffers;
                }
                    
                // Buffers are rebuilt only when setupCamera_ is set and the camera is present but
                // idle. Old grab buffers are released before the raw buffer is allocated, and the
                // buffer list is built only if a digitizer is allocated.
                if (nuGenicam.uGenicam.IsCameraPresent_Pem() && !nuGenicam.uGenicam.IsGrabbing_Pem() & setupCamera_)
                {
                    nuGenicam.uGenicam.DeallocateImageGrabBuffers_Pem();
                    nuGenicam.uGenicam.AllocateMilRawGrabBuffer_Pem();
                    if (nuGenicam.uGenicam.IsDigitizerAllocated_Pem())
                    {
                        nuGenicam.uGenicam.AllocMilGrabBufferList_Pem();
                    }
                }
                
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }
        
        /// <summary>
        /// Writes the four values as text under PemSettings. The profile API creates the file, the
        /// section or the keys if they do not yet exist.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                //Camera Settings
                WritePrivateProfileString("PemSettings", "CommandDelay", g_CommandDelay.ToString(), filename_);
                WritePrivateProfileString("PemSettings", "NumBuffers", g_NumBuffers.ToString(), filename_);
                WritePrivateProfileString("PemSettings", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("PemSettings", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }
        
        public static void LoadINI(string filename_)
        {
            StringBuilder temp = null;
            int strSize = 0;

            try
            {
                // One 50-character buffer is reused for every key. Each read returns the copied
                // length, which FormatReturnedString uses to cut the text. The empty default means
                // a missing key reaches the range checks as an empty string.
                temp = new StringBuilder(50);

                strSize = Convert.ToInt32(GetPrivateProfileString("PemSettings", "CommandDelay", "", temp, 50, filename_));                
                g_CommandDelay = nuUtility.uUtility.CheckDouble(nuINI.uINI.FormatReturnedString(temp, strSize), "Photon Emission Camera Settings: Command Delay", COMMAND_DELAY_MIN, COMMAND_DELAY_MAX, COMMAND_DELAY_DEFAULT, true, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("PemSettings", "NumBuffers", "", temp, 50, filename_));
                g_NumBuffers = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(temp, strSize), "Photon Emission Camera Settings: Number of Buffers", NUM_BUFFERS_MIN, NUM_BUFFERS_MAX, NUM_BUFFERS_DEFAULT, true, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("PemSettings", "WindowTop", "", temp, 50, filename_));
                // The window position is limited to the primary screen size minus 100 pixels. On a
                // 1920x1080 screen, Top ranges from 0 to 980 and Left from 0 to 1820, with 0 as
                // the default.
                g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(temp, strSize), "Photon Emission Camera Settings: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("PemSettings", "WindowLeft", "", temp, 50, filename_));
                g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(temp, strSize), "Photon Emission Camera Settings: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception e)
            {
                npException.pException.ProcessException(e, true);
            }
        }
    }
}
