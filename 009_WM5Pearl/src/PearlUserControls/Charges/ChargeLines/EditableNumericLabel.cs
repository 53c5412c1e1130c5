/*
 * A numeric display control and its input-complete event arguments. Every setter is empty and the
 * event's add and remove accessors store nothing, so NumericInputComplete never reaches a
 * subscriber and Input cannot be read back.
 */
using System.Windows.Forms;
using WM5Pearl.Classes.Barcode;
using System;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
    public class NumericInputCompleteEventArgs:EventArgs

    {
        public double Input
        {
            set{}
        }
    }

    public class EditableNumericLabel : UserControl
    {
        public bool Editable
        {
            set { } 
        }

        public string CurrencySymbol
        {
            set { } 
        }

        public double Amount
        {
            set { } 
        }

        public event EventHandler<NumericInputCompleteEventArgs> NumericInputComplete
        {
            add{}
            remove{}
        }

        protected override void Dispose(bool disposing)
        {}
	}
}
