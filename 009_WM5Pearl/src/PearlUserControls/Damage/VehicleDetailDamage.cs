/*
 * The vehicle detail screen for damage. Unlike the other detail screens, it derives from
 * BaseControl directly rather than from VehicleDetail, so it inherits none of VehicleDetail's
 * members. Apart from ActiveBrand, its members are empty.
 */
namespace WM5Pearl.PearlUserControls.Damage
{
    using System.Windows.Forms;
    using WM5Pearl.Classes;
    using WM5PearlClassLibrary;
    using WM5Pearl.PearlUserControls.Common;
    using VelreNexMessageLibrary.Responses;
    using WM5Pearl.PearlUserControls.ViewClosedDocuments;
    using Microsoft.CompactFramework.Design;

    public class VehicleDetailDamage : BaseControl
	{
        public VehicleDetailDamage()
        { }

		#region Destructor
        protected override void Dispose( bool disposing )
		{}
		#endregion

		#region Properties
		public override string ActiveBrand
        {get{return Brand.HERTZ;}}	
		
		#endregion

		#region Methods
    	
        protected override void OnActivate(PageActivateEventArgs args)
        { }

        public void Tick()
        {}

    #endregion
	}
}
