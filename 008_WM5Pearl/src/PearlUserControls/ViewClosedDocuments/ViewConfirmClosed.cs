using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VelreNexUtilities;
using VelreNexMessageLibrary;
using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls.Charges;
using WM5Pearl.PearlUserControls.Display;
using WM5Pearl.PearlUserControls.Input;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Printing;

namespace WM5Pearl.PearlUserControls.ViewClosedDocuments
{
    /// <summary>
    /// This screen handles printing the Vehicle Document/Rental Document and entry of IRF and the customer has signed question.
    /// </summary>
    public partial class ViewConfirmClosed : WM5Pearl.PearlUserControls.BaseControl, IHandleKeys, IHandleTimer
    {

        #region Private Constants

        /// <summary>
        /// A constant representing the page number for this screen - 34
        /// </summary>
        private const string PAGE_NUMBER = "34";

        private const string HDR_NON_REVENUE = "Non-revenue movement";
        private const string HDR_SUPPRESSED = "Rental Charges Suppressed";
        private const string HDR_EXCHANGE = "Vehicle Exchange";

        private const string TYPE_NON_REVENUE = "NR";
        private const string TYPE_SPECIAL_RATE = "SPECIAL_RATE";
        private const string TYPE_CI_SPECIAL_RATE = "CHECKIN_SPECIALRATE";
        private const string TYPE_EXCHANGE = "VEX";

        private const string A_OPTION_SIGN_RECEIPT = "A";
        private const string B_OPTION_PRT_RECEIPT = "B";
        private const string C_OPTION_PRT_VDOCUMENT = "C";
        private const string D_OPTION_IRF = "D";
        private const string E_OPTION_TOCASH = "E";
        private const string F_OPTION_NEXT_RENTAL = "F";

        #endregion




        #region Private Variables

        private int irfPanelHeightIrfOnly = 0;
        private int irfPanelHeightIrfAndSigned = 0;
        private bool isError = false;
        private bool isAmountFlashing = false;
        private bool isCashApplicable = false;

        /// <summary>
        /// A flag to store whether the receipt should be printed once the language has been selected.
        /// </summary>
        private bool isPrintReceipt = false;
        /// <summary>
        ///A flag to store whether the receipt and contract should be printed when Next is selected.
        /// </summary> 
        private bool printOnNextRental = false;

        private double amountOS = 0.00;

        private CheckInData ciData;
        private List<string> validOptionList = new List<string>(); // e.g. A,B,C,D
        private WM5Pearl.PearlUserControls.Charges.ChargePresenter chargePresenter;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewConfirmClosed()
        {
            // Runs first so the designer controls exist; the IRF panel heights below are read from
            // label7's position.
            InitializeComponent();


            // label7 sits at the top of the second row, so its Y is the height of one row. With Y
            // = 27, "IRF only" is 27 and "IRF and signed" is 54. Moving label7 in the designer
            // changes both heights.
            irfPanelHeightIrfOnly = label7.Location.Y;
            irfPanelHeightIrfAndSigned = label7.Location.Y * 2;

            // Built before SetupForm because the balance header asks this presenter for the amount
            // due.
            chargePresenter = new ChargePresenter(Rental);
            DataCache.IsReceiptPrinted = true;

            SetupForm();
        }

       
        #region Properties

        private RentalAgreement Rental
        {
            get
            {
                return DataCache.CurrentRentalAgreement;
            }
        }

        /// <summary>
        /// The brand of the current rental agreement
        /// </summary>
        public override string ActiveBrand
        {
            get
            {
                return DataCache.CurrentRentalAgreement.Brand;
            }
        }

        #endregion
        #region Event Handlers

        #region Page Events
        /// <summary>
        /// This event handler cancels the back key should an error have been found.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivate(PageActivateEventArgs e)
        {
            // isError is set only by SetupForm. A screen that failed to set up leaves at once
            // instead of announcing itself as opened.
            if (isError)
            {
                //this GoBack is cancelled in the ApplicationManager should an error have been encountered.
                GoBack();
                return;
            }
            OnScreenOpened(null, GetPageNumber(), true);
        }

