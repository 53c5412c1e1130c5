/*
 * The check-in subclass of VehicleDetail; its OnActivate override is empty, so activating it does
 * not run VehicleDetail.OnActivate.
 */
namespace WM5Pearl.PearlUserControls.CheckIn
{
    using WM5Pearl.PearlUserControls.Common;

	using Microsoft.CompactFramework.Design;

	public class VehicleDetailCheckIn : VehicleDetail
	{
        #region Constructor
        public VehicleDetailCheckIn()
        { }
        #endregion

		#region Destructor
        protected override void Dispose( bool disposing )
		{}
		#endregion

        protected override void OnActivate(PageActivateEventArgs args)
		{ }
	}
}
