/*
 * Emits a stored string as a report line, optionally preceded by the printer code of a heading.
 */
using System;
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    public class ReportLineDrawn : ReportLineBase
    {
        private string pcl = String.Empty;

        /// <summary>
        /// No language code, an indent of -1 and a skipIfEmpty of false are passed, because only
        /// Heading and pcl shape the output.
        /// </summary>
        public ReportLineDrawn(ChargeItem.ChargeItemType lineType, int heading, string pcl)
            : base("", -1, heading, lineType, false)
        {
            this.pcl = pcl;
        }

        public override string OutputString
        {
            get
            {
                string output = "";

                // A negative Heading means no heading prefix, so a Heading of -1 yields just pcl.
                if( Heading >= 0 )
                {
                    output = ReportPrinterCodes.Headings[Heading];
                }

                return output + pcl;
            }
        }

        public override bool ValueIsNull
        {
            get { return CommonFunctions.IsEmptyString(pcl); }
        }
 
    }
}
