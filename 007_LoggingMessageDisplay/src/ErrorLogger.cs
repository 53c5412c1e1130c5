/*
 * A LoggerBase writing ErrorLog.txt; its constructor calls DeleteIfPresent on it.
 */
namespace LoggingMessageDisplay
{
    public class ErrorLogger : LoggerBase
    {
        private static readonly string ERROR = "ErrorLog.txt";

        public ErrorLogger()
            :base(ERROR)
        {
        }
    }
}
