using System;
using System.Windows.Forms;
using System.Text;
using System.Runtime.InteropServices;
using Matrox.MatroxImagingLibrary;
using Ixromex.npLitUi;
using Ixromex.npLitPhase;
using Ixromex.nvLitOverlayPal;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.npException;
using Ixromex.nuPalette;
using Ixromex.nuCal;

namespace Ixromex.npLitOverlayPal
{
    static class pLitOverlayPal
    {
        /// <summary>
        /// This is the smallest gap allowed between slider max and min. When the two meet or cross,
        /// the clamping code pulls one of them this far from the other.
        /// </summary>
        private const double MIN_DELTA = 0.01;

        //MIL statistics values used by the auto scale
        private const long STAT_CONTEXT_TYPE = 16L;
        /// <summary>
        /// These are raw MIL constant values for the statistics context, the result buffer and the
        /// max/min controls and results, used in place of the named MIL constants.
        /// </summary>
        private const long STAT_RESULT_TYPE = 281474976710656L;
        private const long STAT_MAX_CONTROL = 2503L;
        private const long STAT_MIN_CONTROL = 2502L;
        private const long STAT_MAX_RESULT = 343597386183L;
        private const long STAT_MIN_RESULT = 343597386182L;

        private const bool SCALE_EACH_IMAGE_DEFAULT = false; //Most people will leave this set to false b/c they will want continuous motion pictures.  If they set true then they will see artifacts in the images that that are the result of the automatic gain.  Use this for demonstration purposes only.
        /// <summary>
        /// Together with SCALE_EACH_IMAGE_DEFAULT, this flag controls whether the autoscale is
        /// repeated on every frame; it is saved under ScaleEachImage.
        /// </summary>
        public static bool g_AutoScaleEach; //flag used to repeat the autoscale for all frames

        //Settings and Saved Information
        public static double g_SliderMinK; //minimum value for slider
        public static double g_SliderMaxK; //maximum value for slider
        public static double g_DefaultSliderMinK;
        public static double g_DefaultSliderMaxK;

        //Window Size and Position
        public static int g_WindowTop;
        public static int g_WindowLeft;

