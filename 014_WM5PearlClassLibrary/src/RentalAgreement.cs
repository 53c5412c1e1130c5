/*
 * Holds one rental agreement on the device and fills it from service facade calls. Each detail
 * method (open, closed, closed charges, cash check-in, fuel reconciliation) fetches a response,
 * copies its fields into this agreement and its Vehicle, and, except for the cash check-in detail,
 * records the document number and brand in DataCache. The ID lookups replace DataCache.RAList with
 * lightweight agreements to choose from. Check-in runs as CheckIn and then CheckInFinalise, both
 * writing into the CheckInData held here. Receipts are fetched into Receipt and sent to
 * PrinterManager. Most failures come back wrapped in RentalAgreementException.
 */
using System;
using System.Collections.Generic;
using VelreNexUtilities;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;
using VelreNexMessageLibrary.ServiceFacade;
using WM5PearlClassLibrary.ChargeObjects;
using WM5PearlClassLibrary.Printing;
using VelreNexMessageLibrary.Charges;
using VelreNexMessageLibrary.BaseClasses;
using WM5PearlClassLibrary.CounterProducts;
using WM5PearlClassLibrary.DateValidation;
using WM5PearlClassLibrary.Damage;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// Most state is plain strings copied from server responses. Numeric views such as
    /// VehicleCheckOutFuel parse those strings on demand through CommonFunctions.
    /// </summary>
    public class RentalAgreement : IRentalAgreement
    {
        #region constants
        /// <summary>
        /// IsCashPayment is true only when cashPaymentFlag equals this value. PrintCashRefund also
        /// passes it as the refund type.
        /// </summary>
        const string CASH_FLAG = "CH";
        #endregion

        #region data fields
        /// <summary>
        /// Each field stays null until a response that carries it is copied in; brand alone starts
        /// as an empty string. The Get methods fill different subsets, so which fields hold data
        /// depends on which call loaded this instance.
        /// </summary>
        private string raNumber, customerName, brand=string.Empty, movementIndicator, contractMID, dropOffLocation, dropOffLocationBrand, location, 
            documentType, fuelChargePreferenceUsed, cashPaymentFlag, vehicleExchangeCount, vehicleExchangeCode, vehicleMID, currency, vehicleGroupCharged, pickupLocationMnemonic,
            pickupLocationBrand, corporateLicensee, taxDiskExpiryDate, checkoutDateTime, nonWaivableExcess, collisionDamageWaiver, contractEventID, contractEventType, checkInType,
            dropOffDate, currentDateTime, dropOffMileage, fuelReading, checkOutFuel, hasCustomerFueled, thirdPartyIndicator, collection, collectionFee, 
            collectionType, wizardUpdated, hasCustomerSigned, offlineCheckin, companyOwnInsurance, netRateDays, netRateGroup, returnType, paymentMethod, cashPaymentAmount, earlyReturn, 
            lateReturn, fuelOption, irfNumber, irfSigned, confirmCash;
        /// <summary>
        /// Only GetDetailClosed sets this, to true, when the closed-detail response is empty.
        /// Nothing here sets it back to false.
        /// </summary>
        private bool isNonRevenue = false;
        /// <summary>
        /// Starts as an empty Vehicle. GetOpenRentalAgreementDetail, GetClosedRentalAgreementDetail
        /// and GetOpenRentalAgreementIds replace it. GetCheckInDetailCash, GetDetailClosed and the
        /// fuel-reconciliation detail update the existing one instead.
        /// </summary>
        private Vehicle raVehicle = new Vehicle();
        /// <summary>
        /// Only CheckIn, GetDetailClosed or the property setter assign this. The rate flags,
        /// SetResponseData and CheckInFinalise read through it, so one of those assignments must
        /// come first.
        /// </summary>
        private CheckInData checkInData;
        /// <summary>
        /// Built by InitialiseChargesNodes. mappings is passed by ref to
        /// ChargeNodeManager.GetChargeNodes, so that call can fill or replace it alongside the node
        /// list.
        /// </summary>
        private List<ChargeNodeBase> chargeNodes = null;
        private ChargeMappings mappings = null;
        private Document receipt;
        /// <summary>
        /// Begins as a list built from an empty string array, so it is non-null before any
        /// response. A response without a counter product list leaves the previous list in place.
        /// </summary>
        private CounterProductList counterProducts = new CounterProductList(new string[0]);
        /// <summary>
        /// Defaults to the construction time. GetOpenRentalAgreementDetail and GetCheckInDetailCash
        /// pass it by ref to CommonFunctions.GetDateTime to receive the parsed server date.
        /// </summary>
        private DateTime calculatedCheckInDate = DateTime.Now;
        /// <summary>
        /// Read from the open-agreement response. IsEzFuelEligible treats 0, the default, or any
        /// negative value as not eligible.
        /// </summary>
        private int ezFuelMileageThreshold;
        private int calculatedDistance;
        #endregion

        /// <summary>
        /// Creates an empty agreement for the library itself to fill through the Get methods.
        /// </summary>
        internal RentalAgreement()
        {
        }

        /// <summary>
        /// Builds a lightweight agreement for selection lists.
        /// AddToDataCache(List&lt;RADocumentID&gt;) creates one per document ID with only number,
        /// customer name and brand.
        /// </summary>
        public RentalAgreement(string documentNumber, string customerName, string brand)
        {
            raNumber = documentNumber;            
            this.customerName = customerName;
            this.brand = brand;
        }

        /// <summary>
        /// Adds the movement indicator and contract MID for the fuel-reconciliation list.
        /// GetRentalAgreementDetailForFuelReconciliation later reads these two values back from
        /// DataCache.CurrentRentalAgreement.
        /// </summary>
        public RentalAgreement(string documentNumber, string customerName, string brand, string mvi, string docm):this(documentNumber,customerName,brand)
        {
            movementIndicator = mvi;
            contractMID = docm;
        }

        #region Properties
        /// <summary>
        /// Numeric view over the CheckOutFuel string. The getter parses through
        /// CommonFunctions.GetDoubleValue, and the setter stores value.ToString(), which formats
        /// with the current culture.
        /// </summary>
        public double VehicleCheckOutFuel
        {
            get { return CommonFunctions.GetDoubleValue(CheckOutFuel); }
            set { CheckOutFuel = value.ToString(); }
        }

        /// <summary>
        /// Reads and writes KilosPerLitre on whatever RAVehicle currently holds, so replacing
        /// RAVehicle changes what this returns.
        /// </summary>
        public double VehicleKilosPerLitre
        {
            get { return CommonFunctions.GetDoubleValue(RAVehicle.KilosPerLitre); }
            set { RAVehicle.KilosPerLitre = value.ToString(); }
        }

        /// <summary>
        /// Backed by Vehicle.VehicleTankSize, which GetOpenRentalAgreementDetail and
        /// GetCheckInDetailCash fill from their responses.
        /// </summary>
        public double VehicleTankSize
        {
            get { return CommonFunctions.GetDoubleValue(RAVehicle.VehicleTankSize); }
            set { RAVehicle.VehicleTankSize = value.ToString(); }
        }

        /// <summary>
        /// Holds the check-in date parsed from the server's current date and time; see
        /// calculatedCheckInDate for when it is written.
        /// </summary>
        public DateTime CalculatedCheckInDate
        {
            get { return calculatedCheckInDate; }
            set { calculatedCheckInDate = value; }
        }

        /// <summary>
        /// Integer view over RAVehicle.CheckOutMileage, parsed with CommonFunctions.GetIntValue.
        /// Setting it stores the number's string form, for example 12345 becomes "12345".
        /// </summary>
        public int VehicleCheckOutMileage
        {
            get { return CommonFunctions.GetIntValue(RAVehicle.CheckOutMileage); }
            set { RAVehicle.CheckOutMileage = value.ToString(); }
        }

        public CounterProductList CounterProducts
        {
            get { return counterProducts; }
            set { counterProducts = value; }
        }

        public string RANumber
        {
            get { return raNumber; }
            set { raNumber = value; }
        }

        public string Brand
        {
            get { return brand; }
            set { brand = value; }
        }

        public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }

        /// <summary>
        /// Kept as a string. GetDetailClosed fills it from WizardAmountDue, and
        /// SendViewClosedIRFUpdate sends it unchanged.
        /// </summary>
        public string CashPaymentAmount
        {
            get { return cashPaymentAmount; }
            set { cashPaymentAmount = value; }
        }

        public bool IsNonRevenue
        {
            get { return isNonRevenue; }
            set { isNonRevenue = value; }
        }

        /// <summary>
        /// Replaced by each GetReceipt call and by SendViewClosedIRFUpdate. The Print methods print
        /// whatever this holds after their own GetReceipt call.
        /// </summary>
        public Document Receipt
        {
            get { return receipt; }
            set { receipt = value; }
        }

        public string CurrentDateTime
        {
            get { return currentDateTime; }
            set { currentDateTime = value; }
        }

        public string FuelOption
        {
            get { return fuelOption; }
            set { fuelOption = value; }
        }

        public string EarlyReturn
        {
            get { return earlyReturn; }
            set { earlyReturn = value; }
        }

        public string LateReturn
        {
            get { return lateReturn; }
            set { lateReturn = value; }
        }

        public string Collection
        {
            get { return collection; }
            set { collection = value; }
        }

        public string VehicleMID
        {
            get { return vehicleMID; }
            set { vehicleMID = value; }
        }

        public string Currency
        {
            get { return currency; }
            set { currency = value; }
        }

        public string DocumentType
        {
            get { return documentType; }
            set { documentType = value; }
        }

        public string MovementIndicator
        {
            get { return movementIndicator; }
            set { movementIndicator = value; }
        }

        public string ContractMID
        {
            get { return contractMID; }
            set { contractMID = value; }
        }

        public string DropOffLocation
        {
            get { return dropOffLocation; }
            set { dropOffLocation = value; }
        }

        public string DropOffLocationBrand
        {
            get { return dropOffLocationBrand; }
            set { dropOffLocationBrand = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public string FuelChargePreferenceUsed
        {
            get { return fuelChargePreferenceUsed; }
            set { fuelChargePreferenceUsed = value; }
        }

        public string CashPaymentFlag
        {
            get { return cashPaymentFlag; }
            set { cashPaymentFlag = value; }
        }

        public string VehicleExchangeCount
        {
            get { return vehicleExchangeCount; }
            set { vehicleExchangeCount = value; }
        }

        public string VehicleGroupCharged
        {
            get { return vehicleGroupCharged; }
            set { vehicleGroupCharged = value; }
        }

        public string PickupLocationMnemonic
        {
            get { return pickupLocationMnemonic; }
            set { pickupLocationMnemonic = value; }
        }

        public string PickupLocationBrand
        {
            get { return pickupLocationBrand; }
            set { pickupLocationBrand = value; }
        }

        public string CorporateLicensee
        {
            get { return corporateLicensee; }
            set { corporateLicensee = value; }
        }

        public string TaxDiskExpiryDate
        {
            get { return taxDiskExpiryDate; }
            set { taxDiskExpiryDate = value; }
        }

        public string CheckoutDateTime
        {
            get { return checkoutDateTime; }
            set { checkoutDateTime = value; }
        }

        public string NonWaivableExcess
        {
            get { return nonWaivableExcess; }
            set { nonWaivableExcess = value; }
        }

        public string CollisionDamageWaiver
        {
            get { return collisionDamageWaiver; }
            set { collisionDamageWaiver = value; }
        }

        public string ContractEventID
        {
            get { return contractEventID; }
            set { contractEventID = value; }
        }

        public string ContractEventType
        {
            get { return contractEventType; }
            set { contractEventType = value; }
        }

        public string CheckInType
        {
            get { return checkInType; }
            set { checkInType = value; }
        }

        public string DropOffDate
        {
            get { return dropOffDate; }
            set { dropOffDate = value; }
        }     

        public string DropOffMileage
        {
            get { return dropOffMileage; }
            set { dropOffMileage = value; }
        }

        public string FuelReading
        {
            get { return fuelReading; }
            set { fuelReading = value; }
        }

        /// <summary>
        /// Holds the full gauge reading after GetClosedRentalAgreementDetail, but only its second
        /// character after GetOpenRentalAgreementDetail or GetCheckInDetailCash.
        /// </summary>
        public string CheckOutFuel
        {
            get { return checkOutFuel; }
            set { checkOutFuel = value; }
        }

        public string HasCustomerFueled
        {
            get { return hasCustomerFueled; }
            set { hasCustomerFueled = value; }
        }

        public string ThirdPartyIndicator
        {
            get { return thirdPartyIndicator; }
            set { thirdPartyIndicator = value; }
        }

        public string CollectionFee
        {
            get { return collectionFee; }
            set { collectionFee = value; }
        }

        public string WizardUpdated
        {
            get { return wizardUpdated; }
            set { wizardUpdated = value; }
        }

        public string HasCustomerSigned
        {
            get { return hasCustomerSigned; }
            set { hasCustomerSigned = value; }
        }

        public string OfflineCheckin
        {
            get { return offlineCheckin; }
            set { offlineCheckin = value; }
        }

        public string CompanyOwnInsurance
        {
            get { return companyOwnInsurance; }
            set { companyOwnInsurance = value; }
        }

        public string NetRateDays
        {
            get { return netRateDays; }
            set { netRateDays = value; }
        }       

        public string NetRateGroup
        {
            get { return netRateGroup; }
            set { netRateGroup = value; }
        }

        public string ReturnType
        {
            get { return returnType; }
            set { returnType = value; }
        }

        public string PaymentMethod
        {
            get { return paymentMethod; }
            set { paymentMethod = value; }
        }

        public Vehicle RAVehicle
        {
            get { return raVehicle; }
            set { raVehicle = value; }
        }

        public CheckInData CheckInData
        {
            get { return checkInData; }
            set { checkInData = value; }
        }

        public string CollectionType
        {
            get { return collectionType; }
            set { collectionType = value; }
        }

        /// <summary>
        /// IRFNumber, IRFSigned and ConfirmCash are set by callers and read only by
        /// SendViewClosedIRFUpdate.
        /// </summary>
        public string IRFNumber
        {
            get { return irfNumber; }
            set { irfNumber = value; }
        }

        public string IRFSigned
        {
            get { return irfSigned; }
            set { irfSigned = value; }
        }

        public string ConfirmCash
        {
            get { return confirmCash; }
            set { confirmCash = value; }
        }

        public string VehicleExchangeCode
        {
            get { return vehicleExchangeCode; }
            set { vehicleExchangeCode = value; }
        }

        /// <summary>
        /// Null until CheckIn or GetDetailClosed builds the nodes from a charges response.
        /// </summary>
        public List<ChargeNodeBase> ChargeNodes
        {
            get { return chargeNodes; }
            set { chargeNodes = value; }
        }

        public ChargeMappings Mappings
        {
            get { return mappings; }
            set { mappings = value; }
        }

        /// <summary>
        /// Combines documentType with the event and receipt types in checkInData. This flag and
        /// IsNetRate, IsSpecialRate and IsReceiptTypeSpecialRate all dereference checkInData, so
        /// they need CheckIn, GetDetailClosed or the setter to have run first.
        /// </summary>
        public bool IsTotalDisplayed
        {
            get { return DataEntryValidation.IsTotalDisplayed(documentType, checkInData.ContractEventType, checkInData.ReceiptType); }
        }

        /// <summary>
        /// Exact, case-sensitive string comparison with CASH_FLAG; a null flag gives false.
        /// </summary>
        public bool IsCashPayment
        {
            get { return cashPaymentFlag == CASH_FLAG; }
        }

        /// <summary>
        /// Depends only on checkInData.ReceiptType, which CheckIn's response or GetDetailClosed
        /// provides.
        /// </summary>
        public bool IsNetRate
        {
            get { return Validation.IsNetRate(checkInData.ReceiptType); }
        }

        public bool IsSpecialRate
        {
            get { return DataEntryValidation.IsSpecialRate(checkInData.ContractEventType, checkInData.ReceiptType); }
        }

        public bool IsReceiptTypeSpecialRate
        {
            get { return DataEntryValidation.IsReceiptTypeSpecialRate(checkInData.ReceiptType); }
        }

        /// <summary>
        /// True for any positive threshold loaded from the open-agreement response.
        /// </summary>
        public bool IsEzFuelEligible
        {
            get { return ezFuelMileageThreshold > 0; }
        }

        public int EzFuelMileageThreshold
        {
            get { return ezFuelMileageThreshold; }
            set { ezFuelMileageThreshold = value; }
        }

        public int CalculatedDistance
        {
            get { return calculatedDistance; }
            set { calculatedDistance = value; }
        }
        #endregion

        #region validation methods

        /// <summary>
        /// The limit is inclusive. With threshold 50, a distance of 40 or 50 gives true; 51 gives
        /// false. A threshold of 0 gives false at any distance. Callers set CalculatedDistance;
        /// nothing here computes it.
        /// </summary>
        public bool EzFuelApplies()
        {
            return IsEzFuelEligible && CalculatedDistance <= EzFuelMileageThreshold;
        }

        #endregion

        #region server interaction methods

        /// <summary>
        /// Loads a closed agreement and overwrites this instance: header fields, a new Vehicle with
        /// its damages, and counter products when the response has them. raNumber comes from the
        /// argument, while brand comes from the response.
        /// </summary>
        public void GetClosedRentalAgreementDetail(string documentNumber, string countryCode, string userId, string deviceId, string location,string documentBrand)
        {
            // The list-present flag is cleared before the call and this method never sets it
            // again, so it stays false afterwards.
            DataCache.IsListDataPresent = false;
            try
            {
                GetClosedRentalAgreementDetailResponse response = ServiceFacadeSingleton.ServiceFacade.GetClosedRentalAgreementDetail(documentNumber, documentBrand, new UserId(countryCode, userId), deviceId, location);
                
                cashPaymentFlag = response.CashPaymentFlag;
                collisionDamageWaiver = response.CollisionDamageWaiver;
                contractEventID = response.ContractEventID;
                this.documentType = response.DocumentType;
                contractEventType = response.ContractEventType;
                checkInType = response.CheckinType;
                corporateLicensee = response.CorporateLicensee;
                checkoutDateTime = response.CheckoutDateTime;
                collectionFee = response.CollectionIdentifier;
                dropOffDate = response.CheckinDate;
                dropOffLocation = response.CheckinLocationMnemonic;
                dropOffLocationBrand = response.CheckinLocationBrand;
                dropOffMileage = response.CheckinMileageReading;
                checkOutFuel = response.CheckoutFuelGuageReading;
                fuelChargePreferenceUsed = response.FuelChargePreferenceUsed;
                fuelReading = response.CheckinFuelGuageReading;
                hasCustomerFueled = response.CustomerPurchasedFuel;
                hasCustomerSigned = response.ReceiptSigned;
                this.location = response.DeviceLocation;
                nonWaivableExcess = response.NonWaivableExcess;
                offlineCheckin = response.OfflineCheckin;
                pickupLocationMnemonic = response.PickupLocationMnemonic;
                pickupLocationBrand = response.PickupLocationBrand;
                this.customerName = response.RenterName;
                raNumber = documentNumber;
                brand = response.BrandName;
                taxDiskExpiryDate = response.TaxDiskExpiryDate;
                thirdPartyIndicator = response.ThirdPartyCheckin;
                vehicleExchangeCount = response.VehicleExchangeCount;
                vehicleGroupCharged = response.GroupCharged;
                VehicleExchangeCode = response.VehicleExchangeCode;
                wizardUpdated = response.WizardUpdated;
                // A new Vehicle is created so fields and damages from a previously loaded
                // agreement are not carried over into this one.
                raVehicle = new Vehicle();
                raVehicle.CheckOutMileage = response.CheckoutMileageReading;
                raVehicle.Colour = response.VehicleColour;
                raVehicle.FuelTankSize = response.VehicleTankSize;
                raVehicle.Group = response.GroupDriven;
                raVehicle.HasExistingDamage = response.ExistingDamageFlag;
                raVehicle.Model = response.VehicleModelDescription;
                raVehicle.MVA = response.MVANumber;
                raVehicle.RegistrationNum = response.RegistrationNumber;
                raVehicle.MilesOrKms = response.MilesKilometreIndicator;
                raVehicle.Owner = response.OwnerLocationMnemonic;
                raVehicle.VehicleBuildType = response.VehicleBodyTypeCode;
                // Damages are appended only when the response has a list; otherwise the new
                // Vehicle's DamageList stays as constructed.
                if(response.DamagesList!=null)
                    raVehicle.DamageList.AddRange(response.DamagesList);

                if (response.CounterProductList != null)
                {
                    counterProducts = new CounterProductList(response.CounterProductList);                    
                }

                // Records the loaded document in DataCache. The brand stored here is the one just
                // taken from the response, not the documentBrand argument.
                DataCache.CurrentDocumentNumber = documentNumber;                
                DataCache.CurrentBrand = brand;
            }
            catch (DamageStringFormatException)
            {
                // DamageStringFormatException is rethrown as-is so callers can catch it
                // separately. Every other exception is wrapped with the method name in the
                // message.
                throw;
            }
            catch (Exception ex)
            {
                throw new RentalAgreementException("Error in GetClosedRentalAgreementDetail. " + ex.Message, ex);
            }
        }

        //Method purpose - makes a server D36 call and creates a rental ageeement for the current document. 
        //Data required to do the detail d36 call is stored in the CurrentRentalAgreement singleton, so as to minimise the number of variables
        //passed around. The singleton has set the data in DataCache.CurrentRentalAgreement.<data fields>, although it should be noted that the static
        //class has many instances of data used widely, callers still update RentalAgreement.CurrentRentalAgreement. Also Only Used in Fuel Reconciliation
        //To determine parameters for GetRentalAgreementDetailForFuelReconciliation call.
        public void GetRentalAgreementDetailForFuelReconciliation(string documentNumber, string countryCode, string userId, string deviceId, string location,string brand)
        {	
            // The list-present flag is cleared before the call and is not restored here.
            DataCache.IsListDataPresent = false;
            try
            {
                string mvi = "";
                string docm = "";

                // When selection was bypassed, the movement indicator and contract MID go out as
                // empty strings. Otherwise they come from the agreement chosen earlier, which the
                // five-argument constructor filled from the reconciliation ID list.
                if (!DataCache.IsSelectionByPass)
                {
                    mvi = DataCache.CurrentRentalAgreement.MovementIndicator;
                    docm = DataCache.CurrentRentalAgreement.ContractMID;
                }
                GetRentalAgreementDetailForFuelReconciliationResponse response = ServiceFacadeSingleton.ServiceFacade.GetRentalAgreementDetailForFuelReconciliation(
                    documentNumber, brand, mvi, docm,
                    new UserId(countryCode, userId), deviceId, location);
                // Updates fields in place on the existing Vehicle, keeping any vehicle data
                // already held. RANumber comes from the response, while Brand comes from the
                // argument.
                RANumber = response.RentalContractNumber;
                Brand = brand;
                ContractMID = response.ContractMID;
                DocumentType = response.DocumentType;
                DropOffMileage = response.CheckinMileageReading;
                VehicleMID = response.VehicleMID;
                Currency = response.CurrencyCode;
                raVehicle.RegistrationNum = response.RegistrationNumber;
                raVehicle.Model = response.VehicleModelDescription;
                raVehicle.MilesOrKms = response.MilesKilometreIndicator;
                raVehicle.MVA = response.MVANumber;
                raVehicle.VehicleBuildType = response.VehicleBodyTypeCode;
                
                DataCache.CurrentDocumentNumber = documentNumber;                
                DataCache.CurrentBrand = Brand;
            }
            catch (Exception ex)
            {
                throw new RentalAgreementException("Error in GetClosedRentalAgreementDetail. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Fetches a UCR receipt with refund type "HQ" and prints it. If the fetch fails,
        /// GetReceipt throws before PrinterManager.Print is reached, so nothing stale is printed by
        /// this call.
        /// </summary>
        public void PrintHQRefund(string language)
        {
            GetReceipt(language, "UCR","HQ");
            PrinterManager.Print(Receipt);
        }

        /// <summary>
        /// Same flow as PrintHQRefund, but with CASH_FLAG as the refund type.
        /// </summary>
        public void PrintCashRefund(string language)
        {            
            GetReceipt(language, "UCR",CASH_FLAG);
            PrinterManager.Print(Receipt);
        }

        /// <summary>
        /// Prints a CCI receipt with no refund type; code is the language code passed both to the
        /// service and to the Document.
        /// </summary>
        public void PrintReceipt(string code)
        {
            GetReceipt(code,"CCI");

            PrinterManager.Print(Receipt);
        }

        /// <summary>
        /// Prints a CVD receipt in the given language, using the same fetch-then-print order as
        /// PrintReceipt.
        /// </summary>
        public void PrintVehicleDocument(string langCode)
        {
            GetReceipt(langCode,"CVD");

            PrinterManager.Print(Receipt);
        }

        /// <summary>
        /// Loads charge detail for the closed document at the device's current location and brand.
        /// An empty response only marks the agreement non-revenue. Otherwise the data is copied
        /// into this instance, a new CheckInData and the existing Vehicle, and the charge nodes are
        /// rebuilt.
        /// </summary>
        public void GetDetailClosed(string documentNumber)
        {
            DataCache.IsListDataPresent = false;
            try
            {
                ClosedDetailResponse response = ServiceFacadeSingleton.ServiceFacade.GetClosedDetail(documentNumber, Settings.CurrentLocation.RentalLocationMnemonic, Settings.Config.CurrentDevice.Brand);

                if (response.IsEmpty)
                {
                    isNonRevenue = true;
                }
                else
                {
                    this.currency = response.CurrencyCode;                    
                    this.nonWaivableExcess = response.NonWaivableExcess;
                    this.companyOwnInsurance = response.CompanyOwnInsurance;
                    this.nonWaivableExcess = response.NonWaivableExcess;
                    this.netRateDays = response.NetRateDays;
                    this.netRateGroup = response.NetRateGroup;
                    // ReceiptType is copied into returnType, checkInType, CheckInData.ReceiptType
                    // and CheckInData.ContractEventType. The rate flags therefore see the same
                    // value for event type and receipt type after this call.
                    this.returnType = response.ReceiptType;
                    this.checkInType = response.ReceiptType;
                    this.paymentMethod = response.PaymentMethod;
                    this.CashPaymentAmount = response.WizardAmountDue;
                    this.offlineCheckin = response.OfflineCheckin;

                    // A new CheckInData replaces any earlier one, so data from a previous CheckIn
                    // on this instance is discarded.
                    CheckInData = new CheckInData();
                    CheckInData.CompanyOwnInsurance = response.CompanyOwnInsurance;
                    CheckInData.NonWaivableExcess = response.NonWaivableExcess;
                    CheckInData.NetRateDays = response.NetRateDays;
                    CheckInData.NetRateGroup = response.NetRateGroup;
                    CheckInData.PaymentMethod = response.PaymentMethod;    
                    CheckInData.ReceiptType = response.ReceiptType;
                    CheckInData.ContractEventType = response.ReceiptType;

                    raVehicle.CompanyOwnInsurance = response.CompanyOwnInsurance;
                    raVehicle.NetRateDays = response.NetRateDays;
                    raVehicle.NetRateGroup = response.NetRateGroup;
                    raVehicle.ReturnType = response.ReceiptType;                    

                    // The closed-detail response is passed as the charges response, which fills
                    // chargeNodes and mappings.
                    InitialiseChargesNodes(response);

                    // DataCache document number and brand are updated only in this non-empty
                    // branch. The brand comes from the device settings.
                    DataCache.CurrentDocumentNumber = documentNumber;
                    DataCache.CurrentBrand = Settings.Config.CurrentDevice.Brand;
                }
            }
            catch (Exception ex)
            {
                throw new RentalAgreementException("Error in GetDetailClosed. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Loads an open agreement for check-in. It copies header fields, builds a new Vehicle with
        /// tank, consumption, mileage and damage data, reads the EzFuel threshold, and parses the
        /// server time into CalculatedCheckInDate.
        /// </summary>
        public void GetOpenRentalAgreementDetail(string documentNumber, string documentBrand)
        {
            DataCache.IsListDataPresent = false;
            try
            {
                GetOpenRentalAgreementDetailResponse response = ServiceFacadeSingleton.ServiceFacade.GetOpenRentalAgreementDetail(documentNumber, documentBrand);

                cashPaymentFlag = response.CashPaymentFlag;
                collisionDamageWaiver = response.CollisionDamageWaiver;
                CustomerName = response.RenterName;
                this.raNumber = response.DocumentNumber;
                // Falls back to the requested brand when the response has none. The field set here
                // is also what DataCache.CurrentBrand receives at the end.
                this.Brand = (response.Brand == null) ? documentBrand : response.Brand;
                this.documentType = response.DocumentType;
                this.currency = response.CurrencyCode;
                this.checkoutDateTime = response.CheckoutDateTime;
                this.dropOffLocation = response.CheckinLocationMnemonic;
                this.dropOffLocationBrand = response.CheckinLocationBrand;
                // Drop-off date and currentDateTime both take the server's CurrentDateTime value.
                this.dropOffDate = response.CurrentDateTime;
                this.location = response.DeviceLocation;
                this.nonWaivableExcess = response.NonWaivableExcess;
                this.offlineCheckin = response.OfflineCheckin;
                this.pickupLocationMnemonic = response.PickupLocationMnemonic;
                this.pickupLocationBrand = response.PickupLocationBrand;
                this.customerName = response.RenterName;
                this.raNumber = response.DocumentNumber;
                this.taxDiskExpiryDate = response.TaxDiskExpiryDate;
                this.vehicleExchangeCount = response.VehicleExchangeCount;
                this.vehicleGroupCharged = response.GroupCharged;
                this.earlyReturn = response.EarlyReturnFlag;
                this.lateReturn = response.OverdueFlag;
                this.collection = response.CollectionExpected;
                this.collectionFee = response.CollectionFlag;
                this.fuelOption = response.FuelServiceOption;
                // Keeps only the second character of the checkout gauge reading. A null reading,
                // or one shorter than two characters, throws and ends in RentalAgreementException.
                this.checkOutFuel = response.CheckoutFuelGuageReading.Substring(1,1);
                this.currentDateTime = response.CurrentDateTime;
                // Parsed with CommonFunctions.GetIntValue. A positive result makes
                // IsEzFuelEligible true.
                this.ezFuelMileageThreshold = CommonFunctions.GetIntValue(response.EzFuelMileageThreshold);

                // calculatedCheckInDate is passed by ref so the parsed value lands there.
                // DataCache.CurrentDateTime is updated only when GetDateTime reports success.
                if (CommonFunctions.GetDateTime(currentDateTime, ref calculatedCheckInDate))
                    DataCache.CurrentDateTime = calculatedCheckInDate;

                raVehicle = new Vehicle();
                raVehicle.Colour = response.VehicleColour;
                raVehicle.Group = response.GroupDriven;
                raVehicle.Model = response.VehicleModelDescription;
                raVehicle.MVA = response.MVANumber;
                raVehicle.RegistrationNum = response.RegistrationNumber;
                raVehicle.MilesOrKms = response.MilesKilometreIndicator;
                raVehicle.Owner = response.OwnerLocationMnemonic;
                raVehicle.VehicleBuildType = response.VehicleBodyTypeCode;
                raVehicle.VehicleTankSize = response.VehicleTankSize;
                raVehicle.KilosPerLitre = response.KilometresPerLitre;
                raVehicle.CurrentDateTime = response.CurrentDateTime;
                // ExistingDamageFlag and HasExistingDamage both receive the same response flag.
                raVehicle.ExistingDamageFlag = response.ExistingDamageFlag;
                raVehicle.HasExistingDamage = response.ExistingDamageFlag;
                raVehicle.CheckOutMileage = response.CheckoutMileageReading;
                if (response.DamagesList != null)
                    raVehicle.DamageList.AddRange(response.DamagesList);

                if (response.CounterProductList != null)
                {
                    counterProducts = new CounterProductList(response.CounterProductList);                    
                }

                DataCache.CurrentDocumentNumber = documentNumber;                
                DataCache.CurrentBrand = brand;
            }
            catch (DamageStringFormatException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new RentalAgreementException("Error in GetOpenRentalAgreementDetail. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Fills cash check-in detail from the CheckInD2 call, which takes no document number.
        /// Vehicle fields are updated on the existing Vehicle, and damages are appended to its
        /// current list. Unlike the other detail loads, it does not update DataCache's document
        /// number or brand.
        /// </summary>
        public void GetCheckInDetailCash(string documentNumber)
        {
            DataCache.IsListDataPresent = false;
            try
            {
                CheckInD2Response response = ServiceFacadeSingleton.ServiceFacade.CheckInD2();

                documentType = response.DocumentType;
                currency = response.CurrencyCode;
                checkoutDateTime = response.CheckoutDateTime;
                dropOffDate = response.CurrentDateTime;
                nonWaivableExcess = response.NonWaivableExcess;
                pickupLocationMnemonic = response.PickupLocationMnemonic;
                pickupLocationBrand = response.PickupLocationBrand;
                taxDiskExpiryDate = response.TaxDiskExpiryDate;
                collectionFee = response.CollectionFlag;
                collisionDamageWaiver = response.CollisionDamageWaiver;
                fuelOption = response.FuelServiceOption;
                // Same second-character extraction as in GetOpenRentalAgreementDetail, so a gauge
                // reading shorter than two characters throws.
                checkOutFuel = response.checkoutFuelGaugeReading.Substring(1,1);
                currentDateTime = response.CurrentDateTime;
          

                // As in GetOpenRentalAgreementDetail, DataCache.CurrentDateTime changes only when
                // the server time parses.
                if (CommonFunctions.GetDateTime(currentDateTime, ref calculatedCheckInDate))
                    DataCache.CurrentDateTime = calculatedCheckInDate;

                raVehicle.MilesOrKms = response.MilesKilometreIndicator;
                raVehicle.VehicleBuildType = response.VehicleBodyTypeCode;
                raVehicle.Owner = response.OwnerLocationMnemonic;
                raVehicle.OwnerBrand = response.OwnerLocationBrand;
                raVehicle.VehicleTankSize = response.VehicleTankSize;
                raVehicle.KilosPerLitre = response.KilometresPerLitre;
                raVehicle.CheckOutMileage = response.CheckoutMileageReading;
                if (response.DamagesList != null)
                    raVehicle.DamageList.AddRange(response.DamagesList);

                if (response.CounterProductList != null)
                {
                    counterProducts = new CounterProductList(response.CounterProductList);
                }
            }
            catch (DamageStringFormatException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new RentalAgreementException("Error in GetCheckInD2Detail. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks up open agreements by registration or MVA. The response can carry a primary
        /// contract plus up to four numbered documents. These go to DataCache.RAList, and the
        /// primary contract's fields are loaded into this instance with a new Vehicle.
        /// </summary>
        public void GetOpenRentalAgreementIds(string registrationNum, string mva, string isCollection, string countryCode, string userId, string deviceId, string location, string brand)
        {
            try
            {                
                DataCache.IsListDataPresent = false;
                GetOpenRentalAgreementIdsResponse response = ServiceFacadeSingleton.ServiceFacade.GetOpenRentalAgreementIds(
                    registrationNum, mva, isCollection,new UserId(countryCode, userId), deviceId, location ,brand);

                // The list is built before the emptiness check. With neither a primary contract
                // number nor DocumentNum1, the method returns with IsListDataPresent false, RAList
                // untouched and this instance unchanged.
                List<RADocumentID> documentList = BuildDocumentIdList(response);
                if (response.RentalContractNumber == null && response.DocumentNum1 == null)
                    return;

                DataCache.IsListDataPresent = true;
                AddToDataCache(documentList);
                
                // customerName is overwritten only when the response carries a renter name.
                if (response.RenterName != null)
                    customerName = response.RenterName;

                if (response.Name1 != null)
                    customerName = response.RenterName;

                // raNumber is the primary contract even when the list holds several documents, and
                // brand is the argument, not the response's Brand.
                raNumber = response.RentalContractNumber;
                this.brand = brand;
                documentType = response.DocumentType;
                dropOffLocation = response.CheckinLocationMnemonic;
                this.location = response.DeviceLocation;
                offlineCheckin = response.OfflineCheckin;
                vehicleExchangeCount = response.VehicleExchangeCount;
                vehicleGroupCharged = response.GroupCharged;
                earlyReturn = response.EarlyReturnFlag;
                lateReturn = response.OverdueFlag;
                collection = response.CollectionExpected;
                cashPaymentFlag = response.CashPaymentFlag;
                raVehicle = new Vehicle();
                raVehicle.Colour = response.VehicleColour;
                raVehicle.Group = response.GroupDriven;
                raVehicle.Model = response.VehicleModelDescription;
                raVehicle.MVA = response.MVANumber;
                raVehicle.RegistrationNum = response.RegistrationNumber;
                raVehicle.VehicleBuildType = response.VehicleBodyTypeCode;
                raVehicle.ExistingDamageFlag = response.ExistingDamageFlag;
                raVehicle.HasExistingDamage = response.ExistingDamageFlag;
            }
            catch (Exception)
            {
                // Exceptions here are rethrown unwrapped, unlike most methods in this class.
                throw;
            }
        }

        /// <summary>
        /// Builds up to five entries in response order. The primary contract comes first and is
        /// skipped when null or empty; DocumentNum1 to DocumentNum4 follow, each skipped only when
        /// null. Example: a primary contract plus DocumentNum1 and DocumentNum3 gives three
        /// entries.
        /// </summary>
        private List<RADocumentID> BuildDocumentIdList(GetOpenRentalAgreementIdsResponse response)
        {
            List<RADocumentID> documentList = new List<RADocumentID>();
            if (!string.IsNullOrEmpty(response.RentalContractNumber))
                documentList.Add(new RADocumentID(response.RentalContractNumber, response.RenterName, response.Brand));

            if (response.DocumentNum1 != null)
                documentList.Add(new RADocumentID(response.DocumentNum1, response.Name1, response.Brand1));

            if (response.DocumentNum2 != null)
                documentList.Add(new RADocumentID(response.DocumentNum2, response.Name2, response.Brand2));

            if (response.DocumentNum3 != null)
                documentList.Add(new RADocumentID(response.DocumentNum3, response.Name3, response.Brand3));
    
            if (response.DocumentNum4 != null)
                documentList.Add(new RADocumentID(response.DocumentNum4, response.Name4, response.Brand4));

            return documentList;
        }

        /// <summary>
        /// Fetches fuel-reconciliation candidates and replaces RAList with agreements that carry a
        /// movement indicator and contract MID.
        /// </summary>
        public void GetRentalAgreementIdsForFuelReconciliation(string registrationNum, string mva, string countryCode, string userId, string deviceId, string location, string brand)
        {
            try
            {
                DataCache.IsListDataPresent = false;
                List<RADocumentHeader> responseList = ServiceFacadeSingleton.ServiceFacade.GetRentalAgreementIdsForFuelReconciliation(
                    registrationNum, mva, new UserId(countryCode, userId), deviceId, location, brand);
                AddToDataCache(responseList);
            }
            catch (Exception ex)
            {
                throw new RentalAgreementException("Error in GetRentalAgreementIdsForFuelReconciliation. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Replaces the selection list rather than appending. It marks the list present even when
        /// documents is empty.
        /// </summary>
        private static void AddToDataCache(List<RADocumentHeader> documents)
        {
            DataCache.RAList.Clear();

            foreach (RADocumentHeader doc in documents)
            {
                DataCache.RAList.Add(new RentalAgreement(doc.DocumentNumber, doc.CustomerName, doc.BrandName, doc.Mvi, doc.Docm));
                
            }
            DataCache.IsListDataPresent = true;
        }

        /// <summary>
        /// Does not clear IsListDataPresent first. On failure the flag and RAList keep their
        /// previous state.
        /// </summary>
        public void GetClosedRentalAgreementIds(string registrationNum, string mva, string countryCode, string userId, string deviceId, string location, string brand)
        {
            try
            {
                List<RADocumentID> responseList = ServiceFacadeSingleton.ServiceFacade.GetClosedRentalAgreementIds(registrationNum, mva, new UserId(countryCode, userId), deviceId, location, brand);
                AddToDataCache(responseList);
            }
            catch (Exception ex)
            {
                throw new RentalAgreementException("Error in GetClosedRentalAgreementIds." + ex.Message, ex);
            }
        }

        /// <summary>
        /// Same replacement as the header overload, but uses the three-argument constructor, so the
        /// movement indicator and contract MID stay null.
        /// </summary>
        private static void AddToDataCache(List<RADocumentID> documents)
        {
            DataCache.RAList.Clear();

            foreach (RADocumentID doc in documents)
            {
                DataCache.RAList.Add(new RentalAgreement(doc.DocumentNumber, doc.CustomerName, doc.BrandName));
            }
            DataCache.IsListDataPresent = true;
        }

        /// <summary>
        /// Receipt without a refund type; the refund type is sent as an empty string.
        /// </summary>
        private void GetReceipt(string languageCode, string type)
        {
            GetReceipt(languageCode, type, "");
        }
        /// <summary>
        /// The language code is both sent to GetReceiptStandAlone and given to the Document.
        /// Receipt is replaced only when the call succeeds.
        /// </summary>
        private void GetReceipt(string languageCode, string type,string refundType)
        {
            try
            {
                receipt = new Document(languageCode, ServiceFacadeSingleton.ServiceFacade.GetReceiptStandAlone(languageCode, type, refundType));
            }
            catch (Exception ex)
            {
                throw new RentalAgreementException("Error in GetReceipt." + ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends one refuelling record. Being static, it uses no agreement state; every value comes
        /// from the arguments.
        /// </summary>
        public static void SendDetail(string documentNumber, string brand, string mvaNumber, string documentType, string docm, int dropOffMileage,
            string refuellerUserId, double fuelQuantity, double fuelCost, int pumpNumber, int refuelMileage)
        {
            try
            {
                ServiceFacadeSingleton.ServiceFacade.FuelReconciliation(documentNumber, brand, mvaNumber, documentType, docm, dropOffMileage,
                    refuellerUserId, fuelQuantity, fuelCost, pumpNumber, refuelMileage);

            }
            catch (Exception ex)
            {
                throw new RentalAgreementException("Error in SendDetail. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Posts a cash payment, prints the returned print string at once, and returns the
        /// aggregate amount due. Printing happens before the return, so a print failure is also
        /// wrapped and no amount is returned.
        /// </summary>
        public static double SendCashPayment(double amount, string countryCode, string userId)
        {
            try
            {
                CashPaymentD9Response response = ServiceFacadeSingleton.ServiceFacade.SendCashPayment(
                    new UserId(countryCode, userId), amount);
                PrinterManager.Print(new Document(null, response.PrintString));

                return response.AggregateAmountDue;
            }
            catch (Exception ex)
            {
                throw new RentalAgreementException("Error in SendCashPayment. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Sends the IRF update and keeps the returned script as Receipt. It uses contractEventID
        /// from GetClosedRentalAgreementDetail and needs RAVehicle, IRFSigned, IRFNumber,
        /// ConfirmCash, CashPaymentAmount and VehicleExchangeCount set first; ConfirmCash goes
        /// through CommonFunctions.MakeValidYOrN.
        /// </summary>
        public void SendViewClosedIRFUpdate(string countryCode, string userId)
        {
            try
            {
                receipt = new Document(null, ServiceFacadeSingleton.ServiceFacade.ViewClosedIRFUpdate(new UserId(countryCode, userId),
                    RAVehicle.MVA, this.contractEventID, IRFSigned, IRFNumber, CommonFunctions.MakeValidYOrN(ConfirmCash), CashPaymentAmount, VehicleExchangeCount));
            }
            catch (Exception ex)
            {
                throw new RentalAgreementException("Error in SendViewClosedIRFUpdate. " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Raised only through OnCheckedIn; CheckIn itself does not raise it.
        /// </summary>
        public event EventHandler<CheckedInEventArgs> CheckedIn;
        
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        public void OnCheckedIn(CheckInResponse response)
        {
            if (CheckedIn != null)
                CheckedIn(this, new CheckedInEventArgs(response));
        }

        /// <summary>
        /// First check-in step. ciData is stored first because SetResponseData writes into
        /// checkInData. The request is then built, sent, its results copied back, and charge nodes
        /// built from it. Only BasePearlException is wrapped, as VehicleException; other exceptions
        /// pass through, with checkInData already replaced.
        /// </summary>
        public void CheckIn(CheckInData ciData)
        {
            try
            {
                this.checkInData = ciData;
                CheckInRequest request = SetupCheckInData(ciData);
                CheckInResponse response = ServiceFacadeSingleton.ServiceFacade.CheckIn(request);
                SetResponseData(ciData.LanguageCode,response);
                InitialiseChargesNodes(response);
            }
            catch (BasePearlException ex)
            {
                throw new VehicleException("Error in Vehicle Checkin ." + ex.Message, ex);
            }
        }

        private void InitialiseChargesNodes(ChargesResponseBase response)
        {
            // The node list is replaced wholesale with what the manager builds from the response's
            // ChargesList.
            chargeNodes = ChargeNodeManager.GetChargeNodes(response.ChargesList, ref mappings);
        }

        /// <summary>
        /// Copies payment and rate data into both checkInData and this agreement's own fields. It
        /// also stores the printer script as the check-in document in the given language.
        /// </summary>
        private void SetResponseData(string languageCode, CheckInResponse resp)
        {
            checkInData.PaymentMethod = resp.PaymentMethod;
            checkInData.NonWaivableExcess = resp.NonWaivableExcess;
            checkInData.NetRateDays = resp.NetRateDays;
            checkInData.NetRateGroup = resp.NetRateGroup;
            checkInData.OfflineCheckin = resp.OfflineCheckin;
            checkInData.ReceiptType = resp.ReceiptType;
            // CheckInFinalise later replaces this document with its own print script.
            checkInData.CheckinDocument = new Document(languageCode, resp.PrinterScript);
            this.PaymentMethod = resp.PaymentMethod;
            this.NonWaivableExcess = resp.NonWaivableExcess;
            this.NetRateDays = resp.NetRateDays;
            this.NetRateGroup = resp.NetRateGroup;
            this.offlineCheckin = resp.OfflineCheckin;
        }

        /// <summary>
        /// Maps CheckInData onto a CheckInRequest field by field. Being static, it reads only
        /// ciData.
        /// </summary>
        private static CheckInRequest SetupCheckInData(CheckInData ciData)
        {
            CheckInRequest request = new CheckInRequest();
            request.ContractEventType = ciData.ContractEventType;            
            request.CollectionFee = ciData.CollectionFee;            
            request.CollectionIdentifier = ciData.CollectionIdentifier;
            request.OneWayFee = ciData.OneWayFee;
            request.CollectionTag = ciData.CollectionTag;
            request.NoDamageIndicator = ciData.NoDamageIndicator;
            request.DistanceReadingCorrect = ciData.DistanceReadingCorrect;
            request.RentalContractNumber = ciData.RentalContractNumber;
            request.BrandName = ciData.Brand;
            request.CheckinType = ciData.CheckinType;

            // CheckinDate is sent only for check-in types other than CHECKIN_LIVE; for a live
            // check-in it keeps the request's default.
            if (request.CheckinType != CheckInRequest.CHECKIN_LIVE)
                request.CheckinDate = ciData.CheckinDate;

            request.CheckinLocationMnemonic = ciData.CheckinLocationMneumonic;
            request.CheckinLocationBrand = ciData.CheckinLocationBrand;
            request.CheckinMileageReading = ciData.CheckinMileageReading;
            request.FuelChargePreferenceCalculated = ciData.FuelChargePreferenceCalculated;
            request.FuelChargePreferenceUsed = ciData.FuelChargePreferenceUsed;
            request.CustomerPurchasedFuel = ciData.CustomerPurchasedFuel;
            request.LanguageCode = ciData.LanguageCode;
            request.MVA = ciData.Mva;            
            request.OfflineCheckin = ciData.OfflineCheckin;
            request.OriginalOneWayFee = ciData.OriginalOneWayFee;
            request.ThirdPartyCheckin = ciData.ThirdPartyCheckin;
            request.CheckinFuelGuageReading = ciData.CheckinFuelGaugeReading;
            request.VehicleExchangeReason = ciData.VehicleExchangeReason;
            request.VehicleExchangeCode = ciData.VehicleExchangeCode;
            request.DamagesList = ciData.DamagesList;
            
            // A null counter product list is sent as an empty array rather than null; otherwise
            // the list's Encode output is sent.
            request.CounterProductList = ciData.CounterProductList == null ? new String[]{} : ciData.CounterProductList.Encode();
            return request;
        }

        /// <summary>
        /// Second check-in step after CheckIn. It sends the signed, printed and offline flags with
        /// DataCache.RefundType, then writes the wizard, vehicle status, licensee and turnback
        /// results into checkInData.
        /// </summary>
        public void CheckInFinalise(string isSigned, string isReceiptPrinted, string offline)
        {
            try
            {

                CheckInFinaliseResponse response = ServiceFacadeSingleton.ServiceFacade.CheckInFinalise(isSigned, isReceiptPrinted, DataCache.RefundType, offline);
                checkInData.WizardUpdated = response.WizardUpdated;
                checkInData.WizardUpdatedDescription = response.WizardUpdatedDescription;
                checkInData.VehicleRentStatus = response.VehicleStatus;
                checkInData.CorporateLicensee = response.CorporateLicensee;
                checkInData.TurnbackStatus = response.TurnbackStatus;
                checkInData.TurnbackDate = response.TurnbackDate;
                checkInData.TurnbackDistance = response.TurnbackDistance;
                // The check-in document from CheckIn is replaced by the final script, in the
                // configured language rather than the one given to CheckIn.
                checkInData.CheckinDocument= new Document(Settings.Config.CurrentLangauge.Code, response.PrintScript);                                                  
            }
            catch (Exception ex)
            {
                // On failure, the wizard fields are reset to "N" with an empty description before
                // wrapping, so checkInData does not keep values from an earlier finalise.
                checkInData.WizardUpdatedDescription = "";
                checkInData.WizardUpdated = "N";
                throw new RentalAgreementException("Error in CheckInFinalise. " + ex.Message, ex);
            }
        }

        #endregion

        
    }
}
