namespace WM5Pearl.PearlUserControls.Damage
{
    using WM5Pearl.Classes;
    using WM5Pearl.PearlUserControls.Common;


	public class IdVehicleDamage : IdVehicle
	{
        public IdVehicleDamage()
        { }

		#region Destructor
        protected override void Dispose( bool disposing )
		{}
		#endregion
	}
}
