/*
 * Panel that raises its mouse-leave event only when the cursor has really left its client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace CustomPanel
{
	public class cusPanel : System.Windows.Forms.Panel
	{
		protected override void OnMouseLeave(System.EventArgs e)
		{
			Point p = this.PointToClient(Cursor.Position);
			if (this.ClientRectangle.Contains(p))
			{
				// Skipping the base call means subscribed MouseLeave handlers are not notified.
				return;
			}
			else
			{
				base.OnMouseLeave(e);
			}
			
		}
	}
}
