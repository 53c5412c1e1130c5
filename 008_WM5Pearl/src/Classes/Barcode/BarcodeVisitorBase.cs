/*
 * Turns a scanned code, already sorted by kind, into a lookup that loads a rental document into
 * DataCache. Reg numbers and MVAs go through ProcessMVAOrRegNumber, which asks the subclass for a
 * document list and, when DataCache.RAList then holds exactly one agreement, loads its details
 * through ProcessDocument. Document numbers go straight to ProcessDocument. Subclasses supply both
 * lookups. When a lookup throws a DamageStringFormatException or BasePearlException,
 * IsSelectionByPass is reset to false before the exception is rethrown.
 */
using System;
using WM5Pearl.PearlUserControls.Common;
using VelreNexUtilities;
using WM5PearlClassLibrary;

namespace WM5Pearl.Classes.Barcode
{
	public abstract class BarcodeVisitorBase:IBarcodeVisitor
	{
        #region IBarcodeVisitor Members

        public void VisitDocument(string documentNumber)
        {
            try
            {
                // Passes an empty brand, which ProcessDocument stores as CurrentBrand.
                ProcessDocument( documentNumber, String.Empty );
            }
            catch (WM5PearlClassLibrary.Damage.DamageStringFormatException)
            {
                // ProcessDocument sets the flag to true before its lookup, so a failed lookup
                // would otherwise leave it on.
                DataCache.IsSelectionByPass = false;
                throw;
            }
            catch (BasePearlException)
            {
                DataCache.IsSelectionByPass = false;
                throw;
            }
        }

        public void VisitMVA(string mva)
        {
            try
            {
                ProcessMVAOrRegNumber( String.Empty, mva );
            }
            catch (WM5PearlClassLibrary.Damage.DamageStringFormatException)
            {
                DataCache.IsSelectionByPass = false;
                throw;
            }
            catch (BasePearlException)
            {
                DataCache.IsSelectionByPass = false;
                throw;
            }
        }

        /// <summary>
        /// Tries the code as an MVA first and retries it as a document number only after a
        /// BasePearlException. A DamageStringFormatException is caught first, so it is never
        /// retried.
        /// </summary>
        public void VisitMVAOrDocument(string barcode)
        {
            try
            {
                ProcessMVAOrRegNumber( String.Empty, barcode );                   
            }
            catch (WM5PearlClassLibrary.Damage.DamageStringFormatException)
            {
                DataCache.IsSelectionByPass = false;
                throw;
            }
            catch (BasePearlException)
            {
                try 
                { 
                    // Runs only when the MVA lookup threw. A lookup that returns zero or several
                    // agreements throws nothing, so it does not reach this fallback.
                    ProcessDocument( barcode, String.Empty );    
                } 
                catch (WM5PearlClassLibrary.Damage.DamageStringFormatException)
                {
                    DataCache.IsSelectionByPass = false;
                    throw;
                }
                catch (BasePearlException)
                {
                    DataCache.IsSelectionByPass = false;
                    throw;
                }
            }        
        }

        public void VisitUnknown(string barcode)
        {
            // Every code routed here is rejected with an IDVehicleException.
            throw new IDVehicleException(String.Format("The code {0} does not match the expected format for either an MVA or a document", barcode), null);
        }

        public void VisitRegNumber(string regNumber)
        {
            try
            {
                ProcessMVAOrRegNumber( regNumber, String.Empty );
            }
            catch (WM5PearlClassLibrary.Damage.DamageStringFormatException)
            {
                DataCache.IsSelectionByPass = false;
                throw;
            }
            catch (BasePearlException)
            {
                DataCache.IsSelectionByPass = false;
                throw;
            }
        }

        private void ProcessMVAOrRegNumber(string regNumber, string mva)
        {
            // "Y" only during collection check-in. It reaches GetDocumentList as its isCollection
            // argument.
            string attemptfirstCOF = 
                    ((DataCache.CurrentProcess == DataCache.CurrentProcessEnum.CollectionCheckIn)) ? "Y"
                    : "";
                        
            mva = BarcodeInterpreter.NormaliseMVA( mva );

            this.GetDocumentList( regNumber, mva, attemptfirstCOF );


            // With exactly one match, that agreement becomes current and its details are loaded.
            // With zero or several, the flag is cleared. The true set afterwards is skipped if
            // ProcessDocument throws.
            if (DataCache.RAList.Count == 1)
            {
                DataCache.CurrentRentalAgreement = DataCache.RAList[0];
                DataCache.CurrentBrand = DataCache.RAList[0].Brand;
                ProcessDocument( DataCache.RAList[0].RANumber, DataCache.RAList[0].Brand );

                DataCache.IsSelectionByPass = true;
            }
            else
            {
                DataCache.IsSelectionByPass = false;
            }
        }

        private void ProcessDocument(string documentNumber, string brand)
        {
            // Set before the lookup. The Visit methods clear it again if the lookup throws.
            DataCache.IsSelectionByPass = true;
            DataCache.CurrentDocumentNumber = documentNumber;
            DataCache.CurrentBrand = brand;
            this.GetDocumentDetails( documentNumber, brand );
        }

        public void VisitBayNumber(string bayNumber)
        {
            throw new NotSupportedException();
        }
        #endregion

        /// <summary>
        /// Implemented by subclasses to load one document's details.
        /// </summary>
        internal abstract void GetDocumentDetails(string documentNumber, string brand);
        internal abstract void GetDocumentList(string regNum, string mva, string isCollection);
   	}
}
