/*
 * Wraps another fuel-options calculator and forwards every property read, property write and
 * method call to it unchanged, writing a trace line to a text writer around each one. The wrapped
 * instance holds all the calculation and state, and this class only observes it, so it can stand
 * wherever the interface is expected. Each method logs a start line, delegates, then logs a finish
 * line. Several finish lines read the wrapped calculator's properties again to show what the call
 * changed.
 */
using System;
using System.IO;

namespace WM5Pearl.PearlUserControls.CheckIn
{
    /// <summary>
    /// Implements the same interface as the object it wraps, so it can be layered in without
    /// callers noticing, and keeps no state beyond the two references.
    /// </summary>
    public class FuelOptionsCalculatorLogger : IFuelOptionsCalculator
    {
        /// <summary>
        /// The calculator that does the real work. It is not null-checked, so a null here only
        /// fails at the first forwarded member.
        /// </summary>
        private IFuelOptionsCalculator mainInstance;
        /// <summary>
        /// Receives every trace line. Nothing here flushes or disposes it, so whoever owns the
        /// writer controls both.
        /// </summary>
        private TextWriter streamWriter;

        /// <summary>
        /// The constructor writes at once, so a null writer throws a NullReferenceException here
        /// rather than at a later call.
        /// </summary>
        public FuelOptionsCalculatorLogger(IFuelOptionsCalculator mainInstance, TextWriter streamWriter)
        {
            this.mainInstance = mainInstance;
            this.streamWriter = streamWriter;
            streamWriter.WriteLine("Call: FuelOptionsCalculatorLogger() complete");
        }

        public double FuelUsed
        {
            // Each getter reads the wrapped property twice, once for the log line and once for the
            // return value, so a property that recomputes on every read may log a different value
            // from the one returned.
            get { streamWriter.WriteLine("Get: FuelUsed={0}", mainInstance.FuelUsed); return mainInstance.FuelUsed; }
        }

        public int FuelFraction
        {
            get { streamWriter.WriteLine("Get: FuelFraction={0}", mainInstance.FuelFraction); return mainInstance.FuelFraction; }
        }

        public double CheckInFuel
        {
            get { streamWriter.WriteLine("Get: CheckInFuel={0}", mainInstance.CheckInFuel); return mainInstance.CheckInFuel; }
            // The incoming value is logged before it is forwarded, so the trace shows the write
            // even if the wrapped setter then throws.
            set { streamWriter.WriteLine("Set: CheckInFuel={0}", value); mainInstance.CheckInFuel = value; }
        }

        public double CheckOutFuel
        {
            get { streamWriter.WriteLine("Get: CheckOutFuel={0}", mainInstance.CheckOutFuel); return mainInstance.CheckOutFuel; }
        }

        public string FuelPreferenceC
        {
            get { streamWriter.WriteLine("Get: FuelPreferenceC={0}", mainInstance.FuelPreferenceC); return mainInstance.FuelPreferenceC; }
        }

        public string FuelPreferenceU
        {
            get { streamWriter.WriteLine("Get: FuelPreferenceU={0}", mainInstance.FuelPreferenceU); return mainInstance.FuelPreferenceU; }
        }

        public double IndicativeFuel
        {
            get { streamWriter.WriteLine("Get: IndicativeFuel={0}", mainInstance.IndicativeFuel); return mainInstance.IndicativeFuel; }
        }

        public int Range
        {
            // The log label here is MaxDistance, not Range, so searching the trace for the
            // property name will not find it. DayRange likewise logs as MaxDayDistance.
            get { streamWriter.WriteLine("Get: MaxDistance={0}", mainInstance.Range); return mainInstance.Range; }
        }

        public int DayRange
        {
            get { streamWriter.WriteLine("Get: MaxDayDistance={0}", mainInstance.DayRange); return mainInstance.DayRange; }
        }

        public string Refuelled
        {
            get { streamWriter.WriteLine("Get: Refuelled={0}", mainInstance.Refuelled); return mainInstance.Refuelled; }
            set { streamWriter.WriteLine("Set: Refuelled={0}", value); mainInstance.Refuelled = value; }
        }

        public int RentalDays
        {
            get { streamWriter.WriteLine("Get: RentalDays={0}", mainInstance.RentalDays); return mainInstance.RentalDays; }
        }

        public int MilesOnCheckIn
        {
            get { streamWriter.WriteLine("Get: MilesOnCheckIn={0}", mainInstance.MilesOnCheckIn); return mainInstance.MilesOnCheckIn; }
        }

        public int CalculatedDistance
        {
            get { streamWriter.WriteLine("Get: CalculatedDistance={0}", mainInstance.CalculatedDistance); return mainInstance.CalculatedDistance; }
        }

