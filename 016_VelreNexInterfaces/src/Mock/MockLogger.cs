/*
 * In-memory ILogger for tests that stores each call as a LogItem and echoes it to the console.
 * InstallForTesting puts one new instance into both LoggingSingleton slots, so info and error
 * entries share one list in call order. ResetMockLogs restores fresh NullLoggers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VelreNexInterfaces.Logging;

namespace VelreNexInterfaces.Mock
{
    public class MockLogger : ILogger
    {
        private List<LogItem> log = new List<LogItem>();

        public void Log(string message)
        {
            // Passes a null exception, so ToString shows only the message.
            Log(null, message);
        }

        public void Log(Exception e, string message)
        {
            LogItem item = new LogItem(e, message);
            log.Add(item);
            Console.WriteLine(item.ToString());
        }

        /// <summary>
        /// Returns the live list, not a copy, so Clear and later logging change what callers hold.
        /// </summary>
        public List<LogItem> LogItems { get { return log; } }

        public void Clear()
        {
            log.Clear();
        }

        public static void InstallForTesting()
        {
            MockLogger logger = new MockLogger();
            LoggingSingleton.Error = logger;
            LoggingSingleton.Info = logger;
        }

        public static void ResetMockLogs()
        {
            LoggingSingleton.Error = new NullLogger();
            LoggingSingleton.Info = new NullLogger();
        }

        /// <summary>
        /// Because this is a struct, an item read from LogItems is a copy, and setting its Message
        /// leaves the stored entry unchanged.
        /// </summary>
        public struct LogItem
        {
            private string message;
            private Exception exception;

            public LogItem(Exception exception, string message)
            {
                this.message = message;
                this.exception = exception;
            }

            public string Message
            {
                get
                {
                    return message;
                }
                set
                {
                    message = value;
                }
            }

            public Exception Exception
            {
                get
                {
                    return exception;
                }
                set
                {
                    exception = value;
                }
            }

            /// <summary>
            /// With an exception, this appends a newline and the exception's stack trace but not
            /// the exception's own message.
            /// </summary>
            public override string ToString()
            {
                StringBuilder result = new StringBuilder();
                result.Append(message);
                if (exception != null)
                {
                    result.Append("\n");
                    result.Append(exception.StackTrace);
                }
                return result.ToString();
            }
        }
    }
}
