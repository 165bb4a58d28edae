/*
 * Runs the application as a single instance, using a named mutex keyed on the product name. The
 * process that acquires the mutex reads the /user and /open switches case-insensitively and runs
 * the main form with them. It releases the mutex after the form closes. Any later process instead
 * finds a window titled with the product name, shows and raises it, and exits.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ServiceManager
{
    public static class Program
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        public static void Main( string[] args )
        {
            bool created = false;
            string ApplicationName = string.Empty;
            ApplicationName = Application.ProductName; // get the product name
            // A second process opens the existing mutex without being granted ownership, so its
            // zero-timeout WaitOne below returns false while the first instance runs.
            System.Threading.Mutex m = new System.Threading.Mutex(true, ApplicationName, out created);
            try
            {
                if (m.WaitOne(TimeSpan.Zero, true))
                {
                    bool useUserContext = false;
                    bool openFirst = false;
                    // Switches match whole arguments only, ignoring case, so "/USER" counts but
                    // "/user:x" does not.
                    string arg = Array.Find(args, s => s.ToLower() == 
                        "/user");
                    if (arg != null)
                        useUserContext = true;
                    arg = Array.Find(args, s => s.ToLower() ==
                        "/open");
                    if (arg != null)
                        openFirst = true;

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new ServiecesManagerForm(useUserContext, openFirst));
                    m.ReleaseMutex();
                }
                else
                {
                    // FindWindow matches by caption, so only a window whose title is exactly the
                    // product name is found; ShowWindow with 1 (SW_SHOWNORMAL) restores it if
                    // minimized.
                    IntPtr hwnd = Program.FindWindow(null, ApplicationName);
                    Program.ShowWindow(hwnd, 1);
                    Program.SetForegroundWindow(hwnd);
                }
            }
            catch (System.Threading.AbandonedMutexException)
            {
                // Abandoned mutex can be safety ignored.
                // Abandoned exception always thrown when application terminated unexpected.
            }

            // Keeps the mutex reachable until Main returns, so garbage collection cannot close its
            // handle while the form is running.
            GC.KeepAlive(m);
        }
    }
}
