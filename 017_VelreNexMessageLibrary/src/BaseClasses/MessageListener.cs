using VelreNexInterfaces;
namespace VelreNexMessageLibrary.BaseClasses
{
    /// <summary>
    /// Summary description for MessageListener.
    /// </summary>
    public class MessageListener : IMessageListener
    {
        /// <summary>
        /// Stays null until Initialise; the flag below guards every use.
        /// </summary>
        private IMessageDisplay display;
        private bool initialised;

        /// <summary>
        /// Initialises the instance
        /// </summary>
        /// <param name="display"></param>
        public void Initialise(IMessageDisplay display)
        {
            this.display = display; 
            // Set before Show so that messages raised while the display opens are not dropped.
            initialised = true;
	
            display.Show();
        }

        /// <summary>
        /// Displays the message to the observer
        /// </summary>
        /// <param name="request">the xml format of the screen</param>
        public void RequestSent(string request)
        {
            // Before Initialise, requests are silently ignored rather than throwing.
            if (initialised) { display.DisplayRequest(request); }
        }

        /// <summary>
        /// Displays the message to the observer
        /// </summary>
        /// <param name="response">The xml format of the screen</param>
        public void ResponseReceived(string response)
        {
            if (initialised) { display.DisplayResponse(response); }
        }
    }
}
