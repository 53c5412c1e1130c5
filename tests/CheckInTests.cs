/*
 * Drives the desktop program through whole check-ins, with a fresh program and replacement server
 * for each test from DesktopTest. Each test logs on to the main menu, types keys as a user would,
 * and checks which screen is on top and what it shows. The screen's texts come from app.Text,
 * joined by " | ", and Reverse reorders them so each label comes before its value. Amounts blink,
 * so they are waited for with WaitFor before they are read. At the end, each test checks the
 * check-in the server recorded on the agreement that Agreement finds.
 */
using System;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using WM5Pearl.PearlUserControls;
using WM5Pearl.PearlUserControls.Charges;
using WM5Pearl.PearlUserControls.CheckIn;
using WM5PearlClassLibrary;

namespace Tests
{
    /// <summary>
    /// Check-in from the main menu: identify the vehicle, choose the document, the vehicle detail,
    /// the check-in entry, the charges (cash, refunds) and the confirmation.
    /// </summary>
    public class CheckInTests : DesktopTest
    {
        /// <summary>
        /// Reads the agreement straight from the server's data by its document number. Single
        /// throws when none or more than one matches, so a wrong number fails the test instead of
        /// checking another record.
        /// </summary>
        private MerlinServer.Agreement Agreement(string doc)
        {
            return app.Server.Data.Agreements.Single(a => a.Doc == doc);
        }

        [Test]
        public void AVehicleIsCheckedInFromItsNumberToTheFinalisedAgreement()
        {
            app.LogOnToMainMenu();
            // The first field takes the vehicle number, ended by Enter; a vehicle with an open
            // agreement goes straight to its vehicle detail.
            app.Type("a1000001\r");
            Assert.IsInstanceOf<VehicleDetailCheckIn>(app.Screen);
            StringAssert.Contains("JONES,ANNA", app.Text);

            app.Enter();
            Assert.IsInstanceOf<CheckInNormal>(app.Screen);
            app.Type("12400\r6\rn\r\r");     // km, fuel eighths, refuelled, fuel preference
            Assert.IsInstanceOf<DamageEditor>(app.Screen, "the vehicle's damage is shown before it is checked in");
            app.Enter();
            Assert.IsInstanceOf<CheckInNormal>(app.Screen);
            app.Enter();                     // check in
            Assert.IsInstanceOf<ChargeSummary>(app.Screen);
            // The amount due blinks, so this waits for a tick that shows it before the text is
            // read.
            app.WaitFor("AMOUNT DUE");
            // The summary's texts are reversed so the label comes before its value, which the
            // expected text relies on.
            StringAssert.Contains("AMOUNT DUE | GBP116.00", Reverse(app.Text));

            app.Type("fa50\ry\r");           // deductions, cash payment, 50, confirmed
            app.WaitFor("AMOUNT DUE");
            // The 116.00 due less the 50 paid in cash leaves 66.00.
            StringAssert.Contains("AMOUNT DUE | GBP66.00", Reverse(app.Text));

            // 'h' finishes the charges; by the time the confirmation shows, the server has closed
            // the agreement and stored the km and cash.
            app.Type("h");
            Assert.IsInstanceOf<CheckInConfirm>(app.Screen);
            StringAssert.Contains("Check-in successful", app.Text);
            Assert.IsFalse(Agreement("300000001").IsOpen);
            Assert.AreEqual(12400, Agreement("300000001").CheckIn.Km);
            Assert.AreEqual(50.0, Agreement("300000001").CheckIn.CashPaid, 0.001);
            app.Type("y\r");
            Assert.IsInstanceOf<IdVehicleCheckIn>(app.Screen);

            // The identify screen is already open, so only the number is typed; the same vehicle
            // now has nothing to check in.
            app.Type("1000001\r");
            Assert.IsInstanceOf<ErrorControl>(app.Screen, "the vehicle has no open agreement any more");
        }

        [Test]
        public void TwoAgreementsOnARegistrationAreChosenFromAndCheckedInAsAnExchange()
        {
            app.LogOnToMainMenu();
            app.Type("a\r\rLC22DEF\r");      // past the vehicle and document fields to the registration
            Assert.IsInstanceOf<DocumentSelectionForCheckIn>(app.Screen);
            StringAssert.Contains("BROWN, LUCY", app.Text);
            app.Type("a");
            StringAssert.Contains("PATEL,RAJ", app.Text);

            app.Type("a");                   // vehicle exchange
            Assert.IsInstanceOf<OptionSelection>(app.Screen);
            StringAssert.Contains("Mechanical", app.Text);
            app.Type("b");
            // The chosen exchange reason reaches the server below as the check-in's Vexc "B", with
            // Cet "VEX".
            Assert.IsTrue(DataCache.IsVehicleExchange);

            app.Enter();
            app.Type("30600\r8\ry\r");
            app.Enter();                     // leaves the damage editor
            app.Enter();                     // check in
            app.Type("h");
            Assert.IsInstanceOf<CheckInConfirm>(app.Screen);
            Assert.AreEqual("VEX", Agreement("300000002").CheckIn.Cet);
            Assert.AreEqual("B", Agreement("300000002").CheckIn.Vexc);
        }

