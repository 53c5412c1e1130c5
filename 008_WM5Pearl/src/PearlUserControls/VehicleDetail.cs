/*
 * Displays the current rental agreement's customer, vehicle and drop-off details on a
 * 240-pixel-wide control, handles key presses, and blinks warning indicators on timer ticks. The
 * constructor builds the controls and then runs SetupForm. SetupForm loads the document through
 * GetDocument, fills the labels from DataCache.CurrentRentalAgreement, and sets the flags that
 * Tick later reads to decide what to blink. Failures during setup are shown and recorded in
 * isError, and OnActivate then leaves the page. ShowPanCheckIn, ShowOptionB, IsClosedRental,
 * GetNavigationControl and GetDocument are virtual with inert defaults here. Enter writes the
 * chosen drop-off location back to the agreement before navigating.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using WM5Pearl.Classes;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls
{
	public class VehicleDetail : BaseControl, IHandleKeys, IHandleTimer
	{ 
		#region Control Variables

	private System.Windows.Forms.Label lblCustomerName;
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.Label lblActualDropOffLoc;
	private System.Windows.Forms.Label lblCheckinText;
	private System.Windows.Forms.Label lblUline3;
	private System.Windows.Forms.Panel panel2;
	private System.Windows.Forms.Panel panel3;
	private System.Windows.Forms.Label lblMVA;
	private System.Windows.Forms.Label lblMVAText;
	private System.Windows.Forms.Label lblUline4;
	private System.Windows.Forms.Panel panel4;
	private System.Windows.Forms.Label lblReg;
	private System.Windows.Forms.Label lblRegText;
	private System.Windows.Forms.Label lblUline5;
	private System.Windows.Forms.Panel panel5;
	private System.Windows.Forms.Label lblModel;
	private System.Windows.Forms.Label label16;
	private System.Windows.Forms.Label lblUline6;
	private System.Windows.Forms.Panel panel6;
	private System.Windows.Forms.Label lblColour;
	private System.Windows.Forms.Label lblColourText;
	private System.Windows.Forms.Label lblUline7;
	private System.Windows.Forms.Panel panel7;
	private System.Windows.Forms.Label lblDocNum;
	private System.Windows.Forms.Label lblDOCNumText;
	private System.Windows.Forms.Label lblUline8;
	private System.Windows.Forms.Label lblDocNumLetter;
	private System.Windows.Forms.PictureBox picDamage;
	private System.Windows.Forms.Panel panDamage;
	private System.Windows.Forms.PictureBox picEarly;
	private System.Windows.Forms.PictureBox picLate;
	private System.Windows.Forms.Panel panGroupCharge;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Panel panel9;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel panCheckIn;
	private System.Windows.Forms.Label lblDueLoc;
	private System.Windows.Forms.PictureBox picEarlyLate;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Label lblOptionVEX;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label lblGroupCharge;
	private System.Windows.Forms.PictureBox picBalDue;
	private System.Windows.Forms.PictureBox picVEX;
	private System.Windows.Forms.Label lblAssocLoc;
	private System.Windows.Forms.Label lblOptionBAssoc;
	private System.Windows.Forms.Label lblOptionB;
	private System.Windows.Forms.PictureBox picCounterProduct;

		/// <summary>
		/// Set when SetupForm catches an exception; OnActivate checks it first and goes back
		/// instead of showing a half-filled screen.
		/// </summary>
		internal bool isError = false;
		internal bool isPanCheckinVisible = false;
		internal bool isOptionBVisible = false;

		/// <summary>
		/// These flags are set once during setup, and each one tells Tick which indicator to
		/// toggle.
		/// </summary>
		internal bool isEarlyReturn;
		internal bool isLateReturn;
		internal bool isVehicleExchange;
		/// <summary>
		/// Set when "A" opens the exchange-type menu, and cleared on the next OnActivate after it
		/// updates DataCache.IsVehicleExchange.
		/// </summary>
		internal bool isVehicleExchangeRequested;
		internal bool userChangedDropOffSite;

		internal bool hasExistingDamage;
		internal bool isCashRental;

		/// <summary>
		/// Matched against CashPaymentFlag to decide whether the balance-due icon shows and blinks.
		/// </summary>
		private const string TYPE_CASH_PAYMENT = "CH";
		private const string HDR_PAGE_NUM = "29";

		#endregion
		#region Dispose Method

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VehicleDetail));
			this.lblCustomerName = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblOptionBAssoc = new System.Windows.Forms.Label();
			this.lblOptionB = new System.Windows.Forms.Label();
			this.lblAssocLoc = new System.Windows.Forms.Label();
			this.lblActualDropOffLoc = new System.Windows.Forms.Label();
			this.lblCheckinText = new System.Windows.Forms.Label();
			this.lblUline3 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.lblMVA = new System.Windows.Forms.Label();
			this.lblMVAText = new System.Windows.Forms.Label();
			this.lblUline4 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblReg = new System.Windows.Forms.Label();
			this.lblRegText = new System.Windows.Forms.Label();
			this.lblUline5 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.lblModel = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lblUline6 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.lblColour = new System.Windows.Forms.Label();
			this.lblColourText = new System.Windows.Forms.Label();
			this.lblUline7 = new System.Windows.Forms.Label();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel9 = new System.Windows.Forms.Panel();
			this.lblDocNumLetter = new System.Windows.Forms.Label();
			this.lblDOCNumText = new System.Windows.Forms.Label();
			this.lblDocNum = new System.Windows.Forms.Label();
			this.lblUline8 = new System.Windows.Forms.Label();
			this.panGroupCharge = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lblGroupCharge = new System.Windows.Forms.Label();
			this.picDamage = new System.Windows.Forms.PictureBox();
			this.panDamage = new System.Windows.Forms.Panel();
			this.picCounterProduct = new System.Windows.Forms.PictureBox();
			this.picBalDue = new System.Windows.Forms.PictureBox();
			this.picEarly = new System.Windows.Forms.PictureBox();
			this.picLate = new System.Windows.Forms.PictureBox();
			this.panCheckIn = new System.Windows.Forms.Panel();
			this.lblDueLoc = new System.Windows.Forms.Label();
			this.picEarlyLate = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lblOptionVEX = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.picVEX = new System.Windows.Forms.PictureBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel7.SuspendLayout();
			this.panel9.SuspendLayout();
			this.panGroupCharge.SuspendLayout();
			this.panDamage.SuspendLayout();
			this.panCheckIn.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblCustomerName
			// 
			this.lblCustomerName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblCustomerName.Location = new System.Drawing.Point(1, 1);
			this.lblCustomerName.Name = "lblCustomerName";
			this.lblCustomerName.Size = new System.Drawing.Size(234, 15);
			this.lblCustomerName.Text = "DOE,JANE";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblOptionBAssoc);
			this.panel1.Controls.Add(this.lblOptionB);
			this.panel1.Controls.Add(this.lblAssocLoc);
			this.panel1.Controls.Add(this.lblActualDropOffLoc);
			this.panel1.Controls.Add(this.lblCheckinText);
			this.panel1.Controls.Add(this.lblUline3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 45);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 22);
			// 
			// lblOptionBAssoc
			// 
			this.lblOptionBAssoc.BackColor = System.Drawing.SystemColors.WindowText;
			this.lblOptionBAssoc.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblOptionBAssoc.ForeColor = System.Drawing.Color.White;
			this.lblOptionBAssoc.Location = new System.Drawing.Point(70, 1);
			this.lblOptionBAssoc.Name = "lblOptionBAssoc";
			this.lblOptionBAssoc.Size = new System.Drawing.Size(17, 17);
			this.lblOptionBAssoc.Text = "B";
			this.lblOptionBAssoc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblOptionB
			// 
			this.lblOptionB.BackColor = System.Drawing.SystemColors.WindowText;
			this.lblOptionB.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblOptionB.ForeColor = System.Drawing.Color.White;
			this.lblOptionB.Location = new System.Drawing.Point(155, 1);
			this.lblOptionB.Name = "lblOptionB";
			this.lblOptionB.Size = new System.Drawing.Size(17, 17);
			this.lblOptionB.Text = "B";
			this.lblOptionB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAssocLoc
			// 
			this.lblAssocLoc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lblAssocLoc.Location = new System.Drawing.Point(90, 1);
			this.lblAssocLoc.Name = "lblAssocLoc";
			this.lblAssocLoc.Size = new System.Drawing.Size(60, 18);
			this.lblAssocLoc.Text = "Q67";
			// 
			// lblActualDropOffLoc
			// 
			this.lblActualDropOffLoc.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblActualDropOffLoc.Location = new System.Drawing.Point(175, 1);
			this.lblActualDropOffLoc.Name = "lblActualDropOffLoc";
			this.lblActualDropOffLoc.Size = new System.Drawing.Size(60, 18);
			this.lblActualDropOffLoc.Text = "VS4";
			// 
			// lblCheckinText
			// 
			this.lblCheckinText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblCheckinText.Location = new System.Drawing.Point(0, 1);
			this.lblCheckinText.Name = "lblCheckinText";
			this.lblCheckinText.Size = new System.Drawing.Size(89, 18);
			this.lblCheckinText.Text = "Check-in";
			// 
			// lblUline3
			// 
			this.lblUline3.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
			this.lblUline3.Location = new System.Drawing.Point(-3, 12);
			this.lblUline3.Name = "lblUline3";
			this.lblUline3.Size = new System.Drawing.Size(238, 12);
			this.lblUline3.Text = ".........................................................................................";
			this.lblUline3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblCustomerName);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(240, 19);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.lblMVA);
			this.panel3.Controls.Add(this.lblMVAText);
			this.panel3.Controls.Add(this.lblUline4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 67);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(240, 22);
			// 
			// lblMVA
			// 
			this.lblMVA.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblMVA.Location = new System.Drawing.Point(120, 1);
			this.lblMVA.Name = "lblMVA";
			this.lblMVA.Size = new System.Drawing.Size(118, 18);
			this.lblMVA.Text = "A/2745901";
			this.lblMVA.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMVAText
			// 
			this.lblMVAText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblMVAText.Location = new System.Drawing.Point(0, 1);
			this.lblMVAText.Name = "lblMVAText";
			this.lblMVAText.Size = new System.Drawing.Size(94, 18);
			this.lblMVAText.Text = "Group/MVA";
			// 
			// lblUline4
			// 
			this.lblUline4.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
			this.lblUline4.Location = new System.Drawing.Point(-3, 12);
			this.lblUline4.Name = "lblUline4";
			this.lblUline4.Size = new System.Drawing.Size(238, 12);
			this.lblUline4.Text = ".........................................................................................";
			this.lblUline4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.lblReg);
			this.panel4.Controls.Add(this.lblRegText);
			this.panel4.Controls.Add(this.lblUline5);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 89);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(240, 22);
			// 
			// lblReg
			// 
			this.lblReg.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblReg.Location = new System.Drawing.Point(120, 1);
			this.lblReg.Name = "lblReg";
			this.lblReg.Size = new System.Drawing.Size(118, 18);
			this.lblReg.Text = "XX-GBPP03DAN";
			this.lblReg.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblRegText
			// 
			this.lblRegText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblRegText.Location = new System.Drawing.Point(0, 1);
			this.lblRegText.Name = "lblRegText";
			this.lblRegText.Size = new System.Drawing.Size(89, 18);
			this.lblRegText.Text = "Reg.";
			// 
			// lblUline5
			// 
			this.lblUline5.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
			this.lblUline5.Location = new System.Drawing.Point(-3, 12);
			this.lblUline5.Name = "lblUline5";
			this.lblUline5.Size = new System.Drawing.Size(238, 12);
			this.lblUline5.Text = ".........................................................................................";
			this.lblUline5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.lblModel);
			this.panel5.Controls.Add(this.label16);
			this.panel5.Controls.Add(this.lblUline6);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 111);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(240, 22);
			// 
			// lblModel
			// 
			this.lblModel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblModel.Location = new System.Drawing.Point(51, 1);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(187, 18);
			this.lblModel.Text = "RENAULT MEGANE RS 225";
			this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.label16.Location = new System.Drawing.Point(0, 1);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(44, 16);
			this.label16.Text = "Model";
			// 
			// lblUline6
			// 
			this.lblUline6.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
			this.lblUline6.Location = new System.Drawing.Point(-3, 12);
			this.lblUline6.Name = "lblUline6";
			this.lblUline6.Size = new System.Drawing.Size(238, 12);
			this.lblUline6.Text = ".........................................................................................";
			this.lblUline6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.lblColour);
			this.panel6.Controls.Add(this.lblColourText);
			this.panel6.Controls.Add(this.lblUline7);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 133);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(240, 22);
			// 
			// lblColour
			// 
			this.lblColour.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblColour.Location = new System.Drawing.Point(120, 1);
			this.lblColour.Name = "lblColour";
			this.lblColour.Size = new System.Drawing.Size(118, 18);
			this.lblColour.Text = "Black";
			this.lblColour.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblColourText
			// 
			this.lblColourText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblColourText.Location = new System.Drawing.Point(0, 1);
			this.lblColourText.Name = "lblColourText";
			this.lblColourText.Size = new System.Drawing.Size(87, 18);
			this.lblColourText.Text = "Colour";
			// 
			// lblUline7
			// 
			this.lblUline7.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
			this.lblUline7.Location = new System.Drawing.Point(-3, 12);
			this.lblUline7.Name = "lblUline7";
			this.lblUline7.Size = new System.Drawing.Size(238, 12);
			this.lblUline7.Text = ".........................................................................................";
			this.lblUline7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.panel9);
			this.panel7.Controls.Add(this.panGroupCharge);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel7.Location = new System.Drawing.Point(0, 155);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(240, 37);
			// 
			// panel9
			// 
			this.panel9.Controls.Add(this.lblDocNumLetter);
			this.panel9.Controls.Add(this.lblDOCNumText);
			this.panel9.Controls.Add(this.lblDocNum);
			this.panel9.Controls.Add(this.lblUline8);
			this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel9.Location = new System.Drawing.Point(0, 15);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(240, 22);
			// 
			// lblDocNumLetter
			// 
			this.lblDocNumLetter.BackColor = System.Drawing.SystemColors.WindowText;
			this.lblDocNumLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblDocNumLetter.ForeColor = System.Drawing.Color.White;
			this.lblDocNumLetter.Location = new System.Drawing.Point(90, 1);
			this.lblDocNumLetter.Name = "lblDocNumLetter";
			this.lblDocNumLetter.Size = new System.Drawing.Size(17, 17);
			this.lblDocNumLetter.Text = "C";
			this.lblDocNumLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblDOCNumText
			// 
			this.lblDOCNumText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblDOCNumText.Location = new System.Drawing.Point(2, 1);
			this.lblDOCNumText.Name = "lblDOCNumText";
			this.lblDOCNumText.Size = new System.Drawing.Size(105, 18);
			this.lblDOCNumText.Text = "Document No.";
			// 
			// lblDocNum
			// 
			this.lblDocNum.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblDocNum.Location = new System.Drawing.Point(120, 2);
			this.lblDocNum.Name = "lblDocNum";
			this.lblDocNum.Size = new System.Drawing.Size(118, 15);
			this.lblDocNum.Text = "N03053899";
			this.lblDocNum.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUline8
			// 
			this.lblUline8.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
			this.lblUline8.Location = new System.Drawing.Point(1, 12);
			this.lblUline8.Name = "lblUline8";
			this.lblUline8.Size = new System.Drawing.Size(238, 12);
			this.lblUline8.Text = ".........................................................................................";
			this.lblUline8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panGroupCharge
			// 
			this.panGroupCharge.Controls.Add(this.label1);
			this.panGroupCharge.Controls.Add(this.lblGroupCharge);
			this.panGroupCharge.Dock = System.Windows.Forms.DockStyle.Top;
			this.panGroupCharge.Location = new System.Drawing.Point(0, 0);
			this.panGroupCharge.Name = "panGroupCharge";
			this.panGroupCharge.Size = new System.Drawing.Size(240, 15);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(1, -2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(102, 16);
			this.label1.Text = "Group Charge";
			// 
			// lblGroupCharge
			// 
			this.lblGroupCharge.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblGroupCharge.Location = new System.Drawing.Point(166, 1);
			this.lblGroupCharge.Name = "lblGroupCharge";
			this.lblGroupCharge.Size = new System.Drawing.Size(72, 13);
			this.lblGroupCharge.Text = "B";
			this.lblGroupCharge.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// picDamage
			// 
			this.picDamage.Dock = System.Windows.Forms.DockStyle.Left;
			this.picDamage.Image = ((System.Drawing.Image)(resources.GetObject("picDamage.Image")));
			this.picDamage.Location = new System.Drawing.Point(0, 0);
			this.picDamage.Name = "picDamage";
			this.picDamage.Size = new System.Drawing.Size(25, 22);
			// 
			// panDamage
			// 
			this.panDamage.Controls.Add(this.picCounterProduct);
			this.panDamage.Controls.Add(this.picBalDue);
			this.panDamage.Controls.Add(this.picDamage);
			this.panDamage.Dock = System.Windows.Forms.DockStyle.Top;
			this.panDamage.Location = new System.Drawing.Point(0, 192);
			this.panDamage.Name = "panDamage";
			this.panDamage.Size = new System.Drawing.Size(240, 22);
			// 
			// picCounterProduct
			// 
			this.picCounterProduct.Image = ((System.Drawing.Image)(resources.GetObject("picCounterProduct.Image")));
			this.picCounterProduct.Location = new System.Drawing.Point(25, 0);
			this.picCounterProduct.Name = "picCounterProduct";
			this.picCounterProduct.Size = new System.Drawing.Size(25, 22);
			// 
			// picBalDue
			// 
			this.picBalDue.Image = ((System.Drawing.Image)(resources.GetObject("picBalDue.Image")));
			this.picBalDue.Location = new System.Drawing.Point(213, 1);
			this.picBalDue.Name = "picBalDue";
			this.picBalDue.Size = new System.Drawing.Size(25, 21);
			// 
			// picEarly
			// 
			this.picEarly.Image = ((System.Drawing.Image)(resources.GetObject("picEarly.Image")));
			this.picEarly.Location = new System.Drawing.Point(71, 260);
			this.picEarly.Name = "picEarly";
			this.picEarly.Size = new System.Drawing.Size(53, 26);
			this.picEarly.Visible = false;
			// 
			// picLate
			// 
			this.picLate.Image = ((System.Drawing.Image)(resources.GetObject("picLate.Image")));
			this.picLate.Location = new System.Drawing.Point(126, 259);
			this.picLate.Name = "picLate";
			this.picLate.Size = new System.Drawing.Size(53, 27);
			this.picLate.Visible = false;
			// 
			// panCheckIn
			// 
			this.panCheckIn.Controls.Add(this.lblDueLoc);
			this.panCheckIn.Controls.Add(this.picEarlyLate);
			this.panCheckIn.Controls.Add(this.label2);
			this.panCheckIn.Controls.Add(this.lblOptionVEX);
			this.panCheckIn.Controls.Add(this.label3);
			this.panCheckIn.Dock = System.Windows.Forms.DockStyle.Top;
			this.panCheckIn.Location = new System.Drawing.Point(0, 19);
			this.panCheckIn.Name = "panCheckIn";
			this.panCheckIn.Size = new System.Drawing.Size(240, 26);
			// 
			// lblDueLoc
			// 
			this.lblDueLoc.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblDueLoc.Location = new System.Drawing.Point(5, 3);
			this.lblDueLoc.Name = "lblDueLoc";
			this.lblDueLoc.Size = new System.Drawing.Size(50, 18);
			this.lblDueLoc.Text = "VS4";
			// 
			// picEarlyLate
			// 
			this.picEarlyLate.Image = ((System.Drawing.Image)(resources.GetObject("picEarlyLate.Image")));
			this.picEarlyLate.Location = new System.Drawing.Point(67, 1);
			this.picEarlyLate.Name = "picEarlyLate";
			this.picEarlyLate.Size = new System.Drawing.Size(53, 22);
			this.picEarlyLate.Visible = false;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(175, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 18);
			this.label2.Text = "VEX";
			// 
			// lblOptionVEX
			// 
			this.lblOptionVEX.BackColor = System.Drawing.SystemColors.WindowText;
			this.lblOptionVEX.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblOptionVEX.ForeColor = System.Drawing.Color.White;
			this.lblOptionVEX.Location = new System.Drawing.Point(155, 3);
			this.lblOptionVEX.Name = "lblOptionVEX";
			this.lblOptionVEX.Size = new System.Drawing.Size(17, 17);
			this.lblOptionVEX.Text = "A";
			this.lblOptionVEX.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(1, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(238, 12);
			this.label3.Text = ".........................................................................................";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// picVEX
			// 
			this.picVEX.Image = ((System.Drawing.Image)(resources.GetObject("picVEX.Image")));
			this.picVEX.Location = new System.Drawing.Point(189, 259);
			this.picVEX.Name = "picVEX";
			this.picVEX.Size = new System.Drawing.Size(39, 24);
			this.picVEX.Visible = false;
			// 
			// VehicleDetail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.picVEX);
			this.Controls.Add(this.panDamage);
			this.Controls.Add(this.picLate);
			this.Controls.Add(this.picEarly);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panCheckIn);
			this.Controls.Add(this.panel2);
			this.Name = "VehicleDetail";
			this.Size = new System.Drawing.Size(240, 297);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			this.panel9.ResumeLayout(false);
			this.panGroupCharge.ResumeLayout(false);
			this.panDamage.ResumeLayout(false);
			this.panCheckIn.ResumeLayout(false);
			this.ResumeLayout(false);

		}	

		#endregion

		#endregion
		#region Form Methods

		internal override string GetPageNumber()
		{
			return HDR_PAGE_NUM;
		}

		internal virtual bool ShowPanCheckIn()
		{
			// Always hidden at this level, so panCheckIn stays invisible unless an override
			// returns true.
			this.isPanCheckinVisible = false;

			return this.isPanCheckinVisible;
		}

		internal virtual bool ShowOptionB()
		{
			this.isOptionBVisible = false;

			return this.isOptionBVisible;
		}

		/// <summary>
		/// False here, so GetDropOffLocation takes the device's current location rather than the
		/// agreement's.
		/// </summary>
		internal virtual bool IsClosedRental()
		{
			return false;
		}

		/// <summary>
		/// Passed as the destination when Enter is pressed; null at this level.
		/// </summary>
		internal virtual System.Type GetNavigationControl()
		{
			return null;
		}

		internal virtual void GetDocument(string docNumber){}

		#region Constructor Code

		public VehicleDetail()
		{
			// SetupForm writes to the labels, so the controls must exist first.
			InitializeComponent();

			SetupForm();
		}

		#endregion
		protected override void OnActivate(PageActivateEventArgs e) 
	{
		if(isError) 
		{
			GoBack();
			return;
		} 

		// On return from the exchange-type menu, the exchange counts as chosen only if a selection
		// was stored.
		if (this.isVehicleExchangeRequested)
		{
			this.isVehicleExchangeRequested = false;
			DataCache.IsVehicleExchange = (DataCache.LastSelectedVehicleExchange != null); 
		}
			

		System.Drawing.Image bgimage = GetPageImage();

		if(this.Parent != null)
		{
			this.Parent.Focus();
		}

		this.OnScreenOpened(bgimage, this.GetPageNumber(), bgimage != null);
	}
	#endregion

		#region Form Histories : SetupForm

		private void SetupForm()
		{
			try
			{
				// A document number is required unless selection bypass is on. An empty number
				// without bypass throws, and the catch below reports it.
				if (DataCache.CurrentDocumentNumber == "" && !DataCache.IsSelectionByPass)
				{
					throw new VehicleDetailException("Document Number not Set in Vehicle Details Form.", null);
				}
				if(!DataCache.IsSelectionByPass)
				{
					GetDocument(DataCache.CurrentDocumentNumber);
				}

				SetDataFields();
				SetDamageAndLateImages();

				// The number is cleared after use, so a later VehicleDetail built without setting
				// a new one throws unless bypass is on.
				DataCache.CurrentDocumentNumber = "";
				panCheckIn.Visible = ShowPanCheckIn();
			}
			catch (Exception appException)
			{
				WM5PearlError.ShowError(appException);
				this.isError = true;
			}
		}

		private void SetDataFields()
		{
			// Optional labels start hidden and are shown below only when their condition holds.
			this.lblDueLoc.Visible = false;
			this.lblAssocLoc.Visible = false;
			this.lblOptionB.Visible = false;
			this.lblOptionBAssoc.Visible = false;
			this.userChangedDropOffSite = false;
						
			this.lblDueLoc.Text = DataCache.CurrentRentalAgreement.DropOffLocation;
			this.lblActualDropOffLoc.Text = this.GetDropOffLocation(); 

			this.lblCustomerName.Text = DataCache.CurrentRentalAgreement.RAName;
			this.lblColour.Text = DataCache.CurrentRentalAgreement.RAVehicle.Colour;
			this.lblDocNum.Text = DataCache.CurrentRentalAgreement.RANumber;

			if ((DataCache.CurrentProcess == DataCache.CurrentProcessEnum.CheckIn) ||
				(DataCache.CurrentProcess == DataCache.CurrentProcessEnum.PostInvoiceAdjustment))
			{
				// Due and actual locations differ. For example, due "VS4" while the device is at
				// "Q67" marks the site as changed. If "VS4" is among the user's associated
				// locations, it is shown and option B is offered.
				if (this.lblActualDropOffLoc.Text != this.lblDueLoc.Text)
				{
					this.userChangedDropOffSite=true;

					if (Settings.CurrentUser.AssociatedLocations.IndexOf(this.lblDueLoc.Text) >= 0)
					{
						this.lblAssocLoc.Text = this.lblDueLoc.Text;
						this.lblAssocLoc.Visible=true;
						this.lblOptionB.Visible = true;
					}
				}
			}

			//Vehicle Details
			lblModel.Text = DataCache.CurrentRentalAgreement.RAVehicle.Model.ToString();
			lblMVA.Text = DataCache.CurrentRentalAgreement.RAVehicle.Group + "/" + DataCache.CurrentRentalAgreement.RAVehicle.MVA.ToString();
			lblReg.Text = DataCache.CurrentRentalAgreement.RAVehicle.RegistrationNum.ToString();
			lblGroupCharge.Text = DataCache.CurrentRentalAgreement.VehicleGroupCharged;

			// A registration shorter than two characters throws here and is caught in SetupForm.
			// For example, "XXGBP03" becomes "XX-GBP03".
			if (lblReg.Text.Substring(0,2) == "XX")
			{
				lblReg.Text = lblReg.Text.Substring(0,2) + "-" + lblReg.Text.Substring(2);
			}

			if (DataCache.CurrentRentalAgreement.CashPaymentFlag == TYPE_CASH_PAYMENT)
			{
				this.picBalDue.Visible = true;
				this.isCashRental = true;
			}
			else
			{
				this.isCashRental = false;
				this.picBalDue.Visible = false;
			}

            // The icon shows when at least one counter product exists, and Tick keeps toggling it.
            this.picCounterProduct.Visible = DataCache.CurrentRentalAgreement.CounterProducts.Count > 0;
		}
		private void SetDamageAndLateImages()
		{
			//Vehicle Damage
			if (DataCache.CurrentRentalAgreement.RAVehicle.HasExistingDamage == "Y")
			{
				// The damage icon keeps its designer visibility, which is visible, and Tick blinks
				// it.
				this.hasExistingDamage  =true;
			}
			else
			{
				hasExistingDamage = false;
				this.picDamage.Visible = false;
			}

			//Early and Late
			if (DataCache.CurrentRentalAgreement.EarlyReturn == "Y")
			{
				this.isEarlyReturn = true;
				this.picEarlyLate.Image = this.picEarly.Image;
				this.picEarlyLate.Visible = true;
			}
			else
			{
				this.isEarlyReturn = false;
			}

			// The late check runs after the early check, so when both are "Y" the late image wins.
			if (DataCache.CurrentRentalAgreement.LateReturn == "Y")
			{
				this.isLateReturn = true;
				this.picEarlyLate.Image = this.picLate.Image;
				this.picEarlyLate.Visible = true;
			}
			else
			{
				this.isLateReturn = false;
				// Neither early nor late, so the icon stays hidden.
				if (this.isEarlyReturn == false)
				{
					this.picEarlyLate.Visible = false;
				}
			}

			//Vehicle Exchange
			if( (DataCache.CurrentRentalAgreement.VehicleExchangeCount != "" && DataCache.CurrentRentalAgreement.VehicleExchangeCount != "0") ||
				this.isVehicleExchange)
			{
				this.isVehicleExchange = true;
			}
			else
			{
				this.isVehicleExchange = false;
			}
		}

		public void HandleKeys(KeyPressEventArgs e)
		{
			MenuOption option;
			NavigationParameters navigateTo;
			string ch;

			try
			{
				//remember, back is not parsed as key, done by page activate event
				if (this.GoBack(e.KeyChar))
				{
					e.Handled = true;
				}
				else if (this.HomeKey(e.KeyChar))
				{
					// The scanner is disabled before the control disposes itself.
					OnScannerEnabled(false);
					e.Handled = true;
					this.Dispose();
				}
				else if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
				{
					// The device location is written first and then overwritten with the
					// associated location if option B currently selects it.
					if (this.userChangedDropOffSite == true)
					{
						DataCache.CurrentRentalAgreement.DropOffLocation = this.DeviceLocation;
						if (this.HasSelectedAssociatedLocation)
						{
							DataCache.CurrentRentalAgreement.DropOffLocation = this.AssociatedLocation;
						}
					}

					// With bypass on, the document was not loaded during setup, so it is loaded
					// now from the agreement number.
					if (DataCache.IsSelectionByPass)
					{
						GetDocument(DataCache.CurrentRentalAgreement.RANumber);
					}
					NavigateTo(new NavigationParameters(this,"", this.GetNavigationControl() ,null, false, false));
				}
				else
				{
					ch = e.KeyChar.ToString().ToUpper();

					switch(ch)
					{
						// Opens the exchange-type menu and marks the request, so OnActivate can
						// read the outcome.
						case "A":
							option = new ExchangeTypeOption();
							option.headerLine = "Vehicle Exchange Types";

							navigateTo = new NavigationParameters();
							navigateTo.DestinationControl = typeof(OptionSelection);
							navigateTo.MenuOption = option;

							NavigateTo(navigateTo);

							this.isVehicleExchangeRequested = true;
							break;
						case "C":
							GoBack();
							break;
						case "B":
							// The two labels start in opposite states: lblOptionB visible and
							// lblOptionBAssoc hidden. Toggling both flips which location the B
							// marker sits beside, and Enter reads the result.
							if(this.AssociatedLocationPossible)
							{
								lblOptionB.Visible = !this.lblOptionB.Visible;
								lblOptionBAssoc.Visible = !this.lblOptionBAssoc.Visible;
							}
							break;
						default:
							break;
					}
				}
			}
			catch (Exception appException) 
			{
				WM5PearlError.ShowError(appException);
			}
		}
		#endregion

		#region Local Methods

		/// <summary>
		/// Label visibility and text serve as the selection state, so these properties read the
		/// controls directly.
		/// </summary>
		private bool HasSelectedAssociatedLocation
		{
			get {return this.lblOptionBAssoc.Visible;}
		}

		private bool AssociatedLocationPossible
		{
			get {return this.lblAssocLoc.Visible;}
		}

		private string AssociatedLocation
		{
			get {return this.lblAssocLoc.Text;}
		}

		private string DeviceLocation
		{
			get {return this.lblActualDropOffLoc.Text;}
		}

		private void ClearAllFields()
		{
			lblCustomerName.Text = "";
			lblColour.Text = "";
			lblDocNum.Text = "";
			lblActualDropOffLoc.Text = "";
			lblModel.Text = "";
			lblMVA.Text = "";
			lblReg.Text = "";
			lblReg.Text = "";
		}
		#endregion
		#region Private Methods
		/// <summary>
		/// Closed rentals keep the agreement's drop-off location; otherwise the device's current
		/// location is used.
		/// </summary>
		private string GetDropOffLocation()
		{
			string dropOffLoc;

			if (this.IsClosedRental())
			{
				dropOffLoc = DataCache.CurrentRentalAgreement.DropOffLocation;
			}
			else
			{
				dropOffLoc = Settings.CurrentLocation;
			}

			return dropOffLoc;
		}

		#endregion

		#region Interface : IHandleTimer
		/// <summary>
		/// Each call flips the visibility of every flagged indicator, so flagged items blink at the
		/// timer rate.
		/// </summary>
		public void Tick()
		{
            if (DataCache.CurrentRentalAgreement.CounterProducts.Count > 0)
			{
				this.picCounterProduct.Visible = !picCounterProduct.Visible;
			}

			if(this.hasExistingDamage)
			{
				this.picDamage.Visible = !this.picDamage.Visible;
			}

			if(this.isEarlyReturn || this.isLateReturn)
			{
				this.picEarlyLate.Visible = !this.picEarlyLate.Visible;
			}

			if(this.isVehicleExchange)
			{
				// label2 holds the "VEX" text, which blinks when a vehicle exchange applies.
				this.label2.Visible = !this.label2.Visible;
			}

			if(this.isCashRental)
			{
				this.picBalDue.Visible = !this.picBalDue.Visible;
			}
			
			if(this.userChangedDropOffSite == true)
			{
				// The due location blinks only when it differs from the actual drop-off location.
				this.lblDueLoc.Visible = !this.lblDueLoc.Visible;
			}
		}
		#endregion
	}
}
