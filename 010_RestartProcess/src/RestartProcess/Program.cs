/*
 * Entry point that prints help when asked, hides its own console window, then parses the arguments
 * and performs one restart, reporting any failure to the console and the Windows event log.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace RestartProcess
{
    class Program
    {
        const string ProgramName = "RestartProcess.exe";

        [DllImport("user32.dll")]
        static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        static void Main(string[] args)
        {
            // Help is checked before any parsing, so -h or /h anywhere wins even when the other
            // arguments are invalid.
            if (HelpNeeded(args)) return;

            // A show command of 0 hides the main window of the current process.
            ShowWindow(Process.GetCurrentProcess().MainWindowHandle, 0);

            try
            {
                RestartProcessArgs parsedArgs = RestartProcessArgs.ParseCommandLine(args);
                RestartProcess process = new RestartProcess(parsedArgs);
                if (parsedArgs.Delay != TimeSpan.Zero)
                {
                    Console.WriteLine("'{0}' {1} will be started in {2} seconds.",
                        parsedArgs.ExecutablePath,
                        string.Join(" ", parsedArgs.Arguments),
                        (int) parsedArgs.Delay.TotalSeconds);
                }
                process.Restart();
            }
            catch (Exception e)
            {
                // Parse errors, a failed kill and a failed start all end up here: the usage line
                // and the message go to the console, and the full exception text goes to the event
                // log.
                Console.WriteLine(RestartProcessArgs.Usage(ProgramName));
                Console.WriteLine(string.Format("{0}: {1}", ProgramName, e.Message));
                WindowsEventLog.Error("{0} '{1}'", e, e.Message);
            }
        }

        /// <summary>
        /// Returns true after printing usage and help if any token is exactly -h or /h.
        /// </summary>
        static bool HelpNeeded(string[] args)
        {
            foreach (string arg in args)
            {
                if (arg == "-h" || arg == "/h")
                {
                    Console.WriteLine(RestartProcessArgs.Usage(ProgramName));
                    Console.WriteLine(RestartProcessArgs.Help());
                    return true;
                }
            }
            return false;
        }
    }
}