        #endregion

        #region Key Handler

        
        ///<summary>
        ///This event handler handles key press events from the navigation panel
        ///</summary>
        /// <param name="e">This contains the event data</param>
        void IHandleKeys.HandleKeys(KeyPressEventArgs e)
        {
            try
            {

                //check the go-back key
                if (GoBack(e.KeyChar))
                {
                    //if the go-back was handled
                    e.Handled = true;
                    return;
                }

                //check the home key
                if (HomeKey(e.KeyChar))
                {

                    e.Handled = true;
                    return;
                }

                //otherwise process the option letter
                ProcessKeyPress(this, e);

            }
            catch (BasePearlException ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }

        #endregion
        #endregion
        #region Private Methods



        #region Setup

        private void SetupForm()
        {
            try
            {
                ciData = Rental.CheckInData;


                // Only a non-revenue rental may arrive without check-in data. Every other path
                // reads ciData, so a missing value is stopped here and the screen is marked as
                // failed.
                if (ciData == null && !Rental.IsNonRevenue)
                {
                    throw new Exception("Error - ViewClosedConfirm - Checkin Data not found as expected");
                }

                // Non-revenue skips the text box hooks, IRF, cash and balance header and offers
                // only A, F and the print options.
                if (Rental.IsNonRevenue)
                {
                    SetupNonRevenue();
                    return;
                    
                }

                // The order matters. SetFieldData sets isCashApplicable through GetHeaderText, and
                // SetControls reads that flag when it decides whether to offer E.
                HookTextBoxEvents();

                SetFieldData();

                SetControls();

            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
                // OnActivate reads this flag and leaves the screen.
                this.isError = true;
            }

        }

        /// <summary>
        /// Setup the screen for Non Revenue movement
        /// </summary>
        private void SetupNonRevenue()
        {
            lblHeader.Text = HDR_NON_REVENUE;

            validOptionList.Add(A_OPTION_SIGN_RECEIPT);
            validOptionList.Add(F_OPTION_NEXT_RENTAL);

            //set default question content
            lblSignText.Text = "Has the agent signed the receipt?";
            
            lblSigned.Text = Rental.HasCustomerSigned;

            panIRF.Visible = false;
            panChangeToCash.Visible = false;

            if (Rental.WizardUpdated == "Y")
            {
                panSuccess.Visible = true;
                panNoSuccess.Visible = false;
            }
            else
            {
                panSuccess.Visible = false;
                panNoSuccess.Visible = true;
            }

            SetPrintOptions();
        }

        /// <summary>
        /// Set the Page header and the signed question based on what type of charges are present
        /// </summary>
        private void SetFieldData()
        {
            lblHeader.Text = GetHeaderText(Rental.DocumentType);
            lblSignText.Text = GetQuestionText(Rental.DocumentType);
            lblSigned.Text = Rental.HasCustomerSigned;           
        }

        /// <summary>
        /// Handle Key press events from the text boxes
        /// </summary>
        private void HookTextBoxEvents()
        {
            this.txtSigned.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            this.txtIRFNo.KeyPress += new KeyPressEventHandler(txt_KeyPress);
        }

        private void SetPrintOptions()
        {
            // Both print options depend on one test: the user needs the receipt printing function
            // and the printer must be active. There is no separate test for the vehicle document.
            if (!(Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.PrintReceipt) && PrinterManager.IsActive))
            {
                //No printer or contract printing allowed o user account
                //so Hide the print options from the screen
                this.panPrintReceipt.Visible = false;
                this.panPrintVehicle.Visible = false;
                return;
            }

            //if even a single print is allowed
            this.panPrintReceipt.Visible = true;
            validOptionList.Add(B_OPTION_PRT_RECEIPT);

            //if Vehicle document printing is allowed
            this.panPrintVehicle.Visible = true;
            validOptionList.Add(C_OPTION_PRT_VDOCUMENT);

        }

