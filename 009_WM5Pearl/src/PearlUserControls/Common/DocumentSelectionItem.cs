/*
 * One row of a document selection list, built from a number, a title, icon names and a break-icon
 * visibility flag. Neither constructor keeps these, and ResizeToFit does nothing.
 */
namespace WM5Pearl.PearlUserControls.Common
{
    using System.Windows.Forms;

    using WM5Pearl.Classes;

	using WM5PearlClassLibrary.Logging;
	using Microsoft.CompactFramework.Design;

	public class DocumentSelectionItem : MerlinUserControlBase
	{

        public DocumentSelectionItem(string number, string title, string icon, string breakIcon,
            bool breakIconVisible)
        { }

        public DocumentSelectionItem()
        {}

		#region Destructor
        protected override void Dispose( bool disposing )
		{}
        #endregion

        public void ResizeToFit()
        { }
	}
}
