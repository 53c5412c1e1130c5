/*
 * Parsed form of a "prs" reply to VCR1. It holds up to five agreements as document, name and brand
 * triples: the unnumbered doc, nam and brd, then doc1 to doc4 with their matching nam and brd.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName = "prs")]
    public class GetClosedRentalAgreementIdsResponse : BaseResponse
    {
        [XmlElement(ElementName = "req")]
        public string RequestType = "VCR1";

        [XmlElement(ElementName = "VCR1")]
        public string DeleteUserRequestType = "";

        /// <summary>
        /// Each triple field stays null when its element is absent. XmlSerializer matches element
        /// names exactly, so "doc" fills only Document, and an element such as doc5 has no field
        /// and is skipped as unknown.
        /// </summary>
        [XmlElement(ElementName = "doc")]
        public string Document;
        [XmlElement(ElementName = "nam")]
        public string Name;
        [XmlElement(ElementName = "brd")]
        public string Brand;
        [XmlElement(ElementName = "doc1")]
        public string DocumentNum1;
        [XmlElement(ElementName = "nam1")]
        public string Name1;
        [XmlElement(ElementName = "brd1")]
        public string Brand1;
        [XmlElement(ElementName = "doc2")]
        public string DocumentNum2;
        [XmlElement(ElementName = "nam2")]
        public string Name2;
        [XmlElement(ElementName = "brd2")]
        public string Brand2;
        [XmlElement(ElementName = "doc3")]
        public string DocumentNum3;
        [XmlElement(ElementName = "nam3")]
        public string Name3;
        [XmlElement(ElementName = "brd3")]
        public string Brand3;
        [XmlElement(ElementName = "doc4")]
        public string DocumentNum4;
        [XmlElement(ElementName = "nam4")]
        public string Name4;
        [XmlElement(ElementName = "brd4")]
        public string Brand4;
    }
}
