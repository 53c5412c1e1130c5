namespace WM5Pearl.Classes
{
	using System;
	using System.Collections.Generic;

	using WM5Pearl.PearlUserControls;

    /// <summary>
    /// A menu option class descibing one entry in the
    /// option selection menu. Contains references to the
    /// Next screen to navigate to and header information
    /// </summary>
    public class MenuOption
    {
        /// <summary>
        /// Which row layout OptionSelection uses for the options.
        /// </summary>
        public enum ListType { Normal, Role }

        internal string headerLine;
        internal ListType listType;
        internal Type nextScreen;

        private string letter;
        private string code;
        private string name;
        private string brand;
        private object associatedObject;

        public MenuOption()
        { }

        public string HeaderLine
        {
            get { return headerLine; }
        }

        /// <summary>
        /// Identifies the next screen by its control type rather than by an instance.
        /// </summary>
        public Type NextScreen
        { 
            get { return nextScreen; }
        }

        public string Letter
        {
            get { return letter; }
            set { letter = value; }
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Name  //Text displayed on menu entry
        {
            get { return name; }
            set { name = value; }
        }

        public object AssociatedObject
        {
            get { return associatedObject; }
            set { associatedObject = value; }
        }

        public string Brand
        {
            get { return brand; }
            set { brand = value; }
        }

        /// <summary>
        /// The options to list, one per entry; a plain option lists none.
        /// </summary>
        internal virtual List<MenuOption> LoadOptionList(string headerLineContent)
        {
            return new List<MenuOption>();
        }

        /// <summary>
        /// Called when the user picks this option.
        /// </summary>
        internal virtual void HandleOptionSelection()
        { }
    }
}
