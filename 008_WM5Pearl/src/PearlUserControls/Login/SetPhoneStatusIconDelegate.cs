/*
 * Callback signature for turning the phone state icon on or off.
 */
namespace WM5Pearl.PearlUserControls.Login
{
    public delegate void SetPhoneStateIcon(bool enabled);
}
