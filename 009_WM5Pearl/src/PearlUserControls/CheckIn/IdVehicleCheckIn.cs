namespace WM5Pearl.PearlUserControls.CheckIn
{
	using WM5Pearl.Classes;
	using WM5Pearl.PearlUserControls.Common;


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
