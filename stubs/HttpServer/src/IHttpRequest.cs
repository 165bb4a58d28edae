// Stand-in for the HttpServer web server library (not available here): one parsed HTTP request.
using System.Collections.Specialized;
using System.Net;

namespace HttpServer
{
    public interface IHttpRequest
    {
        string Method { get; }
        /// <summary>Path part of the request line, without the query.</summary>
        string UriPath { get; }
        string QueryString { get; }
        NameValueCollection Headers { get; }
        IPEndPoint RemoteEndPoint { get; }
    }

    internal class HttpRequest : IHttpRequest
    {
        public string Method { get; set; }
        public string UriPath { get; set; }
        public string QueryString { get; set; }
        public NameValueCollection Headers { get; } = new NameValueCollection();
        public IPEndPoint RemoteEndPoint { get; set; }
    }
}
