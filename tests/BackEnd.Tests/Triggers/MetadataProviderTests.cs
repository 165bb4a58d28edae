using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BackEnd.Tests.Managed;
using BackEnd.Tests.Standalone;
using BackEnd.Tests.StreamingServer;
using CameraStream;
using Xunit;
using AES = ServiceManager.AES;

namespace BackEnd.Tests.Triggers
{
    /// <summary>
    /// The VMS metadata provider from the server's start in standalone mode (StandaloneRig), its
    /// camera on the camera stand-in set to send metadata on request only: the host (a client of
    /// the provider port) opening a session on the camera's channel starts the camera's stream,
    /// closing it stops the stream.
    /// </summary>
    [Collection("Machine")]
    public class MetadataProviderTests
    {
        [Fact]
        public void OnRequestCamera_ReceivesWhileASessionIsOpen()
        {
            const string scene = "size 640 480\ncamera 1 Gate\nfps 10\nframe\nstatus 1 2 day\nrect DetectionZone 1 FF00FF00 10 10 300 200\n";
            int metadataPort = ServerHost.FreePort();
            using (var rig = new StandaloneRig(new[] { scene }, s =>
            {
                s.DisableSVGServer = true;
                s.MilestoneMetadata.MilestoneMetadataServerActive = true;
                s.MilestoneMetadata.MilestoneMetadataPort = metadataPort;
                s.MilestoneMetadata.MilestoneMetadataPassword = AES.EncryptPasswordString("mippass");
                s.MilestoneMetadata.MilestoneMetadataType = AnalyticsStreamingServer.MilestoneMetadataType.Onvif_And_BinaryMetadata;
                s.CameraMetadataReceiver.CameraList[0].MetadataOnRequest = true;
                s.CameraMetadataReceiver.CameraList[0].MetadataChannel = 1;
            }))
            {
                CameraStreamServer camera = rig.Camera(0);
                Thread.Sleep(300);
                Assert.Equal(0, camera.FramesSent);

                // The host opens a session on channel 1: password and channel, a line each.
                using (TcpClient host = OpenSession(metadataPort))
                using (var reader = new StreamReader(host.GetStream()))
                {
                    string first = reader.ReadLine();
                    Assert.DoesNotContain(" binary 0 bytes", first);
                    Assert.Contains(" box -0.96875,0.9583333,-0.03125,0.125", first);
                }
                WaitUntilTheCameraStops(camera);
                Assert.Contains("channel 1 is closed", rig.Host.LogText);

                int before = camera.FramesSent;
                using (OpenSession(metadataPort))
                    ManagedTests.WaitFor(() => camera.FramesSent > before);
                WaitUntilTheCameraStops(camera);
            }
        }

        private static TcpClient OpenSession(int port)
        {
            var host = new TcpClient("127.0.0.1", port);
            byte[] request = Encoding.ASCII.GetBytes("mippass\n1\n");
            host.GetStream().Write(request, 0, request.Length);
            return host;
        }

        private static void WaitUntilTheCameraStops(CameraStreamServer camera)
        {
            ManagedTests.WaitFor(() =>
            {
                int sent = camera.FramesSent;
                Thread.Sleep(500);
                return camera.FramesSent == sent;
            });
        }
    }
}
