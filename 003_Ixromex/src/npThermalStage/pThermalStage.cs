/*
 * Keeps the thermal stage settings in static fields, loads and saves them through INI files and
 * pushes them into the thermal stage form. LoadINI reads the ThermalStage section (com port,
 * real-time flag, stage range, two setpoints and window position) and SaveINI writes those same
 * keys back; LoadINIFixed_ThermalStage reads six low- and high-range gains from a separate
 * Fixed_ThermalStage section that SaveINI leaves alone. The SetIni_ methods store values and
 * update g_Form while g_FLoaded is true, and the two setpoint setters first clamp to
 * g_CurrLowRangeC..g_CurrHighRangeC and convert Celsius into the current temperature unit for
 * display. SetIni_vThermalStage replays five of the stored values through those setters, and the
 * methods that catch exceptions hand them to pException.ProcessException.
 */
using System;
using System.Text;
using System.Windows.Forms;
using NationalInstruments.Analysis;
using NationalInstruments.Analysis.Math;
using Ixromex.nvThermalStage; //#FFFF
using Ixromex.npException; //#FFFF
using Ixromex.nuUtility; //#FFFF
using System.Runtime.InteropServices; //#FFFF
using System.IO; //#FFFF
using Ixromex.nuINI; //#FFFF
using Ixromex.nuCal; //#FFFF
using TriState = Ixromex.nuUtility.uUtility.TriStateBool; //#FFFF
using YesNo = Ixromex.nuUtility.uUtility.YesNoBool; //#FFFF

namespace Ixromex.npThermalStage
{
	/// ******************************************************************
	/// <summary>	
	/// 		<para>
	///   Ixromex Thermal Stage Property page support routines
	/// </para></summary>
	internal static class pThermalStage
	{
		/// <summary>
		/// Win32 INI read: copies one key's value, or the default when the key is absent, into
		/// RetVal up to Size characters and returns the number copied.
		/// </summary>
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(
			string Section,string Key,string Default,
			System.Text.StringBuilder RetVal,int Size,string FilePath);

		/// <summary>
		/// Win32 INI write of key=value into the named section.
		/// </summary>
		[DllImport("kernel32", EntryPoint="WritePrivateProfileString")]
		private static extern int WritePrivateProfileString(
			string section, string key, string val, string filePath); 

		#region ****************Constants, Enums, Structures & Variables**********

		#region **********medium

		// Internal defaults
		const E_TempRange		STAGE_RANGE_DEFAULT	= E_TempRange.low;
		/// <summary>
		/// Passed as the default to both setpoint checks in LoadINI.
		/// </summary>
		const Int32				SETPOINT_DEFAULT					=		30;	//C
		const Boolean			REAL_TIME_UPDATES_DEFAULT			= true;
		/// <summary>
		/// These bounds apply to both the low and the high range gain sets in
		/// LoadINIFixed_ThermalStage; only the defaults below differ between the two ranges.
		/// </summary>
		const Double			PROPORTIONAL_BANDWIDTH_MIN	=		 1;	//C
		const Double			PROPORTIONAL_BANDWIDTH_MAX	=		100;	//C
		const Double			INTEGRAL_GAIN_MIN			=		 0;	//C
		const Double			INTEGRAL_GAIN_MAX			=		 50;	//C
		const Double			DERIVATIVE_GAIN_MIN			=		 0;	//C
		const Double			DERIVATIVE_GAIN_MAX			=		 10;	//C
		/// <summary>
		/// Defaults for the low temperature range gains.
		/// </summary>
		const Double			PROPORTIONAL_BANDWIDTH_LOW_DEFAULT	=	16;	//C
		const Double			INTEGRAL_GAIN_LOW_DEFAULT			=	1.8;	//C
		const Double			DERIVATIVE_GAIN_LOW_DEFAULT			=	0.18;	//C
		/// <summary>
		/// Defaults for the high temperature range gains.
		/// </summary>
		const Double			PROPORTIONAL_BANDWIDTH_HIGH_DEFAULT	=	10;	//C
		const Double			INTEGRAL_GAIN_HIGH_DEFAULT			=	2.4;	//C
		const Double			DERIVATIVE_GAIN_HIGH_DEFAULT		=	0.24;	//C

