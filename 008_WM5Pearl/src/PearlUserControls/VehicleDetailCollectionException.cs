/*
 * Carries a message and an inner exception, passing both unchanged to BasePearlException, and adds
 * no members.
 */
using System;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls {
    public class VehicleDetailCollectionException : BasePearlException {
        public VehicleDetailCollectionException(string msg, Exception inner) : base(msg, inner) { }
    }
}
