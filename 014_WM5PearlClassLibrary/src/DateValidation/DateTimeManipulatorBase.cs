/*
 * Base for adjusting one component of a date to a required integer. Subclasses supply which
 * component is read, how Change writes it, and whether the required value IsValid.
 * SameDateComponentAs compares the component read from a date with the stored required value.
 */
using System;

namespace WM5PearlClassLibrary.DateValidation
{
    internal abstract class DateTimeManipulatorBase : IDateTimeManipulator
    {
        protected readonly int requiredValue;

        internal DateTimeManipulatorBase(int requiredValue)
        {
            this.requiredValue = requiredValue;
        }

        public abstract DateTime Change(DateTime original);

        public abstract bool IsValid
        {
            get;
        }

        protected abstract int GetDateComponentFrom(DateTime date);

        public bool SameDateComponentAs(DateTime date)
        {
            return this.GetDateComponentFrom(date) == this.requiredValue;
        }
    }
}