        /// <summary>
        /// This method sets the screens controls up in the desired way.
        /// </summary>
        private void SetControls()
        {
            //Signed question is visiblle in all conditions
            this.panSigned.Visible = true;
            // validOptionList is the only gate for option letters, so each panel that is shown
            // adds its letter here. Letters that are not added are ignored by isValidLetter.
            validOptionList.Add(A_OPTION_SIGN_RECEIPT); //Always allowed to sign

            this.panNextRental.Visible = true;
            validOptionList.Add(F_OPTION_NEXT_RENTAL);

            SetPrintOptions();

            //Hide the IRF panel when no IRF to be completed
            //if there is existing damage
            if (Rental.RAVehicle.HasExistingDamage == "Y")
            {
                // Starts as a single row with the Signed box hidden. The row grows once an IRF
                // number is entered.
                this.panIRF.Height = irfPanelHeightIrfOnly;
                this.panIRF.Visible = true;
                this.txtSigned.Visible = false;
                this.txtIRFNo.Text = "";
                this.txtIRFNo.Focus();
                validOptionList.Add(D_OPTION_IRF);
            }
            else
            {
                this.panIRF.Visible = false;
            }

            //as long as system generated the charges and CH amount is greater than 0
            if ((Rental.WizardUpdated == "Y") && UserCanModifyCash() &&
                (CommonFunctions.GetDoubleValue(Rental.CashPaymentAmount) != 0.00) && this.isCashApplicable) 
            {
                this.panChangeToCash.Visible = true;
                validOptionList.Add(E_OPTION_TOCASH);
            }
            else
            {
                this.panChangeToCash.Visible = false;
            }



            //if the wizard updated the rental
            if (Rental.WizardUpdated == "Y")
            {
                this.panSuccess.Visible = true; //Check in sucessful
                this.panNoSuccess.Visible = false;
            }
            else
            {
                this.panSuccess.Visible = false; //Unsuccessful
                this.panNoSuccess.Visible = true;
            }
        }

        #region Permissions

        private bool UserCanModifyCash()
        {
            return WM5PearlClassLibrary.Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.ModifyCash);
        }

        #endregion

        #region Header

        private string GetHeaderText(string docType)
        {
            string headerText = "";
            string eventType = "";
            
            // The document type is compared without regard to case. GetQuestionText compares with
            // case, so a lower-case "nr" gets the non-revenue header but the customer question.
            if (docType.ToUpper() == TYPE_NON_REVENUE.ToUpper())
            {
                return HDR_NON_REVENUE;
            }

            // ciData cannot be null here, because SetupForm throws before this point unless the
            // rental is non-revenue, and non-revenue returns above.
            eventType = ciData.ContractEventType.ToUpper();

            switch (eventType)
            {
                case TYPE_SPECIAL_RATE:
                case TYPE_CI_SPECIAL_RATE:
                    headerText = HDR_SUPPRESSED.ToUpper();
                    break;
                case TYPE_EXCHANGE:
                    headerText = HDR_EXCHANGE.ToUpper();
                    break;
                default:
                    // Only rentals with a plain balance can be switched to cash. Special rate and
                    // exchange rentals keep isCashApplicable false.
                    isCashApplicable = true;
                    headerText = GetHeaderTextForBalance();                   
                    break;
            }
            return headerText;

        }

        private string GetHeaderTextForBalance()
        {
            // A negative amount means a refund is due. Zero counts as an amount due.
            double amountDue = this.chargePresenter.GetAmountDueValue();
 
            this.amountOS = amountDue;
            
            string returnString = "";

            if (amountDue >= 0.00)
            {
                if (WM5PearlClassLibrary.DataCache.CurrentRentalAgreement.CashPaymentFlag == "CH")
                {
                    // The header flashes, through Tick, for a cash amount due and for any refund.
                    // A card amount due stays steady.
                    isAmountFlashing = true;
                    returnString = "Amount Due (Cash) " + GetAmountDueString(this.ciData);
                }
                else
                {
                    isAmountFlashing = false;
                    returnString = "Amount Due " + GetAmountDueString(this.ciData);
                }
            }
            else
            {
                isAmountFlashing = true;

                returnString = "Refund Due " + GetAmountDueString(this.ciData);

                if (UserCanModifyCash())
                {
                    panHeader.Visible = true;
                    panNextRental.Visible = true;
                }

            }
            return returnString;
        }

