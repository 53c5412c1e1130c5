/*
 * Parsed form of a "prs" reply that maps three marker elements, D8, D2 and D1, so a reply carrying
 * any of them parses into this one class. It holds five numbered document, name and brand slots,
 * then the detail of a single agreement: renter, locations, vehicle, fuel, mileage, cover, damages
 * and counter products. No field has a default, so any element the reply lacks leaves its field
 * null.
 */
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName = "prs")]
    public class GetOpenRentalAgreementDetailResponse : BaseResponse
    {
        /// <summary>
        /// Unlike most request and response classes here, RequestType has no preset code, so it is
        /// null unless the reply carries req.
        /// </summary>
        [XmlElement(ElementName = "req")]
        public string RequestType;

        [XmlElement(ElementName = "D8")]
        public string RADetailCheckInRequestType;

        [XmlElement(ElementName = "D2")]
        public string RADetailCheckInD2RequestType;

        [XmlElement(ElementName = "D1")]
        public string IdVehicleRequestType;

        /// <summary>
        /// The slots run doc1/nam1/brd1 to doc5/nam5/brd5. A slot whose elements are absent stays
        /// null, and an element such as doc6 has no field and is skipped as unknown.
        /// </summary>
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
        [XmlElement(ElementName = "doc5")]
        public string DocumentNum5;
        [XmlElement(ElementName = "nam5")]
        public string Name5;
        [XmlElement(ElementName = "brd5")]
        public string Brand5;

        /// <summary>
        /// Kilometres per litre, dates, tank size and mileage readings all arrive as raw strings.
        /// Any number or date parsing is left to the caller, so a malformed value here does not
        /// make deserialisation fail.
        /// </summary>
        [XmlElement(ElementName = "kpl")]
        public string KilometresPerLitre;
        [XmlElement(ElementName = "dat")]
        public string CurrentDateTime;

        [XmlElement(ElementName = "edf")]
        public string ExistingDamageFlag;

        [XmlElement(ElementName = "off")]
        public string OfflineCheckin;

        /// <summary>
        /// These unnumbered doc and brd elements are separate from the numbered slots above,
        /// because element names must match exactly: "doc" never fills DocumentNum1.
        /// </summary>
        [XmlElement(ElementName = "doc")]
        public string DocumentNumber;
        [XmlElement(ElementName = "brd")]
        public string Brand;
        [XmlElement(ElementName = "erf")]
        public string EarlyReturnFlag;
        [XmlElement(ElementName = "odf")]
        public string OverdueFlag;
        [XmlElement(ElementName = "cole")]
        public string CollectionExpected;
        [XmlElement(ElementName = "colf")]
        public string CollectionFlag;
        [XmlElement(ElementName = "fso")]
        public string FuelServiceOption;
        [XmlElement(ElementName = "cur")]
        public string CurrencyCode;

        [XmlElement(ElementName = "cof")]
        public string CheckoutFuelGuageReading;
        [XmlElement(ElementName = "nam")]
        public string RenterName;

        [XmlElement(ElementName = "dty")]
        public string DocumentType;
        /// <summary>
        /// Each location arrives as a code element paired with a brand element: dol with dolbrd,
        /// pul with pulbrd, and own with ownbrd.
        /// </summary>
        [XmlElement(ElementName = "dol")]
        public string CheckinLocationMnemonic;

        [XmlElement(ElementName = "dolbrd")]
        public string CheckinLocationBrand;

        [XmlElement(ElementName = "loc")]
        public string DeviceLocation;
        [XmlElement(ElementName = "chf")]
        public string CashPaymentFlag;

        [XmlElement(ElementName = "vec")]
        public string VehicleExchangeCount;
        [XmlElement(ElementName = "grpc")]
        public string GroupCharged;
        [XmlElement(ElementName = "pul")]
        public string PickupLocationMnemonic;
        [XmlElement(ElementName = "pulbrd")]
        public string PickupLocationBrand;
        [XmlElement(ElementName = "own")]
        public string OwnerLocationMnemonic;
        [XmlElement(ElementName = "ownbrd")]
        public string OwnerLocationBrand;
        [XmlElement(ElementName = "mdl")]
        public string VehicleModelDescription;
        [XmlElement(ElementName = "mki")]
        public string MilesKilometreIndicator;
        [XmlElement(ElementName = "vbt")]
        public string VehicleBodyTypeCode;
        [XmlElement(ElementName = "vcol")]
        public string VehicleColour;
        [XmlElement(ElementName = "grpd")]
        public string GroupDriven;
        [XmlElement(ElementName = "reg")]
        public string RegistrationNumber;
        [XmlElement(ElementName = "mva")]
        public string MVANumber;
        [XmlElement(ElementName = "vts")]
        public string VehicleTankSize;
        [XmlElement(ElementName = "tde")]
        public string TaxDiskExpiryDate;
        [XmlElement(ElementName = "cod")]
        public string CheckoutDateTime;
        [XmlElement(ElementName = "com")]
        public string CheckoutMileageReading;

        [XmlElement(ElementName = "nwe")]
        public string NonWaivableExcess;
        [XmlElement(ElementName = "cdw")]
        public string CollisionDamageWaiver;

        /// <summary>
        /// Repeated sibling dmg elements are collected into this array in document order. For
        /// example, three dmg elements give a three-item array.
        /// </summary>
        [XmlElement(ElementName = "dmg")]
        public string[] DamagesList;
        /// <summary>
        /// Repeated sibling cpitem elements are collected into this array in the same way, one
        /// entry per element.
        /// </summary>
        [XmlElement(ElementName = "cpitem")]
        public string[] CounterProductList;

        [XmlElement(ElementName = "tty")]
        public string ContractType;

        /// <summary>
        /// XML names are case-sensitive, so only an element spelled exactly "EZFuelMiles" fills
        /// this field.
        /// </summary>
        [XmlElement(ElementName = "EZFuelMiles")]
        public string EzFuelMileageThreshold;
    }
}
