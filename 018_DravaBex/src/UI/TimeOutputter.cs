/*
 * Formats a millisecond duration as hours and minutes, minutes and seconds, or seconds alone,
 * choosing the largest unit that reaches 1.
 */
using System;

namespace DravaBex.UI
{
    public class TimeOutputter
    {
        public static string RenderTime(long milliseconds)
        {
            double seconds = milliseconds / 1000.0;
            double mins = seconds / 60;
            double hours = mins / 60;

            if (hours >= 1)
                return Render(hours, mins, "h", "m", false, true);
            if (mins >= 1)
                return Render(mins, seconds, "m", "s", true, true);
            return Render(seconds, "s", true);
        }

        private static string Render(double item1, double item2, 
            string unit1, string unit2,
            bool max59_1, bool max59_2 )
        {
            double item1Whole = Math.Floor(item1);
            // The remainder of the smaller unit after the whole larger ones. For 125000 ms, mins
            // is 2.083 and seconds 125, so the remainder is 125 - 120 = 5 and the result is "2m
            // 5s".
            double item2Remaining = (item2 - item1Whole * 60);
            return Render(item1Whole, unit1, max59_1) + " " +
                   Render(item2Remaining, unit2, max59_2);
        }

        private static string Render(double item, string unit, bool max59)
        {
            // Rounds up, so 0.2 s shows as "1s". The cap turns a value such as 59.5, which rounds
            // up to 60, into 59.
            int displayNum = (int)Math.Ceiling(item);
            if (max59)
                displayNum = Math.Min(59, displayNum);
            return string.Format("{0}{1}", displayNum, unit);
        }
    }
}
