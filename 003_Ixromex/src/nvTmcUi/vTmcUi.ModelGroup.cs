/*
 * Provides the model group handlers of the thermal comparison form: grid buttons and search boxes,
 * plus building the per-frame limit model. Each button handler runs a chain of guard checks first
 * (project open, group rows present, model built, not capturing or playing). The first check that
 * fails shows a message and returns. Comparison handlers find the selected test's image list by ID
 * and pass it to performComparison, then colour the grid row from p_ComparisonPassed.
 * createLargeModel reads every test's frames in list_MilModelGroupU16 and fills the lists
 * list_MilLoLimModelF32 and list_MilHiLimModelF32, which the comparison handlers require to be
 * non-empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.nuMil;
using Ixromex.npProgress;
using Ixromex.nuSeq;

using Matrox.MatroxImagingLibrary;
using Ixromex.npTmcModel;
using Ixromex.nuCal;
using Ixromex.nuImage;
using System.Diagnostics.Contracts;

namespace Ixromex.nvTmcUi
{
    partial class vTmcUi : Form
    {

        //////////
        #region btnModelGroupCompare_Click Event Procedure
        //Event procedure requests and conducts comparison for the model group test.
        //Notice that comparison methods require access to the model and therefore
        //cannot access methods like ConnectCmd, AccessData, etc. which disconnect
        //the connection and change the model.
        //*****************************************************************************
        private void btnModelGroupCompare_Click(object sender, EventArgs e)
        {
            Color userColor = new Color();
            // All the titles share one text; the numbers only tell apart the checks that raise
            // each message.
            const string ERROR1 = "Compare Selected Model Group Test"; //< refers to error1 message box title
            const string ERROR2 = "Compare Selected Model Group Test"; //< refers to error2 message box title
            const string ERROR3 = "Compare Selected Model Group Test"; //< refers to error3 message box title
            const string ERROR5 = "Compare Selected Model Group Test"; //< refers to error5 message box title
            const string ERROR6 = "Compare Selected Model Group Test"; //< refers to error6 message box title
            const string ERROR7 = "Compare Selected Model Group Test"; //< refers to error7 message box title

            // dgv_index is the row's position in the grid, while modelGroup_index is the position
            // of the same test in list_ModelGroupID and list_MilModelGroupU16; the two can differ
            // when the grid is sorted or filtered.
            int dgv_index = 0;
            int modelGroup_index = 0;
            String modelGroupTest_ID = "";
            String modelGroupTest_Notes = "";
            int i = 0;

            try
            {
                // The guards run in a fixed order and the first failure returns before any state
                // is touched, so a missing project is reported ahead of missing tests or a missing
                // model.
                if (p_ProjectExists == false) //project had NOT been created or opened
                {
                    nuUtility.uUtility.ShowInfoMessage("A project has not been created or opened.", ERROR1);
                    return;
                }

                // This counts the loaded image lists, not the dataset rows that the other handlers
                // count.
                if (list_MilModelGroupU16.Count == 0) //model group tests did NOT exist
                {
                    nuUtility.uUtility.ShowInfoMessage("No model group tests exist.", ERROR2);
                    return;
                }

                // Both limit lists are checked because performComparison works against the low and
                // the high model.
                if (list_MilLoLimModelF32.Count == 0) //model had NOT been created
                {
                    nuUtility.uUtility.ShowInfoMessage("A model has not been created.", ERROR3);
                    return;
                }

                if (list_MilHiLimModelF32.Count == 0) //model had NOT been created
                {
                    nuUtility.uUtility.ShowInfoMessage("A model has not been created.", ERROR3);
                    return;
                }

                if (dgvModelGroup.SelectedRows.Count == 0) //model group test had NOT been selected
                {
                    nuUtility.uUtility.ShowInfoMessage("A model group test has not been selected.", ERROR5);
                    return;
                }

                if (nuImage.uImage.g_Capturing == true) //image was capturing
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal model comparison test cannot be performed while capturing images.", ERROR6);
                    return;
                }

                if (nuSeq.uSeq.g_IsPlaying == true) //image sequences was playing
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal model comparison test cannot be performed while playing an image sequence.", ERROR7);
                    return;
                }

                // Only the first selected row is used. Cells 0 and 2 hold the test ID and notes,
                // and a null cell value throws here, which lands in the catch.
                dgv_index = dgvModelGroup.SelectedRows[0].Index;
                modelGroupTest_ID = dgvModelGroup.SelectedRows[0].Cells[0].Value.ToString();
                modelGroupTest_Notes = dgvModelGroup.SelectedRows[0].Cells[2].Value.ToString();
                
                //Get model start index.
                //*************************************************************************
                modelGroup_index = 0;

                // Linear search with no break, so when an ID appears twice the last match wins. If
                // nothing matches, the index stays 0 and the first test's images are compared
                // under the selected ID.
                for (i = 0; i < list_ModelGroupID.Count; i++)
                {
                    if (modelGroupTest_ID == list_ModelGroupID[i])
                    {
                        modelGroup_index = i;
                    }
                }
                //*************************************************************************

                if (requestNeedComparison(e_TestType.modelGroup) == true)
                {
                    // Resets comparison state before each run; performComparison then fills
                    // p_ComparisonPassed for the test given.
                    initializeComparison();

                    bool comparisonCanceled = false;
                    // Passes the test's list of image buffers, one per frame. The cancel flag is
                    // filled by reference but only the compare-all handler acts on it.
                    performComparison(modelGroupTest_ID, list_MilModelGroupU16[modelGroup_index], e_TestType.modelGroup, ref comparisonCanceled);

                    // The pass/fail colour is read from the shared field set by the comparison
                    // just run.
                    if (p_ComparisonPassed == true)
                    {
                        userColor = System.Drawing.Color.LightGreen;
                    }
                    else
                    {
                        userColor = System.Drawing.Color.Tomato;
                    }

                    // SelectionBackColor is set too so the result colour still shows while the row
                    // stays selected; only the ID cell is coloured.
                    dgvModelGroup.Rows[dgv_index].Cells[0].Style.BackColor = userColor;
                    dgvModelGroup.Rows[dgv_index].Cells[0].Style.SelectionBackColor = userColor;

                    lblTestResultsID.Text = modelGroupTest_ID;
                    txtTestResultsNotes.Text = modelGroupTest_Notes;
                    // Switches to the model group tab so the results label and notes just set are
                    // visible.
                    tabTmc.SelectedIndex = ((int)npTmcUi.pTmcUi.E_TmcUiTab.modelGroup);

                    // Status messages are refreshed only once the form has finished loading.
                    if (npTmcUi.pTmcUi.g_FLoaded == true)
                    {
                        UpdateStatusMessages();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region btnModelGroupCompareAll_Click Event Procedure
        //Event procedure requests and conducts comparison for the entire model group.
        //Notice that comparison methods require access to the model and therefore
        //cannot access methods like ConnectCmd, AccessData, etc. which disconnect
        //the connection and change the model.
        //*****************************************************************************
        private void btnModelGroupCompareAll_Click(object sender, EventArgs e)
        {
            bool compareAllModelGroupTest_Canceled = false;
            int dgv_index = 0;
            int modelGroup_index = 0;
            System.Drawing.Color userColor = new Color();
            String modelGroupTest_ID = "";
            String modelGroupTest_Notes = "";
            int dt_row_count = 0;

            try
            {
                // The count comes from the dataset table, not the grid; with a closed connection
                // it stays 0 and the handler reports that no tests exist.
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    dt_row_count = p_DataSet.Tables["ModelGroupFill"].Rows.Count; //row count returns datarow count not datagridview rows
                }

                if (p_ProjectExists == false) //project had NOT been created or opened
                {
                    nuUtility.uUtility.ShowInfoMessage("A project has not been created or opened.", "Compare All Model Group Tests");
                    return;
                }

                if (dt_row_count == 0) //model group test did NOT exist
                {
                    nuUtility.uUtility.ShowInfoMessage("No model group test exist.", "Compare All Model Group Tests");
                    return;
                }

                if (list_MilLoLimModelF32.Count == 0) //model had NOT been created
                {
                    nuUtility.uUtility.ShowInfoMessage("A model has not been created.", "Compare All Model Group Tests");
                    return;
                }

                if (list_MilHiLimModelF32.Count == 0) //model had NOT been created
                {
                    nuUtility.uUtility.ShowInfoMessage("A model has not been created.", "Compare All Model Group Tests");
                    return;
                }

                if (nuImage.uImage.g_Capturing == true) //image was capturing
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal model comparison test cannot be performed while capturing images.", "Compare All Model Group Tests");
                    return;
                }

                if (nuSeq.uSeq.g_IsPlaying == true) //image sequence was playing
                {
                    nuUtility.uUtility.ShowInfoMessage("A thermal model comparison test cannot be performed while playing an image sequence.", "Compare All Model Group Tests");
                    return;
                }

                // One confirmation covers the whole run; every grid row is then compared in
                // display order.
                if (requestNeedComparison(e_TestType.modelGroup) == true)
                {
                    //Perform comparison.
                    //*************************************************************************
                    for (dgv_index = 0; dgv_index < dgvModelGroup.Rows.Count; dgv_index++)
                    {
                        // Rows are read from the grid, so only rows the current filter shows are
                        // compared.
                        modelGroupTest_ID = dgvModelGroup.Rows[dgv_index].Cells[0].Value.ToString();
                        modelGroupTest_Notes = dgvModelGroup.Rows[dgv_index].Cells[2].Value.ToString();

                        //Get model start index.
                        //*************************************************************************
                        for (int i = 0; i <= list_ModelGroupID.Count - 1; i++)
                        {
                            if (modelGroupTest_ID == list_ModelGroupID[i])
                            {
                                modelGroup_index = i;
                            }
                        }
                        //*************************************************************************

                        initializeComparison();
                        
                        // One cancel flag is shared across all rows; once performComparison sets
                        // it, the loop stops.
                        performComparison(modelGroupTest_ID, list_MilModelGroupU16[modelGroup_index], e_TestType.modelGroup, ref compareAllModelGroupTest_Canceled);

                        if (compareAllModelGroupTest_Canceled == true)
                        {
                            // Rows after the cancelled one keep whatever colour they had, and the
                            // results labels keep the last completed test.
                            break;
                        }
                        else
                        {
                            if (p_ComparisonPassed == true)
                            {
                                userColor = System.Drawing.Color.LightGreen;
                            }
                            else
                            {
                                userColor = System.Drawing.Color.Tomato;
                            }


                            dgvModelGroup.Rows[dgv_index].Cells[0].Style.BackColor = userColor;
                            dgvModelGroup.Rows[dgv_index].Cells[0].Style.SelectionBackColor = userColor;

                            // These labels are overwritten on every row, so after a full run they
                            // show the last test in the grid.
                            lblTestResultsID.Text = modelGroupTest_ID;
                            txtTestResultsNotes.Text = modelGroupTest_Notes;
                        }
                    }
                    //*************************************************************************

                    tabTmc.SelectedIndex = ((int)npTmcUi.pTmcUi.E_TmcUiTab.modelGroup);

                    if (npTmcUi.pTmcUi.g_FLoaded == true)
                    {
                        UpdateStatusMessages();
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region btnModelGroupResizeGrid_Click Event Procedure
        //*****************************************************************************
        private void btnModelGroupResizeGrid_Click(object sender, EventArgs e)
        {
            const string ERROR1 = "Resize Model Group Table"; //< refers to error1 message box title
            const string ERROR2 = "Resize Model Group Table"; //< refers to error2 message box title
            const string ERROR3 = "Resize Model Group Table"; //< refers to error3 message box title
            const string ERROR5 = "Resize Model Group Table"; //< refers to error5 message box title

            int modelGroup_rowCount = 0;

            try
            {
                // With the connection closed the count stays 0, which is then reported as no tests
                // existing.
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    modelGroup_rowCount = p_DataSet.Tables["ModelGroupFill"].Rows.Count;
                }

                //Error checking.
                //*************************************************************************
                if (p_ProjectExists == false) //project has NOT been created or opened
                {
                    nuUtility.uUtility.ShowInfoMessage("A project has not been created or opened.", ERROR1);
                    return;
                }

                if (modelGroup_rowCount == 0) //model group did NOT exist
                {
                    nuUtility.uUtility.ShowInfoMessage("No model group test exist.", ERROR2);
                    return;
                }
                
                // The dataset table can hold rows while the binding source shows none, for example
                // after a search filter matches nothing, so both counts are checked.
                if (p_BindingSourceModelGroup.Count == 0)
                {
                    nuUtility.uUtility.ShowInfoMessage("No model group tests exist.", ERROR3);
                    return;
                }

                if (nuSeq.uSeq.g_IsPlaying == true) //image was playing
                {
                    nuUtility.uUtility.ShowInfoMessage("The model group table cannot be resized while playing an image sequence.", ERROR5);
                    return;
                }
                //*************************************************************************

                dgvModelGroup.AutoResizeColumns();
                // Columns and rows are resized to their content only after every guard has passed.
                dgvModelGroup.AutoResizeRows();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region dgvModelGroup_SelectionChanged Event Procedure
        //*****************************************************************************
        private void dgvModelGroup_SelectionChanged(object sender, EventArgs e)
        {
            const string ERROR1 = "Select Model Group Test"; //< refers to error1 message box title
            const string ERROR3 = "Select Model Group Test"; //< refers to error3 message box title

            int modelGroup_rowCount = 0;

            try
            {
                // Selection changes made by code set this flag so that they do not reload the
                // image sequence.
                if (p_dgvSelectionChangedByCode == true)
                {
                    return;
                }
                
                //Error checking.
                //*************************************************************************
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    modelGroup_rowCount = p_DataSet.Tables["ModelGroupFill"].Rows.Count;
                }
                else
                {
                    // With no open connection the handler returns without a message, since
                    // selection events also fire while the grid is being filled or cleared.
                    return;
                }

                if (modelGroup_rowCount == 0) //model group test did NOT exist
                {
                    nuUtility.uUtility.ShowInfoMessage("No model group tests exist.", ERROR1);
                    return;
                }

                if (nuSeq.uSeq.g_IsPlaying == true) //image sequence was playing
                {
                    nuUtility.uUtility.ShowInfoMessage("A model group test cannot be selected while playing an image sequence.", ERROR3);
                    return;
                }
                //*************************************************************************

                if (dgvModelGroup.SelectedRows.Count > 0)
                {
                    // p_PreventSetSequence lets other code change the selection without
                    // SetTmcSequence being called.
                    if (p_PreventSetSequence == false)
                    {
                        // Reloads the sequence for the newly selected test, keeping the current
                        // frame position in nuSeq.uSeq.g_ImageIndex.
                        SetTmcSequence(nuSeq.uSeq.g_ImageIndex);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region btnModelGroupShowAll_Click Event Procedure
        //*****************************************************************************
        private void btnModelGroupShowAll_Click(object sender, EventArgs e)
        {
            const string ERROR1 = "Show All Model Group Tests"; //< refers to error1 message box title
            const string ERROR2 = "Show All Model Group Tests"; //< refers to error2 message box title

            int modelGroup_rowCount = 0;

            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    // The row count is taken before the project check, but the project message is
                    // still the one shown first.
                    modelGroup_rowCount = p_DataSet.Tables["ModelGroupFill"].Rows.Count;
                }

                //Error checking.
                //*************************************************************************
                if (p_ProjectExists == false) //project had NOT been created or opened
                {
                    nuUtility.uUtility.ShowInfoMessage("A project has not been created or opened.", ERROR1);
                    return;
                }

                if (modelGroup_rowCount == 0) //model group test did NOT exist
                {
                    nuUtility.uUtility.ShowInfoMessage("No model group tests exist.", ERROR2);
                    return;
                }
                //*************************************************************************

                showAllModelGroupTests();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region btnModelGroupSearchID_Click Event Procedure
        //*****************************************************************************
        private void btnModelGroupSearchID_Click(object sender, EventArgs e)
        {
            const string ERROR1 = "Search Model Group by ID"; //< refers to error1 message box title
            const string ERROR2 = "Search Model Group by ID"; //< refers to error2 message box title
            const string ERROR3 = "Search Model Group by ID"; //< refers to error3 message box title
            const string ERROR4 = "Search Model Group by ID"; //< refers to error4 message box title

            int modelGroup_rowCount = 0;

            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    modelGroup_rowCount = p_DataSet.Tables["ModelGroupFill"].Rows.Count;
                }

                //Error checking.
                //*************************************************************************
                if (p_ProjectExists == false) //project had NOT been created or opened
                {
                    nuUtility.uUtility.ShowInfoMessage("A project has not been created or opened.", ERROR1);
                    return;
                }

                if (modelGroup_rowCount == 0) //model group test did NOT exist
                {
                    nuUtility.uUtility.ShowInfoMessage("No model group tests exist.", ERROR2);
                    return;
                }

                // An empty search box is rejected before filtering, so filterModelGroupByID never
                // receives empty text.
                if (txtModelGroupSearchIDField.Text == "") //search ID had NOT been typed
                {
                    nuUtility.uUtility.ShowInfoMessage("No search ID has been entered.", ERROR3);
                    return;
                }

                if (nuSeq.uSeq.g_IsPlaying == true) //image sequence was playing
                {
                    nuUtility.uUtility.ShowInfoMessage("The model group cannot be searched while playing an image sequence.", ERROR4);
                    return;
                }
                //*************************************************************************


                filterModelGroupByID(txtModelGroupSearchIDField.Text);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region btnModelGroupSearchNotes_Click Event Procedure
        //*****************************************************************************
        private void btnModelGroupSearchNotes_Click(object sender, EventArgs e)
        {
            const string ERROR1 = "Search Model Group by Notes"; //< refers to error1 message box title
            const string ERROR2 = "Search Model Group by Notes"; //< refers to error2 message box title
            const string ERROR3 = "Search Model Group by Notes"; //< refers to error3 message box title
            const string ERROR4 = "Search Model Group by Notes"; //< refers to error4 message box title

            int modelGroup_rowCount = 0;

            try
            {
                if (p_DataConnection.State == ConnectionState.Open)
                {
                    modelGroup_rowCount = p_DataSet.Tables["ModelGroupFill"].Rows.Count;
                }

                //Error checking.
                //*************************************************************************
                if (p_ProjectExists == false) //project had NOT been created or opened
                {
                    nuUtility.uUtility.ShowInfoMessage("A project has not been created or opened.", ERROR1);
                    return;
                }

                if (modelGroup_rowCount == 0) //model group test did NOT exist
                {
                    nuUtility.uUtility.ShowInfoMessage("No model group tests exist.", ERROR2);
                    return;
                }

                // Same guard order as the ID search; only the field and the filter method differ.
                if (txtModelGroupSearchNotesField.Text == "") //search notes had NOT been typed
                {
                    nuUtility.uUtility.ShowInfoMessage("No search notes have been entered.", ERROR3);
                    return;
                }

                if (nuSeq.uSeq.g_IsPlaying == true) //image sequence was playing
                {
                    nuUtility.uUtility.ShowInfoMessage("The model group cannot be searched while playing an image sequence.", ERROR4);
                    return;
                }
                //*************************************************************************


                filterModelGroupByNotes(txtModelGroupSearchNotesField.Text);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region txtModelGroupSearchIDField_TextChanged Event Procedure
        //*****************************************************************************
        private void txtModelGroupSearchIDField_TextChanged(object sender, EventArgs e)
        {
            const string ERROR1 = "Enter Model Group Search ID"; //< refers to error1 message box title
            const string ERROR2 = "Enter Model Group Search ID"; //< refers to error2 message box title

            int modelGroup_rowCount = 0;

            try
            {
                // Text set by code is ignored, so that clearing the box from code raises no
                // messages.
                if (p_txtTextChangedByCode == true)
                {
                    return;
                }

                //if text has been entered
                if (txtModelGroupSearchIDField.Text != "")
                {
                    // Checks run only for non-empty text. If the clearing below raises TextChanged
                    // again, that call finds the box empty and does nothing.
                    if (p_DataConnection.State == ConnectionState.Open)
                    {
                        modelGroup_rowCount = p_DataSet.Tables["ModelGroupFill"].Rows.Count;
                    }

                    //Error checking.
                    //*************************************************************************
                    if (p_ProjectExists == false) //project had NOT been created or opened
                    {
                        nuUtility.uUtility.ShowInfoMessage("A project has not been created or opened.", ERROR1);
                        // Clears the typed text through the property so that the user cannot enter
                        // a search term with no project open.
                        ItxtModelGroupSearchIDField_Text = "";

                        return;
                    }

                    if (modelGroup_rowCount == 0) //model group test did NOT exist
                    {
                        nuUtility.uUtility.ShowInfoMessage("No model group tests exist.", ERROR2);
                        // No return is needed here because this is the last check.
                        ItxtModelGroupSearchIDField_Text = "";
                    }
                    //*************************************************************************
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region txtModelGroupSearchNotesField_TextChanged Event Procedure
        //*****************************************************************************
        private void txtModelGroupSearchNotesField_TextChanged(object sender, EventArgs e)
        {
            const string ERROR1 = "Enter Model Group Search Notes"; //< refers to error1 message box title
            const string ERROR2 = "Enter Model Group Search Notes"; //< refers to error2 message box title

            int modelGroup_rowCount = 0;

            try
            {
                if (p_txtTextChangedByCode == true)
                {
                    return;
                }

                //if text has been entered
                if (txtModelGroupSearchNotesField.Text != "")
                {
                    if (p_DataConnection.State == ConnectionState.Open)
                    {
                        modelGroup_rowCount = p_DataSet.Tables["ModelGroupFill"].Rows.Count;
                    }

                    //Error checking.
                    //*************************************************************************
                    if (p_ProjectExists == false) //project had NOT been created or opened
                    {
                        nuUtility.uUtility.ShowInfoMessage("A project has not been created or opened.", ERROR1);
                        // Same clearing as the ID box; the property setter is expected to update
                        // the notes box.
                        ItxtModelGroupSearchNotesField_Text = "";

                        return;
                    }

                    if (modelGroup_rowCount == 0) //model group test did NOT exist
                    {
                        nuUtility.uUtility.ShowInfoMessage("No model group tests exist.", ERROR2);
                        ItxtModelGroupSearchNotesField_Text = "";
                    }
                    //*************************************************************************
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region clearModelGroupLists Method
        //*****************************************************************************
        private void clearModelGroupLists()
        {
            int i = 0;
           
            try
            {
                // IDs are cleared with the image lists so the two lists stay aligned index for
                // index.
                list_ModelGroupID.Clear();

                // Each test holds a list of frame buffers. Every non-null buffer is freed and its
                // slot set to M_NULL, so a buffer is freed at most once even if a later step
                // throws.
                foreach (List<MIL_ID> list in list_MilModelGroupU16)
                {
                    for (i = 0; i < list.Count; i++)
                    {
                        if (list[i] != MIL.M_NULL)
                        {
                            MIL.MbufFree(list[i]);
                            list[i] = MIL.M_NULL;
                        }
                    }
                }

                // The outer list is emptied only after all its buffers are released.
                list_MilModelGroupU16.Clear();
                
                if (npTmcUi.pTmcUi.g_FLoaded == true)
                {
                    UpdateStatusMessages();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region createLargeModel Method
        //*****************************************************************************
        private void createLargeModel()
        {
            // Every local MIL buffer starts as M_NULL so the finally block frees only those
            // actually allocated, whether the method ends normally, on cancel or on an exception.
            MIL_ID MilImageU16_Temp = MIL.M_NULL;
            MIL_ID MilImageU16_NonZeroPixelsLoLim = MIL.M_NULL;
            MIL_ID MilImageS32_NonZeroPixelsLoLim = MIL.M_NULL;
            MIL_ID MilImageS32_NonZeroPixelsHiLim = MIL.M_NULL;

            int B = 0;

            MIL_ID MilImageU16_WithoutBkgds = MIL.M_NULL;

            float[,] pixelVals = null;
            int[, ,] imgData;
            double[] doubleArr = null;
            float[] floatArr = null;

            double M = 0;
            double S = 0;

            int model_size = 0;

            int i = 0;
            int j = 0;

            ushort[,] HiLimVals;
            ushort[,] LoLimVals;

            MIL_ID MilModelArrayF32 = MIL.M_NULL;

            MIL_ID MilKernelDimData = MIL.M_NULL;


            int elementCount = 0;

            uint[,] uintArr = null;

            MIL_ID MilStatList = MIL.M_NULL;
            MIL_ID MilStatResultU64 = MIL.M_NULL;

            double d64_StatResult_Min = 0;
            double d64_StatResult_Max = 0;
            try
            {
                // All work buffers match the calibrated image size. The first three are 32-bit
                // float and the last two 16-bit unsigned, whatever their names say.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, 20, ref MilImageU16_Temp);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, 20, ref MilImageU16_WithoutBkgds);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_FLOAT + 32, 20, ref MilImageU16_NonZeroPixelsLoLim);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_UNSIGNED + 16, 20, ref MilImageS32_NonZeroPixelsLoLim);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_UNSIGNED + 16, 20, ref MilImageS32_NonZeroPixelsHiLim);

                pixelVals = new float[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
                HiLimVals = new ushort[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
                LoLimVals = new ushort[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];

                // Set before any work and cleared only on the last line of the try, so a cancel or
                // an exception leaves it true.
                p_ModelCreationProblem = true;

                // Clears the current limits so the buffers appended below start at index 0 and
                // index B matches frame B.
                clearModelLimits();

                // The frame count comes from the first test; every other test must have at least
                // this many frames, or indexing [i][B] throws into the catch. An empty group
                // throws here too.
                model_size = Convert.ToInt32(list_MilModelGroupU16[0].Count);
                // One plane per test of integer pixel values for the current frame index, refilled
                // for every B.
                imgData = new int[list_MilModelGroupU16.Count + 1, nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
                // Holds one value per test for a single pixel and is reused for every pixel.
                doubleArr = new double[list_MilModelGroupU16.Count];
                // Appends one high and one low buffer per frame index, so model_size pairs exist
                // before any limits are written.
                for (B = 0; B <= model_size - 1; B++)
                {
                    addImageToHighAndLowModelLists();
                }

                // The progress maximum is frames × tests, e.g. 10 frames and 3 tests give 30.
                npProgress.pProgress.ShowformInvoke("Creating Model", true, false, 0, model_size * list_MilModelGroupU16.Count, 0);

                // A one-dimensional float buffer, one element per test, into which each pixel's
                // values across tests are loaded for statistics.
                MIL.MbufAlloc1d(nuMil.uMil.g_milSystem, list_MilModelGroupU16.Count, MIL.M_FLOAT + 32, 20, ref MilModelArrayF32);

                floatArr = new float[list_MilModelGroupU16.Count];

                // The outer loop walks frame positions; for each one, all tests are read, then
                // per-pixel limits are computed and stored.
                for (B = 0; B <= model_size - 1; B++) //for each image index
                {

                    npProgress.pProgress.SetMessageInvoke("image # " + B.ToString());

                    for (i = 0; i <= list_MilModelGroupU16.Count - 1; i++)
                    {
                        // Pumping messages lets the progress form's cancel button be handled
                        // during this long loop on the UI thread.
                        Application.DoEvents();

                        // The flag is reset before returning so the next operation does not see a
                        // stale cancel. Returning skips setModelCreationSettings and leaves the
                        // limits partly written.
                        if (npProgress.pProgress.g_OperationWasCanceled == true)
                        {
                            npProgress.pProgress.g_OperationWasCanceled = false;
                            nuUtility.uUtility.ShowInfoMessage("The model was not created.\r\n\nBefore conducting a test, press the Create Model button to create a model.", "Create Model");
                            return;
                        }

                        //Progress meter.
                        //*************************************************************************
                        npProgress.pProgress.SetValueInvoke((B * list_MilModelGroupU16.Count + i));
                        // Position is B × tests + i; with 3 tests, frame 2 of test 1 shows step 7.
                        npProgress.pProgress.SetMessageInvoke("image #" + (B * list_MilModelGroupU16.Count + i).ToString());
                        //*************************************************************************

                        MIL.MbufCopy(list_MilModelGroupU16[i][0], MilImageU16_Temp);

                        // Frame B of test i is combined with that test's first frame (copied into
                        // the temp buffer just above), then three further fixed arithmetic steps
                        // run in place, using the constants g_16Bit0, 0 and 65535.
                        MIL.MbufCopy(list_MilModelGroupU16[i][B], MilImageU16_WithoutBkgds);

                        MIL.MimArith(MilImageU16_WithoutBkgds, MilImageU16_Temp, MilImageU16_NonZeroPixelsLoLim, 8193);
                        
                        MIL.MimArith(MilImageU16_NonZeroPixelsLoLim, nuCal.uCal.g_16Bit0, MilImageU16_NonZeroPixelsLoLim, 1073782784);
                        
                        MIL.MimArith(MilImageU16_NonZeroPixelsLoLim, 0, MilImageU16_NonZeroPixelsLoLim, 67141632);
                        
                        MIL.MimArith(MilImageU16_NonZeroPixelsLoLim, 65535, MilImageU16_NonZeroPixelsLoLim, 33587200);

                        // Reads the processed frame into a [Y, X] float array, the same row-major
                        // layout that imgData uses.
                        MIL.MbufGet(MilImageU16_NonZeroPixelsLoLim, pixelVals); //put image 2D in This array
                        for (j = 0; j < nuCal.uCal.g_ImageSizeY; j++)
                        {
                            for (int k = 0; k < nuCal.uCal.g_ImageSizeX; k++)
                            {
                                // The cast to int truncates any fraction.
                                imgData[i, j, k] = (int)pixelVals[j, k]; 
                            }
                        }

                        // The first test of the first frame seeds both running buffers; every
                        // later read is combined into them.
                        if (i == 0 && B == 0)
                        {
                            MIL.MbufCopy(MilImageU16_NonZeroPixelsLoLim, MilImageS32_NonZeroPixelsLoLim);
                            MIL.MbufCopy(MilImageU16_NonZeroPixelsLoLim, MilImageS32_NonZeroPixelsHiLim);
                        }
                        else
                        {
                            MIL.MimArith(MilImageS32_NonZeroPixelsLoLim, MilImageU16_NonZeroPixelsLoLim, MilImageS32_NonZeroPixelsLoLim, 67108864);
                            MIL.MimArith(MilImageS32_NonZeroPixelsHiLim, MilImageU16_NonZeroPixelsLoLim, MilImageS32_NonZeroPixelsHiLim, 33554432);
                        }
                    }

                    //Create per-pixel limit images.
                    //*************************************************************************
                    if (MilStatResultU64 != MIL.M_NULL)
                    {
                        // The statistics context and result are freed and re-created for each
                        // frame index, so a value left from the previous B is released first.
                        MIL.MimFree(MilStatResultU64);
                        MilStatResultU64 = MIL.M_NULL;
                    }
                    if (MilStatList != MIL.M_NULL)
                    {
                        MIL.MimFree(MilStatList);
                        MilStatList = MIL.M_NULL;
                    }
                    // Two statistics features are enabled on the context; their results are read
                    // below into the minimum and maximum variables.
                    MIL.MimAlloc(nuMil.uMil.g_milSystem, 16, MIL.M_DEFAULT, ref MilStatList);
                    MIL.MimControl(MilStatList, 2509, MIL.M_ENABLE);
                    MIL.MimControl(MilStatList, 2510, MIL.M_ENABLE);
                    MIL.MimAllocResult(nuMil.uMil.g_milSystem, MIL.M_DEFAULT, 281474976710656, ref MilStatResultU64);

                    // For every pixel, the values of all tests at this frame are collected, and
                    // their lowest and highest become that pixel's low and high limit.
                    for (j = 0; j < nuCal.uCal.g_ImageSizeY; j++)
                    {
                        for (int k = 0; k < nuCal.uCal.g_ImageSizeX; k++)
                        {
                            for (i = 0; i <= list_MilModelGroupU16.Count - 1; i++)
                            {
                                doubleArr[i] = imgData[i, j, k];
                            }

                            // The statistics buffer is float, so each pixel's collected values are
                            // converted before the put. For example, values 120, 130 and 125 give
                            // a low limit of 120 and a high limit of 130.
                            floatArr = Array.ConvertAll(doubleArr, Convert.ToSingle);

                            MIL.MbufPut(MilModelArrayF32, floatArr); //<put float array to milModelArrayF32

                            MIL.MimStatCalculate(MilStatList, MilModelArrayF32, MilStatResultU64, MIL.M_DEFAULT);

                            MIL.MimGetResult(MilStatResultU64, 343597386189, ref d64_StatResult_Min);
                            MIL.MimGetResult(MilStatResultU64, 343597386190, ref d64_StatResult_Max);

                            // S holds the maximum and M the minimum.
                            S = d64_StatResult_Max;
                            M = d64_StatResult_Min;

                            // Convert.ToUInt16 rounds to the nearest integer and throws
                            // OverflowException outside 0–65535; that exception goes to the catch
                            // and leaves p_ModelCreationProblem true.
                            LoLimVals[j, k] = Convert.ToUInt16(M);
                            HiLimVals[j, k] = Convert.ToUInt16(S);

                        }

                        // Cancel is checked once per pixel row rather than per pixel, which keeps
                        // the pixel loop cheap.
                        Application.DoEvents();

                        if (npProgress.pProgress.g_OperationWasCanceled == true)
                        {
                            npProgress.pProgress.g_OperationWasCanceled = false;
                            nuUtility.uUtility.ShowInfoMessage("The model was not created.\r\n\nBefore conducting a test, press the Create Model button to create a model based on the model group and model settings.", "Create Model");
                            return;
                        }
                    }

                    // The ushort arrays are written into the 16-bit buffers appended for frame B,
                    // replacing their whole contents in one put.
                    MIL.MbufPut(list_MilHiLimModelF32[B], HiLimVals); //<Puts user data to specified buffer
                    MIL.MbufPut(list_MilLoLimModelF32[B], LoLimVals); //<Puts user data to specified buffer
                }

                //Spatial image registration tollerance.
                if (npTmcModel.pTmcModel.g_SpatialTolerance > 0)
                {
                    // The kernel side is 2t + 1: a tolerance of 1 gives a 3 × 3 kernel, a
                    // tolerance of 2 a 5 × 5 kernel.
                    elementCount = (2 * npTmcModel.pTmcModel.g_SpatialTolerance + 1); //Create temporary 2D spatial tolerance kernel.

                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, elementCount, elementCount, MIL.M_UNSIGNED + 32, 134217728, ref MilKernelDimData);

                    // Every kernel element is 1, so every neighbour in the square takes part in
                    // the rank filter.
                    uintArr = new uint[elementCount, elementCount];

                    for (i = 0; i < elementCount; i++)
                    {
                        for (j = 0; j < elementCount; j++)
                        {
                            uintArr[i, j] = 1;
                        }
                    }

                    MIL.MbufPut(MilKernelDimData, uintArr);

                    // Filtering is done in place for each frame. Rank 0 takes the neighbourhood
                    // minimum for the low limit, and rank n² − 1 (8 for 3 × 3) takes the maximum
                    // for the high limit. This widens the band so a part shifted by up to t pixels
                    // still falls inside it.
                    for (B = 0; B < model_size; B++)
                    {
                        MIL.MimRank(list_MilLoLimModelF32[B], list_MilLoLimModelF32[B], MilKernelDimData, 0, 512); //<Applies the specified rank filter to the image and places the result into the specified destination image.
                        MIL.MimRank(list_MilHiLimModelF32[B], list_MilHiLimModelF32[B], MilKernelDimData, elementCount * elementCount - 1, 512);
                    }
                }

                // Records the group size and tolerance the model was built with, only after the
                // limits are complete.
                setModelCreationSettings();

                p_ModelCreationProblem = false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // Runs after a cancel return as well; the limit buffers in the two model lists are
                // not freed here because they are the finished model.
                npProgress.pProgress.CloseformInvoke();

                if (MilImageU16_Temp != MIL.M_NULL)
                {
                    MIL.MbufFree(MilImageU16_Temp);
                }

                if (MilImageU16_WithoutBkgds != MIL.M_NULL)
                {
                    MIL.MbufFree(MilImageU16_WithoutBkgds);
                }

                if (MilImageU16_NonZeroPixelsLoLim != MIL.M_NULL)
                {
                    MIL.MbufFree(MilImageU16_NonZeroPixelsLoLim);
                }

                if (MilImageS32_NonZeroPixelsLoLim != MIL.M_NULL)
                {
                    MIL.MbufFree(MilImageS32_NonZeroPixelsLoLim);
                }

                if (MilImageS32_NonZeroPixelsHiLim != MIL.M_NULL)
                {
                    MIL.MbufFree(MilImageS32_NonZeroPixelsHiLim);
                }

                if (MilKernelDimData != MIL.M_NULL)
                {
                    MIL.MbufFree(MilKernelDimData);
                }

                if (MilModelArrayF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(MilModelArrayF32);
                }

                if (MilStatResultU64 != MIL.M_NULL)
                {
                    MIL.MimFree(MilStatResultU64);
                }

                if (MilStatList != MIL.M_NULL)
                {
                    MIL.MimFree(MilStatList);
                }
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region addImageToHighAndLowModelLists Method
        //*****************************************************************************
        private void addImageToHighAndLowModelLists()
        {
            // Allocates one pair of limit buffers at calibrated image size; both are 16-bit
            // unsigned, matching the ushort arrays that createLargeModel writes into them.
            MIL_ID MilImageU16 = MIL.M_NULL;
            MIL_ID MilImageS32 = MIL.M_NULL;

            try
            {
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_UNSIGNED + 16, 20, ref MilImageU16);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, MIL.M_UNSIGNED + 16, 20, ref MilImageS32);

                // The high and low lists are appended together so they keep the same length and
                // index for each frame. If an allocation throws, neither list is extended.
                list_MilHiLimModelF32.Add(MilImageU16);
                list_MilLoLimModelF32.Add(MilImageS32);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////


        //////////
        #region setModelCreationSettings Method
        //*****************************************************************************
        private void setModelCreationSettings()
        {
            try
            {
                // The values are copied from the current model settings so the form keeps the
                // settings used to build this model, even if they are edited later.
                p_ModelGroupSize = npTmcModel.pTmcModel.g_GroupSize;
                p_ModelSpatialTolerance = npTmcModel.pTmcModel.g_SpatialTolerance;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        //*****************************************************************************
        #endregion
        //////////
    }


}
