/*
 * Prepares shared application state for a desktop run, then lets the base initialiser work on the
 * main control. It fixes the thread culture to en-GB and marks the device as having no scanner and
 * allowing login without a scan. It resets user settings if asked, uses the machine host name as
 * the device ID, and installs a desktop stopwatch factory. Only after all of that does it call
 * base.Initialise.
 */
using WM5Pearl.Initialisation;
using VelreNexInterfaces;
using WM5PearlClassLibrary;
using WM5Pearl.Navigation;

namespace PCMerlin
{
    public class MerlinDesktopInitialiser : WM5Pearl.Initialisation.MerlinInitialiserBase
    {
        private bool doReset;

        public MerlinDesktopInitialiser() : this(false)
        {
        }

        public MerlinDesktopInitialiser(bool doReset)
        {
            this.doReset = doReset;
        }

        public override void Initialise(IMainForm mainControl)
        {
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");

            MerlinInitialiserBase.SetApplicationVersion();

            // Desktop stuff.
            WM5PearlClassLibrary.Settings.CanLoginWithoutScan = true;
            WM5PearlClassLibrary.Settings.HasScanner = false;

            WM5PearlClassLibrary.Settings.EnableUserSettings();

            // Settings are enabled before this point, so the reset acts on the user settings just
            // switched on.
            if (doReset)
            {
                WM5PearlClassLibrary.Settings.ResetUserSettings();
                // Cleared so that a second Initialise call on the same instance does not wipe the
                // user settings again.
                doReset = false;
            }

            string deviceId = System.Net.Dns.GetHostName();

            WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.Device = new WM5PearlClassLibrary.DeviceID.DeviceFromSettings(true, deviceId);

            BrivoBex.MessageTimerSingleton.StopWatchFactory = new DotNetDesktopStopWatch.DotNetStopWatchFactory();
            base.Initialise(mainControl);
        }
    }    
}
