/*
 * Holds the lens-correction settings as static fields, turns them into a per-pixel signed 16-bit
 * offset map, and adds that map to the calibration image. LoadINI reads and range-checks the
 * settings, SaveINI writes them back, and each SetIni_ setter changes one setting and mirrors it
 * into the settings form when it is up. AllocateMilBuffers must run before CalcCorrection,
 * ApplyCorrection or ClearCorrection, since all three use g_milCorrectionS16. CalcCorrection must
 * run again after a setting changes for the map to follow it. The map sums a center ramp, a radial
 * ramp, edge bands and a corner curve, plus a column-only rolloff used when the edge correction is
 * zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.nuMil;
using Ixromex.nuCal;



namespace Ixromex.npLensCorrect
{
	/// <summary>
	/// Every member is static, so all callers share one set of settings, one form and one
	/// correction buffer.
	/// </summary>
	static class pLensCorrect
	{
		/// <summary>
		/// Limits and defaults that LoadINI hands to the range checks. The minimums also keep the
		/// divisors in CalcCorrection above zero, since the radius end is at least 1 and the edge
		/// sizes at least 2.
		/// </summary>
		const bool	CORRECTION_ENABLE_DEFAULT = false;

		const int	CENTER_RADIUS_END_MIN = 1;
		const int	CENTER_RADIUS_END_MAX = 640;
		const int	CENTER_RADIUS_END_DEFAULT = 120;   // 120    1/4 width of image.

		const double CENTER_CORRECTION_MIN = -100.0;
		const double CENTER_CORRECTION_MAX = 100.0;
		const double CENTER_CORRECTION_DEFAULT = 0.0;

		const double RADIAL_CORRECTION_MIN = -100.0;
		const double RADIAL_CORRECTION_MAX = 100.0;
		const double RADIAL_CORRECTION_DEFAULT = 0.0;

		const int	EDGE_WIDTH_MIN = 2;
		const int	EDGE_WIDTH_MAX = 640;
		const int	EDGE_WIDTH_DEFAULT = 40;
		const int	EDGE_HEIGHT_MIN = 2;
		const int	EDGE_HEIGHT_MAX = 480;
		const int	EDGE_HEIGHT_DEFAULT = 40;

		const double EDGE_CORRECTION_MIN = -100.0;
		const double EDGE_CORRECTION_MAX = 100.0;
		const double EDGE_CORRECTION_DEFAULT = 0.0;

		/// <summary>
		/// Measured from the image center, the same way as CenterRadiusEnd.
		/// </summary>
		const int	CORNER_RADIUS_START_MIN = 1;
		const int	CORNER_RADIUS_START_MAX = 800;
		const int	CORNER_RADIUS_START_DEFAULT = 360;

		const double CORNER_CORRECTION_MIN = -100.0;
		const double CORNER_CORRECTION_MAX = 100.0;
		const double CORNER_CORRECTION_DEFAULT = 0.0;



		/// <summary>
		/// Settings read by CalcCorrection; correction amounts are scaled there by
		/// uCal.g_16BitResolution, while radii and edge sizes are used directly as pixel distances.
		/// </summary>
		public static int g_CenterRadiusEnd;
		public static double g_CenterCorrection;
		public static double g_RadialCorrection;
		public static int g_EdgeWidth;
		public static int g_EdgeHeight;
		public static double g_EdgeCorrection;
		public static int g_CornerRadiusStart;
		public static double g_CornerCorrection;
		/// <summary>
		/// Saved window position, loaded from the INI and written back by SaveINI; nothing in this
		/// class applies it to the form.
		/// </summary>
		public static int g_WindowTop;
		public static int g_WindowLeft;

		public static Ixromex.nvLensCorrect.vLensCorrect g_Form;
		/// <summary>
		/// Read as the sign that g_Form is open; nothing in this class sets it to true, so form
		/// updates here are skipped until something else does.
		/// </summary>
		public static bool g_FLoaded;
		public static bool g_CorrectEnable;
		public static bool g_CalcCorrection;

		/// <summary>
		/// Signed 16-bit correction map with one value per calibration-image pixel; M_NULL until
		/// AllocateMilBuffers runs.
		/// </summary>
		public static MIL_ID g_milCorrectionS16;




		// *****************************************************************************************
		// *******************							pLensCorrect Constructor				****
		// *****************************************************************************************
		static pLensCorrect()
		{
			// Zero start values that LoadINI replaces; CalcCorrection divides by the radius and
			// edge sizes, so it needs loaded values rather than these zeros.
			g_CenterRadiusEnd = (int)0;
			g_CenterCorrection = (double)0.0;
			g_RadialCorrection = (double)0.0;
			g_EdgeWidth = 0;
			g_EdgeHeight = 0;
			g_EdgeCorrection = (double)0.0;
			g_CornerRadiusStart = (int)0;
			g_CornerCorrection = (double)0.0;
			g_WindowTop = 0;
			g_WindowLeft = 0;

			g_FLoaded = false;
			g_CorrectEnable = false;
			g_CalcCorrection = false;

			g_milCorrectionS16 = MIL.M_NULL;
		}



		// *****************************************************************************************
		// *******************								Showform().								****
		// *****************************************************************************************
		public static void Showform(Form owner_)
		{
			// When the form is not up, a new one is made if there is none or the last was
			// disposed; otherwise the open one is restored from minimized and brought forward.
			if (!g_FLoaded)
			{
				if (g_Form == null)
				{
					g_Form = new Ixromex.nvLensCorrect.vLensCorrect();
				}
				else if (g_Form.IsDisposed)
				{
					g_Form = new Ixromex.nvLensCorrect.vLensCorrect();
				}
				g_Form.Show(owner_);
			}
			else
			{
				g_Form.WindowState = FormWindowState.Normal;
				g_Form.Activate();
			}
		}



		// *****************************************************************************************
		// *******************						AllocateMilBuffers()						****
		// *****************************************************************************************
		public static void AllocateMilBuffers()
		{
			// Sized to uCal's image so that MbufPut in CalcCorrection can write its Y-by-X array
			// straight in, and cleared so that ApplyCorrection adds nothing until CalcCorrection
			// fills it.
			MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_SIGNED, 20, ref g_milCorrectionS16);
			MIL.MbufClear(g_milCorrectionS16, 0.0);
		}



		// *****************************************************************************************
		// *******************							FreeMILBuffers()						    ****
		// *****************************************************************************************
		public static void FreeMILBuffers()
		{
			// Skips the free when AllocateMilBuffers never ran.
			if (g_milCorrectionS16 != MIL.M_NULL)
			{
				MIL.MbufFree(g_milCorrectionS16);
			}
		}



		// *****************************************************************************************
		// *******************							CalcCorrection()						    ****
		// *****************************************************************************************
		public static void CalcCorrection()
		{
			// Builds the map in a managed array first and copies it to the MIL buffer in one
			// MbufPut at the end. If any step throws, for example Convert.ToInt16 overflowing, the
			// exception goes to pException and the buffer keeps its previous contents.
			int				i;
			int				j;
			double			xCenter;
			double			yCenter;
			double			distFCenter;
			double			cornerTemp;
			double			centerAdjustmentTotal;
			double			centerAdjustment1DegreeC;
			double			centerAdjustment1DegreeR;
			double			radialAdjustmentTotal;
			int				edgeLeft;
			int				edgeRight;
			int				edgeTop;
			int				edgeBottom;
			double			centerAdjustmentPart;
			double			edgeAdjustment;
			double			edgeAdjustment1DegreeVert;
			double			edgeAdjustment1DegreeHorz;
			double			cornerAdjustmentTotal;
			double			cornerAdjustmentPart;
			double			edgeAdjustmentPart;
			short			adjust;
			short[,]		temp16SPixels = null;
			double			tempRolloffDriftAdjust;
			int				tempDistFromEdgeAbs = 0;
			

			try
			{
				// A new array starts at zero, so the += below leaves each pixel equal to its
				// adjust.
				temp16SPixels = new short[uCal.g_ImageSizeY, uCal.g_ImageSizeX];


				// Radial adjustment constants inside center circle.
				// Position error in pixels converted to 16 bits.
				// Adjustment per pixel of distance from center.
				centerAdjustmentTotal = g_CenterCorrection * uCal.g_16BitResolution;
				// Slope of the center ramp: zero at the center, reaching centerAdjustmentTotal at
				// g_CenterRadiusEnd, and held at that value beyond it.
				centerAdjustment1DegreeC = g_CenterCorrection * uCal.g_16BitResolution / g_CenterRadiusEnd;

				// Radial adjustment constants outside center circle (ends at circumscribed circle).
				cornerTemp = Math.Sqrt(uCal.g_ImageSizeX / 2 * uCal.g_ImageSizeX / 2 + uCal.g_ImageSizeY / 2 * uCal.g_ImageSizeY / 2);
				// cornerTemp is the half-diagonal from center to corner. In integer math X / 2 * X
				// / 2 is (X/2)*X then /2, which equals (X/2)² for even X, so 640 by 480 gives
				// sqrt(102400 + 57600) = 400. The radial ramp runs from zero at g_CenterRadiusEnd
				// to g_RadialCorrection, scaled, at that half-diagonal; with a radius end of 120
				// it spans 280 pixels.
				centerAdjustment1DegreeR = g_RadialCorrection * uCal.g_16BitResolution / (cornerTemp - g_CenterRadiusEnd);

				// Radial adjustment constants in edges.
				xCenter = uCal.g_ImageSizeX / 2.0 - 0.5;
				// For even sizes the center falls between pixels, for example 319.5 for width 640,
				// so the four middle pixels are equally far from it.
				yCenter = uCal.g_ImageSizeY / 2.0 - 0.5;
				// Band limits: rows at or below edgeBottom or at or above edgeTop, and columns at
				// or below edgeLeft or at or above edgeRight, get an edge term.
				edgeLeft = g_EdgeWidth;
				edgeBottom = g_EdgeHeight;
				edgeRight = uCal.g_ImageSizeX - g_EdgeWidth;
				edgeTop = uCal.g_ImageSizeY - g_EdgeHeight;
				// Edge slopes give the full g_EdgeCorrection, scaled, at the outermost row or
				// column and fall to zero at the band limit. With height 480 and edge height 40,
				// row 0 gets 40/40 of it, row 440 none and row 479 only 39/40.
				edgeAdjustment1DegreeVert = g_EdgeCorrection / g_EdgeHeight * uCal.g_16BitResolution;
				edgeAdjustment1DegreeHorz = g_EdgeCorrection / g_EdgeWidth * uCal.g_16BitResolution;

				// Radial adjustment constants in corners.
				cornerAdjustmentTotal = g_CornerCorrection * uCal.g_16BitResolution / ((cornerTemp - g_CornerRadiusStart) * (cornerTemp - g_CornerRadiusStart));


				// The corner coefficient above makes a quadratic that reaches g_CornerCorrection,
				// scaled, at the half-diagonal. With a start of 360 and a half-diagonal of 400, a
				// pixel 380 out gets (20²)/(40²), a quarter of it.
				for (i = 0; i < uCal.g_ImageSizeY; i++)
				{
					for (j = 0; j < uCal.g_ImageSizeX; j++)
					{
						// Distance from the center decides which of the center, radial and corner
						// terms apply.
						distFCenter = Math.Sqrt((j - xCenter) * (j - xCenter) + (i - yCenter) * (i - yCenter));

						// Inside the center circle only the linear center ramp applies. Outside
						// it, the center term is held at its full value and the radial ramp
						// starts, rounded to a short by Convert.ToInt16, which throws on values
						// outside the short range.
						if (distFCenter <= g_CenterRadiusEnd)
						{
							centerAdjustmentPart = distFCenter * centerAdjustment1DegreeC;
							radialAdjustmentTotal = 0;
						}
						else
						{
							centerAdjustmentPart = centerAdjustmentTotal;
							radialAdjustmentTotal = Convert.ToInt16((distFCenter - g_CenterRadiusEnd) * centerAdjustment1DegreeR);
						}

						// Rows strictly between the two bands get no vertical edge term.
						if ((i > edgeBottom ) && (i < edgeTop))
						{
							edgeAdjustment = 0;
						}
						else
						{
							if (i <= edgeBottom)
							{
								tempDistFromEdgeAbs = edgeBottom - i;
							}
							else if (i >= edgeTop)
							{
								tempDistFromEdgeAbs = i - edgeTop;
							}
							edgeAdjustment = tempDistFromEdgeAbs * edgeAdjustment1DegreeVert;
						}

						// Columns work the same way; tempDistFromEdgeAbs is reused for each axis
						// and holds the column distance after this block.
						if ((j > edgeLeft) && (j < edgeRight))
						{
							edgeAdjustmentPart = 0;
						}
						else
						{
							if (j <= edgeLeft)
							{
								tempDistFromEdgeAbs = edgeLeft - j;
							}
							else if (j >= edgeRight)
							{
								tempDistFromEdgeAbs = j - edgeRight;
							}
							edgeAdjustmentPart = tempDistFromEdgeAbs * edgeAdjustment1DegreeHorz;
						}

						// The corner term is zero inside g_CornerRadiusStart and grows with the
						// square of the distance past it.
						if (distFCenter >= g_CornerRadiusStart)
						{
							cornerAdjustmentPart = Convert.ToInt16(cornerAdjustmentTotal * (distFCenter - g_CornerRadiusStart) * (distFCenter - g_CornerRadiusStart));
						}
						else
						{
							cornerAdjustmentPart = 0;
						}
						// All five terms are summed as doubles and rounded once into the short
						// offset; a total outside -32768..32767 throws OverflowException and
						// abandons the whole map.
						adjust = Convert.ToInt16(centerAdjustmentPart + radialAdjustmentTotal + edgeAdjustment + edgeAdjustmentPart + cornerAdjustmentPart);


						temp16SPixels[i, j] += adjust;

						// Only when the edge correction is zero, an extra rolloff that depends
						// only on the column is subtracted. It uses the distance d from the two
						// middle columns, so both halves mirror each other.
						if (g_EdgeCorrection == 0.0)
						{
							//Compensate for normal shading due to lens design.
							if (j < uCal.g_ImageSizeX / 2)
							{
								// For width 640, columns 319 and 320 both get d = 0, and column 0
								// gets d = 319.
								tempDistFromEdgeAbs = (uCal.g_ImageSizeX / 2) - (1) - j;
							}
							else
							{
								tempDistFromEdgeAbs = j - (uCal.g_ImageSizeX / 2);
							}
							// At d = 160 the value is about 15.0001 - 5 = 10.0001. The polynomial
							// is below zero until d passes about 53, so near the middle this
							// subtraction raises the offset slightly.
							tempRolloffDriftAdjust = .00058594 * tempDistFromEdgeAbs * tempDistFromEdgeAbs - .03125 * tempDistFromEdgeAbs + 0;
							// The (short) cast truncates toward zero, so a pixel whose offset is 5
							// becomes (short)(5 - 10.0001) = -5.
							temp16SPixels[i, j] = (short)(temp16SPixels[i, j] - tempRolloffDriftAdjust);
						}
					}
				}

				// Copies the finished array into g_milCorrectionS16; its dimensions must match the
				// Y-by-X size set in AllocateMilBuffers.
				MIL.MbufPut(g_milCorrectionS16, temp16SPixels);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// *******************						ApplyCorrection()							****
		// *****************************************************************************************
		public static void ApplyCorrection()
		{
			try
			{
				// Adds the signed map to the 16-bit calibration image in place. M_SATURATION
				// clamps each sum to the destination range instead of wrapping, so a negative
				// offset on a dark pixel stops at 0.
				MIL.MimArith(uCal.g_milCalU16, g_milCorrectionS16, uCal.g_milCalU16, MIL.M_ADD + MIL.M_SATURATION);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// *******************						ClearCorrection()							****
		// *****************************************************************************************
		public static void ClearCorrection()
		{
			try
			{
				// A zero map makes ApplyCorrection leave the image unchanged; the settings fields
				// are kept, so CalcCorrection can rebuild the map.
				MIL.MbufClear(g_milCorrectionS16, 0.0);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// ************************							SetIni_vLensCorrect()					****
		// *****************************************************************************************
		public static void SetIni_vLensCorrect()  // No invoke needed.
		{
			// Runs every setter with its own current value so the open form's controls are
			// refreshed from the fields; the window position is not part of this.
			SetIni_CorrectEnable(g_CorrectEnable);
			SetIni_CenterRadiusEnd(g_CenterRadiusEnd);
			SetIni_CenterCorrection(g_CenterCorrection);
			SetIni_RadialCorrection(g_RadialCorrection);
			SetIni_EdgeWidth(g_EdgeWidth);
			SetIni_EdgeHeight(g_EdgeHeight);
			SetIni_EdgeCorrection(g_EdgeCorrection);
			SetIni_CornerRadiusStart(g_CornerRadiusStart);
			SetIni_CornerCorrection(g_CornerCorrection);
		}



		// *****************************************************************************************
		// ************************						SetIni_CorrectEnable()					****
		// *****************************************************************************************
		public static void SetIni_CorrectEnable(bool enable_)
		{
			try
			{
				// The field is set before the form check, so the value is kept even when no form
				// is open.
				g_CorrectEnable = enable_;
				if (g_FLoaded)
				{
					g_Form.IchkCorrectEnable_Checked = enable_;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// ************************						SetIni_CenterRadiusEnd()				****
		// *****************************************************************************************
		public static void SetIni_CenterRadiusEnd(int centerRad_)
		{
			try
			{
				g_CenterRadiusEnd = centerRad_;
				if (g_FLoaded)
				{
					// The maximum is widened first so that the new minimum is never above the old
					// maximum while the limits change. The value is set last, once its range is in
					// place. These limits repeat CENTER_RADIUS_END_MIN and MAX.
					g_Form.InudCenterRadiusEnd_Maximum = decimal.MaxValue;
					g_Form.InudCenterRadiusEnd_Minimum = 1;
					g_Form.InudCenterRadiusEnd_Maximum = 640;
					g_Form.InudCenterRadiusEnd_DecimalPlaces = 0;
					g_Form.InudCenterRadiusEnd_Increment = 1;
					g_Form.InudCenterRadiusEnd_Value = g_CenterRadiusEnd;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}

		}



		// *****************************************************************************************
		// ************************						SetIni_CenterCorrection()				****
		// *****************************************************************************************
		public static void SetIni_CenterCorrection(double centerCorrection_)
		{
			try
			{
				g_CenterCorrection = centerCorrection_;
				if (g_FLoaded)
				{
					g_Form.InudCenterCorrection_Maximum = decimal.MaxValue;
					g_Form.InudCenterCorrection_Minimum = -100;
					g_Form.InudCenterCorrection_Maximum = 100;
					g_Form.InudCenterCorrection_DecimalPlaces = 2;
					// Two decimal places with a 0.01 step. The double is converted to decimal for
					// the control, and that conversion throws for values beyond decimal's range,
					// which then go to pException.
					g_Form.InudCenterCorrection_Increment = 0.01M;
					g_Form.InudCenterCorrection_Value = (decimal)g_CenterCorrection;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// ************************						SetIni_RadialCorrection()				****
		// *****************************************************************************************
		public static void SetIni_RadialCorrection(double radialCorrection_)
		{
			try
			{
				g_RadialCorrection = radialCorrection_;
				if (g_FLoaded)
				{
					g_Form.InudRadialCorrection_Maximum = decimal.MaxValue;
					g_Form.InudRadialCorrection_Minimum = -100;
					g_Form.InudRadialCorrection_Maximum = 100;
					g_Form.InudRadialCorrection_DecimalPlaces = 2;
					g_Form.InudRadialCorrection_Increment = 0.01M;
					g_Form.InudRadialCorrection_Value = (decimal)g_RadialCorrection;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// ************************						SetIni_EdgeWidth()						****
		// *****************************************************************************************
		public static void SetIni_EdgeWidth(int edgeWidth_)
		{
			try
			{
				g_EdgeWidth = edgeWidth_;
				if (g_FLoaded)
				{
					g_Form.InudEdgeWidth_Maximum = decimal.MaxValue;
					g_Form.InudEdgeWidth_Minimum = 2;
					g_Form.InudEdgeWidth_Maximum = 640;
					g_Form.InudEdgeWidth_DecimalPlaces = 0;
					g_Form.InudEdgeWidth_Increment = 1;
					g_Form.InudEdgeWidth_Value = g_EdgeWidth;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// ************************						SetIni_EdgeHeight()						****
		// *****************************************************************************************
		public static void SetIni_EdgeHeight(int edgeHeight_)
		{
			try
			{
				g_EdgeHeight = edgeHeight_;
				if (g_FLoaded)
				{
					g_Form.InudEdgeHeight_Maximum = decimal.MaxValue;
					g_Form.InudEdgeHeight_Minimum = 2;
					// Same order as the other setters; the upper limit here comes from
					// EDGE_HEIGHT_MAX, so it follows that constant.
					g_Form.InudEdgeHeight_Maximum = EDGE_HEIGHT_MAX;
					g_Form.InudEdgeHeight_DecimalPlaces = 0;
					g_Form.InudEdgeHeight_Increment = 1;
					g_Form.InudEdgeHeight_Value = g_EdgeHeight;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}

		}



		// *****************************************************************************************
		// ************************						SetIni_EdgeCorrection()					****
		// *****************************************************************************************
		public static void SetIni_EdgeCorrection(double edgeCorrection_)
		{
			try
			{
				g_EdgeCorrection = edgeCorrection_;
				if (g_FLoaded)
				{
					g_Form.InudEdgeCorrection_Maximum = decimal.MaxValue;
					g_Form.InudEdgeCorrection_Minimum = -100;
					g_Form.InudEdgeCorrection_Maximum = 100;
					g_Form.InudEdgeCorrection_DecimalPlaces = 2;
					g_Form.InudEdgeCorrection_Increment = 0.01M;
					g_Form.InudEdgeCorrection_Value = (decimal)g_EdgeCorrection;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// ************************						SetIni_CornerRadiusStart()				****
		// *****************************************************************************************
		public static void SetIni_CornerRadiusStart(int cornerRad_)
		{
			try
			{
				g_CornerRadiusStart = cornerRad_;
				if (g_FLoaded)
				{
					g_Form.InudCornerRadiusStart_Maximum = decimal.MaxValue;
					g_Form.InudCornerRadiusStart_Minimum = 1;
					g_Form.InudCornerRadiusStart_Maximum = CORNER_RADIUS_START_MAX;
					g_Form.InudCornerRadiusStart_DecimalPlaces = 0;
					g_Form.InudCornerRadiusStart_Increment = 1;
					g_Form.InudCornerRadiusStart_Value = g_CornerRadiusStart;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// ************************						SetIni_CornerCorrection()				****
		// *****************************************************************************************
		public static void SetIni_CornerCorrection(double cornerCorrection_)
		{
			try
			{
				g_CornerCorrection = cornerCorrection_;
				if (g_FLoaded)
				{
					g_Form.InudCornerCorrection_Maximum = decimal.MaxValue;
					g_Form.InudCornerCorrection_Minimum = -100;
					g_Form.InudCornerCorrection_Maximum = 100;
					g_Form.InudCornerCorrection_DecimalPlaces = 2;
					g_Form.InudCornerCorrection_Increment = 0.01M;
					g_Form.InudCornerCorrection_Value = (decimal)g_CornerCorrection;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// *******************							SaveINI()						            ****
		// *****************************************************************************************
		public static void SaveINI(string filename_)
		{
			try
			{
				// Each field goes under section LensCorrect by its name. Values are written with
				// ToString in the current culture, so the double settings use that culture's
				// decimal separator.
				WritePrivateProfileString("LensCorrect", "CorrectEnable", g_CorrectEnable.ToString(), filename_);
				WritePrivateProfileString("LensCorrect", "CenterRadiusEnd", g_CenterRadiusEnd.ToString(), filename_);
				WritePrivateProfileString("LensCorrect", "CenterCorrection", g_CenterCorrection.ToString(), filename_);
				WritePrivateProfileString("LensCorrect", "RadialCorrection", g_RadialCorrection.ToString(), filename_);
				WritePrivateProfileString("LensCorrect", "EdgeWidth", g_EdgeWidth.ToString(), filename_);
				WritePrivateProfileString("LensCorrect", "EdgeHeight", g_EdgeHeight.ToString(), filename_);
				WritePrivateProfileString("LensCorrect", "EdgeCorrection", g_EdgeCorrection.ToString(), filename_);
				WritePrivateProfileString("LensCorrect", "CornerRadiusStart", g_CornerRadiusStart.ToString(), filename_);
				WritePrivateProfileString("LensCorrect", "CornerCorrection", g_CornerCorrection.ToString(), filename_);
				// Window position is saved alongside the settings; LoadINI reads it back.
				WritePrivateProfileString("LensCorrect", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("LensCorrect", "WindowLeft", g_WindowLeft.ToString(), filename_);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// ************************							LoadINI()					                ****
		// *****************************************************************************************
		public static void LoadINI(string filename_)
		{
			StringBuilder	sb = null;
			int				returnedCount = 0;


			try
			{
				// One 50-character buffer is reused for every key. The call returns the count of
				// characters copied, which is passed with the buffer to FormatReturnedString; a
				// missing key yields the empty default.
				sb = new StringBuilder(50);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("LensCorrect", "CorrectEnable", "", sb, 50, filename_));
				// Each value is passed to uUtility with its label, limits and default from the
				// constants above; each key is read on its own, so their order has no effect.
				g_CorrectEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, returnedCount), "Lens Correction: Enable", CORRECTION_ENABLE_DEFAULT, true, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("LensCorrect", "CenterRadiusEnd", "", sb, 50, filename_));
				g_CenterRadiusEnd = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, returnedCount), "Lens Correction: Center Radius End", CENTER_RADIUS_END_MIN, CENTER_RADIUS_END_MAX, CENTER_RADIUS_END_DEFAULT, true, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("LensCorrect", "CenterCorrection", "", sb, 50, filename_));
				g_CenterCorrection = uUtility.CheckDouble(uINI.FormatReturnedString(sb, returnedCount), "Lens Correction: Center Correction", CENTER_CORRECTION_MIN, CENTER_CORRECTION_MAX, CENTER_CORRECTION_DEFAULT, true, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("LensCorrect", "RadialCorrection", "", sb, 50, filename_));
				g_RadialCorrection = uUtility.CheckDouble(uINI.FormatReturnedString(sb, returnedCount), "Lens Correction: Radial Correction", RADIAL_CORRECTION_MIN, RADIAL_CORRECTION_MAX, RADIAL_CORRECTION_DEFAULT, true, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("LensCorrect", "EdgeWidth", "", sb, 50, filename_));
				g_EdgeWidth = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, returnedCount), "Lens Correction: Edge Width", EDGE_WIDTH_MIN, EDGE_WIDTH_MAX, EDGE_WIDTH_DEFAULT, true, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("LensCorrect", "EdgeHeight", "", sb, 50, filename_));
				g_EdgeHeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, returnedCount), "Lens Correction: Edge Height", EDGE_HEIGHT_MIN, EDGE_HEIGHT_MAX, EDGE_HEIGHT_DEFAULT, true, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("LensCorrect", "EdgeCorrection", "", sb, 50, filename_));
				g_EdgeCorrection = uUtility.CheckDouble(uINI.FormatReturnedString(sb, returnedCount), "Lens Correction: Edge Correction", EDGE_CORRECTION_MIN, EDGE_CORRECTION_MAX, EDGE_CORRECTION_DEFAULT, true, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("LensCorrect", "CornerRadiusStart", "", sb, 50, filename_));
				g_CornerRadiusStart = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, returnedCount), "Lens Correction: Corner Radius Start", CORNER_RADIUS_START_MIN, CORNER_RADIUS_START_MAX, CORNER_RADIUS_START_DEFAULT, true, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("LensCorrect", "CornerCorrection", "", sb, 50, filename_));
				g_CornerCorrection = uUtility.CheckDouble(uINI.FormatReturnedString(sb, returnedCount), "Lens Correction: Corner Correction", CORNER_CORRECTION_MIN, CORNER_CORRECTION_MAX, CORNER_CORRECTION_DEFAULT, true, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("LensCorrect", "WindowTop", "", sb, 50, filename_));
				// Window position is bounded to the primary screen less 100 pixels, so the saved
				// corner is at least 100 pixels inside the bottom and right edges.
				g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, returnedCount), "Lens Correction: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("LensCorrect", "WindowLeft", "", sb, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, returnedCount), "Lens Correction: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		/// <summary>
		/// Win32 INI-file calls from kernel32; a file name without a path is looked up by Windows
		/// in its own directory.
		/// </summary>
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, String FilePath);
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
	}
}
