/*
 * Exception type that passes its message and inner exception unchanged to BasePearlException.
 */
using System;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.Common
{
    public class IDVehicleException : BasePearlException
    {
        public IDVehicleException(string msg, Exception inner)
            : base(msg, inner)
        {
        }
    }
}
