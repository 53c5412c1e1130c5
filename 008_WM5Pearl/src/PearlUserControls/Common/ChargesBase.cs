/*
 * Hosts a charges screen as a stack of ChargeLine rows under a heading, while derived screens
 * supply rows, totals and menu actions through virtual hooks. The constructor builds a
 * ChargePresenter for the current rental agreement and runs SetupForm, which sets the currency
 * symbol, calls SetLineItems and fills the heading; any failure sets isError so OnActivate goes
 * straight back. The CreateChargeLineItem overloads turn a letter, label, amount or image into an
 * item list on a new docked row. Key presses are matched against row letters, and Tick makes
 * blinking rows blink.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using WM5Pearl.Classes;
using WM5PearlClassLibrary.Common;
using WM5PearlClassLibrary;
using WM5PearlInterfaces;
using WM5PearlClassLibrary.Settings;
using WM5PearlClassLibrary.ExceptionLogging;
using WMDeviceSpecific;
using WM5PearlClassLibrary.Logging;
using WM5PearlClassLibrary.Resources;
using VelreNexUtilities;
using WM5PearlClassLibrary.Enums;
using MerlinControllers.Exceptions;
using DataAccessObjects;

namespace WM5Pearl.PearlUserControls.Common
{
    public partial class ChargesBase : BaseControl, IHandleKeys, IHandleTimer
    {
        #region Constants

        /// <summary>
        /// Filled with the last selected language code and shown as the print option's text once a
        /// receipt has printed.
        /// </summary>
        protected static readonly string PRINT_LANGUAGE_FORMAT = "Language ({0})";

        protected const string IMAGE_RENTAL = "iconCarExchange.gif";   

        protected const string PAGE_NUMBER = "17";
        private const string TYPE_SPECIAL_RATE = "SpecialRate";
        private const string TYPE_CI_SPECIAL_RATE = "Checkin_SpecialRate";

        #endregion

        #region Protected member variables

        /// <summary>
        /// Flags whether the state of the rental is an exchange
        /// </summary>
         protected bool isExchange = false;
         /// <summary>
         /// Set when SetupForm fails for any reason; OnActivate then navigates back instead of
         /// showing the screen.
         /// </summary>
         protected bool isError = false;
         /// <summary>
         /// Prefixed to every formatted amount; it stays null for non-revenue agreements, so their
         /// amounts show no symbol.
         /// </summary>
         protected string currencyString;

        #region Charge Lines

        /// <summary>
        /// ChargeLine which details the headquarters amount.
        /// </summary>
        protected ChargeLine chargeLineHQ = null;

        /// <summary>
        /// ChargeLine that handles cash payments
        /// </summary>
        protected ChargeLine chargeLineCash = null;

        /// <summary>
        ///  Line for a deductions total
        /// </summary>
        protected ChargeLine deductionsLine = null;

        /// <summary>
        /// Line that deals with the actual amounts being paid or owed by the customer.
        /// </summary>
        protected ChargeLine totalLine = null;

       /// <summary>
       /// Line for a checkin total
       /// </summary>
        protected ChargeLine checkinLine = null;

       /// <summary>
       /// Line for a cash payment total
       /// </summary>
        protected ChargeLine cashPaymentLine = null;

       /// <summary>
       /// Line that is used to confirm the total amount due
       /// </summary>
        protected ChargeLine confirmAmountLine = null;

        #endregion

        /// <summary>
        /// Total deductions of the transaction
        /// </summary>
        protected double totalDeductionsValue = 0;

        /// <summary>
        /// Amount of cash being paid in this transaction
        /// </summary>
        protected double cashPaymentAmount = 0;

        protected bool printFlag = false;

        /// <summary>
        /// Whether the rental has a refund due
        /// </summary>
        protected bool isRefundDue;

        /// <summary>
        /// Whether the rental has a cash payment due
        /// </summary>
        protected bool isCashDue;



       /// <summary>
       /// ChargeLine object representing the print options.
       /// </summary>
        protected ChargeLine printOption = null;

        /// <summary>
        /// SetTotalLine takes the total caption, amount and blink state from this.
        /// </summary>
        protected readonly ChargePresenter presenter;

        #endregion
       
        #region Abstract methods

        /// <summary>
        /// Default hooks: SetupForm calls the two heading methods and SetLineItems, OnActivate
        /// calls RefreshTotals, and HandleKeyPress calls HandleMenuOption with the matched letter.
        /// </summary>
        internal virtual bool GetHeaderPanelVisiblility()
        {
            return true;
        }
        internal virtual string GetHeaderPanelText()
        {
            return "Base charge control";
        }
        internal virtual void SetLineItems()
        {}
        internal virtual void RefreshTotals()
        {}
        internal virtual void CreatePrintOption()
        {}
        internal virtual void HandleMenuOption(string option)
        {}

        #endregion

        #region Overrides

        internal override string GetPageNumber()
        {
            return PAGE_NUMBER;
        }        
               
        #endregion

        #region CTOR

        public ChargesBase()
        {

            this.InitializeComponent();

            presenter = new ChargePresenter(DataCache.CurrentRentalAgreement);

            // The presenter already exists here. SetupForm runs inside this base constructor, so
            // derived overrides of SetLineItems execute before any derived constructor body.
            SetupForm();
        }

        #endregion

        #region Protected methods

        internal void SetupForm()
        {
            try
            {
                // The exception goes to the catch below, which marks the control as errored rather
                // than letting construction fail.
                if (DataCache.CurrentRentalAgreement == null)
                {
                    throw new ChargesBaseException("Charges Data not found.", null);
                }

                // Clears any refund type left in the shared cache before the lines are built.
                DataCache.RefundType = "";

                if (!DataCache.CurrentRentalAgreement.IsNonRevenue)
                {
                    currencyString = CommonFunctions.GetCurrencySymbol(DataCache.CurrentRentalAgreement.Currency);
                }

                // Must come after currencyString is set, because the amount overloads of
                // CreateLineItem prefix it.
                SetLineItems();
               
                this.panHeading.Visible = GetHeaderPanelVisiblility();
                this.lblHeadingText.Text = GetHeaderPanelText();

            }
            catch (Exception ex)
            {
                //Indicate something has gone so wrong, that some cleanup is required
                isError = true;

                WM5PearlError.ShowError(ex);

            }
        }

        protected override void OnActivate(PageActivateEventArgs e)
        {
            //If we are in some kind of error state, go back early
            if (isError)
            {
                this.GoBack();
                return;
            }

            OnScreenOpened(null, this.GetPageNumber(), false);

            // Lets pending paint and input messages run before totals are recalculated and a
            // receipt is printed.
            Application.DoEvents();
            
            // Runs on every activation, not only the first.
            this.RefreshTotals();



            //Print the contract
            if (!WM5PearlClassLibrary.DataCache.ReceiptPrintingCancelled && printOption != null)
            {
                // The flag is set before printing, so a receipt is attempted at most once while it
                // stays set, even when printing throws; a failure is only reported.
                WM5PearlClassLibrary.DataCache.ReceiptPrintingCancelled = true;

                try
                {
                    DataCache.CurrentRentalAgreement.PrintReceipt(DataCache.LastSelectedLanguage.Code);
                    DataCache.IsReceiptPrinted = true;

                    printOption.OptionText = string.Format(PRINT_LANGUAGE_FORMAT, DataCache.LastSelectedLanguage.Code);

                }
                catch (Exception e1)
                {
                    WM5PearlError.ShowError(e1);
                }
            }

            // Moves focus from any row's input box to the parent after activation.
            if (this.Parent != null)
                this.Parent.Focus();
        }

        internal static Image LoadImage(string image)
        {

            return ResourceProviderSingleton.Instance.GetImage(image);
        }

       internal ChargeLine SetupUserControl(bool isBlinking, bool isBold)
       {
           ChargeLine newLine=null;
           newLine = new ChargeLine(isBlinking, isBold);
           // Top docking lays controls out from the back of the z-order, so bringing each new row
           // to the front docks it after the existing ones and stacks rows downward under the
           // heading in creation order.
           newLine.Dock = DockStyle.Top;


           this.Controls.Add(newLine);
           newLine.BringToFront();

           return newLine;
       }

        /// <summary>
        /// The row is removed from the layout but not disposed, and fields that point to it keep
        /// the instance.
        /// </summary>
        internal void DeleteChargeLine(ChargeLine line)
        {
            this.Controls.Remove(line);
        }

        /// <summary>
        /// The row is added without BringToFront, so it sits at the back of the z-order and Top
        /// docking lays it out before the other rows rather than below them.
        /// </summary>
        internal void AddChargeLine(ChargeLine line)
        {
            this.Controls.Add(line);
        }

       #region Creating chargeline lists


        private static List<ChargeLineItem> CreateLineItem(string letter, string label)
        {
            List<ChargeLineItem> items = new List<ChargeLineItem>();

            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.TextLabel, true,label, HorizontalAlignment.Left, null));
            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.LetterLabel, true, (string) letter, HorizontalAlignment.Center, null));

            return items;

        }

        private List<ChargeLineItem> CreateLineItem(string label, double value)
        {
            // "N" gives group separators and two decimals in the current culture; in an English
            // culture, with the symbol "£", 1234.5 gives "£1,234.50", and with a null symbol just
            // "1,234.50".
            string amount = currencyString + value.ToString("N");

            List<ChargeLineItem> items = new List<ChargeLineItem>();

            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.TextLabel, true, label, HorizontalAlignment.Left, null));
            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.Amount, true, amount, HorizontalAlignment.Right, null));

            return items;
        }

        /// <summary>
        /// The value is boxed as bool, which is the type ChargeLine unboxes for a YesNoInput item.
        /// </summary>
        private static List<ChargeLineItem> CreateLineItem(string label, bool value)
        {
            List<ChargeLineItem> items = new List<ChargeLineItem>();

            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.TextLabel, true, label, HorizontalAlignment.Left, null));
            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.YesNoInput, true, value, HorizontalAlignment.Right, null));
            
            return items;
        }

        private List<ChargeLineItem> CreateLineItem(string letter, string label, double value)
        {
            string amount = currencyString + value.ToString("N");

            List<ChargeLineItem> items = new List<ChargeLineItem>();

            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.TextLabel, true, label, HorizontalAlignment.Left, null));
            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.Amount, true, amount, HorizontalAlignment.Right, null));
            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.LetterLabel, true, (string)letter, HorizontalAlignment.Center, null));

            return items;
        }

        /// <summary>
        /// With four items the row shows its text, amount, letter and image together.
        /// </summary>
        private List<ChargeLineItem> CreateLineItem(string letter, string label, double value , System.Drawing.Image image)
        {
            string amount = currencyString + value.ToString("N");

            List<ChargeLineItem> items = new List<ChargeLineItem>();

            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.TextLabel, true, label, HorizontalAlignment.Left, null));
            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.Amount, true, amount, HorizontalAlignment.Right, null));
            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.LetterLabel, true,letter, HorizontalAlignment.Center, null));
            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.Image, true, image, HorizontalAlignment.Right, null));


            return items;
        }

        private static List<ChargeLineItem> CreateLineItem(string letter, string label, Image image)
        {
            List<ChargeLineItem> items = new List<ChargeLineItem>();

            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.TextLabel, true, label, HorizontalAlignment.Left, null));
            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.LetterLabel, true, letter, HorizontalAlignment.Center, null));
            items.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.Image, true, image, HorizontalAlignment.Right, null));

            return items;
        }

        internal ChargeLine CreateChargeLineItem(bool showZero, string letter, string label, bool blink, bool isBold)
        {

            ChargeLine newLine = this.SetupUserControl(blink, isBold);

            newLine.ChargeLineList = CreateLineItem(letter, label);

            return newLine;
        }

        internal ChargeLine CreateChargeLineItem(string label, bool value)
        {
            ChargeLine newLine = this.SetupUserControl(false, true);

            newLine.ChargeLineList = CreateLineItem(label, value);

            return newLine;
        }

        internal ChargeLine CreateChargeLineItem(bool showZero, string label, double value, bool blink, bool isBold)
        {

            // Returns null instead of a row when the amount is exactly zero and showZero is false,
            // so callers must check the result; a tiny amount such as 0.001 still creates a row.
            if (!showZero && value == 0)
            {
                return null;
            }

            ChargeLine newLine = this.SetupUserControl(blink, isBold);

            newLine.ChargeLineList = this.CreateLineItem(label, value);

            return newLine;
        }

        internal ChargeLine CreateChargeLineItem(bool showZero, string letter, string label, double value, bool blink, bool isBold)
        {

            if (!showZero && value == 0)
            {
                return null;
            }

            ChargeLine newLine = this.SetupUserControl(blink, isBold);

            newLine.ChargeLineList = this.CreateLineItem(letter, label, value);

            return newLine;
        }


        /// <summary>
        /// Swaps the row's Amount item for an InputBox holding the raw number, e.g. 12.5 becomes
        /// "12.5" with no symbol or "N" formatting.
        /// </summary>
        internal static void SetMoneyChargeLineEditable(ChargeLine moneyLine, double initialAmount)
        {
            string amountString = initialAmount.ToString();
            ChargeLineItem currAmount = null;
            bool isEdititable = false;
            bool ableToEdit = false;

            // The scan stops at the first Amount or InputBox item, so a row whose InputBox comes
            // before any Amount is left unchanged.
            foreach (ChargeLineItem amount in moneyLine.ChargeLineList)
            {
                if (amount.ItemType == ChargeLineItem.ItemTypeEnum.Amount)
                {
                    currAmount = amount;
                    ableToEdit = true;
                    break;
                }
                else if (amount.ItemType == ChargeLineItem.ItemTypeEnum.InputBox)
                {
                    isEdititable = true;
                    break;
                }
            }

            if (!isEdititable && ableToEdit)
            {
	            if (ableToEdit)
		        {
			        moneyLine.ChargeLineList.Remove(currAmount);	
		        }
	            
	            moneyLine.ChargeLineList.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.InputBox, true, amountString, HorizontalAlignment.Right, null));
                // Assigning the list to itself runs the ChargeLineList setter, which hides the old
                // amount label and shows the input box; editing the list in place would not redraw
                // the row.
                moneyLine.ChargeLineList = moneyLine.ChargeLineList;

            }
        }

        internal void SetMoneyChargeLineReadOnly(ChargeLine moneyLine)
        {
            string amountString = "0.00";
             ChargeLineItem currAmount = null;
            bool ableToMakeReadOnly = false;

            foreach (ChargeLineItem amount in moneyLine.ChargeLineList)
            {
                if (amount.ItemType == ChargeLineItem.ItemTypeEnum.InputBox)
                {
                    // Uses the box's current text, not the original amount, and prefixes the
                    // symbol without reformatting, so "25" becomes "£25".
                    amountString = this.currencyString + moneyLine.InputBoxContent;
                    ableToMakeReadOnly = true;
                    currAmount = amount;
                    break;
                }
            }

            // A row with no InputBox is left as it is.
            if (!ableToMakeReadOnly)
            {
                return;
            }


            moneyLine.ChargeLineList.Remove(currAmount);

            moneyLine.ChargeLineList.Add(new ChargeLineItem(ChargeLineItem.ItemTypeEnum.Amount, true, amountString, HorizontalAlignment.Right, null));
            moneyLine.ChargeLineList = moneyLine.ChargeLineList;
        }


        internal void CreateChargeLineItem(bool showZero, string letter, string label, double value, Image image, bool blink, bool isBold)
        {

            // Unlike the overloads that return a row, this one gives nothing back, so the zero
            // case simply creates nothing.
            if (!showZero && value == 0)
            {
                return;
            }

            
            ChargeLine newLine = this.SetupUserControl(blink, isBold);

            List<ChargeLineItem> lines;
           
           lines = CreateLineItem(letter, label, value, image);

           //Resize the row if the image is too big
            if (image.Height + newLine.ImageTop > newLine.Height)
            {
                // The image must not be null, since its height is read. At the designer layout,
                // with ImageTop 4 and row height 27, a 30-pixel image gives 34 > 27, so the
                // picture becomes 30 high and the row 30 + 4 × 2 = 38, with equal margins above
                // and below.
                newLine.ImageHeight = image.Height;
                newLine.Height =image.Height + (newLine.ImageTop*2);
            }

            newLine.ChargeLineList = lines;
        }

        internal void CreateChargeLineItem(bool showZero, string letter, string label, Image image,  bool blink, bool isBold)
        {
            
            ChargeLine newLine = this.SetupUserControl(blink, isBold);
            List<ChargeLineItem> lines;

            lines = CreateLineItem(letter, label, image);
            
            // Same growth rule as the amount overload; the image must not be null here either, and
            // there is no zero check because the row has no amount.
            if (image.Height + newLine.ImageTop > newLine.Height)
            {
                newLine.ImageHeight = image.Height;
                newLine.Height = image.Height + (newLine.ImageTop * 2);
            }

            newLine.ChargeLineList = lines;
        }
       
        #endregion

       internal void SetTotalLine()
        {
            // Recalculating first makes the caption, amount and blink state read below current;
            // when the presenter hides the total, an existing total line is left unchanged.
            presenter.RecaculateTotalAmount();

            if (!presenter.IsTotalDisplayed)
            {
                return;
            }

            // The line is created with showZero true, so it is never null after the first
            // displayed total, and later calls update it in place.
            if (totalLine == null)
            {
                //Create the totalLine
                totalLine = CreateChargeLineItem(true,presenter.TotalAmountCaption, presenter.DisplayAmountDue, presenter.BlinkingTotal, true);
            }

            else
            {
                //Update the Total line
                string newAmount = currencyString + presenter.DisplayAmountDue.ToString("N");
                // Updating through properties skips SetupItem, so a longer amount does not shrink
                // the font; setting blinking off also makes the row visible again.
                totalLine.IsBlinking = presenter.BlinkingTotal;
                totalLine.OptionText = presenter.TotalAmountCaption;
                totalLine.AmountContent = newAmount;
            }

        }

       internal void SetTotalLineAndCalculate()
        {
            SetTotalLine();
        }

        #endregion

        #region Public methods

        public void HandleKeys(KeyPressEventArgs e)
        {
            try
            {
                
                // The back and home keys are handled before option letters, and the home key also
                // disposes this control.
                if (this.GoBack(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }
                if (this.HomeKey(e.KeyChar))
                {
                    e.Handled = true;
                    this.Dispose();
                    return;
                }

                // Upper-casing lets lower-case key presses match the row letters.
                this.HandleKeyPress(e.KeyChar.ToString().ToUpper());
            
            }
            catch (System.Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }

       internal virtual void HandleKeyPress(string option)
        {
            try
            {
                // Only controls whose exact type is ChargeLine are checked, and the first one in
                // Controls order whose letter text matches wins.
                foreach (Control control in this.Controls)
                {
                    if (control.GetType() == typeof(ChargeLine))
                    {
                        ChargeLine line = (ChargeLine)control;
                        if (line.OptionLetter == option)
                        {
                            this.HandleMenuOption(line.OptionLetter);
                            break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The new exception keeps the message and the original's inner exception but not
                // the original exception itself; HandleKeys catches it and shows it.
                throw new Exception(ex.Message, ex.InnerException);
            }
        }

        #endregion


        #region IHandleTimer Members

        /// <summary>
        /// Called by the form so the user control can blink if required
        /// </summary>
        public void Tick()
        {
            // The is test also reaches classes derived from ChargeLine, unlike the exact type
            // check in HandleKeyPress. Each call toggles every blinking row once, so a row shows
            // for one tick and hides for the next.
            foreach (Control control in this.Controls)
            {
                if (control is ChargeLine)
                {
                    ChargeLine chargeLine = (ChargeLine) control;

                    if (chargeLine.IsBlinking)
                        chargeLine.Blink();
                }
            }
        }


        #endregion
    }

}
