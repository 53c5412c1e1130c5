/*
 * Stacks menu rows and separators down a user control and raises MenuItemExecuted when a pressed
 * key matches a row's key. Each row is placed under the last control added, so rows must be added
 * in display order. The inherited Controls property is hidden, so callers build the menu through
 * the Add methods.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls.Display;

namespace WM5Pearl.PearlUserControls.Common.Menu
{
    /// <summary>
    /// Carries the key of the menu row that was triggered.
    /// </summary>
    public class MenuItemExecuteArgs : EventArgs
    {
        char key;

        public MenuItemExecuteArgs(char key)
        {
            this.key = key;
        }
        public char Key
        {
            get
            {
                return this.key;
            }
        }
    }

    public class MenuControl : UserControl, IHandleKeys
    {
        private IContainer components;

        public event EventHandler<MenuItemExecuteArgs> MenuItemExecuted;

        public MenuControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Name = "MenuControl";
            this.Size = new Size(123, 58);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds a row only when condition holds. A null key becomes a space, which HandleKeys never
        /// matches, so such a row cannot be triggered from the keyboard.
        /// </summary>
        public void AddMenuItemOnCondition(bool condition, char? key, string text)
        {
            if (condition)
            {
                MenuControlItem item = new MenuControlItem(key ?? ' ', text);
                AddControlInPosition(item);
            }
        }

        /// <summary>
        /// When condition is false, the supplied control is set invisible rather than added.
        /// </summary>
        public void AddMenuItemOnCondition(bool condition, char? key, Control control)
        {
            if (condition)
            {
                MenuControlItem item = new MenuControlItem(key ?? ' ', control);
                AddControlInPosition(item);
            }
            else
            {
                control.Visible = false;
            }
        }

        /// <summary>
        /// Skips the separator when the last control is already one, so separators never appear
        /// twice in a row, although a separator can still be the first control.
        /// </summary>
        public void AddSeparator()
        {
            if (base.Controls.Count == 0 || !(base.Controls[base.Controls.Count - 1] is DottedLineBox))
            {
                DottedLineBox line = new DottedLineBox();
                line.Size = new Size(240, 1);
                AddControlInPosition(line);            
            }
        }

        /// <summary>
        /// Stretches each control to the menu width and anchors both sides so it resizes with the
        /// menu. Its top is placed one pixel below the bottom of the last control added, or at 0
        /// for the first.
        /// </summary>
        void AddControlInPosition(Control control)
        {
            control.Left = 0;
            control.Width = this.Width;
            control.Anchor = AnchorStyles.Left | AnchorStyles.Right; 

            if (base.Controls.Count > 0)
            {
                Control lastItemAdded = base.Controls[base.Controls.Count - 1];
                control.Top = lastItemAdded.Bottom + 1;
            }
            else
            {
                control.Top = 0;
            }

            base.Controls.Add(control);
            control.Visible = true;
        }

        
        
        #region IHandleKeys Members

        /// <summary>
        /// Compares the upper-case form of the pressed character with each row's key, so keys
        /// stored in lower case are never reached. The first match raises the event and marks the
        /// key handled; a space, or no subscriber, does nothing.
        /// </summary>
        void IHandleKeys.HandleKeys(KeyPressEventArgs e)
        {
            if (this.MenuItemExecuted != null && e.KeyChar != ' ')
            {
                foreach (Control control in base.Controls)
                {
                    if (control is MenuControlItem)
                    {
                        MenuControlItem menuConItem = control as MenuControlItem;

                        if (menuConItem.Key == Char.ToUpper(e.KeyChar))
                        {
                            this.MenuItemExecuted(this, new MenuItemExecuteArgs(menuConItem.Key));
                            e.Handled = true;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shadows Controls with a property that always returns null. The error-level Obsolete
        /// attribute makes any outside use a compile error, while this class works through
        /// base.Controls.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use AddControl", true)]
        public new Control Controls
        {
            get
            {
                return null;
            }
        }

        #endregion
    }
}
