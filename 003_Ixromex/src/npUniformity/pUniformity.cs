/*
 * Performs a two-point, per-pixel correction of 16-bit camera images, keeping separate data for
 * each lens and range pair. Reference images taken at a low and a high temperature come either
 * from the display image (SaveImage) or from raw .imb files (LoadImages). CreateErrorCoeffs turns
 * them into float slope and offset buffers, and Uniformity_Apply uses those buffers to remove the
 * error from the process image in place. All state lives in static arrays indexed [lens, range],
 * shared with the settings form and persisted to an INI file by SaveINI and LoadINI.
 * AllocateMilBuffers_Unif must run before any image, coefficient or apply call, and
 * FreeMILBuffers_Unif must run after all of them; LoadINI supplies the exists flags and
 * temperatures that LoadImages and CreateErrorCoeffs read.
 */
#region DIRECTIVES

using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Matrox.MatroxImagingLibrary;

using nCal = Ixromex.nuCal.uCal;
using nDisp = Ixromex.nuDisplay.uDisplay;
using nException = Ixromex.npException.pException;
using nImage = Ixromex.nuImage.uImage;
using nINI = Ixromex.nuINI.uINI;
using nMain = Ixromex.uMain;
using nMil = Ixromex.nuMil.uMil;
using nUserPref = Ixromex.npUserPref.pUserPref;
using nUtility = Ixromex.nuUtility.uUtility;

#endregion DIRECTIVES

namespace Ixromex.npUniformity
{
    internal static class pUniformity
    {
        #region ENUMERATORS

        /// <summary>
        /// Picks which of the two reference images SaveImage captures. The choice sets both the
        /// per-lens buffer it fills and the file name it writes (UniImageLow… or UniImageHi…).
        /// </summary>
        public enum E_LowHi
        {
            low_ = 0,
            hi_
        }

        #endregion ENUMERATORS

        #region CONSTANTS

        private const bool UNIFORMITY_CORRECTION_ENABLE_DEFAULT = false;
        /// <summary>
        /// These are the fallback temperatures in °C that LoadINI passes to CheckDouble. They apply
        /// to both the target and the saved temperatures of every lens and range when a key is
        /// absent or rejected.
        /// </summary>
        private const double IMAGE_TEMP_LOW_DEFAULT = 20;
        private const double IMAGE_TEMP_HIGH_DEFAULT = 50;
        private const bool IMAGE_LOW_HIGH_EXISTS_DEFAULT = false;

        #endregion CONSTANTS

        #region VARIABLES

        /// <summary>
        /// Set by SetIni_CorrectEnable and LoadINI, and written by SaveINI. Uniformity_Apply does
        /// not read this flag; it corrects whenever a reference image exists for the lens and
        /// range.
        /// </summary>
        public static bool g_CorrectEnable = false;

        // Mil
        private static MIL_ID p_milTemporaryF32 = MIL.M_NULL;
        /// <summary>
        /// Image-sized float scratch buffer for Uniformity_Apply. It receives the per-pixel error
        /// slope*x+offset before that error is subtracted.
        /// </summary>
        private static MIL_ID p_milErrorF32 = MIL.M_NULL;
        /// <summary>
        /// Float working copy of nImage.g_milProcessU16 used by Uniformity_Apply. The math runs in
        /// float so that fractional slopes and negative intermediate values are not lost in 16
        /// bits.
        /// </summary>
        private static MIL_ID p_milProcessF32 = MIL.M_NULL;

        /// <summary>
        /// The [lens, range] arrays are all sized 10 by 5, and every loop here runs to g_NumLenses
        /// and g_NumRanges[lens]. Those counts must not exceed 10 and 5, or indexing throws
        /// IndexOutOfRangeException. These two arrays hold the temperatures in °C that
        /// CreateErrorCoeffs treats as the true scene value of each reference image.
        /// </summary>
        public static double[,] p_ImageTempCLow = new double[10, 5];
        public static double[,] p_ImageTempCHi = new double[10, 5];
        /// <summary>
        /// Raw 16-bit reference images. LoadImages fills them from .imb files and SaveImage fills
        /// them from the display image. They exist only for the lens and range pairs that
        /// AllocateMilBuffers_Unif allocated.
        /// </summary>
        private static MIL_ID[,] p_milImageLowU16 = new MIL_ID[10, 5];
        private static MIL_ID[,] p_milImageHiU16 = new MIL_ID[10, 5];
        /// <summary>
        /// Marks which reference images are valid for each lens and range. Both flags true selects
        /// the slope-and-offset path in CreateErrorCoeffs and Uniformity_Apply, one flag selects
        /// offset only, and neither flag means no correction.
        /// </summary>
        public static bool[,] g_ImageExistsLow = new bool[10, 5];
        public static bool[,] g_ImageExistsHi = new bool[10, 5];
        /// <summary>
        /// Temperature recorded when each reference image was last saved. It is shown in the form
        /// labels and written to the INI file, but the coefficient math reads p_ImageTempCLow and
        /// p_ImageTempCHi instead.
        /// </summary>
        public static double[,] p_SavedImageTempCLow = new double[10, 5];
        public static double[,] p_SavedImageTempCHi = new double[10, 5];
        /// <summary>
        /// Per-pixel correction coefficients written by CreateErrorCoeffs. When only one reference
        /// exists, only the offset buffer is recomputed, and Uniformity_Apply then reads only the
        /// offset.
        /// </summary>
        private static MIL_ID[,] p_milCorrErrSlopeF32 = new MIL_ID[10, 5];
        private static MIL_ID[,] p_milCorrErrOffsetF32 = new MIL_ID[10, 5];

        /// <summary>
        /// Position of the settings window, stored by SaveINI. LoadINI reads it back and limits it
        /// to the primary screen minus 100 pixels.
        /// </summary>
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;

