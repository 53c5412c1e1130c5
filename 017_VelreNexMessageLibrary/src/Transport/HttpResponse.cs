/*
 * Adapts a System.Net WebResponse to IWebResponse. It exposes the body stream, closes the
 * underlying response, and reports the raw Set-Cookie header as the session ID.
 */
using System.Net;
using VelreNexMessageLibrary.Interfaces;
using System.Xml.Serialization;
using System.IO;

namespace VelreNexMessageLibrary.Transport
{
    public class HttpResponse : IWebResponse
    {
        WebResponse response;

        internal HttpResponse(WebResponse response)
        {
            this.response = response;
        }

        public string GetSessionID()
        {
            // Returns the whole header value including cookie attributes, or null when the server
            // sent no Set-Cookie header.
            return response.Headers["Set-Cookie"];
        }

        public Stream GetResponseStream()
        {
            return response.GetResponseStream();
        }

        public void Close()
        {
            response.Close();
        }
    }
}
