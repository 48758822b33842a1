/*
 * Creates and checks the application's license file and exposes the decoded results as static
 * globals. GenerateLicense fills a 30,000-byte buffer with random bytes and hides each value in
 * it: a key byte at a fixed position selects an offset inside a 256-byte section, and the value is
 * stored there as 255 minus itself. ReadLicense repeats the same lookups to recover the camera
 * serial number, the frame-rate mode and the feature flags. Both methods end with a checksum that
 * mirrors the first 15,000 bytes, inverted, into the rest of the file at a stride taken from the
 * data. ReadLicense records the outcome in g_LicenseStatus and copies values to the globals only
 * when asked; SaveINI and LoadINI persist the window position.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;

using Ixromex.npCamSetup;
using Ixromex.nvLicense;
using Ixromex.npException;
using Ixromex.nuUtility;
using Ixromex.nuINI;


namespace Ixromex.npLicense
{
    /// <summary>
    /// Static, so the decoded license and the window reference are shared by every caller.
    /// </summary>
    internal static class pLicense
    {
        //---------PRIVATE APPROACH---------//
        // PRIVATE STRING MANIPULATION FUNCTIONS
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);


        //---------PUBLIC APPROACH---------//
        //------CONST------//
        public const byte LICENSE_LENGTH_KB = 30; //kilobytes
        /// <summary>
        /// Together with LICENSE_LENGTH_KB above, these bound the size stored in the file: a
        /// generated file is 30 * 1000 = 30,000 bytes, and ReadLicense accepts a stored value from
        /// 30 to 50 and reads into a buffer of 50 * 1000 bytes.
        /// </summary>
        public const byte LICENSE_LENGTH_MIN_KB = 30; //kilobytes
        public const byte LICENSE_LENGTH_MAX_KB = 50; //kilobytes
        /// <summary>
        /// Each stored value gets its own section of this many bytes, so any key byte from 0 to 255
        /// lands inside that section.
        /// </summary>
        public const int DATA_SECTION_LENGTH = 256;
        /// <summary>
        /// Each *_POSITION_INDEX is where the key bytes for a value start, and each *_DATA_INDEX is
        /// where its sections start; item k of a group uses the key at POSITION_INDEX + k and the
        /// section starting at DATA_INDEX + k * 256.
        /// </summary>
        public const int LICENSE_LENGTH_POSITION_INDEX = 109;
        public const int LICENSE_LENGTH_DATA_INDEX = 1000;
        /// <summary>
        /// A serial number must be 2 to 15 characters to pass ReadLicense.
        /// </summary>
        public const int SERIAL_NUMBER_LENGTH_MIN = 2;
        public const int SERIAL_NUMBER_LENGTH_MAX = 15;
        public const int SERIAL_NUMBER_POSITION_INDEX = 1053;
        public const int SERIAL_NUMBER_DATA_INDEX = 2000;
        /// <summary>
        /// Ten operation-mode slots are written, each holding the same frame-rate value;
        /// ReadLicense checks all ten but uses only the first.
        /// </summary>
        public const int OPERATION_MODE_NUM_MAX = 10;
        public const int OPERATION_MODE_POSITION_INDEX = 5067;
        public const int OPERATION_MODE_DATA_INDEX = 6000;
        /// <summary>
        /// Twenty feature slots exist; only the first twelve map to checkboxes and globals, and the
        /// rest are always written as disabled.
        /// </summary>
        public const int FEATURE_ACCESS_NUM_MAX = 20;
        public const int FEATURE_ACCESS_POSITION_INDEX = 9017;
        public const int FEATURE_ACCESS_DATA_INDEX = 10000;
        /// <summary>
        /// Bytes before this index are mirrored, inverted, into the area from this index to the end
        /// of the file.
        /// </summary>
        public const int CHECKSUM_POSITION_B = 15000;
        /// <summary>
        /// The checksum stride is the first byte in the file, scanning from index 0, whose value is
        /// at least this, so the stride lies between 128 and 255.
        /// </summary>
        public const int CHECKSUM_INCREMENT_MIN = 128;

        //------ENUMERATIONS------//
        public enum E_LicenseStatus
        {
            /// <summary>
            /// unknown_ holds until ReadLicense runs; it then sets missing_ when the file does not
            /// exist, notValid_ for any failed check or exception, and valid_ only after the
            /// checksum passes.
            /// </summary>
            unknown_,
            missing_,
            notValid_,
            valid_
        };

        //------GLOBAL DATA------//
        public static int g_WindowTop = 0;
        public static int g_WindowLeft = 0;
        /// <summary>
        /// The license window; g_FLoaded decides whether GenerateLicense reads inputs from it and
        /// whether ReadLicense writes results to it.
        /// </summary>
        public static vLicense g_Form = null;
        public static bool g_FLoaded = false;
        public static E_LicenseStatus g_LicenseStatus = E_LicenseStatus.unknown_;
        /// <summary>
        /// This field and the ones below receive the decoded license in ReadLicense, but only when
        /// assignValues_ is true.
        /// </summary>
        public static string g_LicCamSerNum = "";
        public static pCamSetup.E_FrameRate g_FrameRate = pCamSetup.E_FrameRate.offline_;
        public static bool g_Password = false;
        public static bool g_LinearStages = false;
        public static bool g_ThermalStage = false;
        public static bool g_Video = false;
        public static bool g_Relays = false;
        public static bool g_Instrument = false;
        public static bool g_Lit = false;
        public static bool g_DefectDepth = false;
        public static bool g_Tmc = false;
        public static bool g_PositioningBlocks = false;
        public static bool g_Thermoscreen = false;
        public static bool g_Pem = false;


        //------PERFORMANCE COUNTER FUNCTION------//
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);


        //------COMMON LICENSE ACTIONS------//
        //Show Form
        public static void Showform(Form owner_)
        {
            // A form is created when none exists or the last one was disposed, then shown owned by
            // owner_; a loaded form is restored and activated instead. Exceptions go to
            // pException.ProcessException.
            try
            {
                if (false == g_FLoaded)
                {
                    if (null == g_Form)
                    {
                        g_Form = new vLicense();
                    }
                    if (g_Form.IsDisposed)
                    {
                        g_Form = new vLicense();
                    }
                    g_Form.Show(owner_);
                }
                else
                {
                    g_Form.WindowState = FormWindowState.Normal;
                    g_Form.Activate();
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        //Generate License File
        public static void GenerateLicense(string serNumStr_)
        {
            byte[] serNumBytes;
            // The buffer size fixes the file size at 30,000 bytes, which ReadLicense later
            // compares with the stored length.
            byte[] filedata = new byte[LICENSE_LENGTH_KB * 1000];
            // This one generator supplies both the filler bytes and the decoy values for disabled
            // features.
            Random rand = new Random();
            int i = 0;
            byte[] frameRate = new byte[OPERATION_MODE_NUM_MAX];
            bool[] feature = new bool[FEATURE_ACCESS_NUM_MAX];
            byte tempByte1 = 0;
            int index = 0;
            byte byteToSave = 0;
            byte originalCount = 0;
            int checksumCount = 0;
            int checksum = 0;
            FileStream fs = null;	//local instantiation of the file stream
            BinaryWriter bw = null;	//local instantiation of the binary writer
            System.Text.Encoding asciiEncode = null; //local instantiation of the ascii encoding system

            try
            {
                // Every byte starts random, so key bytes, stored values and untouched filler
                // cannot be told apart by value.
                rand.NextBytes(filedata);

                //-LICENSE LENGTH-//
                byteToSave = (byte)(255 - LICENSE_LENGTH_KB);
                tempByte1 = filedata[LICENSE_LENGTH_POSITION_INDEX];
                index = LICENSE_LENGTH_DATA_INDEX + tempByte1;
                filedata[index] = byteToSave;


                //-SERIAL NUMBERS-//
                //Length
                serNumBytes = Encoding.ASCII.GetBytes(serNumStr_);
                byteToSave = (byte)(255 - serNumBytes.Length);
                tempByte1 = filedata[SERIAL_NUMBER_POSITION_INDEX];
                index = SERIAL_NUMBER_DATA_INDEX + tempByte1;
                filedata[index] = byteToSave;

                //Numbers
                for (i = 0; i < serNumBytes.Length; i++)
                {
                    tempByte1 = filedata[SERIAL_NUMBER_POSITION_INDEX + i + 1];
                    // Character i uses key byte 1054 + i and the section at 2000 + (i + 1) * 256,
                    // one section past the length's.
                    index = SERIAL_NUMBER_DATA_INDEX + (i + 1) * DATA_SECTION_LENGTH + tempByte1;
                    byteToSave = (byte)(255 - serNumBytes[i]);
                    filedata[index] = byteToSave;
                }

                //need to get out if only serial number encryption is requested
                if (!g_FLoaded)
                {
                    // Returning here skips the frame rate, features, checksum and file write, so
                    // nothing is saved and no message is shown.
                    return;
                }


                //-FRAME RATE-//
                frameRate[0] = (byte)g_Form.Get_FrameRate();
                for (i = 0; i < OPERATION_MODE_NUM_MAX; i++)
                {
                    tempByte1 = filedata[OPERATION_MODE_POSITION_INDEX + i];
                    index = OPERATION_MODE_DATA_INDEX + i * DATA_SECTION_LENGTH + tempByte1;
                    byteToSave = (byte)(255 - frameRate[0]);
                    filedata[index] = byteToSave;
                }


                //-FUTURE OPERATION MODE-//
                if (!g_FLoaded)
                {
                    return;
                }


                //-FEATURE ACCESS-//
                feature[0] = g_Form.IchkPassword_Checked;
                feature[1] = g_Form.IchkLinearStages_Checked;
                feature[2] = g_Form.IchkThermalStage_Checked;
                feature[3] = g_Form.IchkVideo_Checked;
                feature[4] = g_Form.IchkRelays_Checked;
                feature[5] = g_Form.IchkInstrument_Checked;
                feature[6] = g_Form.IchkLit_Checked;
                feature[7] = g_Form.IchkDefectDepth_Checked;
                feature[8] = g_Form.IchkTmc_Checked;
                feature[9] = g_Form.IchkPositioningBlocks_Checked;
                feature[10] = g_Form.IchkThermoscreen_Checked;
                feature[11] = g_Form.IchkPem_Checked;
                for (i = 0; i < FEATURE_ACCESS_NUM_MAX; i++)
                {
                    tempByte1 = filedata[FEATURE_ACCESS_POSITION_INDEX + i];
                    index = FEATURE_ACCESS_DATA_INDEX + i * DATA_SECTION_LENGTH + tempByte1;
                    originalCount = tempByte1;  //approx "1/2 way"
                    // An enabled feature stores 255 minus its own key byte, so it decodes back to
                    // the key. A disabled one stores a random value chosen to differ from the key,
                    // so it never decodes to it.
                    if (feature[i])
                    {
                        byteToSave = (byte)(255 - originalCount);
                    }
                    else
                    {
                        //key location for decryption
                        do
                        {
                            // rand.Next(0, 256) returns 0 to 255, which always fits the byte cast.
                            tempByte1 = (byte)rand.Next(0, DATA_SECTION_LENGTH);
                        } while (tempByte1 == originalCount);
                        byteToSave = (byte)(255 - tempByte1);
                    }

                    filedata[index] = byteToSave;
                }


                //-CHECKSUM-//
                i = 0;
                // The checksum runs last because the mirror copies bytes 0 to 14,999 as they are
                // at this point; any later change there would fail the comparison in ReadLicense.
                do
                {
                    checksum = filedata[i];
                    i++;
                } while (checksum < CHECKSUM_INCREMENT_MIN);

                // Mirror example: with stride 200, bytes 0, 1 and 2 go inverted to 15,000, 15,200
                // and 15,400. Once the index reaches 30,000 it restarts at 15,001, then at 15,002
                // after the next wrap, and so on.
                index = CHECKSUM_POSITION_B;
                for (i = 0; i < CHECKSUM_POSITION_B; i++)
                {
                    if (index >= (LICENSE_LENGTH_KB * 1000))
                    {
                        checksumCount = checksumCount + 1;
                        index = CHECKSUM_POSITION_B + checksumCount;
                    }

                    byteToSave = (byte)(255 - filedata[i]);
                    filedata[index] = byteToSave;
                    index = index + checksum;
                }


                //-FILESTREAM-//
                uUtility.MakeSureDirectoryExists(uUtility.g_FileDir + "License");
                // FileMode.Create overwrites any existing License.olic in the License folder under
                // uUtility.g_FileDir, and FileShare.None keeps other handles out while it is
                // written.
                fs = new FileStream(uUtility.g_FileDir + "License\\License.olic", FileMode.Create, FileAccess.Write, FileShare.None); //create or overwrite the encryption file
                asciiEncode = new System.Text.ASCIIEncoding();	//object used to convert a string to a byte array
                bw = new BinaryWriter(fs, asciiEncode);	//new instatiation with constructor arguments.

                // The whole buffer is written as raw bytes; the writer's ASCII encoding plays no
                // part for a byte array.
                bw.Write(filedata); //write data to the file
                bw.Close(); //close the writer
                fs.Close(); //close the stream

                uUtility.ShowInfoMessage("The license was created successfully.", "Generate License");
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                // These calls release the writer and stream when an exception skips the Close
                // calls above; after a normal Close they have nothing left to release.
                if (null != bw)
                {
                    bw.Dispose();
                }
                if (null != fs)
                {
                    fs.Dispose();
                }
            }
        }


        //Read License File
        public static void ReadLicense(string filename_, bool assignValues_)
        {
            Cursor originalCursor = null; //wait cursor
            FileStream fs = null; //local instantiation of the file stream
            BinaryReader br = null; //local instantiation of the binary reader
            Encoding asciiEncode = null; //local instantiation of the ascii encoding system
            byte[] filedata = new byte[LICENSE_LENGTH_MAX_KB * 1000]; //file data variable
            int totalbytes = 0;
            byte tempByte1 = 0;
            int tempInt1 = 0;
            byte plaintempByte1 = 0;
            byte[] plainchar = null;
            byte plaintempByte2 = 0;
            string serNumStr = "";
            byte[] frameRate = new byte[OPERATION_MODE_NUM_MAX];
            bool[] feature = new bool[FEATURE_ACCESS_NUM_MAX];
            byte originalCount = 0;
            byte plaintempByte3 = 0;
            int checksum = 0;
            int index = 0;
            int outerIndex = 0;
            int i = 0;

            try
            {
                //make sure the file exists
                if (!File.Exists(filename_))
                {
                    g_LicenseStatus = E_LicenseStatus.missing_;
                    return;
                }

                originalCursor = Cursor.Current;
                // The finally block resets Cursor.Current to originalCursor on every exit after
                // this point.
                Cursor.Current = Cursors.WaitCursor;

                asciiEncode = new System.Text.ASCIIEncoding();	//object used to convert a string to a byte array
                fs = new FileStream(filename_, FileMode.Open, FileAccess.Read, FileShare.None);	//open existing encrypted file
                br = new BinaryReader(fs, asciiEncode);	//new instantiation with constructor arguments; open the file stream

                if ((null == fs) || (null == br) || (!fs.CanRead))
                {
                    g_LicenseStatus = E_LicenseStatus.notValid_;
                    return;
                }

                // totalbytes is the number of bytes actually read, at most 50,000; it is compared
                // with the stored length and later bounds the checksum mirror.
                totalbytes = br.Read(filedata, 0, (LICENSE_LENGTH_MAX_KB * 1000));   //read the file - fill the filedata array with bytes read from the file


                //-LICENSE LENGTH-//
                tempByte1 = filedata[LICENSE_LENGTH_POSITION_INDEX];
                // Decoding mirrors GenerateLicense: read the key byte, go to that offset in the
                // section and subtract the stored byte from 255.
                index = LICENSE_LENGTH_DATA_INDEX + tempByte1;
                plaintempByte1 = filedata[index];
                plaintempByte2 = (byte)(255 - plaintempByte1);
                tempByte1 = plaintempByte2;

                // The decoded size must lie between 30 and 50, and 1000 times it must equal the
                // bytes read, so a stored 30 requires a file of exactly 30,000 bytes.
                if ((tempByte1 < LICENSE_LENGTH_MIN_KB) || (tempByte1 > LICENSE_LENGTH_MAX_KB))
                {
                    uUtility.ShowExclamMessage("The license is not valid.", "License Length Range", "Read License File", true);
                    g_LicenseStatus = E_LicenseStatus.notValid_;
                    return;
                }
                else if ((LICENSE_LENGTH_DATA_INDEX * tempByte1) != totalbytes)
                {
                    uUtility.ShowExclamMessage("The license is not valid.", "License Length", "Read License File", true);
                    g_LicenseStatus = E_LicenseStatus.notValid_;
                    return;
                }


                //-SERIAL NUMBERS-//
                //Length
                tempByte1 = filedata[SERIAL_NUMBER_POSITION_INDEX];
                index = SERIAL_NUMBER_DATA_INDEX + tempByte1;
                plaintempByte1 = filedata[index];
                plaintempByte2 = (byte)(255 - plaintempByte1);
                tempInt1 = plaintempByte2;

                // Lengths outside 2 to 15 are rejected before the character loop, which keeps that
                // loop within at most fifteen sections.
                if ((tempInt1 < SERIAL_NUMBER_LENGTH_MIN) || (tempInt1 > SERIAL_NUMBER_LENGTH_MAX))
                {
                    uUtility.ShowExclamMessage("The serial number length is incorrect.", "Serial Number", "Read License File", true);
                    g_LicenseStatus = E_LicenseStatus.notValid_;
                    return;
                }

                //Numbers
                plainchar = new byte[tempInt1];
                for (i = 0; i < tempInt1; i++)
                {
                    tempByte1 = filedata[SERIAL_NUMBER_POSITION_INDEX + i + 1];
                    index = SERIAL_NUMBER_DATA_INDEX + (i + 1) * DATA_SECTION_LENGTH + tempByte1;
                    plaintempByte1 = filedata[index];
                    plaintempByte2 = (byte)(255 - plaintempByte1);
                    plainchar[i] = plaintempByte2;
                }
                // The text box shows the serial number whenever the window is loaded, whether or
                // not assignValues_ is set.
                serNumStr = Encoding.ASCII.GetString(plainchar);
                if (assignValues_)
                {
                    g_LicCamSerNum = serNumStr;
                }

                if (g_FLoaded)
                {
                    g_Form.ItxtLicCamSerNum_Text = serNumStr;
                }


                //-FRAME RATE-//
                tempByte1 = filedata[OPERATION_MODE_POSITION_INDEX];
                for (i = 0; i < OPERATION_MODE_NUM_MAX; i++)
                {
                    tempByte1 = filedata[OPERATION_MODE_POSITION_INDEX + i];
                    index = OPERATION_MODE_DATA_INDEX + i * DATA_SECTION_LENGTH + tempByte1;
                    plaintempByte1 = filedata[index];
                    plaintempByte2 = (byte)(255 - plaintempByte1);

                    // Every one of the ten slots must decode to at most 4, although only
                    // frameRate[0] is used below.
                    if ((plaintempByte2 < 0) || (plaintempByte2 > 4))
                    {
                        uUtility.ShowExclamMessage("The license is not valid.", "Operation Modes", "Read License File", true);
                        g_LicenseStatus = E_LicenseStatus.notValid_;
                        return;
                    }
                    else
                    {
                        frameRate[i] = plaintempByte2;
                    }
                }

                if (assignValues_)
                {
                    // frameRate[0] is cast by its numeric value to pCamSetup.E_FrameRate.
                    g_FrameRate = (pCamSetup.E_FrameRate)frameRate[0];
                }
                if (g_FLoaded)
                {
                    g_Form.Set_FrameRate((pCamSetup.E_FrameRate)frameRate[0]);
                }


                //-FEATURE ACCESS-//
                for (i = 0; i < FEATURE_ACCESS_NUM_MAX; i++)
                {
                    tempByte1 = filedata[FEATURE_ACCESS_POSITION_INDEX + i];
                    index = FEATURE_ACCESS_DATA_INDEX + i * DATA_SECTION_LENGTH + tempByte1;
                    originalCount = tempByte1;  //approx "1/2 way"
                    plaintempByte1 = filedata[index];
                    plaintempByte2 = (byte)(255 - plaintempByte1);
                    // A slot counts as enabled only when its decoded byte equals its own key byte,
                    // matching how GenerateLicense encodes enabled features.
                    if (plaintempByte2 == originalCount)
                    {
                        feature[i] = true;
                    }
                    else
                    {
                        feature[i] = false;
                    }
                }

                // Only the first twelve flags are used; entries 12 to 19 are decoded but ignored.
                if (assignValues_)
                {
                    g_Password = feature[0];
                    g_LinearStages = feature[1];
                    g_ThermalStage = feature[2];
                    g_Video = feature[3];
                    g_Relays = feature[4];
                    g_Instrument = feature[5];
                    g_Lit = feature[6];
                    g_DefectDepth = feature[7];
                    g_Tmc = feature[8];
                    g_PositioningBlocks = feature[9];
                    g_Thermoscreen = feature[10];
                    g_Pem = feature[11];
                }

                if (g_FLoaded)
                {
                    g_Form.IchkPassword_Checked = feature[0];
                    g_Form.IchkLinearStages_Checked = feature[1];
                    g_Form.IchkThermalStage_Checked = feature[2];
                    g_Form.IchkVideo_Checked = feature[3];
                    g_Form.IchkRelays_Checked = feature[4];
                    g_Form.IchkInstrument_Checked = feature[5];
                    g_Form.IchkLit_Checked = feature[6];
                    g_Form.IchkDefectDepth_Checked = feature[7];
                    g_Form.IchkTmc_Checked = feature[8];
                    g_Form.IchkPositioningBlocks_Checked = feature[9];
                    g_Form.IchkThermoscreen_Checked = feature[10];
                    g_Form.IchkPem_Checked = feature[11];
                }


                //-CHECKSUM-//
                i = 0;
                // The stride is found exactly as in GenerateLicense, from the first byte at or
                // above 128.
                do
                {
                    tempInt1 = filedata[i];
                    i++;
                } while (tempInt1 < CHECKSUM_INCREMENT_MIN);

                outerIndex = CHECKSUM_POSITION_B;
                for (i = 0; i < CHECKSUM_POSITION_B; i++)
                {
                    // Wrapping uses totalbytes; after the length check it equals 1000 times the
                    // stored size, so a 30,000-byte file wraps exactly where GenerateLicense did.
                    if (outerIndex >= totalbytes)
                    {
                        checksum = checksum + 1;
                        outerIndex = CHECKSUM_POSITION_B + checksum;
                    }

                    tempByte1 = filedata[i];
                    plaintempByte1 = (byte)(255 - tempByte1);

                    plaintempByte3 = filedata[outerIndex];

                    // Each byte below 15,000 must match its inverted copy; the first mismatch sets
                    // notValid_ and stops the check.
                    if (plaintempByte3 != plaintempByte1)
                    {
                        uUtility.ShowExclamMessage("The license is not valid.", "Checksum", "Read License File", true);
                        g_LicenseStatus = E_LicenseStatus.notValid_;
                        return;

                    }
                    outerIndex = outerIndex + tempInt1;
                }

                br.Close(); //close the reader
                fs.Close(); //close the stream

                // valid_ is set only here, after every check. The globals and window fields above
                // are assigned before the checksum runs, so a file that fails it still leaves them
                // holding its decoded values; g_LicenseStatus gives the result.
                g_LicenseStatus = E_LicenseStatus.valid_;
                return;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed open or read, goes to
                // pException.ProcessException and marks the license notValid_.
                pException.ProcessException(ex, true);
                g_LicenseStatus = E_LicenseStatus.notValid_;
                return;
            }
            finally
            {
                // This block runs on every exit, including the early returns, resetting the cursor
                // and releasing the reader and stream.
                Cursor.Current = originalCursor;
                if (null != br)
                {
                    br.Dispose();
                }
                if (null != fs)
                {
                    fs.Dispose();
                }
            }
        }


        //------INI INTERFACE------//
        //Save INI File
        public static void SaveINI(string filename_)
        {
            try
            {
                // Only the window position is stored, under section License.
                WritePrivateProfileString("License", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("License", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }


        //Load INI File
        public static void LoadINI(string filename_)
        {
            StringBuilder temp = null;
            int length = 0;

            try
            {
                temp = new StringBuilder(50);

                // Each coordinate is limited to 0 up to the primary screen's height or width minus
                // 100, with 0 as default; a missing key arrives as an empty string.
                length = Convert.ToInt32(GetPrivateProfileString("License", "WindowTop", "", temp, 50, filename_));
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, length), "License: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
                length = Convert.ToInt32(GetPrivateProfileString("License", "WindowLeft", "", temp, 50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(temp, length), "License: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
    }
}
