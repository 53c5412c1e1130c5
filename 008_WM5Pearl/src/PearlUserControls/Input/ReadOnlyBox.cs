/*
 * A text box that is always read-only with a white background. Its Style sets right alignment for
 * numbers or left alignment for text. Alignment is reapplied whenever Style is set and whenever
 * the control gets a new parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace WM5Pearl.PearlUserControls.Input
{
    public class ReadOnlyBox : TextBox
    {
        private ReadOnlyStyle style;

        public ReadOnlyBox()
        {
            base.ReadOnly = true;
            this.BackColor = Color.White;
        }

        [EditorBrowsable(EditorBrowsableState.Always)]
        public ReadOnlyStyle Style
        {
            get
            {
                return style;
            }
            set
            {
                style = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// This hides the base ReadOnly. The Obsolete error flag makes any use of it in code a
        /// compile error, it always reports true, and it ignores sets.
        /// </summary>
        [Obsolete("This Control is always readonly by default", true),
            EditorBrowsable(EditorBrowsableState.Never)]
        public new bool ReadOnly
        {
            get
            {
                return true;
            }
            set
            { }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            UpdateUI();
        }

        private void UpdateUI()
        {
            // Alignment changes only when the control has a site that is not in design mode.
            // Without a site, nothing changes.
            if ((Site != null && !Site.DesignMode))
            {
                switch (Style)
                {
                    case ReadOnlyStyle.Numeric:
                        TextAlign = HorizontalAlignment.Right;
                        break;
                    case ReadOnlyStyle.Text:
                        TextAlign = HorizontalAlignment.Left;
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
