/*
 * Manages main-window display settings: whether the image is shown at normal 640x480 or a larger
 * size chosen by camera core and screen height, and which side panels are expanded.
 * SetIni_LargeImageSize switches the display size, rescales the MIL zoom so the image keeps its
 * apparent size relative to the display, and repositions open Thermoscreen child forms. The panel
 * flags and the size flag are saved to and loaded from the UI section of an INI file, and
 * SetIni_vUi reapplies the loaded size flag.
 */
using System;
using System.Runtime.InteropServices; //DllImport
using System.Text; //StringBuilder
using Ixromex.npException;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Matrox.MatroxImagingLibrary;
using System.Windows.Forms;
using Ixromex.nuDisplay;
using Ixromex.nuMil;  //MIL functions
using Ixromex.nuPalette;
using Ixromex.nvVidUi;
using Ixromex.npTsSkin;
using Ixromex.npTsReview;
using Ixromex.npTsViol;
using Ixromex.npLicense;
using Ixromex.npTsHist;
using Ixromex.nuCom;
using Ixromex.nuCal;

namespace Ixromex.npUi
{

    //Contains all non-user-interface methods for user interface
    internal static class pUi
    {

        #region Private Constants

        private const bool LARGE_IMAGE_SIZE = false;

        #endregion

        #region Public Fields

        /// <summary>
        /// Starts from the constant false and is replaced by LoadINI_Panel or
        /// SetIni_LargeImageSize.
        /// </summary>
        public static bool g_LargeImageSize = LARGE_IMAGE_SIZE;

        //panels keep track of whether they are open
        public static bool g_PalettePanelExpanded = false;
        /// <summary>
        /// Expansion flags saved and restored by SaveINI_Panel and LoadINI_Panel.
        /// </summary>
        public static bool g_ZoomPanelExpanded = false;
        public static bool g_OverlayPanelExpanded = false;
        public static bool g_SubtractPanelExpanded = false;
        public static bool g_SequencePanelExpanded = false;
        public static bool g_RegionPanelExpanded = false;

        //for images and settings
        public static bool g_FormShown = false;
        /// <summary>
        /// Set by the main form; when false, SetIni_LargeImageSize changes only the stored sizes
        /// and skips relayout.
        /// </summary>
        public static string g_SaveSettingsDir = "";
        public static string g_OpenSettingsFilename = "";
        public static string g_OpenSettingsOldFilename = "";
        public static string g_ExportScreenshotDir = ""; //for exporting screenshots

        //for vidUI
        public static bool g_MoveTogether = false;

        #endregion

        #region Public Methods and Functions

