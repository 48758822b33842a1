using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Ixromex.nuExport;
using Ixromex.nuINI;
using Ixromex.nuSeq;
using Ixromex.nuUtility;
using Ixromex.npException;

namespace Ixromex.npSeqMovie
{
    /// <summary>
    /// Creates a movie of the image sequence. Every sequence image is shown in turn and the chosen
    /// contents (image, image and data grid, or the entire screen) are written as one JPEG frame
    /// of a Motion-JPEG AVI file, at the chosen JPEG quality and the sequence rate.
    /// </summary>
    static class pSeqMovie
    {
        #region Constants, Enums, Variables

        private const E_MovieContents MOVIE_CONTENTS_DEFAULT = E_MovieContents.image;
        private const int QUALITY_DEFAULT = 100;

        // The headers before the first frame chunk (RIFF header, hdrl list with avih, strl with strh
        // and strf, and the movi list header) end with the movi FOURCC at this position. Frame
        // offsets in idx1 count from the movi FOURCC.
        private const int AVI_MOVI_FOURCC_POS = 220;
        private const int AVIF_HASINDEX = 0x10;
        private const int AVIIF_KEYFRAME = 0x10;

        public enum E_MovieContents { image = 0, imageAndData, screenshot };

        public static E_MovieContents g_MovieContents = MOVIE_CONTENTS_DEFAULT;     // .ini
        public static int g_Quality = QUALITY_DEFAULT;                             // JPEG quality, 10 to 100
        public static string g_SaveDir = "";
        public static string g_Filename = "";
        public static bool g_Cancelled = false;

        public static int g_WindowTop = 0;                                         // .ini
        public static int g_WindowLeft = 0;                                        // .ini

        public static nvSeqMovie.vSeqMovie g_Form = null;
        public static bool g_FLoaded = false;

