using WM5Pearl.PearlUserControls.Charges.ChargeLines;
using WM5Pearl.Classes;
using System.Windows.Forms;
using WM5Pearl.Classes.Barcode;

namespace WM5Pearl.PearlUserControls.Charges
{
    /// <summary>
    /// Base class used for all the variants of the Charges summary view used 
    /// in the confirm-charges step
    /// </summary>
    public class ChargesBase : BaseControl
	{
        public ChargesBase()
        { }

        /// <summary>
        /// The presenter type is ChargePresenter, which is built around one RentalAgreement.
        /// </summary>
        public ChargePresenter Presenter
		{
            get { return null; } 
		}

        #region properties
        public override string ActiveBrand
		{
			get{ return null; } 
		}
		#endregion

		#region methods

		protected override void Dispose( bool disposing )
		{ }

		protected override void OnActivate(PageActivateEventArgs args)
		{ }

        /// <summary>
        /// Public and non-virtual. ChargeSummary and ChargeSummaryClosed declare no HandleKeys and
        /// use this one.
        /// </summary>
        public void HandleKeys(KeyPressEventArgs e)
        { }
		#endregion

        public void Tick()
        {

        }
    }
}
