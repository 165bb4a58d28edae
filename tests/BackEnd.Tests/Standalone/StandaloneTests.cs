using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using GARVAREN.VM.AnalyticsStreamingServer;
using GARVAREN.VM.MetaData;
using GARVAREN.VM.Messaging.Commands;
using Xunit;

namespace BackEnd.Tests.Standalone
{
    /// <summary>
    /// The rig's ServerHost needs this collection, so these tests never run alongside other tests
    /// of the "Machine" collection.
    /// </summary>
    [Collection("Machine")]
    public class StandaloneTests
    {
        // Module 1 is the function module of the settings' module ipsintrusion.
        private const string Head = "size 640 480\ncamera 7 Gate\nfps 10\nframe\nstatus 1 2 day\nmodule 1\n";

        /// <summary>
        /// Camera 0 is configured for the Axis ACAP platform and camera 1 for Hik HEOP, so one rig
        /// covers both receiver paths.
        /// </summary>
        [Fact]
        public void MetadataFromBothCameraPlatforms_ReachesTheirSvgFramesOverHttp()
        {
            // A colour is ARGB hex: FF00FF00 gives alpha FF, red 00, green FF and blue 00, which
            // the frame shows as rgb(0,255,0).
            string acap = Head +
                "rect DetectionZone 1 FF00FF00 10 20 300 200\n" +
                "text Text 2 FFFFFFFF 5 5 100 20 Default gate left\n";
            // The alignment word "Right" is expected to come out as text-anchor="end", where
            // "Default" above gives "start".
            string heop = Head +
                "polygon DetectionZoneImportant 3 FFFFFF00 350,40 600,40 600,200\n" +
                "text Text 4 FFFFFFFF 630 5 635 20 Right yard right\n";
            using (var rig = new StandaloneRig(new[] { acap, heop }))
            {
                // Frames can be served before the receiver has delivered anything, so the test
                // polls until the shape appears rather than reading once.
                string frame = rig.WaitForFrame(0, "<rect x=\"10\" y=\"20\" width=\"300\" height=\"200\" fill=\"none\" stroke=\"rgb(0,255,0)\"");
                // Frames answer with HTTP/1.0, while the refusals in the other tests answer with
                // HTTP/1.1.
                Assert.StartsWith("HTTP/1.0 200 OK", frame);
                // The title joins the camera name from the scene's "camera 7 Gate" line with the
                // UID from the settings.
                Assert.Contains("<title>GARVAREN SVG Frame - Gate - 1900001</title>", frame);
                // Module 1 of the scene is expected to appear as this function module name.
                Assert.Contains("<g functionModule =\"OutdoorObjectDetection\">", frame);
                Assert.Contains("<text x=\"5\" y=\"17\" font-family=\"Arial\" font-size=\"12\" fill=\"rgb(255,255,255)\" font-weight=\"normal\" text-anchor=\"start\" MetaSemanticType=\"Text\">\r\n\tgate left", frame);

                // Polygon points are written as comma-separated "x y" pairs, so the scene's 350,40
                // becomes "350 40".
                frame = rig.WaitForFrame(1, "points=\"350 40, 600 40, 600 200\"");
                Assert.Contains("- 1900002</title>", frame);
                Assert.Contains("text-anchor=\"end\" MetaSemanticType=\"Text\">\r\n\tyard right", frame);

                string log = rig.Host.LogText;
                Assert.Contains("Receiver Camera UID:1900001", log);
                // Camera 1 is checked by its own port because the UID line alone does not show a
                // successful connection.
                Assert.Contains("Remote port:" + rig.Camera(1).Port + " connected", log);
            }
        }

