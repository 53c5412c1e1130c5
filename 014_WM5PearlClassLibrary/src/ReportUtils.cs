/*
 * Turns a label and a value into printer text. FormatLine wraps labels, and values at indent 1, by
 * per-heading character limits, and it prefixes each printed line with CrLf and font codes.
 * FormatMoneyValue builds a money value from a currency logo or code, padding from GetCostSpacing
 * and GetSpacing, and a two-decimal amount from FormatMoney. SplitString is a standalone splitter
 * on a multi-character separator.
 */
using System;
using System.Collections.Generic;
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    public static class ReportUtils
    {
        /// <summary>
        /// Pads toward a width of 10 with a logo or 8 with a text code. For "45.50" with a logo, 10
        /// - 5 = 5 goes to GetSpacing, which gives 8 spaces.
        /// </summary>
        public static string GetCostSpacing(string costValue, bool noLogo)
        {
            int width = 10;
            if (noLogo)
            {
                width = 8;
            }

            int length = costValue.Length;
            int spaceBy = width - length;
            string spacing = GetSpacing(spaceBy);

            return spacing;
        }


        /// <summary>
        /// Adds sep spacing - 1 times, so a count of 0, 1 or less yields an empty string. From 3
        /// upward each step adds two spaces, so 5 gives 8 spaces and 3 gives 4; 2 gives a single
        /// space.
        /// </summary>
        public static string GetSpacing(int spacing)
        {
            int count = 1;
            string returnValue = "";
            string sep = " ";
            if (spacing < 3)
            {
                sep = " ";
            }
            else
            {
                sep = "  ";
            }

            while (count < spacing)
            {
                returnValue += sep;
                count++;
            }

            return returnValue;
        }

        /// <summary>
        /// Splits on every occurrence of separator and keeps empty pieces. "a||b" with "|" gives
        /// "a", "", "b", and an input without the separator gives a one-element array holding it.
        /// </summary>
        public static string[] SplitString(string input, string separator)
        {
            List<string> returnValue = new List<string>();
            int n = input.IndexOf(separator);
            if (n == -1)
                returnValue.Add(input);
            else
            {
                do
                {
                    returnValue.Add(input.Substring(0, n));
                    input = input.Substring(n + separator.Length);
                    n = input.IndexOf(separator);
                } while (n != -1);
                returnValue.Add(input);
            }

            return returnValue.ToArray();
        }

        /// <summary>
        /// NaN prints as 0.00. Other amounts are rounded to two places and written with F2, which
        /// uses the current culture's decimal separator, so 45.5 gives 45.50.
        /// </summary>
        public static string FormatMoney(double amount)
        {
            if (double.IsNaN(amount))
            {
                return "0.00";
            }

            amount = Math.Round(amount, 2);
            return amount.ToString("F2");
        }

        /// <summary>
        /// Example: "EUR" with 45.5 finds "eur" and uses its logo command at width 10, giving logo
        /// + 8 spaces + 45.50. "USD" is not found, so the text USD, 4 spaces and 45.50 are joined.
        /// </summary>
        public static string FormatMoneyValue(string currency, double amount)
        {
            string lCurrency = currency.ToLower();
            string displayCurrencyValue = currency.ToUpper();
            bool setToNoLogo = true;

            // Sets the currency code to use the logo if one is found
            if (ReportPrinterCodes.Currencies.ContainsKey(lCurrency))
            {
                displayCurrencyValue = ReportPrinterCodes.Currencies[lCurrency];
                setToNoLogo = false;
            }

            string formattedAmount = FormatMoney(amount);

            string spacing = GetCostSpacing(formattedAmount, setToNoLogo);
            return string.Format("{0}{1}{2}", displayCurrencyValue, spacing, formattedAmount);
        }

        /// <summary>
        /// Wraps a label and its value into printer lines. Each line is CrLf, then the heading font
        /// codes, then a label chunk, then, if present, the indent X position and a value chunk.
        /// The value is only wrapped when the indent is 1; at other indents it is written whole on
        /// the first line. The loop ends once both the label and the value have been fully
        /// emitted.
        /// </summary>
        public static string FormatLine(int currentHeading, int currentIndent, string receiptItemString, string valueString)
        {
            // 1. Check if the receiptItemString is over length for the indent and heading level.
            string indent = ReportPrinterCodes.Indents[currentIndent];
            // Both lookups index the lists directly, so a heading outside 0 to 5 or an indent
            // outside 0 to 2 throws before anything is built.
            string heading = ReportPrinterCodes.Headings[currentHeading];

            string returnValue = "";

            bool moreItemLines = true;
            bool moreValueLines = true;
            // Each pass emits one printed line. With an empty label and an empty value, the loop
            // still runs once and emits CrLf plus the heading codes.
            while (moreItemLines || moreValueLines)
            {
                string item = "";
                string value = "";
                if (!CommonFunctions.IsEmptyString(receiptItemString))
                {
                    // Check if the item is too long
                    int maxCharacters = ReportDictionary.ItemCharacters[currentHeading, currentIndent];
                    // Breaks at the last space within the limit and drops that space; with no
                    // space it cuts at the limit. With a limit of 10, "Damage liability total"
                    // gives "Damage", "liability" and "total" on three lines.
                    if (receiptItemString.Length > maxCharacters)
                    {
                        // Which are the last spaces
                        int spaces = receiptItemString.Substring(0, maxCharacters).LastIndexOf(" ");
                        int skip = 1;
                        if (spaces == -1) { spaces = maxCharacters; skip = 0; }

                        item = receiptItemString.Substring(0, spaces);
                        receiptItemString = receiptItemString.Substring(spaces + skip);
                    }
                    else
                    {
                        item = receiptItemString;
                        receiptItemString = "";
                        moreItemLines = false;
                    }
                }
                else
                {
                    moreItemLines = false;
                }

                // Values wrap only at indent 1. At indents 0 and 2 the whole value goes on the
                // first line, and any later lines, left from label wrapping, carry no value.
                if (currentIndent == 1 && !CommonFunctions.IsEmptyString(valueString))
                {
                    int maxCharacters = ReportDictionary.ValueCharacters[currentHeading, currentIndent];
                    if (valueString.Length > maxCharacters)
                    {
                        // Which are the last spaces
                        int spaces = valueString.Substring(0, maxCharacters).LastIndexOf(" ");
                        int skip = 1;
                        if (spaces == -1) { spaces = maxCharacters; skip = 0; }

                        value = valueString.Substring(0, spaces);
                        valueString = valueString.Substring(spaces + skip);
                    }
                    else
                    {
                        value = valueString;
                        valueString = "";
                        moreValueLines = false;
                    }

                }
                else
                {
                    value = valueString;
                    valueString = "";
                    moreValueLines = false;
                }

                // Once the label is used up, further lines have an empty label and the value
                // continues after the indent code alone. The indent code is written only when the
                // line has a value.
                returnValue += ReportPrinterCodes.CrLf + heading + item;
                if (!CommonFunctions.IsEmptyString(value))
                {
                    returnValue += indent + value;
                }
            }

            return returnValue;
        }

    }
}
