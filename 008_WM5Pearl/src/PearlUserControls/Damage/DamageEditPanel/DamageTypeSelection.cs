/*
 * Picks one of five damage types for a damage command, showing an icon and a current value for
 * each type and building the chosen damage object. Three tables keyed by the option letters A–E
 * link each letter to a damage type letter, an icon and a label; the constructor fills them once
 * the designer controls exist. EditDamage lays out the icons for the command's enabled types and
 * shows the control. HandleKeys then turns a letter into a damage from DamageFactory, or backspace
 * into a cancel, and reports either one through ProcessingComplete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Display;
using WM5PearlClassLibrary.Damage;
using WM5Pearl.Classes;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls.Damage.DamageEditPanel
{
    public class DamageTypeSelection : System.Windows.Forms.UserControl, IDamageControl, IHandleKeys
    {
        /// <summary>
        /// Maps each option letter the user presses to the damage type letter that is passed to
        /// DamageFactory and used in CommandDamage keys.
        /// </summary>
        private Dictionary<Char, Char> validInput = new Dictionary<char, char>();
        /// <summary>
        /// Option letter to icon; an icon's Visible flag also decides whether HandleKeys accepts
        /// its letter.
        /// </summary>
        private Dictionary<Char, Control> CommandIcons = new Dictionary<char, Control>();
        private Dictionary<Char, Control> CommandLabels = new Dictionary<char, Control>();

        private DamageCommand command;
        public event EventHandler<DamageControlEventArgs> ProcessingComplete;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel typesPanel;
        private System.Windows.Forms.Label labelTypeE;
        private System.Windows.Forms.Label labelTypeD;
        private System.Windows.Forms.Label labelTypeC;
        private System.Windows.Forms.Label labelTypeB;
        private System.Windows.Forms.Label labelTypeA;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox damageTypeE;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox damageTypeD;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox damageTypeC;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox damageTypeB;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox damageTypeA;


        public DamageTypeSelection()
        {
            // InitializeLayout must run after InitializeComponent because it stores the
            // designer-created icons and labels; run earlier, it would store nulls.
            InitializeComponent();

            InitializeInput();
            InitializeLayout();
        }

        public void EditDamage(DamageCommand cmd, DamageBase damage)
        {
            try
            {
                Location = new System.Drawing.Point(0, 0);
                this.Dock = DockStyle.Fill;

                // Layout also stores cmd, which HandleKeys needs to build damages, so letter keys
                // only work after EditDamage has run.
                Layout(cmd);

                Visible = true;
                this.Focus();
            }
            catch (Exception e)
            {
                WM5PearlError.ShowError(e);
            }
        }

        public void Reset()
        {
            Visible = false;
        }

        #region Keypresses Processing
        /// <summary>
        /// Handlers are notified before the control hides; with no subscriber attached, the control
        /// stays visible.
        /// </summary>
        private void OnProcessingCancelled()
        {
            if (this.ProcessingComplete != null)
            {
                this.ProcessingComplete(this, new DamageControlEventArgs(true));
                Visible = false;
            }
        }

        private void OnProcessingComplete(DamageBase damage)
        {
            if (this.ProcessingComplete != null)
            {
                this.ProcessingComplete(this, new DamageControlEventArgs(damage));
                Visible = false;
            }
        }

        public void HandleKeys(KeyPressEventArgs e)
        {
            char key = e.KeyChar;
            // Letters are upper-cased so lower-case a–e select the same types; other characters
            // pass through unchanged for the backspace test.
            if (char.IsLetter(e.KeyChar))
            {
                key = Char.ToUpper(key);
            }

            try
            {
                if (validInput.ContainsKey(key))
                {
                    // A letter whose type the command disables has a hidden icon, so it is ignored
                    // and e.Handled stays false.
                    if (CommandIcons[key].Visible)
                    {
                        DamageBase damage = DamageFactory.GetDamage(command, validInput[key].ToString());
                        // Damages created while viewing transactions are read-only; every other
                        // process gets an editable one.
                        damage.ReadOnly = (WM5PearlClassLibrary.DataCache.CurrentProcess == WM5PearlClassLibrary.DataCache.CurrentProcessEnum.VIEW_TRANSACTIONS) ? true : false;
                        e.Handled = true;
                        OnProcessingComplete(damage);
                    }
                }
                else if (Settings.KeyMappings.IsBackspaceChar(key))
                {
                    e.Handled = true;
                    OnProcessingCancelled();
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }
        #endregion

        private void Layout(DamageCommand cmd)
        {
            command = cmd;

            // CommandOptions must hold exactly five flag characters, one for each letter A–E in
            // order; any other length leaves the icons and labels as they were.
            if (cmd.CommandOptions.Trim().Length == 5)
            {
                int enabledCount = 0;

                int index = 0;
                int labelLocationX = 0;
                int iconLocationX = 0;
                int spaceAfterIcon = 2;
                bool isEnabled = false;
                Control icon;
                Control label;
                string key;

                // The index pairs each key with its flag, relying on the dictionary returning its
                // keys in the insertion order A–E.
                foreach (Char kvp in validInput.Keys)
                {
                    Char type = validInput[kvp];
                    // A '1' enables a type; any other character hides its icon and label.
                    isEnabled = (cmd.CommandOptions[index] == '1');
                    icon = CommandIcons[kvp];
                    label = CommandLabels[kvp];
                    icon.Visible = isEnabled;
                    label.Visible = isEnabled;

                    if (isEnabled)
                    {
                        // Existing damage for this type is found under the command code followed
                        // by the type letter, and its display total is shown. Otherwise the label
                        // shows a default: N for type M and 0 for the rest.
                        key = string.Format("{0}{1}", cmd.DamageCommandCode, type);
                        if (cmd.CommandDamage.ContainsKey(key))
                        {
                            DamageBase liveDamage = cmd.CommandDamage[key];
                            label.Text = string.Format("{0}", liveDamage.DisplayTotal);
                        }
                        else
                        {
                            if (type == 'M')
                            {
                                label.Text = "N";
                            }
                            else
                            {
                                label.Text = "0";
                            }
                        }

                        // Enabled icons are packed from the left with no gaps, and each label is
                        // centred under its icon slot. With the designer's 46-pixel icon and
                        // 24-pixel label, the second enabled type gets iconX = 1 × 48 = 48 and
                        // labelX = 48 + 48 / 2 − 24 / 2 = 60. Integer division rounds odd widths
                        // down.
                        iconLocationX = (enabledCount * (icon.Width + spaceAfterIcon));
                        labelLocationX = (enabledCount * (icon.Width + spaceAfterIcon)) + (icon.Width + spaceAfterIcon) / 2 - label.Width / 2;
                        icon.Location = new Point(iconLocationX, icon.Location.Y);
                        label.Location = new Point(labelLocationX, label.Location.Y);
                        enabledCount++;
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Option letter to damage type letter; the order of these additions is the order in which
        /// Layout reads CommandOptions.
        /// </summary>
        private void InitializeInput()
        {
            validInput.Add('A', 'S');
            validInput.Add('B', 'C');
            validInput.Add('C', 'X');
            validInput.Add('D', 'M');
            validInput.Add('E', 'D');
        }

        /// <summary>
        /// Both tables use the same letters as validInput, so a lookup by any validInput key finds
        /// an entry.
        /// </summary>
        private void InitializeLayout()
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

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DamageTypeSelection));
            this.typesPanel = new System.Windows.Forms.Panel();
            this.labelTypeE = new System.Windows.Forms.Label();
            this.labelTypeD = new System.Windows.Forms.Label();
            this.labelTypeC = new System.Windows.Forms.Label();
            this.labelTypeB = new System.Windows.Forms.Label();
            this.labelTypeA = new System.Windows.Forms.Label();
            this.damageTypeE = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.damageTypeD = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.damageTypeC = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.damageTypeB = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.damageTypeA = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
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
            this.damageTypeE.WholeScalingOnly = true;
            this.damageTypeE.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.damageTypeE.Image = ((System.Drawing.Image)(resources.GetObject("damageTypeE.Image")));
            this.damageTypeE.Location = new System.Drawing.Point(182, 0);
            this.damageTypeE.Name = "damageTypeE";
            this.damageTypeE.Size = new System.Drawing.Size(46, 51);
            this.damageTypeE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // damageTypeD
            // 
            this.damageTypeD.WholeScalingOnly = true;
            this.damageTypeD.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.damageTypeD.Image = ((System.Drawing.Image)(resources.GetObject("damageTypeD.Image")));
            this.damageTypeD.Location = new System.Drawing.Point(139, 0);
            this.damageTypeD.Name = "damageTypeD";
            this.damageTypeD.Size = new System.Drawing.Size(46, 51);
            this.damageTypeD.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // damageTypeC
            // 
            this.damageTypeC.WholeScalingOnly = true;
            this.damageTypeC.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.damageTypeC.Image = ((System.Drawing.Image)(resources.GetObject("damageTypeC.Image")));
            this.damageTypeC.Location = new System.Drawing.Point(92, 0);
            this.damageTypeC.Name = "damageTypeC";
            this.damageTypeC.Size = new System.Drawing.Size(46, 51);
            this.damageTypeC.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // damageTypeB
            // 
            this.damageTypeB.WholeScalingOnly = true;
            this.damageTypeB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.damageTypeB.Image = ((System.Drawing.Image)(resources.GetObject("damageTypeB.Image")));
            this.damageTypeB.Location = new System.Drawing.Point(46, 0);
            this.damageTypeB.Name = "damageTypeB";
            this.damageTypeB.Size = new System.Drawing.Size(46, 51);
            this.damageTypeB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // damageTypeA
            // 
            this.damageTypeA.WholeScalingOnly = true;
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

        #endregion
    }
}
