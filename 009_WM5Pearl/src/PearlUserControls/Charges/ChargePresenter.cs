/*
 * A charge presenter built from a rental agreement, which it does not keep; Rental returns null.
 * Every flag property (total displayed, net rate, special rate, receipt special rate, non-revenue,
 * cash payment) returns true, so a view that branches on these flags always takes the true branch.
 * The two print methods and SetCharge have empty bodies.
 */
using WM5Pearl.PearlUserControls.Charges.ChargeLines;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Printing;
using VelreNexMessageLibrary.Entities;

namespace WM5Pearl.PearlUserControls.Charges
{
    public class ChargePresenter
    {
        public ChargePresenter(RentalAgreement rentalAgreement)
        { }

        public RentalAgreement Rental
        {
            get { return  null;} 
        }

        public bool IsTotalDisplayed
        {
            get { return true; }
        }

        public bool IsNetRate
        {
            get { return true; }
        }

        public bool IsSpecialRate
        {
            get { return true; }
        }

        public bool IsReceiptTypeSpecialRate
        {
            get { return true; }
        }

        public bool IsNonRevenue
        {
            get { return true; }
        }

        public bool IsCashPayment
        {
            get { return true; }
        }

        public void PrintCashRefund(string message)
        { }

        public void PrintHQRefund(string message)
        { }

        public void SetCharge(string id, double charge)
        { }

    }
}
