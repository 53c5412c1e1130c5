/*
 * Builds the non-taxable charges page. SetLineItems first decides whether the rental is a vehicle
 * exchange. An exchange lists only refuelling charges and totals them. Any other rental lists each
 * present non-taxable item through SetNonVehicleExchange and takes its total from the presenter's
 * non-taxable subtotal plus consumables. The page ends with a "Non Taxable" line under option "E",
 * whose selection navigates on from this page.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Common;
using WM5PearlClassLibrary;
using WM5Pearl.Classes;

namespace WM5Pearl.PearlUserControls.Charges
{
    public partial class ChargeNonTax : ChargesBase
    {
        #region Private Properties

        #region Constants

        /// <summary>
        /// The same "18" is declared by the other charge pages.
        /// </summary>
        internal const string THIS_PAGE_NUMBER = "18";
        private const string E_NONTAX_CHARGE = "E";
        /// <summary>
        /// Compared without regard to case against the check-in contract event type in
        /// SetLineItems, since both sides are upper-cased.
        /// </summary>
        private const string TYPE_EXCHANGE = "VEX";

        #endregion Constants
        #endregion Private Properties
        #region Constructors

        public ChargeNonTax()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Internal Methods

        /// <summary>
        /// Gets the page number
        /// </summary>
        /// <returns>the page number</returns>
        internal override string GetPageNumber()
        {
            return THIS_PAGE_NUMBER;
        }

        /// <summary>
        /// Indicates wether the header panel will be set visible (not used on this page)
        /// </summary>
        /// <returns>false</returns>
        internal override Boolean  GetHeaderPanelVisiblility()
        {
            return false;
        }

        /// <summary>
        /// Gets header panel text (not used on this page)
        /// </summary>
        /// <returns>an empty string</returns>
        internal override String GetHeaderPanelText()
        {
            return "";
        }

        /// <summary>
        /// Sets the line items for a non vehicle exchange
        /// </summary>
        private void SetNonVehicleExchange()
        {
            // Always shown, even at zero, while the other lines here appear only when their item
            // exists.
            CreateChargeLineItem(false, "Time and Mileage", presenter.TimeAndMileage, false, false);

            ChargeItem item;
            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.PrePaidFuel);
            if (item != null)
            {
                CreateChargeLineItem(false, "Prepaid fuel", item.ChargeNonTaxableAmount, false, false);
            }

            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.PersonalAccidentInsurance);
            if (item != null)
            {
                CreateChargeLineItem(false, "Personal Accident Insurance", item.ChargeNonTaxableAmount, false, false);
            }

            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.InsuranceCoverManual);
            // Under a net rate the manual-cover item only triggers the line: the amount shown as
            // "Insurance" is the personal accident item's, so that amount can appear on the page
            // twice.
            if (item != null)
            {
                // NET is100% Choice of cover only insuane for non taxable
                if (presenter.IsNetRate)
                {
                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.PersonalAccidentInsurance);
                    if (item != null)
                    {
                        CreateChargeLineItem(false, "Insurance", item.ChargeNonTaxableAmount, false, false); 
                    }
                }
                else
                {
                    CreateChargeLineItem(false, "Insurance", item.ChargeNonTaxableAmount, false, false);
                }
            }

            item = presenter.GetChargeItem(ChargeItem.ChargeItemType._1WayFee);
            if (item != null)
            {
                CreateChargeLineItem(false, "One way fees", item.ChargeNonTaxableAmount, false, false);
            }

            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.LocationSurcharge);
            if (item != null)
            {
                CreateChargeLineItem(false, "Location surcharge", item.ChargeNonTaxableAmount, false, false);
            }

            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.RoadTax);
            if (item != null)
            {
                CreateChargeLineItem(false, "Registration/Road Taxes", item.ChargeNonTaxableAmount, false, false);
            }

            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.DamageWaiver);
            if (item != null)
            {
                CreateChargeLineItem(false, "D && C", item.ChargeNonTaxableAmount, false, false);
            }

            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.MiscellaneousFees);
            if (item != null)
            {
                CreateChargeLineItem(false, "Miscellaneous Fees", item.ChargeNonTaxableAmount, false, false);
            }

           // The refuelling total this returns is discarded here; the non-exchange total comes
           // from the subtotal items in SetLineItems.
           SetRefuellling();
        }

        /// <summary>
        /// Sets the refuelling charges
        /// </summary>
        /// <returns>the total of the refuelling charge amounts</returns>
        private double SetRefuellling()
        {
            ChargeItem item;
            // Example: a refuelling charge of 12 and a refuel service fee of 3 return 15; with
            // neither item the result is 0.
            double TotalRefuelling = 0;
            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.RefuellingCharge);
            if (item != null)
            {
                TotalRefuelling = item.ChargeNonTaxableAmount;
                CreateChargeLineItem(false, "Refuelling Charge", item.ChargeNonTaxableAmount, false, false);
            }
            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.RefuelService);
            if (item != null)
            {
                TotalRefuelling += item.ChargeNonTaxableAmount;
                CreateChargeLineItem(false, "Refuel Service Fee", item.ChargeNonTaxableAmount, false, false);
            }
            return TotalRefuelling;
        }

        /// <summary>
        /// Sets line items for the non text page
        /// </summary>
        internal override void SetLineItems()
        {
            try
            {
                ChargeItem item;
                double TotalNonTax = 0;
                // An exchange shows only refuelling, and its total is the refuelling sum. A null
                // ContractEventType is not treated as an exchange.
                if ((presenter.Rental.CheckInData.ContractEventType != null &&
                    presenter.Rental.CheckInData.ContractEventType.ToUpper() == TYPE_EXCHANGE.ToUpper()) ||
                    DataCache.IsVehicleExchange)
                {
                    // For an exchange only the refuelling lines are added, and their sum becomes
                    // the page total.
                    TotalNonTax = SetRefuellling();
                }
                else
                {
                    // The lines listed here are for display only; none of their amounts feed
                    // TotalNonTax.
                    SetNonVehicleExchange();
                    TotalNonTax = 0;
                    // The subtotal contributes its aggregate amount and consumables their
                    // non-taxable amount. Example: subtotal 80 plus consumables 5 gives 85;
                    // without a subtotal item the total is just 5.
                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.NonTaxableSubtotal);
                    if (item != null)
                    {
                        TotalNonTax = item.ChargeAggregateAmount;
                    }
                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.ConsumablesAsCharges);
                    if (item != null)
                    {
                        TotalNonTax += item.ChargeNonTaxableAmount;
                    }
                }
                // Added last in either branch, after every item line.
                CreateChargeLineItem(false, E_NONTAX_CHARGE, "Non Taxable", TotalNonTax, false, false);
            }
            catch (Exception ex)
            {
                // Rethrows with only the message, so the original exception type and stack trace
                // are lost.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Handles the menu options for the non taxcharge page
        /// </summary>
        /// <param name="option">the option to handle</param>
        internal override void HandleMenuOption(string option)
        {
            try
            {
                switch (option)
                {
                    case E_NONTAX_CHARGE:
                        // "E" is the option key given to the total line in SetLineItems.
                        NavigateTo(new NavigationParameters(this));
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion Internal Methods
    }
}
