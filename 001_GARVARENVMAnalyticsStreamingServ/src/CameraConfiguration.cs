/*
 * Builds and holds, in static state, the list of cameras this streaming server serves, each paired
 * with a local interface address and a streaming port. The system-configuration overload of
 * CameraConfigInit walks active device servers, video devices and cameras. It keeps those with an
 * alarm device whose UID the configured user's group may access, and assigns ports four apart from
 * a base port. The other overload builds entries straight from a camera list and uses each
 * camera's own HTTP or HTTPS port. Lookup by UID and the print methods read whatever the last init
 * call left behind.
 */
using Camera = AnalyticsStreamingServer.Camera;
using GARVAREN.VM.SysConf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public class CameraConfiguration
    {
        /// <summary>
        /// Lock object taken only inside GetNextPort, around its reads and writes of m_ports.
        /// </summary>
        private static object _syncObject = new object();
        /// <summary>
        /// Set only by the system-configuration overload of CameraConfigInit; it stays null until
        /// that overload runs with a non-null argument.
        /// </summary>
        private static VMSystem m_IvisConfig = null;
        public static VMSystem IvisConfig
        {
            get
            {
                return m_IvisConfig;
            }
        }

        /// <summary>
        /// Maps camera UID to its CameraConfig and is replaced on each system-configuration build.
        /// The camera-list overload neither clears nor fills it, so lookups after that overload
        /// still see the previous build's entries.
        /// </summary>
        private static Hashtable CamUIDToCamConf = new Hashtable();
        /// <summary>
        /// Slot i stands for port StreamingBasePort + 4 * i; a slot holding 0 is taken as free and
        /// reused by GetNextPort.
        /// </summary>
        private static List<int> m_ports = new List<int>();

        /// <summary>
        /// Stays null until one of the CameraConfigInit overloads runs; the print methods read
        /// Count on it without a null check.
        /// </summary>
        private static List<CameraConfig> m_CameraConfigList = null;
        public static List<CameraConfig> CameraConfigList
        {
            get
            {
                return m_CameraConfigList;
            }
        }

        /// <summary>
        /// Returns true on the first function module that is one of the three listed detections. An
        /// empty module list, or one with only other modules such as SabotageProtection or
        /// ActivityDetection, gives false.
        /// </summary>
        static bool CameraLicenced(GARVAREN.VM.SysConf.Camera camera)
        {
            // It is mandatory that we have a camera
            if (camera == null)
            {
                return false;
            }

            foreach (CameraFunctionModule functionModul in camera.CameraFunctionModuleList)
            {
                switch (functionModul)
                {
                    case CameraFunctionModule.OutdoorObjectDetection:
                    case CameraFunctionModule.IndoorObjectDetection:
                    case CameraFunctionModule.LoiteringDetection:
                        // Any of these analytics in the camera indicate that the camera is licensed
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Finds the first user group whose member list holds the configured server user name, and
        /// stops there. If no group matches, the result is an empty list with allCameras false, so
        /// the build adds no camera.
        /// </summary>
        private static void GetAccessCameraUIDList(out List<uint> accesCameraUIDList, out bool allCameras)
        {
            accesCameraUIDList = new List<uint>();
            allCameras = false;
            try
            {
                foreach (UserGroup ug in m_IvisConfig.UserGroupList)
                {
                    foreach (GARVAREN.VM.SysConf.User user in ug.UserGroupUserList)
                    {
                        if (SettingsReader.SrvSettings.UserName.Equals(user.UserName))
                        {
                            if (ug.UserGroupManAccessAllCameras)
                            {
                                allCameras = true;
                            }
                            else
                            {
                                // This is the group's own list object, not a copy.
                                accesCameraUIDList = ug.UserGroupManAccessCameraList;
                            }
                            return;
                        }
                    }
                }
            }
            catch (Exception exept)
            {
                PrtServer.WriteInfo("GetAccessCameraList: exception:{0} - {1}", exept.Message, exept.StackTrace);
            }
        }

        /// <summary>
        /// Hands out ports four apart from the base, reusing the lowest free slot first. Example
        /// with base 5000: on an empty list the calls return 5000, then 5004, then 5008. If slot 1
        /// held 0, the next call would return 5004 again and leave the list length unchanged.
        /// </summary>
        static int GetNextPort()
        {
            lock (_syncObject)
            {
                for (int i = 0; i < m_ports.Count; i++)
                {
                    if (m_ports[i] == 0)
                    {
                        m_ports[i] = SettingsReader.SrvSettings.StreamingBasePort + i * 4;
                        return m_ports[i];
                    }
                }
                // No free slot was found, so a new slot is appended and its port follows from its
                // index, here the old Count.
                int nextPort = SettingsReader.SrvSettings.StreamingBasePort + m_ports.Count * 4;
                m_ports.Add(nextPort);
                return nextPort;
            }
        }

        /// <summary>
        /// A DNS host name resolves to the first address the resolver returns, whatever its family.
        /// Anything else is parsed as a literal address. Resolution or parse failures throw, and
        /// the caller catches and logs them per video device.
        /// </summary>
        private static IPAddress GetHostEntry(string sourceIP)
        {
            if (Uri.CheckHostName(sourceIP) == UriHostNameType.Dns)
            {
                IPAddress[] iPAddresses = Dns.GetHostAddresses(sourceIP);
                return iPAddresses[0];
            }
            else
            {
                return IPAddress.Parse(sourceIP);
            }
        }
        /// <summary>
        /// Rebuilds the camera list from a system configuration. A null configuration leaves the
        /// previous state untouched. A device server address that does not resolve is logged and
        /// its cameras are left out; any other exception is logged and stops the build, leaving a
        /// partly filled list.
        /// </summary>
        public static void CameraConfigInit(VMSystem ivisConfig)
        {
            if (ivisConfig == null)
            {
                return;
            }
            // Port slots restart from the base on each rebuild, so the same camera order yields
            // the same ports.
            m_ports.Clear();

            string ip = string.Empty;
            // This starting value is always overwritten by GetNextPort before it is used.
            int nPort = SettingsReader.SrvSettings.StreamingBasePort;

            m_IvisConfig = ivisConfig;
            m_CameraConfigList = new List<CameraConfig>();
            // The UID map is replaced together with the list, so both always describe the same
            // build.
            CamUIDToCamConf = new Hashtable();
            List<uint> accesCameraUIDList = new List<uint>();
            bool allCameras = false;

            try
            {
                // Try to kow what cameras are this instance responsible for
                GetAccessCameraUIDList(out accesCameraUIDList, out allCameras);

                foreach (DeviceServerCnf deviceServer in m_IvisConfig.DeviceServerList)
                {
                    if (deviceServer.DeviceServerActive == false)
                    {
                        continue;
                    }

                    foreach (VideoDevice videoDevice in deviceServer.VideoDeviceList)
                    {
                        if (videoDevice.VideoDeviceActive == false)
                        {
                            continue;
                        }

                        // The device server address is resolved once per active video device and
                        // shared by all of its cameras. One that does not resolve leaves out only
                        // this device's cameras.
                        IPAddress iPAddress;
                        try
                        {
                            iPAddress = GetHostEntry(deviceServer.DeviceServerIP);
                        }
                        catch (Exception exp)
                        {
                            PrtServer.WriteErr("CameraConfigInit: device server '{0}': exception:{1}", deviceServer.DeviceServerIP, exp.Message);
                            continue;
                        }

                        foreach (GARVAREN.VM.SysConf.Camera camera in videoDevice.VideoDeviceCameraList)
                        {
                            //Check if the camera is active (enabled) or not 
                            if (camera.CameraActive == false) continue;
                            //Check if camera have analytic device
                            if (MetaDataFrame.ResourcesContainsAlarmDevice(camera.CameraUID, true) == false) continue;

                            CameraConfig cameraConfig = null;

                            // An empty string results when no local interface shares a subnet with
                            // the device server.
                            ip = GetMatchingClientIP(iPAddress);
                            // The port is taken before the access check below, so a camera this
                            // user may not access still uses up a slot. The stored ports can
                            // therefore have gaps, for example 5000 and 5008.
                            nPort = GetNextPort();
                            cameraConfig = new CameraConfig(camera, videoDevice);
                            cameraConfig.StreamingIPPort.iPAddress = ip;
                            cameraConfig.StreamingIPPort.port = nPort;
                            cameraConfig.Camera = camera;
                            cameraConfig.Videodevice = videoDevice;
                            cameraConfig.Cam3Dcalib = false;

                            // CHeck if 2D or 3D calibration
                            if (camera.Camera3DCalibrationType == Camera3DCalibrationType.Individual3DCalibrated)
                            {
                                cameraConfig.Cam3Dcalib = true;
                            }

                            // Stores the result of Clone rather than the configuration's own
                            // calibration object.
                            cameraConfig.Camera3DCalibration = (Camera3DCalibration)camera.Camera3DCalibration.Clone();
                            cameraConfig.ObjectLinkType = camera.CameraObjectLinkType;
                            cameraConfig.LinkedCameraUID = camera.CameraLinkedCameraUID;
                            cameraConfig.LinkedSystemType = camera.CameraLinkedSystemType;
                            // A Linked3D camera linked to an HSystemType system with linked UID 0
                            // is only logged; it is still added.
                            if (camera.CameraObjectLinkType == ObjectLinkType.Linked3D && camera.CameraLinkedSystemType == LinkedSystemType.HSystemType && camera.CameraLinkedCameraUID == 0)
                            {
                                PrtServer.WriteErr("\n");
                                PrtServer.WriteErr("Camera CameraUID: {0} CameraLinkedCameraUID should not be 0", camera.CameraUID);
                                PrtServer.WriteErr("\n");
                            }

                            if ((allCameras == true) || accesCameraUIDList.Contains(camera.CameraUID))
                            {
                                m_CameraConfigList.Add(cameraConfig);
                                // Hashtable.Add throws on a UID already present. The outer catch
                                // then stops the whole build, with the list keeping the cameras
                                // added so far.
                                CamUIDToCamConf.Add(camera.CameraUID, cameraConfig);
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                PrtServer.WriteErr("CameraConfigInit: exception:{0} - {1}", exp.Message, exp.StackTrace);
            }
        }

        /// <summary>
        /// Builds a 128-bit mask whose first prefix bits are set. BitArray.CopyTo packs each run of
        /// 8 bits into one byte, so prefix 64 gives eight 0xFF bytes followed by eight zero bytes.
        /// Any failure returns null, and IsSameSubnet then reports no match.
        /// </summary>
        private static IPAddress IPv6Mask(int prefix)
        {
            try
            {
                BitArray bits = new BitArray(128);
                for (int i = 0; i < 128; i++)
                {
                    bits[i] = i < prefix;
                }

                // Rounds the bit count up to whole bytes: (128 - 1) / 8 + 1 = 16, the length an
                // IPv6 address needs.
                byte[] bytes = new byte[(bits.Length - 1) / 8 + 1];
                bits.CopyTo(bytes, 0);

                return new IPAddress(bytes);
            }
            catch
            {
                return null;
            }
        }

        private static string GetMatchingClientIP(IPAddress source)
        {
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation hostIP in networkInterface.GetIPProperties().UnicastAddresses)
                {
                    if (hostIP.Address.AddressFamily == AddressFamily.InterNetwork && source.AddressFamily == AddressFamily.InterNetwork)
                    {
                        if (IsSameSubnet(hostIP.Address, source, hostIP.IPv4Mask))
                        {
                            return hostIP.Address.ToString();
                        }
                    }
                    else if (hostIP.Address.AddressFamily == AddressFamily.InterNetworkV6 && source.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        // Unicast IPv6 entries carry no mask, so one is built from the prefix
                        // length.
                        IPAddress iPAddress_IPV6Mask = IPv6Mask(hostIP.PrefixLength);

                        if (IsSameSubnet(hostIP.Address, source, iPAddress_IPV6Mask))
                        {
                            return hostIP.Address.ToString();
                        }
                    }
                }
            }
            return string.Empty;
        }

        private static bool IsSameSubnet(IPAddress ip1, IPAddress ip2, IPAddress mask)
        {
            if (ip1 != null && ip2 != null && mask != null)
            {
                byte[] ip1bytes = ip1.GetAddressBytes();
                byte[] ip2bytes = ip2.GetAddressBytes();
                byte[] maskbytes = mask.GetAddressBytes();
                if (ip1bytes.Length != ip2bytes.Length || ip1bytes.Length != maskbytes.Length)
                {
                    return false;
                }
                for (int i = 0; i < ip1bytes.Length; i++)
                {
                    if ((ip1bytes[i] & maskbytes[i]) != (ip2bytes[i] & maskbytes[i]))
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Has to be called from HttpStreamerConfiguration
        /// </summary>
        /// <param name="cameraConfig"></param>
        public static void CameraConfigInit(List<Camera> cameraConfig)
        {
            // Only the list is replaced here; m_ports, the UID map and m_IvisConfig keep their
            // previous contents.
            m_CameraConfigList = new List<CameraConfig>();

            foreach (Camera camera in cameraConfig)
            {
                // Builds a minimal system camera carrying only UID, metadata channel and one
                // function module, so other camera fields keep their defaults.
                GARVAREN.VM.SysConf.Camera scamera = new GARVAREN.VM.SysConf.Camera();
                scamera.CameraUID = camera.CameraUID;
                scamera.CameraMetadataChannel = camera.MetadataChannel;
                // An unknown module name adds InvalidFunctionModule to the function list rather than failing.
                scamera.CameraFunctionModuleList.Add(GetCameraFunctionModule(camera.Module.ToString()));

                VideoDevice videoDevice = new VideoDevice();
                videoDevice.VideoDeviceIP = camera.CameraIP;
                videoDevice.VideoDeviceAccessUser = camera.Username;
                videoDevice.VideoDeviceAccessPassword = camera.Password;
                videoDevice.VideoDevicePort = camera.HttpPort;
                videoDevice.VideoDeviceHTTPSPort = camera.HttpsPort;

                CameraConfig config = new CameraConfig(scamera, videoDevice);
                // IPAddress.Parse throws on a camera address that is not a literal IP. Nothing
                // here catches it, so the call ends with the list holding only the cameras before
                // it.
                string ip = GetMatchingClientIP(IPAddress.Parse(camera.CameraIP));
                config.StreamingIPPort.iPAddress = ip;
                // Unlike the system-configuration build, the streaming port is the camera's own
                // HTTPS or HTTP port, chosen by UseHttps, not one from GetNextPort.
                config.StreamingIPPort.port = camera.UseHttps ? camera.HttpsPort : camera.HttpPort;
                config.UseHTTPS = camera.UseHttps;
                config.MetadataOnRequest = camera.MetadataOnRequest;
                config.Modul = (Module)camera.Module;
                config.VAModulePlatform = (CameraVAModulePlatform)camera.VAModulePlatform;
                m_CameraConfigList.Add(config);
            }
        }

        /// <summary>
        /// Logs every listed camera and, for 3D-calibrated ones, all calibration values. Needs a
        /// prior CameraConfigInit call, since it reads Count on the list directly.
        /// </summary>
        public static void PrintCameraConfig()
        {
            PrtServer.WriteInfo("-------- List of all cameras  -------------");
            if (m_CameraConfigList.Count == 0)
            {
                PrtServer.WriteInfo("No camera in system configured");
                return;
            }

            foreach (CameraConfig cc in m_CameraConfigList)
            {
                GARVAREN.VM.SysConf.Camera camera = cc.Camera;

                PrtServer.WriteInfo("CamUID: {0} CamNumber:{1} CamName:{2} IPVideoDevice:{3} PtCam:{4} Cam3Dcalib:{5}", cc.CameraUID, camera.CameraNumber, camera.CameraName, cc.Videodevice.VideoDeviceIP, camera.CameraPanTiltFunctions, cc.Cam3Dcalib);
                PrtServer.WriteInfo("\t ObjectLinkType:{0} LinkedCameraUID:{1} LinkedSystemType:{2}", cc.ObjectLinkType, cc.LinkedCameraUID, cc.LinkedSystemType);
                // Cam3Dcalib is set true only by the system-configuration build, for
                // Individual3DCalibrated cameras.
                if (cc.Cam3Dcalib == true)
                {

                    Camera3DCalibration coordinatesDescript = cc.Camera3DCalibration;
                    PrtServer.WriteInfo("\t CameraType3D:{0} XPosCam:{1} YPosCam:{2} XPosRef:{3} YPosRef:{4} MountingHeight:{5} RefHeight:{6} DetectionLayerHeight:{7}",
                                        coordinatesDescript.CameraType3D, coordinatesDescript.XPosCam, coordinatesDescript.YPosCam, coordinatesDescript.XPosRef, coordinatesDescript.YPosRef,
                                        coordinatesDescript.MountingHeight, coordinatesDescript.RefHeight, coordinatesDescript.DetectionLayerHeight);

                    PrtServer.WriteInfo("\t FocalLength:{0} ChipSize:{1} OpeningAngleVertical:{2} OpeningAngleHorz:{3} RotationAngle:{4} GradiationAngle:{5} MinVisibleDistance:{6} MaxDetectionDistance:{7}",
                                    coordinatesDescript.FocalLength, coordinatesDescript.ChipSize, coordinatesDescript.OpeningAngleVertical, coordinatesDescript.OpeningAngleHorz,
                                   coordinatesDescript.RotationAngle, coordinatesDescript.GradiationAngle, coordinatesDescript.MinVisibleDistance, coordinatesDescript.MaxDetectionDistance);
                    PrtServer.WriteInfo("\t VisibleHeight:{0} MaxVisibleDistance:{1} DistanceRefPointOptical:{2} RefPointVideoVertical:{3} RefPointVideoHorz:{4}",
                                  coordinatesDescript.VisibleHeight, coordinatesDescript.MaxVisibleDistance, coordinatesDescript.DistanceRefPointOptical,
                                 coordinatesDescript.RefPointVideoVertical, coordinatesDescript.RefPointVideoHorz);

                    PrtServer.WriteInfo("\t RotationAngleCorrected:{0} GradiationAngleCorrected:{1} MinVisibleDistanceCorrected:{2} MaxDetectionDistanceCorrected:{3} VisibleHeightCorrected:{4} MaxVisibleDistanceCorrected:{5} DistanceRefPointOpticalCorrected:{6}",
                                   coordinatesDescript.RotationAngleCorrected, coordinatesDescript.GradiationAngleCorrected, coordinatesDescript.MinVisibleDistanceCorrected, coordinatesDescript.MaxDetectionDistanceCorrected,
                                   coordinatesDescript.VisibleHeightCorrected, coordinatesDescript.MaxVisibleDistanceCorrected, coordinatesDescript.DistanceRefPointOpticalCorrected);

                    // The point lists and preset position are optional, so each is printed only
                    // when present.
                    if (coordinatesDescript.PersplinePolyPoints != null) PrtServer.WriteInfo("\t PersplinePolyPoints.Count:{0}", coordinatesDescript.PersplinePolyPoints.Count);
                    if (coordinatesDescript.AreaResponcePolyPoints != null) PrtServer.WriteInfo("\t AreaResponcePolyPoints.Count:{0}", coordinatesDescript.AreaResponcePolyPoints.Count);
                    if (coordinatesDescript.Video3DPerspLine != null) PrtServer.WriteInfo("\t Video3DPerspLine.Count:{0}", coordinatesDescript.Video3DPerspLine.Count);
                    if (coordinatesDescript.PT3DRefPosition != null)
                    {
                        PTPreSetPosition ptppos = coordinatesDescript.PT3DRefPosition;
                        PrtServer.WriteInfo("\t PT3DRefPosition: Number:{0} Name:{1} Pan:{2} Tilt:{3} Mag:{4} Zoom:{5}", ptppos.PTPreSetNumber, ptppos.PTPreSetPositionName,
                               ptppos.PTPreSetPan, ptppos.PTPreSetTilt, ptppos.PTPreSetMag, ptppos.PTPreSetZoom);
                    }

                }
                PrtServer.WriteInfo("--------");
            }
        }
        /// <summary>
        /// Logs one status line per camera, skipping cameras whose CameraStatus is still null. Each
        /// flag is passed through Convert.ToInt16 so it prints as a number rather than as text.
        /// </summary>
        public static void PrintCameraStatus()
        {
            PrtServer.WriteInfo("-------- Status of all cameras  -------------");
            if (m_CameraConfigList.Count == 0)
            {
                PrtServer.WriteInfo("No camera in system configured");
                return;
            }

            foreach (CameraConfig cc in m_CameraConfigList)
            {
                GARVAREN.VM.SysConf.Camera camera = cc.Camera;

                if (cc.CamState.CameraStatus != null)
                {
                    PrtServer.WriteInfo("CamUID:{0} CamNumber:{1} CamName:{2} ReceiverFail:{3} ReceiverDisconnect:{4} Standby:{5} Technic:{6} VideoFail:{7} Service:{8}",
                        cc.CameraUID, camera.CameraNumber, camera.CameraName,
                        Convert.ToInt16(cc.CamState.ReceiverFail), Convert.ToInt16(cc.CamState.ReceiverDisconnect), Convert.ToInt16(cc.CamState.CameraStatus.Standby),
                        Convert.ToInt16(cc.CamState.CameraStatus.Technic), Convert.ToInt16(cc.CamState.CameraStatus.Sabotage), Convert.ToInt16(cc.CamState.CameraStatus.Service));
                }
            }
        }

        /// <summary>
        /// Reads only the UID map, which the system-configuration build fills; an unknown UID sets
        /// camConfig to null and returns false.
        /// </summary>
        public static bool GetCameraConfigFromUID(uint cameraUID, out CameraConfig camConfig)
        {
            if (CamUIDToCamConf.ContainsKey(cameraUID))
            {
                camConfig = (CameraConfig)CamUIDToCamConf[cameraUID];
                return true;
            }
            camConfig = null;
            return false;
        }

        /// <summary>
        /// Matching is exact and case-sensitive; anything else maps to InvalidFunctionModule.
        /// </summary>
        public static CameraFunctionModule GetCameraFunctionModule(string modul)
        {
            // Example: "ipsindoor" gives IndoorObjectDetection, while "IpsIndoor" or " ipsindoor"
            // fall to the default. Of these results only the outdoor, indoor and loitering modules
            // count for CameraLicenced.
            switch (modul)
            {
                case "ipsintrusion":
                    return CameraFunctionModule.OutdoorObjectDetection;
                case "ipsindoor":
                    return CameraFunctionModule.IndoorObjectDetection;
                case "ipssabotage":
                    return CameraFunctionModule.SabotageProtection;
                case "ipsmotion":
                    return CameraFunctionModule.ActivityDetection;
                case "ipsloitering":
                    return CameraFunctionModule.LoiteringDetection;
                default:
                    return CameraFunctionModule.InvalidFunctionModule;
            }
        }
    }
}
