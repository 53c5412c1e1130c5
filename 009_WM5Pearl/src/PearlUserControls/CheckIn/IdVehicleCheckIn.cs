namespace WM5Pearl.PearlUserControls.CheckIn
{
	using WM5Pearl.Classes;
	using WM5Pearl.PearlUserControls.Common;

	using Microsoft.CompactFramework.Design;

    public class IdVehicleCheckIn : IdVehicle
	{
        public IdVehicleCheckIn()
        {}

		#region Destructor
        protected override void Dispose( bool disposing )
		{}
		#endregion
	}
}
