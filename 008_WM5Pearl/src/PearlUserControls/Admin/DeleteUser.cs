/*
 * Screen for deleting a user in three stages: enter an ID, confirm the looked-up name with Y, then
 * see a success panel. Both text boxes route key presses to txt_KeyPress, which acts only on Enter
 * and Backspace and uses isLookedUp, isChangeConfirmed and isChangeCompleted to decide the stage.
 * LookupUser reveals the confirm panel, SendDeleteRequest performs the deletion, and HandleKeys
 * handles only the back key. Setup happens in the constructor, so OnActivate does nothing.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls.Display;
using WM5PearlClassLibrary;
using static WM5PearlClassLibrary.Settings;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.Admin
{
    /// <summary>
    /// Looks up a user and confirms change
    /// </summary>
    public class DeleteUser : BaseControl, IHandleKeys
    {
        private const string HDR_PAGE_NUM = "20";

        #region Member Variables and Initialisation

        //users can't press enter on blank field

        //users can press back to go to the other stage of screen.

        private System.ComponentModel.IContainer components;
        private ScalingPictureBox picTick;
        private Label lblPinChangedText;
        private Panel panSuccess;
        private Label lblChangePINText;
        private DottedLineBox lblUline2;
        private Label lblName;
        private YesNoTextBox txtConfirmChange;
        private Panel panConfirmChange;
        private DottedLineBox lblUline1;
        private Label lblAgentText;
        private TextBox txtUserId;
        private Label lblCountryCode;
        private Label label5;
        private Panel panUserId;

        /// <summary>
        /// Stage flags: isLookedUp is set after a successful lookup, isChangeConfirmed once Enter
        /// is pressed on Y, and isChangeCompleted after the delete succeeds.
        /// </summary>
        private bool isLookedUp;
        private bool isChangeConfirmed;
        private bool isChangeCompleted;

        #endregion

        #region Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panUserId = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCountryCode = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.lblAgentText = new System.Windows.Forms.Label();
            this.lblUline1 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panConfirmChange = new System.Windows.Forms.Panel();
            this.txtConfirmChange = new YesNoTextBox(this.components);
            this.lblName = new System.Windows.Forms.Label();
            this.lblUline2 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblChangePINText = new System.Windows.Forms.Label();
            this.panSuccess = new System.Windows.Forms.Panel();
            this.lblPinChangedText = new System.Windows.Forms.Label();
            this.picTick = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.panUserId.SuspendLayout();
            this.panConfirmChange.SuspendLayout();
            this.panSuccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // panUserId
            // 
            this.panUserId.Controls.Add(this.label5);
            this.panUserId.Controls.Add(this.lblCountryCode);
            this.panUserId.Controls.Add(this.txtUserId);
            this.panUserId.Controls.Add(this.lblAgentText);
            this.panUserId.Controls.Add(this.lblUline1);
            this.panUserId.Dock = System.Windows.Forms.DockStyle.Top;
            this.panUserId.Location = new System.Drawing.Point(0, 0);
            this.panUserId.Name = "panUserId";
            this.panUserId.Size = new System.Drawing.Size(240, 28);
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
            this.lblCountryCode.Location = new System.Drawing.Point(93, 4);
            this.lblCountryCode.Name = "lblCountryCode";
            this.lblCountryCode.Size = new System.Drawing.Size(25, 18);
            this.lblCountryCode.Text = "GB";
            // 
            // txtUserId
            // 
            this.txtUserId.AcceptsReturn = true;
            this.txtUserId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtUserId.Location = new System.Drawing.Point(123, 2);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(113, 23);
            this.txtUserId.TabIndex = 1;
            // 
            // lblAgentText
            // 
            this.lblAgentText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblAgentText.Location = new System.Drawing.Point(21, 4);
            this.lblAgentText.Name = "lblAgentText";
            this.lblAgentText.Size = new System.Drawing.Size(65, 19);
            this.lblAgentText.Text = "Delete ID";
            // 
            // lblUline1
            // 
            this.lblUline1.Location = new System.Drawing.Point(0, 26);
            this.lblUline1.Name = "lblUline1";
            this.lblUline1.Size = new System.Drawing.Size(239, 1);
            // 
            // panConfirmChange
            // 
            this.panConfirmChange.Controls.Add(this.txtConfirmChange);
            this.panConfirmChange.Controls.Add(this.lblName);
            this.panConfirmChange.Controls.Add(this.lblUline2);
            this.panConfirmChange.Controls.Add(this.lblChangePINText);
            this.panConfirmChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.panConfirmChange.Location = new System.Drawing.Point(0, 28);
            this.panConfirmChange.Name = "panConfirmChange";
            this.panConfirmChange.Size = new System.Drawing.Size(240, 30);
            this.panConfirmChange.Visible = false;
            // 
            // txtConfirmChange
            // 
            this.txtConfirmChange.Location = new System.Drawing.Point(207, 2);
            this.txtConfirmChange.Name = "txtConfirmChange";
            this.txtConfirmChange.Size = new System.Drawing.Size(29, 23);
            this.txtConfirmChange.TabIndex = 2;
            this.txtConfirmChange.Text = "?";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblName.Location = new System.Drawing.Point(49, 4);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(158, 18);
            this.lblName.Text = "A Customer";
            // 
            // lblUline2
            // 
            this.lblUline2.Location = new System.Drawing.Point(0, 28);
            this.lblUline2.Name = "lblUline2";
            this.lblUline2.Size = new System.Drawing.Size(239, 1);
            // 
            // lblChangePINText
            // 
            this.lblChangePINText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblChangePINText.Location = new System.Drawing.Point(1, 4);
            this.lblChangePINText.Name = "lblChangePINText";
            this.lblChangePINText.Size = new System.Drawing.Size(46, 18);
            this.lblChangePINText.Text = "Delete";
            // 
            // panSuccess
            // 
            this.panSuccess.Controls.Add(this.lblPinChangedText);
            this.panSuccess.Controls.Add(this.picTick);
            this.panSuccess.Location = new System.Drawing.Point(0, 58);
            this.panSuccess.Name = "panSuccess";
            this.panSuccess.Size = new System.Drawing.Size(240, 32);
            this.panSuccess.Visible = false;
            // 
            // lblPinChangedText
            // 
            this.lblPinChangedText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPinChangedText.Location = new System.Drawing.Point(35, 8);
            this.lblPinChangedText.Name = "lblPinChangedText";
            this.lblPinChangedText.Size = new System.Drawing.Size(105, 16);
            this.lblPinChangedText.Text = "ID Deleted";
            // 
            // picTick
            // 
            this.picTick.Location = new System.Drawing.Point(0, 2);
            this.picTick.Name = "picTick";
            this.picTick.ResourceName = "bigtick.gif";
            this.picTick.Size = new System.Drawing.Size(31, 31);
            this.picTick.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // DeleteUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panSuccess);
            this.Controls.Add(this.panConfirmChange);
            this.Controls.Add(this.panUserId);
            this.Name = "DeleteUser";
            this.panUserId.ResumeLayout(false);
            this.panConfirmChange.ResumeLayout(false);
            this.panSuccess.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public DeleteUser()
        {
            InitializeComponent();
            // Runs once at construction and registers the key handlers; OnActivate below does not
            // repeat it.
            SetupForm();
        }

        protected override void OnActivate(PageActivateEventArgs e)
        {
        }
        /// <summary>
        /// Sets up the form for deleting a user.
        /// </summary>
        private void SetupForm()
        {
            OnScreenOpened(null, HDR_PAGE_NUM, true);
            lblCountryCode.Text = Config.CurrentDevice.Country.CountryId;

            txtUserId.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtConfirmChange.KeyPress += new KeyPressEventHandler(txt_KeyPress);
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any other key is ignored here and left to the text box.
            if (!WM5PearlClassLibrary.Settings.KeyMappings.IsEnterChar(e.KeyChar) && !WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
                return;

            bool isBackspaceHandlingRequired = false;
            bool isBackspaceMoveRequired = false;

            System.Windows.Forms.TextBox txt = (System.Windows.Forms.TextBox)sender;
            System.Windows.Forms.TextBox txtEnter = null;
                // Each box gets its own settings: txtUserId ignores Backspace, while on
                // txtConfirmChange Backspace may return focus to txtUserId and hide the confirm
                // panel. Other senders are ignored.
                switch (txt.Name)
                {
                    case "txtUserId":
                        txtEnter = null;
                        break;
                    case "txtConfirmChange":
                        txtEnter = txtUserId;
                        isBackspaceHandlingRequired = true;
                        isBackspaceMoveRequired = true;
                        break;
                    default: return;
                }

            if (WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar) && !isBackspaceHandlingRequired)
                return;

            if (WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
            {
                // Only an empty confirm box steps back: focus returns to the ID box, the lookup is
                // cleared, and the confirm panel, which is its parent, is hidden.
                if (txt.Text.Trim() == string.Empty)
                {
                    txtEnter.Focus();
                    if (txt.Name == "txtConfirmChange")
                        isLookedUp = false;

                    if (isBackspaceMoveRequired)
                        txt.Parent.Visible = false;
                }
                return;

            }

            // After a successful delete, any Enter leaves the screen.
            if (isChangeCompleted)
            {
                NavigateTo(new NavigationParameters());
                this.Dispose();
                return;
            }

            System.Windows.Forms.TextBox t = (System.Windows.Forms.TextBox)sender;
            // Enter on a blank box does nothing, so no lookup runs for an empty ID.
            if (t.Text.Trim() == string.Empty)
                return;

            //Look up if not yet so.
            if (! isLookedUp || txt == txtUserId)
            {
                // Enter on a non-empty ID box repeats the lookup and resets the confirm box to
                // "?", so a new user needs a fresh Y.
                if (txtUserId.Text.Trim() != "")
                {
                    isLookedUp = false;
                    txtConfirmChange.Text="?";
                    LookupUser();
                }
                return;
            }

            //If the confirm field hasn't been set to y
            if (!isChangeConfirmed && !ConfirmChangedBoxSetToConfirmed())
            {
                //Set to hide and reset the pages
                panConfirmChange.Visible = false;
                // Anything other than Y cancels: the screen resets to an empty ID box and the
                // lookup flag is cleared.
                txtUserId.Text = "";
                txtUserId.Focus();
                txtConfirmChange.Text="?";
                isLookedUp = false;
                return;
            }

            //If the confirm field has been set to "Y",
            //delete the user
            else if (!isChangeConfirmed && ConfirmChangedBoxSetToConfirmed())
            {
                //User has hit enter after setting the box to "Y"
                isChangeConfirmed = true;
                // The flag is set before the request is sent, so SendDeleteRequest runs on the
                // first Enter with Y.
                SendDeleteRequest();
                return;
            }


        }


        /// <summary>
        /// Checks if the confirm field is set to Y
        /// </summary>
        /// <returns>true if set else false.</returns>
        private bool ConfirmChangedBoxSetToConfirmed()
        {
            // The text is trimmed and upper-cased, so "y", "Y" and " Y " all confirm.
            return (txtConfirmChange.Text.Trim().ToUpper() == "Y");
        }
        /// <summary>
        /// Looks up the user.
        /// </summary>
        private void LookupUser()
        {
            try
            {
                string fullName = User.LookupUser(lblCountryCode.Text, txtUserId.Text.Trim()).FullName;
                isLookedUp = true;
                // Reached only if LookupUser returns; on failure the error is shown and isLookedUp
                // stays false.
                panConfirmChange.Visible = true;
                lblName.Text = CommonFunctions.ConvertName(fullName) + " ?";
                txtConfirmChange.Focus();
                // Selecting the "?" lets the next typed character replace it.
                txtConfirmChange.SelectAll();
                
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
                return;
            }
        }
        /// <summary>
        /// Sends the delete user request.
        /// </summary>
        private void SendDeleteRequest()
        {
            try
            {
                User.DeleteUser(lblCountryCode.Text, txtUserId.Text.Trim());
                panSuccess.Visible = true;
                // Disabling the ID panel stops edits to the deleted ID; the next Enter on the
                // confirm box navigates away.
                isChangeCompleted = true;
                panUserId.Enabled = false;
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
                return;
            }
        }

        #region IHandleKeys Members

        /// <summary>
        /// Handle back key mappings
        /// </summary>
        /// <param name="e">Arguments for Key press.</param>
        public void HandleKeys(KeyPressEventArgs e)
        {
            // Only the back key is handled here, and it disposes the screen at any stage.
            if (GoBack(e.KeyChar))
            {
                e.Handled = true;
                this.Dispose();
            }
        }
        #endregion
    }
}