		#endregion

//--------------------------------------------

		#region **********medium

		//INI File
		public enum E_TempRange		: int		{ low, high}
		/// <summary>
		/// Members are numbered 0..5 in the order declared.
		/// </summary>
		public enum E_Thermistor	: int		{ tS141_5K, tS67_OR_TS136_15K, tS91_10K, tS165_230K, tS104_50K,
													tP53_YSI_H_10K }

		/// <summary>
		/// An empty name means no port; SetIni_ComPortName turns it into no selection in the form.
		/// </summary>
		public static string		g_ComPortName;
		public static Boolean		g_RealTimeUpdates;
		/// <summary>
		/// Stored in the INI as 0 for low and 1 for high, and used directly as the range combo box
		/// index.
		/// </summary>
		public static E_TempRange	g_NewTempRange;
		/// <summary>
		/// Both setpoints stay in Celsius whatever unit the form shows; conversion happens only
		/// when the form is updated.
		/// </summary>
		public static Double		g_NewSetpointC;
		public static Double		g_MaxSetpointC;
		/// <summary>
		/// The six gains come only from the Fixed_ThermalStage section and are not written by
		/// SaveINI.
		/// </summary>
		public static Double		g_LowPropBandwidthC;
		public static Double		g_LowIntegralGain;
		public static Double		g_LowDerivativeGain;
		public static Double		g_HighPropBandwidthC;
		public static Double		g_HighIntegralGain;
		public static Double		g_HighDerivativeGain;
		public static Int32			g_WindowTop;
		public static Int32			g_WindowLeft;

		//non-ini
		public static Double		g_CurrLowRangeC;
		public static Double		g_CurrHighRangeC;

		/// <summary>
		/// Stays null until Showform first creates the form.
		/// </summary>
		public static vThermalStage	g_Form;
		public static Boolean		g_FLoaded;
		#endregion


		#endregion

		#region ****************Constructor & Destructor**************************

		/* *********************************************************************/
		/// <summary>   	Default constructor.	 </summary>
		static pThermalStage()
		{
			////Constructed
			g_ComPortName			= "";
			// Every field gets a zero, empty or false start before any INI load; g_Form is left
			// null.
			g_RealTimeUpdates		= false;
			g_NewTempRange			= E_TempRange.low;
			g_NewSetpointC			= 0.0;
			g_MaxSetpointC			= 0.0;
			g_LowPropBandwidthC		= 0.0;
			g_LowIntegralGain		= 0.0;
			g_LowDerivativeGain		= 0.0;
			g_HighPropBandwidthC	= 0.0;
			g_HighIntegralGain		= 0.0;
			g_HighDerivativeGain	= 0.0;
			g_WindowTop				= 0;
			g_WindowLeft			= 0;

			////Not Constructed
			g_CurrLowRangeC			= 0;
			g_CurrHighRangeC		= 0;

			////Booleans
			g_FLoaded				= false;
		}

		#endregion

		#region ****************Methods, Properties & Event Handlers**************

		/* *********************************************************************/
		/// <summary>   	showing the form.	 </summary>
		public static void Showform(Form owner_)
		{
			try
			{
				if(!g_FLoaded)
				{
					// The null test comes first because IsDisposed cannot be read on null; a
					// disposed form is replaced since it cannot be shown again.
					if(g_Form == null){g_Form = new vThermalStage();}
					if(g_Form.IsDisposed){g_Form = new vThermalStage();}
					g_Form.Show(owner_);
				}
				else
				{
					// The form is already open, so it is restored and brought to the front rather
					// than opened twice.
					g_Form.WindowState = FormWindowState.Normal;
					g_Form.Activate();
				}
			}
			catch(Exception ex_)
			{
				pException.ProcessException(ex_, true);
			}
		}

		/*******************************************************************/
		/// <summary>		This method updates the device configuration values that are
		/// 				unique to this product. </summary>
		public static void SetIni_vThermalStage()
		{
			// Only these five values are replayed; the gains and window position are not touched
			// here.
			SetIni_ComPortName(g_ComPortName);
			SetIni_RealTimeUpdates(g_RealTimeUpdates);
			SetIni_NewTempRange(g_NewTempRange);
			SetIni_NewSetpoint(g_NewSetpointC);
			SetIni_MaxSetpoint(g_MaxSetpointC);
		}


