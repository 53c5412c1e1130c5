/*
 * Shows a read-only summary of the check-in for the rental agreement held in DataCache: customer
 * name, check-in time, mileage out and in with the distance between them, and fuel levels and
 * flags. The constructor builds the layout and then fills it once from DataCache. If the agreement
 * is missing or reading it throws, isError is set and OnActivate goes back instead of opening the
 * screen. The letter keys B, C and D lead to the closed charge summary, the damage editor and
 * counter products. Tick blinks the damage picture while the vehicle has existing damage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls;
using WM5PearlClassLibrary;
using WM5Pearl.Classes;


namespace WM5Pearl.PearlUserControls
{
    public class ViewDocument : WM5Pearl.Classes.BaseControl, IHandleKeys, IHandleTimer
    {
        /// <summary>
        /// Passed to OnScreenOpened each time the control is activated without an error.
        /// </summary>
        private const string HDR_PAGE_NUM = "31";

        /// <summary>
        /// HandleKeys compares these against e.KeyChar.ToString(), so they must stay one-character
        /// strings that match the letter labels drawn beside each panel; the match is
        /// case-sensitive, so "b" does nothing.
        /// </summary>
        private const string B_OPTION_CHECKIN_DETAIL = "B";
        private const string C_OPTION_DAMAGE_VIEW = "C";
        private const string D_OPTION_COUNTER_PRODUCT_VIEW = "D";

        private System.ComponentModel.IContainer components;
        private Panel panDamage;
        private PictureBox picDamage;
        private Label lblMessage;
        private Label lblDamageText;
        private Label lblCheckinLetter;
        private Label lblCustomerName;
        private Label lblUline1;
        private Label lblUline4;
        private Panel panel3;
        private Label lblCITime;
        private Label lblCITimeText;
        private Panel panel2;
        private Panel panel1;
        private Label lblCIMiles;
        private Label lblCIMilesText;
        private Label label3;
        private Panel panel4;
        private Label lblCOMiles;
        private Label lblCOMilesText;
        private Label label6;
        private Panel panel5;
        private Label lblDistance;
        private Label lblDistanceText;
        private Label label9;
        private Panel panel6;
        private Label lblCOFuel;
        private Label lblCOFuelText;
        private Label label12;
        private Panel panel7;
        private PictureBox picFuel;
        private Label lblCIFuel;
        private Label lblCIFuelText;
        private Label label15;
        private Label lblFuelPref;
        private Label lblRefueled;
        private Label lblFuelPrefText;
        private Label lblQMarkText;
        private Label lblDamageLetter;
        private Panel panel8;
        private Label lblCheckinDetailsText;
        private Label label22;
        private Panel panCounterProduct;
        private Label lblCounterProductLetter;
        private Label lblCounterProductText;
        private PictureBox picCounterProducts;

        /// <summary>
        /// Set by SetupForm during construction and read by OnActivate, which navigates back while
        /// it is true.
        /// </summary>
        private bool isError;

        /// <summary>
        /// Fixed once in SetupForm; only a value of exactly "Y" makes Tick blink picDamage.
        /// </summary>
        private bool flashDamage;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewDocument));
            this.panDamage = new System.Windows.Forms.Panel();
            this.lblDamageLetter = new System.Windows.Forms.Label();
            this.picDamage = new System.Windows.Forms.PictureBox();
            this.lblDamageText = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblCheckinLetter = new System.Windows.Forms.Label();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.lblUline1 = new System.Windows.Forms.Label();
            this.lblUline4 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblCITime = new System.Windows.Forms.Label();
            this.lblCITimeText = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCIMiles = new System.Windows.Forms.Label();
            this.lblCIMilesText = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblCOMiles = new System.Windows.Forms.Label();
            this.lblCOMilesText = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblDistance = new System.Windows.Forms.Label();
            this.lblDistanceText = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblCOFuel = new System.Windows.Forms.Label();
            this.lblCOFuelText = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblFuelPref = new System.Windows.Forms.Label();
            this.lblRefueled = new System.Windows.Forms.Label();
            this.lblFuelPrefText = new System.Windows.Forms.Label();
            this.lblQMarkText = new System.Windows.Forms.Label();
            this.picFuel = new System.Windows.Forms.PictureBox();
            this.lblCIFuel = new System.Windows.Forms.Label();
            this.lblCIFuelText = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblCheckinDetailsText = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.panCounterProduct = new System.Windows.Forms.Panel();
            this.lblCounterProductLetter = new System.Windows.Forms.Label();
            this.lblCounterProductText = new System.Windows.Forms.Label();
            this.picCounterProducts = new System.Windows.Forms.PictureBox();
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
            this.panDamage.Location = new System.Drawing.Point(0, 198);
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
            this.picDamage.Image = ((System.Drawing.Image)(resources.GetObject("picDamage.Image")));
            this.picDamage.Location = new System.Drawing.Point(209, 2);
            this.picDamage.Name = "picDamage";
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
            this.lblUline1.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline1.Location = new System.Drawing.Point(-1, 15);
            this.lblUline1.Name = "lblUline1";
            this.lblUline1.Size = new System.Drawing.Size(241, 12);
            this.lblUline1.Text = "................................................................................" +
                ".........";
            this.lblUline1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblUline4
            // 
            this.lblUline4.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline4.Location = new System.Drawing.Point(-3, 8);
            this.lblUline4.Name = "lblUline4";
            this.lblUline4.Size = new System.Drawing.Size(238, 12);
            this.lblUline4.Text = "................................................................................" +
                ".........";
            this.lblUline4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblCITime);
            this.panel3.Controls.Add(this.lblCITimeText);
            this.panel3.Controls.Add(this.lblUline4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 26);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 18);
            // 
            // lblCITime
            // 
            this.lblCITime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCITime.Location = new System.Drawing.Point(86, -2);
            this.lblCITime.Name = "lblCITime";
            this.lblCITime.Size = new System.Drawing.Size(151, 17);
            this.lblCITime.Text = "2007-04-03 22:59";
            this.lblCITime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCITimeText
            // 
            this.lblCITimeText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCITimeText.Location = new System.Drawing.Point(0, -2);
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
            this.panel1.Controls.Add(this.label3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 18);
            // 
            // lblCIMiles
            // 
            this.lblCIMiles.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCIMiles.Location = new System.Drawing.Point(126, -2);
            this.lblCIMiles.Name = "lblCIMiles";
            this.lblCIMiles.Size = new System.Drawing.Size(111, 15);
            this.lblCIMiles.Text = "2000";
            this.lblCIMiles.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCIMilesText
            // 
            this.lblCIMilesText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCIMilesText.Location = new System.Drawing.Point(0, -2);
            this.lblCIMilesText.Name = "lblCIMilesText";
            this.lblCIMilesText.Size = new System.Drawing.Size(105, 15);
            this.lblCIMilesText.Text = "C/I Miles";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(-3, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(238, 12);
            this.label3.Text = "................................................................................" +
                ".........";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblCOMiles);
            this.panel4.Controls.Add(this.lblCOMilesText);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 62);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 18);
            // 
            // lblCOMiles
            // 
            this.lblCOMiles.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCOMiles.Location = new System.Drawing.Point(126, -2);
            this.lblCOMiles.Name = "lblCOMiles";
            this.lblCOMiles.Size = new System.Drawing.Size(111, 15);
            this.lblCOMiles.Text = "1200";
            this.lblCOMiles.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCOMilesText
            // 
            this.lblCOMilesText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCOMilesText.Location = new System.Drawing.Point(0, -2);
            this.lblCOMilesText.Name = "lblCOMilesText";
            this.lblCOMilesText.Size = new System.Drawing.Size(105, 15);
            this.lblCOMilesText.Text = "C/O Miles";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(-3, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(238, 12);
            this.label6.Text = "................................................................................" +
                ".........";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblDistance);
            this.panel5.Controls.Add(this.lblDistanceText);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 80);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(240, 18);
            // 
            // lblDistance
            // 
            this.lblDistance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDistance.Location = new System.Drawing.Point(126, -2);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(111, 15);
            this.lblDistance.Text = "800";
            this.lblDistance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDistanceText
            // 
            this.lblDistanceText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblDistanceText.Location = new System.Drawing.Point(0, -2);
            this.lblDistanceText.Name = "lblDistanceText";
            this.lblDistanceText.Size = new System.Drawing.Size(105, 15);
            this.lblDistanceText.Text = "Distance";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(-3, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(238, 12);
            this.label9.Text = "................................................................................" +
                ".........";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblCOFuel);
            this.panel6.Controls.Add(this.lblCOFuelText);
            this.panel6.Controls.Add(this.label12);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 98);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(240, 18);
            // 
            // lblCOFuel
            // 
            this.lblCOFuel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCOFuel.Location = new System.Drawing.Point(53, -2);
            this.lblCOFuel.Name = "lblCOFuel";
            this.lblCOFuel.Size = new System.Drawing.Size(36, 15);
            this.lblCOFuel.Text = "8/8";
            this.lblCOFuel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCOFuelText
            // 
            this.lblCOFuelText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCOFuelText.Location = new System.Drawing.Point(0, -2);
            this.lblCOFuelText.Name = "lblCOFuelText";
            this.lblCOFuelText.Size = new System.Drawing.Size(60, 15);
            this.lblCOFuelText.Text = "C/O Fuel";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(-3, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(238, 12);
            this.label12.Text = "................................................................................" +
                ".........";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.panel7.Controls.Add(this.label15);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(0, 116);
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
            this.picFuel.Image = ((System.Drawing.Image)(resources.GetObject("picFuel.Image")));
            this.picFuel.Location = new System.Drawing.Point(102, 15);
            this.picFuel.Name = "picFuel";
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
            this.lblCIFuelText.Location = new System.Drawing.Point(0, -2);
            this.lblCIFuelText.Name = "lblCIFuelText";
            this.lblCIFuelText.Size = new System.Drawing.Size(105, 15);
            this.lblCIFuelText.Text = "C/I Fuel";
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(-1, 43);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(238, 12);
            this.label15.Text = "................................................................................" +
                ".........";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblCheckinLetter);
            this.panel8.Controls.Add(this.lblCheckinDetailsText);
            this.panel8.Controls.Add(this.label22);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(0, 171);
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
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label22.Location = new System.Drawing.Point(-3, 15);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(238, 12);
            this.label22.Text = "................................................................................" +
                ".........";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panCounterProduct
            // 
            this.panCounterProduct.Controls.Add(this.picCounterProducts);
            this.panCounterProduct.Controls.Add(this.lblCounterProductLetter);
            this.panCounterProduct.Controls.Add(this.lblCounterProductText);
            this.panCounterProduct.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCounterProduct.Location = new System.Drawing.Point(0, 227);
            this.panCounterProduct.Name = "panCounterProduct";
            this.panCounterProduct.Size = new System.Drawing.Size(240, 29);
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
            // picCounterProducts
            // 
            this.picCounterProducts.Image = ((System.Drawing.Image)(resources.GetObject("picCounterProducts.Image")));
            this.picCounterProducts.Location = new System.Drawing.Point(209, 2);
            this.picCounterProducts.Name = "picCounterProducts";
            this.picCounterProducts.Size = new System.Drawing.Size(25, 25);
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

        #region Constructors and Setup
        public ViewDocument()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because SetupForm writes to labels that
            // InitializeComponent creates.
            SetupForm();
        }

        private void SetupForm()
        {
            try
            {
                // Check that a rental agreement is loaded
                if (DataCache.CurrentRentalAgreement == null)
                {
                    // Returning here leaves the designer placeholder texts on every label;
                    // OnActivate then goes back before the screen is shown.
                    MessageBox.Show("Rental Agreement details not found", "ERROR - Hit enter");
                    isError = true;
                    return;
                }

                // load screen with check in information
                lblFuelPref.Text = DataCache.CurrentRentalAgreement.FuelChargePreferenceUsed.ToString();
                lblRefueled.Text = DataCache.CurrentRentalAgreement.HasCustomerFueled.ToString();
                lblCustomerName.Text = DataCache.CurrentRentalAgreement.RAName.ToString();

                lblCIFuel.Text = SetFuelText(DataCache.CurrentRentalAgreement.FuelReading.ToString());
                lblCOFuel.Text = SetFuelText(DataCache.CurrentRentalAgreement.CheckOutFuel.ToString());

                // Only the first 16 characters of the drop-off date are shown. A non-empty string
                // shorter than 16 makes Substring throw, the empty catch swallows it, and the time
                // label stays blank.
                String dropoffTime = DataCache.CurrentRentalAgreement.DropOffDate.ToString();
                String dropoffTimeDisplay = "";
                try
                {
                    if (dropoffTime != "")
                        dropoffTimeDisplay = dropoffTime.Substring(0, 16);
                }
                catch { }

                lblCITime.Text = dropoffTimeDisplay;

                lblCIMiles.Text = DataCache.CurrentRentalAgreement.DropOffMileage.ToString();
                lblCOMiles.Text = DataCache.CurrentRentalAgreement.RAVehicle.CheckOutMileage.ToString();
                // int.Parse throws on non-numeric mileage; the outer catch then reports it and
                // sets isError, so the screen is abandoned even though the earlier labels are
                // already filled.
                int checkoutMiles = int.Parse(DataCache.CurrentRentalAgreement.RAVehicle.CheckOutMileage.ToString());
                int checkinMiles = int.Parse(DataCache.CurrentRentalAgreement.DropOffMileage.ToString());
                // Check-in 2000 and check-out 1200 give 800. A check-in reading below check-out
                // shows a negative distance.
                int distanceMiles = checkinMiles - checkoutMiles;
                lblDistance.Text = distanceMiles.ToString();

                flashDamage = DataCache.CurrentRentalAgreement.RAVehicle.HasExistingDamage == "Y";

                //Only show Product panel if any products exist.
                panCounterProduct.Visible = (DataCache.CurrentRentalAgreement.CounterProducts.Count > 0);


            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
                isError = true;
            }
        }

        /// <summary>
        /// Appends "/8" with no range check, so "6" becomes "6/8" and "9" becomes "9/8".
        /// </summary>
        private static string SetFuelText(string fuelLevel)
        {
            return fuelLevel + "/8";
        }

        /// <summary>
        /// Blanks only the value labels; captions, letter boxes, pictures and panel visibility are
        /// left as they are.
        /// </summary>
        private void ResetAllFields()
        {
            lblFuelPref.Text = "";
            lblRefueled.Text = "";
            lblCustomerName.Text = "";
            lblCIFuel.Text = "";
            lblCOFuel.Text = "";
            lblCITime.Text = "";
            lblCIMiles.Text = "";
            lblCOMiles.Text = "";
            lblDistance.Text = "";
        }
        #endregion

        #region Implementation of IHandleKeys
        /// <summary>
        /// Back and Home are checked first and mark the key handled. The letter options navigate
        /// but leave e.Handled unset, and other keys are ignored.
        /// </summary>
        public void HandleKeys(KeyPressEventArgs e)
        {
            //Don't need to check for HandleKeys being initialised as this form requires minimum input
            try
            {
                // HARDWARE BACK or ESC
                if (GoBack(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }

                // Home
                if (HomeKey(e.KeyChar))
                {
                    e.Handled = true;
                    return;
                }

                switch (e.KeyChar.ToString())
                {
                    case C_OPTION_DAMAGE_VIEW:
                        NavigateTo(new NavigationParameters(this, "", typeof(DamageEditor)));
                        break;

                    case D_OPTION_COUNTER_PRODUCT_VIEW:
                        NavigationParameters ctrlProduct = new NavigationParameters(this, "", typeof(WM5Pearl.PearlUserControls.CounterProducts.CounterProductsControl));
                        // The presenter is built here with true and handed over with the
                        // navigation parameters.
                        ctrlProduct.DestinationControlArgs = new object[] { new WM5Pearl.PearlUserControls.CounterProducts.CounterProductPresenter(true) };
                        NavigateTo(ctrlProduct);
                        break;

                    case B_OPTION_CHECKIN_DETAIL:
                        //Get Details information before calling the charges detail screen
                        DataCache.CurrentRentalAgreement.GetDetailClosed(DataCache.CurrentRentalAgreement.ContractEventID);

                        // Navigate to the charges detail screen
                        NavigateTo(new NavigationParameters(this, "", typeof(WM5Pearl.PearlUserControls.Charges.ChargeSummaryClosed)));
                        break;
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// On error, the control goes back without calling OnScreenOpened, so the header page
        /// number is never announced.
        /// </summary>
        protected override void OnActivate(PageActivateEventArgs e)
        {
            //There was a problem loading this Rental Agreement.
            if (isError)
            {
                GoBack();
                return;
            }

            OnScreenOpened(null, HDR_PAGE_NUM, false);

            // Focus goes to the parent, not this control, presumably so that the host receives key
            // presses and passes them on to HandleKeys.
            if (this.Parent != null)
                this.Parent.Focus();
        }
        #endregion


        #region IHandleTimer Members

        /// <summary>
        /// Each call flips the visibility of picDamage, so it blinks at the timer's rate. When
        /// flashDamage is false, the picture is never toggled and stays visible.
        /// </summary>
        public void Tick()
        {
            if (flashDamage)
            {
                picDamage.Visible = !picDamage.Visible;
            }
        }

        #endregion
    }
}
