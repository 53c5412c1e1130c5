/*
 * Asks two yes/no questions about a damage entry, "Known?" and then "Charge?", and writes the
 * answers back into it. EditDamage shows only the known step. HandleKeys puts Y or N into
 * whichever box is showing. Enter moves to the charge step or saves, and go-back steps back or
 * cancels. Save writes the answers into a DamageSized through SaveCached, and any other damage is
 * cast to DamageMissing. ProcessingComplete then carries either the damage or a cancel flag to the
 * host.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Damage;
using WM5Pearl.Classes;
namespace WM5Pearl.PearlUserControls {
	public class DamageConfirmation : System.Windows.Forms.UserControl, IHandleKeys, IDamageControl {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel confirmationPanel;
		private System.Windows.Forms.Label chargeLabel;
		private System.Windows.Forms.Label knownLabel;
		private YesNoTextBox yesNoCharge;
		private YesNoTextBox yesNoKnown;
		/// <summary>
		/// Damage being confirmed, set by EditDamage and read by Save and the completion event.
		/// </summary>
		DamageBase  damage;

		#region Dispose
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.confirmationPanel = new System.Windows.Forms.Panel();
			this.chargeLabel = new System.Windows.Forms.Label();
			this.knownLabel = new System.Windows.Forms.Label();
			this.yesNoCharge = new YesNoTextBox(this.components);
			this.yesNoKnown = new YesNoTextBox(this.components);
			this.confirmationPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// confirmationPanel
			// 
			this.confirmationPanel.Controls.Add(this.yesNoCharge);
			this.confirmationPanel.Controls.Add(this.yesNoKnown);
			this.confirmationPanel.Controls.Add(this.chargeLabel);
			this.confirmationPanel.Controls.Add(this.knownLabel);
			this.confirmationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.confirmationPanel.Location = new System.Drawing.Point(0, 0);
			this.confirmationPanel.Name = "confirmationPanel";
			this.confirmationPanel.Size = new System.Drawing.Size(240, 71);
			this.confirmationPanel.GotFocus += new System.EventHandler(this.confirmationPanel_GotFocus);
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
			// DamageConfirmation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.confirmationPanel);
			this.Name = "DamageConfirmation";
			this.Size = new System.Drawing.Size(240, 71);
			this.confirmationPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		public DamageConfirmation() {
			InitializeComponent();
		}

		public void EditDamage(DamageCommand cmd, DamageBase damage)
		{
			// Both boxes are emptied, so Enter does nothing until Y or N has been typed for the
			// known question.
			this.damage = damage;
			this.Location = new Point(0,0);
			this.Dock = DockStyle.Fill;
			this.Visible = true;
			yesNoKnown.Text = "";
			yesNoCharge.Text = "";
			yesNoKnown.Visible = true;
			knownLabel.Visible = true;
			chargeLabel.Visible = false;
			yesNoCharge.Visible = false;
		}
		
		public void Reset()
		{
			this.Visible = false;
		}

		public void HandleKeys(KeyPressEventArgs e)
		{
			try
			{
				if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
				{
					// A hidden charge box means the user is still on the known step.
					if (!yesNoCharge.Visible)
					{
						if (yesNoKnown.Text != "")
						{
							// A known damage is never chargeable, so the charge answer is forced
							// to "N" and saved at once without showing the charge step.
							if (yesNoKnown.Text == "Y")
							{
								chargeLabel.Visible = false;
								yesNoCharge.Visible = false;
								yesNoCharge.Text   = "N";
								Save();
								OnProcessingComplete(damage);
							}
							else
							{
								chargeLabel.Visible = true;
								yesNoCharge.Visible = true;
								yesNoCharge.Text = "";
							}
						}
					}
					else if (yesNoCharge.Text != "") 
					{
						Save();
						OnProcessingComplete(damage);
					}
					// Enter is consumed even when an empty box makes it do nothing.
					e.Handled = true;
				}
				else if (Settings.KeyMappings.IsGoBackChar(e.KeyChar))
				{
					e.Handled = true;
					// From the charge step, go-back returns to the known step and keeps the known
					// answer; from the known step it cancels the whole edit.
					if (yesNoCharge.Visible)
					{
						chargeLabel.Visible = false;
						yesNoCharge.Visible = false;
						yesNoCharge.Text ="";
					}
					else
					{
						OnProcessingCancelled();
					}
				}
				else 
				{
					// All other keys are swallowed; only Y or N, in either case, is stored,
					// replacing any earlier answer.
					e.Handled = true;
					// allow lower case or upper case input
					if (Char.IsLetter(e.KeyChar))
					{
						char  keyChar = Char.ToUpper(e.KeyChar);

						if (keyChar == 'Y' || keyChar == 'N')
						{
							if (!yesNoCharge.Visible)
							{
								yesNoKnown.Text = keyChar.ToString();
							}
							else
							{
								yesNoCharge.Text = keyChar.ToString();
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				WM5PearlError.ShowError(exc);
			}
		}

		event EventHandler<DamageControlEventArgs>  processingComplete;
  
		/// <summary>
		/// Fired when the processing for the <b>Damage</b> information is complete.
		/// </summary>
		public event EventHandler<DamageControlEventArgs> ProcessingComplete
	    {
	     [System.Runtime.CompilerServices.MethodImpl(
	      System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	     add
	     {
	      processingComplete += value;
	     }
	     [System.Runtime.CompilerServices.MethodImpl(
	           System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	     remove
	     {
	      processingComplete -= value;
	     }
	    }
	    private void OnProcessingComplete(DamageBase  damage)
	    {
	      // With no subscriber nothing is raised and the control stays visible.
	      if (processingComplete != null)
	      {
	       processingComplete(this, new DamageControlEventArgs(damage));
	       this.Visible = false;
	      }
	    }
	    private void OnProcessingCancelled()
	    {
	      if (processingComplete != null)
	      {
	       processingComplete(this, new DamageControlEventArgs(true));
	       this.Visible = false;
	      }
	    }

		void Save()
		{
			if (this.damage is DamageSized )
			{
				DamageSized  cDamage = (DamageSized ) this.damage;
				// Only "Y" maps to true; "N" or an empty box gives false.
				cDamage.SaveCached(yesNoKnown.Text == "Y" ? true : false, yesNoCharge.Text == "Y" ? true : false);
			}
			else
			{
				DamageMissing dmgMiss = (DamageMissing) this.damage;
				// Copies the cached missing flag into IsMissing along with the two answers.
				dmgMiss.IsMissing = dmgMiss.CachedIsMissing;
				dmgMiss.IsKnown = yesNoKnown.Text == "Y" ? true : false;
				dmgMiss.IsChargeable = yesNoCharge.Text == "Y" ? true : false;
			}
		}
		/* ------------------------------------------------------ GotFocus */
		private void confirmationPanel_GotFocus(object sender, System.EventArgs e) {
			// Sends focus from the panel on to the first question.
			yesNoKnown.Focus();
		}


	} // class
} // namespace
