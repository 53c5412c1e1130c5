namespace WM5Pearl.PearlUserControls.Login
{
    partial class LoggedIn
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggedIn));
            this.lblOptionC = new System.Windows.Forms.Label();
            this.lblOptionD = new System.Windows.Forms.Label();
            this.lblDefaultLanguage = new System.Windows.Forms.Label();
            this.pictureBox1 = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.lblOptionB = new System.Windows.Forms.Label();
            this.panMenu = new System.Windows.Forms.Panel();
            this.barcodeOutput = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.picDevice = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.lblDefaultLocation = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dotted2 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblLogin = new System.Windows.Forms.Label();
            this.dotted1 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panLogin = new System.Windows.Forms.Panel();
            this.picScanBox = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.lblScan = new System.Windows.Forms.Label();
            this.picPrinterBox = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.panInput.SuspendLayout();
            this.panMenu.SuspendLayout();
            this.panLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCountryId
            // 
            this.lblCountryId.BackColor = System.Drawing.Color.White;
            this.lblCountryId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            // 
            // panAttempt
            // 
            this.panAttempt.Location = new System.Drawing.Point(0, 52);
            this.panAttempt.Size = new System.Drawing.Size(240, 51);

            // 
            // txtPassword
            // 
            this.txtPassword.Enabled = false;
            this.txtPassword.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            // 
            // txtUserId
            // 
            this.txtUserId.Enabled = false;
            this.txtUserId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            // 
            // lblOptionC
            // 
            this.lblOptionC.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblOptionC.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblOptionC.ForeColor = System.Drawing.Color.White;
            this.lblOptionC.Location = new System.Drawing.Point(5, 28);
            this.lblOptionC.Name = "lblOptionC";
            this.lblOptionC.Size = new System.Drawing.Size(17, 17);
            this.lblOptionC.Text = "C";
            this.lblOptionC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOptionD
            // 
            this.lblOptionD.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblOptionD.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblOptionD.ForeColor = System.Drawing.Color.White;
            this.lblOptionD.Location = new System.Drawing.Point(5, 47);
            this.lblOptionD.Name = "lblOptionD";
            this.lblOptionD.Size = new System.Drawing.Size(17, 17);
            this.lblOptionD.Text = "D";
            this.lblOptionD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDefaultLanguage
            // 
            this.lblDefaultLanguage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDefaultLanguage.Location = new System.Drawing.Point(102, 48);
            this.lblDefaultLanguage.Name = "lblDefaultLanguage";
            this.lblDefaultLanguage.Size = new System.Drawing.Size(135, 16);
            this.lblDefaultLanguage.Text = "English";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(96, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 20);
            // 
            // lblOptionB
            // 
            this.lblOptionB.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblOptionB.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblOptionB.ForeColor = System.Drawing.Color.White;
            this.lblOptionB.Location = new System.Drawing.Point(5, 3);
            this.lblOptionB.Name = "lblOptionB";
            this.lblOptionB.Size = new System.Drawing.Size(17, 17);
            this.lblOptionB.Text = "B";
            this.lblOptionB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panMenu
            // 
            this.panMenu.Controls.Add(this.picPrinterBox);
            this.panMenu.Controls.Add(this.picScanBox);
            this.panMenu.Controls.Add(this.lblScan);
            this.panMenu.Controls.Add(this.barcodeOutput);
            this.panMenu.Controls.Add(this.lblOptionC);
            this.panMenu.Controls.Add(this.lblOptionD);
            this.panMenu.Controls.Add(this.lblDefaultLanguage);
            this.panMenu.Controls.Add(this.pictureBox1);
            this.panMenu.Controls.Add(this.label8);
            this.panMenu.Controls.Add(this.label13);
            this.panMenu.Controls.Add(this.picDevice);
            this.panMenu.Controls.Add(this.lblDefaultLocation);
            this.panMenu.Controls.Add(this.label10);
            this.panMenu.Controls.Add(this.dotted2);
            this.panMenu.Location = new System.Drawing.Point(0, 130);
            this.panMenu.Name = "panMenu";
            this.panMenu.Size = new System.Drawing.Size(240, 141);
            // 
            // barcodeOutput
            // 
            this.barcodeOutput.Location = new System.Drawing.Point(0, 114);
            this.barcodeOutput.Name = "barcodeOutput";
            this.barcodeOutput.Size = new System.Drawing.Size(240, 24);
            this.barcodeOutput.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(3, 3);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 16);
            this.label8.Text = "Device";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(29, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(58, 16);
            this.label13.Text = "Receipt";
            // 
            // picDevice
            // 
            this.picDevice.Image = ((System.Drawing.Image)(resources.GetObject("picDevice.Image")));
            this.picDevice.Location = new System.Drawing.Point(25, 26);
            this.picDevice.Name = "picDevice";
            this.picDevice.Size = new System.Drawing.Size(14, 20);
            // 
            // lblDefaultLocation
            // 
            this.lblDefaultLocation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDefaultLocation.Location = new System.Drawing.Point(102, 30);
            this.lblDefaultLocation.Name = "lblDefaultLocation";
            this.lblDefaultLocation.Size = new System.Drawing.Size(135, 18);
            this.lblDefaultLocation.Text = "WWW";
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(40, 29);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 16);
            this.label10.Text = "Location:";
            // 
            // dotted2
            // 
            this.dotted2.Location = new System.Drawing.Point(0, 24);
            this.dotted2.Name = "dotted2";
            this.dotted2.Size = new System.Drawing.Size(240, 1);
            // 
            // lblLogin
            // 
            this.lblLogin.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblLogin.Location = new System.Drawing.Point(29, 4);
            this.lblLogin.Name = "lblLogin";
            this.lblLogin.Size = new System.Drawing.Size(58, 16);
            this.lblLogin.Text = "Logon";
            // 
            // dotted1
            // 
            this.dotted1.Location = new System.Drawing.Point(0, 25);
            this.dotted1.Name = "dotted1";
            this.dotted1.Size = new System.Drawing.Size(240, 1);
            // 
            // panLogin
            // 
            this.panLogin.Controls.Add(this.lblLogin);
            this.panLogin.Controls.Add(this.lblOptionB);
            this.panLogin.Controls.Add(this.dotted1);
            this.panLogin.Location = new System.Drawing.Point(0, 103);
            this.panLogin.Name = "panLogin";
            this.panLogin.Size = new System.Drawing.Size(240, 27);
            // 
            // picScanBox
            // 
            this.picScanBox.Location = new System.Drawing.Point(102, 72);
            this.picScanBox.Name = "picScanBox";
            this.picScanBox.ResourceName = "scan.gif";
            this.picScanBox.Size = new System.Drawing.Size(60, 30);
            this.picScanBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // lblScan
            // 
            this.lblScan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblScan.Location = new System.Drawing.Point(12, 76);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new System.Drawing.Size(81, 20);
            this.lblScan.Text = "Scan printer";
            // 
            // picPrinterBox
            // 
            this.picPrinterBox.Location = new System.Drawing.Point(164, 72);
            this.picPrinterBox.Name = "picPrinterBox";
            this.picPrinterBox.ResourceName = "printer-positive.gif";
            this.picPrinterBox.Size = new System.Drawing.Size(30, 30);
            this.picPrinterBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // LoggedIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panLogin);
            this.Controls.Add(this.panMenu);
            this.Name = "LoggedIn";
            this.Controls.SetChildIndex(this.panInput, 0);
            this.Controls.SetChildIndex(this.panBottom, 0);
            this.Controls.SetChildIndex(this.panAttempt, 0);
            this.Controls.SetChildIndex(this.panMenu, 0);
            this.Controls.SetChildIndex(this.panLogin, 0);
            this.panInput.ResumeLayout(false);
            this.panMenu.ResumeLayout(false);
            this.panLogin.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion

        private System.Windows.Forms.Label lblOptionC;
        private System.Windows.Forms.Label lblOptionD;
        private System.Windows.Forms.Label lblDefaultLanguage;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox pictureBox1;
        private System.Windows.Forms.Label lblOptionB;
        private System.Windows.Forms.Panel panMenu;
        private System.Windows.Forms.Panel panLogin;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label13;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picDevice;
        private System.Windows.Forms.Label lblDefaultLocation;
        private System.Windows.Forms.Label label10;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted1;
        private System.Windows.Forms.Label barcodeOutput;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted2;
        private System.Windows.Forms.Label lblLogin;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picScanBox;
        private System.Windows.Forms.Label lblScan;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picPrinterBox;

    }
}