        [Fact]
        public void SvgStream_SendsFramesUntilTheCameraStops_ThenItsFailFrame()
        {
            using (var rig = new StandaloneRig(new[] { Head + "rect AlertObj_Current 5 FFFF0000 50 60 40 80\n" }))
            {
                // Waiting for a frame first ensures the receiver is live, so the stream starts
                // with real shapes and not a fail frame.
                rig.WaitForFrame(0, "MetaDisplayID=\"5\"");
                using (TcpClient stream = rig.Open(0, "/local/all/svg_stream.cgi"))
                {
                    // Three occurrences of display ID 5 require at least three frames pushed on
                    // one connection.
                    string text = ReadUntil(stream, t => Regex.Matches(t, "MetaDisplayID=\"5\"").Count >= 3);
                    Assert.StartsWith("HTTP/1.0 200 OK", text);
                    Assert.Contains("multipart/x-mixed-replace", text);
                    Assert.Contains("--myboundary\r\nContent-Type: image/svg+xml", text);

                    rig.Camera(0).Stop();
                    text = ReadUntil(stream, t => t.Contains("name=\"Alarm\" value=\"Alert_Technic\""));
                    // The fail frame carries no shapes and its time is filled in when sent.
                    string failFrame = text.Substring(text.LastIndexOf("--myboundary"));
                    Assert.DoesNotContain("<rect", failFrame);
                    Assert.DoesNotContain("{0}", failFrame);
                }
                // The receiver logs the lost camera with its UID, its Camera Nr and its IP.
                Assert.Contains("Receiver Camera UID:1900001, Camera Nr:0, IP:127.0.0.1 error:", rig.Host.LogText);
            }
        }

        [Fact]
        public void WrongPasswords_AreRefused_OnTheSvgPortAndByTheCamera()
        {
            // Camera 1 is set up with a password the camera does not take: it must never count as
            // connected.
            using (var rig = new StandaloneRig(new[] { Head + "rect DetectionZone 1 FF00FF00 1 2 3 4\n", Head },
                settings => settings.CameraMetadataReceiver.CameraList[1].Password = global::ServiceManager.AES.EncryptPasswordString("not-it")))
            {
                // Camera 0 must be serving before the refusals are tested, or a 401 could not be
                // told from a server still starting.
                rig.WaitForFrame(0, "<rect x=\"1\"");
                // Three refusals follow: the right user with a wrong password, a wrong user with
                // the right password, and no Authorization header at all (a null user makes Open
                // leave the header out).
                Assert.StartsWith("HTTP/1.1 401 Unauthorized", rig.Get(0, "/local/all/svg_current_frame.cgi", StandaloneRig.HttpUser, "wrong"));
                Assert.StartsWith("HTTP/1.1 401 Unauthorized", rig.Get(0, "/local/all/svg_current_frame.cgi", "someone", StandaloneRig.HttpPassword));
                Assert.StartsWith("HTTP/1.1 401 Unauthorized", rig.Get(0, "/local/all/svg_stream.cgi", null, null));

                // The receiver of camera 1 logs only after its first attempt fails, so the log is
                // polled for up to 10 s.
                var watch = Stopwatch.StartNew();
                while (!rig.Host.LogText.Contains("Receiver Camera UID:1900002") && watch.ElapsedMilliseconds < 10000) Thread.Sleep(100);
                string log = rig.Host.LogText;
                Assert.Contains("Receiver Camera UID:1900002, Camera Nr:0, IP:127.0.0.1 error:", log);
                Assert.Contains("Unauthorized", log);
                Assert.DoesNotContain("Remote port:" + rig.Camera(1).Port + " connected", log);
                Assert.Equal(0, rig.Camera(1).FramesSent);
            }
        }

        [Fact]
        public void EleventhSession_GetsTooManyRequests()
        {
            using (var rig = new StandaloneRig(new[] { Head + "rect DetectionZone 1 FF00FF00 1 2 3 4\n" }))
            {
                rig.WaitForFrame(0, "<rect x=\"1\"");
                var streams = new List<TcpClient>();
                try
                {
                    // Each stream is read up to its first boundary, so every session is open on
                    // the server before the next one is made.
                    for (int i = 0; i < 10; i++)
                    {
                        streams.Add(rig.Open(0, "/local/all/svg_stream.cgi"));
                        ReadUntil(streams[i], t => t.Contains("--myboundary"));
                    }
                    // With ten streams open, the eleventh session, here a single frame request, is
                    // refused.
                    Assert.StartsWith("HTTP/1.1 429 Too Many Requests", rig.Get(0, "/local/all/svg_current_frame.cgi"));

                    // The server notices the closed stream on its own time, so the request is
                    // retried for up to 5 s until a 200 replaces the 429.
                    streams[0].Close();
                    var watch = Stopwatch.StartNew();
                    string answer;
                    while ((answer = rig.Get(0, "/local/all/svg_current_frame.cgi")).StartsWith("HTTP/1.1 429") && watch.ElapsedMilliseconds < 5000) Thread.Sleep(100);
                    Assert.StartsWith("HTTP/1.0 200 OK", answer);
                }
                finally
                {
                    // Closing in finally frees the sessions even when an assert fails.
                    foreach (var s in streams) s.Close();
                }
            }
        }

