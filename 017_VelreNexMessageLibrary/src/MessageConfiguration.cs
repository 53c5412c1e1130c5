/*
 * Holds the endpoints and timeout the message layer is configured with: a servlet URL, a heartbeat
 * URL, a timeout value and a vehicle inventory service address. The string constructor derives
 * both URLs from one base environment string and sets the timeout to 20000. Setting
 * VehicleInventoryService also calls Initialize on the WMVehicleInventoryServiceFacade singleton
 * with the new value, so assigning it does more than store it.
 */
namespace VelreNexMessageLibrary
{
    using VelreNexMessageLibrary.Transport;
    using VelreNexUtilities;

    public class MessageConfiguration
    {
        private static readonly string MERLIN_SERVLET = "merlinServlet";
        private static readonly string HEARTBEAT = "heartbeat.xml";

        private string merlinServletURL;
        private string heartbeatURL;
        private int messageTimeout;
		private string vehicleInventoryService;

        /// <summary>
        /// Leaves both URLs and the service address null and the timeout 0.
        /// </summary>
        public MessageConfiguration()
        {
        }

        public MessageConfiguration(string testEnvironment)
        {
            // Adds a trailing slash only when one is missing, so "env" and "env/" both give
            // "env/merlinServlet" and "env/heartbeat.xml". An empty string gets no slash and
            // yields the bare names, and null throws a NullReferenceException at Length.
            if (testEnvironment.Length > 0 && testEnvironment.Substring(testEnvironment.Length - 1) != "/")
            {
                testEnvironment += "/";
            }
            merlinServletURL = testEnvironment + MERLIN_SERVLET;
            heartbeatURL = testEnvironment + HEARTBEAT;
            messageTimeout = 20000;
        }

        public string MerlinServletURL
        {
            get { return merlinServletURL; }
            set { merlinServletURL = value; }
        }

        public string HeartbeatURL
        {
            get { return heartbeatURL; }
            set { heartbeatURL = value; }
        }

        public int MessageTimeout
        {
            get { return messageTimeout; }
            set { messageTimeout = value; }
        }

		public string VehicleInventoryService
		{
			get { return vehicleInventoryService; }
			set 
			{ 
				vehicleInventoryService = value;
				WMVehicleInventoryServiceFacade.ServiceFacadeSingleton.Initialize(vehicleInventoryService);
			}
		}
    }
}
