/*
 * Abstract base for asynchronous commands that yield a string result, holding an HTTP facade and a
 * URL in protected fields open to derived commands.
 */
using VelreNexInterfaces;
using VelreNexUtilities.MultiThreading;

namespace VelreNexMessageLibrary.Transport
{
    public abstract class HttpAsyncCommand : AsyncCommandWithReturnHandling<string>
    {
        protected string url;
        protected IHttpFacade target;

        public HttpAsyncCommand(IHttpFacade target, string url)
        {
            this.target = target;
            this.url = url;
        }
    }
}
