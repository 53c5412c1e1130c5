using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Common;
using WM5Pearl.Classes;
using VelreNexUtilities;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls.Charges
{
    /// <summary>
    /// Handles the screen presentation and navigation control for "Fuel Charge".
    /// </summary>
    public class ChargeFuel : ChargesBase
    {
        /// <summary>
        /// Local control constants
        /// </summary>
        internal const string THIS_PAGE_NUMBER = "18";
        /// <summary>
        /// This letter is the menu option that HandleMenuOption matches, so the two must stay the
        /// same.
        /// </summary>
        private const string TOTAL_FUEL = "B";  // Common Local Charges "Table of Contents"
        private const string FUEL_DAMAGE = "fuelPump.gif";

        /// <summary>
        /// Text box fields or labels not automatically disposed.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ChargeFuel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the page number for the title area.
        /// </summary>
        internal override string GetPageNumber()
        {
            return THIS_PAGE_NUMBER;
        }

        /// <summary>
        /// Returns the value for the header visiblity.
        /// </summary>
        internal override bool GetHeaderPanelVisiblility()
        {
            return false;
        }

        /// <summary>
        /// Returns the header text.
        /// </summary>
        internal override string GetHeaderPanelText()
        {
            return "";
        }

        /// <summary>
        /// Loads each line item (and ChargeLineItem.ItemTypeEnum), then passes to LineItemPanel to display.
        /// </summary>
        internal override void SetLineItems()
        {
            try
            {
                ChargeItem item;
                // The fuel total is the sum of the taxable amounts of the refuelling and service
                // items; e.g. 40.0 + 5.0 gives a fuel line of 45.0.
                double fuelAmount = 0.0;
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.RENTAL_CHARGE_FUEL);
                if (item != null)
                {
                    fuelAmount = item.ChargeTaxableAmount;
                    CreateChargeLineItem(false, "Refuelling Charge", item.ChargeTaxableAmount, false, false);
                }
                item = presenter.GetChargeItem(ChargeItem.ChargeItemType.RENTAL_CHARGE_FUELSERVICE);
                if (item != null)
                {
                    fuelAmount += item.ChargeTaxableAmount;
                    CreateChargeLineItem(false, "Service Charge", item.ChargeTaxableAmount, false, false);
                }
                // The total fuel line is always added, showing 0 when neither item exists, and it
                // carries the menu letter used for navigation.
                CreateChargeLineItem(true, TOTAL_FUEL, "Fuel", fuelAmount, LoadImage(FUEL_DAMAGE),false,false);
            }
            catch (Exception ex)
            {
                // Only the message is rethrown, so the original exception type and stack trace are
                // lost to callers.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Handles each button click (based on the menu char). Navigates to another widget as needed.
        /// </summary>
        internal override void HandleMenuOption(string option)
        {
            try
            {
                switch (option)
                {
                    case TOTAL_FUEL:
                        // This is the only option handled; any other letter is ignored without an
                        // error.
                        NavigateTo(new NavigationParameters(this, "", null, null,false,false));
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #region Visual designer code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // ChargeFuel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "ChargeFuel";
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
