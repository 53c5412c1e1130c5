/*
 * Screen C6 for entering a collection type letter and a fee on the current rental agreement. The
 * constructor fills both fields from DataCache.CurrentRentalAgreement and shows any
 * BasePearlException. After that, HandleKeys drives the screen. Enter moves focus from the type
 * box to the fee box; from the fee box it writes a valid type and the fee back to the agreement
 * and navigates on. Backspace on an empty fee returns to the type box, and letters set or clear
 * the type.
 */
using System;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.CollectionCheckIn
{
	using WM5PearlClassLibrary;
	using WM5Pearl.Classes;
	using VelreNexUtilities;

	public partial class CollectionFee : BaseControl, IHandleKeys
	{
		#region Private attributes ...
		internal const string PAGE_NUMBER = "C6";

		/// <summary>
		/// Accepted type letters; Q, T, U, V, W and Z are absent.
		/// </summary>
		private static readonly string[] validLetters =
			new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "R", "S", "X", "Y" };
		#endregion

		#region Constructor/Clean-up

		public CollectionFee() : base()
        {
            InitializeComponent();

            try
            {
                SetScreenData();
            }
            catch (BasePearlException pex)
            {
                WM5PearlError.ShowError(pex);
            }
        }
		#endregion

		#region Non Interface Methods .../

        private void SetScreenData()
        {
            // Retrieve rental document
            RentalAgreement rentalDoc = DataCache.CurrentRentalAgreement;

            // set customer screen
            this.lblCustomerName.Text = rentalDoc.CustomerName;
            this.lblFeeAndCurrencyText.Text = "FEE : " + CommonFunctions.GetCurrencySymbol(rentalDoc.Currency);

            // set  fee amount screen
            double fee = CommonFunctions.GetDoubleValue(rentalDoc.CollectionFee);
            // A zero fee leaves the fee box empty instead of showing "0.00".
            if ( !CommonFunctions.IsZero( fee ) )
            {
                // The "F" format adds no group separators, e.g. 1234.5 is shown as "1234.50".
                txtFeeAmount.Text = string.Format( "{0:F}", fee );
            }

            // An invalid stored type is not shown, so the type box stays empty.
            if (this.isTypeValid(rentalDoc.CollectionType))
            {
                this.txtCollectionType.Text = rentalDoc.CollectionType;
            }
            // Focus starts on the type box, which HandleKeys treats as the first step of the Enter
            // sequence.
            this.txtCollectionType.Focus();
        }

		protected override void OnActivate( PageActivateEventArgs e )
		{
			// Reports page number C6 to OnScreenOpened with a null page image.
			this.OnScreenOpened( null, this.GetPageNumber(), false );
		}
        internal override string GetPageNumber()
        {
            return CollectionFee.PAGE_NUMBER;
        }

        private bool isTypeValid(char c)
        {
            return this.isTypeValid(c.ToString());
        }

        /// <summary>
        /// Valid means CommonFunctions.InvalidInput does not flag the text against validLetters;
        /// the char overload above converts to a one-character string and delegates here.
        /// </summary>
        private bool isTypeValid(string c)
        {
            return !CommonFunctions.InvalidInput(c, CollectionFee.validLetters);
        }

		#endregion

		#region 'IHandleKeys' Implementation

		public void HandleKeys( KeyPressEventArgs e )
		{
            try
            {
                // Every key reaching this method is marked handled up front, whichever branch
                // runs.
                e.Handled = true;

                if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
                {
                    string type = this.txtCollectionType.Text;
                    // Decimal commas are turned into points and a blank fee becomes "0.00", e.g.
                    // "1234,50" becomes "1234.50".
                    string fee = string.IsNullOrEmpty(this.txtFeeAmount.Text) ? "0.00" : this.txtFeeAmount.Text.Replace(",", ".");
                    // When CommonFunctions.IsEmptyString reports the type empty, Enter does
                    // nothing.
                    if (!CommonFunctions.IsEmptyString(type))
                    {
                        if (this.txtCollectionType.Focused)
                        {
                            this.txtFeeAmount.Focus();
                            this.txtFeeAmount.SelectAll();
                        }
                        else if (this.txtFeeAmount.Focused)
                        {
                            // An invalid type keeps the user on the fee box with nothing saved.
                            if (this.isTypeValid(type))
                            {
                                DataCache.CurrentRentalAgreement.CollectionType = type;
                                DataCache.CurrentRentalAgreement.CollectionFee = fee;
                                NavigateTo(new NavigationParameters(this, string.Empty, null, null, false, false, e.KeyChar));
                            }
                        }
                    }
                }
                else if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
                {
                    if (this.txtFeeAmount.Focused)
                    {
                        // Backspace returns to the type box only when the fee box is already
                        // empty.
                        if (string.IsNullOrEmpty(this.txtFeeAmount.Text))
                        {
                            this.txtCollectionType.Focus();
                            this.txtCollectionType.SelectAll();
                        }
                    }
                }
                else if (Settings.KeyMappings.IsGoBackChar(e.KeyChar))
                {
                    NavigateTo(new NavigationParameters(this, string.Empty, null, null, false, false, e.KeyChar));
                }
                else if (char.IsLetter(e.KeyChar))
                {
                    // A valid letter typed in the type box replaces its content and is saved to
                    // the agreement at once, e.g. typing "B" over "A" leaves "B".
                    if (this.isTypeValid(e.KeyChar) && this.txtCollectionType.Focused)
                    {
                        this.txtCollectionType.Text = e.KeyChar.ToString();
                        DataCache.CurrentRentalAgreement.CollectionType = this.txtCollectionType.Text;
                    }
                    else if (!this.isTypeValid(e.KeyChar) && this.txtCollectionType.Focused)
                    {
                        // An invalid letter such as "Q" clears the type box.
                        this.txtCollectionType.Text = string.Empty;
                    }
                    else if (this.txtFeeAmount.Focused)
                    {
                        // In the fee box any letter except lowercase 'n' clears the fee.
                        if (!e.KeyChar.Equals('n'))
                        {
                            this.txtFeeAmount.Text = string.Empty;
                        }
                    }
                }
                else if (this.HomeKey(e.KeyChar))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
		}

        public override string ActiveBrand
        {
            get
            {
                // The brand is read from the current rental agreement each time the property is
                // read.
                string returnvalue = DataCache.CurrentRentalAgreement.Brand;
                return returnvalue;
            }
        }

		#endregion

	} // Class
} // Namespace
