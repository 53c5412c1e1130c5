/*
 * Parsed form of a "prs" reply for S_CP_1. Because field initialisers run before parsing,
 * RequestType stays "S_CP_1" when the reply has no req element.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName = "prs")]
    public class ChangePasswordResponse : BaseResponse
    {
        [XmlElement(ElementName = "req")]
        public string RequestType = "S_CP_1";

        [XmlElement(ElementName = "S_CP_1")]
        public string ChangePasswordRequestType = "";
    }
}
