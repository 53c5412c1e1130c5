using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Thrown when the service cannot be reached.
    /// </summary>
    public class ServerDownException : BasePearlException
    {
        /// <summary>
        /// The server message becomes the exception message.
        /// </summary>
        public ServerDownException(string serverMsg) : base(serverMsg)
        {
        }
    }
}
