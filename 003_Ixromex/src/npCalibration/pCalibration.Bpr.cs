/*
 * Repairs 16-bit images held in MIL buffers by overwriting known bad columns and bad pixels with
 * values from good neighbours. CorrectBadColumnsU16 rebuilds each listed column of g_milProcessU16
 * from the nearest good columns, blending them by distance. The factory mask is either read from a
 * raw file or built from an image by thresholding each pixel against a filtered local reference,
 * and it can then be edited one pixel at a time. For runtime repair, BprContext_Assign_Threadlock
 * turns the user mask into parallel arrays of bad and replacement positions, and
 * Bpr_ApplyLookup_Threadlock applies them to the process image. Both run under p_Bpr_ThreadLock,
 * and the apply step only reads arrays that the assign step fills.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

using Matrox.MatroxImagingLibrary;

using Ixromex.nuCal;
using Ixromex.nuImage;
using Ixromex.nuGraphics;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.nvCalibration;
using Ixromex.npException;
using Ixromex.npBpr;
using Ixromex.npPerformance;

namespace Ixromex.npCalibration {
  static partial class pCalibration {

    //=============================================
    public static void CorrectBadColumnsU16() {
      int badcol;
      int kcol;
      int coleft;
      int colright;

      // Set when a candidate neighbour column is itself in g_BadColumn, so the search moves one
      // column further out.
      bool FColSame;
      int jcol;

      // left edge columns
      int colleftedge = 0;
      // A value of -1 on either side means no usable column was found there, and the other side is
      // copied instead of averaged.
      int colrightedge = 0;

      int widthleft; // width of left area
      int widthright;// width of right area
      int totwidth;  // total width

      // averaged area
      MIL_ID milCopyLeft = MIL.M_NULL;
      // The three one-pixel-wide, full-height buffers are all 32-bit unsigned. A 16-bit value
      // multiplied by a weight of up to 10 still fits without saturating.
      MIL_ID milCopyRight = MIL.M_NULL;
      MIL_ID milTempU16 = MIL.M_NULL;

      try {
        MIL.MbufAlloc2d(uMil.g_milSystem, 1, uCal.g_ImageSizeY, 32 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milCopyLeft);
        MIL.MbufAlloc2d(uMil.g_milSystem, 1, uCal.g_ImageSizeY, 32 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milCopyRight);
        MIL.MbufAlloc2d(uMil.g_milSystem, 1, uCal.g_ImageSizeY, 32 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milTempU16);
        // g_BadColumn is scanned for ten slots, and a slot holding -1 is unused.
        for (kcol = 0; kcol < 10; kcol++) {
          badcol = g_BadColumn[kcol];

          if (badcol != -1) {
            // find left column
            for (coleft = badcol - 1; coleft >= badcol - 10; coleft--) {
              FColSame = false;
              // Stepping past column 0 leaves no left source.
              if (coleft < 0) {
                colleftedge = -1;
                break;
              }
              for (jcol = 0; jcol < 10; jcol++) {
                if (g_BadColumn[jcol] == coleft) {
                  colleftedge = -1;
                  FColSame = true;
                  break;
                }
              }
              // The first candidate not found in the bad list is taken as the left source.
              if (FColSame == false) {
                colleftedge = coleft;
                break;
              }
            }

            // find right column
            for (colright = badcol + 1; colright <= badcol + 10; colright++) {
              FColSame = false;
              // Same search to the right, bounded by the image width.
              if (colright >= uCal.g_ImageSizeX) {
                colrightedge = -1;
                break;
              }
              for (jcol = 0; jcol < 10; jcol++) {
                if (g_BadColumn[jcol] == colright) {
                  colrightedge = -1;
                  FColSame = true;
                  break;
                }
              }
              if (FColSame == false) {
                colrightedge = colright;
                break;
              }
            }


            //
            // We now have left edge and right edge: copy one of them,
            // or average both when both are available.
            //
            if (colleftedge == -1) {
              // use right column
              MIL.MbufCopyColor2d(uImage.g_milProcessU16, uImage.g_milProcessU16, MIL.M_ALL_BANDS, colrightedge, 0, MIL.M_ALL_BANDS, badcol, 0, 1, uCal.g_ImageSizeY);
            }
            else if (colrightedge == -1) {
              // use left column
              MIL.MbufCopyColor2d(uImage.g_milProcessU16, uImage.g_milProcessU16, MIL.M_ALL_BANDS, colleftedge, 0, MIL.M_ALL_BANDS, badcol, 0, 1, uCal.g_ImageSizeY);
            }

            else {
              // average
              widthleft = badcol - colleftedge;
              // Linear interpolation: each source is weighted by the distance to the opposite
              // source. Example: badcol 50, left 49, right 52 gives widthleft 1, widthright 2 and
              // totwidth 3, so the result is (2*L + 1*R)/3, and the nearer left column contributes
              // two thirds.
              widthright = colrightedge - badcol;
              totwidth = widthleft + widthright;

              // create left column image
              MIL.MbufCopyColor2d(uImage.g_milProcessU16, milCopyLeft, MIL.M_ALL_BANDS, colleftedge, 0, MIL.M_ALL_BANDS, 0, 0, 1, uCal.g_ImageSizeY);
              // create right column image
              MIL.MbufCopyColor2d(uImage.g_milProcessU16, milCopyRight, MIL.M_ALL_BANDS, colrightedge, 0, MIL.M_ALL_BANDS, 0, 0, 1, uCal.g_ImageSizeY);

              // Create left average
              MIL.MimArith(milCopyLeft, widthright, milCopyLeft, MIL.M_MULT_CONST + MIL.M_SATURATION);
              // Create right average
              MIL.MimArith(milCopyRight, widthleft, milCopyRight, MIL.M_MULT_CONST + MIL.M_SATURATION);

              // Add together
              MIL.MimArith(milCopyLeft, milCopyRight, milTempU16, MIL.M_ADD + MIL.M_SATURATION);

              // divide by total width
              MIL.MimArith(milTempU16, totwidth, milTempU16, MIL.M_DIV_CONST + 0x40000000L);

              // write temp buffer to correct column
              MIL.MbufCopyColor2d(milTempU16, uImage.g_milProcessU16, MIL.M_ALL_BANDS, 0, 0, MIL.M_ALL_BANDS, badcol, 0, 1, uCal.g_ImageSizeY);
            }
          }
        } // for each column array member
      }
      catch (Exception ex) {
        // Any MIL or other failure is handed to ProcessException, and the finally block still
        // releases the work buffers.
        pException.ProcessException(ex, true);
      }
      finally {
        // Only buffers that were actually allocated (non-M_NULL) are freed.
        if (milCopyLeft != MIL.M_NULL) {
          MIL.MbufFree(milCopyLeft);
        }
        if (milCopyRight != MIL.M_NULL) {
          MIL.MbufFree(milCopyRight);
        }
        if (milTempU16 != MIL.M_NULL) {
          MIL.MbufFree(milTempU16);
        }
      }
    } // CorrectBadColumnsU16

    //===========================================
    public static void LoadFactoryBprMask() {
      Cursor oldCursor = null;
      String filename = "";
      FileStream fs = null;
      BinaryReader r = null;
      Encoding ucs4 = null;

      // Buffer attributes are queried from the existing mask buffer, so the expected file size
      // follows that buffer's size and depth.
      MIL_INT BufSizeBit = (MIL_INT)MIL.M_NULL;
      MIL_INT BufInfo = (MIL_INT)MIL.M_NULL;
      MIL_INT BufSizeX = 0;
      MIL_INT BufSizeY = 0;

      int toReadUCS4 = 0;
      Byte[] UCS4ByteArray = null;

      try {
        // save current cursor and change to hourglass
        oldCursor = Cursor.Current;
        Cursor.Current = Cursors.WaitCursor;

        // The file holds raw pixel bytes with no header, and its length must match the buffer
        // exactly.
        filename = uUtility.g_AppDir + "Calibration\\" + "BprMask.imb"; // MIL Image Buffer is MIL U8
        // The encoding only affects character reads, and ReadBytes ignores it.
        ucs4 = Encoding.UTF32;

        // determine buffer size
        MIL.MbufInquire(g_milFactoryBprMaskU8, MIL.M_SIZE_BIT, ref BufSizeBit);
        MIL.MbufInquire(g_milFactoryBprMaskU8, 1022L, ref BufInfo);
        MIL.MbufInquire(g_milFactoryBprMaskU8, 1536L, ref BufSizeX);
        MIL.MbufInquire(g_milFactoryBprMaskU8, 1537L, ref BufSizeY);
        // Byte count = (bits per pixel / 8) * rows * columns. Example: an 8-bit 1024x1024 buffer
        // gives 1 * 1024 * 1024 = 1,048,576 bytes. A result beyond int range throws here, outside
        // the inner try, and goes to ProcessException.
        toReadUCS4 = Convert.ToInt32((long)((BufSizeBit / 8) * BufSizeY * BufSizeX)); // equals number of bytes to be read

        try {
          // open file if it exists
          if (File.Exists(filename)) {
            // FileShare.None keeps other openers out while the mask is being read.
            fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.None);
            r = new BinaryReader(fs, ucs4);
            // ReadBytes returns fewer bytes when the file is short. A longer file yields only the
            // first toReadUCS4 bytes, and the rest is ignored.
            UCS4ByteArray = r.ReadBytes(toReadUCS4);
            if (UCS4ByteArray.Length == toReadUCS4) {
              MIL.MbufPut(g_milFactoryBprMaskU8, UCS4ByteArray);
            }
            else {
              // On a size mismatch the mask buffer is left as it was; it is not cleared.
              uUtility.ShowExclamMessage("The factory bad pixel replacement file: " + filename + " is not the correct size.", "", "Load Factory BPR File", true);
            }
          }
          else {
            // A missing file clears the mask to all zeros, so no factory pixel counts as bad, and
            // then the warning is shown.
            MIL.MbufClear(g_milFactoryBprMaskU8, 0);
            uUtility.ShowExclamMessage("The factory bad pixel replacement file: " + filename + " was not found.", "", "Load Factory BPR File", true);
          }
        }
        catch (FileNotFoundException) {
          // Covers the file disappearing between the existence check and the open.
          uUtility.ShowExclamMessage("The factory bad pixel replacement file: " + filename + " was not found.", "", "Load Factory BPR File", true);
        }
        catch (EndOfStreamException) {
          uUtility.ShowExclamMessage("The factory bad pixel replacement file: " + filename + " is empty.", "", "Load Factory BPR File", true);
        }
        catch (Exception ex) {
          uUtility.ShowExclamMessage(ex.Message, "", "Load Factory BPR File", true);
        }
        finally {
          // The reader is closed before its underlying stream.
          if (r != null) {
            r.Close();
          }
          if (fs != null) {
            fs.Close();
          }
        }
      }
      catch (Exception ex) {
        pException.ProcessException(ex, true);
      }
      finally {
        // restore cursor
        Cursor.Current = oldCursor;
        // Both objects were already closed in the inner finally, and calling Dispose again has no
        // further effect on them.
        if (fs != null) {
          fs.Dispose();
        }
        if (r != null) {
          r.Dispose();
        }
      }
    } // LoadFactoryBprMask

    //============================================
    public static int CreateFactoryBprMask(MIL_ID milImageU16_) {
      int rank_size;
      int conv_size;

      MIL_ID milRankMaskU32 = MIL.M_NULL;
      MIL_ID milConvMaskU8 = MIL.M_NULL;
      uint[,] rankMaskU32 = null;
      byte[,] convMaskU8 = null;

      MIL_ID milRankU16 = MIL.M_NULL;
      MIL_ID milConvU16 = MIL.M_NULL;

      int i, j;

      byte[,] maskU8 = null;

      int bprCount = 0;
      ushort[,] originalU16 = null;
      ushort[,] filtU16 = null;

      ushort originalu;
      ushort filtu;

      int bprtest_upper;
      int bprtest_lower;

      try {
        // Mask side = (setting + 1) * 2 + 1, which is always odd so the mask has a centre pixel. A
        // setting of 0 gives 3x3 and a setting of 1 gives 5x5.
        rank_size = (Convert.ToInt32(g_BprRankFilterSize) + 1) * 2 + 1;
        conv_size = (Convert.ToInt32(g_BprConvFilterSize) + 1) * 2 + 1;
        rankMaskU32 = new uint[rank_size, rank_size];
        convMaskU8 = new byte[conv_size, conv_size];

        // allocate objects
        MIL.MbufAlloc2d(uMil.g_milSystem, rank_size, rank_size, 32 + MIL.M_UNSIGNED, MIL.M_STRUCT_ELEMENT, ref milRankMaskU32);
        // Alongside the structuring element, this allocates a convolution kernel and two
        // image-sized 16-bit work buffers for the median and convolution results.
        MIL.MbufAlloc2d(uMil.g_milSystem, conv_size, conv_size, 8 + MIL.M_UNSIGNED, MIL.M_KERNEL, ref milConvMaskU8);
        MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milRankU16);
        MIL.MbufAlloc2d(uMil.g_milSystem, uCal.g_ImageSizeX, uCal.g_ImageSizeY, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milConvU16);

        // An all-ones structuring element makes the median cover the whole square.
        for (i = 0; i < rank_size; i++) {
          for (j = 0; j < rank_size; j++) {
            rankMaskU32[i, j] = 1;
          }
        }
        MIL.MbufPut(milRankMaskU32, rankMaskU32);
        // The same four control settings are applied to the convolution kernel below.
        MIL.MbufControl(milRankMaskU32, 53L, (MIL_INT)16777313);
        MIL.MbufControl(milRankMaskU32, 8192L, (MIL_INT)(-9997));
        MIL.MbufControl(milRankMaskU32, 122L, (MIL_INT)4194304);
        MIL.MbufControl(milRankMaskU32, 1046L, (MIL_INT)21);
        // The median suppresses isolated outliers, so bad pixels do not distort the reference they
        // are later compared against.
        MIL.MimRank(milImageU16_, milRankU16, milRankMaskU32, MIL.M_MEDIAN, MIL.M_GRAYSCALE);

        // The kernel is all ones except its centre, which is set to zero next, so each output is
        // built only from a pixel's neighbours in the median image.
        for (i = 0; i < conv_size; i++) {
          for (j = 0; j < conv_size; j++) {
            convMaskU8[i, j] = 1;
          }
        }
        convMaskU8[(conv_size - 1) / 2, (conv_size - 1) / 2] = 0;
        MIL.MbufPut(milConvMaskU8, convMaskU8);
        MIL.MbufControl(milConvMaskU8, 53L, (MIL_INT)16777313);
        MIL.MbufControl(milConvMaskU8, 8192L, (MIL_INT)(-9997));
        MIL.MbufControl(milConvMaskU8, 122L, (MIL_INT)4194304);
        MIL.MbufControl(milConvMaskU8, 1046L, (MIL_INT)21);
        // The value passed here equals the number of ones in the kernel, for example 8 for a 3x3
        // kernel.
        MIL.MbufControl(milConvMaskU8, 52L, (MIL_INT)(conv_size * conv_size - 1));
        MIL.MimConvolve(milRankU16, milConvU16, milConvMaskU8);

        // Both images are copied into managed arrays indexed [row, column] for the per-pixel test.
        originalU16 = new ushort[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
        MIL.MbufGet(milImageU16_, originalU16);
        filtU16 = new ushort[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
        MIL.MbufGet(milConvU16, filtU16);
        maskU8 = new byte[uCal.g_ImageSizeY, uCal.g_ImageSizeX];

        for (i = 0; i < uCal.g_ImageSizeY; i++) {
          for (j = 0; j < uCal.g_ImageSizeX; j++) {
            originalu = originalU16[i, j];
            filtu = filtU16[i, j];

            // The first g_BprLeftColumns columns use their own deviation factor.
            if (j < g_BprLeftColumns) {
              // use left side K value
              bprtest_upper = filtu + Convert.ToInt32(100 * g_BprLeftColMeanDevK);  // filtu + K*10^2
              bprtest_lower = filtu - Convert.ToInt32(100 * g_BprLeftColMeanDevK);  // filtu - K*10^2
            }
            else {
              // use normal BPR K value
              bprtest_upper = filtu + Convert.ToInt32(100 * g_BprMeanDevK);  // filtu + K*10^2
              bprtest_lower = filtu - Convert.ToInt32(100 * g_BprMeanDevK);  // filtu - K*10^2
            }

            // Only values strictly outside the band are marked bad; values equal to a bound count
            // as good.
            if (originalu > bprtest_upper || originalu < bprtest_lower) {
              maskU8[i, j] = 1;  // bad pixel!
              bprCount++;
            }
            else {
              maskU8[i, j] = 0; // good pixel
            }
          }
        }
        // The whole factory mask is replaced by the new result.
        MIL.MbufPut(g_milFactoryBprMaskU8, maskU8);
      }
      catch (Exception ex) {
        pException.ProcessException(ex, true);
      }
      finally {
        // free buffer
        if (milRankMaskU32 != MIL.M_NULL) {
          MIL.MbufFree(milRankMaskU32);
        }
        if (milConvMaskU8 != MIL.M_NULL) {
          MIL.MbufFree(milConvMaskU8);
        }
        if (milRankU16 != MIL.M_NULL) {
          MIL.MbufFree(milRankU16);
        }
        if (milConvU16 != MIL.M_NULL) {
          MIL.MbufFree(milConvU16);
        }
      }
      // Returns the number of bad pixels found. If an exception occurs, it returns the count
      // reached so far, which is 0 if the failure came before the scan.
      return bprCount;
    } // CreateFactoryBprMask

    //============================================
    /// <summary>
    /// Add bad pixel in factory mask
    /// </summary>
    /// <param name="row_"></param>
    /// <param name="col_"></param>
    public static void AddBadPixelToFactoryBprMask(int row_, int col_) {
      byte[,] maskU8 = null;
      try {
        // Changing one pixel is done as a read-modify-write of the whole mask. An out-of-range row
        // or column throws before MbufPut, so the mask stays unchanged and the error is reported.
        maskU8 = new byte[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
        MIL.MbufGet(g_milFactoryBprMaskU8, maskU8);
        maskU8[row_, col_] = 1; // bad pixel!
        MIL.MbufPut(g_milFactoryBprMaskU8, maskU8);
        // The count label and the overlay are refreshed so they match the edited mask.
        CountAndDisplayNumBadPixels(g_milFactoryBprMaskU8); // this is in calibration - not needed in thread-safe session context
        uGraphics.ShowBadPixels();
      }
      catch (Exception ex) {
        pException.ProcessException(ex, true);
      }
    } // AddBadPixelToFactoryBprMask

    //=====================================
    /// <summary>
    /// Remove bad pixel in factory mask
    /// </summary>
    /// <param name="row_"></param>
    /// <param name="col_"></param>
    public static void RemoveBadPixelFromFactoryBprMask(int row_, int col_) {
      byte[,] maskU8 = null;
      try {
        // Same read-modify-write as for adding, but the pixel is set to 0 (good).
        maskU8 = new byte[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
        MIL.MbufGet(g_milFactoryBprMaskU8, maskU8);
        maskU8[row_, col_] = 0; // good pixel!
        MIL.MbufPut(g_milFactoryBprMaskU8, maskU8);
        CountAndDisplayNumBadPixels(g_milFactoryBprMaskU8); // this is in calibration - not needed in thread-safe session context
        uGraphics.ShowBadPixels();
      }
      catch (Exception ex) {
        pException.ProcessException(ex, true);
      }
    } // RemoveBadPixelFromFactoryBprMask

    //=======================================================
    public static int CountAndDisplayNumBadPixels(MIL_ID milMaskU8_) {
      MIL_ID milStat = MIL.M_NULL;
      MIL_ID milResult = MIL.M_NULL;
      MIL_INT totalCountU64 = 0; // 64 bit integer

      try {
        // The numeric statistic settings are fixed. The result read below is the number of mask
        // pixels counted, which callers use as the bad-pixel count.
        MIL.MimAlloc(uMil.g_milSystem, 16L, MIL.M_DEFAULT, ref milStat);
        MIL.MimControl(milStat, 2167L, (MIL_INT)5);
        MIL.MimControl(milStat, 2168L, (MIL_INT)0);
        MIL.MimControl(milStat, 1009L, (MIL_INT)MIL.M_ENABLE);
        MIL.MimAllocResult(uMil.g_milSystem, (MIL_INT)MIL.M_DEFAULT, 281474976710656L, ref milResult);
        MIL.MimStatCalculate(milStat, milMaskU8_, milResult, MIL.M_DEFAULT);
        MIL.MimGetResult(milResult, MIL.M_NUMBER + MIL.M_TYPE_MIL_INT, ref totalCountU64);
        // count of bad (non-zero) pixels in the mask image

        // put value into string
        if (g_FLoaded) {
          // The count label is written only once g_FLoaded is set.
          g_Form.IlblBprCount_Text = totalCountU64.ToString();
        }
        return ((int)totalCountU64);
      }
      catch (Exception ex) {
        pException.ProcessException(ex, true);
        // -1 signals failure, and createBprLookup checks for it before sizing its arrays.
        return -1;
      }
      finally {
        // free buffer
        if (milResult != MIL.M_NULL) {
          MIL.MimFree(milResult);
        }
        if (milStat != MIL.M_NULL) {
          MIL.MimFree(milStat);
        }
      }
    } // CountAndDisplayNumBadPixels

    //############################################################################
    public static void BprContext_Assign_Threadlock() {
      try {
        // The lock keeps a rebuild of the lookup arrays from overlapping
        // Bpr_ApplyLookup_Threadlock, which takes the same lock.
        lock (p_Bpr_ThreadLock) {
          if (pPerformance.g_BprLockEnable) {
            // When g_BprLockEnable is set, each rebuild under the lock increments the g_BprLock
            // counter.
            pPerformance.g_BprLock++;
          }
          createBprLookup();
        }
      }
      catch (Exception ex) {
        pException.ProcessException(ex, true);
      }
    }

    //------------------------------------
    private static void createBprLookup() {
      int bprcount;
      int jarray;

      // User's bad pixel mask copies
      byte[,] bpr_arrayU8 = null;

      int i, j;
      int ki;
      bool FFound;
      int totalsearch;
      int colmoveup;
      int colmoveleft;
      int colmoveright;
      int coltest;

      try {
        // count all bad (non-zero) pixels in the user's mask image
        bprcount = CountAndDisplayNumBadPixels(pBpr.g_milUserBprMaskU8);
        // If counting failed, the method returns before touching the existing lookup arrays, so
        // they keep their previous contents.
        if (bprcount == -1) {
          return;
        }

        // Get user's mask so we can search it in this function
        bpr_arrayU8 = new byte[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
        // The mask is copied into a [row, column] array so the search can test neighbours
        // directly.
        MIL.MbufGet(pBpr.g_milUserBprMaskU8, bpr_arrayU8);

        // assign array to be the right size
        p_BprArrayRow = new int[bprcount];     // lookup row array for bad pixel replacement
        // These four parallel arrays are sized to the bad-pixel count, and index k pairs bad pixel
        // k with its replacement. New arrays start zeroed, so a bad pixel with no good neighbour
        // in range keeps replacement (0, 0).
        p_BprArrayCol = new int[bprcount];     // lookup column array for bad pixel replacement
        p_BprReplaceArrayRow = null;
        p_BprReplaceArrayRow = new int[bprcount];  // lookup replace row array for bad pixel replacement
        p_BprReplaceArrayCol = null;
        p_BprReplaceArrayCol = new int[bprcount];  // lookup replace column array for bad pixel replacement

        // calculate number of times to allow a col/row replacement to be searched for
        totalsearch = uCal.g_ImageSizeY / 2 - 1;

        // The search radius is limited to half the image height minus one (1024 rows gives 511).
        // jarray starts at -1 because it is incremented before each use.
        jarray = -1;
        for (i = 0; i < uCal.g_ImageSizeY; i++) {
          for (j = 0; j < uCal.g_ImageSizeX; j++) {
            // A row-major scan, so the entries are ordered by row and then by column.
            if (bpr_arrayU8[i, j] > 0) { // is a bad pixel
              jarray++;
              FFound = false;

              // lookup row and column
              p_BprArrayRow[jarray] = i;
              p_BprArrayCol[jarray] = j;

              // search for replacements
              for (colmoveup = 1; colmoveup <= totalsearch; colmoveup++) {
                // The inner loop's break only leaves the coltest loop, so this check stops the
                // outward search once a replacement is found.
                if (FFound == true) {
                  break;
                }

                // At distance d = colmoveup, coltest runs over offsets 0..d-1 along each side of
                // the square ring. The corners at offset d are covered by the diagonal tests.
                // Example with d = 1 and coltest 0: (i, j-1), (i, j+1), (i-1, j), (i+1, j), then
                // the four diagonals.
                for (coltest = 0; coltest < colmoveup; coltest++) {

                  //---- Replacement Search: columns at distance colmoveup, rows offset by coltest

                  // left column, lower row index
                  ki = i - coltest;
                  colmoveleft = j - colmoveup;
                  // Bounds are checked before indexing, and a good pixel is one whose mask value
                  // is 0.
                  if (ki >= 0 && colmoveleft >= 0 &&
                      bpr_arrayU8[ki, colmoveleft] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveleft;
                    FFound = true;
                    // The first good pixel in test order wins, so left columns are preferred to
                    // right ones, and both to rows above and below.
                    break;
                  }

                  // left column, higher row index
                  ki = i + coltest;
                  colmoveleft = j - colmoveup;
                  if (ki < uCal.g_ImageSizeY && colmoveleft >= 0 &&
                      bpr_arrayU8[ki, colmoveleft] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveleft;
                    FFound = true;
                    break;
                  }

                  // right column, lower row index
                  ki = i - coltest;
                  colmoveright = j + colmoveup;
                  if (ki >= 0 && colmoveright < uCal.g_ImageSizeX &&
                      bpr_arrayU8[ki, colmoveright] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveright;
                    FFound = true;
                    break;
                  }

                  // right column, higher row index
                  ki = i + coltest;
                  colmoveright = j + colmoveup;
                  if (ki < uCal.g_ImageSizeY && colmoveright < uCal.g_ImageSizeX &&
                      bpr_arrayU8[ki, colmoveright] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveright;
                    FFound = true;
                    break;
                  }

                  //---- Replacement Search: rows at distance colmoveup, columns offset by coltest

                  // lower row index, left
                  ki = i - colmoveup;
                  // Same ring, but now along the rows at distance d from the bad pixel, offset
                  // sideways by coltest.
                  colmoveleft = j - coltest;
                  if (ki >= 0 && colmoveleft >= 0 &&
                      bpr_arrayU8[ki, colmoveleft] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveleft;
                    FFound = true;
                    break;
                  }

                  // lower row index, right
                  ki = i - colmoveup;
                  colmoveright = j + coltest;
                  if (ki >= 0 && colmoveright < uCal.g_ImageSizeX &&
                      bpr_arrayU8[ki, colmoveright] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveright;
                    FFound = true;
                    break;
                  }

                  // higher row index, left
                  ki = i + colmoveup;
                  colmoveleft = j - coltest;
                  if (ki < uCal.g_ImageSizeY && colmoveleft >= 0 &&
                      bpr_arrayU8[ki, colmoveleft] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveleft;
                    FFound = true;
                    break;
                  }

                  // higher row index, right
                  ki = i + colmoveup;
                  colmoveright = j + coltest;
                  if (ki < uCal.g_ImageSizeY && colmoveright < uCal.g_ImageSizeX &&
                      bpr_arrayU8[ki, colmoveright] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveright;
                    FFound = true;
                    break;
                  }

                  //---- Replacement Search: diagonals at distance colmoveup

                  // lower row index, left
                  ki = i - colmoveup;
                  // The corner tests at exactly d rows and d columns away close each ring.
                  colmoveleft = j - colmoveup;
                  if (ki >= 0 && colmoveleft >= 0 &&
                      bpr_arrayU8[ki, colmoveleft] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveleft;
                    FFound = true;
                    break;
                  }

                  // higher row index, left
                  ki = i + colmoveup;
                  colmoveleft = j - colmoveup;
                  if (ki < uCal.g_ImageSizeY && colmoveleft >= 0 &&
                      bpr_arrayU8[ki, colmoveleft] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveleft;
                    FFound = true;
                    break;
                  }

                  // lower row index, right
                  ki = i - colmoveup;
                  colmoveright = j + colmoveup;
                  if (ki >= 0 && colmoveright < uCal.g_ImageSizeX &&
                      bpr_arrayU8[ki, colmoveright] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveright;
                    FFound = true;
                    break;
                  }

                  // higher row index, right
                  ki = i + colmoveup;
                  colmoveright = j + colmoveup;
                  if (ki < uCal.g_ImageSizeY && colmoveright < uCal.g_ImageSizeX &&
                      bpr_arrayU8[ki, colmoveright] == 0) {
                    p_BprReplaceArrayRow[jarray] = ki;
                    p_BprReplaceArrayCol[jarray] = colmoveright;
                    FFound = true;
                    break;
                  }
                } // for
              } // for colmoveup
            } // test if bad pixel
          } // for j
        } // for i
      }
      catch (Exception ex) {
        pException.ProcessException(ex, true);
      }
    } // createBprLookup

    //############################################################################
    public static void Bpr_ApplyLookup_Threadlock() {
      int count;
      int i;
      ushort[,] imgU16 = null;
      try {
        lock (p_Bpr_ThreadLock) {
          // The number of entries comes from the lookup arrays built by createBprLookup.
          count = p_BprArrayRow.Length;
          // With no bad pixels the image is left untouched.
          if (count == 0) {
            return;
          }
          // The whole image is copied out, patched in the managed array and written back once.
          imgU16 = new ushort[uCal.g_ImageSizeY, uCal.g_ImageSizeX];
          MIL.MbufGet(uImage.g_milProcessU16, imgU16);
          for (i = 0; i < count; i++) {
            // Each bad pixel takes the current value at its replacement position. Replacements
            // found by the search are pixels the mask marks good, which are never targets, so the
            // order of writes does not change the result.
            imgU16[p_BprArrayRow[i], p_BprArrayCol[i]] =
                                imgU16[p_BprReplaceArrayRow[i], p_BprReplaceArrayCol[i]];
          }
          // The patched array replaces the full contents of the process image.
          MIL.MbufPut(uImage.g_milProcessU16, imgU16);
        }
      }
      catch (Exception ex) {
        pException.ProcessException(ex, true);
      }
    } // Bpr_ApplyLookup_Threadlock

  } // pCalibration
} // namespace
