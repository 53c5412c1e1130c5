/*
 * Renders the translated title for the line's language and type, then splits it at newlines and
 * formats each piece as its own line under the current heading and indent.
 */
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    public class ReportLineTitle : ReportLineBase
    {
        public ReportLineTitle(string languageCode, int indent, int heading, ChargeItem.ChargeItemType lineType)
            : base(languageCode, indent, heading, lineType, false)
        {
        }

        public override string OutputString
        {
            get 
            {
                string output = "";
                string translation = ReportDictionary.GetTranslation(LanguageCode, LineType);
                string[] splitLines = ReportUtils.SplitString(translation, "\n");
                
                foreach (string line in splitLines)
                {
                    // Each piece gets a CrLf prefix, so a translation "A\nB" becomes two formatted
                    // lines, each starting on a new line.
                    output += ReportUtils.FormatLine(Heading, Indent, ReportPrinterCodes.CrLf + line, "");
                }

                return output; 
            }
        }

        public override bool ValueIsNull
        {
            // Titles always report a value, so they are never treated as empty.
            get { return false; }
        }

    }
}
