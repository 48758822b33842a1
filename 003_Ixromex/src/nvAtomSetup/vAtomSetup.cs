/*
 * Lets the user edit the Atom device setup settings and passes each change to pAtomSetup. Each
 * NumericUpDown, check box or combo box handler hands its new value to a pAtomSetup.SetIni_
 * method, so the values themselves live in pAtomSetup and this form only edits them. Loading
 * places the window, raises pAtomSetup.g_FLoaded, fills the filter and gain lists, sets control
 * ranges, runs the init handlers, then calls SetIni_vAtomSetup; closing saves the window position
 * and clears the flag. Every NumericUpDown handler returns early while p_nudValueChangedByCode is
 * set. Touchup settings are refused while g_ProcessActive is touchup, and the stored value is
 * written back in place of the control's.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Ixromex.nuUtility;
using Ixromex.npAtomSetup;
using Ixromex.npException;
using Ixromex.npMsgBox;
using Ixromex.npUserPref;

namespace Ixromex.nvAtomSetup {
	internal partial class vAtomSetup : System.Windows.Forms.Form {
		#region "controls"
		private System.ComponentModel.IContainer components;
		private CustomMenuStrip.cusMenuStrip mstAtomControl;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuExit;
		private GroupBox groupBox13;
		private Label label44;
		private NumericUpDown nudCycleOffOnDelay;
		private Label label45;
		private Button btnRestoreDefaults;
		private Label label1;
		private Label label2;
		private NumericUpDown nudCycleAttempts;
		private Label label4;
		private Label label3;
		private Label label5;
		private NumericUpDown nudCycleNextDelay;
		private NumericUpDown nudCycleStartDelay;
		private GroupBox groupBox2;
		private NumericUpDown nudReadTimeoutRepeatDelay;
		private Label label6;
		private Label label7;
		private NumericUpDown nudAfterOpenPortDelay;
		private Label label8;
		private Label label9;
		private Label label10;
		private NumericUpDown nudReadWriteDelay;
		private Label label11;
		private Label label14;
		private NumericUpDown nudWriteBufferTimeout;
		private Label label15;
		private Label label12;
		private NumericUpDown nudReadBufferTimeout;
		private Label label13;
		private GroupBox groupBox28;
		private NumericUpDown nudSetGSK;
		private ComboBox cboSetGain;
		private CheckBox chkSetShutter;
		private Label label18;
		private Label label43;
		private CheckBox chkGetShutter;
		private Button btnGetShutter;
		private Label lblGetGSK;
		private Button btnGetGSK;
		private Button btnGetGain;
		private Label lblGetGain;
		private Button btnClosePort;
		private Label lblSysTemp;
		private Label lblFPATemp;
		private Label lblProtocol;
		private CheckBox chkPortOpen;
		private Button btnSetGSK;
		private Button btnOpenPort;
		private Button btnSetGain;
		private Button btnCloseShutter;
		private Button btnOpenShutter;
		private Button btnHandshake;
		private Button btnGetSysTemp;
		private Button btnGetFPATemp;
		private GroupBox groupBox5;
		private GroupBox groupBox6;
		private NumericUpDown nudStopCaptureTimeout;
		private Label label19;
		private Label label21;
		private GroupBox groupBox8;
		private GroupBox groupBox7;
		private GroupBox groupBox11;
		private GroupBox groupBox10;
		private GroupBox groupBox9;
		private GroupBox groupBox12;
		private Label label23;
		private NumericUpDown nudReadWriteFailAttempts;
		private Label label22;
		private GroupBox groupBox14;
		private Label label24;
		private NumericUpDown nudReadWriteFailRepeatDelay;
		private Label label25;
		private GroupBox groupBox15;
		private Label label26;
		private NumericUpDown nudProcessTimerInterval;
		private Label label27;
		private Label label28;
		private NumericUpDown nudReadBuffFillTimeout;
		private Label label29;
		private Label label30;
		private NumericUpDown nudPowerOnDelay;
		private Label label31;
		private Button btnGetAFEgain;
		private Label lblGetAFEgain;
		private GroupBox groupBox4;
		private Button btnGetIntTime;
		private Button btnSetIntTime;
		private Label lblGetIntTime;
		private Label label20;
		private NumericUpDown nudSetIntTime;
		private Label label32;
		private Label label33;
		private Label label34;
		private GroupBox groupBox16;
		private Label label35;
		private Label label36;
		private Button btnGetGFID;
		private Button btnSetGFID;
		private Label lblGetGFID;
		private NumericUpDown nudSetGFID;
		private GroupBox groupBox3;
		private NumericUpDown nudStopComTimeout;
		private Label label16;
		private Label label17;
		private Label label37;
		private NumericUpDown nudReadTimeoutAttempts;
		private Label label38;
		private Button btnInitGFID;
		private Button btnInitIntTime;
		private Button btnInitGSK;
		private Button btnInitGain;
		private GroupBox groupBox1;
		private Label label39;
		private NumericUpDown nudDetTempTouchupDelay;
		private Label label40;
		private NumericUpDown nudTouchupPreImagesToSkip;
		private Label label54;
		private Label label42;
		private NumericUpDown nudTouchupMinInterval;
		private Label label41;
		private NumericUpDown nudTouchupMaxInterval;
		private Label label46;
		private NumericUpDown nudTouchupTempChange;
		private Label label47;
		private Label label48;
		private NumericUpDown nudTouchupsToAverage;
		private Label label49;
		private NumericUpDown nudTouchupImages;
		private Label label50;
		private Label label51;
		private GroupBox groupBox17;
		private CheckBox chkTouchupCorrectionLimiting;
		private NumericUpDown nudTouchupMaxCorrection;
		private Label label52;
		private Label label53;
		private GroupBox groupBox18;
		private ComboBox cboTouchupConvFilterSize;
		private Label label55;
		private Label label56;
		private ComboBox cboTouchupRankFilterSize;
		private Label label57;
		private Label label58;
		private GroupBox groupBox19;
		private Label label59;
		private NumericUpDown nudDetTempInterval;
		private Label label60;
		private Label label65;
		private NumericUpDown nudTouchupCalChangeRepeat;
		private Label label66;
		private CheckBox chkShutterExists;
		private GroupBox groupBox21;
		private Label label67;
		private NumericUpDown nudShutterOpeningDuration;
		private Label label68;
		private Label label69;
		private NumericUpDown nudShutterClosingDuration;
		private Label label70;
		private GroupBox groupBox22;
		private GroupBox groupBox23;
		private CheckBox chkShutterTouchup;
		private NumericUpDown nudDetTempMaxReadings;
		private Label label61;
		private Label label62;
		private NumericUpDown nudDetTempMaxChange;
		private Label label63;
		private CheckBox chkDetTempAveraging;
		private GroupBox groupBox20;
		#endregion
		#region "windows code"
		/// <summary>
		/// The wheel handlers are attached here after InitializeComponent, because the
		/// NumericUpDown controls they hook exist only once it has run.
		/// </summary>
		public vAtomSetup() {
			InitializeComponent();
			Text = "Atom Setup";
			ShowInTaskbar = false;
			nudSetIntTime.MouseWheel += nudSetIntTime_MouseWheel;
			nudSetGFID.MouseWheel += nudSetGFID_MouseWheel;
			nudSetGSK.MouseWheel += nudSetGSK_MouseWheel;
		}

		/// <summary>
		/// Step order matters: populateControls fills the combo lists before initControls runs the
		/// init handlers, and SetIni_vAtomSetup runs last, after every control has its items and
		/// ranges and the Get labels are blank.
		/// </summary>
		private void vAtomSetup_Load(object sender, System.EventArgs e) {
			try {
				// With KeyPreview on, the form's KeyDown and KeyPress handlers see keys before the
				// focused control does, so uUtility receives them wherever focus is inside this
				// form.
				KeyPreview = true;

				//handle window location and size
				setFormSizeAndLocation();

				//set form load flag
				pAtomSetup.g_FLoaded = true;

				//initialize variables
				initVariables();

				//populate input controls
				populateControls();

				//initialize any controls
				initControls();

				//set the ini for this form
				pAtomSetup.SetIni_vAtomSetup();

			} catch(Exception ex) { 
				// Any exception from the load steps is handed to pException.ProcessException
				// rather than escaping the Load event, and the steps after the failing one are
				// skipped.
				pException.ProcessException(ex, true);
			}
		}
		/// <summary>
		/// Restores the saved position when it is valid. Otherwise it docks the form beside the Ui
		/// slider panel. Only the location is set here. The designer size is left as it is.
		/// </summary>
		private void setFormSizeAndLocation() {
			Point p = new Point();
			Point q = new Point();

			// The saved position is used only when the preference is on and both coordinates lie
			// between 0 and the VUi size minus this form's size, so the whole form fits; e.g. with
			// VUi 800 high and this form 300 high, a saved top of 0 to 500 is accepted and 520
			// falls back to docking.
			try {

				//if the user prefers to remember the size and locations are set then use them
				if((pUserPref.g_RemWindowLocAndSize) && (pAtomSetup.g_WindowTop >= 0) && (pAtomSetup.g_WindowLeft >= 0) && (pAtomSetup.g_WindowTop <= uMain.VUi.Height - Height) && (pAtomSetup.g_WindowLeft <= uMain.VUi.Width - Width)) {
					Top = pAtomSetup.g_WindowTop;
					Left = pAtomSetup.g_WindowLeft;
				} else { //otherwise set the window to the right of the Ui Panel sliders
					// The point is in VUi client coordinates, at the right edge and top of the
					// slider panel; PointToScreen converts it to screen coordinates before it
					// becomes this form's Location.
					p = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					q = uMain.VUi.PointToScreen(p);
					Location = q;
				}
			} catch(Exception ex) { 
				pException.ProcessException(ex, true);
			}
		}
		/// <summary>
		/// Only Top and Left are saved, not the size; setFormSizeAndLocation reads them back on the
		/// next load and checks them against the current VUi bounds.
		/// </summary>
		private void vAtomSetup_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			//Remember the location
			pAtomSetup.g_WindowTop = Top;
			pAtomSetup.g_WindowLeft = Left;
		}
		/// <summary>
		/// Clears the flag raised during Load, so code reading g_FLoaded sees the window as closed
		/// once it has gone.
		/// </summary>
		private void vAtomSetup_FormClosed(object sender, FormClosedEventArgs e) {
			//indicates the atom setup window is not loaded 
			pAtomSetup.g_FLoaded = false;
		}
		/// <summary>
		/// Key handling is delegated to uUtility, so the same shortcuts apply here as in the rest
		/// of the program.
		/// </summary>
		private void vAtomSetup_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e) {
			//handle key functions.
			uUtility.KeyIsDown(e);
		}
		private void vAtomSetup_KeyPress(object sender, KeyPressEventArgs e) {
			uUtility.KeyIsPress(e);
		}
		#endregion
		#region "general code"
		/// <summary>
		/// Tested at the top of every NumericUpDown ValueChanged handler; while it is true, value
		/// changes are not written to the settings.
		/// </summary>
		bool p_nudValueChangedByCode;
		/// <summary>
		/// Runs on each load and resets the new-value flags for GSK and integration time to false.
		/// </summary>
		private void initVariables() {
			p_SetGSK_NewValEntered = false;
			p_SetIntTime_NewValEntered = false;
		}
		/// <summary>
		/// Gain items are the names of pAtomSetup.E_Gain, added in enum declaration order.
		/// </summary>
		private void populateControls() {
			try {
				//populate the touchup filter size
				cboTouchupRankFilterSize.Items.Clear();
				// Both filter lists hold the fourteen odd sizes 3 x 3 to 29 x 29, so item index i
				// means a size of 2i + 3; index 6 is 15 x 15, the limit checked in
				// cboTouchupRankFilterSize_SelectionChangeCommitted.
				cboTouchupRankFilterSize.Items.Add("3 x 3");
				cboTouchupRankFilterSize.Items.Add("5 x 5");
				cboTouchupRankFilterSize.Items.Add("7 x 7");
				cboTouchupRankFilterSize.Items.Add("9 x 9");
				cboTouchupRankFilterSize.Items.Add("11 x 11");
				cboTouchupRankFilterSize.Items.Add("13 x 13");
				cboTouchupRankFilterSize.Items.Add("15 x 15");
				cboTouchupRankFilterSize.Items.Add("17 x 17");
				cboTouchupRankFilterSize.Items.Add("19 x 19");
				cboTouchupRankFilterSize.Items.Add("21 x 21");
				cboTouchupRankFilterSize.Items.Add("23 x 23");
				cboTouchupRankFilterSize.Items.Add("25 x 25");
				cboTouchupRankFilterSize.Items.Add("27 x 27");
				cboTouchupRankFilterSize.Items.Add("29 x 29");
				cboTouchupConvFilterSize.Items.Clear();
				cboTouchupConvFilterSize.Items.Add("3 x 3");
				cboTouchupConvFilterSize.Items.Add("5 x 5");
				cboTouchupConvFilterSize.Items.Add("7 x 7");
				cboTouchupConvFilterSize.Items.Add("9 x 9");
				cboTouchupConvFilterSize.Items.Add("11 x 11");
				cboTouchupConvFilterSize.Items.Add("13 x 13");
				cboTouchupConvFilterSize.Items.Add("15 x 15");
				cboTouchupConvFilterSize.Items.Add("17 x 17");
				cboTouchupConvFilterSize.Items.Add("19 x 19");
				cboTouchupConvFilterSize.Items.Add("21 x 21");
				cboTouchupConvFilterSize.Items.Add("23 x 23");
				cboTouchupConvFilterSize.Items.Add("25 x 25");
				cboTouchupConvFilterSize.Items.Add("27 x 27");
				cboTouchupConvFilterSize.Items.Add("29 x 29");

				//populate gain
				foreach(string s in System.Enum.GetNames(typeof(pAtomSetup.E_Gain)))
					cboSetGain.Items.Add(s);
			} catch(Exception ex) { 
				pException.ProcessException(ex, true);
			}
		}
		private void initControls() {
			// Disabling the three check boxes leaves them showing state only; the user cannot
			// toggle them.
			try {
				//display fixed values
				chkPortOpen.Enabled = false;
				chkGetShutter.Enabled = false;
				chkSetShutter.Enabled = false;

				//set size of setgsk
				nudSetGSK.DecimalPlaces = 3;
				// decimal(1, 0, 0, false, 3) is 1 scaled by 10 to the power -3, that is 0.001, one
				// step at three decimal places.
				nudSetGSK.Increment = new decimal(1, 0, 0, false, 3);
				nudSetGSK.Minimum = 0;
				// decimal(36, 0, 0, false, 1) is 3.6, so GSK ranges from 0 to 3.6 in steps of
				// 0.001.
				nudSetGSK.Maximum = new decimal(36, 0, 0, false, 1);

				//set controls that report what the atom connected currently has
				lblGetGain.Text = "";
				lblGetIntTime.Text = "";
				lblGetGFID.Text = "";
				lblGetGSK.Text = "";

				//run initializations 
				btnInitGain_Click(null, null);
				// The init handlers are called directly with null sender and args, so they must
				// not use either; they run after the GSK range and label set-up above.
				btnInitIntTime_Click(null, null);
				btnInitGFID_Click(null, null);
				btnInitGSK_Click(null, null);
			} catch(Exception ex) { 
				pException.ProcessException(ex, true);
			}
		}
		bool p_SetIntTime_NewValEntered;
		bool p_SetGFID_NewValEntered;
		bool p_SetGSK_NewValEntered;
		#endregion
		#region "configuration"
		#region "Communications"
		/// <summary>
		/// Each handler below returns while p_nudValueChangedByCode is set and otherwise stores the
		/// control's Value through the matching SetIni_ method, cast to the type that method takes.
		/// </summary>
		private void nudAfterOpenPortDelay_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_AfterOpenPortDelay((double)nudAfterOpenPortDelay.Value);
		}
		private void nudReadWriteDelay_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			// Casting decimal to int truncates toward zero, so a value of 2.7 would be stored as
			// 2; the same holds for every int cast in this form.
			pAtomSetup.SetIni_ReadWriteDelay((int)nudReadWriteDelay.Value);
		}
		private void nudReadBufferTimeout_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_ReadBufferTimeout((int)nudReadBufferTimeout.Value);
		}
		private void nudWriteBufferTimeout_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_WriteBufferTimeout((int)nudWriteBufferTimeout.Value);
		}
		private void nudReadBuffFillTimeout_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_ReadBuffFillTimeout((int)nudReadBuffFillTimeout.Value);
		}
		/// <summary>
		/// Opening and closing the port are done entirely by pAtomSetup; the click is passed on
		/// with no handling in this form.
		/// </summary>
		private void btnOpenPort_Click(object sender, EventArgs e) {
			pAtomSetup.OpenPort();
		}
		private void btnClosePort_Click(object sender, EventArgs e) {
			pAtomSetup.ClosePort();
		}
		#endregion
		#region "process timing"
		/// <summary>
		/// The three process timing values are passed as double, so any fraction the control allows
		/// is kept.
		/// </summary>
		private void nudProcessTimerInterval_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_ProcessTimerInterval((double)nudProcessTimerInterval.Value);
		}
		private void nudStopCaptureTimeout_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_StopCaptureTimeout((double)nudStopCaptureTimeout.Value);
		}
		private void nudStopComTimeout_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_StopComTimeout((double)nudStopComTimeout.Value);
		}
		#endregion
		#region "read/write failures"
		/// <summary>
		/// Attempt counts are truncated to int, while the two repeat delays below keep their
		/// fraction as double.
		/// </summary>
		private void nudReadWriteFailAttempts_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_ReadWriteFailAttempts((int)nudReadWriteFailAttempts.Value);
		}
		private void nudReadWriteFailRepeatDelay_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_ReadWriteFailRepeatDelay((double)nudReadWriteFailRepeatDelay.Value);
		}
		private void nudReadTimeoutAttempts_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_ReadTimeoutAttempts((int)nudReadTimeoutAttempts.Value);
		}
		private void nudReadTimeoutRepeatDelay_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_ReadTimeoutRepeatDelay((double)nudReadTimeoutRepeatDelay.Value);
		}
		#endregion
		#region "power cycling"
		private void nudPowerOnDelay_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_PowerOnDelay((double)nudPowerOnDelay.Value);
		}
		private void nudCycleAttempts_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_CyclePowerAttempts((int)nudCycleAttempts.Value);
		}
		private void nudCycleStartDelay_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_CycleStartDelay((double)nudCycleStartDelay.Value);
		}
		/// <summary>
		/// Unlike the other cycle delays, this one is cast to int, so any fraction the control
		/// allows is dropped.
		/// </summary>
		private void nudCycleOffOnDelay_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_CyclePowerOffOnDelay((int)nudCycleOffOnDelay.Value);
		}
		private void nudCycleNextDelay_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_CyclePowerNextDelay((double)nudCycleNextDelay.Value);
		}
		#endregion
		#region "detector temperature monitoring"
		private void nudDetTempInterval_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_DetTempInterval((double)nudDetTempInterval.Value);
		}
		private void nudDetTempTouchupDelay_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_DetTempTouchupDelay((double)nudDetTempTouchupDelay.Value);
		}
		/// <summary>
		/// Toggles the stored g_DetTempAveraging rather than reading the box's Checked state, so
		/// the stored flag flips on every click and matches the box only if both started the same.
		/// </summary>
		private void chkDetTempAveraging_Click(object sender, EventArgs e) {
			pAtomSetup.SetIni_DetTempAveraging(!pAtomSetup.g_DetTempAveraging);
		}
		private void nudDetTempMaxChange_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_DetTempMaxChange((double)nudDetTempMaxChange.Value);
		}
		private void nudDetTempMaxReadings_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_DetTempMaxReadings((int)nudDetTempMaxReadings.Value);
		}
		#endregion
		#region "shutter accessory"
		/// <summary>
		/// Same toggle rule as chkDetTempAveraging_Click, based on the stored g_ShutterExists
		/// value.
		/// </summary>
		private void chkShutterExists_Click(object sender, EventArgs e) {
			pAtomSetup.SetIni_ShutterExists(!pAtomSetup.g_ShutterExists);
		}
		/// <summary>
		/// Same toggle rule, based on the stored g_ShutterTouchup value.
		/// </summary>
		private void chkShutterTouchup_Click(object sender, EventArgs e) {
			pAtomSetup.SetIni_ShutterTouchup(!pAtomSetup.g_ShutterTouchup);
		}
		private void nudShutterClosingDuration_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			// Both shutter durations are truncated to int.
			pAtomSetup.SetIni_ShutterClosingDuration((int)nudShutterClosingDuration.Value);
		}
		private void nudShutterOpeningDuration_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_ShutterOpeningDuration((int)nudShutterOpeningDuration.Value);
		}
		#endregion
		#region "touchup process"
		private void nudTouchupPreImagesToSkip_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			// While a touchup calibration runs, the change is refused: the current
			// g_TouchupPreImagesToSkip is stored again in place of the control's value, so the
			// setting stays as it was.
			if(pAtomSetup.g_ProcessActive == pAtomSetup.E_Process.touchup) {
				uUtility.ShowInfoMessage("This setting cannot be changed while a touchup calibration is in progress.", "Images to Skip Before Touchup");
				pAtomSetup.SetIni_TouchupPreImagesToSkip(pAtomSetup.g_TouchupPreImagesToSkip);
				return;
			}
			pAtomSetup.SetIni_TouchupPreImagesToSkip((int)nudTouchupPreImagesToSkip.Value);
		}
		/// <summary>
		/// Temperature change, the two intervals and the repeat count have no touchup-in-progress
		/// check and are stored at any time.
		/// </summary>
		private void nudTouchupTempChange_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_TouchupTempChange((double)nudTouchupTempChange.Value);
		}
		private void nudTouchupMinInterval_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_TouchupMinInterval((int)nudTouchupMinInterval.Value);
		}
		private void nudTouchupMaxInterval_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_TouchupMaxInterval((int)nudTouchupMaxInterval.Value);
		}
		private void nudTouchupCalChangeRepeat_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			pAtomSetup.SetIni_TouchupCalChangeRepeat((int)nudTouchupCalChangeRepeat.Value);
		}
		private void nudTouchupImages_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			// Same refusal as for images to skip, storing g_TouchupImages again.
			if(pAtomSetup.g_ProcessActive == pAtomSetup.E_Process.touchup) {
				uUtility.ShowInfoMessage("This setting cannot be changed while a touchup calibration is in progress.", "Shutter Closed Images To Average");
				pAtomSetup.SetIni_TouchupImages(pAtomSetup.g_TouchupImages);
				return;
			}
			pAtomSetup.SetIni_TouchupImages((int)nudTouchupImages.Value);
		}
		private void nudTouchupsToAverage_ValueChanged(object sender, EventArgs e) {
			if(p_nudValueChangedByCode)
				return;
			// Same refusal, storing g_TouchupsToAverage again.
			if(pAtomSetup.g_ProcessActive == pAtomSetup.E_Process.touchup) {
				uUtility.ShowInfoMessage("This setting cannot be changed while a touchup calibration is in progress.", "Touchups Calibrations to Average");
				pAtomSetup.SetIni_TouchupsToAverage(pAtomSetup.g_TouchupsToAverage);
				return;
			}
			pAtomSetup.SetIni_TouchupsToAverage((int)nudTouchupsToAverage.Value);
		}
		/// <summary>
		/// SelectionChangeCommitted is raised only when the user commits a selection, not when code
		/// sets SelectedIndex, so this handler has no p_nudValueChangedByCode check.
		/// </summary>
		private void cboTouchupRankFilterSize_SelectionChangeCommitted(object sender, EventArgs e) {
			// Starts as ok, so sizes up to 15 x 15 apply without a prompt.
			pMsgBox.E_Return A = pMsgBox.E_Return.ok;
			if(pAtomSetup.g_ProcessActive == pAtomSetup.E_Process.touchup) {
				uUtility.ShowInfoMessage("This setting cannot be changed while a touchup calibration is in progress.", "Touchup Median Filter Size");
				pAtomSetup.SetIni_TouchupRankFilterSize(pAtomSetup.g_TouchupRankFilterSize);
				return;
			}
			// Indexes 7 to 13, that is 17 x 17 to 29 x 29, ask for confirmation first; e.g.
			// choosing 21 x 21, index 9, shows the okCancel prompt.
			if(cboTouchupRankFilterSize.SelectedIndex > 6)
				A = pMsgBox.ShowformInvoke("A median filter size greater than 15 x 15 may result in slow touchup calibration processing.  Are you sure you want to apply this setting?", "Set Touchup Median Filter Size", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg);
			// The index is cast straight to E_TouchupAreaFilter, so the item order in
			// populateControls must match that enum; on cancel the current g_TouchupRankFilterSize
			// is stored again.
			if(A == pMsgBox.E_Return.ok)
				pAtomSetup.SetIni_TouchupRankFilterSize((pAtomSetup.E_TouchupAreaFilter)cboTouchupRankFilterSize.SelectedIndex);
			else
				pAtomSetup.SetIni_TouchupRankFilterSize(pAtomSetup.g_TouchupRankFilterSize);
		}
		#endregion	
		#endregion
	}
}
