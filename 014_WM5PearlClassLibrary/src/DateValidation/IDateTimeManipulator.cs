/*
 * Sets or compares one date component: IsValid range-checks it, Change applies it,
 * SameDateComponentAs compares it with a date.
 */
using System;

namespace WM5PearlClassLibrary.DateValidation
{
    interface IDateTimeManipulator
    {
        bool IsValid { get; }
        DateTime Change( DateTime original );
        bool SameDateComponentAs(DateTime date);
    }
}
