/*
 * Per-type logging front end that prefixes each message with the type's full name. It forwards the
 * result to LoggingSingleton's Info or Error logger, which is looked up on every call, so swapping
 * a logger later takes effect at once.
 */
using System;

namespace VelreNexInterfaces.Logging
{
    public class Log
    {
        private Type type;

        public Log(Type type)
        {
            this.type = type;
        }

        public void Error(string message)
        {
            LoggingSingleton.Error.Log(Message(message));
        }

        public void Error(Exception e)
        {
            LoggingSingleton.Error.Log(e, Message(""));
        }

        public void Error(Exception e, string message)
        {
            LoggingSingleton.Error.Log(e, Message(message));
        }

        public void Info(string message)
        {
            LoggingSingleton.Info.Log(Message(message));
        }

        public void Info(Exception e)
        {
            LoggingSingleton.Info.Log(e, Message(""));
        }

        public void Info(Exception e, string message)
        {
            LoggingSingleton.Info.Log(e, Message(message));
        }

        /// <summary>
        /// For type Foo.Bar and message "x" this returns "Foo.Bar x"; an empty message leaves a
        /// trailing space.
        /// </summary>
        private string Message(string message)
        {
            return type.FullName + " " + message;
        }
    }
}
