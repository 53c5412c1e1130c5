/*
 * Signs a user in through the service facade, optionally registering the device first, and records
 * the outcome in the shared Settings state. RegisterDeviceAndLogin asks the service to register,
 * saves a device built from the reply into the configuration, then calls Login. Login sends the
 * credentials, device serial number and current version, wraps the reply in a User, notifies
 * Settings and stores that user as current.
 */
using WM5PearlClassLibrary.XmlSerializer;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.DeviceID;
using VelreNexMessageLibrary;
using VelreNexMessageLibrary.ServiceFacade;
using VelreNexMessageLibrary.Responses;
using VelreNexInterfaces;

namespace MerlinControllers
{
	public class LoginManager : ILoginManager
	{
		private IServiceFacade service;

		/// <summary>
		/// The parameterless constructor falls back to the shared facade from
		/// ServiceFacadeSingleton.
		/// </summary>
		public LoginManager() : this( ServiceFacadeSingleton.ServiceFacade ) { }

		public LoginManager( IServiceFacade service )
		{
			this.service = service;
		}

		public bool HasDeviceId
		{
			get
			{
				// True only when DeviceIDSingleton.ID is neither null nor empty.
				return !( string.IsNullOrEmpty( DeviceIDSingleton.ID ) );
			}
		}

		public User RegisterDeviceAndLogin( string userId, string password, string countryId, string location )
		{
			RegisterDeviceResponse response = service.RegisterDevice( new UserId( countryId, userId ), password, location );
			Device device = new Device();
			Country country = new Country( countryId, null );
			country.Language = response.LanguageCode;
			device.Country = country;
			device.DeviceId = response.Token;
			device.Location = location;

			Settings.Config.CurrentDevice = device;
			// The device is saved to configuration before login, so it stays saved even if Login
			// then throws.
			Settings.SaveConfigurationSettings();

			// Logs in with the device from DeviceIDSingleton, not the local device built above.
			return Login( userId, password, countryId, location, DeviceIDSingleton.Device );
		}

		public User Login( string userId, string password, string countryId, string location, IDevice device )
		{
			try
			{
				LoginResponse response = service.Login( new UserId( countryId, userId ), password, countryId, device.SerialNumber, location, Settings.CurrentVersion );
				User user = new User( userId, password, response.LocationCode, response.FirstName, response.LastName, response.ResponseParameters, response.Associations );
				// Settings is notified before CurrentUser is replaced.
				Settings.OnUserLoggedOn( response );

				Settings.CurrentUser = user;
				return user;
			}
			catch( PasswordExpiredException )
			{
				// Current user object is set to null whenever a password expires.  But PasswordChange module accepts it and that's why we create dummy user here.
				User dummyUser = new User( userId, null, location, null, null, new string[] { }, new string[] { } );
				Settings.CurrentUser = dummyUser;

				// Rethrows so callers still see the expiry; any other exception leaves CurrentUser
				// unchanged.
				throw;
			}
		}
	}
}
