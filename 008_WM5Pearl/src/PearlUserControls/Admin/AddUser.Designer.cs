namespace WM5Pearl.PearlUserControls.Admin
{
    partial class AddUser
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
            this.lblRoleText = new System.Windows.Forms.Label();
            this.lblRole = new System.Windows.Forms.Label();
            this.lblUline1 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblIDText = new System.Windows.Forms.Label();
            this.lblCountryCode = new System.Windows.Forms.Label();
            this.lblULine2 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblFirstNameText = new System.Windows.Forms.Label();
            this.lblUline3 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblSurnameText = new System.Windows.Forms.Label();
            this.lblULine4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblPINText = new System.Windows.Forms.Label();
            this.lblULine5 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblConfirmPinText = new System.Windows.Forms.Label();
            this.lblUline6 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panSuccess = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox4 = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.txtUserId = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.txtFirstName = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.txtLastName = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.txtPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
            this.txtConfirmPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
            this.panSuccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRoleText
            // 
            this.lblRoleText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblRoleText.Location = new System.Drawing.Point(-1, -2);
            this.lblRoleText.Name = "lblRoleText";
            this.lblRoleText.Size = new System.Drawing.Size(239, 21);
            this.lblRoleText.Text = "Role";
            // 
            // lblRole
            // 
            this.lblRole.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblRole.Location = new System.Drawing.Point(0, 17);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(236, 19);
            this.lblRole.Text = "RSA/Stoker";
            // 
            // lblUline1
            // 
            this.lblUline1.Location = new System.Drawing.Point(2, 37);
            this.lblUline1.Name = "lblUline1";
            this.lblUline1.Size = new System.Drawing.Size(239, 1);
            // 
            // lblIDText
            // 
            this.lblIDText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblIDText.Location = new System.Drawing.Point(0, 39);
            this.lblIDText.Name = "lblIDText";
            this.lblIDText.Size = new System.Drawing.Size(86, 18);
            this.lblIDText.Text = "ID:";
            // 
            // lblCountryCode
            // 
            this.lblCountryCode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCountryCode.Location = new System.Drawing.Point(91, 40);
            this.lblCountryCode.Name = "lblCountryCode";
            this.lblCountryCode.Size = new System.Drawing.Size(33, 18);
            this.lblCountryCode.Text = "GB";
            // 
            // lblULine2
            // 
            this.lblULine2.Location = new System.Drawing.Point(2, 62);
            this.lblULine2.Name = "lblULine2";
            this.lblULine2.Size = new System.Drawing.Size(239, 1);
            // 
            // lblFirstNameText
            // 
            this.lblFirstNameText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblFirstNameText.Location = new System.Drawing.Point(0, 64);
            this.lblFirstNameText.Name = "lblFirstNameText";
            this.lblFirstNameText.Size = new System.Drawing.Size(119, 21);
            this.lblFirstNameText.Text = "First Name";
            // 
            // lblUline3
            // 
            this.lblUline3.Location = new System.Drawing.Point(2, 88);
            this.lblUline3.Name = "lblUline3";
            this.lblUline3.Size = new System.Drawing.Size(239, 1);
            // 
            // lblSurnameText
            // 
            this.lblSurnameText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblSurnameText.Location = new System.Drawing.Point(0, 91);
            this.lblSurnameText.Name = "lblSurnameText";
            this.lblSurnameText.Size = new System.Drawing.Size(119, 20);
            this.lblSurnameText.Text = "Surname";
            // 
            // lblULine4
            // 
            this.lblULine4.Location = new System.Drawing.Point(2, 114);
            this.lblULine4.Name = "lblULine4";
            this.lblULine4.Size = new System.Drawing.Size(239, 1);
            // 
            // lblPINText
            // 
            this.lblPINText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblPINText.Location = new System.Drawing.Point(0, 117);
            this.lblPINText.Name = "lblPINText";
            this.lblPINText.Size = new System.Drawing.Size(118, 20);
            this.lblPINText.Text = "PIN";
            // 
            // lblULine5
            // 
            this.lblULine5.Location = new System.Drawing.Point(2, 140);
            this.lblULine5.Name = "lblULine5";
            this.lblULine5.Size = new System.Drawing.Size(239, 1);
            // 
            // lblConfirmPinText
            // 
            this.lblConfirmPinText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblConfirmPinText.Location = new System.Drawing.Point(0, 143);
            this.lblConfirmPinText.Name = "lblConfirmPinText";
            this.lblConfirmPinText.Size = new System.Drawing.Size(118, 20);
            this.lblConfirmPinText.Text = "Confirm PIN";
            // 
            // lblUline6
            // 
            this.lblUline6.Location = new System.Drawing.Point(2, 166);
            this.lblUline6.Name = "lblUline6";
            this.lblUline6.Size = new System.Drawing.Size(239, 1);
            // 
            // panSuccess
            // 
            this.panSuccess.Controls.Add(this.label1);
            this.panSuccess.Controls.Add(this.pictureBox4);
            this.panSuccess.Location = new System.Drawing.Point(3, 169);
            this.panSuccess.Name = "panSuccess";
            this.panSuccess.Size = new System.Drawing.Size(233, 35);
            this.panSuccess.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(42, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 16);
            this.label1.Text = "User Added";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Location = new System.Drawing.Point(3, 1);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.ResourceName = "bigtick.gif";
            this.pictureBox4.Size = new System.Drawing.Size(31, 31);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new System.Drawing.Point(124, 38);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(113, 23);
            this.txtUserId.TabIndex = 19;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(124, 64);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(113, 23);
            this.txtFirstName.TabIndex = 20;
            this.txtFirstName.TextChanged += new System.EventHandler(this.txtbox_TextChanged);
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(124, 90);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(113, 23);
            this.txtLastName.TabIndex = 21;
            this.txtLastName.TextChanged += new System.EventHandler(this.txtbox_TextChanged);
            // 
            // txtPIN
            // 
            this.txtPIN.Location = new System.Drawing.Point(124, 116);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.PasswordChar = '*';
            this.txtPIN.Size = new System.Drawing.Size(113, 23);
            this.txtPIN.TabIndex = 39;
            // 
            // txtConfirmPIN
            // 
            this.txtConfirmPIN.Location = new System.Drawing.Point(124, 142);
            this.txtConfirmPIN.Name = "txtConfirmPIN";
            this.txtConfirmPIN.PasswordChar = '*';
            this.txtConfirmPIN.Size = new System.Drawing.Size(113, 23);
            this.txtConfirmPIN.TabIndex = 40;
            // 
            // AddUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.txtConfirmPIN);
            this.Controls.Add(this.txtPIN);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(this.txtUserId);
            this.Controls.Add(this.panSuccess);
            this.Controls.Add(this.lblConfirmPinText);
            this.Controls.Add(this.lblUline6);
            this.Controls.Add(this.lblPINText);
            this.Controls.Add(this.lblULine5);
            this.Controls.Add(this.lblSurnameText);
            this.Controls.Add(this.lblULine4);
            this.Controls.Add(this.lblFirstNameText);
            this.Controls.Add(this.lblUline3);
            this.Controls.Add(this.lblCountryCode);
            this.Controls.Add(this.lblIDText);
            this.Controls.Add(this.lblRole);
            this.Controls.Add(this.lblRoleText);
            this.Controls.Add(this.lblUline1);
            this.Controls.Add(this.lblULine2);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.Name = "AddUser";
            this.Size = new System.Drawing.Size(240, 297);
            this.panSuccess.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblRoleText;
        private System.Windows.Forms.Label lblRole;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline1;
        private System.Windows.Forms.Label lblIDText;
        private System.Windows.Forms.Label lblCountryCode;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblULine2;
        private System.Windows.Forms.Label lblFirstNameText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline3;
        private System.Windows.Forms.Label lblSurnameText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblULine4;
        private System.Windows.Forms.Label lblPINText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblULine5;
        private System.Windows.Forms.Label lblConfirmPinText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline6;
        private System.Windows.Forms.Panel panSuccess;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox pictureBox4;
        private System.Windows.Forms.Label label1;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtUserId;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtFirstName;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtLastName;
        private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtPIN;
        private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtConfirmPIN;
    }
}
