/*
 * A VehicleDetail subclass that adds nothing but an empty constructor and Dispose; IdVehicleClosed
 * names it as its vehicle detail screen.
 */
namespace WM5Pearl.PearlUserControls
{
	using System.Windows.Forms;

	using WM5Pearl.Classes;
	using WM5Pearl.Forms;
	using WM5Pearl.PearlUserControls.Common;
	using WM5PearlClassLibrary;
	using WM5PearlClassLibrary.Logging;
	using VelreNexMessageLibrary.Responses;
	using Microsoft.CompactFramework.Design;

	public class VehicleDetailClosed : VehicleDetail
	{
		#region Constructor/Destructor

        public VehicleDetailClosed()
        { }

        protected override void Dispose( bool disposeAll )
		{}
		#endregion

	}
}
