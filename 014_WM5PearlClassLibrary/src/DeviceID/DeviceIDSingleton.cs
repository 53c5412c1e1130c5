using VelreNexInterfaces;

namespace WM5PearlClassLibrary.DeviceID
{
	/// <summary>
	/// Holds a single instance of the DeviceID class
	/// </summary>
	public static class DeviceIDSingleton
	{
        /// <summary>
        /// Defaults to DeviceFromSettings until the Device setter replaces it.
        /// </summary>
        private static IDevice device = new DeviceFromSettings();

        /// <summary>
        /// The ID for this device
        /// </summary>
        public static string ID
        {
            // Reads through the current device, so the ID follows any replacement.
            get { return device.SerialNumber; }
        }

        /// <summary>
        /// The device.
        /// </summary>
        public static IDevice Device
        {
            set
            {
                DeviceIDSingleton.device = value;
            }
            get
            {
                return DeviceIDSingleton.device;
            }
        }
    }
}
