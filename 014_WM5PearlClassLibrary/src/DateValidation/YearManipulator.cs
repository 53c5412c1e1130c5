/*
 * Date manipulator for the year component.
 */
using System;

namespace WM5PearlClassLibrary.DateValidation
{
    internal class YearManipulator : DateTimeManipulatorBase
    {
        public YearManipulator(int requiredValue) : base(requiredValue)
        {
        }

        public override DateTime Change(DateTime original)
        {
            // Month, day and time are kept, but milliseconds and DateTimeKind are not carried
            // over. Moving 29 February into a non-leap year throws ArgumentOutOfRangeException.
            return new DateTime(this.requiredValue, original.Month, original.Day, original.Hour, original.Minute, original.Second);
        }

        public override bool IsValid
        {
            get
            {
                // The accepted range is 2006 to 2100 inclusive.
                return ((this.requiredValue > 2005) && (this.requiredValue <= 2100));
            }
        }

        protected override int GetDateComponentFrom(DateTime date)
        {
            return date.Year;
        }
    }
}
