namespace VelreNexInterfaces
{
    /// <summary>
    /// Represents a UI component capable of displaying web service
    /// request and response messages.
    /// </summary>
    public interface IMessageDisplay
    {
        /// <summary>
        /// Brings the display into view; the Display methods show one message each.
        /// </summary>
        void Show();

        void DisplayRequest(string request);

        void DisplayResponse(string response);
    }
}
