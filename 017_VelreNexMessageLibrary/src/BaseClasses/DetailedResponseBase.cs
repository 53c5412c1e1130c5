/*
 * Declares the response fields shared by the detailed responses, each mapped by XmlSerializer from
 * a short element name and kept as a raw string. ChargesResponseBase parses NonWaivableExcess into
 * a charge item and passes ReceiptType to its net-rate check.
 */
using System.Xml.Serialization;

namespace VelreNexMessageLibrary.BaseClasses
{
    public abstract class DetailedResponseBase : BaseResponse
    {
        [XmlElement(ElementName = "coi")]
        public string CompanyOwnInsurance;

        [XmlElement(ElementName = "nwe")]
        public string NonWaivableExcess;

        [XmlElement(ElementName = "nrd")]
        public string NetRateDays;

        [XmlElement(ElementName = "nrg")] 
        public string NetRateGroup;

        [XmlElement(ElementName = "rty")] 
        public string ReceiptType;

        [XmlElement(ElementName = "mop")] 
        public string PaymentMethod;

        [XmlElement(ElementName = "off")] 
        public string OfflineCheckin;
    }

}
