/*
 * Applies the required month in DataEntryValidation's date search; only values 1 to 12 are valid.
 */
using System;

namespace WM5PearlClassLibrary.DateValidation
{
    class MonthManipulator : DateTimeManipulatorBase 
    {
        public MonthManipulator(int requiredValue) : base( requiredValue )
        {
        }

        public override bool IsValid
        {
            get
            {
                return (requiredValue > 0) && ( requiredValue <= 12 );
            }
        }

        public override DateTime Change(DateTime original)
        {
            // Keeps the day and time, so month 4 on a date with day 31 throws
            // ArgumentOutOfRangeException, which ChangeToGetValidDate catches and skips.
            return new DateTime(original.Year, requiredValue, original.Day, original.Hour, original.Minute, original.Second);
        }

        protected override int GetDateComponentFrom(DateTime date)
        {
            return date.Month;
        }
    }
}
