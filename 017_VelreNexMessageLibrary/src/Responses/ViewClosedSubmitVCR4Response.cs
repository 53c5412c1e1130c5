/*
 * Maps a prs reply to VCR4 with a ps printer stream and the pmtmod payment status. req starts
 * empty here rather than holding its request code.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName = "prs")]
    public class ViewClosedSubmitVCR4Response : BaseResponse
    {
        [XmlElement(ElementName = "req")]
        public string RequestType = "";
        [XmlElement(ElementName = "VCR4")]
        public string VCR4RequestType = "";
        [XmlElement(ElementName = "ps")]
        public string PrinterStream;
        [XmlElement(ElementName = "pmtmod")]
        public string PaymentModicationStatus;
    }
}
