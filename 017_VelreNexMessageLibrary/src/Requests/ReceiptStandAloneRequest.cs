/*
 * Defines the XML form of the RCT request under a "prq" root, with language, type and refund type
 * after the code and its empty marker element.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName = "prq")]
    public class ReceiptStandAloneRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "RCT";

        [XmlElement(ElementName = "RCT", Order = 2)]
        public string ReceiptStandAloneRequestType = "";
       
        [XmlElement(ElementName = "lng", Order = 3)]
        public string Language;
        [XmlElement(ElementName = "typ", Order = 4)]
        public string Type;
	    /// <summary>
	    /// Any of lng, typ or rft left null is omitted from the output.
	    /// </summary>
	    [XmlElement(ElementName = "rft", Order = 5)]
	    public string RefundType;
    }
}
