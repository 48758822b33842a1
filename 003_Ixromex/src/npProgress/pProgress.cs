/*
 * Drives a single shared progress window from any thread by moving every change onto the thread of
 * the main window uMain.VUi. ShowformInvoke and CloseformInvoke, and each Set...Invoke method
 * after its own check, call a private twin directly or through Control.Invoke when the caller is
 * on another thread. Each Set...Invoke method returns at once when no live form exists (null,
 * disposed, or g_FLoaded clear), and its twin repeats that check because the form can close in
 * between. ShowformInvoke has to run first, since the setters do nothing without a form.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ixromex.npException;
using Ixromex.nvProgress;
using Ixromex.nuUtility;

namespace Ixromex.npProgress
{
  static class pProgress
  {
    public static vProgress g_Form = null;
    public static bool g_FLoaded = false;
    /// <summary>
    /// Cleared each time showform runs, so a cancel from an earlier operation does not carry over
    /// to the next one.
    /// </summary>
    public static bool g_OperationWasCanceled = false;    

    /// <summary>
    /// The defaults give a bar from 0 to 2 standing at 1, halfway. With enableForms_ false,
    /// EnableAllOpenForms(false) is called if the main menu is currently enabled.
    /// </summary>
    public static void ShowformInvoke(string title_,
      bool cancelButton_ = false, bool enableForms_ = false, int min_ = 0, int max_ = 2, int val_ = 1)
    {
      try
      {
        // Control.Invoke blocks until the delegate has run on the UI thread, so the window work is
        // done when this returns.
        if (uMain.VUi.InvokeRequired) {uMain.VUi.Invoke(new Action(() =>{showform(title_,
          cancelButton_, enableForms_, min_, max_, val_);}));}
        else { showform(title_,
          cancelButton_, enableForms_, min_, max_, val_); }
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    private static void showform(string title_,
      bool cancelButton_, bool enableForms_, int min_, int max_, int val_)
    {
      try
      {
        if (!g_FLoaded)
        {
          // A form that exists and is not disposed ends the call here, leaving title, range and
          // the cancel flag untouched; otherwise a new form is built.
          if (g_Form == null) { g_Form = new vProgress(); }
          else if (!g_Form.IsDisposed) { return; }
          g_Form = new vProgress();
          g_Form.Show(uMain.VUi);
          g_Form.IbtnCancel_Enabled = cancelButton_;
          g_Form.Text = title_;
          // The range is set minimum, then maximum, then value, so the value is applied only after
          // the range that has to hold it.
          g_Form.IproProgress_Minimum = min_;
          g_Form.IproProgress_Maximum = max_;
          g_Form.IproProgress_Value = val_;
          // EnableAllOpenForms runs only when the wanted state differs from the main menu's
          // current enabled state; for example, enableForms_ false while the menu is enabled
          // disables the open forms.
          if (enableForms_ != uMain.VUi.ImstMainMenu_Enabled) { uUtility.EnableAllOpenForms(enableForms_); }
        }
        else
        {
          // Already loaded: restore it and bring it forward without changing title, range or
          // cancel button.
          g_Form.WindowState = FormWindowState.Normal;
          g_Form.Activate();
        }
        g_OperationWasCanceled = false;
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    public static void CloseformInvoke()
    {
      try
      {
        // Close on this modeless form disposes it, so the next showform finds IsDisposed and
        // builds a fresh one.
        if (uMain.VUi.InvokeRequired) { uMain.VUi.Invoke(new Action(() => { closeform(); })); }
        else { closeform(); }
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    private static void closeform()
    {
      try
      {
        // Closing is skipped when there is no live form, so a repeated close call does nothing.
        if ((g_Form == null) || (!g_FLoaded) || (g_Form.IsDisposed)) { return; }
        g_Form.Close();
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }

    public static void SetTitleInvoke(string title_)
    {
      try
      {
        // The early check skips the thread switch entirely when there is nothing to update.
        if ((g_Form == null) || (!g_FLoaded) || (g_Form.IsDisposed)) { return; }
        if (uMain.VUi.InvokeRequired) { uMain.VUi.Invoke(new Action(() => { setTitle(title_); })); }
        else { setTitle(title_); }
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    private static void setTitle(string title_)
    {
      try
      {
        // Checked again on the UI thread because the form may have closed between the caller's
        // check and this call running.
        if ((g_Form == null) || (!g_FLoaded) || (g_Form.IsDisposed)) { return; }
        g_Form.Text = title_;
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }

    public static void SetMessageInvoke(string text_)
    {
      try
      {
        if ((g_Form == null) || (!g_FLoaded) || (g_Form.IsDisposed)) { return; }
        if (uMain.VUi.InvokeRequired) { uMain.VUi.Invoke(new Action(() => { setMessage(text_); })); }
        else { setMessage(text_); }
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    private static void setMessage(string text_)
    {
      try
      {
        if ((g_Form == null) || (!g_FLoaded) || (g_Form.IsDisposed)) { return; }
        g_Form.IlblMessage_Text = text_;
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }

    public static void SetMinInvoke(int val_)
    {
      try
      {
        if ((g_Form == null) || (!g_FLoaded) || (g_Form.IsDisposed)) { return; }
        // Same pattern as the other setters: check, then marshal to the UI thread if needed.
        if (uMain.VUi.InvokeRequired) { uMain.VUi.Invoke(new Action(() => { setMin(val_); })); }
        else { setMin(val_); }
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    private static void setMin(int val_)
    {
      try
      {
        if ((g_Form == null) || (!g_FLoaded) || (g_Form.IsDisposed)) { return; }
        g_Form.IproProgress_Minimum = val_;
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }

    public static void SetMaxInvoke(int val_)
    {
      try
      {
        if ((g_Form == null) || (!g_FLoaded) || (g_Form.IsDisposed)) { return; }
        if (uMain.VUi.InvokeRequired) { uMain.VUi.Invoke(new Action(() => { setMax(val_); })); }
        else { setMax(val_); }
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    private static void setMax(int val_)
    {
      try
      {
        if ((g_Form == null) || (!g_FLoaded) || (g_Form.IsDisposed)) { return; }
        g_Form.IproProgress_Maximum = val_;
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }

    public static void SetValueInvoke(int val_)
    {
      try
      {
        if ((g_Form == null) || (!g_FLoaded) || (g_Form.IsDisposed)) { return; }
        if (uMain.VUi.InvokeRequired) { uMain.VUi.Invoke(new Action(() => { setValue(val_); })); }
        else { setValue(val_); }
      }
      catch (Exception exc)
      { pException.ProcessException(exc, true); }
    }
    /// <summary>
    /// No clamping is done here; val_ goes to the form as given, so callers keep it within the
    /// range set through SetMinInvoke and SetMaxInvoke.
    /// </summary>
    private static void setValue(int val_)
    {
      try
      {
        if ((g_Form == null) || (!g_FLoaded) || (g_Form.IsDisposed)) { return; }
        g_Form.IproProgress_Value = val_;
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
    private static extern int GetPrivateProfileString(string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);
    [DllImport("kernel32")]
    private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);
    public static void SaveINI(string filename_)
    {
    }
    public static void LoadINI(string filename_)
    {
    }
    #endregion
  }
}
