/*
 * A distinct exception type that passes its message and inner exception unchanged to
 * BasePearlException.
 */
using System;
using VelreNexUtilities;

namespace WM5PearlClassLibrary.Damage
{
    public class DamageListException : BasePearlException
    {
        public DamageListException(string msg, Exception inner)
            : base(msg, inner)
        {
        }
    }
}
