/*
 * Shows one modal message dialog and returns the chosen answer, with the request held in static
 * fields that persist between calls. In auto-restart mode no dialog opens, and the answer comes
 * from the button set and the default button. If the caller enables a "do not show" category whose
 * flag is set, a fixed answer returns at once. Otherwise the form is shown modally on the UI
 * thread, and g_Return is returned after it closes.
 */
using System;
using Ixromex.npException;
using Ixromex.npLitSetup;
using Ixromex.npMsgBox;
using Ixromex.nvMsgBox;

namespace Ixromex.npMsgBox
{
    static class pMsgBox
    {
        public enum E_Return { ok, cancel, yes, no, modalOpen }
        public enum E_Buttons { ok, okCancel, yesNo }
        public enum E_AlertType { info, question, exclamation, error }
        public enum E_Default { button1, button2 }
        public enum E_DoNoShowType { deleteAllReg, milErrors, exceptions }

        public static vMsgBox g_Form = null;
        public static bool g_FLoaded = false;
        public static E_Buttons g_Buttons = E_Buttons.ok;
        public static E_AlertType g_AlertType = E_AlertType.info;
        public static E_Default g_Default = E_Default.button1;
        public static E_Return g_Return = E_Return.ok;
        public static bool g_DisplayDoNotShow = false;
        public static E_DoNoShowType g_DoNotShowType = E_DoNoShowType.deleteAllReg;
        public static bool g_DoNotShow_DeleteAllReg = false;
        public static bool g_DoNotShow_MilErrors = false;
        public static bool g_DoNotShow_Exceptions = false;
        public static string g_Message = "";
        public static string g_Title = "";

        public static E_Return ShowformInvoke(string message_, string title_, E_Buttons buttons_, E_AlertType alertType_, E_Default default_,
                                              bool displayDoNotShow_ = false, E_DoNoShowType doNotShowType_ = E_DoNoShowType.deleteAllReg
                                              )
        {
            // Every auto-restart case assigns this, so cancel is only a starting value.
            E_Return eReturn = E_Return.cancel;
            try
            {
                // Without a user to click, the default button decides: yesNo with button2 gives
                // no, and okCancel with button1 gives ok.
                if (pLitSetup.g_AutoRestart)
                {
                    switch (buttons_)
                    {
                        case E_Buttons.ok:
                            eReturn = E_Return.ok;
                            break;
                        case E_Buttons.okCancel:
                            if (default_ == E_Default.button1) eReturn = E_Return.ok;
                            else eReturn = E_Return.cancel;
                            break;
                        case E_Buttons.yesNo:
                            if (default_ == E_Default.button1) eReturn = E_Return.yes;
                            else eReturn = E_Return.no;
                            break;
                        default:
                            eReturn = E_Return.cancel;
                            break;
                    }
                    return eReturn;
                }

                //check do not show
                if (displayDoNotShow_)
                {
                    // A set flag skips the dialog: deleteAllReg answers ok, while milErrors and
                    // exceptions answer no.
                    switch (doNotShowType_)
                    {
                        case E_DoNoShowType.deleteAllReg:
                            if (g_DoNotShow_DeleteAllReg) return E_Return.ok;
                            break;
                        case E_DoNoShowType.milErrors:
                            if (g_DoNotShow_MilErrors) return E_Return.no;
                            break;
                        case E_DoNoShowType.exceptions:
                            if (g_DoNotShow_Exceptions) return E_Return.no;
                            break;
                        default:
                            break;
                    }
                }

                // While a dialog is already loaded, no second one is opened, and modalOpen is
                // returned.
                if (g_FLoaded) return E_Return.modalOpen;
                if (!g_FLoaded)
                {
                    // The request is copied into the shared static fields before showing, and
                    // these values stay until the next call overwrites them.
                    g_Buttons = buttons_;
                    g_AlertType = alertType_;
                    g_Default = default_;
                    g_Message = message_;
                    g_Title = title_;
                    g_DisplayDoNotShow = displayDoNotShow_;
                    g_DoNotShowType = doNotShowType_;
                    // One form instance is reused across calls and is recreated when none exists
                    // or the previous one has been disposed.
                    if (g_Form == null) g_Form = new vMsgBox();
                    if (g_Form.IsDisposed) g_Form = new vMsgBox();
                    // ShowDialog must run on the thread that owns uMain.VUi, and Invoke blocks the
                    // calling thread until the dialog closes, so g_Return is read only afterwards
                    // on both paths.
                    if (uMain.VUi.InvokeRequired)
                    {
                        uMain.VUi.Invoke((Action)(() =>
                        {
                            g_Form.ShowDialog(uMain.VUi);
                        }));
                    }
                    else
                    {
                        g_Form.ShowDialog(uMain.VUi);
                    }
                }
                // Whatever g_Return holds when ShowDialog returns becomes the result.
                return g_Return;
            }
            catch (Exception ERR)
            {
                // After the exception is handled, g_Return is returned unchanged, so it may still
                // hold the answer from an earlier call.
                Ixromex.npException.pException.ProcessException(ERR, true);
                return g_Return;
            }
        }
    }
}
