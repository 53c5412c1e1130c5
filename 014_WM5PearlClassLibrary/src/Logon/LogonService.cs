using System;
using System.Collections.Generic;
using VelreNexMessageLibrary;
using VelreNexMessageLibrary.ServiceFacade;
using WM5PearlClassLibrary.DeviceID;
using VelreNexUtilities;
using VelreNexMessageLibrary.Responses;
using VelreNexMessageLibrary.Requests;
using VelreNexInterfaces;

namespace WM5PearlClassLibrary.Logon
{
    /// <summary>
    /// A class which contains the logon and registration functionality.
    /// </summary>
    public class LogonService : ILogonServiceFacade
    {
        /// <summary>
        /// A constant string defining that the version range is coming
        /// from a device which is being used to update its version.
        /// </summary>
        private const string PC_AUTO_UPDATER_STARTED = "PCA";
        
        /// <summary>
        /// A constant string defining that the version range is coming from
        /// a device which has manually requested the version update process.
        /// </summary>
        private const string PC_MANUALLY_STARTED = "PCM";

        /// <summary>
        /// A constant string defining that the version range is coming from
        /// a static handset device.
        /// </summary>
        private const string HAND_HELD_DEVICE = "HHD";

        /// <summary>
        /// The service facade reference object.
        /// </summary>
        private IServiceFacade service;

        /// <summary>
        /// Default constructor - creates a wrapper around our
        /// serivce facade singleton instance.
        /// </summary>
        public LogonService() : this(ServiceFacadeSingleton.ServiceFacade) { }

        /// <summary>
        /// Constructor which allows for testing - passing a reference
        /// to the service layer.
        /// </summary>
        /// <param name="service"></param>
        public LogonService(IServiceFacade service)
        {
            this.service = service;
        }
        
        /// <summary>
        /// Registers this device and logs on using the supplied credentials.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <param name="countryId"></param>
        /// <param name="locations"></param>
		/// <param name="machineName"></param>
        /// <returns></returns>
        public User RegisterDeviceAndLogin(string userId, string password, 
			string countryId, Locations locations,string machineName)
        {
			RegisterDeviceResponse response = new RegisterDeviceResponse();
            // The RegisterDeviceResponse created on the line above is replaced here.
            response = service.RegisterDevice(new UserId(countryId, userId), 
                password, locations);
			
			Device newDevice = new Device();
            Country country = new Country(countryId, null);
            country.Language = response.LanguageCode;
            newDevice.Country = country;
            newDevice.DeviceId = response.Token; 
			// With no current location the first registered location is used, so
			// RegisteredLocations must hold at least one entry or this throws.
			newDevice.Location = String.IsNullOrEmpty(response.CurrentLocation) ? response.RegisteredLocations.RentalLocations[0].RentalLocationMnemonic  : response.CurrentLocation;
            // The brand falls back in the same way, to the first registered location's brand.
            newDevice.Brand = String.IsNullOrEmpty(response.CurrentBrand) ? response.RegisteredLocations.RentalLocations[0].RentalLocationBrand : response.CurrentBrand;
		   newDevice.Locations = response.RegisteredLocations;
            // The new device is saved to configuration before logging on, so it stays registered
            // even if the login below fails.
            Settings.Config.CurrentDevice = newDevice; 
            Settings.SaveConfigurationSettings();
			DeviceIDSingleton.Device.MachineName = machineName;

            // The device singleton is used for login, not newDevice; its machine name has just
            // been set.
            return Login(userId, password, countryId, locations, DeviceIDSingleton.Device);
        }

