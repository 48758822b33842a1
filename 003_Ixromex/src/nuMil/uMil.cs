/*
 * Creates and releases the imaging library's application, system and per-module resources for the
 * whole program. ProgramStartMilSetup first calls AllocateMilAppAndSystem, which picks a MIL
 * system from uCal.g_Core and hooks milAppError for errors. It then has each module allocate its
 * buffers, graphics contexts, lists and events in a fixed order, with steps that depend on the
 * core and on the pLicense flags. ProgramCloseMilCleanup frees the modules in an order with its
 * own constraints and ends with FreeMilBuffers, which releases the system and application ids.
 * milAppError and displayMilErrorMessage turn the current MIL error into a timestamped text sent
 * to pMessages or pMsgGeni, and the static flags here control when that text is suppressed.
 */
using System;
using System.Text;
using Ixromex.npAtomSetup;
using Ixromex.npBpr;
using Ixromex.npCalibration;
using Ixromex.npCalL3;
using Ixromex.npCamSetup;
using Ixromex.npETable;
using Ixromex.npException;
using Ixromex.npHisto;
using Ixromex.npImageProc;
using Ixromex.npLensCal;
using Ixromex.npLensCorrect;
using Ixromex.npLineProf;
using Ixromex.npLitPhase;
using Ixromex.npLitUi;
using Ixromex.npLicense;
using Ixromex.npMean;
using Ixromex.npMessages;
using Ixromex.npMsgGeni;
using Ixromex.npOverUi;
using Ixromex.npRegSettings;
using Ixromex.npTsReview;
using Ixromex.npTsViol;
using Ixromex.npUi;
using Ixromex.npUniformity;
using Ixromex.npVidUi;
using Ixromex.nuCal;
using Ixromex.nuDisplay;
using Ixromex.nuGenicam;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuMatrox;
using Ixromex.nuPalette;
using Ixromex.nuSeq;
using Ixromex.nuTs;
using Ixromex.nuUtility;
using Matrox.MatroxImagingLibrary;


namespace Ixromex.nuMil
{
    /// <summary>
    /// Static holder for the MIL application and system ids, and the flags shared by startup,
    /// cleanup and the error hook.
    /// </summary>
    static class uMil
    {

// VARIABLES

        const int MAX_ERRORS = 5;

        /// <summary>
        /// Starts at M_NULL and is filled by reference in AllocateMilAppAndSystem. FreeMilBuffers
        /// frees it only when it is not M_NULL and then resets it, so calling cleanup twice does
        /// not free it twice.
        /// </summary>
        public static MIL_ID g_milApplication = MIL.M_NULL;		// MIL application id.
        /// <summary>
        /// Filled by whichever MsysAlloc call succeeds for the current core. It stays M_NULL when
        /// every attempt fails, and FreeMilBuffers then skips it.
        /// </summary>
        public static MIL_ID g_milSystem = MIL.M_NULL;			// MIL system id.

        /// <summary>
        /// Set true only after a frame-grabber MsysAlloc returns without throwing. In the
        /// L3320/Atom branch it decides whether the second system descriptor is tried.
        /// </summary>
        public static bool g_MatroxSystemAllocated = false;
        /// <summary>
        /// When true, milAppError returns at once and displays nothing.
        /// </summary>
        public static bool g_NoLicense = false;
        public static int g_AppErrorCount = 0;
        /// <summary>
        /// Set true only around the frame-grabber MsysAlloc attempts and reset in finally blocks.
        /// While it is true, displayMilErrorMessage drops errors whose code equals its
        /// MilFunctionName value and still reports every other code.
        /// </summary>
        public static bool g_IgnoreMilSysAllocErrors = false;

        /// <summary>
        /// Kept in a static field so the delegate passed to MappHookFunction stays reachable while
        /// native code can still call it. A delegate referenced only by a local could be garbage
        /// collected while the hook is still active.
        /// </summary>
        private static MIL_APP_HOOK_FUNCTION_PTR p_AppErrorDelegate = null;		// MIL AppHook delegate.