        private string GetAmountDueString(CheckInData ciData)
        {
            StringBuilder sb = new StringBuilder(GetAmountDueStringNoCurrency(ciData));

            string currencySymbol = VelreNexUtilities.CommonFunctions.GetCurrencySymbol(Rental.Currency.ToString());
            // The symbol goes in front of the formatted number, so 33.56 with "£" becomes
            // "£33.56".
            sb.Insert(0, currencySymbol);
            return sb.ToString();
        }


        private string GetAmountDueStringNoCurrency(CheckInData ciData)
        {
            double amountDue = this.chargePresenter.GetAmountDueValue();
            // This also refreshes amountOS with the current value, so a change to cash stores the
            // amount as it stands at that moment.
            this.amountOS = amountDue;
            // "{0:N}" uses the current culture, with group separators and two decimals. The value
            // 1234.5 becomes "1,234.50". A refund keeps its minus sign.
            string returnString = string.Format("{0:N}", amountDue);
                        
            return returnString;
        }
        #endregion

        #region Question Text

        private string GetQuestionText(string docType)
        {
            if (docType == TYPE_NON_REVENUE)
            {
                return "Has the agent signed the receipt?";
            }
            return "Has the customer signed the receipt?";
        }
        #endregion

        #endregion

        #region Page controls
        /// <summary>
        /// This method is used to retrieve the page's number.
        /// </summary>
        /// <returns>
        /// Returns a string.
        /// </returns>
        internal override string GetPageNumber()
        {
            return PAGE_NUMBER;
        }

        #endregion

		#region Key input

        #region Text box option input

        /// <summary>
        /// Key press handler for IRF/Signed entry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txtBox = sender as TextBox;
            if (txtBox == null)
            {
                return;
            }

            //Enter, subit & go to enxt input field or submit for processing depending on the field
            if (!(Settings.KeyMappings.IsBackspaceChar(e.KeyChar) || Settings.KeyMappings.IsEnterChar(e.KeyChar)))
            {//only interested in backspace, enter key press
                return;
            }

