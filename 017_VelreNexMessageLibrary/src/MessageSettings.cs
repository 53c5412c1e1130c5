/*
 * Holds one process-wide config provider, which defaults to MessageSettingsConfigProvider. Config
 * reads through whichever provider is current, so assigning Provider changes every later Config
 * lookup.
 */
using VelreNexInterfaces;
using VelreNexMessageLibrary.Config;
using VelreNexMessageLibrary.Interfaces;
using VelreNexMessageLibrary.Transport;

namespace VelreNexMessageLibrary
{
    public static class MessageSettings
    {
        private static IConfigProvider provider = new MessageSettingsConfigProvider();
        public static IConfigProvider Provider
        {
            get { return provider; }
            set { provider = value; }
        }
        
        public static MessageConfiguration Config { get { return provider.Config; } }
    }
}