        /// <summary>
        /// Calls the logon service with the current userId, password and device
        /// details.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="password"></param>
        /// <param name="countryId"></param>
        /// <param name="locations"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        public User Login(string userId, string password,
            string countryId, Locations locations, IDevice device)
        {
            User user = new User();
            try
            {
				string versionPrefix = GetVersionPrefix(device);
				// Example: a hand-held device at version 1.2 sends "HHD1.2".
				string versionMin = string.Format("{0}{1}", versionPrefix, Settings.CurrentVersion);

                // The returned token is discarded, and GetToken always returns an empty string.
                GetToken(device);
                LoginResponse loginResponse;
				if (locations != null)
				{
					try
					{
                        loginResponse = service.Login(new UserId(countryId, userId),
                        password, countryId, device.SerialNumber, locations, versionMin,device.MachineName);
                        // The associations are copied into a new list, so the User does not share
                        // the response's list.
                        Locations associations = new Locations();
						associations.RentalLocations = new List<Location>();
                        foreach (Location rentallocaion in loginResponse.Associations.RentalLocations)
						{
                            associations.RentalLocations.Add(rentallocaion);
						}
                       
                        user = new User(userId, password, loginResponse.LocationCode,loginResponse.FirstName, loginResponse.LastName, loginResponse.ResponseParameters, associations);
						
                        // OnUserLoggedOn runs before CurrentUser is set, so handlers still see the
                        // previous user.
                        Settings.OnUserLoggedOn(loginResponse);
						
                        Settings.CurrentUser = user;
					}
					catch (PasswordExpiredException)
					{
                        // An expired password still records a user without a password, set at the
                        // first supplied location; this needs at least one location.
                        user = new User(userId, null, locations.RentalLocations[0], null, null, new string[] { }, new Locations());
                        Settings.CurrentUser = user;
						// The rethrow is caught again by the outer handler, which replaces this
						// user with one that has no location.
						throw;
					}
				}
				else
				{
                    loginResponse = service.Login(new UserId(countryId, userId),
                        password, countryId, device.SerialNumber, null, versionMin,device.MachineName);
                    Locations associations = new Locations();
                  
                    associations.RentalLocations = new List<Location>();
                    foreach (Location rentallocaion in loginResponse.Associations.RentalLocations)
                    {
                        associations.RentalLocations.Add(rentallocaion);
                    }
                    
                    user = new User(userId, password, loginResponse.LocationCode, loginResponse.FirstName, loginResponse.LastName, loginResponse.ResponseParameters, associations);

                    Settings.OnUserLoggedOn(loginResponse);

                    Settings.CurrentUser = user;
				}
                 
            }
            catch (PasswordExpiredException)
            {
                // On an expired password the current user is kept without a password or location
                // before rethrowing, so the caller can lead a password change.
                user = new User(userId, null, (Location)null, null, null, new string[] { }, new Locations());
                Settings.CurrentUser = user;
                throw;
            }

            return user;
        }

        /// <summary>
        /// Retrieves a license token from whatever method is appropriate
        /// for this device.
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private string GetToken(IDevice device)
        {
            string token = "";
            return token;
        }

        /// <summary>
        /// Returns the appropriate version prefix depending on where the login request
        /// is comming from.
        /// 
        /// hand-held defices always return 'HHD'
        /// </summary>
        /// <returns></returns>
        private static string GetVersionPrefix(IDevice device)
        {
            string versionPrefix;
            // Only dynamic devices pick between the auto-update and manual prefixes; static
            // devices always get HHD.
            if (device.IsDynamicDevice)
            {
                if (Settings.AutoUpdateStarted)
                {
                    versionPrefix = PC_AUTO_UPDATER_STARTED;
                }
                else
                {
                    versionPrefix = PC_MANUALLY_STARTED;
                }
            }
            else
            {
                versionPrefix = HAND_HELD_DEVICE;
            }
            return versionPrefix;
        }

        /// <summary>
        /// Returns true if the this device has an assigned device Id, otherwise false
        /// </summary>
        public bool HasDeviceId
        {
            // An empty ID counts as having no device Id, the same as null.
            get { return !String.IsNullOrEmpty(DeviceIDSingleton.ID); }
        }

        /// <summary>
        /// Returns true if the device currently has a user logged on, otherwise false.
        /// </summary>
        public bool IsLoggedOn
        {
            get 
            {
                // With no user set, this reports false rather than throwing.
                if (Settings.CurrentUser == null)
                {
                    return false;
                }
                return Settings.CurrentUser.IsLoggedOn;
            }
        }

        /// <summary>
        /// Forces a logoff.
        /// </summary>
        public void Logoff()
        {
            // Logging off with nobody logged on does nothing.
            if (Settings.CurrentUser != null)
            {
                Settings.CurrentUser.Logoff();
            }
        }
		 
	}
}
