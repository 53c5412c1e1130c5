/*
 * A screen control for a vehicle in damage maintenance. Construction fills the labels from the
 * cached damage vehicle and the current location, clears the two numeric inputs and hooks their
 * key presses. HandleKeys maps the letters A to E to these actions: focus the IRF input, print the
 * vehicle document, focus the reference input, open the damage editor, or send the maintenance
 * record and go back. Each activation decides whether the End Maintenance row appears and whether
 * the damage picture flashes, and Tick does the flashing. A failed setup sets isError, so the next
 * activation leaves the screen at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Damage
{
	/// <summary>
	/// Shows the details of a vehicle under damage maintenance.
	/// </summary>
	public class VehicleDetailDamage : BaseControl, WM5Pearl.Classes.IHandleKeys, WM5Pearl.Classes.IHandleTimer
	{
		/// <summary>
		/// Header page number passed to OnScreenOpened on every activation.
		/// </summary>
		private const string HDR_PAGE_NUM = "23"; 
		private System.ComponentModel.IContainer components = null;
		#region [Variables]
		private Panel panCapture;
		private Label lblLetterCaptureFuel;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox damageUnderline;
		private Panel panNoRefuel;
		private Label lblLetterNoRefueling;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox refNoUnderline;
		private Panel panDocument;
		private Label lblDocNumLetter;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline8;
		private Panel panDistance;
		private Label lblColour;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline7;
		private Panel panModel;
		private Label lblModel;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline6;
		private Panel panReg;
		private Label lblReg;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline5;
		private Panel panMVA;
		private Label lblGroupAndMVA;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline4;
		private Panel panEndDamage;
		private Label label1;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox irfNoUnderline;
		private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picDamage;
		private WM5Pearl.PearlUserControls.Input.NumericTextBox txtRefNo1;
		private WM5Pearl.PearlUserControls.Input.NumericTextBox txtIRFNo;
		private Label lblLocation;
		/// <summary>
		/// Set by SetupForm when filling fails; OnActivate then goes back instead of showing the
		/// screen.
		/// </summary>
		private bool isError = false;
		/// <summary>
		/// Mirrors the visibility of panEndDamage; EndMaintenance refuses the E key while this is
		/// false.
		/// </summary>
		private bool isEndVisible = false;
		/// <summary>
		/// Read by Tick to blink picDamage; cleared whenever the screen is left through back,
		/// restart, D or E.
		/// </summary>
		private bool flashDamage;
		private Panel panel1;
		private Label optionBLabel;
		private Label PrintDocLabel;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox endMainUnderline;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox colourUnderline;
		private WM5Pearl.PearlUserControls.Display.DottedLineBox printDocUnderline;
		private Label lblDamageText;
		private Label lblRefNoText;
		private Label lblEndMaintenaceText;
		private Label lblColourText;
		private Label lblModelText;
		private Label lblRegText;
		private Label lblMVAText;
		private Label lblIFRNoText;
		
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// The sample texts set here are overwritten by SetupForm, which also hides panEndDamage
		/// and its underline until OnActivate finds new damage.
		/// </summary>
		private void InitializeComponent()
		{
			this.panCapture = new System.Windows.Forms.Panel();
			this.picDamage = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
			this.lblLetterCaptureFuel = new System.Windows.Forms.Label();
			this.lblDamageText = new System.Windows.Forms.Label();
			this.damageUnderline = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.panNoRefuel = new System.Windows.Forms.Panel();
			this.txtRefNo1 = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
			this.lblLetterNoRefueling = new System.Windows.Forms.Label();
			this.lblRefNoText = new System.Windows.Forms.Label();
			this.refNoUnderline = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.endMainUnderline = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.panDocument = new System.Windows.Forms.Panel();
			this.lblLocation = new System.Windows.Forms.Label();
			this.txtIRFNo = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
			this.lblDocNumLetter = new System.Windows.Forms.Label();
			this.lblIFRNoText = new System.Windows.Forms.Label();
			this.lblUline8 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.panDistance = new System.Windows.Forms.Panel();
			this.lblColour = new System.Windows.Forms.Label();
			this.lblColourText = new System.Windows.Forms.Label();
			this.lblUline7 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.panModel = new System.Windows.Forms.Panel();
			this.lblModel = new System.Windows.Forms.Label();
			this.lblModelText = new System.Windows.Forms.Label();
			this.lblUline6 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.panReg = new System.Windows.Forms.Panel();
			this.lblReg = new System.Windows.Forms.Label();
			this.lblRegText = new System.Windows.Forms.Label();
			this.lblUline5 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.panMVA = new System.Windows.Forms.Panel();
			this.lblGroupAndMVA = new System.Windows.Forms.Label();
			this.lblMVAText = new System.Windows.Forms.Label();
			this.lblUline4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.panEndDamage = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lblEndMaintenaceText = new System.Windows.Forms.Label();
			this.irfNoUnderline = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.optionBLabel = new System.Windows.Forms.Label();
			this.PrintDocLabel = new System.Windows.Forms.Label();
			this.colourUnderline = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.printDocUnderline = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
			this.panCapture.SuspendLayout();
			this.panNoRefuel.SuspendLayout();
			this.panDocument.SuspendLayout();
			this.panDistance.SuspendLayout();
			this.panModel.SuspendLayout();
			this.panReg.SuspendLayout();
			this.panMVA.SuspendLayout();
			this.panEndDamage.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panCapture
			// 
			this.panCapture.Controls.Add(this.picDamage);
			this.panCapture.Controls.Add(this.lblLetterCaptureFuel);
			this.panCapture.Controls.Add(this.lblDamageText);
			this.panCapture.Location = new System.Drawing.Point(0, 200);
			this.panCapture.Name = "panCapture";
			this.panCapture.Size = new System.Drawing.Size(240, 24);
			// 
			// picDamage
			// 
			this.picDamage.Location = new System.Drawing.Point(209, 0);
			this.picDamage.Name = "picDamage";
			this.picDamage.ResourceName = "damage.gif";
			this.picDamage.Size = new System.Drawing.Size(26, 25);
			// 
			// lblLetterCaptureFuel
			// 
			this.lblLetterCaptureFuel.BackColor = System.Drawing.SystemColors.WindowText;
			this.lblLetterCaptureFuel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblLetterCaptureFuel.ForeColor = System.Drawing.Color.White;
			this.lblLetterCaptureFuel.Location = new System.Drawing.Point(3, 4);
			this.lblLetterCaptureFuel.Name = "lblLetterCaptureFuel";
			this.lblLetterCaptureFuel.Size = new System.Drawing.Size(17, 17);
			this.lblLetterCaptureFuel.Text = "D";
			this.lblLetterCaptureFuel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblDamageText
			// 
			this.lblDamageText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblDamageText.Location = new System.Drawing.Point(24, 3);
			this.lblDamageText.Name = "lblDamageText";
			this.lblDamageText.Size = new System.Drawing.Size(72, 18);
			this.lblDamageText.Text = "Damage";
			// 
			// damageUnderline
			// 
			this.damageUnderline.Location = new System.Drawing.Point(0, 223);
			this.damageUnderline.Name = "damageUnderline";
			this.damageUnderline.Size = new System.Drawing.Size(238, 1);
			// 
			// panNoRefuel
			// 
			this.panNoRefuel.Controls.Add(this.txtRefNo1);
			this.panNoRefuel.Controls.Add(this.lblLetterNoRefueling);
			this.panNoRefuel.Controls.Add(this.lblRefNoText);
			this.panNoRefuel.Location = new System.Drawing.Point(0, 170);
			this.panNoRefuel.Name = "panNoRefuel";
			this.panNoRefuel.Size = new System.Drawing.Size(240, 24);
			// 
			// txtRefNo1
			// 
			this.txtRefNo1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.txtRefNo1.Location = new System.Drawing.Point(135, 2);
			this.txtRefNo1.Name = "txtRefNo1";
			this.txtRefNo1.TabIndex = 17;
			this.txtRefNo1.TabStop = false;
			this.txtRefNo1.Size = new System.Drawing.Size(101, 21);
			this.txtRefNo1.Text = "991004";
			// 
			// lblLetterNoRefueling
			// 
			this.lblLetterNoRefueling.BackColor = System.Drawing.SystemColors.WindowText;
			this.lblLetterNoRefueling.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblLetterNoRefueling.ForeColor = System.Drawing.Color.White;
			this.lblLetterNoRefueling.Location = new System.Drawing.Point(3, 4);
			this.lblLetterNoRefueling.Name = "lblLetterNoRefueling";
			this.lblLetterNoRefueling.Size = new System.Drawing.Size(17, 17);
			this.lblLetterNoRefueling.Text = "C";
			this.lblLetterNoRefueling.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblRefNoText
			// 
			this.lblRefNoText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblRefNoText.Location = new System.Drawing.Point(24, 4);
			this.lblRefNoText.Name = "lblRefNoText";
			this.lblRefNoText.Size = new System.Drawing.Size(89, 18);
			this.lblRefNoText.Text = "Reference No.";
			// 
			// refNoUnderline
			// 
			this.refNoUnderline.Location = new System.Drawing.Point(0, 195);
			this.refNoUnderline.Name = "refNoUnderline";
			this.refNoUnderline.Size = new System.Drawing.Size(238, 1);
			// 
			// endMainUnderline
			// 
			this.endMainUnderline.Location = new System.Drawing.Point(0, 250);
			this.endMainUnderline.Name = "endMainUnderline";
			this.endMainUnderline.Size = new System.Drawing.Size(238, 1);
			// 
			// panDocument
			// 
			this.panDocument.Controls.Add(this.lblLocation);
			this.panDocument.Controls.Add(this.txtIRFNo);
			this.panDocument.Controls.Add(this.lblDocNumLetter);
			this.panDocument.Controls.Add(this.lblIFRNoText);
			this.panDocument.Controls.Add(this.lblUline8);
			this.panDocument.Location = new System.Drawing.Point(0, 111);
			this.panDocument.Name = "panDocument";
			this.panDocument.Size = new System.Drawing.Size(240, 24);
			// 
			// lblLocation
			// 
			this.lblLocation.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblLocation.Location = new System.Drawing.Point(72, 5);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(60, 18);
			this.lblLocation.Text = "QW7";
			this.lblLocation.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtIRFNo
			// 
			this.txtIRFNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.txtIRFNo.Location = new System.Drawing.Point(135, 1);
			this.txtIRFNo.Name = "txtIRFNo";
			this.txtIRFNo.TabIndex = 16;
			this.txtIRFNo.TabStop = false;
			this.txtIRFNo.Size = new System.Drawing.Size(101, 21);
			this.txtIRFNo.Text = "991004";
			// 
			// lblDocNumLetter
			// 
			this.lblDocNumLetter.BackColor = System.Drawing.SystemColors.WindowText;
			this.lblDocNumLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.lblDocNumLetter.ForeColor = System.Drawing.Color.White;
			this.lblDocNumLetter.Location = new System.Drawing.Point(3, 4);
			this.lblDocNumLetter.Name = "lblDocNumLetter";
			this.lblDocNumLetter.Size = new System.Drawing.Size(17, 17);
			this.lblDocNumLetter.Text = "A";
			this.lblDocNumLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblIFRNoText
			// 
			this.lblIFRNoText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblIFRNoText.Location = new System.Drawing.Point(24, 4);
			this.lblIFRNoText.Name = "lblIFRNoText";
			this.lblIFRNoText.Size = new System.Drawing.Size(50, 18);
			this.lblIFRNoText.Text = "IRF No.";
			// 
			// lblUline8
			// 
			this.lblUline8.Location = new System.Drawing.Point(0, 156);
			this.lblUline8.Name = "lblUline8";
			this.lblUline8.Size = new System.Drawing.Size(238, 1);
			// 
			// panDistance
			// 
			this.panDistance.Controls.Add(this.lblColour);
			this.panDistance.Controls.Add(this.lblColourText);
			this.panDistance.Controls.Add(this.lblUline7);
			this.panDistance.Dock = System.Windows.Forms.DockStyle.Top;
			this.panDistance.Location = new System.Drawing.Point(0, 86);
			this.panDistance.Name = "panDistance";
			this.panDistance.Size = new System.Drawing.Size(240, 21);
			// 
			// lblColour
			// 
			this.lblColour.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblColour.Location = new System.Drawing.Point(164, 2);
			this.lblColour.Name = "lblColour";
			this.lblColour.Size = new System.Drawing.Size(73, 14);
			this.lblColour.Text = "Black";
			this.lblColour.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblColourText
			// 
			this.lblColourText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblColourText.Location = new System.Drawing.Point(0, 1);
			this.lblColourText.Name = "lblColourText";
			this.lblColourText.Size = new System.Drawing.Size(59, 17);
			this.lblColourText.Text = "Colour";
			// 
			// lblUline7
			// 
			this.lblUline7.Location = new System.Drawing.Point(0, 31);
			this.lblUline7.Name = "lblUline7";
			this.lblUline7.Size = new System.Drawing.Size(238, 1);
			// 
			// panModel
			// 
			this.panModel.Controls.Add(this.lblModel);
			this.panModel.Controls.Add(this.lblModelText);
			this.panModel.Controls.Add(this.lblUline6);
			this.panModel.Dock = System.Windows.Forms.DockStyle.Top;
			this.panModel.Location = new System.Drawing.Point(0, 48);
			this.panModel.Name = "panModel";
			this.panModel.Size = new System.Drawing.Size(240, 38);
			// 
			// lblModel
			// 
			this.lblModel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblModel.Location = new System.Drawing.Point(55, 1);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(182, 33);
			this.lblModel.Text = "RENAULT MEGANE RS 225";
			this.lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblModelText
			// 
			this.lblModelText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblModelText.Location = new System.Drawing.Point(0, 1);
			this.lblModelText.Name = "lblModelText";
			this.lblModelText.Size = new System.Drawing.Size(47, 18);
			this.lblModelText.Text = "Model";
			// 
			// lblUline6
			// 
			this.lblUline6.Location = new System.Drawing.Point(0, 32);
			this.lblUline6.Name = "lblUline6";
			this.lblUline6.Size = new System.Drawing.Size(239, 1);
			// 
			// panReg
			// 
			this.panReg.Controls.Add(this.lblReg);
			this.panReg.Controls.Add(this.lblRegText);
			this.panReg.Controls.Add(this.lblUline5);
			this.panReg.Dock = System.Windows.Forms.DockStyle.Top;
			this.panReg.Location = new System.Drawing.Point(0, 24);
			this.panReg.Name = "panReg";
			this.panReg.Size = new System.Drawing.Size(240, 24);
			// 
			// lblReg
			// 
			this.lblReg.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblReg.Location = new System.Drawing.Point(119, 1);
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
			this.lblRegText.Size = new System.Drawing.Size(74, 18);
			this.lblRegText.Text = "Reg.";
			// 
			// lblUline5
			// 
			this.lblUline5.Location = new System.Drawing.Point(0, 18);
			this.lblUline5.Name = "lblUline5";
			this.lblUline5.Size = new System.Drawing.Size(239, 1);
			// 
			// panMVA
			// 
			this.panMVA.Controls.Add(this.lblGroupAndMVA);
			this.panMVA.Controls.Add(this.lblMVAText);
			this.panMVA.Controls.Add(this.lblUline4);
			this.panMVA.Dock = System.Windows.Forms.DockStyle.Top;
			this.panMVA.Location = new System.Drawing.Point(0, 0);
			this.panMVA.Name = "panMVA";
			this.panMVA.Size = new System.Drawing.Size(240, 24);
			// 
			// lblGroupAndMVA
			// 
			this.lblGroupAndMVA.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblGroupAndMVA.Location = new System.Drawing.Point(119, 1);
			this.lblGroupAndMVA.Name = "lblGroupAndMVA";
			this.lblGroupAndMVA.Size = new System.Drawing.Size(118, 18);
			this.lblGroupAndMVA.Text = "2745901";
			this.lblGroupAndMVA.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMVAText
			// 
			this.lblMVAText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblMVAText.Location = new System.Drawing.Point(0, 1);
			this.lblMVAText.Name = "lblMVAText";
			this.lblMVAText.Size = new System.Drawing.Size(86, 18);
			this.lblMVAText.Text = "Group/MVA";
			// 
			// lblUline4
			// 
			this.lblUline4.Location = new System.Drawing.Point(0, 18);
			this.lblUline4.Name = "lblUline4";
			this.lblUline4.Size = new System.Drawing.Size(239, 1);
			// 
			// panEndDamage
			// 
			this.panEndDamage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panEndDamage.Controls.Add(this.label1);
			this.panEndDamage.Controls.Add(this.lblEndMaintenaceText);
			this.panEndDamage.Location = new System.Drawing.Point(0, 228);
			this.panEndDamage.Name = "panEndDamage";
			this.panEndDamage.Size = new System.Drawing.Size(237, 24);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.WindowText;
			this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(3, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(17, 17);
			this.label1.Text = "E";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblEndMaintenaceText
			// 
			this.lblEndMaintenaceText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.lblEndMaintenaceText.Location = new System.Drawing.Point(23, 3);
			this.lblEndMaintenaceText.Name = "lblEndMaintenaceText";
			this.lblEndMaintenaceText.Size = new System.Drawing.Size(122, 18);
			this.lblEndMaintenaceText.Text = "End Maintenance";
			// 
			// irfNoUnderline
			// 
			this.irfNoUnderline.Location = new System.Drawing.Point(0, 135);
			this.irfNoUnderline.Name = "irfNoUnderline";
			this.irfNoUnderline.Size = new System.Drawing.Size(238, 1);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.optionBLabel);
			this.panel1.Controls.Add(this.PrintDocLabel);
			this.panel1.Location = new System.Drawing.Point(0, 140);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(240, 24);
			// 
			// optionBLabel
			// 
			this.optionBLabel.BackColor = System.Drawing.SystemColors.WindowText;
			this.optionBLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
			this.optionBLabel.ForeColor = System.Drawing.Color.White;
			this.optionBLabel.Location = new System.Drawing.Point(3, 5);
			this.optionBLabel.Name = "optionBLabel";
			this.optionBLabel.Size = new System.Drawing.Size(17, 17);
			this.optionBLabel.Text = "B";
			this.optionBLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// PrintDocLabel
			// 
			this.PrintDocLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.PrintDocLabel.Location = new System.Drawing.Point(24, 3);
			this.PrintDocLabel.Name = "PrintDocLabel";
			this.PrintDocLabel.Size = new System.Drawing.Size(122, 18);
			this.PrintDocLabel.Text = "Print Document";
			// 
			// colourUnderline
			// 
			this.colourUnderline.Location = new System.Drawing.Point(0, 105);
			this.colourUnderline.Name = "colourUnderline";
			this.colourUnderline.Size = new System.Drawing.Size(238, 1);
			// 
			// printDocUnderline
			// 
			this.printDocUnderline.Location = new System.Drawing.Point(1, 164);
			this.printDocUnderline.Name = "printDocUnderline";
			this.printDocUnderline.Size = new System.Drawing.Size(239, 1);
			// 
			// VehicleDetailDamage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panEndDamage);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panCapture);
			this.Controls.Add(this.endMainUnderline);
			this.Controls.Add(this.panNoRefuel);
			this.Controls.Add(this.damageUnderline);
			this.Controls.Add(this.panDocument);
			this.Controls.Add(this.panDistance);
			this.Controls.Add(this.panModel);
			this.Controls.Add(this.panReg);
			this.Controls.Add(this.panMVA);
			this.Controls.Add(this.refNoUnderline);
			this.Controls.Add(this.irfNoUnderline);
			this.Controls.Add(this.printDocUnderline);
			this.Controls.Add(this.colourUnderline);
			this.Name = "VehicleDetailDamage";
			this.Size = new System.Drawing.Size(240, 297);
			this.panCapture.ResumeLayout(false);
			this.panNoRefuel.ResumeLayout(false);
			this.panDocument.ResumeLayout(false);
			this.panDistance.ResumeLayout(false);
			this.panModel.ResumeLayout(false);
			this.panReg.ResumeLayout(false);
			this.panMVA.ResumeLayout(false);
			this.panEndDamage.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Constructor

		public VehicleDetailDamage()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, because it writes into the controls created there.
			SetupForm();
		}
		#endregion

		/// <summary>
		/// Returns the appropriate page image for this screen.
		/// </summary>
		/// <returns></returns>
		internal override System.Drawing.Image GetPageImage()
		{
			return WM5PearlClassLibrary.Resources.ResourceHelper.SafeGetImage("damagemaintenance.bmp");
		}

		#region [Set_UpForm]
		private void SetupForm()
		{
			try
			{ 
				this.lblColour.Text = WM5PearlClassLibrary.DataCache.DamageVehicle.Colour; 
				// Joins group and MVA with a slash, e.g. group "B" and MVA "123" show as "B/123".
				this.lblGroupAndMVA.Text = WM5PearlClassLibrary.DataCache.DamageVehicle.Group + "/" + WM5PearlClassLibrary.DataCache.DamageVehicle.MVA;
				this.lblLocation.Text = WM5PearlClassLibrary.Settings.CurrentLocation.RentalLocationMnemonic;
				// E.g. model "X" with build type 5 shows as "X/5 door".
				this.lblModel.Text = WM5PearlClassLibrary.DataCache.DamageVehicle.Model + "/"  + WM5PearlClassLibrary.DataCache.DamageVehicle.VehicleBuildType + " door";
				this.lblReg.Text = WM5PearlClassLibrary.DataCache.DamageVehicle.RegistrationNum;
				this.txtIRFNo.Text = "";
				this.txtRefNo1.Text = "";
				// Both inputs share one handler; ProcessKeys tells them apart by control Name.
				this.txtIRFNo.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
				this.txtRefNo1.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
				this.panEndDamage.Visible = false;
				this.endMainUnderline.Visible = false;
				// OnActivate recomputes this flag on every showing, so this value only matters
				// before the first activation.
				if (WM5PearlClassLibrary.DataCache.DamageVehicle.DamageList.DamageExists())
				{
					this.flashDamage = true;	
				}
				firstFocusControl = txtIRFNo;
			}
			catch(Exception ex)
			{
				WM5Pearl.Classes.WM5PearlError.ShowError(ex);
				this.isError = true;
			}
		}

		private void txt_KeyPress(Object sender, KeyPressEventArgs e)
		{
			try
			{
				// Wrapped so an exception from focus handling is shown instead of escaping the
				// KeyPress event.
				ProcessKeys(sender, e);
			}
			catch(Exception ex)
			{
				WM5Pearl.Classes.WM5PearlError.ShowError(ex);
			}
		}

		/// <summary>
		/// Switches the focus between the two inputs.
		/// </summary>
		private void ProcessKeys(object sender, KeyPressEventArgs e)
		{
			// Only Enter and Backspace move focus; e.Handled is never set here, so every key still
			// reaches the text box.
			if ((!WM5PearlClassLibrary.Settings.KeyMappings.IsEnterChar(e.KeyChar)) && (!WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar)))
			{
				return;
			}
			TextBox txt = (TextBox)sender;
			TextBox next = null;
			TextBox previous = null;
			bool backIfBlank = false;

			// With two inputs, next and previous are both the other box, so Enter toggles between
			// them; any other control name leaves both null and nothing moves.
			switch(txt.Name)
			{
				case "txtIRFNo":
					backIfBlank = false;
					next = this.txtRefNo1;
					previous = this.txtRefNo1;
					break;
				case "txtRefNo1":
					backIfBlank = false;
					next = this.txtIRFNo;
					previous = this.txtIRFNo;
					break;
			}

			// Moving Backwards
			if (WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar))
			{
				// Backspace jumps back only from an empty box: "12" plus Backspace stays put and
				// the box handles the key, while an empty box moves focus to the other input.
				if ((txt.Text == "") && (previous != null))
					previous.Focus();
				return;
			}
			// Moving Forward
			if (next != null)
			{
				// With backIfBlank false in both cases, this test always passes and Enter moves on
				// unconditionally.
				if (((backIfBlank) && (txt.Text != "")) || (!backIfBlank))
				{
					next.Focus();
				}
			}
		}

		#endregion

		#region [Implementation-BaseControl]


		/// <summary>
		/// Handles a key press on this screen.
		/// </summary>
		/// <param name="e"></param>
		void WM5Pearl.Classes.IHandleKeys.HandleKeys(System.Windows.Forms.KeyPressEventArgs e)
		{
			try
			{
				// Back and restart both leave the screen and stop the flashing before any other
				// handling.
				if (this.GoBack(e.KeyChar))
				{
					flashDamage = false;
					e.Handled = true;
					return;
				}
				else if (WM5PearlClassLibrary.Settings.KeyMappings.IsRestartChar(e.KeyChar))
				{
					this.GoBack();
					flashDamage = false;
					e.Handled = true;
					return;
				}
				// When CheckFieldClear claims the key, e.Handled stays false and no letter option
				// runs.
				if (CheckFieldClear(e.KeyChar))
				{
					return;
				}
				// Every remaining key is consumed, even a letter that matches no option.
				e.Handled = true;
				// Upper-casing lets "a" act like "A".
				if (ProcessLetterOptions(e.KeyChar.ToString().ToUpper()))
				{
					return ;
				}
			}
			catch(Exception ex)
			{
				WM5Pearl.Classes.WM5PearlError.ShowError(ex);
			}
		}


		/// <summary>	
		/// Process the inputs that have been selected by the -user.
		/// </summary>
		/// <returns></returns>
		private bool ProcessLetterOptions(string letter)
		{
			switch (letter)
			{
				case "A":
					this.txtIRFNo.Focus();
					break;
				case "B":
					try
					{
						// AnythingToPrint throws when there is no document, which the catch below
						// shows; an empty document is silently skipped.
						if (this.AnythingToPrint())
						{
							WM5PearlClassLibrary.Printing.PrinterManager.Print(WM5PearlClassLibrary.DataCache.DamageVehicle.VehicleDocument);
						}
					}
					catch (System.Exception exc)
					{
						WM5Pearl.Classes.WM5PearlError.ShowError(exc);
					}
					break;
				case "C":
					this.txtRefNo1.Focus();
					break;
				// forward to damage list - ready to capture additional damage
				case "D":
					flashDamage = false;
					// D returns true; A, B and C fall through to return false.
					this.NavigateTo(new WM5Pearl.Classes.NavigationParameters(this, string.Empty, typeof(DamageEditor), null, false, false));
					return true;
				case "E":
					// Returns false while the End option is hidden.
					return this.EndMaintenance();
			}
			return false;
		}

		/// <summary>
		/// Indicates whether damages exist that can be printed.
		/// </summary>
		/// <returns></returns>
		private bool AnythingToPrint()
		{
			if (WM5PearlClassLibrary.DataCache.DamageVehicle.VehicleDocument == null)
				throw new VelreNexUtilities.BasePearlException("No vehicle document to print.");
			// A document that exists but reports IsEmpty counts as nothing to print.
			return !WM5PearlClassLibrary.DataCache.DamageVehicle.VehicleDocument.IsEmpty;
		}

		/// <summary>
		/// Indicates that the damage recording activity is complete.  
		/// </summary>
		/// <returns></returns>
		private bool EndMaintenance()
		{
			// Guards against E being used while the End option is not shown.
			if (!isEndVisible)
				return false;
			WM5PearlClassLibrary.Device device = WM5PearlClassLibrary.Settings.Config.CurrentDevice;
			// The IRF and reference numbers are sent as typed, so either may be an empty string.
			WM5PearlClassLibrary.DataCache.DamageVehicle.SendDamageMaintenance(device.Country.CountryId, WM5PearlClassLibrary.Settings.CurrentUser.UserId, WM5PearlClassLibrary.DeviceID.DeviceIDSingleton.ID, WM5PearlClassLibrary.Settings.CurrentLocation.RentalLocationMnemonic, device.Brand, txtIRFNo.Text, txtRefNo1.Text);
			// State is reset before GoBack, so a later return to this screen starts without the
			// End option until OnActivate shows it again.
			this.panEndDamage.Visible = false;
			this.endMainUnderline.Visible = false;
			isEndVisible = false;
			flashDamage = false;
			this.GoBack();
			return true;
		}

		public override string ActiveBrand
		{
			get
			{
				// Brand comes from the current rental agreement, not from the damage vehicle.
				return WM5PearlClassLibrary.DataCache.CurrentRentalAgreement.Brand;
			}
		}

		/// <summary>
		/// Refreshes the screen when it becomes active.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnActivate(PageActivateEventArgs e)
		{	
			try
			{
				// A setup failure surfaces here, so the user never sees a half-filled screen.
				if (isError)
				{
					GoBack();
					return;
				}
				this.OnScreenOpened(GetPageImage(), HDR_PAGE_NUM, true);
				// With no damage vehicle cached, the flash flag and End option keep their previous
				// state.
				if (WM5PearlClassLibrary.DataCache.DamageVehicle != null)
				{
					this.flashDamage = WM5PearlClassLibrary.DataCache.DamageVehicle.DamageList.DamageExists();
					// End Maintenance is offered only after new damage has been recorded, e.g.
					// through the D option and DamageEditor.
					if (WM5PearlClassLibrary.DataCache.DamageVehicle.DamageList.HasNewDamage())
					{
						// show end maintenance option
						this.panEndDamage.Visible = true;
						this.endMainUnderline.Visible = true;
						this.isEndVisible = true;
					}
					else
					{
						// don't show end maintenance
						this.panEndDamage.Visible = false;
						this.endMainUnderline.Visible = false;
						this.isEndVisible = false;
					}
				}
				
			}
			catch (System.Exception ex)
			{
				WM5Pearl.Classes.WM5PearlError.ShowError(ex);
				// Any failure during activation returns to the previous screen.
				this.GoBack();
			}
		}
		#endregion

		#region Implementation-IHandleTimer
		public void Tick()
		{
			if (flashDamage)
			{
				// Each tick inverts visibility, so the picture blinks at the timer's rate; once
				// the flag clears it keeps whatever visibility the last tick left.
				this.picDamage.Visible = ! this.picDamage.Visible;
			}	
		}
		#endregion

	}
}
