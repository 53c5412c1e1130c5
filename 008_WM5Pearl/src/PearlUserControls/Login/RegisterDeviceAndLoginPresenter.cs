/*
 * Login presenter whose login step registers the device and signs in with one service call, adding
 * the device's machine name to the credentials, country and locations.
 */
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.DeviceID;
using WM5PearlClassLibrary.Logon;
using VelreNexUtilities;
using VelreNexMessageLibrary;
using VelreNexMessageLibrary.Requests;

namespace WM5Pearl.PearlUserControls.Login
{
    public class RegisterDeviceAndLoginPresenter : BaseLoginPresenter
    {
        /// <summary>
        /// Defaults to the shared LogonServiceSingleton service; the other constructor takes any
        /// ILogonServiceFacade.
        /// </summary>
        public RegisterDeviceAndLoginPresenter()
            : this(LogonServiceSingleton.LogonService)
        {

        }

        public RegisterDeviceAndLoginPresenter(ILogonServiceFacade loginManager) : base(loginManager)
        {
        }

        protected override void PerformLogin(string userId, string password, string countryId, Locations locations)
        {
            loginManager.RegisterDeviceAndLogin(userId, password, countryId, locations, DeviceIDSingleton.Device.MachineName);
        }
    }
}
