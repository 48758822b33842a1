/*
 * Supplies the Open/Save settings dialogs, menu commands and keyboard-control indicator logic for
 * a form that drives two controllers with two stages each, plus write-only properties that other
 * code uses to push values into its controls. Opening a settings file stores its path, calls
 * pStageUi.LoadINI and then pStageUi.SetIni_vStageUi; saving stores the chosen folder and calls
 * uINI.SaveStage_All. Connection and mode displays read the shared pStageUi.g_ComPort and
 * pStageUi.g_VxmStatus arrays by controller index. Text and numeric setters raise
 * p_txtTextChangedByCode or p_nudValueChangedByCode for the length of the write, so change events
 * fired by that assignment see the flag set. Most methods send caught exceptions to
 * pException.ProcessException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Ixromex.nuUtility;
using Ixromex.nuINI;

using pStageAdv = Ixromex.npStageAdv.pStageAdv;
using Ixromex.npStageUi;
using Ixromex.npException;

namespace Ixromex.nvStageUi
{
    internal partial class vStageUi : Form
    {
        private enum e_MoveType { limitHome, setHome, goHome, setLoc, goLoc, goLocSeq }
        private struct s_MoveOrder { public bool _enabled; public int _index; }
        private enum e_ReadPos { none, stage0, stage1, all }

        public enum E_StageStep {_9600, _19200, _38400}

        /// <summary>
        /// Called with the defaults (byFocus_ false, enableKeys_ true), so the indicator goes back
        /// to LightGreen or Green, depending on pStageAdv.g_KeyboardControl, once the increment box
        /// is left.
        /// </summary>
        private void nudIncCont0Stage1_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl();
        }
        /// <summary>
        /// Greys the keyboard-control indicator while the numeric box has focus, because typed keys
        /// go to the box and not to stage moves.
        /// </summary>
        private void nudIncCont1Stage0_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }
        private void nudIncCont1Stage0_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl();
        }
        private void nudIncCont1Stage1_Enter(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }
        private void nudIncCont1Stage1_Leave(object sender, EventArgs e)
        {
            Set_KeyboardControl();
        }
        /// <summary>
        /// byFocus_ true makes the colour depend on which control holds focus. Activating the form
        /// with a location-name box focused therefore still shows the greyed indicator.
        /// </summary>
        private void vStageUi_Activated(object sender, EventArgs e)
        {
            Set_KeyboardControl(true);
        }
        /// <summary>
        /// Greys the indicator whenever the form stops being the active window.
        /// </summary>
        private void vStageUi_Deactivate(object sender, EventArgs e)
        {
            Set_KeyboardControl(false, false);
        }

        private void mnuOpenControlSettings_Click(object sender, EventArgs e)
        {
            showOpenControlSettingsDialog();
        }
        /// <summary>
        /// Starts in the folder of the last opened settings file, or in the default folder if none
        /// has been opened yet. On OK with an .ostg name, it records the path, loads the file and
        /// refreshes the form. Any other extension only produces a message.
        /// </summary>
        private void showOpenControlSettingsDialog()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            string iniDir_ = "";
            try
            {
                // Plain string concatenation, so this is a usable path only when
                // uUtility.g_FileDir ends with a path separator.
                iniDir_ = uUtility.g_FileDir + "Linear Stage\\";

                dlg.DefaultExt = "ostg";
                dlg.AddExtension = true;
                dlg.CheckFileExists = true;
                dlg.CheckPathExists = true;

                // An empty g_OpenSettingsFilename means no file has been opened yet. Otherwise the
                // dialog preselects that same file in its own folder.
                if (pStageUi.g_OpenSettingsFilename != "")
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(pStageUi.g_OpenSettingsFilename);
                    dlg.FileName = pStageUi.g_OpenSettingsFilename;
                }
                else
                {
                    dlg.InitialDirectory = iniDir_;
                    dlg.FileName = "";
                }
                // Runs on whichever folder was chosen above, before the dialog is shown.
                uUtility.MakeSureDirectoryExists(dlg.InitialDirectory);

                // With RestoreDirectory false, the process current directory is left at the folder
                // the user browsed to.
                dlg.RestoreDirectory = false;
                
                dlg.Filter = "linear stage control settings (*.ostg)|*.ostg";
                dlg.FilterIndex = 1;
                
                dlg.Multiselect = false;
                dlg.ShowReadOnly = false;
                dlg.ReadOnlyChecked = false;
                dlg.ShowHelp = false;
                dlg.Title = "Open Linear Stage Control Settings";

                dlg.AutoUpgradeEnabled = true;
                dlg.DereferenceLinks = true;
                dlg.SupportMultiDottedExtensions = false;
                dlg.ValidateNames = true;

                // ShowDialog is modal. Cancel or closing the dialog falls through with nothing
                // changed.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Case-insensitive comparison, so "Run.OSTG" is accepted. "run.ostg.bak"
                    // yields ".bak" and is refused.
                    if (string.Equals(Path.GetExtension(dlg.FileName), ".ostg", StringComparison.OrdinalIgnoreCase))
                    {// user seleted a .ostg file
                        // store location of opened file
                        pStageUi.g_OpenSettingsFilename = dlg.FileName;

                        // load the .ostg file
                        pStageUi.LoadINI(dlg.FileName, true);
                        // Called only after LoadINI returns, so the form is refreshed from the
                        // state that call has just set.
                        pStageUi.SetIni_vStageUi();
                    }
                    else
                    {
                        // No setting or remembered path is changed on this branch.
                        uUtility.ShowInfoMessage("Cannot open file: " + dlg.FileName + "\r\n\nOnly files with extension .ostg can be opened.", 
                                                                                                     "Open Linear Stage Control Settings");
                    }
                }
            }
            catch (Exception e)
            {
                // The path is stored before LoadINI runs, so if loading throws,
                // g_OpenSettingsFilename already names the failed file and the next Open dialog
                // starts there.
                pException.ProcessException(e, true);
            }
        }

        private void mnuSaveSettings_Click(object sender, EventArgs e)
        {
            showSaveSettingsDialog();
        }
        /// <summary>
        /// Unlike Open, this remembers only a folder (pStageUi.g_SaveSettingsDir). The file name
        /// box is cleared every time, and the user confirms overwriting an existing file.
        /// </summary>
        private void showSaveSettingsDialog()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            string iniDir_ = "";
            try
            {
                iniDir_ = uUtility.g_FileDir + "Linear Stage\\";

                dlg.DefaultExt = "ostg";
                dlg.AddExtension = true;
                // False so that new file names can be chosen. OverwritePrompt below guards
                // existing ones.
                dlg.CheckFileExists = false;
                dlg.CheckPathExists = true;

                // Open and Save keep separate remembered locations. Opening a file does not move
                // where Save starts.
                if (pStageUi.g_SaveSettingsDir != "")
                {
                    dlg.InitialDirectory = pStageUi.g_SaveSettingsDir;
                }
                else
                {
                    dlg.InitialDirectory = iniDir_;
                }
                uUtility.MakeSureDirectoryExists(dlg.InitialDirectory);
                // Always blank, whichever folder is used.
                dlg.FileName = "";

                dlg.OverwritePrompt = true;
                dlg.RestoreDirectory = false;

                dlg.Filter = "linear stage settings (*.ostg)|*.ostg";
                dlg.FilterIndex = 1;
                
                dlg.CreatePrompt = false;
                dlg.ShowHelp = false;
                dlg.Title = "Save Linear Stage Settings";

                dlg.AutoUpgradeEnabled = true;
                dlg.DereferenceLinks = true;
                dlg.SupportMultiDottedExtensions = false;
                dlg.ValidateNames = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // With AddExtension and DefaultExt set, typing "run1" is returned as
                    // "run1.ostg" and passes this check. An explicit other extension is refused.
                    if (string.Equals(Path.GetExtension(dlg.FileName), ".ostg", StringComparison.OrdinalIgnoreCase))
                    {// user seleted a .ostg file
                        // store location of saved file
                        pStageUi.g_SaveSettingsDir = Path.GetDirectoryName(dlg.FileName);
                        // save the .ostg file
                        uINI.SaveStage_All(dlg.FileName, true);
                    }
                    else
                    {
                        // Reached when the chosen name ends in something other than .ostg. Nothing
                        // is written and the remembered folder is unchanged.
                        uUtility.ShowInfoMessage("Cannot save file: " + dlg.FileName + "\r\n\nOnly files with extension .ostg can be saved.",
                                                                                                     "Save Linear Stage Settings");
                    }
                }
            }
            catch (Exception e)
            {
                // The folder is stored before SaveStage_All runs, so a failed save still changes
                // where the next Save dialog opens.
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Close raises the form's closing events, so any closing logic elsewhere in the class
        /// still runs.
        /// </summary>
        private void mnuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the setup form, passing uMain.VUi.
        /// </summary>
        private void mnuStageSetup_Click(object sender, EventArgs e)
        {
            npStageSetup.pStageSetup.Showform(uMain.VUi);
        }

        private void mnuAdvSettings_Click(object sender, EventArgs e)
        {
            // Opens the advanced settings form through the pStageAdv alias, passing uMain.VUi.
            pStageAdv.Showform(uMain.VUi);
        }

        private void mnuTroubleshoot_Click(object sender, EventArgs e)
        {
            // Opens the troubleshooting form, passing uMain.VUi.
            npStageTrouble.pStageTrouble.Showform(uMain.VUi);
        }

        private void mnuHelp_Click(object sender, EventArgs e)
        {
            // Opens the "stage_ui.html" topic inside the help file named by uUtility.g_HelpFile.
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "stage_ui.html");
        }

        /// <summary>
        /// cont_ selects controller 0 or 1; any other value changes nothing. An open port shows
        /// "Close Port" and image 1 from imlGreenLED. A closed port shows "Connect" and image 0.
        /// g_ComPort needs an entry at that index; otherwise the exception goes to
        /// ProcessException.
        /// </summary>
        private void displayConnectionStatus(int cont_)
        {
            try
            {
                switch(cont_)
                {
                    case 0:
                        if(pStageUi.g_ComPort[0].IsOpen)
                        {
                            btnConnectionCont0.Text = "Close Port";
                            picConnectStatusCont0.Image = imlGreenLED.Images[1];
                        }
                        else
                        {
                            btnConnectionCont0.Text = "Connect";
                            picConnectStatusCont0.Image = imlGreenLED.Images[0];
                        }
                        break;
                    case 1:
                        if(pStageUi.g_ComPort[1].IsOpen)
                        {
                            btnConnectionCont1.Text = "Close Port";
                            picConnectStatusCont1.Image = imlGreenLED.Images[1];
                        }
                        else
                        {
                            btnConnectionCont1.Text = "Connect";
                            picConnectStatusCont1.Image = imlGreenLED.Images[0];
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        /// <summary>
        /// Sets both mode radios of controller cont_ from g_VxmStatus. For example, jog_moving
        /// checks Local and unchecks Online. A status outside the four listed values leaves both
        /// unchecked. Any cont_ other than 0 or 1 does nothing.
        /// </summary>
        private void displayControlMode(int cont_)
        {
            try
            {
                switch (cont_)
                {
                    case 0:
                        radLocalCont0.Checked = (pStageUi.g_VxmStatus[0] == pStageUi.E_VxmStatus.jog_moving || pStageUi.g_VxmStatus[0] == pStageUi.E_VxmStatus.jog_not_moving);
                        radOnlineCont0.Checked = (pStageUi.g_VxmStatus[0] == pStageUi.E_VxmStatus.online_busy || pStageUi.g_VxmStatus[0] == pStageUi.E_VxmStatus.online_ready);
                        break;
                    case 1:
                        radLocalCont1.Checked = (pStageUi.g_VxmStatus[1] == pStageUi.E_VxmStatus.jog_moving || pStageUi.g_VxmStatus[1] == pStageUi.E_VxmStatus.jog_not_moving);
                        radOnlineCont1.Checked = (pStageUi.g_VxmStatus[1] == pStageUi.E_VxmStatus.online_busy || pStageUi.g_VxmStatus[1] == pStageUi.E_VxmStatus.online_ready);
                        break;
                }
            }
            catch (Exception ie)
            {
                pException.ProcessException(ie, true);
            }
        }

        /// <summary>
        /// Colours btnKeyControl with three meanings: SystemColors.Control when keys should not
        /// drive the stages, and LightGreen or Green otherwise, chosen by
        /// pStageAdv.g_KeyboardControl being true or false. Focus handlers and the form's Activated
        /// and Deactivate handlers call this after each focus change.
        /// </summary>
        public void Set_KeyboardControl(bool byFocus_ = false, bool enableKeys_ = true)
        // this routine sets control of program to user
        {
            try
            {
                if (byFocus_)
                {
                    // Greys the indicator when the form does not contain focus, or when any of the
                    // 16 location-name boxes or 4 increment boxes is focused. A new text-entry
                    // control would have to be added to this test to get the same treatment.
                    if (!ContainsFocus || txtLocName0.Focused || txtLocName1.Focused || txtLocName2.Focused || txtLocName3.Focused || txtLocName4.Focused ||
                                          txtLocName5.Focused || txtLocName6.Focused || txtLocName7.Focused || txtLocName8.Focused || txtLocName9.Focused ||
                                          txtLocName10.Focused || txtLocName11.Focused || txtLocName12.Focused || txtLocName13.Focused || txtLocName14.Focused || txtLocName15.Focused ||
                                          nudIncCont0Stage0.Focused || nudIncCont0Stage1.Focused || nudIncCont1Stage0.Focused || nudIncCont1Stage1.Focused)
                    {// any of the caption is being edited or focuses on other control
                        btnKeyControl.BackColor = SystemColors.Control;
                    }
                    else if (pStageAdv.g_KeyboardControl)
                    {
                        btnKeyControl.BackColor = Color.LightGreen;
                    }
                    else
                    {// !pStageAdv.g_KeyboardControl
                        btnKeyControl.BackColor = Color.Green;
                    }
                }
                else
                {// !byFocus_
                    // Reached only when byFocus_ is false. enableKeys_ is ignored on the
                    // focus-based path.
                    if (enableKeys_)
                    {
                        if (pStageAdv.g_KeyboardControl)
                        {
                            btnKeyControl.BackColor = Color.LightGreen;
                        }
                        else
                        {// !pStageAdv.g_KeyboardControl
                            btnKeyControl.BackColor = Color.Green;
                        }
                    }
                    else
                    {// !enableKeys_
                        btnKeyControl.BackColor = SystemColors.Control;
                    }
                }
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }
        /// <summary>
        /// Moves focus to btnKeyControl. Errors, such as the control not being able to take focus,
        /// go to ProcessException.
        /// </summary>
        public void Set_KeyControlFocus()
        {
            try
            {
                btnKeyControl.Focus();
            }
            catch (Exception e)
            {
                pException.ProcessException(e, true);
            }
        }

        /// <summary>
        /// Lets other classes trigger the connect button. The click handler receives null sender
        /// and args, so it must not use them.
        /// </summary>
        public void IbtnConnectionCont0_Click()
        {
            btnConnectionCont0_Click(null, null);
        }
        public void IbtnConnectionCont1_Click()
        {
            btnConnectionCont1_Click(null, null);
        }

        /// <summary>
        /// Write-only. Each radio is set from its own comparison, so a listed speed checks exactly
        /// one radio and any other value clears all three.
        /// </summary>
        public pStageUi.E_OnlineSpeed IOnlineSpeed
        {
            set
            {
                radLow.Checked = (value == pStageUi.E_OnlineSpeed.low);
                radMed.Checked = (value == pStageUi.E_OnlineSpeed.med);
                radHigh.Checked = (value == pStageUi.E_OnlineSpeed.high);
            }
        }

        /// <summary>
        /// Write-only pass-throughs to group boxes. Disabling a group box also disables every
        /// control inside it.
        /// </summary>
        public bool IgrpCont0Stage0_Enabled { set { grpCont0Stage0.Enabled = value; } }
        public bool IgrpCont0Stage1_Enabled { set { grpCont0Stage1.Enabled = value; } }
        public bool IgrpCont1Stage0_Enabled { set { grpCont1Stage0.Enabled = value; } }
        public bool IgrpCont1Stage1_Enabled { set { grpCont1Stage1.Enabled = value; } }

        /// <summary>
        /// Replace the caption of each stage's group box. No value check is made.
        /// </summary>
        public string IgrpCont0Stage0_Text { set { grpCont0Stage0.Text = value; } }
        public string IgrpCont0Stage1_Text { set { grpCont0Stage1.Text = value; } }
        public string IgrpCont1Stage0_Text { set { grpCont1Stage0.Text = value; } }
        public string IgrpCont1Stage1_Text { set { grpCont1Stage1.Text = value; } }

        /// <summary>
        /// Enable or disable the home and stored-location buttons one by one. Each property
        /// forwards its value with no check.
        /// </summary>
        public bool IbtnGoHome_Enabled { set { btnGoHome.Enabled = value; } }
        public bool IbtnGoLoc0_Enabled { set { btnGoLoc0.Enabled = value; } }
        public bool IbtnGoLoc1_Enabled { set { btnGoLoc1.Enabled = value; } }
        public bool IbtnGoLoc2_Enabled { set { btnGoLoc2.Enabled = value; } }
        public bool IbtnGoLoc3_Enabled { set { btnGoLoc3.Enabled = value; } }
        public bool IbtnGoLoc4_Enabled { set { btnGoLoc4.Enabled = value; } }
        public bool IbtnGoLoc5_Enabled { set { btnGoLoc5.Enabled = value; } }
        public bool IbtnGoLoc6_Enabled { set { btnGoLoc6.Enabled = value; } }
        public bool IbtnGoLoc7_Enabled { set { btnGoLoc7.Enabled = value; } }
        public bool IbtnGoLoc8_Enabled { set { btnGoLoc8.Enabled = value; } }
        public bool IbtnGoLoc9_Enabled { set { btnGoLoc9.Enabled = value; } }
        public bool IbtnGoLoc10_Enabled { set { btnGoLoc10.Enabled = value; } }
        public bool IbtnGoLoc11_Enabled { set { btnGoLoc11.Enabled = value; } }
        public bool IbtnGoLoc12_Enabled { set { btnGoLoc12.Enabled = value; } }
        public bool IbtnGoLoc13_Enabled { set { btnGoLoc13.Enabled = value; } }
        public bool IbtnGoLoc14_Enabled { set { btnGoLoc14.Enabled = value; } }
        public bool IbtnGoLoc15_Enabled { set { btnGoLoc15.Enabled = value; } }

        /// <summary>
        /// Raises p_txtTextChangedByCode only for the duration of the assignment, so a TextChanged
        /// event fired by it sees true and can tell a code write from typing. If the assignment
        /// throws, the catch lowers the flag and drops the error without reporting it.
        /// </summary>
        public string ItxtLocName0_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName0.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Same guarded write as ItxtLocName0_Text, for txtLocName1.
        /// </summary>
        public string ItxtLocName1_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName1.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtLocName2_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName2.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtLocName3_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName3.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Same guarded write, for txtLocName4. Every location-name setter shares the single
        /// p_txtTextChangedByCode flag.
        /// </summary>
        public string ItxtLocName4_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName4.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtLocName5_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName5.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtLocName6_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName6.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtLocName7_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName7.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Same guarded write, for txtLocName8.
        /// </summary>
        public string ItxtLocName8_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName8.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtLocName9_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName9.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtLocName10_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName10.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtLocName11_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName11.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Same guarded write, for txtLocName12.
        /// </summary>
        public string ItxtLocName12_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName12.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtLocName13_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName13.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        public string ItxtLocName14_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName14.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Last of the 16 location-name setters, for txtLocName15. It follows the same flag and
        /// silent-catch pattern.
        /// </summary>
        public string ItxtLocName15_Text
        {
            set
            {
                try
                {
                    p_txtTextChangedByCode = true;
                    txtLocName15.Text = value;
                    p_txtTextChangedByCode = false;
                }
                catch
                {
                    p_txtTextChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Move the positive and negative jog buttons of each stage. Top and Left are separate
        /// properties, so changing both moves a button twice.
        /// </summary>
        public int IbtnMovePosCont0Stage0_Top { set { btnMovePosCont0Stage0.Top = value; } }
        public int IbtnMovePosCont0Stage0_Left { set { btnMovePosCont0Stage0.Left = value; } }
        public int IbtnMoveNegCont0Stage0_Top { set { btnMoveNegCont0Stage0.Top = value; } }
        public int IbtnMoveNegCont0Stage0_Left { set { btnMoveNegCont0Stage0.Left = value; } }
        public int IbtnMovePosCont0Stage1_Top { set { btnMovePosCont0Stage1.Top = value; } }
        public int IbtnMovePosCont0Stage1_Left { set { btnMovePosCont0Stage1.Left = value; } }
        public int IbtnMoveNegCont0Stage1_Top { set { btnMoveNegCont0Stage1.Top = value; } }
        public int IbtnMoveNegCont0Stage1_Left { set { btnMoveNegCont0Stage1.Left = value; } }
        public int IbtnMovePosCont1Stage0_Top { set { btnMovePosCont1Stage0.Top = value; } }
        public int IbtnMovePosCont1Stage0_Left { set { btnMovePosCont1Stage0.Left = value; } }
        public int IbtnMoveNegCont1Stage0_Top { set { btnMoveNegCont1Stage0.Top = value; } }
        public int IbtnMoveNegCont1Stage0_Left { set { btnMoveNegCont1Stage0.Left = value; } }
        public int IbtnMovePosCont1Stage1_Top { set { btnMovePosCont1Stage1.Top = value; } }
        public int IbtnMovePosCont1Stage1_Left { set { btnMovePosCont1Stage1.Left = value; } }
        public int IbtnMoveNegCont1Stage1_Top { set { btnMoveNegCont1Stage1.Top = value; } }
        public int IbtnMoveNegCont1Stage1_Left { set { btnMoveNegCont1Stage1.Left = value; } }

        /// <summary>
        /// Pick each jog button's image from its ImageList by index. A value of -1 clears the
        /// image, and WinForms rejects values below -1 with an exception that is not caught here.
        /// </summary>
        public int IbtnMovePosCont0Stage0_ImageIndex { set { btnMovePosCont0Stage0.ImageIndex = value; } }
        public int IbtnMoveNegCont0Stage0_ImageIndex { set { btnMoveNegCont0Stage0.ImageIndex = value; } }
        public int IbtnMovePosCont0Stage1_ImageIndex { set { btnMovePosCont0Stage1.ImageIndex = value; } }
        public int IbtnMoveNegCont0Stage1_ImageIndex { set { btnMoveNegCont0Stage1.ImageIndex = value; } }
        public int IbtnMovePosCont1Stage0_ImageIndex { set { btnMovePosCont1Stage0.ImageIndex = value; } }
        public int IbtnMoveNegCont1Stage0_ImageIndex { set { btnMoveNegCont1Stage0.ImageIndex = value; } }
        public int IbtnMovePosCont1Stage1_ImageIndex { set { btnMovePosCont1Stage1.ImageIndex = value; } }
        public int IbtnMoveNegCont1Stage1_ImageIndex { set { btnMoveNegCont1Stage1.ImageIndex = value; } }

        /// <summary>
        /// Checks the jog or increment radio for controller 0, stage 0. A move type other than jog
        /// or increment clears both.
        /// </summary>
        public pStageUi.E_MoveType IMoveTypeCont0Stage0
        {
            set
            {
                radJogCont0Stage0.Checked = (value == pStageUi.E_MoveType.jog);
                radIncCont0Stage0.Checked = (value == pStageUi.E_MoveType.increment);
            }
        }
        public pStageUi.E_MoveType IMoveTypeCont0Stage1
        {
            set
            {
                radJogCont0Stage1.Checked = (value == pStageUi.E_MoveType.jog);
                radIncCont0Stage1.Checked = (value == pStageUi.E_MoveType.increment);
            }
        }
        public pStageUi.E_MoveType IMoveTypeCont1Stage0
        {
            set
            {
                radJogCont1Stage0.Checked = (value == pStageUi.E_MoveType.jog);
                radIncCont1Stage0.Checked = (value == pStageUi.E_MoveType.increment);
            }
        }
        public pStageUi.E_MoveType IMoveTypeCont1Stage1
        {
            set
            {
                radJogCont1Stage1.Checked = (value == pStageUi.E_MoveType.jog);
                radIncCont1Stage1.Checked = (value == pStageUi.E_MoveType.increment);
            }
        }

        /// <summary>
        /// Plain pass-throughs for display precision and arrow step. They need no change flag.
        /// </summary>
        public int InudIncCont0Stage0_DecimalPlaces { set { nudIncCont0Stage0.DecimalPlaces = value; } }
        public decimal InudIncCont0Stage0_Increment { set { nudIncCont0Stage0.Increment = value; } }
        /// <summary>
        /// NumericUpDown.Value throws when the value is outside Minimum..Maximum. The catch then
        /// drops the value silently and keeps the old one. For example, with Minimum 0 and Maximum
        /// 10, setting 12 leaves the box unchanged, so callers should set the limits before the
        /// value.
        /// </summary>
        public decimal InudIncCont0Stage0_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont0Stage0.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Lowering Maximum below the current value makes WinForms clamp Value, which can raise
        /// ValueChanged. For example, Value 8 with a new Maximum of 5 becomes 5. The flag is raised
        /// so that event counts as a code change. A Maximum below Minimum also lowers Minimum.
        /// </summary>
        public decimal InudIncCont0Stage0_Maximum 
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont0Stage0.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Raising Minimum above the current value clamps Value up and can raise ValueChanged,
        /// hence the flag. A Minimum above Maximum also raises Maximum.
        /// </summary>
        public decimal InudIncCont0Stage0_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont0Stage0.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Same precision and step pass-throughs for controller 0, stage 1.
        /// </summary>
        public int InudIncCont0Stage1_DecimalPlaces { set { nudIncCont0Stage1.DecimalPlaces = value; } }
        public decimal InudIncCont0Stage1_Increment { set { nudIncCont0Stage1.Increment = value; } }
        /// <summary>
        /// Same guarded write as InudIncCont0Stage0_Value. An out-of-range value is dropped
        /// silently.
        /// </summary>
        public decimal InudIncCont0Stage1_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont0Stage1.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Same clamping behaviour as InudIncCont0Stage0_Maximum, for nudIncCont0Stage1.
        /// </summary>
        public decimal InudIncCont0Stage1_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont0Stage1.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Same clamping behaviour as InudIncCont0Stage0_Minimum, for nudIncCont0Stage1.
        /// </summary>
        public decimal InudIncCont0Stage1_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont0Stage1.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Precision and step pass-throughs for controller 1, stage 0.
        /// </summary>
        public int InudIncCont1Stage0_DecimalPlaces { set { nudIncCont1Stage0.DecimalPlaces = value; } }
        public decimal InudIncCont1Stage0_Increment { set { nudIncCont1Stage0.Increment = value; } }
        /// <summary>
        /// Guarded value write for nudIncCont1Stage0. It shares p_nudValueChangedByCode with all
        /// four increment boxes.
        /// </summary>
        public decimal InudIncCont1Stage0_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont1Stage0.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Maximum write for nudIncCont1Stage0. A change event caused by clamping sees the
        /// flag set.
        /// </summary>
        public decimal InudIncCont1Stage0_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont1Stage0.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum write for nudIncCont1Stage0.
        /// </summary>
        public decimal InudIncCont1Stage0_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont1Stage0.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        /// <summary>
        /// Precision and step pass-throughs for controller 1, stage 1.
        /// </summary>
        public int InudIncCont1Stage1_DecimalPlaces { set { nudIncCont1Stage1.DecimalPlaces = value; } }
        public decimal InudIncCont1Stage1_Increment { set { nudIncCont1Stage1.Increment = value; } }
        /// <summary>
        /// Guarded value write for nudIncCont1Stage1. Set the limits first, or a value outside the
        /// old range is lost.
        /// </summary>
        public decimal InudIncCont1Stage1_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont1Stage1.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Maximum write for nudIncCont1Stage1.
        /// </summary>
        public decimal InudIncCont1Stage1_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont1Stage1.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
        /// <summary>
        /// Guarded Minimum write for nudIncCont1Stage1. On failure the flag is always reset before
        /// the method returns.
        /// </summary>
        public decimal InudIncCont1Stage1_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudIncCont1Stage1.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }
    }
}
