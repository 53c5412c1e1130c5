/*
 * A LoggerBase writing InfoLog.txt; its constructor calls DeleteIfPresent on it.
 */
namespace LoggingMessageDisplay
{
    public class InfoLogger : LoggerBase
    {
        private static readonly string INFO = "InfoLog.txt";

        public InfoLogger()
            :base(INFO)
        {
        }
    }
}
