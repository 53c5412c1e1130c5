/*
 * Shows a money amount either as a read-only label or as a numeric text box. Both controls fill
 * the same area, and Editable decides which one is visible. Setting Amount updates both controls,
 * so the value is already in place when the display switches. Pressing Enter in the box parses the
 * text and raises NumericInputComplete with the number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Input;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
	/// <summary> 
	/// Summary description for EditableNumericLabel.
	/// </summary>
	public class EditableNumericLabel : System.Windows.Forms.UserControl
	{
		public event EventHandler<NumericInputCompleteEventArgs> NumericInputComplete;
		
		private bool editable;
		private string format = "{0:N}";
		private string currencySymbol;
		private double amount;

		private System.ComponentModel.IContainer components = null;
		private WM5Pearl.PearlUserControls.Input.NumericTextBox txtInput;
		private System.Windows.Forms.Label lblAmount;

		public EditableNumericLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Starts read-only, with the label in front and the text box hidden.
            SetReadOnly();
		}

		public bool Editable
		{
			get
			{
				return editable;
			}

			set
			{
				// The display only switches when the value actually changes. Setting true twice
				// therefore does not refocus the box or reselect its text.
				bool changeDisplay = (editable != value);

				editable = value;

                if(editable && changeDisplay)
                {
                    SetEditable();
                }
                else if(!editable && changeDisplay)
                {
                    SetReadOnly();
                }
			}
		}

		public string CurrencySymbol
		{
			get
            {
				return currencySymbol;
			}

			set
			{
				currencySymbol = value;

                // Only the label shows the currency symbol; the text box gets the bare amount.
                LineUtil.SetMoneyValue(lblAmount, amount, true, value);
			}
		}

		public double Amount
		{
			get
			{
				return amount;
            }

			set
			{
				amount = value;

                // Updates both the label and the box but keeps whichever one is currently showing.
                SetValues(amount);
			}
        }

        private void SetReadOnly()
        {
            LineUtil.SetMoneyValue(lblAmount, amount, true, currencySymbol);

            lblAmount.Visible = true;
            // Both controls are docked Fill in the same spot, so visibility and z-order together
            // decide which one is seen.
            lblAmount.BringToFront();

            txtInput.SendToBack();
            txtInput.Visible = false;
        }

        private void SetEditable()
        {
            lblAmount.Visible = false;

            LineUtil.SetMoneyValue(txtInput, amount, true);

            txtInput.Visible = true;
            // Focus followed by SelectAll means the first key typed replaces the whole amount.
            txtInput.Focus();
            txtInput.SelectAll();
        }

        private void SetValues(double amount)
        {
            LineUtil.SetMoneyValue(lblAmount, amount, true, currencySymbol);
            LineUtil.SetMoneyValue(txtInput, amount, true);


        }

		/// <summary>
		/// Any parse failure returns 0, so "abc" or "" give 0, the same as a typed "0". Example:
		/// "12.5" gives 12.5 where the culture uses '.' as the decimal separator.
		/// </summary>
		private double TryParse(string number)
		{
			double parsedNumber = 0;

			try
			{
				parsedNumber = double.Parse(number);
			}
			catch
			{
				parsedNumber = 0;
			}

			return parsedNumber;
		}

		private void txtInput_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only the Enter character completes input, and the control stays editable afterwards.
			// Nothing here sets Editable back to false.
			if(Settings.KeyMappings.IsEnterChar(e.KeyChar))
			{
				double input = TryParse(txtInput.Text);

				OnInputComplete(input);
			}
		}

		private void OnInputComplete(double input)
		{
			// With no subscribers, the parsed value is dropped.
			if(NumericInputComplete != null)
			{
                NumericInputComplete(this, new NumericInputCompleteEventArgs(input));
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtInput = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
			this.lblAmount = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtInput
			// 
            this.txtInput.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.txtInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtInput.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.txtInput.Location = new System.Drawing.Point(0, 0);
			this.txtInput.Name = "txtInput";
			this.txtInput.Size = new System.Drawing.Size(124, 21);
			this.txtInput.TabIndex = 0;
			this.txtInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInput_KeyPress);
			// 
			// lblAmount
			// 
			this.lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAmount.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblAmount.Location = new System.Drawing.Point(0, 0);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(124, 21);
			this.lblAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// EditableNumericLabel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lblAmount);
			this.Controls.Add(this.txtInput);
			this.Name = "EditableNumericLabel";
			this.Size = new System.Drawing.Size(124, 21);
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// Carries the number parsed when Enter was pressed.
	/// </summary>
	public class NumericInputCompleteEventArgs : EventArgs
	{
		private double input;

		public double Input
		{
			get
			{
				return input;
			}
			set
			{
				input = value;
			}
		}

		public NumericInputCompleteEventArgs(double input) : base()
		{
			this.input = input;
		}

    }
}
