/*
 * Defines the VCR4 submission request under a prq root, in Order sequence. It defaults to no IRF
 * (0), not signed (N), cash not offered (N) and an empty amount. Because these defaults are
 * non-null, those elements are always sent. ContractEventID, MVANumber, VehicleExchanged and
 * AgentId are sent only when set.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;
using VelreNexUtilities;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRootAttribute(ElementName = "prq")]
    public class ViewClosedSubmitVCR4Request : BaseRequest
    {
        #region IRequest Members

        [XmlElement(ElementName = "req", Order=1)]
        public string RequestType = "VCR4";

        [XmlElement(ElementName = "VCR4", Order = 2)]
        public string VehicleRequestType = "";

        [XmlElement(ElementName = "cemd", Order = 3)]
        public string ContractEventID;

        [XmlElement(ElementName = "mva", Order = 4)]
        public string MVANumber;

        /// <summary>
        /// Defaults to "0" rather than null, so an irf element is always present even when the
        /// caller sets no number.
        /// </summary>
        [XmlElement(ElementName = "irf", Order = 5)]
        public string IRFNumber = "0";

        [XmlElement(ElementName = "irfs", Order = 6)]
        public string IFRSigned = "N"; //default "not signed" - "Y" or "N"

        [XmlElement(ElementName = "csh", Order = 7)]
        public string CashPayment = "N"; //default "Do not offer" - "Y" or "N"

        /// <summary>
        /// Stays empty unless a cash payment is offered. An empty amt element is still written.
        /// </summary>
        [XmlElement(ElementName = "amt", Order = 8)]
        public string CashPaymentAmount = "";

        [XmlElement(ElementName = "vec", Order = 9)]
        public string VehicleExchanged;

        [XmlElement(ElementName = "agnt", Order = 10)]
        public string AgentId;

        #endregion
    }
}
