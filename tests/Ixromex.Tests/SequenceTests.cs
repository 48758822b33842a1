/*
 * Checks that image sequences survive a save and reopen, that reference subtraction comes back
 * with them, that unfit files are refused, and that stepping, playing and movie export behave as
 * the sequence buttons and menus drive them. The constructor records the shared program state the
 * tests change: the live image, the sequence list, rate, date and palette. It then empties the
 * list so that each test starts with no sequence, and Dispose puts all of that back. Record builds
 * the frames through uSeq.AddImage. Save and Open repeat what the file dialogs do with the chosen
 * path, and calls on program state go through p.Run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixromex.npSeqMovie;
using Ixromex.nuFile;
using Ixromex.nuImage;
using Ixromex.nuPalette;
using Ixromex.nuSeq;
using Matrox.MatroxImagingLibrary;
using Xunit;

namespace Ixromex.Tests
{
    /// <summary>
    /// Job 5: image sequences saved, opened, stepped and played, and made into a movie, through
    /// uSeq and pSeqMovie as the sequence buttons and menus call them.
    /// </summary>
    [Collection("Program")]
    public class SequenceTests : IDisposable
    {
        readonly ProgramFixture p;
        readonly string dir;
        /// <summary>
        /// Pixels of the live absolute image at construction; Record overwrites that buffer, so
        /// Dispose writes these back and reprocesses them.
        /// </summary>
        readonly ushort[,] before;
        /// <summary>
        /// The buffers that were in the sequence list before the test; they are moved aside rather
        /// than freed and are added back after the test's own frames are cleared.
        /// </summary>
        readonly List<MIL_ID> held;
        readonly double rate;
        readonly DateTime date;
        /// <summary>
        /// Palette type and limits, which the movie test changes to grey 0..100; Dispose restores
        /// them through SetPalette.
        /// </summary>
        readonly uPalette.E_PaletteType type;
        readonly double max, min;

        public SequenceTests(ProgramFixture p)
        {
            this.p = p;
            // A folder named with a fresh GUID, so parallel or repeated runs never share files;
            // Dispose deletes it recursively.
            dir = Path.Combine(Path.GetTempPath(), "ixr-seq-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            before = p.Run(() => ImageFileTests.Get(uImage.g_milAbsU16));
            // The copy must be taken before Clear, because the list object itself stays in use and
            // only its contents are set aside.
            held = new List<MIL_ID>(uSeq.List_milSeqU16);
            // Clear only empties the list; the held buffers are not released, so they can be
            // returned in Dispose.
            uSeq.List_milSeqU16.Clear();
            rate = uSeq.g_CurrentRateHz;
            date = uSeq.g_SeqDate;
            type = uPalette.g_PalType;
            max = uPalette.g_AbsMaxC;
            min = uPalette.g_AbsMinC;
        }

        public void Dispose()
        {
            // The order matters: ClearList drops the test's frames before the held ones are added
            // back, the slider and info labels are then refreshed for the restored list, and the
            // palette is set before the image is put back and reprocessed so it is drawn with the
            // old palette.
            p.Run(() =>
            {
                uSeq.ClearList();
                uSeq.List_milSeqU16.AddRange(held);
                uSeq.g_CurrentRateHz = rate;
                uSeq.g_SeqDate = date;
                uSeq.Set_SeqSlider(false, 0);
                uSeq.DisplaySeqInfo();
                ImageFileTests.SetPalette(type, min, max);
                MIL.MbufPut(uImage.g_milAbsU16, before);
                uImage.ProcessImage(uImage.E_CaptureType.noCapture, false, false, false);
            });
            // Drains any messages the restore raised so they are not charged to the next test.
            p.TakeMessages();
            Directory.Delete(dir, true);
        }

        // A recorded sequence of a warming object: the right half of frame i is 10 + 20 i C.
        List<ushort[,]> Record(int n, double rateHz)
        {
            // The pixel arrays each frame was given, returned so tests can compare them with what
            // the program shows or reopens.
            List<ushort[,]> frames = new List<ushort[,]>();
            p.Run(() =>
            {
                for (int i = 0; i < n; i++)
                {
                    ushort[,] f = ImageFileTests.Pattern(i);
                    // Overwrites columns from width/2 to the end: frame 0 gets 11000 there, frame
                    // 1 gets 13000 and frame 2 gets 15000, while the left half keeps Pattern(i).
                    for (int y = 0; y < f.GetLength(0); y++) for (int x = f.GetLength(1) / 2; x < f.GetLength(1); x++) f[y, x] = (ushort)(11000 + 2000 * i);
                    frames.Add(f);
                    // Each frame goes into the live absolute buffer first, and AddImage then takes
                    // it from there, as a capture would.
                    MIL.MbufPut(uImage.g_milAbsU16, f);
                    uSeq.AddImage(uImage.g_milAbsU16);
                }
                uSeq.g_CurrentRateHz = rateHz;
                uSeq.g_SeqDate = new DateTime(2024, 5, 6, 7, 8, 9);
                // Selects the last frame (index n-1), as after a recording; the play test depends
                // on starting from there.
                uSeq.Set_SeqSlider(false, n - 1);
                uSeq.DisplaySeqInfo();
            });
            return frames;
        }

        /// <summary>
        /// Searches the main window and all its children for the first control with that name; a
        /// missing name makes the [0] index throw.
        /// </summary>
        static string Label(string name) { return uMain.VUi.Controls.Find(name, true)[0].Text; }

        // What ShowSaveSeqDialog and ShowOpenSeqDialog do with the chosen file.
        static bool Save(string file)
        {
            // The reference buffer is passed only while subtraction is on, otherwise M_NULL, so a
            // file carries a reference exactly when the user was subtracting one.
            return uSeq.SaveSeq(file, uSeq.List_milSeqU16, uImage.g_SubMode == uImage.E_SubtractMode.on ? uImage.g_milRefU16 : MIL.M_NULL,
                                uSeq.g_SeqDate, uSeq.g_CurrentRateHz, true, true, true);
        }

        static bool Open(string file)
        {
            uSeq.ClearList();
            // OpenSeq fills the list passed by ref; on failure the method returns before any
            // global changes, so rate, date and slider keep their earlier values.
            if (!uSeq.OpenSeq(file, ref uSeq.List_milSeqU16, true, true, false, true)) return false;
            // These uFile values are read back from the file by OpenSeq; the sequence globals are
            // only set after a successful open.
            uSeq.g_CurrentRateHz = uFile.g_ImageSeqRateRead;
            // The date comes back as the long form of DateTime.ToBinary, so FromBinary restores
            // it, Kind included.
            uSeq.g_SeqDate = DateTime.FromBinary(uFile.g_DateRead);
            uSeq.g_BkgndTempCSeq = uFile.g_BackgndTempCRead;
            uSeq.Set_SeqSlider(false, 0);
            uSeq.DisplaySeqInfo();
            return true;
        }

        [Fact]
        public void SavedSequenceOpensAgainWithTheSameFramesRateAndDate()
        {
            string file = Path.Combine(dir, "s.oseq");
            List<ushort[,]> frames = Record(3, 2.5);
            Assert.True(p.Run(() => Save(file)));
            Assert.True(p.Run(() => Open(file)));
            // Assert.Equal on lists of 2-D arrays compares element by element, so every pixel of
            // every reopened frame must match what was recorded.
            Assert.Equal(frames, p.Run(() => uSeq.List_milSeqU16.Select(ImageFileTests.Get).ToList()));
            Assert.Equal(2.5, p.Run(() => uSeq.g_CurrentRateHz));
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), p.Run(() => uSeq.g_SeqDate));
            // Open sets the slider to index 0, so the final display buffer must hold the first
            // frame.
            Assert.Equal(frames[0], p.Run(() => ImageFileTests.Get(uImage.g_milFinalU16)));
            // The index label is 1-based: index 0 of 3 frames reads "1 / 3".
            Assert.Equal(new[] { "1 / 3", "Images: 3", "2.5/sec" }, p.Run(() => new[] { Label("lblSeqIndex"), Label("lblSeqRecordCount"), Label("lblSeqRecordRate") }));
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void SequenceWithAReferenceOpensSubtracted()
        {
            string file = Path.Combine(dir, "r.oseq");
            ushort[,] refPic = p.Run(() => ImageFileTests.Pattern(11));
            // The reference buffer's old contents, put back in finally, because the test
            // overwrites and then clears it.
            ushort[,] refBefore = p.Run(() => ImageFileTests.Get(uImage.g_milRefU16));
            Record(2, 1);
            try
            {
                p.Run(() =>
                {
                    // Subtraction is switched on and the reference filled before saving, so Save
                    // passes g_milRefU16. Both are then undone, which shows that Open itself
                    // brings back the mode and the reference pixels from the file.
                    uImage.Set_SubtractMode(uImage.E_SubtractMode.on);
                    MIL.MbufPut(uImage.g_milRefU16, refPic);
                    Assert.True(Save(file));
                    uImage.Set_SubtractMode(uImage.E_SubtractMode.off);
                    MIL.MbufClear(uImage.g_milRefU16, 0);
                    Assert.True(Open(file));
                });
                Assert.Equal(uImage.E_SubtractMode.on, p.Run(() => uImage.g_SubMode));
                Assert.Equal(refPic, p.Run(() => ImageFileTests.Get(uImage.g_milRefU16)));
            }
            finally
            {
                p.Run(() =>
                {
                    uImage.Set_SubtractMode(uImage.E_SubtractMode.off);
                    MIL.MbufPut(uImage.g_milRefU16, refBefore);
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void FilesWithoutFittingFramesAreRefused()
        {
            string small = Path.Combine(dir, "small.oseq"), junk = Path.Combine(dir, "junk.oseq");
            p.Run(() =>
            {
                MIL_ID milSmall = MIL.M_NULL;
                // A frame of a size other than the program's image; SaveSeq with all flags off
                // accepts it, and the refusal is expected only when reopening.
                MIL.MbufAlloc2d(MIL.M_DEFAULT_HOST, 320, 240, 16 + MIL.M_UNSIGNED, MIL.M_IMAGE + MIL.M_PROC, ref milSmall);
                Assert.True(uSeq.SaveSeq(small, new List<MIL_ID> { milSmall }, MIL.M_NULL, DateTime.Now, 1, false, false, false));
                MIL.MbufFree(milSmall);
                // An empty list is refused, and the check after the block shows that no file is
                // left behind.
                Assert.False(uSeq.SaveSeq(Path.Combine(dir, "none.oseq"), new List<MIL_ID>(), MIL.M_NULL, DateTime.Now, 1, false, false, false));
            });
            File.WriteAllBytes(junk, Encoding.ASCII.GetBytes("not a sequence file at all, only some text"));
            Assert.False(File.Exists(Path.Combine(dir, "none.oseq")));

            // Open calls ClearList before OpenSeq, so after both refusals the sequence list is
            // left empty, as the last assertion checks.
            Assert.False(p.Run(() => Open(small)));
            Assert.Contains("not the correct width, height", Assert.Single(p.TakeMessages()));
            Assert.False(p.Run(() => Open(junk)));
            Assert.NotEmpty(p.TakeMessages());
            Assert.Equal(0, p.Run(() => uSeq.List_milSeqU16.Count));
        }

        [Fact]
        public void SteppingAndTheSliderShowEachFrameAndStopAtTheEnds()
        {
            List<ushort[,]> frames = Record(4, 10);
            // Presses a button given as an int and checks, in the same UI call, that the displayed
            // frame and the "n / 4" label match the new index, which it returns.
            Func<int, int> step = b => p.Run(() =>
            {
                uSeq.Set_SeqButton((uSeq.E_SeqButton)b, false);
                Assert.Equal(frames[uSeq.g_ImageIndex], ImageFileTests.Get(uImage.g_milFinalU16));
                Assert.Equal((uSeq.g_ImageIndex + 1) + " / 4", Label("lblSeqIndex"));
                return uSeq.g_ImageIndex;
            });
            // The sequence of presses walks the ends: reverseOne at index 0 stays at 0, forwardOne
            // moves to 1 and 2, end jumps to 3, forwardOne at 3 stays at 3, and reverseOne goes
            // back to 2.
            Assert.Equal(0, step((int)uSeq.E_SeqButton.start));
            Assert.Equal(0, step((int)uSeq.E_SeqButton.reverseOne));
            Assert.Equal(1, step((int)uSeq.E_SeqButton.forwardOne));
            Assert.Equal(2, step((int)uSeq.E_SeqButton.forwardOne));
            Assert.Equal(3, step((int)uSeq.E_SeqButton.end));
            Assert.Equal(3, step((int)uSeq.E_SeqButton.forwardOne));
            Assert.Equal(2, step((int)uSeq.E_SeqButton.reverseOne));

            // the user moves the sequence slider
            p.Run(() => ((TrackBar)uMain.VUi.Controls.Find("trbSeq", true)[0]).Value = 2);
            // The slider is 1-based here: setting its value to 2 selects index 1, and that frame
            // must be displayed.
            Assert.Equal(1, p.Run(() => uSeq.g_ImageIndex));
            Assert.Equal(frames[1], p.Run(() => ImageFileTests.Get(uImage.g_milFinalU16)));
            Assert.Empty(p.TakeMessages());
        }

        // Runs on the UI thread, failing if the program stops answering.
        static T Within<T>(Func<T> f)
        {
            // BeginInvoke with a 10-second wait instead of a blocking Invoke, so a hung UI thread
            // fails the test instead of hanging it. EndInvoke returns object, which is cast back
            // to T.
            IAsyncResult r = uMain.VUi.BeginInvoke(f);
            Assert.True(r.AsyncWaitHandle.WaitOne(10000), "the program stopped answering");
            return (T)uMain.VUi.EndInvoke(r);
        }

        // Plays until the sequence stops or the time is up, noting every frame shown.
        List<int> Play(uSeq.E_SeqButton direction, int ms)
        {
            List<int> seen = new List<int>();
            p.Run(() => uSeq.Set_SeqButton(direction, true));
            // The deadline bounds the loop; play may also stop by itself when the sequence ends.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // Each condition check is a round trip to the UI thread, so g_IsPlaying is read where
            // the player sets it.
            while (DateTime.Now < end && Within(() => uSeq.g_IsPlaying))
            {
                // DoEvents runs the pending play-timer ticks between polls, and the index is read
                // right after them.
                int i = Within(() => { Application.DoEvents(); return uSeq.g_ImageIndex; });
                // Only changes are recorded, so a frame held across several polls appears once,
                // e.g. 0,0,1,1 becomes 0,1.
                if (seen.Count == 0 || seen[seen.Count - 1] != i) seen.Add(i);
            }
            // Stop is pressed even when play ended by itself, so no timer keeps running into the
            // next step.
            p.Run(() => uSeq.Set_SeqButton(uSeq.E_SeqButton.stop, false));
            return seen;
        }

        [Fact]
        public void PlayingShowsEveryFrameInTurnAndStopsAtTheEndUnlessContinuous()
        {
            Record(4, 10);
            // The play speed and continuous setting are saved here because the test changes them,
            // and finally restores them.
            uSeq.E_PlaySpeedInd speed = p.Run(() => uSeq.g_PlaySpeedIndex);
            bool cont = p.Run(() => uSeq.g_ContinuousIsOn);
            try
            {
                p.Run(() =>
                {
                    uSeq.SetIni_SeqPlaySpeedIndex(uSeq.E_PlaySpeedInd.x1_4);   // 2.5 frames a second
                    // Turns continuous play off, so forward and reverse play stop at the ends.
                    uSeq.Set_SeqButton(uSeq.E_SeqButton.contPlay, false);
                });
                // from the last frame, forward play starts over
                Assert.Equal(new List<int> { 0, 1, 2, 3 }, Play(uSeq.E_SeqButton.forward, 5000));
                Assert.False(p.Run(() => uSeq.g_IsPlaying));
                // Reverse play starts from index 3, where forward play stopped, and runs down to
                // 0.
                Assert.Equal(new List<int> { 3, 2, 1, 0 }, Play(uSeq.E_SeqButton.reverse, 5000));

                p.Run(() => uSeq.Set_SeqButton(uSeq.E_SeqButton.contPlay, true));
                // At 2.5 frames a second a frame lasts 400 ms, so frames 0,1,2,3 and the wrap back
                // to 0 appear within about 1600 ms. Take(5) ignores any later frames before the
                // 2200 ms deadline.
                List<int> seen = Play(uSeq.E_SeqButton.forward, 2200);
                Assert.Equal(new List<int> { 0, 1, 2, 3, 0 }, seen.Take(5).ToList());
            }
            finally
            {
                p.Run(() =>
                {
                    uSeq.SetIni_SeqPlaySpeedIndex(speed);
                    uSeq.Set_SeqButton(uSeq.E_SeqButton.contPlay, cont);
                });
            }
            Assert.Empty(p.TakeMessages());
        }

        // The frames of an MJPEG AVI, found through its index, and its main header fields.
        static List<byte[]> ReadAvi(string file, out int usPerFrame, out int frames, out Size size)
        {
            // The whole file is read at once; the offsets below follow the AVI RIFF layout with a
            // single hdrl list followed by the movi list.
            byte[] a = File.ReadAllBytes(file);
            // Reads the four-character code at byte offset i.
            Func<int, string> cc = i => Encoding.ASCII.GetString(a, i, 4);
            Assert.Equal("RIFF", cc(0));
            // The RIFF size field counts everything after its own 8-byte header.
            Assert.Equal(a.Length - 8, BitConverter.ToInt32(a, 4));
            Assert.Equal("AVI ", cc(8));
            Assert.Equal("hdrl", cc(20));
            Assert.Equal("avih", cc(24));
            // Main AVI header fields: microseconds per frame at 32, total frames at 48, and width
            // and height at 64 and 68.
            usPerFrame = BitConverter.ToInt32(a, 32);
            frames = BitConverter.ToInt32(a, 48);
            size = new Size(BitConverter.ToInt32(a, 64), BitConverter.ToInt32(a, 68));
            // With one stream list straight after avih, offset 112 is the stream header's handler
            // code, which must be MJPG.
            Assert.Equal("MJPG", cc(112));
            // The movi list begins after the 12-byte RIFF header plus the hdrl list's 8-byte
            // header and its size read at offset 16.
            int movi = 12 + 8 + BitConverter.ToInt32(a, 16);
            Assert.Equal("LIST", cc(movi));
            Assert.Equal("movi", cc(movi + 8));
            // idx1 follows the movi list: its data start at movi+8, and the size at movi+4 is
            // added to it.
            int idx = movi + 8 + BitConverter.ToInt32(a, movi + 4);
            Assert.Equal("idx1", cc(idx));
            List<byte[]> list = new List<byte[]>();
            // idx1 entries are 16 bytes each (chunk id, flags, offset, size); the loop covers the
            // index's byte length.
            for (int e = idx + 8; e < idx + 8 + BitConverter.ToInt32(a, idx + 4); e += 16)
            {
                // Chunk offsets count from the "movi" code at movi+8; each chunk is "00dc", its
                // size, then the JPEG bytes 8 bytes further on.
                int at = movi + 8 + BitConverter.ToInt32(a, e + 8), len = BitConverter.ToInt32(a, e + 12);
                Assert.Equal("00dc", cc(at));
                Assert.Equal(len, BitConverter.ToInt32(a, at + 4));
                list.Add(a.Skip(at + 8).Take(len).ToArray());
            }
            return list;
        }

        [Fact]
        public void MovieIsAnMjpegAviWithOneFrameForEachSequenceImage()
        {
            string file = Path.Combine(dir, "m.avi");
            Record(3, 4);
            p.Run(() =>
            {
                // A grey palette from 0 to 100 C maps the right-half temperatures 10, 30 and 50 C
                // to increasingly light grey.
                ImageFileTests.SetPalette(uPalette.E_PaletteType.gray, 0, 100);
                // Selects the middle frame so the test can check that CreateMovie returns to it
                // afterwards.
                uSeq.Set_SeqSlider(false, 1);
            });
            // These movie settings are set outside p.Run and put back in finally.
            pSeqMovie.E_MovieContents contents = pSeqMovie.g_MovieContents;
            string name = pSeqMovie.g_Filename;
            try
            {
                pSeqMovie.g_MovieContents = pSeqMovie.E_MovieContents.image;
                pSeqMovie.g_Filename = file;
                p.Run(() => pSeqMovie.CreateMovie());
                Size disp = p.Run(() => uMain.VUi.Controls.Find("panDisplay", true)[0].Size);
                int usPerFrame, count;
                Size size;
                List<byte[]> jpegs = ReadAvi(file, out usPerFrame, out count, out size);
                // 250000 microseconds per frame is 1,000,000 divided by the 4 Hz rate given to
                // Record.
                Assert.Equal(250000, usPerFrame);
                Assert.Equal(3, count);
                // Frames are as large as the display panel, so the movie is the picture as shown.
                Assert.Equal(disp, size);
                Assert.Equal(3, jpegs.Count);
                // each frame is the picture of its image: 10, 30, 50 C get lighter on the grey palette
                float last = -1;
                foreach (byte[] j in jpegs)
                    using (Bitmap b = new Bitmap(new MemoryStream(j)))
                    {
                        Assert.Equal(disp, b.Size);
                        // The pixel at three quarters of the width and half the height lies in the
                        // right half that Record warmed.
                        float light = b.GetPixel(b.Width * 3 / 4, b.Height / 2).GetBrightness();
                        // Each frame must be at least 0.1 brighter than the one before; the first
                        // is compared with -1.
                        Assert.True(light > last + 0.1, light + " after " + last);
                        last = light;
                    }
                // the image shown before is shown again
                Assert.Equal(1, p.Run(() => uSeq.g_ImageIndex));

                // image and region data: the data grid is below the image
                pSeqMovie.g_MovieContents = pSeqMovie.E_MovieContents.imageAndData;
                p.Run(() => pSeqMovie.CreateMovie());
                ReadAvi(file, out usPerFrame, out count, out size);
                // With data included, the frame height grows by the data grid's height below the
                // image.
                Assert.Equal(disp.Height + p.Run(() => uMain.VUi.IdgvDataGrid_Height), size.Height);
            }
            finally
            {
                pSeqMovie.g_MovieContents = contents;
                pSeqMovie.g_Filename = name;
            }
            Assert.Empty(p.TakeMessages());
        }

        [Fact]
        public void CancelledMovieLeavesNoFileAndAMovieNeedsANameAndASequence()
        {
            string file = Path.Combine(dir, "c.avi");
            string name = pSeqMovie.g_Filename;
            try
            {
                pSeqMovie.g_Filename = file;
                // The constructor emptied the sequence list, so this first call must refuse with
                // the "not yet recorded" message.
                p.Run(() => pSeqMovie.CreateMovie());
                Assert.Contains("has not yet been recorded", Assert.Single(p.TakeMessages()));

                Record(3, 1);
                // With a sequence present, an empty file name is the next thing refused.
                pSeqMovie.g_Filename = "";
                p.Run(() => pSeqMovie.CreateMovie());
                Assert.Contains("file name has not been selected", Assert.Single(p.TakeMessages()));

                // Cancel Movie, pressed while the frames are taken
                pSeqMovie.g_Filename = file;
                p.Run(() =>
                {
                    // The flag is only queued, so it is set while CreateMovie is running, once
                    // that method lets queued UI messages run between frames.
                    uMain.VUi.BeginInvoke((Action)(() => pSeqMovie.g_Cancelled = true));
                    pSeqMovie.CreateMovie();
                });
                Assert.False(File.Exists(file));
                // After the cancel, the display goes back to the frame selected before, index 2,
                // the last one Record left.
                Assert.Equal(2, p.Run(() => uSeq.g_ImageIndex));
            }
            finally
            {
                pSeqMovie.g_Filename = name;
                pSeqMovie.g_Cancelled = false;
            }
            Assert.Empty(p.TakeMessages());
        }
    }
}
