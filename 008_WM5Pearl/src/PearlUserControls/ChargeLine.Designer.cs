namespace WM5Pearl.PearlUserControls
{
    partial class ChargeLine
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChargeLine));
            this.panMain = new System.Windows.Forms.Panel();
            this.txtYesNo = new WM5Pearl.PearlUserControls.YesNoTextBox(components);
            this.lblLetter = new System.Windows.Forms.Label();
            this.txtInput = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.lblULine = new System.Windows.Forms.Label();
            this.panMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMain
            // 
            this.panMain.Controls.Add(this.txtYesNo);
            this.panMain.Controls.Add(this.lblLetter);
            this.panMain.Controls.Add(this.txtInput);
            this.panMain.Controls.Add(this.picImage);
            this.panMain.Controls.Add(this.lblValue);
            this.panMain.Controls.Add(this.lblText);
            this.panMain.Controls.Add(this.lblULine);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 0);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(240, 27);
            // 
            // txtYesNo
            // 
            this.txtYesNo.Location = new System.Drawing.Point(210, 1);
            this.txtYesNo.Name = "txtYesNo";
            this.txtYesNo.Size = new System.Drawing.Size(30, 23);
            this.txtYesNo.TabIndex = 10;
            // 
            // lblLetter
            // 
            this.lblLetter.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblLetter.ForeColor = System.Drawing.Color.White;
            this.lblLetter.Location = new System.Drawing.Point(3, 3);
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.Size = new System.Drawing.Size(17, 18);
            this.lblLetter.Text = "D";
            this.lblLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblLetter.Visible = false;
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(170, 1);
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(72, 23);
            this.txtInput.TabIndex = 5;
            this.txtInput.Text = "alphaNumericTextBox1";
            this.txtInput.Visible = false;
            // 
            // picImage
            // 
            this.picImage.Image = ((System.Drawing.Image)(resources.GetObject("picImage.Image")));
            this.picImage.Location = new System.Drawing.Point(113, 4);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(48, 20);
            this.picImage.Visible = false;
            // 
            // lblValue
            // 
            this.lblValue.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblValue.Location = new System.Drawing.Point(159, 4);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(78, 17);
            this.lblValue.Text = "£1482.99";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblValue.Visible = false;
            // 
            // lblText
            // 
            this.lblText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblText.Location = new System.Drawing.Point(21, 3);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(147, 19);
            this.lblText.Text = "Check-in";
            this.lblText.Visible = false;
            // 
            // lblULine
            // 
            this.lblULine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblULine.Location = new System.Drawing.Point(0, 13);
            this.lblULine.Name = "lblULine";
            this.lblULine.Size = new System.Drawing.Size(240, 14);
            this.lblULine.Text = ".............................................................";
            // 
            // ChargeLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panMain);
            this.Name = "ChargeLine";
            this.Size = new System.Drawing.Size(240, 27);
            this.panMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel panMain;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtInput;
        private System.Windows.Forms.PictureBox picImage;
        public System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblLetter;
        private System.Windows.Forms.Label lblULine;
        private YesNoTextBox txtYesNo;
        public System.Windows.Forms.Label lblText;
    }
}
