using System;
using WM5PearlClassLibrary;
using VelreNexUtilities;


namespace WM5Pearl.PearlUserControls.CheckIn
{
	/// <summary>
	/// FuelOptionsCalculator encapsulates elements of the rental agreement pertinent to 
	/// calculating distance travelled and subsequent determination of the fuel charge 
	/// preferences. The Fuel charge preferences are carried on to the checkout server so that
	/// the correct fuel charges/credits are applied in accordance with Branch rules or 
	/// user preference.   
	/// </summary>
	public class FuelOptionsCalculator : IFuelOptionsCalculator
	{
		#region Constants
		
		/// <summary>
		/// Fuel levels are counted in eighths of a tank, so 8 means full and 4 means half.
		/// </summary>
		private const double FULL_TANK = 8;
		private const string DOCTYPE_NON_RENTAL = "NR";
		private const string DOCTYPE_RENTAL = "RA";

		#endregion Constants

		#region Instance Variables/Constructor

		private readonly IRentalAgreement rentalAgreement;
		private readonly FuelSettings settings;
		private string fuelPreferenceC = "";
		private string fuelPreferenceU = "";
		private double checkInFuel = 0.0D;
		/// <summary>
		/// Stays at -1 until CalculateAndSetIndicativeFuel runs, after which it is 0 or higher.
		/// </summary>
		private double indicativeFuel = -1D;
		private string refuelled = "";
		private int rentalDays = 0;
		private int milesOnCheckIn;


		public FuelOptionsCalculator(IRentalAgreement rentalAgreement, FuelSettings settings)
		{
			this.rentalAgreement = rentalAgreement;
			this.settings = settings;
			Initialise();
		}

		#endregion Instance Variables/Constructor

		#region Properties

		/// <summary>
		/// A positive value means fuel was used. A negative value means the vehicle came back with
		/// more fuel than it left with.
		/// </summary>
		public double FuelUsed
		{
			get
			{
				return rentalAgreement.VehicleCheckOutFuel - checkInFuel;
			}
		}

		public int FuelFraction
		{
			get
			{
				return (int)FULL_TANK;
			}
		}

		public double CheckInFuel
		{
			get
			{
				return checkInFuel;
			}
			set
			{
				checkInFuel = value;
			}
		}

		public double CheckOutFuel
		{
			get
			{
				return rentalAgreement.VehicleCheckOutFuel;
			}
		}
		
		public string FuelPreferenceC
		{
			get
			{
				return fuelPreferenceC;
			}
		}
		
		public string FuelPreferenceU
		{
			get
			{
				return fuelPreferenceU;
			}
		}
		
		public double IndicativeFuel
		{
			get
			{
				return indicativeFuel;
			}
		}
		
		public int Range
		{
			get
			{
				return CalculateRange(rentalAgreement.VehicleKilosPerLitre, rentalAgreement.VehicleTankSize);
			}
		}

		public int DayRange
		{
			get
			{
				return settings.DayRange;
			}
		}
		
		public string Refuelled
		{
			get
			{
				return refuelled;
			}
			
			set
			{
				refuelled = value;
			}
		}
		
		public int RentalDays
		{
			get
			{
				return rentalDays;
			}
		}

		public int MilesOnCheckIn
		{
			get
			{
				return milesOnCheckIn;
			}
		}

		public int CalculatedDistance
		{
			get
			{
				return rentalAgreement.CalculatedDistance;
			}
		}

		#endregion // Properties

		/// <summary>
		/// This must run before IfDistanceNegativeOrExceedsMaximum. A result of -1 means there is
		/// no checkout time, and that skips the distance check.
		/// </summary>
		public void CalculateRentalDays()
		{
			if (rentalAgreement.CheckoutDateTime != "")
			{
				DateTime cktime = CommonFunctions.GetDateTime(rentalAgreement.CheckoutDateTime);
				
				TimeSpan span = (rentalAgreement.CalculatedCheckInDate.Subtract(cktime));

				// Only whole days are counted, and a rental shorter than a day counts as 1. For
				// example, 30 hours gives 1 and 50 hours gives 2.
				rentalDays = span.Days;
				if (rentalDays == 0)
				{
					rentalDays = 1;
				}
			}
			else
			{
				rentalDays = -1;
			}
		}

		/// <summary>
		/// This writes the distance back onto the rental agreement, and every later distance-based
		/// rule reads it from there.
		/// </summary>
		public void SetCheckInMilesAndCalculateDistance(int checkInMiles)
		{
			milesOnCheckIn = checkInMiles;
			rentalAgreement.CalculatedDistance = milesOnCheckIn - rentalAgreement.VehicleCheckOutMileage;			
		}

