/*
 * Holds the state behind a two-panel viewer that steps through recorded thermal and video frames
 * of one violation. All handles and lists are static and shared by every caller.
 * AllocateMilBuffers creates the displays, display buffers, graphics lists and palette LUT.
 * SetupDisplays, AssociatePaletteLUTs and SelectDisplayImages then configure them and bind them to
 * the form's panels. The CopyViol methods fill the review lists with per-frame copies from
 * pTsViol, and Set_ReviewIndex copies one frame and its graphics into the displayed buffers.
 * FreeMilBuffers releases all of it, while SaveTs/OpenTs and SaveINI/LoadINI move threshold values
 * and window position to and from files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using Ixromex.nuMil;
using Ixromex.npTsViol;
using Ixromex.nvTsReview;
using Ixromex.npException;
using Ixromex.nuImage;
using Ixromex.nuFile;
using Ixromex.nuUtility;
using Ixromex.nuINI;

using Matrox.MatroxImagingLibrary;

using Ixromex.nuCal;


namespace Ixromex.npTsReview
{
    /// <summary>
    /// Every member is static, so there is a single review view per process and every caller works
    /// on the same MIL handles and lists.
    /// </summary>
    internal static class pTsReview
    {
        // ROI colors

        private const Int64 REGION_COLOR = 0x40FFFFFF;

        // Form references

        public static bool g_ShowVideo = false;
        /// <summary>
        /// Window position persisted by SaveINI and restored, range-checked, by LoadINI.
        /// </summary>
        public static Int32 g_WindowTop = 0;
        public static Int32 g_WindowLeft = 0;

        /// <summary>
        /// Showform, SelectDisplayImages and the Set_ methods touch g_Form only when g_FLoaded is
        /// true.
        /// </summary>
        static public vTsReview g_Form;
        static public Boolean g_FLoaded = false;

        /// <summary>
        /// The two graphics lists are handed to the displays in SetupDisplays and are refilled for
        /// each shown frame by Set_ReviewIndex or Set_ReviewGl.
        /// </summary>
        static public MIL_ID g_gcGraphics = MIL.M_NULL;
        static public MIL_ID g_GlThermal = MIL.M_NULL;
        static public MIL_ID g_GlVideo = MIL.M_NULL;

        // MIL control objects

        static public MIL_ID g_milDisplayThermal = MIL.M_NULL;
        /// <summary>
        /// Both displays are allocated windowed in AllocateMilBuffers and bound to the form's panel
        /// handles in SelectDisplayImages.
        /// </summary>
        static public MIL_ID g_milDisplayVideo = MIL.M_NULL;

        /// <summary>
        /// Buffers the displays actually show: each review frame is copied into one of these rather
        /// than shown directly.
        /// </summary>
        static public MIL_ID g_milDispThermalU16 = MIL.M_NULL;
        static public MIL_ID g_milDispVideoU8 = MIL.M_NULL;

        /// <summary>
        /// Thermal images and thermal graphics lists are kept in parallel, so entry i of one
        /// belongs with entry i of the other; Set_ReviewIndex reads both with the same index.
        /// Entries are allocated here and freed only by the ClearRev methods.
        /// </summary>
        static public List<MIL_ID> List_milRevThermalU16 = new List<MIL_ID>();
        static public List<MIL_ID> List_milRevGlThermal = new List<MIL_ID>();

        /// <summary>
        /// Video counterparts of the thermal lists, with the same pairing by index and the same
        /// ownership.
        /// </summary>
        static public List<MIL_ID> List_milRevVideoU8 = new List<MIL_ID>();
        static public List<MIL_ID> List_milRevGlVideo = new List<MIL_ID>();

        // Values recalled from loaded violation images

        static public double g_ReviewFeverThreshold = 0;
        /// <summary>
        /// OpenTs fills the fever threshold and skin offset from the file header, and SaveTs writes
        /// them back when not auto-saving.
        /// </summary>
        static public double g_ReviewSkinOffset = 0;
        static public DateTime g_ReviewDate = DateTime.MinValue;
        static public double g_ReviewRecordingRate = 0;

        // Application parameters

        public static bool g_ReviewSeqPlaying = false;
        /// <summary>
        /// g_ReviewIndex is zero-based, while the trackbar and label show it plus one.
        /// </summary>
        public static double g_ReviewMax = 0;
        public static int g_ReviewIndex = 0;

        public static string g_ExportReportDir = "";
        public static string g_OpenReportFilename = "";

        // Palette LUTs with 65,536 entries

        static public MIL_ID g_milLutU8 = MIL.M_NULL;
        /// <summary>
        /// Red, green and blue are child bands of g_milLutU8, so writing a child writes into the
        /// parent LUT's memory.
        /// </summary>
        static public MIL_ID g_milLutRedU8 = MIL.M_NULL;
        static public MIL_ID g_milLutGreenU8 = MIL.M_NULL;
        static public MIL_ID g_milLutBlueU8 = MIL.M_NULL;


        // OS functions

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(String Section,
                                                          String Key,
                                                          String Default,
                                                          StringBuilder RetVal,
                                                          int Size,
                                                          String FilePath);
        /// <summary>
        /// Writes a string value under a section and key of an INI file; SaveINI uses it for the
        /// window position.
        /// </summary>
        [DllImport("kernel32")]
        private static extern Int32 WritePrivateProfileString(String section, 
                                                              String key, 
                                                              String val, 
                                                              String filePath);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        // Form Functions

        public static void Showform(Form owner_)
        {
            // Showform creates or reuses the form when it is not loaded, and otherwise restores
            // and focuses the form that is already open.
            try
            {
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new vTsReview();
                    }

                    // A form that was closed is disposed and cannot be shown again, so a fresh
                    // instance replaces it.
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vTsReview();
                    }

                    // Show with an owner opens the form modelessly and keeps it tied to the owner
                    // window.
                    g_Form.Show(owner_);
                }
                else
                {
                    // Setting Normal undoes a minimize before Activate brings the form to the
                    // front.
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex)
            {
                // Errors in any method of this class go to pException.ProcessException instead of
                // propagating to the caller.
                pException.ProcessException(ex, true);
            }
        }

        // MIL subroutines

        public static void AllocateMilBuffers()
        {
            try
            {
                MIL.MdispAlloc(uMil.g_milSystem, (MIL_INT)MIL.M_DEFAULT, "M_DEFAULT", MIL.M_WINDOWED, ref g_milDisplayThermal);
                MIL.MdispAlloc(uMil.g_milSystem, (MIL_INT)MIL.M_DEFAULT, "M_DEFAULT", MIL.M_WINDOWED, ref g_milDisplayVideo);

                // Thermal buffer size comes from calibration settings and uses unsigned 16-bit
                // pixels, matching the 65,536-entry LUT.
                MIL.MbufAlloc2d(uMil.g_milSystem, (MIL_INT)uCal.g_ImageSizeX, (MIL_INT)uCal.g_ImageSizeY, (MIL_INT)(MIL.M_UNSIGNED + 16), 52, ref g_milDispThermalU16);
                // The video buffer has a fixed size of three 8-bit bands at 1280 by 960, whatever
                // the thermal image size.
                MIL.MbufAllocColor(uMil.g_milSystem, 3, 1280, 960, (MIL_INT)(MIL.M_UNSIGNED + 8), 36, ref g_milDispVideoU8);

                MIL.MgraAlloc(uMil.g_milSystem, ref g_gcGraphics);
                MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_GlThermal);
                MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref g_GlVideo);

                // One entry per possible 16-bit value, 1 << 16 = 65,536, stored as a 3-band buffer
                // one pixel high.
                MIL.MbufAllocColor(uMil.g_milSystem, 3, (MIL_INT)(1 << 16), 1, (MIL_INT)(MIL.M_UNSIGNED + 8), MIL.M_LUT, ref g_milLutU8);
                // Each child handle views one band of g_milLutU8 and must be freed before its
                // parent, which FreeMilBuffers does.
                MIL.MbufChildColor(g_milLutU8, (MIL_INT)MIL.M_RED, ref g_milLutRedU8);
                MIL.MbufChildColor(g_milLutU8, (MIL_INT)MIL.M_GREEN, ref g_milLutGreenU8);
                MIL.MbufChildColor(g_milLutU8, (MIL_INT)MIL.M_BLUE, ref g_milLutBlueU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        public static void FreeMilBuffers()
        {
            try
            {
                // Every handle is freed only when it is not M_NULL, so handles that were never
                // allocated are skipped.
                if (g_milDisplayThermal != MIL.M_NULL)
                {
                    MIL.MdispFree(g_milDisplayThermal);
                }

                if (g_milDisplayVideo != MIL.M_NULL)
                {
                    MIL.MdispFree(g_milDisplayVideo);
                }

                if (g_gcGraphics != MIL.M_NULL)
                {
                    MIL.MgraFree(g_gcGraphics);
                }

                if (g_GlThermal != MIL.M_NULL)
                {
                    MIL.MgraFree(g_GlThermal);
                }

                if (g_GlVideo != MIL.M_NULL)
                {
                    MIL.MgraFree(g_GlVideo);
                }

                if (g_milDispThermalU16 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milDispThermalU16);
                }

                if (g_milDispVideoU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milDispVideoU8);
                }

                // The three LUT children are released before g_milLutU8 itself.
                if (g_milLutBlueU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milLutBlueU8);
                }

                if (g_milLutGreenU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milLutGreenU8);
                }

                if (g_milLutRedU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milLutRedU8);
                }

                if (g_milLutU8 != MIL.M_NULL)
                {
                    MIL.MbufFree(g_milLutU8);
                }

                // The review sequences come last; each Clear call frees its cloned buffers or
                // graphics lists and empties its list.
                ClearRevSeq_Thermal();
                ClearRevGlSeq_Thermal();
                ClearRevSeq_Video();
                ClearRevGlSeq_Video();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetupRegionGraphicsContext()
        {
            try
            {
                // Sets the region colour on the shared graphics context and applies a fixed set of
                // control values after it.
                MIL.MgraControl(g_gcGraphics, MIL.M_COLOR, REGION_COLOR);
                MIL.MgraControl(g_gcGraphics, 1772, MIL.M_DISABLE);
                MIL.MgraControl(g_gcGraphics, 53, MIL.M_DISABLE);
                MIL.MgraControl(g_gcGraphics, 51, MIL.M_DISABLE);
                MIL.MgraControl(g_gcGraphics, 52, MIL.M_DISABLE);
                MIL.MgraControl(g_gcGraphics, 50, MIL.M_DISABLE);
                MIL.MgraControl(g_gcGraphics, 1778, MIL.M_DISABLE);
                MIL.MgraControl(g_gcGraphics, 1533, MIL.M_TRUE);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetupRegionGraphicsLists()
        {
            int index_ = 0;

            try
            {
                for (index_ = 0; index_ < 3; index_++)
                {

                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        public static void SelectDisplayImages()
        {
            try
            {
                // The panels' window handles exist only on a loaded form, so nothing is bound
                // before then.
                if (g_FLoaded)
                {
                    // Each display is bound to its display buffer and panel window, so later
                    // copies into those buffers show in the panels.
                    MIL.MdispSelectWindow(g_milDisplayThermal, g_milDispThermalU16, g_Form.IpanReviewThermal_Handle);
                    MIL.MdispSelectWindow(g_milDisplayVideo, g_milDispVideoU8, g_Form.IpanReviewVideo_Handle);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        public static void DisassociateDisplayImages()
        {
            MIL_ID currentDisp = MIL.M_NULL;

            try
            {
                // Only the thermal display is checked here. It is detached from its window only
                // when the inquiry returns a non-null ID, using M_NULL and a zero handle.
                if (g_milDisplayThermal != MIL.M_NULL)
                {
                    MIL.MdispInquire(g_milDisplayThermal, 1103, ref currentDisp);

                    if (currentDisp != MIL.M_NULL)
                    {
                        MIL.MdispSelectWindow(g_milDisplayThermal, MIL.M_NULL, MIL_WINDOW_HANDLE.Zero);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        public static void SetupDisplays()
        {
            try
            {
                // Thermal and video displays receive identical control settings, each paired with
                // its own graphics list handle.
                MIL.MdispControl(g_milDisplayThermal, 10066, 1073741824);
                MIL.MdispControl(g_milDisplayThermal, 10562, g_GlThermal);
                MIL.MdispControl(g_milDisplayThermal, 3155, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplayThermal, 3219, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplayThermal, 10564, MIL.M_ENABLE);

                MIL.MdispControl(g_milDisplayVideo, 10066, 1073741824);
                MIL.MdispControl(g_milDisplayVideo, 10562, g_GlVideo);
                MIL.MdispControl(g_milDisplayVideo, 3155, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplayVideo, 3219, MIL.M_DISABLE);
                MIL.MdispControl(g_milDisplayVideo, 10564, MIL.M_ENABLE);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        public static void AssociatePaletteLUTs()
        {
            try
            {
                // The palette applies only to the thermal display, mapping each 16-bit pixel value
                // through g_milLutU8; the video display keeps its default.
                MIL.MdispLut(g_milDisplayThermal, g_milLutU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void DisassociatePaletteLUTs()
        {
            try
            {
                // M_DEFAULT puts the thermal display back on its default LUT.
                MIL.MdispLut(g_milDisplayThermal, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // Violation sequence review COPY FUNCTIONS

        // ---------

        public static void CopyViolSeqToRevSeq_Thermal(int violIndex_)
        {
            // Builds the thermal review sequence for violation violIndex_ by first freeing the
            // previous review clones, then cloning each frame. For example, a violation with 5
            // frames leaves 5 clones at indices 0 to 4. An out-of-range violIndex_ throws inside
            // the try, after the old sequence was already cleared.
            int index_ = 0;
            try
            {
                ClearRevSeq_Thermal();

                if (pTsViol.List_milViolThermalU16[violIndex_].Count() > 0)
                {
                    for (index_ = 0; index_ < pTsViol.List_milViolThermalU16[violIndex_].Count(); index_++)
                    {
                        addViolImageToRevSeq_Thermal(pTsViol.List_milViolThermalU16[violIndex_][index_]);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private static void addViolImageToRevSeq_Thermal(MIL_ID milThermalU16_)
        {
            MIL_ID tempU16 = MIL.M_NULL;

            try
            {
                // MbufClone allocates a new buffer owned by the review list, so freeing it in
                // ClearRevSeq_Thermal leaves the violation's own buffer in pTsViol untouched.
                MIL.MbufClone(milThermalU16_, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, 1, ref tempU16);

                List_milRevThermalU16.Add(tempU16);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void ClearRevSeq_Thermal()
        {
            int index_ = 0;
            try
            {
                // Frees each non-null clone and marks its slot M_NULL before the list is emptied;
                // an empty list is a no-op.
                if (List_milRevThermalU16 != null)
                {
                    for (index_ = 0; index_ < List_milRevThermalU16.Count(); index_++)
                    {
                        if (List_milRevThermalU16[index_] != MIL.M_NULL)
                        {
                            MIL.MbufFree(List_milRevThermalU16[index_]);
                            List_milRevThermalU16[index_] = MIL.M_NULL;
                        }
                    }
                    List_milRevThermalU16.Clear();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // ------------

        public static void CopyViolSeqToRevSeq_Video(int violIndex_)
        {
            // Same steps as the thermal copy, over pTsViol.List_milViolVideoU8, leaving the video
            // review list with one clone per frame.
            int index_ = 0;
            try
            {
                ClearRevSeq_Video();

                if (pTsViol.List_milViolVideoU8[violIndex_].Count() > 0)
                {
                    for (index_ = 0; index_ < pTsViol.List_milViolVideoU8[violIndex_].Count(); index_++)
                    {
                        addViolImageToRevSeq_Video(pTsViol.List_milViolVideoU8[violIndex_][index_]);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        private static void addViolImageToRevSeq_Video(MIL_ID milVideoU8_)
        {
            MIL_ID tempU8 = MIL.M_NULL;

            try
            {
                // Allocates a separate buffer so the review list can free its entry without
                // affecting the violation's video buffer.
                MIL.MbufClone(milVideoU8_, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, 1, ref tempU8);

                List_milRevVideoU8.Add(tempU8);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void ClearRevSeq_Video()
        {
            int index_ = 0;
            try
            {
                // Frees every non-null video clone and then empties the list, leaving it ready for
                // the next CopyViolSeqToRevSeq_Video.
                if (List_milRevVideoU8 != null)
                {
                    for (index_ = 0; index_ < List_milRevVideoU8.Count(); index_++)
                    {
                        if (List_milRevVideoU8[index_] != MIL.M_NULL)
                        {
                            MIL.MbufFree(List_milRevVideoU8[index_]);
                            List_milRevVideoU8[index_] = MIL.M_NULL;
                        }
                    }
                    List_milRevVideoU8.Clear();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // ----------

        public static void CopyViolGlSeqToRevGlSeq_Thermal(int index_)
        {
            // In this method index_ selects the violation and violIndex_ walks its frames, the
            // reverse of the names in CopyViolSeqToRevSeq_Thermal.
            int violIndex_ = 0;
            try
            {
                // Old review graphics lists are freed before new copies are made, so the graphics
                // list keeps one entry per frame like the image list.
                ClearRevGlSeq_Thermal();

                if (pTsViol.List_milViolGlThermal[index_].Count() > 0)
                {
                    for (violIndex_ = 0; violIndex_ < pTsViol.List_milViolGlThermal[index_].Count(); violIndex_++)
                    {
                        addViolGlToRevGlSeq_Thermal(pTsViol.List_milViolGlThermal[index_][violIndex_]);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private static void addViolGlToRevGlSeq_Thermal(MIL_ID milGl_)
        {
            MIL_ID tempGl = MIL.M_NULL;
            
            try
            {
                // Each frame gets a freshly allocated graphics list owned by the review sequence,
                // filled by MgraCopy from the violation's list.
                MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref tempGl);
                MIL.MgraCopy(milGl_, tempGl, 131072, 67108864, 1073741824, MIL.M_NULL, MIL.M_NULL, MIL.M_DEFAULT);

                List_milRevGlThermal.Add(tempGl);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void ClearRevGlSeq_Thermal()
        {
            int index_ = 0;
            try
            {
                // Frees each non-null graphics list with MgraFree, marks it M_NULL, then empties
                // the list.
                for (index_ = 0; index_ < List_milRevGlThermal.Count(); index_++)
                {
                    if (List_milRevGlThermal[index_] != MIL.M_NULL)
                    {
                        MIL.MgraFree(List_milRevGlThermal[index_]);
                        List_milRevGlThermal[index_] = MIL.M_NULL;
                    }
                }

                List_milRevGlThermal.Clear();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // -----------

        public static void CopyViolGlSeqToRevGlSeq_Video(int index_)
        {
            // Mirrors CopyViolGlSeqToRevGlSeq_Thermal for the video graphics lists, with the same
            // swapped roles of index_ and violIndex_.
            int violIndex_ = 0;
            try
            {
                ClearRevGlSeq_Video();

                if (pTsViol.List_milViolGlVideo[index_].Count() > 0)
                {
                    for (violIndex_ = 0; violIndex_ < pTsViol.List_milViolGlVideo[index_].Count(); violIndex_++)
                    {
                        addViolGlToRevGlSeq_Video(pTsViol.List_milViolGlVideo[index_][violIndex_]);
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        private static void addViolGlToRevGlSeq_Video(MIL_ID milGl_)
        {
            MIL_ID tempGl = MIL.M_NULL;

            try
            {
                // Allocates a new video graphics list for the review sequence and copies the
                // violation frame's graphics into it.
                MIL.MgraAllocList(uMil.g_milSystem, MIL.M_DEFAULT, ref tempGl);
                MIL.MgraCopy(milGl_, tempGl, 131072, 67108864, 1073741824, MIL.M_NULL, MIL.M_NULL, MIL.M_DEFAULT);

                List_milRevGlVideo.Add(tempGl);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void ClearRevGlSeq_Video()
        {
            int index_ = 0;
            try
            {
                // Releases each non-null video graphics list and empties List_milRevGlVideo.
                for (index_ = 0; index_ < List_milRevGlVideo.Count(); index_++)
                {
                    if (List_milRevGlVideo[index_] != MIL.M_NULL)
                    {
                        MIL.MgraFree(List_milRevGlVideo[index_]);
                        List_milRevGlVideo[index_] = MIL.M_NULL;
                    }
                }

                List_milRevGlVideo.Clear();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        // WRITE AND READ FILES

        public static bool SaveTs(bool autoSave_)
        {
            // Shows a wait cursor and restores the saved one in finally, whether the header write
            // succeeds or throws. Returns true unless an exception was caught.
            Cursor savedCursor = null;
            try
            {
                savedCursor = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                //  ---------

                if (autoSave_)
                {
                    // Auto-save writes the first entry of pTsViol's live threshold arrays, and a
                    // manual save writes the values recalled for review. Both are narrowed to
                    // single precision for the header.
                    uFile.WriteTsHeader(Convert.ToSingle(pTsViol.g_ViolFeverThreshold[0]),
                                        Convert.ToSingle(pTsViol.g_ViolSkinOffset[0]));
                }
                else
                {
                    uFile.WriteTsHeader(Convert.ToSingle(g_ReviewFeverThreshold),
                                        Convert.ToSingle(g_ReviewSkinOffset));

                }


                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = savedCursor;
            }
        }

        public static bool OpenTs()
        {
            // The cursor is restored in finally here too, which also covers the early return when
            // the file holds no screening data.
            Cursor savedCursor = null;
            try
            {
                savedCursor = System.Windows.Forms.Cursor.Current;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                //  ---------

                if (uFile.g_TsExistsRead == 0)
                {
                    // With no screening data flagged, the read stream is closed before the
                    // message, so the caller gets false with no file left open.
                    uFile.CloseFileStreamForRead();
                    uUtility.ShowExclamMessage("No screening data is contained in the file.", "", "Open Thermoscreen Data", true);
                    return false;
                }

                uFile.ReadTsHeader();
                
                // Copies the header's fever threshold and skin offset into the review fields that
                // a later manual SaveTs writes back.
                g_ReviewFeverThreshold = uFile.g_TsFevThreshCRead;
                g_ReviewSkinOffset = uFile.g_TsSkinOffCRead;
                
                
                return true;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
                return false;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = savedCursor;
            }
        }


        // FORM STATE

        public static void Set_vTsReview()
        {
            try
            {
                // Refreshes the date label and the shown frame from the stored g_ReviewDate and
                // g_ReviewIndex.
                Set_ReviewDate(g_ReviewDate);
                Set_ReviewIndex(g_ReviewIndex);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void Set_ReviewDate(DateTime newDate_)
        {
            string displayDateTimeStr = "";

            try
            {
                if (g_FLoaded)
                {
                    // With no thermal review frames the label is blanked and g_ReviewDate keeps
                    // its old value; otherwise the new date is stored and shown.
                    if (List_milRevThermalU16.Count == 0)
                    {
                        displayDateTimeStr = "";
                    }
                    else
                    {
                        g_ReviewDate = newDate_;

                        // Set date/time

                        displayDateTimeStr = String.Format("{0:d}", g_ReviewDate) + " " + String.Format("{0:T}", g_ReviewDate);
                    }

                    g_Form.IlblViolDate_Text = displayDateTimeStr;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void Set_ReviewIndex(int index_)
        {
            // Counts frames in the list selected by g_ShowVideo, so thermal and video sequences of
            // different lengths are clamped separately.
            int violCount_ = 0;

            try
            {
                if (g_FLoaded)
                {
                    if (g_ShowVideo)
                    {
                        violCount_ = List_milRevVideoU8.Count();

                        if (violCount_ == 0)
                        {
                            // An empty sequence clears the displayed buffer to 0 for video or to
                            // uCal.g_16Bit0 for thermal, resets the trackbar to 1, blanks the
                            // label and returns.
                            MIL.MbufClear(g_milDispVideoU8, 0);
                        }
                    }
                    else
                    {
                        violCount_ = List_milRevThermalU16.Count();

                        if (violCount_ == 0)
                        {
                            MIL.MbufClear(g_milDispThermalU16, uCal.g_16Bit0);
                        }
                    }

                    if (violCount_ == 0)
                    {
                        g_Form.ItrbReviewSeq_Value = 1;
                        g_Form.IlblSeqImageNumber_Text = "";

                        return;
                    }
                    else
                    {
                        // Clamps to the last frame. For example, with 4 frames an index of 7
                        // becomes 3, so the trackbar shows 4 and the label "4". When the form is
                        // not loaded, neither the empty check nor the clamp runs, so index_ must
                        // already be valid.
                        if (index_ >= violCount_)
                            index_ = violCount_ - 1;

                        g_Form.ItrbReviewSeq_Value = index_ + 1;
                        g_Form.IlblSeqImageNumber_Text = (index_ + 1).ToString();
                    }
                }

                g_ReviewIndex = index_;

                if (g_ShowVideo)
                {
                    // Copies the chosen frame into the bound display buffer, then replaces the
                    // display's graphics with that frame's list at the same index.
                    MIL.MbufCopy(List_milRevVideoU8[index_], g_milDispVideoU8);

                    // Clearing first leaves only the current frame's graphics in the displayed
                    // list.
                    MIL.MgraClear(MIL.M_DEFAULT, g_GlVideo);
                    MIL.MgraCopy(List_milRevGlVideo[index_], g_GlVideo, 131072, 67108864, 1073741824, MIL.M_NULL, MIL.M_NULL, MIL.M_DEFAULT);
                }
                else
                {
                    MIL.MbufCopy(List_milRevThermalU16[index_], g_milDispThermalU16);

                    MIL.MgraClear(MIL.M_DEFAULT, g_GlThermal);
                    MIL.MgraCopy(List_milRevGlThermal[index_], g_GlThermal, 131072, 67108864, 1073741824, MIL.M_NULL, MIL.M_NULL, MIL.M_DEFAULT);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void Set_ReviewGl()
        {
            try
            {
                // Shows the graphics of the violation selected in pTsViol, taken from
                // pTsViol.g_GlThermal and g_GlVideo at g_ViolSelected rather than from the review
                // sequences.
                MIL.MgraClear(MIL.M_DEFAULT, g_GlThermal);
                MIL.MgraCopy(pTsViol.g_GlThermal[pTsViol.g_ViolSelected], g_GlThermal, 131072, 67108864, 1073741824, MIL.M_NULL, MIL.M_NULL, MIL.M_DEFAULT);

                MIL.MgraClear(MIL.M_DEFAULT, g_GlVideo);
                MIL.MgraCopy(pTsViol.g_GlVideo[pTsViol.g_ViolSelected], g_GlVideo, 131072, 67108864, 1073741824, MIL.M_NULL, MIL.M_NULL, MIL.M_DEFAULT);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        public static void SetIni_vTsReview()
        {
            // Re-applies the stored show-video flag, which also updates the panels and the shown
            // frame when the form is loaded.
            SetIni_ShowVideo(g_ShowVideo);
        }

        public static void SetIni_ShowVideo(bool newShow_)
        {
            try
            {
                // The flag is stored even when the form is not loaded; the form is updated only
                // when it is.
                g_ShowVideo = newShow_;

                if (g_FLoaded)
                {
                    g_Form.IbtnShowVideo_Checked = g_ShowVideo;

                    // Exactly one panel is visible: thermal when g_ShowVideo is false and video
                    // when it is true.
                    g_Form.IpanReviewThermal_Visible = !g_ShowVideo;
                    g_Form.IpanReviewVideo_Visible = g_ShowVideo;

                    // The trackbar is set up before Set_ReviewIndex, which then re-clamps the
                    // stored index against the newly selected list and redraws it.
                    g_Form.SetupReviewTrackbar();
                    Set_ReviewIndex(g_ReviewIndex);
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }



        public static void SaveINI(string filename_)
        {
            try
            {
                // Both values go under the TsReview section as decimal strings.
                WritePrivateProfileString("TsReview", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("TsReview", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        public static void LoadINI(string filename_)
        {
            StringBuilder temp = null;
            int returnVal_ = 0;

            try
            {
                // A single 50-character buffer is reused for both keys. A missing key yields the
                // empty default, and returnVal_ tells FormatReturnedString how many characters are
                // valid.
                temp = new StringBuilder(50);
                returnVal_ = Convert.ToInt32(GetPrivateProfileString("TsReview", "WindowTop", "", temp, 50, filename_));
                // Range-checked to between 0 and screen height minus 100, with 0 as the default.
                // On a 1080-pixel-high primary screen, for example, the highest accepted top is
                // 980.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, returnVal_), "Thermoscreen Violation Review: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                returnVal_ = Convert.ToInt32(GetPrivateProfileString("TsReview", "WindowLeft", "", temp, 50, filename_));
                // Same check for the left edge, with an upper bound of the primary screen's width
                // minus 100.
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, returnVal_), "Thermoscreen Violation Review: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
