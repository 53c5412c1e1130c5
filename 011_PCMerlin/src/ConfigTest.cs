/*
 * Loads the XML configuration through the serialiser and checks that its class names, current
 * language and key mappings match what Config.xml is expected to hold. NUnit runs SetUp before
 * each test, so every test reads a freshly loaded Configuration.
 */
using NUnit.Framework;
using WM5PearlClassLibrary;

namespace PCMerlin
{
    [TestFixture]
    public class ConfigTest
    {


        private Configuration config;

        [SetUp]
        public void SetUp()
        {
            // The expected values in every test below come from Config.xml, so editing that file
            // means updating these assertions.
            config = VelreNexUtilities.Serialiser.Load<Configuration>("Config.xml");
        }


        [Test]
        public void ValidConfigFile()
        {

            Assert.AreEqual("MerlinResources.EmbeddedResourceProvider", config.ResourceProviderClass);
            Assert.AreEqual("WMNullPrinter.NullPrinter", config.PrinterClass);
            Assert.AreEqual("English", config.CurrentLangauge.Name);
        }

        [Test]
        public void IsGoBackChar()
        {
            // The same code can be checked against several mappings: 0x1b must count as go-back
            // but not as clear-fields.
            Assert.IsTrue(config.KeyMappings.IsGoBackChar((char)0x1b));
            Assert.IsTrue(config.KeyMappings.IsGoBackChar((char)0x25));
            Assert.IsFalse(config.KeyMappings.IsGoBackChar((char)0x7b));
        }


        [Test]
        public void IsClearFieldsChar()
        {
            Assert.IsFalse(config.KeyMappings.IsClearFieldsChar((char)0x1b));
            Assert.IsTrue(config.KeyMappings.IsClearFieldsChar((char)0x2E));
            Assert.IsFalse(config.KeyMappings.IsClearFieldsChar((char)0x41));
        }

        [Test]
        public void IsRestartChar()
        {
            Assert.IsTrue(config.KeyMappings.IsRestartChar((char)0x23));
            Assert.IsTrue(config.KeyMappings.IsRestartChar((char)0x27));
            Assert.IsFalse(config.KeyMappings.IsRestartChar((char)0x41));            
        }

        [Test]
        public void IsBreakoutChar()
        {
            // Only a code that must not trigger breakout is checked here.
            Assert.IsFalse(config.KeyMappings.IsBreakoutChar((char)0x20));
        }



    }
}
