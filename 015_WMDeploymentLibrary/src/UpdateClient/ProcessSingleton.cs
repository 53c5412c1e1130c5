/*
 * Supplies one shared IProcess, created on first read as the native Process on a device and as
 * PCProcess otherwise.
 */
using VelreNexUtilities;

namespace WMDeploymentLibrary.UpdateClient
{
    public class ProcessSingleton
    {
        static ProcessSingleton()
        {
        }

        private static IProcess instance;

        public static IProcess Instance
        {
            get
            {
                if (instance == null)
                {
                    if (CommonFunctions.IsRunningOnDevice())
                        instance = new Process();
                    else
                        instance = new PCProcess();
                }
                return instance;
            }
            // Assigning lets callers substitute an implementation, and assigning null makes the
            // next read detect the platform again.
            set { instance = value; }
        }
    }
}
