/*
 * Stores lens temperature calibration points and a polynomial fit order for each lens and range as
 * shared static state, fits calibration curve coefficients to those points, and saves and loads
 * them in the LensCoef section of an INI file. LoadSingleINI fills g_CalPtsC, g_Order, the end
 * point target and the window position. CalcCurveCoefficients fits the existing points of the
 * current uCal.g_Lens and uCal.g_Range with CurveFit.PolynomialFit and stores the terms in six
 * coefficient arrays. SetIni_Order can run that fit and then pLensCal.CreateLookup_Task. The
 * setters update g_Form only while g_FLoaded is true, and exceptions go to
 * pException.ProcessException instead of reaching the caller.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using NationalInstruments.Analysis.Math;

using Ixromex.npException;
using Ixromex.npLensCal;
using Ixromex.nuINI;
using Ixromex.nvLensCoef;
using Ixromex.nuCal;
using Ixromex.nuUtility;

namespace Ixromex.npLensCoef
{
	/// <summary>
	/// All per-lens arrays are sized [10,5], so uCal.g_Lens and uCal.g_Range, and the lens and
	/// range loops over uCal.g_NumLenses and uCal.g_NumRanges, must stay below 10 and 5.
	/// </summary>
	static class pLensCoef
	{
		//===========================================================================
		//
		//	PRIVATE CONSTANTS
		//
		//===========================================================================

		public const int NUM_CAL_PTS_MAX = 20;
		
		/// <summary>
		/// Passed as the default argument to uUtility.CheckBoolean when each point's Exists flag is
		/// loaded.
		/// </summary>
		const bool CALIBRATION_POINT_EXISTS_DEFAULT = false;
		/// <summary>
		/// Bounds the fit order both on load and in the form's order control; ORDER_MAX of 5
		/// matches the highest coefficient array, g_CalCurveCoef5.
		/// </summary>
		const int ORDER_MIN = 1;
		const int ORDER_MAX = 5;
		/// <summary>
		/// Passed to CheckInt32Range as the default order when the INI value is loaded.
		/// </summary>
		const int ORDER_DEFAULT = 3;

		//===========================================================================
		//
		//	PUBLIC VARIABLES
		//
		//===========================================================================
		public static S_CalPt[,,] g_CalPtsC = new S_CalPt[10,5,
												 NUM_CAL_PTS_MAX];

		/// <summary>
		/// Fit order per [lens, range]; a fit of order n needs at least n + 1 existing calibration
		/// points, as isPolyFitOrderOk checks.
		/// </summary>
		public static int[,] g_Order = new int[10,5];
		/// <summary>
		/// A single value shared by every lens and range, saved and loaded under one unsuffixed
		/// key.
		/// </summary>
		public static double g_EndPointTarget=0;

		/// <summary>
		/// Window position and height are stored under unsuffixed keys, so each per-lens save
		/// writes the same values again.
		/// </summary>
		public static int g_WindowTop=0;
		public static int g_WindowLeft=0;
		public static int g_WindowHeight=0;

		//vLensCoef variables
		public static vLensCoef g_Form;
		/// <summary>
		/// Gates every access to g_Form in the setters below, so they can run before the form
		/// exists.
		/// </summary>
		public static bool g_FLoaded=false;
		
		//1st curve variables
		//5th degree coefficient
		public static double[,] g_CalCurveCoef5 = new double[10,5];
		//4th degree coefficient
		public static double[,] g_CalCurveCoef4 = new double[10,5];
		//3rd degree coefficient
		public static double[,] g_CalCurveCoef3 = new double[10,5];
		//2nd degree coefficient
		public static double[,] g_CalCurveCoef2 = new double[10,5];
		//1st degree coefficient
		public static double[,] g_CalCurveCoef1 = new double[10,5];
		//0th degree coefficient
		public static double[,] g_CalCurveCoef0 = new double[10,5];
		/// <summary>
		/// Set true after a fit stores coefficients and false when there are too few points;
		/// SetIni_Order rebuilds the lookup only when it is true.
		/// </summary>
		public static bool[,] g_CoefficientsCalculated = new bool[10,5];
		
		//vLensCoef.cs variables
		public static bool g_FShown=false;

		/// <summary>
		/// Dirty flags kept even while the form is closed, so Set_vLensCoef can replay them onto a
		/// newly loaded form.
		/// </summary>
		private static bool p_TableChanged=false;
		private static bool p_MemoryChanged=false;

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(
			out long lpPerformanceCount);
		
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(
			out long lpFrequency);

		/// <summary>
		/// Win32 INI reader; its return value, the number of characters copied into RetVal, is
		/// passed as status to uINI.FormatReturnedString.
		/// </summary>
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString
			(string Section, string Key, string Default,
			StringBuilder RetVal, int Size, string FilePath);

		/// <summary>
		/// Win32 INI writer; sets the key's value in the given section of filePath.
		/// </summary>
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString
			(string section, string key, string val, string filePath);

		//===========================================================================
		//
		//	STRUCT S_CalPt
		//
		//===========================================================================
		public struct S_CalPt
		{
			/// <summary>
			/// Raw reading of a calibration point; the fit uses it as the x value.
			/// </summary>
			public double Reading_;
			/// <summary>
			/// Temperature the reading should map to; the fit uses it as the y value.
			/// </summary>
			public double Target_;
			/// <summary>
			/// Marks a slot as in use; used slots may be sparse among the 20, and only marked ones
			/// are counted or fitted.
			/// </summary>
			public bool Exists_;

			public S_CalPt(double reading_, double target_, bool exists_)
			{
				Reading_ = reading_;
				Target_ = target_;
				Exists_ = exists_;
			}
		}

		//===========================================================================
		//
		//	SUB Showform
		//
		//===========================================================================
		public static void Showform(Form owner_)
		{	
			//If the form has already been instantiated
			if(g_FLoaded)
			{
				//Restore the form in case it is minimized
				g_Form.WindowState = System.Windows.Forms.FormWindowState.Normal;

				// Brings the existing instance to the front instead of opening a second window.
				g_Form.Activate();	
			}
			else if(!g_FLoaded)
			{
				// A closed form is disposed and cannot be shown again, so a null or disposed
				// reference is replaced with a new instance.
				if(g_Form==null)
				{
					g_Form = new vLensCoef();
				}
				else if(g_Form.IsDisposed)
				{
					g_Form = new vLensCoef();
				}

				// Shows the form modelessly, owned by owner_.
				g_Form.Show(owner_);
			}
		}
		
		//===========================================================================
		//
		//	FUNCTION CalcNumDataPts
		//
		//===========================================================================
		public static int CalcNumDataPts()
		{
			// Counts the marked slots for the current lens and range, giving 0 to 20; an exception
			// returns 0.
			int pt=0;
			int iPtsAvail=0;

			try{
		
				for(pt=0; pt<NUM_CAL_PTS_MAX; pt++)
				{
					if(g_CalPtsC[uCal.g_Lens,uCal.g_Range,pt].Exists_)
					{
						iPtsAvail++;					
					}
				}

				return(iPtsAvail);
			}
			catch(Exception exc){
				pException.ProcessException(exc,true);
				return(0);
			}
		}

		//===========================================================================
		//
		//	FUNCTION isPolyFitOrderOk
		//
		//===========================================================================
		static bool isPolyFitOrderOk()
		{
			int i=0;
			int pt=0;

			try{
			
				//Count the number of calibration points.
				for(pt=0; pt<NUM_CAL_PTS_MAX; pt++)
				{
					// Counts only marked slots, so gaps between used slots do not matter.
					if(g_CalPtsC[uCal.g_Lens,uCal.g_Range,pt].Exists_)
					{
						i++;
					}
				}

				//Check that there are sufficient calibration points
				//to create the specified polynomial fit.
				if(i<=g_Order[uCal.g_Lens,uCal.g_Range])
				{
					// Clearing the flag here makes SetIni_Order skip the lookup rebuild. Example:
					// order 3 with 3 points fails because 3 <= 3, and with 4 points it passes.
					g_CoefficientsCalculated[uCal.g_Lens,uCal.g_Range] = false;

					uUtility.ShowExclamMessage(
						"There are not enough lens temperature calibration points to create calibration coefficients given the polynomial fit order.",
						"",
						"Check Polynomial Fit Order",
						false);
					
					return(false);
				}

				return(true);
			}
			catch(Exception exc){
				pException.ProcessException(exc,true);
				return(false);
			}
		}

		//===========================================================================
		//
		//	SUB CalcCurveCoefficients
		//
		//===========================================================================
		public static void CalcCurveCoefficients()
		{
			// i counts the marked points and j is the write index into the dense arrays; both
			// start at zero.
			Int32 pt=0;
			Int32 i=0;
			Int32 j=0;

			double[] Reading = null;
			double[] Target = null;
			double[] Coeffs = null;

			double Variance = 0;
			
			try{
				//Check if polynomial fit order is okay.
				if(!isPolyFitOrderOk())	return;
				
				//Count the number of calibration points.
				for(pt=0; pt<NUM_CAL_PTS_MAX; pt++)
				{
					// Same count as in isPolyFitOrderOk; it sizes the arrays passed to the fit.
					if(g_CalPtsC[uCal.g_Lens,uCal.g_Range,pt].Exists_)
					{
						i++;
					}
				}
				
				//Set up the Reading and Target arrays for the PolynomialFit
				//function call.
				Reading = new double[i];
				// Reading and Target hold exactly the marked points, with no empty slots.
				Target = new double[i];
				// Copies the marked points in slot order. Example: if slots 0, 2 and 5 are marked,
				// they land at indices 0, 1 and 2.
				for(pt=0; pt<NUM_CAL_PTS_MAX; pt++)
				{
					if(g_CalPtsC[uCal.g_Lens,uCal.g_Range,pt].Exists_)
					{
						Reading[j] = g_CalPtsC[uCal.g_Lens,uCal.g_Range,pt].Reading_;
						Target[j] = g_CalPtsC[uCal.g_Lens,uCal.g_Range,pt].Target_;
						
						j++;
					}
				}

				// The fit's out parameter must assign Coeffs, so this allocation is replaced by
				// the array the fit returns.
				Coeffs = new double[g_Order[uCal.g_Lens,uCal.g_Range]+1];
				// Fits Target as a polynomial of Reading using the SVD algorithm; the code below
				// treats Coeffs[k] as the coefficient of the k-th power.
				CurveFit.PolynomialFit(Reading, Target, g_Order[uCal.g_Lens,uCal.g_Range],PolynomialFitAlgorithm.Svd,
							  out Coeffs, out Variance);
				
				//Save data in coefficient arrays.
				g_CalCurveCoef0[uCal.g_Lens,uCal.g_Range] = Coeffs[0];
				// Always written, because the order is at least ORDER_MIN, which is 1.
				g_CalCurveCoef1[uCal.g_Lens,uCal.g_Range] = Coeffs[1];
				// Terms above the fit order are zeroed so that old values do not remain. Example:
				// order 3 leaves Coef4 and Coef5 at 0.
				if(g_Order[uCal.g_Lens,uCal.g_Range]>=2)
				{g_CalCurveCoef2[uCal.g_Lens,uCal.g_Range] = Coeffs[2];}
				else
				{g_CalCurveCoef2[uCal.g_Lens,uCal.g_Range] = 0;}
				if(g_Order[uCal.g_Lens,uCal.g_Range]>=3)
				{g_CalCurveCoef3[uCal.g_Lens,uCal.g_Range] = Coeffs[3];}
				else
				{g_CalCurveCoef3[uCal.g_Lens,uCal.g_Range] = 0;}
				if(g_Order[uCal.g_Lens,uCal.g_Range]>=4)
				{g_CalCurveCoef4[uCal.g_Lens,uCal.g_Range] = Coeffs[4];}
				else
				{g_CalCurveCoef4[uCal.g_Lens,uCal.g_Range] = 0;}
				if(g_Order[uCal.g_Lens,uCal.g_Range]>=5)
				{g_CalCurveCoef5[uCal.g_Lens,uCal.g_Range] = Coeffs[5];}
				else
				{g_CalCurveCoef5[uCal.g_Lens,uCal.g_Range] = 0;}

				// Set only after every coefficient array has been written for this lens and range.
				g_CoefficientsCalculated[uCal.g_Lens,uCal.g_Range] = true;
			}
			catch(Exception exc){
				pException.ProcessException(exc,true);
			}
		}

		//===========================================================================
		//
		//	FUNCTION Set_vLensCoef
		//
		//===========================================================================
        public static void Set_vLensCoef()
        {
	        //Set whether the table has been changed
	        Set_TableChanged(p_TableChanged);

	        //Set whether the memory has been changed
	        Set_MemoryChanged(p_MemoryChanged);
        }

		//===========================================================================
		//
		//	SUB Set_TableChanged
		//
		//===========================================================================
		public static void Set_TableChanged(bool val_)
		{
			try{
				// The flag is stored even when the form is closed, so Set_vLensCoef can apply it
				// later.
				p_TableChanged = val_;
						
				if(g_FLoaded)
				{
					// Only reached while g_FLoaded is true, so g_Form is expected to be live here.
					g_Form.ShowTableChanged(val_);
				}
			}
			catch(Exception exc){
				pException.ProcessException(exc,true);
			}
		}

		//===========================================================================
		//
		//	SUB Set_MemoryChanged
		//
		//===========================================================================
		public static void Set_MemoryChanged(bool val_)
		{
			try{
				// Same pattern as Set_TableChanged, for the memory-changed flag.
				p_MemoryChanged = val_;
						
				if(g_FLoaded)
				{
					g_Form.ShowMemoryChanged(val_);
				}
			}
			catch(Exception exc){
				pException.ProcessException(exc,true);
			}
		}
		
		//===========================================================================
		//
		//	SUB SetIni_vLensCoef
		//
		//===========================================================================
		public static void SetIni_vLensCoef()
		{
			// Pushes the current values back through the setters so a newly loaded form shows
			// them; the order passed is for the current lens and range only.
			SetIni_EndPointTarget(g_EndPointTarget);

			SetIni_Order(g_Order[uCal.g_Lens,uCal.g_Range],false);
		}

		//===========================================================================
		//
		//	SUB SetIni_EndPointTarget
		//
		//===========================================================================
		public static void SetIni_EndPointTarget(double newVal_)
		{
			try{
				// The value is stored whether or not the form is loaded.
				g_EndPointTarget = newVal_;

				if(g_FLoaded)
				{
					//Reset the maximum so we can lower the minimum if need be
					g_Form.InudEndPointTarget_Maximum = decimal.MaxValue;
					// The control's bounds are the camera range, converted from Celsius to the
					// current temperature units.
					g_Form.InudEndPointTarget_Minimum = (decimal)
						uUtility.MetricToCurrUnits_Temp(uCal.g_CameraRangeMinC);
					g_Form.InudEndPointTarget_Maximum = (decimal)
						uUtility.MetricToCurrUnits_Temp(uCal.g_CameraRangeMaxC);
					// The value is set after both bounds are in place.
					g_Form.InudEndPointTarget_Value = (decimal)newVal_;
				}
			}
			catch(Exception exc){
				pException.ProcessException(exc,true);
			}
		}

		//===========================================================================
		//
		//	SUB SetIni_Order
		//
		//===========================================================================
		public static void SetIni_Order(int newVal_, bool createCoeffs_)
		{
			try{
				// Writes only the current lens and range entry; other lens and range entries keep
				// their orders.
				g_Order[uCal.g_Lens,uCal.g_Range] = newVal_;

				if(g_FLoaded)
				{
					//Reset the maximum so we can lower the minimum if need be
					g_Form.InudOrder_Maximum = decimal.MaxValue;
					g_Form.InudOrder_Minimum = (decimal)ORDER_MIN;
					g_Form.InudOrder_Maximum = (decimal)ORDER_MAX;
					g_Form.InudOrder_Value = (decimal)newVal_;
				}

				// Refits only when the caller asks and both the lens calibration and the curve are
				// enabled for this lens and range.
				if(createCoeffs_ && 
					pLensCal.g_LensCalEnable[uCal.g_Lens,uCal.g_Range] && 
					pLensCal.g_CalCurveEnable[uCal.g_Lens,uCal.g_Range])
				{
					CalcCurveCoefficients();

					// A failed or too-small fit leaves this false, so no lookup is built from
					// stale coefficients.
					if(g_CoefficientsCalculated[uCal.g_Lens,uCal.g_Range])
					{
						pLensCal.CreateLookup_Task();
					}
				}
			}
			catch(Exception exc){
				pException.ProcessException(exc,true);
			}
		}

		//===========================================================================
		//
		//	SUB SaveAllINI
		//
		//===========================================================================
		public static void SaveAllINI(String filename_)
		{
			int lens=0;
			int range=0;

			try{
				// SaveSingleINI catches its own exceptions, so a failure on one lens or range does
				// not stop the loop.
				for(lens=0; lens<uCal.g_NumLenses; lens++)
					for(range=0; range<uCal.g_NumRanges[lens]; range++)
						SaveSingleINI(filename_,lens,range);
			}
			catch(Exception exc){
				pException.ProcessException(exc,true);
			}
		}
	
		//===========================================================================
		//
		//	FUNCTION SaveSingleINI
		//
		//===========================================================================
		public static bool SaveSingleINI(String filename_, int lens_, int range_)
		{
			int pt=0;
			String lr;

			// Key suffix for this lens and range. Example: lens 1, range 2 gives "Lens1Range2",
			// then keys like "OrderLens1Range2" and "ReadingLens1Range2CalPt0".
			lr = "Lens" + lens_.ToString() + "Range" + range_.ToString();

			try{
				// EndPointTarget has no lens suffix, so every call rewrites the same key with the
				// same value.
				WritePrivateProfileString("LensCoef","EndPointTarget",g_EndPointTarget.ToString(),filename_);
				WritePrivateProfileString("LensCoef","Order"+lr,g_Order[lens_,range_].ToString(),filename_);
				
				// All 20 slots are written, including unmarked ones, so a later load restores
				// every slot.
				for(pt=0; pt<NUM_CAL_PTS_MAX; pt++)
				{
					WritePrivateProfileString("LensCoef","Reading"+lr+"CalPt"+pt.ToString(),g_CalPtsC[lens_,range_,pt].Reading_.ToString(),filename_);
					WritePrivateProfileString("LensCoef","Target"+lr+"CalPt"+pt.ToString(),g_CalPtsC[lens_,range_,pt].Target_.ToString(),filename_);
					// bool.ToString writes "True" or "False".
					WritePrivateProfileString("LensCoef","Exists"+lr+"CalPt"+pt.ToString(),g_CalPtsC[lens_,range_,pt].Exists_.ToString(),filename_);
				}

				// The window keys are unsuffixed and repeated for every lens and range.
				WritePrivateProfileString("LensCoef","WindowTop",g_WindowTop.ToString(),filename_);
				WritePrivateProfileString("LensCoef","WindowLeft",g_WindowLeft.ToString(),filename_);
				WritePrivateProfileString("LensCoef","WindowHeight",g_WindowHeight.ToString(),filename_);

				return(true);
			}
			catch(Exception exc){
				pException.ProcessException(exc,true);
				return(false);
			}
		}

		//===========================================================================
		//
		//	SUB LoadAllINI
		//
		//===========================================================================
		public static void LoadAllINI(String filename_, bool displayMsg_)
		{
			int lens=0;
			int range=0;

			try{
				// Each LoadSingleINI call catches its own exceptions, so the loop continues past a
				// bad entry.
				for(lens=0; lens<uCal.g_NumLenses; lens++)
					for(range=0; range<uCal.g_NumRanges[lens]; range++)
						LoadSingleINI(filename_,lens,range,displayMsg_);
			}
			catch(Exception exc){
				pException.ProcessException(exc,true);
			}
		}
		
		//===========================================================================
		//
		//	SUB LoadSingleINI
		//
		//===========================================================================
		public static void LoadSingleINI(String filename_, int lens_, int range_, bool displayMsg_)
		{
			StringBuilder strTemp=null;
			int status=0;
			int pt=0;
			String section="";

			section = "LensCoef";

			try{

				// One 50-character buffer is reused for every key; each read is paired with its
				// own status.
				strTemp = new StringBuilder(50);

				// An empty default means a missing key is passed on with whatever status the read
				// returns.
				status = Convert.ToInt32(GetPrivateProfileString(section,
					"EndPointTarget", "",
						strTemp, 50, filename_));
				// Checked against the camera range with 0 as the default; since the key is shared,
				// every lens and range reads the same value.
				g_EndPointTarget = uUtility.CheckDouble(uINI.FormatReturnedString(strTemp,status),
						"Lens Calibration Curve: End Point Target Temperature",
						uCal.g_CameraRangeMinC,uCal.g_CameraRangeMaxC,0,
						displayMsg_,true);
				
				status = Convert.ToInt32(GetPrivateProfileString(section,
					"Order" + "Lens" + lens_.ToString() + "Range" + range_.ToString(), "",
						strTemp, 50, filename_));
				// Order is limited to ORDER_MIN through ORDER_MAX, with ORDER_DEFAULT as the
				// default.
				g_Order[lens_,range_] = uUtility.CheckInt32Range(uINI.FormatReturnedString(strTemp,status),
						"Lens " + lens_.ToString() + " Range " + range_.ToString() + 
						" Lens Calibration Curve: Polynomial Fit Order",
						ORDER_MIN,ORDER_MAX,ORDER_DEFAULT,
						displayMsg_,true);

				for(pt=0; pt<NUM_CAL_PTS_MAX; pt++)
				{
					status = Convert.ToInt32(GetPrivateProfileString(section,
						"Reading"+"Lens" + lens_.ToString() + "Range" + range_.ToString() + "CalPt" + pt.ToString(), "",
							strTemp, 50, filename_));
					// Readings and targets are both checked against the 16-bit temperature limits
					// in Celsius, with 0 as the default.
					g_CalPtsC[lens_,range_,pt].Reading_ = uUtility.CheckDouble(uINI.FormatReturnedString(strTemp,status),
							"Lens Calibration Curve: Calibration Point " + 
							pt.ToString() + " Reading",
							uCal.g_16BitMinTempC,uCal.g_16BitMaxTempC,0,
							displayMsg_,true);

					status = Convert.ToInt32(GetPrivateProfileString(section,
						"Target"+"Lens" + lens_.ToString() + "Range" + range_.ToString() + "CalPt" + pt.ToString(), "",
							strTemp, 50, filename_));
					g_CalPtsC[lens_,range_,pt].Target_ = uUtility.CheckDouble(uINI.FormatReturnedString(strTemp,status),
							"Lens Calibration Curve: Calibration Point " + 
							pt.ToString() + " Target",
							uCal.g_16BitMinTempC,uCal.g_16BitMaxTempC,0,
							displayMsg_,true);

					status = Convert.ToInt32(GetPrivateProfileString(section,
						"Exists"+"Lens" + lens_.ToString() + "Range" + range_.ToString() + "CalPt" + pt.ToString(), "",
							strTemp, 50, filename_));
					// Uses CALIBRATION_POINT_EXISTS_DEFAULT as the default for this point's Exists
					// flag.
					g_CalPtsC[lens_,range_,pt].Exists_ = uUtility.CheckBoolean(uINI.FormatReturnedString(strTemp,status),
							"Lens Calibration Curve: Calibration Point " + 
							pt.ToString() + " Exists",
							CALIBRATION_POINT_EXISTS_DEFAULT,
							displayMsg_,true);
				}

				status = Convert.ToInt32(GetPrivateProfileString(section,
					"WindowTop", "",
						strTemp, 50, filename_));
				// The top is limited to the primary screen height minus 100, so the window's top
				// edge stays at least 100 pixels above the screen's bottom.
				g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(strTemp,status),
						"Lens Calibration Curve: Top",
						0,System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - 100,0,
						displayMsg_,true);
				
				status = Convert.ToInt32(GetPrivateProfileString(section,
					"WindowLeft", "",
						strTemp, 50, filename_));
				// The same 100-pixel margin applies to the left edge against the screen width.
				g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(strTemp,status),
						"Lens Calibration Curve: Left",
						0,System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - 100,0,
						displayMsg_,true);
				
				status = Convert.ToInt32(GetPrivateProfileString(section,
					"WindowHeight", "",
						strTemp, 50, filename_));
				// The height may be as large as the full primary screen height.
				g_WindowHeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(strTemp,status),
						"Lens Calibration Curve: Height",
						0,System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height,0,
						displayMsg_,true);
			}
			catch(Exception exc){
				pException.ProcessException(exc,true);
			}
		}
	}
}
