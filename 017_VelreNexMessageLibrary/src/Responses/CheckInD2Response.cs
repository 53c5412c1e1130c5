/*
 * Maps the prs reply to a D2 request onto public fields, which XmlSerializer fills from the
 * element named in each attribute. The reply carries up to five numbered document and name pairs.
 * It also holds the agreement's office, locations and brands, dates, fuel and mileage readings,
 * vehicle details, and repeated damage and counter product entries. Every field is a string or a
 * string array, so numbers and dates arrive as raw text for the caller to parse. The class derives
 * from BaseResponse rather than ChargesResponseBase, so it holds no charge list.
 */
using VelreNexMessageLibrary.BaseClasses;
using System.Xml.Serialization;
using VelreNexMessageLibrary.Charges;

namespace VelreNexMessageLibrary.Responses
{
    [XmlRoot(ElementName="prs")]
    public class CheckInD2Response : BaseResponse
    {
        /// <summary>
        /// Unlike the request class, req and D2 have no initial values here, so they stay null when
        /// the reply omits them.
        /// </summary>
        [XmlElement(ElementName = "req")]
        public string RequestType;
        [XmlElement(ElementName = "D2")]
        public string RADetailCheckInD2RequestType;
        /// <summary>
        /// Five numbered doc and nam pairs follow. A pair missing from the reply leaves both of its
        /// fields null.
        /// </summary>
        [XmlElement(ElementName = "doc1")]
        public string DocumentNum1;
        [XmlElement(ElementName = "nam1")]
        public string Name1;
        [XmlElement(ElementName = "doc2")]
        public string DocumentNum2;
        [XmlElement(ElementName = "nam2")]
        public string Name2;
        [XmlElement(ElementName = "doc3")]
        public string DocumentNum3;
        [XmlElement(ElementName = "nam3")]
        public string Name3;
        [XmlElement(ElementName = "doc4")]
        public string DocumentNum4;
        [XmlElement(ElementName = "nam4")]
        public string Name4;
        [XmlElement(ElementName = "doc5")]
        public string DocumentNum5;
        [XmlElement(ElementName = "nam5")]
        public string Name5;
        [XmlElement(ElementName = "kpl")]
        public string KilometresPerLitre;
        /// <summary>
        /// Kept exactly as sent, since no date format is applied while reading.
        /// </summary>
        [XmlElement(ElementName = "dat")]
        public string CurrentDateTime;
        [XmlElement(ElementName = "edf")]
        public string ExistingDamageFlag;
        [XmlElement(ElementName = "off")]
        public string Office;
        /// <summary>
        /// The plain doc element is read separately from the numbered doc1 to doc5 elements.
        /// </summary>
        [XmlElement(ElementName = "doc")]
        public string DocumentNumber;
        [XmlElement(ElementName = "erf")]
        public string EarlyReturn;
        [XmlElement(ElementName = "odf")]
        public string LateReturn;
        [XmlElement(ElementName = "cole")]
        public string Collection;
        [XmlElement(ElementName = "colf")]
        public string CollectionFlag;
        [XmlElement(ElementName = "fso")]
        public string FuelServiceOption;
        [XmlElement(ElementName = "cur")]
        public string CurrencyCode;

        /// <summary>
        /// The lower-case field name is the one code must use, while the element it reads is cof.
        /// </summary>
        [XmlElement(ElementName = "cof")]
        public string checkoutFuelGaugeReading;

        [XmlElement(ElementName = "nam")]
        public string CustomerName;
        [XmlElement(ElementName = "dty")]
        public string DocumentType;
        [XmlElement(ElementName = "dol")]
        public string DropOffLocation;
        [XmlElement(ElementName = "dolbrd")]
        public string DropOffLocationBrand;
        [XmlElement(ElementName = "loc")]
        public string Location;
        [XmlElement(ElementName = "brd")]
        public string Brand;
        [XmlElement(ElementName = "chf")]
        public string CashPaymentFlag;
        [XmlElement(ElementName = "vec")]
        public string VehicleExchangeCount;
        [XmlElement(ElementName = "grpc")]
        public string VehicleGroupCharged;
        [XmlElement(ElementName = "pul")]
        public string PickupLocationMnemonic;
        [XmlElement(ElementName = "pulbrd")]
        public string PickupLocationBrand;
        [XmlElement(ElementName = "own")]
        public string OwnerLocationMnemonic;
        [XmlElement(ElementName = "ownbrd")]
        public string OwnerLocationBrand;
        [XmlElement(ElementName = "mdl")]
        public string Model;
        [XmlElement(ElementName = "mki")]
        public string MilesKilometreIndicator;
        [XmlElement(ElementName = "vbt")]
        public string VehicleBodyTypeCode;
        [XmlElement(ElementName = "vcol")]
        public string Colour;
        [XmlElement(ElementName = "grpd")]
        public string Group;
        [XmlElement(ElementName = "reg")]
        public string RegistrationNum;

        [XmlElement(ElementName = "mva")]
        public string MVA;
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
        /// No XmlArray wrapper is used, so each repeated dmg element becomes one entry, in document
        /// order.
        /// </summary>
        [XmlElement(ElementName = "dmg")]
        public string[] DamagesList;
        /// <summary>
        /// cpitem works the same way, collecting one entry per counter product element.
        /// </summary>
        [XmlElement(ElementName = "cpitem")]
        public string[] CounterProductList;
        [XmlElement(ElementName = "tty")]
        public string ContractType;
    }
}
