/*
 * The single answer box is created in InitializeComponent and then made the first focus control.
 * Each activation loads the agreement's current indicator into the box and selects it, so a newly
 * typed Y or N replaces it. Keys reach HandleKeys only through the box's KeyPress handler.
 */
namespace WM5Pearl.PearlUserControls
{
    using System.Windows.Forms;

    using WM5Pearl.Classes;
    using WM5PearlClassLibrary;

	/// <summary>
	/// Replaces the damage editor when new damage was recorded during a check-in and the login's
	/// check-in properties ask for the accident questions. The answer is the agreement's third
	/// party indicator, which the check-in sends; Enter with an answer goes back to the check-in.
	/// </summary>
	public class LegalQuestions : BaseControl
	{
        private Label lblThirdParty;
        private YesNoTextBox txtThirdParty;

        public LegalQuestions()
        {
            this.InitializeComponent();
            this.firstFocusControl = this.txtThirdParty;
        }

        protected override void OnActivate(PageActivateEventArgs e)
        {
            // Assigning Text raises TextChanged, which updates YesNoTextBox.Value, so a stored Y
            // or N counts as an answer at once.
            this.txtThirdParty.Text = DataCache.CurrentRentalAgreement.ThirdPartyIndicator;
            this.txtThirdParty.Focus();
            this.txtThirdParty.SelectAll();
        }

        public override string ActiveBrand
        {
            // Throws when DataCache.CurrentRentalAgreement is null.
            get { return DataCache.CurrentRentalAgreement.Brand; }
        }

        public void HandleKeys(KeyPressEventArgs keyEvent)
        {
            // Enter does nothing here until the box holds Y or N; otherwise it stays unhandled and
            // passes on to the text box.
            if (Settings.KeyMappings.IsEnterChar(keyEvent.KeyChar) && this.txtThirdParty.Value.HasValue)
            {
                keyEvent.Handled = true;
                // Value has a value at this point, so the stored text reads Y or N.
                DataCache.CurrentRentalAgreement.ThirdPartyIndicator = this.txtThirdParty.Text;
                GoBack();
            }
        }

        private void txtThirdParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            HandleKeys(e);
        }

        protected override void Dispose( bool disposing )
		{
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblThirdParty = new Label();
            this.txtThirdParty = new YesNoTextBox();
            this.SuspendLayout();
            // 
            // lblThirdParty
            // 
            this.lblThirdParty.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblThirdParty.Location = new System.Drawing.Point(5, 10);
            this.lblThirdParty.Name = "lblThirdParty";
            this.lblThirdParty.Size = new System.Drawing.Size(190, 40);
            this.lblThirdParty.Text = "Was a third party involved? (Y/N)";
            // 
            // txtThirdParty
            // 
            this.txtThirdParty.Location = new System.Drawing.Point(200, 14);
            this.txtThirdParty.Name = "txtThirdParty";
            this.txtThirdParty.Size = new System.Drawing.Size(25, 23);
            this.txtThirdParty.TabIndex = 0;
            this.txtThirdParty.KeyPress += new KeyPressEventHandler(this.txtThirdParty_KeyPress);
            // 
            // LegalQuestions
            // 
            this.Controls.Add(this.txtThirdParty);
            this.Controls.Add(this.lblThirdParty);
            this.Name = "LegalQuestions";
            this.ResumeLayout(false);
        }
	}
}
