using System;
using System.Collections.Generic;
using VelreNexUtilities;
using WM5PearlClassLibrary.Damage.DTO;
using WM5PearlClassLibrary.Damage;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// The DataCache is a singleton that maintains the models used by the damage application while running.
    /// </summary>
    public static class DataCache
    {
        /// <summary>
        /// The enumeration of currently supported processes in the system.
        /// </summary>
        public enum CurrentProcessEnum { NotSelected, CheckIn, DamageMaintenance, CollectionCheckIn, ViewClosed, FuelRecon, Admin, LogOff, ReadyLine, CheckinWithoutRes, Backloading, Shunting, CheckOut, Research, TieOut, Claims, RETURN, ALTER_DAMAGE, VIEW_TRANSACTIONS };
        /// <summary>
        /// Every field here is static, so this state is shared by the whole process and persists
        /// until it is reset.
        /// </summary>
        private static bool connectionFailed = false;
        private static bool deviceFailed = false;

        private static CurrentProcessEnum currentProcess;
        private static DateTime currentDateTime;
        private static Role lastSelectedRole = null;
        private static Language lastSelectedLanguage = null;
        private static String lastSelectedLocation = null;
        private static VehicleExchange lastSelectedVehicleExchange = null;
        private static bool isReceiptPrinted = false;
        private static bool receiptPrintingCancelled = true;
        private static bool isVehicleExchange = false;
        private static bool isSelectionByPass = false;
        private static bool isListDataPresent = false;
        private static string errorMessage = null;
        private static Type errorSender = null;
        private static string currentDocumentNumber = null;
        private static Vehicle damageVehicle = null;
        private static string refundType = null;
        private static List<RentalAgreement> raList = null;
        private static RentalAgreement rentalAgreement = null;
        private static Dictionary<string, DamagedVehicleNavigator> vehicleNavigatorCache = new Dictionary<string, DamagedVehicleNavigator>();
        private static Dictionary<string, CommandList> damageData = new Dictionary<string, CommandList>();

        private static string currentBrand;

        /// <summary>
        /// Gets or sets the current process of type <see cref="CurrentProcessEnum"/> being perfomred by the system.
        /// </summary>
        public static CurrentProcessEnum CurrentProcess
        {
            get { return currentProcess; }
            set { currentProcess = value; }
        }

        private const string TEXT_CHECKIN = "Check-In";
        private const string TEXT_DAMAGE = "Damage Maintenance";
        private const string TEXT_CHECKIN_COLLECTION = "Collection Check-In";
        private const string TEXT_VIEW_CLOSED = "View Closed Rental";
        private const string TEXT_FUEL_RECON = "Fuel Reconciliation";
        private const string TEXT_ADMIN = "Admin";
        private const string TEXT_LOGOFF = "Logoff";

        /// <summary>
        /// Gets the Name of the <see cref="CurrentProcess"/> By using it's value of type <see cref="CurrentProcessEnum"/>.
        /// </summary>
        public static string CurrentProcessName
        {
            get
            {
                switch (currentProcess)
                {
                    case CurrentProcessEnum.CheckIn: return TEXT_CHECKIN;
                    case CurrentProcessEnum.DamageMaintenance: return TEXT_DAMAGE;
                    case CurrentProcessEnum.CollectionCheckIn: return TEXT_CHECKIN_COLLECTION;
                    case CurrentProcessEnum.ViewClosed: return TEXT_VIEW_CLOSED;
                    case CurrentProcessEnum.FuelRecon: return TEXT_FUEL_RECON;
                    case CurrentProcessEnum.Admin: return TEXT_ADMIN;
                    case CurrentProcessEnum.LogOff: return TEXT_LOGOFF;
                    // NotSelected and ReadyLine have no display text and give an empty string.
                    default: return "";
                }
            }
        }

        /// <summary>
        /// Gets or sets whether refund is required or not, either "Y" or "N"
        /// </summary>
        public static string RefundType
        {
            get { return refundType; }
            set { refundType = value; }
        }

        /// <summary>
        /// Gets or sets whether list data is present or not.
        /// </summary>
        public static bool IsListDataPresent
        {
            get { return isListDataPresent; }
            set { isListDataPresent = value; }
        }

        /// <summary>
        /// Gets or sets whether selection is bypassed or not.
        /// </summary>
        public static bool IsSelectionByPass
        {
            get { return isSelectionByPass; }
            set { isSelectionByPass = value; }
        }

        /// <summary>
        /// Gets or sets whether receipt is printed or not.
        /// </summary>
        public static bool IsReceiptPrinted
        {
            get { return isReceiptPrinted; }
            set { isReceiptPrinted = value; }
        }

        /// <summary>
        /// Gets or sets whether damage is carried out during a vehicle exchange.
        /// </summary>
        public static bool IsVehicleExchange
        {
            get { return isVehicleExchange; }
            set { isVehicleExchange = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="Vehicle"/> for which the damage operations need to be carried out.
        /// </summary>
        public static Vehicle DamageVehicle
        {
            get { return damageVehicle; }
            set { damageVehicle = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="String"/> document number which represents the Rental Agreement being carried out.
        /// </summary>
        public static string CurrentDocumentNumber
        {
            get { return currentDocumentNumber; }
            set { currentDocumentNumber = value; }
        }

        /// <summary>
        /// Gets or sets the current brand of the application.
        /// </summary>
        public static string CurrentBrand
        {
            get { return currentBrand; }
            set { currentBrand = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="RentalAgreement"/> for which the Damage Maintenance or Check-In is being carried out.
        /// </summary>
        public static RentalAgreement CurrentRentalAgreement
        {
            get { return rentalAgreement; }
            set { rentalAgreement = value; }
        }

        /// <summary>
        /// Gets or sets the list of <see cref="RentalAgreement"/> being displayed in UI.
        /// </summary>
        public static List<RentalAgreement> RAList
        {
            get { return raList; }
            set { raList = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="Role"/> that was selected when the system was launched.
        /// </summary>
        public static Role LastSelectedRole
        {
            get { return lastSelectedRole; }
            set { lastSelectedRole = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="Language"/> that was selected when the system was launched.
        /// </summary>
        public static Language LastSelectedLanguage
        {
            get { return lastSelectedLanguage; }
            set { lastSelectedLanguage = value; }
        }

        /// <summary>
        /// Gets or sets the location that was selected when the system was launched.
        /// </summary>
        public static String LastSelectedLocation
        {
            get { return lastSelectedLocation; }
            set { lastSelectedLocation = value; }
        }

        /// <summary>
        /// Gets or sets the <see cref="VehicleExchange"/> selected from the exchange vehicle display.
        /// </summary>
        public static VehicleExchange LastSelectedVehicleExchange
        {
            get { return lastSelectedVehicleExchange; }
            set { lastSelectedVehicleExchange = value; }
        }

        /// <summary>
        /// Gets or sets the message for when an application error has occurred
        /// These are messages encountered when the application isn't based on responses from the service
        /// an example being 'Invalid Vehicle Exchange' that a vehicle is at the location when the <see cref="WM5PearlClassLibrary.Damage.Exceptions.VehicleException"/> is thrown,
        /// but may also be due to having no vehicles available at all to exchange!
        /// </summary>
        public static string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        /// <summary>
        /// Gets or sets the sender <see cref="Type"/> of a error, so that the message handler can handle errors appropriately if multiple
        /// responses can throw the same error type, as is the case with get vehicle response function.
        /// </summary>
        public static Type ErrorSender
        {
            get { return errorSender; }
            set { errorSender = value; }
        }

        /// <summary>
        /// Gets or sets the damage <see cref="CommandList"/> dictionary for which the damage operations are in session.
        /// </summary>
        public static Dictionary<string, CommandList> DamageData
        {
            get { return damageData; }
            set { damageData = value; }
        }

        /// <summary>
        /// Gets or sets the List of <see cref="DamagedVehicleNavigator"/> being iterated in UI.
        /// </summary>
        public static Dictionary<string, DamagedVehicleNavigator> VehicleNavigatorCache
        {
            get { return vehicleNavigatorCache; }
            set { vehicleNavigatorCache = value; }
        }

        /// <summary>
        /// Gets or sets when a receipt printing is cancelled.
        /// </summary>
        public static bool ReceiptPrintingCancelled
        {
            get { return receiptPrintingCancelled; }
            set { receiptPrintingCancelled = value; }
        }

        /// <summary>
        /// Gets or sets the flag for whether the last connection attempt to the service failed or not.
        /// </summary>
        public static bool ConnectionFailed
        {
            get { return connectionFailed; }
            set { connectionFailed = value; }
        }

        /// <summary>
        /// Gets or sets the flag for whether the last camera attempt to the service failed or not.
        /// </summary>
        public static bool DeviceFailed
        {
            get { return deviceFailed; }
            set { deviceFailed = value; }
        }


        /// <summary>
        /// Gets or sets the date for when the current process began.
        /// </summary>
        public static DateTime CurrentDateTime
        {
            get { return currentDateTime; }
            set { currentDateTime = value; }
        }

        /// <summary>
        /// Runs ResetDocumentData once on first use, so the document fields start as empty objects
        /// rather than null.
        /// </summary>
        static DataCache()
        {
            ResetDocumentData();
        }

        /// <summary>
        /// Resets data associated with document being processed.
        /// </summary>
        public static void ResetDocumentData()
        {
            ClearDocumentData();

            // ClearDocumentData nulls these fields, so they are recreated here for callers that
            // read them straight away.
            CurrentRentalAgreement = new RentalAgreement();
            DamageVehicle = new Vehicle();
            RAList = new List<RentalAgreement>();
        }

        /// <summary>
        /// Clears document data by setting it to null.
        /// </summary>
        public static void ClearDocumentData()
        {
            // Pending new damage is discarded on the current vehicle and on the rental agreement's
            // vehicle before their references are dropped.
            if (DamageVehicle != null && DamageVehicle.DamageList.HasNewDamage())
            {
                DamageVehicle.DamageList.ResetUpdates();
            }

            // Assumes RAVehicle and its DamageList are never null while a rental agreement is set.
            if (CurrentRentalAgreement != null && CurrentRentalAgreement.RAVehicle.DamageList.HasNewDamage())
            {
                CurrentRentalAgreement.RAVehicle.DamageList.ResetUpdates();
            }

            CurrentDateTime = DateTime.Now;
            CurrentRentalAgreement = null;
            DamageVehicle = null;
            RAList = null;
            CurrentDocumentNumber = "";
            CurrentBrand = String.Empty;
            LastSelectedVehicleExchange = null;
            // LastSelectedLanguage is nulled and then set from the configuration's current
            // language, so its value after a reset always comes from Settings.Config, which may
            // load the configuration file.
            LastSelectedLanguage = null;
            IsSelectionByPass = false;
            IsListDataPresent = false;
            IsReceiptPrinted = false;
            IsVehicleExchange = false;
            ReceiptPrintingCancelled = true;
            DataCache.LastSelectedLanguage = Settings.Config.CurrentLangauge;
        }
    }
}
