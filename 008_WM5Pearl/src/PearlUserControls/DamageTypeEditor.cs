/*
 * Shows and edits the small, medium and large counts of a sized damage on a screen driven by a
 * keypad. EditDamage loads a DamageSized, chooses images from its type code and copies its counts
 * into paired numeric and read-only boxes. It then shows one set of boxes or the other. Keys
 * arrive through HandleKeys, not through the text boxes: A, B and C choose the current size,
 * digits overwrite that size's count, and enter or go-back ends the edit. Ending raises
 * ProcessingComplete with either the damage or a cancel flag, then hides the control. EditDamage
 * must run before keys are handled, because it sets the damage field.
 */
namespace WM5Pearl.PearlUserControls
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using WM5Pearl.Classes;
    using WM5Pearl.PearlUserControls.Input;
    using WM5PearlClassLibrary;
    using WM5PearlClassLibrary.Settings;
    using WM5PearlClassLibrary.Damage;

    /// <summary>
    /// This is the edit control for sized damages.  It will display the counts for
    /// three sizes using numeric text boxes and allow the editing of those values.
    /// </summary>
    public class DamageTypeEditor : UserControl, IDamageControl, IHandleKeys
    {
        /// <summary>
        /// Holds the uppercase letters and digits that HandleKeys treats as editing keys;
        /// InitializeInput fills it once.
        /// </summary>
        private List<char> validInput = new List<char>();

        /// <summary>
        /// The control starts read-only, so only the read-only boxes show until EditDamage decides
        /// the mode.
        /// </summary>
        public DamageTypeEditor()
        {
            InitializeComponent();
            InitializeInput();
            SetReadOnly(true);
        }

        #region IDamageControl Members

        public void EditDamage(
            DamageCommand cmd,
            DamageBase damage)
        {
            try
            {
                // The cast throws for any damage that is not DamageSized; the catch below then
                // reports the error and the control is not made visible.
                this.damage = (DamageSized)damage;
                this.Location = new Point(0, 0);
                this.Dock = DockStyle.Fill;
                this.SetValues((DamageSized)damage);

                if (damage.ReadOnly == true)
                {
                    SetReadOnly(true);
                }
                else
                {
                    SetReadOnly(false);
                    this.Focus();
                    // Focus starts on the small count, so a digit typed first edits the small
                    // size.
                    this.SetSizeFocus('A');
                }

                this.Visible = true;
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }

        public void Reset()
        {
            // Only hides the control; the damage and the box values stay until the next
            // EditDamage.
            this.Visible = false;
        }

        #endregion

        #region Public Events

        private event EventHandler<DamageControlEventArgs> processingCompleteHandler;

        /// <summary>
        /// One event carries both completion and cancellation; a handler tells them apart by
        /// whether the args were built from a damage or from true.
        /// </summary>
        public event EventHandler<DamageControlEventArgs> ProcessingComplete
        {
            add { lock (this) processingCompleteHandler += value; }
            remove { lock (this) processingCompleteHandler -= value; }
        }

        #endregion

        #region Event Invocation

        private void OnProcessingComplete(DamageBase damage)
        {
            // The event is raised, and the control hidden, only when a handler is attached; with
            // no handler the control stays visible.
            if (processingCompleteHandler != null)
            {
                DamageControlEventArgs e = new DamageControlEventArgs(damage);
                processingCompleteHandler(this, e);
                this.Visible = false;
            }
        }

        private void OnProcessingCancelled()
        {
            if (processingCompleteHandler != null)
            {
                DamageControlEventArgs e = new DamageControlEventArgs(true);
                processingCompleteHandler(this, e);
                this.Visible = false;
            }
        }

        #endregion

        #region IHandleKeys members

        public void HandleKeys(KeyPressEventArgs e)
        {
            try
            {
                // Uppercasing makes 'a' act like 'A'.
                char ch = Char.ToUpper(e.KeyChar);

                if (validInput.Contains(ch))
                {
                    // Valid keys are still marked handled when the damage is read-only, so they
                    // are swallowed and do nothing.
                    if (((DamageBase)this.damage).ReadOnly == false)
                    {
                        // Only A, B and C reach here as letters, because the list check above
                        // limits them.
                        if (Char.IsLetter(e.KeyChar))
                        {
                            this.SetSizeFocus(ch);
                        }
                        else if (Char.IsNumber(e.KeyChar))
                        {
                            // A digit replaces the whole count, so a count entered from the keypad
                            // is always 0 to 9.
                            this.SetSizeCount(e.KeyChar);
                        }
                    }

                    e.Handled = true;
                }
                else if (KeyMappings.IsGoBackChar(e.KeyChar) ||
                        (KeyMappings.IsEnterChar(e.KeyChar) &&
                        ((DamageBase)this.damage).ReadOnly == true))
                {
                    // Go-back always cancels, and enter cancels for a read-only damage.
                    e.Handled = true;
                    this.OnProcessingCancelled();
                }
                else if (KeyMappings.IsEnterChar(e.KeyChar))
                {
                    // Parse throws on empty or non-numeric text; the catch then reports the error
                    // and no event is raised.
                    int smallCount = Int32.Parse(this.numericTextBoxSmallCount.Text);
                    int mediumCount = Int32.Parse(this.numericTextBoxMediumCount.Text);
                    int largeCount = Int32.Parse(this.numericTextBoxLargeCount.Text);

                    // only accept changes if some change has been made...
                    var changeMade = smallCount != this.damage.SmallCount ||
                         mediumCount != this.damage.MediumCount ||
                         largeCount != this.damage.LargeCount;

                    // Computed before the change check but only used in the harvest branch.
                    var isValidCharge = this.damage.ChargesPossible(smallCount, mediumCount, largeCount);
                    // Unchanged counts count as a cancel: counts 1, 0, 2 edited back to 1, 0, 2
                    // raise a cancel, not a completion.
                    if (!changeMade)
                    {
                        e.Handled = true;
                        this.OnProcessingCancelled();
                    }
                    else
                    {
                        // The three-argument SetValues runs only during Harvest or
                        // HarvestFromBrowse with a possible charge. In any other case, including a
                        // harvest where ChargesPossible fails, the overload with true and false
                        // runs and completion is still raised.
                        if ((DataCache.CurrentProcess == DataCache.CurrentProcessEnum.Harvest ||
                            DataCache.CurrentProcess == DataCache.CurrentProcessEnum.HarvestFromBrowse) &&
                            isValidCharge)
                        {
                            this.damage.SetValues(
                                smallCount,
                                mediumCount,
                                largeCount);    
                        }
                        else
                        {
                               this.damage.SetValues(
                                smallCount,
                                mediumCount,
                                largeCount, true, false);    
                        }


                        e.Handled = true;
                        this.OnProcessingComplete(this.damage);
                    }
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }

        #endregion
    
        #region Private Methods

        /// <summary>
        /// The editable and read-only boxes sit at nearly the same positions, so this swaps which
        /// set of three is visible.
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

            // Maps a damage type code to the image's position in each image list; each list holds
            // four images in this order. A code not in the map makes the lookup in SetValues
            // throw.
            this.imageListIndexes.Add("C", 0);
            this.imageListIndexes.Add("D", 1);
            this.imageListIndexes.Add("S", 2);
            this.imageListIndexes.Add("X", 3);
        }

        private void damageEditPanel_GotFocus(object sender, EventArgs e)
        {
            // Focusing the panel resets the current size to small.
            this.SetSizeFocus('A');
        }

        private void SetValues(DamageSized damage)
        {
            // One index is used for all three lists, so the small, medium and large pictures
            // always show the same type.
            int index = this.imageListIndexes[damage.TypeCode];
            this.smallDamage.Image = this.imgListSmall.Images[index];
            this.mediumDamage.Image = this.imgListMedium.Images[index];
            this.largeDamage.Image = this.imgListLarge.Images[index];

            if (damage != null)
            {
                // The chained assignment writes the same text into the read-only and numeric
                // boxes, so switching modes shows the same counts.
                this.readOnlyBoxSmallCount.Text = 
                    this.numericTextBoxSmallCount.Text = damage.SmallCount.ToString();
                this.readOnlyBoxMediumCount.Text =
                    this.numericTextBoxMediumCount.Text = damage.MediumCount.ToString();
                this.readOnlyBoxLargeCount.Text =
                    this.numericTextBoxLargeCount.Text = damage.LargeCount.ToString();
            }
        }

        private void SetSizeCount(char count)
        {
            // Writes to the box for the current size; before SetSizeFocus first runs, currentSize
            // is '\0' and the digit is dropped.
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

        private void SetSizeFocus(char size)
        {
            // Any character other than A, B or C is ignored. SelectAll highlights the existing
            // digit.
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

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing explicitly; the base call then
            // releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(DamageTypeEditor));
            this.damageEditPanel = new System.Windows.Forms.Panel();
            this.numericTextBoxLargeCount = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.numericTextBoxMediumCount = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.numericTextBoxSmallCount = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.largeDamage = new System.Windows.Forms.PictureBox();
            this.mediumDamage = new System.Windows.Forms.PictureBox();
            this.smallDamage = new System.Windows.Forms.PictureBox();
            this.imgListSmall = new System.Windows.Forms.ImageList();
            this.imgListMedium = new System.Windows.Forms.ImageList();
            this.imgListLarge = new System.Windows.Forms.ImageList();
            this.readOnlyBoxSmallCount = new WM5Pearl.PearlUserControls.Input.ReadOnlyBox();
            this.readOnlyBoxMediumCount = new WM5Pearl.PearlUserControls.Input.ReadOnlyBox();
            this.readOnlyBoxLargeCount = new WM5Pearl.PearlUserControls.Input.ReadOnlyBox();
            this.damageEditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // damageEditPanel
            // 
            this.damageEditPanel.Controls.Add(this.readOnlyBoxSmallCount);
            this.damageEditPanel.Controls.Add(this.readOnlyBoxMediumCount);
            this.damageEditPanel.Controls.Add(this.readOnlyBoxLargeCount);
            this.damageEditPanel.Controls.Add(this.numericTextBoxLargeCount);
            this.damageEditPanel.Controls.Add(this.numericTextBoxMediumCount);
            this.damageEditPanel.Controls.Add(this.numericTextBoxSmallCount);
            this.damageEditPanel.Controls.Add(this.largeDamage);
            this.damageEditPanel.Controls.Add(this.mediumDamage);
            this.damageEditPanel.Controls.Add(this.smallDamage);
            this.damageEditPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.damageEditPanel.Location = new System.Drawing.Point(0, 0);
            this.damageEditPanel.Name = "damageEditPanel";
            this.damageEditPanel.Size = new System.Drawing.Size(240, 71);
            this.damageEditPanel.GotFocus += new System.EventHandler(this.damageEditPanel_GotFocus);
            // 
            // numericTextBoxLargeCount
            // 
            this.numericTextBoxLargeCount.IgnoreKeys = true;
            this.numericTextBoxLargeCount.Location = new System.Drawing.Point(110, 46);
            this.numericTextBoxLargeCount.Name = "numericTextBoxLargeCount";
            this.numericTextBoxLargeCount.Size = new System.Drawing.Size(19, 21);
            this.numericTextBoxLargeCount.TabIndex = 13;
            this.numericTextBoxLargeCount.Text = "0";
            // 
            // numericTextBoxMediumCount
            // 
            this.numericTextBoxMediumCount.IgnoreKeys = true;
            this.numericTextBoxMediumCount.Location = new System.Drawing.Point(65, 47);
            this.numericTextBoxMediumCount.Name = "numericTextBoxMediumCount";
            this.numericTextBoxMediumCount.Size = new System.Drawing.Size(19, 21);
            this.numericTextBoxMediumCount.TabIndex = 12;
            this.numericTextBoxMediumCount.Text = "0";
            // 
            // numericTextBoxSmallCount
            // 
            this.numericTextBoxSmallCount.IgnoreKeys = true;
            this.numericTextBoxSmallCount.Location = new System.Drawing.Point(16, 47);
            this.numericTextBoxSmallCount.Name = "numericTextBoxSmallCount";
            this.numericTextBoxSmallCount.Size = new System.Drawing.Size(19, 21);
            this.numericTextBoxSmallCount.TabIndex = 11;
            this.numericTextBoxSmallCount.Text = "0";
            // 
            // largeDamage
            // 
            this.largeDamage.Image = ((System.Drawing.Image)(resources.GetObject("largeDamage.Image")));
            this.largeDamage.Location = new System.Drawing.Point(98, 3);
            this.largeDamage.Name = "largeDamage";
            this.largeDamage.Size = new System.Drawing.Size(45, 41);
            // 
            // mediumDamage
            // 
            this.mediumDamage.Image = ((System.Drawing.Image)(resources.GetObject("mediumDamage.Image")));
            this.mediumDamage.Location = new System.Drawing.Point(51, 3);
            this.mediumDamage.Name = "mediumDamage";
            this.mediumDamage.Size = new System.Drawing.Size(45, 41);
            // 
            // smallDamage
            // 
            this.smallDamage.Image = ((System.Drawing.Image)(resources.GetObject("smallDamage.Image")));
            this.smallDamage.Location = new System.Drawing.Point(4, 3);
            this.smallDamage.Name = "smallDamage";
            this.smallDamage.Size = new System.Drawing.Size(45, 41);
            // 
            // imgListSmall
            // 
            this.imgListSmall.ImageSize = new System.Drawing.Size(41, 36);
            this.imgListSmall.Images.Clear();
            this.imgListSmall.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imgListSmall.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imgListSmall.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imgListSmall.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            // 
            // imgListMedium
            // 
            this.imgListMedium.ImageSize = new System.Drawing.Size(41, 36);
            this.imgListMedium.Images.Clear();
            this.imgListMedium.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.imgListMedium.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.imgListMedium.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.imgListMedium.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
            // 
            // imgListLarge
            // 
            this.imgListLarge.ImageSize = new System.Drawing.Size(41, 36);
            this.imgListLarge.Images.Clear();
            this.imgListLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
            this.imgListLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
            this.imgListLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
            this.imgListLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
            // 
            // readOnlyBoxSmallCount
            // 
            this.readOnlyBoxSmallCount.Location = new System.Drawing.Point(16, 46);
            this.readOnlyBoxSmallCount.Name = "readOnlyBox1";
            this.readOnlyBoxSmallCount.Size = new System.Drawing.Size(19, 21);
            this.readOnlyBoxSmallCount.TabIndex = 1;
            this.readOnlyBoxSmallCount.Text = "readOnlyBox1";
            // 
            // readOnlyBoxMediumCount
            // 
            this.readOnlyBoxMediumCount.Location = new System.Drawing.Point(65, 46);
            this.readOnlyBoxMediumCount.Name = "readOnlyBox2";
            this.readOnlyBoxMediumCount.Size = new System.Drawing.Size(19, 21);
            this.readOnlyBoxMediumCount.TabIndex = 2;
            this.readOnlyBoxMediumCount.Text = "readOnlyBox2";
            // 
            // readOnlyBoxLargeCount
            // 
            this.readOnlyBoxLargeCount.Location = new System.Drawing.Point(110, 46);
            this.readOnlyBoxLargeCount.Name = "readOnlyBox3";
            this.readOnlyBoxLargeCount.Size = new System.Drawing.Size(19, 21);
            this.readOnlyBoxLargeCount.TabIndex = 3;
            this.readOnlyBoxLargeCount.Text = "readOnlyBox3";
            // 
            // DamageTypeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.damageEditPanel);
            this.Name = "DamageTypeEditor";
            this.Size = new System.Drawing.Size(240, 71);
            this.damageEditPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region private members

        /// <summary>
        /// Filled by InitializeInput and read by SetValues to pick the image for a type code.
        /// </summary>
        private Dictionary<string, int> imageListIndexes = new Dictionary<string, int>();
        /// <summary>
        /// 'A', 'B' or 'C' once SetSizeFocus has run; it chooses which box a digit key writes to.
        /// </summary>
        private char currentSize;

        /// <summary>
        /// Set by EditDamage and changed in place by HandleKeys when enter confirms a change.
        /// </summary>
        private WM5PearlClassLibrary.Damage.DamageSized damage;
        private IContainer components;
        private Panel damageEditPanel;
        private Input.NumericTextBox numericTextBoxLargeCount;
        private Input.NumericTextBox numericTextBoxMediumCount;
        private Input.NumericTextBox numericTextBoxSmallCount;
        private PictureBox largeDamage;
        private PictureBox mediumDamage;
        private PictureBox smallDamage;
        private ImageList imgListSmall;
        private ImageList imgListMedium;
        private ImageList imgListLarge;
        private Input.ReadOnlyBox readOnlyBoxSmallCount;
        private Input.ReadOnlyBox readOnlyBoxMediumCount;
        private Input.ReadOnlyBox readOnlyBoxLargeCount; 

        #endregion
        #endregion
    }
}
