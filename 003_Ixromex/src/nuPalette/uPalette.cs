/*
 * Holds the colour-display state for 16-bit images and turns it into two outputs: a 65536-entry
 * MIL lookup table (LUT) for the video display and a bitmap bar drawn beside the min/max sliders.
 * The state is the palette type, three min/max slider pairs (Abs, Sub and McResults), their
 * defaults and the slider scale range. A pair is chosen by the subtraction mode and, while
 * subtracting, by whether the pTmcUi form is loaded and showing its testResults tab. User input
 * and auto-scale results pass through the clamp routines into the active pair. drawSliderPositions
 * then updates the UI and calls createPaletteWithNewSliderMaxMin, which maps the pair to LUT
 * entries for createPalette. AllocateMilBuffers must run before any create* routine, and LoadINI
 * and SaveINI persist the type, flags and default pairs.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using Ixromex.npRegSettings;
using Ixromex.npLicense;
using Ixromex.npTsUi;
using Ixromex.npException;
using Ixromex.npTmcUi;

using Matrox.MatroxImagingLibrary;
using Ixromex.nuImage;
using Ixromex.nuUtility;
using Ixromex.nuCal;
using Ixromex.nuMil;
using Ixromex.nuDisplay;
using Ixromex.nuGraphics;
using System.Drawing.Drawing2D;
using Ixromex.nuFile;
using Ixromex.nuINI;
using Ixromex.np3D;

/// <summary>
/// uPalette has static public functions and subroutines for the Ixromex program having to do with color palette
/// operations.  The following classes are used with uPalette:  uImage, uMain, uCal, uMil, uDisplay, uUtility.
/// </summary>
namespace Ixromex.nuPalette
{
    /// <summary>
    /// 
    /// uPalette has static public functions and subroutines for the Ixromex program having to do with color palette
    /// operations.  The following classes are used with uPalette:  uImage, uMain, uCal, uMil, uDisplay, uUtility.
    /// 
    /// </summary>
    static class uPalette
    {
        /// <summary>
        /// Palette choice. Its integer value is written to the INI "Palette" key and, cast to a
        /// byte, into the palette file header, and LoadINI accepts only 0 to 2. Reordering or
        /// inserting members therefore changes how saved settings and files are read back.
        /// </summary>
        public enum E_PaletteType
        {
            gray = 0,
            temperature,
            spectrum
        }

        public enum E_RangeAdjust
        {
            fine,
            course
        }

        /// <summary>
        /// Tells the clamp routines which thumb the user moved. When max and min end up closer than
        /// MIN_DELTA and neither sits on a limit, the named thumb is the one placed MIN_DELTA
        /// beyond the other.
        /// </summary>
        public enum E_Slider
        {
            min,
            max
        }

        // Default current color palette type
        public static E_PaletteType g_PalType = E_PaletteType.gray;  //AddFeat:Temp.Palettes

        // Default Autoscale each to off
        public static bool g_AutoScaleEach = AUTO_SCALE_EACH_DEFAULT;  //Rev4.4:Auto Scale Each

        // Default Scale to Region to off
        public static bool g_ScaleToRegion = SCALE_TO_REGION_DEFAULT;  //Rev4.4:Auto Scale Each

        // Default move together option to off
        public static bool g_MoveTogether = MOVE_TOGETHER_DEFAULT;  //Rev4.4:Move Together

        // Min and Max slider values for absolute temperature color palette
        public static double g_AbsMaxC = 0;
        /// <summary>
        /// Values in this pair are stored in metric degrees, or as raw counts divided by
        /// uCal.g_16BitResolution when raw display is on. They are the active pair whenever
        /// subtraction is off. In this class only assignSliderMinMaxValues (rounded to two
        /// decimals) and LoadINI write them.
        /// </summary>
        public static double g_AbsMinC = 0;

        // Default Min and Max slider values for absolute temperature color palette
        public static double g_AbsMaxDefaultC = 0;
        /// <summary>
        /// Defaults are what LoadINI reads and SaveINI writes. LoadINI also copies each one into
        /// its live value, and Set_SetSliderDefaults copies the live pair back into them.
        /// </summary>
        public static double g_AbsMinDefaultC = 0;

        // Min and Max slider values for subtracted temperature color palette
        public static double g_SubMaxC = 0;
        /// <summary>
        /// Active when subtraction is on and the pTmcUi results tab is not showing.
        /// drawIsothermPalette puts its neutral gray at the entry where a value of 0 falls between
        /// this pair's min and max.
        /// </summary>
        public static double g_SubMinC = 0;

        // Default Min and Max slider values for subtracted temperature color palette
        public static double g_SubMaxDefaultC = 0;
        /// <summary>
        /// LoadINI limits these to uCal.g_16BitMinTempC..g_16BitMaxTempC, not to the camera range
        /// it uses for the absolute defaults.
        /// </summary>
        public static double g_SubMinDefaultC = 0;

        // Min and Max slider values for model comparison results temperature color palette
        public static double g_McResultsMaxC = 0;
        /// <summary>
        /// Active only when subtraction is on, pTmcUi.g_FLoaded is true and the form's selected tab
        /// is testResults. Every method here that picks a pair repeats that same three-way test.
        /// </summary>
        public static double g_McResultsMinC = 0;

        // Default Min and Max slider values for model comparison results temperature color palette
        public static double g_McResultsMaxDefaultC = 0;
        /// <summary>
        /// SavePal does not write this pair. Only SaveINI persists its defaults, under the
        /// TmcResults keys.
        /// </summary>
        public static double g_McResultsMinDefaultC = 0;
        

        // Slider scale range (min and max temp values on the min/max slider temperature range scale at the left of the screen
        // and to the right of the color palette bar).
        public static double g_SliderScaleRangeMaxC = 0;
        /// <summary>
        /// Stored in metric like the slider pairs and converted on each use.
        /// CheckAndExpandSliderScaleRange only widens it, ZoomInSliderRange rebuilds it around the
        /// sliders, and ZoomOutSliderRange resets it to the full limits of the current mode.
        /// </summary>
        public static double g_SliderScaleRangeMinC = 0;

        // Color palette LUT for MIL to use for controlling video output
        public static MIL_ID g_milLutU8 = MIL.M_NULL;  //AddFeat:Temp.Palettes
        /// <summary>
        /// Child band buffers of g_milLutU8, created in AllocateMilBuffers. The create* routines
        /// lock each one, write its memory through a byte pointer and then hand the parent to
        /// MdispLut.
        /// </summary>
        static MIL_ID p_milLutRedU8 = MIL.M_NULL;
        static MIL_ID p_milLutGreenU8 = MIL.M_NULL;
        static MIL_ID p_milLutBlueU8 = MIL.M_NULL;

        /// <summary>
        /// Fallbacks that LoadINI passes to uUtility.CheckBoolean, also used as the field
        /// initialisers above.
        /// </summary>
        const bool AUTO_SCALE_EACH_DEFAULT = false;
        const bool SCALE_TO_REGION_DEFAULT = false;
        const bool MOVE_TOGETHER_DEFAULT = false;

        const int PALETTE_RANGE = 3;
        /// <summary>
        /// Smallest gap the clamp routines allow between max and min. It is applied to values
        /// already converted to the user's display units, before they are converted back and
        /// stored.
        /// </summary>
        public const double MIN_DELTA = 0.01;


        /// <summary>
        /// kernel32 INI reader and writer, used only by LoadINI and SaveINI and always with the
        /// "Palette" section.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);

        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);



        // ------- PUBLIC ----------------------------------------------------------------------



        /// <summary>
        /// Allocates the Matrox palette tables.
        /// </summary>
        public static void AllocateMilBuffers()
        {
            try
            {
                // One LUT buffer with three bands of 65536 unsigned 8-bit entries, so each band
                // has one entry per possible 16-bit pixel value. Every create* routine writes
                // indexes 0 to 65535 and relies on that size.
                MIL.MbufAllocColor(uMil.g_milSystem, 3, 65536, 1, 8 + MIL.M_UNSIGNED, MIL.M_LUT, ref g_milLutU8);  //AddFeat:Temp.Palettes
                // Each band gets its own child buffer id so the create* routines can lock and
                // address one band's memory at a time. The numeric argument selects the band and
                // is passed through unchanged.
                MIL.MbufChildColor(g_milLutU8, 8, ref p_milLutRedU8);
                MIL.MbufChildColor(g_milLutU8, 16, ref p_milLutGreenU8);
                MIL.MbufChildColor(g_milLutU8, 32, ref p_milLutBlueU8);
            }
            catch(Exception exc)
            {
                // If an allocation fails, the shared handler reports it and any field whose
                // allocation did not complete stays M_NULL, which FreeMilBuffers checks for.
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Frees the Matrox palette tables.
        /// </summary>
        public static void FreeMilBuffers()
        {
            try
            {
                // The children are freed before the parent they were created from. Each id is
                // compared with M_NULL first, so a partly completed allocation can still be
                // released.
                if (p_milLutBlueU8 != MIL.M_NULL) MIL.MbufFree(p_milLutBlueU8);
                if (p_milLutGreenU8 != MIL.M_NULL) MIL.MbufFree(p_milLutGreenU8);
                if (p_milLutRedU8 != MIL.M_NULL) MIL.MbufFree(p_milLutRedU8);
                if (g_milLutU8 != MIL.M_NULL) MIL.MbufFree(g_milLutU8);
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Updates the min/max slider input boxes according to current units and to the current program mode 
        /// (raw data or temperature).
        /// </summary>
        public static void SetMinMaxInputBoxRanges()   //Rev4.0.0:Apply Units
        {
            // The range is in display units, except in raw mode, where it is raw counts divided by
            // resolution and the values are used as stored.
            decimal inudSliderMax_Maximum = 0;
            decimal inudSliderMax_Minimum = 0;
            decimal inudSliderMax_Value = 0;
            decimal inudSliderMin_Value = 0;
            bool needToSetMax;
            bool needToSetMin;

            try
            {
                // There are three range cases: raw display uses the 16-bit count range,
                // subtraction the 16-bit temperature span, and normal mode the camera's calibrated
                // range. The value pair is Abs in raw and normal mode and Sub in subtraction; the
                // McResults pair is not consulted here.
                if (uCal.g_RawDataDisplayOn)
                {
                    // The upper limit is 65535 divided by the resolution plus 1, so the box can go
                    // a step past the largest raw value.
                    inudSliderMax_Maximum = Convert.ToDecimal(65535 / uCal.g_16BitResolution + 1);
                    inudSliderMax_Minimum = Convert.ToDecimal(0 / uCal.g_16BitResolution);
                    inudSliderMax_Value = Convert.ToDecimal(g_AbsMaxC);
                    inudSliderMin_Value = Convert.ToDecimal(g_AbsMinC);
                }
                else
                {
                    if (uImage.g_SubMode == uImage.E_SubtractMode.on)    //AddFeat:Temp.Palettes
                    {
                        // In subtraction the limits come from uCal's 16-bit temperature span and
                        // are converted to display units like the values.
                        inudSliderMax_Maximum = Convert.ToDecimal(uUtility.MetricToCurrUnits_Temp(uCal.g_16BitMaxTempC));   //Rev4.0.0:Apply Units
                        inudSliderMax_Minimum = Convert.ToDecimal(uUtility.MetricToCurrUnits_Temp(uCal.g_16BitMinTempC));
                        inudSliderMax_Value = Convert.ToDecimal(uUtility.MetricToCurrUnits_Temp(g_SubMaxC));
                        inudSliderMin_Value = Convert.ToDecimal(uUtility.MetricToCurrUnits_Temp(g_SubMinC));
                    }
                    else    //AddFeat:Temp.Palettes
                    {
                        inudSliderMax_Maximum = Convert.ToDecimal(uUtility.MetricToCurrUnits_Temp(uCal.g_CameraRangeMaxC));   //Rev4.0.0:Apply Units
                        inudSliderMax_Minimum = Convert.ToDecimal(uUtility.MetricToCurrUnits_Temp(uCal.g_CameraRangeMinC));
                        inudSliderMax_Value = Convert.ToDecimal(uUtility.MetricToCurrUnits_Temp(g_AbsMaxC));
                        inudSliderMin_Value = Convert.ToDecimal(uUtility.MetricToCurrUnits_Temp(g_AbsMinC));
                    }
                }
                // An out-of-range value is not moved to the nearer end. A max outside the range
                // jumps to the top and a min outside jumps to the bottom. For a range of 10..50, a
                // max of 60 becomes 50 and a max of 5 also becomes 50.
                if (inudSliderMax_Value > inudSliderMax_Maximum || inudSliderMax_Value < inudSliderMax_Minimum)
                    inudSliderMax_Value = inudSliderMax_Maximum;
                if (inudSliderMin_Value < inudSliderMax_Minimum || inudSliderMin_Value > inudSliderMax_Maximum)
                    inudSliderMin_Value = inudSliderMax_Minimum;

                // Set the input boxes ranges
                needToSetMax = false;
                needToSetMin = false;
                // Control ranges are only widened here, never narrowed. A new maximum is applied
                // only if it exceeds the control's current one, and the minimum likewise. Widening
                // first means the value assigned next already lies inside the control's range.
                // Example: a control at 0..100, computed range -20..150 and value 40: both limits
                // are widened, 40 is assigned, then both limits are written again.
                if (inudSliderMax_Maximum > uMain.VUi.InudSliderMax_Maximum) // Setting minimum could set maximum
                {
                    uMain.VUi.InudSliderMax_Maximum = inudSliderMax_Maximum;
                    needToSetMax = true;
                }
                if (inudSliderMax_Minimum < uMain.VUi.InudSliderMax_Minimum) // Setting maximum could set minimum
                {
                    uMain.VUi.InudSliderMax_Minimum = inudSliderMax_Minimum;
                    needToSetMin = true;
                }
                uMain.VUi.InudSliderMax_Value = inudSliderMax_Value; // Assign value before setting range again
                if (needToSetMax) uMain.VUi.InudSliderMax_Maximum = inudSliderMax_Maximum; // May have been set when setting minimum
                if (needToSetMin) uMain.VUi.InudSliderMax_Minimum = inudSliderMax_Minimum; // May have been set when setting maximum

                // The min box gets the same computed range as the max box, so both thumbs share
                // one set of limits. It uses the same widen, assign and reapply order.
                needToSetMax = false;
                needToSetMin = false;
                if (inudSliderMax_Maximum > uMain.VUi.InudSliderMin_Maximum) // Setting minimum could set maximum
                {
                    uMain.VUi.InudSliderMin_Maximum = inudSliderMax_Maximum;
                    needToSetMax = true;
                }
                if (inudSliderMax_Minimum < uMain.VUi.InudSliderMin_Minimum) // Setting maximum could set minimum
                {
                    uMain.VUi.InudSliderMin_Minimum = inudSliderMax_Minimum;
                    needToSetMin = true;
                }
                uMain.VUi.InudSliderMin_Value = inudSliderMin_Value; // Assign value before setting range again
                if (needToSetMax) uMain.VUi.InudSliderMin_Maximum = inudSliderMax_Maximum; // May have been set when setting minimum
                if (needToSetMin) uMain.VUi.InudSliderMin_Minimum = inudSliderMax_Minimum; // May have been set when setting maximum
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Checks the current maximum and minimum slider positions against the current slider scale range.  If the
        /// slider values are outside of the scale range, the scale range is expanded to include the slider values.  
        /// </summary>
        /// <returns>
        /// true if the scale range was changed; otherwise false.
        /// </returns>
        public static bool CheckAndExpandSliderScaleRange()
        {
            double max = 0;
            double min = 0;
            bool maxChanged = false;
            bool minChanged = false;

            try
            {
                // Picks the displayed pair: Abs when subtraction is off; while subtracting,
                // McResults when the pTmcUi form is loaded and on its testResults tab, otherwise
                // Sub. Both sides of each comparison below are metric, so no unit conversion is
                // needed.
                if (uImage.g_SubMode == uImage.E_SubtractMode.on)    //AddFeat:Temp.Palettes
                {
                    if (pTmcUi.g_FLoaded && pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(pTmcUi.E_TmcUiTab.testResults))  //Rev7.6.2:Show nhom, D, and H
                    {
                        max = g_McResultsMaxC;
                        min = g_McResultsMinC;
                    }
                    else
                    {
                        max = g_SubMaxC;
                        min = g_SubMinC;
                    }
                }
                else    //AddFeat:Temp.Palettes
                {
                    max = g_AbsMaxC;
                    min = g_AbsMinC;
                }
                // Each end moves on its own and only outward. Example: a scale of 20..40 with
                // sliders at 15..45 becomes 15..45 and returns true; sliders at 25..35 leave the
                // scale as it is and return false.
                if (max > g_SliderScaleRangeMaxC)
                {
                    g_SliderScaleRangeMaxC = max;
                    maxChanged = true;
                }
                if (min < g_SliderScaleRangeMinC)
                {
                    g_SliderScaleRangeMinC = min;
                    minChanged = true;
                }

                return (maxChanged || minChanged);
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }

            // Reached only after the try block threw, so a failure reports that nothing was
            // expanded.
            return false;
        }



        /// <summary>
        /// Draws the two slider positions on the vertical slider track and on the color palette bar.
        /// </summary>
        public static void DrawCurrentSliderPositions()  //Rev4.0.9:Slider Min/Max,Reg AbsMaxC/MinC SubMaxC/MinC 
        {
            try
            {
                // Passes the active pair, minimum first, to drawSliderPositions. The choice
                // matches assignSliderMinMaxValues, so the thumbs show the pair the last
                // assignment wrote.
                if (uImage.g_SubMode == uImage.E_SubtractMode.on)    //AddFeat:Temp.Palettes
                {
                    if (pTmcUi.g_FLoaded && pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(pTmcUi.E_TmcUiTab.testResults))  //Rev7.6.2:Show nhom, D, and H
                    {
                        drawSliderPositions(g_McResultsMinC, g_McResultsMaxC);
                    }
                    else
                    {
                        drawSliderPositions(g_SubMinC, g_SubMaxC);
                    }
                }
                else    //AddFeat:Temp.Palettes
                {
                    drawSliderPositions(g_AbsMinC, g_AbsMaxC);
                }
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }

        

        /// <summary>
        /// Draws the two slider thumbnails at the provided min and max temperature values, according to the min max 
        /// slider track pixel positions that indicate the range of the camera temperature range or a limited range
        /// of the full camera temperature range.
        /// </summary>
        /// <param name="sliderMinC_">Minimum slider temperature value</param>
        /// <param name="sliderMaxC_">Maximum slider temperature value</param>
        static void drawSliderPositions(double sliderMinC_, double sliderMaxC_)
        {
            double max = 0;
            double min = 0;

            try
            {
                // Arguments arrive in metric and are converted once; every UI call below takes
                // display units.
                max = uUtility.MetricToCurrUnits_Temp(sliderMaxC_);  //Rev4.0.0:Apply Units
                min = uUtility.MetricToCurrUnits_Temp(sliderMinC_);

                // Draw the two min max slider thumbs at the respective min and max temperature values
                uMain.VUi.IMoveSliderHiValue(max);
                uMain.VUi.IMoveSliderLowValue(min);

                // Change the min and max slider thumb value input boxes to reflect the new lower and upper slider positions
                uMain.VUi.InudSliderMax_Value = Convert.ToDecimal(max);  //Rev4.0.0:Slider Min/Max,Reg AbsMaxC/MinC SubMaxC/MinC
                uMain.VUi.InudSliderMin_Value = Convert.ToDecimal(min);

                // Draw the new min max slider scale, which may be the slider scale range adjusted to zoom in to the full scale
                uMain.VUi.IDrawPaletteScale(min, max);

                // The LUT is rebuilt from the stored fields, not from the arguments. The fields
                // hold the same pair here because DrawCurrentSliderPositions read them with the
                // same three-way test.
                createPaletteWithNewSliderMaxMin();  //Rev4.0.7:Regs AbsMaxC/MinC SubMaxC/MinC 

                // When Spectrum and Subtracted, redraw the palette bar
                if (g_PalType == E_PaletteType.spectrum && uImage.g_SubMode == uImage.E_SubtractMode.on)    //AddFeat:Temp.Palettes
                {
                    DrawPaletteBar();
                    Draw3DPalette();
                }
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Takes a metric min/max pair and clamps it, in display units, to the full limits of the
        /// mode. When limitToSliderRange_ is true it also clamps it to the current slider scale
        /// range. It then stores the pair into whichever of the three pairs is active.
        /// activeSlider_ decides which end gives way when the two end up closer than MIN_DELTA.
        /// </summary>
        public static void CheckAndAssignSliderMinMaxValues(double sliderMinC_, double sliderMaxC_, 
                                                            E_Slider activeSlider_, bool limitToSliderRange_)
        {
            double max = 0;
            double min = 0;

            try
            {
                max = uUtility.MetricToCurrUnits_Temp(sliderMaxC_);  //Rev4.0.0:Apply Units
                min = uUtility.MetricToCurrUnits_Temp(sliderMinC_);

                // Clamping to the full range always runs first, so the tighter scale-range clamp
                // that may follow works on values already inside the mode's limits.
                limitToFullRange(ref min, ref max, activeSlider_);
                if (limitToSliderRange_)
                {
                    limitToSliderRange(ref min, ref max, activeSlider_);
                }

                assignSliderMinMaxValues(min, max);
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Clamps a display-unit pair, in place, into the current mode's limits, then makes max
        /// exceed min by more than MIN_DELTA.
        /// </summary>
        static void limitToFullRange(ref double min_, ref double max_, E_Slider activeSlider_)
        {
            double maxLimit = 0;
            double minLimit = 0;

            try
            {
                // Limits are chosen in stored units: raw display uses 0 to 65535 divided by the
                // resolution, normal mode the camera range and subtraction the 16-bit temperature
                // span. Each limit goes through MetricToCurrUnits_Temp at comparison time to match
                // the display-unit arguments.
                if (uCal.g_RawDataDisplayOn)
                {
                    maxLimit = 65535 / uCal.g_16BitResolution;
                    minLimit = 0 / uCal.g_16BitResolution;
                }
                else
                {
                    if (uImage.g_SubMode == uImage.E_SubtractMode.off)
                    {
                        maxLimit = uCal.g_CameraRangeMaxC;
                        minLimit = uCal.g_CameraRangeMinC;
                    }
                    else
                    {
                        maxLimit = uCal.g_16BitMaxTempC;
                        minLimit = uCal.g_16BitMinTempC;
                    }
                }

                // Each end is checked against both limits, so a max below the floor is raised to
                // the floor and a min above the ceiling drops to the ceiling. Example with limits
                // 0..100: a max of 120 becomes 100 and a min of -5 becomes 0.
                if (max_ > uUtility.MetricToCurrUnits_Temp(maxLimit))  //Rev4.0.0:Apply Units
                {
                    max_ = uUtility.MetricToCurrUnits_Temp(maxLimit);
                }
                else if (max_ < uUtility.MetricToCurrUnits_Temp(minLimit))
                {
                    max_ = uUtility.MetricToCurrUnits_Temp(minLimit);
                }

                if (min_ > uUtility.MetricToCurrUnits_Temp(maxLimit))
                {
                    min_ = uUtility.MetricToCurrUnits_Temp(maxLimit);
                }
                else if (min_ < uUtility.MetricToCurrUnits_Temp(minLimit))
                {
                    min_ = uUtility.MetricToCurrUnits_Temp(minLimit);
                }

                // The gap rule runs after clamping. If max sits on the ceiling, min is moved down.
                // If min sits on the floor, max is moved up. Otherwise the thumb named by
                // activeSlider_ is placed MIN_DELTA beyond the other. Example with limits 0..100:
                // min 100 and max 100 give min 99.99; min 50 and max 50.005 with max active give
                // max 50.01.
                if (max_ <= min_ + MIN_DELTA)
                {
                    // Exact equality works here because a clamped end was assigned the very same
                    // converted limit just above.
                    if (max_ == uUtility.MetricToCurrUnits_Temp(maxLimit))  //Rev4.0.0:Apply Units
                    {
                        min_ = max_ - MIN_DELTA;
                    }
                    else if (min_ == uUtility.MetricToCurrUnits_Temp(minLimit))
                    {
                        max_ = min_ + MIN_DELTA;
                    }
                    else if (activeSlider_ == E_Slider.max)
                    {
                        max_ = min_ + MIN_DELTA;
                    }
                    else
                    {
                        min_ = max_ - MIN_DELTA;
                    }
                }
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Same clamp and gap logic as limitToFullRange, but against g_SliderScaleRangeMinC/MaxC
        /// converted to display units, so a thumb cannot land outside the scale drawn beside the
        /// slider track.
        /// </summary>
        static void limitToSliderRange(ref double sliderMin_, ref double sliderMax_, E_Slider activeSlider_)
        {
            try
            {
                if (sliderMax_ > uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMaxC))  //Rev4.0.0:Apply Units
                {
                    sliderMax_ = uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMaxC);
                }
                else if (sliderMax_ < uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMinC))
                {
                    sliderMax_ = uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMinC);
                }

                if (sliderMin_ > uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMaxC))
                {
                    sliderMin_ = uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMaxC);
                }
                else if (sliderMin_ < uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMinC))
                {
                    sliderMin_ = uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMinC);
                }

                // Example with a scale of 20..40 and the max slider active: min 30 and max 29 give
                // max 30.01; min 40 and max 40 give min 39.99, because max sits on the top of the
                // scale.
                if (sliderMax_ <= sliderMin_ + MIN_DELTA)
                {
                    if (sliderMax_ == uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMaxC))  //Rev4.0.0:Apply Units
                    {
                        sliderMin_ = sliderMax_ - MIN_DELTA;
                    }
                    else if (sliderMin_ == uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMinC))
                    {
                        sliderMax_ = sliderMin_ + MIN_DELTA;
                    }
                    else if (activeSlider_ == E_Slider.max)
                    {
                        sliderMax_ = sliderMin_ + MIN_DELTA;
                    }
                    else
                    {
                        sliderMin_ = sliderMax_ - MIN_DELTA;
                    }
                }
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Converts a display-unit pair back to metric and rounds it to two decimals before
        /// storing, so stored values carry at most hundredths. Example: 98.6 in Fahrenheit display
        /// units, if that is the current unit, is stored as 37.
        /// </summary>
        static void assignSliderMinMaxValues(double sliderMin_, double sliderMax_)
        {
            try
            {
                // The target pair uses the same three-way choice as the readers, so a later
                // DrawCurrentSliderPositions shows exactly what was written here.
                if (uImage.g_SubMode == uImage.E_SubtractMode.off)
                {
                    g_AbsMaxC = Math.Round(uUtility.CurrUnitsToMetric_Temp(sliderMax_), 2);
                    g_AbsMinC = Math.Round(uUtility.CurrUnitsToMetric_Temp(sliderMin_), 2);
                }
                else
                {
                    if (pTmcUi.g_FLoaded && pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(pTmcUi.E_TmcUiTab.testResults))  //Rev7.6.2:Show nhom, D, and H
                    {
                        g_McResultsMaxC = Math.Round(uUtility.CurrUnitsToMetric_Temp(sliderMax_), 2);
                        g_McResultsMinC = Math.Round(uUtility.CurrUnitsToMetric_Temp(sliderMin_), 2);
                    }
                    else
                    {
                        g_SubMaxC = Math.Round(uUtility.CurrUnitsToMetric_Temp(sliderMax_), 2);
                        g_SubMinC = Math.Round(uUtility.CurrUnitsToMetric_Temp(sliderMin_), 2);
                    }
                }
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Computes a new slider scale range by expanding the old scale range by 25% (1/2 on the max limit and 1/2 on
        /// the min limit).  The new range is no larger than the max camera temperature range and no smaller than
        /// 0.4 degrees.
        /// </summary>
        public static void ZoomInSliderRange()
        {
            double smaxC = 0;
            double sminC = 0;
            double sliderMax = 0;
            double sliderMin = 0;
            double delta = 0;

            try
            {
                // The new scale is built around the active slider pair, not around the previous
                // scale range.
                if (uImage.g_SubMode == uImage.E_SubtractMode.off)
                {
                    smaxC = g_AbsMaxC;
                    sminC = g_AbsMinC;
                }
                else
                {
                    if (pTmcUi.g_FLoaded && pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(pTmcUi.E_TmcUiTab.testResults))  //Rev7.6.2:Show nhom, D, and H
                    {
                        smaxC = g_McResultsMaxC;
                        sminC = g_McResultsMinC;
                    }
                    else
                    {
                        smaxC = g_SubMaxC;
                        sminC = g_SubMinC;
                    }
                }
                sliderMax = uUtility.MetricToCurrUnits_Temp(smaxC);
                sliderMin = uUtility.MetricToCurrUnits_Temp(sminC);

                // The margin is a quarter of the slider span in display units, rounded to one
                // decimal with .NET's default round-to-even rule. Example: sliders at 20..40 give
                // delta 5 and a scale of 15..45. Sliders at 30..30.5 give 0.125, which rounds to
                // 0.1 and is raised to 0.4, giving 29.6..30.9.
                delta = Math.Abs((sliderMax - sliderMin) / 4);
                delta = Math.Round(delta, 1);

                // Less than 0.4 would cause the resolution to not work properly
                if(delta < 0.4)
                {
                    delta = 0.4;
                }

                sliderMax += delta;
                sliderMin -= delta;

                // The widened scale is clamped to the mode limits with the same gap rule used for
                // slider values, then stored back in metric. When a slider already touches a
                // limit, the scale stops at that limit.
                limitToFullRange(ref sliderMin, ref sliderMax, E_Slider.max);

                g_SliderScaleRangeMaxC = uUtility.CurrUnitsToMetric_Temp(sliderMax);
                g_SliderScaleRangeMinC = uUtility.CurrUnitsToMetric_Temp(sliderMin);
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Computes a new slider scale range by setting the scale range to the full max and min limits of the raw or 
        /// temperature mode.
        /// </summary>
        public static void ZoomOutSliderRange()
        {
            try
            {
                // Sets the scale to exactly the limits that limitToFullRange enforces for the same
                // mode, so after zooming out every allowed slider value lies on the scale.
                if (uCal.g_RawDataDisplayOn)
                {
                    g_SliderScaleRangeMaxC = 65535 / uCal.g_16BitResolution;
                    g_SliderScaleRangeMinC = 0 / uCal.g_16BitResolution;
                }
                else
                {
                    if (uImage.g_SubMode == uImage.E_SubtractMode.off)
                    {
                        g_SliderScaleRangeMaxC = uCal.g_CameraRangeMaxC;
                        g_SliderScaleRangeMinC = uCal.g_CameraRangeMinC;
                    }
                    else
                    {
                        g_SliderScaleRangeMaxC = uCal.g_16BitMaxTempC;
                        g_SliderScaleRangeMinC = uCal.g_16BitMinTempC;
                    }
                }
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// The order matters. The slider pair is first recomputed from image statistics.
        /// ZoomInSliderRange then reads that new pair to size the scale, the scale is drawn, and
        /// DrawCurrentSliderPositions moves the thumbs and rebuilds the LUT from the stored values.
        /// </summary>
        public static void AutoScale()
        {
            try
            {
                calcAutoScaleSliderMaxMinValues();
                ZoomInSliderRange();
                uMain.VUi.IDrawSliderScale(uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMinC), uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMaxC));
                DrawCurrentSliderPositions();
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Calculates (and assigns internally) the Max and Min slider values according to the current scaling mode.
        /// </summary>
        static void calcAutoScaleSliderMaxMinValues()
        {
            // Measures pixel extremes on uImage.g_milFinalU16, widens them by a margin and stores
            // them as the active slider pair. The statistics context and result are released in
            // finally even if a MIL call throws.
            MIL_ID milStat = MIL.M_NULL;
            MIL_ID milResult = MIL.M_NULL;
            MIL_INT[] milRegions = new MIL_INT[1];
            MIL_INT csize = 0;
            double val = 0;
            double min = 0;
            double max = 0;
            double max2 = 0;
            double min2 = 0;
            double excess = 0;

            try
            {
                // The statistics context and result buffer are allocated on each call with the MIL
                // settings given. The two MimGetResult calls below fill max and min.
                MIL.MimAlloc(uMil.g_milSystem, 16L, MIL.M_DEFAULT, ref milStat);
                MIL.MimControl(milStat, 2503L, MIL.M_ENABLE);
                MIL.MimControl(milStat, 2502L, MIL.M_ENABLE);
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656L, ref milResult);

                // With Scale to Region on and a region selected (index above -1), only that
                // region's pixels are measured; otherwise the whole image is.
                if (g_ScaleToRegion && uGraphics.g_RegSelected > -1)	// count only this region, and tell the stat to only do selection  //Rev4.4:Auto Scale Each
                {
                    // The selected region alone is copied into the cleared single-region graphics
                    // list, which then becomes the image's region, so the statistics skip every
                    // other pixel.
                    MIL.MgraClear(MIL.M_DEFAULT, uGraphics.g_glSingleReg);
                    csize = 1;
                    milRegions[0] = uGraphics.g_RegSelected;
                    MIL.MgraCopy(uGraphics.g_glGraphics, uGraphics.g_glSingleReg, 131289L, 67108864L, csize, milRegions, MIL.M_NULL, MIL.M_DEFAULT);
                    MIL.MbufSetRegion(uImage.g_milFinalU16, uGraphics.g_glSingleReg, MIL.M_DEFAULT, 525703L, MIL.M_DEFAULT);	// restrict to the selected region
                    MIL.MimStatCalculate(milStat, uImage.g_milFinalU16, milResult, MIL.M_DEFAULT);
                    // The region is removed right after the calculation so later operations on
                    // g_milFinalU16 see the whole image again.
                    MIL.MbufSetRegion(uImage.g_milFinalU16, MIL.M_NULL, MIL.M_DEFAULT, 3L, MIL.M_DEFAULT);	// reset region
                }
                else    //Rev4.4:Auto Scale Each
                {
                    // Whole-image path: no region is set, so every pixel counts.
                    MIL.MimStatCalculate(milStat, uImage.g_milFinalU16, milResult, MIL.M_DEFAULT);
                }

                // Results are raw 16-bit counts and are converted below before use.
                MIL.MimGetResult(milResult, 343597386183L, ref max);
                MIL.MimGetResult(milResult, 343597386182L, ref min);
                // Counts become display values. Raw mode just divides by the resolution.
                // Temperature mode first removes the uCal.g_16Bit0 offset, reversing the entry
                // formula in createPaletteWithNewSliderMaxMin, then converts metric to display
                // units. Example: counts 12000..13500 with resolution 100 and offset 10000 give
                // 20.0..35.0.
                if (uCal.g_RawDataDisplayOn)
                {
                    min2 = min / uCal.g_16BitResolution;
                    max2 = max / uCal.g_16BitResolution;
                }
                else
                {
                    val = (min - uCal.g_16Bit0) / uCal.g_16BitResolution;
                    double val2 = (max - uCal.g_16Bit0) / uCal.g_16BitResolution;
                    min2 = uUtility.MetricToCurrUnits_Temp(val);
                    max2 = uUtility.MetricToCurrUnits_Temp(val2);
                }
                // A tenth of the span, at least 0.1, is added on both sides so the extremes do not
                // sit exactly on the palette ends. Example: 20.0..35.0 gives an excess of 1.5 and
                // sliders at 18.5..36.5; 25.0..25.5 gives 0.05, raised to 0.1, for 24.9..25.6.
                excess = (max2 - min2) / 10;
                if (excess < 0.1) excess = 0.1;
                max2 += excess;
                min2 -= excess;

                // Clamped with the max slider treated as active, so if clamping closes the gap,
                // max is the end that moves up.
                limitToFullRange(ref min2, ref max2, E_Slider.max);

                // Stores into the active pair in metric, rounded to two decimals.
                assignSliderMinMaxValues(min2, max2);
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (milResult != MIL.M_NULL) MIL.MimFree(milResult);
                if (milStat != MIL.M_NULL) MIL.MimFree(milStat);
            }
        }



        /// <summary>
        /// Computes a new slider scale range and new slider min/max positions according the the Auto Scale to Each options.
        /// </summary>
        /// <returns>true if the slider values were changed; otherwise false.</returns>
        public static bool AutoScaleEach()   //Rev4.4:Auto Scale Each
        {
            // Same steps as AutoScale, except the result tells the caller whether the slider pair
            // was replaced. The scale is re-zoomed and everything is redrawn even when nothing
            // changed.
            try
            {
                bool anythingChanged = calcAutoScaleEachSliderMaxMinValues();
                ZoomInSliderRange();
                uMain.VUi.IDrawSliderScale(uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMinC), uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMaxC));
                DrawCurrentSliderPositions();

                return anythingChanged;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
                return false;
            }
        }



        /// <summary>
        /// Calculates (and assigns internally) the Max and Min slider values according to the current scaling mode.
        /// </summary>
        static bool calcAutoScaleEachSliderMaxMinValues()   //Rev4.4:Auto Scale Each
        {
            // Unlike calcAutoScaleSliderMaxMinValues, this keeps values in metric until the final
            // assignment and replaces the slider pair only when the data has moved far enough. The
            // sliders therefore stay put through small changes between frames.
            MIL_ID milStat = MIL.M_NULL;
            MIL_ID milResult = MIL.M_NULL;
            double maxMil = 0; 
            double minMil = 0;
            double max2 = 0;
            double min2 = 0;
            double maxMil2 = 0;
            double minMil2 = 0;
            double excess = 0;
            double maxSlider;
            double minSlider;
            bool maxChanged = false;
            bool minChanged = false;

            try
            {
                MIL.MimAlloc(uMil.g_milSystem, 16L, MIL.M_DEFAULT, ref milStat);
                MIL.MimControl(milStat, 2503L, MIL.M_ENABLE);
                MIL.MimControl(milStat, 2502L, MIL.M_ENABLE);
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656L, ref milResult);

                // With a region selected, the extremes come from the per-region values
                // pRegSettings.g_MaxC and g_MinC, indexed by region number, and no image
                // statistics are used.
                if (g_ScaleToRegion && uGraphics.g_RegSelected > -1)	// count only this region, and tell the stat to only do selection
                {
                    maxMil2 = pRegSettings.g_MaxC[uGraphics.g_RegSelected];
                    minMil2 = pRegSettings.g_MinC[uGraphics.g_RegSelected];
                }
                else
                {
                    // Whole-image statistics, using the same MIL calls as
                    // calcAutoScaleSliderMaxMinValues but with no region restriction.
                    MIL.MimStatCalculate(milStat, uImage.g_milFinalU16, milResult, MIL.M_DEFAULT);

                    MIL.MimGetResult(milResult, 343597386183L, ref maxMil);
                    MIL.MimGetResult(milResult, 343597386182L, ref minMil);
                    // Counts become stored units here: divided by the resolution, less the
                    // g_16Bit0 offset in temperature mode. Conversion to display units waits until
                    // a change is found.
                    if (uCal.g_RawDataDisplayOn)
                    {
                        maxMil2 = maxMil / uCal.g_16BitResolution;
                        minMil2 = minMil / uCal.g_16BitResolution;
                    }
                    else
                    {
                        maxMil2 = (maxMil - uCal.g_16Bit0) / uCal.g_16BitResolution;
                        minMil2 = (minMil - uCal.g_16Bit0) / uCal.g_16BitResolution;
                    }
                }

                double maxN = 0;
                double minN = 0;
                // The current active pair, in metric, is used only for the change test below.
                if (uImage.g_SubMode == uImage.E_SubtractMode.off)
                {
                    maxN = g_AbsMaxC;
                    minN = g_AbsMinC;
                }
                else
                {
                    if (pTmcUi.g_FLoaded && pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(pTmcUi.E_TmcUiTab.testResults))  //Rev7.6.2:Show nhom, D, and H
                    {
                        maxN = g_McResultsMaxC;
                        minN = g_McResultsMinC;
                    }
                    else
                    {
                        maxN = g_SubMaxC;
                        minN = g_SubMinC;
                    }
                }

                // The margin is a fifth of the data span, at least 0.2. Example: data at 20..30
                // gives an excess of 2, so the candidate sliders are 18..32.
                excess = (maxMil2 - minMil2) / 5;
                if (excess < 0.2) excess = 0.2;

                
                max2 = maxMil2 + excess;
                // A slider end is replaced only if the data extreme passes it or lies more than
                // two margins inside it. Example with data max 30 and excess 2: a current max of
                // 33 stays (30 lies within 29..33), a current max of 35 changes (30 is below 31),
                // and a current max of 29 changes (30 is above it).
                if (maxMil2 > maxN || maxMil2 < maxN - 2 * excess)
                {
                    maxChanged = true;
                }
                min2 = minMil2 - excess;
                // Mirror test for the minimum: the data min must lie between the current min and
                // the current min plus two margins for the slider to stay.
                if (minMil2 < minN || minMil2 > minN + 2 * excess)
                {
                    minChanged = true;
                }

                // If either end qualifies, both ends are replaced together with the new
                // candidates. In temperature mode they are converted to display units first; raw
                // values are used as they are.
                if (maxChanged || minChanged)
                {
                    if (!uCal.g_RawDataDisplayOn)
                    {
                        maxSlider = uUtility.MetricToCurrUnits_Temp(max2);
                        minSlider = uUtility.MetricToCurrUnits_Temp(min2);
                    }
                    else
                    {
                        maxSlider = max2;
                        minSlider = min2;
                    }
                    // Clamped with max treated as active, so if the margins push both ends onto
                    // one limit, max is the end moved.
                    limitToFullRange(ref minSlider, ref maxSlider, E_Slider.max);
                    assignSliderMinMaxValues(minSlider, maxSlider);
                    return true;
                }
                else
                {
                    // False means the stored pair is untouched; AutoScaleEach still redraws with
                    // it.
                    return false;
                }
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
                return false;
            }
            finally
            {
                // Both MIL objects are freed on every exit, including the returns above, because
                // finally runs after them.
                if (milResult != MIL.M_NULL) MIL.MimFree(milResult);
                if (milStat != MIL.M_NULL) MIL.MimFree(milStat);
            }
        }



        /// <summary>
        /// Shows the active view's default pair in display units with two decimals, so 36.5 becomes
        /// 36.50. There is no try/catch here, so exceptions reach the caller.
        /// </summary>
        public static void UpdateDefaultMaxMinLabels()
        {
            if (uImage.g_SubMode == uImage.E_SubtractMode.off)
            {
                uMain.VUi.IlblSliderMaxDefault_Text = string.Format("{0:0.00}", uUtility.MetricToCurrUnits_Temp(g_AbsMaxDefaultC));   //Rev4.0.0:Apply Units
                uMain.VUi.IlblSliderMinDefault_Text = string.Format("{0:0.00}", uUtility.MetricToCurrUnits_Temp(g_AbsMinDefaultC));
            }
            else
            {
                if (pTmcUi.g_FLoaded && pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(pTmcUi.E_TmcUiTab.testResults))  //Rev7.6.2:Show nhom, D, and H
                {
                    uMain.VUi.IlblSliderMaxDefault_Text = string.Format("{0:0.00}", uUtility.MetricToCurrUnits_Temp(g_McResultsMaxDefaultC));   //Rev4.0.0:Apply Units
                    uMain.VUi.IlblSliderMinDefault_Text = string.Format("{0:0.00}", uUtility.MetricToCurrUnits_Temp(g_McResultsMinDefaultC));
                }
                else
                {
                    uMain.VUi.IlblSliderMaxDefault_Text = string.Format("{0:0.00}", uUtility.MetricToCurrUnits_Temp(g_SubMaxDefaultC));   //Rev4.0.0:Apply Units
                    uMain.VUi.IlblSliderMinDefault_Text = string.Format("{0:0.00}", uUtility.MetricToCurrUnits_Temp(g_SubMinDefaultC));
                }
            }
        }



        public static void Draw3DPalette()
        {
        }



        /// <summary>
        /// Chooses the gradient for the bar beside the sliders. The g_Thermoscreen license flag
        /// overrides g_PalType entirely; otherwise spectrum becomes the isotherm bar while
        /// subtraction is on. createPalette applies the same rule to the display LUT.
        /// </summary>
        public static void DrawPaletteBar()
        {
            try
            {
                if (npLicense.pLicense.g_Thermoscreen)
                {
                    drawTSPalette();
                }
                else
                {
                    switch (g_PalType)
                    {
                        case E_PaletteType.gray:
                            drawGrayscalePalette();
                            break;
                        case E_PaletteType.temperature:
                            drawTemperaturePalette();
                            break;
                        case E_PaletteType.spectrum:
                            if (uImage.g_SubMode == uImage.E_SubtractMode.off)
                            {
                                drawSpectrumPalette();
                            }
                            else
                            {
                                drawIsothermPalette();
                            }
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }




        /// <summary>
        /// Builds a 65536-entry gray table and paints it into a bitmap one horizontal line per row,
        /// with the highest entry at the top. The bitmap then goes to the palette picture box. This
        /// bar does not depend on the slider values.
        /// </summary>
        static void drawGrayscalePalette()
        {
            // i indexes each pixel in palette
            // j indexes a 65,536 color value in palette from low to high; j can exceed 65,535 when resolution != 65,536
            int i = 0;
            int hgt = 0;
            int wdt = 0;
            ushort j = 0;
            Pen pen = null;
            Int16 r;
            Int16 g;
            Int16 b;
            Bitmap bmp = null;
            byte[] rTemp = null;
            byte[] gTemp = null;
            byte[] bTemp = null;

            byte min;
            byte maxGray;
            double maxN;

            int tempIndex;
            double precisionRatio;

            try
            {
                // The tables cover every 16-bit entry so each row of the bar can sample any of
                // them.
                rTemp = new byte[65536];
                gTemp = new byte[65536];
                bTemp = new byte[65536];
                min = 1;
                maxGray = 255;
                maxN = 65536;

                tempIndex = 0;
                for (; tempIndex <= 65535; tempIndex++)
                {
                    precisionRatio = tempIndex;
                    // All three channels are equal, so each entry is a neutral gray from 1 up to
                    // 255. Example: entry 32768 gives 32768 × 254 / 65536 + 1 = 128.
                    rTemp[tempIndex] = Convert.ToByte(precisionRatio * (maxGray - min) / maxN + min);
                    gTemp[tempIndex] = Convert.ToByte(precisionRatio * (maxGray - min) / maxN + min);
                    bTemp[tempIndex] = Convert.ToByte(precisionRatio * (maxGray - min) / maxN + min);
                }

                // The size is read from the picture box on each call, so a resized control gets a
                // matching bitmap.
                hgt = uMain.VUi.IpicPalette_Height;
                wdt = uMain.VUi.IpicPalette_Width;

                // One 1-pixel pen is recoloured for each row instead of creating one per colour;
                // finally disposes it.
                pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                bmp = new Bitmap(wdt, hgt);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    i = 0;
                    // Each row maps to a table position in proportion to its height and is read
                    // from the end of the table, so row 0 shows entry 65535. Example: height 200,
                    // row 50 gives j = 16383.75, rounded to 16384, and the colour of entry 49151.
                    for (; i <= hgt; i++)
                    {
                        j = Convert.ToUInt16(i / (Convert.ToDouble(hgt) / 65535.0));
                        r = rTemp[65535 - j];
                        g = gTemp[65535 - j];
                        b = bTemp[65535 - j];
                        pen.Color = Color.FromArgb(r, g, b);
                        gr.DrawLine(pen, 0, i, wdt, i);
                    }
                }
                // The bitmap goes to the UI; only the pen is released in finally.
                uMain.VUi.IpicPalette_Image = bmp;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }




        /// <summary>
        /// Same table-then-bitmap method as drawGrayscalePalette, with the table split into five
        /// equal segments that each blend linearly between two colours.
        /// </summary>
        static void drawTemperaturePalette()
        {
            // i indexes each pixel in palette
            // j indexes a 65,536 color value in palette from low to high; j can exceed 65,535 when resolution != 65,536
            int i = 0;
            int hgt = 0;
            int wdt = 0;
            ushort j = 0;
            Pen pen = null;
            Int16 r;
            Int16 g;
            Int16 b;
            Bitmap bmp = null;
            byte[] rTemp = null;
            byte[] gTemp = null;
            byte[] bTemp = null;

            // Used to draw the temperature palette from its beginning
            // (higher index, low temperature, cool colors, e.g., dark blue) 
            // to its end (lower index, high temperature, warm colors, e.g., white), e.g., red:
            //       {0,  1,  3,  4,  5,  7,  8,  9, 11, 12 ...255} // palette 0:256
            //       {0,  0,  0,  1,  1,  1,  2,  2,  2,  3 ...128} // palette 0:128
            //       {0,  0,  0,  0,  1,  1,  1,  1,  1,  1 ...  1} // palette 0:  2
            byte n;

            byte min;
            byte max2;
            byte max3;
            double max;

            int tempIndex;

            int pos;
            double percentRelativeToEachcolor;

            try
            {
                rTemp = new byte[65536];
                gTemp = new byte[65536];
                bTemp = new byte[65536];
                n = 5;
                min = 1;
                max2 = 128;
                max3 = 255;
                // Each segment is 65536 / 5 = 13107.2 entries long.
                max = 65536.0 / n;

                tempIndex = 0;
                for (; tempIndex <= 65535; tempIndex++)
                {
                    // Rounding the quotient to five decimals before Floor stops floating-point
                    // error from dropping an entry at a segment boundary into the previous
                    // segment. percentRelativeToEachcolor is the offset into the segment. Example:
                    // entry 20000 gives 1.5259, pos 1 and offset 6892.8.
                    pos = Convert.ToInt32(Math.Floor(Math.Round((tempIndex / max), 5, MidpointRounding.AwayFromZero)));
                    percentRelativeToEachcolor = tempIndex - pos * max;
                    // Entry 65535 gives 4.99992, so pos never reaches 5 and every entry falls into
                    // one of the five cases.
                    switch (pos)
                    {
                        case 0:   // red range
                            // Each channel is start + offset × (end − start) / segment length. A
                            // term like (max2 − max2) keeps that channel constant across the
                            // segment.
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max2 - min) / max + min);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - min) / max + min);
                            break;
                        case 1:   // red->yellow range
                            // Example: entry 20000, offset 6892.8, keeps red at 128 and green at
                            // 1, and blue becomes 255 − 6892.8 × 254 / 13107.2 ≈ 121.
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max2 - max2) / max + max2);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (min - max3) / max + max3);
                            break;
                        case 2:   // gray range
                            // Case 2 raises red from 128 to 255 and green from 1 to 128 while blue
                            // stays at 1.
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max2) / max + max2);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max2 - min) / max + min);
                            bTemp[tempIndex] = min;
                            break;
                        case 3:   // gray->white range
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max3) / max + max3);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max2) / max + max2);
                            bTemp[tempIndex] = min;
                            break;
                        case 4:   // white range
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max3) / max + max3);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max3) / max + max3);
                            // The last segment ends near (255, 255, 255) at entry 65535.
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - min) / max + min);
                            break;
                    }
                }

                hgt = uMain.VUi.IpicPalette_Height;
                wdt = uMain.VUi.IpicPalette_Width;

                pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                bmp = new Bitmap(wdt, hgt);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    i = 0;
                    for (; i <= hgt; i++)
                    {
                        j = Convert.ToUInt16(i / (Convert.ToDouble(hgt) / 65535.0));
                        r = rTemp[65535 - j];
                        g = gTemp[65535 - j];
                        b = bTemp[65535 - j];
                        pen.Color = Color.FromArgb(r, g, b);
                        gr.DrawLine(pen, 0, i, wdt, i);
                    }
                }
                uMain.VUi.IpicPalette_Image = bmp;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }




        /// <summary>
        /// Spectrum bar with twelve segments of 65536 / 12 ≈ 5461.33 entries, following the case
        /// labels from a dark low colour up to white, painted like the other bars.
        /// </summary>
        static void drawSpectrumPalette()
        {
            // i indexes each pixel in palette
            // j indexes a 65,536 color value in palette from low to high; j can exceed 65,535 when resolution != 65,536
            int i = 0;
            int hgt = 0;
            int wdt = 0;
            ushort j = 0;
            Pen pen = null;
            Int16 r;
            Int16 g;
            Int16 b;
            Bitmap bmp = null;
            byte[] rTemp = null;
            byte[] gTemp = null;
            byte[] bTemp = null;

            // Used to draw the spectrum palette from its beginning
            // (higher index, low temperature, cool colors, e.g., dark blue) 
            // to its end (lower index, high temperature, warm colors, e.g., white), e.g., red:
            //       {0,  1,  3,  4,  5,  7,  8,  9, 11, 12 ...255} // palette 0:256
            //       {0,  0,  0,  1,  1,  1,  2,  2,  2,  3 ...128} // palette 0:128
            //       {0,  0,  0,  0,  1,  1,  1,  1,  1,  1 ...  1} // palette 0:  2
            byte n;

            byte min;
            byte max2;
            byte max3;
            byte max4;
            double max;

            int tempIndex;

            int pos;
            double percentRelativeToEachcolor;

            try
            {
                rTemp = new byte[65536];
                gTemp = new byte[65536];
                bTemp = new byte[65536];
                n = 12;
                min = 1;
                max2 = 128;
                max3 = 255;
                max4 = 160;
                // Example: entry 30000 gives 5.4932, so pos is 5 (cyan to cyan-green) with offset
                // 2693.3. Green becomes 255 + 2693.3 × (160 − 255) / 5461.33 ≈ 208 and blue 255 −
                // 2693.3 × 254 / 5461.33 ≈ 130.
                max = 65536.0 / n;

                tempIndex = 0;
                for (; tempIndex <= 65535; tempIndex++)
                {
                    // Entry 65535 gives 11.99982, so pos never leaves 0..11.
                    pos = Convert.ToInt32(Math.Floor(Math.Round((tempIndex / max), 5, MidpointRounding.AwayFromZero)));
                    percentRelativeToEachcolor = tempIndex - pos * max;
                    switch (pos)
                    {
                        case 0:   // my low
                            // Case 0 starts from 10 and 20 rather than min, so entry 0 is (10, 1,
                            // 20), not (1, 1, 1).
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max2 - 10) / max + 10);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - 20) / max + 20);
                            break;
                        case 1:   // my blue to blue-purple
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (min - max2) / max + max2);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max3) / max + max3);
                            break;
                        case 2:   // blue-purple
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            break;
                        case 3:   // blue-purple to blue-cyan
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - min) / max + min);
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max3) / max + max3);
                            break;
                        case 4:   // blue-cyan to cyan
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            break;
                        case 5:   // cyan to cyan-green
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max3) / max + max3);
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (min - max3) / max + max3);
                            break;
                        case 6:   // cyan-green to green
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            bTemp[tempIndex] = min;
                            break;
                        case 7:   // green to yellow
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - min) / max + min);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max3) / max + max3);
                            bTemp[tempIndex] = min;
                            break;
                        case 8:   // yellow to orange
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max3) / max + max3);
                            // Case 8 holds red at 255 and lowers green from 255 to 128.
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max2 - max3) / max + max3);
                            bTemp[tempIndex] = min;
                            break;
                        case 9:   // orange to dark red
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max3) / max + max3);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (min - max2) / max + max2);
                            bTemp[tempIndex] = min;
                            break;
                        case 10:   // dark red to pink
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max2 - min) / max + min);
                            break;
                        case 11:   // pink to white
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max3) / max + max3);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - min) / max + min);
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max2) / max + max2);
                            break;
                    }
                }

                hgt = uMain.VUi.IpicPalette_Height;
                wdt = uMain.VUi.IpicPalette_Width;

                pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                bmp = new Bitmap(wdt, hgt);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    i = 0;
                    for (; i <= hgt; i++)
                    {
                        j = Convert.ToUInt16(i / (Convert.ToDouble(hgt) / 65535.0));
                        r = rTemp[65535 - j];
                        g = gTemp[65535 - j];
                        b = bTemp[65535 - j];
                        pen.Color = Color.FromArgb(r, g, b);
                        gr.DrawLine(pen, 0, i, wdt, i);
                    }
                }
                uMain.VUi.IpicPalette_Image = bmp;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }




        /// <summary>
        /// Sixteen-segment spectrum bar with min 0 and two extra red levels (96 and 192) that add
        /// olive, orange, red and magenta stages. The segment length is the float 65536 / 16 =
        /// 4096.
        /// </summary>
        static void drawSpectrumPalette_HighContrast()
        {
            // i indexes each pixel in palette
            // j indexes a 65,536 color value in palette from low to high; j can exceed 65,535 when resolution != 65,536
            int i = 0;
            int hgt = 0;
            int wdt = 0;
            ushort j = 0;
            Pen pen = null;
            Int16 r;
            Int16 g;
            Int16 b;
            Bitmap bmp = null;
            byte[] rTemp = null;
            byte[] gTemp = null;
            byte[] bTemp = null;

            // Used to draw the spectrum palette from its beginning
            // (higher index, low temperature, cool colors, e.g., dark blue) 
            // to its end (lower index, high temperature, warm colors, e.g., white), e.g., red:
            //       {0,  1,  3,  4,  5,  7,  8,  9, 11, 12 ...255} // palette 0:256
            //       {0,  0,  0,  1,  1,  1,  2,  2,  2,  3 ...128} // palette 0:128
            //       {0,  0,  0,  0,  1,  1,  1,  1,  1,  1 ...  1} // palette 0:  2
            byte n;

            byte min;
            byte max2;
            byte max3;
            byte max4;
            byte rMax3;  // max3 for red
            byte rMax4;  // max4 for red
            float max;

            int tempIndex;

            int pos;
            double percentRelativeToEachcolor;

            try
            {
                rTemp = new byte[65536];
                gTemp = new byte[65536];
                bTemp = new byte[65536];
                n = 16;
                min = 0;
                max2 = 128;
                max3 = 255;
                max4 = 160;
                rMax3 = 96;
                rMax4 = 192;
                max = 65536.0f / n;

                tempIndex = 0;
                for (; tempIndex <= 65535; tempIndex++)
                {
                    // max is a float, so the division and pos × max are computed in float before
                    // widening. With a segment length of exactly 4096, boundaries land on whole
                    // entries; entry 40960, for example, starts pos 10.
                    pos = Convert.ToInt32(Math.Floor(Math.Round((tempIndex / max), 5, MidpointRounding.AwayFromZero)));
                    percentRelativeToEachcolor = tempIndex - pos * max;
                    switch (pos)
                    {
                        case 0:   // my low
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max2 - 10) / max + 10);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - 20) / max + 20);
                            break;
                        case 1:   // my blue to blue-red
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (min - max2) / max + max2);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max3) / max + max3);
                            break;
                        case 2:   // blue-red to blue-purple
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            break;
                        case 3:   // blue-purple to blue-cyan
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - min) / max + min);
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max3) / max + max3);
                            break;
                        case 4:   // blue-cyan to cyan
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            break;
                        case 5:   // cyan to cyan-green
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max3) / max + max3);
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (min - max3) / max + max3);
                            break;
                        case 6:   // cyan-green to green
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            bTemp[tempIndex] = min;
                            break;
                        case 7:   // green to olive
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - min) / max + min);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max3) / max + max3);
                            bTemp[tempIndex] = min;
                            break;
                        case 8:   // olive to yellow
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            bTemp[tempIndex] = min;
                            break;
                        case 9:   // yellow to orange
                            // Cases 9 and 10 use the levels rMax4 and rMax3: red goes 255 → 192 →
                            // 255 and green 255 → 96 → 128 across them.
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (rMax4 - max3) / max + max3);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (rMax3 - max3) / max + max3);
                            bTemp[tempIndex] = min;
                            break;
                        case 10:   // orange
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - rMax4) / max + rMax4);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max2 - rMax3) / max + rMax3);
                            bTemp[tempIndex] = min;
                            break;
                        case 11:   // orange to dark red
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max3) / max + max3);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (min - max2) / max + max2);
                            bTemp[tempIndex] = min;
                            break;
                        case 12:   // dark red to red
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = min;
                            break;
                        case 13:   // red to magenta
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (rMax4 - max3) / max + max3);
                            gTemp[tempIndex] = min;
                            // Cases 13 and 14 run red 255 → 192 → 255 and blue 0 → 96 → 128.
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (rMax3 - min) / max + min);
                            break;
                        case 14:   // magenta to pink
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - rMax4) / max + rMax4);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max2 - rMax3) / max + rMax3);
                            break;
                        case 15:   // pink to white
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max3) / max + max3);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - min) / max + min);
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max2) / max + max2);
                            break;
                    }
                }

                hgt = uMain.VUi.IpicPalette_Height;
                wdt = uMain.VUi.IpicPalette_Width;

                pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                bmp = new Bitmap(wdt, hgt);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    i = 0;
                    for (; i <= hgt; i++)
                    {
                        j = Convert.ToUInt16(i / (Convert.ToDouble(hgt) / 65535.0));
                        r = rTemp[65535 - j];
                        g = gTemp[65535 - j];
                        b = bTemp[65535 - j];
                        pen.Color = Color.FromArgb(r, g, b);
                        gr.DrawLine(pen, 0, i, wdt, i);
                    }
                }
                uMain.VUi.IpicPalette_Image = bmp;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }




        /// <summary>
        /// Nine-segment spectrum bar using channel levels 64, 96, 160 and 240 instead of 255, so no
        /// entry reaches full intensity. The segment length is the float 65536 / 9 ≈ 7281.78.
        /// </summary>
        static void drawSpectrumPalette_Original()
        {
            // i indexes each pixel in palette
            // j indexes a 65,536 color value in palette from low to high; j can exceed 65,535 when resolution != 65,536
            int i = 0;
            int hgt = 0;
            int wdt = 0;
            ushort j = 0;
            Pen pen = null;
            Int16 r;
            Int16 g;
            Int16 b;
            Bitmap bmp = null;
            byte[] rTemp = null;
            byte[] gTemp = null;
            byte[] bTemp = null;

            // Used to draw the spectrum palette from its beginning
            // (higher index, low temperature, cool colors, e.g., dark blue) 
            // to its end (lower index, high temperature, warm colors, e.g., white), e.g., red:
            //       {0,  1,  3,  4,  5,  7,  8,  9, 11, 12 ...255} // palette 0:256
            //       {0,  0,  0,  1,  1,  1,  2,  2,  2,  3 ...128} // palette 0:128
            //       {0,  0,  0,  0,  1,  1,  1,  1,  1,  1 ...  1} // palette 0:  2
            byte n;

            byte min;
            byte max2 = 96;
            byte max3 = 160;
            byte max4 = 240;
            byte min3;
            float max;

            int tempIndex;

            int pos;
            double percentRelativeToEachcolor;

            try
            {
                rTemp = new byte[65536];
                gTemp = new byte[65536];
                bTemp = new byte[65536];
                n = 9;
                min = 0;
                min3 = 64;
                max2 = 96;
                max3 = 160;
                max4 = 240;
                max = 65536.0f / n;

                tempIndex = 0;
                for (; tempIndex <= 65535; tempIndex++)
                {
                    pos = Convert.ToInt32(Math.Floor(Math.Round((tempIndex / max), 5, MidpointRounding.AwayFromZero)));
                    percentRelativeToEachcolor = tempIndex - pos * max;
                    switch (pos)
                    {
                        case 0:
                            // Case 0 rises from (64, 0, 64) to (96, 0, 240), and case 8 ends near
                            // (240, 240, 240).
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max2 - min3) / max + min3);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - min3) / max + min3);
                            break;
                        case 1:
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (min - max2) / max + max2);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max4) / max + max4);
                            break;
                        case 2:
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - min) / max + min);
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max4) / max + max4);
                            break;
                        case 3:
                            rTemp[tempIndex] = min;
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max4) / max + max4);
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (min - max4) / max + max4);
                            break;
                        case 4:
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - min) / max + min);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max4) / max + max4);
                            bTemp[tempIndex] = min;
                            break;
                        case 5:
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max4) / max + max4);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - max4) / max + max4);
                            bTemp[tempIndex] = min;
                            break;
                        case 6:
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max4) / max + max4);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (min - max3) / max + max3);
                            bTemp[tempIndex] = min;
                            break;
                        case 7:
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max4) / max + max4);
                            gTemp[tempIndex] = min;
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max3 - min) / max + min);
                            break;
                        case 8:
                            rTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max4) / max + max4);
                            gTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - min) / max + min);
                            bTemp[tempIndex] = Convert.ToByte(percentRelativeToEachcolor * (max4 - max3) / max + max3);
                            break;
                    }
                }

                hgt = uMain.VUi.IpicPalette_Height;
                wdt = uMain.VUi.IpicPalette_Width;

                pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                bmp = new Bitmap(wdt, hgt);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    i = 0;
                    for (; i <= hgt; i++)
                    {
                        j = Convert.ToUInt16(i / (Convert.ToDouble(hgt) / 65535.0));
                        r = rTemp[65535 - j];
                        g = gTemp[65535 - j];
                        b = bTemp[65535 - j];
                        pen.Color = Color.FromArgb(r, g, b);
                        gr.DrawLine(pen, 0, i, wdt, i);
                    }
                }
                uMain.VUi.IpicPalette_Image = bmp;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }



        /// <summary>
        /// Bar for subtraction mode. Entries below the point where a value of 0 falls get a
        /// six-segment cool ramp, that point itself is a fixed gray, and entries above it get a
        /// seven-segment warm ramp. The gray band therefore moves with the Sub or McResults slider
        /// pair.
        /// </summary>
        static void drawIsothermPalette()
        {
            // i indexes each pixel in palette
            // j indexes a 65,536 color value in palette from low to high; j can exceed 65,535 when resolution != 65,536
            int i = 0;
            int hgt = 0;
            int wdt = 0;
            ushort j = 0;
            Pen pen = null;
            Int16 r;
            Int16 g;
            Int16 b;
            Bitmap bmp = null;
            byte[] rTemp = null;
            byte[] gTemp = null;
            byte[] bTemp = null;

            byte min;
            byte max2;
            byte max3;
            byte rMax3;  // max3 for red
            byte rMax4;  // max4 for red
            double maxMetricC;
            double minMetricC;
            double deltaUnits;
            double overflow;
            int n;
            double maxN;
            int tempIndex;
            int pos;
            double precisionRatio;

            try
            {
                rTemp = new byte[65536];
                gTemp = new byte[65536];
                bTemp = new byte[65536];
                min = 1;
                max2 = 128;
                max3 = 255;
                rMax3 = 160;
                rMax4 = 160;

                // Uses the McResults pair when the pTmcUi results tab is showing, otherwise the
                // Sub pair. DrawPaletteBar chooses this bar only while subtracting.
                if (pTmcUi.g_FLoaded && pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(pTmcUi.E_TmcUiTab.testResults))  //Rev7.6.2:Show nhom, D, and H
                {
                    maxMetricC = g_McResultsMaxC;
                    minMetricC = g_McResultsMinC;
                }
                else
                {
                    maxMetricC = g_SubMaxC;
                    minMetricC = g_SubMinC;
                }
                double deltaMetricC = 0;
                // overflow is the entry where 0 falls between min and max, rounded and clamped to
                // 0..65535. Example: min -2 and max 2 give 2 / (4 / 65535) = 32767.5, which rounds
                // to even 32768. A min of 0 or above gives 0 and no cool ramp; a max of 0 or below
                // gives 65535 and no warm ramp.
                deltaUnits = (maxMetricC - minMetricC) / 65535.0;
                overflow = Math.Round((deltaMetricC - minMetricC) / deltaUnits, 0);
                if (overflow < 0) overflow = 0;
                if (overflow > 65535) overflow = 65535;

                if (overflow > 0)
                {
                    n = 6;
                    // The cool side spreads six segments over overflow + 1 entries. Example:
                    // overflow 32768 gives 5461.5 entries per segment.
                    maxN = (double)(overflow + 1d) / (double)n;
                    tempIndex = 0;
                    for (; tempIndex < overflow; tempIndex++)
                    {
                        pos = Convert.ToInt32(Math.Floor(Math.Round((tempIndex / maxN), 5, MidpointRounding.AwayFromZero)));
                        precisionRatio = tempIndex - pos * maxN;
                        switch (pos)
                        {
                            case 0:   // my low
                                // The cool side starts at (10, 1, 20); case 5 ends near (160, 160,
                                // 160), the same gray as the crossing entry.
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (max2 - 10) / maxN + 10);
                                gTemp[tempIndex] = min;
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - 20) / maxN + 20);
                                break;
                            case 1:     // blue
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (min - max2) / maxN + max2);
                                gTemp[tempIndex] = min;
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (rMax4 - max3) / maxN + max3);
                                break;
                            case 2:     // blue-green
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = min;
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - rMax4) / maxN + rMax4);
                                break;
                            case 3:     // cyan
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (rMax3 - min) / maxN + min);
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (rMax3 - max3) / maxN + max3);
                                break;
                            case 4:     // to bright cyan
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - rMax3) / maxN + rMax3);
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - rMax3) / maxN + rMax3);
                                break;
                            case 5:     // cyan to gray
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (rMax4 - min) / maxN + min);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (rMax4 - max3) / maxN + max3);
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (rMax4 - max3) / maxN + max3);
                                break;
                        }
                    }
                }

                // The crossing entry is written after the cool loop, which stops just below it.
                rTemp[(ushort)overflow] = rMax4; // This index has no background to blend in with
                gTemp[(ushort)overflow] = rMax4; // This index has no background to blend in with
                bTemp[(ushort)overflow] = rMax4; // This index has no background to blend in with

                if (overflow < 65535)
                {
                    n = 7;
                    // The warm side spreads seven segments over the remaining entries, counting
                    // from overflow + 1. Example: overflow 32768 gives 32768 / 7 ≈ 4681.1 entries
                    // per segment.
                    maxN = (double)(65535 - overflow + 1d) / (double)n;
                    tempIndex = (ushort)overflow + 1;
                    for (; tempIndex <= 65535; tempIndex++)
                    {
                        // Offsets are measured from overflow + 1, so case 0 starts exactly at the
                        // gray (160, 160, 160) and fades to (1, 160, 1).
                        pos = Convert.ToInt32(Math.Floor(Math.Round(((tempIndex - (overflow + 1)) / maxN), 5, MidpointRounding.AwayFromZero)));
                        precisionRatio = (tempIndex - (overflow + 1)) - pos * maxN;
                        switch (pos)
                        {
                            case 0:     // gray to green
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (min - rMax4) / maxN + rMax4);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (rMax3 - rMax4) / maxN + rMax4);
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (min - rMax4) / maxN + rMax4);
                                break;
                            case 1:     // green
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - rMax3) / maxN + rMax3);
                                bTemp[tempIndex] = min;
                                break;
                            case 2:     // green to yellow
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - min) / maxN + min);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - max3) / maxN + max3);
                                bTemp[tempIndex] = min;
                                break;
                            case 3:     // yellow to orange
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - max3) / maxN + max3);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (max2 - max3) / maxN + max3);
                                bTemp[tempIndex] = min;
                                break;
                            case 4:     // orange to dark red
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (rMax3 - max3) / maxN + max3);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (min - max2) / maxN + max2);
                                bTemp[tempIndex] = min;
                                break;
                            case 5:     // dark red to pink
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - rMax3) / maxN + rMax3);
                                gTemp[tempIndex] = min;
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (max2 - min) / maxN + min);
                                break;
                            case 6:     // pink to white
                                // The last case ends near white at entry 65535.
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - max3) / maxN + max3);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - min) / maxN + min);
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (max3 - max2) / maxN + max2);
                                break;
                        }
                    }
                }

                hgt = uMain.VUi.IpicPalette_Height;
                wdt = uMain.VUi.IpicPalette_Width;

                pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                bmp = new Bitmap(wdt, hgt);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    i = 0;
                    for (; i <= hgt; i++)
                    {
                        j = Convert.ToUInt16(i / (Convert.ToDouble(hgt) / 65535.0));
                        r = rTemp[65535 - j];
                        g = gTemp[65535 - j];
                        b = bTemp[65535 - j];
                        pen.Color = Color.FromArgb(r, g, b);
                        gr.DrawLine(pen, 0, i, wdt, i);
                    }
                }
                uMain.VUi.IpicPalette_Image = bmp;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }



        /// <summary>
        /// Bar split at the threshold g_FeverThreshold − g_SkinOffset, placed between g_AbsMinC and
        /// g_AbsMaxC. Entries below it fade from black toward (196, 208, 224), and entries from it
        /// upward run through a twelve-segment spectrum.
        /// </summary>
        static void drawTSPalette_fullspectrum()
        {
            // i indexes each pixel in palette
            // j indexes a 65,536 color value in palette from low to high; j can exceed 65,535 when resolution != 65,536
            int i = 0;
            int hgt = 0;
            int wdt = 0;
            ushort j = 0;
            Pen pen = null;
            Int16 r;
            Int16 g;
            Int16 b;
            Bitmap bmp = null;
            byte[] rTemp = null;
            byte[] gTemp = null;
            byte[] bTemp = null;

            byte Furnace_max1 = 196;
            byte Furnace_max2 = 208;
            byte Furnace_max3 = 224;
            byte min;
            byte bkg_max1 = 128;
            byte bkg_max2 = 255;
            byte bkg_max3 = 160;
            double deltaUnits;
            double overflow;
            int maxRng;
            double maxN;
            int tempIndex;
            int pos;
            double precisionRatio;

            try
            {
                rTemp = new byte[65536];
                gTemp = new byte[65536];
                bTemp = new byte[65536];
                min = 1;

                double tsThConvert = (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset);
                deltaUnits = (g_AbsMaxC - g_AbsMinC) / 65535.0;
                // overflow is the threshold's entry, rounded and clamped to 0..65535. Example: a
                // range of 30..40 and threshold 37 give 7 / (10 / 65535) = 45874.5, which rounds
                // to even 45874.
                overflow = Math.Round((tsThConvert - g_AbsMinC) / deltaUnits, 0);
                if (overflow < 0) overflow = 0;
                if (overflow > 65535) overflow = 65535;

                if (overflow > 0)
                {
                    // Below the threshold each channel rises linearly from 0: entry k gets k ×
                    // level / (overflow + 1). Example: overflow 45874, entry 22937 gives red 196 ×
                    // 0.49999 ≈ 98.
                    maxN = (double)(overflow + 1d) / 1.0;
                    tempIndex = 0;
                    for (; tempIndex < overflow; tempIndex++)
                    {
                        precisionRatio = tempIndex;
                        rTemp[tempIndex] = Convert.ToByte(precisionRatio * Furnace_max1 / maxN);
                        gTemp[tempIndex] = Convert.ToByte(precisionRatio * Furnace_max2 / maxN);
                        bTemp[tempIndex] = Convert.ToByte(precisionRatio * Furnace_max3 / maxN);
                    }
                }

                if (overflow <= 65535)
                {
                    maxRng = 12;
                    maxN = (double)(65535 - overflow + 1d) / (double)maxRng;
                    tempIndex = (ushort)overflow;
                    for (; tempIndex <= 65535; tempIndex++)
                    {
                        // Offsets run from overflow + 1, so the entry at overflow gets offset -1
                        // and pos -1. No case matches, so that entry keeps the zero it was created
                        // with.
                        pos = Convert.ToInt32(Math.Floor(Math.Round(((tempIndex - (overflow + 1)) / maxN), 5, MidpointRounding.AwayFromZero)));
                        precisionRatio = (tempIndex - (overflow + 1)) - pos * maxN;
                        switch (pos)
                        {
                            case 0:   // my low
                                // Case 0 starts at (10, 1, 20), as in the non-threshold spectrum
                                // bar.
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max1 - 10) / maxN + 10);
                                gTemp[tempIndex] = min;
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - 20) / maxN + 20);
                                break;
                            case 1:    // my blue to blue-purple
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (min - bkg_max1) / maxN + bkg_max1);
                                gTemp[tempIndex] = min;
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max3 - bkg_max2) / maxN + bkg_max2);
                                break;
                            case 2:     // blue-purple
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = min;
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                break;
                            case 3:    // blue-purple to blue-cyan
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max3 - min) / maxN + min);
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max3 - bkg_max2) / maxN + bkg_max2);
                                break;
                            case 4:     // blue-cyan to cyan
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                break;
                            case 5:     // cyan to green
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max3 - bkg_max2) / maxN + bkg_max2);
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (min - bkg_max2) / maxN + bkg_max2);
                                break;
                            case 6:     // green
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                bTemp[tempIndex] = min;
                                break;
                            case 7:     // green to yellow
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - min) / maxN + min);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                bTemp[tempIndex] = min;
                                break;
                            case 8:     // yellow to orange
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max1 - bkg_max2) / maxN + bkg_max2);
                                bTemp[tempIndex] = min;
                                break;
                            case 9:     // orange to dark red
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max3 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (min - bkg_max1) / maxN + bkg_max1);
                                bTemp[tempIndex] = min;
                                break;
                            case 10:    // dark red to pink
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                gTemp[tempIndex] = min;
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max1 - min) / maxN + min);
                                break;
                            case 11:    // pink to white
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - min) / maxN + min);
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max1) / maxN + bkg_max1);
                                break;
                        }
                    }
                }

                hgt = uMain.VUi.IpicPalette_Height;
                wdt = uMain.VUi.IpicPalette_Width;

                pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                bmp = new Bitmap(wdt, hgt);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    i = 0;
                    for (; i <= hgt; i++)
                    {
                        j = Convert.ToUInt16(i / (Convert.ToDouble(hgt) / 65535.0));
                        r = rTemp[65535 - j];
                        g = gTemp[65535 - j];
                        b = bTemp[65535 - j];
                        pen.Color = Color.FromArgb(r, g, b);
                        gr.DrawLine(pen, 0, i, wdt, i);
                    }
                }
                uMain.VUi.IpicPalette_Image = bmp;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }




        /// <summary>
        /// Bar that limits the colour ramp to a 3-degree band above the threshold. Below it is the
        /// gray fade, from the threshold to threshold + 3 a five-segment green-to-pink ramp, and
        /// above that a flat (255, 1, 128).
        /// </summary>
        static void drawTSPalette_maxPalTemp()
        {
            // i indexes each pixel in palette
            // j indexes a 65,536 color value in palette from low to high; j can exceed 65,535 when resolution != 65,536
            int i = 0;
            int hgt = 0;
            int wdt = 0;
            ushort j = 0;
            Pen pen = null;
            Int16 r;
            Int16 g;
            Int16 b;
            Bitmap bmp = null;
            byte[] rTemp = null;
            byte[] gTemp = null;
            byte[] bTemp = null;

            byte Fever_max1 = 196;
            byte Fever_max2 = 208;
            byte Fever_max3 = 224;
            byte min;
            byte bkg_max1 = 128;
            byte bkg_max2 = 255;
            byte bkg_max3 = 160;
            double deltaUnits;
            double overflow;
            double overflow2;
            int maxRng;
            double maxN;
            int tempIndex;
            int pos;
            double precisionRatio;

            try
            {
                rTemp = new byte[65536];
                gTemp = new byte[65536];
                bTemp = new byte[65536];
                min = 1;

                double tempFever = (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset);
                deltaUnits = (g_AbsMaxC - g_AbsMinC) / 65535.0;
                overflow = Math.Round((tempFever - g_AbsMinC) / deltaUnits, 0);
                // overflow2 marks threshold + 3 degrees on the same scale and is only capped at
                // 65535. For a 10-degree span, 3 degrees covers 3 × 6553.5 = 19660.5 entries.
                overflow2 = Math.Round(((tempFever + 3) - g_AbsMinC) / deltaUnits, 0);
                if (overflow2 > 65535) overflow2 = 65535;
                if (overflow < 0) overflow = 0;
                if (overflow > 65535) overflow = 65535;

                if (overflow > 0)
                {
                    maxN = (double)(overflow + 1d) / 1.0;
                    tempIndex = 0;
                    for (; tempIndex < overflow; tempIndex++)
                    {
                        precisionRatio = tempIndex;
                        rTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max1 / maxN);
                        gTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max2 / maxN);
                        bTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max3 / maxN);
                    }
                }

                if (overflow <= overflow2)
                {
                    maxRng = 5;
                    maxN = (double)(overflow2 - overflow + 1d) / (double)maxRng;
                    tempIndex = (ushort)overflow;
                    // The loop stops at overflow2, so the five segments share overflow2 − overflow
                    // + 1 entries. Example: 45874..65535 gives about 3932 entries per segment.
                    for (; tempIndex <= overflow2; tempIndex++)
                    {
                        pos = Convert.ToInt32(Math.Floor(Math.Round(((tempIndex - (overflow + 1)) / maxN), 5, MidpointRounding.AwayFromZero)));
                        precisionRatio = (tempIndex - (overflow + 1)) - pos * maxN;
                        switch (pos)
                        {
                            case 0:   // my low - to green
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                bTemp[tempIndex] = min;
                                break;
                            case 1:    // green to yellow
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - min) / maxN + min);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                bTemp[tempIndex] = min;
                                break;
                            case 2:     // yellow to orange
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max1 - bkg_max2) / maxN + bkg_max2);
                                bTemp[tempIndex] = min;
                                break;
                            case 3:    // orange to dark red
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max3 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (min - bkg_max1) / maxN + bkg_max1);
                                bTemp[tempIndex] = min;
                                break;
                            case 4:     // dark red to pink
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                gTemp[tempIndex] = min;
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max1 - min) / maxN + min);
                                break;
                        }
                    }
                }

                if (overflow2 < 65535)
                {
                    tempIndex = (ushort)overflow2 + 1;
                    for (; tempIndex <= 65535; tempIndex++)
                    {
                        // Entries above threshold + 3 degrees are a flat (255, 1, 128).
                        rTemp[tempIndex] = Convert.ToByte(bkg_max2);
                        gTemp[tempIndex] = Convert.ToByte(min);
                        bTemp[tempIndex] = Convert.ToByte(bkg_max1);
                    }
                }

                hgt = uMain.VUi.IpicPalette_Height;
                wdt = uMain.VUi.IpicPalette_Width;

                pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                bmp = new Bitmap(wdt, hgt);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    i = 0;
                    for (; i <= hgt; i++)
                    {
                        j = Convert.ToUInt16(i / (Convert.ToDouble(hgt) / 65535.0));
                        r = rTemp[65535 - j];
                        g = gTemp[65535 - j];
                        b = bTemp[65535 - j];
                        pen.Color = Color.FromArgb(r, g, b);
                        gr.DrawLine(pen, 0, i, wdt, i);
                    }
                }
                uMain.VUi.IpicPalette_Image = bmp;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }




        /// <summary>
        /// Bar with the gray fade below the threshold and a five-segment green, yellow, orange,
        /// dark red, pink ramp from the threshold up to entry 65535.
        /// </summary>
        static void drawTSPalette_spectrum()
        {
            // i indexes each pixel in palette
            // j indexes a 65,536 color value in palette from low to high; j can exceed 65,535 when resolution != 65,536
            int i = 0;
            int hgt = 0;
            int wdt = 0;
            ushort j = 0;
            Pen pen = null;
            Int16 r;
            Int16 g;
            Int16 b;
            Bitmap bmp = null;
            byte[] rTemp = null;
            byte[] gTemp = null;
            byte[] bTemp = null;

            byte Fever_max1 = 196;
            byte Fever_max2 = 208;
            byte Fever_max3 = 224;
            byte min;
            byte bkg_max1 = 128;
            byte bkg_max2 = 255;
            byte bkg_max3 = 160;
            double deltaUnits;
            double overflow;
            int maxRng;
            double maxN;
            int tempIndex;
            int pos;
            double precisionRatio;

            try
            {
                rTemp = new byte[65536];
                gTemp = new byte[65536];
                bTemp = new byte[65536];
                min = 1;

                double tsThConvert = (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset);
                deltaUnits = (g_AbsMaxC - g_AbsMinC) / 65535.0;
                overflow = Math.Round((tsThConvert - g_AbsMinC) / deltaUnits, 0);
                if (overflow < 0) overflow = 0;
                if (overflow > 65535) overflow = 65535;

                if (overflow > 0)
                {
                    maxN = (double)(overflow + 1d) / 1.0;
                    tempIndex = 0;
                    for (; tempIndex < overflow; tempIndex++)
                    {
                        precisionRatio = tempIndex;
                        rTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max1 / maxN);
                        gTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max2 / maxN);
                        bTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max3 / maxN);
                    }
                }

                if (overflow <= 65535)
                {
                    maxRng = 5;
                    maxN = (double)(65535 - overflow + 1d) / (double)maxRng;
                    // The five segments share 65535 − overflow + 1 entries, with offsets counted
                    // from overflow + 1.
                    tempIndex = (ushort)overflow;
                    for (; tempIndex <= 65535; tempIndex++)
                    {
                        pos = Convert.ToInt32(Math.Floor(Math.Round(((tempIndex - (overflow + 1)) / maxN), 5, MidpointRounding.AwayFromZero)));
                        precisionRatio = (tempIndex - (overflow + 1)) - pos * maxN;
                        switch (pos)
                        {
                            case 0:   // my low - to green
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                bTemp[tempIndex] = min;
                                break;
                            case 1:    // green to yellow
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - min) / maxN + min);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                bTemp[tempIndex] = min;
                                break;
                            case 2:     // yellow to orange
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max1 - bkg_max2) / maxN + bkg_max2);
                                bTemp[tempIndex] = min;
                                break;
                            case 3:    // orange to dark red
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max3 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (min - bkg_max1) / maxN + bkg_max1);
                                bTemp[tempIndex] = min;
                                break;
                            case 4:     // dark red to pink
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                gTemp[tempIndex] = min;
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max1 - min) / maxN + min);
                                break;
                        }
                    }
                }

                hgt = uMain.VUi.IpicPalette_Height;
                wdt = uMain.VUi.IpicPalette_Width;

                pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                bmp = new Bitmap(wdt, hgt);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    i = 0;
                    for (; i <= hgt; i++)
                    {
                        j = Convert.ToUInt16(i / (Convert.ToDouble(hgt) / 65535.0));
                        r = rTemp[65535 - j];
                        g = gTemp[65535 - j];
                        b = bTemp[65535 - j];
                        pen.Color = Color.FromArgb(r, g, b);
                        gr.DrawLine(pen, 0, i, wdt, i);
                    }
                }
                uMain.VUi.IpicPalette_Image = bmp;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }




        /// <summary>
        /// Bar drawn whenever the g_Thermoscreen license flag is on. Entries below the threshold
        /// (g_FeverThreshold − g_SkinOffset, placed between g_AbsMinC and g_AbsMaxC) fade from
        /// black toward (196, 208, 224). Entries from the threshold up run dark red, orange,
        /// yellow, white in three segments.
        /// </summary>
        static void drawTSPalette()
        {
            // i indexes each pixel in palette
            // j indexes a 65,536 color value in palette from low to high; j can exceed 65,535 when resolution != 65,536
            int i = 0;
            int hgt = 0;
            int wdt = 0;
            ushort j = 0;
            Pen pen = null;
            Int16 r;
            Int16 g;
            Int16 b;
            Bitmap bmp = null;
            byte[] rTemp = null;
            byte[] gTemp = null;
            byte[] bTemp = null;

            byte Fever_max1 = 196;
            byte Fever_max2 = 208;
            byte Fever_max3 = 224;
            byte min;
            byte bkg_max1 = 128;
            byte bkg_max2 = 255;
            byte bkg_max3 = 160;
            double deltaUnits;
            double overflow;
            int maxRng;
            double maxN;
            int tempIndex;
            int pos;
            double precisionRatio;

            try
            {
                rTemp = new byte[65536];
                gTemp = new byte[65536];
                bTemp = new byte[65536];
                min = 1;

                double tsThConvert = (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset);
                // deltaUnits is the metric span per entry, and overflow is the threshold's entry,
                // rounded and clamped. Example: 30..40 with threshold 37 gives 45874 (45874.5
                // rounded to even). A threshold below 30 gives 0, so the whole bar is the warm
                // ramp.
                deltaUnits = (g_AbsMaxC - g_AbsMinC) / 65535.0;
                overflow = Math.Round((tsThConvert - g_AbsMinC) / deltaUnits, 0);
                if (overflow < 0) overflow = 0;
                if (overflow > 65535) overflow = 65535;

                if (overflow > 0)
                {
                    // maxN here is just overflow + 1, so at its top entry the fade reaches
                    // (overflow − 1) / (overflow + 1) of each furnace level.
                    maxN = (double)(overflow + 1d) / 1.0;
                    tempIndex = 0;
                    for (; tempIndex < overflow; tempIndex++)
                    {
                        precisionRatio = tempIndex;
                        rTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max1 / maxN);
                        gTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max2 / maxN);
                        bTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max3 / maxN);
                    }
                }

                if (overflow <= 65535)
                {
                    maxRng = 3;
                    // The three segments share the 65535 − overflow + 1 entries from the threshold
                    // up. Example: overflow 45874 gives 19662 / 3 = 6554 entries per segment.
                    maxN = (double)(65535 - overflow + 1d) / (double)maxRng;
                    tempIndex = (ushort)overflow;
                    for (; tempIndex <= 65535; tempIndex++)
                    {
                        // The entry at overflow gets offset -1 and pos -1, which no case handles,
                        // so it keeps the zero the array was created with. The ramp itself begins
                        // at overflow + 1 with (160, 1, 1).
                        pos = Convert.ToInt32(Math.Floor(Math.Round(((tempIndex - (overflow + 1)) / maxN), 5, MidpointRounding.AwayFromZero)));
                        precisionRatio = (tempIndex - (overflow + 1)) - pos * maxN;
                        switch (pos)
                        {
                            case 0:   // my low - dark red to orange
                                // Example with 6554-entry segments: offset 3277 in case 0 gives
                                // red 160 + 0.5 × 95 = 207.5, rounded to even 208, and green 1 +
                                // 0.5 × 127 = 64.5, rounded to 64.
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max1 - min) / maxN + min);
                                bTemp[tempIndex] = min;
                                break;
                            case 1:    // orange to yellow
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max1) / maxN + bkg_max1);
                                bTemp[tempIndex] = min;
                                break;
                            case 2:    // yellow to white
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - min) / maxN + min);
                                break;
                        }
                    }
                }

                hgt = uMain.VUi.IpicPalette_Height;
                wdt = uMain.VUi.IpicPalette_Width;

                pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                bmp = new Bitmap(wdt, hgt);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    i = 0;
                    for (; i <= hgt; i++)
                    {
                        j = Convert.ToUInt16(i / (Convert.ToDouble(hgt) / 65535.0));
                        r = rTemp[65535 - j];
                        g = gTemp[65535 - j];
                        b = bTemp[65535 - j];
                        pen.Color = Color.FromArgb(r, g, b);
                        gr.DrawLine(pen, 0, i, wdt, i);
                    }
                }
                uMain.VUi.IpicPalette_Image = bmp;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }



        /// <summary>
        /// Like drawTSPalette_spectrum but with min 0 and a sixth pink-to-white segment, so the top
        /// of the bar ends in white.
        /// </summary>
        static void drawTSPalette_spectrum2()
        {
            // i indexes each pixel in palette
            // j indexes a 65,536 color value in palette from low to high; j can exceed 65,535 when resolution != 65,536
            int i = 0;
            int hgt = 0;
            int wdt = 0;
            ushort j = 0;
            Pen pen = null;
            Int16 r;
            Int16 g;
            Int16 b;
            Bitmap bmp = null;
            byte[] rTemp = null;
            byte[] gTemp = null;
            byte[] bTemp = null;

            byte Fever_max1 = 196;
            byte Fever_max2 = 208;
            byte Fever_max3 = 224;
            byte min;
            byte bkg_max1 = 128;
            byte bkg_max2 = 255;
            byte bkg_max3 = 160;
            double deltaUnits;
            double overflow;
            int maxRng;
            double maxN;
            int tempIndex;
            int pos;
            double precisionRatio;

            try
            {
                rTemp = new byte[65536];
                gTemp = new byte[65536];
                bTemp = new byte[65536];
                min = 0;

                double tsThConvert = (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset);
                deltaUnits = (g_AbsMaxC - g_AbsMinC) / 65535.0;
                overflow = Math.Round((tsThConvert - g_AbsMinC) / deltaUnits, 0);
                if (overflow < 0) overflow = 0;
                if (overflow > 65535) overflow = 65535;

                if (overflow > 0)
                {
                    maxN = (double)(overflow + 1d) / 1.0;
                    tempIndex = 0;
                    for (; tempIndex < overflow; tempIndex++)
                    {
                        precisionRatio = tempIndex;
                        rTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max1 / maxN);
                        gTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max2 / maxN);
                        bTemp[tempIndex] = Convert.ToByte(precisionRatio * Fever_max3 / maxN);
                    }
                }

                if (overflow <= 65535)
                {
                    maxRng = 6;
                    // The six segments share 65535 − overflow + 1 entries, with offsets counted
                    // from overflow + 1.
                    maxN = (double)(65535 - overflow + 1d) / (double)maxRng;
                    tempIndex = (ushort)overflow;
                    for (; tempIndex <= 65535; tempIndex++)
                    {
                        pos = Convert.ToInt32(Math.Floor(Math.Round(((tempIndex - (overflow + 1)) / maxN), 5, MidpointRounding.AwayFromZero)));
                        precisionRatio = (tempIndex - (overflow + 1)) - pos * maxN;
                        switch (pos)
                        {
                            case 0:   // my low - to green
                                rTemp[tempIndex] = min;
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                bTemp[tempIndex] = min;
                                break;
                            case 1:    // green to yellow
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - min) / maxN + min);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                bTemp[tempIndex] = min;
                                break;
                            case 2:     // yellow to orange
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max1 - bkg_max2) / maxN + bkg_max2);
                                bTemp[tempIndex] = min;
                                break;
                            case 3:    // orange to dark red
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max3 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (min - bkg_max1) / maxN + bkg_max1);
                                bTemp[tempIndex] = min;
                                break;
                            case 4:     // dark red to pink
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max3) / maxN + bkg_max3);
                                gTemp[tempIndex] = min;
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max1 - min) / maxN + min);
                                break;
                            case 5:     // pink to white
                                rTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max2) / maxN + bkg_max2);
                                gTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - min) / maxN + min);
                                bTemp[tempIndex] = Convert.ToByte(precisionRatio * (bkg_max2 - bkg_max1) / maxN + bkg_max1);
                                break;
                        }
                    }
                }

                hgt = uMain.VUi.IpicPalette_Height;
                wdt = uMain.VUi.IpicPalette_Width;

                pen = new Pen(Color.White);
                pen.DashStyle = DashStyle.Solid;
                pen.Width = 1;

                bmp = new Bitmap(wdt, hgt);
                using (Graphics gr = Graphics.FromImage(bmp))
                {
                    i = 0;
                    for (; i <= hgt; i++)
                    {
                        j = Convert.ToUInt16(i / (Convert.ToDouble(hgt) / 65535.0));
                        r = rTemp[65535 - j];
                        g = gTemp[65535 - j];
                        b = bTemp[65535 - j];
                        pen.Color = Color.FromArgb(r, g, b);
                        gr.DrawLine(pen, 0, i, wdt, i);
                    }
                }
                uMain.VUi.IpicPalette_Image = bmp;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
            finally
            {
                if (pen != null) pen.Dispose();
            }
        }



        /// <summary>
        /// Rebuilds the display LUT for the entry range startIndex_..endIndex_, which
        /// createPaletteWithNewSliderMaxMin derives from the active slider pair.
        /// </summary>
        public static void createPalette(ushort startIndex_, ushort endIndex_)
        {
            try
            {
                // With the g_Thermoscreen license flag, createTSPalette is used whatever g_PalType
                // says, and the overlay step below is skipped.
                if (npLicense.pLicense.g_Thermoscreen)
                {
                    createTSPalette(startIndex_, endIndex_);
                }
                else
                {
                    switch(g_PalType)
                    {
                        case E_PaletteType.gray:
                            createGrayscalePalette(startIndex_, endIndex_);
                            break;
                        case E_PaletteType.temperature:
                            createTemperaturePalette(startIndex_, endIndex_);
                            break;
                        case E_PaletteType.spectrum:
                            // Spectrum with subtraction on becomes the isotherm LUT, mirroring
                            // DrawPaletteBar.
                            if (uImage.g_SubMode == uImage.E_SubtractMode.off)
                            {
                                createSprectrumPalette(startIndex_, endIndex_);
                            }
                            else
                            {
                                createIsothermPalette(startIndex_, endIndex_);
                            }
                            break;
                    }

                    // Set the overlay type based on the palette
                    if (uDisplay.g_ShowOverlay)
                    {
                        uDisplay.Set_Overlay(true);
                    }
                }
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }


        /// <summary>
        /// Writes a gray ramp straight into the three LUT bands. Entries below startIndex_ are 1,
        /// startIndex_..endIndex_ ramp from 1 toward 255, and entries above are 255; the LUT then
        /// goes to the display. Writes go through raw byte pointers, so they are unchecked and
        /// depend on the 65536-entry size set in AllocateMilBuffers.
        /// </summary>
        unsafe static void createGrayscalePalette(ushort startIndex_, ushort endIndex_)
        {
            MIL_INT m_Red = MIL.M_NULL;
            MIL_INT m_Grn = MIL.M_NULL;
            MIL_INT m_Blu = MIL.M_NULL;

            int i = 0; // for use in loops
            double j = 0; // for use in relative calculations within each zone
            byte min;
            byte maxGray;
            double n; // number of indexes in the range (for use in determining the gain for each percentage in the range)


            try
            {
                // Enable access to MIL buffers from memory
                MIL.MbufControl(p_milLutRedU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 20480L, MIL.M_DEFAULT);

                // Get the indexes in memory
                MIL.MbufInquire(p_milLutRedU8, 65536L, ref m_Red);
                MIL.MbufInquire(p_milLutGreenU8, 65536L, ref m_Grn);
                MIL.MbufInquire(p_milLutBlueU8, 65536L, ref m_Blu);

                // Set the logic below for use with grayscale
                min = 1;
                maxGray = 255; // grays range from 1 to 255 in the color palette list

                // Activate the palette if all memory indexes are not null
                if (!((m_Red == MIL.M_NULL) || (m_Grn == MIL.M_NULL) || (m_Blu == MIL.M_NULL)))
                {
                    // The MbufInquire results are used as byte pointers only if all three are
                    // non-null. The buffer controls and MdispLut after this block run either way.
                    byte* r = (byte*)m_Red;
                    byte* g = (byte*)m_Grn;
                    byte* b = (byte*)m_Blu;


                    // Set all values prior to a in the list to the minimum value
                    i = 0;
                    for (; i < startIndex_; ++i)
                    {
                        r[i] = min;
                        g[i] = min;
                        b[i] = min;
                    }

                    // This variable is used to get the true temperature per index
                    n = endIndex_ - startIndex_ + 1;

                    // Now run through the mapped range and create the custom palette
                    i = startIndex_;
                    // The ramp spans endIndex_ − startIndex_ + 1 entries. Example: 12000..13500
                    // gives 1501; entry 12750 has j 750 and gets 750 × 254 / 1501 + 1 ≈ 127.9,
                    // stored as 128, and endIndex_ itself gets 255.
                    for (; i <= endIndex_; ++i)
                    {
                        j = i - startIndex_;
                        r[i] = Convert.ToByte((j * (maxGray - min) / n) + min);
                        g[i] = Convert.ToByte((j * (maxGray - min) / n) + min);
                        b[i] = Convert.ToByte((j * (255 - min) / n) + min);
                    }

                    // Now set all remaining indexes to black_max_sat
                    i = endIndex_ + 1;
                    // i is an int, so when endIndex_ is 65535 this loop starts at 65536 and does
                    // nothing, where a ushort would wrap. If startIndex_ exceeds endIndex_, the
                    // middle loop is skipped and this loop overwrites everything from endIndex_ +
                    // 1 with 255.
                    for (; i <= 65535; ++i)
                    {
                        r[i] = maxGray;
                        g[i] = maxGray;
                        b[i] = 255;
                    }
                }

                // Flag the buffers as modified
                MIL.MbufControl(p_milLutRedU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 4096L, MIL.M_DEFAULT);

                // Disable access to MIL buffers from memory to allow MIL display object to access buffers through MIL
                MIL.MbufControl(p_milLutRedU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 24576L, MIL.M_DEFAULT);

                // Send new indexed color palette to video display
                MIL.MdispLut(uDisplay.g_milDisplay, g_milLutU8);
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }




        /// <summary>
        /// Five-segment palette written into the LUT bands. The span startIndex_..endIndex_ is cut
        /// into equal fifths, with entries below it set to (1, 1, 1) and entries above to (255,
        /// 255, 255).
        /// </summary>
        unsafe static void createTemperaturePalette(ushort startIndex_, ushort endIndex_)
        {
            MIL_INT m_Red = MIL.M_NULL;
            MIL_INT m_Grn = MIL.M_NULL;
            MIL_INT m_Blu = MIL.M_NULL;

            int i = 0; // for use in loops
            int pos;
            byte min;
            byte max2;
            byte max3;
            double precisionRatio;
            byte n; // number of degrees in the range (for use in determining the gain for each percentage in the range)
            double range; // used to store fractional numerator


            try
            {
                // Enable access to MIL buffers from memory
                MIL.MbufControl(p_milLutRedU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 20480L, MIL.M_DEFAULT);

                // Get the indexes in memory
                MIL.MbufInquire(p_milLutRedU8, 65536L, ref m_Red);
                MIL.MbufInquire(p_milLutGreenU8, 65536L, ref m_Grn);
                MIL.MbufInquire(p_milLutBlueU8, 65536L, ref m_Blu);

                // Set the logic below for use with 5 time periods ( for ( x/5 ) )
                n = 5;
                min = 1;
                max2 = 160;
                max3 = 255;

                // Activate the palette if all memory indexes are not null
                if (!((m_Red == MIL.M_NULL) || (m_Grn == MIL.M_NULL) || (m_Blu == MIL.M_NULL)))
                {
                    byte* r = (byte*)m_Red;
                    byte* g = (byte*)m_Grn;
                    byte* b = (byte*)m_Blu;


                    // Set all values prior to a in the list to the minimum value
                    i = 0;
                    for (; i < startIndex_; ++i)
                    {
                        r[i] = min;
                        g[i] = min;
                        b[i] = min;
                    }

                    // This variable is used to get the true temperature per index
                    range = (Convert.ToDouble(endIndex_ - startIndex_ + 1) / n);

                    // Now run through the mapped range and create the custom palette
                    i = startIndex_;
                    // Example: span 12000..13499 gives 300 entries per segment, so entry 12450 has
                    // pos 1 and offset 150. It gets red 160 and blue 255 − 150 × 254 / 300 = 128.
                    // A span of 0..65535 gives 13107.2 entries per segment, the same split as the
                    // bar.
                    for (; i <= endIndex_; ++i)
                    {
                        // position is a fractional value for use in palette assignments, fractional values are rounded down to the lower integer value
                        pos = Convert.ToInt32(Math.Floor(Math.Round(((i - startIndex_) / range), 5, MidpointRounding.AwayFromZero)));
                        precisionRatio = (i - startIndex_) - (pos * range);

                        // Determine what color palette value this should be assigned
                        switch (pos)
                        {
                            case 0: // my_low to my_blue range
                                r[i] = Convert.ToByte((precisionRatio * (max2 - min) / range) + min);
                                g[i] = min;
                                b[i] = Convert.ToByte((precisionRatio * (max3 - min) / range) + min);
                                break;
                            case 1: // my_blue to blue->purple range
                                r[i] = Convert.ToByte((precisionRatio * (max2 - max2) / range) + max2);
                                g[i] = min;
                                b[i] = Convert.ToByte((precisionRatio * (min - max3) / range) + max3);
                                break;
                            case 2: // my_blue to blue->red range
                                r[i] = Convert.ToByte((precisionRatio * (max3 - max2) / range) + max2);
                                g[i] = Convert.ToByte((precisionRatio * (max2 - min) / range) + min);
                                b[i] = min;
                                break;
                            case 3: // blue->red to my_red range
                                r[i] = Convert.ToByte((precisionRatio * (max3 - max3) / range) + max3);
                                g[i] = Convert.ToByte((precisionRatio * (max3 - max2) / range) + max2);
                                b[i] = min;
                                break;
                            case 4: // my_red to my_yellow range
                                r[i] = Convert.ToByte((precisionRatio * (max3 - max3) / range) + max3);
                                g[i] = Convert.ToByte((precisionRatio * (max3 - max3) / range) + max3);
                                b[i] = Convert.ToByte((precisionRatio * (max3 - min) / range) + min);
                                break;
                        }
                    }

                    // Now set all remaining indexes to black_max_sat
                    i = endIndex_ + 1;
                    for (; i <= 65535; ++i)
                    {
                        r[i] = max3;
                        g[i] = max3;
                        b[i] = max3;
                    }
                }

                // Flag the buffers as modified
                MIL.MbufControl(p_milLutRedU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 4096L, MIL.M_DEFAULT);

                // Disable access to MIL buffers from memory to allow MIL display object to access buffers through MIL
                MIL.MbufControl(p_milLutRedU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 24576L, MIL.M_DEFAULT);

                // Send new indexed color palette to video display
                MIL.MdispLut(uDisplay.g_milDisplay, g_milLutU8);
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }




        /// <summary>
        /// Twelve-segment spectrum written into the LUT over startIndex_..endIndex_, with (1, 1, 1)
        /// below the span and white above. The case colours match drawSpectrumPalette, here
        /// stretched over the slider span instead of the whole table.
        /// </summary>
        unsafe static void createSprectrumPalette(ushort startIndex_, ushort endIndex_)
        {
            MIL_INT m_Red = MIL.M_NULL;
            MIL_INT m_Grn = MIL.M_NULL;
            MIL_INT m_Blu = MIL.M_NULL;

            int i = 0; // for use in loops
            int pos;
            double precisionRatio;
            byte min;
            byte max2;
            byte max3;
            byte max4;
            byte n; // number of degrees in the range (for use in determining the gain for each percentage in the range)
            double range; // used to store fractional numerator


            try
            {
                // Enable access to MIL buffers from memory
                MIL.MbufControl(p_milLutRedU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 20480L, MIL.M_DEFAULT);

                // Get the indexes in memory
                MIL.MbufInquire(p_milLutRedU8, 65536L, ref m_Red);
                MIL.MbufInquire(p_milLutGreenU8, 65536L, ref m_Grn);
                MIL.MbufInquire(p_milLutBlueU8, 65536L, ref m_Blu);

                // Set the logic below for use with 12 time periods ( for ( x/12 ) )
                n = 12;
                min = 1;
                max2 = 128;
                max3 = 255;
                max4 = 160;

                // Activate the palette if all memory indexes are not null
                if (!((m_Red == MIL.M_NULL) || (m_Grn == MIL.M_NULL) || (m_Blu == MIL.M_NULL)))
                {
                    byte* r = (byte*)m_Red;
                    byte* g = (byte*)m_Grn;
                    byte* b = (byte*)m_Blu;


                    // Set all values prior to a in the list to the minimum value
                    i = 0;
                    for (; i < startIndex_; ++i)
                    {
                        r[i] = min;
                        g[i] = min;
                        b[i] = min;
                    }

                    // This variable is used to get the true temperature per index
                    range = (Convert.ToDouble(endIndex_ - startIndex_ + 1) / n);

                    // Now run through the mapped range and create the custom palette
                    i = startIndex_;
                    // Example: span 12000..17999 gives 500 entries per segment. Entry 15750 has
                    // pos 7 (green to yellow) and offset 250, and gets red 1 + 0.5 × 254 = 128,
                    // green 255 and blue 1.
                    for (; i <= endIndex_; ++i)
                    {
                        // position is a fractional value for use in palette assignments, fractional values are rounded down to the lower integer value
                        pos = Convert.ToInt32(Math.Floor(Math.Round(((i - startIndex_) / range), 5, MidpointRounding.AwayFromZero)));
                        precisionRatio = (i - startIndex_) - (pos * range);

                        // Determine what color palette value this should be assigned
                        switch (pos)
                        {
                            case 0: // my_low
                                r[i] = Convert.ToByte((precisionRatio * (max2 - 10) / range) + 10);
                                g[i] = min;
                                b[i] = Convert.ToByte((precisionRatio * (max3 - 20) / range) + 20);
                                break;
                            case 1: // my_blue to blue-purple
                                r[i] = Convert.ToByte((precisionRatio * (min - max2) / range) + max2);
                                g[i] = min;
                                b[i] = Convert.ToByte((precisionRatio * (max4 - max3) / range) + max3);
                                break;
                            case 2: // blue-purple
                                r[i] = min;
                                g[i] = min;
                                b[i] = Convert.ToByte((precisionRatio * (max3 - max4) / range) + max4);
                                break;
                            case 3: // blue-purple to blue-cyan
                                r[i] = min;
                                g[i] = Convert.ToByte((precisionRatio * (max4 - min) / range) + min);
                                b[i] = Convert.ToByte((precisionRatio * (max4 - max3) / range) + max3);
                                break;
                            case 4: // blue-cyan to cyan
                                r[i] = min;
                                g[i] = Convert.ToByte((precisionRatio * (max3 - max4) / range) + max4);
                                b[i] = Convert.ToByte((precisionRatio * (max3 - max4) / range) + max4);
                                break;
                            case 5: // cyan to cyan-green
                                r[i] = min;
                                g[i] = Convert.ToByte((precisionRatio * (max4 - max3) / range) + max3);
                                b[i] = Convert.ToByte((precisionRatio * (min - max3) / range) + max3);
                                break;
                            case 6: // cyan-green to green
                                r[i] = min;
                                g[i] = Convert.ToByte((precisionRatio * (max3 - max4) / range) + max4);
                                b[i] = min;
                                break;
                            case 7: // green to yellow
                                r[i] = Convert.ToByte((precisionRatio * (max3 - min) / range) + min);
                                g[i] = Convert.ToByte((precisionRatio * (max3 - max3) / range) + max3);
                                b[i] = min;
                                break;
                            case 8: // yellow to orange
                                r[i] = Convert.ToByte((precisionRatio * (max3 - max3) / range) + max3);
                                g[i] = Convert.ToByte((precisionRatio * (max2 - max3) / range) + max3);
                                b[i] = min;
                                break;
                            case 9: // orange to dark red
                                r[i] = Convert.ToByte((precisionRatio * (max4 - max3) / range) + max3);
                                g[i] = Convert.ToByte((precisionRatio * (min - max2) / range) + max2);
                                b[i] = min;
                                break;
                            case 10: // dark red to pink
                                r[i] = Convert.ToByte((precisionRatio * (max3 - max4) / range) + max4);
                                g[i] = min;
                                b[i] = Convert.ToByte((precisionRatio * (max2 - min) / range) + min);
                                break;
                            case 11: // pink to white
                                r[i] = Convert.ToByte((precisionRatio * (max3 - max3) / range) + max3);
                                g[i] = Convert.ToByte((precisionRatio * (max3 - min) / range) + min);
                                b[i] = Convert.ToByte((precisionRatio * (max3 - max2) / range) + max2);
                                break;
                        }
                    }

                    // Now set all remaining indexes to black_max_sat
                    i = endIndex_ + 1;
                    for (; i <= 65535; ++i)
                    {
                        r[i] = max3;
                        g[i] = max3;
                        b[i] = max3;
                    }
                }

                // Flag the buffers as modified
                MIL.MbufControl(p_milLutRedU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 4096L, MIL.M_DEFAULT);

                // Disable access to MIL buffers from memory to allow MIL display object to access buffers through MIL
                MIL.MbufControl(p_milLutRedU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 24576L, MIL.M_DEFAULT);

                // Send new indexed color palette to video display
                MIL.MdispLut(uDisplay.g_milDisplay, g_milLutU8);
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }




        /// <summary>
        /// LUT form of the isotherm palette. The border is the entry for a value of 0, marked with
        /// gray 160. Entries from startIndex_ to the border get a six-step cool ramp, and entries
        /// above it a seven-step warm ramp that ends near white at endIndex_. Entries outside the
        /// slider span are filled flat.
        /// </summary>
        unsafe static void createIsothermPalette(ushort startIndex_, ushort endIndex_)
        {
            MIL_INT m_Red = MIL.M_NULL;
            MIL_INT m_Grn = MIL.M_NULL;
            MIL_INT m_Blu = MIL.M_NULL;

            // Whatever their names, these six levels serve every channel: lowRed (1) is the floor
            // level of each channel and highGrn (160) is the border gray.
            byte lowRed = 1;
            byte lowGrn = 128;
            byte lowBlu = 255;
            byte highRed = 255;
            byte highGrn = 160;
            byte highBlu = 160;
            
            int borderIndex;
            int i = 0; // for use in loops
            int rSteps;
            double range;
            int pos;
            double precisionRatio;

            try
            {
                // Enable access to MIL buffers from memory
                MIL.MbufControl(p_milLutRedU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 20480L, MIL.M_DEFAULT);

                // Get the indexes in memory
                MIL.MbufInquire(p_milLutRedU8, 65536L, ref m_Red);
                MIL.MbufInquire(p_milLutGreenU8, 65536L, ref m_Grn);
                MIL.MbufInquire(p_milLutBlueU8, 65536L, ref m_Blu);

                // Where does my low set the border for my palette range?
                borderIndex = Convert.ToInt32((0) * uCal.g_16BitResolution) + uCal.g_16Bit0;
                if (startIndex_ > borderIndex)
                {
                    borderIndex = startIndex_;
                }
                else if (endIndex_ < borderIndex)
                {
                    borderIndex = endIndex_;
                }
                if (borderIndex < 0) borderIndex = 0;
                else if (borderIndex > 65535) borderIndex = 65535;

                // Activate the palette if all memory indexes are not null
                if (!((m_Red == MIL.M_NULL) || (m_Grn == MIL.M_NULL) || (m_Blu == MIL.M_NULL)))
                {
                    byte* r = (byte*)m_Red;
                    byte* g = (byte*)m_Grn;
                    byte* b = (byte*)m_Blu;

                    // Set all values prior to a in the list to the minimum value
                    if (borderIndex > 0)
                    {
                        // Border above the span start: entries below startIndex_ are (10, 1, 20),
                        // the first colour of the ramp that follows.
                        if (startIndex_ < borderIndex)
                        {
                            i = 0;
                            for (; i < startIndex_; ++i)
                            {
                                r[i] = 10;
                                g[i] = lowRed;
                                b[i] = 20;
                            }

                            rSteps = 6;
                            // Six steps over border − startIndex_ + 1 entries, stopping one entry
                            // short of the border. Example: start 8000 and border 10000 give about
                            // 333.5 entries per step.
                            range = (Convert.ToDouble(borderIndex - startIndex_ + 1) / rSteps);
                            i = startIndex_;
                            for (; i < borderIndex; ++i)
                            {
                                // position is a fractional value for use in palette assignments,
                                // fractional values are rounded down to the lower integer value
                                pos = Convert.ToInt32(Math.Floor(Math.Round(((i - startIndex_) / range), 5, MidpointRounding.AwayFromZero)));
                                precisionRatio = (i - startIndex_) - (pos * range);
                                switch (pos)
                                {
                                    case 0: // my_low
                                        r[i] = Convert.ToByte((precisionRatio * (lowGrn - 10) / range) + 10);
                                        g[i] = lowRed;
                                        b[i] = Convert.ToByte((precisionRatio * (lowBlu - 20) / range) + 20);
                                        break;
                                    case 1: // blue
                                        r[i] = Convert.ToByte((precisionRatio * (lowRed - lowGrn) / range) + lowGrn);
                                        g[i] = lowRed;
                                        b[i] = Convert.ToByte((precisionRatio * (highGrn - lowBlu) / range) + lowBlu);
                                        break;
                                    case 2: // blue-purple to blue
                                        r[i] = lowRed;
                                        g[i] = lowRed;
                                        b[i] = Convert.ToByte((precisionRatio * (lowBlu - highGrn) / range) + highGrn);
                                        break;
                                    case 3: // blue to blue-cyan
                                        r[i] = lowRed;
                                        g[i] = Convert.ToByte((precisionRatio * (highGrn - lowRed) / range) + lowRed);
                                        b[i] = Convert.ToByte((precisionRatio * (highGrn - lowBlu) / range) + lowBlu);
                                        break;
                                    case 4: // blue-cyan to cyan
                                        r[i] = lowRed;
                                        g[i] = Convert.ToByte((precisionRatio * (lowBlu - highGrn) / range) + highGrn);
                                        b[i] = Convert.ToByte((precisionRatio * (lowBlu - highGrn) / range) + highGrn);
                                        break;
                                    case 5: // cyan to gray
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - lowRed) / range) + lowRed);
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - lowBlu) / range) + lowBlu);
                                        b[i] = Convert.ToByte((precisionRatio * (highBlu - lowBlu) / range) + lowBlu);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = 0;
                            for (; i < borderIndex; ++i)
                            {
                                r[i] = highGrn;
                                g[i] = highGrn;
                                b[i] = highGrn;
                            }
                        }
                    }


                    // Now I have to change the logic to set the middle value
                    r[borderIndex] = highGrn;
                    g[borderIndex] = highGrn;
                    b[borderIndex] = highGrn;


                    // Now I can proceed with the rest of the palette
                    if (borderIndex < 65535)
                    {
                        // The warm ramp spans endIndex_ − border + 1 entries, but the loop runs to
                        // 65535. Past endIndex_, pos reaches 7 or more and matches no case.
                        // Example: border 10000 and end 17000 give about 1000 entries per step.
                        if (endIndex_ > borderIndex)
                        {
                            // Now run through the mapped range and create the custom palette
                            rSteps = 7;
                            // This variable is used to get the true temperature per index
                            range = (Convert.ToDouble(endIndex_ - borderIndex + 1) / rSteps);
                            i = (borderIndex + 1);
                            for (; i <= 65535; ++i)
                            {
                                // position is a fractional value for use in palette assignments, fractional values are rounded down to the lower integer value
                                pos = Convert.ToInt32(Math.Floor(Math.Round(((i - (borderIndex + 1)) / range), 5, MidpointRounding.AwayFromZero)));
                                precisionRatio = (i - (borderIndex + 1)) - (pos * range);
                                switch (pos)
                                {
                                    case 0: // gray to green
                                        r[i] = Convert.ToByte((precisionRatio * (lowRed - highGrn) / range) + highGrn);
                                        g[i] = Convert.ToByte((precisionRatio * (highGrn - highGrn) / range) + highGrn);
                                        b[i] = Convert.ToByte((precisionRatio * (lowRed - highGrn) / range) + highGrn);
                                        break;
                                    case 1: // green
                                        r[i] = lowRed;
                                        g[i] = Convert.ToByte((precisionRatio * (lowBlu - highGrn) / range) + highGrn);
                                        b[i] = lowRed;
                                        break;
                                    case 2: // green to yellow
                                        r[i] = Convert.ToByte((precisionRatio * (lowBlu - lowRed) / range) + lowRed);
                                        g[i] = Convert.ToByte((precisionRatio * (lowBlu - lowBlu) / range) + lowBlu);
                                        b[i] = lowRed;
                                        break;
                                    case 3: // yellow to orange
                                        r[i] = Convert.ToByte((precisionRatio * (lowBlu - lowBlu) / range) + lowBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (lowGrn - lowBlu) / range) + lowBlu);
                                        b[i] = lowRed;
                                        break;
                                    case 4: // orange to dark red
                                        r[i] = Convert.ToByte((precisionRatio * (highGrn - lowBlu) / range) + lowBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (lowRed - lowGrn) / range) + lowGrn);
                                        b[i] = lowRed;
                                        break;
                                    case 5: // dark red to pink
                                        r[i] = Convert.ToByte((precisionRatio * (lowBlu - highGrn) / range) + highGrn);
                                        g[i] = lowRed;
                                        b[i] = Convert.ToByte((precisionRatio * (lowGrn - lowRed) / range) + lowRed);
                                        break;
                                    case 6: // pink to white
                                        r[i] = Convert.ToByte((precisionRatio * (lowBlu - lowBlu) / range) + lowBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (lowBlu - lowRed) / range) + lowRed);
                                        b[i] = Convert.ToByte((precisionRatio * (lowBlu - lowGrn) / range) + lowGrn);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = (borderIndex + 1);
                            for (; i <= 65535; ++i)
                            {
                                r[i] = highGrn;
                                g[i] = highGrn;
                                b[i] = highGrn;
                            }
                        }
                    }



                    // Now set the remaining palette
                    if (endIndex_ > borderIndex)
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = highRed;
                            g[i] = highRed;
                            b[i] = highRed;
                        }
                    }
                    else
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = highGrn;
                            g[i] = highGrn;
                            b[i] = highGrn;
                        }
                    }
                }

                // Flag the buffers as modified
                MIL.MbufControl(p_milLutRedU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 4096L, MIL.M_DEFAULT);

                // Disable access to MIL buffers from memory to allow MIL display object to access buffers through MIL
                MIL.MbufControl(p_milLutRedU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 24576L, MIL.M_DEFAULT);

                // Send new indexed color palette to video display
                MIL.MdispLut(uDisplay.g_milDisplay, g_milLutU8);
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// LUT split at the threshold g_FeverThreshold − g_SkinOffset. Entries from startIndex_ to
        /// the threshold fade from 0 toward the furnace colour, and entries just above it up to
        /// endIndex_ run through a twelve-step spectrum.
        /// </summary>
        unsafe static void createTSPalette_fullspectrum(ushort startIndex_, ushort endIndex_)
        {
            MIL_INT m_Red = MIL.M_NULL;
            MIL_INT m_Grn = MIL.M_NULL;
            MIL_INT m_Blu = MIL.M_NULL;

            byte lowRed = 196;       //furnace colors are used
            byte lowGrn = 208;       //furnace colors are used
            byte lowBlu = 224;       //furnace colors are used
            byte highRed = 1;
            byte highGrn = 128;
            byte highBlu = 255;
            byte highRed2 = 160;
            
            int borderIndex;
            int i = 0; // for use in loops
            int rSteps;
            double range;
            int pos;
            double precisionRatio;

            try
            {
                // Enable access to MIL buffers from memory
                MIL.MbufControl(p_milLutRedU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 20480L, MIL.M_DEFAULT);

                // Get the indexes in memory
                MIL.MbufInquire(p_milLutRedU8, 65536L, ref m_Red);
                MIL.MbufInquire(p_milLutGreenU8, 65536L, ref m_Grn);
                MIL.MbufInquire(p_milLutBlueU8, 65536L, ref m_Blu);

                // Where does my low set the border for my palette range?
                borderIndex = Convert.ToInt32((pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset) * uCal.g_16BitResolution) + uCal.g_16Bit0;
                if (startIndex_ > borderIndex)
                {
                    borderIndex = startIndex_;
                }
                else if (endIndex_ < borderIndex)
                {
                    borderIndex = endIndex_;
                }
                if (borderIndex < 0) borderIndex = 0;
                else if (borderIndex > 65535) borderIndex = 65535;

                // Activate the palette if all memory indexes are not null
                if (!((m_Red == MIL.M_NULL) || (m_Grn == MIL.M_NULL) || (m_Blu == MIL.M_NULL)))
                {
                    byte* r = (byte*)m_Red;
                    byte* g = (byte*)m_Grn;
                    byte* b = (byte*)m_Blu;

                    // Set all values prior to a in the list to the minimum value
                    if (borderIndex > 0)
                    {
                        if (startIndex_ < borderIndex)
                        {
                            i = 0;
                            for (; i < startIndex_; ++i)
                            {
                                r[i] = highRed;
                                g[i] = highRed;
                                b[i] = highRed;
                            }

                            rSteps = 1;
                            range = (Convert.ToDouble(borderIndex - startIndex_ + 1) / rSteps);
                            i = startIndex_;
                            for (; i < borderIndex; ++i)
                            {
                                pos = 0;
                                precisionRatio = (i - startIndex_) - (pos * range);
                                // rSteps is 1 and pos is fixed at 0, so this is one linear fade
                                // over border − startIndex_ + 1 entries, with each channel rising
                                // from 0. Example: start 12000, border 13700 and entry 12850 give
                                // red 850 × 195 / 1701 ≈ 97.
                                r[i] = Convert.ToByte(precisionRatio * (lowRed - highRed) / range);
                                g[i] = Convert.ToByte(precisionRatio * (lowGrn - highRed) / range);
                                b[i] = Convert.ToByte(precisionRatio * (lowBlu - highRed) / range);
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = 0;
                            for (; i < borderIndex; ++i)
                            {
                                r[i] = highRed;
                                g[i] = highRed;
                                b[i] = highRed;
                            }
                        }
                    }

                    // Now I can proceed with the rest of the palette
                    if (borderIndex <= endIndex_)
                    {
                        if (endIndex_ >= borderIndex)
                        {
                            // Now run through the mapped range and create the custom palette
                            rSteps = 12;
                            // This variable is used to get the true temperature per index
                            range = (Convert.ToDouble(endIndex_ - borderIndex + 1) / rSteps);
                            i = (borderIndex + 1);
                            // This loop stops at endIndex_, leaving the entries above it to the
                            // final fill.
                            for (; i <= endIndex_; ++i)
                            {
                                // position is a fractional value for use in palette assignments, fractional values are rounded down to the lower integer value
                                pos = Convert.ToInt32(Math.Floor(Math.Round(((i - (borderIndex + 1)) / range), 5, MidpointRounding.AwayFromZero)));
                                precisionRatio = (i - (borderIndex + 1)) - (pos * range);
                                switch (pos)
                                {
                                    case 0: // my_low
                                        // Case 0 starts at (10, 1, 20), matching the first colour
                                        // of the spectrum LUT.
                                        r[i] = Convert.ToByte((precisionRatio * (highGrn - 10) / range) + 10);
                                        g[i] = highRed;
                                        b[i] = Convert.ToByte((precisionRatio * (highBlu - 20) / range) + 20);
                                        break;
                                    case 1: // my_blue to blue-purple
                                        r[i] = Convert.ToByte((precisionRatio * (highRed - highGrn) / range) + highGrn);
                                        g[i] = highRed;
                                        b[i] = Convert.ToByte((precisionRatio * (highRed2 - highBlu) / range) + highBlu);
                                        break;
                                    case 2: // blue-purple
                                        r[i] = highRed;
                                        g[i] = highRed;
                                        b[i] = Convert.ToByte((precisionRatio * (highBlu - highRed2) / range) + highRed2);
                                        break;
                                    case 3: // blue-purple to blue-cyan
                                        r[i] = highRed;
                                        g[i] = Convert.ToByte((precisionRatio * (highRed2 - highRed) / range) + highRed);
                                        b[i] = Convert.ToByte((precisionRatio * (highRed2 - highBlu) / range) + highBlu);
                                        break;
                                    case 4: // blue-cyan to cyan
                                        r[i] = highRed;
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - highRed2) / range) + highRed2);
                                        b[i] = Convert.ToByte((precisionRatio * (highBlu - highRed2) / range) + highRed2);
                                        break;
                                    case 5: // cyan to cyan-green
                                        r[i] = highRed;
                                        g[i] = Convert.ToByte((precisionRatio * (highRed2 - highBlu) / range) + highBlu);
                                        b[i] = Convert.ToByte((precisionRatio * (highRed - highBlu) / range) + highBlu);
                                        break;
                                    case 6: // cyan-green to green
                                        r[i] = highRed;
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - highRed2) / range) + highRed2);
                                        b[i] = highRed;
                                        break;
                                    case 7: // green to yellow
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highRed) / range) + highRed);
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        b[i] = highRed;
                                        break;
                                    case 8: // yellow to orange
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highGrn - highBlu) / range) + highBlu);
                                        b[i] = highRed;
                                        break;
                                    case 9: // orange to dark red
                                        r[i] = Convert.ToByte((precisionRatio * (highRed2 - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highRed - highGrn) / range) + highGrn);
                                        b[i] = highRed;
                                        break;
                                    case 10: // dark red to pink
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highRed2) / range) + highRed2);
                                        g[i] = highRed;
                                        b[i] = Convert.ToByte((precisionRatio * (highGrn - highRed) / range) + highRed);
                                        break;
                                    case 11: // pink to white
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - highRed) / range) + highRed);
                                        b[i] = Convert.ToByte((precisionRatio * (highBlu - highGrn) / range) + highGrn);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = (borderIndex + 1);
                            for (; i <= 65535; ++i)
                            {
                                r[i] = lowRed;
                                g[i] = lowGrn;
                                b[i] = lowBlu;
                            }
                        }
                    }

                    // Set the remaining indexes
                    if (endIndex_ > borderIndex)
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = highBlu;
                            g[i] = highRed;
                            b[i] = highGrn;
                        }
                    }
                    else
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = lowRed;
                            g[i] = lowGrn;
                            b[i] = lowBlu;
                        }
                    }
                }

                // Flag the buffers as modified
                MIL.MbufControl(p_milLutRedU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 4096L, MIL.M_DEFAULT);

                // Disable access to MIL buffers from memory to allow MIL display object to access buffers through MIL
                MIL.MbufControl(p_milLutRedU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 24576L, MIL.M_DEFAULT);

                // Send new indexed color palette to video display
                MIL.MdispLut(uDisplay.g_milDisplay, g_milLutU8);
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// LUT with a second border 3 degrees above the threshold. Below the threshold is the fade,
        /// between the two borders a five-step green-to-pink ramp, and above the upper border (255,
        /// 1, 128).
        /// </summary>
        unsafe static void createTSPalette_maxPalTemp(ushort startIndex_, ushort endIndex_)
        {
            MIL_INT m_Red = MIL.M_NULL;
            MIL_INT m_Grn = MIL.M_NULL;
            MIL_INT m_Blu = MIL.M_NULL;

            byte lowRed = 196;       //furnace colors are used
            byte lowGrn = 208;       //furnace colors are used
            byte lowBlu = 224;       //furnace colors are used
            byte highRed = 1;
            byte highGrn = 128;
            byte highBlu = 255;
            byte backgroundRed = 160;

            int borderIndex;
            int borderTsThrIndex;
            int i = 0; // for use in loops
            int rSteps;
            double range;
            int pos;
            double precisionRatio;

            try
            {
                // Enable access to MIL buffers from memory
                MIL.MbufControl(p_milLutRedU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 20480L, MIL.M_DEFAULT);

                // Get the indexes in memory
                MIL.MbufInquire(p_milLutRedU8, 65536L, ref m_Red);
                MIL.MbufInquire(p_milLutGreenU8, 65536L, ref m_Grn);
                MIL.MbufInquire(p_milLutBlueU8, 65536L, ref m_Blu);

                // Where does my low set the border for my palette range?
                double tempFever = (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset);
                borderIndex = Convert.ToInt32(tempFever * uCal.g_16BitResolution) + uCal.g_16Bit0;
                // The upper border, threshold + 3 degrees, is capped at endIndex_. Example:
                // threshold 37, resolution 100 and offset 10000 give borders 13700 and 14000.
                borderTsThrIndex = Convert.ToInt32((tempFever + 3) * uCal.g_16BitResolution) + uCal.g_16Bit0;
                if (borderTsThrIndex > endIndex_) borderTsThrIndex = endIndex_;
                if (startIndex_ > borderIndex)
                {
                    borderIndex = startIndex_;
                }
                else if (endIndex_ < borderIndex)
                {
                    borderIndex = endIndex_;
                }
                if (borderIndex < 0) borderIndex = 0;
                else if (borderIndex > 65535) borderIndex = 65535;

                // Activate the palette if all memory indexes are not null
                if (!((m_Red == MIL.M_NULL) || (m_Grn == MIL.M_NULL) || (m_Blu == MIL.M_NULL)))
                {
                    byte* r = (byte*)m_Red;
                    byte* g = (byte*)m_Grn;
                    byte* b = (byte*)m_Blu;

                    // Set all values prior to a in the list to the minimum value
                    if (borderIndex > 0)
                    {
                        if (startIndex_ < borderIndex)
                        {
                            i = 0;
                            for (; i < startIndex_; ++i)
                            {
                                r[i] = highRed;
                                g[i] = highRed;
                                b[i] = highRed;
                            }

                            rSteps = 1;
                            range = (Convert.ToDouble(borderIndex - startIndex_ + 1) / rSteps);
                            i = startIndex_;
                            for (; i < borderIndex; ++i)
                            {
                                pos = 0;
                                precisionRatio = (i - startIndex_) - (pos * range);
                                r[i] = Convert.ToByte(precisionRatio * (lowRed - highRed) / range);
                                g[i] = Convert.ToByte(precisionRatio * (lowGrn - highRed) / range);
                                b[i] = Convert.ToByte(precisionRatio * (lowBlu - highRed) / range);
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = 0;
                            for (; i < borderIndex; ++i)
                            {
                                r[i] = highRed;
                                g[i] = highRed;
                                b[i] = highRed;
                            }
                        }
                    }

                    // Now I can proceed with the rest of the palette
                    if (borderIndex <= borderTsThrIndex)
                    {
                        if (endIndex_ >= borderIndex)
                        {
                            // Now run through the mapped range and create the custom palette
                            rSteps = 5;
                            // This variable is used to get the true temperature per index
                            range = (Convert.ToDouble(borderTsThrIndex - borderIndex + 1) / rSteps);
                            i = (borderIndex + 1);
                            // The five steps share borderTsThrIndex − border + 1 entries. Example:
                            // borders 13700 and 14000 give 60.2 entries per step.
                            for (; i <= borderTsThrIndex; ++i)
                            {
                                // position is a fractional value for use in palette assignments, fractional values are rounded down to the lower integer value
                                pos = Convert.ToInt32(Math.Floor(Math.Round(((i - (borderIndex + 1)) / range), 5, MidpointRounding.AwayFromZero)));
                                precisionRatio = (i - (borderIndex + 1)) - (pos * range);
                                switch (pos)
                                {
                                    case 0: // my_low - to green
                                        r[i] = highRed;
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - backgroundRed) / range) + backgroundRed);
                                        b[i] = highRed;
                                        break;
                                    case 1: // green to yellow
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highRed) / range) + highRed);
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        b[i] = highRed;
                                        break;
                                    case 2: // yellow to orange
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highGrn - highBlu) / range) + highBlu);
                                        b[i] = highRed;
                                        break;
                                    case 3: // orange to dark red
                                        r[i] = Convert.ToByte((precisionRatio * (backgroundRed - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highRed - highGrn) / range) + highGrn);
                                        b[i] = highRed;
                                        break;
                                    case 4: // dark red to pink
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - backgroundRed) / range) + backgroundRed);
                                        g[i] = highRed;
                                        b[i] = Convert.ToByte((precisionRatio * (highGrn - highRed) / range) + highRed);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = (borderIndex + 1);
                            for (; i <= 65535; ++i)
                            {
                                r[i] = lowRed;
                                g[i] = lowGrn;
                                b[i] = lowBlu;
                            }
                        }
                    }


                    // Set the remaining indexes
                    if (borderTsThrIndex < 65535)
                    {
                        i = (ushort)borderTsThrIndex + 1;
                        for (; i <= 65535; ++i)
                        {
                            r[i] = highBlu;
                            g[i] = highRed;
                            b[i] = highGrn;
                        }
                    }

                    // Set the remaining indexes
                    if (endIndex_ > borderIndex)
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = highBlu;
                            g[i] = highRed;
                            b[i] = highGrn;
                        }
                    }
                    else
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = lowRed;
                            g[i] = lowGrn;
                            b[i] = lowBlu;
                        }
                    }
                }

                // Flag the buffers as modified
                MIL.MbufControl(p_milLutRedU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 4096L, MIL.M_DEFAULT);

                // Disable access to MIL buffers from memory to allow MIL display object to access buffers through MIL
                MIL.MbufControl(p_milLutRedU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 24576L, MIL.M_DEFAULT);

                // Send new indexed color palette to video display
                MIL.MdispLut(uDisplay.g_milDisplay, g_milLutU8);
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }


        /// <summary>
        /// LUT with the fade below the threshold, then a five-step green, yellow, orange, dark red,
        /// pink ramp from the threshold to endIndex_, and white above endIndex_.
        /// </summary>
        unsafe static void createTSPalette_spectrum(ushort startIndex_, ushort endIndex_)
        {
            MIL_INT m_Red = MIL.M_NULL;
            MIL_INT m_Grn = MIL.M_NULL;
            MIL_INT m_Blu = MIL.M_NULL;

            byte lowRed = 196;       //furnace colors are used
            byte lowGrn = 208;       //furnace colors are used
            byte lowBlu = 224;       //furnace colors are used
            byte highRed = 1;
            byte highGrn = 128;
            byte highBlu = 255;
            byte backgroundRed = 160;

            int borderIndex;
            int i = 0; // for use in loops
            int rSteps;
            double range;
            int pos;
            double precisionRatio;

            try
            {
                // Enable access to MIL buffers from memory
                MIL.MbufControl(p_milLutRedU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 20480L, MIL.M_DEFAULT);

                // Get the indexes in memory
                MIL.MbufInquire(p_milLutRedU8, 65536L, ref m_Red);
                MIL.MbufInquire(p_milLutGreenU8, 65536L, ref m_Grn);
                MIL.MbufInquire(p_milLutBlueU8, 65536L, ref m_Blu);

                // Where does my low set the border for my palette range?
                double tempFever = (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset);
                borderIndex = Convert.ToInt32(tempFever * uCal.g_16BitResolution) + uCal.g_16Bit0;
                if (startIndex_ > borderIndex)
                {
                    borderIndex = startIndex_;
                }
                else if (endIndex_ < borderIndex)
                {
                    borderIndex = endIndex_;
                }
                if (borderIndex < 0) borderIndex = 0;
                else if (borderIndex > 65535) borderIndex = 65535;

                // Activate the palette if all memory indexes are not null
                if (!((m_Red == MIL.M_NULL) || (m_Grn == MIL.M_NULL) || (m_Blu == MIL.M_NULL)))
                {
                    byte* r = (byte*)m_Red;
                    byte* g = (byte*)m_Grn;
                    byte* b = (byte*)m_Blu;

                    // Set all values prior to a in the list to the minimum value
                    if (borderIndex > 0)
                    {
                        if (startIndex_ < borderIndex)
                        {
                            i = 0;
                            for (; i < startIndex_; ++i)
                            {
                                r[i] = highRed;
                                g[i] = highRed;
                                b[i] = highRed;
                            }

                            rSteps = 1;
                            range = (Convert.ToDouble(borderIndex - startIndex_ + 1) / rSteps);
                            i = startIndex_;
                            for (; i < borderIndex; ++i)
                            {
                                pos = 0;
                                precisionRatio = (i - startIndex_) - (pos * range);
                                r[i] = Convert.ToByte(precisionRatio * (lowRed - highRed) / range);
                                g[i] = Convert.ToByte(precisionRatio * (lowGrn - highRed) / range);
                                b[i] = Convert.ToByte(precisionRatio * (lowBlu - highRed) / range);
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = 0;
                            for (; i < borderIndex; ++i)
                            {
                                r[i] = highRed;
                                g[i] = highRed;
                                b[i] = highRed;
                            }
                        }
                    }

                    // Now I can proceed with the rest of the palette
                    if (borderIndex <= 65535)
                    {
                        if (endIndex_ >= borderIndex)
                        {
                            // Now run through the mapped range and create the custom palette
                            rSteps = 5;
                            // This variable is used to get the true temperature per index
                            range = (Convert.ToDouble(endIndex_ - borderIndex + 1) / rSteps);
                            i = (borderIndex + 1);
                            // The steps are sized on endIndex_ − border + 1 but the loop runs to
                            // 65535. Entries past endIndex_ get pos 5 or more and are repainted by
                            // the final fill.
                            for (; i <= 65535; ++i)
                            {
                                // position is a fractional value for use in palette assignments, fractional values are rounded down to the lower integer value
                                pos = Convert.ToInt32(Math.Floor(Math.Round(((i - (borderIndex + 1)) / range), 5, MidpointRounding.AwayFromZero)));
                                precisionRatio = (i - (borderIndex + 1)) - (pos * range);
                                switch (pos)
                                {
                                    case 0: // my_low - to green
                                        r[i] = highRed;
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - backgroundRed) / range) + backgroundRed);
                                        b[i] = highRed;
                                        break;
                                    case 1: // green to yellow
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highRed) / range) + highRed);
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        b[i] = highRed;
                                        break;
                                    case 2: // yellow to orange
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highGrn - highBlu) / range) + highBlu);
                                        b[i] = highRed;
                                        break;
                                    case 3: // orange to dark red
                                        r[i] = Convert.ToByte((precisionRatio * (backgroundRed - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highRed - highGrn) / range) + highGrn);
                                        b[i] = highRed;
                                        break;
                                    case 4: // dark red to pink
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - backgroundRed) / range) + backgroundRed);
                                        g[i] = highRed;
                                        b[i] = Convert.ToByte((precisionRatio * (highGrn - highRed) / range) + highRed);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = (borderIndex + 1);
                            for (; i <= 65535; ++i)
                            {
                                r[i] = lowRed;
                                g[i] = lowGrn;
                                b[i] = lowBlu;
                            }
                        }
                    }

                    // Set the remaining indexes
                    if (endIndex_ > borderIndex)
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = highBlu;
                            g[i] = highBlu;
                            b[i] = highBlu;
                        }
                    }
                    else
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = lowRed;
                            g[i] = lowGrn;
                            b[i] = lowBlu;
                        }
                    }
                }

                // Flag the buffers as modified
                MIL.MbufControl(p_milLutRedU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 4096L, MIL.M_DEFAULT);

                // Disable access to MIL buffers from memory to allow MIL display object to access buffers through MIL
                MIL.MbufControl(p_milLutRedU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 24576L, MIL.M_DEFAULT);

                // Send new indexed color palette to video display
                MIL.MdispLut(uDisplay.g_milDisplay, g_milLutU8);
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// LUT built whenever the g_Thermoscreen license flag is on. The threshold entry splits the
        /// slider span. Below startIndex_ is (1, 1, 1). From startIndex_ to the threshold is a fade
        /// from black toward the furnace colour, and from the threshold to endIndex_ runs dark red,
        /// orange, yellow, white. Above endIndex_ is white, or the furnace colour when the
        /// threshold sits at endIndex_.
        /// </summary>
        unsafe static void createTSPalette(ushort startIndex_, ushort endIndex_)
        {
            MIL_INT m_Red = MIL.M_NULL;
            MIL_INT m_Grn = MIL.M_NULL;
            MIL_INT m_Blu = MIL.M_NULL;

            // lowRed/lowGrn/lowBlu hold the furnace colour (196, 208, 224), used for the fade
            // target and as fill. highRed (1), highGrn (128), highBlu (255) and highRed2 (160)
            // serve as levels in any channel, whatever their names.
            byte lowRed    = 196;       //furnace colors are used
            byte lowGrn    = 208;       //furnace colors are used
            byte lowBlu    = 224;       //furnace colors are used
            byte highRed   = 1;
            byte highGrn   = 128;
            byte highBlu   = 255;
            byte highRed2  = 160;
            
            int borderIndex;
            int i = 0; // for use in loops
            int rSteps;
            double range;
            int pos;
            double precisionRatio;

            try
            {
                // Enable access to MIL buffers from memory
                MIL.MbufControl(p_milLutRedU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 20480L, MIL.M_DEFAULT);

                // Get the indexes in memory
                MIL.MbufInquire(p_milLutRedU8, 65536L, ref m_Red);
                MIL.MbufInquire(p_milLutGreenU8, 65536L, ref m_Grn);
                MIL.MbufInquire(p_milLutBlueU8, 65536L, ref m_Blu);

                // Where does my low set the border for my palette range?
                double tempFever = (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset);
                // The metric threshold is mapped with the slider-to-entry formula from
                // createPaletteWithNewSliderMaxMin, then kept inside startIndex_..endIndex_ and
                // 0..65535. Example: threshold 37 with resolution 100 and offset 10000 gives
                // 13700; a slider span of 14000..16000 pulls it up to 14000.
                borderIndex = Convert.ToInt32(tempFever * uCal.g_16BitResolution) + uCal.g_16Bit0;
                if (startIndex_ > borderIndex)
                {
                    borderIndex = startIndex_;
                }
                else if (endIndex_ < borderIndex)
                {
                    borderIndex = endIndex_;
                }
                if (borderIndex < 0) borderIndex = 0;
                else if (borderIndex > 65535) borderIndex = 65535;

                // Activate the palette if all memory indexes are not null
                if (!((m_Red == MIL.M_NULL) || (m_Grn == MIL.M_NULL) || (m_Blu == MIL.M_NULL)))
                {
                    byte* r = (byte*)m_Red;
                    byte* g = (byte*)m_Grn;
                    byte* b = (byte*)m_Blu;

                    // Set all values prior to a in the list to the minimum value
                    if (borderIndex > 0)
                    {
                        if (startIndex_ < borderIndex)
                        {
                            i = 0;
                            for (; i < startIndex_; ++i)
                            {
                                r[i] = highRed;
                                g[i] = highRed;
                                b[i] = highRed;
                            }

                            rSteps = 1;
                            range = (Convert.ToDouble(borderIndex - startIndex_ + 1) / rSteps);
                            i = startIndex_;
                            for (; i < borderIndex; ++i)
                            {
                                pos = 0;
                                precisionRatio = (i - startIndex_) - (pos * range);
                                // One linear step: channel = offset × (furnace level − 1) /
                                // (border − start + 1), starting from 0. Example: start 12000,
                                // border 13700 and entry 12850 give red ≈ 97, green 850 × 207 /
                                // 1701 ≈ 103 and blue 850 × 223 / 1701 ≈ 111.
                                r[i] = Convert.ToByte(precisionRatio * (lowRed - highRed) / range);
                                g[i] = Convert.ToByte(precisionRatio * (lowGrn - highRed) / range);
                                b[i] = Convert.ToByte(precisionRatio * (lowBlu - highRed) / range);
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = 0;
                            for (; i < borderIndex; ++i)
                            {
                                r[i] = highRed;
                                g[i] = highRed;
                                b[i] = highRed;
                            }
                        }
                    }

                    // Now I can proceed with the rest of the palette
                    if (borderIndex <= 65535)
                    {
                        // The three steps share endIndex_ − border + 1 entries while the loop runs
                        // to 65535. Past endIndex_, pos reaches 3 or more, no case matches, and
                        // the fill below repaints those entries. Example: border 13700 and end
                        // 16000 give about 767 entries per step.
                        if (endIndex_ >= borderIndex)
                        {
                            // Now run through the mapped range and create the custom palette
                            rSteps = 3;
                            // This variable is used to get the true temperature per index
                            range = (Convert.ToDouble(endIndex_ - borderIndex + 1) / rSteps);
                            i = (borderIndex + 1);
                            for (; i <= 65535; ++i)
                            {
                                // position is a fractional value for use in palette assignments, fractional values are rounded down to the lower integer value
                                pos = Convert.ToInt32(Math.Floor(Math.Round(((i - (borderIndex + 1)) / range), 5, MidpointRounding.AwayFromZero)));
                                precisionRatio = (i - (borderIndex + 1)) - (pos * range);
                                switch (pos)
                                {
                                    // Example with about 767 entries per step: offset 383 in case
                                    // 0 gives red 160 + 0.499 × 95 ≈ 207 and green 1 + 0.499 × 127
                                    // ≈ 64.
                                    case 0: // my_low - dark red to orange
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highRed2) / range) + highRed2);
                                        g[i] = Convert.ToByte((precisionRatio * (highGrn - highRed) / range) + highRed);
                                        b[i] = highRed;
                                        break;
                                    case 1: // orange to yellow
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - highGrn) / range) + highGrn);
                                        b[i] = highRed;
                                        break;
                                    case 2: // yellow to white
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        b[i] = Convert.ToByte((precisionRatio * (highBlu - highRed) / range) + highRed);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = (borderIndex + 1);
                            for (; i <= 65535; ++i)
                            {
                                r[i] = lowRed;
                                g[i] = lowGrn;
                                b[i] = lowBlu;
                            }
                        }
                    }

                    // Set the remaining indexes
                    if (endIndex_ > borderIndex)
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = highBlu;
                            g[i] = highBlu;
                            b[i] = highBlu;
                        }
                    }
                    else
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = lowRed;
                            g[i] = lowGrn;
                            b[i] = lowBlu;
                        }
                    }
                }

                // Flag the buffers as modified
                MIL.MbufControl(p_milLutRedU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 4096L, MIL.M_DEFAULT);

                // Disable access to MIL buffers from memory to allow MIL display object to access buffers through MIL
                MIL.MbufControl(p_milLutRedU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 24576L, MIL.M_DEFAULT);

                // Send new indexed color palette to video display
                MIL.MdispLut(uDisplay.g_milDisplay, g_milLutU8);
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }


        /// <summary>
        /// Like createTSPalette_spectrum but with a zero floor level and a sixth pink-to-white
        /// step.
        /// </summary>
        unsafe static void createTSPalette_spectrum2(ushort startIndex_, ushort endIndex_)
        {
            MIL_INT m_Red = MIL.M_NULL;
            MIL_INT m_Grn = MIL.M_NULL;
            MIL_INT m_Blu = MIL.M_NULL;

            byte lowRed    = 196;       //furnace colors are used
            byte lowGrn    = 208;       //furnace colors are used
            byte lowBlu    = 224;       //furnace colors are used
            byte highRed   = 0;
            byte highGrn   = 128;
            byte highBlu   = 255;
            byte highRed2  = 160;
            
            int borderIndex;
            int i = 0; // for use in loops
            int rSteps;
            double range;
            int pos;
            double precisionRatio;

            try
            {
                // Enable access to MIL buffers from memory
                MIL.MbufControl(p_milLutRedU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 20480L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 20480L, MIL.M_DEFAULT);

                // Get the indexes in memory
                MIL.MbufInquire(p_milLutRedU8, 65536L, ref m_Red);
                MIL.MbufInquire(p_milLutGreenU8, 65536L, ref m_Grn);
                MIL.MbufInquire(p_milLutBlueU8, 65536L, ref m_Blu);

                // Where does my low set the border for my palette range?
                double tempFever = (pTsUi.g_FeverThreshold - pTsUi.g_SkinOffset);
                borderIndex = Convert.ToInt32(tempFever * uCal.g_16BitResolution) + uCal.g_16Bit0;
                if (startIndex_ > borderIndex)
                {
                    borderIndex = startIndex_;
                }
                else if (endIndex_ < borderIndex)
                {
                    borderIndex = endIndex_;
                }
                if (borderIndex < 0) borderIndex = 0;
                else if (borderIndex > 65535) borderIndex = 65535;

                // Activate the palette if all memory indexes are not null
                if (!((m_Red == MIL.M_NULL) || (m_Grn == MIL.M_NULL) || (m_Blu == MIL.M_NULL)))
                {
                    byte* r = (byte*)m_Red;
                    byte* g = (byte*)m_Grn;
                    byte* b = (byte*)m_Blu;

                    // Set all values prior to a in the list to the minimum value
                    if (borderIndex > 0)
                    {
                        if (startIndex_ < borderIndex)
                        {
                            i = 0;
                            for (; i < startIndex_; ++i)
                            {
                                r[i] = highRed;
                                g[i] = highRed;
                                b[i] = highRed;
                            }

                            rSteps = 1;
                            range = (Convert.ToDouble(borderIndex - startIndex_ + 1) / rSteps);
                            i = startIndex_;
                            for (; i < borderIndex; ++i)
                            {
                                pos = 0;
                                precisionRatio = (i - startIndex_) - (pos * range);
                                r[i] = Convert.ToByte(precisionRatio * (lowRed - highRed) / range);
                                g[i] = Convert.ToByte(precisionRatio * (lowGrn - highRed) / range);
                                b[i] = Convert.ToByte(precisionRatio * (lowBlu - highRed) / range);
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = 0;
                            for (; i < borderIndex; ++i)
                            {
                                r[i] = highRed;
                                g[i] = highRed;
                                b[i] = highRed;
                            }
                        }
                    }

                    // Now I can proceed with the rest of the palette
                    if (borderIndex <= 65535)
                    {
                        if (endIndex_ >= borderIndex)
                        {
                            // Now run through the mapped range and create the custom palette
                            rSteps = 6;
                            // This variable is used to get the true temperature per index
                            range = (Convert.ToDouble(endIndex_ - borderIndex + 1) / rSteps);
                            i = (borderIndex + 1);
                            // The six steps are sized on endIndex_ − border + 1; entries past
                            // endIndex_ match no case and are repainted by the final fill.
                            for (; i <= 65535; ++i)
                            {
                                // position is a fractional value for use in palette assignments, fractional values are rounded down to the lower integer value
                                pos = Convert.ToInt32(Math.Floor(Math.Round(((i - (borderIndex + 1)) / range), 5, MidpointRounding.AwayFromZero)));
                                precisionRatio = (i - (borderIndex + 1)) - (pos * range);
                                switch (pos)
                                {
                                    case 0: // my_low - to green
                                        r[i] = highRed;
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - highRed2) / range) + highRed2);
                                        b[i] = highRed;
                                        break;
                                    case 1: // green to yellow
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highRed) / range) + highRed);
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        b[i] = highRed;
                                        break;
                                    case 2: // yellow to orange
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highGrn - highBlu) / range) + highBlu);
                                        b[i] = highRed;
                                        break;
                                    case 3: // orange to dark red
                                        r[i] = Convert.ToByte((precisionRatio * (highRed2 - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highRed - highGrn) / range) + highGrn);
                                        b[i] = highRed;
                                        break;
                                    case 4: // dark red to pink
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highRed2) / range) + highRed2);
                                        g[i] = highRed;
                                        b[i] = Convert.ToByte((precisionRatio * (highGrn - highRed) / range) + highRed);
                                        break;
                                    case 5: // pink to white
                                        r[i] = Convert.ToByte((precisionRatio * (highBlu - highBlu) / range) + highBlu);
                                        g[i] = Convert.ToByte((precisionRatio * (highBlu - highRed) / range) + highRed);
                                        b[i] = Convert.ToByte((precisionRatio * (highBlu - highGrn) / range) + highGrn);
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Set all values prior to a in the list to the minimum value
                            i = (borderIndex + 1);
                            for (; i <= 65535; ++i)
                            {
                                r[i] = lowRed;
                                g[i] = lowGrn;
                                b[i] = lowBlu;
                            }
                        }
                    }

                    // Set the remaining indexes
                    if (endIndex_ > borderIndex)
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = highBlu;
                            g[i] = highBlu;
                            b[i] = highBlu;
                        }
                    }
                    else
                    {
                        i = (endIndex_ + 1);
                        for (; i <= 65535; ++i)
                        {
                            r[i] = lowRed;
                            g[i] = lowGrn;
                            b[i] = lowBlu;
                        }
                    }
                }

                // Flag the buffers as modified
                MIL.MbufControl(p_milLutRedU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 4096L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 4096L, MIL.M_DEFAULT);

                // Disable access to MIL buffers from memory to allow MIL display object to access buffers through MIL
                MIL.MbufControl(p_milLutRedU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutGreenU8, 24576L, MIL.M_DEFAULT);
                MIL.MbufControl(p_milLutBlueU8, 24576L, MIL.M_DEFAULT);

                // Send new indexed color palette to video display
                MIL.MdispLut(uDisplay.g_milDisplay, g_milLutU8);
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }


        /// <summary>
        /// Writes the palette type and the Abs and Sub pairs, as single-precision metric values, to
        /// the file header through uFile.WritePalHeader; the McResults pair is not written. The
        /// wait cursor is restored in finally whether or not the write throws.
        /// </summary>
        public static bool SavePal()
        {
            Cursor c = null;

            try
            {
                c = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                uFile.WritePalHeader(Convert.ToByte((int)g_PalType), 
                                     Convert.ToSingle(g_AbsMaxC), 
                                     Convert.ToSingle(g_AbsMinC), 
                                     Convert.ToSingle(g_SubMaxC), 
                                     Convert.ToSingle(g_SubMinC));

                return true;
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
                return false;
            }
            finally
            {
                Cursor.Current = c;
            }
        }


        /// <summary>
        /// Reads a palette header from the file already open in uFile and applies it: palette type
        /// first, then the stored pair for the current subtraction mode. It widens the scale if the
        /// new pair falls outside it and redraws.
        /// </summary>
        public static bool OpenPal()
        {
            Cursor c = null;

            try
            {
                c = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // A g_PalExistsRead of 0 means the file holds no palette. The read stream is
                // closed before the message, and false is returned.
                if (uFile.g_PalExistsRead == 0)
                {
                    uFile.CloseFileStreamForRead();
                    uUtility.ShowExclamMessage("No color palette data is contained in the file.", "", "Open Color Palette", true);
                    return false;
                }

                uFile.ReadPalHeader();
                // forcePalRedraw_ is false, so the bar is redrawn only if the type changed. In
                // subtraction, a stored gray or temperature type is refused with a message and the
                // current type stays, but loading continues.
                SetIni_PaletteType((E_PaletteType)(uFile.g_PalTypeRead), false, true);
                // This first draw uses the old pair and also rebuilds the LUT for any type change;
                // the last call shows the pair just read.
                DrawCurrentSliderPositions();
                if (uImage.g_SubMode == uImage.E_SubtractMode.off)
                {
                    // limitToSliderRange_ is false, so a file pair outside the current scale is
                    // kept, and CheckAndExpandSliderScaleRange then widens the scale to fit it. In
                    // subtraction with the results tab showing, the file's Sub pair is stored into
                    // the McResults pair.
                    CheckAndAssignSliderMinMaxValues(uFile.g_PalAbsMinCRead, uFile.g_PalAbsMaxCRead, E_Slider.max, false);
                }
                else
                {
                    CheckAndAssignSliderMinMaxValues(uFile.g_PalSubMinCRead, uFile.g_PalSubMaxCRead, E_Slider.max, false);
                }
                if (CheckAndExpandSliderScaleRange())
                {
                    uMain.VUi.IDrawSliderScale(uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMinC), uUtility.MetricToCurrUnits_Temp(g_SliderScaleRangeMaxC));
                }
                DrawCurrentSliderPositions();

                return true;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
                return false;
            }
            finally
            {
                Cursor.Current = c;
            }
        }



        /// <summary>
        /// Creates a new palette according to the global variables that are the current slider settings.
        /// </summary>
        static void createPaletteWithNewSliderMaxMin()
        {
            double max = 0;
            double min = 0;

            try
            {
                if (uImage.g_SubMode == uImage.E_SubtractMode.off)  //AddFeat:Temp.Palettes
                {
                    max = g_AbsMaxC;
                    min = g_AbsMinC;
                }
                else
                {
                    if (pTmcUi.g_FLoaded && pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(pTmcUi.E_TmcUiTab.testResults))  //Rev7.6.2:Show nhom, D, and H
                    {
                        max = g_McResultsMaxC;
                        min = g_McResultsMinC;
                    }
                    else
                    {
                        max = g_SubMaxC;
                        min = g_SubMinC;
                    }
                }
                // Maps the metric pair to LUT entries: raw display multiplies by the resolution,
                // and temperature mode also adds the g_16Bit0 offset. Example: 20..35 with
                // resolution 100 and offset 10000 gives entries 12000..13500. A product outside
                // 0..65535 makes Convert.ToUInt16 throw, and the catch leaves the LUT unchanged.
                if (uCal.g_RawDataDisplayOn)
                {
                    createPalette(Convert.ToUInt16(min * uCal.g_16BitResolution), Convert.ToUInt16(max * uCal.g_16BitResolution));
                }
                else
                {
                    createPalette(Convert.ToUInt16(min * uCal.g_16BitResolution + uCal.g_16Bit0), Convert.ToUInt16(max * uCal.g_16BitResolution + uCal.g_16Bit0));
                }
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Copies the active live pair into its default pair, chosen with the same three-way test.
        /// SaveINI later writes the defaults and UpdateDefaultMaxMinLabels shows them.
        /// </summary>
        public static void Set_SetSliderDefaults()
        {
            try
            {
                if (uImage.g_SubMode == uImage.E_SubtractMode.off)   //AddFeat:Temp.Palettes
                {
                    g_AbsMaxDefaultC = g_AbsMaxC;
                    g_AbsMinDefaultC = g_AbsMinC;
                }
                else
                {
                    if (pTmcUi.g_FLoaded && pTmcUi.g_Form.ItabTmc_SelectedIndex == Convert.ToInt32(pTmcUi.E_TmcUiTab.testResults))  //Rev7.6.2:Show nhom, D, and H
                    {
                        g_McResultsMaxDefaultC = g_McResultsMaxC;
                        g_McResultsMinDefaultC = g_McResultsMinC;
                    }
                    else
                    {
                        g_SubMaxDefaultC = g_SubMaxC;
                        g_SubMinDefaultC = g_SubMinC;
                    }
                }
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        // ------- INI HANDLING ----------------------------------------------------------------------



        public static void SetIni_UPalette(bool updateNonImageSub_ = true)
        {
            // Reapplies the stored palette type with a forced redraw. Unless updateNonImageSub_ is
            // false, it also pushes the three scaling flags to their check boxes; the flag values
            // themselves are not changed.
            SetIni_PaletteType(g_PalType, true, true);
            if (updateNonImageSub_)
            {
                SetIni_AutoScaleEach(g_AutoScaleEach);  //Rev4.4:Auto Scale Each
                SetIni_ScaleToRegion(g_ScaleToRegion);  //Rev4.4:Auto Scale Each
                SetIni_MoveTogether(g_MoveTogether);   //Rev4.4:Move Together
            }
        }


        /// <summary>
        /// Changes g_PalType and syncs the radio buttons and the bar. Only the bar is redrawn here;
        /// the display LUT follows on the next createPalette call, such as from
        /// DrawCurrentSliderPositions.
        /// </summary>
        public static void SetIni_PaletteType(E_PaletteType newPal_, bool forcePalRedraw_, bool drawPalBarIfPalChange_)
        {
            E_PaletteType oldPal = E_PaletteType.gray;

            try
            {
                // Guard against temp palettes in subracted mode
                if (uImage.g_SubMode == uImage.E_SubtractMode.on)    //AddFeat:Temp.Palettes
                {
                    if (newPal_ == E_PaletteType.gray)
                    {
                        uUtility.ShowInfoMessage("The grayscale palette cannot be selected when image subtraction is activated.", "Color Palette Selection");
                        return;
                    }
                    if (newPal_ == E_PaletteType.temperature)
                    {
                        uUtility.ShowInfoMessage("The temperature palette cannot be selected when image subtraction is activated.", "Color Palette Selection");
                        return;
                    }
                }

                // Check and set palette radio buttons
                oldPal = g_PalType;
                g_PalType = newPal_;
                // All three buttons are cleared first so exactly one is checked afterwards.
                uMain.VUi.IbtnGray_Checked = false;
                uMain.VUi.IbtnTemperature_Checked = false;
                uMain.VUi.IbtnSpectrum_Checked = false;
                switch (newPal_)
                {
                    case E_PaletteType.spectrum:
                        uMain.VUi.IbtnSpectrum_Checked = true;
                        break;
                    case E_PaletteType.temperature:
                        uMain.VUi.IbtnTemperature_Checked = true;
                        break;
                    case E_PaletteType.gray:
                        uMain.VUi.IbtnGray_Checked = true;
                        break;
                }

                // Redraw palette bar/levels
                if (forcePalRedraw_)	// redraw regardless
                {
                    DrawPaletteBar();
                    Draw3DPalette();	// update 3d if it's open
                }
                else if (newPal_ != oldPal)
                {
                    if (drawPalBarIfPalChange_)	// redraw only if palette is new
                    {
                        DrawPaletteBar();
                        Draw3DPalette();	// update 3d if it's open
                    }
                }
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }



        /// <summary>
        /// Stores the flag and mirrors it in the check box; nothing is rescaled here.
        /// </summary>
        public static void SetIni_AutoScaleEach(bool newVal_)   //Rev4.4:Auto Scale Each
        {
            try
            {
                g_AutoScaleEach = newVal_;
                uMain.VUi.IchkAutoScaleEach_Checked = g_AutoScaleEach;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }


        /// <summary>
        /// g_ScaleToRegion is read by both auto-scale calculations, which also need a selected
        /// region (uGraphics.g_RegSelected above -1) before they restrict anything.
        /// </summary>
        public static void SetIni_ScaleToRegion(bool newVal_)   //Rev4.4:Auto Scale Each
        {
            try
            {
                g_ScaleToRegion = newVal_;
                uMain.VUi.IchkScaleToRegion_Checked = g_ScaleToRegion;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }


        /// <summary>
        /// Stores the flag and mirrors it in the check box; no slider is moved here.
        /// </summary>
        public static void SetIni_MoveTogether(bool newMoveTogether_)   //Rev4.4:Move Together
        {
            try
            {
                g_MoveTogether = newMoveTogether_;
                uMain.VUi.IchkMoveTogether_Checked = newMoveTogether_;
            }
            catch (Exception exc)
            {
                exc.ProcessException(true);
            }
        }


        /// <summary>
        /// Writes the palette type, the three flags and the six default values to the Palette
        /// section of filename_. Live slider values are not saved, so Set_SetSliderDefaults must
        /// run first for the current pair to be persisted.
        /// </summary>
        public static void SaveINI(String filename_)
        {
            try
            {
                // The type is written as its integer, the flags as bool.ToString() text and the
                // doubles with ToString() in the current culture.
                WritePrivateProfileString("Palette", "Palette", ((int)g_PalType).ToString("d"), filename_);
                WritePrivateProfileString("Palette", "AutoScaleEach", g_AutoScaleEach.ToString(), filename_);  //Rev4.4:Auto Scale Each
                WritePrivateProfileString("Palette", "ScaleToRegion", g_ScaleToRegion.ToString(), filename_);  //Rev4.4:Auto Scale Each
                WritePrivateProfileString("Palette", "MoveTogether", g_MoveTogether.ToString(), filename_);  //Rev4.4:Move Together
                WritePrivateProfileString("Palette", "AbsMaxDefault", g_AbsMaxDefaultC.ToString(), filename_);
                WritePrivateProfileString("Palette", "AbsMinDefault", g_AbsMinDefaultC.ToString(), filename_);
                WritePrivateProfileString("Palette", "SubMaxDefault", g_SubMaxDefaultC.ToString(), filename_);
                WritePrivateProfileString("Palette", "SubMinDefault", g_SubMinDefaultC.ToString(), filename_);
                WritePrivateProfileString("Palette", "TmcResultsMaxDefault", g_McResultsMaxDefaultC.ToString(), filename_);   //Rev7.6.2:Show nhom, D, and H
                WritePrivateProfileString("Palette", "TmcResultsMinDefault", g_McResultsMinDefaultC.ToString(), filename_);   //Rev7.6.2:Show nhom, D, and H
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
            return;
        }


        /// <summary>
        /// Reads the Palette section back, checking each value through the uUtility helpers against
        /// a range with a fallback. Each live pair is set to its default, so a session starts at
        /// the saved defaults; the UI is not touched here.
        /// </summary>
        public static void LoadINI(String filename_)
        {
            System.Text.StringBuilder RetVal = null;
            int length = 0;

            try
            {
                // One 50-character buffer is reused for every key, and each read's returned length
                // is passed with it to uINI.FormatReturnedString.
                RetVal = new System.Text.StringBuilder(50);
                length = Convert.ToInt32(GetPrivateProfileString("Palette", "Palette", "", RetVal, 50, filename_));
                // The palette type is limited to the enum's 0..2, with spectrum as the fallback.
                g_PalType = (E_PaletteType)uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, length), "Palette: Color", Convert.ToInt32(E_PaletteType.gray), Convert.ToInt32(E_PaletteType.spectrum), Convert.ToInt32(E_PaletteType.spectrum), true, true); //AddFeat:Temp.Palettes
                length = Convert.ToInt32(GetPrivateProfileString("Palette", "AutoScaleEach", "", RetVal, 50, filename_));  //Rev4.4:Auto Scale Each
                g_AutoScaleEach = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, length), "Palette: Auto Scale Each", AUTO_SCALE_EACH_DEFAULT, true, true);  //Rev4.4:Auto Scale Each
                length = Convert.ToInt32(GetPrivateProfileString("Palette", "ScaleToRegion", "", RetVal, 50, filename_));  //Rev4.4:Auto Scale Each
                g_ScaleToRegion = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, length), "Palette: Scale to Region", SCALE_TO_REGION_DEFAULT, true, true);  //Rev4.4:Auto Scale Each
                length = Convert.ToInt32(GetPrivateProfileString("Palette", "MoveTogether", "", RetVal, 50, filename_));  //Rev4.4:Move Together
                g_MoveTogether = uUtility.CheckBoolean(uINI.FormatReturnedString(RetVal, length), "Palette: Move Together", MOVE_TOGETHER_DEFAULT, true, true);  //Rev4.4:Move Together
                length = Convert.ToInt32(GetPrivateProfileString("Palette", "AbsMaxDefault", "", RetVal, 50, filename_));
                // Absolute defaults are limited to the camera range and fall back to its max or
                // min; the subtracted and results defaults below use the 16-bit temperature span
                // instead.
                g_AbsMaxDefaultC = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, length), "Palette: Absolute Max",
                                                        uCal.g_CameraRangeMinC, uCal.g_CameraRangeMaxC, uCal.g_CameraRangeMaxC, true, true);
                // The live value is set right after its default so both start equal.
                g_AbsMaxC = g_AbsMaxDefaultC;
                length = Convert.ToInt32(GetPrivateProfileString("Palette", "AbsMinDefault", "", RetVal, 50, filename_));
                g_AbsMinDefaultC = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, length), "Palette: Absolute Min",
                                                        uCal.g_CameraRangeMinC, uCal.g_CameraRangeMaxC, uCal.g_CameraRangeMinC, true, true);
                g_AbsMinC = g_AbsMinDefaultC;
                length = Convert.ToInt32(GetPrivateProfileString("Palette", "SubMaxDefault", "", RetVal, 50, filename_));
                g_SubMaxDefaultC = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, length), "Palette: Subtracted Max",
                                                        uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMaxTempC, true, true);
                g_SubMaxC = g_SubMaxDefaultC;
                length = Convert.ToInt32(GetPrivateProfileString("Palette", "SubMinDefault", "", RetVal, 50, filename_));
                g_SubMinDefaultC = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, length), "Palette: Subtracted Min",
                                                        uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMinTempC, true, true);
                g_SubMinC = g_SubMinDefaultC;
                length = Convert.ToInt32(GetPrivateProfileString("Palette", "TmcResultsMaxDefault", "", RetVal, 50, filename_));   //Rev7.6.2:Show nhom, D, and H
                g_McResultsMaxDefaultC = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, length), "Palette: Model Comparison Results Max",
                                                        uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMaxTempC, true, true);
                g_McResultsMaxC = g_McResultsMaxDefaultC;
                length = Convert.ToInt32(GetPrivateProfileString("Palette", "TmcResultsMinDefault", "", RetVal, 50, filename_));
                g_McResultsMinDefaultC = uUtility.CheckDouble(uINI.FormatReturnedString(RetVal, length), "Palette: Model Comparison Results Min",
                                                        uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMinTempC, true, true);
                g_McResultsMinC = g_McResultsMinDefaultC;
            }
            catch(Exception exc)
            {
                exc.ProcessException(true);
            }
            return;
        }
    }
}
