/*
 * Builds the deductions charge page and runs the cash-payment exchange on it. SetLineItems lists
 * deduction items from the presenter and sums most of them into the shared totalDeductionsValue.
 * SetTotalLines then adds the cash entry line, the total line and the "Deductions/Cash" line.
 * Entering cash moves the page into a confirm state: the cash line turns read-only, the totals are
 * rebuilt and a yes/no line appears. Yes sends the payment, records it as a cash prepayment and
 * navigates on; no restores the editable cash line and the earlier total. Whether
 * confirmAmountLine is null marks which state the page is in.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Common;
using WM5PearlClassLibrary;
using WM5Pearl.Classes;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.Charges
{
    public partial class ChargeDeduction : ChargesBase
    {
        #region Private Properties

        #region Constants

        /// <summary>
        /// The same value "18" is declared by the other charge pages, so all of them report one
        /// page number.
        /// </summary>
        internal const string THIS_PAGE_NUMBER = "18";
        /// <summary>
        /// Menu option keys, passed when the deductions and cash lines are created and matched
        /// again in HandleMenuOption.
        /// </summary>
        private const string F_TOTAL_DEDUCTION = "F";
        private const string A_CASH_PAYMENTS = "A";

        #endregion Constants
        
        #endregion Private Properties

        #region Constructors

        public ChargeDeduction()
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
        /// Sets line items for the deductions page
        /// </summary>
        internal override void SetLineItems()
        {
            // Order matters: SetDeductionLines must fill totalDeductionsValue before SetTotalLines
            // prints it. Any failure is rethrown with only its message, so the original exception
            // type and stack trace are dropped.
            try
            {
                SetDeductionLines();
                SetTotalLines();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Sets individual deductions for the deductions page
        /// </summary>
        private void SetDeductionLines()
        {
            ChargeItem item;
            // "Total Charge" and "Fuel Refund" are only displayed; neither is added to
            // totalDeductionsValue.
            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.TotalCharge);
            if (item != null)
            {
                CreateChargeLineItem(false, "Total Charge", item.ChargeAggregateAmount, false, false);
            }
            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.OnRoadExpenses);
            if (item != null)
            {
                CreateChargeLineItem(false, "On Road Expenses", item.ChargeAggregateAmount, false, false);
                // This is an assignment, not an addition, so the on-road amount restarts the
                // running total; when this item is absent, the additions below build on whatever
                // the field already holds. Example: on-road 100, prepayments 20 and cash 30 give
                // 150.
                totalDeductionsValue = item.ChargeAggregateAmount;
            }
            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.FuelRefund);
            if (item != null)
            {
                // Uses the non-taxable amount, where every other line in this method uses the
                // aggregate amount.
                CreateChargeLineItem(false, "Fuel Refund", item.ChargeNonTaxableAmount, false, false);
            }
            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.Prepayment);
            if (item != null)
            {
                CreateChargeLineItem(false, "Prepayments", item.ChargeAggregateAmount, false, false);
                totalDeductionsValue += item.ChargeAggregateAmount;
            }
            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.PrepaymentCash);
            if (item != null)
            {
                CreateChargeLineItem(false, "Prepayment (Cash)", item.ChargeAggregateAmount, false, false);
                totalDeductionsValue += item.ChargeAggregateAmount;
            }
            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.PrepaymentCheque);
            if (item != null)
            {
                CreateChargeLineItem(false, "Prepayment (Cheque)", item.ChargeAggregateAmount, false, false);
                totalDeductionsValue += item.ChargeAggregateAmount;
            }
            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.PrepaymentVoucher);
            if (item != null)
            {
                CreateChargeLineItem(false, "Prepayment (Voucher)", item.ChargeAggregateAmount, false, false);
                totalDeductionsValue += item.ChargeAggregateAmount;
            }
            item = presenter.GetChargeItem(ChargeItem.ChargeItemType.Cash);
            if (item != null)
            {
                CreateChargeLineItem(false, "Cash Payment", item.ChargeAggregateAmount, false, false);
                totalDeductionsValue += item.ChargeAggregateAmount;
            }
        }

        /// <summary>
        /// Sets the total lines for the deductions page
        /// </summary>
        private void SetTotalLines()
        {
            // The deductions line is created once and afterwards only has its text replaced,
            // unless the cash handler has deleted and nulled it, in which case it is created
            // again.
            SetCashLine();
            SetTotalLine();
            if (deductionsLine == null)
            {
                deductionsLine = CreateChargeLineItem(false, F_TOTAL_DEDUCTION,
                    "Deductions/Cash", totalDeductionsValue, false, false);
            }
            else
            {
                // "{0:N}" gives two decimals with the culture's group separators, e.g. 1234.5
                // becomes "1,234.50" under an English culture, prefixed by currencyString.
                String amount = currencyString + string.Format("{0:N}", totalDeductionsValue);
                deductionsLine.AmountContent = amount;
            }
        }

        /// <summary>
        /// Sets the cash line and to allow a cash value to be entered
        /// </summary>
        internal void SetCashLine()
        {
            // The cash line is created at most once per page instance, and only when the presenter
            // lets this user take cash and the amount due is above zero; otherwise cashPaymentLine
            // stays null.
            if (cashPaymentLine == null && presenter.UserCanTakeCash() && presenter.TotalAmountDue > 0)
            {
                 cashPaymentLine = CreateChargeLineItem(true, A_CASH_PAYMENTS, "Cash Payment",
                    cashPaymentAmount, false, false);
                 // This subscription is removed once an amount is entered and added back if the
                 // user declines the confirmation.
                 cashPaymentLine.InputComplete += new EventHandler<InputCompleteEventArgs>(cashPaymentLine_InputComplete); 
            }
        }

        #endregion Internal Methods

        #region Event Handlers

        /// <summary>
        /// Handles the amount complete event for the cash amount
        /// </summary>
        /// <param name="sender">the object sending the event</param>
        /// <param name="e">the argument conatining the data entered</param>
        private new void cashPaymentLine_InputComplete(Object sender, InputCompleteEventArgs e)
        {
            // Ignores further input while a confirmation is pending; confirmAmountLine is nulled
            // again only when the user answers no. The new modifier hides a base member of the
            // same name rather than overriding it.
            if (confirmAmountLine == null)
            {
                 cashPaymentAmount = e.Input.GetDoubleValue();
                // When the amount due is negative the entered value is negated, e.g. entering 50
                // against -20 due stores -50.
                if (presenter.TotalAmountDue < 0)
                    cashPaymentAmount *= -1;

                SetMoneyChargeLineReadOnly(cashPaymentLine);
                // Unsubscribing stops a second entry from restarting this sequence while the
                // confirm line is shown.
                cashPaymentLine.InputComplete -= new EventHandler<InputCompleteEventArgs>(cashPaymentLine_InputComplete);
                // The total and deductions lines are deleted and their fields nulled so
                // SetTotalLines below creates them anew rather than updating them; its SetCashLine
                // call does nothing because cashPaymentLine is already set.
                DeleteChargeLine(totalLine);
                totalLine = null;
                DeleteChargeLine(deductionsLine);
                deductionsLine = null;
                confirmAmountLine = CreateChargeLineItem("Confirm Amount?", false);
                confirmAmountLine.YesNoInput += new EventHandler<YesNoInputEventArgs>(confirmAmountLine_YesNoInput);
                // ReduceTotalAmount runs before SetTotalLines, so the rebuilt lines are produced
                // after the presenter's total has changed.
                presenter.ReduceTotalAmount(cashPaymentAmount);
                SetTotalLines();
                confirmAmountLine.SetFocus();
            }
        }

        /// <summary>
        /// Handle the yes/no event
        /// </summary>
        /// <param name="sender">the object sending the event</param>
        /// <param name="e">the argument conatining the data entered</param>
        private void confirmAmountLine_YesNoInput(Object sender, YesNoInputEventArgs e)
        {
            // Ignores an answer that arrives after the confirm line has been removed.
            if (confirmAmountLine == null)
                return;
            if (e.IsYes)
            {
                //Create cash payment and decrement amount outstanding
                ChargeItem cash;
                // Cash taken on this page is stored under the PrepaymentCash type, which
                // SetDeductionLines lists as "Prepayment (Cash)" and adds to the deductions total.
                ChargeItem.ChargeItemType type = ChargeItem.ChargeItemType.PrepaymentCash;
                // The server returns the balance that is then written to the AmountDue item. If
                // there is no AmountDue item, GetChargeItem gives null and the balance is not
                // written.
                double currentBalance = RentalAgreement.SendCashPayment(cashPaymentAmount,
                    Settings.Config.CurrentDevice.Country.CountryId,
                    Settings.CurrentUser.UserId);
                cash = presenter.GetChargeItem(type);
                // With no existing cash prepayment a new item is added from the amount's ToString
                // text, with the other two amounts as "0.00"; otherwise the amount is added to the
                // existing aggregate.
                if (cash == null)
                    presenter.AddChargeItem(type, cashPaymentAmount.ToString(), "0.00", "0.00");
                else
                    cash.ChargeAggregateAmount += cashPaymentAmount;
                ChargeItem balance = presenter.GetChargeItem(ChargeItem.ChargeItemType.AmountDue);
                if (balance != null)
                    balance.ChargeAggregateAmount = currentBalance;
                // Navigation happens only after the server call has returned and both items have
                // been updated.
                NavigateTo(new NavigationParameters(this));
            }
            else
            {
                // Declining undoes the ReduceTotalAmount made on input by recalculating the total,
                // then clears the entered amount to 0.
                presenter.RecaculateTotalAmount();
                cashPaymentAmount = 0;
                SetTotalLine();
                // Swaps the subscriptions back, so the cash line accepts input again and this
                // handler is detached before its line is deleted.
                confirmAmountLine.YesNoInput -= new EventHandler<YesNoInputEventArgs>(confirmAmountLine_YesNoInput);
                cashPaymentLine.InputComplete += new EventHandler<InputCompleteEventArgs>(cashPaymentLine_InputComplete);
                DeleteChargeLine(confirmAmountLine);
                // Nulling confirmAmountLine reopens the guard in cashPaymentLine_InputComplete.
                confirmAmountLine = null;
                SetMoneyChargeLineEditable(cashPaymentLine, cashPaymentAmount);
                cashPaymentLine.SetFocus();
            }
        }
        #endregion Event Handlers

        #region Menu Handling

        /// <summary>
        /// Handles the menu options for the deductions page
        /// </summary>
        /// <param name="option">the option to handle</param>
        internal override void HandleMenuOption(string option)
        {
            try
            {
                switch (option)
                {
                    case A_CASH_PAYMENTS:
                        // Relies on SetCashLine having created the cash line; when it did not,
                        // cashPaymentLine is null, the call throws and the catch below rethrows it
                        // as a plain Exception.
                        SetMoneyChargeLineEditable(cashPaymentLine, cashPaymentAmount);
                        cashPaymentLine.SetFocus();
                        break;
                    case F_TOTAL_DEDUCTION:
                        // "F" is the key given to the deductions line and leaves the page by
                        // navigation.
                        NavigateTo(new NavigationParameters(this));
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        #endregion Menu Handling
    }
}
