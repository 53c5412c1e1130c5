/*
 * Shows one of two damage-location icons and can blink it. The ExteriorInterior setter chooses
 * which picture box is visible and remembers it for Flash. HasDamage must be true for Flash to
 * act, and each Flash call toggles the icon's visibility once, so the caller drives the blink by
 * calling it repeatedly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls
{
	public class DamageExteriorInterior : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel interiorExteriorPanel;
        private System.Windows.Forms.PictureBox exteriorIcon;
        private System.Windows.Forms.PictureBox InteriorIcon;
        /// <summary>
        /// The icon Flash toggles; it is null when neither icon is selected.
        /// </summary>
        private System.Windows.Forms.PictureBox visibleIcon;
        private bool hasDamage = false;

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DamageExteriorInterior));
            this.interiorExteriorPanel = new System.Windows.Forms.Panel();
            this.InteriorIcon = new System.Windows.Forms.PictureBox();
            this.exteriorIcon = new System.Windows.Forms.PictureBox();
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

		public DamageExteriorInterior()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Exterior/Interior to display this control for.
        /// Set to null to hide interior/exterior
        /// </summary>
        public string ExteriorInterior
        {
            set
            {
                // "e" selects the box named InteriorIcon and "i" the one named exteriorIcon; any
                // other value, including null, hides both and leaves nothing to flash.
                visibleIcon = value == "e"
                                    ? InteriorIcon
                                    : (value == "i" ? exteriorIcon : null);
                // Setting both from the value also restores an icon that Flash had hidden.
                InteriorIcon.Visible = value == "e";
                exteriorIcon.Visible = value == "i";
            }
        }

        public bool HasDamage
        {
            set
            {
                hasDamage = value;
            }
        }

        /// <summary>
        /// Flashes the control if the Exterior/Interior is set
        /// </summary>
        public void Flash()
        {
            // Example: with "i" and damage set, successive calls hide and then show exteriorIcon.
            // If damage is cleared while the icon is hidden, it stays hidden until
            // ExteriorInterior is set again.
            if (this.Visible && visibleIcon != null && hasDamage)
            {
                visibleIcon.Visible = !visibleIcon.Visible;
            }
        }
	}
}
