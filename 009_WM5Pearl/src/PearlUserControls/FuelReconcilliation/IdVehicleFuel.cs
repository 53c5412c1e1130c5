/*
 * The fuel reconciliation variant of IdVehicle. Each call returns a new
 * BarcodeRentalAgreementForFuelReconciliationVisitor, and it names
 * DocumentSelectionFuelReconciliation and VehicleDetailFuel as its document selection and vehicle
 * detail screen types.
 */
namespace WM5Pearl.PearlUserControls.FuelReconcilliation
{
    using System;
    using WM5Pearl.Classes;
    using WM5Pearl.Classes.Barcode;
    using WM5Pearl.PearlUserControls.Common;

    public class IdVehicleFuel : IdVehicle
	{

        public IdVehicleFuel()
        { }


        internal override IBarcodeVisitor GetBarcodeVisitor()
        {
            return new BarcodeRentalAgreementForFuelReconciliationVisitor();
        }

        internal override Type GetDocumentSelectionControl()
        {
            return typeof(DocumentSelectionFuelReconciliation);
        }

        internal override Type GetVehicleDetailControl()
        {
            return typeof(VehicleDetailFuel);
        }

		#region Destructor
        protected override void Dispose( bool disposing )
		{
            base.Dispose(disposing);
        }
		#endregion
	}
}
