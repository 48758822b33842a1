/*
 * Shows a status window reporting which settings, calibration, mask and license files were found,
 * image load and error counts, camera and license serial numbers, and the licensed frame rate and
 * features. The form keeps no data of its own: on load it reads static globals of other modules
 * once into labels, check boxes and radio buttons. Load sets pStatus.g_FLoaded and checks the main
 * window's status menu item, and FormClosed clears both. FormClosing stores the window position in
 * pStatus globals, which setFormSizeAndLocation reads back the next time the form loads.
 */
namespace Ixromex.nvStatus
{
    #region Using

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// Fixed tool window with no minimize or maximize box; its check boxes and radio buttons have
    /// AutoCheck off, so user clicks do not change them and only code sets their state.
    /// </summary>
    internal class vStatus : Form
    {
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Disposes the designer container only on an explicit Dispose; a finalizer call,
                // where disposing is false, must not touch other managed objects.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                // In finally so the base form is disposed even if disposing the container throws.
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because every later step in the form uses the
        /// controls it creates.
        /// </summary>
        public vStatus()
        {
            this.InitializeComponent();
            this.Text = "Ixromex Status";
            base.ShowInTaskbar = false;
        }

        /// <summary>
        /// Undoes what Load set, so the rest of the program sees the window as closed and the menu
        /// item unchecked.
        /// </summary>
        private void vStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            Ixromex.npStatus.pStatus.g_FLoaded = false;
            Ixromex.uMain.VUi.ImnuStatus_Checked = false;
        }

