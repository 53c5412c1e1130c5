/*
 * Writes timestamped messages to a named file under FilePath.AppPath for the ILogger interface,
 * and subclasses choose only the file name. The constructor calls DeleteIfPresent on that path,
 * and each write goes through FileHandler while holding a per-instance lock.
 */
using System;
using System.Text;
using WMDeploymentLibrary.FileHelper;
using VelreNexInterfaces.Logging;

namespace LoggingMessageDisplay
{
    public abstract class LoggerBase : ILogger
    {
        private FilePath logPath;
        /// <summary>
        /// The lock belongs to the instance, so two loggers on the same file name do not wait for
        /// each other.
        /// </summary>
        private object mutex = new object();

        protected LoggerBase(string name)
        {
            logPath = FilePath.AppPath.Child(name);
            DirectoryHelper.DeleteIfPresent(logPath);
        }

        public void Log(string message)
        {
            lock (mutex)
            {
                FileHandler.WriteToFile("[" + DateTime.Now + "] " + message, LogPath);
            }
        }

        public void Log(Exception e, string message)
        {
            Log(message + "\n" + DescribeException(e));
        }

        private string DescribeException(Exception exception)
        {
            StringBuilder sb = new StringBuilder();
            Exception e = exception;

            // Walks the InnerException chain from outer to inner. Two nested exceptions give:
            // outer message, outer stack, "... caused by...", inner message, inner stack. The
            // exception passed in must not be null, since e.Message is read before any check.
            do
            {
                sb.Append(e.Message);
                sb.Append("\n");
                sb.Append(e.StackTrace);

                e = e.InnerException;

                if (e != null)
                {
                    sb.Append("\n... caused by...\n");
                }
            } while (e != null);

            return sb.ToString();
        }

        private FilePath LogPath
        {
            get { return logPath; }
        }
    }
}
