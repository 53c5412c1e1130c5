namespace WM5Pearl.Classes
{
    using System;
    using WM5Pearl.PearlUserControls;

    /// <summary>
    /// This object can be passed around during navigation
    /// it provides required information regarding what
    /// key navigation to be performed next
    /// </summary>
    public class NavigationParameters
    {
        public NavigationParameters()
        { }

        /// <summary>
        /// The seven-argument overload below takes the same values plus the key that started the
        /// navigation.
        /// </summary>
        public NavigationParameters(Object sender, string message, Type newControl,
            MenuOption option, bool doNotCache, bool reLogon)
        {

        }

        public NavigationParameters(Object sender, string message, Type newControl,
            MenuOption option, bool doNotCache, bool reLogon, char? keyPressed)
        { 
        
        }

        /// <summary>
        /// Nullable, so a navigation can carry no key at all.
        /// </summary>
        public char? KeyPressed
        {
            get { return null; }
        }

        public Object Sender
        {
            set{}
        }

        public string Message
        {
            set{}
        }

        /// <summary>
        /// Screens are named by Type here, as they are in GoBackToControl and RelaceWithControl.
        /// </summary>
        public Type DestinationControl
        {
            set{}
        }

        public object[] DestinationControlArgs
        {
            set{}
        }

        public MenuOption MenuOption
        {
            set{}
        }

        public MenuOption SelectedMenuOption
        {
            set{}
        }

        public bool DoNotCache
        {
            set{}
        }

        public bool ReLogon
        {
            set {}
        }

        public Type GoBackToControl
        {
            set { }
        }

        public Type RelaceWithControl
        {
            set { }
        }
    }
}
