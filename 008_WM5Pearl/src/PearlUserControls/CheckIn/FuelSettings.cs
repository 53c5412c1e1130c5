/*
 * Holds the branch fuel thresholds that FuelOptionsCalculator reads when it checks check-in
 * distance and decides refuel questions and fuel charge preferences; its fuel amounts are compared
 * against levels counted in eighths of a tank.
 */
namespace WM5Pearl.PearlUserControls.CheckIn
{
	public class FuelSettings
	{
		/// <summary>
		/// Exposed as DayRange; multiplied by rental days it gives the largest allowed distance,
		/// e.g. 400 over 3 days flags anything above 1200 or below zero.
		/// </summary>
		private int maxDayDistance;
		private int fuelChargeMeasure;
		private double fuelChargeRange;
		private double fuelServOptionReversal;
		/// <summary>
		/// Zero makes the calculator ask the refuel question without the tolerance and distance
		/// checks, once the earlier rental and fuel checks pass.
		/// </summary>
		private int minRefuelDistance;
		private double refuelTolerance;

		public int DayRange
		{
			get { return maxDayDistance; }
			set { maxDayDistance = value; }
		}

		public int FuelChargeMeasure
		{
			get { return fuelChargeMeasure; }
			set { fuelChargeMeasure = value; }
		}

		public double FuelChargeRange
		{
			get { return fuelChargeRange; }
			set { fuelChargeRange = value; }
		}

		public double FuelServOptionReversal
		{
			get { return fuelServOptionReversal; }
			set { fuelServOptionReversal = value; }
		}

		public int MinRefuelDistance
		{
			get { return minRefuelDistance; }
			set { minRefuelDistance = value; }
		}

		public double RefuelTolerance
		{
			get { return refuelTolerance; }
			set { refuelTolerance = value; }
		}

		public FuelSettings(int maxDayDistance, int fuelChargeMeasure, double fuelChargeRange, 
			double fuelServOptionReversal, int minRefuelDistance, double refuelTolerance)
		{
			this.maxDayDistance = maxDayDistance;
			this.fuelChargeMeasure = fuelChargeMeasure;
			this.fuelChargeRange = fuelChargeRange;
			this.fuelServOptionReversal = fuelServOptionReversal;
			this.minRefuelDistance = minRefuelDistance;
			this.refuelTolerance = refuelTolerance;
		}
	}
}
