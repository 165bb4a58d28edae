/*
 * Builds a serializable list of camera descriptions from the system configuration and writes it as
 * an XML file under the wwwroot folder of the main path. Each VMDescMetadataInit overload replaces
 * the static descMetadata with a new object and fills it. The VMSystem overload walks device
 * servers, video devices and cameras, keeping only active ones that MetaDataFrame reports as alarm
 * devices. The CameraConfig overload copies fewer fields for every entry.
 * SaveVMDescMetadataXMLConfigFile serializes whatever the last init left in DescMetadata, so an
 * init call must come before it.
 */
using GARVAREN.VM.SysConf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Flat snapshot of one camera for XML output. Fields the CameraConfig init overload does not
    /// set, such as name, number and location, keep their defaults of null or zero.
    /// </summary>
    public class CameraDesc
    {
        private uint cameraUID;

        private string cameraName;

        private uint cameraNumber;

        private string cameraLocationCity;

        private string cameraLocationStreat;

        private string cameraLocationHouseNumber;

        private uint cameraChannel;

        private string videoDeviceIP;

        private bool videoDeviceServer;

        /// <summary>
        /// Created in the constructor and never replaced, so it is never null; callers add to it
        /// rather than assign it.
        /// </summary>
        private List<CameraFunctionModule> cameraFunctionModuleList;

        #region Properties
        public uint CameraUID { get { return cameraUID; } set { cameraUID = value; } }

        public string CameraName { get { return cameraName; } set { cameraName = value; } }

        public uint CameraNumber { get { return cameraNumber; } set { cameraNumber = value; } }

        public string CameraLocationCity { get { return cameraLocationCity; } set { cameraLocationCity = value; } }

        public string CameraLocationStreat { get { return cameraLocationStreat; } set { cameraLocationStreat = value; } }

        public string CameraLocationHouseNumber { get { return cameraLocationHouseNumber; } set { cameraLocationHouseNumber = value; } }

        public uint CameraChannel { get { return cameraChannel; } set { cameraChannel = value; } }

        public string VideoDeviceIP { get { return videoDeviceIP; } set { videoDeviceIP = value; } }

        public bool VideoDeviceServer { get { return videoDeviceServer; } set { videoDeviceServer = value; } }

        /// <summary>
        /// Has no setter, but XmlSerializer still writes it because it is a collection, and when
        /// reading would fill the existing list through Add.
        /// </summary>
        public List<CameraFunctionModule> CameraFunctionModuleList { get { return cameraFunctionModuleList; } }

        #endregion Properties

        public CameraDesc()
        {
            cameraFunctionModuleList = new List<CameraFunctionModule>();
        }
    }

    /// <summary>
    /// XmlInclude registers CameraDesc as a known type for the serializer built on VMDescMetadata.
    /// </summary>
    [XmlInclude(typeof(CameraDesc))]
    public class VMDescMetadata
    {
        private List<CameraDesc> cameraDescList;

        public List<CameraDesc> CameraDescList { get { return cameraDescList; } }

        public VMDescMetadata()
        {
            cameraDescList = new List<CameraDesc>();
        }
    }

    public static class VMDescMetadataConfig
    {
        /// <summary>
        /// Computed once, when the class is first used, from SettingsXML.MainPath with Windows
        /// backslash separators. It is public and writable, so a later change affects where the
        /// next save goes.
        /// </summary>
        public static string MetadataXmlPath = SettingsXML.MainPath + @"\wwwroot";

        /// <summary>
        /// Null until an init overload runs; each init replaces it with a new object rather than
        /// adding to the old one.
        /// </summary>
        private static VMDescMetadata descMetadata = null;

        public static VMDescMetadata DescMetadata { get { return descMetadata; } }

        #region Methods

        /// <summary>
        /// Set the VMDesc Metadata configuration.
        /// </summary>
        /// <param name="ivisConfig">VMSystem configuration.</param>
        /// <returns>Return true or false.</returns>
        public static bool VMDescMetadataInit(VMSystem ivisConfig)
        {
            // A null configuration returns false and leaves any earlier descMetadata untouched.
            if (ivisConfig == null)
            {
                return false;
            }

            try
            {
                // Replaced before the walk, so an exception partway through leaves a partly filled
                // list in place while the method returns false.
                descMetadata = new VMDescMetadata();
                foreach (DeviceServerCnf cnf in ivisConfig.DeviceServerList)
                {
                    // A camera is taken only when its device server, its video device and the
                    // camera itself are all active and MetaDataFrame lists its UID as an alarm
                    // device.
                    if (cnf.DeviceServerActive)
                    {
                        foreach (VideoDevice videoDevice in cnf.VideoDeviceList)
                        {
                            if (videoDevice.VideoDeviceActive)
                            {
                                foreach (Camera camera in videoDevice.VideoDeviceCameraList)
                                {
                                    if (camera.CameraActive && MetaDataFrame.ResourcesContainsAlarmDevice(camera.CameraUID, true))
                                    {
                                        CameraDesc cameraDesc = new CameraDesc();
                                        cameraDesc.CameraUID = camera.CameraUID;
                                        cameraDesc.CameraName = camera.CameraName;
                                        cameraDesc.CameraNumber = camera.CameraNumber;
                                        cameraDesc.CameraLocationCity = camera.CameraLocationCity;
                                        cameraDesc.CameraLocationStreat = camera.CameraLocationStreat;
                                        cameraDesc.CameraLocationHouseNumber = camera.CameraLocationHouseNumber;
                                        // The channel stored is the camera's metadata channel.
                                        cameraDesc.CameraChannel = camera.CameraMetadataChannel;
                                        cameraDesc.VideoDeviceIP = videoDevice.VideoDeviceIP;
                                        cameraDesc.VideoDeviceServer = videoDevice.VideoDeviceServer;

                                        if (camera.CameraFunctionModuleList != null && camera.CameraFunctionModuleList.Count > 0)
                                        {
                                            // Modules are copied one by one into the description's
                                            // own list, so later changes to the camera's list do
                                            // not show up here.
                                            foreach (CameraFunctionModule cfm in camera.CameraFunctionModuleList)
                                            {
                                                cameraDesc.CameraFunctionModuleList.Add(cfm);
                                            }
                                        }

                                        descMetadata.CameraDescList.Add(cameraDesc);
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("VMDescMetadataInit: exception:{0} - {1}", ex.Message, ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Set the VMDesc Metadata configuration.
        /// </summary>
        /// <param name="cameraConfigList">CameraConfig list.</param>
        /// <returns>Return true or false.</returns>
        public static bool VMDescMetadataInit(List<CameraConfig> cameraConfigList)
        {
            try
            {
                // A null list makes the loop throw; this is caught and returns false, with
                // descMetadata left as a new, empty object.
                descMetadata = new VMDescMetadata();

                // No activity or alarm-device filter applies here: every entry becomes a
                // description, and only UID, channel, device IP and modules are set.
                foreach (CameraConfig cameraConfig in cameraConfigList)
                {
                    CameraDesc cameraDesc = new CameraDesc();
                    cameraDesc.CameraUID = cameraConfig.CameraUID;
                    cameraDesc.CameraChannel = cameraConfig.Camera.CameraMetadataChannel;
                    cameraDesc.VideoDeviceIP = cameraConfig.Videodevice.VideoDeviceIP;

                    if (cameraConfig.Camera.CameraFunctionModuleList != null && cameraConfig.Camera.CameraFunctionModuleList.Count > 0)
                    {
                        foreach (CameraFunctionModule cfm in cameraConfig.Camera.CameraFunctionModuleList)
                        {
                            cameraDesc.CameraFunctionModuleList.Add(cfm);
                        }
                    }

                    descMetadata.CameraDescList.Add(cameraDesc);
                }

                return true;
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("VMDescMetadataInit: exception:{0} - {1}", ex.Message, ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// Save the VMDesc Metadata configuration to an Xml file.
        /// </summary>
        public static void SaveVMDescMetadataXMLConfigFile()
        {
            try
            {
                if (!Directory.Exists(MetadataXmlPath))
                {
                    PrtServer.WriteInfo("SaveVMDescMetadataXMLConfigFile: Directory NOT Exists! :{0}", MetadataXmlPath);
                    Directory.CreateDirectory(MetadataXmlPath);
                }

                // The file name comes from AnalyticsStreamingServerConstants; a StreamWriter given
                // only a path overwrites an existing file.
                string file = MetadataXmlPath + @"\" + AnalyticsStreamingServerConstants.vmDescMetadataConfFile;
                XmlSerializer serializer = new XmlSerializer(typeof(VMDescMetadata));
                StreamWriter myWriter = new StreamWriter(file);
                serializer.Serialize(myWriter, DescMetadata);
                myWriter.Close();
                // The size is read after the writer is closed, so the logged length reflects what
                // was flushed to disk.
                FileInfo fi = new FileInfo(file);
                PrtServer.WriteInfo("SaveMetadataXMLConfigFile: VMDescMetadataXMLConfig:{0} save - filesize:{1}", file, fi.Length);
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("VMDescMetadataConfig.SaveVMDescMetadataXMLConfigFile: exception:{0} - {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Camera Feature graphical metadata enabled.
        /// </summary>
        private static bool CameraLicenced(Camera camera)
        {
            if (camera == null)
            {
                return false;
            }

            // Returns true as soon as any module is one of the three listed; an empty list gives
            // false.
            foreach (CameraFunctionModule cfm in camera.CameraFunctionModuleList)
            {
                switch (cfm)
                {
                    case CameraFunctionModule.ActivityDetection:
                    case CameraFunctionModule.CJ4NAnalytics:
                    case CameraFunctionModule.OutdoorObjectDetection:
                        return true;
                }
            }

            return false;
        }
        #endregion Methods
    }
}
