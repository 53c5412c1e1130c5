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
            : this(() => new PCMerlin.MainForm(true, false), registered, serverUp)
        {
        }

        /// <summary>Starts the server, then the program that <paramref name="program"/> creates.</summary>
        protected Desktop(Func<Form> program, bool registered, bool serverUp)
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

            Form = program();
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

        /// <summary>Waits (up to a second) for a text that may be blinking, shown every other 750 ms tick.</summary>
        public void WaitFor(string text)
        {
            for (int i = 0; i < 100 && !Text.Contains(text); i++) Pump(1);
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

        /// <summary>A tap on a control of the current screen, found by its name.</summary>
        public void Tap(string name)
        {
            Invoke(Screen.Controls.Find(name, true)[0], "OnClick", EventArgs.Empty);
            Pump();
        }

        private static void Invoke(Control target, string method, EventArgs args)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(target, new object[] { args });
        }

        public virtual void Dispose()
        {
            if (!Form.IsDisposed) Form.Dispose();
            Pump();
            Server.Dispose();
            Settings.CurrentUser = new User();
        }
    }

    /// <summary>
    /// The handheld program as its user runs it: WM5Pearl's MainForm (MerlinControl with the device
    /// initialiser) with the handheld's Config.Xml beside the program, so the phone stand-in
    /// (libcoredll.so) gives the device id and PearlPrinter.dll is the printer; the scanner stand-in
    /// reads the scans given to <see cref="Scan"/> as standard input. What a new process would
    /// start from is set up first, and the desktop's configuration is put back at the end.
    /// </summary>
    public class Handheld : Desktop
    {
        private static readonly string ConfigFile = Path.Combine(TestContext.CurrentContext.TestDirectory, "Config.Xml");
        private static readonly string DesktopConfig = File.ReadAllText(ConfigFile);
        public static readonly string PrintedDocuments = Path.Combine(TestContext.CurrentContext.TestDirectory, "PrintedDocuments.txt");
        private static ScannerInput scanner;

        public Handheld() : base(StartHandheld, false, true)
        {
        }

        private static Form StartHandheld()
        {
            File.Copy(Path.Combine(TestContext.CurrentContext.TestDirectory, "handheld", "Config.Xml"), ConfigFile, true);
            Settings.DisableUserSettings();
            Settings.HasScanner = true;
            Settings.CanLoginWithoutScan = false;
            LoadPrinter();
            scanner = new ScannerInput();
            Console.SetIn(scanner);
            return new WM5Pearl.Forms.MainForm();
        }

        /// <summary>As PrinterManager's static constructor in a new process: the configured printer, unpaired.</summary>
        private static void LoadPrinter()
        {
            const BindingFlags field = BindingFlags.NonPublic | BindingFlags.Static;
            typeof(WM5PearlClassLibrary.Printing.PrinterManager).GetField("printer", field).SetValue(null, null);
            typeof(WM5PearlClassLibrary.Printing.PrinterManager).GetField("printerAddress", field).SetValue(null, null);
            typeof(WM5PearlClassLibrary.Printing.PrinterManager).GetField("paired", field).SetValue(null, false);
            typeof(WM5PearlClassLibrary.Printing.PrinterManager).GetMethod("Initialise", field).Invoke(null, null);
        }

        /// <summary>One barcode read by the scanner, delivered before this returns.</summary>
        public void Scan(string barcode)
        {
            scanner.Lines.Add(barcode);
            for (int i = 0; i < 200 && scanner.Lines.Count > 0; i++) Pump(1);
            Thread.Sleep(100);
            Pump();
        }

        /// <summary>Answers the next message box (the phone's questions) as the user would.</summary>
        public void Answer(DialogResult answer)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != Form)
                    {
                        timer.Dispose();
                        open.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
        }

        public override void Dispose()
        {
            base.Dispose();
            // The login reads the phone's state on a thread, switching the radio on for a moment
            // when it is off (PhoneInfo.Get); that read ends before the next start reads it again.
            Thread.Sleep(1000);
            scanner.Lines.CompleteAdding();
            File.WriteAllText(ConfigFile, DesktopConfig);
            Settings.DisableUserSettings();
            LoadPrinter();
        }

        /// <summary>Standard input whose lines are the scans; it ends when the handheld stops.</summary>
        private class ScannerInput : TextReader
        {
            public readonly System.Collections.Concurrent.BlockingCollection<string> Lines = new System.Collections.Concurrent.BlockingCollection<string>();

            public override string ReadLine()
            {
                string line;
                return Lines.TryTake(out line, Timeout.Infinite) ? line : null;
            }
        }
    }

    /// <summary>Fixture base for tests that drive the desktop: one program and server per test.</summary>
    [Apartment(ApartmentState.STA), NonParallelizable]
    public abstract class DesktopTest
    {
        protected Desktop app;

        protected virtual bool Registered { get { return true; } }

        protected virtual bool ServerUp { get { return true; } }

        protected virtual Desktop Start()
        {
            return new Desktop(Registered, ServerUp);
        }

        [SetUp]
        public void StartDesktop()
        {
            app = Start();
        }

        [TearDown]
        public void StopDesktop()
        {
            app.Dispose();
        }
    }
}
