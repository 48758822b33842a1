/*
 * A tool window for the video camera's GenICam settings, which passes each user edit on to static
 * setters in pVidGeni and accepts values pushed back from outside. On load it places itself on
 * screen and sets pVidGeni.g_FLoaded. It then fills its drop-down lists from the uGenicam enum
 * arrays, writes the maximum-size labels and calls SetIni_vVidGeni(false, false). Outside code
 * writes values, limits and steps into the numeric boxes through the public write-only properties.
 * Those properties raise p_nudValueChangedByCode around each write, so the ValueChanged handlers
 * ignore code-made changes instead of sending them straight back to pVidGeni. Closing stores the
 * window position and clears g_FLoaded.
 */
namespace Ixromex.nvVidGeni
{
    /// <summary>
    /// Combo boxes react only to SelectionChangeCommitted, and the check boxes have AutoCheck
    /// turned off. Setting SelectedIndex or Checked from code therefore raises no handler here, and
    /// only the numeric boxes need the p_nudValueChangedByCode guard.
    /// </summary>
    internal class vVidGeni : System.Windows.Forms.Form
    {
        public vVidGeni()
        {
            InitializeComponent();
            // Set after InitializeComponent, so these values win over whatever the designer block
            // assigns.
            Text = "Video GenICam Properties";
            ShowInTaskbar = false;
        }

        /// <summary>
        /// True only while one of the Inud… property setters is writing to a numeric box. Each
        /// ValueChanged handler returns at once while it is set. Every setter clears it again in
        /// both its normal path and its catch block, so it cannot stay raised and silence later
        /// user edits.
        /// </summary>
        bool p_nudValueChangedByCode = false;

        /// <summary>
        /// The order matters: the position is set before the form shows, the loaded flag is raised,
        /// the lists are filled, the labels are written, and SetIni_vVidGeni runs last, when every
        /// list already has its items.
        /// </summary>
        private void vVidGeni_Load(object sender, System.EventArgs e)
        {
            try {
                // With KeyPreview on, key presses aimed at any child control reach the form's
                // KeyDown and KeyPress handlers first, and those pass them to uUtility.
                KeyPreview = true;
                // The Help menu is hidden under the g_Thermoscreen licence flag; the mnuHelp_Click
                // handler stays wired but cannot be reached.
                if (Ixromex.npLicense.pLicense.g_Thermoscreen)
                    mnuHelp.Visible = false;
                setFormLocation();
                // The flag is raised before the lists are filled and before SetIni_vVidGeni runs,
                // so it already reads true while those calls execute; vVidGeni_FormClosed lowers
                // it.
                Ixromex.npVidGeni.pVidGeni.g_FLoaded = true;

                PopulateGeniComboControls();

                initControls();

                Ixromex.npVidGeni.pVidGeni.SetIni_vVidGeni(false, false);
            }
            catch (System.Exception ex) {
                // Any exception from the steps above goes to ProcessException and the form still
                // opens, possibly with some lists empty or labels left at their designer text.
                Ixromex.npException.pException.ProcessException(ex, true);
            }
            finally { }
        }

        /// <summary>
        /// The position comes from one of three branches, checked in order: under the Video
        /// Settings window (Thermoscreen licence with that window open), the remembered position if
        /// it fits, or next to panSlider. Any exception goes to ProcessException and the form keeps
        /// its default location.
        /// </summary>
        private void setFormLocation()
        {
            System.Drawing.Point p_pt = new System.Drawing.Point();
            System.Drawing.Point p_pt_abs = new System.Drawing.Point();

            try {
                // The Video Settings form's Left and Top+Height are taken as a point in
                // uMain.VUi's client area, so the new window's top-left corner lands at that
                // form's bottom-left corner.
                if (Ixromex.npLicense.pLicense.g_Thermoscreen && Ixromex.npVidSettings.pVidSettings.g_FLoaded) {
                    //Set position to the bottom of Video Settings window
                    p_pt = new System.Drawing.Point(Ixromex.npVidSettings.pVidSettings.g_Form.Left, Ixromex.npVidSettings.pVidSettings.g_Form.Top + Ixromex.npVidSettings.pVidSettings.g_Form.Height);
                    // PointToScreen turns the VUi client point into screen coordinates before it
                    // is assigned to Location.
                    p_pt_abs = uMain.VUi.PointToScreen(p_pt);
                    Location = p_pt_abs;
                }
                else if (Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize && Ixromex.npVidGeni.pVidGeni.g_WindowTop >= 0 && Ixromex.npVidGeni.pVidGeni.g_WindowLeft >= 0 && Ixromex.npVidGeni.pVidGeni.g_WindowTop <= (uMain.VUi.Height - Height) && Ixromex.npVidGeni.pVidGeni.g_WindowLeft <= (uMain.VUi.Width - Width)) {
                    //Set position to last locaion
                    Top = Ixromex.npVidGeni.pVidGeni.g_WindowTop;
                    // The saved values come from vVidGeni_FormClosing. They are used only if both
                    // are non-negative and the whole window fits inside VUi's size. For example,
                    // with VUi 1000 wide and this form 640 wide, a saved Left of 360 is accepted,
                    // but 400 falls through to the panSlider branch.
                    Left = Ixromex.npVidGeni.pVidGeni.g_WindowLeft;
                }
                else {
                    //Set position to right side of panSlider
                    p_pt = new System.Drawing.Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    p_pt_abs = uMain.VUi.PointToScreen(p_pt);
                    // The point is converted to screen coordinates in the same way as in the first
                    // branch.
                    Location = p_pt_abs;
                }
            }
            catch (System.Exception ex) {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
            finally { }
        }

        /// <summary>
        /// Saves the current screen position into pVidGeni so that setFormLocation can restore it
        /// the next time the form is opened, when g_RemWindowLocAndSize is on.
        /// </summary>
        private void vVidGeni_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Ixromex.npVidGeni.pVidGeni.g_WindowTop = Top;
            // Only the position is stored; the size is fixed by the FixedToolWindow border and
            // needs no saving.
            Ixromex.npVidGeni.pVidGeni.g_WindowLeft = Left;
        }

        private void vVidGeni_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Lowers the flag raised in vVidGeni_Load, so the flag is true only between loading
            // and closing.
            Ixromex.npVidGeni.pVidGeni.g_FLoaded = false;
        }