        [Test]
        public void TheEntryTakesADelayedTimeAndQuestionsLowMileageAndBadFuel()
        {
            app.LogOnToMainMenu();
            app.Type("a\r300000003\r");
            app.Enter();
            app.Type("a");                   // time: delayed
            DateTime delayed = DateTime.Now.AddHours(-12);     // after the check-out, a day ago
            // Day, hour and minute are typed as two digits each, each ended by Enter. No seconds
            // are entered, so the expected time below has zero seconds.
            app.Type(delayed.Day.ToString("00") + "\r" + delayed.Hour.ToString("00") + "\r" + delayed.Minute.ToString("00") + "\r");
            app.Type("30000\r");             // lower than at check-out
            StringAssert.Contains("Correct ?", app.Text);
            // The fuel box is taken before typing on, so its text can be read whichever control
            // has the focus afterwards.
            System.Windows.Forms.Control fuel = app.Screen.Controls.Find("txtFuelUsed", true).Single();
            app.Type("y\r9\r");
            Assert.AreEqual("", fuel.Text, "fuel is counted in eighths: 9 is refused");
            app.Type("8\r");
            Assert.AreEqual("8", fuel.Text);
            app.Type("n\r\r");
            app.Enter();                     // leaves the damage editor
            app.Enter();
            app.Type("h");

            MerlinServer.CheckIn checkIn = Agreement("300000003").CheckIn;
            Assert.AreEqual("Delayed", checkIn.Dot);
            Assert.AreEqual(new DateTime(delayed.Year, delayed.Month, delayed.Day, delayed.Hour, delayed.Minute, 0), checkIn.In);
            Assert.AreEqual(30000, checkIn.Km);
        }

        [Test]
        public void TheTypedFuelPreferenceIsSentAndCashBeyondTheBalanceIsRefundedOnAnHQSlip()
        {
            app.LogOnToMainMenu();
            app.Type("a\r300000003\r");
            app.Enter();
            app.Type("30600\r8\rn\r");
            Assert.AreEqual("N", app.Screen.Controls.Find("txtFuelPref", true).Single().Text, "the proposed fuel preference");
            app.Type("g\r");                 // typed over it
            app.Enter();
            app.Enter();
            app.WaitFor("AMOUNT DUE");
            StringAssert.Contains("AMOUNT DUE | GBP16.00", Reverse(app.Text));
            // Paying 500 against the 16.00 due leaves cash beyond the balance, which brings up the
            // refund choice showing HQ.
            app.Type("fa500\ry\r");
            StringAssert.Contains("HQ", app.Text);
            // 'k' picks the HQ refund; it is kept in DataCache.RefundType and sent as the
            // check-in's Rft.
            app.Type("k");
            StringAssert.Contains("(HQ Refund)", app.Text);
            Assert.AreEqual("HQ", DataCache.RefundType);
            app.Type("h");
            Assert.AreEqual("HQ", Agreement("300000003").CheckIn.Rft);
            Assert.AreEqual("G", Agreement("300000003").CheckIn.Fcpu);
        }

        [Test]
        public void TheTimerBlinksTheDamageWarningAndNothingIsOfferedForPrinting()
        {
            app.LogOnToMainMenu();
            app.Type("a1000001\r");
            // Found by name among all descendants of the current screen.
            System.Windows.Forms.Control damage = app.Screen.Controls.Find("picDamage", true).Single();
            bool before = damage.Visible;
            app.Pump(100);                   // about a second: the 750 ms timer ticks once
            // Only a change of visibility is checked, so the test holds whether the picture
            // started shown or hidden.
            Assert.AreNotEqual(before, damage.Visible);

            app.Enter();
            app.Type("12400\r6\rn\r\r");
            app.Enter();
            app.Enter();
            StringAssert.DoesNotContain("Print", app.Text, "the desktop's NullPrinter prints nothing");
        }

        /// <summary>The summary lists its lines bottom up; this puts a line's label before its value.</summary>
        private static string Reverse(string text)
        {
            // Splits on the same " | " that app.Text joins with, reverses the pieces and joins
            // them again; for example "GBP116.00 | AMOUNT DUE" becomes "AMOUNT DUE | GBP116.00".
            return string.Join(" | ", Enumerable.Reverse(text.Split(new[] { " | " }, StringSplitOptions.None)));
        }
    }
}
