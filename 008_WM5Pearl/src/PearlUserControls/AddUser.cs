/*
 * A data-entry screen for adding a user under a role chosen earlier: ID, first name, surname, and
 * a PIN typed twice. The constructor builds the controls, then SetupForm takes the role from
 * DataCache and routes key presses from all five text boxes to txt_KeyPress. Enter moves focus
 * forward in a fixed order, and on the last box it submits through SendAddUserRequest. Backspace
 * in an empty box moves focus back. After a successful add, the success panel shows and the next
 * Enter calls GoBack.
 */
using WM5Pearl.Classes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WM5PearlClassLibrary;
using WM5Pearl.PearlUserControls.InformationControls;

namespace WM5Pearl.PearlUserControls
{
    public class AddUser : BaseControl, IHandleKeys
    {
        #region Controls

        /// <summary>
        /// Page number passed to OnScreenOpened whenever the screen is activated without a pending
        /// error from this type.
        /// </summary>
        private const string HDR_PAGE_NUM = "9";
        /// <summary> Required designer variable. </summary>
        private IContainer components = null;

        private Label lblRoleText;
        private Label lblRole;
        private Label lblUline1;
        private Label lblIDText;
        private Label lblCountryCode;
        private Label lblULine2;
        private Label lblFirstNameText;
        private Label lblUline3;
        private Label lblSurnameText;
        private Label lblULine4;
        private Label lblPINText;
        private Label lblULine5;
        private Label lblConfirmPinText;
        private Label lblUline6;
        private Panel panSuccess;
        private PictureBox pictureBox1;
        private PictureBox pictureBox4;
        private PictureBox pictureBox3;
        private PictureBox pictureBox2;
        private Label label1;
        private Input.NumericTextBox txtUserId;
        private Input.AlphaNumericTextBox txtFirstName;
        private Input.AlphaNumericTextBox txtLastName;
        private Input.PasswordTextBox txtPIN;
        private Input.PasswordTextBox txtConfirmPIN;

        #endregion

