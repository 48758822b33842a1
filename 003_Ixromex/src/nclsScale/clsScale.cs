using System;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.npException;
namespace Ixromex.nclsScale
{
	/// <summary>
	/// Keeps the scale range and the last high and low slider values. Every pixel conversion here
	/// uses the same mapping, value per pixel = (RangeMax - RangeMin) / (Height - 1 - 2 *
	/// SCALE_VERT_BORDERS), with Y growing downward and values growing upward.
	/// </summary>
	internal sealed class clsScale
	{

		// Visually the scale has a border at both the top and bottom of the
		// range. They are shown as blank areas. We use this caclulated
		// constant to determine the range of the scale between the borders.
		public const int SCALE_VERT_BORDERS = 10;

		// Private variables to hold the range values
		private bool p_RangeInitialized;
		private double p_SliderLowVal;
		private double p_SliderHiVal;
		private double p_RangeMin;
		private double p_RangeMax;
        private int p_NumDecPts;		// Number of decimal points to display

        static clsScale()
		{
		}
		~clsScale()
		{
		}

		/// <summary>
		/// The values are not checked. Equal ends make the value per pixel 0, and reversed ends
		/// make it negative. Nothing in this class checks RangeInitialized, so a range should be
		/// set before drawing or converting positions.
		/// </summary>
		public void SetRange(double rangeMin_, double rangeMax_)
		{
			try {
				p_RangeMin = rangeMin_;
				p_RangeMax = rangeMax_;
				p_RangeInitialized = true;
			}
			catch (Exception e) {
                pException.ProcessException(e, true);
				
			}
		}

