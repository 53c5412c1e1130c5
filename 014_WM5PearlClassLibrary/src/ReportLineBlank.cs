/*
 * Renders an empty printed line as a single CrLf. ValueIsNull is always false, and OutputString
 * does not read the -1 heading and indent.
 */
namespace WM5PearlClassLibrary
{
    public class ReportLineBlank : ReportLineBase
    {
        public ReportLineBlank() : base("", -1, -1, ChargeItem.ChargeItemType.BlankRow)
        {
        }

        public override string OutputString
        {
            get
            {
                return ReportPrinterCodes.CrLf;
            }
        }

        public override bool ValueIsNull
        {
            get { return false; }
        }
    }
}
