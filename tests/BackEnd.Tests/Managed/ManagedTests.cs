/*
 * Runs the streaming server in managed mode against a ManagementStandIn started for each test, and
 * checks the traffic between them. The cases cover the login and configuration, the
 * AM_StreamingCommand that sends the device server to the server's streaming port, frames reaching
 * the SVG HTTP page, sendcmd.cgi commands forwarded as AM_ButtonAction and AM_QuitAlert, and
 * parameters written back to the settings file. StartManagement builds the management side from
 * text commands, and ManagedHost points the server's settings at its port. Tests then poll with
 * WaitFor and WaitForCommand, reading ReceivedCommands under its lock. Get speaks raw HTTP/1.0 to
 * a port derived from the camera UID.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using BackEnd.Tests.StreamingServer;
using GARVAREN.VM.AnalyticsStreamingServer;
using GARVAREN.VM.CommonEnums;
using GARVAREN.VM.Messaging.Commands;
using ManagementServerStandIn;
using Xunit;
using AES = ServiceManager.AES;

namespace BackEnd.Tests.Managed
{
    /// <summary>
    /// Managed mode from the server's start (AnalyticsStreamingServer.Start) against the
    /// management stand-in, which logs the server in, hands out one camera and, as device server,
    /// sends that camera's frames (a rectangle 100,120 40x80) where the server's AM_StreamingCommand
    /// says. Each test has its own camera UID.
    /// </summary>
    [Collection("Machine")]
    public class ManagedTests
    {
        [Fact]
        public void Login_GetsTheConfiguration_AndTheDeviceServerIsToldWhereToStream()
        {
            // The same password goes to both sides here, so the login is accepted;
            // WrongPassword_IsRefused gives ManagedHost a different one.
            using (var management = StartManagement(1900061, "secret"))
            using (var host = ManagedHost(management, "secret", 1900061))
            {
                host.Start();
                // Receivers of earlier tests in this process still hold their streams, so the
                // commands are told apart by camera.
                AM_StreamingCommand start = (AM_StreamingCommand)WaitForCommand(management, c => (c as AM_StreamingCommand)?.CameraUID == 1900061);

                Assert.True(ManagementConnectionServer.Connected);
                // The command must start metadata streaming to the loopback address at
                // StreamingBasePort, which ManagedHost took from a free port.
                Assert.Equal((int)StreamingCommand.StartMetaData, start.StreamingCommand);
                Assert.Equal("127.0.0.1", start.DestinationIP);
                Assert.Equal(host.Settings.StreamingBasePort, start.DestinationPort);
                // WaitForCommand returns the first match in the whole received list, so the camera
                // filter keeps reports left by earlier tests from matching.
                AM_MetadataConnection connected = (AM_MetadataConnection)WaitForCommand(management, c => (c as AM_MetadataConnection)?.CameraUID == 1900061);
                Assert.True(connected.Connected);
                // The accepted user name in the log is the one both StartManagement and
                // ManagedHost set.
                Assert.Contains("MA_UserAccepted: Username:analytics1", host.LogText);
            }
        }

        [Fact]
        public void ADeviceServerThatDoesNotResolve_LeavesOutOnlyItsCameras()
        {
            using (var management = StartManagement(1900066, "secret"))
            using (var host = ManagedHost(management, "secret", 1900066))
            {
                host.Start();
                // CameraConfigList can still be null before the configuration arrives; the
                // null-conditional gives null then, and the comparison with true turns that into
                // false.
                WaitFor(() => CameraConfiguration.CameraConfigList?.Any(c => c.Camera.CameraUID == 1900066) == true);

                // The same configuration with a device server ahead of it whose name does not resolve.
                GARVAREN.VM.SysConf.VMSystem system = management.Input.BuildSystem();
                // The extra device server comes from a second BuildSystem result and is placed at
                // index 0 of system's list, so the resolvable device server follows it.
                GARVAREN.VM.SysConf.DeviceServerCnf unresolved = management.Input.BuildSystem().DeviceServerList[0];
                // Names under the reserved .invalid top-level domain never resolve in DNS.
                unresolved.DeviceServerIP = "no-such-device-server.invalid";
                // Its camera gets a different UID, so the assertion can tell the two device
                // servers' cameras apart.
                unresolved.VideoDeviceList[0].VideoDeviceCameraList[0].CameraUID = 1900067;
                system.DeviceServerList.Insert(0, unresolved);
                // CameraConfigInit is called directly with the altered system; the assertion below
                // expects the list it leaves to hold only the resolvable server's camera.
                CameraConfiguration.CameraConfigInit(system);

                // 1900067 from the unresolvable server is left out, while 1900066 from the server
                // after it is still there.
                Assert.Equal(new uint[] { 1900066 }, CameraConfiguration.CameraConfigList.Select(c => c.Camera.CameraUID));
            }
        }

        [Fact]
        public void WrongPassword_IsRefused_AndNoConfigurationIsAsked()
        {
            using (var management = StartManagement(1900062, "secret"))
            using (var host = ManagedHost(management, "wrong", 1900062))
            {
                host.Start();
                // The refusal is seen only in the log, so the test waits for that text before it
                // looks at the commands.
                WaitFor(() => host.LogText.Contains("refused user 'analytics1'"));

                XmlCommand[] received;
                // ReceivedCommands is filled from another thread; copying it under its lock gives
                // one fixed snapshot for both checks.
                lock (management.ReceivedCommands)
                    received = management.ReceivedCommands.ToArray();
                Assert.Contains(received, c => c.ID == XmlCommandID.AM_UserRegistration);
                // The registration was sent, but after a refused login no configuration request
                // may follow.
                Assert.DoesNotContain(received, c => c.ID == XmlCommandID.AM_RequestXMLConfig);
            }
        }

        [Fact]
        public void DeviceServerFrames_ReachTheSvgFrameOfTheirCamera()
        {
            using (var management = StartManagement(1900063, "secret"))
            using (var host = ManagedHost(management, "secret", 1900063))
            {
                host.Start();
                string frame = null;
                // Get returns an empty string while the port is not open yet, so polling for a
                // rect also waits for the SVG server to start; frame keeps the last response.
                WaitFor(() => (frame = Get(host, 1900063, "svg_current_frame.cgi")).Contains("<rect "));

                Assert.Contains("<title>GARVAREN SVG Frame - Cam1 - 1900063</title>", frame);
                // These are the position and size that StartManagement gave the camera with its
                // object command.
                Assert.Contains("<rect x=\"100\" y=\"120\" width=\"40\" height=\"80\"", frame);
                Assert.Contains("MetaSemanticType=\"AlertObj_Current\"", frame);
            }
        }

        [Fact]
        public void SendCmd_QuitAlert_ReachesManagement()
        {
            using (var management = StartManagement(1900064, "secret"))
            using (var host = ManagedHost(management, "secret", 1900064, s =>
            {
                // Alarm triggering by TCP notification on a free port is switched on through the
                // configure hook, which ManagedHost runs after its own values.
                s.EnableTriggerOnActivityOrAlarm = true;
                s.TriggerRemoteAlarm = true;
                s.TriggerRemoteVMSType = (int)TriggerRemoteVMSType.TCPNotification;
                s.TriggerRemotePort = ServerHost.FreePort();
            }))
            {
                host.Start();
                // The camera must already be streaming before commands are sent to it.
                WaitFor(() => Get(host, 1900064, "svg_current_frame.cgi").Contains("<rect "));

                // An untyped QuitAlert is answered with 200 and forwarded as a camera quit button
                // action, with the camera UID in AddData1.
                Assert.StartsWith("HTTP/1.0 200", Get(host, 1900064, "sendcmd.cgi?command=QuitAlert"));
                AM_ButtonAction button = (AM_ButtonAction)WaitForCommand(management, c => c.ID == XmlCommandID.AM_ButtonAction);
                Assert.Equal((int)ButtonFunctionType.CameraQuitAlert, button.ButtonFunctionType);
                Assert.Equal(1900064, button.AddData1);

                // A typed quit names the alert the management server inserted for this camera.
                management.Execute("alert 1900064 1 4711");
                WaitFor(() => SvgStreams.GetAlertData(1900064, 1) != null);
                Assert.StartsWith("HTTP/1.0 200", Get(host, 1900064, "sendcmd.cgi?command=QuitAlert_Detection"));
                AM_QuitAlert quit = (AM_QuitAlert)WaitForCommand(management, c => c.ID == XmlCommandID.AM_QuitAlert);
                Assert.Equal(4711, quit.AlertKey);
                Assert.Equal(1900064u, quit.AlertDeviceUID);
                Assert.Equal(1, quit.AlertType);
                // A command name the server does not know is answered with 400.
                Assert.StartsWith("HTTP/1.0 400", Get(host, 1900064, "sendcmd.cgi?command=NoSuchCommand"));
            }
        }

        [Fact]
        public void ChangedServiceParameter_IsWrittenToTheSettingsFile_AndTheServiceRestarts()
        {
            using (var management = StartManagement(1900065, "secret"))
            using (var host = ManagedHost(management, "secret", 1900065))
            // The restart helper is taken as already running, so this process is not restarted.
            using (var restartActive = new Mutex(false, string.Format("##GARVAREN::{0}::{1}&&", System.Diagnostics.Process.GetCurrentProcess().Id, "VMAnalyticsStreamingServer")))
            {
                // Both parameters are set in the management input before Start, so they arrive
                // with the configuration the login fetches.
                management.Input.SetParameter("TriggerRemotePort", "9100");
                management.Input.SetParameter("HttpUserPassword", "webpw");
                host.Start();
                // The test waits for the restart attempt that finds the mutex taken, and only then
                // reads the settings file.
                WaitFor(() => host.LogText.Contains("Restart Service: Restart is already active."));

                string settings = File.ReadAllText(host.SettingsFile);
                Assert.Contains("<TriggerRemotePort>9100</TriggerRemotePort>", settings);
                // The file must hold the password in the form AES.EncryptPasswordString gives with
                // false, not the plain value.
                Assert.Contains("<HttpUserPassword>" + AES.EncryptPasswordString("webpw", false) + "</HttpUserPassword>", settings);
                Assert.Contains("UpdateServiceSettings: created file", host.LogText);
            }
        }

        /// <summary>
        /// Starts the management side with one camera named Cam1, one object rectangle and, if
        /// asked, an alarm. Its port comes from ManagementStandIn.FreePort and is read back by
        /// ManagedHost through management.Input.Port.
        /// </summary>
        internal static ManagementStandIn StartManagement(uint cameraUID, string password, bool alarm = false)
        {
            var input = new StandInInput { Port = ManagementStandIn.FreePort(), UserName = "analytics1", Password = password, FrameInterval = 200 };
            input.Apply(string.Format("camera {0} 1 Cam1 OutdoorObjectDetection", cameraUID));
            input.Apply(string.Format("object {0} 100 120 40 80", cameraUID));
            if (alarm)
                input.Apply(string.Format("alarm {0} 1", cameraUID));
            var management = new ManagementStandIn(input);
            management.Start();
            return management;
        }

        /// <summary>
        /// Managed settings logging in to the stand-in; the SVG server of the camera listens on a
        /// free port (its port is the camera UID's offset from 1900000 above HttpStreamingBasePort).
        /// </summary>
        internal static ServerHost ManagedHost(ManagementStandIn management, string password, uint cameraUID, Action<AnalyticsStreamingServer.ServiceSettings> configure = null)
        {
            return new ServerHost(s =>
            {
                s.StandaloneMode = false;
                s.ServerPort = management.Input.Port;
                s.UserName = "analytics1";
                // The settings carry the password encrypted, as the server reads it.
                s.Password = AES.EncryptPasswordString(password);
                s.StreamingBasePort = ServerHost.FreePort();
                // Example: for UID 1900063 the offset is 63; if FreePort returns 40000,
                // HttpStreamingBasePort becomes 39937, and the camera's port is 39937 + 63 =
                // 40000, the free one.
                s.HttpStreamingBasePort = ServerHost.FreePort() - (int)(cameraUID - 1900000);
                // configure runs after the values above, so a test can override any of them.
                configure?.Invoke(s);
            });
        }

        /// <summary>
        /// Sends one HTTP/1.0 GET to the camera's port with Basic credentials for admin with an
        /// empty password, and reads until the server closes the connection.
        /// </summary>
        private static string Get(ServerHost host, uint cameraUID, string path)
        {
            try
            {
                // Same port formula as in ManagedHost: base port plus the UID's offset from
                // 1900000.
                using (var client = new System.Net.Sockets.TcpClient("127.0.0.1", (int)(cameraUID - 1900000) + host.Settings.HttpStreamingBasePort))
                {
                    // A 5-second receive timeout keeps a stalled server from hanging the test; it
                    // surfaces as an IOException and turns into the empty result.
                    client.ReceiveTimeout = 5000;
                    byte[] request = Encoding.ASCII.GetBytes(string.Format("GET /local/all/{0} HTTP/1.0\r\nAuthorization: Basic {1}\r\n\r\n", path, Convert.ToBase64String(Encoding.ASCII.GetBytes("admin:"))));
                    client.GetStream().Write(request, 0, request.Length);
                    return new StreamReader(client.GetStream(), Encoding.ASCII).ReadToEnd();
                }
            }
            catch (Exception e) when (e is IOException || e is System.Net.Sockets.SocketException)
            {
                // An empty string lets callers keep polling while the server is not listening yet.
                return string.Empty;
            }
        }

        /// <summary>
        /// Polls under the list's lock for the first received command that matches. If none appears
        /// within WaitFor's 10 seconds, the test fails there.
        /// </summary>
        private static XmlCommand WaitForCommand(ManagementStandIn management, Func<XmlCommand, bool> match)
        {
            XmlCommand command = null;
            WaitFor(() =>
            {
                lock (management.ReceivedCommands)
                    command = management.ReceivedCommands.FirstOrDefault(match);
                return command != null;
            });
            return command;
        }

        /// <summary>
        /// Polls every 50 ms until the condition holds or the time is up. It then evaluates the
        /// condition once more, so a late success still passes and a timeout becomes an assertion
        /// failure; lambdas with side effects run that extra time too.
        /// </summary>
        internal static void WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.UtcNow < end)
                Thread.Sleep(50);
            Assert.True(condition());
        }
    }
}
