/*
 * Wraps a RentalAgreement for the charges screen: it exposes the agreement's flags and print
 * actions and maps single key characters to menu actions. The charges form a tree through
 * ChildNodes. SetCharge and GetCharge search that whole tree by name, but the public
 * GetChargeNodeByName and GetChargeNodeByMenuOption look only at the top-level nodes. Permission
 * checks use the current user's function rights from Settings.
 */
using System;
using System.Collections.Generic;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.ChargeObjects;
using WM5PearlClassLibrary.Printing;
using WM5Pearl.PearlUserControls.Common;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.Charges
{
    public class ChargePresenter
    {
        private const string PRINT_LANGUAGE_FORMAT = "Language ({0})";
        private readonly RentalAgreement rental;
        /// <summary>
        /// Menu keys are compared exactly, so a lowercase key such as 'g' matches none of these
        /// letters.
        /// </summary>
        public readonly char G_PRINT_RECEIPT = 'G';
        public readonly char H_CHECKIN = 'H';
        public readonly char K_REFUND_HQ = 'K';
        public readonly char T_REFUND_CASH = 'T';
        public readonly char A_CASH = 'A';

        public ChargePresenter(RentalAgreement rental)
        {
            this.rental = rental;
        }

        public RentalAgreement Rental
        {
            get { return rental; }
        }

        public bool IsTotalDisplayed
        {
            get { return rental.IsTotalDisplayed; }
        }

        public bool UserCanTakeCash()
        {
            return Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.MOD_PAY);
        }

        public bool IsNetRate
        {
            get { return rental.IsNetRate; }
        }

        public bool IsSpecialRate
        {
            get { return rental.IsSpecialRate; }
        }

        public bool IsReceiptTypeSpecialRate
        {
            get { return rental.IsReceiptTypeSpecialRate; }
        }

        public bool IsNonRevenue
        {
            get { return Rental.IsNonRevenue; }
        }

        public void PrintCashRefund(string language)
        {
            rental.PrintCashRefund(language);
        }

        public void PrintHQRefund(string language)
        {
            rental.PrintHQRefund(language);
        }

        #region Methods to Get/Set Charge Nodes

        public void SetCharge(string name, double amount)
        {
            SetChargeNodesByName(rental.ChargeNodes, name, amount);         
        }

        public ChargeNodeBase GetCharge(string name)
        {
            return GetChargeNodeByName(rental.ChargeNodes, name);
        }

        /// <summary>
        /// Depth-first search in which children are visited before their parent. Every node with a
        /// matching name is set, not just the first one found.
        /// </summary>
        private void SetChargeNodesByName(List<ChargeNodeBase> nodes, string name, double amount)
        {
            foreach (ChargeNodeBase node in nodes)
            {
                if (node.ChildNodes != null)
                {
                    SetChargeNodesByName(node.ChildNodes, name, amount);
                }
                if (node.Name == name)
                {
                    node.SetValue(amount);
                }
            }
        }

        /// <summary>
        /// Returns the first match in pre-order, or null for an empty list or no match. A node
        /// whose name matches is returned without searching its children.
        /// </summary>
        private ChargeNodeBase GetChargeNodeByName(List<ChargeNodeBase> nodes, string name)
        {
            ChargeNodeBase ceNode = null;

            foreach (ChargeNodeBase node in nodes)
            {
                if (node.Name == name)
                {
                    ceNode = node;
                }
                else if (node.ChildNodes != null)
                {
                    // A null result from a subtree leaves ceNode null, so the loop goes on to the
                    // next sibling.
                    ceNode = GetChargeNodeByName(node.ChildNodes, name);
                }

                if (ceNode != null)
                {
                    break;
                }
            }
            return ceNode;
        }   

        #endregion

        #region Value Retrieval Methods

        /// <summary>
        /// Returns 0 when no node is named "AmountDue", so a missing node cannot be told apart from
        /// a zero balance.
        /// </summary>
        public double GetAmountDueValue()
        {
            double d = 0;
            ChargeNodeBase cNode = GetCharge("AmountDue");
            if (cNode != null)
            {
                d = cNode.GetValue();
            }
            return d;
        }

        #endregion
       

        public ChargeNodeBase GetChargeNodeByName(string nodeName)
        {
            // Only top-level nodes are searched; List.Find returns null when none matches, unlike
            // GetCharge, which also looks inside children.
            return rental.ChargeNodes.Find(delegate(ChargeNodeBase cnb) { return cnb.Name == nodeName; });
        }

        public bool IsPrintReceipt(char keyPress)
        {
            return keyPress == G_PRINT_RECEIPT;
        }

        public bool IsCheckInOption(char keyPress)
        {
            return keyPress == H_CHECKIN;
        }

        public bool IsRefundHQ(char keyPress)
        {
            return keyPress == K_REFUND_HQ;
        }

        public bool IsRefundCash(char keyPress)
        {
            return keyPress == T_REFUND_CASH;
        }

        public bool IsCashPaymentOption(char keyPress)
        {
            return keyPress == A_CASH;
        }

        public bool IsCashPayment
        {
            get { return rental.IsCashPayment; }
        }

        public bool CanPrint()
        {
            // Printing needs both an active printer and the user's PrintReceipt right.
            return PrinterManager.IsActive
                && Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.PrintReceipt);
        }

        public string GetCurrentPrintLanguage()
        {
            // For example, a language code of "en" gives "Language (en)".
            return string.Format(PRINT_LANGUAGE_FORMAT, 
                Settings.Config.CurrentLangauge.Code);
        }

        public ChargeNodeBase GetChargeNodeByMenuOption(char keyPress)
        {
            return rental.ChargeNodes.Find(
                    delegate(ChargeNodeBase cnb)
                    {
                        // Only a Letter of exactly one character can match, because the emptiness
                        // and length checks run first. Those checks also keep Convert.ToChar from
                        // getting a longer string. Example: Letter "B" matches key 'B'.
                        return !CommonFunctions.IsEmptyString(cnb.GroupSetup.Letter) && cnb.GroupSetup.Letter.Length <= 1
                            ? Convert.ToChar(cnb.GroupSetup.Letter) == keyPress
                            : false;
                    }
                );
        }
    }
}
