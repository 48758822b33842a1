/*
 * Shows and edits a table of material layers (name, thickness, thermal conductivity) and keeps it
 * in pLitDepth.g_RowData between openings. The table is copied to that array on close, save,
 * export and before a depth calculation, and copied back on load and after opening a file. The
 * three spinners for step count and phase angles write their values to pLitDepth through its
 * SetIni methods. Other code can set those spinners through the Inud properties, which raise
 * p_nudValueChangedByCode so the change is not written back. File work goes through uFile for
 * .olay files, straight to disk for text or binary exports, and through uExport for window images
 * and printing.
 */
#region "Using directives"

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Ixromex.nuExport;
using Ixromex.npException;
using Ixromex.nuFile;
using Ixromex.npLitDepth;
using Ixromex.npLitUi;
using Ixromex.npMsgBox;
using Ixromex.npUserPref;
using Ixromex.nuUtility;
using Ixromex.nuImage;

#endregion

namespace Ixromex.nvLitDepth
{
	/// <summary>
	/// The Lock-in Defect Depth window.
	/// </summary>
	internal class vLitDepth : Form
	{
		#region "Constants"

		/// <summary>
		/// Fixed outer width that resizeForm restores after every resize, so the user can only
		/// change the height; the grid's own width is worked out in setupDataGrid from its column
		/// widths plus the scroll bar.
		/// </summary>
		private const int WINDOW_WIDTH = 407;

		#endregion

		#region "Variables"

		/// <summary>
		/// True only while an Inud... setter is assigning a spinner; the ValueChanged handlers
		/// check it and skip the SetIni call, so values pushed in by code are not stored back as
		/// user choices.
		/// </summary>
		private bool p_nudValueChangedByCode;
		/// <summary>
		/// Replaced with a new PrintDocument on every showPrintDialog call and disposed in that
		/// method's finally block; p_PrintDoc_PrintPage draws the pages for it.
		/// </summary>
		private PrintDocument p_PrintDoc;

		#endregion
	
		#region "Construction and Destruction"

		/// <summary>
		/// Constructor.
		/// </summary>
		public vLitDepth()
		{
			// Builds the designer controls and hooks every event handler; the two lines after it
			// set the same caption and taskbar flag the designer already sets.
			InitializeComponent();

			Text = "Lock-in Defect Depth Analysis";
			ShowInTaskbar = false;
		}

		#endregion

		#region " Event Handlers "

