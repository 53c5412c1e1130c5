/*
 * Renders a labelled text row. The label is the LineType translation for LanguageCode unless it is
 * suppressed. The string value is passed unchanged to FormatLine, which wraps it only at indent 1.
 * The constructors with fewer arguments leave skipIfEmpty and supressHeading to the base class.
 */
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    public class ReportLineText : ReportLineBase
    {
        #region Variables
        private string value;
        #endregion

        #region Constructor
        public ReportLineText(string languageCode, int indent, int heading, ChargeItem.ChargeItemType lineType, string value, bool skipIfEmpty, bool supressHeading)
            : base(languageCode, indent, heading, lineType, skipIfEmpty, supressHeading)
        {
            this.value = value;
        }

        public ReportLineText(string languageCode, int indent, int heading, ChargeItem.ChargeItemType lineType, string value, bool skipIfEmpty)
            : base(languageCode, indent, heading, lineType, skipIfEmpty)
        {
            this.value = value;
        }

        public ReportLineText(string languageCode, int indent, int heading, ChargeItem.ChargeItemType lineType, string value)
            : base(languageCode, indent, heading, lineType)
        {
            this.value = value;
        }
        #endregion

        #region Properties
        public override string OutputString
        {
            get
            {
                string returnValue;
                // When CommonFunctions.IsEmptyString reports the value empty and SkipIfEmpty is
                // set, the row yields an empty string, so Generate adds no line break for it
                // either. Otherwise an empty value still prints its label.
                if (ValueIsNull && SkipIfEmpty)
                {
                    returnValue = "";
                }
                else
                {
                    string lineTitle = "";
                    if (!SupressHeading)
                    {
                        lineTitle = ReportDictionary.GetTranslation(this.LanguageCode, this.LineType);
                    }
                    // Unlike money rows, the value is not reformatted. At indent 1 a long value is
                    // split at the last space within ValueCharacters[Heading, 1] characters.
                    returnValue = ReportUtils.FormatLine(this.Heading,   // int currentHeading
                                                        this.Indent,    // int currentIndent
                                                        lineTitle,       // string receiptItemString
                                                        this.value);     // string valueString
                }

                return returnValue;

            }
        }

        public override bool ValueIsNull
        {
            get
            {
                return CommonFunctions.IsEmptyString(this.value);
            }
        }
        #endregion
    }
}
