/*
 * Declares one visit callback for each kind of scanned value: document, MVA, either of those,
 * registration number, bay number or unknown.
 */
namespace WM5Pearl.Classes.Barcode
{
    public interface IBarcodeVisitor
    {
        void VisitDocument(string documentNumber);
        void VisitMVA(string mva);
        void VisitMVAOrDocument(string barcode);
        void VisitUnknown(string barcode);
        void VisitRegNumber(string regNumber);
        void VisitBayNumber(string bayNumber);
    }
}
