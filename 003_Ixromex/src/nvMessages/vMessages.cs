/*
 * A resizable tool window that shows the message log held in pMessages.g_MessageList and lets the
 * user clear it or toggle the open-window setting. On load it either restores a remembered size
 * and position or docks beside the main UI's slider panel. It then marks pMessages.g_FLoaded and
 * checks the main UI's show-messages button. On closing it writes its bounds back to pMessages.
 * Once closed it clears g_FLoaded and g_Form and unchecks the button, so the loaded flag and the
 * toggle stay in step with the window.
 */
using System.Runtime.InteropServices;
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.npMessages;
using Ixromex.npMsgBox;
using Ixromex.npUserPref;

namespace Ixromex.nvMessages
{
	/// <summary>
	/// Summary description for vMessages.
	/// </summary>
	internal class vMessages : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;

		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox txtMessageList;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.CheckBox chkOpenWindow;

		#region Windows Form Designer generated code
		private System.Windows.Forms.Button btnHelp;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vMessages));
			this.btnClose = new System.Windows.Forms.Button();
			this.txtMessageList = new System.Windows.Forms.TextBox();
			this.btnClear = new System.Windows.Forms.Button();
			this.chkOpenWindow = new System.Windows.Forms.CheckBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(283, 126);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(60, 23);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// txtMessageList
			// 
			this.txtMessageList.Location = new System.Drawing.Point(12, 12);
			this.txtMessageList.Multiline = true;
			this.txtMessageList.Name = "txtMessageList";
			this.txtMessageList.ReadOnly = true;
			this.txtMessageList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtMessageList.Size = new System.Drawing.Size(360, 108);
			this.txtMessageList.TabIndex = 0;
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(217, 126);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(60, 23);
			this.btnClear.TabIndex = 1;
			this.btnClear.Text = "Clear";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// chkOpenWindow
			// 
			this.chkOpenWindow.AutoCheck = false;
			this.chkOpenWindow.AutoSize = true;
			this.chkOpenWindow.Location = new System.Drawing.Point(12, 130);
			this.chkOpenWindow.Name = "chkOpenWindow";
			this.chkOpenWindow.Size = new System.Drawing.Size(94, 17);
			this.chkOpenWindow.TabIndex = 5;
			this.chkOpenWindow.Text = "Open Window";
			this.chkOpenWindow.UseVisualStyleBackColor = true;
			this.chkOpenWindow.Click += new System.EventHandler(this.chkOpenWindow_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
			this.btnHelp.Location = new System.Drawing.Point(349, 126);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(23, 23);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// vMessages
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 161);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.chkOpenWindow);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.txtMessageList);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vMessages";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Messages";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vMessages_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vMessages_FormClosed);
			this.Load += new System.EventHandler(this.vMessages_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vMessages_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vMessages_KeyPress);
			this.Resize += new System.EventHandler(this.vMessages_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public vMessages()
		{
			InitializeComponent();
			ShowInTaskbar = false;
		}

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(
			out long lpPerformanceCount);

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(
			out long lpFrequency);

		/// <summary>
		/// Sizing and placement run before the loaded flag is set. Any exception goes to
		/// pException.ProcessException instead of escaping the Load event.
		/// </summary>
		private void vMessages_Load(object sender, System.EventArgs e)
		{
			try
			{
				// fix this form
				KeyPreview = true;
				setFormSizeAndLocation();

				pMessages.g_FLoaded = true;

				uMain.VUi.IbtnShowMessages_Checked = true;
				pMessages.SetIni_vMessages();
				initControls();
			}
			catch(Exception ex) { pException.ProcessException(ex, true); }
		}

		private void setFormSizeAndLocation()
		{
			Point ptLocClient = new Point();
			Point ptLoc = new Point();

			try
			{
				// The saved size is used only when remembering is enabled and the size is at least
				// 400 wide by 200 high. For example, a saved height of 180 falls back to the
				// 400x200 default.
				if (pUserPref.g_RemWindowLocAndSize && 
					pMessages.g_WindowHeight >= 200 &&
					pMessages.g_WindowWidth >= 400) 
				{
					Height = pMessages.g_WindowHeight;
					Width  = pMessages.g_WindowWidth;
				} 
				else 
				{
					Height = 200;
					Width = 400;
				}

				// The saved position is accepted only if the whole form fits inside the main UI's
				// size. For example, with a main UI 1024 wide and this form 400 wide, any saved
				// left from 0 to 624 passes.
				if (pUserPref.g_RemWindowLocAndSize &&
					pMessages.g_WindowTop >= 0 &&
					pMessages.g_WindowLeft >= 0 &&
					pMessages.g_WindowTop <= uMain.VUi.Height - Height && 
					pMessages.g_WindowLeft <= uMain.VUi.Width - Width) 
				{
					Top  = pMessages.g_WindowTop;
					Left = pMessages.g_WindowLeft;
				} 
				else 
				{
					// use UI positions to find the location of the form's top-left corner in the screen
					ptLocClient = new Point((uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width), uMain.VUi.IpanSlider_Top);
					// The right edge of the slider panel, in main-UI client coordinates, is
					// converted to a screen point so the form opens beside it.
					ptLoc = uMain.VUi.PointToScreen(ptLocClient);
					Location = ptLoc;

					// size this form so it will be visible
					Height = 200;
					// This branch always resets to 400x200, so a remembered size is dropped
					// whenever the remembered position is rejected.
					Width = 400;
				}
			}
			catch(Exception ex) { pException.ProcessException(ex, true); }
		}

		/// <summary>
		/// The bounds are stored here so the next load's setFormSizeAndLocation can restore them.
		/// </summary>
		private void vMessages_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			pMessages.g_WindowTop = this.Top;
			pMessages.g_WindowLeft = this.Left;
			pMessages.g_WindowHeight = this.Height;
			pMessages.g_WindowWidth = this.Width;
		}

		private void vMessages_FormClosed(object sender, FormClosedEventArgs e)
		{
			pMessages.g_FLoaded = false;
			pMessages.g_Form = null;

			// update UI
			uMain.VUi.IbtnShowMessages_Checked = false;
		}

		private void vMessages_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// make sure window isn't too small
				if (Height < 200) { Height = 200; }
				if (Width < 400) { Width = 400; }

				// resize the elements to fit
				if (Height >= 200)
				{
					// The text box fills the client height above one button row with 5 px margins.
					// For a client height of 161 and a button height of 23, the box is 123 high
					// from top 5, and the buttons sit at top 133.
					txtMessageList.Top = 5;
					txtMessageList.Height = ClientRectangle.Height - btnClose.Height - 15;
					btnClose.Top  = txtMessageList.Top + txtMessageList.Height + 5;
					btnClear.Top  = btnClose.Top;
					btnHelp.Top   = btnClose.Top;
					chkOpenWindow.Top = btnClose.Top;
				}

				if (Width >= 400)
				{
					// Buttons are right-aligned, working leftward from the help button with 5 px
					// gaps. For a client width of 384, the text box is 374 wide at left 5, Help is
					// at 356, Close at 291 and Clear at 226.
					txtMessageList.Left = ClientRectangle.Left + 5;
					txtMessageList.Width = ClientRectangle.Width - 10;
					chkOpenWindow.Left   = txtMessageList.Left;
					btnHelp.Left   = txtMessageList.Left + txtMessageList.Width - btnHelp.Width;
					btnClose.Left  = btnHelp.Left - btnClose.Width - 5;
					btnClear.Left  = btnClose.Left - btnClear.Width - 5;
				}
			}
			catch(Exception ex) { pException.ProcessException(ex, true); }
		}

		/// <summary>
		/// With KeyPreview set, the form sees keys before its controls and hands them to the shared
		/// uUtility handlers.
		/// </summary>
		private void vMessages_KeyDown(object sender, KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}

		private void vMessages_KeyPress(object sender, KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}

		private void initVariables()
		{

		}

		private void initControls()
		{
			// The stored log text is copied into the box each time the form loads.
			txtMessageList.Text = pMessages.g_MessageList;
		}

		private void chkOpenWindow_Click(object sender, System.EventArgs e)
		{
			// The checkbox has AutoCheck off, so clicking it does not change its tick. Instead it
			// flips the stored setting, and the tick is set from outside through
			// IchkOpenWindow_Checked.
			pMessages.SetIni_OpenWindow(!pMessages.g_OpenWindow);
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			// An empty list gets an info message and returns before any confirmation is shown.
			// Only an OK result clears both the stored list and the text box.
			try
			{
				// don't ask the user if there's nothing to clear
				if (pMessages.g_MessageList == "") { uUtility.ShowInfoMessage("No messages are listed.", "Clear All Messages"); return; }

				// ask the user if they really want to clear the message list
				pMsgBox.E_Return drResult = pMsgBox.ShowformInvoke("Are you sure you want to clear the message list?", 
					"Clear All Messages", 
					pMsgBox.E_Buttons.okCancel,
					pMsgBox.E_AlertType.exclamation, 
					pMsgBox.E_Default.button2, false, 
					pMsgBox.E_DoNoShowType.deleteAllReg);

				if (drResult == pMsgBox.E_Return.ok)
				{
					pMessages.g_MessageList = "";
					txtMessageList.Text = "";
				}	
			}
			catch(Exception ex) { pException.ProcessException(ex, true); }
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tools_messages.html");
		}

		public void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Setting this changes only the displayed text, not pMessages.g_MessageList.
		/// </summary>
		public String ItxtMessage_Text{
			get{return txtMessageList.Text;}
			set{txtMessageList.Text = value;}
		}

		/// <summary>
		/// This property is write-only and is the only way the checkbox tick gets updated.
		/// </summary>
		public bool IchkOpenWindow_Checked
		{
			set{chkOpenWindow.Checked = value;}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			try
			{
				if( disposing )
					if(components != null) components.Dispose();
			}
			finally { base.Dispose( disposing ); }
		}

	}
}
