using System.Xml.Serialization;
using VelreNexUtilities;
using VelreNexUtilities.PlugIn;

namespace WM5PearlClassLibrary
{
    /// <summary>
    /// XML-serialized settings. The Order values fix the element sequence, and the members marked
    /// IsNullable may be written as nil.
    /// </summary>
    public class Configuration
    {
        private PluginDefinition infoLevelLogger;
        private PluginDefinition errorLevelLogger;

        private PluginDefinition camera;

        private Device currentDevice;
        private Language currentLangauge;
        /// <summary>
        /// Unsigned, so a negative port cannot be stored.
        /// </summary>
        private uint printerCOMPort;

        private string printerAssembly;
        private string printerClass;
        private string httpFacadeAssembly;
        private string httpFacadeClass;
        private string resourceProviderAssembly;
        private string resourceProviderClass;
        private bool logExceptions;

        private string messageListenerProviderAssembly;
        private string messageListenerProviderClass;

        private bool enablePhoneOnStartUp;

        /// <summary>
        /// Starts as KeyMappings.Default, so a file without this element keeps the defaults.
        /// </summary>
        private KeyMappings keyMappings = KeyMappings.Default;

        [XmlElement(Order = 1)]
        public Device CurrentDevice
        {
            get { return currentDevice; }
            set { currentDevice = value; }
        }
        [XmlElement(Order = 2)]
        public Language CurrentLangauge
        {
            get { return currentLangauge; }
            set { currentLangauge = value; }
        }
        [XmlElement(Order = 3)]
        public uint PrinterCOMPort
        {
            get { return printerCOMPort; }
            set { printerCOMPort = value; }
        }
        [XmlElement(Order = 4)]
        public string PrinterAssembly
        {
            get { return printerAssembly; }
            set { printerAssembly = value; }
        }
        [XmlElement(Order = 5)]
        public string PrinterClass
        {
            get { return printerClass; }
            set { printerClass = value; }
        }
        [XmlElement(Order = 6)]
        public bool LogExceptions
        {
            get { return logExceptions; }
            set { logExceptions = value; }
        }
        [XmlElement(Order = 7, IsNullable = true)]
        public string HttpFacadeAssembly
        {
            get { return this.httpFacadeAssembly; }
            set { this.httpFacadeAssembly = value; }
        }
        [XmlElement(Order = 8, IsNullable = true)]
        public string HttpFacadeClass
        {
            get { return this.httpFacadeClass; }
            set { this.httpFacadeClass = value; }
        }
        [XmlElement(Order = 9, IsNullable = true)]
        public string ResourceProviderAssembly
        {
            get { return this.resourceProviderAssembly; }
            set { this.resourceProviderAssembly = value; }
        }

        [XmlElement(Order = 10, IsNullable = true)]
        public string ResourceProviderClass
        {
            get { return this.resourceProviderClass; }
            set { this.resourceProviderClass = value; }
        }

        [XmlElement(Order = 11, IsNullable = true)]
        public KeyMappings KeyMappings
        {
            get { return this.keyMappings; }
            set { this.keyMappings = value; }
        }

        [XmlElement(Order = 12, IsNullable = true)]
        public string MessageListenerProviderAssembly
        {
            get { return this.messageListenerProviderAssembly; }
            set { this.messageListenerProviderAssembly = value; }
        }
        [XmlElement(Order = 13, IsNullable = true)]
        public string MessageListenerProviderClass
        {
            get { return this.messageListenerProviderClass; }
            set { this.messageListenerProviderClass = value; }
        }

        [XmlElement(Order = 14)]
        public bool EnablePhoneOnStartUp
        {
            get { return enablePhoneOnStartUp; }
            set { enablePhoneOnStartUp = value; }
        }

        /// <summary>
        /// Gets or sets the info level logger. If not null, this logger should
        /// be instantiated when the app starts. All information that should be sent
        /// to the users, such as warnings, errors and such can use this logger to achieve
        /// that.
        /// </summary>
        [XmlElement(Order = 15, IsNullable = true)]
        public VelreNexUtilities.PlugIn.PluginDefinition InfoLevelLogger
        {
            get { return this.infoLevelLogger; }
            set { this.infoLevelLogger = value; }
        }

        /// <summary>
        /// Gets or sets the error level logger. If not null, this logger should
        /// be instantiated when the app starts. All error information, such as 
        /// internal errors and such can use this logger to achieve logging info
        /// to be sent to the cummunications server.
        /// </summary>
        [XmlElement(Order = 16, IsNullable = true)]
        public VelreNexUtilities.PlugIn.PluginDefinition ErrorLevelLogger
        {
            get { return this.errorLevelLogger; }
            set { this.errorLevelLogger = value; }
        }

        /// <summary>
        /// Gets or sets the camera plugin. This will be used to acquire
        /// image data from cameras. If null, no cameras are assumed to be 
        /// defined.
        /// </summary>
        [XmlElement(Order = 17, IsNullable = true)]
        public VelreNexUtilities.PlugIn.PluginDefinition Camera
        {
            get { return this.camera; }
            set { this.camera = value; }
        }
    }
}
