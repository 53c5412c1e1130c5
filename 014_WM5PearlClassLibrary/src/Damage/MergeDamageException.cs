/*
 * Raised by MergeCheckAreEquivalent; message and inner exception go straight to
 * BasePearlException.
 */
using System;
using VelreNexUtilities;

namespace WM5PearlClassLibrary.Damage
{
    public class MergeDamageException : BasePearlException
    {
        public MergeDamageException(string msg, Exception inner)
            : base(msg, inner)
        {
        }
    }
}
