/*
 * Document selection page for check-in; the base DocumentSelection receives "4", null and the
 * VehicleDetailCheckIn type.
 */
using WM5Pearl.Properties;
using WM5Pearl.Classes;

using WM5PearlClassLibrary;

using WM5Pearl.PearlUserControls.Common;

namespace WM5Pearl.PearlUserControls.CheckIn
{
    public class DocumentSelectionForCheckIn : DocumentSelection
    {
        public DocumentSelectionForCheckIn() :
            base("4", null, typeof(VehicleDetailCheckIn)) { }

    }
}
