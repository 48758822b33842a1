/*
 * Keeps the linear-stage setup for a grid of controllers and stages as static globals. It saves
 * and loads them in the "StageSetup" section of an INI file through the kernel32 profile calls,
 * and mirrors each value into the setup form and the stage UI form while those forms are loaded.
 * LoadINI range-checks each key through uUtility helpers straight into the globals.
 * SetIni_vStageSetup then pushes every global through its SetIni_ setter, which updates the
 * matching controls and derives g_PitchVal. SaveINI writes the globals back. Setters and file
 * routines hand their exceptions to pException.ProcessException instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using Ixromex.npException;
using Ixromex.npStageUi;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.nvStageSetup;

namespace Ixromex.npStageSetup
{
	internal static class pStageSetup
	{
		//Constants
		public const int NUM_CONTROLLERS = 2;
		/// <summary>
		/// These two counts size every per-controller and per-stage array below. The setters'
		/// switch statements only handle indices 0 and 1, so entries past those would be stored but
		/// never reach a control.
		/// </summary>
		public const int NUM_CONTROLLER_STAGES = 2;
		
		/// <summary>
		/// The defaults from here down are the fallbacks LoadINI hands to the uUtility validators
		/// when a key is missing or out of range.
		/// </summary>
		private const bool   ENABLE_LINEAR_STAGE_DEFAULT = false;
		private const E_Baud BAUD_RATE_DEFAULT           = E_Baud._9600;
		/// <summary>
		/// The serial delay range is 0 to 100 ms. COM_DELAY_MS_MAX is also reused in LoadINI as the
		/// 100-pixel margin on the window position bounds.
		/// </summary>
		private const int COM_DELAY_MS_MIN               = 0;
		private const int COM_DELAY_MS_MAX               = 100;
		private const int COM_DELAY_MS_DEFAULT           = 20;
		private const bool CONNECT_ONLINE_DEFAULT        = false;
		
		/// <summary>
		/// Passed to CheckString in LoadINI as the maximum stage name length. SetIni_StageName
		/// itself does not check length.
		/// </summary>
		private const int STAGE_NAME_LENGTH_MAX = 20;
		private const E_Orientation ORIENTATION_DEFAULT = E_Orientation.up_down;
		public const int STEPS_PER_REV = 400;
		private const E_Pitch LEAD_SCREW_PITCH_DEFAULT = E_Pitch._2_mm;
		private const bool INVERT_HOME_DEFAULT = false;
		
		/// <summary>
		/// Speeds run from 1 to 6000. Only the secondary jog speed has the higher floor of 40, both
		/// in LoadINI and on its form control.
		/// </summary>
		private const int MOTOR_SPEED_MIN = 1;
		private const int MOTOR_SPEED_JOG_HIGH_MIN = 40;
		private const int MOTOR_SPEED_MAX = 6000;
		private const int MOTOR_SPEED_DEFAULT = 1000;
		
		/// <summary>
		/// The jog limit is a double from 0 to 100, read with CheckDouble and shown with three
		/// decimal places.
		/// </summary>
		private const double JOG_LIMIT_MM_MIN     = 0;
		private const double JOG_LIMIT_MM_MAX     = 100;
		private const double JOG_LIMIT_MM_DEFAULT = 0;
		
		private const bool BACKLASH_COMPENSATION_DEFAULT = false;
		
		/// <summary>
		/// The default motor size is the first E_MotorSize member, ordinal 0.
		/// </summary>
		private const E_MotorSize MOTOR_SIZE_DEFAULT = E_MotorSize.default_400mA_700mA;
		
		private const bool INVERT_DIRECTION_DEFAULT = false;
		
		//Global Variable
		public static bool[,]      g_EnableLinearStage = new bool[NUM_CONTROLLERS, NUM_CONTROLLER_STAGES];
		/// <summary>
		/// An empty string means no port is selected. SetIni_ComPortName stores "" whenever a name
		/// is not in the utility's port list.
		/// </summary>
		public static string[]     g_ComPortName = new string[NUM_CONTROLLERS];
		public static E_Baud[]     g_BaudComp = new E_Baud[NUM_CONTROLLERS];
		/// <summary>
		/// Delay, online flag, online speeds, jog limit, backlash flag and controller baud are
		/// single values shared by all stages, not per-stage arrays.
		/// </summary>
		public static int          g_ComDelay = 0;
		public static bool         g_ConnectOnline = false;
		/// <summary>
		/// Stage names also form the stage UI group titles, combined with pStageUi.g_ReadSteps in
		/// SetIni_StageName.
		/// </summary>
		public static string[,]    g_StageName = new string[NUM_CONTROLLERS, NUM_CONTROLLER_STAGES];
		public static E_Orientation[,] g_Orientation = new E_Orientation[NUM_CONTROLLERS, NUM_CONTROLLER_STAGES];
		public static E_Pitch[,] g_Pitch = new E_Pitch[NUM_CONTROLLERS, NUM_CONTROLLER_STAGES];
		public static bool[,]      g_InvHome = new bool[NUM_CONTROLLERS, NUM_CONTROLLER_STAGES];
		public static int          g_OnlineLow = 0;
		public static int          g_OnlineMed = 0;
		public static int          g_OnlineHi = 0;
		public static double       g_JogLimit = 0;
		public static bool         g_BacklashEnable = false;
		public static E_MotorSize[,] g_MotorSize = new E_MotorSize[NUM_CONTROLLERS, NUM_CONTROLLER_STAGES];
		public static bool[,]      g_InvDirection = new bool[NUM_CONTROLLERS, NUM_CONTROLLER_STAGES];
		public static int[,]       g_JogPrim = new int[NUM_CONTROLLERS, NUM_CONTROLLER_STAGES];
		public static int[,]       g_JogSec = new int[NUM_CONTROLLERS, NUM_CONTROLLER_STAGES];
		/// <summary>
		/// The controller-side baud is separate from the per-controller g_BaudComp. Both hold an
		/// E_Baud whose ordinal is both the INI value and the combo index.
		/// </summary>
		public static E_Baud       g_BaudCont = E_Baud._9600;
		/// <summary>
		/// The window position is written on every save but only read back when LoadINI runs with
		/// setupOnly_ false.
		/// </summary>
		public static int g_WindowTop = 0;
		public static int g_WindowLeft = 0;
		
		//Global Form
		public static vStageSetup g_Form = null;			//Form
		/// <summary>
		/// This class never sets g_FLoaded. Every setter tests it before touching g_Form, so while
		/// it is false the setters change only the globals.
		/// </summary>
		public static bool        g_FLoaded = false;        //Form Loaded Flag
		
		//File Path
		public static string g_OpenSettingsFilename = "";
		
		//Other Variables
		public static double[,] g_PitchVal = new double[NUM_CONTROLLERS, NUM_CONTROLLER_STAGES]; //Used for Step/Scanner mm Calculations
		
		#region INI file Functions
		/// <summary>
		/// Returns the number of characters copied into RetVal. LoadINI passes a size of 50, so
		/// longer stored values come back truncated.
		/// </summary>
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);	//Read
		
		/// <summary>
		/// If val is null, the Win32 call deletes the key instead of writing it.
		/// </summary>
		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section,string key, string val,string filePath);	//Write
		#endregion
		
		
		/// <summary>
		/// If the form is not marked loaded, a form is created when none exists or the old one was
		/// disposed, then it is shown modeless under owner_. If it is marked loaded, the existing
		/// form is restored from minimized and brought to the front.
		/// </summary>
		public static void Showform(System.Windows.Forms.Form owner_)
		{
			if (g_FLoaded == false)
			{
				// The null test must come first, because reading IsDisposed on a null g_Form would
				// throw.
				if (g_Form == null)
				{
					g_Form = new vStageSetup();
				}
				if (g_Form.IsDisposed)
				{
					g_Form = new vStageSetup();
				}
				
				g_Form.Show(owner_);
			}
			else
			{
				g_Form.WindowState = FormWindowState.Normal;
				g_Form.Activate();
			}
		}
		
		#region Functions
		/// <summary>
		/// Each global is fed back through its own setter with its current value. The net effect is
		/// to refresh the setup form and stage UI controls from memory and to recompute g_PitchVal.
		/// Calling it after LoadINI is what makes freshly loaded values visible.
		/// </summary>
		public static void SetIni_vStageSetup()
		{
			//This function centralizes the loading of
			//all the variables.
			
			int i = 0, j = 0;
			try
			{
				//Enable Linear Stage
				for (i = 0; i < NUM_CONTROLLERS; i++)
				{
					for (j = 0; j < NUM_CONTROLLER_STAGES; j++)
					{
						SetIni_EnableLinearStage(i, j, g_EnableLinearStage[i, j]);
					}
				}
				
				//Serial Com Port - Controller
				for (i = 0; i < NUM_CONTROLLERS; i++)
				{
					// SetIni_ComPortName stores nothing while the setup form is unloaded, and then
					// the port name stays exactly as LoadINI left it.
					SetIni_ComPortName(i, g_ComPortName[i]);
					SetIni_BaudComp(i, g_BaudComp[i]);
				}
				SetIni_ComDelay(g_ComDelay);
				SetIni_ConnectOnline(g_ConnectOnline);
				
				//Stage Info
				for (i = 0; i < NUM_CONTROLLERS; i++)
				{
					for (j = 0; j < NUM_CONTROLLER_STAGES; j++)
					{
						SetIni_StageName(i, j, g_StageName[i, j]);
						SetIni_Orientation(i, j, g_Orientation[i, j]);
						// This call is the only route by which g_PitchVal catches up with pitches
						// that LoadINI has just read.
						SetIni_Pitch(i, j, g_Pitch[i, j]);
						SetIni_InvHome(i, j, g_InvHome[i, j]);
					}
				}
				
				//Move Setup
				SetIni_OnlineLow(g_OnlineLow);
				SetIni_OnlineMed(g_OnlineMed);
				SetIni_OnlineHi(g_OnlineHi);
				SetIni_JogLimit(g_JogLimit);
				
				//Backlash Compensation
				SetIni_BacklashEnable(g_BacklashEnable);
				
				//Motor Setup
				for (i = 0; i < NUM_CONTROLLERS; i++)
				{
					for (j = 0; j < NUM_CONTROLLER_STAGES; j++)
					{
						SetIni_MotorSize(i, j, g_MotorSize[i, j]);
						SetIni_InvDirection(i, j, g_InvDirection[i, j]);
						SetIni_JogPrim(i, j, g_JogPrim[i, j]);
						SetIni_JogSec(i, j, g_JogSec[i, j]);
					}
				}
				
				//Serial Com Port - Setup
				SetIni_BaudCont(g_BaudCont);
			}
			catch (Exception ex)
			{
				// Each setter catches its own exceptions, so one failing setter does not stop the
				// rest of the sequence. This handler only sees errors raised outside them.
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Stores the enable flag, then ticks the stage's checkbox and enables its firmware group
		/// on the setup form. It also enables the stage's group on the stage UI form. An index
		/// outside the arrays throws at the first store and goes to ProcessException.
		/// </summary>
		public static void SetIni_EnableLinearStage(int cont_, int stage_, bool newVal_)
		{
			bool use = false;
			try
			{
				g_EnableLinearStage[cont_, stage_] = newVal_;
				// The flag is read back from the array so that both forms show the stored value.
				use = g_EnableLinearStage[cont_, stage_];
				
				if (g_FLoaded)
				{
					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									g_Form.IchkEnableCont0Stage0_Checked = use; //Controller Setup
									g_Form.IgrpFirmCont0Stage0_Enabled   = use; //Controller Firmware
									break;
								case 1:
									g_Form.IchkEnableCont0Stage1_Checked = use; //Controller Setup
									g_Form.IgrpFirmCont0Stage1_Enabled   = use; //Controller Firmware
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									g_Form.IchkEnableCont1Stage0_Checked = use; //Controller Setup
									g_Form.IgrpFirmCont1Stage0_Enabled   = use; //Controller Firmware
									break;
								case 1:
									g_Form.IchkEnableCont1Stage1_Checked = use; //Controller Setup
									g_Form.IgrpFirmCont1Stage1_Enabled   = use; //Controller Firmware
									break;
							}
							break;
					}
				}
				
				//Linear Stage UI
				if (pStageUi.g_FLoaded)
				{
					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									pStageUi.g_Form.IgrpCont0Stage0_Enabled = use;
									break;
								case 1:
									pStageUi.g_Form.IgrpCont0Stage1_Enabled = use;
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									pStageUi.g_Form.IgrpCont1Stage0_Enabled = use;
									break;
								case 1:
									pStageUi.g_Form.IgrpCont1Stage1_Enabled = use;
									break;
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// The whole body runs only while the setup form is loaded, so calls made before then are
		/// ignored. A name missing from uUtility's port list is stored as "" and clears the combo.
		/// For example, "COM9" with only COM1 and COM3 listed stores "" and sets SelectedIndex to
		/// -1.
		/// </summary>
		public static void SetIni_ComPortName(int cont_, string newName_)
		{
			try
			{
				if (g_FLoaded)
				{
					if (uUtility.IsStringInComPortNameList(newName_))
					{
						g_ComPortName[cont_] = newName_; //Variable
					}
					else
					{
						g_ComPortName[cont_] = ""; //Variable
					}
					
					//Form
					if (g_FLoaded)
					{
						if (g_ComPortName[cont_] == "" || g_ComPortName[cont_] == string.Empty)
						{
							switch(cont_)
							{
								case 0: //Cont0
									g_Form.IcboComPortCont0_SelectedIndex = -1;
									break;
								case 1: //Cont1
									g_Form.IcboComPortCont1_SelectedIndex = -1;
									break;
							}
						}
						else
						{
							switch(cont_)
							{
								case 0: //Cont0
									// The selected index comes from the form's exact-match lookup
									// on the stored name.
									g_Form.IcboComPortCont0_SelectedIndex = g_Form.Get_cboComPortCont0_FindStringExact(g_ComPortName[cont_]);
									break;
								case 1: //Cont1
									g_Form.IcboComPortCont1_SelectedIndex = g_Form.Get_cboComPortCont1_FindStringExact(g_ComPortName[cont_]);
									break;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// The enum ordinal is used directly as the combo index, so the combo items must follow
		/// E_Baud order: 9600, 19200, 38400.
		/// </summary>
		public static void SetIni_BaudComp(int cont_, E_Baud newBaud_)
		{
			try
			{
				g_BaudComp[cont_] = newBaud_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					switch(cont_)
					{
						case 0: //Cont0
							g_Form.IcboBaudCompCont0_SelectedIndex = (int)g_BaudComp[cont_];
							break;
						case 1: //Cont1
							g_Form.IcboBaudCompCont1_SelectedIndex = (int)g_BaudComp[cont_];
							break;
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		public static void SetIni_ComDelay(int delayMs_)
		{
			try
			{
				g_ComDelay = delayMs_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					// new decimal(-1, -1, -1, false, 0) sets all 96 mantissa bits, which is
					// decimal.MaxValue. Opening the maximum first lets the minimum be set without
					// clashing with the old bounds. The real maximum is then applied.
					g_Form.InudComDelay_Maximum = new decimal(-1, -1, -1, false, 0);
					g_Form.InudComDelay_Minimum = new decimal(0, 0, 0, false, 0);
					g_Form.InudComDelay_Maximum = new decimal(COM_DELAY_MS_MAX);
					// Value is assigned last because NumericUpDown throws
					// ArgumentOutOfRangeException outside Minimum and Maximum. A delay of 150
					// would throw here and reach ProcessException, while g_ComDelay still holds
					// 150.
					g_Form.InudComDelay_Value = (decimal)g_ComDelay;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		public static void SetIni_ConnectOnline(bool newVal_)
		{
			try
			{
				g_ConnectOnline = newVal_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					g_Form.IchkConnectOnline_Checked = g_ConnectOnline;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Stores the name and shows it in the stage's text box. On the stage UI it sets the group
		/// title to the name followed by the read steps in parentheses, so a stage named "X" with
		/// 1200 read steps is titled "X (1200)".
		/// </summary>
		public static void SetIni_StageName(int cont_, int stage_, string newName_)
		{
			string str = "";
			string combo = "";
			try
			{
				g_StageName[cont_, stage_] = newName_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					str = g_StageName[cont_, stage_];
					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									g_Form.ItxtNameCont0Stage0_Text = str;
									break;
								case 1:
									g_Form.ItxtNameCont0Stage1_Text = str;
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									g_Form.ItxtNameCont1Stage0_Text = str;
									break;
								case 1:
									g_Form.ItxtNameCont1Stage1_Text = str;
									break;
							}
							break;
					}
				}
				
				//Linear Stage UI
				if (pStageUi.g_FLoaded)
				{
					// The title is rebuilt from the current g_ReadSteps each call, so it only
					// reflects the step count as of this call.
					combo = g_StageName[cont_, stage_] + " (" + pStageUi.g_ReadSteps[cont_, stage_] + ")";
					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									pStageUi.g_Form.IgrpCont0Stage0_Text = combo;
									break;
								case 1:
									pStageUi.g_Form.IgrpCont0Stage1_Text= combo;
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									pStageUi.g_Form.IgrpCont1Stage0_Text = combo;
									break;
								case 1:
									pStageUi.g_Form.IgrpCont1Stage1_Text = combo;
									break;
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Selects the orientation in the setup combo by ordinal. On the stage UI it moves the
		/// stage's positive and negative move buttons and picks their icons.
		/// </summary>
		public static void SetIni_Orientation(int cont_, int stage_, E_Orientation newVal_)
		{
			E_Orientation orie = E_Orientation.up_down;
			int Left = 0, Top = 0, Left1 = 0, Top1 = 0, image = 0, image1 = 0;
			try
			{
				g_Orientation[cont_, stage_] = newVal_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					orie = g_Orientation[cont_, stage_];
					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									g_Form.IcboOrientCont0Stage0_SelectedIndex = (int)orie;
									break;
								case 1:
									g_Form.IcboOrientCont0Stage1_SelectedIndex = (int)orie;
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									g_Form.IcboOrientCont1Stage0_SelectedIndex = (int)orie;
									break;
								case 1:
									g_Form.IcboOrientCont1Stage1_SelectedIndex = (int)orie;
									break;
							}
							break;
					}
				}
				
				//Linear Stage UI
				if (pStageUi.g_FLoaded)
				{
					// Left and Top are pixel offsets of the positive button, and Left1 and Top1 of
					// the negative one. up_down stacks them at (12,0) and (12,24). left_right puts
					// the positive button at (24,12) on the right and the negative at (0,12) on
					// the left. A value outside the enum leaves all four at 0.
					switch(g_Orientation[cont_, stage_])
					{
						case E_Orientation.up_down:
							Left = 12;
							Top = 0;
							Left1 = 12;
							Top1 = 24;
							break;
						case E_Orientation.left_right:
							Left = 24;
							Top = 12;
							Left1 = 0;
							Top1 = 12;
							break;
						case E_Orientation.forward_back_left:
							Left = 0;
							Top = 0;
							Left1 = 0;
							Top1 = 24;
							break;
						case E_Orientation.forward_back_right:
							Left = 24;
							Top = 0;
							Left1 = 24;
							Top1 = 24;
							break;
					}
					
					orie = g_Orientation[cont_, stage_];
					// Each orientation owns two consecutive icons, positive at 2 × ordinal and
					// negative right after it. up_down gives 0 and 1, left_right 2 and 3, and
					// forward_back_left 4 and 5. forward_back_right, ordinal 3, steps back one
					// ordinal and also gets 4 and 5, so the image list is indexed up to 5.
					if (orie == E_Orientation.forward_back_right) //Forward/back right uses the same icons as forward/back left
					{
						image = 2 * ((int)orie - 1);
						image1 = 2 * ((int)orie - 1) + 1;
					}
					else
					{
						image = 2 * (int)orie;
						image1 = 2 * (int)orie + 1;
					}

					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									pStageUi.g_Form.IbtnMovePosCont0Stage0_Left = Left;
									pStageUi.g_Form.IbtnMovePosCont0Stage0_Top = Top;
									pStageUi.g_Form.IbtnMoveNegCont0Stage0_Left = Left1;
									pStageUi.g_Form.IbtnMoveNegCont0Stage0_Top = Top1;
									pStageUi.g_Form.IbtnMovePosCont0Stage0_ImageIndex = image;
									pStageUi.g_Form.IbtnMoveNegCont0Stage0_ImageIndex = image1;
									break;
								case 1:
									pStageUi.g_Form.IbtnMovePosCont0Stage1_Left = Left;
									pStageUi.g_Form.IbtnMovePosCont0Stage1_Top = Top;
									pStageUi.g_Form.IbtnMoveNegCont0Stage1_Left = Left1;
									pStageUi.g_Form.IbtnMoveNegCont0Stage1_Top = Top1;
									pStageUi.g_Form.IbtnMovePosCont0Stage1_ImageIndex = image;
									pStageUi.g_Form.IbtnMoveNegCont0Stage1_ImageIndex = image1;
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									pStageUi.g_Form.IbtnMovePosCont1Stage0_Left = Left;
									pStageUi.g_Form.IbtnMovePosCont1Stage0_Top = Top;
									pStageUi.g_Form.IbtnMoveNegCont1Stage0_Left = Left1;
									pStageUi.g_Form.IbtnMoveNegCont1Stage0_Top = Top1;
									pStageUi.g_Form.IbtnMovePosCont1Stage0_ImageIndex = image;
									pStageUi.g_Form.IbtnMoveNegCont1Stage0_ImageIndex = image1;
									break;
								case 1:
									pStageUi.g_Form.IbtnMovePosCont1Stage1_Left = Left;
									pStageUi.g_Form.IbtnMovePosCont1Stage1_Top = Top;
									pStageUi.g_Form.IbtnMoveNegCont1Stage1_Left = Left1;
									pStageUi.g_Form.IbtnMoveNegCont1Stage1_Top = Top1;
									pStageUi.g_Form.IbtnMovePosCont1Stage1_ImageIndex = image;
									pStageUi.g_Form.IbtnMoveNegCont1Stage1_ImageIndex = image1;
									break;
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Selects the pitch in the setup combo while the form is loaded. Whether or not any form
		/// is loaded, it converts the enum into g_PitchVal in millimetres.
		/// </summary>
		public static void SetIni_Pitch(int cont_, int stage_, E_Pitch newVal_)
		{
			E_Pitch pitch = E_Pitch._1_mm;
			try
			{
				g_Pitch[cont_, stage_] = newVal_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					pitch = g_Pitch[cont_, stage_];
					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									g_Form.IcboPitchCont0Stage0_SelectedIndex = (int)pitch;
									break;
								case 1:
									g_Form.IcboPitchCont0Stage1_SelectedIndex = (int)pitch;
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									g_Form.IcboPitchCont1Stage0_SelectedIndex = (int)pitch;
									break;
								case 1:
									g_Form.IcboPitchCont1Stage1_SelectedIndex = (int)pitch;
									break;
							}
							break;
					}
				}
				
				//Program
				switch (g_Pitch[cont_, stage_])
				{
					case E_Pitch._1_mm:
						g_PitchVal[cont_, stage_] = 1; //mm
						break;
					case E_Pitch._2_mm:
						g_PitchVal[cont_, stage_] = 2; //mm
						break;
					// Mil sizes convert at 0.0254 mm per mil. For example, 25 mil gives 0.635 mm
					// and 400 mil gives 10.16 mm.
					case E_Pitch._25_mil:
						g_PitchVal[cont_, stage_] = .635; //mm
						break;
					case E_Pitch._50_mil:
						g_PitchVal[cont_, stage_] = 1.27; //mm
						break;
					case E_Pitch._100_mil:
						g_PitchVal[cont_, stage_] = 2.54; //mm
						break;
					case E_Pitch._200_mil:
						g_PitchVal[cont_, stage_] = 5.08; //mm
						break;
					case E_Pitch._400_mil:
						g_PitchVal[cont_, stage_] = 10.16; //mm
						break;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Stores the invert-home flag and mirrors it to the stage's checkbox on the setup form
		/// only.
		/// </summary>
		public static void SetIni_InvHome(int cont_, int stage_, bool newVal_)
		{
			bool invert = false;
			try
			{
				g_InvHome[cont_, stage_] = newVal_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					invert = g_InvHome[cont_, stage_];
					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									g_Form.IchkInvHomeCont0Stage0_Checked = invert;
									break;
								case 1:
									g_Form.IchkInvHomeCont0Stage1_Checked = invert;
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									g_Form.IchkInvHomeCont1Stage0_Checked = invert;
									break;
								case 1:
									g_Form.IchkInvHomeCont1Stage1_Checked = invert;
									break;
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// The three online speed setters share one pattern. The bounds are opened, the minimum of
		/// 1 is set, the maximum becomes MOTOR_SPEED_MAX, and then the value is applied. A speed
		/// outside 1 to 6000 throws at the Value assignment and leaves the control unchanged, while
		/// the global keeps the new value.
		/// </summary>
		public static void SetIni_OnlineLow(int speed_)
		{
			try
			{
				g_OnlineLow = speed_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					g_Form.InudOnlineLow_Maximum = new decimal(-1, -1, -1, false, 0);
					g_Form.InudOnlineLow_Minimum = new decimal(1, 0, 0, false, 0);
					g_Form.InudOnlineLow_Maximum = new decimal(MOTOR_SPEED_MAX);
					g_Form.InudOnlineLow_Value = (decimal)g_OnlineLow;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		public static void SetIni_OnlineMed(int speed_)
		{
			try
			{
				g_OnlineMed = speed_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					g_Form.InudOnlineMed_Maximum = new decimal(-1, -1, -1, false, 0);
					g_Form.InudOnlineMed_Minimum = new decimal(1, 0, 0, false, 0);
					g_Form.InudOnlineMed_Maximum = new decimal(MOTOR_SPEED_MAX);
					g_Form.InudOnlineMed_Value = (decimal)g_OnlineMed;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		public static void SetIni_OnlineHi(int speed_)
		{
			try
			{
				g_OnlineHi = speed_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					g_Form.InudOnlineHi_Maximum = new decimal(-1, -1, -1, false, 0);
					g_Form.InudOnlineHi_Minimum = new decimal(1, 0, 0, false, 0);
					g_Form.InudOnlineHi_Maximum = new decimal(MOTOR_SPEED_MAX);
					g_Form.InudOnlineHi_Value = (decimal)g_OnlineHi;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// The control shows three decimal places and steps by 1 mm. The double is cast to decimal
		/// for Value, which must lie between 0 and 100.
		/// </summary>
		public static void SetIni_JogLimit(double limit_)
		{
			try
			{
				g_JogLimit = limit_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					g_Form.InudJogLimit_Maximum = new decimal(-1, -1, -1, false, 0);
					g_Form.InudJogLimit_Minimum = new decimal(0, 0, 0, false, 0);
					g_Form.InudJogLimit_Maximum = new decimal(JOG_LIMIT_MM_MAX);
					g_Form.InudJogLimit_DecimalPlaces = 3;
					g_Form.InudJogLimit_Increment = new decimal(1);
					g_Form.InudJogLimit_Value = (decimal)g_JogLimit;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Stores the backlash flag and mirrors it to its checkbox on the setup form.
		/// </summary>
		public static void SetIni_BacklashEnable(bool newVal_)
		{
			try
			{
				g_BacklashEnable = newVal_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					g_Form.IchkBacklashEnable_Checked = g_BacklashEnable;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// The motor size ordinal is the combo index, so the combo items must follow E_MotorSize
		/// order.
		/// </summary>
		public static void SetIni_MotorSize(int cont_, int stage_, E_MotorSize newSize_)
		{
			E_MotorSize size = E_MotorSize.default_400mA_700mA;
			try
			{
				g_MotorSize[cont_, stage_] = newSize_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					size = g_MotorSize[cont_, stage_];
					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									g_Form.IcboMotorSizeCont0Stage0_SelectedIndex = (int)size;
									break;
								case 1:
									g_Form.IcboMotorSizeCont0Stage1_SelectedIndex = (int)size;
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									g_Form.IcboMotorSizeCont1Stage0_SelectedIndex = (int)size;
									break;
								case 1:
									g_Form.IcboMotorSizeCont1Stage1_SelectedIndex = (int)size;
									break;
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Stores the invert-direction flag and mirrors it to the stage's checkbox on the setup
		/// form.
		/// </summary>
		public static void SetIni_InvDirection(int cont_, int stage_, bool newVal_)
		{
			bool invert = false;
			try
			{
				g_InvDirection[cont_, stage_] = newVal_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					invert = g_InvDirection[cont_, stage_];
					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									g_Form.IchkInvDirCont0Stage0_Checked = invert;
									break;
								case 1:
									g_Form.IchkInvDirCont0Stage1_Checked = invert;
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									g_Form.IchkInvDirCont1Stage0_Checked = invert;
									break;
								case 1:
									g_Form.IchkInvDirCont1Stage1_Checked = invert;
									break;
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Primary jog speed control bounds are 1 to MOTOR_SPEED_MAX, set in the same order as the
		/// online speeds so that Value is only applied once the range is in place.
		/// </summary>
		public static void SetIni_JogPrim(int cont_, int stage_, int newSpeed_)
		{
			int spee = 0;
			try
			{
				g_JogPrim[cont_, stage_] = newSpeed_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					spee = g_JogPrim[cont_, stage_];
					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									g_Form.InudJogPrimCont0Stage0_Maximum = new decimal(-1, -1, -1, false, 0);
									g_Form.InudJogPrimCont0Stage0_Minimum = new decimal(1, 0, 0, false, 0);
									g_Form.InudJogPrimCont0Stage0_Maximum = new decimal(MOTOR_SPEED_MAX);
									g_Form.InudJogPrimCont0Stage0_Value = (decimal)spee;
									break;
								case 1:
									g_Form.InudJogPrimCont0Stage1_Maximum = new decimal(-1, -1, -1, false, 0);
									g_Form.InudJogPrimCont0Stage1_Minimum = new decimal(1, 0, 0, false, 0);
									g_Form.InudJogPrimCont0Stage1_Maximum = new decimal(MOTOR_SPEED_MAX);
									g_Form.InudJogPrimCont0Stage1_Value = (decimal)spee;
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									g_Form.InudJogPrimCont1Stage0_Maximum = new decimal(-1, -1, -1, false, 0);
									g_Form.InudJogPrimCont1Stage0_Minimum = new decimal(1, 0, 0, false, 0);
									g_Form.InudJogPrimCont1Stage0_Maximum = new decimal(MOTOR_SPEED_MAX);
									g_Form.InudJogPrimCont1Stage0_Value = (decimal)spee;
									break;
								case 1:
									g_Form.InudJogPrimCont1Stage1_Maximum = new decimal(-1, -1, -1, false, 0);
									g_Form.InudJogPrimCont1Stage1_Minimum = new decimal(1, 0, 0, false, 0);
									g_Form.InudJogPrimCont1Stage1_Maximum = new decimal(MOTOR_SPEED_MAX);
									g_Form.InudJogPrimCont1Stage1_Value = (decimal)spee;
									break;
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// The secondary jog speed uses MOTOR_SPEED_JOG_HIGH_MIN as its floor. A stored value of 20
		/// therefore throws at the Value assignment, while g_JogSec still holds 20.
		/// </summary>
		public static void SetIni_JogSec(int cont_, int stage_, int newSpeed_)
		{
			int spee = 0;
			try
			{
				g_JogSec[cont_, stage_] = newSpeed_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					spee = g_JogSec[cont_, stage_];
					switch(cont_)
					{
						case 0:
							switch(stage_)
							{
								case 0:
									g_Form.InudJogSecCont0Stage0_Maximum = new decimal(-1, -1, -1, false, 0);
									g_Form.InudJogSecCont0Stage0_Minimum = new decimal(MOTOR_SPEED_JOG_HIGH_MIN);
									g_Form.InudJogSecCont0Stage0_Maximum = new decimal(MOTOR_SPEED_MAX);
									g_Form.InudJogSecCont0Stage0_Value = (decimal)spee;
									break;
								case 1:
									g_Form.InudJogSecCont0Stage1_Maximum = new decimal(-1, -1, -1, false, 0);
									g_Form.InudJogSecCont0Stage1_Minimum = new decimal(MOTOR_SPEED_JOG_HIGH_MIN);
									g_Form.InudJogSecCont0Stage1_Maximum = new decimal(MOTOR_SPEED_MAX);
									g_Form.InudJogSecCont0Stage1_Value = (decimal)spee;
									break;
							}
							break;
						case 1:
							switch(stage_)
							{
								case 0:
									g_Form.InudJogSecCont1Stage0_Maximum = new decimal(-1, -1, -1, false, 0);
									g_Form.InudJogSecCont1Stage0_Minimum = new decimal(MOTOR_SPEED_JOG_HIGH_MIN);
									g_Form.InudJogSecCont1Stage0_Maximum = new decimal(MOTOR_SPEED_MAX);
									g_Form.InudJogSecCont1Stage0_Value = (decimal)spee;
									break;
								case 1:
									g_Form.InudJogSecCont1Stage1_Maximum = new decimal(-1, -1, -1, false, 0);
									g_Form.InudJogSecCont1Stage1_Minimum = new decimal(MOTOR_SPEED_JOG_HIGH_MIN);
									g_Form.InudJogSecCont1Stage1_Maximum = new decimal(MOTOR_SPEED_MAX);
									g_Form.InudJogSecCont1Stage1_Value = (decimal)spee;
									break;
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Stores the controller baud and selects it by ordinal in the single controller baud
		/// combo.
		/// </summary>
		public static void SetIni_BaudCont(E_Baud newBaud_)
		{
			try
			{
				g_BaudCont = newBaud_; //Variable
				
				//Form
				if (g_FLoaded)
				{
					g_Form.IcboBaudCont_SelectedIndex = (int)g_BaudCont;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// Keys are built by appending the controller and stage indices, so controller 1, stage 0
		/// writes "StageName10". Enums are saved as their ordinals, and bools as bool.ToString text
		/// "True" or "False". The return value of each write is not checked.
		/// </summary>
		public static void SaveINI(string filename_)
		{
			int i = 0, j = 0;
			try
			{
				//Enable Linear Stage
				for (i = 0; i < NUM_CONTROLLERS; i++)
				{
					for (j = 0; j < NUM_CONTROLLER_STAGES; j++)
					{
						// This key text must match the one LoadINI reads, character for character.
						WritePrivateProfileString("StageSetup", "g_EnableLinearStage" + i + j, g_EnableLinearStage[i, j].ToString(), filename_);
					}
				}
				
				//Serial Com Port - Controller
				for (i = 0; i < NUM_CONTROLLERS; i++)
				{
					// A port name still null is passed as a null value, which makes the Win32 call
					// remove the key rather than write it.
					WritePrivateProfileString("StageSetup", "ComPortName" + i, g_ComPortName[i], filename_);
					WritePrivateProfileString("StageSetup", "BaudComp" + i, ((int)g_BaudComp[i]).ToString("d"), filename_);
				}
				WritePrivateProfileString("StageSetup", "ComDelay", g_ComDelay.ToString(), filename_);
				WritePrivateProfileString("StageSetup", "ConnectOnline", g_ConnectOnline.ToString(), filename_);
								
				//Stage Info
				for (i = 0; i < NUM_CONTROLLERS; i++)
				{
					for (j = 0; j < NUM_CONTROLLER_STAGES; j++)
					{
						WritePrivateProfileString("StageSetup", "StageName" + i + j, g_StageName[i, j], filename_);
						WritePrivateProfileString("StageSetup", "Orientation" + i + j, ((int)g_Orientation[i, j]).ToString("d"), filename_);
						WritePrivateProfileString("StageSetup", "LeadScrewPitch" + i + j, ((int)g_Pitch[i, j]).ToString("d"), filename_);
						WritePrivateProfileString("StageSetup", "InvertHome" + i + j, g_InvHome[i, j].ToString(), filename_);
					}
				}
				
				//Move Setup
				WritePrivateProfileString("StageSetup", "OnlineLow", g_OnlineLow.ToString(), filename_);
				WritePrivateProfileString("StageSetup", "OnlineMed", g_OnlineMed.ToString(), filename_);
				WritePrivateProfileString("StageSetup", "OnlineHigh", g_OnlineHi.ToString(), filename_);
				// double.ToString uses the current culture's decimal separator.
				WritePrivateProfileString("StageSetup", "JogLimit", g_JogLimit.ToString(), filename_);

				//Backlash Compensation
				WritePrivateProfileString("StageSetup", "BacklashCompEnable", g_BacklashEnable.ToString(), filename_);

				//Motor Setup
				for (i = 0; i < NUM_CONTROLLERS; i++)
				{
					for (j = 0; j < NUM_CONTROLLER_STAGES; j++)
					{
						WritePrivateProfileString("StageSetup", "MotorSize" + i + j, ((int)g_MotorSize[i, j]).ToString("d"), filename_);
						WritePrivateProfileString("StageSetup", "InvertDirection" + i + j, g_InvDirection[i, j].ToString(), filename_);
						WritePrivateProfileString("StageSetup", "JogPrim" + i + j, g_JogPrim[i, j].ToString(), filename_);
						WritePrivateProfileString("StageSetup", "JogSec" + i + j, g_JogSec[i, j].ToString(), filename_);
					}
				}
				
				//Serial Com Port - Setup
				WritePrivateProfileString("StageSetup", "BaudCont", ((int)g_BaudCont).ToString("d"), filename_);

				//GUI Setup (Only for Setting File)
				WritePrivateProfileString("StageSetup", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("StageSetup", "WindowLeft", g_WindowLeft.ToString(), filename_);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}
		
		/// <summary>
		/// All keys are read through one 50-character buffer. Each read's returned length tells
		/// uINI.FormatReturnedString how much of the buffer is valid. A missing key yields the ""
		/// default and length 0, and each validator receives the range and default constants.
		/// Values go straight into the globals without calling the setters, so forms and g_PitchVal
		/// change only when SetIni_vStageSetup or the setters run afterwards.
		/// </summary>
		public static void LoadINI(string filename_, bool setupOnly_)
		{
			StringBuilder str = null;
			int nvalue = 0, i = 0, j = 0;
			try
			{
				str = new StringBuilder(50);
				
				// With setupOnly_ true, the enable flags, per-controller ports and bauds, delay
				// and online flag are left untouched. The window position later is skipped as
				// well.
				if (setupOnly_ == false)
				{
					//Enable Linear Stage
					for (i = 0; i < NUM_CONTROLLERS; i++)
					{
						for (j = 0; j < NUM_CONTROLLER_STAGES; j++)
						{
							nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "g_EnableLinearStage" + i + j,  "", str, 50, filename_));
							g_EnableLinearStage[i, j] = uUtility.CheckBoolean(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Controller " + (i + 1) + " Linear Stage " + (j + 1) + " Enable", ENABLE_LINEAR_STAGE_DEFAULT, true, true);
						}
					}
				
					//Serial Com Port - Controller
					for (i = 0; i < NUM_CONTROLLERS; i++)
					{
						nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "ComPortName" + i,  "", str, 50, filename_));
						// The port name is taken from the buffer as is, without
						// FormatReturnedString. It is checked against the letter, digit,
						// underscore, dash and space set with a length of 0 to 255, and falls back
						// to "COM1".
						g_ComPortName[i] = uUtility.CheckString(str.ToString(), "Linear Stage Setup: Controller " + (i + 1) + " Com Port Name", uUtility.E_StringType.letNumUnderDashSpace, 0, 255, "COM1", true);
						
						nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "BaudComp" + i,  "", str, 50, filename_));
						// The computer baud is limited to ordinals 0 to 2 (9600 to 38400) and
						// falls back to the 19200 entry.
						g_BaudComp[i] = (E_Baud)uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Controller " + (i + 1) + " Computer Baud Rate", (int)E_Baud._9600, (int)E_Baud._38400, (int)E_Baud._19200, true, true);
					}
					nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "ComDelay",  "", str, 50, filename_));
					g_ComDelay = uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Serial Communication Delay", COM_DELAY_MS_MIN, COM_DELAY_MS_MAX, COM_DELAY_MS_DEFAULT, true, true);

					nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "ConnectOnline",  "", str, 50, filename_));
					g_ConnectOnline = uUtility.CheckBoolean(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Connect with Control Mode Online", CONNECT_ONLINE_DEFAULT, true, true);
				}
				
				//Stage Info
				for (i = 0; i < NUM_CONTROLLERS; i++)
				{
					for (j = 0; j < NUM_CONTROLLER_STAGES; j++)
					{
						nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "StageName" + i + j,  "", str, 50, filename_));
						g_StageName[i, j] = uUtility.CheckString(str.ToString(), "Linear Stage Setup: Controller " + (i + 1) + " Linear Stage " + (j + 1) + " Name", uUtility.E_StringType.letNumUnderDashSpace, 0, STAGE_NAME_LENGTH_MAX, "", true);
						
						nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "Orientation" + i + j,  "", str, 50, filename_));
						// The allowed range covers all four orientations, ordinals 0 to 3, with
						// up_down as the default.
						g_Orientation[i, j] = (E_Orientation)uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Controller " + (i + 1) + " Linear Stage " + (j + 1) + " Orientation Stage", (int)E_Orientation.up_down, (int)E_Orientation.forward_back_right, (int)ORIENTATION_DEFAULT, true, true);

						nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "LeadScrewPitch" + i + j,  "", str, 50, filename_));
						// The allowed range covers all seven pitches, ordinals 0 to 6, with 2 mm
						// as the default.
						g_Pitch[i, j] = (E_Pitch)uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Controller " + (i + 1) + " Linear Stage " + (j + 1) + " Lead Screw Pitch", (int)E_Pitch._1_mm, (int)E_Pitch._400_mil, (int)LEAD_SCREW_PITCH_DEFAULT, true, true);

						nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "InvertHome" + i + j,  "", str, 50, filename_));
						g_InvHome[i, j] = uUtility.CheckBoolean(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Controller " + (i + 1) + " Linear Stage " + (j + 1) + " Invert Home", INVERT_HOME_DEFAULT, true, true);
					}
				}
				
				//Move Setup
				nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "OnlineLow",  "", str, 50, filename_));
				// Each online speed must lie between 1 and 6000, with a default of 1000.
				g_OnlineLow = uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Online Speed Low", MOTOR_SPEED_MIN, MOTOR_SPEED_MAX, MOTOR_SPEED_DEFAULT, true, true);
				
				nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "OnlineMed",  "", str, 50, filename_));
				g_OnlineMed = uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Online Speed Medium", MOTOR_SPEED_MIN, MOTOR_SPEED_MAX, MOTOR_SPEED_DEFAULT, true, true);
				
				nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "OnlineHigh",  "", str, 50, filename_));
				g_OnlineHi = uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Online Speed High", MOTOR_SPEED_MIN, MOTOR_SPEED_MAX, MOTOR_SPEED_DEFAULT, true, true);

				nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "JogLimit",  "", str, 50, filename_));
				g_JogLimit = uUtility.CheckDouble(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Jog/Increment Limit", JOG_LIMIT_MM_MIN, JOG_LIMIT_MM_MAX, JOG_LIMIT_MM_DEFAULT, true, true);
				
				//Backlash Compensation
				nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "BacklashCompEnable",  "", str, 50, filename_));
				g_BacklashEnable = uUtility.CheckBoolean(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Backlash Compensation Enable", BACKLASH_COMPENSATION_DEFAULT, true, true);
				
				//Motor Setup
				for (i = 0; i < NUM_CONTROLLERS; i++)
				{
					for (j = 0; j < NUM_CONTROLLER_STAGES; j++)
					{
						nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "MotorSize" + i + j,  "", str, 50, filename_));
						// The motor size range runs from the first to the last E_MotorSize member,
						// ordinals 0 to 6.
						g_MotorSize[i, j] = (E_MotorSize)uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Controller " + (i + 1) + " Linear Stage " + (j + 1) + " Motor Size", (int)E_MotorSize.default_400mA_700mA, (int)E_MotorSize.slo_Syn_M092_4600mA_Vexta_PK296_4500mA, (int)MOTOR_SIZE_DEFAULT, true, true);

						nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "InvertDirection" + i + j,  "", str, 50, filename_));
						g_InvDirection[i, j] = uUtility.CheckBoolean(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Controller " + (i + 1) + " Linear Stage " + (j + 1) + " Invert Direction", INVERT_DIRECTION_DEFAULT, true, true);

						nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "JogPrim" + i + j,  "", str, 50, filename_));
						g_JogPrim[i, j] = uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Controller " + (i + 1) + " Linear Stage " + (j + 1) + " Jog Speed Primary", MOTOR_SPEED_MIN, MOTOR_SPEED_MAX, MOTOR_SPEED_DEFAULT, true, true);

						nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "JogSec" + i + j,  "", str, 50, filename_));
						// The secondary jog speed floor of 40 matches the minimum its form control
						// enforces.
						g_JogSec[i, j] = uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Controller " + (i + 1) + " Linear Stage " + (j + 1) + " Jog Speed Seconday ", MOTOR_SPEED_JOG_HIGH_MIN, MOTOR_SPEED_MAX, MOTOR_SPEED_DEFAULT, true, true);
					}
				}
				
				//Serial Com Port - Setup
				nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "BaudCont",  "", str, 50, filename_));
				// The controller baud uses the same 0 to 2 range and 19200 fallback as the
				// computer baud.
				g_BaudCont = (E_Baud)uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Controller Baud Rate", (int)E_Baud._9600, (int)E_Baud._38400, (int)E_Baud._19200, true, true);
				if (setupOnly_ == false)
				{
					nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "WindowTop",  "", str, 50, filename_));
					// The top edge is bounded by the primary screen height minus 100, so a
					// 1080-pixel-high screen allows 0 to 980.
					g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Top", 0, Screen.PrimaryScreen.Bounds.Height - COM_DELAY_MS_MAX, 0, false, true);
					
					nvalue = Convert.ToInt32(GetPrivateProfileString("StageSetup", "WindowLeft",  "", str, 50, filename_));
					// The left edge is bounded the same way by screen width, so a 1920-pixel-wide
					// screen allows 0 to 1820.
					g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(str, nvalue), "Linear Stage Setup: Left", 0, Screen.PrimaryScreen.Bounds.Width - COM_DELAY_MS_MAX, 0, false, true);
				}
			}
			catch (Exception ex)
			{
                pException.ProcessException(ex, true);
			}
		}
		#endregion
		
	#region Enums

        /// <summary>
        /// Ordinals 0, 1 and 2 are what the INI file stores and what the combos use as their index.
        /// Reordering these members would change the meaning of saved files.
        /// </summary>
        public enum E_Baud
		{
            _9600,
            _19200,
            _38400
		}
		
		/// <summary>
		/// Each member's ordinal is the saved INI value and the combo index. LoadINI's range ends
		/// at the last member, so any new member must go after it, with that bound moved to match.
		/// </summary>
		public enum E_MotorSize
		{
            default_400mA_700mA,
            vexta_PK245_1200mA,
            slo_Syn_M061_3800mA,
            slo_Syn_M062_4700mA_Vexta_PK264_3A,
            slo_Syn_M063_4600mA_Vexta_PK266_3A,
            slo_Syn_M091_4700mA_Vexta_PK268_3A,
            slo_Syn_M092_4600mA_Vexta_PK296_4500mA
		}
		
		/// <summary>
		/// The ordinal picks the button layout and icon pair in SetIni_Orientation, and is stored
		/// in the INI file.
		/// </summary>
		public enum E_Orientation
		{
            up_down,
            left_right,
            forward_back_left,
            forward_back_right
		}
		
		/// <summary>
		/// The ordinal is saved to the INI file. SetIni_Pitch converts it to millimetres, so any
		/// new member needs a conversion case there.
		/// </summary>
		public enum E_Pitch
		{
            _1_mm,
            _2_mm,
            _25_mil,
            _50_mil,
            _100_mil,
            _200_mil,
            _400_mil
		}
		#endregion
	}
}
