/*
 * Defines the XML form of the FR2 request under a "prq" root. It carries the contract number,
 * brand, movement indicator, contract MID, location code, device id and agent id in the order 3 to
 * 9.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRoot(ElementName = "prq")]
    public class GetRentalAgreementDetailForFuelReconciliationRequest : BaseRequest
    {
        [XmlElement(ElementName = "req", Order = 1)]
        public string RequestType = "FR2";

        [XmlElement(ElementName = "FR2", Order = 2)]
        public string VehicleDetailFuelRequestType = "";

        /// <summary>
        /// None of these fields has a default, so each is left out of the XML while null. Only req
        /// and the empty FR2 element are always present.
        /// </summary>
        [XmlElement(ElementName = "doc", Order = 3)]
        public string RentalContractNumber;

        [XmlElement(ElementName = "brd", Order = 4)]
        public string BrandName;

        [XmlElement(ElementName = "mvi", Order = 5)]
        public string MovementIndicator;

        [XmlElement(ElementName = "docm", Order = 6)]
        public string ContractMID;

        [XmlElement(ElementName = "PearlLocnCode", Order = 7)]
        public string RentalLocationMnemonic;

        [XmlElement(ElementName = "DeviceId", Order = 8)]
        public string DeviceId;

        [XmlElement(ElementName = "AgentId", Order = 9)]
        public string AgentId;

    }
}
