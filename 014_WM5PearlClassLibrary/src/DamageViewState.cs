namespace WM5PearlClassLibrary
{
    /// <summary>
    /// <para>WholeVehicle - the whole vehicle graphic</para>
    /// <para>BodyPanel - a body panel graphic</para>
    /// <para>DamageArea - a damage area graphic</para>
    /// </summary>
    public enum DamageViewState
    {
        /// <summary>
        /// The value matches the depth of the command in the tree, from the root down.
        /// </summary>
        WholeVehicle = 0,
        BodyPanel = 1,
        DamageArea = 2
    }
}
