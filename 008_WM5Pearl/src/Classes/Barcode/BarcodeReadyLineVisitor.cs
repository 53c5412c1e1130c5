/*
 * Takes barcode values that have already been classified for the ready line and stores MVA,
 * registration and bay scans in three text properties. Each stored value raises a matching change
 * event. Document and unknown codes are rejected with IDVehicleException, and an MVA-or-document
 * code is treated as an MVA. If a change-event subscriber throws a BasePearlException while a
 * value is stored, the Visit method catches it, clears DataCache.IsSelectionByPass and rethrows it
 * as IDVehicleException with the original as inner exception.
 */
using System;
using WM5Pearl.PearlUserControls.Common;
using VelreNexUtilities;

namespace WM5Pearl.Classes.Barcode
{
    /// <summary>
    /// Encapculates behaviour for scanning a barcode at the ready line.
    /// </summary>
    public class BarcodeReadyLineVisitor : IBarcodeVisitor
    {
        /// <summary>
        /// The backing fields start empty rather than null, so the first non-empty scan always
        /// counts as a change and raises its event.
        /// </summary>
        private string regNumber = string.Empty;
        private string mva = string.Empty;
        private string bay = string.Empty;

        public BarcodeReadyLineVisitor()
        {
        }

        public event EventHandler<TextValueChangedEventArgs> MVAChanged;
        /// <summary>
        /// The delegate is copied to a local before the null check, so a subscriber removed between
        /// the check and the call cannot cause a NullReferenceException. The other two raisers use
        /// the same pattern.
        /// </summary>
        private void OnMVAChanged( string newText )
        {
            EventHandler<TextValueChangedEventArgs> handler = MVAChanged;

            if ( handler != null )
            {
                handler( this, new TextValueChangedEventArgs( newText ) );
            }
        }

        public event EventHandler<TextValueChangedEventArgs> BayNumberChanged;
        private void OnBayNumberChanged( string newText )
        {
            EventHandler<TextValueChangedEventArgs> handler = BayNumberChanged;

            if ( handler != null )
            {
                handler( this, new TextValueChangedEventArgs( newText ) );
            }
        }

        public event EventHandler<TextValueChangedEventArgs> RegNumberChanged;
        private void OnRegNumberChanged( string newText )
        {
            EventHandler<TextValueChangedEventArgs> handler = RegNumberChanged;

            if ( handler != null )
            {
                handler( this, new TextValueChangedEventArgs( newText ) );
            }
        }

        public string RegNumber
        {
            get { return regNumber; }
            private set
            {
                // Events fire only on a real change, so scanning the same registration twice
                // raises RegNumberChanged once. The field is assigned before the event is raised,
                // so the new value stays stored even when a subscriber throws.
                if ( regNumber != value )
                {
                    regNumber = value;
                    OnRegNumberChanged( regNumber );
                }
            }
        }

        public string MVA
        {
            get { return mva; }
            private set
            {
                if ( mva != value )
                {
                    mva = value;
                    OnMVAChanged( mva );
                }
            }
        }

        public string BayNumber
        {
            get { return bay; }
            private set
            {
                if ( bay != value )
                {
                    bay = value;
                    OnBayNumberChanged( bay );
                }
            }
        }

        #region IBarcodeVisitor Members

        /// <summary>
        /// Visit a Document barcode. This method is not supported since 
        /// it is invalid to 'Add' a vehicle to the ready line from document.
        /// </summary>
        /// <param name="documentNumber">Not used.</param>
        public void VisitDocument( string documentNumber )
        {
            // Always throws, whatever the input. The scanned code goes into the message, with no
            // inner exception.
            throw new IDVehicleException(
                string.Format( "Can't add vehicle to Ready Line by document number. Document code {0} was scanned.", documentNumber ), null
            );
        }

        public void VisitMVA( string mva )
        {
            try
            {
                // Assigning raises MVAChanged synchronously, so exceptions thrown by its
                // subscribers surface inside this try block.
                MVA = mva;
            }
            catch(BasePearlException e)
			{
				// The flag is cleared before the exception is wrapped. VisitRegNumber and
				// VisitBayNumber do the same.
				WM5PearlClassLibrary.DataCache.IsSelectionByPass = false;
                throw new IDVehicleException(
                    string.Format( "The MVA {0} was not recognised", mva ), e
                );
            }
        }

        public void VisitMVAOrDocument( string barcode )
        {
            // A code that could be either an MVA or a document is handled only as an MVA, so it
            // never reaches the rejection in VisitDocument.
            VisitMVA( barcode );
        }

        public void VisitUnknown( string barcode )
        {
            // Rejects any code that matched neither format. Like VisitDocument, it throws without
            // changing any stored value.
            throw new IDVehicleException(
                string.Format( "The code {0} does not match the expected format for either an MVA or a document" , barcode), null
            );
        }

        public void VisitRegNumber( string regNumber )
        {
            try
            {
                // Raises RegNumberChanged only when the value differs from the one already stored.
                RegNumber = regNumber;
            }
            catch(BasePearlException e)
			{
				WM5PearlClassLibrary.DataCache.IsSelectionByPass = false;
                throw new IDVehicleException(
                    string.Format( "The registration number {0} was not recognised", regNumber ) , e
                );
            }
        }

        public void VisitBayNumber( string bayNumber )
        {
            try
            {
                // Raises BayNumberChanged only when the value differs from the one already stored.
                BayNumber = bayNumber;
            }
            catch(BasePearlException e)
			{
				WM5PearlClassLibrary.DataCache.IsSelectionByPass = false;
                throw new IDVehicleException(
                    string.Format( "The Bay Number {0} was not recognised" , bayNumber), e
                );
            }
        }

        #endregion
    }
}
