/*
 * Callback signature that reports whether sending is disabled.
 */
namespace WM5Pearl.PearlUserControls
{
	public delegate void SendDisabledDelegate(bool disabled);
}
