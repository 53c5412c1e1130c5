/*
 * Sends GET and POST requests through HttpRequest and returns each response body as a string,
 * decoded with the system default encoding. One CookieHandler carries cookies across calls: each
 * request gets the stored cookie string, and each response's Set-Cookie header is merged back in.
 * A flag set by ErrorOccurred turns off keep-alive for the next request only.
 */
using System.IO;
using System.Text;
using VelreNexUtilities;
using VelreNexUtilities.Http;

namespace DotNetHttp
{
    public class DotNetHttpCoreFacade
    {
        private CookieHandler cookieHandler = new CookieHandler();
        /// <summary>
        /// Passed to HttpWebRequest.Timeout, so it is in milliseconds: 20 seconds.
        /// </summary>
        private int timeout = 20000;
        private bool resetNextTime;

        public DotNetHttpCoreFacade()
        {
            new CertPolicy();
        }

        public string HttpGet(string url)
        {
            var request = CreateRequest("GET", url, 0, null);
            return ProcessResponse(request);
        }

        public string HttpPost(string url, string postData)
        {
            return HttpPostWithRequest(url, postData, null);
        }

        public string HttpPostWithRequest(string url, string postData, string requestType)
        {
            var data = PostDataToBytes(postData);
            var request = CreateRequest("POST", url, data.Length, requestType);
            // Write buffering is off and ContentLength equals data.Length, so exactly these bytes
            // must be written and the stream closed before the response is requested.
            var stream = request.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Flush();
            stream.Close();
            return ProcessResponse(request);
        }

        public void ErrorOccurred()
        {
            resetNextTime = true;
        }

        void RequestMade()
        {
            resetNextTime = false;
        }

        HttpRequest CreateRequest(string type, string url, int length, string requestType)
        {
            // ShouldKeepAlive is read before RequestMade clears the flag. The first request after
            // ErrorOccurred therefore goes out without keep-alive, and later requests use it
            // again.
            var request = new HttpRequest(type, url, length, ShouldKeepAlive(), timeout, requestType);
            RequestMade();
            ApplyCookies(request);
            return request;
        }

        protected virtual bool ShouldKeepAlive()
        {
            return !resetNextTime;
        }

        string ProcessResponse(HttpRequest request)
        {
            var response = request.GetResponse();
            // Cookies are merged before the body is read, so the next request created carries
            // them.
            cookieHandler.ProcessCookie(response.GetCookieHeader());
            return ConvertToString(response.GetResponseStream());
        }

        static string ConvertToString(Stream stream)
        {
            var reader = new StreamReader(stream, Encoding.Default);
            var responseString = reader.ReadToEnd();
            reader.Close();
            return responseString;
        }

        void ApplyCookies(HttpRequest request)
        {
            if (cookieHandler.HasCookies)
            {
                request.SetCookies(cookieHandler.Cookies);
            }
        }

        static byte[] PostDataToBytes(string data)
        {
            return CommonFunctions.StringToByte(data, Encoding.Default);
        }

        public void ResetState()
        {
            // Only the cookies are discarded; the timeout and the keep-alive flag stay as they
            // are.
            cookieHandler = new CookieHandler();
        }

        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        public CookieHandler CookieHandler
        {
            get { return cookieHandler; }
        }
    }
}
