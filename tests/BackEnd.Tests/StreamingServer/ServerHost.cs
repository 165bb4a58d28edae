/*
 * Gives each test its own temp folder, settings XML and port numbers, points the server's registry
 * values at them, and runs the server object in-process between Start and Stop. The constructor
 * does all setup before a server exists, so a test can still change files in Folder or registry
 * values before calling Start. Dispose stops the server, then restores or removes the two registry
 * values and deletes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Serialization;
using GARVAREN.VM.AnalyticsStreamingServer;
using Microsoft.Win32;
using ServiceSettings = AnalyticsStreamingServer.ServiceSettings;

namespace BackEnd.Tests.StreamingServer
{
    /// <summary>
    /// Starts the streaming server as Program does (AnalyticsStreamingServer.Start) on a settings
    /// file in a temp folder: standalone mode, every address 127.0.0.1, free ports for the web
    /// files and netterm. The registry values it sets (SettingsFile, NettermServerPort under
    /// SettingsXML.ParametersKey) are put back on Dispose; use it in [Collection("Machine")].
    /// </summary>
    public sealed class ServerHost : IDisposable
    {
        /// <summary>
        /// Read before the constructor overwrites them; null means the value was absent, and
        /// Dispose then deletes the value instead of restoring it.
        /// </summary>
        private readonly object oldSettingsFile;
        private readonly object oldNettermPort;

        public ServerHost(Action<ServiceSettings> configure = null)
        {
            // A GUID in "N" form makes the folder name unique, so runs never share settings or log
            // files.
            Folder = Path.Combine(Path.GetTempPath(), "vmass-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Folder, "wwwroot"));
            SettingsFile = Path.Combine(Folder, "Settings.xml");
            // This port goes to the registry, not into the settings XML.
            NettermPort = FreePort();

            Settings = new ServiceSettings
            {
                StandaloneMode = true,
                HttpServerPort = FreePort(),
                ServerIP = "127.0.0.1",
                HttpBindAddress = "127.0.0.1",
                TriggerRemoteAddress = "127.0.0.1",
            };
            // Runs after the defaults are set, so it can override them, and before serialization,
            // so its changes reach the file.
            configure?.Invoke(Settings);
            using (var writer = new StreamWriter(SettingsFile))
                new XmlSerializer(typeof(ServiceSettings)).Serialize(writer, Settings);

            // Registry.GetValue takes the full key path including the hive.
            oldSettingsFile = Registry.GetValue(SettingsXML.ParametersKey, "SettingsFile", null);
            oldNettermPort = Registry.GetValue(SettingsXML.ParametersKey, "NettermServerPort", null);
            Registry.SetValue(SettingsXML.ParametersKey, "SettingsFile", SettingsFile);
            Registry.SetValue(SettingsXML.ParametersKey, "NettermServerPort", NettermPort);
        }

        public string Folder { get; }
        public string SettingsFile { get; }
        public int NettermPort { get; }
        public ServiceSettings Settings { get; }
        public GARVAREN.VM.AnalyticsStreamingServer.AnalyticsStreamingServer Server { get; private set; }

        /// <summary>
        /// LogText returns an empty string while this folder does not exist, for example before
        /// Start.
        /// </summary>
        public string LogFolder => Path.Combine(Folder, "Log");

        /// <summary>All log files of the run, joined.</summary>
        public string LogText => Directory.Exists(LogFolder)
            ? string.Join("\n", Directory.GetFiles(LogFolder).Select(File.ReadAllText))
            : string.Empty;

        public void Start()
        {
            Server = new GARVAREN.VM.AnalyticsStreamingServer.AnalyticsStreamingServer();
            Server.Start();
        }

        public void Stop()
        {
            // Clearing Server makes a second call, such as Dispose after a test's own Stop, do
            // nothing.
            Server?.Stop(false);
            Server = null;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            Stop();
            // The code takes ParametersKey to start with the HKEY_LOCAL_MACHINE\ prefix and cuts
            // it off, since RegistryKey methods need the path below the hive; CreateSubKey opens
            // the key for writing and creates it if needed.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SettingsXML.ParametersKey.Substring(@"HKEY_LOCAL_MACHINE\".Length)))
            {
                // Passing false lets DeleteValue return quietly when the value is already gone.
                if (oldSettingsFile == null) key.DeleteValue("SettingsFile", false); else key.SetValue("SettingsFile", oldSettingsFile);
                if (oldNettermPort == null) key.DeleteValue("NettermServerPort", false); else key.SetValue("NettermServerPort", oldNettermPort);
            }
            // Only IOException is swallowed, so a folder that cannot be removed does not fail a
            // test whose registry values are already restored.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
