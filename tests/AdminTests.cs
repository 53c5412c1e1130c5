using System;
using System.IO;
using System.Linq;
using System.Threading;
using NUnit.Framework;
using VelreNexUtilities;
using WM5Pearl.PearlUserControls;
using WM5Pearl.PearlUserControls.Admin;
using WM5Pearl.PearlUserControls.Common;
using WM5Pearl.PearlUserControls.Login;
using Keys = System.Windows.Forms.Keys;

namespace Tests
{
    /// <summary>
    /// The admin menu (PINs, users, roles, the software update launch) and the breakout key.
    /// </summary>
    public class AdminTests : DesktopTest
    {
        private MerlinServer.User ServerUser(string id)
        {
            // Server-side IDs carry a "GB" prefix that the tests leave out. The result is null
            // once the user is deleted, and SingleOrDefault throws if two users share an ID.
            return app.Server.Data.Users.SingleOrDefault(u => u.Id == "GB" + id);
        }

        /// <summary>The user taps a box of the current screen and types over what it holds.</summary>
        private void Retype(string box, string text)
        {
            // This throws if no control of that name is on the current screen, or if it is not a
            // TextBox. SelectAll makes the typed text replace the old value instead of adding to
            // it.
            System.Windows.Forms.TextBox field = (System.Windows.Forms.TextBox)app.Screen.Controls.Find(box, true)[0];
            field.Focus();
            field.SelectAll();
            app.Type(text);
        }

        [Test]
        public void AUserChangesTheirOwnPin()
        {
            app.LogOnToMainMenu();
            app.Type("g");
            Assert.IsInstanceOf<AdminMainMenu>(app.Screen);
            app.Type("a");
            Assert.IsInstanceOf<ChangePIN>(app.Screen);
            app.Type("9999\r");              // a wrong old PIN
            Assert.IsInstanceOf<ErrorControl>(app.Screen);
            app.Enter();
            app.Type("\b\b\b\b1111\r5555\r5556\r");   // new PINs that differ start again
            // The mismatched pair saved nothing, so the server still holds the old PIN.
            Assert.AreEqual("1111", ServerUser("1001").Pin);
            app.Type("55554\b");            // a wrong digit taken back keeps the old PIN accepted
            app.Type("\r5555\r");
            StringAssert.Contains("PIN Changed", app.Text);
            Assert.AreEqual("5555", ServerUser("1001").Pin);
        }

        [Test]
        public void AResetPinMustBeChangedAtTheNextLogon()
        {
            app.LogOnToMainMenu();
            app.Type("gb1003\ry");
            Retype("txtUserId", "1002\r");  // another ID after the confirmation is looked up again
            StringAssert.Contains("Tom Reed", app.Text);
            app.Type("y\r7777\r7777\r");
            StringAssert.Contains("Success", app.Text);
            // Resetting a PIN marks it expired on the server. The log-on below depends on that.
            Assert.IsTrue(ServerUser("1002").PinExpired);

            app.Enter();
            app.GoBack();
            app.Type("h");                   // log off
            app.Type("1002\r7777\r");
            app.Enter();                     // past the "expired" message
            Assert.IsInstanceOf<ChangePIN>(app.Screen);
        }

        [Test]
        public void AUserIsAddedWithARoleFromThePicker()
        {
            app.LogOnToMainMenu();
            app.Type("gc");
            Assert.IsInstanceOf<OptionSelection>(app.Screen);
            StringAssert.Contains("Station Manager", app.Text);
            app.Type("b");                   // Senior Agent
            Assert.IsInstanceOf<AddUser>(app.Screen);
            app.Type("1005\rAmy\rWood\r6666\r6666\r");
            StringAssert.Contains("User Added", app.Text);
            // The server keeps the role as a code, not as the name shown in the picker.
            Assert.AreEqual("MRB", ServerUser("1005").Role);
            Assert.AreEqual("6666", ServerUser("1005").Pin);
        }

