using WM5Pearl.PearlUserControls.Charges.ChargeLines;
using WM5Pearl.Classes;
using System.Windows.Forms;
using WM5PearlClassLibrary.Printing;
using WM5Pearl.Forms;
using WM5Pearl.Classes.Barcode;

namespace WM5Pearl.PearlUserControls.Charges
{
    #region ChargeSummary

    /// <summary>
    /// A summary of the charges being passed back to the
    /// original document once it has been closed.
    /// </summary>
	public class ChargeSummary:ChargesBase
	{
		public ChargeSummary()
		{}

        #region Dispose
        /// <summary>
        /// Adds nothing over ChargesBase except the constructor and Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }
        #endregion
    }
    #endregion

    #region ChargeSummaryClosed

    /// <summary>
    /// Unlike ChargeSummary, it overrides OnActivate, so activation here differs from ChargesBase.
    /// </summary>
    public class ChargeSummaryClosed:ChargeSummary
	{
		public ChargeSummaryClosed()
		{}

        #region OnActivate
        protected override void OnActivate(PageActivateEventArgs args)
        { }
        #endregion
        #region Dispose
        protected override void Dispose( bool disposing )
		{}
		#endregion
	}
    #endregion
}
