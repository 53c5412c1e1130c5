/*
 * Base text box for the input controls. It holds a character limit for subclasses to enforce,
 * applies a bold Tahoma font outside design mode, and raises a Return key press as soon as the
 * text reaches the limit. ReadOnly is hidden and cannot be used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Input
{
    public class FilteringTextBox : TextBox
    {
        private int maxAllowedCharacters;

        public int MaxAllowedCharacters
        {
            get { return maxAllowedCharacters;}
            set { maxAllowedCharacters = value; }
        }

        protected FilteringTextBox()
        {
            // Defaults to short.MaxValue (32767), so the limit has no effect unless a smaller
            // value is set.
            MaxAllowedCharacters = short.MaxValue;   
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if ((Site != null) && (Site.DesignMode == false))
            {
                Font = new Font("Tahoma", 10, FontStyle.Bold);
            }
        }


        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            if (Text.Length >= MaxAllowedCharacters)
            {
                // Calling base.OnKeyPress raises KeyPress with '\r' directly, skipping the key
                // filtering in derived OnKeyPress overrides.
                base.OnKeyPress(new KeyPressEventArgs(Convert.ToChar(Keys.Return)));
            }
        }

        /// <summary>
        /// Marked Obsolete with error set to true, so any code that uses this property fails to
        /// compile.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("These Control Are Never Readonly, use ReadOnly", true)]
        public new bool ReadOnly { get { return true; } set {} }
    }
}
