/*
 * Records requests and responses as timestamped lines in MessageLog.txt under FilePath.AppPath,
 * implementing IMessageDisplay. Show calls DeleteIfPresent on that file. Both display methods
 * build a line such as "<time> Request: <content>" and append it through FileHandler. A failed
 * write is passed to a shared Log instance and is not thrown to the caller.
 */
using System;
using System.Text;
using WMDeploymentLibrary.FileHelper;
using VelreNexInterfaces;
using VelreNexInterfaces.Logging;

namespace LoggingMessageDisplay
{
    public class LoggingMessageDisplay : IMessageDisplay
    {
        private static Log logger = new Log(typeof(LoggingMessageDisplay));
		private static readonly string LOG_FILE = "MessageLog.txt";
		/// <summary>
		/// The path is static, so every instance writes to the same file.
		/// </summary>
		private static FilePath logPath = FilePath.AppPath.Child(LOG_FILE);

		#region IMessageDisplay Members
        public void Show()
        {
            DirectoryHelper.DeleteIfPresent(logPath);
		}

        public void DisplayRequest(string request)
        {
            Display("Request", request);
		}

        public void DisplayResponse(string response)
        {
            Display("Response", response);
        }

        private static void Display(string header, string content)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(DateTime.Now.ToString());
            builder.Append(" ");
            builder.Append(header);
            builder.Append(": ");
            builder.Append(content);

            string toFile = builder.ToString();

            try
            {
                FileHandler.WriteToFile(toFile, logPath);
            }
            catch (Exception e)
            {
                logger.Error(e);
            }
        }
        #endregion
	}
}
