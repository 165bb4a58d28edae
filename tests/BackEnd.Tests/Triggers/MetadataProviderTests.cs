using System;
using System.Linq;
using System.Threading;
using BackEnd.Tests.Managed;
using BackEnd.Tests.Standalone;
using BackEnd.Tests.StreamingServer;
using CameraStream;
using GARVAREN.VM.AnalyticsStreamingServer;
using VideoOS.Platform.Data;
using VideoOS.Platform.Metadata;
using Xunit;
using AES = ServiceManager.AES;

namespace BackEnd.Tests.Triggers
{
    /// <summary>
    /// The VMS metadata provider from the server's start in standalone mode (StandaloneRig), its
    /// camera on the camera stand-in set to send metadata on request only: the host opening a
    /// session on the camera's channel starts the camera's stream, closing it stops the stream.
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
                MetadataProviderChannel channel = MIPStreams.mipStreamList.Single(s => s.CameraUID == 1900001).MetadataProviderChannel;
                Assert.Equal(1, channel.Channel);
                Assert.Equal(metadataPort, MediaProviderService.Current.Port);
                Assert.Equal("mippass", MediaProviderService.Current.Password);
                Thread.Sleep(300);
                Assert.Equal(0, camera.FramesSent);

                channel.OpenSession();
                ManagedTests.WaitFor(() => channel.Queued.Count > 0);
                MetadataStream first = channel.Queued[0].Item1;
                Assert.True(first.OriginalData.Count > 0);
                var zone = first.VideoAnalyticsItems[0].Frames[0].Objects.Single().Appearance.Shape.BoundingBox;
                Assert.Equal(new[] { -0.96875f, (float)(230 / 240.0), -0.03125f, 0.125f }, new[] { zone.Left, zone.Top, zone.Right, zone.Bottom });

                CloseAndWaitUntilTheCameraStops(channel, camera);
                Assert.Contains("channel 1 is closed", rig.Host.LogText);

                int before = camera.FramesSent;
                channel.OpenSession();
                ManagedTests.WaitFor(() => camera.FramesSent > before);
                CloseAndWaitUntilTheCameraStops(channel, camera);
            }
        }

        private static void CloseAndWaitUntilTheCameraStops(MetadataProviderChannel channel, CameraStreamServer camera)
        {
            channel.CloseSession();
            ManagedTests.WaitFor(() =>
            {
                int sent = camera.FramesSent;
                Thread.Sleep(500);
                return camera.FramesSent == sent;
            });
        }
    }
}
