/*
 * Manages the single test code window and keeps its screen position in an INI file under the
 * TestCode section. Showform creates, shows or re-activates the shared vTestCode form in g_Form
 * depending on g_FLoaded, and SaveINI and LoadINI write and read g_WindowTop and g_WindowLeft.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Ixromex.npException;
using System.Runtime.InteropServices;
using Ixromex.nvTestCode;
using Ixromex.nuGraphics;

namespace Ixromex.npTestCode
{
    #region Class pTestCode
    internal static class pTestCode
    {
        #region Attributes
        /// <summary>
        /// Position values saved by SaveINI and set by LoadINI, bounded there by 0 and the primary
        /// screen size minus 100.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        public static vTestCode g_Form;
        /// <summary>
        /// When true, Showform restores and activates the existing form instead of creating and
        /// showing one.
        /// </summary>
        public static bool g_FLoaded = false;
        #endregion

        #region INI File
        #region VC++ IMPORT DLL METHOD
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        #endregion

        #region static System.String
        public const string s_HeaderInfo = "TestCode";
        #endregion
        #endregion

        #region Constructor(s) & Destructor(s)
        #endregion


        #region Functions

        #region ShowForm
        public static void Showform(Form owner_)
        {
            try
            {
                if (!g_FLoaded)
                {
                    // Null is tested before IsDisposed so the property is never read through a
                    // null reference; a closed modeless form is disposed and is replaced by a new
                    // instance.
                    if (g_Form == null) { g_Form = new vTestCode(); }
                    if (g_Form.IsDisposed) { g_Form = new vTestCode(); }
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
                // Failures such as activating a null g_Form go to ProcessException instead of the
                // caller.
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region INI

        #region SetIni_vTestCode
        public static void SetIni_vTestCode()
        {
        }
        #endregion

        #region SaveINI
        public static void SaveINI(string filename_)
        {
            try
            {
                // Both values are stored as decimal text under s_HeaderInfo.
                WritePrivateProfileString(s_HeaderInfo, "WindowTop", (g_WindowTop).ToString(), filename_);
                WritePrivateProfileString(s_HeaderInfo, "WindowLeft", (g_WindowLeft).ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region LoadINI

        public static void LoadINI(string filename_)
        {
            System.Text.StringBuilder lReturnedString = null;
            int lReturnedStringLength = 0;
            try
            {
                lReturnedString = new System.Text.StringBuilder(50);
                // The returned character count, 0 for a missing key, goes with the buffer to
                // FormatReturnedString so only the copied part is used.
                lReturnedStringLength = Convert.ToInt32(GetPrivateProfileString(s_HeaderInfo, "WindowTop", "", lReturnedString, 50, filename_));
                // On a screen 1080 pixels high the upper bound passed to CheckInt32Range is 980.
                g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(lReturnedString, lReturnedStringLength), "Test Code: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                lReturnedStringLength = Convert.ToInt32(GetPrivateProfileString(s_HeaderInfo, "WindowLeft", "", lReturnedString, 50, filename_));
                g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(lReturnedString, lReturnedStringLength), "Test Code: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }

        }
        #endregion
        #endregion
        #endregion
    }
    #endregion
}
