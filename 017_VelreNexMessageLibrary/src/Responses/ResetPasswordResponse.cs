/*
 * Parsed form of a "prs" reply for S_RP_1. Password takes the pwr element and stays null if it is
 * absent, while RequestType keeps "S_RP_1" unless a req element overrides it.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName = "prs")]
    public class ResetPasswordResponse : BaseResponse
    {
        [XmlElement(ElementName = "req")]
        public string RequestType = "S_RP_1";

        [XmlElement(ElementName = "S_RP_1")]
        public string ResetPasswordRequestType = "";

        [XmlElement(ElementName = "pwr")]
        public string Password;
    }
}
