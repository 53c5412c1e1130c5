/*
 * Exception type that passes its message and inner exception to BasePearlException.
 */
using System;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.CheckIn
{
    public class CheckInConfirmException : BasePearlException
    {
        public CheckInConfirmException(string msg, Exception inner) : base(msg, inner) { }
    }
}
