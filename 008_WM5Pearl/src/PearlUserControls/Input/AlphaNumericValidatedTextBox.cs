/*
 * Adds a whitelist on top of the alphanumeric filter. A key the base class accepts is rejected
 * unless it appears, ignoring case, somewhere in AllowedStrings. When the list is empty every
 * character passes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Input
{
    public class AlphaNumericValidatedTextBox : AlphaNumericTextBox
    {
        private const Char backspace = '\b';

        private List<string> allowedStrings = new List<string>();

        public List<string> AllowedStrings
        {
            get { return allowedStrings; }
            set { allowedStrings = value; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Base filtering runs first; the whitelist checks below run only for keys it did not
            // reject.
            base.OnKeyPress(e);

            if (!e.Handled)
            {
                if (!ValidCharacter(e.KeyChar))
                {
                    e.Handled = true;
                }

                // Backspace is exempt, so at the length limit it can still delete characters.
                if (ValidCharacter(e.KeyChar) && ((e.KeyChar != backspace) && (TextLength >= MaxAllowedCharacters)))
                {
                    e.Handled = true;
                }               
            }

        }

        private bool ValidCharacter(Char p)
        {
            // An empty list turns whitelisting off.
            if ((allowedStrings.Count == 0))
            {
                return true;
            }

            bool isValid = false;

            string pUpper = p.ToString().ToUpper();

            if (p == backspace)
            {
                isValid = true;
                return isValid;
            }

            // Any occurrence in any entry is enough; with {"ABC", "XYZ"}, 'b' and 'y' pass and 'D'
            // does not.
            foreach (string allowedString in allowedStrings)
            {
                string entryUpper = allowedString.ToUpper();

                if (entryUpper.IndexOf(pUpper) >= 0)
                {
                    isValid = true;
                    break;
                }
            }

            return isValid;
        }
    }
}
