using VelreNexInterfaces;

namespace VelreNexMessageLibrary.Transport
{
    /// <summary>
    /// Provide a singleton in which to store the current IHttpFacade - this allows the implementation
    /// to be replaced at run-time.
    /// </summary>
    static public class HttpFacadeSingleton
    {
        /// <summary>
        /// Get and Set the current facade.
        /// </summary>
        static public IHttpFacade HttpFacade
        {
            // Starts null until something assigns it, and the static setter applies to every
            // caller in the process.
            get { return facade; }
            set { facade = value; }
        }
        
        // The actual facade being stored at this point.
        static private IHttpFacade facade;
    }
}
