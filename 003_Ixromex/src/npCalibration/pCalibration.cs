/*
 * Keeps the shared static calibration state for a MIL-based imaging program: limits and defaults
 * for NUC, lookup and bad-pixel settings, arrays indexed by lens, range and detector temperature,
 * MIL image buffers and the single calibration window. Showform opens that window or brings it
 * forward. The Allocate methods create buffers of uCal.g_ImageSizeX by uCal.g_ImageSizeY on
 * uMil.g_milSystem, so image size and system must be set first. Each Free method releases its
 * matching group, skipping handles equal to M_NULL. The NUC allocate and free loops walk the same
 * lens, range and detector-temperature counts, so those counts must hold the same values at both
 * calls.
 */
using System;
using System.Windows.Forms;
using System.Text;

using Matrox.MatroxImagingLibrary;
using Ixromex.npException;
using NationalInstruments.UI;
using Ixromex.npCalibration;
using Ixromex.nvCalibration;
using Ixromex.nuCal;
using Ixromex.nuMil;

namespace Ixromex.npCalibration
{
    static partial class pCalibration
    {

        /// <summary>
        /// Sets the last dimension of p_LookupCoeff, so each lens, range and lookup slot holds at
        /// most five coefficients.
        /// </summary>
        private const int MAX_LOOKUP_COEFFS = 5;
        /// <summary>
        /// Equals the length of g_BadRow and g_BadColumn, which are each created with ten entries.
        /// </summary>
        public const int MAX_BAD_ROW_COL = 10;

        //NUC
        private const int NUC_NUMBER_DETECTOR_TEMPS_MIN = 1;
        /// <summary>
        /// Equals the third dimension (5) of the per-detector-temperature arrays below, so no count
        /// above five can be indexed.
        /// </summary>
        private const int NUC_NUMBER_DETECTOR_TEMPS_MAX = 5;
        private const int NUC_NUMBER_DETECTOR_TEMPS_DEFAULT = 1;
        private const double NUC_DETECTOR_TEMP_MIN = -20.0;
        private const double NUC_DETECTOR_TEMP_MAX = 100.0;
        private const double NUC_DETECTOR_TEMP_DEFAULT = 0.0;

        /// <summary>
        /// The maximum of five equals the third dimension of p_LookupCoeff, where each lookup gets
        /// its own coefficient row.
        /// </summary>
        private const int NUMBER_LOOKUPS_MIN = 1;
        private const int NUMBER_LOOKUPS_MAX = 5;
        private const int NUMBER_LOOKUPS_DEFAULT = 1;

        /// <summary>
        /// One entry per lens slot, matching the first dimension (10) of the arrays below.
        /// </summary>
        public static int[] g_UseLens = new int[10];

        /// <summary>
        /// Indexed [lens, range, detector temperature], the order the NUC allocate and free loops
        /// use; uCal.g_NumLenses must stay at or below 10, each uCal.g_NumRanges entry at or below
        /// 5 and each g_NucNumDetTemps entry at or below 5, or those loops throw
        /// IndexOutOfRangeException.
        /// </summary>
        private static float[, ,] p_NucLowBBtemp = new float[10, 5, 5];
        private static float[, ,] p_NucHiBBtemp = new float[10, 5, 5];
        /// <summary>
        /// Number of detector temperatures for each lens and range, bounding the innermost NUC
        /// loops; zero leaves that lens and range with no per-temperature buffers.
        /// </summary>
        public static int[,] g_NucNumDetTemps = new int[10, 5];
        private static double[, ,] p_NucDetTemp = new double[10, 5, 5];

        private static MIL_ID[, ,] p_milNucHiBbU16 = new MIL_ID[10, 5, 5];
        private static MIL_ID[, ,] p_milNucLowBbU16 = new MIL_ID[10, 5, 5];
        /// <summary>
        /// Per-temperature slope and offset buffers, one full-frame 32-bit float image each,
        /// allocated only for indices below the current lens, range and temperature counts.
        /// </summary>
        private static MIL_ID[, ,] p_milNucErrSlopeF32 = new MIL_ID[10, 5, 5];
        private static MIL_ID[, ,] p_milNucErrOffsetF32 = new MIL_ID[10, 5, 5];
 
