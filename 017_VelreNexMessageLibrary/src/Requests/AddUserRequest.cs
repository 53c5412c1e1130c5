/*
 * Defines the XML form of the S_NU_1 request under a "prq" root. The Order values fix the element
 * sequence from req to npin.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName = "prq")]
    public class AddUserRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "S_NU_1";

        /// <summary>
        /// This element is always written empty, and its name repeats the req value. Fields left
        /// null, from uid onward, are omitted by XmlSerializer.
        /// </summary>
        [XmlElement(ElementName = "S_NU_1", Order = 2)]
        public string AddUserRequestType = "";

        [XmlElement(ElementName = "uid", Order = 3)]
        public string UserName;

        [XmlElement(ElementName = "fnm", Order = 4)]
        public string FirstName;

        [XmlElement(ElementName = "lnm", Order = 5)]
        public string LastName;

        [XmlElement(ElementName = "role", Order = 6)]
        public string Role;

        [XmlElement(ElementName = "npin", Order = 7)]
        public string NewPassword;
    }
}
