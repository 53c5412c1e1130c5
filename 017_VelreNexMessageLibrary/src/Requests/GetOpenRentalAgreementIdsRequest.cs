/*
 * Defines the D1 request that looks up open rental agreement IDs, serialized under a prq root in
 * Order sequence. The search values are written only when set, because null strings are omitted.
 * Element names such as PearlLocnCode, DeviceId and AgentId differ in style from the short codes
 * and must match exactly, since XML names are case-sensitive.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRootAttribute(ElementName = "prq")]
    public class GetOpenRentalAgreementIdsRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "D1";

        [XmlElement(ElementName = "D1", Order = 2)]
        public string VehicleRequestType = "";

        [XmlElement(ElementName = "reg", Order = 3)]
        public string RegistrationNumber;

        [XmlElement(ElementName = "mva", Order = 4)]
        public string MotorVehicleAgreement;

        [XmlElement(ElementName = "col", Order = 5)]
        public string CollectionIdentifier;

        /// <summary>
        /// The field name differs from the element name, so renaming the field leaves the XML
        /// unchanged.
        /// </summary>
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
