/*
 * Exercises the program's windows and settings as a user would, mostly through the Ui helper,
 * which uses reflection to reach the private controls of forms and call their event handlers
 * directly. WindowTests cover the message box, the two message windows, notes, status, about,
 * splash, keyboard shortcuts, the progress window and exception reports. SettingsTests cover
 * units, the Camera Link startup preferences, passwords, saving and opening settings files,
 * defaults for values out of range, hidden settings, the licence and a second start. The tests
 * change program globals and put them back in finally blocks. The fixture's Reply gives the answer
 * the message boxes return, and TakeMessages collects the texts shown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ixromex.npAbout;
using Ixromex.npException;
using Ixromex.npHiddenSettings;
using Ixromex.npLicense;
using Ixromex.npMessages;
using Ixromex.npMsgBox;
using Ixromex.npMsgGeni;
using Ixromex.npNotes;
using Ixromex.npPassChange;
using Ixromex.npPassEntry;
using Ixromex.npProgress;
using Ixromex.npShortcuts;
using Ixromex.npSplash;
using Ixromex.npStatus;
using Ixromex.npUserPref;
using Ixromex.nuCom;
using Ixromex.nuDisplay;
using Ixromex.nuINI;
using Ixromex.nuImage;
using Ixromex.nuMil;
using Ixromex.nuPalette;
using Ixromex.nuUtility;
using Matrox.MatroxImagingLibrary;
using Xunit;

namespace Ixromex.Tests
{
    /// <summary>Reaches into forms the way a user would: their controls and their handlers.</summary>
    static class Ui
    {
        /// <summary>
        /// Public and non-public instance members, so designer fields and private handlers are
        /// found; static members are not.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Get<T>(object form_, string field_)
        {
            // GetField returns null for an unknown name, so a misspelt field ends in a
            // NullReferenceException, and a wrong T in an InvalidCastException.
            return (T)form_.GetType().GetField(field_, Any).GetValue(form_);
        }

        public static void Click(object form_, string handler_)
        {
            // Calls the handler with a null sender and EventArgs.Empty, so it must take two
            // parameters that accept those; a missing name fails in the same way as in Get.
            form_.GetType().GetMethod(handler_, Any).Invoke(form_, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Queues act_ on the UI thread for when the form form_ returns is shown; used before a call
        /// that shows a modal dialog, whose own message loop then runs it.
        /// </summary>
        public static void WhenShown(Func<Form> form_, Action<Form> act_)
        {
            // Counts the retries; after 1000 of them act_ runs anyway, with whatever form_
            // returns, even null or hidden.
            int tries = 0;
            Action check = null;
            check = () =>
            {
                Form f = form_();
                // The form is ready only when it exists, is not disposed and is visible.
                if ((f == null || f.IsDisposed || !f.Visible) && tries++ < 1000)
                {
                    // Each retry blocks the UI thread for 5 ms, which bounds the wait to roughly 5
                    // s plus queue time.
                    Thread.Sleep(5);
                    // Queuing the retry again, instead of looping here, lets the modal dialog's
                    // message loop process its other messages in between.
                    uMain.VUi.BeginInvoke(check);
                    return;
                }
                act_(f);
            };
            uMain.VUi.BeginInvoke(check);
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ixromex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The trailing separator lets callers append file names directly.
            return dir + Path.DirectorySeparatorChar;
        }

        public static Exception Thrown(string message_)
        {
            // Throwing and catching gives an exception with a stack trace, as a real fault would
            // have; ProcessException's report starts with the message followed by a line break.
            try { throw new InvalidOperationException(message_); }
            catch (Exception ex) { return ex; }
        }
    }

    [Collection("Program")]
    public class WindowTests
    {
        readonly ProgramFixture p;
        public WindowTests(ProgramFixture p) { this.p = p; }

        [Fact]
        public void MessageBoxShowsTheTextAndReturnsTheAnswerAndSkipsWhatTheUserSaidNotToShowAgain()
        {
            // Drains messages left over from earlier tests so the assertions see only this test's
            // messages.
            p.TakeMessages();
            p.Reply = pMsgBox.E_Return.yes;
            try
            {
                // from a worker thread, the way capture and test threads ask
                Assert.Equal(pMsgBox.E_Return.yes, pMsgBox.ShowformInvoke("Stop the test?", "Stop", pMsgBox.E_Buttons.yesNo,
                                                                           pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2));
                Assert.Equal(new[] { "Stop the test?" }, p.TakeMessages());
                // Once the answer is returned, the message box form is not left loaded.
                Assert.False(p.Run(() => pMsgBox.g_FLoaded));

                // With the "do not show MIL errors" choice set, a message of the milErrors type is
                // skipped: it returns no and records nothing.
                pMsgBox.g_DoNotShow_MilErrors = true;
                Assert.Equal(pMsgBox.E_Return.no, pMsgBox.ShowformInvoke("MIL error", "MIL", pMsgBox.E_Buttons.yesNo,
                                                                          pMsgBox.E_AlertType.error, pMsgBox.E_Default.button1, true, pMsgBox.E_DoNoShowType.milErrors));
                Assert.Empty(p.TakeMessages());
            }
            finally
            {
                pMsgBox.g_DoNotShow_MilErrors = false;
                // Reply goes back to ok, the answer the other tests expect.
                p.Reply = pMsgBox.E_Return.ok;
            }
        }

        [Fact]
        public void MessagesWindowOpensForAMessageListsItAndIsClearedOnOk()
        {
            string kept = pMessages.g_MessageList;
            bool open = pMessages.g_OpenWindow;
            try
            {
                // Closes the window if it is already open, so the test sees it opened or not by
                // the messages alone.
                p.Run(() => { if (pMessages.g_FLoaded) pMessages.g_Form.Close(); });
                pMessages.g_MessageList = "";
                // With OpenWindow off, a message is only added to the list and the window stays
                // closed.
                pMessages.SetIni_OpenWindow(false);
                uUtility.ShowExclamMessage("Lens file missing.", "", "Load Lens", false);
                Assert.False(p.Run(() => pMessages.g_FLoaded));

                pMessages.SetIni_OpenWindow(true);
                // a worker thread reports; the window opens on the UI thread with the whole list
                uUtility.ShowErrorMessage("Disk full.", "", "Save Sequence", false);
                p.Run(() =>
                {
                    Assert.True(pMessages.g_FLoaded);
                    // The text is split on CRLF and each line trimmed, so only the order and
                    // wording of entries are compared.
                    Assert.Equal(new[] { "Load Lens: Lens file missing.", "Save Sequence: Disk full." },
                                 pMessages.g_Form.ItxtMessage_Text.Split(new[] { "\r\n" }, StringSplitOptions.None).Select(l => l.Trim()));
                    // Clear asks for confirmation first (the question checked after the block);
                    // the default Reply of ok lets it empty both the list and the text box.
                    Ui.Click(pMessages.g_Form, "btnClear_Click");
                    Assert.Equal("", pMessages.g_MessageList);
                    Assert.Equal("", pMessages.g_Form.ItxtMessage_Text);
                    pMessages.g_Form.Close();
                });
                Assert.Equal(new[] { "Are you sure you want to clear the message list?" }, p.TakeMessages());
            }
            finally
            {
                // The message list and window setting are put back even if an assertion fails.
                pMessages.g_MessageList = kept;
                pMessages.SetIni_OpenWindow(open);
            }
        }

        [Fact]
        public void VideoMessagesAreKeptWhileTheWindowIsClosedAndShownWhenItOpens()
        {
            string kept = pMsgGeni.g_MessageList;
            bool open = pMsgGeni.g_OpenWindow;
            try
            {
                pMsgGeni.g_MessageList = "";
                pMsgGeni.SetIni_OpenWindow(false);
                // With the window closed and OpenWindow off, the message is kept in the list and
                // no window opens.
                pMsgGeni.AddMessageInvoke("Camera found.");
                Assert.False(p.Run(() => pMsgGeni.g_FLoaded));
                // Opening the window from the menu shows the messages kept so far.
                p.Run(() => Ui.Click(uMain.VUi, "mnuShowMsgGeni_Click"));
                p.Run(() => Assert.Equal("Camera found.", Ui.Get<TextBox>(pMsgGeni.g_Form, "txtMessageList").Text));

                // A message sent while the window is open is added after the earlier ones,
                // separated by CRLF.
                pMsgGeni.AddMessageInvoke("Stream started.");
                p.Run(() =>
                {
                    Assert.Equal("Camera found.\r\nStream started.", Ui.Get<TextBox>(pMsgGeni.g_Form, "txtMessageList").Text);
                    pMsgGeni.g_Form.Close();
                    // Closing the window clears g_Form, so a later open builds a new form.
                    Assert.Null(pMsgGeni.g_Form);
                });
            }
            finally
            {
                pMsgGeni.g_MessageList = kept;
                pMsgGeni.SetIni_OpenWindow(open);
            }
        }

        [Fact]
        public void NotesTypedInTheNotesWindowAreSavedWithTheImageAndComeBackWhenItIsOpened()
        {
            string dir = Ui.TempDir();
            // in a folder of its own: the thumbnail goes to "<folder>\board.jpg" beside it (Image.Save
            // under Mono takes the backslash as part of the name)
            string file = Directory.CreateDirectory(dir + "image").FullName + Path.DirectorySeparatorChar + "board.oimg";
            try
            {
                p.Run(() =>
                {
                    // The notes are typed into the window's text box; SaveImage is expected to
                    // store them with the image.
                    Ui.Click(uMain.VUi, "mnuNotes_Click");
                    Assert.True(pNotes.g_FLoaded);
                    Ui.Get<TextBox>(pNotes.g_Form, "txtNotes").Text = "Board 7: hot spot near U3";
                    Assert.True(uImage.SaveImage(file, uImage.g_DateCaptured, uImage.g_milAbsU16, MIL.M_NULL, false, false, true));
                    pNotes.g_Form.Close();
                    // Notes are cleared after closing the window, so only the saved file can bring
                    // the text back.
                    pNotes.g_Notes = "";

                    // Opening the image opens the Notes window again and fills both g_Notes and
                    // the text box from the file.
                    Assert.True(uImage.OpenImage(file, false, false));
                    Assert.True(pNotes.g_FLoaded);
                    Assert.Equal("Board 7: hot spot near U3", pNotes.g_Notes);
                    Assert.Equal("Board 7: hot spot near U3", Ui.Get<TextBox>(pNotes.g_Form, "txtNotes").Text);
                    pNotes.g_Form.Close();
                    pNotes.g_Notes = "";
                });
                Assert.Empty(p.TakeMessages());
            }
            finally
            {
                // The whole temporary folder goes, including the thumbnail written beside the
                // image.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void StatusWindowShowsWhatTheStartFoundAndTheLicenceStatus()
        {
            p.Run(() =>
            {
                // The labels reflect what the start found: the settings files present, no licence
                // file, status Missing, Lit unchecked.
                Ui.Click(uMain.VUi, "mnuStatus_Click");
                Assert.True(pStatus.g_FLoaded);
                Assert.Equal("Yes", Ui.Get<Label>(pStatus.g_Form, "lblIxromexIniFound").Text);
                Assert.Equal("Yes", Ui.Get<Label>(pStatus.g_Form, "lblStageIniFound").Text);
                Assert.Equal("No", Ui.Get<Label>(pStatus.g_Form, "lblLicenseFileFound").Text);
                Assert.Equal("Missing", Ui.Get<Label>(pStatus.g_Form, "lblLicenseStatus").Text);
                Assert.False(Ui.Get<CheckBox>(pStatus.g_Form, "chkLit").Checked);
                pStatus.g_Form.Close();
                // Closing the window resets g_FLoaded.
                Assert.False(pStatus.g_FLoaded);
            });
        }

        [Fact]
        public void AboutDialogOpensFromTheHelpMenuAndClosesWithOk()
        {
            bool wasShown = false;
            p.Run(() =>
            {
                // The check is queued before the click because mnuAbout shows a modal dialog and
                // Click does not return until it closes; the dialog's own message loop runs the
                // check.
                Ui.WhenShown(() => pAbout.g_Form, f =>
                {
                    // Records that the form was loaded and shown modally, then presses OK, which
                    // closes it and lets Click return.
                    wasShown = pAbout.g_FLoaded && f.Modal;
                    Ui.Click(f, "btnOK_Click");
                });
                Ui.Click(uMain.VUi, "mnuAbout_Click");
            });
            Assert.True(wasShown);
            Assert.False(pAbout.g_FLoaded);
        }

        [Fact]
        public void SplashShowsUntilItIsClosed()
        {
            p.Run(() =>
            {
                pSplash.ShowSplash();
                // Application.OpenForms lists only forms that are open, so the splash must be in
                // it and visible after ShowSplash, and gone after CloseSplash.
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is nvSplash.vSplash && f.Visible);
                pSplash.CloseSplash();
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is nvSplash.vSplash);
            });
        }

        [Fact]
        public void ShortcutKeyRunsItsActionOnlyWithControlHeldWhileShortcutsAreOn()
        {
            // Shortcut keys are stored as an index into the list of Keys names, the same index the
            // combo box uses for its items.
            int pKey = Array.IndexOf(Enum.GetNames(typeof(Keys)), "P");
            int kept = pShortcuts.g_RegPointerKey;
            uDisplay.E_SelectedTool tool = uDisplay.g_SelectedTool;
            try
            {
                p.Run(() =>
                {
                    Ui.Click(uMain.VUi, "mnuShortcuts_Click");
                    ComboBox cbo = Ui.Get<ComboBox>(pShortcuts.g_Form, "cboRegPointerKey");
                    cbo.SelectedIndex = pKey;
                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // the handler is called directly, as a user's choice would.
                    Ui.Click(pShortcuts.g_Form, "cboRegPointerKey_SelectionChangeCommitted");
                    Assert.Equal(pKey, pShortcuts.g_RegPointerKey);
                    // The rest of the test relies on shortcuts being on and requiring Ctrl, the
                    // shipped settings.
                    Assert.True(pShortcuts.g_EnableShortcuts && pShortcuts.g_RequireControlKey);

                    uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.point);
                    KeyEventArgs plain = new KeyEventArgs(Keys.P);
                    // P without Ctrl is not handled and leaves the tool unchanged.
                    uUtility.KeyIsDown(plain);
                    Assert.False(plain.Handled);
                    Assert.Equal(uDisplay.E_SelectedTool.point, uDisplay.g_SelectedTool);

                    KeyEventArgs withCtrl = new KeyEventArgs(Keys.P | Keys.Control);
                    // Ctrl+P is handled and selects the pointer tool.
                    uUtility.KeyIsDown(withCtrl);
                    Assert.True(withCtrl.Handled);
                    Assert.Equal(uDisplay.E_SelectedTool.pointer, uDisplay.g_SelectedTool);
                    KeyPressEventArgs press = new KeyPressEventArgs('p');
                    // The character 'p' that follows the key-down is marked handled too, so it is
                    // not processed further.
                    uUtility.KeyIsPress(press);
                    Assert.True(press.Handled);

                    uDisplay.Set_DisplayTool(uDisplay.E_SelectedTool.point);
                    // The click toggles shortcuts off; Ctrl+P then leaves the point tool, and the
                    // second click turns them on again.
                    Ui.Click(pShortcuts.g_Form, "chkEnableShortcuts_Click");
                    Assert.False(pShortcuts.g_EnableShortcuts);
                    uUtility.KeyIsDown(new KeyEventArgs(Keys.P | Keys.Control));
                    Assert.Equal(uDisplay.E_SelectedTool.point, uDisplay.g_SelectedTool);
                    Ui.Click(pShortcuts.g_Form, "chkEnableShortcuts_Click");
                    pShortcuts.g_Form.Close();
                });
            }
            finally
            {
                p.Run(() =>
                {
                    // Restores the key, turns shortcuts on and reselects the tool the test started
                    // with.
                    pShortcuts.SetIni_RegPointerKey(kept);
                    pShortcuts.SetIni_EnableShortcuts(true);
                    uDisplay.Set_DisplayTool(tool);
                });
            }
        }

        [Fact]
        public void ShortcutKeyWorksWhileTheMainWindowHasFocus()
        {
            int kept = pShortcuts.g_LargeImageSizeKey;
            bool large = npUi.pUi.g_LargeImageSize;
            try
            {
                p.Run(() =>
                {
                    // L is given as an index into the Keys names, as the settings store it, and
                    // Ctrl is not required for this test.
                    pShortcuts.SetIni_LargeImageSizeKey(Array.IndexOf(Enum.GetNames(typeof(Keys)), "L"));
                    pShortcuts.SetIni_RequireControlKey(false);
                    // the key message the window system hands to the focused button of the main window
                    Button focused = Ui.Get<Button>(uMain.VUi, "btnSliderAuto");
                    // A key-down message carrying the L key code, addressed to the button's window
                    // handle.
                    Message key = Message.Create(focused.Handle, 0x100, (IntPtr)Keys.L, IntPtr.Zero);
                    // Control.WndProc is protected, so it is invoked through reflection, handing
                    // the message to the button as the window system would.
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(focused, new object[] { key });
                    // The key reaches the shortcut handling even though the button had it, and
                    // toggles the large-image setting.
                    Assert.Equal(!large, npUi.pUi.g_LargeImageSize);
                });
            }
            finally
            {
                p.Run(() =>
                {
                    pShortcuts.SetIni_LargeImageSizeKey(kept);
                    pShortcuts.SetIni_RequireControlKey(true);
                    npUi.pUi.SetIni_LargeImageSize(large);
                });
            }
        }

        [Fact]
        public void ProgressWindowHoldsTheOtherWindowsUntilItClosesAndCancelRaisesTheFlag()
        {
            // shown and updated from a worker thread, the way long operations use it
            pProgress.ShowformInvoke("Saving Strip Chart", true, false, 0, 10, 0);
            pProgress.SetValueInvoke(4);
            p.Run(() =>
            {
                Assert.True(pProgress.g_FLoaded);
                Assert.Equal("Saving Strip Chart", pProgress.g_Form.Text);
                Assert.Equal(4, Ui.Get<ProgressBar>(pProgress.g_Form, "proProgress").Value);
                // While the progress window is shown, the main menu is disabled.
                Assert.False(uMain.VUi.ImstMainMenu_Enabled);
                Assert.False(pProgress.g_OperationWasCanceled);
                Ui.Click(pProgress.g_Form, "btnCancel_Click");
                // Cancel only raises the flag; the window stays loaded until CloseformInvoke.
                Assert.True(pProgress.g_OperationWasCanceled);
            });
            pProgress.CloseformInvoke();
            p.Run(() =>
            {
                Assert.False(pProgress.g_FLoaded);
                // Closing the window enables the main menu again.
                Assert.True(uMain.VUi.ImstMainMenu_Enabled);
            });
        }

        [Fact]
        public void ExceptionReportAsksAfterFiveErrorsAndCarriesOnWhenTheUserSaysNo()
        {
            int kept = pException.g_ExceptionCount;
            p.TakeMessages();
            // Reply no answers the shutdown question, so the program carries on.
            p.Reply = pMsgBox.E_Return.no;
            try
            {
                pException.g_ExceptionCount = 0;
                for (int i = 1; i <= 5; i++) pException.ProcessException(Ui.Thrown("fault " + i), true);
                List<string> shown = p.TakeMessages();
                // Six messages: the four reports, then on the fifth error the shutdown question,
                // then the fifth report.
                Assert.Equal(6, shown.Count);
                Assert.StartsWith("fault 4\r\n", shown[3]);
                Assert.Equal("Multiple errors have occurred.  Do you want to shut down Ixromex now?", shown[4]);
                Assert.StartsWith("fault 5\r\n", shown[5]);
                // After the answer the error count goes back to 0, so another five errors are
                // needed before the question is asked again.
                Assert.Equal(0, pException.g_ExceptionCount);
                Assert.False(pException.g_FatalError);
                Assert.True(p.Run(() => uMain.VUi.Visible));

                // once MIL reports a licensing error, later errors are not reported
                pException.ProcessException(Ui.Thrown("Licensing error: no MIL licence"), true);
                pException.ProcessException(Ui.Thrown("fault 6"), true);
                Assert.Empty(p.TakeMessages());
                Assert.Equal(0, pException.g_ExceptionCount);
            }
            finally
            {
                // Clears the licensing flag and restores the count, so later tests get reports
                // again.
                uMil.g_NoLicense = false;
                pException.g_ExceptionCount = kept;
                p.Reply = pMsgBox.E_Return.ok;
            }
        }
    }

    [Collection("Program")]
    public class SettingsTests
    {
        readonly ProgramFixture p;
        public SettingsTests(ProgramFixture p) { this.p = p; }

        /// <summary>What File > Open Settings does with the file the user picks.</summary>
        static void OpenSettings(string filename_)
        {
            // Loads the settings sections first, because the palette ranges and slider scale below
            // depend on the loaded limits and units.
            pUserPref.LoadINI(filename_);
            pShortcuts.LoadINI(filename_);
            uINI.LoadChangeable_All(filename_);
            uPalette.SetMinMaxInputBoxRanges();
            uPalette.CheckAndExpandSliderScaleRange();
            // The slider scale is drawn in the current units, so the Celsius limits are converted
            // with the units just loaded.
            uMain.VUi.IDrawSliderScale(uUtility.MetricToCurrUnits_Temp(uPalette.g_SliderScaleRangeMinC),
                                       uUtility.MetricToCurrUnits_Temp(uPalette.g_SliderScaleRangeMaxC));
            uPalette.DrawCurrentSliderPositions();
            uPalette.UpdateDefaultMaxMinLabels();
            // Finally pushes the loaded values through the program's SetIni_All, as the menu
            // action does.
            uUtility.SetIni_All(true, true, true, true);
        }

        [Fact]
        public void TemperatureShowsInTheUnitChosenInThePreferencesAndConvertsBack()
        {
            uImage.E_SubtractMode sub = uImage.g_SubMode;
            try
            {
                p.Run(() => Ui.Click(uMain.VUi, "mnuUserPreferences_Click"));
                // Lets the preferences window finish showing before its controls are used.
                p.Pump(200);
                p.Run(() =>
                {
                    Ui.Click(pUserPref.g_Form, "radEnglish_Click");
                    Assert.Equal(pUserPref.E_Units.english, pUserPref.g_Units);
                    Assert.True(Ui.Get<RadioButton>(pUserPref.g_Form, "radEnglish").Checked);
                    Assert.Equal("°F", uUtility.g_DegreeString);
                    // the main window's palette limit follows the unit
                    Assert.Equal(string.Format("{0:0.00}", uPalette.g_AbsMaxDefaultC * 1.8 + 32),
                                 Ui.Get<Label>(uMain.VUi, "lblSliderMaxDefault").Text);
                    // 100 C gives 212 F and converts back; -40 is the same value on both scales;
                    // lengths use a factor of 2.54, e.g. 2.54 gives 1.
                    Assert.Equal(212.0, uUtility.MetricToCurrUnits_Temp(100.0), 9);
                    Assert.Equal(100.0, uUtility.CurrUnitsToMetric_Temp(212.0), 9);
                    Assert.Equal(-40.0, uUtility.MetricToCurrUnits_Temp(-40.0), 9);
                    Assert.Equal(1.0, uUtility.MetricToCurrUnits_Length(2.54), 9);
                    // with a reference image subtracted, temperatures are differences: no 32 °F offset
                    uImage.g_SubMode = uImage.E_SubtractMode.on;
                    // With subtraction on, the offset is dropped: 10 C becomes 18 F and 18 F goes
                    // back to 10 C.
                    Assert.Equal(18.0, uUtility.MetricToCurrUnits_Temp(10.0), 9);
                    Assert.Equal(10.0, uUtility.CurrUnitsToMetric_Temp(18.0), 9);
                    // The NoSub variant keeps the offset whatever the subtract mode is.
                    Assert.Equal(212.0, uUtility.MetricToCurrUnits_TempNoSub(100.0), 9);
                    uImage.g_SubMode = sub;

                    Ui.Click(pUserPref.g_Form, "radMetric_Click");
                    Assert.Equal(pUserPref.E_Units.metric, pUserPref.g_Units);
                    Assert.Equal("°C", uUtility.g_DegreeString);
                    Assert.Equal(string.Format("{0:0.00}", uPalette.g_AbsMaxDefaultC), Ui.Get<Label>(uMain.VUi, "lblSliderMaxDefault").Text);
                    Assert.Equal(100.0, uUtility.MetricToCurrUnits_Temp(100.0), 9);
                    Assert.Equal(100.0, uUtility.CurrUnitsToMetric_Temp(100.0), 9);
                    pUserPref.g_Form.Close();
                });
                Assert.Empty(p.TakeMessages());
            }
            finally
            {
                uImage.g_SubMode = sub;
                // Units go back to metric, the shipped setting, without the second option.
                p.Run(() => pUserPref.SetIni_Units(pUserPref.E_Units.metric, false));
            }
        }

        [Fact]
        public void CameraLinkPowerAtStartupIsRefusedUnlessTheBoardIsInitializedAtStartup()
        {
            p.TakeMessages();
            p.Run(() =>
            {
                Ui.Click(uMain.VUi, "mnuUserPreferences_Click");
                object f = pUserPref.g_Form;
                // Both options start off in the shipped settings.
                Assert.False(pUserPref.g_StartupInitCL || pUserPref.g_StartupPowerCL);
                // Clicking power alone is refused with the first message and the box stays off.
                Ui.Click(f, "chkStartupPowerCL_Click");
                Assert.False(pUserPref.g_StartupPowerCL);
                Ui.Click(f, "chkStartupInitCL_Click");
                Ui.Click(f, "chkStartupPowerCL_Click");
                // With init on, power can be turned on.
                Assert.True(pUserPref.g_StartupInitCL && pUserPref.g_StartupPowerCL);
                Assert.True(Ui.Get<CheckBox>(f, "chkStartupPowerCL").Checked);
                // Clicking init off while power is on is refused with the second message; init and
                // its box stay on.
                Ui.Click(f, "chkStartupInitCL_Click");
                Assert.True(pUserPref.g_StartupInitCL);
                Assert.True(Ui.Get<CheckBox>(f, "chkStartupInitCL").Checked);
                Ui.Click(f, "chkStartupPowerCL_Click");
                // Power must be turned off before init can be.
                Ui.Click(f, "chkStartupInitCL_Click");
                Assert.False(pUserPref.g_StartupInitCL || pUserPref.g_StartupPowerCL);
                pUserPref.g_Form.Close();
            });
            Assert.Equal(new[]
            {
                "Camera Link Power at Startup cannot be enabled unless Initialize Camera Link Board at Startup is enabled.",
                "Initialize Camera Link Board at Startup must be enabled when Camera Link Power at Startup is enabled.",
            }, p.TakeMessages());
        }

        [Fact]
        public void PasswordChangedInItsWindowOpensThePasswordEntryAndAWrongOneIsRefused()
        {
            string kept = pPassChange.g_Password;
            p.TakeMessages();
            try
            {
                p.Run(() =>
                {
                    Ui.Click(uMain.VUi, "mnuPasswordProtection_Click");
                    object f = pPassChange.g_Form;
                    Button save = Ui.Get<Button>(f, "btnSaveChange");
                    // A wrong current password keeps the new-password box disabled.
                    Ui.Get<TextBox>(f, "txtPassword").Text = "x" + kept;
                    Assert.False(Ui.Get<TextBox>(f, "txtNewPassword").Enabled);
                    Ui.Get<TextBox>(f, "txtPassword").Text = kept;
                    Ui.Get<TextBox>(f, "txtNewPassword").Text = "Probe42";
                    // Save stays disabled until the confirmation matches the new password.
                    Assert.False(save.Enabled);
                    Ui.Get<TextBox>(f, "txtConfirmPassword").Text = "Probe42";
                    Assert.True(save.Enabled);
                    Ui.Click(f, "btnSaveChange_Click");
                    Assert.Equal("Probe42", pPassChange.g_Password);
                    pPassChange.g_Form.Close();
                });
                Assert.Equal(new[] { "The password was changed successfully." }, p.TakeMessages());

                bool refused = false;
                p.Run(() =>
                {
                    // Queued before Showform because the password entry dialog is modal and runs
                    // the check in its own message loop.
                    Ui.WhenShown(() => pPassEntry.g_Form, f =>
                    {
                        // Differs from the saved password only in case, and is refused.
                        Ui.Get<TextBox>(f, "txtPassword").Text = "probe42";
                        Ui.Click(f, "btnOK_Click");
                        // Refused means nothing was accepted and the dialog is still open.
                        refused = !pPassEntry.g_PasswordEntered && f.Visible;
                        Ui.Get<TextBox>(f, "txtPassword").Text = "Probe42";
                        // The exact password is accepted and closes the dialog, which the
                        // assertions after the block confirm.
                        Ui.Click(f, "btnOK_Click");
                    });
                    pPassEntry.Showform(uMain.VUi);
                });
                Assert.True(refused);
                Assert.True(pPassEntry.g_PasswordEntered);
                Assert.False(pPassEntry.g_FLoaded);
                Assert.Equal(new[] { "The password entered was incorrect.\r\nPlease try again." }, p.TakeMessages());
            }
            finally
            {
                pPassChange.g_Password = kept;
                // Resets the entered flag so later tests start as if no password was given.
                pPassEntry.g_PasswordEntered = false;
            }
        }

        [Fact]
        public void SettingsSavedToAFileComeBackWhenTheFileIsOpened()
        {
            string dir = Ui.TempDir();
            // S as an index into the Keys names, the form in which settings store shortcut keys.
            int sKey = Array.IndexOf(Enum.GetNames(typeof(Keys)), "S");
            string messages = pMessages.g_MessageList;
            try
            {
                p.Run(() =>
                {
                    // before.oset holds the state at the start, and is opened at the end to
                    // restore it.
                    Assert.True(uINI.SaveChangeable_All(dir + "before.oset", true));
                    pUserPref.SetIni_Units(pUserPref.E_Units.english, false);
                    pHiddenSettings.SetIni_PreventSleepInterval(17);
                    pShortcuts.SetIni_ImageSaveKey(sKey);
                    Ixromex.npLensCorrect.pLensCorrect.SetIni_CenterCorrection(-20);
                    // mine.oset holds four changed settings from different sections; they are
                    // changed back next so that opening the file must bring each one back.
                    Assert.True(uINI.SaveChangeable_All(dir + "mine.oset", true));
                    pUserPref.SetIni_Units(pUserPref.E_Units.metric, false);
                    pHiddenSettings.SetIni_PreventSleepInterval(5);
                    pShortcuts.SetIni_ImageSaveKey(0);
                    Ixromex.npLensCorrect.pLensCorrect.SetIni_CenterCorrection(0);

                    OpenSettings(dir + "mine.oset");
                    Assert.Equal(pUserPref.E_Units.english, pUserPref.g_Units);
                    Assert.Equal(17, pHiddenSettings.g_PreventSleepIntervalMinutes);
                    Assert.Equal(sKey, pShortcuts.g_ImageSaveKey);
                    Assert.Equal(-20.0, Ixromex.npLensCorrect.pLensCorrect.g_CenterCorrection);
                    // every setting reads back as it was written
                    Assert.True(uINI.SaveChangeable_All(dir + "again.oset", true));
                    Assert.Equal(File.ReadAllLines(dir + "mine.oset"), File.ReadAllLines(dir + "again.oset"));

                    OpenSettings(dir + "before.oset");
                    Assert.Equal(pUserPref.E_Units.metric, pUserPref.g_Units);
                    Assert.Equal(5, pHiddenSettings.g_PreventSleepIntervalMinutes);
                });
                // a file the program wrote loads without a complaint
                Assert.Equal(messages, pMessages.g_MessageList);
                Assert.Empty(p.TakeMessages());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void SaveStartupSettingsWritesTheThreeStartupFilesAndSaysSo()
        {
            string dir = Ui.TempDir();
            string[] kept = { uINI.g_ChangeableSettingsFilename, uINI.g_StageFilename, uINI.g_InstFilename };
            p.TakeMessages();
            try
            {
                // The three startup files are redirected to the temporary folder, so the real
                // startup files are not written.
                uINI.g_ChangeableSettingsFilename = dir + "Ixromex.ini";
                uINI.g_StageFilename = dir + "Stage.ini";
                uINI.g_InstFilename = dir + "Instrument.ini";
                p.Run(() => Ui.Click(uMain.VUi, "mnuSaveStartupSettings_Click"));
                Assert.Equal(new[] { "Startup settings were saved successfully." }, p.TakeMessages());

                string ini = File.ReadAllText(dir + "Ixromex.ini");
                // Units=0 is metric, the value the settings leave after the unit test.
                Assert.Contains("[UserPref]\r\nUnits=0\r\n", ini);
                Assert.Contains("[HiddenSettings]\r\nShowImageProcRate=" + pHiddenSettings.g_ShowImageProcRate + "\r\n", ini);
                Assert.Contains("PreventSleepInterval=" + pHiddenSettings.g_PreventSleepIntervalMinutes + "\r\n", ini);
                // Each of the other two files must start with a section header.
                Assert.StartsWith("[", File.ReadAllText(dir + "Stage.ini"));
                Assert.StartsWith("[", File.ReadAllText(dir + "Instrument.ini"));
            }
            finally
            {
                uINI.g_ChangeableSettingsFilename = kept[0];
                uINI.g_StageFilename = kept[1];
                uINI.g_InstFilename = kept[2];
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ValuesOutOfRangeInASettingsFileFallBackToTheirDefaultsAndAreReported()
        {
            string dir = Ui.TempDir();
            string messages = pMessages.g_MessageList;
            try
            {
                p.Run(() =>
                {
                    // The four sections' current values are saved for finally to load back.
                    pHiddenSettings.SaveINI(dir + "before.ini");
                    pUserPref.SaveINI(dir + "before.ini");
                    pPassChange.SaveINI(dir + "before.ini");
                    pShortcuts.SaveINI(dir + "before.ini");
                });
                // One invalid value in each section: 500 is outside 1 to 60, Units 2 outside 0 to
                // 1, a password that is refused, and "maybe" for a True/False setting.
                // HideMissingMsg and Alarm raise no report.
                File.WriteAllText(dir + "edited.ini",
                    "[HiddenSettings]\r\nPreventSleepInterval=500\r\n" +
                    "[UserPref]\r\nHideMissingMsg=True\r\nUnits=2\r\nAlarm=3\r\n" +
                    "[Password]\r\nPassword=pa$$word\r\n" +
                    "[Shortcuts]\r\nEnableShortcuts=maybe\r\n");
                // Emptied so that the list afterwards holds only the reports from these loads.
                pMessages.g_MessageList = "";
                p.Run(() =>
                {
                    pHiddenSettings.LoadINI(dir + "edited.ini");
                    pUserPref.LoadINI(dir + "edited.ini");
                    pPassChange.LoadINI(dir + "edited.ini");
                    pShortcuts.LoadINI(dir + "edited.ini");
                    Assert.Equal(pHiddenSettings.PREVENT_SLEEP_INTERVAL_DEFAULT, pHiddenSettings.g_PreventSleepIntervalMinutes);
                    Assert.Equal(pUserPref.E_Units.metric, pUserPref.g_Units);
                    Assert.Equal(pUserPref.E_Alarm.critical, pUserPref.g_Alarm);
                    Assert.Equal("", pPassChange.g_Password);
                    Assert.True(pShortcuts.g_EnableShortcuts);
                    if (pMessages.g_FLoaded) pMessages.g_Form.Close();
                });
                // Reports are separated by CRLF, one for each rejected value, in the order the
                // sections were loaded.
                string[] reported = pMessages.g_MessageList.Split(new[] { "\r\n" }, StringSplitOptions.None);
                Assert.Equal(new[]
                {
                    "The setting \"Windows Power Saving: Prevent Sleep Interval\" has the value \"500\", which is not valid (1 to 60). The default value 5 is used.",
                    "The setting \"Units\" has the value \"2\", which is not valid (0 to 1). The default value 0 is used.",
                    "The setting \"Password\" has the value \"pa$$word\", which is not valid (0 characters to 8 characters). The default value  is used.",
                    "The setting \"Keyboard Shortcuts: Enable\" has the value \"maybe\", which is not valid (False to True). The default value True is used.",
                }, reported);
            }
            finally
            {
                // Loading the saved file restores the four sections.
                p.Run(() =>
                {
                    pHiddenSettings.LoadINI(dir + "before.ini");
                    pUserPref.LoadINI(dir + "before.ini");
                    pPassChange.LoadINI(dir + "before.ini");
                    pShortcuts.LoadINI(dir + "before.ini");
                });
                pMessages.g_MessageList = messages;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void HiddenSettingsWindowSetsThePreventSleepIntervalAndRestoresTheDefault()
        {
            // The program's prevent-sleep timer is a private static field of uCom, reached by
            // reflection to check its interval.
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)typeof(uCom).GetField("p_tmrPreventSleep", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            p.TakeMessages();
            p.Run(() =>
            {
                pHiddenSettings.Showform(uMain.VUi);
                NumericUpDown nud = Ui.Get<NumericUpDown>(pHiddenSettings.g_Form, "nudPreventSleepInterval");
                Assert.Equal(5m, nud.Value);
                // Setting the control changes the interval in minutes and the timer in
                // milliseconds: 12 minutes gives 720000.
                nud.Value = 12;
                Assert.Equal(12, pHiddenSettings.g_PreventSleepIntervalMinutes);
                Assert.Equal(12 * 60000, timer.Interval);
                // Restore Defaults asks for confirmation (the question checked at the end), then
                // sets 5 minutes, 300000 ms.
                Ui.Click(pHiddenSettings.g_Form, "btnRestoreDefaults_Click");
                Assert.Equal(5, pHiddenSettings.g_PreventSleepIntervalMinutes);
                Assert.Equal(5m, nud.Value);
                Assert.Equal(5 * 60000, timer.Interval);
                pHiddenSettings.g_Form.Close();
                Assert.False(pHiddenSettings.g_FLoaded);
            });
            Assert.Equal(new[] { "Are you sure you want to reset all error settings to the factory default values?" }, p.TakeMessages());
        }

        [Fact]
        public void LicenceWindowShowsTheMissingLicenceAndNoFeature()
        {
            p.Run(() =>
            {
                pLicense.Showform(uMain.VUi);
                Assert.True(pLicense.g_FLoaded);
                // With no licence file, the window shows Missing, an empty camera serial number
                // and no feature checked.
                Assert.Equal("Missing", Ui.Get<Label>(pLicense.g_Form, "lblLicenseStatus").Text);
                Assert.Equal("", Ui.Get<TextBox>(pLicense.g_Form, "txtLicCamSerNum").Text);
                Assert.False(pLicense.g_Form.IchkLit_Checked || pLicense.g_Form.IchkTmc_Checked || pLicense.g_Form.IchkVideo_Checked);
                pLicense.g_Form.Close();
                Assert.False(pLicense.g_FLoaded);
            });
        }

        [Fact]
        public void LicenceCheckOfAMissingOrGarbageFileLeavesEveryFeatureOff()
        {
            string dir = Ui.TempDir();
            // 30000 random bytes from a fixed seed, so every run tests the same garbage.
            byte[] garbage = new byte[30000];
            new Random(7).NextBytes(garbage);
            File.WriteAllBytes(dir + "License.olic", garbage);
            p.TakeMessages();
            try
            {
                p.Run(() =>
                {
                    // A garbage file gives notValid_ and the one message checked after the block.
                    pLicense.ReadLicense(dir + "License.olic", true);
                    Assert.Equal(pLicense.E_LicenseStatus.notValid_, pLicense.g_LicenseStatus);
                    AssertNoFeature();

                    // Reading the shipped licence path again, with no file there, gives missing_
                    // and no second message.
                    pLicense.ReadLicense(uINI.g_LicenseFilename, true);
                    Assert.Equal(pLicense.E_LicenseStatus.missing_, pLicense.g_LicenseStatus);
                    AssertNoFeature();
                });
                List<string> shown = p.TakeMessages();
                Assert.Single(shown);
                Assert.StartsWith("The license is not valid.", shown[0]);
            }
            finally
            {
                Directory.Delete(dir, true);
                // Reading the shipped licence path again leaves the licence state as the start
                // left it.
                p.Run(() => pLicense.ReadLicense(uINI.g_LicenseFilename, true));
            }
        }

        [Fact]
        public void ASecondStartWhileTheProgramRunsShowsTheProgramsMessageAndOpensNoWindow()
        {
            // this test process runs the program (the fixture started it through uMain.Main)
            Assert.False(uMain.PrevInstance());
            // The first assertion shows this process alone does not count as a previous instance.
            // The second copy runs under mono with tracing of MessageBox.Show and the main
            // window's constructor, so its output shows which of them ran.
            ProcessStartInfo start = new ProcessStartInfo("mono",
                "--trace=M:System.Windows.Forms.MessageBox:Show,M:Ixromex.nvUi.vUi:.ctor Ixromex.exe");
            // Started in the fixture's folder so it finds the same program and settings files.
            start.WorkingDirectory = p.Dir;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            StringBuilder output = new StringBuilder();
            Process second = Process.Start(start);
            // Output arrives on another thread, so appends are locked; the handler is attached
            // before reading starts.
            second.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            second.BeginOutputReadLine();
            try
            {
                // Polls for up to 600 × 50 ms, 30 s, until the message box call appears in the
                // trace.
                for (int i = 0; i < 600 && !output.ToString().Contains("ENTER: System.Windows.Forms.MessageBox:Show"); i++) Thread.Sleep(50);
                // With the second copy running, this process now sees a previous instance.
                Assert.True(uMain.PrevInstance());
                string traced;
                lock (output) traced = output.ToString();
                Assert.Contains("ENTER: System.Windows.Forms.MessageBox:Show", traced);
                Assert.Contains("An instance of Ixromex is already running.", traced);
                // The main window's constructor must not appear: the second copy stops at the
                // message.
                Assert.DoesNotContain("vUi:.ctor", traced);
            }
            finally
            {
                // the box waits for a user; this test started the process and ends it
                second.Kill();
                // Waits for the killed process to end before the next test runs.
                second.WaitForExit();
            }
        }

        static void AssertNoFeature()
        {
            // With no valid licence the serial number is empty, the frame rate is offline and
            // every licensed feature flag is off.
            Assert.Equal("", pLicense.g_LicCamSerNum);
            Assert.Equal(npCamSetup.pCamSetup.E_FrameRate.offline_, pLicense.g_FrameRate);
            Assert.False(pLicense.g_Password || pLicense.g_LinearStages || pLicense.g_ThermalStage || pLicense.g_Video ||
                         pLicense.g_Relays || pLicense.g_Instrument || pLicense.g_Lit || pLicense.g_DefectDepth ||
                         pLicense.g_Tmc || pLicense.g_PositioningBlocks || pLicense.g_Thermoscreen || pLicense.g_Pem);
        }
    }
}
