using System;
using System.Drawing;
using System.Windows.Forms;
using CustomMenuStrip;
using CustomPanel;
using Xunit;

namespace Ixromex.Tests
{
    public class ControlLibraryTests
    {
        class MenuStripProbe : cusMenuStrip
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
            public PanelProbe() { MouseLeave += (s, e) => Leaves++; }
            public void PointerLeaves() { OnMouseLeave(EventArgs.Empty); }
        }

        [Fact]
        public void MenuStripTakesFocusOnMouseActivate()
        {
            using (Form form = new Form())
            {
                TextBox box = new TextBox();
                MenuStripProbe menu = new MenuStripProbe();
                form.Controls.Add(box);
                form.Controls.Add(menu);
                form.Show();
                box.Focus();
                Application.DoEvents();
                Assert.False(menu.Focused);

                menu.Send(0x21);
                Application.DoEvents();
                Assert.True(menu.Focused);
            }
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

                Cursor.Position = child.PointToScreen(new Point(5, 5));
                panel.PointerLeaves();
                Assert.Equal(0, panel.Leaves);

                Cursor.Position = panel.PointToScreen(new Point(200, 200));
                panel.PointerLeaves();
                Assert.Equal(1, panel.Leaves);
            }
        }
    }
}
