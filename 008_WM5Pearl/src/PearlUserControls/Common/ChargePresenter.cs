using System;
using VelreNexUtilities;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls.Common
{
    /// <summary>
    /// Handles the view logic (display data) for Widget Charge pages.
    /// </summary>
    /// <remarks>
    /// Removes need to implement a CheckinChargePresenter and a CheckoutChargePresenter. 
    /// Here we just match the IUserControlPresenter interface.
    /// </remarks>
    public class ChargePresenter
    {
        /// <summary>
        /// Compared case-sensitively against the rental's cash payment flag, so only the exact
        /// value "CH" marks a cash payment.
        /// </summary>
        private const string CASH_FLAG = "CH";
        private const string TYPE_CI_NET_RATE = "CHECKIN_NETRATE";
        private const string TYPE_CI_SPECIAL_RATE = "CHECKIN_SPECIALRATE";
        private const string TYPE_EXCHANGE = "VEX";
        private const string TYPE_NET_RATE = "NETRATE";
        private const string TYPE_NON_REVENUE = "NR";
        private const string TYPE_SPECIAL_RATE = "SPECIALRATE";
        private readonly RentalAgreement rental;
        private double total;
        private bool totalUpToDate;

        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="rental" type="RentalAgreement">Transaction being processed.</param>
        public ChargePresenter(RentalAgreement rental)
        {
            this.rental = rental;
        }

        /// <summary>
        /// Current transaction being processed.
        /// </summary>
        public RentalAgreement Rental
        {
            get { return rental; }
        }

        /// <summary>
        /// Is the total displayed.
        /// </summary>
        public bool IsTotalDisplayed
        {
            get
            {
                string type = Rental.DocumentType;
                // DocumentType may be null; only a case-insensitive match on "NR" hides the total
                // here, while a null type counts as revenue.
                bool nonRevenue = type != null && TYPE_NON_REVENUE.Equals(type.ToUpper());
                // The total is hidden for special rates and non-revenue documents alike, since
                // neither has an amount the operator collects.
                return !IsSpecialRate && !nonRevenue;
            }
        }

        /// <summary>
        /// Does operator have security to take cash payments?
        /// </summary>
        /// <returns></returns>
        public bool UserCanTakeCash()
        {
            return Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.RoAaPayAct);
        }

        /// <summary>
        /// Is this a special rate?
        /// </summary>
        public bool IsSpecialRate
        {
            get
            {
                string eventType = Rental.CheckInData.ContractEventType;
                // A special receipt type alone is enough; otherwise the contract event type is
                // checked in upper case, and a null event type is not special.
                return IsReceiptTypeSpecialRate ||
                    eventType != null && (TYPE_EXCHANGE.Equals(eventType.ToUpper()) ||
                        TYPE_SPECIAL_RATE.Equals(eventType.ToUpper()) ||
                        TYPE_CI_SPECIAL_RATE.Equals(eventType.ToUpper()));
            }
        }
        /// <summary>
        /// Is this a special receipt type (that can be exchanged)
        /// </summary>
        public bool IsReceiptTypeSpecialRate
        {
            get
            {
                string eventType = Rental.CheckInData.ReceiptType;
                // Exchange is not accepted here, unlike IsSpecialRate, so an exchange event with a
                // plain receipt type is special only through IsSpecialRate.
                return eventType != null && (TYPE_SPECIAL_RATE.Equals(eventType.ToUpper()) ||
                        TYPE_CI_SPECIAL_RATE.Equals(eventType.ToUpper()));
            }
        }

        /// <summary>
        /// Signifies total amount due.
        /// </summary>
        public double TotalAmountDue
        {
            get
            {
                // The total is worked out once and cached; after the charge items change, call
                // RecaculateTotalAmount so this does not return a stale figure.
                if (!totalUpToDate)
                {
                    RecaculateTotalAmount();
                }
                return total;
            }
        }

        /// <summary>
        /// Returns the Total Amount Caption
        /// </summary>
        public string TotalAmountCaption
        {
            get
            {
                // Zero counts as an amount due, not a refund, so a settled rental shows "AMOUNT
                // DUE".
                return (IsNonNegativeAmount ? "AMOUNT DUE" : "REFUND DUE") + (IsCashPayment ? "(cash)" : string.Empty);
            }
        }

        /// <summary>
        /// Returns the amount due to be displayed. 
        /// This is TotalAmountDue converted to positive value if it is negative.
        /// </summary>
        public double DisplayAmountDue
        {
            get
            {
                // The sign is dropped for display; the caption carries the direction, so -25.0
                // shows as 25.0 under "REFUND DUE".
                return Math.Abs(TotalAmountDue);
            }
        }

        /// <summary>
        /// The blinking total indicator (based on rules).
        /// </summary>
        public bool BlinkingTotal
        {
            get
            {
                // Only a positive total blinks; zero and refunds do not.
                return TotalAmountDue > 0;
            }
        }

        /// <summary>
        /// Is rental a non-revenue?
        /// </summary>
        /// <returns></returns>
        public bool IsNonRevenue
        {
            get
            {
                return Rental.IsNonRevenue;
            }
        }

        /// <summary>
        /// Returns the non-taxable amount of the billing excess charge.
        /// (ChargeItem.ChargeItemType.CBA_BILLINGEXCESS_CHARGE)
        /// </summary>
        public double NetDamageNonTaxAmount
        {
            get
            {
                ChargeItem item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.CBA_BILLINGEXCESS_CHARGE);
                if (item != null)
                {
                    return item.ChargeNonTaxableAmount;
                }
                return 0.0;
            }
        }

        /// <summary>
        /// Is this a cash payment?
        /// </summary>
        private bool IsCashPayment
        {
            get
            {
                return CASH_FLAG.Equals(rental.CashPaymentFlag);
            }
        }

        /// <summary>
        /// TotalAmountDue == 0.0 || TotalAmountDue > 0.0
        /// </summary>
        private bool IsNonNegativeAmount
        {
            get
            {
                // IsZero is checked first so that a tiny negative rounding residue is still shown
                // as an amount due rather than a refund.
                return CommonFunctions.IsZero(TotalAmountDue) || TotalAmountDue > 0.0;
            }
        }
        /// <summary>
        /// Returns the non-waivable excess
        /// </summary>
        public double NonWaivableExcess
        {
            get
            {
                return CommonFunctions.GetDoubleValue(Rental.CheckInData.NonWaivableExcess);
            }
        }

        /// <summary>
        /// Returns labels and values for voucher details.
        /// </summary>
        public string HeaderText
        {
            get
            {
                string headerText;

                // During an exchange the net rate values are taken from the rental itself
                // rather than from CheckInData.
                if (DataCache.CurrentProcess == DataCache.CurrentProcessEnum.EXCHANGE)
                {
                    // During an exchange the net rate days and group come from the rental, not
                    // from CheckInData.
                    headerText = "Voucher: " + Rental.NetRateDays + " Days, Group " + Rental.NetRateGroup;
                }
                else
                {
                    headerText = "Voucher: " + Rental.CheckInData.NetRateDays + " Days, Group " + Rental.CheckInData.NetRateGroup;
                }
                return headerText;
            }
        }

        /// <summary>
        /// Returns true if Header should be shown - only if net rate returned
        /// </summary>
        public bool IsHeaderVisible
        {
            get
            {
                // ContractEventType and ReceiptType are dereferenced without a null check here,
                // unlike in IsSpecialRate.
                return Rental.CheckInData.ContractEventType.ToUpper() == TYPE_NET_RATE ||
                    Rental.CheckInData.ContractEventType.ToUpper() == TYPE_CI_NET_RATE ||
                    Rental.CheckInData.ReceiptType.ToUpper() == TYPE_NET_RATE ||
                    Rental.CheckInData.ReceiptType.ToUpper() == TYPE_CI_NET_RATE;
            }
        }

        /// <summary>
        /// Returns Time and Mileage amount. This is adjusted and used in the case of a net rate exchange.
        /// </summary>
        public double TimeAndMileage
        {
            get
            {
                ChargeItem item;
                double timeAndMileage = 0.0;
                // This comparison is case-sensitive, so "NETRATE" must match exactly to use the
                // net rate difference item.
                if (Rental.CheckInData.ContractEventType == TYPE_NET_RATE)
                {
                    item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.RENTAL_CHARGE_CBANETRATEDIFF);
                    if (item != null)
                    {
                        timeAndMileage = item.ChargeTaxableAmount;
                    }
                }
                else
                {
                    item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.EXCHANGE_CHARGE_CBANETRATE);
                    if (item != null)
                    {
                        timeAndMileage = item.ChargeTaxableAmount;
                    }
                }
                return timeAndMileage;
            }
        }

        /// <summary>
        /// Returns true when cash is due
        /// </summary>
        public bool IsCashDue
        {
            get
            {
                ChargeItem item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.FUEL_TOTAL);
                return (item != null && !CommonFunctions.IsZero(item.ChargeAggregateAmount));
            }
        }

        /// <summary>
        /// Returns true if rental is a special rate and company has own insurance
        /// </summary>
        public bool IncludeDamageLine
        {
            get
            {
                // Both the "Y" flag and the "SPECIALRATE" event type are compared
                // case-sensitively.
                return Rental.RAVehicle.CompanyOwnInsurance == "Y" && Rental.CheckInData.ContractEventType == TYPE_SPECIAL_RATE;
            }
        }

        /// <summary>
        /// Returns true if event type is a net rate
        /// </summary>
        public bool IsNetRate
        {
            get
            {
                return (Rental.CheckInData.ContractEventType.ToUpper() == TYPE_NET_RATE.ToUpper());
            }
        }

        /// <summary>
        /// Helper method to determine drivel visibility
        /// </summary>
        /// <returns></returns>
        public bool IsNetRateOrCheckinNetRate
        {
            get
            {
                return (IsNetRate || Rental.CheckInData.ContractEventType.ToUpper() == TYPE_CI_NET_RATE.ToUpper());
            }
        }

        /// <summary>
        /// Prints the cash refund.
        /// </summary>
        public void PrintCashRefund(string language)
        {
            rental.PrintCashRefund(language);
        }

        /// <summary>
        /// Prints the HQ Refund.
        /// </summary>
        public void PrintHQRefund(string language)
        {
            rental.PrintHQRefund(language);
        }

        /// <summary>
        /// Calculate Non Tax Amount.
        /// </summary>
        public double CalculateNonTaxAmount()
        {
            // Non-revenue movements and special receipt types never carry a non-taxable amount.
            if (Rental.DocumentType == "Non-Revenue Movement" || IsReceiptTypeSpecialRate)
            {
                return 0.0;
            }

            ChargeItem item;
            double nonTaxAmount = 0.0;
            if (DataCache.IsVehicleExchange)
            {
                // For a vehicle exchange the non-taxable part is the fuel service plus the fuel
                // charge; either may be absent.
                item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.RENTAL_CHARGE_FUELSERVICE);
                if (item != null)
                {
                    nonTaxAmount = item.ChargeNonTaxableAmount;
                }
                item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.RENTAL_CHARGE_FUEL);
                if (item != null)
                {
                    nonTaxAmount += item.ChargeNonTaxableAmount;
                }
            }
            else
            {
                item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.RENTAL_CHARGE_TIMEPREMIERCHARGE);
                if (item != null)
                {
                    // Outside an exchange the premier time aggregate is reduced by the damage
                    // non-taxable amount, e.g. 120.0 - 20.0 = 100.0.
                    nonTaxAmount = item.ChargeAggregateAmount;
                }
                item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.CBA_DAMAGE_CHARGE);
                if (item != null)
                {
                    nonTaxAmount -= item.ChargeNonTaxableAmount;
                }
            }
            return nonTaxAmount;
        }

        /// <summary>
        /// Calculate Insurance amount.
        /// </summary>
        /// <returns></returns>
        public double CalculateInsurance()
        {
            double insurance = 0.0;
            ChargeItem item;
            item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.EXCHANGE_CHARGE_CBAINSURANCE);
            if (item != null)
            {
                insurance = item.ChargeTaxableAmount;
            }

            // On a net rate contract only the exchange insurance counts; otherwise the rental
            // insurance is added to it.
            if (Rental.CheckInData.ContractEventType != TYPE_NET_RATE)
            {
                item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.RENTAL_CHARGE_CBAINSURANCE);
                if (item != null)
                {
                    insurance += item.ChargeTaxableAmount;
                }
            }
            return insurance;
        }

        /// <summary>
        /// Returns sum of several balances (total deductions)
        /// </summary>
        /// <returns></returns>
        public double CalculateTotalDeductions()
        {
            // Each missing item contributes nothing; the six aggregates are simply summed, fuel
            // included.
            double totalDeductions = 0.0;
            ChargeItem item;
            item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.CBA_TOTALDEDUCTIONS_CHARGE);
            if (item != null)
            {
                totalDeductions = item.ChargeAggregateAmount;
            }

            item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.CBA_PPT_CHARGE);
            if (item != null)
            {
                totalDeductions += item.ChargeAggregateAmount;
            }

            item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.CBA_ENOT_CHARGE);
            if (item != null)
            {
                totalDeductions += item.ChargeAggregateAmount;
            }

            item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.CBA_EUPLIFT_CHARGE);
            if (item != null)
            {
                totalDeductions += item.ChargeAggregateAmount;
            }

            item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.CBA_TRIPLEENQ_CHARGE);
            if (item != null)
            {
                totalDeductions += item.ChargeAggregateAmount;
            }
            
            item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.FUEL_TOTAL);
            if (item != null)
            {
                totalDeductions += item.ChargeAggregateAmount;
            }
            return totalDeductions;
        }

        /// <summary>
        /// Reduces the total amount.
        /// </summary>
        /// <param name="reduction">The reduction.</param>
        public void ReduceTotalAmount(double reduction)
        {
            // The reduction always applies to a fresh total, so calling this twice does not deduct
            // twice.
            RecaculateTotalAmount();
            total -= reduction;
        }

        /// <summary>
        /// Recalculates the amount due.
        /// </summary>
        public void RecaculateTotalAmount()
        {
            // Sources are tried in order and the first non-zero one wins: refund due, then
            // additional charge, then total debit.
            total = 0;
            ChargeItem item;
            item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.PHA_REFUND_DUE);
            if (item != null)
            {
                // The PHA items are stored with the opposite sign to the total, so a stored 30.0
                // becomes -30.0 here.
                total = item.ChargeAggregateAmount * -1.0;
            }
            // Exact zero comparison: a zero-valued item falls through to the next source just as a
            // missing one does.
            if (total == 0.0)
            {
                item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.PHA_ADDITONAL_CHARGE);
                if (item != null)
                {
                    total = item.ChargeAggregateAmount * -1.0;
                }
            }
            if (total == 0.0)
            {
                item = Rental.CheckInData.GetChargeItem(ChargeItem.ChargeItemType.CBA_TOTALDEBIT_CHARGE);
                if (item != null)
                {
                    total = item.ChargeAggregateAmount;
                }
            }
            // Marks the cache valid so that TotalAmountDue does not recompute until this is called
            // again.
            totalUpToDate = true;
        }

        /// <summary>
        /// Returns a charge item.
        /// </summary>
        /// <param name="itemType">Type of the item.</param>
        /// <returns></returns>
        public ChargeItem GetChargeItem(ChargeItem.ChargeItemType itemType)
        {
            return Rental.CheckInData.GetChargeItem(itemType);
        }

        /// <summary>
        /// Adds a charge item.
        /// </summary>
        /// <param name="itemType">Type of the item.</param>
        /// <param name="amount">The amount.</param>
        /// <param name="taxAmount">The tax amount.</param>
        /// <param name="nonTaxAmount">The non tax amount.</param>
        public void AddChargeItem(ChargeItem.ChargeItemType itemType, string amount, string taxAmount, string nonTaxAmount)
        {
            Rental.CheckInData.AddItem(itemType, amount, taxAmount, nonTaxAmount);
        }
    }
}