		/// <summary>
		/// The order matters: setupDataGrid must run before copyArrayToGrid because it replaces the
		/// grid's columns with the ones that copyArrayToGrid and the other grid methods look up by
		/// the keys "colName", "colThickness" and "colThermCond". g_FLoaded is set before the menu
		/// check and the remembered values are applied, so code reached from those calls already
		/// sees the window as loaded.
		/// </summary>
		private void vLitDepth_Load(object sender, EventArgs e)
		{
			try
			{
				// With KeyPreview on, the form's KeyDown and KeyPress handlers receive keys before
				// the focused control.
				KeyPreview = true;

				// configure the window
				setupForm();
				// Height and position are chosen here, before the window is shown; the layout of
				// the inner controls waits for the Shown event.
				setFormSizeAndLocation();

				// set load flags
				pLitDepth.g_FLoaded = true;

				// setup grid
				setupDataGrid();

				// check lock-in analysis menu
				if (pLitUi.g_FLoaded)
					pLitUi.g_Form.ImnuDefectDepth_Checked = true;

				// initialize
				initVariables();
				populateControls();
				initControls();

				// set remembered values
				pLitDepth.SetIni_vDepth();

				// copy array to grid
				copyArrayToGrid();
			}
			catch (Exception exc)
			{
				// Any failure in the steps above goes to pException, and the steps after the
				// failing one are skipped.
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// A remembered height is used only when the preference is on and it is at least 400
		/// pixels. A remembered position is used only when the whole window fits inside uMain.VUi.
		/// For example, if VUi is 800 high and the window 450 high, a remembered top of 360 is
		/// refused because 360 &gt; 800 - 450 = 350, and the window goes to the default spot.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			Point p = new Point();
			Point p1 = new Point();

			try
			{
				// determine starting height
				if (pUserPref.g_RemWindowLocAndSize && pLitDepth.g_WindowHeight >= 400)
					Height = pLitDepth.g_WindowHeight;
				else
					Height = 400;

				// determine starting location
				//  i.e., window location is remembered and window location on screen is okay
				if (pUserPref.g_RemWindowLocAndSize && pLitDepth.g_WindowTop >= 0 && pLitDepth.g_WindowLeft >= 0 && pLitDepth.g_WindowTop <= uMain.VUi.Height - Height && pLitDepth.g_WindowLeft <= uMain.VUi.Width - Width)
				{
					// use remembered values
					Top = pLitDepth.g_WindowTop;
					Left = pLitDepth.g_WindowLeft;
				}
				else
				{
					// use default values
					// position the window at the top right of the slider panel
					p = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					// The slider panel's corner is given in VUi client coordinates, so it is
					// converted to screen coordinates before being used as the window position.
					p1 = uMain.VUi.PointToScreen(p);
					Location = p1;
					// The default-position branch also drops any remembered height, so a window
					// placed this way always starts 400 pixels high.
					Height = 400;
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// Stores the window bounds for the next opening. copyGridToArray saves the edited rows
		/// into g_RowData, which the next Load copies back into the grid.
		/// </summary>
		private void vLitDepth_FormClosing(object sender, FormClosingEventArgs e)
		{
			// remember window dimensions and location
			pLitDepth.g_WindowTop = Top;
			pLitDepth.g_WindowLeft = Left;
			pLitDepth.g_WindowHeight = Height;

			// copy grid to array
			copyGridToArray();
		}

		/// <summary>
		/// Clearing g_FShown stops vLitDepth_Resize from laying out controls. Clearing g_FLoaded
		/// marks the window as gone for other code, and the lock-in menu item is unchecked if that
		/// window is still loaded.
		/// </summary>
		private void vLitDepth_FormClosed(object sender, FormClosedEventArgs e)
		{
			// set load flag
			pLitDepth.g_FLoaded = false;
			pLitDepth.g_FShown = false;

			// uncheck lock-in analysis menu
			if (pLitUi.g_FLoaded)
				pLitUi.g_Form.ImnuDefectDepth_Checked = false;
		}

		/// <summary>
		/// Resize events that come before Shown are ignored, so layout runs only once the controls
		/// have their final sizes. resizeForm sets Height and Width itself, which can raise this
		/// event again. The second pass finds the height already at least 400 and the width
		/// unchanged, so it does not repeat.
		/// </summary>
		private void vLitDepth_Resize(object sender, EventArgs e)
		{
			if (pLitDepth.g_FShown)
				resizeForm();
		}

		/// <summary>
		/// The flag is set before the first layout so that later Resize events also relayout.
		/// </summary>
		private void vLitDepth_Shown(object sender, EventArgs e)
		{
			// set flag
			pLitDepth.g_FShown = true;

			// resize form
			resizeForm();
		}

		/// <summary>
		/// Key handling for this window is passed to shared utility code.
		/// </summary>
		private void vLitDepth_KeyDown(object sender, KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}

		private void vLitDepth_KeyPress(object sender, KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}

		/// <summary>
		/// Stacks the controls from the top: the label sits 5 pixels under the toolbar, and the
		/// grid is directly beneath it. The grid gets whatever height the client area has left
		/// after the menu, toolbar, label, group boxes, status strip and 15 pixels of spacing. With
		/// the designer sizes (24, 25, 13, 111, 22) and a client height of 419, the grid is
		/// 419-24-25-13-111-22-15 = 209 high. The label top is 24+25+5 = 54, the grid top 67, and
		/// the group boxes top 67+209+5 = 281. That leaves 5 pixels above the status strip at 397.
		/// </summary>
		private void resizeForm()
		{
			int height = 0;

			try
			{
				// stretch window height
				if (Height < 400)
					Height = 400;

				if (Height >= 400)
				{
					// table setup label, 5 pixel spacing
					lblSetupLabel.Top = tstTools.Top + tstTools.Height + 5;

					// grid, no spacing
					dgvLayers.Top = lblSetupLabel.Top + lblSetupLabel.Height;

					// determine height of grid
					height = ClientRectangle.Height - mstDepth.Height - tstTools.Height - lblSetupLabel.Height - grpPhaseAngles.Height - staDepth.Height - 15;

					// group boxes, 5 pixel spacing
					grpPhaseAngles.Top = dgvLayers.Top + height + 5;
					// The depth box shares the phase-angle box's top edge, so the two sit side by
					// side under the grid.
					grpCalcDepth.Top = grpPhaseAngles.Top;
				
					// set dimensions
					dgvLayers.Height = height;
				}
	            
				// there's no need for horizontal scroll bar
				Width = WINDOW_WIDTH;
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		#endregion

		#region "Setup and Form Methods"

		private void setupForm()
		{
		}

		private void initVariables()
		{
		}
	
		private void populateControls()
		{
		}

		private void initControls()
		{
		}

		/// <summary>
		/// Clears the designer's columns and adds four new ones keyed colNumber, colName,
		/// colThickness and colThermCond, at indexes 0 to 3. CellValidating relies on indexes 2 and
		/// 3, and the row buttons treat a selected cell in column 0 as a selected row. The grid
		/// width is 30+120+100+100 = 350 plus the system scroll-bar width; with a 17-pixel scroll
		/// bar that gives 367.
		/// </summary>
		private void setupDataGrid()
		{
			int i = 0;
			Color columnHeaderSelectionBackColor = new Color();
			int wColNumber = 0;
			int wColName = 0;
			int wColThickness = 0;
			int wColThermCond = 0;
			int wVertScrollBar = 0;

			try
			{
				// allow column headers to be styled
				dgvLayers.EnableHeadersVisualStyles = false;

				// allow control to be interactive
				dgvLayers.ReadOnly = false;
				// EditOnEnter starts editing as soon as a cell gets focus, so typed values go
				// through CellValidating when focus leaves.
				dgvLayers.EditMode = DataGridViewEditMode.EditOnEnter;
				dgvLayers.ScrollBars = ScrollBars.Vertical;			

				// do not allow the user to resize columns
				dgvLayers.AllowUserToResizeColumns = false;

				// do not allow the user to change the height of rows
				dgvLayers.AllowUserToResizeRows = false;

				// do not allow the user to add/delete rows
				dgvLayers.AllowUserToAddRows = false;
				dgvLayers.AllowUserToDeleteRows = false;

				// do not allow the user to move columns
				dgvLayers.AllowUserToOrderColumns = false;

				// do not allow auto adjust column size
				dgvLayers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
				dgvLayers.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;

				// select cells
				dgvLayers.SelectionMode = DataGridViewSelectionMode.CellSelect;

				// do not show the top-left area wherein you normally find the select-all button
				dgvLayers.ColumnHeadersVisible = true;
				// Row headers are hidden, so the "#" column is the only way to mark a whole row
				// for the shift, insert and delete buttons.
				dgvLayers.RowHeadersVisible = false;

				// show the window border
				dgvLayers.BorderStyle = BorderStyle.FixedSingle;

				// single-select
				dgvLayers.MultiSelect = false;

				// clear the columns
				dgvLayers.Columns.Clear();

				// add columns
				dgvLayers.Columns.Add("colNumber", "#");
				dgvLayers.Columns.Add("colName", "Name");
				dgvLayers.Columns.Add("colThickness", "Thickness");
				dgvLayers.Columns.Add("colThermCond", "Thermal Conductivity");

				// size columns
				wColNumber = 30;
				wColName = 120;
				wColThickness = 100;
				wColThermCond = 100;
				wVertScrollBar = SystemInformation.VerticalScrollBarWidth;
				dgvLayers.Width = wColNumber + wColName + wColThickness + wColThermCond + wVertScrollBar;

				dgvLayers.Columns["colNumber"].Width = wColNumber;
				dgvLayers.Columns["colName"].Width = wColName;
				dgvLayers.Columns["colThickness"].Width = wColThickness;
				dgvLayers.Columns["colThermCond"].Width = wColThermCond;

				// set column read only/write
				dgvLayers.Columns["colNumber"].ReadOnly = true;
				dgvLayers.Columns["colName"].ReadOnly = false;
				dgvLayers.Columns["colThickness"].ReadOnly = false;
				dgvLayers.Columns["colThermCond"].ReadOnly = false;

				// Sorting is turned off for every column, so the row order, which is the layer
				// order copied into g_RowData, changes only through the shift, insert and delete
				// buttons.
				for (i = 0; i < dgvLayers.ColumnCount; i++)
				{
					dgvLayers.Columns[i].Resizable = DataGridViewTriState.False;
					dgvLayers.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
					dgvLayers.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
					dgvLayers.Columns[i].Frozen = false;
					dgvLayers.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
					dgvLayers.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				}

				// store selection color for columnheaders
				columnHeaderSelectionBackColor = dgvLayers.Columns["colNumber"].HeaderCell.Style.SelectionBackColor;

				// Every cell gets a white background and uses, as its selection color, the one
				// read from the "#" header style just above.
				for (i = 0; i < dgvLayers.ColumnCount; i++)
				{
					dgvLayers.Columns[i].DefaultCellStyle.BackColor = Color.White;
					dgvLayers.Columns[i].DefaultCellStyle.SelectionBackColor = columnHeaderSelectionBackColor;
				}

				dgvLayers.ColumnHeadersDefaultCellStyle.BackColor = Color.LightGray;
				dgvLayers.Columns["colNumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				dgvLayers.Columns["colName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				dgvLayers.Columns["colThickness"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				dgvLayers.Columns["colThermCond"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		#endregion

		#region "Data Grid Methods"
        
		/// <summary>
		/// Empty text is accepted without checks and later becomes 0.0 in copyGridToArray.
		/// Thickness (column 2) and thermal conductivity (column 3) must parse as a double in the
		/// current culture and be above zero. For example, "abc" gets the invalid message, "-1" the
		/// negative one, "0" the zero one, and "2.5" passes. Setting Cancel keeps the focus in the
		/// cell until the entry is fixed. The name column is not checked.
		/// </summary>
		private void dgvLayers_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			string filterValue = null;
			double number = 0;

			try
			{
				// if nothing entered, exit function
				filterValue = e.FormattedValue.ToString();
				if (filterValue.Length == 0)
					return;

				switch (e.ColumnIndex)
				{
					case 2: // thickness
						if (!double.TryParse(filterValue, out number))
						{
							uUtility.ShowInfoMessage("The cell value entered is not a valid thickness.", "Enter Layer Thickness");
							e.Cancel = true;
						}
						else if (number < 0)
						{
							uUtility.ShowInfoMessage("Thickness values cannot be negative.", "Enter Layer Thickness");
							e.Cancel = true;
						}
						else if (number == 0)
						{
							uUtility.ShowInfoMessage("Thickness values cannot be zero.", "Enter Layer Thickness");
							e.Cancel = true;
						}
						break;

					case 3: // thermal conductivity
						if (!double.TryParse(filterValue, out number))
						{
							uUtility.ShowInfoMessage("The cell value entered is not a valid thermal conductivity.", "Enter Layer Thermal Conductivity");
							e.Cancel = true;
						}
						else if (number < 0)
						{
							uUtility.ShowInfoMessage("Thermal conductivity values cannot be negative.", "Enter Layer Thermal Conductivity");
							e.Cancel = true;
						}
						else if (number == 0)
						{
							uUtility.ShowInfoMessage("Thermal conductivity values cannot zero.", "Enter Layer Thermal Conductivity");
							e.Cancel = true;
						}
						break;
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// g_RowData is set to null first, so an empty grid leaves it null rather than a
		/// zero-length array. Each row's name is copied as its displayed text. Thickness and
		/// conductivity are parsed, and anything that does not parse, including an empty cell, is
		/// stored as 0.0. For example, a row "Glass", "", "1.2" becomes Name_ "Glass", Thickness_
		/// 0.0, ThermCond_ 1.2. The row number is not stored.
		/// </summary>
		private void copyGridToArray()
		{
			int length = 0;
			int i = 0;
			string name_ = null;
			string thickness = null;
			string thermCond = null;
			double number = 0;

			try
			{
				// return the array to a no-dimensional state
				pLitDepth.g_RowData = null;

				// return from function if grid is empty
				length = dgvLayers.Rows.Count;
				if (length == 0)
					return;

				// create array
				pLitDepth.g_RowData = new pLitDepth.S_RowData[length];

				// copy data from grid to array
				for (i = 0; i < length; i++)
				{
					name_ = dgvLayers.Rows[i].Cells["colName"].FormattedValue.ToString();
					thickness = dgvLayers.Rows[i].Cells["colThickness"].FormattedValue.ToString();
					thermCond = dgvLayers.Rows[i].Cells["colThermCond"].FormattedValue.ToString();
	
					pLitDepth.g_RowData[i].Name_ = name_.ToString();

					if (double.TryParse(thickness, out number))
						pLitDepth.g_RowData[i].Thickness_ = number;
					else
						pLitDepth.g_RowData[i].Thickness_ = 0.0;

					if (double.TryParse(thermCond, out number))
						pLitDepth.g_RowData[i].ThermCond_ = number;
					else
						pLitDepth.g_RowData[i].ThermCond_ = 0.0;	
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// Rows are cleared first, so a null or empty g_RowData leaves an empty grid.
		/// Rows.Add(length) raises RowsAdded, which fills the "#" column, so only the three data
		/// columns are copied from the array.
		/// </summary>
		private void copyArrayToGrid()
		{
			int length = 0;
			int i = 0;

			try
			{
				// clear rows
				dgvLayers.Rows.Clear();

				// return from function if array has not been created
				if (pLitDepth.g_RowData == null)
					return;

				// return from function if array is empty
				length = pLitDepth.g_RowData.Length;
				if (length == 0)
					return;

				// create empty rows
				dgvLayers.Rows.Add(length);

				// copy data from array to grid
				for (i = 0; i < length; i++)
				{
					dgvLayers.Rows[i].Cells["colName"].Value = pLitDepth.g_RowData[i].Name_;
					dgvLayers.Rows[i].Cells["colThickness"].Value = pLitDepth.g_RowData[i].Thickness_;
					dgvLayers.Rows[i].Cells["colThermCond"].Value = pLitDepth.g_RowData[i].ThermCond_;
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// Any add or insert renumbers every row from 1.
		/// </summary>
		private void dgvLayers_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			addRowNumbers();
		}

		/// <summary>
		/// Removing rows renumbers the rest; deleting row 2 of 4 turns the labels 1, 3, 4 into 1,
		/// 2, 3.
		/// </summary>
		private void dgvLayers_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			addRowNumbers();
		}

		/// <summary>
		/// The label is the zero-based row index plus one, stored as text.
		/// </summary>
		private void addRowNumbers()
		{
			try
			{
				foreach (DataGridViewRow row in dgvLayers.Rows)
					row.Cells["colNumber"].Value = (row.Index + 1).ToString();
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// When a "#" cell is selected, the new blank row is inserted at that row's index and
		/// pushes the selected row down. For example, with row 3 selected the new row becomes row 3
		/// and the old one row 4. With no "#" cell selected, the row is added at the bottom.
		/// </summary>
		private void btnNewRow_Click(object sender, EventArgs e)
		{
			try
			{
				// add new row to bottom or insert new row above selected row
				//  i.e., insert new row above if a row is selected
				if ((dgvLayers.SelectedCells.Count == 0) || (dgvLayers.SelectedCells[0].ColumnIndex != 0))
					dgvLayers.Rows.Add();
				else
					dgvLayers.Rows.Insert(dgvLayers.SelectedCells[0].RowIndex);
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// Needs a non-empty grid, a selected "#" cell and a row other than the first. It then
		/// swaps the three data cells with the row above, leaving the "#" column in place. The
		/// cells are read through FormattedValue, so the moved cells carry their displayed text.
		/// After the swap it renumbers and marks the upper row selected.
		/// </summary>
		private void btnShiftRowUp_Click(object sender, EventArgs e)
		{
			int index = 0;
			object offset1 = null;
			object offset2 = null;
			object offset3 = null;
			object offset4 = null;
			object offset5 = null;
			object offset6 = null;

			try
			{
				// return from function if grid is empty
				if (dgvLayers.RowCount == 0)
				{
					uUtility.ShowInfoMessage("No rows exist.", "Shift Row Up");
					return;
				}

				// return from function if row is not selected
				if ((dgvLayers.SelectedCells.Count == 0) || (dgvLayers.SelectedCells[0].ColumnIndex != 0))
				{
					uUtility.ShowInfoMessage("A row is not selected.", "Shift Row Up");
					return;
				}

				// return from function if first row is selected
				if (dgvLayers.Rows[dgvLayers.SelectedCells[0].RowIndex].Index == 0)
				{
					uUtility.ShowInfoMessage("The first row is selected and cannot be moved up.", "Shift Row Up");
					return;
				}

				index = dgvLayers.SelectedCells[0].RowIndex;
				offset1 = dgvLayers.Rows[index].Cells["colName"].FormattedValue;
				offset2 = dgvLayers.Rows[index].Cells["colThickness"].FormattedValue;
				offset3 = dgvLayers.Rows[index].Cells["colThermCond"].FormattedValue;
				offset4 = dgvLayers.Rows[index - 1].Cells["colName"].FormattedValue;
				offset5 = dgvLayers.Rows[index - 1].Cells["colThickness"].FormattedValue;
				offset6 = dgvLayers.Rows[index - 1].Cells["colThermCond"].FormattedValue;

				// shift row up
				dgvLayers.Rows[index - 1].Cells["colName"].Value = offset1;
				dgvLayers.Rows[index - 1].Cells["colThickness"].Value = offset2;
				dgvLayers.Rows[index - 1].Cells["colThermCond"].Value = offset3;
				dgvLayers.Rows[index].Cells["colName"].Value = offset4;
				dgvLayers.Rows[index].Cells["colThickness"].Value = offset5;
				dgvLayers.Rows[index].Cells["colThermCond"].Value = offset6;
				addRowNumbers();

				// select new row
				dgvLayers.Rows[index - 1].Selected = true;
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}
		
		/// <summary>
		/// This mirrors the shift-up handler: it refuses the last row (index Count - 1) and swaps
		/// with the row below. It reads the cells through Value, so the moved cells keep the
		/// objects they held.
		/// </summary>
		private void btnShiftRowDown_Click(object sender, EventArgs e)
		{
			int index = 0;
			object offset1 = "";
			object offset2 = "";
			object offset3 = "";
			object offset4 = "";
			object offset5 = "";
			object offset6 = "";

			try
			{
				// return from function if grid is empty
				if (dgvLayers.RowCount == 0)
				{
					uUtility.ShowInfoMessage("No rows exist.", "Shift Row Down");
					return;
				}

				// return from function if row is not selected
				if ((dgvLayers.SelectedCells.Count == 0) || (dgvLayers.SelectedCells[0].ColumnIndex != 0))
				{
					uUtility.ShowInfoMessage("A row is not selected.", "Shift Row Down");
					return;
				}

				// return from function if the last row is selected
				if (dgvLayers.Rows[dgvLayers.SelectedCells[0].RowIndex].Index == (dgvLayers.Rows.Count - 1))
				{
					uUtility.ShowInfoMessage("The last row is selected and cannot be moved down.", "Shift Row Down");
					return;
				}

				index = dgvLayers.SelectedCells[0].RowIndex;
				offset1 = dgvLayers.Rows[index].Cells["colName"].Value;
				offset2 = dgvLayers.Rows[index].Cells["colThickness"].Value;
				offset3 = dgvLayers.Rows[index].Cells["colThermCond"].Value;
				offset4 = dgvLayers.Rows[index + 1].Cells["colName"].Value;
				offset5 = dgvLayers.Rows[index + 1].Cells["colThickness"].Value;
				offset6 = dgvLayers.Rows[index + 1].Cells["colThermCond"].Value;

				// shift row down
				dgvLayers.Rows[index + 1].Cells["colName"].Value = offset1;
				dgvLayers.Rows[index + 1].Cells["colThickness"].Value = offset2;
				dgvLayers.Rows[index + 1].Cells["colThermCond"].Value = offset3;
				dgvLayers.Rows[index].Cells["colName"].Value = offset4;
				dgvLayers.Rows[index].Cells["colThickness"].Value = offset5;
				dgvLayers.Rows[index].Cells["colThermCond"].Value = offset6;
				addRowNumbers();

				// select new row
				dgvLayers.Rows[index + 1].Selected = true;
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// Only a selected "#" cell counts as a selected row. The row is removed only when the
		/// confirmation dialog returns 0, and RowsRemoved then renumbers the rest.
		/// </summary>
		private void btnDeleteRow_Click(object sender, EventArgs e)
		{
			try
			{
				// return from sub if row is not selected
				if ((dgvLayers.SelectedCells.Count == 0) || (dgvLayers.SelectedCells[0].ColumnIndex != 0))
				{
					uUtility.ShowInfoMessage("A row is not selected.", "Delete Selected Row");
					return;
				}

				// ARE YOU SURE?
				if (pMsgBox.ShowformInvoke("Are you sure you want to delete the selected row?", "Delete Selected Row", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
					dgvLayers.Rows.RemoveAt(dgvLayers.SelectedCells[0].RowIndex);
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// This clears the grid only; g_RowData stays as it was until the next copyGridToArray,
		/// such as on close.
		/// </summary>
		private void btnDeleteAllRows_Click(object sender, EventArgs e)
		{
			try
			{
				// return from sub if no rows are visible
				if (dgvLayers.RowCount == 0)
				{
					uUtility.ShowInfoMessage("No rows exist.", "Delete All Rows");
					return;
				}

				// ARE YOU SURE?
				if (pMsgBox.ShowformInvoke("Are you sure you want to delete all rows?", "Delete All Rows", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
					dgvLayers.Rows.Clear();
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		#endregion

		#region "Control Methods"

		/// <summary>
		/// A change made by the user is stored through SetIni. The cast to int truncates toward
		/// zero.
		/// </summary>
		private void nudNumSteps_ValueChanged(object sender, EventArgs e)
		{
			// change remembered value only
			if (p_nudValueChangedByCode)
				return;
			pLitDepth.SetIni_NumSteps((int)nudNumSteps.Value);
		}

		/// <summary>
		/// The phase-angle spinners have two decimal places, but the stored value is cast to int,
		/// so -36.25 is stored as -36.
		/// </summary>
		private void nudPhaseAngleTop_ValueChanged(object sender, EventArgs e)
		{
			// change remembered value only
			if (p_nudValueChangedByCode)
				return;
			pLitDepth.SetIni_PhaseAngleTop((int)nudPhaseAngleTop.Value);
		}

		private void nudPhaseAngleBot_ValueChanged(object sender, EventArgs e)
		{
			// change remembered value only
			if (p_nudValueChangedByCode)
				return;
			pLitDepth.SetIni_PhaseAngleBot((int)nudPhaseAngleBot.Value);
		}
	
		/// <summary>
		/// The grid-to-array-to-grid round trip makes the table show exactly what g_RowData holds,
		/// with unparsable or empty cells shown as 0, before pLitDepth.CalcDepth runs.
		/// </summary>
		private void btnCalcDepth_Click(object sender, EventArgs e)
		{
			copyGridToArray();
			copyArrayToGrid();
			pLitDepth.CalcDepth();
		}

		#endregion

		#region "File Menu and Toolbar Methods"

		// FILE MENU..................................

		private void mnuSaveLayerData_Click(object sender, EventArgs e)
		{
			// The toolbar button calls this with null arguments; neither argument is used.
			showSaveDialog();
		}

		// TOOLBAR....................................

		private void btnSaveLayerData_Click(object sender, EventArgs e)
		{
			mnuSaveLayerData_Click(null, null);
		}

		// ...........................................
		
		private void showSaveDialog()
		{
			// Refuses an empty grid, then stops if IsInstrumentInUse returns true. The dialog
			// starts in the last save folder, or else in "Defect Depth" under g_FileDir, and that
			// folder is created first so the dialog can open there. The extension check ignores
			// case, so "Layers.OLAY" is accepted, while any other extension only shows a message.
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			string initDir = "";

			try
			{
				// return from function if grid is empty
				if (dgvLayers.Rows.Count == 0)
				{
					uUtility.ShowInfoMessage("Layer data has not been entered.", "Save Layer Data");
					return;
				}

				// checks
				if (uUtility.IsInstrumentInUse(true, "Layer data cannot be saved", "Save Layer Data", true, true, true, true, true))
					return;
				
				// initial path
				initDir = uUtility.g_FileDir + @"Defect Depth\";

				// setup the SaveFileDialog
				saveFileDialog1.DefaultExt = "olay";
				saveFileDialog1.AddExtension = true;
				saveFileDialog1.CheckFileExists = false;
				saveFileDialog1.CheckPathExists = true;

				// set the initial path
				if (pLitDepth.g_SaveDir != "")
					saveFileDialog1.InitialDirectory = pLitDepth.g_SaveDir;
				else
					saveFileDialog1.InitialDirectory = initDir;
				uUtility.MakeSureDirectoryExists(saveFileDialog1.InitialDirectory);

				// set the filename
				saveFileDialog1.FileName = "";

				// prompt before overwriting
				saveFileDialog1.OverwritePrompt = true;

				// don't change the directory to the one selected
				saveFileDialog1.RestoreDirectory = false;

				// set the file types
				saveFileDialog1.Filter = "layer data (*.olay)|*.olay";
				saveFileDialog1.FilterIndex = 1;

				// don't allow file to be created
				saveFileDialog1.CreatePrompt = false;

				// don't show the help button
				saveFileDialog1.ShowHelp = false;

				// set the form caption
				saveFileDialog1.Title = "Save Layer Data";

				// set it to updated mode
				saveFileDialog1.AutoUpgradeEnabled = true;

				// follow links
				saveFileDialog1.DereferenceLinks = true;
				
				// file extensions
				saveFileDialog1.SupportMultiDottedExtensions = false;
				saveFileDialog1.ValidateNames = true;

				// open the dialog for the user
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					//user has chosen a file name
					if (string.Equals(Path.GetExtension(saveFileDialog1.FileName), ".olay", StringComparison.OrdinalIgnoreCase))
					{
						// remember dialog path
						pLitDepth.g_SaveDir = Path.GetDirectoryName(saveFileDialog1.FileName);

						// save the data
						saveLayerData(saveFileDialog1.FileName);

						// save file name for label
						pLitDepth.g_FilenameLabel = Path.GetFileName(saveFileDialog1.FileName);
						lblFileName.Text = pLitDepth.g_FilenameLabel;
					}
					else
						uUtility.ShowInfoMessage("Cannot save file: " + saveFileDialog1.FileName + "\r\n\nOnly files with extension .olay can be saved.", "Save Layer Data");
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// Returns false without writing when the target folder does not exist. The wait cursor is
		/// restored in finally on every path. copyGridToArray refreshes g_RowData from the table
		/// before any file call. The uFile calls follow a fixed order: open, file header,
		/// layer-data header, layer data, close.
		/// </summary>
		private bool saveLayerData(string filename_)
		{
			Cursor oldCursor = null;

			try
			{
				// return from function if directory does not exist
				if (!Directory.Exists(Path.GetDirectoryName(filename_)))
					return false;

				// save the cursor
				oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				// copy grid to array
				copyGridToArray();

				// open file stream
				uFile.OpenFileStreamForWrite(filename_);

				// write file header information
				uFile.WriteFileHeader(uUtility.g_FileVerMaj, uUtility.g_FileVerMin, uUtility.g_FileVerBld, uUtility.g_FileVerRev, System.DateTime.Now, Convert.ToSingle(uImage.g_BkgndTempCImage),
										0, 0, 0, 0, 0, 0, 0, 0, 1);

				// write data header
				uFile.WriteLayerDataHeader();

				// write the data
				uFile.WriteLayerData();

				// close file
				uFile.CloseFileStreamForWrite();
				return true;
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
				return false;
			}
			finally
			{
				// reset cursor
				Cursor.Current = oldCursor;
			}
		}

		// FILE MENU..................................

		private void mnuOpenLayerData_Click(object sender, EventArgs e)
		{
			// Both the menu item and the toolbar button come here.
			showOpenDialog();
		}

		// TOOLBAR....................................

		private void btnOpenLayerData_Click(object sender, EventArgs e)
		{
			mnuOpenLayerData_Click(null, null);
		}

		// ...........................................

		private void showOpenDialog()
		{
			// Confirmation is asked only when the table already has rows; any result other than 0
			// cancels. When a file was opened before, the dialog starts in its folder with that
			// file preselected; otherwise it starts in the default "Defect Depth" folder under
			// g_FileDir.
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			string initDir = "";

			try
			{
				// checks
				if (uUtility.IsInstrumentInUse(true, "Layer data cannot be opened", "Open Layer Data", true, true, true, true, true))
					return;

				// confirm
				if (dgvLayers.Rows.Count > 0)
				{
					if (pMsgBox.ShowformInvoke("Are you sure you want to open layer data and replace the existing data in the table?", "Open Layer Data", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) != 0)
						return;
				}

				// initial path
				initDir = uUtility.g_FileDir + @"Defect Depth\";

				// setup the OpenFileDialog
				openFileDialog1.DefaultExt = "olay";
				openFileDialog1.AddExtension = true;
				openFileDialog1.CheckFileExists = true;
				openFileDialog1.CheckPathExists = true;

				// set the initial path
				if (pLitDepth.g_OpenFilename != "")
				{
					openFileDialog1.InitialDirectory = Path.GetDirectoryName(pLitDepth.g_OpenFilename);
					openFileDialog1.FileName = pLitDepth.g_OpenFilename;
				}
				else
				{
					openFileDialog1.InitialDirectory = initDir;
					openFileDialog1.FileName = "";
				}
				uUtility.MakeSureDirectoryExists(openFileDialog1.InitialDirectory);

				// don't change the directory to the one selected
				openFileDialog1.RestoreDirectory = false;

				// file types available for the user to open
				openFileDialog1.Filter = "layer data (*.olay)|*.olay";
				openFileDialog1.FilterIndex = 1;

				// allow one file only
				openFileDialog1.Multiselect = false;
				
				// don't show read-only
				openFileDialog1.ShowReadOnly = false;
				openFileDialog1.ReadOnlyChecked = false;

				// don't show the help button
				openFileDialog1.ShowHelp = false;

				// set the form caption
				openFileDialog1.Title = "Open Layer Data";

				// set it to updated mode
				openFileDialog1.AutoUpgradeEnabled = true;

				// follow links
				openFileDialog1.DereferenceLinks = true;
				
				// file extensions
				openFileDialog1.SupportMultiDottedExtensions = false;
				openFileDialog1.ValidateNames = true;

				// open the dialog for the user
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					//user has chosen a file name
					if (string.Equals(Path.GetExtension(openFileDialog1.FileName), ".olay", StringComparison.OrdinalIgnoreCase))
					{
						// remember for next time
						pLitDepth.g_OpenFilename = openFileDialog1.FileName;

						// open data
						openLayerData(openFileDialog1.FileName);

						// save file name for label
						pLitDepth.g_FilenameLabel = Path.GetFileName(openFileDialog1.FileName);
						lblFileName.Text = pLitDepth.g_FilenameLabel;
					}
					else
						uUtility.ShowInfoMessage("Cannot open file: " + openFileDialog1.FileName + "\r\n\nOnly files with extension .olay can be opened.", "Open Layer Data");
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// Returns quietly if the file is missing. When the file header reports no layer data
		/// (g_LayerDataExistsRead == 0), the stream is closed and a message is shown. Otherwise the
		/// layer header and data are read in that order before closing. copyArrayToGrid runs only
		/// when g_RowData is non-empty, so a file with no layers leaves the current table in place.
		/// </summary>
		private void openLayerData(string filename_)
		{
			Cursor oldCursor = null;

			try
			{
				// return from function if file doesn't exist
				if (!File.Exists(filename_))
					return;

				// save the cursor
				oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				// open file stream
				uFile.OpenFileStreamForRead(filename_);

				// read file header information and determine if layer data exists
				uFile.ReadFileHeader();
				if (uFile.g_LayerDataExistsRead == 0)
				{
					uFile.CloseFileStreamForRead();
					uUtility.ShowExclamMessage("No layer data is contained in the file.", "\r\n\n" + filename_, "Open Layer Data", true);
					return;
				}

				// read data header
				uFile.ReadLayerDataHeader();

				// read the data
				uFile.ReadLayerData();

				// close file
				uFile.CloseFileStreamForRead();

				// copy array to grid if array has been created
				if (pLitDepth.g_RowData.Length != 0)
					copyArrayToGrid();
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
			finally
			{
				// reset cursor
				Cursor.Current = oldCursor;
			}
		}

		// FILE MENU..................................

		private void mnuExportWindow_Click(object sender, EventArgs e)
		{
			// Exports an image of this window rather than the layer values.
			showExportDialog();
		}

		// ...........................................
		
		private void showExportDialog()
		{
			// Unlike the data exports, there is no empty-grid check here. Only the exact
			// extensions .bmp, .jpg, .png and .tif pass, in any case, so "shot.JPEG" or
			// "scan.tiff" is rejected with a message even though it is an image name.
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			string initDir = "";
			string fileExt = "";

			try
			{
				// checks
				if (uUtility.IsInstrumentInUse(true, "The Defect Depth window cannot be exported", "Export Defect Depth Window", true, true, true, true, true))
					return;
				
				// initial path
				initDir = uUtility.g_FileDir + @"Export\";

				// setup the SaveFileDialog
				saveFileDialog1.DefaultExt = "bmp";
				saveFileDialog1.AddExtension = true;
				saveFileDialog1.CheckFileExists = false;
				saveFileDialog1.CheckPathExists = true;

				// set the initial path
				if (pLitDepth.g_ExportDir != "")
					saveFileDialog1.InitialDirectory = pLitDepth.g_ExportDir;
				else
					saveFileDialog1.InitialDirectory = initDir;
				uUtility.MakeSureDirectoryExists(saveFileDialog1.InitialDirectory);

				// set the filename
				saveFileDialog1.FileName = "";

				// prompt before overwriting
				saveFileDialog1.OverwritePrompt = true;

				// don't change the directory to the one selected
				saveFileDialog1.RestoreDirectory = false;

				// set the file types
				saveFileDialog1.Filter = "image (*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.png;*.tif";
				saveFileDialog1.FilterIndex = 1;

				// don't allow file to be created
				saveFileDialog1.CreatePrompt = false;

				// don't show the help button
				saveFileDialog1.ShowHelp = false;

				// set the form caption
				saveFileDialog1.Title = "Export Defect Depth Window";

				// set it to updated mode
				saveFileDialog1.AutoUpgradeEnabled = true;

				// follow links
				saveFileDialog1.DereferenceLinks = true;
				
				// file extensions
				saveFileDialog1.SupportMultiDottedExtensions = false;
				saveFileDialog1.ValidateNames = true;

				// open the dialog for the user
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					//user has chosen a file name
					fileExt = Path.GetExtension(saveFileDialog1.FileName);
					if (string.Equals(fileExt, ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".jpg", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".tif", StringComparison.OrdinalIgnoreCase))
					{
						// remember dialog path
						pLitDepth.g_ExportDir = Path.GetDirectoryName(saveFileDialog1.FileName);

						// export the window
						exportWindow(saveFileDialog1.FileName);
					}
					else
						uUtility.ShowInfoMessage("Cannot save file: " + saveFileDialog1.FileName + "\r\n\nOnly files with extension .bmp, .jpg, .png, and .tif can be saved.", "Export Defect Depth Window");
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// Hands this form to uExport with the vLitDepth kind. The print path uses the same routine
		/// with true and the page arguments instead of a file name, so changes to the exported look
		/// affect both.
		/// </summary>
		private void exportWindow(string filename_)
		{
			Cursor oldCursor = null;

			try
			{
				// save the cursor
				oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				// export window
				uExport.ExportFormContents(filename_, uExport.E_Form.vLitDepth, this, false, null);
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
			finally
			{
				// reset cursor
				Cursor.Current = oldCursor;
			}
		}

		private void mnuExportData_Click(object sender, EventArgs e)
		{
			showExportDataDialog();
		}

		/// <summary>
		/// Refuses an empty grid, so copyGridToArray in exportLayerData has rows to convert when
		/// reached this way. The default folder is "Export\Defect Depth\" under g_FileDir, and only
		/// .txt or .imb names, in any case, go on to exportLayerData.
		/// </summary>
		private void showExportDataDialog()
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			string initDir = "";
			string fileExt = "";

			try
			{
				// return from function if grid is empty
				if (dgvLayers.Rows.Count == 0)
				{
					uUtility.ShowInfoMessage("Layer data has not been entered.", "Export Layer Data");
					return;
				}

				// checks
				if (uUtility.IsInstrumentInUse(true, "Layer data cannot be exported", "Export Layer Data", true, true, true, true, true))
					return;

				// initial path
				initDir = uUtility.g_FileDir + @"Export\Defect Depth\";

				// setup the SaveFileDialog
				saveFileDialog1.DefaultExt = "txt";
				saveFileDialog1.AddExtension = true;
				saveFileDialog1.CheckFileExists = false;
				saveFileDialog1.CheckPathExists = true;

				// set the initial path
				if (pLitDepth.g_ExportDataDir != "")
					saveFileDialog1.InitialDirectory = pLitDepth.g_ExportDataDir;
				else
					saveFileDialog1.InitialDirectory = initDir;
				uUtility.MakeSureDirectoryExists(saveFileDialog1.InitialDirectory);

				// set the filename
				saveFileDialog1.FileName = "";

				// prompt before overwriting
				saveFileDialog1.OverwritePrompt = true;

				// don't change the directory to the one selected
				saveFileDialog1.RestoreDirectory = false;

				// set the file types
				saveFileDialog1.Filter = "text or binary file (*.txt;*.imb)|*.txt;*.imb";
				saveFileDialog1.FilterIndex = 1;

				// don't allow file to be created
				saveFileDialog1.CreatePrompt = false;

				// don't show the help button
				saveFileDialog1.ShowHelp = false;

				// set the form caption
				saveFileDialog1.Title = "Export Layer Data";

				// set it to updated mode
				saveFileDialog1.AutoUpgradeEnabled = true;

				// follow links
				saveFileDialog1.DereferenceLinks = true;
				
				// file extensions
				saveFileDialog1.SupportMultiDottedExtensions = false;
				saveFileDialog1.ValidateNames = true;

				// open the dialog for the user
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					//user has chosen a file name
					fileExt = Path.GetExtension(saveFileDialog1.FileName);
					if (string.Equals(fileExt, ".txt", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".imb", StringComparison.OrdinalIgnoreCase))
					{
						// remember dialog path
						pLitDepth.g_ExportDataDir = Path.GetDirectoryName(saveFileDialog1.FileName);

						// save the data
						exportLayerData(saveFileDialog1.FileName);
					}
					else
						uUtility.ShowInfoMessage("Cannot save file: " + saveFileDialog1.FileName + "\r\n\nOnly files with extension .txt or .imb can be saved.", "Export Layer Data");
				}
			}			
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// A .txt file gets one line per layer: name, tab, thickness, tab, conductivity, with
		/// numbers in current-culture ToString form; for example "Glass", 0.5, 1.2 gives
		/// "Glass\t0.5\t1.2". A .imb file gets, per layer, a BinaryWriter length-prefixed UTF-8
		/// name followed by two 8-byte doubles, with no record count. So "Si" takes 1 + 2 + 16 = 19
		/// bytes, and a reader has to read until the end of the stream. Any other extension writes
		/// nothing.
		/// </summary>
		private void exportLayerData(string filename_)
		{
			Cursor oldCursor = null;
			FileStream fs = null;
			TextWriter tw = null;
			BinaryWriter bw = null;
			int length = 0;
			int i = 0;
			string extension = "";
			string name_ = "";
			double thickness = 0.0;
			double thermalCond = 0.0;

			try
			{
				// save the cursor
				oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;			

				// copy grid to array
				copyGridToArray();

				// open stream writer
				extension = Path.GetExtension(filename_);
				if (string.Equals(extension, ".txt", StringComparison.OrdinalIgnoreCase))
				{
					// create file and get binary stream using FileStream object
					fs = new FileStream(filename_, FileMode.Create, FileAccess.Write, FileShare.None);	

					// create streamwriter
					tw = new StreamWriter(fs);
					length = pLitDepth.g_RowData.Length;
					for (i = 0; i < length; i++)
					{
						name_ = pLitDepth.g_RowData[i].Name_;
						thickness = pLitDepth.g_RowData[i].Thickness_;
						thermalCond = pLitDepth.g_RowData[i].ThermCond_;
						tw.WriteLine(name_ + "\t" + thickness.ToString() + "\t" + thermalCond.ToString());
					}
					tw.Close();
					fs.Close();
				}
				else if (string.Equals(extension, ".imb", StringComparison.OrdinalIgnoreCase))
				{
					// create file and get binary stream using FileStream object
					fs = new FileStream(filename_, FileMode.Create, FileAccess.Write, FileShare.None);	

					// create binarywriter
					bw = new BinaryWriter(fs);
					length = pLitDepth.g_RowData.Length;
					for (i = 0; i < length; i++)
					{
						name_ = pLitDepth.g_RowData[i].Name_;
						thickness = pLitDepth.g_RowData[i].Thickness_;
						thermalCond = pLitDepth.g_RowData[i].ThermCond_;
						bw.Write(name_);
						bw.Write(thickness);
						bw.Write(thermalCond);
					}
					bw.Close();
					fs.Close();
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
			finally
			{
				// reset cursor
				Cursor.Current = oldCursor;

				// release object in memory
				if (tw != null) tw.Dispose();
				if (fs != null) fs.Dispose();
				if (bw != null) bw.Dispose();
			}
		}	

		/// <summary>
		/// Prints directly after the printer dialog.
		/// </summary>
		private void mnuPrint_Click(object sender, EventArgs e)
		{	
			showPrintDialog(false);
		}	

		/// <summary>
		/// Shows a preview after the printer dialog; the preview raises PrintPage itself to draw
		/// the page.
		/// </summary>
		private void mnuPrintPreview_Click(object sender, EventArgs e)
		{
			showPrintDialog(true);
		}

		/// <summary>
		/// Each call builds a fresh PrintDocument with the page handler attached. The finally block
		/// disposes it whether printing ran, the dialog was cancelled or an early return was taken.
		/// OriginAtMargins places the drawing origin at the page margins rather than the paper
		/// corner.
		/// </summary>
		private void showPrintDialog(bool showPrintPreview_)
		{
			PrintDialog printDialog1 = new PrintDialog();
			PrintPreviewDialog printPreviewDialog1 = new PrintPreviewDialog();

			p_PrintDoc = new PrintDocument();
			p_PrintDoc.PrintPage += p_PrintDoc_PrintPage;

			try
			{
				// return from function if grid is empty
				if (dgvLayers.Rows.Count == 0)
				{
					uUtility.ShowInfoMessage("Layer data has not been entered.", "Print Defect Depth Window");
					return;
				}

				// checks
				if (uUtility.IsInstrumentInUse(true, "The Defect Depth window cannot be printed", "Print Defect Depth Window", true, true, true, true, true))
					return;

				// configure the PrintDialog
				p_PrintDoc.DocumentName = "Print Defect Depth Window";
				p_PrintDoc.OriginAtMargins = true;
				printDialog1.Document = p_PrintDoc;

				printDialog1.AllowPrintToFile = true;
				printDialog1.AllowSelection = false;
				printDialog1.AllowSomePages = false;
				printDialog1.PrintToFile = false;
				printDialog1.ShowHelp = false;
				printDialog1.ShowNetwork = false;
				printDialog1.PrinterSettings.Collate = false;
				printDialog1.PrinterSettings.Copies = 1;
				printDialog1.PrinterSettings.Duplex = Duplex.Default;
				printDialog1.PrinterSettings.PrintRange = PrintRange.AllPages;
				printDialog1.PrinterSettings.PrintToFile = false;

				// open the dialog using OK to print, or preview
				if (printDialog1.ShowDialog() == DialogResult.OK)
				{
					if (showPrintPreview_)
					{
						printPreviewDialog1.Document = p_PrintDoc;
						printPreviewDialog1.ShowDialog();
					}
					else
						p_PrintDoc.Print();
				}
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
			finally
			{
				if (p_PrintDoc != null) p_PrintDoc.Dispose();
			}
		}

		/// <summary>
		/// Always one page: the window contents are drawn once through uExport, and HasMorePages is
		/// set to false.
		/// </summary>
		private void p_PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			try
			{
				// print form
				uExport.ExportFormContents("", uExport.E_Form.vLitDepth, this, true, e);

				// Indicates whether an additional page should be printed.
				e.HasMorePages = false;
			}
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
		}

		/// <summary>
		/// Close raises FormClosing, which stores the window bounds and the table.
		/// </summary>
		private void mnuExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		#endregion

		#region "Help menu Methods"

		/// <summary>
		/// Opens the lit_depth.html topic of the application help file.
		/// </summary>
		private void mnuHelp_Click(object sender, EventArgs e)
		{
			//show the help page
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, @"lit_depth.html");
		}

		#endregion

		#region "Interface Properties and setters/getters"

		/// <summary>
		/// Assigns the spinner with the flag raised, so nudNumSteps_ValueChanged does not write the
		/// value back. If the assignment throws, for instance because NumericUpDown rejects a value
		/// outside Minimum..Maximum, the catch lowers the flag and drops the exception, leaving the
		/// spinner unchanged.
		/// </summary>
		public decimal InudNumSteps_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudNumSteps.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// The flag is needed for range setters too: when a new Maximum falls below the current
		/// value, NumericUpDown pulls the value down and raises ValueChanged, which must not be
		/// stored as a user change.
		/// </summary>
		public decimal InudNumSteps_Maximum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudNumSteps.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Raising Minimum above the value works the same way; with the value at 1000 and Minimum
		/// set to 2000, the value becomes 2000 without a SetIni call.
		/// </summary>
		public decimal InudNumSteps_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudNumSteps.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// The value keeps its two decimal places in the spinner; only the store in the
		/// ValueChanged handler truncates it.
		/// </summary>
		public decimal InudPhaseAngleTop_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudPhaseAngleTop.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudPhaseAngleTop_Maximum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudPhaseAngleTop.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudPhaseAngleTop_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudPhaseAngleTop.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		/// <summary>
		/// Same guarded assignment as the top-side setter, for the bottom-side spinner.
		/// </summary>
		public decimal InudPhaseAngleBot_Value
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudPhaseAngleBot.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudPhaseAngleBot_Maximum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudPhaseAngleBot.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		
		public decimal InudPhaseAngleBot_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudPhaseAngleBot.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// Set-only access to the depth result label; the designer text stays visible until
		/// something sets this.
		/// </summary>
		public string IlblDepth_Text
		{
			set
			{
				lblDepth.Text = value;
			}
		}

		#endregion

		#region "Windows Form Designer generated code"

		/// <summary>
		/// Designer container, disposed in Dispose when the form is disposed.
		/// </summary>
		private IContainer components;
		private CustomMenuStrip.cusMenuStrip mstDepth;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuExit;
		private ToolStripMenuItem mnuHelp;
		/// <summary>
		/// The designer columns added to this grid are replaced in setupDataGrid at load, so the
		/// layout seen in the designer is not what runs.
		/// </summary>
		private DataGridView dgvLayers;
		private CustomToolStrip.cusToolStrip tstTools;
		private ToolStripButton btnDeleteRow;
		private ToolStripButton btnDeleteAllRows;
		private ToolStripSeparator sepDeleteRowsButtons;
		private ToolStripButton btnShiftRowUp;
		private ToolStripButton btnShiftRowDown;
		private NumericUpDown nudNumSteps;
		private Label label1;
		private Button btnCalcDepth;
		private Label label2;
		private NumericUpDown nudPhaseAngleTop;
		private Label label3;
		private NumericUpDown nudPhaseAngleBot;
		private Label label4;
		private Label lblDepth;
		private GroupBox grpPhaseAngles;
		private Label lblSetupLabel;
		private ToolStripMenuItem mnuOpenLayerData;
		private ToolStripMenuItem mnuSaveLayerData;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem mnuExportData;
		private ToolStripMenuItem mnuExportWindow;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem mnuPrint;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem mnuPrintPreview;
		private StatusStrip staDepth;
		private ToolStripStatusLabel lblFileNameLabel;
		private ToolStripStatusLabel lblFileName;
		/// <summary>
		/// After Load these four column objects are no longer in the grid, because setupDataGrid
		/// clears its columns; code must reach cells through the string keys instead.
		/// </summary>
		private DataGridViewTextBoxColumn colRowNumber;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewTextBoxColumn colThickness;
		private DataGridViewTextBoxColumn colThermCond;
		private GroupBox grpCalcDepth;
		private ToolStripButton btnOpenLayerData;
		private ToolStripButton btnSaveLayerData;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripButton btnNewRow;
		private ToolStripSeparator toolStripSeparator5;

		/// <summary>
		/// Disposes the designer container with the form, then lets the base form dispose its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout and wiring for all controls. Every event handler in this class is
		/// attached here, so a renamed handler must also be renamed here. The spinners' starting
		/// values and ranges set here can later be changed through the Inud properties.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(vLitDepth));
			mstDepth = new CustomMenuStrip.cusMenuStrip();
			mnuFile = new ToolStripMenuItem();
			mnuOpenLayerData = new ToolStripMenuItem();
			mnuSaveLayerData = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			mnuExportWindow = new ToolStripMenuItem();
			mnuExportData = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			mnuPrint = new ToolStripMenuItem();
			mnuPrintPreview = new ToolStripMenuItem();
			toolStripSeparator3 = new ToolStripSeparator();
			mnuExit = new ToolStripMenuItem();
			mnuHelp = new ToolStripMenuItem();
			dgvLayers = new DataGridView();
			colRowNumber = new DataGridViewTextBoxColumn();
			colName = new DataGridViewTextBoxColumn();
			colThickness = new DataGridViewTextBoxColumn();
			colThermCond = new DataGridViewTextBoxColumn();
			tstTools = new CustomToolStrip.cusToolStrip();
			btnOpenLayerData = new ToolStripButton();
			btnSaveLayerData = new ToolStripButton();
			toolStripSeparator4 = new ToolStripSeparator();
			btnNewRow = new ToolStripButton();
			toolStripSeparator5 = new ToolStripSeparator();
			btnShiftRowUp = new ToolStripButton();
			btnShiftRowDown = new ToolStripButton();
			sepDeleteRowsButtons = new ToolStripSeparator();
			btnDeleteRow = new ToolStripButton();
			btnDeleteAllRows = new ToolStripButton();
			nudNumSteps = new NumericUpDown();
			label1 = new Label();
			btnCalcDepth = new Button();
			label2 = new Label();
			nudPhaseAngleTop = new NumericUpDown();
			label3 = new Label();
			nudPhaseAngleBot = new NumericUpDown();
			label4 = new Label();
			lblDepth = new Label();
			grpPhaseAngles = new GroupBox();
			lblSetupLabel = new Label();
			staDepth = new StatusStrip();
			lblFileNameLabel = new ToolStripStatusLabel();
			lblFileName = new ToolStripStatusLabel();
			grpCalcDepth = new GroupBox();
			mstDepth.SuspendLayout();
			((ISupportInitialize)dgvLayers).BeginInit();
			tstTools.SuspendLayout();
			((ISupportInitialize)nudNumSteps).BeginInit();
			((ISupportInitialize)nudPhaseAngleTop).BeginInit();
			((ISupportInitialize)nudPhaseAngleBot).BeginInit();
			grpPhaseAngles.SuspendLayout();
			staDepth.SuspendLayout();
			grpCalcDepth.SuspendLayout();
			SuspendLayout();
			//
			// mstDepth
			//
			mstDepth.Items.AddRange(new ToolStripItem[] { mnuFile, mnuHelp });
			mstDepth.Location = new Point(0, 0);
			mstDepth.Name = "mstDepth";
			mstDepth.Size = new Size(391, 24);
			mstDepth.TabIndex = 0;
			mstDepth.Text = "MenuStrip1";
			//
			// mnuFile
			//
			mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuOpenLayerData, mnuSaveLayerData, toolStripSeparator1, mnuExportWindow, mnuExportData, toolStripSeparator2, mnuPrint, mnuPrintPreview, toolStripSeparator3, mnuExit });
			mnuFile.Name = "mnuFile";
			mnuFile.Size = new Size(37, 20);
			mnuFile.Text = "&File";
			//
			// mnuOpenLayerData
			//
			mnuOpenLayerData.Name = "mnuOpenLayerData";
			mnuOpenLayerData.Size = new Size(169, 22);
			mnuOpenLayerData.Text = "&Open Layer Data";
			mnuOpenLayerData.Click += new EventHandler(mnuOpenLayerData_Click);
			//
			// mnuSaveLayerData
			//
			mnuSaveLayerData.Name = "mnuSaveLayerData";
			mnuSaveLayerData.Size = new Size(169, 22);
			mnuSaveLayerData.Text = "&Save Layer Data";
			mnuSaveLayerData.Click += new EventHandler(mnuSaveLayerData_Click);
			//
			// toolStripSeparator1
			//
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(166, 6);
			//
			// mnuExportWindow
			//
			mnuExportWindow.Name = "mnuExportWindow";
			mnuExportWindow.Size = new Size(169, 22);
			mnuExportWindow.Text = "&Export Window";
			mnuExportWindow.Click += new EventHandler(mnuExportWindow_Click);
			//
			// mnuExportData
			//
			mnuExportData.Name = "mnuExportData";
			mnuExportData.Size = new Size(169, 22);
			mnuExportData.Text = "Export &Data";
			mnuExportData.Click += new EventHandler(mnuExportData_Click);
			//
			// toolStripSeparator2
			//
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(166, 6);
			//
			// mnuPrint
			//
			mnuPrint.Name = "mnuPrint";
			mnuPrint.Size = new Size(169, 22);
			mnuPrint.Text = "&Print";
			mnuPrint.Click += new EventHandler(mnuPrint_Click);
			//
			// mnuPrintPreview
			//
			mnuPrintPreview.Name = "mnuPrintPreview";
			mnuPrintPreview.Size = new Size(169, 22);
			mnuPrintPreview.Text = "Print with Pre&view";
			mnuPrintPreview.Click += new EventHandler(mnuPrintPreview_Click);
			//
			// toolStripSeparator3
			//
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size(166, 6);
			//
			// mnuExit
			//
			mnuExit.Name = "mnuExit";
			mnuExit.Size = new Size(169, 22);
			mnuExit.Text = "E&xit";
			mnuExit.Click += new EventHandler(mnuExit_Click);
			//
			// mnuHelp
			//
			mnuHelp.Name = "mnuHelp";
			mnuHelp.Size = new Size(44, 20);
			mnuHelp.Text = "&Help";
			mnuHelp.Click += new EventHandler(mnuHelp_Click);
			//
			// dgvLayers
			//
			dgvLayers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgvLayers.Columns.AddRange(new DataGridViewColumn[] { colRowNumber, colName, colThickness, colThermCond });
			dgvLayers.Location = new Point(12, 70);
			dgvLayers.Name = "dgvLayers";
			dgvLayers.RowHeadersVisible = false;
			dgvLayers.ScrollBars = ScrollBars.Vertical;
			dgvLayers.Size = new Size(367, 200);
			dgvLayers.TabIndex = 0;
			dgvLayers.CellValidating += new DataGridViewCellValidatingEventHandler(dgvLayers_CellValidating);
			dgvLayers.RowsAdded += new DataGridViewRowsAddedEventHandler(dgvLayers_RowsAdded);
			dgvLayers.RowsRemoved += new DataGridViewRowsRemovedEventHandler(dgvLayers_RowsRemoved);
			//
			// colRowNumber
			//
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			colRowNumber.DefaultCellStyle = dataGridViewCellStyle1;
			colRowNumber.HeaderText = "#";
			colRowNumber.Name = "colRowNumber";
			colRowNumber.ReadOnly = true;
			colRowNumber.Width = 30;
			//
			// colName
			//
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
			colName.DefaultCellStyle = dataGridViewCellStyle2;
			colName.HeaderText = "Name";
			colName.Name = "colName";
			colName.ReadOnly = true;
			colName.Width = 120;
			//
			// colThickness
			//
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
			colThickness.DefaultCellStyle = dataGridViewCellStyle3;
			colThickness.HeaderText = "Thickness";
			colThickness.Name = "colThickness";
			colThickness.ReadOnly = true;
			//
			// colThermCond
			//
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
			colThermCond.DefaultCellStyle = dataGridViewCellStyle4;
			colThermCond.HeaderText = "Thermal Conductivity";
			colThermCond.Name = "colThermCond";
			colThermCond.ReadOnly = true;
			//
			// tstTools
			//
			tstTools.GripStyle = ToolStripGripStyle.Hidden;
			tstTools.Items.AddRange(new ToolStripItem[] { btnOpenLayerData, btnSaveLayerData, toolStripSeparator4, btnNewRow, toolStripSeparator5, btnShiftRowUp, btnShiftRowDown, sepDeleteRowsButtons, btnDeleteRow, btnDeleteAllRows });
			tstTools.Location = new Point(0, 24);
			tstTools.Name = "tstTools";
			tstTools.Size = new Size(391, 25);
			tstTools.TabIndex = 0;
			tstTools.Text = "ToolStrip2";
			//
			// btnOpenLayerData
			//
			btnOpenLayerData.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btnOpenLayerData.Image = (Image)resources.GetObject("btnOpenLayerData.Image");
			btnOpenLayerData.ImageScaling = ToolStripItemImageScaling.None;
			btnOpenLayerData.ImageTransparentColor = Color.White;
			btnOpenLayerData.Margin = new Padding(10, 1, 0, 2);
			btnOpenLayerData.Name = "btnOpenLayerData";
			btnOpenLayerData.Size = new Size(23, 22);
			btnOpenLayerData.Text = "ToolStripButton3";
			btnOpenLayerData.ToolTipText = "open layer data";
			btnOpenLayerData.Click += new EventHandler(btnOpenLayerData_Click);
			//
			// btnSaveLayerData
			//
			btnSaveLayerData.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btnSaveLayerData.Image = (Image)resources.GetObject("btnSaveLayerData.Image");
			btnSaveLayerData.ImageScaling = ToolStripItemImageScaling.None;
			btnSaveLayerData.ImageTransparentColor = Color.White;
			btnSaveLayerData.Name = "btnSaveLayerData";
			btnSaveLayerData.Size = new Size(23, 22);
			btnSaveLayerData.Text = "ToolStripButton2";
			btnSaveLayerData.ToolTipText = "save layer data";
			btnSaveLayerData.Click += new EventHandler(btnSaveLayerData_Click);
			//
			// toolStripSeparator4
			//
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new Size(6, 25);
			//
			// btnNewRow
			//
			btnNewRow.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btnNewRow.Image = (Image)resources.GetObject("btnNewRow.Image");
			btnNewRow.ImageScaling = ToolStripItemImageScaling.None;
			btnNewRow.ImageTransparentColor = Color.White;
			btnNewRow.Name = "btnNewRow";
			btnNewRow.Size = new Size(23, 22);
			btnNewRow.ToolTipText = "add new layer";
			btnNewRow.Click += new EventHandler(btnNewRow_Click);
			//
			// toolStripSeparator5
			//
			toolStripSeparator5.Name = "toolStripSeparator5";
			toolStripSeparator5.Size = new Size(6, 25);
			//
			// btnShiftRowUp
			//
			btnShiftRowUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btnShiftRowUp.Image = (Image)resources.GetObject("btnShiftRowUp.Image");
			btnShiftRowUp.ImageScaling = ToolStripItemImageScaling.None;
			btnShiftRowUp.ImageTransparentColor = Color.White;
			btnShiftRowUp.Name = "btnShiftRowUp";
			btnShiftRowUp.Size = new Size(23, 22);
			btnShiftRowUp.ToolTipText = "shift layer up";
			btnShiftRowUp.Click += new EventHandler(btnShiftRowUp_Click);
			//
			// btnShiftRowDown
			//
			btnShiftRowDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btnShiftRowDown.Image = (Image)resources.GetObject("btnShiftRowDown.Image");
			btnShiftRowDown.ImageScaling = ToolStripItemImageScaling.None;
			btnShiftRowDown.ImageTransparentColor = Color.White;
			btnShiftRowDown.Name = "btnShiftRowDown";
			btnShiftRowDown.Size = new Size(23, 22);
			btnShiftRowDown.ToolTipText = "shift layer down";
			btnShiftRowDown.Click += new EventHandler(btnShiftRowDown_Click);
			//
			// sepDeleteRowsButtons
			//
			sepDeleteRowsButtons.Name = "sepDeleteRowsButtons";
			sepDeleteRowsButtons.Size = new Size(6, 25);
			//
			// btnDeleteRow
			//
			btnDeleteRow.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btnDeleteRow.Image = (Image)resources.GetObject("btnDeleteRow.Image");
			btnDeleteRow.ImageScaling = ToolStripItemImageScaling.None;
			btnDeleteRow.ImageTransparentColor = Color.White;
			btnDeleteRow.Name = "btnDeleteRow";
			btnDeleteRow.Size = new Size(23, 22);
			btnDeleteRow.ToolTipText = "delete layer";
			btnDeleteRow.Click += new EventHandler(btnDeleteRow_Click);
			//
			// btnDeleteAllRows
			//
			btnDeleteAllRows.DisplayStyle = ToolStripItemDisplayStyle.Image;
			btnDeleteAllRows.Image = (Image)resources.GetObject("btnDeleteAllRows.Image");
			btnDeleteAllRows.ImageScaling = ToolStripItemImageScaling.None;
			btnDeleteAllRows.ImageTransparentColor = Color.White;
			btnDeleteAllRows.Name = "btnDeleteAllRows";
			btnDeleteAllRows.Size = new Size(23, 22);
			btnDeleteAllRows.ToolTipText = "delete all layers";
			btnDeleteAllRows.Click += new EventHandler(btnDeleteAllRows_Click);
			//
			// nudNumSteps
			//
			nudNumSteps.Location = new Point(14, 37);
			nudNumSteps.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			nudNumSteps.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
			nudNumSteps.Name = "nudNumSteps";
			nudNumSteps.Size = new Size(60, 20);
			nudNumSteps.TabIndex = 0;
			nudNumSteps.TextAlign = HorizontalAlignment.Right;
			nudNumSteps.UpDownAlign = LeftRightAlignment.Left;
			nudNumSteps.Value = new decimal(new int[] { 1000, 0, 0, 0 });
			nudNumSteps.ValueChanged += new EventHandler(nudNumSteps_ValueChanged);
			//
			// label1
			//
			label1.AutoSize = true;
			label1.Location = new Point(11, 21);
			label1.Name = "label1";
			label1.Size = new Size(86, 13);
			label1.TabIndex = 46;
			label1.Text = "Number of Steps";
			//
			// btnCalcDepth
			//
			btnCalcDepth.Location = new Point(123, 34);
			btnCalcDepth.Name = "btnCalcDepth";
			btnCalcDepth.Size = new Size(100, 23);
			btnCalcDepth.TabIndex = 1;
			btnCalcDepth.Text = "Calculate Depth";
			btnCalcDepth.UseVisualStyleBackColor = true;
			btnCalcDepth.Click += new EventHandler(btnCalcDepth_Click);
			//
			// label2
			//
			label2.AutoSize = true;
			label2.Location = new Point(11, 21);
			label2.Name = "label2";
			label2.Size = new Size(50, 13);
			label2.TabIndex = 49;
			label2.Text = "Top Side";
			//
			// nudPhaseAngleTop
			//
			nudPhaseAngleTop.DecimalPlaces = 2;
			nudPhaseAngleTop.Location = new Point(14, 37);
			nudPhaseAngleTop.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
			nudPhaseAngleTop.Minimum = new decimal(new int[] { 360, 0, 0, -2147483648 });
			nudPhaseAngleTop.Name = "nudPhaseAngleTop";
			nudPhaseAngleTop.Size = new Size(60, 20);
			nudPhaseAngleTop.TabIndex = 0;
			nudPhaseAngleTop.TextAlign = HorizontalAlignment.Right;
			nudPhaseAngleTop.UpDownAlign = LeftRightAlignment.Left;
			nudPhaseAngleTop.Value = new decimal(new int[] { 362, 0, 0, -2147418112 });
			nudPhaseAngleTop.ValueChanged += new EventHandler(nudPhaseAngleTop_ValueChanged);
			//
			// label3
			//
			label3.AutoSize = true;
			label3.Location = new Point(11, 65);
			label3.Name = "label3";
			label3.Size = new Size(64, 13);
			label3.TabIndex = 51;
			label3.Text = "Bottom Side";
			//
			// nudPhaseAngleBot
			//
			nudPhaseAngleBot.DecimalPlaces = 2;
			nudPhaseAngleBot.Location = new Point(14, 81);
			nudPhaseAngleBot.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
			nudPhaseAngleBot.Minimum = new decimal(new int[] { 360, 0, 0, -2147483648 });
			nudPhaseAngleBot.Name = "nudPhaseAngleBot";
			nudPhaseAngleBot.Size = new Size(60, 20);
			nudPhaseAngleBot.TabIndex = 1;
			nudPhaseAngleBot.TextAlign = HorizontalAlignment.Right;
			nudPhaseAngleBot.UpDownAlign = LeftRightAlignment.Left;
			nudPhaseAngleBot.Value = new decimal(new int[] { 2874, 0, 0, -2147418112 });
			nudPhaseAngleBot.ValueChanged += new EventHandler(nudPhaseAngleBot_ValueChanged);
			//
			// label4
			//
			label4.AutoSize = true;
			label4.Location = new Point(120, 70);
			label4.Name = "label4";
			label4.Size = new Size(39, 13);
			label4.TabIndex = 52;
			label4.Text = "Depth:";
			//
			// lblDepth
			//
			lblDepth.BorderStyle = BorderStyle.FixedSingle;
			lblDepth.Location = new Point(163, 65);
			lblDepth.Name = "lblDepth";
			lblDepth.Size = new Size(60, 23);
			lblDepth.TabIndex = 53;
			lblDepth.Text = "576.500";
			lblDepth.TextAlign = ContentAlignment.MiddleRight;
			//
			// grpPhaseAngles
			//
			grpPhaseAngles.Controls.Add(label3);
			grpPhaseAngles.Controls.Add(nudPhaseAngleTop);
			grpPhaseAngles.Controls.Add(nudPhaseAngleBot);
			grpPhaseAngles.Controls.Add(label2);
			grpPhaseAngles.Location = new Point(12, 276);
			grpPhaseAngles.Name = "grpPhaseAngles";
			grpPhaseAngles.Size = new Size(100, 111);
			grpPhaseAngles.TabIndex = 1;
			grpPhaseAngles.TabStop = false;
			grpPhaseAngles.Text = "Phase Angles";
			//
			// lblSetupLabel
			//
			lblSetupLabel.AutoSize = true;
			lblSetupLabel.Location = new Point(12, 54);
			lblSetupLabel.Name = "lblSetupLabel";
			lblSetupLabel.Size = new Size(59, 13);
			lblSetupLabel.TabIndex = 55;
			lblSetupLabel.Text = "Layer Data";
			//
			// staDepth
			//
			staDepth.Items.AddRange(new ToolStripItem[] { lblFileNameLabel, lblFileName });
			staDepth.Location = new Point(0, 397);
			staDepth.Name = "staDepth";
			staDepth.Size = new Size(391, 22);
			staDepth.SizingGrip = false;
			staDepth.TabIndex = 56;
			staDepth.Text = "StatusStrip1";
			//
			// lblFileNameLabel
			//
			lblFileNameLabel.Name = "lblFileNameLabel";
			lblFileNameLabel.Size = new Size(63, 17);
			lblFileNameLabel.Text = "File Name:";
			//
			// lblFileName
			//
			lblFileName.Name = "lblFileName";
			lblFileName.Size = new Size(70, 17);
			lblFileName.Text = "filename.txt";
			//
			// grpCalcDepth
			//
			grpCalcDepth.Controls.Add(lblDepth);
			grpCalcDepth.Controls.Add(label1);
			grpCalcDepth.Controls.Add(label4);
			grpCalcDepth.Controls.Add(nudNumSteps);
			grpCalcDepth.Controls.Add(btnCalcDepth);
			grpCalcDepth.Location = new Point(118, 276);
			grpCalcDepth.Name = "grpCalcDepth";
			grpCalcDepth.Size = new Size(261, 111);
			grpCalcDepth.TabIndex = 2;
			grpCalcDepth.TabStop = false;
			grpCalcDepth.Text = "Calculate Depth";
			//
			// vLitDepth
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(391, 419);
			Controls.Add(grpCalcDepth);
			Controls.Add(staDepth);
			Controls.Add(lblSetupLabel);
			Controls.Add(dgvLayers);
			Controls.Add(grpPhaseAngles);
			Controls.Add(tstTools);
			Controls.Add(mstDepth);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			KeyPreview = true;
			MainMenuStrip = mstDepth;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "vLitDepth";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "Lock-in Defect Depth Analysis";
			FormClosing += new FormClosingEventHandler(vLitDepth_FormClosing);
			FormClosed += new FormClosedEventHandler(vLitDepth_FormClosed);
			Load += new EventHandler(vLitDepth_Load);
			Shown += new EventHandler(vLitDepth_Shown);
			KeyDown += new KeyEventHandler(vLitDepth_KeyDown);
			KeyPress += new KeyPressEventHandler(vLitDepth_KeyPress);
			Resize += new EventHandler(vLitDepth_Resize);
			mstDepth.ResumeLayout(false);
			mstDepth.PerformLayout();
			((ISupportInitialize)dgvLayers).EndInit();
			tstTools.ResumeLayout(false);
			tstTools.PerformLayout();
			((ISupportInitialize)nudNumSteps).EndInit();
			((ISupportInitialize)nudPhaseAngleTop).EndInit();
			((ISupportInitialize)nudPhaseAngleBot).EndInit();
			grpPhaseAngles.ResumeLayout(false);
			grpPhaseAngles.PerformLayout();
			staDepth.ResumeLayout(false);
			staDepth.PerformLayout();
			grpCalcDepth.ResumeLayout(false);
			grpCalcDepth.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
