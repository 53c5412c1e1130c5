/*
 * Removes a vehicle from the ready line, identified either by MVA or by a country-prefixed
 * registration number. Input comes from Enter in a text box or from a barcode scan. A scan passes
 * through BarcodeInterpreter to a lazily built visitor whose events write into the boxes;
 * RemoveFromReadyLine then builds a message from the box values, sends it, shows a status line and
 * clears both boxes. The static lastIDControl remembers which field was used last, across
 * instances, so that activation refocuses it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Symbol;
using Symbol.Barcode;
using WM5Pearl.Classes;
using WM5Pearl.Classes.Barcode;
using WM5PearlClassLibrary;
using static WM5PearlClassLibrary.Settings;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.ReadyLine
{
    public partial class RemoveVehicleFromReadyLine : WM5Pearl.PearlUserControls.BaseControl, IHandleKeys, IHandleScanner
    {
        private const string HDR_PAGE_NUM = "";

        internal bool isError = false;

        /// <summary>
        /// Static, so it outlives any one page instance. SetupForm resets it to the new instance's
        /// MVA box.
        /// </summary>
        static TextBox lastIDControl;
        /// <summary>
        /// Created on first use by GetBarcodeVisitor, so its event handlers are attached only once.
        /// </summary>
        BarcodeReadyLineVisitor barcodeVisitor;

        internal string MVA
        {
            get { return this.txtMVA.Text.Trim(); }
        }

        /// <summary>
        /// Empty when the registration box is blank, even though the country box usually holds a
        /// code. Example: country "GB" and registration " AB12CDE " give "GBAB12CDE".
        /// </summary>
        internal string RegNumber
        {
            get
            {
                if (string.IsNullOrEmpty(this.txtReg.Text.Trim())) return "";
                return txtCountry.Text.Trim() + txtReg.Text.Trim();
            }
        }

        public RemoveVehicleFromReadyLine()
        {
            this.InitializeComponent();
            this.SetupForm();
        }

        /// <summary>
        /// Entries are cleared only on first activation or at the end of a transaction; on any
        /// other return the previous text stays in the boxes.
        /// </summary>
        protected override void OnActivate(PageActivateEventArgs e)
        {
            base.OnActivate(e);
            this.OnScannerEnabled(true);
            OnScreenOpened(GetPageImage(), GetPageNumber(), true);
            DataCache.ResetDocumentData();

            if (e.IsEndOfTransaction || e.IsFirstActivation)
            {
                this.txtReg.Text = string.Empty;
                this.txtMVA.Text = string.Empty;
            }

            // The page is focused first, then the field remembered from the last removal, if any.
            this.Focus();
            if (lastIDControl != null) lastIDControl.Focus();
        }

        #region Regular methods

        private void SetupForm()
        {
            DataCache.ResetDocumentData();
            this.firstFocusControl = txtMVA;
            lastIDControl = txtMVA;
            this.lblStatus.Text = string.Empty;
            // Without a current device, the country box keeps the designer's default text.
            if (Config.CurrentDevice != null) txtCountry.Text = Config.CurrentDevice.Country.CountryId;
        }

        #endregion

        #region IHandleKeys members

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
            if (barcodeVisitor == null)
            {
                barcodeVisitor = new BarcodeReadyLineVisitor();
                barcodeVisitor.MVAChanged += new EventHandler<TextValueChangedEventArgs>(barcodeVisitor_MVAChanged);
                barcodeVisitor.RegNumberChanged += new EventHandler<TextValueChangedEventArgs>(barcodeVisitor_RegNumberChanged);
            }

            return barcodeVisitor;
        }

        /// <summary>
        /// Both exit paths disable the scanner before Dispose. Restart also navigates to MainMenu
        /// before the page is disposed.
        /// </summary>
        void IHandleKeys.HandleKeys(KeyPressEventArgs e)
        {
            if (this.GoBack(e.KeyChar))
            {
                this.OnScannerEnabled(false);
                e.Handled = true;
                this.Dispose();
            }
            else if (Settings.KeyMappings.IsRestartChar(e.KeyChar))
            {
                this.OnScannerEnabled(false);
                e.Handled = true;

                NavigationParameters np = new NavigationParameters(this, GetPageNumber(), null, null, false, false);
                np.GoBackToControl = typeof(MainMenu);

                NavigateTo(np);
                this.Dispose();
            }
            else
            {
                this.CheckFieldClear(e.KeyChar);
            }
        }

        void barcodeVisitor_RegNumberChanged(object sender, TextValueChangedEventArgs e)
        {
            this.txtReg.Text = e.NewText;
        }

        void barcodeVisitor_MVAChanged(object sender, TextValueChangedEventArgs e)
        {
            this.txtMVA.Text = e.NewText;
        }

        #endregion

        #region IHandleScanner members

        void IHandleScanner.HandleScanner(object sender, ReaderData readerData)
        {
            // Only successful reads are processed; other results are ignored without a message.
            if (readerData.Result == Results.SUCCESS)
            {
                try
                {
                    //get the data from the scan
                    string sTemp = readerData.Text.Trim();

                    // RemoveFromReadyLine reads whatever the boxes hold after the visit, so the
                    // visitor's change events must have filled them by then.
                    new BarcodeInterpreter(sTemp).Accept(GetBarcodeVisitor());
                    RemoveFromReadyLine();
                }
                catch (Exception ex)
                {
                    WM5PearlError.ShowError(ex);
                }
            }
        }

        void RemoveFromReadyLine()
        {
            // Read before the blank check, so Config.CurrentDevice must be set even when nothing
            // is sent.
            string deviceId = Config.CurrentDevice.DeviceId;

            //verify both are not blank or null
            if (string.IsNullOrEmpty(this.MVA) && string.IsNullOrEmpty(this.RegNumber)) return;

            // The status shows the message's MVA when it has one, otherwise its registration
            // number.
            ReadyLineData readyLineInfo = ReadyLineDataBuilder.BuildRemoveFromReadyLineMessage(this.MVA, this.RegNumber, deviceId);
            readyLineInfo.RemoveFromReadyLine();
            this.lblStatus.Text = string.Format("Vehicle {0} removed", !string.IsNullOrEmpty(readyLineInfo.Mva) ? readyLineInfo.Mva : readyLineInfo.RegNumber);

            // Clearing both boxes means the next scan or entry starts from empty fields.
            this.txtMVA.Text = string.Empty;
            this.txtReg.Text = string.Empty;
        }

        #endregion

        #region Events for the text boxes

        /// <summary>
        /// Enter with an MVA clears the registration box so that only the MVA is sent. Enter on an
        /// empty box, or Backspace on an empty box, moves focus to the registration box.
        /// </summary>
        private void txtMVA_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
                {
                    if (this.MVA != String.Empty)
                    {
                        lastIDControl = this.txtMVA;

                        int mvaInt = CommonFunctions.GetIntValue(this.MVA);
                        // When GetIntValue returns 0, nothing is sent and the typed text stays in
                        // the box.
                        if (mvaInt == 0) return;

                        this.txtReg.Text = string.Empty;
                        GetBarcodeVisitor().VisitMVA(this.MVA);
                        this.RemoveFromReadyLine();
                    }
                    else
                    {
                        this.txtReg.Focus();
                    }
                }
                else if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar) && txtMVA.Text == string.Empty)
                {
                    this.txtReg.Focus();
                }
            }
            catch (Exception err)
            {
                WM5PearlError.ShowError(err);
            }
        }

        /// <summary>
        /// Enter with a registration clears the MVA so that only the registration is sent. Enter on
        /// an empty box goes back to MVA. Backspace on an empty box selects the country code so
        /// that the next typing replaces it.
        /// </summary>
        private void txtReg_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
                {
                    if (this.txtReg.Text.Trim() != string.Empty)
                    {
                        lastIDControl = this.txtReg;
                        this.txtMVA.Text = string.Empty;
                        this.RemoveFromReadyLine();
                    }
                    else
                    {
                        this.txtMVA.Focus();
                    }
                }
                else if (Settings.KeyMappings.IsBackspaceChar(e.KeyChar) && txtReg.Text == string.Empty)
                {
                    txtCountry.SelectAll();
                    txtCountry.Focus();
                }
            }
            catch (Exception err)
            {
                WM5PearlError.ShowError(err);
            }
        }

        /// <summary>
        /// Enter in the country box only moves focus on to the registration box.
        /// </summary>
        private void txtCountry_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
                {
                    txtReg.Focus();
                }
            }
            catch (Exception err)
            {
                WM5PearlError.ShowError(err);
            }
        }
        #endregion
    }
}
