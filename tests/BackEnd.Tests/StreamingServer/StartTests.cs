/*
 * Starts the server through ServerHost and checks its start and stop behavior from outside: files
 * served over HTTP, log contents, commands sent on the netterm TCP port, a ServiceCmds.ini run at
 * start, and the handling of an unreadable settings file or a missing registry value. Tests that
 * flip static ServiceCmds flags set them to false first and again in finally, so the asserts prove
 * the server set them and later tests start from false. The Machine collection keeps these tests
 * from running alongside other tests that change the same registry values.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using GARVAREN.VM.AnalyticsStreamingServer;
using Microsoft.Win32;
using Xunit;
using ServiceSettings = AnalyticsStreamingServer.ServiceSettings;

namespace BackEnd.Tests.StreamingServer
{
    [Collection("Machine")]
    public class StartTests
    {
        [Fact]
        public void Start_ServesWwwrootAndLogsUntilStopped()
        {
            using (var host = new ServerHost())
            {
                File.WriteAllText(Path.Combine(host.Folder, "wwwroot", "page.html"), "<p>served</p>");
                // The port comes from the settings that ServerHost wrote, so the URL matches the
                // server's HTTP binding.
                string url = string.Format("http://127.0.0.1:{0}/page.html", host.Settings.HttpServerPort);

                host.Start();
                using (var client = new WebClient())
                    Assert.Equal("<p>served</p>", client.DownloadString(url));
                // The log is read after Stop, so the checks cover the shutdown message as well.
                host.Stop();

                string log = host.LogText;
                Assert.Contains("Service begins to start", log);
                Assert.Contains("Service started", log);
                Assert.Contains("Shutdown:False finished", log);
                // Once stopped, nothing answers on the port, so the download throws WebException.
                using (var client = new WebClient())
                    Assert.Throws<WebException>(() => client.DownloadString(url));
            }
        }

        [Fact]
        public void Log_RollsOverOnceTheBaseFileIsFull()
        {
            using (var host = new ServerHost(s => { s.BaseLogFileMaxSize = 0; s.RollingLogFileMaxSize = 0; }))
            {
                host.Start();
                host.Stop();

                // With no room in either file the base file keeps the first line, the rolling file
                // the last one and its .bak the one before.
                string baseFile = Path.Combine(host.LogFolder, "VMAnalyticsStreamingServer.log");
                string rolling = Path.Combine(host.LogFolder, "VMAnalyticsStreamingServer_rolling.log");
                Assert.Single(File.ReadAllLines(baseFile));
                Assert.Contains("Shutdown:False finished", File.ReadAllText(rolling));
                Assert.True(File.Exists(Path.ChangeExtension(rolling, ".bak")));
            }
        }

        [Fact]
        public void NettermLines_ReachServiceCmds_AndClientsGetTheLog()
        {
            using (var host = new ServerHost())
            {
                // Forced to false before start, so the assert after the loop shows the command
                // turned it on.
                ServiceCmds.printRxHttpCommands = false;
                host.Start();
                try
                {
                    using (var client = new TcpClient("127.0.0.1", host.NettermPort))
                    {
                        // A 5000 ms timeout makes ReadLine throw instead of blocking if the
                        // expected line never comes.
                        client.ReceiveTimeout = 5000;
                        var reader = new StreamReader(client.GetStream());
                        // AutoFlush with a CRLF NewLine sends each command at once as its own
                        // line.
                        var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                        writer.WriteLine("PRT_RX_HTTP_CMD_ON");
                        writer.WriteLine("NO_SUCH_COMMAND x");

                        // The worker handles the lines in order, so the second one's log line
                        // comes after the first command ran.
                        string line;
                        // Skips every log line sent to the client until the unknown-command line;
                        // a null from ReadLine means the connection closed, and Assert.NotNull
                        // then fails.
                        while ((line = reader.ReadLine()) != null && !line.Contains("Unknown Netterm Command: NO_SUCH_COMMAND"))
                        {
                        }
                        Assert.NotNull(line);
                        Assert.True(ServiceCmds.printRxHttpCommands);
                    }
                }
                finally
                {
                    ServiceCmds.printRxHttpCommands = false;
                }
            }
        }

        [Fact]
        public void ServiceCmdsIni_BesideTheSettings_IsRunAtStart()
        {
            using (var host = new ServerHost())
            {
                ServiceCmds.printTxTcpServerCommands = false;
                // The file is placed in the same folder as Settings.xml.
                File.WriteAllText(Path.Combine(host.Folder, "ServiceCmds.ini"), "PRT_TX_TCPSERVER_CMD_ON\r\n");
                try
                {
                    host.Start();
                    Assert.True(ServiceCmds.printTxTcpServerCommands);
                }
                finally
                {
                    ServiceCmds.printTxTcpServerCommands = false;
                }
            }
        }

        [Theory]
        [InlineData(null)]
        [InlineData("<ServiceSettings><StandaloneMode>yes</StandaloneMode>")]
        public void Start_WithUnreadableSettings_LogsTheErrorAndKeepsTheSettingsInForce(string content)
        {
            var trace = new LineCollector();
            using (var host = new ServerHost())
            {
                // Null deletes the settings file; the other case is XML whose root element is
                // never closed. Either way deserialization fails.
                if (content == null)
                    File.Delete(host.SettingsFile);
                else
                    File.WriteAllText(host.SettingsFile, content);
                // A known instance is made current so Assert.Same can show that the failed load
                // left this exact object in place.
                var inForce = new ServiceSettings { StandaloneMode = true, DisableSVGServer = true };
                SettingsReader.SrvSettings = inForce;

                // The listener is attached only around Start and removed in finally, so it
                // collects nothing from other tests, even when Start throws.
                Trace.Listeners.Add(trace);
                try
                {
                    host.Start();
                }
                finally
                {
                    Trace.Listeners.Remove(trace);
                }

                Assert.Contains(trace.Lines, l => l.Contains("SettingsXML.LoadSettingsXML: " + host.SettingsFile));
                Assert.Contains(trace.Lines, l => l.Contains("could not read deserialize XML"));
                Assert.Same(inForce, SettingsReader.SrvSettings);
            }
        }

        [Fact]
        public void Start_WithoutRegistryPath_ReturnsWithoutStarting()
        {
            using (var host = new ServerHost())
            {
                // Only SettingsFile is deleted; NettermServerPort stays, so the server has a port
                // but no settings path.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SettingsXML.ParametersKey.Substring(@"HKEY_LOCAL_MACHINE\".Length), true))
                    key.DeleteValue("SettingsFile", false);

                host.Start();

                // No log folder and no listener on the netterm port show Start returned before
                // doing either; the TcpClient constructor throws SocketException when the
                // connection is refused, so Close is never reached.
                Assert.False(Directory.Exists(host.LogFolder));
                Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", host.NettermPort).Close());
            }
        }

        /// <summary>
        /// Write and WriteLine both store the message as its own entry, so text written in several
        /// pieces shows up as several entries and each check looks inside single entries.
        /// ConcurrentQueue allows trace output from any thread.
        /// </summary>
        private class LineCollector : TraceListener
        {
            public ConcurrentQueue<string> Lines { get; } = new ConcurrentQueue<string>();

            public override void Write(string message)
            {
                Lines.Enqueue(message);
            }

            public override void WriteLine(string message)
            {
                Lines.Enqueue(message);
            }
        }
    }
}
