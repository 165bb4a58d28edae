/*
 * Runs the streaming server as a Windows service, passing the service control manager's start,
 * stop and shutdown to one server instance created with the service.
 */
using System.ServiceProcess;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// The service the service control manager runs: starts and stops AnalyticsStreamingServer.
    /// </summary>
    public class AnalyticsStreamingServerService : ServiceBase
    {
        private readonly AnalyticsStreamingServer server = new AnalyticsStreamingServer();

        public AnalyticsStreamingServerService()
        {
            ServiceName = AnalyticsStreamingServerConstants.svcName;
            CanStop = true;
            CanShutdown = true;
        }

        protected override void OnStart(string[] args)
        {
            server.Start();
        }

        protected override void OnStop()
        {
            server.Stop(false);
        }

        protected override void OnShutdown()
        {
            // Shutdown calls the same Stop as OnStop, but with true instead of false.
            server.Stop(true);
        }
    }
}
