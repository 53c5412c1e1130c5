/*
 * Fetches rental agreement data for fuel reconciliation by passing a scanned document number, or a
 * registration and MVA pair, to the current rental agreement, along with the device's country, the
 * signed-in user, the device ID and the current location mnemonic.
 */
using WM5PearlClassLibrary;
using static WM5PearlClassLibrary.DataCache;
using static WM5PearlClassLibrary.Settings;

namespace WM5Pearl.Classes.Barcode
{
	/// <summary>
	/// Looks up rental agreements for fuel reconciliation from a scanned barcode.
	/// </summary>
	public class BarcodeRentalAgreementForFuelReconciliationVisitor : BarcodeVisitorBase
	{
		#region Construtors

		public BarcodeRentalAgreementForFuelReconciliationVisitor() : base()
		{
		}
		
		#endregion

		#region BarcodeVisitorBase overridden Methods
		
		internal override void GetDocumentDetails(string documentNumber, string brand)
		{
			Device device = Config.CurrentDevice;
			CurrentRentalAgreement.GetRentalAgreementDetailForFuelReconciliation(
				documentNumber,
				device.Country.CountryId,
				CurrentUser.UserId,
				WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.ID,
				CurrentLocation.RentalLocationMnemonic,
				brand);
		}

		/// <summary>
		/// The brand sent here comes from the configured device rather than from an argument,
		/// unlike GetDocumentDetails.
		/// </summary>
		internal override void GetDocumentList(string regNum, string mva, string isCollection)
		{
			Device device = Config.CurrentDevice;
			CurrentRentalAgreement.GetRentalAgreementIdsForFuelReconciliation(
				regNum,
				mva,
				device.Country.CountryId,
				CurrentUser.UserId,
				WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.ID,
				CurrentLocation.RentalLocationMnemonic,
				device.Brand);
		}

		#endregion
	}
}
