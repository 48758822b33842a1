using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using Matrox.MatroxImagingLibrary;

using Ixromex.nuUtility;
using Ixromex.nuMil;
using Ixromex.nuImage;
using Ixromex.nuCal;
using Ixromex.nuINI;
using Ixromex.npException;
using Ixromex.npMean;
using Ixromex.nvMean;

////////////////////////////////////////////////////////////////
// This module calculates and displays the mean of U16 images.
////////////////////////////////////////////////////////////////

namespace Ixromex.npMean
{
    /// <summary>
    /// Static holder of the mean-image state: a 32-bit unsigned sum buffer, the count of images
    /// added to it, and the saved window position. All callers share one accumulator, so Reset must
    /// run before a new averaging run.
    /// </summary>
    static class pMean
    {
        // thermal image location
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;

        // Form handle for this vForm
        public static vMean g_Form = null;

        // Load flag set true each time command is loaded.
        public static bool g_FLoaded = false;

        // public globals
        public static bool g_MeanEnable = false; // enable mean calculations
        public static bool g_ShowRealTime = false;
        public static int g_NumImages = 0;

        // private globals
        private static MIL_ID p_milSumU32 = MIL.M_NULL;  // accumulator buffer

        ///////////////////////////////////////////////
        // Imports for reading and writing ini files.
        ///////////////////////////////////////////////
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        ///////////////////////////////////////////////
        // This displays the Mean Form.
        ///////////////////////////////////////////////
        public static void Showform(Form owner_)
        {
            try
            {
                // g_FLoaded is set elsewhere while the form is open. When it is set, the existing
                // window is restored and focused instead of opening a second one.
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vMean();
                    }

                    // A closed form stays referenced but disposed, so it has to be rebuilt before
                    // Show.
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vMean();
                    }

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
                pException.ProcessException(ex, true);
            }
            return;
        }

        ///////////////////////////////////////////////
        // This allocates the MIL buffer we need.
        // Call uMil::AllocateMilBuffers() first so we
        // know we have a valid MIL system buffer.
        ///////////////////////////////////////////////
        public static void AllocateMilBuffers() 
        {
            try
            {
                // The sum is 32-bit unsigned while frames are U16, so at least 65537 full-scale
                // frames fit before a pixel can overflow. Must be called after the MIL system
                // exists and after uCal image sizes are set, since the buffer takes those
                // dimensions.
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 32 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milSumU32); 
            }
            catch(Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            return;
        }

        ///////////////////////////////////////////////
        // This frees the MIL buffer we need.
        ///////////////////////////////////////////////
        public static void FreeMilBuffers()
        {
            try
            {
                // Guards against freeing a buffer that was never allocated. The handle is not set
                // back to M_NULL here, so a second call would pass the check again.
                if (p_milSumU32 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milSumU32);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            return;
        }

        ////////////////////////////////////////////////////////
        // This sums the last captured image into p_milSumU32.
        // No blanking applied to avoid additional overhead.
        // The average image is displayed if asked.
        ////////////////////////////////////////////////////////
        public static void AddCapturedImageAndCalcMeanImage(bool showRealTime_, int numImages_)
        {
            try
            {
                // Sum the new captured image into p_milSumU32.
                // No blanking applied to make this process as fast as possible.

                MIL.MimArith(p_milSumU32, uCal.g_milPostFlipU16, p_milSumU32, 8192L);

                // count the number of images we've averaged.

                g_NumImages++;

                // calc and display averaged image.

                if (showRealTime_ && (numImages_ > 0))
                {
                    // p_milSumU32 = 32U bit buffer.

                    MIL.MimArith(p_milSumU32, g_NumImages, uImage.g_milCaptureU16, 1073774849L);
                }

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            return;
        }


        ////////////////////////////////////////////////////
        // This displays the mean image once we have
        // finished capturing the requested number of images.
        ////////////////////////////////////////////////////
        public static void CalcAndDisplayMeanImage()
        {
            try
            {
                // p_milSumU32 = 32U bit buffer.

                MIL.MimArith(p_milSumU32, g_NumImages, uImage.g_milAbsU16, 1073774849L);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            return;
        }

        ////////////////////////////////////////////////////
        // This clears the global buffers within this
        // module.
        ////////////////////////////////////////////////////
        public static void Reset()
        {
            try
            {
                // zero out our global buffer.

                MIL.MbufClear(p_milSumU32, 0.0);   // clear our "sum" accumulator

                // reset the globals

                g_NumImages = 0;

                // if we have a valid handle

                if (g_FLoaded)
                {
                    // write to textBoxes
                    g_Form.DisplayImageCount();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            return;
        }

        ///////////////////////////////////////////////
        // This sets which information will be written
        // from memory to file when vMean is
        // closed.
        //////////////////////////////////////////////
        public static void SetIni_vMean()
        {
        }

        ///////////////////////////////////////////////
        // This saves the current user options (which
        // includes the form screen position) to the
        // indicated ini file.
        ///////////////////////////////////////////////
        public static void SaveINI(string filename_)
        {
            try
            {
                // The return values of these writes are ignored. A write failure raises no
                // exception, so the catch does not see it.
                WritePrivateProfileString("ThermalAverage", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("ThermalAverage", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            return;
        }

        ///////////////////////////////////////////////////////////
        // This loads user options (which include the form screen
        // position) from the indicated ini file.
        ///////////////////////////////////////////////////////////
        public static void LoadINI(string filename_)
        {
            System.Text.StringBuilder sb = default(System.Text.StringBuilder);
            int tmpInt32 = 0;

            try
            {
                // define the string builder

                sb = new System.Text.StringBuilder(50);

                // ThermalAverage: WindowTop

                tmpInt32 = Convert.ToInt32(GetPrivateProfileString("ThermalAverage", "WindowTop", "", sb, 50, filename_));
                // Clamps the top to 0 through screen height minus 100, so at least about 100
                // pixels of the window stay on the primary screen. A missing key reads as empty
                // and falls back to 0.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, tmpInt32), "Thermal Image Average: Top", 0, (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 100), 0, false, true);

                // ThermalAverage: WindowLeft

                tmpInt32 = Convert.ToInt32(GetPrivateProfileString("ThermalAverage", "WindowLeft", "", sb, 50, filename_));
                // Same rule for left, using the primary screen width.
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, tmpInt32), "Thermal Image Average: Left", 0, (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 100), 0, false, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            return;
        }

    }
}
