using System;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Common;
using WM5PearlClassLibrary;
using WM5Pearl.Classes;
using EventController;

namespace WM5Pearl.PearlUserControls.Charges
{
    public partial class ChargeTax : ChargesBase
    {
        #region Private Properties

        #region Constants

        /// <summary>
        /// All four charge pages return this same number, so the page number alone does not tell
        /// them apart.
        /// </summary>
        internal const string THIS_PAGE_NUMBER = "18";
        private const string D_TAX_CHARGE = "D";
        private const string TYPE_EXCHANGE = "VEX";

        #endregion Constants

        #endregion Private Properties

        #region Constructors

        public ChargeTax()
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
        internal override Boolean GetHeaderPanelVisiblility()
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
        /// Sets line items for the tax page
        /// </summary>
        internal override void SetLineItems()
        {
            try
            {
                //Tax warning filter
                ChargeItem item;
                double TotalTax = 0;
                // VAT and contract tax are summed from their aggregate amounts; a missing item
                // adds nothing, so with neither present the total stays 0.
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.VAT);
                if (item != null)
                {
                    TotalTax = item.ChargeAggregateAmount;
                    CreateChargeLineItem(false, "VAT", item.ChargeAggregateAmount, false, false);
                    
                }

                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.ContractTax);
                if (item != null)
                {
                    TotalTax += item.ChargeAggregateAmount;
                    CreateChargeLineItem(false, "Contract Tax", item.ChargeAggregateAmount, false, false);
                }

                // A vehicle exchange shows the individual tax lines but a total of zero. The null
                // check is needed because ToUpper on a null return type would throw.
                if ((presenter.Rental.ReturnType != null) && (presenter.Rental.ReturnType.ToUpper() == TYPE_EXCHANGE))
                {
                    TotalTax = 0;
                }
                // This total line is created with an option key, so selecting it reaches
                // HandleMenuOption with D_TAX_CHARGE.
                CreateChargeLineItem(true, D_TAX_CHARGE, "Tax", TotalTax, false, false); 
            }
            catch (Exception ex)
            {
                // Only the message is kept; the original exception type and stack trace are lost
                // to callers.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Handles the menu options for the tax charge page
        /// </summary>
        /// <param name="option">the option to handle</param>
        internal override void HandleMenuOption(string option)
        {
            try
            {
                switch (option)
                {
                    case D_TAX_CHARGE:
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
