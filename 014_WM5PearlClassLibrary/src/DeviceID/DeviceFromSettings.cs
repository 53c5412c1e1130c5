/*
 * Device description whose serial number is read from the configured current device on every
 * access, so later changes to settings show up immediately. The phone is always reported inactive,
 * and assignments to PhoneIsActive are discarded.
 */
using VelreNexInterfaces;

namespace WM5PearlClassLibrary.DeviceID
{
    public class DeviceFromSettings : IDevice
    {
        private bool isDynamicDevice;
        private string machineName = "";

        /// <summary>
        /// Leaves IsDynamicDevice false and MachineName at its field initialiser.
        /// </summary>
        public DeviceFromSettings()
        {
        }

        public DeviceFromSettings(bool isDynamicDevice) : this(isDynamicDevice, "")
        {
        }

        public DeviceFromSettings(bool isDynamicDevice, string machineName)
        {
            this.machineName = machineName;
            this.isDynamicDevice = isDynamicDevice;
        }

        #region IDevice Members

        public string SerialNumber
        {
            get { return Settings.Config.CurrentDevice.DeviceId; }
        }

        public bool IsDynamicDevice
        {
            get { return this.isDynamicDevice; }
        }

        public bool PhoneIsActive
        {
            get
            {
                return false;
            }
            set
            {
                //do nothing
            }
        }

        public string MachineName
        {
            get
            {
                return this.machineName;
            }
            set
            {
                this.machineName = value;
            }
        }

        #endregion
    }
}
