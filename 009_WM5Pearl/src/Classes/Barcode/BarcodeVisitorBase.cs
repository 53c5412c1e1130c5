/*
 * An abstract base for barcode visitors, with six empty Visit methods, one for each kind of
 * scanned value.
 */
using WM5Pearl.PearlUserControls;
namespace WM5Pearl.Classes.Barcode
{
    public abstract class BarcodeVisitorBase
    {
        /// <summary>
        /// These methods are not virtual, so a subclass method with the same name hides this one
        /// instead of overriding it when called through a base reference.
        /// </summary>
        public void VisitDocument(string document)
        {}

        public void VisitMVA(string mva)
        {}

        public void VisitMVAOrDocument(string caseType)
        {}

        public void VisitUnknown(string unknown)
        {}

        public void VisitRegNumber(string regNumber)
        {}

        public void VisitBayNumber(string bayNumber)
        {}

        public BarcodeVisitorBase()
        {}
    }
}
