/*
 * Edits the yes/no missing flag of a DamageMissing item. EditDamage loads the item, fills the Y/N
 * box from its DisplayTotal and shows the control. Keystrokes then arrive through HandleKeys
 * rather than the box, because the box's own KeyPress handler swallows every key. Enter either
 * writes the choice back and raises ProcessingComplete with the item, or raises it as cancelled
 * when nothing changed or the item is read-only. EditDamage must run before HandleKeys, since
 * HandleKeys reads the stored item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Damage;
using WM5PearlClassLibrary.Settings;


namespace WM5Pearl.PearlUserControls
{
    public class DamageTypeMissingEdit : System.Windows.Forms.UserControl, IHandleKeys, WM5Pearl.PearlUserControls.IDamageControl
	{
		#region form controls

		private System.ComponentModel.IContainer components;
        private YesNoTextBox yesNoMissing;
		private System.Windows.Forms.PictureBox pictureBoxMissing;
		#endregion 



        /// <summary>
        /// Item being edited, set by EditDamage; HandleKeys reads and writes it.
        /// </summary>
        private DamageMissing damage;

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region add to form
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DamageTypeMissingEdit));
            this.pictureBoxMissing = new System.Windows.Forms.PictureBox();
            this.yesNoMissing = new YesNoTextBox(this.components);
            this.SuspendLayout();
            // 
            // pictureBoxMissing
            // 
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
        #endregion 

        #region form routines

        public DamageTypeMissingEdit()
        {
            InitializeComponent();
        }

        private void SetReadOnly(bool readOnly)
        {
            yesNoMissing.ReadOnly = readOnly;
        }

        #endregion


        #region IDamagedControl Members

        /// <summary>
        /// Backing delegate behind the ProcessingComplete accessors; cancel and completion both go
        /// through it, told apart only by the event args.
        /// </summary>
        private event EventHandler<DamageControlEventArgs> ProcessingCompleteEvent;

        public event EventHandler<DamageControlEventArgs> ProcessingComplete
        {
            add { ProcessingCompleteEvent += value; }
            remove { ProcessingCompleteEvent -= value; }
        }
        
        /// <summary>
        /// The control hides itself only when a handler is subscribed, so with no subscriber it
        /// stays visible.
        /// </summary>
        private void OnProcessingCancelled()
        {
            if (ProcessingCompleteEvent != null)
            {
                ProcessingCompleteEvent(this, new DamageControlEventArgs(true));
                this.Visible = false;
            }
        }

        private void OnProcessingComplete(DamageBase damage)
        {
            if (ProcessingCompleteEvent != null)
            {
                ProcessingCompleteEvent(this, new DamageControlEventArgs(damage));
                this.Visible = false;
            }
        }




        public void EditDamage(WM5PearlClassLibrary.Damage.DamageCommand cmd, DamageBase damage)
        {
            try
            {
                // Throws if the item is not a DamageMissing; the catch shows the error and the
                // control is not made visible.
                this.damage = (DamageMissing)damage;

                this.Location = new System.Drawing.Point(0, 0);
                this.Dock = DockStyle.Fill;
                this.yesNoMissing.Text = this.damage.DisplayTotal;
                if (damage.ReadOnly)
                    SetReadOnly(true);
                else
                {
                    SetReadOnly(false);
                    this.yesNoMissing.SelectAll();
                }
                this.Visible = true;
            }
            catch (System.Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }


        /// <summary>
        /// Only hides the control; the stored item stays until the next EditDamage.
        /// </summary>
        public void Reset()
        {
            this.Visible = false;
        }


        #endregion

        #region IHandleKeys Members

        public void HandleKeys(KeyPressEventArgs e)
        {
            try
            {
                // Only Y or N, in either case, changes the box; other letters are left unhandled,
                // and on a read-only item letters fall through to the checks below.
                if (Char.IsLetter(e.KeyChar) && !damage.ReadOnly)
                {
                    char c = Char.ToUpper(e.KeyChar);
                    if (c == 'Y' || c == 'N')
                    {
                        this.yesNoMissing.Text = c.ToString();
                        e.Handled = true;
                    }
                }
                else if (KeyMappings.IsGoBackChar(e.KeyChar) || (KeyMappings.IsEnterChar(e.KeyChar) && damage.ReadOnly))
                {
                    e.Handled = true;
                    OnProcessingCancelled();
                }
                else if (KeyMappings.IsEnterChar(e.KeyChar))
                {
                    // For example, with IsMissing true, a box holding "Y" counts as no change and
                    // cancels, while "N" goes on to write false.
                    bool noChanges = damage.IsMissing == (this.yesNoMissing.Text == "Y" ? true : false);
                    if (noChanges)
                    {
                        e.Handled = true;
                        OnProcessingCancelled();
                    }
                    else
                    {
                        // During release or repair-close the choice goes only to CachedIsMissing;
                        // otherwise IsMissing is set directly and the item is marked known and not
                        // chargeable.
                        if ((DataCache.CurrentProcess == DataCache.CurrentProcessEnum.Release)
                           || (DataCache.CurrentProcess == DataCache.CurrentProcessEnum.RepairClose))
                            damage.CachedIsMissing = (this.yesNoMissing.Text == "Y" ? true : false);
                        else
                        {
                            damage.IsMissing = (this.yesNoMissing.Text == "Y" ? true : false);
                            damage.IsChargeable = false;
                            damage.IsKnown = true;
                        }
                        e.Handled = true;
                        OnProcessingComplete(damage);
                    }
                }
            }
            catch(System.Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }

        #endregion

        /// <summary>
        /// Swallows every key typed straight into the box, so its value changes only through
        /// HandleKeys.
        /// </summary>
        private void yesNoMissing_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
