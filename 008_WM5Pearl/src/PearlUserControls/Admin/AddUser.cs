/*
 * Form for adding a user under the role chosen on an earlier screen, which it takes from
 * DataCache.LastSelectedRole and then clears. All five text boxes share one key handler. Enter
 * steps forward, Backspace on an empty box steps back, the clear-fields key empties every box, and
 * Enter on the confirm-PIN box sends the request. After a successful add, the success panel shows
 * and IsActionCompleted turns the next Enter into GoBack. OnActivate clears the fields when the
 * last error came from this control type.
 */
using System;
using System.Windows.Forms;

using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls.Input;
using WM5Pearl.PearlUserControls.Display;


using WM5PearlClassLibrary;
using VelreNexUtilities;


namespace WM5Pearl.PearlUserControls.Admin
{
    public partial class AddUser : BaseControl, IHandleKeys
    {
        #region Constants
        private const string HDR_PAGE_NUM = "9";
        #endregion

        #region Member Variables
        /// <summary>
        /// Captured once in SetupForm because DataCache.LastSelectedRole is reset to null there.
        /// </summary>
        private Role selectedRole;
        // This is used to determine the functionality of the ENTER key.
        private bool IsActionCompleted;
        #endregion

        #region Contructor
        /// <summary>
        /// Initilizes a new instance of the <see cref="AddUser"/> class.
        /// </summary>
        public AddUser()
        {
            InitializeComponent();
            // Requires DataCache.LastSelectedRole to be set before construction; a null role fails
            // when its Name is read.
            SetupForm();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Sets up the form.
        /// </summary>
        private void SetupForm()
        {
            lblRole.Text = DataCache.LastSelectedRole.Name;
            selectedRole = DataCache.LastSelectedRole;
            // Clearing the cache means this instance consumes the role; a second AddUser created
            // without a new selection would find null.
            DataCache.LastSelectedRole = null;

            // The country code shown here is also what SendAddUserRequest sends, read back from
            // this label.
            lblCountryCode.Text = Settings.Config.CurrentDevice.Country.CountryId;

            txtUserId.KeyPress +=new KeyPressEventHandler(txt_KeyPress);
            txtFirstName.KeyPress +=new KeyPressEventHandler(txt_KeyPress);
            txtLastName.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            txtPIN.KeyPress +=new KeyPressEventHandler(txt_KeyPress);
            txtConfirmPIN.KeyPress +=new KeyPressEventHandler(txt_KeyPress);
        }

        /// <summary>
        /// Handles the KeyPress event of the textbox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txt_KeyPress(object sender,KeyPressEventArgs e)
        {
            // The clear key is checked before Enter and Backspace, and it resets all boxes
            // whichever one has focus.
            if (Settings.KeyMappings.IsClearFieldsChar(e.KeyChar))
            {
                ClearAllTextBoxes();
                txtUserId.Focus();
            }
            else if ((Settings.KeyMappings.IsEnterChar(e.KeyChar)) || (Settings.KeyMappings.IsBackspaceChar(e.KeyChar)))
            {
                TextBox txtBox = (TextBox) sender;

                TextBox nextTextBox;
                TextBox prevTextBox;
                // Neighbours are chosen by control name and form a ring. From txtUserId, Backspace
                // goes to txtConfirmPIN; from txtConfirmPIN, Enter has no next box and sends the
                // request instead. A sender whose name is not listed is ignored.
                switch (txtBox.Name)
                {
                    case "txtUserId":
                        nextTextBox = txtFirstName;
                        prevTextBox = txtConfirmPIN;
                        break;
                    case "txtFirstName":
                        nextTextBox = txtLastName;
                        prevTextBox = txtUserId;
                        break;
                    case "txtLastName":
                        nextTextBox = txtPIN;
                        prevTextBox = txtFirstName;
                        break;
                    case "txtPIN":
                        nextTextBox = txtConfirmPIN;
                        prevTextBox = txtLastName;
                        break;
                    case "txtConfirmPIN":
                        nextTextBox = null;
                        prevTextBox = txtPIN;
                        break;
                    default:
                        return;
                }

                if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
                {
                    // Backspace only moves focus when the box is blank after trimming, so "  "
                    // counts as empty; otherwise the key is left to edit the text.
                    if(txtBox.Text.Trim()=="")
                        prevTextBox.Focus();
                        
                }
                else if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
                {
                    // Checked first so that once the user is added, Enter on any box leaves rather
                    // than resubmitting.
                    if (IsActionCompleted)
                        GoBack();
                    else if (nextTextBox == null)
                        SendAddUserRequest();
                    else
                        nextTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Sends the add user request.
        /// </summary>
        private void SendAddUserRequest()
        {
            // check if some of the textboxes haven't been filled
            foreach (Control c in this.Controls)
            {
                // Only text boxes directly in this control's Controls collection are checked, and
                // any blank one stops the send with no message.
                if (c is TextBox)
                {
                    if (c.Text.Trim() == "")
                        return;
                }
            }
            // Trimmed values are compared, so "1234 " matches "1234"; on a mismatch both PIN boxes
            // are emptied and focus returns to the first.
            if (txtPIN.Text.Trim() != txtConfirmPIN.Text.Trim())
            {
                txtPIN.Text = String.Empty;
                txtConfirmPIN.Text = String.Empty;
                txtPIN.Focus();
                return;
            }

            try
            {
                // The ID is sent as typed, the country code comes from the label and the role code
                // from the role captured at setup.
                User.AddNewUser(lblCountryCode.Text, txtUserId.Text, 
                                        selectedRole.Code, txtFirstName.Text, 
                                        txtLastName.Text, txtPIN.Text);
                panSuccess.Visible = true;
                // Set only after AddNewUser returns; on an exception the panel stays hidden and
                // Enter on the last box sends again.
                IsActionCompleted = true;
            
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }
        #endregion

        #region IHandleKeys Members
        /// <summary>
        /// Handles the keys.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        public void HandleKeys(KeyPressEventArgs e)
        {
            // GoBack and CheckFieldClear are evaluated independently, so both can mark the key
            // handled; a true GoBack also disposes this control.
            if (GoBack(e.KeyChar))
            {
                e.Handled = true;
                this.Dispose();
            }
            if (CheckFieldClear(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void ClearAllTextBoxes()
        {
            // Walks only the direct children; the success panel holds no text boxes, so nothing
            // inside it needs clearing.
            foreach (Control ctrl in this.Controls)
            {
                TextBox txbox = ctrl as TextBox;
                if (txbox != null)
                {
                    txbox.Text = String.Empty;
                }
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raises the <see cref="E:Activate"/> event.
        /// </summary>
        /// <param name="e">The <see cref="WM5Pearl.PageActivateEventArgs"/> instance containing the event data.</param>
        protected override void OnActivate(PageActivateEventArgs e)
        {

            // When the last error was raised by this control type, the error state is cleared
            // along with the fields and OnScreenOpened is skipped.
            if (DataCache.ErrorSender == this.GetType())
            {
                DataCache.ErrorMessage = String.Empty;
                DataCache.ErrorSender = null;
                ClearAllTextBoxes();
                return;
                
            }
            
            base.OnScreenOpened(null, HDR_PAGE_NUM, true);
        }

        #endregion

        /// <summary>
        /// Makes the selected edittext capital.
        /// </summary>
        /// <param name="txtBox">The TextBox.</param>
        private void ChangeTxtToUpper(TextBox txtBox)
        {
            if (txtBox.Text.Length > 0)
            {
                // Assigning Text moves the caret, so its position is saved and restored: typing
                // "b" after "a" gives "AB" with the caret still at 2.
                int selectIndex = txtBox.SelectionStart;
                txtBox.Text = txtBox.Text.ToUpper();
                txtBox.SelectionStart = selectIndex;
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the txtbox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtbox_TextChanged(object sender, EventArgs e)
        {
            // Wired in the designer only to the first-name and surname boxes, so only those two
            // fields are upper-cased as typed.
            TextBox txtBox = (TextBox)sender;
            ChangeTxtToUpper(txtBox);
           
        }
    }
}
