using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Ixromex.npMsgBox;
using Ixromex.npUi;
using Ixromex.nvMsgBox;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixromex.Tests
{
    /// <summary>
    /// Starts the program once through uMain.Main on its own UI thread, the way a user starts it,
    /// and runs test code on that thread. The program's own message box is answered with Reply and
    /// its text kept in Messages.
    /// </summary>
    public sealed class ProgramFixture : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        internal pMsgBox.E_Return Reply = pMsgBox.E_Return.ok;
        public readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        readonly Thread ui;

        public ProgramFixture()
        {
            Directory.SetCurrentDirectory(Dir);
            ui = new Thread(() => uMain.Main());
            Thread answer = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(20);
                    vMsgBox box = pMsgBox.g_Form;
                    if (box == null || !box.IsHandleCreated || !box.Visible || !pMsgBox.g_FLoaded) continue;
                    bool answered = false;
                    try
                    {
                        // Through the main window: under Mono a box built on a worker thread (pMsgBox builds
                        // it on the caller's thread) runs its own Invoke here, beside the UI thread still in
                        // its Load, which ends by setting g_Return to cancel.
                        uMain.VUi.Invoke((Action)(() =>
                        {
                            if (!box.Visible || !pMsgBox.g_FLoaded) return;
                            lock (Messages) Messages.Add(pMsgBox.g_Message);
                            pMsgBox.g_Return = Reply;
                            box.Close();
                            answered = true;
                        }));
                    }
                    catch (Exception) { }
                    // the box stays visible until its modal loop ends: answer it once
                    for (int i = 0; answered && i < 100 && box.Visible; i++) Thread.Sleep(20);
                }
            });
            answer.IsBackground = true;
            answer.Start();
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            for (int i = 0; i < 1200 && !pUi.g_FormShown; i++) Thread.Sleep(50);
            Assert.True(pUi.g_FormShown, "the main window did not show");
        }

        public void Run(Action action) { uMain.VUi.Invoke(action); }

        public T Run<T>(Func<T> func) { return (T)uMain.VUi.Invoke(func); }

        /// <summary>Lets the UI thread's own loop handle what is queued (paints, timers, hooks), then waits
        /// until it has reached what was queued by then and, once capture has stopped, until the last image
        /// is shown (ProcessImage shows it after a worker task). A DoEvents loop here would never return
        /// while frames come faster than they are processed.</summary>
        public void Pump(int ms = 100)
        {
            Thread.Sleep(ms);
            for (int i = 0; i < 100 && Run(() => Ixromex.nuImage.uImage.g_ProcessImageBusy && !Ixromex.nuImage.uImage.g_Capturing); i++) Thread.Sleep(20);
        }

        public List<string> TakeMessages()
        {
            lock (Messages) { List<string> m = new List<string>(Messages); Messages.Clear(); return m; }
        }

        public void Dispose()
        {
            if (uMain.VUi.IsHandleCreated) Run(() => uMain.VUi.Close());
            ui.Join(30000);
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }
}
