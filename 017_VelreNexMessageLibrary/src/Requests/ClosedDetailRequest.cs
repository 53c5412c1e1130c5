/*
 * XML body for a VCR3 request under root prq. The elements come in this order: req set to VCR3, an
 * empty VCR3 marker, cemd holding the contract event ID, then PearlLocnCode.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;
namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName = "prq")]
    public class ClosedDetailRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "VCR3";
        [XmlElement(ElementName = "VCR3", Order = 2)]
        public string ClosedDetailRequestType = "";
        [XmlElement(ElementName = "cemd",Order = 3)]
        public string ContractEventID;
        [XmlElement(ElementName = "PearlLocnCode",Order = 4)]
        public string RentalLocationMnemonic;        
    }
}
