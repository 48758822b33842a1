using System.Windows.Forms ;

namespace CustomToolStrip
{
    /// <summary>
    /// ToolStrip that takes focus when it is activated by the mouse, so the first click on a
    /// button of an inactive window already acts
    /// </summary>
    public class cusToolStrip : ToolStrip
    {
        private const int WM_MOUSEACTIVE = 0x0021;

        public cusToolStrip()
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
