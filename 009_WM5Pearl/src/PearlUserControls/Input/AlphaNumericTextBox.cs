/*
 * A FilteringTextBox whose OnKeyPress and OnTextChanged overrides are empty and skip the base
 * calls, so the KeyPress and TextChanged events are not raised from them.
 */
using System;
using System.Windows.Forms;
using WM5PearlClassLibrary.Logging;
using Microsoft.CompactFramework.Design;

namespace WM5Pearl.PearlUserControls.Input
{
    public class AlphaNumericTextBox : FilteringTextBox
    {
        public AlphaNumericTextBox()
        { }

        protected override void OnKeyPress(KeyPressEventArgs e)
        { }

        protected override void OnTextChanged(EventArgs e)
        { }
    }
}
