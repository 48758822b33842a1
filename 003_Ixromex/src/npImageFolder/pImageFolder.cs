/*
 * Holds the image-folder window's settings and its single form instance in static fields shared
 * with the rest of the program. LoadINI reads six keys from the "ImageFolder" section of an INI
 * file through the Win32 profile-string API and range-checks each one, and SaveINI writes the same
 * six keys back. Showform opens the window or brings an open one forward. The SetIni_ methods
 * change the two palette flags and, while g_FLoaded is set, copy them to the form's checkboxes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ixromex.nuINI;
using Ixromex.npException;
using Ixromex.nuUtility;
using Ixromex.nvImageFolder;

namespace Ixromex.npImageFolder
{
  static class pImageFolder
  {
    /// <summary>
    /// Lower limits, 320 and 400, passed to the range check in LoadINI for the stored window height
    /// and width.
    /// </summary>
    public const int HEIGHT_MIN = 319 + 1;
    public const int WIDTH_MIN = 399 + 1;

    /// <summary>
    /// Values handed to the boolean check in LoadINI for the AutoScalePalette and OpenPaletteData
    /// keys.
    /// </summary>
    private const bool AUTO_SCALE_PALETTE_DEFAULT = false;
    private const bool OPEN_PALETTE_DATA_DEFAULT = false;

    public static bool g_AutoScalePalette = false;
    public static bool g_OpenPaletteData = false;
    public static int g_WindowTop = 0;
    public static int g_WindowLeft = 0;
    public static int g_WindowHeight = 0;
    public static int g_WindowWidth = 0;

    /// <summary>
    /// Single shared instance, replaced by a new one when it is null or has been disposed.
    /// </summary>
    public static vImageFolder g_Form = null;
    public static bool g_FLoaded = false;

    public static string g_ImageFolder_Directory = "";

    //*******************************************************************
    // Open Form
    public static void Showform(Form owner_)
    {
      try
      {
        // Not loaded: create a form if none exists or the old one was disposed (Close on a
        // modeless form disposes it), then show it owned by owner_.
        if (!g_FLoaded)
        {
          if (g_Form == null) { g_Form = new vImageFolder(); }
          else if (g_Form.IsDisposed) { g_Form = new vImageFolder(); }
          g_Form.Show(owner_);
        }
        else
        {
          // Already loaded: restore it from minimized or maximized and bring it to the front
          // rather than opening a second window.
          g_Form.WindowState = FormWindowState.Normal;
          g_Form.Activate();
        }
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    /// <summary>
    /// Runs the current global flags back through the setters so a loaded form's checkboxes match
    /// them.
    /// </summary>
    public static void SetIni_vImageFolder()
    {
      SetIni_AutoScalePalette(g_AutoScalePalette);
      SetIni_OpenPaletteData(g_OpenPaletteData);
    }
    public static void SetIni_AutoScalePalette(bool newAutoScale_)
    {
      try
      {
        // The global is updated first so the value is kept even when no form is loaded; the
        // checkbox is touched only while g_FLoaded is set.
        g_AutoScalePalette = newAutoScale_;
        if (g_FLoaded) { g_Form.IchkAutoScalePalette_Checked = g_AutoScalePalette; }
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    public static void SetIni_OpenPaletteData(bool newOpenPaletteData_)
    {
      try
      {
        g_OpenPaletteData = newOpenPaletteData_;
        if (g_FLoaded) { g_Form.IchkOpenPaletteData_Checked = g_OpenPaletteData; }
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }

    /* INI File Handling
    **********************************************************************/
    #region "INI File"
    [DllImport("kernel32")]
    //                                          dllname  = kernel32
    //                                          File     = kernel32.dll
    //                                          location = c:\\windows\system32
    private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);
    [DllImport("kernel32")]
    private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
    public static void SaveINI(string filename_)
    {
      try
      {
        // bool.ToString() writes "True" or "False"; the Win32 call creates the file or section
        // when it is missing.
        WritePrivateProfileString("ImageFolder", "AutoScalePalette", g_AutoScalePalette.ToString(),filename_);
        WritePrivateProfileString("ImageFolder", "OpenPaletteData", g_OpenPaletteData.ToString(),filename_);
        // Position and size are written from the globals as they stand; this method does not read
        // them from the form.
        WritePrivateProfileString("ImageFolder", "WindowTop", g_WindowTop.ToString(),filename_);
        WritePrivateProfileString("ImageFolder", "WindowLeft", g_WindowLeft.ToString(),filename_);
        WritePrivateProfileString("ImageFolder", "WindowHeight", g_WindowHeight.ToString(),filename_);
        WritePrivateProfileString("ImageFolder", "WindowWidth", g_WindowWidth.ToString(),filename_);
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    public static void LoadINI(string filename_)
    {
      int iLength;
      StringBuilder szReturn = null;
      try
      {
        // One 50-character buffer is reused for every key, so at most 49 characters come back.
        // GetPrivateProfileString returns the count of characters copied, and iLength tells
        // FormatReturnedString how much of the buffer belongs to the current key; a missing key
        // yields the empty default and a length of 0.
        szReturn = new StringBuilder(50);
        iLength = Convert.ToInt32(GetPrivateProfileString("ImageFolder", "AutoScalePalette", "", szReturn, 50, filename_));
        g_AutoScalePalette = uUtility.CheckBoolean(uINI.FormatReturnedString(szReturn, iLength),
          "Image Folder: Auto Scale Palette", AUTO_SCALE_PALETTE_DEFAULT, true, true);
        iLength = Convert.ToInt32(GetPrivateProfileString("ImageFolder", "OpenPaletteData", "", szReturn, 50, filename_));
        g_OpenPaletteData = uUtility.CheckBoolean(uINI.FormatReturnedString(szReturn, iLength),
          "Image Folder: Open Palette Data", OPEN_PALETTE_DATA_DEFAULT, true, true);
        iLength = Convert.ToInt32(GetPrivateProfileString("ImageFolder", "WindowTop", "", szReturn, 50, filename_));
        // Top and left are checked with 0 as the lower value and the primary screen size less 100
        // as the upper; on a 1920 by 1080 screen the upper values are 980 for top and 1820 for
        // left.
        g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(szReturn, iLength),
          "Image Folders: Top", 0, Screen.PrimaryScreen.Bounds.Height - 100, 0, false, true);
        iLength = Convert.ToInt32(GetPrivateProfileString("ImageFolder", "WindowLeft", "", szReturn, 50, filename_));
        g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(szReturn, iLength),
          "Image Folders: Left", 0, Screen.PrimaryScreen.Bounds.Width - 100, 0, false, true);
        iLength = Convert.ToInt32(GetPrivateProfileString("ImageFolder", "WindowHeight", "", szReturn, 50, filename_));
        // Height and width may run from the minimums up to the full primary screen height and
        // width.
        g_WindowHeight = uUtility.CheckInt32Range(uINI.FormatReturnedString(szReturn, iLength),
          "Image Folders: Height", HEIGHT_MIN, Screen.PrimaryScreen.Bounds.Height, HEIGHT_MIN, true, true);
        iLength = Convert.ToInt32(GetPrivateProfileString("ImageFolder", "WindowWidth", "", szReturn, 50, filename_));
        g_WindowWidth = uUtility.CheckInt32Range(uINI.FormatReturnedString(szReturn, iLength),
          "Image Folders: Width", WIDTH_MIN, Screen.PrimaryScreen.Bounds.Width, WIDTH_MIN, true, true);
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    #endregion
  }
}
