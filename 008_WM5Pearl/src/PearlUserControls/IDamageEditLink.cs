/*
 * A damage edit step linked to a successor and a predecessor. It holds a damage control view,
 * accepts edit requests and raises cancelled or complete events.
 */
using WM5PearlClassLibrary.Damage;

namespace WM5Pearl.PearlUserControls
{
    public interface IDamageEditLink
    {
        event System.EventHandler EditCancelled;
        event System.EventHandler EditComplete;

        IDamageEditLink Successor { get; set; }
        IDamageEditLink Predecessor { get; set; }
        IDamageControl View { get; set; }

        void EditDamage(DamageCommand cmd, DamageBase damage);
    }
}
