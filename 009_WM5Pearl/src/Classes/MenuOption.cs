namespace WM5Pearl.Classes
{
	using System;

	using WM5Pearl.PearlUserControls;

    /// <summary>
    /// A menu option class descibing one entry in the
    /// option selection menu. Contains references to the
    /// Next screen to navigate to and header information
    /// </summary>
    public class MenuOption
    {
        public MenuOption()
        { }

        public string HeaderLine
        {
            get { return null; }
        }

        /// <summary>
        /// Identifies the next screen by its control type rather than by an instance.
        /// </summary>
        public Type NextScreen
        { 
            get {return null;}
        }

        public string Letter
        {
            set{}
        }

        public string Code
        {
            set{}
        }

        public string Name  //Text displayed on menu entry
        {
            set{}
        }

        public object AssociatedObject
        {
            set{}
        }

        public string Brand
        {
            set{}
        }
    }
}