		/// <summary>
		/// Return true if the calculated distance is negative or the calculated distance is greater
		/// than the maximum permissible distance.
		/// N.B. The values to sustain the calculations are only available if the vehicle inspector
		/// has been run.  Therefore if rentalDays == -1 then no calculation will ensue. 
		/// </summary>
		public bool IfDistanceNegativeOrExceedsMaximum()
		{
			bool milDistExceeded = false;

			if (rentalDays != -1)
			{
				// For example, a DayRange of 500 over 3 rental days allows up to 1500.
				int MaxPermissibleDistance = DayRange * rentalDays;
				if (CalculatedDistance < 0 || CalculatedDistance > MaxPermissibleDistance)
				{
					milDistExceeded = true;
				}
			}

			return milDistExceeded;
		}

		public void SetFuelPreferenceValues(string foValue)
		{
			fuelPreferenceC = foValue;
			fuelPreferenceU = foValue;
		}

		public void CalculateAndSetIndicativeFuel()
		{
			// The value is 0 when the distance is negative or not below Range.
			indicativeFuel = (double)0;
			// For example, checkout fuel 6 over a range of 300 with 100 driven gives 6 - 6*(1/3) =
			// 4.
			if (CalculatedDistance >= 0 && CalculatedDistance < Range)
			{				
				double calcDistFloat = (double)CalculatedDistance;
				double rangeFloat = (double)Range;
				double chkOutFuelFloat = rentalAgreement.VehicleCheckOutFuel;
				
				// the fraction of max distance driven 
				double fractionalDist = calcDistFloat / rangeFloat;
			
				// the amount of fuel equivalent to the fraction of driven distance to maximum distance
				double fuelEquivToFractDist = chkOutFuelFloat * fractionalDist;
			
				// indicative fuel is checkout fuel - the fuel equiv to the fractional distance
				indicativeFuel = chkOutFuelFloat - fuelEquivToFractDist;

				// tenth requirement
				double indFloored = Math.Floor(indicativeFuel);
				// The fractional part is rounded down to a half. For example, 3.7 becomes 3.5 and
				// 3.4 becomes 3.
				double indActual = indicativeFuel - indFloored;

				if (indActual >= 0.5)
				{
					indFloored += 0.5d;
				}

				indicativeFuel = indFloored;
			}
		}

		public void SetFuelChargePreferenceDefaults()
		{
			// No Fuel Used Or Doc Type = NR
			if((FuelUsed < 0) || (rentalAgreement.DocumentType == DOCTYPE_NON_RENTAL))
			{
				fuelPreferenceU = "G";
			}
			else
			{
				// FuelOption (FOC) = P and FuelUsed <= FuelServOptionReversal OR FOC != P => ANY
				if((fuelPreferenceC != "P") || ((fuelPreferenceC == "P") && CommonFunctions.IsLessThanOrEqualTo(FuelUsed, settings.FuelServOptionReversal)))
				{
					// Fuel used < branch FuelChargeMeasure
					if(CommonFunctions.IsLessThanOrEqualTo(FuelUsed, settings.FuelChargeMeasure))
					{
						// sixth and tenth requirements
						if((!rentalAgreement.EzFuelApplies()) && CheckinFuelWithinRangeOfIndicative(indicativeFuel, checkInFuel, settings.FuelChargeRange))
						{
							fuelPreferenceC = "N";
							fuelPreferenceU = "N";
						}
						else
						{
							// checkin fuel is not within the indicative fuel range, so G
							fuelPreferenceC = "G";
							fuelPreferenceU = "G";
						}
					}
					else
					{
						// fuel used is more than the specified limit
						// tenth requirement
						fuelPreferenceC = "G";
						fuelPreferenceU = "G";
					}
				}// otherwise don't change the existing choice
			}
		}

		public void CalculateFuelChargePreferencesForUser()
		{
			string refuelled = "N";

			if(this.refuelled != "")
			{
				refuelled = this.refuelled;
			}
			else
			{
				// A non-short-circuit "|" is used, so both sides are evaluated. The result only
				// matters when no refuelled answer has already been set.
				if ((CalculatedDistance > Range) | (checkInFuel > indicativeFuel))
				{
					refuelled = "Y";
				}
			}
			
			this.refuelled = refuelled;
			
			// second requirement is in new method UserFuelPreferenceRequired
			if (this.refuelled == "Y" || rentalAgreement.EzFuelApplies())
			{
				fuelPreferenceC = "G";
				fuelPreferenceU = "G";
			}
		}

