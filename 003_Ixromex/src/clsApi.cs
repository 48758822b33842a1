using Matrox.MatroxImagingLibrary;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixromex.nuCal;
using Ixromex.nuExport;
using Ixromex.nuGraphics;
using Ixromex.nuCom;
using Ixromex.nuDisplay;
using Ixromex.nuFile;
using Ixromex.nuImage;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.nuSeq;
using Ixromex.npESettings;
using Ixromex.npETable;
using Ixromex.npRegSettings;
using Ixromex.npException;
using Ixromex.npLitSetup;
using Ixromex.npLitUi;
using Ixromex.nvUi;

namespace Ixromex
{
    //---------------------------------------------------------------------
    //
    //   Module:          clsApi.cs
    //
    //   Purpose:  This module contains the methods that make up the embeddable API 
    //      to control operations of the Thermal IMUS.
    // 
    //   Note:  Each method returns one of the IXROMEX_ERROR values declared below.
    //-------------------------------------------------------
    //
    public class clsApi
    {
        //---------------------------------------------------------------------
        //   Error Constant Declarations
        //
        private const short IXROMEX_ERROR_NONE                = 0;
        /// <summary>
        /// Every public method returns one of these codes instead of throwing. Callers can tell
        /// "nothing to do" (REDUNDANT) apart from "not allowed right now" (UNAVAILABLE) and "tried
        /// but the state did not change" (ATTEMPT_FAILED).
        /// </summary>
        private const short IXROMEX_ERROR_INVALID_PARAMETER   = 1;
        private const short IXROMEX_ERROR_REDUNDANT           = 2;
        private const short IXROMEX_ERROR_UNAVAILABLE         = 3;
        private const short IXROMEX_ERROR_CANNOT_PERFORM      = 4;
        private const short IXROMEX_ERROR_ATTEMPT_FAILED      = 5;
        private const short IXROMEX_ERROR_INTERNAL            = 6;
        private const short IXROMEX_ERROR_PROGRAM_MINIMIZED   = 7;
        private const short IXROMEX_ERROR_PROGRAM_CLOSED      = 8;

