/*
 * Names the four edit panel states: Selection, EditSized, EditMissing and Confirmation.
 */
namespace WM5Pearl.PearlUserControls
{
	public enum EditPanelControls
	{
		Selection,
		EditSized,
		EditMissing,
		Confirmation
	}
}