        /// <summary>
        /// Runs before the window is destroyed, while Top and Left still hold its final screen
        /// position.
        /// </summary>
        private void vStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            Ixromex.npStatus.pStatus.g_WindowTop = this.Top;
            Ixromex.npStatus.pStatus.g_WindowLeft = this.Left;
        }

        /// <summary>
        /// Because KeyPreview is true, the form gets key events before the focused child control
        /// and passes them to the shared utility handlers.
        /// </summary>
        private void vStatus_KeyDown(object sender, KeyEventArgs e)
        {
            Ixromex.nuUtility.uUtility.KeyIsDown(e);
        }

        private void vStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            Ixromex.nuUtility.uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// Order matters: the position is set before the window is shown, and the loaded flags are
        /// set before the controls are filled and SetIni_vStatus is called.
        /// </summary>
        private void vStatus_Load(object sender, EventArgs e)
        {
            try
            {
                base.KeyPreview = true;
                this.setFormSizeAndLocation();
                Ixromex.npStatus.pStatus.g_FLoaded = true;
                Ixromex.uMain.VUi.ImnuStatus_Checked = true;
                this.initControls();
                Ixromex.npStatus.pStatus.SetIni_vStatus();
            }
            catch (Exception exception)
            {
                // An exception stops the remaining steps; controls not yet filled keep their
                // designer text.
                Ixromex.npException.pException.ProcessException(exception, true);
            }
        }

        /// <summary>
        /// Restores the saved position if it is allowed and fits, otherwise places the form beside
        /// the main window's slider panel.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            Point point = new Point();
            Point point2 = new Point();
            try
            {
                // The saved position is used only when remembering is enabled, Top and Left are
                // both zero or more, and Top and Left are no greater than the main window's height
                // and width minus this form's height and width. Example: main width 1000 and form
                // width 440 allow Left up to 560, so a saved Left of 561 falls back to the default
                // placement.
                if (((Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize && (Ixromex.npStatus.pStatus.g_WindowTop >= 0)) && ((Ixromex.npStatus.pStatus.g_WindowLeft >= 0) && (Ixromex.npStatus.pStatus.g_WindowTop <= (Ixromex.uMain.VUi.Height - base.Height)))) && (Ixromex.npStatus.pStatus.g_WindowLeft <= (Ixromex.uMain.VUi.Width - base.Width)))
                {
                    base.Top = Ixromex.npStatus.pStatus.g_WindowTop;
                    base.Left = Ixromex.npStatus.pStatus.g_WindowLeft;
                }
                else
                {
                    // Takes the point at the slider panel's right edge and top, in the main
                    // window's client coordinates. PointToScreen converts it because a top-level
                    // form's Location is in screen coordinates; StartPosition is Manual, so this
                    // Location is kept.
                    point = new Point(Ixromex.uMain.VUi.IpanSlider_Left + Ixromex.uMain.VUi.IpanSlider_Width, Ixromex.uMain.VUi.IpanSlider_Top);
                    point2 = Ixromex.uMain.VUi.PointToScreen(point);
                    base.Location = point2;
                }
            }
            catch (Exception exception)
            {
                Ixromex.npException.pException.ProcessException(exception, true);
            }
        }

        /// <summary>
        /// Write-only, so other code can update the settings-file camera serial label after the
        /// form has loaded.
        /// </summary>
        public string IlblCamSerNum_Text
        {
            set
            {
                this.lblIniCamSerNum.Text = value;
            }
        }

        /// <summary>
        /// Close raises FormClosing and then FormClosed, so the position is saved and the loaded
        /// flags are cleared.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // Opens the status topic of the application's help file, with this form as the parent.
            Help.ShowHelp(this, Ixromex.nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "status.html");
        }

        /// <summary>
        /// Copies the global status values into the controls once; later changes show only through
        /// IlblCamSerNum_Text or initFrameRate.
        /// </summary>
        private void initControls()
        {
            string text1 = "";
            try
            {
                if (Ixromex.nuUtility.uUtility.g_IxromexIniFound)
                {
                    this.lblIxromexIniFound.Text = "Yes";
                }
                else
                {
                    this.lblIxromexIniFound.Text = "No";
                }
                if (Ixromex.nuUtility.uUtility.g_IxromexCalIniFound)
                {
                    this.lblCalIniFound.Text = "Yes";
                }
                else
                {
                    this.lblCalIniFound.Text = "No";
                }
                this.lblIniCamSerNum.Text = Ixromex.nuCal.uCal.g_IniCamSerNum;
                this.lblNucImageLoads.Text = Ixromex.nuUtility.uUtility.g_NucImageLoads.ToString();
                this.lblNucImageErrors.Text = Ixromex.nuUtility.uUtility.g_NucImageErrors.ToString();
                this.lblVTempOffset.Text = String.Format("{0:0.000}", Ixromex.npCamSetup.pCamSetup.g_VtempOffsetC);
                if (Ixromex.nuUtility.uUtility.g_LensCalIniFound)
                {
                    this.lblLensCalIniFound.Text = "Yes";
                }
                else
                {
                    this.lblLensCalIniFound.Text = "No";
                }
                this.lblLensCalImageLoads.Text = Ixromex.nuUtility.uUtility.g_LensCalImageLoads.ToString();
                this.lblLensCalImageErrors.Text = Ixromex.nuUtility.uUtility.g_LensCalImageErrors.ToString();
                if (Ixromex.nuUtility.uUtility.g_UniformityIniFound)
                {
                    this.lblUniformityIniFound.Text = "Yes";
                }
                else
                {
                    this.lblUniformityIniFound.Text = "No";
                }
                this.lblUniformityImageLoads.Text = Ixromex.nuUtility.uUtility.g_UniformityImageLoads.ToString();
                this.lblUniformityImageErrors.Text = Ixromex.nuUtility.uUtility.g_UniformityImageErrors.ToString();
                if (Ixromex.nuUtility.uUtility.g_StageIniFound)
                {
                    this.lblStageIniFound.Text = "Yes";
                }
                else
                {
                    this.lblStageIniFound.Text = "No";
                }
                if (Ixromex.nuUtility.uUtility.g_InstrumentIniFound)
                {
                    this.lblInstrumentIniFound.Text = "Yes";
                }
                else
                {
                    this.lblInstrumentIniFound.Text = "No";
                }
                if (Ixromex.nuUtility.uUtility.g_UserBprMaskFound)
                {
                    this.lblUserBprMaskFound.Text = "Yes";
                }
                else
                {
                    this.lblUserBprMaskFound.Text = "No";
                }
                if (Ixromex.nuUtility.uUtility.g_FactoryBprMaskFound)
                {
                    this.lblFactoryBprMaskFound.Text = "Yes";
                }
                else
                {
                    this.lblFactoryBprMaskFound.Text = "No";
                }
                // A status value not listed here leaves the label with its designer text.
                switch (Ixromex.npCamSetup.pCamSetup.g_CamSerNumStatus)
                {
                    case Ixromex.npCamSetup.pCamSetup.E_SerNumStatus.notRead_:
                        this.lblCamCamSerNum.Text = "Not Read";
                        break;

                    case Ixromex.npCamSetup.pCamSetup.E_SerNumStatus.readErr_:
                        this.lblCamCamSerNum.Text = "Read Error";
                        break;

                    case Ixromex.npCamSetup.pCamSetup.E_SerNumStatus.wrongLength_:
                        this.lblCamCamSerNum.Text = "Wrong Length";
                        break;

                    case Ixromex.npCamSetup.pCamSetup.E_SerNumStatus.notValid_:
                        this.lblCamCamSerNum.Text = "Not Valid";
                        break;

                    case Ixromex.npCamSetup.pCamSetup.E_SerNumStatus.valid_:
                        // Drops the first and last character: "[12345]" (length 7) gives
                        // Substring(1, 5), which is "12345". A null value or one shorter than 2
                        // characters throws, and the catch below skips every label after this
                        // point.
                        text1 = Ixromex.npCamSetup.pCamSetup.g_CamCamSerNum.Substring(1, Ixromex.npCamSetup.pCamSetup.g_CamCamSerNum.Length - 2);
                        this.lblCamCamSerNum.Text = text1;
                        break;
                }
                if (Ixromex.nuUtility.uUtility.g_LicenseFileFound)
                {
                    this.lblLicenseFileFound.Text = "Yes";
                }
                else
                {
                    this.lblLicenseFileFound.Text = "No";
                }
                // A license status not listed here leaves the designer text "Valid" in the label.
                switch (Ixromex.npLicense.pLicense.g_LicenseStatus)
                {
                    case Ixromex.npLicense.pLicense.E_LicenseStatus.unknown_:
                        this.lblLicenseStatus.Text = "Unknown";
                        break;

                    case Ixromex.npLicense.pLicense.E_LicenseStatus.missing_:
                        this.lblLicenseStatus.Text = "Missing";
                        break;

                    case Ixromex.npLicense.pLicense.E_LicenseStatus.notValid_:
                        this.lblLicenseStatus.Text = "Not Valid";
                        break;

                    case Ixromex.npLicense.pLicense.E_LicenseStatus.valid_:
                        this.lblLicenseStatus.Text = "Valid";
                        break;
                }
                // Only a valid license fills the license serial, frame rate and feature boxes.
                // Otherwise the serial is blanked, the check boxes stay unchecked and no
                // frame-rate button is set by this method.
                if (Ixromex.npLicense.pLicense.g_LicenseStatus == Ixromex.npLicense.pLicense.E_LicenseStatus.valid_)
                {
                    // Trimmed the same way as the camera serial above, with the same exception on
                    // strings shorter than 2 characters.
                    text1 = Ixromex.npLicense.pLicense.g_LicCamSerNum.Substring(1, Ixromex.npLicense.pLicense.g_LicCamSerNum.Length - 2);
                    this.lblLicCamSerNum.Text = text1;
                    this.initFrameRate(Ixromex.npLicense.pLicense.g_FrameRate);
                    this.chkPassword.Checked = Ixromex.npLicense.pLicense.g_Password;
                    this.chkLinearStages.Checked = Ixromex.npLicense.pLicense.g_LinearStages;
                    this.chkThermalStage.Checked = Ixromex.npLicense.pLicense.g_ThermalStage;
                    this.chkVideo.Checked = Ixromex.npLicense.pLicense.g_Video;
                    this.chkRelays.Checked = Ixromex.npLicense.pLicense.g_Relays;
                    this.chkInstrument.Checked = Ixromex.npLicense.pLicense.g_Instrument;
                    this.chkLit.Checked = Ixromex.npLicense.pLicense.g_Lit;
                    this.chkDefectDepth.Checked = Ixromex.npLicense.pLicense.g_DefectDepth;
                    this.chkTmc.Checked = Ixromex.npLicense.pLicense.g_Tmc;
                    this.chkPositioningBlocks.Checked = Ixromex.npLicense.pLicense.g_PositioningBlocks;
                    this.chkThermoscreen.Checked = Ixromex.npLicense.pLicense.g_Thermoscreen;
                    this.chkPem.Checked = Ixromex.npLicense.pLicense.g_Pem;
                }
                else
                {
                    this.lblLicCamSerNum.Text = "";
                }
            }
            catch (Exception exception)
            {
                Ixromex.npException.pException.ProcessException(exception, true);
            }
        }

        /// <summary>
        /// Public so other code can mark a frame rate on the open form; a value not in the switch
        /// changes nothing.
        /// </summary>
        public void initFrameRate(Ixromex.npCamSetup.pCamSetup.E_FrameRate frameRate_)
        {
            try
            {
                switch (frameRate_)
                {
                    case Ixromex.npCamSetup.pCamSetup.E_FrameRate.offline_:
                        // AutoCheck is off on these buttons, so only these assignments put a mark
                        // on them.
                        this.radOffline.Checked = true;
                        break;

                    case Ixromex.npCamSetup.pCamSetup.E_FrameRate.Hz857_:
                        this.rad857Hz.Checked = true;
                        break;

                    case Ixromex.npCamSetup.pCamSetup.E_FrameRate.Hz9_:
                        this.rad9Hz.Checked = true;
                        break;

                    case Ixromex.npCamSetup.pCamSetup.E_FrameRate.Hz30_:
                        this.rad30Hz.Checked = true;
                        break;

                    case Ixromex.npCamSetup.pCamSetup.E_FrameRate.Hz60:
                        this.rad60Hz.Checked = true;
                        break;
                }
            }
            catch (Exception exception)
            {
                Ixromex.npException.pException.ProcessException(exception, true);
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.Container components;
        private CustomMenuStrip.cusMenuStrip mstStatus;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuHelp;
        private Label lblIniCamSerNum;
        private Label label1;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private RadioButton radOffline;
        private RadioButton rad60Hz;
        private RadioButton rad9Hz;
        private RadioButton rad30Hz;
        private RadioButton rad857Hz;
        private GroupBox groupBox5;
        private CheckBox chkPem;
        private CheckBox chkDefectDepth;
        private CheckBox chkInstrument;
        private CheckBox chkThermalStage;
        private CheckBox chkPassword;
        private CheckBox chkThermoscreen;
        private CheckBox chkVideo;
        private CheckBox chkPositioningBlocks;
        private CheckBox chkLinearStages;
        private CheckBox chkRelays;
        private CheckBox chkTmc;
        private CheckBox chkLit;
        private Label lblLicCamSerNum;
        private Label lblLicenseStatus;
        private Label label2;
        private Label label3;
        private GroupBox groupBox1;
        private Label label4;
        private Label lblCamCamSerNum;
        private GroupBox groupBox2;
        private Label label5;
        private GroupBox groupBox6;
        private Label lblNucImageErrors;
        private Label lblNucImageLoads;
        private Label lblCalIniFound;
        private Label label7;
        private Label label6;
        private Label lblVTempOffset;
        private Label label8;
        private GroupBox groupBox7;
        private Label lblIxromexIniFound;
        private Label label15;
        private Label lblLensCalImageErrors;
        private Label lblLensCalImageLoads;
        private Label label14;
        private Label label16;
        private Label lblLensCalIniFound;
        private Label label11;
        private GroupBox groupBox8;
        private Label lblUniformityImageErrors;
        private Label lblUniformityImageLoads;
        private Label label13;
        private Label label17;
        private Label lblUniformityIniFound;
        private Label label19;
        private GroupBox groupBox9;
        private Label lblStageIniFound;
        private Label label10;
        private GroupBox groupBox10;
        private Label lblInstrumentIniFound;
        private Label label12;
        private GroupBox groupBox11;
        private Label lblUserBprMaskFound;
        private Label label18;
        private GroupBox groupBox12;
        private Label lblFactoryBprMaskFound;
        private Label label20;
        private Label lblLicenseFileFound;
        private Label label21;

        /// <summary>
        /// Creates every control, nests them in group boxes and wires the form events. The left
        /// column holds one group per settings or mask file, and the right column holds the license
        /// group, with the camera group below it. Label texts such as "123456789", "No" and "0" are
        /// design-time text that initControls replaces. SuspendLayout and ResumeLayout enclose the
        /// setup, so layout is calculated once after all controls are added instead of after each
        /// one.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.mstStatus = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new ToolStripMenuItem();
            this.mnuExit = new ToolStripMenuItem();
            this.mnuHelp = new ToolStripMenuItem();
            this.lblIniCamSerNum = new Label();
            this.label1 = new Label();
            this.groupBox3 = new GroupBox();
            this.lblLicenseFileFound = new Label();
            this.label3 = new Label();
            this.label21 = new Label();
            this.lblLicenseStatus = new Label();
            this.label2 = new Label();
            this.lblLicCamSerNum = new Label();
            this.groupBox5 = new GroupBox();
            this.chkPem = new CheckBox();
            this.chkDefectDepth = new CheckBox();
            this.chkInstrument = new CheckBox();
            this.chkThermalStage = new CheckBox();
            this.chkPassword = new CheckBox();
            this.chkThermoscreen = new CheckBox();
            this.chkVideo = new CheckBox();
            this.chkPositioningBlocks = new CheckBox();
            this.chkLinearStages = new CheckBox();
            this.chkRelays = new CheckBox();
            this.chkTmc = new CheckBox();
            this.chkLit = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.radOffline = new RadioButton();
            this.rad60Hz = new RadioButton();
            this.rad9Hz = new RadioButton();
            this.rad30Hz = new RadioButton();
            this.rad857Hz = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.label4 = new Label();
            this.lblCamCamSerNum = new Label();
            this.groupBox2 = new GroupBox();
            this.lblVTempOffset = new Label();
            this.label8 = new Label();
            this.lblNucImageErrors = new Label();
            this.lblNucImageLoads = new Label();
            this.lblCalIniFound = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.groupBox6 = new GroupBox();
            this.lblLensCalImageErrors = new Label();
            this.lblLensCalImageLoads = new Label();
            this.label14 = new Label();
            this.label16 = new Label();
            this.lblLensCalIniFound = new Label();
            this.label11 = new Label();
            this.groupBox7 = new GroupBox();
            this.lblIxromexIniFound = new Label();
            this.label15 = new Label();
            this.groupBox8 = new GroupBox();
            this.lblUniformityImageErrors = new Label();
            this.lblUniformityImageLoads = new Label();
            this.label13 = new Label();
            this.label17 = new Label();
            this.lblUniformityIniFound = new Label();
            this.label19 = new Label();
            this.groupBox9 = new GroupBox();
            this.lblStageIniFound = new Label();
            this.label10 = new Label();
            this.groupBox10 = new GroupBox();
            this.lblInstrumentIniFound = new Label();
            this.label12 = new Label();
            this.groupBox11 = new GroupBox();
            this.lblUserBprMaskFound = new Label();
            this.label18 = new Label();
            this.groupBox12 = new GroupBox();
            this.lblFactoryBprMaskFound = new Label();
            this.label20 = new Label();
            this.mstStatus.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.SuspendLayout();
            // 
            // mstStatus
            // 
            this.mstStatus.Items.AddRange(new ToolStripItem[] { this.mnuFile, this.mnuHelp });
            this.mstStatus.Location = new Point(0, 0);
            this.mstStatus.Name = "mstStatus";
            this.mstStatus.Size = new Size(430, 24);
            this.mstStatus.TabIndex = 0;
            this.mstStatus.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mnuExit });
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new Size(93, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new EventHandler(this.mnuHelp_Click);
            // 
            // lblIniCamSerNum
            // 
            this.lblIniCamSerNum.AutoSize = true;
            this.lblIniCamSerNum.Location = new Point(138, 40);
            this.lblIniCamSerNum.Name = "lblIniCamSerNum";
            this.lblIniCamSerNum.Size = new Size(61, 13);
            this.lblIniCamSerNum.TabIndex = 1;
            this.lblIniCamSerNum.Text = "123456789";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Camera Serial #:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblLicenseFileFound);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.lblLicenseStatus);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.lblLicCamSerNum);
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Location = new Point(248, 27);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(170, 488);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "License.olic";
            // 
            // lblLicenseFileFound
            // 
            this.lblLicenseFileFound.AutoSize = true;
            this.lblLicenseFileFound.Location = new Point(138, 20);
            this.lblLicenseFileFound.Name = "lblLicenseFileFound";
            this.lblLicenseFileFound.Size = new Size(21, 13);
            this.lblLicenseFileFound.TabIndex = 27;
            this.lblLicenseFileFound.Text = "No";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 59);
            this.label3.Name = "label3";
            this.label3.Size = new Size(85, 13);
            this.label3.TabIndex = 134;
            this.label3.Text = "Camera Serial #:";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point(12, 20);
            this.label21.Name = "label21";
            this.label21.Size = new Size(59, 13);
            this.label21.TabIndex = 26;
            this.label21.Text = "File Found:";
            // 
            // lblLicenseStatus
            // 
            this.lblLicenseStatus.AutoSize = true;
            this.lblLicenseStatus.Location = new Point(92, 39);
            this.lblLicenseStatus.Name = "lblLicenseStatus";
            this.lblLicenseStatus.Size = new Size(30, 13);
            this.lblLicenseStatus.TabIndex = 133;
            this.lblLicenseStatus.Text = "Valid";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 39);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 13);
            this.label2.TabIndex = 132;
            this.label2.Text = "License Status:";
            // 
            // lblLicCamSerNum
            // 
            this.lblLicCamSerNum.AutoSize = true;
            this.lblLicCamSerNum.Location = new Point(103, 59);
            this.lblLicCamSerNum.Name = "lblLicCamSerNum";
            this.lblLicCamSerNum.Size = new Size(61, 13);
            this.lblLicCamSerNum.TabIndex = 131;
            this.lblLicCamSerNum.Text = "123456789";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.chkPem);
            this.groupBox5.Controls.Add(this.chkDefectDepth);
            this.groupBox5.Controls.Add(this.chkInstrument);
            this.groupBox5.Controls.Add(this.chkThermalStage);
            this.groupBox5.Controls.Add(this.chkPassword);
            this.groupBox5.Controls.Add(this.chkThermoscreen);
            this.groupBox5.Controls.Add(this.chkVideo);
            this.groupBox5.Controls.Add(this.chkPositioningBlocks);
            this.groupBox5.Controls.Add(this.chkLinearStages);
            this.groupBox5.Controls.Add(this.chkRelays);
            this.groupBox5.Controls.Add(this.chkTmc);
            this.groupBox5.Controls.Add(this.chkLit);
            this.groupBox5.Location = new Point(11, 211);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(140, 265);
            this.groupBox5.TabIndex = 130;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Software Access";
            // 
            // chkPem
            // 
            this.chkPem.AutoCheck = false;
            this.chkPem.AutoSize = true;
            this.chkPem.Location = new Point(11, 239);
            this.chkPem.Name = "chkPem";
            this.chkPem.Size = new Size(104, 17);
            this.chkPem.TabIndex = 143;
            this.chkPem.Text = "Photon Emission";
            this.chkPem.UseVisualStyleBackColor = true;
            // 
            // chkDefectDepth
            // 
            this.chkDefectDepth.AutoCheck = false;
            this.chkDefectDepth.AutoSize = true;
            this.chkDefectDepth.Location = new Point(11, 159);
            this.chkDefectDepth.Name = "chkDefectDepth";
            this.chkDefectDepth.Size = new Size(90, 17);
            this.chkDefectDepth.TabIndex = 142;
            this.chkDefectDepth.Text = "Defect Depth";
            this.chkDefectDepth.UseVisualStyleBackColor = true;
            // 
            // chkInstrument
            // 
            this.chkInstrument.AutoCheck = false;
            this.chkInstrument.AutoSize = true;
            this.chkInstrument.Location = new Point(11, 119);
            this.chkInstrument.Name = "chkInstrument";
            this.chkInstrument.Size = new Size(75, 17);
            this.chkInstrument.TabIndex = 140;
            this.chkInstrument.Text = "Instrument";
            this.chkInstrument.UseVisualStyleBackColor = true;
            // 
            // chkThermalStage
            // 
            this.chkThermalStage.AutoCheck = false;
            this.chkThermalStage.AutoSize = true;
            this.chkThermalStage.Location = new Point(11, 59);
            this.chkThermalStage.Name = "chkThermalStage";
            this.chkThermalStage.Size = new Size(95, 17);
            this.chkThermalStage.TabIndex = 138;
            this.chkThermalStage.Text = "Thermal Stage";
            this.chkThermalStage.UseVisualStyleBackColor = true;
            // 
            // chkPassword
            // 
            this.chkPassword.AutoCheck = false;
            this.chkPassword.AutoSize = true;
            this.chkPassword.Location = new Point(11, 19);
            this.chkPassword.Name = "chkPassword";
            this.chkPassword.Size = new Size(72, 17);
            this.chkPassword.TabIndex = 136;
            this.chkPassword.Text = "Password";
            this.chkPassword.UseVisualStyleBackColor = true;
            // 
            // chkThermoscreen
            // 
            this.chkThermoscreen.AutoCheck = false;
            this.chkThermoscreen.AutoSize = true;
            this.chkThermoscreen.Location = new Point(11, 219);
            this.chkThermoscreen.Name = "chkThermoscreen";
            this.chkThermoscreen.Size = new Size(94, 17);
            this.chkThermoscreen.TabIndex = 134;
            this.chkThermoscreen.Text = "Thermoscreen";
            this.chkThermoscreen.UseVisualStyleBackColor = true;
            // 
            // chkVideo
            // 
            this.chkVideo.AutoCheck = false;
            this.chkVideo.AutoSize = true;
            this.chkVideo.Location = new Point(11, 79);
            this.chkVideo.Name = "chkVideo";
            this.chkVideo.Size = new Size(53, 17);
            this.chkVideo.TabIndex = 132;
            this.chkVideo.Text = "Video";
            this.chkVideo.UseVisualStyleBackColor = true;
            // 
            // chkPositioningBlocks
            // 
            this.chkPositioningBlocks.AutoCheck = false;
            this.chkPositioningBlocks.AutoSize = true;
            this.chkPositioningBlocks.Location = new Point(11, 199);
            this.chkPositioningBlocks.Name = "chkPositioningBlocks";
            this.chkPositioningBlocks.Size = new Size(112, 17);
            this.chkPositioningBlocks.TabIndex = 130;
            this.chkPositioningBlocks.Text = "Positioning Blocks";
            this.chkPositioningBlocks.UseVisualStyleBackColor = true;
            // 
            // chkLinearStages
            // 
            this.chkLinearStages.AutoCheck = false;
            this.chkLinearStages.AutoSize = true;
            this.chkLinearStages.Location = new Point(11, 39);
            this.chkLinearStages.Name = "chkLinearStages";
            this.chkLinearStages.Size = new Size(91, 17);
            this.chkLinearStages.TabIndex = 128;
            this.chkLinearStages.Text = "Linear Stages";
            this.chkLinearStages.UseVisualStyleBackColor = true;
            // 
            // chkRelays
            // 
            this.chkRelays.AutoCheck = false;
            this.chkRelays.AutoSize = true;
            this.chkRelays.Location = new Point(11, 99);
            this.chkRelays.Name = "chkRelays";
            this.chkRelays.Size = new Size(58, 17);
            this.chkRelays.TabIndex = 126;
            this.chkRelays.Text = "Relays";
            this.chkRelays.UseVisualStyleBackColor = true;
            // 
            // chkTmc
            // 
            this.chkTmc.AutoCheck = false;
            this.chkTmc.AutoSize = true;
            this.chkTmc.Location = new Point(11, 179);
            this.chkTmc.Name = "chkTmc";
            this.chkTmc.Size = new Size(49, 17);
            this.chkTmc.TabIndex = 124;
            this.chkTmc.Text = "TMC";
            this.chkTmc.UseVisualStyleBackColor = true;
            // 
            // chkLit
            // 
            this.chkLit.AutoCheck = false;
            this.chkLit.AutoSize = true;
            this.chkLit.Location = new Point(11, 139);
            this.chkLit.Name = "chkLit";
            this.chkLit.Size = new Size(42, 17);
            this.chkLit.TabIndex = 122;
            this.chkLit.Text = "LIT";
            this.chkLit.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radOffline);
            this.groupBox4.Controls.Add(this.rad60Hz);
            this.groupBox4.Controls.Add(this.rad9Hz);
            this.groupBox4.Controls.Add(this.rad30Hz);
            this.groupBox4.Controls.Add(this.rad857Hz);
            this.groupBox4.Location = new Point(11, 80);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(80, 125);
            this.groupBox4.TabIndex = 129;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Frame Rate";
            // 
            // radOffline
            // 
            this.radOffline.AutoCheck = false;
            this.radOffline.AutoSize = true;
            this.radOffline.Location = new Point(11, 19);
            this.radOffline.Name = "radOffline";
            this.radOffline.Size = new Size(55, 17);
            this.radOffline.TabIndex = 141;
            this.radOffline.TabStop = true;
            this.radOffline.Text = "Offline";
            this.radOffline.UseVisualStyleBackColor = true;
            // 
            // rad60Hz
            // 
            this.rad60Hz.AutoCheck = false;
            this.rad60Hz.AutoSize = true;
            this.rad60Hz.Location = new Point(11, 99);
            this.rad60Hz.Name = "rad60Hz";
            this.rad60Hz.Size = new Size(53, 17);
            this.rad60Hz.TabIndex = 140;
            this.rad60Hz.TabStop = true;
            this.rad60Hz.Text = "60 Hz";
            this.rad60Hz.UseVisualStyleBackColor = true;
            // 
            // rad9Hz
            // 
            this.rad9Hz.AutoCheck = false;
            this.rad9Hz.AutoSize = true;
            this.rad9Hz.Location = new Point(11, 59);
            this.rad9Hz.Name = "rad9Hz";
            this.rad9Hz.Size = new Size(47, 17);
            this.rad9Hz.TabIndex = 137;
            this.rad9Hz.TabStop = true;
            this.rad9Hz.Text = "9 Hz";
            this.rad9Hz.UseVisualStyleBackColor = true;
            // 
            // rad30Hz
            // 
            this.rad30Hz.AutoCheck = false;
            this.rad30Hz.AutoSize = true;
            this.rad30Hz.Location = new Point(11, 79);
            this.rad30Hz.Name = "rad30Hz";
            this.rad30Hz.Size = new Size(53, 17);
            this.rad30Hz.TabIndex = 139;
            this.rad30Hz.TabStop = true;
            this.rad30Hz.Text = "30 Hz";
            this.rad30Hz.UseVisualStyleBackColor = true;
            // 
            // rad857Hz
            // 
            this.rad857Hz.AutoCheck = false;
            this.rad857Hz.AutoSize = true;
            this.rad857Hz.Location = new Point(11, 39);
            this.rad857Hz.Name = "rad857Hz";
            this.rad857Hz.Size = new Size(62, 17);
            this.rad857Hz.TabIndex = 138;
            this.rad857Hz.TabStop = true;
            this.rad857Hz.Text = "8.57 Hz";
            this.rad857Hz.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblCamCamSerNum);
            this.groupBox1.Location = new Point(248, 554);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(170, 45);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Camera";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(11, 21);
            this.label4.Name = "label4";
            this.label4.Size = new Size(85, 13);
            this.label4.TabIndex = 136;
            this.label4.Text = "Camera Serial #:";
            // 
            // lblCamCamSerNum
            // 
            this.lblCamCamSerNum.AutoSize = true;
            this.lblCamCamSerNum.Location = new Point(102, 21);
            this.lblCamCamSerNum.Name = "lblCamCamSerNum";
            this.lblCamCamSerNum.Size = new Size(61, 13);
            this.lblCamCamSerNum.TabIndex = 135;
            this.lblCamCamSerNum.Text = "123456789";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblVTempOffset);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.lblNucImageErrors);
            this.groupBox2.Controls.Add(this.lblNucImageLoads);
            this.groupBox2.Controls.Add(this.lblCalIniFound);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.lblIniCamSerNum);
            this.groupBox2.Location = new Point(12, 78);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(210, 125);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "IxromexCal.ini";
            // 
            // lblVTempOffset
            // 
            this.lblVTempOffset.AutoSize = true;
            this.lblVTempOffset.Location = new Point(138, 100);
            this.lblVTempOffset.Name = "lblVTempOffset";
            this.lblVTempOffset.Size = new Size(13, 13);
            this.lblVTempOffset.TabIndex = 23;
            this.lblVTempOffset.Text = "0";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(12, 100);
            this.label8.Name = "label8";
            this.label8.Size = new Size(78, 13);
            this.label8.TabIndex = 22;
            this.label8.Text = "V Temp Offset:";
            // 
            // lblNucImageErrors
            // 
            this.lblNucImageErrors.AutoSize = true;
            this.lblNucImageErrors.Location = new Point(138, 80);
            this.lblNucImageErrors.Name = "lblNucImageErrors";
            this.lblNucImageErrors.Size = new Size(13, 13);
            this.lblNucImageErrors.TabIndex = 21;
            this.lblNucImageErrors.Text = "0";
            // 
            // lblNucImageLoads
            // 
            this.lblNucImageLoads.AutoSize = true;
            this.lblNucImageLoads.Location = new Point(138, 60);
            this.lblNucImageLoads.Name = "lblNucImageLoads";
            this.lblNucImageLoads.Size = new Size(13, 13);
            this.lblNucImageLoads.TabIndex = 20;
            this.lblNucImageLoads.Text = "0";
            // 
            // lblCalIniFound
            // 
            this.lblCalIniFound.AutoSize = true;
            this.lblCalIniFound.Location = new Point(138, 20);
            this.lblCalIniFound.Name = "lblCalIniFound";
            this.lblCalIniFound.Size = new Size(21, 13);
            this.lblCalIniFound.TabIndex = 19;
            this.lblCalIniFound.Text = "No";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 20);
            this.label7.Name = "label7";
            this.label7.Size = new Size(59, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "File Found:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 60);
            this.label6.Name = "label6";
            this.label6.Size = new Size(97, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "NUC Image Loads:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 80);
            this.label5.Name = "label5";
            this.label5.Size = new Size(95, 13);
            this.label5.TabIndex = 14;
            this.label5.Text = "NUC Image Errors:";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblLensCalImageErrors);
            this.groupBox6.Controls.Add(this.lblLensCalImageLoads);
            this.groupBox6.Controls.Add(this.label14);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Controls.Add(this.lblLensCalIniFound);
            this.groupBox6.Controls.Add(this.label11);
            this.groupBox6.Location = new Point(12, 209);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(210, 90);
            this.groupBox6.TabIndex = 16;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "LensCal.ini";
            // 
            // lblLensCalImageErrors
            // 
            this.lblLensCalImageErrors.AutoSize = true;
            this.lblLensCalImageErrors.Location = new Point(138, 60);
            this.lblLensCalImageErrors.Name = "lblLensCalImageErrors";
            this.lblLensCalImageErrors.Size = new Size(13, 13);
            this.lblLensCalImageErrors.TabIndex = 25;
            this.lblLensCalImageErrors.Text = "0";
            // 
            // lblLensCalImageLoads
            // 
            this.lblLensCalImageLoads.AutoSize = true;
            this.lblLensCalImageLoads.Location = new Point(138, 40);
            this.lblLensCalImageLoads.Name = "lblLensCalImageLoads";
            this.lblLensCalImageLoads.Size = new Size(13, 13);
            this.lblLensCalImageLoads.TabIndex = 24;
            this.lblLensCalImageLoads.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new Point(12, 40);
            this.label14.Name = "label14";
            this.label14.Size = new Size(97, 13);
            this.label14.TabIndex = 23;
            this.label14.Text = "NUC Image Loads:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(12, 60);
            this.label16.Name = "label16";
            this.label16.Size = new Size(95, 13);
            this.label16.TabIndex = 22;
            this.label16.Text = "NUC Image Errors:";
            // 
            // lblLensCalIniFound
            // 
            this.lblLensCalIniFound.AutoSize = true;
            this.lblLensCalIniFound.Location = new Point(138, 20);
            this.lblLensCalIniFound.Name = "lblLensCalIniFound";
            this.lblLensCalIniFound.Size = new Size(21, 13);
            this.lblLensCalIniFound.TabIndex = 21;
            this.lblLensCalIniFound.Text = "No";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(12, 20);
            this.label11.Name = "label11";
            this.label11.Size = new Size(59, 13);
            this.label11.TabIndex = 20;
            this.label11.Text = "File Found:";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblIxromexIniFound);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Location = new Point(12, 27);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(210, 45);
            this.groupBox7.TabIndex = 20;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Ixromex.ini";
            // 
            // lblIxromexIniFound
            // 
            this.lblIxromexIniFound.AutoSize = true;
            this.lblIxromexIniFound.Location = new Point(138, 20);
            this.lblIxromexIniFound.Name = "lblIxromexIniFound";
            this.lblIxromexIniFound.Size = new Size(21, 13);
            this.lblIxromexIniFound.TabIndex = 19;
            this.lblIxromexIniFound.Text = "No";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(12, 20);
            this.label15.Name = "label15";
            this.label15.Size = new Size(59, 13);
            this.label15.TabIndex = 18;
            this.label15.Text = "File Found:";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.lblUniformityImageErrors);
            this.groupBox8.Controls.Add(this.lblUniformityImageLoads);
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.label17);
            this.groupBox8.Controls.Add(this.lblUniformityIniFound);
            this.groupBox8.Controls.Add(this.label19);
            this.groupBox8.Location = new Point(12, 305);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new Size(210, 90);
            this.groupBox8.TabIndex = 21;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Uniformity.ini";
            // 
            // lblUniformityImageErrors
            // 
            this.lblUniformityImageErrors.AutoSize = true;
            this.lblUniformityImageErrors.Location = new Point(138, 60);
            this.lblUniformityImageErrors.Name = "lblUniformityImageErrors";
            this.lblUniformityImageErrors.Size = new Size(13, 13);
            this.lblUniformityImageErrors.TabIndex = 25;
            this.lblUniformityImageErrors.Text = "0";
            // 
            // lblUniformityImageLoads
            // 
            this.lblUniformityImageLoads.AutoSize = true;
            this.lblUniformityImageLoads.Location = new Point(138, 40);
            this.lblUniformityImageLoads.Name = "lblUniformityImageLoads";
            this.lblUniformityImageLoads.Size = new Size(13, 13);
            this.lblUniformityImageLoads.TabIndex = 24;
            this.lblUniformityImageLoads.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point(12, 40);
            this.label13.Name = "label13";
            this.label13.Size = new Size(120, 13);
            this.label13.TabIndex = 23;
            this.label13.Text = "Uniformity Image Loads:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(12, 60);
            this.label17.Name = "label17";
            this.label17.Size = new Size(118, 13);
            this.label17.TabIndex = 22;
            this.label17.Text = "Uniformity Image Errors:";
            // 
            // lblUniformityIniFound
            // 
            this.lblUniformityIniFound.AutoSize = true;
            this.lblUniformityIniFound.Location = new Point(138, 20);
            this.lblUniformityIniFound.Name = "lblUniformityIniFound";
            this.lblUniformityIniFound.Size = new Size(21, 13);
            this.lblUniformityIniFound.TabIndex = 21;
            this.lblUniformityIniFound.Text = "No";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point(12, 20);
            this.label19.Name = "label19";
            this.label19.Size = new Size(59, 13);
            this.label19.TabIndex = 20;
            this.label19.Text = "File Found:";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.lblStageIniFound);
            this.groupBox9.Controls.Add(this.label10);
            this.groupBox9.Location = new Point(12, 401);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new Size(210, 45);
            this.groupBox9.TabIndex = 22;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Stage.ini";
            // 
            // lblStageIniFound
            // 
            this.lblStageIniFound.AutoSize = true;
            this.lblStageIniFound.Location = new Point(138, 20);
            this.lblStageIniFound.Name = "lblStageIniFound";
            this.lblStageIniFound.Size = new Size(21, 13);
            this.lblStageIniFound.TabIndex = 19;
            this.lblStageIniFound.Text = "No";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(12, 20);
            this.label10.Name = "label10";
            this.label10.Size = new Size(59, 13);
            this.label10.TabIndex = 18;
            this.label10.Text = "File Found:";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.lblInstrumentIniFound);
            this.groupBox10.Controls.Add(this.label12);
            this.groupBox10.Location = new Point(12, 452);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(210, 45);
            this.groupBox10.TabIndex = 23;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Instrument.ini";
            // 
            // lblInstrumentIniFound
            // 
            this.lblInstrumentIniFound.AutoSize = true;
            this.lblInstrumentIniFound.Location = new Point(138, 20);
            this.lblInstrumentIniFound.Name = "lblInstrumentIniFound";
            this.lblInstrumentIniFound.Size = new Size(21, 13);
            this.lblInstrumentIniFound.TabIndex = 19;
            this.lblInstrumentIniFound.Text = "No";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(12, 20);
            this.label12.Name = "label12";
            this.label12.Size = new Size(59, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "File Found:";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.lblUserBprMaskFound);
            this.groupBox11.Controls.Add(this.label18);
            this.groupBox11.Location = new Point(12, 503);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new Size(210, 45);
            this.groupBox11.TabIndex = 24;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "UserBprMask.imb";
            // 
            // lblUserBprMaskFound
            // 
            this.lblUserBprMaskFound.AutoSize = true;
            this.lblUserBprMaskFound.Location = new Point(138, 20);
            this.lblUserBprMaskFound.Name = "lblUserBprMaskFound";
            this.lblUserBprMaskFound.Size = new Size(21, 13);
            this.lblUserBprMaskFound.TabIndex = 19;
            this.lblUserBprMaskFound.Text = "No";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(12, 20);
            this.label18.Name = "label18";
            this.label18.Size = new Size(59, 13);
            this.label18.TabIndex = 18;
            this.label18.Text = "File Found:";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.lblFactoryBprMaskFound);
            this.groupBox12.Controls.Add(this.label20);
            this.groupBox12.Location = new Point(12, 554);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new Size(210, 45);
            this.groupBox12.TabIndex = 25;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Factory BprMask.imb";
            // 
            // lblFactoryBprMaskFound
            // 
            this.lblFactoryBprMaskFound.AutoSize = true;
            this.lblFactoryBprMaskFound.Location = new Point(138, 20);
            this.lblFactoryBprMaskFound.Name = "lblFactoryBprMaskFound";
            this.lblFactoryBprMaskFound.Size = new Size(21, 13);
            this.lblFactoryBprMaskFound.TabIndex = 19;
            this.lblFactoryBprMaskFound.Text = "No";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point(12, 20);
            this.label20.Name = "label20";
            this.label20.Size = new Size(59, 13);
            this.label20.TabIndex = 18;
            this.label20.Text = "File Found:";
            // 
            // vStatus
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(430, 610);
            this.Controls.Add(this.groupBox12);
            this.Controls.Add(this.groupBox11);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.mstStatus);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstStatus;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vStatus";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Ixromex Status";
            this.FormClosing += new FormClosingEventHandler(this.vStatus_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.vStatus_FormClosed);
            this.Load += new EventHandler(this.vStatus_Load);
            this.KeyDown += new KeyEventHandler(this.vStatus_KeyDown);
            this.KeyPress += new KeyPressEventHandler(this.vStatus_KeyPress);
            this.mstStatus.ResumeLayout(false);
            this.mstStatus.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
