/*
 * Drives the linear stage setup window for two controllers with two stages each. Index 0 of a
 * controller or stage is the one the window labels 1, so Cont0Stage1 is "Controller 1, Stage 2".
 * Other code pushes stored settings into the controls through the write-only I-prefixed
 * properties. User edits flow back out through handlers that pass the new value to a matching
 * npStageSetup.pStageSetup SetIni_ method. Two private flags let those properties change numeric
 * and text controls without the change handlers sending the value straight back. Load must fill
 * the combo lists before SetIni_vStageSetup pushes indexes into them, and the Read and Write
 * buttons reach the hardware through pStageUi's form only after its readiness check passes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Ixromex.nvStageSetup
{
    internal partial class vStageSetup : System.Windows.Forms.Form
    {
        /// <summary>
        /// Write-only hook for the Controller 1, Stage 1 box under Enable Linear Stages. The box
        /// has AutoCheck off, so a click never flips it by itself. In the shown code its tick
        /// changes only when something assigns Checked through this setter.
        /// </summary>
        public bool IchkEnableCont0Stage0_Checked
        {
            set { chkEnableCont0Stage0.Checked = value; }
        }
        /// <summary>
        /// Same hook for Controller 1, Stage 2. Setting Checked from code raises no Click, so
        /// pushing a value here never reaches chkEnableCont0Stage1_Click or
        /// SetIni_EnableLinearStage.
        /// </summary>
        public bool IchkEnableCont0Stage1_Checked
        {
            set { chkEnableCont0Stage1.Checked = value; }
        }

        /// <summary>
        /// Same hook for Controller 2, Stage 1, which is array slot [1, 0] in g_EnableLinearStage.
        /// </summary>
        public bool IchkEnableCont1Stage0_Checked
        {
            set { chkEnableCont1Stage0.Checked = value; }
        }
        /// <summary>
        /// Same hook for Controller 2, Stage 2, which is array slot [1, 1].
        /// </summary>
        public bool IchkEnableCont1Stage1_Checked
        {
            set { chkEnableCont1Stage1.Checked = value; }
        }

        /// <summary>
        /// Finds a port name in the Controller 1 port list and returns its item index, or -1 when
        /// nothing matches exactly. An empty name returns -1 without a search. A null name does not
        /// equal string.Empty, so it goes on to FindStringExact. The result suits
        /// IcboComPortCont0_SelectedIndex, where -1 clears the selection. For example, if the list
        /// holds COM1 and COM3, "COM3" gives 1 and "COM2" gives -1.
        /// </summary>
        public int Get_cboComPortCont0_FindStringExact(string portName_)
        {
            if (portName_ == string.Empty)
            {
                return -1;
            }

            return cboComPortCont0.FindStringExact(portName_);
        }
        /// <summary>
        /// Same lookup against the Controller 2 port list. Both lists are filled from the same
        /// g_ComPortNameList, so a name usually gets the same index in either one.
        /// </summary>
        public int Get_cboComPortCont1_FindStringExact(string portName_)
        {
            if (portName_ == string.Empty)
            {
                return -1;
            }

            return cboComPortCont1.FindStringExact(portName_);
        }
        /// <summary>
        /// Setting SelectedIndex from code does not raise SelectionChangeCommitted, which fires
        /// only on a user pick, so the combo index setters need no guard flag. A value outside -1
        /// to Items.Count - 1 throws ArgumentOutOfRangeException, and these setters do not catch
        /// it.
        /// </summary>
        public int IcboComPortCont0_SelectedIndex
        {
            set { cboComPortCont0.SelectedIndex = value; }
        }
        /// <summary>
        /// Controller 2 counterpart. It expects an index into the port list that populateControls
        /// built, so the list must be filled before this is set.
        /// </summary>
        public int IcboComPortCont1_SelectedIndex
        {
            set { cboComPortCont1.SelectedIndex = value; }
        }

        /// <summary>
        /// Index 0, 1 or 2 selects 9600, 19200 or 38400, in the order populateControls adds them.
        /// The same index becomes the E_Baud value when the user changes the pick.
        /// </summary>
        public int IcboBaudCompCont0_SelectedIndex
        {
            set { cboBaudCompCont0.SelectedIndex = value; }
        }
        /// <summary>
        /// Controller 2 computer-side baud index, with the same three-item range as Controller 1.
        /// </summary>
        public int IcboBaudCompCont1_SelectedIndex
        {
            set { cboBaudCompCont1.SelectedIndex = value; }
        }

        /// <summary>
        /// Raises p_nudValueChangedByCode around the assignment because lowering Maximum below the
        /// current Value pulls Value down and raises ValueChanged. With the flag set,
        /// nudComDelay_ValueChanged returns early instead of saving that clamped number. For
        /// example, with Value 20 and Maximum set to 10, Value becomes 10 and SetIni_ComDelay is
        /// not called.
        /// </summary>
        public decimal InudComDelay_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudComDelay.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    // If the assignment throws, the exception is swallowed and the flag is
                    // cleared, so later user edits are saved again.
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Raising Minimum above the current Value pulls Value up, for example Value 20 with
        /// Minimum 25 becomes 25. The flag keeps that change from being saved as a user edit.
        /// </summary>
        public decimal InudComDelay_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudComDelay.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// NumericUpDown rejects a Value outside Minimum to Maximum with
        /// ArgumentOutOfRangeException, which lands in the catch and leaves the old value showing.
        /// Callers should set Maximum and Minimum before Value. With the designer range 0 to 50,
        /// pushing 60 fails unless Maximum was first raised to at least 60.
        /// </summary>
        public decimal InudComDelay_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudComDelay.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// The Connect Online box also has AutoCheck off. This setter is how its tick follows
        /// g_ConnectOnline after chkConnectOnline_Click toggles that setting.
        /// </summary>
        public bool IchkConnectOnline_Checked
        {
            set { chkConnectOnline.Checked = value; }
        }

        /// <summary>
        /// One flag drives two group boxes for Controller 1, Stage 1: the firmware group (motor
        /// size, invert direction, jog speeds) and the software group (name, pitch, orientation,
        /// invert home). A disabled GroupBox disables every control inside it, so the whole stage
        /// goes grey or comes back at once.
        /// </summary>
        public bool IgrpFirmCont0Stage0_Enabled
        {
            set
            {
                grpFirmCont0Stage0.Enabled = value;
                grpSoftCont0Stage0.Enabled = value;
            }
        }
        /// <summary>
        /// Same paired enable for Controller 1, Stage 2, covering its firmware and software groups.
        /// </summary>
        public bool IgrpFirmCont0Stage1_Enabled
        {
            set
            {
                grpFirmCont0Stage1.Enabled = value;
                grpSoftCont0Stage1.Enabled = value;
            }
        }

        /// <summary>
        /// Same paired enable for Controller 2, Stage 1.
        /// </summary>
        public bool IgrpFirmCont1Stage0_Enabled
        {
            set
            {
                grpFirmCont1Stage0.Enabled = value;
                grpSoftCont1Stage0.Enabled = value;
            }
        }
        /// <summary>
        /// Same paired enable for Controller 2, Stage 2.
        /// </summary>
        public bool IgrpFirmCont1Stage1_Enabled
        {
            set
            {
                grpFirmCont1Stage1.Enabled = value;
                grpSoftCont1Stage1.Enabled = value;
            }
        }

        /// <summary>
        /// Uses p_txtTextChangedByCode the way the numeric setters use their flag.
        /// txtNameCont0Stage0_TextChanged sees it and skips SetIni_StageName, so a stored name
        /// pushed in here is not written straight back. All four name boxes share this one flag.
        /// </summary>
        public string ItxtNameCont0Stage0_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtNameCont0Stage0.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded name push for Controller 1, Stage 2. Setting Text raises TextChanged inside the
        /// try, while the flag is still true.
        /// </summary>
        public string ItxtNameCont0Stage1_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtNameCont0Stage1.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Guarded name push for Controller 2, Stage 1. If the assignment throws, the catch still
        /// clears the shared flag so typing in any name box is saved again.
        /// </summary>
        public string ItxtNameCont1Stage0_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtNameCont1Stage0.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded name push for Controller 2, Stage 2.
        /// </summary>
        public string ItxtNameCont1Stage1_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtNameCont1Stage1.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Valid indexes are 0 to 3, matching the four orientation items in the order
        /// populateControls adds them. A user pick later becomes E_Orientation through the same
        /// index.
        /// </summary>
        public int IcboOrientCont0Stage0_SelectedIndex
        {
            set { cboOrientCont0Stage0.SelectedIndex = value; }
        }
        /// <summary>
        /// Orientation index for Controller 1, Stage 2, with the same four-item range.
        /// </summary>
        public int IcboOrientCont0Stage1_SelectedIndex
        {
            set { cboOrientCont0Stage1.SelectedIndex = value; }
        }

        /// <summary>
        /// Orientation index for Controller 2, Stage 1.
        /// </summary>
        public int IcboOrientCont1Stage0_SelectedIndex
        {
            set { cboOrientCont1Stage0.SelectedIndex = value; }
        }
        /// <summary>
        /// Orientation index for Controller 2, Stage 2.
        /// </summary>
        public int IcboOrientCont1Stage1_SelectedIndex
        {
            set { cboOrientCont1Stage1.SelectedIndex = value; }
        }

        /// <summary>
        /// Valid indexes are 0 to 6 across the seven pitch items, two metric then five inch. For
        /// example, index 2 shows "0.025 inch", and E_Pitch receives the same number when the user
        /// picks it.
        /// </summary>
        public int IcboPitchCont0Stage0_SelectedIndex
        {
            set { cboPitchCont0Stage0.SelectedIndex = value; }
        }
        /// <summary>
        /// Pitch index for Controller 1, Stage 2, with the same seven-item range.
        /// </summary>
        public int IcboPitchCont0Stage1_SelectedIndex
        {
            set { cboPitchCont0Stage1.SelectedIndex = value; }
        }

        /// <summary>
        /// Pitch index for Controller 2, Stage 1.
        /// </summary>
        public int IcboPitchCont1Stage0_SelectedIndex
        {
            set { cboPitchCont1Stage0.SelectedIndex = value; }
        }
        /// <summary>
        /// Pitch index for Controller 2, Stage 2.
        /// </summary>
        public int IcboPitchCont1Stage1_SelectedIndex
        {
            set { cboPitchCont1Stage1.SelectedIndex = value; }
        }

        /// <summary>
        /// Invert Home boxes have AutoCheck off. Their click handlers toggle g_InvHome, and these
        /// setters are what show the result.
        /// </summary>
        public bool IchkInvHomeCont0Stage0_Checked
        {
            set { chkInvHomeCont0Stage0.Checked = value; }
        }
        /// <summary>
        /// Invert Home tick for Controller 1, Stage 2.
        /// </summary>
        public bool IchkInvHomeCont0Stage1_Checked
        {
            set { chkInvHomeCont0Stage1.Checked = value; }
        }

        /// <summary>
        /// Invert Home tick for Controller 2, Stage 1.
        /// </summary>
        public bool IchkInvHomeCont1Stage0_Checked
        {
            set { chkInvHomeCont1Stage0.Checked = value; }
        }
        /// <summary>
        /// Invert Home tick for Controller 2, Stage 2.
        /// </summary>
        public bool IchkInvHomeCont1Stage1_Checked
        {
            set { chkInvHomeCont1Stage1.Checked = value; }
        }

        /// <summary>
        /// Guards against the Value clamp that a lower Maximum causes. For example, with Value 500
        /// and Maximum 300, Value becomes 300 but SetIni_OnlineLow is not called because the flag
        /// is up.
        /// </summary>
        public decimal InudOnlineLow_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudOnlineLow.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Raising Minimum above Value clamps it upward; the flag hides that from
        /// nudOnlineLow_ValueChanged.
        /// </summary>
        public decimal InudOnlineLow_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudOnlineLow.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// An out-of-range value is swallowed by the catch, so the control keeps its previous
        /// number. The designer range is 1 to 6000.
        /// </summary>
        public decimal InudOnlineLow_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudOnlineLow.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Guarded Maximum for the medium online speed. It follows the same clamp-and-suppress
        /// pattern as the low speed.
        /// </summary>
        public decimal InudOnlineMed_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudOnlineMed.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum for the medium online speed.
        /// </summary>
        public decimal InudOnlineMed_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudOnlineMed.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Value for the medium online speed. Set the range first so the new value is not
        /// refused.
        /// </summary>
        public decimal InudOnlineMed_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudOnlineMed.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Guarded Maximum for the high online speed.
        /// </summary>
        public decimal InudOnlineHi_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudOnlineHi.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum for the high online speed.
        /// </summary>
        public decimal InudOnlineHi_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudOnlineHi.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Value for the high online speed. As with the others, a refused value leaves the
        /// old number showing with no report.
        /// </summary>
        public decimal InudOnlineHi_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudOnlineHi.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Not wrapped in the guard flag. NumericUpDown accepts 0 to 99 decimal places and throws
        /// ArgumentOutOfRangeException otherwise, and nothing here catches it. The designer starts
        /// the jog limit at 3 places.
        /// </summary>
        public int InudJogLimit_DecimalPlaces
        {
            set
            {
                nudJogLimit.DecimalPlaces = value;
            }
        }
        /// <summary>
        /// Sets the step used by the arrow buttons and by nudJogLimit_MouseWheel. A negative
        /// increment throws ArgumentOutOfRangeException, uncaught here.
        /// </summary>
        public decimal InudJogLimit_Increment
        {
            set
            {
                nudJogLimit.Increment = value;
            }
        }
        /// <summary>
        /// Guarded Maximum for the jog limit, designer range -10000 to 10000 mm. Lowering it below
        /// the current Value clamps Value without calling SetIni_JogLimit.
        /// </summary>
        public decimal InudJogLimit_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogLimit.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum for the jog limit. The designer allows negative values here, unlike the
        /// speed controls.
        /// </summary>
        public decimal InudJogLimit_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogLimit.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Value for the jog limit. Decimal input keeps fractions such as 12.345 as they
        /// are.
        /// </summary>
        public decimal InudJogLimit_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogLimit.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Backlash Enable also has AutoCheck off. chkBacklashEnable_Click toggles
        /// g_BacklashEnable, and this setter shows the result.
        /// </summary>
        public bool IchkBacklashEnable_Checked
        {
            set { chkBacklashEnable.Checked = value; }
        }

        /// <summary>
        /// Valid indexes are 0 to 6 across the seven motor size items. The index becomes
        /// E_MotorSize when the user picks.
        /// </summary>
        public int IcboMotorSizeCont0Stage0_SelectedIndex
        {
            set { cboMotorSizeCont0Stage0.SelectedIndex = value; }
        }
        /// <summary>
        /// Motor size index for Controller 1, Stage 2.
        /// </summary>
        public int IcboMotorSizeCont0Stage1_SelectedIndex
        {
            set { cboMotorSizeCont0Stage1.SelectedIndex = value; }
        }

        /// <summary>
        /// Motor size index for Controller 2, Stage 1.
        /// </summary>
        public int IcboMotorSizeCont1Stage0_SelectedIndex
        {
            set { cboMotorSizeCont1Stage0.SelectedIndex = value; }
        }
        /// <summary>
        /// Motor size index for Controller 2, Stage 2.
        /// </summary>
        public int IcboMotorSizeCont1Stage1_SelectedIndex
        {
            set { cboMotorSizeCont1Stage1.SelectedIndex = value; }
        }

        /// <summary>
        /// Invert Direction boxes have AutoCheck off, so their ticks move only through these
        /// setters after the click handlers toggle g_InvDirection.
        /// </summary>
        public bool IchkInvDirCont0Stage0_Checked
        {
            set { chkInvDirCont0Stage0.Checked = value; }
        }
        /// <summary>
        /// Invert Direction tick for Controller 1, Stage 2.
        /// </summary>
        public bool IchkInvDirCont0Stage1_Checked
        {
            set { chkInvDirCont0Stage1.Checked = value; }
        }

        /// <summary>
        /// Invert Direction tick for Controller 2, Stage 1.
        /// </summary>
        public bool IchkInvDirCont1Stage0_Checked
        {
            set { chkInvDirCont1Stage0.Checked = value; }
        }
        /// <summary>
        /// Invert Direction tick for Controller 2, Stage 2.
        /// </summary>
        public bool IchkInvDirCont1Stage1_Checked
        {
            set { chkInvDirCont1Stage1.Checked = value; }
        }

        /// <summary>
        /// Guarded Maximum for the low jog speed of Controller 1, Stage 1, designer range 1 to 6000
        /// steps per second. A lower Maximum clamps Value without calling SetIni_JogPrim.
        /// </summary>
        public decimal InudJogPrimCont0Stage0_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont0Stage0.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum for the same low jog speed.
        /// </summary>
        public decimal InudJogPrimCont0Stage0_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont0Stage0.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Value for the same low jog speed. The designer starts it at 30, and a value
        /// outside the current range is dropped silently by the catch.
        /// </summary>
        public decimal InudJogPrimCont0Stage0_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont0Stage0.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Guarded Maximum for the high jog speed of Controller 1, Stage 1. Its designer default of
        /// 6000 sits at the top of its range.
        /// </summary>
        public decimal InudJogSecCont0Stage0_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont0Stage0.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum for the same high jog speed.
        /// </summary>
        public decimal InudJogSecCont0Stage0_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont0Stage0.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Value for the same high jog speed.
        /// </summary>
        public decimal InudJogSecCont0Stage0_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont0Stage0.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Guarded Maximum for the low jog speed of Controller 1, Stage 2.
        /// </summary>
        public decimal InudJogPrimCont0Stage1_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont0Stage1.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum for the low jog speed of Controller 1, Stage 2.
        /// </summary>
        public decimal InudJogPrimCont0Stage1_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont0Stage1.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Value for the low jog speed of Controller 1, Stage 2.
        /// </summary>
        public decimal InudJogPrimCont0Stage1_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont0Stage1.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Guarded Maximum for the high jog speed of Controller 1, Stage 2.
        /// </summary>
        public decimal InudJogSecCont0Stage1_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont0Stage1.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum for the high jog speed of Controller 1, Stage 2.
        /// </summary>
        public decimal InudJogSecCont0Stage1_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont0Stage1.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Value for the high jog speed of Controller 1, Stage 2.
        /// </summary>
        public decimal InudJogSecCont0Stage1_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont0Stage1.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Guarded Maximum for the low jog speed of Controller 2, Stage 1.
        /// </summary>
        public decimal InudJogPrimCont1Stage0_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont1Stage0.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum for the low jog speed of Controller 2, Stage 1.
        /// </summary>
        public decimal InudJogPrimCont1Stage0_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont1Stage0.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Value for the low jog speed of Controller 2, Stage 1.
        /// </summary>
        public decimal InudJogPrimCont1Stage0_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont1Stage0.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Guarded Maximum for the high jog speed of Controller 2, Stage 1.
        /// </summary>
        public decimal InudJogSecCont1Stage0_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont1Stage0.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum for the high jog speed of Controller 2, Stage 1.
        /// </summary>
        public decimal InudJogSecCont1Stage0_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont1Stage0.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Value for the high jog speed of Controller 2, Stage 1.
        /// </summary>
        public decimal InudJogSecCont1Stage0_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont1Stage0.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Guarded Maximum for the low jog speed of Controller 2, Stage 2.
        /// </summary>
        public decimal InudJogPrimCont1Stage1_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont1Stage1.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum for the low jog speed of Controller 2, Stage 2.
        /// </summary>
        public decimal InudJogPrimCont1Stage1_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont1Stage1.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Value for the low jog speed of Controller 2, Stage 2.
        /// </summary>
        public decimal InudJogPrimCont1Stage1_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogPrimCont1Stage1.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Guarded Maximum for the high jog speed of Controller 2, Stage 2.
        /// </summary>
        public decimal InudJogSecCont1Stage1_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont1Stage1.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum for the high jog speed of Controller 2, Stage 2.
        /// </summary>
        public decimal InudJogSecCont1Stage1_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont1Stage1.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Value for the high jog speed of Controller 2, Stage 2, the last of the twelve
        /// guarded jog setters.
        /// </summary>
        public decimal InudJogSecCont1Stage1_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudJogSecCont1Stage1.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Index 0 to 2 over the three controller-side baud rates. It is a single combo shared by
        /// both controllers' Read/Write groups, not one per controller.
        /// </summary>
        public int IcboBaudCont_SelectedIndex
        {
            set { cboBaudCont.SelectedIndex = value; }
        }
        
        /// <summary>
        /// InitializeComponent must run first, because the MouseWheel subscriptions below need the
        /// numeric controls it creates.
        /// </summary>
        public vStageSetup()
        {
            InitializeComponent();

            //--------------------------------------------------------------------------------
            this.Text = "Linear Stage Setup";
            ShowInTaskbar = false;

            //need to capture this event since it is raised whenever the mouse is over a numericupdown control and the mouse wheel is rotated, even if the numericupdown control is disabled
            nudComDelay.MouseWheel += this.nudComDelay_MouseWheel;
            // Every NumericUpDown on the form, thirteen in all, gets its own wheel handler. Each
            // handler steps the value itself and marks the event handled.
            nudOnlineLow.MouseWheel += this.nudOnlineLow_MouseWheel;
            nudOnlineMed.MouseWheel += this.nudOnlineMed_MouseWheel;
            nudOnlineHi.MouseWheel += this.nudOnlineHi_MouseWheel;
            nudJogLimit.MouseWheel += this.nudJogLimit_MouseWheel;
            nudJogPrimCont0Stage0.MouseWheel += this.nudJogPrimCont0Stage0_MouseWheel;
            nudJogSecCont0Stage0.MouseWheel += this.nudJogSecCont0Stage0_MouseWheel;
            nudJogPrimCont0Stage1.MouseWheel += this.nudJogPrimCont0Stage1_MouseWheel;
            nudJogSecCont0Stage1.MouseWheel += this.nudJogSecCont0Stage1_MouseWheel;
            nudJogPrimCont1Stage0.MouseWheel += this.nudJogPrimCont1Stage0_MouseWheel;
            nudJogSecCont1Stage0.MouseWheel += this.nudJogSecCont1Stage0_MouseWheel;
            nudJogPrimCont1Stage1.MouseWheel += this.nudJogPrimCont1Stage1_MouseWheel;
            nudJogSecCont1Stage1.MouseWheel += this.nudJogSecCont1Stage1_MouseWheel;
        }

        /// <summary>
        /// Runs once when the form first shows. The order matters: the port names must exist before
        /// populateControls copies them, and every combo must hold its items before
        /// SetIni_vStageSetup pushes indexes, or a SelectedIndex beyond Items.Count would throw.
        /// </summary>
        private void vStageSetup_Load(object sender, EventArgs e)
        {
            // populateControls and setFormSizeAndLocation catch their own errors, so a failure
            // inside them does not stop the later steps. An exception from GetComPortNames or
            // SetIni_vStageSetup does skip whatever follows it.
            try
            {
                //set up the form keypreview
                //--------------------------------------------------------------------------------
                this.KeyPreview = true;

                //display the form in the correct starting position
                //--------------------------------------------------------------------------------
                setFormSizeAndLocation();

                //load the global pStageSetup variables from the INI file into this form
                //====================================================================================================
                npStageSetup.pStageSetup.g_FLoaded = true;//the method called in this sub uses this variable

                //get the names of the available com ports
                //--------------------------------------------------------------------------------
                nuUtility.uUtility.GetComPortNames();

                //items are displayed in combo boxes for user selection and error trapping
                //--------------------------------------------------------------------------------
                populateControls();//populate the controls on this form with their possible values

                //initialize the global variables for this form
                //--------------------------------------------------------------------------------
                initVariables();

                //enable or disables controls
                //--------------------------------------------------------------------------------
                initControls();

                //initialize the controls on the form with the Ini file settings
                //--------------------------------------------------------------------------------
                npStageSetup.pStageSetup.SetIni_vStageSetup();//load the global variables from the INI file into the form
            }
            catch (Exception ex)
            {
                // The second argument is passed as true here and in every other catch in this
                // class.
                npException.pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Puts the window either at its saved Top/Left or beside the main window's slider panel.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            Point pt = new Point();
            Point ptp = new Point();

            try
            {
                bool found = false;
                // The saved spot is reused only when the user preference is on and both
                // coordinates fall from 0 to the main window's size minus this form's size. For
                // example, with a main window 900 high and this form 798 high, Top must be 0 to
                // 102, so a saved Top of 150 falls back to the panel position.
                if (npUserPref.pUserPref.g_RemWindowLocAndSize && npStageSetup.pStageSetup.g_WindowTop >= 0 && npStageSetup.pStageSetup.g_WindowLeft >= 0 && npStageSetup.pStageSetup.g_WindowTop <= uMain.VUi.Height - this.Height && npStageSetup.pStageSetup.g_WindowLeft <= uMain.VUi.Width - this.Width)
                {
                    found = true;
                }
                else
                {
                    //otherwise position it fixed relative to uMain.uiMain
                    //====================================================================================================
                    found = false;
                }

                if (found)
                {
                    this.Top = npStageSetup.pStageSetup.g_WindowTop;
                    this.Left = npStageSetup.pStageSetup.g_WindowLeft;
                }
                else
                {
                    // The fallback point is the slider panel's right edge and top, taken in the
                    // main window's client coordinates. PointToScreen then turns it into screen
                    // coordinates for Location. For example, panel Left 10, Width 200, Top 50
                    // gives (210, 50) before conversion.
                    pt = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    ptp = uMain.VUi.PointToScreen(pt);
                    this.Location = ptp;
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }
        
        /// <summary>
        /// FormClosing runs before FormClosed, while Top and Left still hold the final position.
        /// setFormSizeAndLocation reads these values the next time the window loads.
        /// </summary>
        private void vStageSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            //save the form's top and left in case the user moved the form during this use
            npStageSetup.pStageSetup.g_WindowTop = this.Top;
            npStageSetup.pStageSetup.g_WindowLeft = this.Left;
        }
        /// <summary>
        /// Clearing the flag here mirrors setting it true at the start of vStageSetup_Load, so it
        /// stays true only while this window is open.
        /// </summary>
        private void vStageSetup_FormClosed(object sender, FormClosedEventArgs e)
        {
            npStageSetup.pStageSetup.g_FLoaded = false;//the method called in this event uses this variable to prevent event loops
        }

        /// <summary>
        /// KeyPreview is on, so the form receives KeyDown before the focused control and passes
        /// every key to the shared utility.
        /// </summary>
        private void vStageSetup_KeyDown(object sender, KeyEventArgs e)
        {
            nuUtility.uUtility.KeyIsDown(e);
        }
        /// <summary>
        /// With KeyPreview, this runs before a name box's own KeyPress handler sees the same key.
        /// </summary>
        private void vStageSetup_KeyPress(object sender, KeyPressEventArgs e)
        {
            nuUtility.uUtility.KeyIsPress(e);
        }

        /// <summary>
        /// True only while a guarded setter assigns a numeric property. Every numeric ValueChanged
        /// handler checks it and skips saving. One flag covers all thirteen numeric controls, so a
        /// push into one never triggers a save from another.
        /// </summary>
        private bool p_nudValueChangedByCode = false;
        /// <summary>
        /// True only while a guarded setter assigns a name box's Text. All four TextChanged
        /// handlers return early while it is set.
        /// </summary>
        private bool p_txtTextChangedByCode = false;

        /// <summary>
        /// Fills every drop-down. Clearing first means a repeated call does not double the lists.
        /// </summary>
        private void populateControls()
        {
            int i = 0;

            try
            {
                // Both port combos get the same names in the same order. The port handlers later
                // use the selected index to read back from g_ComPortNameList, so combo order and
                // list order must stay aligned.
                cboComPortCont0.Items.Clear();
                cboComPortCont1.Items.Clear();
                //display the items
                for (i = 0; i < nuUtility.uUtility.g_ComPortNameList.Length; i++)
                {
                    cboComPortCont0.Items.Add(nuUtility.uUtility.g_ComPortNameList[i]);
                    cboComPortCont1.Items.Add(nuUtility.uUtility.g_ComPortNameList[i]);
                }

                // The three rates appear in a fixed order.
                // cboBaudCompCont0_SelectionChangeCommitted casts the selected index straight to
                // E_Baud, so reordering these items changes which enum value each rate maps to.
                cboBaudCompCont0.Items.Clear();
                cboBaudCompCont0.Items.Add("9600");
                cboBaudCompCont0.Items.Add("19200");
                cboBaudCompCont0.Items.Add("38400");

                cboBaudCompCont1.Items.Clear();
                cboBaudCompCont1.Items.Add("9600");
                cboBaudCompCont1.Items.Add("19200");
                cboBaudCompCont1.Items.Add("38400");

                // The four orientation items are indexed 0 to 3. That index is cast to
                // E_Orientation, so the item order must follow the enum's order.
                cboOrientCont0Stage0.Items.Clear();
                cboOrientCont0Stage0.Items.Add("Up/Down");
                cboOrientCont0Stage0.Items.Add("Left/Right");
                cboOrientCont0Stage0.Items.Add("Fwd/Back/Left");
                cboOrientCont0Stage0.Items.Add("Fwd/Back/Right");

                cboOrientCont0Stage1.Items.Clear();
                cboOrientCont0Stage1.Items.Add("Up/Down");
                cboOrientCont0Stage1.Items.Add("Left/Right");
                cboOrientCont0Stage1.Items.Add("Fwd/Back/Left");
                cboOrientCont0Stage1.Items.Add("Fwd/Back/Right");

                cboOrientCont1Stage0.Items.Clear();
                cboOrientCont1Stage0.Items.Add("Up/Down");
                cboOrientCont1Stage0.Items.Add("Left/Right");
                cboOrientCont1Stage0.Items.Add("Fwd/Back/Left");
                cboOrientCont1Stage0.Items.Add("Fwd/Back/Right");

                cboOrientCont1Stage1.Items.Clear();
                cboOrientCont1Stage1.Items.Add("Up/Down");
                cboOrientCont1Stage1.Items.Add("Left/Right");
                cboOrientCont1Stage1.Items.Add("Fwd/Back/Left");
                cboOrientCont1Stage1.Items.Add("Fwd/Back/Right");

                // Seven pitch items, indexed 0 to 6, each cast to E_Pitch on selection. The same
                // list is repeated for all four stages so an index means the same pitch
                // everywhere.
                cboPitchCont0Stage0.Items.Clear();
                cboPitchCont0Stage0.Items.Add("1 mm");
                cboPitchCont0Stage0.Items.Add("2 mm");
                cboPitchCont0Stage0.Items.Add("0.025 inch");
                cboPitchCont0Stage0.Items.Add("0.05 inch");
                cboPitchCont0Stage0.Items.Add("0.1 inch");
                cboPitchCont0Stage0.Items.Add("0.2 inch");
                cboPitchCont0Stage0.Items.Add("0.4 inch");

                cboPitchCont0Stage1.Items.Clear();
                cboPitchCont0Stage1.Items.Add("1 mm");
                cboPitchCont0Stage1.Items.Add("2 mm");
                cboPitchCont0Stage1.Items.Add("0.025 inch");
                cboPitchCont0Stage1.Items.Add("0.05 inch");
                cboPitchCont0Stage1.Items.Add("0.1 inch");
                cboPitchCont0Stage1.Items.Add("0.2 inch");
                cboPitchCont0Stage1.Items.Add("0.4 inch");

                cboPitchCont1Stage0.Items.Clear();
                cboPitchCont1Stage0.Items.Add("1 mm");
                cboPitchCont1Stage0.Items.Add("2 mm");
                cboPitchCont1Stage0.Items.Add("0.025 inch");
                cboPitchCont1Stage0.Items.Add("0.05 inch");
                cboPitchCont1Stage0.Items.Add("0.1 inch");
                cboPitchCont1Stage0.Items.Add("0.2 inch");
                cboPitchCont1Stage0.Items.Add("0.4 inch");

                cboPitchCont1Stage1.Items.Clear();
                cboPitchCont1Stage1.Items.Add("1 mm");
                cboPitchCont1Stage1.Items.Add("2 mm");
                cboPitchCont1Stage1.Items.Add("0.025 inch");
                cboPitchCont1Stage1.Items.Add("0.05 inch");
                cboPitchCont1Stage1.Items.Add("0.1 inch");
                cboPitchCont1Stage1.Items.Add("0.2 inch");
                cboPitchCont1Stage1.Items.Add("0.4 inch");

                // Seven motor size items, indexed 0 to 6, each cast to E_MotorSize on selection.
                // All four stage combos get identical lists.
                cboMotorSizeCont0Stage0.Items.Clear();
                cboMotorSizeCont0Stage0.Items.Add("Default 0.4A - 0.7A");
                cboMotorSizeCont0Stage0.Items.Add("Vexta PK245 1.2A");
                cboMotorSizeCont0Stage0.Items.Add("Slo-Syn M061 3.8A");
                cboMotorSizeCont0Stage0.Items.Add("Slo-Syn M062 4.7A; Vexta PK264 3A");
                cboMotorSizeCont0Stage0.Items.Add("Slo-Syn M063 4.6A; Vexta PK266 3A");
                cboMotorSizeCont0Stage0.Items.Add("Slo-Syn M091 4.7A; Vexta PK268 3A");
                cboMotorSizeCont0Stage0.Items.Add("Slo-Syn M092 4.6A; Vexta PK296 4.5A");

                cboMotorSizeCont0Stage1.Items.Clear();
                cboMotorSizeCont0Stage1.Items.Add("Default 0.4A - 0.7A");
                cboMotorSizeCont0Stage1.Items.Add("Vexta PK245 1.2A");
                cboMotorSizeCont0Stage1.Items.Add("Slo-Syn M061 3.8A");
                cboMotorSizeCont0Stage1.Items.Add("Slo-Syn M062 4.7A; Vexta PK264 3A");
                cboMotorSizeCont0Stage1.Items.Add("Slo-Syn M063 4.6A; Vexta PK266 3A");
                cboMotorSizeCont0Stage1.Items.Add("Slo-Syn M091 4.7A; Vexta PK268 3A");
                cboMotorSizeCont0Stage1.Items.Add("Slo-Syn M092 4.6A; Vexta PK296 4.5A");

                cboMotorSizeCont1Stage0.Items.Clear();
                cboMotorSizeCont1Stage0.Items.Add("Default 0.4A - 0.7A");
                cboMotorSizeCont1Stage0.Items.Add("Vexta PK245 1.2A");
                cboMotorSizeCont1Stage0.Items.Add("Slo-Syn M061 3.8A");
                cboMotorSizeCont1Stage0.Items.Add("Slo-Syn M062 4.7A; Vexta PK264 3A");
                cboMotorSizeCont1Stage0.Items.Add("Slo-Syn M063 4.6A; Vexta PK266 3A");
                cboMotorSizeCont1Stage0.Items.Add("Slo-Syn M091 4.7A; Vexta PK268 3A");
                cboMotorSizeCont1Stage0.Items.Add("Slo-Syn M092 4.6A; Vexta PK296 4.5A");

                cboMotorSizeCont1Stage1.Items.Clear();
                cboMotorSizeCont1Stage1.Items.Add("Default 0.4A - 0.7A");
                cboMotorSizeCont1Stage1.Items.Add("Vexta PK245 1.2A");
                cboMotorSizeCont1Stage1.Items.Add("Slo-Syn M061 3.8A");
                cboMotorSizeCont1Stage1.Items.Add("Slo-Syn M062 4.7A; Vexta PK264 3A");
                cboMotorSizeCont1Stage1.Items.Add("Slo-Syn M063 4.6A; Vexta PK266 3A");
                cboMotorSizeCont1Stage1.Items.Add("Slo-Syn M091 4.7A; Vexta PK268 3A");
                cboMotorSizeCont1Stage1.Items.Add("Slo-Syn M092 4.6A; Vexta PK296 4.5A");

                // The controller-side baud list uses the same three rates and order as the
                // computer-side lists, since its index is also cast to E_Baud.
                cboBaudCont.Items.Clear();
                cboBaudCont.Items.Add("9600");
                cboBaudCont.Items.Add("19200");
                cboBaudCont.Items.Add("38400");
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        private void initVariables()
        {
        }

        private void initControls()
        {
        }

        /// <summary>
        /// Because AutoCheck is off, the tick does not follow the click. The handler instead passes
        /// the opposite of the stored g_EnableLinearStage[0, 0] to SetIni_EnableLinearStage, so
        /// each click flips the stored setting once.
        /// </summary>
        private void chkEnableCont0Stage0_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_EnableLinearStage(0, 0, !npStageSetup.pStageSetup.g_EnableLinearStage[0, 0]);
        }
        /// <summary>
        /// Same toggle for slot [0, 1], Controller 1, Stage 2.
        /// </summary>
        private void chkEnableCont0Stage1_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_EnableLinearStage(0, 1, !npStageSetup.pStageSetup.g_EnableLinearStage[0, 1]);
        }

        /// <summary>
        /// Same toggle for slot [1, 0], Controller 2, Stage 1.
        /// </summary>
        private void chkEnableCont1Stage0_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_EnableLinearStage(1, 0, !npStageSetup.pStageSetup.g_EnableLinearStage[1, 0]);
        }
        /// <summary>
        /// Same toggle for slot [1, 1], Controller 2, Stage 2.
        /// </summary>
        private void chkEnableCont1Stage1_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_EnableLinearStage(1, 1, !npStageSetup.pStageSetup.g_EnableLinearStage[1, 1]);
        }

        /// <summary>
        /// Saves the picked port name for Controller 1, but refuses while that controller's port is
        /// open.
        /// </summary>
        private void cboComPortCont0_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int i = 0;

            try
            {
                // The open check uses pStageUi's port object for controller 0, so a connected
                // controller blocks the change.
                if (npStageUi.pStageUi.g_ComPort[0].IsOpen)
                {
                    nuUtility.uUtility.ShowInfoMessage("The com port cannot be changed while the port is open.", "Change Com Port");
                    // Passes the already stored name back instead of the new pick, and return
                    // skips saving the user's choice.
                    npStageSetup.pStageSetup.SetIni_ComPortName(0, npStageSetup.pStageSetup.g_ComPortName[0]);
                    return;
                }

                //find the index of the value that was selected
                i = cboComPortCont0.SelectedIndex;
                //analyze the value
                if (i > -1 && nuUtility.uUtility.g_ComPortNameList.Count() > i)
                {
                    // The index is checked against the name list itself, from 0 up to its count
                    // minus 1, before the name is read. For example, with three names, index 2 is
                    // read and index 3 is not.
                    npStageSetup.pStageSetup.SetIni_ComPortName(0, nuUtility.uUtility.g_ComPortNameList[i]);
                }
                else
                {
                    // An index of -1 or one past the list's end stores an empty port name.
                    npStageSetup.pStageSetup.SetIni_ComPortName(0, "");
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }            
        }
        /// <summary>
        /// Controller 2 port change, with the same open-port refusal and bounds check against
        /// g_ComPortNameList.
        /// </summary>
        private void cboComPortCont1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int i = 0;

            try
            {
                // Checks pStageUi's port object for controller 1.
                if (npStageUi.pStageUi.g_ComPort[1].IsOpen)
                {
                    nuUtility.uUtility.ShowInfoMessage("The com port cannot be changed while the port is open.", "Change Com Port");
                    // Passes the stored Controller 2 name back in place of the new pick.
                    npStageSetup.pStageSetup.SetIni_ComPortName(1, npStageSetup.pStageSetup.g_ComPortName[1]);
                    return;
                }

                //find the index of the value that was selected
                i = cboComPortCont1.SelectedIndex;
                //analyze the value
                if (i > -1 && nuUtility.uUtility.g_ComPortNameList.Count() > i)
                {
                    // Same bounds-checked lookup for Controller 2.
                    npStageSetup.pStageSetup.SetIni_ComPortName(1, nuUtility.uUtility.g_ComPortNameList[i]);
                }
                else
                {
                    // An out-of-range index stores an empty name for Controller 2.
                    npStageSetup.pStageSetup.SetIni_ComPortName(1, "");
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The selected index 0, 1 or 2 is cast straight to E_Baud, so 19200 is passed as E_Baud
        /// value 1.
        /// </summary>
        private void cboBaudCompCont0_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_BaudComp(0, (npStageSetup.pStageSetup.E_Baud)cboBaudCompCont0.SelectedIndex);
        }
        /// <summary>
        /// Controller 2 version of the same cast.
        /// </summary>
        private void cboBaudCompCont1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_BaudComp(1, (npStageSetup.pStageSetup.E_Baud)cboBaudCompCont1.SelectedIndex);
        }

        /// <summary>
        /// Saves a user edit of the com delay. Pushes from InudComDelay_* return early through the
        /// flag.
        /// </summary>
        private void nudComDelay_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            // The cast drops any fraction. The control has no decimal places, so 20 stays 20.
            npStageSetup.pStageSetup.SetIni_ComDelay((int)nudComDelay.Value);
        }
        /// <summary>
        /// Steps the value by Increment only when the step stays within range, so a wheel turn at a
        /// limit does nothing. With the designer range 0 to 50 and step 1, Value 50 scrolled up
        /// stays 50 and Value 20 becomes 21. This handler does not raise the flag, so ValueChanged
        /// fires and the new delay is saved.
        /// </summary>
        private void nudComDelay_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudComDelay.Value >= nudComDelay.Minimum + nudComDelay.Increment)
                    {
                        nudComDelay.Value = nudComDelay.Value - nudComDelay.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudComDelay.Value <= nudComDelay.Maximum - nudComDelay.Increment)
                    {
                        nudComDelay.Value = nudComDelay.Value + nudComDelay.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                // The Handled cast expects the wheel event to arrive as HandledMouseEventArgs. Any
                // other type would throw and land here.
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Toggles the stored g_ConnectOnline rather than reading the box, since AutoCheck is off
        /// and the tick has not moved.
        /// </summary>
        private void chkConnectOnline_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_ConnectOnline(!npStageSetup.pStageSetup.g_ConnectOnline);
        }

        /// <summary>
        /// The helper gets the typed character code and returns one back. Zero marks the key as
        /// rejected and sets Handled. Any other return replaces the typed character, so the helper
        /// could also remap it.
        /// </summary>
        private void txtNameCont0Stage0_KeyPress(object sender, KeyPressEventArgs e)
        {
            int n = e.KeyChar;
            n = nuUtility.uUtility.CheckLetNumUnderDashSpaceOnly(n);

            e.KeyChar = (char)n;
            if (n == 0)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Saves the name on every text change, so typing a four-letter name calls SetIni_StageName
        /// four times. Pushes through ItxtNameCont0Stage0_Text are skipped by the flag.
        /// </summary>
        private void txtNameCont0Stage0_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_StageName(0, 0, txtNameCont0Stage0.Text);
        }
        /// <summary>
        /// Same key filter for the Controller 1, Stage 2 name box.
        /// </summary>
        private void txtNameCont0Stage1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int n = e.KeyChar;
            n = nuUtility.uUtility.CheckLetNumUnderDashSpaceOnly(n);

            e.KeyChar = (char)n;
            if (n == 0)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Saves the Controller 1, Stage 2 name as slot (0, 1) on each change typed by the user.
        /// </summary>
        private void txtNameCont0Stage1_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_StageName(0, 1, txtNameCont0Stage1.Text);
        }

        /// <summary>
        /// Same key filter for the Controller 2, Stage 1 name box.
        /// </summary>
        private void txtNameCont1Stage0_KeyPress(object sender, KeyPressEventArgs e)
        {
            int n = e.KeyChar;
            n = nuUtility.uUtility.CheckLetNumUnderDashSpaceOnly(n);

            e.KeyChar = (char)n;
            if (n == 0)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Saves the Controller 2, Stage 1 name as slot (1, 0).
        /// </summary>
        private void txtNameCont1Stage0_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_StageName(1, 0, txtNameCont1Stage0.Text);
        }
        /// <summary>
        /// Same key filter for the Controller 2, Stage 2 name box.
        /// </summary>
        private void txtNameCont1Stage1_KeyPress(object sender, KeyPressEventArgs e)
        {
            int n = e.KeyChar;
            n = nuUtility.uUtility.CheckLetNumUnderDashSpaceOnly(n);

            e.KeyChar = (char)n;
            if (n == 0)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Saves the Controller 2, Stage 2 name as slot (1, 1).
        /// </summary>
        private void txtNameCont1Stage1_TextChanged(object sender, EventArgs e)
        {
            if (p_txtTextChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_StageName(1, 1, txtNameCont1Stage1.Text);
        }

        /// <summary>
        /// The selected index becomes E_Orientation directly, so "Fwd/Back/Left" at index 2 is
        /// passed as enum value 2.
        /// </summary>
        private void cboOrientCont0Stage0_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_Orientation(0, 0, (npStageSetup.pStageSetup.E_Orientation)cboOrientCont0Stage0.SelectedIndex);
        }
        /// <summary>
        /// Orientation for Controller 1, Stage 2, passed as slot (0, 1).
        /// </summary>
        private void cboOrientCont0Stage1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_Orientation(0, 1, (npStageSetup.pStageSetup.E_Orientation)cboOrientCont0Stage1.SelectedIndex);
        }

        /// <summary>
        /// Orientation for Controller 2, Stage 1, passed as slot (1, 0).
        /// </summary>
        private void cboOrientCont1Stage0_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_Orientation(1, 0, (npStageSetup.pStageSetup.E_Orientation)cboOrientCont1Stage0.SelectedIndex);
        }
        /// <summary>
        /// Orientation for Controller 2, Stage 2, passed as slot (1, 1).
        /// </summary>
        private void cboOrientCont1Stage1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_Orientation(1, 1, (npStageSetup.pStageSetup.E_Orientation)cboOrientCont1Stage1.SelectedIndex);
        }

        /// <summary>
        /// The pitch index becomes E_Pitch directly. For example, "0.1 inch" at index 4 is passed
        /// as 4.
        /// </summary>
        private void cboPitchCont0Stage0_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_Pitch(0, 0, (npStageSetup.pStageSetup.E_Pitch)cboPitchCont0Stage0.SelectedIndex);
        }
        /// <summary>
        /// Pitch for Controller 1, Stage 2.
        /// </summary>
        private void cboPitchCont0Stage1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_Pitch(0, 1, (npStageSetup.pStageSetup.E_Pitch)cboPitchCont0Stage1.SelectedIndex);
        }

        /// <summary>
        /// Pitch for Controller 2, Stage 1.
        /// </summary>
        private void cboPitchCont1Stage0_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_Pitch(1, 0, (npStageSetup.pStageSetup.E_Pitch)cboPitchCont1Stage0.SelectedIndex);
        }
        /// <summary>
        /// Pitch for Controller 2, Stage 2.
        /// </summary>
        private void cboPitchCont1Stage1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_Pitch(1, 1, (npStageSetup.pStageSetup.E_Pitch)cboPitchCont1Stage1.SelectedIndex);
        }

        /// <summary>
        /// Flips the stored g_InvHome[0, 0] rather than reading the box, which has not moved
        /// because AutoCheck is off.
        /// </summary>
        private void chkInvHomeCont0Stage0_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_InvHome(0, 0, !npStageSetup.pStageSetup.g_InvHome[0, 0]);
        }
        /// <summary>
        /// Same flip for slot [0, 1].
        /// </summary>
        private void chkInvHomeCont0Stage1_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_InvHome(0, 1, !npStageSetup.pStageSetup.g_InvHome[0, 1]);
        }

        /// <summary>
        /// Same flip for slot [1, 0].
        /// </summary>
        private void chkInvHomeCont1Stage0_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_InvHome(1, 0, !npStageSetup.pStageSetup.g_InvHome[1, 0]);
        }
        /// <summary>
        /// Same flip for slot [1, 1].
        /// </summary>
        private void chkInvHomeCont1Stage1_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_InvHome(1, 1, !npStageSetup.pStageSetup.g_InvHome[1, 1]);
        }

        /// <summary>
        /// Saves a user edit of the low online speed, skipped while a guarded setter is changing
        /// it.
        /// </summary>
        private void nudOnlineLow_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_OnlineLow((int)nudOnlineLow.Value);
        }
        /// <summary>
        /// Same bounded step as the com delay wheel. With range 1 to 6000 and step 1, Value 1
        /// scrolled down stays 1 and Value 30 scrolled up becomes 31, which is then saved through
        /// ValueChanged.
        /// </summary>
        private void nudOnlineLow_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudOnlineLow.Value >= nudOnlineLow.Minimum + nudOnlineLow.Increment)
                    {
                        nudOnlineLow.Value = nudOnlineLow.Value - nudOnlineLow.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudOnlineLow.Value <= nudOnlineLow.Maximum - nudOnlineLow.Increment)
                    {
                        nudOnlineLow.Value = nudOnlineLow.Value + nudOnlineLow.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves a user edit of the medium online speed.
        /// </summary>
        private void nudOnlineMed_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_OnlineMed((int)nudOnlineMed.Value);
        }
        /// <summary>
        /// Bounded wheel step for the medium online speed. Marking the event handled keeps the
        /// control's own wheel step from also applying.
        /// </summary>
        private void nudOnlineMed_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudOnlineMed.Value >= nudOnlineMed.Minimum + nudOnlineMed.Increment)
                    {
                        nudOnlineMed.Value = nudOnlineMed.Value - nudOnlineMed.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudOnlineMed.Value <= nudOnlineMed.Maximum - nudOnlineMed.Increment)
                    {
                        nudOnlineMed.Value = nudOnlineMed.Value + nudOnlineMed.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves a user edit of the high online speed.
        /// </summary>
        private void nudOnlineHi_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_OnlineHi((int)nudOnlineHi.Value);
        }
        /// <summary>
        /// Bounded wheel step for the high online speed. Value 6000 scrolled up stays 6000.
        /// </summary>
        private void nudOnlineHi_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudOnlineHi.Value >= nudOnlineHi.Minimum + nudOnlineHi.Increment)
                    {
                        nudOnlineHi.Value = nudOnlineHi.Value - nudOnlineHi.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudOnlineHi.Value <= nudOnlineHi.Maximum - nudOnlineHi.Increment)
                    {
                        nudOnlineHi.Value = nudOnlineHi.Value + nudOnlineHi.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// The decimal value is converted to double for SetIni_JogLimit, so a value such as 12.345
        /// keeps its fraction.
        /// </summary>
        private void nudJogLimit_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_JogLimit((double)nudJogLimit.Value);
        }
        /// <summary>
        /// The step is Increment, which InudJogLimit_Increment can change. A value not on a step
        /// boundary cannot reach the limit by wheel: with Maximum 10000 and step 1, Value 9999.5
        /// scrolled up stays put because 9999.5 is above 9999.
        /// </summary>
        private void nudJogLimit_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudJogLimit.Value >= nudJogLimit.Minimum + nudJogLimit.Increment)
                    {
                        nudJogLimit.Value = nudJogLimit.Value - nudJogLimit.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudJogLimit.Value <= nudJogLimit.Maximum - nudJogLimit.Increment)
                    {
                        nudJogLimit.Value = nudJogLimit.Value + nudJogLimit.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Toggles the stored g_BacklashEnable. The box itself does not move because AutoCheck is
        /// off.
        /// </summary>
        private void chkBacklashEnable_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_BacklashEnable(!npStageSetup.pStageSetup.g_BacklashEnable);
        }

        //--------------------------------------------------------------------------------

        private void cboMotorSizeCont0Stage0_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The motor size index becomes E_MotorSize directly, so the item order in
            // populateControls decides which enum value each line stands for.
            npStageSetup.pStageSetup.SetIni_MotorSize(0, 0, (npStageSetup.pStageSetup.E_MotorSize)cboMotorSizeCont0Stage0.SelectedIndex);
        }
        /// <summary>
        /// Motor size for Controller 1, Stage 2.
        /// </summary>
        private void cboMotorSizeCont0Stage1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_MotorSize(0, 1, (npStageSetup.pStageSetup.E_MotorSize)cboMotorSizeCont0Stage1.SelectedIndex);
        }

        /// <summary>
        /// Motor size for Controller 2, Stage 1.
        /// </summary>
        private void cboMotorSizeCont1Stage0_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_MotorSize(1, 0, (npStageSetup.pStageSetup.E_MotorSize)cboMotorSizeCont1Stage0.SelectedIndex);
        }
        /// <summary>
        /// Motor size for Controller 2, Stage 2.
        /// </summary>
        private void cboMotorSizeCont1Stage1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_MotorSize(1, 1, (npStageSetup.pStageSetup.E_MotorSize)cboMotorSizeCont1Stage1.SelectedIndex);
        }

        /// <summary>
        /// Flips the stored g_InvDirection[0, 0] instead of reading the unchanged box.
        /// </summary>
        private void chkInvDirCont0Stage0_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_InvDirection(0, 0, !npStageSetup.pStageSetup.g_InvDirection[0, 0]);
        }
        /// <summary>
        /// Same flip for slot [0, 1].
        /// </summary>
        private void chkInvDirCont0Stage1_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_InvDirection(0, 1, !npStageSetup.pStageSetup.g_InvDirection[0, 1]);
        }

        /// <summary>
        /// Same flip for slot [1, 0].
        /// </summary>
        private void chkInvDirCont1Stage0_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_InvDirection(1, 0, !npStageSetup.pStageSetup.g_InvDirection[1, 0]);
        }
        /// <summary>
        /// Same flip for slot [1, 1].
        /// </summary>
        private void chkInvDirCont1Stage1_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_InvDirection(1, 1, !npStageSetup.pStageSetup.g_InvDirection[1, 1]);
        }

        /// <summary>
        /// Saves the low jog speed of Controller 1, Stage 1 through SetIni_JogPrim, truncated to
        /// int.
        /// </summary>
        private void nudJogPrimCont0Stage0_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_JogPrim(0, 0, (int)nudJogPrimCont0Stage0.Value);
        }
        /// <summary>
        /// Bounded wheel step for the low jog speed of Controller 1, Stage 1. With range 1 to 6000,
        /// Value 30 scrolled down becomes 29 and is saved.
        /// </summary>
        private void nudJogPrimCont0Stage0_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudJogPrimCont0Stage0.Value >= nudJogPrimCont0Stage0.Minimum + nudJogPrimCont0Stage0.Increment)
                    {
                        nudJogPrimCont0Stage0.Value = nudJogPrimCont0Stage0.Value - nudJogPrimCont0Stage0.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudJogPrimCont0Stage0.Value <= nudJogPrimCont0Stage0.Maximum - nudJogPrimCont0Stage0.Increment)
                    {
                        nudJogPrimCont0Stage0.Value = nudJogPrimCont0Stage0.Value + nudJogPrimCont0Stage0.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the high jog speed of Controller 1, Stage 1 through SetIni_JogSec.
        /// </summary>
        private void nudJogSecCont0Stage0_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_JogSec(0, 0, (int)nudJogSecCont0Stage0.Value);
        }
        /// <summary>
        /// Bounded wheel step for the high jog speed of Controller 1, Stage 1. At its default of
        /// 6000, scrolling up changes nothing.
        /// </summary>
        private void nudJogSecCont0Stage0_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudJogSecCont0Stage0.Value >= nudJogSecCont0Stage0.Minimum + nudJogSecCont0Stage0.Increment)
                    {
                        nudJogSecCont0Stage0.Value = nudJogSecCont0Stage0.Value - nudJogSecCont0Stage0.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudJogSecCont0Stage0.Value <= nudJogSecCont0Stage0.Maximum - nudJogSecCont0Stage0.Increment)
                    {
                        nudJogSecCont0Stage0.Value = nudJogSecCont0Stage0.Value + nudJogSecCont0Stage0.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the low jog speed of Controller 1, Stage 2 as slot (0, 1).
        /// </summary>
        private void nudJogPrimCont0Stage1_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_JogPrim(0, 1, (int)nudJogPrimCont0Stage1.Value);
        }
        /// <summary>
        /// Bounded wheel step for the low jog speed of Controller 1, Stage 2.
        /// </summary>
        private void nudJogPrimCont0Stage1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudJogPrimCont0Stage1.Value >= nudJogPrimCont0Stage1.Minimum + nudJogPrimCont0Stage1.Increment)
                    {
                        nudJogPrimCont0Stage1.Value = nudJogPrimCont0Stage1.Value - nudJogPrimCont0Stage1.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudJogPrimCont0Stage1.Value <= nudJogPrimCont0Stage1.Maximum - nudJogPrimCont0Stage1.Increment)
                    {
                        nudJogPrimCont0Stage1.Value = nudJogPrimCont0Stage1.Value + nudJogPrimCont0Stage1.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the high jog speed of Controller 1, Stage 2 as slot (0, 1).
        /// </summary>
        private void nudJogSecCont0Stage1_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_JogSec(0, 1, (int)nudJogSecCont0Stage1.Value);
        }
        /// <summary>
        /// Bounded wheel step for the high jog speed of Controller 1, Stage 2.
        /// </summary>
        private void nudJogSecCont0Stage1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudJogSecCont0Stage1.Value >= nudJogSecCont0Stage1.Minimum + nudJogSecCont0Stage1.Increment)
                    {
                        nudJogSecCont0Stage1.Value = nudJogSecCont0Stage1.Value - nudJogSecCont0Stage1.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudJogSecCont0Stage1.Value <= nudJogSecCont0Stage1.Maximum - nudJogSecCont0Stage1.Increment)
                    {
                        nudJogSecCont0Stage1.Value = nudJogSecCont0Stage1.Value + nudJogSecCont0Stage1.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the low jog speed of Controller 2, Stage 1 as slot (1, 0).
        /// </summary>
        private void nudJogPrimCont1Stage0_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_JogPrim(1, 0, (int)nudJogPrimCont1Stage0.Value);
        }
        /// <summary>
        /// Bounded wheel step for the low jog speed of Controller 2, Stage 1.
        /// </summary>
        private void nudJogPrimCont1Stage0_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudJogPrimCont1Stage0.Value >= nudJogPrimCont1Stage0.Minimum + nudJogPrimCont1Stage0.Increment)
                    {
                        nudJogPrimCont1Stage0.Value = nudJogPrimCont1Stage0.Value - nudJogPrimCont1Stage0.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudJogPrimCont1Stage0.Value <= nudJogPrimCont1Stage0.Maximum - nudJogPrimCont1Stage0.Increment)
                    {
                        nudJogPrimCont1Stage0.Value = nudJogPrimCont1Stage0.Value + nudJogPrimCont1Stage0.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the high jog speed of Controller 2, Stage 1 as slot (1, 0).
        /// </summary>
        private void nudJogSecCont1Stage0_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_JogSec(1, 0, (int)nudJogSecCont1Stage0.Value);
        }
        /// <summary>
        /// Bounded wheel step for the high jog speed of Controller 2, Stage 1.
        /// </summary>
        private void nudJogSecCont1Stage0_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudJogSecCont1Stage0.Value >= nudJogSecCont1Stage0.Minimum + nudJogSecCont1Stage0.Increment)
                    {
                        nudJogSecCont1Stage0.Value = nudJogSecCont1Stage0.Value - nudJogSecCont1Stage0.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudJogSecCont1Stage0.Value <= nudJogSecCont1Stage0.Maximum - nudJogSecCont1Stage0.Increment)
                    {
                        nudJogSecCont1Stage0.Value = nudJogSecCont1Stage0.Value + nudJogSecCont1Stage0.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the low jog speed of Controller 2, Stage 2 as slot (1, 1).
        /// </summary>
        private void nudJogPrimCont1Stage1_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_JogPrim(1, 1, (int)nudJogPrimCont1Stage1.Value);
        }
        /// <summary>
        /// Bounded wheel step for the low jog speed of Controller 2, Stage 2.
        /// </summary>
        private void nudJogPrimCont1Stage1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudJogPrimCont1Stage1.Value >= nudJogPrimCont1Stage1.Minimum + nudJogPrimCont1Stage1.Increment)
                    {
                        nudJogPrimCont1Stage1.Value = nudJogPrimCont1Stage1.Value - nudJogPrimCont1Stage1.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudJogPrimCont1Stage1.Value <= nudJogPrimCont1Stage1.Maximum - nudJogPrimCont1Stage1.Increment)
                    {
                        nudJogPrimCont1Stage1.Value = nudJogPrimCont1Stage1.Value + nudJogPrimCont1Stage1.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Saves the high jog speed of Controller 2, Stage 2 as slot (1, 1).
        /// </summary>
        private void nudJogSecCont1Stage1_ValueChanged(object sender, EventArgs e)
        {
            if (p_nudValueChangedByCode)
            {
                return;
            }

            npStageSetup.pStageSetup.SetIni_JogSec(1, 1, (int)nudJogSecCont1Stage1.Value);
        }
        /// <summary>
        /// Bounded wheel step for the high jog speed of Controller 2, Stage 2, the last of the
        /// thirteen wheel handlers.
        /// </summary>
        private void nudJogSecCont1Stage1_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Delta < 0)
                {
                    if (nudJogSecCont1Stage1.Value >= nudJogSecCont1Stage1.Minimum + nudJogSecCont1Stage1.Increment)
                    {
                        nudJogSecCont1Stage1.Value = nudJogSecCont1Stage1.Value - nudJogSecCont1Stage1.Increment;
                    }
                }
                else if (e.Delta > 0)
                {
                    if (nudJogSecCont1Stage1.Value <= nudJogSecCont1Stage1.Maximum - nudJogSecCont1Stage1.Increment)
                    {
                        nudJogSecCont1Stage1.Value = nudJogSecCont1Stage1.Value + nudJogSecCont1Stage1.Increment;
                    }
                }

                ((HandledMouseEventArgs)e).Handled = true;
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Stores the controller-side baud as an E_Baud cast of the index. The call takes no
        /// controller number, so both controllers share this one setting.
        /// </summary>
        private void cboBaudCont_SelectionChangeCommitted(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.SetIni_BaudCont((npStageSetup.pStageSetup.E_Baud)cboBaudCont.SelectedIndex);
        }

        //--------------------------------------------------------------------------------

        private void readAllSettings(int cont_)
        {
            // Reads motor sizes, then direction mode, then jog speeds from one controller,
            // stopping at the first read that fails. After each successful read it pushes the
            // refreshed globals through the SetIni_ calls for both stages.
            bool success = false;
            int stage = 0;

            try
            {
                // Returns at once when the stage UI form is not loaded, because every read below
                // goes through its g_Form.
                if (!npStageUi.pStageUi.g_FLoaded) { return; }

                // Stops before any read if the readiness check on this controller fails. The last
                // argument is the caption for that check.
                success = npStageUi.pStageUi.g_Form.CheckControllerReady(cont_, true, true, true, true, true, true, "Linear Stage Read All Settings");
                if (!success) { return; }

                //================================================================================
                //general settings
                //--------------------------------------------------------------------------------
                //motor size
                success = npStageUi.pStageUi.g_Form.Stage_ReadAllMotorSizes(cont_);
                // Stage loops run 0 and 1, the two stages each controller has on this form. Each
                // pass sends the value the read left in g_MotorSize back through SetIni_MotorSize.
                if (success)
                {
                    for (stage = 0; stage < 2; stage++)
                    {
                        npStageSetup.pStageSetup.SetIni_MotorSize(cont_, stage, npStageSetup.pStageSetup.g_MotorSize[cont_, stage]);
                    }
                }
                //invert direction
                if (success)
                {
                    // Only runs when the motor size read succeeded. The result refreshes
                    // g_InvDirection, which the loop below pushes for both stages.
                    success = npStageUi.pStageUi.g_Form.Stage_ReadControllerMode(cont_);
                }
                if (success)
                {
                    for (stage = 0; stage < 2; stage++)
                    {
                        npStageSetup.pStageSetup.SetIni_InvDirection(cont_, stage, npStageSetup.pStageSetup.g_InvDirection[cont_, stage]);
                    }
                }
                //jog speed
                if (success)
                {
                    // Only runs when both earlier reads succeeded. Each stage then gets both its
                    // low and high jog speed pushed.
                    success = npStageUi.pStageUi.g_Form.Stage_ReadAllJogSpeeds(cont_);
                }
                if (success)
                {
                    for (stage = 0; stage < 2; stage++)
                    {
                        npStageSetup.pStageSetup.SetIni_JogPrim(cont_, stage, npStageSetup.pStageSetup.g_JogPrim[cont_, stage]);
                        npStageSetup.pStageSetup.SetIni_JogSec(cont_, stage, npStageSetup.pStageSetup.g_JogSec[cont_, stage]);
                    }
                }

                if (success)
                {
                    // Shown only when all three reads succeeded, with the controller numbered from
                    // 1, so cont_ 0 reads "controller 1". A failed step shows nothing from this
                    // method.
                    nuUtility.uUtility.ShowInfoMessage("The linear stage controller " + (cont_ + 1).ToString() + " settings were read successfully.", "Read Controller Settings");
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Read button for the first controller, index 0.
        /// </summary>
        private void btnReadAllCont0_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            readAllSettings(0);
        }
        /// <summary>
        /// Read button for the second controller, index 1.
        /// </summary>
        private void btnReadAllCont1_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            readAllSettings(1);
        }

        /// <summary>
        /// Sends the stored settings for one controller in a single Stage_WriteAll call, after the
        /// same loaded and readiness checks readAllSettings uses.
        /// </summary>
        private void writeAllSettings(int cont_)
        {
            try
            {
                if (!npStageUi.pStageUi.g_FLoaded) { return; }

                // A failed readiness check skips the write with no message from this method.
                if (!npStageUi.pStageUi.g_Form.CheckControllerReady(cont_, true, true, true, true, true, true, "Write Linear Stage Settings")) { return; }

                // The success message lists motor sizes, invert directions, jog speeds and baud
                // rate, and appears only when Stage_WriteAll returns true.
                if (npStageUi.pStageUi.g_Form.Stage_WriteAll(cont_))
                {
                    nuUtility.uUtility.ShowInfoMessage("The linear stage controller " + (cont_ + 1).ToString() + " motor sizes, invert directions, jog speeds, and baud rate were written successfully.", "Write Linear Stage Settings");
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Write button for the first controller, index 0.
        /// </summary>
        private void btnWriteCont0_Click(object sender, EventArgs e)
        {
            writeAllSettings(0);
        }
        /// <summary>
        /// Write button for the second controller, index 1.
        /// </summary>
        private void btnWriteCont1_Click(object sender, EventArgs e)
        {
            writeAllSettings(1);
        }

        /// <summary>
        /// Menu entry that opens the settings file picker.
        /// </summary>
        private void mnuOpenSetupSettings_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            this.showOpenSetupSettingsDialog();
        }
        /// <summary>
        /// Lets the user pick a .ostg settings file, then loads it and refreshes the form from the
        /// loaded values.
        /// </summary>
        private void showOpenSetupSettingsDialog()
        {
            OpenFileDialog fld = new OpenFileDialog();
            string initialDir = "";

            try
            {
                // Default folder: g_FileDir with a Linear Stage subfolder, used only when no file
                // has been opened before.
                initialDir = nuUtility.uUtility.g_FileDir + "Linear Stage\\";

                //In the Open dialog box, the user can enter the extension with the file name. If the extension is not included and the AddExtension property is set to True, this extension is automatically added.
                fld.DefaultExt = "ostg";
                //It determines whether the dialog box automatically adds the default extension when the user leaves it out.
                fld.AddExtension = true;
                //It determines whether a warning displays if the user types a new, nonexistent file name in a Save dialog box, or an existing file name in an Open dialog box. When CheckFileExists is true, the dialog box displays a warning stating that the file cannot be found, and the dialog box allows the user to return to refine the entry.
                fld.CheckFileExists = true;
                //It determines whether to return a warning if the user specifies a path that does not exist. When CheckPathExists is true, so the dialog box displays a warning and allows the user to return to refine the entry.
                fld.CheckPathExists = true;

                // After the first successful open, the dialog starts in that file's folder with
                // its name filled in. An empty stored name falls back to the default folder.
                if (npStageSetup.pStageSetup.g_OpenSettingsFilename != "")
                {
                    fld.InitialDirectory = System.IO.Path.GetDirectoryName(npStageSetup.pStageSetup.g_OpenSettingsFilename);
                    fld.FileName = npStageSetup.pStageSetup.g_OpenSettingsFilename;
                }
                else
                {
                    // The file name is cleared so the dialog does not start with a leftover entry.
                    fld.InitialDirectory = initialDir;//If the value of the InitialDirectory property is not a valid directory, it will be ignored.
                    fld.FileName = "";
                }
                //create the folder if it does not already exist
                nuUtility.uUtility.MakeSureDirectoryExists(fld.InitialDirectory);

                //It determines whether the dialog box restores the current directory before closing.
                fld.RestoreDirectory = false;
                //It specifies the current file name filter string, which determines the choices that appear in the "Files of type" box in the dialog box. You can add several filters by separating them with a "|".
                fld.Filter = "linear stage setup settings (*.ostg)|*.ostg";
                //It determines which filter string item is displayed first in the dialog box.
                fld.FilterIndex = 1;
                //Boolean value indicating whether the dialog box allows multiple files to be selected.
                fld.Multiselect = false;

                //It determines whether the Read Only check box is displayed in the dialog box.
                fld.ShowReadOnly = false;
                //It determines whether the Read Only check box is checked.
                fld.ReadOnlyChecked = false;
                //It determines whether the Help button is displayed in the dialog box.
                fld.ShowHelp = false;
                //Gets or sets the dialog box caption bar text.
                fld.Title = "Open Linear Stage Setup Settings";

                //use the newer Windows style of the dialog box where available
                fld.AutoUpgradeEnabled = true;
                //Gets or sets a value indicating whether the dialog box returns the location of the file referenced by the shortcut or the location of the shortcut file (.lnk).
                fld.DereferenceLinks = true;
                //It determines whether file names with more than one dot are treated as having a multi-part extension.
                fld.SupportMultiDottedExtensions = false;
                //It determines whether the dialog box accepts only valid Windows file names.
                fld.ValidateNames = true;

                // Nothing changes unless the user confirms with OK. Cancel leaves the stored file
                // name and the form as they were.
                if (fld.ShowDialog() == DialogResult.OK)
                {
                    // The extension test ignores case, so "setup.OSTG" is accepted and
                    // "setup.ostg.bak" is refused, since its extension is .bak.
                    if (System.IO.Path.GetExtension(fld.FileName).Equals(".ostg", System.StringComparison.OrdinalIgnoreCase))
                    {
                        // The name is stored before loading, so the next dialog opens there even
                        // if LoadINI fails.
                        npStageSetup.pStageSetup.g_OpenSettingsFilename = fld.FileName;
                        // Loading comes before SetIni_vStageSetup, so the form is refreshed from
                        // the newly read values.
                        npStageSetup.pStageSetup.LoadINI(fld.FileName, true);
                        npStageSetup.pStageSetup.SetIni_vStageSetup();//load the global variables from the INI file into the form
                    }
                    else
                    {
                        // A refused file leaves the stored name and the current settings
                        // untouched.
                        nuUtility.uUtility.ShowInfoMessage("Cannot open file: " + fld.FileName + "\r\n\n" + "Only files with extension .ostg can be opened.", "Open Linear Stage Setup Settings");
                    }
                }
            }
            catch (Exception ex)
            {
                npException.pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Closing through the menu runs the same FormClosing and FormClosed handlers as any other
        /// close, so the window position is still saved.
        /// </summary>
        private void mnuExit_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the stage_setup.html topic in the help file named by g_HelpFile, with this form as
        /// the parent.
        /// </summary>
        private void mnuHelp_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "stage_setup.html");
        }

    }
}
