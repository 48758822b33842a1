/*
 * Lets the user edit up to 20 temperature calibration points for the current uCal.g_Lens and
 * uCal.g_Range, each a Reading/Target pair in a grid, and moves them to and from
 * pLensCoef.g_CalPtsC. The grid shows values in the current display units, while the array holds
 * them in metric after range checks against the 16-bit temperature limits in uCal. Reload copies
 * array to grid; Set to Memory validates the grid, copies it into the array, redisplays it and,
 * when the lens and curve calibration are enabled, recalculates coefficients and the lookup; Save
 * to File writes that lens and range to the INI file. The table-changed and memory-changed states
 * are raised through pLensCoef, and ShowTableChanged and ShowMemoryChanged show or clear a red
 * flag beside the Set to Memory and Save to File buttons. The end-point target and polynomial
 * order boxes write straight to pLensCoef settings, except while a property setter is changing
 * them from code.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Ixromex;
using Ixromex.nuUtility;
using Ixromex.npLensCoef;
using Ixromex.npException;
using Ixromex.npUserPref;
using Ixromex.npMsgBox;

namespace Ixromex.nvLensCoef
{
   internal partial class vLensCoef : Form
   {
      #region vLensCoef

      #region Constants

      /// <summary>
      /// Smallest allowed height and also the default height; setFormSizeAndLocation and resizeForm
      /// both clamp to it.
      /// </summary>
      const Int32 WINDOW_HEIGHT_MIN = 400;
      /// <summary>
      /// Fixed width, reapplied by resizeForm on every resize so the user can only stretch the form
      /// vertically.
      /// </summary>
      const Int32 WINDOW_WIDTH = 286;

      #endregion

      #region Variables        

      private static Ixromex.npLensCoef.pLensCoef.S_CalPt [] g_CalPts = new Ixromex.npLensCoef.pLensCoef.S_CalPt[20];

      /// <summary>
      /// Shared by both NumericUpDown boxes: while true, their ValueChanged handlers return at
      /// once, so values set from code are not written back to pLensCoef or flagged as a memory
      /// change.
      /// </summary>
      Boolean p_nudValueChangedByCode = false;      

      #endregion

      #region Constructor

      /// <summary>
      /// Builds the designer controls, then hooks MouseWheel on both numeric boxes, which the
      /// designer does not wire, so each wheel notch moves them by exactly one increment.
      /// </summary>
      public vLensCoef()
      {
         InitializeComponent();

         this.Text = "Lens Calibration Points";
         this.ShowInTaskbar = false;
         
         nudEndPointTarget.MouseWheel += new MouseEventHandler(nudEndPointTarget_MouseWheel);
         nudOrder.MouseWheel += new MouseEventHandler(nudOrder_MouseWheel);
      }

      #endregion

      #region Form Events

      /// <summary>
      /// Order matters here: setupDataGrid replaces the designer columns with ones named colNumber,
      /// colReading and colTarget, and every later grid access uses those names, so it must run
      /// before CopyArrayToGrid fills rows. g_FLoaded is set before the pLensCoef calls that
      /// follow. Any exception is passed to pException instead of stopping the form from opening.
      /// </summary>
      private void vLensCoef_Load(Object sender, EventArgs e)
      {
         try
         {
            this.KeyPreview = true;
            setupForm();
            setFormSizeAndLocation();
            pLensCoef.g_FLoaded = true;
            setupDataGrid();
            initVariables();
            populateControls();
            initControls();

            // These two pLensCoef calls run before the grid is filled; CopyArrayToGrid then reads
            // the points held for the current lens and range.
            pLensCoef.SetIni_vLensCoef();
            pLensCoef.Set_vLensCoef();

            CopyArrayToGrid();

         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Restores the saved height and position only when the user preference to remember them is
      /// on and the saved values are usable; otherwise the form opens at minimum height beside the
      /// panel slider of uMain.VUi.
      /// </summary>
      void setFormSizeAndLocation()
      {
         Point ptVUiPanSlide, ptScreen;
         ptVUiPanSlide = new Point();
         ptScreen = new Point();

         try
         {
            // A saved height below 400 is ignored, so a form closed while too small opens at the
            // minimum.
            if (pUserPref.g_RemWindowLocAndSize == true && pLensCoef.g_WindowHeight >= WINDOW_HEIGHT_MIN)
               this.Height = pLensCoef.g_WindowHeight;
            else this.Height = WINDOW_HEIGHT_MIN;

            // The saved position is reused only if the whole form fits inside uMain.VUi. Example:
            // with VUi 800 high and the form 400 high, a saved Top of 350 is kept but 450 is
            // rejected and the default position is used instead.
            if (pUserPref.g_RemWindowLocAndSize == true && pLensCoef.g_WindowTop >= 0 && pLensCoef.g_WindowLeft >= 0 &&
               pLensCoef.g_WindowTop <= uMain.VUi.Height-this.Height && pLensCoef.g_WindowLeft <= uMain.VUi.Width-this.Width)
            {
               this.Top = pLensCoef.g_WindowTop;
               this.Left = pLensCoef.g_WindowLeft;
            }
            else
            {
               // Fallback position: the top-right corner of the panel slider, in VUi client
               // coordinates, converted to screen coordinates because StartPosition is Manual and
               // Location is in screen terms.
               ptVUiPanSlide = new Point((Int32)(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width), (Int32)(uMain.VUi.IpanSlider_Top));
               ptScreen = uMain.VUi.PointToScreen(ptVUiPanSlide);
               this.Location = ptScreen;
               this.Height = WINDOW_HEIGHT_MIN;
            }
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Saves the current size and position into pLensCoef so setFormSizeAndLocation can restore
      /// them when the form is opened again.
      /// </summary>
      private void vLensCoef_FormClosing(object sender, FormClosingEventArgs e)
      {
         Ixromex.npLensCoef.pLensCoef.g_WindowTop = this.Top;
         Ixromex.npLensCoef.pLensCoef.g_WindowLeft = this.Left;
         Ixromex.npLensCoef.pLensCoef.g_WindowHeight = this.Height;
      }

      /// <summary>
      /// Clears both flags so pLensCoef sees the form as neither loaded nor shown once it is gone.
      /// </summary>
      private void vLensCoef_FormClosed(object sender, FormClosedEventArgs e)
      {
         Ixromex.npLensCoef.pLensCoef.g_FLoaded = false;
         Ixromex.npLensCoef.pLensCoef.g_FShown = false;
      }

      /// <summary>
      /// Resize events fired during construction and Load are skipped; layout starts only after
      /// Shown has set g_FShown.
      /// </summary>
      private void vLensCoef_Resize(object sender, EventArgs e)
      {
         if (Ixromex.npLensCoef.pLensCoef.g_FShown)
            resizeForm();
      }

      /// <summary>
      /// First layout pass; from here on every resize relays the controls through vLensCoef_Resize.
      /// </summary>
      private void vLensCoef_Shown(object sender, EventArgs e)
      {
         Ixromex.npLensCoef.pLensCoef.g_FShown = true;
         resizeForm();
      }

      /// <summary>
      /// KeyPreview is on, so keys reach these form handlers before the focused control and are
      /// passed to the shared uUtility key handling.
      /// </summary>
      private void vLensCoef_KeyDown(object sender, KeyEventArgs e)
      {
         uUtility.KeyIsDown(e);
      }

      private void vLensCoef_KeyPress(object sender, KeyPressEventArgs e)
      {
         uUtility.KeyIsPress(e);
      }

      /// <summary>
      /// Stacks the controls top to bottom and gives all spare height to the grid, so only the grid
      /// grows or shrinks as the form is resized.
      /// </summary>
      void resizeForm()
      {
         Int32 iTemp = 0;

         try
         {
            // Clamps the height first; after this the following test always holds, so the layout
            // below always runs.
            if (this.Height < WINDOW_HEIGHT_MIN)
               this.Height = WINDOW_HEIGHT_MIN;

            if (this.Height >= WINDOW_HEIGHT_MIN)
            {
               lblDataLabel.Top = tstTools.Top + tstTools.Height + 5;
               dgvCalPts.Top = lblDataLabel.Top + lblDataLabel.Height + 5;

               // Grid height is the client height minus the menu, tool strip, label, end-point
               // group and two button rows, minus 45 pixels of gaps. Example with the designer
               // sizes 24, 25, 13, 68, 23 and 23: a client height of 372 gives 372 - 176 - 45 =
               // 151.
               iTemp = ClientRectangle.Height - mstLensCoef.Height - tstTools.Height - lblDataLabel.Height -
                  grpCreateEndPoint.Height - btnReload.Height - btnSetToMemory.Height - 45;

               // The group boxes sit 5 pixels below where the grid will end, since the grid height
               // is set to iTemp at the end of this block.
               grpCreateEndPoint.Top = dgvCalPts.Top + iTemp + 5;
               grpPolyFit.Top = grpCreateEndPoint.Top;

               btnReload.Top = grpCreateEndPoint.Top + grpCreateEndPoint.Height + 10;
               btnSetToMemory.Top = btnReload.Top;
               // The flag icons are 3 pixels lower than their buttons so the 16-pixel image lines
               // up with the 23-pixel button.
               picTableChanged.Top = btnSetToMemory.Top + 3;

               btnSaveToFile.Top = btnSetToMemory.Top + btnSetToMemory.Height + 10;
               picMemoryChanged.Top = btnSaveToFile.Top + 3;

               dgvCalPts.Height = iTemp;
            }

            this.Width = WINDOW_WIDTH;
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      #endregion

      #region Initialize Controls

      void setupForm()
      {

      }

      void initVariables()
      {
      }

      void populateControls()
      {
      }

      void initControls()
      {

      }

      /// <summary>
      /// Rebuilds the grid columns in code and makes Reading and Target editable, unlike the
      /// read-only designer columns. Rows can only be added, removed or moved through the tool
      /// strip buttons, because user add and delete are turned off.
      /// </summary>
      void setupDataGrid()
      {
         Int32 ii = 0;
         Int32 iWidthRowNumber=0, iWidthReading=0, iWidthTarget=0, iWidthScrollBar=0;
         Color clrRowHead = new Color();

         try
         {
            dgvCalPts.EnableHeadersVisualStyles = false;
            dgvCalPts.ReadOnly = false;
            // EditOnEnter starts editing as soon as a cell is entered, so a single click in a
            // Reading or Target cell lets the user type.
            dgvCalPts.EditMode = DataGridViewEditMode.EditOnEnter;
            dgvCalPts.ScrollBars = ScrollBars.Vertical;
            dgvCalPts.AllowUserToResizeColumns = false;
            dgvCalPts.AllowUserToResizeRows = false;
            dgvCalPts.AllowUserToAddRows = false;
            dgvCalPts.AllowUserToDeleteRows = false;
            dgvCalPts.AllowUserToOrderColumns = false;
            dgvCalPts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgvCalPts.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dgvCalPts.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvCalPts.ColumnHeadersVisible = true;
            dgvCalPts.RowHeadersVisible = false;
            dgvCalPts.BorderStyle = BorderStyle.FixedSingle;
            dgvCalPts.MultiSelect = false;

            // Clearing drops the designer columns, including colRowNumber; from here the number
            // column is named colNumber.
            dgvCalPts.Columns.Clear();
            dgvCalPts.Columns.Add("colNumber", "#");
            dgvCalPts.Columns.Add("colReading", "Reading");
            dgvCalPts.Columns.Add("colTarget", "Target");

            iWidthRowNumber = 30;
            iWidthReading = 100;
            iWidthTarget = 100;
            iWidthScrollBar = SystemInformation.VerticalScrollBarWidth;

            // The grid is exactly as wide as its three columns plus a vertical scroll bar, so no
            // horizontal scrolling is needed. Example: 30 + 100 + 100 + 17 gives 247 when the
            // scroll bar is 17 pixels wide.
            dgvCalPts.Width = iWidthRowNumber + iWidthReading + iWidthTarget + iWidthScrollBar;

            dgvCalPts.Columns["colNumber"].Width = iWidthRowNumber;
            dgvCalPts.Columns["colReading"].Width = iWidthReading;
            dgvCalPts.Columns["colTarget"].Width = iWidthTarget;

            dgvCalPts.Columns["colNumber"].ReadOnly = true;
            dgvCalPts.Columns["colReading"].ReadOnly = false;
            dgvCalPts.Columns["colTarget"].ReadOnly = false;

            for (ii = 0; ii < dgvCalPts.ColumnCount; ii++)
            {
               dgvCalPts.Columns[ii].Resizable = DataGridViewTriState.False;
               dgvCalPts.Columns[ii].SortMode = DataGridViewColumnSortMode.NotSortable;
               dgvCalPts.Columns[ii].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
               dgvCalPts.Columns[ii].Frozen = false;
               dgvCalPts.Columns[ii].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               dgvCalPts.Columns[ii].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            
            // The selection colour of the number column header is used as the selection back
            // colour of every cell, paired with white cell backgrounds.
            clrRowHead = dgvCalPts.Columns["colNumber"].HeaderCell.Style.SelectionBackColor;
            for (ii = 0; ii < dgvCalPts.ColumnCount; ii++)
            {
               dgvCalPts.Columns[ii].DefaultCellStyle.BackColor = Color.White;
               dgvCalPts.Columns[ii].DefaultCellStyle.SelectionBackColor = clrRowHead;
            }
            dgvCalPts.ColumnHeadersDefaultCellStyle.BackColor = Color.LightGray;
            dgvCalPts.Columns["colNumber"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCalPts.Columns["colReading"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvCalPts.Columns["colTarget"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      #endregion

      #region Control Events

      /// <summary>
      /// Any cell change, including the row numbers addRowNumbers writes and values set from code,
      /// marks the table as changed; CopyArrayToGrid clears the mark after filling the grid.
      /// </summary>
      private void dgvCalPts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
      {
         Ixromex.npLensCoef.pLensCoef.Set_TableChanged(true);
      }

      /// <summary>
      /// Checks an edited cell before it is committed. An empty entry is always accepted. Reading
      /// and Target must parse as a number and, converted to metric, lie within
      /// uCal.g_16BitMinTempC to g_16BitMaxTempC; otherwise a message is shown and e.Cancel keeps
      /// the user in the cell.
      /// </summary>
      private void dgvCalPts_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
      {
         String sFormattedValue = null;
         Double dTemp = 0;

         try
         {
            sFormattedValue = e.FormattedValue.ToString();
            if (sFormattedValue.Length == 0)
               return;

            switch (e.ColumnIndex)
            {
               // Column indexes follow setupDataGrid: 0 is the number, 1 is Reading, 2 is Target.
               case 1: //reading
                  if (Double.TryParse(sFormattedValue, out dTemp) == false)
                  {
                     uUtility.ShowInfoMessage("The cell value entered is not a valid temperature.", "Enter Input Temperature");
                     e.Cancel = true;
                  }
                  // The range is checked in metric, so a Fahrenheit entry is converted before
                  // comparing, and the message shows the limits back in current units.
                  if (uUtility.CurrUnitsToMetric_Temp(dTemp) < Ixromex.nuCal.uCal.g_16BitMinTempC || 
                     uUtility.CurrUnitsToMetric_Temp(dTemp) > Ixromex.nuCal.uCal.g_16BitMaxTempC)
                  {
                     uUtility.ShowInfoMessage("The cell value entered must be within the temperature range of " +
                        uUtility.MetricToCurrUnits_Temp(Ixromex.nuCal.uCal.g_16BitMinTempC).ToString() + " to " +
                        uUtility.MetricToCurrUnits_Temp(Ixromex.nuCal.uCal.g_16BitMaxTempC).ToString() + 
                        uUtility.g_DegreeString, "Enter Input Temperature");
                     e.Cancel = true;
                  }
                   break;
                case 2: //target
                  if (Double.TryParse(sFormattedValue, out dTemp) == false ||
                     uUtility.CurrUnitsToMetric_Temp(dTemp) < Ixromex.nuCal.uCal.g_16BitMinTempC || uUtility.CurrUnitsToMetric_Temp(dTemp) > Ixromex.nuCal.uCal.g_16BitMaxTempC)
                  {
                     uUtility.ShowInfoMessage("The cell value entered must be within the temperature range of " +
                        uUtility.MetricToCurrUnits_Temp(Ixromex.nuCal.uCal.g_16BitMinTempC).ToString() + " to " +
                        uUtility.MetricToCurrUnits_Temp(Ixromex.nuCal.uCal.g_16BitMaxTempC).ToString() + 
                        uUtility.g_DegreeString, "Enter Output Temperature");
                     e.Cancel = true;
                  }
                   break;
                case 0:
                default: //rownumber
                   break;
            }
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Overwrites all 20 slots for the current lens and range in pLensCoef.g_CalPtsC with the
      /// grid rows, in grid order. It returns false only if an exception is raised. The add buttons
      /// in this form stop at 20 rows.
      /// </summary>
      Boolean copyGridToArray()
      {
         Int32 iRowCount = 0, ii = 0;
         String sReading;
         String sTarget;
         Double dReading = 0, dTarget = 0;

         try
         {
            iRowCount = dgvCalPts.Rows.Count;

            // Every slot is reset first, so points left over from a longer earlier table stop
            // existing; with an empty grid the lens and range end up with no points.
            for (ii=0; ii<20; ii++)
            {
               Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, ii].Reading_ = 0;
               Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, ii].Target_ = 0;
               Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, ii].Exists_ = false;
            }

            for (ii = 0; ii < iRowCount; ii ++)
            {
               //Cells["colReading"].Value returns an object, so use FormattedValue to return string
               sReading = dgvCalPts.Rows[ii].Cells["colReading"].FormattedValue.ToString();
               sTarget = dgvCalPts.Rows[ii].Cells["colTarget"].FormattedValue.ToString();
               // A row always counts as existing, even when its cells are empty or invalid; those
               // values are stored as 0.
               Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, ii].Exists_ = true;

               if (Double.TryParse(sReading, out dReading) == true)
               {
                  // Values are converted from current units to metric and stored only when within
                  // the 16-bit limits; any other value is stored as 0.
                  if (uUtility.CurrUnitsToMetric_Temp(dReading) < Ixromex.nuCal.uCal.g_16BitMinTempC || uUtility.CurrUnitsToMetric_Temp(dReading) > Ixromex.nuCal.uCal.g_16BitMaxTempC)
                     Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, ii].Reading_ = 0;
                  else Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, ii].Reading_ = uUtility.CurrUnitsToMetric_Temp(dReading); //convert to C for calculating coefficients and saving to file
               }
               else Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, ii].Reading_ = 0;
               if (Double.TryParse(sTarget, out dTarget) == true)
               {
                  if (uUtility.CurrUnitsToMetric_Temp(dTarget) < Ixromex.nuCal.uCal.g_16BitMinTempC || uUtility.CurrUnitsToMetric_Temp(dTarget) > Ixromex.nuCal.uCal.g_16BitMaxTempC)
                     Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, ii].Target_ = 0;
                  else Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, ii].Target_ = uUtility.CurrUnitsToMetric_Temp(dTarget); //convert to C for calculating coefficients and saving to file
               }
               else Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, ii].Target_ = 0;
            }

            return true;
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
            return false;
         }
      }

      /// <summary>
      /// Refills the grid from pLensCoef.g_CalPtsC for the current lens and range, taking the row
      /// count from pLensCoef.CalcNumDataPts and converting each metric value to current units.
      /// </summary>
      public void CopyArrayToGrid()
      {
         Int32 iNumDataPts = 0, i = 0;
         Double dReading = 0;
         Double dTarget = 0;

         try
         {
            // Clearing first means the grid ends with exactly the number of points reported; the
            // clear and the add both fire the row events that renumber the rows.
            dgvCalPts.Rows.Clear();

            iNumDataPts= pLensCoef.CalcNumDataPts();

            if (iNumDataPts > 0)
            {
               dgvCalPts.Rows.Add(iNumDataPts);

               for (i = 0; i < iNumDataPts; i++)
               {
                  dReading = uUtility.MetricToCurrUnits_Temp(Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, i].Reading_);
                  dTarget = uUtility.MetricToCurrUnits_Temp(Ixromex.npLensCoef.pLensCoef.g_CalPtsC[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range, i].Target_);
                  // Values are stored as Double objects, not strings; elsewhere the code reads
                  // them back through FormattedValue and parses them.
                  dgvCalPts.Rows[i].Cells["colReading"].Value = dReading;
                  dgvCalPts.Rows[i].Cells["colTarget"].Value = dTarget;
               }
            }

            // Setting cell values above fires CellValueChanged, which marks the table changed, so
            // the mark is cleared only after the grid matches memory.
            Ixromex.npLensCoef.pLensCoef.Set_TableChanged(false);
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Adds a point, up to 20 rows. If the selected cell is in the number column, a blank row is
      /// inserted at that index, pushing the selected row down; otherwise a blank row is added at
      /// the end.
      /// </summary>
      private void btnNewRow_Click(object sender, EventArgs e)
      {
         try
         {
            if (dgvCalPts.Rows.Count >= 20)
            {
               uUtility.ShowInfoMessage("The table contains the maximum number of rows.", "Add New Row");
               return;
            }

            if (dgvCalPts.SelectedCells.Count == 0 || dgvCalPts.SelectedCells[0].ColumnIndex != 0)
               dgvCalPts.Rows.Add();
            else dgvCalPts.Rows.Insert(dgvCalPts.SelectedCells[0].RowIndex);
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Both row events renumber all rows, so the number column stays 1-based and in sequence
      /// after any insert, add, delete or clear.
      /// </summary>
      private void dgvCalPts_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
      {
         addRowNumbers();
      }

      private void dgvCalPts_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
      {
         addRowNumbers();
      }

      /// <summary>
      /// Writes each row's 1-based position as a string into colNumber. Example: after inserting at
      /// index 1 in a 3-row table, the rows read 1, 2, 3, 4 again.
      /// </summary>
      void addRowNumbers()
      {         
         try
         {
            foreach (DataGridViewRow row in dgvCalPts.Rows)
            {
               row.Cells["colNumber"].Value = (row.Index + 1).ToString();
            }
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Swaps Reading and Target between the selected row and the one above it. A row counts as
      /// selected only when the selected cell is in the number column. The selection then moves up
      /// with the row so repeated clicks keep moving it.
      /// </summary>
      private void btnShiftRowUp_Click(object sender, EventArgs e)
      {
         Int32 iRow = 0;
         Object oVal1 = null, oVal2 = null, oVal3 = null, oVal4 = null;

         try
         {
            if (dgvCalPts.SelectedCells.Count == 0 || dgvCalPts.SelectedCells[0].ColumnIndex != 0)
            {
               uUtility.ShowInfoMessage("A row is not selected.", "Shift Row Up");
               return;
            }

            if (dgvCalPts.Rows[dgvCalPts.SelectedCells[0].RowIndex].Index == 0)
            {
               uUtility.ShowInfoMessage("The first row is selected and cannot be moved up.", "Shift Row Up");
               return;
            }

            iRow = dgvCalPts.SelectedCells[0].RowIndex;
            // Values are read as formatted strings, so after the swap both rows hold text rather
            // than the Double objects CopyArrayToGrid writes.
            oVal1 = dgvCalPts.Rows[iRow].Cells["colReading"].FormattedValue;
            oVal2 = dgvCalPts.Rows[iRow].Cells["colTarget"].FormattedValue;
            oVal3 = dgvCalPts.Rows[iRow - 1].Cells["colReading"].FormattedValue;
            oVal4 = dgvCalPts.Rows[iRow - 1].Cells["colTarget"].FormattedValue;

            dgvCalPts.Rows[iRow - 1].Cells["colReading"].Value = oVal1;
            dgvCalPts.Rows[iRow - 1].Cells["colTarget"].Value = oVal2;
            dgvCalPts.Rows[iRow].Cells["colReading"].Value = oVal3;
            dgvCalPts.Rows[iRow].Cells["colTarget"].Value = oVal4;
            addRowNumbers();
            dgvCalPts.Rows[iRow - 1].Cells[0].Selected = true;
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Mirror of btnShiftRowUp_Click towards the bottom, except that the raw cell Value objects
      /// are swapped, keeping their type.
      /// </summary>
      private void btnShiftRowDown_Click(object sender, EventArgs e)
      {
         Int32 iRow = 0;
         Object oVal1 = null, oVal2 = null, oVal3 = null, oVal4 = null;

         try
         {
            if (dgvCalPts.SelectedCells.Count == 0 || dgvCalPts.SelectedCells[0].ColumnIndex != 0)
            {
               uUtility.ShowInfoMessage("A row is not selected.", "Shift Row Down");
               return;
            }

            if (dgvCalPts.Rows[dgvCalPts.SelectedCells[0].RowIndex].Index == dgvCalPts.Rows.Count - 1)
            {
               uUtility.ShowInfoMessage("The last row is selected and cannot be moved down.", "Shift Row Down");
               return;
            }

            iRow = dgvCalPts.SelectedCells[0].RowIndex;
            oVal1 = dgvCalPts.Rows[iRow].Cells["colReading"].Value;
            oVal2 = dgvCalPts.Rows[iRow].Cells["colTarget"].Value;
            oVal3 = dgvCalPts.Rows[iRow + 1].Cells["colReading"].Value;
            oVal4 = dgvCalPts.Rows[iRow + 1].Cells["colTarget"].Value;

            dgvCalPts.Rows[iRow + 1].Cells["colReading"].Value = oVal1;
            dgvCalPts.Rows[iRow + 1].Cells["colTarget"].Value = oVal2;
            dgvCalPts.Rows[iRow].Cells["colReading"].Value = oVal3;
            dgvCalPts.Rows[iRow].Cells["colTarget"].Value = oVal4;
            addRowNumbers();
            dgvCalPts.Rows[iRow + 1].Cells[0].Selected = true;
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Checks that every row parses and that Reading and Target both rise strictly from row to
      /// row; it shows one message and returns false at the first failure, and returns true for an
      /// empty table.
      /// </summary>
      Boolean isAscendingOrder()
      {
         Int32 iRow = 0;
         String sReading="";
         String sTarget="";
         Double dReading=0, dTarget=0;
         Double dLastReading=0, dLastTarget=0;
         Int32 iRowCount = 0;

         try
         {
            iRowCount = dgvCalPts.Rows.Count;

            // -1000 is the starting value for both columns, so a first reading or target at or
            // below -1000 fails the check. Example: targets 10, 20, 20 fail at the third row
            // because 20 is not greater than 20.
            dLastReading = -1000;
            dLastTarget = -1000;
            for (iRow = 0; iRow < iRowCount; iRow++)
            {
               //Cells["colReading"].Value returns an object, so use FormattedValue to return string
               sReading = dgvCalPts.Rows[iRow].Cells["colReading"].FormattedValue.ToString();
               sTarget = dgvCalPts.Rows[iRow].Cells["colTarget"].FormattedValue.ToString();
               if (Double.TryParse(sReading, out dReading) == false)
               {
                  uUtility.ShowInfoMessage("The table contains at least one invalid calibration point.", "Check Calibration Point Table");
                  return false;
               }
               if (Double.TryParse(sTarget, out dTarget) == false)
               {
                  uUtility.ShowInfoMessage("The table contains at least one invalid calibration point.", "Check Calibration Point Table");
                  return false;
               }

               if (dReading <= dLastReading || dTarget <= dLastTarget)
               {
                  uUtility.ShowInfoMessage("The table contains at least one calibration point that is equal to another calibration point or not in ascending order.", "Check Calibration Point Table");
                  return false;
               }

               dLastReading = dReading;
               dLastTarget = dTarget;
            }
            return true;
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
            return false;
         }
      }      

      /// <summary>
      /// Deletes the selected row after a confirmation whose default button is the second one,
      /// Cancel. The same number-column selection rule applies as for shifting.
      /// </summary>
      private void btnDeleteRow_Click(object sender, EventArgs e)
      {
         try
         {
            if (dgvCalPts.SelectedCells.Count == 0 || dgvCalPts.SelectedCells[0].ColumnIndex != 0)
            {
               uUtility.ShowInfoMessage("A row is not selected.", "Delete Selected Row");
               return;
            }

            if (pMsgBox.ShowformInvoke("Are you sure you want to delete the selected row?", "Delete Selected Row",
                  pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false,
                  pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
            {
               dgvCalPts.Rows.RemoveAt(dgvCalPts.SelectedCells[0].RowIndex);
               // Only the grid changes here; memory is untouched until Set to Memory, so just the
               // table flag is raised.
               Ixromex.npLensCoef.pLensCoef.Set_TableChanged(true);
            }
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Empties the grid after confirmation; as with a single delete, memory keeps its points
      /// until Set to Memory is used.
      /// </summary>
      private void btnDeleteAllRows_Click(object sender, EventArgs e)
      {
         try
         {
            if (dgvCalPts.RowCount == 0)
            {
               uUtility.ShowInfoMessage("No rows exist.", "Delete All Rows");
               return;
            }

            if (pMsgBox.ShowformInvoke("Are you sure you want to delete all rows?", "Delete All Rows",
                  pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false,
                  pMsgBox.E_DoNoShowType.deleteAllReg) == pMsgBox.E_Return.ok)
            {
               dgvCalPts.Rows.Clear();
               Ixromex.npLensCoef.pLensCoef.Set_TableChanged(true);
            }
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Shows or clears the red flag (image 0 of imlIcons) beside the Set to Memory button,
      /// marking grid edits not yet copied to memory.
      /// </summary>
      public void ShowTableChanged(Boolean val_)
      {
         if (val_)
            picTableChanged.Image = imlIcons.Images[0]; //red-flag-small.ico;
         else picTableChanged.Image = null;
      }

      /// <summary>
      /// Same flag image beside the Save to File button, marking memory that differs from what was
      /// last saved to file.
      /// </summary>
      public void ShowMemoryChanged(Boolean val_)
      {
         if (val_)
            picMemoryChanged.Image = imlIcons.Images[0]; //red-flag-small.ico;
         else picMemoryChanged.Image = null;
      }

      /// <summary>
      /// Stores the new end-point target through pLensCoef.SetIni_EndPointTarget. The cast to Int32
      /// drops the fraction even though the box shows two decimals: 12.75 is stored as 12, and -7.5
      /// as -7.
      /// </summary>
      private void nudEndPointTarget_ValueChanged(object sender, EventArgs e)
      {
         if (p_nudValueChangedByCode)
            return;

         pLensCoef.SetIni_EndPointTarget((Int32)nudEndPointTarget.Value);
         Ixromex.npLensCoef.pLensCoef.Set_MemoryChanged(true);   
      }

      /// <summary>
      /// Replaces the default wheel behaviour, which can move several steps per notch, with one
      /// Increment step per event, and only if the result stays within Minimum and Maximum.
      /// </summary>
      private void nudEndPointTarget_MouseWheel(object sender, MouseEventArgs e)
      {
         try
         {
            if (e.Delta < 0)
            {
               if (nudEndPointTarget.Value >= nudEndPointTarget.Minimum + nudEndPointTarget.Increment)
                  nudEndPointTarget.Value = nudEndPointTarget.Value - nudEndPointTarget.Increment;
            }
            else if (e.Delta > 0)
            {
               if (nudEndPointTarget.Value <= nudEndPointTarget.Maximum - nudEndPointTarget.Increment)
                  nudEndPointTarget.Value = nudEndPointTarget.Value + nudEndPointTarget.Increment;
            }
            ((HandledMouseEventArgs)e).Handled = true; //cancel normal scroll
            // A value change above already fires ValueChanged, which writes the setting and marks
            // memory changed; this call marks memory changed even when the value was at a limit
            // and did not move.
            Ixromex.npLensCoef.pLensCoef.Set_MemoryChanged(true);
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// An end point needs two existing points to extrapolate from. With fewer, zero-valued rows
      /// are added until there are two and the method returns, leaving the user to fill them in
      /// before trying again.
      /// </summary>
      private void btnCreateEndPoint_Click(object sender, EventArgs e)
      {
         try
         {
            if (dgvCalPts.Rows.Count < 2)
            {
               uUtility.ShowInfoMessage("At last 2 calibration point are required to create an end calibration point, therefore more points must be added.", "Create End Point ");
               while (dgvCalPts.Rows.Count < 2)
               {
                  dgvCalPts.Rows.Add();
                  dgvCalPts.Rows[dgvCalPts.Rows.Count - 1].Cells["colReading"].Value = 0;
                  dgvCalPts.Rows[dgvCalPts.Rows.Count - 1].Cells["colTarget"].Value = 0;
               }
               return;
            }

            // createEndPoint relies on a sorted table, so its first two and last two rows give the
            // lower and upper segments of the curve.
            if (isAscendingOrder() == false)
               return;
         
            createEndPoint();
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Adds one point at pLensCoef.g_EndPointTarget by extending the straight line through the
      /// two nearest points. A target below the first row's target extends from rows 0 and 1 and
      /// inserts the new row at the top; a target above the last row's target extends from the last
      /// two rows and appends. Any other target is refused.
      /// </summary>
      void createEndPoint()
      {
         String sTarget = "";
         Double dFirstReading = 0, dFirstTarget = 0, dLastReading = 0, dLastTarget = 0;
         Double dEndReading = 0, dEndTarget = 0;
         Int32 iRowCount = 0;
         Double dSlope = 0, dYIntercept = 0, dNewReading = 0;

         try
         {
            iRowCount = dgvCalPts.Rows.Count;
            // The new point would be row 21, so a full table is refused before any parsing.
            if (iRowCount >= 20)
            {
               uUtility.ShowInfoMessage("The table contains the maximum number of rows.", "Create End Calibration Point");
               return;
            }

            //Cells["colReading"].Value returns an object, so use FormattedValue to return string
            String sReading = dgvCalPts.Rows[0].Cells["colReading"].FormattedValue.ToString();
            sTarget = dgvCalPts.Rows[0].Cells["colTarget"].FormattedValue.ToString();
            if (Double.TryParse(sReading, out dFirstReading) == false)
            {
               uUtility.ShowInfoMessage("The table contains at least one invalid calibration point.", "Create End Calibration Point");
               return;
            }
            if (Double.TryParse(sTarget, out dFirstTarget) == false)
            {
               uUtility.ShowInfoMessage("The table contains at least one invalid calibration point.", "Create End Calibration Point");
               return;
            }

            sReading = dgvCalPts.Rows[iRowCount - 1].Cells["colReading"].FormattedValue.ToString();
            sTarget = dgvCalPts.Rows[iRowCount - 1].Cells["colTarget"].FormattedValue.ToString();
            if (Double.TryParse(sReading, out dLastReading) == false)
            {
               uUtility.ShowInfoMessage("The table contains at least one invalid calibration point.", "Create End Calibration Point");
               return;
            }
            if (Double.TryParse(sTarget, out dLastTarget) == false)
            {
               uUtility.ShowInfoMessage("The table contains at least one invalid calibration point.", "Create End Calibration Point");
               return;
            }

            // g_EndPointTarget is compared directly with the grid targets, which are in current
            // display units, with no conversion.
            if (Ixromex.npLensCoef.pLensCoef.g_EndPointTarget < dFirstTarget)
            {
               sReading = dgvCalPts.Rows[1].Cells["colReading"].FormattedValue.ToString();
               sTarget = dgvCalPts.Rows[1].Cells["colTarget"].FormattedValue.ToString();
               if (Double.TryParse(sReading, out dEndReading) == false)
               {
                  uUtility.ShowInfoMessage("The table contains at least one invalid calibration point.", "Create End Calibration Point");
                  return;
               }
               if (Double.TryParse(sTarget, out dEndTarget) == false)
               {
                  uUtility.ShowInfoMessage("The table contains at least one invalid calibration point.", "Create End Calibration Point");
                  return;
               }
               if (dEndTarget - dFirstTarget == 0)
               {
                  uUtility.ShowInfoMessage("Target values cannot be equal.", "Create End Calibration Point");
                  return;
               }

               // Line through rows 0 and 1, with reading as a function of target. Example: points
               // (reading 20, target 25) and (reading 100, target 110) give slope 80/85 = 0.9412
               // and intercept 20 - 0.9412 * 25 = -3.53, so an end target of 0 gets a reading of
               // -3.53.
               dSlope = (dEndReading - dFirstReading) / (dEndTarget - dFirstTarget);
               dYIntercept = dFirstReading - dSlope * dFirstTarget;
               dNewReading = dSlope * Ixromex.npLensCoef.pLensCoef.g_EndPointTarget + dYIntercept;

               // The extrapolated reading must still lie within the 16-bit metric limits,
               // otherwise no row is added.
               if (uUtility.CurrUnitsToMetric_Temp(dNewReading) < Ixromex.nuCal.uCal.g_16BitMinTempC || uUtility.CurrUnitsToMetric_Temp(dNewReading) > Ixromex.nuCal.uCal.g_16BitMaxTempC)
               {
                  uUtility.ShowInfoMessage("The calculated reading value is not within the accepted range.", "Create End Calibration Point");
                  return;
               }

               dgvCalPts.Rows.Insert(0);
               // The reading is stored as a string with two decimals, while the target is stored
               // as the raw value from pLensCoef.
               dgvCalPts.Rows[0].Cells["colReading"].Value = String.Format("{0:0.00}", dNewReading);
               dgvCalPts.Rows[0].Cells["colTarget"].Value = Ixromex.npLensCoef.pLensCoef.g_EndPointTarget;
               dgvCalPts.Rows[0].Cells[0].Selected = true; //scroll to row
            }
            else if (Ixromex.npLensCoef.pLensCoef.g_EndPointTarget > dLastTarget)
            {
               sReading = dgvCalPts.Rows[iRowCount - 2].Cells["colReading"].FormattedValue.ToString();
               sTarget = dgvCalPts.Rows[iRowCount - 2].Cells["colTarget"].FormattedValue.ToString();
               if (Double.TryParse(sReading, out dEndReading) == false)
               {
                  uUtility.ShowInfoMessage("The table contains at least one invalid calibration point.", "Create End Calibration Point");
                  return;
               }
               if (Double.TryParse(sTarget, out dEndTarget) == false)
               {
                  uUtility.ShowInfoMessage("The table contains at least one invalid calibration point.", "Create End Calibration Point");
                  return;
               }

               if (dLastTarget - dEndTarget == 0)
               {
                  uUtility.ShowInfoMessage("Target values cannot be equal.", "Create End Calibration Point");
                  return;
               }

               // Same line fit as for the lower end, using the last two rows, then evaluated at
               // the end target for a new last row.
               dSlope = (dLastReading - dEndReading) / (dLastTarget - dEndTarget);
               dYIntercept = dLastReading - dSlope * dLastTarget;
               dNewReading = dSlope * Ixromex.npLensCoef.pLensCoef.g_EndPointTarget + dYIntercept;

               if (uUtility.CurrUnitsToMetric_Temp(dNewReading) < Ixromex.nuCal.uCal.g_16BitMinTempC || uUtility.CurrUnitsToMetric_Temp(dNewReading) > Ixromex.nuCal.uCal.g_16BitMaxTempC)
               {
                  uUtility.ShowInfoMessage("The calculated reading value is not within the accepted range.", "Create End Calibration Point");
                  return;
               }

               dgvCalPts.Rows.Add();
               iRowCount = dgvCalPts.Rows.Count;
               dgvCalPts.Rows[iRowCount-1].Cells["colReading"].Value = String.Format("{0:0.00}", dNewReading);
               dgvCalPts.Rows[iRowCount-1].Cells["colTarget"].Value = Ixromex.npLensCoef.pLensCoef.g_EndPointTarget;
               dgvCalPts.Rows[iRowCount-1].Cells[0].Selected = true; //scroll to row

            }
            else uUtility.ShowInfoMessage("Target values cannot be equal.", "Create End Calibration Point");
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Replaces the grid with the points in memory for the current lens and range. An empty grid
      /// is replaced without asking; otherwise the user must confirm.
      /// </summary>
      private void btnReload_Click(object sender, EventArgs e)
      {
         pMsgBox.E_Return eMsgBoxRet = pMsgBox.E_Return.cancel;

         try
         {
            // This only informs the user; the reload still goes ahead and, after confirmation,
            // leaves an empty grid.
            if (pLensCoef.CalcNumDataPts() == 0)
            {
               uUtility.ShowInfoMessage("No calibration points are currently loaded in memory.", "Reoad Calibration Points from Memory");
            }

            if (dgvCalPts.Rows.Count == 0)
               eMsgBoxRet = pMsgBox.E_Return.ok;
            else eMsgBoxRet = pMsgBox.ShowformInvoke("Are you sure you want to replace the calibration points in the table with those in memory for the current lens and range?", "Reload Calibration Points from Memory",
                     pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false,
                     pMsgBox.E_DoNoShowType.deleteAllReg);

            if (eMsgBoxRet == pMsgBox.E_Return.ok)
               CopyArrayToGrid();
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Copies the grid into memory for the current lens and range, then shows the stored values
      /// again. A non-empty grid must pass isAscendingOrder and a confirmation; an empty grid skips
      /// both and clears all points for that lens and range.
      /// </summary>
      private void btnSetToMemory_Click(object sender, EventArgs e)
      {
         pMsgBox.E_Return eMsgBoxRet = pMsgBox.E_Return.cancel;
         Boolean fGrid = false;

         try
         {
            if (dgvCalPts.Rows.Count > 0)
            {
               if (isAscendingOrder() == false)
                  return;

               eMsgBoxRet = pMsgBox.ShowformInvoke("Are you sure you want to replace the calibration points in memory with those in the table for the current lens and range?", "Set Calibration Points to Memory",
                  pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false,
                  pMsgBox.E_DoNoShowType.deleteAllReg);
            }
            else eMsgBoxRet = pMsgBox.E_Return.ok;

            if (eMsgBoxRet == pMsgBox.E_Return.ok)
            {
               // The grid is redrawn from the array straight after copying, so it shows exactly
               // what was stored: converted back from metric, with out-of-range or invalid cells
               // now 0, and with the table flag cleared.
               fGrid = copyGridToArray();
               CopyArrayToGrid();
               if (fGrid == true)
               {
                  // Coefficients and the lookup are rebuilt only when both lens calibration and
                  // the calibration curve are enabled for this lens and range, and the lookup task
                  // is started only if the coefficients were calculated.
                  if (Ixromex.npLensCal.pLensCal.g_LensCalEnable[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range] == true &&
                     Ixromex.npLensCal.pLensCal.g_CalCurveEnable[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range] == true)
                  {
                     Ixromex.npLensCoef.pLensCoef.CalcCurveCoefficients();
                     if (Ixromex.npLensCoef.pLensCoef.g_CoefficientsCalculated[Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range] == true)
                        Ixromex.npLensCal.pLensCal.CreateLookup_Task();
                  }

                  // The table now matches memory, but memory no longer matches the file until Save
                  // to File succeeds.
                  Ixromex.npLensCoef.pLensCoef.Set_TableChanged(false);
                  Ixromex.npLensCoef.pLensCoef.Set_MemoryChanged(true);
                  uUtility.ShowInfoMessage("The calibration points were set to memory successfully for the current lens and range.", "Set Calibration Points to Memory");
               }
               else uUtility.ShowExclamMessage("The calibration points could not be set to memory.", "", "Set Calibration Points to Memory", false);
            }
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Saves the in-memory points for the current lens and range to the lens calibration INI
      /// file; it does not read the grid, so unsaved table edits must go through Set to Memory
      /// first.
      /// </summary>
      private void btnSaveToFile_Click(object sender, EventArgs e)
      {
         try
         {
            if (Ixromex.npLensCoef.pLensCoef.SaveSingleINI(Ixromex.nuINI.uINI.g_LensCalIniFilename, Ixromex.nuCal.uCal.g_Lens, Ixromex.nuCal.uCal.g_Range) == true)
            {
               Ixromex.npLensCoef.pLensCoef.Set_MemoryChanged(false);
               uUtility.ShowInfoMessage("The lens calibration points were saved successfully for the current lens and range.", "Save Lens Calibration Points");
            }
            else uUtility.ShowExclamMessage("The lens calibration points could not be saved.", "", "Save Lens Calibration Points", false);
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      /// <summary>
      /// Stores the polynomial order, limited by the designer to 1 through 5, through
      /// pLensCoef.SetIni_Order, unless the change came from an InudOrder_ property setter.
      /// </summary>
      private void nudOrder_ValueChanged(object sender, EventArgs e)
      {
         if (p_nudValueChangedByCode == true)
            return;

         pLensCoef.SetIni_Order((Int32)nudOrder.Value, true);
         Ixromex.npLensCoef.pLensCoef.Set_MemoryChanged(true);
      }

      /// <summary>
      /// Same one-step wheel handling as nudEndPointTarget_MouseWheel, within the order box's
      /// limits.
      /// </summary>
      private void nudOrder_MouseWheel(object sender, MouseEventArgs e)
      {
         try
         {
            if (e.Delta < 0)
            {
               if (nudOrder.Value >= nudOrder.Minimum + nudOrder.Increment)
                  nudOrder.Value = nudOrder.Value - nudOrder.Increment;
            }
            else if (e.Delta > 0)
            {
               if (nudOrder.Value <= nudOrder.Maximum - nudOrder.Increment)
                  nudOrder.Value = nudOrder.Value + nudOrder.Increment;
            }
            ((HandledMouseEventArgs)e).Handled = true; //cancel normal scroll
            Ixromex.npLensCoef.pLensCoef.Set_MemoryChanged(true);
         }
         catch (Exception ex)
         {
            pException.ProcessException(ex, true);
         }
      }

      #endregion

      #region Menu Strip Control Events

      private void mnuExit_Click(Object sender, EventArgs e)
      {
         Close();
      }

      private void mnuHelp_Click(Object sender, EventArgs e)
      {
         // Opens the cal_points.html topic of the application help file.
         Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "cal_points.html");
      }

      #endregion

      #region Properties

      /// <summary>
      /// Write-only setters let other code set the numeric boxes without triggering their
      /// ValueChanged handlers, so pLensCoef settings are not written back and memory is not
      /// flagged. The flag also covers Maximum and Minimum, since moving a limit past the current
      /// value changes Value and fires ValueChanged.
      /// </summary>
      public Decimal InudEndPointTarget_Value
      {
         set
         {
            // If the assignment throws, for example a value outside Minimum to Maximum, the catch
            // only clears the flag: the box keeps its old value and no error is reported.
            try { p_nudValueChangedByCode = true; nudEndPointTarget.Value = value; p_nudValueChangedByCode = false; }
            catch { p_nudValueChangedByCode = false; }
         }
      }

      public Decimal InudEndPointTarget_Maximum
      {
         set
         {
            try { p_nudValueChangedByCode = true; nudEndPointTarget.Maximum = value; p_nudValueChangedByCode = false; }
            catch { p_nudValueChangedByCode = false; }
         }
      }

      public Decimal InudEndPointTarget_Minimum
      {
         set
         {
            try { p_nudValueChangedByCode = true; nudEndPointTarget.Minimum = value; p_nudValueChangedByCode = false; }
            catch { p_nudValueChangedByCode = false; }
         }
      }

      public Decimal InudOrder_Value
      {
         set
         {
            try { p_nudValueChangedByCode = true; nudOrder.Value = value; p_nudValueChangedByCode = false; }
            catch { p_nudValueChangedByCode = false; }
         }
      }

      public Decimal InudOrder_Maximum
      {
         set
         {
            try { p_nudValueChangedByCode = true; nudOrder.Maximum = value; p_nudValueChangedByCode = false; }
            catch { p_nudValueChangedByCode = false; }
         }
      }

      public Decimal InudOrder_Minimum
      {
         set
         {
            try { p_nudValueChangedByCode = true; nudOrder.Minimum = value; p_nudValueChangedByCode = false; }
            catch { p_nudValueChangedByCode = false; }
         }
      }

      #endregion

      #endregion
   }
}
