using System.Net;
using VelreNexInterfaces;
using VelreNexMessageLibrary.Interfaces;

namespace VelreNexMessageLibrary.BaseClasses
{
    /// <summary>
    /// Any first use applies the process-wide ServicePointManager settings in the static
    /// constructor.
    /// </summary>
    public static class NetworkFactory
    {
        /// <summary>
        /// Static constructor
        /// </summary>
        static NetworkFactory()
        {
            // Setup the Https certificate policy.
            new VelreNexUtilities.Http.CertPolicy();
            // Allows at most 10 concurrent connections per host.
            ServicePointManager.DefaultConnectionLimit = 10;
            // Idle connections are dropped after 18000 ms, which is 18 seconds.
            ServicePointManager.MaxServicePointIdleTime = 18000;
            // Without this, POSTs wait on a 100-Continue handshake that some servers mishandle.
            ServicePointManager.Expect100Continue = false; // de-activate dotNET hard coded 100 continue header
        }

        /// <summary>
        /// Make a request of the given type
        /// </summary>
        /// <param name="url">the address</param>
        /// <returns>an IWebRequest</returns>
        public static IWebRequest MakeGetRequest(string url)
        {
            return GetRequest("GET", url, 0);
        }

        /// <summary>
        /// The length must match the bytes written, because write buffering is disabled.
        /// </summary>
        public static IWebRequest MakePostRequest(string url, int length)
        {
            return GetRequest("POST", url, length);
        }

        private static IWebRequest GetRequest(string type, string url, int length)
        {
            IWebRequest request = CreateRequest();
            request.Connect(type, url, length);
            return request;
        }

        private static IWebRequest CreateRequest()
        {
            IWebRequest request = new VelreNexMessageLibrary.Transport.HttpRequest();
            return request;
        }
    }
}
