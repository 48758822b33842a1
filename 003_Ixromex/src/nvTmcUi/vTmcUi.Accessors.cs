/*
 * Opens topics in the shared help file from menu and button clicks, and gives other code read
 * access to project state and write access to controls on this form. Each text box and numeric
 * setter sets a flag (p_txtTextChangedByCode or p_nudValueChangedByCode) just before writing to
 * its control and clears it just after. Any change event raised during that write therefore sees
 * the flag as true. If the write throws, the catch clears the flag and discards the exception, so
 * the caller sees no failure. Check-state setters write the control directly with no flag, and two
 * of them keep a toolbar button and its menu item in step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Ixromex.npTmcUi;
using Ixromex.nuUtility;
using Matrox.MatroxImagingLibrary;
using NationalInstruments.UI.WindowsForms;
using Ixromex.nvTmcUi;

namespace Ixromex.nvTmcUi
{
    internal partial class vTmcUi : Form
    {
        /// <summary>
        /// Two named values, testHistory and modelGroup, kept private to the form.
        /// </summary>
        private enum e_TestType { testHistory, modelGroup }
        /// <summary>
        /// Static, so one list is shared by every instance of the form. It starts empty when the
        /// type is first used.
        /// </summary>
        public static List<MIL_ID> list_MilTestU16 = new List<MIL_ID>();

        /// <summary>
        /// Each help handler below opens one named topic in uUtility.g_HelpFile with
        /// HelpNavigator.Topic and makes this form the help's parent window.
        /// </summary>
        private void mnuHelpCameraPosition_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_camera_position.html");
        }
        private void mnuHelpPowerControl_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_power_control.html");
        }
        private void mnuHelpLockProject_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_lock_project.html");
        }
        private void mnuHelpRegions_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_regions.html");
        }
        private void mnuHelpModelAdd_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_model_add.html");
        }
        private void mnuHelpModelCreate_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_model_create.html");
        }
        private void mnuHelpTesting_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_conduct_test.html");
        }
        private void mnuHelpFailSites_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_fail_sites.html");
        }
        private void mnuHelpFaultSearch_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_fault_search.html");
        }
        /// <summary>
        /// The menu item here and the button handler below open the same anchor within the general
        /// UI topic.
        /// </summary>
        private void mnuFileHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_ui.html#file");
        }
        private void btnFileHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_ui.html#file");
        }
        /// <summary>
        /// The setup menu item and setup button both open the same setup anchor.
        /// </summary>
        private void mnuSetupHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_ui.html#setup");
        }
        private void btnSetupHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_ui.html#setup");
        }
        private void btnTabHelp_Click(object sender, EventArgs e)
        {
            // The selected index is cast to pTmcUi.E_TmcUiTab by its numeric value. An index with
            // no matching case opens no help. This includes -1, which SelectedIndex returns when
            // no tab is selected.
            switch ((pTmcUi.E_TmcUiTab)tabTmc.SelectedIndex)
            {
                case pTmcUi.E_TmcUiTab.newTest:
                    Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_new_test.html");
                    break;
                case pTmcUi.E_TmcUiTab.testHistory:
                    Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_test_history.html");
                    break;
                case pTmcUi.E_TmcUiTab.testResults:
                    Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_test_results.html");
                    break;
                case pTmcUi.E_TmcUiTab.modelGroup:
                    Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_model_group.html");
                    break;
                case pTmcUi.E_TmcUiTab.faultGroup:
                    Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_fault_group.html");
                    break;
            }
        }

        /// <summary>
        /// Picks the lock button's picture from imlLock by index. An index outside the image list's
        /// range throws here, and this method does not catch it.
        /// </summary>
        public void IpicMcLock_Image(int imageNum_)
        {
            this.btnLockProject.Image = imlLock.Images[imageNum_];
        }
        /// <summary>
        /// These read-only properties return the backing fields or control values at the moment of
        /// each read; nothing is cached.
        /// </summary>
        public bool Ip_ProjectExists => p_ProjectExists;
        public string Ip_ProjectFilename => p_ProjectFilename;
        public long Ip_TestCountFreq => p_TestCountFreq;
        public long Ip_TestStartCounts => p_TestStartCounts;
        /// <summary>
        /// Reports only the number of entries in list_MilResultsF32, not the entries themselves.
        /// </summary>
        public int Ilist_MilResults_Count => list_MilResultsF32.Count;
        public int ItabTmc_SelectedIndex => tabTmc.SelectedIndex;
        /// <summary>
        /// Write-only. Setting Text raises TextChanged synchronously, so any handler that reads
        /// p_txtTextChangedByCode during this assignment sees true. Once the assignment returns,
        /// the flag is false again.
        /// </summary>
        public string ItxtNewTestID_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtNewTestID.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    // A failed assignment leaves the flag false, as a successful one does. Without
                    // this, the flag could stay true and later user edits would look code-driven.
                    // The exception is dropped, and the text may be left unchanged.
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Same flag-wrapped pattern as the new test ID setter, applied to the notes box.
        /// </summary>
        public string ItxtNewTestNotes_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtNewTestNotes.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// No flag here, so any CheckedChanged handler treats this write like a user click.
        /// </summary>
        public bool IchkCheckIDBeforeTest_Checked
        {
            set
            {
                chkCheckIDBeforeTest.Checked = value;
            }
        }
        public bool IchkEraseIDAndNotes_Checked
        {
            set
            {
                chkEraseIDAndNotes.Checked = value;
            }
        }
        /// <summary>
        /// A plain label write; labels take no user input, so no flag is needed.
        /// </summary>
        public string IlblImageStability_Text
        {
            set
            {
                lblImageStability.Text = value;
            }
        }
        /// <summary>
        /// The test history ID and notes setters use the same p_txtTextChangedByCode wrapper as the
        /// new test fields.
        /// </summary>
        public string ItxtTestHistoryID_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtTestHistoryID.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtTestHistoryNotes_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtTestHistoryNotes.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// The search field setters for test history, model group and fault group all share the
        /// single p_txtTextChangedByCode flag, not one flag per box.
        /// </summary>
        public string ItxtTestHistorySearchIDField_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtTestHistorySearchIDField.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtTestHistorySearchNotesField_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtTestHistorySearchNotesField.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum..Maximum.
        /// The catch swallows it. For example, with Maximum 10, setting 15 leaves Value as it was
        /// and the flag false.
        /// </summary>
        public decimal InudTestResultsFailSitesDisplayed_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTestResultsFailSitesDisplayed.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Lowering Maximum below the current Value makes the control clamp Value down, which can
        /// raise ValueChanged; the flag covers that case too. For example, with Value 8, setting
        /// Maximum to 5 changes Value to 5 while the flag is true. A new Maximum below Minimum also
        /// lowers Minimum.
        /// </summary>
        public decimal InudTestResultsFailSitesDisplayed_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTestResultsFailSitesDisplayed.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Raising Minimum above the current Value pulls Value up in the same way. For example,
        /// with Value 0, setting Minimum to 1 changes Value to 1 under the flag. A new Minimum
        /// above Maximum also raises Maximum.
        /// </summary>
        public decimal InudTestResultsFailSitesDisplayed_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTestResultsFailSitesDisplayed.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// The model group search ID setter uses the text flag wrapper.
        /// </summary>
        public string ItxtModelGroupSearchIDField_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtModelGroupSearchIDField.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtModelGroupSearchNotesField_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtModelGroupSearchNotesField.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// The fault group search fields follow the same text flag wrapper as the model group
        /// fields above.
        /// </summary>
        public string ItxtFaultGroupSearchIDField_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtFaultGroupSearchIDField.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtFaultGroupSearchNotesField_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtFaultGroupSearchNotesField.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// A direct check write with no flag, like the other check setters.
        /// </summary>
        public bool IchkRestorePalDefaults_Checked
        {
            set
            {
                chkRestorePalDefaults.Checked = value;
            }
        }
        /// <summary>
        /// Sets only the toolbar button's Checked; no menu item is touched.
        /// </summary>
        public bool IbtnTestTime_Checked
        {
            set
            {
                btnTestTime.Checked = value;
            }
        }
        /// <summary>
        /// Writes the same value to both the toolbar button and its menu item, so the two show the
        /// same state after each call.
        /// </summary>
        public bool IbtnInst_Checked
        {
            set
            {
                btnInst.Checked = value;
                mnuInst.Checked = value;
            }
        }
        /// <summary>
        /// Despite the property name, this writes btnTmcRelays and mnuTmcRelays, keeping that
        /// button and menu pair matched.
        /// </summary>
        public bool IbtnTestRelays_Checked
        {
            set
            {
                btnTmcRelays.Checked = value;
                mnuTmcRelays.Checked = value;
            }
        }
        /// <summary>
        /// The setters from here down update only their toolbar button, with no menu counterpart
        /// and no change flag.
        /// </summary>
        public bool IbtnPosBlocks_Checked
        {
            set
            {
                btnPosBlocks.Checked = value;
            }
        }
        public bool IbtnOverheatProtection_Checked
        {
            set
            {
                btnOverheatProtection.Checked = value;
            }
        }
        public bool IbtnModelSettings_Checked
        {
            set
            {
                btnModelSettings.Checked = value;
            }
        }
        /// <summary>
        /// The last setter writes btnProjectNotes.Checked directly, like the other toolbar-only
        /// setters.
        /// </summary>
        public bool IbtnProjectNotes_Checked
        {
            set
            {
                btnProjectNotes.Checked = value;
            }
        }
    }
}
