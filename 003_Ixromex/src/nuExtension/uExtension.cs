/*
 * WinForms helpers that reduce flicker. Two of them switch on a control's non-public
 * DoubleBuffered property through reflection. The other two pause and resume a control's
 * repainting with the WM_SETREDRAW message.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Ixromex.nuExtension
{
	static class uExtension
	{
		private const int WM_SETREDRAW = 0x0b;

		[DllImport("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

		public static void MakeDataGridViewDoubleBuffered(this DataGridView dgv_, bool enable_)
		{
			dgv_.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dgv_, enable_, null);
		}

		public static void SetControlDoubleBuffered(Control control_, bool enable_)
		{
			// Does nothing in remote desktop sessions.
			if (SystemInformation.TerminalServerSession)
			{
				return;
			}

			typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(control_, enable_, null);
		}

		public static void SuspendDrawing(Control parent)
		{
			SendMessage(parent.Handle, WM_SETREDRAW, false, 0);
		}

		public static void ResumeDrawing(Control parent)
		{
			// Refresh repaints whatever was skipped while redraw was off.
			SendMessage(parent.Handle, WM_SETREDRAW, true, 0);
			parent.Refresh();
		}
	}
}