        /// <summary>
        /// Single full-frame float buffers, unlike the per-slot arrays above, allocated once per
        /// AllocateMilBuffersNuc call.
        /// </summary>
        private static MIL_ID p_milNucErrorSlopeF32 = MIL.M_NULL;
        private static MIL_ID p_milNucErrorOffsetF32 = MIL.M_NULL;
        private static MIL_ID p_milLitNucErrorSlopeF32 = MIL.M_NULL;
        private static MIL_ID p_milLitNucErrorOffsetF32 = MIL.M_NULL;

        //Lookup
        private static int[,] p_NumLookups = new int[10, 5];
        private static double[, ,] p_LookupMaxC = new double[10, 5, 5]; //Sized by range count because user can lookup between any range 
        /// <summary>
        /// The last index runs over up to MAX_LOOKUP_COEFFS coefficients for each lens, range and
        /// lookup.
        /// </summary>
        private static double[, , ,] p_LookupCoeff = new double[10, 5, 5, MAX_LOOKUP_COEFFS];

        //BPR
        private const int BAD_ROW_COLUMN_MIN = -1;
        /// <summary>
        /// With minimum and default both -1, a bad row or column may hold -1, which lies below
        /// every real index from 0 up to 10000.
        /// </summary>
        private const int BAD_ROW_COLUMN_MAX = 10000;
        private const int BAD_ROW_COLUMN_DEFAULT = -1;

        private const int BPR_SOURCE_DEFAULT = 0;
      

        //mean deviation
        private const double BPR_MEAN_DEV_MIN = 0.01;
        private const double BPR_MEAN_DEV_MAX = 100.0;
        public const double BPR_MEAN_DEV_DEFAULT = 1.0;
        private const int BPR_LEFT_COLUMNS_MIN = 0;
        private const int BPR_LEFT_COLUMNS_MAX = 10;
        public const int BPR_LEFT_COLUMNS_DEFAULT = 0;
        private const double BPR_LEFT_COL_MEAN_DEV_MIN = 0.01;
        private const double BPR_LEFT_COL_MEAN_DEV_MAX = 100.0;
        public const double BPR_LEFT_COL_MEAN_DEV_DEFAULT = 1.0;
        /// <summary>
        /// These defaults are plain ints, while g_BprRankFilterSize and g_BprConvFilterSize start
        /// as E_BprAreaFilter._3x3.
        /// </summary>
        public const int BPR_RANK_FILTER_SIZE_DEFAULT = 6;
        public const int BPR_CONV_FILTER_SIZE_DEFAULT = 11;

        /// <summary>
        /// Ten bad row entries and ten bad column entries, the same count as MAX_BAD_ROW_COL.
        /// </summary>
        public static int[] g_BadRow = new int[10];
        public static int[] g_BadColumn = new int[10];
        /// <summary>
        /// Starts at 0.0, below the 0.01 to 100.0 span of the BPR_MEAN_DEV constants, until a value
        /// is assigned.
        /// </summary>
        public static double g_BprMeanDevK = 0.0;
        public static int g_BprLeftColumns = 0;
        public static double g_BprLeftColMeanDevK = 0.0;
        public static E_BprAreaFilter g_BprRankFilterSize = E_BprAreaFilter._3x3;
        public static E_BprAreaFilter g_BprConvFilterSize = E_BprAreaFilter._3x3;
        public static int g_WindowTop;
        public static int g_WindowLeft;
        /// <summary>
        /// The single calibration window used by Showform; null until first shown and replaced when
        /// found disposed.
        /// </summary>
        public static vCalibration g_Form = null;
        /// <summary>
        /// Showform reads this to choose between creating the window and re-activating it, but does
        /// not assign it.
        /// </summary>
        public static bool g_FLoaded = false;

        public static bool g_NucEnable = false;
        public static bool g_SingleDetTempNuc = false;
        public static int g_SingleNucDetTemp = 0;
        public static bool g_BprEnable = false;
        public static bool g_ShowBpr = false;
        public static bool g_ColorBlack = false;
        public static bool g_CancelShowBpr = false;
        public static E_BprAddRemove g_BprAddRemove = E_BprAddRemove.noChange;
        public static bool g_BadRowColEnable = false;
        /// <summary>
        /// Per-pixel 8-bit mask, allocated by AllocateMilBuffersBpr and released by
        /// FreeMILBuffersBpr.
        /// </summary>
        public static MIL_ID g_milFactoryBprMaskU8 = MIL.M_NULL;
        public static bool g_ShutterlessReset = false;
        public static bool g_LookupEnable = false;

