// Stand-in for the HttpServer web server library (not available here): the response a module fills.
using System.Collections.Specialized;
using System.IO;
using System.Net;

namespace HttpServer
{
    public interface IHttpResponse
    {
        HttpStatusCode Status { get; set; }
        string ContentType { get; set; }
        Stream Body { get; }
        void AddHeader(string name, string value);
    }

    internal class HttpResponse : IHttpResponse
    {
        public HttpStatusCode Status { get; set; } = HttpStatusCode.OK;
        public string ContentType { get; set; } = "text/html";
        public Stream Body { get; } = new MemoryStream();
        public NameValueCollection Headers { get; } = new NameValueCollection();

        public void AddHeader(string name, string value)
        {
            Headers[name] = value;
        }
    }
}
