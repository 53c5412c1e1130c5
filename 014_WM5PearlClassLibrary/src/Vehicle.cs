using System;
using VelreNexMessageLibrary;
using VelreNexMessageLibrary.ServiceFacade;
using WM5PearlClassLibrary.Printing;
using WM5PearlClassLibrary.DeviceID;
using WM5PearlClassLibrary.Damage;
using System.Collections.Generic;
using VelreNexMessageLibrary.Responses;
using VelreNexUtilities;
using WM5PearlClassLibrary.Damage.DTO;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// The class which contains the business logic for the damage management for
	/// a single vehicle. 
    /// </summary>
    public class Vehicle
    {
        private string owner;
        private string ownerBrand;
        private string model;
        private string fuelTankSize;
        private string milesOrKms;
        private string vehicleBuildType;
        private string colour;
        private string group;
        private string registrationNum;
        private string mva;
        private string checkOutMileage;
        private string hasExistingDamage;
        private string locationCode;
        private string locationBrand;
        private string existingDamageFlag;
        private string corporateLicensee;
        private string turnbackStatus;
        private string taxDiskExpiryDate;
        private string turnbackDate;
        private string turnbackDistance;
        private string vehicleStatus;
        private string vehicleTankSize;
        private string kilosPerLitre;
        private string currentDateTime;
        private string companyOwnInsurance;
        private string netRateDays;
        private string netRateGroup;
        private string returnType;
        private string methodOfPayment;
        private Document vehicleDocument;
		


        /// <summary>
        /// The weight in kilograms of one litre of vehicle fuel.
        /// </summary>
        public string KilosPerLitre
        {
            get { return kilosPerLitre; }
            set { kilosPerLitre = value; }
        }

        /// <summary>
        /// The current date and time set on the hand held unit.
        /// </summary>
        public string CurrentDateTime
        {
            get { return currentDateTime; }
            set { currentDateTime = value; }
        }

        /// <summary>
        /// Get/Set the list of damages for the current vehicle
        /// </summary>
        public DamageList DamageList
        {
            get { return damageList; }
            set { damageList = value; }
        }

        /// <summary>
        /// If returning a car at a different location, set this value as the location code.
        /// </summary>
        public string LocationCode
        {
            get { return locationCode; }
            set { locationCode = value; }
        }

        /// <summary>
        /// If returning a car at a different location, set this value as the location brand.
        /// </summary>
        public string LocationBrand
        {
            get { return locationBrand; }
            set { locationBrand = value; }
        }

        /// <summary>
        /// The volume of fuel in the fuel tank.
        /// </summary>
        public string VehicleTankSize
        {
            get { return vehicleTankSize; }
            set { vehicleTankSize = value; }
        }

        /// <summary>
        /// TRUE if vehicle had existing damage.
        /// </summary>
		public string ExistingDamageFlag
		{
			get { return existingDamageFlag; }
			set { existingDamageFlag = value; }
		}

        /// <summary>
        /// Corporate licensee company name.
        /// </summary>
        public string CorporateLicensee
        {
            get { return corporateLicensee; }
            set { corporateLicensee = value; }
        }

        /// <summary>
        /// The current turnback status of the vehicle.
        /// </summary>
        public string TurnbackStatus
        {
            get { return turnbackStatus; }
            set { turnbackStatus = value; }
        }

        /// <summary>
        /// The current tax disk(road fund license) expiry date.
        /// </summary>
        public string TaxDiskExpiryDate
        {
            get { return taxDiskExpiryDate; }
            set { taxDiskExpiryDate = value; }
        }

        /// <summary>
        /// The turnback date.
        /// </summary>
        public string TurnbackDate
        {
            get { return turnbackDate; }
            set { turnbackDate = value; }
        }

        /// <summary>
        /// The distance turned back.
        /// </summary>
        public string TurnbackDistance
        {
            get { return turnbackDistance; }
            set { turnbackDistance = value; }
        }

        /// <summary>
        /// The current status of the vehicle.
        /// </summary>
        public string VehicleStatus
        {
            get { return vehicleStatus; }
            set { vehicleStatus = value; }
        }

        /// <summary>
        /// Owner of the vehicle code.
        /// </summary>
        public string Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        /// <summary>
        /// Owner brand of the vehicle code.
        /// </summary>
        public string OwnerBrand
        {
            get { return ownerBrand; }
            set { ownerBrand = value; }
        }

        /// <summary>
        /// Vehicle model description.
        /// </summary>
        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        /// <summary>
        /// Vehicle fuel tank size.
        /// </summary>
        public string FuelTankSize
        {
            get { return fuelTankSize; }
            set { fuelTankSize = value; }
        }

        /// <summary>
        /// The distance units used - miles or kilometres.
        /// </summary>
        public string MilesOrKms
        {
            get { return milesOrKms; }
            set { milesOrKms = value; }
        }

        /// <summary>
        /// The type of vehicle. E.g. small/medium saloon, van, convertible car etc...
        /// </summary>
        public string VehicleBuildType
        {
            get { return vehicleBuildType; }
            set { vehicleBuildType = value; }
        }

        /// <summary>
        /// Vehicle colour code.
        /// </summary>
        public string Colour
        {
            get { return colour; }
            set { colour = value; }
        }

        /// <summary>
        /// Group driven for this vehicle.
        /// 
        /// Group driven for this vehicle. This number will appear on the hand-held 
        /// screen when the reservation is either checked out or checked in.
        /// </summary>
        public string Group
        {
            get { return group; }
            set { group = value; }
        }

        /// <summary>
        /// The registration number for this vehicle.
        /// </summary>
        public string RegistrationNum
        {
            get { return registrationNum; }
            set { registrationNum = value; }
        }

        /// <summary>
        /// The MVA number for this vehicle.
        /// </summary>
        public string MVA
        {
            get { return mva; }
            set { mva = value; }
        }

        /// <summary>
        /// The odometer reading of the vehicle at time of checkin/checkout.
        /// </summary>
        public string CheckOutMileage
        {
            get { return checkOutMileage; }
            set { checkOutMileage = value; }
        }

        /// <summary>
        /// Boolean string, true if the vehicle has exsisting damage.
        /// </summary>
        public string HasExistingDamage
        {
            get { return hasExistingDamage; }
            set { hasExistingDamage = value; }
        }

        /// <summary>
        /// Flag whether company own damage waiver.
        /// </summary>
        public string CompanyOwnInsurance
        {
            get { return companyOwnInsurance; }
            set { companyOwnInsurance = value; } 
        }

        /// <summary>
        /// Number of net rate days.
        /// </summary>
        public string NetRateDays
        {
            get { return netRateDays; }
            set { netRateDays = value; }
        }

        /// <summary>
        /// The net rate group for vehicle, if there.
        /// </summary>
        public string NetRateGroup
        {
            get { return netRateGroup; }
            set { netRateGroup = value; }
        }

        /// <summary>
        /// The return type mnemonic.
        /// </summary>
        public string ReturnType
        {
            get { return returnType; }
            set { returnType = value; }
        }

        /// <summary>
        /// The method of payment.
        /// </summary>
        public string MethodOfPayment
        {
            get { return methodOfPayment; }
            set { methodOfPayment = value; }
        }

        /// <summary>
        /// Full checkout or checkin vehicle document.
        /// </summary>
        public Document VehicleDocument
        {
            get { return vehicleDocument; }
        }

        /// <summary>
        /// The holder object for damages.
        /// </summary>
        private DamageList damageList = new DamageList();
		
        /// <summary>
        /// Internal constructor.
        /// </summary>
		internal Vehicle() {}

        /// <summary>
        /// Event for when details have been fetched for this vehicle 
        /// </summary>
        public event EventHandler<GotVehicleDamageDetailEventArgs> GotDetail;

        /// <summary>
        /// Event raiser for when the details have been fetched for this vehicle
        /// </summary>
        /// <param name="response"></param>
        public void  OnGotDetail(VehicleIdDamageResponse response){
            // Raised only when a handler is attached; the response is passed on unchanged.
            if (GotDetail != null)
            {
                GotDetail(this, new GotVehicleDamageDetailEventArgs(response));
            }
		}

        /// <summary>
        /// Gets the document for the damage screen.
        /// </summary>
        private static string GetDamageVehicleDocument(string languageCode)
        {
            try
            {
                // "DVD" selects the damage vehicle document; the third argument is passed as null.
                return ServiceFacadeSingleton.ServiceFacade.GetReceiptStandAlone(languageCode, "DVD", null);
            }
            catch (Exception e)
            {
                // Any service failure is wrapped so callers only need to catch VehicleException.
                throw new VehicleException("Error in GetVehicleDocument." + e.Message, e);
            }
        }

        /// <summary>
        /// Fetches the details of this vehicle. 
        /// </summary>
        /// <param name="registration"></param>
        /// <param name="mvaNum"></param>
        /// <param name="countryCode"></param>
        /// <param name="userId"></param>
        /// <param name="deviceId"></param>
        /// <param name="location"></param>
        /// <param name="brand"></param>
        public void GetDetailDamage(string registration, string mvaNum, string countryCode, string userId, string deviceId,
            string location, string brand)
        {
            try
            {
                // Damage data is fetched first, so a failure there leaves vehicleDocument
                // unchanged and skips the receipt request.
                GetDamageData(registration,mvaNum, countryCode, userId,deviceId, location, brand);
                // The receipt is loaded only while a printer is active; otherwise VehicleDocument
                // keeps whatever it held before, which may be null.
                if (PrinterManager.IsActive)
                {
                    LoadDamageVehicleDocument();
                }
            }
            catch (DamageStringFormatException)
            {
                // For the app to handle.
                throw;
            }
            catch (Exception e)
            {
                // Everything except DamageStringFormatException is wrapped; that one is rethrown
                // as is so the app can handle it itself.
                throw new VehicleException("Error in GetDetailDamage. " + e.Message, e);
            }
        }

        /// <summary>
        /// Loads the vehicle check in/out receipt.
        /// </summary>
        private void LoadDamageVehicleDocument()
        {
            // The receipt is requested in the configured language, and the same code is stored on
            // the Document.
            string languageCode = Settings.Config.CurrentLangauge.Code;
            vehicleDocument =  new Document(languageCode,GetDamageVehicleDocument(languageCode));
        }

        /// <summary>
        /// Gets the damage information from the service.
        /// </summary>
        private void GetDamageData(string registration, string mvaNum, string countryCode, string userId, string deviceId,
            string location, string brand)
        {
            // The call is synchronous, and the GotDetail event is not raised here.
            VehicleIdDamageResponse response = ServiceFacadeSingleton.ServiceFacade.GetDetailDamage(registration,mvaNum, new UserId(countryCode, userId),
                deviceId, location, brand);

            this.corporateLicensee = response.CorporateLicensee;
            this.ExistingDamageFlag = response.ExistingDamageFlag;
            this.group = response.GroupDriven;
            this.locationCode = response.DeviceLocation;
            this.locationBrand = response.DeviceLocationBrand;
            this.model = response.VehicleModelDescription;
            this.mva = response.MVANumber;
            this.owner = response.OwnerLocationMnemonic;
            this.ownerBrand = response.OwnerLocationBrand;
            this.registrationNum = response.RegistrationNumber;
            this.turnbackStatus = response.TurnbackStatus;
            this.taxDiskExpiryDate = response.TaxDiskExpiryDate;
            this.turnbackDate = response.TurnbackDate;
            this.TurnbackDistance = response.TurnbackDistance;
            this.vehicleBuildType = response.VehicleBodyTypeCode;
            this.colour = response.VehicleColour;
            this.vehicleStatus = response.VehicleStatus;
            // The list is cleared before adding, so repeated fetches replace the damages rather
            // than append to them.
            this.damageList.Clear();
            // A null DamagesList leaves the vehicle with an empty damage list.
            if (response.DamagesList != null)
            {
                damageList.AddRange(response.DamagesList);
            }
        }

        /// <summary>
        /// Sends all the changes to the damage data to the server.
        /// </summary>
        public void SendDamageMaintenance(string countryCode, string userId, string deviceId, string location,
                                          string brand, string irfNumber, string referenceNumber)
        {
            // Fetch the updates since the last send.
            string[] updates = damageList.GetUpdates();

            // With no pending updates no service call is made at all.
            if (updates.Length > 0)
            {
                try
                {
                    ServiceFacadeSingleton.ServiceFacade.UpdateDamage(new UserId(countryCode, userId), deviceId,
                                                                      location, registrationNum, mva, updates, brand, irfNumber, referenceNumber);

                    // Updates are reset only after the server call returns, so after a failure the
                    // same updates are sent again next time.
                    damageList.ResetUpdates();
                }
                catch (Exception e)
                {
                    throw new VehicleException("Error in UpdateDamage " + e.Message, e);
                }
            }
        }

        /// <summary>
        /// Fetch the details of this vehicle.
        /// </summary>
        public void GetVehicleDetails(string mva)
        {
            try
            {
                string userId = Settings.CurrentUser.UserId;
                string countryId = Settings.Config.CurrentDevice.Country.CountryId;
                // The response is not stored on this vehicle; only the request is made. "N" and an
                // empty first argument are passed as they stand.
                ServiceFacadeSingleton.ServiceFacade.GetOpenRentalAgreementIds(String.Empty,mva, "N",
                        new UserId(countryId, userId), Settings.Config.CurrentDevice.DeviceId, Settings.CurrentLocation.RentalLocationMnemonic, Settings.Config.CurrentDevice.Brand);

            }
            catch (Exception e)
            {
                // The message text says UpdateDamage although this is the vehicle details call.
                throw new VehicleException("Error in UpdateDamage " + e.Message, e);
            }
        }

        /// <summary>
        /// Returns an array of all the available commands for this
        /// vehicle which are supported at an individual pane level
        /// and command level.
        /// </summary>
        /// <param name="interior">True if you want to get the outstanding
        /// individual commands, False if you want to get the vehicle 
        /// level commands which are supported at an individual level.</param>
        /// <returns></returns>
        public List<DamageCommand> GetDetailLevelDamageCommandsForVehicle(bool interior)
        {
            List<DamageCommand> inspectionCommands = new List<DamageCommand>();
            // "i" selects the interior navigator and "e" the exterior one.
            DamagedVehicleNavigator navigator = DamageNavigatorFactory.GetNavigatorForVehicle(this, interior ? "i" : "e");
            CommandList commandList = navigator.GetAllVehicleCommands();
            foreach (Command cmd in commandList.Commands)
            {
                // Only commands flagged with IsEditorCmd equal to 1 are returned; all others are
                // dropped.
                if (cmd.IsEditorCmd == 1)
                {
                    DamageCommand inspectionCommand = new DamageCommand(this, cmd);
                    inspectionCommands.Add(inspectionCommand);
                }
            }
            return inspectionCommands;
        }
    }
}
