/*
 * Shows a vehicle identification screen where the user enters an MVA, a registration number with a
 * country prefix, or a document number, or scans a barcode. Each of these routes passes its value
 * to the visitor returned by GetBarcodeVisitor and then calls Navigate. Navigate opens either the
 * vehicle detail control or the document selection control, depending on
 * DataCache.IsSelectionByPass. The visitor and both target types come from virtual hooks that
 * return null here, so a subclass must supply them. The static lastIDControl records which field
 * last submitted a value, and activation gives that field the focus again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5Pearl.Classes.Barcode;
using WM5PearlClassLibrary;
using VelreNexUtilities;
using Symbol.Barcode;
using WM5Pearl.PearlUserControls.Display;
using WM5Pearl.PearlUserControls.Input;
using Control = System.Windows.Forms.Control;


namespace WM5Pearl.PearlUserControls.Common {
    public class IdVehicle : BaseControl, IHandleKeys, IHandleScanner {
        /// <summary>
        /// GetPageNumber returns this value.
        /// </summary>
        private const string HDR_PAGE_NUM = "28";

        #region Properties
        internal string MVA {
            get { return txtMVA.Text.Trim(); }
        }
        /// <summary>
        /// Only the outer spaces are trimmed, so country "GB" and registration " AB12CDE " give
        /// "GBAB12CDE".
        /// </summary>
        internal string RegNumber {
            get { return txtCountry.Text.Trim() + txtReg.Text.Trim(); }
        }
        internal string DocumentNumber {
            get { return txtDocNum.Text.Trim(); }
        }

        public string IsCollection {
            get { return isCollection; }
            set { isCollection = value; }
        }
        #endregion

        #region Private fields

        private string isCollection = "";

        /// <summary>
        /// Static, so every instance shares it, including subclass instances. SetupForm sets it,
        /// and each successful Enter in the MVA, registration or document field updates it.
        /// </summary>
        private static TextBox lastIDControl;

        private System.ComponentModel.IContainer components;
        private Label lblScan;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label lblTitle;
        private AlphaNumericTextBox txtReg;
        private NumericTextBox txtMVA;
        private AlphaNumericTextBox txtDocNum;
        private Panel panel1;
        private Panel panDocument;
        private Panel panel3;
        private Label label1;
        private ListBox listBox1;
        private AlphaNumericTextBox txtCountry;
        private ScalingPictureBox picScanBox;
        private DottedLineBox lblUline1;
        private DottedLineBox lblUline2;
        private DottedLineBox lblUline3;
        private DottedLineBox lblUline4;

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblScan = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.lblTitle = new Label();
            this.txtReg = new AlphaNumericTextBox();
            this.txtMVA = new NumericTextBox();
            this.txtDocNum = new AlphaNumericTextBox();
            this.panel1 = new Panel();
            this.picScanBox = new ScalingPictureBox();
            this.listBox1 = new ListBox();
            this.label1 = new Label();
            this.panDocument = new Panel();
            this.lblUline1 = new DottedLineBox();
            this.panel3 = new Panel();
            this.lblUline2 = new DottedLineBox();
            this.lblUline3 = new DottedLineBox();
            this.lblUline4 = new DottedLineBox();
            this.txtCountry = new AlphaNumericTextBox();
            this.panel1.SuspendLayout();
            this.panDocument.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblScan
            // 
            this.lblScan.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.lblScan.Location = new Point(5, 2);
            this.lblScan.Name = "lblScan";
            this.lblScan.Size = new Size(42, 20);
            this.lblScan.Text = "Scan";
            // 
            // label4
            // 
            this.label4.Location = new Point(5, 3);
            this.label4.Name = "label4";
            this.label4.Size = new Size(80, 20);
            this.label4.Text = "Doc No.";
            // 
            // label3
            // 
            this.label3.Location = new Point(5, 59);
            this.label3.Name = "label3";
            this.label3.Size = new Size(82, 15);
            this.label3.Text = "MVA";
            // 
            // label2
            // 
            this.label2.Location = new Point(5, 32);
            this.label2.Name = "label2";
            this.label2.Size = new Size(40, 20);
            this.label2.Text = "Reg.";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Arial", 10F, FontStyle.Bold);
            this.lblTitle.Location = new Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(229, 20);
            this.lblTitle.Text = "Check-In";
            // 
            // txtReg
            // 
            this.txtReg.Location = new Point(127, 28);
            this.txtReg.MaxLength = 15;
            this.txtReg.Name = "txtReg";
            this.txtReg.Size = new Size(105, 23);
            this.txtReg.TabIndex = 1;
            this.txtReg.KeyPress += new KeyPressEventHandler(this.txtReg_KeyPress);
            // 
            // txtMVA
            // 
            this.txtMVA.Location = new Point(127, 55);
            this.txtMVA.Name = "txtMVA";
            this.txtMVA.Size = new Size(105, 23);
            this.txtMVA.TabIndex = 0;
            this.txtMVA.KeyPress += new KeyPressEventHandler(this.txtMVA_KeyPress);
            // 
            // txtDocNum
            // 
            this.txtDocNum.Location = new Point(127, 1);
            this.txtDocNum.Name = "txtDocNum";
            this.txtDocNum.Size = new Size(105, 24);
            this.txtDocNum.TabIndex = 2;
            this.txtDocNum.KeyPress += new KeyPressEventHandler(this.txtDocNum_KeyPress);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picScanBox);
            this.panel1.Controls.Add(this.listBox1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblScan);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 111);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(240, 183);
            // 
            // picScanBox
            // 
            this.picScanBox.Location = new Point(50, 2);
            this.picScanBox.Name = "picScanBox";
            this.picScanBox.ResourceName = "scan.gif";
            this.picScanBox.Size = new Size(60, 30);
            this.picScanBox.SizeMode = PictureBoxSizeMode.CenterImage;
            // 
            // listBox1
            // 
            this.listBox1.Items.Add("2745901");
            this.listBox1.Items.Add("2746741");
            this.listBox1.Items.Add("2747791");
            this.listBox1.Items.Add("2745326");
            this.listBox1.Items.Add("2748233");
            this.listBox1.Items.Add("2745330");
            this.listBox1.Items.Add("2746704");
            this.listBox1.Items.Add("2744501");
            this.listBox1.Items.Add("2749165");
            this.listBox1.Items.Add("2748255");
            this.listBox1.Items.Add("2749272");
            this.listBox1.Items.Add("2745341");
            this.listBox1.Location = new Point(127, 3);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new Size(105, 170);
            this.listBox1.TabIndex = 3;
            this.listBox1.Visible = false;
            this.listBox1.SelectedIndexChanged += new EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.label1.Location = new Point(75, 150);
            this.label1.Name = "label1";
            this.label1.Size = new Size(45, 14);
            this.label1.Text = "MVA's";
            this.label1.Visible = false;
            // 
            // panDocument
            // 
            this.panDocument.Controls.Add(this.label4);
            this.panDocument.Controls.Add(this.txtDocNum);
            this.panDocument.Controls.Add(this.lblUline1);
            this.panDocument.Dock = DockStyle.Top;
            this.panDocument.Location = new Point(0, 82);
            this.panDocument.Name = "panDocument";
            this.panDocument.Size = new Size(240, 29);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblUline2);
            this.panel3.Controls.Add(this.lblUline3);
            this.panel3.Controls.Add(this.lblUline4);
            this.panel3.Controls.Add(this.txtCountry);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txtMVA);
            this.panel3.Controls.Add(this.txtReg);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(240, 82);
            // 
            // lblUline1
            // 
            this.lblUline1.Location = new Point(0, 27);
            this.lblUline1.Name = "lblUline1";
            this.lblUline1.Size = new Size(239, 1);
            // 
            // lblUline3
            // 
            this.lblUline3.Location = new Point(0, 53);
            this.lblUline3.Name = "lblUline3";
            this.lblUline3.Size = new Size(239, 1);
            // 
            // lblUline2
            // 
            this.lblUline2.Location = new Point(0, 79);
            this.lblUline2.Name = "lblUline2";
            this.lblUline2.Size = new Size(239, 1);
            // 
            // lblUline4
            // 
            this.lblUline4.Location = new Point(0, 23);
            this.lblUline4.Name = "lblUline4";
            this.lblUline4.Size = new Size(239, 1);
            // 
            // txtCountry
            // 
            this.txtCountry.Anchor = AnchorStyles.None;
            this.txtCountry.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.txtCountry.Location = new Point(90, 28);
            this.txtCountry.MaxLength = 2;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new Size(30, 23);
            this.txtCountry.TabIndex = 7;
            this.txtCountry.Text = "GB";
            this.txtCountry.KeyPress += new KeyPressEventHandler(this.txtCountry_KeyPress);
            // 
            // IdVehicle
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panDocument);
            this.Controls.Add(this.panel3);
            this.Name = "IdVehicle";
            this.Size = new Size(240, 297);
            this.panel1.ResumeLayout(false);
            this.panDocument.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


        #region Initialisation

        /// <summary>
        /// The scan label and icon appear only when the device has a scanner. The underlines are
        /// sent to the back so they do not cover the text boxes.
        /// </summary>
        public IdVehicle() {
            this.InitializeComponent();
            this.picScanBox.Visible = WM5PearlClassLibrary.Settings.HasScanner;
            this.lblScan.Visible = WM5PearlClassLibrary.Settings.HasScanner;
            lblUline1.SendToBack();
            lblUline2.SendToBack();
            lblUline3.SendToBack();
            lblUline4.SendToBack();
            this.SetupForm();
        }

        /// <summary>
        /// Document data is reset on every activation, but the three entry fields are cleared only
        /// at the end of a transaction or on the first activation. The country code is never
        /// cleared.
        /// </summary>
        protected override void OnActivate(PageActivateEventArgs e) {
            base.OnActivate(e);
            this.OnScannerEnabled(true);
            this.OnScreenOpened(this.GetPageImage(), this.GetPageNumber(), true);

            DataCache.ResetDocumentData();
            if (e.IsEndOfTransaction || e.IsFirstActivation) {
                this.txtReg.Text = "";
                this.txtMVA.Text = "";
                this.txtDocNum.Text = "";
            }
            this.Focus();

            if (lastIDControl != null) {
                lastIDControl.Focus();
            }
        }

        /// <summary>
        /// The device country replaces the designer default "GB". ShowDocumentNumber is virtual and
        /// is called from the constructor, so an override runs before the subclass constructor body
        /// has run.
        /// </summary>
        private void SetupForm() {
            DataCache.ResetDocumentData();

            this.firstFocusControl = txtMVA;
            lastIDControl = txtMVA;

            this.txtCountry.Text = WM5PearlClassLibrary.Settings.Config.CurrentDevice.Country.CountryId;

            this.lblTitle.Text = DataCache.CurrentProcessName;

            this.panDocument.Visible = ShowDocumentNumber();
        }

        /// <summary>
        /// Because of the Conditional attribute, calls to this method exist only in DEBUG builds.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void EnableHelperList() {
            this.label1.Visible = true;
            this.listBox1.Visible = true;		// use this from drop down at design time		
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// used to respond to keypad keys
        /// </summary>
        void IHandleKeys.HandleKeys(KeyPressEventArgs e) {
            // The go-back key turns the scanner off and disposes this control. The restart key
            // also navigates back to MainMenu.
            if (GoBack(e.KeyChar)) {
                OnScannerEnabled(false);
                e.Handled = true;
                base.Dispose();
            } else if (WM5PearlClassLibrary.Settings.KeyMappings.IsRestartChar(e.KeyChar)) {
                OnScannerEnabled(false);
                e.Handled = true;
                var aNavigationParam = new NavigationParameters(this, "", null, null, false, false);
                aNavigationParam.GoBackToControl = typeof(MainMenu);
                this.NavigateTo(aNavigationParam);
                base.Dispose();
            } else {
                // Any other key is passed to CheckFieldClear.
                this.CheckFieldClear(e.KeyChar);
            }
        }

        /// <summary>
        /// Reads that do not succeed are ignored. If interpreting the barcode or navigating throws,
        /// the error is shown and the screen stays open.
        /// </summary>
        void IHandleScanner.HandleScanner(object sender, ReaderData readerData) {
            if (readerData.Result == Symbol.Results.SUCCESS) {
                try {
                    string s = readerData.Text.Trim();
                    var aVisitor = new BarcodeInterpreter(s);
                    aVisitor.Accept(GetBarcodeVisitor());

                    this.Navigate();
                } catch (Exception e) {
                    WM5PearlError.ShowError(e);
                }
            }
        }

        /// <summary>
        /// Turns the scanner off before leaving the screen, so scans are not handled while another
        /// page is active.
        /// </summary>
        private void Navigate() {
            this.OnScannerEnabled(false);
            if (DataCache.IsSelectionByPass) {
                this.NavigateTo(new NavigationParameters(this,
                    "", this.GetVehicleDetailControl(), null, false, false));
            } else {
                this.NavigateTo(new NavigationParameters(this,
                    "", this.GetDocumentSelectionControl(), null, false, false));
            }
        }

        internal virtual IBarcodeVisitor GetBarcodeVisitor() { return null; }

        internal virtual Type GetDocumentSelectionControl() { return null; }

        internal virtual Type GetVehicleDetailControl() { return null; }

        /// <summary>
        /// Picking an item copies it into the MVA field.
        /// </summary>
        private void listBox1_SelectedIndexChanged(object sender, EventArgs e) {
            txtMVA.Text = (string)this.listBox1.SelectedItem;
            txtMVA.Focus();
        }

        /// <summary>
        /// Enter with a value clears the other two fields, so only one identifier is sent. Enter on
        /// an empty field moves to registration, and Backspace on an empty field moves to MVA.
        /// </summary>
        private void txtDocNum_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                if (WM5PearlClassLibrary.Settings.KeyMappings.IsEnterChar(e.KeyChar)) {
                    if (this.DocumentNumber != "") {
                        lastIDControl = txtDocNum;
                        txtMVA.Text = "";
                        txtReg.Text = "";

                        this.GetBarcodeVisitor().VisitDocument(this.DocumentNumber);
                        this.Navigate();

                    } else {
                        this.txtReg.Focus();
                    }
                } else if (WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar)
                         && txtDocNum.Text == string.Empty) {
                    this.txtMVA.Focus();
                }
            } catch (System.Exception eX) {
                WM5PearlError.ShowError(eX);
            }
        }

        private void txtMVA_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                if (WM5PearlClassLibrary.Settings.KeyMappings.IsEnterChar(e.KeyChar)) {
                    if (this.MVA != "") {
                        lastIDControl = txtMVA;
                        // If the converted value is 0, Enter is ignored and the other fields stay
                        // unchanged. By then lastIDControl has already been updated.
                        int aMVA = CommonFunctions.GetIntValue(this.MVA);

                        if (aMVA == 0)
                            return;

                        txtDocNum.Text = "";
                        txtReg.Text = "";
                        this.GetBarcodeVisitor().VisitMVA(this.MVA);
                        this.Navigate();
                    } else if (this.panDocument.Visible) {
                        this.txtDocNum.Focus();
                    } else {
                        this.txtReg.Focus();
                    }
                } else if (WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar)
                        && txtMVA.Text == string.Empty) {
                    this.txtReg.Focus();
                }
            } catch (System.Exception eX) {
                WM5PearlError.ShowError(eX);
            }
        }

        private void txtReg_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                if (WM5PearlClassLibrary.Settings.KeyMappings.IsEnterChar(e.KeyChar)) {
                    // Only the registration box is checked, so a country code by itself does not
                    // count. The visitor still receives the country and the registration together.
                    if (this.txtReg.Text.Trim() != "") {
                        lastIDControl = txtReg;
                        txtDocNum.Text = "";
                        txtMVA.Text = "";
                        this.GetBarcodeVisitor().VisitRegNumber(this.RegNumber);
                        this.Navigate();
                    } else {
                        this.txtMVA.Focus();
                    }
                } else if (WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar)
                    && this.txtReg.Text == string.Empty) {
                    // Selects the two-letter code so that the next keys typed replace it.
                    txtCountry.SelectAll();
                    this.txtCountry.Focus();
                }
            } catch (System.Exception eX) {
                WM5PearlError.ShowError(eX);
            }
        }

        private void txtCountry_KeyPress(object sender, KeyPressEventArgs e) {
            try {
                if (WM5PearlClassLibrary.Settings.KeyMappings.IsEnterChar(e.KeyChar)) {
                    this.txtReg.Focus();
                } else if (WM5PearlClassLibrary.Settings.KeyMappings.IsBackspaceChar(e.KeyChar)
                    && this.txtCountry.Text == string.Empty) {
                    // Backspace on an empty country field goes to the document field if it is
                    // shown, and otherwise to MVA.
                    if (panDocument.Visible) {
                        this.txtDocNum.Focus();
                    } else {
                        this.txtMVA.Focus();
                    }
                }
            } catch (System.Exception eX) {
                WM5PearlError.ShowError(eX);
            }
        }

        #endregion

        #region Navigation

        internal override string GetPageNumber() {

            return HDR_PAGE_NUM;
        }

        internal bool isDocumentNumberShown;
        internal bool isError;
        /// <summary>
        /// Sets isDocumentNumberShown to true and returns it. SetupForm uses the result for the
        /// visibility of the document panel, so an override can hide that panel.
        /// </summary>
        internal virtual bool ShowDocumentNumber() { isDocumentNumberShown = true; return isDocumentNumberShown; }

        #endregion
    }
} //end of root namespace
