/*
 * Event data reporting how a damage operation ended: either a cancellation flag, or the DamageBase
 * it produced.
 */
using WM5PearlClassLibrary.Damage;

namespace WM5Pearl.PearlUserControls
{
    public class DamageControlEventArgs : System.EventArgs
    {
        private bool operationCancelled;
        private DamageBase damage;

        /// <summary>
        /// Cancellation form: Damage stays null, so a handler should test OperationCancelled before
        /// reading Damage.
        /// </summary>
        public DamageControlEventArgs(bool cancelled)
        {
            this.operationCancelled = cancelled;
            this.damage = null;
        }

        /// <summary>
        /// Completion form: the operation counts as not cancelled.
        /// </summary>
        public DamageControlEventArgs(DamageBase damage)
        {
            this.operationCancelled = false;
            this.damage = damage;
        }

        public bool OperationCancelled
        {
            get { return this.operationCancelled; }
            set { this.operationCancelled = value; }
        }

        public DamageBase Damage
        {
            get { return this.damage; }
            set { this.damage = value; }
        }
    }
}
