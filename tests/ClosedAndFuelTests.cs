using System.Linq;
using NUnit.Framework;
using WM5Pearl.PearlUserControls;
using WM5Pearl.PearlUserControls.Charges;
using WM5Pearl.PearlUserControls.CounterProducts;
using WM5Pearl.PearlUserControls.FuelReconcilliation;
using WM5Pearl.PearlUserControls.ViewClosedDocuments;

namespace Tests
{
    /// <summary>
    /// Viewing closed rentals (documents, charges, counter products, the confirm screen's IRF and
    /// change to cash) and fuel reconciliation of recently closed ones.
    /// </summary>
    public class ClosedAndFuelTests : DesktopTest
    {
        /// <summary>
        /// Single throws unless exactly one agreement has this document number.
        /// </summary>
        private MerlinServer.Agreement Agreement(string doc)
        {
            return app.Server.Data.Agreements.Single(a => a.Doc == doc);
        }

        [Test]
        public void AClosedRentalIsFoundByVehicleAndItsIRFRecorded()
        {
            app.LogOnToMainMenu();
            app.Type("d1000005\r");
            Assert.IsInstanceOf<DocumentSelectionViewClosed>(app.Screen);
            app.Type("b");
            Assert.IsInstanceOf<VehicleDetailClosed>(app.Screen);
            app.Enter();
            Assert.IsInstanceOf<ViewDocument>(app.Screen);
            StringAssert.Contains("KING,OLIVIA", app.Text);

            app.Type("b");                   // charges
            Assert.IsInstanceOf<ChargeSummaryClosed>(app.Screen);
            StringAssert.Contains("REFUND DUE", app.Text);
            app.Type("kh");                  // refunded by HQ, on to the confirmation
            Assert.IsInstanceOf<ViewConfirmClosed>(app.Screen);

            app.Type("123456\ry\rf");        // IRF number, signed, next rental
            Assert.IsInstanceOf<MainMenu>(app.Screen);
            Assert.AreEqual("123456", Agreement("300000010").CheckIn.IrfNumber);
            Assert.AreEqual("Y", Agreement("300000010").CheckIn.IrfSigned);
        }

        [Test]
        public void AnOutstandingBalanceIsChangedToCash()
        {
            app.LogOnToMainMenu();
            // The empty vehicle field is skipped, and the rental is found by its document number.
            app.Type("d\r300000011\r");
            app.Enter();
            app.Type("b");
            app.WaitFor("AMOUNT DUE");
            StringAssert.Contains("AMOUNT DUE", app.Text);
            app.Type("h");
            Assert.IsInstanceOf<ViewConfirmClosed>(app.Screen);
            app.Type("e");
            app.Type("y\rf");
            // After the change to cash, the cash amount sent is above zero.
            Assert.Greater(Agreement("300000011").CheckIn.VcrCash, 0.0);
        }

        [Test]
        public void ClosedCounterProductsAreShownReadOnly()
        {
            app.LogOnToMainMenu();
            app.Type("d1000006\r");
            app.Enter();
            app.Type("d");
            Assert.IsInstanceOf<CounterProductsControl>(app.Screen);
            StringAssert.Contains("GPS", app.Text);
            app.Type("a");
            // The status is read from the cached rental agreement, not from the server's data.
            Assert.AreEqual(WM5PearlClassLibrary.CounterProducts.ProductStatus.Lost, WM5PearlClassLibrary.DataCache.CurrentRentalAgreement.CounterProducts[0].Status);
        }

        [Test]
        public void AVehicleWithoutClosedRentalsIsRefused()
        {
            app.LogOnToMainMenu();
            app.Type("d1000007\r");
            Assert.IsInstanceOf<ErrorControl>(app.Screen);
        }

        [Test]
        public void ARefuelIsReconciledAgainstTheClosedRental()
        {
            app.LogOnToMainMenu();
            app.Type("e1000005\r");
            Assert.IsInstanceOf<VehicleDetailFuel>(app.Screen);
            app.Type("c");
            Assert.IsInstanceOf<FuelRecon>(app.Screen);
            app.Type("\r");                  // an empty mileage goes nowhere
            Assert.IsInstanceOf<FuelRecon>(app.Screen);
            // Nothing is sent while the mileage is empty.
            Assert.IsNull(Agreement("300000011").Refuel);
            app.Type("45100\r");             // below the check-in reading: questioned
            // Focus moves to the confirmation field instead of on to the next entry.
            Assert.AreEqual("txtConfirmDistance", app.Focused.Name);
            app.Type("n\r");
            // Five backspaces clear 45100 before 45300 is typed. The values after it become By,
            // Quantity and Pump as asserted below, with 37.00 between Quantity and Pump.
            app.Type("\b\b\b\b\b45300\r1002\r25.5\r37.00\r4\r");
            Assert.IsInstanceOf<IdVehicleFuel>(app.Screen);

            MerlinServer.Refuel refuel = Agreement("300000011").Refuel;
            Assert.AreEqual("1002", refuel.By);
            Assert.AreEqual("25.5", refuel.Quantity);
            Assert.AreEqual("4", refuel.Pump);
            Assert.AreEqual("45300", refuel.Odometer);
        }

        [Test]
        public void NoRefuellingIsRecordedToo()
        {
            app.LogOnToMainMenu();
            app.Type("e1000006\r");
            app.Type("b");
            Assert.IsNotNull(Agreement("300000012").Refuel);
            // Choosing no refuelling still sends a refuel, with a quantity of zero.
            Assert.AreEqual(0.0, double.Parse(Agreement("300000012").Refuel.Quantity), 0.001);
        }
    }
}
