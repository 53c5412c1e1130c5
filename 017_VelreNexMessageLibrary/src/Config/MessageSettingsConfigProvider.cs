using VelreNexUtilities;

namespace VelreNexMessageLibrary.Config {
    
    /// <summary>
    /// Reads and writes MessageConfig.Xml under the application path, loading it the first time
    /// Config is read.
    /// </summary>
    public class MessageSettingsConfigProvider : IConfigProvider
    {
        /// <summary>
        /// The servlet path on the server, appended to the environment URL.
        /// </summary>
        public static readonly string MERLIN_SERVLET = @"/merlin/merlinServlet";

        /// <summary>
        /// The filepath for the heartbeat xml file on the server, which determines whether there is a valid network connection or not.
        /// </summary>
        private static readonly string HEARTBEAT = @"/merlin/heartbeat.xml";

        private MessageConfiguration config;

        public MessageSettingsConfigProvider()
        {
        }

        /// <summary>
        /// A config passed in here means the file is not read until Config is null again.
        /// </summary>
        public MessageSettingsConfigProvider(MessageConfiguration config)
        {
            this.config = config;
        }

        public MessageConfiguration Config
        {
            get
            {
                // Loading is deferred until first access, so the parameterless constructor never
                // reads the file.
                EnsureLoaded();
                return config;
            }

            set { config = value; }
        }

        private void SaveConfigurationSettings()
        {
            Serialiser.Save(CommonFunctions.AppPath + @"\MessageConfig.Xml", config);
        }

        private void EnsureLoaded()
        {
            if (config == null)
            {
                config = Serialiser.Load<MessageConfiguration>(CommonFunctions.AppPath + @"\MessageConfig.Xml");
            }
        }

        /// <summary>
        /// Changes URL values based on the input environment.  Once called, the message config file will be changed
        /// to reflect the environment URL value.
        /// </summary>
        /// <param name="environment">The environment to change to.</param>
        public void ChangeToEnvironment(Environment environment)
        {
            // Environment URLs are expected without a trailing slash, since both paths start with
            // one.
            Config.HeartbeatURL = environment.Url + HEARTBEAT;
            Config.MerlinServletURL = environment.Url + MERLIN_SERVLET;

            // Overwrites MessageConfig.Xml, so the change is still there after a restart.
            SaveConfigurationSettings();
        }
    }
}
