using System;
using VelreNexMessageLibrary.Responses;

namespace WM5PearlClassLibrary
{
    /// <summary>
	/// EventArg type which is passed through the event once 
	/// the result of a UpdateVehicleLocationResult has been retrieved for
	/// the selected vehicle.
	/// </summary>
    public class CheckedInEventArgs : EventArgs
    {
        private CheckInResponse data;
		
        /// <summary>
        /// Returns the CheckInResponse object which was seletced.
		/// </summary>
		public CheckInResponse Data
		{
            get { return data; }
            set { data = value; }
		}
	
        /// <summary>
		/// Default Contructor, allows the passing of the CheckInResponse object.
		/// </summary>
		/// <param name="data">An object which of type CheckInResponse</param>
        public CheckedInEventArgs(CheckInResponse data)
		{
			// The response is held by reference, and Data can replace it later.
			this.data = data;
		}
	}
}
