/*
 * Defines the XML form of the DM2 request under a "prq" root. It carries agent, device, location
 * and vehicle identifiers, the IRF and reference numbers, and then the damage entries.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName = "prq")]
    public class UpdateDamageRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "DM2";

        [XmlElement(ElementName = "DM2", Order = 2)]
        public string DamageUpdateRequestType = "";

        [XmlElement(ElementName = "AgentId", Order = 3)]
        public string AgentId;

        [XmlElement(ElementName = "DeviceId", Order = 4)]
        public string DeviceId;

        [XmlElement(ElementName = "PearlLocnCode", Order = 5)]
        public string RentalLocationMnemonic;
        [XmlElement(ElementName = "brd", Order = 6)]
        public string RentalLocationBrand;
        [XmlElement(ElementName = "reg", Order = 7)]
        public string RegistrationNumber;
        [XmlElement(ElementName = "mva", Order = 8)]
        public string MVANumber;
        /// <summary>
        /// The IRF and reference numbers default to empty strings, so they are always emitted, as
        /// empty elements if unset.
        /// </summary>
        [XmlElement(ElementName = "irf", Order = 9)]
        public string IRFNumber = "";
        [XmlElement(ElementName = "dmr", Order = 10)]
        public string ReferenceNumber = "";
        /// <summary>
        /// Without an XmlArray wrapper, each entry becomes its own sibling element. For example,
        /// {"A","B"} is written as &lt;dmg&gt;A&lt;/dmg&gt;&lt;dmg&gt;B&lt;/dmg&gt; after the
        /// reference number.
        /// </summary>
        [XmlElement(ElementName = "dmg", Order = 11)]
        public string[] DamagesList;
    }
}
