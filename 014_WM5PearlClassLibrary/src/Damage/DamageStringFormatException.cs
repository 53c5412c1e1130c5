/*
 * Signals a malformed damage message string, carrying a message and optional inner exception.
 */
using System;
using VelreNexUtilities;

namespace WM5PearlClassLibrary.Damage
{
    public class DamageStringFormatException : BasePearlException
    {
        public DamageStringFormatException(String msg, Exception inner) : base(msg, inner)
        {

        }
    }
}
