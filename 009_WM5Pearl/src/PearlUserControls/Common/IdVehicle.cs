/*
 * The base screen for identifying a vehicle. Each subclass shown overrides three methods that
 * return its barcode visitor, its document selection screen type and its vehicle detail screen
 * type. IsCollection is write-only and discards its value, and OnActivate is empty.
 */
using WM5Pearl.Classes;
using VelreNexMessageLibrary.Responses;
using WM5PearlClassLibrary.Logging;
using WM5Pearl.Forms;
using WM5PearlClassLibrary.Qube;
using WM5PearlClassLibrary.CheckIn;
using WM5PearlClassLibrary;
using Microsoft.CompactFramework.Design;
using WM5PearlClassLibrary.Warning;

namespace WM5Pearl.PearlUserControls.Common
{
	#region Class Id Vehicle

    public class IdVehicle : BaseControl
	{
        public IdVehicle()
        {}

        public string IsCollection
        { set { } }

        #region Destructor
        protected override void Dispose( bool disposing )
		{}
		#endregion

		#region methods
        protected override void OnActivate(PageActivateEventArgs args)
        { }

		#endregion


	}
	#endregion
}
