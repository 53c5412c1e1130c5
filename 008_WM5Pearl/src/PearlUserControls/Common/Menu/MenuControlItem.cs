/*
 * A single menu row with an optional dark key label at the left. After it comes either a text
 * label or a control supplied by the caller. The two public constructors pick text or control, and
 * the protected one does all the layout. Key reads the character back from the key label.
 */
using System;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Common.Menu
{
    [System.ComponentModel.DesignTimeVisible(false)]
    public partial class MenuControlItem : UserControl
    {
        public MenuControlItem(char key, string text)
            : this(key, text, null)
        {
        }

        public MenuControlItem(char key, Control additionalControl)
            : this(key, null, additionalControl)
        {
        }

        protected MenuControlItem(char key, string text, Control additionalControl)
        {
            InitializeComponent();
            int left = 0;
            // A space means no key: the label is hidden and the content starts at x = 0.
            if (key != ' ')
            {
                labelKey.Left = 0;
                labelKey.Text = key.ToString();
                labelKey.Visible = true;
                // With the designer width of 17 and Left 0, Right is 17, so the content starts at
                // x = 18.
                left = labelKey.Right + 1;
            }
            else
                labelKey.Visible = false;

            if (string.IsNullOrEmpty(text) == false)
            {
                labelText.Left = left;
                labelText.Text = text;
                labelText.Visible = true;
                // Stretches the text to the row's right edge: with a key, 150 - 18 gives a width
                // of 132.
                labelText.Width = this.Width - labelText.Left;
                labelText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            }
            else
            {
                labelText.Visible = false;
                // The control is used only when the text is null or empty, so text wins if both
                // could apply.
                if(additionalControl != null)
                {
                    // If it has a parent, remove it, and re-add it to this control.
                    if(additionalControl.Parent != null)
                    {
                        // Detaches the control from its old container before it is added to this
                        // row.
                        additionalControl.Parent.Controls.Remove(additionalControl);
                    }
                    
                    additionalControl.Visible = true;
                    additionalControl.Left = left;
                    additionalControl.Top = 0;
                    additionalControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    this.Controls.Add(additionalControl);
                    // The row grows to fit a taller control but never drops below the designer
                    // height of 20.
                    this.Height = Math.Max(additionalControl.Height, this.Height);
                }
            }
        }

        public char Key
        {
            // Without a key the label keeps the designer text " ", so this returns a space.
            get { return this.labelKey.Text[0]; }
        }
    }
}
