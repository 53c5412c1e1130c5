/*
 * Resets another user's PIN in three stages on one screen: enter a user ID to look up and show the
 * name, confirm with Y, then type the new PIN twice. All four input boxes share one KeyPress
 * handler, txt_KeyPress, which acts only on Enter and Backspace and uses the stage flags and the
 * looked-up ID to decide which stage runs. LookupUser and SendResetPINRequest call the user
 * services, reveal the next panel and advance the flags. After a successful reset, a further Enter
 * navigates away and disposes the control, while HandleKeys disposes it on a go-back key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Settings;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls
{
    public class ResetPIN : BaseControl, IHandleKeys
    {
        /// <summary>
        /// Page number handed to OnScreenOpened when the header is set up.
        /// </summary>
        private const string HDR_PAGE_NUM = "20";

        #region form controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panOldPIN;
        private System.Windows.Forms.Label lblAgentText;
        private System.Windows.Forms.Label lblUline1;
        private System.Windows.Forms.Label lblCountryCode;
        private System.Windows.Forms.Panel panConfirmChange;
        private System.Windows.Forms.Label lblChangePINText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panDetail;
        private System.Windows.Forms.Label lblNewPINText;
        private System.Windows.Forms.Label lblConfirmPINText;
        private System.Windows.Forms.Label lblULine3;
        private System.Windows.Forms.Panel panResult;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label5;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtUserId;
        private YesNoTextBox txtConfirmChange;
        private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtConfirmPIN;
        private WM5Pearl.PearlUserControls.Input.PasswordTextBox txtNewPIN;

        #endregion

        /// <summary>
        /// Stage flags for txt_KeyPress, set in turn by a successful lookup, by the Y confirmation
        /// and by a successful reset; lookedUpId keeps the ID used in the last lookup, so editing
        /// the ID forces a new lookup.
        /// </summary>
        private bool IsLookedUp;
        private bool IsChangeConfirmed;
        private bool IsChangeCompleted;
        private string lookedUpId;

        #region form routines

        public ResetPIN()
        {
            InitializeComponent();
            SetupForm();
        }

        protected override void OnActivate(PageActivateEventArgs e)
        {
        }

		/// <summary>
		/// Runs from the constructor after InitializeComponent, so the labels and boxes it touches
		/// already exist.
		/// </summary>
		private void SetupForm()
        {
            //set header details on screen
            OnScreenOpened(null, HDR_PAGE_NUM, true);

            //set country code
            lblCountryCode.Text = Config.CurrentDevice.Country.CountryId;

            //create handler for keypress
            txtUserId.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtConfirmChange.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtNewPIN.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtConfirmPIN.KeyPress += new KeyPressEventHandler(txt_KeyPress);
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            bool prevTextIsOldText = false;
            bool lookupReqd = false;

            //if not hit enter or back, return
            if ((!KeyMappings.IsEnterChar(e.KeyChar)) && (!KeyMappings.IsBackspaceChar(e.KeyChar)))
            {
                return;
            }

            TextBox txt = (TextBox)sender;
            TextBox PrevTextBox = null;
            TextBox NextTextBox = null;

            // PrevTextBox is where Enter moves focus when it is set (only txtNewPIN, which moves
            // on to txtConfirmPIN); NextTextBox is where Backspace returns to. Boxes with any
            // other name are ignored.
            switch (txt.Name)
            {
                case "txtUserId":
                    PrevTextBox = null;
                    NextTextBox = null;
                    break;
                case "txtConfirmChange":
                    PrevTextBox = null;
                    NextTextBox = txtUserId;
                    prevTextIsOldText = true;
                    lookupReqd = true;
                    break;
                case "txtNewPIN":
                    PrevTextBox = txtConfirmPIN;
                    NextTextBox = null;
                    break;
                case "txtConfirmPIN":
                    PrevTextBox = null;
                    NextTextBox = txtNewPIN;
                    break;
                default:
                    return;
            }

            //only go back from a field that allows it
            if ((KeyMappings.IsBackspaceChar(e.KeyChar)) && (!prevTextIsOldText))
                return;

            //if backspace, go to previous field, set form as appropriate
            if (KeyMappings.IsBackspaceChar(e.KeyChar))
            {
                // KeyPress fires before the character is removed, so this goes back only when the
                // box was already empty; otherwise the backspace edits the text normally.
                if ((txt.Text.Trim() == ""))
                {
                    //go to the previous field
                    NextTextBox.Focus();
                    if (txt.Name == "txtConfirmChange") IsLookedUp = false;
                    // Hiding panConfirmChange and clearing IsLookedUp makes the next Enter on the
                    // ID repeat the lookup.
                    if (lookupReqd) txt.Parent.Visible = false;
                }
                return;
            }

            //if enter and there is no data against the text box, return
            if ((txt.Text.Trim() == string.Empty))
            {
                return;
            }

            //if change competed, return to main menu
            if (IsChangeCompleted)
            {
				//close current control
				NavigateTo(new NavigationParameters(this, "", null, null, false, false));
				this.Dispose();
				return;
            }
            //if not looked up, or the user ID changed since, look up and display details
            else if (!IsLookedUp || txtUserId.Text.Trim() != lookedUpId)
            {
                if (txtUserId.Text.Trim() != "")
                {
                    LookupUser();
                    txtConfirmChange.Focus();
                    txtConfirmChange.SelectAll();
                }
                return;
            }
            //if not confirmed, then confirm intention to change and send details if confirmed
            else if (!IsChangeConfirmed && txtConfirmChange.Text.Trim() != "Y")
            {
                return;
            }
            //if not confirmed, then confirm intention to change and send details if confirmed
            else if (!IsChangeConfirmed && txtConfirmChange.Text.Trim() == "Y")
            {
                IsChangeConfirmed = true;
                panDetail.Visible = true;
                txtNewPIN.Focus();
                return;
            }
            else if (PrevTextBox == null)
            {
                if ((txtNewPIN.Text.Trim() != "") && (txtConfirmPIN.Text.Trim() != "")
                    && (PrevTextBox == null))
                {
                    if (txtNewPIN.Text.Trim() != txtConfirmPIN.Text.Trim())
                    {
                        txtNewPIN.Text = string.Empty;
                        txtConfirmPIN.Text = string.Empty;
                        txtNewPIN.Focus();
                        return;
                    }
                    SendResetPINRequest();
                }
                return;
            }
            if(PrevTextBox==null) return;
            // Enter in txtNewPIN moves on to txtConfirmPIN.
            PrevTextBox.Focus();
        }

        /// <summary>
        /// Looks up the name using the country shown on screen and the trimmed ID. The flags and
        /// panels change only if the lookup returns; on an exception the stage stays as it was and
        /// the error is shown.
        /// </summary>
        private void LookupUser()
        {
            try
            {
                string name = Settings.CurrentUser.LookupUser(lblCountryCode.Text, txtUserId.Text.Trim());
                IsLookedUp = true;
                lookedUpId = txtUserId.Text.Trim();
                IsChangeConfirmed = false;
                panDetail.Visible = false;
                // The converted name followed by "?" forms the question answered in
                // txtConfirmChange.
                lblName.Text = VelreNexUtilities.CommonFunctions.ConvertName(name) + "?";
                panConfirmChange.Visible = true;
            }
            catch (Exception ex)
            {
                //handle exception
                WM5PearlError.ShowError(ex);
            }
        }

        /// <summary>
        /// Sends the reset for the device's country, the trimmed ID and the trimmed new PIN. On
        /// success, IsChangeCompleted makes the next Enter leave the screen, and panOldPIN is
        /// disabled so the ID can no longer be edited. On an exception nothing changes and the user
        /// can retry.
        /// </summary>
        private void SendResetPINRequest()
        {
            try
            {
                WM5PearlClassLibrary.User.ResetPassword(Config.CurrentDevice.Country.CountryId, txtUserId.Text.Trim(),
                    txtNewPIN.Text.Trim());

                panConfirmChange.Visible = false;
                panDetail.Visible = false;
                IsChangeCompleted = true;
                panOldPIN.Enabled = false;
                lblResult.Text = "Success";
                panResult.Visible = true;
                txtNewPIN.Focus();
            }
            catch (Exception ex)
            {
                //handle exception
                WM5PearlError.ShowError(ex);
            }
        }

        /// <summary>
        /// Disposes the control on a go-back key and marks that key handled; other keys are not
        /// touched here.
        /// </summary>
        public void HandleKeys(KeyPressEventArgs e)
        {
            if (GoBack(e.KeyChar))
            {
                //close current control
                e.Handled = true;

                this.Dispose();
            }
        }

        #endregion

        #region auto-generated

        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support -- do not modify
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
            this.lblUline1 = new System.Windows.Forms.Label();
            this.panConfirmChange = new System.Windows.Forms.Panel();
            this.txtConfirmChange = new WM5Pearl.PearlUserControls.YesNoTextBox(this.components);
            this.lblName = new System.Windows.Forms.Label();
            this.lblChangePINText = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panDetail = new System.Windows.Forms.Panel();
            this.txtConfirmPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
            this.lblNewPINText = new System.Windows.Forms.Label();
            this.txtNewPIN = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
            this.lblConfirmPINText = new System.Windows.Forms.Label();
            this.lblULine3 = new System.Windows.Forms.Label();
            this.panResult = new System.Windows.Forms.Panel();
            this.lblResult = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panOldPIN.SuspendLayout();
            this.panConfirmChange.SuspendLayout();
            this.panDetail.SuspendLayout();
            this.panResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtUserId.Location = new System.Drawing.Point(136, 2);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(100, 23);
            this.txtUserId.TabIndex = 2;
            // 
            // panOldPIN
            // 
            this.panOldPIN.Controls.Add(this.txtUserId);
            this.panOldPIN.Controls.Add(this.label5);
            this.panOldPIN.Controls.Add(this.lblCountryCode);
            this.panOldPIN.Controls.Add(this.lblAgentText);
            this.panOldPIN.Controls.Add(this.lblUline1);
            this.panOldPIN.Dock = DockStyle.Top;
            this.panOldPIN.Location = new System.Drawing.Point(0, 0);
            this.panOldPIN.Name = "panOldPIN";
            this.panOldPIN.Size = new System.Drawing.Size(240, 27);
            // 
            // label5
            // 
            this.label5.BackColor = SystemColors.WindowText;
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label5.Location = new System.Drawing.Point(3, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 17);
            this.label5.Text = "A";
            this.label5.ForeColor = Color.White;
            // 
            // lblCountryCode
            // 
            this.lblCountryCode.Font = new Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCountryCode.Location = new Point(106, 3);
            this.lblCountryCode.Name = "lblCountryCode";
            this.lblCountryCode.Size = new Size(25, 19);
            this.lblCountryCode.Text = "GB";
            // 
            // lblAgentText
            // 
            this.lblAgentText.Font = new Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblAgentText.Location = new Point(21, 4);
            this.lblAgentText.Name = "lblAgentText";
            this.lblAgentText.Size = new Size(19, 19);
            this.lblAgentText.Text = "ID";
            // 
            // lblUline1
            // 
            this.lblUline1.Font = new Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline1.Location = new Point(0, 17);
            this.lblUline1.Name = "lblUline1";
            this.lblUline1.Size = new Size(239, 12);
            this.lblUline1.Text = ".........................................................................................";
            this.lblUline1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panConfirmChange
            // 
            this.panConfirmChange.Controls.Add(this.txtConfirmChange);
            this.panConfirmChange.Controls.Add(this.lblName);
            this.panConfirmChange.Controls.Add(this.lblChangePINText);
            this.panConfirmChange.Controls.Add(this.label3);
            this.panConfirmChange.Dock = DockStyle.Top;
            this.panConfirmChange.Location = new System.Drawing.Point(0, 27);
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
            this.lblName.Font = new Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblName.Location = new Point(77, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(133, 18);
            this.lblName.Text = "Name";
            // 
            // lblChangePINText
            // 
            this.lblChangePINText.Font = new Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblChangePINText.Location = new Point(1, 4);
            this.lblChangePINText.Name = "lblChangePINText";
            this.lblChangePINText.Size = new Size(77, 19);
            this.lblChangePINText.Text = "Change PIN " ;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(0, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(239, 12);
            this.label3.Text = ".........................................................................................";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panDetail
            // 
            this.panDetail.Controls.Add(this.txtConfirmPIN);
            this.panDetail.Controls.Add(this.lblNewPINText);
            this.panDetail.Controls.Add(this.txtNewPIN);
            this.panDetail.Controls.Add(this.lblConfirmPINText);
            this.panDetail.Controls.Add(this.lblULine3);
            this.panDetail.Dock = DockStyle.Top;
            this.panDetail.Location = new System.Drawing.Point(0, 53);
            this.panDetail.Name = "panDetail";
            this.panDetail.Size = new System.Drawing.Size(240, 51);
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
            this.lblNewPINText.Font = new Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblNewPINText.Location = new Point(3, 4);
            this.lblNewPINText.Name = "lblNewPINText";
            this.lblNewPINText.Size = new Size(84, 19);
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
            this.lblConfirmPINText.Font = new Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblConfirmPINText.Location = new Point(3, 26);
            this.lblConfirmPINText.Name = "lblConfirmPINText";
            this.lblConfirmPINText.Size = new Size(84, 19);
            this.lblConfirmPINText.Text = "Confirm PIN";
            // 
            // lblULine3
            // 
            this.lblULine3.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblULine3.Location = new System.Drawing.Point(0, 42);
            this.lblULine3.Name = "lblULine3";
            this.lblULine3.Size = new System.Drawing.Size(239, 12);
            this.lblULine3.Text = ".........................................................................................";
            this.lblULine3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panResult
            // 
            this.panResult.Controls.Add(this.lblResult);
            this.panResult.Controls.Add(this.label4);
            this.panResult.Dock = DockStyle.Top;
            this.panResult.Location = new Point(0, 104);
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
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(0, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(239, 12);
            this.label4.Text = ".........................................................................................";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
    }
}
