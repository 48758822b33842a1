/*
 * Keeps the line profile window's settings and its shared MIL analysis buffers as static state,
 * and moves the settings between an INI file, these fields and the open form. LoadINI reads the
 * "LineProfile" section with range checks, and SaveINI writes the same keys back. The SetIni_
 * setters store a value and copy it into the form's controls only while g_FLoaded is true, so
 * SetIni_vLineProfile can push stored values into a form opened later. AllocateMilBuffers and
 * FreeMilBuffers create and release the graphics list and 16-bit image held in the two task
 * fields. Exceptions are handed to pException.ProcessException rather than thrown to callers.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices; 

using Matrox.MatroxImagingLibrary;

using Ixromex.nuCal;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.npException;


using Ixromex.nvLineProf;


namespace Ixromex.npLineProf
{
    /// <summary>
    /// Never instantiated: all state lives in the static g_ fields below and is shared by every
    /// caller.
    /// </summary>
    static class pLineProf
    {
        /// <summary>
        /// LoadINI passes these as the lower bound and the default for the saved window height and
        /// width.
        /// </summary>
        public const int HEIGHT_MIN = 360;
        public const int WIDTH_MIN = 480;

        /// <summary>
        /// Default passed to CheckInt32Range for the Region key in LoadINI.
        /// </summary>
        private const int REGION_DEFAULT = 0;
        private const uUtility.E_UpdateRate UPDATE_RATE_DEFAULT = uUtility.E_UpdateRate.max;  // default update rate

        private const double PIXEL_SIZE_MIN = 0.001;
        private const double PIXEL_SIZE_MAX = 1000.0;
        private const double PIXEL_SIZE_DEFAULT = 20.0;


        //----
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default,
                                                 StringBuilder RetVal, int Size, string FilePath);

        //----
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key,
                                                 string val, string filePath);
        //----


        //----  line profile constants ----
        public enum E_Cursor : int
        {
            cursor1 = 0,
            cursor2 = 1,
        }



        //----  line profile variables ----
        public static int g_Region = REGION_DEFAULT;
        /// <summary>
        /// Starts at onePerSec, the same default LoadINI uses for the UpdateRate key.
        /// </summary>
        public static uUtility.E_UpdateRate g_UpdateRate = uUtility.E_UpdateRate.onePerSec;

        /// <summary>
        /// Window position and size are saved to and loaded from the INI file; they stay 0 until
        /// LoadINI runs, and LoadINI checks them against the primary screen's bounds.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        public static int g_WindowHeight = 0;
        public static int g_WindowWidth = 0;

        /// <summary>
        /// The single form instance; it may be null or disposed, and Showform replaces it in either
        /// case.
        /// </summary>
        public static vLineProf g_Form;
        /// <summary>
        /// Every write to g_Form in this class is guarded by this flag, and it is never set here,
        /// so it must be true only while g_Form exists and is not disposed.
        /// </summary>
        public static bool g_FLoaded = false;

        /// <summary>
        /// Written by Set_FreezeUpdates and mirrored into the form's freeze button whenever the
        /// form is loaded.
        /// </summary>
        public static bool g_FreezeUpdates = false;
        public static E_Cursor g_MoveCursor = E_Cursor.cursor1;

        public static string g_ExportDir = "";
        public static string g_ExportTempsDir = "";


        //----  analysis variables ----
        public static MIL_ID g_glSglReg_task = MIL.M_NULL;  // single region graphics list
        /// <summary>
        /// Sized from the calibrated image size at allocation time; MIL.M_NULL means not yet
        /// allocated, which FreeMilBuffers checks.
        /// </summary>
        public static MIL_ID g_milDspImgU16_task = MIL.M_NULL;  // 16-bit data for analysis
      
        


        //----  form routines   -----

        /*
         *  Load and display line profile form
         */    
        public static void Showform(Form owner_)
        {
            // A new form is created when none exists or the old one is disposed, since a disposed
            // form cannot be shown again. The null test has to come first because reading
            // IsDisposed on a null reference would throw. If g_FLoaded is already true, the
            // existing window is restored to normal size and activated instead of opening a second
            // copy.
            try
            {
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vLineProf();
                    }
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vLineProf();
                    }

                    // Modeless show with owner_ as owner, so the window stays in front of the
                    // owner and is minimized and closed along with it.
                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }

            }
            catch (Exception er)
            {
                pException.ProcessException(er);
            }
        }


        //----  analysis routines   ------

        /*
         *  Allocate MIL graphics and image buffers
         */    
        public static void AllocateMilBuffers()
        {
            // The image buffer takes uCal.g_ImageSizeX and g_ImageSizeY as they are at the moment
            // of the call, so this must run after those sizes are set. M_IMAGE + M_PROC allocates
            // it as an image that MIL processing functions can use.
            try
            {
                // graphics lists
                MIL.MgraAllocList(uMil.g_milSystem, MIL.M_UNIQUE_ID, ref g_glSglReg_task);

                // 16-bit image buffer for analysis
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref g_milDspImgU16_task);
            }
            catch (Exception er)
            {
                pException.ProcessException(er);
            }
        }

        /*
         *  Free MIL graphics and image buffers
         */    
        public static void FreeMilBuffers()
        {
            // Each handle is freed only when it is not M_NULL, so a buffer whose allocation never
            // assigned a handle is skipped.
            try
            {
                // mil graphics
                if (g_glSglReg_task != MIL.M_NULL)
                {
                    MIL.MgraFree(g_glSglReg_task);
                }

                // displayed image for analysis
                if (g_milDspImgU16_task != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milDspImgU16_task);
                }
            }
            catch (Exception er)
            {
                pException.ProcessException(er);
            }
        }

        /*
         *  Set Freeze Updates check box and state
         */    
        public static void Set_FreezeUpdates(bool freeze_)
        {
            try
            {
                // Stored even when the form is not loaded, so the value is kept until the form is
                // opened.
                g_FreezeUpdates = freeze_;
                if (g_FLoaded)
                {
                    g_Form.IbtnFreezeUpdates_Checked = g_FreezeUpdates;
                }
            }
            catch (Exception er)
            {
                pException.ProcessException(er); 
            }
        }



        //-- ini stuff --

        /*
         *  Sets values from user preferences in the VLineProfile form
         */    
        public static void SetIni_vLineProfile()
        {
            // vline profile
            SetIni_Region(g_Region);
            // Reapplies the current globals through the setters so the form's combo boxes match
            // them. This has a visible effect only when g_FLoaded is true.
            SetIni_UpdateRate(g_UpdateRate);
        }

        public static void SetIni_Region(int newReg_)
        {
            try
            {
                g_Region = newReg_;
                if (g_FLoaded)
                {
                    // The region number is used directly as the combo box index, so the combo
                    // items must be in region order 0..MAX_REGIONS-1, the range LoadINI enforces.
                    g_Form.IcboRegion_SelectedIndex = g_Region; 
                }
            }
            catch (Exception er)
            {
                pException.ProcessException(er);
            }
        }

        public static void SetIni_UpdateRate(uUtility.E_UpdateRate newRate_)
        {
            try
            {
                g_UpdateRate = newRate_;
                if (g_FLoaded)
                {
                    // The enum value is used as the combo index, so the combo items must follow
                    // E_UpdateRate order.
                    g_Form.IcboUpdateRate_SelectedIndex = (int)g_UpdateRate;
                }
            }
            catch (Exception er)
            {
                pException.ProcessException(er);
            }
        }


        /*
         *  Save global variables to an INI file
         */    
        public static void SaveINI(string filename_)
        {
            try
            {
                // line prof
                WritePrivateProfileString("LineProfile", "Region", g_Region.ToString(), filename_);
                // The "d" format writes the enum's numeric value rather than its name, which is
                // what LoadINI parses back as an integer.
                WritePrivateProfileString("LineProfile", "UpdateRate", g_UpdateRate.ToString("d"), filename_);
                WritePrivateProfileString("LineProfile", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("LineProfile", "WindowLeft", g_WindowLeft.ToString(), filename_);
                WritePrivateProfileString("LineProfile", "WindowHeight", g_WindowHeight.ToString(), filename_);
                WritePrivateProfileString("LineProfile", "WindowWidth", g_WindowWidth.ToString(), filename_);
            }
            catch (Exception er)
            {
                pException.ProcessException(er);
            }
        }


        /*
         *	Load global variables from an INI file
         */    
        public static void LoadINI(string filename_)
        {
            StringBuilder RetVal = null;
            int retSize = 0;

            try
            {
                // One 50-character buffer is reused for every key and overwritten by each read.
                // retSize, the number of characters copied without the terminating null, tells
                // FormatReturnedString how much of it is current. A missing key returns the ""
                // default, so retSize is 0.
                RetVal = new StringBuilder(50);

                // line prof
                retSize = Convert.ToInt32(GetPrivateProfileString("LineProfile", "Region", "", RetVal, 50, filename_));
                // Checked against 0..MAX_REGIONS-1, with REGION_DEFAULT (0) as the default.
                g_Region = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Line Profile Region", 0, nuGraphics.uGraphics.MAX_REGIONS - 1, REGION_DEFAULT, true); 

                retSize = Convert.ToInt32(GetPrivateProfileString("LineProfile", "UpdateRate", "", RetVal, 50, filename_));
                // The upper bound is max - 1, so the max member itself is outside the accepted
                // range; the default is onePerSec.
                g_UpdateRate = (uUtility.E_UpdateRate)uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Line Profile Plot Update Rate", 0, (int)uUtility.E_UpdateRate.max - 1, (int)uUtility.E_UpdateRate.onePerSec, true);

                retSize = Convert.ToInt32(GetPrivateProfileString("LineProfile", "WindowTop", "", RetVal, 50, filename_));
                // Top is checked against 0..(primary screen height - 100), for example 0..980 on a
                // 1080-pixel-high screen. Left uses the screen width the same way, for example
                // 0..1820 on a 1920-pixel-wide screen.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Line Profile: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false);

                retSize = Convert.ToInt32(GetPrivateProfileString("LineProfile", "WindowLeft", "", RetVal, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Line Profile: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false);

                retSize = Convert.ToInt32(GetPrivateProfileString("LineProfile", "WindowHeight", "", RetVal, 50, filename_));
                // Height is checked against HEIGHT_MIN..screen height, for example 360..1080.
                // Width works the same way with WIDTH_MIN, so on a 1920-pixel-wide screen a saved
                // width of 300 is outside 480..1920.
                g_WindowHeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Line Profile: Height", HEIGHT_MIN, Screen.PrimaryScreen.Bounds.Height, HEIGHT_MIN, true);

                retSize = Convert.ToInt32(GetPrivateProfileString("LineProfile", "WindowWidth", "", RetVal, 50, filename_));
                g_WindowWidth = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Line Profile: Width", WIDTH_MIN, Screen.PrimaryScreen.Bounds.Width, WIDTH_MIN, true);
            }
            catch (Exception er)
            {
                pException.ProcessException(er); 
            }
        }
    } // pLineProf
}/* pLineProf  namespace */
