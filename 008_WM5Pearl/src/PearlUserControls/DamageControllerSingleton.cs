/*
 * Keeps one shared DamageViewController. The first GetInstance call creates it, and each later
 * call rewires that same instance through Reset with the new view, navigator and edit controller.
 */
namespace WM5Pearl.PearlUserControls
{
    using WM5PearlClassLibrary.Damage;

    // This class is a singleton for DamageViewController
    public static class DamageControllerSingleton
    {
        private static DamageViewController controller = null;

        public static DamageViewController GetInstance( IDamageViewPresenter view, IVehicleNavigator navigator, DamageEditController editController)
        {
            if ( controller == null )
                controller = new DamageViewController(view, navigator, editController);
            else
                controller.Reset(view, navigator, editController);
            return controller;
        }
    }
}
