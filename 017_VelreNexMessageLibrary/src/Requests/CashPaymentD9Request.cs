/*
 * Defines the XML form of the D9 request under a "prq" root: the code, an empty D9 element, the
 * amount and the agent id.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName = "prq")]
    public class CashPaymentD9Request : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "D9";

        [XmlElement(ElementName = "D9", Order = 2)]
        public string CashD9RequestType = "";

        /// <summary>
        /// As a double, the amount is written in invariant form, so 12.5 becomes "12.5" whatever
        /// the culture.
        /// </summary>
        [XmlElement(ElementName = "amt", Order = 3)]
        public double Amount;
        [XmlElement(ElementName = "AgentId", Order = 4)]
        public string AgentId;
    }
}
