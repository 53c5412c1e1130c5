namespace WM5PearlClassLibrary.Damage
{
    /// <summary>
    /// Enumeration to hold the possible zoom level states.
    /// </summary>
    public enum DamageViewState
    {
        /// <summary>
        /// Vehicle is zoomed as far as it can go 
        /// between body panel with most total Damaged Areas 
        /// and damage area with most damages
        /// </summary>
        WholeVehicle = 0,
        /// <summary>
        /// Vehicle is currently zoomed in to a body panel
        /// </summary>
        BodyPanel = 1,
        /// <summary>
        /// Vehicle is currently zoomed in to a damage area
        /// </summary>
        DamageArea = 2
    }
}
