/*
 * Command that, when invoked, performs an HTTP GET on its stored URL through the target facade and
 * returns the body text.
 */
using VelreNexUtilities;
using VelreNexMessageLibrary.Interfaces;
using VelreNexInterfaces;

namespace VelreNexMessageLibrary.Transport
{
    public class HttpAsyncGetCommand : HttpAsyncCommand
    {
        public HttpAsyncGetCommand(IHttpFacade target, string url)
            : base(target, url)
        {

        }

        public override string DoInvoke()
        {
            return target.HttpGet(url);
        }
    }
}
