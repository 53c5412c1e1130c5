/*
 * Extends a value line with an editable flag and an event raised when numeric input completes.
 */
using System;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
    public interface IEditableValueLine: IValueLine
    {
        event EventHandler<NumericInputCompleteEventArgs> InputComplete;
        bool Editable { get; set; }
    }
}
