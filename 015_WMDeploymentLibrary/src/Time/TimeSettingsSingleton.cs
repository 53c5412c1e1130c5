/*
 * Exposes a single time-service settings object for the process, chosen once by the static
 * constructor. On a device it is deserialised from TimeServiceSettings.xml in the application
 * directory; otherwise a PC settings object is created. TimeServiceNotAvailable wraps an
 * underlying exception under a fixed no-response message.
 */
using System;
using System.Net.Sockets;
using VelreNexUtilities;
using WMDeploymentLibrary.FileHelper;

namespace WMDeploymentLibrary.Time
{
    public class TimeSettingsSingleton
    {
        const string PEARL_TIME_SERVICE_CONFIG = "TimeServiceSettings.xml";

        static readonly ITimeServiceSettings settings;

        /// <summary>
        /// Runs once, before first use. If loading throws, the type fails to initialise, and every
        /// later access to Settings throws a TypeInitializationException.
        /// </summary>
        static TimeSettingsSingleton()
        {
            if (CommonFunctions.IsRunningOnDevice())
                settings = Serialiser.Load<TimeServiceSettings>(TimeServicePath.FullPath);
            else
                settings = new PCTimeServiceSettings();
        }

        public static ITimeServiceSettings Settings
        {
            get
            {
                return settings;
            }
        }

        static FilePath TimeServicePath
        {
            get
            {
                FilePath temp = FilePath.AppPath.Child(PEARL_TIME_SERVICE_CONFIG);
                return temp;
            }
        }
    }

    public class TimeServiceNotAvailable : Exception
    {
        public TimeServiceNotAvailable(Exception inner) : base("No Response from Time Server", inner)
        {
        }
    }
}
