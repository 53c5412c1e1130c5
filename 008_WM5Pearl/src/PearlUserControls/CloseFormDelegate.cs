/*
 * Callback signature for closing a form, carrying navigation parameters.
 */
using WM5Pearl.Classes;

namespace WM5Pearl.PearlUserControls
{
    public delegate void CloseFormDelegate(NavigationParameters navigationParameters);
}
