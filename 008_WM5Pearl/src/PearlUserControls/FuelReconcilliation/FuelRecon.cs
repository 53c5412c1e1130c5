using System;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls.Input;
using WM5Pearl.PearlUserControls.Display;
using WM5PearlClassLibrary;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.FuelReconcilliation
{
    /// <summary>
    /// Fuel reconcillation user control
    /// </summary>
    public partial class FuelRecon : BaseControl, IHandleKeys
    {
        /// <summary>
        /// Constant for page number
        /// </summary>
        private const string PAGE_NUMBER = "32";
        /// <summary>
        /// Flag to indicate if the confirm flag should be visible
        /// </summary>
        private bool isConfirmVisible;
        /// <summary>
        /// Flag to indicate that an error has occurred in the form load
        /// </summary>
        private bool isError;

        /// <summary>
        /// Return the brand of the current rental agreement
        /// </summary>
        public override string ActiveBrand
        {
            get { return DataCache.CurrentRentalAgreement.Brand; }
        }

        /// <summary>
        /// Constructor for class FuelRecon
        /// </summary>
        public FuelRecon()
        {
            InitializeComponent();

            // This must run after InitializeComponent, which creates the control.
            lblULineDistance.Fill = WM5Pearl.PearlUserControls.Display.DottedLineBox.FillType.BottomHalf;
            SetupForm();
        }

        /// <summary>
        /// Create the user interface form
        /// </summary>
        private void SetupForm()
        {
            try
            {
                lblCheckInDistance.Text = DataCache.CurrentRentalAgreement.DropOffMileage;
                lblCountry.Text = Settings.Config.CurrentDevice.Country.CountryId;
                lblLitresText.Text = "Litres";
                lblDistance.Text = "";
                lblCurrency.Text = CommonFunctions.GetCurrencySymbol(DataCache.CurrentRentalAgreement.Currency);
                lblMilesKm.Text = MilesOrKMsToText(DataCache.CurrentRentalAgreement.RAVehicle.MilesOrKms);

                // add event handler on keypress for all textboxes
                txtCost.KeyPress += new KeyPressEventHandler(txt_KeyPress);
                txtMileage.KeyPress += new KeyPressEventHandler(txt_KeyPress);
                txtPumpNo.KeyPress += new KeyPressEventHandler(txt_KeyPress);
                txtQuantity.KeyPress += new KeyPressEventHandler(txt_KeyPress);
                txtRefuellerId.KeyPress += new KeyPressEventHandler(txt_KeyPress);
                txtConfirmDistance.KeyPress += new KeyPressEventHandler(txt_KeyPress);

                // The confirm row starts hidden. This also sizes the distance panel to its
                // collapsed height.
                ShowConfirmText(false);
            }
            catch (Exception ex)
            {
                this.isError = true;
                WM5PearlError.ShowError(ex);
            }
        }

        /// <summary>
        /// Show or hide the confirm mileage text
        /// </summary>
        /// <param name="isShow">True to show the confirmation</param>
        private void ShowConfirmText(bool isShow)
        {
            lblCorrectText.Visible = isShow;
            this.txtConfirmDistance.Visible = isShow;

            // Refueller's Back handling reads this flag to choose between the confirm box and the
            // mileage box, so it must change together with the controls' visibility.
            isConfirmVisible = isShow;

            // need to match the panel heigh to the text size, slightly convoluted to a fact that bottom of text
            if (isShow)
            {                
                // When shown, the panel grows to the bottom of the confirm box plus the
                // underline's height, and the underline moves to sit directly below the box.
                // Panels are docked to the top, so this pushes every later row down.
                this.panDistance.Height = this.txtConfirmDistance.Bottom + lblULineDistance.Size.Height;
                lblULineDistance.Top = txtConfirmDistance.Bottom;                
                // The prompt restarts at "?" each time it is shown. The text is selected so the
                // first key typed replaces it.
                this.txtConfirmDistance.Text = "?";
                this.txtConfirmDistance.SelectAll();
            }
            else
            {
                // When hidden, the panel is cut off at the top of the confirm box and the
                // underline moves up by its own height, so it is the last visible pixel row.
                // Hidden controls stay in the panel but fall outside its visible area.
                this.panDistance.Height = txtConfirmDistance.Top;
                lblULineDistance.Top = this.txtConfirmDistance.Top - this.lblULineDistance.Size.Height; 
            }
        }

        /// <summary>
        /// Implements the HandleKeys.HandleKeys method invoked when the HandleKeys event is raised by underlying container.
        /// Allows user to browse for stuff.
        /// </summary>
        void IHandleKeys.HandleKeys(System.Windows.Forms.KeyPressEventArgs e)
        {
            if (this.GoBack(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            if (this.HomeKey(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            this.CheckFieldClear(e.KeyChar);
        }


        /// <summary>
        /// Event handler for the text box "KeyPress" event
        /// </summary>
        private void txt_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            this.ProcessKeyPress(sender, e);
        }

        /// <summary>
        /// Process the key press events
        /// </summary>
        private void ProcessKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // we only care about enter and back
            if (!(Settings.KeyMappings.IsBackspaceChar(e.KeyChar) ||
                  Settings.KeyMappings.IsEnterChar(e.KeyChar)))
                return;

            TextBox txtSender = (TextBox)sender;
            TextBox txtSetFocus = null;
            TextBox txtOnEnter = null;
            bool isCenterTransferable = false; // flag to indicate if to move to next box on search/enter. not allowed for numeric fields that take > 5 chars

            switch (txtSender.Name)
            {
                case "txtMileage":
                    if (Settings.KeyMappings.IsEnterChar(e.KeyChar) && txtMileage.Text != "")
                    {
                        //check the Distance travelled
                        int ciDistance = CommonFunctions.GetIntValue(lblCheckInDistance.Text);
                        int newDistance = CommonFunctions.GetIntValue(txtMileage.Text);
                        // This call also shows or hides the confirm row. For example, check-in
                        // 1000 and entry 990 give -10, which shows the prompt. An entry of 1000 or
                        // more hides it again.
                        int distance = this.CheckDistance(ciDistance, newDistance);
                        this.lblDistance.Text = distance.ToString();
                        if (distance < 0)
                        {
                            // ask the user to confirm the distance
                            txtSetFocus = txtConfirmDistance;
                        }
                        else
                        {
                            txtSetFocus = txtRefuellerId;
                        }
                    }
                    // Enter leaves this box only when it has text. With an empty box txtSetFocus
                    // stays null, but the transferable check below keeps Enter from reaching the
                    // send branch.
                    isCenterTransferable = true;
                    break;
                case "txtConfirmDistance":
                    // check if the distance travelled is OK
                    if (txtConfirmDistance.Text == "N")
                    {
                        ShowConfirmText(false);
                        txtSetFocus = txtMileage;
                        txtOnEnter = null;
                    }
                    else
                    {
                        isCenterTransferable = true;
                        txtSetFocus = txtRefuellerId;
                        txtOnEnter = txtMileage;
                    }
                    break;
                case "txtRefuellerId":
                    txtSetFocus = txtQuantity;
                    // Back from an empty refueller box returns to the confirm box only while it is
                    // visible, so the user never lands on a hidden control.
                    if (isConfirmVisible)
                        txtOnEnter = txtConfirmDistance;
                    else
                        txtOnEnter = txtMileage;
                    isCenterTransferable = true;
                    break;
                case "txtQuantity":
                    isCenterTransferable = true;
                    txtSetFocus = txtCost;
                    txtOnEnter = txtRefuellerId;
                    break;
                // This field and the pump number are not transferable, so Enter moves on even when
                // the box is empty.
                case "txtCost":
                    txtSetFocus = txtPumpNo;
                    txtOnEnter = txtQuantity;
                    break;
                case "txtPumpNo":                    
                    // A null next box marks the last field. Enter here falls through to the send
                    // branch below.
                    txtSetFocus = null;
                    txtOnEnter = txtCost;
                    break;
            }

            // back moves to the previous box when the current one is empty
            if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
            {
                // Back moves to the previous box only once the current box is empty. Until then it
                // is left to the text box as a normal deletion.
                if (txtSender.Text == "" && txtOnEnter != null)
                {
                    txtOnEnter.Focus();
                }
                // Emptying the confirm box with Back also collapses the confirm row.
                if (txtSender.Text == "" && txtSender.Name == txtConfirmDistance.Name)
                    ShowConfirmText(false);
            }
            else
            {
                if (txtSetFocus != null)
                {
                    // Transferable fields need text before moving on. The others move on
                    // regardless.
                    if ((isCenterTransferable && txtSender.Text != "") || !isCenterTransferable)
                    {
                        // go whereever
                        txtSetFocus.Focus();
                        if (txtSetFocus.Text.Length > 0)
                            txtSetFocus.SelectAll();
                    }                    
                }
                else if (!isCenterTransferable)
                {
                    string ra = DataCache.CurrentRentalAgreement.RANumber;
                    string brand = DataCache.CurrentRentalAgreement.Brand;
                    string mva = DataCache.CurrentRentalAgreement.RAVehicle.MVA;
                    string docType = DataCache.CurrentRentalAgreement.DocumentType;
                    string cMID = DataCache.CurrentRentalAgreement.ContractMID;
                    int dropOffMileage = CommonFunctions.GetIntValue(DataCache.CurrentRentalAgreement.DropOffMileage);
                    string refuellerId = this.txtRefuellerId.Text;
                    double quantity = CommonFunctions.GetDoubleValue(this.txtQuantity.Text);
                    double cost = CommonFunctions.GetDoubleValue(this.txtCost.Text);
                    int pumpNumber = CommonFunctions.GetIntValue(this.txtPumpNo.Text);
                    // This sends the reading typed into txtMileage, not the difference shown in
                    // lblDistance.
                    int distanceTravelled = CommonFunctions.GetIntValue(this.txtMileage.Text);

                    try
                    {
                        RentalAgreement.SendDetail(ra, brand, mva, docType, cMID, dropOffMileage,
                            refuellerId, quantity, cost, pumpNumber, distanceTravelled);
                    }
                    catch (Exception ex)
                    {
                        WM5PearlError.ShowError(ex);
                        // Return without navigating so the entered values stay on screen for
                        // another try.
                        return;
                    }

                    NavigationParameters np = new NavigationParameters(this, "", null, null, false, false);
                    // After a successful send, this returns to the vehicle selection screen for
                    // the next vehicle.
                    np.GoBackToControl = typeof(IdVehicleFuel);
                    NavigateTo(np);
                }
            }
        }

        /// <summary>
        /// Check the distance travelled and determin if the mileage is correct
        /// </summary>
        /// <param name="ciDistance">The distance at check in</param>
        /// <param name="newDistance">The new distance</param>
        /// <returns>0 if no distance travelled, positivie if travelled a distance and negative 
        /// if the new distance is less than the check in distance. The user needs to confirm the
        /// distance if it was less than</returns>
        private int CheckDistance(int ciDistance, int newDistance)
        {
            int distanceTravelled = newDistance - ciDistance;

            this.ShowConfirmText(distanceTravelled < 0);

            // return the distance travelled
            return distanceTravelled;
        }

        /// <summary>
        /// Not much to do right now
        /// </summary>
        protected override void OnActivate(PageActivateEventArgs e)
        {
            // If SetupForm failed, the screen is left at once instead of showing half-filled
            // fields.
            if (isError)
            {
                base.GoBack();
                return;
            }

            this.OnScreenOpened(null, PAGE_NUMBER, true);

            if (e.IsFirstActivation)
            {
                // Focus is set only on the first activation, so returning to the screen keeps the
                // user's place.
                this.txtMileage.Focus(); 
            }
        }

        /// <summary>
        /// Convert the units for miles and kms to text
        /// </summary>
        /// <param name="milesOrKMs"></param>
        /// <returns></returns>
        private static string MilesOrKMsToText(string milesOrKMs)
        {
            // Any value other than "M", including null or empty, is shown as Kms.
            return (milesOrKMs == "M") ? "Miles" : "Kms";
        }
    }
}
