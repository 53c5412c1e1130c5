/*
 * Screen shown after login. Here the user scans a printer barcode to pair it and go on to the main
 * menu, changes location or receipt language through option pages, or skips the scan. Scan data
 * passes from HandleScanner to ProcessPrinterBarCode to PairPrinterAndMoveOn, which navigates to
 * MainMenu and disposes this control. Letter keys are matched against the option labels' text,
 * which the constructor relabels when login without scanning is not allowed. A flag set before the
 * language page opens lets OnActivate apply the choice on return.
 */
using System;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Printing;
using VelreNexUtilities;
using Symbol.Barcode;

namespace WM5Pearl.PearlUserControls.Login
{
    public partial class LoggedIn : BaseLogin, IHandleScanner
    {
        public LoggedIn() : base(new LoginPresenter())
        {
            this.InitializeComponent();
            this.lblScan.Visible = Settings.HasScanner;
            this.picPrinterBox.Visible = Settings.HasScanner;
            this.picScanBox.Visible = Settings.HasScanner;

            // When scanning is required, the Logon row is hidden, the menu moves up into its
            // place, and options C and D become B and C. HandleKeys then follows the new letters,
            // because it compares keys against the label text.
            if(!Settings.CanLoginWithoutScan)
            {
                this.panLogin.Visible = false;
                this.panMenu.Top = this.panLogin.Top;
                lblOptionC.Text = "B";
                lblOptionD.Text = "C";
            }

        }

        #region IHandeScanner Members

        public void HandleScanner(object sender, ReaderData readerData)
        {
            // The text is trimmed and uppercased before anything else, so address validation sees
            // " ab12 " as "AB12".
            string readText = readerData.Text.Trim().ToUpper();

            try
            {
                // A failed read and a barcode that is not a printer address both end in an error
                // message and leave this screen in place.
                if (readerData.Result != Symbol.Results.SUCCESS)
                {
                    throw new LoggedInException("Printer scanning failed. Please try again.", null);
                }
                else
                {
                    ProcessPrinterBarCode(readText);
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }

        private void ProcessPrinterBarCode(string readText)
        {
            try
            {
                if (CommonFunctions.IsValidPrinterAddress(readText))
                {
                    PairPrinterAndMoveOn(readText);
                }
                else
                {
                    throw new LoggedInException("Barcode scanned is not a printer address. Try Scanning Again.", null);
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }

        private void PairPrinterAndMoveOn(string readText)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Navigation happens even when pairing returns false, and only the "Printer
                // Paired." message depends on it. An exception skips navigation and is shown by
                // ProcessPrinterBarCode's handler.
                if (PrinterManager.PairPrinter(readText))
                {
                    barcodeOutput.Text = "Printer Paired.";
                }

                OnScannerEnabled(false);

                NavigateTo(new NavigationParameters(this, "", typeof(MainMenu), null, true, false));
                Cursor.Current = Cursors.Default;
                // This runs after NavigateTo returns, so the instance is discarded once the main
                // menu has been requested. The finally block then resets the cursor.
                Dispose();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        /// <summary>
        /// Set when the receipt-language page opens, so the next activation knows to look for a
        /// choice.
        /// </summary>
        private bool isSelectingLanguage = false;

        protected override void OnActivate(PageActivateEventArgs e)
        {
            base.OnActivate(e);

            // If we were selecting language from the options page, then check if we 
            // have actually selected anything or just cancelled the options page.
            if (isSelectingLanguage)
            {
                // A chosen language is cleared after it is applied, so a later activation does not
                // apply it again.
                if (DataCache.LastSelectedLanguage != null)
                {
                    Settings.Config.CurrentLangauge = DataCache.LastSelectedLanguage;
                    DataCache.LastSelectedLanguage = null;
                }

                isSelectingLanguage = false;
            }

            txtUserId.Text = Settings.CurrentUser.UserId;
            txtPassword.Text = Settings.CurrentUser.Password;
            lblDefaultLocation.Text = (string.Format(
                "{0} {1}",
                Settings.CurrentLocation.RentalLocationMnemonic,
                Settings.CurrentLocation.RentalLocationBrand));

            lblDefaultLanguage.Text = Settings.Config.CurrentLangauge.Name;

            txtUserId.Focus();
        }

        public override void HandleKeys(KeyPressEventArgs e)
        {
            string letter = e.KeyChar.ToString().ToUpper();
            MenuOption menuOption;
            Type destination;

            // Options are matched on the labels' current text, so once the constructor has
            // relabelled them, pressing C opens the language page.
            if (letter.Equals(lblOptionC.Text))
            {
                destination = typeof(OptionSelection);
                menuOption = new LocationOption(Settings.CurrentUser.AssociatedLocations)
                {
                    Brand = Settings.CurrentUser.DefaultLocation.RentalLocationBrand,
                    headerLine = string.Format(
                        "Current Location : {0} {1}",
                        Settings.CurrentUser.DefaultLocation.RentalLocationMnemonic,
                        Settings.CurrentUser.DefaultLocation.RentalLocationBrand)
                };

                e.Handled = true;
            }
            else if (letter.Equals(lblOptionD.Text))
            {
                destination = typeof(OptionSelection);
                menuOption = new ReceiptLanguageOption(Settings.ReceiptLanguages)
                    {
                        headerLine = "Receipt In: " + Settings.Config.CurrentLangauge.Name
                    };

                this.isSelectingLanguage = true;
		DataCache.ReceiptPrintingCancelled = true;

                e.Handled = true;
            }
            else if (IsLoginWithoutScanning(letter))
            {
                OnScannerEnabled(false);
                destination = typeof(MainMenu);
                menuOption = null;
                e.Handled = true;
            }
            else
            {
                // Any other key is left unhandled and the screen stays as it is.
                return;
            }

            NavigationParameters destParameters = new NavigationParameters();
            destParameters.DestinationControl = destination;
            destParameters.MenuOption = menuOption;
            NavigateTo(destParameters);
        }

        /// <summary>
        /// Z always skips the scan. B skips it only when login without scanning is allowed, because
        /// otherwise B belongs to the location option, which HandleKeys checks first.
        /// </summary>
        private static bool IsLoginWithoutScanning(string option)
        {
            if (option.Equals("Z")) { return true; }
            return (Settings.CanLoginWithoutScan && option.Equals("B"));
        }
    }
}
