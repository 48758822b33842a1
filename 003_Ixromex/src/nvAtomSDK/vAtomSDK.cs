/*
 * Implements a Windows Forms test panel for camera SDK operations, where each button handler
 * forwards to a matching call on the static pAtomSDK class and the form itself only prepares
 * controls and gathers input. On load it restores or computes its position, sets
 * pAtomSDK.g_FLoaded, fills the combo boxes from pAtomSDK enums, fixes check box states and
 * numeric ranges, and then calls pAtomSDK.SetIni_vAtomSDK. The form shares state with pAtomSDK
 * through that class's static fields: the window position saved on closing, the loaded flag
 * cleared on close, and the camera-mode fields that gate the shutter pulse width setter. The
 * get-all-settings button runs a long chain of reads that stops at the first one reporting false.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using Ixromex;
using Ixromex.npAtomSDK;
using Ixromex.npException;
using Ixromex.npUserPref;
using Ixromex.npMsgBox;
using Ixromex.nuUtility;

namespace Ixromex.nvAtomSDK
{
    partial class vAtomSDK : Form
    {
        bool p_nudValueChangedByCode = false;
        /// <summary>
        /// Each NewValEntered flag records whether the user has picked a new value for the matching
        /// setting since load. initVariables clears all six. Here the shutter flag is the one that
        /// gets set (by the track bar's Scroll handler), and it is checked before the shutter pulse
        /// width setter sends anything.
        /// </summary>
        bool p_SetShutterPulseWidth_NewValEntered;
        bool p_SetVSK_NewValEntered;
        bool p_SetGFID_NewValEntered;
        bool p_SetGSK_NewValEntered;
        bool p_SetIntTime_NewValEntered;
        bool p_SetVRef_NewValEntered;

        private IContainer components;
        private CustomMenuStrip.cusMenuStrip mstAtomSDK;
        private ToolStripMenuItem ExportToolStripMenuItem;
        private ToolStripMenuItem mnuExit;
        private Button btnCConfigCheckCam1;
        private GroupBox groupBox1;
        private Button btnCConfigSetBaudRate_E;
        private Button btnCConfigCloseCam;
        private Button btnCConfigSetShutterPosition_Open;
        private GroupBox groupBox2;
        private Button btnCConfigSetShutterPosition_Close;
        private CheckBox chkComConnected;
        private Label label3;
        private Button btnCConfigGetCurrentBaudRate_E;
        private Button btnCConfigGetShutterPosition;
        private CheckBox chkSetShutterPosition;
        private GroupBox groupBox3;
        private Label lblGetCameraModel;
        private Button btnCConfigGetCameraModel;
        private Label lblGetCommType;
        private GroupBox groupBox5;
        private GroupBox groupBox4;
        private Button btnCConfigGetSerialNumber;
        private Label lblGetSerialNumber;
        private Label lblGetFirmVersion;
        private Button btnCConfigGetRevision;
        private Label lblGetBoardNumber;
        private Button btnCConfigGetBoardNumber;
        private Label lblGetCamManufactureDate;
        private Button btnCConfigGetCamManufactureDate;
        private Label lblGetFirmwareUpdateDate;
        private Button btnCConfigGetFirmwareUpdateDate;
        private GroupBox groupBox6;
        private Label lblGetFPATemp;
        private Button btnCConfigGetFPATemp;
        private Label lblGetSysTemp;
        private Button btnCConfigGetSysTemp;
        private GroupBox groupBox7;
        private Label lblGetVSK;
        private Button btnCConfigGetFPAVSK;
        private Label label2;
        private Label label4;
        private Label lblGetGSK;
        private Button btnCConfigGetFPAGSK;
        private Button btnGetAllTemps;
        private Button btnGetAllFPAControl;
        private Label lblGetGSKI;
        private Button btnCConfigGetFPAGSK_I;
        private Label label5;
        private Label lblGetGFID;
        private Button btnCConfigGetFPAGFID;
        private GroupBox groupBox8;
        private Label lblGetBaudRate;
        private CheckBox chkGetShutterPosition;
        private Button btnCConfigSetFPAGSK;
        private Label label6;
        private NumericUpDown nudSetGSK;
        private GroupBox groupBox9;
        private Label lblGetGainMode;
        private Button btnCConfigGetCurrentGainMode_E;
        private ComboBox cboSetGainMode;
        private Button btnCConfigSetGainMode_E;
        private GroupBox groupBox10;
        private Button btnCConfigGetFPS_E;
        private Label lblGetFPS;
        private GroupBox groupBox11;
        private GroupBox groupBox12;
        private Button btnCConfigGetIntegrationTime;
        private Label lblGetIntTime;
        private GroupBox groupBox13;
        private Button btnCConfigGet1NUCMode_E;
        private Label lblGet1NUCMode;
        private ComboBox cboSet1NUCMode;
        private Button btnCConfigSet1NUCMode_E;
        private Button btnCConfigGetApply1NUCMode;
        private Button btnCConfigApply1NUC_True;
        private Label lblGetApply1NUC;
        private Button btnGetAll1NUC;
        private Label lblGetSensorId;
        private Button btnCConfigGetSensorId;
        private GroupBox groupBox14;
        private CheckBox chkGetBpr;
        private CheckBox chkSetBpr;
        private Button btnCConfigSetBPR_False;
        private Button btnCConfigSetBPR_True;
        private Button CConfigGetBPR;
        private GroupBox groupBox15;
        private CheckBox chkGetGainNUC;
        private CheckBox chkSetGainNUC;
        private Button btnCConfigSetGainNUC_False;
        private Button btnCConfigSetGainNUC_True;
        private Button btnCConfigGetGainNUC;
        private CheckBox chkGetOffsetNUC;
        private Button btnCConfigGetOffsetNUC;
        private Button btnGetAllNUC;
        private GroupBox groupBox16;
        private ComboBox cboSetTableSwitchingMode;
        private Button btnCConfigSetTableSwitchingMode_E;
        private Button btnCConfigGetTableSwitchingMode_E;
        private Label lblGetTableSwitchingMode;
        private GroupBox groupBox17;
        private Button btnCConfigSetDefault;
        private Button btnCConfigResetFactoryDefault;
        private GroupBox groupBox18;
        private Button btnCConfigSetPort;
        private Button btnCConfigShutdownCam;
        private Label label1;
        private Label lblGetDLLVersion;
        private Button btnCConfigGetDLLVersion;
        private GroupBox groupBox19;
        private Button btnCProSetAGCMode_E;
        private Button btnCProGetAGCMode_E;
        private Label lblGetAGCMode;
        private ComboBox cboSetAGCMode;
        private GroupBox groupBox20;
        private ComboBox cboSetVideoOrientation;
        private Label lblGetVideoOrientation;
        private Button btnCVidSetVideoOrientationType_E;
        private Button btnCVidGetVideoOrientationType_E;
        private CheckBox chkApply1NUC;
        private Button btnCConfigApply1NUC_False;
        private GroupBox groupBox22;
        private GroupBox groupBox21;
        private GroupBox groupBox23;
        private ComboBox cboSetTestPattern;
        private Label lblGetTestPattern;
        private Button btnCVidSetTestPattern_E;
        private Button btnCVidGetTestPatternType_E;
        private CheckBox chkGetSmoothen;
        private CheckBox chkSetSmoothen;
        private Button btnCVidSetSmoothenFilterMode_False;
        private Button btnCVidSetSmoothenFilterMode_True;
        private Button btnCVidGetSmoothenFilterMode;
        private GroupBox groupBox24;
        private CheckBox chkGetSharpen;
        private CheckBox chkSetSharpen;
        private Button btnCVidSetSharpenFilter_False;
        private Button btnCVidSetSharpenFilter_True;
        private Button btnCVidGetSharpenFilterMode;
        private Button btnGetAllCameraInfo;
        private Button btnGetAllVideo;
        private Button btnGetAllSettings;
        private Label label7;
        private Label label10;
        private Label label8;
        private Label label9;
        private Label label12;
        private Label label11;
        private Label label13;
        private CheckBox chkSetOffsetNUC;
        private Button btnCConfigSetOffsetNUC_False;
        private Button btnCConfigSetOffsetNUC_True;
        private ComboBox cboSetFPS;
        private Button btnCConfigSetFPS_E;
        private Label label14;
        private GroupBox groupBox25;
        private Label label16;
        private NumericUpDown nudSetGFID;
        private Button btnCConfigSetFPAGFID;
        private Label label15;
        private NumericUpDown nudSetVSK;
        private Button btnCConfigSetFPAVSK;
        private Label label18;
        private Label label17;
        private Label label21;
        private Label label20;
        private Label label19;
        private GroupBox groupBox26;
        private Label label22;
        private Label label23;
        private Label label24;
        private NumericUpDown nudSetVRef;
        private Button btnCConfigSetVRef;
        private Label label26;
        private Label label27;
        private NumericUpDown nudSetIntTime;
        private Button btnCConfigSetIntegrationTime;
        private Label label25;
        private Label label28;
        private Label label29;
        private Label label30;
        private Button btnCConfigSetShutterPulseWidth;
        private Button btnCConfigGetShutterPulseWidth;
        private Label lblGetShutterPulseWidth;
        private Label label32;
        private TrackBar trbSetShutterPulseWidth;
        private Label lblSetShutterPulseWidth;
        private Button btnCConfigGetCamSessionTime;
        private Label label31;
        private Label lblGetCamSessionTime;
        private GroupBox groupBox27;
        private Button btnCConfigEnableUserMode;
        private Label lblCheckCamMode;
        private Button btnCConfigCheckCamMode_E;
        private Button btnCConfigEnableFactoryMode;
        private Label label33;
        private CheckBox chkSetCamMode;
        private Label label35;
        private Label label34;
        private Button btnCConfigUpdateFactoryModePwd;
        private TextBox txtCurrentPassword;
        private TextBox txtNewPassword;
        private Button btnGetAllShutter;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private Button btnCConfigCheckCam;
        private Label label43;
        private ComboBox cboBaudRate;

        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        static extern bool QueryPerformanceCounter(
          out long lpPerformanceCount);

        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        static extern bool QueryPerformanceFrequency(
            out long lpFrequency);

        /// <summary>
        /// Builds the designer controls first, so the title and taskbar setting apply to a fully
        /// created form. ShowInTaskbar false keeps this tool window from getting its own taskbar
        /// button.
        /// </summary>
        public vAtomSDK()
        {
            InitializeComponent();
            this.Text = "Atom SDK";
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Load runs its steps in a fixed order: position, loaded flag, flag reset, combo filling,
        /// control setup, and finally SetIni_vAtomSDK. That way the ini step runs only after every
        /// combo box is filled and every numeric range is set. Any exception goes to
        /// pException.ProcessException instead of escaping the Load event.
        /// </summary>
        private void vAtomSDK_Load(object sender, EventArgs e)
        {
            try
            {
                // KeyPreview lets the form's KeyDown and KeyPress handlers see keys before the
                // focused child control does, so the shared key handling in uUtility works
                // whichever control has focus.
                this.KeyPreview = true;

                setFormSizeAndLocation();
                
                // Marks the form as open in pAtomSDK's shared state. FormClosed sets it back to
                // false, so the flag is true only while this form exists.
                pAtomSDK.g_FLoaded = true;

                initVariables();

                populateControls();
                initControls();

                pAtomSDK.SetIni_vAtomSDK();
            }
            catch (System.Exception ex) { pException.ProcessException(ex, true); }
        }

        /// <summary>
        /// Picks the start position from one of two sources: the saved position, if it passes every
        /// check, or a spot computed next to the main form's slider panel.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            Point newRelLocationAC = new Point();
            Point newLocation = new Point();
            try
            {
                // The saved position is used only when remembering is turned on, both saved
                // coordinates are non-negative, and the whole form fits within the main form's
                // width and height. For example, with a main form 1080 high and this form 600
                // high, a saved top of 500 fails the test because 500 > 480, so the computed
                // position is used instead.
                if (
                    pUserPref.g_RemWindowLocAndSize &&
                    pAtomSDK.g_WindowTop >= 0 && pAtomSDK.g_WindowLeft >= 0 &&
                    pAtomSDK.g_WindowTop <= uMain.VUi.Height - this.Height &&
                    pAtomSDK.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    // These saved values come from vAtomSDK_FormClosing on a previous close.
                    this.Top = pAtomSDK.g_WindowTop;
                    this.Left = pAtomSDK.g_WindowLeft;
                }
                else
                {
                    //Location relative to the uMain form
                    newRelLocationAC = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width,
                                                 uMain.VUi.IpanSlider_Top);
                    //Location relative to the screen
                    newLocation = uMain.VUi.PointToScreen(newRelLocationAC);
                    // PointToScreen turns the slider-relative point into screen coordinates.
                    // Without that step, Location would read the point as already screen-based,
                    // and the form would open near the screen's top-left corner instead of beside
                    // the slider panel.
                    this.Location = newLocation;
                }
            }
            catch (System.Exception ex) { pException.ProcessException(ex, true); }
        }

        /// <summary>
        /// Saves the current position into pAtomSDK's static fields, which setFormSizeAndLocation
        /// reads the next time the form opens. It runs on every close, whether or not remembering
        /// is enabled, because the check is made only at load.
        /// </summary>
        private void vAtomSDK_FormClosing(object sender, FormClosingEventArgs e)
        {
            pAtomSDK.g_WindowTop = this.Top;
            pAtomSDK.g_WindowLeft = this.Left;
        }

        private void vAtomSDK_FormClosed(object sender, FormClosedEventArgs e)
        {
            pAtomSDK.g_FLoaded = false;
        }

        /// <summary>
        /// Sends every key press to the shared uUtility handlers. These receive keys from any child
        /// control because KeyPreview is set in Load.
        /// </summary>
        private void vAtomSDK_KeyDown(object sender, KeyEventArgs e)
        {
            uUtility.KeyIsDown(e);
        }

        private void vAtomSDK_KeyPress(object sender, KeyPressEventArgs e)
        {
            uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// Resets all six new-value flags, so a setter cannot act on a value picked in an earlier
        /// session. After load, a setter that checks its flag refuses until the user picks a value
        /// again.
        /// </summary>
        private void initVariables()
        {
            p_SetShutterPulseWidth_NewValEntered = false;
            p_SetVSK_NewValEntered = false;
            p_SetGFID_NewValEntered = false;
            p_SetGSK_NewValEntered = false;
            p_SetIntTime_NewValEntered = false;
            p_SetVRef_NewValEntered = false;
        }
        
        /// <summary>
        /// Fills each combo box with the names of one pAtomSDK enum, in the order Enum.GetNames
        /// returns them (ordered by underlying value). A combo's SelectedIndex is then that name's
        /// position in the list. The baud rate handler below relies on this when it casts the index
        /// straight back to the enum.
        /// </summary>
        private void populateControls()
        {
            try
            {
                foreach (string s in Enum.GetNames(typeof(pAtomSDK.E_SDKBaud)))
                {
                    cboBaudRate.Items.Add(s);
                }

                foreach (string s in Enum.GetNames(typeof(pAtomSDK.E_GainMode)))
                {
                    cboSetGainMode.Items.Add(s);
                }

                foreach (string s in Enum.GetNames(typeof(pAtomSDK.E_FPS)))
                {
                    cboSetFPS.Items.Add(s);
                }

                foreach (string s in Enum.GetNames(typeof(pAtomSDK.E_NUCMode)))
                {
                    cboSet1NUCMode.Items.Add(s);
                }

                foreach (string s in Enum.GetNames(typeof(pAtomSDK.E_TableSwitchingMode)))
                {
                    cboSetTableSwitchingMode.Items.Add(s);
                }

                foreach (string s in Enum.GetNames(typeof(pAtomSDK.E_AGCMode)))
                {
                    cboSetAGCMode.Items.Add(s);
                }

                foreach (string s in Enum.GetNames(typeof(pAtomSDK.E_VideoOrientationType)))
                {
                    cboSetVideoOrientation.Items.Add(s);
                }

                foreach (string s in Enum.GetNames(typeof(pAtomSDK.E_TestPatternTypes)))
                {
                    cboSetTestPattern.Items.Add(s);
                }
            }
            catch (System.Exception ex) { pException.ProcessException(ex, true); }
        }

        /// <summary>
        /// Sets control states and numeric limits in code instead of the designer. A NumericUpDown
        /// clamps entered values into its Minimum to Maximum range, so these limits also bound what
        /// the setters can read.
        /// </summary>
        private void initControls()
        {
            try
            {
                // The check boxes only show state reported by the camera, so they are disabled to
                // stop the user changing them by hand.
                chkComConnected.Enabled = false;
                chkSetShutterPosition.Enabled = false;
                chkGetShutterPosition.Enabled = false;
                chkApply1NUC.Enabled = false;
                chkGetBpr.Enabled = false;
                chkSetBpr.Enabled = false;
                chkGetGainNUC.Enabled = false;
                chkSetGainNUC.Enabled = false;
                chkGetOffsetNUC.Enabled = false;
                chkSetOffsetNUC.Enabled = false;
                chkGetSmoothen.Enabled = false;
                chkSetSmoothen.Enabled = false;
                chkGetSharpen.Enabled = false;
                chkSetSharpen.Enabled = false;
                chkSetCamMode.Enabled = false;

                trbSetShutterPulseWidth.Minimum = 0;
                // The track bar holds an index, not the pulse width. Its seven positions, 0 to 6,
                // map to widths of index * 5 + 60, which gives 60, 65, and so on up to 90.
                trbSetShutterPulseWidth.Maximum = (6 - 0); //Values can be 0, 1, 2, 3, 4, 5, 6

                // VSK, GFID and GSK share one format: three decimals, 0.001 steps, and a range of
                // 0.000 to 3.6.
                nudSetVSK.DecimalPlaces = 3;
                nudSetVSK.Increment = (decimal)0.001;
                nudSetVSK.Minimum = (decimal)0.000;
                nudSetVSK.Maximum = (decimal)3.6;

                nudSetGFID.DecimalPlaces = 3;
                nudSetGFID.Increment = (decimal)0.001;
                nudSetGFID.Minimum = (decimal)0.000;
                nudSetGFID.Maximum = (decimal)3.6;

                nudSetGSK.DecimalPlaces = 3;
                nudSetGSK.Increment = (decimal)0.001;
                nudSetGSK.Minimum = (decimal)0.000;
                nudSetGSK.Maximum = (decimal)3.6;

                // Integration time uses two decimals in 0.01 steps. Any entry above 62.7 is
                // clamped down to 62.7.
                nudSetIntTime.DecimalPlaces = 2;
                nudSetIntTime.Increment = (decimal)0.01;
                nudSetIntTime.Minimum = (decimal)0.00;
                nudSetIntTime.Maximum = (decimal)62.7;

                // VRef is the one value here with a non-zero floor, so entries below 0.90 are
                // raised to 0.90, and entries above 2.50 are capped at 2.50.
                nudSetVRef.DecimalPlaces = 3;
                nudSetVRef.Increment = (decimal)0.001;
                nudSetVRef.Minimum = (decimal)0.90;
                nudSetVRef.Maximum = (decimal)2.50;

                txtCurrentPassword.Text = "FACTORY_MODE_PASSWORD";
            }
            catch (System.Exception ex) { pException.ProcessException(ex, true); }
        }

        /// <summary>
        /// Casts the selected index straight to E_SDKBaud. The cast gives the matching member only
        /// while that enum's values run 0, 1, 2, ... in declaration order, matching the list built
        /// in populateControls. SelectionChangeCommitted fires only on a user pick, so the index is
        /// not -1 here.
        /// </summary>
        private void cboBaudRate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pAtomSDK.SetIni_BaudRate((pAtomSDK.E_SDKBaud)cboBaudRate.SelectedIndex);
        }
        #region --------------- Configuration Interface ----------------

        /// <summary>
        /// The configuration handlers below are thin wrappers. Each one makes a single pAtomSDK
        /// call and ignores any return value, so results and errors appear only through pAtomSDK.
        /// </summary>
        private void btnCConfigSetPort_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigSetPort();
        }

        private void btnCConfigGetCurrentBaudRate_E_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigGetCurrentBaudRate_E();
        }

        private void btnCConfigSetBaudRate_E_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigSetBaudRate_E();
        }

        private void btnCConfigCheckCam_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigCheckCam();
        }

        private void btnCConfigCheckCam1_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigCheckCam1();
        }

        private void btnCConfigCloseCam_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigCloseCam();
        }

        private void btnCConfigShutdownCam_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigShutdownCam();
        }

        /// <summary>
        /// Reads everything only after confirmation, which counts as given only when the dialog
        /// returns 0. Button2 is the default, so pressing Enter does not start the chain by
        /// accident.
        /// </summary>
        private void btnGetAllSettings_Click(object sender, EventArgs e)
        {
            bool rtn = false;
            if (pMsgBox.ShowformInvoke("Are you sure you want to get all camera settings?\r\n" +
                                       "\n" +
                                       "Note: This may require several seconds.",
                                       "",
                                       pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation,
                                       pMsgBox.E_Default.button2, false,
                                       pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
            {
                // Each read runs only while every earlier assigned read returned true. The first
                // false skips all remaining reads, so the fields after a failure keep their old
                // values.
                rtn = pAtomSDK.ACConfigGetCurrentBaudRate_E();
                if (rtn) { rtn = pAtomSDK.ACConfigGetCameraModel(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetSerialNumber(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetRevision(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetBoardNumber(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetCamManufactureDate(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetFirmwareUpdateDate(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetSensorId(); }
                // Not assigned to rtn, so the DLL version result cannot stop the chain. rtn still
                // carries the sensor ID result into the session time read.
                if (rtn) { pAtomSDK.ACConfigGetDLLVersion(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetCamSessionTime(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetFPATemp(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetSysTemp(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetFPAVSK(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetFPAGSK(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetFPAGSK_I(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetFPAGFID(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetCurrentGainMode_E(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetFPS_E(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetIntegrationTime(); }
                // rtn passes through unchanged here, so the pulse width read depends on the
                // integration time result.
                if (rtn) { pAtomSDK.ACConfigGetShutterPosition(); }            //This method does not return a bool value.
                if (rtn) { rtn = pAtomSDK.ACConfigGetShutterPulseWidth(); }
                if (rtn) { rtn =  pAtomSDK.ACConfigGet1NUCMode_E(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetApply1NUCMode(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetGainNUC(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetOffsetNUC(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetBPR(); }
                if (rtn) { rtn = pAtomSDK.ACConfigGetTableSwitchingMode_E(); }
                if (rtn) { rtn = pAtomSDK.ACProGetAGCMode_E(); }
                if (rtn) { rtn = pAtomSDK.ACVidGetVideoOrientationType_E(); }
                if (rtn) { rtn = pAtomSDK.ACVidGetTestPatternType_E(); }
                if (rtn) { rtn = pAtomSDK.ACVidGetSmoothenFilterMode(); }
                if (rtn) { rtn = pAtomSDK.ACVidGetSharpenFilterMode(); }
                if (rtn) { rtn = pAtomSDK.ACConfigCheckCamMode_E(); }     //It seems to be more accurate if CheckCamMode is used last.
            }
        }

        /// <summary>
        /// Refreshes both shutter readings together. The position read comes first and returns
        /// nothing, so the pulse width read runs even if it fails.
        /// </summary>
        private void btnGetAllShutter_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigGetShutterPosition();
            pAtomSDK.ACConfigGetShutterPulseWidth();
        }

        private void btnCConfigGetShutterPosition_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigGetShutterPosition();
        }

        /// <summary>
        /// Open and Close share one pAtomSDK setter, which receives true for open and false for
        /// close.
        /// </summary>
        private void btnCConfigSetShutterPosition_Open_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigSetShutterPosition(true);
        }

        private void btnCConfigSetShutterPosition_Close_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigSetShutterPosition(false);
        }

        private void btnCConfigGetShutterPulseWidth_Click(object sender, EventArgs e)
        {
            pAtomSDK.ACConfigGetShutterPulseWidth();
        }

        /// <summary>
        /// Checks three conditions in order before anything is sent: the camera mode must have been
        /// read, that mode must be factory, and the user must have moved the track bar. The first
        /// condition that fails shows a message and returns, so the later checks and the
        /// confirmation dialog never run.
        /// </summary>
        private void btnCConfigSetShutterPulseWidth_Click(object sender, EventArgs e)
        {
            // g_CameraModeRetrieved is checked first, so g_CameraMode is compared only after it
            // has been read from the camera and not while it may still hold a default.
            if (!pAtomSDK.g_CameraModeRetrieved)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("You must first retrieve the Camera Mode via CConfigCheckCamMode_E.", "");
                return;
            }
            if (pAtomSDK.g_CameraMode != pAtomSDK.E_CameraMode.C_Factory)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("You must first set the Camera Mode to \"Factory\".", "");
                return;
            }

            if (!p_SetShutterPulseWidth_NewValEntered)
            {
                Ixromex.nuUtility.uUtility.ShowInfoMessage("A new Shutter Pulse Width value not yet been selected.", "");
                return;
            }
            if (pMsgBox.ShowformInvoke("Are you sure you want to change the Shutter Pulse Width value?",
                                       "",
                                       pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation,
                                       pMsgBox.E_Default.button2, false,
                                       pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
            {
                // Sends the real width, not the track bar index, using the same formula as the
                // label so the value sent matches the value shown. For example, index 3 sends 3 *
                // 5 + 60 = 75.
                pAtomSDK.ACConfigSetShutterPulseWidth(trbSetShutterPulseWidth.Value * 5 + 60);
            }
        }
        #endregion

        /// <summary>
        /// Scroll fires only when the user moves the track bar. Setting Value in code does not
        /// raise it, so the flag marks only user-chosen values. The label shows the width computed
        /// from the index, such as 90 at index 6.
        /// </summary>
        private void trbSetShutterPulseWidth_Scroll(object sender, EventArgs e)
        {
            lblSetShutterPulseWidth.Text = (trbSetShutterPulseWidth.Value * 5 + 60).ToString();
            p_SetShutterPulseWidth_NewValEntered = true;
        }

    }
}
