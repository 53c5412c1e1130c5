using System.Collections.Generic;
using VelreNexMessageLibrary.Requests;

namespace WM5PearlClassLibrary.Damage.Service
{
    /// <summary>
    /// DamageServiceFacade class used to encapsulate the communication between client & server code library
    /// </summary>
    public interface IDamageServiceFacade
    {
        /// <summary>
        /// Method to Logon the client user
        /// </summary>
        /// <param name="country">The Country Mne</param>
        /// <param name="userId">Client User Id</param>
        /// <param name="password">Client User Password</param>
        void Logon(string country, string userId, string password, Locations locations);

        /// <summary>
        /// Takes the mva and ra as strings with no format enforced here.
        /// </summary>
        List<DamageCommand> GetDamageCommandsForVehicle(string mva, string ra);

        /// <summary>
        /// Returns the damage recorded for one vehicle on a given ra.
        /// </summary>
        DamageList GetDamageForVehicle(string mva, string ra);
    }
}
