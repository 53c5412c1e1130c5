/*
 * A mutable set of navigation data that a screen fills in and passes on. It carries who sent it, a
 * message, the control type to show next with optional constructor arguments, two menu options,
 * caching and re-logon flags, the key that triggered it, and control types to go back to or
 * replace with. BaseControl.NavigateTo overwrites Sender with the calling control before it raises
 * ScreenOpened. Every property is a plain get and set over its field, with no checks.
 */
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
        private Object sender;
        /// <summary>
        /// Starts as an empty string rather than null, but the full constructor copies its argument
        /// as given, so a null message passed there stays null.
        /// </summary>
        private string message = string.Empty;
        private Type destinationControl;
        /// <summary>
        /// No constructor fills this; it stays null unless DestinationControlArgs is assigned.
        /// </summary>
        private object[] destinationControlArgs;
        private MenuOption menuOption;
        /// <summary>
        /// Kept apart from menuOption, and no constructor fills it.
        /// </summary>
        private MenuOption selectedMenuOption;
        private bool doNotCache;
        private bool reLogon;
        /// <summary>
        /// Null when navigation was not started by a key press; the shorter constructors pass null.
        /// </summary>
        private char? keyPressed;
        /// <summary>
        /// goBackToControl and relaceWithControl are set only through their properties and default
        /// to null.
        /// </summary>
        private Type goBackToControl;
        private Type relaceWithControl;

        /// <summary>
        /// Leaves every field at its default, except message, which is already empty.
        /// </summary>
        public NavigationParameters()
        { }

        /// <summary>
        /// Only the sender is set; message stays empty.
        /// </summary>
        public NavigationParameters(Object sender)
        {
            this.sender = sender;
        }

        /// <summary>
        /// Chains to the six-argument form with no menu option, caching allowed and no re-logon,
        /// which in turn adds a null key.
        /// </summary>
        public NavigationParameters(Object sender, string message, Type newControl)
            : this(sender, message, newControl, null, false, false)
        {
        }

        public NavigationParameters(Object sender, string message, Type newControl,
            MenuOption option, bool doNotCache, bool reLogon)
            : this(sender, message, newControl, option, doNotCache, reLogon, null)
        {

        }

        /// <summary>
        /// Every constructor chain ends here. This is the only constructor that assigns from its
        /// arguments; DestinationControlArgs, SelectedMenuOption, GoBackToControl and
        /// RelaceWithControl stay null.
        /// </summary>
        public NavigationParameters(Object sender, string message, Type newControl,
            MenuOption option, bool doNotCache, bool reLogon, char? keyPressed)
        { 
            this.sender = sender;
            this.message = message;
            this.destinationControl = newControl;
            this.menuOption = option;
            this.doNotCache = doNotCache;
            this.reLogon = reLogon;
            this.keyPressed = keyPressed;
        }

        public char? KeyPressed
        {
            get { return keyPressed; }
            set { keyPressed = value; }
        }

        public Object Sender
        {
            get { return sender; }
            set { sender = value; }
        }

        public string Message
        {
            get { return message; }
            set { message = value; }
        }

        public Type DestinationControl
        {
            get { return destinationControl; }
            set { destinationControl = value; }
        }

        public object[] DestinationControlArgs
        {
            get { return destinationControlArgs; }
            set { destinationControlArgs = value; }
        }

        public MenuOption MenuOption
        {
            get { return menuOption; }
            set { menuOption = value; }
        }

        public MenuOption SelectedMenuOption
        {
            get { return selectedMenuOption; }
            set { selectedMenuOption = value; }
        }

        public bool DoNotCache
        {
            get { return doNotCache; }
            set { doNotCache = value; }
        }

        public bool ReLogon
        {
            get { return reLogon; }
            set { reLogon = value; }
        }

        public Type GoBackToControl
        {
            get { return goBackToControl; }
            set { goBackToControl = value; }
        }

        public Type RelaceWithControl
        {
            get { return relaceWithControl; }
            set { relaceWithControl = value; }
        }
    }
}
