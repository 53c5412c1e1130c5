/*
 * Two barcode visitors and an event-argument type. Each visitor has one Visit method for each kind
 * of scanned value, and each takes the scanned text as a string. Every Visit body here is empty,
 * so a scan routed to either visitor has no effect. IdVehicleDamage returns BarcodeDamageVisitor
 * from its GetBarcodeVisitor.
 */
namespace WM5Pearl.Classes.Barcode
{
    using System;
    using System.Windows.Forms;
    using WM5PearlClassLibrary;
    
	using WM5Pearl.Forms;
	using WM5PearlClassLibrary.Damage;

    public class BarcodeDamageVisitor
	{
        public BarcodeDamageVisitor()
        {}

        public void VisitDocument(string document)
        {}

        public void VisitMVA(string mva)
        {}

        public void VisitMVAOrDocument(string caseType)
        {}

        public void VisitUnknown(string unknown)
        {}

        public void VisitRegNumber(string regNumber)
        {}

        public void VisitBayNumber(string bayNumber)
        {}
	}

    /// <summary>
    /// Besides the Visit methods it offers three values that only it can set and three change
    /// events, one for each scanned field.
    /// </summary>
    public class BarcodeReadyLineVisitor
	{
        #region Constructor/Destructor
        public BarcodeReadyLineVisitor()
        {}
        #endregion

        #region Properties
        /// <summary>
        /// The getter always returns null and the private setter discards its value; MVA and
        /// BayNumber behave the same way.
        /// </summary>
        public string RegNumber
        {
	    get {return null;}
            private set
            {}
                }

        public string MVA
        {
	    get {return null;}
            private set
            {}
        }

        public string BayNumber
        {
	    get {return null;}
            private set
            {}
        }
        #endregion

        #region Events
        /// <summary>
        /// The add and remove accessors are empty, so a subscribed handler is not stored and the
        /// event can never call it.
        /// </summary>
        public event EventHandler<TextValueChangedEventArgs> MVAChanged
        {
            add{}
            remove{}
        }

        public event EventHandler<TextValueChangedEventArgs> BayNumberChanged
        {
            add{}
            remove{}
        }

        public event EventHandler<TextValueChangedEventArgs> RegNumberChanged
        {
            add{}
            remove{}
        }
        #endregion

        #region methods
        public void VisitDocument(string document)
        {}

        public void VisitMVA(string mva)
        {}

        public void VisitMVAOrDocument(string caseType)
        {}

        public void VisitUnknown(string unknown)
        {}

        public void VisitRegNumber(string regNumber)
        {}

        public void VisitBayNumber(string bayNumber)
        {}
        #endregion

    }

	/// <summary>
	/// NewText has only an empty setter, so a handler cannot read the text back from these
	/// arguments.
	/// </summary>
	public class TextValueChangedEventArgs : EventArgs
 	{
        public string NewText
        {
         	set {}
        }
	}
}
