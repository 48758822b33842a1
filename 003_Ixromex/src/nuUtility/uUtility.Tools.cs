using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using Matrox.MatroxImagingLibrary;
using Ixromex.npProgress;
using Ixromex.npShortcuts;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuImage;

namespace Ixromex.nuUtility
{
    static partial class uUtility
    {
        // Serial port names found by GetComPortNames, sorted.
        public static string[] g_ComPortNameList = new string[0];

        // Set by KeyIsDown when the key ran a shortcut, so the matching KeyPress is dropped.
        private static bool p_ShortcutKeyHandled = false;

        //--------------------------------------------------------------------
        // FOLDERS AND FILES
        //--------------------------------------------------------------------

        public static void MakeSureDirectoryExists(string directory_)
        {
            if (string.IsNullOrEmpty(directory_)) return;
            if (!Directory.Exists(directory_)) Directory.CreateDirectory(directory_);
        }

        /// <summary>
        /// Copies the files of sourceDir_ into destDir_ (created if missing), and with copySubDirs_
        /// the sub folders too. Existing files are overwritten. Returns false on any failure.
        /// </summary>
        public static bool CopyDirectory(string sourceDir_, string destDir_, bool copySubDirs_)
        {
            try
            {
                if (!Directory.Exists(sourceDir_)) return false;
                MakeSureDirectoryExists(destDir_);
                foreach (string file in Directory.GetFiles(sourceDir_))
                {
                    File.Copy(file, Path.Combine(destDir_, Path.GetFileName(file)), true);
                }
                if (copySubDirs_)
                {
                    foreach (string dir in Directory.GetDirectories(sourceDir_))
                    {
                        if (!CopyDirectory(dir, Path.Combine(destDir_, Path.GetFileName(dir)), true)) return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
                return false;
            }
        }

        // Deletes the files in the folder; sub folders are kept.
        public static void DeleteAllFilesInDirectory(string directory_)
        {
            if (!Directory.Exists(directory_)) return;
            foreach (string file in Directory.GetFiles(directory_))
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// True when the buffer has the camera image size, bits_ bits per pixel and the data type.
        /// </summary>
        public static bool CheckOpenedImageSizeBitsType(MIL_ID milImage_, int bits_, uImage.E_DataType type_)
        {
            MIL_INT sizeX = new MIL_INT();
            MIL_INT sizeY = new MIL_INT();
            MIL_INT sizeBit = new MIL_INT();
            MIL_INT type = new MIL_INT();
            MIL_INT milType = MIL.M_UNSIGNED;

            if (milImage_ == MIL.M_NULL) return false;
            MIL.MbufInquire(milImage_, MIL.M_SIZE_X, ref sizeX);
            MIL.MbufInquire(milImage_, MIL.M_SIZE_Y, ref sizeY);
            MIL.MbufInquire(milImage_, MIL.M_SIZE_BIT, ref sizeBit);
            MIL.MbufInquire(milImage_, MIL.M_TYPE, ref type);
            if (type_ == uImage.E_DataType.signed) milType = MIL.M_SIGNED;
            else if (type_ == uImage.E_DataType.floatingPt) milType = MIL.M_FLOAT;

            return (long)sizeX == uCal.g_ImageSizeX && (long)sizeY == uCal.g_ImageSizeY &&
                   (long)sizeBit == bits_ && type == milType;
        }

        //--------------------------------------------------------------------
        // TIMING
        //--------------------------------------------------------------------

        // Waits while the window messages keep being processed, so the program stays responsive.
        public static void DelayMs(double ms_)
        {
            Stopwatch watch = Stopwatch.StartNew();

            while (watch.Elapsed.TotalMilliseconds < ms_)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
        }

        //--------------------------------------------------------------------
        // FORMS
        //--------------------------------------------------------------------

        public static bool IsModalFormOpenOnUIThread()
        {
            if (uMain.VUi != null && uMain.VUi.InvokeRequired)
            {
                return (bool)uMain.VUi.Invoke(new Func<bool>(isModalFormOpen));
            }
            return isModalFormOpen();
        }

        private static bool isModalFormOpen()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal) return true;
            }
            return false;
        }

        /// <summary>
        /// Enables or disables user input on the open windows while the progress window runs:
        /// the main window's menus and every other window except the progress window.
        /// </summary>
        public static void EnableAllOpenForms(bool enable_)
        {
            if (uMain.VUi.InvokeRequired)
            {
                uMain.VUi.Invoke(new Action(() => EnableAllOpenForms(enable_)));
                return;
            }
            uMain.VUi.ImstMainMenu_Enabled = enable_;
            uMain.VUi.IcmsForm_Enabled = enable_;
            foreach (Form form in Application.OpenForms)
            {
                if (form != uMain.VUi && form != pProgress.g_Form) form.Enabled = enable_;
            }
        }

        //--------------------------------------------------------------------
        // KEYBOARD SHORTCUTS (attached to the KeyDown/KeyPress events of the forms)
        //--------------------------------------------------------------------

