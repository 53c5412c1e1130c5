/*
 * A Windows Forms screen that shows the vehicle held in DataCache.DamageVehicle and offers
 * lettered options A to E, picked by key presses. The constructor fills the labels from the cache,
 * clears the two number boxes and hooks their KeyPress to ProcessKeys, which moves focus between
 * them on Enter or Backspace. The host sends other keys to HandleKeys and calls OnActivate each
 * time the screen is shown; OnActivate decides whether End Maintenance is offered. Tick runs on
 * the host's timer and blinks the damage icon while flashDamage is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using WM5Pearl.Classes;

using VelreNexUtilities;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Settings;
using WM5PearlClassLibrary.Transfers;
using WM5Pearl.PearlUserControls.Input;
using System.Media;
using WM5PearlClassLibrary.Objects.Printing;

namespace WM5Pearl.PearlUserControls
{
	public class VehicleDetailDamage : BaseControl, IHandleKeys, IHandleTimer
	{
		/// <summary>
		/// Header page number passed to OnScreenOpened when the screen is activated.
		/// </summary>
		private const string HDR_PAGE_NUM = "23";

		private IContainer components = null;
		private Panel panCapture;
		private Label lblLetterCaptureFuel;
		private Label lblDamageText;
		private Label damageUnderline;
		private Panel panNoRefuel;
		private Label lblLetterNoRefueling;
		private Label lblRefNoText;
		private Label refNoUnderline;
		private Panel panDocument;
		private Label lblDocNumLetter;
		private Label lblIFRNoText;
		private Label lblUline8;
		private Panel panDistance;
		private Label lblColour;
		private Label lblColourText;
		private Label lblUline7;
		private Panel panModel;
		private Label lblModel;
		private Label lblModelText;
		private Label lblUline6;
		private Panel panReg;
		private Label lblReg;
		private Label lblRegText;
		private Label lblUline5;
		private Panel panMVA;
		private Label lblGroupAndMVA;
		private Label lblMVAText;
		private Label lblUline4;
		private Panel panEndDamage;
		private Label label1;
		private Label lblEndMaintenaceText;
		private Label irfNoUnderline;
        private PictureBox picDamage;
		private NumericTextBox txtRefNo1;
		private NumericTextBox txtIRFNo;
		private Panel panel1;
        private Label optionBLabel;
        private Label PrintDocLabel;
        private Label endMainUnderline;
        private Label colourUnderline;
        /// <summary>
        /// Set when SetupForm throws; OnActivate then calls GoBack instead of showing the screen.
        /// </summary>
        private bool isError = false;
        /// <summary>
        /// Tracks whether panEndDamage is shown; EndMaintenance checks it so option E does nothing
        /// while the panel is hidden.
        /// </summary>
        private bool isEndVisible = false;
		/// <summary>
		/// While true, each Tick toggles picDamage; the back, restart, D and E paths clear it.
		/// </summary>
		private bool flashDamage = false;
        private Label printDocUnderline;
        private Label lblLocation;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VehicleDetailDamage));
            this.panCapture = new System.Windows.Forms.Panel();
            this.picDamage = new System.Windows.Forms.PictureBox();
            this.lblLetterCaptureFuel = new System.Windows.Forms.Label();
            this.lblDamageText = new System.Windows.Forms.Label();
            this.damageUnderline = new System.Windows.Forms.Label();
            this.panNoRefuel = new System.Windows.Forms.Panel();
            this.txtRefNo1 = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.lblLetterNoRefueling = new System.Windows.Forms.Label();
            this.lblRefNoText = new System.Windows.Forms.Label();
            this.refNoUnderline = new System.Windows.Forms.Label();
            this.endMainUnderline = new System.Windows.Forms.Label();
            this.panDocument = new System.Windows.Forms.Panel();
            this.lblLocation = new System.Windows.Forms.Label();
            this.txtIRFNo = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.lblDocNumLetter = new System.Windows.Forms.Label();
            this.lblIFRNoText = new System.Windows.Forms.Label();
            this.lblUline8 = new System.Windows.Forms.Label();
            this.panDistance = new System.Windows.Forms.Panel();
            this.lblColour = new System.Windows.Forms.Label();
            this.lblColourText = new System.Windows.Forms.Label();
            this.lblUline7 = new System.Windows.Forms.Label();
            this.panModel = new System.Windows.Forms.Panel();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblModelText = new System.Windows.Forms.Label();
            this.lblUline6 = new System.Windows.Forms.Label();
            this.panReg = new System.Windows.Forms.Panel();
            this.lblReg = new System.Windows.Forms.Label();
            this.lblRegText = new System.Windows.Forms.Label();
            this.lblUline5 = new System.Windows.Forms.Label();
            this.panMVA = new System.Windows.Forms.Panel();
            this.lblGroupAndMVA = new System.Windows.Forms.Label();
            this.lblMVAText = new System.Windows.Forms.Label();
            this.lblUline4 = new System.Windows.Forms.Label();
            this.panEndDamage = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblEndMaintenaceText = new System.Windows.Forms.Label();
            this.irfNoUnderline = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.optionBLabel = new System.Windows.Forms.Label();
            this.PrintDocLabel = new System.Windows.Forms.Label();
            this.colourUnderline = new System.Windows.Forms.Label();
            this.printDocUnderline = new System.Windows.Forms.Label();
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
            this.picDamage.Image = ((System.Drawing.Image)(resources.GetObject("picDamage.Image")));
            this.picDamage.Location = new System.Drawing.Point(209, 2);
            this.picDamage.Name = "picDamage";
            this.picDamage.Size = new System.Drawing.Size(26, 22);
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
            this.damageUnderline.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.damageUnderline.Location = new System.Drawing.Point(0, 218);
            this.damageUnderline.Name = "damageUnderline";
            this.damageUnderline.Size = new System.Drawing.Size(238, 10);
            this.damageUnderline.Text = ".........................................................................................";
            this.damageUnderline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.txtRefNo1.Size = new System.Drawing.Size(101, 21);
            this.txtRefNo1.TabIndex = 17;
            this.txtRefNo1.TabStop = false;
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
            this.refNoUnderline.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.refNoUnderline.Location = new System.Drawing.Point(0, 190);
            this.refNoUnderline.Name = "refNoUnderline";
            this.refNoUnderline.Size = new System.Drawing.Size(238, 10);
            this.refNoUnderline.Text = ".........................................................................................";
            this.refNoUnderline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // endMainUnderline
            // 
            this.endMainUnderline.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.endMainUnderline.Location = new System.Drawing.Point(0, 245);
            this.endMainUnderline.Name = "endMainUnderline";
            this.endMainUnderline.Size = new System.Drawing.Size(238, 10);
            this.endMainUnderline.Text = ".........................................................................................";
            this.endMainUnderline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.txtIRFNo.Size = new System.Drawing.Size(101, 21);
            this.txtIRFNo.TabIndex = 16;
            this.txtIRFNo.TabStop = false;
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
            this.lblUline8.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline8.Location = new System.Drawing.Point(0, 150);
            this.lblUline8.Name = "lblUline8";
            this.lblUline8.Size = new System.Drawing.Size(238, 12);
            this.lblUline8.Text = ".........................................................................................";
            this.lblUline8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblUline7.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline7.Location = new System.Drawing.Point(-3, 25);
            this.lblUline7.Name = "lblUline7";
            this.lblUline7.Size = new System.Drawing.Size(238, 12);
            this.lblUline7.Text = ".........................................................................................";
            this.lblUline7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblUline6.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline6.Location = new System.Drawing.Point(2, 26);
            this.lblUline6.Name = "lblUline6";
            this.lblUline6.Size = new System.Drawing.Size(238, 12);
            this.lblUline6.Text = ".........................................................................................";
            this.lblUline6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblUline5.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline5.Location = new System.Drawing.Point(-3, 12);
            this.lblUline5.Name = "lblUline5";
            this.lblUline5.Size = new System.Drawing.Size(238, 12);
            this.lblUline5.Text = ".........................................................................................";
            this.lblUline5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.lblUline4.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline4.Location = new System.Drawing.Point(-3, 12);
            this.lblUline4.Name = "lblUline4";
            this.lblUline4.Size = new System.Drawing.Size(238, 12);
            this.lblUline4.Text = ".........................................................................................";
            this.lblUline4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.irfNoUnderline.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.irfNoUnderline.Location = new System.Drawing.Point(0, 130);
            this.irfNoUnderline.Name = "irfNoUnderline";
            this.irfNoUnderline.Size = new System.Drawing.Size(238, 10);
            this.irfNoUnderline.Text = ".........................................................................................";
            this.irfNoUnderline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            this.colourUnderline.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.colourUnderline.Location = new System.Drawing.Point(0, 100);
            this.colourUnderline.Name = "colourUnderline";
            this.colourUnderline.Size = new System.Drawing.Size(238, 10);
            this.colourUnderline.Text = ".........................................................................................";
            this.colourUnderline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // printDocUnderline
            // 
            this.printDocUnderline.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.printDocUnderline.Location = new System.Drawing.Point(1, 159);
            this.printDocUnderline.Name = "printDocUnderline";
            this.printDocUnderline.Size = new System.Drawing.Size(238, 10);
            this.printDocUnderline.Text = ".........................................................................................";
            this.printDocUnderline.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // VehicleDetailDamage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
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

		public VehicleDetailDamage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Must run after InitializeComponent because it writes into the controls created
			// there.
			SetupForm();
		}

		private void SetupForm()
		{
			try
			{
				//Set all the data values
				lblColour.Text = DataCache.DamageVehicle.Colour;
				// Group and MVA are joined with a slash, e.g. group "B" and MVA "2745901" give
				// "B/2745901".
				lblGroupAndMVA.Text = DataCache.DamageVehicle.Group + "/" + DataCache.DamageVehicle.MVA;
				lblLocation.Text = WM5PearlClassLibrary.Settings.Config.CurrentDevice.Location;
				// Model and build type become, e.g., "MEGANE" and "5" giving "MEGANE/5 door".
				lblModel.Text = DataCache.DamageVehicle.Model + "/" + DataCache.DamageVehicle.VehicleBuildType + " door";
				lblReg.Text = DataCache.DamageVehicle.RegistrationNum;

				//reset transaction numbers
				txtIRFNo.Text = "";
				// Replaces the designer's sample text so both number fields start empty.
				txtRefNo1.Text = "";

				//Key Events
				txtIRFNo.KeyPress += new KeyPressEventHandler(txt_KeyPress);
				txtRefNo1.KeyPress += new KeyPressEventHandler(txt_KeyPress);

				//end maintenance is hidden until new damage exists
				panEndDamage.Visible = false;
				endMainUnderline.Visible = false;

				// Sets the starting flash state; OnActivate works it out again on every
				// activation.
				if(DataCache.DamageVehicle.DamageList.DamageExists())
					flashDamage = true;

				firstFocusControl = txtIRFNo;
			}
			catch(Exception ex)
			{
				WM5PearlError.ShowError(ex);
				isError = true;
			}
		}

		#region Event Handlers

		/// <summary>
		/// Catches exceptions from ProcessKeys so an error is shown instead of escaping the key
		/// event.
		/// </summary>
		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				ProcessKeys(sender,e);
			}
			catch(Exception ex)
			{
				WM5PearlError.ShowError(ex);
			}
		}

		private void ProcessKeys(object sender, KeyPressEventArgs e)
		{
			// Only Enter and Backspace move focus; every other character is left to the text box
			// itself.
			if(KeyMappings.IsEnterChar(e.KeyChar) || KeyMappings.IsBackspaceChar(e.KeyChar))
			{
				TextBox txtBox = (TextBox)sender;

				TextBox nextTextBox = null;
				TextBox prevTextBox = null;
				bool isDecimalField = false;

				//Determine the current text box
				switch(txtBox.Name)
				{
					// With only two boxes, next and previous are both the other box, so Enter in
					// txtIRFNo focuses txtRefNo1 and Enter there returns to txtIRFNo.
					case "txtIRFNo":
						isDecimalField = false;
						nextTextBox = txtRefNo1;
						prevTextBox = txtRefNo1;
						break;
					case "txtRefNo1":
						isDecimalField = false;
						nextTextBox = txtIRFNo;
						prevTextBox = txtIRFNo;
						break;
				}

				if(KeyMappings.IsBackspaceChar(e.KeyChar))
				{
					// Backspace moves back only once the box is already empty, so it deletes the
					// characters first.
					if(txtBox.Text == "" && prevTextBox != null)
						prevTextBox.Focus();
				}
				else
				{
					//are we moving forwards
					if(nextTextBox != null)
					{
						// isDecimalField is false for both boxes, so Enter always moves on; the
						// flag would only block empty fields that set it.
						if(isDecimalField && txtBox.Text != "" || !isDecimalField)
							nextTextBox.Focus();
					}
				}
			}
		}

		#endregion

		#region IHandleKeys Members

		/// <summary>
		/// Checks run in order: back key, restart, field clear, then letter options. Any key
		/// reaching the last branch is marked handled, whether or not it matches a letter.
		/// </summary>
		void IHandleKeys.HandleKeys(KeyPressEventArgs e)
		{
			try
			{
				//back key
				if(GoBack(e.KeyChar))
				{
					flashDamage = false;
					e.Handled = true;
				}
				else if(KeyMappings.IsRestartChar(e.KeyChar))
				{
					GoBack();
					flashDamage = false;
					e.Handled = true;
				}
				else if(CheckFieldClear(e.KeyChar))
				{
					//all done in the call
				}
				else
				{
					e.Handled = true;
					// Upper-casing lets lower-case keys work, e.g. 'e' becomes "E".
					if(ProcessLetterOptions(e.KeyChar.ToString().ToUpper()))
						return;
				}
			}
			catch(Exception ex)
			{
				WM5PearlError.ShowError(ex);
			}
		}

		#endregion

		#region Input process functions

		private bool ProcessLetterOptions(string letter)
		{
			switch(letter)
			{
				case "A":
					txtIRFNo.Focus();
					break;
				case "B":
					// Prints only when the vehicle has a non-empty printer string; a print error
					// is shown and the screen stays open.
					if(AnythingToPrint())
					{
						try
						{
							Printer.Print(DataCache.DamageVehicle.PrinterString);
						}
						catch(Exception ex)
						{
							WM5PearlError.ShowError(ex);
						}
					}
					break;
				case "C":
					txtRefNo1.Focus();
					break;
				case "D":
					flashDamage = false;
					// Stops the blinking before leaving for DamageEditor.
					NavigateTo(new NavigationParameters(this, "", typeof(DamageEditor), null, false, false));
					return true;
				case "E":
					// Returns false while the End Maintenance option is hidden, so the key has no
					// effect.
					return EndMaintenance();
			}

			return false;
		}

		private bool AnythingToPrint()
		{
			return !CommonFunctions.IsEmptyString(DataCache.DamageVehicle.PrinterString);
		}

		private bool EndMaintenance()
		{
			if(!isEndVisible)
				return false;

			Device currDevice = Config.CurrentDevice;
			// Sends the maintenance end with the current device's country and location, the user
			// id and the device ID. It then hides the option, clears both flags and goes back.
			DataCache.DamageVehicle.SendDamageMaintenance(currDevice.Country.CountryId, Settings.CurrentUser.UserId,
				DeviceID.DeviceIDSingleton.ID, currDevice.Location);

			panEndDamage.Visible = false;
			endMainUnderline.Visible = false;
			isEndVisible = false;
			flashDamage = false;
			GoBack();

			return true;
		}
		#endregion

		#region BaseControl Overrides

		protected override void OnActivate(PageActivateEventArgs e)
		{
			try
			{
				if(isError)
				{
					GoBack();
					return;
				}

				//Notify the parent form that the screen has opened
				OnScreenOpened(null, HDR_PAGE_NUM, true);

				// If there is no damage vehicle, the flags keep their earlier values.
				if(null != DataCache.DamageVehicle)
				{
					flashDamage = DataCache.DamageVehicle.DamageList.DamageExists();

					// End Maintenance is offered only when the damage list has new damage. Because
					// this is checked on every activation, damage added in DamageEditor shows the
					// option on return.
					if(DataCache.DamageVehicle.DamageList.HasNewDamage())
					{
						panEndDamage.Visible = true;
						endMainUnderline.Visible = true;
						isEndVisible = true;
					}
					else
					{
						panEndDamage.Visible = false;
						endMainUnderline.Visible = false;
						isEndVisible = false;
					}
				}
			}
			catch(Exception ex)
			{
				WM5PearlError.ShowError(ex);
				GoBack();
			}
		}

		#endregion

		#region IHandleTimer Members

		/// <summary>
		/// Each call flips the icon's visibility, so one blink cycle takes two timer intervals.
		/// </summary>
		public void Tick()
		{
			if(flashDamage)
				picDamage.Visible = !picDamage.Visible;
		}

		#endregion
	}
}