        [Fact]
        public void Restart_StopsTheEarlierCameraReceivers()
        {
            using (var rig = new StandaloneRig(new[] { Head + "rect DetectionZone 1 FF00FF00 1 2 3 4\n" }))
            {
                rig.WaitForFrame(0, "<rect x=\"1\"");
                // Stop and Start run on the same host, so the new receivers must take the place of
                // the earlier ones.
                rig.Host.Stop();
                rig.Host.Start();
                rig.WaitForFrame(0, "<rect x=\"1\"");
                var watch = Stopwatch.StartNew();
                while (rig.Camera(0).OpenConnections != 1 && watch.ElapsedMilliseconds < 3000) Thread.Sleep(100);
                Assert.Equal(1, rig.Camera(0).OpenConnections);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PrivacyShapes_AreFilled_UnlessPrivacyFillingIsDisabled(bool disabled)
        {
            // ZonePrivacy and ObscuredFaceObj_Current are the privacy shapes; DetectionZone is a
            // control that must stay unfilled either way. FF202020 gives rgb(32,32,32), because
            // hex 20 is 32.
            string scene = Head +
                "polygon ZonePrivacy 1 FF202020 100,100 200,100 200,180\n" +
                "rect ObscuredFaceObj_Current 2 FF808080 300 120 30 30\n" +
                "rect DetectionZone 3 FF00FF00 10 10 50 50\n";
            using (var rig = new StandaloneRig(new[] { scene }, settings => settings.DisablePrivacyFilling = disabled))
            {
                // Display ID 3 belongs to the last shape of the scene, so the frame that holds it
                // also holds the two privacy shapes.
                string frame = rig.WaitForFrame(0, "MetaDisplayID=\"3\"");
                Assert.Contains("<polygon fill=\"" + (disabled ? "none" : "rgb(32,32,32)") + "\" stroke=\"rgb(32,32,32)\"", frame);
                Assert.Contains("<rect x=\"300\" y=\"120\" width=\"30\" height=\"30\" fill=\"" + (disabled ? "none" : "rgb(128,128,128)") + "\"", frame);
                Assert.Contains("<rect x=\"10\" y=\"10\" width=\"50\" height=\"50\" fill=\"none\"", frame);
            }
        }

        [Fact]
        public void AlarmFrame_KeepsTheLastAlarm_AfterTheAlarmIsGone()
        {
            // The scene holds a second frame block with "alarms 1" and an alert rect of display ID
            // 9.
            string withAlarm = Head +
                "rect DetectionZone 1 FF00FF00 10 10 50 50\n" +
                "frame\nstatus 1 2 day\nalarms 1\nmodule 1\n" +
                "rect AlertObj_Current 9 FFFF0000 70 80 20 40\n";
            using (var rig = new StandaloneRig(new[] { withAlarm }))
            {
                rig.WaitForFrame(0, "<rect");
                string alarm = Body(rig.Get(0, "/local/all/svg_alarm_frame.cgi"));
                var watch = Stopwatch.StartNew();
                // The alarm frame updates independently of the current frame, so it is polled for
                // up to 10 s until the alert appears.
                while (!alarm.Contains("MetaDisplayID=\"9\"") && watch.ElapsedMilliseconds < 10000)
                {
                    Thread.Sleep(100);
                    alarm = Body(rig.Get(0, "/local/all/svg_alarm_frame.cgi"));
                }
                Assert.Contains("<MetaGlobalEntity name=\"Alarm\" value=\"Alert_Detection\"/>", alarm);

                // The camera now sends frames without alarms (it re-reads its scene).
                File.WriteAllText(rig.ScenePath(0), Head + "rect DetectionZone 1 FF00FF00 10 10 50 50\n");
                string current = rig.WaitForFrame(0, "value=\"none\"");
                // The second wait after half a second checks a later current frame, so the one
                // asserted on comes from the rewritten scene.
                Thread.Sleep(500);
                current = rig.WaitForFrame(0, "value=\"none\"");
                Assert.DoesNotContain("MetaDisplayID=\"9\"", current);

                // The alarm frame still holds the alert of ID 9 although the current frame no
                // longer has it.
                string kept = Body(rig.Get(0, "/local/all/svg_alarm_frame.cgi"));
                Assert.Contains("MetaDisplayID=\"9\"", kept);
                Assert.Contains("value=\"Alert_Detection\"", kept);
            }
        }

        [Fact]
        public void FilterParameters_DropTheSwitchedOffShapes_FromTheFramesPassedOn()
        {
            // The filtered frames leave in analytics events; with MADNotification_Only_GARVAREN
            // (22004) an event carries them base64 encoded, sent on the first frame after an
            // activity start.
            var eventServer = new TcpListener(IPAddress.Loopback, 0);
            // Port 0 lets the system choose a free port, which is read back for TriggerRemotePort.
            eventServer.Start();
            string scene = Head +
                "rect DetectionZone 1 FF00FF00 10 10 50 50\n" +
                "rect Object_Trace 2 FF0000FF 20 20 5 5\n" +
                "rect AlertObj_Current 3 FFFF0000 70 80 20 40\n";
            try
            {
                using (var rig = new StandaloneRig(new[] { scene }, settings =>
                {
                    // The detection zone and the object trace are switched off, so only the alert
                    // rect of ID 3 should pass.
                    settings.FilterParameter.DetectionZones = false;
                    settings.FilterParameter.ObjectTraces = false;
                    settings.EnableTriggerOnActivityOrAlarm = true;
                    settings.TriggerRemoteVMSType = 22004;
                    settings.TriggerRemoteRecordAfterEvent = 0;
                    settings.TriggerRemotePort = ((IPEndPoint)eventServer.LocalEndpoint).Port;
                }))
                {
                    rig.WaitForFrame(0, "MetaDisplayID=\"3\"");
                    // The activity start for UID 1900001 is fed straight to the event streams, as
                    // if it came in as a command.
                    AnalyticsEventStreams.CommandReceived(new MA_ActivityStatus(1900001, true));

                    // Poll takes microseconds, so 10000000 waits up to 10 s for a pending
                    // connection.
                    Assert.True(eventServer.Server.Poll(10000000, SelectMode.SelectRead), "no analytics event sent");
                    string post;
                    using (TcpClient client = eventServer.AcceptTcpClient())
                    {
                        // Answering 200 with an empty body lets the sender finish its post.
                        post = ReadUntil(client, t => t.Contains("</AnalyticsEvent>"));
                        byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\n\r\n");
                        client.GetStream().Write(ok, 0, ok.Length);
                    }
                    // CustomData holds the frames as base64 texts separated by '*'.
                    string custom = Regex.Match(post, "<CustomData>(.*)</CustomData>", RegexOptions.Singleline).Groups[1].Value;
                    string[] frames = custom.Split(new[] { '*' }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.NotEmpty(frames);
                    foreach (string frame in frames)
                    {
                        using (var reader = new MetaDataReader())
                        {
                            reader.Data = Convert.FromBase64String(frame);
                            List<uint> unknown;
                            // Every shape of the scene is a rect, so any shape left in a frame
                            // casts to Rectangle.
                            var semantics = reader.GetDisplayElements(out unknown).Select(e => ((GARVAREN.VM.MetaData.Rectangle)e.Element).Info.SemanticID).ToList();
                            Assert.Equal(new List<SemanticID> { SemanticID.AlertObj_Current }, semantics);
                        }
                    }
                }
            }
            finally
            {
                // Stopping in finally frees the listener's port even when the test fails.
                eventServer.Stop();
            }
        }

        /// <summary>
        /// Body returns what follows the first blank line, or "" when the header never ends, as
        /// with an empty answer.
        /// </summary>
        private static string Body(string answer)
        {
            int i = answer.IndexOf("\r\n\r\n", StringComparison.Ordinal);
            return i < 0 ? "" : answer.Substring(i + 4);
        }

        /// <summary>Reads the connection until the text read so far passes the test (10 s at most).</summary>
        private static string ReadUntil(TcpClient client, Func<string, bool> done)
        {
            var text = new StringBuilder();
            var buffer = new byte[8192];
            var watch = Stopwatch.StartNew();
            // The test runs before the first read, so text that already passes returns at once;
            // the 10 s limit is checked only between reads, and each chunk is decoded as ASCII by
            // itself.
            while (!done(text.ToString()))
            {
                if (watch.ElapsedMilliseconds > 10000) throw new TimeoutException("read so far: " + text);
                int n = client.GetStream().Read(buffer, 0, buffer.Length);
                // A read of zero bytes means the peer closed the connection, and no more text can
                // come.
                if (n == 0) throw new IOException("closed; read so far: " + text);
                text.Append(Encoding.ASCII.GetString(buffer, 0, n));
            }
            return text.ToString();
        }
    }
}
