/*
 * Turns the current 16-bit final image, and the graphics regions drawn on it, into noise figures
 * shown in bits or mK. CalcDisplayNoise is the entry point. It first reads the regions into shared
 * pNoise state through createRegionShapeArray, then runs each enabled calculation. Each
 * calculation fits a line or cubic to sampled values, takes the standard deviation of the
 * residuals and scales it through calcNoise. The temporal and line calculations keep rolling
 * queues, running minima and counters in pNoise between calls, so their results appear only after
 * enough frames. Control events write settings through pNoise.SetIni_ calls, and the public setter
 * properties push values back into the controls without echoing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using NationalInstruments.Analysis.Math;
using Ixromex;
using Ixromex.npException;
using Ixromex.npMsgBox;
using Ixromex.npNoise;
using Ixromex.npRegSettings;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuMil;
using Ixromex.nuUtility;

namespace Ixromex.nvNoise
{
	/// <summary>
	/// Holds no noise state of its own: queues, flags, counters and settings all live in static
	/// pNoise fields, which the handlers and calculations read and write.
	/// </summary>
	internal class vNoise : Form
	{
		/// <summary>
		/// Raised by every Value, Minimum and Maximum setter below, so the matching ValueChanged
		/// handler does not write a value pushed in from code back through pNoise.SetIni_. Min and
		/// max setters need it too, because NumericUpDown moves Value into the new range and raises
		/// ValueChanged.
		/// </summary>
		private bool p_nudValueChangedByCode;

		private IContainer components;

		private ImageList imlOnOffLarge;

		private CustomMenuStrip.cusMenuStrip mstNoise;

		private ToolStripMenuItem mnuFile;

		private ToolStripMenuItem mnuExit;

		private GroupBox groupBox2;

		private Label label1;

		private NumericUpDown nudTemporalPointImages;

		private Label lblTemporalPointNoise0;

		private Button btnTemporalPointReset;

		private GroupBox groupBox1;

		private Label label18;

		private NumericUpDown nudStdDevNum;

		private Button btnRestoreDefaults;

		private GroupBox groupBox3;

		private GroupBox groupBox4;

		private Label lblTempPointNoiseMin1;

		private Label lblTempPointNoiseMin0;

		private CheckBox chkTemporalPointEnable;

		private Label label3;

		private NumericUpDown nudRawHigh;

		private Label label4;

		private NumericUpDown nudBbHigh;

		private Label label2;

		private NumericUpDown nudRawLow;

		private Label label47;

		private NumericUpDown nudBbLow;

		private Label label6;

		private NumericUpDown nudRatioValue;

		private Button btnCalcRatio;

		private CheckBox chkSpatialRectEnable;

		private Label lblSpatialRectNoise;

		private CheckBox chkTemporalRectEnable;

		private Button btnTemporalRectReset;

		private Label label5;

		private NumericUpDown nudTemporalRectImages;

		private Label lblTemporalRectNoise;

		private Label lblSpatialColumnNoise;

		private CheckBox chkSpatialColumnEnable;

		private GroupBox groupBox6;

		private Label lblSpatialLineNoise;

		private CheckBox chkSpatialLineEnable;

		private Button btnSpatialLineReset;

		private Label label7;

		private NumericUpDown nudSpatialLineReadings;

		private Label label29;

		private NumericUpDown nudSpatialColumnNorm;

		private Label lblImageAvgOn;

		private GroupBox groupBox8;

		private GroupBox groupBox7;

		private RadioButton radBits;

		private RadioButton radMk;

		private Label lblRawDataOff;

		private GroupBox groupBox5;

		private Label label8;

		private Label label10;

		private Label label9;

		private Label lblTempRectNoiseMin;

		private Label lblTemporalPointNoise1;

		private Label label12;

		private Label label11;

		private Label label13;

		private Label label14;

		private Label label15;

		private Label lblSpatialLineNoiseMin;

		/// <summary>
		/// ShowInTaskbar is also set inside InitializeComponent. Setting it here again keeps the
		/// window off the taskbar whatever the designer code says.
		/// </summary>
		public vNoise()
		{
			this.InitializeComponent();
			this.Text = "Image Noise";
			base.ShowInTaskbar = false;
		}

		/// <summary>
		/// Only recomputes the ratio from the stored blackbody and raw values. It does not read the
		/// numeric controls directly, so it relies on their ValueChanged handlers having already
		/// stored them.
		/// </summary>
		private void btnCalcRatio_Click(object sender, EventArgs e)
		{
			this.calcMkPerRawBit();
		}

		private void btnRestoreDefaults_Click(object sender, EventArgs e)
		{
			// The settings are written only when ShowformInvoke returns 0. Any other button leaves
			// every value as it was.
			if (pMsgBox.ShowformInvoke("Are you sure you want to reset all image noise anaylsis settings to the factory default values?", "Restore Default Values", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
			{
				// Each SetIni_ call stores a setting in pNoise; the controls are not touched here
				// directly.
				pNoise.SetIni_StdDevNum(1);
				pNoise.SetIni_BbLow(20);
				pNoise.SetIni_BbHigh(30);
				pNoise.SetIni_RawLow(20);
				pNoise.SetIni_RawHigh(30);
				pNoise.SetIni_RatioValue(1);
				pNoise.SetIni_TemporalPointImages(60);
				pNoise.SetIni_TemporalRectImages(60);
				pNoise.SetIni_SpatialLineReadings(60);
				pNoise.SetIni_SpatialColumnNorm(25);
			}
		}

		/// <summary>
		/// The three Reset buttons only clear pNoise's stored samples; they do not blank the
		/// labels. The labels update on the next CalcDisplayNoise pass.
		/// </summary>
		private void btnSpatialLineReset_Click(object sender, EventArgs e)
		{
			pNoise.ClearSpatialLineQueue();
		}

		private void btnTemporalPointReset_Click(object sender, EventArgs e)
		{
			pNoise.ClearTemporalPointQueue();
		}

		private void btnTemporalRectReset_Click(object sender, EventArgs e)
		{
			pNoise.ClearTemporalRectQueue();
		}

		/// <summary>
		/// Measures column-to-column noise over the whole image, not just a region. It averages
		/// each column down all rows to get one mean per column. Each mean is then compared with a
		/// straight-line least-squares fit over its neighbours, and the spread of those differences
		/// is what the label reports.
		/// </summary>
		private void calcDisp_SpatialColumnNoise()
		{
			ushort[,] pixels = null;
			double[] columnMeans = null;
			double[] residuals = null;
			double[] xValues = null;
			double[] yValues = null;
			double[] fitValues = null;
			int column = 0;
			int row = 0;
			double sum = 0;
			int spatialColumnNorm = 0;
			int halfWidth = 0;
			int width = 0;
			int i = 0;
			double noise = 0;
			double stdDevBits = 0;
			string noiseText = "";
			try
			{
				pixels = new ushort[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
				// Copies the whole 16-bit final buffer into a [rows, columns] array, so
				// pixels[row, column] addresses it in image order.
				MIL.MbufGet(uImage.g_milFinalU16, pixels);
				columnMeans = new double[uCal.g_ImageSizeX];
				residuals = new double[uCal.g_ImageSizeX];
				// Example: a 3-row column holding 10, 12 and 14 sums to 36, so its mean is 12.
				for (column = 0; column < uCal.g_ImageSizeX; column++)
				{
					for (sum = 0, row = 0; row < uCal.g_ImageSizeY; row++)
					{
						sum = sum + pixels[row, column];
					}
					columnMeans[column] = sum / (double)uCal.g_ImageSizeY;
				}
				// This value is the half-width of the fitting window. With it set to 3, interior
				// columns are fitted over 7 neighbouring means: the column itself plus 3 on each
				// side.
				spatialColumnNorm = pNoise.g_SpatialColumnNorm;
				// Left edge: column c (1 to norm-1) has too few neighbours for a full window, so
				// its window shrinks to half-width c and spans means 0..2c. Column 0 takes its
				// residual from the same fit as column 1, one position earlier.
				column = 1;
				while (column < spatialColumnNorm)
				{
					halfWidth = column;
					width = 2 * halfWidth + 1;
					xValues = new double[width];
					yValues = new double[width];
					for (i = 0; i < width; i++)
					{
						xValues[i] = (double)i;
					}
					// The copy starts at index column - halfWidth, which is always 0 in this loop,
					// and covers the whole shrunken window.
					Array.Copy(columnMeans, column - halfWidth, yValues, 0, width);
					fitValues = CurveFit.LinearFit(xValues, yValues, FitMethod.LeastSquare);
					// The residual is the column mean minus the fit value at the centre of the
					// window. It measures how far that column stands out from a straight line
					// through its neighbours.
					residuals[column] = columnMeans[column] - fitValues[halfWidth];
					if (column == 1)
					{
						residuals[0] = columnMeans[0] - fitValues[halfWidth - 1];
					}
					column++;
				}
				// Right edge mirrors the left. Column c keeps half-width X-1-c, so its window
				// always ends at the last column. The last column reuses the fit of column X-2,
				// one position later. Example with width X=10 and norm 3: the left loop covers
				// columns 1 and 2 (and 0), this loop covers 7 and 8 (and 9), and the middle loop
				// covers 3 to 6.
				column = uCal.g_ImageSizeX - spatialColumnNorm;
				while (column < uCal.g_ImageSizeX - 1)
				{
					halfWidth = uCal.g_ImageSizeX - column - 1;
					width = 2 * halfWidth + 1;
					xValues = new double[width];
					yValues = new double[width];
					for (i = 0; i < width; i++)
					{
						xValues[i] = (double)i;
					}
					Array.Copy(columnMeans, column - halfWidth, yValues, 0, width);
					fitValues = CurveFit.LinearFit(xValues, yValues, FitMethod.LeastSquare);
					residuals[column] = columnMeans[column] - fitValues[halfWidth];
					if (column == uCal.g_ImageSizeX - 2)
					{
						residuals[uCal.g_ImageSizeX - 1] = columnMeans[uCal.g_ImageSizeX - 1] - fitValues[halfWidth + 1];
					}
					column++;
				}
				// Every interior window has the same size, so the x array 0..2·norm is built once
				// and reused for every fit.
				halfWidth = spatialColumnNorm;
				width = 2 * halfWidth + 1;
				xValues = new double[width];
				yValues = new double[width];
				for (i = 0; i < width; i++)
				{
					xValues[i] = (double)i;
				}
				for (column = halfWidth; column < uCal.g_ImageSizeX - halfWidth; column++)
				{
					Array.Copy(columnMeans, column - halfWidth, yValues, 0, width);
					fitValues = CurveFit.LinearFit(xValues, yValues, FitMethod.LeastSquare);
					residuals[column] = columnMeans[column] - fitValues[halfWidth];
				}
				// The residuals are taken to be in raw bits and go straight to calcNoise. The
				// point and rectangle paths instead multiply by g_16BitResolution first.
				stdDevBits = Statistics.StandardDeviation(residuals);
				noise = this.calcNoise(stdDevBits);
				noiseText = string.Format("{0:0.00}", noise);
				this.lblSpatialColumnNoise.Text = noiseText;
			}
			catch (Exception exception)
			{
				pException.ProcessException(exception, true);
			}
		}

		/// <summary>
		/// Measures noise along the first line region found by createRegionShapeArray. It samples
		/// the image along that line, fits a cubic to the profile and takes the spread of the
		/// residuals. It also tracks the lowest result over a set number of readings.
		/// </summary>
		private void calcDisp_SpatialLineNoise()
		{
			MIL_ID lineBuffer = MIL.M_NULL;
			MIL_INT numberOfSamples = 0;
			ushort[] samples = null;
			int i = 0;
			double[] xValues = null;
			double[] yValues = null;
			double[] fitValues = null;
			double[] residuals = null;
			double standardDeviation = 0;
			double noise = 0;
			string noiseText = "";
			try
			{
				// Whether or not the calculation succeeds, this buffer is released in the finally
				// block.
				MIL.MbufAlloc2d(uMil.g_milSystem, (MIL_INT)uCal.g_ImageSizeX, (MIL_INT)uCal.g_ImageSizeY, (MIL_INT)16, 20, ref lineBuffer);
				MIL.MbufClear(lineBuffer, 0);
				// With no line region, the current and minimum labels are blanked and the minimum
				// tracking restarts, so a later line begins a fresh series.
				if (!pNoise.g_LineFound)
				{
					this.lblSpatialLineNoise.Text = "";
					pNoise.g_SpatialLineNoiseMin = 0;
					this.lblSpatialLineNoiseMin.Text = "";
					pNoise.g_SpatialLineMinCount = 0;
				}
				else
				{
					// This first call passes no destination array. It is used only to learn
					// numberOfSamples, so the array on the next call can be sized to fit.
					MIL.MbufGetLine(uImage.g_milFinalU16, (MIL_INT)pNoise.g_LineStartX_, (MIL_INT)pNoise.g_LineStartY_, (MIL_INT)pNoise.g_LineEndX_, (MIL_INT)pNoise.g_LineEndY_, 268435456, ref numberOfSamples, IntPtr.Zero);
					// Profiles with fewer than 4 samples are skipped and reset the minimum series.
					// A cubic has 4 coefficients, so it could match such a profile exactly and
					// leave no residual spread.
					if (numberOfSamples < (MIL_INT)4)
					{
						this.lblSpatialLineNoise.Text = "";
						pNoise.g_SpatialLineNoiseMin = 0;
						this.lblSpatialLineNoiseMin.Text = "";
						pNoise.g_SpatialLineMinCount = 0;
					}
					else
					{
						// The reading counter goes up only for lines that get measured. Lines that
						// are too short reset it above.
						pNoise.g_SpatialLineMinCount++;
						samples = new ushort[(long)numberOfSamples];
						MIL.MbufGetLine(uImage.g_milFinalU16, (MIL_INT)pNoise.g_LineStartX_, (MIL_INT)pNoise.g_LineStartY_, (MIL_INT)pNoise.g_LineEndX_, (MIL_INT)pNoise.g_LineEndY_, 268435456, ref numberOfSamples, samples);
						xValues = new double[(long)numberOfSamples];
						yValues = new double[(long)numberOfSamples];
						for (i = 0; (MIL_INT)i < numberOfSamples; i++)
						{
							xValues[i] = (double)i;
							yValues[i] = (double)samples[i];
						}
						// The profile is fitted against sample index rather than pixel position.
						// The residual from the cubic trend is what counts as noise.
						fitValues = CurveFit.PolynomialFit(xValues, yValues, 3, PolynomialFitAlgorithm.Householder);
						residuals = new double[(long)numberOfSamples];
						for (i = 0; (MIL_INT)i < numberOfSamples; i++)
						{
							residuals[i] = yValues[i] - fitValues[i];
						}
						standardDeviation = Statistics.StandardDeviation(residuals);
						noise = this.calcNoise(standardDeviation);
						noiseText = string.Format("{0:0.00}", noise);
						this.lblSpatialLineNoise.Text = noiseText;
						// A stored minimum of 0 means no reading yet, so the first measured value
						// always becomes the minimum.
						if (pNoise.g_SpatialLineNoiseMin == 0 || noise < pNoise.g_SpatialLineNoiseMin)
						{
							pNoise.g_SpatialLineNoiseMin = noise;
						}
						// Example with g_SpatialLineReadings = 60: after the 60th measured
						// reading, the lowest of those 60 is shown and the counter and minimum
						// restart. The min label then keeps that value until the next 60 are done.
						if (pNoise.g_SpatialLineMinCount >= pNoise.g_SpatialLineReadings)
						{
							this.lblSpatialLineNoiseMin.Text = string.Format("{0:0.00}", pNoise.g_SpatialLineNoiseMin);
							pNoise.g_SpatialLineNoiseMin = 0;
							pNoise.g_SpatialLineMinCount = 0;
						}
					}
				}
			}
			catch (Exception exception)
			{
				pException.ProcessException(exception, true);
			}
			finally
			{
				if (lineBuffer != MIL.M_NULL)
				{
					MIL.MbufFree(lineBuffer);
				}
			}
		}

		/// <summary>
		/// The rectangle's standard deviation comes from pRegSettings through
		/// createRegionShapeArray; it is not computed here. This method only converts it and shows
		/// it.
		/// </summary>
		private void calcDisp_SpatialRectNoise()
		{
			double stdDevBits = 0;
			double noise = 0;
			string noiseText = "";
			try
			{
				if (!pNoise.g_RectFound)
				{
					this.lblSpatialRectNoise.Text = "";
				}
				else
				{
					// Multiplying by g_16BitResolution puts the region statistic on the same scale
					// calcNoise expects for its stdDevBits input.
					stdDevBits = pNoise.g_RectStdDev * uCal.g_16BitResolution;
					noise = this.calcNoise(stdDevBits);
					noiseText = string.Format("{0:0.00}", noise);
					this.lblSpatialRectNoise.Text = noiseText;
				}
			}
			catch (Exception exception)
			{
				pException.ProcessException(exception, true);
			}
		}

		/// <summary>
		/// Keeps a rolling history of the maximum value of up to two point regions, one frame per
		/// call. It fits a cubic over time and reports the spread of the residuals, plus the lowest
		/// result over each later batch of frames.
		/// </summary>
		private void calcDisp_TemporalPointNoise()
		{
			Queue<double> queue = null;
			int count = 0;
			int i = 0;
			double[] xValues = null;
			double[] yValues = null;
			double[] fitValues = null;
			double[] residuals = null;
			double stdDevBits = 0;
			double noise = 0;
			string noiseText = "";
			try
			{
				// These arrays are null whenever createRegionShapeArray saw no regions at all. In
				// that case the labels keep whatever they showed before.
				if (pNoise.g_PointFound == null)
				{
					return;
				}
				if (pNoise.g_PointMax == null)
				{
					return;
				}
				// If point 0 is missing, the loop is skipped. The point-1 labels are not cleared
				// here.
				if (!pNoise.g_PointFound[0])
				{
					this.lblTemporalPointNoise0.Text = "";
					this.lblTempPointNoiseMin0.Text = "";
				}
				else
				{
					int point = 0;
					while (point < 2)
					{
						if (pNoise.g_PointFound[point])
						{
							// Like the other counters, this one starts over whenever the queue is
							// not yet full. So the minimum is taken only over frames whose
							// full-window noise could be computed.
							pNoise.g_TempPointMinCount[point]++;
							switch (point)
							{
								case 0:
								{
									queue = pNoise.Que_TemporalPointVals0;
									break;
								}
								case 1:
								{
									queue = pNoise.Que_TemporalPointVals1;
									break;
								}
							}
							// Dequeuing down to g_TemporalPointImages - 1 before the enqueue keeps
							// the history at most that long. This also shortens a queue at once if
							// the setting was lowered.
							while (queue.Count >= pNoise.g_TemporalPointImages)
							{
								queue.Dequeue();
							}
							queue.Enqueue(pNoise.g_PointMax[point]);
							count = queue.Count;
							// Example with g_TemporalPointImages = 60: frames 1 to 59 show blanks,
							// and the counter is reset each time. From frame 60 a value is shown
							// every frame. The first minimum appears at frame 119, after 60
							// full-window readings.
							if (count < pNoise.g_TemporalPointImages)
							{
								switch (point)
								{
									case 0:
									{
										this.lblTemporalPointNoise0.Text = "";
										this.lblTempPointNoiseMin0.Text = "";
										break;
									}
									case 1:
									{
										this.lblTemporalPointNoise1.Text = "";
										this.lblTempPointNoiseMin1.Text = "";
										break;
									}
								}
								pNoise.g_TempPointNoiseMin[point] = 0;
								pNoise.g_TempPointMinCount[point] = 0;
								// This break leaves the point loop as well as the switch. On such
								// a frame point 1 is neither queued nor updated.
								break;
							}
							else
							{
								yValues = null;
								yValues = queue.ToArray();
								xValues = null;
								xValues = new double[count];
								for (i = 0; i < count; i++)
								{
									xValues[i] = (double)i;
								}
								// The x values are queue positions, oldest first. The cubic
								// removes slow drift across the window, so only faster
								// frame-to-frame changes count as noise.
								fitValues = CurveFit.PolynomialFit(xValues, yValues, 3, PolynomialFitAlgorithm.Householder);
								residuals = new double[count];
								for (i = 0; i < count; i++)
								{
									residuals[i] = yValues[i] - fitValues[i];
								}
								stdDevBits = Statistics.StandardDeviation(residuals) * uCal.g_16BitResolution;
								noise = this.calcNoise(stdDevBits);
								noiseText = string.Format("{0:0.00}", noise);
								switch (point)
								{
									case 0:
									{
										this.lblTemporalPointNoise0.Text = noiseText;
										break;
									}
									case 1:
									{
										this.lblTemporalPointNoise1.Text = noiseText;
										break;
									}
								}
								if (pNoise.g_TempPointNoiseMin[point] == 0 || noise < pNoise.g_TempPointNoiseMin[point])
								{
									pNoise.g_TempPointNoiseMin[point] = noise;
								}
								if (pNoise.g_TempPointMinCount[point] >= pNoise.g_TemporalPointImages)
								{
									switch (point)
									{
										case 0:
										{
											this.lblTempPointNoiseMin0.Text = string.Format("{0:0.00}", pNoise.g_TempPointNoiseMin[point]);
											break;
										}
										case 1:
										{
											this.lblTempPointNoiseMin1.Text = string.Format("{0:0.00}", pNoise.g_TempPointNoiseMin[point]);
											break;
										}
									}
									pNoise.g_TempPointNoiseMin[point] = 0;
									pNoise.g_TempPointMinCount[point] = 0;
								}
							}
						}
						else
						{
							switch (point)
							{
								case 0:
								{
									this.lblTemporalPointNoise0.Text = "";
									this.lblTempPointNoiseMin0.Text = "";
									break;
								}
								case 1:
								{
									this.lblTemporalPointNoise1.Text = "";
									this.lblTempPointNoiseMin1.Text = "";
									break;
								}
							}
							pNoise.g_TempPointNoiseMin[point] = 0;
							pNoise.g_TempPointMinCount[point] = 0;
							// Here too the break ends the point loop, so a missing point 0 or
							// point 1 stops the loop for this frame.
							break;
						}
						point++;
					}
				}
			}
			catch (Exception exception)
			{
				pException.ProcessException(exception, true);
			}
		}

		/// <summary>
		/// Does the same rolling, full-window, cubic-fit calculation as the point path, on a single
		/// history of the rectangle region's mean value. It uses its own image count, counter and
		/// minimum.
		/// </summary>
		private void calcDisp_TemporalRectMeanNoise()
		{
			int i = 0;
			int count = 0;
			double[] xValues = null;
			double[] yValues = null;
			double[] fitValues = null;
			double[] residuals = null;
			double stdDevBits = 0;
			double noise = 0;
			string noiseText = "";
			try
			{
				if (!pNoise.g_RectFound)
				{
					this.lblTemporalRectNoise.Text = "";
					pNoise.g_TempRectNoiseMin = 0;
					this.lblTempRectNoiseMin.Text = "";
					pNoise.g_TempRectMinCount = 0;
				}
				else
				{
					pNoise.g_TempRectMinCount++;
					// A while rather than a single Dequeue, so lowering g_TemporalRectImages trims
					// the history down to the new size in one pass.
					while (pNoise.Que_TemporalRectVals.Count >= pNoise.g_TemporalRectImages)
					{
						pNoise.Que_TemporalRectVals.Dequeue();
					}
					pNoise.Que_TemporalRectVals.Enqueue(pNoise.g_RectMean);
					count = pNoise.Que_TemporalRectVals.Count;
					// Until the queue holds g_TemporalRectImages means, the labels stay blank and
					// the minimum series is reset every frame.
					if (count < pNoise.g_TemporalRectImages)
					{
						this.lblTemporalRectNoise.Text = "";
						pNoise.g_TempRectNoiseMin = 0;
						this.lblTempRectNoiseMin.Text = "";
						pNoise.g_TempRectMinCount = 0;
					}
					else
					{
						yValues = pNoise.Que_TemporalRectVals.ToArray();
						xValues = new double[count];
						for (i = 0; i < count; i++)
						{
							xValues[i] = (double)i;
						}
						fitValues = CurveFit.PolynomialFit(xValues, yValues, 3, PolynomialFitAlgorithm.Householder);
						residuals = new double[count];
						for (i = 0; i < count; i++)
						{
							residuals[i] = yValues[i] - fitValues[i];
						}
						stdDevBits = Statistics.StandardDeviation(residuals) * uCal.g_16BitResolution;
						noise = this.calcNoise(stdDevBits);
						noiseText = string.Format("{0:0.00}", noise);
						this.lblTemporalRectNoise.Text = noiseText;
						if (pNoise.g_TempRectNoiseMin == 0 || noise < pNoise.g_TempRectNoiseMin)
						{
							pNoise.g_TempRectNoiseMin = noise;
						}
						// The minimum label appears only after g_TemporalRectImages more
						// full-window readings. It then stays until the next batch completes.
						if (pNoise.g_TempRectMinCount >= pNoise.g_TemporalRectImages)
						{
							this.lblTempRectNoiseMin.Text = string.Format("{0:0.00}", pNoise.g_TempRectNoiseMin);
							pNoise.g_TempRectNoiseMin = 0;
							pNoise.g_TempRectMinCount = 0;
						}
					}
				}
			}
			catch (Exception exception)
			{
				pException.ProcessException(exception, true);
			}
		}

		/// <summary>
		/// Stores the mK-per-bit ratio as 1000·(BbHigh−BbLow) /
		/// (g_16BitResolution·(RawHigh−RawLow)). Example: blackbody 20→30, raw 20→30 and a
		/// resolution of 0.5 give 1000·10/(0.5·10) = 2000.
		/// </summary>
		private void calcMkPerRawBit()
		{
			try
			{
				// Only exact equality is refused. Raw high below raw low still goes through and
				// gives a negative ratio.
				if (pNoise.g_RawHigh == pNoise.g_RawLow)
				{
					uUtility.ShowExclamMessage("The raw high and low values are equal and will result in division by 0.", "", "Calculate Conversion Ratio", true);
				}
				else
				{
					pNoise.SetIni_RatioValue((double)1000 * (pNoise.g_BbHigh - pNoise.g_BbLow) / (uCal.g_16BitResolution * (pNoise.g_RawHigh - pNoise.g_RawLow)));
				}
			}
			catch (Exception exception)
			{
				pException.ProcessException(exception, true);
			}
		}

		/// <summary>
		/// Rebuilds the shared region flags from the current graphics list on every call. All flags
		/// are cleared first, so a region that was deleted stops being measured on the next pass.
		/// </summary>
		public void createRegionShapeArray()
		{
			MIL_INT regionType = 0;
			int region = 0;
			int point = 0;
			try
			{
				pNoise.g_PointFound = null;
				pNoise.g_PointMax = null;
				pNoise.g_LineFound = false;
				pNoise.g_RectFound = false;
				// With no regions the point arrays stay null. The temporal point calculation
				// relies on that to return early.
				if (uGraphics.g_NumRegions != 0)
				{
					pNoise.g_PointFound = new bool[2];
					pNoise.g_PointMax = new double[2];
					pNoise.g_PointFound[0] = false;
					pNoise.g_PointFound[1] = false;
					pNoise.g_LineFound = false;
					pNoise.g_RectFound = false;
					region = 0;
					while (region < uGraphics.g_NumRegions)
					{
						// Region types are compared with fixed values. Each type feeds only one
						// kind of slot, and any other type is ignored.
						MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX((MIL_INT)region), 268435456, 1518, ref regionType);
						if (regionType != 1506)
						{
							if (regionType != 1508)
							{
								// Only the first region of this type is used. Its mean and
								// standard deviation are copied from pRegSettings at the same
								// region index, so those arrays must line up with the graphics
								// list.
								if (regionType == 1512 && !pNoise.g_RectFound)
								{
									pNoise.g_RectMean = pRegSettings.g_MeanC[region];
									pNoise.g_RectStdDev = pRegSettings.g_StdDevC[region];
									pNoise.g_RectFound = true;
								}
							}
							else if (!pNoise.g_LineFound)
							{
								// Only the first region of this type is used. It reads the start
								// (index 0) and end (index 1) coordinates of the line into the
								// pNoise fields the line calculation samples.
								MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX((MIL_INT)region), 0, 13312, ref pNoise.g_LineStartX_);
								MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX((MIL_INT)region), 0, 17408, ref pNoise.g_LineStartY_);
								MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX((MIL_INT)region), 1, 13312, ref pNoise.g_LineEndX_);
								MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX((MIL_INT)region), 1, 17408, ref pNoise.g_LineEndY_);
								pNoise.g_LineFound = true;
							}
						}
						else
						{
							// Fills the first free point slot with the region's maximum from
							// pRegSettings. At most two regions are taken, and any further ones
							// are ignored.
							point = 0;
							while (point < 2)
							{
								if (!pNoise.g_PointFound[point])
								{
									pNoise.g_PointMax[point] = pRegSettings.g_MaxC[region];
									pNoise.g_PointFound[point] = true;
									break;
								}
								else
								{
									point++;
								}
							}
						}
						region++;
					}
				}
			}
			catch (Exception exception)
			{
				pException.ProcessException(exception, true);
			}
		}

		/// <summary>
		/// The alert labels follow the current calibration and averaging flags. SetIni_vNoise then
		/// lets pNoise push its stored settings into this window.
		/// </summary>
		private void initControls()
		{
			this.lblRawDataOff.Visible = !uCal.g_RawDataDisplayOn;
			this.lblImageAvgOn.Visible = uImage.g_ImageAvgEnable;
			pNoise.SetIni_vNoise();
		}

		/// <summary>
		/// Clears all three histories each time the window loads, so no samples from an earlier
		/// session carry over.
		/// </summary>
		private void initVariables()
		{
			pNoise.ClearTemporalPointQueue();
			pNoise.ClearTemporalRectQueue();
			pNoise.ClearSpatialLineQueue();
		}

		private void populateControls()
		{
		}

		public void HidelblRawDataOff()
		{
			this.lblRawDataOff.Visible = false;
		}

		/// <summary>
		/// Disposes the designer's component container, which owns the image list, before the base
		/// form tears down its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The designer sets default values such as "235" label text, 59 images and a norm of 10.
		/// SetIni_vNoise and the calculations replace them once the window is loaded. The
		/// blackbody, raw and ratio controls step by 0.1 to two decimals. The five enable check
		/// boxes and the Bits button have AutoCheck off, so a click changes no state in the control
		/// itself.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager prePropertyNoiseResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(vNoise));
			this.imlOnOffLarge = new ImageList(this.components);
			this.mstNoise = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new ToolStripMenuItem();
			this.mnuExit = new ToolStripMenuItem();
			this.groupBox2 = new GroupBox();
			this.label13 = new Label();
			this.label12 = new Label();
			this.label11 = new Label();
			this.chkTemporalPointEnable = new CheckBox();
			this.lblTempPointNoiseMin1 = new Label();
			this.lblTempPointNoiseMin0 = new Label();
			this.lblTemporalPointNoise1 = new Label();
			this.btnTemporalPointReset = new Button();
			this.label1 = new Label();
			this.lblTemporalPointNoise0 = new Label();
			this.nudTemporalPointImages = new NumericUpDown();
			this.groupBox1 = new GroupBox();
			this.chkSpatialRectEnable = new CheckBox();
			this.lblSpatialRectNoise = new Label();
			this.label18 = new Label();
			this.nudStdDevNum = new NumericUpDown();
			this.btnRestoreDefaults = new Button();
			this.groupBox3 = new GroupBox();
			this.label14 = new Label();
			this.lblTempRectNoiseMin = new Label();
			this.lblTemporalRectNoise = new Label();
			this.btnTemporalRectReset = new Button();
			this.label5 = new Label();
			this.nudTemporalRectImages = new NumericUpDown();
			this.chkTemporalRectEnable = new CheckBox();
			this.groupBox4 = new GroupBox();
			this.label29 = new Label();
			this.nudSpatialColumnNorm = new NumericUpDown();
			this.lblSpatialColumnNoise = new Label();
			this.chkSpatialColumnEnable = new CheckBox();
			this.groupBox8 = new GroupBox();
			this.radBits = new RadioButton();
			this.radMk = new RadioButton();
			this.groupBox7 = new GroupBox();
			this.label10 = new Label();
			this.label9 = new Label();
			this.label47 = new Label();
			this.nudBbLow = new NumericUpDown();
			this.btnCalcRatio = new Button();
			this.label6 = new Label();
			this.nudRawLow = new NumericUpDown();
			this.label2 = new Label();
			this.nudRatioValue = new NumericUpDown();
			this.nudBbHigh = new NumericUpDown();
			this.label4 = new Label();
			this.nudRawHigh = new NumericUpDown();
			this.label3 = new Label();
			this.groupBox6 = new GroupBox();
			this.label15 = new Label();
			this.lblSpatialLineNoiseMin = new Label();
			this.label8 = new Label();
			this.btnSpatialLineReset = new Button();
			this.label7 = new Label();
			this.nudSpatialLineReadings = new NumericUpDown();
			this.lblSpatialLineNoise = new Label();
			this.chkSpatialLineEnable = new CheckBox();
			this.lblImageAvgOn = new Label();
			this.lblRawDataOff = new Label();
			this.groupBox5 = new GroupBox();
			this.mstNoise.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudTemporalPointImages).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudStdDevNum).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudTemporalRectImages).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudSpatialColumnNorm).BeginInit();
			this.groupBox8.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudBbLow).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudRawLow).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudRatioValue).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudBbHigh).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudRawHigh).BeginInit();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudSpatialLineReadings).BeginInit();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			this.imlOnOffLarge.ImageStream = ((ImageListStreamer)prePropertyNoiseResourceManager.GetObject("imlOnOffLarge.ImageStream"));
			this.imlOnOffLarge.TransparentColor = Color.Transparent;
			this.imlOnOffLarge.Images.SetKeyName(0, "off-large.jpg");
			this.imlOnOffLarge.Images.SetKeyName(1, "on-large.jpg");
			this.mstNoise.Items.AddRange(new ToolStripItem[] { this.mnuFile });
			this.mstNoise.Location = new System.Drawing.Point(0, 0);
			this.mstNoise.Name = "mstNoise";
			this.mstNoise.Size = new Size(369, 24);
			this.mstNoise.TabIndex = 0;
			this.mstNoise.Text = "MenuStrip1";
			this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mnuExit });
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new Size(37, 20);
			this.mnuFile.Text = "&File";
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new Size(93, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
			this.groupBox2.Controls.Add(this.label13);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Controls.Add(this.chkTemporalPointEnable);
			this.groupBox2.Controls.Add(this.lblTempPointNoiseMin1);
			this.groupBox2.Controls.Add(this.lblTempPointNoiseMin0);
			this.groupBox2.Controls.Add(this.lblTemporalPointNoise1);
			this.groupBox2.Controls.Add(this.btnTemporalPointReset);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.lblTemporalPointNoise0);
			this.groupBox2.Controls.Add(this.nudTemporalPointImages);
			this.groupBox2.Location = new System.Drawing.Point(12, 222);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(190, 95);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Temporal Point";
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(54, 42);
			this.label13.Name = "label13";
			this.label13.Size = new Size(23, 13);
			this.label13.TabIndex = 126;
			this.label13.Text = "min";
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(145, 10);
			this.label12.Name = "label12";
			this.label12.Size = new Size(25, 13);
			this.label12.TabIndex = 124;
			this.label12.Text = "pt 2";
			this.label12.TextAlign = ContentAlignment.MiddleCenter;
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(89, 10);
			this.label11.Name = "label11";
			this.label11.Size = new Size(25, 13);
			this.label11.TabIndex = 123;
			this.label11.Text = "pt 1";
			this.label11.TextAlign = ContentAlignment.MiddleCenter;
			this.chkTemporalPointEnable.AutoCheck = false;
			this.chkTemporalPointEnable.AutoSize = true;
			this.chkTemporalPointEnable.Location = new System.Drawing.Point(11, 24);
			this.chkTemporalPointEnable.Name = "chkTemporalPointEnable";
			this.chkTemporalPointEnable.Size = new Size(59, 17);
			this.chkTemporalPointEnable.TabIndex = 122;
			this.chkTemporalPointEnable.Text = "Enable";
			this.chkTemporalPointEnable.UseVisualStyleBackColor = true;
			this.chkTemporalPointEnable.Click += new EventHandler(this.chkTemporalPointEnable_Click);
			this.lblTempPointNoiseMin1.BorderStyle = BorderStyle.FixedSingle;
			this.lblTempPointNoiseMin1.Location = new System.Drawing.Point(133, 41);
			this.lblTempPointNoiseMin1.Name = "lblTempPointNoiseMin1";
			this.lblTempPointNoiseMin1.Size = new Size(50, 15);
			this.lblTempPointNoiseMin1.TabIndex = 11;
			this.lblTempPointNoiseMin1.Text = "235";
			this.lblTempPointNoiseMin1.TextAlign = ContentAlignment.MiddleRight;
			this.lblTempPointNoiseMin0.BorderStyle = BorderStyle.FixedSingle;
			this.lblTempPointNoiseMin0.Location = new System.Drawing.Point(77, 41);
			this.lblTempPointNoiseMin0.Name = "lblTempPointNoiseMin0";
			this.lblTempPointNoiseMin0.Size = new Size(50, 15);
			this.lblTempPointNoiseMin0.TabIndex = 10;
			this.lblTempPointNoiseMin0.Text = "235";
			this.lblTempPointNoiseMin0.TextAlign = ContentAlignment.MiddleRight;
			this.lblTemporalPointNoise1.BorderStyle = BorderStyle.FixedSingle;
			this.lblTemporalPointNoise1.Location = new System.Drawing.Point(133, 24);
			this.lblTemporalPointNoise1.Name = "lblTemporalPointNoise1";
			this.lblTemporalPointNoise1.Size = new Size(50, 15);
			this.lblTemporalPointNoise1.TabIndex = 9;
			this.lblTemporalPointNoise1.Text = "235";
			this.lblTemporalPointNoise1.TextAlign = ContentAlignment.MiddleRight;
			this.btnTemporalPointReset.BackColor = SystemColors.Control;
			this.btnTemporalPointReset.Cursor = Cursors.Default;
			this.btnTemporalPointReset.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnTemporalPointReset.ForeColor = SystemColors.ControlText;
			this.btnTemporalPointReset.Location = new System.Drawing.Point(76, 63);
			this.btnTemporalPointReset.Name = "btnTemporalPointReset";
			this.btnTemporalPointReset.RightToLeft = RightToLeft.No;
			this.btnTemporalPointReset.Size = new Size(50, 23);
			this.btnTemporalPointReset.TabIndex = 7;
			this.btnTemporalPointReset.Text = "Reset";
			this.btnTemporalPointReset.UseVisualStyleBackColor = true;
			this.btnTemporalPointReset.Click += new EventHandler(this.btnTemporalPointReset_Click);
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 49);
			this.label1.Name = "label1";
			this.label1.Size = new Size(41, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Images";
			this.lblTemporalPointNoise0.BorderStyle = BorderStyle.FixedSingle;
			this.lblTemporalPointNoise0.Location = new System.Drawing.Point(77, 24);
			this.lblTemporalPointNoise0.Name = "lblTemporalPointNoise0";
			this.lblTemporalPointNoise0.Size = new Size(50, 15);
			this.lblTemporalPointNoise0.TabIndex = 5;
			this.lblTemporalPointNoise0.Text = "235";
			this.lblTemporalPointNoise0.TextAlign = ContentAlignment.MiddleRight;
			this.nudTemporalPointImages.Location = new System.Drawing.Point(11, 65);
			this.nudTemporalPointImages.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.nudTemporalPointImages.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
			this.nudTemporalPointImages.Name = "nudTemporalPointImages";
			this.nudTemporalPointImages.Size = new Size(50, 20);
			this.nudTemporalPointImages.TabIndex = 4;
			this.nudTemporalPointImages.TextAlign = HorizontalAlignment.Right;
			this.nudTemporalPointImages.UpDownAlign = LeftRightAlignment.Left;
			this.nudTemporalPointImages.Value = new decimal(new int[] { 59, 0, 0, 0 });
			this.nudTemporalPointImages.ValueChanged += new EventHandler(this.nudTemporalPointImages_ValueChanged);
			this.groupBox1.Controls.Add(this.chkSpatialRectEnable);
			this.groupBox1.Controls.Add(this.lblSpatialRectNoise);
			this.groupBox1.Location = new System.Drawing.Point(12, 434);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(140, 50);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Spatial Rectangle";
			this.chkSpatialRectEnable.AutoCheck = false;
			this.chkSpatialRectEnable.AutoSize = true;
			this.chkSpatialRectEnable.Location = new System.Drawing.Point(11, 24);
			this.chkSpatialRectEnable.Name = "chkSpatialRectEnable";
			this.chkSpatialRectEnable.Size = new Size(59, 17);
			this.chkSpatialRectEnable.TabIndex = 123;
			this.chkSpatialRectEnable.Text = "Enable";
			this.chkSpatialRectEnable.UseVisualStyleBackColor = true;
			this.chkSpatialRectEnable.Click += new EventHandler(this.chkSpatialRectEnable_Click);
			this.lblSpatialRectNoise.BorderStyle = BorderStyle.FixedSingle;
			this.lblSpatialRectNoise.Location = new System.Drawing.Point(77, 24);
			this.lblSpatialRectNoise.Name = "lblSpatialRectNoise";
			this.lblSpatialRectNoise.Size = new Size(50, 15);
			this.lblSpatialRectNoise.TabIndex = 6;
			this.lblSpatialRectNoise.Text = "235";
			this.lblSpatialRectNoise.TextAlign = ContentAlignment.MiddleRight;
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(9, 29);
			this.label18.Name = "label18";
			this.label18.Size = new Size(98, 13);
			this.label18.TabIndex = 158;
			this.label18.Text = "Number of Std Dev";
			this.nudStdDevNum.Location = new System.Drawing.Point(12, 45);
			this.nudStdDevNum.Maximum = new decimal(new int[] { 6, 0, 0, 0 });
			this.nudStdDevNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudStdDevNum.Name = "nudStdDevNum";
			this.nudStdDevNum.Size = new Size(50, 20);
			this.nudStdDevNum.TabIndex = 159;
			this.nudStdDevNum.TextAlign = HorizontalAlignment.Right;
			this.nudStdDevNum.UpDownAlign = LeftRightAlignment.Left;
			this.nudStdDevNum.Value = new decimal(new int[] { 3, 0, 0, 0 });
			this.nudStdDevNum.ValueChanged += new EventHandler(this.nudStdDevNum_ValueChanged);
			this.btnRestoreDefaults.BackColor = SystemColors.Control;
			this.btnRestoreDefaults.Cursor = Cursors.Default;
			this.btnRestoreDefaults.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnRestoreDefaults.ForeColor = SystemColors.ControlText;
			this.btnRestoreDefaults.Location = new System.Drawing.Point(217, 461);
			this.btnRestoreDefaults.Name = "btnRestoreDefaults";
			this.btnRestoreDefaults.RightToLeft = RightToLeft.No;
			this.btnRestoreDefaults.Size = new Size(140, 23);
			this.btnRestoreDefaults.TabIndex = 161;
			this.btnRestoreDefaults.Text = "Restore Default Values";
			this.btnRestoreDefaults.UseVisualStyleBackColor = true;
			this.btnRestoreDefaults.Click += new EventHandler(this.btnRestoreDefaults_Click);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.lblTempRectNoiseMin);
			this.groupBox3.Controls.Add(this.lblTemporalRectNoise);
			this.groupBox3.Controls.Add(this.btnTemporalRectReset);
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.nudTemporalRectImages);
			this.groupBox3.Controls.Add(this.chkTemporalRectEnable);
			this.groupBox3.Location = new System.Drawing.Point(208, 222);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(150, 95);
			this.groupBox3.TabIndex = 162;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Temporal Rectangle Mean";
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(67, 41);
			this.label14.Name = "label14";
			this.label14.Size = new Size(23, 13);
			this.label14.TabIndex = 131;
			this.label14.Text = "min";
			this.lblTempRectNoiseMin.BorderStyle = BorderStyle.FixedSingle;
			this.lblTempRectNoiseMin.Location = new System.Drawing.Point(90, 41);
			this.lblTempRectNoiseMin.Name = "lblTempRectNoiseMin";
			this.lblTempRectNoiseMin.Size = new Size(50, 15);
			this.lblTempRectNoiseMin.TabIndex = 130;
			this.lblTempRectNoiseMin.Text = "235";
			this.lblTempRectNoiseMin.TextAlign = ContentAlignment.MiddleRight;
			this.lblTemporalRectNoise.BorderStyle = BorderStyle.FixedSingle;
			this.lblTemporalRectNoise.Location = new System.Drawing.Point(90, 24);
			this.lblTemporalRectNoise.Name = "lblTemporalRectNoise";
			this.lblTemporalRectNoise.Size = new Size(50, 15);
			this.lblTemporalRectNoise.TabIndex = 128;
			this.lblTemporalRectNoise.Text = "235";
			this.lblTemporalRectNoise.TextAlign = ContentAlignment.MiddleRight;
			this.btnTemporalRectReset.BackColor = SystemColors.Control;
			this.btnTemporalRectReset.Cursor = Cursors.Default;
			this.btnTemporalRectReset.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnTemporalRectReset.ForeColor = SystemColors.ControlText;
			this.btnTemporalRectReset.Location = new System.Drawing.Point(90, 63);
			this.btnTemporalRectReset.Name = "btnTemporalRectReset";
			this.btnTemporalRectReset.RightToLeft = RightToLeft.No;
			this.btnTemporalRectReset.Size = new Size(50, 23);
			this.btnTemporalRectReset.TabIndex = 127;
			this.btnTemporalRectReset.Text = "Reset";
			this.btnTemporalRectReset.UseVisualStyleBackColor = true;
			this.btnTemporalRectReset.Click += new EventHandler(this.btnTemporalRectReset_Click);
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 49);
			this.label5.Name = "label5";
			this.label5.Size = new Size(41, 13);
			this.label5.TabIndex = 125;
			this.label5.Text = "Images";
			this.nudTemporalRectImages.Location = new System.Drawing.Point(11, 65);
			this.nudTemporalRectImages.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
			this.nudTemporalRectImages.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
			this.nudTemporalRectImages.Name = "nudTemporalRectImages";
			this.nudTemporalRectImages.Size = new Size(60, 20);
			this.nudTemporalRectImages.TabIndex = 126;
			this.nudTemporalRectImages.TextAlign = HorizontalAlignment.Right;
			this.nudTemporalRectImages.UpDownAlign = LeftRightAlignment.Left;
			this.nudTemporalRectImages.Value = new decimal(new int[] { 18000, 0, 0, 0 });
			this.nudTemporalRectImages.ValueChanged += new EventHandler(this.nudTemporalRectImages_ValueChanged);
			this.chkTemporalRectEnable.AutoCheck = false;
			this.chkTemporalRectEnable.AutoSize = true;
			this.chkTemporalRectEnable.Location = new System.Drawing.Point(11, 24);
			this.chkTemporalRectEnable.Name = "chkTemporalRectEnable";
			this.chkTemporalRectEnable.Size = new Size(59, 17);
			this.chkTemporalRectEnable.TabIndex = 124;
			this.chkTemporalRectEnable.Text = "Enable";
			this.chkTemporalRectEnable.UseVisualStyleBackColor = true;
			this.chkTemporalRectEnable.Click += new EventHandler(this.chkTemporalRectEnable_Click);
			this.groupBox4.Controls.Add(this.label29);
			this.groupBox4.Controls.Add(this.nudSpatialColumnNorm);
			this.groupBox4.Controls.Add(this.lblSpatialColumnNoise);
			this.groupBox4.Controls.Add(this.chkSpatialColumnEnable);
			this.groupBox4.Location = new System.Drawing.Point(208, 323);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(150, 105);
			this.groupBox4.TabIndex = 163;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Spatial Column";
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(9, 60);
			this.label29.Name = "label29";
			this.label29.Size = new Size(53, 13);
			this.label29.TabIndex = 134;
			this.label29.Text = "Normalize";
			this.nudSpatialColumnNorm.Location = new System.Drawing.Point(12, 76);
			this.nudSpatialColumnNorm.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudSpatialColumnNorm.Name = "nudSpatialColumnNorm";
			this.nudSpatialColumnNorm.Size = new Size(50, 20);
			this.nudSpatialColumnNorm.TabIndex = 135;
			this.nudSpatialColumnNorm.TextAlign = HorizontalAlignment.Right;
			this.nudSpatialColumnNorm.UpDownAlign = LeftRightAlignment.Left;
			this.nudSpatialColumnNorm.Value = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudSpatialColumnNorm.ValueChanged += new EventHandler(this.nudSpatialColumnNorm_ValueChanged);
			this.lblSpatialColumnNoise.BorderStyle = BorderStyle.FixedSingle;
			this.lblSpatialColumnNoise.Location = new System.Drawing.Point(90, 24);
			this.lblSpatialColumnNoise.Name = "lblSpatialColumnNoise";
			this.lblSpatialColumnNoise.Size = new Size(50, 15);
			this.lblSpatialColumnNoise.TabIndex = 133;
			this.lblSpatialColumnNoise.Text = "235";
			this.lblSpatialColumnNoise.TextAlign = ContentAlignment.MiddleRight;
			this.chkSpatialColumnEnable.AutoCheck = false;
			this.chkSpatialColumnEnable.AutoSize = true;
			this.chkSpatialColumnEnable.Location = new System.Drawing.Point(12, 24);
			this.chkSpatialColumnEnable.Name = "chkSpatialColumnEnable";
			this.chkSpatialColumnEnable.Size = new Size(59, 17);
			this.chkSpatialColumnEnable.TabIndex = 129;
			this.chkSpatialColumnEnable.Text = "Enable";
			this.chkSpatialColumnEnable.UseVisualStyleBackColor = true;
			this.chkSpatialColumnEnable.Click += new EventHandler(this.chkSpatialColumnEnable_Click);
			this.groupBox8.Controls.Add(this.radBits);
			this.groupBox8.Controls.Add(this.radMk);
			this.groupBox8.Location = new System.Drawing.Point(12, 76);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new Size(90, 70);
			this.groupBox8.TabIndex = 128;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Units";
			this.radBits.AutoCheck = false;
			this.radBits.AutoSize = true;
			this.radBits.Location = new System.Drawing.Point(11, 19);
			this.radBits.Name = "radBits";
			this.radBits.Size = new Size(42, 17);
			this.radBits.TabIndex = 154;
			this.radBits.TabStop = true;
			this.radBits.Text = "Bits";
			this.radBits.UseVisualStyleBackColor = true;
			this.radBits.Click += new EventHandler(this.radBits_Click);
			this.radMk.AutoSize = true;
			this.radMk.Location = new System.Drawing.Point(11, 42);
			this.radMk.Name = "radMk";
			this.radMk.Size = new Size(40, 17);
			this.radMk.TabIndex = 152;
			this.radMk.TabStop = true;
			this.radMk.Text = "mK";
			this.radMk.UseVisualStyleBackColor = true;
			this.radMk.Click += new EventHandler(this.radMk_Click);
			this.groupBox7.Controls.Add(this.label10);
			this.groupBox7.Controls.Add(this.label9);
			this.groupBox7.Controls.Add(this.label47);
			this.groupBox7.Controls.Add(this.nudBbLow);
			this.groupBox7.Controls.Add(this.btnCalcRatio);
			this.groupBox7.Controls.Add(this.label6);
			this.groupBox7.Controls.Add(this.nudRawLow);
			this.groupBox7.Controls.Add(this.label2);
			this.groupBox7.Controls.Add(this.nudRatioValue);
			this.groupBox7.Controls.Add(this.nudBbHigh);
			this.groupBox7.Controls.Add(this.label4);
			this.groupBox7.Controls.Add(this.nudRawHigh);
			this.groupBox7.Controls.Add(this.label3);
			this.groupBox7.Location = new System.Drawing.Point(108, 76);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new Size(250, 140);
			this.groupBox7.TabIndex = 127;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Raw Bits to mK Conversion";
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(76, 80);
			this.label10.Name = "label10";
			this.label10.Size = new Size(18, 13);
			this.label10.TabIndex = 134;
			this.label10.Text = "°C";
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(76, 40);
			this.label9.Name = "label9";
			this.label9.Size = new Size(18, 13);
			this.label9.TabIndex = 133;
			this.label9.Text = "°C";
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(11, 21);
			this.label47.Name = "label47";
			this.label47.Size = new Size(80, 13);
			this.label47.TabIndex = 112;
			this.label47.Text = "Blackbody Low";
			this.nudBbLow.DecimalPlaces = 2;
			this.nudBbLow.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudBbLow.Location = new System.Drawing.Point(14, 38);
			this.nudBbLow.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudBbLow.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudBbLow.Name = "nudBbLow";
			this.nudBbLow.Size = new Size(60, 20);
			this.nudBbLow.TabIndex = 111;
			this.nudBbLow.TextAlign = HorizontalAlignment.Right;
			this.nudBbLow.UpDownAlign = LeftRightAlignment.Left;
			this.nudBbLow.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudBbLow.ValueChanged += new EventHandler(this.nudBbLow_ValueChanged);
			this.btnCalcRatio.BackColor = SystemColors.Control;
			this.btnCalcRatio.Cursor = Cursors.Default;
			this.btnCalcRatio.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnCalcRatio.ForeColor = SystemColors.ControlText;
			this.btnCalcRatio.Location = new System.Drawing.Point(14, 109);
			this.btnCalcRatio.Name = "btnCalcRatio";
			this.btnCalcRatio.RightToLeft = RightToLeft.No;
			this.btnCalcRatio.Size = new Size(80, 23);
			this.btnCalcRatio.TabIndex = 126;
			this.btnCalcRatio.Text = "Calc Ratio";
			this.btnCalcRatio.UseVisualStyleBackColor = true;
			this.btnCalcRatio.Click += new EventHandler(this.btnCalcRatio_Click);
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(182, 113);
			this.label6.Name = "label6";
			this.label6.Size = new Size(44, 13);
			this.label6.TabIndex = 125;
			this.label6.Text = "[mK/bit]";
			this.nudRawLow.DecimalPlaces = 2;
			this.nudRawLow.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudRawLow.Location = new System.Drawing.Point(120, 38);
			this.nudRawLow.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudRawLow.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudRawLow.Name = "nudRawLow";
			this.nudRawLow.Size = new Size(60, 20);
			this.nudRawLow.TabIndex = 113;
			this.nudRawLow.TextAlign = HorizontalAlignment.Right;
			this.nudRawLow.UpDownAlign = LeftRightAlignment.Left;
			this.nudRawLow.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudRawLow.ValueChanged += new EventHandler(this.nudRawLow_ValueChanged);
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(117, 21);
			this.label2.Name = "label2";
			this.label2.Size = new Size(52, 13);
			this.label2.TabIndex = 114;
			this.label2.Text = "Raw Low";
			this.nudRatioValue.DecimalPlaces = 2;
			this.nudRatioValue.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudRatioValue.Location = new System.Drawing.Point(120, 111);
			this.nudRatioValue.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudRatioValue.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudRatioValue.Name = "nudRatioValue";
			this.nudRatioValue.Size = new Size(60, 20);
			this.nudRatioValue.TabIndex = 124;
			this.nudRatioValue.TextAlign = HorizontalAlignment.Right;
			this.nudRatioValue.UpDownAlign = LeftRightAlignment.Left;
			this.nudRatioValue.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudRatioValue.ValueChanged += new EventHandler(this.nudRatioValue_ValueChanged);
			this.nudBbHigh.DecimalPlaces = 2;
			this.nudBbHigh.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudBbHigh.Location = new System.Drawing.Point(14, 78);
			this.nudBbHigh.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudBbHigh.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudBbHigh.Name = "nudBbHigh";
			this.nudBbHigh.Size = new Size(60, 20);
			this.nudBbHigh.TabIndex = 115;
			this.nudBbHigh.TextAlign = HorizontalAlignment.Right;
			this.nudBbHigh.UpDownAlign = LeftRightAlignment.Left;
			this.nudBbHigh.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudBbHigh.ValueChanged += new EventHandler(this.nudBbHigh_ValueChanged);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(11, 61);
			this.label4.Name = "label4";
			this.label4.Size = new Size(82, 13);
			this.label4.TabIndex = 116;
			this.label4.Text = "Blackbody High";
			this.nudRawHigh.DecimalPlaces = 2;
			this.nudRawHigh.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudRawHigh.Location = new System.Drawing.Point(120, 78);
			this.nudRawHigh.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudRawHigh.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.nudRawHigh.Name = "nudRawHigh";
			this.nudRawHigh.Size = new Size(60, 20);
			this.nudRawHigh.TabIndex = 117;
			this.nudRawHigh.TextAlign = HorizontalAlignment.Right;
			this.nudRawHigh.UpDownAlign = LeftRightAlignment.Left;
			this.nudRawHigh.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudRawHigh.ValueChanged += new EventHandler(this.nudRawHigh_ValueChanged);
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(117, 61);
			this.label3.Name = "label3";
			this.label3.Size = new Size(54, 13);
			this.label3.TabIndex = 118;
			this.label3.Text = "Raw High";
			this.groupBox6.Controls.Add(this.label15);
			this.groupBox6.Controls.Add(this.lblSpatialLineNoiseMin);
			this.groupBox6.Controls.Add(this.label8);
			this.groupBox6.Controls.Add(this.btnSpatialLineReset);
			this.groupBox6.Controls.Add(this.label7);
			this.groupBox6.Controls.Add(this.nudSpatialLineReadings);
			this.groupBox6.Controls.Add(this.lblSpatialLineNoise);
			this.groupBox6.Controls.Add(this.chkSpatialLineEnable);
			this.groupBox6.Location = new System.Drawing.Point(12, 323);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new Size(140, 105);
			this.groupBox6.TabIndex = 165;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Spatial Line";
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(54, 42);
			this.label15.Name = "label15";
			this.label15.Size = new Size(23, 13);
			this.label15.TabIndex = 134;
			this.label15.Text = "min";
			this.lblSpatialLineNoiseMin.BorderStyle = BorderStyle.FixedSingle;
			this.lblSpatialLineNoiseMin.Location = new System.Drawing.Point(77, 41);
			this.lblSpatialLineNoiseMin.Name = "lblSpatialLineNoiseMin";
			this.lblSpatialLineNoiseMin.Size = new Size(50, 15);
			this.lblSpatialLineNoiseMin.TabIndex = 133;
			this.lblSpatialLineNoiseMin.Text = "235";
			this.lblSpatialLineNoiseMin.TextAlign = ContentAlignment.MiddleRight;
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(67, 78);
			this.label8.Name = "label8";
			this.label8.Size = new Size(0, 13);
			this.label8.TabIndex = 132;
			this.btnSpatialLineReset.BackColor = SystemColors.Control;
			this.btnSpatialLineReset.Cursor = Cursors.Default;
			this.btnSpatialLineReset.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnSpatialLineReset.ForeColor = SystemColors.ControlText;
			this.btnSpatialLineReset.Location = new System.Drawing.Point(77, 74);
			this.btnSpatialLineReset.Name = "btnSpatialLineReset";
			this.btnSpatialLineReset.RightToLeft = RightToLeft.No;
			this.btnSpatialLineReset.Size = new Size(50, 23);
			this.btnSpatialLineReset.TabIndex = 131;
			this.btnSpatialLineReset.Text = "Reset";
			this.btnSpatialLineReset.UseVisualStyleBackColor = true;
			this.btnSpatialLineReset.Click += new EventHandler(this.btnSpatialLineReset_Click);
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(11, 60);
			this.label7.Name = "label7";
			this.label7.Size = new Size(52, 13);
			this.label7.TabIndex = 129;
			this.label7.Text = "Readings";
			this.nudSpatialLineReadings.Location = new System.Drawing.Point(14, 76);
			this.nudSpatialLineReadings.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.nudSpatialLineReadings.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
			this.nudSpatialLineReadings.Name = "nudSpatialLineReadings";
			this.nudSpatialLineReadings.Size = new Size(50, 20);
			this.nudSpatialLineReadings.TabIndex = 130;
			this.nudSpatialLineReadings.TextAlign = HorizontalAlignment.Right;
			this.nudSpatialLineReadings.UpDownAlign = LeftRightAlignment.Left;
			this.nudSpatialLineReadings.Value = new decimal(new int[] { 59, 0, 0, 0 });
			this.nudSpatialLineReadings.ValueChanged += new EventHandler(this.nudSpatialLineReadings_ValueChanged);
			this.lblSpatialLineNoise.BorderStyle = BorderStyle.FixedSingle;
			this.lblSpatialLineNoise.Location = new System.Drawing.Point(77, 24);
			this.lblSpatialLineNoise.Name = "lblSpatialLineNoise";
			this.lblSpatialLineNoise.Size = new Size(50, 15);
			this.lblSpatialLineNoise.TabIndex = 128;
			this.lblSpatialLineNoise.Text = "235";
			this.lblSpatialLineNoise.TextAlign = ContentAlignment.MiddleRight;
			this.chkSpatialLineEnable.AutoCheck = false;
			this.chkSpatialLineEnable.AutoSize = true;
			this.chkSpatialLineEnable.Location = new System.Drawing.Point(14, 24);
			this.chkSpatialLineEnable.Name = "chkSpatialLineEnable";
			this.chkSpatialLineEnable.Size = new Size(59, 17);
			this.chkSpatialLineEnable.TabIndex = 124;
			this.chkSpatialLineEnable.Text = "Enable";
			this.chkSpatialLineEnable.UseVisualStyleBackColor = true;
			this.chkSpatialLineEnable.Click += new EventHandler(this.chkSpatialLineEnable_Click);
			this.lblImageAvgOn.AutoSize = true;
			this.lblImageAvgOn.ForeColor = Color.FromArgb(192, 0, 0);
			this.lblImageAvgOn.Location = new System.Drawing.Point(6, 39);
			this.lblImageAvgOn.Name = "lblImageAvgOn";
			this.lblImageAvgOn.Size = new Size(75, 13);
			this.lblImageAvgOn.TabIndex = 166;
			this.lblImageAvgOn.Text = "Image Avg On";
			this.lblRawDataOff.AutoSize = true;
			this.lblRawDataOff.ForeColor = Color.FromArgb(192, 0, 0);
			this.lblRawDataOff.Location = new System.Drawing.Point(6, 21);
			this.lblRawDataOff.Name = "lblRawDataOff";
			this.lblRawDataOff.Size = new Size(72, 13);
			this.lblRawDataOff.TabIndex = 167;
			this.lblRawDataOff.Text = "Raw Data Off";
			this.groupBox5.Controls.Add(this.lblRawDataOff);
			this.groupBox5.Controls.Add(this.lblImageAvgOn);
			this.groupBox5.Location = new System.Drawing.Point(12, 154);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new Size(90, 62);
			this.groupBox5.TabIndex = 168;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Alerts";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(369, 495);
			base.Controls.Add(this.groupBox5);
			base.Controls.Add(this.groupBox7);
			base.Controls.Add(this.groupBox8);
			base.Controls.Add(this.groupBox6);
			base.Controls.Add(this.groupBox4);
			base.Controls.Add(this.groupBox3);
			base.Controls.Add(this.btnRestoreDefaults);
			base.Controls.Add(this.label18);
			base.Controls.Add(this.nudStdDevNum);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.mstNoise);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.KeyPreview = true;
			base.MainMenuStrip = this.mstNoise;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "vNoise";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "Image Noise";
			base.FormClosing += new FormClosingEventHandler(this.vNoise_FormClosing);
			base.FormClosed += new FormClosedEventHandler(this.vNoise_FormClosed);
			base.Load += new EventHandler(this.vNoise_Load);
			base.KeyDown += new KeyEventHandler(this.vNoise_KeyDown);
			base.KeyPress += new KeyPressEventHandler(this.vNoise_KeyPress);
			this.mstNoise.ResumeLayout(false);
			this.mstNoise.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudTemporalPointImages).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudStdDevNum).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudTemporalRectImages).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudSpatialColumnNorm).EndInit();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudBbLow).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudRawLow).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudRatioValue).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudBbHigh).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudRawHigh).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudSpatialLineReadings).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// These setters change the box's state directly. The Click handlers toggle the pNoise
		/// setting and do not change the box; it stays as set here.
		/// </summary>
		public bool IchkSpatialColumnEnable_Checked
		{
			set
			{
				this.chkSpatialColumnEnable.Checked = value;
			}
		}

		public bool IchkSpatialLineEnable_Checked
		{
			set
			{
				this.chkSpatialLineEnable.Checked = value;
			}
		}

		public bool IchkSpatialRectEnable_Checked
		{
			set
			{
				this.chkSpatialRectEnable.Checked = value;
			}
		}

		public bool IchkTemporalPointEnable_Checked
		{
			set
			{
				this.chkTemporalPointEnable.Checked = value;
			}
		}

		public bool IchkTemporalRectEnable_Checked
		{
			set
			{
				this.chkTemporalRectEnable.Checked = value;
			}
		}

		/// <summary>
		/// If the value is out of the control's range, NumericUpDown throws. The catch only lowers
		/// the flag again, so the control keeps its old value without any message.
		/// </summary>
		public Decimal InudBbHigh_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBbHigh.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// Setting Increment or DecimalPlaces does not raise ValueChanged, so these setters leave
		/// the flag alone.
		/// </summary>
		public decimal InudBbHigh_Increment
		{
			set
			{
				this.nudBbHigh.Increment = value;
			}
		}

		/// <summary>
		/// Lowering Maximum below the current value makes NumericUpDown clamp Value. The flag stops
		/// that clamp from being written back to pNoise.
		/// </summary>
		public Decimal InudBbHigh_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBbHigh.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudBbHigh_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBbHigh.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public int InudBbHigh_DecimalPlaces
		{
			set
			{
				this.nudBbHigh.DecimalPlaces = value;
			}
		}

		public Decimal InudBbLow_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBbLow.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudBbLow_Increment
		{
			set
			{
				this.nudBbLow.Increment = value;
			}
		}

		public Decimal InudBbLow_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBbLow.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudBbLow_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBbLow.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public int InudBbLow_DecimalPlaces
		{
			set
			{
				this.nudBbLow.DecimalPlaces = value;
			}
		}

		public Decimal InudRatioValue_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudRatioValue.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRatioValue_Increment
		{
			set
			{
				this.nudRatioValue.Increment = value;
			}
		}

		public Decimal InudRatioValue_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudRatioValue.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudRatioValue_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudRatioValue.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public int InudRatioValue_DecimalPlaces
		{
			set
			{
				this.nudRatioValue.DecimalPlaces = value;
			}
		}

		public Decimal InudRawHigh_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudRawHigh.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRawHigh_Increment
		{
			set
			{
				this.nudRawHigh.Increment = value;
			}
		}

		public Decimal InudRawHigh_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudRawHigh.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudRawHigh_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudRawHigh.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public int InudRawHigh_DecimalPlaces
		{
			set
			{
				this.nudRawHigh.DecimalPlaces = value;
			}
		}

		public Decimal InudRawLow_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudRawLow.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudRawLow_Increment
		{
			set
			{
				this.nudRawLow.Increment = value;
			}
		}

		public Decimal InudRawLow_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudRawLow.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudRawLow_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudRawLow.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public int InudRawLow_DecimalPlaces
		{
			set
			{
				this.nudRawLow.DecimalPlaces = value;
			}
		}

		/// <summary>
		/// This control and the line-readings, std-dev and image-count controls follow the same
		/// guarded pattern. Each handler converts the decimal value to int.
		/// </summary>
		public Decimal InudSpatialColumnNorm_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudSpatialColumnNorm.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudSpatialColumnNorm_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudSpatialColumnNorm.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudSpatialColumnNorm_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudSpatialColumnNorm.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudSpatialLineReadings_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudSpatialLineReadings.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudSpatialLineReadings_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudSpatialLineReadings.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudSpatialLineReadings_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudSpatialLineReadings.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudStdDevNum_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudStdDevNum.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudStdDevNum_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudStdDevNum.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudStdDevNum_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudStdDevNum.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudTemporalPointImages_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudTemporalPointImages.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudTemporalPointImages_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudTemporalPointImages.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudTemporalPointImages_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudTemporalPointImages.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudTemporalRectImages_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudTemporalRectImages.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudTemporalRectImages_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudTemporalRectImages.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public Decimal InudTemporalRectImages_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudTemporalRectImages.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public string IlblColumnNoise_Text
		{
			set
			{
				this.lblSpatialColumnNoise.Text = value;
			}
		}

		public bool IlblImageAvgOn_Visible
		{
			set
			{
				this.lblImageAvgOn.Visible = value;
			}
		}

		public bool IlblRawDataOff_Visible
		{
			set
			{
				this.lblRawDataOff.Visible = value;
			}
		}

		public string IlblSpatialLineNoise_Text
		{
			set
			{
				this.lblSpatialLineNoise.Text = value;
			}
		}

		public string IlblSpatialLineNoiseMin_Text
		{
			set
			{
				this.lblSpatialLineNoiseMin.Text = value;
			}
		}

		public string IlblTemporalPointNoise0_Text
		{
			set
			{
				this.lblTemporalPointNoise0.Text = value;
			}
		}

		public string IlblTemporalPointNoise1_Text
		{
			set
			{
				this.lblTemporalPointNoise1.Text = value;
			}
		}

		public string IlblTempPointNoiseMin0_Text
		{
			set
			{
				this.lblTempPointNoiseMin0.Text = value;
			}
		}

		public string IlblTempPointNoiseMin1_Text
		{
			set
			{
				this.lblTempPointNoiseMin1.Text = value;
			}
		}

		public string IlblTempRectNoiseMin_Text
		{
			set
			{
				this.lblTempRectNoiseMin.Text = value;
			}
		}

		public string IlblTemporalRectNoise_Text
		{
			set
			{
				this.lblTemporalRectNoise.Text = value;
			}
		}

		/// <summary>
		/// Both buttons are set on every call, so any value other than bits or mK leaves both of
		/// them unchecked.
		/// </summary>
		public pNoise.E_Units IUnits
		{
			set
			{
				this.radBits.Checked = value == pNoise.E_Units.bits;
				this.radMk.Checked = value == pNoise.E_Units.mK;
			}
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Scales a standard deviation by g_StdDevNum and converts it to the chosen unit. Example:
		/// 2 bits with g_StdDevNum 3 gives 6 bits. In mK, with raw display on and a ratio of 1.5,
		/// it gives 9. With raw display off, it gives 1000·6/g_16BitResolution.
		/// </summary>
		private double calcNoise(double stdDevBits_)
		{
			double scaledStdDev = 0;
			double noise = 0;
			double result;
			try
			{
				scaledStdDev = stdDevBits_ * (double)pNoise.g_StdDevNum;
				// If g_Units is neither value, noise stays 0 and that is what gets shown.
				switch (pNoise.g_Units)
				{
					case pNoise.E_Units.bits:
					{
						noise = scaledStdDev;
						break;
					}
					case pNoise.E_Units.mK:
					{
						if (uCal.g_RawDataDisplayOn)
						{
							noise = scaledStdDev * pNoise.g_RatioValue;
						}
						else
						{
							noise = (double)1000 * (scaledStdDev / uCal.g_16BitResolution);
						}
						break;
					}
				}
				result = noise;
			}
			catch (Exception exception)
			{
				pException.ProcessException(exception, true);
				// On failure the method returns 0, so callers show 0.00 instead of stopping.
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Called from outside once per image update. The region scan must run before the point,
		/// rectangle and line calculations, because they read the flags it rebuilds. The column
		/// calculation reads the whole image, so it alone does not trigger the scan.
		/// </summary>
		public void CalcDisplayNoise()
		{
			try
			{
				if (pNoise.g_TemporalPointEnable || pNoise.g_TemporalRectEnable || pNoise.g_SpatialLineEnable || pNoise.g_SpatialRectEnable)
				{
					this.createRegionShapeArray();
				}
				if (pNoise.g_TemporalPointEnable)
				{
					this.calcDisp_TemporalPointNoise();
				}
				if (pNoise.g_TemporalRectEnable)
				{
					this.calcDisp_TemporalRectMeanNoise();
				}
				if (pNoise.g_SpatialLineEnable)
				{
					this.calcDisp_SpatialLineNoise();
				}
				if (pNoise.g_SpatialColumnEnable)
				{
					this.calcDisp_SpatialColumnNoise();
				}
				if (pNoise.g_SpatialRectEnable)
				{
					this.calcDisp_SpatialRectNoise();
				}
			}
			catch (Exception exception)
			{
				pException.ProcessException(exception, true);
			}
		}

		/// <summary>
		/// Each enable handler only flips the stored pNoise flag. The check box, with AutoCheck
		/// off, changes only when its Ichk setter is called.
		/// </summary>
		private void chkSpatialColumnEnable_Click(object sender, EventArgs e)
		{
			pNoise.SetIni_SpatialColumnEnable(!pNoise.g_SpatialColumnEnable);
		}

		private void chkSpatialLineEnable_Click(object sender, EventArgs e)
		{
			pNoise.SetIni_SpatialLineEnable(!pNoise.g_SpatialLineEnable);
		}

		private void chkSpatialRectEnable_Click(object sender, EventArgs e)
		{
			pNoise.SetIni_SpatialRectEnable(!pNoise.g_SpatialRectEnable);
		}

		private void chkTemporalPointEnable_Click(object sender, EventArgs e)
		{
			pNoise.SetIni_TemporalPointEnable(!pNoise.g_TemporalPointEnable);
		}

		private void chkTemporalRectEnable_Click(object sender, EventArgs e)
		{
			pNoise.SetIni_TemporalRectEnable(!pNoise.g_TemporalRectEnable);
		}

		/// <summary>
		/// Only user edits reach pNoise. Values pushed in through the setter properties are
		/// filtered out by p_nudValueChangedByCode.
		/// </summary>
		private void nudStdDevNum_ValueChanged(object sender, EventArgs e)
		{
			if (!this.p_nudValueChangedByCode)
			{
				pNoise.SetIni_StdDevNum(Convert.ToInt32(this.nudStdDevNum.Value));
			}
		}

		private void nudBbLow_ValueChanged(object sender, EventArgs e)
		{
			if (!this.p_nudValueChangedByCode)
			{
				pNoise.SetIni_BbLow(Convert.ToDouble(this.nudBbLow.Value));
			}
		}

		private void nudBbHigh_ValueChanged(object sender, EventArgs e)
		{
			if (!this.p_nudValueChangedByCode)
			{
				pNoise.SetIni_BbHigh(Convert.ToDouble(this.nudBbHigh.Value));
			}
		}

		private void nudRawLow_ValueChanged(object sender, EventArgs e)
		{
			if (!this.p_nudValueChangedByCode)
			{
				pNoise.SetIni_RawLow(Convert.ToDouble(this.nudRawLow.Value));
			}
		}

		private void nudRawHigh_ValueChanged(object sender, EventArgs e)
		{
			if (!this.p_nudValueChangedByCode)
			{
				pNoise.SetIni_RawHigh(Convert.ToDouble(this.nudRawHigh.Value));
			}
		}

		private void nudRatioValue_ValueChanged(object sender, EventArgs e)
		{
			if (!this.p_nudValueChangedByCode)
			{
				pNoise.SetIni_RatioValue(Convert.ToDouble(this.nudRatioValue.Value));
			}
		}

		private void nudSpatialColumnNorm_ValueChanged(object sender, EventArgs e)
		{
			if (!this.p_nudValueChangedByCode)
			{
				pNoise.SetIni_SpatialColumnNorm(Convert.ToInt32(this.nudSpatialColumnNorm.Value));
			}
		}

		private void nudSpatialLineReadings_ValueChanged(object sender, EventArgs e)
		{
			if (!this.p_nudValueChangedByCode)
			{
				pNoise.SetIni_SpatialLineReadings(Convert.ToInt32(this.nudSpatialLineReadings.Value));
			}
		}

		private void nudTemporalPointImages_ValueChanged(object sender, EventArgs e)
		{
			if (!this.p_nudValueChangedByCode)
			{
				pNoise.SetIni_TemporalPointImages(Convert.ToInt32(this.nudTemporalPointImages.Value));
			}
		}

		private void nudTemporalRectImages_ValueChanged(object sender, EventArgs e)
		{
			if (!this.p_nudValueChangedByCode)
			{
				pNoise.SetIni_TemporalRectImages(Convert.ToInt32(this.nudTemporalRectImages.Value));
			}
		}

		private void radBits_Click(object sender, EventArgs e)
		{
			pNoise.SetIni_Units(pNoise.E_Units.bits);
		}

		private void radMk_Click(object sender, EventArgs e)
		{
			pNoise.SetIni_Units(pNoise.E_Units.mK);
		}

		/// <summary>
		/// Saves the position on closing, so setFormSizeAndLocation can restore it when the window
		/// is next opened.
		/// </summary>
		private void vNoise_FormClosing(object sender, FormClosingEventArgs e)
		{
			pNoise.g_WindowTop = this.Top;
			pNoise.g_WindowLeft = this.Left;
		}

		/// <summary>
		/// Clears the loaded flag that vNoise_Load set, after the window is fully closed.
		/// </summary>
		private void vNoise_FormClosed(object sender, FormClosedEventArgs e)
		{
			pNoise.g_FLoaded = false;
		}

		private void vNoise_KeyDown(object sender, KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}

		private void vNoise_KeyPress(object sender, KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}

		/// <summary>
		/// The saved position is reused only if the preference is on and the whole window would fit
		/// inside the main window's area. Otherwise the window goes to the main window's
		/// bottom-right corner with a 10-pixel margin, converted from its client coordinates to
		/// screen coordinates.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			System.Drawing.Point clientLocation = default(System.Drawing.Point);
			System.Drawing.Point screenLocation = default(System.Drawing.Point);
			try
			{
				if (pUserPref.g_RemWindowLocAndSize && pNoise.g_WindowTop >= 0 && pNoise.g_WindowLeft >= 0 && pNoise.g_WindowTop <= uMain.VUi.Height - this.Height && pNoise.g_WindowLeft <= uMain.VUi.Width - this.Width)
				{
					this.Top = pNoise.g_WindowTop;
					this.Left = pNoise.g_WindowLeft;
				}
				else
				{
					clientLocation = new System.Drawing.Point(uMain.VUi.Width - this.Width - 10, uMain.VUi.Height - this.Height - 10);
					screenLocation = uMain.VUi.PointToScreen(clientLocation);
					this.Location = screenLocation;
				}
			}
			catch (Exception exception)
			{
				pException.ProcessException(exception, true);
			}
		}

		/// <summary>
		/// Order matters here. The loaded flag is set before the histories are cleared and before
		/// SetIni_vNoise fills the controls, and any exception is reported instead of stopping the
		/// load.
		/// </summary>
		private void vNoise_Load(object sender, EventArgs e)
		{
			try
			{
				this.KeyPreview = true;
				this.setFormSizeAndLocation();
				pNoise.g_FLoaded = true;
				this.populateControls();
				this.initVariables();
				this.initControls();
			}
			catch (Exception exception)
			{
				pException.ProcessException(exception, true);
			}
		}
	}
}
