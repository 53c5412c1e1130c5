namespace WM5Pearl.PearlUserControls.Input
{
	using System.Windows.Forms;
	using System.ComponentModel;
	using System;
	using WM5Pearl.Classes;

	/// <summary>
	/// Normal textbox in a panel to provide backdrop - prevents keys being passed up to form.
	/// </summary>
	public class FilteringTextBox : TextBox
	{
        /// <summary>
        /// A separate property from TextBox.MaxLength.
        /// </summary>
        public int MaxAllowedCharacters
		{
			set{}
		}

		/// <summary>
		/// Has neither override nor new, so it hides TextBox.ReadOnly. Setting it through a TextBox
		/// reference reaches the base property, not this one.
		/// </summary>
		public bool ReadOnly
		{
			set{ }
		}

		protected override void OnParentChanged(EventArgs e)
		{}

		protected override void OnTextChanged(EventArgs e)
		{ }
        public FilteringTextBox()
        { 
            
        }
    }
}
