namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
    partial class LineLetter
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
            this.lblLetter = new System.Windows.Forms.Label();
            base.InitializeComponent(false);
            this.panMain.Controls.Add(this.lblLetter);
            this.lblLetter.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblLetter.ForeColor = System.Drawing.Color.White;
            this.lblLetter.Location = new System.Drawing.Point(3, 3);
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.Size = new System.Drawing.Size(17, 18);
            this.lblLetter.Text = "";
            this.lblLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            this.panMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        protected System.Windows.Forms.Label lblLetter;
    }
}
