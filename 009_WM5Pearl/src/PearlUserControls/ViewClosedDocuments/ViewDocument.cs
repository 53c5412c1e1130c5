namespace WM5Pearl.PearlUserControls.ViewClosedDocuments
{
    using System.Windows.Forms;

    using WM5Pearl.Classes;
    using WM5Pearl.Classes.Barcode;
    using WM5Pearl.Classes.Sound;
    using WM5Pearl.PearlUserControls.Common;
    using WM5Pearl.PearlUserControls.ViewClosedDocuments;
    using WM5PearlClassLibrary;
    using WM5PearlClassLibrary.Logging;

	/// <summary>
	/// This window is displayed when a closed option is selected
	/// requests Vehicle detail from the Pearl Server and
	/// asks for documents that were associated with the given vehicle
	/// </summary>
    public class ViewDocument : BaseControl, IBarcodeVisitable
	{
        public ViewDocument()
        {}

        public void HandleKeys(KeyPressEventArgs keyEvent)
        { }

        #region Properties
        public override string ActiveBrand
        {get { return Brand.HERTZ; }}	
		#endregion

		#region methods

        protected override void OnActivate(PageActivateEventArgs args)
        {}

        public void Tick()
        { }

		protected override void Dispose( bool disposing )
		{}
		#endregion

    }
}
