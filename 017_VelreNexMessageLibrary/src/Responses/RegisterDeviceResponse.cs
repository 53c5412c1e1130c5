using System.Xml;
using VelreNexMessageLibrary.BaseClasses;
using System.Xml.Serialization;
using VelreNexMessageLibrary.Charges;
using VelreNexMessageLibrary.Requests;

namespace VelreNexMessageLibrary.Responses
{
    /// <summary>
    /// Maps the EPC device registration response, rooted at lrs rather than prs. It carries a
    /// token, the locations the device is registered for, and the current location, brand and
    /// language.
    /// </summary>
    [XmlRootAttribute(ElementName="lrs")]
    public class RegisterDeviceResponse : BaseResponse
    {
        [XmlElement(ElementName="req")]
        public string RequestType = "EPC";

        [XmlElement(ElementName="EPC")]
        public readonly string LoginRequestType;

        [XmlElement(ElementName="tok")]
        public string Token;

        /// <summary>
        /// Deserialized from the locations element. The XmlRoot attribute on Locations is ignored
        /// here, so the element name given on this field decides the match.
        /// </summary>
        [XmlElement(ElementName="locations")]
        public Locations RegisteredLocations;

        [XmlElement(ElementName="loc")]
        public string CurrentLocation;

        [XmlElement(ElementName="brd")]
        public string CurrentBrand;

        [XmlElement(ElementName="dla")]
        public string LanguageCode;

    }
}
