/*
 * Damage service facade that handles logon by delegating to a logon service. The parameterless
 * constructor wires in the process-wide logon and message service singletons. Both damage query
 * methods throw a not-implemented exception when called.
 */
using System.Collections.Generic;
using WM5PearlClassLibrary.DeviceID;
using WM5PearlClassLibrary.Logon;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.ServiceFacade;

namespace WM5PearlClassLibrary.Damage.Service
{
    public class DamageService : IDamageServiceFacade
    {
        private User user;
        private ILogonServiceFacade logonService;
        private IServiceFacade messageService;

        public DamageService()
            : this(LogonServiceSingleton.LogonService, ServiceFacadeSingleton.ServiceFacade)
        {
        }

        public DamageService(ILogonServiceFacade logonService, IServiceFacade messageService)
        {
            this.logonService = logonService;
            this.messageService = messageService;
        }

        public void Logon(string country, string userId, string password, Locations locations)
        {
            // If the logon service already reports a session, nothing changes here, so user keeps
            // whatever value it had.
            if (this.logonService.IsLoggedOn)
            {
                return;
            }
            // With no stored device ID the device is registered and logged in in one call.
            // Otherwise the stored device is passed to a normal login.
            if (string.IsNullOrEmpty(DeviceIDSingleton.ID))
            {
                this.user = this.logonService.RegisterDeviceAndLogin(userId, password, country, locations, "");
            }
            else
            {
                this.user = this.logonService.Login(userId, password, country, locations, DeviceIDSingleton.Device);
            }
        }

        public List<DamageCommand> GetDamageCommandsForVehicle(string mva, string ra)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        public DamageList GetDamageForVehicle(string mva, string ra)
        {
            throw new System.Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The check uses the user captured by Logon, not the logon service's IsLoggedOn flag.
        /// </summary>
        private void ValidateUserIsLoggedOn()
        {
            if (this.user == null)
            {
                throw new DamageServiceException("Service not logged on. You must logon the service before using");
            }
        }
    }

    public class DamageServiceException : System.ApplicationException
    {
        /// <summary>
        /// The inner-exception form uses a fixed message, while the message form sets no inner
        /// exception.
        /// </summary>
        public DamageServiceException(System.Exception inner) : base("Unknown Damage Service Exception", inner) { }
        public DamageServiceException(string message) : base(message, null) { }
    }

}
