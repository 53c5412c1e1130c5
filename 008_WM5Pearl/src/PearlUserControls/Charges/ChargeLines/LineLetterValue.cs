using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.ChargeObjects;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
	/// <summary>
	/// Summary description for LineLetterValue.
	/// </summary>
	public class LineLetterValue : LineLetterBase, IValueLine, IChargeNodeObserver
	{

		#region "Private Attributes"

        private IContainer components;
		protected System.Windows.Forms.Label lblValue;
        private double amount;
        private string currencySymbol;

		#endregion

		#region "Events, Constructors, Dispose"

        /// <summary>
        /// This constructor leaves lblValue null, so Amount and CurrencySymbol fail until
        /// InitializeComponent has run.
        /// </summary>
        public LineLetterValue()
        {
        }

        /// <summary>
        /// Use this version of the contructor if you want to build the charge 
        /// line with specific Letter, Level and "Selectable" designation
        /// </summary>
        protected LineLetterValue(
            string labelText,
            char letter,
            OptionLetterPressedDelegate action,
            double amount,
            string symbol)
            : base(labelText, letter, action)
        {
            // The values are only stored here because lblValue does not exist yet;
            // InitializeComponent shows them.
            this.amount = amount;
            this.currencySymbol = symbol;
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Dispose still runs when disposing is false.
			base.Dispose( disposing ); 
		}

		#endregion

		#region Standard NetCF components constructor
		/// <summary>
		/// Builds the value label and lays out the line
		/// </summary>
		protected void InitializeComponent(bool doLayout)
		{	
            base.InitializeComponent(false);
            this.lblValue = new System.Windows.Forms.Label();
            this.lblValue.BackColor = System.Drawing.Color.Transparent;
            this.lblValue.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblValue.Location = new System.Drawing.Point(159, 4);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(78, 18);
            this.lblValue.Text = "£9999.99";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.TopRight;

			panMain.SuspendLayout();
            
            this.panMain.Controls.Add(this.lblValue);

            SetTextBoxMaxRight(159);

            FinaliseLayout(doLayout);

            SetAmount(amount, currencySymbol);
			
			SetControlZOrder();
		}

		#endregion

		#region Value

        /// <summary>
        /// Gets or sets the amount 
        /// </summary>
        public double Amount
        {
            get { return amount; }
            // Each set re-formats and re-sizes the label, so the font can change with the number
            // of digits.
            set { SetAmount(value, currencySymbol); }
        }

        public string CurrencySymbol
        {
            get { return currencySymbol; }
            // Changing the symbol re-sizes the label using the amount already stored.
            set { SetAmount(amount, value); }
        }

		/// <summary>
		/// Sets the amount
		/// </summary>
		/// <param name="value">the value</param>
        private void SetAmount(double value, string symbol)
		{
			this.amount = value;
            this.currencySymbol = symbol;
            // Resizing is always on, so a longer amount such as 12,345.67 may get a smaller font
            // than 9.99.
            LineUtil.SetMoneyValue(lblValue, value, true, symbol);
		}

		#endregion

		#region Zorder

		private void SetControlZOrder()
		{
			lblValue.BringToFront();			
		}

		#endregion

        #region IChargeNodeObserver Members

        public void NodeUpdated(ChargeNodeBase node)
        {
            // The sign is dropped, so a node value of -12.5 shows as 12.50; whether it is a credit
            // or a charge is not shown here.
            double amount = Math.Abs(node.GetValue());
            this.SetAmount(amount, currencySymbol);
		    // Update repaints at once, so the new amount shows even if the UI thread stays busy
		    // after this call.
		    Update();
        }

        #endregion

		#region "Public Methods"

		/// <summary>
		/// Sets up a simple Option Charge Line 
		/// </summary>
		/// <param name="name">The label</param>
		/// <param name="letter">The letter</param>
		/// <param name="action">The action to Perform</param>
		/// <returns>this object</returns>
        public static LineBase CreateSimple(
            string name,
            char letter,
            OptionLetterPressedDelegate action,
            double amount,
            string symbol)
		{
            LineLetterValue lineWithValue = 
                new LineLetterValue(name, letter, action, amount, symbol);
            // The label and layout are built only here, after the constructor has stored the
            // amount and symbol that InitializeComponent applies.
            lineWithValue.InitializeComponent(true);
            return lineWithValue;
		}

		#endregion
	}
}
