/*
 * The contract an HTTP streamer server offers its client sessions: frames as strings, the current
 * frame with its age in milliseconds, and session unregistration.
 */
namespace GARVAREN.VM.AnalyticsStreamingServer
{
    using HttpServer;
    using GARVAREN.VM.SysConf;

    using System.Net.Sockets;

    internal interface IHttpStreamerServer
    {
        string GetCurrentFrame(out long _frameAgeMilliseconds);
        string GetCurrentDataFailFrame();
        string GetLastAlarmFrame();
        void UnregisterSession(HttpStreamerClientSession _session);
    }
}
