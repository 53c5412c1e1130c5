/*
 * Declares logon operations: two properties expose device and session status, two methods return a
 * User from credentials, country and location, and Logoff ends the session.
 */
using VelreNexInterfaces;
using VelreNexMessageLibrary.Requests;

namespace WM5PearlClassLibrary.Logon
{
    /// <summary>
    /// Defines logon service facade.
    /// </summary>
    public interface ILogonServiceFacade
    {
        bool HasDeviceId { get; }

        bool IsLoggedOn { get; }

        /// <summary>
        /// Unlike Login, this takes a machine name instead of an IDevice.
        /// </summary>
        User RegisterDeviceAndLogin(
            string userId,
            string password,
            string countryId,
            Locations location,
            string machineName
        );

        User Login(
            string userId,
            string password,
            string countryId,
            Locations locations,
            IDevice device
        );

        void Logoff();
    }
}
