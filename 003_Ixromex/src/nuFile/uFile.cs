using Matrox.MatroxImagingLibrary;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ixromex.nuCal;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuMil;
using Ixromex.npException;
using Ixromex.nuUtility;
using Ixromex.npInstIv;
using Ixromex.npLitDepth;
using Ixromex.npLitUi;
using Ixromex.npProgress;
using Ixromex.npStripChart;
using Ixromex.npUserPref;


namespace Ixromex.nuFile
{
    /// <summary>
    /// Class Name: uFile                                                      
    /// This class provides methods to save and load files (all user-
    /// accessible data in the program is saved and loaded to/from files).     
    /// </summary>
    static class uFile
    {
        // Global variables:
        /// <summary>Current file version major number, read version.</summary>
        public static byte g_VerMajRead = new byte();
        /// <summary>Current file version minor number, read version.</summary>
        public static byte g_VerMinRead = new byte();
        /// <summary>Current file version revision number, read version.</summary>
        public static byte g_VerRevRead = new byte();
        /// <summary>Current file version build number, read version.</summary>
        public static byte g_VerBldRead = new byte();
        /// <summary>Current file date, read from file header.</summary>
        public static long g_DateRead = new long();
        /// <summary>Current file background temperature (C), read from file header.</summary>
        public static float g_BackgndTempCRead = new float();
        /// <summary>Existence of image group in file, read from file header.</summary>
        public static byte g_ImageGrpExistsRead = new byte();
        /// <summary>First position of the image group data header in file, read from file header.</summary>
        public static long g_ImageGrpHeaderOffsetRead = new long();
        /// <summary>Existence of region group in file, read from file header.</summary>
        public static byte g_RegGrpExistsRead = new byte();
        /// <summary>First position of the region group data header in file, read from file header.</summary>
        public static long g_RegGrpHeaderOffsetRead = new long();
        /// <summary>Existence of palette data in file, read from file header.</summary>
        public static byte g_PalExistsRead = new byte();
        /// <summary>First position of the scaling data header in file, read from file header.</summary>
        public static long g_PalHeaderOffsetRead = new long();
        /// <summary>Existence of notes data in file, read from file header.</summary>
        public static byte g_NotesExistsRead = new byte();
        /// <summary>First position of the notes data header in file, read from file header.</summary>
        public static long g_NotesHeaderOffsetRead = new long();
        /// <summary>Existence of strip chart data in file, read from file header.</summary>
        public static byte g_StripExistsRead = new byte();
        /// <summary>First position of the strip chart data header in file, read from file header.</summary>
        public static long g_StripHeaderOffsetRead = new long();
        /// <summary>Existence of lock-in test data in file, read from file header.</summary>
        public static byte g_LitExistsRead = new byte();
        /// <summary>First position of the lock-in test data header in file, read from file header.</summary>
        public static long g_LitHeaderOffsetRead = new long();
        /// <summary>Existence of thermoregulation screening data in file, read from file header.</summary>
        public static byte g_TsExistsRead = new byte();
        /// <summary>First position of the thermoregulation screening data header in file, read from file header.</summary>
        public static long g_TsHeaderOffsetRead = new long();
        /// <summary>Existence of IV curve data in file, read from file header.</summary>
        public static byte g_IvCurveExistsRead = new byte();
        /// <summary>First position of the IV curve data header in file, read from file header.</summary>
        public static long g_IvCurveHeaderOffsetRead = new long();
        /// <summary>Existence of layer data in file, read from file header.</summary>
        public static byte g_LayerDataExistsRead = new byte();
        /// <summary>First position of the layer data header in file, read from file header.</summary>
        public static long g_LayerDataHeaderOffsetRead = new long();
        /// <summary>Current file image group number of images, read from image group data header in file.</summary>
        public static uint g_ImageNumImagesRead = new uint();
        /// <summary>Current file image group sequence rate (Hz), read from image group data header in file.</summary>
        public static float g_ImageSeqRateRead = new float();
        /// <summary>Existence of reference image in file, read from image group data header in file.</summary>
        public static byte g_ImageRefExistsRead = new byte();
        /// <summary>Current file thermal image bits per pixel, read from image data header in file.</summary>
        public static byte g_ImageBitDepthRead = new byte();
        /// <summary>Current file image type (0:int, 1:signed int, 2:flt), read from image data header in file.</summary>
        public static byte g_ImageTypeRead = new byte();
        /// <summary>Current file image width (pixels), read from image data header in file.</summary>
        public static ushort g_ImageWidthRead = new ushort();
        /// <summary>Current file image height (pixels), read from image data header in file.</summary>
        public static ushort g_ImageHeightRead = new ushort();
        /// <summary>Current file number of regions, read from region group data header in file.</summary>
        public static uint g_RegNumRegionsRead = new uint();
        /// <summary>Current file region shape type (0:point, 1:line, 2:rect, 3:arc, 4:openLin, 5:closedLin), read from region data header in file.</summary>
        public static byte g_RegShapeRead = new byte();
        /// <summary>Current file region status code (test: OK = 1, Warn = 2, Fail = 3, Over = 4, NoTest = 0), read from region data header in file.</summary>
        public static byte g_RegStatRead = new byte();
        /// <summary>Current file region upper temperature limit/threshold (C), read from region data header in file.</summary>
        public static float g_RegHighLimCRead = new float();
        /// <summary>Current file region lower temperature limit/threshold (C), read from region data header in file.</summary>
        public static float g_RegLowLimCRead = new float();
        /// <summary>Current file region upper temperature limit/threshold for subtraction mode (C), read from region data header in file.</summary>
        public static float g_RegHiLimSubCRead = new float();
        /// <summary>Current file region lower temperature limit/threshold for subtraction mode (C), read from region data header in file.</summary>
        public static float g_RegLoLimSubCRead = new float();
        /// <summary>Current file region emissivity, read from region data header in file.</summary>
        public static float g_RegEmissRead = new float();
        /// <summary>Current file region name length (bytes), read from region data header in file.</summary>
        public static ushort g_RegNameLenRead = new ushort();
        /// <summary>Current file region name array, read from region data in file.</summary>
        public static byte[] g_RegNameRead;
        /// <summary>Current file scaling method (0:normal, 1:hist eq, 2:adapt hist eq), read from scaling data header in file.</summary>
        public static byte g_PalTypeRead = new byte();
        /// <summary>Current file scaling normal mode absolute maximum temperature (C), read from scaling data header in file.</summary>
        public static float g_PalAbsMaxCRead = new float();
        /// <summary>Current file scaling normal mode absolute minimum temperature (C), read from scaling data header in file.</summary>
        public static float g_PalAbsMinCRead = new float();
        /// <summary>Current file scaling subtraction mode subtract maximum temperature (C), read from scaling data header in file.</summary>
        public static float g_PalSubMaxCRead = new float();
        /// <summary>Current file scaling subtraction mode subtract minimum temperature (C), read from scaling data header in file.</summary>
        public static float g_PalSubMinCRead = new float();
        /// <summary>Current file notes length (bytes), read from notes data header in file.</summary>
        public static int g_NotesLenRead = new int();
        /// <summary>Current file notes data array, read from notes data in file.</summary>
        public static byte[] g_NotesRead;
        /// <summary>Current file number of strip chart data time increments, read from strip chart data header in file.</summary>
        public static int g_NumTimeIncrementsRead = new int();
        /// <summary>Current file high hot spot threshold (C) for strip chart, read from strip chart data header in file.</summary>
        public static float g_TsFevThreshCRead = new float();
        /// <summary>Current file high skin offset (C) for strip chart, read from strip chart data header in file.</summary>
        public static float g_TsSkinOffCRead = new float();
        /// <summary>Current file the number of voltage points, read from IV curve data header in file.</summary>
        public static int g_NumVoltPts = new int();
        /// <summary>Current file number of layers for the layer description table, read from layer data header in file.</summary>
        public static int g_NumLayers = new int();

        // Stream object used to write/read from file:
        private static FileStream p_FileStream = null;
        // Binary writer used to write to file:
        private static BinaryWriter p_BinaryWriter = null;
        // Binary reader used to read from file:
        private static BinaryReader p_BinaryReader = null;

        // Global variables associated with the file header:
        // Position in file header for first position of the image group data header in file:
        private static long p_ImageGrpPosInFileHeader = new long();
        // Position in file header for first position of the region group data header in file:
        private static long p_RegGrpPosInFileHeader = new long();
        // Position in file header for first position of the scaling data header in file:
        private static long p_PalPosInFileHeader = new long();
        // Position in file header for first position of the notes data header in file:
        private static long p_NotesPosInFileHeader = new long();
        // Position in file header for first position of the strip chart data header in file:
        private static long p_StripPosInFileHeader = new long();
        // Position in file header for first position of the lock-in test data header in file:
        private static long p_LitPosInFileHeader = new long();
        // Position in file header for first position of the thermoregulation screening data header in file:
        private static long p_TsPosInFileHeader = new long();
        // Position in file header for first position of the IV curve data header in file:
        private static long p_IvCurvePosinFileHeader = new long();
        // Position in file header for first position of the layer data header in file:
        private static long p_LayerDataPosinFileHeader = new long();

        // MIL graphic list control applied to rectangle regions before saving, and its value:
        private const long c_RectRegControlType = 1524;
        private const long c_RectRegControlValue = 2;
        // MIL rectangle drawing mode (by center and dimensions), used when restoring rectangles:
        private const long c_RectCenterAndDimension = 2;
        // MIL arc drawing control flag, used when restoring arcs:
        private const long c_ArcControlFlag = 768;

