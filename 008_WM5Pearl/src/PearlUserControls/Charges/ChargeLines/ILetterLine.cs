/*
 * Contract for a charge line that carries a single option letter character, which can be read and
 * set.
 */
namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
    public interface ILetterLine
    {
        char OptionLetter { get; set; }
    }
}
