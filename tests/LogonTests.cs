using System.Linq;
using Keys = System.Windows.Forms.Keys;
using BrivoBex;
using NUnit.Framework;
using VelreNexMessageLibrary.Requests;
using VelreNexMessageLibrary.Transport;
using WM5Pearl.PearlUserControls;
using WM5Pearl.PearlUserControls.Admin;
using WM5Pearl.PearlUserControls.CheckIn;
using WM5Pearl.PearlUserControls.Login;
using WM5PearlClassLibrary;

namespace Tests
{
    /// <summary>
    /// Desktop start, server check, registration, logon, the logged-in hub and its pickers, the
    /// main menu, logoff, the screen stack, keys and the error screen.
    /// </summary>
    public class LogonTests : DesktopTest
    {
        [Test]
        public void ARegisteredDesktopStartsAtLogonAndLogsOn()
        {
            Assert.IsInstanceOf<Login>(app.Screen);
            app.Type("1001\r1111\r");
            Assert.IsInstanceOf<LoggedIn>(app.Screen);
            Assert.IsTrue(Settings.CurrentUser.IsLoggedOn);
            Assert.AreEqual("LHR", Settings.CurrentLocation.RentalLocationMnemonic);
            StringAssert.Contains("LHR Zaltevex", app.Text);

            // Messages went through the status decorator to the DotNetHttp plug-in, timed.
            Assert.IsInstanceOf<HttpFacadeStatusDecorator>(HttpFacadeSingleton.HttpFacade);
            // This only proves that a time is read back for the login request, keyed by its type's
            // full name.
            Assert.GreaterOrEqual(MessageTimerSingleton.MessageTimer.GetMilliseconds(typeof(LoginRequest).FullName), 0);
        }

        [Test]
        public void AWrongPinIsCountedAndShownOnTheErrorScreen()
        {
            app.Type("1001\r9999\r");
            Assert.IsInstanceOf<ErrorControl>(app.Screen);
            app.Enter();
            Assert.IsInstanceOf<Login>(app.Screen);
            // After one wrong PIN the login shows the attempt counter at 1.
            StringAssert.Contains(" 1 |", app.Text, "the attempt counter");
            Assert.IsFalse(Settings.CurrentUser.IsLoggedOn);
        }

        [Test]
        public void AnExpiredPinLeadsToChangePin()
        {
            // User 1003 is refused with an expired PIN; dismissing the error leads to Change PIN
            // rather than back to the login.
            app.Type("1003\r3333\r");
            Assert.IsInstanceOf<ErrorControl>(app.Screen);
            app.Enter();
            Assert.IsInstanceOf<ChangePIN>(app.Screen);
        }

        [Test]
        public void TheHubChangesLocationAndReceiptLanguage()
        {
            app.Type("1001\r1111\r");
            app.Type("c");
            Assert.IsInstanceOf<OptionSelection>(app.Screen);
            StringAssert.Contains("LHB Budget", app.Text);
            // The second option switches both the location and the current brand.
            app.Type("b");
            Assert.IsInstanceOf<LoggedIn>(app.Screen);
            Assert.AreEqual("LHB", Settings.CurrentLocation.RentalLocationMnemonic);
            Assert.AreEqual("Budget", DataCache.CurrentBrand);

            app.Type("d");
            StringAssert.Contains("French", app.Text);
            app.Type("b");
            // The property name is spelled this way in the settings class.
            Assert.AreEqual("French", Settings.Config.CurrentLangauge.Name);
            StringAssert.Contains("French", app.Text);
        }

        [Test]
        public void TheMainMenuOffersTheUsersTasksAndLogoffReturnsToLogon()
        {
            app.LogOnToMainMenu("1002", "2222");
            Assert.IsInstanceOf<MainMenu>(app.Screen);
            app.Type("a");
            Assert.IsInstanceOf<IdVehicleCheckIn>(app.Screen);
            Assert.AreEqual(DataCache.CurrentProcessEnum.CheckIn, DataCache.CurrentProcess);

            app.GoBack();
            Assert.IsInstanceOf<MainMenu>(app.Screen);
            // Agent: check-in, damage, collection, closed, fuel, ready line, admin, logoff.
            app.Type("h");
            Assert.IsInstanceOf<Login>(app.Screen);
            Assert.IsFalse(Settings.CurrentUser.IsLoggedOn);
            app.Type("1001\r1111\r");
            Assert.IsInstanceOf<LoggedIn>(app.Screen);
        }

        [Test]
        public void TheHeaderShowsEachScreensPageAndBackReturnsDownTheStack()
        {
            app.LogOnToMainMenu();
            app.Type("a");
            Assert.AreEqual("28", app.PageNumber);
            app.Type("\r300000001\r");   // the vehicle number is left empty: on to the document
            Assert.IsInstanceOf<VehicleDetailCheckIn>(app.Screen, app.Text);
            string detailPage = app.PageNumber;
            app.GoBack();
            Assert.IsInstanceOf<IdVehicleCheckIn>(app.Screen);
            Assert.AreEqual("28", app.PageNumber);
            Assert.AreNotEqual("28", detailPage);
        }

        [Test]
        public void RestartAndClearKeysWorkOnAnyScreen()
        {
            app.LogOnToMainMenu();
            app.Type("a");
            app.Type("1234");
            Assert.AreEqual("1234", app.Focused.Text);
            // Delete empties the focused field, and End returns to the main menu from any screen.
            app.Key(Keys.Delete);
            Assert.AreEqual("", app.Focused.Text);
            app.Key(Keys.End);
            Assert.IsInstanceOf<MainMenu>(app.Screen);
        }
    }

    /// <summary>The server does not answer.</summary>
    public class ServerDownTests : DesktopTest
    {
        /// <summary>
        /// The fixture starts with no server answering, so the login must flag the failed
        /// connection before any logon attempt.
        /// </summary>
        protected override bool ServerUp { get { return false; } }

        [Test]
        public void TheLogonShowsTheOfflineIconAndRefusesToLogOn()
        {
            Assert.IsInstanceOf<Login>(app.Screen);
            Assert.IsTrue(DataCache.ConnectionFailed);
            Assert.IsNotNull(app.Header<System.Windows.Forms.PictureBox>("picHeaderImage").Image, "offline icon");
            app.Type("1001\r1111\r");
            Assert.IsInstanceOf<ErrorControl>(app.Screen);
            StringAssert.Contains("unavailable", app.Text);
        }
    }

    /// <summary>First start: the desktop has no device id yet.</summary>
    public class RegistrationTests : DesktopTest
    {
        protected override bool Registered { get { return false; } }

        [Test]
        public void AFirstStartRegistersTheDeviceAndSavesItsToken()
        {
            Assert.IsInstanceOf<RegisterDeviceAndLogin>(app.Screen);
            // The fields are country, user, PIN and two location mnemonics, each ended by Enter.
            app.Type("GB\r1001\r1111\rLHR\rLHB\r");
            Assert.IsInstanceOf<LoggedIn>(app.Screen);
            string token = Settings.Config.CurrentDevice.DeviceId;
            Assert.IsTrue(app.Server.Data.Devices.Any(d => d.Id == token && d.Kind == "desktop"));
            // Reloading from disk shows the token was written to the file, not only held in
            // memory.
            Settings.LoadConfiguration();
            Assert.AreEqual(token, Settings.Config.CurrentDevice.DeviceId, "the token is saved in Config.Xml");
        }
    }
}
