/*
 * Hands out one shared edit controller for the whole app: the first call creates it, and later
 * calls re-point that same instance at the new view and command.
 */
using WM5Pearl.PearlUserControls.Damage.DamageEditPanel;
using WM5PearlClassLibrary.Damage;

namespace WM5Pearl.PearlUserControls
{
    public static class DamageEditControllerSingleton
    {
        static DamageEditController controller;

        public static DamageEditController GetInstance(DamageEditPanel view, DamageCommand cmd)
        {
            // Because the instance is reused, anyone still holding it from an earlier call sees
            // the new view and command after Reset.
            if (controller == null)
                controller = new DamageEditController(view, cmd);
            else
                controller.Reset(view, cmd);

            return controller;
        }
    }
}
