/*
 * Shows a read-only summary of the cached closed rental agreement and lets the user open its
 * charge, damage and counter-product screens by key. The constructor fills every label once from
 * DataCache.CurrentRentalAgreement and records failure in isError. OnActivate then either opens
 * the page header or, on failure, leaves at once. HandleKeys maps the letters B, C and D to
 * navigation. Tick blinks the damage picture when the vehicle has existing damage.
 */
using System;
using System.Windows.Forms;

using WM5Pearl;
using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls.Display;
using WM5Pearl.PearlUserControls.Charges;

using WM5PearlClassLibrary;
using VelreNexInterfaces;

namespace WM5Pearl.PearlUserControls.ViewClosedDocuments
{
    public partial class ViewDocument : BaseControl, IHandleKeys, IHandleTimer
    {
        /// <summary>
        /// Set by SetupForm when the agreement is missing or any field fails to load; OnActivate
        /// reads it to go back instead of showing the page.
        /// </summary>
        private bool isError = false;
        /// <summary>
        /// True only when the vehicle's HasExistingDamage is "Y"; Tick reads it on every timer
        /// tick.
        /// </summary>
        private bool flashDamage = false;
        
        public override string ActiveBrand
        {
            get { return DataCache.CurrentRentalAgreement.Brand; }
        }

        public ViewDocument()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because SetupForm writes into the labels that it
            // creates.
            SetupForm();
        }

        private void SetupForm()
        {
            try
            {
                // With no agreement, the method returns before any label is set, so the labels
                // keep their designer values.
                if (DataCache.CurrentRentalAgreement == null)
                {
                    MessageBox.Show("Rental Agreement details not found", "ERROR - Hit enter");
                    isError = true;
                    return;
                }

                lblFuelPref.Text = DataCache.CurrentRentalAgreement.FuelChargePreferenceUsed.ToString();
                lblRefueled.Text = DataCache.CurrentRentalAgreement.HasCustomerFueled.ToString();
                lblCustomerName.Text = DataCache.CurrentRentalAgreement.CustomerName.ToString();

                // SetFuelText appends "/8", so a reading of 6 is shown as "6/8".
                lblCIFuel.Text = SetFuelText(DataCache.CurrentRentalAgreement.FuelReading.ToString());
                lblCOFuel.Text = SetFuelText(DataCache.CurrentRentalAgreement.CheckOutFuel.ToString());

                string strDropOffTime = DataCache.CurrentRentalAgreement.DropOffDate.ToString();
                string strDropOffTimeUI = "";
                try {
                    // Keeps the first 16 characters of the drop-off date text; shorter text makes
                    // Substring throw, and the empty catch leaves the field blank.
                    if (strDropOffTime != "") strDropOffTimeUI = strDropOffTime.Substring(0, 16);
                }
                catch {}
                lblCITime.Text = strDropOffTimeUI;
                lblCIMiles.Text = DataCache.CurrentRentalAgreement.DropOffMileage.ToString();


                lblCOMiles.Text = DataCache.CurrentRentalAgreement.RAVehicle.CheckOutMileage.ToString();

                // Both mileages are parsed as integers; for example, 1200 out and 2000 in give a
                // distance of 800. Non-numeric text throws FormatException, which the outer catch
                // handles.
                int checkOutMileage = int.Parse(DataCache.CurrentRentalAgreement.RAVehicle.CheckOutMileage.ToString());
                int dropOffMileage = int.Parse(DataCache.CurrentRentalAgreement.DropOffMileage.ToString());
                int difference = (dropOffMileage - checkOutMileage);

                lblDistance.Text = difference.ToString();

                flashDamage = DataCache.CurrentRentalAgreement.RAVehicle.HasExistingDamage == "Y";

                // The counter-product row is shown only when the agreement has at least one
                // counter product.
                panCounterProduct.Visible = DataCache.CurrentRentalAgreement.CounterProducts.Count > 0; 
            }
            catch (Exception e)
            {
                // Any failure while loading is shown to the user and flags the page, so OnActivate
                // navigates back.
                WM5PearlError.ShowError(e);
                isError = true;
            }
        }

        private static string SetFuelText(string fuelLevel)
        {
            return (fuelLevel + "/8");
        }

        /// <summary>
        /// Blanks the value labels that SetupForm fills; panel visibility and flashDamage are left
        /// unchanged.
        /// </summary>
        private void ResetAllFields()
        {
            lblFuelPref.Text = "";
            lblRefueled.Text = "";
            lblCustomerName.Text = "";

            lblCIFuel.Text = "";
            lblCOFuel.Text = "";

            lblCITime.Text = "";
            lblCIMiles.Text = "";
            lblCOMiles.Text = "";
            lblDistance.Text = "";
        }

        #region IHandleKeys Members

        public void HandleKeys(KeyPressEventArgs e)
        {
            try
            {
                // Back and home keys are checked before the menu letters, and are marked handled
                // so nothing else reacts to them.
                if (GoBack(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
                if (HomeKey(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }

                // The key is compared as a one-character string with the option constants; any
                // other key is ignored and left unhandled.
                switch (e.KeyChar.ToString())
                {
                    // Loads the closed charge detail for the agreement's ContractEventID before
                    // navigating to the charge summary.
                    case B_OPTION_CHECKIN_DETAIL:
                        // Retrieve RA charge detail
                        DataCache.CurrentRentalAgreement.GetDetailClosed(DataCache.CurrentRentalAgreement.ContractEventID); 
                        NavigateTo(new NavigationParameters(this, "", typeof(ChargeSummaryClosed), null, false, false));
                        break;
                    case C_OPTION_DAMAGE_VIEW:
                        NavigateTo(new NavigationParameters(this, "", typeof(DamageEditor), null, false, false));
                        break;
                    case D_OPTION_COUNTER_PRODUCT_VIEW:
                        NavigationParameters counterProductParams = new NavigationParameters(this, "", typeof(PearlUserControls.CounterProducts.CounterProductsControl), null, false, false);
                        // The counter-products screen receives a presenter built with true as its
                        // destination argument.
                        counterProductParams.DestinationControlArgs = new object[] { new PearlUserControls.CounterProducts.CounterProductPresenter(true) };
                        NavigateTo(counterProductParams);
                        break;
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }
        #endregion

        #region Custom Methods

        protected override void OnActivate(PageActivateEventArgs e)
        {
            if (!isError)
            {
                // Opens the screen header with page number HDR_PAGE_NUM.
                base.OnScreenOpened(null, HDR_PAGE_NUM, false);
                if (Parent != null) Parent.Focus();
            }
            else
            {
                // A page that failed to load is left as soon as it is activated.
                GoBack();
            }
        }


        #endregion

        #region IHandleTimer Members

        public void Tick()
        {
            if (flashDamage)
            {
                // Flipping visibility on every tick makes the damage picture blink at the timer's
                // rate.
                picDamage.Visible = !picDamage.Visible;
            }
        }

        #endregion

        #region Constants
        
        const string HDR_PAGE_NUM = "31";
        const string B_OPTION_CHECKIN_DETAIL = "B";
        const string C_OPTION_DAMAGE_VIEW = "C";
        const string D_OPTION_COUNTER_PRODUCT_VIEW = "D";
        
        #endregion
    }
}
