using VelreNexInterfaces;

namespace VelreNexMessageLibrary.BaseClasses
{
    
    /// <summary>
    /// Contains the singleton that will be used by the response and request classes
    /// </summary>
    public class MessageListenerSingleton
    {
        /// <summary>
        /// Stays null until assigned; callers must check for null before use.
        /// </summary>
        private static IMessageListener listener;

        public static IMessageListener Instance
        {
            get { return listener; }
            set { listener = value; }
        }
    }
}
