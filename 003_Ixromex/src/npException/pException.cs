/*
 * Handles unexpected exceptions: ProcessException closes the progress form, returns early once a
 * licensing error or fatal shutdown is recorded, and otherwise counts the error and shows its
 * message with stack trace. The static flags and counter persist across calls. logErrorToFile
 * appends a timestamped line and sends its own failures back through ProcessException.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Ixromex.npMsgBox;
using Ixromex.npProgress;
using Ixromex.npUi;
using Ixromex.nuMil;
using Ixromex.nuUtility;

namespace Ixromex.npException
{
    internal static class pException
    {
        private const int MAX_ERRORS = 5;
        public static bool g_FLoaded;
        public static bool g_FatalError;
        public static int g_ExceptionCount   = 0;


        public static void ProcessException(this Exception exception_, bool displayMsg_ = true)
        {
            // The progress form must always be closed here
            pProgress.CloseformInvoke();

            // A message containing this text sets g_NoLicense, so this call and later ones return
            // early while that flag stays set.
            if(exception_.Message.Contains("Licensing error"))
                uMil.g_NoLicense = true;

            // stop if no license or fatal error
            if(uMil.g_NoLicense || g_FatalError)
                return;

            // Stop after MAX_ERRORS errors
            g_ExceptionCount++;
            // With MAX_ERRORS at 5, counts 1 to 4 pass without a prompt and the fifth call asks;
            // the counter is then reset, so the prompt comes back every fifth counted error.
            if(g_ExceptionCount >= MAX_ERRORS)
            {
                pMsgBox.E_Return retval = pMsgBox.ShowformInvoke("Multiple errors have occurred.  Do you want to shut down Ixromex now?",
                                                                 "Multiple Errors",
                                                                 pMsgBox.E_Buttons.yesNo,
                                                                 pMsgBox.E_AlertType.exclamation,
                                                                 pMsgBox.E_Default.button2, true,
                                                                 pMsgBox.E_DoNoShowType.exceptions);
                g_ExceptionCount = 0;
                uMil.g_AppErrorCount = 0;       // mod 7.7.11  clear internal error counter

                if(retval == pMsgBox.E_Return.yes)
                {
                    g_FatalError = true;
                    if(pUi.g_FormShown)
                        uMain.VUi.Close();
                }
            }

            // This still runs after the user chose to shut down, so the current error is shown
            // either way.
            if(displayMsg_)
            {
                string msg = exception_.Message + "\r\n\n" + exception_.StackTrace.ToString();
                uUtility.ShowErrorMessage(msg, "", "Unexpected Ixromex Error", true);
            }
        }

        private static void logErrorToFile(string message_, string method_)
        {
            string fileDir = uUtility.g_FileDir;      
            try
            {
                using(FileStream fileStr = new FileStream(fileDir + "\\ErrorLog.txt", FileMode.Append, FileAccess.Write, FileShare.None))
                using(TextWriter txtWrtr = new StreamWriter(fileStr))
                {
                    // Each entry is one line holding the timestamp, message and method, separated
                    // by tabs.
                    txtWrtr.WriteLine(System.DateTime.Now.ToString() + "\t" + message_ + "\t" + method_);
                }
            }
            catch(Exception exception)
            {
                ProcessException(exception, true);
            }
        }


    }   // end pException
}   // end name space
