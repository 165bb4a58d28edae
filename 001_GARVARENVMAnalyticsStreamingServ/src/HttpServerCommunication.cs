/*
 * Runs an embedded HTTP file server that serves the wwwroot folder under the main path on the
 * configured HTTP port of every local interface, and passes its log messages to the server log.
 * ConnectionInit builds, configures and starts the server; CloseConnection stops it if one was
 * created.
 */
using HttpServer;
using HttpServer.HttpModules;
using GARVAREN.VM.SysConf;
using System;
using System.Net;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    public class HttpServerCommunication
    {
        private static readonly object syncObject = new object();
        private static HttpServer.HttpServer server;
        private static XmlFileModule fileModule;
        public static void ConnectionInit()
        {
            // The lock keeps concurrent ConnectionInit calls from building servers at the same
            // time.
            lock (syncObject)
            {
                try
                {
                    server = new HttpServer.HttpServer();
                    //Init FileModule
                    fileModule = new XmlFileModule("/", SettingsXML.MainPath + "\\wwwroot");
                    fileModule.WriteLoging += new EventHandler<LogingEventArgs>(OnWriteLoging);
                    fileModule.ClientAdded += new ClientAdded(OnClientAdded);

                    fileModule.AddDefaultMimeTypes();
                    server.WriteLog(null, LogPrio.Trace, "Init FileModule");
                    server.Add(fileModule);

                    //Start HttpServer
                    server.Start(IPAddress.Any, SettingsReader.SrvSettings.HttpServerPort);
                }
                catch (Exception exc)
                {
                    PrtServer.WriteErr("HttpServerCommunication start failed! Exception:{0} - {1}", exc.Message, exc.StackTrace);
                }
            }
        }

        public static void CloseConnection()
        {
            try
            {
                if (server != null)
                {
                    if (ServiceCmds.printRxHttpCommands == true)
                    {
                        PrtServer.WriteInfo("HttpServerCommunication.CloseConnection");
                    }
                    server.Stop();
                }
            }
            catch (Exception exc)
            {
                PrtServer.WriteInfo("Close http server: exception: {0} - {1}", exc.Message, exc.StackTrace);
            }
        }

        static void OnWriteLoging(object sender, LogingEventArgs e)
        {
            // Messages containing "Warning" or "Error" (case-sensitive) are always logged; all
            // others only when printRxHttpCommands is on.
            if (e.Message.IndexOf("Warning") != -1 || e.Message.IndexOf("Error") != -1)
            {
                PrtServer.WriteInfo("HTTP Server: {0}", e.Message);
            }
            else if (ServiceCmds.printRxHttpCommands == true)
            {
                PrtServer.WriteInfo("HTTP Server: {0}", e.Message);
            }
        }
        static void OnClientAdded(string ip, int port)
        {

        }
    }
}
