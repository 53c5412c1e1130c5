/*
 * Check-in exception type that hands its message and inner exception straight to
 * BasePearlException.
 */
using System;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.CheckIn
{
    public class CheckInException : BasePearlException
    {
        public CheckInException(string msg, Exception inner)
            :
            base(msg, inner)
        {
        }           
    }
}