		/// <summary>
		/// Unlike the other setters, this one does nothing while the form is not loaded, so
		/// g_ComPortName then keeps its previous value.
		/// </summary>
		public static void SetIni_ComPortName(String newName_)
		{
			try
			{
				if(g_FLoaded)
				{
					// The name is kept only when IsStringInComPortNameList accepts it; otherwise
					// it is cleared to "".
					if(uUtility.IsStringInComPortNameList(newName_)){g_ComPortName = newName_;}
					else{g_ComPortName = "";}

					if(g_FLoaded)
					{
						// An empty name sets index -1, clearing the selection; any other name
						// selects the item found by its exact text.
						if(g_ComPortName == "" || g_ComPortName == String.Empty){g_Form.IcboComPort_SelectedIndex = -1;}
						else{g_Form.IcboComPort_SelectedIndex = g_Form.Get_cboComPort_FindStringExact(g_ComPortName);}

					}
				}
			}
			catch(Exception ex_)
			{
				pException.ProcessException(ex_, true);
			}
		}



		/* *********************************************************************/
		/// <summary>   Sets the ini g_RealTimeUpdates.	 </summary>
		public static void SetIni_RealTimeUpdates(Boolean newRealTimeUpdates_)
		{
			try
			{
				// After storing the flag, the checkbox is set and UpdateRealTimeUpdating is called
				// so the form acts on the new value.
				g_RealTimeUpdates = newRealTimeUpdates_;

				if(g_FLoaded)
				{
					g_Form.IchkEnableRealTime_Checked = newRealTimeUpdates_;
					g_Form.UpdateRealTimeUpdating();
				}
			}
			catch(Exception ex_)
			{
				pException.ProcessException(ex_, true);
			}
		}

		/* *********************************************************************/
		/// <summary>   update the temperature range.	 </summary>
		public static void SetIni_NewTempRange(E_TempRange newRange_)
		{
			try
			{
				g_NewTempRange = newRange_;

				if(g_FLoaded)
				{
					// The enum value is the index, low 0 and high 1, so the combo box items have
					// to be in that same order.
					g_Form.IcboNewTempRange_SelectedIndex = (Int32)g_NewTempRange;
				}
			}
			catch(Exception ex_)
			{
				pException.ProcessException(ex_, true);
			}
		}

		/* *********************************************************************/
		/// <summary>   sets the setpoint	 </summary>
		public static void SetIni_NewSetpoint(Double newValC_)
		{
			try
			{
				Decimal		timeMax, timeMin, maxV, minV, val;
				Boolean		changedMax, changedMin;

				changedMax= changedMin = false;

				//----check to see if the setpoint is in range for the temperature range.
				if(newValC_ < g_CurrLowRangeC)				{newValC_ = g_CurrLowRangeC;}
				else if(newValC_ > g_CurrHighRangeC)		{newValC_ = g_CurrHighRangeC;}

				g_NewSetpointC = newValC_;

				//-----convert the C Variables into the Current Temperature Unit
				if(g_FLoaded)		
				{	
					// The form's current bounds are read before any change so they can be compared
					// with the new ones.
					timeMax		= g_Form.InudNewSetpoint_Maximum;
					timeMin		= g_Form.InudNewSetpoint_Minimum;

					// The Celsius bounds and value are converted into the form's current
					// temperature unit.
					maxV		= (Decimal)uUtility.MetricToCurrUnits_TempNoSub(g_CurrHighRangeC);
					minV		= (Decimal)uUtility.MetricToCurrUnits_TempNoSub(g_CurrLowRangeC);

					val			= (Decimal)uUtility.MetricToCurrUnits_TempNoSub(g_NewSetpointC);

					// Bounds are widened before the value is written and narrowed after it, so the
					// value lies inside the form's bounds at each step. Example: bounds 0..100,
					// new range 10..150, value 120: the maximum becomes 150 first, 120 is written,
					// then the minimum becomes 10.
					if(maxV > timeMax)
					{
						g_Form.InudNewSetpoint_Maximum = maxV;
						changedMax = true;
					}

					if(minV < timeMin)
					{
						g_Form.InudNewSetpoint_Minimum = minV;
						changedMin = true;
					}

					g_Form.InudNewSetpoint_Value = val;

					// Bounds not widened above are set now, which may narrow them around the value
					// just written.
					if(!changedMax){g_Form.InudNewSetpoint_Maximum = maxV;}
					if(!changedMin){g_Form.InudNewSetpoint_Minimum = minV;}

					//----Now update the labels
					g_Form.IlblDegreeNewSetpoint_Text = uUtility.g_DegreeString;
				}
			}
			catch(Exception ex_)
			{
				pException.ProcessException(ex_, true);
			}
		}