        /// <summary>
        /// Runs the full startup allocation. AllocateMilAppAndSystem and TSMilSetup each handle
        /// their own exceptions, so execution returns here and the later steps still run after they
        /// fail. An exception from any other step skips every remaining step and goes to the catch
        /// below.
        /// </summary>
        public static void ProgramStartMilSetup()
        {
            try
            {
                // Allocate MIL Application, system and buffers.
                uMil.AllocateMilAppAndSystem();

                // Display, graphics and region-settings buffers are allocated before the uGraphics
                // contexts, lists and events that use them. Region interaction is then enabled for
                // uGraphics.g_NumRegions regions.
                uDisplay.AllocateMilBuffers();
                uGraphics.AllocateMilBuffers();
                pRegSettings.AllocateMilBuffers();
                uGraphics.SetupGraphicsContextText();
                uGraphics.SetupGraphicsContextRegColor();
                uGraphics.SetupGraphicsLists();
                uGraphics.EnableRegInteraction(MIL.M_ENABLE, uGraphics.g_NumRegions);
                uGraphics.SetupInteractiveEvents();
                uPalette.AllocateMilBuffers();

                // Setup display handle in Window here. Must be after AllocateMilGraphics.
                uDisplay.SetupDisplay();
                // Select display image with the Window handle.
                uDisplay.SelectDisplayImage(uMain.VUi.IpanDisplay_Handle);
                // Setup and select overlay image.
                uDisplay.GetOverlayBuffer();

                pBpr.AllocateMilBuffers();

                uCal.AllocateMilBuffers();

                // Core-specific allocation. none_ gets only the calibration BPR buffers. L3320
                // gets the pCalL3 buffers plus uMatrox. The three Atom variants add the atom setup
                // and touchup buffers and filters. Pico640 and Atto320 use pCamSetup with the
                // calibration buffers. Atto640, Atto1280 and any unlisted value allocate nothing
                // here.
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.none_:
                        pCalibration.AllocateMilBuffersBpr();
                        break;

                    case uCal.E_Core.L3320:
                        pCalL3.AllocateMilBuffers();
                        pCalL3.AllocateMilBuffersImageCorrection();
                        uMatrox.AllocateMilBuffers();
                        break;

                    // The three Atom values share one branch, so a new Atom variant must be added
                    // here and to the matching cases in ProgramCloseMilCleanup.
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                        uMatrox.AllocateMilBuffers();
                        pCalibration.AllocateMilBuffers();
                        pCalibration.AllocateMilBuffersNuc();
                        pCalibration.AllocateMilBuffersBpr();
                        pAtomSetup.AllocateMilBuffers();
                        pAtomSetup.AllocateMilBuffersTouchupImages();
                        pAtomSetup.AllocateMilBuffersTouchupFilters();
                        pAtomSetup.CreateTouchupRankAndConvFilters();
                        break;

                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                        pCamSetup.AllocateMilBuffers();
                        pCalibration.AllocateMilBuffers();
                        pCalibration.AllocateMilBuffersNuc();
                        pCalibration.AllocateMilBuffersBpr();
                        break;

                    case uCal.E_Core.Atto640:
                        break;

                    case uCal.E_Core.Atto1280:
                        break;
                }

                // These image, lens and uniformity buffers are allocated for every core, and
                // ProgramCloseMilCleanup frees them regardless of core.
                uImage.AllocateMilBuffers();
                pLensCal.AllocateMilBuffers_LensCal();
                pLensCorrect.AllocateMilBuffers();
                pUniformity.AllocateMilBuffers_Unif();

                // pETable follows the same sequence as uGraphics and pOverUi: buffers, then an
                // interactive graphics context, then the graphics list, then events.
                pETable.AllocateMilBuffers();
                pETable.SetupGraphicsContextInteraction(true);
                pETable.SetupGraphicsList();
                pETable.SetupInteractiveEvents();
                pImageProc.AllocateMilBuffers();

                // The overlay display is set up before its graphics context and list are created
                // on it.
                pOverUi.AllocateMilBuffers();
                pOverUi.SetupOverlayDisplay();
                pOverUi.SetupGraphicsContext(MIL.M_ENABLE);
                pOverUi.SetupGraphicsList();
                pOverUi.SetupInteractiveEvents();

                // Lit modules are set up only under the Lit license. The pLitUi array sizes are
                // set and the arrays filled before its buffers are allocated. Cleanup frees these
                // under the same flag.
                if (pLicense.g_Lit)
                {
                    pLitUi.ArraySizeInit();
                    pLitUi.InitArrays();
                    pLitUi.AllocateMilBuffers();
                    pLitUi.SetupGraphicsContextInteraction(MIL.M_ENABLE);
                    pLitUi.SetupGraphicsList();
                    pLitUi.SetupInteractiveEvents();
                    pLitPhase.AllocateMilBuffers();
                    pLitPhase.SetupGraphicsContextInteraction(MIL.M_ENABLE);
                    pLitPhase.SetupGraphicsList();
                    pLitPhase.SetupInteractiveEvents();
                }

                // TSMilSetup catches its own exceptions, so a temperature-sensor failure does not
                // stop the mean, histogram and line-profile allocations.
                TSMilSetup();
                pMean.AllocateMilBuffers();
                pHisto.AllocateMilBuffers();
                pLineProf.AllocateMilBuffers();

                // Video graphics are created only under the Video license, and cleanup frees them
                // under the same flag.
                if (pLicense.g_Video)
                {
                    pVidUi.AllocateMilGraphics();
                    pVidUi.SetupMilGraphicsContextInteraction();
                    pVidUi.SetupMilGraphicsContext();
                    pVidUi.SetupMilGraphicsList();
                }

                // Do not move the Genicam MIL buffer allocations. It has to follow the MIL display buffer allocations.
                // When it followed the MIL bpr buffer allocations at one time, it crashed the entire idcs system.
                if (pLicense.g_Video || pLicense.g_Pem)
                {
                    // The USB3 and GigE systems are both allocated when either the Video or Pem
                    // license is set. Each is hooked right after allocation, and the ids are
                    // written by reference into uGenicam fields so cleanup can unhook and free
                    // them.
                    uGenicam.AllocateMilSystem(uGenicam.E_GeniType.Usb3, ref uGenicam.g_milSystem_Usb3);
                    uGenicam.HookSystemEvents_Usb3();
                    uGenicam.AllocateMilSystem(uGenicam.E_GeniType.GigE, ref uGenicam.g_milSystem_GigE);
                    uGenicam.HookSystemEvents_GigE();
                }
            }

