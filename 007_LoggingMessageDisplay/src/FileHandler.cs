/*
 * Appends one line of text to the file at a FilePath. It opens and closes the streams on every
 * call, so no handle stays open between writes.
 */
using System.IO;
using System.Text;
using WMDeploymentLibrary.FileHelper;
using VelreNexInterfaces.Logging;

namespace LoggingMessageDisplay
{
    internal static class FileHandler
    {
        internal static void WriteToFile(string toFile, FilePath logPath)
        {
            // FileMode.Append creates the file if it is missing and starts writing at its end.
            FileStream fs = new FileStream(logPath.FullPath, FileMode.Append);
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);
            sw.WriteLine(toFile);
            sw.Flush();
            sw.Close();
            fs.Close();
        }
    }
}
