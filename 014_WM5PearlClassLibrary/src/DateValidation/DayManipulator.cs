/*
 * Replaces the day of month in a date with a fixed required value; validity only checks the 1–31
 * range.
 */
using System;

namespace WM5PearlClassLibrary.DateValidation
{
    class DayManipulator : DateTimeManipulatorBase
    {
        public DayManipulator(int requiredValue) : base(requiredValue) {}
        public override DateTime Change(DateTime original)
        {
            // Keeps year, month and time to the second; day 31 on an April date throws
            // ArgumentOutOfRangeException.
            return new DateTime(original.Year, original.Month, requiredValue, original.Hour, original.Minute, original.Second);
        }

        public override bool IsValid
        {
            get { return requiredValue > 0 && requiredValue <= 31; }
        }

        protected override int GetDateComponentFrom(DateTime date)
        {
            return date.Day;
        }
    }
}
