/*
 * Runs the check-in screen for a rental vehicle. It reads a RentalAgreement, fills the view, and
 * then handles keys typed into the focused field: it checks the value, works out distance, an
 * estimated fuel level and a fuel charge preference, and moves focus and panels forward or back.
 * HandleTextBoxKey picks a per-field handler. That handler builds FocusShiftParameters and passes
 * them to MoveFocus, which shows or hides panels and may write a default into the next field. The
 * handlers share state such as indicativeFuel, ciFuel, refuelled, the two fuel preferences and
 * isCheckInReady, so the miles field must be entered before the fuel fields can use an estimate.
 * Key 'B' sends the check-in, prints a receipt and opens the charges summary, once the readiness
 * and damage checks in OnKeyPress allow it.
 */
using System;
using WM5Pearl.PearlUserControls.Common;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Damage;
using VelreNexMessageLibrary.Requests;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.CheckIn
{
	/// <summary>
	/// The presenter holds no controls of its own. The constructor calls Initialise straight away,
	/// so the view is filled before any key is handled.
	/// </summary>
	public class CheckInPresenterPreviousVersion
	{
		/// <summary>
		/// Compared with RentalAgreement.DocumentType. "NR" forces fuel preference "G" in
		/// SetFuelChargePreference, and "RA" is required before ShowFuelPreference can return true.
		/// </summary>
		private const string DOCTYPE_NON_RENTAL = "NR";
		private const string DOCTYPE_RENTAL = "RA";
		/// <summary>
		/// Fuel is counted in eighths of a tank. FUEL_FRACTION is the display denominator, and
		/// FULL_TANK is the same value as a double, used for ratios and the full-tank test.
		/// </summary>
		private const int FUEL_FRACTION = 8;
		private const double FULL_TANK = 8D;
		private readonly RentalAgreement RentalAgreement;
		private readonly ICheckInView View;
		/// <summary>
		/// Last distance from SetDistanceField; ShowFuelPreference compares it with maxDistance.
		/// </summary>
		private int calculatedDistance;
		private DateTime checkOutDate;
		/// <summary>
		/// Check-in fuel in eighths, reread from the view by several methods.
		/// SetFuelChargePreference2 may replace it with indicativeFuel before it is sent in the
		/// check-in message.
		/// </summary>
		private double ciFuel;
		private double coFuel;
		private DateTime dropOffDate;
		/// <summary>
		/// With prepaid fuel ("P"), SetFuelChargePreference still recomputes the preference only
		/// while the fuel used is at most this value.
		/// </summary>
		private int fsoReversal;
		private int fuelChargeMeasure;
		private double fuelChargeRange;
		/// <summary>
		/// Estimated check-in fuel in eighths, rounded down to a half; 0 means no estimate.
		/// </summary>
		private double indicativeFuel;
		/// <summary>
		/// Cleared at the start of each key in HandleTextBoxKey and on any backward move. It is set
		/// by handlers when the last needed field is done, and Enter while it is true runs
		/// OnKeyPress('B').
		/// </summary>
		private bool isCheckInReady;
		private bool isCollection;
		private bool isDamageViewed;
		private bool isDateEditable;
		/// <summary>
		/// Set once an hour or minute is accepted, so SendCheckInMessage builds the date from the
		/// view's fields.
		/// </summary>
		private bool isDateEdited;
		/// <summary>
		/// Toggled by key 'A'. While it is true, going back from the miles field lands on Minute.
		/// </summary>
		private bool isTimeInput;
		private int maxDayDistance;
		/// <summary>
		/// Distance the check-out fuel could cover, computed in Initialise.
		/// </summary>
		private int maxDistance;
		private string refuelled;
		/// <summary>
		/// Whole days since check-out, at least 1, or -1 when there is no check-out date; -1 turns
		/// off the over-distance check in SetDistanceField.
		/// </summary>
		private int rentalDays;
		/// <summary>
		/// Both preferences start from the agreement's fuel option and both are sent; some branches
		/// below change only fuelPreferenceU.
		/// </summary>
		private string fuelPreferenceC = "";
		private string fuelPreferenceU = "";
		private bool showCollection;

		public CheckInPresenterPreviousVersion( ICheckInView view, RentalAgreement rentalAgreement )
		{
			View = view;
			RentalAgreement = rentalAgreement;
			Initialise();
		}

		public bool IsCollection
		{
			get { return isCollection; }
		}

		public IconState DamageIconState
		{
			get
			{
				if ( RentalAgreement.RAVehicle.DamageList.Count != 0 )
				{
					return IconState.Flashing;
				}

				return IconState.Visible;
			}
		}

		public IconState CounterProductsIconState
		{
			get
			{
				if ( RentalAgreement.CounterProducts.Count == 0 )
				{
					return IconState.Invisible;
				}
				else if ( RentalAgreement.CounterProducts.ContainsUnknownStatuses )
				{
					return IconState.Flashing;
				}

				return IconState.Visible;
			}
		}

		public bool ShowCollection
		{
			get { return showCollection; }
			set { showCollection = value; }
		}

		public bool IsDamageViewed
		{
			get { return isDamageViewed; }
			set { isDamageViewed = value; }
		}

		/// <summary>
		/// Example for maxDistance: 15 km per litre, a 50 litre tank and coFuel 4 give 15 * 50 *
		/// 4/8 = 375.
		/// </summary>
		public void Initialise()
		{
			coFuel = CommonFunctions.GetDoubleValue( RentalAgreement.CheckOutFuel );

			// Shows the check-out fuel as a fraction, such as "6/8".
			View.SetText( CheckInFieldEnum.FuelOnCheckOut, coFuel + "/" + FUEL_FRACTION );

			double kPerLitre = CommonFunctions.GetDoubleValue( RentalAgreement.RAVehicle.KilosPerLitre );

			double litreSize = CommonFunctions.GetDoubleValue( RentalAgreement.RAVehicle.VehicleTankSize );

			maxDistance = (int)( kPerLitre * litreSize * ( coFuel / FULL_TANK ) );

			maxDayDistance = Settings.MaxDayDistance;
			fuelChargeMeasure = Settings.FuelChargeMeasure;
			fuelChargeRange = Settings.FuelChargeRange;
			fsoReversal = Settings.FSOReversalValue;

			fuelPreferenceC = RentalAgreement.FuelOption;
			fuelPreferenceU = RentalAgreement.FuelOption;

			isCollection = false;
			isDateEditable = true;

			// A collection check-in takes its drop-off date from the agreement. The date stays
			// editable unless Collection is "Y".
			if ( DataCache.CurrentProcess == DataCache.CurrentProcessEnum.CollectionCheckIn )
			{
				dropOffDate = CommonFunctions.GetDateTime( RentalAgreement.CurrentDateTime );
				isCollection = true;
				isDateEditable = RentalAgreement.Collection != "Y";
			}
			else
			{
				dropOffDate = DataCache.CurrentDateTime;
			}

			if ( RentalAgreement.CheckoutDateTime != "" )
			{
				checkOutDate = CommonFunctions.GetDateTime( RentalAgreement.CheckoutDateTime );

				TimeSpan daysDifference = DataCache.CurrentDateTime.Subtract( checkOutDate );

				// TimeSpan.Days truncates, so 30 hours gives 1 and under a day gives 0, which the
				// next lines raise to 1.
				rentalDays = daysDifference.Days;

				if ( rentalDays == 0 )
				{
					rentalDays = 1;
				}
			}
			else
			{
				rentalDays = -1;
			}

			if ( isCollection )
			{
				View.ConfigureDateTimeFields( true, isDateEditable, dropOffDate );
			}
			else
			{
				View.ConfigureDateTimeFields( false, false, dropOffDate );
			}

			// The counter products panel is hidden when the agreement has none.
			if ( CounterProductsIconState == IconState.Invisible )
			{
				View.HidePanels( new CheckInPanelEnum[] { CheckInPanelEnum.CounterProducts } );
			}
		}

		/// <summary>
		/// Only the first focused field in this chain gets the key. Readiness is cleared first, so
		/// only the handler for this key can let Enter finish the check-in.
		/// </summary>
		public void HandleTextBoxKey( Char key )
		{
			isCheckInReady = false;

			if ( View.HasFocus( CheckInFieldEnum.Day ) )
			{
				HandleDayTextBoxKey( key );
			}
			else if ( View.HasFocus( CheckInFieldEnum.Hour ) )
			{
				HandleHourTextBoxKey( key );
			}
			else if ( View.HasFocus( CheckInFieldEnum.Minute ) )
			{
				HandleMinuteTextBoxKey( key );
			}
			else if ( View.HasFocus( CheckInFieldEnum.MilesOnCheckIn ) )
			{
				HandleMilesOnCheckInTextBoxKey( key );
			}
			else if ( View.HasFocus( CheckInFieldEnum.ConfirmDistance ) )
			{
				HandleConfirmDistanceTextBoxKey( key );
			}
			else if ( View.HasFocus( CheckInFieldEnum.FuelOnCheckIn ) )
			{
				HandleFuelOnCheckInTextBoxKey( key );
			}
			else if ( View.HasFocus( CheckInFieldEnum.IsRefuelled ) )
			{
				HandleIsRefuelledTextBoxKey( key );
			}
			else if ( View.HasFocus( CheckInFieldEnum.FuelPreference ) )
			{
				HandleFuelPreferenceTextBoxKey( key );
			}
			else if ( View.HasFocus( CheckInFieldEnum.ConfirmDamage ) )
			{
				HandleConfirmDamageTextBoxKey( key );
			}

			if ( Settings.KeyMappings.IsEnterChar( key ) && isCheckInReady )
			{
				OnKeyPress( 'B' );
			}
		}

		/// <summary>
		/// On Enter the validator may normalise day, month and year through its ref outputs, which
		/// are written back. A failed check, or any other key while the field has text, keeps focus
		/// here.
		/// </summary>
		public void HandleDayTextBoxKey( Char key )
		{
			if ( IsForwardChar( key ) )
			{
				string day = "";
				string month = "";
				string year = "";

				if ( DataEntryValidation.DayValid( DataCache.CurrentDateTime, View.Day, View.Month, View.Year, ref day, ref month, ref year ) )
				{
					View.Day = day;
					View.Month = month;
					View.Year = year;
				}
				else
				{
					return; //do not move focus
				}
			}
			else if ( !String.IsNullOrEmpty( View.GetText( CheckInFieldEnum.Day ) ) )
			{
				return; //do not move focus
			}

			FocusShiftParameters focusShiftParameters = new FocusShiftParameters( key,
				CheckInFieldEnum.Nothing,
				CheckInFieldEnum.Day,
				CheckInFieldEnum.Hour, true, true );

			MoveFocus( focusShiftParameters );
		}

		/// <summary>
		/// Like the hour handler: on Enter the checked minute is written back and the date counts
		/// as edited. Backspace on an empty field returns to Hour.
		/// </summary>
		public void HandleMinuteTextBoxKey( Char key )
		{
			if ( IsForwardChar( key ) )
			{
				string hour = "";

				if ( DataEntryValidation.MinuteValid( DataCache.CurrentDateTime, View.Day, View.Month, View.Year, View.Hour, View.Minute, ref hour ) )
				{
					View.Minute = hour;
				}
				else
				{
					return; //do not move focus
				}
			}
			else if ( !String.IsNullOrEmpty( View.GetText( CheckInFieldEnum.Minute ) ) )
			{
				return; //do not move focus
			}

			isDateEdited = true;

			FocusShiftParameters focusShiftParameters = new FocusShiftParameters( key,
				CheckInFieldEnum.Hour,
				CheckInFieldEnum.Minute,
				CheckInFieldEnum.MilesOnCheckIn, true, true );

			MoveFocus( focusShiftParameters );
		}

		/// <summary>
		/// On Enter the checked hour is written back. Accepting a key marks the date as edited, and
		/// Backspace on an empty field returns to Day.
		/// </summary>
		public void HandleHourTextBoxKey( Char key )
		{
			if ( IsForwardChar( key ) )
			{
				string minute = "";

				if ( DataEntryValidation.HourValid( DataCache.CurrentDateTime, View.Day, View.Month, View.Year, View.Hour, ref minute ) )
				{
					View.Hour = minute;
				}
				else
				{
					return; //do not move focus
				}
			}
			else if ( !String.IsNullOrEmpty( View.GetText( CheckInFieldEnum.Hour ) ) )
			{
				return; //do not move focus
			}

			isDateEdited = true;

			FocusShiftParameters focusShiftParameters = new FocusShiftParameters( key,
				CheckInFieldEnum.Day,
				CheckInFieldEnum.Hour,
				CheckInFieldEnum.Minute, true, true );

			MoveFocus( focusShiftParameters );
		}

		/// <summary>
		/// Acts only on Enter with valid miles, or on Backspace in an empty field. Enter recomputes
		/// distance and the estimate and clears check-in fuel, so fuel is entered again against the
		/// new estimate.
		/// </summary>
		public void HandleMilesOnCheckInTextBoxKey( Char key )
		{
			if ( ( IsForwardChar( key ) && DataEntryValidation.MilesValid( View.MilesOnCheckIn ) ) ||
				( IsBackChar( key ) && String.IsNullOrEmpty( View.MilesOnCheckIn ) ) )
			{
				if ( IsForwardChar( key ) )
				{
					int distance = SetDistanceField();

					SetIndicativeFuel( distance );

					if ( indicativeFuel > 0 )
					{
						// Shown as, for example, "+/- 4.5".
						View.FuelEstimate = "+/- " + indicativeFuel;
					}
					else
					{
						View.HideFuelEstimate();
					}

					View.FuelOnCheckIn = "";
				}

				// Forward goes to ConfirmDistance when SetDistanceField made it visible. Otherwise
				// it goes straight to check-in fuel and shows the fuel panels.
				FocusShiftParameters focusShiftParameters = new FocusShiftParameters( key,
					isTimeInput ? CheckInFieldEnum.Minute : CheckInFieldEnum.Nothing,
					CheckInFieldEnum.MilesOnCheckIn,
					View.IsConfirmDistanceVisible ? CheckInFieldEnum.ConfirmDistance : CheckInFieldEnum.FuelOnCheckIn, true, true );

				focusShiftParameters.AddForwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.Distance } );

				if ( !View.IsConfirmDistanceVisible )
				{
					focusShiftParameters.AddForwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.CheckOutFuel, CheckInPanelEnum.FuelReading } );
				}

				MoveFocus( focusShiftParameters );
			}
		}

		/// <summary>
		/// InvalidInput rejects only on Enter, so other keys also reach this code. "N" opens the
		/// damage screen. Any other accepted value marks the check-in ready and moves back to
		/// IsRefuelled, or forward with no new field.
		/// </summary>
		public void HandleConfirmDamageTextBoxKey( Char key )
		{
			if ( InvalidInput( CheckInFieldEnum.ConfirmDamage, key, new[] { "Y", "N" } ) == false )
			{
				IsDamageViewed = true;

				if ( View.ConfirmDamage == "N" )
				{
					isCheckInReady = false;

					View.NavigateToDamage();
				}
				else
				{
					isCheckInReady = true;

					FocusShiftParameters focusShiftParameters =
						new FocusShiftParameters( key,
							CheckInFieldEnum.IsRefuelled,
							CheckInFieldEnum.ConfirmDamage,
							CheckInFieldEnum.Nothing );

					MoveFocus( focusShiftParameters );
				}
			}
		}

		/// <summary>
		/// An accepted G, P or N becomes both preferences. Backspace returns to IsRefuelled and
		/// hides the preference and check-in panels; Enter shows the check-in panel.
		/// </summary>
		public void HandleFuelPreferenceTextBoxKey( Char key )
		{
			if ( InvalidInput( CheckInFieldEnum.FuelPreference, key, new[] { "G", "P", "N" } ) == false )
			{
				fuelPreferenceC = View.GetText( CheckInFieldEnum.FuelPreference );
				fuelPreferenceU = View.GetText( CheckInFieldEnum.FuelPreference );

				FocusShiftParameters focusShiftParameters =
					new FocusShiftParameters( key,
						CheckInFieldEnum.IsRefuelled,
						CheckInFieldEnum.ConfirmDamage,
						CheckInFieldEnum.Nothing, true, true );
				focusShiftParameters.AddBackwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.FuelPreference, CheckInPanelEnum.CheckIn } );
				focusShiftParameters.AddForwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.CheckIn } );

				isCheckInReady = true;

				MoveFocus( focusShiftParameters );
			}
		}

		/// <summary>
		/// On a forward key, SetFuelChargePreference2 may override refuelled. ShowFuelPreference
		/// then chooses between asking for a fuel preference (prefilled with fuelPreferenceU, not
		/// ready yet) and going to check-in (ready).
		/// </summary>
		public void HandleIsRefuelledTextBoxKey( Char key )
		{
			if ( InvalidInput( CheckInFieldEnum.IsRefuelled, key, new[] { "Y", "N" } ) == false )
			{
				refuelled = View.GetText( CheckInFieldEnum.IsRefuelled );

				if ( !IsBackChar( key ) )
				{
					SetFuelChargePreference2();
				}

				FocusShiftParameters focusShiftParameters =
					new FocusShiftParameters( key, CheckInFieldEnum.FuelOnCheckIn, CheckInFieldEnum.IsRefuelled, CheckInFieldEnum.FuelPreference, true, true );

				focusShiftParameters.AddBackwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.Refuel } );

				if ( ShowFuelPreference() )
				{
					focusShiftParameters.AddForwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.FuelPreference } );
					focusShiftParameters.DefaultValue = fuelPreferenceU;
					isCheckInReady = false;
				}
				else
				{
					focusShiftParameters.AddForwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.CheckIn } );
					focusShiftParameters.ForwardField = View.ConfirmDamageVisible ? CheckInFieldEnum.ConfirmDamage : CheckInFieldEnum.Nothing;
					isCheckInReady = true;
				}

				MoveFocus( focusShiftParameters );
			}
		}

		/// <summary>
		/// A value that fails validation is cleared and keeps focus, unless the key is Backspace.
		/// On a forward key the preference is computed, and the second step also runs when the
		/// preference question will not be asked.
		/// </summary>
		public void HandleFuelOnCheckInTextBoxKey( Char key )
		{
			if ( DataEntryValidation.FuelUsedValid( View.FuelOnCheckIn ) == false && IsBackChar( key ) == false )
			{
				View.FuelOnCheckIn = "";

				return; //do not move focus
			}

			if ( !IsBackChar( key ) )
			{
				SetFuelChargePreference();

				if ( !ShowFuelPreference() )
				{
					SetFuelChargePreference2();
				}
			}

			FocusShiftParameters focusShiftParameters =
					new FocusShiftParameters( key,
						View.IsConfirmDistanceVisible ? CheckInFieldEnum.ConfirmDistance : CheckInFieldEnum.MilesOnCheckIn,
						CheckInFieldEnum.FuelOnCheckIn,
						CheckInFieldEnum.Nothing );

			if ( !View.ConfirmDamageVisible )
			{
				focusShiftParameters.DefaultValue = "";
			}

			if ( !View.IsConfirmDistanceVisible )
			{
				focusShiftParameters.AddBackwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.Distance } );
			}

			// Without prepaid fuel, the refuel question comes next, prefilled with "?". With "P"
			// it is skipped: refuelled becomes "N" and the check-in is ready.
			if ( fuelPreferenceC != "P" )
			{
				focusShiftParameters.ForwardField = CheckInFieldEnum.IsRefuelled;
				focusShiftParameters.DefaultValue = "?";
				focusShiftParameters.AddForwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.Refuel } );
				focusShiftParameters.AddBackwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.CheckOutFuel, CheckInPanelEnum.FuelReading } );
			}
			else
			{
				focusShiftParameters.AddForwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.CheckIn } );
				isCheckInReady = true;
				refuelled = "N";
				focusShiftParameters.ForwardField = View.ConfirmDamageVisible ? CheckInFieldEnum.ConfirmDamage : CheckInFieldEnum.Nothing;
			}

			MoveFocus( focusShiftParameters );
		}

		/// <summary>
		/// The view's CheckConfirmInput decides whether this key may move on. Enter reveals the
		/// fuel panels; Backspace returns to miles and hides the distance panel.
		/// </summary>
		public void HandleConfirmDistanceTextBoxKey( Char key )
		{
			if ( View.CheckConfirmInput( key ) == false )
			{
				FocusShiftParameters focusShiftParameters =
					new FocusShiftParameters( key,
						CheckInFieldEnum.MilesOnCheckIn,
						CheckInFieldEnum.ConfirmDistance,
						CheckInFieldEnum.FuelOnCheckIn );

				focusShiftParameters.AddForwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.CheckOutFuel, CheckInPanelEnum.FuelReading } );
				focusShiftParameters.AddBackwardPanels( new CheckInPanelEnum[] { CheckInPanelEnum.Distance } );

				MoveFocus( focusShiftParameters );
			}
		}

		/// <summary>
		/// Keys other than Enter and Backspace never move focus.
		/// </summary>
		private void MoveFocus( FocusShiftParameters focusShiftParameters )
		{
			if ( IsForwardChar( focusShiftParameters.KeyPressed ) )
			{
				MoveForward( focusShiftParameters );
			}
			else if ( IsBackChar( focusShiftParameters.KeyPressed ) )
			{
				MoveBackward( focusShiftParameters );
			}
		}

		/// <summary>
		/// BackwardField Nothing keeps focus in place. Otherwise the check-in stops being ready,
		/// and the panels shown on the forward step are hidden.
		/// </summary>
		private void MoveBackward( FocusShiftParameters focusShiftParameters )
		{
			if ( focusShiftParameters.BackwardField != CheckInFieldEnum.Nothing )
			{
				isCheckInReady = false;

				View.SetFocus( focusShiftParameters.BackwardField, focusShiftParameters.BackwardSelectAll );

				View.HidePanels( focusShiftParameters.BackwardPanels );
			}
		}

		/// <summary>
		/// Panels are shown even when focus stays. With no forward field, focus is reset on the
		/// current field if it has text. A DefaultValue of null leaves the target text unchanged,
		/// while "" clears it.
		/// </summary>
		private void MoveForward( FocusShiftParameters focusShiftParameters )
		{
			View.ShowPanels( focusShiftParameters.ForwardPanels );

			if ( focusShiftParameters.ForwardField == CheckInFieldEnum.Nothing )
			{
				if ( View.GetText( focusShiftParameters.CurrentField ) != "" )
				{
					View.SetFocus( focusShiftParameters.CurrentField, false );
				}
			}
			else if ( focusShiftParameters.Mandatory == false || View.GetText( focusShiftParameters.CurrentField ) != "" )
			{
				View.SetFocus( focusShiftParameters.ForwardField, focusShiftParameters.ForwardSelectAll );

				if ( focusShiftParameters.DefaultValue != null )
				{
					View.SetText( focusShiftParameters.ForwardField, focusShiftParameters.DefaultValue );
				}
			}
		}

		private static Boolean IsBackChar( Char key )
		{
			return ( Settings.KeyMappings.IsBackspaceChar( key ) );
		}

		private static Boolean IsForwardChar( Char key )
		{
			return ( Settings.KeyMappings.IsEnterChar( key ) );
		}

		/// <summary>
		/// Only Enter is checked, and the match ignores case ("y" matches "Y"). A bad value is
		/// cleared and true is returned, so the caller keeps focus.
		/// </summary>
		private Boolean InvalidInput( CheckInFieldEnum checkInField, Char key, String[] validValues )
		{
			String value = View.GetText( checkInField ).ToUpper();

			if ( Settings.KeyMappings.IsEnterChar( key ) )
			{
				for ( int i = 0; i < validValues.Length; i++ )
				{
					if ( value == validValues[ i ] )
					{
						return ( false );
					}
				}

				View.SetText( checkInField, "" );

				return true;
			}

			return ( false );
		}

		/// <summary>
		/// Function keys ignore case. It returns false for any key it does not handle, so the
		/// caller can treat it as ordinary input.
		/// </summary>
		public Boolean OnKeyPress( Char key )
		{
			switch ( key.ToString().ToUpper()[ 0 ] )
			{
				case 'A':
					if ( !isCollection )
					{
						// Passes the old isTimeInput inverted, then stores it, so each press
						// switches the time fields on or off.
						View.ConfigureDateTimeFields( !isTimeInput, !isTimeInput, dropOffDate );
						isTimeInput = !isTimeInput;
					}
					break;

				case 'B':
					// Check-in goes ahead when ready, or when damage has been viewed and miles and
					// fuel are both valid. Then, in order: unviewed existing damage, unknown
					// product statuses and unconfirmed damage each redirect before processing.
					if ( isCheckInReady || ( IsDamageViewed && DataEntryValidation.MilesValid( View.MilesOnCheckIn ) && DataEntryValidation.FuelUsedValid( View.FuelOnCheckIn ) ) )
					{
						if ( RentalAgreement.RAVehicle.ExistingDamageFlag == "Y" && !IsDamageViewed )
						{
							// Marked as viewed before navigating, so the next 'B' goes past this
							// step.
							IsDamageViewed = true;

							//There is existing damage and user hasn't been to the damage screen to view this
							View.NavigateToDamage();
						}
						else if ( RentalAgreement.CounterProducts.ContainsUnknownStatuses )
						{
							View.NavigateToCounterProducts();
						}
						else
						{
							Boolean importableDamageAcknowledged = View.ConfirmDamageVisible && View.ConfirmDamage == "Y";

							if ( !IsDamageViewed && !importableDamageAcknowledged )
							{
								//Display the damage notice screen
								View.ShowDamageConfirm();
							}
							else
							{
								//Proceed as normal
								ProcessCheckinOption();
							}
						}
					}
					break;

				case 'C':
					IsDamageViewed = true;
					View.NavigateToDamage();
					break;

				case 'D':
					if ( RentalAgreement.CounterProducts.Count > 0 )
					{
						View.NavigateToCounterProducts();
					}
					break;

				default:
					return ( false );
			}
			return ( true );
		}

		/// <summary>
		/// On a collection check-in, the first call opens the collection fee screen and sets
		/// showCollection. A later call sends the message, prints, and opens the summary.
		/// </summary>
		public void ProcessCheckinOption()
		{
			try
			{
				if ( isCollection && !showCollection && DataCache.CurrentProcess == DataCache.CurrentProcessEnum.CollectionCheckIn )
				{
					showCollection = true;

					View.NavigateToCollectionFee();
				}
				else
				{
					SendCheckInMessage();

					PrintReceipt();

					View.NavigateToChargesSummary();
				}
			}
			catch ( BasePearlException processCheckinOptionException )
			{
				// Wraps the BasePearlException with this method's name.
				throw new BasePearlException( "Error - ProcessCheckinOption : ", processCheckinOptionException );
			}
		}

		private void SendCheckInMessage()
		{
			try
			{
				// Collections and edited dates take the view's date fields; otherwise dropOffDate
				// is used.
				Boolean isDateChanged = isCollection || isDateEdited;	//if date picker was used then of course the date was edited

				String dateInputString = isDateChanged ? BuildDateInputString() : CheckInRequest.BuildDateInputString( dropOffDate );

				// ciFuel may already hold the indicative estimate set by SetFuelChargePreference2.
				CheckInData checkInData = CheckInDataBuilder.BuildCheckInMessage( RentalAgreement, View.MilesOnCheckIn, fuelPreferenceC, fuelPreferenceU, refuelled, ciFuel, isDateChanged, dateInputString );

				RentalAgreement.CheckIn( checkInData );
			}
			catch ( BasePearlException sendCheckInMessageException )
			{
				throw new BasePearlException( sendCheckInMessageException.Message, sendCheckInMessageException );
			}
		}

		private void PrintReceipt()
		{
			// Prints only for users allowed the receipt printer and only when the check-in result
			// has a non-empty script; DataCache records that a receipt was printed.
			if ( Settings.CurrentUser.CanUseFunction( UsersAvailableFunction.ReceiptPrinter ) &&
				( !CommonFunctions.IsEmptyString( RentalAgreement.CheckInData.PrinterScript ) ) )
			{
				Printer.Print( RentalAgreement.CheckInData.PrinterScript );

				DataCache.IsReceiptPrinted = true;
			}
		}

		private String BuildDateInputString()
		{
			return CheckInRequest.BuildDateInputString( View.Year, View.Month, View.Day, View.Hour, View.Minute );
		}

		private Boolean ShowFuelPreference()
		{
			// Also refreshes ciFuel from the view as a side effect.
			ciFuel = CommonFunctions.GetDoubleValue( View.FuelOnCheckIn );

			// True only for an "RA" document with some fuel returned, distance under the fuel
			// range, refuelled "N" and a preference other than "P".
			return ( RentalAgreement.DocumentType == DOCTYPE_RENTAL && ciFuel > 0 && calculatedDistance < maxDistance && View.IsRefuelled == "N" && fuelPreferenceU != "P" );
		}

		private int SetDistanceField()
		{
			int distance;
			Boolean over = false;

			if ( View.MilesOnCheckIn != "" )
			{
				// Example: a reading of 12450 against check-out mileage of 12300 gives 150.
				distance = CommonFunctions.GetIntValue( View.MilesOnCheckIn ) - CommonFunctions.GetIntValue( RentalAgreement.RAVehicle.CheckOutMileage );

				View.SetText( CheckInFieldEnum.Distance, distance.ToString() );

				calculatedDistance = distance;

				if ( rentalDays != -1 )
				{
					// This local limit is the daily allowance times rental days, for example 500 *
					// 2 = 1000; it is separate from the fuel-range field of the same name.
					int maxDistance = maxDayDistance * rentalDays;

					if ( distance < 0 || distance > maxDistance )
					{
						over = true;
					}
				}

				// The view shows the confirm prompt when the distance is negative or over the
				// limit.
				View.ShowConfirmText( over );
			}
			else
			{
				throw new CheckInException( "Cannot calculate distance without Miles driven", null );
			}

			return distance;
		}

		/// <summary>
		/// Reset to 0, so a negative distance, or one at or beyond the fuel range (including a
		/// range of 0), leaves no estimate.
		/// </summary>
		private void SetIndicativeFuel( int distance )
		{
			indicativeFuel = 0;

			double dist = distance;

			double maxDist = maxDistance;

			double fuel = coFuel;

			if ( distance >= 0 && distance < maxDistance )
			{
				// The estimate is fuel at check-out minus fuel burned, in eighths: distance over
				// the check-out fuel's range scaled to that fuel. The "* 2D / 2D" leaves the value
				// unchanged. Example: coFuel 6, maxDistance 300, distance 75 gives 6 - 1.5 = 4.5.
				indicativeFuel = ( fuel - ( dist * fuel / maxDist ) ) * 2D / 2D;

				// Rounds down to the nearest half eighth: 4.7 gives 4.5 and 4.3 gives 4.0.
				double result = Math.Floor( indicativeFuel );
				double remainder = indicativeFuel - result;

				if ( remainder >= 0.5 )
				{
					result += 0.5;
				}

				indicativeFuel = result;
			}
		}

		/// <summary>
		/// The difference is the eighths used; check-out 6 and check-in 4 give 2. More fuel
		/// returned, or an "NR" document, sets only fuelPreferenceU to "G". Prepaid fuel used
		/// beyond fsoReversal leaves both preferences unchanged.
		/// </summary>
		private void SetFuelChargePreference()
		{
			ciFuel = CommonFunctions.GetDoubleValue( View.FuelOnCheckIn );

			double difference = coFuel - ciFuel;

			if ( difference < 0 || RentalAgreement.DocumentType == DOCTYPE_NON_RENTAL )
			{
				fuelPreferenceU = "G";
			}
			else if ( fuelPreferenceC != "P" || ( fuelPreferenceC == "P" && difference <= fsoReversal ) )
			{
				// Example: estimate 4.5, check-in 4 and range 1 give 3.5 to 5, which contains 4.5.
				// With 2 used and fuelChargeMeasure at least 2, the result is "N".
				if ( ( indicativeFuel > 0 && difference <= fuelChargeMeasure ) && CheckinFuelWithinRangeOfIndicative( indicativeFuel, ciFuel, fuelChargeRange ) )
				{
					fuelPreferenceC = "N";
					fuelPreferenceU = "N";
				}
				else
				{
					fuelPreferenceC = "G";
					fuelPreferenceU = "G";
				}
			}
		}

		/// <summary>
		/// Refuelled falls back to "N" unless the view holds Y or N. Yes without prepaid fuel
		/// charges "G". A full tank reading close to a lower estimate swaps in the estimate.
		/// Distance over one day's maximum, or fuel above the estimate, marks the car as refuelled.
		/// </summary>
		private void SetFuelChargePreference2()
		{
			refuelled = CommonFunctions.IsValidYOrN( View.IsRefuelled ) ? View.IsRefuelled : "N";

			int distance = CommonFunctions.GetIntValue( View.GetText( CheckInFieldEnum.Distance ) );

			ciFuel = CommonFunctions.GetDoubleValue( View.FuelOnCheckIn );

			if ( refuelled == "Y" && fuelPreferenceU != "P" && RentalAgreement.FuelOption != "P" )
			{
				fuelPreferenceC = "G";
				fuelPreferenceU = "G";
			}
			else if ( refuelled == "N" && CommonFunctions.IsZero( indicativeFuel ) == false && CommonFunctions.IsEqualTo( ciFuel, FULL_TANK ) &&
				indicativeFuel < FULL_TANK && CheckinFuelWithinRangeOfIndicative( indicativeFuel, ciFuel, fuelChargeRange ) )
			{
				// Example: check-in 8, estimate 7.5 and range 1 send 7.5.
				ciFuel = indicativeFuel; //Use Indicative Fuel instead because it is between check in fuel +- fuelchargerange and pool has gone down.
				fuelPreferenceU = "N";
			}
			else if ( distance > Settings.MaxDayDistance || ciFuel > indicativeFuel )
			{
				refuelled = "Y";
			}
		}

		/// <summary>
		/// Both bounds are inclusive, so an estimate exactly the tolerance away still counts as
		/// within range.
		/// </summary>
		private Boolean CheckinFuelWithinRangeOfIndicative( double indicativeFuel, double checkInFuel, double fuelChargeRangeTolerance )
		{
			return indicativeFuel >= checkInFuel - fuelChargeRangeTolerance && indicativeFuel <= checkInFuel + fuelChargeRangeTolerance;
		}
	}
}
