/*
 * Parsed form of a "prs" reply to D5. It carries the wizard update flag and description, vehicle
 * status, corporate licensee, turnback status, date and distance, and a print script.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName = "prs")]
    public class CheckInFinaliseResponse : BaseResponse
    {
        [XmlElement(ElementName = "req")]
        public string RequestType = "D5";

        [XmlElement(ElementName = "D5")]
        public string CheckInFinaliseRequestType = "";

        /// <summary>
        /// Every field starts as an empty string, so an element missing from the reply reads as ""
        /// rather than null.
        /// </summary>
        [XmlElement(ElementName = "wup")]
        public string WizardUpdated = "";

        [XmlElement(ElementName = "wupd")]
        public string WizardUpdatedDescription = "";

        [XmlElement(ElementName = "vst")]
        public string VehicleStatus = "";

        [XmlElement(ElementName = "cli")]
        public string CorporateLicensee = "";

        [XmlElement(ElementName = "sta")]
        public string TurnbackStatus = "";
        [XmlElement(ElementName = "tdt")]
        public string TurnbackDate = "";
        [XmlElement(ElementName = "tkm")]
        public string TurnbackDistance = "";
        [XmlElement(ElementName = "ps")]
        public string PrintScript = "";
    }
}
