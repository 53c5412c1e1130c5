namespace WM5Pearl.PearlUserControls.Admin
{
    partial class ResetPIN
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.panOldPIN = new System.Windows.Forms.Panel();
            this.txtUserId = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCountryCode = new System.Windows.Forms.Label();
            this.lblAgentText = new System.Windows.Forms.Label();
            this.dotted1 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panConfirmChange = new System.Windows.Forms.Panel();
            this.txtConfirmChange = new YesNoTextBox(this.components);
            this.lblName = new System.Windows.Forms.Label();
            this.lblChangePINText = new System.Windows.Forms.Label();
            this.dotted2 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panDetail = new System.Windows.Forms.Panel();
            this.txtConfirmPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
            this.lblNewPINText = new System.Windows.Forms.Label();
            this.txtNewPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
            this.lblConfirmPINText = new System.Windows.Forms.Label();
            this.dotted3 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panResult = new System.Windows.Forms.Panel();
            this.lblResult = new System.Windows.Forms.Label();
            this.dotted4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panOldPIN.SuspendLayout();
            this.panConfirmChange.SuspendLayout();
            this.panDetail.SuspendLayout();
            this.panResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // panOldPIN
            // 
            this.panOldPIN.Controls.Add(this.txtUserId);
            this.panOldPIN.Controls.Add(this.label5);
            this.panOldPIN.Controls.Add(this.lblCountryCode);
            this.panOldPIN.Controls.Add(this.lblAgentText);
            this.panOldPIN.Controls.Add(this.dotted1);
            this.panOldPIN.Dock = System.Windows.Forms.DockStyle.Top;
            this.panOldPIN.Location = new System.Drawing.Point(0, 0);
            this.panOldPIN.Name = "panOldPIN";
            this.panOldPIN.Size = new System.Drawing.Size(240, 28);
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtUserId.Location = new System.Drawing.Point(136, 2);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(100, 23);
            this.txtUserId.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.WindowText;
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(3, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 17);
            this.label5.Text = "A";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCountryCode
            // 
            this.lblCountryCode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCountryCode.Location = new System.Drawing.Point(106, 3);
            this.lblCountryCode.Name = "lblCountryCode";
            this.lblCountryCode.Size = new System.Drawing.Size(25, 19);
            this.lblCountryCode.Text = "GB";
            // 
            // lblAgentText
            // 
            this.lblAgentText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblAgentText.Location = new System.Drawing.Point(21, 4);
            this.lblAgentText.Name = "lblAgentText";
            this.lblAgentText.Size = new System.Drawing.Size(19, 19);
            this.lblAgentText.Text = "ID";
            // 
            // dotted1
            // 
            this.dotted1.Location = new System.Drawing.Point(0, 27);
            this.dotted1.Name = "dotted1";
            this.dotted1.Size = new System.Drawing.Size(239, 1);
            this.dotted1.TabIndex = 6;
            // 
            // panConfirmChange
            // 
            this.panConfirmChange.Controls.Add(this.txtConfirmChange);
            this.panConfirmChange.Controls.Add(this.lblName);
            this.panConfirmChange.Controls.Add(this.lblChangePINText);
            this.panConfirmChange.Controls.Add(this.dotted2);
            this.panConfirmChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.panConfirmChange.Location = new System.Drawing.Point(0, 28);
            this.panConfirmChange.Name = "panConfirmChange";
            this.panConfirmChange.Size = new System.Drawing.Size(240, 26);
            this.panConfirmChange.Visible = false;
            // 
            // txtConfirmChange
            // 
            this.txtConfirmChange.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtConfirmChange.Location = new System.Drawing.Point(211, 2);
            this.txtConfirmChange.Name = "txtConfirmChange";
            this.txtConfirmChange.Size = new System.Drawing.Size(25, 23);
            this.txtConfirmChange.TabIndex = 2;
            this.txtConfirmChange.Text = "?";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblName.Location = new System.Drawing.Point(77, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(133, 18);
            this.lblName.Text = "Name";
            // 
            // lblChangePINText
            // 
            this.lblChangePINText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblChangePINText.Location = new System.Drawing.Point(1, 4);
            this.lblChangePINText.Name = "lblChangePINText";
            this.lblChangePINText.Size = new System.Drawing.Size(77, 19);
            this.lblChangePINText.Text = "Change PIN ";
            // 
            // dotted2
            // 
            this.dotted2.Location = new System.Drawing.Point(0, 27);
            this.dotted2.Name = "dotted2";
            this.dotted2.Size = new System.Drawing.Size(239, 1);
            this.dotted2.TabIndex = 5;
            // 
            // panDetail
            // 
            this.panDetail.Controls.Add(this.txtConfirmPIN);
            this.panDetail.Controls.Add(this.lblNewPINText);
            this.panDetail.Controls.Add(this.txtNewPIN);
            this.panDetail.Controls.Add(this.lblConfirmPINText);
            this.panDetail.Controls.Add(this.dotted3);
            this.panDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDetail.Location = new System.Drawing.Point(0, 54);
            this.panDetail.Name = "panDetail";
            this.panDetail.Size = new System.Drawing.Size(240, 53);
            this.panDetail.Visible = false;
            // 
            // txtConfirmPIN
            // 
            this.txtConfirmPIN.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtConfirmPIN.Location = new System.Drawing.Point(136, 26);
            this.txtConfirmPIN.Name = "txtConfirmPIN";
            this.txtConfirmPIN.Size = new System.Drawing.Size(100, 23);
            this.txtConfirmPIN.TabIndex = 3;
            // 
            // lblNewPINText
            // 
            this.lblNewPINText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblNewPINText.Location = new System.Drawing.Point(3, 4);
            this.lblNewPINText.Name = "lblNewPINText";
            this.lblNewPINText.Size = new System.Drawing.Size(84, 19);
            this.lblNewPINText.Text = "New PIN";
            // 
            // txtNewPIN
            // 
            this.txtNewPIN.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtNewPIN.Location = new System.Drawing.Point(136, 2);
            this.txtNewPIN.Name = "txtNewPIN";
            this.txtNewPIN.Size = new System.Drawing.Size(100, 23);
            this.txtNewPIN.TabIndex = 2;
            // 
            // lblConfirmPINText
            // 
            this.lblConfirmPINText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblConfirmPINText.Location = new System.Drawing.Point(3, 26);
            this.lblConfirmPINText.Name = "lblConfirmPINText";
            this.lblConfirmPINText.Size = new System.Drawing.Size(84, 19);
            this.lblConfirmPINText.Text = "Confirm PIN";
            // 
            // dotted3
            // 
            this.dotted3.Location = new System.Drawing.Point(0, 52);
            this.dotted3.Name = "dotted3";
            this.dotted3.Size = new System.Drawing.Size(239, 1);
            this.dotted3.TabIndex = 6;
            // 
            // panResult
            // 
            this.panResult.Controls.Add(this.lblResult);
            this.panResult.Controls.Add(this.dotted4);
            this.panResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.panResult.Location = new System.Drawing.Point(0, 107);
            this.panResult.Name = "panResult";
            this.panResult.Size = new System.Drawing.Size(240, 158);
            this.panResult.Visible = false;
            // 
            // lblResult
            // 
            this.lblResult.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblResult.Location = new System.Drawing.Point(10, 4);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(220, 18);
            this.lblResult.Text = "Reset Failed";
            this.lblResult.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dotted4
            // 
            this.dotted4.Location = new System.Drawing.Point(0, 23);
            this.dotted4.Name = "dotted4";
            this.dotted4.Size = new System.Drawing.Size(239, 1);
            this.dotted4.TabIndex = 1;
            // 
            // ResetPIN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panResult);
            this.Controls.Add(this.panDetail);
            this.Controls.Add(this.panConfirmChange);
            this.Controls.Add(this.panOldPIN);
            this.Name = "ResetPIN";
            this.Size = new System.Drawing.Size(240, 297);
            this.panOldPIN.ResumeLayout(false);
            this.panConfirmChange.ResumeLayout(false);
            this.panDetail.ResumeLayout(false);
            this.panResult.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panOldPIN;
        private System.Windows.Forms.Label lblAgentText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted1;
        private System.Windows.Forms.Label lblCountryCode;
        private System.Windows.Forms.Panel panConfirmChange;
        private System.Windows.Forms.Label lblChangePINText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted2;
        private System.Windows.Forms.Panel panDetail;
        private System.Windows.Forms.Label lblNewPINText;
        private System.Windows.Forms.Label lblConfirmPINText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted3;
        private System.Windows.Forms.Panel panResult;
        private System.Windows.Forms.Label lblResult;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted4;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label5;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtUserId;
        private YesNoTextBox txtConfirmChange;
        private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtConfirmPIN;
        private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtNewPIN;
    }
}
