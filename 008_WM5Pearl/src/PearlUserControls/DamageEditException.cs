/*
 * Exception derived from BasePearlException that passes a message and inner exception to its base.
 */
using System;
using VelreNexUtilities;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls
{
    public class DamageEditException : BasePearlException
    {
        public DamageEditException(string msg, Exception inner) : base(msg, inner) {}
    }
}
