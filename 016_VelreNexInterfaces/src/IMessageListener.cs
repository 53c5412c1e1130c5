namespace VelreNexInterfaces
{
    /// <summary>
    /// Responsible for monitoring web service requests and responses, and writing
    /// those messages to an IMessageDisplay.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Hands over the display that later RequestSent and ResponseReceived calls write to.
        /// </summary>
        void Initialise(IMessageDisplay display);

        void RequestSent(string request);

        void ResponseReceived(string response);
    }
}
