using System;
using System.Windows.Forms;

using WM5Pearl.Classes;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
    public partial class LineLetter : LineBase, ILetterLine, IHandleKeys
    {
        private char optionLetter;
        protected readonly OptionLetterPressedDelegate actionOnLetterPressed;

        public LineLetter(string labelText, char letter, OptionLetterPressedDelegate action)
            : base(labelText)
        {
            // InitializeComponent must run first because it creates lblLetter, which the next
            // lines write to.
            InitializeComponent();
            this.optionLetter = letter;
            lblLetter.Text = letter.ToString();

            this.actionOnLetterPressed = action;

            // Called after InitializeComponent so the letter label exists when the underline is
            // sent behind it.
            this.SetControlZOrder();
        }

        public LineLetter(string labelText, bool bold, bool blink, char letter, OptionLetterPressedDelegate action)
            : base(labelText, bold, blink)
        {
            InitializeComponent();
            this.optionLetter = letter;
            lblLetter.Text = letter.ToString();

            this.actionOnLetterPressed = action;

            this.SetControlZOrder();
        }

        public char OptionLetter 
        {
            get { return optionLetter; }
            set
            {
                optionLetter = value;
                // The setter keeps the shown letter in step with the hotkey that HandleKeys
                // matches.
                this.lblLetter.Text = value.ToString();
            }
        }

        /// <summary>
        /// Set the Z-order for labels in the main panel so they are on top of, or behind, other controls
        /// </summary>
        private void SetControlZOrder()
        {
            // Our letter indicator sits on top of the line itself (the Underline Label)
            this.lblULine.SendToBack();
        }

        #region IHandleKeys Members

        /// <summary>
        /// Handles the keys and executes actions on hotkeys for the line
        /// </summary>
        /// <param name="e"></param>
        public void HandleKeys(KeyPressEventArgs e)
        {
            // Both sides are upper-cased, so a line built with 'a' fires on 'a' or 'A' and the
            // letter's case in the constructor doesn't matter.
            if (char.ToUpper(e.KeyChar) == char.ToUpper(optionLetter))
            {
                if (this.actionOnLetterPressed != null)
                {
                    this.actionOnLetterPressed(this, this.optionLetter);
                    // Handled is set only when an action ran; a matching key on a line with no
                    // action passes through to other handlers.
                    e.Handled = true;
                }
            }
        }
        #endregion
    }
}
