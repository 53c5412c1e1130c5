/*
 * Builds the lists of display line controls for the charges screens from a presenter's charge node
 * tree. GetChargeLineSummaryControls picks one of four body builders: non-revenue, special rate,
 * vehicle exchange, or the standard letter lines from every top-level node. It then puts the
 * check-in, print, refund and amount-due lines in front of that body. GetChargeLineSubItemControls
 * expands one node, chosen by its option letter, into its child lines; every node becomes a
 * control through GetChargeLineControl, and zero-value lines are filtered out before display. The
 * refund choice lives in DataCache.RefundType, which the two refund methods set before rebuilding
 * the summary, and the last print line created is held in the static PrintOption.
 */
using System;
using System.Collections.Generic;
using WM5Pearl.Navigation;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.ChargeObjects;
using static WM5PearlClassLibrary.Settings;

using WM5Pearl.PearlUserControls.Charges.ChargeLines;
using WM5PearlClassLibrary.Resources;
using System.Drawing;
using VelreNexMessageLibrary.Charges;
using WM5PearlClassLibrary.Printing;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.Charges
{
    public static class ChargeLineManager
    {
        /// <summary>
        /// Shared by all callers; each call to CreatePrintOption that adds a print line overwrites
        /// it, and it keeps its previous value when printing is unavailable.
        /// </summary>
        private static LineBase printOption;

        /// <summary>
        /// Image resource names looked up through ResourceProviderSingleton for the rental charges,
        /// damage and fuel summary lines.
        /// </summary>
        private const string IMAGE_RENTAL = "rentalcharges.gif";
        private const string IMAGE_DAMAGE = "damage.gif";
        private const string IMAGE_FUEL = "refuel.gif";

        public static LineBase PrintOption
        {
            get { return printOption; }
            set { printOption = value; }
        }

        /// <summary>
        /// Returns the check-in, refund, print and amount lines first, then the body lines.
        /// Non-revenue, special-rate and vehicle-exchange rentals count as suppressed, which hides
        /// the AMOUNT DUE and REFUND DUE lines.
        /// </summary>
        public static List<LineBase> GetChargeLineSummaryControls(ChargePresenter presenter, OptionLetterPressedDelegate action)
        {
            List<LineBase> summaryControls = new List<LineBase>();
            // Starts true so that only the standard branch clears it; while it is true the
            // AmountDue node is never read.
            bool chargesSuppressed = true;

            if (presenter.IsNonRevenue)
            {
                summaryControls = GetNonRevenueLineControls(action);
            }
            else if (presenter.IsSpecialRate)
            {
                summaryControls = GetSpecialRateLineControls(presenter, action);
            }
            else if (DataCache.IsVehicleExchange)
            {
                summaryControls = GetVehicleExchangeLineControls(presenter, action);
            }
            else
            {
                chargesSuppressed = false;
                summaryControls = GetStandardChargeLineControls(presenter, action);
            }

            // No AmountDue node is fetched for non-revenue rentals; the null passed on is not
            // read, because chargesSuppressed is true on that path.
            ChargeNodeBase amountDue = null;

            if (!presenter.IsNonRevenue)
            {
                amountDue = presenter.GetCharge("AmountDue");
            }

            // Inserted at index 0 so the check-in and amount lines appear above the charge lines.
            summaryControls.InsertRange(0, GetAmountDueAndCheckInSummaryControls(
                presenter, 
                amountDue, 
                presenter.Rental.Currency, 
                action, 
                presenter.UserCanTakeCash(),
                chargesSuppressed));

            return summaryControls;
        }

        /// <summary>
        /// Builds one control per top-level charge node, filters with addBackLabels false, and
        /// sorts what is left. That filter also drops null controls, such as the one returned for
        /// AmountDue, and any line that is neither a letter nor a value line.
        /// </summary>
        public static List<LineBase> GetStandardChargeLineControls(ChargePresenter presenter, OptionLetterPressedDelegate action)
        {
            List<LineBase> chargeControls = new List<LineBase>();

            foreach (ChargeNodeBase chargeNode in presenter.Rental.ChargeNodes)
            {
                chargeControls.Add(ChargeLineManager.GetChargeLineControl(chargeNode, action, presenter));
            }

            List<LineBase> summaryList = RemoveAllZeroValueAndNullLines(presenter, chargeControls, false);

            // Letter lines are sorted by option letter; value lines without a letter, such as
            // Insurance, are placed after them.
            SortChargeControlList(summaryList);

            return summaryList;
        }

        /// <summary>
        /// Adds a print-receipt letter line only when the presenter allows printing and the printer
        /// is active, and records that line in PrintOption.
        /// </summary>
        private static void CreatePrintOption(ChargePresenter presenter, List<LineBase> chargeControls, OptionLetterPressedDelegate action) 
        {
            if (presenter.CanPrint() && PrinterManager.IsActive)
            {
                PrintOption = LineLetterBase.CreateLineLetterSolo(
                presenter.GetCurrentPrintLanguage(),
                presenter.G_PRINT_RECEIPT,
                action);

                chargeControls.Add(PrintOption);
            }            
        }

        /// <summary>
        /// keyChar selects the node through its menu letter. The result starts with the selected
        /// node's own line, followed by its children in reverse order, because the parent line is
        /// appended last and the list is then reversed; children A, B with parent P give P, B, A.
        /// </summary>
        public static List<LineBase> GetChargeLineSubItemControls(ChargePresenter presenter, OptionLetterPressedDelegate action, char keyChar)
        {
            List<LineBase> chargeControls = new List<LineBase>();
            ChargeNodeBase chargeNode = presenter.GetChargeNodeByMenuOption(keyChar);
                        
            // For Deductions, a zero-valued Cash child may be added to the node tree itself before
            // the child lines are built.
            if (chargeNode.Name == "Deductions")
            {
                AddCashPaymentNode(presenter, chargeNode);
            }

            //TOM-29 Voucher item added to receipt.
            if (chargeNode.Name == "RentalCharges" && presenter.IsNetRate)
            {
                // Added first, so after the reversal the voucher line sits at the bottom of the
                // list.
                chargeControls.Add(GetVoucherLineControl(presenter.Rental.NetRateDays, presenter.Rental.NetRateGroup));
            }

            foreach (ChargeNodeBase childNode in chargeNode.ChildNodes)
            {
                // Children whose mapping is marked Ignore get no line; children with no mapping
                // are not skipped here.
                bool ignore = childNode.ChargeMapping != null && childNode.ChargeMapping.Ignore;

                if (!ignore)
                {
                    LineBase lineControl = ChargeLineManager.GetChargeLineControl(childNode, action, presenter);
                    chargeControls.Add(lineControl);
                }                
            }

            // addBackLabels true keeps lines that implement neither ILetterLine nor IValueLine,
            // which the summary view drops.
            List<LineBase> summaryList = RemoveAllZeroValueAndNullLines(presenter, chargeControls, true);

            // The parent line is added after filtering, so it is shown even when its value is
            // zero.
            summaryList.Add(ChargeLineManager.GetChargeLineControl(chargeNode, action, presenter));

            summaryList.Reverse();

            return summaryList;
        }

        /// <summary>
        /// Summary nodes become letter, image or value lines chosen by name; item nodes become
        /// editable or plain value lines. Any other node type yields null.
        /// </summary>
        public static LineBase GetChargeLineControl(ChargeNodeBase chargeNode, OptionLetterPressedDelegate action, ChargePresenter presenter)
        {
            LineBase lineControl = null;

            string symbol = CommonFunctions.GetCurrencySymbol(presenter.Rental.Currency);

            if (chargeNode is ChargeSummaryNode)
            {
                lineControl = GetChargeSummaryControl(chargeNode, action, presenter, symbol);

                // Summary lines that implement IChargeNodeObserver are added to the node's
                // Observers list each time a control is built.
                if (lineControl is IChargeNodeObserver)
                {
                    chargeNode.Observers.Add((IChargeNodeObserver)lineControl);
                }
            }
            else if (chargeNode is ChargeItemNode)
            {
                lineControl = GetChargeItemControl(presenter, chargeNode, symbol, action);
            }

            return lineControl;
        }

        private static LineBase GetChargeSummaryControl(ChargeNodeBase chargeNode, OptionLetterPressedDelegate action, ChargePresenter presenter, string symbol)
        {
            LineBase lineControl = null;

            // AmountDue yields no control, because that amount is shown by
            // GetAmountDueAndCheckInSummaryControls. RentalCharges, Fuel and Damage get an image
            // line and Insurance gets a value line with no option letter. Any other name gets a
            // letter value line, with the letter taken from the node's GroupSetup.
            switch (chargeNode.Name)
            {
                case "AmountDue":
                    break;
                case "RentalCharges":
                    lineControl = GetLineLetterValueImageSummaryControl(chargeNode, action, symbol, Convert.ToChar(chargeNode.GroupSetup.Letter), ChargeLineManager.IMAGE_RENTAL);
                    break;
                case "Fuel":
                    lineControl = GetLineLetterValueImageSummaryControl(chargeNode, action, symbol, Convert.ToChar(chargeNode.GroupSetup.Letter), ChargeLineManager.IMAGE_FUEL);
                    break;
                case "Damage":
                    lineControl = GetLineLetterValueImageSummaryControl(chargeNode, action, symbol, Convert.ToChar(chargeNode.GroupSetup.Letter), ChargeLineManager.IMAGE_DAMAGE);
                    break;
                case "Insurance":
                    lineControl = GetLineValueSummaryControl(chargeNode, false, false, symbol);
                    break;
                default:
                    lineControl = GetLineLetterValueSummaryControl(chargeNode, action, symbol, Convert.ToChar(chargeNode.GroupSetup.Letter));
                    break;
            }

            return lineControl;
        }

        /// <summary>
        /// Adds a zero-valued Cash item under the node only when the user can take cash and the
        /// amount due is positive. The existence check means that expanding Deductions again does
        /// not add a second Cash child.
        /// </summary>
        private static void AddCashPaymentNode(ChargePresenter presenter, ChargeNodeBase chargeNode)
        {
            if (presenter.UserCanTakeCash() && CommonFunctions.IsPositive(presenter.GetAmountDueValue()))
            {
                if (!chargeNode.ChildNodes.Exists(delegate(ChargeNodeBase cnb) { return cnb.Name == "Cash"; }))
                {
                    ChargeItemNode cinCash = new ChargeItemNode();

                    // The mapping is looked up by name; when none is named Cash, Find returns the
                    // default, the child's mapping stays unset, and GetChargeItemControl then uses
                    // a plain value line.
                    VelreNexMessageLibrary.Charges.ChargeMap charm = presenter.Rental.Mappings.ChargeMappingList.Find(delegate(ChargeMap cm) { return cm.Name == "Cash"; });

                    cinCash.Name = "Cash";
                    cinCash.Parent = chargeNode;
                    cinCash.ChargeDetail = new VelreNexMessageLibrary.Charges.ChargeItem(VelreNexMessageLibrary.Charges.ChargeItem.ChargeItemType.Cash, 0, 0, 0);
                    cinCash.ChargeMapping = charm;

                    chargeNode.ChildNodes.Add(cinCash);
                }
            }            
        }

        /// <summary>
        /// Item nodes with an editable mapping get an editable line bound to the A_CASH letter,
        /// with no completion handler. All other item nodes, including those with no mapping, get a
        /// read-only value line.
        /// </summary>
        private static LineBase GetChargeItemControl(ChargePresenter presenter, ChargeNodeBase chargeNode, string symbol, OptionLetterPressedDelegate action)
        {
            LineBase lineControl;

            if (chargeNode.ChargeMapping != null && chargeNode.ChargeMapping.IsEditable)
            {
                lineControl = GetLineLetterEditableValueControl(
                    chargeNode,
                    presenter.A_CASH,
                    action,
                    symbol,
                    null);
            }
            else
            {
                lineControl = GetLineValueSummaryControl(chargeNode, false, false, symbol);
            }

            return lineControl;
        }

        /// <summary>
        /// A single bold text line stands in for all charge lines.
        /// </summary>
        private static List<LineBase> GetNonRevenueLineControls(OptionLetterPressedDelegate action)
        {
            List<LineBase> summaryList = new List<LineBase>() {
                LineBase.CreateSimple("Non-Revenue Movement", true, false, true)
            };

            return summaryList;
        }

        /// <summary>
        /// Shows the net-rate voucher as text; days "3" and group "B" give "Voucher: 3 Days, Group
        /// B".
        /// </summary>
        private static LineBase GetVoucherLineControl(string days, string group)
        {
            LineBase vouchline = LineBase.CreateSimple(
                String.Format("Voucher: {0} Days, Group {1}",
                days,
                group),
                false,
                false,
                true);

            return vouchline;
        }

        /// <summary>
        /// Damage is the only charge that can show here. It appears when the vehicle's
        /// CompanyOwnInsurance is not "Y" and its value is non-zero, and the suppression notice is
        /// added after it in every case.
        /// </summary>
        private static List<LineBase> GetSpecialRateLineControls(ChargePresenter presenter, OptionLetterPressedDelegate action)
        {
            List<LineBase> summaryList = new List<LineBase>();

            string symbol = CommonFunctions.GetCurrencySymbol(presenter.Rental.Currency);

            if (presenter.Rental.RAVehicle.CompanyOwnInsurance != "Y")
            {
                ChargeNodeBase chargeNode = presenter.GetCharge("Damage");
                if (!CommonFunctions.IsZero(chargeNode.GetValue()))
                {
                    summaryList.Add(GetChargeSummaryControl(chargeNode, action, presenter, symbol));
                }
            }

            summaryList.Add(LineBase.CreateSimple("Rental Charges Suppressed", true, false, true));

            return summaryList;
        }

        /// <summary>
        /// Shows Fuel, Damage and NonTaxable lines whatever their values, because no zero filter is
        /// applied here. NonTaxable falls to the default case and gets a letter value line.
        /// </summary>
        private static List<LineBase> GetVehicleExchangeLineControls(ChargePresenter presenter, OptionLetterPressedDelegate action)
        {
            var summaryList = new List<LineBase>();

            var symbol = CommonFunctions.GetCurrencySymbol(presenter.Rental.Currency);

            summaryList.Add(GetChargeSummaryControl(presenter.GetChargeNodeByName("Fuel"), action, presenter, symbol));
            summaryList.Add(GetChargeSummaryControl(presenter.GetChargeNodeByName("Damage"), action, presenter, symbol));
            summaryList.Add(GetChargeSummaryControl(presenter.GetChargeNodeByName("NonTaxable"), action, presenter, symbol));
            
            return summaryList;
        }

        /// <summary>
        /// The symbol argument receives the rental's currency code, which is turned into a display
        /// symbol only when charges are not suppressed. Under suppression amountDue stays 0, which
        /// is not positive, so the refund branch runs and neither AMOUNT DUE nor REFUND DUE is
        /// added.
        /// </summary>
        private static List<LineBase> GetAmountDueAndCheckInSummaryControls(ChargePresenter presenter, ChargeNodeBase chargeNode, string symbol, OptionLetterPressedDelegate action, bool userCanTakeCash, bool chargesSuppressed)
        {
            List<LineBase> lineControls = new List<LineBase>();

            double amountDue = 0;
            string currencySymbol = "";
            string checkInText = "CheckIn";
            string payCashText = "";

            if (!chargesSuppressed)
            {
                amountDue = chargeNode.GetValue();
                currencySymbol = CommonFunctions.GetCurrencySymbol(symbol);
                payCashText = presenter.IsCashPayment ? "(cash)" : "";
            }

            // In the Research process the check-in option gets a different label but keeps the
            // H_CHECKIN letter.
            if (DataCache.CurrentProcess == DataCache.CurrentProcessEnum.Research)
            {
                checkInText = "Status and Documents";
            }

            // A positive amount gives the check-in line, then an optional print line, then the
            // AMOUNT DUE value, in that order.
            if (CommonFunctions.IsPositive(amountDue))
            {
                lineControls.Add(LineLetterBase.CreateLineLetterSolo(checkInText,
                                                                        presenter.H_CHECKIN,
                                                                        action));
                //CR930
                CreatePrintOption(presenter, lineControls, action);

                if (!chargesSuppressed)
                {
                    lineControls.Add(new LineValue("AMOUNT DUE" + payCashText,
                    true,
                    true,
                    amountDue,
                    currencySymbol));
                }
            }
            else
            {
                // While no refund type has been chosen, a user who can take cash is offered HQ and
                // Cash choices instead of a check-in line. Any other user is set to HQ straight
                // away.
                if (String.IsNullOrEmpty(DataCache.RefundType))
                {
                    if (userCanTakeCash)
                    {
                        lineControls.Add(LineLetterBase.CreateLineLetterSolo(
                                            "HQ",
                                            presenter.K_REFUND_HQ,
                                            action));

                        lineControls.Add(LineLetterBase.CreateLineLetterSolo(
                                            "Cash",
                                            presenter.T_REFUND_CASH,
                                            action));
                    }
                    else
                    {
                        DataCache.RefundType = "HQ";
                    }
                }

                // This is checked again after the block above, so a refund type just forced to HQ
                // adds its check-in line in the same pass.
                if (!String.IsNullOrEmpty(DataCache.RefundType))
                {
                    if (DataCache.RefundType.Equals("HQ"))
                    {
                        lineControls.Add(LineLetterBase.CreateLineLetterSolo(
                                        checkInText + " (HQ Refund)",
                                         presenter.H_CHECKIN,
                                        action));
                    }
                    else if (DataCache.RefundType.Equals("CH"))
                    {
                        // A cash refund check-in is offered only to users who can take cash;
                        // otherwise "CH" adds no check-in line, only the optional print line.
                        if (userCanTakeCash)
                        {
                            lineControls.Add(LineLetterBase.CreateLineLetterSolo(
                                checkInText + " (Cash Refund)",
                                presenter.H_CHECKIN,
                                action));
                        }
                    }

                    //CR930
                    CreatePrintOption(presenter, lineControls, action);
                }

                if (!chargesSuppressed)
                {
                    // The amount is not positive here, so negating it shows a credit as a positive
                    // refund; -25.50 becomes 25.50, and an amount of 0 shows a refund of 0.
                    lineControls.Add(new LineValue("REFUND DUE" + payCashText,
                    true,
                    true,
                    amountDue * -1,
                    currencySymbol));
                }
            }

            return lineControls;
        }

        /// <summary>
        /// Sets the refund type first, so the rebuilt summary takes the HQ check-in path.
        /// </summary>
        public static List<LineBase> GetRefundHQLineControls(ChargePresenter presenter, OptionLetterPressedDelegate action)
        {
            DataCache.RefundType = "HQ";
            presenter.PrintHQRefund(Config.CurrentLangauge.Code);
            return GetChargeLineSummaryControls(presenter, action);
        }

        /// <summary>
        /// Sets the refund type to "CH" first, so the rebuilt summary takes the cash refund
        /// check-in path for users who can take cash.
        /// </summary>
        public static List<LineBase> GetRefundCashLineControls(ChargePresenter presenter, OptionLetterPressedDelegate action)
        {
            DataCache.RefundType = "CH";
            presenter.PrintCashRefund(Config.CurrentLangauge.Code);
            return GetChargeLineSummaryControls(presenter, action);
        }

        /// <summary>
        /// The label is the mapping's DisplayName when that is set, and otherwise the node name.
        /// The bold and blink flags pass straight through to the line.
        /// </summary>
        private static LineBase GetLineValueSummaryControl(ChargeNodeBase chargeNode, bool isBold, bool isBlinking, string symbol)
        {
            double chargeValue = chargeNode.GetValue();

            string label;

            if (chargeNode.ChargeMapping != null)
            {
                label = String.IsNullOrEmpty(chargeNode.ChargeMapping.DisplayName) ? chargeNode.Name : chargeNode.ChargeMapping.DisplayName;
            }
            else
            {
                label = chargeNode.Name;
            }

            LineBase lv = new LineValue(label,
                    isBold,
                    isBlinking,
                    chargeValue,
                    symbol);

            return lv;
        }

        /// <summary>
        /// Labels the line with the node name, ignoring any mapping display name.
        /// </summary>
        private static LineBase GetLineLetterValueSummaryControl(ChargeNodeBase chargeNode, OptionLetterPressedDelegate action, string symbol, char letter)
        {
            double chargeValue = chargeNode.GetValue();

            LineBase llv = LineLetterValue.CreateSimple(chargeNode.Name,
                    letter,
                    action,
                    chargeValue,
                    symbol);
            return llv;
        }

        /// <summary>
        /// Uses the same label rule as GetLineValueSummaryControl; handler may be null, which is
        /// what GetChargeItemControl passes.
        /// </summary>
        private static LineLetterEditableValue GetLineLetterEditableValueControl(ChargeNodeBase chargeNode, char letter, OptionLetterPressedDelegate action, string symbol, EventHandler<NumericInputCompleteEventArgs> handler)
        {
            double chargeValue = chargeNode.GetValue();

            string label;

            if (chargeNode.ChargeMapping != null)
            {
                label = String.IsNullOrEmpty(chargeNode.ChargeMapping.DisplayName) ? chargeNode.Name : chargeNode.ChargeMapping.DisplayName;
            }
            else
            {
                label = chargeNode.Name;
            }

            LineLetterEditableValue lv = new LineLetterEditableValue(label,
                    letter,
                    action,
                    chargeValue,
                    symbol,
                    handler);

            return lv;
        }

        /// <summary>
        /// Loads the named image from ResourceProviderSingleton and labels the line with the node
        /// name.
        /// </summary>
        private static LineLetterValueImage GetLineLetterValueImageSummaryControl(ChargeNodeBase chargeNode, OptionLetterPressedDelegate action, string symbol, char letter, string imageName)
        {
            double chargeValue = chargeNode.GetValue();

            Image image = ResourceProviderSingleton.Instance.GetImage(imageName);

            LineLetterValueImage lv = new LineLetterValueImage(chargeNode.Name,
                    letter,
                    action,
                    chargeValue,
                    symbol,
                    image);

            return lv;
        }

        /// <summary>
        /// Keeps letter or value lines with a non-zero amount. A Deductions or Cash Payment line is
        /// kept even at zero when the user can take cash; a Cash Payment line of 0.00 stays for
        /// such a user and is dropped for any other. Lines of neither kind, including nulls, are
        /// kept only when addBackLabels is true.
        /// </summary>
        private static List<LineBase> RemoveAllZeroValueAndNullLines(ChargePresenter presenter, List<LineBase> chargeControls, bool addBackLabels)
        {
            List<LineBase> summaryList = new List<LineBase>();
            bool included = false;

            foreach (LineBase chargeLine in chargeControls)
            {
                included = false;

                // Letter lines without an amount get through only by the Deductions and Cash
                // Payment rule below.
                if (chargeLine is ILetterLine || chargeLine is IValueLine)
                {
                    if (chargeLine is IValueLine)
                    {
                        double value = ((IValueLine)chargeLine).Amount;

                        if (!CommonFunctions.IsZero(value))
                        {
                            included = true;
                            summaryList.Add(chargeLine);
                        }
                    }

                    if ((!included) && 
                        (chargeLine.LineLabel.Equals("Deductions") ||
                        chargeLine.LineLabel.Equals("Cash Payment")) &&
                        presenter.UserCanTakeCash())
                    {
                        summaryList.Add(chargeLine);
                    }
                }
                else
                {
                    if (addBackLabels)
                    {
                        summaryList.Add(chargeLine);
                    }
                }
            }

            return summaryList;
        }

        /// <summary>
        /// Comparing the second letter with the first puts higher letters first, so F comes before
        /// B. Lines without a letter sort after all letter lines.
        /// </summary>
        private static void SortChargeControlList(List<LineBase> chargeControls)
        {
            chargeControls.Sort(new Comparison<LineBase>(delegate(LineBase letter1, LineBase letter2)
            {
                // Lines without a letter go last.
                LineLetterBase l1 = letter1 as LineLetterBase;
                LineLetterBase l2 = letter2 as LineLetterBase;
                if (l1 == null || l2 == null)
                {
                    // Returns 1 when only the first line lacks a letter, which moves it later; -1
                    // when only the second lacks one; and 0 when neither has a letter.
                    return (l1 == null ? 1 : 0) - (l2 == null ? 1 : 0);
                }

                return l2.OptionLetter.CompareTo(l1.OptionLetter);
            }));
        }

        public delegate void MenuOptionPressedHandlerDelegate();
    }
}
