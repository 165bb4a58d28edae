// Stand-in for the Windows service control manager (System.ServiceProcess.ServiceController),
// which Mono does not implement on Linux. A service exists when
// HKLM\SYSTEM\CurrentControlSet\Services\<name> holds ImagePath (a command line: program and
// arguments). Start runs that command and keeps the process id and start time under the service
// key, so every process on the machine sees the same state; Stop ends that process; Status is
// Running while that process lives, else Stopped.
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;

namespace System.ServiceProcess
{
    public class ServiceController : Component
    {
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";
        private const string ProcessIdValue = "ProcessId";
        private const string ProcessStartValue = "ProcessStartTime";

        private readonly string name;
        private ServiceControllerStatus status;
        private bool statusGenerated;

        public ServiceController(string name)
        {
            this.name = name;
        }

        public string ServiceName
        {
            get { return name; }
        }

        /// <summary>
        /// Read once and kept until Refresh or Close, as the framework's controller does.
        /// </summary>
        public ServiceControllerStatus Status
        {
            get
            {
                if (!statusGenerated)
                {
                    using (RegistryKey key = OpenServiceKey(false))
                    {
                        status = ServiceProcess(key) != null ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
                    }
                    statusGenerated = true;
                }
                return status;
            }
        }

        /// <summary>
        /// The services registered on this machine: the subkeys of Services that hold ImagePath.
        /// </summary>
        public static ServiceController[] GetServices()
        {
            var services = new Collections.Generic.List<ServiceController>();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey))
            {
                if (key != null)
                {
                    foreach (string serviceName in key.GetSubKeyNames())
                    {
                        using (RegistryKey serviceKey = key.OpenSubKey(serviceName))
                        {
                            if (serviceKey != null && serviceKey.GetValue("ImagePath") != null)
                            {
                                services.Add(new ServiceController(serviceName));
                            }
                        }
                    }
                }
            }
            return services.ToArray();
        }

        public void Start()
        {
            using (RegistryKey key = OpenServiceKey(true))
            {
                if (ServiceProcess(key) != null)
                {
                    throw new InvalidOperationException(string.Format("Cannot start service {0} on computer '.'. An instance of the service is already running.", name));
                }

                string program, arguments;
                SplitCommandLine(key.GetValue("ImagePath").ToString(), out program, out arguments);
                Process process;
                try
                {
                    process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false });
                }
                catch (Exception e)
                {
                    throw new InvalidOperationException(string.Format("Cannot start service {0} on computer '.'.", name), e);
                }
                key.SetValue(ProcessIdValue, process.Id, RegistryValueKind.DWord);
                key.SetValue(ProcessStartValue, process.StartTime.Ticks.ToString(CultureInfo.InvariantCulture));
            }
        }

        public void Stop()
        {
            using (RegistryKey key = OpenServiceKey(true))
            {
                Process process = ServiceProcess(key);
                if (process == null)
                {
                    throw new InvalidOperationException(string.Format("Cannot stop {0} service on computer '.'. The service has not been started.", name));
                }
                // A stop request: SIGTERM lets the service run its OnStop (mono-service removes its lock file);
                // one that has not ended after ten seconds is killed.
                Process.Start("kill", "-TERM " + process.Id).WaitForExit();
                for (int i = 0; i < 100 && !process.HasExited; i++) Thread.Sleep(100);
                if (!process.HasExited) process.Kill();
                key.DeleteValue(ProcessIdValue, false);
                key.DeleteValue(ProcessStartValue, false);
            }
        }

        public void Refresh()
        {
            statusGenerated = false;
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime start = DateTime.UtcNow;
            Refresh();
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow - start > timeout)
                {
                    throw new TimeoutException("Time out has expired and the operation has not been completed.");
                }
                Thread.Sleep(250);
                Refresh();
            }
        }

        public void Close()
        {
            statusGenerated = false;
        }

        private RegistryKey OpenServiceKey(bool writable)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(ServicesKey + "\\" + name, writable);
            if (key == null || key.GetValue("ImagePath") == null)
            {
                if (key != null)
                {
                    key.Close();
                }
                throw new InvalidOperationException(string.Format("Service {0} was not found on computer '.'.", name));
            }
            return key;
        }

        /// <summary>
        /// The process that Start recorded, while it still runs; null otherwise. The start time
        /// (read to within a second, as Mono derives it anew in each process) tells it from a
        /// later process that got the same id.
        /// </summary>
        private static Process ServiceProcess(RegistryKey key)
        {
            object pid = key.GetValue(ProcessIdValue);
            object startTime = key.GetValue(ProcessStartValue);
            if (pid == null || startTime == null)
            {
                return null;
            }
            try
            {
                Process process = Process.GetProcessById((int)pid);
                if (!process.HasExited &&
                    Math.Abs(process.StartTime.Ticks - long.Parse(startTime.ToString(), CultureInfo.InvariantCulture)) < TimeSpan.TicksPerSecond)
                {
                    return process;
                }
            }
            catch (ArgumentException)
            {
                // no process has this id any more
            }
            catch (InvalidOperationException)
            {
                // the process ended while it was looked at
            }
            return null;
        }

        /// <summary>
        /// Splits an ImagePath as Windows reads it: the program is quoted or ends at the first
        /// space; the rest are its arguments.
        /// </summary>
        private static void SplitCommandLine(string commandLine, out string program, out string arguments)
        {
            commandLine = commandLine.Trim();
            int end;
            if (commandLine.StartsWith("\""))
            {
                end = commandLine.IndexOf('"', 1);
                program = end < 0 ? commandLine.Substring(1) : commandLine.Substring(1, end - 1);
                end = end < 0 ? commandLine.Length : end + 1;
            }
            else
            {
                end = commandLine.IndexOf(' ');
                end = end < 0 ? commandLine.Length : end;
                program = commandLine.Substring(0, end);
            }
            arguments = commandLine.Substring(end).Trim();
        }
    }
}
