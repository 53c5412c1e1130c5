namespace WM5Pearl.PearlUserControls.ViewClosedDocuments
{
    using WM5Pearl.Classes;
    using WM5Pearl.PearlUserControls.Common;


    public class IdVehicleClosed : IdVehicle
	{
        public IdVehicleClosed()
        { }

		#region Destructor
        protected override void Dispose( bool disposing )
		{}
		#endregion
	}
}
