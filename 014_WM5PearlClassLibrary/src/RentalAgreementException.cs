/*
 * A distinct exception type that passes its message and inner exception unchanged to
 * BasePearlException.
 */
using System;
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    public class RentalAgreementException : BasePearlException
    {
        public RentalAgreementException(string msg, Exception inner)
            : base(msg, inner)
        {
        }
    }
}
