namespace WM5Pearl.PearlUserControls.CounterProducts
{
    partial class CounterProductPanel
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterProductPanel));
            this.lblAssetNumber = new System.Windows.Forms.Label();
            this.lblLetter = new System.Windows.Forms.Label();
            this.lblProductType = new System.Windows.Forms.Label();
            this.picOK = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.picStolen = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.picLost = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.picUnknown = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.picDamage = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.SuspendLayout();
            // 
            // lblAssetNumber
            // 
            this.lblAssetNumber.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblAssetNumber.Location = new System.Drawing.Point(90, 5);
            this.lblAssetNumber.Name = "lblAssetNumber";
            this.lblAssetNumber.Size = new System.Drawing.Size(77, 18);
            this.lblAssetNumber.Text = "00762312";
            // 
            // lblLetter
            // 
            this.lblLetter.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblLetter.ForeColor = System.Drawing.Color.White;
            this.lblLetter.Location = new System.Drawing.Point(14, 4);
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.Size = new System.Drawing.Size(17, 18);
            this.lblLetter.Text = "A";
            this.lblLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblProductType
            // 
            this.lblProductType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblProductType.Location = new System.Drawing.Point(44, 5);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(40, 18);
            this.lblProductType.Text = "CBS";
            // 
            // picOK
            // 
            this.picOK.ResourceName = "bigtick.gif";
            this.picOK.Location = new System.Drawing.Point(205, 0);
            this.picOK.Name = "picOK";
            this.picOK.Size = new System.Drawing.Size(30, 30);
            this.picOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picOK.Visible = false;
            // 
            // picStolen
            // 
            this.picStolen.ResourceName = "stolen.gif";
            this.picStolen.Location = new System.Drawing.Point(205, 0);
            this.picStolen.Name = "picStolen";
            this.picStolen.Size = new System.Drawing.Size(30, 30);
            this.picStolen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStolen.Visible = false;
            // 
            // picLost
            // 
            this.picLost.ResourceName = "lost.gif";
            this.picLost.Location = new System.Drawing.Point(205, 0);
            this.picLost.Name = "picLost";
            this.picLost.Size = new System.Drawing.Size(30, 30);
            this.picLost.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLost.Visible = false;
            // 
            // picUnknown
            // 
            this.picUnknown.ResourceName = "unknown.gif";
            this.picUnknown.Location = new System.Drawing.Point(205, 0);
            this.picUnknown.Name = "picUnknown";
            this.picUnknown.Size = new System.Drawing.Size(30, 30);
            this.picUnknown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // picDamage
            // 
            this.picDamage.ResourceName = "damage.gif";
            this.picDamage.Location = new System.Drawing.Point(205, 0);
            this.picDamage.Name = "picDamage";
            this.picDamage.Size = new System.Drawing.Size(30, 30);
            this.picDamage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // CounterProductPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.picStolen);
            this.Controls.Add(this.lblAssetNumber);
            this.Controls.Add(this.lblLetter);
            this.Controls.Add(this.lblProductType);
            this.Controls.Add(this.picOK);
            this.Controls.Add(this.picLost);
            this.Controls.Add(this.picUnknown);
            this.Controls.Add(this.picDamage);
            this.Name = "CounterProductPanel";
            this.Size = new System.Drawing.Size(240, 30);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblAssetNumber;
        private System.Windows.Forms.Label lblLetter;
        private System.Windows.Forms.Label lblProductType;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picOK;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picStolen;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picLost;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picUnknown;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picDamage;


    }
}
