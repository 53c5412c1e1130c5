/*
 * Exception derived from BasePearlException whose two constructors pass a message, and optionally
 * an inner exception, to the base.
 */
using System;
using System.Net.NetworkInformation;
using VelreNexUtilities;

namespace VelreNexMessageLibrary.NetworkWakeUp
{
    public class NetworkException : BasePearlException
    {
        public NetworkException(string message) : base(message) { }
        public NetworkException(string message, Exception inner) : base(message, inner) { }
    }
}
