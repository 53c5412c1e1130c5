/*
 * Defines the XML form of the LGN login request. It carries credentials, country code, device,
 * token and hardware version, followed by a nested locations element.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    /// <summary>
    /// Unlike the other requests here, this class uses the root element "lrq" rather than "prq".
    /// </summary>
    [XmlRoot(ElementName = "lrq")]
    public class LoginRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "LGN";

        [XmlElement(ElementName = "LGN", Order = 2)]
        public string LoginRequestType = "";

        [XmlElement(ElementName = "j_username", Order = 3)]
        public string UserName;

        [XmlElement(ElementName = "j_password", Order = 4)]
        public string Password;

        [XmlElement(ElementName = "ccode", Order = 5)]
        public string CountryCode;

        [XmlElement(ElementName = "device", Order = 6)]
        public string Device;

        [XmlElement(ElementName = "Token", Order = 7)]
        public string Token;

        [XmlElement(ElementName = "hv", Order = 8)]
        public string HardwareVersion;

        /// <summary>
        /// Written as a nested "locations" element using the Locations type's own serialisation
        /// attributes, and omitted when null.
        /// </summary>
        [XmlElement(ElementName = "locations", Order = 9)]
        public Locations LoginLocations;

    }
}
