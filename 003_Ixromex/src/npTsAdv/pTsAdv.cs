/*
 * Keeps one process-wide set of advanced screening settings in static fields, loads and saves them
 * in an INI file, and mirrors them into the settings form while that form is open. LoadINI reads
 * each key through GetPrivateProfileString and clamps it with a uUtility.Check* helper, using the
 * private MIN/MAX constants and the public DEFAULT ones. SaveINI writes the same keys back, in the
 * sections TsAdv, TsAdvManual and TsAdvAuto. The single-value SetIni_ setters store their value in
 * the matching global, and the record-rate setter first filters it by camera core. Then, only when
 * g_FLoaded is true, they push the value and its range into g_Form, converting metric values to
 * the user's current units. SetIni_vTsAdv replays all stored values through those setters, and
 * Showform creates or reuses the single g_Form instance.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Runtime.InteropServices;

using Ixromex.nvTsAdv;

using Ixromex.npException;
using Ixromex.npLicense;
using Ixromex.npTsViol;
using Ixromex.npUserPref;

using Ixromex.nuUtility;
using Ixromex.nuPalette;
using Ixromex.nuCal;
using Ixromex.nuINI;


namespace Ixromex.npTsAdv
{
    /// <summary>
    /// Static holder: the whole process shares one copy of these settings and at most one vTsAdv
    /// form through g_Form.
    /// </summary>
    static class pTsAdv
    {
#region Constants

        /// <summary>
        /// Stability is a temperature difference held in metric units. LoadINI clamps it to 0..10,
        /// and SetIni_MeasurementStability builds its control range from the literals 0 and 10, so
        /// changing these bounds also needs that setter changed.
        /// </summary>
        private const double MEASUREMENT_STABILITY_MAX = 10;
        private const double MEASUREMENT_STABILITY_MIN = 0;
        public const double MEASUREMENT_STABILITY_DEFAULT = 0.2;

        /// <summary>
        /// LoadINI clamps the consecutive-image count to 1..10. SetIni_ConsecutiveImages repeats
        /// the same range as literals, so both places must move together.
        /// </summary>
        private const int CONSECUTIVE_IMAGES_MAX = 10;
        private const int CONSECUTIVE_IMAGES_MIN = 1;
        public const int CONSECUTIVE_IMAGES_DEFAULT = 6;

        /// <summary>
        /// LoadINI uses these bounds for MeasurementAveraging. SetIni_MeasurementAveraging repeats
        /// 1..10 as literals for the form control.
        /// </summary>
        private const int MEASUREMENT_AV3ERAGING_MAX = 10;
        private const int MEASUREMENT_AV3ERAGING_MIN = 1;
        public const int MEASUREMENT_AV3ERAGING_DEFAULT = 4;

        /// <summary>
        /// The INI label calls this the thermal lens horizontal field of view. The range 1..90 is
        /// used by LoadINI and is repeated as literals in SetIni_ThermalLensHFOV, and the value is
        /// never unit-converted.
        /// </summary>
        private const double THERMAL_LENS_HFOV_MAX = 90;
        private const double THERMAL_LENS_HFOV_MIN = 1;
        public const double THERMAL_LENS_HFOV_DEFAULT = 52;

        /// <summary>
        /// EYE_TEMP_MIN/MAX clamp both eye-temperature keys in LoadINI. The two form controls
        /// instead take EYE_TEMP_MIN and EYE_TEMP_HIGH_DEFAULT, after conversion, as their range.
        /// </summary>
        private const double EYE_TEMP_MAX = 100;
        private const double EYE_TEMP_MIN = 0;
        /// <summary>
        /// The LoadINI labels tie the low value to an ambient of 0C and the high value to an
        /// ambient of 37C.
        /// </summary>
        public const double EYE_TEMP_LOW_DEFAULT = 29;
        public const double EYE_TEMP_HIGH_DEFAULT = 37;
        
        /// <summary>
        /// These bounds apply to g_FaceDetectOffset, a metric temperature difference. LoadINI and
        /// SetIni_FaceDetectOffset both use them, the setter after MetricToCurrUnits_TempDelta.
        /// </summary>
        private const double PERSON_DETECT_OFFSET_MAX = 10;
        private const double PERSON_DETECT_OFFSET_MIN = 0;
        public const double PERSON_DETECT_OFFSET_DEFAULT = 5;

        /// <summary>
        /// Pixel-count bounds for g_PixelsToViol. SetIni_PixelsToViol repeats 1..100 as literals.
        /// </summary>
        private const int PIXELS_TO_VIOL_MAX = 100;
        private const int PIXELS_TO_VIOL_MIN = 1;
        public const int PIXELS_TO_VIOL_DEFAULT = 2;

        /// <summary>
        /// LoadINI clamps TimeBetweenViolations to 1..10, and SetIni_TimeBetweenViolations repeats
        /// the range as literals.
        /// </summary>
        private const int TIME_BETWEEN_VIOLATIONS_MAX = 10;
        private const int TIME_BETWEEN_VIOLATIONS_MIN = 1;
        public const int TIME_BETWEEN_VIOLATIONS_DEFAULT = 2;
		
		/// <summary>
		/// Each value is also the combo-box index in the form and the integer written to the INI.
		/// LoadINI accepts only 0..3 and falls back to 0 (fps60), so reordering or adding members
		/// changes saved files and the combo mapping.
		/// </summary>
		public enum E_RecRateInd : int
		{
			fps60 = 0,
			fps30 = 1,
			fps10 = 2,
			fps1 = 3,
		}
        
        /// <summary>
        /// Range 0..60 for g_ClearPreviousViolTime. Zero is allowed here, unlike the
        /// violation-timing values above whose minimum is 1.
        /// </summary>
        private const int CLEAR_PREV_VIOL_TIME_MAX = 60;
        private const int CLEAR_PREV_VIOL_TIME_MIN = 0;
        public const int CLEAR_PREV_VIOL_TIME_DEFAULT = 5;
        
        public const bool VID_REG_CORRECTION_DEFAULT = true;

        /// <summary>
        /// The video lens field of view uses the same 1..90 range as the thermal lens, with a
        /// different default. SetIni_VideoLensHFOV repeats the range as literals.
        /// </summary>
        private const double VIDEO_LENS_HFOV_MAX = 90;
        private const double VIDEO_LENS_HFOV_MIN = 1;
        public const double VIDEO_LENS_HFOV_DEFAULT = 58;

        /// <summary>
        /// These limits are metric lengths passed through MetricToCurrUnits_Length for display.
        /// LoadINI uses FACE_AREA_MAX_DEFAULT as the fallback for g_FaceAreaMin.
        /// </summary>
        private const double FACE_AREA_MAX = 100;
        private const double FACE_AREA_MIN = 0;
        public const double FACE_AREA_MAX_DEFAULT = 10;
        
		/// <summary>
		/// Metric length limits for the auto-screening face width. The form setters convert them to
		/// current units for the control range.
		/// </summary>
		private const double FACE_WIDTH_MAX = 100;
		private const double FACE_WIDTH_MIN = 0;
		public const double FACE_WIDTH_MAX_DEFAULT = 25;
		public const double FACE_WIDTH_MIN_DEFAULT = 5;
		
		/// <summary>
		/// The face-height form setters use these metric limits, converted with
		/// MetricToCurrUnits_Length.
		/// </summary>
		private const double FACE_HEIGHT_MAX = 100;
		private const double FACE_HEIGHT_MIN = 0;
		public const double FACE_HEIGHT_MAX_DEFAULT = 20;
		public const double FACE_HEIGHT_MIN_DEFAULT = 3;
		
        /// <summary>
        /// Integer movement bounds with no unit conversion. LoadINI and SetIni_ASMaxMovement both
        /// use them directly.
        /// </summary>
        private const int MAX_MOVEMENT_MAX = 100;
        private const int MAX_MOVEMENT_MIN = 0;
        public const int MAX_MOVEMENT_DEFAULT = 20;
        
        /// <summary>
        /// Bounds for g_MovementAveraging, used unconverted by LoadINI and
        /// SetIni_ASMovementAveraging.
        /// </summary>
        private const int MOVEMENT_AVERAGING_MAX = 10;
        private const int MOVEMENT_AVERAGING_MIN = 1;
        public const int MOVEMENT_AVERAGING_DEFAULT = 4;
        
        /// <summary>
        /// Each value doubles as the combo-box index and as the integer saved in the INI. LoadINI
        /// accepts 0..10 with fallback 3, which is _2hr and matches DISCARD_READING_AFTER_DEFAULT.
        /// </summary>
        public enum E_DiscardReadingsAfter : int
        {
        	_15min = 0,
			_30min = 1,
			_1hr = 2,
			_2hr = 3,
			_3hr = 4,
			_4hr = 5,
			_5hr = 6,
			_6hr = 7,
			_7hr = 8,
			_8hr = 9,
			never = 10,
        }
        /// <summary>
        /// The enum limits equal the literals 0 and 10 that LoadINI passes when clamping
        /// DiscardReadingsAfter.
        /// </summary>
        private const E_DiscardReadingsAfter DISCARD_READING_AFTER_MAX = E_DiscardReadingsAfter.never;
        private const E_DiscardReadingsAfter DISCARD_READING_AFTER_MIN = E_DiscardReadingsAfter._15min;
        public const E_DiscardReadingsAfter DISCARD_READING_AFTER_DEFAULT = E_DiscardReadingsAfter._2hr;

        /// <summary>
        /// A metric temperature difference, shown through MetricToCurrUnits_TempDelta. Changing it
        /// also redraws the palette when pLicense.g_Thermoscreen is set.
        /// </summary>
        private const double SKIN_OFFSET_DEVIATION_MAX = 10;
        private const double SKIN_OFFSET_DEVIATION_MIN = 0;
        public const double SKIN_OFFSET_DEVIATION_DEFAULT = 3;

        /// <summary>
        /// Repeat limits of 0..60, used directly by LoadINI and SetIni_ASPersonMessageRepeat.
        /// </summary>
        private const int PERSON_MESSAGE_REPEAT_MAX = 60;
        private const int PERSON_MESSAGE_REPEAT_MIN = 0;
        public const int PERSON_MESSAGE_REPEAT_DEFAULT = 8;

        /// <summary>
        /// Limits for g_TestRepeat, used directly by LoadINI and SetIni_ASTestRepeat.
        /// </summary>
        private const int TEST_REPEAT_MAX = 60;
        private const int TEST_REPEAT_MIN = 0;
        public const int TEST_REPEAT_DEFAULT = 6;
#endregion

#region Variables

        /// <summary>
        /// These are the live values the program reads. Temperatures and lengths stay in metric
        /// units here, and only the form controls show converted numbers.
        /// </summary>
        public static double	g_MeasurementStability;
        public static int	g_ConsecutiveImages;
        public static int	g_MeasurementAveraging;
        
        public static double g_ThermalLensHFOV;
        
        public static double g_EyeTempLow;
        public static double g_EyeTempHigh;
        
        public static double g_FaceDetectOffset;
        
        public static int g_PixelsToViol;
        public static int g_TimeBetweenViolations;
        /// <summary>
        /// SetIni_ViolRecordRateIndex filters this by the camera core before storing it. LoadINI
        /// assigns it straight from the file with only a 0..3 check.
        /// </summary>
        public static E_RecRateInd g_ViolRecordRateIndex;
        public static int g_ClearPreviousViolTime;

        /// <summary>
        /// Saved in the TsAdvManual section, while the face width and height limits below go to
        /// TsAdvAuto.
        /// </summary>
        public static double g_FaceAreaMin;

        public static bool g_VideoGraphicsCorrection;

        public static double g_VideoLensHFOV;

        public static double g_FaceWidthMin;
        public static double g_FaceWidthMax;
        public static double g_FaceHeightMin;
        public static double g_FaceHeightMax;

        public static int g_MaxMovement;
        public static int g_MovementAveraging;
		
		/// <summary>
		/// Its integer value is both the saved INI value and the combo-box index.
		/// </summary>
		public static E_DiscardReadingsAfter g_DiscardReadingsAfter;

        /// <summary>
        /// The three fields below are saved in the TsAdvAuto section.
        /// </summary>
        public static double g_SkinOffsetDeviation;
        public static int g_PersonMessageRepeat;
        public static int g_TestRepeat;

        public static int g_WindowTop 									= 0;									// Last access - top window position
		public static int g_WindowLeft 									= 0;									// Last access - left window position
        
        public static vTsAdv g_Form = null;												// Instance of the form
        
        /// <summary>
        /// Only read in this class. Showform and every setter test it before touching g_Form, so
        /// g_Form is used only while this flag is true.
        /// </summary>
        public static bool g_FLoaded = false;  											// Form is loaded
        
        /// <summary>
        /// Mirrored to the form by Set_VideoCenterRegion. SaveINI and LoadINI do not store it, so
        /// it starts false each run.
        /// </summary>
        public static bool g_VideoCenterRegion = false;

#endregion

#region DLLImports

        /// <summary>
        /// Copies the value of Key into RetVal, at most Size-1 characters plus a terminator, and
        /// returns the number of characters copied. A missing key or file yields Default, which
        /// LoadINI always passes as an empty string.
        /// </summary>
        [ DllImport( "kernel32", EntryPoint = "GetPrivateProfileString" ) ]
        private static extern int GetPrivateProfileString
        (
            string Section,     // Section containing the entry
            string Key,         // Entry to retrieve
            string Default,     // Default string
            StringBuilder
            RetVal,				// Destination buffer
            int Size,           // Size of destination buffer
            string FilePath     // Initialization file name
        );

        /// <summary>
        /// Writes or replaces one key and creates the section or file if needed. It reports failure
        /// through its int result rather than by throwing, and SaveINI discards that result.
        /// </summary>
        [ DllImport( "kernel32", EntryPoint = "WritePrivateProfileString" ) ]
        private static extern int WritePrivateProfileString
        (
            string section, 	// Section containing the entry
            string key,     	// Entry to write
            string val,     	// String to write
            string filePath  	// Initialization file
        );

#endregion

#region Events

#region Display

        public static void Showform( Form owner_ )
            // Shows the form
            // Places the form within the client area of the parent
            // Assumes the form was instantiated when created
        {
            // Any failure while creating or showing the form goes to pException.ProcessException
            // instead of reaching the caller.
            try
            {
                // When the form is not marked loaded, an existing undisposed instance is reused.
                // Otherwise a new vTsAdv is created, because a modeless form that has been closed
                // is disposed and cannot be shown again.
                if ( !g_FLoaded )  // Form not loaded
                        // Load the form
                {
                    // The null check and the IsDisposed check both lead to a fresh instance. The
                    // order matters: IsDisposed cannot be read on a null reference.
                    if ( g_Form == null )  // Form is null
                    {
                        // Instantiate the form
                        g_Form = new vTsAdv();
                    }
                    else if ( g_Form.IsDisposed )  // Form is disposed
                    {
                        // Create a new instance of the form
                        g_Form = new vTsAdv();
                    }
                    
                    // Show the form after placing as a child of the owner
                    g_Form.Show( owner_ );
                }
                else  // Form is loaded
                {
                    // Make sure the form is restored, and activated
                    g_Form.WindowState = FormWindowState.Normal;
                    // A minimized form would stay minimized on Activate, so WindowState is reset
                    // to Normal first.
                    g_Form.Activate();
                }
            }
            catch ( Exception exc_ )  // Catch all exceptions
            {
                // Process the exception
                pException.ProcessException( exc_, true );
            }
        }
        
#endregion

#region Video Settings

		/// <summary>
		/// The global is set before the form check, so the value holds even while the form is
		/// closed and is not lost if the checkbox update throws.
		/// </summary>
		public static void Set_VideoCenterRegion( bool newShow_ )
		{
			try
			{
				g_VideoCenterRegion = newShow_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    // Writing the checkbox through the form wrapper keeps the displayed state
                    // equal to g_VideoCenterRegion.
                    g_Form.IchkVideoCenterRegion_Checked = newShow_;
				}
			
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
		}

#endregion
#endregion

#region INI Functions

        /// <summary>
        /// Pushes every stored global back through its own setter, which refreshes all form
        /// controls and the pTsViol record rate from the current values. Each setter catches its
        /// own exceptions, so one failure does not stop the rest. Window position and
        /// g_VideoCenterRegion are not part of this replay.
        /// </summary>
        public static void SetIni_vTsAdv()
        {
            SetIni_MeasurementStability(g_MeasurementStability);
            SetIni_ConsecutiveImages(g_ConsecutiveImages);
            SetIni_MeasurementAveraging(g_MeasurementAveraging);
            
            SetIni_ThermalLensHFOV(g_ThermalLensHFOV);
            
            SetIni_PixelsToViol(g_PixelsToViol);
            SetIni_TimeBetweenViolations(g_TimeBetweenViolations);
            // This call can show a message box and lower the stored index on core _32040_13290. In
            // every case that does not throw, it also passes the resulting index to
            // pTsViol.SetRecordRate.
            SetIni_ViolRecordRateIndex(g_ViolRecordRateIndex);
            SetIni_ClearPreviousViolTime(g_ClearPreviousViolTime);
            
            SetIni_EyeTempLow(g_EyeTempLow);
            SetIni_EyeTempHigh(g_EyeTempHigh);
            SetIni_FaceDetectOffset(g_FaceDetectOffset);
            
            // Only this boolean and the record-rate index go to controls other than numeric
            // up-downs, a checkbox and a combo box respectively.
            SetIni_VideoGraphicsCorrection(g_VideoGraphicsCorrection);
            SetIni_VideoLensHFOV(g_VideoLensHFOV);
            
            SetIni_ManFaceAreaMin( g_FaceAreaMin );
            
            SetIni_ASFaceWidthMin(g_FaceWidthMin);
            SetIni_ASFaceWidthMax(g_FaceWidthMax);
            SetIni_ASFaceHeightMin(g_FaceHeightMin);
            SetIni_ASFaceHeightMax(g_FaceHeightMax);
            
            SetIni_ASMaxMovement(g_MaxMovement);
            SetIni_ASMovementAveraging(g_MovementAveraging);
            // The enum value becomes the combo index, for example _2hr selects index 3.
            SetIni_ASDiscardReadingsAfter(g_DiscardReadingsAfter);
            
            SetIni_ASSkinOffsetDeviation(g_SkinOffsetDeviation);
            SetIni_ASPersonMessageRepeat(g_PersonMessageRepeat);
            SetIni_ASTestRepeat(g_TestRepeat);
        }

        /// <summary>
        /// The value arrives in metric units, is stored as is, and is shown converted with
        /// MetricToCurrUnits_TempDelta.
        /// </summary>
        public static void SetIni_MeasurementStability( double newStability_ )
        {
            try
            {
                g_MeasurementStability = newStability_;
                
                if ( g_FLoaded )  // Form is loaded
                {
                    // The maximum is first widened to decimal.MaxValue so the new minimum can
                    // never land above a maximum left over from earlier units. The real maximum is
                    // then set, and the value last, once the range can hold it. Every numeric
                    // setter below uses the same order.
                    g_Form.InudMeasurementStability_Maximum = decimal.MaxValue;
					g_Form.InudMeasurementStability_Minimum = ( decimal )uUtility.MetricToCurrUnits_TempDelta(0);
					g_Form.InudMeasurementStability_Maximum = ( decimal )uUtility.MetricToCurrUnits_TempDelta(10);
                    // Only the control value is converted, and the degree label is refreshed from
                    // uUtility.g_DegreeString in the same pass, so number and unit stay matched
                    // after a units change.
                    g_Form.InudMeasurementStability_Value = ( decimal )uUtility.MetricToCurrUnits_TempDelta(newStability_);
                    g_Form.IlblDegreeStability_Text = uUtility.g_DegreeString;
                }
            }
            catch ( Exception exc_ )  // Catch all exceptions
            {
                // Process the exception
                pException.ProcessException( exc_, true );
            }
        }

        public static void SetIni_ConsecutiveImages( int newConsecutiveImages_ )
        {
            try
            {
                // The global is updated first and unconditionally, so a closed form or a failing
                // control update still leaves the new value stored.
                g_ConsecutiveImages = newConsecutiveImages_;
                
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudConsecutiveImages_Maximum = decimal.MaxValue;
                    g_Form.InudConsecutiveImages_Minimum = 1;
                    g_Form.InudConsecutiveImages_Maximum = 10;
                    g_Form.InudConsecutiveImages_Value = newConsecutiveImages_;
                }
            }
            catch ( Exception exc_ )  // Catch all exceptions
            {
                // Process the exception
                pException.ProcessException( exc_, true );
            }
        }

        public static void SetIni_MeasurementAveraging( int newAveraging_ )
        {
            try
            {
                // A plain integer: no unit conversion, and the range 1..10 matches the
                // MEASUREMENT_AV3ERAGING constants.
                g_MeasurementAveraging = newAveraging_;
                
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudMeasurementAveraging_Maximum = decimal.MaxValue;
                    g_Form.InudMeasurementAveraging_Minimum = 1;
                    g_Form.InudMeasurementAveraging_Maximum = 10;
                    g_Form.InudMeasurementAveraging_Value = newAveraging_;
                }
            }
            catch ( Exception exc_ )  // Catch all exceptions
            {
                // Process the exception
                pException.ProcessException( exc_, true );
            }
        }
        
        public static void SetIni_ThermalLensHFOV( double newHFOV_ )
        {
			try
			{
				// Degrees of view are not unit-dependent, so the control gets the value cast to
				// decimal with no conversion.
				g_ThermalLensHFOV = newHFOV_;
				
				if ( g_FLoaded )  // Form is loaded
				{
					g_Form.InudThermalLensHFOV_Maximum = decimal.MaxValue;
					g_Form.InudThermalLensHFOV_Minimum = 1;
					g_Form.InudThermalLensHFOV_Maximum = 90;
					g_Form.InudThermalLensHFOV_Value = ( decimal )g_ThermalLensHFOV;
				}
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_EyeTempLow( double newEyeTempLow_ )
        {
			try
			{
                // Eye temperatures are absolute readings and are shown with
                // MetricToCurrUnits_TempNoSub. The differences (stability, offsets) use
                // MetricToCurrUnits_TempDelta instead.
                g_EyeTempLow = newEyeTempLow_;
                
                if ( g_FLoaded )  // Form is loaded
                {
                    // The control range runs from the converted EYE_TEMP_MIN to the converted
                    // EYE_TEMP_HIGH_DEFAULT. A stored value outside that range reaches the control
                    // unchanged.
                    g_Form.InudEyeTempLow_Maximum = decimal.MaxValue;
                    g_Form.InudEyeTempLow_Minimum = ( decimal )uUtility.MetricToCurrUnits_TempNoSub(EYE_TEMP_MIN);
                    g_Form.InudEyeTempLow_Maximum = ( decimal )uUtility.MetricToCurrUnits_TempNoSub(EYE_TEMP_HIGH_DEFAULT);
                    g_Form.InudEyeTempLow_Value = ( decimal ) uUtility.MetricToCurrUnits_TempNoSub(newEyeTempLow_);
                    g_Form.IlblDegreeEyeTempLow_Text = uUtility.g_DegreeString;
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_EyeTempHigh( double newEyeTempHigh_ )
        {
			try
			{
                // Uses the same conversion and control range as SetIni_EyeTempLow. Only the target
                // controls differ.
                g_EyeTempHigh = newEyeTempHigh_;
                
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudEyeTempHigh_Maximum = decimal.MaxValue;
                    g_Form.InudEyeTempHigh_Minimum = ( decimal )uUtility.MetricToCurrUnits_TempNoSub(EYE_TEMP_MIN);
                    g_Form.InudEyeTempHigh_Maximum = ( decimal )uUtility.MetricToCurrUnits_TempNoSub(EYE_TEMP_HIGH_DEFAULT);
                    g_Form.InudEyeTempHigh_Value = ( decimal ) uUtility.MetricToCurrUnits_TempNoSub(newEyeTempHigh_);
                    g_Form.IlblDegreeEyeTempHigh_Text = uUtility.g_DegreeString;
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }

        public static void SetIni_FaceDetectOffset( double newFaceDetectOffset_ )
        {
			try
			{
                // An offset, so it is converted with MetricToCurrUnits_TempDelta, the same as
                // stability and skin offset deviation.
                g_FaceDetectOffset = newFaceDetectOffset_;
                
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudFaceDetectOffset_Maximum = decimal.MaxValue;
                    g_Form.InudFaceDetectOffset_Minimum = ( decimal )uUtility.MetricToCurrUnits_TempDelta(PERSON_DETECT_OFFSET_MIN);
                    g_Form.InudFaceDetectOffset_Maximum = ( decimal )uUtility.MetricToCurrUnits_TempDelta(PERSON_DETECT_OFFSET_MAX);
                    g_Form.InudFaceDetectOffset_Value = ( decimal ) uUtility.MetricToCurrUnits_TempDelta(newFaceDetectOffset_);
                    g_Form.IlblDegreeFaceDetectOffset_Text = uUtility.g_DegreeString;
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_PixelsToViol( int newPixelsToViol_ )
        {
            try
            {
                // A plain pixel count: the range 1..100 and the value are used without conversion.
                g_PixelsToViol = newPixelsToViol_;
                
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudPixelsToViol_Maximum = decimal.MaxValue;
                    g_Form.InudPixelsToViol_Minimum = 1;
                    g_Form.InudPixelsToViol_Maximum = 100;
                    g_Form.InudPixelsToViol_Value = newPixelsToViol_;
                }
            }
            catch ( Exception exc_ )  // Catch all exceptions
            {
                // Process the exception
                pException.ProcessException( exc_, true );
            }
            
        }

        public static void SetIni_TimeBetweenViolations( int newTime_ )
        {
            try
            {
                // The control range 1..10 matches the TIME_BETWEEN_VIOLATIONS constants.
                g_TimeBetweenViolations = newTime_;
                
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudTimeBetweenViolations_Maximum = decimal.MaxValue;
                    g_Form.InudTimeBetweenViolations_Minimum = 1;
                    g_Form.InudTimeBetweenViolations_Maximum = 10;
                    g_Form.InudTimeBetweenViolations_Value = newTime_;
                }
            }
            catch ( Exception exc_ )  // Catch all exceptions
            {
                // Process the exception
                pException.ProcessException( exc_, true );
            }
        }
        
        public static void SetIni_ViolRecordRateIndex( E_RecRateInd newIndex_ )
        {
            try
            {
            	// Which indexes are accepted depends on uCal.g_Core. The three listed cores accept
            	// any index; _32040_13290 refuses fps60; any other core keeps the previous index
            	// and ignores newIndex_.
            	switch ( uCal.g_Core )  // Depending on the core, set the limit
            	{
					default:
						// Record rate is left unchanged for other cores
						break;

						// No limit here
					case uCal.E_Core._32080_13750:
					case uCal.E_Core._32080_13700:
					case uCal.E_Core._32040_13295:
						// Set the possible index
						g_ViolRecordRateIndex = newIndex_;
						break;

						// Recording at 60 fps is not supported
					case uCal.E_Core._32040_13290:
						// Make sure the max frame rate is 30 fps
						if ( newIndex_ == E_RecRateInd.fps60 )  // Index not supported in this core
						{
							// Show information message
							uUtility.ShowInfoMessage( "The violation record rate cannot be set higher than the maximum frame rate of the camera and will be set to its maximum possible rate.", "Set Violation Record Rate" );

							// Make sure the index is not too high
							if ( g_ViolRecordRateIndex == E_RecRateInd.fps60 )  // Invalid max frame rate index
							{
								// Set the possible index
								g_ViolRecordRateIndex = E_RecRateInd.fps30;
							}
						}
						else  // valid index
						{
							// Set the possible index
							g_ViolRecordRateIndex = newIndex_;
						}

						break;
				}

				// Set the record rate on the video pixel display
				pTsViol.SetRecordRate( g_ViolRecordRateIndex );
                
                // The combo shows whatever index survived the core check, which may differ from
                // newIndex_, because the enum value equals the combo position.
                if ( g_FLoaded )  // Form is loaded
                {
                    // Make shure the combo box is in sync
					g_Form.IcboViolRecordRateIndex_SelectedIndex = ( int )g_ViolRecordRateIndex;
                }
            }
            catch ( Exception exc_ )  // Catch all exceptions
            {
                // Process the exception
                pException.ProcessException( exc_, true );
            }
        }
        
        public static void SetIni_ClearPreviousViolTime( int newTime_ )
        {
            try
            {
                // Zero is a valid value here, matching CLEAR_PREV_VIOL_TIME_MIN.
                g_ClearPreviousViolTime = newTime_;
                
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudClearPreviousViolTime_Maximum = decimal.MaxValue;
                    g_Form.InudClearPreviousViolTime_Minimum = 0;
                    g_Form.InudClearPreviousViolTime_Maximum = 60;
                    g_Form.InudClearPreviousViolTime_Value = newTime_;
                }
            }
            catch ( Exception exc_ )  // Catch all exceptions
            {
                // Process the exception
                pException.ProcessException( exc_, true );
            }
        }
        
        public static void SetIni_VideoGraphicsCorrection( bool newEnable_ )
        {
			try
			{
				// Stored first, then mirrored to the checkbox only while the form is loaded.
				g_VideoGraphicsCorrection = newEnable_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.IchkVideoGraphicsCorrection_Checked = newEnable_;
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_VideoLensHFOV( double newHFOV_ )
        {
			try
			{
				// Handled like the thermal lens: no unit conversion, range 1..90.
				g_VideoLensHFOV = newHFOV_;
				
				if ( g_FLoaded )  // Form is loaded
				{
					g_Form.InudVideoLensHFOV_Maximum = decimal.MaxValue;
					g_Form.InudVideoLensHFOV_Minimum = 1;
					g_Form.InudVideoLensHFOV_Maximum = 90;
					g_Form.InudVideoLensHFOV_Value = ( decimal )newHFOV_;
				}
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }

        public static void SetIni_ManFaceAreaMin( double newMin_ )
        {
			try
			{
				// The value and both limits go through MetricToCurrUnits_Length, and the global
				// stays metric.
				g_FaceAreaMin = newMin_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudFaceAreaMin_Maximum = decimal.MaxValue;
                    g_Form.InudFaceAreaMin_Minimum = ( decimal )uUtility.MetricToCurrUnits_Length( FACE_AREA_MIN );
                    g_Form.InudFaceAreaMin_Maximum = ( decimal )uUtility.MetricToCurrUnits_Length( FACE_AREA_MAX );
                    g_Form.InudFaceAreaMin_Value = ( decimal )uUtility.MetricToCurrUnits_Length( newMin_ );

                    // The unit label follows pUserPref.g_Units, showing cm x cm for metric and in
                    // x in otherwise, so it must be refreshed together with the converted numbers.
                    if ( pUserPref.g_Units == pUserPref.E_Units.metric )  // Set metric dim
                    {
                        g_Form.IlblFaceAreaMinDim_Text = " cm" + " x" + " cm";
                    }
                    else  // Set english dim
                    {
                        g_Form.IlblFaceAreaMinDim_Text = " in" + " x" + " in";
                    }
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_ASFaceWidthMin( double newMin_ )
        {
			try
			{
				// A metric length converted for display. The label shows cm or in according to
				// pUserPref.g_Units.
				g_FaceWidthMin = newMin_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudFaceWidthMin_Maximum = decimal.MaxValue;
                    g_Form.InudFaceWidthMin_Minimum = ( decimal )uUtility.MetricToCurrUnits_Length( FACE_WIDTH_MIN );
                    g_Form.InudFaceWidthMin_Maximum = ( decimal )uUtility.MetricToCurrUnits_Length( FACE_WIDTH_MAX );
                    g_Form.InudFaceWidthMin_Value = ( decimal )uUtility.MetricToCurrUnits_Length( newMin_ );

                    if ( pUserPref.g_Units == pUserPref.E_Units.metric )  // Set metric dim
                    {
                        g_Form.IlblFaceWidthMinDim_Text = " cm";
                    }
                    else  // Set english dim
                    {
                        g_Form.IlblFaceWidthMinDim_Text = " in";
                    }
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_ASFaceWidthMax( double newMax_ )
        {
			try
			{
				// Uses the same FACE_WIDTH range as the minimum control, so the form does not
				// force the maximum above the minimum.
				g_FaceWidthMax = newMax_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudFaceWidthMax_Maximum = decimal.MaxValue;
                    g_Form.InudFaceWidthMax_Minimum = ( decimal )uUtility.MetricToCurrUnits_Length( FACE_WIDTH_MIN );
                    g_Form.InudFaceWidthMax_Maximum = ( decimal )uUtility.MetricToCurrUnits_Length( FACE_WIDTH_MAX );
                    g_Form.InudFaceWidthMax_Value = ( decimal )uUtility.MetricToCurrUnits_Length( newMax_ );

                    if ( pUserPref.g_Units == pUserPref.E_Units.metric )  // Set metric dim
                    {
                        g_Form.IlblFaceWidthMaxDim_Text = " cm";
                    }
                    else  // Set english dim
                    {
                        g_Form.IlblFaceWidthMaxDim_Text = " in";
                    }
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_ASFaceHeightMin( double newMin_ )
        {
			try
			{
				// The height controls use the FACE_HEIGHT limits, converted with
				// MetricToCurrUnits_Length.
				g_FaceHeightMin = newMin_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudFaceHeightMin_Maximum = decimal.MaxValue;
                    g_Form.InudFaceHeightMin_Minimum = ( decimal )uUtility.MetricToCurrUnits_Length( FACE_HEIGHT_MIN );
                    g_Form.InudFaceHeightMin_Maximum = ( decimal )uUtility.MetricToCurrUnits_Length( FACE_HEIGHT_MAX );
                    g_Form.InudFaceHeightMin_Value = ( decimal )uUtility.MetricToCurrUnits_Length( newMin_ );

                    if ( pUserPref.g_Units == pUserPref.E_Units.metric )  // Set metric dim
                    {
                        g_Form.IlblFaceWidthMinDim_Text = " cm";
                    }
                    else  // Set english dim
                    {
                        g_Form.IlblFaceWidthMinDim_Text = " in";
                    }
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_ASFaceHeightMax( double newMax_ )
        {
			try
			{
				// The height maximum shares the 0..100 metric range with the height minimum. The
				// label shows cm or in.
				g_FaceHeightMax = newMax_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudFaceHeightMax_Maximum = decimal.MaxValue;
                    g_Form.InudFaceHeightMax_Minimum = ( decimal )uUtility.MetricToCurrUnits_Length( FACE_HEIGHT_MIN );
                    g_Form.InudFaceHeightMax_Maximum = ( decimal )uUtility.MetricToCurrUnits_Length( FACE_HEIGHT_MAX );
                    g_Form.InudFaceHeightMax_Value = ( decimal )uUtility.MetricToCurrUnits_Length( newMax_ );

                    if ( pUserPref.g_Units == pUserPref.E_Units.metric )  // Set metric dim
                    {
                        g_Form.IlblFaceHeightMaxDim_Text = " cm";
                    }
                    else  // Set english dim
                    {
                        g_Form.IlblFaceHeightMaxDim_Text = " in";
                    }
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_ASMaxMovement( int newMaxMovement_ )
        {
			try
			{
				// An integer setting with no unit conversion. Its control range comes straight
				// from the MAX_MOVEMENT constants.
				g_MaxMovement = newMaxMovement_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudMaxMovement_Maximum = decimal.MaxValue;
                    g_Form.InudMaxMovement_Minimum = MAX_MOVEMENT_MIN;
                    g_Form.InudMaxMovement_Maximum = MAX_MOVEMENT_MAX;
                    g_Form.InudMaxMovement_Value = newMaxMovement_;
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_ASMovementAveraging( int newMovementAveraging_ )
        {
			try
			{
				// Range from the MOVEMENT_AVERAGING constants, applied unconverted.
				g_MovementAveraging = newMovementAveraging_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudMovementAveraging_Maximum = decimal.MaxValue;
                    g_Form.InudMovementAveraging_Minimum = MOVEMENT_AVERAGING_MIN;
                    g_Form.InudMovementAveraging_Maximum = MOVEMENT_AVERAGING_MAX;
                    g_Form.InudMovementAveraging_Value = newMovementAveraging_;
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_ASDiscardReadingsAfter( E_DiscardReadingsAfter newIndex_ )
        {
			try
			{
				g_DiscardReadingsAfter = newIndex_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    // Convert.ToInt32 on the enum gives its underlying value, for example never
                    // becomes 10, which is used directly as the combo index.
                    g_Form.IcboDiscardReadingsAfter_SelectedIndex = Convert.ToInt32(newIndex_);
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_ASSkinOffsetDeviation( double newDeviation_ )
        {
			try
			{
				// Unlike the other setters, this one also redraws the palette slider positions and
				// the palette bar when pLicense.g_Thermoscreen is set. That redraw happens whether
				// or not the form is open.
				g_SkinOffsetDeviation = newDeviation_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudSkinOffsetDeviation_Maximum = decimal.MaxValue;
                    g_Form.InudSkinOffsetDeviation_Minimum = ( decimal )uUtility.MetricToCurrUnits_TempDelta(SKIN_OFFSET_DEVIATION_MIN);
                    g_Form.InudSkinOffsetDeviation_Maximum = ( decimal )uUtility.MetricToCurrUnits_TempDelta(SKIN_OFFSET_DEVIATION_MAX);
                    g_Form.InudSkinOffsetDeviation_Value = ( decimal ) uUtility.MetricToCurrUnits_TempDelta(newDeviation_);
                    g_Form.IlblDegreeSkinOffsetDeviation_Text = uUtility.g_DegreeString;
                }

                // Check for thermoscreen
                if ( pLicense.g_Thermoscreen )  // Thermoscreen
                {
                    // Draw the new indicator positions
                    uPalette.DrawCurrentSliderPositions();

                    // Redraw the palette bar
                    uPalette.DrawPaletteBar();
                }

			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_ASPersonMessageRepeat( int newRepeat_ )
        {
			try
			{
				// Zero is allowed, matching PERSON_MESSAGE_REPEAT_MIN.
				g_PersonMessageRepeat = newRepeat_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudPersonMessageRepeat_Maximum = decimal.MaxValue;
                    g_Form.InudPersonMessageRepeat_Minimum = PERSON_MESSAGE_REPEAT_MIN;
                    g_Form.InudPersonMessageRepeat_Maximum = PERSON_MESSAGE_REPEAT_MAX;
                    g_Form.InudPersonMessageRepeat_Value = newRepeat_;
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }
        
        public static void SetIni_ASTestRepeat( int newRepeat_ )
        {
			try
			{
				// Range 0..60 from the TEST_REPEAT constants, unconverted.
				g_TestRepeat = newRepeat_;
				
                if ( g_FLoaded )  // Form is loaded
                {
                    g_Form.InudTestRepeat_Maximum = decimal.MaxValue;
                    g_Form.InudTestRepeat_Minimum = TEST_REPEAT_MIN;
                    g_Form.InudTestRepeat_Maximum = TEST_REPEAT_MAX;
                    g_Form.InudTestRepeat_Value = newRepeat_;
                }
			}
			catch( Exception exc_ )
			{
				pException.ProcessException( exc_, true );
			}
        }

        /// <summary>
        /// Writes every stored global as text under the key names LoadINI reads back, so a renamed
        /// key here needs the same change there. Values are not range-checked on the way out;
        /// LoadINI clamps them on the next read.
        /// </summary>
        public static void SaveINI( string filename_ )
        {
            try
            {
                // Doubles and ints use ToString and are parsed back by uUtility.CheckDouble and
                // CheckInt32Range. Temperature and length values are written in metric units,
                // whatever units the form shows.
                WritePrivateProfileString( "TsAdv", "MeasurementStability", g_MeasurementStability.ToString(), filename_ );
                
                WritePrivateProfileString( "TsAdv", "ConsecutiveImages", g_ConsecutiveImages.ToString(), filename_ );
                WritePrivateProfileString( "TsAdv", "MeasurementAveraging", g_MeasurementAveraging.ToString(), filename_ );
                
                WritePrivateProfileString( "TsAdv", "ThermalLensHFOV", g_ThermalLensHFOV.ToString(), filename_ );

                WritePrivateProfileString( "TsAdv", "EyeTempHigh", g_EyeTempHigh.ToString(), filename_ );
                WritePrivateProfileString( "TsAdv", "EyeTempLow", g_EyeTempLow.ToString(), filename_ );
                WritePrivateProfileString( "TsAdv", "FaceDetectOffset", g_FaceDetectOffset.ToString(), filename_ );

                WritePrivateProfileString( "TsAdv", "PixelsToViol", g_PixelsToViol.ToString(), filename_ );
                WritePrivateProfileString( "TsAdv", "TimeBetweenViolations", g_TimeBetweenViolations.ToString(), filename_ );
                // Casting to int and formatting with d stores the numeric index, for example fps10
                // is written as 2, which LoadINI checks against 0..3.
                WritePrivateProfileString( "TsAdv", "ViolRecordRateIndex", ((int)g_ViolRecordRateIndex).ToString( "d" ), filename_ );
                WritePrivateProfileString( "TsAdv", "ClearPreviousViolTime", g_ClearPreviousViolTime.ToString(), filename_ );

                // A bool's ToString yields True or False, which LoadINI hands to
                // uUtility.CheckBoolean.
                WritePrivateProfileString( "TsAdv", "VideoGraphicsCorrection", g_VideoGraphicsCorrection.ToString(), filename_ );
                WritePrivateProfileString( "TsAdv", "VideoLensHFOV", g_VideoLensHFOV.ToString(), filename_ );

                // The only key in the TsAdvManual section. The auto-screening limits follow in
                // TsAdvAuto.
                WritePrivateProfileString( "TsAdvManual", "FaceAreaMin", g_FaceAreaMin.ToString(), filename_ );

                WritePrivateProfileString( "TsAdvAuto", "FaceWidthMin", g_FaceWidthMin.ToString(), filename_ );
                WritePrivateProfileString( "TsAdvAuto", "FaceWidthMax", g_FaceWidthMax.ToString(), filename_ );
                WritePrivateProfileString( "TsAdvAuto", "FaceHeightMin", g_FaceHeightMin.ToString(), filename_ );
                WritePrivateProfileString( "TsAdvAuto", "FaceHeightMax", g_FaceHeightMax.ToString(), filename_ );

                WritePrivateProfileString( "TsAdvAuto", "MaxMovement", g_MaxMovement.ToString(), filename_ );
                WritePrivateProfileString( "TsAdvAuto", "MovementAveraging", g_MovementAveraging.ToString(), filename_ );
                // Saved as the enum's integer, 0..10, so the INI does not depend on member names.
                WritePrivateProfileString( "TsAdvAuto", "DiscardReadingsAfter", ((int)g_DiscardReadingsAfter).ToString( "d" ), filename_ );

                WritePrivateProfileString( "TsAdvAuto", "SkinOffsetDeviation", g_SkinOffsetDeviation.ToString(), filename_ );
                WritePrivateProfileString( "TsAdvAuto", "PersonMessageRepeat", g_PersonMessageRepeat.ToString(), filename_ );
                WritePrivateProfileString( "TsAdvAuto", "TestRepeat", g_TestRepeat.ToString(), filename_ );

                // The window position goes in the TsAdv section. LoadINI clamps it against the
                // primary screen size.
                WritePrivateProfileString( "TsAdv", "WindowTop", g_WindowTop.ToString(), filename_ );
                WritePrivateProfileString( "TsAdv", "WindowLeft", g_WindowLeft.ToString(), filename_ );
            }
            catch ( Exception exc_ )
            {
                // Process the exception
                pException.ProcessException( exc_, true );
            }
        }

        /// <summary>
        /// Reads every key into the globals and leaves g_Form and pTsViol alone, so a caller has to
        /// run SetIni_vTsAdv afterwards to refresh them. All reads sit in one try, so an exception
        /// on any key leaves that key and all later ones at their previous values.
        /// </summary>
        public static void LoadINI( string filename_ )
        {
            StringBuilder sb_ = null;
            int length_ = 0;

            try
            {
                // The capacity of 50 matches the Size argument of every GetPrivateProfileString
                // call below, so values longer than 49 characters come back cut short.
                sb_ = new StringBuilder( 50 );

                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "MeasurementStability", "", sb_, 50, filename_ ) );
                // The returned character count goes with the shared buffer to
                // uINI.FormatReturnedString. A missing key gives an empty string and count 0, and
                // CheckDouble receives MEASUREMENT_STABILITY_DEFAULT together with the 0..10
                // bounds.
                g_MeasurementStability = uUtility.CheckDouble(uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Violation Measurement Stability", MEASUREMENT_STABILITY_MIN, MEASUREMENT_STABILITY_MAX, MEASUREMENT_STABILITY_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "ConsecutiveImages", "", sb_, 50, filename_ ) );
                g_ConsecutiveImages = uUtility.CheckInt32Range(uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Consecutive Images", CONSECUTIVE_IMAGES_MIN, CONSECUTIVE_IMAGES_MAX, CONSECUTIVE_IMAGES_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "MeasurementAveraging", "", sb_, 50, filename_ ) );
                g_MeasurementAveraging = uUtility.CheckInt32Range(uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Measurement Averaging", MEASUREMENT_AV3ERAGING_MIN, MEASUREMENT_AV3ERAGING_MAX, MEASUREMENT_AV3ERAGING_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "ThermalLensHFOV", "", sb_, 50, filename_ ) );
				g_ThermalLensHFOV = uUtility.CheckDouble(uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Thermal Lens Horizontal Field of View", THERMAL_LENS_HFOV_MIN, THERMAL_LENS_HFOV_MAX, THERMAL_LENS_HFOV_DEFAULT, true, true);
				
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "EyeTempLow", "", sb_, 50, filename_ ) );
                g_EyeTempLow = uUtility.CheckDouble( uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Eye Temperature at Tamb=0C", EYE_TEMP_MIN, EYE_TEMP_MAX, EYE_TEMP_LOW_DEFAULT, true, true );
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "EyeTempHigh", "", sb_, 50, filename_ ) );
                g_EyeTempHigh = uUtility.CheckDouble( uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Eye Temperature at Tamb=37C", EYE_TEMP_MIN, EYE_TEMP_MAX, EYE_TEMP_HIGH_DEFAULT, true, true );
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "FaceDetectOffset", "", sb_, 50, filename_ ) );
                g_FaceDetectOffset = uUtility.CheckDouble(uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Face Detect Temperature Offset", PERSON_DETECT_OFFSET_MIN, PERSON_DETECT_OFFSET_MAX, PERSON_DETECT_OFFSET_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "PixelsToViol", "", sb_, 50, filename_ ) );
                g_PixelsToViol = uUtility.CheckInt32Range(uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Pixels Required for Violation", PIXELS_TO_VIOL_MIN, PIXELS_TO_VIOL_MAX, PIXELS_TO_VIOL_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "TimeBetweenViolations", "", sb_, 50, filename_ ) );
                g_TimeBetweenViolations = uUtility.CheckInt32Range(uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Time Between Violations", TIME_BETWEEN_VIOLATIONS_MIN, TIME_BETWEEN_VIOLATIONS_MAX, TIME_BETWEEN_VIOLATIONS_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "ViolRecordRateIndex", "", sb_, 50, filename_ ) );
				// Bounds 0..3 cover fps60 through fps1, with fallback 0. The result is cast and
				// assigned directly, so the per-core check in SetIni_ViolRecordRateIndex applies
				// only when that setter runs later.
				g_ViolRecordRateIndex = ( E_RecRateInd )uUtility.CheckInt32Range(uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Violation Record Rate Index", 0, 3, 0, true, true);
				
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "ClearPreviousViolTime", "", sb_, 50, filename_ ) );
                g_ClearPreviousViolTime = uUtility.CheckInt32Range(uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Clear Previous Violation Time", CLEAR_PREV_VIOL_TIME_MIN, CLEAR_PREV_VIOL_TIME_MAX, CLEAR_PREV_VIOL_TIME_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "VideoGraphicsCorrection", "", sb_, 50, filename_ ) );
                // The boolean check takes true in the position where the range checks take their
                // default, matching VID_REG_CORRECTION_DEFAULT.
                g_VideoGraphicsCorrection = uUtility.CheckBoolean(uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Enable Video Graphics Correction", true, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "VideoLensHFOV", "", sb_, 50, filename_ ) );
                g_VideoLensHFOV = uUtility.CheckDouble(uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen: Video Lens Horizontal Field of View", VIDEO_LENS_HFOV_MIN, VIDEO_LENS_HFOV_MAX, VIDEO_LENS_HFOV_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdvManual", "FaceAreaMin", "", sb_, 50, filename_ ) );
                // FACE_AREA_MAX_DEFAULT is passed as the fallback for the minimum face area, with
                // bounds 0..100.
                g_FaceAreaMin = uUtility.CheckDouble(uINI.FormatReturnedString( sb_, length_ ), "Manual Screening: Face Area Minimum", FACE_AREA_MIN, FACE_AREA_MAX, FACE_AREA_MAX_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdvAuto", "FaceWidthMin", "", sb_, 50, filename_ ) );
                g_FaceWidthMin = uUtility.CheckDouble(uINI.FormatReturnedString( sb_, length_ ), "Autoscreen: Face Width Minimum", FACE_WIDTH_MIN, FACE_WIDTH_MAX,  FACE_WIDTH_MIN_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdvAuto", "FaceWidthMax", "", sb_, 50, filename_ ) );
                g_FaceWidthMax = uUtility.CheckDouble(uINI.FormatReturnedString( sb_, length_ ), "Autoscreen: Face Width Maximum", FACE_WIDTH_MIN, FACE_WIDTH_MAX, FACE_WIDTH_MAX_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdvAuto", "FaceHeightMin", "", sb_, 50, filename_ ) );
                g_FaceHeightMin = uUtility.CheckDouble(uINI.FormatReturnedString( sb_, length_ ), "Autoscreen: Face Height Minimum", FACE_WIDTH_MIN, FACE_WIDTH_MAX, FACE_HEIGHT_MIN_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdvAuto", "FaceHeightMax", "", sb_, 50, filename_ ) );
                g_FaceHeightMax = uUtility.CheckDouble(uINI.FormatReturnedString( sb_, length_ ), "Autoscreen: Face Height Maximum", FACE_WIDTH_MIN, FACE_WIDTH_MAX, FACE_HEIGHT_MAX_DEFAULT, true, true);

                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdvAuto", "MaxMovement", "", sb_, 50, filename_ ) );
                g_MaxMovement = uUtility.CheckInt32Range(uINI.FormatReturnedString( sb_, length_ ), "Autoscreen: Max Image Movement", MAX_MOVEMENT_MIN, MAX_MOVEMENT_MAX, MAX_MOVEMENT_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdvAuto", "MovementAveraging", "", sb_, 50, filename_ ) );
                g_MovementAveraging = uUtility.CheckInt32Range(uINI.FormatReturnedString( sb_, length_ ), "Autoscreen: Movement Averaging", MOVEMENT_AVERAGING_MIN, MOVEMENT_AVERAGING_MAX, MOVEMENT_AVERAGING_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdvAuto", "DiscardReadingsAfter", "", sb_, 50, filename_ ) );
				// Bounds 0..10 span _15min through never; fallback 3 is _2hr.
				g_DiscardReadingsAfter = ( E_DiscardReadingsAfter )uUtility.CheckInt32Range(uINI.FormatReturnedString( sb_, length_ ), "Autoscreen: Discard Readings After", 0, 10, 3, true, true);
				
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdvAuto", "SkinOffsetDeviation", "", sb_, 50, filename_ ) );
                g_SkinOffsetDeviation = uUtility.CheckDouble(uINI.FormatReturnedString( sb_, length_ ), "Autoscreen: Theoretical Skin Offset Deviation", SKIN_OFFSET_DEVIATION_MIN, SKIN_OFFSET_DEVIATION_MAX, SKIN_OFFSET_DEVIATION_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdvAuto", "PersonMessageRepeat", "", sb_, 50, filename_ ) );
                g_PersonMessageRepeat = uUtility.CheckInt32Range(uINI.FormatReturnedString( sb_, length_ ), "Autoscreen: Person Detection Message Repeat", PERSON_MESSAGE_REPEAT_MIN, PERSON_MESSAGE_REPEAT_MAX, PERSON_MESSAGE_REPEAT_DEFAULT, true, true);
                
                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdvAuto", "TestRepeat", "", sb_, 50, filename_ ) );
                g_TestRepeat = uUtility.CheckInt32Range(uINI.FormatReturnedString( sb_, length_ ), "Autoscreen: Test Repeat", TEST_REPEAT_MIN, TEST_REPEAT_MAX, TEST_REPEAT_DEFAULT, true, true);

                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "WindowTop", "", sb_, 50, filename_ ) );
                // Top is limited to 0 through the primary screen height minus 100, for example
                // 0..980 on a 1080-pixel-high screen. These two position checks pass false where
                // every other key passes true.
                g_WindowTop = uUtility.CheckInt32Range( uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen Screening Settings: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true );

                // Get the data, convert to string, and validate
                length_ = Convert.ToInt32( GetPrivateProfileString( "TsAdv", "WindowLeft", "", sb_, 50, filename_ ) );
                // Left is limited to 0 through the primary screen width minus 100, for example
                // 0..1820 on a 1920-pixel-wide screen. Screen.PrimaryScreen is read at load time,
                // so a resolution change affects only the next load.
                g_WindowLeft = uUtility.CheckInt32Range( uINI.FormatReturnedString( sb_, length_ ), "Thermoscreen Screening Settings: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true );
            }
            catch ( Exception exc_ )  // Catch all exceptions
            {
                // Process the exception
                pException.ProcessException( exc_, true );
            }
        }

#endregion
    }
}