        /// <summary>
        /// Holds 65536 entries of 16 bits, one for every possible 16-bit pixel value, and is
        /// cleared when allocated, so each input maps to 0 until the table is filled.
        /// </summary>
        public static MIL_ID g_milCalLookupTableU16 = MIL.M_NULL;//used to make all lookups at once. Faster.

        /// <summary>
        /// One lock object per correction stage: NUC, lookup, bad pixel replacement and shutterless
        /// compensation.
        /// </summary>
        private static readonly object p_Nuc_ThreadLock = new object();
        private static readonly object p_Lookup_ThreadLock = new object();
        private static readonly object p_Bpr_ThreadLock = new object();
        private static readonly object p_ShutterlessComp_ThreadLock = new object();

        /// <summary>
        /// Full-frame float scratch buffers, allocated and freed together with the other NUC
        /// buffers.
        /// </summary>
        private static MIL_ID p_milTemporaryF32 = MIL.M_NULL;
        private static MIL_ID p_milErrorF32 = MIL.M_NULL;
        private static MIL_ID p_milProcessF32 = MIL.M_NULL;

        /// <summary>
        /// Win32 INI-file read; the value comes back in a StringBuilder of at most Size characters.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Win32 high-resolution timer: elapsed seconds are the difference of two counter readings
        /// divided by the frequency.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// Row and column index arrays for bad pixel replacement, null until assigned.
        /// </summary>
        private static int[] p_BprArrayRow = null;
        private static int[] p_BprArrayCol = null;
        private static int[] p_BprReplaceArrayRow = null;
        private static int[] p_BprReplaceArrayCol = null;

        /// <summary>
        /// Shows the calibration window owned by owner_, or, when it is already loaded, restores it
        /// from minimized and focuses it.
        /// </summary>
        public static void Showform(Form owner_)
        {
            try
            {
                // The else branch uses g_Form directly, so g_FLoaded may only be true while g_Form
                // holds a live form.
                if (!g_FLoaded)
                {
                    // Null is checked first so IsDisposed is never read through a null reference.
                    if (g_Form == null)
                    {
                        g_Form = new vCalibration();
                    }
                    // A closed form is disposed and Show would throw ObjectDisposedException, so a
                    // new instance replaces it.
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vCalibration();
                    }
                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception exc_)
            {
                // Any exception, including a null g_Form in the else branch, goes to
                // pException.ProcessException and does not reach the caller.
                pException.ProcessException(exc_, true);
            }
        }

        //Shutterless Compensation variables
        private static MIL_ID p_milCalSumU32 = MIL.M_NULL; //to be summed from frames
        private static MIL_ID p_milCalSumAvgF32 = MIL.M_NULL; //to be summed from frames
        private static int p_ShutterlessCompImageCount = 0;
        private static MIL_ID p_milDispColDeltaMeanS16 = MIL.M_NULL;//Used for displaying results of Shutterless compensation
        private static MIL_ID p_milActOutNoiseF32 = MIL.M_NULL; //for calculating Mean, stddev of output noise
        private static MIL_ID p_milActPixNoiseF32 = MIL.M_NULL; //for calculating Mean, stddev of pixel noise
        private static MIL_ID p_milActShutterlessNoiseS16 = MIL.M_NULL; //for calculating Mean, stddev of pixel noise
        private static float[] p_ArrActColDeltaF32 = null; //for calculating Mean, stddev of shutterless noise
        private static UInt16[] p_ArrActPixInRangeU16 = null; //for checking which pixels are in range 
        private static float[] p_ArrActColNoiseF32 = null; //for calculating Mean, stddev of pixel noise
        /// <summary>
        /// Creates the per-column work arrays with one element per image column from
        /// uCal.g_ImageSizeX, so that value must be set first; arrays from an earlier call are
        /// replaced.
        /// </summary>
        public static void AllocateArrays()
        {
            p_ArrActColDeltaF32 = new float[uCal.g_ImageSizeX];
            p_ArrActPixInRangeU16 = new UInt16[uCal.g_ImageSizeX];
            p_ArrActColNoiseF32 = new float[uCal.g_ImageSizeX];
            Array.Clear(p_ArrActColDeltaF32, 0, p_ArrActColDeltaF32.Length);
            Array.Clear(p_ArrActPixInRangeU16, 0, p_ArrActPixInRangeU16.Length);
            Array.Clear(p_ArrActColNoiseF32, 0, p_ArrActColNoiseF32.Length);
        }

