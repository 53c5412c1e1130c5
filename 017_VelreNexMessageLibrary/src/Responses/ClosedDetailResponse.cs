/*
 * Maps the VCR3 closed-detail response under a prs root. It inherits the shared detail fields and
 * the charge handling of ChargesResponseBase: the charge list, net-rate zeroing and deriving a
 * missing amount due from refunds. Here the amount due displayed is read from chp into
 * WizardAmountDue.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Charges;
using VelreNexMessageLibrary.Requests;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRootAttribute(ElementName="prs")]
    public class ClosedDetailResponse : ChargesResponseBase
    {
        /// <summary>
        /// Unlike other responses, req has no default code, so it holds only what the received XML
        /// supplies.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(ElementName="req")]
        public string req;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="VCR3")]
        public string VCR3;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="chp")]
        public string WizardAmountDue;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="mcr")]
        public string MCRNumber;

        [System.Xml.Serialization.XmlElementAttribute(ElementName="amt")]
        public string CashAmount;
        
        [System.Xml.Serialization.XmlElementAttribute(ElementName="cur")]
        public string CurrencyCode;
    }
}
