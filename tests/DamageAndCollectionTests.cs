using System.Linq;
using NUnit.Framework;
using WM5Pearl.PearlUserControls;
using WM5Pearl.PearlUserControls.Charges;
using WM5Pearl.PearlUserControls.CheckIn;
using WM5Pearl.PearlUserControls.CollectionCheckIn;
using WM5Pearl.PearlUserControls.CounterProducts;
using WM5Pearl.PearlUserControls.Damage;

namespace Tests
{
    /// <summary>
    /// Damage maintenance and the damage editor; the collection check-in, counter products and the
    /// accident question that check-ins lead to.
    /// </summary>
    public class DamageAndCollectionTests : DesktopTest
    {
        /// <summary>
        /// Single throws unless exactly one agreement has this document number.
        /// </summary>
        private MerlinServer.Agreement Agreement(string doc)
        {
            return app.Server.Data.Agreements.Single(a => a.Doc == doc);
        }

        private MerlinServer.Vehicle Vehicle(string mva)
        {
            return app.Server.Data.Vehicles.Single(v => v.Mva == mva);
        }

        private string StoredDamage(string mva)
        {
            // Takes the first damage attribute after the vehicle's mva, so this relies on damage
            // following mva within that vehicle's element. An mva absent from the state gives
            // IndexOf -1, and Substring then throws.
            string state = app.Server.StateXml();
            int at = state.IndexOf("mva=\"" + mva + "\"");
            return System.Text.RegularExpressions.Regex.Match(state.Substring(at), "damage=\"([^\"]*)\"").Groups[1].Value;
        }

        [Test]
        public void DamageMaintenanceAddsRemovesAndMarksMissingOnTheVehicle()
        {
            app.LogOnToMainMenu();
            app.Type("b1000001\r");
            Assert.IsInstanceOf<VehicleDetailDamage>(app.Screen);
            app.Type("d");
            Assert.IsInstanceOf<DamageEditor>(app.Screen);

            app.Type("a");                   // whole vehicle: front bumper panel
            app.Type("a");                   // its damage area
            app.Type("a");                   // scratched
            app.Type("b2");                  // two medium
            app.Enter();
            app.Type("ny");                  // not known, chargeable: back at the whole vehicle
            app.Type("fa");                  // front right door, its area
            app.Type("a");                   // scratched: one small there already
            app.Type("a0");
            app.Enter();
            app.Type("ga");                  // rear bumper
            app.Type("d");                   // missing
            app.Type("y");
            app.Enter();
            app.Type("ny");
            app.Enter();                     // leave the editor
            Assert.IsInstanceOf<VehicleDetailDamage>(app.Screen);
            app.Type("a4711\rc8822\re");     // IRF and reference numbers, end maintenance

            Assert.IsInstanceOf<IdVehicleDamage>(app.Screen);
            // Order does not matter; the stored damage is a comma-separated list.
            CollectionAssert.AreEquivalent(new[] { "FRBPS020", "BNNTC010", "RRBPM1" }, StoredDamage("1000001").Split(','));
            // The IRF and reference numbers typed at the vehicle detail are stored with the
            // damage.
            StringAssert.Contains("IRF 4711 REF 8822", app.Server.StateXml());
        }

        [Test]
        public void ADocumentNumberIsRefusedWhereAVehicleIsExpected()
        {
            app.LogOnToMainMenu();
            // A document number typed into the vehicle field of damage maintenance is refused.
            app.Type("b\r300000001\r");
            Assert.IsInstanceOf<ErrorControl>(app.Screen);
            StringAssert.Contains("only be displayed for MVAs", app.Text);
        }

        [Test]
        public void ACollectionIsCheckedInWithTheFeeTypeAndAmountEntered()
        {
            app.LogOnToMainMenu();
            app.Type("c1000003\r");
            Assert.IsInstanceOf<WM5Pearl.PearlUserControls.VehicleDetailCollection>(app.Screen);
            app.Enter();
            Assert.IsInstanceOf<CheckInCollection>(app.Screen);
            app.Type("8300\r");              // 300 km of the 576 that 6/8 of the tank gives
            StringAssert.Contains("+/- 2.5", app.Text);
            app.Type("6\rn\r\ry\r");         // fuel, refuelled, preference, no damage to view
            Assert.IsInstanceOf<CollectionFee>(app.Screen);
            StringAssert.Contains("35.00", app.Text);
            // 35.00 was proposed, but fee type "a" and 40 are typed over it, and 40 is what gets
            // sent.
            app.Type("a\r40\r");
            Assert.IsInstanceOf<ChargeSummary>(app.Screen);
            app.Type("h");

            MerlinServer.CheckIn checkIn = Agreement("300000004").CheckIn;
            Assert.AreEqual("Y", checkIn.Col);
            Assert.AreEqual("A", checkIn.Colt);
            Assert.AreEqual(40.0, checkIn.ColFee.Value, 0.001);
        }

        [Test]
        public void CounterProductsAreAskedForBeforeTheCheckInAndSentWithIt()
        {
            app.LogOnToMainMenu();
            app.Type("a1000004\r");
            app.Enter();
            app.Type("21500\r8\rn\r\r");
            app.Enter();                     // the vehicle's damage first
            app.Enter();
            Assert.IsInstanceOf<CounterProductsControl>(app.Screen, "unknown statuses must be set");
            StringAssert.Contains("GPS", app.Text);
            app.Type("aab");                 // CST: OK then damaged; GPS: OK
            app.Enter();                     // back to the entry
            Assert.IsInstanceOf<CheckInNormal>(app.Screen);
            app.Enter();
            Assert.IsInstanceOf<ChargeSummary>(app.Screen);
            app.Type("h");

            // Each product goes as code:status. The later key for CST wins, so it is sent as D.
            CollectionAssert.AreEquivalent(new[] { "CST00001:D", "GPS12345:O" }, Agreement("300000005").CheckIn.Products);
        }

        [Test]
        public void NewDamageInACheckInRaisesTheAccidentQuestion()
        {
            app.LogOnToMainMenu();
            app.Type("a1000001\r");
            app.Enter();
            app.Type("12400\r6\rn\r\r");
            Assert.IsInstanceOf<DamageEditor>(app.Screen);
            app.Type("aaab1");
            app.Enter();
            app.Type("ny");
            app.Enter();
            Assert.IsInstanceOf<LegalQuestions>(app.Screen);
            // Answering yes is sent as Tpi "Y".
            app.Type("y\r");
            Assert.IsInstanceOf<CheckInNormal>(app.Screen);
            app.Enter();
            app.Type("h");

            Assert.AreEqual("Y", Agreement("300000001").CheckIn.Tpi);
            CollectionAssert.Contains(Agreement("300000001").CheckIn.Edits, "FRBPsm1kn");
        }
    }
}
