/*
 * Maps a prs reply to FR1 that lists rental agreements as flat numbered elements rather than a
 * repeated list. An unnumbered set of doc, nam, brd, mvi and docm comes first, then sets suffixed
 * 1 to 5, so at most six agreements have fields. A set missing from the reply leaves its fields
 * null, so callers must check each group before use. All values stay as raw text.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName="prs")]
    public class GetRentalAgreementIdsForFuelReconciliationResponse : BaseResponse
    {
        /// <summary>
        /// These initial values remain only when the reply omits req or FR1.
        /// </summary>
        [XmlElement(ElementName = "req")]
        public string RequestType = "FR1";
        [XmlElement(ElementName = "FR1")]
        public string GetRAListFuelRequestType = "";
        [XmlElement(ElementName = "doc")]
        public string DocumentNum;
        [XmlElement(ElementName = "nam")]
        public string Name;
        [XmlElement(ElementName = "brd")]
        public string Brand;
        [XmlElement(ElementName = "mvi")]
        public string Mvi;
        [XmlElement(ElementName = "docm")]
        public string DocumentM;
        /// <summary>
        /// Each numbered set is declared starting with its mvi element, then doc, nam, brd and docm
        /// with the same suffix.
        /// </summary>
        [XmlElement(ElementName = "mvi1")]
        public string Mvi1;
        [XmlElement(ElementName = "doc1")]
        public string DocumentNum1;
        [XmlElement(ElementName = "nam1")]
        public string Name1;
        [XmlElement(ElementName = "brd1")]
        public string Brand1;
        [XmlElement(ElementName = "docm1")]
        public string DocumentM1;
        [XmlElement(ElementName = "mvi2")]
        public string Mvi2;
        [XmlElement(ElementName = "doc2")]
        public string DocumentNum2;
        [XmlElement(ElementName = "nam2")]
        public string Name2;
        [XmlElement(ElementName = "brd2")]
        public string Brand2;
        [XmlElement(ElementName = "docm2")]
        public string DocumentM2;
        [XmlElement(ElementName = "mvi3")]
        public string Mvi3;
        [XmlElement(ElementName = "doc3")]
        public string DocumentNum3;
        [XmlElement(ElementName = "nam3")]
        public string Name3;
        [XmlElement(ElementName = "brd3")]
        public string Brand3;
        [XmlElement(ElementName = "docm3")]
        public string DocumentM3;
        [XmlElement(ElementName = "mvi4")]
        public string Mvi4;
        [XmlElement(ElementName = "doc4")]
        public string DocumentNum4;
        [XmlElement(ElementName = "nam4")]
        public string Name4;
        [XmlElement(ElementName = "brd4")]
        public string Brand4;
        [XmlElement(ElementName = "docm4")]
        public string DocumentM4;
        [XmlElement(ElementName = "mvi5")]
        public string Mvi5;
        [XmlElement(ElementName = "doc5")]
        public string DocumentNum5;
        [XmlElement(ElementName = "nam5")]
        public string Name5;
        [XmlElement(ElementName = "brd5")]
        public string Brand5;
        [XmlElement(ElementName = "docm5")]
        public string DocumentM5;
    }
}
