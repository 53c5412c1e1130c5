/*
 * The base vehicle detail screen. Its second constructor takes a closed-option flag that it does
 * not store. ActiveBrand returns the same fixed Brand constant as BaseControl, and HandleKeys,
 * OnActivate and Tick are empty. VehicleDetailCheckIn, VehicleDetailClosed and
 * VehicleDetailCollection derive from it.
 */
namespace WM5Pearl.PearlUserControls.Common
{
    using System.Windows.Forms;

    using WM5Pearl.Classes;
	using WM5Pearl.Forms;
	using VelreNexUtilities;
	using WM5PearlClassLibrary;
	using WM5PearlClassLibrary.Logging;
	using VelreNexMessageLibrary.Responses;
	using Microsoft.CompactFramework.Design;

    #region Class Vehicle Detail

    public class VehicleDetail : BaseControl
	{
		#region Constructor/Destructor
        public VehicleDetail()
        { }

        public VehicleDetail(bool isClosedOptionDocument)
        { }

        protected override void Dispose(bool disposing)
        { }
		#endregion
		
		#region Properties
		public override string ActiveBrand
        {get{return Brand.HERTZ;}}	
    	#endregion

    	#region Methods

    	public void HandleKeys(KeyPressEventArgs e)
        {}
        
        protected override void OnActivate(PageActivateEventArgs args)
		{}

        public void Tick()
        { }

    #endregion
    }

    #endregion
}
