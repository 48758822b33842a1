/*
 * Fills the region information window with details of the selected graphic in a MIL graphics list,
 * and keeps that window's screen position in an INI file. Showform creates or re-activates the
 * single shared vRegInfo form held in g_Form, and ClearInfo blanks its fields. ReadAndDisplayType
 * queries the selected graphic's type into p_GraphicType and shows a name for it.
 * ReadAndDisplayShapeInfo and ReadAndDisplayStdDev then branch on that stored value, so
 * ReadAndDisplayType must run first for each new selection. The three display methods do nothing
 * while g_FLoaded is false, and SaveINI and LoadINI write and read g_WindowTop and g_WindowLeft
 * under the s_HeaderInfo section.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.npException;
using Ixromex.nvRegInfo;

namespace Ixromex.npRegInfo
{
    #region Class pRegInfo
    internal static class pRegInfo
    {
        #region Attributes
        /// <summary>
        /// Window position written by SaveINI and set by LoadINI, which passes 0 and the primary
        /// screen size minus 100 to CheckInt32Range as the range for each value.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        public static vRegInfo g_Form;
        /// <summary>
        /// Read by Showform and by the three display methods; while false the display methods
        /// return at once, and Showform builds and shows the form instead of restoring it.
        /// </summary>
        public static bool g_FLoaded = false;

        /// <summary>
        /// Type code written by ReadAndDisplayType and read by ReadAndDisplayShapeInfo and
        /// ReadAndDisplayStdDev; it keeps the last queried value between calls, so those two
        /// methods describe whichever graphic was last typed.
        /// </summary>
        private static MIL_INT p_GraphicType = 0;

        /// <summary>
        /// Inquiry codes passed to MgraInquireList as the attribute to read for the selected
        /// graphic.
        /// </summary>
        private const long c_InquireGraphicType = 1518;
        private const long c_InquireNumberOfEntries = 1525;
        private const long c_InquireRectWidth = 1212;
        private const long c_InquireRectHeight = 1213;
        private const long c_InquireRadiusX = 1210;
        private const long c_InquireRadiusY = 1211;
        private const long c_InquireAngle = 2048;

        /// <summary>
        /// Codes compared against p_GraphicType; a value matching none of them leaves the type
        /// label unchanged and falls into the vertex-list branch of ReadAndDisplayShapeInfo.
        /// </summary>
        private const long c_TypePoint = 1506;
        private const long c_TypeRectangle = 1512;
        private const long c_TypeEllipse = 1505;
        private const long c_TypeLine = 1508;
        private const long c_TypePolyline = 1511;
        private const long c_TypePolygon = 1510;
        #endregion


        #region INI File
        #region VC++ IMPORT DLL METHOD
        /// <summary>
        /// Win32 INI-file functions; GetPrivateProfileString copies at most Size characters into
        /// RetVal and returns the number copied.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
        #endregion

        #region static System.String
        /// <summary>
        /// INI section name under which SaveINI and LoadINI keep this window's position.
        /// </summary>
        public const string s_HeaderInfo = "RegionInformation";
        #endregion
        #endregion


        #region Constructor(s) & Destructor(s)
        #endregion


        #region Functions

        #region Displays
        #region ShowForm
        /// <summary>
        /// With g_FLoaded false the shared form is created if needed and shown modelessly with
        /// owner_ as owner; otherwise the existing form is restored from minimized or maximized and
        /// brought to the front.
        /// </summary>
        public static void Showform(Form owner_)
        {
            if (!g_FLoaded)
            {
                // Null is tested before IsDisposed so IsDisposed is never read through a null
                // reference; a closed modeless form is disposed and cannot be shown again, so a
                // new instance replaces it.
                if (g_Form == null) { g_Form = new vRegInfo(); }
                if (g_Form.IsDisposed) { g_Form = new vRegInfo(); }
                g_Form.Show(owner_);
            }
            else
            {
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }
        #endregion

        #region ClearInfo
        public static void ClearInfo()
        {
            try
            {
                // Each label is set to four spaces and the position list is emptied, so no value
                // from a previously selected graphic stays visible.
                g_Form.IlblType_Text = "    ";
                g_Form.IcboPosition_Items_Clear();
                g_Form.IlblLineLength_Text = "    ";
                g_Form.IlblRectWidth_Text = "    ";
                g_Form.IlblRectHeight_Text = "    ";
                g_Form.IlblAngle_Text = "    ";
                g_Form.IlblRadiusX_Text = "    ";
                g_Form.IlblRadiusY_Text = "    ";
                g_Form.IlblStdDev_Text = "    ";
            }
            catch (Exception ex)
            {
                // Any exception, including one from g_Form still being null, is passed to
                // ProcessException instead of reaching the caller.
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region ReadAndDisplayType
        public static void ReadAndDisplayType()
        {
            try
            {
                if (!g_FLoaded) { return; }
                // Reads the type of the graphic at index g_RegSelected in the shared list
                // g_glGraphics into p_GraphicType, where the later display methods pick it up.
                MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, c_InquireGraphicType, ref p_GraphicType);
                if (p_GraphicType == c_TypePoint)
                {
                    g_Form.IlblType_Text = "Point";
                }
                else if (p_GraphicType == c_TypeRectangle)
                {
                    g_Form.IlblType_Text = "Rectangle";
                }
                else if (p_GraphicType == c_TypeEllipse)
                {
                    g_Form.IlblType_Text = "Ellipse";
                }
                else if (p_GraphicType == c_TypeLine)
                {
                    g_Form.IlblType_Text = "Line";
                }
                else if (p_GraphicType == c_TypePolyline)
                {
                    g_Form.IlblType_Text = "Polyline";
                }
                else if (p_GraphicType == c_TypePolygon)
                {
                    g_Form.IlblType_Text = "Polygon";
                }
                
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        #endregion

        #region ReadAndDisplayShapeInfo
        /// <summary>
        /// Fills the position list and the size, angle and length labels according to the
        /// p_GraphicType stored by the last ReadAndDisplayType call; labels not written by the
        /// chosen branch keep their previous text.
        /// </summary>
        public static void ReadAndDisplayShapeInfo()
        {
            MIL_INT lNumberVertices = 0;
            MIL_INT lk = 0;
            double lx = 0, ly = 0;
            double lX1 = 0, lX2 = 0, lY1 = 0, lY2 = 0;
            string ls = "";
            double lDist = 0;
            double lRectWidth = 0, lRectHeight = 0;
            double lAngle = 0;
            double lRadiusX = 0, lRadiusY = 0;
            
            try
            {
                if (!g_FLoaded) { return; }
                // Emptying the list first stops positions from an earlier call from piling up with
                // the new ones.
                g_Form.IcboPosition_Items_Clear();
                if (p_GraphicType == c_TypePoint)
                {
                    MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, MIL.M_POSITION_X, ref lx);
                    MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref ly);
                    // A single position with no parentheses, for example lx 12.3 and ly 4 give
                    // "12.30,4.00".
                    ls = "" + string.Format("{0:#,##0.00}", lx) + "," + string.Format("{0:#,##0.00}", ly) + "";
                    g_Form.IcboPosition_Items_Add = ls;
                    // Selecting the one entry makes it show in the closed combo box.
                    g_Form.IcboPosition_SelectedIndex = 0;
                }
                else
                    if (p_GraphicType == c_TypeRectangle)
                    {
                        MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, MIL.M_POSITION_X, ref lx);
                        MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref ly);
                        // Rectangle and ellipse positions get parentheses, for example
                        // "(1,234.50,20.00)" for x 1234.5 and y 20 with a comma group separator.
                        ls = "(" + string.Format("{0:#,##0.00}", lx) + "," + string.Format("{0:#,##0.00}", ly) + ")";
                        g_Form.IcboPosition_Items_Add = ls;
                        g_Form.IcboPosition_SelectedIndex = 0;
                        MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, c_InquireRectWidth, ref lRectWidth);
                        MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, c_InquireRectHeight, ref lRectHeight);
                        g_Form.IlblRectWidth_Text = string.Format("{0:#,##0.00}", lRectWidth);
                        g_Form.IlblRectHeight_Text = string.Format("{0:#,##0.00}", lRectHeight);
                        MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, c_InquireAngle, ref lAngle);
                        // The angle gets a degree sign, for example 30 becomes "30.00°".
                        g_Form.IlblAngle_Text = (string.Format("{0:#,##0.00}", lAngle)) + "°";
                    }
                    else
                        if (p_GraphicType == c_TypeEllipse)
                        {
                            MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, MIL.M_POSITION_X, ref lx);
                            MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref ly);
                            ls = "(" + string.Format("{0:#,##0.00}", lx) + "," + string.Format("{0:#,##0.00}", ly) + ")";
                            g_Form.IcboPosition_Items_Add = ls;
                            g_Form.IcboPosition_SelectedIndex = 0;
                            MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, c_InquireRadiusX, ref lRadiusX);
                            MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, c_InquireRadiusY, ref lRadiusY);
                            g_Form.IlblRadiusX_Text = string.Format("{0:#,##0.00}", lRadiusX);
                            g_Form.IlblRadiusY_Text = string.Format("{0:#,##0.00}", lRadiusY);
                            MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, c_InquireAngle, ref lAngle);
                            g_Form.IlblAngle_Text = (string.Format("{0:#,##0.00}", lAngle)) + "°";
                        }
                        else
                        {
                            // Any type not matched above is listed vertex by vertex; with a vertex
                            // count of 0 the loop does not run and the list stays empty.
                            MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), MIL.M_DEFAULT, c_InquireNumberOfEntries, ref lNumberVertices);
                            for (lk = 0; lk < lNumberVertices; lk++)
                            {
                                // Here the vertex index lk replaces M_DEFAULT, so each pass reads
                                // that vertex's own coordinates.
                                MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), lk, MIL.M_POSITION_X, ref lx);
                                MIL.MgraInquireList(nuGraphics.uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(nuGraphics.uGraphics.g_RegSelected), lk, MIL.M_POSITION_Y, ref ly);

                                if (p_GraphicType == c_TypeLine)
                                {
                                    // For a line only vertices 0 and 1 are kept as end points; any
                                    // later vertex is listed but not used for the length.
                                    if (lk == 0)
                                    {
                                        lX1 = lx;
                                        lY1 = ly;
                                    }
                                    else
                                        if (lk == 1)
                                        {
                                            lX2 = lx;
                                            lY2 = ly;
                                        }
                                }

                                // One entry per vertex, for example vertex 0 at (10, 20) gives
                                // "pt0: 10.00, 20.00".
                                ls = "pt" + lk.ToString() + ": " + string.Format("{0:#,##0.00}", lx) + ", " + string.Format("{0:#,##0.00}", ly);
                                g_Form.IcboPosition_Items_Add = ls;
                            }

                            g_Form.IcboPosition_SelectedIndex = 0;
                            if (p_GraphicType == c_TypeLine)
                            {
                                // Euclidean distance between the two stored end points, for
                                // example (0,0) and (3,4) give 5.00.
                                lDist = Math.Sqrt(Math.Pow(((lX2 - lX1)), 2) + Math.Pow(((lY2 - lY1)), 2));
                                g_Form.IlblLineLength_Text = string.Format("{0:#,##0.00}", lDist);
                            }
                    }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #region ReadAndDisplayStdDev
        /// <summary>
        /// Point graphics get no value here, so their label keeps its previous text; other types
        /// show the g_StdDevC entry for g_RegSelected after MetricToCurrUnits_Temp, to three
        /// decimals, for example 1.23456 gives "1.235".
        /// </summary>
        public static void ReadAndDisplayStdDev()
        {
            try
            {
                if (!g_FLoaded) { return; }
                if (p_GraphicType != c_TypePoint)
                {
                    g_Form.IlblStdDev_Text = string.Format("{0:#,##0.000}", nuUtility.uUtility.MetricToCurrUnits_Temp(npRegSettings.pRegSettings.g_StdDevC[nuGraphics.uGraphics.g_RegSelected])) + nuUtility.uUtility.g_DegreeString;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion

        #endregion

        #region INI

        #region SetIni_vRegInfo
        public static void SetIni_vRegInfo()
        {
        }
        #endregion

        #region SaveINI
        /// <summary>
        /// Writes both position values as decimal text; WritePrivateProfileString creates the
        /// section or file when they are missing.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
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

        /// <summary>
        /// Reads each key into a 50-character buffer and passes the buffer and the returned length
        /// to FormatReturnedString before the range check; a missing key yields the empty default
        /// and a length of 0.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            System.Text.StringBuilder lReturnedString = null;
            int lReturnedStringLength = 0;
            try
            {
                lReturnedString = new System.Text.StringBuilder(50);
                lReturnedStringLength = Convert.ToInt32(GetPrivateProfileString(s_HeaderInfo, "WindowTop", "", lReturnedString, 50, filename_));
                // On a screen 1080 pixels high the upper bound passed is 980.
                g_WindowTop = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(lReturnedString, lReturnedStringLength), "Region Properties: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                // The same buffer is reused, and the fresh length returned by this call tells
                // FormatReturnedString how much of it belongs to WindowLeft.
                lReturnedStringLength = Convert.ToInt32(GetPrivateProfileString(s_HeaderInfo, "WindowLeft", "", lReturnedString, 50, filename_));
                g_WindowLeft = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(lReturnedString, lReturnedStringLength), "Region Properties: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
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
