/*
 * Loads and saves the program's settings by handing one INI file path to the LoadINI or SaveINI
 * routines of many other modules, in a fixed order. LoadFixed_All reads the fixed startup file and
 * branches on the camera core in uCal.g_Core to decide whether a license is read, what frame rate
 * is set and which calibration setup runs. The changeable, stage and instrument files each have a
 * load method and a matching save method. LoadChangeable_All, LoadStage_All and LoadInst_All first
 * set the shared g_INIParameterReplacement flag from whether the file exists, then call their
 * loaders. Every method except LoadChangeable_All routes exceptions to
 * pException.ProcessException.
 */
using System;
using System.IO;
using System.Runtime.InteropServices; //need this to enable ImportDLL below
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Ixromex.nuCal;
using Ixromex.nuCom;
using Ixromex.nuDisplay;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuMatrox;
using Ixromex.nuPalette;
using Ixromex.nuSeq;
using Ixromex.nuTs;
using Ixromex.nuUtility;
using Ixromex.npAtomSDK;
using Ixromex.npAtomSettings;
using Ixromex.npAtomSetup;
using Ixromex.npBpr;
using Ixromex.npCalibration;
using Ixromex.npCalL3;
using Ixromex.npCamOperation;
using Ixromex.npCamSetup;
using Ixromex.npESettings;
using Ixromex.npETable;
using Ixromex.npHisto;
using Ixromex.npImageFolder;
using Ixromex.npImageProc;
using Ixromex.npInstStartup;
using Ixromex.np3D;
using Ixromex.npHiddenSettings;
using Ixromex.npLensCorrect;
using Ixromex.npLineProf;
using Ixromex.npLitAdvSaveExp;
using Ixromex.npLitAdvSettings;
using Ixromex.npLitDepth;
using Ixromex.npLitOverlayPal;
using Ixromex.npLitPhase;
using Ixromex.npLitSetup;
using Ixromex.npLitUi;
using Ixromex.npException;
using Ixromex.npInstChannels;
using Ixromex.npInstIv;
using Ixromex.npInstOhmsLaw;
using Ixromex.npInstSafety;
using Ixromex.npInstSettings;
using Ixromex.npInstUi;
using Ixromex.npJunction;
using Ixromex.npLicense;
using Ixromex.npMean;
using Ixromex.npMeasure;
using Ixromex.npMeasSettings;
using Ixromex.npMessages;
using Ixromex.npMsgGeni;
using Ixromex.npPassChange;
using Ixromex.npPassEntry;
using Ixromex.npPerformance;
using Ixromex.npPosBlocks;
using Ixromex.npProgress;
using Ixromex.npRegInfo;
using Ixromex.npRegSettings;
using Ixromex.npRelay;
using Ixromex.npShortcuts;
using Ixromex.npStageAdv;
using Ixromex.npStageSetup;
using Ixromex.npStageTrouble;
using Ixromex.npStageUi;
using Ixromex.npStatus;
using Ixromex.npStripChart;
using Ixromex.npTestCode;
using Ixromex.npThermalStage;
using Ixromex.npTmcHistory;
using Ixromex.npTmcModel;
using Ixromex.npTmcNotes;
using Ixromex.npTmcOverheat;
using Ixromex.npTmcTime;
using Ixromex.npTmcUi;
using Ixromex.npTsAdv;
using Ixromex.npTsHist;
using Ixromex.npTsReview;
using Ixromex.npTsSetup;
using Ixromex.npTsSkin;
using Ixromex.npTsUi;
using Ixromex.npTsViol;
using Ixromex.npUi;
using Ixromex.npUserPref;
using Ixromex.npVidGeni;
using Ixromex.npVidSettings;
using Ixromex.npVidUi;
using Ixromex.npPemGeni;
using Ixromex.npPemSettings;
using Matrox.MatroxImagingLibrary;  //need this to enable the Matrox reference
using Ixromex.npNoise;
using Ixromex.npNetwork;
using Ixromex.npNotes;
using Ixromex.npOverManual;
using Ixromex.npOverSettings;
using Ixromex.npOverUi;
using Ixromex.npSeqMovie;

