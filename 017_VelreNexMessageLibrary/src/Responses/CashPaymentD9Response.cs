/*
 * Parsed form of a "prs" reply to D9, holding a print string, an MCR number and the total amount
 * due.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName = "prs")]
    public class CashPaymentD9Response : BaseResponse
    {
        [XmlElement(ElementName = "req")]
        public string RequestType = "";

        [XmlElement(ElementName = "D9")]
        public string CashD9RequestType = "";

        [XmlElement(ElementName = "ps")]
        public string PrintString;
        /// <summary>
        /// Elements are matched by name. A non-numeric mcr or cAmountDue_T value makes Deserialize
        /// throw instead of leaving the field at zero.
        /// </summary>
        [XmlElement(ElementName = "mcr")]
        public int MCRNumber;

        [XmlElement(ElementName = "cAmountDue_T")]
        public double AggregateAmountDue;
    }
}
