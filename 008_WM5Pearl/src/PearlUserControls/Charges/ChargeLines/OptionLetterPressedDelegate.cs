/*
 * Callback signature that receives the line and the option letter character that was pressed.
 */
namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
    public delegate void OptionLetterPressedDelegate(LineLetterBase line, char letter);
}
