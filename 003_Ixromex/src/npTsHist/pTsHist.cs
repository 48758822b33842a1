/*
 * Keeps the Thermoscreen screening history: each screening is appended to a binary file as one
 * fixed 21-byte record, and a whole file can be read back into six parallel lists that the history
 * form plots. Writing and reading share one private FileStream field, and each open helper first
 * closes that shared stream before creating a new one. OpenHistoryFile checks every field of each
 * record against a range, stops at the first value outside it, and on every exit trims the lists
 * to equal length and sets the file's date span. The history window's position and size are also
 * saved to and loaded from an INI file through the kernel32 profile functions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.nvTsHist;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuMil;
using System.Drawing;
using Ixromex.nuExport;
using Ixromex.npProgress;
using Ixromex.npLicense;
using System.IO;
using Ixromex.nuCal;
using Ixromex.nuDisplay;
using System.Runtime.InteropServices; //DllImport
using Ixromex.nuINI;
using System.Text; //StringBuilder
using Ixromex.npUserPref;
using Ixromex.npUi;
using Ixromex.nuCom;
using Ixromex.npTsUi;
using Ixromex.nuTs;

namespace Ixromex.npTsHist
{
    //pTsHist: contains all non-user-interface methods for Thermoscreen History
    static class pTsHist
    {
        #region Public Enums

        /// <summary>
        /// Selects how the history chart draws the loaded data; the explicit values 0 and 1 fix
        /// each member's integer.
        /// </summary>
        public enum E_PlotType
        {
            lineProf = 0,
            histogram = 1
        }

        #endregion

        #region Public Fields

        //for vTsHist
        public static int g_WindowTop = 0;
        /// <summary>
        /// Window geometry filled by LoadINI and written by SaveINI; LoadINI keeps height and width
        /// at or above HEIGHT_MIN and WIDTH_MIN.
        /// </summary>
        public static int g_WindowLeft = 0;
        public static int g_WindowHeight = 0;
        public static int g_WindowWidth = 0;
        /// <summary>
        /// Single shared history form instance; Showform creates it on first use and recreates it
        /// after disposal.
        /// </summary>
        public static nvTsHist.vTsHist g_Form = null;
        public static bool g_FLoaded = false;

        //for the currently open screening history file
        public static string g_FileTitle = "";
        /// <summary>
        /// Earliest and latest screening times found by OpenHistoryFile; when the file yields no
        /// records they get a fixed wide default span instead.
        /// </summary>
        public static DateTime g_FileDateStart = DateTime.MinValue;
        public static DateTime g_FileDateEnd = DateTime.MinValue;
        /// <summary>
        /// Six parallel lists, one entry per record: index n in every list describes the same
        /// screening, which OpenHistoryFile restores by trimming all of them to the length of
        /// List_SkinTemp.
        /// </summary>
        public static List<DateTime> List_ScreenDate = new List<DateTime>();
        public static List<byte> List_ScreenResult = new List<byte>();
        public static List<float> List_Core = new List<float>();
        public static List<float> List_Threshold = new List<float>();
        public static List<float> List_SkinTemp = new List<float>();
        /// <summary>
        /// Skin offset as stored in the file; List_SkinTemp holds core minus this offset, computed
        /// at load time rather than read from the file.
        /// </summary>
        public static List<float> List_SkinOffset = new List<float>();

        //For the currently open screening history file
        public static bool g_FileIsOpen = false;

        //for plotting
        public const int NUM_CHART_PLOTS = 4; //number of lineplots that are plotted on the chart
        /// <summary>
        /// Date window and series toggles that choose which part of the loaded lists is drawn, and
        /// in which units.
        /// </summary>
        public static DateTime g_RangeStart = DateTime.MinValue;
        public static DateTime g_RangeEnd = DateTime.MinValue;
        public static E_PlotType g_PlotType = E_PlotType.lineProf;
        public static bool g_ShowCore = true;
        public static bool g_ShowThreshold = true;
        public static bool g_ShowSkinTemp = true;
        public static bool g_ShowSkinOffset = true;
        public static pUserPref.E_Units g_GraphUnits = pUserPref.E_Units.metric;

        //for window size
        public const int HEIGHT_MIN = 540;
        /// <summary>
        /// Lower bounds applied to the saved window size when it is loaded from the INI file.
        /// </summary>
        public const int WIDTH_MIN = 705;

        //user interface
        public static string g_OpenFilename = "";
        /// <summary>
        /// Currently selected history file and the previous selection.
        /// </summary>
        public static string g_OpenFilenameOld = "";

        //for exporting plots
        public static string g_ExportDir = "";

        #endregion

        #region Private Fields
        //file access - general
        private static FileStream p_FileStream = null;
        //file access - write
        private static BinaryWriter p_BinaryWriter = null;
        //file access - read
        private static BinaryReader p_BinaryReader = null;
        #endregion

        #region Public Methods and Functions

        /// <summary>
        /// Win32 INI readers and writers; GetPrivateProfileString returns the number of characters
        /// copied into RetVal, which LoadINI passes on to trim the buffer.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Brings up the history window, creating it only when needed; while g_FLoaded is true the
        /// existing form is restored from minimised and activated instead.
        /// </summary>
        public static void Showform(Form owner_)
        {
            try
            {
                if (!g_FLoaded)
                { //if the form is not open
                    if (g_Form == null)
                    { //only the first time it opens
                        g_Form = new nvTsHist.vTsHist();
                    }
                    // A closed form is disposed and cannot be shown again, so a fresh instance
                    // replaces it.
                    if (g_Form.IsDisposed == true)
                    { //just in case the user closed it somehow
                        g_Form = new nvTsHist.vTsHist();
                    }
                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
        }

        /// <summary>
        /// Empties all six parallel lists together so they stay aligned before a new file is
        /// loaded.
        /// </summary>
        public static void ClearAllLists()
        {
            List_ScreenDate.Clear();
            List_ScreenResult.Clear();
            List_Core.Clear();
            List_Threshold.Clear();
            List_SkinTemp.Clear();
            List_SkinOffset.Clear();
        }

        /// <summary>
        /// Removes trailing elements so that the list holds at most count_ elements.
        /// </summary>
        private static void trimList<T>(List<T> list_, int count_)
        {
            // Example: a list of 7 with count_ 5 loses indices 5 and 6 via RemoveRange(5, 2); a
            // list already at or below count_ is unchanged.
            if (list_.Count > count_)
            {
                list_.RemoveRange(count_, list_.Count - count_);
            }
        }

        /// <summary>
        /// Opens filename_ for appending records, returning false if its folder cannot be made or
        /// the file is held elsewhere; on success p_BinaryWriter is ready for SaveHistoryFileEntry.
        /// </summary>
        public static bool openFileStreamForWrite(string filename_)
        {
            System.Text.Encoding unicode = null;

            try
            {
                // Releases any writer and the shared stream first so the fields never hold two
                // open handles.
                closeFileStreamForWrite();

                //make sure the directory exists
                string screendir = Path.GetDirectoryName(filename_);
                // Creates the folder if needed, then re-checks it, since creation can fail without
                // an exception reaching this method.
                uUtility.MakeSureDirectoryExists(screendir);
                if (Directory.Exists(screendir) == false)
                {
                    return false;
                }

                //using FileMode.Append causes the stream to be created if it does not exist
                //but then preserves the contents if it does
                unicode = System.Text.Encoding.UTF32;
                // FileMode.Append only works with write access and places the position at the end,
                // so each entry is added after existing records; FileShare.None makes a second
                // opener fail with IOException, handled below.
                p_FileStream = new FileStream(filename_, FileMode.Append, FileAccess.Write, FileShare.None);
                // The UTF-32 encoding only affects char and string writes; history records contain
                // neither, so it does not change the record bytes.
                p_BinaryWriter = new BinaryWriter(p_FileStream, unicode);

                return true;
            }
            catch (IOException ioe)
            {
                uUtility.ShowExclamMessage("The file is currently in use and cannot be opened.", "\r\n\n" + filename_,
                    "Open Thermoscreen History File For Writing", true);
                return false;
            }
            catch (Exception ex)
            {
                closeFileStreamForWrite();
                pException.ProcessException(ex, true);
                return false;
            }
        }

        /// <summary>
        /// Closes the writer before the underlying stream and nulls both fields, so it can be
        /// called repeatedly and on an already-closed state.
        /// </summary>
        public static bool closeFileStreamForWrite()
        {
            try
            {
                if (p_BinaryWriter != null)
                {
                    p_BinaryWriter.Close();
                    p_BinaryWriter = null;
                }
                if (p_FileStream != null)
                {
                    p_FileStream.Close();
                    p_FileStream = null;
                }
                return true;
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
                return false;
            }
        }

        /// <summary>
        /// Appends one 21-byte record: 8 bytes of DateTime.ToBinary, 1 byte test result, then three
        /// 4-byte floats for core estimate, fever threshold and skin offset, matching the offsets
        /// OpenHistoryFile reads (0, 8, 9, 13, 17).
        /// </summary>
        public static bool SaveHistoryFileEntry(string filename_)
        {
            try
            {
                // Ensures the standard screening-history folder exists, then separately checks the
                // folder of filename_ itself.
                uUtility.MakeSureDirectoryExists(uUtility.g_FileDir + "Screening History\\");
                if (Directory.Exists(Path.GetDirectoryName(filename_)) == false)
                {
                    return false;
                }

                if (openFileStreamForWrite(filename_) == false)
                {
                    return false;
                }
                // Field order here must stay in step with the offsets used in OpenHistoryFile;
                // reordering or changing a type shifts every following field.
                p_BinaryWriter.Write(DateTime.Now.ToBinary());
                p_BinaryWriter.Write((byte)uTs.g_TestResult);
                // The casts to float keep each value at 4 bytes so every record stays exactly 21
                // bytes long.
                p_BinaryWriter.Write((float)uTs.g_BodyCoreEstimate);
                p_BinaryWriter.Write((float)pTsUi.g_FeverThreshold);
                p_BinaryWriter.Write((float)pTsUi.g_SkinOffset);
                // Closed after each entry so the file is released between screenings.
                closeFileStreamForWrite();

                return true;
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
            finally
            {
                // Runs on every exit path, closing any progress form that is showing.
                pProgress.CloseformInvoke();
            }

            return false;
        }

        /// <summary>
        /// Opens an existing file exclusively for reading and returns false when it is absent or
        /// already in use.
        /// </summary>
        public static bool openFileStreamForRead(string filename_)
        {
            System.Text.Encoding unicode = null;

            try
            {
                closeFileStreamForRead();

                if (File.Exists(filename_) == false)
                {
                    return false;
                }
                unicode = System.Text.Encoding.UTF32;
                // FileShare.None means a history file being appended to elsewhere cannot be opened
                // here at the same time.
                p_FileStream = new FileStream(filename_, FileMode.Open, FileAccess.Read, FileShare.None);
                p_BinaryReader = new BinaryReader(p_FileStream, unicode);

                return true;
            }
            catch (IOException ioe)
            {
                uUtility.ShowExclamMessage("The file is currently in use and cannot be opened.", "\r\n\n" + filename_,
                    "Open File For Reading", true);
                return false;
            }
            catch (Exception e)
            {
                closeFileStreamForRead();
                pException.ProcessException(e, true);
                return false;
            }
        }

        public static bool closeFileStreamForRead()
        {
            try
            {
                if (p_BinaryReader != null)
                {
                    p_BinaryReader.Close();
                    p_BinaryReader = null;
                }
                if (p_FileStream != null)
                {
                    p_FileStream.Close();
                    p_FileStream = null;
                }
                return true;
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
                return false;
            }
        }

        /// <summary>
        /// Loads every record of filename_ into the parallel lists and returns true only when the
        /// whole file was read; a rejected value, a cancel or an exception returns false but keeps
        /// the records accepted before it.
        /// </summary>
        public static bool OpenHistoryFile(string filename_)
        {
            long filesize = 0;
            Byte[] buffer = null;
            DateTime dateofrow = DateTime.MinValue;
            DateTime minDate = DateTime.MinValue;
            DateTime maxDate = DateTime.MinValue;
            Byte thermoresult = 0;
            float core = 0;
            float fever = 0;
            float skinoffset = 0;
            float skintemp = 0;
            long i = 0;

            try
            {
                //does the file exist
                if (File.Exists(filename_) == false)
                {
                    return false;
                }

                //estimate progress bar
                filesize = new FileInfo(filename_).Length;
                // Progress maximum estimated from the record count in hundreds: a 44100-byte file
                // holds 2100 records, so 2100 / 100 + 1 = 22, while the loop later reports at most
                // 21.
                pProgress.ShowformInvoke("Opening Screening History...", true, false, 0,
                    Convert.ToInt32((filesize / 21) / 100 + 1), 0);

                ClearAllLists();
                // Marked closed until the finally block confirms at least one record was loaded.
                g_FileIsOpen = false;

                if (openFileStreamForRead(filename_) == false)
                {
                    return false;
                }
                while (p_BinaryReader.BaseStream.Position < p_BinaryReader.BaseStream.Length)
                {
                    // A truncated last record returns fewer than 21 bytes; the BitConverter reads
                    // then throw and the general catch reports a format error.
                    buffer = p_BinaryReader.ReadBytes(21);

                    //read the data
                    dateofrow = DateTime.FromBinary(BitConverter.ToInt64(buffer, 0));
                    // The first record seeds both bounds; later records widen minDate or maxDate,
                    // so records need not be in time order.
                    if (i == 0)
                    {
                        minDate = dateofrow;
                        maxDate = dateofrow;
                    }
                    if (dateofrow < minDate)
                    {
                        minDate = dateofrow;
                    }
                    else if (dateofrow > maxDate)
                    {
                        maxDate = dateofrow;
                    }
                    List_ScreenDate.Add(dateofrow);

                    thermoresult = buffer[8];
                    // Only results 1 and 2 are accepted; any other byte marks the file as
                    // unreadable.
                    if (thermoresult == 1 || thermoresult == 2)
                    {
                        List_ScreenResult.Add(thermoresult);
                    }
                    else
                    {
                        uUtility.DisplayFileFormatErrorMessage();
                        return false;
                    }

                    core = BitConverter.ToSingle(buffer, 9);
                    // Range checks reject records with implausible values: core 30 to 42,
                    // threshold 35 to 40, offset 0 to 10.
                    if (core >= 30 && core <= 42)
                    {
                        List_Core.Add(core);
                    }
                    else
                    {
                        uUtility.DisplayFileFormatErrorMessage();
                        return false;
                    }

                    fever = BitConverter.ToSingle(buffer, 13);
                    if (fever >= 35 && fever <= 40)
                    {
                        List_Threshold.Add(fever);
                    }
                    else
                    {
                        uUtility.DisplayFileFormatErrorMessage();
                        return false;
                    }

                    skinoffset = BitConverter.ToSingle(buffer, 17);
                    if (skinoffset >= 0 && skinoffset <= 10)
                    {
                        List_SkinOffset.Add(skinoffset);
                    }
                    else
                    {
                        uUtility.DisplayFileFormatErrorMessage();
                        return false;
                    }

                    // Skin temperature is derived, not stored: core 37.0 with offset 3.5 gives
                    // 33.5, which passes the 20 to 42 check.
                    skintemp = core - skinoffset;
                    if (skintemp >= 20 && skintemp <= 42)
                    {
                        List_SkinTemp.Add(skintemp);
                    }
                    else
                    {
                        uUtility.DisplayFileFormatErrorMessage();
                        return false;
                    }

                    // Lets the progress form process its cancel button; the flag is reset so the
                    // next operation does not start out cancelled.
                    Application.DoEvents();
                    if (pProgress.g_OperationWasCanceled == true)
                    {
                        pProgress.g_OperationWasCanceled = false;
                        return false;
                    }

                    //Update progress bar every 100 readings
                    i++;
                    // Progress advances once per 100 records: after record 300 the bar is set to
                    // 3.
                    if (i % 100 == 0)
                    {
                        pProgress.SetValueInvoke(Convert.ToInt32(i / 100));
                    }
                }

                return true;
            }
            catch (EndOfStreamException eofe)
            {
                uUtility.DisplayFileFormatErrorMessage();
            }
            catch (Exception ex)
            {
                uUtility.DisplayFileFormatErrorMessage();
                pException.ProcessException(ex);
            }
            finally
            {
                pProgress.CloseformInvoke();
                closeFileStreamForRead();
                // List_SkinTemp is filled last for each record, so a record rejected partway
                // leaves earlier lists one entry longer; trimming to its count realigns all lists.
                trimList(List_ScreenDate, List_SkinTemp.Count);
                trimList(List_ScreenResult, List_SkinTemp.Count);
                trimList(List_Core, List_SkinTemp.Count);
                trimList(List_Threshold, List_SkinTemp.Count);
                trimList(List_SkinOffset, List_SkinTemp.Count);
                // With any loaded record the file counts as open and the date span comes from the
                // records; otherwise a fixed wide span is used.
                if (List_ScreenDate.Count > 0)
                {
                    g_FileIsOpen = true;
                    g_FileDateStart = minDate;
                    g_FileDateEnd = maxDate;
                }
                else
                {
                    g_FileDateStart = new DateTime(2000, 1, 1);
                    g_FileDateEnd = new DateTime(2100, 12, 31);
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the four window values as strings under the TsHistory section of filename_.
        /// </summary>
        public static void SaveINI(string filename_)
        {
            try
            {
                //TsHistory
                WritePrivateProfileString("TsHistory", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("TsHistory", "WindowLeft", g_WindowLeft.ToString(), filename_);
                WritePrivateProfileString("TsHistory", "WindowHeight", g_WindowHeight.ToString(), filename_);
                WritePrivateProfileString("TsHistory", "WindowWidth", g_WindowWidth.ToString(), filename_);
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
        }

        /// <summary>
        /// Reads the four window values back; each is checked against bounds tied to the primary
        /// screen, with a fallback value passed in.
        /// </summary>
        public static void LoadINI(string filename_)
        {
            StringBuilder RetVal = null;
            int section_length = 0;

            try
            {
                //TsHistory
                RetVal = new System.Text.StringBuilder(50);
                // RetVal is reused for every key; the returned length tells FormatReturnedString
                // how much of the buffer belongs to the current value.
                section_length = Convert.ToInt32(GetPrivateProfileString("TsHistory", "WindowTop", "", RetVal, 50, filename_));
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, section_length), "Thermoscreen Screening History: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                section_length = Convert.ToInt32(GetPrivateProfileString("TsHistory", "WindowLeft", "", RetVal, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, section_length), "Thermoscreen Screening History: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
                section_length = Convert.ToInt32(GetPrivateProfileString("TsHistory", "WindowHeight", "", RetVal, 50, filename_));
                // Height is held between HEIGHT_MIN and the primary screen height, with HEIGHT_MIN
                // as fallback; width follows the same pattern with WIDTH_MIN.
                g_WindowHeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, section_length), "Thermoscreen Screening History: Height", HEIGHT_MIN, Screen.PrimaryScreen.Bounds.Height, HEIGHT_MIN, true, true);
                section_length = Convert.ToInt32(GetPrivateProfileString("TsHistory", "WindowWidth", "", RetVal, 50, filename_));
                g_WindowWidth = uUtility.CheckInt32Range(uINI.FormatReturnedString(RetVal, section_length), "Thermoscree: Screening History: Width", WIDTH_MIN, Screen.PrimaryScreen.Bounds.Width, WIDTH_MIN, true, true);
            }
            catch (Exception e)
            {
                pException.ProcessException(e);
            }
        }

        #endregion
    }
}
