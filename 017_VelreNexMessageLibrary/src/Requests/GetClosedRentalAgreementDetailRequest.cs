/*
 * XML body for a VCR2 request under root prq. It names the agreement by document number and brand,
 * together with the location, device and agent.
 */
using VelreNexMessageLibrary.BaseClasses;
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName = "prq")]
    public class GetClosedRentalAgreementDetailRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "VCR2";
        [XmlElement(ElementName = "VCR2", Order = 2)]
        public string GetRADetailRequestType = "";
        /// <summary>
        /// The Order values fix the sequence req, VCR2, doc, brd, PearlLocnCode, DeviceId, AgentId.
        /// String fields left null are omitted by XmlSerializer.
        /// </summary>
        [XmlElement(ElementName = "doc", Order = 3)]
        public string DocumentNum;
        [XmlElement(ElementName = "brd", Order = 4)]
        public string BrandName;
        [XmlElement(ElementName = "PearlLocnCode", Order = 5)]
        public string RentalLocationMnemonic;
        [XmlElement(ElementName = "DeviceId", Order = 6)]
        public string DeviceId;
        [XmlElement(ElementName = "AgentId", Order = 7)]
        public string AgentId;
    }   
}
