/*
 * Builds the printable text of one report: the printer header, then each stored line's
 * OutputString in ascending line-number order, then the footer. Lines whose OutputString is empty
 * add nothing.
 */
using System.Collections.Generic;
using System.Text;

namespace WM5PearlClassLibrary
{
    public class Report
    {
        public ReportLineList Lines
        {
            get { return lines; }
            set { lines = value; }
        }

        public string Generate()
        {
            StringBuilder returnValue = new StringBuilder();

            returnValue.Append(ReportPrinterCodes.Header);

            foreach (KeyValuePair<int, ReportLineBase> line in lines)
            {
                returnValue.Append(line.Value.OutputString);
            }

            returnValue.Append(ReportPrinterCodes.Footer);

            return returnValue.ToString();
        }

        private ReportLineList lines = new ReportLineList();
    }
}
