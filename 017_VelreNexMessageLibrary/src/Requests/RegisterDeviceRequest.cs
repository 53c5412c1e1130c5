/*
 * XML body for an EPC request under root lrq. It sends j_username and j_password, the device ID,
 * and a nested locations element serialised from the Locations type.
 */
using VelreNexMessageLibrary.BaseClasses;
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName = "lrq")]
    public class RegisterDeviceRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "EPC";
        /// <summary>
        /// Written as an empty EPC element right after req, whatever the field is called.
        /// </summary>
        [XmlElement(ElementName = "EPC", Order = 2)]
        public string LoginRequestType = "";
        [XmlElement(ElementName = "j_username", Order = 3)]
        public string UserName;
        [XmlElement(ElementName = "j_password", Order = 4)]
        public string Password;
        [XmlElement(ElementName = "device", Order = 5)]
        public string DeviceId;
        [XmlElement(ElementName = "locations", Order = 6)]
        public Locations Locations;
    }
}
