namespace WM5PearlClassLibrary.Damage
{
    /// <summary>
    /// Holds a small, medium and large count; as a struct it is copied on assignment.
    /// </summary>
    public struct CachedDamageValues
    {
        /// <summary>
        /// The small
        /// </summary>
        public int Small;
        /// <summary>
        /// The medium
        /// </summary>
        public int Medium;
        /// <summary>
        /// The large
        /// </summary>
        public int Large;
    }
}
