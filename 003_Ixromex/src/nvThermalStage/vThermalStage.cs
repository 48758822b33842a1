/*
 * Runs the thermal stage window, which talks to a temperature controller over a serial port. It
 * opens and closes the port; reads temperature, setpoint, units and thermistor type; and writes
 * setpoint, range limits and control gains. Every exchange goes through stageReadWrite: it builds
 * a command with a two-digit hex checksum, waits out the required delays, then reads a fixed
 * 12-byte reply, checks it and stores parsed values in fields kept in Celsius. Button handlers and
 * a 2000 ms timer share the port through the p_SerialBusy flag. Settings persist through the
 * static pThermalStage and pUserPref members.
 */
using Ixromex.nuUtility;
using Ixromex.nvThermalStage;
using Ixromex.npThermalStage;
using Ixromex.npUserPref;
using Ixromex.npProgress;
using Ixromex.npException;
using Ixromex.npMessages;
using Ixromex.npPassEntry;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace Ixromex.nvThermalStage
{
	partial class vThermalStage
	{
		#region Properties
		/// <summary>
		/// Returns the open state of the serial com port.
		/// </summary>
		public bool Ip_ComPort_IsOpen
		{
			// Reports the live state of the one SerialPort instance this form owns; other code can
			// use it to tell whether the controller link is up.
			get
			{
				return p_ComPort.IsOpen;
			}
		}

		/// <summary>
		/// Sets the com port combo box index.
		/// </summary>
		public int IcboComPort_SelectedIndex
		{
			// Setting an index outside the combo's item range throws from the ComboBox itself;
			// nothing here checks it.
			set
			{
				cboComPort.SelectedIndex = value;
			}
		}

		/// <summary>
		/// Returns the combo index of a port name, or -1 for an empty name or a name that is not in
		/// the list, so callers can pass the result straight to IcboComPort_SelectedIndex only
		/// after checking for -1.
		/// </summary>
		public int Get_cboComPort_FindStringExact(string portName_)
		{
			if ((portName_ == string.Empty))
			{
				return -1;
			}

			return cboComPort.FindStringExact(portName_);
		}

		//IcboNewTempRange_SelectedIndex
		public int IcboNewTempRange_SelectedIndex
		{
			set
			{
				cboNewTempRange.SelectedIndex = value;
			}
		}

		/// <summary>
		/// Sets only the check box display; the real-time flag itself lives in
		/// pThermalStage.g_RealTimeUpdates, which the check box click handler toggles.
		/// </summary>
		public bool IchkEnableRealTime_Checked
		{
			set
			{
				chkEnableRealTime.Checked = value;
			}
		}

		//InudNewSetpoint_Value
		public decimal InudNewSetpoint_Value
		{
			// Raising p_nudValueChangedByCode around the assignment makes the ValueChanged
			// handlers return at once, so a value pushed in by code is neither re-saved nor
			// checked against the max setpoint. If NumericUpDown rejects the value (outside
			// Minimum..Maximum), the catch still clears the flag and the old value stays.
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudNewSetpoint.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		//InudNewSetpoint_Maximum
		public decimal InudNewSetpoint_Maximum
		{
			get
			{
				return nudNewSetpoint.Maximum;
			}

			// Changing Maximum can clamp the current Value and raise ValueChanged, which is why
			// this setter also suppresses the handler with p_nudValueChangedByCode.
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudNewSetpoint.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		//InudNewSetpoint_Minimum
		public decimal InudNewSetpoint_Minimum
		{
			get
			{
				return nudNewSetpoint.Minimum;
			}

			// Same guard as the Maximum setter: raising Minimum above the current Value pulls
			// Value up and would otherwise fire the change handler.
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudNewSetpoint.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		//InudMaxSetpoint_Value
		public decimal InudMaxSetpoint_Value
		{
			// Suppressing the handler matters most here, because nudMaxSetpoint_ValueChanged opens
			// a password prompt on every user change.
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudMaxSetpoint.Value = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		//InudMaxSetpoint_Maximum
		public decimal InudMaxSetpoint_Maximum
		{
			get
			{
				return nudMaxSetpoint.Maximum;
			}

			// Guarded for the same reason as the other setters: a clamp of Value by the control
			// must not prompt for a password.
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudMaxSetpoint.Maximum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		//InudMaxSetpoint_Minimum
		public decimal InudMaxSetpoint_Minimum
		{
			get
			{
				return nudMaxSetpoint.Minimum;
			}

			// Mirrors the Maximum setter for the lower bound of the max-setpoint control.
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					nudMaxSetpoint.Minimum = value;
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}

		//IlblDegreeNewSetpoint_Text
		public string IlblDegreeNewSetpoint_Text
		{
			// Lets callers switch the unit text beside the new-setpoint box when the degree symbol
			// changes.
			set
			{
				lblDegreeNewSetpoint.Text = value;
			}
		}

		//IlblDegreeMaxSetpoint_Text
		public string IlblDegreeMaxSetpoint_Text
		{
			set
			{
				lblDegreeMaxSetpoint.Text = value;
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// The order matters. g_FLoaded and the main-window button are set first. GetComPortNames
		/// must fill g_ComPortNameList before populateControls copies it. DisplayCurrentHiLowRange
		/// sets g_CurrLowRangeC and g_CurrHighRangeC before SetIni_vThermalStage runs. The status
		/// and timer updates come last, once the controls exist.
		/// </summary>
		private void vThermalStage_Load(System.Object sender, EventArgs e)
		{
			try
			{
				this.KeyPreview = true;

				setFormSizeAndLocation();

                Ixromex.npThermalStage.pThermalStage.g_FLoaded = true;
                Ixromex.uMain.VUi.IbtnThermalStage_Checked = true;
                Ixromex.nuUtility.uUtility.GetComPortNames();

                populateControls();

                initControls();

                DisplayCurrentHiLowRange();

                Ixromex.npThermalStage.pThermalStage.SetIni_vThermalStage();

                InitUnitLabels();

                UpdateConnectionStatus();

                UpdateRealTimeUpdating();
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}

		}

		/// <summary>
		/// Restores the remembered position only when the preference is on and the saved Top/Left
		/// lie within the main window's width and height less this form's size. Otherwise it docks
		/// the form at the right edge of the main window's slider panel. Example: slider Left 10,
		/// Width 200, Top 50 gives client point (210, 50), which PointToScreen turns into screen
		/// coordinates for Location.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			Point tmpPt = new Point();
			Point tmpScreenPoint = new Point();

			try
			{
				if (Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize == true)
				{
					if ((Ixromex.npThermalStage.pThermalStage.g_WindowTop >= 0) & (Ixromex.npThermalStage.pThermalStage.g_WindowLeft >= 0) & (Ixromex.npThermalStage.pThermalStage.g_WindowTop <= Ixromex.uMain.VUi.Height - this.Height) & (Ixromex.npThermalStage.pThermalStage.g_WindowLeft <= (Ixromex.uMain.VUi.Width - this.Width)))
					{
						Top = Ixromex.npThermalStage.pThermalStage.g_WindowTop;
						Left = Ixromex.npThermalStage.pThermalStage.g_WindowLeft;
					}
					else
					{
						// The slider panel's right edge and top are in the main window's client
						// coordinates, so they are converted before being used as this form's
						// screen Location.
						tmpPt.X = Ixromex.uMain.VUi.IpanSlider_Left + Ixromex.uMain.VUi.IpanSlider_Width;
						tmpPt.Y = Ixromex.uMain.VUi.IpanSlider_Top;
						tmpScreenPoint = Ixromex.uMain.VUi.PointToScreen(tmpPt);

						Location = tmpScreenPoint;
					}
				}
				else
				{
					// Same docking as the fallback branch above, used when position remembering is
					// turned off.
					tmpPt.X = Ixromex.uMain.VUi.IpanSlider_Left + Ixromex.uMain.VUi.IpanSlider_Width;
					tmpPt.Y = Ixromex.uMain.VUi.IpanSlider_Top;
					tmpScreenPoint = Ixromex.uMain.VUi.PointToScreen(tmpPt);

					Location = tmpScreenPoint;
				}
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Saves the position before closing. Closing the port first means UpdateRealTimeUpdating
		/// sees a closed port, stops the timer and blanks the live labels.
		/// </summary>
		private void vThermalStage_FormClosing(object sender, FormClosingEventArgs e)
		{
            Ixromex.npThermalStage.pThermalStage.g_WindowTop = Top;
            Ixromex.npThermalStage.pThermalStage.g_WindowLeft = Left;

			if (p_ComPort.IsOpen == true)
			{
				p_ComPort.Close();
			}

            UpdateRealTimeUpdating();
		}

		/// <summary>
		/// Clears the global loaded flag and unchecks the main window's toggle so the form can be
		/// reopened.
		/// </summary>
		private void vThermalStage_FormClosed(object sender, FormClosedEventArgs e)
		{
            Ixromex.npThermalStage.pThermalStage.g_FLoaded = false;
            Ixromex.uMain.VUi.IbtnThermalStage_Checked = false;
		}

		/// <summary>
		/// Passes keys to the shared utility handler; the form has KeyPreview on, so keys reach it
		/// even when a child control has focus.
		/// </summary>
		private void vThermalStage_KeyDown(System.Object sender, KeyEventArgs e)
		{
            Ixromex.nuUtility.uUtility.KeyIsDown(e);
		}

		private void vThermalStage_KeyPress(object sender, KeyPressEventArgs e)
		{
            Ixromex.nuUtility.uUtility.KeyIsPress(e);
		}

		/// <summary>
		/// Copies every entry of g_ComPortNameList into the port combo in order, so a combo index
		/// equals an index into that list, as cboComPort_SelectionChangeCommitted relies on.
		/// </summary>
		private void populateControls()
		{
			int tmpIndex = 0;

			try
			{
                for (tmpIndex = 0; (tmpIndex <= Ixromex.nuUtility.uUtility.g_ComPortNameList.Length - 1); tmpIndex++)
                {
                    cboComPort.Items.Add(Ixromex.nuUtility.uUtility.g_ComPortNameList[tmpIndex]);
                }
				
				PopulateNewTempRangeCombo();
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Rebuilds the range combo with text in the current units while keeping the selected
		/// index, so the choice survives a units change. Item 0 is the 0–80 °C range and item 1 is
		/// the 0–130 °C range; cboNewTempRange_SelectionChangeCommitted casts the index to
		/// E_TempRange, so this order must match that enum. A previous index of -1 leaves the combo
		/// with no selection.
		/// </summary>
		public void PopulateNewTempRangeCombo()
		{
			int previouslySelectedIndex = 0;

			// Setup the thermal range combo to display celsius or fahrenheit.

			try
			{
				previouslySelectedIndex = cboNewTempRange.SelectedIndex;
				cboNewTempRange.Items.Clear();

                cboNewTempRange.Items.Add(Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(0.0).ToString() + " - " + Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(80.0).ToString() + Ixromex.nuUtility.uUtility.g_DegreeString);
                cboNewTempRange.Items.Add(Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(0.0).ToString() + " - " + Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(130.0).ToString() + Ixromex.nuUtility.uUtility.g_DegreeString);

				cboNewTempRange.SelectedIndex = previouslySelectedIndex;
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Blanks the readouts until real data arrives and starts with default-settings mode off.
		/// Child control 0 of a NumericUpDown is its up/down button pair, so hiding it means the
		/// max setpoint can only be typed in.
		/// </summary>
		private void initControls()
		{
			lblCurrentTemp.Text = "";
			lblCurrentSetpoint.Text = "";
			lblCurrentTempRange.Text = "";

			p_SetDefaultSettings = false;
			chkSetDefaultSettings.Checked = p_SetDefaultSettings;

			nudMaxSetpoint.Controls[0].Visible = false;
		}

		public void InitUnitLabels()
		{
            lblDegree1.Text = Ixromex.nuUtility.uUtility.g_DegreeString;
            lblDegree2.Text = Ixromex.nuUtility.uUtility.g_DegreeString;
		}

		/// <summary>
		/// Image 1 of imlGreenLED is the lit LED and image 0 the unlit one, per their key names in
		/// the designer.
		/// </summary>
		public void UpdateConnectionStatus()
		{
			if (p_ComPort.IsOpen == true)
			{
				btnConnection.Text = "Close Port";
				picPortStatus.Image = imlGreenLED.Images[1];
			}
			else
			{
				btnConnection.Text = "Connect";
				picPortStatus.Image = imlGreenLED.Images[0];
			}
		}

		/// <summary>
		/// Starts the 2000 ms timer only when the port is open and real-time updates are wanted. On
		/// the first start it calls the tick handler at once, so values show without waiting a full
		/// interval. Otherwise it stops the timer and clears both live labels. processUpdate calls
		/// this on every tick, so turning updates off or closing the port stops the timer at the
		/// next tick.
		/// </summary>
		public void UpdateRealTimeUpdating()
		{
            if ((p_ComPort.IsOpen == true) && (Ixromex.npThermalStage.pThermalStage.g_RealTimeUpdates == true))
			{
				if (p_tmrUpdate.Enabled == false)
				{
					p_tmrUpdate.Enabled = true;
					p_tmrUpdate_Tick(null, null);
				}
			}
			else
			{
				p_tmrUpdate.Enabled = false;
				lblCurrentTemp.Text = "";
				lblCurrentSetpoint.Text = "";
			}
		}
		#endregion

		#region Open/Close Com Port
		/// <summary>
		/// Opens the port, then calls SetControllerUnits to bring the controller's units in line
		/// with the user preference. p_SerialBusy is held meanwhile so timer reads stay off the
		/// port. If that step fails, including when openComPort could not open the port, the port
		/// is closed again. The early return skips the status refresh, so the display keeps the
		/// closed state it already showed.
		/// </summary>
		private void requestOpenComPort()
		{
			try
			{
				if (p_ComPort.IsOpen == false)
				{
					openComPort();

					p_SerialBusy = true;

					bool tmpReturn = SetControllerUnits();

					p_SerialBusy = false;

					if (tmpReturn == false)
					{
						if (p_ComPort.IsOpen == true)
						{
							p_ComPort.Close();
						}

						return;
					}
				}
				else
				{
                    Ixromex.nuUtility.uUtility.ShowExclamMessage("The thermal stage com port is already open.", "", "Open Com Port", true);
				}

				UpdateConnectionStatus();

				UpdateRealTimeUpdating();
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Public so other code can shut the link; the status LED and timer are refreshed in either
		/// branch.
		/// </summary>
		public void RequestCloseComPort()
		{
			try
			{
				if (p_ComPort.IsOpen == true)
				{
					closeComPort();
				}
				else
				{
                    Ixromex.nuUtility.uUtility.ShowExclamMessage("The thermal stage com port is already closed.", "", "Close Com Port", true);
				}

				UpdateConnectionStatus();

				UpdateRealTimeUpdating();
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Configures 9600 baud, 8 data bits, no parity, one stop bit, no handshake and ASCII text.
		/// Read and write timeouts are each half of READ_BUFFER_TIME_OUT_MS, i.e. 500 ms. Failures
		/// are shown to the user and swallowed, so callers detect them through p_ComPort.IsOpen.
		/// </summary>
		private void openComPort()
		{
			try
			{
				waitBetweenSerialCalls();

                p_ComPort.PortName = Ixromex.npThermalStage.pThermalStage.g_ComPortName;
				p_ComPort.BaudRate = 9600;
				p_ComPort.DataBits = 8;
				p_ComPort.StopBits = StopBits.One;
				p_ComPort.Parity = Parity.None;
				p_ComPort.Handshake = Handshake.None;
				p_ComPort.RtsEnable = false;
				p_ComPort.Encoding = Encoding.ASCII;
                p_ComPort.WriteBufferSize = 2048;
                p_ComPort.ReadBufferSize = 4096;
				p_ComPort.ReadTimeout = READ_BUFFER_TIME_OUT_MS / 2;
				p_ComPort.WriteTimeout = READ_BUFFER_TIME_OUT_MS / 2;

				waitBetweenSerialCalls();

				p_ComPort.Open();

				// Stamping the counter right after Open makes the first command wait the full
				// READ_WRITE_DELAY_MS gap after opening.
				QueryPerformanceCounter(out p_LastSerialCallCounts);
			}
			catch (Exception ex)
			{
                Ixromex.nuUtility.uUtility.ShowErrorMessage("An error occurred while opening the thermal stage com port " + Ixromex.npThermalStage.pThermalStage.g_ComPortName + ".", "", "Open Com Port", true);
			}
		}

		/// <summary>
		/// Also clears p_SerialBusy, so a sequence cut off by closing the port cannot leave the
		/// busy flag stuck.
		/// </summary>
		private void closeComPort()
		{
			try
			{
				waitBetweenSerialCalls();

				p_ComPort.Close();

				p_SerialBusy = false;

				QueryPerformanceCounter(out p_LastSerialCallCounts);
			}
			catch (Exception ex)
			{
                Ixromex.nuUtility.uUtility.ShowErrorMessage("An error occurred while closing the thermal stage com port " + Ixromex.npThermalStage.pThermalStage.g_ComPortName + ".", "", "Close Com Port", true);
			}
		}
		#endregion

		#region Serial Port Communication
		/// <summary>
		/// Sends one command and reads one 12-byte reply, returning true only when the reply has
		/// the right length and checksum. A command is a 13-character string (asterisk,
		/// four-character code, eight hex digits) plus two checksum digits and a carriage return.
		/// Reads put their result in p_CurrentTempC, p_CurrentSetpointC, p_CurrentControllerUnits
		/// or p_CurrentTempRange. Failures of timer reads (readTemp, readSetpoint) go to the
		/// message log; other failures raise a dialog.
		/// </summary>
		private bool stageReadWrite(e_ReadWrite procedure_, double writeVal_ = 0.0)
		{
			int numOfBytesRead = 0;
			byte[] readBuffer = new byte[BYTES_TO_READ];
			string writeString = "";
			string receivedString = "";
			string receivedValue = "";
			string receivedChecksum = "";
			double tmpDbl = 0.0;
			npThermalStage.pThermalStage.E_Thermistor newThermistorType = npThermalStage.pThermalStage.E_Thermistor.tS141_5K;
			int newThermistorCode = 0;
			int writeInt = 0;
			string writeIntInHex = "";
			bool delayRWByForDisplay = false;
			bool thermistorTypeIncorrect = false;

			try
			{
				// Callers may reach here after the port was closed, so the method fails quietly
				// rather than throwing from Write.
				if (p_ComPort.IsOpen == false)
				{
					return false;
				}

				switch (procedure_)
				{
					case e_ReadWrite.readTemp:
						writeString = "*000100000000";
						break;
					case e_ReadWrite.readSetpoint:
						writeString = "*000300000000";
						break;
					case e_ReadWrite.readUnits:
						writeString = "*004b00000000";
						break;
					case e_ReadWrite.readThermistorType:
						writeString = "*004300000000";
						break;
					// Numeric writes send the value times 100 as eight lowercase hex digits.
					// Example: 37.5 gives 3750 = "ea6", padded to "00000ea6", so the command is
					// "*001c00000ea6". A negative value such as -20 gives -2000, whose hex form is
					// already eight digits, "fffff830". Convert.ToInt32 rounds halfway cases to
					// even.
					case e_ReadWrite.writeSetpoint:
						writeString = "*001c";

						writeInt = Convert.ToInt32(writeVal_ * 100);
						writeIntInHex = writeInt.ToString("X").ToLower();

						if (writeIntInHex.Length < 8)
						{
							writeIntInHex = new string('0', 8 - writeIntInHex.Length) + writeIntInHex;
						}

						writeString += writeIntInHex;

						break;
					case e_ReadWrite.writeSetpointToDisplay:
						writeString = "*007000000002";
						delayRWByForDisplay = true;
						break;
					case e_ReadWrite.writeSetpointToDisplayEEPROM:
						writeString = "*007000000008";
						delayRWByForDisplay = true;
						break;
					// Sends the user's unit preference as one digit flipped with |n - 1|, so enum
					// value 0 is sent as 1 and 1 as 0. readUnits reverses the same flip.
					case e_ReadWrite.writeUnits:
                        writeString = "*00320000000" + Math.Abs(Convert.ToInt32(Ixromex.npUserPref.pUserPref.g_Units) - 1).ToString();
						break;
					// Low range sends thermistor code 1 and high range code 2; a range value
					// outside these two leaves the code at 0.
					case e_ReadWrite.writeThermistorType:
						switch (Ixromex.npThermalStage.pThermalStage.g_NewTempRange)
						{
							case npThermalStage.pThermalStage.E_TempRange.low:
								newThermistorCode = 1;
								break;
							case npThermalStage.pThermalStage.E_TempRange.high:
                                newThermistorCode = 2;
								break;

						}
						writeString = "*002a0000000" + newThermistorCode.ToString();
						break;
					case e_ReadWrite.writeHighAlarm:
						writeString = "*0023";

						writeInt = Convert.ToInt32(writeVal_ * 100);
						writeIntInHex = writeInt.ToString("X").ToLower();

						if (writeIntInHex.Length < 8)
						{
							writeIntInHex = new string('0', 8 - writeIntInHex.Length) + writeIntInHex;
						}

						writeString += writeIntInHex;

						break;
					case e_ReadWrite.writeLowRange:
						writeString = "*0020";

						writeInt = Convert.ToInt32(writeVal_ * 100);
						writeIntInHex = writeInt.ToString("X").ToLower();

						if (writeIntInHex.Length < 8)
						{
							writeIntInHex = new string('0', 8 - writeIntInHex.Length) + writeIntInHex;
						}

						writeString += writeIntInHex;

						break;
					case e_ReadWrite.writeHighRange:
						writeString = "*0021";

						writeInt = Convert.ToInt32(writeVal_ * 100);
						writeIntInHex = writeInt.ToString("X").ToLower();

						if (writeIntInHex.Length < 8)
						{
							writeIntInHex = new string('0', 8 - writeIntInHex.Length) + writeIntInHex;
						}

						writeString += writeIntInHex;
						break;
					case e_ReadWrite.writeLowRangeToDisplay:
						writeString = "*007000000006";
						delayRWByForDisplay = true;
						break;
					case e_ReadWrite.writeHighRangeToDisplay:
						writeString = "*007000000004";
						delayRWByForDisplay = true;
						break;
					case e_ReadWrite.writeProportionalBandwidth:
						writeString = "*001d";

						writeInt = Convert.ToInt32(writeVal_ * 100);
						writeIntInHex = writeInt.ToString("X").ToLower();

						if (writeIntInHex.Length < 8)
						{
							writeIntInHex = new string('0', 8 - writeIntInHex.Length) + writeIntInHex;
						}

						writeString += writeIntInHex;
						break;
					case e_ReadWrite.writeIntegralGain:
						writeString = "*001e";

						writeInt = Convert.ToInt32(writeVal_ * 100);
						writeIntInHex = writeInt.ToString("X").ToLower();

						if (writeIntInHex.Length < 8)
						{
							writeIntInHex = new string('0', 8 - writeIntInHex.Length) + writeIntInHex;
						}

						writeString += writeIntInHex;
						break;
					case e_ReadWrite.writeDerivativeGain:
						writeString = "*001f";

						writeInt = Convert.ToInt32(writeVal_ * 100);
						writeIntInHex = writeInt.ToString("X").ToLower();

						if (writeIntInHex.Length < 8)
						{
							writeIntInHex = new string('0', 8 - writeIntInHex.Length) + writeIntInHex;
						}

						writeString += writeIntInHex;
						break;
					// writeVal_ becomes the last digit through ToString, so 1 sends "...1" and 0
					// sends "...0". Callers pass 1 to enable EEPROM writing and 0 to disable it.
					case e_ReadWrite.writeEeprom:
						writeString = "*00340000000" + writeVal_.ToString();
						break;
				}

				// Appends the two-digit checksum and the carriage return, making the sent text 16
				// characters.
				addChecksum(ref writeString);

				// Every port call is preceded by an IsOpen check because the wait loops call
				// Application.DoEvents. That lets UI handlers such as Close Port or form closing
				// run mid-exchange and close the port. Clearing the input buffer drops stale
				// bytes, such as a late reply to an earlier command, that would otherwise be read
				// as this reply.
				if (p_ComPort.IsOpen == true)
				{
					p_ComPort.DiscardInBuffer();
				}
				else
				{
					return false;
				}

				if (p_ComPort.IsOpen == true)
				{
					p_ComPort.DiscardOutBuffer();
				}
				else
				{
					return false;
				}

				// Keeps at least READ_WRITE_DELAY_MS (10 ms) between consecutive port operations,
				// measured from p_LastSerialCallCounts.
				waitBetweenSerialCalls();

				// Commands flagged for the display must also wait DISPLAY_CALL_DELAY_MS (3000 ms)
				// since the previous display command. Back-to-back display writes in writeSetpoint
				// or SetControllerUnits therefore take about three seconds each.
				if (delayRWByForDisplay == true)
				{
					waitBetweenDisplayCalls();

					QueryPerformanceCounter(out p_LastDisplayCallCounts);
				}

				if (p_ComPort.IsOpen == true)
				{
					p_ComPort.Write(writeString);
				}
				else
				{
					return false;
				}

				QueryPerformanceCounter(out p_LastSerialCallCounts);

				// Waits until 12 bytes are buffered or 1000 ms pass. SerialPort.Read can return
				// fewer bytes than asked for, which the length check below then treats as a
				// failure.
				waitForReadBuffer();

				if (p_ComPort.IsOpen == true)
				{
					numOfBytesRead = p_ComPort.Read(readBuffer, 0, BYTES_TO_READ);
				}
				else
				{
					return false;
				}

				QueryPerformanceCounter(out p_LastSerialCallCounts);

				if (numOfBytesRead == BYTES_TO_READ)
				{
					// Reply layout as this code reads it: character 0 unused, characters 1–8 the
					// hex value, characters 9–10 the checksum. Only the first 11 of the 12 bytes
					// are examined.
					receivedString = Encoding.ASCII.GetString(readBuffer);

					receivedChecksum = receivedString.Substring(9, 2);

					if (calcReceivedChecksum(receivedString).Equals(receivedChecksum) == true)
					{
						switch (procedure_)
						{
							case e_ReadWrite.readTemp:

								// int.Parse with HexNumber reads eight hex digits as a
								// two's-complement Int32, so "fffff830" yields -2000 and then
								// -20.00. Example: "00000ea6" gives 3750 and then 37.50. When the
								// controller is in Fahrenheit, the value is converted to Celsius,
								// e.g. 98.60 °F becomes 37.00 °C.
								receivedValue = receivedString.Substring(1, 8);
								tmpDbl = System.Convert.ToDouble(int.Parse(receivedValue, System.Globalization.NumberStyles.HexNumber) / 100.0);

								if (p_CurrentControllerUnits == npUserPref.pUserPref.E_Units.metric)
								{
									p_CurrentTempC = tmpDbl;
								}
								else
								{
									p_CurrentTempC = (tmpDbl - 32.0) * (5.0 / 9.0);
								}

								break;
							case e_ReadWrite.readSetpoint:

								// Same decoding and Celsius conversion as readTemp, applied to the
								// setpoint.
								receivedValue = receivedString.Substring(1, 8);
								tmpDbl = System.Convert.ToDouble(int.Parse(receivedValue, System.Globalization.NumberStyles.HexNumber) / 100.0);

								if (p_CurrentControllerUnits == npUserPref.pUserPref.E_Units.metric)
								{
									p_CurrentSetpointC = tmpDbl;
								}
								else
								{
									p_CurrentSetpointC = (tmpDbl - 32.0) * (5.0 / 9.0);
								}

								break;
							case e_ReadWrite.readUnits:
								// The units flag is the last value character, reversed with |n -
								// 1| to match the encoding used by writeUnits.
								receivedValue = receivedString.Substring(8, 1);

								p_CurrentControllerUnits = (npUserPref.pUserPref.E_Units)Math.Abs(Convert.ToInt16(receivedValue) - 1);

								break;
							case e_ReadWrite.readThermistorType:
								// The last value character is cast straight to E_Thermistor, so
								// its meaning depends on that enum's numeric values.
								receivedValue = receivedString.Substring(8, 1);

								// Only two thermistor types map to a range Ixromex uses. Any
								// other type is reported as incorrect, and p_CurrentTempRange
								// keeps its previous value.
								newThermistorType = (npThermalStage.pThermalStage.E_Thermistor)System.Convert.ToInt32(receivedValue);

								// Check that it is a valid thermistor type for Ixromex.
								switch (newThermistorType)
								{

									case npThermalStage.pThermalStage.E_Thermistor.tS141_5K:
                                        thermistorTypeIncorrect = true;
										break;
									case npThermalStage.pThermalStage.E_Thermistor.tS67_OR_TS136_15K:
										p_CurrentTempRange = npThermalStage.pThermalStage.E_TempRange.low;
										break;
									case npThermalStage.pThermalStage.E_Thermistor.tS91_10K:
										p_CurrentTempRange = npThermalStage.pThermalStage.E_TempRange.high;
										break;
									case npThermalStage.pThermalStage.E_Thermistor.tS165_230K:
										thermistorTypeIncorrect = true;
										break;
									case npThermalStage.pThermalStage.E_Thermistor.tS104_50K:
										thermistorTypeIncorrect = true;
										break;
									case npThermalStage.pThermalStage.E_Thermistor.tP53_YSI_H_10K:
										thermistorTypeIncorrect = true;
										break;
								}

								if (thermistorTypeIncorrect == true)
								{
                                    Ixromex.nuUtility.uUtility.ShowExclamMessage("The thermal stage temperature range read returned an incorrect value.", "\r\n\nPlease try again.", "Com Port Communication", true);
								}

								break;
							case e_ReadWrite.writeThermistorType:
								// Update the current temperature range.
								p_CurrentTempRange = npThermalStage.pThermalStage.g_NewTempRange;
								break;
							case e_ReadWrite.writeHighAlarm:
								break;
							case e_ReadWrite.writeLowRange:
								break;
							case e_ReadWrite.writeHighRange:
								break;
							case e_ReadWrite.writeLowRangeToDisplay:
								break;
							case e_ReadWrite.writeHighRangeToDisplay:
								break;
							case e_ReadWrite.writeProportionalBandwidth:
								break;
							case e_ReadWrite.writeIntegralGain:
								break;
							case e_ReadWrite.writeDerivativeGain:
								break;
						}
						// Write commands have no payload to parse; a valid-length, valid-checksum
						// reply is taken as confirmation.
						return true;
					}
					else
					{
						if (procedure_ == e_ReadWrite.readSetpoint)
						{
							// Don't display a message if the method was called from the timer.
                            Ixromex.npMessages.pMessages.AddMessageInvoke("The checksum did not match in procedure: " + System.Enum.GetName(typeof(e_ReadWrite), procedure_) + " while retrieving the thermal stage setpoint.");
						}
						else if (procedure_ == e_ReadWrite.readTemp)
						{
							// Don't display a message if the method was called from the timer.
                            Ixromex.npMessages.pMessages.AddMessageInvoke("The checksum did not match in procedure: " + System.Enum.GetName(typeof(e_ReadWrite), procedure_) + " while retrieving the thermal stage temperature.");
						}
						else
						{
                            Ixromex.nuUtility.uUtility.ShowExclamMessage("The thermal stage com port checksum did not match in procedure: " + System.Enum.GetName(typeof(e_ReadWrite), procedure_) + ".", "", "Com Port Communication", true);
						}
					}
				}
				else
				{
					if (procedure_ == e_ReadWrite.readSetpoint)
					{
						// Don't display a message if the method was called from the timer.
                        Ixromex.npMessages.pMessages.AddMessageInvoke("The number of bytes read was incorrect in procedure: " + System.Enum.GetName(typeof(e_ReadWrite), procedure_) + " while retrieving the thermal stage setpoint.");
					}
					else if (procedure_ == e_ReadWrite.readTemp)
					{
						// Don't display a message if the method was called from the timer.
                        Ixromex.npMessages.pMessages.AddMessageInvoke("The number of bytes read was incorrect in procedure: " + System.Enum.GetName(typeof(e_ReadWrite), procedure_) + " while retrieving the thermal stage temperature.");
					}
					else
					{
                        Ixromex.nuUtility.uUtility.ShowExclamMessage("The thermal stage com port number of bytes read was incorrect in procedure: " + System.Enum.GetName(typeof(e_ReadWrite), procedure_) + ".", "", "Com Port Communication", true);
					}
				}
			}
			catch (Exception ex)
			{
				if (procedure_ == e_ReadWrite.readSetpoint)
				{
					// Don't display a message if the method was called from the timer.
                    Ixromex.npMessages.pMessages.AddMessageInvoke("An error occurred while performing a com port read of the thermal stage setpoint.");
				}
				else if (procedure_ == e_ReadWrite.readTemp)
				{
					// Don't display a message if the method was called from the timer.
                    Ixromex.npMessages.pMessages.AddMessageInvoke("An error occurred while performing a com port read of the thermal stage temperature.");
				}
				else
				{
                    Ixromex.nuUtility.uUtility.ShowErrorMessage("An error occurred in procedure: " + System.Enum.GetName(typeof(e_ReadWrite), procedure_) + " during thermal stage com port communication.", "", "Com Port Communication", true);
				}
			}

			// Reached after any length, checksum or exception failure; only the success path above
			// returns true.
			return false;
		}

		#region Delays
		/// <summary>
		/// Busy-waits on the high-resolution counter until 10 ms have passed since the last stamped
		/// serial call, pumping messages so the window stays responsive. The delay is elapsed
		/// counts × 1000 / frequency. If the last call is already older than 10 ms, the loop runs
		/// once and exits.
		/// </summary>
		private void waitBetweenSerialCalls()
		{
			long lpFrequency = 0;
			long lpPerformanceCount = 0;
			double totalDelayMS = 0.0;

			QueryPerformanceFrequency(out lpFrequency);

			// Loop to insure desired delay between com port calls.
			do
			{
				QueryPerformanceCounter(out lpPerformanceCount);
				totalDelayMS = 1000.0 * (lpPerformanceCount - p_LastSerialCallCounts) / (double)lpFrequency;
                Application.DoEvents();
			}
			while (!(totalDelayMS >= READ_WRITE_DELAY_MS));
		}

		/// <summary>
		/// Same loop against p_LastDisplayCallCounts and a 3000 ms limit. stageReadWrite stamps
		/// that counter just before each display command, so the gap is measured between display
		/// commands.
		/// </summary>
		private void waitBetweenDisplayCalls()
		{
			long lpFrequency = 0;
			long lpPerformanceCount = 0;
			double totalDelayMS = 0.0;

			QueryPerformanceFrequency(out lpFrequency);

			// Loop to insure desired delay between a write to the display and any subsequent serial calls.
			do
			{
				QueryPerformanceCounter(out lpPerformanceCount);
				totalDelayMS = 1000.0 * (lpPerformanceCount - p_LastDisplayCallCounts) / (double)lpFrequency;
                Application.DoEvents();
			}
			while (!(totalDelayMS >= DISPLAY_CALL_DELAY_MS));
		}

		/// <summary>
		/// Leaves as soon as 12 bytes are buffered, 1000 ms have passed since entry, or the port
		/// closes. It returns nothing; the caller learns the outcome from the byte count that Read
		/// returns.
		/// </summary>
		private void waitForReadBuffer()
		{
			long lpFrequency = 0;
			long lpPerformanceCount = 0;
			long lpPerformanceCountStart = 0;
			double bufferTimeOutDelayMS = 0.0;

			QueryPerformanceFrequency(out lpFrequency);
			QueryPerformanceCounter(out lpPerformanceCountStart);

			// Wait until there are enough bytes to read on the buffer.
			while (p_ComPort.IsOpen == true && (p_ComPort.BytesToRead < BYTES_TO_READ & bufferTimeOutDelayMS < READ_BUFFER_TIME_OUT_MS))
			{
				Application.DoEvents();
				QueryPerformanceCounter(out lpPerformanceCount);
				bufferTimeOutDelayMS = (1000 * (lpPerformanceCount - lpPerformanceCountStart)) / (double)lpFrequency;
			}
		}
		#endregion

		/// <summary>
		/// Sums the character codes at indices 1 through 12 (everything after the asterisk of a
		/// 13-character command), then takes the sum mod 256 as lowercase hex, left-padded to two
		/// digits. Example: for "*001c00000ea6" the sum is 736, and 736 mod 256 = 224 = "e0",
		/// giving "*001c00000ea6e0\r". A command shorter than 13 characters throws an index error,
		/// which is logged and leaves send_ unchanged.
		/// </summary>
		private void addChecksum(ref string send_)
		{
			int tmpIndex;
			int checksum = 0;
			string checksumStr;

			try
			{
				for (tmpIndex = 2; tmpIndex <= 13; tmpIndex++)
				{
					checksum += send_[tmpIndex - 1];
				}

				checksumStr = (checksum % 256).ToString("X").ToLower();

				if (checksumStr.Length < 2)
				{
					send_ = send_ + "0";
				}

				send_ = send_ + checksumStr + "\r";
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Checks a reply the same way the command checksum is built: it sums the characters at
		/// indices 1 through Length-3. For the 12-byte reply that is the eight value characters.
		/// The sum mod 256 goes out as two lowercase hex digits, the form the received checksum is
		/// compared in. An exception yields "", which no two-character checksum can equal.
		/// </summary>
		private string calcReceivedChecksum(string rec_)
		{
			string tmpReturn = "";
			int tmpIndex;
			int localChecksum = 0;

			try
			{
				localChecksum = 0;
				for (tmpIndex = 2; tmpIndex <= rec_.Length - 3; tmpIndex++)
				{
					localChecksum += rec_[tmpIndex - 1];
				}

				tmpReturn = (localChecksum % 256).ToString("X").ToLower();

				if (tmpReturn.Length < 2)
				{
					tmpReturn = "0" + tmpReturn;
				}

				return tmpReturn;
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
				return "";
			}
		}

		/// <summary>
		/// Reads the thermistor type with a small progress form and then refreshes the range label
		/// from the p_CurrentTempRange that the read updated. Any exit, including an early return
		/// on a failed read, passes through finally, which closes the progress form and restores
		/// the cursor.
		/// </summary>
		private void getThermistorType()
		{
			Cursor prevCursor = null;

			try
			{
	            if (p_ComPort.IsOpen == false)
	            {
	                return;
	            }

				prevCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				Ixromex.npProgress.pProgress.ShowformInvoke("Retrieving Temperature Range...", false, true, 0, 2, 1);

				Ixromex.npProgress.pProgress.SetMessageInvoke("reading thermistor type...");
				if ((stageReadWrite(e_ReadWrite.readThermistorType) == false))
				{
					return;
				}
                Ixromex.npProgress.pProgress.SetValueInvoke(2);
                Ixromex.npProgress.pProgress.CloseformInvoke();

                DisplayCurrentHiLowRange();
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
			finally
			{
                Ixromex.npProgress.pProgress.CloseformInvoke();
                Cursor.Current = prevCursor;
			}
		}

		/// <summary>
		/// Switches the controller to the range in pThermalStage.g_NewTempRange. It writes the
		/// thermistor type, the range limits, then the three gains for the new range, and finally
		/// sends the high range to the display. EEPROM enable/disable brackets the whole sequence
		/// only when default-settings mode is on. The first failed step ends the sequence, leaving
		/// the controller partly updated.
		/// </summary>
		private void setTempRange()
		{
			Cursor prevCursor = null;
			double tmpProportionalBandwidth = 0.0;
			double tmpIntegralGain = 0.0;
			double tmpDerivativeGain = 0.0;
			bool stageReadWriteWasSuccessful = false;

			try
			{
				if (p_ComPort.IsOpen == false)
				{
					return;
				}

				prevCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				Ixromex.npProgress.pProgress.ShowformInvoke("Setting Temperature Range...", false, false, 0, 10, 0);

				if (p_SetDefaultSettings == true)
				{
					Ixromex.npProgress.pProgress.SetValueInvoke(1);
					Ixromex.npProgress.pProgress.SetMessageInvoke("writing enable EEPROM...");
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeEeprom, 1);
					if (stageReadWriteWasSuccessful == false)
					{
						return;
					}
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(2);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing thermistor type...");
                stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeThermistorType);
				if (stageReadWriteWasSuccessful == false)
				{
					return;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(3);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing low range...");

                // The thermistor write has just set p_CurrentTempRange, so this call loads the new
                // range's limits into g_CurrLowRangeC and g_CurrHighRangeC before they are written
                // below.
                DisplayCurrentHiLowRange();

				if (p_CurrentControllerUnits == npUserPref.pUserPref.E_Units.metric)
				{
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeLowRange, npThermalStage.pThermalStage.g_CurrLowRangeC);
				}
				else
				{
					// Limits are stored in Celsius and sent in the controller's current units.
					// Example: -20 °C becomes -4 °F, sent as -400, i.e. "fffffe70".
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeLowRange, (9.0 / 5.0) * npThermalStage.pThermalStage.g_CurrLowRangeC + 32.0);
				}

				if (stageReadWriteWasSuccessful == false)
				{
					return;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(4);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing high range...");
				if (p_CurrentControllerUnits == npUserPref.pUserPref.E_Units.metric)
				{
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeHighRange, npThermalStage.pThermalStage.g_CurrHighRangeC);
				}
				else
				{
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeHighRange, (9.0 / 5.0) * npThermalStage.pThermalStage.g_CurrHighRangeC + 32.0);
				}

				if (stageReadWriteWasSuccessful == false)
				{
					return;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(5);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing proportional bandwidth...");

				// Gains come from the range just written; if p_CurrentTempRange were neither
				// value, all three would be sent as 0.
				switch (p_CurrentTempRange)
				{
					case npThermalStage.pThermalStage.E_TempRange.low:
						tmpProportionalBandwidth = npThermalStage.pThermalStage.g_LowPropBandwidthC;
						tmpIntegralGain = npThermalStage.pThermalStage.g_LowIntegralGain;
						tmpDerivativeGain = npThermalStage.pThermalStage.g_LowDerivativeGain;
						break;
					case npThermalStage.pThermalStage.E_TempRange.high:
						tmpProportionalBandwidth = npThermalStage.pThermalStage.g_HighPropBandwidthC;
						tmpIntegralGain = npThermalStage.pThermalStage.g_HighIntegralGain;
						tmpDerivativeGain = npThermalStage.pThermalStage.g_HighDerivativeGain;
						break;
				}

				if (p_CurrentControllerUnits == npUserPref.pUserPref.E_Units.metric)
				{
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeProportionalBandwidth, tmpProportionalBandwidth);
				}
				else
				{
					// The proportional band is a temperature span, so it is scaled by 9/5 without
					// the +32 offset. The integral and derivative gains are sent unconverted.
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeProportionalBandwidth, (9.0 / 5.0) * tmpProportionalBandwidth);
				}
				if (stageReadWriteWasSuccessful == false)
				{
					return;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(6);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing integral gain...");
				stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeIntegralGain, tmpIntegralGain);
				if (stageReadWriteWasSuccessful == false)
				{
					return;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(7);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing derivative gain...");
				stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeDerivativeGain, tmpDerivativeGain);
				if (stageReadWriteWasSuccessful == false)
				{
					return;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(8);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing high range to display...");
				stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeHighRangeToDisplay);
				if (stageReadWriteWasSuccessful == false)
				{
					return;
				}

				if (p_SetDefaultSettings == true)
				{
					Ixromex.npProgress.pProgress.SetValueInvoke(9);
					Ixromex.npProgress.pProgress.SetMessageInvoke("writing disable EEPROM...");
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeEeprom, 0);
					if (stageReadWriteWasSuccessful == false)
					{
						return;
					}
				}

                Ixromex.npProgress.pProgress.SetValueInvoke(10);
                Ixromex.npProgress.pProgress.CloseformInvoke();
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
			finally
			{
                Ixromex.npProgress.pProgress.CloseformInvoke();
                Cursor.Current = prevCursor;
			}
		}

		/// <summary>
		/// Loads the controller limits for the current range into the shared globals: -20 to 110 °C
		/// for low and -40 to 150 °C for high. It also shows the narrower range text used in the
		/// range combo. For any other range value, neither the globals nor the label change.
		/// </summary>
		public void DisplayCurrentHiLowRange()
		{
			switch (p_CurrentTempRange)
			{
				case npThermalStage.pThermalStage.E_TempRange.low:
					npThermalStage.pThermalStage.g_CurrLowRangeC = -20.0;
					npThermalStage.pThermalStage.g_CurrHighRangeC = 110.0;

                    lblCurrentTempRange.Text = Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(0.0).ToString() + " - " + Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(80.0).ToString() + Ixromex.nuUtility.uUtility.g_DegreeString;

					break;
				case npThermalStage.pThermalStage.E_TempRange.high:
					npThermalStage.pThermalStage.g_CurrLowRangeC = -40.0;
					npThermalStage.pThermalStage.g_CurrHighRangeC = 150.0;

                    lblCurrentTempRange.Text = Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(0.0).ToString() + " - " + Ixromex.nuUtility.uUtility.MetricToCurrUnits_Temp(130.0).ToString() + Ixromex.nuUtility.uUtility.g_DegreeString;

					break;
			}
		}

		/// <summary>
		/// Writes setPt_ to the controller as given, with no unit conversion. The button handler
		/// passes the spin box value in the units it displays. The setpoint then goes to the
		/// display and to the display memory, each step waiting on the 3000 ms display gap. EEPROM
		/// enable/disable brackets the sequence only in default-settings mode.
		/// </summary>
		private void writeSetpoint(double setPt_)
		{
			Cursor prevCursor = null;
			bool stageReadWriteWasSuccessful = false;

			try
			{
				if (p_ComPort.IsOpen == false)
				{
					return;
				}

				prevCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				Ixromex.npProgress.pProgress.ShowformInvoke("Writing Setpoint to Controller and Display...", false, false, 0, 6, 0);

				if (p_SetDefaultSettings == true)
				{
					Ixromex.npProgress.pProgress.SetValueInvoke(1);
					Ixromex.npProgress.pProgress.SetMessageInvoke("writing enable EEPROM...");
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeEeprom, 1);
					if (stageReadWriteWasSuccessful == false)
					{
						return;
					}
				}

                Ixromex.npProgress.pProgress.SetValueInvoke(2);
                Ixromex.npProgress.pProgress.SetMessageInvoke("writing setpoint...");
                stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeSetpoint, setPt_);
                if (stageReadWriteWasSuccessful == false)
                {
                    return;
                }

                Ixromex.npProgress.pProgress.SetValueInvoke(3);
                Ixromex.npProgress.pProgress.SetMessageInvoke("writing setpoint to diplay...");
                stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeSetpointToDisplay);
                if (stageReadWriteWasSuccessful == false)
                {
                    return;
                }

                Ixromex.npProgress.pProgress.SetValueInvoke(4);
                Ixromex.npProgress.pProgress.SetMessageInvoke("writing setpoint to display memory...");
                stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeSetpointToDisplayEEPROM);
                if (stageReadWriteWasSuccessful == false)
                {
                    return;
                }

                if (p_SetDefaultSettings == true)
                {
                    Ixromex.npProgress.pProgress.SetValueInvoke(5);
                    Ixromex.npProgress.pProgress.SetMessageInvoke("writing disable EEPROM...");
                    stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeEeprom, 0);
                    if (stageReadWriteWasSuccessful == false)
                    {
                        return;
                    }
                }

                Ixromex.npProgress.pProgress.SetValueInvoke(6);
                Ixromex.npProgress.pProgress.CloseformInvoke();
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
			finally
			{
                Ixromex.npProgress.pProgress.CloseformInvoke();
                Cursor.Current = prevCursor;
			}
		}

		/// <summary>
		/// Makes the controller's units match pUserPref.g_Units. It reads the units and the
		/// setpoint; if the units already match it returns true without writing. Otherwise it
		/// writes the units, reads them back to confirm, and re-sends the setpoint, range limits
		/// and proportional band converted into the new units, then refreshes the display.
		/// Real-time updates are paused for the duration and turned back on in finally if they had
		/// been on.
		/// </summary>
		public bool SetControllerUnits()
		{
			Cursor prevCursor = null;
			bool stageReadWriteWasSuccessful = false;
			double tmpPropBandwidth = 0.0;
			bool realTimeUpdatesWasOn = false;

			try
			{
				if (p_ComPort.IsOpen == false)
				{
					return false;
				}

				prevCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				if (Ixromex.npThermalStage.pThermalStage.g_RealTimeUpdates == true)
				{
					realTimeUpdatesWasOn = true;
					Ixromex.npThermalStage.pThermalStage.SetIni_RealTimeUpdates(false);
				}

				// Compare controller to saved preference.
				stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.readUnits);

				if (stageReadWriteWasSuccessful == false)
				{
					return false;
				}

                Ixromex.npProgress.pProgress.SetValueInvoke(2);
				Ixromex.npProgress.pProgress.SetMessageInvoke("reading setpoint...");
                stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.readSetpoint);
                if (stageReadWriteWasSuccessful == false)
                {
                    return false;
                }

                // p_CurrentSetpointC was just read and stored in Celsius, so it survives the units
                // change and can be re-sent below.
                if (p_CurrentControllerUnits == Ixromex.npUserPref.pUserPref.g_Units)
				{
					// No need to change the display.
					return true; // Success.
				}

				// Change display unit and check that it changed.
				stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeUnits);

				if (stageReadWriteWasSuccessful == false)
				{
					return false;
				}

				stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.readUnits);

				if (stageReadWriteWasSuccessful == false)
				{
					return false;
				}

				if (p_CurrentControllerUnits != Ixromex.npUserPref.pUserPref.g_Units)
				{
					return false;
				}

				Ixromex.npProgress.pProgress.ShowformInvoke("Changing Controller and Display Units...", false, false, 0, 13, 0);

				if (p_SetDefaultSettings == true)
				{
					Ixromex.npProgress.pProgress.SetValueInvoke(1);
					Ixromex.npProgress.pProgress.SetMessageInvoke("writing enable EEPROM...");
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeEeprom, 1);
					if (stageReadWriteWasSuccessful == false)
					{
						return false;
					}
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(3);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing setpoint...");

				if (p_CurrentControllerUnits == npUserPref.pUserPref.E_Units.metric)
				{
					// Example: a stored 37.5 °C setpoint after switching to Fahrenheit is sent as
					// 99.5, i.e. 9950 = "000026de".
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeSetpoint, p_CurrentSetpointC);
				}
				else
				{
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeSetpoint, (9.0 / 5.0) * p_CurrentSetpointC + 32.0);
				}

				if (stageReadWriteWasSuccessful == false)
				{
					return false;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(4);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing setpoint to display memory...");
				stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeSetpointToDisplayEEPROM);
				if (stageReadWriteWasSuccessful == false)
				{
					return false;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(5);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing setpoint to display gain...");
				stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeSetpointToDisplay);
				if (stageReadWriteWasSuccessful == false)
				{
					return false;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(6);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing low range...");

                // Force display refresh.
                lblCurrentSetpoint.Text = Ixromex.nuUtility.uUtility.MetricToCurrUnits_TempNoSub(p_CurrentSetpointC).ToString("0.00");

                if (p_CurrentControllerUnits == Ixromex.npUserPref.pUserPref.E_Units.metric)
                {
                    stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeLowRange, Ixromex.npThermalStage.pThermalStage.g_CurrLowRangeC);
                }
                else
                {
                    stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeLowRange, (9.0 / 5.0) * Ixromex.npThermalStage.pThermalStage.g_CurrLowRangeC + 32.0);
                }

                if (stageReadWriteWasSuccessful == false)
                {
                    return false;
                }

                Ixromex.npProgress.pProgress.SetValueInvoke(7);
                Ixromex.npProgress.pProgress.SetMessageInvoke("writing high range...");
                if (p_CurrentControllerUnits == Ixromex.npUserPref.pUserPref.E_Units.metric)
                {
                    stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeHighRange, Ixromex.npThermalStage.pThermalStage.g_CurrHighRangeC);
                }
                else
                {
                    stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeHighRange, (9.0 / 5.0) * Ixromex.npThermalStage.pThermalStage.g_CurrHighRangeC + 32.0);
                }
				
				if (stageReadWriteWasSuccessful == false)
				{
					return false;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(8);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing proportional bandwidth...");
				switch (p_CurrentTempRange)
				{
					case npThermalStage.pThermalStage.E_TempRange.low:
						tmpPropBandwidth = npThermalStage.pThermalStage.g_LowPropBandwidthC;
						break;
					case npThermalStage.pThermalStage.E_TempRange.high:
						tmpPropBandwidth = npThermalStage.pThermalStage.g_HighPropBandwidthC;
						break;
				}

				if (p_CurrentControllerUnits == npUserPref.pUserPref.E_Units.metric)
				{
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeProportionalBandwidth, tmpPropBandwidth);
				}
				else
				{
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeProportionalBandwidth, (9.0 / 5.0) * tmpPropBandwidth);
				}
				
				if (stageReadWriteWasSuccessful == false)
				{
					return false;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(9);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing low range to display...");
				stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeLowRangeToDisplay);
				if (stageReadWriteWasSuccessful == false)
				{
					return false;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(10);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing high range to display...");
				stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeHighRangeToDisplay);
				if (stageReadWriteWasSuccessful == false)
				{
					return false;
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(11);
				Ixromex.npProgress.pProgress.SetMessageInvoke("writing units...");

                if (p_SetDefaultSettings == true)
				{
					Ixromex.npProgress.pProgress.SetValueInvoke(12);
					Ixromex.npProgress.pProgress.SetMessageInvoke("writing disable EEPROM...");
					// Uses the default writeVal_ of 0.0, which ToString renders as "0", the same
					// disable value the other sequences pass explicitly.
					stageReadWriteWasSuccessful = stageReadWrite(e_ReadWrite.writeEeprom);
					if (stageReadWriteWasSuccessful == false)
					{
						return false;
					}
				}

				Ixromex.npProgress.pProgress.SetValueInvoke(13);
				Ixromex.npProgress.pProgress.CloseformInvoke();

				return true;
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
			finally
			{
                Ixromex.npProgress.pProgress.CloseformInvoke();
                Cursor.Current = prevCursor;

				if (realTimeUpdatesWasOn == true)
				{
					Ixromex.npThermalStage.pThermalStage.SetIni_RealTimeUpdates(true);
				}
			}

			// Reached only when an exception was caught; every normal path returns above.
			return false;
		}
		#endregion

		#region GUI Controls
		/// <summary>
		/// An empty stored port name blocks both opening and closing. Otherwise the button toggles
		/// between opening and closing depending on the current port state.
		/// </summary>
		private void btnConnection_Click(System.Object sender, EventArgs e)
		{
			try
			{
				// Verify that a port was selected.
                if (Ixromex.npThermalStage.pThermalStage.g_ComPortName == "")
				{
					if (p_ComPort.IsOpen == true)
					{
                        Ixromex.nuUtility.uUtility.ShowInfoMessage("Please select a com port.", "Close Com Port");
					}
					else
					{
                        Ixromex.nuUtility.uUtility.ShowInfoMessage("Please select a com port.", "Open Com Port");
					}
					return;
				}

				if (p_ComPort.IsOpen == true)
				{
					RequestCloseComPort();
				}
				else
				{
					requestOpenComPort();
				}
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		private void cboComPort_SelectionChangeCommitted(System.Object sender, EventArgs e)
		{
			int tmpResult = 0;

			try
			{
				// The port name cannot change while the port is open, so the stored name is
				// written back unchanged.
				if (p_ComPort.IsOpen == true)
				{
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("The com port cannot be changed while the port is open.", "Change Com Port");
                    Ixromex.npThermalStage.pThermalStage.SetIni_ComPortName(Ixromex.npThermalStage.pThermalStage.g_ComPortName);
					return;
				}

				tmpResult = cboComPort.SelectedIndex;
                // The index is checked against the name list so a blank or stale selection stores
                // an empty name, which btnConnection_Click then rejects.
                if (tmpResult > - 1 & Ixromex.nuUtility.uUtility.g_ComPortNameList.Count() > tmpResult)
				{
                    Ixromex.npThermalStage.pThermalStage.SetIni_ComPortName(Ixromex.nuUtility.uUtility.g_ComPortNameList[tmpResult]);
				}
				else
				{
                    Ixromex.npThermalStage.pThermalStage.SetIni_ComPortName("");
				}
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Each action button refuses to run while the port is closed or another serial sequence
		/// holds p_SerialBusy. It holds the flag for its own sequence so timer reads skip their
		/// turn. The called methods catch their own exceptions, so the flag is always cleared
		/// afterwards.
		/// </summary>
		private void btnGetTempRange_Click(System.Object sender, EventArgs e)
		{
			if (p_ComPort.IsOpen == false)
			{
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The com port is currently closed.", "Read Temperature Range");
				return;
			}
			if (p_SerialBusy == true)
			{
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The thermal stage controller is currently busy.  Please try again.", "Read Temperature Range");
				return;
			}
			p_SerialBusy = true;
			getThermistorType();
			p_SerialBusy = false;
		}

		/// <summary>
		/// The check box has AutoCheck off, so clicking it only flips the stored preference; the
		/// box's own state is set elsewhere through IchkEnableRealTime_Checked.
		/// </summary>
		private void chkEnableRealTime_Click(System.Object sender, EventArgs e)
		{
            Ixromex.npThermalStage.pThermalStage.SetIni_RealTimeUpdates(!Ixromex.npThermalStage.pThermalStage.g_RealTimeUpdates);
		}

		private void btnSetTempRange_Click(System.Object sender, EventArgs e)
		{
			if (p_ComPort.IsOpen == false)
			{
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The com port is currently closed.", "Set Temperature Range");
				return;
			}
			if (p_SerialBusy == true)
			{
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The thermal stage controller is currently busy.  Please try again.", "Set Temperature Range");
				return;
			}
			p_SerialBusy = true;
			setTempRange();
			p_SerialBusy = false;
		}

		private void cboNewTempRange_SelectionChangeCommitted(System.Object sender, EventArgs e)
		{
            // The combo index is cast directly to E_TempRange, relying on the item order built in
            // PopulateNewTempRangeCombo.
            Ixromex.npThermalStage.pThermalStage.SetIni_NewTempRange((pThermalStage.E_TempRange)cboNewTempRange.SelectedIndex);
		}

		/// <summary>
		/// Moves the value by exactly one Increment per wheel event, whatever the delta, and only
		/// if the result stays within Minimum..Maximum. Example: with Value 499.5, Increment 1 and
		/// Maximum 500, a wheel-up does nothing. Marking the event Handled stops the control's
		/// default wheel step.
		/// </summary>
		private void nudNewSetpoint_MouseWheel(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Delta < 0)
				{
					if (nudNewSetpoint.Value >= nudNewSetpoint.Minimum + nudNewSetpoint.Increment)
					{
						nudNewSetpoint.Value -= nudNewSetpoint.Increment;
					}
				}
				else if (e.Delta > 0)
				{
					if (nudNewSetpoint.Value <= nudNewSetpoint.Maximum - nudNewSetpoint.Increment)
					{
						nudNewSetpoint.Value += nudNewSetpoint.Increment;
					}
				}
				((HandledMouseEventArgs)e).Handled = true;
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Converts the entered value from display units to Celsius and rejects anything above
		/// g_MaxSetpointC. On rejection it re-saves the previous g_NewSetpointC and shows a notice
		/// instead of storing the new value.
		/// </summary>
		private void nudNewSetpoint_ValueChanged(System.Object sender, EventArgs e)
		{
			double tmpDbl = 0.0;

			if (p_nudValueChangedByCode == true)
			{
				return;
			}

			tmpDbl = Convert.ToDouble(nudNewSetpoint.Value);

            tmpDbl = Ixromex.nuUtility.uUtility.CurrUnitsToMetric_TempNoSub(tmpDbl);

            if (tmpDbl > Ixromex.npThermalStage.pThermalStage.g_MaxSetpointC)
            {
                Ixromex.npThermalStage.pThermalStage.SetIni_NewSetpoint(Ixromex.npThermalStage.pThermalStage.g_NewSetpointC);
                Ixromex.nuUtility.uUtility.ShowInfoMessage("The new setpoint must be below the max setpoint.", "Enter New Temperature Setpoint");
			}
			else
			{
				Ixromex.npThermalStage.pThermalStage.SetIni_NewSetpoint(tmpDbl);
			}
		}

		private void btnSetSetpoint_Click(System.Object sender, EventArgs e)
		{
			try
			{
				if (p_ComPort.IsOpen == false)
				{
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("The com port is currently closed.", "Write Temperature Setpoint");
					return;
				}
				if (p_SerialBusy == true)
				{
                    Ixromex.nuUtility.uUtility.ShowInfoMessage("The thermal stage controller is currently busy.  Please try again.", "Write Temperature Setpoint");
					return;
				}

				p_SerialBusy = true;
				writeSetpoint(Convert.ToDouble(nudNewSetpoint.Value));
				p_SerialBusy = false;
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Every user edit asks for a password. g_PasswordEntered is reset at once so the next edit
		/// asks again. Without a password, the unchanged g_MaxSetpointC is re-saved instead of the
		/// typed value.
		/// </summary>
		private void nudMaxSetpoint_ValueChanged(System.Object sender, EventArgs e)
		{
			if (p_nudValueChangedByCode == true)
			{
				return;
			}

            Ixromex.npPassEntry.pPassEntry.Showform(Ixromex.uMain.VUi);

			if (Ixromex.npPassEntry.pPassEntry.g_PasswordEntered == true)
			{
				Ixromex.npPassEntry.pPassEntry.g_PasswordEntered = false;
                Ixromex.npThermalStage.pThermalStage.SetIni_MaxSetpoint(Ixromex.nuUtility.uUtility.CurrUnitsToMetric_TempNoSub(Convert.ToDouble(nudMaxSetpoint.Value)));
			}
			else
			{
                Ixromex.npThermalStage.pThermalStage.SetIni_MaxSetpoint(Ixromex.npThermalStage.pThermalStage.g_MaxSetpointC);
			}
		}

		/// <summary>
		/// AutoCheck is off for this box, so the click only flips the field read by the write
		/// sequences; Checked itself is not updated here.
		/// </summary>
		private void chkSetDefaultSettings_Click(System.Object sender, EventArgs e)
		{
			p_SetDefaultSettings = !p_SetDefaultSettings;
		}
		#endregion

		/// <summary>
		/// processUpdate is async void, so this catch only sees exceptions raised before its first
		/// await; processUpdate catches its own later failures.
		/// </summary>
		private void p_tmrUpdate_Tick(object sender, System.EventArgs e)
		{
			try
			{
                processUpdate();
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Runs on each timer tick. It first rechecks whether the timer should still run, then
		/// skips the tick if the port is closed, a user sequence holds the port, or the previous
		/// read task is still running. The await resumes on the UI thread, so the labels are
		/// updated from the Celsius fields in the user's units only after the background reads
		/// finish.
		/// </summary>
		private async void processUpdate()
		{
			try
			{
                UpdateRealTimeUpdating();

				if (p_ComPort.IsOpen == false)
				{
					return;
				}

				if (p_SerialBusy == true)
				{
					return;
				}

				if (p_GetUpdateTaskBusy == false)
				{
					p_GetUpdateTaskBusy = true;
					await update_Task();
					p_GetUpdateTaskBusy = false;

					if (p_ProcessNewUpdate == true)
					{
                        lblCurrentTemp.Text = Ixromex.nuUtility.uUtility.MetricToCurrUnits_TempNoSub(p_CurrentTempC).ToString("0.00");
                        lblCurrentSetpoint.Text = Ixromex.nuUtility.uUtility.MetricToCurrUnits_TempNoSub(p_CurrentSetpointC).ToString("0.00");
						p_ProcessNewUpdate = false;
					}
				}
			}
			catch (Exception ex)
			{
                Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Reads the temperature and then, only if that succeeded, the setpoint on a thread-pool
		/// thread. It holds p_SerialBusy meanwhile so user actions are refused. p_ProcessNewUpdate
		/// is set even when a read failed, so the labels then show the last stored values.
		/// </summary>
		private System.Threading.Tasks.Task update_Task()
		{
			return System.Threading.Tasks.Task.Run(() =>
			{
				try
				{
					if (p_SerialBusy == true)
					{
						return;
					}

					p_SerialBusy = true;

					if (stageReadWrite(e_ReadWrite.readTemp) == true)
					{
						stageReadWrite(e_ReadWrite.readSetpoint);
					}

					p_SerialBusy = false;

					p_ProcessNewUpdate = true;

				}
				catch (Exception ex1)
				{

				}
			});

		}

		#region Menu Strip
		/// <summary>
		/// Close raises FormClosing, which saves the position and shuts the port.
		/// </summary>
		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Opens the thermal stage topic of the shared help file with this form as parent.
		/// </summary>
		private void mnuHelp_Click(object sender, System.EventArgs e)
		{
            Help.ShowHelp(this, Ixromex.nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "tools_thermal_stage.html");
		}
		#endregion

	}
}
