/*
 * Base page for the WM5Pearl screens. Derived pages raise the ScreenClosed, ScreenOpened,
 * ScannerEnabled and SendDisabled events, and whatever subscribes to them does the navigation and
 * hardware work. The class remembers which child control had focus when the page is left, and puts
 * focus back on that control or on firstFocusControl when the page is activated or focused again.
 * Helpers turn mapped key characters into go-back, home and clear-field actions. Others switch the
 * phone on or off and save the start-up preference.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5PearlClassLibrary.DeviceID;

namespace WM5Pearl.PearlUserControls
{
    /// <summary>
    /// Signatures of the four events below; only OpenFormDelegate passes the page itself, the
    /// others carry just their value.
    /// </summary>
    public delegate void CloseFormDelegate(NavigationParameters navigationParameters);
    public delegate void OpenFormDelegate(IPage sender, System.Drawing.Image Image, string PageNumber, bool ChangeImage);
    public delegate void EnableScannerDelegate(bool Enabled);
    public delegate void SendDisabledDelegate(bool Disable);

    public class BaseControl : UserControl, IPage
    {
        /// <summary>
        /// Set by derived pages; it gets focus on GotFocus only while isFirstActivation is still
        /// true.
        /// </summary>
        public Control firstFocusControl;
        /// <summary>
        /// Filled by NavigateTo and LostFocus through FindFocus, so it is null when no descendant
        /// had focus at that moment.
        /// </summary>
        public Control lastFocusedControl;
        /// <summary>
        /// Starts true and is set by InvokeActivation, which always resets it to false after
        /// OnActivate, so later GotFocus events restore lastFocusedControl instead.
        /// </summary>
        private bool isFirstActivation = true;
        private MenuOption lastSelectedOption = null;
        private System.ComponentModel.IContainer components = null;

        public BaseControl()
        {
            InitializeComponent();
        }

        #region IPage Members
        public virtual bool PageHeaderRequired
        {
            get { return true; }
        }

        public MenuOption LastSelectedOption
        {
            get { return lastSelectedOption; }
            // The hook runs on every assignment, including a repeat of the same value or null.
            set { lastSelectedOption = value; OnLastSelectedOption(); }
        }

        public virtual string ActiveBrand
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Treats the activation as not the end of a transaction.
        /// </summary>
        public void InvokeActivation(bool treatAsFirstActivation, char? keyPressed)
        {
            InvokeActivation(treatAsFirstActivation, keyPressed, false);
        }

        /// <summary>
        /// Focus is restored only for a repeat activation or at end of transaction. For example,
        /// (true, 'x', false) leaves focus alone and OnActivate sees a first activation, while
        /// (true, 'x', true) refocuses lastFocusedControl and still reports first.
        /// </summary>
        public void InvokeActivation(bool treatAsFirstActivation, char? keyPressed, bool isEndOfTransaction)
        {
            isFirstActivation = treatAsFirstActivation;
            if (lastFocusedControl != null)
            {
                if (!isFirstActivation || isEndOfTransaction)
                {
                    lastFocusedControl.Focus();
                }
            }
            this.OnActivate(new PageActivateEventArgs(isFirstActivation, keyPressed, isEndOfTransaction));
            // Reset so the next GotFocus goes to lastFocusedControl instead of firstFocusControl.
            isFirstActivation = false;
        }

        protected virtual void OnActivate(PageActivateEventArgs e)
        {
        }

        public virtual void Initialise(object[] args)
        {
            //Only implement if required
        }

        public event CloseFormDelegate ScreenClosed;
        public event OpenFormDelegate ScreenOpened;
        public event EnableScannerDelegate ScannerEnabled;
        public event SendDisabledDelegate SendDisabled;

        /// <summary>
        /// Defaults for pages with no page number or image; derived pages override them.
        /// </summary>
        internal virtual string GetPageNumber()
        {
            return "";
        }

        internal virtual System.Drawing.Image GetPageImage()
        {
            return null;
        }
        #endregion

        public void NavigateTo(NavigationParameters navigationParameters)
        {
            // Captured before raising ScreenClosed, because the subscriber may move focus to
            // another page.
            this.lastFocusedControl = FindFocus(); //Save this so we can come back to it later
            // With no subscriber nothing happens, but the focused control is still recorded.
            if (ScreenClosed != null) ScreenClosed(navigationParameters);
        }

        private Control FindFocus()
        {
            return FindFocus(this);
        }

        /// <summary>
        /// Depth-first, in Controls order, and it returns the first focused descendant. The control
        /// passed in is never tested itself, only its children.
        /// </summary>
        private static Control FindFocus(Control c)
        {
            foreach (Control ctl in c.Controls)
            {
                if (ctl.Focused) return ctl;
                Control subControl = FindFocus(ctl);
                if (subControl != null)
                    return subControl;
            }
            return null;
        }

        /// <summary>
        /// Called to pass this control to the derived MainForm class (Base class is Form)
        /// </summary>
        internal void OnScreenOpened(System.Drawing.Image image, string PageNumber, bool ChangeImage)
        {
            if (ScreenOpened != null) ScreenOpened(this, image, PageNumber, ChangeImage);
        }

        /// <summary>
        /// Called to pass scanner enable status the derived MainForm class (Base class is Form)
        /// </summary>
        internal void OnScannerEnabled(bool Enabled)
        {
            if (ScannerEnabled != null) ScannerEnabled(Enabled);
        }

        /// <summary>
        /// Called to pass send disabled status the derived MainForm class (Base class is Form)
        /// </summary>
        internal void OnSendDisabled(bool disable)
        {
            if (SendDisabled != null) SendDisabled(disable);
        }

        protected virtual void OnLastSelectedOption()
        {
        }

        /// <summary>
        /// Returns false for any character that is not the mapped go-back key, so the caller can
        /// keep handling it.
        /// </summary>
        internal bool GoBack(char chr)
        {
            if (WM5PearlClassLibrary.Settings.KeyMappings.IsGoBackChar(chr))
            {
                return GoBack();
            }
            return false;
        }

        /// <summary>
        /// Raises ScreenClosed directly instead of going through NavigateTo, so lastFocusedControl
        /// is not refreshed; the parameters carry only the sender.
        /// </summary>
        internal bool GoBack()
        {
            NavigationParameters navParams = new NavigationParameters();
            navParams.Sender = this;
            ScreenClosed(navParams);
            return true;
        }

        internal bool HomeKey(char chr)
        {
            if (WM5PearlClassLibrary.Settings.KeyMappings.IsRestartChar(chr))
            {
                GoHome();
                return true;
            }
            return false;
        }

        internal void GoHome()
        {
            // This page is the sender; the target type is chosen below.
            NavigationParameters navParams = new NavigationParameters(this, "", null, null, false, false);

            // During the Backloading or Shunting processes "home" is the vehicle check-in page,
            // and at any other time it is the main menu.
            if (WM5PearlClassLibrary.DataCache.CurrentProcess == WM5PearlClassLibrary.DataCache.CurrentProcessEnum.Backloading ||
              WM5PearlClassLibrary.DataCache.CurrentProcess == WM5PearlClassLibrary.DataCache.CurrentProcessEnum.Shunting)
            {
                navParams.GoBackToControl = typeof(WM5Pearl.PearlUserControls.CheckIn.IdVehicleCheckIn);
            }
            else
            {
                 navParams.GoBackToControl = typeof(MainMenu);
            }
            
            // Goes through NavigateTo so the current focus is saved before leaving.
            NavigateTo(navParams);
        }

        internal bool CheckFieldClear(char chr)
        {
            if (WM5PearlClassLibrary.Settings.KeyMappings.IsClearFieldsChar(chr))
            {
                return CheckFieldClear();
            }
            return false;
        }

        /// <summary>
        /// Compares exact types, so among direct children only NumericTextBox and
        /// AlphaNumericTextBox are cleared and subclasses are skipped. Plain Panels are searched by
        /// ClearPanelFields, which uses 'is FilteringTextBox' and so also clears derived types.
        /// Always returns true.
        /// </summary>
        internal bool CheckFieldClear()
        {
            foreach (System.Windows.Forms.Control ctl in this.Controls)
            {
                if (ctl.GetType() == typeof(WM5Pearl.PearlUserControls.Input.NumericTextBox) || ctl.GetType() == typeof(WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox))
                {
                    ctl.Text = "";
                }
                if (ctl.GetType() == typeof(Panel))
                {
                    ClearPanelFields((Panel)ctl);
                }
            }
            return true;
        }

        protected void SwitchOffPhone()
        {
            // Anything but Yes leaves the phone and the settings unchanged.
            bool switchPhoneOff = (MessageBox.Show("Switch Phone OFF?", "Phone", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes);
            if (switchPhoneOff)
            {
                try
                {
                    // The start-up preference is saved only after SwitchOff returns. On an
                    // exception the cursor is reset and the exception is rethrown to the caller.
                    Cursor.Current = Cursors.WaitCursor;
                    WMDeviceSpecific.Device.PhoneInfo.SwitchOff();
                    WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.Device.PhoneIsActive = false;
                    Cursor.Current = Cursors.Default;
                    WM5PearlClassLibrary.Settings.Config.EnablePhoneOnStartUp = false;
                    WM5PearlClassLibrary.Settings.SaveConfigurationSettings();
                }
                catch (Exception)
                {
                    Cursor.Current = Cursors.Default;
                    throw;
                }
            }
        }

        protected void SwitchOnPhone()
        {
            SwitchOnPhone(true, true);
        }

        protected void SwitchOnPhone(bool withPrompt, bool withHourGlass)
        {
            // Without a prompt the phone is switched on and EnablePhoneOnStartUp is left as it is.
            bool switchPhoneOn = true;
            if (withPrompt)
            {
                switchPhoneOn = (MessageBox.Show("Switch Phone ON?", "Phone", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)        ;
                if (switchPhoneOn)
            {
                    // Saved before the switch attempt, so the preference stays true even if
                    // SwitchOn throws.
                    WM5PearlClassLibrary.Settings.Config.EnablePhoneOnStartUp = true;
                    WM5PearlClassLibrary.Settings.SaveConfigurationSettings();
                }
            }
            if (switchPhoneOn)
            {
                try
                {
                    // The cursor is changed only when asked, so a silent start-up call leaves it
                    // alone.
                    if (withHourGlass)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                    }
                    WMDeviceSpecific.Device.PhoneInfo.SwitchOn();
                    DeviceIDSingleton.Device.PhoneIsActive = true;
                    if (withHourGlass)
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                catch (Exception)
                {
                    if (withHourGlass)
                    {
                        Cursor.Current = Cursors.Default;
                    }
                    throw;
                }
            }
        }


        /// <summary>
        /// Turns the phone on with no prompt and no wait cursor, only on a non-dynamic device that
        /// has the start-up preference set.
        /// </summary>
        protected void SwitchOnPhoneIfRequired()
        {
            if (IsDevice() && WM5PearlClassLibrary.Settings.Config.EnablePhoneOnStartUp)
            {
                SwitchOnPhone(false, false);
            }
        }

        protected bool IsDevice()
        {
            // True exactly when the device is not flagged as dynamic.
            return(!DeviceIDSingleton.Device.IsDynamicDevice);
        }

        private static void ClearPanelFields(Panel pan)
        {
            foreach (System.Windows.Forms.Control ctl in pan.Controls)
            {
                if (ctl is WM5Pearl.PearlUserControls.Input.FilteringTextBox)
                {
                    ctl.Text = "";
                }
                if (ctl.GetType() == typeof(Panel))
                {
                    ClearPanelFields((Panel)ctl);
                }
            }
        }

        /// <summary>
        /// While the page is still in its first activation it focuses firstFocusControl. Otherwise
        /// it falls back to lastFocusedControl, and it does nothing if the chosen control is null.
        /// </summary>
        private void BaseControl_GotFocus(object sender, EventArgs e)
        {
            if (this.isFirstActivation && firstFocusControl != null)
            {
                firstFocusControl.Focus();
            }
            else if (this.lastFocusedControl != null)
            {
                lastFocusedControl.Focus();
            }
        }

        private void BaseControl_LostFocus(object sende, EventArgs e)
        {
            // Can store null if focus has already left every descendant.
            this.lastFocusedControl = this.FindFocus();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only when disposing from code, then lets the base class
            // clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI scaling, a white background and a 240x320 size, and hooks the GotFocus and
        /// LostFocus handlers that the focus-restore logic depends on.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "BaseControl";
            this.Size = new System.Drawing.Size(240, 320);
            this.GotFocus += new System.EventHandler(this.BaseControl_GotFocus);
            this.LostFocus += new System.EventHandler(this.BaseControl_LostFocus);
            this.ResumeLayout(false);
        }
    }
}
