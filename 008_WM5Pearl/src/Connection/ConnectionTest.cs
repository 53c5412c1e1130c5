/*
 * Checks that the server can be reached and, for fixed devices, loads the device's registration
 * details into Settings.Config. Test first tries a heartbeat and retries it once after a network
 * wake-up. Only when connected and the device is not dynamic does it fetch device details. Results
 * are left in DataCache.ConnectionFailed and DataCache.DeviceFailed, both cleared at the start of
 * each call; a device-detail failure sets both, so Test returns false even though the server
 * answered.
 */
using System;
using VelreNexUtilities;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.DeviceID;
using VelreNexMessageLibrary.ServiceFacade;
using VelreNexMessageLibrary.NetworkWakeUp;

namespace WM5Pearl.Connection
{
    public static class TestConnection
    {
        public static bool Test()
        {
            DataCache.DeviceFailed = false;
            try
            {
                DataCache.ConnectionFailed = false;
                // Any exception here, including a false heartbeat, falls to the wake-up and single
                // retry below.
                TryHeartBeat();
            }
            catch
            {
                try 
                { 
                    NetworkWakeUpFacadeSingleton.NetworkWakeUpFacade.WakeUp();
                    TryHeartBeat();
                }
                catch { DataCache.ConnectionFailed = true; }
            }

            if (!DataCache.ConnectionFailed && IsDevice())
            {
                try
                {
                    SetupDeviceConfig();
                }
                catch (InvalidDeviceException)
                {
                    DataCache.DeviceFailed = true;
                    DataCache.ConnectionFailed = true; 
                }

            }

            return !DataCache.ConnectionFailed;
        }

        private static void TryHeartBeat()
        {
            try
            {
                // A false reply and any exception from the call both surface as
                // ServerDownException, so callers see a single failure type.
                if (!ServiceFacadeSingleton.ServiceFacade.Heartbeat())
                {
                    throw new ServerDownException("Server is unavailable as Hearbeat Message Failed");
                }
            }
            catch (Exception connEx)
            {
                throw new ServerDownException("Server is unavailable because"+connEx.Message);
            }
        }

        private static void SetupDeviceConfig()
        {
          try
          {
            // Device details are fetched before PrepareConfiguration, so a failed call leaves the
            // existing configuration untouched.
            VelreNexMessageLibrary.Responses.DeviceAuthResponse DeviceDetails = ServiceFacadeSingleton.ServiceFacade.GetDeviceDetails(DeviceIDSingleton.ID);
            PrepareConfiguration(Settings.Config);
            Settings.Config.CurrentLangauge.Code = DeviceDetails.LanguageCode;
            Settings.Config.CurrentDevice.Country.CountryId = DeviceDetails.CountryCode;
            Settings.Config.CurrentDevice.Country.Language = DeviceDetails.LanguageCode;
            Settings.Config.CurrentDevice.Locations = DeviceDetails.Locations;
            Settings.Config.CurrentDevice.Location = DeviceDetails.LocationMnemonic;

          }
          catch (Exception)
          {
            // Every exception in the block, whether from the service call or from null
            // configuration members, becomes InvalidDeviceException, which Test relies on to set
            // DeviceFailed.
            throw new InvalidDeviceException("Device registration problem");
          }
          
        }

        private static void PrepareConfiguration(Configuration config)
        {
          // Fresh Language and Country objects replace the previous ones, so no values from the
          // old objects survive alongside the device details.
          config.CurrentLangauge = new Language();
          config.CurrentDevice.Country = new Country();
        }
    
        private static bool IsDevice()
        {
            return !DeviceIDSingleton.Device.IsDynamicDevice;
        }

      

    }

    public class ServerDownException : BasePearlException
    {
        public ServerDownException(string serverMsg) : base(serverMsg) { }
    }
    public class InvalidDeviceException : BasePearlException
    {
        public InvalidDeviceException(string serverMsg) : base(serverMsg) { }
    }
}
