using System;
using VelreNexMessageLibrary.Responses;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// EventArg type which is raised when details are received once 
    /// the result of a ExistingDamageResult has been retrieved for
    /// the selected vehicle.
    /// </summary>
    public class GotVehicleDamageDetailEventArgs : EventArgs
    {
        private VehicleIdDamageResponse data;
        /// <summary>
        /// Returns the VehicleIdDamageResponse object which was seletced.
        /// </summary>
        public VehicleIdDamageResponse Data
        {
            get { return data; }
            set { data = value; }
        }

        ///<summary>
        /// Default Contructor, allows the passing of the VehicleIdDamageResponse 
        /// object, which was selected.
        ///</summary>
        ///<param name="data"></param>
        public GotVehicleDamageDetailEventArgs(VehicleIdDamageResponse data)
        {
            // The response is held by reference, and Data can replace it later.
            this.data = data;
        }
    }
}
