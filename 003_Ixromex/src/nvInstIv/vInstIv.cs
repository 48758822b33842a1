/*
 * Runs an IV-curve sweep and shows it on a scatter graph. Each sweep step sets a voltage, waits
 * the step delay and asks the instrument for a measurement; PlotReturnedPoint then takes each
 * reading, appends it and sets the next voltage until the sweep ends. The points live in the
 * shared lists pIV.List_XPts and pIV.List_YPts, so they outlive the form and are replotted when it
 * loads again. The pIV.g_Plotting flag ties the steps together: Start sets it, Stop clears it, and
 * a cleared flag makes the next returned reading end the sweep. The same lists feed saving and
 * opening .oivc files, text or binary data export, image export and printing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using uUT = Ixromex.nuUtility.uUtility;
using uFL = Ixromex.nuFile.uFile;

using uIMG = Ixromex.nuImage.uImage;
using uEXP = Ixromex.nuExport.uExport;
using uSEQ = Ixromex.nuSeq.uSeq;

using pIV = Ixromex.npInstIv.pInstIv;
using pUI = Ixromex.npInstUi.pInstUi;
using pML = Ixromex.npMsgBox.pMsgBox;
using pUP = Ixromex.npUserPref.pUserPref;
using pEX = Ixromex.npException.pException;

namespace Ixromex.nvInstIv
{
	partial class vInstIv : Form
	{
		[System.Runtime.InteropServices.DllImport("Kernel32.dll")] static private extern bool QueryPerformanceCounter(out long lpPerformanceCount);
		[System.Runtime.InteropServices.DllImport("Kernel32.dll")] static private extern bool QueryPerformanceFrequency(out long lpFrequency);

		public vInstIv()
		{
			InitializeComponent();
			Text = "IV Curve";

			ShowInTaskbar = false;
		}

		/// <summary>
		/// Matches the point capacity given to p_Curve in setupGraph, so the plot keeps at most
		/// this many points.
		/// </summary>
		private const int MAX_DATA_PTS = 1000;

		/// <summary>
		/// Raised while the public Inud* setters change the numeric boxes, so the ValueChanged
		/// handlers don't write those values back to the settings.
		/// </summary>
		private bool p_nudValueChangedByCode;

		/// <summary>
		/// Created in setupGraph in place of the designer plot. Every draw, history count, axis and
		/// cursor snap goes through it, so setupGraph must run before any method that uses it.
		/// </summary>
		private NationalInstruments.UI.ScatterPlot p_Curve;

		/// <summary>
		/// Holds the graph cursor even while addRemoveCursor has taken it off the graph, so it can
		/// be added again without being rebuilt.
		/// </summary>
		private NationalInstruments.UI.XYCursor p_Cursor;

		/// <summary>
		/// Tracks the auto-range toolbar state. Any manual zoom, pan or wheel zoom turns it off so
		/// that new data don't undo the user's view.
		/// </summary>
		private bool p_AutoRangeEnable;

		private System.Drawing.Printing.PrintDocument p_PrintDoc;

		/// <summary>
		/// The order matters: setupGraph creates p_Curve and p_Cursor, and initControls uses both
		/// through setAutoRanging and addRemoveCursor. Points left from an earlier session are
		/// redrawn and fitted before the cursor is placed and the layout is applied.
		/// </summary>
		private void vInstIv_Load(System.Object sender, System.EventArgs e)
		{
			try {
				KeyPreview = true;

				setFormSizeAndLocation();

				pIV.g_FLoaded = true;

				SetupTopMenubarVisibility();

				populateControls();

				initVariables();

				setupGraph();

				initControls();

				pIV.SetIni_vIvCurve();

				// The lists are shared, so reopening the form shows the curve measured or loaded
				// before it was closed.
				if (pIV.List_XPts.Count != 0) {
					clearPlot();
					plotAllLists();
					btnZoomOutFull_Click(null, null);
				}

				// The cursor is only on the graph when no sweep is running, and passing 0 sets its
				// position from the left edge of the control.
				if (scgCurves.Cursors.Count > 0) {
					snapAndCalcCursorPosition(0);
					displayCurveValues();
				}

				// Called directly so the graph is sized to the chosen window size before the first
				// draw.
				vInstIv_Resize(null, null);

			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Uses the remembered size only when it is at least 600 by 400, and the remembered
		/// position only when the whole window then fits inside the main window's size. Otherwise
		/// the form goes to the right of the main window's slider panel at 600 by 400.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			System.Drawing.Point tempPoint = new System.Drawing.Point();
			System.Drawing.Point screenPoint = new System.Drawing.Point();

			try {
				if (pUP.g_RemWindowLocAndSize && pIV.g_WindowHeight >= 400 && pIV.g_WindowWidth >= 600) {
					Height = pIV.g_WindowHeight;
					Width = pIV.g_WindowWidth;
				} else {
					Height = 400;
					Width = 600;
				}

				// Top and Left are checked against the main window's height and width minus this
				// form's size. For example, a main window 1200 wide and a form 600 wide accept a
				// Left of at most 600.
				if (pUP.g_RemWindowLocAndSize && pIV.g_WindowTop >= 0 && pIV.g_WindowLeft >= 0 && pIV.g_WindowTop <= uMain.VUi.Height - Height && pIV.g_WindowLeft <= uMain.VUi.Width - Width) {
					Top = pIV.g_WindowTop;
					Left = pIV.g_WindowLeft;
				} else {
					// The slider panel's right edge is in main-window client coordinates, so it is
					// turned into screen coordinates before it is used as this form's Location.
					tempPoint = new System.Drawing.Point(
						uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width,
						uMain.VUi.IpanSlider_Top);
					screenPoint = uMain.VUi.PointToScreen(tempPoint);
					Location = screenPoint;
					Height = 400;
					Width = 600;
				}
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Stores the geometry in pIV so that setFormSizeAndLocation can restore it the next time
		/// the form opens.
		/// </summary>
		private void vInstIv_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			pIV.g_WindowTop = Top;
			pIV.g_WindowLeft = Left;
			pIV.g_WindowHeight = Height;
			pIV.g_WindowWidth = Width;
		}

		/// <summary>
		/// Clears the loaded flag that vInstIv_Load sets, so pIV.g_FLoaded reports whether the
		/// window is open.
		/// </summary>
		private void vInstIv_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			pIV.g_FLoaded = false;
		}

		/// <summary>
		/// Keeps the form at least 600 by 400 and stretches the graph to fill the space under the
		/// setup group. With the designer layout, where the group top is 54 and its height 68, the
		/// graph top is 134 and its bottom sits 24 pixels above the status strip.
		/// </summary>
		private void vInstIv_Resize(System.Object sender, System.EventArgs e)
		{
			try {
				if (Height < 400) {
					Height = 400;
				}

				if (Width < 600) {
					Width = 600;
				}

				if (Height >= 400) {
					scgCurves.Top = grpSetup.Top + grpSetup.Height + 12;
					// The graph height is the gap from the bottom of the setup group to the status
					// strip, less 36, which covers the 12-pixel top offset and leaves 24 pixels
					// below.
					scgCurves.Height = StaIvCurve.Top - (grpSetup.Top + grpSetup.Height) - 36;
				}

				if (Width >= 600) {
					scgCurves.Left = grpSetup.Left;
					// Leaves 24 pixels in all across the width. The left edge lines up with the
					// setup group, which sits 12 pixels in.
					scgCurves.Width = ClientRectangle.Width - 24;
				}
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		private void vInstIv_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			uUT.KeyIsDown(e);
		}

		private void vInstIv_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			uUT.KeyIsPress(e);
		}

		/// <summary>
		/// Called by vInstIv_Load, but has no body.
		/// </summary>
		public void SetupTopMenubarVisibility()
		{
		}

		private void populateControls()
		{
		}

		private void initVariables()
		{
			pIV.g_Plotting = false;
		}

		/// <summary>
		/// Needs p_Curve and p_Cursor from setupGraph. Auto-ranging starts on and the select tool
		/// is chosen, and the cursor is added and shown only when no sweep is running.
		/// </summary>
		private void initControls()
		{
			setAutoRanging(true);
			btnCursor_Click(null, null);

			lblFileName.Text = pIV.g_FilenameLabel;
			lblCurrent.Text = "";
			lblVolts.Text = "";

			addRemoveCursor(!pIV.g_Plotting);
			cursorVisible(!pIV.g_Plotting);
			lblNumDataPts.Text = Convert.ToString(pIV.List_XPts.Count());
		}

		/// <summary>
		/// Writes a change made by the user to the settings. Changes made through InudVoltSteps_*
		/// are skipped by the flag.
		/// </summary>
		private void nudVoltSteps_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}

			pIV.SetIni_VoltSteps((int)nudVoltSteps.Value);
		}

		private void nudStepDelay_ValueChanged(System.Object sender, System.EventArgs e)
		{
			if (p_nudValueChangedByCode) {
				return;
			}

			pIV.SetIni_StepDelay((int)nudStepDelay.Value);
		}

		/// <summary>
		/// Removes the designer's plot and cursor and builds new ones with fixed styling. The plot
		/// holds up to MAX_DATA_PTS points and draws a solid dark-blue line through empty squares.
		/// The cursor snaps to that plot.
		/// </summary>
		private void setupGraph()
		{
			System.Drawing.Size ptSize = new System.Drawing.Size();

			try {
				scgCurves.ImmediateUpdates = false;
				scgCurves.TabStop = false;
				scgCurves.UseColorGenerator = false;

				scgCurves.PlotAreaColor = Color.White;
				// GraphInteractionModes.None leaves mouse zooming and panning to the toolbar
				// buttons, which set InteractionModeDefault.
				scgCurves.InteractionMode = NationalInstruments.UI.GraphInteractionModes.None;
				scgCurves.ZoomAnimation = false;
				scgCurves.SelectionColor = Color.LightBlue;

				scgCurves.Plots.Clear();
				p_Curve = null;
				p_Curve = new NationalInstruments.UI.ScatterPlot();

				scgCurves.Cursors.Clear();
				p_Cursor = null;
				p_Cursor = new NationalInstruments.UI.XYCursor();

				p_Curve.HistoryCapacity = MAX_DATA_PTS;
				p_Curve.LineToBaseStyle = NationalInstruments.UI.LineStyle.None;
				p_Curve.FillMode = NationalInstruments.UI.PlotFillMode.None;
				p_Curve.FillToBaseStyle = NationalInstruments.UI.FillStyle.None;
				p_Curve.LineStyle = NationalInstruments.UI.LineStyle.Solid;
				p_Curve.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
				ptSize.Height = 5;
				ptSize.Width = 5;
				p_Curve.PointSize = ptSize;
				p_Curve.PointColor = Color.LightSteelBlue;
				scgCurves.Plots.Add(p_Curve);

				p_Cursor.Color = Color.Black;
				p_Cursor.HorizontalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.Primary;
				p_Cursor.VerticalCrosshairMode = NationalInstruments.UI.CursorCrosshairMode.Primary;
				p_Cursor.SnapMode = NationalInstruments.UI.CursorSnapMode.ToPlot;
				p_Cursor.PointStyle = NationalInstruments.UI.PointStyle.EmptySquare;
				ptSize.Height = 5;
				ptSize.Width = 5;
				p_Cursor.PointSize = ptSize;

				p_Curve.LineColor = Color.DarkBlue;
				p_Curve.XAxis.AutoSpacing = true;
				p_Curve.XAxis.AutoMinorDivisionFrequency = 1;
				p_Curve.XAxis.MajorDivisions.GridVisible = true;

				p_Curve.XAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
				p_Curve.XAxis.MajorDivisions.GridColor = Color.LightGray;
				p_Curve.XAxis.MinorDivisions.TickVisible = true;
				p_Curve.XAxis.MinorDivisions.GridVisible = true;
				p_Curve.XAxis.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
				p_Curve.XAxis.MinorDivisions.GridColor = Color.LightGray;

				p_Curve.YAxis.AutoSpacing = true;
				p_Curve.YAxis.AutoMinorDivisionFrequency = 1;
				p_Curve.YAxis.MajorDivisions.GridVisible = true;

				p_Curve.YAxis.MajorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
				p_Curve.YAxis.MajorDivisions.GridColor = Color.LightGray;
				p_Curve.YAxis.MinorDivisions.TickVisible = true;
				p_Curve.YAxis.MinorDivisions.GridVisible = true;
				p_Curve.YAxis.MinorDivisions.GridLineStyle = NationalInstruments.UI.LineStyle.Dot;
				p_Curve.YAxis.MinorDivisions.GridColor = Color.LightGray;

				p_Curve.YAxis.Caption = "mA";
				p_Curve.XAxis.Caption = "V";
				p_Curve.XAxis.EndLabelsAlwaysVisible = false;
				p_Curve.YAxis.EndLabelsAlwaysVisible = false;

			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// AutoScaleExact makes the axes follow the data as points arrive, while Fixed keeps the
		/// current ranges. The toolbar button shows image 1 of imlOnOff when auto-ranging is on and
		/// image 0 when it is off.
		/// </summary>
		private void setAutoRanging(bool autoScale_)
		{
			NationalInstruments.UI.AxisMode mode = NationalInstruments.UI.AxisMode.Fixed;

			try {
				if (autoScale_) {
					mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
				} else {
					mode = NationalInstruments.UI.AxisMode.Fixed;
				}

				p_Curve.XAxis.Mode = mode;
				p_Curve.YAxis.Mode = mode;
				p_AutoRangeEnable = autoScale_;
				btnAutoRangeEnable.Checked = p_AutoRangeEnable;

				if (p_AutoRangeEnable) {
					btnAutoRangeEnable.Image = imlOnOff.Images[1];
				} else {
					btnAutoRangeEnable.Image = imlOnOff.Images[0];
				}
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Refuses to start while the instrument is sourcing current. All other checks are in
		/// startStopPlotting.
		/// </summary>
		private void btnStart_Click(System.Object sender, System.EventArgs e)
		{
			if (pUI.g_Sourcing == pUI.E_Sourcing.current) {
				uUT.ShowInfoMessage("An IV curve cannot be plotted while sourcing current.", "Plot IV Curve");
				return;
			}
			startStopPlotting(true);
		}

		private void btnStop_Click(System.Object sender, System.EventArgs e)
		{
			startStopPlotting(false);
		}

		/// <summary>
		/// For a start, the checks run in a fixed order: a known instrument series, no image
		/// sequence playing, the instrument not busy elsewhere, an open session and no pending
		/// setup. Any failure shows a message and returns before any control changes. The controls
		/// are then switched in both cases; the cursor is hidden and removed while a sweep runs, so
		/// mouse handling and readouts don't act on it.
		/// </summary>
		private void startStopPlotting(bool activate_)
		{
			pML.E_Return retVal = pML.E_Return.cancel;

			if (activate_) {
				if (pUI.g_Series == pUI.E_Series.undefined) {
					uUT.ShowInfoMessage("An IV curve cannot be plotted using the currently selected instrument.", "Plot IV Curve");
					return;
				}

				if (uSEQ.g_IsPlaying) {
					uUT.ShowInfoMessage("An IV curve cannot be plotted while playing an image sequence.", "Plot IV Curve");
					return;
				}

				if (uUT.IsInstrumentInUse(true, "An IV curve cannot be plotted", "Plot IV Curve", true, true, true, true, false)) {
					return;
				}

				if (!pUI.g_SessionOpen) {
					uUT.ShowInfoMessage("An IV curve cannot be plotted because the instrument has not been initialized.", "Plot IV Curve");
					return;
				}

				if (pUI.g_SetupRequired) {
					uUT.ShowInfoMessage("One or more instrument settings has been changed and the Setup Instrument button must first be clicked.", "Plot IV Curve");
					return;
				}

				// When points are already plotted, Yes clears them and No cancels the start. Any
				// other answer keeps the data, and startPlotting then continues the voltage steps
				// from the current point count.
				if (p_Curve.HistoryCount > 0) {
					retVal = pML.ShowformInvoke("IV curve data exists.  Do you want to delete all data and plot a new curve?", "Plot IV Curve", pML.E_Buttons.yesNo, pML.E_AlertType.exclamation, pML.E_Default.button1, false, pML.E_DoNoShowType.deleteAllReg);
					if (retVal == pML.E_Return.yes) {
						clearAllCurveData();
					} else if (retVal == pML.E_Return.no) {
						return;
					}
				}
			}

			btnStart.Enabled = !activate_;
			btnStop.Enabled = activate_;
			cmsOpenCurve.Enabled = !activate_;

			cursorVisible(!activate_);
			addRemoveCursor(!activate_);

			if (activate_) {
				// Only starts the first step. A stop just clears the flag, and the instrument
				// output is turned off when the next reading reaches PlotReturnedPoint.
				startPlotting();
			} else {
				pIV.g_Plotting = false;
			}
		}

		/// <summary>
		/// Sends the first voltage, turns the output on, waits g_StepDelay ms and asks for a
		/// measurement. If any command does not return success, the sweep is stopped through
		/// startStopPlotting(false).
		/// </summary>
		private void startPlotting()
		{
			double voltGain = 0;
			int pointCount = 0;
			double voltVal = 0;
			
			try {
				pIV.g_Plotting = true;
				// The step is the full voltage span divided by the step count, and the start
				// voltage follows the points already held. For example, a span from 0 to 1 V in 4
				// steps gives 0.25 V a step, and with 2 points kept the sweep resumes at 0.5 V.
				voltGain = (pUI.g_VoltageHigh - pUI.g_VoltageLow) / pIV.g_VoltSteps;
				pointCount = pIV.List_XPts.Count();
				voltVal = pUI.g_VoltageLow + pointCount * voltGain;

				if (pUI.SendInstCommand(pUI.E_Command.ivVoltage, true, voltVal) != pUI.E_CmdReturn.success) {
					startStopPlotting(false);
					return;
				}

				if (pUI.SendInstCommand(pUI.E_Command.outputOn, false, 0) != pUI.E_CmdReturn.success) {
					startStopPlotting(false);
					return;
				}

				uUT.DelayMs(pIV.g_StepDelay);

				if (pUI.SendInstCommand(pUI.E_Command.readMeas, true, 0) != pUI.E_CmdReturn.success) {
					startStopPlotting(false);
					return;
				}

			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Takes one reading. It appends it to the plot and the shared lists, updates the point
		/// count and readouts, and then either sets the next voltage and asks for the next reading
		/// or ends the sweep. If Stop has cleared g_Plotting, the reading is dropped and the output
		/// is turned off.
		/// </summary>
		public void PlotReturnedPoint(double readVolts_, double readCurr_mA_)
		{
			double voltGain = 0;
			int pointCount = 0;
			double voltVal = 0;

			try {
				if (!pIV.g_Plotting) {
					startStopPlotting(false);
					pUI.SendInstCommand(pUI.E_Command.outputOff, false, 0);
					return;
				}

				p_Curve.PlotXYAppend(readVolts_, readCurr_mA_);
				pIV.List_XPts.Add(readVolts_);
				pIV.List_YPts.Add(readCurr_mA_);
				lblNumDataPts.Text = Convert.ToString(pIV.List_XPts.Count());
				displayCurveValues();

				// Allows g_VoltSteps + 1 readings, so the sweep covers both ends. With 4 steps
				// from 0 to 1 V, the voltages set are 0, 0.25, 0.5, 0.75 and 1.0; after the fifth
				// reading the count is 5, which is more than 4, so the sweep ends.
				if (pIV.List_XPts.Count() <= pIV.g_VoltSteps) {
					voltGain = (pUI.g_VoltageHigh - pUI.g_VoltageLow) / pIV.g_VoltSteps;
					pointCount = pIV.List_XPts.Count();
					voltVal = pUI.g_VoltageLow + pointCount * voltGain;

					if (pUI.SendInstCommand(pUI.E_Command.ivVoltage, true, voltVal) != pUI.E_CmdReturn.success) {
						startStopPlotting(false);
						return;
					}

					uUT.DelayMs(pIV.g_StepDelay);

					if (pUI.SendInstCommand(pUI.E_Command.readMeas, true, 0) != pUI.E_CmdReturn.success) {
						startStopPlotting(false);
						return;
					}
				} else {
					// Ends a full sweep normally: it resets the buttons, puts the cursor back and
					// turns the instrument output off.
					startStopPlotting(false);
					pUI.SendInstCommand(pUI.E_Command.outputOff, false, 0);
				} //pointCount
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			} //try
		}

		/// <summary>
		/// Copies the shared lists into arrays and draws them in a single PlotXY call between
		/// BeginUpdate and EndUpdate. The Y list is read at the same indices, so both lists must
		/// have the same length. Returns false if an exception was reported.
		/// </summary>
		private bool plotAllLists()
		{
			int i = 0;
			int pointCount = 0;
			double[] xData = null;
			double[] yData = null;

			try {
				pointCount = pIV.List_XPts.Count();
				xData = new double[pointCount];
				yData = new double[pointCount];

				for (i = 0; i < pointCount; i++) {
					xData[i] = pIV.List_XPts[i];
					yData[i] = pIV.List_YPts[i];
				} //i

				scgCurves.BeginUpdate();
				p_Curve.PlotXY(xData, yData);
				scgCurves.EndUpdate();
				return true;
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
				return false;
			}
		}

		private void btnAutoRangeEnable_Click(System.Object sender, System.EventArgs e)
		{
			setAutoRanging(!p_AutoRangeEnable);
		}

		/// <summary>
		/// Only these three buttons act as tool modes; zoom-out and zoom-out-full run once and then
		/// select the cursor tool.
		/// </summary>
		private void uncheckAllButtons()
		{
			btnCursor.Checked = false;
			btnPan.Checked = false;
			btnZoomIn.Checked = false;
		}

		private void btnCursor_Click(System.Object sender, System.EventArgs e)
		{
			uncheckAllButtons();
			scgCurves.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.GraphPalette;
			btnCursor.Checked = true;
		}

		private void btnZoomIn_Click(System.Object sender, System.EventArgs e)
		{
			scgCurves.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.ZoomInXY;
			uncheckAllButtons();
			btnZoomIn.Checked = true;
		}

		/// <summary>
		/// Widens each axis by a quarter of its span on both sides. For example, a range from 0 to
		/// 4 becomes -1 to 5, which is 1.5 times as wide. Auto-ranging is turned off first so the
		/// new range stays.
		/// </summary>
		private void btnZoomOut_Click(System.Object sender, System.EventArgs e)
		{
			double range = 0;

			try {
				if (p_AutoRangeEnable) {
					setAutoRanging(false);
				}

				range = scgCurves.XAxes[0].Range.Maximum - scgCurves.XAxes[0].Range.Minimum;
				range = range / 4;
				scgCurves.XAxes[0].Range = new NationalInstruments.UI.Range(scgCurves.XAxes[0].Range.Minimum - range, scgCurves.XAxes[0].Range.Maximum + range);

				range = scgCurves.YAxes[0].Range.Maximum - scgCurves.YAxes[0].Range.Minimum;
				range = range / 4;
				scgCurves.YAxes[0].Range = new NationalInstruments.UI.Range(scgCurves.YAxes[0].Range.Minimum - range, scgCurves.YAxes[0].Range.Maximum + range);

				btnCursor_Click(null, null);
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Switching to AutoScaleExact fits the axes to the current data, and switching back to
		/// Fixed keeps that fitted range, so later points don't rescale the view.
		/// </summary>
		private void btnZoomOutFull_Click(System.Object sender, System.EventArgs e)
		{
			try {
				if (p_AutoRangeEnable) {
					setAutoRanging(false);
				}

				p_Curve.XAxis.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;
				p_Curve.YAxis.Mode = NationalInstruments.UI.AxisMode.AutoScaleExact;

				p_Curve.XAxis.Mode = NationalInstruments.UI.AxisMode.Fixed;
				p_Curve.YAxis.Mode = NationalInstruments.UI.AxisMode.Fixed;

				btnCursor_Click(null, null);
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		private void btnPan_Click(System.Object sender, System.EventArgs e)
		{
			scgCurves.InteractionModeDefault = NationalInstruments.UI.GraphDefaultInteractionMode.PanAxes;
			uncheckAllButtons();
			btnPan.Checked = true;
		}

		/// <summary>
		/// Runs after a zoom drag on the graph. It freezes the axes at the zoomed range and
		/// switches back to the select tool, so each zoom-in takes one drag.
		/// </summary>
		private void scgCurves_Zoom(System.Object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			if (p_AutoRangeEnable) {
				setAutoRanging(false);
			}

			uncheckAllButtons();
			btnCursor_Click(null, null);
		}

		private void scgCurves_Pan(System.Object sender, NationalInstruments.UI.ActionEventArgs e)
		{
			if (p_AutoRangeEnable) {
				setAutoRanging(false);
			}
		}

		/// <summary>
		/// Moves one end of one axis by a share of that axis's span. Shift picks the X axis and
		/// otherwise the Y axis is used; Ctrl makes the step 1% of the span instead of 4%, and the
		/// wheel direction sets the sign. The end nearer the mouse is the one that moves.
		/// </summary>
		private void scgCurves_PlotAreaMouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			double zoomFraction = 0;
			double rangeWidth = 0;
			double tempVal = 0;

			try {
				if (e.Delta == 0) {
					return;
				}

				if (p_AutoRangeEnable) {
					setAutoRanging(false);
				}

				if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == (Keys.Shift | Keys.Control)) {
					zoomFraction = 0.01;
				} else {
					zoomFraction = 0.04;
				}

				if (e.Delta < 0) {
					zoomFraction = -zoomFraction;
				}

				// For example, an X range from 0 to 10 with plain Shift, a wheel step up and the
				// mouse in the right half gives a new maximum of 10 + 0.04 × 10 = 10.4. The checks
				// below only accept a change that keeps the minimum below the maximum.
				if (Control.ModifierKeys == Keys.Shift || Control.ModifierKeys == (Keys.Shift | Keys.Control)) {
					rangeWidth = (scgCurves.XAxes[0].Range.Maximum - scgCurves.XAxes[0].Range.Minimum);
					if (e.X > scgCurves.PlotAreaBounds.Width / 2) {
						tempVal = (scgCurves.XAxes[0].Range.Maximum + (zoomFraction * rangeWidth));
						if (tempVal > scgCurves.XAxes[0].Range.Minimum) {
							scgCurves.XAxes[0].Range = new NationalInstruments.UI.Range(scgCurves.XAxes[0].Range.Minimum, tempVal);
						}
					} else {
						tempVal = (scgCurves.XAxes[0].Range.Minimum + (zoomFraction * rangeWidth));
						if (tempVal < scgCurves.XAxes[0].Range.Maximum) {
							scgCurves.XAxes[0].Range = new NationalInstruments.UI.Range(tempVal, scgCurves.XAxes[0].Range.Maximum);
						}
					}
				} else {
					rangeWidth = (scgCurves.YAxes[0].Range.Maximum - scgCurves.YAxes[0].Range.Minimum);
					if (e.Y <= scgCurves.PlotAreaBounds.Height / 2) {
						tempVal = (scgCurves.YAxes[0].Range.Maximum + (zoomFraction * rangeWidth));
						if (tempVal > scgCurves.YAxes[0].Range.Minimum) {
							scgCurves.YAxes[0].Range = new NationalInstruments.UI.Range(scgCurves.YAxes[0].Range.Minimum, tempVal);
						}
					} else {
						tempVal = (scgCurves.YAxes[0].Range.Minimum + (zoomFraction * rangeWidth));
						if (tempVal < scgCurves.YAxes[0].Range.Maximum) {
							scgCurves.YAxes[0].Range = new NationalInstruments.UI.Range(tempVal, scgCurves.YAxes[0].Range.Maximum);
						}
					}
				}
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Links the cursor to p_Curve and makes it the only cursor on the graph, or unlinks it and
		/// leaves no cursor. The mouse handlers and vInstIv_Load check Cursors.Count, so a removed
		/// cursor turns off all cursor updates.
		/// </summary>
		private void addRemoveCursor(bool add_)
		{
			try {
				if (add_) {
					p_Cursor.Plot = p_Curve;
					scgCurves.Cursors.Clear();
					scgCurves.Cursors.Add(p_Cursor);
				} else {
					p_Cursor.Plot = null;
					scgCurves.Cursors.Clear();
				}
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		private void cursorVisible(bool visible_)
		{
			try {
				p_Cursor.Visible = visible_;
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// The cursor moves only on the left button and only with the select tool. In zoom or pan
		/// mode the graph handles the mouse instead.
		/// </summary>
		private void scgCurves_PlotAreaMouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Button != MouseButtons.Left || btnZoomIn.Checked || btnPan.Checked) {
					return;
				}

				if (scgCurves.Cursors.Count > 0) {
					snapAndCalcCursorPosition(e.X);
					displayCurveValues();
				}
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		private void scgCurves_PlotAreaMouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try {
				if (e.Button != MouseButtons.Left || btnZoomIn.Checked || btnPan.Checked) {
					return;
				}

				if (scgCurves.Cursors.Count > 0) {
					snapAndCalcCursorPosition(e.X);
					displayCurveValues();
				}
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Turns a mouse x pixel into an X-axis value in linear proportion across the plot area and
		/// gives it to the cursor, which then snaps to the plot. For example, an axis from 0 to 10
		/// V over a plot area from 50 to 450 px gives 0.025 V per pixel, so x = 250 becomes 5.0 V.
		/// </summary>
		private void snapAndCalcCursorPosition(int xPos_)
		{
			double graphWidthPix = 0;
			double pix2units = 0;
			double xPtUnitVal = 0;
			double xPtMin = 0;
			double xPtMax = 0;

			try {
				xPtMax = scgCurves.XAxes[0].Range.Maximum;
				xPtMin = scgCurves.XAxes[0].Range.Minimum;
				xPtUnitVal = (xPtMax - xPtMin);

				graphWidthPix = scgCurves.PlotAreaBounds.Right - scgCurves.PlotAreaBounds.Left;
				pix2units = xPtUnitVal / graphWidthPix;
				xPtUnitVal = (xPos_ - scgCurves.PlotAreaBounds.Left) * pix2units + scgCurves.XAxes[0].Range.Minimum;

				scgCurves.BeginUpdate();
				p_Cursor.XPosition = xPtUnitVal;
				scgCurves.EndUpdate();
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Shows volts and milliamps to six decimal places. With no points in the plot history,
		/// both readouts are cleared.
		/// </summary>
		private void displayCurveValues()
		{
			string xVal = "";
			string yVal = "";

			try {
				if (p_Curve.HistoryCount == 0) {
					lblCurrent.Text = "";
					lblVolts.Text = "";
					return;
				}

				// When not plotting, the readouts follow the cursor; during a run they show the
				// latest reading.
				if (!pIV.g_Plotting) {
					xVal = string.Format("{0:0.000000}", p_Cursor.XPosition);
					yVal = string.Format("{0:0.000000}", p_Cursor.YPosition);
				} else {
					xVal = string.Format("{0:0.000000}", pIV.List_XPts[pIV.List_XPts.Count - 1]);
					yVal = string.Format("{0:0.000000}", pIV.List_YPts[pIV.List_YPts.Count - 1]);
				}

				lblVolts.Text = xVal;
				lblCurrent.Text = yVal;
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Clears only after OK in the confirmation. The last argument is passed to the message box
		/// as its don't-show type.
		/// </summary>
		private void btnClearCurves_Click(object sender, System.EventArgs e)
		{
			if (pML.ShowformInvoke("Are you sure you want to delete all IV curve data?", "Delete IV Curve Data", pML.E_Buttons.okCancel, pML.E_AlertType.exclamation, pML.E_Default.button2, false, pML.E_DoNoShowType.deleteAllReg) == pML.E_Return.ok) {
				clearAllCurveData();
			}
		}

		/// <summary>
		/// The order matters: after the plot and lists are cleared, displayCurveValues sees an
		/// empty history and blanks the readouts, and the axes are then reset to fit the empty
		/// plot.
		/// </summary>
		private void clearAllCurveData()
		{
			clearPlot();
			clearIvCurveLists();
			displayCurveValues();
			btnZoomOutFull_Click(null, null);
		}

		private void clearPlot()
		{
			scgCurves.ClearData();
		}

		private void clearIvCurveLists()
		{
			pIV.List_XPts.Clear();
			pIV.List_YPts.Clear();
			lblNumDataPts.Text = "0";
		}

		private void mnuSave_Click(object sender, System.EventArgs e)
		{
			showSaveDialog();
		}

		/// <summary>
		/// Refuses when there are no points or a sweep is running. It opens in the last save
		/// folder, or else in "IV Curves" under the program's file folder, and creates that folder
		/// if needed.
		/// </summary>
		private void showSaveDialog()
		{
			SaveFileDialog aDialog = new SaveFileDialog();
			string initFolder = "";

			try {
				if (pIV.List_XPts.Count == 0) {
					uUT.ShowInfoMessage("No IV curve data has been plotted.", "Save IV Curve");
					return;
				}

				if (pIV.g_Plotting) {
					uUT.ShowInfoMessage("An IV curve cannot be saved while plotting data.", "Save IV Curve");
					return;
				}

				initFolder = uUT.g_FileDir + "IV Curves" + @"\";

				aDialog.DefaultExt = "oivc";
				aDialog.AddExtension = true;
				aDialog.CheckFileExists = false;
				aDialog.CheckPathExists = true;

				if (pIV.g_SaveDir != "") {
					aDialog.InitialDirectory = pIV.g_SaveDir;
				} else {
					aDialog.InitialDirectory = initFolder;
				}
				uUT.MakeSureDirectoryExists(aDialog.InitialDirectory);

				aDialog.FileName = "";
				aDialog.OverwritePrompt = true;
				aDialog.RestoreDirectory = false;
				aDialog.Filter = "iv curve (*.oivc)|*.oivc";
				aDialog.FilterIndex = 1;
				aDialog.CreatePrompt = false;
				aDialog.ShowHelp = false;
				aDialog.Title = "Save IV Curve";
				aDialog.AutoUpgradeEnabled = true;
				aDialog.DereferenceLinks = true;
				aDialog.SupportMultiDottedExtensions = false;
				aDialog.ValidateNames = true;

				if (aDialog.ShowDialog() == DialogResult.OK) {
					// Saves only when the extension is .oivc, in any letter case. Any other name
					// just shows a message and saves nothing.
					if (string.Equals(Path.GetExtension(aDialog.FileName), ".oivc", StringComparison.OrdinalIgnoreCase)) {
						pIV.g_SaveDir = Path.GetDirectoryName(aDialog.FileName);
						saveIvCurve(aDialog.FileName);
						pIV.g_FilenameLabel = Path.GetFileName(aDialog.FileName);
						lblFileName.Text = pIV.g_FilenameLabel;
					} else {
						uUT.ShowInfoMessage("Cannot save file: " + aDialog.FileName + "\r\n\nOnly files with extension .oivc can be saved.", "Save IV Curve");
					}
				}
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Writes through uFL's single shared write stream: it opens it, writes the general file
		/// header and then the IV-curve header and data, and closes it. The order must not change.
		/// It returns false without writing if the target folder does not exist, and the wait
		/// cursor is restored in every case.
		/// </summary>
		private bool saveIvCurve(string filename_)
		{
			System.Windows.Forms.Cursor someCursor = null;

			try {
				if (!Directory.Exists(Path.GetDirectoryName(filename_))) {
					return false;
				}

				someCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				uFL.OpenFileStreamForWrite(filename_);
				uFL.WriteFileHeader(uUT.g_FileVerMaj, uUT.g_FileVerMin, uUT.g_FileVerBld, uUT.g_FileVerRev, DateTime.Now, Convert.ToSingle(uIMG.g_BkgndTempCImage), 0, 0, 0, 0, 0, 0, 0, 1, 0);
				uFL.WriteIvCurveHeader();
				uFL.WriteIvCurve();
				uFL.CloseFileStreamForWrite();
				return true;
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
				return false;
			} finally {
				Cursor.Current = someCursor;
			}
		}

		private void mnuOpen_Click(object sender, System.EventArgs e)
		{
			showOpenDialog();
		}

		/// <summary>
		/// Refuses while a sweep is running. It starts from the last opened file when there is one,
		/// or else from the "IV Curves" folder, and accepts only an existing .oivc file.
		/// </summary>
		private void showOpenDialog()
		{
			OpenFileDialog aDialog = new OpenFileDialog();
			string initFolder = "";

			try {
				if (pIV.g_Plotting) {
					uUT.ShowInfoMessage("An IV curve cannot be opened while plotting data.", "Open IV Curve");
					return;
				}

				initFolder = uUT.g_FileDir + "IV Curves" + @"\";

				aDialog.DefaultExt = "oivc";
				aDialog.AddExtension = true;
				aDialog.CheckFileExists = true;
				aDialog.CheckPathExists = true;

				if (pIV.g_OpenFilename != "") {
					aDialog.InitialDirectory = Path.GetDirectoryName(pIV.g_OpenFilename);
					aDialog.FileName = pIV.g_OpenFilename;
				} else {
					aDialog.InitialDirectory = initFolder;
					aDialog.FileName = "";
				}
				uUT.MakeSureDirectoryExists(aDialog.InitialDirectory);

				aDialog.RestoreDirectory = false;
				aDialog.Filter = "iv curve (*.oivc)|*.oivc";
				aDialog.FilterIndex = 1;
				aDialog.Multiselect = false;
				aDialog.ShowReadOnly = false;
				aDialog.ReadOnlyChecked = false;
				aDialog.ShowHelp = false;
				aDialog.Title = "Open IV Curve";
				aDialog.AutoUpgradeEnabled = true;
				aDialog.DereferenceLinks = true;
				aDialog.SupportMultiDottedExtensions = false;
				aDialog.ValidateNames = true;

				if (aDialog.ShowDialog() == DialogResult.OK) {
					if (string.Equals(Path.GetExtension(aDialog.FileName), ".oivc", StringComparison.OrdinalIgnoreCase)) {
						pIV.g_OpenFilename = aDialog.FileName;
						openIvCurve(aDialog.FileName);
						pIV.g_FilenameLabel = Path.GetFileName(aDialog.FileName);
						lblFileName.Text = pIV.g_FilenameLabel;
					} else {
						uUT.ShowInfoMessage("Cannot open file: " + aDialog.FileName + "\r\n\nOnly files with extension .oivc can be opened.", "Open IV Curve");
					}
				}
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Clears the current curve before reading, so a file with no IV data leaves the window
		/// empty. After the read, the plot is rebuilt from pIV.List_XPts and List_YPts, the cursor
		/// is placed and the axes are fitted.
		/// </summary>
		private void openIvCurve(string filename_)
		{
			System.Windows.Forms.Cursor someCursor = null;

			try {
				if (!File.Exists(filename_)) {
					return;
				}

				someCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				clearAllCurveData();

				uFL.OpenFileStreamForRead(filename_);
				uFL.ReadFileHeader();

				// The stream is closed here because this early return skips the close further
				// down.
				if (uFL.g_IvCurveExistsRead == 0) {
					uFL.CloseFileStreamForRead();
					uUT.ShowExclamMessage("No IV curve data is contained in the file.", "\r\n\n" + filename_, "Open IV Curve", true);
					return;
				}

				uFL.ReadIvCurveHeader();
				uFL.ReadIvCurve();
				uFL.CloseFileStreamForRead();

				lblNumDataPts.Text = Convert.ToString(pIV.List_XPts.Count());

				pIV.SetIni_vIvCurve();

				if (pIV.List_XPts.Count > 0) {
					plotAllLists();
				}

				if (scgCurves.Cursors.Count > 0) {
					snapAndCalcCursorPosition(0);
					displayCurveValues();
				}

				btnZoomOutFull_Click(null, null);
				return;
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
				return;
			} finally {
				Cursor.Current = someCursor;
			}
		}

		private void mnuExportWindow_Click(object sender, System.EventArgs e)
		{
			showExportDialog();
		}

		/// <summary>
		/// Accepts .bmp, .jpg, .png and .tif in any letter case. It remembers the folder for next
		/// time and writes a picture of this form through uEXP.
		/// </summary>
		private void showExportDialog()
		{
			SaveFileDialog aDialog = new SaveFileDialog();
			string initFolder = "";
			string fileExt = "";

			try {
				if (pIV.g_Plotting) {
					uUT.ShowInfoMessage("The IV Curve window cannot be exported while plotting data.", "Export IV Curve Window");
					return;
				}

				initFolder = uUT.g_FileDir + "Export" + @"\";

				aDialog.DefaultExt = "bmp";
				aDialog.AddExtension = true;
				aDialog.CheckFileExists = false;
				aDialog.CheckPathExists = true;

				if (pIV.g_ExportDir != "") {
					aDialog.InitialDirectory = pIV.g_ExportDir;
				} else {
					aDialog.InitialDirectory = initFolder;
				}
				uUT.MakeSureDirectoryExists(aDialog.InitialDirectory);

				aDialog.FileName = "";
				aDialog.OverwritePrompt = true;
				aDialog.RestoreDirectory = false;
				aDialog.Filter = "image (*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.png;*.tif";
				aDialog.FilterIndex = 1;
				aDialog.CreatePrompt = false;
				aDialog.ShowHelp = false;
				aDialog.Title = "Export IV Curve Window";
				aDialog.AutoUpgradeEnabled = true;
				aDialog.DereferenceLinks = true;
				aDialog.SupportMultiDottedExtensions = false;
				aDialog.ValidateNames = true;

				if (aDialog.ShowDialog() == DialogResult.OK) {
					fileExt = Path.GetExtension(aDialog.FileName);
					if (string.Equals(fileExt, ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".jpg", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".tif", StringComparison.OrdinalIgnoreCase)) {
						pIV.g_ExportDir = Path.GetDirectoryName(aDialog.FileName);
						exportWindow(aDialog.FileName);
					} else {
						uUT.ShowInfoMessage("Cannot save file: " + aDialog.FileName + "\r\n\nOnly files with extension .bmp, .jpg, .png, and .tif can be saved.", "Export IV Curve Window");
					}
				}

			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		private void exportWindow(string filename_)
		{
			System.Windows.Forms.Cursor someCursor = null;

			try {
				someCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				uEXP.ExportFormContents(filename_, uEXP.E_Form.vInstIv, this, false, null);
				return;
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
				return;
			} finally {
				Cursor.Current = someCursor;
			}
		}

		private void mnuExportData_Click(object sender, System.EventArgs e)
		{
			showExportDataDialog();
		}

		/// <summary>
		/// Refuses while a sweep is running or when there are no points. The default folder is
		/// Export\IV Curve under the program's file folder, and the extension chosen decides the
		/// format.
		/// </summary>
		private void showExportDataDialog()
		{
			SaveFileDialog aDialog = new SaveFileDialog();
			string initFolder = "";
			string fileExt = "";

			try {
				if (pIV.g_Plotting) {
					uUT.ShowInfoMessage("IV curve data cannot be exported while plotting data.", "Export IV Curve Data");
					return;
				}

				if (pIV.List_XPts == null || pIV.List_XPts.Count == 0) {
					uUT.ShowInfoMessage("No IV curve data data is available.", "Export IV Curve Data");
					return;
				}

				initFolder = uUT.g_FileDir + "Export" + @"\IV Curve" + @"\";

				aDialog.DefaultExt = "txt";
				aDialog.AddExtension = true;
				aDialog.CheckFileExists = false;
				aDialog.CheckPathExists = true;

				if (pIV.g_ExportDataDir != "") {
					aDialog.InitialDirectory = pIV.g_ExportDataDir;
				} else {
					aDialog.InitialDirectory = initFolder;
				}
				uUT.MakeSureDirectoryExists(aDialog.InitialDirectory);

				aDialog.FileName = "";
				aDialog.OverwritePrompt = true;
				aDialog.RestoreDirectory = false;
				aDialog.Filter = "text or binary file (*.txt;*.imb)|*.txt;*.imb";
				aDialog.FilterIndex = 1;
				aDialog.CreatePrompt = false;
				aDialog.ShowHelp = false;
				aDialog.Title = "Export IV Curve Data";
				aDialog.AutoUpgradeEnabled = true;
				aDialog.DereferenceLinks = true;
				aDialog.SupportMultiDottedExtensions = false;
				aDialog.ValidateNames = true;

				if (aDialog.ShowDialog() == DialogResult.OK) {
					fileExt = Path.GetExtension(aDialog.FileName);
					if (string.Equals(fileExt, ".txt", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".imb", StringComparison.OrdinalIgnoreCase)) {
						pIV.g_ExportDataDir = Path.GetDirectoryName(aDialog.FileName);
						exportIvData(aDialog.FileName);
					} else {
						uUT.ShowInfoMessage("Cannot save file: " + aDialog.FileName + "\r\n\nOnly files with extension .txt or .imb can be saved.", "Export IV Curve Data");
					}
				}
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// A .txt file gets one line per point with volts, a tab and milliamps, each rounded to 6
		/// decimal places. For example, (0.1234567, 2.5) becomes "0.123457" and "2.5" with a tab
		/// between them, and the decimal separator follows the current culture. A .imb file gets
		/// each point as two 4-byte floats, volts then milliamps, with no header.
		/// </summary>
		private void exportIvData(string filename_)
		{
			System.Windows.Forms.Cursor someCursor = null;
			FileStream aFile = null;
			TextWriter txtWriter = null;
			BinaryWriter binWriter = null;
			int i = 0;
			string ext = "";

			try {
				someCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				ext = Path.GetExtension(filename_);

				if (string.Equals(ext, ".txt", StringComparison.OrdinalIgnoreCase)) {
					// Create and open the  file for writing.
					aFile = new FileStream(filename_, FileMode.Create, FileAccess.Write, FileShare.None);
					// Write to a .text file.
					txtWriter = new StreamWriter(aFile);

					for (i = 0; i < pIV.List_XPts.Count; i++) {
						txtWriter.WriteLine(Math.Round(pIV.List_XPts[i], 6) + "\t" + Math.Round(pIV.List_YPts[i], 6));
					} //i

					txtWriter.Close();
					aFile.Close();
					
				} else if (string.Equals(ext, ".imb", StringComparison.OrdinalIgnoreCase)) {
					aFile = new FileStream(filename_, FileMode.Create, FileAccess.Write, FileShare.None);
					binWriter = new BinaryWriter(aFile);

					for (i = 0; i < pIV.List_XPts.Count; i++) {
						binWriter.Write(Convert.ToSingle(pIV.List_XPts[i]));
						binWriter.Write(Convert.ToSingle(pIV.List_YPts[i]));
					} //i
					
					binWriter.Close();
					aFile.Close();
					
				}
				return;
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
				return;
			} finally {
				Cursor.Current = someCursor;
				if (txtWriter != null) {
					txtWriter.Dispose();
				}
				if (aFile != null) {
					aFile.Dispose();
				}
				if (binWriter != null) {
					((IDisposable)binWriter).Dispose();
				}
			}
		}

		private void mnuPrint_Click(object sender, System.EventArgs e)
		{
			showPrintDialog(false);
		}

		private void mnuPrintPreview_Click(object sender, System.EventArgs e)
		{
			showPrintDialog(true);
		}

		/// <summary>
		/// A new PrintDocument is made on every call and disposed when the call ends. The print
		/// dialog must return OK; then either a preview is shown or the document is printed
		/// straight away.
		/// </summary>
		private void showPrintDialog(bool showPrintPreview_)
		{
			PrintDialog aDialog = new PrintDialog();
			PrintPreviewDialog pDialog = new PrintPreviewDialog();

			p_PrintDoc = new System.Drawing.Printing.PrintDocument();
			p_PrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(p_PrintDoc_PrintPage);

			try {
				if (pIV.List_XPts.Count == 0) {
					uUT.ShowInfoMessage("No IV curve data has been plotted.", "Print IV Curve Window");
					return;
				}

				if (pIV.g_Plotting) {
					uUT.ShowInfoMessage("The IV Curve window cannot be printed while plotting data.", "Print IV Curve Window");
					return;
				}

				p_PrintDoc.DocumentName = "Print IV Curve Window";
				p_PrintDoc.OriginAtMargins = true;
				aDialog.Document = p_PrintDoc;
				aDialog.AllowPrintToFile = true;
				aDialog.AllowSelection = false;
				aDialog.AllowSomePages = false;
				aDialog.PrintToFile = false;
				aDialog.ShowHelp = false;
				aDialog.ShowNetwork = false;
				aDialog.PrinterSettings.Collate = false;
				aDialog.PrinterSettings.Copies = Convert.ToInt16(1);
				aDialog.PrinterSettings.Duplex = System.Drawing.Printing.Duplex.Default;
				aDialog.PrinterSettings.PrintRange = System.Drawing.Printing.PrintRange.AllPages;
				aDialog.PrinterSettings.PrintToFile = false;

				if (aDialog.ShowDialog() == DialogResult.OK) {
					if (showPrintPreview_) {
						pDialog.Document = p_PrintDoc;
						pDialog.ShowDialog();
					} else {
						p_PrintDoc.Print();
					}
				}
				return;
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
				return;
			} finally {
                if (p_PrintDoc != null) p_PrintDoc.Dispose();
			}
		}

		/// <summary>
		/// Draws the whole form onto the page through the same uEXP routine used for image export,
		/// with the print flag set. The output is always one page.
		/// </summary>
		private void p_PrintDoc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			try {
				uEXP.ExportFormContents("", uEXP.E_Form.vInstIv, this, true, e);
				e.HasMorePages = false;
			} catch (Exception ex) {
				pEX.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// The Inud* setters below raise p_nudValueChangedByCode around the change, so values set
		/// by code are not saved again. The flag is cleared even when the assignment throws, for
		/// example when a NumericUpDown value falls outside its minimum and maximum.
		/// </summary>
		public decimal InudVoltSteps_Minimum
		{
			set {
				try {
					p_nudValueChangedByCode = true;
					nudVoltSteps.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudVoltSteps_Maximum
		{
			set {
				try {
					p_nudValueChangedByCode = true;
					nudVoltSteps.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudVoltSteps_Value
		{
			set {
				try {
					p_nudValueChangedByCode = true;
					nudVoltSteps.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudStepDelay_Minimum
		{
			set {
				try {
					p_nudValueChangedByCode = true;
					nudStepDelay.Minimum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudStepDelay_Maximum
		{
			set {
				try {
					p_nudValueChangedByCode = true;
					nudStepDelay.Maximum = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudStepDelay_Value
		{
			set {
				try {
					p_nudValueChangedByCode = true;
					nudStepDelay.Value = value;
					p_nudValueChangedByCode = false;
				} catch {
					p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// Only displays the step-size text computed elsewhere; this form does no calculation for
		/// it.
		/// </summary>
		public string IlblStepSizeLabel_Text
		{
			set { lblStepSizeLabel.Text = value; }
		}

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void mnuHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUT.g_HelpFile, HelpNavigator.Topic, "inst_iv_curve.html");
		}

		/// <summary>
		/// The context menu items below just reuse the matching menu and toolbar handlers, so they
		/// follow the same checks and prompts.
		/// </summary>
		private void cmsOpenCurve_Click(object sender, System.EventArgs e)
		{
			mnuOpen_Click(null, null);
		}

		private void cmsSaveCurve_Click(object sender, System.EventArgs e)
		{
			mnuSave_Click(null, null);
		}

		private void cmsClearCurves_Click(object sender, System.EventArgs e)
		{
			btnClearCurves_Click(null, null);
		}

		private void cmsZoomOutFull_Click(object sender, System.EventArgs e)
		{
			btnZoomOutFull_Click(null, null);
		}
	}
}
