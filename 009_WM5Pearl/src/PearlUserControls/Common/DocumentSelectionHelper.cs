namespace WM5Pearl.PearlUserControls.Common
{
	using System.Windows.Forms;
	using WM5Pearl.Forms;
    using WM5PearlClassLibrary;
	using WM5Pearl.Classes;
    using WM5PearlClassLibrary.Logging;

	public abstract class DocumentSelectionHelper
	{
		
		
        public DocumentSelectionHelper()
        {}
        }
}
