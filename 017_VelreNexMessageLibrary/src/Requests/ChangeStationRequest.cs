/*
 * Defines the XML form of the CSC request under a "prq" root, carrying a location code, a brand
 * and a device id.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName = "prq")]
    public class ChangeStationRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "CSC";

        [XmlElement(ElementName = "CSC", Order = 2)]
        public string Request = "";

        [XmlElement(ElementName = "PearlLocnCode", Order = 3)]
        public string LocationMnemonic;
        [XmlElement(ElementName = "brd", Order = 4)]
        public string LocationBrand;
        /// <summary>
        /// The empty default means the DeviceId element is still written when unset, while a null
        /// field would be left out.
        /// </summary>
        [XmlElement(ElementName = "DeviceId", Order = 5)]
        public string DeviceId = "";
    }
}
