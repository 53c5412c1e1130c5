namespace WM5Pearl.PearlUserControls
{
	using System.Windows.Forms;
	using WM5Pearl.Classes;

	using WM5PearlClassLibrary.Logging;

	///<summary>
	/// Used for displaying a vertical list of options that
	/// can then be selected using the keys 1 - 9.
	/// ENTER should submit the form.
	/// ESC resubmits your history page
	/// </summary> 
	
        
	public class OptionSelection : BaseControl
	{
		public OptionSelection()
		{}

        /// <summary>
        /// Takes a single MenuOption and is write-only.
        /// </summary>
        public MenuOption OptionProvider
        {
            set { }
        }

		#region properties

		public override string ActiveBrand
		{
			get{return Brand.HERTZ;}
		}

		#endregion

		#region methods
		
		protected override void Dispose( bool disposing )
		{ }

		protected override void OnActivate(PageActivateEventArgs args)
		{}

		/// <summary>
		/// Public and non-virtual; it is not an override of a BaseControl member.
		/// </summary>
		public void HandleKeys(KeyPressEventArgs e)
		{ }
		#endregion
		
	}
}
