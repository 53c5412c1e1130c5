/*
 * Login screen that takes a numeric user ID and PIN and hands them to a presenter with a country
 * and a location list. On success it goes to the logged-in screen, and on an expired password it
 * goes to the PIN-change screen. On activation it refreshes the header icon and the country label,
 * then starts a background thread that reads the phone radio state and passes the result back to
 * the UI thread with Invoke. While that read is pending, gettingPhoneState is true: Tick blinks
 * the icon for the last known state, and the icon clicks and the Ctrl+T chord do not toggle the
 * phone. Subclasses supply the country and location values through virtual properties.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using WM5PearlClassLibrary;
using WM5Pearl.Classes;
using static WM5PearlClassLibrary.Settings;
using WM5Pearl.PearlUserControls.Display;
using WM5PearlClassLibrary.Resources;
using System.Threading;
using VelreNexMessageLibrary;
using PearlMessageLibrary = VelreNexMessageLibrary;
using WM5Pearl.PearlUserControls.Admin;
using VelreNexMessageLibrary.Requests;

namespace WM5Pearl.PearlUserControls.Login
{
    public class BaseLogin : BaseControl, IHandleKeys, IHandleTimer
    {
        /// <summary>
        /// Page identifier returned by GetPageNumber and passed to OnScreenOpened for the header.
        /// </summary>
        private const string HDR_PAGE_NUM = "A";

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label lblCountryId;
        private System.Windows.Forms.Label lblAttemptText;
        private System.Windows.Forms.Label lblPIN;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Panel panInput;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dottedLine;
        protected System.Windows.Forms.Panel panAttempt;
        private System.Windows.Forms.Panel miniPanAttempt;
        private System.Windows.Forms.Label lblAttempt;
        protected WM5Pearl.PearlUserControls.Input.PasswordTextBox txtPassword;
        protected WM5Pearl.PearlUserControls.Input.NumericTextBox txtUserId;
        protected System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Label deviceSerial;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox phoneIcon;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox phoneOffIcon;

        /// <summary>
        /// Stops SendLoginMessage from running twice at once; it is cleared on success and whenever
        /// the user ID box gets focus.
        /// </summary>
        protected bool isSendingMessage;
        /// <summary>
        /// Set by character code 17 and cleared by the next key press, so only the key straight
        /// after it counts as part of the chord.
        /// </summary>
        private bool ctrlKeyPressed;
        /// <summary>
        /// Last phone state applied to the icons; Tick uses it to choose which icon to blink.
        /// </summary>
        private bool phoneIsOn;
        /// <summary>
        /// True from the start of the background phone-state read until its result is applied or
        /// the read fails.
        /// </summary>
        private bool gettingPhoneState;
        private readonly BaseLoginPresenter presenter;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseLogin));
            this.lblCountryId = new System.Windows.Forms.Label();
            this.lblAttemptText = new System.Windows.Forms.Label();
            this.lblPIN = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panInput = new System.Windows.Forms.Panel();
            this.txtUserId = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.txtPassword = new WM5Pearl.PearlUserControls.Input.PasswordTextBox();
            this.miniPanAttempt = new System.Windows.Forms.Panel();
            this.lblAttempt = new System.Windows.Forms.Label();
            this.panAttempt = new System.Windows.Forms.Panel();
            this.dottedLine = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panBottom = new System.Windows.Forms.Panel();
            this.phoneIcon = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.deviceSerial = new System.Windows.Forms.Label();
            this.phoneOffIcon = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.panInput.SuspendLayout();
            this.miniPanAttempt.SuspendLayout();
            this.panAttempt.SuspendLayout();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCountryId
            // 
            this.lblCountryId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCountryId.Location = new System.Drawing.Point(61, 6);
            this.lblCountryId.Name = "lblCountryId";
            this.lblCountryId.Size = new System.Drawing.Size(28, 16);
            this.lblCountryId.Text = "GB";
            // 
            // lblAttemptText
            // 
            this.lblAttemptText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblAttemptText.Location = new System.Drawing.Point(81, 26);
            this.lblAttemptText.Name = "lblAttemptText";
            this.lblAttemptText.Size = new System.Drawing.Size(71, 14);
            this.lblAttemptText.Text = "ATTEMPT";
            // 
            // lblPIN
            // 
            this.lblPIN.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblPIN.Location = new System.Drawing.Point(29, 29);
            this.lblPIN.Name = "lblPIN";
            this.lblPIN.Size = new System.Drawing.Size(36, 20);
            this.lblPIN.Text = "PIN:";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.WindowText;
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(5, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 17);
            this.label5.Text = "A";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(29, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 20);
            this.label1.Text = "ID:";
            // 
            // panInput
            // 
            this.panInput.Controls.Add(this.txtUserId);
            this.panInput.Controls.Add(this.txtPassword);
            this.panInput.Controls.Add(this.label5);
            this.panInput.Controls.Add(this.lblCountryId);
            this.panInput.Controls.Add(this.label1);
            this.panInput.Controls.Add(this.lblPIN);
            this.panInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.panInput.Location = new System.Drawing.Point(0, 0);
            this.panInput.Name = "panInput";
            this.panInput.Size = new System.Drawing.Size(240, 55);
            // 
            // txtUserId
            // 
            this.txtUserId.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtUserId.IgnoreKeys = false;
            this.txtUserId.Location = new System.Drawing.Point(122, 3);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(113, 23);
            this.txtUserId.TabIndex = 0;
            this.txtUserId.TabStop = false;
            this.txtUserId.GotFocus += new System.EventHandler(this.txtUserId_GotFocus);
            this.txtUserId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUserId_KeyPress);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.txtPassword.Location = new System.Drawing.Point(122, 27);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(113, 23);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.TabStop = false;
            // 
            // miniPanAttempt
            // 
            this.miniPanAttempt.BackColor = System.Drawing.Color.Black;
            this.miniPanAttempt.Controls.Add(this.lblAttempt);
            this.miniPanAttempt.Location = new System.Drawing.Point(100, 6);
            this.miniPanAttempt.Name = "miniPanAttempt";
            this.miniPanAttempt.Size = new System.Drawing.Size(20, 18);
            // 
            // lblAttempt
            // 
            this.lblAttempt.BackColor = System.Drawing.Color.Black;
            this.lblAttempt.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblAttempt.Location = new System.Drawing.Point(1, 1);
            this.lblAttempt.Name = "lblAttempt";
            this.lblAttempt.Size = new System.Drawing.Size(18, 16);
            this.lblAttempt.Text = "0";
            this.lblAttempt.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panAttempt
            // 
            this.panAttempt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panAttempt.Controls.Add(this.miniPanAttempt);
            this.panAttempt.Controls.Add(this.lblAttemptText);
            this.panAttempt.Controls.Add(this.dottedLine);
            this.panAttempt.Location = new System.Drawing.Point(0, 50);
            this.panAttempt.Name = "panAttempt";
            this.panAttempt.Size = new System.Drawing.Size(240, 55);
            // 
            // dottedLine
            // 
            this.dottedLine.Location = new System.Drawing.Point(0, 46);
            this.dottedLine.Name = "dottedLine";
            this.dottedLine.Size = new System.Drawing.Size(240, 1);
            // 
            // panBottom
            // 
            this.panBottom.BackColor = System.Drawing.Color.Black;
            this.panBottom.Controls.Add(this.phoneIcon);
            this.panBottom.Controls.Add(this.deviceSerial);
            this.panBottom.Controls.Add(this.phoneOffIcon);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 271);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(240, 26);
            // 
            // phoneIcon
            // 
            this.phoneIcon.Image = ((System.Drawing.Image)(resources.GetObject("phoneIcon.Image")));
            this.phoneIcon.Location = new System.Drawing.Point(5, 4);
            this.phoneIcon.Name = "phoneIcon";
            this.phoneIcon.Size = new System.Drawing.Size(26, 19);
            this.phoneIcon.Visible = false;
            this.phoneIcon.Click += new System.EventHandler(this.phoneIcon_Click);
            // 
            // deviceSerial
            // 
            this.deviceSerial.BackColor = System.Drawing.Color.Black;
            this.deviceSerial.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.deviceSerial.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.deviceSerial.Location = new System.Drawing.Point(61, 6);
            this.deviceSerial.Name = "deviceSerial";
            this.deviceSerial.Size = new System.Drawing.Size(179, 20);
            this.deviceSerial.Text = "Device: 358000777000123";
            this.deviceSerial.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // phoneOffIcon
            // 
            this.phoneOffIcon.Image = ((System.Drawing.Image)(resources.GetObject("phoneOffIcon.Image")));
            this.phoneOffIcon.Location = new System.Drawing.Point(5, 4);
            this.phoneOffIcon.Name = "phoneOffIcon";
            this.phoneOffIcon.Size = new System.Drawing.Size(26, 19);
            this.phoneOffIcon.Visible = false;
            this.phoneOffIcon.Click += new System.EventHandler(this.phoneOffIcon_Click);
            // 
            // BaseLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.panInput);
            this.Controls.Add(this.panAttempt);
            this.Name = "BaseLogin";
            this.Size = new System.Drawing.Size(240, 297);
            this.panInput.ResumeLayout(false);
            this.miniPanAttempt.ResumeLayout(false);
            this.panAttempt.ResumeLayout(false);
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Ctor

        public BaseLogin()
            : this(new LoginPresenter())
        {            
        }

        public BaseLogin(BaseLoginPresenter presenter)
        {
            InitializeComponent();
            lblAttempt.BackColor = Color.White;
            this.presenter = presenter;
            txtUserId.Focus();

            // Off the device, the serial label and both phone icons are hidden; on the device, the
            // phone icons stay hidden until the PhoneIsOn setter shows one of them.
            if (IsDevice())
            {
                deviceSerial.Text = "Device: " + WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.ID;
                deviceSerial.Visible = true;
            }
            else
            {
                deviceSerial.Visible = false;
                phoneIcon.Visible = false;
                phoneOffIcon.Visible = false;
            }
        }

        #endregion

        internal static Image OfflineIcon
        {
            get { return ResourceHelper.SafeGetImage("offline.gif"); }
        }

        internal static Image DeviceNotRegisteredIcon
        {
            get { return ResourceHelper.SafeGetImage("nodevice.gif"); }
        }

        /// <summary>
        /// Picks the header icon from the presenter's connection check: the unregistered-device
        /// icon when DataCache.DeviceFailed is set, otherwise the offline icon; with a connection,
        /// no icon is shown.
        /// </summary>
        protected void CheckServer()
        {
            if (!presenter.HasServerConnection())
            {
                if (DataCache.DeviceFailed)
                {
                    OnScreenOpened(DeviceNotRegisteredIcon, GetPageNumber(), true);
                }
                else
                {
                    OnScreenOpened(OfflineIcon, GetPageNumber(), true);                
                }
            }
            else
            {
                OnScreenOpened(null, GetPageNumber(), true);
            }
        }

        #region Event handlers

        /// <summary>
        /// Go-back clears both fields and refocuses the ID box. After a Ctrl press, only an
        /// uppercase 'T' switches the phone on, and only on the device with no state read pending;
        /// any other key just clears the chord flag without marking the key handled.
        /// </summary>
        public virtual void HandleKeys(KeyPressEventArgs e)
        {
            if (Settings.KeyMappings.IsGoBackChar(e.KeyChar))
            {
                txtUserId.Text = string.Empty;
                txtPassword.Text = string.Empty;
                txtUserId.Focus();
            }
            else if ((e.KeyChar == 17))
            {
                ctrlKeyPressed = true;
                e.Handled = true;
            }
            else if (ctrlKeyPressed)
            {
                ctrlKeyPressed = false;
                if ((e.KeyChar == 'T'))
                {
                    e.Handled = true;
                    if (IsDevice() && !gettingPhoneState)
                    {
                        SwitchOnPhone();
                    }
                }                
            }
        }

        /// <summary>
        /// The phone is switched on first if it is already active, then the header and country
        /// label are refreshed, and last the asynchronous state read starts. A null country leaves
        /// the label text null.
        /// </summary>
        protected override void OnActivate(PageActivateEventArgs e)
        {
            SwitchOnPhoneIfRequired();
            this.ctrlKeyPressed = false;
            OnScreenOpened(GetPageImage(), GetPageNumber(), true);
            lblCountryId.Text = (Config.CurrentDevice.Country == null ? null : Config.CurrentDevice.Country.CountryId);
            UpdatePhoneStateIfRequired();
        }

        /// <summary>
        /// If creating or starting the thread throws, the flag is cleared so Tick stops blinking
        /// and clicks work again.
        /// </summary>
        private void UpdatePhoneStateIfRequired()
        {
            if (IsDevice())
            {
                try
                {
                    gettingPhoneState = true;
                    Thread getPhoneStateThread = new Thread(new ThreadStart(GetPhoneIsOnStatus));
                    getPhoneStateThread.Start();
                }
                catch (Exception)
                {
                    gettingPhoneState = false;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it must go through Invoke to touch controls. On failure
        /// the flag is cleared directly and the icons are not updated.
        /// </summary>
        private void GetPhoneIsOnStatus()
        {
            try
            {
                bool phoneIsOn = WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.Device.PhoneIsActive;
                this.Invoke(new SetPhoneStateIcon(UpdatePhoneIsOnState), new object[] { phoneIsOn }); 
            }
            catch
            {
                gettingPhoneState = false;
            }
        }

        #region SetPhoneStateIcon Delegate
        /// <summary>
        /// Runs on the UI thread through Invoke; clearing the flag first stops Tick from blinking
        /// over the final icon state.
        /// </summary>
        private void UpdatePhoneIsOnState(bool phoneIsOn)
        {
            gettingPhoneState = false;
            PhoneIsOn = phoneIsOn;
        }
        #endregion 

        #endregion

        #region UserLogon Delegate
        public delegate void UserLogonDelegate(string name, string password, out string error);
        #endregion

        /// <summary>
        /// The presenter throws on a failed login, so the statements after its call run only on
        /// success.
        /// </summary>
        protected void SendLoginMessage()
        {  
            try
            {
                if (isSendingMessage)
                {
                    return;
                }
                isSendingMessage = true;
                VelreNexMessageLibrary.Requests.Locations locations = new Locations();
                locations.RentalLocations = new List<VelreNexMessageLibrary.Requests.Location>();
                // If either subclass location is set, two entries are always added. For example,
                // LocationId "ABC" with a null BudgetLocationId gives one entry with a brand label
                // and "ABC", and one entry with an empty brand and mnemonic. With neither set, the
                // device's configured locations are sent.
                if (!string.IsNullOrEmpty(LocationId) || !string.IsNullOrEmpty(BudgetLocationId))
                {
                    locations.RentalLocations.Add(new VelreNexMessageLibrary.Requests.Location { RentalLocationBrand = LocationId != null ? "Zaltevex" : string.Empty, RentalLocationMnemonic = LocationId ?? string.Empty });
                    locations.RentalLocations.Add(new VelreNexMessageLibrary.Requests.Location { RentalLocationBrand = BudgetLocationId != null ? "Budget" : string.Empty, RentalLocationMnemonic = BudgetLocationId ?? string.Empty });
                }
                else
                {
                    locations = Config.CurrentDevice.Locations;
                }                
                
                presenter.SendLoginMessage(txtUserId.Text.Trim(), txtPassword.Text.Trim(), CountryId , locations);                
                
                this.Focus();

                // The user's default location becomes current and is then pushed to the service
                // facade, so later inventory calls use its mnemonic and brand.
                CurrentLocation = CurrentUser.DefaultLocation;
                isSendingMessage = false;

                OnScannerEnabled(true);
                Cursor.Current = Cursors.Default;

                WMVehicleInventoryServiceFacade.ServiceFacadeSingleton.ServiceFacade.Location = CurrentLocation.RentalLocationMnemonic;
                WMVehicleInventoryServiceFacade.ServiceFacadeSingleton.ServiceFacade.Brand = CurrentLocation.RentalLocationBrand;

                // Navigation happens first, then this control disposes itself.
                NavigateTo(new NavigationParameters(this, "", typeof(LoggedIn), null, false, false));
                Dispose();
                
            }
            catch (PearlMessageLibrary.PasswordExpiredException pwe)
            {                
                // The PIN-change screen opens before the error is shown; isSendingMessage is not
                // reset here.
                NavigateTo(new NavigationParameters(this, "", typeof(ChangePIN), null, false, false));
                WM5PearlError.ShowError(pwe); 
            }
            catch (Exception ex)
            {
                // The attempt count is shown with a leading space. Focusing the ID box fires
                // txtUserId_GotFocus, which clears isSendingMessage so the user can retry.
                lblAttempt.Text = " " + presenter.NumberOfLoginAttempts;  
                txtUserId.Focus();
                WM5PearlError.ShowError(ex); 
            }
        }
        
        #region Properties for CountryId and LocationId
        /// <summary>
        /// A null in both location properties makes SendLoginMessage use the device's configured
        /// locations.
        /// </summary>
        protected virtual string LocationId
        {
            get { return null; }
        }

        protected virtual string BudgetLocationId
        {
            get { return null; }
        }

        /// <summary>
        /// Sent to the presenter as the country; the base class gives null.
        /// </summary>
        protected virtual string CountryId
        {
            get { return null; }
        }        
        #endregion

        /// <summary>
        /// Calls SwitchOnPhone with both arguments false only when the radio is already active; an
        /// inactive phone is left off.
        /// </summary>
        private void SwitchOnPhoneIfRequired()
        {
            if (WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.Device.PhoneIsActive) 
            { 
                SwitchOnPhone(false, false); 
            }
        }

        internal override string GetPageNumber()
        {
            return HDR_PAGE_NUM;
        }

        /// <summary>
        /// DeviceFailed takes precedence over ConnectionFailed; null means no header icon.
        /// </summary>
        internal override Image GetPageImage()
        {
            if (DataCache.DeviceFailed)
            {
                return DeviceNotRegisteredIcon;
            }
            else if (DataCache.ConnectionFailed)
            {
                return OfflineIcon;
            }
            else
            {
                return null;
            }
        }

        #region Private Methods
        /// <summary>
        /// Enter in the ID box moves focus to the PIN box without marking the key handled.
        /// </summary>
        private void txtUserId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
            {
                txtPassword.Focus();
            }
        }

        private void txtUserId_GotFocus(object sender, EventArgs e)
        {
            isSendingMessage = false;
        }

        /// <summary>
        /// On dynamic devices this setter does nothing, so phoneIsOn and the icons keep their
        /// current state; otherwise exactly one of the two icons is visible.
        /// </summary>
        private bool PhoneIsOn
        {
            set 
            {
                if (!WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.Device.IsDynamicDevice)
                {
                    phoneIsOn = value;
                    phoneIcon.Visible = value;
                    phoneOffIcon.Visible = !value;
                }
            }
        }

        /// <summary>
        /// After switching, the state is read back from the device rather than assumed.
        /// </summary>
        private void phoneOffIcon_Click(object sender, EventArgs e)
        {
            try
            {
                if (!gettingPhoneState)
                {
                    SwitchOnPhone();
                    PhoneIsOn = WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.Device.PhoneIsActive;
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);  
            }
        }

        /// <summary>
        /// The reverse of phoneOffIcon_Click: the phone is switched off, then the real state is
        /// read back.
        /// </summary>
        private void phoneIcon_Click(object sender, EventArgs e)        
        {
            try
            {
                if (!gettingPhoneState)
                {
                    SwitchOffPhone();
                    PhoneIsOn = WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.Device.PhoneIsActive;
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);  
            }
        }
        #endregion

        #region IHandleTimer Members

        /// <summary>
        /// Each timer tick flips the visibility of the icon for the last known state, which makes
        /// it blink while a read is pending; UpdatePhoneIsOnState then sets the final visibility.
        /// </summary>
        public void Tick()
        {
            if (gettingPhoneState)
            {
                if (phoneIsOn)
                {
                    phoneIcon.Visible = !phoneIcon.Visible;
                }
                else
                {
                    phoneOffIcon.Visible = !phoneOffIcon.Visible;
                }
            }
        }
        #endregion
    }
}
