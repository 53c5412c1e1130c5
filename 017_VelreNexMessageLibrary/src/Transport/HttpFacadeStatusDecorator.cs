using System.Threading;
using VelreNexInterfaces;
using VelreNexUtilities.MultiThreading;
using VelreNexUtilities.Status;

namespace VelreNexMessageLibrary.Transport
{
    /// <summary>
    /// Provides status bar updates for long operations, in this case HTTPPost
    /// and HTTPGet operations. The actual web request to the server occurs on
    /// a background thread, while a separate thread checks the status of that
    /// thread and makes updates to a process indicator progress bar.
    /// </summary>
    public class HttpFacadeStatusDecorator : IHttpFacade
    {
        /// <summary>
        /// Poll interval passed to AsyncInvoker for progress updates.
        /// </summary>
        private const int PERIOD = 150;

        private readonly IHttpFacade decoratee;

        public HttpFacadeStatusDecorator(IHttpFacade decoratee)
        {
            this.decoratee = decoratee;
        }

        #region IHttpFacade Members
        public string HttpGet(string url)
        {
            // Paired with MessageEnd in finally, so the status is closed even when the request
            // throws.
            StatusSingleton.Status.MessageStart();
            try
            {
                HttpAsyncGetCommand asyncCommand = new HttpAsyncGetCommand(decoratee, url);
                AsyncInvoker asyncGetInvoker = new AsyncInvoker(asyncCommand, 
                    new MessageProgressCommand(), PERIOD);

                asyncGetInvoker.Run();

                // Read after Run, which the result here depends on returning only when the command
                // has finished.
                return asyncCommand.ReturnValue;
            }
            finally
            {
                StatusSingleton.Status.MessageEnd();
            }
        }

        public string HttpPost(string url, string postData)
        {
            StatusSingleton.Status.MessageStart();
            try
            {
                HttpAsyncPostCommand asyncCommand = new HttpAsyncPostCommand( decoratee, url, postData );
                AsyncInvoker httpPostInvoker = new AsyncInvoker(asyncCommand, new MessageProgressCommand(), PERIOD);

                httpPostInvoker.Run();

                return asyncCommand.ReturnValue;
            }
            finally
            {
                StatusSingleton.Status.MessageEnd();
            }
        }

        public void ResetState()
        {
            decoratee.ResetState();
        }

        #endregion

        #region IHttpFacade Members

        public int Timeout
        {
            // Only a setter; the value goes straight to the wrapped facade.
            set { decoratee.Timeout = value; }
        }

        #endregion
    }
}
