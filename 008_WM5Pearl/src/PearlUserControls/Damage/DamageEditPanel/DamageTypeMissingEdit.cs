using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WM5PearlClassLibrary.Damage;
using WM5Pearl.PearlUserControls.Display;
using WM5Pearl.PearlUserControls;
using WM5PearlClassLibrary;
using WM5Pearl.Classes;

namespace WM5Pearl.PearlUserControls.Damage.DamageEditPanel
{
    /// <summary>
    /// Edit panel for a missing part, shown as a single Y/N box. Keys reach it through HandleKeys;
    /// the text box itself swallows every key press.
    /// </summary>
    public class DamageTypeMissingEdit : UserControl, IHandleKeys, IDamageControl
    {
        private YesNoTextBox yesNoMissing;
        private ScalingPictureBox pictureBoxMissing;
        private DamageMissing damage;
        /// <summary>
        /// A reference to the container that any components used within this control are packaged in - nescessary for dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Frees resources used during the lifetime of this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Acts as a constructor for the control - original purpose was to allow design time control over the layout.
        /// </summary>
        /// <remarks>This method is <c>private</c> and should not be referenced in any code.</remarks>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DamageTypeMissingEdit));
            this.pictureBoxMissing = new ScalingPictureBox();
            this.yesNoMissing = new YesNoTextBox(this.components);
            this.SuspendLayout();
            // 
            // pictureBoxMissing
            // 
            this.pictureBoxMissing.WholeScalingOnly = true;
            this.pictureBoxMissing.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxMissing.Image")));
            this.pictureBoxMissing.Location = new System.Drawing.Point(3, 0);
            this.pictureBoxMissing.Name = "pictureBoxMissing";
            this.pictureBoxMissing.Size = new System.Drawing.Size(46, 45);
            // 
            // yesNoMissing
            // 
            this.yesNoMissing.IngnoreKeys = true;
            this.yesNoMissing.Location = new System.Drawing.Point(13, 48);
            this.yesNoMissing.Name = "yesNoMissing";
            this.yesNoMissing.Size = new System.Drawing.Size(26, 20);
            this.yesNoMissing.TabIndex = 1;
            this.yesNoMissing.Text = "N";
            this.yesNoMissing.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.yesNoMissing_KeyPress);
            // 
            // DamageTypeMissingEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pictureBoxMissing);
            this.Controls.Add(this.yesNoMissing);
            this.Name = "DamageTypeMissingEdit";
            this.Size = new System.Drawing.Size(240, 71);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Default constructor for display designer support
        /// </summary>
        public DamageTypeMissingEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Defines the control as read only or not.
        /// </summary>
        /// <param name="readOnly">Dictates the state of the control.</param>
        private void SetReadOnly(bool readOnly)
        {
            yesNoMissing.ReadOnly = readOnly;
        }

        /// <summary>
        /// An event that notifies any classes handling it that the user has completed processing the damage entity.
        /// </summary>
        public event EventHandler<DamageControlEventArgs> ProcessingComplete;

        /// <summary>
        /// Notifies the handlers that editing was cancelled and hides the control.
        /// </summary>
        /// <remarks>This method is <c>private</c> and should not be referenced in any code.</remarks>
        private void OnProcessingCancelled()
        {
            // With no handler attached the control stays visible, because hiding happens only
            // after the handlers have been told.
            if (this.ProcessingComplete != null)
            {
                this.ProcessingComplete(this, new DamageControlEventArgs(true));
                Visible = false;
            }
        }

        /// <summary>
        /// Notifies the handlers that editing is complete and hides the control.
        /// </summary>
        /// <param name="damage">A reference to the instance of the damage that the user has completed editing.</param>
        /// <remarks>This method is <c>private</c> and should not be referenced in any code.</remarks>
        private void OnProcessingComplete(DamageBase damage)
        {
            if (this.ProcessingComplete != null)
            {
                this.ProcessingComplete(this, new DamageControlEventArgs(damage));
                Visible = false;
            }
        }

