using System;
using VelreNexMessageLibrary.Responses;
namespace WM5PearlClassLibrary
{
    /// <summary>
    /// EventArg type which is passed through the event once 
    /// the result of a check in finalise has been retrieved for
    /// the selected vehicle.
    /// </summary>
    public class CheckInFinaliseEventArgs : EventArgs
    {
        private CheckInFinaliseResponse data;

        /// <summary>
        /// Returns the CheckInFinaliseResponse object which was seletced.
        /// </summary>
        public CheckInFinaliseResponse Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Default Contructor, allows the passing of the CheckInFinaliseResponse object.
        /// </summary>
        /// <param name="data">An object which of type CheckInFinaliseResponse</param>
        public CheckInFinaliseEventArgs(CheckInFinaliseResponse data)
        {
            // The response is held by reference; the setter on Data can replace it.
            this.data = data;
        }
    }
}
