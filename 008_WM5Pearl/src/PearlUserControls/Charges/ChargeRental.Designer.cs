namespace WM5Pearl.PearlUserControls.Charges
{
    partial class ChargeRental
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChargeRental));
            this.picRental = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // picRental
            // 
            this.picRental.Image = ((System.Drawing.Image)(resources.GetObject("picRental.Image")));
            this.picRental.Location = new System.Drawing.Point(53, 66);
            this.picRental.Name = "picRental";
            this.picRental.Size = new System.Drawing.Size(49, 19);
            this.picRental.Visible = false;
            // 
            // ChargeRental
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picRental);
            this.Name = "ChargeRental";
            this.Size = new System.Drawing.Size(154, 150);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox picRental;
    }
}
