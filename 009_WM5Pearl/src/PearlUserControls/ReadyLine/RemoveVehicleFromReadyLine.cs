/*
 * A BaseControl screen whose constructor, OnActivate and Dispose are empty, so activating it does
 * nothing.
 */
using WM5Pearl.Classes;
using WM5PearlClassLibrary.Logging;

namespace WM5Pearl.PearlUserControls.ReadyLine
{
    public class RemoveVehicleFromReadyLine : BaseControl
    {
        public RemoveVehicleFromReadyLine()
        { }

        protected override void OnActivate(PageActivateEventArgs args)
        { }

        protected override void Dispose(bool disposing)
        { }
    }
}
