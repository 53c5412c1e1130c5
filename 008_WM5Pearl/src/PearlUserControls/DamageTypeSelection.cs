/*
 * Shows up to five damage-type icons with their current counts and lets the user start a new
 * damage by pressing the icon's letter. The constructor builds three tables keyed by 'A' to 'E'
 * after InitializeComponent has created the controls. validInput maps each key to a damage code
 * character, and the other two map it to its icon and count label. Layout reads a five-flag option
 * string from the command, shows only the flagged types packed from the left and fills their
 * counts. HandleKeys turns a visible type's letter into a new damage from DamageFactory and raises
 * ProcessingComplete, and backspace raises it as cancelled.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Damage;
using WM5Pearl.Classes;
namespace WM5Pearl.PearlUserControls {
	public class DamageTypeSelection : UserControl, IDamageControl, IHandleKeys {
		/// <summary>
		/// Command from the last EditDamage, later passed to DamageFactory.
		/// </summary>
		DamageCommand  command;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel typesPanel;
		private System.Windows.Forms.Label labelTypeE;
		private System.Windows.Forms.Label labelTypeD;
		private System.Windows.Forms.Label labelTypeC;
		private System.Windows.Forms.Label labelTypeB;
		private System.Windows.Forms.Label labelTypeA;
		private System.Windows.Forms.PictureBox damageTypeE;
		private System.Windows.Forms.PictureBox damageTypeD;
		private System.Windows.Forms.PictureBox damageTypeC;
		private System.Windows.Forms.PictureBox damageTypeB;
		private System.Windows.Forms.PictureBox damageTypeA;
		/// <summary>
		/// Key letter to damage code character, filled by InitializeInput.
		/// </summary>
		Dictionary<char,char>  validInput = new Dictionary<char, char>();
		Dictionary<char, System.Windows.Forms.Control>  CommandIcons = new Dictionary<char, Control>();
		Dictionary<char, System.Windows.Forms.Control>  CommandLabels = new Dictionary<char, Control>();

		public DamageTypeSelection()
		{
			InitializeComponent();
			InitializeInput();
			InitializeLayout();
		}

		public void EditDamage(DamageCommand cmd, DamageBase damage)
		{ 
			try
			{
				this.Location = new Point(0,0);
				this.Dock = DockStyle.Fill;
				Layout(cmd);
				this.Visible = true;
				this.Focus();
			}
			catch (Exception exc)
			{
				WM5PearlError.ShowError(exc);
			}
		}

		public void Reset()
		{
			this.Visible = false;
		}

		event EventHandler<DamageControlEventArgs>  processingComplete;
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
	    private void OnProcessingCancelled()
	    {
	      if (processingComplete != null)
	      {
	       processingComplete(this, new DamageControlEventArgs(true));
	       this.Visible = false;
	      }
	    }

	    /// <summary>
	    /// With no subscriber nothing is raised and the control stays visible.
	    /// </summary>
	    private void OnProcessingComplete(DamageBase damage)
	    {
	      if (processingComplete != null)
	      {
	       processingComplete(this, new DamageControlEventArgs(damage));
	       this.Visible = false;
	      }
	    }

	    public void HandleKeys(KeyPressEventArgs e)
		{
			char  keyInput = e.KeyChar;

			// always allow us to type upper case
			if (Char.IsLetter(e.KeyChar))
			{
				keyInput = char.ToUpper(keyInput);
			}

			try
			{ 
				// A letter whose icon Layout hid is ignored and left unhandled, as is any key that
				// is neither a type letter nor backspace.
				if (validInput.ContainsKey(keyInput))
				{
					if (CommandIcons[keyInput].Visible)
					{
						DamageBase  newDamage = DamageFactory.GetDamage( command, validInput[keyInput].ToString() );
						// The new damage is read-only while a submitted damage sheet is being
						// redone.
						newDamage.ReadOnly = DataCache.CurrentProcess == DataCache.CurrentProcessEnum.REDO_SUBMITTED_A_DAMAGE_SHEET;
						e.Handled = true;
						this.OnProcessingComplete(newDamage);
					}
				}
				else if (Settings.KeyMappings.IsBackspaceChar(keyInput))
				{
					e.Handled = true;
					OnProcessingCancelled();
				}
			}
			catch (Exception exc)
			{
				WM5PearlError.ShowError(exc);
			}
		}

		void Layout(DamageCommand cmd)
		{
			this.command = cmd;

			// If the trimmed options are not exactly five characters, Layout leaves every icon and
			// label as it was.
			if (cmd.CommandOptions.Trim().Length == 5)
			{
				int  commandCount = 0;
				int  charsCount = 0;
				int  spacer = 2;
				int  labelX = 0; 
				int  iconX = 0; 
				bool  isVisible = false;

				// The n-th key from validInput.Keys is paired with the n-th option character,
				// which must be '1' to show that type. For example, "10110" shows A, C and D.
				foreach (char  keyChar in validInput.Keys)
				{
					char  command = validInput[keyChar];
				    isVisible = cmd.CommandOptions[charsCount] == '1' ? true : false;
					Control  icon = CommandIcons[keyChar];
					Control  label = CommandLabels[keyChar];

					icon.Visible = isVisible;
					label.Visible = isVisible;

					if (isVisible)
					{
						// Counts are looked up under the command code followed by the damage code
						// character.
						string	key = string.Format("{0}{1}", cmd.DamageCommandCode, command);

						if (cmd.CommandDamage.ContainsKey(key))
						{
							DamageBase  damage = cmd.CommandDamage[key];
							label.Text = string.Format("{0}", damage.DisplayTotal);
						}
						else if (command == 'M')		// missing footer
						{
							label.Text = "N";
						}
						else 
						{
							label.Text = "0";
						}
						// Visible icons are packed into consecutive slots. With icons 46 wide, a
						// spacer of 2 and labels 24 wide, slot 0 puts the icon at 0 and the label
						// at 0+24-12=12, and slot 1 puts the icon at 48 and the label at 60, so
						// each label is centred under its icon.
						iconX = commandCount * (icon.Width + spacer);
						labelX = commandCount * (icon.Width + spacer) + (icon.Width + spacer)/2 - label.Width/2;

						icon.Location = new Point(iconX, icon.Location.Y);
						label.Location = new Point(labelX, label.Location.Y);

						commandCount++;
					}

					charsCount++;
				}
		 	}
		}

		void InitializeInput()
		{
			validInput.Add('A', 'S');
			validInput.Add('B', 'C');
			validInput.Add('C', 'X');
			validInput.Add('D', 'M');
			validInput.Add('E', 'D');
		}

		/// <summary>
		/// Uses the picture boxes and labels created by InitializeComponent, so it must run after
		/// it.
		/// </summary>
		void InitializeLayout()
		{
			CommandIcons.Add('A', damageTypeA);
			CommandIcons.Add('B', damageTypeB);
			CommandIcons.Add('C', damageTypeC);
			CommandIcons.Add('D', damageTypeD);
			CommandIcons.Add('E', damageTypeE);
			CommandLabels.Add('A', labelTypeA);
			CommandLabels.Add('B', labelTypeB);
			CommandLabels.Add('C', labelTypeC);
			CommandLabels.Add('D', labelTypeD);
			CommandLabels.Add('E', labelTypeE);
		}

		#region Dispose
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DamageTypeSelection));
			this.typesPanel = new System.Windows.Forms.Panel();
			this.labelTypeE = new System.Windows.Forms.Label();
			this.labelTypeD = new System.Windows.Forms.Label();
			this.labelTypeC = new System.Windows.Forms.Label();
			this.labelTypeB = new System.Windows.Forms.Label();
			this.labelTypeA = new System.Windows.Forms.Label();
			this.damageTypeE = new System.Windows.Forms.PictureBox();
			this.damageTypeD = new System.Windows.Forms.PictureBox();
			this.damageTypeC = new System.Windows.Forms.PictureBox();
			this.damageTypeB = new System.Windows.Forms.PictureBox();
			this.damageTypeA = new System.Windows.Forms.PictureBox();
			this.typesPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// typesPanel
			// 
			this.typesPanel.Controls.Add(this.labelTypeE);
			this.typesPanel.Controls.Add(this.labelTypeD);
			this.typesPanel.Controls.Add(this.labelTypeC);
			this.typesPanel.Controls.Add(this.labelTypeB);
			this.typesPanel.Controls.Add(this.labelTypeA);
			this.typesPanel.Controls.Add(this.damageTypeE);
			this.typesPanel.Controls.Add(this.damageTypeD);
			this.typesPanel.Controls.Add(this.damageTypeC);
			this.typesPanel.Controls.Add(this.damageTypeB);
			this.typesPanel.Controls.Add(this.damageTypeA);
			this.typesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.typesPanel.Location = new System.Drawing.Point(0, 0);
			this.typesPanel.Name = "typesPanel";
			this.typesPanel.Size = new System.Drawing.Size(240, 71);
			// 
			// labelTypeE
			// 
			this.labelTypeE.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelTypeE.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.labelTypeE.Location = new System.Drawing.Point(201, 51);
			this.labelTypeE.Name = "labelTypeE";
			this.labelTypeE.Size = new System.Drawing.Size(24, 20);
			this.labelTypeE.Text = "0";
			// 
			// labelTypeD
			// 
			this.labelTypeD.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelTypeD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.labelTypeD.Location = new System.Drawing.Point(152, 51);
			this.labelTypeD.Name = "labelTypeD";
			this.labelTypeD.Size = new System.Drawing.Size(24, 20);
			this.labelTypeD.Text = "0";
			// 
			// labelTypeC
			// 
			this.labelTypeC.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelTypeC.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.labelTypeC.Location = new System.Drawing.Point(106, 51);
			this.labelTypeC.Name = "labelTypeC";
			this.labelTypeC.Size = new System.Drawing.Size(24, 20);
			this.labelTypeC.Text = "0";
			// 
			// labelTypeB
			// 
			this.labelTypeB.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelTypeB.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.labelTypeB.Location = new System.Drawing.Point(61, 51);
			this.labelTypeB.Name = "labelTypeB";
			this.labelTypeB.Size = new System.Drawing.Size(24, 20);
			this.labelTypeB.Text = "0";
			// 
			// labelTypeA
			// 
			this.labelTypeA.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelTypeA.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.labelTypeA.Location = new System.Drawing.Point(12, 51);
			this.labelTypeA.Name = "labelTypeA";
			this.labelTypeA.Size = new System.Drawing.Size(24, 20);
			this.labelTypeA.Text = "0";
			// 
			// damageTypeE
			// 
			this.damageTypeE.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.damageTypeE.Image = ((System.Drawing.Image)(resources.GetObject("damageTypeE.Image")));
			this.damageTypeE.Location = new System.Drawing.Point(182, 0);
			this.damageTypeE.Name = "damageTypeE";
			this.damageTypeE.Size = new System.Drawing.Size(46, 51);
			this.damageTypeE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// damageTypeD
			// 
			this.damageTypeD.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.damageTypeD.Image = ((System.Drawing.Image)(resources.GetObject("damageTypeD.Image")));
			this.damageTypeD.Location = new System.Drawing.Point(139, 0);
			this.damageTypeD.Name = "damageTypeD";
			this.damageTypeD.Size = new System.Drawing.Size(46, 51);
			this.damageTypeD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// damageTypeC
			// 
			this.damageTypeC.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.damageTypeC.Image = ((System.Drawing.Image)(resources.GetObject("damageTypeC.Image")));
			this.damageTypeC.Location = new System.Drawing.Point(92, 0);
			this.damageTypeC.Name = "damageTypeC";
			this.damageTypeC.Size = new System.Drawing.Size(46, 51);
			this.damageTypeC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// damageTypeB
			// 
			this.damageTypeB.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.damageTypeB.Image = ((System.Drawing.Image)(resources.GetObject("damageTypeB.Image")));
			this.damageTypeB.Location = new System.Drawing.Point(46, 0);
			this.damageTypeB.Name = "damageTypeB";
			this.damageTypeB.Size = new System.Drawing.Size(46, 51);
			this.damageTypeB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// damageTypeA
			// 
			this.damageTypeA.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.damageTypeA.Image = ((System.Drawing.Image)(resources.GetObject("damageTypeA.Image")));
			this.damageTypeA.Location = new System.Drawing.Point(3, 0);
			this.damageTypeA.Name = "damageTypeA";
			this.damageTypeA.Size = new System.Drawing.Size(46, 51);
			this.damageTypeA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			// 
			// DamageTypeSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.typesPanel);
			this.Name = "DamageTypeSelection";
			this.Size = new System.Drawing.Size(240, 71);
			this.typesPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	} // class
} // namespace
