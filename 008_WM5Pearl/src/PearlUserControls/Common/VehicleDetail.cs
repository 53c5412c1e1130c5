/*
 * Shows the vehicle and check-in details of the rental agreement held in DataCache as rows of
 * docked panels. The constructor runs SetupForm, which can load the document through the virtual
 * GetDocument, fills the labels and sets the flags that decide which icons blink. SetupForm then
 * clears the cached document number and brand. Tick uses those flags to toggle icon visibility.
 * HandleKeys writes the chosen drop-off location back to the agreement on Enter and navigates on,
 * and handles the A, B and C option keys. The virtual hooks here return fixed defaults: panel
 * hidden, rental open, no navigation target, no document fetch.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using WM5Pearl.PearlUserControls;
using WM5PearlClassLibrary;
using VelreNexMessageLibrary;
using VelreNexMessageLibrary.Requests;

namespace WM5Pearl.PearlUserControls.Common
{
	public class VehicleDetail : BaseControl, WM5Pearl.Classes.IHandleKeys, WM5Pearl.Classes.IHandleTimer
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblCustomerName;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblActualDropOffLoc;
		private System.Windows.Forms.Label lblCheckinText;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label lblMVA;
		private System.Windows.Forms.Label lblMVAText;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline4;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblReg;
		private System.Windows.Forms.Label lblRegText;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline5;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label lblModel;
		private System.Windows.Forms.Label label16;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline6;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label lblColour;
		private System.Windows.Forms.Label lblColourText;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline7;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Label lblDocNum;
		private System.Windows.Forms.Label lblDOCNumText;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline8;
		private System.Windows.Forms.Label lblDocNumLetter;
		private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picDamage;
		private System.Windows.Forms.Panel panDamage;
		private System.Windows.Forms.Panel panGroupCharge;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panCheckIn;

		private Label lblDueLoc;
		private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picEarlyLate;
		private Label label2;
		private Label lblOptionVEX;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted;
		private Label lblGroupCharge;
		private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picBalDue;
		private Label lblAssocLoc;
		private Label lblOptionBAssoc;
		private Label lblOptionB;
		private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picCounterProduct;
		/// <summary>
		/// Brands of the due, associated and actual drop-off locations, compared alongside the
		/// mnemonics to decide whether the drop-off site changed.
		/// </summary>
		private string dropLocBrand = string.Empty;
		private string asscLocBrand = string.Empty;
		private string actualDropOffLocBrand = string.Empty;

		/// <summary>
		/// Set when SetupForm fails; OnActivate then leaves the page at once instead of showing a
		/// half-filled screen.
		/// </summary>
		internal bool isError = false;
		internal bool isPanCheckinVisible = false;
		internal bool isOptionBVisible = false;
		/// <summary>
		/// These flags are set once during setup and read on every Tick to decide what blinks.
		/// </summary>
		internal bool isEarlyReturn = false;
		internal bool isLateReturn = false;
		/// <summary>
		/// Because SetDamageAndLateImages ORs in this flag's own value, once it is true it stays
		/// true.
		/// </summary>
		internal bool isVehicleExchange = false;
		/// <summary>
		/// Set after navigating to the exchange type list and consumed on the next activation.
		/// </summary>
		internal bool isVehicleExchangeRequested = false;
		/// <summary>
		/// True when the device location differs from the agreement's due drop-off location. Enter
		/// then overwrites the agreement's drop-off location, and Tick blinks the due location.
		/// </summary>
		internal bool userChangedDropOffSite = false;
		internal bool hasExistingDamage = false;
		internal bool isCashRental = false;
		private const string TYPE_CASH_PAYMENT = "CH";
		/// <summary>
		/// Assigned after SetupForm runs, so anything called from SetupForm still sees false; it is
		/// read only by the A key.
		/// </summary>
		private readonly bool isVexEnabled;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOptionBAssoc = new System.Windows.Forms.Label();
            this.lblOptionB = new System.Windows.Forms.Label();
            this.lblAssocLoc = new System.Windows.Forms.Label();
            this.lblActualDropOffLoc = new System.Windows.Forms.Label();
            this.lblCheckinText = new System.Windows.Forms.Label();
            this.lblUline3 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblMVA = new System.Windows.Forms.Label();
            this.lblMVAText = new System.Windows.Forms.Label();
            this.lblUline4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblReg = new System.Windows.Forms.Label();
            this.lblRegText = new System.Windows.Forms.Label();
            this.lblUline5 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblModel = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblUline6 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblColour = new System.Windows.Forms.Label();
            this.lblColourText = new System.Windows.Forms.Label();
            this.lblUline7 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.lblDocNumLetter = new System.Windows.Forms.Label();
            this.lblDOCNumText = new System.Windows.Forms.Label();
            this.lblDocNum = new System.Windows.Forms.Label();
            this.lblUline8 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panGroupCharge = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblGroupCharge = new System.Windows.Forms.Label();
            this.picDamage = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.panDamage = new System.Windows.Forms.Panel();
            this.picCounterProduct = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.picBalDue = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.panCheckIn = new System.Windows.Forms.Panel();
            this.lblDueLoc = new System.Windows.Forms.Label();
            this.picEarlyLate = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOptionVEX = new System.Windows.Forms.Label();
            this.dotted = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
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
            this.lblCustomerName.Location = new System.Drawing.Point( 1, 1 );
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size( 234, 15 );
            this.lblCustomerName.Text = "SMITH,ROSS";
            // 
            // panel1
            // 
            this.panel1.Controls.Add( this.lblOptionBAssoc );
            this.panel1.Controls.Add( this.lblOptionB );
            this.panel1.Controls.Add( this.lblAssocLoc );
            this.panel1.Controls.Add( this.lblActualDropOffLoc );
            this.panel1.Controls.Add( this.lblCheckinText );
            this.panel1.Controls.Add( this.lblUline3 );
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point( 0, 46 );
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size( 240, 22 );
            // 
            // lblOptionBAssoc
            // 
            this.lblOptionBAssoc.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblOptionBAssoc.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblOptionBAssoc.ForeColor = System.Drawing.Color.White;
            this.lblOptionBAssoc.Location = new System.Drawing.Point( 70, 1 );
            this.lblOptionBAssoc.Name = "lblOptionBAssoc";
            this.lblOptionBAssoc.Size = new System.Drawing.Size( 17, 17 );
            this.lblOptionBAssoc.Text = "B";
            this.lblOptionBAssoc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOptionB
            // 
            this.lblOptionB.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblOptionB.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblOptionB.ForeColor = System.Drawing.Color.White;
            this.lblOptionB.Location = new System.Drawing.Point( 155, 1 );
            this.lblOptionB.Name = "lblOptionB";
            this.lblOptionB.Size = new System.Drawing.Size( 17, 17 );
            this.lblOptionB.Text = "B";
            this.lblOptionB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAssocLoc
            // 
            this.lblAssocLoc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblAssocLoc.Location = new System.Drawing.Point( 90, 1 );
            this.lblAssocLoc.Name = "lblAssocLoc";
            this.lblAssocLoc.Size = new System.Drawing.Size( 60, 18 );
            this.lblAssocLoc.Text = "Q67";
            // 
            // lblActualDropOffLoc
            // 
            this.lblActualDropOffLoc.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblActualDropOffLoc.Location = new System.Drawing.Point( 175, 1 );
            this.lblActualDropOffLoc.Name = "lblActualDropOffLoc";
            this.lblActualDropOffLoc.Size = new System.Drawing.Size( 60, 18 );
            this.lblActualDropOffLoc.Text = "VS4";
            // 
            // lblCheckinText
            // 
            this.lblCheckinText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCheckinText.Location = new System.Drawing.Point( 0, 1 );
            this.lblCheckinText.Name = "lblCheckinText";
            this.lblCheckinText.Size = new System.Drawing.Size( 89, 18 );
            this.lblCheckinText.Text = "Check-in";
            // 
            // lblUline3
            // 
            this.lblUline3.Location = new System.Drawing.Point( 0, 20 );
            this.lblUline3.Name = "lblUline3";
            this.lblUline3.Size = new System.Drawing.Size( 239, 1 );
            // 
            // panel2
            // 
            this.panel2.Controls.Add( this.lblCustomerName );
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point( 0, 0 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 240, 19 );
            // 
            // panel3
            // 
            this.panel3.Controls.Add( this.lblMVA );
            this.panel3.Controls.Add( this.lblMVAText );
            this.panel3.Controls.Add( this.lblUline4 );
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point( 0, 68 );
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size( 240, 22 );
            // 
            // lblMVA
            // 
            this.lblMVA.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblMVA.Location = new System.Drawing.Point( 120, 1 );
            this.lblMVA.Name = "lblMVA";
            this.lblMVA.Size = new System.Drawing.Size( 118, 18 );
            this.lblMVA.Text = "A/2745901";
            this.lblMVA.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMVAText
            // 
            this.lblMVAText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblMVAText.Location = new System.Drawing.Point( 0, 1 );
            this.lblMVAText.Name = "lblMVAText";
            this.lblMVAText.Size = new System.Drawing.Size( 94, 18 );
            this.lblMVAText.Text = "Group/MVA";
            // 
            // lblUline4
            // 
            this.lblUline4.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline4.Location = new System.Drawing.Point( 0, 20 );
            this.lblUline4.Name = "lblUline4";
            this.lblUline4.Size = new System.Drawing.Size( 239, 1 );
            // 
            // panel4
            // 
            this.panel4.Controls.Add( this.lblReg );
            this.panel4.Controls.Add( this.lblRegText );
            this.panel4.Controls.Add( this.lblUline5 );
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point( 0, 90 );
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size( 240, 22 );
            // 
            // lblReg
            // 
            this.lblReg.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblReg.Location = new System.Drawing.Point( 120, 1 );
            this.lblReg.Name = "lblReg";
            this.lblReg.Size = new System.Drawing.Size( 118, 18 );
            this.lblReg.Text = "XX-GBPP03DAN";
            this.lblReg.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblRegText
            // 
            this.lblRegText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblRegText.Location = new System.Drawing.Point( 0, 1 );
            this.lblRegText.Name = "lblRegText";
            this.lblRegText.Size = new System.Drawing.Size( 89, 18 );
            this.lblRegText.Text = "Reg.";
            // 
            // lblUline5
            // 
            this.lblUline5.Location = new System.Drawing.Point( 0, 20 );
            this.lblUline5.Name = "lblUline5";
            this.lblUline5.Size = new System.Drawing.Size( 239, 1 );
            // 
            // panel5
            // 
            this.panel5.Controls.Add( this.lblModel );
            this.panel5.Controls.Add( this.label16 );
            this.panel5.Controls.Add( this.lblUline6 );
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point( 0, 112 );
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size( 240, 22 );
            // 
            // lblModel
            // 
            this.lblModel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblModel.Location = new System.Drawing.Point( 51, 1 );
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size( 187, 18 );
            this.lblModel.Text = "RENAULT MEGANE RS 225";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point( 0, 1 );
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size( 44, 16 );
            this.label16.Text = "Model";
            // 
            // lblUline6
            // 
            this.lblUline6.Location = new System.Drawing.Point( 0, 20 );
            this.lblUline6.Name = "lblUline6";
            this.lblUline6.Size = new System.Drawing.Size( 239, 1 );
            // 
            // panel6
            // 
            this.panel6.Controls.Add( this.lblColour );
            this.panel6.Controls.Add( this.lblColourText );
            this.panel6.Controls.Add( this.lblUline7 );
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point( 0, 134 );
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size( 240, 22 );
            // 
            // lblColour
            // 
            this.lblColour.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblColour.Location = new System.Drawing.Point( 120, 1 );
            this.lblColour.Name = "lblColour";
            this.lblColour.Size = new System.Drawing.Size( 118, 18 );
            this.lblColour.Text = "Black";
            this.lblColour.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblColourText
            // 
            this.lblColourText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblColourText.Location = new System.Drawing.Point( 0, 1 );
            this.lblColourText.Name = "lblColourText";
            this.lblColourText.Size = new System.Drawing.Size( 87, 18 );
            this.lblColourText.Text = "Colour";
            // 
            // lblUline7
            // 
            this.lblUline7.Location = new System.Drawing.Point( 0, 19 );
            this.lblUline7.Name = "lblUline7";
            this.lblUline7.Size = new System.Drawing.Size( 239, 1 );
            // 
            // panel7
            // 
            this.panel7.Controls.Add( this.panel9 );
            this.panel7.Controls.Add( this.panGroupCharge );
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point( 0, 156 );
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size( 240, 37 );
            // 
            // panel9
            // 
            this.panel9.Controls.Add( this.lblDocNumLetter );
            this.panel9.Controls.Add( this.lblDOCNumText );
            this.panel9.Controls.Add( this.lblDocNum );
            this.panel9.Controls.Add( this.lblUline8 );
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point( 0, 16 );
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size( 240, 22 );
            // 
            // lblDocNumLetter
            // 
            this.lblDocNumLetter.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblDocNumLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblDocNumLetter.ForeColor = System.Drawing.Color.White;
            this.lblDocNumLetter.Location = new System.Drawing.Point( 90, 1 );
            this.lblDocNumLetter.Name = "lblDocNumLetter";
            this.lblDocNumLetter.Size = new System.Drawing.Size( 17, 17 );
            this.lblDocNumLetter.Text = "C";
            this.lblDocNumLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDOCNumText
            // 
            this.lblDOCNumText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblDOCNumText.Location = new System.Drawing.Point( 2, 1 );
            this.lblDOCNumText.Name = "lblDOCNumText";
            this.lblDOCNumText.Size = new System.Drawing.Size( 105, 18 );
            this.lblDOCNumText.Text = "Document No.";
            // 
            // lblDocNum
            // 
            this.lblDocNum.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDocNum.Location = new System.Drawing.Point( 120, 2 );
            this.lblDocNum.Name = "lblDocNum";
            this.lblDocNum.Size = new System.Drawing.Size( 118, 15 );
            this.lblDocNum.Text = "N03053899";
            this.lblDocNum.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblUline8
            // 
            this.lblUline8.Location = new System.Drawing.Point( 1, 20 );
            this.lblUline8.Name = "lblUline8";
            this.lblUline8.Size = new System.Drawing.Size( 239, 1 );
            // 
            // panGroupCharge
            // 
            this.panGroupCharge.Controls.Add( this.label1 );
            this.panGroupCharge.Controls.Add( this.lblGroupCharge );
            this.panGroupCharge.Dock = System.Windows.Forms.DockStyle.Top;
            this.panGroupCharge.Location = new System.Drawing.Point( 0, 0 );
            this.panGroupCharge.Name = "panGroupCharge";
            this.panGroupCharge.Size = new System.Drawing.Size( 240, 16 );
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point( 1, -2 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 102, 16 );
            this.label1.Text = "Group Charge";
            // 
            // lblGroupCharge
            // 
            this.lblGroupCharge.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblGroupCharge.Location = new System.Drawing.Point( 166, 1 );
            this.lblGroupCharge.Name = "lblGroupCharge";
            this.lblGroupCharge.Size = new System.Drawing.Size( 72, 13 );
            this.lblGroupCharge.Text = "B";
            this.lblGroupCharge.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // picDamage
            // 
            this.picDamage.Dock = System.Windows.Forms.DockStyle.Left;
            this.picDamage.Location = new System.Drawing.Point( 0, 0 );
            this.picDamage.Name = "picDamage";
            this.picDamage.ResourceName = "damage.gif";
            this.picDamage.Size = new System.Drawing.Size( 25, 25 );
            this.picDamage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panDamage
            // 
            this.panDamage.Controls.Add( this.picCounterProduct );
            this.panDamage.Controls.Add( this.picBalDue );
            this.panDamage.Controls.Add( this.picDamage );
            this.panDamage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDamage.Location = new System.Drawing.Point( 0, 193 );
            this.panDamage.Name = "panDamage";
            this.panDamage.Size = new System.Drawing.Size( 240, 25 );
            // 
            // picCounterProduct
            // 
            this.picCounterProduct.Location = new System.Drawing.Point( 28, 0 );
            this.picCounterProduct.Name = "picCounterProduct";
            this.picCounterProduct.ResourceName = "counterproducts.gif";
            this.picCounterProduct.Size = new System.Drawing.Size( 25, 25 );
            this.picCounterProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // picBalDue
            // 
            this.picBalDue.Location = new System.Drawing.Point( 210, 0 );
            this.picBalDue.Name = "picBalDue";
            this.picBalDue.ResourceName = "balancedue.gif";
            this.picBalDue.Size = new System.Drawing.Size( 25, 25 );
            this.picBalDue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panCheckIn
            // 
            this.panCheckIn.Controls.Add( this.lblDueLoc );
            this.panCheckIn.Controls.Add( this.picEarlyLate );
            this.panCheckIn.Controls.Add( this.label2 );
            this.panCheckIn.Controls.Add( this.lblOptionVEX );
            this.panCheckIn.Controls.Add( this.dotted );
            this.panCheckIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCheckIn.Location = new System.Drawing.Point( 0, 19 );
            this.panCheckIn.Name = "panCheckIn";
            this.panCheckIn.Size = new System.Drawing.Size( 240, 27 );
            // 
            // lblDueLoc
            // 
            this.lblDueLoc.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDueLoc.Location = new System.Drawing.Point( 5, 3 );
            this.lblDueLoc.Name = "lblDueLoc";
            this.lblDueLoc.Size = new System.Drawing.Size( 50, 18 );
            this.lblDueLoc.Text = "VS4";
            // 
            // picEarlyLate
            // 
            this.picEarlyLate.Location = new System.Drawing.Point( 67, 0 );
            this.picEarlyLate.Name = "picEarlyLate";
            this.picEarlyLate.ResourceName = "late.gif";
            this.picEarlyLate.Size = new System.Drawing.Size( 53, 25 );
            this.picEarlyLate.Visible = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point( 175, 4 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 36, 18 );
            this.label2.Text = "VEX";
            // 
            // lblOptionVEX
            // 
            this.lblOptionVEX.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblOptionVEX.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblOptionVEX.ForeColor = System.Drawing.Color.White;
            this.lblOptionVEX.Location = new System.Drawing.Point( 155, 3 );
            this.lblOptionVEX.Name = "lblOptionVEX";
            this.lblOptionVEX.Size = new System.Drawing.Size( 17, 17 );
            this.lblOptionVEX.Text = "A";
            this.lblOptionVEX.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // dotted
            // 
            this.dotted.Location = new System.Drawing.Point( 0, 26 );
            this.dotted.Name = "dotted";
            this.dotted.Size = new System.Drawing.Size( 239, 1 );
            // 
            // VehicleDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add( this.panDamage );
            this.Controls.Add( this.panel7 );
            this.Controls.Add( this.panel6 );
            this.Controls.Add( this.panel5 );
            this.Controls.Add( this.panel4 );
            this.Controls.Add( this.panel3 );
            this.Controls.Add( this.panel1 );
            this.Controls.Add( this.panCheckIn );
            this.Controls.Add( this.panel2 );
            this.Name = "VehicleDetail";
            this.Size = new System.Drawing.Size( 240, 297 );
            this.panel1.ResumeLayout( false );
            this.panel2.ResumeLayout( false );
            this.panel3.ResumeLayout( false );
            this.panel4.ResumeLayout( false );
            this.panel5.ResumeLayout( false );
            this.panel6.ResumeLayout( false );
            this.panel7.ResumeLayout( false );
            this.panel9.ResumeLayout( false );
            this.panGroupCharge.ResumeLayout( false );
            this.panDamage.ResumeLayout( false );
            this.panCheckIn.ResumeLayout( false );
            this.ResumeLayout( false );

		}
		#endregion

		internal override string GetPageNumber() 
		{
			return HDR_PAGE_NUM;
		}
		/// <summary>
		/// Default keeps the check-in panel hidden, and the result is also stored in
		/// isPanCheckinVisible.
		/// </summary>
		internal virtual bool ShowPanCheckIn()
		{
			isPanCheckinVisible = false;
			return isPanCheckinVisible;
		}
	
		internal virtual bool ShowOptionB()
		{
				isOptionBVisible = false;
				return isOptionBVisible;
		}
		
		/// <summary>
		/// With the default false, the drop-off location and brand come from the device's current
		/// location, not the agreement.
		/// </summary>
		internal virtual bool IsClosedRental()
		{
			return false;
		}
		
		/// <summary>
		/// Enter navigates to whatever type this returns; the default is null.
		/// </summary>
		internal virtual Type GetNavigationControl()
		{
			return null;
		}



		/// <summary>
		/// Called by SetupForm (unless selection is bypassed) and again on Enter when bypassed;
		/// does nothing by default.
		/// </summary>
		internal virtual void GetDocument( string docNumber, string brand ) {}		
														
		private const string HDR_PAGE_NUM = "29";	

		public VehicleDetail() : this(true)
		{
		}

		/// <summary>
		/// InitializeComponent must run first, because SetupForm writes into the designer-created
		/// labels.
		/// </summary>
		public VehicleDetail(bool isVexEnabled)
		{
			InitializeComponent();
		
			//SETUP FORM
			this.SetupForm();
			this.isVexEnabled = isVexEnabled;
		}

		protected override void OnActivate(PageActivateEventArgs e)
		{
			// An error during construction is reported only once, and the page backs out on its
			// first activation.
			if(isError)
			{
				this.GoBack();
				return;	
			}
			// DataCache.IsVehicleExchange ends up true only if the option page left a selected
			// exchange in DataCache.LastSelectedVehicleExchange.
			if( isVehicleExchangeRequested )
			{
				isVehicleExchangeRequested = false;
				DataCache.IsVehicleExchange = ( DataCache.LastSelectedVehicleExchange != null );
			}
			Image imgBackground = GetPageImage();
			if( Parent != null )
			{
				Parent.Focus();
			}
			OnScreenOpened( imgBackground, GetPageNumber(), imgBackground != null );
		}

		private void SetupForm()
		{
			try
			{
				// An empty document number is an error unless selection is bypassed. The throw is
				// caught below, so the page shows the error and sets isError.
				if( DataCache.CurrentDocumentNumber == "" && !DataCache.IsSelectionByPass )
					throw new VehicleDetailException( "Document Number not Set in Vehicle Details Form.",null  );

				//GET DOCUMENT
				if( !DataCache.IsSelectionByPass )
					GetDocument(DataCache.CurrentDocumentNumber, DataCache.CurrentBrand);

				//SET DATA FIELDS
				SetDataFields();

				//SET DAMAGE AND LATE IMAGES
				SetDamageAndLateImages();
		    
				//RESET DocNum after use
				DataCache.CurrentDocumentNumber = "";
				DataCache.CurrentBrand = string.Empty;
		    
				//CHECKIN PANEL
				panCheckIn.Visible = this.ShowPanCheckIn();		
			
			}
			catch( Exception ex )
			{
				WM5Pearl.Classes.WM5PearlError.ShowError(ex);
				isError = true;
			}
		}

		private void SetDataFields()
		{
			//PAN Button "B"
			lblDueLoc.Visible       = false;
			lblAssocLoc.Visible     = false;
			lblOptionB.Visible      = false;
			lblOptionBAssoc.Visible = false;

			userChangedDropOffSite = false;
		
			//CONTENTS
			lblDueLoc.Text		  = DataCache.CurrentRentalAgreement.DropOffLocation;
			// A missing drop-off brand falls back to the agreement's own brand.
			this.dropLocBrand = DataCache.CurrentRentalAgreement.DropOffLocationBrand ?? DataCache.CurrentRentalAgreement.Brand;

			// If the device is on another brand, switch it to the first configured rental location
			// of the agreement's brand. If none matches, nothing changes. This must happen before
			// GetDropOffLocation, which reads Settings.CurrentLocation.
			if (Settings.CurrentLocation.RentalLocationBrand != DataCache.CurrentRentalAgreement.Brand)
			{
				// switch to new location & brand
				foreach (Location loc in Settings.Config.CurrentDevice.Locations.RentalLocations)
				{
					if (DataCache.CurrentRentalAgreement.Brand == loc.RentalLocationBrand)
					{
						Settings.Config.CurrentDevice.Location = loc.RentalLocationMnemonic;
						Settings.Config.CurrentDevice.Brand = loc.RentalLocationBrand;
						Settings.CurrentLocation = loc;
						break;
					}
				}
			}

			lblActualDropOffLoc.Text = this.GetDropOffLocation();
			this.actualDropOffLocBrand = this.GetDropOffLocationBrand();

			lblCustomerName.Text = DataCache.CurrentRentalAgreement.CustomerName;//LAST,FIRST
			lblColour.Text = DataCache.CurrentRentalAgreement.RAVehicle.Colour;
			lblDocNum.Text = DataCache.CurrentRentalAgreement.RANumber;

			if (DataCache.CurrentProcess == DataCache.CurrentProcessEnum.CheckIn || DataCache.CurrentProcess == DataCache.CurrentProcessEnum.CheckinWithoutRes)
			{
				// Either a different mnemonic or a different brand counts as a change. For
				// example, due VS4 of one brand with the device at VS4 of another brand sets the
				// flag.
				if ((lblActualDropOffLoc.Text != lblDueLoc.Text) || (this.actualDropOffLocBrand != this.dropLocBrand))
				{
					userChangedDropOffSite = true;
					foreach (Location loc in Settings.CurrentUser.AssociatedLocations.RentalLocations )
					{
						// This is a substring match on the mnemonic and brand, so due "VS4" also
						// matches "VS41", and an empty due location matches every entry. On the
						// first match, the associated option B becomes available.
						if (loc.RentalLocationMnemonic.IndexOf(lblDueLoc.Text) >= 0
							&& loc.RentalLocationBrand.IndexOf(DataCache.CurrentRentalAgreement.Brand) >= 0)
						{
							this.lblAssocLoc.Text		= lblDueLoc.Text;
							this.asscLocBrand           = this.dropLocBrand;
							this.lblAssocLoc.Visible    = true;
							this.lblOptionB.Visible     = true;
							break;
						}
					}
				}
			}
		
			lblModel.Text = DataCache.CurrentRentalAgreement.RAVehicle.Model;
		
			//GROUP/MVA
			lblMVA.Text = DataCache.CurrentRentalAgreement.RAVehicle.Group + "/" + DataCache.CurrentRentalAgreement.RAVehicle.MVA;
		
			//REGISTRATION
			lblReg.Text = DataCache.CurrentRentalAgreement.RAVehicle.RegistrationNum;
			lblGroupCharge.Text = DataCache.CurrentRentalAgreement.VehicleGroupCharged;
		
			// For example, "XXAB12" becomes "XX-AB12". A registration shorter than two characters
			// makes Substring throw, which SetupForm turns into isError.
			if( lblReg.Text.Substring(0, 2) == "XX" )
			{
				lblReg.Text = lblReg.Text.Substring( 0, 2) + "-" + lblReg.Text.Substring(2);
			}

			//CASH PAYMENT
			if ( DataCache.CurrentRentalAgreement.CashPaymentFlag == TYPE_CASH_PAYMENT) 
			{
				picBalDue.Visible = true;
				isCashRental = true;
			} 
			else
			{
				isCashRental = false;
				picBalDue.Visible = false;

			}

			// The icon starts visible only when counter products exist; Tick then blinks it.
			picCounterProduct.Visible = 
				DataCache.CurrentRentalAgreement.CounterProducts.Count > 0;
		}

		private void SetDamageAndLateImages()
		{
			// When damage is present, picDamage keeps its visibility, so Tick starts blinking it
			// from shown.
			if (DataCache.CurrentRentalAgreement.RAVehicle.HasExistingDamage == "Y")
			{
				hasExistingDamage = true;
			} 
			else
			{
				hasExistingDamage = false;
				picDamage.Visible = false;
			}

			if (DataCache.CurrentRentalAgreement.EarlyReturn == "Y")
			{
				isEarlyReturn = true;
				picEarlyLate.ResourceName = "early.gif";
				picEarlyLate.Visible = true;
			} 
			else
				isEarlyReturn = false;

			// Late is checked after early, so if both are "Y" the late image wins. The image is
			// hidden only when neither applies.
			if (DataCache.CurrentRentalAgreement.LateReturn == "Y")
			{
				isLateReturn = true;
				picEarlyLate.ResourceName = "late.gif";
				picEarlyLate.Visible = true;
			} 
			else
			{
				isLateReturn = false;
				if (!isEarlyReturn) picEarlyLate.Visible = false;
			}

			// For example, a count of "2" marks an exchange; "" or "0" does not, unless the flag
			// was already set.
			if ((DataCache.CurrentRentalAgreement.VehicleExchangeCount != "" 
				&& DataCache.CurrentRentalAgreement.VehicleExchangeCount != "0") || isVehicleExchange)
			{
				isVehicleExchange = true;
			}
			else
			{
				isVehicleExchange = false;
			}
		}

		public void HandleKeys(KeyPressEventArgs e)
		{
			
			try
			{
				// The checks run in a fixed order: back key, home key, Enter, then the letter
				// options. Each one that handles the key returns.
				if( GoBack( e.KeyChar ))
				{
					e.Handled = true;
					return;
				}

				if (this.HomeKey( e.KeyChar ))
				{
					// On home, the scanner is disabled and the control is disposed so that the
					// page disappears.
					OnScannerEnabled(false);
					e.Handled = true;
					base.Dispose();	//fix for WM6 - to hide page when home is pressed.
					return;
				}
				
				if( Settings.KeyMappings.IsEnterChar( e.KeyChar ))
				{
					// The device location is written first and is replaced by the associated
					// location only when option B has been toggled to select it.
					if ( this.userChangedDropOffSite )
					{
						DataCache.CurrentRentalAgreement.DropOffLocation = this.DeviceLocation;
						if ( this.HasSelectedAssociatedLocation )
						{
							DataCache.CurrentRentalAgreement.DropOffLocation = this.AssociatedLocation;
						}
					}

					if (DataCache.IsSelectionByPass)
					{
						// refetched the RA to get the drop-off brand
						GetDocument(DataCache.CurrentRentalAgreement.RANumber, DataCache.CurrentRentalAgreement.Brand);
					}
					this.NavigateTo(new WM5Pearl.Classes.NavigationParameters(this, "", this.GetNavigationControl(), null, false, false));
					return;
				}
									
				// The key is uppercased, so lower- and upper-case letters act the same.
				switch( e.KeyChar.ToString().ToUpper())
				{
					case "A":
					{
						if( isVexEnabled )
						{								
							WM5Pearl.Classes.ExchangeTypeOption option = new WM5Pearl.Classes.ExchangeTypeOption();
							option.headerLine = "Vehicle Exchange Types";
							WM5Pearl.Classes.NavigationParameters navParams = new WM5Pearl.Classes.NavigationParameters();
							navParams.DestinationControl = typeof( WM5Pearl.PearlUserControls.OptionSelection );
							navParams.MenuOption = option;
							this.NavigateTo( navParams );	
							// The flag is set after NavigateTo so that OnActivate re-reads the
							// exchange choice when this page returns.
							isVehicleExchangeRequested = true;
						}
						return;
					}
					case "B":
					{

						if( this.AssociatedLocationPossible )
						{
							// The two B markers start in opposite states (lblOptionB shown,
							// lblOptionBAssoc hidden), so each press swaps which location is
							// selected.
							lblOptionB.Visible = !lblOptionB.Visible;
							lblOptionBAssoc.Visible = !lblOptionBAssoc.Visible;
						}
						return;
					}
					case "C":
					{
						this.GoBack();
						return;
					}
				}
			}
			catch( Exception ex )
			{
				WM5Pearl.Classes.WM5PearlError.ShowError(ex);
			}
		}

		/// <summary>
		/// The selection state is kept only in label visibility and text, so these properties read
		/// it back from the labels.
		/// </summary>
		private bool HasSelectedAssociatedLocation
		{
			get { return lblOptionBAssoc.Visible; }
		}
	
		private bool AssociatedLocationPossible
		{
			get { return lblAssocLoc.Visible; }
		}

		private string AssociatedLocation
		{
			get { return lblAssocLoc.Text; }
		}

		private string DeviceLocation
		{
			get { return lblActualDropOffLoc.Text; }
		}

		#region clearFields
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

		/// <summary>
		/// Return -
		/// for a closed rental, the rental's Drop Off Location, otherwise -
		/// the DeviceLocation
		/// </summary>
		private string GetDropOffLocation()
		{
			// The closed-rental case can return a null drop-off location; otherwise the value is
			// the location SetDataFields may have just switched to.
			string dropLoc;
			if (this.IsClosedRental())
			{
				dropLoc = DataCache.CurrentRentalAgreement.DropOffLocation;
			}
			else
			{
				dropLoc = Settings.CurrentLocation.RentalLocationMnemonic;
			}

			return dropLoc;
		}

		/// <summary>
		/// Return -
		/// for a closed rental, the brand of the rental's Drop Off Location, otherwise -
		/// the brand of the DeviceLocation
		/// </summary>
		private string GetDropOffLocationBrand()
		{
			string dropLocBrand;
			if (this.IsClosedRental())
			{
				dropLocBrand = DataCache.CurrentRentalAgreement.DropOffLocationBrand ?? DataCache.CurrentRentalAgreement.Brand;
			}
			else
			{
				dropLocBrand = Settings.CurrentLocation.RentalLocationBrand;
			}

			return dropLocBrand;
		}

		/// <summary>
		/// Provides a Blink for items on the screen
		/// This uses the timer in the base class
		/// </summary>			
		public void Tick()
		{
			if (DataCache.CurrentRentalAgreement.CounterProducts.Count > 0)
			{
				picCounterProduct.Visible = !picCounterProduct.Visible;
			}

			if (this.hasExistingDamage) 
			{
				picDamage.Visible = !picDamage.Visible;
			}

			if (isEarlyReturn || isLateReturn)
			{
				picEarlyLate.Visible = !picEarlyLate.Visible;
			}

			// The VEX caption blinks for an existing or counted exchange.
			if (isVehicleExchange)
			{
				this.label2.Visible = !this.label2.Visible;
			}
			if (isCashRental)
			{ 
				picBalDue.Visible = !picBalDue.Visible;
			}

			// The due location blinks to show that the return is at a different site.
			if (userChangedDropOffSite)
			{
				this.lblDueLoc.Visible = !this.lblDueLoc.Visible;
			}
		}

		/// <summary>
		/// The agreement's brand, not the device's configured brand.
		/// </summary>
		public override string ActiveBrand
		{
			get
			{
				return DataCache.CurrentRentalAgreement.Brand;			
			}
		}
	}
}
