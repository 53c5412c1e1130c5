using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using WM5PearlClassLibrary;
using WM5Pearl.PearlUserControls.Charges.ChargeLines;
using VelreNexUtilities;
using WM5Pearl.Classes;

namespace WM5Pearl.PearlUserControls.Charges
{
  /// <summary>
  /// Base page for charge screens: subclasses supply the line items, heading, menu handling and
  /// summary switch through the virtual members, and this class routes keys and timer ticks to the
  /// child lines.
  /// </summary>
  public class ChargesBase : BaseControl, IHandleKeys, IHandleTimer
    {
        #region Properties
        public ChargePresenter Presenter
        {
            get
            {
                return presenter;
            }
        }
        #endregion

        #region Class Specific Methods
        #region ChargesPageBase

        public ChargesBase()
        {
            InitializeComponent();

            // Read in charges data and create a presenter to apply business rules to the data.
            presenter = new ChargePresenter(DataCache.CurrentRentalAgreement);

            this.SetupForm();
        }
        #endregion

        #region SetupForm
        /// <summary>
        /// Create the charge builder.
        /// </summary>
        internal void SetupForm()
        {
            try
            {
                // A missing rental makes the page unusable; the exception is caught below and
                // turns into isError, so OnActivate navigates back.
                if (presenter.Rental == null)
                {
                    throw new ChargesBaseException("Charges Data not found.", null);
                }

                // The refund type is reset each time a charges page is set up so a value from an
                // earlier agreement does not carry over.
                DataCache.RefundType = "";

                // Set up currency.
                if (!presenter.IsNonRevenue)
                {
                    currencyString = CommonFunctions.GetCurrencySymbol(presenter.Rental.Currency);
                }

                // Set up the charge lines info.
                this.SetLineItems();

                // Hide the heading panel if required.
                panHeading.Visible = this.GetHeaderPanelVisiblility();
                lblHeadingText.Text = this.GetHeaderPanelText();
          }
          catch (Exception ex)
          {
              isError = true;
              WM5PearlError.ShowError(ex);
          }
        }


        #endregion
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panHeading = new System.Windows.Forms.Panel();
            this.lblHeadingText = new System.Windows.Forms.Label();
            this.panHeading.SuspendLayout();
            this.SuspendLayout();
            // 
            // panHeading
            // 
            this.panHeading.Controls.Add(this.lblHeadingText);
            this.panHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeading.Location = new System.Drawing.Point(0, 0);
            this.panHeading.Name = "panHeading";
            this.panHeading.Size = new System.Drawing.Size(240, 27);
            // 
            // lblHeadingText
            // 
            this.lblHeadingText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHeadingText.Location = new System.Drawing.Point(6, 4);
            this.lblHeadingText.Name = "lblHeadingText";
            this.lblHeadingText.Size = new System.Drawing.Size(228, 19);
            this.lblHeadingText.Text = "Heading Text";
            // 
            // ChargesBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panHeading);
            this.Name = "Charges";
            this.Size = new System.Drawing.Size(240, 297);
            this.panHeading.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Event Handlers

        #region OnActivate
        /// <summary>
        /// Place code here that will run when the screen is shown.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivate(PageActivateEventArgs e)
        {
            // Setup failed in the constructor, so the page leaves as soon as it is shown.
            if (isError)
            {
                GoBack();
                return;
            }
            // Provide the header with the picture and page number.
            base.OnScreenOpened(null, this.GetPageNumber(), false);
            this.Update();

            // Ensure we only print once.
            if (!DataCache.ReceiptPrintingCancelled &&
                ChargeLineManager.PrintOption != null)
            {
                DataCache.ReceiptPrintingCancelled = true;

                // Code to print receipt.
                try
                {
                  DataCache.CurrentRentalAgreement.PrintReceipt(DataCache.LastSelectedLanguage.Code);
                  DataCache.IsReceiptPrinted = true;
                  // The print option line then shows the language used, e.g. code "EN" gives
                  // "Language (EN)".
                  ChargeLineManager.PrintOption.LineLabel = String.Format(PRINT_LANGUAGE_FORMAT, DataCache.LastSelectedLanguage.Code);
                }
                catch (Exception ex)
                {
                  WM5PearlError.ShowError(ex);
                }
            }

            if (this.Parent != null)
            {
              this.Parent.Focus();
            }
        }
        #endregion

        #region SetUpUserControls
        internal void SetUpUserControls(List<ChargeLines.LineBase> chargeControls, bool clearControls, string pageNumber)
        {
            SetUpUserControls(chargeControls, clearControls);
            base.OnScreenOpened(null, pageNumber, false);
        }
        internal void SetUpUserControls(List<ChargeLines.LineBase> chargeControls, bool clearControls)
        {
            if (clearControls)
            {
                // Clearing removes every child, the heading panel included, not only earlier
                // charge lines.
                this.Controls.Clear();
            }

            // Add the charge user controls
            foreach (ChargeLines.LineBase line in chargeControls)
            {
              // Null entries are skipped so callers can pass a list with optional lines left out.
              if (line != null)
              {
                // With Dock Top, the line added last is placed topmost.
                line.Dock = DockStyle.Top;
                this.Controls.Add(line);
              }
            }
            this.Focus();
            base.OnScreenOpened(null, this.GetPageNumber(), false);
        }
        #endregion

