/*
 * Declares an exception type that hands its message and inner exception to BasePearlException.
 */
namespace WM5Pearl.PearlUserControls.Common {
    using System;
    using VelreNexUtilities;

    public class CheckInException : BasePearlException {
        public CheckInException(String msg, Exception inner) : base(msg, inner) { }
    }
}
