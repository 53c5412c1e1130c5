/*
 * Base class for login presenters. It checks that the server is reachable, delegates the actual
 * login to a subclass through PerformLogin, then records session settings from the logged-in user.
 * Those settings are updated only if PerformLogin returns without throwing, and every attempt is
 * counted either way.
 */
using WM5PearlClassLibrary.Logon;
using WM5Pearl.Connection;
using WM5PearlClassLibrary;
using WM5Pearl.Classes;
using VelreNexMessageLibrary.Requests;

namespace WM5Pearl.PearlUserControls.Login
{
    public abstract class BaseLoginPresenter
    {
        private int  numberOfLoginAttempts;
        protected ILogonServiceFacade loginManager;

        public BaseLoginPresenter(ILogonServiceFacade loginManager)
        {
            this.loginManager = loginManager;
        }

        public bool HasServerConnection()
        {
			// Only retests when a failure is already recorded; otherwise the connection is assumed
			// good without a round trip.
			if ( DataCache.ConnectionFailed == true )
			{
				// We know if connection has failed - let's continue to test it.
				return TestConnection.Test();
			}
			else
			{
				return true;
			}
        }

        public int NumberOfLoginAttempts
        {
            get { return numberOfLoginAttempts; }
        }

        public void SendLoginMessage( string userId, string password, string countryId, Locations locations )
        {
            try
            {
                // Unlike HasServerConnection, this always tests the connection before logging in.
                if ( TestConnection.Test() )
                {
                    //send message using presenters concrete link
                    PerformLogin( userId, password, countryId, locations );

                    WM5PearlClassLibrary.Settings.IsBreakoutActive = true;
					// CurrentUser is read straight after PerformLogin returns, so the subclass
					// must have set it by then.
					WM5PearlClassLibrary.Settings.CurrentLocation = 
						WM5PearlClassLibrary.Settings.CurrentUser.DefaultLocation;

					DataCache.CurrentBrand = WM5PearlClassLibrary.Settings.CurrentLocation.RentalLocationBrand;

                }
				else if (DataCache.DeviceFailed)
				{
					// A failed test is reported as a device problem when DataCache.DeviceFailed is
					// set, and as the server being down otherwise.
					throw new InvalidDeviceException("Device record not available");
				}
                else
                {
                    throw new WM5PearlClassLibrary.ServerDownException( "Server is unavailable" );
                }
            }
            finally
            {
                // Runs in finally, so it counts every call, including those that throw from the
                // connection test or from PerformLogin.
                numberOfLoginAttempts++;
            }
        }

        protected abstract void PerformLogin( string userId, string password, string countryId, Locations locations );
    }
}
