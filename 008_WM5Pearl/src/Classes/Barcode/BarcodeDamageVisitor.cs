/*
 * Handles scanned barcodes for the vehicle damage screen, where only a vehicle can be looked up.
 * Document codes and unrecognised codes are rejected with an IDVehicleException. MVA,
 * MVA-or-document and registration scans all reach ProcessMVAOrRegNumber. That method gathers
 * device, user and location details, normalises the MVA and asks DataCache.DamageVehicle for the
 * damage detail. When a lookup fails, the shared DataCache.IsSelectionByPass flag is reset to
 * false before the error leaves the visitor.
 */
using WM5Pearl.PearlUserControls.Common;
using WM5PearlClassLibrary;
using VelreNexUtilities;

namespace WM5Pearl.Classes.Barcode
{
    public class BarcodeDamageVisitor : IBarcodeVisitor
    {
        #region IBarcodeVisitor Members
         
        #region IVisitor Members

        public void VisitDocument(string documentNumber)
        {
            
            string text = string.Format(
                "Vehicle damage can only be displayed for MVAs.  Document code {0} was scanned.",
                documentNumber);
       
            // A document scan always fails here, with no inner exception.
            throw new IDVehicleException(text, null);
        }

        #endregion

        #region IBarcodeVisitor Members

        public void VisitMVA(string mva)
        {
            try
            {
                // The registration number is sent empty, so the lookup is keyed by the MVA alone.
                ProcessMVAOrRegNumber(string.Empty, mva);
            }
            catch (WM5PearlClassLibrary.Damage.DamageStringFormatException)
            {
                DataCache.IsSelectionByPass = false;
                throw;
            }
            catch (BasePearlException e)
            {
                DataCache.IsSelectionByPass = false;
                string strMsg = string.Format("The MVA {0} was not recognised", mva);
                throw new IDVehicleException(strMsg, e);
            }
        }

        private static void ProcessMVAOrRegNumber(string regNumber, string mva)
        {
            Device device = Settings.Config.CurrentDevice;
            string countryID = device.Country.CountryId;
            string userID = Settings.CurrentUser.UserId;
            string rentalLocationMnemonic = Settings.CurrentLocation.RentalLocationMnemonic;

            mva = BarcodeInterpreter.NormaliseMVA(mva);

            DataCache.DamageVehicle.GetDetailDamage(regNumber, mva, countryID, userID, WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.ID, rentalLocationMnemonic, device.Brand);
        }

        public void VisitMVAOrDocument(string barcode)
        {
            // An ambiguous code is treated as an MVA, because documents are never accepted by this
            // visitor.
            VisitMVA(barcode);
        }

        public void VisitUnknown(string barcode)
        {
            string text = string.Format(
                "The code {0} does not match the expected format for either an MVA or a document",
                barcode);
            throw new IDVehicleException(text, null);
        }

        public void VisitRegNumber(string regNumber)
        {
            try
            {
                // The MVA is sent empty, so the lookup is keyed by the registration number alone.
                ProcessMVAOrRegNumber(regNumber, string.Empty);
            }
            catch (BasePearlException e)
            {
                DataCache.IsSelectionByPass = false;
                string strMsg = string.Format("The registration number {0} was not recognised", regNumber);
                throw new IDVehicleException(strMsg, e);
            }
        }

        #endregion

        /// <summary>
        /// Bay number scans are ignored without error.
        /// </summary>
        public void VisitBayNumber(string bayNumber)
        {
        }

        #endregion
    }
}
