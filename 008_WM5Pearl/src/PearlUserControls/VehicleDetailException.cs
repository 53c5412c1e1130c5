/*
 * Exception type for vehicle-detail failures that wraps the underlying cause.
 */
using System;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls
{
    public class VehicleDetailException : BasePearlException
    {
        public VehicleDetailException(string msg, Exception inner) : base(msg, inner) { }
    }
}
