/*
 * Holds the text fields that PhoneInfo decodes from the phone line's general information, plus a
 * flag for the radio state. Every property is a plain get and set over its backing field.
 */
namespace WMDeviceSpecific.Device
{
    /// <summary>
    /// As a struct, it is copied on each assignment, so a change to a returned value affects no
    /// other copy.
    /// </summary>
    public struct DeviceInfo
    {
        private string manufacturer;
        private string model;
        private string revision;
        private string serialNumber;
        private string subsciberId;
        private bool phoneIsActive;

        public bool PhoneIsActive
        {
            get { return phoneIsActive; }
            set { phoneIsActive = value; }
        }

        public string Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }

        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        public string Revision
        {
            get { return revision; }
            set { revision = value; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public string SubsciberId
        {
            get { return subsciberId; }
            set { subsciberId = value; }
        }
    }
}
