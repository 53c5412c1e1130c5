/*
 * A partial vehicle detail screen for fuel. Its ActiveBrand reads the brand of the rental
 * agreement's rental location, so it throws when rentalAgreement or its RentalLocation is null.
 * Dispose and OnActivate are empty.
 */
namespace WM5Pearl.PearlUserControls.FuelReconcilliation
{
    using System.Windows.Forms;

    using WM5PearlClassLibrary;
    using WM5Pearl.Classes;
    using WM5PearlClassLibrary.Logging;
    using WM5Pearl.PearlUserControls.Common;

    public partial class VehicleDetailFuel : BaseControl
	{
        public VehicleDetailFuel()
        { }

		#region Properties
		public override string ActiveBrand
        {get{return this.rentalAgreement.RentalLocation.Brand;}}	
		#endregion

		#region methods
        protected override void Dispose( bool disposing )
		{}

        protected override void OnActivate(PageActivateEventArgs args)
        { }

		#endregion
	}
}
