namespace WM5Pearl.PearlUserControls.Input
{
    /// <summary>
    /// Defines how a read only value should be aligned, numeric and 
    /// centred to look more pleasing and readable on a mobile device.
    /// </summary>
    public enum ReadOnlyStyle { Text, Numeric }
}
