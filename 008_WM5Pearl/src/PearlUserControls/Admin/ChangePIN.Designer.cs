using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Input;
using WM5Pearl.PearlUserControls.Display;

namespace WM5Pearl.PearlUserControls.Admin
{
    partial class ChangePIN
    {
        private System.ComponentModel.IContainer components;

        #region Windows Visual Controls Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        private System.Windows.Forms.Panel panSuccess;
        private System.Windows.Forms.Label lblPinChangedText;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picTick;
        private System.Windows.Forms.Panel panOldPIN;
        private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtOldPIN;
        private System.Windows.Forms.Label lblPinText;
        private System.Windows.Forms.Label lblAttempText;
        private System.Windows.Forms.Panel panAttempt;
        private System.Windows.Forms.Label lblAttempt;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline1;
        private System.Windows.Forms.Panel panDetail;
        private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtNewPIN;
        private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtConfirmPIN;
        private System.Windows.Forms.Label lblNewPINText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dottedLine2;
        private System.Windows.Forms.Label lblConfirmPINText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblULine3;

        private void InitializeComponent()
        {
            this.panSuccess = new System.Windows.Forms.Panel();
            this.lblPinChangedText = new System.Windows.Forms.Label();
            this.picTick = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.panOldPIN = new System.Windows.Forms.Panel();
            this.txtOldPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
            this.lblPinText = new System.Windows.Forms.Label();
            this.lblAttempText = new System.Windows.Forms.Label();
            this.panAttempt = new System.Windows.Forms.Panel();
            this.lblAttempt = new System.Windows.Forms.Label();
            this.lblUline1 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panDetail = new System.Windows.Forms.Panel();
            this.txtNewPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
            this.txtConfirmPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
            this.lblNewPINText = new System.Windows.Forms.Label();
            this.dottedLine2 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblConfirmPINText = new System.Windows.Forms.Label();
            this.lblULine3 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panSuccess.SuspendLayout();
            this.panOldPIN.SuspendLayout();
            this.panAttempt.SuspendLayout();
            this.panDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // panSuccess
            // 
            this.panSuccess.Controls.Add(this.lblPinChangedText);
            this.panSuccess.Controls.Add(this.picTick);
            this.panSuccess.Location = new System.Drawing.Point(0, 119);
            this.panSuccess.Name = "panSuccess";
            this.panSuccess.Size = new System.Drawing.Size(240, 37);
            this.panSuccess.Visible = false;
            // 
            // lblPinChangedText
            // 
            this.lblPinChangedText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPinChangedText.Location = new System.Drawing.Point(38, 10);
            this.lblPinChangedText.Name = "lblPinChangedText";
            this.lblPinChangedText.Size = new System.Drawing.Size(105, 16);
            this.lblPinChangedText.Text = "PIN Changed";
            // 
            // picTick
            // 
            this.picTick.Location = new System.Drawing.Point(1, 2);
            this.picTick.Name = "picTick";
            this.picTick.ResourceName = "bigtick.gif";
            this.picTick.Size = new System.Drawing.Size(31, 31);
            this.picTick.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panOldPIN
            // 
            this.panOldPIN.Controls.Add(this.txtOldPIN);
            this.panOldPIN.Controls.Add(this.lblPinText);
            this.panOldPIN.Controls.Add(this.lblAttempText);
            this.panOldPIN.Controls.Add(this.panAttempt);
            this.panOldPIN.Controls.Add(this.lblUline1);
            this.panOldPIN.Dock = System.Windows.Forms.DockStyle.Top;
            this.panOldPIN.Location = new System.Drawing.Point(0, 0);
            this.panOldPIN.Name = "panOldPIN";
            this.panOldPIN.Size = new System.Drawing.Size(240, 65);
            // 
            // txtOldPIN
            // 
            this.txtOldPIN.AcceptsReturn = true;
            this.txtOldPIN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtOldPIN.Location = new System.Drawing.Point(123, 1);
            this.txtOldPIN.Name = "txtOldPIN";
            this.txtOldPIN.PasswordChar = '*';
            this.txtOldPIN.Size = new System.Drawing.Size(113, 21);
            // 
            // lblPinText
            // 
            this.lblPinText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblPinText.Location = new System.Drawing.Point(1, 2);
            this.lblPinText.Name = "lblPinText";
            this.lblPinText.Size = new System.Drawing.Size(84, 19);
            this.lblPinText.Text = "Old PIN";
            // 
            // lblAttempText
            // 
            this.lblAttempText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblAttempText.Location = new System.Drawing.Point(129, 40);
            this.lblAttempText.Name = "lblAttempText";
            this.lblAttempText.Size = new System.Drawing.Size(72, 19);
            this.lblAttempText.Text = "ATTEMPT";
            // 
            // panAttempt
            // 
            this.panAttempt.BackColor = System.Drawing.Color.Black;
            this.panAttempt.Controls.Add(this.lblAttempt);
            this.panAttempt.Location = new System.Drawing.Point(102, 39);
            this.panAttempt.Name = "panAttempt";
            this.panAttempt.Size = new System.Drawing.Size(20, 20);
            // 
            // lblAttempt
            // 
            this.lblAttempt.BackColor = System.Drawing.Color.Black;
            this.lblAttempt.Location = new System.Drawing.Point(3, 2);
            this.lblAttempt.Name = "lblAttempt";
            this.lblAttempt.Size = new System.Drawing.Size(14, 16);
            this.lblAttempt.Text = "0";
            this.lblAttempt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblUline1
            // 
            this.lblUline1.Location = new System.Drawing.Point(0, 23);
            this.lblUline1.Name = "lblUline1";
            this.lblUline1.Size = new System.Drawing.Size(239, 1);
            // 
            // panDetail
            // 
            this.panDetail.Controls.Add(this.txtNewPIN);
            this.panDetail.Controls.Add(this.txtConfirmPIN);
            this.panDetail.Controls.Add(this.lblNewPINText);
            this.panDetail.Controls.Add(this.dottedLine2);
            this.panDetail.Controls.Add(this.lblConfirmPINText);
            this.panDetail.Controls.Add(this.lblULine3);
            this.panDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDetail.Location = new System.Drawing.Point(0, 65);
            this.panDetail.Name = "panDetail";
            this.panDetail.Size = new System.Drawing.Size(240, 54);
            this.panDetail.Visible = false;
            // 
            // txtNewPIN
            // 
            this.txtNewPIN.AcceptsReturn = true;
            this.txtNewPIN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtNewPIN.Location = new System.Drawing.Point(122, 6);
            this.txtNewPIN.Name = "txtNewPIN";
            this.txtNewPIN.PasswordChar = '*';
            this.txtNewPIN.Size = new System.Drawing.Size(113, 21);
            // 
            // txtConfirmPIN
            // 
            this.txtConfirmPIN.AcceptsReturn = true;
            this.txtConfirmPIN.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtConfirmPIN.Location = new System.Drawing.Point(122, 29);
            this.txtConfirmPIN.Name = "txtConfirmPIN";
            this.txtConfirmPIN.PasswordChar = '*';
            this.txtConfirmPIN.Size = new System.Drawing.Size(113, 21);
            // 
            // lblNewPINText
            // 
            this.lblNewPINText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblNewPINText.Location = new System.Drawing.Point(3, 6);
            this.lblNewPINText.Name = "lblNewPINText";
            this.lblNewPINText.Size = new System.Drawing.Size(84, 19);
            this.lblNewPINText.Text = "New PIN";
            // 
            // dottedLine2
            // 
            this.dottedLine2.Location = new System.Drawing.Point(0, 0);
            this.dottedLine2.Name = "dottedLine2";
            this.dottedLine2.Size = new System.Drawing.Size(239, 1);
            // 
            // lblConfirmPINText
            // 
            this.lblConfirmPINText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblConfirmPINText.Location = new System.Drawing.Point(3, 30);
            this.lblConfirmPINText.Name = "lblConfirmPINText";
            this.lblConfirmPINText.Size = new System.Drawing.Size(84, 19);
            this.lblConfirmPINText.Text = "Confirm PIN";
            // 
            // lblULine3
            // 
            this.lblULine3.Location = new System.Drawing.Point(0, 51);
            this.lblULine3.Name = "lblULine3";
            this.lblULine3.Size = new System.Drawing.Size(239, 1);
            // 
            // ChangePIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panSuccess);
            this.Controls.Add(this.panDetail);
            this.Controls.Add(this.panOldPIN);
            this.Name = "ChangePIN";
            this.Size = new System.Drawing.Size(240, 297);
            this.panSuccess.ResumeLayout(false);
            this.panOldPIN.ResumeLayout(false);
            this.panAttempt.ResumeLayout(false);
            this.panDetail.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
