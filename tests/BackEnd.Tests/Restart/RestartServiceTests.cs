/*
 * Registers a uniquely named service under the registry's Services key, then invokes the
 * RestartService entry point by reflection. Each test checks the exit code and what happened to
 * the service and its process. A pid file written at each start tells the old process from the new
 * one, and Dispose stops the service and removes its key after each test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace BackEnd.Tests.Restart
{
    /// <summary>
    /// RestartService.exe's Main, as 001 runs it to restart itself, on a service registered by the
    /// registry (stubs/ServiceControl runs its ImagePath).
    /// </summary>
    [Collection("Machine")]
    public class RestartServiceTests : IDisposable
    {
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services\";
        /// <summary>
        /// xUnit creates a new instance for each test, so each test registers its own service name.
        /// </summary>
        private readonly string name = "BackEndTests-Restart-" + Guid.NewGuid().ToString("N");

        private void Register(string imagePath)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(ServicesKey + name))
                key.SetValue("ImagePath", imagePath);
        }

        /// <summary>
        /// Polls for up to 5 seconds and needs non-empty content, since the file can exist before
        /// the id is written into it.
        /// </summary>
        private static int ReadPid(string pidFile)
        {
            for (int i = 0; i < 50; i++)
            {
                if (File.Exists(pidFile) && File.ReadAllText(pidFile).Trim().Length > 0)
                    return int.Parse(File.ReadAllText(pidFile).Trim());
                Thread.Sleep(100);
            }
            throw new TimeoutException("the service wrote no process id");
        }

        private static int RunMain(params string[] args)
        {
            MethodInfo main = Assembly.Load("RestartService").EntryPoint;
            // Main's int result is the exit code: 0 on success and -1 on failure in the tests
            // below.
            return (int)main.Invoke(null, new object[] { args });
        }

        public void Dispose()
        {
            using (var service = new ServiceController(name))
            {
                // Stop throws InvalidOperationException when the service cannot be stopped. That
                // is ignored so the key is still deleted.
                try { service.Stop(); } catch (InvalidOperationException) { }
            }
            // Passing false lets the call return quietly when the key is already gone.
            Registry.LocalMachine.DeleteSubKeyTree(ServicesKey + name, false);
        }

        [Fact]
        public void Main_StopsTheServiceAndStartsItAgain()
        {
            // The service writes its process id to a file each time it starts.
            string pidFile = Path.GetTempFileName();
            // GetTempFileName creates the file, so it is deleted to make ReadPid wait for the
            // service's own write.
            File.Delete(pidFile);
            // exec replaces the shell with sleep, so the pid echoed as $$ belongs to the running
            // service process.
            Register("sh -c \"echo $$ > " + pidFile + "; exec sleep 30\"");
            new ServiceController(name).Start();
            int oldPid = ReadPid(pidFile);
            Process old = Process.GetProcessById(oldPid);
            // Deleting the file before the restart makes the next ReadPid return only the new
            // process's id.
            File.Delete(pidFile);

            Assert.Equal(0, RunMain("-Name:" + name, "-PID:" + oldPid, "-TO:10"));

            Assert.True(old.HasExited);
            int newPid = ReadPid(pidFile);
            Assert.NotEqual(oldPid, newPid);
            Assert.False(Process.GetProcessById(newPid).HasExited);
            File.Delete(pidFile);
        }

        [Fact]
        public void Main_WhenStopFails_EndsTheProcessByPidAndStartsTheService()
        {
            Register("sleep 30");
            // Started outside the stand-in and not by this process, as a service process is.
            var shell = Process.Start(new ProcessStartInfo("sh", "-c \"sleep 30 > /dev/null & echo $!\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // The shell echoes $!, the pid of the background sleep, which is read here to get hold
            // of that process.
            Process running = Process.GetProcessById(int.Parse(shell.StandardOutput.ReadToEnd().Trim()));

            // The service was never started through its controller, so Main must end the process
            // by its pid and then start the service.
            Assert.Equal(0, RunMain("-Name:" + name, "-PID:" + running.Id, "-TO:10"));

            Assert.True(running.HasExited);
            Assert.Equal(ServiceControllerStatus.Running, new ServiceController(name).Status);
        }

        [Theory]
        [InlineData("-PID:4242", "-TO:10")]
        [InlineData("-Name:{0}", "-TO:10")]
        [InlineData("-Name:{0}", "-PID:4242")]
        public void Main_RefusesAMissingParameter(string first, string second)
        {
            // Each case leaves out one of -Name, -PID and -TO.
            Assert.Equal(-1, RunMain(string.Format(first, name), string.Format(second, name)));
        }

        [Fact]
        public void Main_WithAPidThatNoProcessHas_FailsAndStartsNothing()
        {
            Register("sleep 30");

            Assert.Equal(-1, RunMain("-Name:" + name, "-PID:999999", "-TO:10"));

            Assert.Equal(ServiceControllerStatus.Stopped, new ServiceController(name).Status);
        }

        [Fact]
        public void Main_FailsWhenTheServiceCannotStart()
        {
            Register("/nonexistent/service-program");
            Process running = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false });

            Assert.Equal(-1, RunMain("-Name:" + name, "-PID:" + running.Id, "-TO:10"));

            // Main still ends the old process even though starting the service fails.
            Assert.True(running.WaitForExit(1000));
        }
    }
}
