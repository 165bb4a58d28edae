// Stand-in for the HttpServer web server library (not available here): one parsed HTTP request.
using System.Net;

namespace HttpServer
{
    public interface IHttpRequest
    {
        string Method { get; }
        /// <summary>Path part of the request line, without the query.</summary>
        string UriPath { get; }
        IPEndPoint RemoteEndPoint { get; }
    }

    internal class HttpRequest : IHttpRequest
    {
        public string Method { get; set; }
        public string UriPath { get; set; }
        public IPEndPoint RemoteEndPoint { get; set; }
    }
}
