/*
 * Fixed IDevice for tests: the serial is set once at construction and the machine name can be
 * changed. It is never dynamic, and PhoneIsActive always reads false.
 */
using VelreNexInterfaces;

namespace VelreNexInterfaces.Mock
{
    public class MockDevice : IDevice
    {
        private readonly string deviceSerial;

        private string machineName;

        /// <summary>
        /// This overload leaves machineName null until the setter assigns it.
        /// </summary>
        public MockDevice(string deviceSerial)
        {
            this.deviceSerial = deviceSerial;
        }

        public MockDevice(string deviceSerial, string machineName)
        {
            this.deviceSerial = deviceSerial;
            this.machineName = machineName;
        }

        public string SerialNumber
        {
            get { return deviceSerial; }
        }

        public bool IsDynamicDevice
        {
            get { return false; }
        }

        /// <summary>
        /// Assignments are discarded, so after setting true a read still returns false.
        /// </summary>
        public bool PhoneIsActive { get { return false; } set { } }

        public string MachineName
        {
            get { return machineName; }
            set { machineName = value; }
        }
    }
}
