/*
 * The damage variant of IdVehicle. It returns a new BarcodeDamageVisitor, whose Visit methods are
 * all empty.
 */
namespace WM5Pearl.PearlUserControls.Damage
{
    using System;
    using WM5Pearl.Classes;
    using WM5Pearl.Classes.Barcode;
    using WM5Pearl.PearlUserControls.Common;


	public class IdVehicleDamage : IdVehicle
	{
        public IdVehicleDamage()
        { }


        internal override IBarcodeVisitor GetBarcodeVisitor()
        {
            return new BarcodeDamageVisitor();
        }

        /// <summary>
        /// Returns the same type as GetVehicleDetailControl, so both lead to the same screen.
        /// </summary>
        internal override Type GetDocumentSelectionControl()
        {
            return typeof(VehicleDetailDamage);
        }

        internal override Type GetVehicleDetailControl()
        {
            return typeof(VehicleDetailDamage);
        }

		#region Destructor
        protected override void Dispose( bool disposing )
		{
            base.Dispose(disposing);
        }
		#endregion
	}
}
