/*
 * The three display states an icon can have: invisible, visible or flashing.
 */
namespace WM5Pearl.PearlUserControls.Common
{
    public enum IconState
    {
        Invisible,
        Visible,
        Flashing
    };
}
