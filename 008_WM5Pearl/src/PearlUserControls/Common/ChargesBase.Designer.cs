namespace WM5Pearl.PearlUserControls.Common
{
    partial class ChargesBase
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panHeading = new System.Windows.Forms.Panel();
            this.lblHeadingText = new System.Windows.Forms.Label();
            this.panHeading.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeading
            // 
            this.panHeading.Controls.Add(this.lblHeadingText);
            this.panHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeading.Location = new System.Drawing.Point(0, 0);
            this.panHeading.Name = "panHeading";
            this.panHeading.Size = new System.Drawing.Size(240, 27);
            // 
            // lblHeadingText
            // 
            this.lblHeadingText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHeadingText.Location = new System.Drawing.Point(6, 4);
            this.lblHeadingText.Name = "lblHeadingText";
            this.lblHeadingText.Size = new System.Drawing.Size(228, 19);
            this.lblHeadingText.Text = "Heading Text";
            // 
            // ChargesBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panHeading);
            this.Name = "Charges";
            this.Size = new System.Drawing.Size(240, 297);
            this.panHeading.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panHeading;
        private System.Windows.Forms.Label lblHeadingText;
    }
}