		/* *********************************************************************/
		/// <summary>   sets the max setpoint	 </summary>
		public static void SetIni_MaxSetpoint(Double newValC_)
		{
			try
			{
				Decimal	timeMax, timeMin, maxV, minV, val;
				Boolean	changedMax, changedMin;

				changedMax= changedMin = false;

				//----check to see if the setpoint is in range for the temperature range.
				if(newValC_ < g_CurrLowRangeC)				{newValC_ = g_CurrLowRangeC;}
				else if(newValC_ > g_CurrHighRangeC)		{newValC_ = g_CurrHighRangeC;}

				// Same clamp, store and form update as SetIni_NewSetpoint, applied to the max
				// setpoint controls.
				g_MaxSetpointC = newValC_;

				//-----convert the C Variables into the Current Temperature Unit
				if(g_FLoaded)		
				{	
					timeMax		= g_Form.InudMaxSetpoint_Maximum;
					timeMin		= g_Form.InudMaxSetpoint_Minimum;

					maxV		= (Decimal)uUtility.MetricToCurrUnits_TempNoSub(g_CurrHighRangeC);
					minV		= (Decimal)uUtility.MetricToCurrUnits_TempNoSub(g_CurrLowRangeC);

					// Converts newValC_, which equals g_MaxSetpointC after the clamp.
					val			= (Decimal)uUtility.MetricToCurrUnits_TempNoSub(newValC_);

					// Same widen, write, then narrow order as in SetIni_NewSetpoint, for the same
					// reason.
					if(maxV > timeMax)
					{
						g_Form.InudMaxSetpoint_Maximum = maxV;
						changedMax = true;
					}

					if(minV < timeMin)
					{
						g_Form.InudMaxSetpoint_Minimum = minV;
						changedMin = true;
					}

					g_Form.InudMaxSetpoint_Value = val;

					if(!changedMax){g_Form.InudMaxSetpoint_Maximum = maxV;}
					if(!changedMin){g_Form.InudMaxSetpoint_Minimum = minV;}

					//----Now update the labels
					g_Form.IlblDegreeMaxSetpoint_Text = uUtility.g_DegreeString;
				}
			}
			catch(Exception ex_)
			{
				pException.ProcessException(ex_, true);
			}
		}


