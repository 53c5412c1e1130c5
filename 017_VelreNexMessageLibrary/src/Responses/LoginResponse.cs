using System.Xml.Serialization;
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using System;

namespace VelreNexMessageLibrary.Responses
{
    /// <summary>
    /// response object from the login transaction
    /// </summary>
    [XmlRoot(ElementName = "lrs")]
    public class LoginResponse : BaseResponse
    {
        /// <summary>
        /// Field names map to short XML element names; renaming an ElementName breaks
        /// deserialisation of server replies.
        /// </summary>
        [XmlElement(ElementName = "req")]
        public string RequestType;

        [XmlElement(ElementName = "LGN")]
        public readonly string LoginRequestType;

        [XmlElement(ElementName = "deviceLocation")]
        public Location DeviceLocation;

        [XmlElement(ElementName = "assoc", Type=typeof(Locations))]
        public Locations Associations;

        [XmlElement(ElementName = "device")]
        public string Device;

        [XmlElement(ElementName = "Token")]
        public string Token;

        [XmlElement(ElementName = "location")]
        public Location LocationCode;

        [XmlElement(ElementName = "hv")]
        public string HardwareVersion;

        /// <summary>
        /// Max distance allowed to be driven in a day (Issue 205088)
        /// </summary>
        [XmlElement(ElementName = "MAX_DIST")]
        public int MaximumDayDistance;

        /// <summary>
        /// Max number of times a customer may return before having to refuel
        /// </summary>
        [XmlElement(ElementName = "MAX_REFUEL")]
        public int MaximumRefuel;

        /// <summary>
        /// Maximum refuel amount
        /// </summary>
        [XmlElement(ElementName = "MAX_FUEL_COST")]
        public decimal MaximumFuelCost;

        /// <summary>
        /// The max distance allowed since last refuel event (Issue 205088)
        /// </summary>
        [XmlElement(ElementName = "MAX_REFUEL_DIST")]
        public int MaximumRefuelDistance;

        /// <summary>
        /// Minimum distance allowed since last refuel event
        /// </summary>
        [XmlElement(ElementName = "MIN_REFUEL_DIST")]
        public int MinimumRefuelDistance;

        /// <summary>
        /// The acceptable measure that the amount of fuel in the tank, 
        /// expressed as a fraction of a full tank (Issue 205088)
        /// </summary>
        [XmlElement(ElementName = "REFUEL_TOLERANCE")]
        public decimal RefuelTolerance;

        [XmlElement(ElementName = "FSO_REVERSAL")]       
        public decimal FsoReversal;


        /// <summary>
        /// User Preference for Fuel Charge Measure (Issue 205088)
        /// </summary>
        [XmlElement(ElementName = "FUEL_CHRG_PREFERENCE_MEASURE")]       
        public int FuelChargePreferenceMeasure;

        /// <summary>
        /// User Preference for Fuel Charge Range (Issue 205088)
        /// </summary>
        [XmlElement(ElementName = "FUEL_CHRG_PREFERENCE_RANGE")]  
        public decimal FuelChargePreferenceRange;

        /// <summary>
        /// Represent if the surplus fuel should be refunded at 
        /// check-in
        /// </summary>
        [XmlElement(ElementName = "REFUND_SURPLUS_FUEL")]
        public string RefundSurplusFuel;

        [XmlElement(ElementName = "COLL_TYPE_REQUIRED")]
        public string CollectionTypeRequired;

        /// <summary>
        /// A flag to indicate whether cost should be displayed on device for 
        /// damage or not.
        /// </summary>
        [XmlElement(ElementName = "DISPLAY_DAMAGE_SEVERITY")]
        public string DusplayDamageSeverity;

        /// <summary>
        /// Default to "Y". Is "N" only if all associated locations have no device.
        /// </summary>
        [XmlElement(ElementName = "GRP_CHRGD")]
        public string GroupCharged;

        /// <summary>
        /// squence separated list of the languages the reply has spanish before english since
        /// english is always a fall back for any spanish string and english defauts to first if
        /// spanish isn't available these abbreviations will need to match the Datunit labels so we
        /// always have the correct German, French, etc
        /// </summary>
        [XmlElement(ElementName = "sln")]
        public string Languages;

        /// <summary>
        /// the name of the user that has logged in - options to show 'welcome' to
        /// </summary>
        [XmlElement(ElementName = "fnm")]
        public string FirstName;

        /// <summary>
        /// the name of the user that has logged in - options to show 'welcome' to
        /// </summary>
        [XmlElement(ElementName = "lnm")]
        public string LastName;

        /// <summary>
        /// Optional parameters - used to control what is and isn't visible on the device (Issue 205088)
        /// </summary>
        [XmlElement(ElementName = "rsp", Type=typeof (string))]
        public string[] ResponseParameters;

        /// <summary>
        /// Optional Checkin properties - used to control what is and isn't visible on the device (Issue 205088)
        /// </summary>
        [XmlElement(ElementName = "cip", Type=typeof (string))]
        public string[] CheckinProperties;

        /// <summary>
        /// Always provide a method that creates a default constructor in order to
        /// allow the use of the NULL_OBJECT Pattern
        /// </summary>
        public LoginResponse()
        {

        }

    }

    /// <summary>
    /// Associated locations sent with login info
    /// </summary>
    public class AssociatedLocations
    {
        /// <summary>
        /// Pearl representation of the associated locations
        /// </summary>
        [XmlElement(ElementName = "pearlLoc", Type=typeof(string))]
        public string Location;
        /// <summary>
        /// Pearl representation of the associated locations
        /// </summary>
        [XmlElement(ElementName = "pearlLocBrand", Type = typeof(string))]
        public string Brand;

    }
}
