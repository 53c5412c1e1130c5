using System.IO;
using System.Linq;
using System.Windows.Forms;
using MainMenu = WM5Pearl.PearlUserControls.MainMenu;
using NUnit.Framework;
using WM5Pearl.PearlUserControls;
using WM5Pearl.PearlUserControls.CheckIn;
using WM5Pearl.PearlUserControls.Login;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.DeviceID;

namespace Tests
{
    /// <summary>
    /// The handheld program: its start with the phone's serial, the printer pairing scan on the
    /// logged-in hub, scans on the screens that take them, printing and the phone switch.
    /// </summary>
    public class HandheldTests : DesktopTest
    {
        /// <summary>
        /// The address every pairing scan uses; the receipt test looks for it in the printed
        /// output, so both must stay the same.
        /// </summary>
        private const string PrinterAddress = "0012F3A4B5C6";

        /// <summary>
        /// Start returns a Handheld, so this cast always holds in this fixture; Scan and Answer are
        /// called through it.
        /// </summary>
        private Handheld handheld
        {
            get { return (Handheld)app; }
        }

        /// <summary>
        /// Every test in this fixture runs against the handheld program rather than the desktop
        /// one.
        /// </summary>
        protected override Desktop Start()
        {
            return new Handheld();
        }

        /// <summary>
        /// The hub opens the main menu only after a printer is paired, so any test that needs the
        /// menu comes through here. The assert stops a test early if pairing stops working.
        /// </summary>
        private void LogOnAndPairPrinter()
        {
            app.Type("1001\r1111\r");
            handheld.Scan(PrinterAddress);
            Assert.IsInstanceOf<MainMenu>(app.Screen);
        }

        [Test]
        public void TheHandheldStartsOnTheLoginWithThePhonesSerialAndWaitsForAPrinterScanOnceLoggedOn()
        {
            Assert.IsInstanceOf<Login>(app.Screen);
            StringAssert.Contains("Device: PEARL0001", app.Text);

            app.Type("1001\r1111\r");
            Assert.IsInstanceOf<LoggedIn>(app.Screen);
            StringAssert.Contains("Scan printer", app.Text);
        }

        [Test]
        public void OnlyAPrinterAddressScannedOnTheHubPairsThePrinterAndOpensTheMainMenu()
        {
            app.Type("1001\r1111\r");
            // This scan has a vehicle's shape, and the hub refuses it; Enter returns to the hub
            // with no printer paired.
            handheld.Scan("1000001");
            Assert.IsInstanceOf<ErrorControl>(app.Screen);
            StringAssert.Contains("not a printer address", app.Text);
            app.Enter();
            Assert.IsInstanceOf<LoggedIn>(app.Screen);

            handheld.Scan(PrinterAddress);
            Assert.IsInstanceOf<MainMenu>(app.Screen);
        }

        [Test]
        public void AScanIsReadAsWhatItsLengthMakesItOnTheScreenThatTakesIt()
        {
            LogOnAndPairPrinter();
            // On the check-in screen the same seven-digit code is read as a vehicle.
            app.Type("a");
            handheld.Scan("1000001");
            Assert.IsInstanceOf<VehicleDetailCheckIn>(app.Screen);
            StringAssert.Contains("JONES,ANNA", app.Text);

            // Two steps back lead to the main menu: first the identify screen, then the menu.
            app.GoBack();
            app.GoBack();
            app.Type("b");
            // A nine-digit scan has a document's shape, and damage maintenance refuses it.
            handheld.Scan("300000002");
            Assert.IsInstanceOf<ErrorControl>(app.Screen, "damage maintenance takes vehicles only");
            StringAssert.Contains("Document code 300000002 was scanned", app.Text);

            app.Enter();
            app.GoBack();
            app.Type("fa");
            // A bay-shaped code on the counting screen adds nothing; only the vehicle scan after
            // it is counted.
            handheld.Scan("B07");
            StringAssert.DoesNotContain("added to INV", app.Text, "a bay number is no vehicle to count");
            handheld.Scan("1000002");
            StringAssert.Contains("Vehicle 1000002 added to INV", app.Text);
        }

        [Test]
        public void ACheckInPrintsTheReceiptOnThePairedPrinter()
        {
            // Printed documents are appended to one file across runs, so only what this check-in
            // adds after the old length is read. On a first run the file may not exist yet, hence
            // 0.
            long printedBefore = File.Exists(Handheld.PrintedDocuments) ? new FileInfo(Handheld.PrintedDocuments).Length : 0;
            LogOnAndPairPrinter();
            app.Type("a");
            handheld.Scan("1000001");
            app.Enter();
            app.Type("12400\r6\rn\r\r");
            app.Enter();                     // leaves the damage editor
            app.Enter();                     // check in
            app.Type("h");
            StringAssert.Contains("Has the customer signed the receipt?", app.Text);
            app.Type("y\rn\r");
            StringAssert.Contains("Check-in successful", app.Text);

            string printed;
            using (FileStream file = File.OpenRead(Handheld.PrintedDocuments))
            {
                file.Seek(printedBefore, SeekOrigin.Begin);
                printed = new StreamReader(file).ReadToEnd();
            }
            StringAssert.Contains("Printed on printer " + PrinterAddress, printed);
            StringAssert.Contains("CHECK-IN RECEIPT", printed);
            StringAssert.Contains("AMOUNT DUE                116.00 GBP", printed);
            // Checking in also closes the agreement on the server.
            Assert.IsFalse(app.Server.Data.Agreements.Single(a => a.Doc == "300000001").IsOpen);
        }

        [Test]
        public void ThePhoneIsSwitchedOnAndOffFromTheLoginAfterTheUserAgrees()
        {
            // Both icons are looked up once and checked after each tap. Visibility changes must
            // therefore happen on these same controls.
            Control on = app.Screen.Controls.Find("phoneIcon", true)[0];
            Control off = app.Screen.Controls.Find("phoneOffIcon", true)[0];
            app.Pump(150);                   // the login reads the phone's state on a thread, its icon blinking
            Assert.IsTrue(off.Visible, "the phone starts off");

            // The answer is set before the tap because the tap raises the question. Declining
            // leaves the phone off.
            handheld.Answer(DialogResult.No);
            app.Tap("phoneOffIcon");
            Assert.IsFalse(DeviceIDSingleton.Device.PhoneIsActive);

            handheld.Answer(DialogResult.Yes);
            app.Tap("phoneOffIcon");
            Assert.IsTrue(DeviceIDSingleton.Device.PhoneIsActive);
            Assert.IsTrue(on.Visible && !off.Visible);
            // Switching on also sets the start-up setting, and switching off clears it again.
            Assert.IsTrue(Settings.Config.EnablePhoneOnStartUp);

            handheld.Answer(DialogResult.Yes);
            app.Tap("phoneIcon");
            Assert.IsFalse(DeviceIDSingleton.Device.PhoneIsActive);
            Assert.IsTrue(off.Visible);
            Assert.IsFalse(Settings.Config.EnablePhoneOnStartUp);
        }
    }
}
