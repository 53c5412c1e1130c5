namespace WMDeviceSpecific.Device
{
    using VelreNexInterfaces;

    /// <summary>
    /// Phone-type device. The serial number is read once at construction, while PhoneIsActive is
    /// queried again on every read.
    /// </summary>
    public class PhoneDevice : IDevice
    {
        private string serialNumber;
        private bool phoneIsActive;

        /// <summary>
        /// Takes one snapshot of the device info for both fields.
        /// </summary>
        public PhoneDevice()
        {
            DeviceInfo info = PhoneInfo.Get();
            serialNumber = info.SerialNumber;
            phoneIsActive = info.PhoneIsActive;
        }

        public string SerialNumber
        {
            get
            {
                return serialNumber;
            }
        }

        /// <summary>
        /// Always false for this device type.
        /// </summary>
        public bool IsDynamicDevice
        {
            get 
            {
                return false;
            }
        }

        #region Members specific to phone-aware devices

        /// <summary>
        /// The getter re-reads the live state each time, so a value set through the setter lasts
        /// only until the next read.
        /// </summary>
        public bool PhoneIsActive
        {
            get
            {
                DeviceInfo info = PhoneInfo.Get();
                phoneIsActive = info.PhoneIsActive;
                return phoneIsActive;
            }
            set
            {
                phoneIsActive = value;
            }
        }


        #endregion

        public string MachineName
        {
            get
            {
                // Always empty, and assignments are ignored.
                return "";
            }
            set
            {   //unsupported on phone

            }
        }
    }

}
