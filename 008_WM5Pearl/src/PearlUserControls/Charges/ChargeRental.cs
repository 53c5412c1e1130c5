/*
 * Builds the taxable rental charges page. SetLineItems may first turn on the header panel with the
 * presenter's header text. It then lists a time-and-mileage line whose source depends on the
 * net-rate flag, the taxable amounts of present charge items and a computed insurance amount. It
 * ends with a "Rental Charges" line under option "A" that carries an image, and choosing "A"
 * navigates on. The header getters reflect the presenter only after SetLineItems has run.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Common;
using WM5PearlClassLibrary;
using WM5Pearl.Classes;
using EventController;

namespace WM5Pearl.PearlUserControls.Charges
{
    public partial class ChargeRental : ChargesBase
    {
        #region Private Properties

        #region Constants

        internal const string THIS_PAGE_NUMBER = "18";
        private const string A_RENTAL_CHARGES = "A";
        private const string TYPE_EXCHANGE = "VEX";

        #endregion Constants

        /// <summary>
        /// These start hidden with empty text and are set only in SetLineItems; nothing resets
        /// them, so once shown the header stays on for this instance.
        /// </summary>
        private bool isHeaderVisible = false;
        private string headerText = "";

        #endregion Private Properties

        #region Constructors

        public ChargeRental()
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
        /// Indicates wether the header panel will be set visible
        /// </summary>
        /// <returns>true if the header panel is to be shown</returns>
        internal override Boolean GetHeaderPanelVisiblility()
        {
            return isHeaderVisible;
        }

        /// <summary>
        /// Gets header panel text
        /// </summary>
        /// <returns>the header text</returns>
        internal override String GetHeaderPanelText()
        {
            return headerText;
        }

        /// <summary>
        /// Sets line items for the rental page
        /// </summary>
        internal override void SetLineItems()
        {
            try
            {
                ChargeItem item;
                double rate = 0;
                if (presenter.IsHeaderVisible)
                {
                    this.isHeaderVisible = true;
                    this.headerText = presenter.HeaderText;
                    // With the header visible, the special charge is also listed as "Additional
                    // Charges"; under a net rate the same amount then appears again as the
                    // time-and-mileage line.
                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.SpecialCharge);
                    if (item != null)
                    {
                        CreateChargeLineItem(false, "Additional Charges", item.ChargeTaxableAmount, false, false);
                    }
                }
                // Net-rate rentals take time and mileage from the special charge and others from
                // the built rate; if the chosen item is missing, rate stays 0 and the line is
                // still added.
                if (presenter.IsNetRate)
                {
                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.SpecialCharge);
                    if (item != null)
                    {
                        rate = item.ChargeTaxableAmount;
                    }
                }
                else
                {
                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.BuiltRate);
                    if (item != null)
                    {
                        rate = item.ChargeTaxableAmount;
                    }
                }
                CreateChargeLineItem(false, "Time and Mileage", rate, false, false);
                // The same consumables item is read twice, to show its taxable and its non-taxable
                // parts on separate lines.
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.ConsumablesAsProducts);
                if (item != null)
                {
                    CreateChargeLineItem(false, "Products taxable", item.ChargeTaxableAmount, false, false);
                }
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.ConsumablesAsProducts);
                if (item != null)
                {
                    CreateChargeLineItem(false, "Products non-taxable", item.ChargeNonTaxableAmount, false, false);
                }
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.PrePaidFuel);
                if (item != null)
                {
                    CreateChargeLineItem(false, "Prepaid fuel", item.ChargeTaxableAmount, false, false);
                }
                // Insurance comes from the presenter's calculation, and its line appears only for
                // a nonzero amount, whereas item lines appear whenever the item exists, even at
                // zero.
                rate = presenter.CalculateInsurance();
                if (rate != 0)
                {
                    CreateChargeLineItem(false, "Insurance", rate, false, false);
                }
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType._1WayFee);
                if (item != null)
                {
                    CreateChargeLineItem(false, "One way fees", item.ChargeTaxableAmount, false, false);
                }
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.LocationSurcharge);
                if (item != null)
                {
                    CreateChargeLineItem(false, "Location surcharge", item.ChargeTaxableAmount, false, false);
                }
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.UnderageSurcharge);
                if (item != null)
                {
                    CreateChargeLineItem(false, "Underage surcharge", item.ChargeTaxableAmount, false, false);
                }
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.RoadTax);
                if (item != null)
                {
                    CreateChargeLineItem(false, "Registration/Road Taxes", item.ChargeTaxableAmount, false, false);
                }
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.DamageWaiver);
                if (item != null)
                {
                    CreateChargeLineItem(false, "D && C", item.ChargeTaxableAmount, false, false);
                }
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.MiscellaneousFees);
                if (item != null)
                {
                    CreateChargeLineItem(false, "Miscellaneous Fees", item.ChargeTaxableAmount, false, false);
                }
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.Subtotal);
                // This is an exact, case-sensitive match against "VEX", unlike the upper-cased
                // comparison on the non-taxable page; a null event type counts as not an exchange,
                // so the line is shown.
                if ((item != null) && (presenter.Rental.CheckInData.ContractEventType != TYPE_EXCHANGE))
                {
                    // The only line on this page created with an option key and an image.
                    CreateChargeLineItem(false, A_RENTAL_CHARGES, "Rental Charges",
                        item.ChargeTaxableAmount, LoadImage(IMAGE_RENTAL), false, false);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Handles the menu options for the rental page
        /// </summary>
        /// <param name="option">the option to handle</param>
        internal override void HandleMenuOption(string option)
        {
            try
            {
                switch (option)
                {
                    case A_RENTAL_CHARGES:
                        // "A" is the option key given to the "Rental Charges" line.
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