        /// <summary>
        /// Win32 INI access; GetPrivateProfileString returns the count of characters copied into
        /// the buffer.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Applies whatever size flag g_LargeImageSize currently holds, such as a value just loaded
        /// by LoadINI_Panel.
        /// </summary>
        public static void SetIni_vUi()
        {
            try
            {
                SetIni_LargeImageSize(g_LargeImageSize);
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
        }

        /// <summary>
        /// Sets g_LargeImageSize to large_, picks the new display size, and if the main form is
        /// shown and the width changed, rebuilds the layout and rescales the zoom.
        /// </summary>
        public static void SetIni_LargeImageSize(bool large_)
        {
            double oldimagezoom = 0;
            int oldimagesize = 0;

            try
            {
                //get the current zoom so we can keep it the same
                if (uDisplay.g_milDisplay != MIL.M_NULL && uMil.g_milApplication != MIL.M_NULL)
                {
                    // The current zoom is queried only when both the MIL display and application
                    // exist; otherwise a zoom of 1 is assumed.
                    MIL.MdispInquire(uDisplay.g_milDisplay, MIL.M_ZOOM_FACTOR_X, ref oldimagezoom);
                }
                else
                {
                    oldimagezoom = 1;
                }

                //get the current image size
                if (uDisplay.g_DisplayWidth > 0)
                {
                    // A width of 0 or less means no size has been set yet, so 640 is used as the
                    // previous width.
                    oldimagesize = uDisplay.g_DisplayWidth;
                }
                else
                {
                    oldimagesize = 640;
                }

                //get the new display size
                g_LargeImageSize = large_;
                if (g_LargeImageSize == true)
                {
                    // Large size depends on the camera core: the listed machine-vision cores get
                    // 1280x960, FLIR Tau picks by screen height, and any other core keeps the
                    // current display size.
                    switch (uCal.g_Core)
                    {
                        case uCal.E_Core.BLACKFLY_0_3MP:
                        case uCal.E_Core.BLACKFLY_1_3MP:
                        case uCal.E_Core.BLACKFLY_1_2MP:
                        case uCal.E_Core.BLACKFLY_2_5MP:
                        case uCal.E_Core.BLACKFLY_2_5MP_H:
                        case uCal.E_Core.BLACKFLY_5_0MP:
                        case uCal.E_Core.GENICAM_CAM:
                            uDisplay.g_DisplayWidth = 1280;
                            uDisplay.g_DisplayHeight = 960;
                            break;
                        case uCal.E_Core.FLIR_TAU: //FLIR cores
                            // A working area at least 1080 pixels tall fits 1280x960; smaller
                            // screens get 960x720.
                            if (Screen.PrimaryScreen.WorkingArea.Height >= 1080) //1080p
                            {
                                uDisplay.g_DisplayWidth = 1280;
                                uDisplay.g_DisplayHeight = 960;
                            }
                            else //720p
                            {
                                uDisplay.g_DisplayWidth = 960;
                                uDisplay.g_DisplayHeight = 720;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    uDisplay.g_DisplayWidth = 640;
                    uDisplay.g_DisplayHeight = 480;
                }

                //now make all adjustments
                if (g_FormShown == true && uDisplay.g_DisplayWidth != oldimagesize)
                {
                    // Panels and form are resized before zooming so the zoom applies to the new
                    // display area.
                    uMain.VUi.SetupMainPanels();
                    uMain.VUi.ResizeForm();
                    // The double cast avoids integer division: going from 640 at zoom 1.0 to 960
                    // gives 960 / 640 * 1.0 = 1.5, where integer division would give 1.
                    uDisplay.ZoomDisplay((double)uDisplay.g_DisplayWidth / oldimagesize * oldimagezoom);
                    uPalette.DrawPaletteBar();
                }
                // Menu check mark follows the flag even when no resize happened.
                uMain.VUi.ImnuLargeImageSize_Checked = g_LargeImageSize;
                if (npLicense.pLicense.g_Thermoscreen == true)
                {
                    //also reset child form positions/size
                    if (npVidUi.pVidUi.g_FLoaded == true)
                    {
                        // The video form and the Thermoscreen UI form are handled as alternatives,
                        // so only one is repositioned; the review and violation forms are checked
                        // independently.
                        npVidUi.pVidUi.g_Form.SetFormLocation();
                        npVidUi.pVidUi.g_Form.ResizeForm();
                    }
                    else if (npTsUi.pTsUi.g_FLoaded == true)
                    {
                        npTsUi.pTsUi.g_Form.SetFormLocation();
                    }
                    if (npTsReview.pTsReview.g_FLoaded == true)
                    {
                        npTsReview.pTsReview.g_Form.SetFormLocation();
                    }
                    if (npTsViol.pTsViol.g_FLoaded == true)
                    {
                        npTsViol.pTsViol.g_Form.SetFormLocation();
                    }
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
        }
        /// <summary>
        /// Stores the size flag and the six panel flags as True or False strings; the palette
        /// panel's flag uses the key SliderPanelExpanded.
        /// </summary>
        public static void SaveINI_Panel(string filename_)
        {
            try
            {
                //UI
                WritePrivateProfileString("UI", "LargeImageSize", g_LargeImageSize.ToString(), filename_);
                WritePrivateProfileString("UI", "SliderPanelExpanded", g_PalettePanelExpanded.ToString(), filename_);
                WritePrivateProfileString("UI", "ZoomPanelExpanded", g_ZoomPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("UI", "OverlayPanelExpanded", g_OverlayPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("UI", "SubtractPanelExpanded", g_SubtractPanelExpanded.ToString(), filename_);
                WritePrivateProfileString("UI", "SequencePanelExpanded", g_SequencePanelExpanded.ToString(), filename_);
                WritePrivateProfileString("UI", "RegionPanelExpanded", g_RegionPanelExpanded.ToString(), filename_);
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
        }
        /// <summary>
        /// Reads each flag back; the large-image flag is given false as its default and each panel
        /// flag true.
        /// </summary>
        public static void LoadINI_Panel(string filename_)
        {
            StringBuilder RetVal = null;
            int section_length = 0;

            try
            {
                //UI
                RetVal = new System.Text.StringBuilder(50);
                // Only the stored flag is updated here; the display size changes when SetIni_vUi
                // or SetIni_LargeImageSize is called afterwards.
                section_length = Convert.ToInt32(GetPrivateProfileString("UI", "LargeImageSize", "", RetVal, 50, filename_));
                g_LargeImageSize = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, section_length), "Large Image Size", false, true, true);
                section_length = Convert.ToInt32(GetPrivateProfileString("UI", "SliderPanelExpanded", "", RetVal, 50, filename_));
                g_PalettePanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, section_length), "Palette Panel Expanded", true, true, true);
                section_length = Convert.ToInt32(GetPrivateProfileString("UI", "ZoomPanelExpanded", "", RetVal, 50, filename_));
                g_ZoomPanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, section_length), "Zoom Panel Expanded", true, true, true);
                section_length = Convert.ToInt32(GetPrivateProfileString("UI", "OverlayPanelExpanded", "", RetVal, 50, filename_));
                g_OverlayPanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, section_length), "Overlay Panel Expanded", true, true, true);
                section_length = Convert.ToInt32(GetPrivateProfileString("UI", "SubtractPanelExpanded", "", RetVal, 50, filename_));
                g_SubtractPanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, section_length), "Subtract Panel Expanded", true, true, true);
                section_length = Convert.ToInt32(GetPrivateProfileString("UI", "SequencePanelExpanded", "", RetVal, 50, filename_));
                g_SequencePanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, section_length), "Sequence Panel Expanded", true, true, true);
                section_length = Convert.ToInt32(GetPrivateProfileString("UI", "RegionPanelExpanded", "", RetVal, 50, filename_));
                g_RegionPanelExpanded = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, section_length), "Region Panel Expanded", true, true, true);
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
        }
       #endregion

    }
}
