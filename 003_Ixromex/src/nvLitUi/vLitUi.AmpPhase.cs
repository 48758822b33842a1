/*
 * Builds lock-in thermography amplitude and phase images from per-bin images that
 * createSingleImage writes into the shared buffer pLitUi.g_milSinglePhaseF32. It also turns the
 * raw float lock-in image into the 16-bit display image with a noise figure, fills the sequence
 * list with one 16-bit image per bin, and handles the form's overlay controls. Each
 * createSingleImage call overwrites that shared buffer, so every result needed later is cloned or
 * copied before the next call. CreateAndShowAmpPhase writes pLitUi.g_milRawLockinF32 before
 * calling SmoothAndDisplayRawLockinImage, which reads it. Each method releases its temporary MIL
 * buffers in finally and passes errors to pException.ProcessException.
 */
using System;
using System.Windows.Forms;

using Matrox.MatroxImagingLibrary;

using Ixromex.nuCal;
using Ixromex.nuMil;
using Ixromex.nuImage;
using Ixromex.nuSeq;
using Ixromex.nuDisplay;
using Ixromex.nuUtility;

using Ixromex.npException;
using Ixromex.npMsgBox;
using Ixromex.npLitOverlayPal;
using Ixromex.npLitUi;
using Ixromex.npLitSetup;
using Ixromex.npLitPhase;
using Ixromex.npLitAdvSettings;
using Ixromex.npProgress;

