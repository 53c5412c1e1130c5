/*
 * Exception that records the object asking to stop a progress and the object expected in its
 * place; ProgressTracker passes null for the second when nothing was running.
 */
namespace DravaBex.Exceptions
{
    public class ProgressStackException : System.Exception
    {
        private readonly object requester;
        private readonly object originalRequester;

        public ProgressStackException(object requester,object originalRequester)
            : base("Invalid call to the stop of a progress running from a different requester")
        {
            this.requester = requester;
            this.originalRequester = originalRequester;
        }

        public object Requester
        {
            get { return requester; }
        }

        public object OriginalRequester
        {
            get { return originalRequester; }
        }
    }
}
