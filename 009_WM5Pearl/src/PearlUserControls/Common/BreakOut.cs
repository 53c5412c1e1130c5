/*
 * The PIN box is created in InitializeComponent and made the first focus control, and each
 * activation clears and focuses it. Keys reach HandleKeys only through the text box's KeyPress
 * handler, so only keys typed while the box has focus are checked.
 */
namespace WM5Pearl.PearlUserControls.Common
{
    using System.Windows.Forms;

    using WM5Pearl.Classes;
    using WM5Pearl.PearlUserControls.Input;
    using WM5PearlClassLibrary;
    using WM5PearlClassLibrary.Breakout;

	/// <summary>
	/// Pushed over any screen by the breakout key. Once a user has logged on (IsBreakoutActive), it
	/// asks for the supervisor PIN: a valid one leaves the program, anything else goes back.
	/// </summary>
	public class BreakOut : BaseControl
	{
        private Label lblPin;
        private PasswordTextBox txtPin;

        public BreakOut()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates txtPin; before that call the field is
            // null.
            this.firstFocusControl = this.txtPin;
        }

        protected override void OnActivate(PageActivateEventArgs args)
        {
            // Clearing the box on every activation stops a PIN typed on an earlier visit from
            // being submitted again.
            this.txtPin.Text = "";
            this.txtPin.Focus();
        }

        /// <summary>
        /// Enter submits and the go-back key leaves; any other key is left unhandled, so the text
        /// box takes it as PIN input.
        /// </summary>
        public void HandleKeys(KeyPressEventArgs keyEvent)
        {
            if (Settings.KeyMappings.IsEnterChar(keyEvent.KeyChar))
            {
                // Marking the key handled stops the text box from also acting on Enter.
                keyEvent.Handled = true;
                // Both checks must pass. When no user has logged on, the PIN is not checked at all
                // and Enter simply goes back.
                if (Settings.IsBreakoutActive && BreakoutPasswordValidator.IsValidBreakoutPassword(this.txtPin.Text))
                {
                    // The message "X" makes MerlinControl shut the program down.
                    NavigateTo(new NavigationParameters(this, "X", null, null, false, false));
                }
                else
                {
                    GoBack();
                }
            }
            else if (Settings.KeyMappings.IsGoBackChar(keyEvent.KeyChar))
            {
                keyEvent.Handled = true;
                GoBack();
            }
        }

        private void txtPin_KeyPress(object sender, KeyPressEventArgs e)
        {
            HandleKeys(e);
        }

        protected override void Dispose( bool disposing )
		{
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPin = new Label();
            this.txtPin = new PasswordTextBox();
            this.SuspendLayout();
            // 
            // lblPin
            // 
            this.lblPin.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPin.Location = new System.Drawing.Point(5, 10);
            this.lblPin.Name = "lblPin";
            this.lblPin.Size = new System.Drawing.Size(120, 20);
            this.lblPin.Text = "Supervisor PIN";
            // 
            // txtPin
            // 
            this.txtPin.Location = new System.Drawing.Point(130, 8);
            this.txtPin.Name = "txtPin";
            this.txtPin.Size = new System.Drawing.Size(80, 23);
            this.txtPin.TabIndex = 0;
            this.txtPin.KeyPress += new KeyPressEventHandler(this.txtPin_KeyPress);
            // 
            // BreakOut
            // 
            this.Controls.Add(this.txtPin);
            this.Controls.Add(this.lblPin);
            this.Name = "BreakOut";
            this.ResumeLayout(false);
        }
	}
}
