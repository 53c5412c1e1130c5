/*
 * Contract for a single action that wakes the network connection.
 */
namespace VelreNexMessageLibrary.NetworkWakeUp
{
    public interface INetworkWakeUp
    {
        void WakeUp();
    }
}
