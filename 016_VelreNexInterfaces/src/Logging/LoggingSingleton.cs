/*
 * Process-wide slots for the info and error loggers; both start as NullLogger, so nothing is
 * logged until a caller assigns an ILogger.
 */
namespace VelreNexInterfaces.Logging
{
    public static class LoggingSingleton
    {
        private static ILogger infoLogger = new NullLogger();
        private static ILogger errorLogger = new NullLogger();

        public static ILogger Info
        {
            get { return infoLogger; }
            set { infoLogger = value; }
        }

        public static ILogger Error
        {
            get { return errorLogger; }
            set { errorLogger = value; }
        }
    }
}
