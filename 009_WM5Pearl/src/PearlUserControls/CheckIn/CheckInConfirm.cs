/*
 * A check-in confirmation screen whose constructor, Dispose, OnActivate, HandleKeys and Tick
 * bodies are all empty.
 */
namespace WM5Pearl.PearlUserControls.CheckIn
{
	using System.Windows.Forms;

	using WM5Pearl.Classes;
	using VelreNexMessageLibrary.Responses;
	using WM5PearlClassLibrary.Logging;
	using WM5Pearl.Forms;
	using WM5Pearl.PearlUserControls.Printing;
	using WM5PearlClassLibrary.Printing;
	using WM5PearlClassLibrary;
	using VelreNexMessageLibrary.Responses.Factory;
	using WM5Pearl.Classes.Barcode;

    public class CheckInConfirm : BaseControl
	{
        public CheckInConfirm()
        { }

		#region Properties
        /// <summary>
        /// Returns the same fixed Brand constant as BaseControl.ActiveBrand, so this override gives
        /// the same result as the base.
        /// </summary>
        public override string ActiveBrand
		{
			get{ return Brand.HERTZ;}
		}
		#endregion

		#region Destructor
        protected override void Dispose( bool disposing )
		{ }

		#endregion

		#region Methods

		protected override void OnActivate(PageActivateEventArgs args)
		{}

        public void HandleKeys(KeyPressEventArgs e)
        { 
         
        }

        public void Tick()
        { }

        #endregion
	}
}
