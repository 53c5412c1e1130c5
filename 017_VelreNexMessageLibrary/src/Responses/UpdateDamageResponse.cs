/*
 * Maps a prs reply to DM2 that carries only req and an empty DM2 element, with no other data read.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName = "prs")]
    public class UpdateDamageResponse : BaseResponse
    {
        [XmlElement(ElementName = "req")]
        public string RequestType = "DM2";
        [XmlElement(ElementName = "DM2")]
        public string DamageUpdateRequestType = "";
    }
}
