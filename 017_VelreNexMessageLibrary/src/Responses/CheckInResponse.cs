/*
 * Maps a prs reply to D3 that also carries charges through ChargesResponseBase, the type the
 * serialiser decorator casts to, plus a ps printer script.
 */
using VelreNexMessageLibrary.BaseClasses;
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName="prs")]
    public class CheckInResponse : ChargesResponseBase
    {
        // currently, the pearl xsd must always contain req=D3
        [XmlElement(ElementName="req")]
        public string RequestType = "D3";
        [XmlElement(ElementName = "D3")]
        public string CheckInRequestType = "";

        /// <summary>
        /// Holds the script text exactly as received.
        /// </summary>
        [XmlElement(ElementName = "ps")]
        public string PrinterScript;
    }
}
