using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReplacementServer = MerlinServer.ReplacementServer;
using NUnit.Framework;
using VelreNexMessageLibrary;
using MessageSettingsConfigProvider = VelreNexMessageLibrary.Config.MessageSettingsConfigProvider;
using WM5Pearl.PearlUserControls;
using WM5PearlClassLibrary;

namespace Tests
{
    /// <summary>
    /// The desktop program as its user runs it: PCMerlin's MainForm (hosting MerlinControl with the
    /// desktop initialiser) in this process under Xvfb, against a replacement server started with
    /// the seed data. Keys go where Windows sends them: KeyDown to the form (KeyPreview, so
    /// MerlinControl.KeyDownHandler), then the character to the focused control.
    /// </summary>
    public class Desktop : IDisposable
    {
        public const string RegisteredDevice = "PC000001";

        public readonly ReplacementServer Server = new ReplacementServer();
        public readonly Form Form;
        private static readonly string UserSettingsHome = Path.Combine(Path.GetTempPath(), "merlin-tests-" + Guid.NewGuid().ToString("N"));

        static Desktop()
        {
            // The user settings (Config.Xml saved by the program) go to a folder of the tests' own.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", UserSettingsHome);
        }

        /// <summary>
        /// Starts the server and the program with RESET (the configuration beside the program);
        /// a registered desktop carries the seed's device id, as after a first start.
        /// </summary>
        public Desktop(bool registered = true, bool serverUp = true)
        {
            Server.Log = TextWriter.Null;
            Server.Start(0, null);
            if (!serverUp) Server.Stop();
            MessageSettings.Provider = new MessageSettingsConfigProvider(new MessageConfiguration
            {
                MerlinServletURL = Server.ServletUrl,
                HeartbeatURL = Server.HeartbeatUrl,
                MessageTimeout = 20000,
                VehicleInventoryService = Server.InventoryUrl
            });
            Settings.CurrentUser = new User();
            DataCache.ResetDocumentData();

            Form = new PCMerlin.MainForm(true, false);
            Form.Show();
            Pump();
            if (registered)
            {
                // What registering saved: the token and the device's locations.
                Device device = Settings.Config.CurrentDevice;
                device.DeviceId = RegisteredDevice;
                device.Location = "LHR";
                device.Brand = "Zaltevex";
                device.Locations.RentalLocations.Add(new VelreNexMessageLibrary.Requests.Location { RentalLocationMnemonic = "LHR", RentalLocationBrand = "Zaltevex" });
                device.Locations.RentalLocations.Add(new VelreNexMessageLibrary.Requests.Location { RentalLocationMnemonic = "LHB", RentalLocationBrand = "Budget" });
                Settings.SaveConfigurationSettings();
            }
            // Activated: the window manager would raise it when the window comes up.
            Merlin.ActivatedHandler();
            Pump();
        }

        /// <summary>MerlinControl's shutdown disposes it, which takes it off the form.</summary>
        public bool ShutDown
        {
            get { return Form.IsDisposed || Form.Controls.Count == 0; }
        }

        public MerlinControl Merlin
        {
            get { return (MerlinControl)Form.Controls[0]; }
        }

        /// <summary>The screen on top of MerlinControl's stack.</summary>
        public BaseControl Screen
        {
            get
            {
                object pages = typeof(MerlinControl).GetField("pageControl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Merlin);
                return (BaseControl)pages.GetType().GetProperty("CurrentControl").GetValue(pages, null);
            }
        }

        /// <summary>The page number in the header bar.</summary>
        public string PageNumber
        {
            get { return Header<Label>("lblPageNum").Text; }
        }

        /// <summary>A control of MerlinControl's header bar.</summary>
        public T Header<T>(string name)
        {
            return (T)typeof(MerlinControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Merlin);
        }

        public Control Focused
        {
            get { return FindFocused(Form); }
        }

        private static Control FindFocused(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child.Focused) return child;
                Control inner = FindFocused(child);
                if (inner != null) return inner;
            }
            return null;
        }

        public void Pump(int rounds = 10)
        {
            for (int i = 0; i < rounds; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>One key: KeyDown through the form, then its character (if any) to the focused control.</summary>
        public void Key(Keys key, char? character = null)
        {
            // The character goes to the control that had the focus when the key went down, even
            // when the key moved the focus on (as Windows addresses WM_CHAR).
            Control target = Focused;
            Invoke(Form, "OnKeyDown", new KeyEventArgs(key));
            Pump(2);
            if (character.HasValue && target != null && !target.IsDisposed)
            {
                KeyPressEventArgs press = new KeyPressEventArgs(character.Value);
                Invoke(target, "OnKeyPress", press);
                TextBoxBase box = target as TextBoxBase;
                if (!press.Handled && box != null && !box.IsDisposed && !box.ReadOnly)
                {
                    if (character.Value == '\b')
                    {
                        if (box.SelectionLength == 0 && box.SelectionStart > 0) box.Select(box.SelectionStart - 1, 1);
                        box.SelectedText = "";
                    }
                    else if (!char.IsControl(character.Value) && (box.MaxLength == 0 || box.TextLength < box.MaxLength || box.SelectionLength > 0))
                    {
                        box.SelectedText = character.Value.ToString();
                    }
                }
            }
            Pump(5);
        }

        /// <summary>Types text; '\r' is Enter, '\b' Backspace.</summary>
        public void Type(string text)
        {
            foreach (char c in text)
            {
                Keys key = c == '\r' ? Keys.Return
                    : c == '\b' ? Keys.Back
                    : char.IsDigit(c) ? Keys.D0 + (c - '0')
                    : char.IsLetter(c) ? (Keys)char.ToUpperInvariant(c)
                    : c == '.' ? Keys.OemPeriod
                    : c == ' ' ? Keys.Space
                    : Keys.None;
                Key(key, c);
            }
        }

        public void Enter() { Key(Keys.Return, '\r'); }
        public void GoBack() { Key(Keys.Escape, (char)27); }

        /// <summary>Logs on a registered desktop and leaves the logged-in hub for the main menu.</summary>
        public void LogOnToMainMenu(string userId = "1001", string pin = "1111")
        {
            Type(userId + "\r" + pin + "\r");
            Type("b");
        }

        /// <summary>The texts of the visible controls of the current screen, for reading it as a user would.</summary>
        public string Text
        {
            get
            {
                List<string> texts = new List<string>();
                Collect(Screen, texts);
                return string.Join(" | ", texts);
            }
        }

        private static void Collect(Control control, List<string> texts)
        {
            foreach (Control child in control.Controls)
            {
                if (!child.Visible) continue;
                if (!string.IsNullOrEmpty(child.Text) && (child is Label || child is TextBoxBase)) texts.Add(child.Text);
                Collect(child, texts);
            }
        }

        private static void Invoke(Control target, string method, EventArgs args)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(target, new object[] { args });
        }

        public void Dispose()
        {
            if (!Form.IsDisposed) Form.Dispose();
            Pump();
            Server.Dispose();
            Settings.CurrentUser = new User();
        }
    }

    /// <summary>Fixture base for tests that drive the desktop: one program and server per test.</summary>
    [Apartment(ApartmentState.STA), NonParallelizable]
    public abstract class DesktopTest
    {
        protected Desktop app;

        protected virtual bool Registered { get { return true; } }

        protected virtual bool ServerUp { get { return true; } }

        [SetUp]
        public void StartDesktop()
        {
            app = new Desktop(Registered, ServerUp);
        }

        [TearDown]
        public void StopDesktop()
        {
            app.Dispose();
        }
    }
}
