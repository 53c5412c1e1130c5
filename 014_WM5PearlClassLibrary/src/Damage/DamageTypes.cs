namespace WM5PearlClassLibrary.Damage
{
    /// <summary>
    /// Defines enumeration of known damageTypes in Pearl
    /// </summary>
    public static class DamageTypes
    {
        /// <summary>
        /// Vehicle is Scratched
        /// </summary>
        public const char Scratched = 'S';
        /// <summary>
        /// Vehicle is Chipped
        /// </summary>
        public const char Chipped = 'C';
        /// <summary>
        /// Vehicle is Dented
        /// </summary>
        public const char Dented = 'X';
        /// <summary>
        /// Vehicle is Missing
        /// </summary>
        public const char Missing = 'M';
        /// <summary>
        /// Vehicle is Damaged
        /// </summary>
        public const char Damaged = 'D';
    }
}
