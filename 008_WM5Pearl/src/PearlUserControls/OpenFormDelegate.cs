/*
 * Callback signature for opening a form, passing its source, an image, a page number and a
 * change-image flag.
 */
using System.Drawing;

namespace WM5Pearl.PearlUserControls
{
	public delegate void OpenFormDelegate(object source, Image image, string PageNumber, bool ChangeImage);
}
