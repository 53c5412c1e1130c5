namespace WM5Pearl.PearlUserControls.FuelReconcilliation
{
    partial class FuelRecon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panCIDistance;
        private System.Windows.Forms.Label lblDistanceText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline4;
        private System.Windows.Forms.Panel panPumpNo;
        private System.Windows.Forms.Label lblMilesKm;
        private System.Windows.Forms.Label lblMileageText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted1;
        private System.Windows.Forms.Panel panDistance;
        private System.Windows.Forms.Label lblDistanceTravelledText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblULineDistance;
        private System.Windows.Forms.Panel panRefueller;
        private System.Windows.Forms.Label lblIDText;
        private System.Windows.Forms.Label lblRefuellerText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted2;
        private System.Windows.Forms.Panel panQuantity;
        private System.Windows.Forms.Label lblLitresText;
        private System.Windows.Forms.Label l;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted3;
        private System.Windows.Forms.Panel panCost;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Label CostText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted4;
        private System.Windows.Forms.Panel panMileage;
        private System.Windows.Forms.Label lblPumpNumText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted5;
        private System.Windows.Forms.Label lblCheckInDistance;
        private System.Windows.Forms.Label lblDistance;        
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtMileage;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtRefuellerId;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtQuantity;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtCost;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtPumpNo;
        private System.Windows.Forms.Label lblCountry;
        private YesNoTextBox txtConfirmDistance;
        private System.Windows.Forms.Label lblCorrectText;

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
            this.components = new System.ComponentModel.Container();
            this.panCIDistance = new System.Windows.Forms.Panel();
            this.lblCheckInDistance = new System.Windows.Forms.Label();
            this.lblDistanceText = new System.Windows.Forms.Label();
            this.lblUline4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panPumpNo = new System.Windows.Forms.Panel();
            this.txtPumpNo = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.lblPumpNumText = new System.Windows.Forms.Label();
            this.dotted1 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.txtMileage = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.lblMilesKm = new System.Windows.Forms.Label();
            this.lblMileageText = new System.Windows.Forms.Label();
            this.panDistance = new System.Windows.Forms.Panel();
            this.txtConfirmDistance = new YesNoTextBox(this.components);
            this.lblCorrectText = new System.Windows.Forms.Label();
            this.lblDistance = new System.Windows.Forms.Label();
            this.lblDistanceTravelledText = new System.Windows.Forms.Label();
            this.lblULineDistance = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panRefueller = new System.Windows.Forms.Panel();
            this.lblCountry = new System.Windows.Forms.Label();
            this.txtRefuellerId = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.lblIDText = new System.Windows.Forms.Label();
            this.lblRefuellerText = new System.Windows.Forms.Label();
            this.dotted2 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panQuantity = new System.Windows.Forms.Panel();
            this.txtQuantity = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.lblLitresText = new System.Windows.Forms.Label();
            this.l = new System.Windows.Forms.Label();
            this.dotted3 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panCost = new System.Windows.Forms.Panel();
            this.txtCost = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.CostText = new System.Windows.Forms.Label();
            this.dotted4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panMileage = new System.Windows.Forms.Panel();
            this.dotted5 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panCIDistance.SuspendLayout();
            this.panPumpNo.SuspendLayout();
            this.panDistance.SuspendLayout();
            this.panRefueller.SuspendLayout();
            this.panQuantity.SuspendLayout();
            this.panCost.SuspendLayout();
            this.panMileage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panCIDistance
            // 
            this.panCIDistance.Controls.Add(this.lblCheckInDistance);
            this.panCIDistance.Controls.Add(this.lblDistanceText);
            this.panCIDistance.Controls.Add(this.lblUline4);
            this.panCIDistance.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCIDistance.Location = new System.Drawing.Point(0, 0);
            this.panCIDistance.Name = "panCIDistance";
            this.panCIDistance.Size = new System.Drawing.Size(240, 27);
            // 
            // lblCheckInDistance
            // 
            this.lblCheckInDistance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCheckInDistance.Location = new System.Drawing.Point(142, 4);
            this.lblCheckInDistance.Name = "lblCheckInDistance";
            this.lblCheckInDistance.Size = new System.Drawing.Size(95, 18);
            this.lblCheckInDistance.Text = "2745901";
            this.lblCheckInDistance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDistanceText
            // 
            this.lblDistanceText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblDistanceText.Location = new System.Drawing.Point(0, 4);
            this.lblDistanceText.Name = "lblDistanceText";
            this.lblDistanceText.Size = new System.Drawing.Size(82, 18);
            this.lblDistanceText.Text = "C/I Distance";
            // 
            // lblUline4
            // 
            this.lblUline4.Location = new System.Drawing.Point(0, 23);
            this.lblUline4.Name = "lblUline4";
            this.lblUline4.Size = new System.Drawing.Size(239, 1);
            this.lblUline4.TabIndex = 2;
            // 
            // panPumpNo
            // 
            this.panPumpNo.Controls.Add(this.txtPumpNo);
            this.panPumpNo.Controls.Add(this.lblPumpNumText);
            this.panPumpNo.Controls.Add(this.dotted1);
            this.panPumpNo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panPumpNo.Location = new System.Drawing.Point(0, 183);
            this.panPumpNo.Name = "panPumpNo";
            this.panPumpNo.Size = new System.Drawing.Size(240, 28);
            // 
            // txtPumpNo
            // 
            this.txtPumpNo.Location = new System.Drawing.Point(164, 2);
            this.txtPumpNo.Name = "txtPumpNo";
            this.txtPumpNo.Size = new System.Drawing.Size(72, 23);
            this.txtPumpNo.TabIndex = 0;
            // 
            // lblPumpNumText
            // 
            this.lblPumpNumText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblPumpNumText.Location = new System.Drawing.Point(0, 4);
            this.lblPumpNumText.Name = "lblPumpNumText";
            this.lblPumpNumText.Size = new System.Drawing.Size(77, 18);
            this.lblPumpNumText.Text = "Pump No.";
            // 
            // dotted1
            // 
            this.dotted1.Location = new System.Drawing.Point(0, 26);
            this.dotted1.Name = "dotted1";
            this.dotted1.Size = new System.Drawing.Size(239, 1);
            this.dotted1.TabIndex = 2;
            // 
            // txtMileage
            // 
            this.txtMileage.Location = new System.Drawing.Point(164, 2);
            this.txtMileage.Name = "txtMileage";
            this.txtMileage.Size = new System.Drawing.Size(72, 23);
            this.txtMileage.TabIndex = 0;
            // 
            // lblMilesKm
            // 
            this.lblMilesKm.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMilesKm.Location = new System.Drawing.Point(108, 4);
            this.lblMilesKm.Name = "lblMilesKm";
            this.lblMilesKm.Size = new System.Drawing.Size(53, 18);
            this.lblMilesKm.Text = "Miles";
            this.lblMilesKm.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMileageText
            // 
            this.lblMileageText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblMileageText.Location = new System.Drawing.Point(0, 4);
            this.lblMileageText.Name = "lblMileageText";
            this.lblMileageText.Size = new System.Drawing.Size(75, 19);
            this.lblMileageText.Text = "Mileage";
            // 
            // panDistance
            // 
            this.panDistance.Controls.Add(this.txtConfirmDistance);
            this.panDistance.Controls.Add(this.lblCorrectText);
            this.panDistance.Controls.Add(this.lblDistance);
            this.panDistance.Controls.Add(this.lblDistanceTravelledText);
            this.panDistance.Controls.Add(this.lblULineDistance);
            this.panDistance.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDistance.Location = new System.Drawing.Point(0, 54);
            this.panDistance.Name = "panDistance";
            this.panDistance.Size = new System.Drawing.Size(240, 48);
            // 
            // txtConfirmDistance
            // 
            this.txtConfirmDistance.Location = new System.Drawing.Point(204, 24);
            this.txtConfirmDistance.Name = "txtConfirmDistance";
            this.txtConfirmDistance.Size = new System.Drawing.Size(32, 23);
            this.txtConfirmDistance.TabIndex = 0;
            this.txtConfirmDistance.Text = "?";
            // 
            // lblCorrectText
            // 
            this.lblCorrectText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCorrectText.Location = new System.Drawing.Point(142, 25);
            this.lblCorrectText.Name = "lblCorrectText";
            this.lblCorrectText.Size = new System.Drawing.Size(60, 18);
            this.lblCorrectText.Text = "Correct ?";
            this.lblCorrectText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDistance
            // 
            this.lblDistance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDistance.Location = new System.Drawing.Point(166, 4);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(71, 18);
            this.lblDistance.Text = "2745901";
            this.lblDistance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDistanceTravelledText
            // 
            this.lblDistanceTravelledText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblDistanceTravelledText.Location = new System.Drawing.Point(0, 4);
            this.lblDistanceTravelledText.Name = "lblDistanceTravelledText";
            this.lblDistanceTravelledText.Size = new System.Drawing.Size(121, 18);
            this.lblDistanceTravelledText.Text = "Distance Travelled";
            // 
            // lblULineDistance
            // 
            this.lblULineDistance.Location = new System.Drawing.Point(0, 46);
            this.lblULineDistance.Name = "lblULineDistance";
            this.lblULineDistance.Size = new System.Drawing.Size(239, 2);
            this.lblULineDistance.TabIndex = 4;
            // 
            // panRefueller
            // 
            this.panRefueller.Controls.Add(this.lblCountry);
            this.panRefueller.Controls.Add(this.txtRefuellerId);
            this.panRefueller.Controls.Add(this.lblIDText);
            this.panRefueller.Controls.Add(this.lblRefuellerText);
            this.panRefueller.Controls.Add(this.dotted2);
            this.panRefueller.Dock = System.Windows.Forms.DockStyle.Top;
            this.panRefueller.Location = new System.Drawing.Point(0, 102);
            this.panRefueller.Name = "panRefueller";
            this.panRefueller.Size = new System.Drawing.Size(240, 27);
            // 
            // lblCountry
            // 
            this.lblCountry.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCountry.Location = new System.Drawing.Point(132, 4);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(28, 18);
            this.lblCountry.Text = "GB";
            this.lblCountry.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRefuellerId
            // 
            this.txtRefuellerId.Location = new System.Drawing.Point(164, 2);
            this.txtRefuellerId.Name = "txtRefuellerId";
            this.txtRefuellerId.Size = new System.Drawing.Size(72, 23);
            this.txtRefuellerId.TabIndex = 1;
            // 
            // lblIDText
            // 
            this.lblIDText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblIDText.Location = new System.Drawing.Point(106, 4);
            this.lblIDText.Name = "lblIDText";
            this.lblIDText.Size = new System.Drawing.Size(30, 18);
            this.lblIDText.Text = "ID: ";
            this.lblIDText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRefuellerText
            // 
            this.lblRefuellerText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblRefuellerText.Location = new System.Drawing.Point(0, 4);
            this.lblRefuellerText.Name = "lblRefuellerText";
            this.lblRefuellerText.Size = new System.Drawing.Size(97, 18);
            this.lblRefuellerText.Text = "Who Refuelled";
            // 
            // dotted2
            // 
            this.dotted2.Location = new System.Drawing.Point(0, 26);
            this.dotted2.Name = "dotted2";
            this.dotted2.Size = new System.Drawing.Size(239, 1);
            this.dotted2.TabIndex = 4;
            // 
            // panQuantity
            // 
            this.panQuantity.Controls.Add(this.txtQuantity);
            this.panQuantity.Controls.Add(this.lblLitresText);
            this.panQuantity.Controls.Add(this.l);
            this.panQuantity.Controls.Add(this.dotted3);
            this.panQuantity.Dock = System.Windows.Forms.DockStyle.Top;
            this.panQuantity.Location = new System.Drawing.Point(0, 129);
            this.panQuantity.Name = "panQuantity";
            this.panQuantity.Size = new System.Drawing.Size(240, 27);
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(164, 2);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(72, 23);
            this.txtQuantity.TabIndex = 0;
            // 
            // lblLitresText
            // 
            this.lblLitresText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblLitresText.Location = new System.Drawing.Point(109, 4);
            this.lblLitresText.Name = "lblLitresText";
            this.lblLitresText.Size = new System.Drawing.Size(53, 18);
            this.lblLitresText.Text = "Litres";
            this.lblLitresText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // l
            // 
            this.l.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.l.Location = new System.Drawing.Point(0, 4);
            this.l.Name = "l";
            this.l.Size = new System.Drawing.Size(77, 18);
            this.l.Text = "Refuelling";
            // 
            // dotted3
            // 
            this.dotted3.Location = new System.Drawing.Point(0, 26);
            this.dotted3.Name = "dotted3";
            this.dotted3.Size = new System.Drawing.Size(239, 1);
            this.dotted3.TabIndex = 3;
            // 
            // panCost
            // 
            this.panCost.Controls.Add(this.txtCost);
            this.panCost.Controls.Add(this.lblCurrency);
            this.panCost.Controls.Add(this.CostText);
            this.panCost.Controls.Add(this.dotted4);
            this.panCost.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCost.Location = new System.Drawing.Point(0, 156);
            this.panCost.Name = "panCost";
            this.panCost.Size = new System.Drawing.Size(240, 27);
            // 
            // txtCost
            // 
            this.txtCost.Location = new System.Drawing.Point(164, 2);
            this.txtCost.Name = "txtCost";
            this.txtCost.Size = new System.Drawing.Size(72, 23);
            this.txtCost.TabIndex = 0;
            // 
            // lblCurrency
            // 
            this.lblCurrency.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCurrency.Location = new System.Drawing.Point(114, 4);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(48, 18);
            this.lblCurrency.Text = "£";
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CostText
            // 
            this.CostText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.CostText.Location = new System.Drawing.Point(0, 4);
            this.CostText.Name = "CostText";
            this.CostText.Size = new System.Drawing.Size(88, 18);
            this.CostText.Text = "Cost of Fuel?";
            // 
            // dotted4
            // 
            this.dotted4.Location = new System.Drawing.Point(0, 26);
            this.dotted4.Name = "dotted4";
            this.dotted4.Size = new System.Drawing.Size(239, 1);
            this.dotted4.TabIndex = 3;
            // 
            // panMileage
            // 
            this.panMileage.Controls.Add(this.txtMileage);
            this.panMileage.Controls.Add(this.lblMilesKm);
            this.panMileage.Controls.Add(this.lblMileageText);
            this.panMileage.Controls.Add(this.dotted5);
            this.panMileage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panMileage.Location = new System.Drawing.Point(0, 27);
            this.panMileage.Name = "panMileage";
            this.panMileage.Size = new System.Drawing.Size(240, 27);
            // 
            // dotted5
            // 
            this.dotted5.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.dotted5.Location = new System.Drawing.Point(0, 26);
            this.dotted5.Name = "dotted5";
            this.dotted5.Size = new System.Drawing.Size(239, 1);
            this.dotted5.TabIndex = 3;
            // 
            // FuelRecon
            // 
            this.Controls.Add(this.panPumpNo);
            this.Controls.Add(this.panCost);
            this.Controls.Add(this.panQuantity);
            this.Controls.Add(this.panRefueller);
            this.Controls.Add(this.panDistance);
            this.Controls.Add(this.panMileage);
            this.Controls.Add(this.panCIDistance);
            this.Size = new System.Drawing.Size(240, 297);
            this.Name = "FuelRecon";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.panCIDistance.ResumeLayout(false);
            this.panPumpNo.ResumeLayout(false);
            this.panDistance.ResumeLayout(false);
            this.panRefueller.ResumeLayout(false);
            this.panQuantity.ResumeLayout(false);
            this.panCost.ResumeLayout(false);
            this.panMileage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
