/*
 * An entry screen for adding a vehicle to the ready line. The user keys or scans an MVA or
 * registration, then a bay, ready line, mileage, fuel and smoking flag. Enter moves focus through
 * a fixed, wrapping box order. On the smoking box, once the required fields are filled, the values
 * are built into a ReadyLineData record, sent, and the boxes are reset. A scanned barcode is
 * interpreted into a visitor whose events write the MVA, registration or bay into the boxes, and
 * then an add is attempted. The back key disposes the screen, and the restart key navigates to
 * MainMenu first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5Pearl.Classes.Barcode;
using WM5PearlClassLibrary;
using Symbol.Barcode;
using static WM5PearlClassLibrary.Settings;
using WM5Pearl.PearlUserControls.Input;

namespace WM5Pearl.PearlUserControls.ReadyLine
{
    public class AddVehicleToReadyLine : BaseControl, IHandleKeys, IHandleScanner
    {
        private const string HDR_PAGE_NUM = "";
        internal bool isError = false;
        /// <summary>
        /// This field is static, so every instance shares it. It holds the box refocused on
        /// activation: txtMVA after setup, and txtSmoking after an add made with Enter.
        /// </summary>
        private static TextBox lastIDControl;
        /// <summary>
        /// Created on first use by GetBarcodeVisitor.
        /// </summary>
        private BarcodeReadyLineVisitor barcodeVisitor;
        private ControlEntryOrder controlEntryOrder;

        #region Properties

        internal string MVA
        {
            get { return txtMVA.Text.Trim(); }
        }

        internal string RegNumber
        {
            // The country prefix is joined to the registration, e.g. "GB" and "AB12" give
            // "GBAB12".
            get { return txtCountry.Text.Trim() + txtReg.Text.Trim(); }
        }

        internal string BayNumber
        {
            get { return txtBayNumber.Text.Trim(); }
        }

        internal string ReadyLine
        {
            get { return txtReadyLine.Text.Trim(); }
        }

        internal int Mileage
        {
            // Parsing would throw on empty text. AddToReadyLine reads this only after
            // CanAddToReadyLine has confirmed the box is not empty.
            get { return Int32.Parse(txtMileage.Text.Trim()); }
        }

        internal string Fuel
        {
            // Fuel "6" becomes "G6", matching the "G" label to the left of the box and the "/ 8"
            // label to its right.
            get { return "G" + txtFuel.Text.Trim(); }
        }

        internal bool Smoking
        {
            // No answer (null) counts as not smoking.
            get { return txtSmoking.Value.GetValueOrDefault(); }
        }

        #endregion

        #region Constructor...

        public AddVehicleToReadyLine()
        {
            InitializeComponent();
            SetupForm();
        }

        #endregion

        protected override void OnActivate(PageActivateEventArgs e)
        {
            base.OnActivate(e);
            // Enables the scanner so that scans reach HandleScanner while this screen is active.
            OnScannerEnabled(true);
            OnScreenOpened(GetPageImage(), GetPageNumber(), true);

            WM5PearlClassLibrary.DataCache.ResetDocumentData();

            // The ID and bay boxes are cleared only on first display or after a finished
            // transaction. The other boxes keep their values.
            if (e.IsEndOfTransaction || e.IsFirstActivation)
            {

                txtReg.Text = string.Empty;
                txtMVA.Text = string.Empty;
                txtBayNumber.Text = string.Empty;
            }

            this.Focus();
            // Returns focus to the box remembered in lastIDControl.
            if (lastIDControl != null)
                lastIDControl.Focus();
        }

        private void SetupForm()
        {
            WM5PearlClassLibrary.DataCache.ResetDocumentData();

            firstFocusControl = txtMVA;
            lastIDControl = txtMVA;

            // Enter and Backspace navigation follow this list, not TabIndex. Country and
            // registration come after Smoking, so they are reached with Enter only when Smoking
            // cannot yet add the vehicle.
            controlEntryOrder = new ControlEntryOrder(new List<Control>()
            {
                txtMVA,
                txtBayNumber,
                txtReadyLine, 
                txtMileage,
                txtFuel,
                txtSmoking,
                txtCountry, 
                txtReg
            });


            // The ready line takes one character from the strings below, and the bay takes up to
            // three.
            this.txtReadyLine.MaxAllowedCharacters = 1;
            this.txtBayNumber.MaxAllowedCharacters = 3;
            this.txtReadyLine.AllowedStrings = new List<string>()
            {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9",
                "E",
                "P"
            };

            // With no configured device, the country keeps its designer text "GB".
            // SetControlDefaults never resets it, so it persists between adds.
            if (Config.CurrentDevice != null)
                txtCountry.Text = Config.CurrentDevice.Country.CountryId;

            lblStatus.Text = string.Empty;

            // Fuel is a reading out of 8, as the "/ 8" label beside the box shows.
            this.txtFuel.AllowedStrings = new List<string>()
            {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8"
            };

            this.txtFuel.MaxLength = 1;

            // Sets the starting values and puts focus on the MVA box.
            SetControlDefaults();
        }

        internal override string GetPageNumber()
        {
            return HDR_PAGE_NUM;
        }

        internal override Image GetPageImage()
        {
            return null;
        }

        #region IBarcodeVisitorRepository Members

        /// <summary>
        /// Built once per instance, so the three handlers are subscribed only once however often
        /// this is called.
        /// </summary>
        internal IBarcodeVisitor GetBarcodeVisitor()
        {
            if (this.barcodeVisitor != null)
                return barcodeVisitor;

            this.barcodeVisitor = new BarcodeReadyLineVisitor();
            barcodeVisitor.MVAChanged += new EventHandler<TextValueChangedEventArgs>(barcodeVisitor_MVAChanged);
            barcodeVisitor.RegNumberChanged += new EventHandler<TextValueChangedEventArgs>(barcodeVisitor_RegNumberChanged);
            barcodeVisitor.BayNumberChanged += new EventHandler<TextValueChangedEventArgs>(barcodeVisitor_BayNumberChanged);
            return barcodeVisitor;
        }


        #endregion


        #region IHandleKeys Members

        void IHandleKeys.HandleKeys(KeyPressEventArgs e)
        {
            if (GoBack(e.KeyChar))
            {
                // The scanner is disabled before disposal so that no scan reaches this control
                // afterwards.
                OnScannerEnabled(false);

                e.Handled = true;
                Dispose();
                return;
            }

            if (Settings.KeyMappings.IsRestartChar(e.KeyChar))
            {
                OnScannerEnabled(false);
                e.Handled = true;
                NavigationParameters nav = new NavigationParameters(this, HDR_PAGE_NUM, null, null, false, false);
                nav.GoBackToControl = typeof(MainMenu);
                // Restart returns to MainMenu, and this screen is then disposed.
                NavigateTo(nav);

                Dispose();
                return;
            }

            // Keys other than back and restart are passed to CheckFieldClear.
            CheckFieldClear(e.KeyChar);
        }
        #endregion

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char c = e.KeyChar;
            TextBox tb = sender as TextBox;

            try
            {
                if (Settings.KeyMappings.IsEnterChar(c))
                {
                    if (tb == txtMVA)
                    {
                        // A non-empty MVA clears the registration so that only one identifier is
                        // sent. The MVA is then given to the visitor, whose change events write
                        // back into the boxes.
                        if (txtMVA.Text != string.Empty)
                            txtReg.Text = string.Empty;

                        GetBarcodeVisitor().VisitMVA(MVA);
                    }
                    else if (tb == txtReg)
                    {
                        // Mirrors the MVA case: a registration clears the MVA.
                        if (txtReg.Text != string.Empty)
                            txtMVA.Text = string.Empty;
                    }

                    // Only Enter on the smoking box submits, and only when the required fields are
                    // filled. Otherwise focus moves on; from Smoking the next box is Country.
                    if (CanAddToReadyLine && tb == txtSmoking)
                    {
                        lastIDControl = tb;
                        AddToReadyLine();
                    }
                    else
                    {
                        controlEntryOrder.NextControl(tb).Focus();
                    }
                }
                else
                    if (Settings.KeyMappings.IsBackspaceChar(c) && tb.Text == string.Empty)
                    {
                        // Backspace in an empty box steps back. From the MVA box this wraps round
                        // to the registration box.
                        controlEntryOrder.PreviousControl(tb).Focus();
                    }
            }
            catch (Exception ex)
            {
                // Failures such as a bad mileage or a failed send are shown to the user rather
                // than propagated.
                WM5PearlError.ShowError(ex);
            }

        }

        void barcodeVisitor_BayNumberChanged(object sender, TextValueChangedEventArgs e)
        {
            this.txtBayNumber.Text = e.NewText;
        }

        void barcodeVisitor_RegNumberChanged(object sender, TextValueChangedEventArgs e)
        {
            this.txtReg.Text = e.NewText;
        }

        void barcodeVisitor_MVAChanged(object sender, TextValueChangedEventArgs e)
        {
            this.txtMVA.Text = e.NewText;
        }


        #region IHandleScanner Members

        void IHandleScanner.HandleScanner(object sender, ReaderData readerData)
        {
            if (readerData.Result == Symbol.Results.SUCCESS)
            {
                try
                {
                    String data = readerData.Text.Trim();
                    BarcodeInterpreter interpretation = new BarcodeInterpreter(data);
                    interpretation.Accept(GetBarcodeVisitor());
                    // If the scan left required fields empty, nothing is sent and the scan only
                    // fills boxes.
                    AddToReadyLine();
                }
                catch (Exception ex)
                {
                    WM5PearlError.ShowError(ex);
                }
            }
        }

        private void AddToReadyLine()
        {
            if (CanAddToReadyLine)
            {
                // Drops the first character of the user id, so "U123" becomes "123". This throws
                // on an empty id.
                string currentUserId = CurrentUser.UserId.Substring(1);
                string deviceId = Config.CurrentDevice.DeviceId;

                ReadyLineData data = ReadyLineDataBuilder.BuildAddToReadyLineMessage(
                    this.MVA, this.RegNumber, this.BayNumber, this.ReadyLine, this.Mileage, this.Fuel, this.Smoking, currentUserId, deviceId);

                data.AddToReadyLine();

                // Clears the boxes and refocuses MVA for the next vehicle. Country is left
                // unchanged.
                SetControlDefaults();

                // The status names the MVA, or the registration when no MVA was sent.
                lblStatus.Text = string.Format("Vehicle {0} added to R/L", (String.IsNullOrEmpty(data.Mva) ? data.RegNumber : data.Mva));
            }   
        }

        #endregion

        private bool CanAddToReadyLine
        {
            get
            {
                // Needs either an MVA or registration text, plus bay, ready line, mileage and
                // fuel. The registration is checked without the country prefix, which is usually
                // filled. Smoking is not checked because it has a default.
                return (MVA != string.Empty || txtReg.Text.Trim() != string.Empty) &&
                        txtBayNumber.Text != string.Empty &&
                        txtReadyLine.Text != string.Empty &&
                        txtMileage.Text != string.Empty &&
                        txtFuel.Text != string.Empty;
            }
        }

        private void SetControlDefaults()
        {
            txtMVA.Text = string.Empty;
            txtReg.Text = string.Empty;
            txtBayNumber.Text = string.Empty;
            txtReadyLine.Text = string.Empty;
            // Smoking defaults to "N" and fuel to a full "8".
            txtSmoking.Text = "N";
            txtMileage.Text = string.Empty;
            txtFuel.Text = "8";

            txtMVA.Focus();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTitle;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtReg;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtMVA;
        private System.Windows.Forms.Panel panel3;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtCountry;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline3;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lblUline4;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox txtBayNumber;
        private System.Windows.Forms.Label label1;
        private YesNoTextBox txtSmoking;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericValidatedTextBox txtReadyLine;
        private WM5Pearl.PearlUserControls.Input.NumericTextBox txtMileage;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private WM5Pearl.PearlUserControls.Input.AlphaNumericValidatedTextBox txtFuel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblStatus;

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

        /// <summary>
        /// All eight entry boxes share TextBox_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtReg = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.txtMVA = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.txtReadyLine = new WM5Pearl.PearlUserControls.Input.AlphaNumericValidatedTextBox();
            this.txtBayNumber = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSmoking = new YesNoTextBox(this.components);
            this.txtMileage = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.txtFuel = new WM5Pearl.PearlUserControls.Input.AlphaNumericValidatedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblUline3 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.lblUline4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.txtCountry = new WM5Pearl.PearlUserControls.Input.AlphaNumericTextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(5, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.Text = "Bay No.";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(5, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 20);
            this.label3.Text = "MVA";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.Text = "Reg.";
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(229, 20);
            this.lblTitle.Text = "Add to Ready Line";
            // 
            // txtReg
            // 
            this.txtReg.Location = new System.Drawing.Point(127, 28);
            this.txtReg.MaxLength = 15;
            this.txtReg.Name = "txtReg";
            this.txtReg.Size = new System.Drawing.Size(105, 23);
            this.txtReg.TabIndex = 1;
            this.txtReg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtMVA
            // 
            this.txtMVA.Location = new System.Drawing.Point(127, 57);
            this.txtMVA.Name = "txtMVA";
            this.txtMVA.Size = new System.Drawing.Size(105, 23);
            this.txtMVA.TabIndex = 2;
            this.txtMVA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtReadyLine
            // 
            this.txtReadyLine.Location = new System.Drawing.Point(194, 87);
            this.txtReadyLine.Name = "txtReadyLine";
            this.txtReadyLine.Size = new System.Drawing.Size(38, 23);
            this.txtReadyLine.TabIndex = 4;
            this.txtReadyLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtBayNumber
            // 
            this.txtBayNumber.Location = new System.Drawing.Point(127, 87);
            this.txtBayNumber.Name = "txtBayNumber";
            this.txtBayNumber.Size = new System.Drawing.Size(61, 23);
            this.txtBayNumber.TabIndex = 3;
            this.txtBayNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.txtSmoking);
            this.panel3.Controls.Add(this.txtMileage);
            this.panel3.Controls.Add(this.txtFuel);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.txtReadyLine);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.txtBayNumber);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.lblUline3);
            this.panel3.Controls.Add(this.lblUline4);
            this.panel3.Controls.Add(this.txtCountry);
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.txtMVA);
            this.panel3.Controls.Add(this.txtReg);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 245);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 178);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "Smoking";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(204, 148);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(33, 20);
            this.label8.Text = "/ 8";
            // 
            // txtSmoking
            // 
            this.txtSmoking.Location = new System.Drawing.Point(194, 174);
            this.txtSmoking.Name = "txtSmoking";
            this.txtSmoking.Size = new System.Drawing.Size(38, 23);
            this.txtSmoking.TabIndex = 7;
            this.txtSmoking.Text = "No";
            this.txtSmoking.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtMileage
            // 
            this.txtMileage.Location = new System.Drawing.Point(127, 116);
            this.txtMileage.Name = "txtMileage";
            this.txtMileage.Size = new System.Drawing.Size(105, 23);
            this.txtMileage.TabIndex = 5;
            this.txtMileage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // txtFuel
            // 
            this.txtFuel.Location = new System.Drawing.Point(162, 145);
            this.txtFuel.Name = "txtFuel";
            this.txtFuel.Size = new System.Drawing.Size(37, 23);
            this.txtFuel.TabIndex = 6;
            this.txtFuel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(5, 149);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 20);
            this.label6.Text = "Fuel";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(5, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Text = "Mileage";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(139, 148);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(18, 20);
            this.label7.Text = "G";
            // 
            // lblUline3
            // 
            this.lblUline3.Location = new System.Drawing.Point(0, 82);
            this.lblUline3.Name = "lblUline3";
            this.lblUline3.Size = new System.Drawing.Size(239, 1);
            this.lblUline3.TabIndex = 1;
            // 
            // lblUline4
            // 
            this.lblUline4.Location = new System.Drawing.Point(0, 23);
            this.lblUline4.Name = "lblUline4";
            this.lblUline4.Size = new System.Drawing.Size(239, 1);
            this.lblUline4.TabIndex = 2;
            // 
            // txtCountry
            // 
            this.txtCountry.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.txtCountry.Location = new System.Drawing.Point(91, 29);
            this.txtCountry.MaxLength = 2;
            this.txtCountry.Name = "txtCountry";
            this.txtCountry.Size = new System.Drawing.Size(30, 23);
            this.txtCountry.TabIndex = 8;
            this.txtCountry.Text = "GB";
            this.txtCountry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(3, 248);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(234, 49);
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AddVehicleToReadyLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.panel3);
            this.Name = "AddVehicleToReadyLine";
            this.Size = new System.Drawing.Size(240, 297);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// A wrapping sequence of boxes used to find the next or previous box for Enter and
        /// Backspace.
        /// </summary>
        class ControlEntryOrder
        {
            List<Control> controls;

            public ControlEntryOrder(List<Control> controls)
            {
                this.controls = controls;
            }

            public Control NextControl(Control referenceControl)
            {
                // Matches by reference. A control not in the list gives index -1, so this returns
                // the first entry.
                int currentIndex = controls.FindIndex(item => item == referenceControl);
                int nextControlIndex = currentIndex + 1;

                // Wraps from the last entry to the first, e.g. index 7 (txtReg) goes to 0
                // (txtMVA).
                if (nextControlIndex == controls.Count)
                    nextControlIndex = 0;

                return controls[nextControlIndex];
            }

            public Control PreviousControl(Control referenceControl)
            {
                int currentIndex = controls.FindIndex(item => item == referenceControl);
                int nextControlIndex = currentIndex - 1;

                // Wraps from the first entry to the last, e.g. txtMVA goes to txtReg.
                if (nextControlIndex == -1)
                    nextControlIndex = controls.Count - 1;

                return controls[nextControlIndex];
            }
        }

    }
}
