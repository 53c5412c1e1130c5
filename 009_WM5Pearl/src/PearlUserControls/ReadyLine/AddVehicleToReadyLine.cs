/*
 * A BaseControl screen with empty constructor, activation and Dispose overrides, so activating it
 * does nothing.
 */
namespace WM5Pearl.PearlUserControls.ReadyLine
{
    using System.Windows.Forms;

    using WM5Pearl.Classes;
	using VelreNexMessageLibrary.Responses;
	using WM5PearlClassLibrary.Logging;
	using WM5Pearl.Forms;

	public class AddVehicleToReadyLine : BaseControl
	{
        public AddVehicleToReadyLine()
        { }

        protected override void OnActivate(PageActivateEventArgs args)
        { }

        protected override void Dispose( bool disposeAll )
		{}
	}
}