        /// <summary>
        /// Captured once in SetupForm; its Code is what AddNewUser receives.
        /// </summary>
        private Role selectedRole = null;
        /// <summary>
        /// Set only after AddNewUser returns without throwing; from then on Enter calls GoBack
        /// instead of moving focus.
        /// </summary>
        private bool IsActionCompleted = false;
        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUser));
            this.lblRoleText = new System.Windows.Forms.Label();
            this.lblRole = new System.Windows.Forms.Label();
            this.lblUline1 = new System.Windows.Forms.Label();
            this.lblIDText = new System.Windows.Forms.Label();
            this.lblCountryCode = new System.Windows.Forms.Label();
            this.lblULine2 = new System.Windows.Forms.Label();
            this.lblFirstNameText = new System.Windows.Forms.Label();
            this.lblUline3 = new System.Windows.Forms.Label();
            this.lblSurnameText = new System.Windows.Forms.Label();
            this.lblULine4 = new System.Windows.Forms.Label();
            this.lblPINText = new System.Windows.Forms.Label();
            this.lblULine5 = new System.Windows.Forms.Label();
            this.lblConfirmPinText = new System.Windows.Forms.Label();
            this.lblUline6 = new System.Windows.Forms.Label();
            this.panSuccess = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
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
            this.lblUline1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline1.Location = new System.Drawing.Point(2, 28);
            this.lblUline1.Name = "lblUline1";
            this.lblUline1.Size = new System.Drawing.Size(239, 12);
            this.lblUline1.Text = ".........................................................................................";
            this.lblUline1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblULine2.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblULine2.Location = new System.Drawing.Point(2, 54);
            this.lblULine2.Name = "lblULine2";
            this.lblULine2.Size = new System.Drawing.Size(239, 12);
            this.lblULine2.Text = ".........................................................................................";
            this.lblULine2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblUline3.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline3.Location = new System.Drawing.Point(2, 80);
            this.lblUline3.Name = "lblUline3";
            this.lblUline3.Size = new System.Drawing.Size(239, 12);
            this.lblUline3.Text = ".........................................................................................";
            this.lblUline3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblULine4.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblULine4.Location = new System.Drawing.Point(2, 106);
            this.lblULine4.Name = "lblULine4";
            this.lblULine4.Size = new System.Drawing.Size(239, 12);
            this.lblULine4.Text = ".........................................................................................";
            this.lblULine4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblULine5.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblULine5.Location = new System.Drawing.Point(2, 132);
            this.lblULine5.Name = "lblULine5";
            this.lblULine5.Size = new System.Drawing.Size(239, 12);
            this.lblULine5.Text = ".........................................................................................";
            this.lblULine5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblUline6.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline6.Location = new System.Drawing.Point(2, 158);
            this.lblUline6.Name = "lblUline6";
            this.lblUline6.Size = new System.Drawing.Size(239, 12);
            this.lblUline6.Text = ".........................................................................................";
            this.lblUline6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panSuccess
            // 
            this.panSuccess.Controls.Add(this.label1);
            this.panSuccess.Controls.Add(this.pictureBox4);
            this.panSuccess.Controls.Add(this.pictureBox1);
            this.panSuccess.Controls.Add(this.pictureBox3);
            this.panSuccess.Controls.Add(this.pictureBox2);
            this.panSuccess.Location = new System.Drawing.Point(3, 169);
            this.panSuccess.Name = "panSuccess";
            this.panSuccess.Size = new System.Drawing.Size(239, 18);
            this.panSuccess.Visible = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(63, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 16);
            this.label1.Text = "User Added";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(49, 2);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(15, 14);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(-1, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(15, 15);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(31, 1);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(15, 15);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(14, 1);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(15, 15);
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
            this.BackColor = System.Drawing.Color.White;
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


        /// <summary>
        /// Constructor
        /// </summary>
        public AddUser()
        {
            InitializeComponent();
            SetupForm();
        }

        private void SetupForm()
        {
            // DataCache.LastSelectedRole must be non-null before construction, since its Name is
            // read here.
            lblRole.Text = DataCache.LastSelectedRole.Name;
            selectedRole = DataCache.LastSelectedRole;
            // The cache is emptied after copying, so the role lives only in selectedRole from here
            // on.
            DataCache.LastSelectedRole = null;

            lblCountryCode.Text = Settings.Config.CurrentDevice.Country.CountryId;
            txtUserId.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtFirstName.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtLastName.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtPIN.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtConfirmPIN.KeyPress += new KeyPressEventHandler(txt_KeyPress);

        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The clear key works from any box: it empties every text box and puts focus back on
            // the ID box.
            if (Settings.KeyMappings.IsClearFieldsChar(e.KeyChar))
            {
                ClearAllTextBoxes();
                txtUserId.Focus();
                return;
            }


            // All other characters return here untouched, so normal typing is unaffected.
            if (!Settings.KeyMappings.IsEnterChar(e.KeyChar) && !Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
            {
                return;
            }
            TextBox currentTxtbox = (TextBox)sender;

            TextBox txtNext;
            TextBox txtPrev;

            // Matches on the Name strings assigned in InitializeComponent, so renaming a box drops
            // it to the default case. The ID box's previous box is the confirm PIN box. The
            // confirm PIN box has no next box, which means submit.
            switch (currentTxtbox.Name)
            {
                case "txtUserId":
                    txtNext = txtFirstName;
                    txtPrev = txtConfirmPIN;
                    break;
                case "txtFirstName":
                    txtNext = txtLastName;
                    txtPrev = txtUserId;
                    break;

                case "txtLastName":
                    txtNext = txtPIN;
                    txtPrev = txtFirstName;
                    break;

                case "txtPIN":
                    txtNext = txtConfirmPIN;
                    txtPrev = txtLastName;
                    break;

                case "txtConfirmPIN":
                    txtNext = null;
                    txtPrev = txtPIN;
                    break;
                default:
                    return;
            }



            if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
            {
                // Backspace moves focus back only when the box is blank or holds only spaces. For
                // "12" the character is simply deleted; in an empty first-name box, focus goes to
                // the ID box.
                if (currentTxtbox.Text.Trim() == "")
                {
                    txtPrev.Focus();
                }

            }
            else if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
            {
                // Once a user has been added, Enter in any box leaves the screen rather than
                // advancing.
                if (IsActionCompleted)
                {
                    GoBack();
                    return;
                }


                if (txtNext == null)
                {
                    SendAddUserRequest();
                }
                else
                {
                    txtNext.Focus();
                }

            }

        }

        private void SendAddUserRequest()
        {
            // Scans only direct child controls; any blank or whitespace-only text box stops
            // submission silently, leaving focus where it is.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is TextBox && ctrl.Text.Trim() == "")
                {
                    return;
                }

            }

            // The two PINs are compared after trimming, while txtPIN.Text itself is passed to
            // AddNewUser.
            if (txtPIN.Text.Trim() == txtConfirmPIN.Text.Trim())
            {
                try
                {
                    User.AddNewUser(lblCountryCode.Text, txtUserId.Text, selectedRole.Code, txtFirstName.Text, txtLastName.Text, txtPIN.Text);
                    panSuccess.Visible = true;
                    IsActionCompleted = true;
                }
                catch (Exception exp)
                {
                    // On failure the success panel stays hidden and IsActionCompleted stays false,
                    // so Enter on the confirm box tries again.
                    WM5PearlError.ShowError(exp);
                }
            }
            else
            {
                // A mismatch wipes both PIN boxes and returns focus to the first, leaving the
                // other fields intact.
                txtPIN.Text = string.Empty;
                txtConfirmPIN.Text = string.Empty;
                txtPIN.Focus();
            }
        }

        public void HandleKeys(KeyPressEventArgs e)
        {
            // When the base class's GoBack accepts the key, the event is marked handled and the
            // control disposes itself; the clear-field check below still runs afterwards.
            if (GoBack(e.KeyChar))
            {
                e.Handled = true;
                this.Dispose();
            }

            //Clear all fields
            if (CheckFieldClear(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void ClearAllTextBoxes()
        {
            // Clears every TextBox-derived child, which includes all five input boxes.
            foreach (Control ctrl in Controls)
            {
                if (ctrl is TextBox)
                {
                    ctrl.Text = string.Empty;
                }
            }
        }

        protected override void OnActivate(PageActivateEventArgs e)
        {
            // Activation after an error raised by this type resets the cached error state, clears
            // the fields and skips OnScreenOpened.
            if (DataCache.ErrorSender == this.GetType())
            {

                DataCache.ErrorMessage = string.Empty;
                DataCache.ErrorSender = null;
                ClearAllTextBoxes();
                return;
            }
            else
            {
                OnScreenOpened(null, HDR_PAGE_NUM, true);
            }
        }
        private void ChangeTxtToUpper(TextBox txtBox)
        {
            if (txtBox.Text.Length > 0)
            {
                // Assigning Text moves the caret, so its position is saved and restored to let
                // typing continue where it was.
                int selectStart = txtBox.SelectionStart;
                txtBox.Text = txtBox.Text.ToUpper();
                txtBox.SelectionStart = selectStart;
            }
        }

        /// <summary>
        /// Wired only to the first-name and surname boxes, so those two are forced to upper case as
        /// the user types.
        /// </summary>
        private void txtbox_TextChanged(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            ChangeTxtToUpper(txtBox);
        }
    }
}
