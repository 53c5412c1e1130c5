/*
 * Defines the XML form of the DM1 request under a "prq" root. It carries the registration, MVA
 * number, collection identifier, location code and brand, device id and agent id.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName = "prq")]
    public class VehicleIdDamageRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "DM1";

        [XmlElement(ElementName = "DM1", Order = 2)]
        public string VehicleIdDamageRequestType = "";

        /// <summary>
        /// Apart from req and DM1, every field here lacks a default, so only fields the caller sets
        /// to a non-null value appear in the XML.
        /// </summary>
        [XmlElement(ElementName = "reg", Order = 3)]
        public string RegistrationNumber;

        [XmlElement(ElementName = "mva", Order = 4)]
        public string MVANumber;

        [XmlElement(ElementName = "col", Order = 5)]
        public string CollectionIdentifier;

        [XmlElement(ElementName = "PearlLocnCode", Order = 6)]
        public string RentalLocationMnemonic;
        [XmlElement(ElementName = "brd", Order = 7)]
        public string RentalLocationBrand;
        [XmlElement(ElementName = "DeviceId", Order = 8)]
        public string DeviceId;
        [XmlElement(ElementName = "AgentId", Order = 9)]
        public string AgentId;
    }
}
