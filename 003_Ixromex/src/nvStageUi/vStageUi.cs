/*
 * Declares the fields, constants and cleanup of a Windows Forms window: the control references,
 * integer and floating-point constants, flags and counters for keyboard, text and move-sequence
 * state, two Win32 performance-counter imports, and the disposal override. The controls are
 * grouped by two controllers (Cont0, Cont1), each with two stages (Stage0, Stage1), plus sixteen
 * location slots and a menu strip. Dispose releases the components container first and then always
 * hands off to the base form, which tears down the child controls.
 */
namespace Ixromex.nvStageUi
{
    internal partial class vStageUi : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds components that are not child controls; Dispose releases it only when it is
        /// non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpControlMode;
        /// <summary>
        /// Each controller has a Local and an Online radio button, a connection button and a
        /// PictureBox for status; Cont1 repeats the set with radLocalCont1, radOnlineCont1,
        /// btnConnectionCont1 and picConnectStatusCont1.
        /// </summary>
        private System.Windows.Forms.RadioButton radLocalCont0;
        private System.Windows.Forms.RadioButton radOnlineCont0;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnConnectionCont0;
        /// <summary>
        /// Each controller-stage pair gets the same five controls: a NumericUpDown, Inc and Jog
        /// radio buttons, and positive and negative move buttons; there are four such sets, for
        /// Cont0Stage0, Cont0Stage1, Cont1Stage0 and Cont1Stage1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudIncCont0Stage0;
        private System.Windows.Forms.PictureBox picConnectStatusCont0;
        private System.Windows.Forms.ImageList imlGreenLED;
        private CustomMenuStrip.cusMenuStrip mstStage;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        /// <summary>
        /// Location slots run from 0 to 15, and each has a Set, a Go and a Clear button plus a name
        /// TextBox, so 64 controls in all; they are declared out of numeric order, so find a slot
        /// by its name rather than by its position here.
        /// </summary>
        private System.Windows.Forms.Button btnSetLoc0;
        private System.Windows.Forms.TextBox txtLocName0;
        private System.Windows.Forms.ToolStripMenuItem mnuSetup;
        private System.Windows.Forms.GroupBox grpCont0Stage0;
        private System.Windows.Forms.ImageList imlDirection;
        private System.Windows.Forms.Button btnMovePosCont0Stage0;
        private System.Windows.Forms.Button btnMoveNegCont0Stage0;
        private System.Windows.Forms.GroupBox groupBox8;
        /// <summary>
        /// These three radio buttons carry no controller or stage suffix, so a single High/Med/Low
        /// choice is shared across all four stage groups.
        /// </summary>
        private System.Windows.Forms.RadioButton radHigh;
        private System.Windows.Forms.RadioButton radMed;
        private System.Windows.Forms.RadioButton radLow;
        private System.Windows.Forms.Panel panJogArrows;

        private System.Windows.Forms.RadioButton radIncCont0Stage0;
        private System.Windows.Forms.RadioButton radJogCont0Stage0;
        private System.Windows.Forms.Button btnSetLoc1;
        private System.Windows.Forms.TextBox txtLocName1;
        private System.Windows.Forms.GroupBox grpLoc;
        private System.Windows.Forms.Button btnLimitHome;
        private System.Windows.Forms.Button btnGoLoc0;
        private System.Windows.Forms.Button btnGoLoc2;
        private System.Windows.Forms.TextBox txtLocName2;
        private System.Windows.Forms.Button btnSetLoc2;
        private System.Windows.Forms.Button btnGoLoc1;
        private System.Windows.Forms.Button btnSetHome;
        private System.Windows.Forms.Button btnGoHome;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox grpCont0Stage1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown nudIncCont0Stage1;
        private System.Windows.Forms.RadioButton radJogCont0Stage1;
        private System.Windows.Forms.RadioButton radIncCont0Stage1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnMovePosCont0Stage1;
        private System.Windows.Forms.Button btnMoveNegCont0Stage1;

        private System.Windows.Forms.GroupBox grpCont1Stage0;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.NumericUpDown nudIncCont1Stage0;
        private System.Windows.Forms.RadioButton radJogCont1Stage0;
        private System.Windows.Forms.RadioButton radIncCont1Stage0;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnMovePosCont1Stage0;
        private System.Windows.Forms.Button btnMoveNegCont1Stage0;
        private System.Windows.Forms.GroupBox grpCont1Stage1;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.NumericUpDown nudIncCont1Stage1;
        private System.Windows.Forms.RadioButton radJogCont1Stage1;
        private System.Windows.Forms.RadioButton radIncCont1Stage1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnMovePosCont1Stage1;
        private System.Windows.Forms.Button btnMoveNegCont1Stage1;

        private System.Windows.Forms.Button btnKeyControl;
        private System.Windows.Forms.Button btnGoLoc3;
        private System.Windows.Forms.TextBox txtLocName3;
        private System.Windows.Forms.Button btnSetLoc3;
        private System.Windows.Forms.ToolStripMenuItem mnuStageSetup;
        private System.Windows.Forms.ToolStripMenuItem mnuAdvSettings;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox9;

