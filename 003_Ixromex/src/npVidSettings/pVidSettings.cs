using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using Ixromex.npException;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.nvVidSettings;
using Ixromex.nuGenicam;
using Ixromex.npVidUi;

namespace Ixromex.npVidSettings
{
    static class pVidSettings
    {
        // constants
        // for check box controls on Video Settings form
        private const bool FLIP_HORIZ_DEFAULT = false;
        private const bool FLIP_VERT_DEFAULT = false;
        // offsets for graphics drawing
        public const int GRAPHICS_OFFSET_MIN = -100;
        public const int GRAPHICS_OFFSET_MAX = 100;
        public const int GRAPHICS_OFFSET_DEFAULT = 0;
        // for command delay
        private const double COMMAND_DELAY_MIN = 0;
        private const double COMMAND_DELAY_MAX = 1;
        private const double COMMAND_DELAY_DEFAULT = 0.1;
        // for number of buffers
        public const int NUM_BUFFERS_MIN = 2;
        public const int NUM_BUFFERS_MAX = 20;
        private const int NUM_BUFFERS_DEFAULT = 10;
        // for stop capture checkbox
        private const bool STOP_CAPTURE_DEFAULT = false;

        // public variables
        // graphics related
        public static bool g_FlipHoriz;                                    // flip image horizontally
        public static bool g_FlipVert;                                     // flip image vertically
        public static int g_GraphicsVertOffset;                            // vertical pixel offset for graphics overlay
        public static int g_GraphicsHorizOffset;                           // horizontal pixel offset for graphics overlay
        // video settings
        public static double g_CommandDelay;                               // delay after a command is sent to the camera
        public static int g_NumBuffers;                                    // number of buffers for camera to fill before an event occurs
        // lock in settings
        public static bool g_StopCapture;                                  // flag to stop capture during lock-in test
        // windows position
        public static int g_WindowTop;                                     // Top of video settings window
        public static int g_WindowLeft;                                    // Left of video settings window

        // references to Video Settings form
        public static vVidSettings g_Form;                                 // Video Settings form
        public static bool g_FLoaded;                                      // Video Settings form loaded flag

