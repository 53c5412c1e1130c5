/*
 * Contract for initialising an object against the main form's navigation interface.
 */
using WM5Pearl.Navigation;

namespace WM5Pearl.PearlUserControls
{
    public interface IMerlinInitialiser
    {
        void Initialise(IMainForm mainControl);
    }
}
