/*
 * The closed-documents variant of IdVehicle. It returns a new BarcodeClosedRentalAgreementVisitor,
 * which has only the empty Visit methods of its base, and names DocumentSelectionViewClosed and
 * VehicleDetailClosed as its document selection and vehicle detail screen types.
 */
namespace WM5Pearl.PearlUserControls.ViewClosedDocuments
{
    using System;
    using WM5Pearl.Classes;
    using WM5Pearl.Classes.Barcode;
    using WM5Pearl.PearlUserControls.Common;


    public class IdVehicleClosed : IdVehicle
	{
        public IdVehicleClosed()
        { }


        internal override IBarcodeVisitor GetBarcodeVisitor()
        {
            return new BarcodeClosedRentalAgreementVisitor();
        }

        internal override Type GetDocumentSelectionControl()
        {
            return typeof(DocumentSelectionViewClosed);
        }

        internal override Type GetVehicleDetailControl()
        {
            return typeof(VehicleDetailClosed);
        }

		#region Destructor
        protected override void Dispose( bool disposing )
		{
            base.Dispose(disposing);
        }
		#endregion
	}
}