		/* *********************************************************************/
		/// <summary>   Load Fixed section.	 </summary>
		public static Boolean LoadINIFixed_ThermalStage(String filename_) 
		{
			System.Text.StringBuilder	retVal_	= null;
			Int32 readCnt_					= 0;
			//-------------------------------------------
			#region ***********************very long

			try
			{
				const	string	SECTION_TAG			= "Fixed_ThermalStage";

				const	string	LOW_BAND_TAG		= "LowProportionalBandwidth";
				const	string	LOW_INTEGRAL_TAG	= "LowIntegralGain";
				const	string	LOW_DERIV_TAG		= "LowDerivativeGain";

				const	string	HIGH_BAND_TAG		= "HighProportionalBandwidth";
				const	string	HIGH_INTEGRAL_TAG	= "HighIntegralGain";
				const	string	HIGH_DERIV_TAG		= "HighDerivativeGain";

				//-------------------------------------------
				retVal_	= new System.Text.StringBuilder(50);


				// Each of the six reads uses the shared bounds for its gain type and the default
				// of its own range.
				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTION_TAG, LOW_BAND_TAG, "", retVal_, 50, filename_));
				g_LowPropBandwidthC		= uUtility.CheckDouble(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: Low Temperature Range Proportional Bandwidth", PROPORTIONAL_BANDWIDTH_MIN, PROPORTIONAL_BANDWIDTH_MAX, PROPORTIONAL_BANDWIDTH_LOW_DEFAULT, true, false);

				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTION_TAG, LOW_INTEGRAL_TAG, "", retVal_, 50, filename_));
				g_LowIntegralGain		= uUtility.CheckDouble(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: Low Temperature Range Integral Gain", INTEGRAL_GAIN_MIN, INTEGRAL_GAIN_MAX, INTEGRAL_GAIN_LOW_DEFAULT, true, false);

				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTION_TAG, LOW_DERIV_TAG, "", retVal_, 50, filename_));
				g_LowDerivativeGain		= uUtility.CheckDouble(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: Low Temperature Range Derivative Gain", DERIVATIVE_GAIN_MIN, DERIVATIVE_GAIN_MAX, DERIVATIVE_GAIN_LOW_DEFAULT, true, false);

				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTION_TAG, HIGH_BAND_TAG, "", retVal_, 50, filename_));
				g_HighPropBandwidthC	= uUtility.CheckDouble(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: High Temperature Range Proportional Bandwidth", PROPORTIONAL_BANDWIDTH_MIN, PROPORTIONAL_BANDWIDTH_MAX, PROPORTIONAL_BANDWIDTH_HIGH_DEFAULT, true, false);

				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTION_TAG, HIGH_INTEGRAL_TAG, "", retVal_, 50, filename_));
				g_HighIntegralGain		= uUtility.CheckDouble(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: High Temperature Range Integral Gain", INTEGRAL_GAIN_MIN, INTEGRAL_GAIN_MAX, INTEGRAL_GAIN_HIGH_DEFAULT, true, false);

				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTION_TAG, HIGH_DERIV_TAG, "", retVal_, 50, filename_));
				g_HighDerivativeGain	= uUtility.CheckDouble(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: High Temperature Range Derivative Gain", DERIVATIVE_GAIN_MIN, DERIVATIVE_GAIN_MAX, DERIVATIVE_GAIN_HIGH_DEFAULT, true, false);

				// Returns true only once all six gains have been read.
				return true;
			}

			catch(Exception ex_)
			{
				pException.ProcessException(ex_, true);

			}
			#endregion
			// Reached only after an exception has been handled; gains read before the failure keep
			// their new values.
			return false;
		}


		/* *********************************************************************/
		/// <summary>   Save the INI file.	 </summary>
		public static void SaveINI(String filename_)
		{
			try
			{
				const	string	SECTIONTAG				= "ThermalStage";
				const	string	COM_PORT_NAME			= "ComPortName";
				const	string	REAL_TIME_UPDATE		= "RealTimeUpdates";

				const	string	NEW_TEMP_RANGE_TAG		= "StageRange";
				const	string	NEW_SETPOINT_TAG		= "NewSetpoint";
				const	string	MAX_SETPOINT_TAG		= "MaxSetpoint";

				const	string	WINDOW_TOP				= "WindowTop";
				const	string	WINDOW_LEFT				= "WindowLeft";

				//-----------------------------------------
				WritePrivateProfileString(SECTIONTAG, COM_PORT_NAME		,g_ComPortName,filename_);
				// A Boolean is written as "True" or "False".
				WritePrivateProfileString(SECTIONTAG, REAL_TIME_UPDATE	,g_RealTimeUpdates.ToString(),filename_);

				// The range is written as its number, 0 or 1.
				WritePrivateProfileString(SECTIONTAG, NEW_TEMP_RANGE_TAG,((int)g_NewTempRange).ToString("d"),filename_);
				// The setpoints are saved in Celsius, not in the display unit.
				WritePrivateProfileString(SECTIONTAG, NEW_SETPOINT_TAG	,g_NewSetpointC.ToString(),filename_);
				WritePrivateProfileString(SECTIONTAG, MAX_SETPOINT_TAG	,g_MaxSetpointC.ToString(),filename_);
			
				WritePrivateProfileString(SECTIONTAG, WINDOW_TOP		,g_WindowTop.ToString(),filename_);
				WritePrivateProfileString(SECTIONTAG, WINDOW_LEFT		,g_WindowLeft.ToString(),filename_);
			}		
			catch(Exception ex_)
			{
				pException.ProcessException(ex_, true);
			}	
		}


		/* *********************************************************************/
		/// <summary>   Load the INI.	 </summary>
		/// <remarks>   WHILE MODIFYING ANY LOAD INI, INFLICT LOAD DEFAULTS ALSO!!!
		/// </remarks>
		/// <param name="filename_">   Filename of the file.	 </param>
		public static void LoadINI(String filename_)
		{
			// One buffer serves every read; readCnt_ tells how many of its characters belong to
			// the latest read.
			System.Text.StringBuilder	retVal_	= null;
			Int32 readCnt_					= 0;
			#region ***********************very long

			try
			{
				const	string	SECTIONTAG				= "ThermalStage";
				const	string	COM_PORT_NAME			= "ComPortName";
				const	string	REAL_TIME_UPDATE		= "RealTimeUpdates";

				const	string	NEW_TEMP_RANGE_TAG		= "StageRange";
				const	string	NEW_SETPOINT_TAG		= "NewSetpoint";
				const	string	MAX_SETPOINT_TAG		= "MaxSetpoint";

				const	string	WINDOW_TOP				= "WindowTop";
				const	string	WINDOW_LEFT				= "WindowLeft";

				//-------------------------------------------
				retVal_	= new System.Text.StringBuilder(50);

				//-----Read the associated deveice com port and store in case the associated device isnot in the list yet
				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, COM_PORT_NAME, "", retVal_,50, filename_));
				// The port name is taken straight from the buffer and assigned directly, so it is
				// kept even if the port is not yet in the list that SetIni_ComPortName checks; it
				// is checked as letters, digits, underscores, dashes and spaces, 0..255 long, with
				// "COM1" as the default.
				g_ComPortName			= uUtility.CheckString(retVal_.ToString(), "Thermal Stage: Com Port Name", uUtility.E_StringType.letNumUnderDashSpace, 0, 255, "COM1", true);

				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, REAL_TIME_UPDATE, "", retVal_,50, filename_));
				g_RealTimeUpdates		= uUtility.CheckBoolean(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: Real Time Updates", true, true, true);

				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, NEW_TEMP_RANGE_TAG, "", retVal_,50, filename_));
				// Bounds 0..1 come from the enum's two members, with low as the default; the
				// result is cast back to E_TempRange.
				g_NewTempRange			= (E_TempRange)uUtility.CheckInt32Range(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: Set Stage Range", 	(int)E_TempRange.low, (int)E_TempRange.high, (int)E_TempRange.low, true, true);

				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, NEW_SETPOINT_TAG, "", retVal_,50, filename_));
				// The bounds are uCal.g_CameraRangeMinC and uCal.g_CameraRangeMaxC as they stand
				// at this call, with 30 °C as the default; the narrower clamp to
				// g_CurrLowRangeC..g_CurrHighRangeC happens only when the value passes through
				// SetIni_NewSetpoint.
				g_NewSetpointC			= (Double)uUtility.CheckDouble(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: New Setpoint", uCal.g_CameraRangeMinC, uCal.g_CameraRangeMaxC, SETPOINT_DEFAULT, true, true);

				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, MAX_SETPOINT_TAG, "", retVal_,50, filename_));
				g_MaxSetpointC			= (Double)uUtility.CheckDouble(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: Max Setpoint", uCal.g_CameraRangeMinC, uCal.g_CameraRangeMaxC, SETPOINT_DEFAULT, true, true);

				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, WINDOW_TOP, "", retVal_,50, filename_));
				// The upper bound is the primary screen height minus 100, e.g. 0..980 on a
				// 1080-pixel-high screen, with 0 as the default.
				g_WindowTop				= uUtility.CheckInt32Range(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: Top",0,(Screen.PrimaryScreen.Bounds.Height -100) ,0,false,true);

				readCnt_	= Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, WINDOW_LEFT, "", retVal_,50, filename_));
				g_WindowLeft			= uUtility.CheckInt32Range(uINI.FormatReturnedString(retVal_, readCnt_), "Thermal Stage: Left",0,(Screen.PrimaryScreen.Bounds.Width -100) ,0,false,true);
			}		
			catch(Exception ex_)
			{
				// An exception ends the remaining reads, so later fields keep their earlier
				// values.
				pException.ProcessException(ex_, true);
			}	
			#endregion
		}


		#endregion
	}
}
