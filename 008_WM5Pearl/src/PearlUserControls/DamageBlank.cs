/*
 * An empty white user control, 240 by 71 pixels at 96 DPI, with no child controls. Its only code
 * sets up that layout and disposes the component container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Resources;


namespace WM5Pearl.PearlUserControls
{
    public class DamageBlank : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Class Constructors
        #region DamageBlank
        /// <summary>
        /// Constructor
        /// </summary>
        public DamageBlank()
        {
            this.InitializeComponent();
        }
        #endregion
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Layout is suspended while the size, scaling and colour are set, then resumed without
        /// forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DamageBlank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "DamageBlank";
            this.Size = new System.Drawing.Size(240, 71);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
