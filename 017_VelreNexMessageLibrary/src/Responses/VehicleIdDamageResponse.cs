/*
 * Maps a prs reply to DM1 describing one vehicle. It covers location and brand, model, group,
 * colour, registration, body type, the damage flag and list, owner location, tax disk expiry,
 * status, and turnback details. All values stay as raw text for the caller to interpret.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName = "prs")]
    public class VehicleIdDamageResponse : BaseResponse
    {
        [XmlElement(ElementName = "req")]
        public string RequestType = "DM1";
        [XmlElement(ElementName="DM1")]
        public string ehicleIdDamageRequestType = "";
        [XmlElement(ElementName="loc")]
        public string DeviceLocation;
        [XmlElement(ElementName="brd")]
        public string DeviceLocationBrand;
        [XmlElement(ElementName="mdl")]
        public string VehicleModelDescription;
        [XmlElement(ElementName="grpd")]
        public string GroupDriven;
        [XmlElement(ElementName="vcol")]
        public string VehicleColour;
        [XmlElement(ElementName="reg")]
        public string RegistrationNumber;
        [XmlElement(ElementName="mva")]
        public string MVANumber;
        [XmlElement(ElementName="vbt")]
        public string VehicleBodyTypeCode;
        [XmlElement(ElementName="edf")]
        public string ExistingDamageFlag;
        /// <summary>
        /// Each repeated dmg element adds one entry, in document order.
        /// </summary>
        [XmlElement(ElementName="dmg")]
        public string[] DamagesList;
        [XmlElement(ElementName = "own")]
        public string OwnerLocationMnemonic;
        [XmlElement(ElementName = "ownbrd")]
        public string OwnerLocationBrand;
        [XmlElement(ElementName = "tde")]
        public string TaxDiskExpiryDate;
        [XmlElement(ElementName = "cli")]
        public string CorporateLicensee;
        [XmlElement(ElementName = "vst")]
        public string VehicleStatus;
        /// <summary>
        /// sta, tdt and tkm form the turnback group. Like every other field they are plain text, so
        /// dates and distances need parsing.
        /// </summary>
        [XmlElement(ElementName = "sta")]
        public string TurnbackStatus;
        [XmlElement(ElementName = "tdt")]
        public string TurnbackDate;
        [XmlElement(ElementName = "tkm")]
        public string TurnbackDistance;
    }
}
