/*
 * Logging sink contract with message-only and exception-plus-message overloads.
 */
using System;

namespace VelreNexInterfaces.Logging
{
    public interface ILogger
    {
        void Log(string message);

        void Log(Exception e, string message);
    }
}
