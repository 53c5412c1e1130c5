/*
 * Defines the S_RR_1 roles request under a prq root: the request code, an empty element named
 * after it, and the agent ID, which is omitted when null.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRootAttribute(ElementName = "prq")]
    public class RolesRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "S_RR_1";

        [XmlElement(ElementName = "S_RR_1", Order = 2)] 
        public string RolesRequestType = "";
        
        [XmlElement(ElementName = "AgentId", Order = 3)]
        public string AgentId;
    }
}
