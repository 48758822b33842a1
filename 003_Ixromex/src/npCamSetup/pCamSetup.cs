/*
 * Drives a USB3 thermal camera through the FTDI D3XX library. It finds and opens the device by its
 * description and checks four bulk pipes. Every register, EEPROM and sensor helper then goes
 * through sendCameraCommand, which writes an 8-byte command frame on the message out-pipe and
 * checks the 4-byte reply. Capture runs as a thread-pool loop that alternately reads meta data
 * plus a 16-bit image into two byte buffers, copies them into MIL buffers, averages frames at the
 * slow rates and hands finished images to the UI thread. Meta data feeds temperature histories
 * whose averages and least-squares slopes drive the stability readouts. Static flags coordinate
 * the capture loop, command calls and abort recovery, and the INI loaders fill the per-lens tables
 * that SetCalParams writes to the camera.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using FTD3XX_NET;
using Matrox.MatroxImagingLibrary;
using NationalInstruments.Analysis.Math;
using Ixromex.nuCal;
using Ixromex.nuCom;
using Ixromex.nuGraphics;
using Ixromex.nuImage;
using Ixromex.nuINI;
using Ixromex.nuMil;
using Ixromex.nuUtility;
using Ixromex.npCalibration;
using Ixromex.npCamOperation;
using Ixromex.npException;
using Ixromex.npProgress;
using Ixromex.npRegSettings;
using Ixromex.npUserPref;
using Ixromex.nvCamSetup;
using FT_STATUS = FTD3XX_NET.FTDI.FT_STATUS;
using FT_DEVICE_INFO = FTD3XX_NET.FTDI.FT_DEVICE_INFO;
using FT_PIPE_TYPE = FTD3XX_NET.FTDI.FT_PIPE_TYPE;
using FT_60XCONFIGURATION = FTD3XX_NET.FTDI.FT_60XCONFIGURATION;


namespace Ixromex.npCamSetup
{
    /// <summary>
    /// All state is static and shared by the UI thread, the capture task and the per-frame
    /// processing tasks. The four history queues are guarded by their own lock objects. The
    /// coordinating booleans (p_ReadPipeInProgress, p_AbortRecoveryInProgress,
    /// p_CaptureLoopRunning, p_StopCaptureLoop) are plain fields, read and written without a lock.
    /// </summary>
    static class pCamSetup
    {
        #region Enums

        /// <summary>
        /// Values are sent unchanged as the data word of the get-temperature command, e.g. vtemp as
        /// 5. They also select the branch in CalcTemperature: vtemp uses the core-specific detector
        /// formula, and every other value uses the thermistor resistance curve.
        /// LoadINIFixed_CamSetup accepts 1..5 for the lens thermistor setting.
        /// </summary>
        public enum E_AdcIndex
        {
            therm1_j3 = 1,
            therm2_j5 = 2,
            therm3_j4 = 3,
            therm4_j6 = 4,
            /// <summary>
            /// Choosing vtemp as p_LensThermistor makes parseMetaData leave the four auxiliary
            /// thermistor readings at their previous values.
            /// </summary>
            vtemp     = 5
        };

        /// <summary>
        /// Camera operations return one of these codes instead of throwing. noErr_ is 0, and
        /// callers compare against it after each step and pass the first other code straight back
        /// up. The abortRec* values report abort-recovery outcomes from sendCameraCommand, readData
        /// and ReadMetaData.
        /// </summary>
        public enum E_Error
        {
            noErr_ = 0,
            /// <summary>
            /// Values from readPipeErr_ through writeGpio are returned by the pipe and device
            /// helpers when their library call returns a non-OK status or their own check fails;
            /// dataPipeInfoErr covers every pipe count, type and id check.
            /// </summary>
            readPipeErr_,
            writePipeErr_,
            abortPipeErr_,
            clearStreamPipeErr_,
            closeDeviceErr_,
            createDevInfoListErr_,
            cycleDevicePortErr_,
            dataPipeInfoErr,
            enableGpio,
            flushPipeErr_,
            getChipConfigErr_,
            getDevInfoListErr_,
            getNumOfDevConnectedErr_,
            openByDescErr_,
            resetDevPortErr_,
            setPipeTimeoutErr_,
            setStreamPipeErr_,
            setSuspendTimeoutErr,
            writeGpio,

            /// <summary>
            /// noDevices, devNotOpen and devNotUsb come from ConnectToDevice's own tests after the
            /// library calls themselves succeeded.
            /// </summary>
            noDevices,
            devNotOpen,
            devNotUsb,
            
            /// <summary>
            /// Reply checks in sendCameraCommand: retNumBytes_ for fewer than four reply bytes,
            /// retStartTransCmd_ for a wrong start byte, retMsgSize_ for a wrong size byte.
            /// </summary>
            retNumBytes_,
            retStartTransCmd_,
            retMsgSize_,
            
            /// <summary>
            /// unhandled_ is what catch blocks return. outOfRange_ comes from register getters
            /// whose value lies outside the core's limits. serNumLength_, enumRange_ and frameRate_
            /// come from the serial-number length check, the EEPROM frame-rate check and the 9 Hz
            /// integration-time check.
            /// </summary>
            unhandled_,
            outOfRange_,
            abortRecInProgress_,
            abortRecSuccess_,
            abortRecUnsupported_,
            serNumLength_,
            enumRange_,
            frameRate_
        };

        /// <summary>
        /// Stored as one byte in EEPROM at OPERATION_MODE_FRAME_RATE_REGISTER_START. GetFrameRate
        /// accepts 0..4 and casts straight to this enum. Hz9_ and Hz857_ make procImage_Task
        /// average 6 and 7 frames respectively, and Hz9_ also enforces PICO640_9HZ_TINT_MIN in
        /// SetCalParams.
        /// </summary>
        public enum E_FrameRate
        {
            offline_ = 0,
            Hz857_   = 1,
            Hz9_     = 2,
            Hz30_    = 3,
            Hz60     = 4
        };

        /// <summary>
        /// SetRegGain writes the value as its three-bit binary form into bits 6..4 of GAIN_IMG,
        /// e.g. gain_5 = 101 sets bits 6 and 4 and clears bit 5. SetGain sends the numeric value
        /// directly for Pico640, and displayMetaData casts the meta-data gain word back to this
        /// enum.
        /// </summary>
        public enum E_Gain
        {
            gain_0 = 0,
            gain_1,
            gain_2,
            gain_3,
            gain_4,
            gain_5
        };

        /// <summary>
        /// SetAdcShiftPhase sends 1 for positive and 0 for negative as the command's data word, and
        /// moves g_AdcPhaseShiftInc up or down by one.
        /// </summary>
        public enum E_PhaseShift
        {
            positive = 0,
            negative
        };

        /// <summary>
        /// GetCamSerNum writes these into g_CamSerNumStatus. readErr_ means the length word could
        /// not be read, wrongLength_ means the length lies outside 2..15, notValid_ means a
        /// character read failed, and valid_ means the number was decoded. notRead_ holds until the
        /// first attempt.
        /// </summary>
        public enum E_SerNumStatus
        {
            notRead_ = 0, 
            readErr_,
            wrongLength_,
            notValid_,
            valid_
        };

        /// <summary>
        /// SetSrcMux sends the value unchanged as data34_ of the set-source-mux command.
        /// </summary>
        public enum E_Src_Mux
        {
            video = 0,
            hRamp,
            vRamp,
            prng
        };

        /// <summary>
        /// startAcquisition sends stop as data word 0 and start as 1.
        /// </summary>
        private enum e_Acquisition
        {
            stop = 0,
            start
        };

        /// <summary>
        /// resetSensor sends reset as 0 and normal as 1. InitSensor sends reset and then normal for
        /// Atto320, which pulses the sensor through reset.
        /// </summary>
        private enum e_ResetSensor
        {
            reset = 0,
            normal
        };

        #endregion Enums

        #region Constants

        /// <summary>
        /// EEPROM address of the word holding the serial number length; the characters follow at
        /// the next addresses. A 5-character number therefore uses address 83 for the length and
        /// addresses 84..88 for the characters.
        /// </summary>
        private const Int32 SERIAL_NUMBER_REGISTER_START = 83;
        
        /// <summary>
        /// EEPROM address of the E_FrameRate byte; GetFrameRate reads it and SetFrameRate writes
        /// it.
        /// </summary>
        private const Int32 OPERATION_MODE_FRAME_RATE_REGISTER_START = 179;
        
        /// <summary>
        /// Number of frames procImage_Task adds into the float buffer before it divides and passes
        /// one averaged image on. At 9 Hz one image in six reaches processing.
        /// </summary>
        private const Int32 FRAME_RATE_9HZ_IMAGES_TO_AVERAGE   = 6;
        private const Int32 FRAME_RATE_857HZ_IMAGES_TO_AVERAGE = 7;
       
        private const E_AdcIndex LENS_THERMISTOR_DEFAULT = E_AdcIndex.therm1_j3;

        // R_25_C (Ohms)
        private const Double DC95F_R25C = 2000;
       
        // R_t/R_25 range.
        private const Double DC95F_RT_R25_MIN = 0.36036;
        /// <summary>
        /// CalcTemperature applies the curve only when the ratio count/(65535 − count) lies in this
        /// band, and returns −200 otherwise. A count of 10000 gives 10000/55535 ≈ 0.180, below the
        /// minimum, so it yields −200.
        /// </summary>
        private const Double DC95F_RT_R25_MAX = 3.274;
        
        // Steinhart-Hart coefficients for MGA103 thermistors:
        private const Double DC95F_COEFF_A = 0.0033540154;
        /// <summary>
        /// Used as 1/(A + B·ln r + C·ln²r + D·ln³r) − 273.15 in CalcTemperature. At r = 1 only A
        /// remains, and 1/0.0033540154 − 273.15 ≈ 25.0 °C.
        /// </summary>
        private const Double DC95F_COEFF_B = 0.00025627725;
        private const Double DC95F_COEFF_C = 0.000002082921;
        private const Double DC95F_COEFF_D = 0.000000073003206;

        // Device Description value [bytes] range [bytes] and default.
        private const Int32    DEVICE_DESCIPTION_LENGTH_MIN = 0;
        /// <summary>
        /// LoadINI passes these limits to uUtility.CheckString for the DeviceDescription key. The
        /// 50-character read buffer cuts a value to 49 characters before this limit is applied.
        /// </summary>
        private const Int32    DEVICE_DESCIPTION_LENGTH_MAX = 100;
        /// <summary>
        /// searchForDeviceDescription compares this text exactly with the description the library
        /// reports for each device, so case and spacing must match. LoadINI also substitutes it
        /// whenever the checked INI value is empty.
        /// </summary>
        public const  String DEVICE_DESCIPTION_DEFAULT      = "FTDI SuperSpeed-FIFO Bridge";

        // Pipe timeout [ms] range and default.
        private const UInt32 PIPE_TIMEOUT_MS_MIN = 100;
        /// <summary>
        /// Bounds passed to CheckUInt32Range when PipeTimeoutMs is read from the INI.
        /// SetIni_PipeTimeoutMs writes the same 100 and 5000 as literals into the form's numeric
        /// control.
        /// </summary>
        private const UInt32 PIPE_TIMEOUT_MS_MAX = 5000;
        /// <summary>
        /// Fallback when the INI value is missing or out of range. ConnectToDevice applies
        /// g_PipeTimeoutMs to all four pipes, so this is how long a stalled read or write waits
        /// before FT_TIMEOUT.
        /// </summary>
        public const  UInt32 PIPE_TIMEOUT_MS_DEFAULT = 1000;

        public const Boolean AUTO_ABORT_RECOVERY_DEFAULT = true;

        // Start Capture: Detector temperatures to average prior capture range and default.
        private const Int32 DET_TEMPS_PRIOR_CAPTURE_MIN = 1;
        /// <summary>
        /// Bounds for g_DetTempsPriorCapture, the number of frames processNewTemps counts after a
        /// capture start before it sets p_PreDisplayComplete and lets images through.
        /// </summary>
        private const Int32 DET_TEMPS_PRIOR_CAPTURE_MAX = 60;
        public const  Int32 DET_TEMPS_PRIOR_CAPTURE_DEFAULT = 20;

        // Align image range and default.
        private const Byte ALIGN_IMAGE_MIN     = 1;
        /// <summary>
        /// Range for p_AlignImage, which InitSensor sends to Pico640 as the align-image offset.
        /// </summary>
        private const Byte ALIGN_IMAGE_MAX     = 16;
        public const  Byte ALIGN_IMAGE_DEFAULT = 12;

        // VTEMP offset [degrees Celsius].
        private const Double VTEMP_OFFSET_C_MIN     = -10;
        private const Double VTEMP_OFFSET_C_MAX     = 10;
        /// <summary>
        /// Bounds and default for g_VtempOffsetC, which CalcTemperature adds to every Pico640 VTEMP
        /// temperature.
        /// </summary>
        private const Double VTEMP_OFFSET_C_DEFAULT = 0;

        // Meta data size [bytes].
        private const Int32 PICO640S_META_SIZE_BYTES = 2048;
        /// <summary>
        /// Bytes of meta data at the front of every frame read from the buffer in-pipe;
        /// procImage_Task copies them into 1024 UInt16 words. Every switch that picks a meta size
        /// leaves it at 0 for Atto640 and Atto1280.
        /// </summary>
        private const Int32 ATTO320_META_SIZE_BYTES  = 2048;

        // Commands when "g_Core = G_Core.Pico640".
        private const Byte  PICO640_GET_FPGA_VERSION_CMD    =  1;
        /// <summary>
        /// Each command value goes into byte 2 of the frame built by sendCameraCommand. Every
        /// wrapper method picks between these Pico640 values and the ATTO320 set by uCal.g_Core,
        /// and leaves the byte 0 where its core has no command.
        /// </summary>
        private const Byte  PICO640_GET_MICRO_VERSION_CMD   =  2;
        private const Byte  PICO640_SET_TEST_WORD_CMD       =  3;
        private const Byte  PICO640_GET_TEST_WORD_CMD       =  4;
        private const Byte  PICO640_GET_TEMPERATURE_CMD     =  5;
        private const Byte  PICO640_SET_SENSOR_CMD          =  6;
        private const Byte  PICO640_GET_SENSOR_CMD          =  7;
        private const Byte  PICO640_WRITE_EEPROM_CMD        =  8;
        private const Byte  PICO640_READ_EEPROM_CMD         =  9;
        private const Byte  PICO640_START_ACQUISITION_CMD   = 10;
        private const Byte  PICO640_SET_SRC_MUX_CMD         = 11;
        private const Byte  PICO640_RESET_SENSOR_CMD        = 13;
        private const Byte  PICO640_SHIFT_ADC_CLOCK_CMD     = 14;
        private const Byte  PICO640_SET_FPGA_CMD            = 16;
        private const Byte  PICO640_GET_FPGA_CMD            = 17;
        private const Byte  PICO640_SET_BIAS_DAC_CMD        = 18;
        private const Byte  PICO640_SET_GAIN_CMD            = 19;
        private const Byte  PICO640_SET_TINT_CMD            = 20;
        private const Byte  PICO640_RESET_FRAME_COUNT_CMD   = 21;
        private const Byte  PICO640_ALIGN_IMAGE_CMD         = 22;
        private const Byte  PICO640_GET_BIAS_DAC_CMD        = 23;

        /// <summary>
        /// DAC numbers sent as the first data word of the bias DAC command; SetCalParams uses them
        /// to write the GFID and GSK counts on Pico640.
        /// </summary>
        public const Byte PICO640_DAC_NUMBER_GFID = 4;
        public const Byte PICO640_DAC_NUMBER_GSK  = 8;

        // Pico640 (VOX) andAttp320 (MCT):
        private const Byte PICO640_START_TRANSMIT = 0x02;

        public const Double PICO640_60_FPS_MASTER_CLOCK_FREQ_MHZ = 40;

        public const E_Gain   PICO640_GAIN_DEFAULT = E_Gain.gain_5;

        /// <summary>
        /// Integration time is counted in steps of 0.05 µs on Pico640 (GetTintMicroSec). The 400 µs
        /// maximum therefore becomes 8000 counts, and the default 627 counts is 31.35 µs.
        /// </summary>
        public const UInt16 PICO640_TINT_MIN         = 1;
        public const Double PICO640_TINT_MICRO_S_MAX = 400;
        public const UInt16 PICO640_TINT_DEFAULT     = 627;

        /// <summary>
        /// SetCalParams refuses Pico640 integration times below 697 counts (34.85 µs) when
        /// g_FrameRate is Hz9_, returning frameRate_ before the integration time is written.
        /// </summary>
        private const Int32 PICO640_9HZ_TINT_MIN = 697;

        /// <summary>
        /// Volts = counts × slope + offset in displayMetaData, and the slope equals 1/13107. The
        /// LoadINIFixed_CamSetup count limits 13107, 38010 and 36699 therefore show as 1.0, 2.9 and
        /// 2.8 V, the voltage constants here.
        /// </summary>
        public const Double PICO640_GFID_V_MIN      = 1.0;
        public const Double PICO640_GFID_V_MAX      = 2.9;
        public const Double PICO640_GFID_V_DEFAULT  = 2.8;
        public const Double PICO640_GFID_SLOPE      = 7.629510948348211e-05;
        public const Double PICO640_GFID_OFFSET     = 0;

        /// <summary>
        /// The same conversion applies to Pico640 GSK: 22281 counts ≈ 1.70 V, 47185 ≈ 3.60 V and
        /// 26214 = 2.0 V. These are the count limits and default in LoadINIFixed_CamSetup.
        /// </summary>
        public const Double PICO640_GSK_V_MIN       = 1.7;
        public const Double PICO640_GSK_V_MAX       = 3.6;
        public const Double PICO640_GSK_V_DEFAULT   = 2.0;
        public const Double PICO640_GSK_SLOPE       = 7.629510948348211e-05;
        public const Double PICO640_GSK_OFFSET      = 0;

        // Bytes[i] of returned meta data.
        // All Pico640 (PL and EG) and Atto320 (MCT).
        private const UInt16 FPGA_VER = 0;

        // Pico640 only.
        private const UInt16 MICRO_VER          = 1;
        private const UInt16 TST_WORD           = 2;
        private const UInt16 CMD_RDY            = 3;
        private const UInt16 HOST_CMD           = 4;
        private const UInt16 DATA_FROM_HOST_LO  = 5;
        private const UInt16 DATA_FROM_HOST_HI  = 6;
        private const UInt16 DATA_TO_HOST       = 7;
        private const UInt16 CMD_COMPLETE       = 8;
        private const UInt16 STRT_ACQUISITION   = 9;
        private const UInt16 SOURCE_MUX         = 10;
        private const UInt16 CLOCK_SHIFT        = 11;
        private const UInt16 LED_CTRL           = 12;
        /// <summary>
        /// ResetSensor passes NRST_SENSOR, NRST_PLL and PLL_LOCKED as addresses to setFpga and
        /// getFpga. parseMetaData reads the meta data by literal word indexes and does not use
        /// these names.
        /// </summary>
        private const UInt16 NRST_SENSOR        = 13;
        private const UInt16 NRST_PLL           = 14;
        private const UInt16 PLL_LOCKED         = 15;
        private const UInt16 ADC_SMPL_PHS       = 16;
        private const UInt16 SYNC_DELAY         = 17;
        private const UInt16 TEMP1_MDATA        = 18;
        private const UInt16 TEMP2_MDATA        = 19;
        private const UInt16 TEMP3_MDATA        = 20;
        private const UInt16 TEMP4_MDATA        = 21;
        private const UInt16 TEMP5_MDATA        = 22;
        private const UInt16 MDATA_FLAG         = 23;
        private const UInt16 MDATA_RESET        = 24;
        private const UInt16 DETECT_TYPE        = 26;
        private const UInt16 DETECT_SN_LO       = 27;
        private const UInt16 DETECT_SN_HI       = 28;
        private const UInt16 GFID               = 29;
        private const UInt16 GSK                = 30;
        private const UInt16 GAIN               = 31;
        private const UInt16 INTEG_TIME         = 32;
        private const UInt16 DET_BD_REV         = 33;
        private const UInt16 PROC_BD_REV        = 34;
        private const UInt16 FC_RESET           = 35;

        // Atto320 and Atto640 only.
        private const UInt16 DET_SN = 3;

        // FPGA register addresses.
        private const UInt16 REG_CFG    = 92;
        /// <summary>
        /// Sensor register addresses written through setSensor. ResetSensor writes INTERFRAME,
        /// INTERLINE, VTEMP, the YMIN/YMAX/XMIN/XMAX pairs, the three DAC registers and REG_CFG.
        /// </summary>
        private const UInt16 TINT_LO    = 80;
        private const UInt16 TINT_HI    = 79;
        private const UInt16 INTERFRAME = 86;
        private const UInt16 INTERLINE  = 98;
        private const UInt16 EXTPOL     = 91;
        private const UInt16 YMINA      = 67;
        private const UInt16 YMINB      = 68;
        private const UInt16 YMAXA      = 69;
        private const UInt16 YMAXB      = 70;
        private const UInt16 XMINA      = 71;
        private const UInt16 XMINB      = 72;
        private const UInt16 XMAXA      = 73;
        private const UInt16 XMAXB      = 74;
        private const UInt16 VTEMP      = 100;

        // REGO320 and PCO640 are the same.
        private const UInt16 GAIN_IMG = 64;
        /// <summary>
        /// SetRegGain and GetRegGain read and rewrite GAIN_IMG; ResetSensor sets these three DAC
        /// registers to zero.
        /// </summary>
        private const UInt16 DACGFID  = 75;
        private const UInt16 DACGSK_A = 76;
        private const UInt16 DACGSK_B = 77;

        // FPGA register addresses and values.
        private const Byte CINT_GAIN_REG = 64;
        /// <summary>
        /// SetRegTint and GetRegTint split the integration time over TINT_A_REG (high byte) and
        /// TINT_B_REG (low byte). SetRegGsk and GetRegGsk do the same with GSK_A_REG and GSK_B_REG,
        /// while GFID_REG takes a single byte.
        /// </summary>
        private const Byte TINT_A_REG    = 79;
        private const Byte TINT_B_REG    = 80;
        private const Byte GFID_REG      = 75;
        private const Byte GSK_A_REG     = 76;
        private const Byte GSK_B_REG     = 77;

        // Commands for the Atto320 sensor (MCT)
        private const Byte ATTO320_GET_FPGA_VERSION_CMD       = 1;
        /// <summary>
        /// Atto320 command bytes share the values of their Pico640 counterparts. Operations with no
        /// Atto320 constant leave the command byte 0 for that core.
        /// </summary>
        private const Byte ATTO320_SET_TEST_WORD_CMD          = 3;
        private const Byte ATTO320_GET_TEST_WORD_CMD          = 4;
        private const Byte ATTO320_GET_TEMPERATURE_CMD        = 5;
        private const Byte ATTO320_SET_SENSOR_CMD             = 6;
        private const Byte ATTO320_GET_SENSOR_CMD             = 7;
        private const Byte ATTO320_WRITE_EEPROM_CMD           = 8;
        private const Byte ATTO320_READ_EEPROM_CMD            = 9;
        private const Byte ATTO320_START_ACQUISITION_CMD      = 10;
        private const Byte ATTO320_SET_SRC_MUX_CMD            = 11;
        private const Byte ATTO320_RESET_SENSOR_CMD           = 13;
        /// <summary>
        /// Atto320 start byte; sendCameraCommand puts it in byte 0 of every frame and requires the
        /// same value in byte 0 of the reply.
        /// </summary>
        private const Byte ATTO320_START_TRANSMIT             = 0x02;

        /// <summary>
        /// Atto320 values parallel the Pico640 group above, with counts of 0.2 µs for integration
        /// time and linear count-to-volt conversions for GFID and GSK.
        /// </summary>
        public const Double ATTO320_60_FPS_MASTER_CLOCK_FREQ_MHZ    = 10;

        public const E_Gain ATTO320_GAIN_DEFAULT = E_Gain.gain_5;

        /// <summary>
        /// At 0.2 µs per Atto320 count, the 400 µs maximum is 2000 counts and the default 307
        /// counts is 61.4 µs.
        /// </summary>
        public const UInt16 ATTO320_TINT_MIN         = 1;
        public const Double ATTO320_TINT_MICRO_S_MAX = 400;
        public const UInt16 ATTO320_TINT_DEFAULT     = 307;

        /// <summary>
        /// Atto320 GFID volts = 0.0111 × counts + 0.7503. The count limits 67 and 220, enforced by
        /// GetRegGfid and LoadINIFixed_CamSetup, give about 1.49 and 3.19 V, and the default 175
        /// gives about 2.69 V.
        /// </summary>
        public const Double ATTO320_GFID_V_MIN      = 1.5;
        public const Double ATTO320_GFID_V_MAX      = 3.2;
        public const Double ATTO320_GFID_V_DEFAULT  = 2.7;
        public const Double ATTO320_GFID_SLOPE      = 0.0111;
        public const Double ATTO320_GFID_OFFSET     = 0.7503;

        /// <summary>
        /// Atto320 GSK volts = 0.0014 × counts + 1.6364. The limits 116 and 974 counts give about
        /// 1.80 and 3.00 V, and the default 374 gives 2.16 V.
        /// </summary>
        public const Double ATTO320_GSK_V_MIN       = 1.8;
        public const Double ATTO320_GSK_V_MAX       = 3.0;
        public const Double ATTO320_GSK_V_DEFAULT   = 2.16;
        public const Double ATTO320_GSK_SLOPE       = 0.0014;
        public const Double ATTO320_GSK_OFFSET      = 1.6364;

        // FPGA register addresses and values.
        private const Byte START_SEQ_REG = 0x5c; // 92       @ pRegister = 0x7c5b; 
        /// <summary>
        /// For Atto320, InitSensor writes START_SEQ_VAL to START_SEQ_REG after the reset pulse,
        /// waits 100 ms, and then writes ADC_CAL_RUN_FREE_RUN_VAL to ADC_CAL_REG.
        /// </summary>
        private const Byte START_SEQ_VAL = 0x05; // reimage  @ pRegister = 0x7f40;
        private const Byte ADC_CAL_REG = 0x41;   // 65       @ pRegister = 0x7f41;    
        private const Byte ADC_CAL_RUN_FREE_RUN_VAL = 0xA0; // @ pRegister = 0x7f41, Mode = "Free Run".

        // MIL graphic list inquiry type and region result type.
        private const Int64 M_GRAPHIC_TYPE_INQUIRE  = 1518;
        /// <summary>
        /// processNewTemps asks MgraInquireList for each region's graphic type with the first
        /// value. It tracks the first region whose type equals the second.
        /// </summary>
        private const Int64 M_LABEL_RND_RESULT_TYPE = 1512;

        #endregion Constants

        /// <summary>
        /// searchForDeviceDescription looks for this text among the attached devices' descriptions.
        /// LoadINI sets it, SetIni_DeviceDescription changes it and SaveINI writes it back.
        /// </summary>
        public static String     g_DeviceDescription      = "";
        /// <summary>
        /// Applied to both message pipes and both buffer pipes at connect. A ReadPipe or WritePipe
        /// that stalls returns FT_TIMEOUT after this many milliseconds.
        /// </summary>
        public static UInt32     g_PipeTimeoutMs          = 0;
        /// <summary>
        /// When true, an FT_TIMEOUT on a pipe read or write starts AbortRecovery. Otherwise it is
        /// only reported, or for frame reads it stops capture.
        /// </summary>
        public static Boolean    g_AutoAbortRecovery      = false;
        /// <summary>
        /// Frames processNewTemps counts after a capture start before it sets p_PreDisplayComplete
        /// and runs its first detector processing.
        /// </summary>
        public static Int32      g_DetTempsPriorCapture   = 0;

        // Calibration parameters per lens and range.
        private static E_Gain[,] p_Gain = new E_Gain[10, 5];
        /// <summary>
        /// Indexed [lens, range] with room for 10 lenses and 5 ranges. LoadINIFixed_CamSetup fills
        /// them from the fixed INI section, and SetCalParams writes the entry at uCal.g_Lens,
        /// uCal.g_Range to the camera. Lens or range counts larger than these sizes throw
        /// IndexOutOfRangeException inside the loader, which then returns false.
        /// </summary>
        private static UInt16[,] p_Tint = new UInt16[10, 5];
        private static UInt16[,] p_Gfid = new UInt16[10, 5];
        private static UInt16[,] p_Gsk  = new UInt16[10, 5];
        /// <summary>
        /// Reference VTEMP voltage and the FPA temperature that belongs to it, used by the Pico640
        /// detector formula in CalcTemperature. LoadINIFixed_CamSetup defaults them to 2.166 and
        /// 21.94.
        /// </summary>
        private static Double    p_VtempStr = 0;
        private static Double    p_FpaTempStr = 0;
        /// <summary>
        /// ADC channel treated as the lens thermistor. Set to vtemp, it stops parseMetaData from
        /// overwriting the four auxiliary temperature readings.
        /// </summary>
        private static E_AdcIndex p_LensThermistor = E_AdcIndex.therm1_j3;

        // For Pico640Sv2 (VOx) only.
        private static Byte p_AlignImage               = 0;

        /// <summary>
        /// Setup window position saved by SaveINI. LoadINI limits it to 0 up to the primary
        /// screen's height or width minus 100.
        /// </summary>
        public static Int32 g_WindowTop  = 0;
        public static Int32 g_WindowLeft = 0;

        /// <summary>
        /// Written only by GetCamSerNum. An exception there leaves the previous status in place.
        /// </summary>
        public static E_SerNumStatus g_CamSerNumStatus = E_SerNumStatus.notRead_;
        public static String         g_CamCamSerNum    = "";

        /// <summary>
        /// Stays offline_ until GetFrameRate is called with assignValue_ true. It selects frame
        /// averaging in procImage_Task and the 9 Hz integration-time floor in SetCalParams.
        /// </summary>
        public static E_FrameRate    g_FrameRate     = E_FrameRate.offline_;

        /// <summary>
        /// Set true at the end of InitSensor; set false by CloseDevice and in the catch blocks of
        /// InitSensor and SetCalParams.
        /// </summary>
        public static Boolean g_SensorInitialized = false;
        /// <summary>
        /// Net ADC phase shift steps: +1 per positive and −1 per negative SetAdcShiftPhase call,
        /// changed even when the command returned an error.
        /// </summary>
        public static Int32 g_AdcPhaseShiftInc    = 0;

        /// <summary>
        /// When true, every captured frame has all its meta data parsed and shown on the setup
        /// form. When false, only the temperature words are parsed.
        /// </summary>
        public static Boolean g_ReadMetaContinuous = false;

        /// <summary>
        /// Added in °C to each Pico640 VTEMP temperature; LoadINIFixed_CamSetup limits it to
        /// −10..+10.
        /// </summary>
        public static Double g_VtempOffsetC = 0;

        /// <summary>
        /// Single setup form instance, replaced by Showform once it has been disposed.
        /// displayMetaData and the SetIni_ methods write to it only while g_FLoaded is true.
        /// </summary>
        public static vCamSetup g_Form;
        public static Boolean   g_FLoaded = false;
        /// <summary>
        /// If the form is not marked loaded, this creates a new instance when none exists or the
        /// old one was disposed, then shows it owned by owner_. If it is marked loaded, this
        /// restores it from minimised or maximised and brings it forward. g_FLoaded is not changed
        /// here.
        /// </summary>
        public static void Showform(Form owner_)
        {
            if (!g_FLoaded)
            {
                if (g_Form == null) // Never allocated.
                {
                    g_Form = new vCamSetup();
                }
                else if (g_Form.IsDisposed) // Was closed.
                {
                    g_Form = new vCamSetup();
                }

                g_Form.Show(owner_);
            }
            else
            {
                g_Form.WindowState = FormWindowState.Normal;
                g_Form.Activate();
            }
        }

        //================================================================================================
        // ALLOCATE MIL BUFFERS
        //
        // This can't be in uMil because uMil gets compiled first and the uCal global variables used
        // in this function would not yet be defined.
        //
        public static void AllocateMilBuffers()
        {
            // Allocates two buffers of uCal.g_ImageSizeX × uCal.g_ImageSizeY, so those sizes have
            // to be set first. The 16-bit buffer receives each frame via MbufPut in procImage_Task
            // and also holds averaged results. The 32-bit float buffer is the running sum for 9 Hz
            // and 857 Hz averaging. Capture must not start before this runs, since
            // startCapture_Task clears the float buffer and procImage_Task writes the 16-bit one.
            MIL.MbufAlloc2d(uMil.g_milSystem,
                            uCal.g_ImageSizeX,
                            uCal.g_ImageSizeY,
                            MIL.M_UNSIGNED + 16,
                            MIL.M_IMAGE + MIL.M_GRAB + MIL.M_PROC,
                            ref p_milImageU16);

            // All the calculations are being done at zero offset.
            MIL.MbufAlloc2d(uMil.g_milSystem,
                            uCal.g_ImageSizeX,
                            uCal.g_ImageSizeY,
                            MIL.M_FLOAT + 32,
                            MIL.M_IMAGE + MIL.M_PROC,
                            ref p_milImageTotF32);
        }

        //================================================================================================
        // FREE MIL BUFFERS
        //
        // This can't be in uMil because uMil gets compiled first and the uCal global variables used
        // in this function would not yet be defined.
        //
        public static void FreeMILBuffers()
        {
            // Each buffer is freed only if its id is not M_NULL, so this can run when allocation
            // never happened.
            if (p_milImageU16    != MIL.M_NULL) { MIL.MbufFree(p_milImageU16); }
            if (p_milImageTotF32 != MIL.M_NULL) { MIL.MbufFree(p_milImageTotF32); }
        }

        //================================================================================================
        // C O N N E C T   T O   D E V I C E
        //
        // This function is called by the Open button and Serial Number columns when clicked while the device is closed.
        //
        public static E_Error ConnectToDevice()
        {
            // Connects in a fixed order: count devices, build and fetch the device list, match the
            // description, open, confirm open and USB3, read versions, map pipes, set timeouts and
            // suspend timeout, then set up the Pico640 GPIO. The first failing step's code is
            // returned at once without undoing earlier steps, and each helper shows its own
            // dialog.
            var      error_         = E_Error.noErr_;
            var      numDevices_    = (UInt32)0; 
            var      devDescFound_  = false;
            var      isOpen_        = false;
            var      isUsb_         = false;
            var      driverVersion_ = (UInt32)0;
            var      libraryVersion_ = (UInt32)0;
            var      firmwareVer_   = (UInt32) 0;
            // The frame image size assumes 16-bit pixels. A 640 × 480 image gives 640 × 480 × 2 =
            // 614,400 bytes, and StartCapture, readData and ReadMetaData add the meta-data size to
            // this for every frame read.
            try
            {
                // Allocate buffer for in pipe.  Assumes that the number of bytes read from the pipe will be the size of the raw image (no meta data).
                p_ImageBufferSizeByte = uCal.g_ImageSizeX * uCal.g_ImageSizeY * 2;

                // Get number of d3xx devices connected.
                // numDevs is an output.
                error_ = getNumberOfDevicesConnected(p_D3xxDevice, ref numDevices_); 
                // A zero count is not an error from the helper, which has already warned the user;
                // the zero case is turned into noDevices just below.
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }

                // Check whether any device is attached if not - don't proceed
                if (numDevices_ == 0) // No devices present.
                {
                    return E_Error.noDevices;
                }
                else // At least one device is present.
                {
                    // Populate device information list.
                    // numDevices_ is an input.
                    error_ = createDeviceInfoList(p_D3xxDevice, ref numDevices_);
                    // The device list must be created before getDeviceInfoList can fetch it into
                    // p_ListDeviceInfo, which the description search then walks.
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // Fetch device information list.
                    error_ = getDeviceInfoList(p_D3xxDevice);
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // Search device information list.
                    // devDescFound_ is an output.
                    error_ = searchForDeviceDescription(p_D3xxDevice, ref devDescFound_);
                    // devDescFound_ is not used to decide what happens next. On a match
                    // p_DeviceDescription has just been set to the matched text, which
                    // openByDescription then uses.
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // Open camera.
                    error_ = openByDescription(p_D3xxDevice, p_DeviceDescription);
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // Check whether device is open.
                    // isOpen_ is an output.
                    error_ = IsDeviceOpen(ref isOpen_);
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // The open call can succeed while IsOpen still reads false; that case is
                    // reported as devNotOpen.
                    if (isOpen_ == false)
                    {
                        return E_Error.devNotOpen;
                    }

                    // Check whether device is USB3.
                    // isUsb_ is an output.
                    error_ = isUsb3(p_D3xxDevice, ref isUsb_);
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // isUsb3 only reads the flag, so this method shows the USB3 dialog itself.
                    // error_ still holds noErr_ at this point, and that is the text the dialog's
                    // detail line shows.
                    if (isUsb_ == false)
                    {
                        uUtility.ShowExclamMessage("There are no USB3 devices connected to the computer.\r\n" +
                                                          "Make sure the camera is plugged into a USB3 port.",
                                                   "\r\n\n" + error_.ToString(),
                                                   "Check if USB3",
                                                   true);
                        return E_Error.devNotUsb;
                    }

                    // Read the driver version.
                    // driverVersion_ is an output.
                    error_ = driverVersion(p_D3xxDevice, ref driverVersion_);
                    // The driver, library and firmware versions are read only into locals; a
                    // failed read still stops the connect.
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // Read the library version.
                    // libraryVersion_ is an output.
                    error_ = libraryVersion(p_D3xxDevice, ref libraryVersion_);
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // Read the firmware version.
                    error_ = firmwareVersion(p_D3xxDevice, ref firmwareVer_);
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // Discover pipes and assign IDs.
                    error_ = getDataPipeInformation(p_D3xxDevice);
                    // Pipe discovery sets the four pipe id fields that every later pipe call uses,
                    // so it has to come before the timeouts below.
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // Configure in pipes and set pipe timeout.
                    error_ = setPipeTimeout(p_D3xxDevice, p_OutPipeMsgID, g_PipeTimeoutMs); 
                    // All four pipes get the same timeout, so command replies and frame reads both
                    // give up after g_PipeTimeoutMs.
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    error_ = setPipeTimeout(p_D3xxDevice, p_InPipeMsgID, g_PipeTimeoutMs);
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    error_ = setPipeTimeout(p_D3xxDevice, p_OutPipeBufID, g_PipeTimeoutMs);
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    error_ = setPipeTimeout(p_D3xxDevice, p_InPipeBufID, g_PipeTimeoutMs);
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // Disable timeout.
                    error_ = setSuspendTimeout(p_D3xxDevice, 0);  // (0)= Disable Timeout, (5-30) = suspendTimeout_
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    // Only Pico640 gets GPIO setup. Other cores finish with noErr_ once the pipes
                    // are configured.
                    switch (uCal.g_Core)
                    {

                        case uCal.E_Core.Pico640:
                        {
                            //=========================================================================
                            // Setup detect shutter gpio.
                            // Setting direction of GPIO so that it can be an input or an output.
                            // 1 = Output, 0 = Input
                            error_ = enableGpio(p_D3xxDevice, 3, 3);
                            if (error_ != E_Error.noErr_)
                            {
                                return error_;
                            }

                            // All LOW: open shutter direction (DET OPEN).
                            error_ = writeGpio(p_D3xxDevice, 3, 0);
                            if (error_ != E_Error.noErr_)
                            {
                                return error_;
                            }

                            error_ = E_Error.noErr_;
                            break;
                        }

                        default:
                        {
                            error_ = E_Error.noErr_;
                            break;
                        }
                    }

                    // All okay!
                    return E_Error.noErr_;
                }
            }
            catch (Exception ex_)
            {
                // An exception from any library call is shown in this dialog, passed to pException
                // and returned as unhandled_.
                uUtility.ShowExclamMessage("An error occurred while connecting to the USB3 camera.",
                                                  "\r\n\n" + E_Error.unhandled_.ToString(),
                                                  "ConnectToDevice",
                                                  true);
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // IS   D E V I C E   O P E N   C L O S E
        //
        // This function is called by ConnectToDevice().
        //
        public static E_Error IsDeviceOpen(ref Boolean isOpen_)
        {
            try
            {
                // Reads the library's IsOpen flag on the shared p_D3xxDevice. An exception leaves
                // isOpen_ unchanged and returns unhandled_ after a dialog.
                isOpen_ = p_D3xxDevice.IsOpen;
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                uUtility.ShowExclamMessage("An error occurred while reading the IsOpen status of the USB3 camera.",
                                                  "\r\n\n" + E_Error.unhandled_.ToString(),
                                                  "IsOpen",
                                                  true);
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // C L O S E   D E V I C E
        //
        // This function is called by the Close button and CamSetup:glF_Close().
        //
        public static E_Error CloseDevice()
        {
            var error_ = E_Error.noErr_;
            try
            {
                // The sensor is marked uninitialised before the close is attempted, so it stays
                // marked that way even if the close then fails.
                g_SensorInitialized = false;

                // Turn off shutter and close pipes (flush, abort, clear,...)
                error_ = closeDevice(p_D3xxDevice);
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }

                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // A B O R T   R E C O V E R Y
        //
        public static E_Error AbortRecovery()
        {
            // Recovers a stalled USB3 link in order: pulse the GPIO lines, abort the message and
            // frame pipes, close, reconnect, flush both in-pipes, restart acquisition if capture
            // was on, and restart the capture loop. Each pipe step runs only if every earlier step
            // returned noErr_. The finally block always clears both recovery flags and closes the
            // progress window, even on early returns.
            var error_ = E_Error.noErr_;
            try
            {
                // Atto320, Atto640 and Atto1280 return abortRecSuccess_ at once, and none of the
                // recovery steps run for them.
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        // Continue with the function.
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    case uCal.E_Core.Atto640:
                    case uCal.E_Core.Atto1280:
                    {
                        // Atto320 uses a CYUSB4034-BZXC USB3 component which implements BULK end-point.
                        // Abort recovery is not needed and won't work.
                        return E_Error.abortRecSuccess_;
                    }

                    default:
                    {
                        // Continue with the function.
                        break;
                    }
                }

                // While this flag is set, sendCameraCommand refuses new commands, readData and
                // ReadMetaData return abortRecInProgress_, and the capture loop's while test
                // fails, so the loop ends after its current pass.
                p_AbortRecoveryInProgress = true;

                // Close progress bar if open because it grabs focus.
                if (pProgress.g_FLoaded)
                {
                    pProgress.CloseformInvoke();
                }

                // Bring up the progress bar.
                pProgress.ShowformInvoke("USB3 Automatic Abort Recovery", false, false, 0, 11, 0);
                // The progress bar runs from 0 to 11, and each SetValueInvoke below marks one
                // recovery step.
                pProgress.SetMessageInvoke("delay...");
                uUtility.DelayMs(100);

                // Gpio reset.
                pProgress.SetMessageInvoke("write GPIO...");
                pProgress.SetValueInvoke(1);
                error_ = writeGpio(p_D3xxDevice, 3, 3);
                if (error_ == E_Error.noErr_)
                {
                    error_ = writeGpio(p_D3xxDevice, 3, 0);
                }
                pProgress.SetMessageInvoke("delay...");
                pProgress.SetValueInvoke(2);
                uUtility.DelayMs(100);

                // Abort and flush the pipes used when collecting images.
                pProgress.SetMessageInvoke("abort pipes...");
                pProgress.SetValueInvoke(3);

                // Only the message in-pipe, the message out-pipe and the frame in-pipe are
                // aborted. Each abort runs only if the previous step succeeded.
                if (error_ == E_Error.noErr_) { error_ = abortPipe(p_D3xxDevice, p_InPipeMsgID); }
                if (error_ == E_Error.noErr_) { error_ = abortPipe(p_D3xxDevice, p_OutPipeMsgID); }
                if (error_ == E_Error.noErr_) { error_ = abortPipe(p_D3xxDevice, p_InPipeBufID); }

                // Cypress recommends closing and then reopening the device before making further transfers.
                pProgress.SetMessageInvoke("close device...");
                pProgress.SetValueInvoke(4);
                // closeDevice also counts as failed if IsOpen is still true after Close, which
                // stops the recovery chain here.
                if (error_ == E_Error.noErr_) { error_ = closeDevice(p_D3xxDevice); }

                pProgress.SetMessageInvoke("connect to device...");
                pProgress.SetValueInvoke(5);
                // ConnectToDevice rebuilds the device list, reopens by description, rediscovers
                // the pipe ids, reapplies the pipe timeouts and redoes the GPIO setup, so changes
                // to that method also change recovery.
                if (error_ == E_Error.noErr_) { error_ = ConnectToDevice(); }

                pProgress.SetMessageInvoke("flush pipes...");
                pProgress.SetValueInvoke(6);
                // The message in-pipe flush runs only if everything before it succeeded. The frame
                // in-pipe flush below runs whenever this point is reached without an error.
                if (error_ == E_Error.noErr_) { error_ = flushInPipe(p_D3xxDevice, p_InPipeMsgID); }
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }

                error_ = flushInPipe(p_D3xxDevice, p_InPipeBufID);
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }

                // If g_Capturing = false	and	ImageSeq = Int Trg or OLT, then send stop/start images command set to get free run acquisition.
                // If g_Capturing = false	and	ImageSeq = FRT			 , then send stop and set ImageSeq = Int Trg to free run acquisition.
                // If g_Capturing = true    and ImageSeq = Int Trg or OLT, then send stop/start images command set to defaults in uCal.
                // If g_Capturing = true    and ImageSeq = FRT			 , then send stop and set ImageSeq = Int Trg to free run acquisition.
                p_AbortRecoveryAcquisition = true;
                // If capture was on, acquisition is stopped, held off for one second and
                // restarted. p_AbortRecoveryAcquisition lets these two commands past
                // sendCameraCommand's entry check, which otherwise refuses commands during
                // recovery.
                if (uImage.g_Capturing)
                {
                    pProgress.SetMessageInvoke("stop acquisition...");
                    pProgress.SetValueInvoke(7);
                    if (error_ == E_Error.noErr_) { error_ = startAcquisition(e_Acquisition.stop); }
                    
                    pProgress.SetMessageInvoke("delay...");
                    pProgress.SetValueInvoke(8);
                    uUtility.DelayMs(1000);

                    pProgress.SetMessageInvoke("start acquisition...");
                    pProgress.SetValueInvoke(9);
                    if (error_ == E_Error.noErr_) { error_ = startAcquisition(e_Acquisition.start); }
                }
                p_AbortRecoveryAcquisition = false;

                // Start the capture loop if it isn't already running.
                pProgress.SetMessageInvoke("start capture loop...");
                pProgress.SetValueInvoke(10);
                // The flag is cleared before startCapture_Task so the new loop's while test can
                // pass. If capture is off, the new loop leaves at once after resetting its
                // averaging state.
                p_AbortRecoveryInProgress = false;
                // p_CaptureLoopRunning is still true only while the old loop finishes its current
                // pass, in which case no second loop is started.
                if (!p_CaptureLoopRunning)
                {
                    startCapture_Task();
                }

                // All okay!
                pProgress.SetMessageInvoke("abort recovery complete...");
                pProgress.SetValueInvoke(11);

                p_AbortRecoveryInProgress  = false;

                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
            finally
            {
                p_AbortRecoveryInProgress  = false;
                p_AbortRecoveryAcquisition = false;
                pProgress.CloseformInvoke();
            }
        }

        //================================================================================================
        // G E T   N U M B E R   O F   D E V I C E S   C O N N E C T E D
        //
        // This function is called by ConnectToDevice().
        //
        // numDevs_	    number of devices connected
        //
        private static E_Error getNumberOfDevicesConnected(FTDI    device_, 
                                                           ref UInt32 numDevices_)
        {
            // Writes the library's device count into numDevices_. Only a non-OK status is an
            // error: zero devices gives a warning dialog and still returns noErr_. p_FtdiStatus
            // keeps the status for the messages of later steps.
            try
            {
                p_FtdiStatus = device_.GetNumberOfDevicesConnected(out numDevices_);
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while reading the number of connected USB3 devices.",
                                                      "\r\n\n" + p_FtdiStatus.ToString(),
                                                      "Get Number of USB3 Deviced Connected",
                                                      true);
                    return E_Error.getNumOfDevConnectedErr_;
                }
                else
                {
                    if (numDevices_ == 0) // no devices present
                    {
                        uUtility.ShowExclamMessage("There are no USB3 devices connected to the computer.\r\n" +
                                                          "Make sure the camera is plugged into a USB3 port.",
                                                   "\r\n\n" + p_FtdiStatus.ToString(),
                                                   "Get Number of USB3 Devices Connected",
                                                   true);
                    }
                }

                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // C R E A T E   D E V I C E   I N F O   L I S T
        //
        // This function is called by ConnectToDevice().
        //
        private static E_Error createDeviceInfoList(FTDI    device_,
                                                    ref UInt32 numDevices_)
        {
            // Builds the library's internal device list and refreshes numDevices_ from it. A zero
            // count only warns.
            try
            {
                p_FtdiStatus = device_.CreateDeviceInfoList(out numDevices_);
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while creating the USB3 device list.",
                                                      "\r\n\n" + p_FtdiStatus.ToString(),
                                                      "Create USB3 Device Info List",
                                                      true);
                    return E_Error.createDevInfoListErr_;
                }
                else
                {
                    if (numDevices_ == 0) // no devices present
                    {
                        uUtility.ShowExclamMessage("There are no USB3 devices connected to the computer.",
                                                   "\r\n\n" + p_FtdiStatus.ToString(),
                                                   "Create USB3 Device Info List",
                                                   true);
                    }
                }

                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   D E V I C E   I N F O   L I S T
        //
        // This function is called by ConnectToDevice().
        //
        private static E_Error getDeviceInfoList(FTDI device_)
        {
            // Stores the list in p_ListDeviceInfo for searchForDeviceDescription; it reflects the
            // last createDeviceInfoList call.
            try
            {
                p_FtdiStatus = device_.GetDeviceInfoList(out p_ListDeviceInfo);
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while retrieving the USB3 device list.",
                                                      "\r\n\n" + p_FtdiStatus.ToString(),
                                                      "Get USB3 Device Info List",
                                                      true);
                    return E_Error.getDevInfoListErr_;
                }
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E A R C H   F O R   D E V I C E   D E S C R I P T I O N
        //
        // This function is called by ConnectToDevice().
        //
        private static E_Error searchForDeviceDescription(FTDI  device_, 
                                                          ref Boolean devDescFound_)
        {
            // Walks p_ListDeviceInfo in order and stops at the first entry whose description
            // equals g_DeviceDescription exactly, copying that text into p_DeviceDescription. With
            // no match it warns and still returns noErr_ with devDescFound_ false. A null list
            // throws in foreach and gives unhandled_.
            var devDesc_ = "";
            try 
            {

                foreach (FT_DEVICE_INFO deviceInfo_ in p_ListDeviceInfo)
                {
                    devDesc_ = device_.GetDescription(deviceInfo_);

                    if (devDesc_ == g_DeviceDescription)
                    {
                        p_DeviceDescription = devDesc_;
                        devDescFound_ = true;
                        return E_Error.noErr_;
                    }
                }
                
                // Never found device...
                devDescFound_ = false;
                uUtility.ShowExclamMessage("A USB3 camera is not connected to the computer.",
                                                  "\r\n\n" + g_DeviceDescription.ToString(),
                                                  "Search for USB3 Camera",
                                                  true);               
                return E_Error.noErr_;
            }
            catch (Exception ex_) 
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // O P E N   B Y   D E S C R I P T I O N
        //
        // This function is called by ConnectToDevice().
        //
        private static E_Error openByDescription(FTDI       device_,
                                                 String     desc_)
        {
            // Opens the shared device object by description. A non-OK status becomes
            // openByDescErr_, and the dialog shows the description and the status.
            try
            {
                p_FtdiStatus = device_.OpenByDescription(desc_);
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while opening the USB3 camera.",
                                                      "\r\n\n" + desc_.ToString() + " " + p_FtdiStatus.ToString(),
                                                      "Open USB3 Camera",
                                                      true);
                    return E_Error.openByDescErr_;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // I S   U S B 3
        //
        // This function is called by ConnectToDevice().
        //
        private static E_Error isUsb3(FTDI        device_,
                                      ref Boolean isUsb_)
        {
            // Reads the library's IsUSB3 property. A false value is not an error here;
            // ConnectToDevice turns it into devNotUsb.
            try
            {
                isUsb_ = device_.IsUSB3;
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                uUtility.ShowExclamMessage("An error occurred while reading the IsUSB3 status of the USB3 camera.",
                                                  "\r\n\n" + E_Error.unhandled_.ToString(),
                                                  "IsUSB3",
                                                  true);
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   D A T A   P I P E   I N F O R M A T I O N 
        //
        // This function is called by ConnectToDevice().
        //
        private static E_Error getDataPipeInformation(FTDI device_)
        {
            // Requires at least four data pipes, all bulk, with ids alternating out (0x02..0x05)
            // and in (0x82..0x85). The in ids have bit 7 set, as USB IN endpoint addresses do.
            // Pipe 0 carries commands, 1 replies, 2 is the frame-side out-pipe and 3 delivers
            // frames. The pipe list is read from p_D3xxDevice rather than device_.
            var numPipes_    = 0;
            var pipeType_    = FT_PIPE_TYPE.FT_PIPE_TYPE_CONTROL;
            var pipeId_      = (Byte)0;

            try
            {
                numPipes_ = p_D3xxDevice.DataPipeInformation.Count;
                if (numPipes_ < 4)
                {
                    uUtility.ShowExclamMessage("The number of USB3 camera data pipes type is insufficient.",
                                                      "\r\n\nDataPipeInformation.Count = " + numPipes_.ToString(),
                                                      "Read USB3 Camera Data Pipe Number",
                                                      true);
                    return E_Error.dataPipeInfoErr;
                }

                //==========================================================================
                // Pipe 0.
                pipeType_ = p_D3xxDevice.DataPipeInformation[0].PipeType;
                // A pipe of any type other than bulk ends discovery with dataPipeInfoErr, before
                // its id field is assigned.
                if (pipeType_ != FT_PIPE_TYPE.FT_PIPE_TYPE_BULK)
                {
                    uUtility.ShowExclamMessage("The USB3 camera out pipe type is incorrect.",
                                                      "\r\n\nPipeType[0] = " + pipeType_.ToString(),
                                                      "Read USB3 Camera Out Pipe Type",
                                                      true);
                    return E_Error.dataPipeInfoErr;
                }

                pipeId_ = p_D3xxDevice.DataPipeInformation[0].PipeId;
                // Out pipe ids must lie in 0x02..0x05. An id outside that range stops discovery
                // before it is stored, so the id field keeps its previous value.
                if (pipeId_ < 0x02 || pipeId_ > 0x05)
                {
                    uUtility.ShowExclamMessage("The USB3 camera out pipe ID is outside the acceptable range.",
                                                      "\r\n\nPipeId[0] = " + pipeId_.ToString(),
                                                      "Read USB3 Camera Out Pipe ID",
                                                      true);
                    return E_Error.dataPipeInfoErr;
                }
                // p_OutPipeMsgID carries the 8-byte command frames that sendCameraCommand writes.
                p_OutPipeMsgID = pipeId_;

                //==========================================================================
                // Pipe 1.
                pipeType_ = p_D3xxDevice.DataPipeInformation[1].PipeType;
                if (pipeType_ != FT_PIPE_TYPE.FT_PIPE_TYPE_BULK)
                {
                    uUtility.ShowExclamMessage("The USB3 camera in pipe type is incorrect.",
                                                      "\r\n\nPipeType[1] = " + pipeType_.ToString(),
                                                      "Read USB3 Camera In Pipe Type",
                                                      true);
                    return E_Error.dataPipeInfoErr;
                }

                pipeId_ = p_D3xxDevice.DataPipeInformation[1].PipeId;
                // In pipe ids must lie in 0x82..0x85, the out range with bit 7 set.
                if (pipeId_ < 0x82 || pipeId_ > 0x85)
                {
                    uUtility.ShowExclamMessage("The USB3 camera in pipe ID is outside the acceptable range.",
                                                      "\r\n\nPipeId[1] = " + pipeId_.ToString(),
                                                      "Read USB3 Camera In Pipe ID",
                                                      true);
                    return E_Error.dataPipeInfoErr;
                }
                // p_InPipeMsgID returns the 4-byte command replies. It is flushed before capture
                // starts, after it stops, and during recovery.
                p_InPipeMsgID = pipeId_;

                //==========================================================================
                // Pipe 2.
                pipeType_ = p_D3xxDevice.DataPipeInformation[2].PipeType;
                if (pipeType_ != FT_PIPE_TYPE.FT_PIPE_TYPE_BULK)
                {
                    uUtility.ShowExclamMessage("The USB3 camera out pipe type is incorrect.",
                                                      "\r\n\nPipeType[2] = " + pipeType_.ToString(),
                                                      "Read USB3 Camera Out Pipe Type",
                                                      true);
                    return E_Error.dataPipeInfoErr;
                }

                pipeId_ = p_D3xxDevice.DataPipeInformation[2].PipeId;
                if (pipeId_ < 0x02 || pipeId_ > 0x05)
                {
                    uUtility.ShowExclamMessage("The USB3 camera out pipe ID is outside the acceptable range.",
                                                      "\r\n\nPipeId[2] = " + pipeId_.ToString(),
                                                      "Read USB3 Camera Out Pipe ID",
                                                      true);
                    return E_Error.dataPipeInfoErr;
                }
                // Here p_OutPipeBufID only gets its timeout set and is left alone by recovery's
                // aborts.
                p_OutPipeBufID = pipeId_;

                //==========================================================================
                // Pipe 3.
                pipeType_ = p_D3xxDevice.DataPipeInformation[3].PipeType;
                if (pipeType_ != FT_PIPE_TYPE.FT_PIPE_TYPE_BULK)
                {
                    uUtility.ShowExclamMessage("The USB3 camera in pipe type is incorrect.",
                                                      "\r\n\nPipeType[3] = " + pipeType_.ToString(),
                                                      "Read USB3 Camera In Pipe Type",
                                                      true);
                    return E_Error.dataPipeInfoErr;
                }

                pipeId_ = p_D3xxDevice.DataPipeInformation[3].PipeId;
                if (pipeId_ < 0x82 || pipeId_ > 0x85)
                {
                    uUtility.ShowExclamMessage("The USB3 camera in pipe ID is outside the acceptable range.",
                                                      "\r\n\nPipeId[3] = " + pipeId_.ToString(),
                                                      "Read USB3 Camera In Pipe ID",
                                                      true);
                    return E_Error.dataPipeInfoErr;
                }
                // p_InPipeBufID delivers meta data plus image for each frame to readData and
                // ReadMetaData.
                p_InPipeBufID = pipeId_;

                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   P I P E   T I M E O U T
        //
        // This function is called by ConnectToDevice().
        //
        private static E_Error setPipeTimeout(FTDI    device_, 
                                              Byte inPipeId_,
                                              UInt32  timeoutMs_)
        {
            // Sets the library timeout in milliseconds for one pipe. Despite the parameter name,
            // ConnectToDevice calls it for both out-pipes as well as the in-pipes.
            try
            {
                p_FtdiStatus = device_.SetPipeTimeout(inPipeId_, timeoutMs_);
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while setting the USB3 in pipe timeout.",
                                                      "\r\n\nSetPipeTimeout(" +
                                                      inPipeId_.ToString() + "," + timeoutMs_.ToString() + ") " +
                                                      p_FtdiStatus.ToString(),
                                                      "Set USB3 In Pipe Timeout",
                                                      true);
                    return E_Error.setPipeTimeoutErr_;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   S T R E A M   P I P E
        //
        private static E_Error setStreamPipe(FTDI   device_,
                                             Byte   pipeId_,
                                             UInt32 streamSize_)
        {
            // Puts one pipe into streaming mode with a fixed transfer size; any non-OK status
            // becomes setStreamPipeErr_.
            try
            {
                p_FtdiStatus = device_.SetStreamPipe(pipeId_, streamSize_);
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while enabling the USB3 in pipe streaming.",
                                                      "\r\n\nSetStreamPipe(" + pipeId_.ToString() + "," + 
                                                      streamSize_.ToString() + ") " + p_FtdiStatus.ToString(),
                                                      "Enable USB3 In Pipe Streaming",
                                                      true);
                    return E_Error.setStreamPipeErr_;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   S U S P E N D   T I M E O U T
        //
        // This function is called by ConnectToDevice().
        //
        private static E_Error setSuspendTimeout(FTDI    device_,
                                                 UInt32 timeoutSec_)
        {
            // Passes the suspend timeout straight to the library; ConnectToDevice passes 0.
            try
            {
                p_FtdiStatus = device_.SetSuspendTimeout(timeoutSec_);
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while setting the USB3 camera timeout.",
                                                      "\r\n\nSetSuspendTimeout(" + timeoutSec_.ToString() + ") " +
                                                      p_FtdiStatus.ToString(),
                                                      "Set USB3 Camera Timeout",
                                                      true);
                    return E_Error.setSuspendTimeoutErr;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   C H I P   C O N F I G U R A T I O N
        //
        private static E_Error getChipConfiguration(FTDI    device_, 
                                                    ref UInt16 vendorId_, 
                                                    ref UInt16 productId_, 
                                                    ref String manufacturer_)
        {
            // Reads the chip configuration into a fresh FT_60XCONFIGURATION and copies out the
            // vendor id, product id and manufacturer. On failure the ref outputs keep their
            // incoming values.
            var config_ = new FT_60XCONFIGURATION();            
            try
            {
                p_FtdiStatus = device_.GetChipConfiguration(config_);  
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while retrieiving the USB3 chip configuration.",
                                                      "\r\n\nGetChipConfiguration(" + config_.ToString() + ") " +
                                                      p_FtdiStatus.ToString(),
                                                      "Get USB3 Chip Configuration",
                                                      true);
                    return E_Error.getChipConfigErr_;
                }

                // All okay!
                vendorId_ = config_.VendorID;
                productId_ = config_.ProductID;
                manufacturer_ = config_.Manufacturer;
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // D R I V E R   V E R S I O N
        //
        // This function is called by ConnectToDevice().
        //
        private static E_Error driverVersion(FTDI device_, ref UInt32 returnU32_)
        {
            // Property reads like this one fail only by throwing. The catch shows a dialog, passes
            // the exception to pException and returns unhandled_, leaving returnU32_ unchanged.
            try
            {
                returnU32_ = device_.DriverVersion;
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                uUtility.ShowExclamMessage("An error occurred while reading the driver version of the USB3 camera.",
                                                  "\r\n\n" + E_Error.unhandled_.ToString(),
                                                  "Get DriverVersion",
                                                  true);
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // L I B R A R Y   V E R S I O N
        //
        // This function is called by ConnectToDevice().
        //
        private static E_Error libraryVersion(FTDI device_, ref UInt32 returnU32_)
        {
            // Same pattern as driverVersion, for the D3XX library version.
            try
            {
                returnU32_ = device_.LibraryVersion;
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                uUtility.ShowExclamMessage("An error occurred while reading the library version of the USB3 camera.",
                                                  "\r\n\n" + E_Error.unhandled_.ToString(),
                                                  "Get LibraryVersion",
                                                  true);
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // F I R M W A R E   V E R S I O N
        //
        // This function is called by ConnectToDevice().
        //
        private static E_Error firmwareVersion(FTDI device_, ref UInt32 returnU32_)
        {
            // Same pattern, for the device firmware version.
            try
            {
                returnU32_ = device_.FirmwareVersion;
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                uUtility.ShowExclamMessage("An error occurred while reading the firmware version of the USB3 camera.",
                                                  "\r\n\n" + E_Error.unhandled_.ToString(),
                                                  "Get FirmwareVersion",
                                                  true);
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // V E N D O R   I D
        //
        private static E_Error idVendor(FTDI device_, ref UInt16 returnU16_)
        {
            // Takes idVendor from the USB device descriptor the library exposes.
            try
            {
                var deviceDescriptor_ = device_.DeviceDescriptor;
                returnU16_ = deviceDescriptor_.idVendor;
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                uUtility.ShowExclamMessage("An error occurred while reading the FirmwareVersion of the USB3 camera.",
                                                  "\r\n\n" + E_Error.unhandled_.ToString(),
                                                  "Get idVendor",
                                                  true);
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // A B O R T   P I P E 
        //
        // This function is called by AbortRecovery().
        //
        private static E_Error abortPipe(FTDI device_,
                                         Byte pipeId_) 
        {
            // Cancels outstanding transfers on one pipe. AbortRecovery calls it for three pipes in
            // turn and stops at the first failure.
            try
            {
                p_FtdiStatus = device_.AbortPipe(pipeId_);
                if (p_FtdiStatus != FT_STATUS.FT_OK) 
                {
                    uUtility.ShowExclamMessage("An error occurred while aborting the USB3 pipe transfers.",
                                                      "\r\n\n" + pipeId_.ToString() + " " + p_FtdiStatus.ToString(),
                                                      "Abort USB3 Pipe Transfers",
                                                      true);
                    return E_Error.abortPipeErr_;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // C L E A R   S T R E A M   P I P E
        //
        private static E_Error clearStreamPipe(FTDI device_,
                                               Byte pipeId_)
        {
            // Takes one pipe out of streaming mode; a non-OK status becomes clearStreamPipeErr_.
            try
            {
                p_FtdiStatus = device_.ClearStreamPipe(pipeId_);
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while clearing the USB3 pipe.",
                                                      "\r\n\n" + p_FtdiStatus.ToString(),
                                                      "Clear USB3 Pipe",
                                                      true);
                    return E_Error.clearStreamPipeErr_;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // F L U S H   I N   P I P E
        //
        // This function is called before starting and stopping image capture and by AbortRecovery().
        //
        private static E_Error flushInPipe(FTDI device_,
                                           Byte inPipeId_)
        {
            // Discards data waiting in an in-pipe of p_D3xxDevice; the device_ argument is not
            // used. FT_OTHER_ERROR counts as success along with FT_OK, so only other statuses
            // produce flushPipeErr_.
            try
            {
                p_FtdiStatus = p_D3xxDevice.FlushPipe(inPipeId_); // we don't need the out end as we already terminated the reading thread
                if (p_FtdiStatus != FT_STATUS.FT_OK && p_FtdiStatus != FT_STATUS.FT_OTHER_ERROR)
                {
                    uUtility.ShowExclamMessage("An error occurred while flushing the USB3 in pipe.",
                                                      "\r\n\n" + p_FtdiStatus.ToString(),
                                                      "Flush USB3 In Pipe",
                                                      true);
                    return E_Error.flushPipeErr_;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // C L O S E   D E V I C E 
        //
        // This function is called by CloseDevice() and AbortRecovery().
        //
        private static E_Error closeDevice(FTDI device_)
        {
            // The close counts as successful only if the status is FT_OK and IsOpen reads false
            // afterwards; either condition failing gives closeDeviceErr_.
            try
            {
                p_FtdiStatus = device_.Close();
                if (p_FtdiStatus != FT_STATUS.FT_OK || device_.IsOpen)
                {
                    uUtility.ShowExclamMessage("An error occurred while closing the USB3 camera.",
                                                      "\r\n\n" + p_FtdiStatus.ToString(),
                                                      "Close USB3 Camera",
                                                      true);
                    return E_Error.closeDeviceErr_;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // R E S E T   D E V I C E   P O R T
        //
        private static E_Error resetDevicePort(FTDI device_)
        {
            // Asks the library to reset the device's USB port; a non-OK status becomes
            // resetDevPortErr_.
            try
            {
                p_FtdiStatus = device_.ResetDevicePort();
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while resetting the USB3 port.",
                                                      "\r\n\n" + p_FtdiStatus.ToString(),
                                                      "Reset USB3 Port",
                                                      true);
                    return E_Error.resetDevPortErr_;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // C Y C L E   D E V I C E   P O R T
        //
        private static E_Error cycleDevicePort(FTDI device_)
        {
            // Asks the library to cycle the device's USB port; a non-OK status becomes
            // cycleDevicePortErr_.
            try
            {
                p_FtdiStatus = device_.CycleDevicePort();
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while cycling the USB3 device port.",
                                                      "\r\n\n" + p_FtdiStatus.ToString(),
                                                      "Cycle USB3 Device Port",
                                                      true);
                    return E_Error.cycleDevicePortErr_;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // E N A B L E   G P I O
        //
        // This function is called by ConnectToDevice() to setup detector shutter I/O.
        //
        private static E_Error enableGpio(FTDI device_, 
                                          UInt32 mask_,
                                          UInt32 direction_)
        {
            // mask_ selects GPIO lines, and direction_ makes each selected line an output (1) or
            // input (0). Failures return the enableGpio code.
            try
            {
                p_FtdiStatus = device_.EnableGPIO(mask_, direction_);
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while enabling GPIO (" + mask_.ToString() + ", " + 
                                                      direction_.ToString() + ").",
                                                      "\r\n\n" + p_FtdiStatus.ToString(),
                                                      "Enable GPIO",
                                                      true);
                    return E_Error.enableGpio;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // W R I T E   G P I O
        //
        // This function is called by ConnectToDevice() and AbortRecovery().
        //
        private static E_Error writeGpio(FTDI   device_,
                                         UInt32 mask_, UInt32 data_)
        {
            try
            {
                p_FtdiStatus = device_.WriteGPIO(mask_, data_);
                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    uUtility.ShowExclamMessage("An error occurred while writing GPIO (" + mask_.ToString() + ", " + 
                                                      data_.ToString() + ").",
                                                      "\r\n\n" + p_FtdiStatus.ToString(),
                                                      "Write GPIO",
                                                      true);
                    return E_Error.writeGpio;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // W A I T   I F   R E A D   P I P E   I N   P R O G R E S S
        //
        // This function is called by SendCameraCommand() and ReadData().
        //
        public static void waitIfReadPipeInProgress()
        {
            // Spins while p_ReadPipeInProgress is set, for at most 1000 ms measured with the
            // performance counter, pumping the Windows message queue each pass. It returns once
            // the limit passes even if the flag is still set, and callers then go ahead with their
            // own read.
            Int64 freq_ = 0, start_ = 0, timeNow_ = 0;
            Double diffMs_ = 0;

            QueryPerformanceFrequency(out freq_);
            QueryPerformanceCounter(out start_);

            // Allow for 1000 msec wait time (plus it really shouldn't take this long).
            while (p_ReadPipeInProgress && diffMs_ < 1000)
            {
                // Calculate elapsed time.
                QueryPerformanceCounter(out timeNow_);
                // Ticks to milliseconds: with a 10 MHz counter, 5,000,000 ticks since the start
                // give 5,000,000 × 1000 / 10,000,000 = 500 ms.
                diffMs_ = ((Double)(timeNow_ - start_) * 1000) / freq_;

                // Let Windows handle things.
                System.Windows.Forms.Application.DoEvents();
            }    
        }

        //================================================================================================
        // SendCameraCommand  
        //
        // This function is called by GetFpgaVersion(), GetMicroVersion(), setTestWord(), getTestWord(), getTemperature(),
        // setSensor(), getSensor(), readEeprom(), writeEeprom(), startAcquisition(), setSrcMux(), resetSensor(),
        // shiftAdcClock() setAdcClockPhase(), setFpga(), setBiasDac(), getBiasDac(), setGain(),	setIntegrationTime(),
        // resetFrameCount(), setVBiasBoardUnitGainDac(), resetSensor(), and setCalParams()        
        //
        private static E_Error sendCameraCommand(Byte   cmd_, 
                                                 UInt16 data34_, 
                                                 UInt16 data56_, 
                                                 Byte   sendMsgSize_, 
                                                 Byte   recMsgSize_, 
                                                 ref UInt16 returnU16_)
        {
            // Frame layout: start byte, sendMsgSize_ − 1, command, data34_ low then high byte,
            // data56_ low then high byte, and a zero pad. It is written to the message out-pipe, a
            // 4-byte reply is read from the message in-pipe, and the reply's start and size bytes
            // are checked before bytes 2..3 are returned as a word. Callers here always pass 4 and
            // 2.
            var startCaptionU8_ = (Byte) 0;
            var bytesSend_ =  new Byte[8];
            var bytesReceived_ = new Byte[4];
            var bytesSent_ = (UInt32)0;
            var bytesReceived2_ = (UInt32)0;
            var err2_ = E_Error.noErr_;

            try
            {
                // Only Pico640 and Atto320 set a start byte. Atto640 and Atto1280 send 0 and then
                // need 0 back in the reply's first byte.
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        startCaptionU8_ = PICO640_START_TRANSMIT;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        startCaptionU8_ = ATTO320_START_TRANSMIT;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                // Refuses commands while a recovery runs, except those sent by AbortRecovery
                // itself between setting and clearing p_AbortRecoveryAcquisition.
                if (p_AbortRecoveryInProgress && !p_AbortRecoveryAcquisition)
                {
                    uUtility.ShowInfoMessage("A USB3 abort recovery is in progress and the USB3 pipe is busy.",
                                                    "USB3 Abort Recovery In Progress");
                    return (E_Error.abortRecInProgress_);
                }

                // Prepare commands.
                bytesSend_[0] = startCaptionU8_;
                // Byte 1 carries the send size minus one; with the 4 every caller passes, it is 3.
                bytesSend_[1] = (Byte)(sendMsgSize_ - 1);
                bytesSend_[2] = cmd_;
                // Example: setSensor(INTERFRAME, 1) on Pico640 sends 02 03 06 56 00 01 00 00.
                // Address 86 is 0x56, placed low byte first, and the value 1 follows in bytes 5
                // and 6.
                bytesSend_[3] = (Byte)(data34_ & 0xff);
                bytesSend_[4] = (Byte)((data34_ >> 8) & 0xff);
                bytesSend_[5] = (Byte)(data56_ & 0xff);
                bytesSend_[6] = (Byte)((data56_ >> 8) & 0xff);
                bytesSend_[7] = 0;

                // Send data to out pipe.
                p_FtdiStatus = p_D3xxDevice.WritePipe(p_OutPipeMsgID, bytesSend_, (UInt32)8, ref bytesSent_);

                // It is possible that an abort recovery was initiated by the Internal or External capture loop.
                // We need to inform SendCameraCommand() callers about what happened so that things quit smoothly 
                // or restart cleanly.
                if (p_AbortRecoveryInProgress)
                {
                    // A recovery may have started on another thread while the write was in flight.
                    // Returning abortRecInProgress_ lets the caller back out without touching the
                    // pipes again.
                    return (E_Error.abortRecInProgress_);
                }

                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    // Only a timeout with auto recovery enabled runs AbortRecovery, on the calling
                    // thread. Its result replaces the write error, so even abortRecSuccess_ means
                    // this command's reply was never read.
                    if (g_AutoAbortRecovery && p_FtdiStatus == FT_STATUS.FT_TIMEOUT)
                    {
                        err2_ = AbortRecovery();
                        if (err2_ == E_Error.abortRecUnsupported_)
                        {
                            uUtility.ShowExclamMessage("USB3 abort recovery is not supported by this camera.",
                                                              "\r\n\n" + err2_.ToString(),
                                                              "Abort Recovery",
                                                              true);
                            return (err2_);
                        }
                        if (err2_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("USB3 abort recovery was unsuccessful.",
                                                              "\r\n\n" + err2_.ToString(),
                                                              "Abort Recovery",
                                                              true);
                            return (err2_);
                        }
                        else
                        {
                            return (E_Error.abortRecSuccess_);
                        }
                    }
                    else
                    {
                        uUtility.ShowExclamMessage("An error occurred while writing to the USB3 pipe.",
                                                          "\r\n\n" + p_FtdiStatus.ToString(),
                                                          "Write to USB3 Pipe",
                                                          true);
                        return (E_Error.writePipeErr_);
                    }
                }

                // Reading the reply is guarded by p_ReadPipeInProgress. If the capture task holds
                // it, this waits up to a second and then sets the flag itself.
                if (p_ReadPipeInProgress) { waitIfReadPipeInProgress(); }
                p_ReadPipeInProgress = true;

                // Collect reply from in pipe.
                p_FtdiStatus = p_D3xxDevice.ReadPipe(p_InPipeMsgID, bytesReceived_, (UInt32)4, ref bytesReceived2_);

                p_ReadPipeInProgress = false;

                // It is possible that an abort recovery was initiated by the Internal or External capture loop.
                // We need to inform SendCameraCommand() callers about what happened so that things quit smoothly 
                // or restart cleanly.
                if (p_AbortRecoveryInProgress)
                {
                    return (E_Error.abortRecInProgress_);
                }

                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    if (g_AutoAbortRecovery && p_FtdiStatus == FT_STATUS.FT_TIMEOUT)
                    {
                        err2_ = AbortRecovery();
                        if (err2_ == E_Error.abortRecUnsupported_)
                        {
                            uUtility.ShowExclamMessage("USB3 abort recovery is not supported by this camera.",
                                                              "\r\n\n" + err2_.ToString(),
                                                              "Abort Recovery",
                                                              true);
                            return (err2_);
                        }
                        if (err2_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("USB3 abort recovery was unsuccessful.",
                                                              "\r\n\n" + err2_.ToString(),
                                                              "Abort Recovery",
                                                              true);
                            return (err2_);
                        }
                        else
                        {
                            return (E_Error.abortRecSuccess_);
                        }
                    }
                    else
                    {
                        uUtility.ShowExclamMessage("An error occurred while reading from the USB3 pipe.",
                                                          "\r\n\n" + p_FtdiStatus.ToString(),
                                                          "Read from USB3 Pipe",
                                                          true);
                        return (E_Error.readPipeErr_); 
                    }
                }

                // A reply shorter than 4 bytes is rejected before the content checks, since the
                // remaining bytes would still hold the array's initial zeros.
                if (bytesReceived2_ < 4)
                {
                    uUtility.ShowExclamMessage("A wrong number of data bytes was read from the USB3 pipe.",
                                                      "\r\n\n" + bytesReceived2_.ToString(),
                                                      "Read from USB3 Pipe",
                                                      true);
                    return (E_Error.retNumBytes_);
                }

                if (bytesReceived_[0] != startCaptionU8_)
                {
                    uUtility.ShowExclamMessage("An incorrect command was included in the data read from the USB3 pipe.",
                                                      "\r\n\n" + bytesReceived_[0].ToString(),
                                                      "Read from USB3 Pipe",
                                                      true);
                    return (E_Error.retStartTransCmd_);
                }

                // With recMsgSize_ 2 the camera must report 1 in byte 1.
                if (bytesReceived_[1] != (recMsgSize_ - 1))
                {
                    uUtility.ShowExclamMessage("An incorrect number of message bytes was included in the data read from the USB3 pipe.",
                                                      "\r\n\n" + bytesReceived_[1].ToString(),
                                                      "Read from USB3 Pipe",
                                                      true);
                    return (E_Error.retMsgSize_); 
                }

                // Return reply.
                returnU16_ = (UInt16)bytesReceived_[2];
                // Reply bytes 2 and 3 form the result low byte first: 0x34 then 0x12 gives 0x1234
                // = 4660.
                returnU16_ = (UInt16)(returnU16_ + (256 * (UInt16)bytesReceived_[3]));
                return (E_Error.noErr_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
            finally
            {
                // Clearing the flag in finally also covers the early returns and exceptions that
                // follow the point where it was set.
                p_ReadPipeInProgress = false;
            }
        }

        #region Camera Operations

        // Atto320 = MCT
        //================================================================================================
        // G E T   F P G A   V E R S I O N
        //
        // This function is called by vCamOperation_Load() and vCamOperation_FormClosed().
        //
        public static E_Error GetFpgaVersion(ref UInt16 returnU16_)
        {
            // Asks for the FPGA version word. Atto640 and Atto1280 keep command byte 0 and still
            // send that frame.
            var cmd_ = (Byte) 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_GET_FPGA_VERSION_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        cmd_ = ATTO320_GET_FPGA_VERSION_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, 0, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   M I C R O   V E R S I O N
        //
        // This function is called by vCamOperation_Load() and vCamOperation_FormClosed().
        //
        public static E_Error GetMicroVersion(ref UInt16 returnU16_)
        {
            // Only Pico640 has a micro-version command; every other core sends command 0.
            var cmd_ = (Byte) 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_GET_MICRO_VERSION_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                return sendCameraCommand(cmd_, 0, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   T E S T   W O R D
        //
        // This function is called by CameraTest().
        //
        private static E_Error setTestWord(UInt16 word_,
                                           ref UInt16 returnU16_)
        {
            var cmd_ = (Byte) 0;
            // The word is split into bytes, with the low byte sent as data34_ and the high byte as
            // data56_. 0x1234 is therefore framed as 34 00 12 00 in bytes 3..6.
            var  byte0_ = (Byte)(word_ & 0xff);
            var byte1_ = (Byte)((word_ >> 8) & 0xff);
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_SET_TEST_WORD_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        cmd_ = ATTO320_SET_TEST_WORD_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, byte0_, byte1_, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   T E S T   W O R D
        //
        // This function is called by vCamOperation_FormClosed().
        //
        private static E_Error getTestWord(ref UInt16 returnU16_)
        {
            // Reads the test word back and returns the reply word in returnU16_.
            var cmd_ = (Byte) 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_GET_TEST_WORD_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        cmd_ = ATTO320_GET_TEST_WORD_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, 0, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   T E M P E R A T U R E
        //
        // This function is called by GetD3XXTemp() and setCalParams().
        //
        public static E_Error GetTemperature(E_AdcIndex adcIndex_, ref UInt16 returnU16_)
        {
            // The ADC index goes out as data34_, e.g. vtemp as 5. The raw reply word can be
            // converted with CalcTemperature.
            var cmd_ = (Byte) 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_GET_TEMPERATURE_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        cmd_ = ATTO320_GET_TEMPERATURE_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, (UInt16)adcIndex_, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // C A L C   T E M P E R A T U R E
        //
        // This function is called by processNewTemps() and displayMetaData(). 
        //
        public static Boolean CalcTemperature(E_AdcIndex adcIndex_, UInt16 valU16_, ref Double tempC_)
        {
            // Converts a raw ADC word to °C. The VTEMP channel uses a linear formula that depends
            // on the core; the other channels use a resistance ratio and a cubic logarithmic
            // curve. It returns true unless an exception is thrown, and for VTEMP on Atto640 or
            // Atto1280 tempC_ keeps its incoming value.
            Double vTemp_ = 0, r25_ = 0, rt_ = 0, logRt_ = 0;
            try
            {
                if (adcIndex_ == E_AdcIndex.vtemp)
                {
                    switch (uCal.g_Core)
                    {
                        case uCal.E_Core.Atto640: break;
                        case uCal.E_Core.Atto1280: break;

                        case uCal.E_Core.Pico640:
                        {
                            // Pico640 (VOx): convert counts to VTEMP volts, then to temperature relative to the reference point.
                            vTemp_ = -(valU16_ / 130545.72) + 2.3056;
                            // With the default references 2.166 V and 21.94 °C, a count of 18224
                            // gives vTemp ≈ 2.3056 − 0.1396 = 2.166, so tempC ≈ 21.94 plus
                            // g_VtempOffsetC. Each further 1000 counts lowers vTemp by about
                            // 0.00766 V and raises tempC by about 1.59 °C.
                            tempC_ = (-207.9) * (vTemp_ - p_VtempStr) + p_FpaTempStr + g_VtempOffsetC;
                            break;
                        }

                        // Atto320 scales counts linearly: 27083 counts × 0.00092308 ≈ 25.0 °C.
                        case uCal.E_Core.Atto320:
                        {
                            // Atto320 MCT: linear conversion of counts to temperature.
                            tempC_ = valU16_ * 0.0009230769230769231;
                            break;
                        }
                    }
                }
                else // one of the thermistors
                {
                    // 65535, the largest UInt16 count, would divide by zero in the ratio below, so
                    // it is reported as the fixed value −100.
                    if (valU16_ == 65535)
                    {
                        tempC_ = (-100);
                    }
                    else
                    {
                        // Multiplying and dividing by DC95F_R25C leaves the value at count/(65535
                        // − count). A count of 32768 gives 32768/32767 ≈ 1.00003, which is in
                        // range, and its log is almost 0, so the curve yields about 25.0 °C.
                        r25_ = (Double)DC95F_R25C * (Double)valU16_ / (65535 - valU16_) / DC95F_R25C;  // "DC95F_R25C" is included to round val to four decimal places.
                        if (r25_ >= DC95F_RT_R25_MIN && r25_ <= DC95F_RT_R25_MAX)
                        {
                            rt_ = r25_;
                            logRt_ = System.Math.Log(rt_);
                            tempC_ = 1 / (DC95F_COEFF_A + DC95F_COEFF_B * logRt_ + DC95F_COEFF_C * System.Math.Pow(logRt_, 2) + DC95F_COEFF_D * System.Math.Pow(logRt_, 3))
                                          - 273.15;
                        }
                        else
                        {
                            // Ratios outside 0.36036..3.274 give −200. Both −100 and −200
                            // therefore mark a reading with no valid temperature.
                            tempC_ = (-200);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return false;
            }
        }

        //================================================================================================
        // S E T   S E N S O R
        //
        // This function is called by InitSensor(), ResetSensor() and the register setters.
        //
        private static E_Error setSensor(UInt16   address_,
                                         UInt16   data_,
                                         ref UInt16 returnU16_)
        {
            // Writes data_ to sensor register address_, with the address as data34_ and the value
            // as data56_. The reply word comes back in returnU16_.
            Byte cmd_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_SET_SENSOR_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        cmd_ = ATTO320_SET_SENSOR_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                return sendCameraCommand(cmd_, address_, data_, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   S E N S O R
        //
        // This function is called by the register getters and SetRegGain().
        //
        private static E_Error getSensor(UInt16 address_,
                                         ref UInt16 returnU16_)
        {
            // Reads sensor register address_. Callers in this class cast the reply to Byte and
            // keep only its low 8 bits.
            var cmd_ = (Byte) 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_GET_SENSOR_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        cmd_ = ATTO320_GET_SENSOR_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                return sendCameraCommand(cmd_, address_, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // W R I T E   E E P R O M
        //
        private static E_Error writeEeprom(UInt16 address_,
                                           UInt16 data_,
                                           ref UInt16 returnU16_)
        {
            // Writes one EEPROM word, with the address as data34_ and the value as data56_.
            // SetCamSerNum and SetFrameRate pass single-byte values.
            var cmd_ = (Byte) 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_WRITE_EEPROM_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        cmd_ = ATTO320_WRITE_EEPROM_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, address_, data_, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // R E A D   E E P R O M
        //
        // This function is called by GetCamSerNum() and GetFrameRate().
        //
        private static E_Error readEeprom(UInt16   address_,
                                          ref UInt16 returnU16_)
        {
            // Reads one EEPROM word at address_. GetCamSerNum and GetFrameRate keep only its low
            // byte.
            var cmd_ = (Byte) 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_READ_EEPROM_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        cmd_ = ATTO320_READ_EEPROM_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, address_, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S T A R T   A C Q U I S I T I O N
        //
        // This function is called by StartCapture(), StopCapture(), AbortRecovery() and ReadMetaData().
        //
        private static E_Error startAcquisition(e_Acquisition state_)
        {
            // Sends start (1) or stop (0) to the image sequencer. StartCapture, StopCapture,
            // AbortRecovery and ReadMetaData all use it; during recovery it gets past
            // sendCameraCommand's entry check only because p_AbortRecoveryAcquisition is set.
            var cmd_ = (Byte) 0;
            UInt16 returnU16_ = 0;

            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_START_ACQUISITION_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        cmd_ = ATTO320_START_ACQUISITION_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, (UInt16)state_, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   S R C   M U X
        //
        // This function is called by CheckImageSource().
        //
        public static E_Error SetSrcMux(E_Src_Mux source_)
        {
            // Selects the image source by sending the E_Src_Mux value as data34_; the reply word
            // is discarded.
            var cmd_ = (Byte) 0;
            UInt16 returnU16_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_SET_SRC_MUX_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        cmd_ = ATTO320_SET_SRC_MUX_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, (UInt16)source_, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        //
        // This function is called by InitSensor() (ATTO320).
        //
        private static E_Error resetSensor(e_ResetSensor state_)
        {
            // Sends the reset state as data34_. The reply is discarded and only the error code is
            // returned.
            var cmd_ = (Byte) 0;
            UInt16 returnU16_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_RESET_SENSOR_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        cmd_ = ATTO320_RESET_SENSOR_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, (UInt16)state_, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   A D C   S H I F T   P H A S E
        //
        // This function is called by vCamSetup_Load() and cpmSetAdcClockPhase().
        //
        public static E_Error SetAdcShiftPhase(E_PhaseShift direction_)
        {
            // Only Pico640 gets a real command byte; other cores send command 0. The counter
            // changes after the send whatever the send returned.
            var returnError_ = E_Error.noErr_;
            var cmd_ = (Byte) 0;
            UInt16 returnU16_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_SHIFT_ADC_CLOCK_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }


                switch (direction_)
                {
                    case E_PhaseShift.positive:
                        {
                            returnError_ = sendCameraCommand(cmd_, 1, 0, 4, 2, ref returnU16_);
                            g_AdcPhaseShiftInc = g_AdcPhaseShiftInc + 1;
                            break;
                        }

                    case E_PhaseShift.negative:
                        {
                            returnError_ = sendCameraCommand(cmd_, 0, 0, 4, 2, ref returnU16_);
                            g_AdcPhaseShiftInc = g_AdcPhaseShiftInc - 1;
                            break;
                        }
                }


                return returnError_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   A L I G N   I M A G E
        //
        // This function is called by InitSensor().
        //
        public static E_Error SetAlignImage(Byte offset_)
        {
            // Sends the align-image offset as data34_; InitSensor passes p_AlignImage (1..16 from
            // the INI, default 12). Only Pico640 has the command.
            Byte cmd_ = 0;
            UInt16 returnU16_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_ALIGN_IMAGE_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                return sendCameraCommand(cmd_, offset_, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   F P G A
        //
        // This function is called by ResetSensor().
        //
        private static E_Error setFpga(UInt16   address_,
                                       UInt16   data_)
        {
            // Writes an FPGA register through the Pico640 set-FPGA command. ResetSensor uses it
            // for the sensor and PLL reset lines.
            Byte cmd_ = 0;
            UInt16 returnU16_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_SET_FPGA_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, address_, data_, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   F P G A
        //
        // This function is called by ResetSensor().
        //
        private static E_Error getFpga(UInt16  address_,
                                       ref Byte returnByte_)
        {
            // Returns only the low byte of the reply in returnByte_. It assigns it even when the
            // command failed, in which case the value comes from the zero-initialised reply word.
            Byte cmd_ = 0;
            UInt16 returnU16_ = 0;
            E_Error error_;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_GET_FPGA_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                error_ = sendCameraCommand(cmd_, address_, 0, 4, 2, ref returnU16_);
                returnByte_ = (Byte) returnU16_;
                return error_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   B I A S   D A C
        //
        // This function is called by setCalParams().
        //
        public static E_Error SetBiasDac(Byte   dacNum_, 
                                         UInt16 valU16_)
        {
            // Sends the DAC number as data34_ and the 16-bit count as data56_; e.g. GFID at 2.8 V
            // goes out as DAC 4 with 36699 counts. Pico640 only.
            Byte cmd_ = 0;
            UInt16 returnU16_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_SET_BIAS_DAC_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, dacNum_, valU16_, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   B I A S   D A C
        //
        public static E_Error GetBiasDac(Byte   dacNum_, 
                                         ref UInt16 returnU16_)
        {
            // Reads a DAC count back by DAC number into returnU16_. Pico640 only.
            Byte cmd_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_GET_BIAS_DAC_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                return sendCameraCommand(cmd_, dacNum_, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   G A I N
        //
        // This function is called by setCalParams().
        //
        public static E_Error SetGain(Byte gain_)
        {
            // Only Pico640 sends a command. Other cores return noErr_ without touching the camera,
            // and Atto320 gain is handled by SetRegGain instead.
            var error_ = E_Error.noErr_;
            UInt16 returnU16_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        error_ = sendCameraCommand(PICO640_SET_GAIN_CMD, gain_, 0, 4, 2, ref returnU16_);
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                return error_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   I N T E G R A T I O N   T I M E
        //
        // This function is called by vCamSetup_Load(), SetCalParams() and cmdGetTint().
        //
        public static E_Error SetIntegrationTime(UInt16 tintU16_)
        {
            // Sends the count unchanged. At 0.05 µs per count on Pico640, 627 is 31.35 µs.
            var cmd_ = (Byte) 0;
            UInt16 returnU16_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_SET_TINT_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                return sendCameraCommand(cmd_, tintU16_, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // R E S E T   F R A M E   C O U N T
        //
        public static E_Error ResetFrameCount()
        {
            // Asks the camera to zero its frame counter, which is the value parseMetaData later
            // reads into p_ReadFrameCount.
            Byte cmd_ = 0;
            UInt16 returnU16_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        cmd_ = PICO640_RESET_FRAME_COUNT_CMD;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                return sendCameraCommand(cmd_, 0, 0, 4, 2, ref returnU16_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // R E S E T   S E N S O R				
        //
        public static E_Error ResetSensor()
        {
            // Holds the sensor and PLL in reset, releases the PLL, polls PLL_LOCKED until it is
            // non-zero, and releases the sensor. It then programs frame timing, the VTEMP circuit,
            // the readout window, the three DAC registers and REG_CFG. Every write is checked, and
            // the first failure is shown and returned.
            var error_ = E_Error.noErr_;
            Byte readByte_ = 0;
            UInt16 ui16Return_ = 0;
            try
            {
                // nRST Sensor = 0
                error_ = setFpga(NRST_SENSOR, 0);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetFpga(NRST_SENSOR, 0) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // nRST_PLL = 0
                error_ = setFpga(NRST_PLL, 0);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetFpga(NRST_PLL, 0) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // nRST_PLL = 1
                error_ = setFpga(NRST_PLL, 1);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetFpga(NRST_PLL, 1) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // Loop until PLL_LOCKED = 1
                do
                {
                    // This poll has no count or time limit. It ends only when the lock byte reads
                    // non-zero or getFpga returns an error.
                    error_ = getFpga(PLL_LOCKED, ref readByte_);
                    if (error_ != E_Error.noErr_)
                    {
                        uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                          "\r\n\ngetFpga(PLL_LOCKED) " + 
                                                          error_.ToString(),
                                                          "Reset Sensor",
                                                          true);
                        return error_;
                    }
                } while (readByte_ == 0);

                // nRST_SENSOR = 1
                error_ = setFpga(NRST_SENSOR, 1);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetFpga(NRST_SENSOR, 1) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // Set the frame interline delay register 98 (0x62) to "0" to operate in global shutter mode.
                // Set the frame interframe delay register 86 (0x56) to 1 or more to provide a time to distinctly see that 
                // the pulses grouped in the strip charter correspond to two separate frames.
                // These register SHADOW values get copied to registers in OFT when FRAME_START = 1.
                error_ = setSensor(INTERFRAME, 1, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(INTERFRAME, 1) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // INTERLINE is written after INTERFRAME, and both must succeed before the VTEMP
                // and window registers are touched.
                error_ = setSensor(INTERLINE, 0, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(INTERLINE, 0) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // Switch off vTemp circuit.
                error_ = setSensor(VTEMP, 0, ref ui16Return_); // 2.1V enables vTemp circuit.
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(VTEMP, 0) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // Set ROI register for PCO640.
                // YMINA 0x43, YMINB 0x44
                error_ = setSensor(YMINA, 0, ref ui16Return_); // Defaults should be YMIN=0x0000 and YMAX=0x7ff.
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(YMINA, 0) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // Both halves of the window minimum are zeroed before the maximum pairs are
                // written.
                error_ = setSensor(YMINB, 0, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(YMINB, 0) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // YMAXA 0x45, YMAXB 0x46
                error_ = setSensor(YMAXA, 0x1, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(YMAXA, 0x01) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                error_ = setSensor(YMAXB, 223, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(YMAXB, 0xdf) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // XMINA 0x47, XMINB 0x48
                error_ = setSensor(XMINA, 0, ref ui16Return_);  // Defaults should be XMIN=0x0000 and XMAX=0x280.
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(XMINA, 0) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                error_ = setSensor(XMINB, 0, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(XMINB, 0) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // XMAXA 0x49, XMAXB 0x4a
                error_ = setSensor(XMAXA, 0x2, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(XMAXA, 0x02) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                error_ = setSensor(XMAXB, 127, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(XMAXB, 0x7f) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // Start bias dac control registers to values suitable for bringup.
                // Values from 128 (0x80) to4095 (0xfff) are possible but under control of DAC stack.
                error_ = setSensor(DACGSK_B, 0x0, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(DACGSK_B, 0) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // The three DAC registers are all zeroed here; SetCalParams later writes
                // calibrated values through its own path.
                error_ = setSensor(DACGSK_A, 0x0, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(DACGSK_A, 0) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                error_ = setSensor(DACGFID, 0x0, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(DACGFID, 0) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // Set REG_CFG bit0 (Set Register Configuration to Register) and bit2 (Start Acquisition).
                error_ = setSensor(REG_CFG, 1, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(REG_CFG, 1) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                // REG_CFG is written twice: first with only bit 0 set (1), then with bits 0 and 2
                // set (5), so bit 2 is never set without bit 0.
                error_ = setSensor(REG_CFG, 1 + 4, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The sensor could not be reset.",
                                                      "\r\n\nsetSensor(REG_CFG, 5) " +
                                                      error_.ToString(),
                                                      "Reset Sensor",
                                                      true);
                    return error_;
                }

                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // I N I T   S E N S O R				
        //
        // Called as a "PASSTHRU" in the FCU.vb of Project_tlb by USB3_CONNECT_TO_DEVICE.
        //
        public static E_Error InitSensor()
        {
            // Prepares the sensor after connect. Pico640 only gets the align-image offset. Atto320
            // is pulsed through reset, then after 100 ms delays the sequence is started and the
            // ADC is set to free run. Success sets g_SensorInitialized.
            var error_ = E_Error.noErr_;
            UInt16 ui16Return_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        // Not resetting the sensor in case the way it is set up in FPAx is defeated.
                        error_ = SetAlignImage(p_AlignImage);
                        if (error_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("Align image could not be set.",
                                                       "\r\n\n" + error_.ToString(),
                                                       "Set Align Image",
                                                       true);
                            return error_;
                        }

                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        // Return codes in the Atto320 branch are not tested, so for this core the
                        // method returns noErr_ unless something throws.
                        resetSensor(e_ResetSensor.reset);
                        resetSensor(e_ResetSensor.normal);
                        uUtility.DelayMs(100);

                        // Start acquisition.
                        error_ = setSensor(START_SEQ_REG, START_SEQ_VAL, ref ui16Return_);
                        uUtility.DelayMs(100);

                        // Free Run
                        error_ = setSensor(ADC_CAL_REG, ADC_CAL_RUN_FREE_RUN_VAL, ref ui16Return_);
                        break;
                    }   
                    
                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                // Atto640 and Atto1280 reach this point without any command and are still marked
                // initialised.
                g_SensorInitialized = true;
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                g_SensorInitialized = false;
                uUtility.ShowExclamMessage("An error occurred while initializing the image sensor.",
                                           "\r\n\n" + E_Error.unhandled_.ToString(),
                                           "Initialize Image Sensor",
                                           true);
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   C A L   P A R A M S
        //
        // This function is called by AddLens(), cboGain_SelectedIndexChanged(), cboLens_SelectedIndexChanged(),
        // cmdGetLimits_Click(), cmdLoadCalGain_Click(), cmdLoadCalGfid_Click(), cmdLoadCalGsk_Click(), 
        // cmdLoadCalIntTime_Click(), INIT_SENSOR(), udDetTempMaxC_ValueChanged(), udDetTempMinC_ValueChanged() 
        // and vCamOperation_HelpButtonClicked().
        //
        public static E_Error SetCalParams()
        {
            // Writes gain, integration time, GFID and GSK for uCal.g_Lens and uCal.g_Range,
            // pausing thermal capture during the writes. Afterwards it stamps
            // pCamOperation.g_SetDetParamsCounts, and checkToProcessNewImage drops images until
            // g_CalPostChangeDelaySec have passed since that stamp.
            var error_ = E_Error.noErr_;
            var captureAllState_ = false;

            try
            {
                captureAllState_ = uImage.g_Capturing;
                // Capture is paused only if it was on at entry. Any error return below comes
                // before the resume, so capture stays stopped after a failed write.
                if (captureAllState_) 
                {
                    uImage.Set_Capturing(uImage.E_CaptureType.thermal, false, true, true);
                }

                switch (uCal.g_Core)
                {
                    // Pico640 sends the gain through its own command, while Atto320 rewrites bits
                    // 6..4 of GAIN_IMG. Atto640 and Atto1280 skip every parameter in all four
                    // switches.
                    case uCal.E_Core.Pico640:
                    {
                        // CINT (this is the embedded gain register)
                        error_ = SetGain((Byte)p_Gain[uCal.g_Lens, uCal.g_Range]);
                        if (error_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("The CINT register could not be written.",
                                                       "\r\n\n" + error_.ToString(),
                                                       "Write CINT Register",
                                                       true);
                            return error_;
                        }

                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        // CINT (this is the embedded gain register)
                        error_ = SetRegGain(p_Gain[uCal.g_Lens, uCal.g_Range]);
                        if (error_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("The CINT register could not be written.",
                                                       "\r\n\n" + error_.ToString(),
                                                       "Write CINT Register",
                                                       true);
                            return error_;
                        }

                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                
                switch (uCal.g_Core)
                {
                    // At 9 Hz, a Pico640 integration time below 697 counts stops here with
                    // frameRate_ after the gain has already been written. For example 627 counts
                    // is refused and 697 is accepted.
                    case uCal.E_Core.Pico640:
                    {
                        // 9Hz can not support a short integration time.
                        if (g_FrameRate == E_FrameRate.Hz9_ && p_Tint[uCal.g_Lens, uCal.g_Range] < PICO640_9HZ_TINT_MIN)
                        {
                            uUtility.ShowExclamMessage("Integration time was set too low for the permitted frame rate.",
                                                       "\r\n\n" + error_.ToString(), "Set Integration Time", true);
                            return E_Error.frameRate_;
                        }

                        // Pico640 takes the count in a single command; Atto320 splits it over two
                        // register writes in SetRegTint.
                        error_ = SetIntegrationTime(p_Tint[uCal.g_Lens, uCal.g_Range]);

                        if (error_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("The TINT registers could not be written.",
                                                       "\r\n\n" + error_.ToString(),
                                                       "Write TINT Register",
                                                       true);
                            return error_;
                        }

                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        // Integration time.
                        error_ = SetRegTint(p_Tint[uCal.g_Lens, uCal.g_Range]);
                        if (error_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("The TINT registers could not be written.",
                                                       "\r\n\n" + error_.ToString(),
                                                       "Write TINT Registers",
                                                       true);
                            return error_;
                        }

                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                switch (uCal.g_Core)
                {
                    // Pico640 GFID and GSK go through the bias DAC command as 16-bit counts.
                    // Atto320 writes them to sensor registers, GFID as one byte and GSK as two.
                    case uCal.E_Core.Pico640:
                    {
                        // VCIRCUIT_GFID_REG
                        error_ = SetBiasDac(PICO640_DAC_NUMBER_GFID, p_Gfid[uCal.g_Lens, uCal.g_Range]);
                        if (error_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("The GFID register could not be written.",
                                                       "\r\n\n" + error_.ToString(),
                                                       "Write GFID Register",
                                                       true);
                            return error_;
                        }

                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        // Page 9 of the Atto320 Register List.
                        error_ = SetRegGfid(p_Gfid[uCal.g_Lens, uCal.g_Range]);
                        if (error_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("The GFID register could not be written.",
                                                       "\r\n\n" + error_.ToString(),
                                                       "Write GFID Register",
                                                       true);
                            return error_;
                        }

                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        // VCIRCUIT_GSK_REG
                        error_ = SetBiasDac(PICO640_DAC_NUMBER_GSK, p_Gsk[uCal.g_Lens, uCal.g_Range]);
                        if (error_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("The GSK registers could not be written.",
                                                       "\r\n\n" + error_.ToString(),
                                                       "Write GSK Registers",
                                                       true);
                            return error_;
                        }

                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        // Page 9 of the Atto320 Register List.
                        error_ = SetRegGsk(p_Gsk[uCal.g_Lens, uCal.g_Range]);
                        if (error_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("The GSK registers could not be written.",
                                                       "\r\n\n" + error_.ToString(),
                                                       "Write GSK Registers",
                                                       true);
                            return error_;
                        }

                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                // The stamp is taken only after all four writes succeed; images arriving within
                // g_CalPostChangeDelaySec of it are skipped.
                QueryPerformanceCounter(out pCamOperation.g_SetDetParamsCounts);

                // If not capturing, resume capture if it was capturing at function entry.
                if (captureAllState_ && !uImage.g_Capturing) 
                {
                    uImage.Set_Capturing(uImage.E_CaptureType.thermal, true, true, true);
                }
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                // An exception marks the sensor uninitialised, whereas an error code returned by
                // one of the writes does not.
                g_SensorInitialized = false;
                uUtility.ShowExclamMessage("An error occurred while setting the camera calibration parameters.",
                                                  "\r\n\n" + E_Error.unhandled_.ToString(),
                                                  "Set Camera Calibration Parameters",
                                                  true);
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   R E G   G A I N
        //
        public static E_Error SetRegGain(E_Gain gain_)
        {
            // Reads GAIN_IMG, sets bits 6..4 to the gain's three-bit pattern and writes the byte
            // back, so the other five bits keep their current values. For example, reading 0x0F
            // and setting gain_5 (101) writes 0x5F.
            var error_ = E_Error.noErr_;
            UInt16 ui16Val_ = 0, ui16Return_ = 0;
            Byte readByte_ = 0;
            try
            {
                // Get current value in the register.
                error_ = getSensor(GAIN_IMG, ref ui16Val_);
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }
                // Only the low byte of the reply is kept and rewritten.
                readByte_ = (Byte)ui16Val_;

                // Set the bit we are interested in (and write the register).
                switch (gain_)
                {
                    case E_Gain.gain_0:
                    {
                        uUtility.SetByteBit(ref readByte_, 6, false);
                        uUtility.SetByteBit(ref readByte_, 5, false);
                        uUtility.SetByteBit(ref readByte_, 4, false);
                        break;
                    }

                    case E_Gain.gain_1:
                    {
                        uUtility.SetByteBit(ref readByte_, 6, false);
                        uUtility.SetByteBit(ref readByte_, 5, false);
                        uUtility.SetByteBit(ref readByte_, 4, true);
                        break;
                    }

                    case E_Gain.gain_2:
                    {
                        uUtility.SetByteBit(ref readByte_, 6, false);
                        uUtility.SetByteBit(ref readByte_, 5, true);
                        uUtility.SetByteBit(ref readByte_, 4, false);
                        break;
                    }

                    case E_Gain.gain_3:
                    {
                        uUtility.SetByteBit(ref readByte_, 6, false);
                        uUtility.SetByteBit(ref readByte_, 5, true);
                        uUtility.SetByteBit(ref readByte_, 4, true);
                        break;
                    }

                    case E_Gain.gain_4:
                    {
                        uUtility.SetByteBit(ref readByte_, 6, true);
                        uUtility.SetByteBit(ref readByte_, 5, false);
                        uUtility.SetByteBit(ref readByte_, 4, false);
                        break;
                    }

                    case E_Gain.gain_5:
                    {
                        uUtility.SetByteBit(ref readByte_, 6, true);
                        uUtility.SetByteBit(ref readByte_, 5, false);
                        uUtility.SetByteBit(ref readByte_, 4, true);
                        break;
                    }
                }
                // If this write fails after a successful read, the write's error is returned and
                // the register keeps its previous value.
                error_ = setSensor(GAIN_IMG, readByte_, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   R E G   G A I N
        //
        // This function is called by ExtSync_Timer_Tick.
        //
        public static E_Error GetRegGain(ref E_Gain gain_)
        {
            // Decodes bits 6..4 of GAIN_IMG. Patterns 000 through 101 map to gain_0 through
            // gain_5, and the two remaining patterns, 110 and 111, are also reported as gain_5.
            var error_ = E_Error.noErr_;
            Boolean  bit6_ = false, bit5_ = false, bit4_ = false;
            UInt16 ui16Val_  = 0;
            try
            {
                // Get current value in the register.
                error_= getSensor(GAIN_IMG, ref ui16Val_);
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }
                Byte readByte_  = (Byte)ui16Val_;
                
                // See if any bits indicate what we are looking for.			    
                bit6_ = uUtility.IsByteBitSet(readByte_, 6);
                bit5_ = uUtility.IsByteBitSet(readByte_, 5);
                bit4_ = uUtility.IsByteBitSet(readByte_, 4);
                if ((bit6_ && bit5_ && bit4_) ||
                    (bit6_ && bit5_ && !bit4_) ||
                    (bit6_ && !bit5_ && bit4_))
                {
                    gain_ = E_Gain.gain_5;
                }
                else if (bit6_ && !bit5_ && !bit4_)
                {
                    gain_ = E_Gain.gain_4;
                }
                else if ((!bit6_ && bit5_ && bit4_))
                {
                    gain_ = E_Gain.gain_3;
                }
                else if (!bit6_ && bit5_ && !bit4_)
                {
                    gain_ = E_Gain.gain_2;
                }
                else if (!bit6_ && !bit5_ && bit4_)
                {
                    gain_ = E_Gain.gain_1;
                }
                else if (!bit6_ && !bit5_ && !bit4_)
                {
                    gain_ = E_Gain.gain_0;
                }
                else 
                {
                    return E_Error.outOfRange_;
                }
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   R E G   T I N T
        //
        public static E_Error SetRegTint(UInt16 tint_)
        {
            // Writes the count's high byte to TINT_A_REG first, then its low byte to TINT_B_REG;
            // 307 (0x0133) writes 0x01 and then 0x33. A failed first write returns before the
            // second is attempted.
            var error_ = E_Error.noErr_;
            Byte byteA_ = 0, byteB_ = 0;   
            UInt16 ui16Return_ = 0;
            try
            {
                // Get MSB.
                byteA_ = (Byte)(tint_ >> 8);
                error_ = setSensor(TINT_A_REG, byteA_, ref ui16Return_); 
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }

                // Get LSB.
                byteB_ = (Byte)(tint_ & 0xff); 
                error_ = setSensor(TINT_B_REG, byteB_, ref ui16Return_);
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   R E G   T I N T
        //
        public static E_Error GetRegTint(ref UInt16 returnU16_)
        {
            // Reads TINT_A and TINT_B, clears bits 6 and 7 of the high byte and combines the two
            // as high × 256 + low. The result is then checked against the core's count range:
            // 1..8000 for Pico640, 1..2000 for Atto320. For example, 0xC1 and 0x33 become 0x01 and
            // 0x33, i.e. 307.
            var error_ = E_Error.noErr_;
            UInt16 ui16Return_ = 0;
            Byte readByteA_ = 0, readByteB_ = 0;   
            UInt16 result_ = 0;
            Double factor_ = 0;
            UInt16 minVal_ = 0;
            UInt16 maxVal_ = 0;
            
            try
            {
                // Get MSB.
                error_ = getSensor(TINT_A_REG, ref ui16Return_); 
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }
                readByteA_ = (Byte)ui16Return_;

                // Get LSB.
                error_ = getSensor(TINT_B_REG, ref ui16Return_); 
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }
                readByteB_ = (Byte)ui16Return_;

                // Mask off upper two bits since we know they are zero and package result.                    
                uUtility.SetByteBit(ref readByteA_, 6, false);
                uUtility.SetByteBit(ref readByteA_, 7, false);
                result_ = (UInt16)((readByteA_*256) + readByteB_);

                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        factor_ = 0.05;
                        minVal_ = PICO640_TINT_MIN;
                        maxVal_ = (UInt16)(Math.Truncate(PICO640_TINT_MICRO_S_MAX / factor_));
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        factor_ = 0.2;
                        minVal_ = ATTO320_TINT_MIN;
                        maxVal_ = (UInt16)(Math.Truncate(ATTO320_TINT_MICRO_S_MAX/factor_));
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                // Atto640 and Atto1280 keep both limits at 0, so any non-zero reading gives
                // outOfRange_ and returnU16_ keeps its old value.
                if (result_ < minVal_ || result_ > maxVal_)
                {
                    return E_Error.outOfRange_;
                }

                // All okay!
                returnU16_ = result_;
                return error_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   T I N T   M I C R O   S E C
        //
        // This function is called by displayMetaData().
        //
        public static void GetTintMicroSec(UInt16 tintU16_, 
                                           ref Double tintMicroS_)
        {
            // Multiplies counts by 0.05 µs for Pico640 or 0.2 µs for Atto320; other cores keep
            // factor 0 and get 0. An exception is logged and leaves tintMicroS_ unchanged.
            Double factor_ = 0;
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        factor_ = 0.05;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        factor_ = 0.2;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                tintMicroS_ = (tintU16_ * factor_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //================================================================================================
        // S E T   R E G   G F I D
        //
        // This function is called by setCalParams() and cmdLoadCalParams().
        //
        public static E_Error SetRegGfid(UInt16 gfid_)
        {
            // Only the low byte of gfid_ is written: 175 (0xAF) writes 0xAF, and a value such as
            // 0x0123 would write 0x23. The Atto320 limits of 67..220 fit in one byte.
            var error_ = E_Error.noErr_;
            Byte byte0_ = 0;
            UInt16 ui16Return_ = 0;
            try
            {
                byte0_ = (Byte)(gfid_ & 0xff);
                error_ = setSensor(GFID_REG, byte0_, ref ui16Return_); 
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   R E G   G F I D
        //
        public static E_Error GetRegGfid(ref UInt16 returnU16_)
        {
            // Reads GFID_REG as one byte and accepts it only within 67..220 for Atto320. The other
            // cores keep limits of 0, so only a zero reading passes there.
            var error_ = E_Error.noErr_;
            UInt16 ui16Return_ = 0;
            UInt16 readByte0_ = 0;
            UInt16 minByteA_ = 0, maxByteA_ = 0;
            try
            {
                // Get value register (bit 7 and 6 are don't cares).
                error_ = getSensor(GFID_REG, ref ui16Return_); 
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }
                readByte0_ = (Byte)ui16Return_;

                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Atto320:
                    {
                        // GFID = 0.0111*Data + 0.7503
                        // 1.5v = 67
                        // 3.2v = 220
                        minByteA_ = 67;
                        maxByteA_ = 220;
                        break;
                    }

                    case uCal.E_Core.Pico640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                if (readByte0_ < minByteA_ || readByte0_ > maxByteA_)
                {
                    return E_Error.outOfRange_;
                }

                // All okay!
                returnU16_ = readByte0_;
                return error_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   R E G   G S K
        //
        // This function is called by setCalParams() and cmdLoadCalParams().
        //
        public static E_Error SetRegGsk(UInt16 gsk_)
        {
            // Writes bits 15..8 to GSK_A_REG and bits 7..0 to GSK_B_REG, high byte first; 374
            // (0x0176) writes 0x01 and then 0x76.
            var error_ = E_Error.noErr_;
            Byte byteA_ = 0, byteB_ = 0;
            UInt16 ui16Return_ = 0;
            try
            {
                byteA_ = (Byte)(gsk_ >> 8);
                error_ = setSensor(GSK_A_REG, byteA_, ref ui16Return_); // "Chr(76)" decimal = "4c" hex
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }

                byteB_ = (Byte)(gsk_ & 0xff);
                error_ = setSensor(GSK_B_REG, byteB_, ref ui16Return_); // "Chr(77)" decimal = "4d" hex
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }

                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        /// <summary>
        /// Reads GSK_A (high) and GSK_B (low) and clears bits 2..7 of the high byte, giving a
        /// 10-bit count of at most 1023. The count is accepted only within 116..974 for Atto320.
        /// For example, 0xFD and 0x76 become 0x01 and 0x76, which is 374, the default. Other cores
        /// keep limits of 0, so only 0 passes.
        /// </summary>
        public static E_Error GetRegGsk(ref UInt16 returnU16_)
        {
            var error_ = E_Error.noErr_;
            UInt16 ui16Return_ = 0;
            Byte readByteA_ = 0, readByteB_ = 0;
            UInt16 result_ = 0;
            UInt16 minVal_ = 0;
            UInt16 maxVal_ = 0;

            try
            {
                // Get current value in the register.
                error_ = getSensor(GSK_A_REG, ref ui16Return_); 
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }
                readByteA_ = (Byte)ui16Return_;

                // Get current value in the register.
                error_ = getSensor(GSK_B_REG, ref ui16Return_); 
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }
                readByteB_ = (Byte)ui16Return_;                    

                // Mask off bits we are not using and package the result.                    
                uUtility.SetByteBit(ref readByteA_, 2, false);
                uUtility.SetByteBit(ref readByteA_, 3, false);
                uUtility.SetByteBit(ref readByteA_, 4, false);
                uUtility.SetByteBit(ref readByteA_, 5, false);
                uUtility.SetByteBit(ref readByteA_, 6, false);
                uUtility.SetByteBit(ref readByteA_, 7, false);
                result_ = (UInt16)((readByteA_ * 256) + readByteB_);

                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Atto320:
                    {
                        minVal_ = 116;
                        maxVal_ = 974;
                        break;
                    }

                    case uCal.E_Core.Pico640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                if (result_ < minVal_ || result_ > maxVal_)
                {
                    return E_Error.outOfRange_;
                }

                // All okay!
                returnU16_ = result_;
                return error_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   C A M   S E R   N U M
        //
        // This function is called by vCamSetup_Load() and vCamOperation_FormClosed().
        //
        public static E_Error GetCamSerNum(ref String serNumStr_)
        {
            // Reads the length word at SERIAL_NUMBER_REGISTER_START and rejects lengths outside
            // 2..15. It then reads one character from each following EEPROM address and decodes
            // the low bytes as ASCII into serNumStr_. g_CamSerNumStatus records each outcome
            // except an exception, which leaves it unchanged.
            var        error_ = E_Error.noErr_;
            var        serNumLength_ = 0;
            UInt16        tempU16_ = 0;
            Byte        tempU8_ = 0;

            var        serNumU8_ = null as Byte[];
            try
            {
                // Serial number number length.
                error_ = readEeprom(SERIAL_NUMBER_REGISTER_START, ref tempU16_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The camera serial number could not be read.",
                                                      "\r\n\n" + error_.ToString(),
                                                      "Read Serial Number",
                                                      true);
                    g_CamSerNumStatus = E_SerNumStatus.readErr_;
                    return error_;
                }
                serNumLength_ = tempU16_;

                // Check if the serial number size is valid. Get out if not!
                if (serNumLength_ < 2 || serNumLength_ > 15)
                {
                    uUtility.ShowExclamMessage("The camera serial number length is not valid.",
                                                      "\r\n\n" + serNumLength_.ToString(),
                                                      "Read Serial Number",
                                                      true);
                    g_CamSerNumStatus = E_SerNumStatus.wrongLength_;
                    return E_Error.serNumLength_;
                }

                // Initialize serial number array.
                serNumU8_ = new byte[serNumLength_];

                // Read the serial number.
                for (Int32 addr_ = 0; addr_ < serNumLength_; addr_++)
                {
                    // Read a camera register.
                    error_ = readEeprom((UInt16)(SERIAL_NUMBER_REGISTER_START + addr_ + 1), ref tempU16_);
                    if (error_ != E_Error.noErr_)
                    {
                        uUtility.ShowExclamMessage("The camera serial number is not valid.",
                                                          "\r\n\n" + error_.ToString(),
                                                          "Read Serial Number",
                                                          true);
                        g_CamSerNumStatus = E_SerNumStatus.notValid_;
                        return error_;
                    }
                    // Only the low byte of each EEPROM word is kept as a character code.
                    tempU8_ = (Byte)tempU16_;

                    // Otherwise valid, so store it in the serial number array if valid.
                    serNumU8_[addr_] = tempU8_;
                }

                // Translate the serial number into a string.
                serNumStr_ = Encoding.ASCII.GetString(serNumU8_);
                // Encoding.ASCII turns any byte above 127 into '?', so the returned text always
                // has serNumLength_ characters.
                g_CamSerNumStatus = E_SerNumStatus.valid_;

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   C A M   S E R   N U M
        //
        // This function is called by vCamSetup_Load() and vCamOperation_FormClosed().
        //
        public static E_Error SetCamSerNum(String serNumStr_)
        {
            // Validates 2..15 characters, writes the length to SERIAL_NUMBER_REGISTER_START and
            // then one character per following address, the layout GetCamSerNum reads back. A null
            // string throws on Length and returns unhandled_. A failure partway through leaves the
            // addresses written so far changed.
            var  serNumLength_ = 0;
            var  error_ = E_Error.noErr_;
            Byte[] serNumU8_ = null;
            var  chrIndx_ = 0;
            UInt16  tempU16_ = 0;
            try
            {
                // String length equals byte count here because Encoding.ASCII produces one byte
                // per character, writing '?' for any non-ASCII one.
                serNumLength_ = serNumStr_.Length;

                // Check if the serial number size is valid. Get out if not!
                if ( serNumLength_ < 2 || serNumLength_ > 15)
                {
                    uUtility.ShowExclamMessage("The camera serial number is not valid.",
                                                      "\r\n\n" + serNumLength_.ToString(),
                                                      "Write Serial Number",
                                                      true);
                    return E_Error.serNumLength_;
                }

                // Translate the string into an array.
                serNumU8_ = Encoding.ASCII.GetBytes(serNumStr_);

                // Store the serial number in the EEPROM.
                // Write the number of registers in the serial number prior to each serial number.
                error_ = writeEeprom(SERIAL_NUMBER_REGISTER_START, (Byte)serNumLength_ , ref tempU16_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The serial number could not be written.",
                                                      "\r\n\n" + error_.ToString(),
                                                      "Write Serial Number",
                                                      true);
                    return error_;
                }

                // Write the serial number.
                for (chrIndx_ = 0; chrIndx_ < serNumLength_; chrIndx_++)
                {
                    // Character i goes to address 84 + i; a 5-character number fills addresses
                    // 84..88 after the length at 83.
                    error_ = writeEeprom((UInt16)(SERIAL_NUMBER_REGISTER_START + chrIndx_ + 1), serNumU8_[chrIndx_], ref tempU16_);
                    if (error_ != E_Error.noErr_)
                    {
                        uUtility.ShowExclamMessage("The serial number could not be written.",
                                                          "\r\n\n" + error_.ToString(),
                                                          "Write Serial Number",
                                                          true);
                        return error_;
                    }
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // G E T   F R A M E   R A T E 
        //
        // This function is called by vCamSetup_Load() and cboFrameRate_SelectedIndexChanged().
        //
        public static E_Error GetFrameRate(Boolean   assignValue_,
                                           ref E_FrameRate frameRate_)
        {
            // Reads the operation-mode word, keeps its low byte and accepts 0..4 as an
            // E_FrameRate. A Byte is never negative, so only values above 4 give enumRange_.
            // frameRate_ is set only on success, and g_FrameRate only when assignValue_ is also
            // true.
            var error_ = E_Error.noErr_;
            UInt16 tempU16_ = 0;
            Byte tempU8_ = 0;

            try
            {
                error_ = readEeprom(OPERATION_MODE_FRAME_RATE_REGISTER_START, ref tempU16_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The frame rate operation mode could not be read.",
                                                      "\r\n\n" + error_.ToString(),
                                                      "Read Operation Mode", true);
                    return error_;
                }
                tempU8_ = (Byte)tempU16_;

                // Check if the operation mode is valid.
                if (tempU8_ < 0 || tempU8_ > 4)
                {
                    uUtility.ShowExclamMessage("The frame rate operation mode is not valid.",
                                                      "\r\n\n" + tempU8_.ToString(),
                                                      "Read Operation Mode", true);
                    return E_Error.enumRange_;
                }
         
                // Return the value.
                frameRate_ = (E_FrameRate)tempU8_;

                // Assign the value.
                if (assignValue_) { g_FrameRate = frameRate_; }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S E T   F R A M E   R A T E 
        //
        // This function is called by vCamSetup_Load() and cboFrameRate_SelectedIndexChanged().
        //
        public static E_Error SetFrameRate(E_FrameRate frameRate_)
        {
            // Writes the enum's numeric value as one byte to the EEPROM address GetFrameRate
            // reads. g_FrameRate is not changed here.
            var error_ = E_Error.noErr_;
            Byte tempU8_ = 0;
            UInt16 tempU16_ = 0;
            try
            {
                tempU8_ = (Byte)frameRate_;
                error_ = writeEeprom(OPERATION_MODE_FRAME_RATE_REGISTER_START, tempU8_, ref tempU16_);
                if (error_ != E_Error.noErr_)
                {
                    uUtility.ShowExclamMessage("The frame rate operation mode could not be written.",
                                                      "\r\n\n" + error_.ToString(),
                                                      "Write Operation Mode", true);
                    return error_;
                }

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S T A R T   C A P T U R E
        //
        // This function is called by cmdStartCap_Click(), cmdStopCap_Click, openDevice() and vuMain_MouseDown().
        //
        public static E_Error StartCapture()
        {
            // Flushes the reply in-pipe, starts the sequencer, marks thermal capture on, allocates
            // the two frame buffers and their word arrays, clears all four histories and the
            // pre-display counters, and starts the capture task. A failure before acquisition
            // starts returns with g_Capturing untouched.
            var        error_ = E_Error.noErr_;
            var        metaSizeBytes_ = 0;

            try
            {
                // Reset host average counter.
                uImage.g_ClearAvgImages = true;

                //=====
                // Start sequencer.
                pProgress.SetMessageInvoke("starting image sequencer...");

                // Flush in pipe ahead of capture loop.
                error_ = flushInPipe(p_D3xxDevice, p_InPipeMsgID); // Added due to opening form a second time and getting bad meta data.
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }

                // Capture flags are set only after the start command succeeds, so a failed start
                // leaves uImage's capture state as it was.
                error_ = startAcquisition(e_Acquisition.start);
                if (error_ != E_Error.noErr_)
                {
                    return error_;
                }

                // Set flag to expect heat images.
                uImage.g_Capturing       = true;
                uImage.g_CaptureType     = uImage.E_CaptureType.thermal;

                // The meta size here must match the one readData and procImage_Task pick, since
                // both index into these buffers with it.
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        metaSizeBytes_ = PICO640S_META_SIZE_BYTES;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        metaSizeBytes_ = ATTO320_META_SIZE_BYTES;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                // Assign buffer for reads. Above read function was taking an integer value of bytes because it was actually
                // the size of the bytes[] buffer that p_BufferTot0 was still referencing until it got reassigned below.
                p_BufferTot0       = new byte[metaSizeBytes_ + p_ImageBufferSizeByte];
                // The capture loop alternates between two byte buffers, each sized meta plus
                // image; for a 640 × 480 Pico640 frame that is 2048 + 614,400 = 616,448 bytes. The
                // word arrays hold half those byte counts, 1024 meta words and 307,200 image
                // words.
                p_BufferTot1       = new byte[metaSizeBytes_ + p_ImageBufferSizeByte];
                p_BuffMeta0U16_    = new UInt16[metaSizeBytes_ / 2];
                p_BuffMeta1U16_    = new UInt16[metaSizeBytes_ / 2];
                p_BuffImage0U16_       = new UInt16[p_ImageBufferSizeByte / 2];
                p_BuffImage1U16_       = new UInt16[p_ImageBufferSizeByte / 2];

                // Clear detector processing queues.
                lock (p_QueDetHist_ThreadLock)
                {
                    // Each history is cleared under its own lock, matching the locking in
                    // processNewTemps and the reset methods.
                    que_DetHist.Clear();
                }
                
                lock (p_QueBayoHist_ThreadLock)
                {
                    que_BayoHist.Clear();
                }

                lock (p_QueCalDetHist_ThreadLock)
                {
                    que_CalDetHist.Clear();
                }

                lock (p_QueRegHist_ThreadLock)
                {
                    que_RegHist.Clear();
                }

                // Resetting these restarts the pre-display count, so no image reaches the display
                // until g_DetTempsPriorCapture frames have been read.
                p_DetImageCount   = 0;
                p_PreDisplayComplete   = false;
                p_NumPriorDisplay      = 0;

                startCapture_Task();

                // All okay!
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                // Exceptions here show an error dialog but, unlike most methods in this class, are
                // not passed to pException.
                uUtility.ShowErrorMessage("An error occurred while starting image capture.",
                                          "\r\n\n" + ex_.Message, "Start Image Capture", true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S T O P   C A P T U R E
        //
        // This function is called by IntSync_Capture_Task() and vCamOperation_FormClosed().
        //
        public static E_Error StopCapture(Boolean stopCam_)
        {
            // Clearing g_Capturing makes the capture loop stop after its current read and
            // processing. With stopCam_ set and the device open, this then waits in 10 ms steps
            // for the loop to finish, flushes the reply in-pipe and stops the sequencer. The
            // UI-side stop handling runs on the UI thread in every case.
            var error_ = E_Error.noErr_;
            try
            {
                uImage.g_Capturing = false;

                // Flush pending packets from the in pipe.
                pProgress.SetMessageInvoke("Stopping Image Capture...");

                if (stopCam_ && p_D3xxDevice.IsOpen)
                {
                    // The wait has no time limit; a frame read blocked in ReadPipe can hold the
                    // loop for up to g_PipeTimeoutMs.
                    while (p_CaptureLoopRunning)
                    {
                        uUtility.DelayMs(10);
                    }

                    // Flush in pipe after capture loop.
                    error_ = flushInPipe(p_D3xxDevice, p_InPipeMsgID);
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }

                    error_ = startAcquisition(e_Acquisition.stop);
                    if (error_ != E_Error.noErr_)
                    {
                        return error_;
                    }
                }

                // BeginInvoke queues the handler without waiting, so StopCapture can return before
                // ProcessCapturingStopped has run.
                if (uMain.VUi.InvokeRequired)
                {
                    uMain.VUi.BeginInvoke((Action)(() =>
                    {
                        uImage.ProcessCapturingStopped();
                    }));
                }
                else
                {
                    uImage.ProcessCapturingStopped();
                }

                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                uUtility.ShowErrorMessage("An error occurred while stopping image capture.",
                                          "\r\n\n" + ex_.Message, "Stop Capturing Images", true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // S T A R T   C A P T U R E   T A S K
        //
        // This function is called by StartCapture() and AbortRecovery().
        //
        private static void startCapture_Task()
        {
            // Runs the capture loop on a thread-pool thread. Each pass reads into buffer 0 and
            // processes it, then reads into buffer 1 and processes it, waiting for each processing
            // task before the next read. The loop continues while capture is on, no recovery is
            // running and readData has not set p_StopCaptureLoop. p_CaptureLoopRunning reports its
            // state to StopCapture and AbortRecovery.
            Task.Run(() =>
            {
                try
                {
                    // The stop request from a previous loop is cleared so this loop can run.
                    p_StopCaptureLoop    = false;
                    p_CaptureLoopRunning = true;

                    // Clear the average image at the start of the averaging sequence.
                    if (g_FrameRate == E_FrameRate.Hz9_ || g_FrameRate == E_FrameRate.Hz857_)
                    {
                        // Each new loop starts 9 Hz and 857 Hz averaging from an empty float sum
                        // and a zero count, dropping any partial average.
                        p_ImgAvgCount = 0;
                        MIL.MbufClear(p_milImageTotF32, 0);
                    }

                    while ((uImage.g_Capturing) && (!p_AbortRecoveryInProgress) && !p_StopCaptureLoop)
                    {
                        // readData's return code is not consulted. A failed read is handled inside
                        // readData through flags and UI calls, and processing still runs on the
                        // buffer's contents.
                        readData(true);
                        procImage_Task(true).Wait();

                        readData(false);
                        procImage_Task(false).Wait();
                    }
                    p_CaptureLoopRunning = false;
                }
                catch (Exception ex_)
                {
                    p_CaptureLoopRunning = false;
                    pException.ProcessException(ex_, true);
                }
                finally
                {
                    p_CaptureLoopRunning = false;
                }
            });
        }

        //================================================================================================
        // R E A D   D A T A
        //
        // This function is called by the capture loop.        
        //
        private static E_Error readData(Boolean firstImg_)
        {
            // Reads one frame of meta data plus image from the frame in-pipe into p_BufferTot0 or
            // p_BufferTot1, under p_ReadPipeInProgress, and counts the request. A timeout with
            // auto recovery on starts AbortRecovery. Any other failure sets p_StopCaptureLoop,
            // stops capture and camera communication, and shows a message.
            var metaSizeBytes_ = 0;
            UInt32 bytesRead_ = 0;

            try
            {
                if (p_ReadPipeInProgress) { waitIfReadPipeInProgress(); }

                // It is possible that an abort recovery was initiated by the Internal or External capture loop.
                // We need to inform ReadData() callers about what happened so that things quit smoothly 
                // or restart cleanly.
                if (p_AbortRecoveryInProgress)
                {
                    return (E_Error.abortRecInProgress_);
                }

                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        metaSizeBytes_ = PICO640S_META_SIZE_BYTES;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        metaSizeBytes_ = ATTO320_META_SIZE_BYTES;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                // The flag is set before the blocking read, so sendCameraCommand and ReadMetaData
                // wait up to a second rather than reading at the same moment.
                p_ReadPipeInProgress = true;

                // Read data from in pipe.
                if (firstImg_)
                {
                    // Buffer 0 or buffer 1 is chosen by firstImg_, and procImage_Task reads back
                    // from the same one.
                    p_FtdiStatus = p_D3xxDevice.ReadPipe(p_InPipeBufID, p_BufferTot0, (UInt32) (metaSizeBytes_ + p_ImageBufferSizeByte), ref bytesRead_);
                }
                else
                {
                    p_FtdiStatus = p_D3xxDevice.ReadPipe(p_InPipeBufID, p_BufferTot1, (UInt32) (metaSizeBytes_ + p_ImageBufferSizeByte), ref bytesRead_);
                }

                p_ReadPipeInProgress = false;

                // Update the host grab counter.
                p_ImagesRequested++;

                // It is possible that an abort recovery was initiated by the Internal or External capture loop.
                // We need to inform ReadData() callers about what happened so that things quit smoothly 
                // or restart cleanly.
                if (p_AbortRecoveryInProgress)
                {
                    return (E_Error.abortRecInProgress_);
                }

                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    var err_ = E_Error.noErr_;

                    // AbortRecovery runs on the UI thread: it is queued with BeginInvoke when this
                    // is called from the capture task and run directly otherwise.
                    if (g_AutoAbortRecovery && p_FtdiStatus == FT_STATUS.FT_TIMEOUT)
                    {
                        if (uMain.VUi.InvokeRequired)
                        {
                            uMain.VUi.BeginInvoke((Action)(() =>
                            {
                                err_ = AbortRecovery();
                            }));
                        }
                        else
                        {
                            err_ = AbortRecovery();
                        }

                        if (err_ == E_Error.abortRecUnsupported_)
                        {
                            uUtility.ShowExclamMessage("USB3 abort recovery is not supported by this camera.",
                                                              "\r\n\n" + err_.ToString(),
                                                              "Abort Recovery",
                                                              true);
                            return (err_);
                        }
                        if (err_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("USB3 abort recovery was unsuccessful.",
                                                              "\r\n\n" + err_.ToString(),
                                                              "Abort Recovery",
                                                              true);
                            return (err_);
                        }
                        else
                        {
                            return (E_Error.abortRecSuccess_);
                        }
                    }
                    else
                    {
                        // Setting p_StopCaptureLoop ends the capture loop at its next test, even
                        // before the queued UI calls have cleared g_Capturing.
                        p_StopCaptureLoop = true;

                        // The three BeginInvoke calls run in queue order on the UI thread: stop
                        // capture, stop camera communication, then show the message.
                        if (uMain.VUi.InvokeRequired)
                        {
                            uMain.VUi.BeginInvoke((Action)(() =>
                            {
                                // Stop the image capture process.
                                uImage.Set_Capturing(uImage.E_CaptureType.thermal, false, false, true);
                            }));

                            // Stop the camera communications and update gui.
                            uMain.VUi.BeginInvoke((Action)(() =>
                            {
                                uCom.Set_CoreCom(false);
                            }));

                            uMain.VUi.BeginInvoke((Action)(() =>
                            {
                                uUtility.ShowExclamMessage("ReadPipe failed and therefore image capture and camera " +
                                                                "communication was stopped.",
                                                          "\r\n\n" + p_FtdiStatus.ToString(),
                                                          "Read Image from USB3 In Pipe",
                                                          true);
                            }));
                        }
                        else
                        {
                            uImage.Set_Capturing(uImage.E_CaptureType.thermal, false, false, true);
                            uCom.Set_CoreCom(false);

                            uUtility.ShowExclamMessage(
                                            "ReadPipe failed and therefore image capture and camera communication was stopped.",
                                            "\r\n\n" + p_FtdiStatus.ToString(),
                                            "Read Image from USB3 In Pipe",
                                            true);
                        }
                        
                        if (err_ != E_Error.noErr_)
                        {
                            return (err_);
                        }
                    }
                }

                // All okay!
                return (E_Error.noErr_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
            finally
            {
                p_ReadPipeInProgress = false;
            }
        }

        //================================================================================================
        // P R O C   I M A G E   T A S K
        //
        // This function is called by the capture loop.        
        //
        private static Task procImage_Task(Boolean firstImg_)
        {
            // Copies the chosen buffer's meta data and image into typed arrays and puts the image
            // into the 16-bit MIL buffer. It then parses meta data, updates temperatures and, once
            // pre-display is complete, averages or passes the image on. Exceptions are caught and
            // logged inside the task, so the loop's Wait never throws from here.
            var metaSizeBytes_ = 0;
            return Task.Run(() =>
            {
                var error_ = E_Error.noErr_;
                UInt16[] buffMetaU16_ = null;
                bool imgAverageComplete = false;
                
                try
                {
                    switch (uCal.g_Core)
                    {
                        case uCal.E_Core.Pico640:
                        {
                            metaSizeBytes_ = PICO640S_META_SIZE_BYTES;
                            break;
                        }
                        case uCal.E_Core.Atto320:
                        {
                            metaSizeBytes_ = ATTO320_META_SIZE_BYTES;
                            break;
                        }
                        case uCal.E_Core.Atto640:
                        {
                            break;
                        }
                        case uCal.E_Core.Atto1280:
                        {
                            break;
                        }
                    }

                    // Copy the read buffer to its own buffer.
                    if (firstImg_)
                    {
                        // Buffer.BlockCopy counts bytes, so metaSizeBytes_ bytes fill
                        // metaSizeBytes_/2 words. The image starts right after the meta data, at
                        // that byte offset.
                        Buffer.BlockCopy(p_BufferTot0, 0, p_BuffMeta0U16_, 0, metaSizeBytes_);
                        buffMetaU16_ = p_BuffMeta0U16_;
                        Buffer.BlockCopy(p_BufferTot0, metaSizeBytes_, p_BuffImage0U16_, 0, p_ImageBufferSizeByte);                   
                        MIL.MbufPut(p_milImageU16, p_BuffImage0U16_);
                    }
                    else
                    {
                        Buffer.BlockCopy(p_BufferTot1, 0, p_BuffMeta1U16_, 0, metaSizeBytes_);
                        buffMetaU16_ = p_BuffMeta1U16_;
                        Buffer.BlockCopy(p_BufferTot1, metaSizeBytes_, p_BuffImage1U16_, 0, p_ImageBufferSizeByte);
                        MIL.MbufPut(p_milImageU16, p_BuffImage1U16_);
                    }

                    // Update host report counter.
                    p_ImagesReturned++;
                    // Both counters go up once per processed frame, whether or not the frame
                    // reaches the display.
                    uCom.g_GrabCount++;

                    // Read meta data from the captured frame.
                    error_ = parseMetaData(buffMetaU16_, true, g_ReadMetaContinuous);
                    // Temperature words are always parsed; the other fields only when
                    // g_ReadMetaContinuous is on. A parse failure ends this frame's processing
                    // before temperatures are updated.
                    if (error_ != E_Error.noErr_)
                    {
                        return;
                    }

                    // Display meta data in Characterization if button is enabled.
                    if (g_ReadMetaContinuous)
                    {
                        if (uMain.VUi.InvokeRequired)
                        {
                            uMain.VUi.BeginInvoke((Action)(() =>
                            {
                                error_ = displayMetaData();
                            }));
                        }
                        else
                        {
                            error_ = displayMetaData();
                        }

                        if (error_ != E_Error.noErr_)
                        {
                            return;
                        }
                    }

                    // Trap detector heating up in excess of maximum temperature.
                    processNewTemps();

                    // Update image if capturing thermal images, pre-averaging is not through y  (if averaging) and not skipping the image
                    if (uImage.g_Capturing && p_PreDisplayComplete && !p_SkipImage)
                    {
                        // At 9 Hz each frame is added to the float sum. On the 6th frame the sum
                        // divided by 6, with saturation, overwrites the 16-bit buffer, so one
                        // image in six goes on. 857 Hz does the same every 7th frame, and every
                        // other rate passes each frame on unaveraged.
                        if (g_FrameRate == E_FrameRate.Hz9_)
                        {
                            MIL.MimArith(p_milImageTotF32, p_milImageU16, p_milImageTotF32, MIL.M_ADD);
                            p_ImgAvgCount++;
                            if (p_ImgAvgCount >= FRAME_RATE_9HZ_IMAGES_TO_AVERAGE)
                            {
                                // The division writes back into the 16-bit frame buffer: six
                                // frames of 1000 counts sum to 6000 and give 1000 again, and
                                // results above the 16-bit range saturate.
                                MIL.MimArith(p_milImageTotF32, FRAME_RATE_9HZ_IMAGES_TO_AVERAGE, p_milImageU16, MIL.M_DIV_CONST + MIL.M_SATURATION);
                                MIL.MbufClear(p_milImageTotF32, 0);
                                p_ImgAvgCount = 0;
                                imgAverageComplete = true;
                            }
                        }
                        else if (g_FrameRate == E_FrameRate.Hz857_)
                        {
                            MIL.MimArith(p_milImageTotF32, p_milImageU16, p_milImageTotF32, MIL.M_ADD);
                            p_ImgAvgCount++;
                            if (p_ImgAvgCount >= FRAME_RATE_857HZ_IMAGES_TO_AVERAGE)
                            {
                                MIL.MimArith(p_milImageTotF32, FRAME_RATE_857HZ_IMAGES_TO_AVERAGE, p_milImageU16, MIL.M_DIV_CONST + MIL.M_SATURATION);
                                MIL.MbufClear(p_milImageTotF32, 0);
                                p_ImgAvgCount = 0;
                                imgAverageComplete = true;
                            }
                        }
                        else
                        {
                            imgAverageComplete = true;
                        }

                        // NOT averaging 9 or 857Hz images - averaging complete, pass the buffer
                        if (imgAverageComplete)
                        {
                            // The hand-off to image processing runs on the UI thread: queued with
                            // BeginInvoke from this task, or called directly if already there.
                            if (uMain.VUi.InvokeRequired)
                            {
                                uMain.VUi.BeginInvoke((Action)(() =>
                                {
                                    checkToProcessNewImage(p_milImageU16);
                                }));
                            }
                            else
                            {
                                checkToProcessNewImage(p_milImageU16);
                            }
                        }
                    }
                }
                catch (Exception ex_)
                {
                    pException.ProcessException(ex_, true);
                }
            });
        }

        //================================================================================================
        // R E S E T   C A L   D E T   R E A D I N G S 
        //
        // This function is called by setDetState().
        //
        public static void ResetCalDetReadings()
        {
            // Restarts calibration-stability tracking by zeroing the slope and the consecutive
            // count and emptying the history under its lock.
            try
            {
                p_CalDetSlope = 0;
                p_CalDetCount = 0;
                
                lock (p_QueCalDetHist_ThreadLock)
                {
                    que_CalDetHist.Clear();
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //================================================================================================
        // R E S E T   R E G   R E A D I N G S 
        //
        // 
        public static void ResetRegReadings()
        {
            // The same reset for the region-mean stability tracking in processNewTemps.
            try
            {
                p_RegSlope = 0;
                p_RegCount = 0;

                lock (p_QueRegHist_ThreadLock)
                {
                    que_RegHist.Clear();
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //================================================================================================
        // P R O C E S S   N E W   T E M P S
        //
        private static void processNewTemps()
        {
            // Adds the latest detector and bayonet temperatures to their histories on every frame.
            // After pre-display, every g_DetProcessInterval frames, it recomputes averages, slopes
            // and stability counts and sends them to the UI. procImage_Task calls it once per
            // frame.
            var        numAvg_ = 0;
            var        histArrayDouble_ = null as double[];
            var        valsIndx_ = 0;
            var        avg_ = 0.0;
            var        calSlopeFirst_ = false;
            var        xArrayDouble_ = null as Double[];
            var        regSlopeR2Return_ = 0.0;
            var        regSlopeI2Return_ = 0.0;
            MIL_INT    milLabelRegion_ = 0;
            Double     mean_ = 0;

            try
            {
                // A call that arrives while another is running returns at once; the guard is a
                // plain flag cleared in finally.
                if (p_ProcNewTempsInProgress_) return;

                p_ProcNewTempsInProgress_ = true;

                // The detector value always goes through the VTEMP conversion in CalcTemperature,
                // whatever p_LensThermistor says.
                CalcTemperature(E_AdcIndex.vtemp, p_ReadDetTemp, ref p_DetLiveC);

                // If the change in detector temperature is too large, empty the 10 second accumulator and begin the average over again.
                if (Math.Abs(p_DetLiveC - p_DetAvgC) > pCamOperation.g_DetAvgMaxChange)
                {
                    // A jump larger than g_DetAvgMaxChange from the last average clears the
                    // history, so the average restarts from this reading. For example, an average
                    // of 20.0, a limit of 0.5 and a new reading of 20.7 clear it.
                    lock (p_QueDetHist_ThreadLock)
                    {
                        que_DetHist.Clear();
                    }
                }

                lock (p_QueDetHist_ThreadLock)
                {
                    que_DetHist.Enqueue(p_DetLiveC);
                }

                lock (p_QueDetHist_ThreadLock)
                {
                    // Keeps only the newest g_DetAvgReadings readings by dropping from the front.
                    while (que_DetHist.Count > pCamOperation.g_DetAvgReadings)
                    {
                        que_DetHist.Dequeue();
                    }
                }

                // Bayonet readings.
                CalcTemperature(E_AdcIndex.therm1_j3, p_ReadAuxTemp1, ref p_BayoLiveC);
                
                // Bayonet readings always come from auxiliary thermistor 1 and are trimmed to
                // g_BayoTempsToAverage.
                lock (p_QueBayoHist_ThreadLock)
                {
                    que_BayoHist.Enqueue(p_BayoLiveC);
                }

                lock (p_QueBayoHist_ThreadLock)
                {
                    while (que_BayoHist.Count > pCamOperation.g_BayoTempsToAverage)
                    {
                        que_BayoHist.Dequeue();
                    }
                }

                // Only do detector processing after x number of frames have been downloaded with the lens present.
                if (!p_PreDisplayComplete)
                {
                    // Counts frames since capture start. When the count reaches
                    // g_DetTempsPriorCapture, pre-display completes and processing runs on this
                    // same frame rather than a full interval later; with the default 20, that
                    // happens on the 20th frame.
                    p_NumPriorDisplay = p_NumPriorDisplay + 1;
                    if (p_NumPriorDisplay >= g_DetTempsPriorCapture)
                    {
                        p_PreDisplayComplete = true;

                        // On first qualified temperature, run processing.
                        calSlopeFirst_ = true;
                    }
                }

                // After we have ten frames in the FIFO, count the frames until we get to the run rate.
                p_DetImageCount = p_DetImageCount + 1;

                if (p_PreDisplayComplete)
                {
                    // After the first qualified frame, processing runs each time p_DetImageCount
                    // reaches g_DetProcessInterval, and the count restarts at 0.
                    if (calSlopeFirst_ || (p_DetImageCount >= pCamOperation.g_DetProcessInterval))
                    {
                        p_DetImageCount = 0;

                        // Get number of values to work with.
                        lock (p_QueDetHist_ThreadLock)
                        {
                            numAvg_ = que_DetHist.Count;
                        }

                        // Digital camera data processing.
                        if (numAvg_ <= 1)
                        {
                            // With one reading the slope is 0 and the average is the live value.
                            // With two readings the slope is their difference times
                            // g_ProcessingRate. With three or more it is a least-squares line
                            // through (index, value).
                            p_DetSlope = 0;
                            p_DetAvgC  = p_DetLiveC;
                        }
                        else if (numAvg_ == 2)
                        {
                            Double first_, second_;
                            lock (p_QueDetHist_ThreadLock)
                            {
                                first_  = que_DetHist.ElementAt(0);
                                second_ = que_DetHist.ElementAt(1);
                            }

                            // Example: 20.00 and then 20.02 with g_ProcessingRate 5 give a slope
                            // of 0.02 × 5 = 0.1 and an average of 20.01.
                            p_DetSlope = (second_ - first_) * uImage.g_ProcessingRate;
                            p_DetAvgC  = (first_ + second_) / 2;
                        }
                        else
                        {
                            lock (p_QueDetHist_ThreadLock)
                            {
                                histArrayDouble_ = que_DetHist.ToArray();
                            }
                            xArrayDouble_    = new Double[histArrayDouble_.Length];

                            // x is the sample index 0..n−1, so the fitted slope is per sample
                            // before scaling; [20.0, 20.1, 20.2] fits 0.1 per sample.
                            for (valsIndx_ = 0; valsIndx_ < histArrayDouble_.Length; valsIndx_++)
                            {
                                xArrayDouble_[valsIndx_] = valsIndx_;
                            }
                            CurveFit.LinearFit(xArrayDouble_, histArrayDouble_, FitMethod.LeastSquares, out p_DetSlope, 
                                               out regSlopeR2Return_, out regSlopeI2Return_);
                            p_DetSlope = p_DetSlope * uImage.g_ProcessingRate;
                            // Mean of the whole history, e.g. 20.1 for the three readings above.
                            p_DetAvgC  = Statistics.Mean(histArrayDouble_);
                        }

                        // Update global value for GUI.
                        uCal.g_DetTempAvgC = p_DetAvgC;

                        lock (p_QueCalDetHist_ThreadLock)
                        {
                            // The calibration history gets one average per processing interval,
                            // not one per frame.
                            que_CalDetHist.Enqueue(p_DetAvgC);
                        }
                   
                        lock (p_QueCalDetHist_ThreadLock)
                        {
                            while (que_CalDetHist.Count > pCamOperation.g_CalDetSlopeReadings)
                            {
                                que_CalDetHist.Dequeue();
                            }
                        }

                        // Stability tracking runs only when g_CalShowStability is on; otherwise
                        // the cal and region slopes and counts keep their last values.
                        if (pCamOperation.g_CalShowStability)
                        {
                            lock (p_QueCalDetHist_ThreadLock)
                            {
                                numAvg_ = que_CalDetHist.Count;
                            }

                            // Digital camera data processing.
                            if (numAvg_ <= 1)
                            {
                                p_CalDetSlope = 0;
                            }
                            else if (numAvg_ == 2)
                            {
                                Double first_, second_;
                                lock (p_QueCalDetHist_ThreadLock)
                                {
                                    first_  = que_CalDetHist.ElementAt(0);
                                    second_ = que_CalDetHist.ElementAt(1);
                                }
                                // Cal samples are g_DetProcessInterval frames apart, so their
                                // difference is scaled by g_ProcessingRate / g_DetProcessInterval.
                                // A difference of 0.05 with rate 5 and interval 10 gives 0.025.
                                p_CalDetSlope = (second_ - first_) * uImage.g_ProcessingRate / pCamOperation.g_DetProcessInterval;
                            }
                            else
                            {
                                lock (p_QueCalDetHist_ThreadLock)
                                {
                                    histArrayDouble_ = que_CalDetHist.ToArray();
                                }
                                xArrayDouble_    = new Double[histArrayDouble_.Length];

                                for (valsIndx_ = 0; valsIndx_ < histArrayDouble_.Length; valsIndx_++)
                                {
                                    xArrayDouble_[valsIndx_] = valsIndx_;
                                }

                                CurveFit.LinearFit(xArrayDouble_, histArrayDouble_, FitMethod.LeastSquares, out p_CalDetSlope, 
                                                   out regSlopeR2Return_, out regSlopeI2Return_);
                                p_CalDetSlope = p_CalDetSlope * uImage.g_ProcessingRate / pCamOperation.g_DetProcessInterval;
                            }

                            // Left as an option to use histogram mode-based data but it seems to work a lot better using the values directly (either pixel value or temperatures).
                            if (Math.Abs(p_CalDetSlope) <= pCamOperation.g_CalDetSlopeLimit)
                            {
                                // p_CalDetCount counts consecutive intervals whose |slope| is
                                // within g_CalDetSlopeLimit, and one interval outside the limit
                                // resets it to 0. displayData compares it with
                                // g_CalDetSlopeInRange.
                                p_CalDetCount = p_CalDetCount + 1;
                            }
                            else
                            {
                                p_CalDetCount = 0;
                            }

                            // Scans the graphics list for the first region of the result type and
                            // tracks the mean stored for it in pRegSettings.g_MeanC. The loop
                            // breaks after that region, and if none matches, the region slope and
                            // count stay unchanged.
                            for (var i = 0; i < uGraphics.g_NumRegions; i++)
                            {
                                // Get value from the GUI region.
                                MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(i),
                                                    MIL.M_DEFAULT, M_GRAPHIC_TYPE_INQUIRE, ref milLabelRegion_);
                                if (milLabelRegion_ == (MIL_INT)M_LABEL_RND_RESULT_TYPE)
                                {
                                    mean_ = npRegSettings.pRegSettings.g_MeanC[i];
                                    lock (p_QueRegHist_ThreadLock)
                                    {
                                        que_RegHist.Enqueue(mean_);
                                    }

                                    // Limit the size of the data set to the most recent values.
                                    lock (p_QueRegHist_ThreadLock)
                                    {
                                        while (que_RegHist.Count > pCamOperation.g_RegSlopeReadings)
                                        {
                                            que_RegHist.Dequeue();
                                        }
                                    }
                                    // Get number of values to work with.
                                    lock (p_QueRegHist_ThreadLock)
                                    {
                                        numAvg_ = que_RegHist.Count;
                                    }

                                    // Data set of sufficient points - calculate slope.
                                    if (numAvg_ <= 1)
                                    {
                                        p_RegSlope = 0;
                                    }
                                    else if (numAvg_ == 2)
                                    {
                                        Double first_, second_;
                                        lock (p_QueRegHist_ThreadLock)
                                        {
                                            first_  = que_RegHist.ElementAt(0);
                                            second_ = que_RegHist.ElementAt(1);
                                        }
                                        p_RegSlope = (second_ - first_) * uImage.g_ProcessingRate /
                                                     pCamOperation.g_DetProcessInterval;
                                    }
                                    else
                                    {
                                        lock (p_QueRegHist_ThreadLock)
                                        {
                                            histArrayDouble_ = que_RegHist.ToArray();
                                        }
                                        xArrayDouble_    = new Double[histArrayDouble_.Length];

                                        for (valsIndx_ = 0; valsIndx_ < histArrayDouble_.Length; valsIndx_++)
                                        {
                                            xArrayDouble_[valsIndx_] = valsIndx_;
                                        }

                                        CurveFit.LinearFit(xArrayDouble_, histArrayDouble_, FitMethod.LeastSquares, out p_RegSlope,
                                                           out regSlopeR2Return_, out regSlopeI2Return_);
                                        p_RegSlope = p_RegSlope * uImage.g_ProcessingRate / pCamOperation.g_DetProcessInterval;
                                    }
                                    // Same consecutive-count rule as the cal count, measured
                                    // against g_RegSlopeLimit.
                                    if (Math.Abs(p_RegSlope) <= pCamOperation.g_RegSlopeLimit)
                                    {
                                        // Count stability (in desired range).
                                        p_RegCount = p_RegCount + 1;
                                    }
                                    else
                                    {
                                        p_RegCount = 0;
                                    }

                                    break;
                                }
                            }
                        }

                        // Detector temperature report in Celsius.
                        lock (p_QueBayoHist_ThreadLock)
                        {
                            // Plain mean of the bayonet history. The queue is empty only if
                            // g_BayoTempsToAverage is 0 or less, and then 0.0 / 0 gives NaN.
                            histArrayDouble_ = que_BayoHist.ToArray();
                        }
                        
                        numAvg_ = histArrayDouble_.Length;
                        avg_    = 0;
                        for (valsIndx_ = 0; valsIndx_ < numAvg_; valsIndx_++)
                        {
                            avg_ = avg_ + histArrayDouble_[valsIndx_];
                        }
                        p_BayoAvgC = avg_ / numAvg_;

                        // Both the report up the stack and the label updates run on the UI thread.
                        if (uMain.VUi.InvokeRequired)
                        {
                            uMain.VUi.BeginInvoke((Action)(() =>
                            {
                                // Send particulars up stack.
                                uCom.ProcessDetectorTemp();

                                // Update GUI.
                                displayData();
                            }));
                        }
                        else
                        {
                            // Send particulars up stack.
                            uCom.ProcessDetectorTemp();

                            // Update GUI.
                            displayData();
                        }
                    }
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
            finally
            {
                p_ProcNewTempsInProgress_ = false;
            }
        }

        //================================================================================================
        // D I S P L A Y   D A T A 
        //
        // This function is called from the above function.
        //
        private static void displayData()
        {
            // Writes live and average temperatures in the user's units, shows slopes with an
            // explicit '+' when positive, and sets colours for range and stability. Colours are
            // assigned only when they differ from the current one.
            var showStr_ = "";
            var absSlope_ = 0.0;

            try
            {
                uMain.VUi.IlblDetLive_Text = showStr_ = string.Format("{0:0.000}", 
                                                                      uUtility.MetricToCurrUnits_TempNoSub(p_DetLiveC)) + 
                                                             uUtility.g_DegreeString;
                uMain.VUi.IlblDetAvg_Text = showStr_ = string.Format("{0:0.0000}",
                                                                     uUtility.MetricToCurrUnits_TempNoSub(p_DetAvgC)) + 
                                                            uUtility.g_DegreeString;
                // Slopes show five decimals. A negative value already carries '-', so only
                // positive values get '+' and zero gets no sign.
                showStr_ = string.Format("{0:0.00000}", p_DetSlope);
                if (p_DetSlope > 0) { showStr_ = "+" + showStr_; }
                uMain.VUi.IlblDetSlope_Text = showStr_;

                // With the preference on, the average turns light coral above g_DetTempMaxC, sky
                // blue below g_DetTempMinC, and the default control colour otherwise.
                if (npUserPref.pUserPref.g_ShowDetTempExceeded)
                {
                    if (p_DetAvgC > uCal.g_DetTempMaxC)
                    {
                        if (uMain.VUi.IlblDetAvg_BackColor != Color.LightCoral)
                        {
                            uMain.VUi.IlblDetAvg_BackColor = Color.LightCoral;
                        }
                    }
                    else if (p_DetAvgC < uCal.g_DetTempMinC)
                    {
                        if (uMain.VUi.IlblDetAvg_BackColor != Color.SkyBlue)
                        {
                            uMain.VUi.IlblDetAvg_BackColor = Color.SkyBlue;
                        }
                    }
                    else
                    {
                        if (uMain.VUi.IlblDetAvg_BackColor != SystemColors.Control)
                        {
                            uMain.VUi.IlblDetAvg_BackColor = SystemColors.Control; 
                        }
                    }
                }

                // Three stability bands on |slope|: green up to g_DetStabHigh, yellow up to
                // g_DetStabMod, coral beyond. With limits 0.01 and 0.05, a slope of −0.03 is
                // yellow. The slope label is recoloured only when the lens combo's colour changes.
                absSlope_ = Math.Abs(p_DetSlope);
                if (absSlope_ <= pCamOperation.g_DetStabHigh)
                {
                    if (uMain.VUi.IcboLens_BackColor != Color.LightGreen)
                    {
                        uMain.VUi.IcboLens_BackColor = Color.LightGreen;
                        uMain.VUi.IlblDetSlope_BackColor = Color.LightGreen;
                    }
                }
                else if (absSlope_ <= pCamOperation.g_DetStabMod)
                {
                    if (uMain.VUi.IcboLens_BackColor != Color.Yellow)
                    {
                        uMain.VUi.IcboLens_BackColor = Color.Yellow;
                        uMain.VUi.IlblDetSlope_BackColor = Color.Yellow;
                    }
                }
                else
                {
                    if (uMain.VUi.IcboLens_BackColor != Color.LightCoral)
                    {
                        uMain.VUi.IcboLens_BackColor = Color.LightCoral;
                        uMain.VUi.IlblDetSlope_BackColor = Color.LightCoral;
                    }
                }

                if (pCamOperation.g_CalShowStability)
                {
                    showStr_ = string.Format("{0:0.00000}", p_CalDetSlope);
                    if (p_CalDetSlope > 0) { showStr_ = "+" + showStr_; }
                    uMain.VUi.IlblCalDetSlope_Text = showStr_;

                    absSlope_ = Math.Abs(p_CalDetSlope);
                    if (absSlope_ <= pCamOperation.g_CalDetSlopeLimit)
                    {
                        if (uMain.VUi.IlblCalDetSlope_BackColor != Color.LightGreen)
                        {
                            uMain.VUi.IlblCalDetSlope_BackColor = Color.LightGreen;
                        }
                    }
                    else
                    {
                        if (uMain.VUi.IlblCalDetSlope_BackColor != Color.LightCoral)
                        {
                            uMain.VUi.IlblCalDetSlope_BackColor = Color.LightCoral;
                        }
                    }

                    uMain.VUi.IlblCalDetCount_Text = showStr_ = p_CalDetCount.ToString();
                    // The count label turns green once the consecutive count reaches
                    // g_CalDetSlopeInRange and is coral before that.
                    if (p_CalDetCount >= pCamOperation.g_CalDetSlopeInRange)
                    {
                        if (uMain.VUi.IlblCalDetCount_BackColor != Color.LightGreen)
                        {
                            uMain.VUi.IlblCalDetCount_BackColor = Color.LightGreen;
                        }
                    }
                    else
                    {
                        if (uMain.VUi.IlblCalDetCount_BackColor != Color.LightCoral)
                        {
                            uMain.VUi.IlblCalDetCount_BackColor = Color.LightCoral;
                        }
                    }

                    showStr_ = string.Format("{0:0.00000}", p_RegSlope);
                    if (p_RegSlope > 0) { showStr_ = "+" + showStr_; }
                    uMain.VUi.IlblRegSlope_Text = showStr_;

                    absSlope_ = Math.Abs(p_RegSlope);
                    if (absSlope_ <= pCamOperation.g_RegSlopeLimit)
                    {
                        if (uMain.VUi.IlblRegSlope_BackColor != Color.LightGreen)
                        {
                            uMain.VUi.IlblRegSlope_BackColor = Color.LightGreen;
                        }
                    }
                    else
                    {
                        if (uMain.VUi.IlblRegSlope_BackColor != Color.LightCoral)
                        {
                            uMain.VUi.IlblRegSlope_BackColor = Color.LightCoral;
                        }
                    }

                    // Region count colouring follows the same rule against g_RegSlopeInRange.
                    uMain.VUi.IlblRegCount_Text = showStr_ = p_RegCount.ToString();
                    if (p_RegCount >= pCamOperation.g_RegSlopeInRange)
                    {
                        if (uMain.VUi.IlblRegCount_BackColor != Color.LightGreen)
                        {
                            uMain.VUi.IlblRegCount_BackColor = Color.LightGreen;
                        }
                    }
                    else
                    {
                        if (uMain.VUi.IlblRegCount_BackColor != Color.LightCoral)
                        {
                            uMain.VUi.IlblRegCount_BackColor = Color.LightCoral;
                        }
                    }
                }

                // Bayonet temperatures.
                uMain.VUi.IlblBayoLive_Text = showStr_ = string.Format("{0:0.000}",
                                                                       uUtility.MetricToCurrUnits_TempNoSub(p_BayoLiveC)) + 
                                                              uUtility.g_DegreeString;
                uMain.VUi.IlblBayoAvg_Text  = showStr_ = string.Format("{0:0.0000}", 
                                                                       uUtility.MetricToCurrUnits_TempNoSub(p_BayoAvgC)) + 
                                                               uUtility.g_DegreeString;

                // Difference between Bayonet and detector zone.
                p_BayoDetDeltaC = p_BayoAvgC - p_DetAvgC;
                // The delta is the bayonet average minus the detector average, e.g. 22.5 − 21.9 =
                // +0.6.
                showStr_ = string.Format("{0:0.0000}", uUtility.MetricToCurrUnits_TempNoSub(p_BayoDetDeltaC));
                if (p_BayoDetDeltaC > 0) { showStr_ = "+" + showStr_; }
                uMain.VUi.IlblBayoDetDelta_Text = showStr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //================================================================================================
        // C H E C K   T O   P R O C E S S   N E W   I M A G E				
        //
        // Buffers have been cleared and are ready for the next set of input.
        //
        private static void checkToProcessNewImage(MIL_ID milImgU16_)
        {
            // Drops the image while less than g_CalPostChangeDelaySec has passed since the last
            // SetCalParams stamp. Otherwise it copies the image into uImage's processing buffer,
            // flags it ready and asks uImage to process it. With a 10 MHz counter, 15,000,000
            // ticks after the stamp are 1500 ms, which a 2 s delay still rejects.
            Int64     freqSysU64_ = 0, timeSysU64_ = 0;

            try
            {
                QueryPerformanceFrequency(out freqSysU64_);
                QueryPerformanceCounter(out timeSysU64_);
                if ((1000.0 * (timeSysU64_ - pCamOperation.g_SetDetParamsCounts)) / freqSysU64_ < 
                     (1000.0 * pCamOperation.g_CalPostChangeDelaySec))
                {
                    return;
                }
                MIL.MbufCopy(milImgU16_, uImage.g_milProcessBufferU16);

                // Flag for vMain's timer loop to know that there is an image in the buffer (that needs processing).
                uImage.g_ProcessBufferReady = true;
                uImage.ProcessImage(uImage.E_CaptureType.thermal, true, true, true);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }    

        //================================================================================================
        // R E A D   M E T A   D A T A                    
        //
        // This function is called by vCamSetup_Timer_Tick().
        //
        public static E_Error ReadMetaData()
        {
            // Takes one meta-data snapshot outside the capture loop: start the sequencer, read one
            // full frame into a local buffer, stop the sequencer, parse every meta field and show
            // them on the setup form. It is refused while a recovery runs.
            var returnError_ = E_Error.noErr_;
            var metaSize_ = 0;
            UInt32 readBytes_ = 0;
            Byte[] buffDataByte_  = null;
            UInt16[] buffMetaU16_ = null;
            try
            {
                if (p_AbortRecoveryInProgress)
                {
                    uUtility.ShowInfoMessage("A USB3 abort recovery is in progress and the USB3 pipe is busy.",
                                                    "USB3 Abort Recovery In Progress");
                    return (E_Error.abortRecInProgress_);
                }

                // Turn on image sequencer.
                returnError_ = startAcquisition(e_Acquisition.start);
                if (returnError_ != E_Error.noErr_)
                {
                    return returnError_;
                }

                // Collect the data.
                // Data read from in pipe takes about a second to return; although, it is faster when "D3XX SDK_1.4.0.4/Examples/DataStreamer_VB"
                // is compiled.
                if (p_ReadPipeInProgress) { waitIfReadPipeInProgress(); }

                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        metaSize_ = PICO640S_META_SIZE_BYTES;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        metaSize_ = ATTO320_META_SIZE_BYTES;
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                // Allocate memory.
                buffDataByte_ = new byte[metaSize_ + p_ImageBufferSizeByte];
                // The read asks for a full frame, meta data plus image, but only the meta part is
                // copied out below.
                buffMetaU16_  = new ushort[metaSize_/2];

                // Same flag protocol as readData: set around the blocking read and also cleared in
                // finally.
                p_ReadPipeInProgress = true;
                p_FtdiStatus = p_D3xxDevice.ReadPipe(p_InPipeBufID, buffDataByte_, (UInt32) (metaSize_ + p_ImageBufferSizeByte), ref readBytes_);
                p_ReadPipeInProgress = false;

                // It is possible that an abort recovery was initiated by the Internal or External capture loop.
                // We need to inform ReadData() callers about what happened so that things quit smoothly 
                // or restart cleanly.
                if (p_AbortRecoveryInProgress)
                {
                    return (E_Error.abortRecInProgress_);
                }

                if (p_FtdiStatus != FT_STATUS.FT_OK)
                {
                    var err_ = E_Error.noErr_;

                    // Timeouts are handled as in readData. Any other read failure shows a message
                    // and returns readPipeErr_ without sending the stop command.
                    if (g_AutoAbortRecovery && p_FtdiStatus == FT_STATUS.FT_TIMEOUT)
                    {
                        if (uMain.VUi.InvokeRequired)
                        {
                            uMain.VUi.BeginInvoke((Action)(() =>
                            {
                                err_ = AbortRecovery();
                            }));
                        }
                        else
                        {
                            err_ = AbortRecovery();
                        }

                        if (err_ == E_Error.abortRecUnsupported_)
                        {
                            uUtility.ShowExclamMessage("USB3 abort recovery is not supported by this camera.",
                                                              "\r\n\n" + err_.ToString(),
                                                              "Abort Recovery",
                                                              true);
                            return (err_);
                        }
                        if (err_ != E_Error.noErr_)
                        {
                            uUtility.ShowExclamMessage("USB3 abort recovery was unsuccessful.",
                                                              "\r\n\n" + err_.ToString(),
                                                              "Abort Recovery",
                                                              true);
                            return (err_);
                        }
                        else
                        {
                            return (E_Error.abortRecSuccess_);
                        }
                    }
                    else
                    {
                        uUtility.ShowExclamMessage("An error occurred while reading from the USB3 pipe.",
                                                          "\r\n\n" + p_FtdiStatus.ToString(),
                                                          "Read from USB3 Pipe",
                                                          true);
                        return (E_Error.readPipeErr_);
                    }
                }

                // Acquisition is stopped only after a successful read; parsing then works on the
                // copy in buffMetaU16_.
                returnError_ = startAcquisition(e_Acquisition.stop);
                if (returnError_ != E_Error.noErr_)
                {
                    return returnError_;
                }

                // Copy the buffer to its own buffer.
                Buffer.BlockCopy(buffDataByte_, 0, buffMetaU16_, 0, metaSize_);

                // Read meta data from the image.
                returnError_= parseMetaData(buffMetaU16_, true, true);
                if (returnError_ != E_Error.noErr_)
                {
                    return returnError_;
                }

                // Display meta data in Characterization.
                returnError_ = displayMetaData();
                return returnError_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
            finally
            {
                p_ReadPipeInProgress = false;
            }
        }

        //================================================================================================
        // P A R S E    M E T A    D A T A
        //
        // This function is called by procImage_Task() and ReadMetaData().
        //
        private static E_Error parseMetaData(UInt16[]  buffU16_, 
                                             Boolean   parseThermistors_, 
                                             Boolean   parseRemainder_)
        {
            // Copies meta-data words into the p_Read* fields using a fixed layout per core. The
            // detector temperature word is always copied; the four auxiliary thermistors when
            // asked for and p_LensThermistor is not vtemp; the remaining fields only when
            // parseRemainder_ is set. Atto640 and Atto1280 leave every field unchanged. An index
            // past the buffer's end throws and returns unhandled_ after a dialog.
            try
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        // FPA temperature.
                        p_ReadDetTemp = buffU16_[9];

                        // if thermistor externally controlled then don't read.
                        if (parseThermistors_ && p_LensThermistor != E_AdcIndex.vtemp)
                        {
                            // because thermistor is being read remotely don't block
                            p_ReadAuxTemp1 = buffU16_[10];
                            p_ReadAuxTemp2 = buffU16_[11];
                            p_ReadAuxTemp3 = buffU16_[12];
                            p_ReadAuxTemp4 = buffU16_[13];
                        }

                        if (parseRemainder_)
                        {
                            // Two-word values combine low word first: words 0 = 5 and 1 = 2 give 5
                            // + 65536 × 2 = 131077.
                            p_ReadFrameCount  = (UInt32)(buffU16_[0] + 65536 * buffU16_[1]);
                            p_ReadDetType     = buffU16_[2];
                            p_ReadDetSerNum   = (UInt32)(buffU16_[3] + 65536 * buffU16_[4]);
                            p_ReadDetBoardRev_  = buffU16_[5];
                            p_ReadProcBoardRev  = buffU16_[6];
                            p_ReadFpgaCodeVer = buffU16_[7];
                            p_ReadMicroCodeVer_ = buffU16_[8];
                            p_ReadIntTime     = buffU16_[14];
                            p_ReadGfidVolt    = buffU16_[15];
                            p_ReadGskVolt     = buffU16_[16];
                            p_ReadDetGain = buffU16_[17];
                        }
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        // Atto320 uses a different order: frame count in word 0, thermistors in
                        // words 1..4, detector temperature in word 5 and FPGA version in word 6.
                        p_ReadDetTemp = buffU16_[5];

                        // if thermistor externally controlled then don't read.
                        if (parseThermistors_ && p_LensThermistor != E_AdcIndex.vtemp)
                        {
                            p_ReadAuxTemp1 = buffU16_[1];
                            p_ReadAuxTemp2 = buffU16_[2];
                            p_ReadAuxTemp3 = buffU16_[3];
                            p_ReadAuxTemp4 = buffU16_[4];
                        }

                        if (parseRemainder_)
                        {
                            p_ReadFrameCount  = buffU16_[0];
                            p_ReadFpgaCodeVer = buffU16_[6];
                        }
                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                uUtility.ShowErrorMessage("An error occurred while parsing image meta data.",
                                          "\r\n\n" + ex_.Message, 
                                          "Parse Image Meta Data", 
                                          true);
                return E_Error.unhandled_;
            }
        }

        //================================================================================================
        // D I S P L A Y   M E T A   D A T A
        //
        // This function is called by procImage_Task() and ReadMetaData().
        //
        private static E_Error displayMetaData()
        {
            // Shows the last parsed meta data on the setup form, but only while it is loaded.
            // Pico640 adds detector identity, integration time in µs, GFID and GSK in volts, and
            // gain. Every core shows the frame count, FPGA version and all five temperatures next
            // to their raw counts. Returns noErr_ unless something throws.
            E_Gain    gain_ = E_Gain.gain_0;
            Double    timeUs_ = 0;
            Double    value_ = 0;

            try
            {
                if (g_FLoaded)
                {
                    switch (uCal.g_Core)
                    {
                        case uCal.E_Core.Pico640:
                        {
                            g_Form.IlblDetType_Text     = p_ReadDetType.ToString();
                            g_Form.IlblDetSerNum_Text   = p_ReadDetSerNum.ToString();
                            g_Form.IlblDetBoardRev_Text   = p_ReadDetBoardRev_.ToString();
                            g_Form.IlblProcBoardRev_Text  = p_ReadProcBoardRev.ToString();
                            g_Form.IlblMicroCodeVer_Text  = p_ReadMicroCodeVer_.ToString();

                            GetTintMicroSec(p_ReadIntTime, ref timeUs_);
                            g_Form.IlblGetTint_Text   = p_ReadIntTime.ToString();
                            g_Form.IlblGetTintMicroS_Text   = string.Format("{0:0.0000}", timeUs_) + " us";

                            // Counts to volts: 36699 × 7.6295e-05 + 0 ≈ 2.800 V for GFID.
                            value_ = ((Double) p_ReadGfidVolt)*PICO640_GFID_SLOPE + PICO640_GFID_OFFSET;
                            g_Form.IlblGetGfid_Text  = p_ReadGfidVolt.ToString();
                            g_Form.IlblGetGfidV_Text  = string.Format("{0:0.000}", value_);

                            value_ = ((Double) p_ReadGskVolt)*PICO640_GSK_SLOPE + PICO640_GSK_OFFSET;
                            g_Form.IlblGetGsk_Text  = p_ReadGskVolt.ToString();
                            g_Form.IlblGetGskV_Text  = string.Format("{0:0.000}", value_);

                            // The gain word is cast directly; a value outside 0..5 has no enum
                            // name, and Enum.GetName then returns null.
                            gain_ = (E_Gain)p_ReadDetGain;
                            g_Form.IlblGetGain_Text   = Enum.GetName(typeof(E_Gain), gain_);
                            break;
                        }

                        case uCal.E_Core.Atto320:
                        {
                            break;
                        }

                        case uCal.E_Core.Atto640:
                        {
                            break;
                        }

                        case uCal.E_Core.Atto1280:
                        {
                            break;
                        }
                    }

                    g_Form.IlblFrameCount_Text  = p_ReadFrameCount.ToString();
                    g_Form.IlblFpgaCodeVer_Text  = p_ReadFpgaCodeVer.ToString();

                    // Each thermistor goes through CalcTemperature, so −100 or −200 on the form
                    // means a full-scale or out-of-range count.
                    CalcTemperature(E_AdcIndex.therm1_j3, p_ReadAuxTemp1, ref value_);
                    g_Form.IlblTherm1J3_Text = p_ReadAuxTemp1.ToString();
                    g_Form.IlblTherm1J3C_Text = string.Format("{0:0.000}", value_)+"°C";

                    CalcTemperature(E_AdcIndex.therm2_j5, p_ReadAuxTemp2, ref value_);
                    g_Form.IlblTherm2J5_Text  = p_ReadAuxTemp2.ToString();
                    g_Form.IlblTherm2J5C_Text = string.Format("{0:0.000}", value_) + "°C";

                    CalcTemperature(E_AdcIndex.therm3_j4, p_ReadAuxTemp3, ref value_);
                    g_Form.IlblTherm3J4_Text = p_ReadAuxTemp3.ToString();
                    g_Form.IlblTherm3J4C_Text = string.Format("{0:0.000}", value_) + "°C";

                    CalcTemperature(E_AdcIndex.therm4_j6, p_ReadAuxTemp4, ref value_);
                    g_Form.IlblTherm4J6_Text = p_ReadAuxTemp4.ToString();
                    g_Form.IlblTherm4J6C_Text = string.Format("{0:0.000}", value_) + "°C";

                    // The VTEMP row uses the core-specific conversion, which on Pico640 includes
                    // g_VtempOffsetC.
                    CalcTemperature(E_AdcIndex.vtemp, p_ReadDetTemp, ref value_);
                    g_Form.IlblVtemp_Text  = p_ReadDetTemp.ToString();
                    g_Form.IlblVtempC_Text = string.Format("{0:0.000}", value_) + "°C";
                }

                // Returns: Meta data status for the calling function to handle.
                return E_Error.noErr_;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return E_Error.unhandled_;
            }
        }
        #endregion Camera Operations

        #region INI File

        //================================================================================================
        // S E T   I N I   V C A M   S E T U P
        //
        // SetIni_vCamSetup() is called by addCH() of modSqlLite.vb and vMain_Load().
        //
        public static void SetIni_vCamSetup()
        {
            // Pushes the four current settings back through their setters, which store them again
            // and refresh the form controls if the form is loaded.
            SetIni_DeviceDescription(g_DeviceDescription);
            SetIni_PipeTimeoutMs(g_PipeTimeoutMs);
            SetIni_AutoAbortRecovery(g_AutoAbortRecovery);
            SetIni_DetTempsPriorCapture(g_DetTempsPriorCapture);
        }

        //================================================================================================
        // S E T   I N I   D E V I C E   D E S C R I P T O R
        //
        // This function is called by vHousekeeping_Load(), setCH249SoftPresetDefaults() and
        // cmdDeviceDescription_Click.
        //
        public static void SetIni_DeviceDescription(String newName_)
        {
            // Stores the name used by the next device search; an open device is not reconnected.
            try
            {
                g_DeviceDescription = newName_;
                if (g_FLoaded)
                {
                    g_Form.ItxtDeviceDescription_Text  = g_DeviceDescription;
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //================================================================================================
        // S E T   I N I   P I P E   T I M E O U T   M S 
        //
        // This function is called by setCH249SoftPresetDefaults() and cmdPipeTimeoutMsApply_Click().
        //
        public static void SetIni_PipeTimeoutMs(UInt32 newVal_)
        {
            // Stores the timeout ConnectToDevice applies at the next connect; an open device keeps
            // its current pipe timeouts.
            try
            {
                g_PipeTimeoutMs = newVal_;
                if (g_FLoaded)
                {
                    // The maximum is widened first so that the new minimum never lies above an
                    // older maximum. The final bounds 100 and 5000 match PIPE_TIMEOUT_MS_MIN and
                    // PIPE_TIMEOUT_MS_MAX.
                    g_Form.InudPipeTimeoutMs_Maximum   = Decimal.MaxValue;
                    g_Form.InudPipeTimeoutMs_Minimum   = 100;
                    g_Form.InudPipeTimeoutMs_Maximum   = 5000;
                    g_Form.InudPipeTimeoutMs_DecimalPlaces = 0;
                    g_Form.InudPipeTimeoutMs_Increment = 1;
                    g_Form.InudPipeTimeoutMs_Value     = g_PipeTimeoutMs;
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //================================================================================================
        // S E T   I N I   A U T O   A B O R T   R E C O V E R Y
        //
        // This function is called by setCH249SoftPresetDefaults(), and vHousekeeping_Load().
        //
        public static void SetIni_AutoAbortRecovery(Boolean newEnable_)
        {
            // Takes effect at the next pipe timeout, because the read and write paths test
            // g_AutoAbortRecovery each time.
            try
            {
                g_AutoAbortRecovery = newEnable_;
                if (g_FLoaded)
                {
                    g_Form.IchkAutoAbortRecovery_Checked = g_AutoAbortRecovery;
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //================================================================================================
        // S E T   I N I   D E T   T E M P S   P R I O R   C A P T U R E
        //
        // SetIni_DetTempsPriorCapture() is called by setCH249SoftPresetDefaults() and vHousekeeping_Load().
        //
        public static void SetIni_DetTempsPriorCapture(Int32 newVal_)
        {
            // processNewTemps reads this count on every frame while pre-display is incomplete, so
            // a change applies even during a capture. The bounds 1..60 match the
            // DET_TEMPS_PRIOR_CAPTURE constants.
            try
            {
                g_DetTempsPriorCapture = newVal_;
                if (g_FLoaded)
                {
                    g_Form.InudDetTempsPriorCapture_Maximum = Decimal.MaxValue;
                    g_Form.InudDetTempsPriorCapture_Minimum = 1;
                    g_Form.InudDetTempsPriorCapture_Maximum = 60;
                    g_Form.InudDetTempsPriorCapture_DecimalPlaces = 0;
                    g_Form.InudDetTempsPriorCapture_Increment = 1;
                    g_Form.InudDetTempsPriorCapture_Value = g_DetTempsPriorCapture;
                }
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //================================================================================================
        // S A V E   I N I				
        //
        // This function is called by vMain_FormClosing(). This file is saved in the root directory,
        // not the directory of the Images so combinations for each camera are saved.
        //
        //
        [DllImport("kernel32")]
        private static extern int WritePrivateProfileString(String section, String key, String val, String filePath);
        /// <summary>
        /// Writes six [CamSetup] keys with the Win32 WritePrivateProfileString call, which creates
        /// the file or section when missing. Values are stored as text, with booleans as True or
        /// False.
        /// </summary>
        public static void SaveINI(String filename_)
        {
            try
            {
                WritePrivateProfileString("CamSetup", "DeviceDescription", g_DeviceDescription, filename_);
                WritePrivateProfileString("CamSetup", "PipeTimeoutMs", g_PipeTimeoutMs.ToString(), filename_);
                WritePrivateProfileString("CamSetup", "AutoAbortRecovery", g_AutoAbortRecovery.ToString(), filename_);
                WritePrivateProfileString("CamSetup", "DetTempsPriorCapture", g_DetTempsPriorCapture.ToString(), filename_);
                WritePrivateProfileString("CamSetup", "WindowTop", g_WindowTop.ToString(), filename_);
                WritePrivateProfileString("CamSetup", "WindowLeft", g_WindowLeft.ToString(), filename_);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //================================================================================================
        // L O A D   I N I
        //
        // This function is called by loadCH().
        //
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(String Section, String Key, String Default, StringBuilder RetVal, Int32 Size, String FilePath);
        /// <summary>
        /// Reads the same six keys back, each through a 50-character buffer, and passes every value
        /// through a uUtility check helper with the range limits and defaults shown. A missing key
        /// returns the empty default string.
        /// </summary>
        public static void LoadINI(String filename_)
        {
            StringBuilder        iniReturnValue_ = null;
            Int32        retLength_ = 0;

            try
            {
                // GetPrivateProfileString copies at most 49 characters plus a terminating null
                // into this buffer and returns the count copied.
                iniReturnValue_ = new StringBuilder(50);

                // Device descriptor.
                retLength_ = Convert.ToInt32( GetPrivateProfileString("CamSetup", "DeviceDescription", "", iniReturnValue_, 50, filename_) ) ;
                // The description is checked for letters, digits, underscore, dash and space
                // within 0..100 characters; an empty result falls back to the default description.
                g_DeviceDescription = uUtility.CheckString(iniReturnValue_.ToString(), 
                                                                "Device Description", 
                                                                uUtility.E_StringType.letNumUnderDashSpace,
                                                                DEVICE_DESCIPTION_LENGTH_MIN, DEVICE_DESCIPTION_LENGTH_MAX,
                                                                DEVICE_DESCIPTION_DEFAULT, true);
                if (g_DeviceDescription == "")
                {
                    g_DeviceDescription = DEVICE_DESCIPTION_DEFAULT;
                }

                // Pipe timeout ms.
                retLength_ = Convert.ToInt32( GetPrivateProfileString("CamSetup", "PipeTimeoutMs", "", iniReturnValue_, 50, filename_));
                g_PipeTimeoutMs = uUtility.CheckUInt32Range(uINI.FormatReturnedString(iniReturnValue_, retLength_),
                                                           "Pipe Timeout [ms]",
                                                            PIPE_TIMEOUT_MS_MIN, PIPE_TIMEOUT_MS_MAX,
                                                            PIPE_TIMEOUT_MS_DEFAULT,
                                                            true, true);

                // Enable automatic abort recovery on read pipe failure.
                retLength_ = Convert.ToInt32(GetPrivateProfileString("CamSetup", "AutoAbortRecovery", "", iniReturnValue_, 50, filename_));
                g_AutoAbortRecovery = uUtility.CheckBoolean(uINI.FormatReturnedString(iniReturnValue_, retLength_),
                                                            "USB3 Automatic Abort Recovery", true, true, true);

                // Start Capture -> Detector Temperatures To Average Prior capture.
                retLength_ = Convert.ToInt32( GetPrivateProfileString("CamSetup", "DetTempsPriorCapture", "", iniReturnValue_, 50, filename_) ) ;
                g_DetTempsPriorCapture = uUtility.CheckInt32Range(uINI.FormatReturnedString(iniReturnValue_,  retLength_), 
                                                                       "Start Capture: Detector Temperature to Average", 
                                                                          DET_TEMPS_PRIOR_CAPTURE_MIN, 
                                                                          DET_TEMPS_PRIOR_CAPTURE_MAX,
                                                                          DET_TEMPS_PRIOR_CAPTURE_DEFAULT,
                                                                           true,true);

                // Window top position.
                retLength_ = Convert.ToInt32( GetPrivateProfileString("CamSetup", "WindowTop", "", iniReturnValue_, 50, filename_) ) ;
                // Window positions are limited to the primary screen minus 100 pixels, e.g. 0..980
                // for a 1080-pixel-high screen.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(iniReturnValue_, retLength_), 
                                                            "Camera Setup: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 
                                                            0, false, true);
 
                // Window left position.
                retLength_ = Convert.ToInt32( GetPrivateProfileString("CamSetup", "WindowLeft", "", iniReturnValue_, 50, filename_) ) ;
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(iniReturnValue_, retLength_),
                                                             "Camera Setup: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 
                                                             0, false, true);
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
            }
        }

        //================================================================================================
        // L O A D   I N I   F I X E D[CamSetup]
        //
        // This function is called by vMain_Load() to initialize values not displayed on a form.
        //
        public static Boolean LoadINIFixed_CamSetup(String   filename_)
        {
            // Loads per-lens, per-range calibration from [Fixed_CamSetup] into p_Gain, p_Tint,
            // p_Gfid and p_Gsk, followed by the VTEMP references, the lens thermistor choice and
            // the align offset. Limits and defaults depend on uCal.g_Core, so it has to be set
            // first; for Atto640 and Atto1280 every count limit stays 0. Returns false only if an
            // exception is thrown.
            var factor_     = 0.0;

            Int32 iniReturnLength_ = 0;
            Int32 lensCounter_     = 0, rangeCounter_ = 0;
            Int32 lensUse_         = 0;
            var iniReturnValue_   = new StringBuilder(50);
            
            UInt16 minTintU16_ = 0, maxTintU16_ = 0, defTintU16_  = 0;
            UInt16 minGfidU16_ = 0, maxGfidU16_ = 0, defGfidU16_  = 0;
            UInt16 minGskU16_  = 0, maxGskU16_  = 0, defGskU16_   = 0;

            try 
            {
                switch (uCal.g_Core)
                {
                    case uCal.E_Core.Pico640:
                    {
                        factor_     = 0.05;
                        minTintU16_ = PICO640_TINT_MIN;
                        maxTintU16_ = (UInt16)(Math.Truncate(PICO640_TINT_MICRO_S_MAX / factor_));
                        defTintU16_ = PICO640_TINT_DEFAULT;

                        // GFID and GSK counts for the voltage limits and defaults.
                        minGfidU16_ = 13107;
                        // Pico640 GFID and GSK limits are counts of 1/13107 V: 13107 = 1.0 V,
                        // 38010 = 2.9 V, 36699 = 2.8 V, 22281 = 1.7 V, 47185 = 3.6 V and 26214 =
                        // 2.0 V. These match the PICO640 voltage constants.
                        maxGfidU16_ = 38010;
                        defGfidU16_ = 36699;
                        minGskU16_  = 22281;
                        maxGskU16_  = 47185;
                        defGskU16_  = 26214;
                        break;
                    }

                    case uCal.E_Core.Atto320:
                    {
                        factor_     = 0.2;
                        minTintU16_ = ATTO320_TINT_MIN;
                        maxTintU16_ = (UInt16)(Math.Truncate(ATTO320_TINT_MICRO_S_MAX / factor_));
                        defTintU16_ = ATTO320_TINT_DEFAULT;

                        // To change this, also update region 1A of the g.Form.ImgMapBmp bitmap resource file.
                        minGfidU16_ = 0x43;
                        // Atto320 limits in counts: GFID 0x43..0xDC is 67..220 with default 0xAF =
                        // 175, and GSK 0x74..0x3CE is 116..974 with default 0x176 = 374. The same
                        // limits appear in GetRegGfid and GetRegGsk.
                        maxGfidU16_ = 0xdc;
                        defGfidU16_ = 0xaf;

                        minGskU16_  = 0x74;
                        maxGskU16_  = 0x3ce;
                        defGskU16_  = 0x176;

                        break;
                    }

                    case uCal.E_Core.Atto640:
                    {
                        break;
                    }

                    case uCal.E_Core.Atto1280:
                    {
                        break;
                    }
                }

                for (lensCounter_ = 0; lensCounter_ < uCal.g_NumLenses; lensCounter_++)
                {
                    // Lens use enum.
                    iniReturnLength_ = Convert.ToInt32(GetPrivateProfileString("Fixed_CamSetup", "UseLens" + lensCounter_.ToString(), "", 
                                                                                                   iniReturnValue_, 50, filename_));
                    // UseLensN picks which lens's keys to read, defaulting to the lens itself,
                    // while values are stored at the lens's own index. UseLens2 = 0 makes lens 2
                    // load GainLens0Range0, IntTimeLens0Range0 and so on.
                    npCalibration.pCalibration.g_UseLens[lensCounter_] = uUtility.CheckInt32Range(
                                                                                    uINI.FormatReturnedString(iniReturnValue_, iniReturnLength_), 
                                                                                    "Lens " + lensCounter_.ToString() + " Use",
                                                                                    0, uCal.g_NumLenses - 1,
                                                                                    lensCounter_,
                                                                                    true, false);
                    lensUse_ = npCalibration.pCalibration.g_UseLens[lensCounter_];

                    // The range count per lens comes from uCal.g_NumRanges. Indexes past 10 lenses
                    // or 5 ranges throw and end the load with false.
                    for (rangeCounter_ = 0; rangeCounter_ < uCal.g_NumRanges[lensCounter_]; rangeCounter_++)
                    {
                        // Gain enum.
                        iniReturnLength_ = Convert.ToInt32(GetPrivateProfileString("Fixed_CamSetup", 
                                                                                   "GainLens" + lensUse_.ToString() + "Range" + rangeCounter_.ToString(), 
                                                                                    "", iniReturnValue_, 50, filename_));
                        // Gain accepts 0..5, with gain_5 as the default.
                        p_Gain[lensCounter_, rangeCounter_] = (E_Gain)(uUtility.CheckInt32Range(
                                                                                uINI.FormatReturnedString(iniReturnValue_, iniReturnLength_), 
                                                                                "Lens " + lensCounter_.ToString() + 
                                                                                " Range " + rangeCounter_.ToString() + " Gain",
                                                                                Convert.ToInt32(E_Gain.gain_0),
                                                                                Convert.ToInt32(E_Gain.gain_5),
                                                                                Convert.ToInt32(E_Gain.gain_5),
                                                                                true, false));

                        // Integration time (microseconds).
                        iniReturnLength_ = Convert.ToInt32(GetPrivateProfileString("Fixed_CamSetup", 
                                                                                    "IntTimeLens" + lensUse_.ToString() + 
                                                                                     "Range" + rangeCounter_.ToString(), 
                                                                                     "", iniReturnValue_, 50, filename_));
                        // Integration time is validated against the core's count limits, e.g.
                        // 1..8000 with default 627 on Pico640.
                        p_Tint[lensCounter_, rangeCounter_] = uUtility.CheckU16Range(uINI.FormatReturnedString(iniReturnValue_, iniReturnLength_),
                                                                                    "Lens " + lensCounter_.ToString() + 
                                                                                    " Range " + rangeCounter_.ToString() + 
                                                                                    " Integration Time",
                                                                                    minTintU16_, maxTintU16_,
                                                                                    defTintU16_,
                                                                                    true, false);

                        // GFID.
                        iniReturnLength_ = Convert.ToInt32(GetPrivateProfileString("Fixed_CamSetup", 
                                                                                   "GFIDLens" + lensUse_.ToString() + 
                                                                                    "Range" + rangeCounter_.ToString(), 
                                                                                    "", iniReturnValue_, 50, filename_));
                        p_Gfid[lensCounter_, rangeCounter_] = uUtility.CheckU16Range(uINI.FormatReturnedString(iniReturnValue_, iniReturnLength_), 
                                                                                    "Lens " + lensCounter_.ToString() + 
                                                                                    " Range " + rangeCounter_.ToString() + " GFID",                                                                   
                                                                                    minGfidU16_, maxGfidU16_,
                                                                                    defGfidU16_,
                                                                                    true, false);

                        // GSK.
                        iniReturnLength_ = Convert.ToInt32(GetPrivateProfileString("Fixed_CamSetup", 
                                                                                    "GSKLens" + lensUse_.ToString() + "Range" + rangeCounter_.ToString(), 
                                                                                    "", iniReturnValue_, 50, filename_));
                        p_Gsk[lensCounter_, rangeCounter_] = uUtility.CheckU16Range(uINI.FormatReturnedString(iniReturnValue_, iniReturnLength_),
                                                                                    "Lens " + lensCounter_.ToString() + 
                                                                                    " Range " + rangeCounter_.ToString() + " GSK",                                                                    
                                                                                    minGskU16_, maxGskU16_,
                                                                                    defGskU16_,
                                                                                    true, false);
                    }
                }

                // Detector temperature reference values.
                iniReturnLength_ = Convert.ToInt32(GetPrivateProfileString("Fixed_CamSetup", "VtempStr", "", iniReturnValue_, 50, filename_));
                // Reference point for the Pico640 VTEMP formula in CalcTemperature. Any double is
                // accepted, with defaults 2.166 and 21.94.
                p_VtempStr = uUtility.CheckDouble(uINI.FormatReturnedString(iniReturnValue_, iniReturnLength_), "Detector Temperature: VTEMP_STR",
                                                  Double.MinValue, Double.MaxValue, 2.166, true, true);

                iniReturnLength_ = Convert.ToInt32(GetPrivateProfileString("Fixed_CamSetup", "FpaTempStr", "", iniReturnValue_, 50, filename_));
                p_FpaTempStr = uUtility.CheckDouble(uINI.FormatReturnedString(iniReturnValue_, iniReturnLength_), "Detector Temperature: FPAtemperature_STR",
                                                  Double.MinValue, Double.MaxValue, 21.94, true, true);

                iniReturnLength_ = Convert.ToInt32(GetPrivateProfileString("Fixed_CamSetup", "VtempOffset", "", iniReturnValue_, 50, filename_));
                g_VtempOffsetC = uUtility.CheckDouble(uINI.FormatReturnedString(iniReturnValue_, iniReturnLength_), "Detector Temperature: VTEMP Offset", 
                                                    VTEMP_OFFSET_C_MIN, VTEMP_OFFSET_C_MAX, VTEMP_OFFSET_C_DEFAULT, 
                                                    true, true);
                // Use j3 or j4 metadata for plate temperature.
                iniReturnLength_ = Convert.ToInt32(GetPrivateProfileString("Fixed_CamSetup", "LensThermistor", "", iniReturnValue_, 50, filename_));
                // Accepts 1..5; choosing 5 (vtemp) makes parseMetaData skip the four auxiliary
                // thermistors.
                p_LensThermistor = (E_AdcIndex)(uUtility.CheckInt32Range(uINI.FormatReturnedString(iniReturnValue_, iniReturnLength_),
                                                                                "Lens Thermistor", 
                                                                                Convert.ToInt32(E_AdcIndex.therm1_j3),
                                                                                Convert.ToInt32(E_AdcIndex.vtemp),
                                                                                Convert.ToInt32(E_AdcIndex.therm1_j3),
                                                                                true, false));

                // Align offset for Pico640 (VOx).
                iniReturnLength_ = Convert.ToInt32(GetPrivateProfileString("Fixed_CamSetup", "AlignImage", "", iniReturnValue_, 50, filename_));
                // Align offset sent to Pico640 by InitSensor, limited to 1..16 with default 12.
                p_AlignImage = uUtility.CheckByteRange(uINI.FormatReturnedString(iniReturnValue_, iniReturnLength_), "Detector: Align Image",
                                                        ALIGN_IMAGE_MIN, ALIGN_IMAGE_MAX, ALIGN_IMAGE_DEFAULT, 
                                                        true, true);

                return true;
            }
            catch (Exception ex_)
            {
                pException.ProcessException(ex_, true);
                return false;
            }
        }
        #endregion INI File

        #region CalDetReadingTimer

        //================================================================================================
        // Q U E U E   D E T   H I S T
        //

        private static readonly Object  p_QueDetHist_ThreadLock    = new Object();
        /// <summary>
        /// One lock per history queue; the code always takes the matching lock around each queue
        /// access.
        /// </summary>
        private static readonly Object  p_QueCalDetHist_ThreadLock = new Object();
        private static readonly Object  p_QueRegHist_ThreadLock    = new Object();
        private static readonly Object  p_QueBayoHist_ThreadLock   = new Object();

        static Boolean       p_SkipImage                 = false;
        /// <summary>
        /// Frames added to p_milImageTotF32 since the last average was produced.
        /// </summary>
        static Int32         p_ImgAvgCount               = 0;
        /// <summary>
        /// Marks a blocking ReadPipe in progress on either in-pipe. Other readers wait on it
        /// through waitIfReadPipeInProgress for up to one second.
        /// </summary>
        static Boolean       p_ReadPipeInProgress        = false;
        /// <summary>
        /// True from the capture task's start until it leaves its loop. StopCapture waits on it,
        /// and AbortRecovery starts a new loop only when it is false.
        /// </summary>
        static Boolean       p_CaptureLoopRunning        = false;
        /// <summary>
        /// Set by readData after a read failure that is not handled by recovery; it ends the
        /// capture loop and is cleared when a new loop starts.
        /// </summary>
        static Boolean       p_StopCaptureLoop           = false;
        /// <summary>
        /// True while AbortRecovery runs. Commands, frame reads and the capture loop test it and
        /// back out.
        /// </summary>
        static Boolean       p_AbortRecoveryInProgress   = false;
        /// <summary>
        /// Set only around AbortRecovery's stop and start commands, so those commands pass
        /// sendCameraCommand's entry check.
        /// </summary>
        static Boolean       p_AbortRecoveryAcquisition  = false;
        /// <summary>
        /// Raw image size in bytes (X × Y × 2), set at the start of ConnectToDevice.
        /// </summary>
        static Int32         p_ImageBufferSizeByte       = 0;
        /// <summary>
        /// MIL id of the 16-bit frame buffer; M_NULL until AllocateMilBuffers runs.
        /// </summary>
        static MIL_ID        p_milImageU16               = MIL.M_NULL;
        static MIL_ID        p_milImageTotF32            = MIL.M_NULL;
        /// <summary>
        /// Status of the most recent library call, shared by all helpers and shown in their
        /// dialogs.
        /// </summary>
        static FT_STATUS     p_FtdiStatus                = FT_STATUS.FT_OK;
        /// <summary>
        /// The single library object for the camera this class drives; it is opened, closed and
        /// reopened in place.
        /// </summary>
        static FTDI          p_D3xxDevice                = new FTDI();
        static List<FT_DEVICE_INFO> p_ListDeviceInfo;
        static String        p_DeviceDescription         = "";
        /// <summary>
        /// Pipe ids assigned by getDataPipeInformation from the device's first four data pipes.
        /// </summary>
        static Byte          p_OutPipeMsgID              = 0;
        static Byte          p_InPipeMsgID               = 0;
        static Byte          p_OutPipeBufID              = 0;
        static Byte          p_InPipeBufID               = 0;
        static Double        p_BayoLiveC                 = 0.0;
        static Double        p_BayoAvgC                  = 0.0;
        static Double        p_BayoDetDeltaC             = 0.0;
        /// <summary>
        /// Histories: detector readings per frame, detector averages per processing interval,
        /// region means per interval, and bayonet readings per frame.
        /// </summary>
        static Queue<Double> que_DetHist                 = new Queue<double>();
        static Queue<Double> que_CalDetHist              = new Queue<double>();
        static Queue<Double> que_RegHist                 = new Queue<double>();
        static Queue<Double> que_BayoHist                = new Queue<double>();
        static Int32         p_DetImageCount             = 0;
        static Double        p_DetLiveC                  = 0;
        static Double        p_DetAvgC                   = 0;
        static Double        p_DetSlope                  = 0;
        static Double        p_CalDetSlope               = 0;
        /// <summary>
        /// Held as double although they only ever count whole intervals.
        /// </summary>
        static Double        p_CalDetCount               = 0;
        static Double        p_RegSlope                  = 0;
        static Double        p_RegCount                  = 0;
        static Int32         p_NumPriorDisplay           = 0;
        /// <summary>
        /// False after each capture start until g_DetTempsPriorCapture frames have passed. It gates
        /// averaging and display in procImage_Task and all interval processing in processNewTemps.
        /// </summary>
        static Boolean       p_PreDisplayComplete      = false;

        // Counters.
        static Int32 p_ImagesRequested = 0;                
        /// <summary>
        /// Frames requested by readData and frames processed by procImage_Task, each incremented
        /// once per frame.
        /// </summary>
        static Int32 p_ImagesReturned  = 0;

        // Digital camera data.
        static UInt32 p_ReadFrameCount;
        /// <summary>
        /// Last meta-data values written by parseMetaData and shown by displayMetaData; the
        /// temperature words also feed processNewTemps.
        /// </summary>
        static UInt16 p_ReadDetType;
        static UInt32 p_ReadDetSerNum;
        static UInt16 p_ReadDetBoardRev_;
        static UInt16 p_ReadProcBoardRev;
        static UInt16 p_ReadFpgaCodeVer;
        static UInt16 p_ReadMicroCodeVer_;
        static UInt16 p_ReadDetTemp;
        static UInt16 p_ReadAuxTemp1;
        static UInt16 p_ReadAuxTemp2;
        static UInt16 p_ReadAuxTemp3;
        static UInt16 p_ReadAuxTemp4;
        static UInt16 p_ReadIntTime;
        static UInt16 p_ReadGfidVolt;
        static UInt16 p_ReadGskVolt;        
        static UInt16 p_ReadDetGain;

        // Capture loop.
        static Byte[]   p_BufferTot0     = null;
        /// <summary>
        /// Frame storage allocated by StartCapture: raw bytes for each of the two buffers plus the
        /// meta and image words copied out of them.
        /// </summary>
        static Byte[]   p_BufferTot1     = null;
        static UInt16[] p_BuffMeta0U16_  = null;
        static UInt16[] p_BuffMeta1U16_  = null;
        static UInt16[] p_BuffImage0U16_ = null;
        static UInt16[] p_BuffImage1U16_ = null;

        /// <summary>
        /// Re-entrancy guard for processNewTemps.
        /// </summary>
        private static Boolean p_ProcNewTempsInProgress_ = false;
        #endregion CalDetReadingTimer

        #region DLL Imports

        /// <summary>
        /// High-resolution counter used for the read-wait limit, the post-change image delay and
        /// the SetCalParams stamp.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        /// <summary>
        /// Counter ticks per second, used to turn tick differences into milliseconds.
        /// </summary>
        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        #endregion DLL Imports
    }
}
