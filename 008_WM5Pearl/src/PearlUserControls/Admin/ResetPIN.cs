/*
 * Resets another user's PIN through a screen of stacked panels that are revealed one step at a
 * time. All four text boxes share one KeyPress handler, which acts only on Enter and Backspace.
 * The steps run in order: look up the entered ID and show the name, confirm with "Y", enter the
 * new PIN twice, send the reset, then navigate away on the next Enter. The flags IsLookedUp,
 * IsChangeConfirmed and IsChangeCompleted, together with lookedUpId, record how far the user has
 * got, and the handler picks the next step by checking them.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls;
using WM5Pearl.PearlUserControls.Display;
using WM5Pearl.PearlUserControls.Input;
using WM5Pearl.Classes;

using VelreNexInterfaces;

using VelreNexMessageLibrary;
using VelreNexUtilities;
using WM5PearlClassLibrary;
using static WM5PearlClassLibrary.Settings;

namespace WM5Pearl.PearlUserControls.Admin
{
    public partial class ResetPIN : BaseControl, IHandleKeys
    {
        private const string HDR_PAGE_NUM = "20";

        /// <summary>
        /// Set by a successful LookupUser and cleared by Backspace on an empty confirm box; while
        /// false, Enter in any box runs the lookup.
        /// </summary>
        private bool IsLookedUp = false;
        private bool IsChangeConfirmed = false;
        private bool IsChangeCompleted = false;
        /// <summary>
        /// The trimmed ID of the last successful lookup. If txtUserId no longer matches it, the
        /// next Enter runs the lookup again, so a reset always targets the name that was shown.
        /// </summary>
        private string lookedUpId;

        public ResetPIN()
        {
            // Must run before SetupForm, which writes to and hooks the controls this creates.
            InitializeComponent();
            SetupForm();
        }

        #region BaseControl

        protected override void OnActivate(PageActivateEventArgs e)
        {
        }
        #endregion

        #region Private Functions

        private void SetupForm()
        {
            OnScreenOpened(null, HDR_PAGE_NUM, true);

            // Reset requests also read the country from Config, so the country shown and the one
            // sent come from the same setting.
            this.lblCountryCode.Text = Config.CurrentDevice.Country.CountryId;

            // The handler picks its behaviour by control Name, so renaming any of these boxes
            // sends it to the default case and the key is ignored.
            this.txtUserId.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            this.txtConfirmChange.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            this.txtNewPIN.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            this.txtConfirmPIN.KeyPress += new KeyPressEventHandler(txt_KeyPress);
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Settings.KeyMappings.IsEnterChar(e.KeyChar) && !Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
            {
                return;
            }

            bool isBackspaceOnEmptyTextBox = false;
            bool isBackspaceOnSearchTextBox = false;
            TextBox currentTextBox = (TextBox)sender;

            TextBox nextFocusTextBox;
            TextBox prevFocusTextBox;

            // For each box, sets where focus goes next or back. Only txtConfirmChange intercepts
            // Backspace; in the other boxes the flags stay false and the key reaches the box
            // unchanged.
            switch (currentTextBox.Name)
            {
                case "txtUserId":
                    nextFocusTextBox = null;
                    prevFocusTextBox = null;
                    isBackspaceOnEmptyTextBox = false;
                    isBackspaceOnSearchTextBox = false;
                    break;
                case "txtConfirmChange":
                    nextFocusTextBox = null;
                    prevFocusTextBox = this.txtUserId;
                    isBackspaceOnEmptyTextBox = true;
                    isBackspaceOnSearchTextBox = true;
                    break;
                case "txtNewPIN":
                    nextFocusTextBox = this.txtConfirmPIN;
                    prevFocusTextBox = null;
                    break;
                case "txtConfirmPIN":
                    nextFocusTextBox = null;
                    prevFocusTextBox = this.txtNewPIN;
                    break;
                default:
                    return;
            }


            if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar) && !isBackspaceOnEmptyTextBox)
            {
                // backspace of a field with contents, let the keypress pass thru
                return;
            }
            else if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
            {
                // On an empty confirm box, focus returns to the ID box, the lookup is discarded
                // and panConfirmChange, the box's parent, is hidden.
                if (currentTextBox.Text.Trim() == string.Empty)
                {
                    prevFocusTextBox.Focus();

                    if (currentTextBox.Name == "txtConfirmChange")
                    {
                        this.IsLookedUp = false;

                    }

                    if (isBackspaceOnSearchTextBox)
                    {
                        currentTextBox.Parent.Visible = false;
                    }

                }
                return;
            }

            if (currentTextBox.Text.Trim() == string.Empty)
            {
                return;    // if the TextBox is empty we don't want to treat the Enter key - don't eat the keystroke!
            }

            // Once the reset has succeeded, any Enter in a non-empty box leaves the screen. The
            // control is disposed after navigating, and the return stops any further work on it.
            if (this.IsChangeCompleted)
            {
                //back to Admin Menu
                NavigationParameters param = new NavigationParameters(this, "", null, null, false, false);
                NavigateTo(param);
                this.Dispose();
                return;
            }

            // Enter in any box runs the lookup while no user is looked up, or when the ID was
            // changed since; a blank ID leaves the screen unchanged.
            if (!this.IsLookedUp || this.txtUserId.Text.Trim() != this.lookedUpId)
            {
                if (this.txtUserId.Text.Trim() != "")
                {
                    LookupUser();
                    this.txtConfirmChange.Focus();
                    // Selecting the placeholder "?" lets the user's answer replace it.
                    this.txtConfirmChange.SelectAll();
                }
                return;
            }

            // The comparison is case-sensitive, so "y" or "N" sends the user back through GoBack.
            if (!this.IsChangeConfirmed && this.txtConfirmChange.Text.Trim() != "Y")
            {
                GoBack();
                return;
            }

            if (!this.IsChangeConfirmed && this.txtConfirmChange.Text.Trim() == "Y")
            {
                this.IsChangeConfirmed = true;
                this.panDetail.Visible = true;
                this.txtNewPIN.Focus();
                return;
            }

            // The PINs are sent from txtConfirmPIN, and also from the ID or confirm box once the
            // change is confirmed; Enter in txtNewPIN only moves focus. Both boxes must be
            // non-empty. The texts are compared after trimming, so "1234" and "1243" clear both
            // boxes, while "1234 " matches "1234".
            if (nextFocusTextBox == null)
            {
                // No more TextBox, process the action
                if (this.txtNewPIN.Text.Trim() != "" && this.txtConfirmPIN.Text.Trim() != "" && nextFocusTextBox == null)
                {
                    if (this.txtNewPIN.Text.Trim() != this.txtConfirmPIN.Text.Trim())
                    {
                        this.txtNewPIN.Text = string.Empty;
                        this.txtConfirmPIN.Text = string.Empty;
                        this.txtNewPIN.Focus();

                    }
                    else
                    {
                        SendResetPINRequest();
                    }
                }
            }
            else
            {
                // Change Focus to Next TextBox
                if (nextFocusTextBox == null)
                {
                    return;
                }
                nextFocusTextBox.Focus();
            }
        }

        /// <summary>
        /// If the lookup throws, the error is shown and every flag keeps its old value, so the next
        /// Enter tries the lookup again.
        /// </summary>
        private void LookupUser()
        {
            try
            {
                string userFullName = User.LookupUser(this.lblCountryCode.Text, this.txtUserId.Text.Trim()).FullName;
                this.IsLookedUp = true;
                this.lookedUpId = this.txtUserId.Text.Trim();
                // A new lookup resets the confirmation and hides the PIN panel, so a changed ID
                // has to be confirmed again.
                this.IsChangeConfirmed = false;
                this.panDetail.Visible = false;
                this.lblName.Text = CommonFunctions.ConvertName(userFullName) + "?";
                this.panConfirmChange.Visible = true;
            }
            catch (Exception e)
            {
                WM5PearlError.ShowError(e);
                return;
            }
        }

        private void SendResetPINRequest()
        {
            try
            {
                // When this runs, txtUserId equals lookedUpId, because any other ID would have
                // sent Enter back to the lookup branch.
                User.ResetPassword(Config.CurrentDevice.Country.CountryId, this.txtUserId.Text.Trim(), this.txtNewPIN.Text.Trim());

                //show the successful result

                this.panConfirmChange.Visible = false;
                this.panDetail.Visible = false;
                this.IsChangeCompleted = true;
                // Disabling the ID panel keeps the ID from being edited after the reset.
                this.panOldPIN.Enabled = false;
                this.lblResult.Text = "Success";
                this.panResult.Visible = true;

                this.txtNewPIN.Focus();
            }
            catch (Exception e)
            {
                // On failure the panels and flags stay as they are, so pressing Enter again
                // retries the reset.
                WM5PearlError.ShowError(e);
                return;
            }
        }

        #endregion

        #region IHandleKeys Members

        public void HandleKeys(KeyPressEventArgs e)
        {
            // When the base GoBack accepts the key, the key is marked handled and the control
            // disposes itself.
            if (GoBack(e.KeyChar))
            {
                e.Handled = true;
                Dispose();
            }
        }

        #endregion

    }
}
