/*
 * Keeps the video-message window settings and a running text log of messages, and shows that log
 * in a form. AddMessageInvoke may be called from any thread. It appends the text, opens the form
 * only when g_OpenWindow is set, and marshals each form access to the UI thread with Invoke before
 * writing the whole log into it. LoadINI and SaveINI move the settings to and from the MsgGeni
 * section, and SetIni_OpenWindow mirrors the option into the form when it is up.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Ixromex.nuINI;
using Ixromex.nuUtility;
using Ixromex.npException;



namespace Ixromex.npMsgGeni
{
	static class pMsgGeni
	{
		/// <summary>
		/// Smallest window client size; LoadINI uses each value as both the lower limit and the
		/// default.
		/// </summary>
		public const int	HEIGHT_MIN = 200;    // Do not include window border.
		public const int	WIDTH_MIN = 400;     // Do not include window border.	

		const bool		OPEN_WINDOW_DEFAULT = false;

		public static bool								g_OpenWindow;
		public static int								g_WindowTop;
		public static int								g_WindowLeft;
		public static int								g_WindowHeight;
		public static int								g_WindowWidth;

		public static Ixromex.nvMsgGeni.vMsgGeni		g_Form;
		public static bool								g_FLoaded;
    /// <summary>
    /// Every message so far, joined with CRLF; nothing in this class clears it, and it is the text
    /// shown in the form.
    /// </summary>
    public static string    g_MessageList;

		


		// *****************************************************************************************
		// *******************							pMsgGeni Constructor.						****
		// *****************************************************************************************
		static pMsgGeni()
		{
			g_OpenWindow = false;
			g_WindowTop = 0;
			g_WindowLeft = 0;
			g_WindowHeight = 0;
			g_WindowWidth = 0;

			g_FLoaded = false;
      g_MessageList = "";
		}



		// *****************************************************************************************
		// *******************								Showform().								****
		// *****************************************************************************************
		public static void Showform(Form owner_)
		{
			try
			{
				// Reopens a closed or never-made form, or restores and brings forward the open
				// one; unlike AddMessageInvoke, this runs on the caller's thread with no Invoke.
				if (!g_FLoaded)
				{
					if (g_Form == null)
					{
						g_Form = new Ixromex.nvMsgGeni.vMsgGeni();
					}
					else if (g_Form.IsDisposed)
					{
						g_Form = new Ixromex.nvMsgGeni.vMsgGeni();
					}
					g_Form.Show(owner_);
				}
				else
				{
					g_Form.WindowState = FormWindowState.Normal;
					g_Form.Activate();
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



    // *****************************************************************************************
    // **********************						AddMessageInvoke()							****
    // *****************************************************************************************
    public static void AddMessageInvoke(string text_) // No invoke needed.
    {
      try
      {
        // Text is appended before any window checks, so messages logged while the window is off
        // stay in the list and appear with the next message that is shown.
        if (g_MessageList == "")
        {
          g_MessageList = text_;
        }
        else
        {
          g_MessageList = g_MessageList + "\r\n" + text_;
        }

        if (!g_FLoaded)
        {
          // With the form not up and the display option off, only the list is updated.
          if (!g_OpenWindow)
          {
            return;
          }

          if (g_Form == null)
          {
            g_Form = new Ixromex.nvMsgGeni.vMsgGeni();
          }
          else if (g_Form.IsDisposed)
          {
            g_Form = new Ixromex.nvMsgGeni.vMsgGeni();
          }

          // The form is shown with uMain.VUi as owner, so Show must run on that control's thread;
          // Invoke waits until the UI thread has done it.
          if (uMain.VUi.InvokeRequired)
          {
            uMain.VUi.Invoke(new Action(() => { g_Form.Show(uMain.VUi); }));
          }
          else
          {
           g_Form.Show(uMain.VUi);
          }
        }
        else
        {
          // If the form is already up, it is restored and brought forward on its own thread; each
          // of the two Invoke calls blocks until done.
          if (g_Form.InvokeRequired)
          {
            g_Form.Invoke(new Action(() => { g_Form.WindowState = FormWindowState.Normal; }));
            g_Form.Invoke(new Action(() => { g_Form.Activate(); }));
          }
          else
          {
            g_Form.WindowState = FormWindowState.Normal;
            g_Form.Activate();
          }
        }

        // Guard before touching the form; the display step replaces the whole text box with the
        // full list rather than adding just the new line.
        if (g_Form == null)
        {
          return;
        }

        if (g_Form.InvokeRequired)
        {
          g_Form.Invoke(new Action(() => { displayMessageList(); }));
        }
        else
        {
          displayMessageList();
        }
      }
      catch (Exception ie)
      {
        pException.ProcessException(ie, true);
      }
    }



    // *****************************************************************************************
    // **********************						displayMessageList()					   ****
    // *****************************************************************************************
    static void displayMessageList()
    {
      try
      {
        if (g_Form == null)
        {
          return;
        }
        // Writes the full list, so the form always shows every message logged since start.
        g_Form.ItxtMessage_Text = g_MessageList;
      }
      catch (Exception e)
      {
        pException.ProcessException(e, true);
      }
    }



    // *****************************************************************************************
    // ************************							SetIni_vMsgGeni()						****
    // *****************************************************************************************
    public static void SetIni_vMsgGeni() // No invoke needed.
		{
			// Pushes the current option back through its setter to refresh the form's check box.
			SetIni_OpenWindow(g_OpenWindow);
		}
	


		// *****************************************************************************************
		// ************************							SetIni_OpenWindow()					    ****
		// *****************************************************************************************
		public static void SetIni_OpenWindow(bool newOpen_)
		{
			try
			{		
				// The field is set first, so the choice holds even with no form open.
				g_OpenWindow = newOpen_;
				if (g_FLoaded)
				{
					g_Form.IchkOpenWindow_Checked = newOpen_;
				}
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// *******************							SaveINI()						            ****
		// *****************************************************************************************
		public static void SaveINI(string filename_)
		{
			try
			{
				// Settings go under section MsgGeni; the message list itself is not saved.
				WritePrivateProfileString("MsgGeni", "OpenWindow", g_OpenWindow.ToString(), filename_);
				WritePrivateProfileString("MsgGeni", "WindowTop", g_WindowTop.ToString(), filename_);
				WritePrivateProfileString("MsgGeni", "WindowLeft", g_WindowLeft.ToString(), filename_);
				WritePrivateProfileString("MsgGeni", "WindowHeight", g_WindowHeight.ToString(), filename_);
				WritePrivateProfileString("MsgGeni", "WindowWidth", g_WindowWidth.ToString(), filename_);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		// *****************************************************************************************
		// ************************							LoadINI()					                ****
		// *****************************************************************************************
		public static void LoadINI(string filename_)
		{
			StringBuilder	sb = null;
			int				returnedCount = 0;


			try
			{
				sb = new StringBuilder(50);


				returnedCount = Convert.ToInt32(GetPrivateProfileString("MsgGeni", "OpenWindow", "", sb, 50, filename_));
				// Each key is read into the reused 50-character buffer, then range-checked by
				// uUtility with its label and default.
				g_OpenWindow = uUtility.CheckBoolean(uINI.FormatReturnedString(sb, returnedCount) , "Video Messages: Display", OPEN_WINDOW_DEFAULT, true, true);

// Window location not needed to limit.
				returnedCount = Convert.ToInt32(GetPrivateProfileString("MsgGeni", "WindowTop", "", sb, 50, filename_));
				g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, returnedCount), "Video Messages: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("MsgGeni", "WindowLeft", "", sb, 50, filename_));
				g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, returnedCount), "Video Messages: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("MsgGeni", "WindowHeight", "", sb, 50, filename_));
				// Size is limited to the primary screen's full height and width, with the minimums
				// as both floor and default; position is limited only to the screen less 100
				// pixels.
				g_WindowHeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, returnedCount), "Video Messages: Height", HEIGHT_MIN, Screen.PrimaryScreen.Bounds.Height, HEIGHT_MIN, true, true);

				returnedCount = Convert.ToInt32(GetPrivateProfileString("MsgGeni", "WindowWidth", "", sb, 50, filename_));
				g_WindowWidth = uUtility.CheckInt32Range(uINI.FormatReturnedString(sb, returnedCount), "Video Messages: Width", WIDTH_MIN, Screen.PrimaryScreen.Bounds.Width, WIDTH_MIN, true, true);
			}
			catch (Exception e)
			{
				pException.ProcessException(e, true);
			}
		}



		[DllImport("kernel32")]
		private static extern int	GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, String FilePath);
		[DllImport("kernel32")]
		private static extern int	WritePrivateProfileString(string section, string key, string val, string filePath);
	}
}