        /// <summary>
        /// Single instance of the uniformity settings form. This class only reads g_FLoaded, and
        /// uses it to decide whether the form controls can be touched and whether Showform creates
        /// the form or brings it forward.
        /// </summary>
        public static Ixromex.nvUniformity.vUniformity g_Form;
        public static bool g_FLoaded = false;

        #endregion VARIABLES

        #region KERNEL32 DLL IMPORTS

        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// Win32 INI reader. It copies the value of Key in Section into RetVal, up to Size
        /// characters, or copies Default when the key is absent, and returns the number of
        /// characters copied.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default,
            StringBuilder RetVal, int Size, string FilePath);

        /// <summary>
        /// Win32 INI writer. It stores val under key in section, creating the file, section or key
        /// as needed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val,
            string filePath);

        #endregion KERNEL32 DLL IMPORTS

        #region FUNCTIONS

        /// <summary>
        /// Shows the settings form modelessly with owner_ as its owner, creating it when needed. If
        /// the form is already loaded, it is restored from minimized and activated instead, so only
        /// one form is open at a time.
        /// </summary>
        public static void Showform(Form owner_)
        {
            if (!g_FLoaded)
            {
                if (g_Form == null)
                {
                    g_Form = new Ixromex.nvUniformity.vUniformity();
                }
                // A form that has been closed is disposed and cannot be shown again, so a fresh
                // instance replaces it.
                if (g_Form.IsDisposed)
                {
                    g_Form = new Ixromex.nvUniformity.vUniformity();
                }
                g_Form.Show(owner_);
            }
            else // Bring it into forground.
            {
                // Restoring to Normal first makes Activate bring up a minimized form instead of
                // only flashing it in the taskbar.
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        /// <summary>
        /// Allocates all buffers at the calibrated image size g_ImageSizeX by g_ImageSizeY. That
        /// means three float scratch buffers, plus two 16-bit reference images and two float
        /// coefficient buffers for each lens and range. It must run after those sizes and counts
        /// are known and before LoadImages, SaveImage, CreateErrorCoeffs or Uniformity_Apply.
        /// </summary>
        public static void AllocateMilBuffers_Unif()
        {
            int lens = 0;
            int range = 0;

            try
            {
                MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC, ref p_milTemporaryF32);
                MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC, ref p_milErrorF32);
                MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC, ref p_milProcessF32);

                // Only configured lens and range pairs receive buffers. Every later loop and index
                // must stay within g_NumLenses and g_NumRanges[lens], or it will reach a handle
                // that was never allocated.
                for (lens = 0; lens < nCal.g_NumLenses; lens++)
                {
                    for (range = 0; range < nCal.g_NumRanges[lens]; range++)
                    {
                        MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                            16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milImageLowU16[lens, range]);
                        MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                            16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref p_milImageHiU16[lens, range]);
                        MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                            MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC, ref p_milCorrErrSlopeF32[lens, range]);
                        MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                            MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC, ref p_milCorrErrOffsetF32[lens, range]);
                    }
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Releases every buffer allocated by AllocateMilBuffers_Unif. It skips any handle still
        /// equal to M_NULL, using the same lens and range bounds as the allocation.
        /// </summary>
        public static void FreeMILBuffers_Unif()
        {
            int lens = 0;
            int range = 0;

            try
            {
                if (p_milTemporaryF32 != MIL.M_NULL)
                    MIL.MbufFree(p_milTemporaryF32);
                if (p_milErrorF32 != MIL.M_NULL)
                    MIL.MbufFree(p_milErrorF32);
                if (p_milProcessF32 != MIL.M_NULL)
                    MIL.MbufFree(p_milProcessF32);

                // The counts must match those used at allocation time so that each allocated
                // reference and coefficient buffer is visited once.
                for (lens = 0; lens < nCal.g_NumLenses; lens++)
                {
                    for (range = 0; range < nCal.g_NumRanges[lens]; range++)
                    {
                        if (p_milImageLowU16[lens, range] != MIL.M_NULL)
                            MIL.MbufFree(p_milImageLowU16[lens, range]);
                        if (p_milImageHiU16[lens, range] != MIL.M_NULL)
                            MIL.MbufFree(p_milImageHiU16[lens, range]);
                        if (p_milCorrErrSlopeF32[lens, range] != MIL.M_NULL)
                            MIL.MbufFree(p_milCorrErrSlopeF32[lens, range]);
                        if (p_milCorrErrOffsetF32[lens, range] != MIL.M_NULL)
                            MIL.MbufFree(p_milCorrErrOffsetF32[lens, range]);
                    }
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        // Load uniformity correction images for all lenses and ranges that exist from files in the Uniformity directory
        public static void LoadImages()
        {
            Cursor saveCursor = null;
            int lens = 0;
            int range = 0;
            string msg = "";
            FileStream fs = null;
            BinaryReader br = null;
            Encoding ASCII = null;
            MIL_INT Mil16SizeBit = MIL.M_NULL;
            MIL_INT Mil16Inquire1022 = MIL.M_NULL;
            MIL_INT Mil16SizeX = 0;
            MIL_INT Mil16SizeY = 0;
            int ImageBufferSizeBytes = 0;

            byte[] data = null;

            try
            {
                // The previous cursor is saved here and restored in the outer finally, so the wait
                // cursor is cleared even when an exception escapes.
                saveCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                nUtility.MakeSureDirectoryExists(nUtility.g_FileDir + "Uniformity");

                // Both counters are reset on every call, so after the call they count only the
                // files handled in this pass. A pair with both flags false adds to neither
                // counter.
                nUtility.g_UniformityImageLoads = 0;
                nUtility.g_UniformityImageErrors = 0;

                for (lens = 0; lens < nCal.g_NumLenses; lens++)
                {
                    for (range = 0; range < nCal.g_NumRanges[lens]; range++)
                    {
                        // The encoding only affects character reads; ReadBytes ignores it.
                        ASCII = Encoding.UTF32;
                        if (g_ImageExistsLow[lens, range])
                        {
                            MIL.MbufInquire(p_milImageLowU16[lens, range], MIL.M_SIZE_BIT, ref Mil16SizeBit);
                            MIL.MbufInquire(p_milImageLowU16[lens, range], 1022, ref Mil16Inquire1022);
                            MIL.MbufInquire(p_milImageLowU16[lens, range], MIL.M_SIZE_X, ref Mil16SizeX);
                            MIL.MbufInquire(p_milImageLowU16[lens, range], MIL.M_SIZE_Y, ref Mil16SizeY);
                            // The byte count comes from the buffer itself: bits per pixel / 8 ×
                            // width × height. For a 16-bit 640×480 buffer that gives 2 × 480 × 640
                            // = 614400 bytes, the size SaveImage writes.
                            ImageBufferSizeBytes = Convert.ToInt32((long)((Mil16SizeBit / 8) * Mil16SizeY * Mil16SizeX));

                            // File names follow the lens and range indices. For example, lens 1
                            // range 2 gives Uniformity\UniImageLowLens1Range2.imb under g_FileDir,
                            // the same name SaveImage uses.
                            msg = nUtility.g_FileDir + "Uniformity\\" + "UniImageLowLens" + lens + "Range" + range + ".imb";
                            try
                            {
                                if (File.Exists(msg) == true)
                                {
                                    // FileShare.None keeps other writers out while the raw bytes
                                    // are read.
                                    fs = new FileStream(msg, FileMode.Open, FileAccess.Read, FileShare.None);
                                    br = new BinaryReader(fs, ASCII);
                                    // ReadBytes returns fewer bytes than requested only when the
                                    // file ends early. A short file therefore fails the size test
                                    // below instead of throwing.
                                    data = br.ReadBytes(ImageBufferSizeBytes);
                                    if (data.Length == ImageBufferSizeBytes)
                                    {
                                        MIL.MbufPut(p_milImageLowU16[lens, range], data);
                                        nUtility.g_UniformityImageLoads++;
                                    }
                                    else
                                    {
                                        nUtility.ShowExclamMessage("The uniformity correction image file: " + msg + " is not the correct size.",
                                            "", "Load Uniformity Correction Image File", true);
                                        // The flag is cleared only in memory. The form checkbox is
                                        // not updated here, and the cleared value reaches the INI
                                        // file only when SaveINI next runs.
                                        g_ImageExistsLow[lens, range] = false;
                                        nUtility.g_UniformityImageErrors++;
                                    }
                                }
                                else
                                {
                                    // The flag is cleared so that CreateErrorCoeffs does not
                                    // derive coefficients from the zeroed buffer.
                                    MIL.MbufClear(p_milImageLowU16[lens, range], 0);
                                    g_ImageExistsLow[lens, range] = false;
                                    nUtility.ShowExclamMessage("The uniformity correction image file: " + msg +
                                        " was not found.", "", "Load Uniformity Correction Image File", true);
                                    nUtility.g_UniformityImageErrors++;
                                }
                            }
                            catch (FileNotFoundException)
                            {
                                // Reached if the file disappears between File.Exists and the open.
                                // These handlers count the error and show a message, but leave the
                                // exists flag and the buffer as they were.
                                nUtility.ShowExclamMessage("The uniformity correction image file: " + msg + " was not found.",
                                    "", "Load Uniformity Correction Image File", true);
                                nUtility.g_UniformityImageErrors++;
                            }
                            catch (EndOfStreamException)
                            {
                                nUtility.ShowExclamMessage("The uniformity correction image file: " + msg + " is empty.",
                                    "", "Load Uniformity Correction Image File", true);
                                nUtility.g_UniformityImageErrors++;
                            }
                            catch (Exception a)
                            {
                                nUtility.ShowExclamMessage(a.Message, "", "Load Uniformity Correction Image File", true);
                                nUtility.g_UniformityImageErrors++;
                            }
                            finally
                            {
                                // fs and br are reused for every file, so each file's reader is
                                // closed here before the next file is opened. Closing one that was
                                // already closed has no effect.
                                if (br != null)
                                    br.Close();
                                if (fs != null)
                                    fs.Close();
                            }
                        }
                        if (g_ImageExistsHi[lens, range])
                        {
                            MIL.MbufInquire(p_milImageHiU16[lens, range], MIL.M_SIZE_BIT, ref Mil16SizeBit);
                            MIL.MbufInquire(p_milImageHiU16[lens, range], 1022, ref Mil16Inquire1022);
                            MIL.MbufInquire(p_milImageHiU16[lens, range], MIL.M_SIZE_X, ref Mil16SizeX);
                            MIL.MbufInquire(p_milImageHiU16[lens, range], MIL.M_SIZE_Y, ref Mil16SizeY);
                            ImageBufferSizeBytes = Convert.ToInt32((long)((Mil16SizeBit / 8) * Mil16SizeY * Mil16SizeX));

                            msg = nUtility.g_FileDir + "Uniformity\\" + "UniImageHiLens" + lens + "Range" + range + ".imb";
                            try
                            {
                                if (File.Exists(msg) == true)
                                {
                                    fs = new FileStream(msg, FileMode.Open, FileAccess.Read, FileShare.None);
                                    br = new BinaryReader(fs, ASCII);
                                    data = br.ReadBytes(ImageBufferSizeBytes);
                                    // For the 16-bit buffers allocated at g_ImageSizeX by
                                    // g_ImageSizeY, this equals the ImageBufferSizeBytes test used
                                    // for the low image. For 640×480 both give 614400.
                                    if (data.Length == (nCal.g_ImageSizeX * nCal.g_ImageSizeY) * 2)
                                    {
                                        MIL.MbufPut(p_milImageHiU16[lens, range], data);
                                        nUtility.g_UniformityImageLoads++;
                                    }
                                    else
                                    {
                                        nUtility.ShowExclamMessage("The uniformity correction image file: " + msg + " is not the correct size.",
                                            "", "Load Uniformity Correction Image File", true);
                                        g_ImageExistsHi[lens, range] = false;
                                        nUtility.g_UniformityImageErrors++;
                                    }
                                }
                                else
                                {
                                    MIL.MbufClear(p_milImageHiU16[lens, range], 0);
                                    g_ImageExistsHi[lens, range] = false;
                                    nUtility.ShowExclamMessage("The uniformity correction image file: " + msg +
                                        " was not found.", "", "Load Uniformity Correction Image File", true);
                                    nUtility.g_UniformityImageErrors++;
                                }
                            }
                            catch (FileNotFoundException)
                            {
                                nUtility.ShowExclamMessage("The uniformity correction image file: " + msg + " was not found.",
                                    "", "Load Uniformity Correction Image File", true);
                                nUtility.g_UniformityImageErrors++;
                            }
                            catch (EndOfStreamException)
                            {
                                nUtility.ShowExclamMessage("The uniformity correction image file: " + msg + " is empty.",
                                    "", "Load Uniformity Correction Image File", true);
                                nUtility.g_UniformityImageErrors++;
                            }
                            catch (Exception a)
                            {
                                nUtility.ShowExclamMessage(a.Message, "", "Load Uniformity Correction Image File", true);
                                nUtility.g_UniformityImageErrors++;
                            }
                            finally
                            {
                                if (br != null)
                                    br.Close();
                                if (fs != null)
                                    fs.Close();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
            finally
            {
                Cursor.Current = saveCursor;
                // Disposing the last reader and stream again after Close is allowed and has no
                // further effect. This covers an exception thrown before the inner finally ran.
                if (fs != null)
                    fs.Dispose();
                if (br != null)
                    ((IDisposable)br).Dispose();
            }
        }

        /// <summary>
        /// Captures the current display image as the low or high reference for lens_ and range_ and
        /// writes its raw bytes to the matching .imb file. It records the current target
        /// temperature as the saved temperature and marks the image as existing, then rebuilds all
        /// coefficients. Returns true on success, or false after ProcessException handles a
        /// failure.
        /// </summary>
        public static bool SaveImage(int lens_, int range_, E_LowHi lowHi_)
        {
            MIL_ID milImage = MIL.M_NULL;
            Cursor saveCursor = null;
            string msg = "";
            FileStream fs = null;
            BinaryWriter wr = null;
            MIL_INT Mil16SizeBit = MIL.M_NULL;
            MIL_INT Mil16Inquire1022 = MIL.M_NULL;
            MIL_INT Mil16SizeX = 0;
            MIL_INT Mil16SizeY = 0;
            byte[] data = null;

            try
            {
                saveCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Make a copy of the image so as not to disturb the display image
                MIL.MbufClone(nDisp.g_milDispImageU16, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_COPY_SRC_DATA, ref milImage);

                // Flip the image according to operator preference
                if (nUserPref.g_FlipImage_Horiz == true)
                {
                    // MimFlip writes back into its own source here, which touches only the clone
                    // and not the display buffer.
                    MIL.MimFlip(milImage, milImage, MIL.M_FLIP_HORIZONTAL, MIL.M_DEFAULT);
                }
                if (nUserPref.g_FlipImage_Vert == true)
                {
                    MIL.MimFlip(milImage, milImage, MIL.M_FLIP_VERTICAL, MIL.M_DEFAULT);
                }

                MIL.MbufInquire(milImage, MIL.M_SIZE_BIT, ref Mil16SizeBit);
                MIL.MbufInquire(milImage, 1022, ref Mil16Inquire1022);
                MIL.MbufInquire(milImage, MIL.M_SIZE_X, ref Mil16SizeX);
                MIL.MbufInquire(milImage, MIL.M_SIZE_Y, ref Mil16SizeY);
                // The byte count is taken from the clone: bits / 8 × height × width. LoadImages
                // computes the same value when it checks the file size.
                data = new byte[Convert.ToInt32((long)((Mil16SizeBit / 8) * Mil16SizeY * Mil16SizeX))];

                if (lowHi_ == E_LowHi.low_)
                {
                    // Copying into the persistent reference buffer lets the CreateErrorCoeffs call
                    // below use the new image at once, without reloading the file.
                    MIL.MbufCopy(milImage, p_milImageLowU16[lens_, range_]);
                    MIL.MbufGet(p_milImageLowU16[lens_, range_], data);
                }
                else
                {
                    MIL.MbufCopy(milImage, p_milImageHiU16[lens_, range_]);
                    MIL.MbufGet(p_milImageHiU16[lens_, range_], data);
                }

                nUtility.MakeSureDirectoryExists(nUtility.g_FileDir + "Uniformity");

                if (lowHi_ == E_LowHi.low_)
                {
                    msg = nUtility.g_FileDir + "Uniformity\\" + "UniImageLowLens" + lens_ + "Range" + range_ + ".imb";
                }
                else
                {
                    msg = nUtility.g_FileDir + "Uniformity\\" + "UniImageHiLens" + lens_ + "Range" + range_ + ".imb";
                }

                // FileMode.Create replaces any earlier file for this lens, range and level. The
                // file holds only pixel bytes, with no header.
                fs = new FileStream(msg, FileMode.Create, FileAccess.Write, FileShare.None);
                wr = new BinaryWriter(fs);
                wr.Write(data);
                wr.Close();
                fs.Close();

                if (lowHi_ == E_LowHi.low_)
                {
                    // The settings are recorded under lens_ and range_, so the recorded
                    // temperature and flag match the image just saved.
                    SetIni_SavedImageTempLow(lens_, range_, p_ImageTempCLow[lens_, range_]);
                    SetIni_ImageExistsLow(lens_, range_, true);
                }
                else
                {
                    SetIni_SavedImageTempHi(lens_, range_, p_ImageTempCHi[lens_, range_]);
                    SetIni_ImageExistsHi(lens_, range_, true);
                }

                // Recomputes coefficients for every lens and range, not only the pair just saved.
                // The pair now has at least one existing reference, so its offset (and its slope
                // if both exist) is updated.
                CreateErrorCoeffs();

                return (true);
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
                // The file and flags may be partly updated when a failure happens; the finally
                // block still frees the clone and restores the cursor.
                return (false);
            }
            finally
            {
                Cursor.Current = saveCursor;
                if (fs != null)
                    fs.Dispose();
                if (wr != null)
                    ((IDisposable)wr).Dispose();
                // The clone is owned by this method, so it is freed on every path.
                if (milImage != MIL.M_NULL)
                    MIL.MbufFree(milImage);
            }
        }

        /// <summary>
        /// Builds per-pixel error coefficients for each lens and range from its reference images.
        /// Each reference temperature becomes an expected pixel value, and the pixel error (image −
        /// expected) is modelled as slope × pixel + offset through the two reference points. With
        /// one reference, the offset is just that image's error. Pairs with no reference keep
        /// whatever coefficients they already had.
        /// </summary>
        public static void CreateErrorCoeffs()
        {
            MIL_ID milLow16 = MIL.M_NULL;
            MIL_ID milHi16 = MIL.M_NULL;
            MIL_ID milNum32 = MIL.M_NULL;
            MIL_ID milDen32 = MIL.M_NULL;
            MIL_ID milNum232 = MIL.M_NULL;
            int l3 = 0;
            int r3 = 0;
            double lowUnitVal16 = 0;
            double hiUnitVal16 = 0;

            try
            {
                // Five image-sized float scratch buffers are allocated on each call and freed in
                // the finally block, whether or not the loop completes.
                MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC, ref milLow16);
                MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC, ref milHi16);
                MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC, ref milNum32);
                MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC, ref milDen32);
                MIL.MbufAlloc2d(nMil.g_milSystem, nCal.g_ImageSizeX, nCal.g_ImageSizeY,
                    MIL.M_FLOAT + 32, MIL.M_IMAGE + MIL.M_PROC, ref milNum232);

                for (l3 = 0; l3 < nCal.g_NumLenses; l3++)
                {
                    for (r3 = 0; r3 < nCal.g_NumRanges[l3]; r3++)
                    {
                        if ((g_ImageExistsLow[l3, r3]) && (g_ImageExistsHi[l3, r3]))
                        {
                            // Converts a temperature in °C into the pixel value it should produce:
                            // temp × g_16BitResolution + g_16Bit0. For example, if those were 100
                            // and 1000, 20 °C would give 3000.
                            lowUnitVal16 = (p_ImageTempCLow[l3, r3] * nCal.g_16BitResolution) +
                                nCal.g_16Bit0;
                            hiUnitVal16 = (p_ImageTempCHi[l3, r3] * nCal.g_16BitResolution) +
                                nCal.g_16Bit0;

                            // milLow16 receives the error of the high image, Hi − hiUnitVal16.
                            // Float processing keeps a negative error negative.
                            MIL.MimArith(p_milImageHiU16[l3, r3], hiUnitVal16, milLow16,
                                MIL.M_SUB_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);
                            // milHi16 receives the error of the low image, Low − lowUnitVal16.
                            MIL.MimArith(p_milImageLowU16[l3, r3], lowUnitVal16, milHi16,
                                MIL.M_SUB_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);
                            // Numerator: the change in error between the two references (high
                            // error minus low error).
                            MIL.MimArith(milLow16, milHi16, milNum32, MIL.M_SUB + MIL.M_SATURATION);
                            // Denominator: the per-pixel change in the raw reading between the
                            // high and low references.
                            MIL.MimArith(p_milImageHiU16[l3, r3], p_milImageLowU16[l3, r3],
                                milDen32, MIL.M_SUB + MIL.M_SATURATION);
                            // The slope is the error change per unit of raw reading. For example,
                            // low 3100 (expected 3000, error 100) and high 6150 (expected 6000,
                            // error 150) give 50 / 3050 ≈ 0.01639.
                            MIL.MimArith(milNum32, milDen32, p_milCorrErrSlopeF32[l3, r3],
                                MIL.M_DIV);
                            MIL.MimArith(p_milCorrErrSlopeF32[l3, r3], p_milImageHiU16[l3, r3],
                                milNum232, MIL.M_MULT + MIL.M_SATURATION);
                            // The offset makes the line pass through the high reference: offset =
                            // high error − slope × Hi. In the example, 150 − 0.01639 × 6150 ≈
                            // 49.18, and at 3100 the line gives 0.01639 × 3100 + 49.18 ≈ 100, the
                            // low error.
                            MIL.MimArith(milLow16, milNum232, p_milCorrErrOffsetF32[l3, r3],
                                MIL.M_SUB + MIL.M_SATURATION);
                        }
                        else if (g_ImageExistsLow[l3, r3])
                        {
                            // With only the low reference, the offset is the low image's error,
                            // and the slope buffer is not rewritten.
                            lowUnitVal16 = (p_ImageTempCLow[l3, r3] * nCal.g_16BitResolution) +
                                nCal.g_16Bit0;

                            MIL.MimArith(p_milImageLowU16[l3, r3], lowUnitVal16,
                                p_milCorrErrOffsetF32[l3, r3],
                                MIL.M_SUB_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);
                        }
                        else if (g_ImageExistsHi[l3, r3])
                        {
                            // With only the high reference, the offset is the high image's error.
                            hiUnitVal16 = (p_ImageTempCHi[l3, r3] * nCal.g_16BitResolution) +
                                nCal.g_16Bit0;

                            MIL.MimArith(p_milImageHiU16[l3, r3], hiUnitVal16,
                                p_milCorrErrOffsetF32[l3, r3],
                                MIL.M_SUB_CONST + MIL.M_SATURATION + MIL.M_FLOAT_PROC);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
            finally
            {
                if (milLow16 != MIL.M_NULL)
                    MIL.MbufFree(milLow16);
                if (milHi16 != MIL.M_NULL)
                    MIL.MbufFree(milHi16);
                if (milNum32 != MIL.M_NULL)
                    MIL.MbufFree(milNum32);
                if (milDen32 != MIL.M_NULL)
                    MIL.MbufFree(milDen32);
                if (milNum232 != MIL.M_NULL)
                    MIL.MbufFree(milNum232);
            }
        }

        /// <summary>
        /// Corrects nImage.g_milProcessU16 in place for lens_ and range_, which must be within the
        /// allocated bounds. It relies on coefficients from CreateErrorCoeffs and on the float
        /// scratch buffers from AllocateMilBuffers_Unif. If neither reference exists, the image is
        /// left untouched.
        /// </summary>
        public static void Uniformity_Apply(int lens_, int range_)
        {
            try
            {
                if ((g_ImageExistsLow[lens_, range_]) && (g_ImageExistsHi[lens_, range_]))
                {
                    // The image is copied into float so the subtraction can work with fractional
                    // and negative intermediate values before it is copied back to 16 bits.
                    MIL.MbufCopy(nImage.g_milProcessU16, p_milProcessF32);
                    // The error for each pixel is slope × pixel + offset. In the CreateErrorCoeffs
                    // example, a pixel reading 3100 gets an error of about 100.
                    MIL.MimArith(p_milProcessF32, p_milCorrErrSlopeF32[lens_, range_],
                        p_milTemporaryF32, MIL.M_MULT + MIL.M_SATURATION);
                    MIL.MimArith(p_milTemporaryF32, p_milCorrErrOffsetF32[lens_, range_],
                        p_milErrorF32, MIL.M_ADD + MIL.M_SATURATION);
                    // Subtracting the error gives the corrected reading. In the example, 3100 −
                    // 100 = 3000, the expected value at the low temperature.
                    MIL.MimArith(p_milProcessF32, p_milErrorF32, p_milProcessF32,
                        MIL.M_SUB + MIL.M_SATURATION);
                    MIL.MbufCopy(p_milProcessF32, nImage.g_milProcessU16);
                }
                else if ((g_ImageExistsLow[lens_, range_]) || (g_ImageExistsHi[lens_, range_]))
                {
                    // With one reference, a constant per-pixel offset is subtracted. This assumes
                    // the error does not depend on the reading.
                    MIL.MbufCopy(nImage.g_milProcessU16, p_milProcessF32);
                    MIL.MimArith(p_milProcessF32, p_milCorrErrOffsetF32[lens_, range_],
                        p_milProcessF32, MIL.M_SUB + MIL.M_SATURATION);
                    MIL.MbufCopy(p_milProcessF32, nImage.g_milProcessU16);
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Pushes the current lens and range values, and the enable flag, back through the setters
        /// so the main window and the settings form show them. None of the SetIni_ setters write
        /// the INI file; only SaveINI does.
        /// </summary>
        public static void SetIni_vUniformity()
        {
            SetIni_CorrectEnable(g_CorrectEnable);
            SetIni_ImageTempLow(nCal.g_Lens, nCal.g_Range, p_ImageTempCLow[nCal.g_Lens, nCal.g_Range]);
            SetIni_ImageTempHi(nCal.g_Lens, nCal.g_Range, p_ImageTempCHi[nCal.g_Lens, nCal.g_Range]);
            SetIni_ImageExistsLow(nCal.g_Lens, nCal.g_Range, g_ImageExistsLow[nCal.g_Lens, nCal.g_Range]);
            SetIni_ImageExistsHi(nCal.g_Lens, nCal.g_Range, g_ImageExistsHi[nCal.g_Lens, nCal.g_Range]);
            SetIni_SavedImageTempLow(nCal.g_Lens, nCal.g_Range, p_SavedImageTempCLow[nCal.g_Lens, nCal.g_Range]);
            SetIni_SavedImageTempHi(nCal.g_Lens, nCal.g_Range, p_SavedImageTempCHi[nCal.g_Lens, nCal.g_Range]);
        }

        /// <summary>
        /// Stores the enable flag and mirrors it to the main window's toggle button (checked state
        /// and image index 1 or 0). It also updates the calibration form's checkbox when that form
        /// is loaded.
        /// </summary>
        public static void SetIni_CorrectEnable(bool enable_)
        {
            try
            {
                g_CorrectEnable = enable_;
                nMain.VUi.IbtnUnifCorrectEnable_Checked = enable_;
                if (enable_ == true)
                {
                    nMain.VUi.IbtnUnifCorrectEnable_Image(1);
                }
                else
                {
                    nMain.VUi.IbtnUnifCorrectEnable_Image(0);
                }
                if (npCalibration.pCalibration.g_FLoaded)
                {
                    npCalibration.pCalibration.g_Form.IchkUniCorrEnable_Checked = enable_;
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Stores the low target temperature in °C. If the form is loaded, it sets the numeric
        /// control's limits to the camera range, then shows the value converted to the current
        /// display units. The form is updated whatever lens_ and range_ are.
        /// </summary>
        public static void SetIni_ImageTempLow(int lens_, int range_, double newValC_)
        {
            try
            {
                p_ImageTempCLow[lens_, range_] = newValC_;
                if (g_FLoaded == true)
                {
                    // Maximum is widened first so that a new Minimum is never set above the old
                    // Maximum while the range changes.
                    g_Form.InudImageTempLow_Maximum = decimal.MaxValue;
                    g_Form.InudImageTempLow_Minimum =
                        (decimal)nUtility.MetricToCurrUnits_Temp(nCal.g_CameraRangeMinC);
                    g_Form.InudImageTempLow_Maximum =
                        (decimal)nUtility.MetricToCurrUnits_Temp(nCal.g_CameraRangeMaxC);
                    g_Form.InudImageTempLow_Value =
                        (decimal)nUtility.MetricToCurrUnits_Temp(newValC_);
                    g_Form.IlblDegreeLow_Text = nUtility.g_DegreeString;
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// High-temperature counterpart of SetIni_ImageTempLow, with the same order of limit
        /// updates and the same unit conversion.
        /// </summary>
        public static void SetIni_ImageTempHi(int lens_, int range_, double newValC_)
        {
            try
            {
                p_ImageTempCHi[lens_, range_] = newValC_;
                if (g_FLoaded == true)
                {
                    g_Form.InudImageTempHi_Maximum = decimal.MaxValue;
                    g_Form.InudImageTempHi_Minimum =
                        (decimal)nUtility.MetricToCurrUnits_Temp(nCal.g_CameraRangeMinC);
                    g_Form.InudImageTempHi_Maximum =
                        (decimal)nUtility.MetricToCurrUnits_Temp(nCal.g_CameraRangeMaxC);
                    g_Form.InudImageTempHi_Value =
                        (decimal)nUtility.MetricToCurrUnits_Temp(newValC_);
                    g_Form.IlblDegreeHi_Text = nUtility.g_DegreeString;
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        public static void SetIni_ImageExistsLow(int lens_, int range_, bool val_)
        {
            try
            {
                g_ImageExistsLow[lens_, range_] = val_;
                // The form shows only the current lens and range, so the checkbox and
                // saved-temperature label change only when lens_ and range_ match them.
                if ((g_FLoaded == true) && (lens_ == nCal.g_Lens) && (range_ == nCal.g_Range))
                {
                    g_Form.IchkImageExistsLow_Checked = val_;
                    // The saved-temperature label is shown only while an image exists.
                    g_Form.IlblSavedImageTempLow_Visible = val_;
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        public static void SetIni_ImageExistsHi(int lens_, int range_, bool val_)
        {
            try
            {
                g_ImageExistsHi[lens_, range_] = val_;
                if ((g_FLoaded == true) && (lens_ == nCal.g_Lens) && (range_ == nCal.g_Range))
                {
                    g_Form.IchkImageExistsHi_Checked = val_;
                    g_Form.IlblSavedImageTempHi_Visible = val_;
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Stores the temperature recorded with the saved low image. If the form is loaded, it
        /// shows that temperature in current units with one decimal. For example, 20.04 °C shown in
        /// °C reads "20.0".
        /// </summary>
        public static void SetIni_SavedImageTempLow(int lens_, int range_, double newValC_)
        {
            try
            {
                p_SavedImageTempCLow[lens_, range_] = newValC_;
                if (g_FLoaded == true)
                {
                    g_Form.IlblSavedImageTempLow_Text = String.Format("{0:0.0}",
                        Math.Round(nUtility.MetricToCurrUnits_Temp(newValC_), 1));
                    g_Form.IlblDegreeSavedLow_Text = nUtility.g_DegreeString;
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// High-image counterpart of SetIni_SavedImageTempLow.
        /// </summary>
        public static void SetIni_SavedImageTempHi(int lens_, int range_, double newValC_)
        {
            try
            {
                p_SavedImageTempCHi[lens_, range_] = newValC_;
                if (g_FLoaded == true)
                {
                    g_Form.IlblSavedImageTempHi_Text = String.Format("{0:0.0}",
                        Math.Round(nUtility.MetricToCurrUnits_Temp(newValC_), 1));
                    g_Form.IlblDegreeSavedHi_Text = nUtility.g_DegreeString;
                }
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Writes the enable flag, the six values for each lens and range, and the window position
        /// to the Uniformity section of filename_. Keys carry the indices, for example
        /// ImageTempLowLens0Range1. LoadINI reads back exactly these keys.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            int l2 = 0;
            int r2 = 0;

            try
            {
                WritePrivateProfileString("Uniformity", "UniformityEnable", g_CorrectEnable.ToString(),
                    filename_);

                // Only configured pairs are written, so keys for ranges beyond g_NumRanges[lens]
                // are left as they were in the file.
                for (l2 = 0; l2 < nCal.g_NumLenses; l2++)
                {
                    for (r2 = 0; r2 < nCal.g_NumRanges[l2]; r2++)
                    {
                        WritePrivateProfileString("Uniformity", "ImageTempLowLens" + l2 + "Range" + r2,
                            p_ImageTempCLow[l2, r2].ToString(), filename_);
                        WritePrivateProfileString("Uniformity", "ImageTempHiLens" + l2 + "Range" + r2,
                            p_ImageTempCHi[l2, r2].ToString(), filename_);
                        WritePrivateProfileString("Uniformity", "ImageExistsLowLens" + l2 + "Range" + r2,
                            g_ImageExistsLow[l2, r2].ToString(), filename_);
                        WritePrivateProfileString("Uniformity", "ImageExistsHiLens" + l2 + "Range" + r2,
                            g_ImageExistsHi[l2, r2].ToString(), filename_);
                        WritePrivateProfileString("Uniformity", "SavedImageTempLowLens" + l2 + "Range" + r2,
                            p_SavedImageTempCLow[l2, r2].ToString(), filename_);
                        WritePrivateProfileString("Uniformity", "SavedImageTempHiLens" + l2 + "Range" + r2,
                            p_SavedImageTempCHi[l2, r2].ToString(), filename_);
                    }
                }

                WritePrivateProfileString("Uniformity", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("Uniformity", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Reads back the keys written by SaveINI. A missing key yields "", which the Check helpers
        /// replace with a default. Temperatures are limited to the camera range, with 20 or 50 °C
        /// as the fallback, and the window position is limited to the primary screen.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder sb = null;
            int iRet = 0;
            int l4 = 0;
            int r4 = 0;

            try
            {
                // One 50-character buffer is reused for every key. iRet is the character count
                // returned by GetPrivateProfileString, and it is handed to FormatReturnedString
                // together with the buffer.
                sb = new StringBuilder(50);
                iRet = Convert.ToInt32(GetPrivateProfileString("Uniformity", "UniformityEnable", "", sb,
                    50, filename_));
                g_CorrectEnable = nUtility.CheckBoolean(nINI.FormatReturnedString(sb, iRet),
                    "Uniformity Correction: Enable", false, true, true);

                // The lens and range counts must already be set, since they decide which keys are
                // read. The exists flags read here decide which files LoadImages opens.
                for (l4 = 0; l4 < nCal.g_NumLenses; l4++)
                {
                    for (r4 = 0; r4 < nCal.g_NumRanges[l4]; r4++)
                    {
                        iRet = Convert.ToInt32(GetPrivateProfileString("Uniformity", "ImageTempLowLens" + l4 + "Range" + r4, "",
                             sb, 50, filename_));
                        p_ImageTempCLow[l4, r4] = nUtility.CheckDouble(nINI.FormatReturnedString(sb, iRet),
                            "Lens " + l4 + " Range" + r4 + " Uniformity Correction Image Low Temp", nCal.g_CameraRangeMinC, nCal.g_CameraRangeMaxC,
                            IMAGE_TEMP_LOW_DEFAULT, true, true);

                        iRet = Convert.ToInt32(GetPrivateProfileString("Uniformity", "ImageTempHiLens" + l4 + "Range" + r4, "",
                            sb, 50, filename_));
                        p_ImageTempCHi[l4, r4] = nUtility.CheckDouble(nINI.FormatReturnedString(sb, iRet),
                            "Lens " + l4 + " Range" + r4 + " Uniformity Correction Image High Temp", nCal.g_CameraRangeMinC, nCal.g_CameraRangeMaxC,
                            IMAGE_TEMP_HIGH_DEFAULT, true, true);

                        iRet = Convert.ToInt32(GetPrivateProfileString("Uniformity", "ImageExistsLowLens" + l4 + "Range" + r4, "",
                            sb, 50, filename_));
                        g_ImageExistsLow[l4, r4] = nUtility.CheckBoolean(nINI.FormatReturnedString(sb, iRet),
                            "Lens " + l4 + " Range" + r4 + " Uniformity Correction Image Exists Low",
                            false, true, true);

                        iRet = Convert.ToInt32(GetPrivateProfileString("Uniformity", "ImageExistsHiLens" + l4 + "Range" + r4, "",
                            sb, 50, filename_));
                        g_ImageExistsHi[l4, r4] = nUtility.CheckBoolean(nINI.FormatReturnedString(sb, iRet),
                            "Lens " + l4 + " Range" + r4 + " Uniformity Correction Image Exists High",
                            false, true, true);

                        iRet = Convert.ToInt32(GetPrivateProfileString("Uniformity", "SavedImageTempLowLens" + l4 + "Range" + r4, "",
                            sb, 50, filename_));
                        p_SavedImageTempCLow[l4, r4] = nUtility.CheckDouble(nINI.FormatReturnedString(sb, iRet),
                            "Lens " + l4 + " Range" + r4 + " Saved Uniformity Correction Image Low Temp",
                            nCal.g_CameraRangeMinC, nCal.g_CameraRangeMaxC, IMAGE_TEMP_LOW_DEFAULT, true, true);

                        iRet = Convert.ToInt32(GetPrivateProfileString("Uniformity", "SavedImageTempHiLens" + l4 + "Range" + r4, "",
                            sb, 50, filename_));
                        p_SavedImageTempCHi[l4, r4] = nUtility.CheckDouble(nINI.FormatReturnedString(sb, iRet),
                            "Lens " + l4 + " Range" + r4 + " Saved Uniformity Correction Image High Temp",
                            nCal.g_CameraRangeMinC, nCal.g_CameraRangeMaxC, IMAGE_TEMP_HIGH_DEFAULT, true, true);
                    }
                }

                // The upper limits keep at least 100 pixels of the window inside the primary
                // screen, and 0 is the fallback. For example, on a 1080-pixel-high screen, Top
                // must lie between 0 and 980.
                iRet = Convert.ToInt32(GetPrivateProfileString("Uniformity", "WindowTop", "", sb, 50, filename_));
                g_WindowTop = nUtility.CheckInt32Range(nINI.FormatReturnedString(sb, iRet), "Uniformity Correction Settings: Top", 0,
                    Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

                iRet = Convert.ToInt32(GetPrivateProfileString("Uniformity", "WindowLeft", "", sb, 50, filename_));
                g_WindowLeft = nUtility.CheckInt32Range(nINI.FormatReturnedString(sb, iRet), "Uniformity Correction Settings: Left", 0,
                    Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception e)
            {
                nException.ProcessException(e, true);
            }
        }

        #endregion FUNCTIONS
    }
}
