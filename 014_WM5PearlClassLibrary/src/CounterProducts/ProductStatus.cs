namespace WM5PearlClassLibrary.CounterProducts
{
    /// <summary>
    /// Enumeration to hold the possible states of a counter product
    /// </summary>
    public enum ProductStatus
    {
        /// <summary>
        /// OK
        /// </summary>
        OK = 'O',

        /// <summary>
        /// Lost
        /// </summary>
        Lost = 'L',

        /// <summary>
        /// Stolen
        /// </summary>
        Stolen = 'S',

        /// <summary>
        /// Damaged
        /// </summary>
        Damaged = 'D',

        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 'U'
    }
}
