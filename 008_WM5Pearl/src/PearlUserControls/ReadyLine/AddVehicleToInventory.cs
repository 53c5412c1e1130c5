/*
 * Adds one vehicle, identified by its MVA, to inventory from a typed or scanned number. Pressing
 * Enter in txtMVA calls AddToInventory and then clears the box. A successful scan runs the barcode
 * through BarcodeInterpreter with a BarcodeReadyLineVisitor, whose MVAChanged event fills the box
 * and sets mvaScanned; the add happens only when that flag is set and the MVA is non-empty.
 * AddToInventory sends the MVA, user and device to InventoryData and writes a confirmation to
 * lblStatus. The go-back and restart keys switch the scanner off and dispose the control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
namespace WM5Pearl.PearlUserControls.ReadyLine
{
    using WM5Pearl.Classes;
    using WM5Pearl.Classes.Barcode;
    using WM5PearlClassLibrary;


    public partial class AddVehicleToInventory : BaseControl, IHandleKeys, IHandleScanner
    {
        const string HDR_PAGE_NUM = "";
        internal bool isError = false;
        private BarcodeReadyLineVisitor barcodeVisitor = null;
        /// <summary>
        /// Set by the MVAChanged handler during a scan, so HandleScanner can tell whether the
        /// barcode carried an MVA.
        /// </summary>
        private bool mvaScanned = false;

        internal string MVA
        {
            get { return this.txtMVA.Text.Trim(); }
        }

        /// <summary>
        /// InventoryData takes an array, so the single trimmed MVA is wrapped as a one-element
        /// list.
        /// </summary>
        internal string[] MVAList
        {
            get
            {
                string[] mvaList = new string[1];
                mvaList[0] = this.txtMVA.Text.Trim();
                return mvaList;
            }
        }

        #region Constructor(s)

        public AddVehicleToInventory()
            : base()
        {
            this.InitializeComponent();
            this.SetupForm();
        }

        #endregion Constructor(s)


        #region Overridden Control Event(s)

        protected override void OnActivate( PageActivateEventArgs e )
        {
            base.OnActivate( e );

            // Enable scanner
            this.OnScannerEnabled( true );
            // Initialize for new document
            this.OnScreenOpened( this.GetPageImage(), this.GetPageNumber(), true );
            // Clean current transaction
            WM5PearlClassLibrary.DataCache.ResetDocumentData();
            // The MVA is cleared only at the end of a transaction or on first activation, so in
            // any other reactivation the typed value is kept.
            if ( e.IsEndOfTransaction || e.IsFirstActivation )
                this.txtMVA.Text = String.Empty;

            //Give the focus to the wmpaintform for keypress events
            this.Focus();
            // lastIDControl is static and shared by all instances; when set, it takes focus after
            // the control itself.
            if ( lastIDControl != null )
                lastIDControl.Focus();
        }

        #endregion Overridden Control Event(s)


        #region Non Interface Methods

        private void SetupForm()
        {
            WM5PearlClassLibrary.DataCache.ResetDocumentData();
            this.SetControlDefaults();
            this.lblStatus.Text = String.Empty;
        }

        internal override string GetPageNumber()
        {
            return HDR_PAGE_NUM;
        }

        internal override Image GetPageImage()
        {
            return null;
        }

        internal IBarcodeVisitor GetBarcodeVisitor()
        {
            // The visitor is created once per control, so the MVAChanged handler is attached only
            // once.
            if ( this.barcodeVisitor == null )
            {
                this.barcodeVisitor = new BarcodeReadyLineVisitor();
                this.barcodeVisitor.MVAChanged += new EventHandler<WM5Pearl.Classes.Barcode.TextValueChangedEventArgs>( this.barcodeVisitor_MVAChanged );
            }
            return this.barcodeVisitor;
        }

        #endregion Non Interface Methods

        #region Static member(s)

        private static System.Windows.Forms.TextBox lastIDControl = null;

        #endregion Static member(s)


        #region 'IHandleKeys' Implementation


        void IHandleKeys.HandleKeys( KeyPressEventArgs e )
        {
            // GoBack(e.KeyChar) decides whether the key means go back; when it does, the key is
            // consumed here and CheckFieldClear is not reached.
            if ( GoBack( e.KeyChar ) )
            {
                this.OnScannerEnabled( false );
                e.Handled = true;
                /// dispose all resource associated with this object.
                this.Dispose();
                return;
            }
            if ( Settings.KeyMappings.IsRestartChar( e.KeyChar ) )
            {
                this.OnScannerEnabled( false );
                e.Handled = true;
                NavigationParameters navPara = new NavigationParameters( this, string.Empty, null, null, false, false );
                // Restart goes back to MainMenu rather than to the previous screen.
                navPara.GoBackToControl = typeof( MainMenu );
                NavigateTo( navPara );
                this.Dispose();
                return;
            }


            this.CheckFieldClear( e.KeyChar );
        }

        private void TextBox_KeyPress( object sender, KeyPressEventArgs e )
        {
            char keyChar = e.KeyChar;
            try
            {
                // Enter on an empty box does nothing; after an add, the box is cleared and
                // refocused for the next MVA.
                if ( Settings.KeyMappings.IsEnterChar( keyChar ) && !string.IsNullOrEmpty( this.txtMVA.Text ) )
                {
                    this.AddToInventory();
                    SetControlDefaults();
                }
            }
            catch ( Exception ex )
            {
                WM5PearlError.ShowError( ex );
            }
        }

        private void barcodeVisitor_MVAChanged( object sender, TextValueChangedEventArgs e )
        {
            this.txtMVA.Text = e.NewText;
            this.mvaScanned = true;
        }

        #endregion 'IHandleKeys' Implementation


        #region 'IHandleScanner' Implementation

        void IHandleScanner.HandleScanner( object sender, Symbol.Barcode.ReaderData readerData )
        {
            if ( readerData.Result == Symbol.Results.SUCCESS )
            {
                try
                {
                    string barcodeText = readerData.Text.Trim();

                    // Interpret the barcode, and do some editing work according to the abstract action
                    this.mvaScanned = false;
                    // mvaScanned is cleared first, so a barcode that raises no MVAChanged event
                    // never triggers an add, even if the box already holds an MVA.
                    new BarcodeInterpreter( barcodeText ).Accept( GetBarcodeVisitor() );
                    // A scanned add leaves the MVA in the box, unlike the Enter path.
                    if ( this.mvaScanned && !string.IsNullOrEmpty( this.MVA ) )
                        AddToInventory();
                }
                catch ( Exception ex )
                {
                    WM5PearlError.ShowError( ex );
                }
            }
        }

        #endregion 'IHandleScanner' Implementation

        private void AddToInventory()
        {
            // Substring(1) drops the first character of the user id, e.g. "X1234" becomes "1234";
            // an empty id would throw.
            String userid = WM5PearlClassLibrary.Settings.CurrentUser.UserId.Substring( 1 );
            String localMVA = string.Empty;
            String deviceid = WM5PearlClassLibrary.Settings.Config.CurrentDevice.DeviceId;
            WM5PearlClassLibrary.InventoryData inventoryData = new WM5PearlClassLibrary.InventoryData( MVAList, userid, localMVA, deviceid );
            inventoryData.AddToInventory();
            // The status line reads back the first MVA from InventoryData, e.g. "Vehicle 12345
            // added to INV".
            lblStatus.Text = string.Format("Vehicle {0} added to INV", inventoryData.MvaList[0]);
        }

        private void SetControlDefaults()
        {
            txtMVA.Text = string.Empty;
            txtMVA.Focus();

        }

    }
}
