using System;
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Represents an error that has occurred during one of the procedures
    /// of the Vehicle class.
    /// </summary>
    public class VehicleException : BasePearlException
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="msg">The message.</param>
		/// <param name="inner">An inner exception.</param>
        public VehicleException(string msg, Exception inner)
            : base(msg, inner)
        {
        }
    }
}
