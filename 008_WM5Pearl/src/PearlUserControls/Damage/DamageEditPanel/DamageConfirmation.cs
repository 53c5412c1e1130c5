/*
 * Runs a two-step yes/no prompt that records whether a damage item is known and, if it is not,
 * whether it is chargeable. The host calls EditDamage to show the prompt, then passes key presses
 * to HandleKeys. Y or N fills whichever box is visible, Enter moves on or saves, and the go-back
 * key returns to the first question or cancels. Whether the charge box is visible is the only
 * state that says which question is active. Saving writes the answers into the damage object, and
 * processingComplete hands that object back (or signals cancellation) before the control hides
 * itself.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Damage;

namespace WM5Pearl.PearlUserControls.Damage.DamageEditPanel
{
    public class DamageConfirmation : UserControl, IHandleKeys, IDamageControl
    {
        /// <summary>
        /// Set by EditDamage and read by Save; it is null until EditDamage has run.
        /// </summary>
        private DamageBase damage;
		private event EventHandler<DamageControlEventArgs> processingComplete;

        private System.ComponentModel.IContainer components;
        private Panel confirmationPanel;
        private Label chargeLabel;
        private Label knownLabel;
        private YesNoTextBox yesNoCharge;
        private YesNoTextBox yesNoKnown;

		public DamageConfirmation()
		{
			InitializeComponent();
        }

		#region IDamageControl Members

		public void EditDamage(DamageCommand cmd, DamageBase damage)
        {
			this.damage = damage;
			
			Location = new System.Drawing.Point(0, 0);
			Dock = DockStyle.Fill;

			Visible = true;
            Focus();
			
			// Clears the answers left from a previous item, so Enter cannot move on using old
			// text.
			yesNoKnown.Text = "";
			yesNoCharge.Text = "";
			
			yesNoKnown.Visible = true;
			knownLabel.Visible = true;
			yesNoKnown.Focus();
			
			chargeLabel.Visible = false;
            yesNoCharge.Visible = false;
		}

    	public void Reset()
    	{
			Visible = false;
		}

		#endregion
		
        #region IHandleKeys Members

		/// <summary>
		/// Every key press is marked handled, so only Y, N, Enter and the go-back key have any
		/// effect, and exceptions are shown through WM5PearlError rather than passed on.
		/// </summary>
		public void HandleKeys(KeyPressEventArgs e)
		{
		    try
            {
                if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
                {
                    HandleEnter();
                    e.Handled = true;
                }
                else if (Settings.KeyMappings.IsGoBackChar(e.KeyChar))
                {
                    e.Handled = true;
                    HandleGoBack();
                }
                else
                {
                    e.Handled = true;
                    if (Char.IsLetter(e.KeyChar))
                        HandleLetter(e);
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }

        #endregion

        private void HandleLetter(KeyPressEventArgs e)
        {
            char c = Char.ToUpper(e.KeyChar);
            if (c == 'Y' || c == 'N')
            {
                if (!yesNoCharge.Visible)
                    yesNoKnown.Text = c.ToString();
                else
                    yesNoCharge.Text = c.ToString();
            }
        }

        private void HandleGoBack()
		{
			if (yesNoCharge.Visible)
			{
				chargeLabel.Visible = false;
                yesNoCharge.Visible = false;
				yesNoCharge.Text = "";
			}
			else
				OnProcessingCancelled();
		}

		private void HandleEnter()
		{
			// On either question, Enter does nothing while that question's box is still empty.
			if (StillPromptingForKnown())
			{
				if (HasEnteredValueForKnown())
				{
					// A known item skips the charge question, and charge is set to "N" so that
					// Save records it as not chargeable.
					if (IsKnown())
					{
						chargeLabel.Visible = false;
						yesNoCharge.Visible = false;
						yesNoCharge.Text = "N";
						Save();
						OnProcessingComplete(damage);
					}
					else
						ActivateChargeQuestion();
				}
			}
			else if (yesNoCharge.Text != "")
			{
				Save();
				OnProcessingComplete(damage);
			}
		}

		private bool IsKnown()
		{
			return (yesNoKnown.Text == "Y");
		}

		private bool HasEnteredValueForKnown()
		{
			return (yesNoKnown.Text != "");
		}

		private bool StillPromptingForKnown()
		{
			return !yesNoCharge.Visible;
		}

		private void ActivateChargeQuestion()
		{
			chargeLabel.Visible = true;
            yesNoCharge.Visible = true;
			yesNoCharge.Text = "";
			yesNoCharge.Focus();
		}

		#region Events

		public event EventHandler<DamageControlEventArgs> ProcessingComplete
		{
			add
			{
				processingComplete += value;
			}
			remove
			{
				processingComplete -= value;
			}
		}
		
		void OnProcessingComplete(DamageBase damage)
		{
			// With no subscriber the event is not raised and the control stays visible.
			if (processingComplete != null)
			{
			    processingComplete(this, new DamageControlEventArgs(damage));
				Visible = false;
			}
		}
		
		void OnProcessingCancelled()
		{
			if (processingComplete != null)
			{
				processingComplete(this, new DamageControlEventArgs(true));
				Visible = false;
			}
		}

		#endregion

		private void Save()
		{
            // Sized damage saves through SaveCached; any other damage is cast to DamageMissing, so
            // a third type would throw InvalidCastException here.
            DamageSized sized = damage as DamageSized;
			if (sized != null)
				sized.SaveCached(yesNoKnown.Text == "Y", yesNoCharge.Text == "Y");
			else
			{
			    DamageMissing missing = (DamageMissing) damage;
				// Copies the cached missing flag into IsMissing, together with the two answers.
				missing.IsMissing = missing.CachedIsMissing;
				missing.IsKnown = yesNoKnown.Text == "Y";
				missing.IsChargeable = yesNoCharge.Text == "Y";
			}
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.confirmationPanel = new Panel();
            this.yesNoCharge = new YesNoTextBox(this.components);
            this.yesNoKnown = new YesNoTextBox(this.components);
            this.chargeLabel = new Label();
            this.knownLabel = new Label();
            this.confirmationPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // confirmationPanel
            // 
            this.confirmationPanel.Controls.Add(this.yesNoCharge);
            this.confirmationPanel.Controls.Add(this.yesNoKnown);
            this.confirmationPanel.Controls.Add(this.chargeLabel);
            this.confirmationPanel.Controls.Add(this.knownLabel);
            this.confirmationPanel.Dock = DockStyle.Fill;
            this.confirmationPanel.Location = new System.Drawing.Point(0, 0);
            this.confirmationPanel.Name = "confirmationPanel";
            this.confirmationPanel.Size = new System.Drawing.Size(240, 71);
            // 
            // yesNoCharge
            // 
            this.yesNoCharge.IngnoreKeys = true;
            this.yesNoCharge.Location = new System.Drawing.Point(96, 26);
            this.yesNoCharge.Name = "yesNoCharge";
            this.yesNoCharge.Size = new System.Drawing.Size(25, 20);
            this.yesNoCharge.TabIndex = 3;
            // 
            // yesNoKnown
            // 
            this.yesNoKnown.IngnoreKeys = true;
            this.yesNoKnown.Location = new System.Drawing.Point(17, 26);
            this.yesNoKnown.Name = "yesNoKnown";
            this.yesNoKnown.Size = new System.Drawing.Size(25, 20);
            this.yesNoKnown.TabIndex = 2;
            // 
            // chargeLabel
            // 
            this.chargeLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.chargeLabel.Location = new System.Drawing.Point(83, 3);
            this.chargeLabel.Name = "chargeLabel";
            this.chargeLabel.Size = new System.Drawing.Size(100, 20);
            this.chargeLabel.Text = "Charge?";
            // 
            // knownLabel
            // 
            this.knownLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.knownLabel.Location = new System.Drawing.Point(5, 3);
            this.knownLabel.Name = "knownLabel";
            this.knownLabel.Size = new System.Drawing.Size(66, 20);
            this.knownLabel.Text = "Known?";
            // 
            // DamageConfirmation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.confirmationPanel);
            this.Name = "DamageConfirmation";
            this.Size = new System.Drawing.Size(240, 71);
            this.confirmationPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
