using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using PCMerlinMessageListener;
using VelreNexInterfaces.Logging;
using VelreNexUtilities;

namespace Tests
{
    /// <summary>
    /// The plug-ins a user turns on in Config.Xml: the message viewer window (012), the message
    /// log (007 LoggingMessageDisplay) and the info and error loggers (007).
    /// </summary>
    [Apartment(ApartmentState.STA), NonParallelizable]
    public class PlugInTests
    {
        private string configFile;
        private string originalConfig;

        [SetUp]
        public void KeepConfig()
        {
            // The tests rewrite the real Config.Xml beside the program, so its text is kept here
            // and written back in RestoreConfig.
            configFile = Path.Combine(CommonFunctions.AppPath, "Config.Xml");
            originalConfig = File.ReadAllText(configFile);
        }

        [TearDown]
        public void RestoreConfig()
        {
            File.WriteAllText(configFile, originalConfig);
            // Loggers and the listener are process-wide. Resetting them keeps later fixtures from
            // writing these files or driving the viewer.
            LoggingSingleton.Info = new NullLogger();
            LoggingSingleton.Error = new NullLogger();
            VelreNexMessageLibrary.BaseClasses.MessageListenerSingleton.Instance = null;
        }

        /// <summary>Turns plug-ins on as a user would: elements added to Config.Xml beside the program.</summary>
        private void Configure(string listenerAssembly, string listenerClass, bool loggers)
        {
            string config = originalConfig;
            if (listenerAssembly != null)
            {
                // The elements go in after the closing KeyMappings tag. If that tag is absent,
                // Replace changes nothing and the plug-in stays off without any error.
                config = config.Replace("</KeyMappings>", "</KeyMappings>\n  <MessageListenerProviderAssembly>" + listenerAssembly
                    + "</MessageListenerProviderAssembly>\n  <MessageListenerProviderClass>" + listenerClass + "</MessageListenerProviderClass>");
            }
            if (loggers)
            {
                // The loggers are inserted after the EnablePhoneOnStartUp element in the same way.
                config = config.Replace("</EnablePhoneOnStartUp>", "</EnablePhoneOnStartUp>\n"
                    + "  <InfoLevelLogger><Assembly>LoggingMessageDisplay.dll</Assembly><ClassName>LoggingMessageDisplay.InfoLogger</ClassName></InfoLevelLogger>\n"
                    + "  <ErrorLevelLogger><Assembly>LoggingMessageDisplay.dll</Assembly><ClassName>LoggingMessageDisplay.ErrorLogger</ClassName></ErrorLevelLogger>");
            }
            File.WriteAllText(configFile, config);
        }

        [Test]
        public void TheMessageViewerShowsEachRequestAndReplyWithAHistory()
        {
            Configure("PCMerlinMessageListener.dll", "PCMerlinMessageListener.MessageDisplay", false);
            using (Desktop app = new Desktop())
            {
                // Starting the desktop opens the viewer; Single fails if there are none or
                // several.
                MessageDisplay viewer = Application.OpenForms.OfType<MessageDisplay>().Single();
                app.Type("1001\r1111\r");

                Alsing.Windows.Forms.SyntaxBoxControl request = (Alsing.Windows.Forms.SyntaxBoxControl)viewer.Controls.Find("sbRequest", true).Single();
                Alsing.Windows.Forms.SyntaxBoxControl reply = (Alsing.Windows.Forms.SyntaxBoxControl)viewer.Controls.Find("sbResponse", true).Single();
                StringAssert.Contains("<req>LGN</req>", request.Document.Text);
                // Line endings are normalised so the indentation check holds for either style.
                StringAssert.Contains("\n  <j_username>GB1001</j_username>", request.Document.Text.Replace("\r\n", "\n"), "indented");
                StringAssert.Contains("<fnm>", reply.Document.Text);

                ListBox history = (ListBox)viewer.Controls.Find("lstMessageHistory", true).Single();
                // Only the login has been sent so far, hence one entry.
                Assert.AreEqual(1, history.Items.Count);
                viewer.DisplayRequest("<prq><req>D1</req></prq>");
                viewer.DisplayResponse("Service unavailable");
                Assert.AreEqual("Service unavailable", reply.Document.Text, "a reply that is not XML is shown as it came");

                // Picking an entry from the history shows that earlier request again.
                history.SelectedIndex = 0;
                StringAssert.Contains("<req>LGN</req>", request.Document.Text);
                viewer.Close();
            }
        }

        [Test]
        public void TheMessageLogAndTheLoggersWriteTheirFiles()
        {
            string messageLog = Path.Combine(CommonFunctions.AppPath, "MessageLog.txt");
            string errorLog = Path.Combine(CommonFunctions.AppPath, "ErrorLog.txt");
            string infoLog = Path.Combine(CommonFunctions.AppPath, "InfoLog.txt");
            // The log is seeded so the assert below shows that a start removes it.
            File.WriteAllText(infoLog, "stale");
            Configure("LoggingMessageDisplay.dll", "LoggingMessageDisplay.LoggingMessageDisplay", true);
            using (Desktop app = new Desktop())
            {
                Assert.IsFalse(File.Exists(infoLog), "each start begins a fresh log");
                app.Type("1001\r9999\r");    // a failed logon
                StringAssert.Contains("Request: <lrq><req>LGN</req>", File.ReadAllText(messageLog));
                StringAssert.Contains("Response: <lrs>", File.ReadAllText(messageLog));
                StringAssert.Contains("Error shown to user", File.ReadAllText(errorLog));

                LoggingSingleton.Info.Log("checked in 300000001");
                StringAssert.Contains("checked in 300000001", File.ReadAllText(infoLog));
            }
        }
    }
}
