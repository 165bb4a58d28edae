/*
 * Checks the alarm-trigger paths end to end: each test starts a ManagementStandIn with an alarm
 * camera, starts a ServerHost configured through ManagedHost, sends "alert" commands, and checks
 * what reaches the receiving side. The TCP and MAD tests own a loopback TcpListener whose port
 * becomes the trigger port, then read a plain line or an HTTP POST from it. The MAE tests pass no
 * listener and instead read EnvironmentManager.Instance.SentMessages or the host log.
 * AssertFramesOfCamera is the shared check that the buffered frames in CustomData all come from
 * Cam1.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using BackEnd.Tests.Managed;
using BackEnd.Tests.StreamingServer;
using GARVAREN.VM.MetaData;
using ManagementServerStandIn;
using VideoOS.Platform;
using VideoOS.Platform.Data;
using Xunit;
using AES = ServiceManager.AES;
using ServiceSettings = AnalyticsStreamingServer.ServiceSettings;

namespace BackEnd.Tests.Triggers
{
    /// <summary>
    /// Alarm triggers by TriggerRemoteVMSType, from the server's start in managed mode: the
    /// management stand-in logs the server in, hands out one camera, plays the device server that
    /// sends its frames (an AlertObj_Current rectangle 100,120 40x80 on 1280x720) and sends the
    /// alert. Each test has its own camera UID, as the event streams are kept per camera.
    /// </summary>
    [Collection("Machine")]
    public class TriggerTests
    {
        [Fact]
        public void TcpNotification_AlertSendsTheTriggerLine()
        {
            // Port 0 lets the OS choose a free port; ManagedHost reads it back from LocalEndpoint,
            // so Start must run first.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using (var management = StartManagement(1900021))
                using (var host = ManagedHost(management, 22001, listener))
                {
                    host.Start();
                    ManagedTests.WaitFor(() => management.DeviceServer.ConnectionCount > 0);
                    management.Execute("alert 1900021 1");
                    // Pending becomes true once the server connects, so the AcceptTcpClient below
                    // does not block.
                    ManagedTests.WaitFor(listener.Pending);
                    // ReadToEnd returns only when the server closes the connection, so the whole
                    // payload must equal the trigger text with no line ending.
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                        Assert.Equal("Motion_Camera_1900021_Trigger", reader.ReadToEnd());
                }
            }
            finally
            {
                // Stop sits in finally so the port is released even when an assertion fails.
                listener.Stop();
            }
        }

        [Fact]
        public void MadNotification_PostsTheAnalyticsEventWithObjectsAndBufferedFrames()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using (var management = StartManagement(1900022))
                using (var host = ManagedHost(management, 22002, listener))
                {
                    host.Start();
                    // A camera's event stream starts with its first frame; an alert before that
                    // is dropped, so it is sent again until the event comes.
                    SendAlertUntil(management, "alert 1900022 1", listener.Pending);

                    XNamespace ns = "urn:milestone-systems";
                    XElement ev = ReceiveMadEvent(listener);
                    XElement header = ev.Element(ns + "EventHeader");
                    Assert.Equal("Alert_Detection", (string)header.Element(ns + "Type"));
                    Assert.Equal("GARVAREN-Analytics-Alarm", (string)header.Element(ns + "Message"));
                    Assert.Equal("127.0.0.1", (string)header.Element(ns + "Source").Element(ns + "Name"));

                    // The expected values are the rectangle scaled to 1280x720 and rounded to
                    // three places: Top 120/720=0.167, Left 100/1280=0.078, Bottom
                    // (120+80)/720=0.278, Right (100+40)/1280=0.109.
                    XElement box = ev.Element(ns + "ObjectList").Element(ns + "Object").Element(ns + "BoundingBox");
                    Assert.Equal(new[] { "0.167", "0.078", "0.278", "0.109" },
                        new[] { "Top", "Left", "Bottom", "Right" }.Select(n => (string)box.Element(ns + n)));

                    string customData = (string)ev.Element(ns + "Vendor").Element(ns + "CustomData");
                    AssertFramesOfCamera(customData);
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void MadNotification_OfOneCamera_CarriesOnlyThatCamerasFrames()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using (var management = StartManagement(1900025))
                {
                    // A second camera, Cam2, with its own object, so its frames could leak into
                    // Cam1's buffer; the host is still given the first camera in the input.
                    management.Input.Apply("camera 1900026 2 Cam2 OutdoorObjectDetection");
                    management.Input.Apply("object 1900026 10 10 20 20");
                    using (var host = ManagedHost(management, 22002, listener, recordAfterEvent: 1))
                    {
                        host.Start();
                        // More than one connection means both cameras are streaming.
                        ManagedTests.WaitFor(() => management.DeviceServer.ConnectionCount > 1);
                        // Frames of both cameras arrive between the alerts; the event is sent a
                        // second after the last one.
                        Thread.Sleep(1000);
                        // Six alerts 250 ms apart span about 1.5 s, so the single event gathers
                        // frames from this whole stretch.
                        for (int i = 0; i < 6; i++)
                        {
                            management.Execute("alert 1900025 1");
                            Thread.Sleep(250);
                        }
                        // The wait starts after the last alert, leaving room for the one-second
                        // recordAfterEvent delay.
                        ManagedTests.WaitFor(listener.Pending);

                        XNamespace ns = "urn:milestone-systems";
                        AssertFramesOfCamera((string)ReceiveMadEvent(listener).Element(ns + "Vendor").Element(ns + "CustomData"));
                    }
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void MaeNotification_LogsInAndSendsTheEventToTheVms()
        {
            // the VMS stand-in accepts this user
            Environment.SetEnvironmentVariable("VMS_STANDIN_USER", "vmsuser:vmspass");
            using (var management = StartManagement(1900023))
            using (var host = ManagedHost(management, 22005, null, "vmspass"))
            {
                host.Start();
                ManagedTests.WaitFor(() => host.LogText.Contains("Login whit user name 'vmsuser' succeeded"));
                EnvironmentManager environment = EnvironmentManager.Instance;
                int earlier = environment.SentMessages.Count;
                // Each lookup iterates a ToArray copy, skips messages sent before this test, and
                // returns the first AnalyticsEvent of the given type from a NewEventCommand, or
                // null.
                Func<string, AnalyticsEvent> sent = type => environment.SentMessages.ToArray().Skip(earlier)
                    .Where(m => m.MessageId == "Server.NewEventCommand")
                    .Select(m => m.Data as AnalyticsEvent).FirstOrDefault(e => e != null && e.EventHeader.Type == type);
                // The lambda re-queries SentMessages on every attempt.
                SendAlertUntil(management, "alert 1900023 1", () => sent("Alert_Detection") != null);

                AnalyticsEvent ev = sent("Alert_Detection");
                Assert.Equal("GARVAREN-Analytics-Alarm", ev.EventHeader.Message);
                Assert.Equal("127.0.0.1", ev.EventHeader.Source.Name);
                // Single also asserts that exactly one object was sent.
                BoundingBox box = ev.ObjectList.Cast<AnalyticsObject>().Single().BoundingBox;
                Assert.Equal(new[] { 0.167, 0.078, 0.278, 0.109 }, new[] { box.Top, box.Left, box.Bottom, box.Right });
                AssertFramesOfCamera(ev.Vendor.CustomData);

                // The camera's metadata connection drops: a technical alert with its own message.
                management.DeviceServer.Dispose();
                // The same lookup is reused with the technical type; the detection event found
                // earlier does not match it.
                ManagedTests.WaitFor(() => sent("Alert_Technic") != null);
                Assert.Equal("GARVAREN-Analytics-Sabotage", sent("Alert_Technic").EventHeader.Message);
            }
        }

        [Fact]
        public void MaeNotification_WrongVmsPassword_IsLoggedAsRefused()
        {
            Environment.SetEnvironmentVariable("VMS_STANDIN_USER", "vmsuser:vmspass");
            using (var management = StartManagement(1900024))
            using (var host = ManagedHost(management, 22005, null, "not-the-password"))
            {
                host.Start();
                // The log text is matched exactly as the server writes it.
                ManagedTests.WaitFor(() => host.LogText.Contains("Milestone Analytics Event: 127.0.0.1 - Invalid credentials"));
                // The whole log is searched, so the refusal must not appear alongside any success
                // line.
                Assert.DoesNotContain("succeeded", host.LogText);
            }
        }

        /// <summary>
        /// Base64 frames each followed by '*': the metadata streams the camera (Cam1) sent, and
        /// no other camera's.
        /// </summary>
        private static void AssertFramesOfCamera(string customData)
        {
            // Frames end with '*', so "A*B*" splits into "A", "B" and a trailing empty string.
            string[] frames = customData.Split('*');
            // More than one element means at least one frame was present.
            Assert.True(frames.Length > 1);
            Assert.Equal(string.Empty, frames.Last());
            // Every element but the empty last one must decode from Base64 and parse as metadata
            // naming Cam1.
            foreach (string frame in frames.Take(frames.Length - 1))
                using (var reader = new MetaDataReader { Data = Convert.FromBase64String(frame) })
                    Assert.Equal("Cam1", reader.GetGeneral().CameraName);
        }

        private static ManagementStandIn StartManagement(uint cameraUID)
        {
            // The same "secret" string is passed to ManagedTests.ManagedHost below.
            return ManagedTests.StartManagement(cameraUID, "secret", alarm: true);
        }

        private static ServerHost ManagedHost(ManagementStandIn management, int vmsType, TcpListener trigger, string vmsPassword = null, int recordAfterEvent = 0)
        {
            return ManagedTests.ManagedHost(management, "secret", management.Input.Cameras[0].CameraUID, s =>
            {
                s.DisableSVGServer = true;
                s.EnableTriggerOnActivityOrAlarm = true;
                s.TriggerRemoteAlarm = true;
                s.TriggerRemoteVMSType = vmsType;
                // With no listener, a free port is taken, so the trigger port is still a valid,
                // unused one.
                s.TriggerRemotePort = trigger == null ? ServerHost.FreePort() : ((IPEndPoint)trigger.LocalEndpoint).Port;
                // Zero by default; only the Cam1-only test sets it to 1.
                s.TriggerRemoteRecordAfterEvent = recordAfterEvent;
                s.MilestoneAnalyticsEvent.MilestoneAnalyticsEventUsername = "vmsuser";
                // The password is stored encrypted with AES.EncryptPasswordString; a null argument
                // falls back to "vmspass".
                s.MilestoneAnalyticsEvent.MilestoneAnalyticsEventPassword = AES.EncryptPasswordString(vmsPassword ?? "vmspass");
            });
        }

        private static void SendAlertUntil(ManagementStandIn management, string alert, Func<bool> done)
        {
            // At most 40 tries 250 ms apart, about 10 s; done is checked before each send, so no
            // alert goes out once the event has arrived.
            for (int i = 0; i < 40 && !done(); i++)
            {
                management.Execute(alert);
                Thread.Sleep(250);
            }
            // The loop can end on the count alone, so done is checked again here with the alert
            // named in the message.
            Assert.True(done(), "no event after " + alert);
        }

        /// <summary>
        /// Takes the trigger's POST, answers 200 and returns its AnalyticsEvent.
        /// </summary>
        private static XElement ReceiveMadEvent(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                // A stalled read throws after 10 s instead of hanging the test.
                stream.ReadTimeout = 10000;
                string head = ReadHead(stream);
                Assert.StartsWith("POST / HTTP/1.1\r\n", head);
                Assert.Contains("Content-Type: text/xml", head);
                // "Content-Length: " is 16 characters, so Substring(16) leaves only the number.
                int length = int.Parse(head.Split(new[] { "\r\n" }, StringSplitOptions.None).First(l => l.StartsWith("Content-Length: ")).Substring(16));
                byte[] body = new byte[length];
                // Read can return fewer bytes than asked for, so it is called until the full body
                // is in.
                for (int read = 0; read < length;)
                    read += stream.Read(body, read, length - read);
                // The reply carries an empty body, and Content-Length 0 tells the server that
                // nothing more follows.
                byte[] reply = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\n\r\n");
                stream.Write(reply, 0, reply.Length);
                // The body is decoded as UTF-8, while the head was read as single bytes.
                return XDocument.Parse(Encoding.UTF8.GetString(body)).Root;
            }
        }

        private static string ReadHead(System.IO.Stream stream)
        {
            var head = new StringBuilder();
            // The head is read one byte at a time up to the blank line, so no body bytes are
            // consumed before the Content-Length read.
            while (!head.ToString().EndsWith("\r\n\r\n"))
            {
                int b = stream.ReadByte();
                // -1 means the server closed the stream before the head ended, which fails the
                // test instead of looping.
                Assert.NotEqual(-1, b);
                head.Append((char)b);
            }
            return head.ToString();
        }
    }
}