        /// <summary>
        /// Initialises all the appropriate details for the damage required for editing.
        /// </summary>
        /// <param name="cmd">The command that instigated the damage editing.</param>
        /// <param name="damage">An existing instance of a damage for editing.</param>
        public void EditDamage(DamageCommand cmd, DamageBase damage)
        {
            try
            {
                // The cast throws when the damage is not a DamageMissing, and the catch below then
                // shows the error instead of opening the panel.
                this.damage = (DamageMissing)damage;
                this.Location = new System.Drawing.Point(0, 0);
                this.Dock = DockStyle.Fill;

                this.yesNoMissing.Text = this.damage.DisplayTotal;

                // Read-only damage still opens so it can be viewed, but the Y/N box cannot be
                // changed and Enter only closes the panel.
                SetReadOnly(damage.ReadOnly);

                this.Visible = true;

                // Focus and selection are given only when editing is allowed, so a read-only view
                // never starts with the value selected for overwrite.
                if (!damage.ReadOnly)
                {
                    this.Focus();
                    yesNoMissing.SelectAll();
                }
            }
            catch (Exception e)
            {
                WM5PearlError.ShowError(e);
            }
        }

        /// <summary>
        /// Makes this control invisible, and is used to try and hide the control if data becomes stale.
        /// </summary>
        public void Reset()
        {
            Visible = false;
        }

        /// <summary>
        /// Checks the key code of key presses raised by this control and ascertains whether they should be completed here or 
        /// redirected to the parent.    
        /// </summary>
        /// <param name="e">The arguments for the event, which are used to evaluate the key code.</param>
        public void HandleKeys(KeyPressEventArgs e)
        {
            try
            {
                // Only Y and N change the box. Any other letter is ignored and stays unhandled,
                // and letters are also ignored when the damage is read-only.
                if (char.IsLetter(e.KeyChar) && !damage.ReadOnly)
                {
                    char validKey = char.ToUpper(e.KeyChar);
                    if (validKey == 'Y' || validKey == 'N')
                    {
                        // The box is set directly from here because its own KeyPress handler marks
                        // every key as handled, so typing into it has no effect.
                        yesNoMissing.Text = (validKey).ToString();
                        e.Handled = true;
                    }
                }
                else if ( (Settings.KeyMappings.IsGoBackChar(e.KeyChar)) ||
                          (Settings.KeyMappings.IsEnterChar(e.KeyChar) && damage.ReadOnly) )
                {
                    e.Handled = true;
                    OnProcessingCancelled();
                }
                else if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
                {
                    // When the box matches the current state, Enter is treated as a cancel, so the
                    // handlers never receive an unchanged damage as an edit.
                    bool settingSame = (this.damage.IsMissing == (yesNoMissing.Text == "Y"));

                    if (settingSame)
                    {
                        e.Handled = true;
                        OnProcessingCancelled();
                    }
                    else
                    {
                        // During a return or a damage alteration the choice goes only into
                        // CachedIsMissing, and IsMissing, IsChargeable and IsKnown stay unchanged.
                        // Other processes write the state at once and mark it known and not
                        // chargeable.
                        if (WM5PearlClassLibrary.DataCache.CurrentProcess == WM5PearlClassLibrary.DataCache.CurrentProcessEnum.RETURN ||
                            WM5PearlClassLibrary.DataCache.CurrentProcess == WM5PearlClassLibrary.DataCache.CurrentProcessEnum.ALTER_DAMAGE)
                        {
                            damage.CachedIsMissing = (yesNoMissing.Text == "Y" ? true : false);
                        }
                        else
                        {
                            damage.IsMissing = (yesNoMissing.Text == "Y");
                            damage.IsChargeable = false;
                            damage.IsKnown = true;
                        }

                        e.Handled = true;
                        OnProcessingComplete(damage);
                    }
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }

        /// <summary>
        /// Stops the text box from taking typed characters itself, so all input goes through
        /// HandleKeys.
        /// </summary>
        private void yesNoMissing_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
