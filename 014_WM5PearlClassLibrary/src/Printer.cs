/*
 * Wraps a printer plug-in behind static methods and supplies static checks for the date, mileage
 * and fuel entry values. Printer loads its IPrinter once from a configured assembly and class,
 * then keeps the paired flag and last address as shared static state. Print brackets the work with
 * status start and end calls and wraps any failure in PrinterException. Printing to a plug-in that
 * needs an address only works after PairPrinter has stored one. DataEntryValidation parses
 * strings, returns false instead of throwing, and hands back zero-padded values through out or ref
 * parameters.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using VelreNexInterfaces;
using VelreNexUtilities.PlugIn;
using VelreNexUtilities;
using VelreNexUtilities.Status;

namespace WM5PearlClassLibrary
{
    public class Printer
    {
        /// <summary>
        /// True only after ConnectPrinter and OpenPort have both succeeded; cleared by a successful
        /// UnpairPrinter or when PairPrinter gets a different address.
        /// </summary>
        private static bool paired;
        private static IPrinter printer = null;
        /// <summary>
        /// Set by PairPrinter even when connecting then fails, so EnsurePaired can retry with the
        /// same address.
        /// </summary>
        private static string printerAddress;

        static Printer()
        {
            // Runs once, before the first use of any static member.
            Initialise();
        }

        private static void Initialise()
        {
            if (printer == null) 
            {
                try 
                {  
                    // Any load failure leaves printer null, so later printing and pairing calls
                    // throw "Printer not Initialised" and IsLoaded reports false.
                    printer = PlugInHelper.LoadPlugIn<IPrinter>(WM5PearlClassLibrary.Settings.Config.PrinterAssembly, WM5PearlClassLibrary.Settings.Config.PrinterClass);
                }
                catch 
                {
                    printer = null;
                }
            }
        }

        public static void Print(string doc)
        {
            // PrintEnd sits in finally, so it runs whether printing succeeds, returns early or
            // throws.
            StatusSingleton.Status.PrintStart();

            try
            {
                PerformPrint(doc);
            }
            catch (Exception e)
            {
                // Every exception is rewrapped here, including PrinterException from the checks
                // below, so the specific message ends up as the inner exception.
                throw new PrinterException("Printing document Failed", e);
            }
            finally
            {
                StatusSingleton.Status.PrintEnd();
            }
        }

        private static void PerformPrint(string doc)
        {
            if (CommonFunctions.IsEmptyString(doc))
               return;

            // A loaded plug-in whose IsReal returns false makes printing a silent no-op.
            if (!IsPrinterReal())
                return;

            // Plug-ins that need no address print without any pairing step.
            if(printer.IsAddressRequired())
            {
                ValidatePrinterAddress();

                // Pairs with the stored address; PairPrinter returns at once when it is already
                // paired to that address.
                EnsurePaired();
            }

            PrintDocument(doc);
        }

        private static bool IsPrinterReal()
        {
            if (printer == null)
                throw new PrinterException("Printer not Initialised", null);

            return printer.IsReal();
        }

        private static void ValidatePrinterAddress()
        {
            if (CommonFunctions.IsEmptyString(printerAddress))
                throw new PrinterException("Printer Address not known. Logon and Scan again.", null);
        }

        private static void EnsurePaired()
        {
            if (!paired)
                PairPrinter(printerAddress);
        }

        private static void PrintDocument(object doc)
        {
            // The cast requires doc to be a string.
            string docString = (string)doc;

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < docString.Length; i++)
            {
                char c = docString[i];

                // Turns the two-character text sequences backslash-n and backslash-r into control
                // characters, so "A\nB" typed literally becomes "A", newline, "B". A backslash
                // before any other character is dropped and that character is kept, so "\t"
                // becomes "t"; a trailing backslash is dropped too.
                if (c == '\\')
                {
                    if (i != docString.Length - 1)
                    {
                        char c1 = docString[i + 1];

                        if (c1 == 'n')
                        {
                            sb.Append('\n');
                            // Skips the letter just consumed as part of the escape.
                            i++;
                        }
                        else if (c1 == 'r')
                        {
                            sb.Append('\r');
                            i++;
                        }
                    }
                }
                else
                {
                    sb.Append(c);
                }
            }

            string finalDoc = sb.ToString();
            
            printer.Print(finalDoc);
        }

        public static bool UnpairPrinter()
        {
            if (printer == null)
                throw new PrinterException("Printer not Initialised", null);

            // Unpairing when not paired succeeds without calling the plug-in.
            if (!paired)
                return true;

            bool result = true;

            try
            {
                printer.DisconnectPrinter();
                paired = false;
            }
            catch
            {
                // A failed disconnect leaves paired true and reports false.
                result = false;
            }

            return result;
        }

        public static bool PairPrinter(string address)
        {
            if (printer == null)
                throw new PrinterException("Printer not Initialised", null);

            // On the first pairing or a change of address, any existing connection is dropped. The
            // result of UnpairPrinter is ignored and paired is forced false, so a new connection
            // is always attempted.
            if (printerAddress == null || printerAddress != address)
            {
                if (paired)
                    UnpairPrinter();

                paired = false;
            }

            // Stored before connecting, so a failed attempt still remembers the address.
            printerAddress = address;

            // Same address and already paired: no reconnect.
            if (paired)
                return true;

            try
            {
                printer.ConnectPrinter(address, WM5PearlClassLibrary.Settings.Config.PrinterCOMPort);
                // If OpenPort throws after ConnectPrinter succeeded, paired stays false and the
                // next call reconnects from the start.
                printer.OpenPort();

                paired = true;
            }
            catch (Exception ex)
            {
                throw new PrinterException("Printer failed to Pair. Login again and re-try.", ex);
            }

            return paired;
        }

        public static bool IsPaired
        {
            get { return paired; }
        }

        public static bool IsLoaded
        {
            get { return (printer != null); }
        }

        public static bool IsActive
        {
            get
            {
                 // Active means loaded and reporting a real device.
                 return (IsLoaded && printer.IsReal());
            }
        }
    }

    public class PrinterException : BasePearlException
    {
        public PrinterException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    //Contains methods used to determine if validity of numeric input values on the Checkin Time, Mileage and Fuel Charge screens
    public class DataEntryValidation
    {
        /// <summary>
        /// Type codes compared against upper-cased input, so matching ignores case.
        /// </summary>
        private const string TYPE_CI_SPECIAL_RATE = "CHECKIN_SPECIALRATE";
        private const string TYPE_EXCHANGE = "VEX";
        private const string TYPE_NON_REVENUE = "NR";
        private const string TYPE_SPECIAL_RATE = "SPECIALRATE";

        /// <summary>
        /// DateTime accepts years 1 to 9999, so "0", "10000" or non-numeric text give false.
        /// </summary>
        public static bool YearValid(string year)
        {
            try
            {
                DateTime selectedDate = new DateTime(int.Parse(year),1,1,0,0,0);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool MonthValid(string month, out string newVal)
        {
            try
            {
                int selectedMonthInt = int.Parse(month);
                // Only months 1 to 12 pass; "3" gives newVal "03", while "13" gives false and an
                // empty newVal.
                DateTime selectedDate = new DateTime(2000, selectedMonthInt, 1, 0, 0, 0);   // NOTE:: Any arbitrary year is used here, we are only checking for a valid month
                newVal = String.Format("{0:00}", selectedMonthInt);
                return true;
            }
            catch (Exception)
            {
                newVal = "";
                return false;
            }
        }

        /// <summary>
        /// Dates are compared at midnight, so today counts as not in the future. On a parse error
        /// or an impossible date such as 31/02 it returns false and leaves all ref values
        /// unchanged. For past dates the year and month come back exactly as given, and only the
        /// day is padded.
        /// </summary>
        public static bool DayValid(DateTime currentDate, string day, string month, string year, ref string newDay, ref string newMonth, ref string newYear)
        {
            try
            {
                int selectedDayInt = int.Parse(day);
                int selectedMonthInt = int.Parse(month);
                int selectedYearInt = int.Parse(year);

                DateTime selectedDate = new DateTime(selectedYearInt, selectedMonthInt, selectedDayInt, 0, 0, 0);
                DateTime compareToDate = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, 0, 0, 0);
                newDay = String.Format("{0:00}", selectedDayInt);

                //If date is in the future, use the next smallest date available 
                if (selectedDate > compareToDate)
                {
                    // A future date is moved back to the month before the selected one, keeping its
                    // day unless that month lacks it. Selecting 15/03/2010 when today is 01/03/2010
                    // gives 2010, "02" and "15"; 30/03/2010 gives "28", the last day of February.
                    DateTime newDate = new DateTime(selectedYearInt, selectedMonthInt, 1, 0, 0, 0);
                    TimeSpan ts = new TimeSpan(1, 0, 0, 0);
                    // One day before the first of the selected month is the last day of the
                    // previous month. For January this rolls back the year: a future 10/01/2011
                    // gives "2010", "12" and "10".
                    DateTime dt = newDate.Subtract(ts);

                    newYear = dt.Year.ToString();
                    newMonth = String.Format("{0:00}", dt.Month);
                    if (selectedDayInt > dt.Day)
                        newDay = String.Format("{0:00}", dt.Day);
                }
                else
                {
                    newYear = year;
                    newMonth = month;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Compares to the start of the current hour, so any time in the current hour passes.
        /// newHour is padded before the date is built, so it is set even when the method returns
        /// false for a future or impossible date.
        /// </summary>
        public static bool HourValid(DateTime currentDate, string day, string month, string year, string hour, ref string newHour)
        {
            try
            {
                int selectedDayInt = int.Parse(day);
                int selectedMonthInt = int.Parse(month);
                int selectedYearInt = int.Parse(year);
                int selectedHourInt = int.Parse(hour);
                newHour = String.Format("{0:00}", selectedHourInt);

                DateTime selectedDateTime = new DateTime(selectedYearInt, selectedMonthInt, selectedDayInt, selectedHourInt, 0, 0);
                DateTime compareDateTime = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, currentDate.Hour, 0, 0);
                if (selectedDateTime > compareDateTime)
                    return false;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same as HourValid but to the minute; seconds are ignored on both sides.
        /// </summary>
        public static bool MinuteValid(DateTime currentDate, string day, string month, string year, string hour, string minute, ref string newMinute)
        {
            try
            {
                int selectedDayInt = int.Parse(day);
                int selectedMonthInt = int.Parse(month);
                int selectedYearInt = int.Parse(year);
                int selectedHourInt = int.Parse(hour);
                int selectedMinuteInt = int.Parse(minute);
                newMinute = String.Format("{0:00}", selectedMinuteInt);

                DateTime selectedDateTime = new DateTime(selectedYearInt, selectedMonthInt, selectedDayInt, selectedHourInt, selectedMinuteInt, 0);
                DateTime compareDateTime = new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, currentDate.Hour, currentDate.Minute, 0);
                if (selectedDateTime > compareDateTime)
                    return false;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool MilesValid(string miles)
        {
            try
            {
                // int.Parse rejects decimals and values beyond the int range; zero is accepted.
                int mileageInt = int.Parse(miles);

                if (mileageInt < 0)
                    return false;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool FuelUsedValid(string fuelUsed)
        {
            bool result;
            Regex regex;
            string regexPatten1 = "^[0-8]$";
            // Pattern 2 accepts 0 to 8 with an optional ".0", or 0 to 7 with ".5", so "7.5" passes
            // and "8.5" fails. Pattern 1 accepts only a single digit 0 to 8.
            string regexPatten2 = "^([0-8](\\.0)?)$|^([0-7](\\.5)?)$";

            try
            {
                // A null value throws at Trim and the catch turns it into false.
                if (fuelUsed.Trim() == "")
                    return false;

                // Half steps are allowed only when Settings.FuelChargeRange equals 0.5 according
                // to CommonFunctions.IsEqualTo.
                if (CommonFunctions.IsEqualTo(Settings.FuelChargeRange, 0.5))
                    regex = new Regex(regexPatten2);
                else
                    regex = new Regex(regexPatten1);

                result = regex.IsMatch(fuelUsed);
            }
            catch (Exception)
            {
                return false;
            }
            return result;
        }

        public static bool IsTotalDisplayed(string docType, string conType, string recType)
        {
            // The total is shown only when neither type is a special rate and the document is not
            // non-revenue; docType "nr" hides it because the check upper-cases the value.
            return !IsSpecialRate(conType, recType) && !IsDocumentTypeNonRevenue(docType);
        }

        public static bool IsDocumentTypeNonRevenue(string docType)
        {
            return docType != null && docType.ToUpper().Equals(TYPE_NON_REVENUE);
        }

        public static bool IsReceiptTypeSpecialRate(string recType)
        {
            // Null gives false; only the two special-rate codes count for receipts.
            return recType != null && (recType.ToUpper().Equals(TYPE_SPECIAL_RATE) || recType.ToUpper().Equals(TYPE_CI_SPECIAL_RATE));
        }

        public static bool IsSpecialRate(string conType, string recType)
        {
            return IsContractTypeSpecialRate(conType) || IsReceiptTypeSpecialRate(recType);
        }

        public static bool IsContractTypeSpecialRate(string conType)
        {
            // Contract types also count the exchange code VEX as a special rate, unlike receipt
            // types.
            return conType != null && (conType.ToUpper().Equals(TYPE_EXCHANGE) || conType.ToUpper().Equals(TYPE_SPECIAL_RATE) || conType.ToUpper().Equals(TYPE_CI_SPECIAL_RATE));
        }
    }
}
