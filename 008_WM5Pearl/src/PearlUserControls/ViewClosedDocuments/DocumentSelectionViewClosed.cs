using System.Windows.Forms;
using WM5PearlClassLibrary;
using WM5Pearl.PearlUserControls.Common;

namespace WM5Pearl.PearlUserControls.ViewClosedDocuments
{
    /// <summary>
    /// Implements a control that allows a closed rental agreement to be selected from a dialog.
    /// </summary>
    public class DocumentSelectionViewClosed : DocumentSelection
    {
        /// <summary>
        /// Page "30" uses the same list but opens the closed-document vehicle detail and has no
        /// header image.
        /// </summary>
        public DocumentSelectionViewClosed() : base("30", null, typeof(VehicleDetailClosed))
        {   
        }
    }
}
