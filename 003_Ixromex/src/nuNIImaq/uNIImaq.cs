/*
 * Declares the status codes and option values used with the native imaq.dll image-acquisition
 * library, and the P/Invoke entry points that take and return them. Every imported function
 * returns an Int32 status that callers compare against the constants here. Zero means success,
 * positive values are warnings built on _IMG_BASE, and negative values are errors built on
 * _IMG_ERR. The open calls pass IDs along in a chain: imgInterfaceOpen fills an interface ID,
 * imgSessionOpen turns that into a session ID, and the trigger, grab, status and stop calls then
 * take the session ID. The enums are declared as int so they marshal as the 32-bit integers the
 * native signatures use.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;


namespace Ixromex.nuNIImaq
{
    /// <summary>
    /// Static and internal, so it holds only constants, enums and extern declarations, and only
    /// this assembly can reach them. It keeps no state: each call passes the IDs it needs
    /// explicitly, so any lifetime tracking of interfaces and sessions falls to the callers.
    /// </summary>
    static internal class uNIImaq
    {
        /// <summary>
        /// 0xBFF60000 does not fit in Int32 as an unsigned literal, so the cast must be unchecked
        /// or the constant will not compile. As a signed value it is -1074397184, which is why
        /// every IMG_ERR_* constant below is negative and a plain "status &lt; 0" test catches
        /// errors.
        /// </summary>
        public const  Int32 _IMG_ERR = unchecked((Int32)0xBFF60000);
        /// <summary>
        /// Differs from _IMG_ERR only in bit 31: 0x3FF60000 is 1073086464, and 1073086464 -
        /// (-1074397184) = 2147483648 = 0x80000000. So a warning and an error with the same low
        /// bits share everything except the sign bit, and warnings stay positive.
        /// </summary>
        public const Int32 _IMG_BASE = unchecked((Int32)0x3FF60000);

        /// <summary>
        /// The only success value. It is distinct from IMG_ERR_NO_ERROR further down, which is a
        /// negative error-range code and is not equal to zero.
        /// </summary>
        public const Int32 IMG_NO_ERROR = 0;

        /// <summary>
        /// Warnings are positive, so a "status &lt; 0" test lets them through as success. Code that
        /// needs to notice a warning must check for status &gt; 0 or compare against these
        /// constants.
        /// </summary>
        public const Int32 IMG_WRN_BCAM = _IMG_BASE +0x1;
        public const Int32 IMG_WRN_CONF = _IMG_BASE +0x2;
        public const Int32 IMG_WRN_ILCK = _IMG_BASE +0x3;
        public const Int32 IMG_WRN_BLKG = _IMG_BASE +0x4;
        public const Int32 IMG_WRN_BRST = _IMG_BASE +0x5;
        public const Int32 IMG_WRN_OATTR = _IMG_BASE +0x6;
        public const Int32 IMG_WRN_WLOR = _IMG_BASE +0x7;
        public const Int32 IMG_WRN_IATTR = _IMG_BASE +0x8;

        /// <summary>
        /// Offset 0x9 has no constant, so a warning at that offset from the library would match
        /// none of the names here.
        /// </summary>
        public const Int32 IMG_WRN_LATEST = _IMG_BASE +0xa;

        /// <summary>
        /// Shares the value _IMG_ERR + 0x1 (0xBFF60001) with IMG_ERR_NOT_SUPPORTED on the next
        /// line. A C# switch cannot list both as case labels, because duplicate constant labels do
        /// not compile.
        /// </summary>
        public const Int32 IMG_ERR_FIRST_ERROR = _IMG_ERR +0x1;
        public const Int32 IMG_ERR_NOT_SUPPORTED = _IMG_ERR +0x1;
        public const Int32 IMG_ERR_SYSTEM_MEMORY_FULL = _IMG_ERR +0x3;
        /// <summary>
        /// Offsets are not contiguous: for example 0x2, 0x4 to 0xD and 0xF to 0x12 have no name. A
        /// returned code in such a gap will not match any constant here, so any lookup needs a
        /// fallback case.
        /// </summary>
        public const Int32 IMG_ERR_BUFFER_SIZE_TOO_SMALL = _IMG_ERR +0xE;
        public const Int32 IMG_ERR_BUFFER_LIST_NOT_LOCKED = _IMG_ERR +0x13;
        public const Int32 IMG_ERR_BAD_INTERFACE_FILE = _IMG_ERR +0x15;
        public const Int32 IMG_ERR_BAD_USER_RECT = _IMG_ERR +0x17;
        public const Int32 IMG_ERR_BAD_CAMERA_FILE = _IMG_ERR +0x18;
        public const Int32 IMG_ERR_NO_BUFFERS_CONFIGURED = _IMG_ERR +0x1A;
        public const Int32 IMG_ERR_BAD_BUFFER_LIST_FINAL_COMMAND = _IMG_ERR +0x1B;
        public const Int32 IMG_ERR_BAD_BUFFER_LIST_COMMAND = _IMG_ERR +0x1C;
        public const Int32 IMG_ERR_BAD_BUFFER_POINTER = _IMG_ERR +0x1D;
        public const Int32 IMG_ERR_BOARD_NOT_RUNNING = _IMG_ERR +0x1E;
        public const Int32 IMG_ERR_VIDEO_LOCK = _IMG_ERR +0x1F;
        public const Int32 IMG_ERR_BOARD_RUNNING = _IMG_ERR +0x21;
        public const Int32 IMG_ERR_TIMEOUT = _IMG_ERR +0x22;
        public const Int32 IMG_ERR_ZERO_BUFFER_SIZE = _IMG_ERR +0x24;
        public const Int32 IMG_ERR_NO_INTERFACE_FOUND = _IMG_ERR +0x27;
        public const Int32 IMG_ERR_FIFO_OVERFLOW = _IMG_ERR +0x2C;
        public const Int32 IMG_ERR_MEMORY_PAGE_LOCK_FAULT = _IMG_ERR +0x2D;
        /// <summary>
        /// Declared before IMG_ERR_BAD_CAMERA_TYPE even though its offset (0x38) is larger than
        /// that constant's 0x34. Declaration order does not follow numeric order, so code must not
        /// assume it does.
        /// </summary>
        public const Int32 IMG_ERR_BAD_CLOCK_FREQUENCY = _IMG_ERR +0x38;
        public const Int32 IMG_ERR_BAD_CAMERA_TYPE = _IMG_ERR +0x34;
        public const Int32 IMG_ERR_HARDWARE_NOT_CAPABLE = _IMG_ERR +0x3A;
        public const Int32 IMG_ERR_ATTRIBUTE_NOT_SETTABLE = _IMG_ERR +0x44;
        public const Int32 IMG_ERR_ONBOARD_MEMORY_FULL = _IMG_ERR +0x4D;
        public const Int32 IMG_ERR_BUFFER_NOT_RELEASED = _IMG_ERR +0x51;
        public const Int32 IMG_ERR_BAD_LUT_TYPE = _IMG_ERR +0x52;
        public const Int32 IMG_ERR_ATTRIBUTE_NOT_READABLE = _IMG_ERR +0x53;
        public const Int32 IMG_ERR_BOARD_NOT_SUPPORTED = _IMG_ERR +0x54;
        public const Int32 IMG_ERR_BAD_FRAME_FIELD = _IMG_ERR +0x55;
        public const Int32 IMG_ERR_INVALID_ATTRIBUTE = _IMG_ERR +0x56;
        public const Int32 IMG_ERR_BAD_LINE_MAP = _IMG_ERR +0x57;
        public const Int32 IMG_ERR_BAD_CHANNEL = _IMG_ERR +0x59;
        public const Int32 IMG_ERR_BAD_CHROMA_FILTER = _IMG_ERR +0x5A;
        public const Int32 IMG_ERR_BAD_SCALE = _IMG_ERR +0x5B;
        public const Int32 IMG_ERR_BAD_TRIGGER_MODE = _IMG_ERR +0x5D;
        public const Int32 IMG_ERR_BAD_CLAMP_START = _IMG_ERR +0x5E;
        public const Int32 IMG_ERR_BAD_CLAMP_STOP = _IMG_ERR +0x5F;
        public const Int32 IMG_ERR_BAD_BRIGHTNESS = _IMG_ERR +0x60;
        public const Int32 IMG_ERR_BAD_CONTRAST = _IMG_ERR +0x61;
        public const Int32 IMG_ERR_BAD_SATURATION = _IMG_ERR +0x62;
        public const Int32 IMG_ERR_BAD_TINT = _IMG_ERR +0x63;
        public const Int32 IMG_ERR_BAD_HUE_OFF_ANGLE = _IMG_ERR +0x64;
        public const Int32 IMG_ERR_BAD_ACQUIRE_FIELD = _IMG_ERR +0x65;
        public const Int32 IMG_ERR_BAD_LUMA_BANDWIDTH = _IMG_ERR +0x66;
        public const Int32 IMG_ERR_BAD_LUMA_COMB = _IMG_ERR +0x67;
        public const Int32 IMG_ERR_BAD_CHROMA_PROCESS = _IMG_ERR +0x68;
        public const Int32 IMG_ERR_BAD_CHROMA_BANDWIDTH = _IMG_ERR +0x69;
        public const Int32 IMG_ERR_BAD_CHROMA_COMB = _IMG_ERR +0x6A;
        public const Int32 IMG_ERR_BAD_RGB_CORING = _IMG_ERR +0x6B;
        public const Int32 IMG_ERR_BAD_HUE_REPLACE_VALUE = _IMG_ERR +0x6C;
        public const Int32 IMG_ERR_BAD_RED_GAIN = _IMG_ERR +0x6D;
        public const Int32 IMG_ERR_BAD_GREEN_GAIN = _IMG_ERR +0x6E;
        public const Int32 IMG_ERR_BAD_BLUE_GAIN = _IMG_ERR +0x6F;
        public const Int32 IMG_ERR_BAD_START_FIELD = _IMG_ERR +0x70;
        public const Int32 IMG_ERR_BAD_TAP_DIRECTION = _IMG_ERR +0x71;
        public const Int32 IMG_ERR_BAD_MAX_IMAGE_RECT = _IMG_ERR +0x72;
        public const Int32 IMG_ERR_BAD_TAP_TYPE = _IMG_ERR +0x73;
        public const Int32 IMG_ERR_BAD_SYNC_RECT = _IMG_ERR +0x74;
        public const Int32 IMG_ERR_BAD_ACQWINDOW_RECT = _IMG_ERR +0x75;
        public const Int32 IMG_ERR_BAD_HSL_CORING = _IMG_ERR +0x76;
        public const Int32 IMG_ERR_BAD_TAP_0_VALID_RECT = _IMG_ERR +0x77;
        public const Int32 IMG_ERR_BAD_TAP_1_VALID_RECT = _IMG_ERR +0x78;
        public const Int32 IMG_ERR_BAD_TAP_2_VALID_RECT = _IMG_ERR +0x79;
        public const Int32 IMG_ERR_BAD_TAP_3_VALID_RECT = _IMG_ERR +0x7A;
        public const Int32 IMG_ERR_BAD_TAP_RECT = _IMG_ERR +0x7B;
        public const Int32 IMG_ERR_BAD_NUM_TAPS = _IMG_ERR +0x7C;
        public const Int32 IMG_ERR_BAD_TAP_NUM = _IMG_ERR +0x7D;
        public const Int32 IMG_ERR_BAD_QUAD_NUM = _IMG_ERR +0x7E;
        public const Int32 IMG_ERR_BAD_NUM_DATA_LINES = _IMG_ERR +0x7F;
        public const Int32 IMG_ERR_BAD_BITS_PER_COMPONENT = _IMG_ERR +0x80;
        public const Int32 IMG_ERR_BAD_NUM_COMPONENTS = _IMG_ERR +0x81;
        public const Int32 IMG_ERR_BAD_BIN_THRESHOLD_LOW = _IMG_ERR +0x82;
        public const Int32 IMG_ERR_BAD_BIN_THRESHOLD_HIGH = _IMG_ERR +0x83;
        public const Int32 IMG_ERR_BAD_BLACK_REF_VOLT = _IMG_ERR +0x84;
        public const Int32 IMG_ERR_BAD_WHITE_REF_VOLT = _IMG_ERR +0x85;
        public const Int32 IMG_ERR_BAD_FREQ_STD = _IMG_ERR +0x86;
        public const Int32 IMG_ERR_BAD_HDELAY = _IMG_ERR +0x87;
        public const Int32 IMG_ERR_BAD_LOCK_SPEED = _IMG_ERR +0x88;
        public const Int32 IMG_ERR_BAD_BUFFER_LIST = _IMG_ERR +0x89;
        public const Int32 IMG_ERR_BOARD_NOT_INITIALIZED = _IMG_ERR +0x8A;
        public const Int32 IMG_ERR_BAD_PCLK_SOURCE = _IMG_ERR +0x8B;
        public const Int32 IMG_ERR_BAD_VIDEO_LOCK_CHANNEL = _IMG_ERR +0x8C;
        public const Int32 IMG_ERR_BAD_LOCK_SEL = _IMG_ERR +0x8D;
        public const Int32 IMG_ERR_BAD_BAUD_RATE = _IMG_ERR +0x8E;
        public const Int32 IMG_ERR_BAD_STOP_BITS = _IMG_ERR +0x8F;
        public const Int32 IMG_ERR_BAD_DATA_BITS = _IMG_ERR +0x90;
        public const Int32 IMG_ERR_BAD_PARITY = _IMG_ERR +0x91;
        public const Int32 IMG_ERR_TERM_STRING_NOT_FOUND = _IMG_ERR +0x92;
        public const Int32 IMG_ERR_SERIAL_READ_TIMEOUT = _IMG_ERR +0x93;
        public const Int32 IMG_ERR_SERIAL_WRITE_TIMEOUT = _IMG_ERR +0x94;
        public const Int32 IMG_ERR_BAD_SYNCHRONICITY = _IMG_ERR +0x95;
        public const Int32 IMG_ERR_BAD_INTERLACING_CONFIG = _IMG_ERR +0x96;
        public const Int32 IMG_ERR_BAD_CHIP_CODE = _IMG_ERR +0x98;
        public const Int32 IMG_ERR_LUT_NOT_PRESENT = _IMG_ERR +0x99;
        public const Int32 IMG_ERR_DSPFILTER_NOT_PRESENT = _IMG_ERR +0x9A;
        public const Int32 IMG_ERR_DEVICE_NOT_FOUND = _IMG_ERR +0x9B;
        public const Int32 IMG_ERR_ONBOARD_MEM_CONFIG = _IMG_ERR +0x9C;
        public const Int32 IMG_ERR_BAD_POINTER = _IMG_ERR +0x9D;
        public const Int32 IMG_ERR_BAD_BUFFER_LIST_INDEX = _IMG_ERR +0x9E;
        public const Int32 IMG_ERR_INVALID_BUFFER_ATTRIBUTE = _IMG_ERR +0x9F;
        public const Int32 IMG_ERR_INVALID_BUFFER_PTR = _IMG_ERR +0xA0;
        public const Int32 IMG_ERR_BUFFER_LIST_ALREADY_LOCKED = _IMG_ERR +0xA1;
        public const Int32 IMG_ERR_BAD_DEVICE_TYPE = _IMG_ERR +0xA2;
        public const Int32 IMG_ERR_BAD_BAR_SIZE = _IMG_ERR +0xA3;
        public const Int32 IMG_ERR_NO_VALID_COUNTER_RECT = _IMG_ERR +0xA5;
        public const Int32 IMG_ERR_ACQ_STOPPED = _IMG_ERR +0xA6;
        public const Int32 IMG_ERR_BAD_TRIGGER_ACTION = _IMG_ERR +0xA7;
        public const Int32 IMG_ERR_BAD_TRIGGER_POLARITY = _IMG_ERR +0xA8;
        public const Int32 IMG_ERR_BAD_TRIGGER_NUMBER = _IMG_ERR +0xA9;
        public const Int32 IMG_ERR_BUFFER_NOT_AVAILABLE = _IMG_ERR +0xAA;

        public const Int32 IMG_ERR_BAD_PULSE_ID = _IMG_ERR +0xAC;
        public const Int32 IMG_ERR_BAD_PULSE_TIMEBASE = _IMG_ERR +0xAD;
        public const Int32 IMG_ERR_BAD_PULSE_GATE = _IMG_ERR +0xAE;
        public const Int32 IMG_ERR_BAD_PULSE_GATE_POLARITY = _IMG_ERR +0xAF;
        public const Int32 IMG_ERR_BAD_PULSE_OUTPUT = _IMG_ERR +0xB0;
        public const Int32 IMG_ERR_BAD_PULSE_OUTPUT_POLARITY = _IMG_ERR +0xB1;
        public const Int32 IMG_ERR_BAD_PULSE_MODE = _IMG_ERR +0xB2;
        public const Int32 IMG_ERR_NOT_ENOUGH_RESOURCES = _IMG_ERR +0xB3;
        public const Int32 IMG_ERR_INVALID_RESOURCE = _IMG_ERR +0xB4;
        public const Int32 IMG_ERR_BAD_FVAL_ENABLE = _IMG_ERR +0xB5;
        public const Int32 IMG_ERR_BAD_WRITE_ENABLE_MODE = _IMG_ERR +0xB6;
        public const Int32 IMG_ERR_COMPONENT_MISMATCH = _IMG_ERR +0xB7;

        public const Int32 IMG_ERR_FPGA_PROGRAMMING_FAILED = _IMG_ERR + 0xB8;
        public const Int32 IMG_ERR_CONTROL_FPGA_FAILED = _IMG_ERR + 0xB9;
        public const Int32 IMG_ERR_CHIP_NOT_READABLE = _IMG_ERR + 0xBA;
        public const Int32 IMG_ERR_CHIP_NOT_WRITABLE = _IMG_ERR + 0xBB;
        public const Int32 IMG_ERR_I2C_BUS_FAILED = _IMG_ERR + 0xBC;
        public const Int32 IMG_ERR_DEVICE_IN_USE = _IMG_ERR + 0xBD;
        public const Int32 IMG_ERR_BAD_TAP_DATALANES = _IMG_ERR + 0xBE;
        public const Int32 IMG_ERR_BAD_VIDEO_GAIN = _IMG_ERR + 0xBF;
        public const Int32 IMG_ERR_VHA_MODE_NOT_ALLOWED = _IMG_ERR + 0xC0;
        public const Int32 IMG_ERR_BAD_TRACKING_SPEED = _IMG_ERR + 0xC1;
        public const Int32 IMG_ERR_BAD_COLOR_INPUT_SELECT = _IMG_ERR + 0xC2;
        public const Int32 IMG_ERR_BAD_HAV_OFFSET = _IMG_ERR + 0xC3;
        public const Int32 IMG_ERR_BAD_HS1_OFFSET = _IMG_ERR + 0xC4;
        public const Int32 IMG_ERR_BAD_HS2_OFFSET = _IMG_ERR + 0xC5;
        public const Int32 IMG_ERR_BAD_IF_CHROMA = _IMG_ERR + 0xC6;
        public const Int32 IMG_ERR_BAD_COLOR_OUTPUT_FORMAT = _IMG_ERR + 0xC7;
        public const Int32 IMG_ERR_BAD_SAMSUNG_SCHCMP = _IMG_ERR + 0xC8;
        public const Int32 IMG_ERR_BAD_SAMSUNG_CDLY = _IMG_ERR + 0xC9;
        public const Int32 IMG_ERR_BAD_SECAM_DETECT = _IMG_ERR + 0xCA;
        public const Int32 IMG_ERR_BAD_FSC_DETECT = _IMG_ERR + 0xCB;
        public const Int32 IMG_ERR_BAD_SAMSUNG_CFTC = _IMG_ERR + 0xCC;
        public const Int32 IMG_ERR_BAD_SAMSUNG_CGTC = _IMG_ERR + 0xCD;
        public const Int32 IMG_ERR_BAD_SAMSUNG_SAMPLE_RATE = _IMG_ERR + 0xCE;
        public const Int32 IMG_ERR_BAD_SAMSUNG_VSYNC_EDGE = _IMG_ERR + 0xCF;
        public const Int32 IMG_ERR_SAMSUNG_LUMA_GAIN_CTRL = _IMG_ERR + 0xD0;
        public const Int32 IMG_ERR_BAD_SET_COMB_COEF = _IMG_ERR + 0xD1;
        public const Int32 IMG_ERR_SAMSUNG_CHROMA_TRACK = _IMG_ERR + 0xD2;
        public const Int32 IMG_ERR_SAMSUNG_DROP_LINES = _IMG_ERR + 0xD3;
        public const Int32 IMG_ERR_VHA_OPTIMIZATION_NOT_ALLOWED = _IMG_ERR + 0xD4;
        public const Int32 IMG_ERR_BAD_PG_TRANSITION = _IMG_ERR + 0xD5;
        public const Int32 IMG_ERR_TOO_MANY_PG_TRANSITIONS = _IMG_ERR + 0xD6;
        public const Int32 IMG_ERR_BAD_CL_DATA_CONFIG = _IMG_ERR + 0xD7;
        public const Int32 IMG_ERR_BAD_OCCURRENCE = _IMG_ERR + 0xD8;
        public const Int32 IMG_ERR_BAD_PG_MODE = _IMG_ERR + 0xD9;
        public const Int32 IMG_ERR_BAD_PG_SOURCE = _IMG_ERR + 0xDA;
        public const Int32 IMG_ERR_BAD_PG_GATE = _IMG_ERR + 0xDB;
        public const Int32 IMG_ERR_BAD_PG_GATE_POLARITY = _IMG_ERR + 0xDC;
        public const Int32 IMG_ERR_BAD_PG_WAVEFORM_INITIAL_STATE = _IMG_ERR + 0xDD;
        public const Int32 IMG_ERR_INVALID_CAMERA_ATTRIBUTE = _IMG_ERR + 0xDE;
        public const Int32 IMG_ERR_BOARD_CLOSED = _IMG_ERR + 0xDF;
        public const Int32 IMG_ERR_FILE_NOT_FOUND = _IMG_ERR + 0xE0;
        public const Int32 IMG_ERR_BAD_1409_DSP_FILE = _IMG_ERR + 0xE1;
        public const Int32 IMG_ERR_BAD_SCARABXCV200_32_FILE = _IMG_ERR + 0xE2;
        public const Int32 IMG_ERR_BAD_SCARABXCV200_16_FILE = _IMG_ERR + 0xE3;
        public const Int32 IMG_ERR_BAD_CAMERA_LINK_FILE = _IMG_ERR + 0xE4;
        public const Int32 IMG_ERR_BAD_1411_CSC_FILE = _IMG_ERR + 0xE5;
        public const Int32 IMG_ERR_BAD_ERROR_CODE = _IMG_ERR + 0xE6;
        public const Int32 IMG_ERR_DRIVER_TOO_OLD = _IMG_ERR + 0xE7;
        public const Int32 IMG_ERR_INSTALLATION_CORRUPT = _IMG_ERR + 0xE8;
        public const Int32 IMG_ERR_NO_ONBOARD_MEMORY = _IMG_ERR + 0xE9;
        public const Int32 IMG_ERR_BAD_BAYER_PATTERN = _IMG_ERR + 0xEA;
        public const Int32 IMG_ERR_CANNOT_INITIALIZE_BOARD = _IMG_ERR + 0xEB;
        public const Int32 IMG_ERR_CALIBRATION_DATA_CORRUPT = _IMG_ERR + 0xEC;
        public const Int32 IMG_ERR_DRIVER_FAULT = _IMG_ERR + 0xED;
        public const Int32 IMG_ERR_ADDRESS_OUT_OF_RANGE = _IMG_ERR + 0xEE;
        public const Int32 IMG_ERR_ONBOARD_ACQUISITION = _IMG_ERR + 0xEF;
        public const Int32 IMG_ERR_NOT_AN_ONBOARD_ACQUISITION = _IMG_ERR + 0xF0;
        public const Int32 IMG_ERR_BOARD_ALREADY_INITIALIZED = _IMG_ERR + 0xF1;
        public const Int32 IMG_ERR_NO_SERIAL_PORT = _IMG_ERR + 0xF2;
        public const Int32 IMG_ERR_BAD_VENABLE_GATING_MODE = _IMG_ERR + 0xF3;
        public const Int32 IMG_ERR_BAD_1407_LUT_FILE = _IMG_ERR + 0xF4;
        public const Int32 IMG_ERR_BAD_SYNC_DETECT_LEVEL = _IMG_ERR + 0xF5;
        public const Int32 IMG_ERR_BAD_1405_GAIN_FILE = _IMG_ERR + 0xF6;
        public const Int32 IMG_ERR_CLAMP_DAC_NOT_PRESENT = _IMG_ERR + 0xF7;
        public const Int32 IMG_ERR_GAIN_DAC_NOT_PRESENT = _IMG_ERR + 0xF8;
        public const Int32 IMG_ERR_REF_DAC_NOT_PRESENT = _IMG_ERR + 0xF9;
        public const Int32 IMG_ERR_BAD_SCARABXC2S200_FILE = _IMG_ERR + 0xFA;
        public const Int32 IMG_ERR_BAD_LUT_GAIN = _IMG_ERR + 0xFB;
        public const Int32 IMG_ERR_BAD_MAX_BUF_LIST_ITER = _IMG_ERR + 0xFC;
        public const Int32 IMG_ERR_BAD_PG_LINE_NUM = _IMG_ERR + 0xFD;
        public const Int32 IMG_ERR_BAD_BITS_PER_PIXEL = _IMG_ERR + 0xFE;
        public const Int32 IMG_ERR_TRIGGER_ALARM = _IMG_ERR + 0xFF;
        public const Int32 IMG_ERR_BAD_SCARABXC2S200_03052009_FILE = _IMG_ERR + 0x100;
        public const Int32 IMG_ERR_LUT_CONFIG = _IMG_ERR + 0x101;
        public const Int32 IMG_ERR_CONTROL_FPGA_REQUIRES_NEWER_DRIVER = _IMG_ERR + 0x102;
        public const Int32 IMG_ERR_CONTROL_FPGA_PROGRAMMING_FAILED = _IMG_ERR + 0x103;
        public const Int32 IMG_ERR_BAD_TRIGGER_SIGNAL_LEVEL = _IMG_ERR + 0x104;
        public const Int32 IMG_ERR_CAMERA_FILE_REQUIRES_NEWER_DRIVER = _IMG_ERR + 0x105;
        public const Int32 IMG_ERR_DUPLICATED_BUFFER = _IMG_ERR + 0x106;
        /// <summary>
        /// Despite its name, this is an error-range value, _IMG_ERR + 0x107 = 0xBFF60107, which is
        /// negative. It must not be used in place of IMG_NO_ERROR (0) as the success check.
        /// </summary>
        public const Int32 IMG_ERR_NO_ERROR = _IMG_ERR + 0x107;
        public const Int32 IMG_ERR_INTERFACE_NOT_SUPPORTED = _IMG_ERR + 0x108;
        public const Int32 IMG_ERR_BAD_PCLK_POLARITY = _IMG_ERR + 0x109;
        public const Int32 IMG_ERR_BAD_ENABLE_POLARITY = _IMG_ERR + 0x10A;
        public const Int32 IMG_ERR_BAD_PCLK_SIGNAL_LEVEL = _IMG_ERR + 0x10B;
        public const Int32 IMG_ERR_BAD_ENABLE_SIGNAL_LEVEL = _IMG_ERR + 0x10C;
        public const Int32 IMG_ERR_BAD_DATA_SIGNAL_LEVEL = _IMG_ERR + 0x10D;
        public const Int32 IMG_ERR_BAD_CTRL_SIGNAL_LEVEL = _IMG_ERR + 0x10E;
        public const Int32 IMG_ERR_BAD_WINDOW_HANDLE = _IMG_ERR + 0x10F;
        public const Int32 IMG_ERR_CANNOT_WRITE_FILE = _IMG_ERR + 0x110;
        public const Int32 IMG_ERR_CANNOT_READ_FILE = _IMG_ERR + 0x111;
        public const Int32 IMG_ERR_BAD_SIGNAL_TYPE = _IMG_ERR + 0x112;
        public const Int32 IMG_ERR_BAD_SAMPLES_PER_LINE = _IMG_ERR + 0x113;
        public const Int32 IMG_ERR_BAD_SAMPLES_PER_LINE_REF = _IMG_ERR + 0x114;
        public const Int32 IMG_ERR_USE_EXTERNAL_HSYNC = _IMG_ERR + 0x115;
        public const Int32 IMG_ERR_BUFFER_NOT_ALIGNED = _IMG_ERR + 0x116;
        public const Int32 IMG_ERR_ROWPIXELS_TOO_SMALL = _IMG_ERR + 0x117;
        public const Int32 IMG_ERR_ROWPIXELS_NOT_ALIGNED = _IMG_ERR + 0x118;
        public const Int32 IMG_ERR_ROI_WIDTH_NOT_ALIGNED = _IMG_ERR + 0x119;
        public const Int32 IMG_ERR_LINESCAN_NOT_ALLOWED = _IMG_ERR + 0x11A;
        public const Int32 IMG_ERR_INTERFACE_FILE_REQUIRES_NEWER_DRIVER = _IMG_ERR + 0x11B;
        public const Int32 IMG_ERR_BAD_SKIP_COUNT = _IMG_ERR + 0x11C;
        public const Int32 IMG_ERR_BAD_NUM_X_ZONES = _IMG_ERR + 0x11D;
        public const Int32 IMG_ERR_BAD_NUM_Y_ZONES = _IMG_ERR + 0x11E;
        public const Int32 IMG_ERR_BAD_NUM_TAPS_PER_X_ZONE = _IMG_ERR + 0x11F;
        public const Int32 IMG_ERR_BAD_NUM_TAPS_PER_Y_ZONE = _IMG_ERR + 0x120;
        public const Int32 IMG_ERR_BAD_TEST_IMAGE_TYPE = _IMG_ERR + 0x121;
        public const Int32 IMG_ERR_CANNOT_ACQUIRE_FROM_CAMERA = _IMG_ERR + 0x122;
        public const Int32 IMG_ERR_BAD_CTRL_LINE_SOURCE = _IMG_ERR + 0x123;
        public const Int32 IMG_ERR_BAD_PIXEL_EXTRACTOR = _IMG_ERR + 0x124;
        public const Int32 IMG_ERR_BAD_NUM_TIME_SLOTS = _IMG_ERR + 0x125;
        public const Int32 IMG_ERR_BAD_PLL_VCO_DIVIDER = _IMG_ERR + 0x126;
        public const Int32 IMG_ERR_CRITICAL_TEMP = _IMG_ERR + 0x127;
        public const Int32 IMG_ERR_BAD_DPA_OFFSET = _IMG_ERR + 0x128;
        public const Int32 IMG_ERR_BAD_NUM_POST_TRIGGER_BUFFERS = _IMG_ERR + 0x129;
        public const Int32 IMG_ERR_BAD_DVAL_MODE = _IMG_ERR + 0x12A;
        public const Int32 IMG_ERR_BAD_TRIG_GEN_REARM_SOURCE = _IMG_ERR + 0x12B;
        public const Int32 IMG_ERR_BAD_ASM_GATE_SOURCE = _IMG_ERR + 0x12C;
        public const Int32 IMG_ERR_TOO_MANY_BUFFERS = _IMG_ERR + 0x12D;
        public const Int32 IMG_ERR_BAD_TAP_4_VALID_RECT = _IMG_ERR + 0x12E;
        public const Int32 IMG_ERR_BAD_TAP_5_VALID_RECT = _IMG_ERR + 0x12F;
        public const Int32 IMG_ERR_BAD_TAP_6_VALID_RECT = _IMG_ERR + 0x130;
        public const Int32 IMG_ERR_BAD_TAP_7_VALID_RECT = _IMG_ERR + 0x131;
        public const Int32 IMG_ERR_FRONT_END_BANDWIDTH_EXCEEDED = _IMG_ERR + 0x132;
        public const Int32 IMG_ERR_BAD_PORT_NUMBER = _IMG_ERR + 0x133;
        public const Int32 IMG_ERR_PORT_CONFIG_CONFLICT = _IMG_ERR + 0x134;
        public const Int32 IMG_ERR_BITSTREAM_INCOMPATIBLE = _IMG_ERR + 0x135;
        /// <summary>
        /// This constant and the next seven are written as full hex literals rather than as
        /// offsets, but they continue the same sequence. For example, 0xBFF60136 equals _IMG_ERR +
        /// 0x136, which follows IMG_ERR_BITSTREAM_INCOMPATIBLE at 0x135. Like _IMG_ERR, each
        /// literal needs unchecked to fit in Int32.
        /// </summary>
        public const Int32 IMG_ERR_SERIAL_PORT_IN_USE = unchecked((Int32)0xBFF60136);
        public const Int32 IMG_ERR_BAD_ENCODER_DIVIDE_FACTOR = unchecked((Int32)0xBFF60137);
        public const Int32 IMG_ERR_ENCODER_NOT_SUPPORTED = unchecked((Int32)0xBFF60138);
        public const Int32 IMG_ERR_BAD_ENCODER_POLARITY = unchecked((Int32)0xBFF60139);
        public const Int32 IMG_ERR_BAD_ENCODER_FILTER = unchecked((Int32)0xBFF6013A);
        public const Int32 IMG_ERR_ENCODER_POSITION_NOT_SUPPORTED = unchecked((Int32)0xBFF6013B);
        public const Int32 IMG_ERR_IMAGE_IN_USE = unchecked((Int32)0xBFF6013C);
        public const Int32 IMG_ERR_BAD_SCARABXL4000_FILE = unchecked((Int32)0xBFF6013D);
        /// <summary>
        /// Returns to the offset form at 0x13E, directly after IMG_ERR_BAD_SCARABXL4000_FILE
        /// (0xBFF6013D), so 0x136 through 0x13E have no gap.
        /// </summary>
        public const Int32 IMG_ERR_BAD_CAMERA_ATTRIBUTE_VALUE = _IMG_ERR + 0x13E;
        public const Int32 IMG_ERR_BAD_PULSE_WIDTH = _IMG_ERR + 0x13F;
        public const Int32 IMG_ERR_FPGA_FILE_NOT_FOUND = _IMG_ERR + 0x140;
        public const Int32 IMG_ERR_FPGA_FILE_CORRUPT = _IMG_ERR + 0x141;
        public const Int32 IMG_ERR_BAD_PULSE_DELAY = _IMG_ERR + 0x142;
        public const Int32 IMG_ERR_BAD_PG_IDLE_SIGNAL_LEVEL = _IMG_ERR + 0x143;
        public const Int32 IMG_ERR_BAD_PG_WAVEFORM_IDLE_STATE = _IMG_ERR + 0x144;
        public const Int32 IMG_ERR_64_BIT_MEMORY_NOT_SUPPORTED = _IMG_ERR + 0x145;
        public const Int32 IMG_ERR_64_BIT_MEMORY_UPDATE_AVAILABLE = _IMG_ERR + 0x146;
        public const Int32 IMG_ERR_32_BIT_MEMORY_LIMITATION = _IMG_ERR + 0x147;
        public const Int32 IMG_ERR_KERNEL_NOT_LOADED = _IMG_ERR + 0x148;
        public const Int32 IMG_ERR_BAD_SENSOR_SHUTTER_PERIOD = _IMG_ERR + 0x149;
        public const Int32 IMG_ERR_BAD_SENSOR_CCD_TYPE = _IMG_ERR + 0x14A;
        public const Int32 IMG_ERR_BAD_SENSOR_PARTIAL_SCAN = _IMG_ERR + 0x14B;
        public const Int32 IMG_ERR_BAD_SENSOR_BINNING = _IMG_ERR + 0x14C;
        public const Int32 IMG_ERR_BAD_SENSOR_GAIN = _IMG_ERR + 0x14D;
        public const Int32 IMG_ERR_BAD_SENSOR_BRIGHTNESS = _IMG_ERR + 0x14E;
        public const Int32 IMG_ERR_BAD_LED_STATE = _IMG_ERR + 0x14F;
        public const Int32 IMG_ERR_64_BIT_NOT_SUPPORTED = _IMG_ERR + 0x150;
        public const Int32 IMG_ERR_BAD_TRIGGER_DELAY = _IMG_ERR + 0x151;
        public const Int32 IMG_ERR_LIGHTING_CURRENT_EXCEEDS_LIMITS = _IMG_ERR + 0x152;
        public const Int32 IMG_ERR_LIGHTING_INVALID_MODE = _IMG_ERR + 0x153;
        public const Int32 IMG_ERR_LIGHTING_EXTERNAL_INVALID_MODE = _IMG_ERR + 0x154;
        public const Int32 IMG_ERR_BAD_SENSOR_EXPOSURE = _IMG_ERR + 0x155;
        public const Int32 IMG_ERR_BAD_FRAME_RATE = _IMG_ERR + 0x156;
        public const Int32 IMG_ERR_BAD_SENSOR_PARTIAL_SCAN_BINNING_COMBINATION = _IMG_ERR + 0x157;
        public const Int32 IMG_ERR_SOFTWARE_TRIGGER_NOT_CONFIGURED = _IMG_ERR + 0x158;
        public const Int32 IMG_ERR_FREE_RUN_MODE_NOT_ALLOWED = _IMG_ERR + 0x159;
        public const Int32 IMG_ERR_BAD_LIGHTING_RAMPUP = _IMG_ERR + 0x15A;
        public const Int32 IMG_ERR_AFE_CONFIG_TIMEOUT = _IMG_ERR + 0x15B;
        public const Int32 IMG_ERR_LIGHTING_ARM_TIMEOUT = _IMG_ERR + 0x15C;
        public const Int32 IMG_ERR_LIGHTING_SHORT_CIRCUIT = _IMG_ERR + 0x15D;
        public const Int32 IMG_ERR_BAD_BOARD_HEALTH = _IMG_ERR + 0x15E;
        public const Int32 IMG_ERR_LIGHTING_BAD_CONTINUOUS_CURRENT_LIMIT = _IMG_ERR + 0x15F;
        public const Int32 IMG_ERR_LIGHTING_BAD_STROBE_DUTY_CYCLE_LIMIT = _IMG_ERR + 0x160;
        public const Int32 IMG_ERR_LIGHTING_BAD_STROBE_DURATION_LIMIT = _IMG_ERR + 0x161;
        public const Int32 IMG_ERR_BAD_LIGHTING_CURRENT_EXPOSURE_COMBINATION = _IMG_ERR + 0x162;
        public const Int32 IMG_ERR_LIGHTING_HEAD_CONFIG_NOT_FOUND = _IMG_ERR + 0x163;
        public const Int32 IMG_ERR_LIGHTING_HEAD_DATA_CORRUPT = _IMG_ERR + 0x164;
        public const Int32 IMG_ERR_LIGHTING_ABORT_TIMEOUT = _IMG_ERR + 0x165;
        public const Int32 IMG_ERR_LIGHTING_BAD_STROBE_CURRENT_LIMIT = _IMG_ERR + 0x166;
        public const Int32 IMG_ERR_DMA_ENGINE_UNRESPONSIVE = _IMG_ERR + 0x167;
        public const Int32 IMG_ERR_IMAGE_NOT_32BYTE_ALIGNED = _IMG_ERR + 0x168;
        public const Int32 IMG_ERR_IMAGE_BORDER_NONZERO = _IMG_ERR + 0x169;
        /// <summary>
        /// Offsets 0x16A through 0x16F are skipped here; the sequence resumes at 0x170.
        /// </summary>
        public const Int32 IMG_ERR_POCL_FAULT = _IMG_ERR + 0x170;
        public const Int32 IMG_ERR_POCL_VIDEO_LOCK = _IMG_ERR + 0x171;
        public const Int32 IMG_ERR_POCL_BAD_FUSE = _IMG_ERR + 0x172;
        public const Int32 IMG_ERR_POCL_NO_AUX_POWER = _IMG_ERR + 0x173;
        public const Int32 IMG_ERR_PULSE_UPDATE_NOT_SUPPORTED = _IMG_ERR + 0x174;

        /// <summary>
        /// Same value as IMG_ERR_PULSE_UPDATE_NOT_SUPPORTED (0xBFF60174). A range test
        /// IMG_ERR_FIRST_ERROR &lt;= code &amp;&amp; code &lt;= IMG_ERR_LAST_ERROR therefore covers
        /// 0xBFF60001 through 0xBFF60174 inclusive, gaps included.
        /// </summary>
        public const Int32 IMG_ERR_LAST_ERROR = _IMG_ERR +0x174;

        /// <summary>
        /// Selects the physical or bus line passed as triggerNumber_ to imgSessionTriggerDrive2.
        /// Its values skip 0x8 to 0xB, which IMG_INTERNAL_SIGNAL uses, so the two enums never share
        /// a numeric value except where noted below.
        /// </summary>
        public enum IMG_EXT_TRIGGER_LINE : int
        {
            IMG_EXT_TRIG0     = 0x00000000,
            IMG_EXT_TRIG1     = 0x00000001,
            IMG_EXT_TRIG2     = 0x00000002,
            IMG_EXT_TRIG3     = 0x00000003,
            IMG_EXT_RTSI0     = 0x00000004,
            IMG_EXT_RTSI1     = 0x00000005,
            IMG_EXT_RTSI2     = 0x00000006,
            IMG_EXT_RTSI3     = 0x00000007,
            /// <summary>
            /// RTSI4 jumps to 0xC rather than 0x8, so the line number cannot be computed as 4 +
            /// index for lines past RTSI3. For example, RTSI5 is 0xD, not 0x9.
            /// </summary>
            IMG_EXT_RTSI4     = 0x0000000c,
            IMG_EXT_RTSI5     = 0x0000000d,
            IMG_EXT_RTSI6     = 0x0000000e,
            
            /// <summary>
            /// 0xFFFFFFFF as Int32 is -1, the same numeric value as
            /// IMG_TRIGGER_TYPE.IMG_SIGNAL_NONE, though the two are separate enum types and do not
            /// convert implicitly.
            /// </summary>
            IMG_TRIG_ROUTE_DISABLED = unchecked((Int32)(0xFFFFFFFF)),
        }

        /// <summary>
        /// Passed to imgClose as freeResources_. The values are the C-style flags 0 and 1 that
        /// select whether buffer cleanup is requested during the close.
        /// </summary>
        public enum IMG_FREE_RESOURCES : int
        {
            IMG_NO_BUFFER_CLEANUP   = 0,
            IMG_BUFFER_CLEANUP      = 1
        }

        /// <summary>
        /// Passed to imgGrab. IMG_MOST_RECENT_IMAGE (0) asks for the latest image, and
        /// IMG_WAIT_FOR_NEXT_IMAGE (1) asks for the next image.
        /// </summary>
        public enum IMG_GRAB_SYNC : int
        {
            IMG_MOST_RECENT_IMAGE   = 0,
            IMG_WAIT_FOR_NEXT_IMAGE = 1
        }

        /// <summary>
        /// Internal event codes, numbered in the ranges 0x8 to 0xB and 0xF to 0x13. These are the
        /// ranges IMG_EXT_TRIGGER_LINE leaves free.
        /// </summary>
        public enum IMG_INTERNAL_SIGNAL : int
        {
            /// <summary>
            /// 0x8 to 0xB fill exactly the slot that IMG_EXT_TRIGGER_LINE skips between RTSI3 (0x7)
            /// and RTSI4 (0xC).
            /// </summary>
            IMG_AQ_DONE        = 0x00000008,
            IMG_FRAME_START    = 0x00000009,
            IMG_FRAME_DONE     = 0x0000000a,
            IMG_BUF_COMPLETE   = 0x0000000b,
            /// <summary>
            /// Resumes at 0xF, immediately after IMG_EXT_RTSI6 (0xE), and the remaining members
            /// continue one by one up to 0x13.
            /// </summary>
            IMG_AQ_IN_PROGRESS = 0x0000000f,
            IMG_IMMEDIATE      = 0x00000010,
            IMG_FIXED_FREQUENCY= 0x00000011,
            IMG_LINE_VALID     = 0x00000012,
            IMG_FRAME_VALID    = 0x00000013,
        }

        /// <summary>
        /// Filled by imgSessionStatus through its boardStatus_ ref parameter, where 0 means not
        /// acquiring and 1 means acquiring. Any other integer the library wrote back would still be
        /// stored, just without a named member.
        /// </summary>
        public enum IMG_SESSION_STATUS : int
        {
            IMG_NOT_ACQUIRING = 0,
            IMG_ACQUIRING     = 1
        }

        /// <summary>
        /// Passed to imgGrabSetup as startGrabbing_, choosing between 0 (do not start) and 1 (start
        /// now).
        /// </summary>
        public enum IMG_START_GRABBING : int
        {
            IMG_DO_NOT_START  = 0,
            IMG_START_NOW     = 1
        }

        /// <summary>
        /// The signal to drive onto a trigger line; passed as signal_ to imgSessionTriggerDrive2.
        /// The values run in sequence from 0x0 to 0xA with no gaps.
        /// </summary>
        public enum IMG_TRIGGER_DRIVE : int
        {
            IMG_TRIG_DRIVE_DISABLED  = 0x00000000,
            IMG_TRIG_DRIVE_AQ_IN_PROGRESS = 0x00000001,
            IMG_TRIG_DRIVE_AQ_DONE        = 0x00000002,
            IMG_TRIG_DRIVE_PIXEL_CLK      = 0x00000003,
            IMG_TRIG_DRIVE_UNASSERTED     = 0x00000004,
            IMG_TRIG_DRIVE_ASSERTED       = 0x00000005,
            IMG_TRIG_DRIVE_HSYNC          = 0x00000006,
            IMG_TRIG_DRIVE_VSYNC          = 0x00000007,
            IMG_TRIG_DRIVE_FRAME_START    = 0x00000008,
            IMG_TRIG_DRIVE_FRAME_DONE     = 0x00000009,
            IMG_TRIG_DRIVE_SCALED_ENCODER = 0x0000000A
        }

        /// <summary>
        /// Polarity for imgSessionTriggerDrive2, where 0 is active high and 1 is active low.
        /// </summary>
        public enum IMG_TRIGGER_POLARITY : int
        {
            IMG_TRIG_POLAR_ACTIVEH = 0,
            IMG_TRIG_POLAR_ACTIVEL = 1
        }

        /// <summary>
        /// Trigger category for imgSessionTriggerDrive2. IMG_SIGNAL_NONE is -1, so this enum,
        /// unlike most others here, includes a negative member.
        /// </summary>
        public enum IMG_TRIGGER_TYPE : int
        {
            /// <summary>
            /// -1 means no signal type. Because the enum is int, it marshals as a 32-bit -1
            /// (0xFFFFFFFF) rather than as a byte.
            /// </summary>
            IMG_SIGNAL_NONE    = -1,
            IMG_SIGNAL_EXTERNAL = 0,
            IMG_SIGNAL_RTSI    = 1,
            IMG_SIGNAL_ISO_IN  = 2,
            IMG_SIGNAL_ISO_OUT = 3,
            IMG_SIGNAL_STATUS  = 4,
            IMG_SIGNAL_SCALED_ENCODER = 5,
            IMG_SIGNAL_SOFTWARE_TRIGGER = 6
        }

        /// <summary>
        /// Writes the name of the interface at index_ into interfaceName_ as raw bytes rather than
        /// as a string. [Out] tells the marshaller to copy the native writes back into the managed
        /// array. Turning the bytes into text (ANSI, up to the terminating zero) is left to the
        /// caller. CharSet.Ansi does not change how a Byte[] is marshalled. The returned Int32 is
        /// one of the status codes above, so a caller stepping through index values can stop when
        /// the result is negative.
        /// </summary>
        [DllImport("imaq.dll", CharSet=CharSet.Ansi)]
        internal static extern Int32
           imgInterfaceQueryNames (
               UInt32            index_,
               [Out, MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.I1 ,
                           SizeConst=256)]
               Byte[]           interfaceName_
           );

        /// <summary>
        /// Takes the zero-terminated name as a byte array, typically one filled by
        /// imgInterfaceQueryNames, and returns the interface ID through interfaceID_. C# requires
        /// the ref variable to be assigned before the call. The ID is meaningful only when the
        /// returned status is not negative, and it is the input to imgSessionOpen.
        /// </summary>
        [DllImport("imaq.dll", CharSet=CharSet.Ansi)]
        internal static extern Int32
           imgInterfaceOpen (
               [In, MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.I1 ,
                              SizeConst=256)]
               Byte[]            interfaceName_,
               ref UInt32        interfaceID_
           );

        /// <summary>
        /// Turns an interface ID from imgInterfaceOpen into a session ID, returned through
        /// sessionID_. The trigger, grab, stop and status calls below all take that session ID.
        /// </summary>
        [DllImport("imaq.dll", CharSet=CharSet.Ansi)]
        internal static extern Int32
           imgSessionOpen (
               UInt32            interfaceID_,
               ref UInt32        sessionID_
           );

        /// <summary>
        /// Routes one signal onto one trigger line for the session. The four enum arguments travel
        /// as plain 32-bit ints in this order: type, line, polarity, source signal. Passing them in
        /// the wrong order would not cause a compile error only if the enum types matched, so the
        /// distinct enum types help guard the order.
        /// </summary>
        [DllImport("imaq.dll", CharSet=CharSet.Ansi)]
        internal static extern Int32
           imgSessionTriggerDrive2 (
               UInt32            sessionID_,
               IMG_TRIGGER_TYPE    triggerType_,
               IMG_EXT_TRIGGER_LINE     triggerNumber_,
               IMG_TRIGGER_POLARITY    polarity_,
               IMG_TRIGGER_DRIVE   signal_
           );

        /// <summary>
        /// Takes only the session ID, so it affects the trigger setup of that whole session rather
        /// than a single line.
        /// </summary>
        [DllImport("imaq.dll", CharSet=CharSet.Ansi)]
        internal static extern Int32
           imgSessionTriggerClear (
               UInt32            sessionID_
           );

        /// <summary>
        /// Takes a UInt32 ID named voidID_, the same integer type that the interface and session
        /// open calls produce, together with the IMG_FREE_RESOURCES flag. After a successful close,
        /// that ID should not be passed to the other calls again.
        /// </summary>
        [DllImport("imaq.dll", CharSet=CharSet.Ansi)]
        internal static extern Int32
           imgClose (
               UInt32            voidID_,
               IMG_FREE_RESOURCES freeResources_
           );

        /// <summary>
        /// Prepares the session for grab-mode acquisition. startGrabbing_ selects whether
        /// acquisition begins immediately, and the result is a status code like every other call
        /// here.
        /// </summary>
        [DllImport("imaq.dll", CharSet=CharSet.Ansi)]
        internal static extern Int32
           imgGrabSetup ( 
               UInt32            sessionID_,
               IMG_START_GRABBING startGrabbing_
           );

        /// <summary>
        /// Returns the image's native address through the ref IntPtr. The managed side receives
        /// only a pointer, not pixel data or a size, so reading the image requires Marshal.Copy or
        /// unsafe code with the dimensions known from elsewhere. The grabSync_ argument selects
        /// between the latest image and the next image.
        /// </summary>
        [DllImport("imaq.dll", CharSet=CharSet.Ansi)]
        internal static extern Int32
           imgGrab (
               UInt32            sessionID_,
               ref IntPtr        image_,
               IMG_GRAB_SYNC     grabSync_
           );

        /// <summary>
        /// Takes only the session ID and returns a status code. The acquisition state afterwards
        /// can be read back through imgSessionStatus.
        /// </summary>
        [DllImport("imaq.dll", CharSet=CharSet.Ansi)]
        internal static extern Int32
           imgSessionStopAcquisition (
               UInt32            sessionID_
           );

        /// <summary>
        /// Reports two results through ref parameters: whether the session is acquiring, as
        /// IMG_SESSION_STATUS, and a buffer index as UInt32. Both variables must be assigned before
        /// the call, as C# ref requires. Their contents are meaningful only when the returned
        /// status is not negative.
        /// </summary>
        [DllImport("imaq.dll", CharSet=CharSet.Ansi)]
        internal static extern Int32
           imgSessionStatus (
              UInt32 sessionID_,
              ref IMG_SESSION_STATUS boardStatus_,
              ref UInt32 bufferIndex_
           );
    } 
}
