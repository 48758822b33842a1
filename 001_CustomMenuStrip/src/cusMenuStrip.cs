using System.Windows.Forms ;

namespace CustomMenuStrip
{
    /// <summary>
    /// MenuStrip that takes focus when it is activated by the mouse
    /// </summary>
    public class cusMenuStrip : MenuStrip
    {
        private const int WM_MOUSEACTIVE = 0x0021;

        public cusMenuStrip()
        {
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_MOUSEACTIVE)
            {
                // Skips the call when focus cannot be taken or is already held.
                if (this.CanFocus && !this.Focused)
                {
                    this.Focus();
                }
            }

            // Focus is taken before the base handler runs, so the control already holds focus when
            // the click that activated it is processed.
            base .WndProc(ref m);
        }

    }
}
