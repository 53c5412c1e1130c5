using System;
using WM5Pearl.Classes;
using WM5Pearl.Forms;
using WM5Pearl.PearlUserControls.Common;
using WM5Pearl.PearlUserControls.CollectionCheckIn;
using WM5PearlClassLibrary;
using VelreNexMessageLibrary.Responses;

namespace WM5Pearl.PearlUserControls
{
	/// <summary>
	/// The vehicle detail of a collection: it loads the open agreement chosen and leads on to the
	/// collection check-in entry. Keys and activation come from VehicleDetail.
	/// </summary>
	public class VehicleDetailCollection : VehicleDetail
	{
		#region Constructor/Destructor
        public VehicleDetailCollection()
        { }
		#endregion

		#region Properties
        public override string ActiveBrand
		{get { return DataCache.CurrentRentalAgreement.Brand; }}	
		#endregion

		internal override bool ShowPanCheckIn()
		{
			return true;
		}

		internal override Type GetNavigationControl()
		{
			return typeof(CheckInCollection);
		}

		internal override void GetDocument(string docNumber, string brand)
		{
			try
			{
				DataCache.CurrentRentalAgreement.GetOpenRentalAgreementDetail(docNumber, brand);
			}
			catch (Exception ex)
			{
				throw new VehicleDetailCollectionException("Error in GetDocument. " + ex.Message, ex);
			}
		}

		#region Destructor
        protected override void Dispose( bool disposing )
		{
            base.Dispose(disposing);
        }
		#endregion
	}
}