            CheckFocus(txtBox, e.KeyChar);
        }

        private bool CheckFocus(TextBox txtBox, char keyChar)
        {
            // Backspace reaches this point but never changes focus.
            if (!Settings.KeyMappings.IsEnterChar(keyChar))
            {//focus change only on enter, return true to ignore the keypress
                return true;
            }

            if (txtBox.Name == txtIRFNo.Name)
            {
                // An empty IRF number does not open the Signed box, so a signed answer is never
                // taken without an IRF number.
                if (txtBox.Text != "")
                {//Change focus if Enter pressed in this field and field is not blank
                    panIRF.Height = irfPanelHeightIrfAndSigned;
                    txtSigned.Visible = true;
                    txtSigned.Focus();
                    // "?" is the unanswered state. NextRental saves the IRF only when this holds a
                    // valid Y or N.
                    txtSigned.Text = "?";
                    txtSigned.SelectAll();
                    return true;
                }
                return false;
            }

            if (txtBox.Name == txtSigned.Name)
            {//return to the IRF field
                txtIRFNo.Focus();
                txtIRFNo.SelectAll();
                return true;
            }

            if (txtBox.Name == txtConfirmCash.Name)
            {//last field process it
                // Answering N hides the cash confirmation. A Y is acted on only when F is chosen.
                if (txtBox.Text == "N")
                {
                    lblCashAmount.Visible = false;
                    txtConfirmCash.Visible = false;
                }
            }

            return false;
        }

        #endregion option input

        #region Letter input
        private void ProcessKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter and Backspace are left to the text boxes. Every other character is tried as an
            // option letter.
            if (!(
                    Settings.KeyMappings.IsBackspaceChar(e.KeyChar)
                    || Settings.KeyMappings.IsEnterChar(e.KeyChar))
                    )
            {//only interested in pure letters 
                OptionLetterPressed(e.KeyChar);
            }
        }

        /// <summary>
        /// Process user input
        /// A- Sign Receipt, B - Print Receipt, C - Print Vehicle Doc, D - Capture IRF, E - Chnage to Cash
        /// </summary>
        /// <param name="keyChar"></param>
        /// <returns></returns>
        private bool OptionLetterPressed(char keyChar)
        {
            string optionTypedAsString;
            try
            {
                // Letters that are not in validOptionList return false with nothing done, so
                // hidden options cannot be chosen.
                if (!this.isValidLetter(keyChar))
                {
                    return false;
                }

                //The types are used to identify the data items such as enabled menu
                //options
                optionTypedAsString = keyChar.ToString().ToUpper();

                switch (optionTypedAsString)
                {

                    //if Sign receipt option is selected i.e. A
                    case A_OPTION_SIGN_RECEIPT:
                        break;

                    //if Print receipt option is selected i.e. B
                    case B_OPTION_PRT_RECEIPT:
                        //set Global flag (isPrintReceipt) if this option is selected
                        isPrintReceipt = true;

                        MenuOption mOption = new ReceiptLanguageOption(Settings.ReceiptLanguages);
                        mOption.headerLine = "Receipt In: " + Settings.Config.CurrentLangauge.Name;
                        NavigationParameters navParams = new NavigationParameters();
                        navParams.DestinationControl = typeof(OptionSelection);
                        navParams.MenuOption = mOption;
                        this.NavigateTo(navParams);
                        break;

                    //if Print Vehicle Doc option is selected i.e. C
                    case C_OPTION_PRT_VDOCUMENT:
                        PrintVehicleDocument();
                        break;

                    //if Capture IRF option is selected i.e. D
                    case D_OPTION_IRF:
                        //only applicable once an IRF has been entered
                        if (txtIRFNo.Text == "")
                        {
                            break;
                        }

                        //if the signed entry is already shown cancel the action
                        //so that the IRF can be re-entered
                        if (panIRF.Height == irfPanelHeightIrfAndSigned)
                        {//cancel the action - the yesno control on screen should be visible
                            panIRF.Height = irfPanelHeightIrfOnly;
                            txtSigned.Visible = false;
                            txtIRFNo.Focus();
                            txtIRFNo.SelectAll();
                            break;
                        }


                        //expand the panel and allow the user to type away 
                        panIRF.Height = irfPanelHeightIrfAndSigned;
                        txtSigned.Visible = true;
                        txtSigned.Text = "?";
                        txtSigned.Focus();
                        txtSigned.SelectAll();
                        break;

                    //if To cash is selected i.e. E
                    case E_OPTION_TOCASH:
                        // The amount is recalculated when E is pressed, so the prompt shows the
                        // current balance.
                        lblCashAmount.Text = GetAmountDueString(ciData) + "?";
                        lblCashAmount.Visible = true;
                        txtConfirmCash.Visible = true;
                        txtConfirmCash.Text = "?";
                        txtConfirmCash.SelectAll();
                        txtConfirmCash.Focus();
                        break;

                    //if Next Rental option is selected i.e. F
                    case F_OPTION_NEXT_RENTAL:
                        NextRental();
                        break;

                    default:
                        //if this option was not handled
                        //return false
                        return false;
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
                return true; //in error situation
            }

            return true;
        }
        

        #endregion

        #endregion

        #region Next Rental

        private void NextRental()
        {

            // The IRF number is saved only with a Y or N signed answer. Otherwise it is dropped,
            // along with the update and print that it would trigger.
            if (txtIRFNo.Text != "" && CommonFunctions.IsValidYOrN(txtSigned.Text))
                {
                    Rental.IRFNumber = txtIRFNo.Text;
                    Rental.IRFSigned = txtSigned.Text;

                    //if IRF and signed are entered then print the receipt.
                    printOnNextRental = true;
                }

            // A cash answer is stored only for balance rentals. Y also stores the amount without
            // its currency symbol as the cash payment amount.
            if (isCashApplicable && CommonFunctions.IsValidYOrN(txtConfirmCash.Text))
            {

                //changed to cash
                Rental.ConfirmCash = txtConfirmCash.Text;

                //if user changes to cash then send IRF update, and the Receipt
                if (txtConfirmCash.Text == "Y")
                {
                    Rental.CashPaymentAmount = GetAmountDueStringNoCurrency(ciData);
                    printOnNextRental = true;
                }
            }

            //if contract should be printed then update and get the receipt
            if (printOnNextRental)
            {
                //update clerk and customer signed etc..
                Rental.SendViewClosedIRFUpdate(Settings.Config.CurrentDevice.Country.CountryId,Settings.CurrentUser.UserId);

                //print it
                PrinterManager.Print(Rental.Receipt);

                printOnNextRental = false;
            }

            //navigate back to the start screen
            //back flag is true, no navmode and destinationclass, 
            //no menu option, clear all fields from service facade
            NavigationParameters navParams = new NavigationParameters(this, "", null, null, false, false);
            navParams.GoBackToControl = typeof(MainMenu);
            NavigateTo(navParams);
        }
       
        #endregion

        #region Letter Input Validation
        /// <summary>
        /// Check whether the letter typed by User is valid.
        /// </summary>
        /// <param name="keyChar">Letter typed by user</param>
        /// <returns></returns>
        private bool isValidLetter(char keyChar)
        {
            string tempOption;

            tempOption = keyChar.ToString().ToUpper();

            // The key is upper-cased first, so "b" and "B" both match.
            if (validOptionList.IndexOf(tempOption) != -1)
            {
                //if the option is a valid Letter for e.g. either A or B or C or D
                return true;
            }
            else
            {
                //if the option is not a valid Letter for e.g. any other letter pressed
                return false;
            }

        }
        #endregion



        /// <summary>
        /// Print an agreement
        /// </summary>
        private void PrintVehicleDocument()
        {
            try
            {
                Rental.PrintVehicleDocument(Settings.Config.CurrentLangauge.Code);
            }
            catch (System.Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }
        /// <summary>
        /// Used to print a contract _after the language has been selected_
        /// - this has to be overriden as the default processing does not
        /// handle this language overriding approach
        /// </summary>
        protected override void OnLastSelectedOption()
        {
            base.OnLastSelectedOption();

            PrintReceiptAsRequired();
        }

        /// <summary>
        /// Print receipt as required
        /// </summary>
        private void PrintReceiptAsRequired()
        {
            try
            {
                // This reacts only when a receipt was asked for and a Language was chosen. Other
                // selections returning to this screen print nothing.
                if (isPrintReceipt && this.LastSelectedOption != null)
                {
                    if (this.LastSelectedOption.AssociatedObject is Language)
                    {

                        Language language = (Language)this.LastSelectedOption.AssociatedObject;
                        //clear the selected option
                        this.LastSelectedOption = null;

                        Rental.PrintReceipt(language.Code);
                    }
                }

            }
            catch (Exception ex)
            {
                // After a failed print the flag is cleared, so nothing more prints until B is
                // pressed again.
                isPrintReceipt = false;

                WM5PearlError.ShowError(ex);
            }
        }

        #endregion


        #region IHandleTimer Members

        /// <summary>
        /// Handles the tick event of the charge control
        /// </summary>
        public void Tick()
        {
            // Each tick toggles visibility, so the header blinks at half the timer rate.
            if (this.isAmountFlashing)
            {
                //flash the label
                this.lblHeader.Visible = !this.lblHeader.Visible;
            }
        }

        #endregion   
    }

   
}
