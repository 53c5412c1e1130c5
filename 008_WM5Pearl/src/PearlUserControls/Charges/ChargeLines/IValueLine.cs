/*
 * Contract for a charge line that holds an amount and the currency symbol shown with it.
 */
namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
    public interface IValueLine
    {
        double Amount { get; set; }
        string CurrencySymbol { get; set; }
    }
}
