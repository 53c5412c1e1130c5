namespace WM5Pearl.PearlUserControls.CollectionCheckIn
{
	partial class CollectionFee
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.panName = new System.Windows.Forms.Panel();
			this.lblCustomerName = new System.Windows.Forms.Label();
			this.lblUline1 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.panFuelPref = new System.Windows.Forms.Panel();
			this.txtFeeAmount = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
			this.lblFeeAndCurrencyText = new System.Windows.Forms.Label();
			this.lblTypeText = new System.Windows.Forms.Label();
			this.txtCollectionType = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
			this.lblFuelPrefText = new System.Windows.Forms.Label();
			this.panName.SuspendLayout();
			this.panFuelPref.SuspendLayout();
			this.SuspendLayout();
			// 
			// panName
			// 
			this.panName.Controls.Add( this.lblCustomerName );
			this.panName.Controls.Add( this.lblUline1 );
			this.panName.Dock = System.Windows.Forms.DockStyle.Top;
			this.panName.Location = new System.Drawing.Point( 0, 0 );
			this.panName.Name = "panName";
			this.panName.Size = new System.Drawing.Size( 240, 24 );
			// 
			// lblCustomerName
			// 
			this.lblCustomerName.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
			this.lblCustomerName.Location = new System.Drawing.Point( 0, 2 );
			this.lblCustomerName.Name = "lblCustomerName";
			this.lblCustomerName.Size = new System.Drawing.Size( 235, 18 );
			this.lblCustomerName.Text = "DOE,JANE";
			// 
			// lblUline1
			// 
			this.lblUline1.Location = new System.Drawing.Point( 0, 21 );
			this.lblUline1.Name = "lblUline1";
			this.lblUline1.Size = new System.Drawing.Size( 240, 1 );
			this.lblUline1.TabIndex = 1;
			// 
			// panFuelPref
			// 
			this.panFuelPref.Controls.Add( this.txtFeeAmount );
			this.panFuelPref.Controls.Add( this.lblFeeAndCurrencyText );
			this.panFuelPref.Controls.Add( this.lblTypeText );
			this.panFuelPref.Controls.Add( this.txtCollectionType );
			this.panFuelPref.Controls.Add( this.lblFuelPrefText );
			this.panFuelPref.Dock = System.Windows.Forms.DockStyle.Top;
			this.panFuelPref.Location = new System.Drawing.Point( 0, 24 );
			this.panFuelPref.Name = "panFuelPref";
			this.panFuelPref.Size = new System.Drawing.Size( 240, 45 );
			// 
			// txtFeeAmount
			// 
			this.txtFeeAmount.Location = new System.Drawing.Point( 153, 20 );
			this.txtFeeAmount.Name = "txtFeeAmount";
			this.txtFeeAmount.Size = new System.Drawing.Size( 83, 23 );
			this.txtFeeAmount.TabIndex = 17;
			this.txtFeeAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblFeeAndCurrencyText
			// 
			this.lblFeeAndCurrencyText.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
			this.lblFeeAndCurrencyText.Location = new System.Drawing.Point( 76, 22 );
			this.lblFeeAndCurrencyText.Name = "lblFeeAndCurrencyText";
			this.lblFeeAndCurrencyText.Size = new System.Drawing.Size( 71, 18 );
			this.lblFeeAndCurrencyText.Text = "Fee : cur";
			// 
			// lblTypeText
			// 
			this.lblTypeText.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
			this.lblTypeText.Location = new System.Drawing.Point( 4, 22 );
			this.lblTypeText.Name = "lblTypeText";
			this.lblTypeText.Size = new System.Drawing.Size( 40, 18 );
			this.lblTypeText.Text = "Type";
			// 
			// txtCollectionType
			// 
			this.txtCollectionType.Location = new System.Drawing.Point( 45, 20 );
			this.txtCollectionType.MaxLength = 1;
			this.txtCollectionType.Name = "txtCollectionType";
			this.txtCollectionType.Size = new System.Drawing.Size( 24, 23 );
			this.txtCollectionType.TabIndex = 11;
			// 
			// lblFuelPrefText
			// 
			this.lblFuelPrefText.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Regular );
			this.lblFuelPrefText.Location = new System.Drawing.Point( 3, 2 );
			this.lblFuelPrefText.Name = "lblFuelPrefText";
			this.lblFuelPrefText.Size = new System.Drawing.Size( 72, 18 );
			this.lblFuelPrefText.Text = "Collection:";
			// 
			// CollectionFee
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add( this.panFuelPref );
			this.Controls.Add( this.panName );
			this.Name = "CollectionFee";
			this.Size = new System.Drawing.Size( 240, 297 );
			this.panName.ResumeLayout( false );
			this.panFuelPref.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		private System.Windows.Forms.Panel panName;
		private System.Windows.Forms.Label lblCustomerName;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline1;
		private System.Windows.Forms.Panel panFuelPref;
		private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtCollectionType;
		private System.Windows.Forms.Label lblFuelPrefText;
		private System.Windows.Forms.Label lblFeeAndCurrencyText;
		private System.Windows.Forms.Label lblTypeText;
		private WM5Pearl.PearlUserControls.Input.NumericTextBox txtFeeAmount;
	}
}
