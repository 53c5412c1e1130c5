/*
 * Drives the vehicle check-in screen, where the user enters the return time, mileage, fuel gauge,
 * refuel answer, fuel preference and damage confirmation in a fixed order. Each Enter or Backspace
 * in an input box goes through ProcessKeyPress to CheckFocus, which checks the value, shows or
 * hides the docked panels and moves focus forward or back. The fuel and distance results
 * (maxDistance, indicativeFuel, ciFuel, fuelPreferenceC/U, refuelled) are kept in fields and
 * reused across later keystrokes. Option letters A to D toggle time entry, start the check-in,
 * open the damage editor or open counter products. Check-in builds a CheckInData from these
 * fields, hands it to the current agreement, prints a receipt and navigates to the charge summary.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WM5PearlClassLibrary;
using WM5Pearl.Classes;
using VelreNexUtilities;
using WM5Pearl.PearlUserControls.Charges;
using Validation = WM5PearlClassLibrary.DateValidation.DataEntryValidation;

namespace WM5Pearl.PearlUserControls.Common
{
	/// <summary>
	/// Base class for the check-in screen; the virtual members GetChargesSummaryControlType,
	/// GetCheckInType, SetCollectionDetail and SetDateDetail let subclasses change the message
	/// content and where the screen goes next.
	/// </summary>
	public class CheckInControl : BaseControl, IHandleKeys, IHandleTimer
	{
		private const string PAGE_NUMBER = "3";

		/// <summary>
		/// Pixel heights of the distance panel with the "Correct ?" row hidden and shown, and the
		/// matching top positions of its dotted underline.
		/// </summary>
		private const int HEIGHT_HIDE_CONFIRM = 27;
		private const int HEIGHT_SHOW_CONFIRM = 47;
		private const int LOC_ULINE_HIDE_CONFIRM = 17;
		private const int LOC_ULINE_SHOW_CONFIRM = 37;

		/// <summary>
		/// Denominator shown in the fuel labels, so a check-out value of 6 reads "6/8".
		/// </summary>
		private const int FUEL_FRACTION = 8;

		/// <summary>
		/// Fuel readings are held in eighths, so a full tank is 8.
		/// </summary>
		private const double FULL_TANK = 8;

		/// <summary>
		/// Compared against the agreement's DocumentType; fuel questions and fuel charges only
		/// apply to the rental type.
		/// </summary>
		private const string DOCTYPE_NON_RENTAL = "NR";
		private const string DOCTYPE_RENTAL = "RA";
		/// <summary>
		/// MilesOrKms value that selects the miles label; any other value, including empty, selects
		/// kilometres.
		/// </summary>
		private const string CHAR_MILES = "M";
		private const string CI_MILES = "C/I Miles";
		private const string CI_KMS = "C/I Kms";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panDamage;
		private System.Windows.Forms.Label lblDamageLetter;
		private System.Windows.Forms.PictureBox picDamage;
		private System.Windows.Forms.Label lblDamageText;
		private System.Windows.Forms.Panel panCheckIn;
		private System.Windows.Forms.Label lblCheckinLetter;
		private System.Windows.Forms.Label lblCheckinDetailsText;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Panel panFuelReading;
		private System.Windows.Forms.Label lblFuelPrefText;
		private System.Windows.Forms.Label lblQMarkText;
		private System.Windows.Forms.PictureBox picFuel;
		private System.Windows.Forms.Label lblCIFuel;
		private System.Windows.Forms.Label lblCIFuelText;
		private System.Windows.Forms.Panel panCOFuel;
		private System.Windows.Forms.Label lblCOFuel;
		private System.Windows.Forms.Label lblCOFuelText;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Panel panDistance;
		private System.Windows.Forms.Label lblDistanceText;
		private System.Windows.Forms.Label lblULineDistance;
		private System.Windows.Forms.Panel panName;
		private System.Windows.Forms.Label lblCustomerName;
		private System.Windows.Forms.Label lblUline1;
		private System.Windows.Forms.Label lblUline4;
		private System.Windows.Forms.Label lblTimeText;
		private System.Windows.Forms.Label lblOptionA;
		private System.Windows.Forms.Panel panTime;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblCIMilesText;
		private WM5Pearl.PearlUserControls.Input.NumericTextBox txtMiles;
		private System.Windows.Forms.Panel panMileage;
		private WM5Pearl.PearlUserControls.Input.NumericTextBox txtFuelUsed;
		private System.Windows.Forms.Label lblFuelEstimate;
		private System.Windows.Forms.Label lblDistance;
		private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtFuelPref;
		private YesNoTextBox txtIsRefuelled;
		private System.Windows.Forms.Label lblTimeColon;
		private WM5Pearl.PearlUserControls.Input.NumericTextBox txtMin;
		private WM5Pearl.PearlUserControls.Input.NumericTextBox txtHour;
		private WM5Pearl.PearlUserControls.Input.NumericTextBox txtDay;
		private System.Windows.Forms.Panel panRefuel;
		private System.Windows.Forms.Panel panFuelPref;
		private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtConfirmDistance;
		private System.Windows.Forms.Label lblCorrectText;
		private System.Windows.Forms.Panel panFuelUnderline;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label lblDamageOK;
		private System.Windows.Forms.PictureBox picDamgeConfirm;
		private YesNoTextBox txtConfirmDamage;
		private WM5Pearl.PearlUserControls.Input.ReadOnlyBox readOnlyBoxMonth;
		private WM5Pearl.PearlUserControls.Input.ReadOnlyBox readOnlyBoxYear;
		private System.Windows.Forms.Label lblDateHyphen2;
		private System.Windows.Forms.Label lblDateHyphen1;
		private System.Windows.Forms.Label lblTime;
		public PictureBox picVEX;

		/// <summary>
		/// Set only by ShowConfirmText; when true, miles entry moves to the distance confirm box
		/// and Backspace from fuel goes back to it.
		/// </summary>
		private bool isConfirmVisible = false;
		/// <summary>
		/// Set when SetDataFields fails, so the next activation leaves the screen instead of
		/// showing half-loaded data.
		/// </summary>
		private bool isError = false;
		/// <summary>
		/// Flipped by option A; when true, Backspace from miles goes back to the minute box.
		/// </summary>
		private bool isTimeInput = false;
		/// <summary>
		/// Cleared at the start of every CheckFocus call and set again only once the last input is
		/// accepted; option B does nothing while it is false.
		/// </summary>
		private bool isCheckInReady = false;
		internal bool isCollection = false;
		private bool isDamageViewed = false;
		/// <summary>
		/// Set after an error is shown in OnActivate, so the following activation only re-announces
		/// the screen and then clears the flag.
		/// </summary>
		private bool isIgnoreFocus = false;
		/// <summary>
		/// Set once any date or time box is accepted; SetDateDetail then sends a "Delayed" check-in
		/// with the typed date instead of a "Live" one.
		/// </summary>
		private bool isDateEdited = false;
		private bool isDateEditable = false;

		// Collection attribute
		private bool showCollection = false;

		//Damage
		private bool showDamage = false;

		//Settings fields
		private int maxDistance;
		private int maxDayDistance;
		private double refuelTolerance;
		private int fuelChargeMeasure;
		private double fuelChargeRange;
		private int fsoReversal;
		private int minRefuelDistance;

		//Data cache fields
		private int rentalDays;
		/// <summary>
		/// U is the preference that is used and that the user may override; C is the calculated
		/// one. Both start from the agreement's fuel option and are sent separately.
		/// </summary>
		private string fuelPreferenceU = "";
		private string fuelPreferenceC = "";

		private DateTime dropOffDate = new DateTime();
		private DateTime checkOutDate = new DateTime();

		//Calculated fields
		private int calculatedDistance;
		/// <summary>
		/// Fuel values are in eighths of a tank: check-out gauge, check-in gauge as entered, and
		/// the estimate derived from distance.
		/// </summary>
		private double coFuel;
		private double ciFuel;
		private double indicativeFuel;

		/// <summary>
		/// "Y" or "N" answer to whether the customer refuelled, sent as CustomerPurchasedFuel.
		/// </summary>
		private string refuelled;

		#region Windows Forms Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Panels are docked to the top and added in reverse of their on-screen order (panName, at
		/// the top, is added near the end), so the child index order fixes the stacking; CheckFocus
		/// keeps each panel's index when it shows it.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckInControl));
            this.panDamage = new System.Windows.Forms.Panel();
            this.lblDamageLetter = new System.Windows.Forms.Label();
            this.picDamage = new System.Windows.Forms.PictureBox();
            this.lblDamageText = new System.Windows.Forms.Label();
            this.panCheckIn = new System.Windows.Forms.Panel();
            this.txtConfirmDamage = new WM5Pearl.PearlUserControls.YesNoTextBox(this.components);
            this.lblDamageOK = new System.Windows.Forms.Label();
            this.picDamgeConfirm = new System.Windows.Forms.PictureBox();
            this.lblCheckinLetter = new System.Windows.Forms.Label();
            this.lblCheckinDetailsText = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.panFuelReading = new System.Windows.Forms.Panel();
            this.txtFuelUsed = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.lblCIFuel = new System.Windows.Forms.Label();
            this.lblCIFuelText = new System.Windows.Forms.Label();
            this.txtFuelPref = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.txtIsRefuelled = new WM5Pearl.PearlUserControls.YesNoTextBox(this.components);
            this.lblFuelPrefText = new System.Windows.Forms.Label();
            this.lblQMarkText = new System.Windows.Forms.Label();
            this.picFuel = new System.Windows.Forms.PictureBox();
            this.panCOFuel = new System.Windows.Forms.Panel();
            this.lblFuelEstimate = new System.Windows.Forms.Label();
            this.lblCOFuel = new System.Windows.Forms.Label();
            this.lblCOFuelText = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panDistance = new System.Windows.Forms.Panel();
            this.txtConfirmDistance = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.lblCorrectText = new System.Windows.Forms.Label();
            this.lblDistance = new System.Windows.Forms.Label();
            this.lblDistanceText = new System.Windows.Forms.Label();
            this.lblULineDistance = new System.Windows.Forms.Label();
            this.panName = new System.Windows.Forms.Panel();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.lblUline1 = new System.Windows.Forms.Label();
            this.lblUline4 = new System.Windows.Forms.Label();
            this.lblTimeText = new System.Windows.Forms.Label();
            this.lblOptionA = new System.Windows.Forms.Label();
            this.panTime = new System.Windows.Forms.Panel();
            this.lblDateHyphen2 = new System.Windows.Forms.Label();
            this.lblDateHyphen1 = new System.Windows.Forms.Label();
            this.readOnlyBoxMonth = new WM5Pearl.PearlUserControls.Input.ReadOnlyBox();
            this.readOnlyBoxYear = new WM5Pearl.PearlUserControls.Input.ReadOnlyBox();
            this.lblTimeColon = new System.Windows.Forms.Label();
            this.txtMin = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.txtHour = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.txtDay = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCIMilesText = new System.Windows.Forms.Label();
            this.txtMiles = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.panMileage = new System.Windows.Forms.Panel();
            this.panRefuel = new System.Windows.Forms.Panel();
            this.panFuelPref = new System.Windows.Forms.Panel();
            this.picVEX = new System.Windows.Forms.PictureBox();
            this.panFuelUnderline = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.panDamage.SuspendLayout();
            this.panCheckIn.SuspendLayout();
            this.panFuelReading.SuspendLayout();
            this.panCOFuel.SuspendLayout();
            this.panDistance.SuspendLayout();
            this.panName.SuspendLayout();
            this.panTime.SuspendLayout();
            this.panMileage.SuspendLayout();
            this.panRefuel.SuspendLayout();
            this.panFuelPref.SuspendLayout();
            this.panFuelUnderline.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDamage
            // 
            this.panDamage.Controls.Add(this.lblDamageLetter);
            this.panDamage.Controls.Add(this.picDamage);
            this.panDamage.Controls.Add(this.lblDamageText);
            this.panDamage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDamage.Location = new System.Drawing.Point(0, 239);
            this.panDamage.Name = "panDamage";
            this.panDamage.Size = new System.Drawing.Size(240, 27);
            // 
            // lblDamageLetter
            // 
            this.lblDamageLetter.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblDamageLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblDamageLetter.ForeColor = System.Drawing.Color.White;
            this.lblDamageLetter.Location = new System.Drawing.Point(2, 3);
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
            this.lblDamageText.Location = new System.Drawing.Point(23, 4);
            this.lblDamageText.Name = "lblDamageText";
            this.lblDamageText.Size = new System.Drawing.Size(105, 18);
            this.lblDamageText.Text = "Damage";
            // 
            // panCheckIn
            // 
            this.panCheckIn.Controls.Add(this.txtConfirmDamage);
            this.panCheckIn.Controls.Add(this.lblDamageOK);
            this.panCheckIn.Controls.Add(this.picDamgeConfirm);
            this.panCheckIn.Controls.Add(this.lblCheckinLetter);
            this.panCheckIn.Controls.Add(this.lblCheckinDetailsText);
            this.panCheckIn.Controls.Add(this.label22);
            this.panCheckIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCheckIn.Location = new System.Drawing.Point(0, 212);
            this.panCheckIn.Name = "panCheckIn";
            this.panCheckIn.Size = new System.Drawing.Size(240, 27);
            // 
            // txtConfirmDamage
            // 
            this.txtConfirmDamage.AcceptsReturn = true;
            this.txtConfirmDamage.Location = new System.Drawing.Point(213, 2);
            this.txtConfirmDamage.Name = "txtConfirmDamage";
            this.txtConfirmDamage.Size = new System.Drawing.Size(24, 23);
            this.txtConfirmDamage.TabIndex = 19;
            this.txtConfirmDamage.Text = "G";
            this.txtConfirmDamage.Visible = false;
            // 
            // lblDamageOK
            // 
            this.lblDamageOK.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDamageOK.Location = new System.Drawing.Point(163, 5);
            this.lblDamageOK.Name = "lblDamageOK";
            this.lblDamageOK.Size = new System.Drawing.Size(34, 15);
            this.lblDamageOK.Text = "OK?";
            this.lblDamageOK.Visible = false;
            // 
            // picDamgeConfirm
            // 
            this.picDamgeConfirm.Image = ((System.Drawing.Image)(resources.GetObject("picDamgeConfirm.Image")));
            this.picDamgeConfirm.Location = new System.Drawing.Point(135, 2);
            this.picDamgeConfirm.Name = "picDamgeConfirm";
            this.picDamgeConfirm.Size = new System.Drawing.Size(25, 21);
            this.picDamgeConfirm.Visible = false;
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
            // lblCheckinDetailsText
            // 
            this.lblCheckinDetailsText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCheckinDetailsText.Location = new System.Drawing.Point(22, 3);
            this.lblCheckinDetailsText.Name = "lblCheckinDetailsText";
            this.lblCheckinDetailsText.Size = new System.Drawing.Size(105, 15);
            this.lblCheckinDetailsText.Text = "Check-in";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label22.Location = new System.Drawing.Point(0, 17);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(240, 13);
            this.label22.Text = ".........................................................................................";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panFuelReading
            // 
            this.panFuelReading.Controls.Add(this.txtFuelUsed);
            this.panFuelReading.Controls.Add(this.lblCIFuel);
            this.panFuelReading.Controls.Add(this.lblCIFuelText);
            this.panFuelReading.Dock = System.Windows.Forms.DockStyle.Top;
            this.panFuelReading.Location = new System.Drawing.Point(0, 131);
            this.panFuelReading.Name = "panFuelReading";
            this.panFuelReading.Size = new System.Drawing.Size(240, 26);
            // 
            // txtFuelUsed
            // 
            this.txtFuelUsed.Location = new System.Drawing.Point(198, 1);
            this.txtFuelUsed.Name = "txtFuelUsed";
            this.txtFuelUsed.Size = new System.Drawing.Size(39, 23);
            this.txtFuelUsed.TabIndex = 9;
            this.txtFuelUsed.Text = "0";
            this.txtFuelUsed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCIFuel
            // 
            this.lblCIFuel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCIFuel.Location = new System.Drawing.Point(144, 4);
            this.lblCIFuel.Name = "lblCIFuel";
            this.lblCIFuel.Size = new System.Drawing.Size(52, 17);
            this.lblCIFuel.Text = "/8";
            this.lblCIFuel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCIFuelText
            // 
            this.lblCIFuelText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCIFuelText.Location = new System.Drawing.Point(1, 2);
            this.lblCIFuelText.Name = "lblCIFuelText";
            this.lblCIFuelText.Size = new System.Drawing.Size(105, 15);
            this.lblCIFuelText.Text = "C/I Fuel";
            // 
            // txtFuelPref
            // 
            this.txtFuelPref.Location = new System.Drawing.Point(213, 1);
            this.txtFuelPref.Name = "txtFuelPref";
            this.txtFuelPref.Size = new System.Drawing.Size(24, 23);
            this.txtFuelPref.TabIndex = 11;
            this.txtFuelPref.Text = "G";
            // 
            // txtIsRefuelled
            // 
            this.txtIsRefuelled.Location = new System.Drawing.Point(213, 1);
            this.txtIsRefuelled.Name = "txtIsRefuelled";
            this.txtIsRefuelled.Size = new System.Drawing.Size(24, 23);
            this.txtIsRefuelled.TabIndex = 10;
            this.txtIsRefuelled.Text = "?";
            // 
            // lblFuelPrefText
            // 
            this.lblFuelPrefText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblFuelPrefText.Location = new System.Drawing.Point(3, 4);
            this.lblFuelPrefText.Name = "lblFuelPrefText";
            this.lblFuelPrefText.Size = new System.Drawing.Size(65, 18);
            this.lblFuelPrefText.Text = "Fuel Pref.";
            // 
            // lblQMarkText
            // 
            this.lblQMarkText.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblQMarkText.Location = new System.Drawing.Point(190, 5);
            this.lblQMarkText.Name = "lblQMarkText";
            this.lblQMarkText.Size = new System.Drawing.Size(17, 16);
            this.lblQMarkText.Text = "?";
            this.lblQMarkText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // picFuel
            // 
            this.picFuel.Image = ((System.Drawing.Image)(resources.GetObject("picFuel.Image")));
            this.picFuel.Location = new System.Drawing.Point(135, 1);
            this.picFuel.Name = "picFuel";
            this.picFuel.Size = new System.Drawing.Size(48, 26);
            // 
            // panCOFuel
            // 
            this.panCOFuel.Controls.Add(this.lblFuelEstimate);
            this.panCOFuel.Controls.Add(this.lblCOFuel);
            this.panCOFuel.Controls.Add(this.lblCOFuelText);
            this.panCOFuel.Controls.Add(this.label12);
            this.panCOFuel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panCOFuel.Location = new System.Drawing.Point(0, 105);
            this.panCOFuel.Name = "panCOFuel";
            this.panCOFuel.Size = new System.Drawing.Size(240, 26);
            // 
            // lblFuelEstimate
            // 
            this.lblFuelEstimate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblFuelEstimate.Location = new System.Drawing.Point(163, 5);
            this.lblFuelEstimate.Name = "lblFuelEstimate";
            this.lblFuelEstimate.Size = new System.Drawing.Size(71, 15);
            this.lblFuelEstimate.Text = "+/- 3.5";
            this.lblFuelEstimate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCOFuel
            // 
            this.lblCOFuel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCOFuel.Location = new System.Drawing.Point(61, 5);
            this.lblCOFuel.Name = "lblCOFuel";
            this.lblCOFuel.Size = new System.Drawing.Size(36, 15);
            this.lblCOFuel.Text = "8/8";
            this.lblCOFuel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblCOFuelText
            // 
            this.lblCOFuelText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCOFuelText.Location = new System.Drawing.Point(0, 4);
            this.lblCOFuelText.Name = "lblCOFuelText";
            this.lblCOFuelText.Size = new System.Drawing.Size(60, 15);
            this.lblCOFuelText.Text = "C/O Fuel";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(0, 17);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(238, 12);
            this.label12.Text = ".........................................................................................";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panDistance
            // 
            this.panDistance.Controls.Add(this.txtConfirmDistance);
            this.panDistance.Controls.Add(this.lblCorrectText);
            this.panDistance.Controls.Add(this.lblDistance);
            this.panDistance.Controls.Add(this.lblDistanceText);
            this.panDistance.Controls.Add(this.lblULineDistance);
            this.panDistance.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDistance.Location = new System.Drawing.Point(0, 78);
            this.panDistance.Name = "panDistance";
            this.panDistance.Size = new System.Drawing.Size(240, 27);
            // 
            // txtConfirmDistance
            // 
            this.txtConfirmDistance.Location = new System.Drawing.Point(205, 24);
            this.txtConfirmDistance.Name = "txtConfirmDistance";
            this.txtConfirmDistance.Size = new System.Drawing.Size(32, 23);
            this.txtConfirmDistance.TabIndex = 4;
            this.txtConfirmDistance.Text = "?";
            this.txtConfirmDistance.Visible = false;
            // 
            // lblCorrectText
            // 
            this.lblCorrectText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCorrectText.Location = new System.Drawing.Point(143, 26);
            this.lblCorrectText.Name = "lblCorrectText";
            this.lblCorrectText.Size = new System.Drawing.Size(60, 18);
            this.lblCorrectText.Text = "Correct ?";
            this.lblCorrectText.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCorrectText.Visible = false;
            // 
            // lblDistance
            // 
            this.lblDistance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDistance.Location = new System.Drawing.Point(170, 5);
            this.lblDistance.Name = "lblDistance";
            this.lblDistance.Size = new System.Drawing.Size(66, 15);
            this.lblDistance.Text = "200";
            this.lblDistance.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDistanceText
            // 
            this.lblDistanceText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblDistanceText.Location = new System.Drawing.Point(0, 4);
            this.lblDistanceText.Name = "lblDistanceText";
            this.lblDistanceText.Size = new System.Drawing.Size(105, 15);
            this.lblDistanceText.Text = "Distance";
            // 
            // lblULineDistance
            // 
            this.lblULineDistance.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblULineDistance.Location = new System.Drawing.Point(1, 17);
            this.lblULineDistance.Name = "lblULineDistance";
            this.lblULineDistance.Size = new System.Drawing.Size(238, 12);
            this.lblULineDistance.Text = ".........................................................................................";
            this.lblULineDistance.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panName
            // 
            this.panName.Controls.Add(this.lblCustomerName);
            this.panName.Controls.Add(this.lblUline1);
            this.panName.Dock = System.Windows.Forms.DockStyle.Top;
            this.panName.Location = new System.Drawing.Point(0, 0);
            this.panName.Name = "panName";
            this.panName.Size = new System.Drawing.Size(240, 24);
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblCustomerName.Location = new System.Drawing.Point(0, 2);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Size = new System.Drawing.Size(234, 18);
            this.lblCustomerName.Text = "DOE,JANE";
            // 
            // lblUline1
            // 
            this.lblUline1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Regular);
            this.lblUline1.Location = new System.Drawing.Point(0, 12);
            this.lblUline1.Name = "lblUline1";
            this.lblUline1.Size = new System.Drawing.Size(241, 13);
            this.lblUline1.Text = ".................................................................................";
            this.lblUline1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblUline4
            // 
            this.lblUline4.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblUline4.Location = new System.Drawing.Point(0, 17);
            this.lblUline4.Name = "lblUline4";
            this.lblUline4.Size = new System.Drawing.Size(238, 16);
            this.lblUline4.Text = ".........................................................................................";
            this.lblUline4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTimeText
            // 
            this.lblTimeText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblTimeText.Location = new System.Drawing.Point(19, 4);
            this.lblTimeText.Name = "lblTimeText";
            this.lblTimeText.Size = new System.Drawing.Size(36, 17);
            this.lblTimeText.Text = "Time";
            // 
            // lblOptionA
            // 
            this.lblOptionA.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblOptionA.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblOptionA.ForeColor = System.Drawing.Color.White;
            this.lblOptionA.Location = new System.Drawing.Point(2, 3);
            this.lblOptionA.Name = "lblOptionA";
            this.lblOptionA.Size = new System.Drawing.Size(17, 18);
            this.lblOptionA.Text = "A";
            this.lblOptionA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panTime
            // 
            this.panTime.Controls.Add(this.lblDateHyphen2);
            this.panTime.Controls.Add(this.lblDateHyphen1);
            this.panTime.Controls.Add(this.readOnlyBoxMonth);
            this.panTime.Controls.Add(this.readOnlyBoxYear);
            this.panTime.Controls.Add(this.lblTimeColon);
            this.panTime.Controls.Add(this.txtMin);
            this.panTime.Controls.Add(this.txtHour);
            this.panTime.Controls.Add(this.txtDay);
            this.panTime.Controls.Add(this.lblOptionA);
            this.panTime.Controls.Add(this.lblUline4);
            this.panTime.Controls.Add(this.lblTimeText);
            this.panTime.Controls.Add(this.lblTime);
            this.panTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTime.Location = new System.Drawing.Point(0, 24);
            this.panTime.Name = "panTime";
            this.panTime.Size = new System.Drawing.Size(240, 26);
            // 
            // lblDateHyphen2
            // 
            this.lblDateHyphen2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDateHyphen2.Location = new System.Drawing.Point(140, 5);
            this.lblDateHyphen2.Name = "lblDateHyphen2";
            this.lblDateHyphen2.Size = new System.Drawing.Size(4, 16);
            this.lblDateHyphen2.Text = "-";
            this.lblDateHyphen2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDateHyphen1
            // 
            this.lblDateHyphen1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDateHyphen1.Location = new System.Drawing.Point(108, 5);
            this.lblDateHyphen1.Name = "lblDateHyphen1";
            this.lblDateHyphen1.Size = new System.Drawing.Size(4, 16);
            this.lblDateHyphen1.Text = "-";
            this.lblDateHyphen1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // readOnlyBoxMonth
            // 
            this.readOnlyBoxMonth.Location = new System.Drawing.Point(114, 2);
            this.readOnlyBoxMonth.MaxLength = 2;
            this.readOnlyBoxMonth.Name = "readOnlyBoxMonth";
            this.readOnlyBoxMonth.Size = new System.Drawing.Size(24, 23);
            this.readOnlyBoxMonth.TabIndex = 18;
            this.readOnlyBoxMonth.Text = "28";
            // 
            // readOnlyBoxYear
            // 
            this.readOnlyBoxYear.Location = new System.Drawing.Point(61, 2);
            this.readOnlyBoxYear.MaxLength = 4;
            this.readOnlyBoxYear.Name = "readOnlyBoxYear";
            this.readOnlyBoxYear.Size = new System.Drawing.Size(45, 23);
            this.readOnlyBoxYear.TabIndex = 17;
            this.readOnlyBoxYear.Text = "08";
            // 
            // lblTimeColon
            // 
            this.lblTimeColon.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTimeColon.Location = new System.Drawing.Point(207, 4);
            this.lblTimeColon.Name = "lblTimeColon";
            this.lblTimeColon.Size = new System.Drawing.Size(4, 16);
            this.lblTimeColon.Text = ":";
            this.lblTimeColon.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtMin
            // 
            this.txtMin.Location = new System.Drawing.Point(213, 2);
            this.txtMin.MaxLength = 2;
            this.txtMin.Name = "txtMin";
            this.txtMin.Size = new System.Drawing.Size(24, 23);
            this.txtMin.TabIndex = 12;
            this.txtMin.Text = "58";
            // 
            // txtHour
            // 
            this.txtHour.Location = new System.Drawing.Point(181, 2);
            this.txtHour.MaxLength = 2;
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(24, 23);
            this.txtHour.TabIndex = 11;
            this.txtHour.Text = "24";
            // 
            // txtDay
            // 
            this.txtDay.Location = new System.Drawing.Point(146, 2);
            this.txtDay.MaxLength = 2;
            this.txtDay.Name = "txtDay";
            this.txtDay.Size = new System.Drawing.Size(24, 23);
            this.txtDay.TabIndex = 10;
            this.txtDay.Text = "28";
            // 
            // lblTime
            // 
            this.lblTime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTime.Location = new System.Drawing.Point(86, 4);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(150, 19);
            this.lblTime.Text = "200";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(0, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(238, 12);
            this.label3.Text = ".........................................................................................";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCIMilesText
            // 
            this.lblCIMilesText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblCIMilesText.Location = new System.Drawing.Point(0, 4);
            this.lblCIMilesText.Name = "lblCIMilesText";
            this.lblCIMilesText.Size = new System.Drawing.Size(77, 15);
            this.lblCIMilesText.Text = CI_MILES;
            // 
            // txtMiles
            // 
            this.txtMiles.Location = new System.Drawing.Point(126, 2);
            this.txtMiles.Name = "txtMiles";
            this.txtMiles.Size = new System.Drawing.Size(111, 23);
            this.txtMiles.TabIndex = 5;
            // 
            // panMileage
            // 
            this.panMileage.Controls.Add(this.txtMiles);
            this.panMileage.Controls.Add(this.lblCIMilesText);
            this.panMileage.Controls.Add(this.label3);
            this.panMileage.Dock = System.Windows.Forms.DockStyle.Top;
            this.panMileage.Location = new System.Drawing.Point(0, 50);
            this.panMileage.Name = "panMileage";
            this.panMileage.Size = new System.Drawing.Size(240, 28);
            // 
            // panRefuel
            // 
            this.panRefuel.Controls.Add(this.picFuel);
            this.panRefuel.Controls.Add(this.txtIsRefuelled);
            this.panRefuel.Controls.Add(this.lblQMarkText);
            this.panRefuel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panRefuel.Location = new System.Drawing.Point(0, 157);
            this.panRefuel.Name = "panRefuel";
            this.panRefuel.Size = new System.Drawing.Size(240, 26);
            // 
            // panFuelPref
            // 
            this.panFuelPref.Controls.Add(this.txtFuelPref);
            this.panFuelPref.Controls.Add(this.lblFuelPrefText);
            this.panFuelPref.Dock = System.Windows.Forms.DockStyle.Top;
            this.panFuelPref.Location = new System.Drawing.Point(0, 183);
            this.panFuelPref.Name = "panFuelPref";
            this.panFuelPref.Size = new System.Drawing.Size(240, 26);
            // 
            // picVEX
            // 
            this.picVEX.Image = ((System.Drawing.Image)(resources.GetObject("picVEX.Image")));
            this.picVEX.Location = new System.Drawing.Point(146, 270);
            this.picVEX.Name = "picVEX";
            this.picVEX.Size = new System.Drawing.Size(39, 24);
            this.picVEX.Visible = false;
            // 
            // panFuelUnderline
            // 
            this.panFuelUnderline.Controls.Add(this.label15);
            this.panFuelUnderline.Dock = System.Windows.Forms.DockStyle.Top;
            this.panFuelUnderline.Location = new System.Drawing.Point(0, 209);
            this.panFuelUnderline.Name = "panFuelUnderline";
            this.panFuelUnderline.Size = new System.Drawing.Size(240, 3);
            this.panFuelUnderline.Visible = false;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(2, -7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(233, 10);
            this.label15.Text = ".........................................................................................";
            this.label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // CheckInControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panDamage);
            this.Controls.Add(this.panCheckIn);
            this.Controls.Add(this.panFuelUnderline);
            this.Controls.Add(this.panFuelPref);
            this.Controls.Add(this.panRefuel);
            this.Controls.Add(this.panFuelReading);
            this.Controls.Add(this.panCOFuel);
            this.Controls.Add(this.panDistance);
            this.Controls.Add(this.panMileage);
            this.Controls.Add(this.panTime);
            this.Controls.Add(this.panName);
            this.Controls.Add(this.picVEX);
            this.Name = "CheckInControl";
            this.Size = new System.Drawing.Size(240, 297);
            this.panDamage.ResumeLayout(false);
            this.panCheckIn.ResumeLayout(false);
            this.panFuelReading.ResumeLayout(false);
            this.panCOFuel.ResumeLayout(false);
            this.panDistance.ResumeLayout(false);
            this.panName.ResumeLayout(false);
            this.panTime.ResumeLayout(false);
            this.panMileage.ResumeLayout(false);
            this.panRefuel.ResumeLayout(false);
            this.panFuelPref.ResumeLayout(false);
            this.panFuelUnderline.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Replaced with a new instance on every SendCheckInMessage call.
		/// </summary>
		private CheckInData CIData = new CheckInData();

		/// <summary>
		/// SetupForm reads DataCache.CurrentRentalAgreement, so the agreement must be loaded before
		/// this control is created.
		/// </summary>
		public CheckInControl()
		{
			InitializeComponent();
			SetupForm();
		}

		protected override void OnActivate(PageActivateEventArgs e)
		{
			try
			{
				// The activation after an error only re-announces the page, so the same error does
				// not trigger a second time.
				if (isIgnoreFocus)
				{
					OnScreenOpened(GetPageImage(), GetPageNumber(), true);
					isIgnoreFocus = false;
					return;
				}
				
				if (isError)
				{
					GoBack();
					return;
				}

				// Coming back from the collection fee screen: finish the check-in, then clear the
				// flag so a later activation does not repeat it.
				if (isCollection && showCollection)
				{
					// show collection
					ProcessCheckinOption();
					showCollection = false;
					return;
				}
				
				OnScreenOpened(GetPageImage(), GetPageNumber(), true);
			}
			catch (BasePearlException bpe)
			{
				// Clearing showCollection lets the next B press navigate to the collection fee
				// again instead of resending.
				showCollection = false;
				isIgnoreFocus = true;
				WM5PearlError.ShowError(bpe);
			}
		}

		internal override string GetPageNumber()
		{
			return PAGE_NUMBER;
		}

		internal override Image GetPageImage()
		{
			// Only a vehicle exchange shows a page image; a normal check-in passes null.
			if (DataCache.IsVehicleExchange)
			{
				return this.picVEX.Image;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Order matters: controls are hidden first because SetDataFields may then show the date
		/// boxes and set focus.
		/// </summary>
		private void SetupForm()
		{
			HideControls();
			HookTextBoxEvents();
			SetDataFields();
			SetDamageIndicator();
		}

		/// <summary>
		/// Starting state shows only the name, time, mileage and damage rows; later rows are
		/// revealed one at a time by CheckFocus.
		/// </summary>
		private void HideControls()
		{
			panDamage.Visible = true;
			panName.Visible = true;
			panMileage.Visible = true;

			readOnlyBoxYear.Visible = false;
			readOnlyBoxMonth.Visible = false;
			txtMin.Visible = false;
			txtDay.Visible = false;
			txtHour.Visible = false;
			lblTimeColon.Visible = false;
			txtMin.Visible = false;
			lblDateHyphen1.Visible = false;
			lblDateHyphen2.Visible = false;
			ShowConfirmText(false);

			panCheckIn.Visible = false;
			panCOFuel.Visible = false;
			panDistance.Visible = false;
			panFuelPref.Visible = false;
			panFuelReading.Visible = false;
			panRefuel.Visible = false;
		}

		/// <summary>
		/// Every input box shares one handler, so which step runs depends on the box name checked
		/// in CheckFocus.
		/// </summary>
		private void HookTextBoxEvents()
		{
			readOnlyBoxYear.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			readOnlyBoxMonth.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			txtDay.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			txtFuelPref.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			txtFuelUsed.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			txtHour.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			txtIsRefuelled.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			txtMiles.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			txtMin.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			txtConfirmDistance.KeyPress += new KeyPressEventHandler(txt_KeyPress);
			txtConfirmDamage.KeyPress += new KeyPressEventHandler(txt_KeyPress);
		}

		/// <summary>
		/// Initializes all global fields
		/// initializes all fields in the ui
		/// </summary>
		private void SetDataFields()
		{
			try
			{
				// Any exception in this block is shown and sets isError, which makes OnActivate go
				// back.
				this.CheckFieldClear();

				//Setting up agreement fields
				lblCustomerName.Text = DataCache.CurrentRentalAgreement.CustomerName;
				txtFuelPref.Text = DataCache.CurrentRentalAgreement.FuelOption;
				lblCIMilesText.Text = GetMilesOrKms(DataCache.CurrentRentalAgreement.RAVehicle.MilesOrKms);
				txtIsRefuelled.Text = "N";

				//Set Check out fuel, ci fuel and corresponding fields
				coFuel = CommonFunctions.GetDoubleValue(DataCache.CurrentRentalAgreement.CheckOutFuel);
				lblCOFuel.Text = coFuel.ToString() + "/" + FUEL_FRACTION;
				double kilosPerLitre = CommonFunctions.GetDoubleValue(DataCache.CurrentRentalAgreement.RAVehicle.KilosPerLitre);
				double vts = CommonFunctions.GetDoubleValue(DataCache.CurrentRentalAgreement.RAVehicle.VehicleTankSize);
				// Example: 12 per litre, a 50 litre tank and a check-out gauge of 4/8 give 12 × 50
				// × 0.5 = 300.
				maxDistance = (int)(kilosPerLitre * vts * (coFuel / FULL_TANK));

				//COnfigure application parameters from settings
				this.maxDayDistance = Settings.MaxDayDistance;
				this.refuelTolerance = (double)Settings.RefuelTolerance;
				this.fuelChargeMeasure = Settings.FuelChargeMeasure;
				this.fuelChargeRange = (double)Settings.FuelChargeRange;
				this.minRefuelDistance = Settings.MinRefuelDistance;
				this.fsoReversal = (int)Settings.FSOReversalValue;

				fuelPreferenceC = DataCache.CurrentRentalAgreement.FuelOption;
				fuelPreferenceU = DataCache.CurrentRentalAgreement.FuelOption;

				isCollection = false;
				isDateEditable = true;

				//Confiure date and time input
				if (DataCache.CurrentProcess == DataCache.CurrentProcessEnum.CollectionCheckIn)
				{
					// A collection takes its drop-off time from the agreement, and the date can be
					// edited only when the agreement's Collection value is not "Y".
					dropOffDate = CommonFunctions.GetDateTime(DataCache.CurrentRentalAgreement.CurrentDateTime);
					isCollection = true;
					isDateEditable = DataCache.CurrentRentalAgreement.Collection != "Y";
				}
				else
				{
					dropOffDate = DataCache.CurrentDateTime;
				}

				//configure date difference for sad scenario message
				if (DataCache.CurrentRentalAgreement.CheckoutDateTime != "")
				{
					checkOutDate = CommonFunctions.GetDateTime(DataCache.CurrentRentalAgreement.CheckoutDateTime);
					TimeSpan diffDate = new TimeSpan();
					// The difference is measured from the current time, and Days truncates, so 30
					// hours gives 1 and 50 hours gives 2.
					diffDate = DataCache.CurrentDateTime.Subtract(checkOutDate);
					rentalDays = diffDate.Days;

					// is checked the same day
					if (rentalDays == 0)
					{
						// A same-day return would otherwise make the allowed distance zero and
						// flag every mileage.
						rentalDays = 1;
					}
				}
				else
				{
					rentalDays = -1;
				}

				//Configure date and time fields
				if (isCollection)
				{
					// set the date fields
					ConfigureDateTimeFields(true, isDateEditable, dropOffDate);
				}
				else
				{
					ConfigureDateTimeFields(false, false, dropOffDate);
				}
			}
			catch (Exception ex)
			{
				WM5PearlError.ShowError(ex);
				this.isError = true;
			}
		}

		private string GetMilesOrKms(string distanceMeasure)
		{
			if (distanceMeasure == CHAR_MILES)
			{
				return CI_MILES;
			}
			else
			{
				return CI_KMS;
			}
		}

		private void SetDamageIndicator()
		{
			showDamage = DataCache.CurrentRentalAgreement.RAVehicle.DamageList.Count > 0;
		}

		/// <summary>
		/// The boxes are always filled, even when hidden, so BuildDateInputString has values to
		/// read if they are shown later.
		/// </summary>
		private void ConfigureDateTimeFields(bool visible, bool editable, DateTime value)
		{
			SetDateFields(value);
			
			if (visible)
			{
				readOnlyBoxYear.Visible = true;
				readOnlyBoxMonth.Visible = true;
				txtDay.Visible = true;
				txtHour.Visible = true;
				txtMin.Visible = true;
				lblTimeColon.Visible = true;
				lblDateHyphen1.Visible = true;
				lblDateHyphen2.Visible = true;

                // Shows year and month of the current time next to the editable day, hour and
                // minute boxes.
                lblTime.Text = DataCache.CurrentDateTime.Year + "-" + DataCache.CurrentDateTime.Month;

				if (editable)
				{
					//Time fields are editable GO
					txtDay.Focus();
					txtDay.SelectAll();
				}
				else
				{
					// date not editable; miles are the next input
					txtMiles.Focus();
					txtMiles.SelectAll();
				}
			}
			else
			{
				readOnlyBoxYear.Visible = false;
				readOnlyBoxMonth.Visible = false;
				txtDay.Visible = false;
				txtHour.Visible = false;
				txtMin.Visible = false;
				lblTimeColon.Visible = false;
				lblDateHyphen1.Visible = false;
				lblDateHyphen2.Visible = false;
				lblTime.Text = "Live";
				txtMiles.Focus();
				txtMiles.SelectAll();
			}
		}

		private void txt_KeyPress(object sender, KeyPressEventArgs e)
		{
			ProcessKeyPress(sender, e);
		}

		private void ProcessKeyPress(object sender, KeyPressEventArgs e)
		{
			// Only Enter, Backspace, the option letters A to D, and N in the distance confirm box
			// go further; other keys are left to the text box.
			TextBox txtBox = (TextBox)sender;

			// if not enter/backspace chars and not showing confirmdistance then
			// just return
			if (!Settings.KeyMappings.IsBackspaceChar(e.KeyChar) &&
				!Settings.KeyMappings.IsEnterChar(e.KeyChar))
			{
				// check for option keypress
				if (OptionLetterPressed(e.KeyChar))
				{
					e.Handled = true;
					return;
				}
				else if (!(e.KeyChar.ToString().ToUpper() == "N" && txtBox.Name == this.txtConfirmDistance.Name))
				{
					return;
				}
			}

			CheckFocus(txtBox, e.KeyChar);
		}

		/// <summary>
		/// Each text box has a unique sequence of execution;
		/// Depending on-
		/// - the field on which the character has been inputted
		/// - the character which has been inputted
		/// - the values in text boxes
		/// </summary>>
		/// <param name="txtBox">Text box which is key pressed</param>
		/// <param name="keyChar">Character that has been pressed</param>
		/// <returns></returns>
		private bool CheckFocus(TextBox txtBox, char keyChar)
		{
			// txtbox (lower-case b) is the box that gets focus next; txtBox is the box that
			// received the key. prev is where Backspace goes.
			TextBox txtbox = null;
			TextBox prev = null;
			List<Panel> panelsShowing = new List<Panel>();
			List<Panel> panelsNotShowing = new List<Panel>();

			// Stays true throughout, so an empty current box always stops the move forward.
			bool requireInputConfirm = true;
			bool selectOnEntry = false;
			bool changeBackground = false;

			isCheckInReady = false;
			string txtboxText = "";

			if (txtBox.Name == this.txtDay.Name)
			{
				//Next Text box is next to day edit box
				string day = "";
				string month = "";
				string year = "";

				// DayValid works with the read-only month and year and gives back reformatted day,
				// month and year; when it fails, focus stays on the day box.
				if (!Validation.DayValid(DataCache.CurrentDateTime, txtBox.Text, readOnlyBoxMonth.Text, readOnlyBoxYear.Text, ref day, ref month, ref year))
				{
					return false;
				}

				// store day fields back in to the boxes (reformatted)
				// must always drop or get errors when setting
				txtBox.Text = day;
				this.readOnlyBoxMonth.Text = month;
				this.readOnlyBoxYear.Text = year;

				selectOnEntry = true;
				txtbox = txtHour;
				txtboxText = txtHour.Text;
				prev = null;

				this.isDateEdited = true;
			}
			else if (txtBox.Name == txtHour.Name)
			{
				string hour = "";
				if (!Validation.HourValid(DataCache.CurrentDateTime, this.txtDay.Text, this.readOnlyBoxMonth.Text, this.readOnlyBoxYear.Text, txtBox.Text, ref hour))
				{
					return false;
				}

				txtBox.Text = hour;

				selectOnEntry = true;
				txtbox = txtMin;
				txtboxText = txtMin.Text;
				prev = txtDay;

				this.isDateEdited = true;
			}
			else if (txtBox.Name == txtMin.Name)
			{
				string min = "";
				if (!Validation.MinuteValid(DataCache.CurrentDateTime, this.txtDay.Text, this.readOnlyBoxMonth.Text, this.readOnlyBoxYear.Text, this.txtHour.Text, txtBox.Text, ref min))
				{
					return false;
				}

				txtBox.Text = min;

				selectOnEntry = true;
				txtbox = txtMiles;
				txtboxText = txtMiles.Text;
				prev = txtHour;

				this.isDateEdited = true;
			}
			else if (txtBox.Name == this.txtMiles.Name)
			{
				//Next focus to be on fuel used
				txtbox = txtFuelUsed;
				txtboxText = "";

				// show components that were previously hidden
				panelsShowing.Add(this.panDistance);
				panelsShowing.Add(this.panCOFuel);
				panelsShowing.Add(this.panFuelReading);
				panelsShowing.Add(this.panFuelUnderline);

				selectOnEntry = true;

				if (this.isTimeInput) prev = txtMin;
				else prev = null;
			}
			else if (txtBox.Name == this.txtConfirmDistance.Name)
			{
				// A rejected Enter or an N press is dealt with inside CheckConfirmInput; otherwise
				// the distance is accepted and the distance panel is hidden.
				if (CheckConfirmInput(keyChar)) return true;

				//Next focus to be on fuel used
				txtbox = txtFuelUsed;
				txtboxText = "";
				prev = txtMiles;

				// show components that were previously hidden
				panelsShowing.Add(this.panCOFuel);
				panelsShowing.Add(this.panFuelReading);
				panelsShowing.Add(this.panFuelUnderline);

				// hide components showing
				panelsNotShowing.Add(this.panDistance);

				selectOnEntry = true;

			}
			else if (txtBox.Name == txtFuelUsed.Name)
			{
				//Next focus to be fuel percentage if refuel is not Y or N
				if (!Validation.FuelUsedValid(txtBox.Text)
					&& !Settings.KeyMappings.IsBackspaceChar(keyChar))
				{
					txtFuelUsed.Text = "";
					return false;
				}

				if (!Settings.KeyMappings.IsBackspaceChar(keyChar))
				{
					SetFuelChargePreference();
				}

				// With the calculated preference "P", no refuel question is asked; the step goes
				// straight to check-in with refuelled set to "N".
				if (this.fuelPreferenceC != "P")
				{
					txtbox = txtIsRefuelled;
					txtboxText = "?";

					panelsShowing.Add(panRefuel);

					// hide components that were showing
					panelsNotShowing.Add(panCOFuel);
					panelsNotShowing.Add(panFuelReading);
					panelsNotShowing.Add(panFuelUnderline);

					selectOnEntry = true;
				}
				else
				{
					// prefered fuel is Present
					// need to hide all panels
					panelsShowing.Add(this.panCheckIn);
					this.isCheckInReady = true;
					this.refuelled = "N";

					if (this.txtConfirmDamage.Visible)
					{
						// show damaged confirmation
						txtbox = this.txtConfirmDamage;
						txtboxText = this.txtConfirmDamage.Text;
					}
					else
					{
						// nothing else left to add
						txtbox = null;
						txtboxText = "";
					}
				}

				if (this.isConfirmVisible)
				{
					// go back to check confirm
					prev = this.txtConfirmDistance;
				}
				else
				{
					panelsNotShowing.Add(panDistance);
					prev = this.txtMiles;
				}
			}
			else if (txtBox.Name == this.txtIsRefuelled.Name)
			{
				//Next focus to be on fuel preference if fuel charge should be
				//asked
				if (this.InvalidInput(txtBox, keyChar, "Y", "N")) return true;

				// SetFuelChargePreference2 runs first because it updates fuelPreferenceU and
				// refuelled, which ShowFuelPreference then reads.
				if (!Settings.KeyMappings.IsBackspaceChar(keyChar)) SetFuelChargePreference2();


				if (ShowFuelPreference(keyChar))
				{
					//Next focus on fuel preference
					txtbox = txtFuelPref;
					txtboxText = fuelPreferenceU;

					selectOnEntry = true;
					changeBackground = true;

					panelsShowing.Add(panFuelPref);

					panelsNotShowing.Add(panRefuel);

					prev = txtFuelUsed;
				}
				else
				{
					// focus check in
					if (this.txtConfirmDamage.Visible)
					{
						txtbox = this.txtConfirmDamage;
						txtboxText = this.txtConfirmDamage.Text;
					}
					else
					{
						txtbox = null;
						txtboxText = "";
					}

					isCheckInReady = true;
					changeBackground = true;
					panelsShowing.Add(this.panCheckIn);

					panelsNotShowing.Add(panRefuel);

					prev = txtFuelUsed;
				}
			}
			else if (txtBox.Name == this.txtFuelPref.Name)
			{
				//Next focus to damage confirm/check in
				if (InvalidInput(txtBox, keyChar, "G", "P", "N")) return true;
				// panCheckIn is in both lists: Enter shows it, and Backspace hides it together
				// with the preference panel.
				if (!Settings.KeyMappings.IsBackspaceChar(keyChar)) fuelPreferenceU = txtFuelPref.Text.ToUpper();

				txtbox = null;
				isCheckInReady = true;
				changeBackground = true;
				panelsShowing.Add(this.panCheckIn);

				panelsNotShowing.Add(panFuelPref);
				panelsNotShowing.Add(panCheckIn);

				prev = txtIsRefuelled;
			}
			else if (txtBox.Name == this.txtConfirmDamage.Name)
			{
				// make sure values are y or n
				if (this.InvalidInput(txtBox, keyChar, "Y", "N")) return true;

				// determine back focus box
				if (panelsShowing.IndexOf(panFuelPref) >= 0)
				{
					prev = this.txtFuelPref;
				}
				else
				{
					prev = this.txtIsRefuelled;
				}

				this.isDamageViewed = true;
				this.isCheckInReady = true;

				// N means the damage is not accepted, so the damage editor opens; Y falls through
				// with nothing left to focus, and Enter then triggers option B.
				if (txtBox.Text == "N")
				{
					// go back to damage view when no

					NavigateTo(new NavigationParameters(this, "", typeof(DamageEditor), null, false, false));
					return true;
				}
			}

			// Backspace only moves focus back and hides the panels this step would have replaced;
			// it never shows panels or runs the miles calculation.
			if (Settings.KeyMappings.IsBackspaceChar(keyChar))
			{
				// User is navigating backwards: focus the previous box
				// and hide the panels listed as not showing
				if (prev != null)
				{
					isCheckInReady = false;
					prev.Focus();

					for (int i = 0; i < panelsNotShowing.Count; i++)
					{
						panelsNotShowing[i].Visible = false;
					}

					if (changeBackground) txtBox.SelectAll();
				}
				return true;
			}

			if (txtBox.Name == this.txtMiles.Name)
			{
				// An invalid mileage leaves focus in the miles box and shows no new panels.
				if (!Validation.MilesValid(txtBox.Text))
				{
					return false;
				}

				int calcDist = SetDistanceField();

				//calculate indicativeFuel based on calculated distance
				indicativeFuel = GetIndicativeFuel(calcDist);

				// An estimate of 0 means the distance was out of range, so the label is hidden.
				if (indicativeFuel > 0)
				{
					lblFuelEstimate.Text = "+/- " + indicativeFuel.ToString();
				}
				else
				{
					lblFuelEstimate.Visible = false;
				}


				// A suspicious distance sends focus to the confirm box, and only the distance
				// panel is shown until it is answered.
				if (this.isConfirmVisible)
				{
					txtbox = this.txtConfirmDistance;

					panelsShowing.Clear();
					panelsShowing.Add(this.panDistance);
				}
			}

			if (panelsShowing.Count > 0)
			{
				for (int i = 0; i < panelsShowing.Count; i++)
				{
					Panel panel = panelsShowing[i];
					// The child index is read before and restored after the panel is made visible,
					// so its place in the docked stack stays the same.
					int n = this.Controls.GetChildIndex(panel);
					panel.Visible = true;
					this.Controls.SetChildIndex(panel, n);
				}
			}

			if (txtbox != null)
			{
				//When next focus can be validated before appearing
				//Check for validation
				if (requireInputConfirm && txtBox.Text == "" ) return false;

				txtbox.Focus();
				// The next box's text is reset on entry, for example "?" for the refuel question
				// or the current preference for fuel preference.
				txtbox.Text = txtboxText;

				if (selectOnEntry)
					txtbox.SelectAll();
			}
			else
			{
				//When is the last control
				if (txtBox.Text != "")
				{
					// On the last step the text is deselected, so the answer stays visible and is
					// not overwritten by the next key.
					txtBox.SelectionLength = 0;
				}
			}
			
			// Enter on the final step starts the check-in as if option B had been pressed.
			if (Settings.KeyMappings.IsEnterChar(keyChar) && isCheckInReady)
			{
				this.OptionLetterPressed('B');
			}
			return true;
		}

		/// <summary>
		/// //Takes care of input confirmation
		/// when click on n then set it invisible and goes back
		/// back to miles pressed on permanently if entendered wrong 
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		private bool CheckConfirmInput(char key)
		{
			// Returns true when the key was handled here and CheckFocus must stop; Enter with Y
			// (or Backspace) returns false and moves on to fuel.
			if (Settings.KeyMappings.IsEnterChar(key) && txtConfirmDistance.Text.ToUpper() != "N" && txtConfirmDistance.Text.ToUpper() != "Y")
			{
				// validate input
				MessageBox.Show("Only Y or N is allowed", "Error : Hit Enter");
				
				txtConfirmDistance.Text = "";
				return true;
			}
			else if (key.ToString().ToUpper() == "N")
			{
				this.ShowConfirmText(false);
				txtMiles.Focus();

				return true;
			}

			return false;
		}

		/// <summary>
		/// Takes care of input validation
		/// On enter whatever is the error clear it 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="key"></param>
		/// <param name="validValues"></param>
		/// <returns></returns>
		private bool InvalidInput(object sender, char key, params string[] validValues)
		{
			TextBox txtBox = (TextBox)sender;

			// Only Enter is checked. The text is upper-cased and compared with the listed values,
			// and a mismatch clears the box and reports invalid.
			if (Settings.KeyMappings.IsEnterChar(key))
			{
				// validate if enter key
				for (int i = 0; i < validValues.Length; i++)
				{
					if (txtBox.Text.ToString().ToUpper() == validValues[i])
					{
						return false;
					}
				}

				txtBox.Text = "";
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns boolean value
		/// depending on validation parameters such as fuel used by user entered,
		/// calculated distance
		/// Also sets the fuel charge attribute
		/// </summary>
		/// <param name="keyChar"></param>
		/// <returns></returns>
		private bool ShowFuelPreference(char keyChar)
		{
			bool showQuestion = false;
			ciFuel = CommonFunctions.GetDoubleValue(txtFuelUsed.Text);
			
			// The preference question appears only for a rental with some fuel in the tank, a
			// distance below what the check-out fuel covers, no refuel, and a preference other
			// than "P".
			if (DataCache.CurrentRentalAgreement.DocumentType == DOCTYPE_RENTAL
				&& ciFuel > 0 && calculatedDistance < maxDistance
				&& txtIsRefuelled.Text.ToString().ToUpper() == "N" && fuelPreferenceU != "P")
			{
				showQuestion = true;
			}

			return showQuestion;
		}

		private void ShowConfirmText(bool isShow)
		{
			lblCorrectText.Visible = isShow;
			txtConfirmDistance.Visible = isShow;
			this.isConfirmVisible = isShow;

			// Showing the row grows the distance panel to 47 and moves the underline to 37, and
			// resets the answer to "?".
			if (isShow)
			{
				panDistance.Height = 47;
				lblULineDistance.Top = 37;

				txtConfirmDistance.Text = "?";
				txtConfirmDistance.SelectAll();
			}
			else
			{
				panDistance.Height = 27;
				lblULineDistance.Top = 17;
			}
		}

		/// <summary>
		/// Sets car park distance based on the miles entered
		/// and returns it
		/// </summary>
		/// <returns></returns>
		private int SetDistanceField()
		{
			int distance = 0;
			bool showConfirmText = false;

			if (txtMiles.Text != "")
			{
				// Example: check-out mileage 10000 and an entered reading of 10350 give 350.
				distance = CommonFunctions.GetIntValue(txtMiles.Text) - CommonFunctions.GetIntValue(DataCache.CurrentRentalAgreement.RAVehicle.CheckOutMileage);
				lblDistance.Text = distance.ToString();
				calculatedDistance = distance;

				if (rentalDays == -1)
				{
					showConfirmText = false;
				}
				else
				{
					// Example: maxDayDistance 500 and rentalDays 2 allow up to 1000; a negative
					// distance or one over 1000 asks for confirmation. This local limit is
					// separate from the maxDistance field.
					int maxDistance = maxDayDistance * rentalDays;
					if (distance < 0 || distance > maxDistance)
					{
						showConfirmText = true;
					}
				}

				ShowConfirmText(showConfirmText);
			}
			else
			{
				// Callers check MilesValid first, so this is only reached when the text is empty.
				throw new CheckInException("Cannot calculate distance without Miles driven", null);
			}

			return distance;
		}

		/// <summary>
		/// Calculates Indicative fuel fraction based on
		/// passed in calculated distance
		/// Rounds down or up to get a 3/4 or 1/2 fuel fraction value
		/// Returns the indicative fuel fraction
		/// </summary>
		/// <param name="distance">Calculated distance using mileage from database</param>
		/// <returns></returns>
		private double GetIndicativeFuel(int distance)
		{
			double indicativeFuel = 0;
			double cFuel = distance;
			double maxDistance = this.maxDistance;
			double coFuelFrac = coFuel;

			// Out of range (negative, or at least the distance a full check-out load covers) gives
			// 0. A maxDistance of 0 also lands here, which avoids dividing by zero.
			if (distance >= 0 && distance < this.maxDistance)
			{
				//Fraction of 8 that should be used
				indicativeFuel = (coFuelFrac - (cFuel * coFuelFrac / maxDistance)) * 2 / 2;
				
				double wholeVal = Math.Floor(indicativeFuel);
				double fracPart = indicativeFuel - wholeVal;

				//round up or down
				if (fracPart >= 0.5)
				{
					wholeVal += 0.5;
				}

				return wholeVal;
			}
			else
			{
				return indicativeFuel;
			}
		}

		/// <summary>
		/// Configures Fuel preference based on refuel charge
		/// </summary>
		private void SetFuelChargePreference()
		{
			ciFuel = CommonFunctions.GetDoubleValue(txtFuelUsed.Text);
			// Eighths used; for example coFuel 8 and ciFuel 6 give 2.
			double fuelCharge = coFuel - ciFuel;

			// Returning more fuel than at check-out, or a non-rental document, always uses "G" and
			// leaves the calculated preference unchanged.
			if (fuelCharge < 0 || DataCache.CurrentRentalAgreement.DocumentType == DOCTYPE_NON_RENTAL)
			{
				fuelPreferenceU = "G";
				return;
			}

			// A calculated "P" is only recalculated when the fuel used is within fsoReversal;
			// above it both preferences keep their values.
			if ((fuelPreferenceC != "P") || (fuelPreferenceC == "P" && fuelCharge <= fsoReversal))
			{
				// "N" when the estimate agrees with the gauge. Example: charge 2 ≤
				// fuelChargeMeasure 3, estimate 6.5 within 6 ± 1. Otherwise "G".
				if (indicativeFuel > 0 && fuelCharge <= fuelChargeMeasure && indicativeFuel >= ciFuel - fuelChargeRange && indicativeFuel <= ciFuel + fuelChargeRange)
				{
					fuelPreferenceC = "N";
					fuelPreferenceU = "N";
					return;
				}
				else
				{
					fuelPreferenceC = "G";
					fuelPreferenceU = "G";
					return;
				}
			}
		}

		/// <summary>
		/// Configures Fuel charge preference based on,
		/// if customer purchased fuel
		/// user entered fuel percentage
		/// indicative fuek
		/// </summary>
		private void SetFuelChargePreference2()
		{
			// Anything other than a valid Y or N is treated as "N".
			refuelled = CommonFunctions.IsValidYOrN(txtIsRefuelled.Text) ? txtIsRefuelled.Text : "N";

			int distance = CommonFunctions.GetIntValue(lblDistance.Text);
			ciFuel = CommonFunctions.GetDoubleValue(txtFuelUsed.Text);

			// A declared refuel forces "G" unless either the used preference or the agreement's
			// fuel option is "P".
			if (refuelled == "Y" && fuelPreferenceU != "P" && DataCache.CurrentRentalAgreement.FuelOption != "P")
			{
				fuelPreferenceC = "G";
				fuelPreferenceU = "G";
				return;
			}
			else if (refuelled == "N" && !CommonFunctions.IsZero(indicativeFuel) && CommonFunctions.IsEqualTo(ciFuel, FULL_TANK) && indicativeFuel < FULL_TANK)
			{
				// use indicated fuel
				ciFuel = indicativeFuel;

				fuelPreferenceU = "N";
				return;
			}
			else if (distance > Settings.MaxDayDistance || ciFuel > indicativeFuel)
			{
				refuelled = "Y";
				return;
			}
		}

		private bool OptionLetterPressed(char keyChar)
		{
			string optionLetter;
			bool pressed;

			try
			{
				// Returns false only for keys that are not option letters; option letters always
				// count as handled, even when they do nothing.
				if (keyChar.ToString().ToUpper() == "A" || keyChar.ToString().ToUpper() == "B" || keyChar.ToString().ToUpper() == "C" || keyChar.ToString().ToUpper() == "D")
				{
					optionLetter = keyChar.ToString().ToUpper();
					switch (optionLetter)
					{
						case "A":
							{
								// A disabled miles box makes option A do nothing; for collections
								// the date boxes are already controlled by SetDataFields, so A is
								// ignored.
								if (txtMiles.Enabled == false)
								{
									return true;
								}
								else
								{
									if (isCollection == false)
									{
										// preform click
										this.ConfigureDateTimeFields(!isTimeInput, !isTimeInput, this.dropOffDate);
										isTimeInput = !isTimeInput;
									}
								}
								break;
							}
						case "B":
							{
								if (isCheckInReady)
								{
									// Existing damage must be viewed once in the damage editor
									// before check-in; the flag is set first so returning does not
									// loop.
									if (DataCache.CurrentRentalAgreement.RAVehicle.ExistingDamageFlag == "Y" && !isDamageViewed)
									{
										isDamageViewed = true;
										// navigate through damage editor before ci process
										NavigateTo(new NavigationParameters(this, "", typeof(DamageEditor), null, false, false));
										return true;
									}
									else if (DataCache.CurrentRentalAgreement.CounterProducts.ContainsUnknownStatuses)
									{
										// every counter product needs its status before the check-in
										NavigateToCounterProducts();
										return true;
									}
									else
									{
										//just to make sure damage is viewed once
										pressed = txtConfirmDamage.Visible && txtConfirmDamage.Text == "Y";

										if (!isDamageViewed && !pressed)
										{
											// confirm damage
											ShowDamageConfirm();
											return true;
										}
										else
										{
											ProcessCheckinOption();
										}
									}
								}
								else
								{
									return true;
								}
								break;
							}
						case "C":
							{
								isDamageViewed = true;
								NavigateTo(new NavigationParameters(this, "", typeof(DamageEditor), null, false, false));
								break;
							}
						case "D":
							{
								if (DataCache.CurrentRentalAgreement.CounterProducts.Count > 0)
								{
									NavigateToCounterProducts();
								}
								break;
							}
					}
				}
				else
				{
					return false;
				}
			}
			catch (BasePearlException bpe)
			{
				WM5PearlError.ShowError(bpe);
				return true;
			}
			return true;
		}

		private void SetDateFields(DateTime date)
		{
			// Zero-padded so the boxes match the format BuildDateInputString sends.
			readOnlyBoxYear.Text = string.Format("{0:0000}", date.Year);
			readOnlyBoxMonth.Text = string.Format("{0:00}", date.Month);
			txtDay.Text = string.Format("{0:00}", date.Day);
			txtHour.Text = string.Format("{0:00}", date.Hour);
			txtMin.Text = string.Format("{0:00}", date.Minute);
		}

		private void ProcessCheckinOption()
		{
			try
			{
				// First pass of a collection check-in: set showCollection, then open the fee
				// screen; OnActivate calls this again on return, and the flag then skips this
				// branch.
				if (isCollection && !showCollection &&
					DataCache.CurrentProcess == DataCache.CurrentProcessEnum.CollectionCheckIn)
				{
					showCollection = true;

					NavigateTo(new NavigationParameters(this, "", typeof(CollectionCheckIn.CollectionFee), null, false, false));
					return;
				}

				// The message is sent before printing because printing reads the check-in document
				// on the agreement's CheckInData.
				SendCheckInMessage();
				PrintReceipt();

				NavigateTo(new NavigationParameters(this, "", GetChargesSummaryControlType(), null, false, false));
			}
			catch (BasePearlException bpe)
			{
				throw new BasePearlException("Error - ProcessCheckinOption : ", bpe);
			}
		}

		internal virtual Type GetChargesSummaryControlType()
		{
			return typeof(ChargeSummary);
		}

		private void PrintReceipt()
		{
			// A receipt is printed only when the user has the check-in/check-out function and the
			// document has printer content.
			if (!Settings.CurrentUser.CanUseFunction(UsersAvailableFunction.CheckInCheckOut))
			{
				return;
			}

			if (CommonFunctions.IsEmptyString(DataCache.CurrentRentalAgreement.CheckInData.CheckinDocument.PrinterString))
			{
				return;
			}

			WM5PearlClassLibrary.Printing.PrinterManager.Print(DataCache.CurrentRentalAgreement.CheckInData.CheckinDocument);
			DataCache.IsReceiptPrinted = true;
		}

		private void NavigateToCounterProducts()
		{
			NavigationParameters counterProductParams = new NavigationParameters(this, "", typeof(CounterProducts.CounterProductsControl), null, false, false);
			// The counter products screen receives a new presenter built with false.
			counterProductParams.DestinationControlArgs = new object[] { new CounterProducts.CounterProductPresenter(false) };
			NavigateTo(counterProductParams);
		}

		private void ShowDamageConfirm()
		{
			// The first call shows the prompt with "?"; later calls only refocus it, so an answer
			// already typed is kept.
			if (!txtConfirmDamage.Visible)
			{
				txtConfirmDamage.Visible = true;
				txtConfirmDamage.Text = "?";
				lblDamageOK.Visible = true;
				picDamgeConfirm.Visible = true;
			}

			txtConfirmDamage.SelectAll();
			txtConfirmDamage.Focus();
		}

		private void SendCheckInMessage()
		{
			try
			{
				CIData = new CheckInData();

				CIData.ContractEventType = GetCheckInType();
				CIData.RentalContractNumber = DataCache.CurrentRentalAgreement.RANumber;
				CIData.CheckinLocationMneumonic = DataCache.CurrentRentalAgreement.DropOffLocation;
				CIData.LanguageCode = Settings.Config.CurrentLangauge.Code;
				CIData.Mva = DataCache.CurrentRentalAgreement.RAVehicle.MVA;
				CIData.CheckinMileageReading = txtMiles.Text;
				// SetDateDetail and SetCollectionDetail are virtual so subclasses can set the date
				// and collection fields.
				SetDateDetail(CIData, out CIData);
				CIData.FuelChargePreferenceCalculated = fuelPreferenceC;
				CIData.FuelChargePreferenceUsed = fuelPreferenceU;
				CIData.CustomerPurchasedFuel = refuelled;
				CIData.CheckinFuelGaugeReading = ciFuel.ToString();
				SetCollectionDetail(CIData, out CIData);
				// NoDamageIndicator is "N" whenever any damage exists, old or new, but only new
				// damage is added to the list.
				CIData.NoDamageIndicator = "Y";
				if (DataCache.CurrentRentalAgreement.RAVehicle.DamageList.DamageExists())
				{
					CIData.NoDamageIndicator = "N";
				}

				if (DataCache.CurrentRentalAgreement.RAVehicle.DamageList.HasNewDamage())
				{
					CIData.DamagesList = DataCache.CurrentRentalAgreement.RAVehicle.DamageList.GetUpdates();
				}
				CIData.CounterProductList = DataCache.CurrentRentalAgreement.CounterProducts;
				CIData.DistanceReadingCorrect = "Y";
				CIData.ThirdPartyCheckin = CommonFunctions.MakeValidYOrN(DataCache.CurrentRentalAgreement.ThirdPartyIndicator);
				CIData.OfflineCheckin = "";

				if (DataCache.IsVehicleExchange)
				{
					CIData.VehicleExchangeReason = DataCache.LastSelectedVehicleExchange.ExchangeDesc;
					CIData.VehicleExchangeCode = DataCache.LastSelectedVehicleExchange.ExchangeCode;
				}
				else
				{
					CIData.VehicleExchangeReason = "";
					CIData.VehicleExchangeCode = "";
				}

				// Sending failures come back as BasePearlException and are rethrown with the same
				// message for ProcessCheckinOption to wrap.
				DataCache.CurrentRentalAgreement.CheckIn(CIData);
		    }
			catch (BasePearlException bpe)
            {
                throw new BasePearlException(bpe.Message, bpe);
            }
		}

		/// <summary>
		/// Builds "yyyy-MM-dd HH:mm" from the date boxes as displayed, relying on SetDateFields and
		/// the validators to keep them zero-padded.
		/// </summary>
		internal string BuildDateInputString()
		{
			return readOnlyBoxYear.Text + "-" + readOnlyBoxMonth.Text + "-" + 
				txtDay.Text + " " + txtHour.Text + ":" + txtMin.Text;
		}

		internal string BuildDateInputString(DateTime dt)
		{
			return string.Format("{0:0000}", dt.Year) + "-" + string.Format("{0:00}", dt.Month) + "-" + 
				string.Format("{0:00}",dt.Day) + " " + string.Format("{0:00}",dt.Hour) + ":" + 
				string.Format("{0:00}", dt.Minute);
		}

		/// <summary>
		/// "VEX" for a vehicle exchange, otherwise "CIN"; sent as ContractEventType.
		/// </summary>
		internal virtual string GetCheckInType()
		{
			if (DataCache.IsVehicleExchange)
			{
				return "VEX";
			}
			else
			{
				return "CIN";
			}
		}

		// set the collection properties
		internal virtual void SetCollectionDetail(CheckInData ciDataIn, out CheckInData ciDataOut)
		{
			ciDataOut = ciDataIn;
			ciDataOut.CollectionIdentifier = "N";
			ciDataOut.CollectionFee = "0";
			ciDataOut.CollectionTag = "";
			ciDataOut.CollectionFee = "";
			ciDataOut.OriginalOneWayFee = "";
		}

		internal virtual void SetDateDetail(CheckInData ciDataIn, out CheckInData ciDataOut)
		{
			ciDataOut = ciDataIn;

			// Any accepted edit to day, hour or minute makes the check-in "Delayed" with the typed
			// date; otherwise "Live" uses dropOffDate.
			if (this.isDateEdited)
			{
				ciDataOut.CheckinType = "Delayed";
				ciDataOut.CheckinDate = BuildDateInputString();
			}
			else
			{
				ciDataOut.CheckinType = "Live";
				ciDataOut.CheckinDate = BuildDateInputString(this.dropOffDate);
			}
		}

		void IHandleKeys.HandleKeys(KeyPressEventArgs e)
		{
			// GoBack decides whether the key means leaving the screen; only then is the key marked
			// handled.
			if (GoBack(e.KeyChar))
			{
				e.Handled = true;
			}
		}

		public void Tick()
		{
			// Each timer tick toggles visibility, so the damage picture blinks while damage
			// exists.
			if (showDamage)
			{
				picDamage.Visible = !picDamage.Visible;
			}
		}
	}
}
