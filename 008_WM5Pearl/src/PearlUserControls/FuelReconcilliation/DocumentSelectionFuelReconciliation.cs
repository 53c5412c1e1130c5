/*
 * Fuel reconciliation document selection screen that configures DocumentSelection with "27", the
 * fuelReconciliation.gif image and the VehicleDetailFuel type.
 */
using WM5Pearl.PearlUserControls.Common;
using WM5PearlClassLibrary.Resources;

namespace WM5Pearl.PearlUserControls.FuelReconcilliation
{
    public class DocumentSelectionFuelReconciliation : DocumentSelection
    {
        public DocumentSelectionFuelReconciliation()
            : base( "27", ResourceHelper.SafeGetImage( "fuelReconciliation.gif" ), typeof( VehicleDetailFuel ) )
        {
            // Empty
        }
    }
}
