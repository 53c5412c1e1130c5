/*
 * Renders a labelled money row. The label is the translation of LineType for LanguageCode unless
 * it is suppressed. The value is the currency logo or upper-case code, then padding, then a
 * two-decimal amount, and FormatLine lays both out. The three constructors differ only in how much
 * of skipIfEmpty and supressHeading they pass on; the six-argument one fixes skipIfEmpty to false.
 */
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    public class ReportLineMoney : ReportLineBase
    {
        #region Variables
        private double value;
        private string currencyCode;
        #endregion

        #region Properties
        public double Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public string CurrencyCode
        {
            get { return currencyCode; }
            set { currencyCode = value; }
        }
        #endregion

        #region Constructor
        public ReportLineMoney(string languageCode, string currencyCode, int indent, int heading, ChargeItem.ChargeItemType lineType, double value)
            : base(languageCode, indent, heading, lineType, false)
        {
            this.value = value;
            this.currencyCode = currencyCode;
        }

        public ReportLineMoney(string languageCode, string currencyCode, int indent, int heading, ChargeItem.ChargeItemType lineType, double value, bool skipIfEmpty)
            : base(languageCode, indent, heading, lineType, skipIfEmpty)
        {
            this.value = value;
            this.currencyCode = currencyCode;
        }

        public ReportLineMoney(string languageCode, string currencyCode, int indent, int heading, ChargeItem.ChargeItemType lineType, double value, bool skipIfEmpty, bool supressHeading)
            : base(languageCode, indent, heading, lineType, skipIfEmpty, supressHeading)
        {
            this.value = value;
            this.currencyCode = currencyCode;
        }

        #endregion

        #region Properties
        public override string OutputString
        {
            get
            {
                string returnValue;
                // NaN is the empty marker. With SkipIfEmpty set, such a row becomes an empty
                // string and prints nothing; without it, FormatMoney turns NaN into 0.00.
                if (ValueIsNull && SkipIfEmpty)
                {
                    returnValue = "";
                }
                else
                {
                    string lineTitle = "";
                    // With the heading suppressed the label stays empty. FormatLine then prints
                    // only the heading codes and, after the indent position, the amount.
                    if (!SupressHeading)
                    {
                        lineTitle = ReportDictionary.GetTranslation(LanguageCode, LineType);
                    }
                    // FormatMoneyValue calls ToLower on currencyCode, so it must not be null when
                    // the row is rendered.
                    string formattedMoney = ReportUtils.FormatMoneyValue(currencyCode, value);
                    returnValue = ReportUtils.FormatLine(Heading,    // int currentHeading
                                                        Indent,     // int currentIndent
                                                        lineTitle,   // string receiptItemString
                                                        formattedMoney);  // string valueString
                }

                return returnValue;
            }
        }

        public override bool ValueIsNull
        {
            get { return double.IsNaN(this.value); }
        }
        #endregion

    }
}
