using VelreNexMessageLibrary.Interfaces;

namespace VelreNexMessageLibrary.Transport
{
    /// <summary>
    /// Class to encapsulate the HTTP POST command which will be handled asynchronously
    /// </summary>
    public class HttpAsyncPostCommand : HttpAsyncCommand
    {
        /// <summary>
        /// Body sent unchanged on the POST.
        /// </summary>
        private readonly string toPost;

        /// <summary>
        /// The standard constructor
        /// </summary>
        public HttpAsyncPostCommand(VelreNexInterfaces.IHttpFacade target, string url, string toPost) : base(target, url)
        {
            this.toPost = toPost;
        }

        /// <summary>
        /// Gets called by the base class InitiateUpload method once the set up has been completed.
        /// </summary>
        public override string DoInvoke()
        {
            // Runs when the base class invokes it after setup; the server's reply text is returned
            // as is.
            return target.HttpPost(url, toPost);
        }
    }
}
