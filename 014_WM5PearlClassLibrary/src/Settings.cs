using System;
using System.Collections.Generic;
using System.IO;
using VelreNexInterfaces;
using VelreNexMessageLibrary;
using VelreNexMessageLibrary.BaseClasses;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;
using VelreNexMessageLibrary.ServiceFacade;
using VelreNexUtilities;
using VelreNexUtilities.PlugIn;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// The Settings class maintains application specific data not encapsulated by the models.
    /// It also handles the loading of the application configuration data.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Every value here is static and process-wide. OnUserLoggedOn fills the login values and
        /// ResetAllData clears them.
        /// </summary>
        private static bool canLoginWithoutScan = false;
        private static bool hasScanner = true;
        private static String versionNumber;
        private static Language[] receiptLanguages;
        private static int maxDayDistance;
        private static int refuelMax = 0;
        private static decimal fuelMaxCost = 0;
        private static int maxRefuelDistance;
        private static int minRefuelDistance;
        private static decimal refuelTolerance;
        private static decimal fSOReversalValue;
        private static int fuelChargeMeasure;
        private static decimal fuelChargeRange;
        private static bool isRefundSurplusFuel;
        private static bool isCollectionTypeRequired;
        private static bool isDisplayDamageSeverity;
        private static string grpChargeDCode;
        private static string damageImageLocation;
        private static Location currentLocation;
        private static String currentRole;
        private static User currentUser = new User();

        private static Configuration config;
        private static bool isBreakoutActive = false;

        private static string applicationConfigFile;
        private static string userConfigFile;
        private static bool autoUpdateStarted = false;
        private static List<string> checkinProperties;

        /// <summary>
        /// Only the exact string "Y" enables the flags below, so "y" or null gives false. Assumes
        /// response.DeviceLocation is non-null, and CheckinProperties keeps its previous value when
        /// the response has none.
        /// </summary>
        public static void OnUserLoggedOn(LoginResponse response)
        {
            currentLocation = response.DeviceLocation;
            // AddReceiptLanguages returns null for a null or empty string and skips '|' entries
            // with fewer than three ',' fields.
            receiptLanguages = AddReceiptLanguages(response.Languages);
            maxDayDistance = response.MaximumDayDistance;
            refuelMax = response.MaximumRefuel;
            fuelMaxCost = response.MaximumFuelCost;
            maxRefuelDistance = response.MaximumRefuelDistance;
            minRefuelDistance = response.MinimumRefuelDistance;
            refuelTolerance = response.RefuelTolerance;
            fSOReversalValue = response.FsoReversal;
            fuelChargeMeasure = response.FuelChargePreferenceMeasure;
            fuelChargeRange = response.FuelChargePreferenceRange;
            isRefundSurplusFuel = (response.RefundSurplusFuel == "Y") ? true : false;
            isCollectionTypeRequired = (response.CollectionTypeRequired == "Y") ? true : false;
            isDisplayDamageSeverity = (response.DusplayDamageSeverity == "Y") ? true : false;
            grpChargeDCode = response.GroupCharged;
            damageImageLocation = response.DeviceLocation.RentalLocationMnemonic;
            if (response.CheckinProperties != null)
            {
                checkinProperties = new List<string>(response.CheckinProperties);
            }
        }

        /// <summary>
        /// Gets or sets the flag for whether the auto update thread has been started or not.
        /// </summary>
        public static bool AutoUpdateStarted
        {
            get { return autoUpdateStarted; }
            set { autoUpdateStarted = value; }
        }

        /// <summary>
        /// Gets or sets the flag for whether can login without scan is turned on or off
        /// </summary>
        public static bool CanLoginWithoutScan
        {
            get { return canLoginWithoutScan; }
            set { canLoginWithoutScan = value; }
        }

        /// <summary>
        /// Gets or sets the flag for whether the system has a scanner or not.
        /// </summary>
        public static bool HasScanner
        {
            get { return hasScanner; }
            set { hasScanner = value; }
        }

        /// <summary>
        /// Gets or sets whether the breakout is active
        /// </summary>
        public static bool IsBreakoutActive
        {
            get { return isBreakoutActive; }
            set { isBreakoutActive = value; }
        }

        /// <summary>
        /// Gets or sets an array of <see cref="Language"/> objects for use by Check-In in support of printing receipts to languages of the users choice.
        /// </summary>
        public static Language[] ReceiptLanguages
        {
            get { return receiptLanguages; }
            set { receiptLanguages = value; }
        }

        /// <summary>
        /// Get or set the maximum day distance allowed, to validate how early check-in can take place
        /// </summary>
        public static int MaxDayDistance
        {
            get { return maxDayDistance; }
            set { maxDayDistance = value; }
        }

        /// <summary>
        /// Gets or set the max refuel allowed all locations
        /// </summary>
        public static int RefuelMax
        {
            get { return refuelMax; }
            set { refuelMax = value; }
        }

        /// <summary>
        /// Gets or set the max refuel cost per litre
        /// </summary>
        public static decimal FuelMaxCost
        {
            get { return fuelMaxCost; }
            set { fuelMaxCost = value; }
        }

        /// <summary>
        /// Gets or set the max refuel distance of fuel accepted
        /// </summary>
        public static int MaxRefuelDistance
        {
            get { return maxRefuelDistance; }
            set { maxRefuelDistance = value; }
        }

        /// <summary>
        /// Gets or set the min refuel distance of fuel accepted
        /// </summary>
        public static int MinRefuelDistance
        {
            get { return minRefuelDistance; }
            set { minRefuelDistance = value; }
        }
        
        /// <summary>
        /// Gets or sets the value for refuel tolerance
        /// </summary>
        public static decimal RefuelTolerance
        {
            get { return refuelTolerance; }
            set { refuelTolerance = value; }
        }

        /// <summary>
        /// Gets or sets the value for FSO reversal
        /// </summary>
        public static decimal FSOReversalValue
        {
            get { return fSOReversalValue; }
            set { fSOReversalValue = value; }
        }

        /// <summary>
        /// Gets or sets the value for fuel charge preference measure code
        /// </summary>
        public static int FuelChargeMeasure
        {
            get { return fuelChargeMeasure; }
            set { fuelChargeMeasure = value; }
        }

        /// <summary>
        /// Gets or sets the value for fuel charge preference range code
        /// </summary>
        public static decimal FuelChargeRange
        {
            get { return fuelChargeRange; }
            set { fuelChargeRange = value; }
        }

        /// <summary>
        /// Gets or sets the value for refund surplus fuel.
        /// </summary>
        public static bool IsRefundSurplusFuel
        {
            get { return isRefundSurplusFuel; }
            set { isRefundSurplusFuel = value; }
        }

        /// <summary>
        /// Gets or sets the local collection type required from system preferences.
        /// </summary>
        public static bool IsCollectionTypeRequired
        {
            get { return isCollectionTypeRequired; }
            set { isCollectionTypeRequired = value; }
        }

        /// <summary>
        /// Gets or sets the local display of damages severity from the system preferences.
        /// </summary>
        public static bool IsDisplayDamageSeverity
        {
            get { return isDisplayDamageSeverity; }
            set { isDisplayDamageSeverity = value; }
        }

        /// <summary>
        /// Gets or sets the local group charge code from the system preferences
        /// </summary>
        public static string GrpChargeDCode
        {
            get { return grpChargeDCode; }
            set { grpChargeDCode = value; }
        }

        /// <summary>
        /// Gets or sets the local damage image location from the system preferences.
        /// </summary>
        public static string DamageImageLocation
        {
            get { return damageImageLocation; }
            set { damageImageLocation = value; }
        }
        
        /// <summary>
        /// Gets or sets the current device <see cref="Location"/> details.
        /// </summary>
        public static Location CurrentLocation
        {
            get { return currentLocation; }
            set { currentLocation = value; }
        }

        /// <summary>
        /// Gets or sets the current <see cref="Role"/> of the system.
        /// </summary>
        public static string CurrentRole
        {
            get { return currentRole; }
            set { currentRole = value; }
        }

        /// <summary>
        /// Gets or sets the current <see cref="User"/> of the system.
        /// </summary>
        public static User CurrentUser
        {
            get { return currentUser; }
            set { currentUser = value; }
        }

        /// <summary>
        /// Initialises the application <see cref="Configuration"/> by loading from the XML file.
        /// </summary>
        public static Configuration Config
        {
            // Loads the configuration lazily on first access. If loading fails, the error is
            // written to stderr and an empty Configuration is used, so this getter never throws
            // from a load failure.
            get
            {
                if (config == null)
                {
                    try
                    {
                        LoadConfiguration();
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine("Exception loading settings: " + e.Message + "\n" + e.StackTrace);
                        config = new Configuration();
                    }
                }
                return config;
            }
            set { config = value; }
        }

        /// <summary>
        /// Gets or sets the application version number.
        /// </summary>
        public static String CurrentVersion
        {
            get { return versionNumber; }
            set { versionNumber = value; }
        }

        /// <summary>
        /// Gets the current device key mappings from the <see cref="Config"/>
        /// </summary>
        public static KeyMappings KeyMappings
        {
            // Does not trigger a lazy load, so this returns null until Config has been read or
            // set.
            get { return config != null ? config.KeyMappings : null; }
        }

        /// <summary>
        /// Gets or sets the API properties regarding checkin.		
        /// </summary>
        public static List<string> CheckinProperties
        {
            get { return checkinProperties; }
            set { checkinProperties = value; }
        }

        /// <summary>
        /// Loads the configuration document from the XML file, either based in the Settings Data directory or user settings data directory
        /// if it has been enabled.
        /// </summary>
        public static void LoadConfiguration()
        {
            applicationConfigFile = CommonFunctions.AppPath + @"\Config.Xml";
            // The user file takes precedence when it exists. File.Exists returns false for a null
            // path, so the application file is used until EnableUserSettings sets the user path.
            config = Serialiser.Load<Configuration>(File.Exists(userConfigFile) ? userConfigFile : applicationConfigFile);

            // Reads through Config rather than the field. The field was just assigned, so no
            // second load happens.
            currentLocation = new Location()
            {
                RentalLocationBrand = Config.CurrentDevice.Brand,
                RentalLocationMnemonic = Config.CurrentDevice.Location
            };

            // Removes locations whose mnemonic is null. The i-- keeps the index on the entry that
            // shifted into the removed slot, so consecutive nulls are all removed.
            for (int i = 0; i < config.CurrentDevice.Locations.RentalLocations.Count; i++)
            {
                if (config.CurrentDevice.Locations.RentalLocations[i].RentalLocationMnemonic == null)
                {
                    config.CurrentDevice.Locations.RentalLocations.RemoveAt(i--);
                }
            }
        }

        /// <summary>
        /// Parses the languages read from the response of login and adds into <see cref="Language"/> array object.
        /// </summary>
        /// <param name="sLanguageList"> The response from login lists the languages delimited by "|",
        /// each entry holding its fields delimited by ",".
        /// </param>
        /// <returns></returns>
        private static Language[] AddReceiptLanguages(string sLanguageList)
        {
            // A null or empty list, or one with no usable entries, gives null. Example:
            // "a,EN,English|b,FR,French" builds two languages from fields 1 and 2 of each entry.
            if (String.IsNullOrEmpty(sLanguageList))
            {
                return null;
            }
            string[] arrLanguage = sLanguageList.Split('|');
            if (arrLanguage.Length == 0)
            {
                return null;
            }
            List<Language> languages = new List<Language>();
            for (int i = 0; i < arrLanguage.Length; i++)
            {
                string sCurrentLanguage = arrLanguage[i];
                string[] arrCountry = sCurrentLanguage.Split(',');
                if (arrCountry.Length < 3)
                {
                    continue;
                }
                languages.Add(new Language(arrCountry[1], arrCountry[2]));
            }
            return languages.Count == 0 ? null : languages.ToArray();
        }

        /// <summary>
        /// Initialises the message listener singleton.
        /// </summary>
        public static void InitialiseMessageListener()
        {
            // With no plug-in assembly configured, no message listener is created.
            if (!CommonFunctions.IsEmptyString(Config.MessageListenerProviderAssembly))
            {
                IMessageDisplay messageDisplay = PlugInHelper.LoadPlugIn<IMessageDisplay>(CommonFunctions.AppPath +
                    @"\" + Settings.Config.MessageListenerProviderAssembly,
                    Settings.Config.MessageListenerProviderClass);

                MessageListenerSingleton.Instance = new MessageListener();
                MessageListenerSingleton.Instance.Initialise(messageDisplay);
            }
        }

        /// <summary>
        /// Sends heartbeat message to the service to check for the connection to the service availability
        /// before login operation.
        /// </summary>
        /// <exception cref="ServerDownException">thrown when the server is down.</exception>
        public static void SendHeartbeat()
        {
            try
            {
                // A false result and a thrown exception both surface as ServerDownException. The
                // original exception is not kept as the inner exception.
                if (!ServiceFacadeSingleton.ServiceFacade.Heartbeat())
                    throw new ServerDownException("Server is unavailable as Hearbeat Message Failed");
            }
            catch (Exception e)
            {
                throw new ServerDownException("Server is unavailable because" + e.Message);
            }
        }

        /// <summary>
        /// Saves configuration parameters into the application's Config.xml file.
        /// </summary>
        public static void SaveConfigurationSettings()
        {
            // Saves to the user file whenever user settings are enabled, even when that file did
            // not exist at load time.
            Serialiser.Save<Configuration>(userConfigFile ?? applicationConfigFile, config);
        }

        /// <summary>
        /// This method is called with Logoff clean the memory 
        /// </summary>
        public static void ResetAllData()
        {
            receiptLanguages = null;
            maxDayDistance = 0;
            refuelMax = 0;
            fuelMaxCost = 0;
            maxRefuelDistance = 0;
            minRefuelDistance = 0;
            refuelTolerance = 0;
            fSOReversalValue = 0;
            fuelChargeMeasure = 0;
            fuelChargeRange = 0;
            isRefundSurplusFuel = false;
            isCollectionTypeRequired = false;
            isDisplayDamageSeverity = false;
            grpChargeDCode = "";
            damageImageLocation = "";
            currentLocation = new Location();
            currentRole = "";
            currentUser = new User();
            isBreakoutActive = false;
            checkinProperties = null;
        }

        /// <summary>
        /// Enables the application to use User specific settings, so that they are maintained whtn the application is removed.
        /// </summary>
        public static void EnableUserSettings()
        {
            // The user path is set before loading, so an existing user file takes precedence over
            // the application file.
            Directory.CreateDirectory(CommonFunctions.UserAppSettingsPath);
            userConfigFile = CommonFunctions.UserAppSettingsPath + @"\Config.Xml";

            // if we are unable to load the User Config file, reset it and try again
            try
            {
                Settings.LoadConfiguration();
            }
            catch (Exception)
            {
                // If the user file cannot be loaded, it is deleted and the application file is
                // loaded instead.
                Settings.ResetUserSettings();
            }
        }

        /// <summary>
        /// Disables the User Settings loaded, so that application will use original installation settings.
        /// </summary>
        public static void DisableUserSettings()
        {
            userConfigFile = null;
            Settings.LoadConfiguration();
        }

        /// <summary>
        /// Resets the user specific Configuration file.
        /// </summary>
        public static void ResetUserSettings()
        {
            if (!String.IsNullOrEmpty(userConfigFile))
            {
                // If this load also fails, the exception reaches the caller.
                File.Delete(userConfigFile);
            }

            Settings.LoadConfiguration();
        }
    }
}
