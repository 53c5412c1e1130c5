/*
 * A BarcodeVisitorBase subclass with only an empty constructor, so each Visit call it receives
 * runs the base class's empty methods.
 */
using WM5PearlClassLibrary.Damage;
using WM5PearlClassLibrary;
using WM5Pearl.PearlUserControls;
using WM5Pearl.PearlUserControls.Damage;
using VelreNexUtilities;
using WM5PearlClassLibrary.Documents;

namespace WM5Pearl.Classes.Barcode
{
    public class BarcodeClosedRentalAgreementVisitor:BarcodeVisitorBase
    {
        public BarcodeClosedRentalAgreementVisitor()
        { }
    }



}
