/*
 * Maps a prs reply to S_CU_1 carrying the new user ID and status. If req or S_CU_1 is absent, the
 * field keeps its initial value.
 */
using VelreNexMessageLibrary.BaseClasses;
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName = "prs")]
    public class ChangeRoleResponse : BaseResponse
    {
        [XmlElement(ElementName = "req")]
        public string RequestType = "S_CU_1";
        [XmlElement(ElementName = "S_CU_1")]
        public string ChangeRoleRequestType = "";
        [XmlElement(ElementName = "uid")]
        public string NewUserId;
        [XmlElement(ElementName = "stat")]
        public string Status;
    }
}
