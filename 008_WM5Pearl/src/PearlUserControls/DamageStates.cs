/*
 * Holds the active damage command and the active damage item as two independent read-write
 * properties, with no checks or coupling between them.
 */
using WM5PearlClassLibrary.Damage;
namespace WM5Pearl.PearlUserControls
{
    public class DamageStates
    {
        private DamageCommand activeCommand;

        public DamageCommand ActiveCommand
        {
            get { return activeCommand; }
            set { activeCommand = value; }
        }

        private DamageBase activeDamage;

        public DamageBase ActiveDamage
        {
            get { return activeDamage; }
            set { activeDamage = value; }
        }
    }
}
