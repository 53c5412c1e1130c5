/*
 * Shows a labelled charge line with a right-aligned money amount. The Amount and CurrencySymbol
 * setters both go through SetAmount, so the stored value, the stored symbol and the label text
 * always change together, and setting one keeps the other's current value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
	public class LineValue : LineBase, IValueLine
	{
		#region Properties

		private double amount;
		public double Amount
		{
			get
			{
				return amount;
			}
			set
			{
				SetAmount(value, currencySymbol);
			}
		}
		
		private string currencySymbol;
		public string CurrencySymbol
		{
			get
			{
				return currencySymbol;
			}
			set
			{
				SetAmount(amount, value);
			}
		}

		#endregion Properties

		#region Designer Code

		private System.ComponentModel.IContainer components;

		protected System.Windows.Forms.Label lblValue;
        
		#endregion Designer Code

		#region Constructors

		public LineValue()
		{
		}

		public LineValue(string labelText, bool bold, bool isBlinking, double amount, string symbol)
			: base(labelText, bold, isBlinking)
		{
			// The label must exist before SetAmount writes to it, so layout comes first; the
			// designer placeholder text is then replaced at once.
			InitializeComponent();
			SetAmount(amount, symbol);
			SetControlZOrder();
		}

		#endregion Constructors

		#region Private/Protected

		private void SetAmount(double value, string symbol)
		{
			amount = value;
			currencySymbol = symbol;
			LineUtil.SetMoneyValue(lblValue, value, true, symbol);
		}

		private void SetControlZOrder()
		{
			lblValue.BringToFront();
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Private/Protected

		#region Designer

		/// <summary>
		/// Builds the base layout, then adds the value label at x 159; SetTextBoxMaxRight is given
		/// that same 159, the label's left edge.
		/// </summary>
		private void InitializeComponent()
		{
			InitializeComponent(false);
			
			this.lblValue = new System.Windows.Forms.Label();

			//
			// lblValue
			//
			this.lblValue.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblValue.Location = new System.Drawing.Point(159, 4);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(78, 17);
			this.lblValue.Text = "£9999.99";
			this.lblValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
			
			this.panMain.Controls.Add(this.lblValue);

			SetTextBoxMaxRight(159);
			FinaliseLayout(true);
		}

		#endregion Designer
	}
}