        //Code Variables
        public static vLitOverlayPal g_Form;
        public static bool g_FLoaded;
        /// <summary>
        /// Invariant kept by checkAndExpandSliderScaleRange: ScaleRangeMinK &lt;= SliderMinK and
        /// SliderMaxK &lt;= ScaleRangeMaxK, so both sliders always fall on the drawn scale.
        /// </summary>
        public static double g_SliderScaleRangeMaxK; //value at the end of the palette scale that can be set by the user to set the top limit for setting slider values
        public static double g_SliderScaleRangeMinK; //value at the end of the palette scale that can be set by the user to set the bottom limit for setting slider values

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        public static void Showform(Form owner_)
	    {
            try
            {
                if (g_FLoaded == false)
                {
                    if (g_Form == null) { g_Form = new vLitOverlayPal(); }
                    if (g_Form.IsDisposed == true) { g_Form = new vLitOverlayPal(); }
                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Force slider scale limits to be outside of the slider maximum and minimum values.
        /// </summary>
        ///  <returns> True if the slider scale range needed to be change (meaning that screen graphics need updated) or False if the slider scale range did not need to be changed.</returns>
        private static bool checkAndExpandSliderScaleRange()
        {
            bool result1_ = false;
            bool result2_ = false;

            try
            {
                // The scale only ever grows here and never shrinks; shrinking it is left to
                // ZoomInSliderRange.
                if (g_SliderMaxK > g_SliderScaleRangeMaxK) { g_SliderScaleRangeMaxK = g_SliderMaxK; result1_ = true; }
                if (g_SliderMinK < g_SliderScaleRangeMinK) { g_SliderScaleRangeMinK = g_SliderMinK; result2_ = true; }

                //if min or max has changed then return true to indicate that the screen graphics need to be updated
                return result1_ || result2_;
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            return false;
        }
        public static void DrawCurrentSliderPositions()
        {
            //Use the current slider values to move both the sliders and update the palette scale.
            drawSliderPositions(g_SliderMinK, g_SliderMaxK);
        }
        private static void drawSliderPositions(double sliderMinK_, double sliderMaxK_)
        {
            try
            {
                if (!g_FLoaded) {  return; }

                // The form receives both slider positions before the palette scale is drawn
                // between them.
                g_Form.IMoveSliderHiValue(sliderMaxK_);
                g_Form.IMoveSliderLowValue(sliderMinK_);
                g_Form.IDrawPaletteScale(sliderMinK_, sliderMaxK_);
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void CheckAndAssignSliderMinMaxValues(double sliderMinK_, double sliderMaxK_, uPalette.E_Slider activeSlider_, bool limitToSliderRange_, bool createOverlay_)
        {
            double maxTemp_ = 0;
            double minTemp_ = 0;

            try
            {
                maxTemp_ = sliderMaxK_;
                minTemp_ = sliderMinK_;

                // The full calibrated range is applied first, and the user-set scale range can
                // narrow it further. If the scale range extends outside the calibration limits,
                // the slider range check can push a value back outside them.
                limitToFullRange(ref minTemp_, ref maxTemp_, activeSlider_);
                if (limitToSliderRange_)
                {
                    limitToSliderRange(ref minTemp_, ref maxTemp_, activeSlider_);
                }
                assignSliderMaxMinValues(minTemp_, maxTemp_, createOverlay_);
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        private static void limitToFullRange(ref double min_, ref double max_, uPalette.E_Slider activeSlider_)
        {
            double maxTemp_ = 0;  //The maximum temperature limit, the sliders won't be allowed to cross this.
            double minTemp_ = 0;  //The minimum temperature limit, the sliders won't be allowed to cross this.

            try
            {
                maxTemp_ = uCal.g_16BitMaxTempC;
                minTemp_ = uCal.g_16BitMinTempC;

                //check that max and min values are within the full range
                if (max_ > maxTemp_) { max_ = maxTemp_; }
                else if (max_ < minTemp_) { max_ = minTemp_; }

                if (min_ > maxTemp_) { min_ = maxTemp_; }
                else if (min_ < minTemp_) { min_ = minTemp_; }

                // The exact equality tests rely on the earlier clamping having assigned the limit
                // itself. Example with limits of -20 and 150: max 150 and min 150 gives min
                // 149.99. Otherwise the slider that is not being moved keeps its value and the
                // active one is moved.
                if (max_ <= (min_ + MIN_DELTA)) //if the slider max is less than the slider min then set a new value for the max or min
                {
                    if (max_ == maxTemp_)
                    {
                        // A value already pinned at the top or bottom limit cannot move outward,
                        // so the other one is moved instead, which keeps both values inside the
                        // range.
                        min_ = max_ - MIN_DELTA;
                    }
                    else if (min_ == minTemp_)
                    {
                        max_ = min_ + MIN_DELTA;
                    }
                    else if (activeSlider_ == uPalette.E_Slider.max)
                    {
                        max_ = min_ + MIN_DELTA;
                    }
                    else
                    {
                        min_ = max_ - MIN_DELTA;
                    }
                }
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        private static void limitToSliderRange(ref double sliderMin_, ref double sliderMax_, uPalette.E_Slider activeSlider_)
        {
                try
                {
                //check that max and min values are between the sliderscale range values
                if (sliderMax_ > g_SliderScaleRangeMaxK ) { sliderMax_ = g_SliderScaleRangeMaxK; }
                else if (sliderMax_ < g_SliderScaleRangeMinK) { sliderMax_ = g_SliderScaleRangeMinK; }

                if (sliderMin_ > g_SliderScaleRangeMaxK) { sliderMin_ = g_SliderScaleRangeMaxK; }
                else if (sliderMin_ < g_SliderScaleRangeMinK) { sliderMin_ = g_SliderScaleRangeMinK; }

                // This follows the same rule as limitToFullRange, but the bounds are the user
                // scale range instead of the calibration limits.
                if (sliderMax_ <= (sliderMin_ + MIN_DELTA)) //if the slider max is less than the slider min then set a new value for the max or min
                {
                    if (sliderMax_ == g_SliderScaleRangeMaxK)
                    {
                            sliderMin_ = sliderMax_ - MIN_DELTA ;
                    }
                    else if (sliderMin_ == g_SliderScaleRangeMinK)
                    {
                            sliderMax_ = sliderMin_ + MIN_DELTA;
                    }
                    else if (activeSlider_ == uPalette.E_Slider.max)
                    {
                            sliderMax_ = sliderMin_ + MIN_DELTA;
                    }
                    else
                    {
                            sliderMin_ = sliderMax_ - MIN_DELTA;
                    }
                }
            }
                catch (System.Exception ex)
                {
                    pException.ProcessException(ex, true);
                }
        }
        private static void assignSliderMaxMinValues(double sliderMinK_, double sliderMaxK_, bool createOverlay_)
        {
            try
            {
                // Values are stored to 2 decimal places, matching MIN_DELTA, so a 0.01 gap
                // survives the rounding.
                g_SliderMaxK = Math.Round(sliderMaxK_, 2);
                g_SliderMinK = Math.Round(sliderMinK_, 2);

                // The overlay is marked dirty on every call, even when createOverlay_ is false, so
                // a later redraw rebuilds it.
                pLitUi.g_ThermAvgOverlayNeedsUpdated = true;

                // Overlays are rebuilt only when an image exists in every bin and no test is
                // running.
                if (createOverlay_ == true && pLitUi.g_ImageInEachBin == true && pLitUi.g_TestInProgress == false)
                {
                    if (pLitUi.g_FLoaded == true && pLitUi.g_OverlayShow == true)
                    {
                        pLitUi.g_Form.CreateLitMergeOverlay(false);
                    }
                    if (pLitPhase.g_FLoaded == true && pLitPhase.g_OverlayShow == true)
                    {
                        pLitPhase.g_Form.CreatePhaseMergeOverlay(false);
                    }
                }
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void ZoomInSliderRange()
        {
            double maxTemp_ = 0;
            double minTemp_ = 0;
            double padding_ = 0;

            try
            {
                //set the scale range from min and max values
                maxTemp_ = g_SliderMaxK;
                minTemp_ = g_SliderMinK;
                // Each side is padded by a quarter of the span. Example: min 20 and max 30 become
                // 17.5 and 32.5. Math.Round rounds to even, so 2.25 becomes 2.2. If the span is
                // under 1.6 the padding becomes 0.4, so a zero-width range still yields a 0.8-wide
                // scale.
                padding_ = Math.Abs((maxTemp_ - minTemp_) / 4d); //padding_ around the original scale

                    //round to 1 decimal place for display purposes but create a 0.4 degree C buffer so that the zoomed scale is always guaranteed to show the original scale
                    padding_ = Math.Round(padding_, 1);  //round to 1 decimal place
                    if (padding_ < 0.4) { padding_ = 0.4; }

                maxTemp_ = maxTemp_ + padding_;
                minTemp_ = minTemp_ - padding_;

                // Passing max as the active slider means a collapsed range is widened by raising
                // the max. Because the result is clamped to the calibration limits, the zoomed
                // scale can be narrower than the padding alone would give.
                limitToFullRange(ref minTemp_, ref maxTemp_, uPalette.E_Slider.max);

                g_SliderScaleRangeMaxK = maxTemp_;
                g_SliderScaleRangeMinK = minTemp_;
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        public static void ZoomOutSliderRange()
        {
            try
            {
                g_SliderScaleRangeMaxK = uCal.g_16BitMaxTempC;
                g_SliderScaleRangeMinK = uCal.g_16BitMinTempC;
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        public static void AutoScale(bool createOverlay_)
        {
            try
            {
                calcAutoScaleSliderMaxMinValues(createOverlay_);
                // The zoom must run after the new slider values are assigned, because it reads
                // g_SliderMaxK and g_SliderMinK.
                ZoomInSliderRange();  //Adjust the scale range so it will be zoomed in to the autoscale values.
                //Draw the scale around the new autoscale values.
                if (g_FLoaded)
                {
                    g_Form.IDrawSliderScale(g_SliderScaleRangeMinK, g_SliderScaleRangeMaxK);
                    DrawCurrentSliderPositions();
                }

            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        private static void calcAutoScaleSliderMaxMinValues(bool createOverlay_)
        {
            MIL_ID statContext_ = MIL.M_NULL;
            MIL_ID statResult_ = MIL.M_NULL;
            double maxOut_ = 0;
            double minOut_ = 0;
            double maxTemp__ = 0;
            double minTemp__ = 0;
            double delta_ = 0;

            try
            {
                //Min/Max of the averaged thermal image
                MIL.MimAlloc(uMil.g_milSystem, STAT_CONTEXT_TYPE, MIL.M_DEFAULT, ref statContext_);
                MIL.MimControl(statContext_, STAT_MAX_CONTROL, MIL.M_ENABLE);
                MIL.MimControl(statContext_, STAT_MIN_CONTROL, MIL.M_ENABLE);
                MIL.MimAllocResult(uMil.g_milSystem, MIL.M_DEFAULT, STAT_RESULT_TYPE, ref statResult_);
                MIL.MimStatCalculate(statContext_, pLitUi.g_milThermAvgU16, statResult_, MIL.M_DEFAULT);
                MIL.MimGetResult(statResult_, STAT_MAX_RESULT, ref maxOut_);
                MIL.MimGetResult(statResult_, STAT_MIN_RESULT, ref minOut_);

                // This converts raw 16-bit counts to temperature using the calibration offset and
                // resolution. Example: with offset 1000 and resolution 100, a count of 3500 gives
                // 25.
                maxTemp__ = (maxOut_ - uCal.g_16Bit0) / uCal.g_16BitResolution;
                minTemp__ = (minOut_ - uCal.g_16Bit0) / uCal.g_16BitResolution;
                // The padding is a tenth of the span, with a floor of 0.1. Example: 20 to 30
                // becomes 19 to 31. A flat image at 25 becomes 24.9 to 25.1.
                delta_ = (maxTemp__ - minTemp__) / 10;
                if (delta_ < 0.1) { delta_ = 0.1; }  //cause the autoscale to be at least 0.1C delta
                maxTemp__ = maxTemp__ + delta_;   //add some padding around the color levels
                minTemp__ = minTemp__ - delta_;   //add some padding around the color levels
                limitToFullRange(ref minTemp__, ref maxTemp__, uPalette.E_Slider.max);
                assignSliderMaxMinValues(minTemp__, maxTemp__, createOverlay_);
            }
                catch (System.Exception ex)
                {
                    pException.ProcessException(ex, true);
                }
            finally
            {
                // The result and context are freed even when an exception is thrown. The M_NULL
                // checks skip any allocation that never happened.
                if (statResult_ != MIL.M_NULL) { MIL.MimFree(statResult_); }
                if (statContext_ != MIL.M_NULL) { MIL.MimFree(statContext_); }
            }
        }


        public static void SetIni_vLitOverlay()
        {
            // Passing max as the active slider means that if the saved values collide, the max is
            // the one adjusted.
            SetIni_PalMinMax(pLitOverlayPal.g_SliderMinK, pLitOverlayPal.g_SliderMaxK, uPalette.E_Slider.max); //this will draw the sliders and create the overlay bitmap
            SetIni_AutoScaleEach(g_AutoScaleEach); //this sets the GUI
        }
        public static void SetIni_AutoScaleEach(bool newAutoScale_)
        {
            try
            {
                g_AutoScaleEach = newAutoScale_;
                if (g_FLoaded)
                {
                    g_Form.IchkAutoScaleEach_Checked = g_AutoScaleEach;
                }
            }
            catch (System.Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        public static void SetIni_PalMinMax(double sliderMinK_, double sliderMaxK_, uPalette.E_Slider activeSlider_)
        {
            // The values are clamped only to the calibration range, not to the scale range, so
            // saved slider values are kept and the scale expands to fit them instead.
            CheckAndAssignSliderMinMaxValues(sliderMinK_, sliderMaxK_, activeSlider_, false, true);  //without this call an auto-scale value will be lost when the program starts
            //Check if the slider max/min values fall within the sliderscale maximum and minimum values.  If either value is outside the slider scale range, then expand the slider scale range so that the slider maximum or minimum values can be set (The Scale maxmin and the Slider maxmin do not have to be the same).
            if(checkAndExpandSliderScaleRange() && g_FLoaded == true) {  g_Form.IDrawSliderScale(g_SliderScaleRangeMinK, g_SliderScaleRangeMaxK); }  
            // This runs unconditionally; drawSliderPositions returns early if the form is not
            // loaded.
            DrawCurrentSliderPositions();
        }

        public static void SaveINI(string filename_)
        {
            try
            {
                //Autoscale Each
                WritePrivateProfileString("LitOverlay", "ScaleEachImage", g_AutoScaleEach.ToString(), filename_);
                //Pal Min, Max
                WritePrivateProfileString("LitOverlay", "SliderMin", g_SliderMinK.ToString(), filename_);
                WritePrivateProfileString("LitOverlay", "SliderMax", g_SliderMaxK.ToString(), filename_);

                //Window Size and Position
                WritePrivateProfileString("LitOverlay", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("LitOverlay", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        public static void LoadINI(string filename_, bool loadWindowPos_)
        {
            StringBuilder returnedString_ = null;
            int returnedStringLength_ = 0;

            try
            {
                returnedString_ = new StringBuilder(50);

                //Auto Scale Each
                returnedStringLength_ = Convert.ToInt32(GetPrivateProfileString("LitOverlay", "ScaleEachImage", "", returnedString_, 50, filename_));
                g_AutoScaleEach = uUtility.CheckBoolean(uINI.FormatReturnedString(returnedString_, returnedStringLength_), "Lock-in Thermal Overlay: Scale Each Image", false, true, true);

                //Pal Min, Max
                returnedStringLength_ = Convert.ToInt32(GetPrivateProfileString("LitOverlay", "SliderMin", "", returnedString_, 50, filename_));
                // Each value is checked against the calibration range on load. A bad min falls
                // back to the lower limit and a bad max to the upper limit. A min above the max is
                // not corrected here; SetIni_PalMinMax corrects it later.
                g_SliderMinK = uUtility.CheckDouble(uINI.FormatReturnedString(returnedString_, returnedStringLength_), "Lock-in Thermal Overlay: Palette Minimum", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMinTempC, true, true);
                returnedStringLength_ = Convert.ToInt32(GetPrivateProfileString("LitOverlay", "SliderMax", "", returnedString_, 50, filename_));
                g_SliderMaxK = uUtility.CheckDouble(uINI.FormatReturnedString(returnedString_, returnedStringLength_), "Lock-in Thermal Overlay: Palette Maximum", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMaxTempC, true, true);

                if (loadWindowPos_)
                {
                    //Window Pos
                    returnedStringLength_ = Convert.ToInt32(GetPrivateProfileString("LitOverlay", "WindowTop", "", returnedString_, 50, filename_));
                    g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString_, returnedStringLength_), "Lock-in Thermal Overlay: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                    returnedStringLength_ = Convert.ToInt32(GetPrivateProfileString("LitOverlay", "WindowLeft", "", returnedString_, 50, filename_));
                    g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(returnedString_, returnedStringLength_), "Lock-in Thermal Overlay: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
