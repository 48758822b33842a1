/*
 * Runs the linear stage control window for two controllers, numbered 0 and 1, and handles the
 * serial link to each one. Form events restore the window position, route keyboard keys to stop,
 * jog or speed actions, and close the child forms and ports when the window closes. Each port
 * action first calls delayBetweenCom, which waits until the configured gap has passed since the
 * time stamped in p_VxmComCounts, and then stamps a new time, so commands to a controller stay
 * spaced apart. Query routines clear both buffers, write an ASCII command that ends in a comma,
 * wait for a reply of fixed length and log the traffic to pStageTrouble. The wait loops pump
 * Windows messages with Application.DoEvents, so other handlers can run while they wait.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;

using Ixromex.npException;
using Ixromex.npStageUi;
using Ixromex.npStageSetup;
using Ixromex.npStageAdv;
using Ixromex.npStageTrouble;
using Ixromex.npUserPref;
using Ixromex.npMessages;
using Ixromex.nuUtility;

namespace Ixromex.nvStageUi
{
    internal partial class vStageUi : Form
    {
        // VXM status determined by command values and com port events
        private long[] p_VxmComCounts = new long[2];
        
        /// <summary>
        /// Jog state flags, two entries each, for index 0 and 1.
        /// </summary>
        private bool[] p_JogStartInProgress = new bool[2];
        private bool[] p_Jogging = new bool[2];
        private bool[] p_JogStopLatch = new bool[2];

        /// <summary>
        /// Set while a stage function runs on a controller. waitForStageFunction and
        /// waitForReadyPromptStageFunction poll it, and the ready-prompt wait forces it false when
        /// its timeout expires.
        /// </summary>
        private bool[] p_StageFunctionInProgress = new bool[2];

        /// <summary>
        /// One ready-prompt timer per controller. The constructor creates them with their own tick
        /// handlers but does not enable them, and the closing handler disables both.
        /// </summary>
        private Timer[] p_tmrCheckForReadyPrompt = new Timer[2];
        /// <summary>
        /// Polled together with p_StageFunctionInProgress by waitForReadyPromptStageFunction. That
        /// wait only stops early when both flags are false, and it forces both false on timeout.
        /// </summary>
        private bool[] p_WaitingForReadyPrompt = new bool[2];
        private e_ReadPos[] p_ReadStagePos = new e_ReadPos[2];
        private s_MoveOrder[,] p_MoveSeqOrder = new s_MoveOrder[2, 2];

        /// <summary>
        /// Builds the two ready-prompt timers and hooks the extra control events. Any exception
        /// goes to pException.ProcessException instead of leaving the constructor.
        /// </summary>
        public vStageUi() {
            try {
                InitializeComponent();

                // Set title
                this.Text = "Linear Stage Control";

                // Put icon in task bar?
                this.ShowInTaskbar = false;

                // create timers
                p_tmrCheckForReadyPrompt[0] = new Timer();
				// Each controller has its own tick handler, so a tick is already tied to its
				// controller. Both timers share the same interval constant.
				p_tmrCheckForReadyPrompt[0].Tick += new EventHandler(p_tmrCheckForReadyPromptCont0_Tick);
                p_tmrCheckForReadyPrompt[0].Interval = VXM_CHECK_FOR_READY_PROMPT_INTERVAL_MS;

                p_tmrCheckForReadyPrompt[1] = new Timer();
				p_tmrCheckForReadyPrompt[1].Tick += new EventHandler(p_tmrCheckForReadyPromptCont1_Tick);
                p_tmrCheckForReadyPrompt[1].Interval = VXM_CHECK_FOR_READY_PROMPT_INTERVAL_MS;

                // hook each increment box mouse wheel event.
                this.nudIncCont0Stage0.MouseWheel 
                    += new System.Windows.Forms.MouseEventHandler(this.nudIncCont0Stage0_MouseWheel);
                this.nudIncCont0Stage1.MouseWheel 
                    += new System.Windows.Forms.MouseEventHandler(this.nudIncCont0Stage1_MouseWheel);
                this.nudIncCont1Stage0.MouseWheel
                    += new System.Windows.Forms.MouseEventHandler(this.nudIncCont1Stage0_MouseWheel);
                this.nudIncCont1Stage1.MouseWheel
                    += new System.Windows.Forms.MouseEventHandler(this.nudIncCont1Stage1_MouseWheel);

                // hook grpLoc mouse leave event.
                grpLoc.MouseLeave += new EventHandler(grpLoc_MouseLeave);

            } catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Runs the start-up steps in a fixed order. The window is placed first, then the loaded
        /// flag is raised and the main window's stage button is checked. Variables are reset before
        /// pStageUi.SetIni_vStageUi applies stored settings, and the connection and mode displays
        /// are drawn for both controllers after that.
        /// </summary>
        private void vStageUi_Load(object sender, EventArgs e) {
            try {
                // setKeyPreview allows form to receive key-down even if focus is on a control
                this.KeyPreview = true;

                // Cleared here and set in vStageUi_Shown, so p_FormShown is false from Load until
                // the form has actually been displayed.
                p_FormShown = false;

                setFormSizeAndLocation();

                pStageUi.g_FLoaded = true;
                uMain.VUi.IbtnStage_Checked = true;

                // populate controls
                populateControls();

                // initialize non-control variables
                initVariables();

                // initialize controls
                initControls();

                // initialize form from ini storage
                pStageUi.SetIni_vStageUi();

                // display connection and control mode visibility
                displayConnectionStatus(0);
                displayConnectionStatus(1);
                displayControlMode(0);
                displayControlMode(1);

                // pre-load stage setup form
                pStageSetup.SetIni_vStageSetup();

                // pre-load advanced stage form
                pStageAdv.SetIni_vStageAdv();
            } catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Restores the saved top-left corner only when the user preference is on and the corner
        /// keeps this form inside the main window's size. For example, with a main window 800 high
        /// and this form 600 high, a saved top of 0 to 200 is accepted and 250 is not. In every
        /// other case the form is placed at the right edge of the main window's slider panel.
        /// </summary>
        private void setFormSizeAndLocation() {
            Point wPointA = new Point();
            Point wPointB = new Point();

            try {
                // set form location based on form settings
                if (pUserPref.g_RemWindowLocAndSize
                        && pStageUi.g_WindowTop >= 0 && pStageUi.g_WindowLeft >= 0
                        && pStageUi.g_WindowTop <= (uMain.VUi.Height - Height)
                        && pStageUi.g_WindowLeft <= (uMain.VUi.Width - Width)) {
                    this.Top = pStageUi.g_WindowTop;
                    this.Left = pStageUi.g_WindowLeft;
                } else {
                    // The slider panel's right edge and top are in the main window's client
                    // coordinates, so PointToScreen converts them before they are assigned to
                    // Location.
                    wPointA = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width
                            , uMain.VUi.IpanSlider_Top);
                    wPointB = uMain.VUi.PointToScreen(wPointA);
                    this.Location = wPointB;
                }

            } catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Marks the form as shown for code that checks p_FormShown.
        /// </summary>
        private void vStageUi_Shown(object sender, EventArgs e) {
            p_FormShown = true;

        } 

        /// <summary>
        /// Closes the advanced and setup child forms, saves the window corner, closes any open port
        /// and stops both ready-prompt timers.
        /// </summary>
        private void vStageUi_FormClosing(object sender, FormClosingEventArgs e) {
            int wI = 0;

            try {
                // close form closed by user. Closes linear stage control along with its child forms
                if (pStageAdv.g_FLoaded) {
                    pStageAdv.g_Form.Close();
                }
                if (pStageSetup.g_FLoaded) {
                    pStageSetup.g_Form.Close();
                }

                // Top and Left are saved here so setFormSizeAndLocation can restore them on the
                // next load, subject to its bounds check.
                pStageUi.g_WindowTop = this.Top;
                pStageUi.g_WindowLeft = this.Left;

                // check if com ports need closing
                if (pStageUi.g_ComPort[0].IsOpen) {
                    // IsOpen is checked first because com_ClosePort shows an information message
                    // when the port is already closed.
                    com_ClosePort(0);
                }
                if (pStageUi.g_ComPort[1].IsOpen) {
                    com_ClosePort(1);
                }

                // stop each timer
                for (wI = 0; wI < 2; wI++) {
                    // Disabling the timers stops further ready-prompt ticks once the ports are
                    // closed.
                    p_tmrCheckForReadyPrompt[wI].Enabled = false;
                }

            } catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Clears the loaded flag and unchecks the main window's stage button. It then closes any
        /// child form still loaded, including the troubleshooting form, which the closing handler
        /// does not touch.
        /// </summary>
        private void vStageUi_FormClosed(object sender, FormClosedEventArgs e) {
            pStageUi.g_FLoaded = false;
            uMain.VUi.IbtnStage_Checked = false;

            if (pStageSetup.g_FLoaded) {
                pStageSetup.g_Form.Close();
            }
            if (pStageAdv.g_FLoaded) {
                pStageAdv.g_Form.Close();
            }
            if (pStageTrouble.g_FLoaded) {
                pStageTrouble.g_Form.Close();
            }
        }

        /// <summary>
        /// Maps a pressed key to an action by comparing e.KeyCode with g_KeyValues at the index
        /// stored for each configured key. The first match wins, checked in this order: stop, the
        /// jog keys of each enabled stage, then speed down and speed up. Keys with no match are
        /// passed to uUtility.KeyIsDown, as are all keys when keyboard control is off or a name or
        /// increment box has focus.
        /// </summary>
        private void vStageUi_KeyDown(object sender, KeyEventArgs e) {
            int wI, wJ;

            try {
                // check if earlier keydown still being processed
                if (p_KeyDownInProgress) {
                    // Drops a key event that arrives while an earlier one is still being handled,
                    // for example one delivered by a nested message pump. The flag is cleared in
                    // the finally block on every exit path.
                    return;
                }
                p_KeyDownInProgress = true;

                // if disabled
                if (!pStageAdv.g_KeyboardControl) {
                    uUtility.KeyIsDown(e);
                    return;
                }

                // if focus is in a text or numeric box
                if (txtLocName0.ContainsFocus || txtLocName1.ContainsFocus 
                        || txtLocName2.ContainsFocus || txtLocName3.ContainsFocus
                        || txtLocName4.ContainsFocus || txtLocName5.ContainsFocus
                        || txtLocName6.ContainsFocus || txtLocName7.ContainsFocus
                        || txtLocName8.ContainsFocus || txtLocName9.ContainsFocus
                        || txtLocName10.ContainsFocus || txtLocName11.ContainsFocus
                        || txtLocName12.ContainsFocus || txtLocName13.ContainsFocus 
                        || txtLocName14.ContainsFocus || txtLocName15.ContainsFocus
                        || this.nudIncCont0Stage0.ContainsFocus|| this.nudIncCont0Stage1.ContainsFocus 
                        || this.nudIncCont1Stage0.ContainsFocus || this.nudIncCont1Stage1.ContainsFocus) {
                    // Typing in a location name or increment box must not jog the stages, so the
                    // key is only passed on.
                    uUtility.KeyIsDown(e);
                    return;
                }

                // if stop key, then process stop key
                if (pStageUi.g_KeyValues[pStageAdv.g_StopKey] == (int)e.KeyCode) {
                    // The stop key is tested before the jog keys, so if one key is assigned to
                    // both, stop wins.
                    this.btnStop_Click(null, null);
                    return;
                }

                // if positive or negative stage key
                for (wI = 0; wI < 2; wI++) {
                    // Scans controller wI, then stage wJ, in the order 0,0 then 0,1 then 1,0 then
                    // 1,1. A disabled stage ignores its keys, and the first enabled match starts
                    // the jog and ends the handling.
                    for (wJ = 0; wJ < 2; wJ++) {
                        if (pStageSetup.g_EnableLinearStage[wI, wJ]) {
                            if (pStageUi.g_KeyValues[pStageAdv.g_PosKey[wI, wJ]] == (int)e.KeyCode) {
                                // start jogging the stage in positive direction
                                jogStart(wI, wJ, true);
                                return;
                            }
                            if (pStageUi.g_KeyValues[pStageAdv.g_NegKey[wI, wJ]] == (int)e.KeyCode) {
                                // start jogging the stage in negative direction
                                jogStart(wI, wJ, false);
                                return;
                            }
                        }
                    }
                }

                // if decrement speed key
                if (pStageUi.g_KeyValues[pStageAdv.g_DecSpeedKey] == (int)e.KeyCode) {
                    // Speed steps down one level per press, from high to med to low. At low the
                    // key does nothing.
                    if (pStageUi.g_OnlineSpeed == pStageUi.E_OnlineSpeed.high) {
                        pStageUi.SetIni_OnlineSpeed(pStageUi.E_OnlineSpeed.med);

                    } else if (pStageUi.g_OnlineSpeed == pStageUi.E_OnlineSpeed.med) {
                        pStageUi.SetIni_OnlineSpeed(pStageUi.E_OnlineSpeed.low);
                    }

                    return;
                }

                // if increment speed key
                if (pStageUi.g_KeyValues[pStageAdv.g_IncSpeedKey] == (int)e.KeyCode) {
                    // Speed steps up one level per press, from low to med to high. At high the key
                    // does nothing.
                    if (pStageUi.g_OnlineSpeed == pStageUi.E_OnlineSpeed.low) {
                        pStageUi.SetIni_OnlineSpeed(pStageUi.E_OnlineSpeed.med);

                    } else if (pStageUi.g_OnlineSpeed == pStageUi.E_OnlineSpeed.med) {
                        pStageUi.SetIni_OnlineSpeed(pStageUi.E_OnlineSpeed.high);
                    }

                    return;
                }


                // Keys with no stage or speed action are passed to uUtility.KeyIsDown.
                uUtility.KeyIsDown(e);

            } catch (Exception ex) {
                pException.ProcessException(ex, true);

            } finally {
                p_KeyDownInProgress = false;
            }
        }

        /// <summary>
        /// Ends a jog when a positive or negative stage key is released. It uses the same key
        /// lookup and focus checks as the key-down handler but has no re-entry flag. Any other key
        /// is ignored.
        /// </summary>
        private void vStageUi_KeyUp(object sender, KeyEventArgs e) {
            int wI, wJ;

            try {
                // if disabled
                if (!pStageAdv.g_KeyboardControl) {
                    return;
                }

                // if focus is in a text or numeric box
                if (txtLocName0.ContainsFocus || txtLocName1.ContainsFocus 
                        || txtLocName2.ContainsFocus || txtLocName3.ContainsFocus 
                        || txtLocName4.ContainsFocus || txtLocName5.ContainsFocus 
                        || txtLocName6.ContainsFocus || txtLocName7.ContainsFocus 
                        || txtLocName8.ContainsFocus || txtLocName9.ContainsFocus 
                        || txtLocName10.ContainsFocus || txtLocName11.ContainsFocus 
                        || txtLocName12.ContainsFocus || txtLocName13.ContainsFocus 
                        || txtLocName14.ContainsFocus|| txtLocName15.ContainsFocus 
                        || this.nudIncCont0Stage0.ContainsFocus || this.nudIncCont0Stage1.ContainsFocus
                        || this.nudIncCont1Stage0.ContainsFocus || this.nudIncCont1Stage1.ContainsFocus) {
                    return;
                }

                // linear stages +/- keys
                for (wI = 0; wI < 2; wI++) {
                    for (wJ = 0; wJ < 2; wJ++) {
                        if (pStageSetup.g_EnableLinearStage[wI, wJ]) {
                            // For a released jog key, increment runs before jogStop, using the
                            // direction of the key that was released.
                            if (pStageUi.g_KeyValues[pStageAdv.g_PosKey[wI, wJ]] == (int)e.KeyCode) {
                                // advance report position after key is released
                                increment(wI, wJ, true);
                                // stop moving
                                jogStop(wI, wJ);
                                return;
                            }
                            if (pStageUi.g_KeyValues[pStageAdv.g_NegKey[wI, wJ]] == (int)e.KeyCode) {
                                // advance report position after key is released
                                increment(wI, wJ, false);
                                // stop moving
                                jogStop(wI, wJ);
                                return;
                            }
                        }
                    }
                }

            } catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Passes every key press to uUtility.KeyIsPress without filtering.
        /// </summary>
        private void vStageUi_KeyPress(object sender, KeyPressEventArgs e) {
            uUtility.KeyIsPress(e);
        }

        #region routines

        private void populateControls() {
            // none
        }

        /// <summary>
        /// Resets both controllers to jog_moving and rebuilds g_KeyValues. Any exception is caught
        /// and no message is shown.
        /// </summary>
        private void initVariables() {
            int wI = 0;
            // prepare for form initialization by reinitializing the class variables.

            try {
                // init to moving state to disable controls
                pStageUi.g_VxmStatus[0] = pStageUi.E_VxmStatus.jog_moving;
                pStageUi.g_VxmStatus[1] = pStageUi.E_VxmStatus.jog_moving;

                // Get the Keys enumeration.
                pStageUi.g_KeyValues = new int[Enum.GetNames(typeof(Keys)).Length];
                // transfer enum values to array.
                foreach (int x in Enum.GetValues(typeof(Keys))) {
                    // g_KeyValues[i] holds the numeric value of the i-th Keys member in the order
                    // Enum.GetValues returns them. A stored key index such as g_StopKey therefore
                    // becomes a Keys code with one array lookup. The length comes from
                    // Enum.GetNames, which yields one entry per member, as GetValues does.
                    pStageUi.g_KeyValues[wI] = x;
                    wI++;
                }

            } catch (Exception) {
            }
        }

        /// <summary>
        /// Enlarges the stop button font and stacks its letters vertically, with line breaks
        /// placing blank lines between the letters.
        /// </summary>
        private void initControls() {
            btnStop.Font  = new Font("Microsoft Sans Serif", 16);
            btnStop.Text = "S\n\n\nT\n\n\nO\n\n\nP";
        }

        #endregion

        #region com port routines

        /// <summary>
        /// Applies the port name, the baud rate and 8-N-1 framing with no handshake to the
        /// controller's port object. It does not open the port. It waits for the command gap first,
        /// stamps the time at the end, and returns false only when a setting throws.
        /// </summary>
        private bool com_SetupPort(int cont_) {
            bool wRetVal;

            try {
                delayBetweenCom(cont_);

                pStageUi.g_ComPort[cont_].PortName = pStageSetup.g_ComPortName[cont_];
                // delay_ is false because this routine has already waited above and stamps the
                // time itself below. The return value is not used here, and
                // com_SetComputerBaudRate reports its own error.
                com_SetComputerBaudRate(cont_, false);
                pStageUi.g_ComPort[cont_].DataBits = 8;
                pStageUi.g_ComPort[cont_].StopBits = System.IO.Ports.StopBits.One;
                pStageUi.g_ComPort[cont_].Parity = System.IO.Ports.Parity.None;
                pStageUi.g_ComPort[cont_].Handshake = System.IO.Ports.Handshake.None;
                pStageUi.g_ComPort[cont_].RtsEnable = false;
                // With ASCII encoding, Write(string) sends one byte per character of commands such
                // as getDM, and any character outside ASCII is sent as '?'.
                pStageUi.g_ComPort[cont_].Encoding = System.Text.Encoding.ASCII;
                // seem to have no affect
                pStageUi.g_ComPort[cont_].WriteBufferSize = 2048;
                pStageUi.g_ComPort[cont_].ReadBufferSize = 4096;
                // A write or read that cannot finish within 2000 ms throws a TimeoutException,
                // which the vxm_ routines catch and report.
                pStageUi.g_ComPort[cont_].WriteTimeout = 2000;
                pStageUi.g_ComPort[cont_].ReadTimeout = 2000;

                // Stamps the setup time, so the next port action waits g_ComDelay milliseconds
                // from here.
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);

                wRetVal = true;

            } catch (Exception) {
                uUtility.ShowErrorMessage(
                        "An error occurred while opening the linear stage controller " 
                        + (cont_ + 1).ToString() + " com port " + pStageSetup.g_ComPortName[cont_] + "."
                        , "", "Open Com Port", true);

                wRetVal = false;
            }

            return wRetVal;
        }

        /// <summary>
        /// Turns the stored E_Baud choice into bits per second and assigns it to the port. On an
        /// open port the new rate applies immediately.
        /// </summary>
        private bool com_SetComputerBaudRate(int cont_, bool delay_ = true) {
            int wBaud = 0;

            bool wRetVal;

            try {
                // set BaudRate
                switch (pStageSetup.g_BaudComp[cont_]) {
                    // Only three choices are mapped. Any other value leaves wBaud at 0, which
                    // SerialPort.BaudRate rejects with an exception, so the catch shows the error
                    // and returns false.
                    case pStageSetup.E_Baud._9600:
                        wBaud = 9600;
                        break;
                    case pStageSetup.E_Baud._19200:
                        wBaud = 19200;
                        break;
                    case pStageSetup.E_Baud._38400:
                        wBaud = 38400;
                        break;
                }

                // With delay_ true, the routine spaces itself from the previous port action and
                // stamps the time afterwards. Callers that handle the spacing themselves pass
                // false.
                if (delay_) {
                    delayBetweenCom(cont_);
                }

                pStageUi.g_ComPort[cont_].BaudRate = wBaud;

                if (delay_) {
                    QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                }

                wRetVal = true;

            } catch (Exception) {
                uUtility.ShowErrorMessage(
                        "An error occurred while setting the linear stage controller " 
                        + (cont_ + 1).ToString() + " baud rate.", "", "Set Baud Rate", true);

                wRetVal = false;
            }

            return wRetVal;
        }

        /// <summary>
        /// Opens the port after the command gap and stamps the time of the open. It returns true if
        /// the port was already open (after an information message) or if it opened now. It returns
        /// false if the port stays closed or Open throws, for example when the port name does not
        /// exist or another program holds the port.
        /// </summary>
        private bool com_OpenPort(int cont_) {
            bool wRetVal = false;

            try {
                if (pStageUi.g_ComPort[cont_].IsOpen) {
                    uUtility.ShowInfoMessage(
                        "The linear stage controller " + (cont_ + 1).ToString() + " com port " 
                        + pStageSetup.g_ComPortName[cont_] + " is already open."
                        , "Open Com Port " + (cont_ + 1).ToString());
                    return true;
                }

                delayBetweenCom(cont_);
                pStageUi.g_ComPort[cont_].Open();
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);

                // IsOpen is checked again after Open, so a port that failed to open without
                // throwing is still reported and returns false.
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    uUtility.ShowExclamMessage(
                            "The linear stage controller " + (cont_ + 1).ToString()
                            + " com port " + pStageSetup.g_ComPortName[cont_] + " could not be opened."
                            , "", "Open Com Port " + (cont_ + 1).ToString(), true);
                    return false;
                }

                wRetVal = true;

            } catch (Exception) {
                uUtility.ShowErrorMessage(
                    "An error occurred while opening the linear stage controller " + (cont_ + 1).ToString() 
                    + " com port " + pStageSetup.g_ComPortName[cont_] + "."
                    , "", "Open Com Port " + (cont_ + 1).ToString(), true);

                wRetVal = false;
            }

            return wRetVal;
        }

        /// <summary>
        /// Public so other code can close a controller's port. It waits for the command gap, closes
        /// the port and stamps the time. A port that is already closed only produces an information
        /// message.
        /// </summary>
        public void com_ClosePort(int cont_) {
            try {
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    uUtility.ShowInfoMessage(
                        "The linear stage controller " + (cont_ + 1).ToString() + " com port " 
                        + pStageSetup.g_ComPortName[cont_] + " is already closed."
                        , "Close Com Port");
                    return;
                }

                delayBetweenCom(cont_);
                pStageUi.g_ComPort[cont_].Close();
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);

            } catch (Exception) {
                uUtility.ShowErrorMessage(
                    "An error occurred while closing the linear stage controller " + (cont_ + 1).ToString() 
                    + " com port " + pStageSetup.g_ComPortName[cont_] + "."
                    , "", "Close Com Port", true);
            }
        }

        /// <summary>
        /// Discards unread received bytes so the next reply is not mixed with older data. It
        /// returns false without a message when the port is closed, because discarding on a closed
        /// port would throw.
        /// </summary>
        private bool com_ClearPortInBuffer(int cont_) {
            bool wRetVal;

            try {
                if (pStageUi.g_ComPort[cont_].IsOpen) {
                    pStageUi.g_ComPort[cont_].DiscardInBuffer();
                } else {
                    return false;
                }

                wRetVal = true;

            } catch (Exception) {
                uUtility.ShowErrorMessage("An error occurred while clearing the linear stage controller "
                        + (cont_ + 1).ToString() + " com port " + pStageSetup.g_ComPortName[cont_] 
                        + " in buffer."
                        , "", "Clear Com Port In Buffer", true);
                wRetVal = false;
            }

            return wRetVal;
        }

        /// <summary>
        /// Discards bytes still waiting to be sent. It follows the same closed-port rule and return
        /// values as com_ClearPortInBuffer.
        /// </summary>
        private bool com_ClearPortOutBuffer(int cont_) {
            bool wRetVal;

            try {
                if (pStageUi.g_ComPort[cont_].IsOpen) {
                    pStageUi.g_ComPort[cont_].DiscardOutBuffer();
                } else {
                    return false;
                }

                wRetVal = true;

            } catch (Exception) {
                uUtility.ShowErrorMessage(
                    "An error occurred while clearing the linear stage controller " + (cont_ + 1).ToString() 
                    + " com port " + pStageSetup.g_ComPortName[cont_] + " out buffer."
                    , "", "Clear Com Port Out Buffer", true);
                wRetVal = false;
            }

            return wRetVal;
        }

        /// <summary>
        /// Polls BytesToRead until at least numBytes_ bytes are waiting, the port closes or 2000 ms
        /// pass, pumping messages on each pass. It returns nothing, so callers must check IsOpen
        /// again and compare the bytes actually read with the count they expected.
        /// </summary>
        private void com_WaitForReadBufferFilled(int cont_, int numBytes_) {
            Int64 wFreq, wCount1, wCount2;
            double wElapsedMs = 0;

            try {
                QueryPerformanceFrequency(out wFreq);
                QueryPerformanceCounter(out wCount1);

                while (pStageUi.g_ComPort[cont_].IsOpen 
                        && pStageUi.g_ComPort[cont_].BytesToRead < numBytes_ && wElapsedMs < 2000) {
                    // return when bytes are available
                    // or the port closes, or watchdog timer expires.
                    Application.DoEvents();
                    QueryPerformanceCounter(out wCount2);
                    // Counter ticks are converted to milliseconds. With a frequency of 10,000,000
                    // ticks per second, a difference of 5,000,000 ticks gives 1000 * 5,000,000 /
                    // 10,000,000 = 500 ms.
                    wElapsedMs = (1000 * (wCount2 - wCount1)) / (double)wFreq;
                }
            } catch (Exception e) {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Busy-waits, pumping messages, until g_ComDelay milliseconds have passed since the time
        /// stamped in p_VxmComCounts for this controller. For example, with g_ComDelay at 50 and
        /// the last stamp 30 ms ago, it loops for about 20 ms. If 50 ms or more have already
        /// passed, it makes one pass and returns. Every port routine stamps the time after its
        /// action, and this wait measures from that stamp.
        /// </summary>
        private void delayBetweenCom(int cont_) {
            Int64 wFreq, wCount;
            double wElapsed;

            try {
                QueryPerformanceFrequency(out wFreq);
                do {
                    QueryPerformanceCounter(out wCount);
                    wElapsed = ((1000 * (wCount - p_VxmComCounts[cont_])) / ((double)wFreq));
                    Application.DoEvents();
                } while (wElapsed < pStageSetup.g_ComDelay);

            } catch (Exception) {
            }
        }

        // this sub is used to wait for stage function completion when the stage function
        // doesn't need to be fast. 
        private void waitForStageFunction(int cont_, double timeOutMs_) {
            Int64 wFreq, wCount1, wCount2;
            double wElapsedMs = 0;

            QueryPerformanceFrequency(out wFreq);

            try {
                // Loops until p_StageFunctionInProgress for the controller is false or timeOutMs_
                // passes. Unlike waitForReadyPromptStageFunction, it leaves the flag unchanged on
                // timeout, and since it returns nothing the caller cannot tell which way it ended.
                QueryPerformanceCounter(out wCount1);
                do {
                    QueryPerformanceCounter(out wCount2);
                    wElapsedMs = (1000 * (wCount2 - wCount1)) / ((double)wFreq);
                    // return when the stage function completes
                    // or the timeout expires.
                    Application.DoEvents();
                } while (p_StageFunctionInProgress[cont_] && wElapsedMs < timeOutMs_);
            } catch (Exception) {
            }
        }

        // this sub is used to wait for a ready prompt during a stage function when 
        // the stage function needs to be fast.
        private void waitForReadyPromptStageFunction(int cont_, double timeOutMs_) {
            Int64 wFreq, wCount1, wCount2;
            double wElapsedMs = 0;

            QueryPerformanceFrequency(out wFreq);

            try {
                // The loop ends early only when both the ready-prompt flag and the stage-function
                // flag are false after the message pump has run.
                QueryPerformanceCounter(out wCount1);
                do {
                    QueryPerformanceCounter(out wCount2);
                    wElapsedMs = (1000 * (wCount2 - wCount1)) / ((double)wFreq);
                    // if return is required, stage function no longer executing.
                    Application.DoEvents();
                    if (!p_WaitingForReadyPrompt[cont_] && !p_StageFunctionInProgress[cont_]) {
                        break;
                    }
                } while (wElapsedMs < timeOutMs_);

                // Timeout is judged from the elapsed time measured on the last pass. On timeout
                // both flags are forced false, so later code does not see a function as still
                // running. If the flags cleared on a pass that was already past the timeout, this
                // only resets values that are already false.
                if (wElapsedMs >= timeOutMs_) {
                    // if timeout, ready prompt not received
                    p_WaitingForReadyPrompt[cont_] = false;
                    p_StageFunctionInProgress[cont_] = false;
                }
            } catch (Exception) {
            }
        }

        #endregion

        #region VXM setup routines

        /// <summary>
        /// Asks the controller for its firmware version with getD0, and returns the 4 reply bytes
        /// as an ASCII string in version_. It returns false if the port is closed at any check, a
        /// buffer clear fails, fewer than 4 bytes are read or an exception occurs.
        /// </summary>
        private bool vxm_ReadFirmwareVersion(int cont_, ref string version_) {
            string wSend;
            int wBytes;
            byte[] wReceive = null;
            bool wRetVal = false;

            try {
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                // read VXM firmware version setting
                wSend = "getD0,";
                // The port is checked again after the wait, because Application.DoEvents inside
                // delayBetweenCom can run handlers such as the closing handler, which closes the
                // ports.
                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                if (!com_ClearPortOutBuffer(cont_)) {
                    return false;
                }
                // Both buffers are cleared before the write, so the bytes read below can only be
                // the reply to this command.
                if (!com_ClearPortInBuffer(cont_)) {
                    return false;
                }
                pStageUi.g_ComPort[cont_].Write(wSend);
                // don't use port write event to note last write
                // because it will read out of tune time with respond to set command.
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                // Each command and reply is logged to pStageTrouble, and the write counter goes up
                // once per command.
                pStageTrouble.AddSend(wSend);
                pStageTrouble.IncWriteCount();

                wBytes = 4;
                wReceive = new byte[wBytes];
                // wait for 4 return bytes
                com_WaitForReadBufferFilled(cont_, wBytes);
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                // read the bytes sent by controller
                int wBytesRead = pStageUi.g_ComPort[cont_].Read(wReceive, 0, wBytes);
                // Stamping after the read makes the next command wait g_ComDelay from the moment
                // the reply was taken, not from when the command was sent.
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                // The whole 4-byte buffer is logged even when fewer bytes were read.
                pStageTrouble.AddReceive(Encoding.ASCII.GetString(wReceive));

                if (wBytesRead == wBytes) {
                    version_ = Encoding.ASCII.GetString(wReceive);
                    wRetVal = true;

                } else {
                    pMessages.AddMessageInvoke(
                            "An incorrect number of bytes was received while reading the controller " 
                            + (cont_ + 1).ToString() + " mode."
                            );
                    wRetVal = false;
                }

            } catch (Exception) {
                uUtility.ShowErrorMessage("An error occurred while reading the controller " 
                    + (cont_ + 1).ToString() + " mode."
                    , "", "Read Controller Mode", true);
                wRetVal = false;
            }

            return wRetVal;
        }

        /// <summary>
        /// Sends setB followed by baudStr_ and a comma. No reply is read, so true only means the
        /// write went out without an exception.
        /// </summary>
        private bool vxm_WriteBaudRate(int cont_, string baudStr_) {
            string wSend;
            bool wRetVal = false;

            try {
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                wSend = "setB" + baudStr_ + ",";
                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                // don't bother to clear Rx buffer here

                if (!com_ClearPortOutBuffer(cont_)) {
                    return false;
                }
                pStageUi.g_ComPort[cont_].Write(wSend);
                // don't use port write event to note last write
                // because it will read out of tune time with respond to set command.
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(wSend);
                pStageTrouble.IncWriteCount();

                wRetVal = true;

            } catch (Exception) {
                uUtility.ShowErrorMessage(
                    "An error occurred while writing the linear stage controller " 
                    + (cont_ + 1).ToString() + " baud rate."
                    ,"", "Write Baud Rate", true);
                wRetVal = false;
            }

            return wRetVal;
        }

        /// <summary>
        /// Reads one stage's motor size. For stage_ 0 the command is getM1M, and the single reply
        /// byte is parsed as ASCII text, so a reply of '3' gives motorSize_ 3.
        /// </summary>
        private bool vxm_ReadMotorSize(int cont_, int stage_, ref int motorSize_) {
            string wSend;
            int wBytes;
            byte[] wReceive = null;
            bool wRetVal = false;

            try {
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                // read VXM motor size setting
                wSend = "getM" + (stage_ + 1).ToString() + "M,";
                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                if (!com_ClearPortOutBuffer(cont_)) {
                    return false;
                }
                if (!com_ClearPortInBuffer(cont_)) {
                    return false;
                }
                pStageUi.g_ComPort[cont_].Write(wSend);
                // don't use port write event to note last write
                // because it will read out of tune time with respond to set command.
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(wSend);
                pStageTrouble.IncWriteCount();

                wBytes = 1;
                wReceive = new byte[wBytes];
                // wait for 1 return byte
                com_WaitForReadBufferFilled(cont_, wBytes);
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                // read the bytes sent by controller
                int wBytesRead = pStageUi.g_ComPort[cont_].Read(wReceive, 0, wBytes);
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddReceive(Encoding.ASCII.GetString(wReceive));

                if (wBytesRead == wBytes) {
                    // int.TryParse on a one-character string accepts only '0' to '9'. On failure
                    // TryParse sets motorSize_ to 0 and the routine returns false.
                    if (int.TryParse(Encoding.ASCII.GetString(wReceive), out motorSize_)) {
                        wRetVal = true;
                    } else {
                        pMessages.AddMessageInvoke(
                                "An incorrect value was returned while reading the controller " 
                                + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " motor size."
                                );
                        wRetVal = false;
                    }

                } else {
                    pMessages.AddMessageInvoke(
                            "An incorrect number of bytes was received while reading the controller " 
                            + (cont_ + 1).ToString() + " linear stage " + (stage_ + 1).ToString() + " motor size."
                            );
                    wRetVal = false;
                }

            } catch (Exception) {
                uUtility.ShowErrorMessage(
                    "An error occurred while reading the controller " + (cont_ + 1).ToString() 
                    + " linear stage " + (stage_ + 1).ToString() + " motor size."
                    , "", "Read Motor Size", true);
                wRetVal = false;
            }

            return wRetVal;
        }

        /// <summary>
        /// Builds the set command from the 1-based stage number and the size: stage_ 1 with
        /// motorSize_ 3 gives setM2M3, and so on. Like vxm_WriteBaudRate, it reads no reply.
        /// </summary>
        private bool vxm_WriteMotorSize(int cont_, int stage_, int motorSize_) {
            string wSend;
            bool wRetVal = false;

            try {
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                wSend = "setM" + (stage_ + 1).ToString() + "M" + motorSize_.ToString() + ",";
                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                // don't bother to clear Rx buffer here

                if (!com_ClearPortOutBuffer(cont_)) {
                    return false;
                }
                pStageUi.g_ComPort[cont_].Write(wSend);
                // don't use port write event to note last write
                // because it will read out of tune time with respond to set command.
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(wSend);
                pStageTrouble.IncWriteCount();

                wRetVal = true;

            } catch (Exception) {
                uUtility.ShowErrorMessage(
                    "An error occurred while writing the controller " + (cont_ + 1).ToString() 
                    + " linear stage " + (stage_ + 1).ToString() + " motor size."
                    ,"", "Write Motor Size", true);
                wRetVal = false;
            }

            return wRetVal;
        }

        /// <summary>
        /// Reads the controller mode with getDM, and returns the single reply byte in mode_ without
        /// conversion, unlike vxm_ReadMotorSize, which parses its byte as a digit.
        /// </summary>
        private bool vxm_ReadControllerMode(int cont_, ref byte mode_) {
            string wSend;
            int wBytes;
            byte[] wReceive = null;
            bool wRetVal = false;

            try {
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                wSend = "getDM,";
                delayBetweenCom(cont_);
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                if (!com_ClearPortOutBuffer(cont_)) {
                    return false;
                }
                if (!com_ClearPortInBuffer(cont_)) {
                    return false;
                }
                pStageUi.g_ComPort[cont_].Write(wSend);
                // don't use port write event to note last write
                // because it will read out of tune time with respond to set command.
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddSend(wSend);
                pStageTrouble.IncWriteCount();

                wBytes = 1;
                wReceive = new byte[wBytes];
                // wait for 1 return byte
                com_WaitForReadBufferFilled(cont_, wBytes);
                if (!pStageUi.g_ComPort[cont_].IsOpen) {
                    return false;
                }

                // read the bytes sent by controller
                int wBytesRead = pStageUi.g_ComPort[cont_].Read(wReceive, 0, wBytes);
                QueryPerformanceCounter(out p_VxmComCounts[cont_]);
                pStageTrouble.AddReceive(Encoding.ASCII.GetString(wReceive));

                if (wBytesRead == wBytes) {
                    // The raw byte value is stored as it is, so a reply character arrives as its
                    // ASCII code, for example 'A' as 65.
                    mode_ = wReceive[0];
                    wRetVal = true;

                } else {
                    pMessages.AddMessageInvoke(
                            "An incorrect number of bytes was received while reading the controller " 
                            + (cont_ + 1).ToString() + " mode."
                            );
                    wRetVal = false;
                }

            } catch (Exception) {
                uUtility.ShowErrorMessage(
                    "An error occurred while reading the controller " + (cont_ + 1).ToString() + " mode."
                    , "", "Read Controller Mode", true);
                wRetVal = false;
            }

            return wRetVal;
        }
        #endregion
    }
}
