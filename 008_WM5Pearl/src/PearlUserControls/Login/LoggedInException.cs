/*
 * Exception type that passes its message and inner exception to BasePearlException unchanged.
 */
using System;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.Login
{
    public class LoggedInException : BasePearlException
    {
        public LoggedInException(string msg, Exception inner) : base(msg, inner) { }
    }
}
