/*
 * Hosts one metadata provider service that exposes a channel for each configured camera with a
 * nonzero metadata channel, and keeps each camera's channel and session state in
 * MIPStreams.mipStreamList. The first CreateMetadataProviderService call builds the hardware
 * definition with one bounding-box device per such camera, starts the service and empties the
 * shared list. Later calls add a MIPStream per camera and subscribe to its channel's session
 * events. When a session opens, the stream is marked active and, in on-request mode, receiving
 * starts; when it closes, the stream is marked inactive and either receiving stops or a one-shot
 * timer recreates the channel.
 */
using AES = ServiceManager.AES;
using System;
using System.Linq;
using System.Threading.Tasks;
using VideoOS.Platform.Data;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Net;
using System.Timers;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
	public class MediaProvider
	{       
        /// <summary>
        /// Set only after the service has initialized. It gates stream registration and is reset by
        /// DisconnectMediaProvider.
        /// </summary>
        private bool created = false;
        private HardwareDefinition hardwareDefinition;
        /// <summary>
        /// Delay in milliseconds before a closed channel that is not in on-request mode gets
        /// recreated.
        /// </summary>
        private int channelReconTime = 10000;
        /// <summary>
        /// Checked against the running count of inserted devices in InitMetadataProviderService.
        /// </summary>
        private int maxChannelCounter = 64;
       
        /// <summary>
        /// SendARP from the Windows IP helper library looks up the MAC address for an IPv4 address;
        /// GetMacAddress uses it.
        /// </summary>
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        private static extern int SendARP(int DestIP, int SrcIP, byte[] pMacAddr, ref int PhyAddrLen);

        public MediaProviderService MetadataProviderService { get; set; }
        
 
        public MediaProvider()
        {
            // The hardware is identified by the MAC address resolved for the HTTP bind address and
            // reports the service version as its firmware. IPAddress.Parse throws on a setting it
            // cannot parse, and construction then fails.
            hardwareDefinition = new HardwareDefinition(GetMacAddress(IPAddress.Parse(SettingsReader.SrvSettings.HttpBindAddress)), "GARVAREN Analytics Manager");
            hardwareDefinition.Firmware = SettingsReader.SrvSettings.Version;
        }

        public void CreateMetadataProviderService(UInt32 cameraUID)
        {
            try
            {
                // Initialization is retried on every call until it succeeds, because a failed
                // attempt leaves created false.
                if (MetadataProviderService == null && !created)
                {
                    InitMetadataProviderService();
                }

                // No stream is registered while the service is not up, so UpdateMetaData finds no
                // entry and drops the data.
                if (!created)
                {
                    return;
                }

                // An existing entry means the camera is already registered, so the repeated calls
                // made on every metadata update stop here.
                var mipStreamItem = MIPStreams.mipStreamList.Where(s => s.CameraUID == cameraUID).FirstOrDefault();
                if (mipStreamItem != null)
                {
                    return; //exist
                }

                // create new mip stream object
                var cameraConfig = CameraConfiguration.CameraConfigList.Where(s => s.CameraUID == cameraUID).FirstOrDefault();
                // A camera that is not in the configuration gets no entry, so its data is dropped.
                if (cameraConfig == null)
                {
                    return;
                }

                var mipStream = new MIPStream(
                        cameraConfig.CameraUID, 
                        cameraConfig.Camera.CameraName,
                        cameraConfig.Videodevice.VideoDeviceIP, 
                        (int)cameraConfig.Camera.CameraMetadataChannel, 
                        cameraConfig.MetadataOnRequest);

                // Channel 0 cameras get a list entry without a provider channel.
                // InitMetadataProviderService reserved no device for them, and UpdateMetaData
                // skips them.
                if (cameraConfig.Camera.CameraMetadataChannel == 0)
                {
                    MIPStreams.mipStreamList.Add(mipStream);
                    return;
                }

                // Create Channel
                PrtServer.WriteInfo(
                    "Create Metadata Provider Session for camera: {0}, {1} {2}, channel {3} ...",
                    new object[] {
                        mipStream.CameraUID,
                        mipStream.CameraName,
                        mipStream.CameraIP,
                        mipStream.CameraChanel,
                    });
                // The configured channel number selects the device on the service. Both session
                // handlers look the stream up again by that number when they fire.
                mipStream.MetadataProviderChannel = MetadataProviderService.CreateMetadataProvider(mipStream.CameraChanel, 1);

                // Add callbacks
                mipStream.MetadataProviderChannel.SessionOpening += MetadataProviderSessionOpening;
                mipStream.MetadataProviderChannel.SessionClosed += MetadataProviderSessionClosed;

                // The entry is added only after its channel exists and is wired, so a lookup never
                // finds a nonzero-channel entry without a channel.
                MIPStreams.mipStreamList.Add(mipStream);
            }
            catch (Exception ex)
            {
                PrtServer.WriteCritical("CreateMetadataProviderService: exception: {0}",new object[] { ex.Message });
            }          
        }

        /// <summary>
        /// Rebuilds the device list from scratch in configuration order, skipping channel 0
        /// cameras, then starts the service with the configured port and the decrypted password.
        /// After that, the shared stream list is emptied so that entries are recreated against the
        /// new service. created is set last, so a failure anywhere leaves the provider
        /// uninitialized and the next call tries again.
        /// </summary>
        private void InitMetadataProviderService()
        {
            try
            {
                // Prepare hardware definition
                // each channel set own Metadat Device
                hardwareDefinition.MetadataDevices.Clear();
                // The counter is also the insertion index, so the devices keep configuration
                // order.
                var channelCounter = 0; //counter from 0..64
                foreach (var cameraConfig in CameraConfiguration.CameraConfigList)
                {
                    if (cameraConfig.Camera.CameraMetadataChannel == 0)
                    {
                        PrtServer.WriteInfo(
                            "Camera: {0} {1} {2} has matadata channel 0. No channel is initialized",
                            new object[] { cameraConfig.Camera.CameraUID, cameraConfig.Camera.CameraName, cameraConfig.Videodevice.VideoDeviceIP });
                        continue;
                    }

                    // The check runs before each insert and compares the number of devices already
                    // inserted with maxChannelCounter.
                    if (channelCounter > maxChannelCounter)
                    {
                        PrtServer.WriteInfo("Max number of {0} channels is reached. The others are ignored!", new object[] { maxChannelCounter });
                        break;
                    }

                    hardwareDefinition.MetadataDevices.Insert(channelCounter, MetadataDeviceDefintion.CreateBoundingBoxDevice());
                    channelCounter++;
                    PrtServer.WriteInfo("Metadata Provider Service insert {0} channel", new object[] { channelCounter });
                }

                var service = new MediaProviderService();
                service.Init(SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataPort, AES.DecryptPasswordString(SettingsReader.SrvSettings.MilestoneMetadata.MilestoneMetadataPassword), hardwareDefinition);
                MetadataProviderService = service;

                PrtServer.WriteInfo("Metadata Provider Service on MAC address {0} ({1}) is initialized", new object[] { hardwareDefinition.MacAddress, SettingsReader.SrvSettings.HttpBindAddress});

                // Entries from an earlier service would refer to channels that no longer exist, so
                // the list is rebuilt by later registration calls.
                MIPStreams.mipStreamList.Clear();

                created = true;
            }
            catch (Exception ex)
            {
                PrtServer.WriteCritical("InitMetadataProviderService: exception: {0}", new object[] { ex.Message });
            }
        }

        /// <summary>
        /// For each stream, this stops any pending reconnect timer, then disconnects and removes
        /// its channel; entries without a channel only have their timer stopped. It then closes the
        /// service and clears created, so the next registration initializes again. The list itself
        /// is emptied by that next initialization, not here, and nothing happens when no service
        /// exists.
        /// </summary>
        public void DisconnectMediaProvider()
        {
            if (MetadataProviderService != null)
            {
                foreach (var mipStreamItem in MIPStreams.mipStreamList)
                {
                    StopChannelConnectionTimer(mipStreamItem);
                    if (mipStreamItem.MetadataProviderChannel == null)
                    {
                        continue;
                    }
                    mipStreamItem.MetadataProviderChannel.Disconnect();
                    MetadataProviderService.RemoveMetadataProvider(mipStreamItem.MetadataProviderChannel);
                    PrtServer.WriteInfo(
                        "Metadata Provider Channel {0} for camera: {1}, {2} {3} is removed",
                        new object[] {
                            mipStreamItem.CameraChanel,
                            mipStreamItem.CameraUID,
                            mipStreamItem.CameraName,
                            mipStreamItem.CameraIP,
                        });
                }
                MetadataProviderService.Close();
                MetadataProviderService = null;
                created = false;
                PrtServer.WriteInfo("Metadata Provider Service is closed");
            }                      
        }

        /// <summary>
        /// Raised by a channel when a session opens. The stream is found by channel number, and
        /// stopping its timer cancels a pending recreate.
        /// </summary>
        private void MetadataProviderSessionOpening(MediaProviderSession session)
        {
            var mipStreamItem = MIPStreams.mipStreamList.Where(c => c.CameraChanel == session.Channel).FirstOrDefault();
            if (mipStreamItem == null)
            {
                return;
            }

            // try stop ChannelConnectionTimer
            StopChannelConnectionTimer(mipStreamItem);

            // UpdateMetaData queues frames only while this flag is true.
            mipStreamItem.ChanelActive = true;
            PrtServer.WriteInfo(
                    "Metadata Provider Session for camera: {0}, {1} {2}, channel {3} is open",
                    new object[] {
                        mipStreamItem.CameraUID,
                            mipStreamItem.CameraName,
                            mipStreamItem.CameraIP,
                            session.Channel
                        });

            // on request mode, session has open, start receiving
            if (mipStreamItem.MetadataOnRequest)
            {
                // In on-request mode, receiving runs only while a session is open.
                ReceiverManager.StartReceiving(mipStreamItem.CameraUID);
            }
        }

        /// <summary>
        /// Raised when a session closes. Clearing ChanelActive makes UpdateMetaData drop frames for
        /// this camera from then on.
        /// </summary>
        private void MetadataProviderSessionClosed(MediaProviderSession session)
        {
            var mipStreamItem = MIPStreams.mipStreamList.Where(c => c.CameraChanel == session.Channel).FirstOrDefault();
            if (mipStreamItem == null)
            {
                return;
            }

            mipStreamItem.ChanelActive = false;
            PrtServer.WriteInfo(
                    "Metadata Provider Session for camera: {0}, {1} {2}, channel {3} is closed", 
                    new object[] {
                        mipStreamItem.CameraUID,
                        mipStreamItem.CameraName,
                        mipStreamItem.CameraIP,
                        session.Channel
                    });

            // on request mode, session has closed, stop receiving
            if(mipStreamItem.MetadataOnRequest) 
            {
                // StopReceiving runs on a separate task, so the event handler returns without
                // waiting for it.
                Task.Factory.StartNew(() => {
                    ReceiverManager.StopReceiving(mipStreamItem.CameraUID);
                });
                return;
            }

            // Start Channel Connection Timer only Metadata On Request = false
            mipStreamItem.ChannelConnectionTimer = new System.Timers.Timer(channelReconTime);
            mipStreamItem.ChannelConnectionTimer.AutoReset = false;
            mipStreamItem.ChannelConnectionTimer.Elapsed += (sender, e) => ChannelConnectionTimer_Elapsed(sender, e, mipStreamItem);
            mipStreamItem.ChannelConnectionTimer.Start();
        }

        /// <summary>
        /// Stops, disposes and clears the timer. A null timer is left alone, so a second call does
        /// nothing.
        /// </summary>
        private static void StopChannelConnectionTimer(MIPStream mipStream)
        {
            if (mipStream.ChannelConnectionTimer != null)
            {
                mipStream.ChannelConnectionTimer.Stop();
                mipStream.ChannelConnectionTimer.Dispose();
                mipStream.ChannelConnectionTimer = null;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread once the delay passes. It disconnects and removes the old
        /// channel, then creates a new one on the same channel number with the same two handlers,
        /// waiting for a new session.
        /// </summary>
        private void ChannelConnectionTimer_Elapsed(object sender, ElapsedEventArgs e, MIPStream mipStream)
        {
            if (mipStream == null)
            {
                return;
            }

            mipStream.MetadataProviderChannel.Disconnect();
            MetadataProviderService.RemoveMetadataProvider(mipStream.MetadataProviderChannel);
            PrtServer.WriteInfo(
                    "Metadata Provider for camera: {0}, {1} {2}, channel {3} is removed", 
                    new object[] {
                        mipStream.CameraUID,
                        mipStream.CameraName,
                        mipStream.CameraIP,
                        mipStream.CameraChanel
                    });

            // Create Channel
            mipStream.MetadataProviderChannel = MetadataProviderService.CreateMetadataProvider(mipStream.CameraChanel, 1);

            // Add callbacks
            mipStream.MetadataProviderChannel.SessionOpening += MetadataProviderSessionOpening;
            mipStream.MetadataProviderChannel.SessionClosed += MetadataProviderSessionClosed;
            PrtServer.WriteInfo(
                    "Metadata Provider Session for camera: {0}, {1} {2}, channel {3} create again ...", 
                    new object[] {
                        mipStream.CameraUID,
                            mipStream.CameraName,
                            mipStream.CameraIP,
                            mipStream.CameraChanel,
                    });
        }

        /// <summary>
        /// Asks ARP for the MAC address of the given IPv4 address, passing its four bytes
        /// reinterpreted as an Int32. Only the first four of the six returned bytes are tested; if
        /// they are all zero, a fixed fallback address is used instead.
        /// </summary>
        private PhysicalAddress GetMacAddress(IPAddress ipAddress)
        {
            Int32 ldest = BitConverter.ToInt32(ipAddress.GetAddressBytes(), 0);
            Int32 len = 6;

            byte[] macAddrArr = new byte[6];         
            // The return code is not checked. If nothing is written, the freshly allocated buffer
            // stays zero and the fallback branch is taken.
            SendARP(ldest, 0, macAddrArr, ref len);

            int macinfo = BitConverter.ToInt32(macAddrArr, 0);
            if (macinfo != 0)
            {
                return new PhysicalAddress(macAddrArr);
            }
            else
            {
                // The fixed fallback keeps the hardware definition constructible when no address
                // is resolved.
                return PhysicalAddress.Parse("001122334455");
            }           
        }
    }       
}  