        private void vVidGeni_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Receives keys from any focused child, because KeyPreview is on; uUtility.KeyIsDown
            // decides what to do with them.
            Ixromex.nuUtility.uUtility.KeyIsDown(e);
        }

        private void vVidGeni_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character keys take the same route through uUtility.KeyIsPress.
            Ixromex.nuUtility.uUtility.KeyIsPress(e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container when disposing explicitly, then lets the
            // base form free its own handles.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code "
        /// <summary>
        /// Holds designer-created components that need disposing; Dispose releases it when not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The form's menu strip, holding File, Exit and Help; it is set as MainMenuStrip in
        /// InitializeComponent.
        /// </summary>
        private CustomMenuStrip.cusMenuStrip mstVidGeni;
        private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.GroupBox grpTransportLayerControl;
        private System.Windows.Forms.Label lblScreeningHeightMaxDim;
        private System.Windows.Forms.NumericUpDown nudPacketSize;
        private System.Windows.Forms.Label Label19;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudPacketDelay;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpAnalogControl;
        private System.Windows.Forms.GroupBox grpAcqControl;
        private System.Windows.Forms.GroupBox grpImageFormatControl;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblAcquisitionMode;
        private System.Windows.Forms.ComboBox cboAcquisitionMode;
        private System.Windows.Forms.GroupBox grpFrameRate;
        private System.Windows.Forms.CheckBox chkAcqFrameRateEnabled;
        private System.Windows.Forms.Label lblAcqFrameRateAuto;
        private System.Windows.Forms.ComboBox cboAcqFrameRateAuto;
        private System.Windows.Forms.Label lblVideoMode;
        private System.Windows.Forms.ComboBox cboVideoMode;
        private System.Windows.Forms.Label lblGainAuto;
        private System.Windows.Forms.ComboBox cboGainAuto;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboExposureAuto;
        private System.Windows.Forms.GroupBox grpDeviceControl;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudDevLinkThroughLim;
        private System.Windows.Forms.Label lblDevLinkThroughLim;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudHeartbeatTimeout;
        private System.Windows.Forms.Label lblHeartbeatTimeout;
        private System.Windows.Forms.NumericUpDown nudGain;
        private System.Windows.Forms.Label lblGain;
        private System.Windows.Forms.NumericUpDown nudExposureTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudAcqFrameRate;
        private System.Windows.Forms.GroupBox grpExposure;
        private System.Windows.Forms.Label lblExpCompensationAuto;
        private System.Windows.Forms.ComboBox cboExpCompensationAuto;
        private System.Windows.Forms.NumericUpDown nudExpCompensation;
        private System.Windows.Forms.Label lblExpCompensation;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown nudOffsetY;
        private System.Windows.Forms.Label lblOffsetYMax;
        private System.Windows.Forms.NumericUpDown nudOffsetX;
        private System.Windows.Forms.Label lblOffsetXMax;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.Label lblHeightMax;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.Label lblWidthMax;
        private System.Windows.Forms.Label lblPixelFormat;
        private System.Windows.Forms.ComboBox cboPixelFormat;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox grpBalanceRatio;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown nudBalanceRatioBlue;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown nudBalanceRatioGreen;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown nudBalanceRatioRed;
        private System.Windows.Forms.Label lblBalanceWhiteAuto;
        private System.Windows.Forms.ComboBox cboBalanceWhiteAuto;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cboUserSetSelector;
        private System.Windows.Forms.Label lblUserSetDefault;
        private System.Windows.Forms.ComboBox cboUserSetDefault;
        private System.Windows.Forms.Button btnUserSetSave;
        private System.Windows.Forms.Button btnUserSetLoad;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboExposureMode;
        private System.Windows.Forms.CheckBox chkReverseY;
        private System.Windows.Forms.CheckBox chkReverseX;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.mstVidGeni = new CustomMenuStrip.cusMenuStrip();
            this.FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.grpTransportLayerControl = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nudHeartbeatTimeout = new System.Windows.Forms.NumericUpDown();
            this.nudPacketDelay = new System.Windows.Forms.NumericUpDown();
            this.lblHeartbeatTimeout = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblScreeningHeightMaxDim = new System.Windows.Forms.Label();
            this.nudPacketSize = new System.Windows.Forms.NumericUpDown();
            this.Label19 = new System.Windows.Forms.Label();
            this.grpAnalogControl = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.grpBalanceRatio = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.nudBalanceRatioBlue = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.nudBalanceRatioGreen = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.nudBalanceRatioRed = new System.Windows.Forms.NumericUpDown();
            this.lblBalanceWhiteAuto = new System.Windows.Forms.Label();
            this.cboBalanceWhiteAuto = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboGainAuto = new System.Windows.Forms.ComboBox();
            this.nudGain = new System.Windows.Forms.NumericUpDown();
            this.lblGainAuto = new System.Windows.Forms.Label();
            this.lblGain = new System.Windows.Forms.Label();
            this.grpAcqControl = new System.Windows.Forms.GroupBox();
            this.grpExposure = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cboExposureMode = new System.Windows.Forms.ComboBox();
            this.nudExpCompensation = new System.Windows.Forms.NumericUpDown();
            this.lblExpCompensation = new System.Windows.Forms.Label();
            this.lblExpCompensationAuto = new System.Windows.Forms.Label();
            this.cboExpCompensationAuto = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboExposureAuto = new System.Windows.Forms.ComboBox();
            this.nudExposureTime = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.grpFrameRate = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.nudAcqFrameRate = new System.Windows.Forms.NumericUpDown();
            this.lblAcqFrameRateAuto = new System.Windows.Forms.Label();
            this.cboAcqFrameRateAuto = new System.Windows.Forms.ComboBox();
            this.chkAcqFrameRateEnabled = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblAcquisitionMode = new System.Windows.Forms.Label();
            this.cboAcquisitionMode = new System.Windows.Forms.ComboBox();
            this.grpImageFormatControl = new System.Windows.Forms.GroupBox();
            this.chkReverseY = new System.Windows.Forms.CheckBox();
            this.chkReverseX = new System.Windows.Forms.CheckBox();
            this.nudOffsetY = new System.Windows.Forms.NumericUpDown();
            this.lblOffsetYMax = new System.Windows.Forms.Label();
            this.nudOffsetX = new System.Windows.Forms.NumericUpDown();
            this.lblOffsetXMax = new System.Windows.Forms.Label();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.lblHeightMax = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.lblWidthMax = new System.Windows.Forms.Label();
            this.lblPixelFormat = new System.Windows.Forms.Label();
            this.cboPixelFormat = new System.Windows.Forms.ComboBox();
            this.lblVideoMode = new System.Windows.Forms.Label();
            this.cboVideoMode = new System.Windows.Forms.ComboBox();
            this.grpDeviceControl = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nudDevLinkThroughLim = new System.Windows.Forms.NumericUpDown();
            this.lblDevLinkThroughLim = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnUserSetSave = new System.Windows.Forms.Button();
            this.btnUserSetLoad = new System.Windows.Forms.Button();
            this.lblUserSetDefault = new System.Windows.Forms.Label();
            this.cboUserSetDefault = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cboUserSetSelector = new System.Windows.Forms.ComboBox();
            this.mstVidGeni.SuspendLayout();
            this.grpTransportLayerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeartbeatTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPacketDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPacketSize)).BeginInit();
            this.grpAnalogControl.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grpBalanceRatio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBalanceRatioBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBalanceRatioGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBalanceRatioRed)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGain)).BeginInit();
            this.grpAcqControl.SuspendLayout();
            this.grpExposure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpCompensation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExposureTime)).BeginInit();
            this.grpFrameRate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAcqFrameRate)).BeginInit();
            this.grpImageFormatControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffsetY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffsetX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.grpDeviceControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDevLinkThroughLim)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mstVidGeni
            // 
            this.mstVidGeni.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileToolStripMenuItem,
            this.mnuHelp});
            this.mstVidGeni.Location = new System.Drawing.Point(0, 0);
            this.mstVidGeni.Name = "mstVidGeni";
            this.mstVidGeni.Size = new System.Drawing.Size(629, 24);
            this.mstVidGeni.TabIndex = 0;
            this.mstVidGeni.Text = "MenuStrip1";
            // 
            // FileToolStripMenuItem
            // 
            this.FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
            this.FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.FileToolStripMenuItem.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(93, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // grpTransportLayerControl
            // 
            this.grpTransportLayerControl.Controls.Add(this.label1);
            this.grpTransportLayerControl.Controls.Add(this.label4);
            this.grpTransportLayerControl.Controls.Add(this.nudHeartbeatTimeout);
            this.grpTransportLayerControl.Controls.Add(this.nudPacketDelay);
            this.grpTransportLayerControl.Controls.Add(this.lblHeartbeatTimeout);
            this.grpTransportLayerControl.Controls.Add(this.label5);
            this.grpTransportLayerControl.Controls.Add(this.lblScreeningHeightMaxDim);
            this.grpTransportLayerControl.Controls.Add(this.nudPacketSize);
            this.grpTransportLayerControl.Controls.Add(this.Label19);
            this.grpTransportLayerControl.Location = new System.Drawing.Point(318, 238);
            this.grpTransportLayerControl.Name = "grpTransportLayerControl";
            this.grpTransportLayerControl.Size = new System.Drawing.Size(300, 65);
            this.grpTransportLayerControl.TabIndex = 5;
            this.grpTransportLayerControl.TabStop = false;
            this.grpTransportLayerControl.Text = "Transport Layer Control";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(76, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "msec";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(261, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "ticks";
            // 
            // nudHeartbeatTimeout
            // 
            this.nudHeartbeatTimeout.Location = new System.Drawing.Point(13, 32);
            this.nudHeartbeatTimeout.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudHeartbeatTimeout.Name = "nudHeartbeatTimeout";
            this.nudHeartbeatTimeout.Size = new System.Drawing.Size(60, 20);
            this.nudHeartbeatTimeout.TabIndex = 0;
            this.nudHeartbeatTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudHeartbeatTimeout.ThousandsSeparator = true;
            this.nudHeartbeatTimeout.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudHeartbeatTimeout.Value = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudHeartbeatTimeout.ValueChanged += new System.EventHandler(this.nudHeartbeatTimeout_ValueChanged);
            // 
            // nudPacketDelay
            // 
            this.nudPacketDelay.Location = new System.Drawing.Point(208, 34);
            this.nudPacketDelay.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPacketDelay.Name = "nudPacketDelay";
            this.nudPacketDelay.Size = new System.Drawing.Size(50, 20);
            this.nudPacketDelay.TabIndex = 2;
            this.nudPacketDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPacketDelay.ThousandsSeparator = true;
            this.nudPacketDelay.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudPacketDelay.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            this.nudPacketDelay.ValueChanged += new System.EventHandler(this.nudPacketDelay_ValueChanged);
            // 
            // lblHeartbeatTimeout
            // 
            this.lblHeartbeatTimeout.AutoSize = true;
            this.lblHeartbeatTimeout.Location = new System.Drawing.Point(10, 16);
            this.lblHeartbeatTimeout.Name = "lblHeartbeatTimeout";
            this.lblHeartbeatTimeout.Size = new System.Drawing.Size(95, 13);
            this.lblHeartbeatTimeout.TabIndex = 30;
            this.lblHeartbeatTimeout.Text = "Heartbeat Timeout";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(205, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Packet Delay";
            // 
            // lblScreeningHeightMaxDim
            // 
            this.lblScreeningHeightMaxDim.AutoSize = true;
            this.lblScreeningHeightMaxDim.Location = new System.Drawing.Point(170, 34);
            this.lblScreeningHeightMaxDim.Name = "lblScreeningHeightMaxDim";
            this.lblScreeningHeightMaxDim.Size = new System.Drawing.Size(32, 13);
            this.lblScreeningHeightMaxDim.TabIndex = 8;
            this.lblScreeningHeightMaxDim.Text = "bytes";
            // 
            // nudPacketSize
            // 
            this.nudPacketSize.Location = new System.Drawing.Point(117, 32);
            this.nudPacketSize.Maximum = new decimal(new int[] {
            9014,
            0,
            0,
            0});
            this.nudPacketSize.Minimum = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.nudPacketSize.Name = "nudPacketSize";
            this.nudPacketSize.Size = new System.Drawing.Size(50, 20);
            this.nudPacketSize.TabIndex = 1;
            this.nudPacketSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPacketSize.ThousandsSeparator = true;
            this.nudPacketSize.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudPacketSize.Value = new decimal(new int[] {
            9000,
            0,
            0,
            0});
            this.nudPacketSize.ValueChanged += new System.EventHandler(this.nudPacketSize_ValueChanged);
            // 
            // Label19
            // 
            this.Label19.AutoSize = true;
            this.Label19.Location = new System.Drawing.Point(114, 16);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(64, 13);
            this.Label19.TabIndex = 6;
            this.Label19.Text = "Packet Size";
            // 
            // grpAnalogControl
            // 
            this.grpAnalogControl.Controls.Add(this.groupBox4);
            this.grpAnalogControl.Controls.Add(this.groupBox2);
            this.grpAnalogControl.Location = new System.Drawing.Point(318, 32);
            this.grpAnalogControl.Name = "grpAnalogControl";
            this.grpAnalogControl.Size = new System.Drawing.Size(300, 200);
            this.grpAnalogControl.TabIndex = 3;
            this.grpAnalogControl.TabStop = false;
            this.grpAnalogControl.Text = "Analog Control";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.grpBalanceRatio);
            this.groupBox4.Controls.Add(this.lblBalanceWhiteAuto);
            this.groupBox4.Controls.Add(this.cboBalanceWhiteAuto);
            this.groupBox4.Location = new System.Drawing.Point(11, 19);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(138, 170);
            this.groupBox4.TabIndex = 19;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Color Balance";
            // 
            // grpBalanceRatio
            // 
            this.grpBalanceRatio.Controls.Add(this.label14);
            this.grpBalanceRatio.Controls.Add(this.nudBalanceRatioBlue);
            this.grpBalanceRatio.Controls.Add(this.label15);
            this.grpBalanceRatio.Controls.Add(this.nudBalanceRatioGreen);
            this.grpBalanceRatio.Controls.Add(this.label16);
            this.grpBalanceRatio.Controls.Add(this.nudBalanceRatioRed);
            this.grpBalanceRatio.Location = new System.Drawing.Point(14, 59);
            this.grpBalanceRatio.Name = "grpBalanceRatio";
            this.grpBalanceRatio.Size = new System.Drawing.Size(112, 100);
            this.grpBalanceRatio.TabIndex = 7;
            this.grpBalanceRatio.TabStop = false;
            this.grpBalanceRatio.Text = "Balance Ratio";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(11, 73);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 13);
            this.label14.TabIndex = 8;
            this.label14.Text = "Blue";
            // 
            // nudBalanceRatioBlue
            // 
            this.nudBalanceRatioBlue.Location = new System.Drawing.Point(53, 71);
            this.nudBalanceRatioBlue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBalanceRatioBlue.Name = "nudBalanceRatioBlue";
            this.nudBalanceRatioBlue.Size = new System.Drawing.Size(45, 20);
            this.nudBalanceRatioBlue.TabIndex = 2;
            this.nudBalanceRatioBlue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBalanceRatioBlue.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudBalanceRatioBlue.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBalanceRatioBlue.ValueChanged += new System.EventHandler(this.nudBalanceRatioBlue_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(11, 47);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(36, 13);
            this.label15.TabIndex = 6;
            this.label15.Text = "Green";
            // 
            // nudBalanceRatioGreen
            // 
            this.nudBalanceRatioGreen.Location = new System.Drawing.Point(53, 45);
            this.nudBalanceRatioGreen.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBalanceRatioGreen.Name = "nudBalanceRatioGreen";
            this.nudBalanceRatioGreen.Size = new System.Drawing.Size(45, 20);
            this.nudBalanceRatioGreen.TabIndex = 1;
            this.nudBalanceRatioGreen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBalanceRatioGreen.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudBalanceRatioGreen.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBalanceRatioGreen.ValueChanged += new System.EventHandler(this.nudBalanceRatioGreen_ValueChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(11, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(27, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Red";
            // 
            // nudBalanceRatioRed
            // 
            this.nudBalanceRatioRed.Location = new System.Drawing.Point(53, 19);
            this.nudBalanceRatioRed.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBalanceRatioRed.Name = "nudBalanceRatioRed";
            this.nudBalanceRatioRed.Size = new System.Drawing.Size(45, 20);
            this.nudBalanceRatioRed.TabIndex = 0;
            this.nudBalanceRatioRed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudBalanceRatioRed.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudBalanceRatioRed.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBalanceRatioRed.ValueChanged += new System.EventHandler(this.nudBalanceRatioRed_ValueChanged);
            // 
            // lblBalanceWhiteAuto
            // 
            this.lblBalanceWhiteAuto.AutoSize = true;
            this.lblBalanceWhiteAuto.Location = new System.Drawing.Point(11, 16);
            this.lblBalanceWhiteAuto.Name = "lblBalanceWhiteAuto";
            this.lblBalanceWhiteAuto.Size = new System.Drawing.Size(102, 13);
            this.lblBalanceWhiteAuto.TabIndex = 27;
            this.lblBalanceWhiteAuto.Text = "Balance White Auto";
            // 
            // cboBalanceWhiteAuto
            // 
            this.cboBalanceWhiteAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBalanceWhiteAuto.FormattingEnabled = true;
            this.cboBalanceWhiteAuto.Location = new System.Drawing.Point(14, 32);
            this.cboBalanceWhiteAuto.Name = "cboBalanceWhiteAuto";
            this.cboBalanceWhiteAuto.Size = new System.Drawing.Size(100, 21);
            this.cboBalanceWhiteAuto.TabIndex = 0;
            this.cboBalanceWhiteAuto.SelectionChangeCommitted += new System.EventHandler(this.cboBalanceWhiteAuto_SelectionChangeCommitted);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cboGainAuto);
            this.groupBox2.Controls.Add(this.nudGain);
            this.groupBox2.Controls.Add(this.lblGainAuto);
            this.groupBox2.Controls.Add(this.lblGain);
            this.groupBox2.Location = new System.Drawing.Point(159, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(125, 105);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Gain";
            // 
            // cboGainAuto
            // 
            this.cboGainAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboGainAuto.FormattingEnabled = true;
            this.cboGainAuto.Location = new System.Drawing.Point(14, 32);
            this.cboGainAuto.Name = "cboGainAuto";
            this.cboGainAuto.Size = new System.Drawing.Size(100, 21);
            this.cboGainAuto.TabIndex = 0;
            this.cboGainAuto.SelectionChangeCommitted += new System.EventHandler(this.cboGainAuto_SelectionChangeCommitted);
            // 
            // nudGain
            // 
            this.nudGain.DecimalPlaces = 1;
            this.nudGain.Location = new System.Drawing.Point(14, 72);
            this.nudGain.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudGain.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudGain.Name = "nudGain";
            this.nudGain.Size = new System.Drawing.Size(60, 20);
            this.nudGain.TabIndex = 1;
            this.nudGain.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudGain.ThousandsSeparator = true;
            this.nudGain.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudGain.Value = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudGain.ValueChanged += new System.EventHandler(this.nudGain_ValueChanged);
            // 
            // lblGainAuto
            // 
            this.lblGainAuto.AutoSize = true;
            this.lblGainAuto.Location = new System.Drawing.Point(11, 16);
            this.lblGainAuto.Name = "lblGainAuto";
            this.lblGainAuto.Size = new System.Drawing.Size(54, 13);
            this.lblGainAuto.TabIndex = 25;
            this.lblGainAuto.Text = "Gain Auto";
            // 
            // lblGain
            // 
            this.lblGain.AutoSize = true;
            this.lblGain.Location = new System.Drawing.Point(11, 56);
            this.lblGain.Name = "lblGain";
            this.lblGain.Size = new System.Drawing.Size(29, 13);
            this.lblGain.TabIndex = 26;
            this.lblGain.Text = "Gain";
            // 
            // grpAcqControl
            // 
            this.grpAcqControl.Controls.Add(this.grpExposure);
            this.grpAcqControl.Controls.Add(this.grpFrameRate);
            this.grpAcqControl.Controls.Add(this.lblAcquisitionMode);
            this.grpAcqControl.Controls.Add(this.cboAcquisitionMode);
            this.grpAcqControl.Location = new System.Drawing.Point(12, 213);
            this.grpAcqControl.Name = "grpAcqControl";
            this.grpAcqControl.Size = new System.Drawing.Size(300, 255);
            this.grpAcqControl.TabIndex = 4;
            this.grpAcqControl.TabStop = false;
            this.grpAcqControl.Text = "Acquisition Control";
            // 
            // grpExposure
            // 
            this.grpExposure.Controls.Add(this.label10);
            this.grpExposure.Controls.Add(this.cboExposureMode);
            this.grpExposure.Controls.Add(this.nudExpCompensation);
            this.grpExposure.Controls.Add(this.lblExpCompensation);
            this.grpExposure.Controls.Add(this.lblExpCompensationAuto);
            this.grpExposure.Controls.Add(this.cboExpCompensationAuto);
            this.grpExposure.Controls.Add(this.label7);
            this.grpExposure.Controls.Add(this.label3);
            this.grpExposure.Controls.Add(this.cboExposureAuto);
            this.grpExposure.Controls.Add(this.nudExposureTime);
            this.grpExposure.Controls.Add(this.label2);
            this.grpExposure.Location = new System.Drawing.Point(155, 16);
            this.grpExposure.Name = "grpExposure";
            this.grpExposure.Size = new System.Drawing.Size(130, 230);
            this.grpExposure.TabIndex = 2;
            this.grpExposure.TabStop = false;
            this.grpExposure.Text = "Exposure";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(81, 13);
            this.label10.TabIndex = 27;
            this.label10.Text = "Exposure Mode";
            // 
            // cboExposureMode
            // 
            this.cboExposureMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExposureMode.FormattingEnabled = true;
            this.cboExposureMode.Location = new System.Drawing.Point(14, 32);
            this.cboExposureMode.Name = "cboExposureMode";
            this.cboExposureMode.Size = new System.Drawing.Size(100, 21);
            this.cboExposureMode.TabIndex = 26;
            this.cboExposureMode.SelectionChangeCommitted += new System.EventHandler(this.cboExposureMode_SelectionChangeCommitted);
            // 
            // nudExpCompensation
            // 
            this.nudExpCompensation.DecimalPlaces = 1;
            this.nudExpCompensation.Location = new System.Drawing.Point(14, 201);
            this.nudExpCompensation.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.nudExpCompensation.Name = "nudExpCompensation";
            this.nudExpCompensation.Size = new System.Drawing.Size(60, 20);
            this.nudExpCompensation.TabIndex = 3;
            this.nudExpCompensation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudExpCompensation.ThousandsSeparator = true;
            this.nudExpCompensation.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudExpCompensation.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudExpCompensation.ValueChanged += new System.EventHandler(this.nudExpCompensation_ValueChanged);
            // 
            // lblExpCompensation
            // 
            this.lblExpCompensation.AutoSize = true;
            this.lblExpCompensation.Location = new System.Drawing.Point(11, 185);
            this.lblExpCompensation.Name = "lblExpCompensation";
            this.lblExpCompensation.Size = new System.Drawing.Size(98, 13);
            this.lblExpCompensation.TabIndex = 33;
            this.lblExpCompensation.Text = "Exp. Compensation";
            // 
            // lblExpCompensationAuto
            // 
            this.lblExpCompensationAuto.AutoSize = true;
            this.lblExpCompensationAuto.Location = new System.Drawing.Point(11, 145);
            this.lblExpCompensationAuto.Name = "lblExpCompensationAuto";
            this.lblExpCompensationAuto.Size = new System.Drawing.Size(99, 13);
            this.lblExpCompensationAuto.TabIndex = 32;
            this.lblExpCompensationAuto.Text = "Compensation Auto";
            // 
            // cboExpCompensationAuto
            // 
            this.cboExpCompensationAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpCompensationAuto.FormattingEnabled = true;
            this.cboExpCompensationAuto.Location = new System.Drawing.Point(14, 161);
            this.cboExpCompensationAuto.Name = "cboExpCompensationAuto";
            this.cboExpCompensationAuto.Size = new System.Drawing.Size(100, 21);
            this.cboExpCompensationAuto.TabIndex = 2;
            this.cboExpCompensationAuto.SelectionChangeCommitted += new System.EventHandler(this.cboExpCompensationAuto_SelectionChangeCommitted);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "Exposure Auto";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(96, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "usec";
            // 
            // cboExposureAuto
            // 
            this.cboExposureAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExposureAuto.FormattingEnabled = true;
            this.cboExposureAuto.Location = new System.Drawing.Point(14, 72);
            this.cboExposureAuto.Name = "cboExposureAuto";
            this.cboExposureAuto.Size = new System.Drawing.Size(100, 21);
            this.cboExposureAuto.TabIndex = 0;
            this.cboExposureAuto.SelectionChangeCommitted += new System.EventHandler(this.cboExposureAuto_SelectionChangeCommitted);
            // 
            // nudExposureTime
            // 
            this.nudExposureTime.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudExposureTime.Location = new System.Drawing.Point(14, 112);
            this.nudExposureTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudExposureTime.Name = "nudExposureTime";
            this.nudExposureTime.Size = new System.Drawing.Size(80, 20);
            this.nudExposureTime.TabIndex = 1;
            this.nudExposureTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudExposureTime.ThousandsSeparator = true;
            this.nudExposureTime.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudExposureTime.Value = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudExposureTime.ValueChanged += new System.EventHandler(this.nudExposureTime_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Exposure Time";
            // 
            // grpFrameRate
            // 
            this.grpFrameRate.Controls.Add(this.label8);
            this.grpFrameRate.Controls.Add(this.nudAcqFrameRate);
            this.grpFrameRate.Controls.Add(this.lblAcqFrameRateAuto);
            this.grpFrameRate.Controls.Add(this.cboAcqFrameRateAuto);
            this.grpFrameRate.Controls.Add(this.chkAcqFrameRateEnabled);
            this.grpFrameRate.Controls.Add(this.label6);
            this.grpFrameRate.Location = new System.Drawing.Point(14, 64);
            this.grpFrameRate.Name = "grpFrameRate";
            this.grpFrameRate.Size = new System.Drawing.Size(130, 142);
            this.grpFrameRate.TabIndex = 1;
            this.grpFrameRate.TabStop = false;
            this.grpFrameRate.Text = "Frame Rate";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(76, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 29;
            this.label8.Text = "frames/s";
            // 
            // nudAcqFrameRate
            // 
            this.nudAcqFrameRate.DecimalPlaces = 3;
            this.nudAcqFrameRate.Location = new System.Drawing.Point(14, 105);
            this.nudAcqFrameRate.Name = "nudAcqFrameRate";
            this.nudAcqFrameRate.Size = new System.Drawing.Size(60, 20);
            this.nudAcqFrameRate.TabIndex = 1;
            this.nudAcqFrameRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAcqFrameRate.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudAcqFrameRate.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudAcqFrameRate.ValueChanged += new System.EventHandler(this.nudAcqFrameRate_ValueChanged);
            // 
            // lblAcqFrameRateAuto
            // 
            this.lblAcqFrameRateAuto.AutoSize = true;
            this.lblAcqFrameRateAuto.Location = new System.Drawing.Point(11, 44);
            this.lblAcqFrameRateAuto.Name = "lblAcqFrameRateAuto";
            this.lblAcqFrameRateAuto.Size = new System.Drawing.Size(29, 13);
            this.lblAcqFrameRateAuto.TabIndex = 23;
            this.lblAcqFrameRateAuto.Text = "Auto";
            // 
            // cboAcqFrameRateAuto
            // 
            this.cboAcqFrameRateAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAcqFrameRateAuto.FormattingEnabled = true;
            this.cboAcqFrameRateAuto.Location = new System.Drawing.Point(14, 60);
            this.cboAcqFrameRateAuto.Name = "cboAcqFrameRateAuto";
            this.cboAcqFrameRateAuto.Size = new System.Drawing.Size(100, 21);
            this.cboAcqFrameRateAuto.TabIndex = 0;
            this.cboAcqFrameRateAuto.SelectionChangeCommitted += new System.EventHandler(this.cboAcqFrameRateAuto_SelectionChangeCommitted);
            // 
            // chkAcqFrameRateEnabled
            // 
            this.chkAcqFrameRateEnabled.AutoCheck = false;
            this.chkAcqFrameRateEnabled.AutoSize = true;
            this.chkAcqFrameRateEnabled.Location = new System.Drawing.Point(11, 24);
            this.chkAcqFrameRateEnabled.Name = "chkAcqFrameRateEnabled";
            this.chkAcqFrameRateEnabled.Size = new System.Drawing.Size(101, 17);
            this.chkAcqFrameRateEnabled.TabIndex = 21;
            this.chkAcqFrameRateEnabled.Text = "Control Enabled";
            this.chkAcqFrameRateEnabled.UseVisualStyleBackColor = true;
            this.chkAcqFrameRateEnabled.Click += new System.EventHandler(this.chkAcqFrameRateEnabled_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Frame Rate";
            // 
            // lblAcquisitionMode
            // 
            this.lblAcquisitionMode.AutoSize = true;
            this.lblAcquisitionMode.Location = new System.Drawing.Point(11, 16);
            this.lblAcquisitionMode.Name = "lblAcquisitionMode";
            this.lblAcquisitionMode.Size = new System.Drawing.Size(88, 13);
            this.lblAcquisitionMode.TabIndex = 16;
            this.lblAcquisitionMode.Text = "Acquisition Mode";
            // 
            // cboAcquisitionMode
            // 
            this.cboAcquisitionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAcquisitionMode.FormattingEnabled = true;
            this.cboAcquisitionMode.Location = new System.Drawing.Point(14, 32);
            this.cboAcquisitionMode.Name = "cboAcquisitionMode";
            this.cboAcquisitionMode.Size = new System.Drawing.Size(100, 21);
            this.cboAcquisitionMode.TabIndex = 0;
            this.cboAcquisitionMode.SelectionChangeCommitted += new System.EventHandler(this.cboAcquisitionMode_SelectionChangeCommitted);
            // 
            // grpImageFormatControl
            // 
            this.grpImageFormatControl.Controls.Add(this.chkReverseY);
            this.grpImageFormatControl.Controls.Add(this.chkReverseX);
            this.grpImageFormatControl.Controls.Add(this.nudOffsetY);
            this.grpImageFormatControl.Controls.Add(this.lblOffsetYMax);
            this.grpImageFormatControl.Controls.Add(this.nudOffsetX);
            this.grpImageFormatControl.Controls.Add(this.lblOffsetXMax);
            this.grpImageFormatControl.Controls.Add(this.nudHeight);
            this.grpImageFormatControl.Controls.Add(this.lblHeightMax);
            this.grpImageFormatControl.Controls.Add(this.nudWidth);
            this.grpImageFormatControl.Controls.Add(this.lblWidthMax);
            this.grpImageFormatControl.Controls.Add(this.lblPixelFormat);
            this.grpImageFormatControl.Controls.Add(this.cboPixelFormat);
            this.grpImageFormatControl.Controls.Add(this.lblVideoMode);
            this.grpImageFormatControl.Controls.Add(this.cboVideoMode);
            this.grpImageFormatControl.Location = new System.Drawing.Point(12, 32);
            this.grpImageFormatControl.Name = "grpImageFormatControl";
            this.grpImageFormatControl.Size = new System.Drawing.Size(300, 175);
            this.grpImageFormatControl.TabIndex = 2;
            this.grpImageFormatControl.TabStop = false;
            this.grpImageFormatControl.Text = "Image Format Control";
            // 
            // chkReverseY
            // 
            this.chkReverseY.AutoCheck = false;
            this.chkReverseY.AutoSize = true;
            this.chkReverseY.Location = new System.Drawing.Point(14, 132);
            this.chkReverseY.Name = "chkReverseY";
            this.chkReverseY.Size = new System.Drawing.Size(73, 17);
            this.chkReverseY.TabIndex = 42;
            this.chkReverseY.Text = "ReverseY";
            this.chkReverseY.UseVisualStyleBackColor = true;
            this.chkReverseY.Click += new System.EventHandler(this.chkReverseY_Click);
            // 
            // chkReverseX
            // 
            this.chkReverseX.AutoCheck = false;
            this.chkReverseX.AutoSize = true;
            this.chkReverseX.Location = new System.Drawing.Point(14, 109);
            this.chkReverseX.Name = "chkReverseX";
            this.chkReverseX.Size = new System.Drawing.Size(73, 17);
            this.chkReverseX.TabIndex = 41;
            this.chkReverseX.Text = "ReverseX";
            this.chkReverseX.UseVisualStyleBackColor = true;
            this.chkReverseX.Click += new System.EventHandler(this.chkReverseX_Click);
            // 
            // nudOffsetY
            // 
            this.nudOffsetY.Location = new System.Drawing.Point(225, 78);
            this.nudOffsetY.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudOffsetY.Name = "nudOffsetY";
            this.nudOffsetY.Size = new System.Drawing.Size(60, 20);
            this.nudOffsetY.TabIndex = 39;
            this.nudOffsetY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOffsetY.ThousandsSeparator = true;
            this.nudOffsetY.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudOffsetY.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.nudOffsetY.ValueChanged += new System.EventHandler(this.nudOffsetY_ValueChanged);
            // 
            // lblOffsetYMax
            // 
            this.lblOffsetYMax.AutoSize = true;
            this.lblOffsetYMax.Location = new System.Drawing.Point(222, 62);
            this.lblOffsetYMax.Name = "lblOffsetYMax";
            this.lblOffsetYMax.Size = new System.Drawing.Size(45, 13);
            this.lblOffsetYMax.TabIndex = 40;
            this.lblOffsetYMax.Text = "Offset Y";
            // 
            // nudOffsetX
            // 
            this.nudOffsetX.Location = new System.Drawing.Point(146, 78);
            this.nudOffsetX.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudOffsetX.Name = "nudOffsetX";
            this.nudOffsetX.Size = new System.Drawing.Size(60, 20);
            this.nudOffsetX.TabIndex = 37;
            this.nudOffsetX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudOffsetX.ThousandsSeparator = true;
            this.nudOffsetX.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudOffsetX.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.nudOffsetX.ValueChanged += new System.EventHandler(this.nudOffsetX_ValueChanged);
            // 
            // lblOffsetXMax
            // 
            this.lblOffsetXMax.AutoSize = true;
            this.lblOffsetXMax.Location = new System.Drawing.Point(143, 62);
            this.lblOffsetXMax.Name = "lblOffsetXMax";
            this.lblOffsetXMax.Size = new System.Drawing.Size(45, 13);
            this.lblOffsetXMax.TabIndex = 38;
            this.lblOffsetXMax.Text = "Offset X";
            // 
            // nudHeight
            // 
            this.nudHeight.Location = new System.Drawing.Point(225, 33);
            this.nudHeight.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(60, 20);
            this.nudHeight.TabIndex = 33;
            this.nudHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudHeight.ThousandsSeparator = true;
            this.nudHeight.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudHeight.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.nudHeight.ValueChanged += new System.EventHandler(this.nudHeight_ValueChanged);
            // 
            // lblHeightMax
            // 
            this.lblHeightMax.AutoSize = true;
            this.lblHeightMax.Location = new System.Drawing.Point(222, 17);
            this.lblHeightMax.Name = "lblHeightMax";
            this.lblHeightMax.Size = new System.Drawing.Size(38, 13);
            this.lblHeightMax.TabIndex = 34;
            this.lblHeightMax.Text = "Height";
            // 
            // nudWidth
            // 
            this.nudWidth.Location = new System.Drawing.Point(146, 33);
            this.nudWidth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(60, 20);
            this.nudWidth.TabIndex = 31;
            this.nudWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudWidth.ThousandsSeparator = true;
            this.nudWidth.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudWidth.Value = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.nudWidth.ValueChanged += new System.EventHandler(this.nudWidth_ValueChanged);
            // 
            // lblWidthMax
            // 
            this.lblWidthMax.AutoSize = true;
            this.lblWidthMax.Location = new System.Drawing.Point(143, 17);
            this.lblWidthMax.Name = "lblWidthMax";
            this.lblWidthMax.Size = new System.Drawing.Size(35, 13);
            this.lblWidthMax.TabIndex = 32;
            this.lblWidthMax.Text = "Width";
            // 
            // lblPixelFormat
            // 
            this.lblPixelFormat.AutoSize = true;
            this.lblPixelFormat.Location = new System.Drawing.Point(11, 16);
            this.lblPixelFormat.Name = "lblPixelFormat";
            this.lblPixelFormat.Size = new System.Drawing.Size(64, 13);
            this.lblPixelFormat.TabIndex = 30;
            this.lblPixelFormat.Text = "Pixel Format";
            // 
            // cboPixelFormat
            // 
            this.cboPixelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPixelFormat.FormattingEnabled = true;
            this.cboPixelFormat.Location = new System.Drawing.Point(14, 32);
            this.cboPixelFormat.Name = "cboPixelFormat";
            this.cboPixelFormat.Size = new System.Drawing.Size(100, 21);
            this.cboPixelFormat.TabIndex = 29;
            this.cboPixelFormat.SelectionChangeCommitted += new System.EventHandler(this.cboPixelFormat_SelectionChangeCommitted);
            // 
            // lblVideoMode
            // 
            this.lblVideoMode.AutoSize = true;
            this.lblVideoMode.Location = new System.Drawing.Point(11, 61);
            this.lblVideoMode.Name = "lblVideoMode";
            this.lblVideoMode.Size = new System.Drawing.Size(64, 13);
            this.lblVideoMode.TabIndex = 18;
            this.lblVideoMode.Text = "Video Mode";
            // 
            // cboVideoMode
            // 
            this.cboVideoMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboVideoMode.FormattingEnabled = true;
            this.cboVideoMode.Location = new System.Drawing.Point(14, 77);
            this.cboVideoMode.Name = "cboVideoMode";
            this.cboVideoMode.Size = new System.Drawing.Size(100, 21);
            this.cboVideoMode.TabIndex = 0;
            this.cboVideoMode.SelectionChangeCommitted += new System.EventHandler(this.cboVideoMode_SelectionChangeCommitted);
            // 
            // grpDeviceControl
            // 
            this.grpDeviceControl.Controls.Add(this.label9);
            this.grpDeviceControl.Controls.Add(this.nudDevLinkThroughLim);
            this.grpDeviceControl.Controls.Add(this.lblDevLinkThroughLim);
            this.grpDeviceControl.Location = new System.Drawing.Point(318, 309);
            this.grpDeviceControl.Name = "grpDeviceControl";
            this.grpDeviceControl.Size = new System.Drawing.Size(300, 60);
            this.grpDeviceControl.TabIndex = 1;
            this.grpDeviceControl.TabStop = false;
            this.grpDeviceControl.Text = "Device Control";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(110, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "bytes";
            // 
            // nudDevLinkThroughLim
            // 
            this.nudDevLinkThroughLim.Location = new System.Drawing.Point(14, 32);
            this.nudDevLinkThroughLim.Maximum = new decimal(new int[] {
            125000000,
            0,
            0,
            0});
            this.nudDevLinkThroughLim.Name = "nudDevLinkThroughLim";
            this.nudDevLinkThroughLim.Size = new System.Drawing.Size(90, 20);
            this.nudDevLinkThroughLim.TabIndex = 0;
            this.nudDevLinkThroughLim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDevLinkThroughLim.ThousandsSeparator = true;
            this.nudDevLinkThroughLim.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudDevLinkThroughLim.Value = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.nudDevLinkThroughLim.ValueChanged += new System.EventHandler(this.nudDevLinkThroughLim_ValueChanged);
            // 
            // lblDevLinkThroughLim
            // 
            this.lblDevLinkThroughLim.AutoSize = true;
            this.lblDevLinkThroughLim.Location = new System.Drawing.Point(11, 16);
            this.lblDevLinkThroughLim.Name = "lblDevLinkThroughLim";
            this.lblDevLinkThroughLim.Size = new System.Drawing.Size(146, 13);
            this.lblDevLinkThroughLim.TabIndex = 9;
            this.lblDevLinkThroughLim.Text = "Device Link Throughput Limit";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnUserSetSave);
            this.groupBox1.Controls.Add(this.btnUserSetLoad);
            this.groupBox1.Controls.Add(this.lblUserSetDefault);
            this.groupBox1.Controls.Add(this.cboUserSetDefault);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cboUserSetSelector);
            this.groupBox1.Location = new System.Drawing.Point(318, 375);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 93);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "User Set Control";
            // 
            // btnUserSetSave
            // 
            this.btnUserSetSave.Location = new System.Drawing.Point(83, 59);
            this.btnUserSetSave.Name = "btnUserSetSave";
            this.btnUserSetSave.Size = new System.Drawing.Size(50, 23);
            this.btnUserSetSave.TabIndex = 22;
            this.btnUserSetSave.Text = "Save";
            this.btnUserSetSave.UseVisualStyleBackColor = true;
            this.btnUserSetSave.Click += new System.EventHandler(this.btnUserSetSave_Click);
            // 
            // btnUserSetLoad
            // 
            this.btnUserSetLoad.Location = new System.Drawing.Point(13, 59);
            this.btnUserSetLoad.Name = "btnUserSetLoad";
            this.btnUserSetLoad.Size = new System.Drawing.Size(50, 23);
            this.btnUserSetLoad.TabIndex = 21;
            this.btnUserSetLoad.Text = "Load";
            this.btnUserSetLoad.UseVisualStyleBackColor = true;
            this.btnUserSetLoad.Click += new System.EventHandler(this.btnUserSetLoad_Click);
            // 
            // lblUserSetDefault
            // 
            this.lblUserSetDefault.AutoSize = true;
            this.lblUserSetDefault.Location = new System.Drawing.Point(146, 16);
            this.lblUserSetDefault.Name = "lblUserSetDefault";
            this.lblUserSetDefault.Size = new System.Drawing.Size(97, 13);
            this.lblUserSetDefault.TabIndex = 20;
            this.lblUserSetDefault.Text = "Default (Power On)";
            // 
            // cboUserSetDefault
            // 
            this.cboUserSetDefault.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserSetDefault.FormattingEnabled = true;
            this.cboUserSetDefault.Location = new System.Drawing.Point(149, 32);
            this.cboUserSetDefault.Name = "cboUserSetDefault";
            this.cboUserSetDefault.Size = new System.Drawing.Size(120, 21);
            this.cboUserSetDefault.TabIndex = 19;
            this.cboUserSetDefault.SelectionChangeCommitted += new System.EventHandler(this.cboUserSetDefault_SelectionChangeCommitted);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 16);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 13);
            this.label12.TabIndex = 18;
            this.label12.Text = "Selector";
            // 
            // cboUserSetSelector
            // 
            this.cboUserSetSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserSetSelector.FormattingEnabled = true;
            this.cboUserSetSelector.Location = new System.Drawing.Point(13, 32);
            this.cboUserSetSelector.Name = "cboUserSetSelector";
            this.cboUserSetSelector.Size = new System.Drawing.Size(120, 21);
            this.cboUserSetSelector.TabIndex = 17;
            this.cboUserSetSelector.SelectionChangeCommitted += new System.EventHandler(this.cboUserSetSelector_SelectionChangeCommitted);
            // 
            // vVidGeni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 479);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpDeviceControl);
            this.Controls.Add(this.grpTransportLayerControl);
            this.Controls.Add(this.grpAcqControl);
            this.Controls.Add(this.grpAnalogControl);
            this.Controls.Add(this.grpImageFormatControl);
            this.Controls.Add(this.mstVidGeni);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MainMenuStrip = this.mstVidGeni;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vVidGeni";
            this.ShowInTaskbar = false;
            this.Text = "Video GenICam Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vVidGeni_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vVidGeni_FormClosed);
            this.Load += new System.EventHandler(this.vVidGeni_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vVidGeni_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vVidGeni_KeyPress);
            this.mstVidGeni.ResumeLayout(false);
            this.mstVidGeni.PerformLayout();
            this.grpTransportLayerControl.ResumeLayout(false);
            this.grpTransportLayerControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeartbeatTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPacketDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPacketSize)).EndInit();
            this.grpAnalogControl.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grpBalanceRatio.ResumeLayout(false);
            this.grpBalanceRatio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBalanceRatioBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBalanceRatioGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBalanceRatioRed)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudGain)).EndInit();
            this.grpAcqControl.ResumeLayout(false);
            this.grpAcqControl.PerformLayout();
            this.grpExposure.ResumeLayout(false);
            this.grpExposure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpCompensation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExposureTime)).EndInit();
            this.grpFrameRate.ResumeLayout(false);
            this.grpFrameRate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAcqFrameRate)).EndInit();
            this.grpImageFormatControl.ResumeLayout(false);
            this.grpImageFormatControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffsetY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.grpDeviceControl.ResumeLayout(false);
            this.grpDeviceControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDevLinkThroughLim)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Rebuilds eleven drop-down lists, each from its matching uGenicam *_Vid array. Items are
        /// added in array order, so a list position equals the array position, and the handlers
        /// pass that position on as SelectedIndex. A null array leaves its list empty. Clearing
        /// also drops any selection (SelectedIndex becomes -1) until a caller sets one. All lists
        /// share one try block, so an exception while filling one list leaves every later list
        /// unfilled.
        /// </summary>
        public void PopulateGeniComboControls()
        {
            int x;
            int cnt;

            try {
                cboPixelFormat.Items.Clear();
                // A null array is skipped; an empty array runs the loop zero times. Either way the
                // list stays empty.
                if (!(Ixromex.nuGenicam.uGenicam.g_PixelFormatEnumList_Vid == null)) {
                    cnt = Ixromex.nuGenicam.uGenicam.g_PixelFormatEnumList_Vid.Length;
                    // x runs from 0 to cnt-1, so a three-item array adds items at positions 0, 1
                    // and 2.
                    for (x = 0; x <= cnt - 1; x++) {
                        cboPixelFormat.Items.Add(Ixromex.nuGenicam.uGenicam.g_PixelFormatEnumList_Vid[x]);
                    }
                }

                cboVideoMode.Items.Clear();
                if (!(Ixromex.nuGenicam.uGenicam.g_VideoModeEnumList_Vid == null)) {
                    cnt = Ixromex.nuGenicam.uGenicam.g_VideoModeEnumList_Vid.Length;
                    for (x = 0; x <= cnt - 1; x++) {
                        cboVideoMode.Items.Add(Ixromex.nuGenicam.uGenicam.g_VideoModeEnumList_Vid[x]);
                    }
                }

                cboAcquisitionMode.Items.Clear();
                if (!(Ixromex.nuGenicam.uGenicam.g_AcqModeEnumList_Vid == null)) {
                    cnt = Ixromex.nuGenicam.uGenicam.g_AcqModeEnumList_Vid.Length;
                    for (x = 0; x <= cnt - 1; x++) {
                        cboAcquisitionMode.Items.Add(Ixromex.nuGenicam.uGenicam.g_AcqModeEnumList_Vid[x]);
                    }
                }

                cboAcqFrameRateAuto.Items.Clear();
                if (!(Ixromex.nuGenicam.uGenicam.g_AcqFrameRateAutoEnumList_Vid == null)) {
                    cnt = Ixromex.nuGenicam.uGenicam.g_AcqFrameRateAutoEnumList_Vid.Length;
                    for (x = 0; x <= cnt - 1; x++) {
                        cboAcqFrameRateAuto.Items.Add(Ixromex.nuGenicam.uGenicam.g_AcqFrameRateAutoEnumList_Vid[x]);
                    }
                }

                cboExposureMode.Items.Clear();
                if (!(Ixromex.nuGenicam.uGenicam.g_ExposureModeEnumList_Vid == null)) {
                    cnt = Ixromex.nuGenicam.uGenicam.g_ExposureModeEnumList_Vid.Length;
                    for (x = 0; x <= cnt - 1; x++) {
                        cboExposureMode.Items.Add(Ixromex.nuGenicam.uGenicam.g_ExposureModeEnumList_Vid[x]);
                    }
                }

                cboExposureAuto.Items.Clear();
                if (!(Ixromex.nuGenicam.uGenicam.g_ExposureAutoEnumList_Vid == null)) {
                    cnt = Ixromex.nuGenicam.uGenicam.g_ExposureAutoEnumList_Vid.Length;
                    for (x = 0; x <= cnt - 1; x++) {
                        cboExposureAuto.Items.Add(Ixromex.nuGenicam.uGenicam.g_ExposureAutoEnumList_Vid[x]);
                    }
                }

                cboExpCompensationAuto.Items.Clear();
                if (!(Ixromex.nuGenicam.uGenicam.g_ExpCompensationAutoEnumList_Vid == null)) {
                    cnt = Ixromex.nuGenicam.uGenicam.g_ExpCompensationAutoEnumList_Vid.Length;
                    for (x = 0; x <= cnt - 1; x++) {
                        cboExpCompensationAuto.Items.Add(Ixromex.nuGenicam.uGenicam.g_ExpCompensationAutoEnumList_Vid[x]);
                    }
                }

                cboBalanceWhiteAuto.Items.Clear();
                if (!(Ixromex.nuGenicam.uGenicam.g_BalanceWhiteAutoEnumList_Vid == null)) {
                    cnt = Ixromex.nuGenicam.uGenicam.g_BalanceWhiteAutoEnumList_Vid.Length;
                    for (x = 0; x <= cnt - 1; x++) {
                        cboBalanceWhiteAuto.Items.Add(Ixromex.nuGenicam.uGenicam.g_BalanceWhiteAutoEnumList_Vid[x]);
                    }
                }

                cboGainAuto.Items.Clear();
                if (!(Ixromex.nuGenicam.uGenicam.g_GainAutoEnumList_Vid == null)) {
                    cnt = Ixromex.nuGenicam.uGenicam.g_GainAutoEnumList_Vid.Length;
                    for (x = 0; x <= cnt - 1; x++) {
                        cboGainAuto.Items.Add(Ixromex.nuGenicam.uGenicam.g_GainAutoEnumList_Vid[x]);
                    }
                }

                // The two user-set lists are filled last; an exception in any earlier list leaves
                // them empty.
                cboUserSetSelector.Items.Clear();
                if (!(Ixromex.nuGenicam.uGenicam.g_UserSetSelectorEnumList_Vid == null)) {
                    cnt = Ixromex.nuGenicam.uGenicam.g_UserSetSelectorEnumList_Vid.Length;
                    for (x = 0; x <= cnt - 1; x++) {
                        cboUserSetSelector.Items.Add(Ixromex.nuGenicam.uGenicam.g_UserSetSelectorEnumList_Vid[x]);
                    }
                }

                cboUserSetDefault.Items.Clear();
                if (!(Ixromex.nuGenicam.uGenicam.g_UserSetDefaultEnumList_Vid == null)) {
                    cnt = Ixromex.nuGenicam.uGenicam.g_UserSetDefaultEnumList_Vid.Length;
                    for (x = 0; x <= cnt - 1; x++) {
                        cboUserSetDefault.Items.Add(Ixromex.nuGenicam.uGenicam.g_UserSetDefaultEnumList_Vid[x]);
                    }
                }
            }
            catch (System.Exception ex) {
                Ixromex.npException.pException.ProcessException(ex, true);
            }
            finally { }
        }

        /// <summary>
        /// Writes the four "(max)" labels from pVidGeni's current maxima. Called once on load; the
        /// labels are public so outside code can refresh them when the maxima change.
        /// </summary>
        private void initControls()
        {
            Set_lblWidthMax();
            Set_lblHeightMax();
            Set_lblOffsetXMax();
            Set_lblOffsetYMax();
        }

        /// <summary>
        /// Passes the list position, which matches the position in g_PixelFormatEnumList_Vid, not
        /// the item text. Programmatic changes through IcboPixelFormat_SelectedIndex do not raise
        /// this event.
        /// </summary>
        private void cboPixelFormat_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Ixromex.npVidGeni.pVidGeni.SetIni_PixelFormat(cboPixelFormat.SelectedIndex, true, true, true);
        }

        /// <summary>
        /// Sends the video mode position with the same three flags as the pixel format handler.
        /// </summary>
        private void cboVideoMode_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Ixromex.npVidGeni.pVidGeni.SetIni_VideoMode(cboVideoMode.SelectedIndex, true, true, true);
        }

        private void nudWidth_ValueChanged(object sender, System.EventArgs e)
        {
            // Skips the echo when the change came from InudWidth_Value or from a limit setter that
            // pulled the value into range.
            if (p_nudValueChangedByCode) return;
            // The box has no decimal places, so the cast to int keeps the whole number; the
            // designer range 0–65535 fits easily in int.
            Ixromex.npVidGeni.pVidGeni.SetIni_Width((int)nudWidth.Value, true, true, true);
        }

        private void nudHeight_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            Ixromex.npVidGeni.pVidGeni.SetIni_Height((int)nudHeight.Value, true, true, true);
        }

        private void nudOffsetX_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Offsets take two flags after the value, unlike width and height, which take three.
            Ixromex.npVidGeni.pVidGeni.SetIni_OffsetX((int)nudOffsetX.Value, true, true);
        }

        private void nudOffsetY_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            Ixromex.npVidGeni.pVidGeni.SetIni_OffsetY((int)nudOffsetY.Value, true, true);
        }

        /// <summary>
        /// AutoCheck is off, so the click does not flip the box itself. The handler sends the
        /// inverse of the stored g_ReverseX (false → true), and the tick changes only when outside
        /// code sets IchkReverseX_Checked.
        /// </summary>
        private void chkReverseX_Click(object sender, System.EventArgs e)
        {
            Ixromex.npVidGeni.pVidGeni.SetIni_ReverseX(!Ixromex.npVidGeni.pVidGeni.g_ReverseX, true, true);
        }

        private void chkReverseY_Click(object sender, System.EventArgs e)
        {
            // Same inverse-of-stored-state toggle for the vertical flip, based on g_ReverseY.
            Ixromex.npVidGeni.pVidGeni.SetIni_ReverseY(!Ixromex.npVidGeni.pVidGeni.g_ReverseY, true, true);
        }

        private void cboAcquisitionMode_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Ixromex.npVidGeni.pVidGeni.SetIni_AcquisitionMode(cboAcquisitionMode.SelectedIndex, true, true);
        }

        private void chkAcqFrameRateEnabled_Click(object sender, System.EventArgs e)
        {
            // Toggles from the stored g_AcqFrameRateEnabled rather than from the box's Checked
            // state, so the box and the stored value cannot drift apart through a click alone.
            Ixromex.npVidGeni.pVidGeni.SetIni_AcqFrameRateEnabled(!Ixromex.npVidGeni.pVidGeni.g_AcqFrameRateEnabled, true, true);
        }

        private void cboAcqFrameRateAuto_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Ixromex.npVidGeni.pVidGeni.SetIni_AcqFrameRateAuto(cboAcqFrameRateAuto.SelectedIndex, true, true);
        }

        private void nudAcqFrameRate_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // The decimal is converted to double for pVidGeni. With three decimal places, a
            // display of 29.970 is sent as 29.97.
            Ixromex.npVidGeni.pVidGeni.SetIni_AcqFrameRate((double)nudAcqFrameRate.Value, true, true);
        }

        private void cboExposureMode_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Ixromex.npVidGeni.pVidGeni.SetIni_ExposureMode(cboExposureMode.SelectedIndex, true, true);
        }

        private void cboExposureAuto_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Ixromex.npVidGeni.pVidGeni.SetIni_ExposureAuto(cboExposureAuto.SelectedIndex, true, true);
        }

        private void nudExposureTime_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // The exposure time arrives in whole microseconds (the label reads usec). The arrows
            // move it by 100, while typed values are taken as they stand.
            Ixromex.npVidGeni.pVidGeni.SetIni_ExposureTime((double)nudExposureTime.Value, true, true);
        }

        private void cboExpCompensationAuto_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Ixromex.npVidGeni.pVidGeni.SetIni_ExpCompensationAuto(cboExpCompensationAuto.SelectedIndex, true, true);
        }

        private void nudExpCompensation_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // The designer allows -100 to 100 with one decimal; InudExpCompensation_Minimum,
            // _Maximum and _DecimalPlaces can change that at run time.
            Ixromex.npVidGeni.pVidGeni.SetIni_ExpCompensation((double)nudExpCompensation.Value, true, true);
        }

        private void cboGainAuto_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Ixromex.npVidGeni.pVidGeni.SetIni_GainAuto(cboGainAuto.SelectedIndex, true, true);
        }

        private void nudGain_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // The gain box starts at -1000 to 1000 with one decimal place; the value is sent as
            // double.
            Ixromex.npVidGeni.pVidGeni.SetIni_Gain((double)nudGain.Value, true, true);
        }

        private void cboBalanceWhiteAuto_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            Ixromex.npVidGeni.pVidGeni.SetIni_BalanceWhiteAuto(cboBalanceWhiteAuto.SelectedIndex, true, true);
        }

        private void nudBalanceRatioRed_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Convert.ToByte fits because the box is limited to 0–255 with no decimals. The red,
            // green and blue handlers share one pVidGeni setter, told apart by the E_Color
            // argument.
            Ixromex.npVidGeni.pVidGeni.SetIni_BalanceRatio(Ixromex.nuGenicam.uGenicam.E_Color.red, System.Convert.ToByte(nudBalanceRatioRed.Value), true, true);
        }

        private void nudBalanceRatioGreen_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            Ixromex.npVidGeni.pVidGeni.SetIni_BalanceRatio(Ixromex.nuGenicam.uGenicam.E_Color.green, System.Convert.ToByte(nudBalanceRatioGreen.Value), true, true);
        }

        private void nudBalanceRatioBlue_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            Ixromex.npVidGeni.pVidGeni.SetIni_BalanceRatio(Ixromex.nuGenicam.uGenicam.E_Color.blue, System.Convert.ToByte(nudBalanceRatioBlue.Value), true, true);
        }

        private void nudHeartbeatTimeout_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // The heartbeat timeout is sent in milliseconds; the designer range is 0–10,000,
            // starting at 5,000.
            Ixromex.npVidGeni.pVidGeni.SetIni_HeartbeatTimeout((int)nudHeartbeatTimeout.Value, true, true);
        }

        private void nudPacketSize_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Packet size in bytes, designer range 220–9,014, starting at 9,000.
            Ixromex.npVidGeni.pVidGeni.SetIni_PacketSize((int)nudPacketSize.Value, true, true);
        }

        private void nudPacketDelay_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // Packet delay in ticks, 0–65,535 in the designer.
            Ixromex.npVidGeni.pVidGeni.SetIni_PacketDelay((int)nudPacketDelay.Value, true, true);
        }

        private void nudDevLinkThroughLim_ValueChanged(object sender, System.EventArgs e)
        {
            if (p_nudValueChangedByCode) return;
            // The designer maximum of 125,000,000 bytes fits within int.
            Ixromex.npVidGeni.pVidGeni.SetIni_DevLinkThroughLim((int)nudDevLinkThroughLim.Value, true, true);
        }

        private void cboUserSetSelector_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The selector position chooses which user set the Load and Save buttons act on.
            Ixromex.npVidGeni.pVidGeni.SetIni_UserSetSelector(cboUserSetSelector.SelectedIndex, true, true);
        }

        private void cboUserSetDefault_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The position is sent to SetIni_UserSetDefault, under the "Default (Power On)" label.
            Ixromex.npVidGeni.pVidGeni.SetIni_UserSetDefault(cboUserSetDefault.SelectedIndex, true, true);
        }

        private void btnUserSetLoad_Click(object sender, System.EventArgs e)
        {
            // The load call runs first and GetGenicamPropertiesInvoke_Vid(true) runs after it, so
            // the properties are read back only once the load call has returned.
            Ixromex.nuGenicam.uGenicam.UserSetLoad_Vid();
            Ixromex.nuGenicam.uGenicam.GetGenicamPropertiesInvoke_Vid(true);
        }

        private void btnUserSetSave_Click(object sender, System.EventArgs e)
        {
            // Only saves; nothing is reread, because saving does not change the current settings.
            Ixromex.nuGenicam.uGenicam.UserSetSave_Vid();
        }

        public void Set_lblWidthMax()
        {
            // "{0:n0}" formats with the current culture's group separator and no decimals, so a
            // g_WidthMax of 2448 shows as "Width (2,448)" in an English culture.
            lblWidthMax.Text = "Width (" + string.Format("{0:n0}", Ixromex.npVidGeni.pVidGeni.g_WidthMax) + ")";
        }

        public void Set_lblHeightMax()
        {
            // Same format for the height maximum; for example, 2048 gives "Height (2,048)".
            lblHeightMax.Text = "Height (" + string.Format("{0:n0}", Ixromex.npVidGeni.pVidGeni.g_HeightMax) + ")";
        }

        public void Set_lblOffsetXMax()
        {
            // The offset maxima are formatted the same way as the size maxima.
            lblOffsetXMax.Text = "Offset X (" + string.Format("{0:n0}", Ixromex.npVidGeni.pVidGeni.g_OffsetXMax) + ")";
        }

        public void Set_lblOffsetYMax()
        {
            lblOffsetYMax.Text = "Offset Y (" + string.Format("{0:n0}", Ixromex.npVidGeni.pVidGeni.g_OffsetYMax) + ")";
        }

        /// <summary>
        /// Outside code can read and set the pixel format selection. Setting a value outside -1 to
        /// Items.Count-1 throws ArgumentOutOfRangeException, and with no try block here that
        /// exception reaches the caller.
        /// </summary>
        public int IcboPixelFormat_SelectedIndex
        {
            get { return cboPixelFormat.SelectedIndex; }
            set { cboPixelFormat.SelectedIndex = value; }
        }

        /// <summary>
        /// Lets callers check that an index is in range before setting
        /// IcboPixelFormat_SelectedIndex.
        /// </summary>
        public int IcboPixelFormat_Items_Count
        {
            get { return cboPixelFormat.Items.Count; }
        }

        /// <summary>
        /// Write-only; setting it does not raise SelectionChangeCommitted, so nothing is sent back
        /// to pVidGeni.
        /// </summary>
        public int IcboVideoMode_SelectedIndex
        {
            set { cboVideoMode.SelectedIndex = value; }
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. The
        /// catch lowers the flag and swallows the error, so with Maximum 65535 a value of 70000 is
        /// dropped and the box keeps its old value.
        /// </summary>
        public decimal InudWidth_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudWidth.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Raising Minimum above the current value pulls the value up to it and fires ValueChanged,
        /// which the flag suppresses. For example, a value of 4000 with Minimum set to 4096 becomes
        /// 4096 without calling SetIni_Width.
        /// </summary>
        public decimal InudWidth_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudWidth.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Lowering Maximum below the current value pulls the value down. A width of 4000 with
        /// Maximum set to 2448 becomes 2448, and that forced change is not sent back.
        /// </summary>
        public decimal InudWidth_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudWidth.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Increment sets the arrow step. A negative step is refused by the control, and the catch
        /// swallows that error.
        /// </summary>
        public decimal InudWidth_Increment
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudWidth.Increment = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Height works the same way as width: out-of-range values are dropped quietly and no echo
        /// reaches SetIni_Height.
        /// </summary>
        public decimal InudHeight_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudHeight.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Moving the limits may clamp the current height; the flag hides that change from
        /// nudHeight_ValueChanged.
        /// </summary>
        public decimal InudHeight_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudHeight.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudHeight_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudHeight.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudHeight_Increment
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudHeight.Increment = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// The offset setters use the same guard-write-clear pattern, and their range starts at the
        /// designer's 0–65,535.
        /// </summary>
        public decimal InudOffsetX_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudOffsetX.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Order matters for callers: a new Value outside the old limits is dropped, so limits
        /// should be set before the value they are meant to allow.
        /// </summary>
        public decimal InudOffsetX_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudOffsetX.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudOffsetX_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudOffsetX.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudOffsetX_Increment
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudOffsetX.Increment = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// The vertical offset uses the same pattern; an out-of-range value is dropped and no
        /// change reaches SetIni_OffsetY.
        /// </summary>
        public decimal InudOffsetY_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudOffsetY.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudOffsetY_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudOffsetY.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudOffsetY_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudOffsetY.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudOffsetY_Increment
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudOffsetY.Increment = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Setting Checked from code does not raise Click, so this cannot loop back into
        /// chkReverseX_Click and needs no flag.
        /// </summary>
        public bool IchkReverseX_Checked
        {
            set { chkReverseX.Checked = value; }
        }

        public bool IchkReverseY_Checked
        {
            set { chkReverseY.Checked = value; }
        }

        /// <summary>
        /// Write-only selection setter. Like the other combo setters it has no try block, so an
        /// index outside the list's range throws to the caller.
        /// </summary>
        public int IcboAcquisitionMode_SelectedIndex
        {
            set { cboAcquisitionMode.SelectedIndex = value; }
        }

        /// <summary>
        /// Changes only the tick shown; chkAcqFrameRateEnabled_Click relies on the stored flag, not
        /// on this value.
        /// </summary>
        public bool IchkAcqFrameRateEnabled_Checked
        {
            set { chkAcqFrameRateEnabled.Checked = value; }
        }

        public int IcboAcqFrameRateAuto_SelectedIndex
        {
            set { cboAcqFrameRateAuto.SelectedIndex = value; }
        }

        /// <summary>
        /// Frame-rate writes use the same pattern; the box starts at 0–100 with three decimals.
        /// </summary>
        public decimal InudAcqFrameRate_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudAcqFrameRate.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudAcqFrameRate_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudAcqFrameRate.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudAcqFrameRate_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudAcqFrameRate.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Changes only how many decimals are shown and typed, not Value; with 3, a value of 30
        /// reads 30.000.
        /// </summary>
        public int InudAcqFrameRate_DecimalPlaces
        {
            set { nudAcqFrameRate.DecimalPlaces = value; }
        }

        public int IcboExposureMode_SelectedIndex
        {
            set { cboExposureMode.SelectedIndex = value; }
        }

        public int IcboExposureAuto_SelectedIndex
        {
            set { cboExposureAuto.SelectedIndex = value; }
        }

        /// <summary>
        /// A new exposure time outside the current limits is dropped quietly; the designer range is
        /// 0–1,000,000.
        /// </summary>
        public decimal InudExposureTime_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudExposureTime.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudExposureTime_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudExposureTime.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudExposureTime_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudExposureTime.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int IcboExpCompensationAuto_SelectedIndex
        {
            set { cboExpCompensationAuto.SelectedIndex = value; }
        }

        public decimal InudExpCompensation_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudExpCompensation.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudExpCompensation_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudExpCompensation.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudExpCompensation_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudExpCompensation.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Display precision for compensation; the value itself is not rounded by this setter.
        /// </summary>
        public int InudExpCompensation_DecimalPlaces
        {
            set { nudExpCompensation.DecimalPlaces = value; }
        }

        public int IcboGainAuto_SelectedIndex
        {
            set { cboGainAuto.SelectedIndex = value; }
        }

        public int IcboBalanceWhiteAuto_SelectedIndex
        {
            set { cboBalanceWhiteAuto.SelectedIndex = value; }
        }

        /// <summary>
        /// Lets callers see whether the white balance list was filled before they select in it.
        /// </summary>
        public int IcboBalanceWhiteAuto_Items_Count
        {
            get { return cboBalanceWhiteAuto.Items.Count; }
        }

        /// <summary>
        /// The balance ratio boxes have only a Value setter; their 0–255 range is fixed in the
        /// designer.
        /// </summary>
        public decimal InudBalanceRatioRed_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudBalanceRatioRed.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudBalanceRatioGreen_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudBalanceRatioGreen.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudBalanceRatioBlue_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudBalanceRatioBlue.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Gain writes follow the same pattern; a value outside the current limits is dropped.
        /// </summary>
        public decimal InudGain_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudGain.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudGain_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudGain.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudGain_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudGain.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Sets how many gain decimals are shown; Value is untouched.
        /// </summary>
        public int InudGain_DecimalPlaces
        {
            set { nudGain.DecimalPlaces = value; }
        }

        /// <summary>
        /// The heartbeat timeout can be re-ranged at run time through the Minimum and Maximum
        /// setters below.
        /// </summary>
        public decimal InudHeartbeatTimeout_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudHeartbeatTimeout.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudHeartbeatTimeout_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudHeartbeatTimeout.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudHeartbeatTimeout_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudHeartbeatTimeout.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Packet size writes are checked against the current limits, which start at the designer's
        /// 220–9,014 bytes.
        /// </summary>
        public decimal InudPacketSize_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudPacketSize.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudPacketSize_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudPacketSize.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudPacketSize_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudPacketSize.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Sets the packet size step; a negative step is refused and swallowed.
        /// </summary>
        public decimal InudPacketSize_Increment
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudPacketSize.Increment = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Packet delay writes use the same guarded pattern as the other numeric boxes.
        /// </summary>
        public decimal InudPacketDelay_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudPacketDelay.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudPacketDelay_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudPacketDelay.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudPacketDelay_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudPacketDelay.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Throughput-limit writes follow the same pattern; the box is 90 pixels wide and uses
        /// thousands separators so large byte counts stay readable.
        /// </summary>
        public decimal InudDevLinkThroughLim_Value
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudDevLinkThroughLim.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudDevLinkThroughLim_Minimum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudDevLinkThroughLim.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudDevLinkThroughLim_Maximum
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudDevLinkThroughLim.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Sets the arrow step for the throughput limit; no value change results, and a negative
        /// step is swallowed.
        /// </summary>
        public decimal InudDevLinkThroughLim_Increment
        {
            set {
                try {
                    p_nudValueChangedByCode = true;
                    nudDevLinkThroughLim.Increment = value;
                    p_nudValueChangedByCode = false;
                }
                catch {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Sets the user-set selection without raising SelectionChangeCommitted.
        /// </summary>
        public int IcboUserSetSelector_SelectedIndex
        {
            set { cboUserSetSelector.SelectedIndex = value; }
        }

        /// <summary>
        /// Write-only setter for the power-on default list; out-of-range indices throw to the
        /// caller.
        /// </summary>
        public int IcboUserSetDefault_SelectedIndex
        {
            set { cboUserSetDefault.SelectedIndex = value; }
        }

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            // Close raises FormClosing and then FormClosed, so the position is saved and g_FLoaded
            // cleared just as when the window's own close button is used.
            Close();
        }

        private void mnuHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the help file from uUtility.g_HelpFile at a fixed topic anchor within the
            // video camera page.
            System.Windows.Forms.Help.ShowHelp(this, Ixromex.nuUtility.uUtility.g_HelpFile, System.Windows.Forms.HelpNavigator.Topic, "tools_vid_cam.html#advsettings");
        }
    }
}
