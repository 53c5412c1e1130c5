/*
 * Contract for fuel and distance calculations during check-in. Callers set the check-in mileage to
 * get a distance, and can work out rental days, default and per-user fuel preferences, and
 * indicative fuel. Yes/no checks report an invalid distance and whether a fuel preference or
 * refuel question is needed. Results are read-only properties, such as distance, fuel used,
 * check-out fuel, ranges and fuel fraction. Check-in fuel and the refuelled answer can also be
 * set.
 */
using System;

namespace WM5Pearl.PearlUserControls.CheckIn
{
    public interface IFuelOptionsCalculator
    {
        //Methods
        bool IfDistanceNegativeOrExceedsMaximum();
        void CalculateRentalDays();
        void SetCheckInMilesAndCalculateDistance(int checkInMiles);
        void SetFuelChargePreferenceDefaults();
        void CalculateFuelChargePreferencesForUser();
        void SetFuelPreferenceValues(string foValue);
        void CalculateAndSetIndicativeFuel();
        bool UserFuelPreferenceRequired();
        bool UserRefuelQuestionRequired();

        //Properties
        double CheckInFuel { get; set; }
        int MilesOnCheckIn { get; }

        string Refuelled { get; set; }
        string FuelPreferenceC { get; }
        string FuelPreferenceU { get; }

        double IndicativeFuel { get; }

        int RentalDays { get; }
        int CalculatedDistance { get; }
        double FuelUsed { get; }
        double CheckOutFuel { get; }
        int DayRange { get; }
        int Range { get; }
        int FuelFraction { get; }
    }
}
