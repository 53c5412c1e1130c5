/*
 * Renders the document-number barcode line by writing the int through ReportPrinterCodes.Barcode
 * between two CrLf codes. ValueIsNull is true only for 0, which OutputString does not check.
 */
namespace WM5PearlClassLibrary
{
    public class ReportLineBarcode : ReportLineBase
    {
        int barcodeValue;

        public ReportLineBarcode(int bcValue) : base("", -1, -1, ChargeItem.ChargeItemType.DocumentNumberBarcode, false)
        {
            this.barcodeValue = bcValue;
        }

        public override string OutputString
        {
            get
            {
                return ReportPrinterCodes.CrLf + ReportPrinterCodes.Barcode(barcodeValue) + ReportPrinterCodes.CrLf;
            }
        }

        public override bool ValueIsNull
        {
            get { return barcodeValue == 0; }
        }
    }
}
