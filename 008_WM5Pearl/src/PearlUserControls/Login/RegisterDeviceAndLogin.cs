/*
 * Extends the base login screen with a country id, a location and a budget location, which are
 * entered before login. Enter moves focus through the fields: country, then user id, and, from the
 * password box, location, then budget location. Enter in the budget location box calls
 * SendLoginMessage. Backspace in an empty password or budget location box moves focus back one
 * field. The go-back key clears all five inputs. The three added values are exposed trimmed
 * through overridden properties for the base class and its presenter.
 */
using System;
using System.Windows.Forms;
using VelreNexUtilities;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Printing;



namespace WM5Pearl.PearlUserControls.Login
{
    public class RegisterDeviceAndLogin : BaseLogin
    {
        #region Fields
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblLocation;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtLocation;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtCountryId;
        private System.Windows.Forms.Panel panLocation;
        private System.Windows.Forms.Panel panel1;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtBudgetLocation;
        private System.Windows.Forms.Label label2;
        #endregion

        #region Constructors
        /// <summary>
        /// The base class receives a RegisterDeviceAndLoginPresenter, which does the registration
        /// and login work for this screen.
        /// </summary>
        public RegisterDeviceAndLogin() : base(new RegisterDeviceAndLoginPresenter())
        {
            InitializeComponent();
        }
        #endregion

        #region HandleKeys
        public override void HandleKeys(KeyPressEventArgs e)
        {
            //This methods requires that the key presses don't allow the controls to ever go
            //into an unfinished state as will be the case if use the Enter key to move to the next control.

            if (Settings.KeyMappings.IsGoBackChar(e.KeyChar))
            {
                // Clears every input at once, so a half-filled sequence of fields is never left
                // behind; focus then restarts at the country box.
                txtUserId.Text = string.Empty;
                txtPassword.Text = string.Empty;
                txtCountryId.Text = string.Empty;
                txtLocation.Text = string.Empty;
                txtBudgetLocation.Text = string.Empty;
                txtCountryId.Focus();
            }
        }
        #endregion

        #region OnActivate
        protected override void OnActivate(PageActivateEventArgs e)
        {
            base.OnActivate(e);
            // Each activation checks the server and unpairs any printer before input starts at the
            // country box.
            CheckServer();
            PrinterManager.UnpairPrinter();
            txtCountryId.Focus();
        }
        #endregion

        #region EventHandling
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
            {
                txtLocation.Focus();
            }
            // The Text test runs after the key is processed here, so only a backspace pressed on
            // an already-empty box moves focus back.
            if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar) && txtPassword.Text == "")
            {
                txtUserId.Focus();
            }
        }
        private void txtCountryId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
            {
                txtUserId.Focus();
            }
        }
        private void txtLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
            {
                txtBudgetLocation.Focus();
            }
        }
        private void txtBudgetLocation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
            {
                // Enter in the last field submits; the earlier fields only move focus forward, so
                // each value must be entered in turn.
                SendLoginMessage();
            }
            if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar) && txtBudgetLocation.Text == "")
            {
                txtLocation.Focus();
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Trimmed so stray spaces typed on the device are not sent as part of the id.
        /// </summary>
        protected override string LocationId
        {
            get { return txtLocation.Text.Trim(); }
        }
        protected override string BudgetLocationId
        {
            get { return txtBudgetLocation.Text.Trim(); }
        }
        protected override string CountryId
        {
            get { return txtCountryId.Text.Trim(); }
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Adjusts controls inherited from the base (panInput, lblCountryId, txtPassword,
        /// txtUserId) and adds new ones; the country label is hidden, and the new boxes have
        /// TabStop off, so focus moves only through the key handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtLocation = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.txtCountryId = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.panLocation = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtBudgetLocation = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panInput.SuspendLayout();
            this.panLocation.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCountryId
            // 
            this.lblCountryId.BackColor = System.Drawing.Color.White;
            this.lblCountryId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCountryId.Visible = false;
            // 
            // panInput
            // 
            this.panInput.Controls.Add(this.txtCountryId);
            this.panInput.Controls.SetChildIndex(this.lblCountryId, 0);
            this.panInput.Controls.SetChildIndex(this.txtPassword, 0);
            this.panInput.Controls.SetChildIndex(this.txtUserId, 0);
            this.panInput.Controls.SetChildIndex(this.txtCountryId, 0);
            // 
            // panAttempt
            // 
            this.panAttempt.Location = new System.Drawing.Point(0, 103);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            // 
            // lblLocation
            // 
            this.lblLocation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblLocation.Location = new System.Drawing.Point(6, 3);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(114, 16);
            this.lblLocation.Text = "Zaltevex Location:";
            // 
            // txtLocation
            // 
            this.txtLocation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtLocation.Location = new System.Drawing.Point(122, 1);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(113, 23);
            this.txtLocation.TabIndex = 3;
            this.txtLocation.TabStop = false;
            this.txtLocation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLocation_KeyPress);
            // 
            // txtCountryId
            // 
            this.txtCountryId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtCountryId.Location = new System.Drawing.Point(61, 3);
            this.txtCountryId.Name = "txtCountryId";
            this.txtCountryId.Size = new System.Drawing.Size(40, 23);
            this.txtCountryId.TabIndex = 0;
            this.txtCountryId.TabStop = false;
            this.txtCountryId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCountryId_KeyPress);
            // 
            // panLocation
            // 
            this.panLocation.Controls.Add(this.txtLocation);
            this.panLocation.Controls.Add(this.lblLocation);
            this.panLocation.Location = new System.Drawing.Point(0, 50);
            this.panLocation.Name = "panLocation";
            this.panLocation.Size = new System.Drawing.Size(240, 25);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtBudgetLocation);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(0, 75);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 27);
            // 
            // txtBudgetLocation
            // 
            this.txtBudgetLocation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtBudgetLocation.Location = new System.Drawing.Point(122, 1);
            this.txtBudgetLocation.Name = "txtBudgetLocation";
            this.txtBudgetLocation.Size = new System.Drawing.Size(113, 23);
            this.txtBudgetLocation.TabIndex = 3;
            this.txtBudgetLocation.TabStop = false;
            this.txtBudgetLocation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBudgetLocation_KeyPress);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(5, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 16);
            this.label2.Text = "Budget Location:";
            // 
            // RegisterDeviceAndLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panLocation);
            this.Name = "RegisterDeviceAndLogin";
            this.Controls.SetChildIndex(this.panBottom, 0);
            this.Controls.SetChildIndex(this.panInput, 0);
            this.Controls.SetChildIndex(this.panAttempt, 0);
            this.Controls.SetChildIndex(this.panLocation, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panInput.ResumeLayout(false);
            this.panLocation.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
