/*
 * Edits the small, medium and large counts of one sized damage, one digit per count. EditDamage
 * loads a DamageSized, picks its three images by type code, and shows either the editable numeric
 * boxes or the read-only boxes that sit at the same positions. Keys arrive through HandleKeys: A,
 * B or C chooses the size, a digit overwrites that size's count, and Enter or go-back ends
 * editing. Ending raises ProcessingComplete with either the updated damage or the cancelled flag,
 * then hides the control. currentSize carries the letter choice forward to the digit that follows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Damage;

namespace WM5Pearl.PearlUserControls.Damage.DamageEditPanel
{
    public partial class DamageTypeEditor : UserControl, IDamageControl, IHandleKeys
    {
        #region private members

        // the current size (small, medium, or large) of the damage
        private char currentSize;

        // holds the keys that are valid input when this editor is shown
        private List<char> validInput = new List<char>();

        // holds the indexes of the images in the image list
        private Dictionary<string, int> imageListIndexes = new Dictionary<string, int>();

        // holds the damage to edit
        private DamageSized damage;

        #endregion

        #region constructor, Dispose

        /// <summary>
        /// Initializes a new instance of the <see cref="DamageTypeEditor"/> class.
        /// </summary>
        public DamageTypeEditor()
        {
            // InitializeComponent must run first because SetReadOnly touches the designer-created
            // boxes. The editor starts in read-only mode, with the read-only boxes showing.
            this.InitializeComponent();
            this.InitializeInput();
            this.SetReadOnly(true);
        }

        #endregion


        #region IDamageControl Members

        /// <summary>
        /// Sets the editor to edit a sized damage.
        /// </summary>
        /// <param name="cmd">The damage command.</param>
        /// <param name="damage">The damage to edit.</param>
        public void EditDamage(DamageCommand cmd, DamageBase damage)
        {
            try
            {
                // An argument that is not a DamageSized throws here, and the catch below shows the
                // error; nothing else is changed in that case.
                this.damage = (DamageSized)damage;
                this.Location = new System.Drawing.Point(0, 0);
                this.Dock = DockStyle.Fill;

                // Values are loaded before the visibility switch, so both box sets already hold
                // the damage's counts when one set becomes visible.
                this.SetValues(this.damage);
                this.SetReadOnly(damage.ReadOnly);

                this.Visible = true;

                // Only an editable damage gets focus, and the small-count box is selected first so
                // a digit typed straight away sets the small count.
                if (!damage.ReadOnly)
                {
                    this.Focus();
                    this.SetSizeFocus('A');
                }
            }
            catch (Exception err)
            {
                WM5PearlError.ShowError(err);
            }
        }

        /// <summary>
        /// Reset the controls back to their defaults.
        /// </summary>
        public void Reset()
        {
            // Only hides the control; the loaded damage and the box texts stay as they were until
            // the next EditDamage.
            this.Visible = false;
        }

        /// <summary>
        /// Occurs when user is done editing damage parts.
        /// </summary>
        public event EventHandler<DamageControlEventArgs> ProcessingComplete;

        #endregion

        #region private event triggers

        /// <summary>
        /// The control hides only when a handler is attached; with no subscriber nothing is raised
        /// and the editor stays visible.
        /// </summary>
        private void OnProcessingComplete(DamageBase damage)
        {
            if (ProcessingComplete != null)
            {
                // fire event
                ProcessingComplete(this, new DamageControlEventArgs(damage));

                // hide this control
                this.Visible = false;
            }
        }

        /// <summary>
        /// Same event as completion, but the args carry the cancelled flag instead of a damage.
        /// </summary>
        private void OnProcessingCancelled()
        {
            if (ProcessingComplete != null)
            {
                // fire event and cancelled flag
                ProcessingComplete(this, new DamageControlEventArgs(true));

                // hide this control
                this.Visible = false;
            }
        } 

        #endregion

        #region IHandleKeys members

        /// <summary>
        /// Letters are upper-cased first, so 'b' also selects the medium size. A valid key on a
        /// read-only damage is still marked handled, just ignored.
        /// </summary>
        public void HandleKeys(KeyPressEventArgs e)
        {
            try
            {
                char keyChar = char.ToUpper(e.KeyChar);

                if (validInput.Contains(keyChar))
                {
                    if (!damage.ReadOnly)
                    {
                        if (char.IsLetter(e.KeyChar))
                        {
                            this.SetSizeFocus(keyChar);
                        }
                        else if (char.IsNumber(e.KeyChar))
                        {
                            this.SetSizeCount(e.KeyChar);
                        }
                    }
                    e.Handled = true;
                }
                else if (Settings.KeyMappings.IsGoBackChar(e.KeyChar) || (Settings.KeyMappings.IsEnterChar(e.KeyChar) && damage.ReadOnly))
                {
                    e.Handled = true;
                    this.OnProcessingCancelled();
                }
                else if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
                {
                    // Each box holds one digit written by SetSizeCount or SetValues, so each parse
                    // yields a value from 0 to 9 in normal use.
                    int newSmallCount = int.Parse(numericTextBoxSmallCount.Text);
                    int newMediumCount = int.Parse(numericTextBoxMediumCount.Text);
                    int newLargeCount = int.Parse(numericTextBoxLargeCount.Text);

                    // Example: stored 1/0/2, boxes 1/0/2, then Enter gives no change and the edit
                    // is reported as cancelled rather than completed.
                    bool valueChanged = (newSmallCount != this.damage.SmallCount || newMediumCount != this.damage.MediumCount || newLargeCount != this.damage.LargeCount);
                    bool chargesPossible = this.damage.ChargesPossible(newSmallCount, newMediumCount, newLargeCount);

                    if (!valueChanged)
                    {
                        e.Handled = true;
                        this.OnProcessingCancelled();
                    }
                    else
                    {
                        //if operation is tieout capture or recovery, don't set the charge flag
                        //else set charge flag if the current damage will be increased.
                        if (DataCache.CurrentProcess == DataCache.CurrentProcessEnum.TieOut ||
                            DataCache.CurrentProcess == DataCache.CurrentProcessEnum.Claims)
                        {
                            // For TieOut and Claims the outcome of ChargesPossible picks the
                            // SetValues overload. Every other process always uses the
                            // five-argument call with true and false.
                            if (chargesPossible)
                                this.damage.SetValues(newSmallCount, newMediumCount, newLargeCount);
                            else
                                this.damage.SetValues(newSmallCount, newMediumCount, newLargeCount, true, false);
                        }
                        else
                            this.damage.SetValues(newSmallCount, newMediumCount, newLargeCount, true, false);

                        e.Handled = true;
                        this.OnProcessingComplete(this.damage);
                    }
                }
            }
            catch (Exception err)
            {
                WM5PearlError.ShowError(err);
            }
        } 

        #endregion

        #region private methods

        /// <summary>
        /// The numeric and read-only boxes overlap at the same positions, so exactly one set of
        /// three is visible at a time.
        /// </summary>
        private void SetReadOnly(bool readOnly)
        {
            this.numericTextBoxSmallCount.Visible = !readOnly;
            this.numericTextBoxMediumCount.Visible = !readOnly;
            this.numericTextBoxLargeCount.Visible = !readOnly;

            this.readOnlyBoxSmallCount.Visible = readOnly;
            this.readOnlyBoxMediumCount.Visible = readOnly;
            this.readOnlyBoxLargeCount.Visible = readOnly;
        }

        /// <summary>
        /// A, B and C map to the small, medium and large boxes in SetSizeFocus. The digits are the
        /// count values.
        /// </summary>
        private void InitializeInput()
        {
            this.validInput.Add('A');
            this.validInput.Add('B');
            this.validInput.Add('C');

            this.validInput.Add('0');
            this.validInput.Add('1');
            this.validInput.Add('2');
            this.validInput.Add('3');
            this.validInput.Add('4');
            this.validInput.Add('5');
            this.validInput.Add('6');
            this.validInput.Add('7');
            this.validInput.Add('8');
            this.validInput.Add('9');

            // Type codes map to a position that is shared by all three image lists, each of which
            // holds four images.
            this.imageListIndexes.Add("C", 0);
            this.imageListIndexes.Add("D", 1);
            this.imageListIndexes.Add("S", 2);
            this.imageListIndexes.Add("X", 3);
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Focus entering the panel always starts again at the small count.
        /// </summary>
        private void damageEditPanel_GotFocus(object sender, EventArgs e)
        {
            this.SetSizeFocus('A');
        }

        /// <summary>
        /// A TypeCode missing from imageListIndexes throws KeyNotFoundException before any count is
        /// copied.
        /// </summary>
        private void SetValues(DamageSized damage)
        {
            int index = this.imageListIndexes[damage.TypeCode];
            smallDamage.Image = this.imgListSmall.Images[index];
            mediumDamage.Image = this.imgListMedium.Images[index];
            largeDamage.Image = this.imgListLarge.Images[index];

            if (damage != null)
            {
                // Both box sets get the same text, so switching read-only mode never shows stale
                // counts.
                this.readOnlyBoxSmallCount.Text = this.numericTextBoxSmallCount.Text = damage.SmallCount.ToString();
                this.readOnlyBoxMediumCount.Text = this.numericTextBoxMediumCount.Text = damage.MediumCount.ToString();
                this.readOnlyBoxLargeCount.Text = this.numericTextBoxLargeCount.Text = damage.LargeCount.ToString();
            }
        }

        /// <summary>
        /// Example: after B is pressed, pressing '7' sets the medium box to "7". Before any size is
        /// chosen, currentSize is '\0' and no box changes.
        /// </summary>
        private void SetSizeCount(char count)
        {
            if (this.currentSize == 'A')
            {
                this.numericTextBoxSmallCount.Text = count.ToString();
            }
            else if (this.currentSize == 'B')
            {
                this.numericTextBoxMediumCount.Text = count.ToString();
            }
            else if (this.currentSize == 'C')
            {
                this.numericTextBoxLargeCount.Text = count.ToString();
            }
        }

        /// <summary>
        /// Letters other than A, B and C leave currentSize and focus unchanged. SelectAll lets the
        /// next digit replace the old text.
        /// </summary>
        private void SetSizeFocus(char size)
        {
            if (size == 'A')
            {
                this.currentSize = 'A';
                this.numericTextBoxSmallCount.Focus();
                this.numericTextBoxSmallCount.SelectAll();
            }
            else if (size == 'B')
            {
                this.currentSize = 'B';
                this.numericTextBoxMediumCount.Focus();
                this.numericTextBoxMediumCount.SelectAll();
            }
            else if (size == 'C')
            {
                this.currentSize = 'C';
                this.numericTextBoxLargeCount.Focus();
                this.numericTextBoxLargeCount.SelectAll();
            }
        }

        #endregion
    }
}
