/*
 * Maps the RCT receipt response under a prs root. It carries a printer string read from ps along
 * with the request code.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRootAttribute(ElementName = "prs")]
    public class ReceiptStandAloneResponse : BaseResponse
    {
        [XmlElement(ElementName = "ps")] 
        public string PrinterString;
        
        [XmlElement(ElementName = "req")]
        public string RequestType = "RCT";

        [XmlElement(ElementName = "RCT")]
        public string ReceiptStandAloneRequestType = "";
    }
}
