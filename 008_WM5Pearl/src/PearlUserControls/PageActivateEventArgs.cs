using System;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls
{
    /// <summary>
    /// Eventargs when a page is activated.
    /// </summary>
    public class PageActivateEventArgs : EventArgs
    {
        bool isFirstActivation;
        char? keyPressed;
        bool isEndOfTransaction;

        /// <summary>
        /// Creates the eventargs.
        /// </summary>
        public PageActivateEventArgs(bool isFirstActivation, char? keyPressed)
            : this(isFirstActivation, keyPressed, false)
        {
        }

        /// <summary>
        /// Creates the eventargs.
        /// </summary>
        public PageActivateEventArgs(bool isFirstActivation, char? keyPressed, bool isEndOfTransaction)
        {
            this.isFirstActivation = isFirstActivation;
            this.keyPressed = keyPressed;
            this.isEndOfTransaction = isEndOfTransaction;
        }

        /// <summary>
        /// Returns the key that was pressed.
        /// </summary>
        public char? KeyPressed
        {
            get { return keyPressed; }
        }

        /// <summary>
        /// Returns true if this is the first activation.
        /// </summary>
        public bool IsFirstActivation
        {
            get { return isFirstActivation; }
        }

        /// <summary>
        /// Returns true if this is the end of a transaction.
        /// </summary>
        public bool IsEndOfTransaction
        {
            get { return isEndOfTransaction; }
        }
    }
}
