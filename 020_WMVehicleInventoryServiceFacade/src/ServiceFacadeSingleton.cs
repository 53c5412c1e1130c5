/*
 * Exposes one facade through a process-wide static holder. Initialize creates the queue-backed
 * ServiceFacade for a URL, and the ServiceFacade property hands it to callers.
 */
namespace WMVehicleInventoryServiceFacade
{
    using System;
    
    public interface IServiceFacade
    {
        #region Properties

        string Location { get; set; }
        string Brand { get; set; }

        #endregion
        
        #region Operations

        void AddToReadyLine(string mva, string regNumber, string bayNumber, string readyLine, int mileage, string fuel, bool smoking, string agentId, string sourceId);
        void RemoveFromReadyLine(string mva, string regNumber, string sourceId);
        void AddToInventory(string[] mvaList, string agentId, string pin, string sourceId);

        #endregion
    }

    public static class ServiceFacadeSingleton
    {
        private static IServiceFacade serviceFacade;

        /// <summary>
        /// Replaces any instance already held. Requests still queued on the old instance remain
        /// with that instance.
        /// </summary>
        public static void Initialize(string serviceUrl)
        {
            serviceFacade = new ServiceFacade(serviceUrl);
        }

        public static IServiceFacade ServiceFacade 
        {
            get 
            {
                // Throws instead of returning null when neither Initialize nor the setter has run.
                if (serviceFacade == null)
                {
                    throw new NullReferenceException(
                        "ServiceFacadeSingleton not initialized. Is VehicleInventoryService missing from Config.xml?");
                }

                return serviceFacade;
            }
            // Lets any IServiceFacade implementation stand in for the one Initialize created.
            set { serviceFacade = value; }
        }
    }
}
