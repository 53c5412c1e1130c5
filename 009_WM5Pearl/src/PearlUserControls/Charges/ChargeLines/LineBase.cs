/*
 * Three charge-line controls in an inheritance chain. LineBase has label, bold and blinking
 * setters; LineLetterBase adds an option letter and key handling; LineLetterEditableValue adds an
 * editable amount, a currency symbol and an InputComplete event. Every setter and method body is
 * empty, so assigned values are not kept.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.Classes;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
    public class LineBase : MerlinUserControlBase
    {
        public LineBase()
        { }

        public string LineLabel
        {
            set { }
        }

        public bool IsBold
        {
            set { }
        }

        public bool IsBlinking
        {
            set { }
        }

        protected override void Dispose(bool disposing)
        { }

        protected void InitializeComponent(bool hasLetter)
        { }

        protected void SetTextBoxMaxRight(int maxRight)
        { }

        public void Tick()
        { }

        protected void FinaliseLayout(bool hasLetter)
        { }
    }

    public class LineLetterBase : LineBase
    {
        public LineLetterBase()
        { }

        public char OptionLetter
        {
            set { }
        }

        protected override void Dispose(bool disposing)
        { }

        /// <summary>
        /// The new modifier hides LineBase.InitializeComponent, so a call through a LineBase
        /// reference runs the LineBase version instead.
        /// </summary>
        protected new void InitializeComponent(bool hasLetter)
        { }

        public void HandleKeys(KeyPressEventArgs e)
        { }
    }

    public class LineLetterEditableValue : LineLetterBase
    {
        public LineLetterEditableValue()
        { }

        /// <summary>
        /// Ignores all six arguments, so a line built this way shows none of them.
        /// </summary>
        public LineLetterEditableValue(string label, char letter, OptionLetterPressedDelegate letterPressed,
            double amount, string currencySymbol, EventHandler<NumericInputCompleteEventArgs> inputComplete)
        { }

        public bool Editable
        {
            set { }
        }

        public double Amount
        {
            set { }
        }

        public string CurrencySymbol
        {
            set { }
        }

        /// <summary>
        /// A field-like event: subscribers are stored, but nothing in this class raises it.
        /// </summary>
        public event EventHandler<NumericInputCompleteEventArgs> InputComplete;

        protected override void Dispose(bool disposing)
        { }

        /// <summary>
        /// The new modifier hides LineLetterBase.HandleKeys, so which body runs depends on the
        /// static type of the reference used.
        /// </summary>
        public new void HandleKeys(KeyPressEventArgs e)
        { }
    }
}
