/*
 * A three-step PIN change screen. The user first enters the old PIN, which is checked through
 * CurrentUser. The new PIN panel then appears, and its two boxes must match before ChangePassword
 * is called. On success a confirmation panel is shown, and the next Enter navigates away. All
 * three password boxes share one KeyPress handler, and the IsAuthenticated and IsChangeCompleted
 * flags decide which step an Enter press runs. Each failed check or change request raises the
 * attempt count shown on screen.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5PearlClassLibrary;
using static WM5PearlClassLibrary.Settings;

namespace WM5Pearl.PearlUserControls.Admin
{
    public partial class ChangePIN : BaseControl, IHandleKeys
    {
        private const string HDR_PAGE_NUM = "11";
                                     
        /// <summary>
        /// Set only after the old PIN is accepted, and cleared again by Backspace in an empty new
        /// PIN box; while false, Enter only tries authentication.
        /// </summary>
        private bool IsAuthenticated;
        /// <summary>
        /// Once true, any Enter in a box leaves the screen and disposes the control.
        /// </summary>
        private bool IsChangeCompleted;

        /// <summary>
        /// Counts failed authentication and change calls together; it is never reset here, so both
        /// kinds of failure add to the same shown number.
        /// </summary>
        private int iAttempt;

        public ChangePIN()
        {
            InitializeComponent();
            SetupForm();
        }

        private void SetupForm()
        {
            // The designer makes this label black inside a black 20x20 panel; turning it white at
            // offset (3,2) leaves a black frame around the count.
            lblAttempt.BackColor = System.Drawing.Color.White;

            this.txtOldPIN.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            this.txtNewPIN.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            this.txtConfirmPIN.KeyPress += new KeyPressEventHandler(txt_KeyPress);
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter and Backspace are handled; every other key is left for normal typing in
            // the box.
            if (!Settings.KeyMappings.IsEnterChar(e.KeyChar) && !Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
                return;

            TextBox txt = (TextBox)sender;
            TextBox txtToFocus;
            TextBox txtPrevious;
            // Dispatches on the designer Name strings, so renaming a box without updating these
            // cases makes its keys fall into the default and be ignored.
            switch (txt.Name)
            {
                case "txtOldPIN":
                    txtToFocus = null;
                    txtPrevious = null;
                    break;
                case "txtNewPIN":
                    txtToFocus = txtConfirmPIN;
                    txtPrevious = txtOldPIN;
                    break;
                case "txtConfirmPIN":
                    txtToFocus = null;
                    txtPrevious = txtNewPIN;
                    break;
                default:
                    return;
            }

            // Backspace in an empty box moves back one box. Leaving the new PIN box this way hides
            // the new PIN boxes and clears authentication, so the old PIN must be checked again.
            if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
            {
                if (txt.Text.Trim() == "" && txtPrevious != null)
                {
                    txtPrevious.Focus();
                }

                if (txt.Name == "txtNewPIN" && txt.Text.Trim() == "")
                {
                    panDetail.Visible = false;
                    IsAuthenticated = false;
                }

                return;
            }

            // The flags are tested in a fixed order: completed first, then unauthenticated, then
            // submission.
            if (IsChangeCompleted)
            {
                this.NavigateTo(new NavigationParameters(this));
                this.Dispose();
            }
            else if (!IsAuthenticated)
            {
                // Enter with an empty or all-space old PIN does nothing and counts no attempt.
                if (txtOldPIN.Text.Trim() != "")
                    this.AuthenticateUser();
            }
            else if (txtNewPIN.Text.Trim() != "" && txtConfirmPIN.Text.Trim() != "" && txtToFocus == null)
            {
                if (txtNewPIN.Text.Trim() != txtConfirmPIN.Text.Trim())
                {
                    // A mismatch clears both boxes and counts no attempt, because nothing was
                    // sent.
                    txtNewPIN.Text = string.Empty;
                    txtConfirmPIN.Text = string.Empty;
                    txtNewPIN.Focus();
                }
                else
                {
                    this.SendChangePINRequest();
                }
            }
            else if (txtToFocus != null)
            {
                txtToFocus.Focus();
            }
        }

        private void AuthenticateUser()
        {
            try
            {
                // The PIN is trimmed and upper-cased, so "ab12 " is sent as "AB12"; any exception
                // is treated as a rejection.
                CurrentUser.AuthenticateUser(Config.CurrentDevice.Country.CountryId, CurrentUser.UserId, this.txtOldPIN.Text.Trim().ToUpper());
                IsAuthenticated = true;
                panDetail.Visible = true;
                txtNewPIN.Focus();
            }
            catch (Exception ex)
            {
                IncrementAttempt();
                WM5PearlError.ShowError(ex);
            }
        }

        private void IncrementAttempt()
        {
            iAttempt += 1;
            lblAttempt.Text = iAttempt.ToString();
        }

        private void SendChangePINRequest()
        {
            try
            {
                // The old PIN is read again from txtOldPIN, so that box must still hold the
                // accepted value.
                CurrentUser.ChangePassword(Config.CurrentDevice.Country.CountryId, CurrentUser.UserId, this.txtOldPIN.Text.Trim().ToUpper(), this.txtNewPIN.Text.Trim().ToUpper());
                this.IsChangeCompleted = true;
                this.panDetail.Enabled = false;
                this.panSuccess.Visible = true;

                // Takes focus off the boxes of the detail panel, which is now disabled.
                this.Focus();
            }
            catch (Exception ex)
            {
                IncrementAttempt();
                WM5PearlError.ShowError(ex);
            }
        }

        public void HandleKeys(KeyPressEventArgs e)
        {
            // The back key disposes the screen without calling NavigateTo, unlike the Enter path
            // after success.
            if (GoBack(e.KeyChar))
            {
                e.Handled = true;
                this.Dispose();
            }
        }

        protected override void OnActivate(PageActivateEventArgs e)
        {
            // Passes this screen's header page number.
            OnScreenOpened(null, HDR_PAGE_NUM, true);
        }
    }
}
