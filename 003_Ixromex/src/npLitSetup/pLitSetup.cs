/*
 * Holds the lock-in test settings as static fields, reads them from and writes them to the
 * LitSetup section of an INI file, and mirrors each value onto the setup window while it is
 * loaded. LoadINI reads each key with GetPrivateProfileString and assigns the fields directly.
 * While lock-in data is in memory, it refuses changes to the cycle, power-mode and pulse settings.
 * SaveINI writes the fields back, with enums stored as integers. Each SetIni_ method stores one
 * value and updates g_Form only when g_FLoaded is set; changing the cycle frequency or cycle time
 * recomputes the lock-in UI's bins per cycle from the camera frame rate, and changing the pulse
 * settings refreshes the maximum pulse frequency label. Apart from SetIni_vLitSetup, each method
 * hands any exception to npException.pException.ProcessException.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Ixromex.npLitSetup {

//##########################################################
internal static class pLitSetup {

//****   Constants    ******************************
private const E_CycleFreq CYCLE_FREQUENCY_DEFAULT = E_CycleFreq.Hz1;
/// <summary>
/// Bounds for the cycle time in seconds. LoadINI passes them to CheckInt32Range, and
/// SetIni_CycleTime applies them to the form's spin box.
/// </summary>
public const int CYCLE_TIME_MAX = 60;           // sec
public const int CYCLE_TIME_MIN = 2;            // sec
/// <summary>
/// Default passed with the range to CheckInt32Range when LoadINI reads the cycle time.
/// </summary>
private const int CYCLE_TIME_DEFAULT = 2;       // sec

private const bool CONTINUOUS_TEST_DEFAULT = true;

/// <summary>
/// Test duration range in seconds; 10,000,000 s is about 115 days. Only LoadINI applies it, and
/// SetIni_TestDuration passes its value to the form without a range.
/// </summary>
private const int TEST_DURATION_SECONDS_MAX = 10000000;
private const int TEST_DURATION_SECONDS_MIN = 1;            // sec
private const int TEST_DURATION_SECONDS_DEFAULT = 10;       // sec

private const E_PowerMode POWER_MODE_DEFAULT = E_PowerMode.onOff;

/// <summary>
/// Pulse length bounds in milliseconds. LoadINI and the form's spin box both use them, and the
/// length feeds CalcPulseMaxFreq.
/// </summary>
private const int PULSE_LENGTH_MIN = 5;         // ms
private const int PULSE_LENGTH_MAX = 1000;      // ms
private const int PULSE_LENGTH_DEFAULT = 20;    // ms

/// <summary>
/// Pulses per cycle. LoadINI uses the literals 1, 8 and 1, and SetIni_NumPulses uses a literal 1 as
/// its minimum, so editing these constants alone does not move those checks.
/// </summary>
private const int PULSE_NUM_MIN = 1;
private const int PULSE_NUM_MAX = 8;
private const int PULSE_NUM_DEFAULT = 1;

private const E_TestResolution TEST_RESOLUTION_DEFAULT = E_TestResolution.microK;
private const bool AUTO_SAVE_TEST_DEFAULT = true;
/// <summary>
/// Auto-save period in seconds. SetIni_AutoSavePeriod sets a literal 1 as its minimum but uses
/// AUTO_SAVE_PERIOD_MAX as its maximum.
/// </summary>
private const int AUTO_SAVE_PERIOD_MAX = 60;           // sec
private const int AUTO_SAVE_PERIOD_MIN = 1;            // sec
private const int AUTO_SAVE_PERIOD_DEFAULT = 30;       // sec

/// <summary>
/// Image update period in seconds. LoadINI passes the literals 1, 60 and 10 rather than these
/// names, and SetIni_ImageUpdatePeriod pairs a literal 1 with IMAGE_UPDATE_PERIOD_MAX.
/// </summary>
private const int IMAGE_UPDATE_PERIOD_MAX = 60;           // sec
private const int IMAGE_UPDATE_PERIOD_MIN = 1;            // sec
private const int IMAGE_UPDATE_PERIOD_DEFAULT = 10;       // sec

private const bool AUTO_RESTART_TEST_DEFAULT = false;

//****   public Vars     ****************************

//--Setting INI variables  ----------------------
public static E_CycleFreq g_CycleFrequency;
/// <summary>
/// Cycle period in seconds. It only shapes the bin layout when g_CycleFrequency is cycleTime, where
/// SetupForCycleFrequency turns it into images per bin.
/// </summary>
public static int g_CycleTimeSec;
public static bool g_ContinuousTest;
public static int g_TestDuration;
public static E_PowerMode g_PowerMode;
/// <summary>
/// Pulse length in milliseconds and pulse count per cycle; both enter the limits computed in
/// CalcPulseMaxFreq.
/// </summary>
public static int g_PulseLengthMs;
public static int g_NumPulses;
public static E_TestResolution g_TestResolution;
public static bool g_AutoSaveTest;
public static int g_AutoSavePeriod;
public static int g_ImageUpdatePeriod;
public static bool g_AutoRestart;

/// <summary>
/// Window position that SaveINI always writes and LoadINI reads back only when loadWindowPos_ is
/// true; no method here applies it to g_Form.
/// </summary>
public static int g_WindowTop;
public static int g_WindowLeft;

/// <summary>
/// The single setup window instance. Showform replaces it when it is null or disposed, and every
/// setter touches it only while g_FLoaded is true.
/// </summary>
public static nvLitSetup.vLitSetup g_Form;
/// <summary>
/// Guard for every access to g_Form; no method in this class assigns it.
/// </summary>
public static bool g_FLoaded;
#region DLL Functions
//============================================================
//==  Ini File Functions  ====================================
//============================================================
//--INI file load/save functions  -----------
//--Read an INI file string
[DllImport("kernel32")]
private static extern int GetPrivateProfileString(
   string Section, string Key, string Default,
   StringBuilder RetVal, int Size, string FilePath);
//--Write an INI file string
[DllImport("kernel32")]
private static extern int WritePrivateProfileString(
   string section, string key, string val, string filePath);
#endregion
    /// <summary>
    /// Lock-in frequency choices, where cycleTime means a period taken from g_CycleTimeSec. SaveINI
    /// stores the integer value, so reordering or inserting members changes what existing INI files
    /// mean; Hz2 sits after cycleTime and is stored as 11.
    /// </summary>
    public enum E_CycleFreq {
        Hz1,
        Hz1_25,
        Hz1_5,
        Hz1_875,
        Hz2_5,
        Hz3,
        Hz3_75,
        Hz5,
        Hz7_5,
        Hz15,
        cycleTime,
        Hz2,
        lockIn      // not among the values LoadINI accepts (Hz1..Hz2)
    }

    /// <summary>
    /// Stored as 0 or 1 by SaveINI. In LoadINI, pulse mode is what puts pulse length and pulse
    /// count under the data-in-memory guard.
    /// </summary>
    public enum E_PowerMode {
        onOff,
        pulse
    }

    /// <summary>
    /// Selects the unit labels on the lock-in UI form: microK shows mK with a "10 uK" resolution
    /// label, and milliK shows K with "10 mK".
    /// </summary>
    public enum E_TestResolution {
        microK,
        milliK
    }

//########################################################
public static void Showform(Form owner_) {
//========================================================
//==  Method of Load Form  ====================================
//========================================================
try {
    // When the window is not marked loaded, a null or disposed instance is replaced before
    // showing, because a disposed form cannot be shown again. Otherwise the existing window is
    // restored from minimized and brought to the front.
    if (!g_FLoaded) {
        if (g_Form == null) {
            g_Form = new nvLitSetup.vLitSetup();
        }
        if (g_Form.IsDisposed) {
            g_Form = new nvLitSetup.vLitSetup();
        }
        // Passing an owner makes this an owned form, so it stays above the owner and is minimized
        // and closed with it.
        g_Form.Show(owner_);
    }   else {
        g_Form.WindowState = FormWindowState.Normal;
        g_Form.Activate();
    }
} catch (Exception e)   {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SetupForCycleFrequency() {
//======================================================
try {

    //--If test is over immediately, always image every bin  -------
    npLitUi.pLitUi.g_NumImagesInBinPerCycle = 1;

// Bins per cycle are the frame rate divided by the cycle frequency, rounded to even by Math.Round.
// A frame rate of 60 gives 60 at Hz1, 48 at Hz1_25, 32 at Hz1_875 and 4 at Hz15, while a rate of 9
// at Hz2 gives 4.5, which rounds to 4.
switch (g_CycleFrequency) {
case E_CycleFreq.Hz1:
    // At 1 Hz a cycle spans exactly one second of frames, so the frame rate is used as is.
    npLitUi.pLitUi.g_NumBinsInCycle = nuCal.uCal.g_FrameRate;
    break;
case E_CycleFreq.Hz1_25:
    npLitUi.pLitUi.g_NumBinsInCycle = Convert.ToInt32(
        Math.Round(nuCal.uCal.g_FrameRate / 1.25, 0));
    break;
case E_CycleFreq.Hz1_5:
    npLitUi.pLitUi.g_NumBinsInCycle = Convert.ToInt32(
        Math.Round(nuCal.uCal.g_FrameRate / 1.5, 0));
    break;
case E_CycleFreq.Hz1_875:
    npLitUi.pLitUi.g_NumBinsInCycle = Convert.ToInt32(
        Math.Round(nuCal.uCal.g_FrameRate / 1.875, 0));
    break;
case E_CycleFreq.Hz2_5:
    npLitUi.pLitUi.g_NumBinsInCycle = Convert.ToInt32(
        Math.Round(nuCal.uCal.g_FrameRate / 2.5, 0));
    break;
case E_CycleFreq.Hz3:
    npLitUi.pLitUi.g_NumBinsInCycle = Convert.ToInt32(
        Math.Round(nuCal.uCal.g_FrameRate / 3.0, 0));
    break;
case E_CycleFreq.Hz3_75:
    npLitUi.pLitUi.g_NumBinsInCycle = Convert.ToInt32(
        Math.Round(nuCal.uCal.g_FrameRate / 3.75, 0));
    break;
case E_CycleFreq.Hz5:
    npLitUi.pLitUi.g_NumBinsInCycle = Convert.ToInt32(
        Math.Round(nuCal.uCal.g_FrameRate / 5.0, 0));
    break;
case E_CycleFreq.Hz7_5:
    npLitUi.pLitUi.g_NumBinsInCycle = Convert.ToInt32(
        Math.Round(nuCal.uCal.g_FrameRate / 7.5, 0));
    break;
case E_CycleFreq.Hz15:
    npLitUi.pLitUi.g_NumBinsInCycle = Convert.ToInt32(
        Math.Round(nuCal.uCal.g_FrameRate / 15.0, 0));
    break;
// Cycle-time mode keeps one second of frames as the bin count and covers the longer period by
// imaging each bin several times. Images per bin equals cycle time × frame rate / bins, which
// reduces to the cycle time: 2 s at 30 fps gives 60 / 30 = 2.
case E_CycleFreq.cycleTime:
    npLitUi.pLitUi.g_NumBinsInCycle = nuCal.uCal.g_FrameRate;
    if (nuCal.uCal.g_FrameRate > 0)  {
        npLitUi.pLitUi.g_NumImagesInBinPerCycle = Convert.ToInt32((double)(g_CycleTimeSec * nuCal.uCal.g_FrameRate)/(double)npLitUi.pLitUi.g_NumBinsInCycle);
    }   else {
        npLitUi.pLitUi.g_NumImagesInBinPerCycle = 0;
    }
    break;
case E_CycleFreq.Hz2:
    npLitUi.pLitUi.g_NumBinsInCycle = Convert.ToInt32(
        Math.Round(nuCal.uCal.g_FrameRate / 2.0, 0));
        break;

}   // End Select

// The counts are stored either way, but the lock-in UI only redraws for the new bin layout when
// its window is loaded.
if (npLitUi.pLitUi.g_FLoaded)   {
    npLitUi.pLitUi.g_Form.DisplayForCycleFrequency();
}

} catch (Exception e)   {
    npException.pException.ProcessException(e, true);
}
}
//########################################################
public static void SetIni_vLitSetup() {
//********************************************************
//==  Method to Load Values From INI defaults  ==========
//********************************************************

    SetIni_CycleFrequency(g_CycleFrequency);
    // Frequency is applied before cycle time, so when the time setter recomputes bins it does so
    // under the frequency already stored. The pulse length and count setters each refresh the
    // maximum-frequency label.
    SetIni_CycleTime(g_CycleTimeSec);
    SetIni_ContinuousTest(g_ContinuousTest);
    SetIni_TestDuration(g_TestDuration);
    SetIni_PowerMode(g_PowerMode);
    SetIni_PulseLength(g_PulseLengthMs);
    SetIni_NumPulses(g_NumPulses);
    SetIni_TestResolution(g_TestResolution);
    SetIni_AutoSaveTest(g_AutoSaveTest);
    SetIni_AutoSavePeriod(g_AutoSavePeriod);
    SetIni_ImageUpdatePeriod(g_ImageUpdatePeriod);
    SetIni_AutoRestart(g_AutoRestart);
}

//########################################################
public static void SetIni_CycleFrequency(E_CycleFreq
        newFreq_) {
//********************************************************
//==  Method To SetTemp_CycleFrequency and Return  =======
//********************************************************
E_CycleFreq previousState = E_CycleFreq.Hz1;
try {
        // Each camera core, and for the Pico and Atto cores the licensed frame rate, limits which
        // frequencies are allowed. A rejected choice shows a message and falls back to Hz1_25
        // where Hz1 itself is refused, or to Hz1 elsewhere. Cores and frame rates not listed here
        // accept any value.
        switch (nuCal.uCal.g_Core) {
            case nuCal.uCal.E_Core.L3320:
                // On L3320 the whole-number rates Hz1, Hz2, Hz3, Hz5 and Hz15 are refused, so a
                // request for Hz5 becomes Hz1_25.
                if (newFreq_ ==E_CycleFreq.Hz15 || newFreq_ == E_CycleFreq.Hz5 || newFreq_ == E_CycleFreq.Hz3 || newFreq_ == E_CycleFreq.Hz2 || newFreq_ ==E_CycleFreq.Hz1)    {
                    nuUtility.uUtility.ShowInfoMessage("The cycle frequency cannot be set to this value because the frame capture rate of the camera does not support testing at this frequency.", "Set Lock-in Cycle Frequency");
                            newFreq_ = E_CycleFreq.Hz1_25;
                } 
            break;
            case nuCal.uCal.E_Core.Atom640:
                if (newFreq_ == E_CycleFreq.Hz2) {
                    nuUtility.uUtility.ShowInfoMessage("The cycle frequency cannot be set to this value because the frame capture rate of the camera does not support testing at this frequency.", "Set Lock-in Cycle Frequency");
                            newFreq_ = E_CycleFreq.Hz1;
                }
            break;
            case nuCal.uCal.E_Core.Atom640_75:
                    // Only Hz1, Hz2 and cycleTime pass on this core; anything else becomes Hz1.
                    if (newFreq_ != E_CycleFreq.Hz2 && newFreq_ !=E_CycleFreq.Hz1 && newFreq_ != E_CycleFreq.cycleTime)   
                    {
                        nuUtility.uUtility.ShowInfoMessage("The cycle frequency cannot be set to this value because the frame capture rate of the camera does not support testing at this frequency.", "Set Lock-in Cycle Frequency");
                        newFreq_ = E_CycleFreq.Hz1;
                } 
            break;            
            case nuCal.uCal.E_Core.Atom640_75_Sim:
                    // The simulated core follows the same rule as Atom640_75.
                    if (newFreq_ != E_CycleFreq.Hz2 && newFreq_ !=E_CycleFreq.Hz1 && newFreq_ != E_CycleFreq.cycleTime)   
                    {
                        nuUtility.uUtility.ShowInfoMessage("The cycle frequency cannot be set to this value because the frame capture rate of the camera does not support testing at this frequency.", "Set Lock-in Cycle Frequency");
                        newFreq_ = E_CycleFreq.Hz1;
                } 
            break;
            case nuCal.uCal.E_Core.Pico640:
            case nuCal.uCal.E_Core.Atto320:
            case nuCal.uCal.E_Core.Atto640:
            case nuCal.uCal.E_Core.Atto1280:
                    // These four cores share one rule set, keyed by the licensed frame rate rather
                    // than by the core.
                    switch (npLicense.pLicense.g_FrameRate)    {
                    case npCamSetup.pCamSetup.E_FrameRate.Hz60:
                        if (newFreq_ == E_CycleFreq.Hz2) {
                            nuUtility.uUtility.ShowInfoMessage("The cycle frequency cannot be set to this value because the frame capture rate of the camera does not support testing at this frequency.", "Set Lock-in Cycle Frequency");
                            newFreq_ = E_CycleFreq.Hz1;
                        }
                        break;
                    case npCamSetup.pCamSetup.E_FrameRate.Hz30_:
                        // At the Hz30_ frame rate the same five whole-number rates are refused as
                        // on L3320, again falling back to Hz1_25.
                        if (newFreq_ == E_CycleFreq.Hz15 || newFreq_ == E_CycleFreq.Hz5 || newFreq_ == E_CycleFreq.Hz3 || newFreq_ == E_CycleFreq.Hz2 || newFreq_ == E_CycleFreq.Hz1)    {
                            nuUtility.uUtility.ShowInfoMessage("The cycle frequency cannot be set to this value because the frame capture rate of the camera does not support testing at this frequency.", "Set Lock-in Cycle Frequency");
                            newFreq_ = E_CycleFreq.Hz1_25;
                        }
                        break;
                    case npCamSetup.pCamSetup.E_FrameRate.Hz9_:
                        // At the Hz9_ and Hz857_ frame rates the allowed set shrinks to Hz1, Hz2
                        // and cycleTime, as on Atom640_75.
                        if (newFreq_ != E_CycleFreq.Hz2 && newFreq_ !=E_CycleFreq.Hz1 && newFreq_ != E_CycleFreq.cycleTime)   {
                            nuUtility.uUtility.ShowInfoMessage("The cycle frequency cannot be set to this value because the frame capture rate of the camera does not support testing at this frequency.", "Set Lock-in Cycle Frequency");
                            newFreq_ = E_CycleFreq.Hz1;
                        }
                        break;
                    case npCamSetup.pCamSetup.E_FrameRate.Hz857_:
                        if (newFreq_ != E_CycleFreq.Hz2 && newFreq_ !=E_CycleFreq.Hz1 && newFreq_ != E_CycleFreq.cycleTime)   {
                            nuUtility.uUtility.ShowInfoMessage("The cycle frequency cannot be set to this value because the frame capture rate of the camera does not support testing at this frequency.", "Set Lock-in Cycle Frequency");
                            newFreq_ = E_CycleFreq.Hz1;
                        }
                        break;                      
                    }   // End Select
        break;
        }   // End Select
        // The old value is taken after validation, so bins are not recomputed when the corrected
        // value equals what was already stored, for example a request for Hz5 on L3320 while
        // already at Hz1_25.
        previousState = g_CycleFrequency;
        g_CycleFrequency = newFreq_;
        // The form receives the corrected value, so a rejected choice is visibly replaced on
        // screen.
        if (g_FLoaded) {
            g_Form.ICycleFrequency = g_CycleFrequency;
        }
        if (g_CycleFrequency != previousState) {
            SetupForCycleFrequency();
        }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SetIni_CycleTime(int newtime_) {
//============================================
int previoustime;
try {
    // The field is set before the form is touched. If a form property throws, the new time is kept
    // but SetupForCycleFrequency is skipped.
    previoustime = g_CycleTimeSec;
    g_CycleTimeSec = newtime_;
    if (g_FLoaded)  {
        // The maximum is widened first so the minimum can be assigned without clashing with an
        // older, smaller maximum. It is then narrowed to the real limit before the value is set
        // against the final range.
        g_Form.InudCycleTime_Maximum = decimal.MaxValue;
        g_Form.InudCycleTime_Minimum = CYCLE_TIME_MIN;
        g_Form.InudCycleTime_Maximum = CYCLE_TIME_MAX;
        g_Form.InudCycleTime_Value = g_CycleTimeSec;
    }
    // Bins are recomputed only on a real change; under any frequency other than cycleTime, the
    // time does not affect the result.
    if (g_CycleTimeSec != previoustime) {
        SetupForCycleFrequency();
    }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SetIni_ContinuousTest(bool
        newEnabled_) {
//============================================
try {
    // Only the field and the checkbox change; continuous mode triggers no recalculation here.
    g_ContinuousTest = newEnabled_;
    if (g_FLoaded)  {
        g_Form.IchkContinuousTest_Checked = newEnabled_;
    }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SetIni_TestDuration(int
        newTestDurSec_) {
//============================================
try {
    // The form's SetTestDuration decides how the seconds are shown; no range is applied on this
    // path.
    g_TestDuration = newTestDurSec_;
    if (g_FLoaded)  {
        g_Form.SetTestDuration(g_TestDuration);
    }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SetIni_PowerMode(E_PowerMode newMode_) {
//============================================
try {
    g_PowerMode = newMode_;
    if (g_FLoaded)  {
        g_Form.IPowerMode = g_PowerMode;
    }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SetIni_PulseLength(int newLength_) {
//============================================
try {
    g_PulseLengthMs = newLength_;
    if (g_FLoaded)  {
        // Uses the same widen-then-narrow order as the cycle time box, ending at 5 to 1000 ms.
        g_Form.InudPulseLength_Maximum = decimal.MaxValue;
        g_Form.InudPulseLength_Minimum = PULSE_LENGTH_MIN;
        g_Form.InudPulseLength_Maximum = PULSE_LENGTH_MAX;
        g_Form.InudPulseLength_Value = g_PulseLengthMs;
        // A new pulse length changes the software limit in CalcPulseMaxFreq, so the label is
        // refreshed.
        CalcAndDisplayPulseMaxFreq();
    }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SetIni_NumPulses(int
        newNumPulses_) {
//============================================
try {
    g_NumPulses = newNumPulses_;
    if (g_FLoaded)  {
        g_Form.InudNumPulses_Maximum = decimal.MaxValue;
        g_Form.InudNumPulses_Minimum = 1;
        g_Form.InudNumPulses_Maximum = PULSE_NUM_MAX;
        g_Form.InudNumPulses_Value = g_NumPulses;
        // Pulse count enters both the software and the hardware limit, so the label is refreshed
        // here too.
        CalcAndDisplayPulseMaxFreq();
    }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//########################################################
public static void CalcAndDisplayPulseMaxFreq() {
//********************************************************

double maxFreq;
try {
    // Nothing is computed unless the setup window is loaded, because the result is only shown
    // there.
    if (g_FLoaded) {
        maxFreq = CalcPulseMaxFreq();
        // Three decimals in the current culture, so 12.5 shows as "Max Freq = 12.500 Hz".
        g_Form.IlblMaxFreq_Text = "Max Freq = " + String.Format("{0:0.000}", maxFreq) + " Hz";
    }
} catch (Exception e)   {
    npException.pException.ProcessException(e, true);
}
}

//########################################################
public static double CalcPulseMaxFreq() {
//********************************************************
double cyclelengthSec;
double hwMaxFreq;
double swMaxFreq;
// Starts at 0 and stays 0 when neither instruments nor Lit relays are enabled; in that case the
// comparison below returns 0.
double hardwareLimitFreqHz = 0;
try {
    
    // Four pulse lengths per pulse give the shortest period. For example, 20 ms and 1 pulse give
    // 0.08 s, or 12.5 Hz, and 5 ms with 8 pulses give 0.16 s, or 6.25 Hz.
    cyclelengthSec = 4 * g_PulseLengthMs / 1000.0 * g_NumPulses; // Basic minimum of period
    swMaxFreq = 1.0 / cyclelengthSec;                       // SW only limit SwMaxFreq = 1/(4 * PulseLength * NumPulses)

    // Each Image required at least 2msec exposure immediately after the pulse end or immediately after begining of sample.
    // The total time for the pulse includes the off time after each pulse.
    // But we might not have enough time to acquire 8 images due to frame rate limitation and background.
    // Therefore, the minimum total period = (Pulse Width * 2 * Pulse Number), faster than 4*Pulse.
    // There is another limitation on period (speedup= smaller limit): 
    //         hwMaxFreq =1 /  (2 * stretch + 2.4)* 8.0/Number of Images   (in msec = and no pulse width.)

    // hardware (USB driver limit only)
    if (npInstUi.pInstUi.g_EnableInst) {
        // The smu_2400_graph series on the tsp protocol adds no hardware limit, so the software
        // limit is used as the hardware limit too.
        if (npInstUi.pInstUi.g_Series == npInstUi.pInstUi.E_Series.smu_2400_graph && npInstUi.pInstUi.g_Protocol == npInstUi.pInstUi.E_Protocol.tsp) {
            hardwareLimitFreqHz = swMaxFreq;
        } else {
            // 1000 × 30 / 1000 is 30 Hz, so the clamp leaves it unchanged. The limit is then 30 /
            // (2 × pulses): 15 Hz for 1 pulse and 1.875 Hz for 8.
            hwMaxFreq = 1000 * (30.0 / 1000);
            if (30.0 < hwMaxFreq) {
                hwMaxFreq = 30.0;
            }
         hardwareLimitFreqHz = (hwMaxFreq / (g_NumPulses * 2.0));   //It is in Hz unit.
        }
     } else if (npRelay.pRelay.g_EnableAllRelays_Lit) {
        // Relay control uses the same 30 Hz base, so 4 pulses allow 3.75 Hz.
        hwMaxFreq = 30.0 ;
        hardwareLimitFreqHz = (hwMaxFreq / (g_NumPulses * 2.0));   //It is in Hz unit.
     }

    
    // The smaller limit wins. With 20 ms, 1 pulse and an instrument, the 12.5 Hz software limit is
    // below the 15 Hz hardware limit and is returned.
    if (hardwareLimitFreqHz < swMaxFreq) {
        return hardwareLimitFreqHz;
    }   else {
        return swMaxFreq;
    }

} catch (Exception e)   {
    npException.pException.ProcessException(e, true);
    return 0; // 0 = failed
}
}
//######################################################
public static void SetIni_TestResolution(E_TestResolution
        newResolution_) {
//============================================
try {
    g_TestResolution = newResolution_;
    if (g_FLoaded)  {
        g_Form.ITestResolution = g_TestResolution;
    }
    // The unit labels live on the lock-in UI form, which is updated whether or not this setup
    // window is open.
    if (npLitUi.pLitUi.g_FLoaded)   {
            switch (g_TestResolution)   {
            case E_TestResolution.microK:
                npLitUi.pLitUi.g_Form.IlblCursorTempDeg_Text = "mK";
                npLitUi.pLitUi.g_Form.IlblTempMaxDeg_Text = "mK";
                npLitUi.pLitUi.g_Form.IlblTempMinDeg_Text = "mK";
                npLitUi.pLitUi.g_Form.IlblTempMeanDeg_Text = "mK";
                npLitUi.pLitUi.g_Form.IlblResolution_Text = "10 uK";
                break;
            case E_TestResolution.milliK:
                npLitUi.pLitUi.g_Form.IlblCursorTempDeg_Text = "K";
                npLitUi.pLitUi.g_Form.IlblTempMaxDeg_Text = "K";
                npLitUi.pLitUi.g_Form.IlblTempMinDeg_Text = "K";
                npLitUi.pLitUi.g_Form.IlblTempMeanDeg_Text = "K";
                npLitUi.pLitUi.g_Form.IlblResolution_Text = "10 mK";
                break;
            }
    }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SetIni_AutoSaveTest(bool newSave_) {
//============================================
try {
    g_AutoSaveTest = newSave_;
    if (g_FLoaded)  {
        g_Form.IchkAutoSaveTest_Checked = g_AutoSaveTest;
    }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SetIni_AutoSavePeriod(int newSave_) {
//============================================
try {
    g_AutoSavePeriod = newSave_;
    if (g_FLoaded)  {
        g_Form.InudAutoSavePeriod_Maximum = decimal.MaxValue;
        g_Form.InudAutoSavePeriod_Minimum = 1;
        g_Form.InudAutoSavePeriod_Maximum = AUTO_SAVE_PERIOD_MAX;
        g_Form.InudAutoSavePeriod_Value = g_AutoSavePeriod;
    }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SetIni_ImageUpdatePeriod(int newPeriod_) {
//============================================
try {
    g_ImageUpdatePeriod = newPeriod_;
    if (g_FLoaded)  {
        g_Form.InudImageUpdatePeriod_Maximum = decimal.MaxValue;
        g_Form.InudImageUpdatePeriod_Minimum = 1;
        g_Form.InudImageUpdatePeriod_Maximum = IMAGE_UPDATE_PERIOD_MAX;
        g_Form.InudImageUpdatePeriod_Value = g_ImageUpdatePeriod;
    }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SetIni_AutoRestart(bool newRestart_) {
//============================================
try {
    g_AutoRestart = newRestart_;
    if (g_FLoaded)  {
        g_Form.IchkAutoRestart_Checked = g_AutoRestart;
    }
} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void SaveINI(string filename_) {
//======================================================
try {
    // Every key goes to the LitSetup section. Enums are written as integers via the d format, and
    // booleans as True or False, which LoadINI reads back through CheckBoolean.
    WritePrivateProfileString(
        "LitSetup", "CycleFrequency", 
        ((int)g_CycleFrequency).ToString("d"),
        filename_);
    WritePrivateProfileString(
        "LitSetup", "CycleTimeSec", 
        g_CycleTimeSec.ToString(),
        filename_);
    WritePrivateProfileString(
        "LitSetup", "ContinuousTest", 
        g_ContinuousTest.ToString(),
        filename_);

    WritePrivateProfileString(
        "LitSetup", "TestDuration", 
        g_TestDuration.ToString(),
        filename_);

    WritePrivateProfileString(
        "LitSetup", "PowerMode", 
        ((int)g_PowerMode).ToString("d"),
        filename_);
    WritePrivateProfileString(
        "LitSetup", "PulseLength", 
        g_PulseLengthMs.ToString(),
        filename_);
    WritePrivateProfileString(
        "LitSetup", "NumPulses", 
        g_NumPulses.ToString(),
        filename_);
    WritePrivateProfileString(
        "LitSetup", "TestResolution", 
        ((int)g_TestResolution).ToString("d"),
        filename_);
    WritePrivateProfileString(
        "LitSetup", "AutoSaveTest", 
        g_AutoSaveTest.ToString(),
        filename_);
    WritePrivateProfileString(
        "LitSetup", "AutoSavePeriod", 
        g_AutoSavePeriod.ToString(),
        filename_);
    WritePrivateProfileString(
        "LitSetup", "ImageUpdatePeriod", 
        g_ImageUpdatePeriod.ToString(),
        filename_);
    WritePrivateProfileString(
        "LitSetup", "AutoRestart", 
        g_AutoRestart.ToString(),
        filename_);
    // Window position is always written, although LoadINI reads it only when asked to.
    WritePrivateProfileString(
        "LitSetup", "WindowTop", 
        g_WindowTop.ToString(),
        filename_);
    WritePrivateProfileString(
        "LitSetup", "WindowLeft", 
        g_WindowLeft.ToString(),
        filename_);
} catch (Exception e)   {
    npException.pException.ProcessException(e, true);
}
}

//######################################################
public static void LoadINI(string filename_,
                       bool loadWindowPos_) {
//======================================================
StringBuilder section = null;
// Holds the character count that GetPrivateProfileString copied. An absent key yields the empty
// default and a count of 0; the count travels with the buffer to FormatReturnedString.
int result = 0;
E_CycleFreq tempCycleFreq = E_CycleFreq.Hz1;
int tempCycleTime = 0;
E_PowerMode tempMode = E_PowerMode.onOff;
int tempPulseLength = 0;
int tempNumPulses = 0;
try {
    // One 50-character buffer is reused for every key, so each read overwrites the previous one.
    section = new StringBuilder(50);
    string currentSection = "LitSetup";
// Cycle Frequency
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "CycleFrequency", "",
                    section, 50, filename_));
        // Only integers from Hz1 to Hz2 are in range, with Hz1 as the default.
        tempCycleFreq = (E_CycleFreq)nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Cycle Frequency",
                             Convert.ToInt32(E_CycleFreq.Hz1),
                             Convert.ToInt32(E_CycleFreq.Hz2),
                             Convert.ToInt32(E_CycleFreq.Hz1),
                             true, true);
        // While lock-in data is in memory, a different stored frequency is refused with a message
        // and the current one is kept; an equal value passes without a message.
        if (npLitUi.pLitUi.g_AnyDataInMemory && g_CycleFrequency != tempCycleFreq)    {
            nuUtility.uUtility.ShowInfoMessage("There is Lock-in Thermography test data in memory and Cycle Frequency cannot be changed.",
                  "Lock-in Test Setting Conflict");
        } else {
            // Fields are assigned directly rather than through the SetIni_ setters. LoadINI
            // therefore updates neither the setup window nor the bin layout, whereas
            // SetIni_vLitSetup pushes the stored values through the setters.
            g_CycleFrequency = tempCycleFreq;
        }
// Cycle Time
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "CycleTimeSec", "",
                    section, 50, filename_));
        tempCycleTime = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Cycle Time",
                             CYCLE_TIME_MIN, CYCLE_TIME_MAX, CYCLE_TIME_DEFAULT, 
                             true, true);
         // Cycle time is protected only when the frequency settled just above is cycleTime, which
         // is why frequency has to be read first.
         if (npLitUi.pLitUi.g_AnyDataInMemory && g_CycleTimeSec != tempCycleTime && g_CycleFrequency == E_CycleFreq.cycleTime)    {
            nuUtility.uUtility.ShowInfoMessage("There is Lock-in Thermography test data in memory and Cycle Time cannot be changed.",
                  "Lock-in Test Setting Conflict");
        } else {
            g_CycleTimeSec = tempCycleTime;
        }
// Continuous test.
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "ContinuousTest", "",
                    section, 50, filename_));
        // Continuous test and test duration have no data-in-memory guard and are assigned straight
        // away.
        g_ContinuousTest = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Continous Test",
                             CONTINUOUS_TEST_DEFAULT,
                             true, true);
// Test Duration
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "TestDuration", "",
                    section, 50, filename_));
        g_TestDuration = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Test Duration",
                             TEST_DURATION_SECONDS_MIN, TEST_DURATION_SECONDS_MAX, 
                             TEST_DURATION_SECONDS_DEFAULT, true, true);
// Power Mode
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "PowerMode", "",
                    section, 50, filename_));
        tempMode = (E_PowerMode)nuUtility.uUtility.CheckInt32Range(
                       nuINI.uINI.FormatReturnedString(section, result),
                         "Lock-in Setup: Power Mode",
                         Convert.ToInt32(E_PowerMode.onOff),
                         Convert.ToInt32(E_PowerMode.pulse),
                         Convert.ToInt32(E_PowerMode.onOff),
                         true, true);
        // Power mode is guarded like the frequency; it is decided before the pulse settings
        // because their guards depend on it.
        if (npLitUi.pLitUi.g_AnyDataInMemory && g_PowerMode != tempMode)    {
            nuUtility.uUtility.ShowInfoMessage("There is Lock-in Thermography test data in memory and Power Mode cannot be changed.",
                  "Lock-in Test Setting Conflict");
        } else {
            g_PowerMode = tempMode;
        }
// Pulse Length
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "PulseLength", "",
                    section, 50, filename_));
        tempPulseLength = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Pulse Length",
                             PULSE_LENGTH_MIN, PULSE_LENGTH_MAX, 
                             PULSE_LENGTH_DEFAULT, true, true);
      // Pulse length and count are protected only in pulse mode, so with data in memory a change
      // is still accepted while the mode is onOff.
      if (npLitUi.pLitUi.g_AnyDataInMemory && g_PulseLengthMs != tempPulseLength && g_PowerMode == E_PowerMode.pulse)    {
            nuUtility.uUtility.ShowInfoMessage("There is Lock-in Thermography test data in memory and Pulse Length cannot be changed.",
                  "Lock-in Test Setting Conflict");
        } else {
            g_PulseLengthMs = tempPulseLength;
}
// Num Pulses
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "NumPulses", "",
                    section, 50, filename_));
        // The literal bounds 1 to 8, with default 1, match PULSE_NUM_MIN, PULSE_NUM_MAX and
        // PULSE_NUM_DEFAULT.
        tempNumPulses = nuUtility.uUtility.CheckInt32Range(nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Number of Pulses",
                             1, 8, 
                             1, true, true);
      if (npLitUi.pLitUi.g_AnyDataInMemory && g_NumPulses != tempNumPulses && g_PowerMode == E_PowerMode.pulse)    {
            nuUtility.uUtility.ShowInfoMessage("There is Lock-in Thermography test data in memory and Number of Pulses cannot be changed.",
                  "Lock-in Test Setting Conflict");
        } else {
            g_NumPulses = tempNumPulses;
        }
// Test Resolution
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "TestResolution", "",
                    section, 50, filename_));
        // Resolution, auto-save, image update and auto-restart settings have no data-in-memory
        // guard.
        g_TestResolution = (E_TestResolution)nuUtility.uUtility.CheckInt32Range(
                       nuINI.uINI.FormatReturnedString(section, result),
                         "Lock-in Setup: Test Resolution",
                         Convert.ToInt32(E_TestResolution.microK),
                         Convert.ToInt32(E_TestResolution.milliK),
                         Convert.ToInt32(E_TestResolution.microK),
                         true, true);
// Auto Save Test
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "AutoSaveTest", "",
                    section, 50, filename_));
        g_AutoSaveTest = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Save Test Automatically",
                             AUTO_SAVE_TEST_DEFAULT,
                             true, true);
// Auto Save Period
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "AutoSavePeriod", "",
                    section, 50, filename_));
        g_AutoSavePeriod = nuUtility.uUtility.CheckInt32Range(
                              nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Save Test Period",
                             AUTO_SAVE_PERIOD_MIN, AUTO_SAVE_PERIOD_MAX, 
                             AUTO_SAVE_PERIOD_DEFAULT, true, true);
// Image Update Period
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "ImageUpdatePeriod", "",
                    section, 50, filename_));
        g_ImageUpdatePeriod = nuUtility.uUtility.CheckInt32Range(
                              nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Image Update Minimum Period",
                             1, 60, 10, true, true);
// Auto Restart Test
        result = Convert.ToInt32(GetPrivateProfileString(
                    currentSection, "AutoRestart", "",
                    section, 50, filename_));
        g_AutoRestart = nuUtility.uUtility.CheckBoolean(nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Prevent Messages and Restart Test Automatically",
                             AUTO_RESTART_TEST_DEFAULT,
                             true, true);
   // Position is read only on request; otherwise the current g_WindowTop and g_WindowLeft are
   // kept.
   if (loadWindowPos_) {
// Window Top
        result = Convert.ToInt32(GetPrivateProfileString(
                    "LitSetup", "WindowTop", "",
                    section, 50, filename_));
        // The allowed top runs from 0 to the primary screen height minus 100, with default 0; on a
        // 1080-pixel screen that is 0 to 980.
        g_WindowTop = nuUtility.uUtility.CheckInt32Range(
                              nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Top",
                             0, Screen.PrimaryScreen.Bounds.Height - 100, 0,
                             false, true);
// Window Left
        result = Convert.ToInt32(GetPrivateProfileString(
                    "LitSetup", "WindowLeft", "",
                    section, 50, filename_));
        // Left is bounded by the primary screen width minus 100 the same way; on a 1920-pixel
        // screen that is 0 to 1820.
        g_WindowLeft = nuUtility.uUtility.CheckInt32Range(
                              nuINI.uINI.FormatReturnedString(section, result),
                             "Lock-in Setup: Left",
                             0, Screen.PrimaryScreen.Bounds.Width - 100, 0,
                             false, true);
   }  // End (if loadWindowPos_)


} catch (Exception e) {
    npException.pException.ProcessException(e, true);
}
}

}   // End of Class
}   // End of Namespace
