using Microsoft.Win32;
using System;
using System.IO;
using System.Xml.Serialization;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Where the service keeps its data: the settings file named in the service's registry
    /// parameters, and the folder that holds it (log, wwwroot, XMLConfig.xml).
    /// </summary>
    public static class SettingsXML
    {
        /// <summary>
        /// Registry key holding the service's parameters (SettingsFile, NettermServerPort,
        /// VMDescMetadataConfigurationFile).
        /// </summary>
        public static string ParametersKey => @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\" + AnalyticsStreamingServerConstants.svcName + @"\Parameters";

        /// <summary>
        /// Full path of the settings XML file, or null without registry entry.
        /// </summary>
        public static string SettingsPathFilename { get; private set; }

        /// <summary>
        /// Folder of the settings file, the data path of the service.
        /// </summary>
        public static string MainPath { get; private set; }

        /// <summary>
        /// Reads the service parameters from the registry and returns the data path, or null when
        /// no settings file is registered.
        /// </summary>
        public static string ReadRegPath()
        {
            SettingsPathFilename = null;
            MainPath = null;
            try
            {
                SettingsPathFilename = Registry.GetValue(ParametersKey, AnalyticsStreamingServerConstants.settingsFileName, null) as string;
                if (string.IsNullOrEmpty(SettingsPathFilename))
                    return null;
                MainPath = Path.GetDirectoryName(SettingsPathFilename);

                object port = Registry.GetValue(ParametersKey, AnalyticsStreamingServerConstants.nettermServerPortName, null);
                if (port != null)
                    AnalyticsStreamingServerConstants.nettermServerPort = Convert.ToInt32(port);

                string vmDescFile = Registry.GetValue(ParametersKey, AnalyticsStreamingServerConstants.vmDescMetadataConfFileName, null) as string;
                if (!string.IsNullOrEmpty(vmDescFile))
                    AnalyticsStreamingServerConstants.vmDescMetadataConfFile = vmDescFile;
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("SettingsXML.ReadRegPath: {0} exception:{1}", ParametersKey, ex.Message);
            }
            return MainPath;
        }

        /// <summary>
        /// Loads the settings file into SettingsReader.SrvSettings; in standalone mode the cameras
        /// of its CameraMetadataReceiver list become the camera configuration. Returns false when
        /// the file can't be read, and the previous settings stay.
        /// </summary>
        public static bool LoadSettingsXML(string settingsPathFilename)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(global::AnalyticsStreamingServer.ServiceSettings));
                using (StreamReader reader = new StreamReader(settingsPathFilename))
                {
                    SettingsReader.SrvSettings = (global::AnalyticsStreamingServer.ServiceSettings)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                PrtServer.WriteErr("SettingsXML.LoadSettingsXML: {0} exception:{1}", settingsPathFilename, ex.Message);
                return false;
            }

            if (SettingsReader.SrvSettings.StandaloneMode)
                CameraConfiguration.CameraConfigInit(SettingsReader.SrvSettings.CameraMetadataReceiver.CameraList);
            return true;
        }
    }
}