        // =============
        // Want to save/restore window positions in the INI file
        // DllImport specifically Get/WritePrivateProfileString
        // =============
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        static private extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        static private extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        // =============
        // Show Video Settings form
        // =============
        public static void Showform(Form owner_)
        {
            try
            {
                // if form is closed make a new one
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vVidSettings();
                    }
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vVidSettings();
                    }
                    g_Form.Show(owner_);
                }
                // otherwise bring to front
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
        }

        // =============
        // Set Video Settings form controls from INI file items
        // where setupCamera_ is a flag specifying whether to reallocate the camera buffers
        // =============
        public static void SetIni_vVidSettings(bool setCamera_, bool setupCamera_)
        {
            // for display
            // horizontal flip
            SetIni_FlipHoriz(g_FlipHoriz);
            // vertical flip
            SetIni_FlipVert(g_FlipVert);
            // graphics overlay vertical offset
            SetIni_GraphicsVertOffset(g_GraphicsVertOffset);
            // graphics overlay horizontal offset
            SetIni_GraphicsHorizOffset(g_GraphicsHorizOffset);

            // video settings
            // command delay
            SetIni_CommandDelay(g_CommandDelay);
            // number of buffers
            SetIni_NumBuffers(g_NumBuffers, setupCamera_, false);

            // for lock in test
            SetIni_StopCapture(g_StopCapture);
        }

        /// <summary>
        /// Each setter stores the value first and touches the form only when it is loaded, so the
        /// setting is kept even when no form exists; errors go to ProcessException rather than to
        /// the caller.
        /// </summary>
        public static void SetIni_FlipHoriz(bool newFlipHoriz_)
        {
            try
            {
                g_FlipHoriz = newFlipHoriz_;
                if (g_FLoaded)
                {
                    g_Form.IchkFlipHoriz_Checked = newFlipHoriz_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_FlipVert(bool newFlipVert_)
        {
            try
            {
                g_FlipVert = newFlipVert_;
                if (g_FLoaded)
                {
                    g_Form.IchkFlipVert_Checked = newFlipVert_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_GraphicsVertOffset(int newOffset_)
        {
            try
            {
                g_GraphicsVertOffset = newOffset_;
                if (g_FLoaded)
                {
                    g_Form.InudGraphicsVertOffset_Value = Convert.ToDecimal(newOffset_);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_GraphicsHorizOffset(int newOffset_)
        {
            try
            {
                g_GraphicsHorizOffset = newOffset_;
                if (g_FLoaded)
                {
                    g_Form.InudGraphicsHorizOffset_Value = Convert.ToDecimal(newOffset_);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_CommandDelay(double commandDelay_)
        {
            try
            {
                g_CommandDelay = commandDelay_;
                if (g_FLoaded)
                {
                    g_Form.InudCommandDelay_Value = Convert.ToDecimal(g_CommandDelay);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // =============
        // set camera number of buffers
        // =============
        public static void SetIni_NumBuffers(int valTry, bool setupCamera_, bool displayMsg_)
        {
            bool flag = false;
            try
            {
                // cannot change number of buffers while capturing images
                if (pVidUi.g_FLoaded && uGenicam.IsCameraPresent_Vid() && uGenicam.IsGrabbing_Vid())
                {
                    if (displayMsg_)
                    {
                        uUtility.ShowInfoMessage("The number of buffers cannot be set while capturing video images.", "Set Video Camera Number of Buffers");
                    }
                    flag = true;
                }
                // if can change, set new value
                if (!flag && !uGenicam.IsGrabbing_Vid())
                {
                    g_NumBuffers = valTry;
                }
                // set the control display on video settings form, if loaded
                if (g_FLoaded)
                {
                    g_Form.InudNumBuffers_Value = Convert.ToDecimal(g_NumBuffers);
                }
                // change allocated buffers if camera is present
                if (pVidUi.g_FLoaded && uGenicam.IsCameraPresent_Vid() && !uGenicam.IsGrabbing_Vid() && setupCamera_)
                {
                    // free current buffers
                    uGenicam.DeallocateImageGrabBuffers_Vid();
                    // make new raw buffers
                    uGenicam.AllocateMilRawGrabBuffer_Vid();
                    // if allocated, make buffer list
                    if (uGenicam.IsDigitizerAllocated_Vid())
                    {
                        uGenicam.AllocMilGrabBufferList_Vid();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_StopCapture(bool newVal_)
        {
            try
            {
                g_StopCapture = newVal_;
                if (g_FLoaded)
                {
                    g_Form.IchkStopCapture_Checked = newVal_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // =============
        // save the video settings
        // to the ini file specified by filename_
        // =============
        public static void SaveINI(string filename_)
        {
            try
            {
                //graphics related
                WritePrivateProfileString("VidSettings", "FlipHoriz", g_FlipHoriz.ToString(), filename_);
                WritePrivateProfileString("VidSettings", "FlipVert", g_FlipVert.ToString(), filename_);
                WritePrivateProfileString("VidSettings", "GraphicsVertOffset", g_GraphicsVertOffset.ToString(), filename_);
                WritePrivateProfileString("VidSettings", "GraphicsHorizOffset", g_GraphicsHorizOffset.ToString(), filename_);
                //video settings
                WritePrivateProfileString("VidSettings", "CommandDelay", g_CommandDelay.ToString(), filename_);
                WritePrivateProfileString("VidSettings", "NumBuffers", g_NumBuffers.ToString(), filename_);
                // lock-in test
                WritePrivateProfileString("VidSettings", "StopCapture", g_StopCapture.ToString(), filename_);
                // window positions
                WritePrivateProfileString("VidSettings", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("VidSettings", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // =============
        // load the video settings with values from the ini file
        // =============
        public static void LoadINI(string filename_)
        {
            StringBuilder strTemp = null;
            int intLength = 0;
            try
            {
                // One 50-character buffer is reused for every key; intLength, the count of
                // characters copied, is passed on with it so text left by a longer earlier value
                // is not read back.
                strTemp = new StringBuilder(50);

                // graphics related
                // flip event display horizontally
                intLength = Convert.ToInt32(GetPrivateProfileString("VidSettings", "FlipHoriz", "", strTemp, 50, filename_));
                g_FlipHoriz = uUtility.CheckBoolean(uINI.FormatReturnedString(strTemp, intLength), "Video Settings: Flip Image Horizontally", FLIP_HORIZ_DEFAULT, true, true);
                // flip event display vertically
                intLength = Convert.ToInt32(GetPrivateProfileString("VidSettings", "FlipVert", "", strTemp, 50, filename_));
                g_FlipVert = uUtility.CheckBoolean(uINI.FormatReturnedString(strTemp, intLength), "Video Settings: Flip Image Vertically", FLIP_VERT_DEFAULT, true, true);
                // graphics overlay vertical and horizontal offsets
                intLength = Convert.ToInt32(GetPrivateProfileString("VidSettings", "GraphicsVertOffset", "", strTemp, 50, filename_));
                // Offsets outside -100..100 are replaced by 0.
                g_GraphicsVertOffset = uUtility.CheckInt32Range(uINI.FormatReturnedString(strTemp, intLength), "VideoSettings: Graphics Vertical Pixel Offset", GRAPHICS_OFFSET_MIN, GRAPHICS_OFFSET_MAX, GRAPHICS_OFFSET_DEFAULT, true, true);
                intLength = Convert.ToInt32(GetPrivateProfileString("VidSettings", "GraphicsHorizOffset", "", strTemp, 50, filename_));
                g_GraphicsHorizOffset = uUtility.CheckInt32Range(uINI.FormatReturnedString(strTemp, intLength), "VideoSettings: Graphics Horizontal Pixel Offset", GRAPHICS_OFFSET_MIN, GRAPHICS_OFFSET_MAX, GRAPHICS_OFFSET_DEFAULT, true, true);

                // video settings
                // camera control delay
                intLength = Convert.ToInt32(GetPrivateProfileString("VidSettings", "CommandDelay", "", strTemp, 50, filename_));
                // The command delay must lie in 0..1, with 0.1 used for a missing or bad value.
                g_CommandDelay = uUtility.CheckDouble(uINI.FormatReturnedString(strTemp, intLength), "Video Settings: Command Delay", COMMAND_DELAY_MIN, COMMAND_DELAY_MAX, COMMAND_DELAY_DEFAULT, true, true);
                // number of buffers to acquire
                intLength = Convert.ToInt32(GetPrivateProfileString("VidSettings", "NumBuffers", "", strTemp, 50, filename_));
                // The buffer count must lie in 2..20, default 10; loading only stores it and does
                // not rebuild camera buffers.
                g_NumBuffers = uUtility.CheckInt32Range(uINI.FormatReturnedString(strTemp, intLength), "Video Settings: Number of Buffers", NUM_BUFFERS_MIN, NUM_BUFFERS_MAX, NUM_BUFFERS_DEFAULT, true, true);

                // get lock-in settings
                // stop capturing during lock-in test
                intLength = Convert.ToInt32(GetPrivateProfileString("VidSettings", "StopCapture", "", strTemp, 50, filename_));
                g_StopCapture = uUtility.CheckBoolean(uINI.FormatReturnedString(strTemp, intLength), "Video Settings: Stop Capturing During Lock-In Test", STOP_CAPTURE_DEFAULT, true, true);

                // check window positions
                intLength = Convert.ToInt32(GetPrivateProfileString("VidSettings", "WindowTop", "", strTemp, 50, filename_));
                // The window-position limits reuse GRAPHICS_OFFSET_MAX (100) as a margin, so on a
                // 1080-pixel-high primary screen Top must lie in 0..980; changing the overlay
                // limit also moves this bound.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(strTemp, intLength), "Video Settings: Top", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - GRAPHICS_OFFSET_MAX, 0, false, true);
                intLength = Convert.ToInt32(GetPrivateProfileString("VidSettings", "WindowLeft", "", strTemp, 50, filename_));
                // Same margin for Left: on a 1920-pixel-wide primary screen Left must lie in
                // 0..1820, and values outside fall back to 0.
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(strTemp, intLength), "Video Settings: Left", 0, System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - GRAPHICS_OFFSET_MAX, 0, false, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
