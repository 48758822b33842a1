/*
 * Tests three custom controls. The menu strip and tool strip must take focus when sent the 0x21
 * mouse-activate message through WndProc. The panel must hold back MouseLeave while the cursor is
 * still over it. The probe subclasses reach the protected members that the tests need.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CustomMenuStrip;
using CustomPanel;
using CustomToolStrip;
using Xunit;

namespace Ixromex.Tests
{
    // In the program's collection, so that the program's window thread is the first to use Windows
    // Forms: under Mono the first thread to do so receives every later await continuation.
    [Collection("Program")]
    public class ControlLibraryTests
    {
        /// <summary>
        /// WndProc is protected, so Send builds a message with zero parameters for the strip's own
        /// handle and passes it straight in.
        /// </summary>
        class MenuStripProbe : cusMenuStrip
        {
            public void Send(int msg)
            {
                Message m = Message.Create(Handle, msg, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
            }
        }

        class ToolStripProbe : cusToolStrip
        {
            public void Send(int msg)
            {
                Message m = Message.Create(Handle, msg, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
            }
        }

        class PanelProbe : cusPanel
        {
            public int Leaves;
            /// <summary>
            /// The counter rises only when a MouseLeave event gets through OnMouseLeave, so a
            /// swallowed leave leaves it unchanged.
            /// </summary>
            public PanelProbe() { MouseLeave += (s, e) => Leaves++; }
            public void PointerLeaves() { OnMouseLeave(EventArgs.Empty); }
        }

        /// <summary>
        /// The text box takes focus first, so the first assertion shows the strip starts unfocused;
        /// DoEvents lets each focus change be handled before it is checked.
        /// </summary>
        static void AssertMouseActivateTakesFocus(Control strip, Action<int> send)
        {
            using (Form form = new Form())
            {
                TextBox box = new TextBox();
                form.Controls.Add(box);
                form.Controls.Add(strip);
                form.Show();
                box.Focus();
                Application.DoEvents();
                Assert.False(strip.Focused);

                send(0x21);
                Application.DoEvents();
                Assert.True(strip.Focused);
            }
        }

        [Fact]
        public void MenuStripTakesFocusOnMouseActivate()
        {
            MenuStripProbe menu = new MenuStripProbe();
            AssertMouseActivateTakesFocus(menu, menu.Send);
        }

        [Fact]
        public void ToolStripTakesFocusOnMouseActivate()
        {
            ToolStripProbe strip = new ToolStripProbe();
            AssertMouseActivateTakesFocus(strip, strip.Send);
        }

        [Fact]
        public void PanelSwallowsMouseLeaveWhilePointerIsInside()
        {
            using (Form form = new Form())
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(50, 50);
                form.ClientSize = new Size(300, 300);
                PanelProbe panel = new PanelProbe { Location = new Point(0, 0), Size = new Size(100, 100) };
                Button child = new Button { Location = new Point(10, 10), Size = new Size(40, 40) };
                panel.Controls.Add(child);
                form.Controls.Add(panel);
                form.Show();
                Application.DoEvents();

                // Child point (5, 5) is panel point (15, 15), inside the panel's 100 x 100 bounds,
                // so the leave is swallowed.
                Cursor.Position = child.PointToScreen(new Point(5, 5));
                panel.PointerLeaves();
                Assert.Equal(0, panel.Leaves);

                // Panel point (200, 200) lies outside the panel but inside the 300 x 300 form, so
                // this leave counts.
                Cursor.Position = panel.PointToScreen(new Point(200, 200));
                panel.PointerLeaves();
                Assert.Equal(1, panel.Leaves);
            }
        }
    }
}