        public static void KeyIsDown(KeyEventArgs e)
        {
            p_ShortcutKeyHandled = false;
            if (!pShortcuts.g_EnableShortcuts || uMain.VUi == null) return;
            if (pShortcuts.g_RequireControlKey && !e.Control) return;

            if (isShortcutKey(e.KeyCode, pShortcuts.g_CaptThermImagesKey)) uMain.VUi.IThermalCapture();
            else if (isShortcutKey(e.KeyCode, pShortcuts.g_ImageAvgEnableKey)) uMain.VUi.IImageAvgEnable();
            else if (isShortcutKey(e.KeyCode, pShortcuts.g_LargeImageSizeKey)) uMain.VUi.ILargeImageSize();
            else if (isShortcutKey(e.KeyCode, pShortcuts.g_ImageOpenKey)) uMain.VUi.IImageOpen();
            else if (isShortcutKey(e.KeyCode, pShortcuts.g_ImageSaveKey)) uMain.VUi.IImageSave();
            else if (isShortcutKey(e.KeyCode, pShortcuts.g_SequenceRecordKey)) uMain.VUi.ISequenceRecord();
            else if (isShortcutKey(e.KeyCode, pShortcuts.g_RegPointerKey)) uMain.VUi.IRegPointer();
            else if (isShortcutKey(e.KeyCode, pShortcuts.g_ColPalAutoKey)) uMain.VUi.IColPalAuto();
            else return;

            p_ShortcutKeyHandled = true;
            e.Handled = true;
        }

        public static void KeyIsPress(KeyPressEventArgs e)
        {
            if (p_ShortcutKeyHandled) e.Handled = true;
            p_ShortcutKeyHandled = false;
        }

        // The stored shortcut is a position in Enum.GetNames(typeof(Keys)), the list the shortcuts
        // window shows. Position 0 is None, which never matches.
        private static bool isShortcutKey(Keys key_, int index_)
        {
            string[] names = Enum.GetNames(typeof(Keys));

            if (index_ <= 0 || index_ >= names.Length) return false;
            return (Keys)Enum.Parse(typeof(Keys), names[index_]) == key_;
        }

        //--------------------------------------------------------------------
        // SERIAL PORTS
        //--------------------------------------------------------------------

        public static void GetComPortNames()
        {
            g_ComPortNameList = SerialPort.GetPortNames();
            Array.Sort(g_ComPortNameList, StringComparer.OrdinalIgnoreCase);
        }

        // Reads the ports present now, then looks the name up.
        public static bool IsStringInComPortNameList(string name_)
        {
            GetComPortNames();
            return Array.IndexOf(g_ComPortNameList, name_) >= 0;
        }

        //--------------------------------------------------------------------
        // SOUNDS
        //--------------------------------------------------------------------

        /// <summary>
        /// Plays Sounds\&lt;alarm&gt;.wav from the program folder, or a system sound when that file
        /// is missing. none plays nothing.
        /// </summary>
        public static void PlayAlertSound(pUserPref.E_Alarm alarm_)
        {
            string filename = g_AppDir + "Sounds\\" + alarm_.ToString() + ".wav";

            if (alarm_ == pUserPref.E_Alarm.none) return;
            if (File.Exists(filename))
            {
                new SoundPlayer(filename).Play();
                return;
            }
            switch (alarm_)
            {
                case pUserPref.E_Alarm.critical: SystemSounds.Hand.Play(); break;
                case pUserPref.E_Alarm.question: SystemSounds.Question.Play(); break;
                case pUserPref.E_Alarm.notify:
                case pUserPref.E_Alarm.chimes: SystemSounds.Asterisk.Play(); break;
                case pUserPref.E_Alarm.ding: SystemSounds.Exclamation.Play(); break;
                default: SystemSounds.Beep.Play(); break;
            }
        }

        /// <summary>
        /// Plays a wave file with the flags of the Windows sndPlaySound call: 0x1 returns at once
        /// (asynchronous), 0x2 plays no default sound when the file is missing. A relative name is
        /// taken from the program folder. Returns 1 when the file was played, else 0.
        /// </summary>
        public static int sndPlaySound1(string soundName_, int flags_)
        {
            string filename = Path.IsPathRooted(soundName_) ? soundName_ : g_AppDir + soundName_;

            if (!File.Exists(filename))
            {
                if ((flags_ & 0x2) == 0) SystemSounds.Beep.Play();
                return 0;
            }
            if ((flags_ & 0x1) != 0) new SoundPlayer(filename).Play();
            else new SoundPlayer(filename).PlaySync();
            return 1;
        }

        //--------------------------------------------------------------------
        // BITS
        //--------------------------------------------------------------------

        public static bool IsByteBitSet(byte value_, int bit_)
        {
            return (value_ & (1 << bit_)) != 0;
        }

        public static bool IsUint16BitSet(ushort value_, int bit_)
        {
            return (value_ & (1 << bit_)) != 0;
        }

        // Returns false, leaving value_ unchanged, for a bit number outside 0..7.
        public static bool SetByteBit(ref byte value_, int bit_, bool set_)
        {
            if (bit_ < 0 || bit_ > 7) return false;
            if (set_) value_ = (byte)(value_ | (1 << bit_));
            else value_ = (byte)(value_ & ~(1 << bit_));
            return true;
        }
    }
}
