/*
 * A DocumentSelection subclass with only a constructor; IdVehicleClosed returns its type for
 * document selection.
 */
namespace WM5Pearl.PearlUserControls.ViewClosedDocuments
{
	using System.Windows.Forms;
	using WM5Pearl.Forms;
	using WM5Pearl.Classes;
	using WM5PearlClassLibrary.Logging;
	using WM5Pearl.PearlUserControls.Common;

	public class DocumentSelectionViewClosed : DocumentSelection
	{
		public DocumentSelectionViewClosed()
		{}
	}
}
