/*
 * Callback signature for switching the scanner on or off with a single flag.
 */
namespace WM5Pearl.PearlUserControls
{
	public delegate void EnableScannerDelegate(bool enabled);
}
