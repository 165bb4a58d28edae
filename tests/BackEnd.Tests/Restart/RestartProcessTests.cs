/*
 * Runs the restart helper's argument parsing and restart logic in process. sleep serves as the
 * process to end and touch as the program to start; the file touch creates proves the program ran.
 */
using System;
using System.Diagnostics;
using System.IO;
using RestartProcess;
using Xunit;

namespace BackEnd.Tests.Restart
{
    /// <summary>
    /// RestartProcess.exe's job through its own classes: the command line parsed as Main parses it,
    /// then the restart: end the old process, wait the delay, start the program with its arguments.
    /// </summary>
    public class RestartProcessTests
    {
        [Fact]
        public void Restart_KillsTheOldProcess_WaitsTheDelay_StartsTheProgramWithItsArguments()
        {
            // The argument holds a space and must reach the program as one argument.
            string started = Path.Combine(Path.GetTempPath(), "restart " + Guid.NewGuid().ToString("N"));
            // sleep 30 outlives the test's waits, so the process is still running when Restart has
            // to end it.
            Process old = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false });
            try
            {
                RestartProcessArgs args = RestartProcessArgs.ParseCommandLine(
                    new[] { "--kill=" + old.Id, "--delay=1", "touch", started });
                Stopwatch watch = Stopwatch.StartNew();

                new RestartProcess.RestartProcess(args).Restart();

                Assert.True(old.WaitForExit(5000));
                // The watch spans Restart, so at least the one-second delay must have passed
                // before it returned.
                Assert.True(watch.Elapsed >= TimeSpan.FromSeconds(1));
                // The started program runs on its own, so the file is polled for up to 5 seconds:
                // 50 tries at 100 ms each.
                for (int i = 0; i < 50 && !File.Exists(started); i++)
                    System.Threading.Thread.Sleep(100);
                Assert.True(File.Exists(started));
            }
            finally
            {
                // Cleanup runs even on failure, so no sleep process or temporary file is left
                // behind.
                if (!old.HasExited) old.Kill();
                File.Delete(started);
            }
        }

        [Theory]
        [InlineData(new[] { "--delay=1" }, "Too few arguments.")]
        [InlineData(new[] { "--kill", "sleep" }, "Invalid syntax: '--kill'.")]
        [InlineData(new[] { "--delay=soon", "sleep" }, "Invalid int value: 'soon'")]
        [InlineData(new[] { "--mode=root", "sleep" }, "Invalid MODE parameter: 'root'")]
        [InlineData(new[] { "--wait=1", "sleep" }, "Unrecognized argument: wait")]
        public void ParseCommandLine_RefusesABadCommandLine(string[] commandLine, string message)
        {
            ArgumentException e = Assert.Throws<ArgumentException>(() => RestartProcessArgs.ParseCommandLine(commandLine));
            Assert.Equal(message, e.Message);
        }

        [Fact]
        public void Restart_WithAPidThatNoProcessHas_ThrowsBeforeStartingTheProgram()
        {
            string started = Path.Combine(Path.GetTempPath(), "restart-" + Guid.NewGuid().ToString("N"));
            // 999999 is taken to be a pid that no process has.
            RestartProcessArgs args = RestartProcessArgs.ParseCommandLine(new[] { "--kill=999999", "touch", started });

            Assert.Throws<ArgumentException>(() => new RestartProcess.RestartProcess(args).Restart());
            // The pause gives a wrongly started touch time to create the file before its absence
            // is checked.
            System.Threading.Thread.Sleep(300);
            Assert.False(File.Exists(started));
        }
    }
}