namespace Ixromex
{
    namespace nuINI
    {
        /// <summary>
        /// Static class, so its public fields are process-wide state that stays set between calls.
        /// The Load and Save methods keep no state of their own apart from
        /// g_INIParameterReplacement.
        /// </summary>
        static class uINI
        {
            //-- PRIVATE -------------------------------------------
            #region Prototype functions
            //---------------------------------------------------------------------
            [DllImport("kernel32")]
            static extern int GetPrivateProfileString
            (string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

            /// <summary>
            /// Both imports are the Windows profile API in kernel32. GetPrivateProfileString copies
            /// a key's value, or Default, into RetVal, writing at most Size characters, and returns
            /// how many it copied; that count is what FormatReturnedString takes.
            /// WritePrivateProfileString writes or replaces one key in a section of the named file.
            /// </summary>
            [DllImport("kernel32")]
            static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

            #endregion
            //---------------------------------------------------------------------

            public static string g_LicenseFilename = "";

            //Startup Parameters
            public static string g_FixedSettingsFilename = "";

            //Settings
            public static string g_ChangeableSettingsFilename = "";

            //Calibration Files
            public static string g_LensCalIniFilename = "";
            /// <summary>
            /// The filename fields start empty and are assigned from outside this class.
            /// LoadFixed_All passes g_LicenseFilename to pLicense.ReadLicense, so it must hold the
            /// license path before that method runs for the none_, Pico or Atto cores.
            /// </summary>
            public static string g_UniformityCorrectionFilename = "";

            //Thermal Stage Files
            public static string g_StageFilename = "";

            //Instrument Settings
            public static string g_InstFilename = "";

            //BPR Files
            public static string g_UserBprFilename = "";
            public static string g_FactoryBprFilename = "";

            //enumerations
            public enum E_INIReplacement
            {
                /// <summary>
                /// The Load methods choose currentOnly when the target file already exists and all
                /// when it does not.
                /// </summary>
                currentOnly,
                all
            }
            /// <summary>
            /// The default is currentOnly. The value left by the last Load call stays in place
            /// until another Load method sets it again.
            /// </summary>
            public static E_INIReplacement g_INIParameterReplacement = E_INIReplacement.currentOnly;

            //----------------------------------------------------------------------
            // PUBLIC FUNCTIONS
            //----------------------------------------------------------------------
            public static void LoadFixed_All(string filename_)
            {
                
                // Receives the licensed camera serial number for display. It stays empty unless a
                // Pico or Atto core has a valid license.
                string serNum = "";
                // Everything runs inside one try. An exception in any loader skips all later loads
                // and is passed to pException.ProcessException, and the caller learns nothing
                // because the method returns void.
                try
                {
                    // Both switches below branch on uCal.g_Core, so this call comes before either
                    // of them.
                    uCal.LoadINIFixed_Cal(filename_); //needs to be 1st

                    switch (uCal.g_Core)
                    {
                        //---------------------------------------
                        case (uCal.E_Core.none_):
                            // For the none_ core the license is read unless g_BypassLicenseRead is
                            // 1000. When it is read, the frame rate is then forced to 0 whatever
                            // the license says; with the bypass value nothing at all happens in
                            // this case.
                            if (uCal.g_BypassLicenseRead != 1000)
                            {
                                pLicense.ReadLicense(g_LicenseFilename, true); //determine what configurations are licensed
                                uCal.g_FrameRate = 0;
                            }
                            break;
                        //---------------------------------------
                        case (uCal.E_Core.L3320):
                            // L3320 and the three Atom cores load startup parameters and never
                            // read the license in this method, so pLicense fields such as
                            // g_Instrument keep whatever values they held before.
                            uUtility.LoadINIFixed_Startup(filename_);
                            break;
                        //---------------------------------------
                        case (uCal.E_Core.Atom640):
                        case (uCal.E_Core.Atom640_75):
                        case (uCal.E_Core.Atom640_75_Sim):
                            uUtility.LoadINIFixed_Startup(filename_);
                            break;
                        //---------------------------------------
                        case (uCal.E_Core.Pico640):
                        case (uCal.E_Core.Atto320):
                        case (uCal.E_Core.Atto640):
                        case (uCal.E_Core.Atto1280):
                            // Pico and Atto cores take their frame rate from the license. A valid
                            // license maps its rate enum to a number, and any other status sets 0;
                            // with the bypass value of 1000, nothing here changes.
                            if (uCal.g_BypassLicenseRead != 1000)
                            {
                                pLicense.ReadLicense(g_LicenseFilename, true);
                                if (pLicense.g_LicenseStatus == pLicense.E_LicenseStatus.valid_)
                                { //set the frame rate per the license
                                    // Drops the first and last characters of the licensed serial
                                    // number, so "[1234]" becomes "1234". A value shorter than two
                                    // characters makes Substring throw, which ends the whole load
                                    // through the catch.
                                    serNum = pLicense.g_LicCamSerNum.Substring(1, pLicense.g_LicCamSerNum.Length - 2);
                                    // The trimmed serial is pushed to the UI label before the
                                    // frame rate is chosen.
                                    uMain.VUi.IlblLicSerNum_Text = serNum;

                                    // Hz857_ and Hz9_ both yield 8. A license rate not listed here
                                    // leaves uCal.g_FrameRate at its previous value.
                                    switch (pLicense.g_FrameRate)
                                    {
                                        case (pCamSetup.E_FrameRate.offline_):
                                            uCal.g_FrameRate = 0;
                                            break;
                                        case (pCamSetup.E_FrameRate.Hz857_):
                                            uCal.g_FrameRate = 8;
                                            break;
                                        case (pCamSetup.E_FrameRate.Hz9_):
                                            uCal.g_FrameRate = 8;
                                            break;
                                        case (pCamSetup.E_FrameRate.Hz30_):
                                            uCal.g_FrameRate = 30;

                                            
                                            break;

                                        case (pCamSetup.E_FrameRate.Hz60):
                                            uCal.g_FrameRate = 60;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Any license status other than valid_ gives a frame rate of
                                    // 0.
                                    uCal.g_FrameRate = 0;
                                }
                            }
                            break;
                    }

                    //Are Instruments Present?
                    if (pLicense.g_Instrument)
                    {
                        // This check runs after the switch for every core, including cores for
                        // which no license was read above.
                        pInstUi.InstantiateNiVisa();
                    }

                    //LoadINI_All sub-functions
                    uMatrox.LoadINIFixed_AutoPowerReset(filename_);
                    // From here on, the fixed loaders run for every core in the order shown, after
                    // the license step.
                    uSeq.LoadINIFixed_Seq(filename_);

                    pThermalStage.LoadINIFixed_ThermalStage(filename_);
                    uCal.LoadINIFixed_Lenses(filename_); //fixed only lens parameters
                    pVidUi.LoadINIFixed_VidUi(filename_);
                    pLitUi.LoadINIFixed_LitUi(filename_);

                    // Core-specific fixed loads follow. The none_ core and any core not listed
                    // load nothing further.
                    switch (uCal.g_Core)
                    {
                        //---------------------------------------
                        case (uCal.E_Core.L3320):
                            pCalL3.LoadINIFixed_CalL3(filename_);
                            break;
                        //---------------------------------------
                        case (uCal.E_Core.Atom640):
                        case (uCal.E_Core.Atom640_75):
                        case (uCal.E_Core.Atom640_75_Sim):
                            pAtomSetup.LoadINIFixed_AtomSetup(filename_);
                            pCalibration.LoadINIFixed_Cal(filename_);
                            // In both the Atom and the Pico/Atto branches, AllocateArrays comes
                            // directly after pCalibration.LoadINIFixed_Cal.
                            pCalibration.AllocateArrays();
                            break;
                        //---------------------------------------
                        case (uCal.E_Core.Pico640):
                        case (uCal.E_Core.Atto320):
                        case (uCal.E_Core.Atto640):
                        case (uCal.E_Core.Atto1280):
                            pCamSetup.LoadINIFixed_CamSetup(filename_);
                            pCalibration.LoadINIFixed_Cal(filename_);
                            pCalibration.AllocateArrays();
                            break;
                        
                            
                    }


                } //end of try
                catch (Exception exc)
                {
                    // Loads that finished before the exception stay in effect. Nothing is rolled
                    // back.
                    pException.ProcessException(exc, true);                   
                }
                
            }


            //--------------------------------------------------------------------
            public static bool LoadChangeable_All(string filename_)
            {
                
                //g_INIParameterReplacement: in either mode, replace parameters with the same name
                //all: replace all parameters
                //currentOnly: do not delete group headers, only replace parameters of the same name

                if (File.Exists(filename_))
                {
                    g_INIParameterReplacement = E_INIReplacement.currentOnly;
                }                
                else
                {
                    // A missing file switches to mode all, so the loaders below run against a file
                    // that has no existing groups.
                    g_INIParameterReplacement = E_INIReplacement.all;
                }

                // Unlike the other Load and Save methods, this one has no try/catch. An exception
                // from any loader propagates to the caller and stops the later loaders, and when
                // the method does finish it always returns true. Camera settings are read first,
                // then shared modules, then the core-specific ones.
                uCal.LoadINI_CameraSettings(filename_);
                
                pNetwork.LoadINI(filename_);
                uImage.LoadINI(filename_);
                pImageProc.LoadINI(filename_);
                pESettings.LoadINI(filename_);
                pMessages.LoadINI(filename_);
                pMsgGeni.LoadINI(filename_);
                pCamOperation.LoadINI(filename_);
                
                // Atom cores load calibration plus three Atom modules; Pico and Atto cores load
                // calibration and camera setup; L3320 loads only pCalL3; none_ loads none of
                // these.
                switch (uCal.g_Core)
                {
                    case (uCal.E_Core.L3320):
                        pCalL3.LoadINI(filename_);
                        break;
                    case (uCal.E_Core.Atom640):
                    case (uCal.E_Core.Atom640_75):
                    case (uCal.E_Core.Atom640_75_Sim):
                        pCalibration.LoadINI(filename_);
                        pAtomSDK.LoadINI(filename_);
                        pAtomSettings.LoadINI(filename_);
                        pAtomSetup.LoadINI(filename_);
                        break;
                    case (uCal.E_Core.Pico640):
                    case (uCal.E_Core.Atto320):
                    case (uCal.E_Core.Atto640):
                    case (uCal.E_Core.Atto1280):
                        pCalibration.LoadINI(filename_);
                        pCamSetup.LoadINI(filename_);
                        break;
                }

                // Sets the detector temperature timer after the core loaders, so Atom cores use
                // the g_DetTempIntervalSec just read by pAtomSetup.LoadINI, converted from seconds
                // to milliseconds.
                switch (uCal.g_Core)
                {
                    case (uCal.E_Core.L3320):
                        // L3320 never calls pAtomSetup.LoadINI, so these four values are fixed
                        // here and overwrite any earlier ones. The timer then gets 2 * 1000 = 2000
                        // ms.
                        pAtomSetup.g_DetTempIntervalSec = 2;
                        pAtomSetup.g_TouchupMinIntervalSec = 5; //SEC: touchups should be further apart for L3 because they are automatic
                        pAtomSetup.g_TouchupTempChangeK = 0.1;
                        pAtomSetup.g_TouchupMaxIntervalMinutes = 5; //MIN
                        uCom.SetDetTempTimerInterval((int)(pAtomSetup.g_DetTempIntervalSec*1000)); //MSEC
                        break;
                    case (uCal.E_Core.Atom640): //Cooled Atom
                    case (uCal.E_Core.Atom640_75):
                    case (uCal.E_Core.Atom640_75_Sim):
                        uCom.SetDetTempTimerInterval((int)(pAtomSetup.g_DetTempIntervalSec * 1000)); //MSEC
                        break;
                    // Pico640, the Atto cores and none_ leave the timer interval as it was.
                    case (uCal.E_Core.Pico640):
                        break;
                }

                // From here on, loaders run for every core, after the core-specific block and the
                // timer setup.
                pETable.LoadINI(filename_);
                pPassChange.LoadINI(filename_);
                pPassEntry.LoadINI(filename_);

                pLicense.LoadINI(filename_);
                
                pUi.LoadINI_Panel(filename_);

                pLensCorrect.LoadINI(filename_);
                // Must stay before the prevent-sleep call below, which converts the newly loaded
                // g_PreventSleepIntervalMinutes to milliseconds: 5 minutes gives 60000 * 5 =
                // 300000 ms.
                pHiddenSettings.LoadINI(filename_);

                //set the prevent sleep interval to the new value
                uCom.SetPreventSleepInterval(60000 * pHiddenSettings.g_PreventSleepIntervalMinutes);

                pNotes.LoadINI(filename_);
                pHisto.LoadINI(filename_);
                p3D.LoadINI(filename_);
                pImageFolder.LoadINI(filename_);
                pTsReview.LoadINI(filename_);
                pTsHist.LoadINI(filename_);
                pProgress.LoadINI(filename_);

                pVidUi.LoadINI(filename_);
                pVidSettings.LoadINI(filename_);
                pVidGeni.LoadINI(filename_);

                pPemSettings.LoadINI(filename_);
                pPemGeni.LoadINI(filename_);

                //Alphabetical after this point
                uSeq.LoadINI(filename_);
                // pRelay has separate sequence, Lit and Tmc loaders, and each one is placed beside
                // the group it goes with.
                pRelay.LoadINI_Seq(filename_);
                pThermalStage.LoadINI(filename_);
                pOverUi.LoadINI(filename_);
                pOverSettings.LoadINI(filename_);
                pOverManual.LoadINI(filename_);
                pSeqMovie.LoadINI(filename_);
                pLineProf.LoadINI(filename_);
                pStripChart.LoadINI(filename_);

                uPalette.LoadINI(filename_);
                uDisplay.LoadINI(filename_);
                uGraphics.LoadINI(filename_);

                //cycle settings
                pRegSettings.LoadINI(filename_);
                pRegInfo.LoadINI(filename_);

                pMeasure.LoadINI(filename_);
                pMeasSettings.LoadINI(filename_);
                pJunction.LoadINI(filename_);

                // The Lit, Tmc and pPosBlocks loaders take an extra true argument that the other
                // changeable loaders here do not take.
                pLitUi.LoadINI(filename_, true);
                pLitSetup.LoadINI(filename_, true);
                pRelay.LoadINI_Lit(filename_, true);
                pLitAdvSettings.LoadINI(filename_, true);
                pLitPhase.LoadINI(filename_, true);
                pLitOverlayPal.LoadINI(filename_, true);
                pLitAdvSaveExp.LoadINI(filename_, true);

                pTmcUi.LoadINI(filename_, true);
                pTmcTime.LoadINI(filename_, true);
                pTmcModel.LoadINI(filename_, true);
                // The password-protect settings are read directly after the main model settings.
                pTmcModel.LoadINI_PasswordProtect(filename_);
                pTmcOverheat.LoadINI(filename_);
                pRelay.LoadINI_Tmc(filename_, true);
                pTmcNotes.LoadINI(filename_);
                pTmcHistory.LoadINI(filename_);

                //Sequences
                pPosBlocks.LoadINI(filename_, true);

                //----------------------------
                pTsUi.LoadINI(filename_);
                uTs.LoadINI(filename_);
                pTsSetup.LoadINI(filename_);
                pTsAdv.LoadINI(filename_);
                pTsSkin.LoadINI(filename_);
                pMean.LoadINI(filename_);
                pPerformance.LoadINI(filename_);
                pNoise.LoadINI(filename_);
                // Runs after pTsAdv.LoadINI so that the record rate uses the index just loaded.
                pTsViol.SetRecordRate(pTsAdv.g_ViolRecordRateIndex);
                // Comes after all the uTs and pTs loaders, so whatever they loaded is in place
                // before it runs.
                uTs.CalcPixelsPerLength();

                pBpr.LoadINI(filename_);
                pTestCode.LoadINI(filename_);

                pLitDepth.LoadINI(filename_);

                pStatus.LoadINI(filename_);

                // Reached only when no loader threw.
                return (true);
            } //end of LoadChangeable_All(string filename_)
            
            //--------------------------------------------------------------------
            public static bool SaveChangeable_All(string filename_, bool deleteAndReplace_)
            {
                // Writes every changeable module to filename_ and returns true. After the first
                // exception it returns false, and whatever the savers before the failure wrote
                // stays in the file.
                try
                {                    
                    // With deleteAndReplace_, the old file is removed first, so it ends up holding
                    // only what the savers below write. Without it, they write into the existing
                    // file. If a later saver fails, a deleted file is not restored.
                    if (deleteAndReplace_) { if (File.Exists(filename_)) { File.Delete(filename_); } }

                    uCal.SaveINI_CameraSettings(filename_);                    
                    pNetwork.SaveINI(filename_);
                    uImage.SaveINI(filename_);
                    pImageProc.SaveINI(filename_);
                    pESettings.SaveINI(filename_);
                    // pUserPref and pShortcuts are saved here, but LoadChangeable_All makes no
                    // loader call for them.
                    pUserPref.SaveINI(filename_);
                    pShortcuts.SaveINI(filename_);
                    pMessages.SaveINI(filename_);
                    pMsgGeni.SaveINI(filename_);
                    pCamOperation.SaveINI(filename_);


                    pETable.SaveINI(filename_);
                    pPassChange.SaveINI(filename_);
                    pPassEntry.SaveINI(filename_);

                    pLicense.SaveINI(filename_);
                    pUi.SaveINI_Panel(filename_);

                    // Uses the same core split as LoadChangeable_All. The none_ core saves no
                    // core-specific section.
                    switch (uCal.g_Core)
                    {
                        case (uCal.E_Core.L3320):
                            pCalL3.SaveINI(filename_);
                            break;
                        case (uCal.E_Core.Atom640):
                        case (uCal.E_Core.Atom640_75):
                        case (uCal.E_Core.Atom640_75_Sim):
                            pCalibration.SaveINI(filename_);
                            pAtomSDK.SaveINI(filename_);
                            pAtomSettings.SaveINI(filename_);
                            pAtomSetup.SaveINI(filename_);
                            break;
                        case (uCal.E_Core.Pico640):
                        case (uCal.E_Core.Atto320):
                        case (uCal.E_Core.Atto640):
                        case (uCal.E_Core.Atto1280):
                            pCalibration.SaveINI(filename_);
                            pCamSetup.SaveINI(filename_);
                            break;
                    }

                  
                    
                    pOverUi.SaveINI(filename_);
                    

                    pLensCorrect.SaveINI(filename_);
                    pHiddenSettings.SaveINI(filename_);
                    

                    pNotes.SaveINI(filename_);
                    pHisto.SaveINI(filename_);
                    p3D.SaveINI(filename_);
                    pImageFolder.SaveINI(filename_);
                    pTsReview.SaveINI(filename_);
                    pTsHist.SaveINI(filename_);
                    pProgress.SaveINI(filename_);
                    pVidUi.SaveINI(filename_);
                    pVidSettings.SaveINI(filename_);
                    pVidGeni.SaveINI(filename_);

                    pPemSettings.SaveINI(filename_);
                    pPemGeni.SaveINI(filename_);

                    //alphabetical after this point
                    uSeq.SaveINI(filename_);
                    pRelay.SaveINI_Seq(filename_);
                    pThermalStage.SaveINI(filename_);
                    pOverSettings.SaveINI(filename_);
                    pOverManual.SaveINI(filename_);
                    pSeqMovie.SaveINI(filename_);
                    pLineProf.SaveINI(filename_);
                    pStripChart.SaveINI(filename_);

                    uPalette.SaveINI(filename_);
                    uDisplay.SaveINI(filename_);

                    pRegSettings.saveINI(filename_);
                    pRegInfo.SaveINI(filename_);

                    pMeasure.SaveINI(filename_);
                    pMeasSettings.SaveINI(filename_);
                    pJunction.SaveINI(filename_);

                    uGraphics.SaveINI(filename_);

                    pLitUi.SaveINI(filename_);
                    pRelay.SaveINI_Lit(filename_);
                    pLitAdvSettings.SaveINI(filename_);
                    pLitSetup.SaveINI(filename_);
                    pLitPhase.SaveINI(filename_);
                    pLitOverlayPal.SaveINI(filename_);
                    pLitAdvSaveExp.SaveINI(filename_);

                    pTmcUi.SaveINI(filename_);
                    pTmcTime.SaveINI(filename_);
                    pTmcModel.SaveINI(filename_);
                    pTmcModel.SaveINI_PasswordProtect(filename_);
                    pTmcOverheat.SaveINI(filename_);
                    pRelay.SaveINI_Tmc(filename_);
                    pTmcNotes.SaveINI(filename_);
                    pTmcHistory.SaveINI(filename_);

                    //Sequences
                    pPosBlocks.SaveINI(filename_);

                    //save the Notes folder in the same folder and with the same name as as the file
                    string notesFilename = Path.GetDirectoryName(filename_) + "\\" + Path.GetFileNameWithoutExtension(filename_) + "\\notes.txt";
                    // The notes go in a folder named after the settings file, beside it:
                    // "D:\set\run1.ini" gives "D:\set\run1\notes.txt". For a bare name such as
                    // "run1.ini", GetDirectoryName returns an empty string and the path becomes
                    // "\run1\notes.txt".
                    pTmcNotes.SaveNotes(notesFilename);

                    //---------------------------------
                    pTsUi.SaveINI(filename_);
                    uTs.SaveINI(filename_);
                    pTsSetup.SaveINI(filename_);
                    pTsAdv.SaveINI(filename_);
                    pTsSkin.SaveINI(filename_);
                    pMean.SaveINI(filename_);
                    pNoise.SaveINI(filename_);
                    pPerformance.SaveINI(filename_);

                    pBpr.SaveINI(filename_);
                    pTestCode.SaveINI(filename_);

                    pLitDepth.SaveINI(filename_);

                    pStatus.SaveINI(filename_);

                    return (true);
                } //end of try
                catch (Exception exc)
                {
                    pException.ProcessException(exc, true);
                    return (false);
                }
            } //end of SaveChangeable_All(string filename_, bool deleteAndReplace_)

            //--------------------------------------------------------------------
            //                         INITIALIZATION FILE
            //--------------------------------------------------------------------
            //BELOW == INITIALIZATION FILE==                        
                          
            //--------------------------------------------------------------------
            public static bool LoadStage_All(string filename_)
            {
                //g_INIParameterReplacement: in either mode, replace parameters with the same name
                //all: replace all parameters
                //currentOnly: do not delete group headers, only replace parameters of the same name
                try
                {
                    // Uses the same existence check as LoadChangeable_All. The four stage loaders
                    // then run in order, and an exception stops the rest and returns false.
                    if (File.Exists(filename_))
                    {
                        g_INIParameterReplacement = E_INIReplacement.currentOnly;
                    }
                    else
                    {
                        g_INIParameterReplacement = E_INIReplacement.all;
                    }

                    // pStageUi and pStageSetup get false as their second argument, whereas the
                    // Lit, Tmc and instrument loaders get true.
                    pStageUi.LoadINI(filename_, false);

                    pStageSetup.LoadINI(filename_, false);
                    pStageAdv.LoadINI(filename_);
                    pStageTrouble.LoadINI(filename_);
                    

                    return (true);
                } //end of try
                catch (Exception exc)
                {
                    pException.ProcessException(exc, true);
                    return (false);
                }
            } //end of LoadStage_All(string filename_)

            //--------------------------------------------------------------------
            public static bool SaveStage_All(string filename_, bool deleteAndReplace_)
            {
                try
                {
                    // The file is deleted first only when deleteAndReplace_ is true. The save
                    // order matches LoadStage_All's load order.
                    if (deleteAndReplace_) { if (File.Exists(filename_)) { File.Delete(filename_); } }

                    pStageUi.SaveINI(filename_);
                    pStageSetup.SaveINI(filename_);
                    pStageAdv.SaveINI(filename_); 
                    pStageTrouble.SaveINI(filename_);
                    
                    
                    //----------------------------                    

                    return (true);
                } //end of try
                catch (Exception exc)
                {
                    pException.ProcessException(exc, true);
                    return (false);
                }
            } //end of SaveStage_All(string filename_, bool deleteAndReplace_)

            //----------------------------------------------------------------------
            // INSTRUMENT INITIALIZATION FILE
            //----------------------------------------------------------------------
            public static bool LoadInst_All(string filename_)
            {
                //g_INIParameterReplacement: in either mode, replace parameters with the same name
                //all: replace all parameters
                //currentOnly: do not delete group headers, only replace parameters of the same name
                try
                {
                    // Sets the replacement mode, then loads the instrument modules starting with
                    // pInstStartup, which the pInstUi comment below requires to come first.
                    if (File.Exists(filename_))
                    {
                        g_INIParameterReplacement = E_INIReplacement.currentOnly;
                    }
                    else
                    {
                        g_INIParameterReplacement = E_INIReplacement.all;
                    }


                    pInstStartup.LoadINI(filename_, true);
                    pInstUi.LoadINI(filename_, true, true); //must be loaded AFTER INIT because it contains port parameters
                    pInstChannels.LoadINI(filename_, true);
                    pInstSettings.LoadINI(filename_, true);
                    pInstSafety.LoadINI(filename_, true);
                    pInstOhmsLaw.LoadINI(filename_, true);
                    pInstIv.LoadINI(filename_, true);

                    return (true);
                } //end of try
                catch (Exception exc)
                {
                    pException.ProcessException(exc, true);
                    return (false);
                }

            }

            //--------------------------------------------------------------------
            public static bool SaveInst_All(string filename_, bool deleteAndReplace_)
            {
                try
                {
                    if (deleteAndReplace_) { if (File.Exists(filename_)) { File.Delete(filename_); } }

                    // The save order differs from the load order, with pInstStartup written fourth
                    // here. Each saver receives only the filename.
                    pInstUi.SaveINI(filename_);
                    pInstChannels.SaveINI(filename_);
                    pInstSettings.SaveINI(filename_);
                    pInstStartup.SaveINI(filename_);
                    pInstSafety.SaveINI(filename_);
                    pInstOhmsLaw.SaveINI(filename_);
                    pInstIv.SaveINI(filename_);

                    //----------------------------                    

                    return (true);
                } //end of try
                catch (Exception exc)
                {
                    pException.ProcessException(exc, true);
                    return (false);
                }
            } //end of SaveInst_All(string filename_, bool deleteAndReplace_)

            //------------------------------------------------------------------------------
            //convert stringBuilder to string -- removes trailing spaces based on numChars_
            //------------------------------------------------------------------------------            
            public static string FormatReturnedString(StringBuilder strBuilder_, int numChars_)
            {
                // Pairs with the count returned by GetPrivateProfileString and takes the first
                // numChars_ characters of the buffer, so "abc" with 2 gives "ab". Zero or a
                // negative count gives "". A count longer than the buffer's text makes Substring
                // throw, which is reported and also yields "".
                string retString = "";
                retString = strBuilder_.ToString();
                try
                {
                    if (numChars_ > 0)
                    {
                        return (retString.Substring(0, numChars_));
                    }
                    else
                    {
                        return ("");
                    }
                } //end of try
                catch (Exception exc)
                {
                    pException.ProcessException(exc, true);
                    return ("");
                }
            } //end of FormatReturnedString(StringBuilder strBuilder_, int numChars_)
        } //end of INI
    } //end of namespace nuINI
} //end of namespace Ixromex
