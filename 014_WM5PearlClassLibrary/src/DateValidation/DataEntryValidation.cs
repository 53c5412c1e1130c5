/*
 * Checks values typed on the check-in screens: date parts, hour and minute, mileage and fuel
 * readings, and whether a total is shown for a given document, contract and receipt type. Each
 * check parses strings and returns false instead of throwing on bad input, often also handing back
 * a zero-padded value through an out or ref parameter. DayValid builds day, month and year
 * manipulators and passes them to FindCorrectDate, which fits the entered parts into a window
 * running from about one month before the current date up to the current date.
 */
using System;
using System.Text.RegularExpressions;

namespace WM5PearlClassLibrary.DateValidation
{
    public class DataEntryValidation
    {
        /// <summary>
        /// Inputs are upper-cased before comparison, so these constants must stay in upper case for
        /// matching to be case-insensitive.
        /// </summary>
        private const string TYPE_CI_SPECIAL_RATE = "CHECKIN_SPECIALRATE";
        private const string TYPE_EXCHANGE = "VEX";
        private const string TYPE_NON_REVENUE = "NR";
        private const string TYPE_SPECIAL_RATE = "SPECIALRATE";


        /// <summary>
        /// Valid when the text parses to an int that DateTime accepts as a year (1 to 9999); null,
        /// empty, non-numeric or overflowing text returns false.
        /// </summary>
        public static bool YearValid( string year)
        {
            try
            {
                new DateTime(int.Parse(year), 1, 1, 0, 0, 0);
                return true;
            }
            catch(Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Year 2000 is only a vehicle for letting DateTime reject months outside 1 to 12; on
        /// success newVal is two digits, e.g. "3" gives "03", and on failure it is empty.
        /// </summary>
        public static bool MonthValid( string month, out string newVal )
        {
            try
            {
                int correctedMonth = int.Parse(month);
                new DateTime(2000, correctedMonth, 1, 0, 0, 0);
                newVal = correctedMonth.ToString().PadLeft(2,'0');
                return true;
            }
            catch (Exception)
            {
                newVal = "";
                return false;
            }
        }

        public static bool DayValid( DateTime currentDate, string day, string month, string year, ref string newDay, ref string newMonth, ref string newYear )
        {
            try
            {
                // Parse failures land in the catch and return false; the IsValid checks then
                // reject out-of-range components before any date search.
                DayManipulator dayManip = new DayManipulator( int.Parse( day ) );
                MonthManipulator monthManip = new MonthManipulator( int.Parse( month) );
                YearManipulator yearManip = new YearManipulator( int.Parse( year) );

                if ( !dayManip.IsValid || !monthManip.IsValid || !yearManip.IsValid )
                {
                    return false;
                }

                // With a current date on the 15th, one month back plus one day gives the 16th of
                // the previous month, cut to midnight; accepted dates run from there up to the
                // current moment.
                DateTime earliestDate = currentDate.AddMonths( -1 );

                earliestDate = earliestDate.AddDays( 1 ); // always one 'day' off because there is no such thing as month '0'..
                                                            // earliest date is never number of months - 1..
                earliestDate = new DateTime( earliestDate.Year, earliestDate.Month, earliestDate.Day );

                // Applied in this order, day first, so each later change works on the date
                // produced by the earlier ones.
                IDateTimeManipulator[] changes = new IDateTimeManipulator[]{ dayManip, monthManip, yearManip }; 
                return FindCorrectDate( earliestDate, currentDate, changes, ref newDay, ref newMonth, ref newYear );
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Starts from the last date at midnight and only changes components that differ from it;
        /// the ref strings are written only on success, so on false they keep their caller's
        /// values. Example: today is the 5th and day 28 of the previous month is typed; setting day
        /// 28 on the current date overshoots today, so the earliest-date candidate in the previous
        /// month is used, and the month change then keeps it.
        /// </summary>
        private static bool FindCorrectDate(DateTime earliest, DateTime last, IDateTimeManipulator[] changes, ref string day, ref string month, ref string year)
        {
            DateTime current = new DateTime(last.Year, last.Month, last.Day, 0, 0, 0);
            foreach(IDateTimeManipulator changeToMake in changes)
            {
                if (!changeToMake.SameDateComponentAs(last))
                {
                    // Candidates are tried in this order, the date built so far, then the earliest
                    // date, then the last date; the first one that lands inside the window is
                    // kept.
                    DateTime[] originalDates = new DateTime[] { current, earliest, last};
                    if (!ChangeToGetValidDate( earliest, last, changeToMake, originalDates, ref current ))
                    {
                        return false;
                    }
                }
            }

            ConvertToString( current, out day, out month, out year);
            return true;
        }

        private static bool ChangeToGetValidDate( DateTime earliest, DateTime last, IDateTimeManipulator changeToMake, DateTime[] originalDates, ref DateTime validDate )
        {
            foreach (DateTime original in originalDates)
            {
                try
                {
                    // Change throws when the component does not fit the candidate, e.g. day 31 on
                    // a 30-day month; that candidate is skipped.
                    DateTime datetimePossible = changeToMake.Change(original);
                    if (IsValid( earliest, last, datetimePossible))
                    {
                        validDate = datetimePossible;
                        return true;
                    }
                }
                catch(Exception)
                {
                    // Constructing an invalid date may throw out of range errors; carry on with the next candidate
                }
            }

            return false;
        }

        private static void ConvertToString(DateTime current, out string day, out string month, out string year)
        {
            day = FormatDayOrMonth(current.Day);
            month = FormatDayOrMonth(current.Month);
            year = FormatYear(current.Year);
        }

        private static bool IsValid(DateTime earliest, DateTime last, DateTime possible)
        {
            // Both ends are inclusive; last keeps its time of day while the earliest bound is at
            // midnight.
            return (possible >= earliest) && (possible <= last );
        }

        /// <summary>
        /// "{0:00}" pads to at least two digits, e.g. 7 gives "07"; longer values are not cut.
        /// </summary>
        public static string FormatDayOrMonth(int value)
        {
            return String.Format("{0:00}", value);
        }

        public static string FormatYear(int value)
        {
            // Pads to at least four digits, e.g. 999 gives "0999".
            return String.Format("{0:0000}", value);
        }

        /// <summary>
        /// Compares to the hour: minutes are dropped from the current time, so if the current time
        /// is 14:35, hour 14 on the same day passes and hour 15 fails. newHour is padded before the
        /// date is built, so it is set even when the date itself turns out invalid, as long as
        /// every part parsed.
        /// </summary>
        public static bool HourValid( DateTime currentDate, string day, string month, string year, string hour, ref string newHour )
        {
            try
            {
                int correctedDay = int.Parse( day );
                int correctedMonth = int.Parse( month );
                int correctedYear = int.Parse( year );
                int correctedHour = int.Parse( hour );


                newHour = String.Format( "{0:00}", correctedHour );

                DateTime dateToValidate = new DateTime( correctedYear, correctedMonth, correctedDay, correctedHour, 0, 0 );
                DateTime currentDateRounded = new DateTime( currentDate.Year, currentDate.Month, currentDate.Day, currentDate.Hour, 0, 0 );
                return ( dateToValidate <= currentDateRounded );
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false when any of the five parts fails to parse or they form no valid DateTime;
        /// newMinute is padded to two digits once all parts parse.
        /// </summary>
        public static bool MinuteValid( DateTime currentDate, string day, string month, string year, string hour, string minute, ref string newMinute )
        {
            try
            {
                int correctedDay = int.Parse( day );
                int correctedMonth = int.Parse( month );
                int correctedYear = int.Parse( year );
                int correctedHour = int.Parse( hour );
                int correctedMinute = int.Parse( minute );


                newMinute = String.Format( "{0:00}", correctedMinute );

                DateTime dateToValidate = new DateTime( correctedYear, correctedMonth, correctedDay, correctedHour, correctedMinute, 0 );
                DateTime currentDateRounded = new DateTime( currentDate.Year, currentDate.Month, currentDate.Day, currentDate.Hour, correctedMinute, 0 );
                return ( dateToValidate <= currentDateRounded );
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Zero is accepted; only negative values, non-numeric text, null and values beyond int
        /// range return false.
        /// </summary>
        public static bool MilesValid( string miles )
        {
            // not allowed negative mileage. Return false
            try
            {
                int value = int.Parse(miles);
                if ( value < 0 )
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool FuelUsedValid( string fuelUsed )
        {
            try
            {
                // A null fuelUsed throws on Trim and is caught as false; empty or all-space text
                // is rejected here before the pattern.
                if ( fuelUsed.Trim() == string.Empty )
                {
                    return false;
                }
                // do not remove parking brackets around the or statement to regex
                const string fuelRegex = @"^[0-8]$";
                // The half-step pattern accepts 0 to 8 with an optional ".0", or 0 to 7 with an
                // optional ".5": "4.5" and "8.0" pass, "8.5" fails; the whole-unit pattern accepts
                // a single digit 0 to 8 only.
                const string halfFuelRegex = @"^([0-8](\.0)?)$|^([0-7](\.5)?)$";

                Regex regex;
                // The half-step pattern is used only when Settings.FuelChargeRange equals 0.5 as
                // judged by CommonFunctions.IsEqualTo; any other setting uses the whole-unit
                // pattern.
                if ( VelreNexUtilities.CommonFunctions.IsEqualTo( (double)Settings.FuelChargeRange, 0.5 ) )
                {
                    regex = new Regex( halfFuelRegex );
                }
                else
                {
                    regex = new Regex( fuelRegex );

                }
                
                bool securityVarMatch = regex.IsMatch( fuelUsed );
                return securityVarMatch;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A total is shown only when neither the contract type nor the receipt type is a special
        /// rate and the document type is not NR; null arguments count as no match.
        /// </summary>
        public static bool IsTotalDisplayed(string docType, string conType, string recType)
        {
            return !IsSpecialRate(conType, recType) && !IsDocumentTypeNonRevenue(docType);			
        }

        public static bool IsDocumentTypeNonRevenue(string docType)
        {
            return (docType != null && docType.ToUpper().Equals(TYPE_NON_REVENUE));
        }

        public static bool IsReceiptTypeSpecialRate(string recType)
        {
            return (recType != null && (recType.ToUpper().Equals(TYPE_SPECIAL_RATE) || recType.ToUpper().Equals(TYPE_CI_SPECIAL_RATE)));
        }

        public static bool IsSpecialRate(string conType, string recType)
        {
            return (IsContractTypeSpecialRate(conType) || IsReceiptTypeSpecialRate(recType));
        }

        public static bool IsContractTypeSpecialRate(string conType)
        {
            // The contract check also treats the VEX exchange type as a special rate, which the
            // receipt check does not.
            return (conType != null && (conType.ToUpper().Equals(TYPE_EXCHANGE) || conType.ToUpper().Equals(TYPE_SPECIAL_RATE) || conType.ToUpper().Equals(TYPE_CI_SPECIAL_RATE)));
        }
    }
}