        [Test]
        public void ASupervisorChangesALowerRoleOnly()
        {
            app.LogOnToMainMenu("1004", "4444");
            app.Type("gd");
            Assert.IsInstanceOf<ChangeUser>(app.Screen);
            app.Type("1002\r");
            StringAssert.Contains("Tom Reed", app.Text);
            app.Type("a");                   // the role letter opens the picker
            StringAssert.DoesNotContain("Station Manager", app.Text, "only roles at or below the supervisor's");
            app.Type("b");
            app.Enter();
            Assert.AreEqual("MRB", ServerUser("1002").Role);

            app.Enter();
            app.Type("d1001\r");             // the station manager ranks higher
            app.Type("a");
            // The role is unchanged, so the supervisor's key press had no effect on a
            // higher-ranked user.
            Assert.AreEqual("MRD", ServerUser("1001").Role);
        }

        [Test]
        public void ADeletedUserCanNoLongerLogOn()
        {
            app.LogOnToMainMenu();
            app.Type("ge1002\ry");
            Retype("txtUserId", "1003\r");  // another ID after the confirmation is looked up first
            // Both users still exist, so the first confirmation deleted nothing.
            Assert.IsNotNull(ServerUser("1002"));
            Assert.IsNotNull(ServerUser("1003"));
            StringAssert.Contains("Paul West", app.Text);
            app.Type("y\r");
            Assert.IsNull(ServerUser("1003"));
            app.Enter();
            app.GoBack();
            // This logs off and then tries to log on again as the deleted user.
            app.Type("h1003\r3333\r");
            Assert.IsInstanceOf<ErrorControl>(app.Screen);
        }

        [Test]
        public void TheBreakoutKeyLeavesTheProgramOnlyWithTheSupervisorPin()
        {
            // The supervisor PIN comes from opin.txt in the program folder. The file is removed in
            // the finally block so other tests never find it.
            string pinFile = Path.Combine(CommonFunctions.AppPath, "opin.txt");
            File.WriteAllText(pinFile, "2468\n");
            try
            {
                app.LogOnToMainMenu();
                app.Key(Keys.F12);
                Assert.IsInstanceOf<BreakOut>(app.Screen);
                app.Type("1357\r");
                Assert.IsInstanceOf<MainMenu>(app.Screen, "a wrong PIN goes back");

                app.Key(Keys.F12);
                app.Type("2468\r");
                Assert.IsTrue(app.ShutDown, "the program shut down");
            }
            finally
            {
                // File.Delete does not throw when the file is already gone.
                File.Delete(pinFile);
            }
        }

        [Test]
        public void TheSoftwareUpdateIsOfferedWhenItsProgramExistsAndStartsIt()
        {
            app.LogOnToMainMenu();
            app.Type("g");
            // The update option stays hidden while AutoUpdateStartup.xml is absent from the
            // program folder.
            StringAssert.DoesNotContain("Update Merlin Software", app.Text);
            app.GoBack();

            // A fresh GUID gives the marker a unique name, so a file left by an earlier run cannot
            // pass the test.
            string marker = Path.Combine(Path.GetTempPath(), "merlin-update-" + Guid.NewGuid().ToString("N"));
            string updater = marker + ".sh";
            string startup = Path.Combine(CommonFunctions.AppPath, "AutoUpdateStartup.xml");
            File.WriteAllText(updater, "#!/bin/sh\ntouch " + marker + "\n");
            File.WriteAllText(startup, "<AutoUpdateStartup><Path>" + updater + "</Path></AutoUpdateStartup>");
            // The script needs its execute bit before the program starts it, so the test waits for
            // chmod to finish. This step, like /bin/sh, needs a Unix-like host.
            System.Diagnostics.Process.Start("chmod", "+x " + updater).WaitForExit();
            try
            {
                app.Type("g");
                StringAssert.Contains("Update Merlin Software", app.Text);
                app.Type("g");
                Assert.IsTrue(app.ShutDown, "the program shut down for the update");
                // The updater runs as a separate process after shutdown, so the test polls for up
                // to 50 × 100 ms = 5 s.
                for (int i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
                Assert.IsTrue(File.Exists(marker), "the updater was started");
            }
            finally
            {
                // The marker may never have been created. Deleting a missing file does not throw,
                // so the other files are still removed.
                File.Delete(startup);
                File.Delete(updater);
                File.Delete(marker);
            }
        }
    }
}