        /// <summary>
        /// Allocates the full-frame shutterless compensation buffers and the 16-bit lookup table;
        /// FreeMILBuffers releases this same set.
        /// </summary>
        public static void AllocateMilBuffers()
        {
            //Shutterless Compensation
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                MIL.M_UNSIGNED + 32, MIL.M_IMAGE + MIL.M_PROC,
                ref p_milCalSumU32);
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                ref p_milCalSumAvgF32);
            // Signed 16-bit, so stored values range from -32768 to 32767.
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                16 + MIL.M_SIGNED, MIL.M_IMAGE + MIL.M_PROC,
                ref p_milDispColDeltaMeanS16);
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                 MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                ref p_milActOutNoiseF32);
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                 MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                ref p_milActPixNoiseF32);
            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                16 + MIL.M_SIGNED, MIL.M_IMAGE + MIL.M_PROC,
                ref p_milActShutterlessNoiseS16);

            // The sum starts at zero so the first frame added gives a correct total; the three
            // noise buffers are cleared as well.
            MIL.MbufClear(p_milCalSumU32, 0.0);
            MIL.MbufClear(p_milActOutNoiseF32, 0.0);
            MIL.MbufClear(p_milActPixNoiseF32, 0.0);
            MIL.MbufClear(p_milActShutterlessNoiseS16, 0.0);

            // A 1D lookup of 65536 entries of 16 bits each, so any 16-bit pixel value is a valid
            // index.
            MIL.MbufAlloc1d(uMil.g_milSystem, 65536, 16, MIL.M_LOOKUP,
                ref g_milCalLookupTableU16);

            MIL.MbufClear(g_milCalLookupTableU16, 0.0);

        }

        /// <summary>
        /// Allocates the NUC scratch and error buffers, then one slope and one offset buffer per
        /// lens, range and detector temperature; a MIL exception goes to
        /// pException.ProcessException and buffers allocated before it stay in place.
        /// </summary>
        public static void AllocateMilBuffersNuc()
        {
            try
            {
                //NUC
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                    ref p_milTemporaryF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                    ref p_milErrorF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                    ref p_milProcessF32);

                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                    ref p_milNucErrorSlopeF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                   MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                    ref p_milNucErrorOffsetF32);

                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                    ref p_milLitNucErrorSlopeF32);
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                    ref p_milLitNucErrorOffsetF32);

                // Per-slot buffers exist only below uCal.g_NumLenses, uCal.g_NumRanges[lens] and
                // g_NucNumDetTemps[lens, range]; for example 2 lenses with 3 ranges each and 2
                // temperatures per range give 2 × 3 × 2 = 12 slots and 24 buffers.
                for (int nLxNum = 0; nLxNum < uCal.g_NumLenses; nLxNum++)
                {
                    for (int nRanNum = 0; nRanNum < uCal.g_NumRanges[nLxNum]; nRanNum++)
                    {
                        for (int nDetTemp = 0; nDetTemp < g_NucNumDetTemps[nLxNum, nRanNum]; nDetTemp++)
                        {
                            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                                MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                                ref p_milNucErrSlopeF32[nLxNum, nRanNum, nDetTemp]);
                            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                                MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC,
                                ref p_milNucErrOffsetF32[nLxNum, nRanNum, nDetTemp]);
                        }
                    }
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
            }
        }
        /// <summary>
        /// Allocates the full-frame factory bad pixel mask; a depth of 8 without M_SIGNED gives
        /// unsigned bytes.
        /// </summary>
        public static void AllocateMilBuffersBpr()
        {

            MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY,
                 8, MIL.M_IMAGE + MIL.M_PROC,
                 ref g_milFactoryBprMaskU8);
        }

        /// <summary>
        /// Frees the buffers created by AllocateMilBuffers, freeing each handle only when it is not
        /// M_NULL.
        /// </summary>
        public static void FreeMILBuffers()
        {
            if (p_milCalSumU32 != MIL.M_NULL)
            {
                MIL.MbufFree(p_milCalSumU32);
            }
            if (p_milCalSumAvgF32 != MIL.M_NULL)
            {
                MIL.MbufFree(p_milCalSumAvgF32);
            }
            if (p_milDispColDeltaMeanS16 != MIL.M_NULL)
            {
                MIL.MbufFree(p_milDispColDeltaMeanS16);
            }
            if (p_milActOutNoiseF32 != MIL.M_NULL)
            {
                MIL.MbufFree(p_milActOutNoiseF32);
            }
            if (p_milActPixNoiseF32 != MIL.M_NULL)
            {
                MIL.MbufFree(p_milActPixNoiseF32);
            }
            if (p_milActShutterlessNoiseS16 != MIL.M_NULL)
            {
                MIL.MbufFree(p_milActShutterlessNoiseS16);
            }

            if (g_milCalLookupTableU16 != MIL.M_NULL)
            {
                MIL.MbufFree(g_milCalLookupTableU16);
            }

        }

        /// <summary>
        /// Frees the NUC buffers in the same lens, range and temperature order as the allocation
        /// loop, adding the high and low blackbody slots, each only when not M_NULL.
        /// </summary>
        public static void FreeMILBuffersNuc()
        {
            try
            {
                if (p_milTemporaryF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milTemporaryF32);
                }
                if (p_milErrorF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milErrorF32);
                }
                if (p_milProcessF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milProcessF32);
                }


                if (p_milNucErrorSlopeF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milNucErrorSlopeF32);
                }
                if (p_milNucErrorOffsetF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milNucErrorOffsetF32);
                }
                if (p_milLitNucErrorSlopeF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milLitNucErrorSlopeF32);
                }
                if (p_milLitNucErrorOffsetF32 != MIL.M_NULL)
                {
                    MIL.MbufFree(p_milLitNucErrorOffsetF32);
                }
                for (int nLxNum = 0; nLxNum < uCal.g_NumLenses; nLxNum++)
                {
                    for (int nRanNum = 0; nRanNum < uCal.g_NumRanges[nLxNum]; nRanNum++)
                    {
                        for (int nDetTemp = 0; nDetTemp < g_NucNumDetTemps[nLxNum, nRanNum]; nDetTemp++)
                        {
                            if (p_milNucHiBbU16[nLxNum, nRanNum, nDetTemp] != MIL.M_NULL)
                            {
                                MIL.MbufFree(p_milNucHiBbU16[nLxNum, nRanNum, nDetTemp]);
                            }
                            if (p_milNucLowBbU16[nLxNum, nRanNum, nDetTemp] != MIL.M_NULL)
                            {
                                MIL.MbufFree(p_milNucLowBbU16[nLxNum, nRanNum, nDetTemp]);
                            }
                            if (p_milNucErrSlopeF32[nLxNum, nRanNum, nDetTemp] != MIL.M_NULL)
                            {
                                MIL.MbufFree(p_milNucErrSlopeF32[nLxNum, nRanNum, nDetTemp]);
                            }
                            if (p_milNucErrOffsetF32[nLxNum, nRanNum, nDetTemp] != MIL.M_NULL)
                            {
                                MIL.MbufFree(p_milNucErrOffsetF32[nLxNum, nRanNum, nDetTemp]);
                            }
                        }
                    }
                }
            }
            catch (Exception exc_)
            {
                pException.ProcessException(exc_, true);
            }
        }

        /// <summary>
        /// Releases the factory bad pixel mask only when its handle is not M_NULL.
        /// </summary>
        public static void FreeMILBuffersBpr()
        {
            if (g_milFactoryBprMaskU8 != MIL.M_NULL)
            {
                MIL.MbufFree(g_milFactoryBprMaskU8);
            }


        }

    }
}
