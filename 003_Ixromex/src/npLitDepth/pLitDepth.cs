using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.nvLitDepth;
using System.Text;
using System;
using Ixromex.npException;


namespace Ixromex.npLitDepth
{
    static class pLitDepth
    {
        //Window parameters
        public const int WINDOW_HEIGHT_MIN = 400;  //min height of form

        //Variables
        private const int NUM_STEPS_MIN = 10;
        private const int NUM_STEPS_MAX = 100000;
        private const int NUM_STEPS_DEFAULT = 1000;
        private static int p_NumSteps = 0;
        private const double PHASE_ANGLE_MIN = -360.0;
        private const double PHASE_ANGLE_MAX = 0.0;
        private const double PHASE_ANGLE_DEFAULT = 0.0;
        private static double p_PhaseAngleTop = 0.0;
        private static double p_PhaseAngleBot = 0.0;
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        public static int g_WindowHeight = 0;
        public static vLitDepth g_Form = null;
        public static bool g_FLoaded = false;
        public static bool g_FShown = false;
        public static S_RowData[] g_RowData = null;
        public static string g_FilenameLabel = "";
        public static string g_SaveDir = "";
        public static string g_OpenFilename = "";
        public static string g_ExportDir = "";
        public static string g_ExportDataDir = "";
        private static double p_TotalThickness = 0.0;
        private static double p_DepthPerStep = 0.0;
        public static double[] p_StepDifTime = null;

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(
                 string Section,	// section name
                 string Key,		// key name
                 string Default,	// default string
                 StringBuilder RetVal,  // destination buffer
                 int Size,		// size of destination buffer
                 string FilePath	// path to INI file
                );
        //This function uses Win32 functions. Pay attention and adjust the
        //type of the parameters according to the definition.
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(
            string section, string key,
            string val, string filePath);

        //Defines a record used to hold information about each layer of the rows data grid view
        public struct S_RowData
        {
            /// <summary>
            /// Name_ is display text only. Thickness_ and ThermCond_ drive the calculation, and
            /// ThermCond_ is used as a divisor for every layer a step reaches.
            /// </summary>
            public string Name_;
            public double Thickness_;
            public double ThermCond_;

            public S_RowData(string name_, double thickness_, double thermCond_)
            {
                Name_ = name_;
                Thickness_ = thickness_;
                ThermCond_ = thermCond_;
            }
        }

