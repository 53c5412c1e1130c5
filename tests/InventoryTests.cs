using System;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using WM5Pearl.PearlUserControls.Admin;
using WM5Pearl.PearlUserControls.ReadyLine;

namespace Tests
{
    /// <summary>
    /// The ready-line menu: vehicles counted into the station's inventory, put on and taken off the
    /// ready line, through the inventory web service (sent from its queue in the background).
    /// </summary>
    public class InventoryTests : DesktopTest
    {
        /// <summary>Waits for the facade's queue to deliver the expected number of requests.</summary>
        private MerlinServer.InventoryRecord[] Received(int count)
        {
            for (int i = 0; i < 100 && app.Server.Data.Inventory.Count < count; i++) Thread.Sleep(50);
            lock (app.Server.SyncRoot) return app.Server.Data.Inventory.ToArray();
        }

        [Test]
        public void VehiclesAreCountedIntoTheStationsInventory()
        {
            app.LogOnToMainMenu();
            app.Type("f");
            Assert.IsInstanceOf<ReadyLineMenu>(app.Screen);
            app.Type("a");
            Assert.IsInstanceOf<AddVehicleToInventory>(app.Screen);
            app.Type("1000002\r1000003\r");
            StringAssert.Contains("Vehicle 1000003 added to INV", app.Text);

            MerlinServer.InventoryRecord[] received = Received(2);
            Assert.AreEqual(new[] { "1000002", "1000003" }, received.SelectMany(r => r.Mvas).ToArray());
            Assert.IsTrue(received.All(r => r.Kind == "inventory" && r.Station == "LHR" && !r.Rejected));
        }

        [Test]
        public void AVehicleGoesOnTheReadyLineAndOffAgain()
        {
            app.LogOnToMainMenu();
            app.Type("fb");
            Assert.IsInstanceOf<AddVehicleToReadyLine>(app.Screen);
            app.Type("1000006\r");
            app.Type("B07");                 // a full bay number moves on by itself
            app.Type("x");                   // not a ready line
            Assert.AreEqual("", app.Focused.Text);
            app.Type("2");
            app.Type("33200\r\ry\r");      // mileage, fuel left full, smoking
            StringAssert.Contains("Vehicle 1000006 added to R/L", app.Text);

            MerlinServer.InventoryRecord added = Received(1).Single();
            Assert.AreEqual("C", added.Operation);
            StringAssert.StartsWith("B07", added.Bay);
            Assert.AreEqual("33200", added.Mileage);
            StringAssert.EndsWith("8", added.Fuel);
            Assert.IsTrue(app.Server.Data.Vehicles.Single(v => v.Mva == "1000006").Smoking);

            app.GoBack();
            app.Type("c1000006\r");
            StringAssert.Contains("Vehicle 1000006 removed", app.Text);
            Assert.AreEqual("D", Received(2)[1].Operation);
            Assert.IsNull(app.Server.Data.Vehicles.Single(v => v.Mva == "1000006").Bay);
        }

        [Test]
        public void AnUnknownVehicleIsRecordedAsRejected()
        {
            app.LogOnToMainMenu();
            app.Type("fa");
            app.Type("9999999\r");
            Assert.IsTrue(Received(1).Single().Rejected);
        }
    }
}
