/*
 * Drives the last page of the check-in flow: it asks whether the receipt was signed and whether
 * another receipt is wanted, then sends the check-in finalise message and shows the result. The
 * constructor's SetupForm reads the current rental from DataCache, builds the header and question
 * text, and sets which panels are visible. If printing is not allowed, the check-in is attempted
 * straight away. Key presses on the two yes/no boxes move focus between them and finally call
 * DoCheckIn, which picks one result panel: success with turnback details, send to office, or
 * unsuccessful. The flags isError, checkInAttempted and isPrintReceipt carry over between
 * activations, so OnActivate can leave the page or print a pending receipt, and Tick makes panels
 * flash.
 */
using System;
using System.Windows.Forms;

using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls.Display;
using WM5Pearl.PearlUserControls.Charges;

using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Printing;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.CheckIn
{
    public partial class CheckInConfirm : BaseControl, IHandleKeys, IHandleTimer
    {
        #region Constants
        /// <summary>
        /// Returned by GetPageNumber and passed to OnScreenOpened each time the page is activated.
        /// </summary>
        private const string PAGE_NUMBER = "19";

        private const string HDR_NON_REVENUE = "Non-revenue movement";
        private const string HDR_SUPPRESSED = "Rental Charges Suppressed";
        private const string HDR_EXCHANGE = "Vehicle Exchange";

        /// <summary>
        /// Codes compared in GetHeaderText: NR is checked against the document type, the others
        /// against the contract event type, and both special-rate codes give the same
        /// suppressed-charges header.
        /// </summary>
        private const string TYPE_NON_REVENUE = "NR";
        private const string TYPE_SPECIAL_RATE = "SPECIAL_RATE";
        private const string TYPE_CI_SPECIAL_RATE = "CHECKIN_SPECIALRATE";
        private const string TYPE_EXCHANGE = "VEX";
        private const string FUNCTION_PRINT_RECEIPT = "PRT_RCPT";

        /// <summary>
        /// The only letters OptionLetterPressed and isValidLetter accept; the comparison is made
        /// after converting to upper case.
        /// </summary>
        private const string A_OPTION_FINALISE = "A";
        private const string B_OPTION_ANOTHER_RECEIPT = "B";


        #endregion

        #region Constructors
        public CheckInConfirm()
        {
            // InitializeComponent must run first because SetupForm writes text and visibility on
            // the designer-created controls.
            InitializeComponent();
            SetupForm();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Virtual so a subclass can choose another control as the go-back target when Enter is
        /// pressed after the check-in has been attempted.
        /// </summary>
        internal virtual Type GetIdVehicleControlType()
        {
            return typeof(IdVehicleCheckIn);
        }

        #endregion

        #region Private
        /// <summary>
        /// Any exception is shown and sets isError instead of escaping the constructor, so
        /// OnActivate later navigates away rather than showing a half-built page.
        /// </summary>
        private void SetupForm()
        {
            try
            {
                rental = WM5PearlClassLibrary.DataCache.CurrentRentalAgreement;
                // The presenter must exist before SetScreenData, because the balance header reads
                // the amount due from it.
                chargePresenter = new ChargePresenter(rental);
                CheckInData ciData = rental.CheckInData;
                // Throws before any controls are set up, so the rest of the page never runs
                // without check-in data.
                if (rental.CheckInData == null)
                {
                    throw new CheckInConfirmException("Check-in Data Is not present in Checkin Confirm Form.",
                        null);
                }
                HookTextBoxEvents();
                SetScreenData(ciData);
                // Comes last because it may run the whole check-in at once, which needs the header
                // state and hooked events already in place.
                SetControls();

                txtSigned.Focus();
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
                isError = true;
            }

        }

        private void HookTextBoxEvents()
        {
            this.txtSigned.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            this.txtAnother.KeyPress += new KeyPressEventHandler(txt_KeyPress);
        }

        private void SetScreenData(CheckInData ciData)
        {
            lblHeader.Text = GetHeaderText(rental.DocumentType, ciData);
            lblSignText.Text = GetQuestionText(rental.DocumentType);
        }

        private void SetControls()
        {
            panSuccess.Visible = false;
            panTurnback.Visible = false;
            panGoToOffice.Visible = false;
            // This visibility is overwritten by SetAnotherReceiptText on the next line, which also
            // requires an active printer.
            panelAnotherReciept.Visible = WM5PearlClassLibrary.Settings.CurrentUser.CanUseFunction(
                UsersAvailableFunction.PrintReceipt);
            SetAnotherReceiptText();

            panSign.Visible = isPrintingAllowed;


            // With printing off, both questions are hidden, so the signed answer is forced to "N"
            // and check-in is attempted now; a failure goes to SetupForm's catch and sets isError.
            if (!isPrintingAllowed)
            {
                txtSigned.Text = "N";
                DoCheckIn();
            }
        }

        /// <summary>
        /// The checks run in priority order: non-revenue document type, then the vehicle-exchange
        /// flag, then the event type, and only then the balance. For example, a non-revenue
        /// document during an exchange still shows "Non-revenue movement".
        /// </summary>
        private string GetHeaderText(string docType, CheckInData ciData)
        {
            string retString = "";

            if (docType == CheckInConfirm.TYPE_NON_REVENUE)
            {
                return CheckInConfirm.HDR_NON_REVENUE;
            }

            if (DataCache.IsVehicleExchange)
            {
                return CheckInConfirm.HDR_EXCHANGE;
            }
            
            switch (ciData.ContractEventType)
            {
                case CheckInConfirm.TYPE_SPECIAL_RATE:
                    {
                        retString = CheckInConfirm.HDR_SUPPRESSED;
                        break;
                    }
                case CheckInConfirm.TYPE_CI_SPECIAL_RATE:
                    {
                        retString = CheckInConfirm.HDR_SUPPRESSED;
                        break;
                    }
                case CheckInConfirm.TYPE_EXCHANGE:
                    {
                        retString = CheckInConfirm.HDR_EXCHANGE;
                        break;
                    }
                default:
                    {
                        retString = GetHeaderTextForBalance(ciData);                        
                        break;
                    }
            }
            return retString;
        }

        /// <summary>
        /// Zero or positive amounts give "Amount Due" and negative ones "Refund Due". Cash rentals
        /// (flag "CH") and refunds also set isAmountFlashing, so Tick blinks the header. Example:
        /// an amount due of -12.5 gives "Refund Due ", then the currency symbol and 12.50 in the
        /// current culture's number format.
        /// </summary>
        private string GetHeaderTextForBalance(CheckInData ciData)
        {
            
            double tempVal = chargePresenter.GetAmountDueValue();
            // Overwritten by GetAmountDueString with the absolute value, so amountOS keeps no sign
            // once the header is built.
            this.amountOS = tempVal;
            string localRetString = "";

            if (tempVal > 0 || CommonFunctions.IsZero(tempVal))
            {
                if (rental.CashPaymentFlag == "CH")
                {
                    isAmountFlashing = true;
                    localRetString = "Amount Due (Cash) " + GetAmountDueString(ciData);
                }
                else
                {
                    isAmountFlashing = false;
                    localRetString = "Amount Due " + GetAmountDueString(ciData);
                }
            }
            else
            {
                isAmountFlashing = true;
                localRetString = "Refund Due " + GetAmountDueString(ciData);
            }
            return localRetString;
        }

        private string GetAmountDueString(CheckInData ciData)
        {
            string retString;
            
            // The absolute value is used because the sign is already expressed by the "Amount Due"
            // or "Refund Due" prefix.
            double numAmt = Math.Abs(chargePresenter.GetAmountDueValue());
            this.amountOS = numAmt;
            string curSymbol = CommonFunctions.GetCurrencySymbol(rental.Currency.ToString());

            retString = curSymbol + string.Format("{0:N}", numAmt);

            return retString;
        }

        private string GetQuestionText(string docType)
        {
            if (docType == CheckInConfirm.TYPE_NON_REVENUE)
            {
                return "Has the agent signed the receipt?";
            }
           
            return "Has the customer signed the receipt?";
        }

        internal override string GetPageNumber()
        {
            return CheckInConfirm.PAGE_NUMBER;
        }

        /// <summary>
        /// An error before any check-in attempt returns to the previous page. After an attempt it
        /// goes home instead, because the finalise message has already been sent.
        /// </summary>
        protected override void OnActivate(PageActivateEventArgs e)
        {
            if (isError && checkInAttempted == false)
            {
                GoBack();
                return;
            }
            if (isError && checkInAttempted == true)
            {
                GoHome();
                return;
            }                

            OnScreenOpened(null, this.GetPageNumber(), false);

            // isPrintReceipt is set by OpenLangaugeOption before it opens the language menu. When
            // this page is shown again, the receipt prints once in the chosen language, and
            // ReceiptPrintingCancelled is set so a later activation does not print again.
            if (isPrintReceipt && !WM5PearlClassLibrary.DataCache.ReceiptPrintingCancelled)
            {
                PrintReceipt(DataCache.LastSelectedLanguage.Code);
                DataCache.ReceiptPrintingCancelled = true;
                isPrintReceipt = false;
            }

            if (e.IsFirstActivation)
                txtSigned.Focus();
        }

        /// <summary>
        /// On failure the pending print request is cleared so the next activation does not retry
        /// it, and isError is set.
        /// </summary>
        private void PrintReceipt(string langCode)
        {
            try
            {
                rental.PrintReceipt(langCode);
            }
            catch (Exception ex)
            {
                isPrintReceipt = false;
                WM5PearlError.ShowError(ex);
                isError = true;
            }

        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                ProcessKeyPress(sender, e);
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
                isError = true;
            }
        }

        /// <summary>
        /// Only Enter and Backspace are handled here, and only until a check-in succeeds; every
        /// other key is left unhandled by this handler.
        /// </summary>
        private void ProcessKeyPress(Object sender, KeyPressEventArgs e)
        {
            if  (WM5PearlClassLibrary.Settings.KeyMappings.IsEnterChar(e.KeyChar) 
                || WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
            {
                if (isCheckedIn == false)
                {
                    e.Handled = true;
                    TextBox txtBox = (TextBox)sender;
                    CheckFocus(txtBox, e.KeyChar);
                }
            }
        }

        /// <summary>
        /// From txtSigned, a non-empty answer moves to txtAnother. From txtAnother, "N" finalises
        /// unless the signed answer is still "?" or empty, and "Y" opens the language menu while
        /// keeping focus there. The return value is always true and is not used by ProcessKeyPress.
        /// </summary>
        private bool CheckFocus(TextBox txtBox, char keyChar)
        {            
            if (txtBox.Name == txtSigned.Name)
            {
                // With printing allowed and txtSigned empty, neither branch runs and the
                // txtAnother check below does not match, so the key does nothing.
                if (txtBox.Text != "" && isPrintingAllowed)
                {
                    txtAnother.Focus();
                    txtAnother.SelectAll();                    
                    return true;
                }
                else if (isPrintingAllowed == false)
                {
                    DoCheckIn();
                    return true;
                }
            }

            if (txtBox.Name == txtAnother.Name)
            {
                if (txtBox.Text == "N")
                {
                    if (txtSigned.Text == "?" || txtSigned.Text == "")
                    {
                        txtSigned.Focus();
                        txtSigned.SelectAll();
                        return true;
                    }
                    else
                    {
                        DoCheckIn(); 
                        return true;
                    }
                }
                else if (txtBox.Text == "Y")
                {
                    OpenLangaugeOption();
                    txtAnother.Focus();
                    txtAnother.SelectAll();
                    return true;
                }
            }
            return true;
        }        

        /// <summary>
        /// A refocuses the signed box. B opens the language menu only if the user holds the
        /// receipt-printing function. Returning false for any other letter lets HandleKeys leave
        /// the key unhandled, and exceptions are rewrapped as CheckInConfirmException.
        /// </summary>
        private bool OptionLetterPressed(char keyChar)
        {
            try
            {
                string ucLetter;

                ucLetter = keyChar.ToString().ToUpper();
                if (!isValidLetter(ucLetter))
                {
                    return false;
                }

                switch (ucLetter)
                {
                    case CheckInConfirm.A_OPTION_FINALISE:
                        {                            
                            txtSigned.Focus();
                            txtSigned.SelectAll();
                            break;
                        }
                    case CheckInConfirm.B_OPTION_ANOTHER_RECEIPT:
                        {
                            if (Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.PrintReceipt))
                            {
                                OpenLangaugeOption();
                                txtAnother.Focus();
                                txtAnother.SelectAll();
                            }
                            break;
                        }
                    default:
                        {
                            return false;
                        }
                }
            }
            catch (Exception ex)
            {
                throw new CheckInConfirmException(ex.Message, ex);
            }
            return true;
        }

        /// <summary>
        /// The flag is set before navigating so that OnActivate prints the receipt when the page is
        /// shown again after the language choice.
        /// </summary>
        private void OpenLangaugeOption()
        {
            isPrintReceipt = true;
            MenuOption menuOpt = new ReceiptLanguageOption(WM5PearlClassLibrary.Settings.ReceiptLanguages);
            menuOpt.headerLine = "Receipt In: " +WM5PearlClassLibrary.Settings.Config.CurrentLangauge.Name;
            NavigationParameters navParams = new NavigationParameters();
            navParams.DestinationControl = typeof(OptionSelection);
            navParams.MenuOption = menuOpt;
            NavigateTo(navParams);
        }

        private bool isValidLetter(string letter)
        {
            bool retBool = false;
            retBool = (letter == CheckInConfirm.A_OPTION_FINALISE) || (letter == CheckInConfirm.B_OPTION_ANOTHER_RECEIPT);
            return retBool;

        }

        /// <summary>
        /// Handles Go Back and Option B
        /// </summary>
        public void HandleKeys(KeyPressEventArgs e)
        {
            // The order matters. The back key works only before the check-in attempt, the home key
            // always works, and Enter after an attempt leaves to the vehicle identification
            // control. Any other non-Enter, non-Backspace key is tried as an option letter.
            try
            {
                if (checkInAttempted == false)
                {
                    if (GoBack(e.KeyChar) == true)
                    {
                        e.Handled = true;
                        return;
                    }
                }

                if (HomeKey(e.KeyChar) == true)
                {
                    e.Handled = true;
                    return;
                }

                if (Settings.KeyMappings.IsEnterChar(e.KeyChar)
                    && checkInAttempted == true)
                {
                    e.Handled = true;

                    NavigationParameters navParams = new NavigationParameters(this, 
                        "", null, null, false, false);
                    // The go-back target comes from the virtual method, so a subclass changes
                    // where Enter leads without overriding HandleKeys.
                    navParams.GoBackToControl = GetIdVehicleControlType();

                    NavigateTo(navParams);
                    return;
                }
                
                if (!Settings.KeyMappings.IsBackspaceChar(e.KeyChar) && 
                    !Settings.KeyMappings.IsEnterChar(e.KeyChar) &&
                    this.OptionLetterPressed(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
                isError = true;
            }

        }

        /// <summary>
        /// Printing needs both the receipt-printing function and an active printer. When it is not
        /// allowed, both the signed question and the another-receipt row are hidden.
        /// </summary>
        private void SetAnotherReceiptText()
        {
            isPrintingAllowed = false;

            if (Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.PrintReceipt) 
                && PrinterManager.IsActive)
            {
                isPrintingAllowed = true;
            }
            ShowHasCustomerSigned(isPrintingAllowed);
            ShowAnotherReceipt(isPrintingAllowed);
        }

        private void ShowHasCustomerSigned(bool show)
        {
            panSign.Visible = show;
        }

        private void ShowAnotherReceipt(bool show)
        {
            lblOptionB.Visible = show;
            lblAnotherText.Visible = show;
            txtAnother.Visible = show;
            lUlineAnother.Visible = show;

            panelAnotherReciept.Visible = show;            
        }

        /// <summary>
        /// Stored damage updates are reset only when the check-in succeeded and the vehicle has new
        /// damage. All exceptions are wrapped as CheckInConfirmException for the callers to catch:
        /// txt_KeyPress, or SetupForm through SetControls.
        /// </summary>
        private void DoCheckIn()
        {
            try
            {
                if (InputIsValid())
                {
                    this.isCheckedIn = this.CheckInAndShowResultPanel();
                    if (this.isCheckedIn && 
                        rental.RAVehicle.DamageList.HasNewDamage())
                    {
                        rental.RAVehicle.DamageList.ResetUpdates();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new CheckInConfirmException(ex.Message, ex);
            }
        }

        private bool InputIsValid()
        {
            bool retBool = true;

            if (!CommonFunctions.IsValidYOrN(txtSigned.Text))
            {
                retBool = false;                
            }
            // txtAnother is checked only when printing is allowed, because otherwise it is hidden
            // and never answered.
            if (!CommonFunctions.IsValidYOrN(txtAnother.Text) && isPrintingAllowed)
            {
                retBool = false;                
            }
            return retBool;
        }
        
        /// <summary>
        /// Possible outcomes after finalising: WizardUpdated "N" with offline flag "P" shows the
        /// office panel and counts as checked in. "N" without it shows the unsuccessful panel with
        /// the description appended. "Y" shows success and turnback. Any other value goes to
        /// CheckForVehicleExchangeOrFailure.
        /// </summary>
        private bool CheckInAndShowResultPanel()
        {
            bool retVal = false;
            bool success = false;

            // The preset means a message that never sets the flag is read as "N"; the "Contract
            // Update Failed" catch also leaves it at "N".
            rental.CheckInData.WizardUpdated = "N"; //Default Status
            string offLine = SetOffLineFlag();
            this.RunCheckInFinalisationMessage(offLine);

            if (rental.CheckInData.WizardUpdated == "N")
            {
                success = true;
                if (offLine == "P")
                {
                    retVal = true;
                    ShowPanGotoOffice();
                }
                else
                {
                    retVal = false;
                    ShowPanUnsuccessful(true);
                }                   
            }
            else if (rental.CheckInData.WizardUpdated == "Y")
            {
                success = true;
                retVal = true;
                ShowSuccessAndPrintReceipt();
            }

            if (!success)
            {
                retVal = this.CheckForVehicleExchangeOrFailure(offLine);                    
            }
            return retVal;
        }

        /// <param name="offLine">should be "P" or empty</param>
        private bool CheckForVehicleExchangeOrFailure(string offLine)
        {
            bool retVal = false;
            if (rental.CheckInData.WizardUpdatedDescription != "")
            {
                if (offLine == "P" || DataCache.IsVehicleExchange)
                {
                    retVal = AssessCashDueAndVehicleExchange();
                    PrintIfPermitted();
                }
            }

            if (retVal == false)
            {
                ShowPanUnsuccessful(false);
            }
            return retVal;
        }
        private void ShowSuccessAndPrintReceipt()
        {
            // isCheckedIn is set here as well as by the caller's return value, which also stops
            // ProcessKeyPress handling further Enter or Backspace keys.
            this.isCheckedIn = true;

            panTurnback.Visible = true;
            panSuccess.Visible = true;

            this.turnbackStatus.Text = this.rental.CheckInData.TurnbackStatus;
            this.turnbackDate.Text = this.rental.CheckInData.TurnbackDate;
            this.turnbackDistance.Text = this.rental.CheckInData.TurnbackDistance;

            if (this.CanGoAheadWithPrinting())
            {
                PrinterManager.Print(this.rental.CheckInData.CheckinDocument);
            }
        }

        /// <summary>
        /// checkInAttempted is set before the call, so even if it throws, OnActivate and HandleKeys
        /// treat the attempt as made. A failure whose message ends with "Contract Update Failed" is
        /// swallowed and turned into WizardUpdated "N"; every other failure is rethrown.
        /// </summary>
        private void RunCheckInFinalisationMessage(string offLine)
        {
            try
            {
                this.checkInAttempted = true;
                this.OnSendDisabled(true);
                this.rental.CheckInFinalise(
                     txtSigned.Text
                    ,"N"
                    ,offLine);
            }
            catch (Exception exception)
            {
                if (exception.Message.EndsWith("Contract Update Failed"))
                {
                    this.rental.CheckInData.WizardUpdated = "N";
                }
                else
                {
                    throw new CheckInConfirmException("Check in Finalise Message Failed.", exception);
                }
            }
        }

        /// <summary>
        /// Returns "P" only when the cash check-in property is off, the rental is paid in cash
        /// ("CH") and a positive amount is due; otherwise it returns an empty string. Example: a
        /// "CH" rental with 50 due and no CashCheckin entry gives "P".
        /// </summary>
        private string SetOffLineFlag()
        {
            string retVal = "";

            if (!CashCheckinEnabled())
            {
                if ((rental.CashPaymentFlag == "CH") && CommonFunctions.IsPositive(this.chargePresenter.GetAmountDueValue()))
                {
                    retVal = "P";
                }
            }

            return retVal;
        }

        /// <summary>
        /// Missing check-in properties count as disabled.
        /// </summary>
        private static bool CashCheckinEnabled()
        {
            if ((Settings.CheckinProperties != null) && Settings.CheckinProperties.Contains(CheckinConstants.CashCheckin))
            {
                return true;
            }
            return false;
        }

        private void PrintIfPermitted()
        {
            if (this.CanGoAheadWithPrinting())
            {
                try
                {
                    PrinterManager.Print(this.rental.CheckInData.CheckinDocument);
                }
                catch (Exception exception)
                {
                    throw new CheckInConfirmException("Print of Final Receipt Failed.", exception);
                }
            }
        }

        /// <summary>
        /// Printing needs a non-empty check-in document and printing allowed for this user and
        /// printer.
        /// </summary>
        private bool CanGoAheadWithPrinting()
        {
            return (!this.rental.CheckInData.CheckinDocument.IsEmpty && this.isPrintingAllowed);
        }

        /// <summary>
        /// There are three cases. Without an exchange and with an amount due above zero, it flashes
        /// the office panel and returns true. During an exchange it shows the unsuccessful panel
        /// and returns false. Otherwise, with no exchange and nothing due, it shows success and
        /// returns true.
        /// </summary>
        private bool AssessCashDueAndVehicleExchange()
        {
            bool retVal = false;

            if ((!DataCache.IsVehicleExchange) && (this.chargePresenter.GetAmountDueValue() > 0))
            {
                isCashFlashing = true;
                retVal = true;
                ShowPanGotoOffice();
            }
            else if (DataCache.IsVehicleExchange)
            {
                ShowPanUnsuccessful(false);
            }
            else
            {
                retVal = true;
                panSuccess.Visible = true;
            }

            return retVal;
        }

        private void ShowPanGotoOffice()
        {
            this.panGoToOffice.Visible = true;
        }
        private void ShowPanUnsuccessful(bool appendCause)
        {
            // The label is reset first so that repeated calls do not pile up causes.
            checkinUnsuccessfulLabel.Text = "Advise office: Unsuccessful check-in";
            if (appendCause)
            {
                checkinUnsuccessfulLabel.Text += (" (" + rental.CheckInData.WizardUpdatedDescription + ")");
            }
            panUnsuccessful.Visible = true;
        }

        /// <summary>
        /// Called on each timer tick; toggling visibility makes the office panel and the header
        /// blink while their flags are set.
        /// </summary>
        public void Tick()
        {
            if (this.isCashFlashing)
            {
                this.panGoToOffice.Visible = !this.panGoToOffice.Visible;
            }

            if (this.isAmountFlashing)
            {
                this.lblHeader.Visible = !this.lblHeader.Visible;
            }
        }

        #endregion Private Functions

        #region Properties
        /// <summary>
        /// isError makes OnActivate leave the page. isCheckedIn stops ProcessKeyPress handling keys
        /// once a check-in has succeeded.
        /// </summary>
        private bool isError = false;
        private bool isCheckedIn = false;
        private bool isAmountFlashing = false;
        private bool isCashFlashing = false;

        private bool isPrintingAllowed = false;
        private bool isPrintReceipt = false;
        /// <summary>
        /// Set once the finalise message is attempted; it switches the back key off and makes Enter
        /// leave the page.
        /// </summary>
        private bool checkInAttempted = false;
        /// <summary>
        /// Written by the header methods; after SetScreenData it holds the absolute amount due.
        /// </summary>
        private double amountOS;


        private WM5PearlClassLibrary.RentalAgreement rental;
        private ChargePresenter chargePresenter;
        /// <summary>
        /// Read live from DataCache on each access rather than from the rental field cached in
        /// SetupForm.
        /// </summary>
        public override string ActiveBrand
        {
            get
            {
                return WM5PearlClassLibrary.DataCache.CurrentRentalAgreement.Brand;
            }
        }
        #endregion




    }
}