            catch (System.Exception exc)
            {
                // One handler covers the whole sequence, so the first failing step ends startup
                // allocation at that point.
                pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Releases everything that ProgramStartMilSetup created. The sequence list is cleared
        /// first. Video and Pem resources are freed before their systems are unhooked, and
        /// FreeMilBuffers runs last so the system and application outlive every module's release.
        /// The first exception skips all remaining frees.
        /// </summary>
        public static void ProgramCloseMilCleanup()
        {
            try
            {
                uSeq.ClearList();

                // The video display image is disassociated before the display and its buffers are
                // freed. The digitizer is freed only after its grab and image buffers.
                if (pLicense.g_Video)
                {
                    pVidUi.DisassociateMilVideoDisplayImage();
                    pVidUi.FreeMilDisplay();
                    pVidUi.FreeMilDispBuffers();
                    uGenicam.FreeMilGrabBuffers_Vid();
                    uGenicam.FreeMilImageBuffers_Vid();
                    pVidUi.FreeMilGraphics();

                    uGenicam.FreeMilDigitizer_Vid();
                }

                // Pem grab and image buffers are freed before the Pem digitizer, following the
                // same order as the video branch.
                if (pLicense.g_Pem)
                {
                    uGenicam.FreeMilGrabBuffers_Pem();
                    uGenicam.FreeMilImageBuffers_Pem();
                    uGenicam.FreeMilDigitizer_Pem();
                }

                if (pLicense.g_Video || pLicense.g_Pem)
                {
                    // Unhook is after video free because video frees are still processed at this point.
                    uGenicam.UnhookSystemEvents_Usb3();
                    uGenicam.FreeMilSystem(ref uGenicam.g_milSystem_Usb3);
                    uGenicam.UnhookSystemEvents_GigE();
                    uGenicam.FreeMilSystem(ref uGenicam.g_milSystem_GigE);
                }

                // pMean is freed here, while pHisto and pLineProf are freed later near the
                // display; only the pairings noted inline are required orders.
                pMean.FreeMilBuffers();

                TSMilCleanup();

                uCal.FreeMILBuffers(); // Needs to be before uMatrox and pBpr, no matter what core.

                uImage.FreeMILBuffers();

                // Under the Lit license, each module's display image and palette LUT are
                // disassociated before its buffers are freed. pETable and uDisplay below follow
                // the same pattern.
                if (pLicense.g_Lit)
                {
                    pLitPhase.DisassociateDisplayImage();
                    pLitPhase.DisassociatePaletteLUT();
                    pLitPhase.FreeMilBuffers();
                    pLitUi.DisassociateDisplayImage();
                    pLitUi.DisassociatePaletteLUT();
                    pLitUi.FreeMilBuffers();
                }

                pOverUi.DisassociateOverlayDisplayImage();
                pOverUi.FreeMILBuffers();

                pETable.DisassociateDisplayImage();
                pETable.DisassociatePaletteLUT();
                pETable.FreeMILBuffers();

                pImageProc.FreeMILBuffers();

                pLensCal.FreeMILBuffers_LensCal();
                pLensCorrect.FreeMILBuffers();

                pUniformity.FreeMILBuffers_Unif();

                // Cleanup uses three switches on the same core value. This first one frees uMatrox
                // for L3320 and the Atom variants, and pCamSetup for the Pico and Atto cores.
                // none_ matches no case and frees neither.
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.L3320:
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                        uMatrox.FreeMILBuffers();
                        break;

                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        pCamSetup.FreeMILBuffers();
                        break;
                }

                // Only the Atom variants have atom setup buffers to free: the main buffers,
                // touchup images, touchup queue and touchup filter. The other listed cores do
                // nothing here.
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                        pAtomSetup.FreeMILBuffers();
                        pAtomSetup.FreeMILBuffersTouchupImages();
                        pAtomSetup.FreeMILBuffersTouchupQueue();
                        pAtomSetup.FreeMILBuffersTouchupFilter();
                        break;

                    case uCal.E_Core.L3320:
                        break;

                    case uCal.E_Core.Pico640:
                        break;

                    case uCal.E_Core.Atto320:
                        break;

                    case uCal.E_Core.Atto640:
                        break;

                    case uCal.E_Core.Atto1280:
                        break;
                }

                // Calibration buffers by core. none_ frees only the BPR set, L3320 frees its
                // pCalL3 buffers and image correction, and every other listed core frees the main,
                // BPR and NUC sets.
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.none_:
                        pCalibration.FreeMILBuffersBpr();
                        break;

                    case uCal.E_Core.L3320:
                        pCalL3.FreeMILBuffers();
                        pCalL3.FreeMILBuffersImageCorrection();
                        break;

                    case uCal.E_Core.Atom640:
                    case uCal.E_Core.Atom640_75:
                    case uCal.E_Core.Atom640_75_Sim:
                    case uCal.E_Core.Pico640:
                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                        pCalibration.FreeMILBuffers();
                        pCalibration.FreeMILBuffersBpr();
                        pCalibration.FreeMILBuffersNuc();
                        break;
                }

