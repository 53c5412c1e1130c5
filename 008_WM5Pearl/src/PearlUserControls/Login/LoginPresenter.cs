/*
 * Login presenter that uses LogonServiceSingleton.LogonService unless given another facade. It
 * sends each login with the user's credentials, the locations and the current device's identity.
 */
using WM5PearlClassLibrary;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Responses;
using WM5PearlClassLibrary.Logon;
using static WM5PearlClassLibrary.Settings;
using WM5PearlClassLibrary.DeviceID;

namespace WM5Pearl.PearlUserControls.Login
{
    public class LoginPresenter : BaseLoginPresenter
    {
        public LoginPresenter() : this(LogonServiceSingleton.LogonService)
        {
        }

        public LoginPresenter(ILogonServiceFacade loginManager) : base(loginManager)
        {
        }

        protected override void PerformLogin(string userId, string password,
            string countryId, Locations locations)
        {
            Device device = Config.CurrentDevice;
            // The country sent comes from Config.CurrentDevice, not from the countryId parameter
            // passed in.
            loginManager.Login(userId, password, device.Country.CountryId, locations, DeviceIDSingleton.Device);
        }
    }
}
