// Stand-in for the management server (see the README's stand-ins): its input, read from a small
// text file, and the VMSystem configuration built from it.
//
//   port 15008                          port the management server listens on (127.0.0.1)
//   user analytics1 secret              the user the streaming server logs in as, and its password
//   service 17                          VMProcessIdent of the streaming server's service entry
//   param HttpStreamingBasePort 12000   a parameter of that service (values of *Password params
//                                       are sent encrypted, as the management server does)
//   camera 101 1 Cam1 OutdoorObjectDetection   camera UID, number, name, function module
//   object 101 100 120 40 80            a rectangle (x y width height) in each frame of camera 101
//   alarm 101 1                         an alarm ID in the status of each frame of camera 101
//   interval 1000                       milliseconds between metadata frames of a connection
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using GARVAREN.VM.SysConf;

namespace ManagementServerStandIn
{
    public class CameraEntry
    {
        public uint CameraUID;
        public uint CameraNumber;
        public string CameraName;
        public CameraFunctionModule Module;
        public List<ushort[]> Objects = new List<ushort[]>();
        public List<uint> Alarms = new List<uint>();
    }

    public class StandInInput
    {
        public ushort Port = 15008;
        public string UserName = "analytics1";
        public string Password = "";
        public uint ServiceIdent = 17;
        public int FrameInterval = 1000;
        public List<CameraEntry> Cameras = new List<CameraEntry>();
        public List<ServiceParameter> Parameters = new List<ServiceParameter>();

        public static StandInInput Read(TextReader reader)
        {
            StandInInput input = new StandInInput();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                input.Apply(line);
            }
            return input;
        }

        /// <summary>
        /// Applies one input line; also used for the same lines typed on stdin.
        /// </summary>
        public bool Apply(string line)
        {
            int hash = line.IndexOf('#');
            if (hash >= 0)
                line = line.Substring(0, hash);
            string[] w = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                return true;
            switch (w[0])
            {
                case "port": Port = ushort.Parse(w[1]); return true;
                case "user": UserName = w[1]; Password = w.Length > 2 ? w[2] : ""; return true;
                case "service": ServiceIdent = uint.Parse(w[1]); return true;
                case "interval": FrameInterval = int.Parse(w[1]); return true;
                case "param":
                    SetParameter(w[1], w.Length > 2 ? string.Join(" ", w, 2, w.Length - 2) : "");
                    return true;
                case "camera":
                    Cameras.Add(new CameraEntry
                    {
                        CameraUID = uint.Parse(w[1]),
                        CameraNumber = uint.Parse(w[2]),
                        CameraName = w[3],
                        Module = (CameraFunctionModule)Enum.Parse(typeof(CameraFunctionModule), w[4])
                    });
                    return true;
                case "object":
                    GetCamera(uint.Parse(w[1])).Objects.Add(new[] { ushort.Parse(w[2]), ushort.Parse(w[3]), ushort.Parse(w[4]), ushort.Parse(w[5]) });
                    return true;
                case "alarm":
                    GetCamera(uint.Parse(w[1])).Alarms.Add(uint.Parse(w[2]));
                    return true;
            }
            return false;
        }

        public void SetParameter(string id, string value)
        {
            foreach (ServiceParameter p in Parameters)
            {
                if (p.ServiceParameterID == id)
                {
                    p.ServiceParameterValue = value;
                    return;
                }
            }
            Parameters.Add(new ServiceParameter { ServiceParameterID = id, ServiceParameterValue = value });
        }

        public CameraEntry GetCamera(uint cameraUID)
        {
            foreach (CameraEntry camera in Cameras)
            {
                if (camera.CameraUID == cameraUID)
                    return camera;
            }
            throw new ArgumentException("no camera " + cameraUID);
        }

        /// <summary>
        /// The system configuration: one device server on 127.0.0.1 with one video device holding
        /// the cameras, a user group giving the user all cameras, and the service with its
        /// parameters.
        /// </summary>
        public VMSystem BuildSystem()
        {
            VMSystem system = new VMSystem();

            DeviceServerCnf deviceServer = new DeviceServerCnf { DeviceServerUID = 1, DeviceServerActive = true, DeviceServerName = "DeviceServer", DeviceServerNumber = 1, DeviceServerIP = "127.0.0.1" };
            VideoDevice videoDevice = new VideoDevice { VideoDeviceUID = 1, VideoDeviceActive = true, VideoDeviceIP = "127.0.0.1", VideoDeviceAccessUser = "root", VideoDeviceAccessPassword = IvisCrypt.EncryptIvisString(Password) };
            foreach (CameraEntry entry in Cameras)
            {
                Camera camera = new Camera { CameraUID = entry.CameraUID, CameraActive = true, CameraNumber = entry.CameraNumber, CameraName = entry.CameraName };
                camera.CameraFunctionModuleList.Add(entry.Module);
                videoDevice.VideoDeviceCameraList.Add(camera);
            }
            deviceServer.VideoDeviceList.Add(videoDevice);
            system.DeviceServerList.Add(deviceServer);

            UserGroup group = new UserGroup { UserGroupName = "Analytics", UserGroupManAccessAllCameras = true, UserGroupAccessAllInputs = true };
            group.UserGroupUserList.Add(new User { UserUID = 1, UserActive = true, UserName = UserName, UserPassword = IvisCrypt.EncryptIvisString(Password) });
            system.UserGroupList.Add(group);

            Service service = new Service { VMProcessIdent = ServiceIdent, ProcessName = "VMAnalyticsStreamingServer", ServiceName = "VMAnalyticsStreamingServer", DisplayName = "Analytics Streaming Server", ServiceIP = "127.0.0.1" };
            foreach (ServiceParameter p in Parameters)
            {
                string value = p.ServiceParameterID.EndsWith("Password") ? IvisCrypt.EncryptIvisString(p.ServiceParameterValue) : p.ServiceParameterValue;
                service.ServiceParameterList.Add(new ServiceParameter { ServiceParameterID = p.ServiceParameterID, ServiceParameterValue = value });
            }
            system.VMServices.Add(service);
            return system;
        }

        public string BuildXml()
        {
            XmlSerializer x = new XmlSerializer(typeof(VMSystem));
            StringWriter writer = new StringWriter();
            x.Serialize(writer, BuildSystem());
            return writer.ToString();
        }
    }
}
