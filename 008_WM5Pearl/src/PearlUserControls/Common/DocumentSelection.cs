/*
 * Lists the rental agreements held in DataCache.RAList, one lettered panel each, and lets the user
 * open one either by pressing its letter or by typing a document number and pressing Enter.
 * SetupForm builds the panels when the control is constructed and stores each letter with its
 * agreement in options. txt_KeyPress reads options, puts the chosen agreement in DataCache, and
 * navigates to the type returned by GetNavigationControl. OnActivate runs each time the page is
 * shown. It either leaves the page (after a setup error or when DataCache.IsSelectionByPass is
 * set) or clears the number box and reports the page image and number.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WM5PearlClassLibrary;
using WM5Pearl.Classes;
using VelreNexUtilities;

namespace WM5Pearl.PearlUserControls.Common
{
    /// <summary>
    /// Implements a control that allows a rental agreement to be selected from a dialog.
    /// </summary>
    public class DocumentSelection : BaseControl, IHandleKeys
    {
        #region Fields(11)

        /// <summary>
        /// The components
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panDocument;
        private System.Windows.Forms.Label lblDocLetter;
        private System.Windows.Forms.Label lblDocText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox label12;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtDocNum;
        /// <summary>
        /// Set only when SetupForm catches a BasePearlException; OnActivate then navigates away
        /// instead of showing the list.
        /// </summary>
        internal bool isError = false;
        private System.Drawing.Image headerImage;
        /// <summary>
        /// Keyed by upper-case option letter, so txt_KeyPress can match a key press to the
        /// agreement shown on that panel.
        /// </summary>
        private Dictionary<string, PanelDetail> options = new Dictionary<string, PanelDetail>();
        private string pageNumber = "";
        /// <summary>
        /// The parameterless constructor keeps these defaults: empty page number, no header image,
        /// and VehicleDetail as the page opened after selection.
        /// </summary>
        private Type navigationControlType = typeof(VehicleDetail);

        #endregion Fields

        #region Structs(1)

        /// <summary>
        /// Pairs a panel's option letter with its agreement; only the agreement is read back, in
        /// txt_KeyPress.
        /// </summary>
        private struct PanelDetail
        {
            #region Fields(2)

            internal string OptionLetter;
            internal RentalAgreement Ra;

            #endregion Fields

            #region Constructors(1)

            internal PanelDetail( string optionLetter, RentalAgreement Ra )
            {
                this.OptionLetter = optionLetter;
                this.Ra = Ra;
            }

            #endregion Constructors
        }

        #endregion Structs

        #region Constructors(2)

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DocumentSelection"/> class.
        /// </summary>
        public DocumentSelection()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because SetupForm attaches to txtDocNum and sets
            // panDocument, which only exist after it.
            this.SetupForm();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DocumentSelection"/> class.
        /// </summary>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="headerImage">The header image.</param>
        /// <param name="navigationControlType">Type of the navigation control.</param>
        public DocumentSelection(string pageNumber, Image headerImage, Type navigationControlType)
            : this()
        {
            // The chained this() call has already run SetupForm; that is harmless because only
            // OnActivate reads these fields, through the getters.
            this.pageNumber = pageNumber;
            this.headerImage = headerImage;
            this.navigationControlType = navigationControlType;
        }
        #endregion Constructors

        #region Methods(11)

        // Protected Methods(1) 

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        // Internal Methods(3) 

        internal virtual string GetPageNumber()
        {
            return pageNumber;
        }

        /// <summary>
        /// These getters are virtual, so a subclass can supply its values by overriding them rather
        /// than through the constructor.
        /// </summary>
        internal virtual Image GetPageImage()
        {
            return headerImage;
        }

        internal virtual Type GetNavigationControl()
        {
            return navigationControlType;
        }
        #region Component Designer generated code
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.panDocument = new System.Windows.Forms.Panel();
            this.txtDocNum = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.lblDocLetter = new System.Windows.Forms.Label();
            this.lblDocText = new System.Windows.Forms.Label();
            this.label12 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panDocument.SuspendLayout();
            this.SuspendLayout();
            // 
            // panDocument
            // 
            this.panDocument.Controls.Add(this.txtDocNum);
            this.panDocument.Controls.Add(this.lblDocLetter);
            this.panDocument.Controls.Add(this.lblDocText);
            this.panDocument.Controls.Add(this.label12);
            this.panDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDocument.Location = new System.Drawing.Point(0, 0);
            this.panDocument.Name = "panDocument";
            this.panDocument.Size = new System.Drawing.Size(240, 27);
            // 
            // txtDocNum
            // 
            this.txtDocNum.Location = new System.Drawing.Point(137, 2);
            this.txtDocNum.Name = "txtDocNum";
            this.txtDocNum.Size = new System.Drawing.Size(100, 23);
            this.txtDocNum.TabIndex = 2;
            // 
            // lblDocLetter
            // 
            this.lblDocLetter.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblDocLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblDocLetter.ForeColor = System.Drawing.Color.White;
            this.lblDocLetter.Location = new System.Drawing.Point(3, 3);
            this.lblDocLetter.Name = "lblDocLetter";
            this.lblDocLetter.Size = new System.Drawing.Size(17, 17);
            this.lblDocLetter.Text = "D";
            this.lblDocLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblDocText
            // 
            this.lblDocText.Location = new System.Drawing.Point(23, 5);
            this.lblDocText.Name = "lblDocText";
            this.lblDocText.Size = new System.Drawing.Size(118, 14);
            this.lblDocText.Text = "Document No.";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(1, 26);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(239, 1);
            // 
            // DocumentSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panDocument);
            this.Name = "DocumentSelection";
            this.Size = new System.Drawing.Size(240, 297);
            this.panDocument.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Overridden Methods
        protected override void OnActivate(PageActivateEventArgs e)
        {
            if (isError)
            {
                // Passes no target type, so the agreement list is never displayed after a failed
                // setup.
                NavigateTo(new NavigationParameters(this, "", null, null, false, false));
            }
            else
            {
                if (DataCache.IsSelectionByPass)
                {
                    NavigationParameters nav = new NavigationParameters(this, "", null, null, false, false);
                    // In bypass mode the list is skipped: this control is replaced by the
                    // navigation type directly, and then disposed.
                    nav.RelaceWithControl = GetNavigationControl();
                    NavigateTo(nav);
                    nav = null;
                    this.Dispose();
                }
                else
                {
                    // Clears any number left from an earlier visit before the page is announced.
                    this.txtDocNum.Text = "";
                    OnScreenOpened(GetPageImage(), GetPageNumber(), false);
                }
            }
        }
        #endregion

        #region Methods
        #region SetupForm

        private void SetupForm()
        {
            try
            {
                this.txtDocNum.KeyPress += new KeyPressEventHandler(this.txt_KeyPress);
                // Panels are built in list order, so agreement i gets the letter for index i.
                for (int i = 0; i < DataCache.RAList.Count; i++)
                {
                    SetDisplayPanel(DataCache.RAList[i], i);
                }
                // With three agreements the panels use indices 0 to 2, and this label takes index
                // 3, one past the last panel.
                lblDocLetter.Text = DocumentSelectionHelper.LetterFromIndex(DataCache.RAList.Count);
                // Docked controls are laid out from the back of the z-order, so bringing
                // panDocument to the front places it below every agreement panel.
                panDocument.BringToFront();
            }
            catch (BasePearlException bpe)
            {
                isError = true;
                WM5PearlError.ShowError(bpe);
            }
        }

        private void SetDisplayPanel(RentalAgreement Ra, int index)
        {
            string letter = DocumentSelectionHelper.LetterFromIndex(index);
            string raNumber = DocumentSelectionHelper.FormatDocumentNumber(Ra.RANumber);
            // True only for a non-null indicator whose text upper-cases to "O", so both "o" and
            // "O" mark an open agreement.
            bool isOpenRa = (Ra.MovementIndicator == null)?false:(Ra.MovementIndicator.ToString().ToUpper() == "O");
            string customerName = DocumentSelectionHelper.SplitName(Ra.CustomerName);
            string brand = Ra.Brand;
            DocumentSelectionItem docItem = new DocumentSelectionItem(letter, customerName, raNumber, brand, isOpenRa);
            //Save for later processing
            options.Add(letter, new PanelDetail(letter, Ra));

            Panel panDoc = new Panel();
            panDoc.Size = docItem.Size;
            panDoc.Controls.Add(docItem);
            panDoc.Dock = DockStyle.Top;
            this.Controls.Add(panDoc);
            // Each new panel is brought in front of the earlier ones, so it docks beneath them and
            // the list reads top to bottom in index order.
            panDoc.BringToFront();
        }
        #endregion

        #region Events Handler(1)

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits are left unhandled, so they reach txtDocNum as typed text.
            if (Char.IsNumber(e.KeyChar))
            {
                return;
            }
            else
            {
                if (Settings.KeyMappings.IsEnterChar(e.KeyChar))
                {
                    // Enter on a blank or whitespace-only number does nothing.
                    if (txtDocNum.Text.Trim() == "")
                    {
                        return;
                    }
                    else
                    {
                        //Launch the RentalAgreement Here!!!!!!

                        DataCache.CurrentDocumentNumber = txtDocNum.Text.Trim();
                        // A typed number builds a fresh RentalAgreement using the brand already in
                        // DataCache; unlike the letter path, CurrentBrand is not changed.
                        DataCache.CurrentRentalAgreement = new RentalAgreement(DataCache.CurrentDocumentNumber, "", DataCache.CurrentBrand);

                        Type navType = GetNavigationControl();
                        Navigate(new NavigationParameters(this, "", navType, null, false, false));
                        return;
                    }
                }
                else
                {
                    RentalAgreement ra = null;
                    // Upper-casing makes letter selection case-insensitive, matching the
                    // upper-case keys in options.
                    string upperChar = e.KeyChar.ToString().ToUpper();
                    if (options.ContainsKey(upperChar))
                    {
                        ra = options[upperChar].Ra;
                    }
                    if (ra != null) // bypass pressed the letter
                    {
                        // Marked handled so the letter is not also typed into the number box.
                        e.Handled = true;
                        DataCache.CurrentDocumentNumber = ra.RANumber;
                        DataCache.CurrentBrand = ra.Brand;
                        DataCache.CurrentRentalAgreement = ra;
                        Type navType = GetNavigationControl();
                        Navigate(new NavigationParameters(this, "", navType, null, false, false));
                        return;
                    }
                }
            }
        }
        #endregion

        #region IHandleKeys Members

        public void HandleKeys(KeyPressEventArgs e)
        {
            try
            {
                // Go-back and home are checked one after the other, with no return between them;
                // go-back only marks the key handled and disposes.
                if (GoBack(e.KeyChar))
                {
                    e.Handled = true;
                    this.Dispose();
                }
                if (HomeKey(e.KeyChar))
                {
                    // Home also turns the scanner off before the control disposes itself.
                    OnScannerEnabled(false);
                    e.Handled = true;
                    this.Dispose();
                    return;
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }
        #endregion

        #region Navigate

        /// <summary>
        /// Both selection paths in txt_KeyPress navigate through this method.
        /// </summary>
        private void Navigate(NavigationParameters nav)
        {
            NavigateTo(nav);
        }
        #endregion



        #endregion
    }
}
