namespace Ixromex.nvTmcUi
{
    using npException;
    using npMsgBox;
    using npPassChange;
    using npProgress;
    using npRelay;
    using npTmcModel;
    using npTmcOverheat;
    using npTmcTime;
    using npTmcUi;

    using nuCal;

    using nuImage;
    using nuSeq;
    using npShortcuts;
    using nuUtility;

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    using npPosBlocks;

    using npUserPref;

    using nuImage;

    internal partial class vTmcUi : Form
    {
        /// <summary>
        ///   Adds the current ID, test date, and notes for a new test entry to the database and updates
        ///   the GUI with any relevant information.
        /// <p>
        ///   Throws an exception on error.
        /// </p>
        /// </summary>
        private void addNewTestToDatabase()
        {
            DataRow c_DataRow = null;

            try
            {
                pProgress.ShowformInvoke("Adding New Test", false);

                // New tests start in neither group: ModelGroup and FaultGroup are 0, and only -1
                // marks membership.
                c_DataRow = p_DataSet.Tables["TestHistoryFill"].NewRow();
                c_DataRow["ID"] = p_TestID;
                c_DataRow["TestDate"] = p_TestDate;
                c_DataRow["Notes"] = p_TestNotes;
                c_DataRow["ModelGroup"] = 0;
                c_DataRow["FaultGroup"] = 0;
                // The row must be in the table before the save, because Update only writes rows
                // that are in the table with the Added state.
                p_DataSet.Tables["TestHistoryFill"].Rows.Add(c_DataRow);
                saveTestChangesToDatabase();

                if (pTmcUi.g_FLoaded)
                {
                    lblTestHistoryNumTests.Text = p_DataSet.Tables["TestHistoryFill"].Rows.Count.ToString();
                }

                // Grid columns are only set up when the first row arrives, since the grid has no
                // columns to lay out while the table is empty.
                if (p_DataSet.Tables["TestHistoryFill"].Rows.Count == 1)
                {
                    if (pTmcUi.g_FLoaded)
                    {
                        setupDataGridColumnsAndRows(dgvTestHistory);
                    }
                }

                if (pTmcUi.g_FLoaded)
                {
                    DataGridViewScrollbarsBugFix(dgvTestHistory);
                }
                // Once a test is added, the earlier ID check is reset, so the next ID has to be
                // checked again.
                p_IDHasBeenChecked = false;
                chkIDChecked.Checked = false;
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>
        ///   Determines whether the passed test ID exists in the test history. Throws an exception on
        ///   error.
        /// </summary>
        /// <param name="id_"> The identifier. </param>
        /// <returns>
        ///   true if id exists, false if not.
        /// </returns>
        private bool doesIDExistInTestHistory(string id_)
        {
            try
            {
                pProgress.ShowformInvoke("Checking If Test ID Exists", false);

                // Rows.Find searches by the table's primary key, which is the ID column; it works
                // only if that key was loaded when the table was filled.
                if (p_DataSet.Tables["TestHistoryFill"].Rows.Find(id_) != null)
                {
                    return true;
                }

                return false;
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
                // If the lookup fails, the answer is "not found", so a caller may go on as though
                // the ID is free.
                return false;
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>
        ///   Changes the test ID in the test history to newID_. Throws an exception on error.
        /// </summary>
        /// <param name="oldID_"> The old identifier. </param>
        /// <param name="newID_"> The new identifier. </param>
        /// <returns>
        ///   true if successful, false if not.
        /// </returns>
        private bool changeTestID(string oldID_, string newID_)
        {
            try
            {
                // This check comes before the rename so that two rows never share an ID. A
                // duplicate would break the primary key and Rows.Find lookups.
                if (doesIDExistInTestHistory(newID_))
                {
                    uUtility.ShowInfoMessage("Cannot change the test ID to this value because a test with ID = " + newID_ + " already exists.", "Test ID Already Exists");
                    return false;
                }

                pProgress.ShowformInvoke("Changing Test ID", false);

                // If oldID_ is not in the table, Find returns null and the indexer throws; the
                // exception is handled below and the method returns false.
                p_DataSet.Tables["TestHistoryFill"].Rows.Find(oldID_)["ID"] = newID_;
                saveTestChangesToDatabase();
                return true;
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
                return false;
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>
        ///   Gets the test date associated with the ID from the test history. Throws an exception on
        ///   error.
        /// </summary>
        /// <param name="id_">    The identifier. </param>
        /// <param name="showCancel_">
        ///   true to show the progress dialog.
        /// </param>
        /// <returns>
        ///   The test date or DateTime.MinValue if a test with the passed ID does not exist.
        /// </returns>
        private DateTime getTestDate(string id_, bool showCancel_)
        {
            DataRow c_DataRow = null;

            try
            {
                // The progress form is optional here, so this method can be called while another
                // progress form is already showing.
                if (showCancel_)
                {
                    pProgress.ShowformInvoke("Retreiving Test Date", false);
                }

                c_DataRow = p_DataSet.Tables["TestHistoryFill"].Rows.Find(id_);

                // A missing ID shows a message to the user and returns DateTime.MinValue, so
                // callers must check for MinValue rather than getting an exception.
                if (c_DataRow != null)
                {
                    return Convert.ToDateTime(c_DataRow["TestDate"]);
                }
                else
                {
                    uUtility.ShowInfoMessage("A test with ID = " + id_ + " does not exist.", "Test Does Not Exist");
                    return DateTime.MinValue;
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
                return DateTime.MinValue;
            }
            finally
            {
                if (showCancel_)
                {
                    pProgress.CloseformInvoke();
                }
            }
        }

        /// <summary>
        ///   Gets the test notes associated with the ID from the test history. Throws an exception on
        ///   error.
        /// </summary>
        /// <param name="id_">    The identifier. </param>
        /// <param name="showCancel_">
        ///   true to show the progress dialog.
        /// </param>
        /// <returns>
        ///   The test notes or string.Empty if a test with the passed ID does not exist.
        /// </returns>
        private string getTestNotes(string id_, bool showCancel_)
        {
            DataRow c_DataRow = null;

            try
            {
                if (showCancel_)
                {
                    pProgress.ShowformInvoke("Retreiving Test Notes", false);
                }

                c_DataRow = p_DataSet.Tables["TestHistoryFill"].Rows.Find(id_);

                if (c_DataRow != null)
                {
                    // ToString turns a DBNull in Notes into an empty string, so a test without
                    // notes and a missing test both give "".
                    return c_DataRow["Notes"].ToString();
                }
                else
                {
                    uUtility.ShowInfoMessage("A test with ID = " + id_ + " does not exist.", "Test Does Not Exist");
                    return "";
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
                return "";
            }
            finally
            {
                if (showCancel_)
                {
                    pProgress.CloseformInvoke();
                }
            }
        }

        /// <summary>
        ///   Changes the test notes for test id_ in the test history to newNotes_. Throws an exception
        ///   on error.
        /// </summary>
        /// <param name="id_">      The identifier. </param>
        /// <param name="newNotes_"> New notes. </param>
        private void changeTestNotes(string id_, string newNotes_)
        {
            DataRow c_DataRow = null;

            try
            {
                pProgress.ShowformInvoke("Changing Test Notes", false);

                c_DataRow = p_DataSet.Tables["TestHistoryFill"].Rows.Find(id_);

                // An unknown ID is ignored without any message, and nothing is saved.
                if (c_DataRow != null)
                {
                    c_DataRow["Notes"] = newNotes_;
                    saveTestChangesToDatabase();
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>
        ///   Deletes the test id_ and all of its test results from the database and updates the GUI
        ///   with any relevant information. Throws an exception on error.
        /// </summary>
        /// <param name="id_"> The identifier. </param>
        private void deleteTestFromDatabase(string id_)
        {
            DataRow c_DataRow = null;

            try
            {
                pProgress.ShowformInvoke("Deleting Test", false);

                c_DataRow = p_DataSet.Tables["TestHistoryFill"].Rows.Find(id_);

                if (c_DataRow != null)
                {
                    // Delete only marks the row as deleted; the save that follows removes it from
                    // the database and then from the table.
                    c_DataRow.Delete();
                    saveTestChangesToDatabase();

                    if (pTmcUi.g_FLoaded)
                    {
                        // The count is read after the save, when the deleted row has left the
                        // table, so the label shows what remains.
                        lblTestHistoryNumTests.Text = p_DataSet.Tables["TestHistoryFill"].Rows.Count.ToString();
                    }
                    p_IDHasBeenChecked = false;
                    chkIDChecked.Checked = false;
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>
        ///   Saves changes to the TestHistoryFill table to the database. Throws an exception on error.
        /// </summary>
        private void saveTestChangesToDatabase()
        {
            // The command builder creates the INSERT, UPDATE and DELETE commands that Update needs
            // from the adapter's SELECT; it has to exist before Update is called and is disposed
            // once the save ends.
            OleDbCommandBuilder c_OleDbCommandBuilder = new OleDbCommandBuilder(p_AdapterTestHistory);

            try
            {
                // Update pushes every added, changed and deleted row of TestHistoryFill to the
                // database in one call, so each edit method below saves right after it changes a
                // single row.
                p_AdapterTestHistory.Update(p_DataSet, "TestHistoryFill");
            }
            catch (System.Exception exc)
            {
                // Errors are handled here and not thrown again, so callers carry on as if the save
                // worked even when it did not.
                pException.ProcessException(exc, true);
            }
            finally
            {
                if (c_OleDbCommandBuilder != null)
                {
                    c_OleDbCommandBuilder.Dispose();
                }
            }
        }

        /// <summary>
        ///   Escapes a value so that it is matched literally inside a LIKE filter expression.
        /// </summary>
        /// <param name="value_"> The value. </param>
        /// <returns>   The escaped value. </returns>
        private static string escapeFilterLikeValue(string value_)
        {
            StringBuilder c_Builder = new StringBuilder();

            // A null search text gives an empty pattern, so the filter "LIKE '%%'" matches every
            // row.
            if (value_ == null)
            {
                return "";
            }

            foreach (char c_Char in value_)
            {
                // In a DataColumn LIKE expression, * and % are wildcards and [ ] are the escape
                // brackets, so each one is wrapped in brackets to match literally. For example
                // "a*b" becomes "a[*]b".
                if (c_Char == '*' || c_Char == '%' || c_Char == '[' || c_Char == ']')
                {
                    c_Builder.Append('[').Append(c_Char).Append(']');
                }
                else if (c_Char == '\'')
                {
                    // A single quote would close the quoted literal in the filter, so it is
                    // doubled. For example "O'Neil" becomes "O''Neil".
                    c_Builder.Append("''");
                }
                else
                {
                    c_Builder.Append(c_Char);
                }
            }

            return c_Builder.ToString();
        }

        /// <summary>   Populates the data in the tblModelGroup datagrid. </summary>
        private void populateModelGroupDataGrid()
        {
            string c_Query = null;

            try
            {
                pProgress.ShowformInvoke("Populating Model Group Data", false);
                // Marked tests hold -1 in ModelGroup and unmarked tests hold 0, so only rows set
                // by markTestAsModelGroup are listed.
                c_Query = "SELECT tblTestHistory.ID, tblTestHistory.TestDate, tblTestHistory.Notes FROM tblTestHistory WHERE tblTestHistory.ModelGroup = -1";

                // Each populate builds a new adapter for the fixed query, so the previous one is
                // disposed first rather than left open against the connection.
                if (p_AdapterModelGroup != null)
                {
                    p_AdapterModelGroup.Dispose();
                }
                p_AdapterModelGroup = new OleDbDataAdapter(c_Query, p_DataConnection);
                // AddWithKey brings the primary key into the filled table, which is what lets
                // Rows.Find in doesIDExistInModelGroup look up a row by ID.
                p_AdapterModelGroup.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                if (p_DataSet.Tables.Contains("ModelGroupFill"))
                {
                    p_dgvSelectionChangedByCode = true;
                    // Clearing the old rows first keeps Fill from merging the fresh query result
                    // into stale rows; rows no longer marked -1 in the database would otherwise
                    // stay listed.
                    p_DataSet.Tables["ModelGroupFill"].Clear();
                    p_dgvSelectionChangedByCode = false;
                }
                p_dgvSelectionChangedByCode = true;
                // The flag is raised around Fill so that selection-changed handlers on the bound
                // grid can tell the change came from code rather than the user; the finally block
                // lowers it again if Fill throws.
                p_AdapterModelGroup.Fill(p_DataSet, "ModelGroupFill");
                p_dgvSelectionChangedByCode = false;

                p_BindingSourceModelGroup.DataSource = p_DataSet.Tables["ModelGroupFill"];

                if (pTmcUi.g_FLoaded)
                {
                    // Assigning the DataSource can fire grid events; the flag stops those from
                    // setting a sequence while the grid is rebound.
                    p_PreventSetSequence = true;
                    dgvModelGroup.DataSource = p_BindingSourceModelGroup;
                    p_PreventSetSequence = false;
                    setupDataGridColumnsAndRows(dgvModelGroup);
                    lblModelGroupNumTests.Text = p_DataSet.Tables["ModelGroupFill"].Rows.Count.ToString();
                    // Column 1 is TestDate in the SELECT order, so the newest test shows first;
                    // reordering the query columns changes what this sorts by.
                    dgvModelGroup.Sort(dgvModelGroup.Columns[1], ListSortDirection.Descending);
                    DataGridViewScrollbarsBugFix(dgvModelGroup);
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
                p_dgvSelectionChangedByCode = false;
                p_PreventSetSequence = false;
            }
        }

        /// <summary>
        ///   Reapples the model group filter to the data in the datagrid in order to display all model
        ///   group tests.
        /// </summary>
        private void showAllModelGroupTests()
        {
            try
            {
                pProgress.ShowformInvoke("Displaying All Model Group Tests", false);
                p_BindingSourceModelGroup.Filter = null;

                if (p_BindingSourceModelGroup.Count == 0)
                {
                    uUtility.ShowInfoMessage("No model group tests exist.", "Display All Model Group Tests");
                }

                if (pTmcUi.g_FLoaded)
                {
                    setupDataGridColumnsAndRows(dgvModelGroup);
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>   Applies a id_ filter to the data in the datagrid. </summary>
        /// <param name="idText_"> The id text. </param>
        private void filterModelGroupByID(string idText_)
        {
            try
            {
                pProgress.ShowformInvoke("Searching Model Group by ID", false);
                // The escaped text is wrapped in % on both sides, so any ID that contains the text
                // matches, not only IDs that start with it.
                p_BindingSourceModelGroup.Filter = "ID LIKE '%" + escapeFilterLikeValue(idText_) + "%'";

                if (p_BindingSourceModelGroup.Count == 0)
                {
                    uUtility.ShowInfoMessage("There were no model group tests with ID matching \"" + idText_ + "\".", "Model Group Search Results");
                }

                if (pTmcUi.g_FLoaded)
                {
                    setupDataGridColumnsAndRows(dgvModelGroup);
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>   Applies the passed notes_ filter to the data in the datagrid. </summary>
        /// <param name="notesText_"> The notes text. </param>
        private void filterModelGroupByNotes(string notesText_)
        {
            try
            {
                pProgress.ShowformInvoke("Searching Model Group Tests by Notes", false);
                p_BindingSourceModelGroup.Filter = "Notes LIKE '%" + escapeFilterLikeValue(notesText_) + "%'";

                if (p_BindingSourceModelGroup.Count == 0)
                {
                    uUtility.ShowInfoMessage("There were no model group tests with notes matching \"" + notesText_ + "\".", "Model Group Search Results");
                }

                if (pTmcUi.g_FLoaded)
                {
                    setupDataGridColumnsAndRows(dgvModelGroup);
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>
        ///   Clears the model group datagrid datasource so that the tblModelGroup datagrid can be
        ///   updated.
        /// </summary>
        /// <remarks>
        ///   Clearing its datasource allows .NET to automatically update the GUI.
        /// </remarks>
        private void clearModelGroupDataGridDataSource()
        {
            try
            {
                if (pTmcUi.g_FLoaded)
                {
                    // Only the binding is dropped here; the ModelGroupFill table and the binding
                    // source keep their data until the next populate.
                    dgvModelGroup.DataSource = null;
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        /// <summary>   Query if id_ exists in the tblModelGroup datatable. </summary>
        /// <param name="id_"> The identifier. </param>
        /// <returns>
        ///   true if id exists, false if not.
        /// </returns>
        private bool doesIDExistInModelGroup(string id_)
        {
            try
            {
                pProgress.ShowformInvoke("Checking If Model Group Test ID Exists", false);

                if (p_DataSet.Tables["ModelGroupFill"].Rows.Find(id_) != null)
                {
                    return true;
                }

                return false;
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
                return false;
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>
        ///   Marks the test id_ as a model group test by setting ModelGroup to -1.
        /// </summary>
        /// <param name="id_"> The identifier. </param>
        private void markTestAsModelGroup(string id_)
        {
            DataRow c_DataRow = null;

            try
            {
                pProgress.ShowformInvoke("Marking Test as Model Group Test", false);

                c_DataRow = p_DataSet.Tables["TestHistoryFill"].Rows.Find(id_);

                if (c_DataRow != null)
                {
                    // After a change to TestHistoryFill, populateModelGroupDataGrid must run again
                    // for the model group grid to show it, because the group table is filled by
                    // its own query.
                    c_DataRow["ModelGroup"] = -1;
                    saveTestChangesToDatabase();
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>   Un marks the test id_ as a model group test by setting ModelGroup to 0. </summary>
        /// <param name="id_"> The identifier. </param>
        private void unmarkTestAsModelGroup(string id_)
        {
            DataRow c_DataRow = null;

            try
            {
                pProgress.ShowformInvoke("Unmarking Test as Model Group", false);

                c_DataRow = p_DataSet.Tables["TestHistoryFill"].Rows.Find(id_);

                if (c_DataRow != null)
                {
                    c_DataRow["ModelGroup"] = 0;
                    saveTestChangesToDatabase();
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>   Populates the data in the tblFaultGroup datagrid. </summary>
        private void populateFaultGroupDataGrid()
        {
            string c_Query = null;

            try
            {
                pProgress.ShowformInvoke("Populating Fault Group Data", false);
                c_Query = "SELECT tblTestHistory.ID, tblTestHistory.TestDate, tblTestHistory.Notes FROM tblTestHistory WHERE tblTestHistory.FaultGroup = -1";

                if (p_AdapterFaultGroup != null)
                {
                    p_AdapterFaultGroup.Dispose();
                }
                // Same pattern as the model group: dispose the old adapter, rebuild it, and keep
                // the primary key so Rows.Find works on FaultGroupFill.
                p_AdapterFaultGroup = new OleDbDataAdapter(c_Query, p_DataConnection);
                p_AdapterFaultGroup.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                if (p_DataSet.Tables.Contains("FaultGroupFill"))
                {
                    p_dgvSelectionChangedByCode = true;
                    // Clearing before Fill drops rows whose FaultGroup went back to 0; without it
                    // they would stay in the grid.
                    p_DataSet.Tables["FaultGroupFill"].Clear();
                    p_dgvSelectionChangedByCode = false;
                }
                p_dgvSelectionChangedByCode = true;
                p_AdapterFaultGroup.Fill(p_DataSet, "FaultGroupFill");
                p_dgvSelectionChangedByCode = false;

                p_BindingSourceFaultGroup.DataSource = p_DataSet.Tables["FaultGroupFill"];

                if (pTmcUi.g_FLoaded)
                {
                    p_PreventSetSequence = true;
                    dgvFaultGroup.DataSource = p_BindingSourceFaultGroup;
                    p_PreventSetSequence = false;
                    setupDataGridColumnsAndRows(dgvFaultGroup);
                    lblFaultGroupNumTests.Text = p_DataSet.Tables["FaultGroupFill"].Rows.Count.ToString();
                    // Column 1 is TestDate, so fault group tests are listed newest first.
                    dgvFaultGroup.Sort(dgvFaultGroup.Columns[1], ListSortDirection.Descending);
                    DataGridViewScrollbarsBugFix(dgvFaultGroup);
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
                p_dgvSelectionChangedByCode = false;
                p_PreventSetSequence = false;
            }
        }

        /// <summary>
        ///   Reapples the fault group filter to the data in the datagrid in order to display all fault
        ///   group tests.
        /// </summary>
        private void showAllFaultGroupTests()
        {
            try
            {
                pProgress.ShowformInvoke("Displaying All Fault Group Tests", false);
                p_BindingSourceFaultGroup.Filter = null;

                if (p_BindingSourceFaultGroup.Count == 0)
                {
                    uUtility.ShowInfoMessage("No fault group tests exist.", "Display All Fault Group Tests");
                }

                if (pTmcUi.g_FLoaded)
                {
                    setupDataGridColumnsAndRows(dgvFaultGroup);
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>   Applies a id_ filter to the data in the datagrid. </summary>
        /// <param name="idText_"> The id text. </param>
        private void filterFaultGroupByID(string idText_)
        {
            try
            {
                pProgress.ShowformInvoke("Searching Fault Group by ID", false);
                p_BindingSourceFaultGroup.Filter = "ID LIKE '%" + escapeFilterLikeValue(idText_) + "%'";

                if (p_BindingSourceFaultGroup.Count == 0)
                {
                    uUtility.ShowInfoMessage("There were no fault group tests with ID matching \"" + idText_ + "\".", "Fault Group Search Results");
                }

                if (pTmcUi.g_FLoaded)
                {
                    setupDataGridColumnsAndRows(dgvFaultGroup);
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>   Applies the passed notes_ filter to the data in the datagrid. </summary>
        /// <param name="notesText_"> The notes text. </param>
        private void filterFaultGroupByNotes(string notesText_)
        {
            try
            {
                pProgress.ShowformInvoke("Searching Fault Group by Notes", false);
                p_BindingSourceFaultGroup.Filter = "Notes LIKE '%" + escapeFilterLikeValue(notesText_) + "%'";

                if (p_BindingSourceFaultGroup.Count == 0)
                {
                    uUtility.ShowInfoMessage("There were no fault group tests with notes matching \"" + notesText_ + "\".", "Fault Group Search Results");
                }

                if (pTmcUi.g_FLoaded)
                {
                    setupDataGridColumnsAndRows(dgvFaultGroup);
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>
        ///   Clears the fault group datagrid datasource so that the tblFaultGroup datagrid can be
        ///   updated.
        /// </summary>
        /// <remarks>
        ///   Clearing its datasource allows .NET to automatically update the GUI.
        /// </remarks>
        private void clearFaultGroupDataGridDataSource()
        {
            try
            {
                if (pTmcUi.g_FLoaded)
                {
                    dgvFaultGroup.DataSource = null;
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        /// <summary>   Query if id_ exists in the tblFaultGroup datatable. </summary>
        /// <param name="id_"> The identifier. </param>
        /// <returns>
        ///   true if id exists, false if not.
        /// </returns>
        private bool doesIDExistInFaultGroup(string id_)
        {
            try
            {
                pProgress.ShowformInvoke("Checking If Fault Group ID Exists", false);

                if (p_DataSet.Tables["FaultGroupFill"].Rows.Find(id_) != null)
                {
                    return true;
                }

                return false;
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
                return false;
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>
        ///   Marks the test id_ as a fault group test by setting FaultGroup to -1.
        /// </summary>
        /// <param name="id_"> The identifier. </param>
        private void markTestAsFaultGroup(string id_)
        {
            DataRow c_DataRow = null;

            try
            {
                pProgress.ShowformInvoke("Marking Test as Fault Group Test", false);

                c_DataRow = p_DataSet.Tables["TestHistoryFill"].Rows.Find(id_);

                if (c_DataRow != null)
                {
                    // The fault group grid only shows this change after populateFaultGroupDataGrid
                    // queries the database again.
                    c_DataRow["FaultGroup"] = -1;
                    saveTestChangesToDatabase();
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        /// <summary>   Un marks the test id_ as a fault group test by setting FaultGroup to 0. </summary>
        /// <param name="id_"> The identifier. </param>
        private void unmarkTestAsFaultGroup(string id_)
        {
            DataRow c_DataRow = null;

            try
            {
                pProgress.ShowformInvoke("Unmarking Test as Fault Group Test", false);

                c_DataRow = p_DataSet.Tables["TestHistoryFill"].Rows.Find(id_);

                if (c_DataRow != null)
                {
                    c_DataRow["FaultGroup"] = 0;
                    saveTestChangesToDatabase();
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

        #region Project: Menu: Close

        /// <summary>   Close project.   Throws an exception on error. </summary>
        /// <param name="sender"> Object that generated this callback. </param>
        /// <param name="e">      Object used to communicate event specific parameters. </param>
        private void mnuCloseProject_Click(object sender, EventArgs e)
        {
            try
            {
                if (p_ProjectExists == false)
                {
                    uUtility.ShowInfoMessage("A project has not been created or opened.", "Close Thermal Model Comparison Project");
                }
                else
                {
                    // Closing is refused while a test runs or a sequence plays, because both
                    // depend on the project's database and settings.
                    if (pTmcUi.g_TestInProgress)
                    {
                        uUtility.ShowInfoMessage("The project cannot be closed while a test is in progress.", "Close Thermal Model Comparison Project");
                    }
                    else if (uSeq.g_IsPlaying)
                    {
                        uUtility.ShowInfoMessage("The project cannot be closed while playing an image sequence.", "Close Thermal Model Comparison Project");
                    }
                    else
                    {
                        // Cancel is the default button, so pressing Enter does not close the
                        // project.
                        if (pMsgBox.ShowformInvoke("Are you sure you want to close thermal model comparison project \"" + Path.GetFileName(p_ProjectFilename) + "\"?", "Close Thermal Model Comparison Project", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false) == pMsgBox.E_Return.ok)
                        {
                            closeProject();
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        /// <summary>   Close project button click. </summary>
        /// <param name="sender"> Object that generated this callback. </param>
        /// <param name="e">      Object used to communicate event specific parameters. </param>
        private void btnCloseProject_Click(object sender, EventArgs e)
        {
            mnuCloseProject_Click(null, null);
        }

        /// <summary>   Close project. Throws an exception on error. </summary>
        private void closeProject()
        {
            try
            {
                // Settings are saved before the filename is cleared below, because
                // saveProjectSettings needs the current path.
                if (pMsgBox.ShowformInvoke("Do you want to save any changes that have been made to settings in thermal model comparison project \"" + Path.GetFileName(p_ProjectFilename) + "\"?", "Save Thermal Model Comparison Project Settings", pMsgBox.E_Buttons.yesNo, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false) == pMsgBox.E_Return.yes)
                {
                    saveProjectSettings(p_ProjectFileDir, p_ProjectFilename);
                }
                p_ProjectFilename = "";
                lblTmcFileTitle.Text = "";

                p_TestID = "";
                ItxtNewTestID_Text = "";
                ItxtNewTestNotes_Text = "";
                ItxtTestHistoryID_Text = "";
                ItxtTestHistoryNotes_Text = "";
                lblTestHistoryDateLabel.Text = "";
                lblTestHistoryNumTests.Text = "";
                lblTestResultsID.Text = "";
                txtTestResultsNotes.Text = "";
                lblTestHistoryNumTests.Text = "";
                lblTestResultsFailSiteNum.Text = "Image Fail Sites:";
                lblModelGroupNumTests.Text = "";
                lblFaultGroupNumTests.Text = "";

                // Status updates are paused while the lists and the database are torn down, and
                // resumed once p_ProjectExists is false. If an exception is thrown in between, the
                // flag stays set.
                pTmcUi.g_BypassStatusUpdates = true;

                clearTestList();
                clearTestResultsList();
                clearModelGroupLists();
                clearModelLimits();
                clearFaultGroupList();

                // The database is closed before the grids are unbound and the adapters disposed;
                // the grids still point at the filled tables until their DataSource is cleared.
                closeDatabase();
                clearTestHistoryDataGridDataSource();
                clearModelGroupDataGridDataSource();
                clearFaultGroupDataGridDataSource();
                dgvTestResultsFaultSearch.RowCount = 0;
                disposeOfAllAdapters();

                pTmcUi.SetIni_LockProject(false);

                p_ProjectExists = false;

                uSeq.ClearList();
                // The slider is set using the sequence count minus one right after the list is
                // cleared, so it reflects the now-empty list.
                uSeq.Set_SeqSlider(false, uSeq.List_milSeqU16.Count - 1);

                pTmcUi.g_BypassStatusUpdates = false;

                if (pTmcUi.g_FLoaded)
                {
                    UpdateStatusMessages();
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        #endregion Project: Menu: Close

        #region Project: Menu: Create

        /// <summary>   Create project.  Throws an exception on error. </summary>
        /// <param name="sender"> Object that generated this callback. </param>
        /// <param name="e">      Object used to communicate event specific parameters. </param>
        private void mnuCreateProject_Click(object sender, EventArgs e)
        {
            // The toolbar button stays shown as pressed while the modal dialog is open, and is
            // released when the dialog returns.
            btnCreateProject.Checked = true;
            showCreateProjectDialog();
            btnCreateProject.Checked = false;
        }

        /// <summary>   Toolbar button.  Throws an exception on error. </summary>
        /// <param name="sender"> Object that generated this callback. </param>
        /// <param name="e">      Object used to communicate event specific parameters. </param>
        private void btnCreateProject_Click(object sender, EventArgs e)
        {
            mnuCreateProject_Click(null, null);
        }

        /// <summary>
        ///   Shows the create project dialog.   Throws an exception on error.
        /// </summary>
        private void showCreateProjectDialog()
        {
            SaveFileDialog c_SaveFileDialog = new SaveFileDialog();
            string c_FileDir = "";
            string c_PictureExt = "";
            string c_Filename = "";
            string c_FilePath = "";

            try
            {
                // Only one project can be open at a time; a new one can only be created after the
                // current project is closed.
                if (p_ProjectExists)
                {
                    uUtility.ShowInfoMessage("To create a new project, the current project must first be closed.", "Create Thermal Model Comparison Project");
                    return;
                }

                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("A new project cannot be created while playing an image sequence.", "Create Thermal Model Comparison Project");
                    return;
                }

                c_FileDir = uUtility.g_FileDir + "Thermal Model Comparison\\";

                c_SaveFileDialog.DefaultExt = "otmc";
                c_SaveFileDialog.AddExtension = true;
                c_SaveFileDialog.CheckFileExists = false;
                c_SaveFileDialog.CheckPathExists = true;

                // The dialog reopens in the last folder a project was created in, and otherwise in
                // the default folder under the application's file directory.
                if (pTmcUi.g_CreateDir != "")
                {
                    c_SaveFileDialog.InitialDirectory = pTmcUi.g_CreateDir;
                }
                else
                {
                    c_SaveFileDialog.InitialDirectory = c_FileDir;
                }
                uUtility.MakeSureDirectoryExists(c_SaveFileDialog.InitialDirectory);

                c_SaveFileDialog.FileName = "";
                c_SaveFileDialog.OverwritePrompt = true;
                c_SaveFileDialog.RestoreDirectory = false;
                c_SaveFileDialog.Filter = "thermal model comparison project (*.otmc)|*.otmc";
                c_SaveFileDialog.FilterIndex = 1;
                c_SaveFileDialog.CreatePrompt = false;
                c_SaveFileDialog.ShowHelp = false;
                c_SaveFileDialog.Title = "Create Thermal Model Comparison Project";
                c_SaveFileDialog.AutoUpgradeEnabled = true;
                c_SaveFileDialog.DereferenceLinks = true;
                c_SaveFileDialog.SupportMultiDottedExtensions = false;
                c_SaveFileDialog.ValidateNames = true;

                if (c_SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    c_PictureExt = Path.GetExtension(c_SaveFileDialog.FileName);

                    // The extension is checked again after the dialog, because the user can type a
                    // name with any extension.
                    if (string.Equals(c_PictureExt, ".otmc", StringComparison.OrdinalIgnoreCase))
                    {
                        pTmcUi.g_CreateDir = Path.GetDirectoryName(c_SaveFileDialog.FileName);

                        c_Filename = Path.GetFileNameWithoutExtension(c_SaveFileDialog.FileName);
                        // Spaces around the name are trimmed, so the project folder made from it
                        // matches the file name.
                        c_Filename = c_Filename.Trim();

                        c_FilePath = pTmcUi.g_CreateDir + "\\" + c_Filename + c_PictureExt;

                        createProjectFiles(c_FilePath);
                    }
                    else
                    {
                        uUtility.ShowInfoMessage("Cannot create project file: " + c_SaveFileDialog.FileName + "\r\n\nOnly project files with extension .otmc can be created.", "Create Thermal Model Comparison Project");
                    }
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        ///   Creates the project files.   Throws an exception on error.
        /// </summary>
        /// <param name="filename_"> The filename.  </param>
        private void createProjectFiles(string filename_)
        {
            Cursor c_OldCursor = null;
            string c_GetPath = "";
            string c_DBFilename = "";

            try
            {
                c_OldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // The project's data folder sits next to the .otmc file and has the same base
                // name. For example C:\P\Run1.otmc uses C:\P\Run1\.
                c_GetPath = Path.GetDirectoryName(filename_) + "\\" + Path.GetFileNameWithoutExtension(filename_);

                p_ProjectFileDir = c_GetPath;
                p_ProjectFilename = filename_;

                lblTmcFileTitle.Text = Path.GetFileName(filename_);

                // A new project starts unlocked and has no model password, and those defaults are
                // saved into the project files below.
                pTmcUi.SetIni_LockProject(false);
                pPassChange.g_Password = "";
                pTmcModel.SetIni_ModelPasswordProtect(false);

                uUtility.MakeSureDirectoryExists(p_ProjectFileDir);

                pTmcUi.SaveINI_Lock(p_ProjectFilename);
                pTmcUi.SaveINI(p_ProjectFilename);
                pTmcTime.SaveINI(p_ProjectFilename);
                pTmcModel.SaveINI(p_ProjectFilename);
                pTmcModel.SaveINI_PasswordProtect(p_ProjectFilename);
                pTmcOverheat.SaveINI(p_ProjectFilename);
                pRelay.SaveINI_Tmc(p_ProjectFilename);
                pPosBlocks.SaveINI(p_ProjectFilename);
                pUserPref.SaveINI(p_ProjectFilename);
                pShortcuts.SaveINI(p_ProjectFilename);
                uImage.SaveINI(p_ProjectFilename);
                uCal.SaveINI_CameraSettings(p_ProjectFilename);

                c_GetPath = Path.GetDirectoryName(p_ProjectFilename) + "\\" + Path.GetFileNameWithoutExtension(p_ProjectFilename);
                c_DBFilename = uUtility.g_AppDir + "Databases\\TMC.mdb";
                try
                {
                    // The blank template database is copied without overwriting. If a TMC.mdb is
                    // already in the folder, the copy fails, a warning is shown and the existing
                    // file is opened.
                    File.Copy(c_DBFilename, c_GetPath + "\\TMC.mdb", false);
                }
                catch (System.Exception ex)
                {
                    uUtility.ShowExclamMessage(c_DBFilename + " could not be copied to " + c_GetPath + "\\TMC.mdb", "\r\n\n" + ex.Message, "Create Thermal Model Comparison Project", true);
                }

                // If the database cannot be opened, the method returns before p_ProjectExists is
                // set, but the filename and title set above stay in place.
                if (openDataBase(c_GetPath) == false)
                {
                    uUtility.ShowExclamMessage("The database associated with this project could not be opened.", "\r\n\n" + c_GetPath, "Create Thermal Model Comparison Project", true);
                    return;
                }

                // The grids are filled in this order because the group grids query the same
                // tblTestHistory through the connection that was just opened.
                populateTestHistoryDataGrid();
                populateModelGroupDataGrid();
                populateFaultGroupDataGrid();

                // The project is marked as existing only after the database and all three grids
                // load, so a failure above leaves it marked as not open.
                p_ProjectExists = true;

                if (pTmcUi.g_FLoaded)
                {
                    UpdateStatusMessages();
                }
            }
            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
            finally
            {
                Cursor.Current = c_OldCursor;
            }
        }

        #endregion Project: Menu: Create
    }
}
