/*
 * Shows one of two damage icons and can blink it. Setting ExteriorInterior picks the visible icon
 * and hides the other, and HasDamage sets the flag. Each Flash call then toggles the chosen icon's
 * visibility. Until ExteriorInterior is set, both icons stay hidden (as the designer leaves them)
 * and Flash does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Display;

namespace WM5Pearl.PearlUserControls.Damage
{
    /// <summary>
    /// A control displaying an interior or and exterior image
    /// A bit ungainly, but it simply encapsulates the display of DamageExteriorInterior
    /// </summary>
    public class DamageExteriorInterior : UserControl
    {
        #region GUI Components
        
        private System.ComponentModel.IContainer components;
        private Panel interiorExteriorPanel;
        private ScalingPictureBox exteriorIcon;
        private ScalingPictureBox InteriorIcon;

        #endregion

        #region Variables
        /// <summary>
        /// The icon picked by ExteriorInterior; it stays null until that setter runs.
        /// </summary>
        private Control visibleIcon;
        private bool hasDamage;
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DamageExteriorInterior));
            this.interiorExteriorPanel = new System.Windows.Forms.Panel();
            this.InteriorIcon = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.exteriorIcon = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.interiorExteriorPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // interiorExteriorPanel
            // 
            this.interiorExteriorPanel.Controls.Add(this.InteriorIcon);
            this.interiorExteriorPanel.Controls.Add(this.exteriorIcon);
            this.interiorExteriorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interiorExteriorPanel.Location = new System.Drawing.Point(0, 0);
            this.interiorExteriorPanel.Name = "interiorExteriorPanel";
            this.interiorExteriorPanel.Size = new System.Drawing.Size(240, 71);
            // 
            // InteriorIcon
            // 
            this.InteriorIcon.Image = ((System.Drawing.Image)(resources.GetObject("InteriorIcon.Image")));
            this.InteriorIcon.Location = new System.Drawing.Point(5, 9);
            this.InteriorIcon.Name = "InteriorIcon";
            this.InteriorIcon.Size = new System.Drawing.Size(67, 51);
            this.InteriorIcon.Visible = false;
            // 
            // exteriorIcon
            // 
            this.exteriorIcon.Image = ((System.Drawing.Image)(resources.GetObject("exteriorIcon.Image")));
            this.exteriorIcon.Location = new System.Drawing.Point(3, 10);
            this.exteriorIcon.Name = "exteriorIcon";
            this.exteriorIcon.Size = new System.Drawing.Size(69, 50);
            this.exteriorIcon.Visible = false;
            // 
            // DamageExteriorInterior
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.interiorExteriorPanel);
            this.Name = "DamageExteriorInterior";
            this.Size = new System.Drawing.Size(240, 71);
            this.interiorExteriorPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Object Management

        public DamageExteriorInterior()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties and Methods
        public string ExteriorInterior
        {
            set
            {
                visibleIcon = (value == "e") ? (Control)InteriorIcon : (Control)exteriorIcon;

                // Exactly one icon is visible after the setter runs.
                InteriorIcon.Visible = InteriorIcon == visibleIcon;
                exteriorIcon.Visible = exteriorIcon == visibleIcon;
            }
        }

        public bool HasDamage 
        {
            set { hasDamage = value; }
        }

        public void Flash()
        {
            // Flashing stops while the control is hidden, before an icon is chosen, or while no
            // damage is flagged.
            if (this.Visible && visibleIcon != null && hasDamage)
            {
                // Each call flips the icon, so two calls restore its previous state.
                visibleIcon.Visible = !visibleIcon.Visible;
            }
        }
        #endregion
    }
}
