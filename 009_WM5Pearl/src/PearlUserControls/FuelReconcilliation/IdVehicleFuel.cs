namespace WM5Pearl.PearlUserControls.FuelReconcilliation
{
    using WM5Pearl.Classes;
    using WM5Pearl.PearlUserControls.Common;

    public class IdVehicleFuel : IdVehicle
	{

        public IdVehicleFuel()
        { }

		#region Destructor
        protected override void Dispose( bool disposing )
		{}
		#endregion
	}
}
