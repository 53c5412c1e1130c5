/*
 * A list row that shows a letter badge, a name, a document number, a brand and an optional "open"
 * icon, all inside one panel docked at the top. The data constructor fills the labels and then
 * calls ResizeToFit. ResizeToFit shrinks the row to a single line when the name fits on one line
 * and there is no brand. In that case the dotted underline moves up under the name, and the panel
 * and control heights follow the underline's bottom edge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Display;

namespace WM5Pearl.PearlUserControls.Common
{
    /// <summary>
    /// Control used to select a document from a list of documents
    /// </summary>
    public class DocumentSelectionItem : MerlinUserControlBase
    {
        #region Windows Form Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        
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



        private ScalingPictureBox picOpen;
        private Label lblDocNum;
        private Label lblLetter;
        public Panel panel;
        private Label lblName;
        private Label lblBrand;
        private DottedLineBox lblULine;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentSelectionItem));
            this.picOpen = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.lblDocNum = new System.Windows.Forms.Label();
            this.lblLetter = new System.Windows.Forms.Label();
            this.panel = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.lblBrand = new System.Windows.Forms.Label();
            this.lblULine = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // picOpen
            // 
            this.picOpen.Image = ((System.Drawing.Image)(resources.GetObject("picOpen.Image")));
            this.picOpen.Location = new System.Drawing.Point(22, 1);
            this.picOpen.Name = "picOpen";
            this.picOpen.Size = new System.Drawing.Size(21, 19);
            // 
            // lblDocNum
            // 
            this.lblDocNum.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDocNum.Location = new System.Drawing.Point(160, 4);
            this.lblDocNum.Name = "lblDocNum";
            this.lblDocNum.Size = new System.Drawing.Size(86, 15);
            this.lblDocNum.Text = "N09999999";
            // 
            // lblLetter
            // 
            this.lblLetter.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblLetter.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblLetter.ForeColor = System.Drawing.Color.White;
            this.lblLetter.Location = new System.Drawing.Point(3, 2);
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.Size = new System.Drawing.Size(17, 17);
            this.lblLetter.Text = "A";
            this.lblLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.lblBrand);
            this.panel.Controls.Add(this.picOpen);
            this.panel.Controls.Add(this.lblDocNum);
            this.panel.Controls.Add(this.lblLetter);
            this.panel.Controls.Add(this.lblName);
            this.panel.Controls.Add(this.lblULine);
            this.panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(240, 43);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(23, 5);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(135, 32);
            this.lblName.Text = "      PEARL, PAYINFO1103SEP07";
            // 
            // lblBrand
            // 
            this.lblBrand.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblBrand.Location = new System.Drawing.Point(160, 22);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.Size = new System.Drawing.Size(77, 15);
            this.lblBrand.Text = "Beavis";
            this.lblBrand.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblULine
            // 
            this.lblULine.Location = new System.Drawing.Point(1, 37);
            this.lblULine.Name = "lblULine";
            this.lblULine.Size = new System.Drawing.Size(239, 1);
            this.lblULine.TabIndex = 4;
            // 
            // DocumentSelectionItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel);
            this.Name = "DocumentSelectionItem";
            this.Size = new System.Drawing.Size(240, 45);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Constructs a new instance of the control that requires no data yet.
        /// </summary>
        public DocumentSelectionItem()
        {
            InitializeComponent();
            // The underline is drawn behind the labels. The icon is drawn over lblName, which
            // overlaps it: the icon spans x 22–43 and the label starts at x 23.
            this.lblULine.SendToBack();
            this.picOpen.BringToFront();
        }

        /// <summary>
        /// Constructs a new instance of the control.
        /// Sets the letter, name, document number, brand and open state of the 
        /// document that this control will point to.
        /// </summary>
        /// <param name="letter"></param>
        /// <param name="name"></param>
        /// <param name="documentNumber"></param>
        /// <param name="brand"></param>
        /// <param name="open"></param>
        public DocumentSelectionItem(String letter, String name, String documentNumber, String brand, Boolean open)
            : this()
        {
            // The icon is shown only for open documents.
            this.picOpen.Visible = open;

            // Six leading spaces push the name's text to the right of the icon, which sits over
            // the label's left edge.
            if (open)
                name = "      " + name;

            this.lblName.Text = name;
            this.lblLetter.Text = letter;
            this.lblDocNum.Text = documentNumber;
            this.lblBrand.Text = brand;
            ResizeToFit();
        }

        /// <summary>
        /// Resizes the control so that it will fit the displayed text
        /// </summary>
        public void ResizeToFit()
        {
            // Correct the text to fit on 1 line if possible
            if (DoesTextFitIntoSingleRow(this.lblName) && (String.IsNullOrEmpty(this.lblBrand.Text)))
            {
                // The label is 32 high, enough for two lines, so halving it gives 16. The
                // underline then moves to Top 5 + 16 = 21, and the row becomes 22 high instead of
                // 38. The fit test measures the padded text.
                this.lblName.Height = this.lblName.Height / 2;
                this.lblULine.Top = this.lblName.Bottom;
            }

            // Resize the control
            this.panel.Height = this.lblULine.Bottom;
            // The panel is docked at the top at y 0, so its Bottom equals its Height and the
            // control takes the same height.
            this.Height = this.panel.Bottom;
        }
    }
}
