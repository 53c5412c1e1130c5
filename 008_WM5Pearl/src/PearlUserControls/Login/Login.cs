using System;
using System.ComponentModel;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Printing;
using WM5Pearl.PearlUserControls.Display;


namespace WM5Pearl.PearlUserControls.Login
{
    /// <summary>
    /// User Control for Login
    /// </summary>
    public class Login : BaseLogin
    {
        #region GUI Objects
        private System.ComponentModel.IContainer components;
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
        }
        #endregion

        #region Object Management

        /// <summary>
        /// Public constructor for Login
        /// </summary>
        public Login()
            : base(new LoginPresenter())
        {
            // Required for Windows Form Designer support
            InitializeComponent();

            // Used by PageControl to put focus on the user ID field when the screen is shown.
            firstFocusControl = txtUserId;
        }
        #endregion

        #region Event Handlers
       
        /// <summary>
        /// Activate the Login Control
        /// </summary>
        protected override void OnActivate(PageActivateEventArgs e)
        {
            // The server check and printer unpairing happen on every activation, including on
            // return from another screen.
            base.OnActivate(e);
            // Check control Connectivity
            CheckServer();
            // Unpair a printer here as MEdiaController can throw an exception if it can't find a device when being paired 
            // to it with a login to the portal
            PrinterManager.UnpairPrinter();            
            txtUserId.Focus();
        }

        /// <summary>
        /// Compiled only in DEBUG builds, so release builds contain no call to it.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void InitialiseUserID()
        {
            txtUserId.Text = "<test-user-id>";
            txtPassword.Text = "<test-password>";
        }
        #endregion

        /// <summary>
        /// Send Login Message if 'enter' key is performed on the password text box 
        /// or if the back key is pressed but no text is available
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter sends the login message whatever the password contents.
            if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
            {
                SendLoginMessage();
            }

            // A backspace in an empty password field moves focus back to the user ID field.
            if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar) && txtPassword.Text == "")
            {
                txtUserId.Focus();
            }
        }
    }
}