        #region Write Functions:
        /// <summary>
        /// This method opens the file stream for writing. It closes the file
        /// stream if it is currently open before trying to open a new one.   
        /// </summary>
        /// <param name="filename_">File name.</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool OpenFileStreamForWrite(string filename_)
        {
            Encoding l_FileEncoding = null;
            try
            {
                // Terminate the file streams, no matter what state they are in. The
                // file streams are also terminated if the CloseFileStreamForWrite
                // method is called again later:
                CloseFileStreamForWrite();
                // Create all the directories in the file (filename_), if they do not exist: 
                uUtility.MakeSureDirectoryExists(Path.GetDirectoryName(filename_));
                // Verify that the file's directories now exist before proceeding:
                if (!Directory.Exists(Path.GetDirectoryName(filename_)))
                {
                    return false;
                }
                // Only strings written with BinaryWriter.Write(string), which are the layer names,
                // use this encoding. The region names and notes are encoded explicitly.
                l_FileEncoding = System.Text.Encoding.UTF32;  // so that strings will be Unicode arbitrary language (UTF-32) format
                // Create the file stream:
                p_FileStream = new FileStream(filename_, FileMode.Create,
                                              FileAccess.Write, FileShare.None);
                // Create the binary writer: 
                p_BinaryWriter = new BinaryWriter(p_FileStream, l_FileEncoding);
                return true;
            }
            catch (IOException)
            {
                // Any IOException, not only a sharing conflict, leads to this message.
                uUtility.ShowExclamMessage("The file is currently in use and cannot be opened for writing.",
                                           "\r\n\n" + filename_, "Open File For Writing", true);
                return false;
            }
            catch (Exception f_Exc)
            {
                CloseFileStreamForWrite();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
        }  // end method OpenFileStreamForWrite

        /// <summary>
        /// This method closes the file stream for writing.                    
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool CloseFileStreamForWrite()
        {
            try
            {    
                // If the binary writer exists, close it:
                if (p_BinaryWriter != null)
                {
                    // Closing the writer also flushes any bytes still buffered. It is closed
                    // before the stream so nothing is lost.
                    p_BinaryWriter.Close();
                    p_BinaryWriter = null;
                }
                // If the file stream exists, close it:
                if (p_FileStream != null)
                {
                    p_FileStream.Close();
                    p_FileStream = null;
                }
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
        }  // end method CloseFileStreamForWrite

        /// <summary>
        /// This method writes the file header.                                
        /// </summary>
        /// <param name="fileVerMaj">File version major number.</param> 
        /// <param name="fileVerMin">File version minor number.</param> 
        /// <param name="fileVerRev">File version revision number.</param> 
        /// <param name="fileVerBuild">File version build number.</param>
        /// <param name="date_">File current date.</param>
        /// <param name="backgndTempC_">File background temperature (C).</param>
        /// <param name="imageGrpExists_">Image group exists (1:true or 0:false).</param>
        /// <param name="regGrpExists_">Region group exists (1:true or 0:false).</param>
        /// <param name="palExists_">Scaling group exists (1:true or 0:false).</param>
        /// <param name="notesExist_">Notes exist (1:true or 0:false).</param>
        /// <param name="stripExists_">Strip chart data exist (1:true or 0:false).</param>
        /// <param name="LitExists_">Lock-in data exist (1:true or 0:false).</param>
        /// <param name="TsExists_">Thermoreg data exist (1:true or 0:false).</param>
        /// <param name="ivCurveExists_">I-V curve data exist (1:true or 0:false).</param>
        /// <param name="layerDataExists_">Layer data exist (1:true or 0:false).</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteFileHeader(int fileVerMaj, int fileVerMin,
                                           int fileVerRev, int fileVerBuild,
                                           DateTime date_,
                                           float backgndTempC_,
                                           byte imageGrpExists_,
                                           byte regGrpExists_,
                                           byte palExists_,
                                           byte notesExist_,
                                           byte stripExists_,
                                           byte LitExists_,
                                           byte TsExists_,
                                           byte ivCurveExists_, 
                                           byte layerDataExists_)
        {
            Cursor l_SaveCurs = null;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                // The previous cursor is saved before the change so that finally can restore it on
                // every exit.
                Cursor.Current = Cursors.WaitCursor;

                // Write the file header to the file stream:

                // Write the major, minor, revision, and build numbers:
                p_BinaryWriter.Write((byte)fileVerMaj);
                p_BinaryWriter.Write((byte)fileVerMin);
                p_BinaryWriter.Write((byte)fileVerRev);
                p_BinaryWriter.Write((byte)fileVerBuild);

                // Write the file date:
                p_BinaryWriter.Write(date_.ToBinary());

                // Write the background temperature:
                p_BinaryWriter.Write(backgndTempC_);

                // Write the existence of image group data (1:true or 0:false):
                p_BinaryWriter.Write(imageGrpExists_);
                // The file header has a fixed layout, and each section's offset slot is left as
                // zero here and filled in later. The four version bytes, the 8-byte date and the
                // 4-byte temperature take 16 bytes, so the image group flag sits at byte 16 and
                // its offset slot at byte 17. Every later section adds 9 bytes: regions at 25/26,
                // scaling at 34/35, notes at 43/44, strip at 52/53, lock-in at 61/62, screening at
                // 70/71, IV at 79/80 and layers at 88/89, which makes the header 97 bytes long.
                p_ImageGrpPosInFileHeader = p_FileStream.Position;  // record position in fileheader
                p_BinaryWriter.Write(System.Convert.ToInt64(0));

                // Write the existence of region group data (1:true or 0:false):
                p_BinaryWriter.Write(regGrpExists_);
                p_RegGrpPosInFileHeader = p_FileStream.Position;  // record position in fileheader
                p_BinaryWriter.Write(System.Convert.ToInt64(0));

                // Write the existence of scaling data (1:true or 0:false):
                p_BinaryWriter.Write(palExists_);
                p_PalPosInFileHeader = p_FileStream.Position;  // record position in fileheader
                p_BinaryWriter.Write(System.Convert.ToInt64(0));

                // Write the existence of notes data (1:true or 0:false):
                p_BinaryWriter.Write(notesExist_);
                p_NotesPosInFileHeader = p_FileStream.Position;  // record position in fileheader
                p_BinaryWriter.Write(System.Convert.ToInt64(0));

                // Write the existence of strip chart data (1:true or 0:false):
                p_BinaryWriter.Write(stripExists_);
                p_StripPosInFileHeader = p_FileStream.Position;  // record position in fileheader
                p_BinaryWriter.Write(System.Convert.ToInt64(0));

                // Write the existence of lock-in test data (1:true or 0:false):
                p_BinaryWriter.Write(LitExists_);
                p_LitPosInFileHeader = p_FileStream.Position;  // record position in fileheader
                p_BinaryWriter.Write(System.Convert.ToInt64(0));

                // Write the existence of thermoreg test data (1:true or 0:false):
                p_BinaryWriter.Write(TsExists_);
                p_TsPosInFileHeader = p_FileStream.Position;  // record position in fileheader
                p_BinaryWriter.Write(System.Convert.ToInt64(0));

                // Write the existence of IV curve data (1:true or 0:false):
                p_BinaryWriter.Write(ivCurveExists_);
                p_IvCurvePosinFileHeader = p_FileStream.Position;  // record position in fileheader
                p_BinaryWriter.Write(System.Convert.ToInt64(0));

                // Write the existence of layer data (1:true or 0:false):
                p_BinaryWriter.Write(layerDataExists_);
                p_LayerDataPosinFileHeader = p_FileStream.Position;  // record position in fileheader
                p_BinaryWriter.Write(System.Convert.ToInt64(0));

                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteFileHeader
        
        /// <summary>
        /// This method writes the background image header.                    
        /// </summary>
        /// <param name="numImages_">Number of images in LOCO mode.</param> 
        /// <param name="refImageExists_">Reference image exists (1:true or 0:false).</param>
        /// <param name="seqRate_">Sequence rate for LOCO mode (Hz).</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteImageGrpHeader(uint numImages_, byte refImageExists_ = 0,
                                               float seqRate_ = 0)
        {
            Cursor l_SaveCurs = null;
            long l_NextPosition = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Get the next position to write a image to in the image 
                // group: 
                l_NextPosition = p_FileStream.Position;
                // Seek to beginning of image group (in the header) and write the
                // current file position (start of the image group) in the header:
                p_BinaryWriter.Flush();  // flush all writing operations to file
                // This is the back-patching step used by every section header writer. The section
                // starts wherever the stream is now, and that position goes into the slot recorded
                // by WriteFileHeader. The flush before the seek pushes buffered bytes to the
                // stream so that Position and the patch agree. The seek back afterwards resumes
                // writing at the section start, so each header writer must be called exactly when
                // its section is about to begin, and only after WriteFileHeader.
                p_FileStream.Seek(p_ImageGrpPosInFileHeader, SeekOrigin.Begin);
                p_BinaryWriter.Write(l_NextPosition);
                p_BinaryWriter.Flush();  // flush all writing operations to file
                // Seek to the next location in the file:
                p_FileStream.Seek(l_NextPosition, SeekOrigin.Begin);
                // Write the image group header to the file:
                p_BinaryWriter.Write(numImages_);  // write number of images
                p_BinaryWriter.Write(refImageExists_);  // write existence of reference image
                p_BinaryWriter.Write(seqRate_);  // write sequence rate
                return true;
            }
            catch (EndOfStreamException)
            {
                // An EndOfStreamException is usually resolved by telling
                // the user the file is an older version, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteImageGrpHeader

        /// <summary>
        /// This method writes the current image header, based on the given
        /// MIL image buffer.                                                  
        /// </summary>
        /// <param name="milImage_">MIL image buffer to use for data (image 
        /// will be converted to shortorfloat before saving).</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteMilBufferHeader(MIL_ID milImage_)
        {
            Cursor l_SaveCurs = null;
            MIL_INT l_SizeBit_MIL = new MIL_INT();
            MIL_INT l_AttributeType_MIL = new MIL_INT();
            MIL_INT l_SizeX_MIL = new MIL_INT();
            MIL_INT l_SizeY_MIL = new MIL_INT();
            try
            {
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Get and save the current image buffer attributes:
                MIL.MbufInquire(milImage_, MIL.M_SIZE_BIT, ref l_SizeBit_MIL);
                MIL.MbufInquire(milImage_, MIL.M_TYPE, ref l_AttributeType_MIL);
                MIL.MbufInquire(milImage_, MIL.M_SIZE_X, ref l_SizeX_MIL);
                MIL.MbufInquire(milImage_, MIL.M_SIZE_Y, ref l_SizeY_MIL);
                // Write the thermal image header to the file stream:
                p_BinaryWriter.Write(System.Convert.ToByte((long)l_SizeBit_MIL));
                // An image type outside the three handled cases writes no type byte, which shifts
                // everything after it.
                if (l_AttributeType_MIL == MIL.M_UNSIGNED)
                {
                    p_BinaryWriter.Write(System.Convert.ToByte(uImage.E_DataType.unsigned));
                }
                else if (l_AttributeType_MIL == MIL.M_SIGNED)
                {
                    p_BinaryWriter.Write(System.Convert.ToByte(uImage.E_DataType.signed));
                }
                else if (l_AttributeType_MIL == MIL.M_FLOAT)
                {
                    p_BinaryWriter.Write(System.Convert.ToByte(uImage.E_DataType.floatingPt));
                }
                p_BinaryWriter.Write(System.Convert.ToUInt16((long)l_SizeX_MIL));
                p_BinaryWriter.Write(System.Convert.ToUInt16((long)l_SizeY_MIL));
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteMilBufferHeader

        /// <summary>
        /// This method writes the thermal image.                              
        /// </summary>
        /// <param name="milImage_">MIL image buffer to use for data (image 
        /// will be converted to shortorfloat before saving).</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteMilBuffer(MIL_ID milImage_)
        {
            Cursor l_SaveCurs = null;
            MIL_INT l_SizeBit_MIL = new MIL_INT();
            MIL_INT l_AttributeType_MIL = new MIL_INT();
            MIL_INT l_SizeX_MIL = new MIL_INT();
            MIL_INT l_SizeY_MIL = new MIL_INT();
            byte[] l_PixValue8bit = null;
            try
            {
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Get and save the current image buffer attributes:
                MIL.MbufInquire(milImage_, MIL.M_SIZE_BIT, ref l_SizeBit_MIL);
                MIL.MbufInquire(milImage_, MIL.M_TYPE, ref l_AttributeType_MIL);
                MIL.MbufInquire(milImage_, MIL.M_SIZE_X, ref l_SizeX_MIL);
                MIL.MbufInquire(milImage_, MIL.M_SIZE_Y, ref l_SizeY_MIL);
                // Write the current thermal image to the file:
                l_PixValue8bit = new byte[System.Convert.ToInt32((long)(l_SizeBit_MIL / 8 * l_SizeY_MIL * l_SizeX_MIL))];
                MIL.MbufGet(milImage_, l_PixValue8bit);  // get data
                p_BinaryWriter.Write(l_PixValue8bit);  // write data
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteMilBuffer
        
        /// <summary>
        /// This method writes the region group header, at the current    
        /// position in the file stream.                                       
        /// </summary>
        /// <param name="numRegions_">Number of regions in the graphic 
        /// buffer.</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteRegGrpHeader(uint numRegions_)
        {
            Cursor l_SaveCurs = null;
            long l_NextPosition = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Get the next position to write a image to in the image 
                // group: 
                l_NextPosition = p_FileStream.Position;
                // Seek to beginning of image group (in the header) and write the
                // current file position (start of the image group) in the header:
                p_BinaryWriter.Flush();  // flush all writing operations to file
                p_FileStream.Seek(p_RegGrpPosInFileHeader, SeekOrigin.Begin);
                p_BinaryWriter.Write(l_NextPosition);
                p_BinaryWriter.Flush();  // flush all writing operations to file
                // Seek to the next location in the file:
                p_FileStream.Seek(l_NextPosition, SeekOrigin.Begin);
                // Write the region group header to the file:
                p_BinaryWriter.Write(System.Convert.ToUInt32(numRegions_));
                return true;
            }
            catch (EndOfStreamException)
            {
                // An EndOfStreamException is usually resolved by telling
                // the user the file is an older version, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteRegGrpHeader

        /// <summary>
        /// This method writes a region header, at the current position in   
        /// the file stream.                                                   
        /// </summary>
        /// <param name="regShape_">Region shape type.</param>
        /// <param name="stat_">Region status code.</param> 
        /// <param name="highLimC_">Region upper limit (C).</param> 
        /// <param name="lowLimC_">Region lower limit (C).</param> 
        /// <param name="hiLimSubC_">Region upper limit (C), for subtraction mode.</param> 
        /// <param name="LoLimSubC_">Region lower limit (C), for subtraction mode.</param> 
        /// <param name="emiss_">Region emissivity.</param> 
        /// <param name="name_">Region name.</param> 
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteRegHeader(byte regShape_, byte stat_,
                                          float highLimC_, float lowLimC_,
                                          float hiLimSubC_, float LoLimSubC_,
                                          float emiss_, string name_)
        {
            Cursor l_SaveCurs = null;
        	int l_RegNameLength;
            try
            {
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Write the region data header to the file stream:
                p_BinaryWriter.Write(regShape_);  // shape type
                p_BinaryWriter.Write(stat_);  // status
                p_BinaryWriter.Write(highLimC_);  // upper limit
                p_BinaryWriter.Write(lowLimC_);  // lower limit
                p_BinaryWriter.Write(hiLimSubC_);  // upper limit, for subtraction mode
                p_BinaryWriter.Write(LoLimSubC_);  // lower limit, for subtraction mode
                p_BinaryWriter.Write(emiss_);  // emissivity
                // The length is in UTF-32 bytes, four per character, so "Spot1" gives 20.
                // Convert.ToUInt16 throws OverflowException above 65535 bytes, which is about
                // 16383 characters.
                l_RegNameLength = System.Text.Encoding.UTF32.GetBytes(name_).Length;
        		p_BinaryWriter.Write(System.Convert.ToUInt16(l_RegNameLength));  // name length
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteRegHeader

        /// <summary>
        /// This method writes a region, at the current position in the      
        /// file stream.                                                       
        /// </summary>
        /// <param name="glReg_">Miplot region graphic list.</param>
        /// <param name="index_">Region index number to be saved.</param>
        /// <param name="name_">Region name.</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteReg(MIL_ID glReg_, MIL_INT index_, string name_)
        {
            Cursor l_SaveCurs = null;
        	MIL_INT l_GraphicType_MIL = new MIL_INT();
        	MIL_INT l_NumVertices_MIL = new MIL_INT();
        	MIL_INT l_ControlPt_MIL = new MIL_INT(); 
		    double l_XCenPix = 0, l_YCenPix = 0;
        	double l_XLen = 0, l_YLen = 0;
        	double l_Angle = 0; 
        	double l_XRad = 0, l_YRad = 0;
        	double l_StartAngle = 0, l_EndAngle = 0;
            try
            {
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Find the region type (point, line, rect, arc, openLin, closedLin):
                MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
                                    MIL.M_GRAPHIC_TYPE, ref l_GraphicType_MIL);
                
                // Write name to the file:
                p_BinaryWriter.Write(System.Text.Encoding.UTF32.GetBytes(name_));
                // Write region to the file:
                if (l_GraphicType_MIL == MIL.M_GRAPHIC_TYPE_DOT)  // if the shape is a point...
                {
                    // Get and save control points:
                    // Center:
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_POSITION_X, ref l_XCenPix);
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_POSITION_Y, ref l_YCenPix);
                    // Write control points to the file:
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_XCenPix));
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_YCenPix));
        		}
                else if (l_GraphicType_MIL == MIL.M_GRAPHIC_TYPE_LINE)  // if the shape is a line...
                {
                    // Get and save control points (start, then end):
                    for (l_ControlPt_MIL = 0; l_ControlPt_MIL < 2; l_ControlPt_MIL++)
                    {
        		        MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), l_ControlPt_MIL,
        		                            MIL.M_POSITION_X, ref l_XCenPix);
        		        MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), l_ControlPt_MIL,
        		                            MIL.M_POSITION_Y, ref l_YCenPix);
                        // Write control points to the file:
                        p_BinaryWriter.Write(System.Convert.ToSingle(l_XCenPix));
                        p_BinaryWriter.Write(System.Convert.ToSingle(l_YCenPix));
                    }
                }
                else if (l_GraphicType_MIL == MIL.M_GRAPHIC_TYPE_RECT)  // if the shape is a rectangle...
                {
                    // This list control is applied before the position and size are inquired, so
                    // the stored values are the ones MgraRectAngle restores with
                    // c_RectCenterAndDimension.
                    MIL.MgraControlList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
                                        c_RectRegControlType, c_RectRegControlValue);
                    // Get and save control points:
                    // Center:
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_POSITION_X, ref l_XCenPix);
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_POSITION_Y, ref l_YCenPix);
                    // Dimensions and angle:
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_RECTANGLE_WIDTH, ref l_XLen);
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_RECTANGLE_HEIGHT, ref l_YLen);
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_ANGLE, ref l_Angle);
                    // Write control points to the file:
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_XCenPix));
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_YCenPix));
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_XLen));
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_YLen));
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_Angle));
                }
                else if (l_GraphicType_MIL == MIL.M_GRAPHIC_TYPE_ARC)  // if the shape is a arc angle...
                {
                    // Get and save control points:
                    // Center:
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_POSITION_X, ref l_XCenPix);
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_POSITION_Y, ref l_YCenPix);
                    // Radii, start and end angles, and angle:
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_RADIUS_X, ref l_XRad);
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_RADIUS_Y, ref l_YRad);
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_START_ANGLE, ref l_StartAngle);
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_END_ANGLE, ref l_EndAngle);
        		    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
        		                        MIL.M_ANGLE, ref l_Angle);
                    // Write control points to the file:
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_XCenPix));
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_YCenPix));
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_XRad));
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_YRad));
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_StartAngle));
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_EndAngle));
                    p_BinaryWriter.Write(System.Convert.ToSingle(l_Angle));
                }
                else if (l_GraphicType_MIL == MIL.M_GRAPHIC_TYPE_POLYLINE)  // if the shape is an open polygon...
                {
                    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
                                        MIL.M_NUMBER_OF_VERTICES, ref l_NumVertices_MIL);
                    // Write the number of vertices to the file:
                    p_BinaryWriter.Write(System.Convert.ToUInt32((long)l_NumVertices_MIL));
                    for (l_ControlPt_MIL = 0; l_ControlPt_MIL < l_NumVertices_MIL; l_ControlPt_MIL++)
                    {
                    	// Get and save control points:
        			    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), l_ControlPt_MIL,
        			                        MIL.M_POSITION_X, ref l_XCenPix);
        			    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), l_ControlPt_MIL,
        			                        MIL.M_POSITION_Y, ref l_YCenPix);
                        // Write control points to the file:
                        p_BinaryWriter.Write(System.Convert.ToSingle(l_XCenPix));
                        p_BinaryWriter.Write(System.Convert.ToSingle(l_YCenPix));
                    }
                }
                else if (l_GraphicType_MIL == MIL.M_GRAPHIC_TYPE_POLYGON)  // if the shape is a closed polygon...
                {
                    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), MIL.M_DEFAULT,
                                        MIL.M_NUMBER_OF_VERTICES, ref l_NumVertices_MIL);
                    // Write the number of vertices to the file:
                    p_BinaryWriter.Write(System.Convert.ToUInt32((long)l_NumVertices_MIL));
                    for (l_ControlPt_MIL = 0; l_ControlPt_MIL < l_NumVertices_MIL; l_ControlPt_MIL++)
                    {
                    	// Get and save control points:
        			    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), l_ControlPt_MIL,
        			                        MIL.M_POSITION_X, ref l_XCenPix);
        			    MIL.MgraInquireList(glReg_, MIL.M_GRAPHIC_INDEX(index_), l_ControlPt_MIL,
        			                        MIL.M_POSITION_Y, ref l_YCenPix);
                        // Write control points to the file:
                        p_BinaryWriter.Write(System.Convert.ToSingle(l_XCenPix));
                        p_BinaryWriter.Write(System.Convert.ToSingle(l_YCenPix));
                    }
                }
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteReg

        /// <summary>
        /// This method writes the scaling group header, at the current
        /// position in the file stream.                                       
        /// </summary>
        /// <param name="type_">Scaling type.</param> 
        /// <param name="absMaxC_">Scaling absolute maximum temperature (C).</param>
        /// <param name="absMinC_">Scaling absolute minimum temperature (C).</param>
        /// <param name="subMaxC_">Scaling subtraction maximum temperature (C).</param>
        /// <param name="subMinC_">Scaling subtraction minimum temperature (C).</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WritePalHeader(byte type_, float absMaxC_,
                                          float absMinC_, float subMaxC_,
                                          float subMinC_)
        {
            Cursor l_SaveCurs = null;
            long l_NextPosition = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Get the next position to write a image to in the image 
                // group: 
                l_NextPosition = p_FileStream.Position;
                
                // Seek to beginning of image group (in the header) and write the
                // current file position (start of the image group) in the header:
                p_BinaryWriter.Flush();  // flush all writing operations to file
                p_FileStream.Seek(p_PalPosInFileHeader, SeekOrigin.Begin);
                p_BinaryWriter.Write(l_NextPosition);
                p_BinaryWriter.Flush();  // flush all writing operations to file
                // Seek to the next location in the file:
                p_FileStream.Seek(l_NextPosition, SeekOrigin.Begin);
                // Write the scaling group header to the file:
                p_BinaryWriter.Write(type_);  // type
                p_BinaryWriter.Write(absMaxC_);  // absolute maximum temperature
                p_BinaryWriter.Write(absMinC_);  // absolute minimum temperature
                p_BinaryWriter.Write(subMaxC_);  // subtraction maximum temperature
                p_BinaryWriter.Write(subMinC_);  // subtraction minimum temperature
                
                return true;
            }
            catch (EndOfStreamException)
            {
                // An EndOfStreamException is usually resolved by telling
                // the user the file is an older version, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WritePalHeader

        /// <summary>
        /// This method writes the notes header, at the current position   
        /// in the file stream.                                                
        /// </summary>
        /// <param name="notes_">Notes text to save.</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteNotesHeader(string notes_)
        {
            Cursor l_SaveCurs = null;
            long l_NextPosition = 0;
            int l_NotesLength = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Get the next position to write to in the notes group: 
                l_NextPosition = p_FileStream.Position;

                // Seek to beginning of notes group (in the header) and write the
                // current file position (start of the notes group) in the header:
                p_BinaryWriter.Flush();  // flush all writing operations to file
                p_FileStream.Seek(p_NotesPosInFileHeader, SeekOrigin.Begin);
                p_BinaryWriter.Write(l_NextPosition);
                p_BinaryWriter.Flush();  // flush all writing operations to file
                // Seek to the next location in the file:
                p_FileStream.Seek(l_NextPosition, SeekOrigin.Begin);
                // Write the notes group header to the file:
                l_NotesLength = System.Text.Encoding.UTF32.GetBytes(notes_).Length;
                p_BinaryWriter.Write(l_NotesLength);
                return true;
            }
            catch (EndOfStreamException)
            {
                // An EndOfStreamException is usually resolved by telling
                // the user the file is an older version, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteNotesHeader

        /// <summary>
        /// This method writes the notes, at the current position in the   
        /// file stream.                                                       
        /// </summary>
        /// <param name="notes_">Notes text to save.</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteNotes(string notes_)
        {
            Cursor l_SaveCurs = null;
            try
            {
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Write the notes group to the file:
                p_BinaryWriter.Write(System.Text.Encoding.UTF32.GetBytes(notes_));
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteNotes

        /// <summary>
        /// This method writes the strip chart header, at the current    
        /// position in the file stream.                                       
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteStripHeader()
        {
            Cursor l_SaveCurs = null;
            long l_NextPosition = 0;
            int l_Ind = 0;
            byte l_CurrPen = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Get the next position to write a image to in the image 
                // group: 
                l_NextPosition = p_FileStream.Position;

                // Seek to beginning of image group (in the header) and write the
                // current file position (start of the image group) in the header:
                p_BinaryWriter.Flush();  // flush all writing operations to file
                p_FileStream.Seek(p_StripPosInFileHeader, SeekOrigin.Begin);
                p_BinaryWriter.Write(l_NextPosition);
                p_BinaryWriter.Flush();  // flush all writing operations to file
                // Seek to the next location in the file:
                p_FileStream.Seek(l_NextPosition, SeekOrigin.Begin);
                // Write the image group header to the file:
                p_BinaryWriter.Write(System.Convert.ToByte(uImage.g_SubMode));  // write subtraction mode setting
                // The strip header layout is a subtraction-mode byte, an int count, four pen
                // flags, four region bytes and four stat bytes, 17 bytes in all. ReadStripHeader
                // reads it in that order.
                p_BinaryWriter.Write(pStripChart.List_PlotXPts.Count);  // write number of time increments
                for (l_Ind = 0; l_Ind < 4; l_Ind++)
                {
                    if (pStripChart.g_ShowPlot[l_Ind] == true)
                    {
                        l_CurrPen = 1;
                    }
                    else
                    {
                        l_CurrPen = 0;
                    }
                    p_BinaryWriter.Write(l_CurrPen);  // write pen settings in UI
                }
                // The casts to byte keep one byte per value. ReadStripHeader accepts only regions
                // below 10 and stats from 0 to 2.
                p_BinaryWriter.Write((byte)pStripChart.g_Region[0]);  // write pen 0 region (channel) selection
                p_BinaryWriter.Write((byte)pStripChart.g_Region[1]);  // write pen 1 region (channel) selection
                p_BinaryWriter.Write((byte)pStripChart.g_Region[2]);  // write pen 2 region (channel) selection
                p_BinaryWriter.Write((byte)pStripChart.g_Region[3]);  // write pen 3 region (channel) selection
                p_BinaryWriter.Write((byte)pStripChart.g_TestStat[0]);  // write pen 0 report stat selection
                p_BinaryWriter.Write((byte)pStripChart.g_TestStat[1]);  // write pen 1 report stat selection
                p_BinaryWriter.Write((byte)pStripChart.g_TestStat[2]);  // write pen 2 report stat selection
                p_BinaryWriter.Write((byte)pStripChart.g_TestStat[3]);  // write pen 3 report stat selection

                return true;
            }
            catch (EndOfStreamException)
            {
                // An EndOfStreamException is usually resolved by telling
                // the user the file is an older version, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteStripHeader

        /// <summary>
        /// This method writes the strip chart data points, at the current    
        /// position in the file stream.                                       
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteStrip()
        {
            Cursor l_SaveCurs = null;
            int l_Ind = 0;
            try
            {
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Show the progress bar:
                pProgress.ShowformInvoke("Saving Strip Chart", false, false, 0, (pStripChart.List_PlotXPts.Count - 1), 0);

                // Write the strip chart data points to the file: 
                for (l_Ind = 0; l_Ind < pStripChart.List_PlotXPts.Count; l_Ind++)
                {
                        // Each time increment takes 20 bytes: one time float and four pen
                        // temperature floats, in the order ReadStrip reads them back.
                        p_BinaryWriter.Write(System.Convert.ToSingle(pStripChart.List_PlotXPts[l_Ind]));  // write time in seconds
                        p_BinaryWriter.Write(System.Convert.ToSingle(currUnitsToMetric_Temp(pStripChart.List_PlotYPts0[l_Ind])));  // write temp for pen0
                        p_BinaryWriter.Write(System.Convert.ToSingle(currUnitsToMetric_Temp(pStripChart.List_PlotYPts1[l_Ind])));  // write temp for pen1
                        p_BinaryWriter.Write(System.Convert.ToSingle(currUnitsToMetric_Temp(pStripChart.List_PlotYPts2[l_Ind])));  // write temp for pen2
                        p_BinaryWriter.Write(System.Convert.ToSingle(currUnitsToMetric_Temp(pStripChart.List_PlotYPts3[l_Ind])));  // write temp for pen3
                        // Set the progress bar value, which also updates the progress bar display:
                        pProgress.SetValueInvoke(l_Ind);
                }   
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Close the progress bar: 
                pProgress.CloseformInvoke();
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteStrip

        /// <summary>
        /// This method converts from the current user unit setting to    
        /// Metric (deg C).  Note: This method is needed because the user 
        /// unit setting can be Metric, English, or Camera range, but the
        /// software cannot import file plot data differently (for plot range 
        /// auto-scaling to work).                                             
        /// </summary>
        /// <param name="temp_">Value of temperature in current user unit, to be converted to Metric (deg C).</param>
        /// <returns>Temperatures converted to Metric temperature (deg C).</returns>
        private static double currUnitsToMetric_Temp(double temp_)
        {
            double l_Temperature = 0;
            try
            {
                // Convert from current user unit setting to Metric (deg C):
                if (pUserPref.g_Units == pUserPref.E_Units.english)
                {
                    if (uImage.g_SubMode == uImage.E_SubtractMode.on)
                    {
                        // In subtraction mode the values are temperature differences, so only the
                        // scale factor applies. For example, 18 F becomes 10 C, while an absolute
                        // 212 F becomes 100 C through the 32-degree offset below.
                        l_Temperature = (5.0 / 9.0) * (temp_);
                    }
                    else
                    {
                        l_Temperature = (5.0 / 9.0) * (temp_ - 32.0);
                    }
                }
                else
                {
                    // The stored plot data is always in C, whatever the display units are.
                    l_Temperature = temp_;
                }  // note: metric is not changed; all other settings are changed to metric
                // Return the converted temperature:
                return l_Temperature;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return 0;
            }
        }  // end method currUnitsToMetric_Temp 

        /// <summary>
        /// This method writes the lock-in test header, at the current    
        /// position in the file stream.                                       
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteLitHeader()
        {
            Cursor l_SaveCurs = null;
            long l_NextPosition = 0;
            int l_Ind = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Get the next position to write a image to in the image 
                // group: 
                l_NextPosition = p_FileStream.Position;

                // Seek to beginning of image group (in the header) and write the
                // current file position (start of the image group) in the header:
                p_BinaryWriter.Flush();  // flush all writing operations to file
                p_FileStream.Seek(p_LitPosInFileHeader, SeekOrigin.Begin);
                p_BinaryWriter.Write(l_NextPosition);
                p_BinaryWriter.Flush();  // flush all writing operations to file
                // Seek to the next location in the file:
                p_FileStream.Seek(l_NextPosition, SeekOrigin.Begin);
                // Write the image group header to the file:
                p_BinaryWriter.Write((uint)pLitUi.g_DataCyclesCompleted);  // write data cycles completed
                p_BinaryWriter.Write((uint)pLitUi.g_AcceptedImages);  // write number of accepted images
                p_BinaryWriter.Write((uint)pLitUi.g_RejectedImages);  // write number of rejected images
                // ReadLitHeader reads four bytes here as a uint.
                p_BinaryWriter.Write(pLitUi.g_SessionsCompletedTimeSec);  // write session completed time
                // Write the number of images for each bin (one for each Hz):
                for (l_Ind = 0; l_Ind < uCal.g_FrameRate; l_Ind++)
                {
                    p_BinaryWriter.Write((uint)pLitUi.g_NumBinImages[l_Ind]);
                }
                return true;
            }
            catch (EndOfStreamException)
            {
                // An EndOfStreamException is usually resolved by telling
                // the user the file is an older version, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteLitHeader

        /// <summary>
        /// This method writes the individual image header information,  
        /// at the current position in the file stream.                        
        /// </summary>
        /// <param name="bitSize_">Thermal image bit size.</param>
        /// <param name="dataType_">Thermal image data type (0=unsigned, 1=signed, 2=float).</param>
        /// <param name="width_">Thermal image width.</param>
        /// <param name="height_">Thermal image height.</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteImageHeader(byte bitSize_, byte dataType_, 
                                            ushort width_, ushort height_)
        {
            Cursor l_SaveCurs = null;
            try
            {
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; }

                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                p_BinaryWriter.Write(bitSize_);  // write thermal image bit size
                p_BinaryWriter.Write(dataType_);  // write thermal image data type 
                p_BinaryWriter.Write(width_);  // write thermal image width
                p_BinaryWriter.Write(height_);  // write thermal image height
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteImageHeader

        /// <summary>
        /// This method writes the raw 64-bit thermal images data in    
        /// the bin sums, at the current position in the file stream.          
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteLit()
        {
            Cursor l_SaveCurs = null;
            int l_Ind = 0;
            long[] l_CurrImage = null;
            byte[] l_Byte8 = null;
            byte[] l_BytesForLong = null;
            int l_EightArrLength = 0;
            int l_BytesForLongArrLength = 0;
            int l_Ind0 = 0;
            int l_Ind1 = 0;
            try
            {
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Show the progress bar:
                pProgress.ShowformInvoke("Saving Lock-in Test", false, false, 0, (uCal.g_FrameRate), 0);

                // Write the thermal images data, measurement by measurement (each bin
                // is one measurement): 
                for (l_Ind = 0; l_Ind < (uCal.g_FrameRate); l_Ind++)
                {
                    l_CurrImage = pLitUi.g_BinSum[l_Ind];
                    // The header values 64 and 1 (signed) are the exact values that ReadLit
                    // checks, so they must change together.
                    WriteImageHeader(64, 1, (ushort)uCal.g_ImageSizeX, (ushort)uCal.g_ImageSizeY);  // bit size, type, width, height
                    // Eight bytes per 64-bit pixel.
                    l_EightArrLength = 8 * uCal.g_ImageSizeY * uCal.g_ImageSizeX;
                    l_Byte8 = new byte[l_EightArrLength];
                    l_BytesForLongArrLength = 0;
                    for (l_Ind0 = 0; l_Ind0 < uCal.g_ImageSizeY * uCal.g_ImageSizeX; l_Ind0++)
                    {
                        // BitConverter uses the machine byte order, and ReadLit decodes with
                        // BitConverter.ToInt64 at offsets 8 times the pixel index. For example, a
                        // 320x240 image gives 76,800 pixels and 614,400 bytes.
                        l_BytesForLong = System.BitConverter.GetBytes(l_CurrImage[l_Ind0]);
                        for (l_Ind1 = 0; l_Ind1 < l_BytesForLong.Length; l_Ind1++)
                        {
                            l_Byte8[l_BytesForLongArrLength++] = l_BytesForLong[l_Ind1];
                        }
                    }
                    p_BinaryWriter.Write(l_Byte8);  // write thermal image 
        		    pProgress.SetValueInvoke(l_Ind + 1);
                }

                // Write averaged and registered raw image to the file:
                WriteMilBufferHeader(pLitUi.g_milMorphingAvgF32);  // write thermal image header
                WriteMilBuffer(pLitUi.g_milMorphingAvgF32);  // write thermal image

                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                pProgress.CloseformInvoke();
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteLit

        /// <summary>
        /// This method writes the thermoregulation screening header, at the
        /// current position in the file stream.                               
        /// </summary>
        /// <param name="feverThreshC_">Fever threshold temperature (C).</param> 
        /// <param name="skinOffC_">Skin offset threshold temperature (C).</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteTsHeader(float feverThreshC_, float skinOffC_)
        {
            Cursor l_SaveCurs = null;
            long l_NextPosition = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Get the next position to write a image to in the image 
                // group: 
                l_NextPosition = p_FileStream.Position;

                // Seek to beginning of image group (in the header) and write the
                // current file position (start of the image group) in the header:
                p_BinaryWriter.Flush();  // flush all writing operations to file
                p_FileStream.Seek(p_TsPosInFileHeader, SeekOrigin.Begin);
                p_BinaryWriter.Write(l_NextPosition);
                p_BinaryWriter.Flush();  // flush all writing operations to file
                // Seek to the next location in the file:
                p_FileStream.Seek(l_NextPosition, SeekOrigin.Begin);
                // Write the image group header to the file:
                p_BinaryWriter.Write(feverThreshC_);  // write fever threshold temp
                p_BinaryWriter.Write(skinOffC_);  // write skin offset temp
                
                return true;
            }
            catch (EndOfStreamException)
            {
                // An EndOfStreamException is usually resolved by telling
                // the user the file is an older version, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteTsHeader

        /// <summary>
        /// This method writes the IV curve header, at the current   
        /// position in the file stream.                                       
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteIvCurveHeader()
        {
            Cursor l_SaveCurs = null;
            long l_NextPosition = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Get the next position to write a image to in the image 
                // group: 
                l_NextPosition = p_FileStream.Position;

                // Seek to beginning of image group (in the header) and write the
                // current file position (start of the image group) in the header:
                p_BinaryWriter.Flush();  // flush all writing operations to file
                p_FileStream.Seek(p_IvCurvePosinFileHeader, SeekOrigin.Begin);
                p_BinaryWriter.Write(l_NextPosition);
                p_BinaryWriter.Flush();  // flush all writing operations to file
                // Seek to the next location in the file:
                p_FileStream.Seek(l_NextPosition, SeekOrigin.Begin);
                // Write the image group header to the file:
                p_BinaryWriter.Write(pInstIv.List_XPts.Count);  // write number of points
                
                return true;
            }
            catch (EndOfStreamException)
            {
                // An EndOfStreamException is usually resolved by telling
                // the user the file is an older version, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteIvCurveHeader

        /// <summary>
        /// This method writes the IV curve data points, at the current    
        /// position in the file stream.                                       
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteIvCurve()
        {
            Cursor l_SaveCurs = null;
            int l_Ind = 0;
            try
            {
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Show the progress bar:
                pProgress.ShowformInvoke("Saving IV Curve", false, false, 0, (pInstIv.List_XPts.Count - 1), 0);

                // Write the IV data points to the file: 
                for (l_Ind = 0; l_Ind < pInstIv.List_XPts.Count; l_Ind++)
                {
                        p_BinaryWriter.Write(System.Convert.ToSingle(pInstIv.List_XPts[l_Ind]));  // write voltage
                        p_BinaryWriter.Write(System.Convert.ToSingle(pInstIv.List_YPts[l_Ind]));  // write current
                        // Set the progress bar value, which also updates the progress bar display:
                        pProgress.SetValueInvoke(l_Ind);
                }   
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Close the progress bar: 
                pProgress.CloseformInvoke();
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteIvCurve

        /// <summary>
        /// This method writes the Layer data header, at the current    
        /// position in the file stream.                                       
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteLayerDataHeader()
        {
            Cursor l_SaveCurs = null;
            long l_NextPosition = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Get the next position to write a image to in the image 
                // group: 
                l_NextPosition = p_FileStream.Position;

                // Seek to beginning of image group (in the header) and write the
                // current file position (start of the image group) in the header:
                p_BinaryWriter.Flush();  // flush all writing operations to file
                p_FileStream.Seek(p_LayerDataPosinFileHeader, SeekOrigin.Begin);
                p_BinaryWriter.Write(l_NextPosition);
                p_BinaryWriter.Flush();  // flush all writing operations to file
                // Seek to the next location in the file:
                p_FileStream.Seek(l_NextPosition, SeekOrigin.Begin);
                // Write the image group header to the file:
                p_BinaryWriter.Write(pLitDepth.g_RowData.Length);  // write number of points
                
                return true;
            }
            catch (EndOfStreamException)
            {
                // An EndOfStreamException is usually resolved by telling
                // the user the file is an older version, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteLayerDataHeader

        /// <summary>
        /// This method writes the Layer data points, at the current    
        /// position in the file stream.                                       
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool WriteLayerData()
        {
            Cursor l_SaveCurs = null;
            int l_Length = 0;
            int l_Ind = 0;
            try
            {
                if (p_BinaryWriter == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanWrite == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Get the length of data:
                l_Length = pLitDepth.g_RowData.Length;
                // Show the progress bar:
                pProgress.ShowformInvoke("Saving Layer Data", false, false, 0, (l_Length - 1), 0);

                // Write the Layer data points to the file: 
                for (l_Ind = 0; l_Ind < l_Length; l_Ind++)
                {
                        // BinaryWriter.Write(string) writes a length prefix followed by the string
                        // in the writer's UTF-32 encoding. ReadLayerData reads it back with
                        // ReadString, which requires the reader to use the same encoding.
                        p_BinaryWriter.Write(pLitDepth.g_RowData[l_Ind].Name_);  // write name
                        p_BinaryWriter.Write(pLitDepth.g_RowData[l_Ind].Thickness_);  // write thickness
                        p_BinaryWriter.Write(pLitDepth.g_RowData[l_Ind].ThermCond_);  // write thermal conductivity
                        // Set the progress bar value, which also updates the progress bar display:
                        pProgress.SetValueInvoke(l_Ind);
                }   
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Close the progress bar: 
                pProgress.CloseformInvoke();
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method WriteLayerData
        #endregion Write Functions

        #region Read Functions:
        /// <summary>
        /// This method opens the file stream for reading. It closes the file
        /// stream if it is currently open before trying to open a new one.   
        /// </summary>
        /// <param name="filename_">File name.</param>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool OpenFileStreamForRead(string filename_)
        {
            Encoding l_FileEncoding = null;
            try
            {
                // Terminate the file streams, no matter what state they are in. The
                // file streams are also terminated if the CloseFileStreamForRead
                // method is called again later:
                CloseFileStreamForRead();
                // If the file name does not exist, do nothing:
                if (File.Exists(filename_) == false)
                {
                    return false;
                }
                l_FileEncoding = System.Text.Encoding.UTF32;  // so that strings will be Unicode arbitrary language (UTF-32) format
                // Create the file stream:
                p_FileStream = new FileStream(filename_, FileMode.Open,
                                              FileAccess.Read, FileShare.None);
                // Create the binary reader: 
                p_BinaryReader = new BinaryReader(p_FileStream, l_FileEncoding);
                return true;
            }
            catch (IOException)
            {
                uUtility.ShowExclamMessage("The file is currently in use and cannot be opened for reading.",
                                           "\r\n\n" + filename_, "Open File For Reading", true);
                return false;
            }
            catch (Exception f_Exc)
            {
                CloseFileStreamForRead();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
        }  // end method OpenFileStreamForRead

        /// <summary>
        /// This method closes the file stream for reading.                    
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool CloseFileStreamForRead()
        {
            try
            {    
                // If the binary reader exists, close it:
                if (p_BinaryReader != null)
                {
                    // The reader is closed before the stream, as the writer is.
                    p_BinaryReader.Close();
                    p_BinaryReader = null;
                }
                // If the file stream exists, close it:
                if (p_FileStream != null)
                {
                    p_FileStream.Close();
                    p_FileStream = null;
                }
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
        }  // end method CloseFileStreamForRead

        /// <summary>
        /// This method reads the file header.                                 
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadFileHeader()
        {
            Cursor l_SaveCurs = null;
            byte l_Read = 0;
            float l_Temp = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Read the file header to the file stream:

                // Read the major file version number:
                g_VerMajRead = System.Convert.ToByte(p_BinaryReader.ReadByte());

                // Read the minor file version number:
                g_VerMinRead = System.Convert.ToByte(p_BinaryReader.ReadByte());

                // Read the revision file version number:
                g_VerRevRead = System.Convert.ToByte(p_BinaryReader.ReadByte());

                // Read the build file version number:
                g_VerBldRead = System.Convert.ToByte(p_BinaryReader.ReadByte());

                // Read the file date:
                g_DateRead = System.Convert.ToInt64(p_BinaryReader.ReadInt64());

                // Read the background temperature:
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                // Verify that the temperature is within the valid range:
                if ((l_Temp >= uCal.g_16BitMinTempC) && (l_Temp <= uCal.g_16BitMaxTempC))
                {
                    g_BackgndTempCRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }

                // Read the existence of image group data (1:true or 0:false):
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                // Each existence flag must be exactly 0 or 1, which catches a misaligned or
                // foreign file early.
                if (l_Read == 0 || l_Read == 1)
                {
                    g_ImageGrpExistsRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                g_ImageGrpHeaderOffsetRead = System.Convert.ToInt64(p_BinaryReader.ReadInt64());

                // Read the existence of region group data (1:true or 0:false):
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                if (l_Read == 0 || l_Read == 1)
                {
                    g_RegGrpExistsRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                g_RegGrpHeaderOffsetRead = System.Convert.ToInt64(p_BinaryReader.ReadInt64());

                // Read the existence of scaling data (1:true or 0:false):
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                if (l_Read == 0 || l_Read == 1)
                {
                    g_PalExistsRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                g_PalHeaderOffsetRead = System.Convert.ToInt64(p_BinaryReader.ReadInt64());

                // Read the existence of notes data (1:true or 0:false):
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                if (l_Read == 0 || l_Read == 1)
                {
                    g_NotesExistsRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                g_NotesHeaderOffsetRead = System.Convert.ToInt64(p_BinaryReader.ReadInt64());

                // Read the existence of strip chart data (1:true or 0:false):
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                if (l_Read == 0 || l_Read == 1)
                {
                    g_StripExistsRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                g_StripHeaderOffsetRead = System.Convert.ToInt64(p_BinaryReader.ReadInt64());

                // Read the existence of lock-in test data (1:true or 0:false):
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                if (l_Read == 0 || l_Read == 1)
                {
                    g_LitExistsRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                g_LitHeaderOffsetRead = System.Convert.ToInt64(p_BinaryReader.ReadInt64());

                // Read the existence of thermoreg screening data (1:true or 0:false):
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                if (l_Read == 0 || l_Read == 1)
                {
                    g_TsExistsRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                g_TsHeaderOffsetRead = System.Convert.ToInt64(p_BinaryReader.ReadInt64());

                // Read the existence of IV curve data (1:true or 0:false):
                if (IsVersionOrHigher(g_VerMajRead, g_VerMinRead, g_VerRevRead, g_VerBldRead, 7, 4, 16, 0))
                {
                    l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                    if (l_Read == 0 || l_Read == 1)
                    {
                        g_IvCurveExistsRead = l_Read;
                    }
                    else
                    {
                        uUtility.DisplayFileFormatErrorMessage();
                        return false;
                    }
                    g_IvCurveHeaderOffsetRead = System.Convert.ToInt64(p_BinaryReader.ReadInt64());
                }
                
                // The layer fields come after the IV fields, so this check must stay after the IV
                // block.
                if (IsVersionOrHigher(g_VerMajRead, g_VerMinRead, g_VerRevRead, g_VerBldRead, 7, 5, 0, 0))
                {
                    // Read the existence of layer data (1:true or 0:false):
                    l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                    if (l_Read == 0 || l_Read == 1)
                    {
                        g_LayerDataExistsRead = l_Read;
                    }
                    else
                    {
                        uUtility.DisplayFileFormatErrorMessage();
                        return false;
                    }
                    g_LayerDataHeaderOffsetRead = System.Convert.ToInt64(p_BinaryReader.ReadInt64());
                }

                return true;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadFileHeader

        /// <summary>
        /// This method compares each version value of the given reference
        /// version with the given check version and determines if the check
        /// version values are at least that major, that minor, etc.,
        /// respectively, to the reference version.                           
        /// </summary>
        /// <param name="chkMaj_">File Major version number to check with reference version.</param>
        /// <param name="chkMin_">File Minor version number to check with reference version.</param>
        /// <param name="chkBld_">File Build version number to check with reference version.</param>
        /// <param name="chkRev_">File Revision version number to check with reference version.</param>
        /// <param name="refMaj_">Reference file Major version number.</param>
        /// <param name="refMin_">Reference file Minor version number.</param>
        /// <param name="refBld_">Reference file Build version number.</param>
        /// <param name="refRev_">Reference file Revision version number.</param>
        /// <returns>Check version is at least reference version (true) or not (false).</returns>
        private static bool IsVersionOrHigher(byte chkMaj_, byte chkMin_,
                                              byte chkBld_, byte chkRev_,
                                              byte refMaj_, byte refMin_,
                                              byte refBld_, byte refRev_)
        {
            bool l_IsAtLeastRef = false;
            try
            {
                // Test the majors:
                if (chkMaj_ > refMaj_)
                {
                    l_IsAtLeastRef = true;
                }
                else if (chkMaj_ == refMaj_)
                {
                    // Test the minors:
                    if (chkMin_ > refMin_)
                    {
                        l_IsAtLeastRef = true;
                    }
                    else if (chkMin_ == refMin_)
                    {
                        // Test the builds:
                        if (chkBld_ > refBld_)
                        {
                            l_IsAtLeastRef = true;
                        }
                        else if (chkBld_ == refBld_)
                        {
                            // Test the revisions:
                            if (chkRev_ >= refRev_)
                            {
                                l_IsAtLeastRef = true;
                            }
                        }
                    }
                }

                return l_IsAtLeastRef;
            }
            catch (EndOfStreamException)
            {
                // An EndOfStreamException is usually resolved by telling
                // the user the file is an older version, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
        }  // end method IsVersionOrHigher

        /// <summary>
        /// This method reads the background image header.                     
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadImageGrpHeader()
        {
            Cursor l_SaveCurs = null;
            byte l_Read = 0;
            float l_Temp = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Seek the image group header in the file stream with position of
                // image group header in the file: 
                p_FileStream.Seek(g_ImageGrpHeaderOffsetRead, SeekOrigin.Begin);

                // Read the image group header to the file stream:
                
                // Read the number of images in LOCO mode:
                g_ImageNumImagesRead = System.Convert.ToUInt32(p_BinaryReader.ReadUInt32());
                
                // Read the existence of reference image (1:true or 0:false):
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                if (l_Read == 0 || l_Read == 1)
                {
                    g_ImageRefExistsRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                
                // Read the sequence rate for LOCO mode (Hz):
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                // The sequence rate must be between 0 and 60 Hz.
                if (l_Temp >= 0 && l_Temp <= 60)
                {
                    g_ImageSeqRateRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }

                return true;
            }
            catch (EndOfStreamException)
            {
                // Display a message telling the user the file has been corrupted
                // and cannot be accessed:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadImageGrpHeader

        /// <summary>
        /// This method reads the current image header.                        
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadImageHeader()
        {
            Cursor l_SaveCurs = null;
            byte l_Read = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Read the image header from the file stream:
                // Read the image bits per pixel:
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                // The accepted depths are 1, 8, 16, 32 and 64 bits. The 64-bit depth is used by
                // the lock-in bins.
                if (l_Read == 1 || l_Read == 8 || l_Read == 16 || l_Read == 32 || l_Read == 64)
                {
                    g_ImageBitDepthRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }

                // Read the image type (0:int, 1:signed int, 2:flt):
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                if (l_Read == 0 || l_Read == 1 || l_Read == 2)
                {
                    g_ImageTypeRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                
                // Read the image width:
                g_ImageWidthRead = System.Convert.ToUInt16(p_BinaryReader.ReadUInt16());

                // Read the image height:
                g_ImageHeightRead = System.Convert.ToUInt16(p_BinaryReader.ReadUInt16());

                return true;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadImageHeader

        /// <summary>
        /// This method reads the current image, based on the MIL 
        /// file reading functions (basically same as ReadMilBuffer);
        /// therefore, the image has to be saved to an image file  
        /// with software no older than V7.0, when the MIL file reading
        /// functions were added) and returns a new MIL Image      
        /// buffer.                                                            
        /// </summary>
        /// <returns>MIL buffer with new image (null if not success).</returns>
        public static MIL_ID ReadMilBuffer()
        {
            Cursor l_SaveCurs = null;
            MIL_ID l_Image_MIL = MIL.M_NULL;
            MIL_INT l_Signed_MIL = new MIL_INT();
            int l_TotBytes = 0;
            byte[] l_PixData8bit = null;
            try
            {
                if (p_BinaryReader == null) { return l_Image_MIL; }
                if (p_FileStream == null) { return l_Image_MIL; }
                if (p_FileStream.CanRead == false) { return l_Image_MIL; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Set the image buffer attribute based on whether the saved
                // image buffer is signed or unsigned:
                if (g_ImageTypeRead == 0)
                {
                    l_Signed_MIL = MIL.M_UNSIGNED;
                }
                else if (g_ImageTypeRead == 1)
                {
                    l_Signed_MIL = MIL.M_SIGNED;
                }
                else if (g_ImageTypeRead == 2)
                {
                    l_Signed_MIL = MIL.M_FLOAT;
                }

                // Allocate a new MIL buffer based on width, height, bit size, and
                // type:
                MIL.MbufAlloc2d(uMil.g_milSystem,
                                System.Convert.ToInt32(g_ImageWidthRead),
                                System.Convert.ToInt32(g_ImageHeightRead),
                                System.Convert.ToInt32(g_ImageBitDepthRead) + l_Signed_MIL,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref l_Image_MIL);

                // Put the image data to the buffer:
                l_TotBytes = ((g_ImageBitDepthRead/8) * g_ImageHeightRead * g_ImageWidthRead);  // total bytes of data in image
                l_PixData8bit = p_BinaryReader.ReadBytes(l_TotBytes);  // read thermal image data
                MIL.MbufPut(l_Image_MIL, l_PixData8bit);  // write data to MIL buffer
                
                // The caller owns the returned buffer and must free it with MbufFree.
                return l_Image_MIL;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return MIL.M_NULL;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadMilBuffer
        
        /// <summary>
        /// This method reads the Fotovix S takeoff thermal image file
        /// (file format definition obsolete; therefore,  
        /// the method is no longer supported) and returns a new MIL Image 
        /// buffer.                                                            
        /// </summary>
        /// <returns>MIL buffer with new image (null if not success).</returns>
        public static MIL_ID ReadConvertedThermalImageFile()
        {
            Cursor l_SaveCurs = null;
            MIL_ID l_Image_MIL = MIL.M_NULL;
            int l_TotBytes = 0;
            byte[] l_PixData8bit = null;
            try
            {
                if (p_BinaryReader == null) { return l_Image_MIL; }
                if (p_FileStream == null) { return l_Image_MIL; }
                if (p_FileStream.CanRead == false) { return l_Image_MIL; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Allocate a new MIL buffer based on width, height, bit size, and
                // type:
                MIL.MbufAlloc2d(uMil.g_milSystem,
                                320,
                                240,
                                16 + MIL.M_UNSIGNED,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref l_Image_MIL);
                // Set parameters on reading:
                l_TotBytes = (160*120*4*2);  // total bytes of data in image
                // Get the image data from the file:
                l_PixData8bit = p_BinaryReader.ReadBytes(l_TotBytes);  // read thermal image data
                // Put the data to the buffer:
                MIL.MbufPut(l_Image_MIL, l_PixData8bit);  // write data to MIL buffer
                
                return l_Image_MIL;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return MIL.M_NULL;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadConvertedThermalImageFile

        /// <summary>
        /// This method reads the Fotovix S takeoff Image Correction file
        /// (file format definition obsolete; therefore,  
        /// the method is no longer supported) and returns a new MIL Image 
        /// buffer.                                                            
        /// </summary>
        /// <returns>MIL buffer with new image (null if not success).</returns>
        public static MIL_ID ReadConvertedImageCorrectionFile()
        {
            Cursor l_SaveCurs = null;
            MIL_ID l_Image_MIL = MIL.M_NULL;
            int l_TotBytes = 0;
            byte[] l_PixData8bit = null;
            try
			{
                if (p_BinaryReader == null) { return l_Image_MIL; }
                if (p_FileStream == null) { return l_Image_MIL; }
                if (p_FileStream.CanRead == false) { return l_Image_MIL; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Allocate a new MIL buffer based on width, height, bit size, and
                // type:
                MIL.MbufAlloc2d(uMil.g_milSystem,
                                320,
                                240,
                                16 + MIL.M_SIGNED,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref l_Image_MIL);
                // Set parameters on reading:
                l_TotBytes = (160*120*4*2);  // total bytes of data in correction image
                // Get the correction data from the file:
                l_PixData8bit = p_BinaryReader.ReadBytes(l_TotBytes);  // read thermal correction image data
                // Put the data to the buffer:
                MIL.MbufPut(l_Image_MIL, l_PixData8bit);  // write correction data to MIL buffer
                
                return l_Image_MIL;
			}
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return MIL.M_NULL;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadConvertedImageCorrectionFile
        
        /// <summary>
        /// This method reads the regions group header.                        
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadRegGrpHeader()
        {
            Cursor l_SaveCurs = null;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Seek the regions group header in the file stream with position of
                // regions group header in the file: 
                p_FileStream.Seek(g_RegGrpHeaderOffsetRead, SeekOrigin.Begin);

                // Read the number of regions stored in the data:
                g_RegNumRegionsRead = System.Convert.ToUInt32(p_BinaryReader.ReadUInt32());

                return true;
            }
            catch (EndOfStreamException)
            {
                // Display a message telling the user the file has been corrupted
                // and cannot be accessed:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadRegGrpHeader

        /// <summary>
        /// This method reads the region header, at the current position   
        /// in the file stream.                                                
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadRegHeader()
        {
            Cursor l_SaveCurs = null;
            byte l_Read = 0;
            float l_Temp = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Read the region data header from the file stream:
                // Read the shape type:
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                // Shape codes range from 0 (point) to 5 (closed polygon). Anything else stops the
                // load.
                if (l_Read >= 0 && l_Read <= 5)
                {
                    g_RegShapeRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the status:
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                if (l_Read >= 0 && l_Read <= 4)
                {
                    g_RegStatRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the upper limit:
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                if (l_Temp >= uCal.g_16BitMinTempC && l_Temp <= uCal.g_16BitMaxTempC)
                {
                    g_RegHighLimCRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the lower limit:
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                if (l_Temp >= uCal.g_16BitMinTempC && l_Temp <= uCal.g_16BitMaxTempC)
                {
                    g_RegLowLimCRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the upper limit, for subtraction mode:
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                if (l_Temp >= uCal.g_16BitMinTempC && l_Temp <= uCal.g_16BitMaxTempC)
                {
                    g_RegHiLimSubCRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the lower limit, for subtraction mode:
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                if (l_Temp >= uCal.g_16BitMinTempC && l_Temp <= uCal.g_16BitMaxTempC)
                {
                    g_RegLoLimSubCRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the emissivity:
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                // Emissivity must lie between 0 and 1.
                if (l_Temp >= 0 && l_Temp <= 1)
                {
                    g_RegEmissRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the name length:
                g_RegNameLenRead = System.Convert.ToUInt16(p_BinaryReader.ReadUInt16());              

                return true;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadRegHeader         

        /// <summary>
        /// This method reads a region, at the current position in the file 
        /// stream.                                                            
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadReg()
        {
            Cursor l_SaveCurs = null;
            MIL_INT l_ControlPtNum = 0;
            float l_XCenPix = 0, l_YCenPix = 0;
            float l_XLeft = 0, l_YTop = 0;
            float l_XLen = 0, l_YLen = 0;
            float l_XRad = 0, l_YRad = 0;
            float l_StartAngle = 0, l_EndAngle = 0;
            float l_Angle = 0;
            uint l_NumVertices = 0;
            double[] l_XVect = null;
            double[] l_YVect = null;

            try
            {
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                
                // Read the region name into a storage array:
                g_RegNameRead = p_BinaryReader.ReadBytes(g_RegNameLenRead);

                // Read the region to the temporary MIL draw buffer:
                if (g_RegShapeRead == 0)  // if the shape is a point...
                {
                    // Read and restore control points:
                    // Center:
                    l_XCenPix = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    l_YCenPix = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    // Restore the dot:
                    MIL.MgraDot(uGraphics.g_gcGraphics, uGraphics.g_glOpenReg,
                                System.Convert.ToDouble(l_XCenPix),
                                System.Convert.ToDouble(l_YCenPix));
                }
                else if (g_RegShapeRead == 1)  // if the shape is a line...
                {
                    // Read and restore control points:
                    // Start:
                    l_XCenPix = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    l_YCenPix = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    // End:
                    l_XLeft = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    l_YTop = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    // Restore the line:
                    MIL.MgraLine(uGraphics.g_gcGraphics, uGraphics.g_glOpenReg,
                                 System.Convert.ToDouble(l_XCenPix),
                                 System.Convert.ToDouble(l_YCenPix),
                                 System.Convert.ToDouble(l_XLeft),
                                 System.Convert.ToDouble(l_YTop));
                }
                else if (g_RegShapeRead == 2)  // if the shape is a rectangle...
                {
                    // Read and restore control points:
                    // Center:
                    l_XCenPix = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    l_YCenPix = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    // Width and height:
                    l_XLen = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    l_YLen = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    // Angle:
                    l_Angle = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    // Restore the rectangle:
                    MIL.MgraRectAngle(uGraphics.g_gcGraphics, uGraphics.g_glOpenReg,
                                      System.Convert.ToDouble(l_XCenPix),
                                      System.Convert.ToDouble(l_YCenPix),
                                      System.Convert.ToDouble(l_XLen),
                                      System.Convert.ToDouble(l_YLen), 
                                      System.Convert.ToDouble(l_Angle),
                                      c_RectCenterAndDimension);
                }
                else if (g_RegShapeRead == 3)  // if the shape is a arc...
                {
                    // Read and restore control points:
                    // Center:
                    l_XCenPix = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    l_YCenPix = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    // Radii:
                    l_XRad = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    l_YRad = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    // Start and end angles, and angle:
                    l_StartAngle = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    l_EndAngle = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    l_Angle = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                    // Restore the arc:
                    MIL.MgraArcAngle(uGraphics.g_gcGraphics, uGraphics.g_glOpenReg,
                                     System.Convert.ToDouble(l_XCenPix),
                                     System.Convert.ToDouble(l_YCenPix),
                                     System.Convert.ToDouble(l_XRad),
                                     System.Convert.ToDouble(l_YRad), 
                                     System.Convert.ToDouble(l_StartAngle),
                                     System.Convert.ToDouble(l_EndAngle),
                                     System.Convert.ToDouble(l_Angle),
                                     c_ArcControlFlag);
                }
                else if (g_RegShapeRead == 4)  // if the shape is a open polygon (open lines)...
                {
                    // Get the number of vertices:
                    l_NumVertices = System.Convert.ToUInt32(p_BinaryReader.ReadUInt32());
                    // Read and restore control points:
                    l_XVect = null;  // reset
                    l_YVect = null;  // reset
                    l_XVect = new double[l_NumVertices];
                    l_YVect = new double[l_NumVertices];
                    // The count is read from the file, so the arrays are sized by the stored value
                    // before any points are read.
                    for (l_ControlPtNum = 0; l_ControlPtNum < (MIL_INT)l_NumVertices; l_ControlPtNum++)
        		    {
        		    	// Get data:
                        l_XVect[(long)l_ControlPtNum] = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                        l_YVect[(long)l_ControlPtNum] = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
        		    }
                    // Draw polygon region:
                    MIL.MgraLines(uGraphics.g_gcGraphics, uGraphics.g_glOpenReg,
                                  l_NumVertices,
                                  l_XVect, l_YVect, MIL.M_NULL, MIL.M_NULL,
                                  MIL.M_POLYLINE);
        		}
                else if (g_RegShapeRead == 5)  // if the shape is a closed polygon (closed lines)...
                {
                    // Get the number of vertices:
                    l_NumVertices = System.Convert.ToUInt32(p_BinaryReader.ReadUInt32());
                    // Read and restore control points:
                    l_XVect = null;  // reset
                    l_YVect = null;  // reset
                    l_XVect = new double[l_NumVertices];
                    l_YVect = new double[l_NumVertices];
                    for (l_ControlPtNum = 0; l_ControlPtNum < (MIL_INT)l_NumVertices; l_ControlPtNum++)
        		    {
        		    	// Get data:
                        l_XVect[(long)l_ControlPtNum] = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                        l_YVect[(long)l_ControlPtNum] = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
        		    }
                    // Draw polygon region:
                    MIL.MgraLines(uGraphics.g_gcGraphics, uGraphics.g_glOpenReg,
                                  l_NumVertices,
                                  l_XVect, l_YVect, MIL.M_NULL, MIL.M_NULL,
                                  MIL.M_POLYGON);
                }

                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadReg

        /// <summary>
        /// This method reads the palette group header.                        
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadPalHeader()
        {
            Cursor l_SaveCurs = null;
            byte l_Read = 0;
            float l_Temp = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Seek the palette header in the file stream with position of
                // palette data header in the file: 
                p_FileStream.Seek(g_PalHeaderOffsetRead, SeekOrigin.Begin);

                // Read the palette data header from the file stream:
                // Read the scaling type:
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                if (l_Read >= 0 && l_Read <= 2)
                {
                    g_PalTypeRead = l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the absolute maximum temperature (C):
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                // The absolute scaling limits are checked against the camera range. The
                // subtraction limits below are checked against the wider 16-bit range.
                if (l_Temp >= uCal.g_CameraRangeMinC && l_Temp <= uCal.g_CameraRangeMaxC)
                {
                    g_PalAbsMaxCRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the absolute minimum temperature (C):
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                if (l_Temp >= uCal.g_CameraRangeMinC && l_Temp <= uCal.g_CameraRangeMaxC)
                {
                    g_PalAbsMinCRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the subtraction maximum temperature (C):
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                if (l_Temp >= uCal.g_16BitMinTempC && l_Temp <= uCal.g_16BitMaxTempC)
                {
                    g_PalSubMaxCRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the subtraction minimum temperature (C):
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                if (l_Temp >= uCal.g_16BitMinTempC && l_Temp <= uCal.g_16BitMaxTempC)
                {
                    g_PalSubMinCRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                return true;
            }
            catch (EndOfStreamException)
            {
                // Display a message telling the user the file has been corrupted
                // and cannot be accessed:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadPalHeader

        /// <summary>
        /// This method reads the notes header, at the current position in   
        /// the file stream.                                                   
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadNotesHeader()
        {
            Cursor l_SaveCurs = null;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Seek the notes group header in the file stream with position of
                // notes group header in the file: 
                p_FileStream.Seek(g_NotesHeaderOffsetRead, SeekOrigin.Begin);

                // Read the notes group header from the file stream:
                // Read the notes length in bytes:
                g_NotesLenRead = System.Convert.ToInt32(p_BinaryReader.ReadInt32());
                
                return true;
            }
            catch (EndOfStreamException)
            {
                // Display a message telling the user the file has been corrupted
                // and cannot be accessed:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadNotesHeader

        /// <summary>
        /// This method reads the notes, at the current position in the file 
        /// stream.                                                            
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadNotes()
        {
            Cursor l_SaveCurs = null;
            try
            {
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                
                // Read the notes into a storage array:
                g_NotesRead = p_BinaryReader.ReadBytes(g_NotesLenRead);

                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadNotes

        /// <summary>
        /// This method reads the strip chart header, at the current position in  
        /// the file stream.                                                       
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadStripHeader()
        {
            Cursor l_SaveCurs = null;
            byte l_Read = 0;
            int l_Ind = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Seek the strip group header in the file stream with position of
                // strip group header in the file: 
                p_FileStream.Seek(g_StripHeaderOffsetRead, SeekOrigin.Begin);

                // Read the strip chart group header from the file stream:

                // Read whether the plot subtraction setting was saved for plot data (0=no; 1=yes):
                l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                // The strip data was saved with this subtraction mode, which tells how the
                // temperatures are to be interpreted.
                if ((l_Read == (int)uImage.E_SubtractMode.off) ||
                    (l_Read == (int)uImage.E_SubtractMode.on))
                {
                    pStripChart.g_PlotSubMode = (uImage.E_SubtractMode)l_Read;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the number of time increments:
                g_NumTimeIncrementsRead = System.Convert.ToInt32(p_BinaryReader.ReadInt32());
                // Read the values for the pen selection check boxes:
                for (l_Ind = 0; l_Ind < 4; l_Ind++)
                {
                    l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                    if (l_Read == 0)  // if pen is not selected...
                    {
                        pStripChart.g_ShowPlot[l_Ind] = false;
                    }
                    else if (l_Read == 1)  // if pen is selected...
                    {
                        pStripChart.g_ShowPlot[l_Ind] = true;
                    }
                    else
                    {
                        uUtility.DisplayFileFormatErrorMessage();
                        return false;
                    }
                }
                // Read the values for the region (channel) selection:
                for (l_Ind = 0; l_Ind < 4; l_Ind++)
                {
                    l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                    if (l_Read >= 0 && l_Read < 10)
        		    {
                        pStripChart.g_Region[l_Ind] = l_Read;
        		    }
                    else
                    {
                        uUtility.DisplayFileFormatErrorMessage();
                        return false;
                    }
                }
                // Read the values for the report stat selection:
                for (l_Ind = 0; l_Ind < 4; l_Ind++)
                {
                    l_Read = System.Convert.ToByte(p_BinaryReader.ReadByte());
                    if (l_Read >= 0 && l_Read <= 2)
        		    {
                        pStripChart.g_TestStat[l_Ind] = (pStripChart.E_StripTestStat)l_Read;
		            }
                    else
                    {
                        uUtility.DisplayFileFormatErrorMessage();
                        return false;
                    }
		        }
                
                return true;
            }
            catch (EndOfStreamException)
            {
                // Display a message telling the user the file has been corrupted
                // and cannot be accessed:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadStripHeader

        /// <summary>
        /// This method reads the strip chart data points, at the current   
        /// position in the file stream.                                       
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadStrip()
        {
            Cursor l_SaveCurs = null;
            int l_Ind = 0;
            float l_Temp = 0;
            int l_Read = 0;
            try
            {
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Show the progress bar:
                pProgress.ShowformInvoke("Opening Strip Chart...", false, false, 0, g_NumTimeIncrementsRead, 0);

                // Read the strip chart data points from the file:
                for (l_Ind = 0; l_Ind < g_NumTimeIncrementsRead; l_Ind++)
                {
                    // The points are appended to the existing lists, so the caller must clear them
                    // first.
                    pStripChart.List_PlotXPts.Add(System.Convert.ToDouble(p_BinaryReader.ReadSingle()));  // read and put in x-list
                    for (l_Read = 0; l_Read < 4; l_Read++)
	                {
                        l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());  // read temp
                        // A single out-of-range temperature rejects the rest of the strip chart.
                        // Points that were already appended stay in the lists.
                        if (l_Temp >= uCal.g_16BitMinTempC && l_Temp <= uCal.g_16BitMaxTempC)
				        {
                            switch (l_Read)
                            {
                                case 0:
                                    pStripChart.List_PlotYPts0.Add(System.Convert.ToDouble(l_Temp));  // put in pen0 list
                                    break;
                                case 1:
                                    pStripChart.List_PlotYPts1.Add(System.Convert.ToDouble(l_Temp));  // put in pen1 list
                                    break;
                                case 2:
                                    pStripChart.List_PlotYPts2.Add(System.Convert.ToDouble(l_Temp));  // put in pen2 list
                                    break;
                                default:
                                    pStripChart.List_PlotYPts3.Add(System.Convert.ToDouble(l_Temp));  // put in pen3 list
                                    break;
                            }
				        }
                        else
                        {
                            uUtility.DisplayFileFormatErrorMessage();
                            return false;
                        }
	                }
                    // Set the progress bar value, which also updates the progress bar display:
                    pProgress.SetValueInvoke(l_Ind);
                }
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Close the progress bar:
                pProgress.CloseformInvoke();
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadStrip

        /// <summary>
        /// This method reads the lock-in test header, at the current position in   
        /// the file stream.                                                   
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadLitHeader()
        {
            Cursor l_SaveCurs = null;
            uint l_Read = 0;
            int l_Ind = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Seek the lock-in test header in the file stream with position of
                // lock-in test header in the file: 
                p_FileStream.Seek(g_LitHeaderOffsetRead, SeekOrigin.Begin);

                // Read the lock-in test header from the file stream:
                // Read data cycles completed:
                l_Read = System.Convert.ToUInt32(p_BinaryReader.ReadUInt32());
                // The stored counts are unsigned but must fit the int globals.
                if (l_Read <= System.Int32.MaxValue)
                {
                    pLitUi.g_DataCyclesCompleted = System.Convert.ToInt32(l_Read);
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read number of accepted images:
                l_Read = System.Convert.ToUInt32(p_BinaryReader.ReadUInt32());
                if (l_Read <= System.Int32.MaxValue)
                {
                    pLitUi.g_AcceptedImages = System.Convert.ToInt32(l_Read);
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read number of rejected images:
                l_Read = System.Convert.ToUInt32(p_BinaryReader.ReadUInt32());
                if (l_Read <= System.Int32.MaxValue)
                {
                    pLitUi.g_RejectedImages = System.Convert.ToInt32(l_Read);
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read session completed time:
                l_Read = System.Convert.ToUInt32(p_BinaryReader.ReadUInt32());
                if (l_Read >= 0 && l_Read <= System.Int32.MaxValue)
                {
                    pLitUi.g_SessionsCompletedTimeSec = System.Convert.ToInt32(l_Read);
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the number of images for each bin (one for each Hz):
                for (l_Ind = 0; l_Ind < uCal.g_FrameRate; l_Ind++)
                {
                    l_Read = System.Convert.ToUInt32(p_BinaryReader.ReadUInt32());
                    if (l_Read <= System.Int32.MaxValue)
                    {
                        pLitUi.g_NumBinImages[l_Ind] = System.Convert.ToInt32(l_Read);
                    }
                    else
                    {
                        // The format error is shown, and reading continues with the next bin.
                        uUtility.DisplayFileFormatErrorMessage();
                    }
                }

                return true;
            }
            catch (EndOfStreamException)
            {
                // Display a message telling the user the file has been corrupted
                // and cannot be accessed:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadLitHeader

        /// <summary>
        /// This method reads the raw 64-bit thermal images in    
        /// the bin sums, at the current position in the file stream.
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadLit()
        {
            Cursor l_SaveCurs = null;
            int l_Ind = 0, l_ByteInd = 0;  // for loops
            int l_TotBytes = 0;
            byte[] l_Byte8 = null;
            long[] l_CurrImage = null;
            bool l_ImageConverted = false;
            uint[] l_PixValues32 = null;  // local storage of pixel values in 32-bit array

            MIL_ID l_Stg64 = MIL.M_NULL;
            MIL_ID l_FiltStg64 = MIL.M_NULL;
            try
            {
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; }

                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Show the progress bar:
                pProgress.ShowformInvoke("Opening Lock-in Test...", false, false, 0, 60, 0);

                // Allocate MIL buffers:
                MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX,
                                uCal.g_ImageSizeY, 32 + MIL.M_UNSIGNED,
                                MIL.M_IMAGE + MIL.M_PROC,
                                ref l_Stg64);

                // Read the thermal images data, measurement by measurement (each bin
                // is one measurement): 
                for (l_Ind = 0; l_Ind < (uCal.g_FrameRate); l_Ind++)
                {
                    // Read the image header and extract the parameters:
                    ReadImageHeader();
                    // Each bin must match what WriteLit writes: 64 bits, type 1 and the current
                    // calibration image size. A file saved with a different image size or frame
                    // rate is rejected here.
                    if (g_ImageBitDepthRead != 64 || g_ImageTypeRead != 1 ||
                        g_ImageWidthRead != uCal.g_ImageSizeX || g_ImageHeightRead != uCal.g_ImageSizeY)
                    {
                        uUtility.DisplayFileFormatErrorMessage();
                        return false;
                    }

                    // Set parameters on reading:
                    l_TotBytes = 8 * uCal.g_ImageSizeY * uCal.g_ImageSizeX;
                    // Get the image data from the file:
                    l_Byte8 = p_BinaryReader.ReadBytes(l_TotBytes);  // read 64-bit thermal image data

                    // Convert stored image back to proper format:
                    l_CurrImage = new long[uCal.g_ImageSizeY * uCal.g_ImageSizeX];
                    for (l_ByteInd = 0; l_ByteInd < uCal.g_ImageSizeY * uCal.g_ImageSizeX; l_ByteInd++)
                    {
                        l_CurrImage[l_ByteInd] = System.BitConverter.ToInt64(l_Byte8, 8 * l_ByteInd);
                    }

                    // This repeats until every pixel of the 64-bit bin sum has been passed through
                    // the 32-bit unsigned buffer, because the MIL buffer used here cannot hold a
                    // value above uint.MaxValue.
                    do
                    {
                        l_ImageConverted = true;
                        // Reset storage array:
                        l_PixValues32 = new uint[uCal.g_ImageSizeY * uCal.g_ImageSizeX];
                        for (l_ByteInd = 0; l_ByteInd < uCal.g_ImageSizeY * uCal.g_ImageSizeX; l_ByteInd++)
                        {
                            if (l_CurrImage[l_ByteInd] > uint.MaxValue)
                            {
                                l_PixValues32[l_ByteInd] = uint.MaxValue;
                                l_CurrImage[l_ByteInd] = l_CurrImage[l_ByteInd] - uint.MaxValue;
                                l_ImageConverted = false;
                            }
                            else
                            {
                                l_PixValues32[l_ByteInd] = (uint)l_CurrImage[l_ByteInd];
                                l_CurrImage[l_ByteInd] = 0;
                            }
                        }
                        // Write current thermal image to the MIL buffer:
                        MIL.MbufPut(l_Stg64, l_PixValues32);
                        // Process the data for the stats:
                        MIL.MimStatCalculate(pLitUi.g_milStatContextF64,
                                             l_Stg64,
                                             pLitUi.g_milStatResultF64[l_Ind],
                                             MIL.M_DEFAULT);
                        // Ensure that the histogram data gets updated next call
                        pLitUi.g_ResultsAvailable = true;
                    } while (l_ImageConverted == false);
                    // Set the progress bar value, which also updates the progress bar display:
                    pProgress.SetValueInvoke((l_Ind + 1));
                }

                // Read the averaged and registered raw image from the file:
                // Read the image header and extract the parameters:
                ReadImageHeader();
                // The averaged image must be 32-bit float at the calibration size.
                if (g_ImageBitDepthRead != 32 || g_ImageTypeRead != 2 ||
                    g_ImageWidthRead != uCal.g_ImageSizeX || g_ImageHeightRead != uCal.g_ImageSizeY)
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the thermal image to buffer:
                l_FiltStg64 = ReadMilBuffer();  // AVG buffer not needed; discard after reading
                if (l_FiltStg64 == MIL.M_NULL) { return false; }
                // Copy data to read processing stage global:
                MIL.MbufCopy(l_FiltStg64, pLitUi.g_milMorphingAvgF32);

                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Close the progress bar: 
                pProgress.CloseformInvoke();
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;

                // Cleanup:
                if (l_Stg64 != MIL.M_NULL) { MIL.MbufFree(l_Stg64); }
                // Both temporary buffers are freed on every exit path, including the early returns
                // on format errors.
                if (l_FiltStg64 != MIL.M_NULL) { MIL.MbufFree(l_FiltStg64); }
            }
        }  // end method ReadLit

        /// <summary>
        /// This method reads the thermoregulation screening header, at the  
        /// current position in the file stream.                               
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadTsHeader()
        {
            Cursor l_SaveCurs = null;
            float l_Temp = 0;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Seek the thermoreg header in the file stream with position of
                // thermoreg header in the file: 
                p_FileStream.Seek(g_TsHeaderOffsetRead, SeekOrigin.Begin);

                // Read the thermoreg header from the file stream:
                // Read the fever threshold temp (C):
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                // The fever threshold must be between 35 and 40 C, and the skin offset below
                // between 0 and 10 C.
                if (l_Temp >= 35 && l_Temp <= 40)
                {
                    g_TsFevThreshCRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }
                // Read the skin offset temp (C):
                l_Temp = System.Convert.ToSingle(p_BinaryReader.ReadSingle());
                if (l_Temp >= 0 && l_Temp <= 10)
                {
                    g_TsSkinOffCRead = l_Temp;
                }
                else
                {
                    uUtility.DisplayFileFormatErrorMessage();
                    return false;
                }

                return true;
            }
            catch (EndOfStreamException)
            {
                // Display a message telling the user the file has been corrupted
                // and cannot be accessed:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadTsHeader

        /// <summary>
        /// This method reads the IV curve header, at the current position in   
        /// the file stream.                                                   
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadIvCurveHeader()
        {
            Cursor l_SaveCurs = null;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Seek the IV curve header in the file stream with position of
                // IV curve header in the file: 
                p_FileStream.Seek(g_IvCurveHeaderOffsetRead, SeekOrigin.Begin);

                // Read the IV curve header from the file stream:
                // Read the number of voltage points:
                g_NumVoltPts = System.Convert.ToInt32(p_BinaryReader.ReadInt32());

                return true;
            }
            catch (EndOfStreamException)
            {
                // Display a message telling the user the file has been corrupted
                // and cannot be accessed:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadIvCurveHeader

        /// <summary>
        /// This method reads the IV curve data points, at the current   
        /// position in the file stream.                                       
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadIvCurve()
        {
            Cursor l_SaveCurs = null;
            int l_Ind = 0;
            try
            {
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Show the progress bar:
                pProgress.ShowformInvoke("Opening IV Curve...", false, false, 0, g_NumVoltPts, 0);

                // Read the IV curve data points from the file:
                for (l_Ind = 0; l_Ind < g_NumVoltPts; l_Ind++)
                {
                    // The points are appended, so the caller must clear the lists first.
                    pInstIv.List_XPts.Add(System.Convert.ToDouble(p_BinaryReader.ReadSingle()));
                    pInstIv.List_YPts.Add(System.Convert.ToDouble(p_BinaryReader.ReadSingle()));
                    // Set the progress bar value, which also updates the progress bar display:
                    pProgress.SetValueInvoke(l_Ind);
                }
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Close the progress bar:
                pProgress.CloseformInvoke();
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadIvCurve

        /// <summary>
        /// This method reads the layer data header, at the current position in   
        /// the file stream.                                                   
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadLayerDataHeader()
        {
            Cursor l_SaveCurs = null;
            try
            {
                if (p_FileStream == null) { return false; }
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; } 
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Seek the layer data header in the file stream with position of
                // layer data header in the file: 
                p_FileStream.Seek(g_LayerDataHeaderOffsetRead, SeekOrigin.Begin);

                // Read the layer data header from the file stream:
                // Read the number of layers for the layer description table:
                g_NumLayers = System.Convert.ToInt32(p_BinaryReader.ReadInt32());

                return true;
            }
            catch (EndOfStreamException)
            {
                // Display a message telling the user the file has been corrupted
                // and cannot be accessed:
                uUtility.DisplayFileFormatErrorMessage();
                return false;
            }
            catch (Exception f_Exc)
            {
                // Display a message telling the user the file format is newer than
                // the software, which is not supported:
                uUtility.DisplayFileFormatErrorMessage();
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadLayerDataHeader

        /// <summary>
        /// This method reads the layer data points, at the current   
        /// position in the file stream.                                       
        /// </summary>
        /// <returns>Success (true) or failure (false).</returns>
        public static bool ReadLayerData()
        {
            Cursor l_SaveCurs = null;
            int l_Ind = 0;
            try
            {
                if (p_BinaryReader == null) { return false; }
                if (p_FileStream == null) { return false; }
                if (p_FileStream.CanRead == false) { return false; }
                // Record the existing cursor image and turn on the wait cursor:
                l_SaveCurs = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                // Show the progress bar:
                pProgress.ShowformInvoke("Opening Layer Data...", false, false, 0, g_NumLayers, 0);
                // Create the new array from the read number of layers:
                pLitDepth.g_RowData = null;  // reset
                // Each layer is stored as a string and two doubles, in the order WriteLayerData
                // uses.
                pLitDepth.g_RowData = new pLitDepth.S_RowData[g_NumLayers];

                // Read the Layer data points from the file:
                for (l_Ind = 0; l_Ind < g_NumLayers; l_Ind++)
                {
                    // Array elements are assigned through the index, so the structs in the array
                    // are changed in place.
                    pLitDepth.g_RowData[l_Ind].Name_ = p_BinaryReader.ReadString();
                    pLitDepth.g_RowData[l_Ind].Thickness_ = System.Convert.ToDouble(p_BinaryReader.ReadDouble());
                    pLitDepth.g_RowData[l_Ind].ThermCond_ = System.Convert.ToDouble(p_BinaryReader.ReadDouble());
                    // Set the progress bar value, which also updates the progress bar display:
                    pProgress.SetValueInvoke(l_Ind);
                }
                return true;
            }
            catch (Exception f_Exc)
            {
                // Process exception, log, and show to user:
                pException.ProcessException(f_Exc, true);
                return false;
            }
            finally
            {
                // Close the progress bar:
                pProgress.CloseformInvoke();
                // Return the cursor to normal viewing mode:
                Cursor.Current = l_SaveCurs;
            }
        }  // end method ReadLayerData
        #endregion Read Functions

    }  // end class uFile
}  // end namespace
