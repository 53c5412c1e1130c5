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
    /// Handles the screen presentation and navigation control for "Damage Calculator".
    /// </summary>
    public class ChargeDamage : ChargesBase
    {
        /// <summary>
        /// Local control constants
        /// </summary>
        internal const string THIS_PAGE_NUMBER = "18";
        /// <summary>
        /// The menu letter for the damage total line; HandleMenuOption matches on it.
        /// </summary>
        private const string C_DAMAGE_CHARGE = "C";  // Common Local Charges "Table of Contents"
        /// <summary>
        /// Not used by this page; the presenter compares against its own upper-case constant.
        /// </summary>
        private const string TYPE_SPECIAL_RATE = "SpecialRate";
        private const string IMAGE_DAMAGE = "damage.gif";

        /// <summary>
        /// Text box fields or labels not automatically disposed.
        /// </summary>
        private IContainer components;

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
            // ChargeDamage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "ChargeDamage";
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ChargeDamage()
        {
            InitializeComponent();
        }

        #region Abstract methods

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
                // For special-rate rentals where the company has its own insurance, only a zero
                // Damage entry line is shown, with no breakdown.
                if(presenter.IncludeDamageLine)
                {
                    // The literal "C" equals C_DAMAGE_CHARGE, so this line navigates the same way
                    // as the total line.
                    CreateChargeLineItem(true, "C", "Damage", 0.0, false,false);
                }
                else
                {
                    // Damage Total and Excess are always listed, showing 0 when there is no
                    // billing excess item or excess value.
                    CreateChargeLineItem(false, "Damage Total", presenter.NetDamageNonTaxAmount, false, false);

                    // Non-Waivable Excess
                    CreateChargeLineItem(false, "Excess", presenter.NonWaivableExcess, false, false);

                    ChargeItem item;
                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.CBA_DAMAGECHARGEADMINFEEBB_CHARGE);
                    if (item != null)
                    {
                        CreateChargeLineItem(false, "Admin fee before excess", item.ChargeTaxablePlusNonTaxableAmount, false, false);
                    }

                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.CBA_DAMAGECHARGEADMINFEEAB_CHARGE);
                    if (item != null)
                    {
                        CreateChargeLineItem(false, "Admin fee after excess", item.ChargeTaxablePlusNonTaxableAmount, false, false);
                    }

                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.CBA_DAMAGECHARGEADMINFEE_CHARGE);
                    if (item != null)
                    {
                        CreateChargeLineItem(false, "Damage admin costs", item.ChargeTaxablePlusNonTaxableAmount, false, false);
                    }

                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.CBA_THIRDPARTYEXCESS_CHARGE);
                    if (item != null)
                    {
                        CreateChargeLineItem(false, "Third Party Excess", item.ChargeTaxablePlusNonTaxableAmount, false, false);
                    }
                    
                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.CBA_YOUNGPERSONEXCESS_CHARGE);
                    if (item != null)
                    {
                        CreateChargeLineItem(false, "Young Person Excess", item.ChargeTaxablePlusNonTaxableAmount, false, false);
                    }
                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.CBA_ODAMAGE_CHARGE);
                    if (item != null)
                    {
                        CreateChargeLineItem(false, "Outstanding Liability", item.ChargeTaxablePlusNonTaxableAmount, false, false);
                    }
                    
                    // Damage Total
                    item = presenter.GetChargeItem(ChargeItem.ChargeItemType.CBA_DAMAGE_CHARGE);
                    // The selectable total line appears only when a damage charge item exists, so
                    // without it this page offers no navigation.
                    if (item != null)
                    {
                        CreateChargeLineItem(true, C_DAMAGE_CHARGE, "Total Due", item.ChargeTaxablePlusNonTaxableAmount, LoadImage(IMAGE_DAMAGE),false,false);
                    }
                }
            }
            catch (Exception ex)
            {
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
                    case C_DAMAGE_CHARGE:
                        NavigateTo(new NavigationParameters(this, "", null, null,false,false));
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion
    }
}
