/*
 * Document selection screen for collection check-in. It passes "4", null and the
 * VehicleDetailCollection type to the shared DocumentSelection base.
 */
using WM5Pearl.PearlUserControls.Common;
using WM5Pearl.Classes.Barcode;

namespace WM5Pearl.PearlUserControls.CollectionCheckIn
{
    public class DocumentSelectionCollectionCheckIn : DocumentSelection
    {
        public DocumentSelectionCollectionCheckIn()
            : base("4", null, typeof(VehicleDetailCollection))
        { }
    }
}
