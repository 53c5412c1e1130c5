/*
 * Supplies the open rental agreement lookups for the barcode visitor base. A document number and
 * brand fetch one agreement's detail. Registration, MVA and collection flag fetch agreement ids,
 * together with the device's country and brand, the current user, the device id and the rental
 * location mnemonic, all through DataCache.CurrentRentalAgreement.
 */
using WM5PearlClassLibrary;
using WM5Pearl.PearlUserControls.CheckIn;
using WM5Pearl.PearlUserControls.Common;
using static WM5PearlClassLibrary.Settings;
using WM5PearlClassLibrary.DeviceID;

namespace WM5Pearl.Classes.Barcode
{
    public class BarcodeOpenRentalAgreementVisitor : BarcodeVisitorBase
    {
        internal override void GetDocumentDetails(string documentNumber, string brand)
        {
            DataCache.CurrentRentalAgreement.GetOpenRentalAgreementDetail(documentNumber, brand);
        }

        internal override void GetDocumentList(string regNum, string mva, string isCollection)
        {
            Device d = Config.CurrentDevice;
            DataCache.CurrentRentalAgreement.GetOpenRentalAgreementIds(
				regNum, mva, isCollection, d.Country.CountryId,
				CurrentUser.UserId, DeviceIDSingleton.ID, 
				CurrentLocation.RentalLocationMnemonic, d.Brand);
        }
    }
}
