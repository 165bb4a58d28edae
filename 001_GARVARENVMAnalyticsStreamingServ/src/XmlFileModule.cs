using HttpServer;
using HttpServer.HttpModules;
using System;

namespace GARVAREN.VM.AnalyticsStreamingServer
{
    /// <summary>
    /// Text of one log line of the web file server.
    /// </summary>
    public class LogingEventArgs : EventArgs
    {
        public LogingEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    /// <summary>
    /// A client sent a request to the web file server.
    /// </summary>
    public delegate void ClientAdded(string ip, int port);

    /// <summary>
    /// File module of the web file server (wwwroot, with VMDesc_Metadata.xml) that reports each
    /// request: ClientAdded with the client's address, WriteLoging with what was served; a file
    /// not found is a Warning, a failure an Error.
    /// </summary>
    public class XmlFileModule : FileModule
    {
        public event EventHandler<LogingEventArgs> WriteLoging;
        public event ClientAdded ClientAdded;

        public XmlFileModule(string baseUri, string basePath)
            : base(baseUri, basePath)
        {
        }

        public override bool Process(IHttpRequest request, IHttpResponse response)
        {
            ClientAdded?.Invoke(request.RemoteEndPoint.Address.ToString(), request.RemoteEndPoint.Port);
            try
            {
                bool processed = base.Process(request, response);
                if (processed)
                    Log(string.Format("{0} {1} from {2}: {3}", request.Method, request.UriPath, request.RemoteEndPoint, response.Status));
                else
                    Log(string.Format("Warning: {0} {1} from {2}: file not found", request.Method, request.UriPath, request.RemoteEndPoint));
                return processed;
            }
            catch (Exception ex)
            {
                Log(string.Format("Error: {0} {1} from {2}: {3}", request.Method, request.UriPath, request.RemoteEndPoint, ex.Message));
                throw;
            }
        }

        private void Log(string message)
        {
            WriteLoging?.Invoke(this, new LogingEventArgs(message));
        }
    }
}
