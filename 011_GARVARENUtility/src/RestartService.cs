/*
 * Restarts a Windows service named on the command line. ParseCommandLine fills a ServiceIdent with
 * the service name, its process id, a timeout in seconds and an optional mutex name. Main asks the
 * service controller to stop the service and falls back to killing its process if the stop call
 * throws or the process outlives the timeout. It then starts the service, unless it is already
 * running or starting, and waits for Running. Every step is logged to the console and to Trace,
 * and the exit code is 0 on success or -1 on any failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;

namespace GARVAREN.Utility
{
    /// <summary>
    /// Holds the parsed arguments; CleanUp sets them to "" and -1, which ParseCommandLine reads as
    /// "not given yet", and closes the mutex if one was opened.
    /// </summary>
    internal struct ServiceIdent
    {
        public string Name;
        public int Pid;
        public int WaitTimeout;
        public string MutexName;
        public Mutex IdentMutex;

        public void CleanUp()
        {
            Name = "";
            Pid = -1;
            WaitTimeout = -1;
            MutexName = "";

            if (IdentMutex != null)
            {
                IdentMutex.Close();
                IdentMutex = null;
            }
        }
    }

    class Program
    {
        static string logPrefix = "";

        static int Main(string[] args)
        {
            ServiceIdent         ident = new ServiceIdent();
            ServiceController    Service = null;
            Process              serviceProcess = null; 

            try
            {
                // Built first so every later message carries this process's id and executable file
                // name.
                logPrefix = string.Format("({0}) {1}", Process.GetCurrentProcess().Id, Path.GetFileName(Assembly.GetExecutingAssembly().Location));

                // On false, ParseCommandLine has already printed which parameter is missing.
                if (!ParseCommandLine(args, ref ident))
                {
                    return -1; // Failed, parameters error
                }

                PrintMsg("{0} will be restarted !!", ident.Name);

                // get 'Service' and 'Process' - GetProcessById throw exception while process not exist

                Service         = new ServiceController(ident.Name);
                // The process is fetched before stopping so it can still be watched or killed; an
                // unknown pid throws here and goes to the outer catch, giving -1.
                serviceProcess  = Process.GetProcessById(ident.Pid);


                // Stop 'service'

                PrintMsg("Stop Service");

                try
                {
                    // Try stop by 'Service' - NOTE:  the mechanism of 'Service' is similar 'Net Stop Service'
                    Service.Stop();
                }
                catch (Exception e)
                {
                    // Kill process (by terminate process instead of CloseMainwindow which send only WM_EXIT which may not works)

                    PrintMsg("Error -  stop service fail, terminating service. Error: {0}", e.ToString());
                    // If the killed process does not exit within the timeout, TerminateProcess
                    // throws and Main returns -1.
                    TerminateProcess(serviceProcess, ident.WaitTimeout);
                }

                // Wait service to Exit

                if (!WaitForExit(serviceProcess, ident.WaitTimeout * 1000))
                {
                    // Kill process

                    PrintMsg("Error - stop service timeout ({0}s), terminating service.", ident.WaitTimeout);
                    // On the kill path the process has already exited, so the wait above returns
                    // at once; for example -TO:30 allows 30000 ms.
                    TerminateProcess(serviceProcess, ident.WaitTimeout);
                }

                PrintMsg("Service Stopped");


                // Start service - and wait for 'Running' instead of 'service.start()'
                //                 while service may return from 'start()' before their ready

                Service.Refresh();
                // Refresh is needed because the controller caches Status from earlier queries.
                PrintMsg("Start Service (current service status: {0})", Service.Status);

                if (Service.Status != ServiceControllerStatus.Running &&
                    Service.Status != ServiceControllerStatus.StartPending)
                {
                    // Start is called only when the service is neither running nor starting.
                    Service.Start();
                }

                // Throws if Running is not reached within WaitTimeout seconds; the catch below
                // then returns -1.
                Service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, ident.WaitTimeout));

                PrintMsg("Service Started");
            }
            catch (Exception e)
            {
                PrintMsg("Restart service {0} (pid {1}) fail. Error: {2}", ident.Name, ident.Pid, e.ToString());
                return -1; // Failed
            }
            finally
            {
                // Runs on every path, including the early return after a parse error.
                if (serviceProcess != null) { serviceProcess.Close();     serviceProcess.Dispose();     serviceProcess = null; }
                if (Service != null)        { Service.Close();            Service.Dispose();            Service = null;        }

                // Closes the named mutex, so its handle is held for the whole restart.
                ident.CleanUp();
            }

            return 0; // OK
        }


        private static void PrintMsg(string format, params object[] args)
        {
            try
            {
                // The timestamp and prefix become part of the format string, so any
                // FormatException from the placeholders is caught below.
                string msgstring = string.Format(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss,fff ") + " - " + logPrefix + " - " + format, args);

                Console.WriteLine(msgstring);
                Trace.WriteLine(msgstring);

            }
            catch (Exception e)
            {
                // print exception

                try
                {
                    // The fallback leaves out the original message, and the empty inner catch
                    // keeps PrintMsg from ever throwing.
                    string msg = string.Format("{0} - Print message failed. Error: {1}", logPrefix, e.ToString());
                    Console.WriteLine(msg);
                    Trace.WriteLine(msg);
                }
                catch
                {
                }
            }

        }

        private static Boolean ParseCommandLine(string[] args, ref ServiceIdent ident)
        {

            // The first occurrence of each parameter wins, because later duplicates fail the ""
            // and <= 0 checks and are ignored.
            ident.CleanUp();

            // parse parameters

            foreach (string argument in args)
            {
                string parameter;

                if (GetCommandLineParameter("Name", argument, out parameter) && ident.Name == "")
                {
                    ident.Name = parameter;
                    continue;
                }

                if (GetCommandLineParameter("PID", argument, out parameter) && ident.Pid <= 0)
                {
                    // Convert.ToInt32 throws on a non-numeric value, and Main's catch turns that
                    // into -1.
                    ident.Pid = Convert.ToInt32(parameter);
                    continue;
                }

                if (GetCommandLineParameter("TO", argument, out parameter) && ident.WaitTimeout <= 0)
                {
                    // The value is in seconds and is reused for the stop, kill and start waits.
                    ident.WaitTimeout = Convert.ToInt32(parameter);
                    continue;
                }

                if (GetCommandLineParameter("MN", argument, out parameter) && ident.MutexName == "")
                {
                    ident.MutexName = parameter;
                    continue;
                }
                
            }

            // Check parameter error

            if (ident.Name == "")
            {
                PrintMsg("Missing -Name:[service name] parameter");
                return false;
            }

            if (ident.Pid <= 0)
            {
                PrintMsg("Missing -PID:[service process id] parameter");
                return false;
            }

            if (ident.WaitTimeout <= 0)
            {
                PrintMsg("Missing -TO:[wait for service stop timeout in second] parameter");
                return false;
            }

            if (ident.MutexName != "")
            {
                // Opens or creates the named mutex without taking ownership of it.
                ident.IdentMutex = new Mutex(false, ident.MutexName);
            }

            return true;
        }

        // One compare route : '-' or '/' + name + ':' contain,  inside this route is case insensitive

        private static Boolean GetCommandLineParameter(string parameterName, string argument, out string res)
        {

            // Both are lowered, so "/pid:" matches "-PID:".
            string  name    = parameterName.ToLower();
            string  arg     = argument.ToLower();

            res = "";

            // '-' or '/' + name + ':'

            arg = arg.ToLower();

            if (!(arg.Contains("-" + name + ":")) && 
                !(arg.Contains("/" + name + ":")))
            {
                return false; // error, format not match
            }

            // Get value 

            res = argument.Remove(0, name.Length + 2); // remove '-' or '/' + name + ':'
            // The value is cut from the original argument, so its case is kept: "-Name:MySvc"
            // loses 4 + 2 = 6 characters and becomes "MySvc".
            res = res.Trim(' ');

            return true;
        }


        private static void TerminateProcess(Process process, int waitTimeout)
        {
            // Kill returns without waiting, so the exit is awaited by polling below.
            process.Kill();

            if (!WaitForExit(process, waitTimeout * 1000))
            {
                // Reaches Main's outer catch, or whichever catch encloses the caller.
                throw new Exception("Terminate service fail");
            }

            PrintMsg("Service terminated.");
        }

        // Mono's Process.WaitForExit returns at once for a process that this one did not start;
        // HasExited follows such a process too, so the wait polls it.
        private static bool WaitForExit(Process process, int milliseconds)
        {
            // The wait polls every 100 ms, so the timeout can be overshot by up to about one
            // interval, and a process that has already exited returns true at once.
            Stopwatch watch = Stopwatch.StartNew();

            while (!process.HasExited)
            {
                // For example, 30000 ms gives about 300 polls before returning false.
                if (watch.ElapsedMilliseconds >= milliseconds)
                {
                    return false;
                }
                Thread.Sleep(100);
            }

            return true;
        }

    }
}