        #region Tick
        /// <summary>
        /// Tick handler to update the date/time on all screens.
        /// </summary>
        public void Tick()
        {
            // Only direct children are ticked; any nested child is reached only if its parent
            // forwards the tick.
            foreach (System.Windows.Forms.Control ctl in this.Controls)
            {
                if (ctl is IHandleTimer)
                {
                    ((IHandleTimer)ctl).Tick();
                }
            }
        }
        #endregion

        #region HandleKeys
        /// <summary>
        /// When a key event occurs forward it on to child controls.
        /// </summary>
        /// <param name="e">Key press event.</param>
        public void HandleKeys(KeyPressEventArgs e)
        {
            try
            {
                if (WM5PearlClassLibrary.Settings.KeyMappings.IsGoBackChar(e.KeyChar))
                {
                    // In summary view go-back leaves the page; in detail view it returns to the
                    // summary instead.
                    if (displayState == DisplayState.Summary)
                    {
                        // Press go back discarding current selection.
                        GoBack(e.KeyChar);
                        e.Handled = true;
                    }
                    else
                    {
                        // Press go back to bring up the check in summary instead of selection menu
                        SwitchToChargeSummary();
                        e.Handled = true;
                    }

                }
                else if (base.HomeKey(e.KeyChar))
                {
                    e.Handled = true;
                    // The home key disposes this page after marking the key handled.
                    base.Dispose();
                    return;
                }
                // Only pass the event to our child controls if a motion key has NOT been pressed.
                else
                {
                    HandleKeyPressEvent(e);
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }

        }
        #endregion

        #region HandleKeyPressEvent
        /// <summary>
        /// When a key event occurs forward it on to child controls.
        /// </summary>
        /// <param name="e">Key press event.</param>
        internal void HandleKeyPressEvent(KeyPressEventArgs e)
        {
            try
            {
                IHandleKeys ctl;
                // Children get the key in Controls order and forwarding stops at the first one
                // that marks it handled, so only one line acts on a key.
                foreach (System.Windows.Forms.Control item in this.Controls)
                {
                    if (item is IHandleKeys)
                    {
                        ctl = (IHandleKeys)item;
                        ctl.HandleKeys(e);
                        if (e.Handled)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }
        #endregion

        #region GetCaptionForCheckinOption
        internal virtual string GetCaptionForCheckinOption()
        {
            return "Check-In";
        }
        #endregion

        #region GetHeaderPanelVisiblility
        internal virtual bool GetHeaderPanelVisiblility()
        {
            return true;
        }
        #endregion

        #region GetHeaderPanelText
        internal virtual string GetHeaderPanelText()
        {
            return "";
        }
        #endregion

        #region HandleMenuOption
        /// <summary>
        ///  Code to handle the options in the menu.
        /// </summary>
        /// <param name="option"></param>
        internal virtual void HandleMenuOption(string option)
        {
        }
        #endregion

        #region RefreshTotals
        /// <summary>
        ///  Re set the totals in each line.
        /// </summary>
        internal virtual void RefreshTotals()
        {
        }
        #endregion

        #region SetLineItems
        /// <summary>
        /// Set up the Line Items in the Charges Summary.
        /// </summary>
        internal virtual void SetLineItems()
        {
        }
        #endregion

        #region CreatePrintOption
        internal virtual void CreatePrintOption()
        {
        }
        #endregion

        #region SwitchToChargeSummary
        internal virtual void SwitchToChargeSummary()
        {

        }
        #endregion
        #endregion

        #region Class Properties
        #region ActiveBrand
        /// <summary>
        /// This allows navigation containers to interrogate an object, and 
        /// returns the brand that is active for the object.
        /// </summary>
        public override string ActiveBrand
        {
            get
            {
                return DataCache.CurrentRentalAgreement.Brand;
            }
        }
        #endregion
        #endregion

        #region Class Variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panHeading;
        private System.Windows.Forms.Label lblHeadingText;

        protected static readonly string PRINT_LANGUAGE_FORMAT = "Language ({0})";

        protected bool isError;
        protected string currencyString;
        protected bool isHeaderVisible = false;
        protected readonly ChargePresenter presenter = null;

        /// <summary>
        /// Summary lists the charge lines; Detail is any other view, where go-back returns to the
        /// summary.
        /// </summary>
        protected enum DisplayState
        {
            Summary,
            Detail
        }
        protected DisplayState displayState = DisplayState.Summary;

        #endregion
    }
}