        #endregion

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        public static void Showform(Form owner_)
        {
            try
            {
                if (!g_FLoaded)
                {
                    if (g_Form == null)
                    {
                        g_Form = new nvSeqMovie.vSeqMovie();
                    }
                    else if (g_Form.IsDisposed)
                    {
                        g_Form = new nvSeqMovie.vSeqMovie();
                    }

                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        #region Create movie

        /// <summary>
        /// Writes the whole sequence to g_Filename. Each image is displayed through the sequence
        /// slider before its frame is taken, and the image shown before is displayed again at the
        /// end. Events are processed between frames so that Cancel (g_Cancelled) is seen; a
        /// cancelled or failed movie file is deleted.
        /// </summary>
        public static void CreateMovie()
        {
            FileStream file = null;
            BinaryWriter writer = null;
            Bitmap frame = null;
            MemoryStream jpeg = null;
            ImageCodecInfo jpegCodec = null;
            EncoderParameters jpegParams = null;
            List<int> chunkOffsets = new List<int>();
            List<int> chunkSizes = new List<int>();
            int startIndex = 0;
            int width = 0;
            int height = 0;
            int maxChunk = 0;
            int i = 0;
            double rateHz = 0;
            bool completed = false;
            bool started = false;

            try
            {
                if (string.IsNullOrEmpty(g_Filename))
                {
                    uUtility.ShowInfoMessage("A movie file name has not been selected.", "Create Sequence Movie");
                    return;
                }
                if (uSeq.List_milSeqU16.Count == 0)
                {
                    uUtility.ShowInfoMessage("An image sequence has not yet been recorded or opened.", "Create Sequence Movie");
                    return;
                }
                if (uSeq.g_IsRecording)
                {
                    uUtility.ShowInfoMessage("A sequence movie cannot be created while the sequence is recording.", "Create Sequence Movie");
                    return;
                }
                if (uSeq.g_IsPlaying)
                {
                    uUtility.ShowInfoMessage("A sequence movie cannot be created while the sequence is playing.", "Create Sequence Movie");
                    return;
                }

                g_Cancelled = false;
                started = true;
                startIndex = uSeq.g_ImageIndex;
                if (g_FLoaded) { g_Form.SetupControlsForMovieCreationBegin(); }

                foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
                {
                    if (codec.MimeType == "image/jpeg") { jpegCodec = codec; }
                }
                jpegParams = new EncoderParameters(1);
                jpegParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(1, Math.Min(100, g_Quality)));

                // The movie plays at the rate the sequence was recorded at; a rate that is not
                // known plays one image per second.
                rateHz = uSeq.g_CurrentRateHz;
                if (!(rateHz > 0)) { rateHz = 1; }

                uUtility.MakeSureDirectoryExists(Path.GetDirectoryName(g_Filename));
                file = new FileStream(g_Filename, FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(file);

                for (i = 0; i < uSeq.List_milSeqU16.Count; i++)
                {
                    Application.DoEvents();
                    if (g_Cancelled) { break; }

                    uSeq.Set_SeqSlider(false, i);
                    Application.DoEvents();

                    frame = getFrame();
                    if (i == 0)
                    {
                        // The first frame sets the movie size; the headers are written again with
                        // the totals at the end.
                        width = frame.Width;
                        height = frame.Height;
                        writeAviHeaders(writer, width, height, rateHz, 0, 0, 0);
                    }
                    else if (frame.Width != width || frame.Height != height)
                    {
                        frame = resizeFrame(frame, width, height);
                    }

                    jpeg = new MemoryStream();
                    frame.Save(jpeg, jpegCodec, jpegParams);
                    frame.Dispose();
                    frame = null;

                    chunkOffsets.Add((int)file.Position - AVI_MOVI_FOURCC_POS);
                    chunkSizes.Add((int)jpeg.Length);
                    maxChunk = Math.Max(maxChunk, (int)jpeg.Length);
                    writer.Write(Encoding.ASCII.GetBytes("00dc"));
                    writer.Write((int)jpeg.Length);
                    writer.Write(jpeg.GetBuffer(), 0, (int)jpeg.Length);
                    // Chunks start on even offsets.
                    if ((jpeg.Length % 2) != 0) { writer.Write((byte)0); }
                    jpeg.Dispose();
                    jpeg = null;

                    if (g_FLoaded) { g_Form.IproMovie_Value = i; }
                }

                if (!g_Cancelled)
                {
                    int moviBytes = (int)file.Position - AVI_MOVI_FOURCC_POS;

                    writer.Write(Encoding.ASCII.GetBytes("idx1"));
                    writer.Write(chunkOffsets.Count * 16);
                    for (i = 0; i < chunkOffsets.Count; i++)
                    {
                        writer.Write(Encoding.ASCII.GetBytes("00dc"));
                        writer.Write(AVIIF_KEYFRAME);
                        writer.Write(chunkOffsets[i]);
                        writer.Write(chunkSizes[i]);
                    }

                    int riffBytes = (int)file.Position - 8;
                    file.Seek(0, SeekOrigin.Begin);
                    writeAviHeaders(writer, width, height, rateHz, chunkOffsets.Count, maxChunk, moviBytes, riffBytes);
                    completed = true;
                }
            }
            catch (Exception ex_)
            {
                uUtility.ShowErrorMessage("An error occurred while creating the sequence movie.", "\r\n\n" + ex_.Message, "Create Sequence Movie", true);
            }
            finally
            {
                if (frame != null) { frame.Dispose(); }
                if (jpeg != null) { jpeg.Dispose(); }
                if (writer != null) { writer.Close(); }
                else if (file != null) { file.Close(); }

                if (started)
                {
                    try
                    {
                        if (!completed && file != null && File.Exists(g_Filename)) { File.Delete(g_Filename); }

                        if (startIndex >= 0 && startIndex < uSeq.List_milSeqU16.Count) { uSeq.Set_SeqSlider(false, startIndex); }
                        if (g_FLoaded) { g_Form.SetupControlsForMovieCreationEnd(); }
                    }
                    catch (Exception ex_)
                    {
                        pException.ProcessException(ex_, true);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the 224 header bytes before the first frame chunk at the writer's position:
        /// one video stream of Motion-JPEG frames (fourcc MJPG) of width_ x height_ at rateHz_.
        /// The rate is stored in thousandths of a frame per second, so 0.5 Hz is 500/1000.
        /// </summary>
        private static void writeAviHeaders(BinaryWriter writer_, int width_, int height_, double rateHz_, int frames_, int maxChunk_, int moviBytes_, int riffBytes_ = 0)
        {
            int rate = Math.Max(1, (int)Math.Round(rateHz_ * 1000.0));

            // RIFF header
            writer_.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer_.Write(riffBytes_);
            writer_.Write(Encoding.ASCII.GetBytes("AVI "));

            // header list: avih (64 bytes) + strl list (124 bytes)
            writer_.Write(Encoding.ASCII.GetBytes("LIST"));
            writer_.Write(4 + 64 + 124);
            writer_.Write(Encoding.ASCII.GetBytes("hdrl"));

            writer_.Write(Encoding.ASCII.GetBytes("avih"));
            writer_.Write(56);
            writer_.Write((int)Math.Round(1000000.0 / rateHz_));           // microseconds per frame
            writer_.Write((int)Math.Min(int.MaxValue, maxChunk_ * rateHz_)); // max bytes per second
            writer_.Write(0);                                               // padding granularity
            writer_.Write(AVIF_HASINDEX);
            writer_.Write(frames_);
            writer_.Write(0);                                               // initial frames
            writer_.Write(1);                                               // streams
            writer_.Write(maxChunk_);                                       // suggested buffer size
            writer_.Write(width_);
            writer_.Write(height_);
            writer_.Write(0); writer_.Write(0); writer_.Write(0); writer_.Write(0);

            writer_.Write(Encoding.ASCII.GetBytes("LIST"));
            writer_.Write(4 + 64 + 48);
            writer_.Write(Encoding.ASCII.GetBytes("strl"));

            writer_.Write(Encoding.ASCII.GetBytes("strh"));
            writer_.Write(56);
            writer_.Write(Encoding.ASCII.GetBytes("vids"));
            writer_.Write(Encoding.ASCII.GetBytes("MJPG"));
            writer_.Write(0);                                               // flags
            writer_.Write((short)0);                                        // priority
            writer_.Write((short)0);                                        // language
            writer_.Write(0);                                               // initial frames
            writer_.Write(1000);                                            // scale
            writer_.Write(rate);                                            // rate: rate / scale frames per second
            writer_.Write(0);                                               // start
            writer_.Write(frames_);                                         // length in frames
            writer_.Write(maxChunk_);                                       // suggested buffer size
            writer_.Write(-1);                                              // quality: default
            writer_.Write(0);                                               // sample size: varies
            writer_.Write((short)0); writer_.Write((short)0);               // frame rectangle
            writer_.Write((short)width_); writer_.Write((short)height_);

            writer_.Write(Encoding.ASCII.GetBytes("strf"));
            writer_.Write(40);                                              // BITMAPINFOHEADER
            writer_.Write(40);
            writer_.Write(width_);
            writer_.Write(height_);
            writer_.Write((short)1);                                        // planes
            writer_.Write((short)24);                                       // bits per pixel
            writer_.Write(Encoding.ASCII.GetBytes("MJPG"));
            writer_.Write(width_ * height_ * 3);
            writer_.Write(0); writer_.Write(0); writer_.Write(0); writer_.Write(0);

            // movie data list; the frame chunks follow
            writer_.Write(Encoding.ASCII.GetBytes("LIST"));
            writer_.Write(moviBytes_);
            writer_.Write(Encoding.ASCII.GetBytes("movi"));
        }

        /// <summary>
        /// Takes the chosen contents as they are displayed now: the image panel of the main
        /// window, the image panel with the data grid below it, or the entire primary screen.
        /// </summary>
        private static Bitmap getFrame()
        {
            Bitmap frame = null;
            Image part1 = null;
            Image part2 = null;
            Graphics gr = null;
            Rectangle bounds;

            try
            {
                switch (g_MovieContents)
                {
                    case E_MovieContents.screenshot:
                        bounds = Screen.PrimaryScreen.Bounds;
                        frame = new Bitmap(bounds.Width, bounds.Height, PixelFormat.Format24bppRgb);
                        gr = Graphics.FromImage(frame);
                        gr.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
                        break;

                    case E_MovieContents.imageAndData:
                        part1 = uExport.GetFormImage(uExport.E_Form.vUi, uMain.VUi.IpanDisplay_Left, uMain.VUi.IpanDisplay_Top,
                                                     uMain.VUi.IpanDisplay_Width, uMain.VUi.IpanDisplay_Height);
                        part2 = uExport.GetFormImage(uExport.E_Form.vUi, uMain.VUi.IdgvDataGrid_Left, uMain.VUi.IdgvDataGrid_Top,
                                                     uMain.VUi.IdgvDataGrid_Width, uMain.VUi.IdgvDataGrid_Height);
                        frame = new Bitmap(Math.Max(part1.Width, part2.Width), part1.Height + part2.Height, PixelFormat.Format24bppRgb);
                        gr = Graphics.FromImage(frame);
                        gr.Clear(Color.White);
                        gr.DrawImage(part1, 0, 0, part1.Width, part1.Height);
                        gr.DrawImage(part2, 0, part1.Height, part2.Width, part2.Height);
                        break;

                    default:
                        part1 = uExport.GetFormImage(uExport.E_Form.vUi, uMain.VUi.IpanDisplay_Left, uMain.VUi.IpanDisplay_Top,
                                                     uMain.VUi.IpanDisplay_Width, uMain.VUi.IpanDisplay_Height);
                        frame = new Bitmap(part1.Width, part1.Height, PixelFormat.Format24bppRgb);
                        gr = Graphics.FromImage(frame);
                        gr.DrawImage(part1, 0, 0, part1.Width, part1.Height);
                        break;
                }
                return frame;
            }
            finally
            {
                if (gr != null) { gr.Dispose(); }
                if (part1 != null) { part1.Dispose(); }
                if (part2 != null) { part2.Dispose(); }
            }
        }

        /// <summary>
        /// An AVI stream has one frame size, so a frame of another size (the window was resized
        /// meanwhile) is scaled to the size of the first frame. The given frame is disposed.
        /// </summary>
        private static Bitmap resizeFrame(Bitmap frame_, int width_, int height_)
        {
            Bitmap sized = new Bitmap(width_, height_, PixelFormat.Format24bppRgb);
            using (Graphics gr = Graphics.FromImage(sized))
            {
                gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                gr.DrawImage(frame_, 0, 0, width_, height_);
            }
            frame_.Dispose();
            return sized;
        }

        #endregion

        #region INI

        public static void SaveINI(string filename_)
        {
            try
            {
                WritePrivateProfileString("SeqMovie", "MovieContents", g_MovieContents.ToString("d"), filename_);
                WritePrivateProfileString("SeqMovie", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("SeqMovie", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        /// <summary>
        /// Missing or bad values fall back to a movie of the image and a window position of 0
        /// that keeps at least 100 pixels on the primary screen. The quality is not stored; the
        /// window sets it to 100 each time it opens.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder temp = null;
            int strSize = 0;

            try
            {
                temp = new StringBuilder(50);

                strSize = Convert.ToInt32(GetPrivateProfileString("SeqMovie", "MovieContents", "", temp, 50, filename_));
                g_MovieContents = (E_MovieContents)uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Sequence Movie: Contents",
                    (int)E_MovieContents.image, (int)E_MovieContents.screenshot, (int)MOVIE_CONTENTS_DEFAULT, true, true);

                strSize = Convert.ToInt32(GetPrivateProfileString("SeqMovie", "WindowTop", "", temp, 50, filename_));
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Sequence Movie: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                strSize = Convert.ToInt32(GetPrivateProfileString("SeqMovie", "WindowLeft", "", temp, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, strSize), "Sequence Movie: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        #endregion
    }
}
