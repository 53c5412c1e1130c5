/*
 * A text box that accepts only letters, digits and device special keys, stops accepting letters or
 * digits once MaxAllowedCharacters is reached, and upper-cases whatever text is entered.
 */
using System;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Input
{
    public class AlphaNumericTextBox : FilteringTextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!Char.IsLetterOrDigit(e.KeyChar) && (!DeviceChar.IsSpecialKey(e.KeyChar)))
            {
                e.Handled = true;
            }

            // Special keys such as backspace still pass at the limit, because only letters and
            // digits are blocked here.
            if (Char.IsLetterOrDigit(e.KeyChar) && (TextLength >= MaxAllowedCharacters))
            {
                e.Handled = true;
            }

            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text.Length != 0)
            {
                // Setting Text moves the caret, so its position is saved and restored to keep
                // typing in place.
                int selectionStart = SelectionStart;
                Text = Text.ToUpper();
                SelectionStart = selectionStart;
            }

            base.OnTextChanged(e);
        }

    }
}
