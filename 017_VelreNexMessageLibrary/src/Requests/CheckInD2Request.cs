/*
 * XML body for a D2 request under root prq: a req element holding D2, followed by an empty D2
 * element.
 */
using VelreNexMessageLibrary.BaseClasses;
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName="prq")]
    public class CheckInD2Request : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "D2";
        [XmlElement(ElementName = "D2", Order = 2)]
        public string CheckInD2RequestType = "";
    }
}
