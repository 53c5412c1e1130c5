/*
 * Shows a rental agreement's charges as lettered lines and turns option letters pressed on them
 * into screen changes. Summary lines come from ChargeLineManager through the shared presenter and
 * send each press to HandleMenuOptionPressed. That method either navigates away (check-in
 * confirmation or receipt language choice), swaps in refund lines, or opens a charge group's
 * detail lines. Detail lines report to HandleBackOptionPressed, which either waits for a cash
 * amount or rebuilds the summary. The displayState field records whether summary or detail lines
 * are showing, so SwitchToChargeSummary can skip a rebuild when the summary is already up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Charges.ChargeLines;
using WM5PearlClassLibrary.ChargeObjects;
using WM5Pearl.PearlUserControls.CheckIn;
using WM5Pearl.Classes;

namespace WM5Pearl.PearlUserControls.Charges
{
    /* Start Top Level Screen   */
    /// <summary>
    /// Presents options for Editing, Payment and Reciept for the Rental Agreement
    /// </summary>
    public class ChargeSummary : ChargesBase
    {
        /// <summary>
        /// Page number handed to the base class through GetPageNumber.
        /// </summary>
        internal const String THIS_PAGE_NUMBER = "17";

        private System.ComponentModel.IContainer components;
        private String headerText = String.Empty;

        public ChargeSummary()
        {
            InitializeComponent();		}

        #region HandleMethods
        internal virtual void HandleHOption()
        {
            // The destination comes from the virtual GetNextControl, so a subclass can send
            // check-in to another screen without touching this navigation call.
            Type destinationControl = GetNextControl();
            base.NavigateTo(new NavigationParameters(this, String.Empty, destinationControl, null, false, false));
            return;
        }

        /// <summary>
        /// Defaults to the check-in confirmation screen; override it to change where HandleHOption
        /// navigates.
        /// </summary>
        internal virtual Type GetNextControl()
        {
            return typeof(CheckInConfirm);
        }

        internal virtual void HandlePrintOption()
        {
            try
            {
                // Both guards return silently: a user without the PrintReceipt function, or an
                // empty check-in document, leaves the screen unchanged with no message.
                if (!WM5PearlClassLibrary.Settings.CurrentUser.CanUseFunction(WM5PearlClassLibrary.UsersAvailableFunction.PrintReceipt))
                    return;

                if (WM5PearlClassLibrary.DataCache.CurrentRentalAgreement.CheckInData.CheckinDocument.IsEmpty)
                    return;

                // The receipt language is picked on the generic OptionSelection screen, driven by
                // a menu built from the configured receipt languages; its header names the
                // language currently in use.
                MenuOption mo = new ReceiptLanguageOption(WM5PearlClassLibrary.Settings.ReceiptLanguages);
                mo.headerLine = "Receipt In: " + WM5PearlClassLibrary.Settings.Config.CurrentLangauge.Name;

                NavigationParameters np = new NavigationParameters();
                np.DestinationControl = typeof(OptionSelection);
                np.MenuOption = mo;
                WM5PearlClassLibrary.DataCache.ReceiptPrintingCancelled = true;
                base.NavigateTo(np);
            }
            catch (VelreNexUtilities.BasePearlException)
            {
                WM5PearlClassLibrary.DataCache.IsReceiptPrinted = true;
            }
        }
        #endregion

        #region Overridden Methods
        internal override String GetPageNumber()
        {
            return THIS_PAGE_NUMBER;
        }

        internal override Boolean GetHeaderPanelVisiblility()
        {
            return this.isHeaderVisible;
        }

        internal override String GetHeaderPanelText()
        {
            return this.headerText;
        }

        internal override void SetLineItems()
        {
            // Initial content: summary lines whose option presses come back to
            // HandleMenuOptionPressed.
            List<LineBase> lineItems = ChargeLineManager.GetChargeLineSummaryControls(this.presenter, new OptionLetterPressedDelegate(HandleMenuOptionPressed));
            base.SetUpUserControls(lineItems, false);
        }
        #endregion
        #region Manage Method Execution
        /// <summary>
        /// This is the main method for executing menu option driven code
        /// - Handles the hotkeys that aren't on the menu
        /// - Handles the menu options
        /// </summary>
        /// <param name="line">The line on which the option was pressed</param>
        /// <param name="keyChar">The character that was pressed to trigger this method</param>
        internal void HandleMenuOptionPressed(LineLetterBase line, char keyChar)
        {
            //Handling check in
            if (this.presenter.IsCheckInOption(keyChar))
            {
                this.HandleHOption();
                return;
            }
            //handling printing
            if (this.presenter.IsPrintReceipt(keyChar))
            {
                this.HandlePrintOption();
                return;
            }

            // Check-in and printing leave this screen, so only the refund and detail branches
            // below need replacement lines.
            List<LineBase> lineItems = new List<LineBase>();
            //handling refund HQ
            if (this.presenter.IsRefundHQ(keyChar))
            {
                // Refund lines use HandleMenuOptionPressed as their handler, so letters pressed on
                // them are dispatched through this same method again.
                lineItems = ChargeLineManager.GetRefundHQLineControls(presenter, 
                    new OptionLetterPressedDelegate(HandleMenuOptionPressed));
                SetUpUserControls(lineItems, true);
                return;
            }
            //handling refund Cash
            if (this.presenter.IsRefundCash(keyChar))
            {
                lineItems = ChargeLineManager.GetRefundCashLineControls(presenter, 
                    new OptionLetterPressedDelegate(HandleMenuOptionPressed));
                SetUpUserControls(lineItems, true);
                return;
            }

            // handling regular sub items
            lineItems = ChargeLineManager.GetChargeLineSubItemControls(this.presenter,
                new OptionLetterPressedDelegate(HandleBackOptionPressed), keyChar);

            // The detail lines above were built with HandleBackOptionPressed as their handler. If
            // no charge node matches the letter, they are dropped and the current lines stay on
            // screen.
            ChargeNodeBase node = this.presenter.GetChargeNodeByMenuOption(keyChar);
            if (node != null)
            {
                // Marking Detail before rebuilding is what later tells SwitchToChargeSummary that
                // a rebuild is needed. The node's group setup chooses which detail page is shown.
                this.displayState = DisplayState.Detail;
                SetUpUserControls(lineItems, true, node.GroupSetup.DisplayPage);
            }
        }

        internal void HandleBackOptionPressed(LineLetterBase line, char keyChar)
        {
            // Only an editable line pressed with the cash payment option stays on the detail lines
            // and waits for an amount; every other key returns to the summary.
            if (line is IEditableValueLine && this.presenter.IsCashPaymentOption(keyChar))
            {
                IEditableValueLine editLine = (IEditableValueLine)line;
                // The handler detaches itself when input completes, so each subscription serves
                // exactly one entered amount.
                editLine.InputComplete += new EventHandler<NumericInputCompleteEventArgs>(editLine_InputComplete);
                return;
            }

            SwitchToChargeSummary();
        }

        internal override void SwitchToChargeSummary()
        {
            // When the summary is already showing there is nothing to rebuild, so repeated back
            // presses do no work.
            if (this.displayState == DisplayState.Summary)
                return;

            // The lines are rebuilt from the presenter, so charges changed while in detail, such
            // as after a cash payment, appear in the new lines.
            List<LineBase> lineItems = ChargeLineManager.GetChargeLineSummaryControls(this.presenter, new OptionLetterPressedDelegate(HandleMenuOptionPressed));
            this.SetUpUserControls(lineItems, true);
            this.displayState = DisplayState.Summary;
        }

        private void editLine_InputComplete(Object sender, NumericInputCompleteEventArgs e)
        {
            IEditableValueLine line = (IEditableValueLine)sender;
            // Removing with a fresh delegate works because delegates compare equal by target and
            // method.
            line.InputComplete -= new EventHandler<NumericInputCompleteEventArgs>(editLine_InputComplete);

            try
            {
                // The value returned for the entered amount becomes the AmountDue charge, and the
                // entered amount itself becomes the Cash charge. The summary is then rebuilt to
                // show both.
                Double canBeRefunded = WM5PearlClassLibrary.RentalAgreement.SendCashPayment(e.Input,
                    WM5PearlClassLibrary.Settings.Config.CurrentDevice.Country.CountryId, WM5PearlClassLibrary.Settings.CurrentUser.UserId);

                this.presenter.SetCharge("AmountDue", canBeRefunded);
                this.presenter.SetCharge("Cash", e.Input);
                SwitchToChargeSummary();
            }
            catch (Exception err)
            {
                // On failure the error is shown and the detail lines stay. Because the handler is
                // already detached, another attempt needs the cash option pressed again.
                WM5PearlError.ShowError(err);
            }

        }
        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChargeSummary));
            this.SuspendLayout();
            // 
            // ChargeSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "ChargeSummary";
            this.Size = new System.Drawing.Size(240, 297);
            this.ResumeLayout(false);

        }

        #endregion
    }

    /* End Top Level Screen     */
}
