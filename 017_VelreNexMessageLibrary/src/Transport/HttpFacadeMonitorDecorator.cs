using VelreNexInterfaces;

namespace VelreNexMessageLibrary.Transport
{
    /// <summary>
    /// Decorator around an IHttpFacade used by Unit tests.
    /// This allows us to monitor the data down the pipe to the 'server'.
    /// Also think this could be useful in the future for logging.
    /// </summary>
    public class HttpFacadeMonitorDecorator : IHttpFacade
    {
        /// <summary>
        /// Constructor - with decoratee and listener.
        /// </summary>
        /// <param name="decoratee">decoratee.</param>
        /// <param name="listener">listener.</param>
        public HttpFacadeMonitorDecorator(IHttpFacade decoratee, IMessageListener listener)
        {
            // Neither argument is checked for null; a null one only fails on first use.
            this.decoratee = decoratee;
            this.listener = listener;
        }

        /// <summary>
        /// Implementation for HttpPost, make post to the URL with the data, callout to the
        /// listener with the outgoing data, and on receiving the response, callout to the
        /// listner with the request.
        /// </summary>
        /// <param name="url">Url to post to.</param>
        /// <param name="postData">Data to be posted.</param>
        /// <returns>Response.</returns>
        public string HttpPost(string url, string postData)
        {
            // Callout to the outgoing data.
            listener.RequestSent(postData);

            // Post.
            string response = decoratee.HttpPost(url, postData);

            // Callout to the response data.
            listener.ResponseReceived(response);

            return response;
        }

        /// <summary>
        /// GET, Timeout and ResetState go straight to the wrapped facade without telling the
        /// listener.
        /// </summary>
        public string HttpGet(string url)
        {
            return decoratee.HttpGet(url);
        }

        public int Timeout
        {
            set { decoratee.Timeout = value; }
        }

        public void ResetState()
        {
            decoratee.ResetState();
        }

        // The Monitor 'is-a' IHttpFacade, and 'has-a' decorated object - implementation of
        // IHttpFacade.
        private readonly IHttpFacade decoratee;

        // Listener for callouts.
        private readonly IMessageListener listener;
    }
}
