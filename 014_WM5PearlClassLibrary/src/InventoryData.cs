using System.Collections.Generic;
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Class to hold Inventory Values
    /// </summary>
    public class InventoryData
    {
        /// <summary>
        /// Class constructor
        /// Populate all fields
        /// </summary>
        public InventoryData(string[] mvaList, string agentId, string pin, string sourceId)
        {
            this.mvaList = mvaList;
            this.agentId = agentId;
            this.pin = pin;
            this.sourceId = sourceId;
        }

        private string[] mvaList;
        /// <summary>
        /// Mva List
        /// </summary>
        public string[] MvaList
        {
            get { return mvaList; }
            set { mvaList = value; }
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

        private string pin;
        /// <summary>
        /// Pin
        /// </summary>
        public string Pin
        {
            get { return pin; }
            set { pin = value; }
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
        /// Attempts to add vehicle with specified MVAs to inventory
        /// </summary>
        public void AddToInventory()
        {
            try
            {
                // The whole list is sent in a single call.
                WMVehicleInventoryServiceFacade.ServiceFacadeSingleton.ServiceFacade.AddToInventory(this.MvaList, this.AgentId, this.Pin, this.SourceId);
            }
            catch (BasePearlException ex)
            {
                // Only BasePearlException is wrapped; the original is kept as the inner exception.
                throw new VehicleException("Error when adding vehicle to inventory: " + ex.Message, ex);
            }

        }
    }
}
