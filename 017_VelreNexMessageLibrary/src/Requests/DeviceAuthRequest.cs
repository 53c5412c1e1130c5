/*
 * XML body for a DEV request under root lrq rather than prq: req set to DEV, an empty DEV element,
 * then DeviceId.
 */
using VelreNexMessageLibrary.BaseClasses;
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName="lrq")]
    public class DeviceAuthRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order=1)]
        public string RequestType = "DEV";
        [XmlElement(ElementName = "DEV", Order=2)]
        public string DeviceAuthRequestType = "";
        [XmlElement(ElementName = "DeviceId", Order=3)]
        public string DeviceId;
    }
}
