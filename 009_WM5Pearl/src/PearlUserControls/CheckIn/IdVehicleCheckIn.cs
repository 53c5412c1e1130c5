/*
 * The check-in variant of IdVehicle. It supplies the barcode visitor and two screen types through
 * three overrides: the visitor is a BarcodeOpenRentalAgreementVisitor, document selection is
 * DocumentSelectionForCheckIn, and vehicle detail is VehicleDetailCheckIn.
 */
namespace WM5Pearl.PearlUserControls.CheckIn
{
	using System;
	using WM5Pearl.Classes;
	using WM5Pearl.Classes.Barcode;
	using WM5Pearl.PearlUserControls.Common;


    public class IdVehicleCheckIn : IdVehicle
	{
        public IdVehicleCheckIn()
        {}


        internal override IBarcodeVisitor GetBarcodeVisitor()
        {
            // A new visitor on each call, so no scan state carries over between calls.
            return new BarcodeOpenRentalAgreementVisitor();
        }

        internal override Type GetDocumentSelectionControl()
        {
            return typeof(DocumentSelectionForCheckIn);
        }

        internal override Type GetVehicleDetailControl()
        {
            return typeof(VehicleDetailCheckIn);
        }

		#region Destructor
        protected override void Dispose( bool disposing )
		{
            base.Dispose(disposing);
        }
		#endregion
	}
}