        public bool IfDistanceNegativeOrExceedsMaximum()
        {
            // The start and finish lines bracket the call. If the wrapped method throws, the
            // finish line is never written, which leaves the failing call as the last start line
            // in the trace.
            streamWriter.WriteLine("Call: IfDistanceNegativeOrExceedsMaximum(). Start.");
            bool result = mainInstance.IfDistanceNegativeOrExceedsMaximum();
            streamWriter.WriteLine("Call: IfDistanceNegativeOrExceedsMaximum(). Finish. Result={0}", result);
            return result;
        }

        public void SetCheckInMilesAndCalculateDistance(int checkInMiles)
        {
            // Logged under the name CalculateDistance. The finish line reads CalculatedDistance
            // back from the wrapped calculator to show the call's result.
            streamWriter.WriteLine("Call: CalculateDistance({0}). Start.", checkInMiles);
            mainInstance.SetCheckInMilesAndCalculateDistance(checkInMiles);
            streamWriter.WriteLine("Call: CalculateDistance({0}). Finish. Result={1}", checkInMiles, mainInstance.CalculatedDistance);
        }

        public void CalculateRentalDays()
        {
            streamWriter.WriteLine("Call: CalculateRentalDays(). Start.");
            mainInstance.CalculateRentalDays();
            streamWriter.WriteLine("Call: CalculateRentalDays(). Finish.");
        }

        public void SetFuelPreferenceValues(string foValue)
        {
            // The argument foValue itself is not logged, only the two preference strings before
            // and after, so the trace shows the effect but not the input.
            streamWriter.WriteLine("Call: SetFuelPreferenceValues(). Starting Values fpu={0}, fpc={1}", mainInstance.FuelPreferenceU, mainInstance.FuelPreferenceC);
            mainInstance.SetFuelPreferenceValues(foValue);
            streamWriter.WriteLine("Call: SetFuelPreferenceValues(). Finishing Values fpu={0}, fpc={1}", mainInstance.FuelPreferenceU, mainInstance.FuelPreferenceC);
        }

        public void CalculateAndSetIndicativeFuel()
        {
            // Logged as SetIndicativeFuel. Comparing the starting and finishing values shows what
            // the calculation changed.
            streamWriter.WriteLine("Call: SetIndicativeFuel(). Starting value={0}", mainInstance.IndicativeFuel);
            mainInstance.CalculateAndSetIndicativeFuel();
            streamWriter.WriteLine("Call: SetIndicativeFuel(). Finishing value={0}", mainInstance.IndicativeFuel);
        }

        public void SetFuelChargePreferenceDefaults()
        {
            // Logged as SetFuelChargePreference, while CalculateFuelChargePreferencesForUser below
            // logs as SetFuelChargePreference2. Both record the two preference strings before and
            // after the call.
            streamWriter.WriteLine("Call: SetFuelChargePreference(). Start Values = fpu={0}, fpc={1}", mainInstance.FuelPreferenceU, mainInstance.FuelPreferenceC);
            mainInstance.SetFuelChargePreferenceDefaults();
            streamWriter.WriteLine("Call: SetFuelChargePreference(). Finishing Values = fpu={0}, fpc={1}", mainInstance.FuelPreferenceU, mainInstance.FuelPreferenceC);
        }

        public void CalculateFuelChargePreferencesForUser()
        {
            streamWriter.WriteLine("Call: SetFuelChargePreference2(). Starting Values: fpu={0} fpc={1}", mainInstance.FuelPreferenceU, mainInstance.FuelPreferenceC);
            mainInstance.CalculateFuelChargePreferencesForUser();
            streamWriter.WriteLine("Call: SetFuelChargePreference2(). Finishing Values: fpu={0} fpc={1}", mainInstance.FuelPreferenceU, mainInstance.FuelPreferenceC);
        }

        public bool UserFuelPreferenceRequired()
        {
            streamWriter.WriteLine("Call: UserFuelPreferenceRequired(). Started.");
            // The wrapped result is returned unchanged, so the logging adds no decision of its
            // own.
            bool result = mainInstance.UserFuelPreferenceRequired();
            streamWriter.WriteLine("Call: UserFuelPreferenceRequired(). Finishing Value: IsRequired={0}", result);
            return result;
        }

        public bool UserRefuelQuestionRequired()
        {
            streamWriter.WriteLine("Call: UserRefuelQuestionRequired(). Started.");
            bool result = mainInstance.UserRefuelQuestionRequired();
            streamWriter.WriteLine("Call: UserRefuelQuestionRequired(). Finishing Value: IsRequired={0}", result);
            return result;
        }
    }
}
