using System.Windows.Forms;
using Ixromex.nvUi;

namespace Ixromex
{

    static public class uMain
    {

        public static vUi VUi;
        public static bool g_PreventProcessImageAtStartup = false;



        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string Section, string Key, string Default, System.Text.StringBuilder RetVal, int Size, string FilePath);

        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);




        //nie start up soft if aready runs
        [System.STAThread()]
        public static void Main()
        {
            // The check must run before any form is created, so a second copy exits without
            // showing a window.
            if (PrevInstance())
            {
                MessageBox.Show("An instance of Ixromex is already running.", "Start Ixromex");
                return;

            }
            Application.EnableVisualStyles();
            // Must be called before the first window is created, otherwise Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            VUi = new vUi();
            Application.Run(VUi);
        }


        /// <summary>
        /// This function checks if a previous instance of this solution was running.
        /// This is to prevent two running solutions operating on the 
        /// </summary>
        public static bool PrevInstance()
        {
            // Counts running processes with this executable's name, the current one included, so
            // more than one means another copy is up. A different program with the same process
            // name also counts.
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length - 1 > 0)
            {
                return true;
            }
            // Under Mono every other managed process is named after the runtime (mono-sgen), so a
            // running copy there is known by the program file it has mapped (/proc/<id>/maps).
            foreach (System.Diagnostics.Process process in System.Diagnostics.Process.GetProcesses())
            {
                try
                {
                    if (process.Id != System.Diagnostics.Process.GetCurrentProcess().Id && process.ProcessName.StartsWith("mono") &&
                        System.IO.File.ReadAllText("/proc/" + process.Id + "/maps").Contains(" " + typeof(uMain).Assembly.Location + "\n"))
                    {
                        return true;
                    }
                }
                catch (System.Exception) { }
            }
            return false;
        }
    }


}
