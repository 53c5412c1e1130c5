/*
 * Wakes the network by fetching the heartbeat URL and ignoring the result. Any failure is rethrown
 * as a NetworkException with a fixed message.
 */
using VelreNexUtilities;

namespace VelreNexMessageLibrary.NetworkWakeUp
{
    class NetworkWakeUpFacade : INetworkWakeUp
    {
        public void WakeUp()
        {
            try
            {
                Serialiser.GetRemote<string>(MessageSettings.Config.HeartbeatURL, "", "");
            }
            catch
            {
                throw new NetworkException("Wake up failed:Server did not respond");
            }
        }
    }
}
