// Stand-in for the HttpServer web server library (not available here): log priorities of HttpServer.WriteLog.
namespace HttpServer
{
    public enum LogPrio
    {
        Trace,
        Info,
        Warning,
        Error
    }
}
