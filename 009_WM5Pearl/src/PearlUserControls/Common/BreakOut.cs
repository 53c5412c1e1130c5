namespace WM5Pearl.PearlUserControls.Common
{
    using System.Windows.Forms;

    using WM5Pearl.Classes;

	public class BreakOut : BaseControl
	{
        public BreakOut()
        { }

        protected override void OnActivate(PageActivateEventArgs args)
        { }

        /// <summary>
        /// Public and non-virtual; it is not an override of anything in BaseControl.
        /// </summary>
        public void HandleKeys(KeyPressEventArgs keyEvent)
        { }

        protected override void Dispose( bool disposing )
		{}
	}
}