        public void DrawScale(PictureBox scalePicBox_, int numDecPts_, bool minorTicks_, int numMinTicks, bool vertAxis_)
        {
            Bitmap scaleBitmap = null;
            Graphics scaleCanvas = null;
            SolidBrush whiteBrush = null;
            FontFamily markerFontFamily = null;
            Font markerFont = null;
            Pen blackPen = null;
            int containerHgt = 0;
            double totalHgt = 0;
            double availHgt = 0;
            double ptGap = 0;
            bool minValIsLabel = false;
            bool maxValIsLabel = false;
            double labelGap = 0;
            double botLabelVal = 0;
            double topLabelVal = 0;
            string sLabel = "";
            int markerLocX = 0;
            double botLabelLoc = 0;
            int numLabels = 0;
            double labelVal = 0;
            double markerLocY = 0;
            int oriX = 0;
            int tickY = 0;
            int iTick = 0;

            try
            {
                containerHgt = scalePicBox_.Height;

                int containerWidth = scalePicBox_.Width;

                // default range
                double totalRange = p_RangeMax - p_RangeMin;
                // This must be stored before the calcScaleRangeAttributes calls below, because
                // that method reads p_NumDecPts to scale the range ends.
                p_NumDecPts = numDecPts_;

                // totalHgt is the pixel span between the two borders, and availHgt is range value
                // per pixel. Example: a Height of 121 gives 121 - 1 - 20 = 100 px, and a range of
                // 0 to 50 then gives 0.5 per pixel. CalcScaleValueAtContainerLocY and
                // calcContainerLocYofScaleValue repeat this formula and must stay in step with it.
                totalHgt = containerHgt - 1 - (SCALE_VERT_BORDERS * 2);
                availHgt = totalRange / totalHgt;
                whiteBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                markerFontFamily = new FontFamily("Microsoft Sans Serif");
                markerFont = new Font(markerFontFamily, 8.25f, FontStyle.Regular);
                blackPen = new Pen(Brushes.Black);

                // Picks the step bucket from the span rounded to one decimal. A zero or negative
                // span falls into the 0.1 bucket. A span above 2000 matches no bucket, so
                // numLabels stays 0 and only the axis line is drawn.
                double indivRange = Math.Round(totalRange, 1);

                if (indivRange <= 0.1)
                {
                    calcScaleRangeAttributes(0.1, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 0.2)
                {
                    calcScaleRangeAttributes(0.2, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 0.5)
                {
                    calcScaleRangeAttributes(0.5, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 1.0)
                {
                    calcScaleRangeAttributes(1, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 2)
                {
                    calcScaleRangeAttributes(2, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 5)
                {
                    calcScaleRangeAttributes(5, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 10)
                {
                    calcScaleRangeAttributes(10, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 20)
                {
                    calcScaleRangeAttributes(20, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 50)
                {
                    calcScaleRangeAttributes(50, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 100)
                {
                    calcScaleRangeAttributes(100, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 200)
                {
                    calcScaleRangeAttributes(200, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 500)
                {
                    calcScaleRangeAttributes(500, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 1000)
                {
                    calcScaleRangeAttributes(1000, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }
                else if (indivRange <= 2000)
                {
                    calcScaleRangeAttributes(2000, ref numLabels, ref minValIsLabel, ref maxValIsLabel, ref botLabelVal, ref topLabelVal);
                }

                // A width or height of zero makes the Bitmap constructor throw. The exception goes
                // to ProcessException and the old image stays.
                scaleBitmap = new Bitmap(containerWidth, containerHgt);
                scaleCanvas = Graphics.FromImage(scaleBitmap);
                scaleCanvas.Clear(scalePicBox_.BackColor);

                // Draw a vertical black line along the left edge of the scale.
                if (vertAxis_)
                {
                    scaleCanvas.DrawLine(blackPen, new Point(0, SCALE_VERT_BORDERS), new Point(0, containerHgt - SCALE_VERT_BORDERS - 1));
                }

                // Now add labels
                if (numLabels > 1)
                {
                    // With one label, labelGap and ptGap stay 0 and only the label at botLabelVal
                    // is drawn.
                    labelGap = (topLabelVal - botLabelVal) / (numLabels - 1);
                }

                if (numLabels > 1)
                {
                    // Pixels between adjacent labels. In the 0 to 50 example this is 5 / 0.5 = 10
                    // px.
                    ptGap = labelGap / availHgt;		// Find gap between tick marks
                }

                // Place evenly spaced marks on the scale and give it a numeric value:
                for (iTick = 0; iTick < numLabels; iTick++)
                {
                    // When the minimum is itself a label, botLabelLoc stays 0 and the first label
                    // sits on the bottom border. Otherwise it is the pixel offset from the minimum
                    // up to the first label.
                    if (!minValIsLabel)
                    {
                        botLabelLoc = (botLabelVal - p_RangeMin) / availHgt;
                    }

                    // This Y is used as the top of the label text. Subtracting 5.5 px lifts the
                    // 8.25 pt text so it sits roughly level with its tick.
                    markerLocX = System.Convert.ToInt32(Math.Round(containerHgt - 1 - SCALE_VERT_BORDERS - (iTick * ptGap) - botLabelLoc - 4.5 - 1));
                    // This equals botLabelVal + iTick * labelGap, because ptGap * availHgt is
                    // labelGap.
                    labelVal = botLabelVal + (iTick * ptGap * availHgt);

                    // sLabel is only set for 0, 1 or 2 decimals. Other counts leave it at its
                    // initial value.
                    switch (numDecPts_)
                    {
                        case 0:
                            sLabel = string.Format("{0:0}", labelVal);
                            break;
                        case 1:
                            sLabel = string.Format("{0:0.0}", labelVal);
                            break;
                        case 2:
                            sLabel = string.Format("{0:0.00}", labelVal);
                            break;
                    }

                    scaleCanvas.DrawString(sLabel, markerFont, whiteBrush, new Point(8, markerLocX));
                    //
                    // Place the marker on the scale.
                    //
                    markerLocY = containerHgt - 1 - SCALE_VERT_BORDERS - (iTick * ptGap) - botLabelLoc + (0);

                    oriX = System.Convert.ToInt32(Math.Round(markerLocY));
                    // Draw major ticks for labels in black
                    scaleCanvas.DrawLine(blackPen, new Point(0, oriX), new Point(4, oriX));


                    //Add minor ticks
                    if (minorTicks_)
                    {
                        // Ticks below a label are drawn only under the bottom label and are
                        // skipped past the bottom border. Ticks above every label, including the
                        // top one, are clipped at the top border.
                        if (iTick == 0)
                        {
                            // draw minor tick below bottom label
                            for (int minTick = 1; minTick <= numMinTicks; minTick++)
                            {
                                // Minor ticks split ptGap into numMinTicks + 1 parts. Example: a
                                // ptGap of 10 with 4 minor ticks puts them 2 px apart.
                                tickY = Convert.ToInt32(Math.Round((markerLocY + (minTick * ((double)ptGap / ((double)numMinTicks + 1))))));
                                //// If the y value of the tick is above the lengh of the scale, dont draw the tick.
                                if (tickY <= containerHgt - 1 - SCALE_VERT_BORDERS)
                                {
                                    // This only matches when numMinTicks is odd. For example, 3
                                    // ticks gives minTick 2, while with an even count no tick is
                                    // lengthened.
                                    if (minTick == (((double)numMinTicks + 1) / 2))
                                    {
                                        // make middle tick longer
                                        scaleCanvas.DrawLine(blackPen, new Point(0, tickY), new Point(4, tickY));
                                    }
                                    else
                                    {
                                        scaleCanvas.DrawLine(blackPen, new Point(0, tickY), new Point(2, tickY));
                                    }
                                }
                            }
                        }
                        // always draw minor ticks above label
                        for (int minTick = 1; minTick <= numMinTicks; minTick++)
                        {
                            tickY = Convert.ToInt32(Math.Round((markerLocY - (minTick * ((double)ptGap / ((double)numMinTicks + 1))))));
                            //// If the y value of the tick is below the start of the scale don't draw the tick.
                            if (tickY >= SCALE_VERT_BORDERS)
                            {
                                //// Make the middle tick longer
                                if (minTick == (((double)numMinTicks + 1) / 2))
                                {
                                    scaleCanvas.DrawLine(blackPen, new Point(0, tickY), new Point(4, tickY));
                                }
                                else
                                {
                                    scaleCanvas.DrawLine(blackPen, new Point(0, tickY), new Point(2, tickY));
                                }
                            }
                        }
                    }

                }

                // Add bitmap to picture box.
                if (!(scalePicBox_.Image == null))
                {
                    // Each call makes a new bitmap, so the previous one is disposed before it is
                    // replaced.
                    scalePicBox_.Image.Dispose();
                }

                scalePicBox_.Image = scaleBitmap;
                scalePicBox_.Refresh();

            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
            finally
            {
                //dispose the variables that need to be disposed
                if (blackPen != null)
                {
                    blackPen.Dispose();
                }
                if (markerFont != null)
                {
                    markerFont.Dispose();
                }
                if (markerFontFamily != null)
                {
                    markerFontFamily.Dispose();
                }
                if (whiteBrush != null)
                {
                    whiteBrush.Dispose();
                }
                // scaleBitmap is not disposed here. After assignment the picture box holds and
                // shows it, and the next call disposes it.
                if (scaleCanvas != null)
                {
                    scaleCanvas.Dispose();
                }
            }
        }

        /// <summary>
        /// Sets the label count and the bottom and top label values for the step bucket range_. The
        /// two flags are only ever set to true, so callers must pass them in as false. If an
        /// exception is caught, the outputs keep whatever values they had.
        /// </summary>
        private void calcScaleRangeAttributes(double range_, ref int numLabels_, ref bool minValIsLabel_, ref bool maxValIsLabel_, ref double botLabelVal_, ref double topLabelVal_)
        {
            double scrapInMinVal = 0;
            double scrapInMaxVal = 0;
            double signedGapInMinVal = 0;
            double signedGapInMaxVal = 0;
            double gap = 0;
            double scrap = 0;
            double labelGap = 0;

            try
            {
                // C# % keeps the sign of the left operand, so a negative range end gives a
                // negative remainder, and the "<= 0" branches below handle that case. A decimal
                // count other than 0, 1 or 2 leaves both remainders at 0, so both ends then count
                // as labels.
                switch (p_NumDecPts)
                {
                    case 0:
                        scrapInMinVal = (1 * p_RangeMin) % (range_ * 10);
                        scrapInMaxVal = (1 * p_RangeMax) % (range_ * 10);
                        break;
                    case 1:
                        scrapInMinVal = (10 * p_RangeMin) % (range_ * 10);
                        scrapInMaxVal = (10 * p_RangeMax) % (range_ * 10);
                        break;
                    case 2:
                        scrapInMinVal = (100 * p_RangeMin) % (range_ * 10);
                        scrapInMaxVal = (100 * p_RangeMax) % (range_ * 10);
                        break;
                }

                // The test is for an exact 0.0 remainder, so a scaled end that is off by
                // floating-point error is not treated as a label.
                if (scrapInMinVal == 0)
                {
                    minValIsLabel_ = true;
                }
                if ((scrapInMaxVal == 0))
                {
                    maxValIsLabel_ = true;
                }

                scrap = p_RangeMax - p_RangeMin;


                if (minValIsLabel_ | maxValIsLabel_)
                {
                    labelGap = Math.Round(scrap, 2);		// Divide into ranges of 10 counts in the range
                    // Example with 0 decimals, range 0 to 50 and bucket 50: 0 % 500 is 0, so the
                    // minimum is a label. This gives trunc(10 / 50 * 50) + 1 = 11 labels from 0 to
                    // 50, spaced 5 apart.
                    numLabels_ = System.Convert.ToInt32(Math.Truncate(10 / range_ * labelGap) + 1);	// Create number of labels
                }
                else
                {
                    if (scrapInMinVal > 0)
                    {
                        signedGapInMinVal = 1 - (scrapInMinVal / (10 * range_));
                    }
                    else
                    {
                        signedGapInMinVal = -1 * scrapInMinVal / (10 * range_);
                    }

                    if (scrapInMaxVal > 0)
                    {
                        signedGapInMaxVal = scrapInMaxVal / (range_ * 10);
                    }
                    else
                    {
                        signedGapInMaxVal = 1 + (scrapInMaxVal / (range_ * 10));
                    }

                    gap = signedGapInMinVal + signedGapInMaxVal;

                    numLabels_ = System.Convert.ToInt32(Math.Round((10 / range_ * scrap) - gap + 1));		// We add one to get the inclusive labels at the bottom  and top.
                }

                // Calculate the specific values
                if (minValIsLabel_)
                {
                    botLabelVal_ = p_RangeMin;
                }
                else
                {
                    if (scrapInMinVal > 0)
                    {
                        botLabelVal_ = p_RangeMin + ((range_ / 10) - (scrapInMinVal / 100));
                    }
                    else
                    {
                        botLabelVal_ = p_RangeMin - (scrapInMinVal / 100);
                    }
                }

                if (maxValIsLabel_)
                {
                    topLabelVal_ = p_RangeMax;
                }
                else
                {
                    if (scrapInMaxVal > 0)
                    {
                        topLabelVal_ = p_RangeMax - (scrapInMaxVal / 100);
                    }
                    else
                    {
                        topLabelVal_ = p_RangeMax - ((range_ / 10) + (scrapInMaxVal / 100));
                    }
                }

            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }

        //**********************************************************************
        // Using coordinates of scale region inside picture box determine value   
        //   at that point
        //**********************************************************************
        public double CalcScaleValueAtContainerLocY(System.Windows.Forms.PictureBox scalePicBox_, int containerLocY_)
		{
            
			// Scale height and starting coordinate
			int scaleContainerHgt = 0;
			int scaleHgt = 0;
			int deltaHgt = 0;
			int relScaleLocY = 0;
			double relScaleVal = 0;
            double totalHgt = 0;

			try {
				scaleContainerHgt = scalePicBox_.Height;
                scaleHgt = scalePicBox_.Top;

				double totalRange = p_RangeMax - p_RangeMin;
                totalHgt = scaleContainerHgt - 1 - (SCALE_VERT_BORDERS * 2);
				double availHgt = totalRange / totalHgt;
				// scaleHgt holds the box's Top, so deltaHgt is the offset inside the box, and
				// containerLocY_ must be in the parent's coordinates. Example: with Height 121,
				// Top 50 and a range of 0 to 50, a Y of 111 gives 121 - 61 - 10 = 50 px and a
				// value of 25.
				deltaHgt = containerLocY_ - scaleHgt;
				relScaleLocY = scaleContainerHgt - deltaHgt - SCALE_VERT_BORDERS;	// Get cursor pos within scale graphic region
				// The result is not clamped, so positions in the borders or outside the box give
				// values beyond RangeMin and RangeMax.
				relScaleVal = (availHgt * relScaleLocY) + p_RangeMin;
			}
			catch (Exception e) {
                pException.ProcessException(e, true);
			}
			
			return relScaleVal;
		}

		//**********************************************************************
		// Given a value move the High slider marker over that location
		//**********************************************************************
        public void MoveSliderHiValue(System.Windows.Forms.PictureBox sliderPicBox_, System.Windows.Forms.PictureBox scalePicBox_, double newValue_)
		{
            int newLocY = 0;

			try {
				// when we move the container over, we move it over its top image.
				// if we don't subtract the height, the whole container moves below
				// the current scale location.
                newLocY = calcContainerLocYofScaleValue(scalePicBox_, newValue_);
                // Puts the slider's bottom edge on the value's Y, so the marker sits above that
                // position.
                sliderPicBox_.Top = newLocY - sliderPicBox_.Height;
				p_SliderHiVal = newValue_;
			}
			catch (Exception e) {
                pException.ProcessException(e, true);

			}
		}

		//**********************************************************************
		// Given a value move the Low slider marker over that location
		//**********************************************************************

        public void MoveSliderLowValue(System.Windows.Forms.PictureBox sliderPicBox_, System.Windows.Forms.PictureBox scalePicBox_, double newValue_)
		{
            int newLocY = 0;

			try {
                // when moving a container over, we move it just under the current location.
                // This is because the container includes some vertical padding at the bottom
                // that would put its location too low.
                newLocY = calcContainerLocYofScaleValue(scalePicBox_, newValue_);
                // Puts the slider's top edge one pixel above the value's Y. The stored value is
                // not clamped to the range.
                sliderPicBox_.Top = newLocY - 1;
				p_SliderLowVal = newValue_;
			}
			catch (Exception e) {
                pException.ProcessException(e, true);

			}
		}

		//**********************************************************************
		// Using values determine where that point is located in the current
		//   scale region on the picture box.  Although it returns a Y coord.
		// value, make sure you remember that the Top property for a container
        // is the offset from the parent window.
		//**********************************************************************
        private int calcContainerLocYofScaleValue(System.Windows.Forms.PictureBox scalePicBox_, double scaleVal_)
		{
            // Scale height and starting coordinate
            int scaleContainerHgt = 0;
            int scaleTop = 0;
            double markerVal = 0;
            double markerScaleLocY = 0;
            double totalHgt = 0;
			double availHgt = 0;
            int iMarkerContainerLocY = 0;

			try {
                scaleContainerHgt = scalePicBox_.Height;
				scaleTop = scalePicBox_.Top;

				double totalRange = p_RangeMax - p_RangeMin;
                totalHgt = scaleContainerHgt - 1 - (SCALE_VERT_BORDERS * 2);
				availHgt = totalRange / totalHgt;
				
                // Y is measured from the bottom hence the manipulation of the value below:
				markerVal = (scaleVal_ - p_RangeMin);
				markerScaleLocY = markerVal / availHgt;
				// Calcuate containers position in window relative to the marker itself within the scale
				// Marker positions on the scale are measured relative to the bottom and not the
				// top, so we subtract from the container height to get the position of the 
                // scale value measured down. The result is the position inside the container
                // which we then add and the scale container's offset.
                iMarkerContainerLocY = System.Convert.ToInt32(scaleContainerHgt - markerScaleLocY - SCALE_VERT_BORDERS + scaleTop);
			}
			catch (Exception e) {
                pException.ProcessException(e, true);
			}
			
            return iMarkerContainerLocY;
		}

		//*********************************************************
		// Public functions to return private variables
		//*********************************************************
		
		public bool RangeInitialized {
			get { return p_RangeInitialized; }
		}
		
		public double SliderLowVal {
			get { return p_SliderLowVal; }
		}
		
		public double SliderHiVal {
			get { return p_SliderHiVal; }
		}
		
		public double RangeMin {
			get { return p_RangeMin; }
		}
		
		public double RangeMax {
			get { return p_RangeMax; }
		}
	}
		
}
