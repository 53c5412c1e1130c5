/*
 * ILogger that discards every message and exception; LoggingSingleton uses it by default.
 */
using System;

namespace VelreNexInterfaces.Logging
{
    public class NullLogger : ILogger
    {
        public void Log(string message)
        {
            
        }

        public void Log(Exception e, string message)
        {
            
        }
    }
}
