// Stand-in for the HttpServer web server library (not available here): a module the server hands each request to.
namespace HttpServer.HttpModules
{
    public abstract class HttpModule
    {
        /// <summary>
        /// Returns true when this module answered the request; the server then stops asking the
        /// next modules.
        /// </summary>
        public abstract bool Process(IHttpRequest request, IHttpResponse response);
    }
}
