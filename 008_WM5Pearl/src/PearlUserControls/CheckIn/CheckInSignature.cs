/*
 * Check-in signature page, passing "6" to the SignaturePageBase constructor.
 */
using WM5Pearl.PearlUserControls.Common;

namespace WM5Pearl.PearlUserControls.CheckIn
{
    public class CheckInSignature : SignaturePageBase
    {
        public CheckInSignature()
            : base("6")
        { }
    }

}
