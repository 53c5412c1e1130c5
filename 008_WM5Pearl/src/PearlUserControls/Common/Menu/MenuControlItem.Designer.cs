using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Common.Menu
{
    partial class MenuControlItem
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private System.Windows.Forms.Label labelKey;
        private System.Windows.Forms.Label labelText;

        private void InitializeComponent()
        {
            this.labelKey = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelKey
            // 
            this.labelKey.BackColor = System.Drawing.SystemColors.WindowText;
            this.labelKey.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelKey.ForeColor = System.Drawing.Color.White;
            this.labelKey.Location = new System.Drawing.Point(3, 1);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new System.Drawing.Size(17, 17);
            this.labelKey.Text = " ";
            this.labelKey.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelText
            // 
            this.labelText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.labelText.Location = new System.Drawing.Point(25, 0);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(125, 19);
            // 
            // MenuControlItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelKey);
            this.Controls.Add(this.labelText);
            this.Name = "MenuControlItem";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);
        }
    }
}