        private System.Windows.Forms.Button btnConnectionCont1;
        private System.Windows.Forms.PictureBox picConnectStatusCont1;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.RadioButton radLocalCont1;
        private System.Windows.Forms.RadioButton radOnlineCont1;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.ToolStripMenuItem mnuTroubleshoot;
        private System.Windows.Forms.Button btnGoLoc4;
        private System.Windows.Forms.TextBox txtLocName4;
        private System.Windows.Forms.Button btnSetLoc4;
        private System.Windows.Forms.Label lblLocHover;
        private System.Windows.Forms.Button btnGoLoc11;
        private System.Windows.Forms.TextBox txtLocName11;
        private System.Windows.Forms.Button btnSetLoc11;
        private System.Windows.Forms.Button btnGoLoc10;
        private System.Windows.Forms.TextBox txtLocName10;
        private System.Windows.Forms.Button btnSetLoc10;
        private System.Windows.Forms.Button btnGoLoc9;
        private System.Windows.Forms.TextBox txtLocName9;
        private System.Windows.Forms.Button btnSetLoc9;
        private System.Windows.Forms.Button btnGoLoc8;
        private System.Windows.Forms.TextBox txtLocName8;
        private System.Windows.Forms.Button btnSetLoc8;
        private System.Windows.Forms.Button btnGoLoc7;
        private System.Windows.Forms.TextBox txtLocName7;
        private System.Windows.Forms.Button btnSetLoc7;
        private System.Windows.Forms.Button btnGoLoc6;
        private System.Windows.Forms.TextBox txtLocName6;
        private System.Windows.Forms.Button btnSetLoc6;
        private System.Windows.Forms.Button btnGoLoc5;
        private System.Windows.Forms.TextBox txtLocName5;
        private System.Windows.Forms.Button btnSetLoc5;
        private System.Windows.Forms.Button btnGoLoc14;
        private System.Windows.Forms.TextBox txtLocName14;
        private System.Windows.Forms.Button btnSetLoc14;
        private System.Windows.Forms.Button btnGoLoc13;
        private System.Windows.Forms.TextBox txtLocName13;
        private System.Windows.Forms.Button btnSetLoc13;
        private System.Windows.Forms.Button btnGoLoc12;
        private System.Windows.Forms.TextBox txtLocName12;
        private System.Windows.Forms.Button btnSetLoc12;
        private System.Windows.Forms.Button btnGoLoc15;
        private System.Windows.Forms.TextBox txtLocName15;
        private System.Windows.Forms.Button btnSetLoc15;
        private System.Windows.Forms.Button btnClearLoc0;
        private System.Windows.Forms.Button btnClearLoc15;
        private System.Windows.Forms.Button btnClearLoc14;
        private System.Windows.Forms.Button btnClearLoc13;
        private System.Windows.Forms.Button btnClearLoc12;
        private System.Windows.Forms.Button btnClearLoc11;
        private System.Windows.Forms.Button btnClearLoc10;
        private System.Windows.Forms.Button btnClearLoc9;
        private System.Windows.Forms.Button btnClearLoc8;
        private System.Windows.Forms.Button btnClearLoc7;
        private System.Windows.Forms.Button btnClearLoc6;
        private System.Windows.Forms.Button btnClearLoc5;
        private System.Windows.Forms.Button btnClearLoc4;
        private System.Windows.Forms.Button btnClearLoc3;
        private System.Windows.Forms.Button btnClearLoc2;
        private System.Windows.Forms.Button btnClearLoc1;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenControlSettings;
        private System.Windows.Forms.ToolStripSeparator sepExit;

        /// <summary>
        /// The two heights are 195 and 512, a span of 317.
        /// </summary>
        private const int LOCATIONS_MIN_HEIGHT = 195;
        private const int LOCATIONS_MAX_HEIGHT = 512;
        /// <summary>
        /// The read and write timeouts share the value 2000, named in milliseconds, and the NEVER
        /// constant is 0.
        /// </summary>
        private const int VXM_WRITE_TIME_OUT_MS = 2000;
        private const int VXM_READ_TIME_OUT_MS = 2000;
        private const int VXM_READ_TIME_OUT_NEVER = 0;
        private const int VXM_CHECK_FOR_READY_PROMPT_INTERVAL_MS = 500;
        /// <summary>
        /// Declared double, unlike the int constants above, so expressions that use them are
        /// evaluated in floating point; both equal 500, the same figure as the ready-prompt
        /// interval.
        /// </summary>
        private const double JOG_START_WAIT_TIME_OUT_MS = 500;
        private const double JOG_STOP_WAIT_TIME_OUT_MS = 500;

        /// <summary>
        /// All of these start at their defaults until assigned: false for the bools, 0 for the
        /// ints, and the zero value of e_MoveType for p_MoveSeqType.
        /// </summary>
        private bool p_FormShown;
        private bool p_nudValueChangedByCode;
        private bool p_txtTextChangedByCode;
        private bool p_KeyDownInProgress;
        private e_MoveType p_MoveSeqType;
        private int p_MoveSeqLoc;
        private int p_MoveSeqIndex;
        private bool p_MoveSeqInProgress;

        /// <summary>
        /// Reads the Win32 high-resolution tick count into the out parameter and returns true on
        /// success; two readings only turn into time once they are divided by the frequency below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        /// <summary>
        /// Gives ticks per second for the counter above, and this value stays fixed while the
        /// system runs. For example, with a frequency of 10,000,000 and two counter readings
        /// 3,000,000 apart, the elapsed time is 0.3 s, or 300 ms.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);

        /// <summary>
        /// The attribute marks this method as non-user code, so the debugger steps over it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The try/finally means base.Dispose still runs if disposing the components container
            // throws, so the form's own resources are released either way.
            try
            {
                // Managed components are released only on an explicit Dispose (disposing true),
                // not from a finalizer; the null check covers a form whose container was never
                // created.
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                // Runs last, after the container is released, and receives the same disposing flag
                // so the base form can release its handle and child controls.
                base.Dispose(disposing);
            }
        }
    }
}