        /// <summary>
        /// Creates and shows the main window. Show is modeless, so this returns as soon as the
        /// window is up and does not wait for it to close.
        /// </summary>
        public short IxromexStart()
        {
            //===================================================================
            //  Function: Start a Ixromex instance
            //
            //  Parameters:
            //      None
            //
            //  Return:  
            //      short     Error
            //
            //  Notes:   
            //      - Starts and shows a Ixromex instance.
            //===================================================================

            try {

                //check if an instance of Ixromex is already running
                if (uMain.PrevInstance()) {
                    // The message box is modal, so the calling program blocks here until the user
                    // dismisses it. Only after that does it receive REDUNDANT.
                    MessageBox.Show("An instance of Ixromex is already running.", "Start Ixromex");
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if a Ixromex instance is already running, return an error


                //check if program is already running
                if (Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if a Ixromex instance is already running, return an error


                //start the program
                uMain.VUi = new vUi();
                // The new form is stored in uMain.VUi before Show. Every other method finds the
                // instance through that field.
                uMain.VUi.Show();
                //-  copy the Ixromex UI handle to the global variable and show Ixromex


                //check if program has started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {                
                    // The window is re-checked in OpenForms after Show. A form that closed itself
                    // during load is reported as ATTEMPT_FAILED.
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  check if the Ixromex UI object is still set
                

                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
        
                // Every method logs unexpected exceptions through pException and returns INTERNAL,
                // so no exception reaches the caller.
                pException.ProcessException(exc);        
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Closes the main window. Whether the instance is gone is judged only by OpenForms
        /// afterwards.
        /// </summary>
        public short IxromexStop()
        {
            //===================================================================
            //  Function:  Stop a Ixromex instance
            //
            //  Parameters:
            //      None
            //
            //  Return:  
            //      short     Error
            //
            //  Notes:   
            //      - Closes an instance of Ixromex.
            //===================================================================

            try {

                //check if program has started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {                
                    // Stopping an instance that is not running is reported as REDUNDANT, not as
                    // PROGRAM_CLOSED.
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  check if the Ixromex UI object is still set

               
                //close Ixromex
                uMain.VUi.Close();
                //-  close Ixromex


                //check if program has stopped
                if (Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {                
                    // If Close was cancelled, the form stays in OpenForms and the call reports
                    // ATTEMPT_FAILED.
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  check if the Ixromex UI object is still set


                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
        
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
       } 


        /// <summary>
        /// From here on, each method checks the same things in the same order before acting: window
        /// open, main menu enabled, no modal form. The first failing check decides the code that is
        /// returned.
        /// </summary>
        public short CameraLinkInitialize()
        {
            //===================================================================
            //  Function:  Camera Link Initialize
            //
            //  Parameters:
            //      None
            //
            //  Return:  
            //      short     Error
            //===================================================================

            try {

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    // A disabled main menu is treated as "the application is busy". API calls are
                    // refused in the same situations where the user could not act.
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    // While a modal dialog is up, the UI thread is inside that dialog, so state
                    // changes are refused.
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if already initialized
                if (uCom.g_CamLinkInit == true) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already initialize return an error


                //initialize
                uCom.Set_CamLinkInit(true, false);
                //-  initialize


                //check if initialize
                if (uCom.g_CamLinkInit == false) {
                    // A false flag after the setter means the link could not be initialized.
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  if not initialized return an error


                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {

                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// This mirrors CameraLinkInitialize, with the flag expected to end up false.
        /// </summary>
        public short CameraLinkFree()
        {
            //===================================================================
            //  Function:  Camera Link Free
            //
            //  Parameters:
            //      None
            //
            //  Return:  
            //      short     Error
            //===================================================================

            try {

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if already freed
                if (uCom.g_CamLinkInit == false) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already free return an error


                //free
                uCom.Set_CamLinkInit(false, false);
                //-  free


            //check if freed
                if (uCom.g_CamLinkInit == true) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  if not freed return an error

                            
                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {

                pException.ProcessException(exc);     
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// The power state is read from uCom.g_CamLinkPower both before and after the change.
        /// Powering on an already powered link is REDUNDANT.
        /// </summary>
        public short CameraLinkPowerOn()
        {
            //===================================================================
            //  Function:  Camera Link Power On
            //
            //  Parameters:
            //      None
            //
            //  Return:  
            //      short     Error
            //===================================================================

            try {

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if already powered
                if (uCom.g_CamLinkPower == true) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already power return an error


                //power
                uCom.Set_CamLinkPower(true);
                //-  power


                //check if powered
                if (uCom.g_CamLinkPower == false) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  if not powered return an error


                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {

                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }

        }


        /// <summary>
        /// This mirrors CameraLinkPowerOn, with the flag expected to end up false.
        /// </summary>
        public short CameraLinkPowerOff()
        {
            //===================================================================
            //  Function:  Camera Link Power Off
            //
            //  Parameters:
            //      None
            //
            //  Return:  
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if already depowered
                if (uCom.g_CamLinkPower == false) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already depowered return an error


                //depower
                uCom.Set_CamLinkPower(false);
                //-  depower


                //check if depowered
                if (uCom.g_CamLinkPower == true) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  if not depowered return an error


                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {

                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }        
        }


        /// <summary>
        /// Communication state is read from uCom.g_ComOn. Set_CoreCom is expected to update it.
        /// </summary>
        public short CameraCommunicationStart()
        {
            //===================================================================
            //  Function:  Camera Link Start Communication
            //
            //  Parameters:
            //      None
            //
            //  Return:  
            //      short     Error
            //===================================================================

            try {

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if already communicating
                if (uCom.g_ComOn == true) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already communicating return an error


                //start communication
                uCom.Set_CoreCom(true);
                //-  start communication


                //check if communicating
                if (uCom.g_ComOn == false) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  if not communicating return an error


                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {

                pException.ProcessException(exc);        
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// This mirrors CameraCommunicationStart, with g_ComOn expected to end up false.
        /// </summary>
        public short CameraCommunicationStop()
        {
            //===================================================================
            //  Function:  Camera Link Stop Communicating
            //
            //  Parameters:
            //     None
            //
            //  Return:  
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if already stopped communicating
                if (uCom.g_ComOn == false) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already stopped communicating return an error


                //stop communciation
                uCom.Set_CoreCom(false);
                //-  stop communciation


                //check if stopped comunicating
                if (uCom.g_ComOn == true) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  if not stopped comunicating return an error


                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {

                pException.ProcessException(exc);     
                return IXROMEX_ERROR_INTERNAL;
            }        
        }


        /// <summary>
        /// Starts live capture and reports success only if uImage.g_Capturing becomes true.
        /// </summary>
        public short CapturingStart()
        {
            //===================================================================
            //  Function:  Capturing Start
            //
            //  Parameters:
            //      void
            //
            //  Return:  
            //      short     Error 
            //===================================================================

            try {

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if already capturing
                if (uImage.g_Capturing == true) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already capturing return an error
                
                
                //start capturing
                uImage.Set_Capturing(uImage.E_CaptureType.thermal, true, true, true);
                //-  start capturing


                //check that started
                if (uImage.g_Capturing == false) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  check if capturing, if not capturing return an error


                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);  
                return IXROMEX_ERROR_INTERNAL;
            }
        }    


        public short CapturingStop()
        {
            //===================================================================
            //  Function:  Capturing Stop 
            // 
            //    Parameters:
            //      void
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if already stopped capturing
                if (uImage.g_Capturing == false) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already stopped capturing return an error
            

                //stop capturing
                uImage.Set_Capturing(uImage.g_CaptureType, false, true, true);
                //-  stop capturing


                //check if not capturing
                if (uImage.g_Capturing == true) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  check if capturing, if capturing return an error


                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);   
                return IXROMEX_ERROR_INTERNAL;
            }        
        }

 
        /// <summary>
        /// The byte argument must be exactly 0 or 1. Any other value is rejected rather than being
        /// treated as true.
        /// </summary>
        public short TouchupCalEnable(byte value_)
        {
            //===================================================================
            //  Function:  Touchup Cal Enable 
            // 
            //    Parameters:
            //      value_   ByVal byte      0=Off, 1=On
            //
            //    Return
            //      short     Error
            //===================================================================
            
            bool newValue = false;
            
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check that value passed is valid and convert to bool
                if (value_ == 1) {
                    // 1 maps to true and 0 to false. Every other byte is rejected just below.
                    newValue = true;
                }
                else if (value_ == 0) {
                    newValue = false;
                }
                else {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }


                //check if already set to that value
                if (newValue == uCal.g_TouchupEnable) {
                    // Setting the value it already has is reported as REDUNDANT, and the ini
                    // setter is not called.
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already set to the value return an error


                //set the value
                uCal.SetIni_TouchupEnable(newValue);
                //-  set the value


                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }        
        }   


        /// <summary>
        /// Runs a touch-up calibration.
        /// </summary>
        public short TouchupCalPerform()
        {
            //===================================================================
            //  Function:  Touchup Cal Perform 
            // 
            //    Parameters:
            //      void
            //
            //    Return
            //      short     Error
            //===================================================================
           
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check that it can be performed
                if ((uImage.g_Capturing == false) ) {
                                                            
                    // Capturing is a precondition only when the calibration core is ixromex.
                    // Other cores skip this check.
                    switch (uCal.g_Core) {
                        case uCal.E_Core.ixromex:
                            return IXROMEX_ERROR_UNAVAILABLE;
                    }
                }
                //-  check if unable to perform begin touchup, if unable to perform return an error

                if ((uCom.g_ComOn == false) ) {
                                        
                    // Camera communication is likewise required only for the ixromex core.
                    switch (uCal.g_Core) {
                        case uCal.E_Core.ixromex:
                            return IXROMEX_ERROR_UNAVAILABLE;
                    }
                }
                //-  check if unable to perform begin touchup, if unable to perform return an error
 

                //perform begin touchup
                uCal.PerformTouchup();
                //-  perform begin touchup
                

                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Copies the current final 16-bit image into the caller's array. The array must already be
        /// sized to the image, because MbufGet fills it and does not allocate it.
        /// </summary>
        public short DisplayedImageGet(ref UInt16[,] imageArray_, ref byte newCapturedImage_)
        {
            //===================================================================
            //  Function:  DisplayedImageGet
            // 
            //    Parameters:
            //      imageArray_         ByRef 16-bit image with top left 0 origin.
            //      newCapturedImage_   ByRef 1-byte, 1 if new image, 0 if not.
            //
            //    Return
            //      short     Error
            //===================================================================
           
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error
                
                
                //check if new image captured
                if (uCal.g_Api_NewCapturedImage == true) {
                    newCapturedImage_ = 1;
                }
                else {
                    newCapturedImage_ = 0;
                }
                //-  check if new image captured

                
                //get the image
                MIL.MbufGet(uImage.g_milFinalU16, imageArray_);
                //-  get the image


                //mark that captured image has been read
                uCal.g_Api_NewCapturedImage = false;
                //-  mark that captured image has been read
        

                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Saves the current image as .oimg. This is refused during capture or sequence playback,
        /// so the buffers do not change while they are written.
        /// </summary>
        public short SaveImage(string filename_)
        {
            //===================================================================
            //  Function:  SaveImage 
            // 
            //    Parameters:
            //      filename_    ByVal 256-byte, absolute path
            //
            //    Return
            //      short     Error
            //===================================================================

            string ext = "";
             
            try {
                
                //get parameters
                ext = Path.GetExtension(filename_);                      
                

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if currently capturing or playing
                if ((uImage.g_Capturing == true) || (uSeq.g_IsPlaying == true)) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if currently capturing or playing return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if filename_ is correct extension
                if (string.Equals(ext, ".oimg", StringComparison.OrdinalIgnoreCase) == false) {                 
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if filename_ is not correct extension, return an error


                //save viol image
                if (uImage.SaveImage(filename_, uImage.g_DateCaptured, uImage.g_milAbsU16, uImage.g_SubMode == uImage.E_SubtractMode.on ? uImage.g_milRefU16 : MIL.M_NULL, true, true, true, false, false) == false) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  save viol image

                
                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);   
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Opens an .oimg file. On success, it returns that file's background temperature and
        /// capture date through the ref parameters.
        /// </summary>
        public short OpenImage(string filename_, ref double backTempC_, ref DateTime date_)
        {
            //===================================================================
            //  Function:  OpenImage 
            // 
            //    Parameters:
            //      filename_     ByVal 256-byte, absolute path and filename
            //      backTempC_    ByRef, temperature of background used for calibrated capturing
            //      date_         ByRef, default date for the image
            //
            //    Return
            //      short     Error
            //===================================================================

            string ext = "";

            try {
                
                //get parameters
                ext = Path.GetExtension(filename_);
                

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if currently capturing or playing
                if ((uImage.g_Capturing == true) || (uSeq.g_IsPlaying == true)) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if currently capturing or playing return an error 


                //check if instrument is in use
                if (uUtility.IsInstrumentInUse(false) == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  check if in use, if in use return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if filename_ is correct extension
                if (string.Equals(ext, ".oimg", StringComparison.OrdinalIgnoreCase) == false) {                 
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if filename_ is not correct extension, return an error


                //open the image
                if (uImage.OpenImage(filename_, true, false, false) == false) {       
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  open or read the image, if unable to open or read image return an error


                //process as opened image
                uImage.ProcessOpenedImage(filename_);
                //-  process as opened image


                 //copy settings to the calling program
                backTempC_ = uImage.g_BkgndTempCImage;
                // The ref outputs are written only on success. On any error return, the caller's
                // values are left as they were.
                date_ = uImage.g_DateCaptured;
                //-  copy settings to the calling program
                                
                
                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);      
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Exports the temperature array. Only .txt or .imb extensions are accepted, in any letter
        /// case.
        /// </summary>
        public short ExportImageTemperature(string filename_)
        {
            //===================================================================
            //  Function:  ExportTemperatureImage() 
            // 
            //    Parameters:
            //      filename_     ByVal 256-byte, absolute path and filename
            //
            //    Return
            //      short     Error
            //===================================================================

            string ext = "";
            
            try {
                
                //get parameters
                ext = Path.GetExtension(filename_);
                

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if currently capturing or playing
                if ((uImage.g_Capturing == true) || (uSeq.g_IsPlaying == true)) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if currently capturing or playing return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if filename_ is correct extension
                if (string.Equals(ext, ".txt", StringComparison.OrdinalIgnoreCase) == false) {
                    // The nested checks accept the name if either extension matches.
                    if (string.Equals(ext, ".imb", StringComparison.OrdinalIgnoreCase) == false) {
                        return IXROMEX_ERROR_INVALID_PARAMETER;
                    }
                }
                //-  if filename_ is not correct extension, return an error
                

                //export temperature array
                if (uImage.ExportTempArray(filename_) == false) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  export temperature array
                
                
                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);   
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// This is the same as ExportImageTemperature, but it writes the emittance array.
        /// </summary>
        public short ExportImageRadiance(string filename_)
        {
            //===================================================================
            //  Function:  ExportRadianceImage() 
            // 
            //    Parameters:
            //      filename_     ByVal 256-byte, absolute path and filename
            //
            //    Return
            //      short     Error
            //===================================================================

            string ext = "";
            
            try {
                
                //get parameters
                ext = Path.GetExtension(filename_);
                

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if currently capturing or playing
                if ((uImage.g_Capturing == true) || (uSeq.g_IsPlaying == true)) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if currently capturing or playing return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if filename_ is correct extension
                if (string.Equals(ext, ".txt", StringComparison.OrdinalIgnoreCase) == false) {
                    if (string.Equals(ext, ".imb", StringComparison.OrdinalIgnoreCase) == false) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                    }
                }
                //-  if filename_ is not correct extension, return an error


                //export emittance array
                if (uImage.ExportEmittanceArray(filename_) == false) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  export emittance array
                
                
                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);   
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Exports a picture. includeData_ 1 draws the overlay data into it, and the format must be
        /// .bmp, .jpg, .png or .tif.
        /// </summary>
        public short ExportImage(string filename_, byte includeData_)
        {
            //===================================================================
            //  Function:  ExportImage 
            // 
            //    Parameters:
            //      filename_     ByVal 256-byte, absolute path and filename
            //      includeData_  ByVal byte      0=image only, 1=image with overlay data.
            //
            //    Return
            //      short     Error
            //===================================================================

            bool status = false;
            string ext = "";
                             
            try {
                
                //get parameters
                ext = Path.GetExtension(filename_);
                

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if currently capturing or playing
                if ((uImage.g_Capturing == true) || (uSeq.g_IsPlaying == true)) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if currently capturing or playing return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if includeData_ is correct
                if ((includeData_ != 0) && (includeData_ != 1)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if includeData_ is not correct, return an error


                //check if filename_ is correct extension
                if (string.Equals(ext, ".bmp", StringComparison.OrdinalIgnoreCase) == false) {
                    if (string.Equals(ext, ".jpg", StringComparison.OrdinalIgnoreCase) == false) {
                        if (string.Equals(ext, ".png", StringComparison.OrdinalIgnoreCase) == false) {
                            if (string.Equals(ext, ".tif", StringComparison.OrdinalIgnoreCase) == false) {
                                return IXROMEX_ERROR_INVALID_PARAMETER;
                            }
                        }
                    }
                }
                //-  if filename_ is not correct extension, return an error
                

                //export image
                if (includeData_ == 0) {
                    // The first argument of ExportImage selects the overlay. The third is always
                    // false from this API.
                    status = uExport.ExportImage(false, filename_, false);
                }
                else if (includeData_ == 1) {                  
                    status = uExport.ExportImage(true, filename_, false);
                }
                //-  export image
                
                
                //return
                if (status == false) {                
                    // status can stay false only if ExportImage reports failure, because
                    // includeData_ is already limited to 0 or 1.
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                
                
                return IXROMEX_ERROR_NONE;
            } catch (Exception exc) {
                pException.ProcessException(exc);  
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Valid range indices are 0 through 4, matching the five ranges listed in the header.
        /// </summary>
        public short SetCalibrationRange(byte range_)
        {
            //===================================================================
            //  Function:  SetCalibrationRange() 
            // 
            //    Parameters:
            //    range_   ByVal byte      0=-40-140C, 1=0-500C, 2=350-900C, 3=600-1200C, 4=900-1700C
            //
            //    Return
            //      short     Error
            //===================================================================
           
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check that value passed is valid
                if ((range_ < 0) || (range_ >= 5)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if not valid return an error


                //set the value
                uCal.SetIni_Range(range_, false);     
                //-  set the value


                //return
                if (uCal.g_Range != range_) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                

                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }   


        /// <summary>
        /// Turns image averaging on or off. The local variable holds the requested on/off state.
        /// </summary>
        public short EnableImageAveraging(byte enable_)
        {
            //===================================================================
            //  Function:  EnableImageAveraging() 
            // 
            //    Parameters:
            //      enable_   ByVal byte      0=off, 1=on
            //
            //    Return
            //      short     Error
            //===================================================================

            bool colorMap = false;

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check that value passed is valid
                if ((enable_ != 0) && (enable_ != 1)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if not valid return an error
                

                //convert to bool
                if (enable_ == 0) {
                    colorMap = false;    
                }
                else {
                    colorMap = true;
                }
                //-  convert to bool
                

                //set the value
                uImage.SetIni_ImageAveragingEnable(colorMap);     
                //-  set the value


                //return
                if (uImage.g_ImageAvgEnable != colorMap) {                
                    // The stored enable flag is compared with the request to confirm the change.
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                

                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Levels 1 through 7 are accepted and stored as enum values 0 through 6. For example, a
        /// level of 3 is stored as value 2.
        /// </summary>
        public short SetImageAveragingLevel(byte level_)
        {
            //===================================================================
            //  Function:  SetImageAveragingLevel() 
            // 
            //    Parameters:
            //    level_   ByVal byte      enums that are value + 1.
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check that value passed is valid
                if ((level_ < 1) || (level_ > 7)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if not valid return an error
                

                //set the value
                //  do not cast enum directly to a byte, if the build has int enums size of enum is 4 bytes.
               
                uImage.SetIni_ImageAveraging((uImage.E_ImageAveraging)(level_ - 1));     
                //-  set the value


                //return
                if (Convert.ToInt32(uImage.g_ImageAveraging) != (level_ - 1)) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                

                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Adds a region of the given shape. At most 10 regions can exist, and coordinates must lie
        /// inside the calibrated image size.
        /// </summary>
        public short CreateRegion(byte shape_, int par1_, int par2_, int par3_, int par4_)
        {
            //===================================================================
            //  Function:  Create Region
            // 
            //    Parameters:
            //    shape_                        ByVal Byte value 1 = point, 2 = line, 3 = rectangle, 4 = ellipsoid.
            //    par1_                         ByVal Integer value  regardless of the shape type.
            //    par2_                         ByVal Integer value  regardless of the shape type.
            //    par3_                         ByVal Integer value  regardless of the shape type.
            //    par4_                         ByVal Integer value  regardless of the shape type..
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if maximum number of regions defined
                if (uGraphics.g_NumRegions == 10) {                
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if maximum number of regions defined then return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error
                

                //check if shape_ is valid and if parameters are valid and create region
                if ((shape_ < 1) || (shape_ > 4)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                else if (shape_ == 1) {
                    
                    // A point uses only par1_ and par2_ as x and y, each within 0 to size-1. par3_
                    // and par4_ are passed on but not checked.
                    if ((par1_ < 0) || (par1_ >= uCal.g_ImageSizeX) || (par2_ < 0) || (par2_ >= uCal.g_ImageSizeY)) {
                        return IXROMEX_ERROR_INVALID_PARAMETER;
                    }
                    else {
                        // The display tool is switched to pointer before the region is created, as
                        // it is for every shape.
                        uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.pointer);
                        uGraphics.CreateRegion(shape_, par1_, par2_, par3_, par4_);
                        return IXROMEX_ERROR_NONE;
                    }
                }
                else if (shape_ == 2) {
                    
                    // A line checks both end points, (par1_,par2_) and (par3_,par4_), inside the
                    // image.
                    if ((par1_ < 0) || (par1_ >= uCal.g_ImageSizeX) || (par2_ < 0) || (par2_ >= uCal.g_ImageSizeY) || (par3_ < 0) || (par3_ >= uCal.g_ImageSizeX) || (par4_ < 0) || (par4_ >= uCal.g_ImageSizeY)) {
                        return IXROMEX_ERROR_INVALID_PARAMETER;
                    }
                    else {
                        uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.pointer);
                        uGraphics.CreateRegion(shape_, par1_, par2_, par3_, par4_);
                        return IXROMEX_ERROR_NONE;
                    }
                }
                else if (shape_ == 3) {
                    
                    // For a rectangle, par3_ and par4_ must be at least 2. par3_ may equal the
                    // image width, while par4_ must be below the height.
                    if ((par1_ < 0) || (par1_ >= uCal.g_ImageSizeX) || (par2_ < 0) || (par2_ >= uCal.g_ImageSizeY) || (par3_ < 2) || (par3_ > uCal.g_ImageSizeX) || (par4_ < 2) || (par4_ >= uCal.g_ImageSizeY)) {
                        return IXROMEX_ERROR_INVALID_PARAMETER;
                    }
                    else {
                        uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.pointer);
                        uGraphics.CreateRegion(shape_, par1_, par2_, par3_, par4_);
                        return IXROMEX_ERROR_NONE;
                    }
                }
                else if (shape_ == 4) {
                    
                    // An ellipse has the same minimum of 2 for par3_ and par4_, both strictly
                    // below the image size.
                    if ((par1_ < 0) || (par1_ >= uCal.g_ImageSizeX) || (par2_ < 0) || (par2_ >= uCal.g_ImageSizeY) || (par3_ < 2) || (par3_ >= uCal.g_ImageSizeX) || (par4_ < 2) || (par4_ >= uCal.g_ImageSizeY)) {
                        return IXROMEX_ERROR_INVALID_PARAMETER;
                    }
                    else {
                        uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.pointer);
                        uGraphics.CreateRegion(shape_, par1_, par2_, par3_, par4_);
                        return IXROMEX_ERROR_NONE;
                    }
                }

   
                return 0;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// regionIndex_ counts from 1. It is converted to the zero-based index that uGraphics uses.
        /// </summary>
        public short SelectRegion(byte regionIndex_)
        {
            //===================================================================
            //  Function:  Select Region
            // 
            //    Parameters:
            //      regionIndex_  ByVal byte    value 1..number regions. 
            //
            //    Return
            //      short     Error
            //===================================================================
            
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if no regions are defined
                if (uGraphics.g_NumRegions == 0) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if no regions are defined then return an error
                
                
                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if regionIndex_ is valid
                if ((regionIndex_ < 0) || (regionIndex_ > uGraphics.g_NumRegions)) {                
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if regionIndex_ is not valid return an error
                

                //select region
                uGraphics.SelectRegion(regionIndex_ - 1, true);
                //-  select region


                //test
                if (uGraphics.g_RegSelected != (regionIndex_ - 1)) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  test


                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Applies settings to the currently selected region through the region settings form,
        /// which must be loaded and enabled.
        /// </summary>
        public short SetSelectedRegionSettings(string name_, double emissivity_, byte statistic_, double highLimit_, double lowLimit_, double HighLimitSub_, double lowLimitSub_)
        {
            //===================================================================
            //  Function:  Set Selected Region Settings
            // 
            //    Parameters:
            //    name_          ByVal String                    Up to 20 letters, numbers, underscores, dashes or spaces. 
            //    emissivity_    ByVal Double                    Range 0.01 to 1.00.
            //    statistic_     ByVal Byte                      0=None, 1=Maximum, 2=Minumum, 3=Mean, 4=Maximum and Minimum.
            //    highLimit_     ByVal Double                    16-bit resolution in celsius.
            //    lowLimit_      ByVal Double                    16-bit resolution in celsius.
            //    HighLimitSub   ByVal Double                    16-bit resolution in celsius.
            //    lowLimitSub    ByVal Double                    16-bit resolution in celsius.
            //
            //    Return
            //      short     Error
            //===================================================================

            bool letNumOnly = false;
            pRegSettings.E_Stat test = pRegSettings.E_Stat.none;

            try {
                
                //get parameters
                if (name_.Length > 20) {
                    letNumOnly = true;
                }
                else {
                    foreach (char c in name_) {
                        // One disallowed character is enough to reject the whole name. The loop
                        // does not stop early, but that does not change the result.
                        if (uUtility.CheckLetNumUnderDashSpaceOnly(c) == 0) {
                            letNumOnly = true;
                        }
                    }
                }
                //- get parameters


                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                

                //check if no regions are defined
                if (uGraphics.g_NumRegions == 0) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if no regions are defined then return an error


                //check if no or invalid region selected
                if ((uGraphics.g_RegSelected < 0) || (uGraphics.g_RegSelected >= uGraphics.g_NumRegions)) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if no or invalid region is selected return an error
                

                //check if region settings form is not loaded
                if (pRegSettings.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if region settings form is not loaded return an error
                

                //check if region settings form is disabled
                if (pRegSettings.g_Form.Enabled == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if region settings form is disabled return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if strings are valid
                if (letNumOnly == true) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if strings are not valid then return an error
                

                //check if incorrect parameters
                if ((emissivity_ < 0.01) || (emissivity_ > 1.00)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                if ((statistic_ < 0) || (statistic_ > 4)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                // The limits must lie within the temperature span that the 16-bit scale can
                // represent.
                if ((highLimit_ < uCal.g_16BitMinTempC) || (highLimit_ > uCal.g_16BitMaxTempC)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                if ((lowLimit_ < uCal.g_16BitMinTempC) || (lowLimit_ > uCal.g_16BitMaxTempC)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                // The low limit must be strictly below the high limit. Equal limits are rejected.
                if (lowLimit_ >= highLimit_) {                    
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                if ((HighLimitSub_ < uCal.g_16BitMinTempC) || (HighLimitSub_ > uCal.g_16BitMaxTempC)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                if ((lowLimitSub_ < uCal.g_16BitMinTempC) || (lowLimitSub_ > uCal.g_16BitMaxTempC)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                if (lowLimitSub_ >= HighLimitSub_) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if incorrect parameters return an error 


                //set region settings
                pRegSettings.SetIni_Name(name_, true);
                pRegSettings.SetIni_Emissivity(emissivity_, true);

                // This maps the API numbering to the enum: 0 none, 1 max, 2 min, 3 mean, 4 max and
                // min.
                if (statistic_ == 0) {
                    test = pRegSettings.E_Stat.none;
                }
                else if (statistic_ == 1) {
                    test = pRegSettings.E_Stat.max;
                }
                else if (statistic_ == 2) {
                    test = pRegSettings.E_Stat.min;
                }
                else if (statistic_ == 3) {
                    test = pRegSettings.E_Stat.mean;
                }
                else if (statistic_ == 4) {
                    test = pRegSettings.E_Stat.maxAndMin;
                }                            
                pRegSettings.SetIni_TestStat(test, true);

                pRegSettings.SetIni_HighLimitAbs(highLimit_, true);
                pRegSettings.SetIni_LowLimitAbs(lowLimit_, true);
                pRegSettings.SetIni_HighLimitSub(HighLimitSub_, true);
                pRegSettings.SetIni_LowLimitSub(lowLimitSub_, true);   
                //-  set region settings


                //test
                if (pRegSettings.g_Name[uGraphics.g_RegSelected] != name_) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                if (pRegSettings.g_Emissivity[uGraphics.g_RegSelected] != emissivity_) {        
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                // This read-back assumes the E_Stat numeric values equal the API numbers 0 to 4.
                if (Convert.ToByte(pRegSettings.g_TestStat[uGraphics.g_RegSelected]) != statistic_) {  
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                if (pRegSettings.g_HighLimAbsC[uGraphics.g_RegSelected] != highLimit_) {        
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                if (pRegSettings.g_LowLimAbsC[uGraphics.g_RegSelected] != lowLimit_) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                if (pRegSettings.g_HighLimSubC[uGraphics.g_RegSelected] != HighLimitSub_) { 
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                if (pRegSettings.g_LowLimSubC[uGraphics.g_RegSelected] != lowLimitSub_) { 
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  test


                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Deletes the selected region. With no selection, g_RegSelected is -1, and the call is
        /// refused.
        /// </summary>
        public short DeleteSelectedRegion()
        {
            //===================================================================
            //  Function:  Delete Selected Region
            // 
            //    Parameters:
            //      void
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if no regions are defined
                if ((uGraphics.g_NumRegions == 0) || (uGraphics.g_RegSelected == -1)) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if no regions are defined or no region selected then return an error
                
                
                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error

                
                //delete the region
                uGraphics.DeleteRegion();
                //-  delete the region
                
                
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {

                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        public short DeleteAllRegions()
        {
            //===================================================================
            //  Function:  Delete All Regions
            // 
            //    Parameters:
            //      void
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if no regions are defined
                if (uGraphics.g_NumRegions == 0) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if no regions are defined then return an error
                
                
                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error

                
                //delete the region
                uGraphics.DeleteAllRegions(true);
                //-  delete the region
                
                
                //test
                if (uGraphics.g_NumRegions != 0) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  test


                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Moves the selected region by a pixel count in one direction. Left and up are negative
        /// offsets, right and down are positive.
        /// </summary>
        public short MoveSelectedRegion(byte direction_, int pixels_)
        {
            //===================================================================
            //  Function:  Move Selected Region
            // 
            //    Parameters:
            //      direction_    ByVal byte,    1 = left, 2 = right, 3 = up, 4 = down.
            //      pixels_       ByVal Integer  0 to 1000.
            //
            //    Return
            //      short     Error
            //===================================================================

            int dx = 0;
            int dy = 0;
            
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if no regions are defined
                if ((uGraphics.g_NumRegions == 0) || (uGraphics.g_RegSelected == -1)) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if no regions are defined or no region selected then return an error
                
                
                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if direction and pixels are valid
                if ((direction_ < 1) || (direction_ > 4)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                
                // pixels_ may be from 0 to 1000 inclusive. A move of 0 is accepted and passed on
                // unchanged.
                if ((pixels_ < 0) || (pixels_ > 1000)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if direction and pixels are valid
                
                
                //move selected region 
                if (direction_ == 1) {
                    // The count is negated to move left. For example, pixels_ 15 with direction 1
                    // gives dx -15 and dy 0.
                    dx = Convert.ToInt32(-pixels_);
                    dy = 0;
                }
                else if (direction_ == 2) {
                    dx = pixels_;
                    dy = 0;
                }
                else if (direction_ == 3) {
                    dx = 0;
                    // The count is negated to move up, because the y axis grows downward from the
                    // top-left origin.
                    dy = Convert.ToInt32(-pixels_);
                }
                else if (direction_ == 4) {
                    dx = 0;
                    dy = pixels_;
                }

                // Clamping to the image edge, if any, is left to RepositionRegion. No bounds are
                // checked here.
                uGraphics.RepositionRegion(dx, dy);
                //-  move selected region
                
                
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {

                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Returns one region's max, min and mean on the 16-bit scale. Unlike most methods, this
        /// does not require the main menu to be enabled.
        /// </summary>
        public short GetRegionStatistics(byte regionIndex_, ref short max_, ref short min_, ref short mean_)
        {
            //===================================================================
            //  Function:  Get Region Statistics
            // 
            //    Parameters:
            //      regionIndex_    ByVal byte     1 to number regions.
            //      max_            ByRef Int16    16-bit thermal resolution origin at 0
            //      min_            ByRef Int16    16-bit thermal resolution origin at 0
            //      mean_           ByRef Int16    16-bit thermal resolution origin at 0
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if no regions are defined
                if (uGraphics.g_NumRegions == 0) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if no regions are defined return an error
                
                
                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if regionIndex_ and parameters are valid
                if ((regionIndex_ <= 0) || (regionIndex_ > uGraphics.g_NumRegions)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if parameters are valid
             
                
                //get region statistics
                max_  = (short)((pRegSettings.g_MaxC[regionIndex_ - 1]  * uCal.g_16BitResolution) + uCal.g_16Bit0);
                min_  = (short)((pRegSettings.g_MinC[regionIndex_ - 1]  * uCal.g_16BitResolution) + uCal.g_16Bit0);
                mean_ = (short)((pRegSettings.g_MeanC[regionIndex_ - 1] * uCal.g_16BitResolution) + uCal.g_16Bit0);
                //-  get region statistics
                

                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }
        
        
        /// <summary>
        /// Saves all regions to a .rgn file. With no regions there is nothing to save, so the call
        /// is refused.
        /// </summary>
        public short SaveRegions(string filename_)
        {
            //===================================================================
            //  Function:  Save Regions
            // 
            //    Parameters:
            //      filename_     ByVal 256-byte, absolute path and filename
            //
            //    Return
            //      short     Error
            //===================================================================
            string ext = "";
             
            try {
                
                //get parameters
                ext = Path.GetExtension(filename_);                      
                

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if no regions are defined
                if (uGraphics.g_NumRegions == 0) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if no regions are defined return an error
                
                
                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if filename_ is correct extension
                if (string.Equals(ext, ".rgn", StringComparison.OrdinalIgnoreCase) == false) {                 
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if filename_ is not correct extension, return an error              

                
                //save reg
                if (uGraphics.SaveReg(filename_, true) == false) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  save reg
                

                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);   
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Loads regions from a .rgn file. This is allowed with zero regions defined, unlike
        /// saving.
        /// </summary>
        public short OpenRegions(string filename_)
        {
            //===================================================================
            //  Function:  Open Regions
            // 
            //    Parameters:
            //      filename_     ByVal 256-byte, absolute path and filename
            //
            //    Return
            //      short     Error
            //===================================================================

            string ext = "";

            try {
                
                //get parameters
                ext = Path.GetExtension(filename_);
                

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 
                
                
                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if filename_ is correct extension
                if (string.Equals(ext, ".rgn", StringComparison.OrdinalIgnoreCase) == false) {                 
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if filename_ is not correct extension, return an error


                //open the reg
                if (uGraphics.OpenReg(filename_, true, false) == false) {       
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  open or read the reg, if unable to open or read reg return an error
                               
                
                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);      
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Sets the background temperature. The expectation settings form must be loaded and
        /// enabled, and the value must lie within the camera's current range.
        /// </summary>
        public short SetBackgroundTemperature(double backTempC_)
        {
            //===================================================================
            //  Function:  Set Background Temperature
            // 
            //    Parameters:
            //      backTempC_    ByVal Double, this is the temperature of the background to use
            //                    for calibrated operation.
            //
            //    Return
            //      short     Error
            //===================================================================
            
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 

                                
                //check if espectation settings form is not loaded
                if (pESettings.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation settings form is not loaded return an error
                

                //check if expectation settings form is disabled
                if (pESettings.g_Form.Enabled == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation settings form is disabled return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if incorrect parameters
                if ((backTempC_ < uCal.g_CameraRangeMinC) || (backTempC_ > uCal.g_CameraRangeMaxC)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if incorrect parameters return an error 


                //set background temperature
                pESettings.SetIni_BackgroundTemp(backTempC_);
                //-  set background temperature


                //test
                if (pESettings.g_BackgroundTempC != backTempC_) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
               

                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Chooses whether the camera temperature is used as the background. Only 0 and 1 are
        /// accepted.
        /// </summary>
        public short SetUseCameraTemp(byte useCamTemp_)
        {
            //===================================================================
            //  Function:  Set Use Camera Temperature
            // 
            //    Parameters:
            //      useCamTemp_    ByVal byte, 0 = off, 1 = on
            //
            //    Return
            //      short     Error
            //===================================================================
            
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 

                                
                //check if expectation settings form is not loaded
                if (pESettings.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation settings form is not loaded return an error
                

                //check if expectation settings form is disabled
                if (pESettings.g_Form.Enabled == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation settings form is disabled return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if incorrect parameters
                if ((useCamTemp_ != 0) && (useCamTemp_ != 1)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if incorrect parameters return an error 


                //set according to parameter
                if (useCamTemp_ == 0) {
                    pESettings.SetIni_UseCameraTempForBackground(false);
                }
                else {
                    pESettings.SetIni_UseCameraTempForBackground(true);
                }
                //-  set according to parameter


                //test
                if ((useCamTemp_ == 0) && (pESettings.g_UseCameraTempForBackground == true)) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                if ((useCamTemp_ == 1) && (pESettings.g_UseCameraTempForBackground == false)) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  test


                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);   
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Opens the expectation table window. A minimized main window is reported with its own
        /// code, because the window would open without being visible.
        /// </summary>
        public short OpenETableWindow()
        {
            //===================================================================
            //  Function:  Open ETable Window
            // 
            //    Parameters:
            //      void
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active

                                
                //check if program is minimized
                if (uMain.VUi.WindowState == FormWindowState.Minimized) {
                    return IXROMEX_ERROR_PROGRAM_MINIMIZED;
                }
                //-  if minimized return an error 


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 

                
                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //show ETable control
                pETable.Showform(uMain.VUi);
                //-  show ETable control


                //test
                if (pETable.g_FLoaded == false) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
               

                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Closes the expectation table window. Closing when it is not loaded is UNAVAILABLE here,
        /// not REDUNDANT as in LitWindowClose.
        /// </summary>
        public short CloseETableWindow()
        {
            //===================================================================
            //  Function:  Close ETable Window
            // 
            //    Parameters:
            //      void
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 
                
                
                //check if not loaded
                if (pETable.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if not loaded return and error
                
                  
                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //close ETable
                pETable.g_Form.Close();
                //-  close ETable



                //test
                if (pETable.g_FLoaded == true) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }


                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// From here on, the expectation table methods need the window loaded and enabled, but not
        /// the main menu enabled.
        /// </summary>
        public short SetETableControlTemp(double controlTempC_)
        {
            //===================================================================
            //  Function:  Set ETable Control Temperature
            // 
            //    Parameters:
            //      controlTempC_    ByVal Double, this is the temperature of the control body for 
            //                       overlying ETables.
            //
            //    Return
            //      short     Error
            //===================================================================

           
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if not loaded
                if (pETable.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if not loaded return and error
                

                //check if expectation setup control is disabled
                if (pETable.g_Form.Enabled == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation setup control is disabled return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if incorrect parameters
                if ((controlTempC_ < uCal.g_CameraRangeMinC) || (controlTempC_ > uCal.g_CameraRangeMaxC)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if incorrect parameters return an error 


                //set control temperature
                pETable.SetIni_ControlTemp(controlTempC_);
                //-  set control temperature


                //test
                if (pETable.g_ControlTemp != controlTempC_) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
               

                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Types 1 and 2 build a single-point table. Type 3 builds a double-point table, which
        /// needs both single tables to exist first.
        /// </summary>
        public short CreateETable(byte eTableType_) 
        {
            //===================================================================
            //  Function:  Create ETable
            // 
            //    Parameters:
            //      eTableType_      ByVal byte,
            //        Type 1 & 2 = single point at the background and control temperature.
            //        Type 3 = Two points at the background and control temperature.
            //
            //    Return
            //      short     Error
            //===================================================================

            bool status = false;
            
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if not loaded
                if (pETable.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if not loaded return and error
                

                //check if expectation setup control is disabled
                if (pETable.g_Form.Enabled == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation setup control is disabled return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if eTableType_ is double and single tables are unavailable
                if (eTableType_ == 3) {                
                    // If either single table is missing, a double table cannot be built, and the
                    // call is UNAVAILABLE.
                    if ((pETable.g_Single1Exists == false) || (pETable.g_Single2Exists == false)) {                
                        return IXROMEX_ERROR_UNAVAILABLE;
                    }
                }

                
                //create new ETable
                if (eTableType_ == 1) {                
                    status = pETable.g_Form.CreateSinglePointTable1();
                }
                else if (eTableType_ == 2) {
                    status = pETable.g_Form.CreateSinglePointTable2();
                }
                else if (eTableType_ == 3) {       
                    status = pETable.g_Form.CreateDoublePointTable();
                }
                 //-  create new ETable


                if (status == false) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }

               
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Ambient correction needs at least one source table: single 1, single 2, or an opened
        /// file.
        /// </summary>
        public short ETableAmbientCorrection() 
        {
            //===================================================================
            //  Function:  ETable Ambient Correction
            // 
            //    Parameters:
            //      void
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if not loaded
                if (pETable.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if not loaded return and error
                

                //check if expectation setup control is disabled
                if (pETable.g_Form.Enabled == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation setup control is disabled return an error
                

                //check if tables are available
                if ((pETable.g_Single1Exists == false) && (pETable.g_Single2Exists == false) && (pETable.g_OpenFileExists == false)) {                
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if tables are not available return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error
                

                //perform ambient correction
                if (pETable.g_Form.AmbientCorrection() == false) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  perform ambient correction
                

                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Switches ambient correction on or off. This applies only while the active table is the
        /// ambient correction table.
        /// </summary>
        public short SetETableAmbientCorrectionActive(byte activate_) 
        {
            //===================================================================
            //  Function:  Set ETable Ambient Correction Active
            // 
            //    Parameters:
            //      activate_       ByVal byte, 0 = off, 1 = on
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if not loaded
                if (pETable.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if not loaded return and error
                

                //check if expectation setup control is disabled
                if (pETable.g_Form.Enabled == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation setup control is disabled return an error
                

                //check if ambient corrected is selected
                if (pETable.g_ActiveTable != pETable.g_AmbientCorrectTable) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if ambient correction table is not availble return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error
                

                //set Ambient Correction checkbox
                if (activate_ == 1) {
                    // The flag and the checkbox are both set, so the UI shows the state that
                    // capture will use.
                    pETable.g_UseAmbientCorrect = true;
                    pETable.g_Form.IchkAmbientCorrectActive_Checked = true;
                }
                else {
                    pETable.g_UseAmbientCorrect = false;
                    pETable.g_Form.IchkAmbientCorrectActive_Checked = false;
                }
                //-  set Ambient Correction checkbox
                

                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Selects which table capture uses. 0 (none) is always allowed, while 1 to 4 require that
        /// table to exist.
        /// </summary>
        public short SelectActiveETable(byte activeETable_)
        {
            //===================================================================
            //  Function:  Select Active ETable
            // 
            //    Parameters:
            //      activeETable_       ByVal byte, table type to use when capturing images.
            //           0 = none, 1 = single1, 2 = single2, 3 = double, 4 = file
            //
            //    Return
            //      short     Error
            //===================================================================
            
            pETable.E_ActiveTable tempActiveTable = pETable.E_ActiveTable.none;

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if not loaded
                if (pETable.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if not loaded return and error
                

                //check if expectation setup control is disabled
                if (pETable.g_Form.Enabled == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation setup control is disabled return an error
                

                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if incorrect parameter
                if ((activeETable_ < 0) || (activeETable_ > 4)) {                
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if incorrect parameter return an error


                //check if tables are available
                if (activeETable_ == 1) {
                    if (pETable.g_Single1Exists == false) {
                        return IXROMEX_ERROR_UNAVAILABLE;
                    }
                }
                else if (activeETable_ == 2) {
                    if (pETable.g_Single2Exists == false) {
                        return IXROMEX_ERROR_UNAVAILABLE;
                    }
                }
                else if (activeETable_ == 3) {
                    if (pETable.g_DoubleExists == false) {
                        return IXROMEX_ERROR_UNAVAILABLE;
                    }
                }
                else if (activeETable_ == 4) {
                    if (pETable.g_OpenFileExists == false) {
                        return IXROMEX_ERROR_UNAVAILABLE;
                    }
                }
                //-  if tables are not available return an error


                //set active ETable
                if (activeETable_ == 0) {
                    // The local copy records the request so the read-back below can compare
                    // against it.
                    tempActiveTable = pETable.E_ActiveTable.none;
                    pETable.g_Form.SetActiveTable(pETable.E_ActiveTable.none); 
                }
                else if (activeETable_ == 1) {
                    tempActiveTable = pETable.E_ActiveTable.single1;
                    pETable.g_Form.SetActiveTable(pETable.E_ActiveTable.single1);
                }
                else if (activeETable_ == 2) {
                    tempActiveTable = pETable.E_ActiveTable.single2;
                    pETable.g_Form.SetActiveTable(pETable.E_ActiveTable.single2);
                }
                else if (activeETable_ == 3) {
                    tempActiveTable = pETable.E_ActiveTable.double_;
                    pETable.g_Form.SetActiveTable(pETable.E_ActiveTable.double_);
                }
                else if (activeETable_ == 4) {
                    tempActiveTable = pETable.E_ActiveTable.file;
                    pETable.g_Form.SetActiveTable(pETable.E_ActiveTable.file);
                }
                //-  set active ETable


                //check if table was set
                if (pETable.g_ActiveTable != tempActiveTable) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //- check if table was set

                
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Copies the active table into the caller's array, which must already match the table
        /// size. With no active table, the call is refused.
        /// </summary>
        public short ReadActiveETable(ref UInt16[,] array_)
        {
             //===================================================================
            //  Function:  Read Active ETable
            // 
            //    Parameters:
            //      array_       ByRef UInt16[,] active expectation table values at 16-bit thermal resolution
            //                                   with origin at celsius zero.
            //
            //    Return
            //      short     Error
            //===================================================================
            
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if not loaded
                if (pETable.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if not loaded return and error
                

                //check if expectation setup control is disabled
                if (pETable.g_Form.Enabled == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation setup control is disabled return an error
                

                //check if table is none
                if (pETable.g_ActiveTable == pETable.E_ActiveTable.none) {                
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //- if table is none return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //read the active expectation table
                switch(pETable.g_ActiveTable)
                {
                    // The none case cannot reach this switch, because it was returned above.
                    case pETable.E_ActiveTable.single1:
                        MIL.MbufGet(pETable.g_milSingle1U16, array_);
                        break;
                    case pETable.E_ActiveTable.single2:
                        MIL.MbufGet(pETable.g_milSingle2U16, array_);
                        break;
                    case pETable.E_ActiveTable.double_:
                        MIL.MbufGet(pETable.g_milDoubleU16, array_);
                        break;
                    case pETable.E_ActiveTable.file:
                        MIL.MbufGet(pETable.g_milOpenFileU16, array_);
                        break;
                }
                //- read the active expectation table


                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Writes the active table to an .oemi file and a .jpg thumbnail with the same base name
        /// beside it.
        /// </summary>
        public short SaveETable(string filename_)
        {
            //===================================================================
            //  Function:  Save ETable
            // 
            //    Parameters:
            //    filename_     ByVal 256-byte, absolute path and filename
            //
            //    Return
            //      short     Error
            //===================================================================

            string root = "";
            MIL_ID milOriginal = MIL.M_NULL;
            string ext = "";
                 
            try {
                
                //get parameters
                root = Directory.GetDirectoryRoot(filename_);   
                ext = Path.GetExtension(filename_);   
                    

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if not loaded
                if (pETable.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if not loaded return and error
                

                //check if expectation setup control is disabled
                if (pETable.g_Form.Enabled == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation setup control is disabled return an error
                

                //check if table is none
                if (pETable.g_ActiveTable == pETable.E_ActiveTable.none) {                
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //- if table is none return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error
                
                
                //check if root directory is valid
                if (Directory.Exists(root) == false) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  if root is not valid return an error


                //check if filename_ is correct extension
                if (string.Equals(ext, ".oemi", StringComparison.OrdinalIgnoreCase) == false) {                 
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if filename_ is not correct extension, return an error


                //copy the image to original MBuffer
                switch (pETable.g_ActiveTable)
                {
                    case pETable.E_ActiveTable.single1:
                        // The table is cloned rather than written directly, so the write reads a
                        // private buffer. The finally block frees it on every path.
                        MIL.MbufClone(pETable.g_milSingle1U16, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, 1, ref milOriginal);
                        break;
                    case pETable.E_ActiveTable.single2:
                        MIL.MbufClone(pETable.g_milSingle2U16, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, 1, ref milOriginal);
                        break;
                    case pETable.E_ActiveTable.double_:
                        MIL.MbufClone(pETable.g_milDoubleU16, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, 1, ref milOriginal);
                        break;
                    case pETable.E_ActiveTable.file:
                        MIL.MbufClone(pETable.g_milOpenFileU16, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, 1, ref milOriginal);
                        break;
                }
                //- copy the image to original MBuffer
                

                //create and save the expectation table
                uFile.OpenFileStreamForWrite(filename_);
                // The file header records the image background temperature and the current time,
                // not the table's creation time.
                uFile.WriteFileHeader(uUtility.g_FileVerMaj, uUtility.g_FileVerMin, uUtility.g_FileVerBld, uUtility.g_FileVerRev,
                                     DateTime.Now, Convert.ToSingle(uImage.g_BkgndTempCImage),
                                     1, 0, 0, 0, 0, 0, 0, 0, 0);
                // The file holds one image group with one buffer. The header must be written
                // before the buffer, because the writer appends in sequence.
                uFile.WriteImageGrpHeader(Convert.ToUInt32(1), 0, Convert.ToSingle(0));

                uFile.WriteMilBufferHeader(milOriginal);
                uFile.WriteMilBuffer(milOriginal);
                uFile.CloseFileStreamForWrite();

                // The thumbnail name is the target name with .jpg. For example, C:\t\a.oemi also
                // produces C:\t\a.jpg.
                pETable.CreateETableThumbnail(Path.GetDirectoryName(filename_) + "\\" + Path.GetFileNameWithoutExtension(filename_) + ".jpg");
                //- create and save the expectation table

                
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            
            } finally {
                
                // The clone is freed whether the method returns, fails or throws. M_NULL means no
                // clone was made.
                if (milOriginal != MIL.M_NULL) {
                    MIL.MbufFree(milOriginal);
                }
            }
        }


        /// <summary>
        /// Loads an external table from a .png file into the open-file table buffer.
        /// </summary>
        public short OpenETable(string filename_)
        {
            //===================================================================
            //  Function:  Open ETable
            // 
            //    Parameters:
            //      filename_   ByVal 256-byte, absolute path and filename
            //
            //    Return
            //      short     Error
            //===================================================================

            MIL_ID milOriginal = MIL.M_NULL;
            string ext = "";

            try {
                
                //get parameters
                ext = Path.GetExtension(filename_);
                

                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if not loaded
                if (pETable.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if not loaded return and error
                

                //check if expectation setup control is disabled
                if (pETable.g_Form.Enabled == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if expectation setup control is disabled return an error


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if file exists
                if (File.Exists(filename_) == false) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  check if file exists


                //check if filename_ is correct extension
                if (string.Equals(ext, ".png", StringComparison.OrdinalIgnoreCase) == false) {                 
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if filename_ is not correct extension, return an error


                //load the image
                MIL.MbufImport(filename_, 8192, 16, uMil.g_milSystem, ref milOriginal);
                if (milOriginal == MIL.M_NULL) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  load the image, if unable to load the image return an error

                              
                //check that it is the right size, bits, and type
                if (uUtility.CheckOpenedImageSizeBitsType(milOriginal, 16, uImage.E_DataType.unsigned) == false) {
                    uUtility.ShowExclamMessage("The image file is not the correct width, height, bit depth, or data type and therefore cannot be opened.", ("\r\n\n" + filename_), "Open Violation Image");
                    // The user is told about the mismatch through a message box. The call
                    // returns ATTEMPT_FAILED, and the open-file table is left unchanged.
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  if not the right size, bits or type error


                //copy the image to open MBuffer
                MIL.MbufCopy(milOriginal, pETable.g_milOpenFileU16);
                //-  copy the image


                //process the opened ETable
                pETable.g_Form.ProcessOpenedETable(Path.GetFileName(filename_));
                //-  process the opened ETable
                

                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);    
                return IXROMEX_ERROR_INTERNAL;
            
            } finally {
                
                if (milOriginal != MIL.M_NULL) {
                    MIL.MbufFree(milOriginal);
                }    
            }
        }


        /// <summary>
        /// Opens the lock-in thermography window. Opening it when it is already open is REDUNDANT.
        /// </summary>
        public short LitWindowOpen()
        {
            //===================================================================
            //  Function:  LIT Window Open
            // 
            //    Parameters:
            //      void
            //
            //    Return
            //      short     Error
            //===================================================================
            
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if program is minimized
                if (uMain.VUi.WindowState == FormWindowState.Minimized) {
                    return IXROMEX_ERROR_PROGRAM_MINIMIZED;
                }
                //-  if minimized return an error 
                

                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 
                
                
                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if window is already open
                if (pLitUi.g_FLoaded) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  do nothing if already open
                

                //show the window
                pLitUi.Showform(uMain.VUi);
                //- show the window
                

                //check if program has started
                if (pLitUi.g_FLoaded == false) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  check if the LIT Window has started


                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Closes the lock-in thermography window. Closing it when it is not loaded is REDUNDANT.
        /// </summary>
        public short LitWindowClose()
        {
            //===================================================================
            //  Function:  LIT Window Close
            // 
            //    Parameters:
            //      void
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active

                                
                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 
                
                
                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if not loaded
                if (pLitUi.g_FLoaded == false) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  do nothing if not loaded
                

                //close the program
                pLitUi.g_Form.Close();
                //-  close the program
                

                //check if program has closed
                if (pLitUi.g_FLoaded == true) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  check if the LIT Window has closed
                

                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// The value must be between 0 and 10 and is cast straight to E_CycleFreq, so the byte is
        /// the enum's numeric value.
        /// </summary>
        public short LitCycleFrequencySet(byte value_)
        {
            //===================================================================
            //  Function:  LIT Cycle Frequency Set
            // 
            //    Parameters:
            //      value_       ByVal byte, see pLitSetup.cs for values.
            //    Return
            //      short     Error
            //===================================================================


            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if incorrect cycle
                if (value_ > 10) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if incorrect cycle, return an error

                
                //check if already set to that value
                if (value_ == ((byte)pLitSetup.g_CycleFrequency)) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already set to the value return an error
               

                //check if test is in progress
                if (pLitUi.g_TestInProgress == true) {
                    // The message box blocks the caller until the user dismisses it. Only then is
                    // CANNOT_PERFORM returned.
                    uUtility.ShowInfoMessage("The cycle frequency cannot be changed while a test is in progress.", "Set Cycle Frequency");
                    return IXROMEX_ERROR_CANNOT_PERFORM;
                }
                //-  check if test is in progress, if test is in progress return an error
              

                //check if data in memory
                if (pLitUi.g_AnyDataInMemory == true) {
                    // Changing the frequency with data in memory is refused. The existing data
                    // must be cleared first with LitTestClear.
                    uUtility.ShowInfoMessage("Existing test data must first be cleared before the cycle frequency can be changed.", "Set Cycle Frequency");
                    return IXROMEX_ERROR_CANNOT_PERFORM;
                }
                //-  check if data in memory, if data in memory return an error
                

                //set cycle frequency
                pLitSetup.SetIni_CycleFrequency((pLitSetup.E_CycleFreq)value_);
                //-  cycle frequency
                

                //test
                if (((byte)pLitSetup.g_CycleFrequency) != value_) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  test
                

                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// The cycle time must be between 2 and 60 seconds inclusive. The redundancy and busy
        /// checks follow the same order as the frequency setter.
        /// </summary>
        public short LitCycleTimeSet(byte value_)
        {
            //===================================================================
            //  Function:  LIT Cycle Time Set
            // 
            //    Parameters:
            //      value_       ByVal byte, 2-60 seconds inclusive.
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check if parameters are incorrect
                if ((value_ < 2) || (value_ > 60)) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //-  if incorrect cycle, return an error
                

                //check if already set to that value
                if (value_ == pLitSetup.g_CycleTimeSec) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already set to the value return an error
               

                //check if test is in progress
                if (pLitUi.g_TestInProgress == true) {
                    uUtility.ShowInfoMessage("The cycle time cannot be changed while a test is in progress.", "Set Cycle Time");
                    return IXROMEX_ERROR_CANNOT_PERFORM;
                }
                //-  check if test is in progress, if test is in progress return an error
              

                //check if data in memory
                if (pLitUi.g_AnyDataInMemory == true) {
                    uUtility.ShowInfoMessage("Existing test data must first be cleared before the cycle time can be changed.", "Set Cycle Time");
                    return IXROMEX_ERROR_CANNOT_PERFORM;
                }
                //-  check if data in memory, if data in memory return an error
                

                //set cycle time
                pLitSetup.SetIni_CycleTime(value_);
                //-  cycle time
                

                //test
                if (pLitSetup.g_CycleTimeSec != value_) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  test
                

                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Starts a test by pressing the form's start/stop button.
        /// </summary>
        public short LitTestStart()
        {
            //===================================================================
            //  Function:  LIT Test Start
            // 
            //    Parameters:
            //      void
            //
            //    Return
            //      short     Error
            //===================================================================
            
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check that form is loaded
                if (pLitUi.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  check that form is loaded


                //check if already in test
                if (pLitUi.g_TestInProgress == true) {
                    // The same button both starts and stops a test. This state check keeps a start
                    // request from stopping a running test.
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already in test return an error
                

                //start test
                pLitUi.g_Form.ClickStartStopTestButton();
                //-  start test
                

                //check if in test
                if (pLitUi.g_TestInProgress == false) {
                    // The test flag is read back to confirm that pressing the button started the
                    // test.
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  if not in test return an error
                
                
                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        public short LitTestStop()
        {
            //===================================================================
            //  Function:  LIT Test Stop
            // 
            //    Parameters:
            //      void
            //
            //    Return
            //      short     Error
            //===================================================================
            
            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check that form is loaded
                if (pLitUi.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  check that form is loaded


                //check if already not in test
                if (pLitUi.g_TestInProgress == false) {
                    // This guard keeps a stop request from starting a test that is not running.
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already not in test return an error
                

                //stop test
                pLitUi.g_Form.ClickStartStopTestButton();
                //-  stop test
                

                //check if not in test
                if (pLitUi.g_TestInProgress == true) {
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  if in test return an error
                
                
                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// Amplitude values come as tenths. For example, 523 means 52.3.
        /// </summary>
        public short LitAmplitudeImageGet(ref UInt16[,] imageArray_)
        {
            //===================================================================
            //  Function:  LIT Amplitude Image Get
            // 
            //    Parameters:
            //     imageArray_       ByRef UInt16[,] 0 to 999 encodes 0.0-99.9.
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check that form is loaded
                if (pLitUi.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  check that form is loaded


                //switch to amplitude display
                pLitUi.g_Form.ClickAmplitudeButton();
                //- switch to amplitude display
                

                //copy the image
                MIL.MbufGet(pLitUi.g_milDispImageU16, imageArray_);
                //-  copy the image
                

                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// The angle must be between -360 and 0 and fall exactly on a bin boundary of the cycle.
        /// </summary>
        public short LitSingePhaseAngleSet(short value_)
        {
            //===================================================================
            //  Function:  LIT Single Phase Angle Set
            // 
            //    Parameters:
            //     value_         ByVal short, 0 to -360 degrees, matching a whole bin in the cycle.
            //
            //    Return
            //      short     Error
            //===================================================================

            short check = 0;

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if value in range
                if ((value_ < -360)  || (value_ > 0)){
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //- check if value in range

                //check if value 
                check            = (short)(value_ * (pLitUi.g_NumBinsInCycle / 360d));
                check            = (short)(check / (pLitUi.g_NumBinsInCycle / 360d));
                if (value_ != check) {
                    return IXROMEX_ERROR_INVALID_PARAMETER;
                }
                //- check if value 
                

                //check if already set to valuer
                if (value_ == pLitUi.g_SinglePhaseAngle) {
                    return IXROMEX_ERROR_REDUNDANT;
                }
                //-  if already set to the value return an error
                

                //set the phase angle
                pLitUi.SetIni_SinglePhaseAngle(value_);
                //-  set the phase angle
                

                //test
                if (pLitUi.g_SinglePhaseAngle != value_) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  test
                

                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        /// <summary>
        /// This switches the shared display buffer to the single-phase view before copying. The
        /// order matters for the same reason as in LitAmplitudeImageGet.
        /// </summary>
        public short LitSinglePhaseImageGet(ref UInt16[,] imageArray_)
        {
            //===================================================================
            //  Function:  LIT Single Phase Image Get
            // 
            //    Parameters:
            //     imageArray_       ByRef UInt16[,] temperature with 16-bit thermal resolution and 
            //                       celsius origin at zero.
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check that form is loaded
                if (pLitUi.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  check that form is loaded


                //switch to single phase display
                pLitUi.g_Form.ClickShowSingleButton();
                //- switch to single phase display
                

                //copy the image
                MIL.MbufGet(pLitUi.g_milDispImageU16, imageArray_);
                //-  copy the image
                

                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }


        public short LitTestClear()
        {
            //===================================================================
            //  Function:  LIT Test Clear
            // 
            //    Parameters:
            //      void
            //
            //    Return
            //      short     Error
            //===================================================================

            try {
                
                //check if program is started
                if (!Application.OpenForms.OfType<Form>().Contains(uMain.VUi)) {
                    return IXROMEX_ERROR_PROGRAM_CLOSED;
                }
                //-  check if the Ixromex UI object is still active


                //check if main menu is disabled
                if (!uMain.VUi.ImstMainMenu_Enabled) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if main menu is disabled return an error 


                //check if modal form is open
                if (uUtility.IsModalFormOpenOnUIThread() == true) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  if modal form open return an error


                //check that form is loaded
                if (pLitUi.g_FLoaded == false) {
                    return IXROMEX_ERROR_UNAVAILABLE;
                }
                //-  check that form is loaded


                //clear test data
                pLitUi.g_Form.ClearTestData(false);
                //-  clear test data
                

                //test
                if (pLitUi.g_AnyDataInMemory == true) {                
                    return IXROMEX_ERROR_ATTEMPT_FAILED;
                }
                //-  test


                //return
                return IXROMEX_ERROR_NONE;
            
            } catch (Exception exc) {
                pException.ProcessException(exc);                
                return IXROMEX_ERROR_INTERNAL;
            }
        }
    }
}
