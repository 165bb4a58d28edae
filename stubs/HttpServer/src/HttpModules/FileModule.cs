// Stand-in for the HttpServer web server library (not available here): serves the files under a folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace HttpServer.HttpModules
{
    public class FileModule : HttpModule
    {
        private readonly string _baseUri;
        private readonly string _basePath;

        /// <summary>File extension (without dot, lower case) to content type.</summary>
        public IDictionary<string, string> MimeTypes { get; } = new Dictionary<string, string>();

        /// <param name="baseUri">Uri path the files are served under, e.g. "/".</param>
        /// <param name="basePath">Folder holding the files.</param>
        public FileModule(string baseUri, string basePath)
        {
            _baseUri = baseUri;
            _basePath = basePath;
        }

        public void AddDefaultMimeTypes()
        {
            MimeTypes["htm"] = "text/html";
            MimeTypes["html"] = "text/html";
            MimeTypes["txt"] = "text/plain";
            MimeTypes["css"] = "text/css";
            MimeTypes["js"] = "application/javascript";
            MimeTypes["json"] = "application/json";
            MimeTypes["xml"] = "text/xml";
            MimeTypes["svg"] = "image/svg+xml";
            MimeTypes["png"] = "image/png";
            MimeTypes["gif"] = "image/gif";
            MimeTypes["jpg"] = "image/jpeg";
            MimeTypes["jpeg"] = "image/jpeg";
            MimeTypes["ico"] = "image/x-icon";
        }

        /// <summary>
        /// Answers a GET or HEAD for an existing file under the base path; a missing file is left
        /// to the server (404), a path leaving the folder or a file type without a content type is
        /// forbidden.
        /// </summary>
        public override bool Process(IHttpRequest request, IHttpResponse response)
        {
            if (!request.UriPath.StartsWith(_baseUri, StringComparison.OrdinalIgnoreCase))
                return false;
            if (request.Method != "GET" && request.Method != "HEAD")
                return false;

            string relative = Uri.UnescapeDataString(request.UriPath.Substring(_baseUri.Length)).TrimStart('/');
            if (relative.Length == 0)
                return false;
            if (relative.Contains(".."))
            {
                response.Status = HttpStatusCode.Forbidden;
                return true;
            }

            string fileName = Path.Combine(_basePath, relative);
            if (!File.Exists(fileName))
                return false;

            string extension = Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant();
            string contentType;
            if (!MimeTypes.TryGetValue(extension, out contentType))
            {
                response.Status = HttpStatusCode.Forbidden;
                return true;
            }

            response.ContentType = contentType;
            response.AddHeader("Last-Modified", File.GetLastWriteTimeUtc(fileName).ToString("r"));
            byte[] content = File.ReadAllBytes(fileName);
            response.Body.Write(content, 0, content.Length);
            return true;
        }
    }
}