        //This method is called from the main form when the view defect depth is 
        //selected from the menu. The form is displayed the first time, otherwise
        //its bought to the top of the forms.
        public static void Showform(Form owner_)
        {
            if (!g_FLoaded)
            {
                // A closed form is disposed, so a new instance is created whenever the old one is
                // missing or disposed.
                if (g_Form == null) g_Form = new vLitDepth();
                if (g_Form.IsDisposed) g_Form = new vLitDepth();
                g_Form.Show(owner_);
            }
            else
            {
                // A form that is already loaded is restored from minimised and brought forward
                // rather than shown again.
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        //This function is called from the view defect depth form when the calculate
        //depth is selected. It first makes sure that at least one row exists, then
        //calculates the total, and dpeth per step. Next, it checks for pure top
        //and bottom side defects, otherwise depending on the side of the defect, 
        //calculates the depth. Once the calculations are complete the depth is 
        //outputted to the view
        public static void CalcDepth()
        {
            int nIndex1 = 0;
            double dRab = 0.0;
            double dPic = 0.0;
            double dTab = 0.0;
            double dContr = 0.0;
            double dMinContr = 0.0; ;
            int nWhich = 0;
            double dDefDepth = 0.0;

            try
            {
                //Make sure there is at least one layer
                if (g_RowData == null)
                {
                    uUtility.ShowInfoMessage("At least one layer must exist.", "Calculate Defect Depth");
                    return;
                }
                // An empty layer array is refused as well as a missing one, since the thickness
                // and time sums would have nothing to add.
                if (g_RowData.Length == 0)
                {
                    uUtility.ShowInfoMessage("At least one layer must exist.", "Calculate Defect Depth");
                    return;
                }

                //--------------------
                //Compute Diffusion Time for Each Step
                //--------------------
                calcTotalThickness();           //Calculate the total thickness
                // Each step covers an equal slice of the total thickness, whatever the layer
                // boundaries are. The step index times this value gives the depth.
                p_DepthPerStep = p_TotalThickness / p_NumSteps;   //Calulate the thickness per step
                // This must run after the per-step depth is set, because the step depths are
                // derived from it.
                calcDiffusionTime();            //Calculate the diffusion for each step

                //----------------------
                //Calc Ratio and Diffusion Time
                //----------------------
                //Check for pure top or bottom side defects
                if (p_PhaseAngleTop == 0)
                {
                    uUtility.ShowInfoMessage("If the top side phase angle is equal to zero, then the defect is located on the top surface.", "Calculate Defect Depth");
                    if (g_FLoaded)
                    {
                        // The label is written only when the form has loaded, because CalcDepth
                        // touches no controls before that.
                        g_Form.IlblDepth_Text = string.Format("{0:0.000}", 0);
                    }
                    return;
                }
                else if (p_PhaseAngleBot == 0)
                {
                    uUtility.ShowInfoMessage("If the bottom side phase angle is equal to zero, then the defect is located on the bottom surface.", "Calculate Defect Depth");
                    if (g_FLoaded)
                    {
                        g_Form.IlblDepth_Text = string.Format("{0:0.000}", p_TotalThickness);
                    }
                    return;
                }

                //Calculate the maintain ratio
                dRab = p_PhaseAngleTop / p_PhaseAngleBot;

                //----------------------
                //Search Diffusion Time
                //----------------------
                for (nIndex1 = 0; nIndex1 <= p_NumSteps; nIndex1++)
                {
                    // dTab is the diffusion time from this step down to the bottom surface, so
                    // dPic is top-side time over bottom-side time. At the last step dTab is zero
                    // and the double division gives infinity, which never wins the search.
                    dTab = p_StepDifTime[p_NumSteps] - p_StepDifTime[nIndex1];
                    dPic = p_StepDifTime[nIndex1] / dTab;
                    dContr = Math.Abs(dRab - dPic);
                    // The first step seeds the minimum. The strict comparison below keeps the
                    // shallowest step when two steps match equally well.
                    if (nIndex1 == 0)
                    {
                        dMinContr = dContr;
                        nWhich = nIndex1;
                    }
                    else if (dContr < dMinContr)
                    {
                        dMinContr = dContr;
                        nWhich = nIndex1;
                    }
                }

                //Calculate Depth
                dDefDepth = p_DepthPerStep * nWhich;

                //Update defect depth label
                if (g_FLoaded)
                {
                    g_Form.IlblDepth_Text = string.Format("{0:0.000}", dDefDepth);
                }
            }

            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //This function is used to calculate the total thickness of the sample by adding
        //up the thickness of each layer
        private static void calcTotalThickness()
        {
            int nNumRows = 0;
            int nRow = 0;
            double dTotalThick = 0.0;

            try
            {
                //Determine the number of layers
                nNumRows = g_RowData.Length;
                //Loop through each row, and sum up the total sample thickness
                for (nRow = 0; nRow < nNumRows; nRow++)
                {
                    dTotalThick += g_RowData[nRow].Thickness_;
                }
                p_TotalThickness = dTotalThick;
            }

            //An error has occured
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //This function is used to calculate the diffusion time of each step
        //The array is defined (equal to the number of steps plus 1 for the zero depth
        //calculation).
        private static void calcDiffusionTime()
        {
            int nNumRows = 0;
            int nRow = 0;
            int nIndex1 = 0;
            double dLeftDepth = 0.0;
            double dTotalDepth = 0.0;
            double dTotalDifTime = 0.0;
            double dStepDifTime = 0.0;
            double dRemaining = 0.0;

            try
            {
                //Reinitialize step array
                p_StepDifTime = null;

                //Specify arrays for difussion time vs. depth
                p_StepDifTime = new double[p_NumSteps + 1];

                //Loop thorugh each step for the diffusion time
                for (nIndex1 = 0; nIndex1 <= p_NumSteps; nIndex1++)
                {
                    //Determine the depth at this step
                    dLeftDepth = p_DepthPerStep * nIndex1;

                    //Initialize Values
                    dTotalDepth = 0.0;
                    // The running sums restart for every step because each step is measured from
                    // the top surface.
                    dTotalDifTime = 0.0;

                    //Get the number of rows
                    nNumRows = g_RowData.Length;

                    //Loop through each row
                    for (nRow = 0; nRow < nNumRows; nRow++)
                    {
                        //Determine depth up to the end of this specific layer
                        dRemaining = dTotalDepth + g_RowData[nRow].Thickness_;

                        //If the remaining depth is still greater than the left depth need 
                        //to add the entire remaing layer depth.
                        if (dLeftDepth > dRemaining)
                        {
                            //Calculate the diffusion time to an entire layer depth
                            dTotalDifTime += (g_RowData[nRow].Thickness_ / g_RowData[nRow].ThermCond_);

                            //Reset the depth for all isolated layers
                            dTotalDepth = dRemaining;
                        }

                        //The remaining depth is equal to the desired depth, add the entire thickness
                        else if (dLeftDepth == dRemaining)
                        {
                            //Determine the diffusion time
                            dStepDifTime = dTotalDifTime +
                                (g_RowData[nRow].Thickness_ / g_RowData[nRow].ThermCond_);
                            // The depth ends exactly on this layer's boundary, so the whole layer
                            // counts and deeper layers are skipped.
                            break;
                        }

                        //The remaining depth is greater then the desired depth, calc 
                        //the rest of the diffusion time and leave
                        else
                        {
                            // The depth ends inside this layer, so only the thickness between the
                            // layer's top and the depth is divided by its conductivity.
                            dStepDifTime = dTotalDifTime +
                                (dLeftDepth - dTotalDepth) / g_RowData[nRow].ThermCond_;
                            break;
                        }
                    }

                    //Add this to the diffusion time array
                    p_StepDifTime[nIndex1] = dStepDifTime;
                }
            }

            //An error has occured
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //Updates the numerical up down controls on the view
        public static void SetIni_vDepth()
        {
            //Update the controls on the form
            SetIni_NumSteps(p_NumSteps);
            // The step count is applied first, then the two phase angles, each through its own
            // setter so the stored value and the form stay in step.
            SetIni_PhaseAngleTop(p_PhaseAngleTop);
            SetIni_PhaseAngleBot(p_PhaseAngleBot);
        }

        //Updates the value of the num steps control on the view
        public static void SetIni_NumSteps(int newVal_)
        {
            try
            {
                //Remember the new value
                p_NumSteps = newVal_;
                //Update the control on the form
                if (g_FLoaded)
                {
                    // Maximum is widened before Minimum is set, so the new Minimum is never above
                    // the old Maximum while the range changes. The real Maximum is applied next,
                    // and the value is set last so it falls inside the final range.
                    g_Form.InudNumSteps_Maximum = decimal.MaxValue;
                    g_Form.InudNumSteps_Minimum = NUM_STEPS_MIN;
                    g_Form.InudNumSteps_Maximum = NUM_STEPS_MAX;
                    g_Form.InudNumSteps_Value = newVal_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //Updates the top side phase angle on the view
        public static void SetIni_PhaseAngleTop(double newVal_)
        {
            try
            {
                //Remember the new value
                p_PhaseAngleTop = newVal_;
                //Update the control on the form
                if (g_FLoaded)
                {
                    // Same order as the step count: widen, set Minimum, narrow Maximum, then set
                    // the value.
                    g_Form.InudPhaseAngleTop_Maximum = decimal.MaxValue;
                    g_Form.InudPhaseAngleTop_Minimum = -360;
                    g_Form.InudPhaseAngleTop_Maximum = 0;
                    g_Form.InudPhaseAngleTop_Value = (decimal)newVal_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //UPdates the bottom side phase angle on the view
        public static void SetIni_PhaseAngleBot(double newVal_)
        {
            try
            {
                //Remember the new value
                p_PhaseAngleBot = newVal_;
                //Update the control on the form
                if (g_FLoaded)
                {
                    // Same order as the step count: widen, set Minimum, narrow Maximum, then set
                    // the value.
                    g_Form.InudPhaseAngleBot_Maximum = decimal.MaxValue;
                    g_Form.InudPhaseAngleBot_Minimum = -360;
                    g_Form.InudPhaseAngleBot_Maximum = 0;
                    g_Form.InudPhaseAngleBot_Value = (decimal)newVal_;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //This function saves the current values to the ini file.
        public static void SaveINI(string filename_)
        {
            try
            {
                //Write the values to the ini file
                WritePrivateProfileString("Defect_Depth", "NumSteps", p_NumSteps.ToString(), filename_);
                WritePrivateProfileString("Defect_Depth", "PhaseAngleTop", p_PhaseAngleTop.ToString(), filename_);
                WritePrivateProfileString("Defect_Depth", "PhaseAngleBot", p_PhaseAngleBot.ToString(), filename_);

                //Write the window values to the ini file
                WritePrivateProfileString("Defect_Depth", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("Defect_Depth", "WindowLeft", g_WindowLeft.ToString(), filename_);
                WritePrivateProfileString("Defect_Depth", "WindowHeight", g_WindowHeight.ToString(), filename_);
            }

            //An error has occurred, indicate as such
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        //This function loads the saved values from the ini file as the currently
        //displayed and saved values.
        public static void LoadINI(string filename_)
        {
            StringBuilder sbLine = null;
            int temp32 = 0;

            try
            {
                // One 50-character buffer is reused for every key. The count returned by each read
                // tells FormatReturnedString how much of the buffer belongs to that key.
                sbLine = new System.Text.StringBuilder(50);

                //Read the values to the ini file
                temp32 = Convert.ToInt32(GetPrivateProfileString("Defect_Depth", "NumSteps", "", sbLine, 50, filename_));
                // The stored step count is checked against the same 10 to 100000 range that the
                // form control allows, with 1000 passed as the default.
                p_NumSteps = uUtility.CheckInt32Range(uINI.FormatReturnedString(sbLine, temp32), "Defect Depth: Number of Steps", NUM_STEPS_MIN, NUM_STEPS_MAX, NUM_STEPS_DEFAULT, true, true);
                temp32 = Convert.ToInt32(GetPrivateProfileString("Defect_Depth", "PhaseAngleTop", "", sbLine, 50, filename_));
                // Phase angles are checked against -360 to 0, with 0 passed as the default.
                p_PhaseAngleTop = uUtility.CheckDouble(uINI.FormatReturnedString(sbLine, temp32), "Defect Depth: Phase Angle Top", PHASE_ANGLE_MIN, PHASE_ANGLE_MAX, PHASE_ANGLE_DEFAULT, true, true);
                temp32 = Convert.ToInt32(GetPrivateProfileString("Defect_Depth", "PhaseAngleBot", "", sbLine, 50, filename_));
                p_PhaseAngleBot = uUtility.CheckDouble(uINI.FormatReturnedString(sbLine, temp32), "Defect Depth: Phase Angle Bottom", PHASE_ANGLE_MIN, PHASE_ANGLE_MAX, PHASE_ANGLE_DEFAULT, true, true);

                //Read the window values from the ini file
                temp32 = Convert.ToInt32(GetPrivateProfileString("Defect_Depth", "WindowTop", "", sbLine, 50, filename_));
                // The window top is limited to the primary screen height less 100, and the left
                // edge to its width less 100, so part of the window stays on that screen.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(sbLine, temp32), "Defect Depth: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                temp32 = Convert.ToInt32(GetPrivateProfileString("Defect_Depth", "WindowLeft", "", sbLine, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(sbLine, temp32), "Defect Depth: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                temp32 = Convert.ToInt32(GetPrivateProfileString("Defect_Depth", "WindowHeight", "", sbLine, 50, filename_));
                // The height may lie between the form minimum and the primary screen height, with
                // the minimum passed as the default.
                g_WindowHeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(sbLine, temp32), "Window Height", WINDOW_HEIGHT_MIN, Screen.PrimaryScreen.Bounds.Height, WINDOW_HEIGHT_MIN, true, true);
            }

            //An error has occured
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
