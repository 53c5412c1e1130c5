using System.Collections.Generic;
using WM5PearlClassLibrary.CounterProducts;
using WM5PearlClassLibrary.Printing;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// The set of Brand types - just none, zaltevex and budget
    /// </summary>
    public enum BrandType
    {
        /// <summary>
        /// None is the default value of the enum.
        /// </summary>
        None,
        Zaltevex,
        Budget
    }


    /// <summary>
    /// Carries check-in values, mostly as strings. Nothing here validates them.
    /// </summary>
    public class CheckInData
    {
        private string languageCode;
        /// <summary>
        /// Gets or sets the language code.
        /// </summary>
        /// <value>The language code.</value>
        public string LanguageCode
        {
            get { return languageCode; }
            set { languageCode = value; }
        }

        private string offlineCheckin;
        /// <summary>
        /// Gets or sets the offline checkin.
        /// </summary>
        /// <value>The offline checkin.</value>
        public string OfflineCheckin
        {
            get { return offlineCheckin; }
            set { offlineCheckin = value; }
        }

        private string contractEventType;
        /// <summary>
        /// Gets or sets the type of the contract event.
        /// </summary>
        /// <value>The type of the contract event.</value>
        public string ContractEventType
        {
            get { return contractEventType; }
            set { contractEventType = value; }
        }

        private string checkinLocationMneumonic;
        /// <summary>
        /// Gets or sets the checkin location mneumonic.
        /// </summary>
        /// <value>The checkin location mneumonic.</value>
        public string CheckinLocationMneumonic
        {
            get { return checkinLocationMneumonic; }
            set { checkinLocationMneumonic = value; }
        }

        private string checkinLocationBrand;
        /// <summary>
        /// Gets or sets the brand type of the location from whcih the rental was checked in
        /// </summary>
        /// <value>The brand type</value>
        public string CheckinLocationBrand
        {
            get { return checkinLocationBrand; }
            set { checkinLocationBrand = value; }
        }

        private string rentalContractNumber;
        /// <summary>
        /// Gets or sets the rental contract number.
        /// </summary>
        /// <value>The rental contract number.</value>
        public string RentalContractNumber
        {
            get { return rentalContractNumber; }
            set { rentalContractNumber = value; }
        }

        private string mva;
        /// <summary>
        /// Gets or sets the MVA.
        /// </summary>
        /// <value>The MVA.</value>
        public string Mva
        {
            get { return mva; }
            set { mva = value; }
        }

        private string checkinType;
        /// <summary>
        /// Gets or sets the type of the checkin.
        /// </summary>
        /// <value>The type of the checkin.</value>
        public string CheckinType
        {
            get { return checkinType; }
            set { checkinType = value; }
        }

        private string checkinDate;
        /// <summary>
        /// Gets or sets the checkin date.
        /// </summary>
        /// <value>The checkin date.</value>
        public string CheckinDate
        {
            get { return checkinDate; }
            set { checkinDate = value; }
        }

        private string checkinMileageReading;
        /// <summary>
        /// Gets or sets the checkin mileage reading.
        /// </summary>
        /// <value>The checkin mileage reading.</value>
        public string CheckinMileageReading
        {
            get { return checkinMileageReading; }
            set { checkinMileageReading = value; }
        }

        private string distanceReadingCorrect;
        /// <summary>
        /// Gets or sets the distance reading correct.
        /// </summary>
        /// <value>The distance reading correct.</value>
        public string DistanceReadingCorrect
        {
            get { return distanceReadingCorrect; }
            set { distanceReadingCorrect = value; }
        }

        private string checkinFuelGaugeReading;
        /// <summary>
        /// Gets or sets the checkin fuel gauge reading.
        /// </summary>
        /// <value>The checkin fuel gauge reading.</value>
        public string CheckinFuelGaugeReading
        {
            get { return checkinFuelGaugeReading; }
            set { checkinFuelGaugeReading = value; }
        }

        private string customerPurchasedFuel;
        /// <summary>
        /// Gets or sets the amount of fuel purchased 
        /// by customer.
        /// </summary>
        /// <value>
        /// The amount of fuel purchased by customer.
        /// </value>
        public string CustomerPurchasedFuel
        {
            get { return customerPurchasedFuel; }
            set { customerPurchasedFuel = value; }
        }

        private string fuelChargePreferenceCalculated;
        /// <summary>
        /// Gets or sets the fuel charge preference calculated.
        /// </summary>
        /// <value>The fuel charge preference calculated.</value>
        public string FuelChargePreferenceCalculated
        {
            get { return fuelChargePreferenceCalculated; }
            set { fuelChargePreferenceCalculated = value; }
        }

        private string fuelChargePreferenceUsed;
        /// <summary>
        /// Gets or sets the fuel charge preference used.
        /// </summary>
        /// <value>The fuel charge preference used.</value>
        public string FuelChargePreferenceUsed
        {
            get { return fuelChargePreferenceUsed; }
            set { fuelChargePreferenceUsed = value; }
        }

        private string thirdPartyCheckin;
        /// <summary>
        /// Gets or sets the third party checkin.
        /// </summary>
        /// <value>The third party checkin.</value>
        public string ThirdPartyCheckin
        {
            get { return thirdPartyCheckin; }
            set { thirdPartyCheckin = value; }
        }

        private string noDamageIndicator;
        /// <summary>
        /// Gets or sets the no damage indicator.
        /// </summary>
        /// <value>The no damage indicator.</value>
        public string NoDamageIndicator
        {
            get { return noDamageIndicator; }
            set { noDamageIndicator = value; }
        }

        private string originalOneWayFee;
        /// <summary>
        /// Gets or sets the original one way fee.
        /// </summary>
        /// <value>The original one way fee.</value>
        public string OriginalOneWayFee
        {
            get { return originalOneWayFee; }
            set { originalOneWayFee = value; }
        }

        private string oneWayFee;
        /// <summary>
        /// Gets or sets the one way fee.
        /// </summary>
        /// <value>The one way fee.</value>
        public string OneWayFee
        {
            get { return oneWayFee; }
            set { oneWayFee = value; }
        }

        private string collectionFee;
        /// <summary>
        /// Gets or sets the collection fee.
        /// </summary>
        /// <value>The collection fee.</value>
        public string CollectionFee
        {
            get { return collectionFee; }
            set { collectionFee = value; }
        }

        private string collectionIdentifier;
        /// <summary>
        /// Gets or sets the collection identifier.
        /// </summary>
        /// <value>The collection identifier.</value>
        public string CollectionIdentifier
        {
            get { return collectionIdentifier; }
            set { collectionIdentifier = value; }
        }

        private string collectionTag;
        /// <summary>
        /// Gets or sets the collection tag.
        /// </summary>
        /// <value>The collection tag.</value>
        public string CollectionTag
        {
            get { return collectionTag; }
            set { collectionTag = value; }
        }

        private string vehicleExchangeCode;
        /// <summary>
        /// Gets or sets the vehicle exchange code.
        /// </summary>
        /// <value>The vehicle exchange code.</value>
        public string VehicleExchangeCode
        {
            get { return vehicleExchangeCode; }
            set { vehicleExchangeCode = value; }
        }

        private string vehicleExchangeReason;
        /// <summary>
        /// Gets or sets the vehicle exchange reason.
        /// </summary>
        /// <value>The vehicle exchange reason.</value>
        public string VehicleExchangeReason
        {
            get { return vehicleExchangeReason; }
            set { vehicleExchangeReason = value; }
        }

        /// <summary>
        /// Null until set; nothing here creates an empty array.
        /// </summary>
        private string[] damagesList;
        /// <summary>
        /// Gets or sets the damages list.
        /// </summary>
        /// <value>The damages list.</value>
        public string[] DamagesList
        {
            get { return damagesList; }
            set { damagesList = value; }
        }

        /// <summary>
        /// Starts as null until assigned.
        /// </summary>
        private CounterProductList productList;
        /// <summary>
        /// Gets or sets the counterProducts list.
        /// </summary>
        public CounterProductList CounterProductList
        {
            get { return productList; }
            set { productList = value; }
        }

        private Document checkinDocument;
        /// <summary>
        /// Gets or sets the receipt.
        /// </summary>
        /// <value>The receipt.</value>
        public Document CheckinDocument
        {
            get { return checkinDocument; }
            set { checkinDocument = value; }
        }

        private string paymentMethod;
        /// <summary>
        /// Gets or sets the payment method.
        /// </summary>
        /// <value>The payment method.</value>
        public string PaymentMethod
        {
            get { return paymentMethod; }
            set { paymentMethod = value; }
        }

        private string companyOwnInsurance;
        /// <summary>
        /// Gets or sets the company own insurance.
        /// </summary>
        /// <value>The company own insurance.</value>
        public string CompanyOwnInsurance
        {
            get { return companyOwnInsurance; }
            set { companyOwnInsurance = value; }
        }

        private string nonWaivableExcess;
        /// <summary>
        /// Gets or sets the non waivable excess.
        /// </summary>
        /// <value>The non waivable excess.</value>
        public string NonWaivableExcess
        {
            get { return nonWaivableExcess; }
            set { nonWaivableExcess = value; }
        }

        private string netRateDays;
        /// <summary>
        /// Gets or sets the net rate days.
        /// </summary>
        /// <value>The net rate days.</value>
        public string NetRateDays
        {
            get { return netRateDays; }
            set { netRateDays = value; }
        }

        private string netRateGroup;
        /// <summary>
        /// Gets or sets the net rate group.
        /// </summary>
        /// <value>The net rate group.</value>
        public string NetRateGroup
        {
            get { return netRateGroup; }
            set { netRateGroup = value; }
        }

        private string receiptType;
        /// <summary>
        /// Gets or sets the type of the receipt.
        /// </summary>
        /// <value>The type of the receipt.</value>
        public string ReceiptType
        {
            get { return receiptType; }
            set { receiptType = value; }
        }

        private string wizardUpdated;
        /// <summary>
        /// Gets or sets the wizard updated.
        /// </summary>
        /// <value>The wizard updated.</value>
        public string WizardUpdated
        {
            get { return wizardUpdated; }
            set { wizardUpdated = value; }
        }

        private string wizardUpdatedDescription;
        /// <summary>
        /// Gets or sets the wizard updated description.
        /// </summary>
        /// <value>The wizard updated description.</value>
        public string WizardUpdatedDescription
        {
            get { return wizardUpdatedDescription; }
            set { wizardUpdatedDescription = value; }
        }

        private string vehicleRentStatus;
        /// <summary>
        /// Gets or sets the vehicle rent status.
        /// </summary>
        /// <value>The vehicle rent status.</value>
        public string VehicleRentStatus
        {
            get { return vehicleRentStatus; }
            set { vehicleRentStatus = value; }
        }

        private string corporateLicensee;

        /// <summary>
        /// Gets or sets the corporate licensee.
        /// </summary>
        /// <value>The corporate licensee.</value>
        public string CorporateLicensee 
        {
            get { return corporateLicensee; }
            set { corporateLicensee = value; }
        }

        private string turnbackStatus;
        /// <summary>
        /// Gets or sets the turnback status.
        /// </summary>
        /// <value>The turnback status.</value>
        public string TurnbackStatus
        {
            get { return turnbackStatus; }
            set { turnbackStatus = value; }
        }

        private string turnbackDate;
        /// <summary>
        /// Gets or sets the turnback date.
        /// </summary>
        /// <value>The turnback date.</value>
        public string TurnbackDate
        {
            get { return turnbackDate; }
            set { turnbackDate = value; }
        }

        /// <summary>
        /// The field spelling differs from the property name; both refer to the turnback distance.
        /// </summary>
        private string urnbackDistance;
        /// <summary>
        /// Gets or sets the turnback distance.
        /// </summary>
        /// <value>The turnback distance.</value>
        public string TurnbackDistance
        {
            get { return urnbackDistance; }
            set { urnbackDistance = value; }
        }

        private string brand;
        /// <summary>
        /// Gets or sets the brand type of vehicle.
        /// </summary>
        /// <value>The brand type.</value>
        public string Brand
        {
            get { return brand; }
            set { brand = value; }
        }

        private List<ChargeItem> chargeItems = new List<ChargeItem>();

        /// <summary>
        /// The charge item of the given type, or null when the check-in holds none.
        /// </summary>
        public ChargeItem GetChargeItem(ChargeItem.ChargeItemType itemType)
        {
            return chargeItems.Find(item => item.ChargeIdentifier == itemType);
        }

        public CheckInData()
        {
        }

    }
}
