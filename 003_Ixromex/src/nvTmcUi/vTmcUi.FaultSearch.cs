/*
 * Scores stored fault-group tests against the current limit models and drives the test-history
 * database view of the form. searchFaultGroup reads each test ID from the FaultGroupFill table and
 * loads that test's frames into list_MilFaultGroupU16 through openFaultGroupTestAndAdd. It
 * compares every frame with the matching entries of list_MilHiLimModelU16, list_MilLoLimModelU16
 * and list_MilResultsF32, builds four weighted sums, and turns them into one score per test. The
 * scores are then ordered best first into dgvTestResultsFaultSearch. The database half opens an
 * OLE DB connection to TMC.mdb, fills TestHistoryFill through an adapter, binds it through
 * p_BindingSourceTestHistory and narrows it with filter expressions, with a progress form shown
 * and closed around each step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Text;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuUtility;
using Ixromex.nuGraphics;
using Ixromex.npMessages;
using Ixromex.npException;
using Ixromex.npProgress;
using Ixromex.nuMil;
using Ixromex.nuSeq;
using Ixromex.nuCal;
using Ixromex.npTmcUi;

namespace Ixromex.nvTmcUi {
	internal partial class vTmcUi : Form
    {
        #region search fault group

        /// <summary>
        /// The same MIL buffers are reused for every frame of every test, and the finally block
        /// frees them on every exit path, including cancel and exceptions.
        /// </summary>
        void searchFaultGroup()
        {
            // Every handle starts as M_NULL so that the finally block frees only what was actually
            // allocated, even if an allocation partway down throws.
            MIL_ID mil_FaultClean = MIL.M_NULL;
            MIL_ID mil_temp1 = MIL.M_NULL;
            MIL_ID mil_temp2 = MIL.M_NULL;
            MIL_ID mil_HiLim = MIL.M_NULL;
            MIL_ID mil_LoLim = MIL.M_NULL;
            MIL_ID mil_clean = MIL.M_NULL;
            MIL_ID mil_defect = MIL.M_NULL;
            MIL_ID mil_defectRegion= MIL.M_NULL;
            MIL_ID mil_cleanRegion= MIL.M_NULL;
            MIL_ID mil_mismatch= MIL.M_NULL;
            MIL_ID mil_myStatList= MIL.M_NULL;
            MIL_ID mil_myStatResult= MIL.M_NULL;

            double dblSensitivity=0;
            // One score per FaultGroupFill row, at the same index as strArrayFaultGroupIDs; tests
            // that are skipped keep the default score of 0.
            double[] dblArraySens=null;
            int l_i=0;
            int l_j=0;
            int l_len=0;
            int intIdealArrayIndex=0;
            double dblFG_Pix=0;
            double dblFG_Region=0;
            double dblIdealRegion=0;
            double dblIdealPixel=0;
            // Marks the rows already placed during the best-first ordering, so each row appears in
            // the grid exactly once.
            bool[] bArrayUsed=null;
            string fileName="";
            double CurrentVal = 0.0;
            MIL_INT iNumDefectPixels = 0;
            //declared here because it might be initialized a length that is not [l_j]
            string[] strArrayFaultGroupIDs = null;			
            try
            {
                // With zero rows the search loop does nothing and the grid is later sized to zero
                // rows.
                l_len = p_DataSet.Tables["FaultGroupFill"].Rows.Count;
                //build list of tests we are going to search & array to store id.
                strArrayFaultGroupIDs = new string[l_len];
                dblArraySens=new double[l_len];
                bArrayUsed=new bool[l_len];

                //This is just to close it automatically if there is an extreme failure
                pProgress.ShowformInvoke("Searching Fault Group",true,false,0,l_len,0);
                //Clean images allocation - 32f
                MIL.MbufAlloc2d(uMil.g_milSystem,
                    uCal.g_ImageSizeX,
                    uCal.g_ImageSizeY,
                    1207959584,
                    20L,
                    ref mil_FaultClean);
                // All working images share the calibrated size uCal.g_ImageSizeX by
                // uCal.g_ImageSizeY and use the same type argument as mil_FaultClean, so MimArith
                // can combine them pixel for pixel.
                MIL.MbufAlloc2d(uMil.g_milSystem,
                    uCal.g_ImageSizeX,
                    uCal.g_ImageSizeY,
                    1207959584,
                    20L,
                    ref mil_temp1);
                MIL.MbufAlloc2d(uMil.g_milSystem,
                    uCal.g_ImageSizeX,
                    uCal.g_ImageSizeY,
                    1207959584,
                    20L,
                    ref mil_temp2);

                MIL.MbufAlloc2d(uMil.g_milSystem,
                    uCal.g_ImageSizeX,
                    uCal.g_ImageSizeY,
                    1207959584,
                    20L,
                    ref mil_HiLim);
                MIL.MbufAlloc2d(uMil.g_milSystem,
                    uCal.g_ImageSizeX,
                    uCal.g_ImageSizeY,
                    1207959584,
                    20L,
                    ref mil_LoLim);

                // The two mask buffers use a different type value from the working images; values
                // copied into them are converted to that type.
                MIL.MbufAlloc2d(uMil.g_milSystem,
                    uCal.g_ImageSizeX,
                    uCal.g_ImageSizeY,
                    134217736,
                    20L,
                    ref mil_clean);
                MIL.MbufAlloc2d(uMil.g_milSystem,
                    uCal.g_ImageSizeX,
                    uCal.g_ImageSizeY,
                    134217736,
                    20L,
                    ref mil_defect);

                // The mismatch buffer and the two masked-mismatch buffers use a third type value;
                // they receive the products formed further down.
                MIL.MbufAlloc2d(uMil.g_milSystem,
                    uCal.g_ImageSizeX,
                    uCal.g_ImageSizeY,
                    16,
                    20L,
                    ref mil_cleanRegion);
                MIL.MbufAlloc2d(uMil.g_milSystem,
                    uCal.g_ImageSizeX,
                    uCal.g_ImageSizeY,
                    16,
                    20L,
                    ref mil_defectRegion);
                MIL.MbufAlloc2d(uMil.g_milSystem,
                    uCal.g_ImageSizeX,
                    uCal.g_ImageSizeY,
                    16,
                    20L,
                    ref mil_mismatch);

                //for stat function
                MIL.MimAlloc(uMil.g_milSystem,16L,MIL.M_DEFAULT,ref mil_myStatList);
                // The statistics context is configured once here and reused for all four
                // measurements on every frame.
                MIL.MimControl(mil_myStatList,2509L,MIL.M_ENABLE);
                MIL.MimControl(mil_myStatList,1009L,MIL.M_ENABLE);

                // Only one result buffer exists, so each MimGetResult pair must follow its own
                // MimStatCalculate before the next calculation overwrites it.
                MIL.MimAllocResult(uMil.g_milSystem,MIL.M_DEFAULT,281474976710656L,ref mil_myStatResult);

                //Go through all images in fault-group array build "regions" to be compared
                //against an upper and lower limit image
                for (l_i=0;l_i<l_len;l_i++)
                {
                    //Store File ID along with sensitivity value to make our final list.
                    strArrayFaultGroupIDs[l_i]=p_DataSet.Tables["FaultGroupFill"].Rows[l_i]["ID"].ToString();
                    // The ID is stored before the file is opened, so a test whose file is missing
                    // or empty is still listed in the grid, with a score of 0.
                    fileName=p_ProjectFileDir+
                        "\\Test History\\"+strArrayFaultGroupIDs[l_i]+".oseq";

                    // Opening a test first frees the previous test's frames, so only one test's
                    // images are held at a time.
                    if (!openFaultGroupTestAndAdd(fileName,false))
                        continue;

                    pProgress.SetMessageInvoke(strArrayFaultGroupIDs[l_i]);
                    // Progress counts from 1, so it reaches l_len on the last test; skipped tests
                    // do not advance it.
                    pProgress.SetValueInvoke(l_i+1);
                    pProgress.SetMessageInvoke("searching fault group test #"+l_i.ToString());
                    // Pumps the message loop so a cancel click on the progress form can set
                    // g_OperationWasCanceled before the next check.
                    Application.DoEvents();

                    //handles if cancel was hit on progress bar
                    if (pProgress.g_OperationWasCanceled)
                    {
                        // The flag is reset so the next operation does not start out cancelled;
                        // returning here leaves the grid untouched, and the finally block still
                        // runs.
                        pProgress.g_OperationWasCanceled=false;
                        return;
                    }
                    //clear for each image(pass)
                    dblFG_Pix=0;
                    // The four sums are per test and are combined into that test's score after its
                    // frame loop.
                    dblFG_Region=0;
                    dblIdealRegion=0;
                    dblIdealPixel=0;

                    //foreach set of Model images(unspecified Length of)
                    for (l_j=0;l_j<=list_MilFaultGroupU16.Count-1;l_j++)
                    {

                        //subtract out the clean data from each fault group image
                        MIL.MbufCopy(list_MilFaultGroupU16[l_j],mil_FaultClean);
                        // Frame 0 of the test is the reference subtracted from every frame, so at
                        // l_j = 0 the difference is all zero; the saturating subtraction keeps the
                        // result inside the type's range.
                        MIL.MimArith(mil_FaultClean,list_MilFaultGroupU16[0],mil_temp1,(int)(MIL.M_SUB+MIL.M_SATURATION));
                        // After combining with uCal.g_16Bit0, the two clamps keep the result
                        // inside 0..65535; for example, 70000 becomes 65535 and -5 becomes 0.
                        MIL.MimArith(mil_temp1,uCal.g_16Bit0,mil_temp1,1073782784L);
                        MIL.MimArith(mil_temp1,0,mil_temp1,MIL.M_MAX_CONST);
                        MIL.MimArith(mil_temp1,65535,mil_temp1,MIL.M_MIN_CONST);

                        //compare cleaned fault group to upper and lower limit
                        MIL.MimArith(mil_temp1,list_MilHiLimModelU16[l_j],mil_HiLim,(int)(MIL.M_SUB+MIL.M_SATURATION));
                        // Keeps only the amount above the high limit; for example, a pixel at 120
                        // with a high limit of 100 gives 20, and a pixel at 80 gives 0.
                        MIL.MimArith(mil_HiLim,0,mil_HiLim,MIL.M_MAX_CONST);

                        MIL.MimArith(mil_temp1,list_MilLoLimModelU16[l_j],mil_LoLim,(int)(MIL.M_SUB+MIL.M_SATURATION));
                        // Keeps only the amount below the low limit, as a negative value; with a
                        // low limit of 90, a pixel at 80 gives -10 and a pixel at 120 gives 0.
                        MIL.MimArith(mil_LoLim,0,mil_LoLim,MIL.M_MIN_CONST);

                        //compare again zero - ignore negatives
                        MIL.MimArith(mil_HiLim,mil_LoLim,mil_temp1,MIL.M_ADD+MIL.M_SATURATION);
                        MIL.MimArith(mil_temp1,uCal.g_16Bit0,mil_temp1,1073782784L);
                        MIL.MimArith(mil_temp1,0,mil_temp1,MIL.M_MAX_CONST);
                        MIL.MimArith(mil_temp1,65535,mil_temp1,MIL.M_MIN_CONST);

                        //Convert from file fault group image to 32F
                        MIL.MbufCopy(list_MilResultsF32[l_j],mil_temp2);
                        MIL.MimArith(mil_temp2,uCal.g_16Bit0,mil_temp2,1073782785L);
                        MIL.MimArith(mil_temp1,uCal.g_16Bit0,mil_temp1,1073782785L);

                        // Both images are clamped to -1..1, so any large exceedance saturates; for
                        // example, 20 becomes 1, -10 becomes -1 and 0.4 is unchanged.
                        MIL.MimArith(mil_temp2,-1,mil_temp2,MIL.M_MAX_CONST);
                        MIL.MimArith(mil_temp2,1,mil_temp2,MIL.M_MIN_CONST);

                        MIL.MimArith(mil_temp1,-1,mil_temp1,MIL.M_MAX_CONST);
                        MIL.MimArith(mil_temp1,1,mil_temp1,MIL.M_MIN_CONST);

                        //change all values to 1 in "clean" mask
                        MIL.MbufCopy(mil_temp1,mil_clean);
                        MIL.MimArith(mil_clean,MIL.M_NULL,mil_clean,12L);

                        //change all values to 1 in "defect"
                        MIL.MbufCopy(mil_temp2,mil_defect);
                        MIL.MimArith(mil_defect,MIL.M_NULL,mil_defect,12L);

                        // The stored result and the live exceedance are combined into a mismatch
                        // image, which is then capped at 1 so that it can act as a weight when
                        // multiplied by the masks.
                        MIL.MimArith(mil_temp2,mil_temp1,mil_mismatch,8209L);
                        MIL.MimArith(mil_mismatch,1,mil_mismatch,MIL.M_MIN_CONST);

                        //4.)convert both images into regions
                        if(uGraphics.g_NumRegions>0)
                            MIL.MbufSetRegion(mil_clean, uGraphics.g_AllRegionsMaskU1, MIL.M_DEFAULT, 1415L, MIL.M_DEFAULT);
                        else
                            MIL.MbufSetRegion(mil_clean,MIL.M_NULL,MIL.M_DEFAULT,3L,MIL.M_DEFAULT);

                        // The region set just above limits this statistic to
                        // uGraphics.g_AllRegionsMaskU1 when any regions are defined; otherwise the
                        // whole buffer is measured under a different region setting.
                        MIL.MimStatCalculate(mil_myStatList,mil_clean,mil_myStatResult,MIL.M_DEFAULT);

                        MIL.MimGetResult(mil_myStatResult,343597386189L,ref CurrentVal);
                        MIL.MimGetResult(mil_myStatResult,549755814897L,ref iNumDefectPixels);

                        // Each statistic contributes the product of its value and its pixel count;
                        // for example, 0.5 over 200 pixels adds 100, and a count of zero adds
                        // nothing.
                        if (iNumDefectPixels>0) dblFG_Region+=CurrentVal*iNumDefectPixels;

                        //store current defect-pixel value, # of pixels defects is spread on[defect region] 
                        if(uGraphics.g_NumRegions>0)
                            MIL.MbufSetRegion(mil_defect, uGraphics.g_AllRegionsMaskU1,MIL.M_DEFAULT,1415L, MIL.M_DEFAULT);
                        else
                            MIL.MbufSetRegion(mil_defect,MIL.M_NULL,MIL.M_DEFAULT,3L,MIL.M_DEFAULT);

                        MIL.MimStatCalculate(mil_myStatList,mil_defect,mil_myStatResult,MIL.M_DEFAULT);

                        MIL.MimGetResult(mil_myStatResult,343597386189L,ref CurrentVal);
                        MIL.MimGetResult(mil_myStatResult,549755814897L,ref iNumDefectPixels);

                        // The same measurement on the mask built from the stored result feeds
                        // dblFG_Pix, the denominator of the pixel ratio.
                        if (iNumDefectPixels>0) dblFG_Pix+=CurrentVal*iNumDefectPixels;

                        //defect-pixels inside the clean region
                        MIL.MimArith(mil_mismatch,mil_clean,mil_cleanRegion,MIL.M_MULT+MIL.M_SATURATION);
                        if(uGraphics.g_NumRegions>0)
                            MIL.MbufSetRegion(mil_cleanRegion, uGraphics.g_AllRegionsMaskU1,MIL.M_DEFAULT,1415L, MIL.M_DEFAULT);
                        else
                            MIL.MbufSetRegion(mil_cleanRegion,MIL.M_NULL,MIL.M_DEFAULT,3L,MIL.M_DEFAULT);

                        MIL.MimStatCalculate(mil_myStatList,mil_cleanRegion,mil_myStatResult,MIL.M_DEFAULT);

                        MIL.MimGetResult(mil_myStatResult,343597386189L,ref CurrentVal);
                        MIL.MimGetResult(mil_myStatResult,549755814897L,ref iNumDefectPixels);

                        if (iNumDefectPixels>0) dblIdealRegion+=CurrentVal*iNumDefectPixels;

                        //defect-pixels inside the defect region
                        MIL.MimArith(mil_mismatch,mil_defect,mil_defectRegion,MIL.M_MULT+MIL.M_SATURATION);
                        if(uGraphics.g_NumRegions>0)
                            MIL.MbufSetRegion(mil_defectRegion, uGraphics.g_AllRegionsMaskU1,MIL.M_DEFAULT,1415L, MIL.M_DEFAULT);
                        else
                            MIL.MbufSetRegion(mil_defectRegion,MIL.M_NULL,MIL.M_DEFAULT,3L,MIL.M_DEFAULT);

                        MIL.MimStatCalculate(mil_myStatList,mil_defectRegion,mil_myStatResult,MIL.M_DEFAULT);
                        MIL.MimGetResult(mil_myStatResult,343597386189L,ref CurrentVal);
                        MIL.MimGetResult(mil_myStatResult,549755814897L,ref iNumDefectPixels);

                        // After the frame loop each pair becomes 1 - ideal/total; for example,
                        // totals of 200 and 50 give 0.75, and a zero total gives 0. The test's
                        // score is the product of the two ratios, so 0.75 and 0.6 give 0.45.
                        if (iNumDefectPixels>0) dblIdealPixel+=CurrentVal*iNumDefectPixels;

                    }


                    //Lack of Fault Information should be identified first!
                    //1.) lack of fault - this is the most important - ideal_region should be 0
                    if (dblFG_Region>0)
                        dblIdealRegion=1-(dblIdealRegion/dblFG_Region);
                    else
                        dblIdealRegion=0;

                    //2.) have a lot of hot clumping spread around - ideal_pixel should = 0
                    //   work into this after region search is satisfactory
                    if (dblFG_Pix>0)
                        dblIdealPixel=1-(dblIdealPixel/dblFG_Pix);
                    else
                        dblIdealPixel=0;

                    //3.) dblSensitivity = multiplication of [lack of info],[too much data], and [pass{dark}]
                    dblArraySens[l_i]=(dblIdealRegion)*(dblIdealPixel);


                }//for (l_i=0;l_i<l_len;l_i++)

                // SetTmcSequence is called with uSeq.g_ImageIndex only when the form is loaded;
                // when it is not, the method returns on the next line without filling the grid,
                // though the finally block still frees the buffers.
                if (npTmcUi.pTmcUi.g_FLoaded)
                    SetTmcSequence(uSeq.g_ImageIndex);

                if (!npTmcUi.pTmcUi.g_FLoaded) return;

                //clear previous set of results
                dgvTestResultsFaultSearch.ClearSelection();
                // One grid row per FaultGroupFill row, including tests that were skipped.
                dgvTestResultsFaultSearch.RowCount = l_len;
                //Layout user experience.  Sort ALL results from best to worst
                for (l_j=0;l_j<l_len;l_j++)
                {
                    // Selection sort: each pass takes the highest score not yet used. The start
                    // value of -1 lets a score of 0 still be picked, and the strict > sends ties
                    // to the lower index, so scores [0.2, 0.7, 0.7] come out in the order 1, 2, 0.
                    dblSensitivity=-1;
                    for (l_i=0;l_i<l_len;l_i++)
                    {
                        if (!bArrayUsed[l_i])   
                        {
                            if (dblArraySens[l_i]> dblSensitivity)
                            {
                                dblSensitivity=dblArraySens[l_i];
                                intIdealArrayIndex=l_i;
                            }
                        }
                    }//for (int l_i=0;l_i<l_len;l_i++)

                    // Marking the chosen row keeps the next pass from picking it again.
                    bArrayUsed[intIdealArrayIndex]=true;

                    dgvTestResultsFaultSearch.Rows[l_j].Cells[0].Value=strArrayFaultGroupIDs[intIdealArrayIndex];
                    // The score is shown as a percent with one decimal; for example, 0.4567
                    // becomes "45.7%".
                    dgvTestResultsFaultSearch.Rows[l_j].Cells[1].Value=string.Format("{0:0.0}",dblArraySens[intIdealArrayIndex]*100)+"%";
                    // Date and notes are looked up by test ID, not taken from FaultGroupFill.
                    dgvTestResultsFaultSearch.Rows[l_j].Cells[2].Value=this.getTestDate(strArrayFaultGroupIDs[intIdealArrayIndex],false);
                    dgvTestResultsFaultSearch.Rows[l_j].Cells[3].Value=this.getTestNotes(strArrayFaultGroupIDs[intIdealArrayIndex],false);

                }//for (int l_j=0;l_j<l_len;l_j++)

                //Setting Select Row 1
                if (l_len>0)
                {
                    // Row 0 holds the best score after the sort, so it is selected and scrolled
                    // into view.
                    dgvTestResultsFaultSearch.Rows[0].Selected = true;
                    dgvTestResultsFaultSearch.FirstDisplayedScrollingRowIndex=0;
                }

                //Adjust grid view by fixing headers
                dgvTestResultsFaultSearch.AutoResizeColumns();
                dgvTestResultsFaultSearch.AutoResizeRows();

                //Pop up scrollers
                DataGridViewScrollbarsBugFix(dgvTestResultsFaultSearch);

            }//try
            catch (Exception e)
            {
                // Errors are reported through pException, and the search then stops; the finally
                // block still closes the progress form and frees every allocated buffer.
                pException.ProcessException(e,true);
            }
            finally
            {
                pProgress.CloseformInvoke();
                // The M_NULL checks skip buffers whose allocation never ran because an earlier
                // step threw.
                if (mil_FaultClean!=MIL.M_NULL)
                    MIL.MbufFree(mil_FaultClean);
                if (mil_HiLim!=MIL.M_NULL)
                    MIL.MbufFree(mil_HiLim);
                if (mil_LoLim!=MIL.M_NULL)
                    MIL.MbufFree(mil_LoLim);
                if (mil_clean!=MIL.M_NULL)
                    MIL.MbufFree(mil_clean);
                if (mil_defect!=MIL.M_NULL)
                    MIL.MbufFree(mil_defect);
                if (mil_temp1!=MIL.M_NULL)
                    MIL.MbufFree(mil_temp1);
                if (mil_temp2!=MIL.M_NULL)
                    MIL.MbufFree(mil_temp2);
                if (mil_cleanRegion!=MIL.M_NULL)
                    MIL.MbufFree(mil_cleanRegion);
                if (mil_defectRegion!=MIL.M_NULL)
                    MIL.MbufFree(mil_defectRegion);
                if (mil_mismatch!=MIL.M_NULL)
                    MIL.MbufFree(mil_mismatch);
                // The result buffer and the statistics context came from MimAllocResult and
                // MimAlloc, so they are released with MimFree rather than MbufFree.
                if (mil_myStatResult!=MIL.M_NULL)
                    MIL.MimFree(mil_myStatResult);
                if (mil_myStatList!=MIL.M_NULL)
                    MIL.MimFree(mil_myStatList);
            }//finally
        }//searchFaultGroup


        /// <summary>
        /// Frees every frame of the loaded fault-group test and leaves the list empty, ready for
        /// the next sequence to be opened into it.
        /// </summary>
        void clearFaultGroupList()
        {
            //only have support for models that are unsigned 16bit
            int l_i=0;
            try
            {
                //clear current fault group image
                for (l_i=0;l_i<list_MilFaultGroupU16.Count;l_i++)
                {
                    if (list_MilFaultGroupU16[l_i]!=MIL.M_NULL)
                    {
                        MIL.MbufFree(list_MilFaultGroupU16[l_i]);
                        // Each slot is set to M_NULL right after it is freed, so if a later free
                        // throws, a repeat call does not free the same handle twice.
                        list_MilFaultGroupU16[l_i]=MIL.M_NULL;
                    }
                }
                list_MilFaultGroupU16.Clear();
            }
            catch(Exception e)
            {
                pException.ProcessException(e,true);
            }
		}//clearFaultGroupList

        /// <summary>
        /// Returns true only when the file exists and the sequence yields at least one frame; any
        /// failure returns false, which makes searchFaultGroup skip that test.
        /// </summary>
        private bool openFaultGroupTestAndAdd(string filename_,bool showCancel_)
        {
            try
            {
                // Clearing runs before the existence check, so on every failure path the frame
                // list is left empty.
                clearFaultGroupList();
                // check exist
                if (!System.IO.File.Exists(filename_))
                {
                    pMessages.AddMessageInvoke("The fault group test file: "+filename_+ 
                        " could not be opened because it does not exist.");
                    return false;
                }

                // p_FaultGroupID is set from the file name before the sequence is read; for
                // example, "...\Test History\T42.oseq" gives "T42".
                p_FaultGroupID=System.IO.Path.GetFileNameWithoutExtension(
                    System.IO.Path.GetFileName(filename_));

                uSeq.OpenSeq(filename_,ref list_MilFaultGroupU16,false,false,false,false);

                if (list_MilFaultGroupU16.Count==0)
                {
                    pMessages.AddMessageInvoke("No images exist in the fault group test file: "+filename_+".");
                    return false;
                }

                return true;
            }
            catch(Exception e)
            {
                // Exceptions are reported and turned into a false result, so one bad file does not
                // end the whole search.
                pException.ProcessException(e,true);
                return false;
            }
		}//openFaultGroupTestAndAdd
		#endregion search fault group

		#region DataBase Functions

        /// <summary>
        /// Builds the connection string from the provider and directory_ plus "\TMC.mdb", then
        /// opens the connection; it returns true on success, or whenever no exception was thrown.
        /// </summary>
        private bool openDataBase(string directory_)
        {
            try 
            {
                pProgress.ShowformInvoke("Opening Thermal Model Comparison Database...",
                    false,false,0,2,1);
                
                p_DataProvider  = "PROVIDER=Microsoft.ACE.OLEDB.12.0;"; //access2007
                p_DataSource    = "Data Source = "+ directory_ + @"\TMC.mdb";

                // A connection must be closed before its ConnectionString can be changed, so an
                // open or broken connection goes through closeDatabase first.
                if((p_DataConnection.State == ConnectionState.Open) || (p_DataConnection.State == ConnectionState.Broken))
                    closeDatabase();

                p_DataConnection.ConnectionString  = p_DataProvider + p_DataSource;

                // Open is called only from the Closed state; any other state returns true without
                // opening.
                if((p_DataConnection.State == ConnectionState.Closed))
                    p_DataConnection.Open();
                return true;
            }
            catch (Exception e)
            {
                pException.ProcessException(e,true);
                return false;
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }

		private void closeDatabase()
		{
            try
            {
                pProgress.ShowformInvoke("Closing Thermal Model Comparison Database",false,false,0,2,1);
                // Only an Open connection is closed; any other state leaves the connection as it
                // is.
                if(p_DataConnection.State.Equals(System.Data.ConnectionState.Open))
                    p_DataConnection.Close();
            }
            catch (Exception e)
            {
                pException.ProcessException(e,true);
            }
            finally
            {
                pProgress.CloseformInvoke();
            }
        }			

		private void disposeOfAllAdapters()
		{
            try
            {
                // Each adapter is disposed only if it was created; the fields keep their
                // references afterward.
                if (p_AdapterTestHistory!=null)
                    p_AdapterTestHistory.Dispose();

                if (p_AdapterModelGroup!=null)
                    p_AdapterModelGroup.Dispose();

                if (p_AdapterFaultGroup!=null)
                    p_AdapterFaultGroup.Dispose();
            }
            catch (Exception e)
            {
                pException.ProcessException(e,true);
            }
        }

        #region populateDataGridView
        /// <summary>
        /// Assumes at least three columns, in the SELECT order ID, TestDate, Notes; the third
        /// column fills the remaining width.
        /// </summary>
        private void setupDataGridColumnsAndRows(DataGridView dgv_)
        {
            try
            {
                dgv_.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv_.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgv_.Columns[1].DefaultCellStyle.Format = "G";
                dgv_.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                dgv_.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgv_.AutoResizeColumns();
                dgv_.AutoResizeRows();
            }
            catch (Exception e)
            {
                pException.ProcessException(e,true);
            }
        }

		private void populateTestHistoryDataGrid()
		{
            try
            {
                pProgress.ShowformInvoke("Polulating Test Data",false,false,0,2,1);

                string strSQL   = "SELECT tblTestHistory.ID, tblTestHistory.TestDate, "+
                    "tblTestHistory.Notes, "+
                    "tblTestHistory.ModelGroup, "+
                    "tblTestHistory.FaultGroup "+
                    "FROM tblTestHistory";

                // Any previous adapter is disposed before a new one is built for the same query.
                if(p_AdapterTestHistory !=null)
                    p_AdapterTestHistory.Dispose();

                p_AdapterTestHistory = new OleDbDataAdapter(strSQL,p_DataConnection);
                // AddWithKey brings the table's primary-key schema into TestHistoryFill along with
                // the data.
                p_AdapterTestHistory.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                // Emptying the table before Fill means rows deleted from the database also
                // disappear, instead of old rows remaining beside the refreshed ones.
                if (p_DataSet.Tables.Contains("TestHistoryFill"))
                {
                    // The flag is raised around each table change so selection-change handlers can
                    // tell these changes came from code.
                    p_dgvSelectionChangedByCode = true;
                    p_DataSet.Tables["TestHistoryFill"].Clear();
                    p_dgvSelectionChangedByCode = false;
                }

                p_dgvSelectionChangedByCode = true;
                p_AdapterTestHistory.Fill(p_DataSet,"TestHistoryFill");
                p_dgvSelectionChangedByCode = false;

                //create BindingSource that encapsulates a data source.
                p_BindingSourceTestHistory.DataSource= p_DataSet.Tables["TestHistoryFill"];

                //Link dataTable in the dataset to grid control.
                if (pTmcUi.g_FLoaded)
                {
                    // Grid binding, sorting and the count label run only when the form is loaded;
                    // the table and binding source are filled either way.
                    dgvTestHistory.DataSource=p_BindingSourceTestHistory;
                    setupDataGridColumnsAndRows(dgvTestHistory);
                    // Column 1 is TestDate, so the newest tests are listed first.
                    dgvTestHistory.Sort(dgvTestHistory.Columns[1],ListSortDirection.Descending);

                    //add scroll-bars
                    DataGridViewScrollbarsBugFix(dgvTestHistory);

                    // The label shows the total number of rows in the table, regardless of any
                    // filter.
                    lblTestHistoryNumTests.Text = p_DataSet.Tables["TestHistoryFill"].Rows.Count.ToString();
                }

            }
            catch (Exception e)
            {
                pException.ProcessException(e,true);
            }
            finally
            {
                pProgress.CloseformInvoke();
                // Resetting the flag here as well covers an exception thrown between setting and
                // clearing it.
                p_dgvSelectionChangedByCode = false;
            }
        }//populateTestHistoryDataGrid
        #endregion populateDataGridView

        /// <summary>
        /// Removes any filter so the grid shows every test-history row; it shows a message instead
        /// when no project is open or no tests exist.
        /// </summary>
        private void showAllTestHistory()
		{
			int l_Count=0;
			try
			{			
                // When the connection is not open, l_Count stays 0, so the user sees "No tests
                // exist" unless the project check fails first.
                if (p_DataConnection.State == ConnectionState.Open)
                    l_Count=p_DataSet.Tables["TestHistoryFill"].Rows.Count;

				if (!p_ProjectExists) 
				{
					uUtility.ShowInfoMessage("A project has not been created or opened.","Show All Tests");
					return;
				}
				if (l_Count==0) 
				{
					uUtility.ShowInfoMessage("No tests exist.","Show All Tests");
					return;
				}		

				pProgress.ShowformInvoke("Displaying All Tests",false,false,0,2,1);

				//no filter
				p_BindingSourceTestHistory.Filter = null;

				// A second check after the filter is cleared catches a binding source that is
				// still empty.
				if (p_BindingSourceTestHistory.Count==0)
				{
					uUtility.ShowInfoMessage("No tests exist.","Display All Tests");
				}

                if (pTmcUi.g_FLoaded)
                {
                    setupDataGridColumnsAndRows(dgvTestHistory);
                }
			}
			catch (Exception e)
			{
				pException.ProcessException(e , true);
			}
			finally
			{
				pProgress.CloseformInvoke();
			}
		}//showAllTestHistory

		/// <summary>
		/// Filters the bound test history to dates from dayFrom_ through dayTo_, counting dayTo_ as
		/// a full day.
		/// </summary>
		private void filterTestHistoryByDate(DateTime dayFrom_, DateTime dayTo_)
		{
			DateTime l_dayNextTo=DateTime.MinValue;
			string l_FormatedDayFrom="";
			string l_FormatedDayNextTo="";

			try
			{
                // The upper bound is midnight after dayTo_, so a test at any time on the last day
                // still matches; a test stamped exactly at that midnight also matches, because the
                // test is <=.
                l_dayNextTo=dayTo_.AddDays(1);
				// Filter expressions read date literals between # signs in month/day/year form, so
				// the invariant culture keeps them independent of the user's locale.
				l_FormatedDayFrom=dayFrom_.ToString("MM/dd/yyyy",CultureInfo.InvariantCulture);
                l_FormatedDayNextTo=l_dayNextTo.ToString("MM/dd/yyyy",CultureInfo.InvariantCulture);

				pProgress.ShowformInvoke("Searching Tests by Date",false,false,0,2,1);

				p_BindingSourceTestHistory.Filter = "TestDate >= #"+l_FormatedDayFrom+"# AND "+
					"TestDate <= #"+l_FormatedDayNextTo+"#";	
				
				if (p_BindingSourceTestHistory.Count==0)
				{
					uUtility.ShowInfoMessage("There were no tests between "+	string.Format(
						"{0:d}",dayFrom_)+" and "+ string.Format("{0:d}",dayTo_)+".",
						"Test Search Results");
				}

                if (pTmcUi.g_FLoaded)
                    setupDataGridColumnsAndRows(dgvTestHistory);
			}
			catch (Exception e)
			{
				pException.ProcessException(e , true);
			}
			finally
			{	
				pProgress.CloseformInvoke();
			}
		}//filterTestHistoryByDate

		private void filterTestHistoryByID(string idText_)
		{
			try
			{
				pProgress.ShowformInvoke("Searching Test History by ID",false,false,0,2,1);

				// The ID is matched as a substring anywhere in the field; the text is escaped so
				// its quotes and wildcards are taken literally.
				p_BindingSourceTestHistory.Filter = "ID LIKE '%"+ escapeLikeFilterValue(idText_)+ "%'";	
				
				if (p_BindingSourceTestHistory.Count==0)
				{
					uUtility.ShowInfoMessage("There were no tests with ID matching \""+
                        idText_ +"\".","Test Search Results");
				}

                if (pTmcUi.g_FLoaded)
				    setupDataGridColumnsAndRows(dgvTestHistory);
			}
			catch (Exception e)
			{
				pException.ProcessException(e , true);
			}
			finally
			{
				pProgress.CloseformInvoke();
			}
		}//filterTestHistoryByID

		private void filterTestHistoryByNotes(string notesText_)
		{
			try
			{
				pProgress.ShowformInvoke("Searching Tests by Notes",false,false,0,2,1);

				// Notes are matched as a substring, escaped the same way as the ID search.
				p_BindingSourceTestHistory.Filter = "Notes LIKE '%"+ escapeLikeFilterValue(notesText_)+ "%'";				
				
				if (p_BindingSourceTestHistory.Count==0)
				{
					uUtility.ShowInfoMessage("There were no tests with notes matching \""+
                        notesText_+"\".","Test Search Results");
				}

                if (pTmcUi.g_FLoaded)
				    setupDataGridColumnsAndRows(dgvTestHistory);
			}
			catch (Exception e)
			{
				pException.ProcessException(e , true);
			}
			finally
			{
				pProgress.CloseformInvoke();
			}
        }//filterTestHistoryByNotes

        //quote and wildcard characters are taken literally in a LIKE filter
        private static string escapeLikeFilterValue(string value_)
        {
            // Null or empty text is returned unchanged, which yields the pattern '%%'.
            if (string.IsNullOrEmpty(value_))
                return value_;
            StringBuilder l_sb = new StringBuilder();
            foreach (char l_c in value_)
            {
                // Wildcard and bracket characters are wrapped in brackets, and single quotes are
                // doubled; for example, "50%" becomes "50[%]" and "a'b" becomes "a''b".
                if (l_c=='*' || l_c=='%' || l_c=='[' || l_c==']')
                    l_sb.Append('[').Append(l_c).Append(']');
                else if (l_c=='\'')
                    l_sb.Append("''");
                else
                    l_sb.Append(l_c);
            }
            return l_sb.ToString();
        }

        /// <summary>
        /// Unbinds the test-history grid only when the form is loaded; the dataset and binding
        /// source are left as they are.
        /// </summary>
        private void clearTestHistoryDataGridDataSource()
        {
            try
            {
                if (pTmcUi.g_FLoaded)
                    dgvTestHistory.DataSource = null;
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        #endregion DataBase Functions
    }
}
