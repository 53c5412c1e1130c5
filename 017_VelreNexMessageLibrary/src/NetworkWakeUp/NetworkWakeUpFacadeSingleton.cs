/*
 * Holds one process-wide INetworkWakeUp, which is a NetworkWakeUpFacade created when the class is
 * first used. The public setter replaces it for every later reader anywhere in the process.
 */
namespace VelreNexMessageLibrary.NetworkWakeUp
{
    public static class NetworkWakeUpFacadeSingleton
    {
        private static INetworkWakeUp networkWakeUpFacade = new NetworkWakeUpFacade();
        
        public static INetworkWakeUp NetworkWakeUpFacade
        {
            get
            {
                return networkWakeUpFacade; 
            }
            
            set
            {
                networkWakeUpFacade = value;
            }
        }   
    }
}
