/*
 * Holds the shared settings of one report line: language, indent, heading index, charge item type,
 * and the skip, heading-suppression and empty-field flags. Each subclass builds the rendered text
 * through OutputString and says whether it has content through ValueIsNull. The constructors set
 * these values once, and every property lets callers change them afterwards.
 */
using VelreNexUtilities;

namespace WM5PearlClassLibrary
{
    public abstract class ReportLineBase
    {
        private int indent;
        private int heading;
        /// <summary>
        /// No constructor sets this flag, so it stays false until EmptyFieldsAllowed is assigned.
        /// </summary>
        private bool emptyFieldsAllowed;
        private ChargeItem.ChargeItemType lineType;
        private bool skipIfEmpty;
        /// <summary>
        /// This becomes true only through the six-argument constructor or the SupressHeading
        /// property.
        /// </summary>
        private bool supressHeading;
        private string languageCode;

        /// <summary>
        /// This is the text the line renders, and subclasses build it from the current settings on
        /// each read.
        /// </summary>
        public abstract string OutputString { get; }
        
        /// <summary>
        /// This is true when the subclass judges the line to have no content to print.
        /// </summary>
        public abstract bool ValueIsNull { get; }

        // Normal constructor - default skip if empty
        public ReportLineBase(string languageCode, int indent, int heading, ChargeItem.ChargeItemType lineType)
        {
            // skipIfEmpty and supressHeading are not assigned here, so both keep the bool default
            // of false.
            this.indent = indent;
            this.heading = heading;
            this.lineType = lineType;
            this.languageCode = languageCode;
        }

        // Constructor, skip if empty is specified
        public ReportLineBase(string languageCode, int indent, int heading, ChargeItem.ChargeItemType lineType, bool skipIfEmpty)
        {
            // supressHeading is left at its default of false in this overload.
            this.indent = indent;
            this.heading = heading;
            this.lineType = lineType;
            this.skipIfEmpty = skipIfEmpty;
            this.languageCode = languageCode;
        }

        // Constructor, skip if empty is specified, and supress heading
        public ReportLineBase(string languageCode, int indent, int heading, ChargeItem.ChargeItemType lineType, bool skipIfEmpty, bool supressHeading)
        {
            this.indent = indent;
            this.heading = heading;
            this.lineType = lineType;
            this.skipIfEmpty = skipIfEmpty;
            this.supressHeading = supressHeading;
            this.languageCode = languageCode;
        }

        public ChargeItem.ChargeItemType LineType
        {
            get { return lineType; }
            set { lineType = value; }
        }

        public int Indent
        {
            get { return indent; }
            set { indent = value; }
        }

        public int Heading
        {
            get { return heading; }
            set { heading = value; }
        }

        public bool EmptyFieldsAllowed
        {
            get { return emptyFieldsAllowed; }
            set { emptyFieldsAllowed = value; }
        }

        public bool SkipIfEmpty
        {
            get { return skipIfEmpty; }
            set { skipIfEmpty = value; }
        }

        public bool SupressHeading
        {
            get { return supressHeading; }
            set { supressHeading = value; }
        }

        public string LanguageCode
        {
            get { return languageCode; }
            set { languageCode = value; }
        }

    }
}
