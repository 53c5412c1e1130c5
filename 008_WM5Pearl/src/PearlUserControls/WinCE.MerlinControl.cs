/*
 * Main shell control for the handheld application. A header bar with a back button, page number,
 * brand logo and sending and printing animations sits above a panel holding a stack of BaseControl
 * screens managed by PageControl. LoadHandler shows the splash screen; ActivatedHandler then
 * connects and hands over to a NavigationController. Each screen is created by reflection and has
 * its open, close, scanner and send events hooked here, and it is unhooked and disposed when
 * navigation pops it. Keys, barcode reads and timer ticks reach the current screen only when it
 * implements the matching interface.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Barcode;
using Symbol.Barcode;
using System.ComponentModel;
using VelreNexUtilities.Status;
using WM5Pearl.Classes;
using WM5Pearl.Initialisation;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Printing;
using WM5Pearl.Navigation;
using WM5Pearl.PearlUserControls.Common;
using WM5Pearl.PearlUserControls.Display;
using WM5Pearl.PearlUserControls.Animation;

namespace WM5Pearl.PearlUserControls
{
    public class MerlinControl : System.Windows.Forms.UserControl, IMainForm, IStatus
    {
        #region Private Members

        #region Barcode and Timer Members

            private Barcode.Barcode barcodeScanner;
            /// <summary>
            /// Ticks every 750 ms, and is enabled only while the current screen implements
            /// IHandleTimer.
            /// </summary>
            private Timer mainTimer;
        #endregion

        #region Control members

            private WM5Pearl.Classes.PageControl pageControl = new WM5Pearl.Classes.PageControl();
            /// <summary>
            /// Splash screen: added in LoadHandler and removed again once Connect has finished the
            /// server check.
            /// </summary>
            private StartUp StartForm = new StartUp();
            /// <summary>
            /// Mirrors panMain.Visible, so ShowHeader touches the panel only on a change; the
            /// animation methods also use it to do nothing while the header is hidden.
            /// </summary>
            private bool headerShown = false;
            /// <summary>
            /// Set from outside through InError; while it is true, KeyDownHandler ignores every
            /// key.
            /// </summary>
            private bool inError = false;
            /// <summary>
            /// While true, KeyDownHandler marks keys as handled and drops them. It is declared
            /// volatile, so reads on the UI thread see the latest write from any thread.
            /// </summary>
            private volatile bool messageSending = false;
            /// <summary>
            /// Guards ConnectToServer against running twice; it is cleared only on a re-logon.
            /// </summary>
            private bool isConnectedToServer = false;
            /// <summary>
            /// Set through the current screen's ScannerEnabled event; barcode reads are dropped
            /// while it is false.
            /// </summary>
            private bool scannerEnabled = false;

        #endregion

        #region UI Components

            private System.ComponentModel.IContainer components = null;
            private Panel panMain;
            private ScalingPictureBox picPrinter;
            private ScalingPictureBox picHeaderImage;
            private ScalingPictureBox picBack;
            private ScalingPictureBox picSending;
            private Label lblPageNum;
            private Panel panControl;
            private ScalingPictureBox picZaltevexLogo;
            private ScalingPictureBox picBudgetLogo;

        #endregion

        #region Animators
            /// <summary>
            /// Cycles the four sending frames in picSending, driven by MessageStart,
            /// MessageProgress and MessageEnd.
            /// </summary>
            PictureAnimator sendingAnimator;
            /// <summary>
            /// Single-frame animator that only shows or hides picPrinter.
            /// </summary>
            PictureAnimator printingAnimator;
        #endregion

        #endregion


        #region Constructor and Destructor

            public MerlinControl()
            {
                InitializeComponent();
                // The animators are built after InitializeComponent because they need the picture
                // boxes it creates.
                this.sendingAnimator = new PictureAnimator(this.picSending, 
                    new string[] 
                    { "sending-1.gif", "sending-2.gif", "sending-3.gif", "sending-4.gif" });
                this.printingAnimator = new PictureAnimator(this.picPrinter,
                    new string[]
                    { "printing.bmp" });
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

        #endregion


        #region Designer generated code

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MerlinControl));
                this.barcodeScanner = new Barcode.Barcode();
                this.mainTimer = new System.Windows.Forms.Timer();
                this.panMain = new System.Windows.Forms.Panel();
                this.picZaltevexLogo = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
                this.picBudgetLogo = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
                this.picPrinter = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
                this.picHeaderImage = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
                this.picBack = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
                this.picSending = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
                this.lblPageNum = new System.Windows.Forms.Label();
                this.panControl = new System.Windows.Forms.Panel();
                this.panMain.SuspendLayout();
                this.SuspendLayout();
                // 
                // barcodeScanner
                // 
                this.barcodeScanner.EnableScanner = true;
                this.barcodeScanner.OnRead += new Barcode.Barcode.ScannerReadEventHandler(this.barcodeScanner_OnRead);
                // 
                // mainTimer
                // 
                this.mainTimer.Interval = 750;
                // 
                // panMain
                // 
                this.panMain.BackColor = System.Drawing.Color.Black;
                this.panMain.Controls.Add(this.picZaltevexLogo);
                this.panMain.Controls.Add(this.picBudgetLogo);
                this.panMain.Controls.Add(this.picPrinter);
                this.panMain.Controls.Add(this.picHeaderImage);
                this.panMain.Controls.Add(this.picBack);
                this.panMain.Controls.Add(this.picSending);
                this.panMain.Controls.Add(this.lblPageNum);
                this.panMain.Dock = System.Windows.Forms.DockStyle.Top;
                this.panMain.Location = new System.Drawing.Point(0, 0);
                this.panMain.Name = "panMain";
                this.panMain.Size = new System.Drawing.Size(240, 26);
                // 
                // picZaltevexLogo
                // 
                this.picZaltevexLogo.Location = new System.Drawing.Point(0, 0);
                this.picZaltevexLogo.Name = "picZaltevexLogo";
                this.picZaltevexLogo.ResourceName = "zaltevex-logo.gif";
                this.picZaltevexLogo.Size = new System.Drawing.Size(70, 26);
                this.picZaltevexLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                // 
                // picBudgetLogo
                // 
                this.picBudgetLogo.Location = new System.Drawing.Point(0, 0);
                this.picBudgetLogo.Name = "picBudgetLogo";
                this.picBudgetLogo.ResourceName = "budget-logo.gif";
                this.picBudgetLogo.Size = new System.Drawing.Size(70, 26);
                this.picBudgetLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                // 
                // picPrinter
                // 
                this.picPrinter.Location = new System.Drawing.Point(113, 2);
                this.picPrinter.Name = "picPrinter";
                this.picPrinter.ResourceName = "printing.bmp";
                this.picPrinter.Size = new System.Drawing.Size(28, 24);
                this.picPrinter.Visible = false;
                // 
                // picHeaderImage
                // 
                this.picHeaderImage.Image = ((System.Drawing.Image)(resources.GetObject("picHeaderImage.Image")));
                this.picHeaderImage.Location = new System.Drawing.Point(144, 0);
                this.picHeaderImage.Name = "picHeaderImage";
                this.picHeaderImage.Size = new System.Drawing.Size(65, 24);
                this.picHeaderImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
                // 
                // picBack
                // 
                this.picBack.Location = new System.Drawing.Point(73, 2);
                this.picBack.Name = "picBack";
                this.picBack.ResourceName = "back.gif";
                this.picBack.Size = new System.Drawing.Size(37, 24);
                // 
                // picSending
                // 
                this.picSending.Location = new System.Drawing.Point(113, 0);
                this.picSending.Name = "picSending";
                this.picSending.Size = new System.Drawing.Size(28, 26);
                this.picSending.Visible = false;
                // 
                // lblPageNum
                // 
                this.lblPageNum.BackColor = System.Drawing.Color.Black;
                this.lblPageNum.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold);
                this.lblPageNum.ForeColor = System.Drawing.Color.White;
                this.lblPageNum.Location = new System.Drawing.Point(206, 0);
                this.lblPageNum.Name = "lblPageNum";
                this.lblPageNum.Size = new System.Drawing.Size(32, 22);
                this.lblPageNum.Text = "88";
                this.lblPageNum.TextAlign = System.Drawing.ContentAlignment.TopRight;
                // 
                // panControl
                // 
                this.panControl.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panControl.Location = new System.Drawing.Point(0, 26);
                this.panControl.Name = "panControl";
                this.panControl.Size = new System.Drawing.Size(240, 294);
                // 
                // MerlinControl
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.Controls.Add(this.panControl);
                this.Controls.Add(this.panMain);
                this.Name = "MerlinControl";
                this.Size = new System.Drawing.Size(240, 320);
                this.panMain.ResumeLayout(false);
                this.ResumeLayout(false);

            }

        #endregion


        #region IMainForm Members

            public bool InError
            {
                set { inError = value; }
            }

            /// <summary>
            /// Initialise all the necessary controls and screens
            /// </summary>
            /// <param name="initialiser"></param>
            public void LoadHandler(MerlinInitialiserBase initialiser)
            {
                // A null initialiser is rejected before any control is added, so a failed load
                // leaves the control unchanged.
                if (initialiser == null)
                {
                    throw new ApplicationException("Merlin Control must have an initialiser passed to the load handler");
                }
                initialiser.Initialise(this);
                this.Controls.Add(StartForm);
                // StartUp needs no header, so headerShown becomes true here and the
                // ShowHeader(false) call below then actually hides panMain; with headerShown
                // false, that call would skip the hide.
                headerShown = !StartForm.PageHeaderRequired;
                ShowHeader(StartForm.PageHeaderRequired, StartForm.ActiveBrand);
                this.StartForm.Version = Settings.CurrentVersion;
                this.StartForm.Dock = System.Windows.Forms.DockStyle.Fill;
                this.StartForm.BringToFront();
                // From here on, status calls made through StatusSingleton go to a
                // CountingStatusDecorator wrapping this control.
                StatusSingleton.Status = new CountingStatusDecorator(this);
            }

            /// <summary>
            /// Sets up handlers that would have caused issues in the load handler on Merlin start-up
            /// </summary>
            public void ActivatedHandler()
            {
                ConnectToServer();
            }

            /// <summary>
            /// Use the navigation controller to manage logging on and other startup
            /// </summary>
            private void ConnectToServer()
            {
                // Returns early when a connection is already under way or a user is logged on, so
                // repeated activations do not restart logon.
                if (this.isConnectedToServer || Settings.CurrentUser.IsLoggedOn)
                    return;

                // The flag is set before Connect, so a re-entrant call during the blocking server
                // check stops at the guard above.
                isConnectedToServer = true;
                Connect();
                // The controller receives this control and the logon service; Begin drives logon
                // from there.
                NavigationController controller = new NavigationController(this, WM5PearlClassLibrary.Logon.LogonServiceSingleton.LogonService);
                controller.Begin();
            }

            private void Connect()
            {
                // Runs the splash screen's blocking server check; a non-empty result is shown to
                // the user before the splash is removed.
                string Message = StartForm.ProcessScreen();
                if (Message != "")
                {
                    MessageBox.Show(Message);
                }

                this.Controls.Remove(StartForm);
            }


            /// <summary>
            /// Adds a control to the control list as well as hooking up events
            /// </summary>
            /// <param name="userControlType"></param>
            public void BeginStack(Type userControlType, params object[] args)
            {
                BaseControl control = CreateControl(userControlType, args);

                // Timer state follows the new screen: on when it implements IHandleTimer, off
                // otherwise.
                TimerEnabled(control is IHandleTimer);
                HookEvents(control);

                ShowHeader(control.PageHeaderRequired, control.ActiveBrand);

                Control.ControlCollection collection = this.panControl.Controls;
                // Starts a fresh stack: every screen already in panControl is cleared, and the new
                // screen becomes the only one instead of being pushed on top.
                pageControl.ClearAll(ref collection);
                pageControl.AddControl(control, ref collection, null);
            }

            private void HookEvents(BaseControl control)
            {
                // Every screen added through here gets these four handlers, and UnHookEvents
                // removes the same four, so the two lists must be kept in step.
                control.ScreenOpened += new OpenFormDelegate(ControlOpened);
                control.ScreenClosed += new CloseFormDelegate(ControlClosed);
                control.ScannerEnabled += new EnableScannerDelegate(EnableScanner);
                control.SendDisabled += new SendDisabledDelegate(SendDisabled);
            }

            private void UnHookEvents(BaseControl control)
            {
                // Removing with new delegate instances works because delegates compare equal when
                // their target and method match.
                control.ScreenOpened -= new OpenFormDelegate(ControlOpened);
                control.ScreenClosed -= new CloseFormDelegate(ControlClosed);
                control.ScannerEnabled -= new EnableScannerDelegate(EnableScanner);
                control.SendDisabled -= new SendDisabledDelegate(SendDisabled);
            }

            private void SendDisabled(bool disabled)
            {
                // The back button hides while sending is disabled and reappears when sending is
                // re-enabled; ControlOpened also turns it back on for each new screen.
                picBack.Visible = !disabled;
            }

            private void ShowHeader(bool show, string brand)
            {
                if (show)
                {
                    // show the header bar
                    if (!headerShown)
                    {
                        panMain.Visible = true;
                        headerShown = true;
                    }
                    // The logo is refreshed on every shown header, even when the panel was already
                    // visible, because the brand can differ between screens.
                    ShowLogoFor(brand);
                }
                else
                {
                    if (headerShown)
                    {
                        panMain.Visible = false;
                        headerShown = false;
                    }
                }
            }

            private void ShowLogoFor(string brand)
            {
                // An unknown brand counts as no logo; a brand other than Zaltevex or Budget hides
                // both logos.
                string currentLogo = this.picZaltevexLogo.Visible ? "Zaltevex" : this.picBudgetLogo.Visible ? "Budget" : "";
                
                // Example: if a logo is already visible and brand equals its name, the method
                // returns here with nothing changed; any other brand sets both Visible flags,
                // leaving at most one logo showing.
                if (brand == currentLogo)
                    return;

                this.picZaltevexLogo.Visible = brand == "Zaltevex";
                this.picBudgetLogo.Visible = brand == "Budget";
            }

            private void TimerEnabled(bool enabled)
            {
                if (enabled)
                {
                    // Make sure a timer is in place 
                    if (!mainTimer.Enabled)
                    {
                        // Tick is attached only when starting a stopped timer and detached only
                        // when stopping a running one, so repeated calls do not attach the handler
                        // twice.
                        mainTimer.Tick += new EventHandler(mainTimer_Tick);
                        mainTimer.Enabled = true;
                    }
                }
                else
                {
                    // Does this screen need a timer?  If not, disable and clean up
                    if (mainTimer.Enabled)
                    {
                        mainTimer.Tick -= new EventHandler(mainTimer_Tick);
                        mainTimer.Enabled = false;
                    }
                }
            }

            private void mainTimer_Tick(object sender, EventArgs e)
            {
                // The type is checked on each tick because the current screen may have changed
                // since the timer was enabled.
                if (this.pageControl.CurrentControl is IHandleTimer)
                    ((IHandleTimer)this.pageControl.CurrentControl).Tick();
            }

            private void EnableScanner(bool enable)
            {
                scannerEnabled = enable;
            }


            private void barcodeScanner_OnRead(object sender, ReaderData readerData)
            {
                // A read is passed on only when the current screen has enabled scanning and
                // implements IHandleScanner; otherwise it is dropped.
                if (scannerEnabled && this.pageControl.CurrentControl is IHandleScanner)
                {
                    ((IHandleScanner)this.pageControl.CurrentControl).HandleScanner(sender, readerData);
                }
            }

            private void ControlOpened(object source, Image image, string PageNumber, bool ChangeImage)
            {
                // Tracks whether anything in the header changed; ResumeLayout uses it so that
                // layout runs only after a change.
                bool forceRefresh = false;
                
                panMain.SuspendLayout();
                try
                {
                    // back button enabled as default
                    picBack.Visible = true;
                    if (lblPageNum.Text != PageNumber)
                    {
                        lblPageNum.Text = PageNumber;
                        forceRefresh = true;
                    }
                    //new screen so update image
                    if (ChangeImage)
                    {
                        // Skips the update when both images are null, so moving between two
                        // screens without a header image causes no refresh.
                        if (picHeaderImage.Image != null || image != null)
                        {
                            if (picHeaderImage.Image != image)
                            {
                                picHeaderImage.Image = image;
                                forceRefresh = true;
                            }
                        }
                    }
                }
                catch
                {
                    // default to setting the panel to refresh
                    forceRefresh = true;
                }
                finally
                {
                    // Layout is resumed in finally, so panMain is not left suspended even if an
                    // update above throws.
                    panMain.ResumeLayout(forceRefresh);
                }
            }

            /// <summary>
            /// Delegate to pass the navigation to the current control
            /// </summary>
            /// <param name="navigationParameters"></param>
            public void NavigateTo(NavigationParameters navigationParameters)
            {
                // Forwards to the first control in panControl when it is a BaseControl; nothing
                // happens when the panel is empty or holds another kind of control.
                BaseControl baseControl = this.panControl.Controls.Count > 0 ? this.panControl.Controls[0] as BaseControl : null;
                if (baseControl != null)
                    baseControl.NavigateTo(navigationParameters);
            }
            private void ControlClosed(NavigationParameters navParms)
            {
                // A message of "x" or "X" ends the application, and nothing else in navParms is
                // looked at.
                if (navParms.Message.ToUpper() == "X")
                {
                    this.Shutdown();
                    return;
                }

                if (navParms.ReLogon)
                {
                    // The user is replaced and the connection flag cleared, so ConnectToServer
                    // checks a fresh user instead of returning on the flag, and logon starts
                    // again.
                    Settings.CurrentUser = new User();
                    isConnectedToServer = false;
                    ConnectToServer();
                    return;
                }
                // Without a destination, the close means going back: either to a named earlier
                // control, with the screens above it unhooked and disposed, or one step back.
                if (navParms.DestinationControl == null)
                {
                    Control.ControlCollection collection = this.panControl.Controls;
                    if (navParms.GoBackToControl != null)
                    {
                        List<BaseControl> removedControls = pageControl.GobackToSpecificControl(navParms.GoBackToControl, ref collection, navParms.KeyPressed);
                        RemoveControls(removedControls);
                    }
                    else
                    {
                        pageControl.Goback(ref collection, navParms.KeyPressed);
                    }

                    // Header, last selected option and timer are reapplied for the screen that is
                    // now on top.
                    ShowHeader(pageControl.CurrentControl.PageHeaderRequired, pageControl.CurrentControl.ActiveBrand);
                    pageControl.CurrentControl.LastSelectedOption = navParms.SelectedMenuOption;
                    TimerEnabled(pageControl.CurrentControl is IHandleTimer);

                    // The screen just popped is unhooked and disposed here, so its handlers no
                    // longer reach this control.
                    if (pageControl.PreviousControl != null)
                    {
                        UnHookEvents(pageControl.PreviousControl);
                        pageControl.PreviousControl.Dispose();
                        pageControl.PreviousControl = null;
                    }
                }

                // Reached either with a destination, which is pushed on top of the current screen,
                // or after going back with RelaceWithControl set, which together replace the
                // closed screen. When both types are set, RelaceWithControl is the one created.
                if (navParms.DestinationControl != null || (navParms.DestinationControl == null && navParms.RelaceWithControl != null))
                {
                    Type controlToCreate;
                    if (navParms.RelaceWithControl != null) controlToCreate = navParms.RelaceWithControl;
                    else controlToCreate = navParms.DestinationControl;

                    BaseControl control = CreateControl(controlToCreate, navParms.DestinationControlArgs);
                    control.LastSelectedOption = navParms.SelectedMenuOption;

                    HookEvents(control);
                    ShowHeader(control.PageHeaderRequired, control.ActiveBrand);

                    // A menu option is handed over only to screens that implement IOptionList.
                    if (navParms.MenuOption != null)
                    {
                        WM5Pearl.Classes.IOptionList optionList = control as WM5Pearl.Classes.IOptionList;
                        if (optionList != null)
                        {
                            optionList.OptionProvider = navParms.MenuOption;
                        }
                    }

                    TimerEnabled(control is IHandleTimer);

                    Control.ControlCollection collection = this.panControl.Controls;
                    pageControl.AddControl(control, ref collection, navParms.KeyPressed);
                }
            }

            #region helper code
            private void RemoveControls(IList<BaseControl> removedControls)
            {
                // Each removed screen is unhooked and disposed, and its list slot is set to null,
                // so the list passed in must be writable.
                if (removedControls.Count > 0)
                {
                    for (int i = 0; i < removedControls.Count; i++)
                    {
                        UnHookEvents(removedControls[i]);
                        removedControls[i].Dispose();
                        removedControls[i] = null;
                    }
                }
            }
            #endregion

            /// <summary>
            /// Handles all key-down events for the MerlinControl
            /// </summary>
            /// <param name="e"></param>
            public void KeyDownHandler(KeyEventArgs e)
            {
                // The raw key code is cast to a char; for letter and digit keys the code equals
                // the character, for example Keys.A is 65, which is 'A'.
                char key = (char)e.KeyCode;
                // NumPad0 is 96, so subtracting 48 gives '0' (48); NumPad7 (103) becomes '7' (55).
                const int asciiDiff = 48;

                // In error, the key is dropped without being marked as handled.
                if (inError)
                    return;

                // While a message is sending, keys are swallowed so that no screen reacts to them.
                if (messageSending)
                {
                    e.Handled = true;
                    return;
                }

                // map numeric keypad keys to their digit characters
                if (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9) key = (char) ((int)e.KeyCode - asciiDiff);

                // A breakout key opens the BreakOut screen on top of whatever screen is current,
                // and the key is consumed.
                if (Settings.KeyMappings.IsBreakoutChar(key))
                {
                    BaseControl control = CreateControl(typeof(BreakOut), null);

                    Control.ControlCollection collection = this.panControl.Controls;
                    pageControl.AddControl(control, ref collection, key);

                    // this line is needed because BreakOut doesn't have a Back () so doesn't return on goback
                    pageControl.CurrentControl.ScreenClosed += new CloseFormDelegate(ControlClosed);

                    ShowHeader(pageControl.CurrentControl.PageHeaderRequired, pageControl.CurrentControl.ActiveBrand);
                    e.Handled = true;
                    return;
                }

                // could be a unique input code from the ValueList (eg ILOC) that only the 
                // current screen is interested in
                if (this.pageControl.CurrentControl is IHandleKeys)
                {
                    KeyPressEventArgs args = new KeyPressEventArgs(key);
                    ((IHandleKeys)this.pageControl.CurrentControl).HandleKeys(args);
                    // The screen decides whether the key counts as handled, and its answer is
                    // copied back to the original event.
                    e.Handled = args.Handled;
                }
            }

            private void Shutdown()
            {
                // Cleanup order: stop the timer, disable the scanner and unpair the printer before
                // disposing the child controls and clearing cached document data.
                try
                {
                    // unhook 
                    TimerEnabled(false);
                    mainTimer.Dispose();
                    barcodeScanner.EnableScanner = false;
                    PrinterManager.UnpairPrinter();

                    foreach (Control control in this.Controls)
                    {
                        if (control is BaseControl)
                        {
                            UnHookEvents((BaseControl)control);
                        }
                        control.Dispose();
                    }

                    DataCache.ClearDocumentData();
                }
                finally
                {
                    // Exit and disposal sit in finally, so the application still closes if any
                    // cleanup step throws.
                    Application.Exit();
                    base.Dispose();
                }

            }


            /// <summary>
            /// Starts the 'messaging' image animator
            /// </summary>
            public void MessageStart()
            {
                // Animations are skipped while the header bar is hidden, because the animated
                // pictures live in panMain.
                if (!headerShown) return;

                this.sendingAnimator.Show();
            }

            /// <summary>
            /// Animates the 'messaging' animator
            /// </summary>
            public void MessageProgress()
            {
                if (!headerShown) return;

                this.sendingAnimator.Animate();
            }

            /// <summary>
            /// Ends the 'messaging' animation
            /// </summary>
            public void MessageEnd()
            {
                if (!headerShown) return;

                this.sendingAnimator.Hide();
            }

            /// <summary>
            /// Starts the 'printing' animator
            /// </summary>
            public void PrintStart()
            {
                // Uses the same header check as the messaging animator.
                if (!headerShown) return;

                this.printingAnimator.Show();
            }

            /// <summary>
            /// Ends the 'printing' animation
            /// </summary>
            public void PrintEnd()
            {
                if (!headerShown) return;

                this.printingAnimator.Hide();
            }


            private static BaseControl CreateControl(Type typeOfControl, object[] args)
            {
                // Needs a public parameterless constructor; a type that is not a BaseControl gives
                // null, and Initialise is skipped.
                BaseControl baseControl = Activator.CreateInstance(typeOfControl) as BaseControl;
                if (baseControl != null) baseControl.Initialise(args);
                return baseControl;
            }

        #endregion

    }
}
