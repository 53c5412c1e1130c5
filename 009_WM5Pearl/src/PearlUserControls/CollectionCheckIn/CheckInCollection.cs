namespace WM5Pearl.PearlUserControls.CollectionCheckIn
{
    using WM5Pearl.PearlUserControls.Common;
	using WM5Pearl.PearlUserControls.CheckIn;
    using WM5PearlClassLibrary;
	
    /// <summary>
    /// Inherits every field, panel and navigation method of CheckInControl, which shows the
    /// collection fee screen before it sends; the check-in then carries the collection type and
    /// fee entered there.
    /// </summary>
    public class CheckInCollection : CheckInControl
	{
        public CheckInCollection()
        { }

        internal override void SetCollectionDetail(CheckInData ciDataIn, out CheckInData ciDataOut)
        {
            ciDataOut = ciDataIn;
            ciDataOut.CollectionIdentifier = "Y";
            ciDataOut.CollectionTag = DataCache.CurrentRentalAgreement.CollectionType;
            ciDataOut.CollectionFee = DataCache.CurrentRentalAgreement.CollectionFee;
            ciDataOut.OriginalOneWayFee = "";
        }

        protected override void Dispose( bool disposing )
		{
            base.Dispose(disposing);
        }
	}
}
