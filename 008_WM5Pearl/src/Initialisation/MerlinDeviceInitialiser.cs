/*
 * Startup for the device build. It installs a caching device-ID source before the shared
 * initialisation runs, and turns the volume to maximum unless a suppression file is present.
 */
using System.IO;
using WM5Pearl.Navigation;
using WM5PearlClassLibrary.DeviceID;
using WMDeviceSpecific.Device;
using VelreNexUtilities;

namespace WM5Pearl.Initialisation
{
    public class MerlinDeviceInitialiser : MerlinInitialiserBase
    {
        private static readonly string SOUND_SUPPRESSION_FILE = "nosound.txt";

        public override void Initialise(IMainForm mainControl)
        {
            // The device ID source is set before base.Initialise, so every later startup step runs
            // with it in place.
            DeviceIDSingleton.Device = new DeviceIDCaching(new PhoneDevice());
            base.Initialise(mainControl);
        }

        protected override void SetVolume()
        {
            if (AllowSoundAdjustment())
            {
                AudioHelper.SetVolumeToMax();
            }            
        }

        private static bool AllowSoundAdjustment()
        {
            // If nosound.txt exists in the application folder, the volume is left as it is.
            return !File.Exists(SoundAdjustmentSuppressionFile());
        }

        private static string SoundAdjustmentSuppressionFile()
        {
            return string.Format("{0}\\{1}", CommonFunctions.AppPath, SOUND_SUPPRESSION_FILE); 
        }
    }
}
