/*
 * Checks that the server is alive by fetching the configured heartbeat URL through the shared HTTP
 * facade. It returns true only when the body is exactly <prs>OK</prs>.
 */
using VelreNexMessageLibrary.Transport;

namespace VelreNexMessageLibrary.Messages
{
    class HeartbeatMessage   
    {
        public static bool Send()
        {
            // Any exception from the facade or the configuration lookup is swallowed and reported
            // as false.
            try
            {
                string response = HttpFacadeSingleton.HttpFacade.HttpGet(MessageSettings.Config.HeartbeatURL);
                if(IsResponseValid(response))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match, so extra whitespace or attributes make it fail.
        /// </summary>
        public static bool IsResponseValid(string xml)
        {
            if (xml == "<prs>OK</prs>")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
