using WM5Pearl.Classes;
using WM5Pearl.Forms;
using WM5Pearl.PearlUserControls.Common;
using WM5PearlClassLibrary;
using VelreNexMessageLibrary.Responses;

namespace WM5Pearl.PearlUserControls
{
	/// <summary>
	/// Overrides only the brand and Dispose. Keys and activation come from VehicleDetail.
	/// </summary>
	public class VehicleDetailCollection : VehicleDetail
	{
		#region Constructor/Destructor
        public VehicleDetailCollection()
        { }
		#endregion

		#region Properties
        public override string ActiveBrand
		{get { return null; }}	
		#endregion

		#region Destructor
        protected override void Dispose( bool disposing )
		{}
		#endregion
	}
}
