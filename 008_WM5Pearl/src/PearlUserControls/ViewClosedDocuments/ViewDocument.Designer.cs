namespace WM5Pearl.PearlUserControls.ViewClosedDocuments
{
    partial class ViewDocument
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panDamage;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picDamage;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblDamageText;
        private System.Windows.Forms.Label lblCheckinLetter;
        private System.Windows.Forms.Label lblCustomerName;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline1;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblCITime;
        private System.Windows.Forms.Label lblCITimeText;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCIMiles;
        private System.Windows.Forms.Label lblCIMilesText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblCOMiles;
        private System.Windows.Forms.Label lblCOMilesText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblDistance;
        private System.Windows.Forms.Label lblDistanceText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lblCOFuel;
        private System.Windows.Forms.Label lblCOFuelText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted4;
        private System.Windows.Forms.Panel panel7;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picFuel;
        private System.Windows.Forms.Label lblCIFuel;
        private System.Windows.Forms.Label lblCIFuelText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted5;
        private System.Windows.Forms.Label lblFuelPref;
        private System.Windows.Forms.Label lblRefueled;
        private System.Windows.Forms.Label lblFuelPrefText;
        private System.Windows.Forms.Label lblQMarkText;
        private System.Windows.Forms.Label lblDamageLetter;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label lblCheckinDetailsText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted6;
        private System.Windows.Forms.Panel panCounterProduct;
        private System.Windows.Forms.Label lblCounterProductLetter;
        private System.Windows.Forms.Label lblCounterProductText;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picCounterProducts;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.panDamage = new System.Windows.Forms.Panel();
            this.lblDamageLetter = new System.Windows.Forms.Label();
            this.picDamage = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.lblDamageText = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblCheckinLetter = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.lblUline1 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblUline4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCITime = new System.Windows.Forms.Label();
            this.lblCITimeText = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCIMiles = new System.Windows.Forms.Label();
            this.lblCIMilesText = new System.Windows.Forms.Label();
            this.dotted1 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblCOMiles = new System.Windows.Forms.Label();
            this.lblCOMilesText = new System.Windows.Forms.Label();
            this.dotted2 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblDistance = new System.Windows.Forms.Label();
            this.lblDistanceText = new System.Windows.Forms.Label();
            this.dotted3 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblCOFuel = new System.Windows.Forms.Label();
            this.lblCOFuelText = new System.Windows.Forms.Label();
            this.dotted4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblFuelPref = new System.Windows.Forms.Label();
            this.lblRefueled = new System.Windows.Forms.Label();
            this.lblFuelPrefText = new System.Windows.Forms.Label();
            this.lblQMarkText = new System.Windows.Forms.Label();
            this.picFuel = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.lblCIFuel = new System.Windows.Forms.Label();
            this.lblCIFuelText = new System.Windows.Forms.Label();
            this.dotted5 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblCheckinDetailsText = new System.Windows.Forms.Label();
            this.dotted6 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panCounterProduct = new System.Windows.Forms.Panel();
            this.picCounterProducts = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.lblCounterProductLetter = new System.Windows.Forms.Label();
            this.lblCounterProductText = new System.Windows.Forms.Label();
            this.panDamage.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panCounterProduct.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDamage
            // 
            this.panDamage.Controls.Add(this.lblDamageLetter);
            this.panDamage.Controls.Add(this.picDamage);
            this.panDamage.Controls.Add(this.lblDamageText);
            this.panDamage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDamage.Location = new System.Drawing.Point(0, 208);
            this.panDamage.Name = "panDamage";
            this.panDamage.Size = new System.Drawing.Size(240, 29);
            // 
            // lblDamageLetter
            // 
            this.lblDamageLetter.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblDamageLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblDamageLetter.ForeColor = System.Drawing.Color.White;
            this.lblDamageLetter.Location = new System.Drawing.Point(2, 5);
            this.lblDamageLetter.Name = "lblDamageLetter";
            this.lblDamageLetter.Size = new System.Drawing.Size(17, 18);
            this.lblDamageLetter.Text = "C";
            this.lblDamageLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picDamage
            // 
            this.picDamage.Location = new System.Drawing.Point(209, 2);
            this.picDamage.Name = "picDamage";
            this.picDamage.ResourceName = "damage.gif";
            this.picDamage.Size = new System.Drawing.Size(25, 24);
            // 
            // lblDamageText
            // 
            this.lblDamageText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblDamageText.Location = new System.Drawing.Point(26, 6);
            this.lblDamageText.Name = "lblDamageText";
            this.lblDamageText.Size = new System.Drawing.Size(105, 18);
            this.lblDamageText.Text = "Damage";
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblMessage.Location = new System.Drawing.Point(7, 276);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(225, 14);
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCheckinLetter
            // 
            this.lblCheckinLetter.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblCheckinLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblCheckinLetter.ForeColor = System.Drawing.Color.White;
            this.lblCheckinLetter.Location = new System.Drawing.Point(2, 2);
            this.lblCheckinLetter.Name = "lblCheckinLetter";
            this.lblCheckinLetter.Size = new System.Drawing.Size(17, 18);
            this.lblCheckinLetter.Text = "B";
            this.lblCheckinLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblCustomerName.Location = new System.Drawing.Point(2, 2);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(230, 20);
            this.lblCustomerName.Text = "DOE,JANE";
            // 
            // lblUline1
            // 
            this.lblUline1.Location = new System.Drawing.Point(0, 24);
            this.lblUline1.Name = "lblUline1";
            this.lblUline1.Size = new System.Drawing.Size(239, 1);
            this.lblUline1.TabIndex = 1;
            // 
            // lblUline4
            // 
            this.lblUline4.Location = new System.Drawing.Point(0, 19);
            this.lblUline4.Name = "lblUline4";
            this.lblUline4.Size = new System.Drawing.Size(239, 1);
            this.lblUline4.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblCITime);
            this.panel3.Controls.Add(this.lblCITimeText);
            this.panel3.Controls.Add(this.lblUline4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 26);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 20);
            // 
            // lblCITime
            // 
            this.lblCITime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCITime.Location = new System.Drawing.Point(86, 0);
            this.lblCITime.Name = "lblCITime";
            this.lblCITime.Size = new System.Drawing.Size(151, 17);
            this.lblCITime.Text = "2007-04-03 22:59";
            this.lblCITime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCITimeText
            // 
            this.lblCITimeText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCITimeText.Location = new System.Drawing.Point(0, 0);
            this.lblCITimeText.Name = "lblCITimeText";
            this.lblCITimeText.Size = new System.Drawing.Size(65, 17);
            this.lblCITimeText.Text = "C/I Time";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblCustomerName);
            this.panel2.Controls.Add(this.lblUline1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 26);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCIMiles);
            this.panel1.Controls.Add(this.lblCIMilesText);
            this.panel1.Controls.Add(this.dotted1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 20);
            // 
            // lblCIMiles
            // 
            this.lblCIMiles.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCIMiles.Location = new System.Drawing.Point(126, 0);
            this.lblCIMiles.Name = "lblCIMiles";
            this.lblCIMiles.Size = new System.Drawing.Size(111, 15);
            this.lblCIMiles.Text = "2000";
            this.lblCIMiles.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCIMilesText
            // 
            this.lblCIMilesText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCIMilesText.Location = new System.Drawing.Point(0, 0);
            this.lblCIMilesText.Name = "lblCIMilesText";
            this.lblCIMilesText.Size = new System.Drawing.Size(105, 15);
            this.lblCIMilesText.Text = "C/I Miles";
            // 
            // dotted1
            // 
            this.dotted1.Location = new System.Drawing.Point(0, 19);
            this.dotted1.Name = "dotted1";
            this.dotted1.Size = new System.Drawing.Size(239, 1);
            this.dotted1.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblCOMiles);
            this.panel4.Controls.Add(this.lblCOMilesText);
            this.panel4.Controls.Add(this.dotted2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 66);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 20);
            // 
            // lblCOMiles
            // 
            this.lblCOMiles.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCOMiles.Location = new System.Drawing.Point(126, 0);
            this.lblCOMiles.Name = "lblCOMiles";
            this.lblCOMiles.Size = new System.Drawing.Size(111, 15);
            this.lblCOMiles.Text = "1200";
            this.lblCOMiles.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCOMilesText
            // 
            this.lblCOMilesText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCOMilesText.Location = new System.Drawing.Point(0, 0);
            this.lblCOMilesText.Name = "lblCOMilesText";
            this.lblCOMilesText.Size = new System.Drawing.Size(105, 15);
            this.lblCOMilesText.Text = "C/O Miles";
            // 
            // dotted2
            // 
            this.dotted2.Location = new System.Drawing.Point(0, 19);
            this.dotted2.Name = "dotted2";
            this.dotted2.Size = new System.Drawing.Size(239, 1);
            this.dotted2.TabIndex = 2;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblDistance);
            this.panel5.Controls.Add(this.lblDistanceText);
            this.panel5.Controls.Add(this.dotted3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 86);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(240, 20);
            // 
            // lblDistance
            // 
            this.lblDistance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDistance.Location = new System.Drawing.Point(126, 0);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(111, 15);
            this.lblDistance.Text = "800";
            this.lblDistance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDistanceText
            // 
            this.lblDistanceText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblDistanceText.Location = new System.Drawing.Point(0, 0);
            this.lblDistanceText.Name = "lblDistanceText";
            this.lblDistanceText.Size = new System.Drawing.Size(105, 15);
            this.lblDistanceText.Text = "Distance";
            // 
            // dotted3
            // 
            this.dotted3.Location = new System.Drawing.Point(0, 19);
            this.dotted3.Name = "dotted3";
            this.dotted3.Size = new System.Drawing.Size(239, 1);
            this.dotted3.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblCOFuel);
            this.panel6.Controls.Add(this.lblCOFuelText);
            this.panel6.Controls.Add(this.dotted4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 106);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(240, 20);
            // 
            // lblCOFuel
            // 
            this.lblCOFuel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCOFuel.Location = new System.Drawing.Point(53, 0);
            this.lblCOFuel.Name = "lblCOFuel";
            this.lblCOFuel.Size = new System.Drawing.Size(36, 15);
            this.lblCOFuel.Text = "8/8";
            this.lblCOFuel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCOFuelText
            // 
            this.lblCOFuelText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCOFuelText.Location = new System.Drawing.Point(0, 0);
            this.lblCOFuelText.Name = "lblCOFuelText";
            this.lblCOFuelText.Size = new System.Drawing.Size(60, 15);
            this.lblCOFuelText.Text = "C/O Fuel";
            // 
            // dotted4
            // 
            this.dotted4.Location = new System.Drawing.Point(0, 19);
            this.dotted4.Name = "dotted4";
            this.dotted4.Size = new System.Drawing.Size(239, 1);
            this.dotted4.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblFuelPref);
            this.panel7.Controls.Add(this.lblRefueled);
            this.panel7.Controls.Add(this.lblFuelPrefText);
            this.panel7.Controls.Add(this.lblQMarkText);
            this.panel7.Controls.Add(this.picFuel);
            this.panel7.Controls.Add(this.lblCIFuel);
            this.panel7.Controls.Add(this.lblCIFuelText);
            this.panel7.Controls.Add(this.dotted5);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 126);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(240, 55);
            // 
            // lblFuelPref
            // 
            this.lblFuelPref.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblFuelPref.Location = new System.Drawing.Point(216, 33);
            this.lblFuelPref.Name = "lblFuelPref";
            this.lblFuelPref.Size = new System.Drawing.Size(20, 15);
            this.lblFuelPref.Text = "G";
            this.lblFuelPref.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRefueled
            // 
            this.lblRefueled.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblRefueled.Location = new System.Drawing.Point(216, 18);
            this.lblRefueled.Name = "lblRefueled";
            this.lblRefueled.Size = new System.Drawing.Size(20, 15);
            this.lblRefueled.Text = "Y";
            this.lblRefueled.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFuelPrefText
            // 
            this.lblFuelPrefText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblFuelPrefText.Location = new System.Drawing.Point(3, 31);
            this.lblFuelPrefText.Name = "lblFuelPrefText";
            this.lblFuelPrefText.Size = new System.Drawing.Size(65, 18);
            this.lblFuelPrefText.Text = "Fuel Pref.";
            // 
            // lblQMarkText
            // 
            this.lblQMarkText.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold);
            this.lblQMarkText.Location = new System.Drawing.Point(144, 17);
            this.lblQMarkText.Name = "lblQMarkText";
            this.lblQMarkText.Size = new System.Drawing.Size(17, 18);
            this.lblQMarkText.Text = "?";
            this.lblQMarkText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // picFuel
            // 
            this.picFuel.Location = new System.Drawing.Point(102, 15);
            this.picFuel.Name = "picFuel";
            this.picFuel.ResourceName = "refuel.gif";
            this.picFuel.Size = new System.Drawing.Size(48, 26);
            // 
            // lblCIFuel
            // 
            this.lblCIFuel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCIFuel.Location = new System.Drawing.Point(126, -2);
            this.lblCIFuel.Name = "lblCIFuel";
            this.lblCIFuel.Size = new System.Drawing.Size(111, 15);
            this.lblCIFuel.Text = "8/8";
            this.lblCIFuel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCIFuelText
            // 
            this.lblCIFuelText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCIFuelText.Location = new System.Drawing.Point(0, 0);
            this.lblCIFuelText.Name = "lblCIFuelText";
            this.lblCIFuelText.Size = new System.Drawing.Size(105, 15);
            this.lblCIFuelText.Text = "C/I Fuel";
            // 
            // dotted5
            // 
            this.dotted5.Location = new System.Drawing.Point(0, 49);
            this.dotted5.Name = "dotted5";
            this.dotted5.Size = new System.Drawing.Size(239, 1);
            this.dotted5.TabIndex = 7;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblCheckinLetter);
            this.panel8.Controls.Add(this.lblCheckinDetailsText);
            this.panel8.Controls.Add(this.dotted6);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 181);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(240, 27);
            // 
            // lblCheckinDetailsText
            // 
            this.lblCheckinDetailsText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCheckinDetailsText.Location = new System.Drawing.Point(25, 3);
            this.lblCheckinDetailsText.Name = "lblCheckinDetailsText";
            this.lblCheckinDetailsText.Size = new System.Drawing.Size(105, 15);
            this.lblCheckinDetailsText.Text = "Check-in Details";
            // 
            // dotted6
            // 
            this.dotted6.Location = new System.Drawing.Point(0, 23);
            this.dotted6.Name = "dotted6";
            this.dotted6.Size = new System.Drawing.Size(239, 1);
            this.dotted6.TabIndex = 2;
            // 
            // panCounterProduct
            // 
            this.panCounterProduct.Controls.Add(this.picCounterProducts);
            this.panCounterProduct.Controls.Add(this.lblCounterProductLetter);
            this.panCounterProduct.Controls.Add(this.lblCounterProductText);
            this.panCounterProduct.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCounterProduct.Location = new System.Drawing.Point(0, 237);
            this.panCounterProduct.Name = "panCounterProduct";
            this.panCounterProduct.Size = new System.Drawing.Size(240, 29);
            // 
            // picCounterProducts
            // 
            this.picCounterProducts.Location = new System.Drawing.Point(209, 2);
            this.picCounterProducts.Name = "picCounterProducts";
            this.picCounterProducts.ResourceName = "counterproducts.gif";
            this.picCounterProducts.Size = new System.Drawing.Size(25, 25);
            // 
            // lblCounterProductLetter
            // 
            this.lblCounterProductLetter.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblCounterProductLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblCounterProductLetter.ForeColor = System.Drawing.Color.White;
            this.lblCounterProductLetter.Location = new System.Drawing.Point(2, 5);
            this.lblCounterProductLetter.Name = "lblCounterProductLetter";
            this.lblCounterProductLetter.Size = new System.Drawing.Size(17, 18);
            this.lblCounterProductLetter.Text = "D";
            this.lblCounterProductLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCounterProductText
            // 
            this.lblCounterProductText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCounterProductText.Location = new System.Drawing.Point(26, 6);
            this.lblCounterProductText.Name = "lblCounterProductText";
            this.lblCounterProductText.Size = new System.Drawing.Size(105, 18);
            this.lblCounterProductText.Text = "Product";
            // 
            // ViewDocument
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panCounterProduct);
            this.Controls.Add(this.panDamage);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "ViewDocument";
            this.Size = new System.Drawing.Size(240, 297);
            this.panDamage.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panCounterProduct.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
