/*
 * Implements IWebRequest over HttpWebRequest. Connect has to run first because it creates the
 * request object; GetRequestStream, GetResponse and SetSessionID all use that object.
 */
using System.Net;
using VelreNexMessageLibrary.Interfaces;

namespace VelreNexMessageLibrary.Transport
{
    public class HttpRequest: IWebRequest
    {
        #region Variablres

        private HttpWebRequest request;
        #endregion
        #region IWebRequest Members

        public void Connect(string type, string url)
        {
            Connect(type, url, 0);
        }

        /// <summary>
        /// The timeout, in milliseconds, is read from MessageSettings.Config on every call. With
        /// write buffering off, a POST body streams straight out, so the length passed here must
        /// equal the bytes written. A length of 0 or less leaves ContentLength unset, as for GET.
        /// </summary>
        public void Connect(string type, string url, int length)
        {
            request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = type;
            request.ContentType = "text/xml";
            request.Timeout = MessageSettings.Config.MessageTimeout;
            request.KeepAlive = false;
            request.AllowWriteStreamBuffering = false;
            request.MaximumAutomaticRedirections = 10;
            if (length > 0)
            {
                request.ContentLength = length;
            }
        }

        public System.IO.Stream GetRequestStream()
        {
            return request.GetRequestStream();
        }

        public IWebResponse GetResponse()
        {
            // The raw WebResponse is wrapped in HttpResponse so that callers only see
            // IWebResponse.
            return new HttpResponse(request.GetResponse());
        }

        public void SetSessionID(string sessionID)
        {
            // Adds the value verbatim as a Cookie header. This must happen after Connect and
            // before the request stream or response is obtained, because headers cannot change
            // once the request has started.
            request.Headers.Add("cookie", sessionID);
        }

        #endregion


    }
}