namespace Ixromex.nvLitUi
	{	
	internal partial class vLitUi : System.Windows.Forms.Form
		{	
        public void CreateAndShowAmpPhase(pLitUi.E_CreateAmpPhase imageToCreate_)
            {
            // Saved so the finally block can put back whatever cursor was showing before the wait
            // cursor.
            System.Windows.Forms.Cursor cCursor = null;
            
            int intInThePhase = 0;
            
            // Every buffer starts as M_NULL so that finally frees only those that were allocated;
            // buffers for a branch that did not run (amplitude, phase or noise filter) stay M_NULL
            // and are skipped.
            MIL_ID milF32Phase0 = MIL.M_NULL; 
            MIL_ID milF32Phase90 = MIL.M_NULL; 
            MIL_ID milF32Q = MIL.M_NULL; 
            MIL_ID milF32I = MIL.M_NULL; 
            MIL_ID milF32Sum = MIL.M_NULL;
            MIL_ID milF32Phase = MIL.M_NULL;
            MIL_ID milImageFilterPass = MIL.M_NULL; 
            MIL_ID milImageFilterReject = MIL.M_NULL; 
            MIL_ID milImageFilterPassF32 = MIL.M_NULL; 
            MIL_ID milTemp = MIL.M_NULL;
            
            try
                {
                // Change cursor.
                cCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // get 0 deg image.
                createSingleImage(false, 0);
                // The clone copies the data because the next createSingleImage call reuses
                // g_milSinglePhaseF32 and would overwrite the 0 degree image.
                MIL.MbufClone(pLitUi.g_milSinglePhaseF32, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SOURCE_DATA, ref milF32Phase0);
                                    
                // get 90 deg image.
                intInThePhase = Convert.ToInt32(System.Math.Truncate((double)pLitUi.g_NumBinsInCycle / 4));
                // The quarter-cycle bin is truncated, so with 10 bins 10/4 = 2.5 gives bin 2.
                // Because 10 % 4 != 0, bin 3 is also read below and averaged with bin 2. With 8
                // bins the result is exactly 2 and only bin 2 is used.
                createSingleImage(false, intInThePhase);
                // Cloned for the same reason as the 0 degree image. The average below works in
                // place on this clone.
                MIL.MbufClone(pLitUi.g_milSinglePhaseF32, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SOURCE_DATA, ref milF32Phase90);
                
                // calc Q
                if (pLitUi.g_NumBinsInCycle % 4 != 0)
                    {
                    // get S+ image (third phase after Q).
                    createSingleImage(false, intInThePhase + 1);
                    // milTemp holds bin intInThePhase + 1. It is allocated only when the bin count
                    // is not a multiple of 4.
                    MIL.MbufClone(pLitUi.g_milSinglePhaseF32, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SOURCE_DATA, ref milTemp);
                        
                    // add the 90 and S+ images.
                    MIL.MimArith(milF32Phase90, milTemp, milF32Phase90, 0x2000L);
                    
                    // divide added 90/S+ images by 2.
                    MIL.MimArith(milF32Phase90, 2, milF32Phase90, 0x40008101L);
                    }

                // set for image filtering
                npLitAdvSettings.pLitAdvSettings.DenoiseAndSmoothImage(milF32Phase0);
                // Both inputs are filtered before the amplitude, phase and noise mask are built,
                // so all three use the filtered data.
                npLitAdvSettings.pLitAdvSettings.DenoiseAndSmoothImage(milF32Phase90);

                // amplitude
                if (imageToCreate_ == pLitUi.E_CreateAmpPhase.amplitude || imageToCreate_ == pLitUi.E_CreateAmpPhase.both)
                    {
                    // create temp mil images
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milF32Q);
                    // All amplitude buffers are 32-bit float at the calibrated image size, so they
                    // match the clones they are combined with.
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milF32I);
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milF32Sum);

                    // calc Q and I
                    MIL.MimArith(milF32Phase0, MIL.M_NULL, milF32Q, 0x2020L);
                    // Per the comments here, the pixels are squared, summed and square-rooted. A
                    // pixel of 3 in the 0 degree image and 4 in the 90 degree image gives 9 + 16 =
                    // 25, so the amplitude is 5. The display call that follows passes false for
                    // smoothing because both inputs were already run through DenoiseAndSmoothImage
                    // above.
                    MIL.MimArith(milF32Phase90, MIL.M_NULL, milF32I, 0x2020L);

                    // make I^2 + Q^2.
                    MIL.MimArith(milF32Q, milF32I, milF32Sum, 0x2000L);

                    // sqrt of (I^2 + Q^2), put into float raw lockin.
                    MIL.MimArith(milF32Sum, MIL.M_NULL, pLitUi.g_milRawLockinF32, 0x2103L);
                    
                    // reflect that image is created.
                    pLitUi.g_LockinImageCreated = true;

                    // display amp image using float as source, without smoothing.
                    SmoothAndDisplayRawLockinImage(false);

                    // set display mode back to keep the amp showing after a change in phase settings.
                    pLitUi.g_CurrentImageDisplayed = pLitUi.E_ImageType.amplitude;
                    }

                // phase
                if (imageToCreate_ == pLitUi.E_CreateAmpPhase.phase || imageToCreate_ == pLitUi.E_CreateAmpPhase.both)
                    {
                    // create temp mil images
                    MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milF32Phase);
                    
                    // fill with ones so no Infs or NaNs
                    MIL.MbufClear(milF32Phase, 1);
                     
                    // get phase
                    MIL.MimArith(milF32Phase0, milF32Phase90, milF32Phase, 0x010EL);

                    // optional noise filter
                    if (npLitPhase.pLitPhase.g_NoiseReductionEnable == true && npLitPhase.pLitPhase.g_NoiseThreshold > 0)
                        {
                        // create filter mil images
                        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 1, MIL.M_IMAGE + MIL.M_PROC, ref milImageFilterPass);
                        // All three mask buffers are allocated with depth 1, including the one
                        // named with F32.
                        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 1, MIL.M_IMAGE + MIL.M_PROC, ref milImageFilterReject);
                        MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 1, MIL.M_IMAGE + MIL.M_PROC, ref milImageFilterPassF32);

                        // make binarized images
                        MIL.MimBinarize(milF32Phase0, milImageFilterPass, 81, -npLitPhase.pLitPhase.g_NoiseThreshold, npLitPhase.pLitPhase.g_NoiseThreshold);
                        // Both phase inputs are binarized with the same symmetric bounds,
                        // -g_NoiseThreshold to +g_NoiseThreshold. The mask is built only when the
                        // filter is enabled and the threshold is above zero; a threshold of 0
                        // skips it. The combined mask is then applied in place to milF32Phase.
                        MIL.MimBinarize(milF32Phase90, milImageFilterReject, 81, -npLitPhase.pLitPhase.g_NoiseThreshold, npLitPhase.pLitPhase.g_NoiseThreshold);

                        // make the valid image
                        MIL.MimArith(milImageFilterPass, milImageFilterReject, milImageFilterPassF32, 0x2000L);

                        // apply the valid image to the phase image.
                        MIL.MimArith(milF32Phase, milImageFilterPassF32, milF32Phase, 0x04000000L);
                        } // noise filter

                    // These two fixed operations run on every phase image, whether or not the
                    // noise mask was applied, so both paths get the same post-processing before
                    // the offset and the copy.
                    MIL.MimArith(milF32Phase, MIL.M_NULL, milF32Phase, 0x0023L);
                    MIL.MimArith(milF32Phase, 360, milF32Phase, 0x4000A100L);

                    // optional offset.
                    if (npLitPhase.pLitPhase.g_OffsetEnable == true)
                        {
                        // The offset step works in place on milF32Phase. It takes g_PhaseOffset
                        // and then two more fixed operations with -360 and 0. Each one acts on the
                        // previous result, so the three must stay in this order.
                        MIL.MimArith(milF32Phase, npLitPhase.pLitPhase.g_PhaseOffset, milF32Phase, 0x4000A000L);
                        MIL.MimArith(milF32Phase, -360, milF32Phase, 0x04008000L);
                        MIL.MimArith(milF32Phase, 0, milF32Phase, 0x02008000L);
                        } // offset test


                    // copy to raw phase image
                    MIL.MbufCopy(milF32Phase, npLitPhase.pLitPhase.g_milRawPhaseF32);

                    // reflect that image is created.
                    npLitPhase.pLitPhase.g_PhaseImageCreated = true;

                    // show phase form and create image
                    if (npLitPhase.pLitPhase.g_FLoaded == false)
                        npLitPhase.pLitPhase.Showform(uMain.VUi);
                    
                    // This is a second if rather than an else, so a form that Showform has just
                    // loaded still gets DisplayPhaseImage in the same call. If the form is still
                    // not loaded, the display is skipped.
                    if (npLitPhase.pLitPhase.g_FLoaded == true)
                        npLitPhase.pLitPhase.g_Form.DisplayPhaseImage();
                    } // phase

                }
            catch (Exception exc)
                {
                // Process the error.
                pException.ProcessException(exc, true);
                }

            finally
                {
                // always show original cursor.
                Cursor.Current = cCursor;
                
                // clean up regardless of error; faster than checking for state.
                if (milF32Phase0 != MIL.M_NULL)
                    MIL.MbufFree(milF32Phase0);
                
                if (milF32Phase90 != MIL.M_NULL)
                    MIL.MbufFree(milF32Phase90);
                
                if (milTemp != MIL.M_NULL)
                    MIL.MbufFree(milTemp);

                if (milF32Q != MIL.M_NULL)
                    MIL.MbufFree(milF32Q);

                if (milF32I != MIL.M_NULL)
                    MIL.MbufFree(milF32I);

                if (milF32Sum != MIL.M_NULL)
                    MIL.MbufFree(milF32Sum);

                // Phase and filter buffers stay M_NULL on an amplitude-only call, so these checks
                // skip them.
                if (milF32Phase != MIL.M_NULL)
                    MIL.MbufFree(milF32Phase);

                if (milImageFilterPass != MIL.M_NULL)
                    MIL.MbufFree(milImageFilterPass);

                if (milImageFilterReject != MIL.M_NULL)
                    MIL.MbufFree(milImageFilterReject);

                if (milImageFilterPassF32 != MIL.M_NULL)
                    MIL.MbufFree(milImageFilterPassF32);
                } // finaly
            } // CreateAndShowAmpPhase


        /// <summary>
        /// Turns g_milRawLockinF32 into g_milDispImageU16: it scales for the selected resolution,
        /// adds the sensor zero offset, converts to 16-bit, optionally smooths, measures noise and
        /// refreshes the region stats. smooth_ should be false when the source data was already
        /// smoothed, as CreateAndShowAmpPhase does.
        /// </summary>
        public void SmoothAndDisplayRawLockinImage(bool smooth_)
            {
            // The raw float image is cloned into milF32Display so the scaling below never changes
            // g_milRawLockinF32.
            MIL_ID milF32Display = MIL.M_NULL;
            MIL_ID milU16Image = MIL.M_NULL;
                    
            MIL_ID milStatAllocIn1 = MIL.M_NULL;
            MIL_ID milStatResultIn1 = MIL.M_NULL;
            
            double doubleResult1 = 0;
            
            try
                {
                // alloc mil images.
                MIL.MbufClone(pLitUi.g_milRawLockinF32, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SOURCE_DATA, ref milF32Display);
                // milU16Image is 16-bit, so copying the offset float data into it converts the
                // float values to 16-bit values.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16, MIL.M_IMAGE + MIL.M_PROC, ref milU16Image);

                
                // covert source display image to units of selected resolution.
                switch (npLitSetup.pLitSetup.g_TestResolution)
                    {
                    // Only the microK resolution rescales the data. milliK leaves it unchanged,
                    // and a value that matches neither case also falls through with no scaling.
                    case npLitSetup.pLitSetup.E_TestResolution.microK:
                        MIL.MimArith(milF32Display, 1000, milF32Display, 0x4000A100L);
                        break;
                
                    case npLitSetup.pLitSetup.E_TestResolution.milliK:
                        // do nothing.
                        break;
                    }

                // scale U16 to display image to sensor's offset.
                MIL.MimArith(milF32Display, nuCal.uCal.g_16Bit0, milF32Display, 0x4000A000L);
                
                // float to U16.
                MIL.MbufCopy(milF32Display, milU16Image);
                
                // only smooth immediatly after creating amp image.
                if (smooth_ == true)
                    npLitAdvSettings.pLitAdvSettings.DenoiseAndSmoothImage(milU16Image);
                

                // get image noise
                MIL.MimAlloc(nuMil.uMil.g_milSystem, 16, MIL.M_DEFAULT, ref milStatAllocIn1);
                // Noise is measured on the 16-bit image after any smoothing, so calling with
                // smooth_ true lowers the reported noise.
                MIL.MimControl(milStatAllocIn1, 2510, MIL.M_ENABLE);
                MIL.MimAllocResult(nuMil.uMil.g_milSystem, MIL.M_DEFAULT, 0x1000000000000L, ref milStatResultIn1);

                // get noise       
                MIL.MimStatCalculate(milStatAllocIn1, milU16Image, milStatResultIn1, MIL.M_DEFAULT);
                // doubleResult1 is the statistic used as sigma in the 3-sigma noise figure
                // calculated below.
                MIL.MimGetResult(milStatResultIn1, 0x50000009CEL, ref doubleResult1);

                // calc and display noise with 3 sigma.
                switch (npLitSetup.pLitSetup.g_TestResolution)
                    {
                    case npLitSetup.pLitSetup.E_TestResolution.microK:
                        // Example: doubleResult1 = 50 and g_16BitResolution = 1000 give 3 * 0.05 =
                        // 0.15 for microK. For milliK the same value is multiplied by 1000, giving
                        // 150.
                        pLitUi.g_ImageNoiseMK = 3 * (doubleResult1 / nuCal.uCal.g_16BitResolution);
                        break;
                
                    case npLitSetup.pLitSetup.E_TestResolution.milliK:
                        pLitUi.g_ImageNoiseMK = 3 * (doubleResult1 / nuCal.uCal.g_16BitResolution) * 1000;
                        break;
                    }
            

                // If the resolution matches neither case, g_ImageNoiseMK keeps its previous value.
                // A NaN result leaves the label unchanged, and the label is written only while the
                // form is loaded.
                if (!double.IsNaN(pLitUi.g_ImageNoiseMK) && pLitUi.g_FLoaded == true)
                    lblNoiseReal.Text = string.Format("{0:0.000}",pLitUi.g_ImageNoiseMK);      
            
            
                // copy U16 image to display image.
                MIL.MbufCopy(milU16Image, pLitUi.g_milDispImageU16);

                
                // update stats to have new minmax.
                if (npLitUi.pLitUi.g_FLoaded == true)
                    CalcRegionStats();
                }
            catch (Exception exc)
                {
                // Errors are reported here, and finally still frees whatever buffers were
                // allocated.
                pException.ProcessException(exc, true);
                }

            finally
                {
                // clean up
                if (milF32Display != MIL.M_NULL)
                    MIL.MbufFree(milF32Display);
                
                if (milU16Image != MIL.M_NULL)
                    MIL.MbufFree(milU16Image);
                
                if (milStatResultIn1 != MIL.M_NULL)
                    MIL.MimFree(milStatResultIn1);
                
                // The result buffer is freed before the statistics context it was calculated with.
                if (milStatAllocIn1 != MIL.M_NULL)
                    MIL.MimFree(milStatAllocIn1);
                }  
            } // SmoothAndDisplayRawLockinImage


        /// <summary>
        /// Replaces the sequence list with one 16-bit image per lock-in bin, after asking the
        /// user's consent if a sequence already exists. It shows progress that the user can cancel,
        /// and then sets up the slider, the reference image and the rate label.
        /// </summary>
        private void createCycleSequence()
            {
            int intBinNum = 0;
            double doubleTimeInSec = 0;
            
            MIL_ID milF32 = MIL.M_NULL;
            MIL_ID milU16 = MIL.M_NULL;
            
            try
                {
                // get user permission to create it if old one exists.
                if (nuSeq.uSeq.List_milSeqU16.Count > 0)
                    {
                    // check if user wants to erase present sequence
                    if (pMsgBox.ShowformInvoke("Are you sure you want to replace the current image sequence with the Lock-in Thermography images?", "Clear Sequence", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
                        nuSeq.uSeq.ClearList();
                    else
                        return;
                    }

                // alloc mil image, F32 as that is the source image that will be copied to U16.
                pProgress.ShowformInvoke("Creating Lock-in Thermography Sequence", true, false, 0, npLitUi.pLitUi.g_NumBinsInCycle, 0);    
                // The two working buffers are allocated once and reused for every bin. Only milU16
                // is allocated with M_DISP.
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 32 + MIL.M_FLOAT, MIL.M_IMAGE + MIL.M_PROC, ref milF32);
                MIL.MbufAlloc2d(nuMil.uMil.g_milSystem, nuCal.uCal.g_ImageSizeX, nuCal.uCal.g_ImageSizeY, 16, MIL.M_IMAGE  + MIL.M_DISP + MIL.M_PROC, ref milU16);
                
                // create one image for each bin.
                for (intBinNum = 0; intBinNum <= pLitUi.g_NumBinsInCycle - 1; intBinNum++)
                    {
                    // go get the bin image that needs to be copied.
                    createSingleImage(true, intBinNum);
                             
                    // copy it as display modifies data.                        
                    MIL.MbufCopy(pLitUi.g_milSinglePhaseF32, milF32);
                        
                    // if temp data, scale to scale and zero to sensor's zero.
                    if (npLitSetup.pLitSetup.g_TestResolution == npLitSetup.pLitSetup.E_TestResolution.microK)
                        {
                        // Only the microK case scales and adds the sensor zero g_16Bit0, the same
                        // steps SmoothAndDisplayRawLockinImage uses. Other resolutions are copied
                        // to 16-bit unscaled.
                        MIL.MimArith(milF32, 1000, milF32, 0x4000A100L);
                        MIL.MimArith(milF32, nuCal.uCal.g_16Bit0, milF32, 0x4000A000L);
                        }
                
                    // convert to U16.
                    MIL.MbufCopy(milF32, milU16);   
                
                    // smooth the image if needed.
                    npLitAdvSettings.pLitAdvSettings.DenoiseAndSmoothImage(milU16);
                        
                    // add image to sequence list.
                    nuSeq.uSeq.AddImage(milU16);
            
                    // update the progress form.
                    pProgress.SetValueInvoke(intBinNum + 1);
                    // The message uses the zero-based bin number while the bar uses intBinNum + 1.
                    // The first pass therefore shows value 1 with the text "creating image #0".
                    pProgress.SetMessageInvoke("creating image #" + intBinNum.ToString());
                    // DoEvents lets the progress form handle a Cancel click while this loop holds
                    // the UI thread.
                    System.Windows.Forms.Application.DoEvents();

                    // break loop if operation is canceled.
                    if (npProgress.pProgress.g_OperationWasCanceled == true)
                        {
                        // The flag is cleared so the next operation does not start out canceled.
                        // Returning skips the slider and label setup below, but images already
                        // added stay in the list, and finally still closes the progress form and
                        // frees the buffers.
                        npProgress.pProgress.g_OperationWasCanceled = false;
                        return;
                        }
                    } // intBinNum

                // show image if they were created
                if (nuSeq.uSeq.List_milSeqU16.Count > 0)
                    {
                    // make the slider fit the new list.
                    nuSeq.uSeq.Set_SeqSlider(false, 0);
                
                    // set new ref if temp data.
                    if (npLitSetup.pLitSetup.g_TestResolution == npLitSetup.pLitSetup.E_TestResolution.microK)
                        {
                        // For microK data, subtract mode is turned on and the reference image is
                        // filled with the same g_16Bit0 value that was added to each image above.
                        nuImage.uImage.Set_SubtractMode(nuImage.uImage.E_SubtractMode.on);
                        MIL.MbufClear(nuImage.uImage.g_milRefU16, nuCal.uCal.g_16Bit0);
                        }

                    // update the toolbar label for the number of sec the images took to record.
                    doubleTimeInSec = (npLitUi.pLitUi.g_NumBinsInCycle * npLitUi.pLitUi.g_NumImagesInBinPerCycle) / (double)nuCal.uCal.g_FrameRate;   
                    uMain.VUi.IlblSeqFiletitle_Text = "Lock-in Thermography Images";
                    // Example: 20 bins, 5 images per bin and a frame rate of 100 give 100 / 100 =
                    // 1 s, so the rate is 20 / 1 = "20.0". The bin product is an integer multiply,
                    // and the cast to double keeps the division from truncating.
                    uMain.VUi.IlblSeqRecordRate_Text = "Rate: " + string.Format("{0:0.0}",npLitUi.pLitUi.g_NumBinsInCycle / doubleTimeInSec);
                    nuDisplay.uDisplay.ZoomPanOutFull(false);
                    }
                }
            catch (Exception exc)
                {
                // Process the error.
                pException.ProcessException(exc, true);
                }

            finally
                {
                // close progress form
                pProgress.CloseformInvoke();
                
                // clean up
                if (milF32 != MIL.M_NULL)
                    MIL.MbufFree(milF32);
                
                if(milU16 != MIL.M_NULL)
                    MIL.MbufFree(milU16);
                } // finaly
            } // createCycleSequence


        /// <summary>
        /// Toggles by negating the stored global value rather than reading the checkbox state, so
        /// the stored setting drives the toggle.
        /// </summary>
        private void chkOverlayShow_Click(object sender, System.EventArgs e)
            {
            npLitUi.pLitUi.SetIni_OverlayShow(!npLitUi.pLitUi.g_OverlayShow, true, false);
            } // chkOverlayShow_Click


        /// <summary>
        /// Same negate-and-store toggle, applied to the overlay contrast setting.
        /// </summary>
        private void chkOverlayContrast_Click(object sender, System.EventArgs e)
            {
            npLitUi.pLitUi.SetIni_OverlayContrast(!npLitUi.pLitUi.g_OverlayContrast, true);
            } // chkOverlayContrast_Click


        /// <summary>
        /// Same negate-and-store toggle, applied to the overlay picture setting.
        /// </summary>
        private void chkOverlayPic_Click(object sender, System.EventArgs e)
            {
            npLitUi.pLitUi.SetIni_OverlayPic(!npLitUi.pLitUi.g_OverlayPic, true);
            } // chkOverlayPic_Click


        private void btnOverlayScale_Click(object sender, System.EventArgs e)
            {
            // show the overlay form.
            npLitOverlayPal.pLitOverlayPal.Showform(uMain.VUi);   	
            } // btnOverlayScale_Click


        /// <summary>
        /// Runs the palette form's auto scale with its flag set to true.
        /// </summary>
        private void btnAutoScale_Click(object sender, System.EventArgs e)
            {
            npLitOverlayPal.pLitOverlayPal.AutoScale(true);
            } // btnAutoScale_Click


        /// <summary>
        /// Moves the overlay range trackbar one step per wheel notch, in the direction of the
        /// wheel. Holding Ctrl gives a fine step. The resulting ValueChanged event is what stores
        /// the new value.
        /// </summary>
        private void trbOverlayRange_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
            {
            int intChangeBy = 0;

            try
                {
                // A zero delta returns without marking the event handled.
                if (e.Delta == 0)
                    return;
            
                // Ctrl selects SmallChange; any other modifier state, including none, selects
                // LargeChange.
                if (Control.ModifierKeys == Keys.Control)
                    intChangeBy = trbOverlayRange.SmallChange;
                else
                    intChangeBy = trbOverlayRange.LargeChange;
                        
                if (e.Delta < 0)
                    {
                    // The value moves only if a full step fits. For example, with Minimum 0, Value
                    // 3 and LargeChange 5 nothing happens; the value is not clamped to 0.
                    if (trbOverlayRange.Value >= trbOverlayRange.Minimum + intChangeBy)	
                        trbOverlayRange.Value -= intChangeBy;
                    }
    
                else if (e.Delta > 0)
                    {
                    // The same full-step rule applies at the upper end, against Maximum.
                    if (trbOverlayRange.Value <= trbOverlayRange.Maximum - intChangeBy)	
                        trbOverlayRange.Value += intChangeBy;
                    }

                // mark the mouse wheel message as handled.
                ((HandledMouseEventArgs)e).Handled= true;
                }
            catch (Exception exc)
                {
                // Process the error.
                pException.ProcessException(exc, true);
                }
            } // trbOverlayRange_MouseWheel


        /// <summary>
        /// Stores the trackbar value through SetIni_OverlayRange for both user drags and wheel
        /// changes.
        /// </summary>
        private void trbOverlayRange_ValueChanged(object sender, System.EventArgs e)
            {
            // Skipped while p_trbSeqChangedByCode is set, so a value set from code is not stored
            // again.
            if (p_trbSeqChangedByCode == true)
                return;
            
            npLitUi.pLitUi.SetIni_OverlayRange(trbOverlayRange.Value, true);
            } // trbOverlayRange_ValueChanged


        /// <summary>
        /// Rebuilds the thermal overlay only after a chain of checks, each of which shows a message
        /// and returns if it fails. The checks run in order: a completed cycle exists, the bins are
        /// filled from results, data is in memory, every bin has an image, and the overlay is
        /// switched on.
        /// </summary>
        private void btnRefreshOverlay_Click(object sender, System.EventArgs e)
            {
            // show msg if there is no data to process
            if (npLitUi.pLitUi.g_DataCyclesCompleted == 0)
                {
                uUtility.ShowInfoMessage("No data cycles have been completed.", "Refresh Lock-in Thermography Thermal Overlay");
                return;
                }

            // transfer from results if present
            if (npLitUi.pLitUi.g_ResultsAvailable == true)
                npLitUi.pLitUi.TransferResultBinsToBinSumArrays();

            // The two flags checked next, g_AnyDataInMemory and g_ImageInEachBin, are read right
            // after this call, so it must run before them and after the results transfer.
            npLitUi.pLitUi.CheckIfBinsFilled(false);

            // show msg if no data to process
            if (npLitUi.pLitUi.g_AnyDataInMemory == false)
                {
                uUtility.ShowInfoMessage("There is no test data in memory.", "Refresh Lock-in Thermography Thermal Overlay");
                return;
                }
        
            // show msg if both bins were partially filled
            if (npLitUi.pLitUi.g_ImageInEachBin == false)
                {
                uUtility.ShowInfoMessage("Lock-in Thermography Data is below 100% and therefore the thermal overlay cannot be created.", "Refresh Lock-in Thermography Thermal Overlay");
                return;
                }

            // show msg if overlay is off
            if (npLitUi.pLitUi.g_OverlayShow == false)
                {
                // The overlay box is checked last, so the data messages take priority over this
                // one.
                uUtility.ShowInfoMessage("You must first check the Overlay box.", "Refresh Lock-in Thermography Thermal Overlay");
                return;
                }

                        
            // good to go, re-create the image
            CreateLitMergeOverlay(npLitOverlayPal.pLitOverlayPal.g_AutoScaleEach);
            } // btnRefreshOverlay_Click
        } // class vLitUi
    } // namespace
