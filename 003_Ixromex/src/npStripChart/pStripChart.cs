/*
 * Holds the strip chart's settings for NUM_CHART_PLOTS plots, its plotting lists and file paths as
 * static state, and turns the selected record-rate index into a plot rate in Hz that depends on
 * the camera core in uCal.g_Core. LoadINI fills the globals from the "StripChart" INI section with
 * range checks, and SaveINI writes the same keys back. The SetIni_ setters store a value and copy
 * it into the form only while g_FLoaded is true, and SetIni_vStripChart pushes all of them at
 * once. Because LoadINI sets g_PlotRateIndex alone, SetIni_StripPlotRateIndex is what brings
 * g_PlotRateHz into line with it. Exceptions go to pException.ProcessException.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;  // API calls

using Ixromex.nuCal;
using Ixromex.nuUtility;
using Ixromex.nuImage;
using Ixromex.nuSeq;
using Ixromex.npUserPref;  // for units
using Ixromex.nuINI;
using Ixromex.npException;

using Ixromex.nvStripChart;


namespace Ixromex.npStripChart
{
    /// <summary>
    /// Never instantiated: all state is in the shared static g_ fields and plotting lists.
    /// </summary>
    static class pStripChart
    {

        /// <summary>
        /// Sizes the per-plot arrays, but SaveINI and the per-plot setters name plots 0..3
        /// explicitly, so changing this count also means changing those.
        /// </summary>
        public const int NUM_CHART_PLOTS = 4;  // number of plots to display

        /// <summary>
        /// Lower bounds and defaults that LoadINI uses for the saved window height and width.
        /// </summary>
        public const int HEIGHT_MIN = 400;
        public const int WIDTH_MIN = 650;


        /// <summary>
        /// Initial value of g_PlotRateIndex and the default LoadINI uses for the PlotRateIndex key.
        /// </summary>
        private const uSeq.E_RecRateInd PLOT_RATE_INDEX_DEFAULT = uSeq.E_RecRateInd.fps60_8;
        private const uUtility.E_UpdateRate UPDATE_RATE_DEFAULT = uUtility.E_UpdateRate.max;  // default update rate

        /// <summary>
        /// Defaults LoadINI uses for each ShowPlotN and RegionN key.
        /// </summary>
        private const bool SHOW_PLOT_DEFAULT = false;
        private const int REGION_DEFAULT = 0;

        /// <summary>
        /// The numeric values 0, 1 and 2 are written to the INI file and used as combo box indexes,
        /// so member order must match both the combo lists and existing files.
        /// </summary>
        public enum E_StripTestStat : int
        {
            max = 0,
            min,
            mean,
        }

        /// <summary>
        /// Equals the arrays' default value 0, so g_TestStat entries already hold max before
        /// LoadINI runs.
        /// </summary>
        private const E_StripTestStat TEST_STAT_DEFAULT = E_StripTestStat.max;
        
        //----
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default,
                                                 StringBuilder RetVal, int Size, string FilePath);

        //----
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key,
                                                 string val, string filePath);


        //----  strip chart variables ----
        public static uSeq.E_RecRateInd g_PlotRateIndex = PLOT_RATE_INDEX_DEFAULT;
        /// <summary>
        /// Starts at onePerSec, the same default LoadINI uses for UpdateRate.
        /// </summary>
        public static uUtility.E_UpdateRate g_UpdateRate = uUtility.E_UpdateRate.onePerSec;

        /// <summary>
        /// Each array has one entry per plot, indexed 0..NUM_CHART_PLOTS-1. They start as false, 0
        /// and E_StripTestStat.max until LoadINI runs.
        /// </summary>
        public static bool[] g_ShowPlot = new bool[NUM_CHART_PLOTS];
        public static int[] g_Region = new int[NUM_CHART_PLOTS];
        public static E_StripTestStat[] g_TestStat = new E_StripTestStat[NUM_CHART_PLOTS];

        /// <summary>
        /// These stay 0 until LoadINI, which checks them against the primary screen's bounds.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        public static int g_WindowHeight = 0;
        public static int g_WindowWidth = 0;

        /// <summary>
        /// The single form instance; Showform replaces it when it is null or disposed.
        /// </summary>
        public static vStripChart g_Form;
        /// <summary>
        /// Every write to g_Form in this class is guarded by this flag, so it must be true only
        /// while g_Form exists and is not disposed.
        /// </summary>
        public static bool g_FLoaded = false;


        //----  analysis variables ----
        public static double g_PlotRateHz = 0.0;  // actual plot rate in Hz based on record rate
        public static long g_LastPlotCounts = 0;  // counts val from last plot to stop from plotting the same val twice


        //----  Plotting vars ----
        public static List<double> List_PlotXPts = new List<double>();  // x-axis plot pts (time readouts)
        /// <summary>
        /// Four y lists, one for each of the four chart plots, paired with the single x list.
        /// </summary>
        public static List<double> List_PlotYPts0 = new List<double>();  // y-axis plot pts
        public static List<double> List_PlotYPts1 = new List<double>();  // y-axis plot pts
        public static List<double> List_PlotYPts2 = new List<double>();  // y-axis plot pts
        public static List<double> List_PlotYPts3 = new List<double>();  // y-axis plot pts

        public static uImage.E_SubtractMode g_PlotSubMode = uImage.E_SubtractMode.off;
        public static bool g_Plotting = false;  // if this is active
        public static pUserPref.E_Units g_ChartUnits = pUserPref.E_Units.metric;


        public static string g_FilenameLabel = "";  // label to append to saved file names


        //----  File Save variables ----
        public static string g_SaveDir = "";  // directory to save chart file in
        public static string g_OpenFilename = "";  // last opened file
        public static string g_OpenOldFilename = "";  // last opened file that was version 1
        public static string g_ExportDir = "";  // directory to save chart/table exports in
        public static string g_ExportTempsDir = "";  // directory to save chart/table exports of temps in


        //----  form routines -----

        /*
         *  Load and display chart
         */    
        public static void Showform(Form owner_)
        {
            // A new form is created when none exists or the old one is disposed; the null test
            // comes first so IsDisposed is never read on null. If the form is already loaded, it
            // is restored and activated instead.
            try
            {
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vStripChart();
                    }
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vStripChart();
                    }

                    // Modeless show with owner_ as owner, so it stays in front of the owner and is
                    // minimized and closed along with it.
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

        /*
         *  based on the record rate index, set actual record rate in Hz
         */    
        public static void SetStripPlotRate(uSeq.E_RecRateInd index_)
        {
            try
            {
                // For the first three indexes the result depends on the core; the last three do
                // not. An index not listed, or a core not listed for that index, leaves
                // g_PlotRateHz at its previous value, which is initially 0.0.
                switch (index_)
                {
                    // Gives 60 Hz for Atom640, Pico640 and the three Atto cores, 30 Hz for L3320,
                    // and 8 Hz for both Atom640_75 cores.
                    case uSeq.E_RecRateInd.fps60_8:

                        switch (uCal.g_Core)
                        {
                            case uCal.E_Core.Atom640:
                            case uCal.E_Core.Pico640:
                            case uCal.E_Core.Atto320:
                            case uCal.E_Core.Atto640:
                            case uCal.E_Core.Atto1280:
                                g_PlotRateHz = 60;
                                break;

                            case uCal.E_Core.L3320: 
                                g_PlotRateHz = 30;
                                break;

                            case uCal.E_Core.Atom640_75 :
                            case uCal.E_Core.Atom640_75_Sim:

                                g_PlotRateHz = 8;
                                break;
                        }
                        
                        break;

                    // Gives 30 Hz for every listed core except the two Atom640_75 cores, which get
                    // 4 Hz.
                    case uSeq.E_RecRateInd.fps30_4:

                        switch (uCal.g_Core)
                        {
                            case uCal.E_Core.Atom640:
                            case uCal.E_Core.Pico640:
                            case uCal.E_Core.Atto320:
                            case uCal.E_Core.Atto640:
                            case uCal.E_Core.Atto1280:
                                g_PlotRateHz = 30;
                                break;

                            case uCal.E_Core.L3320: 
                                g_PlotRateHz = 30;
                                break;

                            case uCal.E_Core.Atom640_75 :
                            case uCal.E_Core.Atom640_75_Sim:

                                g_PlotRateHz = 4;
                                break;
                        }
                        break;

                    // Gives 10 Hz for every listed core except the two Atom640_75 cores, which get
                    // 2 Hz.
                    case uSeq.E_RecRateInd.fps10_2:

                        switch (uCal.g_Core)
                        {
                            case uCal.E_Core.Atom640:
                            case uCal.E_Core.Pico640:
                            case uCal.E_Core.Atto320:
                            case uCal.E_Core.Atto640:
                            case uCal.E_Core.Atto1280:
                                g_PlotRateHz = 10;
                                break;

                            case uCal.E_Core.L3320: 
                                g_PlotRateHz = 10;
                                break;

                            case uCal.E_Core.Atom640_75 :
                            case uCal.E_Core.Atom640_75_Sim:

                                g_PlotRateHz = 2;
                                break;
                        }
                        break;


                    case uSeq.E_RecRateInd.fps1:
                        g_PlotRateHz = 1;
                        break;

                    case uSeq.E_RecRateInd.fpm10:
                        // Gives about 0.1667 Hz, one point every 6 seconds.
                        g_PlotRateHz = 1.0/6.0;  // 10 PER MIN
                        break;

                    case uSeq.E_RecRateInd.fpm1:
                        // Gives about 0.0167 Hz, one point every 60 seconds.
                        g_PlotRateHz = 1.0/60.0; // 1 PER MIN
                        break;
                }
            }
            catch (Exception er)
            {
                pException.ProcessException(er);
            }
        }



        //-- ini stuff --

        /*
         *  Sets values from user preferences in the vStripChart form
         */    
        public static void SetIni_vStripChart()
        {
            // Pushes the rate index first, which also recomputes g_PlotRateHz, then each plot's
            // settings. Calling this after LoadINI brings g_PlotRateHz into line with the loaded
            // index.
            short i = 0;
            
            //  chart
            SetIni_StripPlotRateIndex(g_PlotRateIndex); 
            SetIni_UpdateRate(g_UpdateRate);

            // Covers plots 0..3 for NUM_CHART_PLOTS = 4; the short counter widens to the int plot_
            // parameter.
            for (i = 0; i < NUM_CHART_PLOTS; i++)
            {
                SetIni_StripShowPlot(g_ShowPlot[i], i);
                SetIni_StripRegion(g_Region[i], i);
                SetIni_StripTestStat(g_TestStat[i], i);
            }
        }

        public static void SetIni_StripPlotRateIndex(uSeq.E_RecRateInd newIndex_)
        {
            try
            {
                // The switch has no default, so for a core not listed here the index stays
                // unchanged, and g_PlotRateHz is still recomputed below from the old index.
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                        
                        g_PlotRateIndex = newIndex_;
                        break;

                    case uCal.E_Core.L3320:

                        // cannot set to max since only can record up to 30 FPS
                        if (newIndex_ == uSeq.E_RecRateInd.fps60_8)
                        {
                            uUtility.ShowInfoMessage("The record rate cannot be set higher than the maximum frame rate of the camera and will be set to its maximum possible rate.",
                                                     "Set Strip Chart Plot Rate");
                            // For example, fps60_8 requested on an L3320 is stored as fps30_4,
                            // which SetStripPlotRate turns into 30 Hz. The combo box is then set
                            // to this clamped index, not the requested one.
                            g_PlotRateIndex = uSeq.E_RecRateInd.fps30_4; 
                        }
                        else
                        {
                            g_PlotRateIndex = newIndex_;
                        }
                        break;
                }

                // Runs after the clamp, so the Hz value is computed from the index actually
                // stored.
                SetStripPlotRate(g_PlotRateIndex); 


                if (g_FLoaded)
                {
                    // The index is cast to int for the combo box, so the combo items must follow
                    // E_RecRateInd order.
                    g_Form.IcboStripPlotRate_SelectedIndex = ((int)g_PlotRateIndex); 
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

        public static void SetIni_StripShowPlot(bool newShowPlot_, int plot_)
        {
            try
            {
                // plot_ must be 0..NUM_CHART_PLOTS-1. An out-of-range value throws on this array
                // write before the form is touched, and the exception goes to ProcessException.
                g_ShowPlot[plot_] = newShowPlot_;
                if (g_FLoaded)
                {
                    // The switch picks the check box for plot_. SetChartSeriesVisibility runs
                    // after the check box is set, for any plot_ value, while the form is loaded.
                    switch (plot_)
                    {
                        case 0: 
                            g_Form.IchkShowPlot0_Checked = newShowPlot_;
                            break;

                        case 1: 
                            g_Form.IchkShowPlot1_Checked = newShowPlot_;
                            break;

                        case 2: 
                            g_Form.IchkShowPlot2_Checked = newShowPlot_;
                            break;

                        case 3: 
                            g_Form.IchkShowPlot3_Checked = newShowPlot_;
                            break;
                    }
                    g_Form.SetChartSeriesVisibility();
                }
            }
            catch (Exception er)
            {
                pException.ProcessException(er);
            }
        }

        public static void SetIni_StripRegion(int newRegion_, int plot_)
        {
            try
            {
                // Same index rule as SetIni_StripShowPlot. The region number becomes the selected
                // index of that plot's region combo box.
                g_Region[plot_] = newRegion_;
                if (g_FLoaded)
                {
                    switch (plot_)
                    {
                        case 0: 
                            g_Form.IcboReg0_SelectedIndex = g_Region[plot_]; 
                            break;

                        case 1: 
                            g_Form.IcboReg1_SelectedIndex = g_Region[plot_]; 
                            break;

                        case 2: 
                            g_Form.IcboReg2_SelectedIndex = g_Region[plot_]; 
                            break;

                        case 3: 
                            g_Form.IcboReg3_SelectedIndex = g_Region[plot_]; 
                            break;
                    }
                }
            }
            catch (Exception er)
            {
                pException.ProcessException(er);
            }
        }

        public static void SetIni_StripTestStat(E_StripTestStat newTestStat_, int plot_)
        {
            try
            {
                // The enum value becomes the index into that plot's statistic combo box, so those
                // lists must be in max, min, mean order.
                g_TestStat[plot_] = newTestStat_;
                if (g_FLoaded)
                {
                    switch (plot_)
                    {
                        case 0: 
                            g_Form.IcboTestStat0_SelectedIndex = (int)g_TestStat[plot_]; 
                            break;

                        case 1: 
                            g_Form.IcboTestStat1_SelectedIndex = (int)g_TestStat[plot_]; 
                            break;

                        case 2: 
                            g_Form.IcboTestStat2_SelectedIndex = (int)g_TestStat[plot_]; 
                            break;

                        case 3: 
                            g_Form.IcboTestStat3_SelectedIndex = (int)g_TestStat[plot_]; 
                            break;
                    }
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
                // chart
                WritePrivateProfileString("StripChart", "PlotRateIndex", g_PlotRateIndex.ToString("d"), filename_);
                // The "d" format saves numeric enum values, which LoadINI parses back as integers.
                WritePrivateProfileString("StripChart", "UpdateRate", g_UpdateRate.ToString("d"), filename_);
                // Booleans are written with bool.ToString, giving "True" or "False", and are read
                // back through uUtility.CheckBoolean.
                WritePrivateProfileString("StripChart", "ShowPlot0", g_ShowPlot[0].ToString(), filename_);
                WritePrivateProfileString("StripChart", "ShowPlot1", g_ShowPlot[1].ToString(), filename_); 
                WritePrivateProfileString("StripChart", "ShowPlot2", g_ShowPlot[2].ToString(), filename_);
                WritePrivateProfileString("StripChart", "ShowPlot3", g_ShowPlot[3].ToString(), filename_);
                WritePrivateProfileString("StripChart", "Region0", g_Region[0].ToString(), filename_);
                WritePrivateProfileString("StripChart", "Region1", g_Region[1].ToString(), filename_);
                WritePrivateProfileString("StripChart", "Region2", g_Region[2].ToString(), filename_);
                WritePrivateProfileString("StripChart", "Region3", g_Region[3].ToString(), filename_);
                // Each statistic is saved as 0, 1 or 2.
                WritePrivateProfileString("StripChart", "TestStat0", g_TestStat[0].ToString("d"), filename_);
                WritePrivateProfileString("StripChart", "TestStat1", g_TestStat[1].ToString("d"), filename_);
                WritePrivateProfileString("StripChart", "TestStat2", g_TestStat[2].ToString("d"), filename_); 
                WritePrivateProfileString("StripChart", "TestStat3", g_TestStat[3].ToString("d"), filename_);
                WritePrivateProfileString("StripChart", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("StripChart", "WindowLeft", g_WindowLeft.ToString(), filename_);
                WritePrivateProfileString("StripChart", "WindowHeight", g_WindowHeight.ToString(), filename_);
                WritePrivateProfileString("StripChart", "WindowWidth", g_WindowWidth.ToString(), filename_);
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
            int i = 0;
            StringBuilder RetVal = null;
            int retSize = 0;

            try
            {
                // One 50-character buffer is reused for every key. retSize, the number of
                // characters copied, marks how much of it belongs to the current read; a missing
                // key yields the "" default and a retSize of 0.
                RetVal = new StringBuilder(50);

                // chart
                retSize = Convert.ToInt32(GetPrivateProfileString("StripChart", "PlotRateIndex", "", RetVal, 50, filename_));
                // Checked against 0..max-1, with fps60_8 as the default. The value is stored
                // without calling SetStripPlotRate and without the L3320 clamp, so g_PlotRateHz
                // does not match it until SetIni_StripPlotRateIndex runs.
                g_PlotRateIndex = (uSeq.E_RecRateInd)uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Strip Chart Plot Rate", 0, (int)uSeq.E_RecRateInd.max - 1, (int)PLOT_RATE_INDEX_DEFAULT, true);

                retSize = Convert.ToInt32(GetPrivateProfileString("StripChart", "UpdateRate", "", RetVal, 50, filename_));
                // The max member is outside the accepted range; the default is onePerSec.
                g_UpdateRate = (uUtility.E_UpdateRate)uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Strip Chart Plot Update Rate", 0, (int)uUtility.E_UpdateRate.max - 1, (int)uUtility.E_UpdateRate.onePerSec, true);

                // Key names are the base name plus the plot number, so i = 2 reads "ShowPlot2",
                // "Region2" and "TestStat2", matching the names SaveINI writes.
                for (i = 0; i <= NUM_CHART_PLOTS - 1; i++ )
                {
                    retSize = Convert.ToInt32(GetPrivateProfileString("StripChart", "ShowPlot" + i.ToString(), "", RetVal, 50, filename_));
                    // SHOW_PLOT_DEFAULT (false) is passed as the default.
                    g_ShowPlot[i] = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, retSize), "Strip Chart: Show Plot " + i.ToString(), SHOW_PLOT_DEFAULT, true);

                    retSize = Convert.ToInt32(GetPrivateProfileString("StripChart", "Region" + i.ToString(), "", RetVal, 50, filename_));
                    // Checked against 0..MAX_REGIONS-1, with REGION_DEFAULT (0) as the default.
                    g_Region[i] = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Strip Chart: Region " + i.ToString(), 0, nuGraphics.uGraphics.MAX_REGIONS - 1, REGION_DEFAULT, true); 

                    retSize = Convert.ToInt32(GetPrivateProfileString("StripChart", "TestStat" + i.ToString(), "", RetVal, 50, filename_));
                    // Checked against 0..(int)mean, which is 0..2, with TEST_STAT_DEFAULT (max, 0)
                    // as the default.
                    g_TestStat[i] = (E_StripTestStat)uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Strip Chart: Test Stat", 0, (int)E_StripTestStat.mean, (int)TEST_STAT_DEFAULT, true);
                }


                retSize = Convert.ToInt32(GetPrivateProfileString("StripChart", "WindowTop", "", RetVal, 50, filename_));
                // Top is checked against 0..(primary screen height - 100), for example 0..980 on a
                // 1080-pixel-high screen. Left uses the width the same way, for example 0..1820 on
                // a 1920-pixel-wide screen.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Strip Chart: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false );

                retSize = Convert.ToInt32(GetPrivateProfileString("StripChart", "WindowLeft", "", RetVal, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Strip Chart: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false);

                retSize = Convert.ToInt32(GetPrivateProfileString("StripChart", "WindowHeight", "", RetVal, 50, filename_));
                // Height is checked against 400..screen height, and width against 650..screen
                // width. For example, a saved width of 500 on a 1920-pixel-wide screen is outside
                // 650..1920.
                g_WindowHeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Strip Chart: Height", HEIGHT_MIN, Screen.PrimaryScreen.Bounds.Height, HEIGHT_MIN, true);

                retSize = Convert.ToInt32(GetPrivateProfileString("StripChart", "WindowWidth", "", RetVal, 50, filename_));
                g_WindowWidth = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, retSize), "Strip Chart: Width", WIDTH_MIN, Screen.PrimaryScreen.Bounds.Width, WIDTH_MIN, true);
            }
            catch (Exception er)
            {
                pException.ProcessException(er); 
            }
        }


    } // pStripChart
}/* pStripChart  namespace */
