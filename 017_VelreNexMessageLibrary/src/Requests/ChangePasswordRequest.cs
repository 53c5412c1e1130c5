/*
 * Defines the change-password request serialized under a prq root. The Order values fix the
 * element sequence: req carries the code S_CP_1, then comes an empty element with that same name,
 * then user, current and new password. Null fields are left out of the XML.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRootAttribute( ElementName = "prq" )]
    public class ChangePasswordRequest : BaseRequest
    {
        [XmlElement( ElementName = "req", Order = 1 )]
        public string RequestType = "S_CP_1";

        [XmlElement( ElementName = "S_CP_1", Order = 2 )]
        public string ChangePasswordRequestType = "";

        [XmlElement( ElementName = "uid", Order = 3 )]
        public string UserName;

        [System.Xml.Serialization.XmlElementAttribute( ElementName = "pin", Order = 4 )]
        public string CurrentPassword;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="npin", Order=5)]
        public string NewPassword;
    }
}
