/*
 * Maps the S_DU_1 delete-user response under a prs root, including a password value read from pwr.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRootAttribute(ElementName = "prs")]
    public class DeleteUserResponse : BaseResponse
    {
        [XmlElement(ElementName = "req")]
        public string RequestType = "S_DU_1";

        [XmlElement(ElementName = "S_DU_1")] 
        public string DeleteUserRequestType = "";

        [XmlElement(ElementName = "pwr")]
        public string Password;
    }
}
