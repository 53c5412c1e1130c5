/*
 * A lettered charge line whose amount can be edited and then confirmed. Typing the option letter
 * unlocks the amount. When entry completes, the line doubles in height to show a "Confirm Amount?"
 * yes/no box. Answering "Y" raises InputComplete with the amount. Any other answer unlocks the
 * amount again and puts focus back on it. ctrlHeight keeps the one-row height so the control can
 * switch between one and two rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
    public class LineLetterEditableValue : LineLetterBase, IEditableValueLine, IValueLine, IHandleKeys
    {
        #region Components
        private System.ComponentModel.IContainer components;
        private EditableNumericLabel txtInput;
        private YesNoTextBox txtConfirmYesNo;
        private Label lblConfirmText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer
        /// <summary>
        /// The base layout is deferred with false, and FinaliseLayout(true) runs once after the
        /// input controls are added. The confirm row sits at y 27, below the input at y 4.
        /// </summary>
        private void InitializeComponent()
        {
            base.InitializeComponent( false );
            // 
            // txtInput
            // 
            this.txtInput = new EditableNumericLabel();
            this.txtInput.Location = new System.Drawing.Point( 159, 4 );
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size( 78, 17 );
            this.txtInput.TabIndex = 5;

            // 
            // lblConfirmText
            // 
            this.lblConfirmText = new System.Windows.Forms.Label();
            this.lblConfirmText.BackColor = System.Drawing.Color.Transparent;
            this.lblConfirmText.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular );
            this.lblConfirmText.Location = new System.Drawing.Point( 21, 27 );
            this.lblConfirmText.Name = "lblConfirmText";
            this.lblConfirmText.Size = new System.Drawing.Size( 125, 20 );
            this.lblConfirmText.Text = "Confirm Amount?";

            // 
            // txtConfirmYesNo
            // 
            this.txtConfirmYesNo = new YesNoTextBox();
            this.txtConfirmYesNo.Location = new System.Drawing.Point( 210, 27 );
            this.txtConfirmYesNo.Name = "txtYesNo";
            this.txtConfirmYesNo.Size = new System.Drawing.Size( 30, 20 );
            this.txtConfirmYesNo.TabIndex = 10;

            // 
            // panMain
            // 
            this.panMain.Controls.Add( this.txtInput );
            this.panMain.Controls.Add( this.lblConfirmText );
            this.panMain.Controls.Add( this.txtConfirmYesNo );

            SetTextBoxMaxRight( 159 );

            FinaliseLayout( true );
        }
        #endregion

        #region Constructor
        public LineLetterEditableValue() : base() { }

        public LineLetterEditableValue(string labelText, char letter, OptionLetterPressedDelegate action,
            double amount, string currencySymbol, EventHandler<NumericInputCompleteEventArgs> handler)
            : base(labelText, letter, action)
        {
            // Must run before SetUpDisplay and SetControlZOrder, which use the controls it
            // creates. The base constructor builds none.
            InitializeComponent();
            SetUpDisplay( amount,  handler, currencySymbol);
            SetControlZOrder();
        }
        #endregion


        private void SetUpDisplay(double amount, EventHandler<NumericInputCompleteEventArgs> handler, string symbol)
        {
            // Taken after layout, so it is the one-row height that later gets doubled and
            // restored.
            ctrlHeight = this.Height;
            this.InputComplete += handler;
            this.txtInput.CurrencySymbol = symbol;
            this.txtInput.Amount = amount;
            // Starts read-only. HandleKeys unlocks it when the option letter is typed.
            this.txtInput.Editable = false;
            this.txtInput.NumericInputComplete += new EventHandler<NumericInputCompleteEventArgs>( txtInput_NumericInputComplete );
            this.txtConfirmYesNo.TextChanged += new EventHandler( txtConfirmYesNo_TextChanged );
        }

        int ctrlHeight;

        void txtConfirmYesNo_TextChanged(object sender, EventArgs e)
        {
            this.Height = ctrlHeight;
            this.Update();
            // The height is restored first, hiding the confirm row again. Example: a 25-pixel line
            // grows to 50 after entry and returns to 25 here. Only the exact text "Y" raises
            // InputComplete.
            if (txtConfirmYesNo.Text == "Y")
            {
                if (InputComplete != null)
                    InputComplete(this, new NumericInputCompleteEventArgs(this.Amount));
            }
            else
            {
                this.Editable = true;
                txtInput.Focus();
            }
        }

        void txtInput_NumericInputComplete(object sender, NumericInputCompleteEventArgs e)
        {
            // Stores the entered amount, locks the input and doubles the height to show the
            // confirm row.
            this.Amount = e.Input;
            this.Editable = false;
            this.Height = ctrlHeight * 2;
            this.Update();
            txtConfirmYesNo.Focus();
            // Selecting the text lets the typed answer replace the previous one.
            txtConfirmYesNo.SelectAll();
        }

        /// <summary>
        /// txtInput is brought forward last, so it ends up topmost.
        /// </summary>
        private void SetControlZOrder()
        {
            txtConfirmYesNo.BringToFront();
            lblConfirmText.BringToFront();
            txtInput.BringToFront();
        }

        public bool Editable
        {
            get { return txtInput.Editable; }
            set { txtInput.Editable = value; }
        }

        public double Amount
        {
            get { return txtInput.Amount; }
            set { txtInput.Amount = value; }
        }

        public string CurrencySymbol
        {
            get { return txtInput.CurrencySymbol; }
            set { txtInput.CurrencySymbol = value; }
        }

        public event EventHandler<NumericInputCompleteEventArgs> InputComplete;


        /// <summary>
        /// Hides the base method. The class re-lists IHandleKeys, so calls made through that
        /// interface reach this version, while calls made through a LineLetterBase reference reach
        /// the base one. The amount is unlocked even without a callback, and the base then runs the
        /// callback and marks the key handled.
        /// </summary>
        public new void HandleKeys(KeyPressEventArgs e)
        {
            if (Char.ToUpper( e.KeyChar ) == Char.ToUpper( this.OptionLetter ))
            {
                this.Editable = true;
                base.HandleKeys( e );
            }
        }
    }
}