                // Shared palette, graphics and region-settings buffers are freed after the
                // module-specific ones. The display image and LUT are disassociated before
                // uDisplay frees its buffers.
                uPalette.FreeMilBuffers();
                uGraphics.FreeMilBuffers();
                pRegSettings.FreeMilBuffers();
                uDisplay.DisassociateDisplayImage();
                uDisplay.DisassociatePaletteLUT();
                uDisplay.FreeMilBuffers();
                pHisto.FreeMilBuffers();
                pLineProf.FreeMilBuffers();
                pBpr.FreeMILBuffers(); // Needs to be after uCal.

                // System and application ids are released last, after every module has released
                // what it allocated.
                FreeMilBuffers();
            }

            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Temperature-sensor setup. For both the review and violation modules, buffers come first,
        /// then the region graphics context and lists, and then the palette LUTs are associated.
        /// uTs buffers and violation sequence buffers follow. A failure skips only the rest of this
        /// method.
        /// </summary>
        public static void TSMilSetup()
        {
            try
            {
                // Temp Sensor
                pTsReview.AllocateMilBuffers();
                pTsReview.SetupRegionGraphicsContext();
                pTsReview.SetupRegionGraphicsLists();
                pTsReview.AssociatePaletteLUTs();
                pTsViol.AllocateMilBuffers();
                pTsViol.SetupRegionGraphicsContext();
                pTsViol.SetupRegionGraphicsLists();
                pTsViol.AssociatePaletteLUTs();
                uTs.AllocateMilBuffers();
                uTs.AllocateMilViolSeqBuffers();
            }

            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Reverses TSMilSetup for each module: palette LUTs are disassociated before that module's
        /// buffers are freed. Any exception skips the remaining frees.
        /// </summary>
        public static void TSMilCleanup()
        {
            try
            {
                pTsReview.DisassociatePaletteLUTs();
                pTsReview.FreeMilBuffers();
                pTsViol.DisassociatePaletteLUTs();
                pTsViol.FreeMilBuffers();
                uTs.FreeMilBuffers();
            }

            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Four stages, each with its own handler: application allocation, error control, system
        /// allocation by core, and the error hook. Handled failures are not rethrown, so later
        /// stages are still tried. Application, host-system and hook failures set
        /// pException.g_FatalError and close the form if it is shown. In the frame-grabber branch,
        /// a first failure is silently swallowed and a second only shows a message.
        /// </summary>
        public static void AllocateMilAppAndSystem()
        {
            try
            {
                MIL.MappAlloc(MIL.M_NULL, MIL.M_DEFAULT, ref g_milApplication); // Should not pop up a dialog box
            }

            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
                uUtility.ShowErrorMessage("There was a problem allocating the MIL application context and therefore Ixromex must shut down.",
                    "\r\n\nPlease make sure the Matrox image processing software was installed properly.", 
                    "Allocate MIL Application Context", true);
                pException.g_FatalError = true;
                // Before the form is shown, only g_FatalError records the failure, and startup is
                // left to check it.
                if (pUi.g_FormShown)
                {
                    // Go through close event the normal way by closing the form.
                    uMain.VUi.Close();
                }
            }

            try
            {
                MIL.MappControl(g_milApplication, MIL.M_ERROR, 11); // Calls user hook set below.
            }

            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
                uUtility.ShowErrorMessage("There was a problem setting MIL error processing and therefore Ixromex must shut down.",
                    "\r\n\nPlease make sure the Matrox image processing software is installed properly.", 
                    "Set MIL Error Processing", true);
                pException.g_FatalError = true; // Caught by Form.Close to not allow it to proceed.
                if (pUi.g_FormShown)
                {
                    // Go through close event the normal way by closing the form.
                    uMain.VUi.Close();
                }
            }

            // none_ and the Pico/Atto cores use the host system. L3320 and the Atom variants try
            // two frame-grabber system descriptors in turn. Any other core value allocates no
            // system and leaves g_milSystem at M_NULL.
            switch (uCal.g_Core)
            {
                case uCal.E_Core.none_:
                    try
                    {
                        MIL.MsysAlloc(MIL.M_DEFAULT, "M_SYSTEM_HOST", MIL.M_DEFAULT, MIL.M_DEFAULT, ref g_milSystem);
                    }
                    
                    catch (System.Exception exc)
                    {
                        pException.ProcessException(exc, true);
                        uUtility.ShowErrorMessage("There was a problem setting the Matrox Host system and therefore Ixromex must shut down.",
                            "\r\n\nPlease make sure the Matrox image processing software is installed properly.",
                            "Set Matrox Host System", true);
                        pException.g_FatalError = true;
                        if (pUi.g_FormShown)
                        {
                            // Go through close event the normal way by closing the form.
                            uMain.VUi.Close();
                        }
                    }
                    break;

                case uCal.E_Core.L3320:
                case uCal.E_Core.Atom640:
                case uCal.E_Core.Atom640_75:
                case uCal.E_Core.Atom640_75_Sim:
                    try
                    {
                        // The ignore flag is raised just before the attempt, and the finally block
                        // clears it even when MsysAlloc throws. g_MatroxSystemAllocated becomes
                        // true only if the call returns normally.
                        g_IgnoreMilSysAllocErrors = true;
                        MIL.MsysAlloc(MIL.M_DEFAULT, "M_SYSTEM_SOLIOS", MIL.M_DEFAULT, MIL.M_DEFAULT, ref g_milSystem);
                        g_MatroxSystemAllocated = true;
                    }
                    
                    catch (System.Exception)
                    {
                        // Nothing.
                    }

                    finally
                    {
                        g_IgnoreMilSysAllocErrors = false;
                    }

                    if (!g_MatroxSystemAllocated)
                    {
                        // This really doesn't work. The Matrox manual shows this functionality but doesn't work.
                        // Instead you have to call MsysInquire after alloc to see what you got.
                        // Even then the issue seems to be cancelling g_IgnoreMilSysAllocErrors. Can't get it to work.
                        try
                        {
                            g_IgnoreMilSysAllocErrors = true;
                            // Reached only when the first descriptor failed. On failure the catch
                            // shows a message but sets no fatal flag, so startup goes on with
                            // g_milSystem unset.
                            MIL.MsysAlloc(MIL.M_DEFAULT, "M_SYSTEM_RADIENTEVCL", MIL.M_DEFAULT, MIL.M_DEFAULT, ref g_milSystem);
                            g_MatroxSystemAllocated = true;
                        }

                        catch (System.Exception)
                        {
                            uUtility.ShowErrorMessage("A Matrox Solios or Radient camera link video board was not detected.",
                                "\r\n\nMake sure the camera link board is seated completely in the PCIe slot and the board drivers are installed properly.", 
                                "Allocate Matrox Solios/Radient System", true);
                        }

                        finally
                        {
                            g_IgnoreMilSysAllocErrors = false;
                        }
                    }
                    break;

                case uCal.E_Core.Pico640:
                case uCal.E_Core.Atto320:
                case uCal.E_Core.Atto640:
                case uCal.E_Core.Atto1280:
                    try
                    {
                        MIL.MsysAlloc(MIL.M_DEFAULT, "M_SYSTEM_HOST", MIL.M_DEFAULT, MIL.M_DEFAULT, ref g_milSystem);
                    }
                    
                    catch (System.Exception exc)
                    {
                        pException.ProcessException(exc, true);
                        uUtility.ShowErrorMessage("There was a problem setting the Matrox Host system and therefore Ixromex must shut down.",
                            "\r\n\nPlease make sure the Matrox image processing software is installed properly.",
                            "Set Matrox Host System", true);
                        pException.g_FatalError = true;
                        if (pUi.g_FormShown)
                        {
                            // Go through close event the normal way by closing the form.
                            uMain.VUi.Close();
                        }
                    }
                    break;
            }

            // Display any consecutive MIL errors that occur after any MIL call while the hook is set below.
            try
            {
                // Registered only after system allocation. From here on each current error calls
                // milAppError, which shows messages through displayMilErrorMessage.
                p_AppErrorDelegate = new MIL_APP_HOOK_FUNCTION_PTR(milAppError);
                MIL.MappHookFunction(g_milApplication, MIL.M_ERROR_CURRENT, p_AppErrorDelegate, MIL.M_NULL);
            }

            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
                uUtility.ShowErrorMessage("There was a problem setting up the MIL application error hook function and therefore ixromex must shut down.",
                    "\r\n\nPlease make sure the Matrox image processing software is installed properly.",
                    "Setup MIL Error Hook Function", true);
                pException.g_FatalError = true;
                if (pUi.g_FormShown)
                {
                    // Go through close event the normal way by closing the form.
                    uMain.VUi.Close();
                }
            }
        }

        /// <summary>
        /// The system is freed before the application that owns it. Each id is freed only when it
        /// is not M_NULL and is reset afterwards, so a failed allocation or a repeated call frees
        /// nothing twice.
        /// </summary>
        public static void FreeMilBuffers()
        {
            try
            {
                if (g_milSystem != MIL.M_NULL)
                {
                    MIL.MsysFree(g_milSystem);
                    g_milSystem = MIL.M_NULL;
                }

                if (g_milApplication != MIL.M_NULL)
                {
                    MIL.MappFree(g_milApplication);
                    g_milApplication = MIL.M_NULL;
                }
            }

            catch (System.Exception exc)
            {
                pException.ProcessException(exc, true);
            }
        }

        /// <summary>
        /// Error hook with the MIL hook signature; its arguments are not read. It always returns
        /// M_NULL whatever happens. When there is no license or a fatal error is already recorded,
        /// it skips the message entirely.
        /// </summary>
        static MIL_INT milAppError(MIL_INT hookType_, MIL_ID eventId_, IntPtr UserDataPtr)
        {
            // Could be for example in the middle of searching for a frame grabber and giving an error.
            // Return MIL.M_NULL to continue.
            if (g_NoLicense || pException.g_FatalError)
            {
                return ((MIL_INT)MIL.M_NULL);
            }

            displayMilErrorMessage(g_milApplication);

            return ((MIL_INT)MIL.M_NULL);
        } // Method milAppError

        /// <summary>
        /// Reads the current error and its sub-errors from MilApplication, builds one line of text
        /// and sends it to a message window. It returns the current error code, or 0 when there is
        /// no error. The seven strings below are matched as substrings anywhere in the formatted
        /// text.
        /// </summary>
        static MIL_INT displayMilErrorMessage(MIL_ID MilApplication)
        {
            // Genicam or GenTL errors we don't want to appear in the window but just log them instead.
            // What follows are errors that occur at startup if no genicam cameras are present.
            string GeniCamErr1 = "5960";
            string GeniCamErr2 = "3820";
            string GeniCamErr3 = "3818";
            string GeniCamErr4 = "3821";
            string GeniCamErr5 = "5848"; // This one is occurring even with useDevice. Sometimes only.
            string GeniCamErr6 = "5866"; // This one is occurring even with useDevice. Sometimes only.
            string GeniCamErr7 = "1062";

            // Here is a Matrox concept description.
            // The MIL object must not be deallocated even if the error handler indicates a return code that causes an exiting of the MIL application.
            // MIL uses the same global error handler for all child objects.
            MIL_INT EMflag = 0;
            // Three sub-error slots, matching the three MappGetError sub-message queries below.
            int NumParam = 3;

            // Error code that is not reported while system allocation errors are ignored.
            MIL_INT MilFunctionName = 78;

            // Buffers to hold error messages. MIL.
            // Sub code err messages buffers; 0 - first sub error message from MIL 1st level. 1 - second, 2 - third.
            StringBuilder MilFunctionNameStr = new StringBuilder(320);
            StringBuilder MilErrorMessage = new StringBuilder(320);

            // To format error messages. MIL.
            MIL_INT[] MilParamType = new MIL_INT[NumParam];
            StringBuilder[] MilParamStr = new StringBuilder[NumParam];
            for (int i = 0; i < NumParam; i++)
            {
                MilParamStr[i] = new StringBuilder(320);
            }

            // Enhance the error message?
            EMflag = MIL.MappGetError(MilApplication, MIL.M_CURRENT + MIL.M_MESSAGE, MilFunctionNameStr);
            if (EMflag != 0)
            {
                // An error is suppressed only when both conditions hold: the code equals
                // MilFunctionName and a system allocation is in progress.
                if (!(EMflag == MilFunctionName && g_IgnoreMilSysAllocErrors))
                {
                    // Buffer containing the error message.
                    MIL.MappGetError(MilApplication, MIL.M_CURRENT_FCT + MIL.M_MESSAGE, MilErrorMessage);

                    // Set Current Number of parameters.
                    MIL_INT CurrentNumParam = NumParam;
                    // CurrentNumParam starts at 3 and is overwritten with the actual number of
                    // sub-errors, which then bounds the formatting loop.
                    MIL.MappGetError(MilApplication, MIL.M_CURRENT_SUB_NB, ref CurrentNumParam);

                    // Get the parameters type and string to format the message if necessary.
                    MilParamType[0] = MIL.MappGetError(MilApplication, MIL.M_CURRENT_SUB_1 + MIL.M_MESSAGE, MilParamStr[0]);
                    MilParamType[1] = MIL.MappGetError(MilApplication, MIL.M_CURRENT_SUB_2 + MIL.M_MESSAGE, MilParamStr[1]);
                    MilParamType[2] = MIL.MappGetError(MilApplication, MIL.M_CURRENT_SUB_3 + MIL.M_MESSAGE, MilParamStr[2]);

                    // We prepare the error message by formatting it.
                    // We want to spit out: MilFunctionName (MilErrorMessage par1 par2 par3)
                    // Example: MbufFill (Destination buffer Id invalid.)
                    // The format of some MIL strings should not be used as format specifiers.
                    string msgStr = "milAppError: " + MilFunctionNameStr.ToString() + " " + MilErrorMessage;
                    // For example, with CurrentNumParam 2, type[0] nonzero and type[1] zero, the
                    // text becomes "milAppError: " plus the current message, the function message,
                    // sub-message 1, the code and the time. Sub-message 2 is skipped.
                    for (int j = 0; j < CurrentNumParam; j++)
                    {
                        if (MilParamType[j] != 0)
                        {
                            msgStr = msgStr + " " + MilParamStr[j].ToString();
                        }
                    }
                    // The error code and a 24-hour local time are appended, so two identical
                    // errors can still be told apart.
                    msgStr = msgStr + " " + EMflag.ToString() + " " + DateTime.Now.ToString("HH:mm:ss");

                    // Route Genicam errors to the Genicam message window once the video form is loaded.
                    if (pVidUi.g_FLoaded)
                    {
                        if (msgStr.Contains(GeniCamErr1) || msgStr.Contains(GeniCamErr2) || msgStr.Contains(GeniCamErr3) || msgStr.Contains(GeniCamErr4) ||
                            msgStr.Contains(GeniCamErr5) || msgStr.Contains(GeniCamErr6) || msgStr.Contains(GeniCamErr7))
                        {
                            pMsgGeni.AddMessageInvoke(msgStr);
                        }

                        else
                        {
                            pMessages.AddMessageInvoke(msgStr);
                        }
                    }

                    else
                    {
                        pMessages.AddMessageInvoke(msgStr);
                    }
                }
            } // End of if error

            // milAppError ignores this return value.
            return (EMflag);
        } // Method displayMilErrorMessage

        // This is for Radient and Solios systems.
        public static void MultiProcessorOptions()
        {
            // Locals that receive the application's multiprocessing settings. Nothing is returned
            // or stored in fields, so the only lasting effect of this method is the MappControlMp
            // call at its end.
            MIL_INT p_Core = 0;
            MIL_INT p_MultiChannel = MIL.M_DISABLE;

            MIL_INT p_MultiInstance = 0;
            MIL_INT p_MultiSystem = 1;
            MIL_INT p_Parallel = MIL.M_DISABLE;
            MIL_INT p_ThreadCore = 0;
            ulong[] p_Mask = null;
            ulong[] p_ThreadMask = null;

            MIL.MappInquireMp(g_milApplication, 1592, MIL.M_DEFAULT, MIL.M_DEFAULT, ref p_Core);
            MIL.MappInquireMp(g_milApplication, 15128, MIL.M_DEFAULT, MIL.M_DEFAULT, ref p_MultiChannel);
            MIL.MappInquireMp(g_milApplication, 1587, MIL.M_DEFAULT, MIL.M_DEFAULT, ref p_MultiInstance);
            MIL.MappInquireMp(g_milApplication, 1589, MIL.M_DEFAULT, MIL.M_DEFAULT, ref p_MultiSystem);
            MIL.MappInquireMp(g_milApplication, 1591, MIL.M_DEFAULT, MIL.M_DEFAULT, ref p_Parallel);
            MIL.MappInquireMp(g_milApplication, 1601, MIL.M_DEFAULT, MIL.M_DEFAULT, ref p_ThreadCore);
            MIL.MappInquireMp(g_milApplication, 1601, MIL.M_DEFAULT, MIL.M_DEFAULT, ref p_ThreadCore);
            // Both mask arrays are sized from the inquired thread-core count before being filled,
            // so a count of 0 gives empty arrays.
            p_Mask = new ulong[p_ThreadCore];
            MIL.MappInquireMp(g_milApplication, 1590, MIL.M_DEFAULT, MIL.M_DEFAULT, p_Mask);
            p_ThreadMask = new ulong[p_ThreadCore];
            MIL.MappInquireMp(g_milApplication, 1642, MIL.M_DEFAULT, MIL.M_DEFAULT, p_ThreadMask);

            // Single processor mode.
            MIL.MappControlMp(g_milApplication, 15128, MIL.M_DEFAULT, MIL.M_DISABLE, MIL.M_NULL);
        } // End method MultiProcessorOptions
    } // End static class uMil
} // End namespace Ixromex.nuMil
