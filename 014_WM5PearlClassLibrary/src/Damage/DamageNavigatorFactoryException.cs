using System;

namespace WM5PearlClassLibrary.Damage
{
    /// <summary>
    /// Exception which occurs when there is a problem loading the navigator in the Damage Common Factory
    /// </summary>
    public class DamageNavigatorFactoryException : VelreNexUtilities.BasePearlException
    {
        /// <summary>
        /// The message and inner exception pass unchanged to the base exception.
        /// </summary>
        public DamageNavigatorFactoryException( string serverMsg, Exception inner ) : base( serverMsg, inner ) { }
    }
}
