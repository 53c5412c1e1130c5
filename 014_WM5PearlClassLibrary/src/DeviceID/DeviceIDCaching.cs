/*
 * Wraps another IDevice and remembers its serial number and dynamic-device flag after the first
 * read. Phone-active state and machine name always pass straight through to the wrapped device.
 */
namespace WM5PearlClassLibrary.DeviceID
{
    public class DeviceIDCaching : VelreNexInterfaces.IDevice
    {
        private readonly VelreNexInterfaces.IDevice realDevice;
        private string serial;
        private bool? isDynamic = null;

        public DeviceIDCaching(VelreNexInterfaces.IDevice realDevice)
        {
            this.realDevice = realDevice;
        }

        public string SerialNumber
        {
            get
            {
                // A null serial from the wrapped device is not remembered, so the device is asked
                // again on the next read.
                serial = serial ?? realDevice.SerialNumber;
                return serial;
            }
        }

        public bool IsDynamicDevice
        {
            get 
            {
                isDynamic = isDynamic ?? realDevice.IsDynamicDevice;
                return isDynamic.Value;
            }
        }

        public bool PhoneIsActive
        {
            get { return realDevice.PhoneIsActive; }
            set { realDevice.PhoneIsActive = value; }
        }

        public string MachineName
        {
            get { return realDevice.MachineName; }
            set { realDevice.MachineName = value; }
        }
    }
}
