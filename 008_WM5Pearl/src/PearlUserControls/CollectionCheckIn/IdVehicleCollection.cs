using System;
using WM5Pearl.Classes;
using WM5Pearl.Classes.Barcode;
using WM5Pearl.PearlUserControls.Common;

namespace WM5Pearl.PearlUserControls.CollectionCheckIn
{
    /// <summary>
    /// Identifies the vehicle for a collection check-in. The open agreement lookup asks for
    /// collections while the current process is the collection check-in.
    /// </summary>
    public class IdVehicleCollection : IdVehicle
    {
        internal override IBarcodeVisitor GetBarcodeVisitor()
        {
            return new BarcodeOpenRentalAgreementVisitor();
        }

        internal override Type GetDocumentSelectionControl()
        {
            return typeof(DocumentSelectionCollectionCheckIn);
        }

        internal override Type GetVehicleDetailControl()
        {
            return typeof(VehicleDetailCollection);
        }
    }
}
