/*
 * Passes a scanned closed-receipt number, or a vehicle's registration or MVA, to the shared
 * current rental agreement as a closed rental agreement request. Both overrides read the same
 * context from shared settings: the current device's country, the logged-in user and the current
 * rental location. Each also sends the device ID. Neither returns anything, so whatever the call
 * produces is left to DataCache.CurrentRentalAgreement.
 */
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.DeviceID;

namespace WM5Pearl.Classes.Barcode
{
    /// <summary>
    /// Window Mobile class for Barcode Closed Rental Agreement (Closed Receipt) interpretation
    /// </summary>
    public class BarcodeClosedRentalAgreementVisitor : BarcodeVisitorBase
    {
        /// <summary>
        /// The brand argument is forwarded as given, whereas GetDocumentList sends the current
        /// device's own brand.
        /// </summary>
        internal override void GetDocumentDetails(string documentNumber, string brand)
        {
            Device device = Settings.Config.CurrentDevice;
            string countryID = device.Country.CountryId;
            string userID = Settings.CurrentUser.UserId;
            string rentalLocationMnemonic = Settings.CurrentLocation.RentalLocationMnemonic;

            DataCache.CurrentRentalAgreement.GetClosedRentalAgreementDetail(
                documentNumber,
                countryID,
                userID,
                DeviceIDSingleton.ID,
                rentalLocationMnemonic,
                brand
                );
        }

        // Gets the list of closed rental agreements for the vehicle.
        internal override void GetDocumentList(string regNum, string mva, string isCollection)
        {
            Device device = Settings.Config.CurrentDevice;
            string countryID = device.Country.CountryId;
            string userID = Settings.CurrentUser.UserId;
            string rentalLocationMnemonic = Settings.CurrentLocation.RentalLocationMnemonic;

            // The isCollection argument is not passed on; either regNum or mva may be the one the
            // caller filled in.
            DataCache.CurrentRentalAgreement.GetClosedRentalAgreementIds(
                regNum,
                mva,
                countryID,
                userID,
                DeviceIDSingleton.ID,
                rentalLocationMnemonic,
                device.Brand
                );
        }
    }
}
