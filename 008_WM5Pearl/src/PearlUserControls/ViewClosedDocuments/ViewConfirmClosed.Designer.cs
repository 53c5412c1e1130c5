namespace WM5Pearl.PearlUserControls.ViewClosedDocuments
{
    partial class ViewConfirmClosed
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
            this.components = new System.ComponentModel.Container();
            this.panSuccess = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.picTick = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.dotted1 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.dotted2 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panNextRental = new System.Windows.Forms.Panel();
            this.dotted3 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblOptionD = new System.Windows.Forms.Label();
            this.lblOptionA = new System.Windows.Forms.Label();
            this.lblIRFText = new System.Windows.Forms.Label();
            this.txtIRFNo = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.panSigned = new System.Windows.Forms.Panel();
            this.lblSigned = new System.Windows.Forms.Label();
            this.lblSignText = new System.Windows.Forms.Label();
            this.dotted4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSigned = new YesNoTextBox(this.components);
            this.panHeader = new System.Windows.Forms.Panel();
            this.panPrintReceipt = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dotted5 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panPrintVehicle = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.dotted6 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panChangeToCash = new System.Windows.Forms.Panel();
            this.lblCashAmount = new System.Windows.Forms.Label();
            this.txtConfirmCash = new YesNoTextBox(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.dotted7 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panIRF = new System.Windows.Forms.Panel();
            this.dotted8 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panNoSuccess = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.picUnsuccessful = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.dotted9 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panSuccess.SuspendLayout();
            this.panNextRental.SuspendLayout();
            this.panSigned.SuspendLayout();
            this.panHeader.SuspendLayout();
            this.panPrintReceipt.SuspendLayout();
            this.panPrintVehicle.SuspendLayout();
            this.panChangeToCash.SuspendLayout();
            this.panIRF.SuspendLayout();
            this.panNoSuccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // panSuccess
            // 
            this.panSuccess.Controls.Add(this.label2);
            this.panSuccess.Controls.Add(this.picTick);
            this.panSuccess.Controls.Add(this.dotted1);
            this.panSuccess.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSuccess.Location = new System.Drawing.Point(0, 200);
            this.panSuccess.Name = "panSuccess";
            this.panSuccess.Size = new System.Drawing.Size(240, 22);
            this.panSuccess.Visible = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(24, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 18);
            this.label2.Text = "Check-in successful";
            // 
            // picTick
            // 
            this.picTick.Location = new System.Drawing.Point(2, 2);
            this.picTick.Name = "picTick";
            this.picTick.ResourceName = "tick.gif";
            this.picTick.Size = new System.Drawing.Size(20, 17);
            this.picTick.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // dotted1
            // 
            this.dotted1.Location = new System.Drawing.Point(0, 42);
            this.dotted1.Name = "dotted1";
            this.dotted1.Size = new System.Drawing.Size(239, 1);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.WindowText;
            this.label9.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(3, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 18);
            this.label9.Text = "F";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHeader.Location = new System.Drawing.Point(11, 3);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(226, 17);
            this.lblHeader.Text = "BALANCE DUE  £9984.00";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dotted2
            // 
            this.dotted2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dotted2.Location = new System.Drawing.Point(0, 23);
            this.dotted2.Name = "dotted2";
            this.dotted2.Size = new System.Drawing.Size(240, 1);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(21, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(176, 15);
            this.label10.Text = "Next Rental";
            // 
            // panNextRental
            // 
            this.panNextRental.Controls.Add(this.label9);
            this.panNextRental.Controls.Add(this.label10);
            this.panNextRental.Controls.Add(this.dotted3);
            this.panNextRental.Dock = System.Windows.Forms.DockStyle.Top;
            this.panNextRental.Location = new System.Drawing.Point(0, 172);
            this.panNextRental.Name = "panNextRental";
            this.panNextRental.Size = new System.Drawing.Size(240, 28);
            // 
            // dotted3
            // 
            this.dotted3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dotted3.Location = new System.Drawing.Point(0, 27);
            this.dotted3.Name = "dotted3";
            this.dotted3.Size = new System.Drawing.Size(240, 1);
            // 
            // lblOptionD
            // 
            this.lblOptionD.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblOptionD.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblOptionD.ForeColor = System.Drawing.Color.White;
            this.lblOptionD.Location = new System.Drawing.Point(3, 2);
            this.lblOptionD.Name = "lblOptionD";
            this.lblOptionD.Size = new System.Drawing.Size(17, 18);
            this.lblOptionD.Text = "D";
            this.lblOptionD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOptionA
            // 
            this.lblOptionA.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblOptionA.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblOptionA.ForeColor = System.Drawing.Color.White;
            this.lblOptionA.Location = new System.Drawing.Point(3, 2);
            this.lblOptionA.Name = "lblOptionA";
            this.lblOptionA.Size = new System.Drawing.Size(17, 18);
            this.lblOptionA.Text = "A";
            this.lblOptionA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblIRFText
            // 
            this.lblIRFText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblIRFText.Location = new System.Drawing.Point(21, 3);
            this.lblIRFText.Name = "lblIRFText";
            this.lblIRFText.Size = new System.Drawing.Size(106, 21);
            this.lblIRFText.Text = "IRF No.";
            // 
            // txtIRFNo
            // 
            this.txtIRFNo.Location = new System.Drawing.Point(156, 0);
            this.txtIRFNo.MaxLength = 10;
            this.txtIRFNo.Name = "txtIRFNo";
            this.txtIRFNo.Size = new System.Drawing.Size(80, 23);
            this.txtIRFNo.TabIndex = 1;
            // 
            // panSigned
            // 
            this.panSigned.Controls.Add(this.lblSigned);
            this.panSigned.Controls.Add(this.lblOptionA);
            this.panSigned.Controls.Add(this.lblSignText);
            this.panSigned.Controls.Add(this.dotted4);
            this.panSigned.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSigned.Location = new System.Drawing.Point(0, 24);
            this.panSigned.Name = "panSigned";
            this.panSigned.Size = new System.Drawing.Size(240, 41);
            // 
            // lblSigned
            // 
            this.lblSigned.Enabled = false;
            this.lblSigned.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblSigned.Location = new System.Drawing.Point(215, 4);
            this.lblSigned.Name = "lblSigned";
            this.lblSigned.Size = new System.Drawing.Size(21, 21);
            this.lblSigned.Text = "?";
            this.lblSigned.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblSignText
            // 
            this.lblSignText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblSignText.Location = new System.Drawing.Point(21, 3);
            this.lblSignText.Name = "lblSignText";
            this.lblSignText.Size = new System.Drawing.Size(184, 32);
            this.lblSignText.Text = "Has the customer signed the receipt?";
            // 
            // dotted4
            // 
            this.dotted4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dotted4.Location = new System.Drawing.Point(0, 40);
            this.dotted4.Name = "dotted4";
            this.dotted4.Size = new System.Drawing.Size(240, 1);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(152, 27);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 18);
            this.label7.Text = "Signed";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtSigned
            // 
            this.txtSigned.Location = new System.Drawing.Point(206, 24);
            this.txtSigned.MaxLength = 1;
            this.txtSigned.Name = "txtSigned";
            this.txtSigned.Size = new System.Drawing.Size(30, 23);
            this.txtSigned.TabIndex = 12;
            this.txtSigned.Text = "?";
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.lblHeader);
            this.panHeader.Controls.Add(this.dotted2);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(240, 24);
            // 
            // panPrintReceipt
            // 
            this.panPrintReceipt.Controls.Add(this.label1);
            this.panPrintReceipt.Controls.Add(this.label6);
            this.panPrintReceipt.Controls.Add(this.dotted5);
            this.panPrintReceipt.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPrintReceipt.Location = new System.Drawing.Point(0, 65);
            this.panPrintReceipt.Name = "panPrintReceipt";
            this.panPrintReceipt.Size = new System.Drawing.Size(240, 26);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.WindowText;
            this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 18);
            this.label1.Text = "B";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(21, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(176, 16);
            this.label6.Text = "Receipt";
            // 
            // dotted5
            // 
            this.dotted5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dotted5.Location = new System.Drawing.Point(0, 25);
            this.dotted5.Name = "dotted5";
            this.dotted5.Size = new System.Drawing.Size(240, 1);
            // 
            // panPrintVehicle
            // 
            this.panPrintVehicle.Controls.Add(this.label13);
            this.panPrintVehicle.Controls.Add(this.label14);
            this.panPrintVehicle.Controls.Add(this.dotted6);
            this.panPrintVehicle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPrintVehicle.Location = new System.Drawing.Point(0, 91);
            this.panPrintVehicle.Name = "panPrintVehicle";
            this.panPrintVehicle.Size = new System.Drawing.Size(240, 28);
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.SystemColors.WindowText;
            this.label13.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(3, 2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 18);
            this.label13.Text = "C";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label14.Location = new System.Drawing.Point(21, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(176, 15);
            this.label14.Text = "Vehicle Document";
            // 
            // dotted6
            // 
            this.dotted6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dotted6.Location = new System.Drawing.Point(0, 27);
            this.dotted6.Name = "dotted6";
            this.dotted6.Size = new System.Drawing.Size(240, 1);
            // 
            // panChangeToCash
            // 
            this.panChangeToCash.Controls.Add(this.lblCashAmount);
            this.panChangeToCash.Controls.Add(this.txtConfirmCash);
            this.panChangeToCash.Controls.Add(this.label16);
            this.panChangeToCash.Controls.Add(this.label17);
            this.panChangeToCash.Controls.Add(this.dotted7);
            this.panChangeToCash.Dock = System.Windows.Forms.DockStyle.Top;
            this.panChangeToCash.Location = new System.Drawing.Point(0, 144);
            this.panChangeToCash.Name = "panChangeToCash";
            this.panChangeToCash.Size = new System.Drawing.Size(240, 28);
            // 
            // lblCashAmount
            // 
            this.lblCashAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCashAmount.Location = new System.Drawing.Point(128, 3);
            this.lblCashAmount.Name = "lblCashAmount";
            this.lblCashAmount.Size = new System.Drawing.Size(73, 18);
            this.lblCashAmount.Text = "£33.56";
            this.lblCashAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCashAmount.Visible = false;
            // 
            // txtConfirmCash
            // 
            this.txtConfirmCash.Location = new System.Drawing.Point(206, 1);
            this.txtConfirmCash.Name = "txtConfirmCash";
            this.txtConfirmCash.Size = new System.Drawing.Size(30, 23);
            this.txtConfirmCash.TabIndex = 14;
            this.txtConfirmCash.Text = "?";
            this.txtConfirmCash.Visible = false;
            // 
            // label16
            // 
            this.label16.BackColor = System.Drawing.SystemColors.WindowText;
            this.label16.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(3, 2);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 18);
            this.label16.Text = "E";
            this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label17.Location = new System.Drawing.Point(21, 3);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(105, 17);
            this.label17.Text = "Change to Cash";
            // 
            // dotted7
            // 
            this.dotted7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dotted7.Location = new System.Drawing.Point(0, 27);
            this.dotted7.Name = "dotted7";
            this.dotted7.Size = new System.Drawing.Size(240, 1);
            // 
            // panIRF
            // 
            this.panIRF.Controls.Add(this.label7);
            this.panIRF.Controls.Add(this.txtSigned);
            this.panIRF.Controls.Add(this.lblIRFText);
            this.panIRF.Controls.Add(this.lblOptionD);
            this.panIRF.Controls.Add(this.txtIRFNo);
            this.panIRF.Controls.Add(this.dotted8);
            this.panIRF.Dock = System.Windows.Forms.DockStyle.Top;
            this.panIRF.Location = new System.Drawing.Point(0, 119);
            this.panIRF.Name = "panIRF";
            this.panIRF.Size = new System.Drawing.Size(240, 25);
            // 
            // dotted8
            // 
            this.dotted8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dotted8.Location = new System.Drawing.Point(0, 24);
            this.dotted8.Name = "dotted8";
            this.dotted8.Size = new System.Drawing.Size(240, 1);
            // 
            // panNoSuccess
            // 
            this.panNoSuccess.Controls.Add(this.label4);
            this.panNoSuccess.Controls.Add(this.picUnsuccessful);
            this.panNoSuccess.Controls.Add(this.dotted9);
            this.panNoSuccess.Dock = System.Windows.Forms.DockStyle.Top;
            this.panNoSuccess.Location = new System.Drawing.Point(0, 222);
            this.panNoSuccess.Name = "panNoSuccess";
            this.panNoSuccess.Size = new System.Drawing.Size(240, 22);
            this.panNoSuccess.Visible = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(24, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(175, 18);
            this.label4.Text = "Unsuccessful check-in";
            // 
            // picUnsuccessful
            // 
            this.picUnsuccessful.Location = new System.Drawing.Point(2, 2);
            this.picUnsuccessful.Name = "picUnsuccessful";
            this.picUnsuccessful.ResourceName = "cross.gif";
            this.picUnsuccessful.Size = new System.Drawing.Size(20, 17);
            this.picUnsuccessful.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // dotted9
            // 
            this.dotted9.Location = new System.Drawing.Point(0, 41);
            this.dotted9.Name = "dotted9";
            this.dotted9.Size = new System.Drawing.Size(239, 1);
            // 
            // ViewConfirmClosed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panNoSuccess);
            this.Controls.Add(this.panSuccess);
            this.Controls.Add(this.panNextRental);
            this.Controls.Add(this.panChangeToCash);
            this.Controls.Add(this.panIRF);
            this.Controls.Add(this.panPrintVehicle);
            this.Controls.Add(this.panPrintReceipt);
            this.Controls.Add(this.panSigned);
            this.Controls.Add(this.panHeader);
            this.Name = "ViewConfirmClosed";
            this.Size = new System.Drawing.Size(240, 297);
            this.panSuccess.ResumeLayout(false);
            this.panNextRental.ResumeLayout(false);
            this.panSigned.ResumeLayout(false);
            this.panHeader.ResumeLayout(false);
            this.panPrintReceipt.ResumeLayout(false);
            this.panPrintVehicle.ResumeLayout(false);
            this.panChangeToCash.ResumeLayout(false);
            this.panIRF.ResumeLayout(false);
            this.panNoSuccess.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panSuccess;
        private System.Windows.Forms.Label label2;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picTick;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblHeader;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panNextRental;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted3;
        private System.Windows.Forms.Label lblOptionD;
        private System.Windows.Forms.Label lblOptionA;
        private System.Windows.Forms.Label lblIRFText;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtIRFNo;
        private System.Windows.Forms.Panel panSigned;
        private System.Windows.Forms.Label lblSignText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted4;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblSigned;
        private System.Windows.Forms.Label label7;
        private YesNoTextBox txtSigned;
        private System.Windows.Forms.Panel panPrintReceipt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted5;
        private System.Windows.Forms.Panel panPrintVehicle;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted6;
        private System.Windows.Forms.Panel panChangeToCash;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted7;
        private System.Windows.Forms.Panel panIRF;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted8;
        private System.Windows.Forms.Label lblCashAmount;
        private YesNoTextBox txtConfirmCash;
        private System.Windows.Forms.Panel panNoSuccess;
        private System.Windows.Forms.Label label4;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picUnsuccessful;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted9;
    }
}
