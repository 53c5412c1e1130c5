/*
 * XML body for an S_LU_1 request under root prq: req, an empty S_LU_1 element, then uid with the
 * user to look up.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName="prq")]
    public class LookupUserRequest : BaseRequest
    {
        [XmlElement(ElementName="req", Order=1)]
        public string RequestType = "S_LU_1";
        [XmlElement(ElementName = "S_LU_1", Order=2)]
        public string LookupUserRequestType = "";
        [XmlElement(ElementName = "uid", Order=3)]
        public string UserId;
    }
}
