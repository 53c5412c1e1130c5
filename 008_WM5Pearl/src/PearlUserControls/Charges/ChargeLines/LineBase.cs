/*
 * Displays a white single-line row with a text label over a dotted underline, and can show the
 * label bold and make the row blink. The constructors only store the label text and the bold,
 * blink and resize flags; InitializeComponent(doLayout) then builds the controls, and SetupDisplay
 * applies those stored flags. FinaliseLayout grows the row when the text needs a second row and
 * resumes layout, but only when doLayout is true. CreateSimple runs the constructor and
 * InitializeComponent(true) in one step. Blinking only happens while something outside keeps
 * calling Tick.
 */
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls.Display;
using WM5PearlClassLibrary;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines {
    public class LineBase : MerlinUserControlBase, IHandleTimer {

        private System.ComponentModel.IContainer components;
        protected Panel panMain;
        protected DottedLineBox lblULine;
        protected Label lblText;

        /// <summary>
        /// Builds no child controls, so LineLabel and the other properties that read lblText fail
        /// until InitializeComponent has run.
        /// </summary>
        public LineBase()
            : this("") {
        }

        protected LineBase(string labelText) {
            this.labelText = labelText;
        }

        protected LineBase(string labelText, bool bold, bool isBlinking) {
            this.labelText = labelText;
            this.wantsBold = bold;
            this.isBlinking = isBlinking;
        }

        /// <summary>
        /// With resizeLabel set, SetupDisplay sizes the label to its text through LineUtil.
        /// </summary>
        protected LineBase(string labelText, bool bold, bool isBlinking, bool resizeLabel)
            : this(labelText, bold, isBlinking) {
            this.resizeLabel = resizeLabel;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The stored flags must already be set, because SetupDisplay reads them here.
        /// </summary>
        protected void InitializeComponent(bool doLayout) {
            this.panMain = new Panel();
            this.lblULine = new DottedLineBox();
            this.lblText = new Label();
            this.panMain.SuspendLayout();
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            // 
            // panMain
            // 
            this.panMain.Controls.Add(this.lblULine);
            this.panMain.Controls.Add(this.lblText);
            this.panMain.Dock = DockStyle.Fill;
            this.panMain.Location = new Point(0, 0);
            this.panMain.Name = "panMain";
            this.panMain.Size = new Size(240, 27);
            // 
            // lblULine
            // 
            this.lblULine.Location = new Point(0, 26);
            this.lblULine.Name = "lblULine";
            this.lblULine.Size = new Size(240, 1);
            // 
            // lblText
            // 
            this.lblText.BackColor = Color.Transparent;
            this.lblText.Font = new Font("Tahoma", 10F, FontStyle.Regular);
            this.lblText.Location = new Point(21, 3);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(165, 19);
            this.lblText.Text = "Line Text";
            // 
            // LineBase
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.panMain);
            this.Name = "LineBase";
            this.Size = new Size(240, 27);
            SetupDisplay();
            FinaliseLayout(doLayout);
        }

        #endregion

        #region Properties
        public string LineLabel {
            get { return this.lblText.Text; }
            set { this.lblText.Text = value; }
        }

        /// <summary>
        /// The getter returns the tracked flag and does not inspect the label font.
        /// </summary>
        public bool IsBold {
            get { return isCurrentlyBold; }
            set { ToBold(value); }
        }


        /// <summary>
        /// Setting the flag to false shows the panel again, so a line stopped during a hidden tick
        /// does not stay invisible.
        /// </summary>
        public bool IsBlinking {
            get { return isBlinking; }
            set {
                isBlinking = value;
                if (!value && panMain != null) {
                    panMain.Visible = true;
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sends the underline to the back so the label text is drawn on top of it.
        /// </summary>
        private void SetupDisplay() {
            lblText.Text = labelText;
            lblULine.SendToBack();
            lblText.BringToFront();

            ToBold(wantsBold);
            if (resizeLabel) {
                LineUtil.SetLineLengthForTextOnlyDisplay(lblText, labelText);
            }
        }

        private void EnsureLabelTallEnough() {
            if (!DoesTextFitIntoSingleRow(lblText)) {
                MakeLabelDoubleHeight();

            }
        }

        /// <summary>
        /// Adds exactly one extra label row. For example, a label height of 19 becomes 38, the
        /// panel and the control grow from 27 to 46, and the underline moves from 26 to 45.
        /// </summary>
        private void MakeLabelDoubleHeight() {
            int additionalHeight = lblText.Height;
            this.panMain.Height += additionalHeight;
            lblText.Height += additionalHeight;
            this.lblULine.Top += additionalHeight;
            this.Height += additionalHeight;
        }

        /// <summary>
        /// For example, a maxRight of 200 with the label at Left 21 gives a width of 179.
        /// </summary>
        protected void SetTextBoxMaxRight(int maxRight) {
            lblText.Width = maxRight - lblText.Left;
        }

        /// <summary>
        /// Creates a new Font only when the state changes. Because isCurrentlyBold starts false,
        /// ToBold(false) during setup keeps the Regular designer font.
        /// </summary>
        private void ToBold(bool bold) {
            if (bold != isCurrentlyBold) {
                isCurrentlyBold = bold;
                Font aFont = new Font(lblText.Font.Name, lblText.Font.Size,
                    bold ? FontStyle.Bold : FontStyle.Regular);
                lblText.Font = aFont;
            }
        }

        public void Tick() {
            if (IsBlinking) {
                // Each tick flips visibility, so one blink cycle takes two ticks. Switching blinking
                // off makes the line visible again.
                panMain.Visible = (!panMain.Visible);
            }
        }
        #endregion

        #region  non-merlin helpers
        public static LineBase CreateSimple(string label, bool bold, bool blinking, bool resize) {
            LineBase aLine = new LineBase(label, bold, blinking, resize);
            aLine.InitializeComponent(true);
            return aLine;
        }
        #endregion

        /// <summary>
        /// When doLayout is false, neither the height check nor either ResumeLayout call runs here.
        /// </summary>
        protected void FinaliseLayout(bool doLayout) {
            if (doLayout) {
                EnsureLabelTallEnough();
                panMain.ResumeLayout(false);
                this.ResumeLayout(false);
            }
        }

        private bool isCurrentlyBold = false;
        private bool resizeLabel = false;
        private bool wantsBold = false;
        private string labelText = "";
        private bool isBlinking = false;
    }
}
