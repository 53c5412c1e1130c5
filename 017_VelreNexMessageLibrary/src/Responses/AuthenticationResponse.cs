/*
 * Maps the S_AU_1 response under a prs root. Unlike the requests, no Order is given, so the
 * element order follows field declaration.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    /// <summary>
    /// Response for authentication message
    /// </summary>
    [XmlRootAttribute(ElementName = "prs")]
    public class AuthenticationResponse : BaseResponse
    {
        [System.Xml.Serialization.XmlElementAttribute(ElementName="req")]
        public string RequestType = "S_AU_1";

        /// <summary>
        /// The field name is used as it stands. Its element name S_AU_1 matches the request code
        /// held in req.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName = "S_AU_1")]
        public string ChangePasswordRequestType = "";
    }
}
