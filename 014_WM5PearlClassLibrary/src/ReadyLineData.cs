/*
 * Holds one vehicle's ready-line details and sends them to the vehicle inventory service facade to
 * add the vehicle to, or remove it from, the ready line. Values come from the constructors and can
 * be changed through the properties before either call. AddToReadyLine passes every field;
 * RemoveFromReadyLine passes only MVA, registration and source ID. Service failures of type
 * BasePearlException are rethrown as VehicleException with the original kept as inner exception.
 */
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Class to hold Ready Line Values
    /// </summary>
    public class ReadyLineData
    {
        /// <summary>
        /// Class constructor
        /// Fill all values with defaults
        /// </summary>
        /// <param name="mva"></param>
        /// <param name="regNumber"></param>
        /// <param name="sourceId"></param>
        public ReadyLineData(string mva, string regNumber, string sourceId) : this(mva, regNumber, "0", string.Empty, 0, "G8", false, string.Empty, sourceId ) {}

        /// <summary>
        /// Class constructor
        /// Populate all fields
        /// </summary>
        public ReadyLineData(string mva, string regNumber, string bayNumber, string readyLine, int mileage, string fuel, bool smoking, string agentId, string sourceId)
        {
            // Arguments are stored as given with no checks, so null or empty values reach the
            // service calls. Through the three-argument constructor the bay is "0", ready line and
            // agent ID are empty, mileage is 0, fuel is "G8" and smoking is false.
            this.mva = mva;
            this.regNumber = regNumber;
            this.bayNumber = bayNumber;
            this.readyLine = readyLine;
            this.mileage = mileage;
            this.fuel = fuel;
            this.smoking = smoking;
            this.agentId = agentId;
            this.sourceId = sourceId;
        }

        private string mva;
        /// <summary>
        /// Mva
        /// </summary>
        public string Mva
        {
            get { return mva; }
            set { mva = value; }
        }

        private string regNumber;
        /// <summary>
        /// RegNumber
        /// </summary>
        public string RegNumber
        {
            get { return regNumber; }
            set { regNumber = value; }
        }

        private string bayNumber;
        /// <summary>
        /// BayNumber
        /// </summary>
        public string BayNumber
        {
            get { return bayNumber; }
            set { bayNumber = value; }
        }

        private string readyLine;
        /// <summary>
        /// Ready Line
        /// </summary>
        public string ReadyLine
        {
            get { return readyLine; }
            set { readyLine = value; }
        }

        /// <summary>
        /// The only numeric field apart from the smoking flag; it is sent to the service as an int.
        /// </summary>
        private int mileage;
        /// <summary>
        /// Mileage
        /// </summary>
        public int Mileage
        {
            get { return mileage; }
            set { mileage = value; }
        }

        /// <summary>
        /// Sent to the service as the text given, with no format check here.
        /// </summary>
        private string fuel;
        /// <summary>
        /// Fuel
        /// </summary>
        public string Fuel
        {
            get { return fuel; }
            set { fuel = value; }
        }

        private bool smoking;
        /// <summary>
        /// Smoking
        /// </summary>
        public bool Smoking
        {
            get { return smoking; }
            set { smoking = value; }
        }

        private string agentId;
        /// <summary>
        /// Agent ID
        /// </summary>
        public string AgentId
        {
            get { return agentId; }
            set { agentId = value; }
        }

        private string sourceId;
        /// <summary>
        /// Source ID
        /// </summary>
        public string SourceId
        {
            get { return sourceId; }
            set { sourceId = value; }
        }

        /// <summary>
        /// Passes all nine values in constructor order to the shared facade instance; only
        /// BasePearlException is wrapped, and any other exception type reaches the caller
        /// unchanged.
        /// </summary>
        public void AddToReadyLine()
        {
            try
            {
                WMVehicleInventoryServiceFacade.ServiceFacadeSingleton.ServiceFacade.AddToReadyLine(this.Mva, this.RegNumber, this.BayNumber, this.ReadyLine, this.Mileage, this.Fuel, this.Smoking, this.AgentId, this.SourceId);
            }
            catch (BasePearlException ex)
            {
                // The new message is the fixed prefix followed by the service's message.
                throw new VehicleException("Error when adding Vehicle to Ready Line: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Bay, ready line, mileage, fuel, smoking and agent ID are not sent; the vehicle is
        /// identified by MVA, registration and source ID only.
        /// </summary>
        public void RemoveFromReadyLine()
        {
            try
            {
                WMVehicleInventoryServiceFacade.ServiceFacadeSingleton.ServiceFacade.RemoveFromReadyLine(this.Mva, this.RegNumber, this.SourceId);
            }
            catch (BasePearlException ex)
            {
                throw new VehicleException("Error when removing Vehicle from Ready Line: " + ex.Message, ex);
            }
        }
    }
}
