namespace WM5Pearl.PearlUserControls.CollectionCheckIn
{
    using WM5Pearl.PearlUserControls.Common;
	using WM5Pearl.PearlUserControls.CheckIn;
	
    /// <summary>
    /// Inherits every field, panel and navigation method of CheckInControl. It adds only a
    /// constructor and Dispose.
    /// </summary>
    public class CheckInCollection : CheckInControl
	{
        public CheckInCollection()
        { }

        protected override void Dispose( bool disposing )
		{ }
	}
}