		public bool UserRefuelQuestionRequired()
		{
			// First requirement - check if this is actually a Rental or not.
			if (rentalAgreement.DocumentType != DOCTYPE_RENTAL)
			{
				// Then there's NO requirement for a refuel question
				return false;
			}

			//Sixth and Tenth requirements
			if (rentalAgreement.EzFuelApplies())
			{
				// No question is asked, and the branch fuelServiceOption is applied
				return (CommonFunctions.IsLessThanOrEqualTo(checkInFuel, rentalAgreement.VehicleCheckOutFuel));
			}
			

			// Fourth requirement - Fuel used is a non-negative value 
			if (CommonFunctions.IsGreaterThanOrEqualsZero(FuelUsed))
			{
				// Second requirement - fuel service cannot be reversed for current rental.
				if(fuelPreferenceU != "P")
				{
					// Fifth requirement - checkin fuel is within a distance of checkout fuel column
					if (settings.MinRefuelDistance == 0)
					{
						//Eleventh Requirement - NO min fuel distance set, so the question is required
						return true;
					}

					// Tolerance is measured in eighths either side of the checkout fuel.
					if (CheckInFuelWithinRangeOfCheckOfRefuelTolerance(checkInFuel, rentalAgreement.VehicleCheckOutFuel, settings.RefuelTolerance))
					{
						// Sixth requirement - Current mileage driven > The minimum mileage for checkin column
						if (CalculatedDistance > settings.MinRefuelDistance)
						{
							return false;
						}

						return true;
					}
				}
			}

			// Third requirement - EZFuel does not apply, Fuel used is positive and fuel service option
			// cannot be reversed, so no question is required
			return false;
		}

		public bool UserFuelPreferenceRequired()
		{
			// first requirement - check if this is actually a rental or not.
			if (rentalAgreement.DocumentType != DOCTYPE_RENTAL)
			{
				return false;
			}

			//sixth and tenth requirements
			if (rentalAgreement.EzFuelApplies())
			{
				//don't ask question, branch fuel service applies
				return false;
			}

			// Second requirement - Fuel used is a non-negative value
			if (CommonFunctions.IsGreaterThanOrEqualsZero(FuelUsed))
			{
				// Third requirement - refuelled is No
				if (refuelled == "N")
				{
					// Fourth requirement - distance driven is less than Range
					if (CalculatedDistance < Range)
					{
						// Fifth requirement - Fuel service preference cannot be reversed.
						if (fuelPreferenceU != "P")
						{
							// Sixth requirement - User Fuel preference is not P
							if (rentalAgreement.FuelOption != "P")
							{
								return true;
							}
						}
					}
				}
			}

			return false;
		}
		
		#region Private

		/// <summary>
		/// Both the branch and user preferences start from the fuel option on the agreement.
		/// </summary>
		private void Initialise()
		{
			fuelPreferenceC = rentalAgreement.FuelOption;
			fuelPreferenceU = rentalAgreement.FuelOption;
		}

		private static bool CheckinFuelWithinRangeOfIndicative(double indFuel, double ciFuel, double fuelChargeRangeTolerance)
		{
			bool rlts = false;

			rlts = (CommonFunctions.IsGreaterThanOrEqualTo(indFuel, (ciFuel - fuelChargeRangeTolerance))) 
				&& (CommonFunctions.IsLessThanOrEqualTo(indFuel, (ciFuel + fuelChargeRangeTolerance)));
			
			return rlts;
		}

		private static bool CheckInFuelWithinRangeOfCheckOfRefuelTolerance(double chkInFuel, double chkOutFuel, double refTolerance)
		{
			bool rlts = false;

			rlts = CommonFunctions.IsGreaterThanOrEqualTo(chkInFuel, (chkOutFuel - refTolerance)) 
				&& CommonFunctions.IsLessThanOrEqualTo(chkInFuel, (chkOutFuel + refTolerance));
			
			return rlts;
		}

		/// <summary>
		/// Range is the kilometres that the checkout fuel level can cover, cast down to a whole
		/// number. For example, 15 km/l with a 50 l tank at 4/8 gives 375.
		/// </summary>
		private int CalculateRange(double kilometresPerLitre, double vehicleTankSize)
		{
			int range = (int)(kilometresPerLitre * vehicleTankSize * (rentalAgreement.VehicleCheckOutFuel / FULL_TANK));
			return range;			
		}

		#endregion // Private
	}
}
