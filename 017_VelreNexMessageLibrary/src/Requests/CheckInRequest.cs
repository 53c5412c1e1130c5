/*
 * Defines the check-in request posted under a prq root, plus helpers that format dates into the
 * text this request carries. XmlSerializer writes the fields in ascending Order rather than in
 * declaration order. Fields that default to an empty string are always written as empty elements.
 * Fields left null are omitted.
 */
using System;
using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;
using VelreNexUtilities;

namespace VelreNexMessageLibrary.Requests
{
    [XmlRootAttribute(ElementName = "prq")]
    public class CheckInRequest : BaseRequest
    {
        /// <summary>
        /// Static fields are never serialized, so these two values only become XML when a caller
        /// copies one into an instance field.
        /// </summary>
        public static readonly string CHECKIN_LIVE = "Live";
        public static readonly string DELAYED = "Delayed";

        /// <summary>
        /// The request code goes in req, and an empty element of the same name follows it at Order
        /// 2.
        /// </summary>
        [XmlElement(ElementName = "req", Order = 1)] 
        public string RequestType = "D3";

        [XmlElement(ElementName = "D3", Order = 2)] 
        public string CheckInRequestType = "";

        [XmlElement(ElementName = "lng", Order = 3)] 
        public string LanguageCode;

        [XmlElement(ElementName = "off", Order = 4)] 
        public string OfflineCheckin;

        [XmlElement(ElementName = "cet", Order = 5)] 
        public string ContractEventType;

        [XmlElement(ElementName = "dol", Order = 6)] 
        public string CheckinLocationMnemonic;

        [XmlElement(ElementName = "doc", Order = 7)] 
        public string RentalContractNumber;

        [XmlElement(ElementName = "brd", Order = 8)] 
        public string BrandName;

        [XmlElement(ElementName = "mva", Order = 9)] 
        public string MVA;

        [XmlElement(ElementName = "dot", Order = 10)]
        public string CheckinType;

        /// <summary>
        /// Starts empty rather than null, so a dod element is sent even when no date is set.
        /// BuildDateInputString gives the usual value.
        /// </summary>
        [XmlElement(ElementName = "dod", Order = 11)]
        public string CheckinDate = "";

        [XmlElement(ElementName = "dom", Order = 12)]
        public string CheckinMileageReading;

        [XmlElement(ElementName = "drc", Order = 13)]
        public string DistanceReadingCorrect;

        [XmlElement(ElementName = "vfr", Order = 14)]
        public string CheckinFuelGuageReading;

        [XmlElement(ElementName = "cpf", Order = 15)]
        public string CustomerPurchasedFuel;

        [XmlElement(ElementName = "fcpc", Order = 16)]
        public string FuelChargePreferenceCalculated;

        [XmlElement(ElementName = "fcpu", Order = 17)]
        public string FuelChargePreferenceUsed;

        [XmlElement(ElementName = "tpi", Order = 18)]
        public string ThirdPartyCheckin;

        /// <summary>
        /// Orders 20 to 24 come after NoDamageIndicator, whose Order is 19 even though it is
        /// declared further down.
        /// </summary>
        [XmlElement(ElementName = "owfo", Order = 20)]
        public string OriginalOneWayFee = "";

        [XmlElement(ElementName = "owf", Order = 21)]
        public string OneWayFee = "";

        [XmlElement(ElementName = "col", Order = 22)]
        public string CollectionIdentifier = "";

        [XmlElement(ElementName = "colt", Order = 23)]
        public string CollectionTag = "";

        [XmlElement(ElementName = "colf", Order = 24)]
        public string CollectionFee = "";

        /// <summary>
        /// Serialized between ThirdPartyCheckin (18) and OriginalOneWayFee (20), because Order
        /// decides placement, not where the field is declared.
        /// </summary>
        [XmlElement(ElementName = "ndi", Order = 19)]
        public string NoDamageIndicator;
        
        [XmlElement(ElementName = "vexc", Order = 25)]
        public string VehicleExchangeCode = "";

        [XmlElement(ElementName = "vex", Order = 26)]
        public string VehicleExchangeReason = "";

        /// <summary>
        /// Each array entry becomes its own sibling dmg element with no wrapper element. A null
        /// array writes nothing.
        /// </summary>
        [XmlElement(ElementName = "dmg", Order = 27)]
        public string[] DamagesList;

        /// <summary>
        /// Like DamagesList, each entry is written as a separate cpstatus element.
        /// </summary>
        [XmlElement(ElementName = "cpstatus", Order = 28)]
        public string[] CounterProductList;

        [XmlElement(ElementName = "dolbrd", Order = 29)]
        public string CheckinLocationBrand;

        /*
         * Creates a date for MerlinServlet and Pearl.
         */
        public static string BuildDateInputString(DateTime dt)
        {
            // Zero-pads every part, so a four-digit year, month 3, day 5, hour 9 and minute 7 give
            // YYYY-03-05 09:07. Seconds are dropped.
            return String.Format("{0:0000}-{1:00}-{2:00} {3:00}:{4:00}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute);
        }

        /// <summary>
        /// Joins the parts as given, with no padding, so a caller must pass month 3 as "03" to
        /// match the DateTime overload.
        /// </summary>
        public static string BuildDateInputString(string year, string month, string day, string hour, string minute)
        {
            return String.Format("{0}-{1}-{2} {3}:{4}", year, month, day, hour, minute);
        }
    }
}
