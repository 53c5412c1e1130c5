/*
 * A selection screen that shows each rental agreement in DataCache.RAList as a lettered row and
 * takes either that letter or a typed document number followed by Enter. The constructor runs
 * SetupForm once, which builds one row panel per agreement by copying layout from the hidden
 * panMaster template controls and gives the manual-entry row the next free letter. Key presses in
 * txtDocNum go to txt_KeyPress, which stores the chosen number and agreement in DataCache and
 * navigates to the type from GetNavigationControl. On each activation, OnActivate leaves after a
 * setup error, skips the screen when selection bypass is on, or clears the entry box and reports
 * the page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5PearlClassLibrary;


namespace WM5Pearl.PearlUserControls
{
    public class DocumentSelection : BaseControl, IHandleKeys
    {

        #region Constructors
        public DocumentSelection()
        {
            // InitializeComponent must run first because SetupForm copies geometry from the master
            // controls it creates and relabels lblDocLetter.
            InitializeComponent();
            //form is created once only, only need setup
            SetupForm();

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Internal Class
        /// <summary>
        /// Boxed into each generated row panel's Tag so that GetRentalAgreement can map a pressed
        /// letter back to the agreement for that row.
        /// </summary>
        private struct PanelDetail
        {
            internal string OptionLetter;
            internal RentalAgreement Ra;
        }
        #endregion
        #region Overrides
        internal override string GetPageNumber()
        {
            //Select Document 
            return HDR_PAGE_NUM;
        }
        #endregion
        /// <summary>
        /// This is virtual so a derived screen can choose another destination. The bypass path in
        /// OnActivate and both selection paths in txt_KeyPress call it.
        /// </summary>
        internal virtual Type GetNavigationControl()
        {
            return typeof(VehicleDetail);
        }
        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// 
        /// </summary>
       
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentSelection));
            this.panMaster = new System.Windows.Forms.Panel();
            this.picOpenMaster = new System.Windows.Forms.PictureBox();
            this.lblDocNumMaster = new System.Windows.Forms.Label();
            this.lblLetterMaster = new System.Windows.Forms.Label();
            this.lblNameMaster = new System.Windows.Forms.Label();
            this.lblULineMaster = new System.Windows.Forms.Label();
            this.panDocument = new System.Windows.Forms.Panel();
            this.txtDocNum = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.lblDocLetter = new System.Windows.Forms.Label();
            this.lblDocText = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panMaster.SuspendLayout();
            this.panDocument.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMaster
            // 
            this.panMaster.Controls.Add(this.picOpenMaster);
            this.panMaster.Controls.Add(this.lblDocNumMaster);
            this.panMaster.Controls.Add(this.lblLetterMaster);
            this.panMaster.Controls.Add(this.lblNameMaster);
            this.panMaster.Controls.Add(this.lblULineMaster);
            this.panMaster.Dock = System.Windows.Forms.DockStyle.Top;
            this.panMaster.Location = new System.Drawing.Point(0, 0);
            this.panMaster.Name = "panMaster";
            this.panMaster.Size = new System.Drawing.Size(240, 43);
            this.panMaster.Visible = false;
            // 
            // picOpenMaster
            // 
            this.picOpenMaster.Image = ((System.Drawing.Image)(resources.GetObject("picOpenMaster.Image")));
            this.picOpenMaster.Location = new System.Drawing.Point(22, 1);
            this.picOpenMaster.Name = "picOpenMaster";
            this.picOpenMaster.Size = new System.Drawing.Size(21, 19);
            // 
            // lblDocNumMaster
            // 
            this.lblDocNumMaster.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDocNumMaster.Location = new System.Drawing.Point(148, 4);
            this.lblDocNumMaster.Name = "lblDocNumMaster";
            this.lblDocNumMaster.Size = new System.Drawing.Size(87, 15);
            this.lblDocNumMaster.Text = "913175082";
            // 
            // lblLetterMaster
            // 
            this.lblLetterMaster.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblLetterMaster.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblLetterMaster.ForeColor = System.Drawing.Color.White;
            this.lblLetterMaster.Location = new System.Drawing.Point(3, 2);
            this.lblLetterMaster.Name = "lblLetterMaster";
            this.lblLetterMaster.Size = new System.Drawing.Size(17, 17);
            this.lblLetterMaster.Text = "A";
            this.lblLetterMaster.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNameMaster
            // 
            this.lblNameMaster.Location = new System.Drawing.Point(23, 5);
            this.lblNameMaster.Name = "lblNameMaster";
            this.lblNameMaster.Size = new System.Drawing.Size(118, 32);
            this.lblNameMaster.Text = "      PEARL, PAYINFO1103SEP07";
            // 
            // lblULineMaster
            // 
            this.lblULineMaster.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.lblULineMaster.Location = new System.Drawing.Point(1, 31);
            this.lblULineMaster.Name = "lblULineMaster";
            this.lblULineMaster.Size = new System.Drawing.Size(239, 12);
            this.lblULineMaster.Text = ".........................................................................................";
            this.lblULineMaster.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panDocument
            // 
            this.panDocument.Controls.Add(this.txtDocNum);
            this.panDocument.Controls.Add(this.lblDocLetter);
            this.panDocument.Controls.Add(this.lblDocText);
            this.panDocument.Controls.Add(this.label12);
            this.panDocument.Dock = System.Windows.Forms.DockStyle.Top;
            this.panDocument.Location = new System.Drawing.Point(0, 43);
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
            this.label12.Font = new System.Drawing.Font("Arial", 7F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(1, 18);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(239, 12);
            this.label12.Text = ".........................................................................................";
            this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // DocumentSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panDocument);
            this.Controls.Add(this.panMaster);
            this.Name = "DocumentSelection";
            this.Size = new System.Drawing.Size(240, 297);
            this.panMaster.ResumeLayout(false);
            this.panDocument.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Constants
        /// <summary>
        /// Returned by GetPageNumber and passed to OnScreenOpened when the screen is shown.
        /// </summary>
        private const string HDR_PAGE_NUM = "28";
        #endregion
        #region Overrides
        protected override void OnActivate(PageActivateEventArgs e)
        {
            // isError is set only when SetupForm caught a BasePearlException. In that case the
            // screen navigates with a null target control and does not show the list.
            if (isError)
            {
              
                NavigateTo(new WM5Pearl.Classes.NavigationParameters(this, "", null, null, false, false));
            }
            else
            {
                //If type selection is off, need to skip this control
                if (DataCache.IsSelectionByPass)
                {
                    WM5Pearl.Classes.NavigationParameters nav = new WM5Pearl.Classes.NavigationParameters(this, "", null, null, false, false);
                    // With bypass on, the screen asks to be replaced by the GetNavigationControl
                    // type, and then disposes itself after handing off.
                    nav.RelaceWithControl = this.GetNavigationControl();
                    this.NavigateTo(nav);
                    nav=null ;
                    base.Dispose();
                }
                else
                {
                    // Clearing the box on every activation removes any number typed on an earlier
                    // visit before the page image and number are reported.
                    txtDocNum.Text = "";
                    OnScreenOpened(this.GetPageImage(), this.GetPageNumber(), false);
                }
            }
        }
        #endregion
        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDocNumMaster;
        private System.Windows.Forms.Label lblLetterMaster;
        private System.Windows.Forms.Label lblNameMaster;
        private System.Windows.Forms.Label lblULineMaster;
        private System.Windows.Forms.Panel panDocument;
        private System.Windows.Forms.Label lblDocLetter;
        private System.Windows.Forms.Label lblDocText;
        private System.Windows.Forms.Label label12;
        private Input.NumericTextBox txtDocNum;
        private System.Windows.Forms.PictureBox picOpenMaster;
        public System.Windows.Forms.Panel panMaster;
        #endregion
        #region Private Internal Properties
        /// <summary>
        /// Set by SetupForm on a caught failure and checked first in OnActivate.
        /// </summary>
        internal bool isError = false;
        internal Boolean isByPass = false;
        internal Type byPassControl;
        #endregion
        #region Menu Events
        private void SetupForm()
        {
            
            try
            {
             //set-up latest number entered box keyboard handler
                this.txtDocNum.KeyPress += new KeyPressEventHandler(txt_KeyPress);
            //set up customer information
                int letter = 0;           
                // 65 is the character code for 'A', so the first agreement gets A, the second B,
                // and so on. With three agreements the loop ends with letter at 68, so the
                // manual-entry row shows D. With an empty list it stays A.
                letter = 65;
                for (int i = 0; i < DataCache.RAList.Count; i++)
                {
                    SetDisplayPanel(DataCache.RAList[i], letter);
                    letter += 1;
                }

                this.lblDocLetter.Text = ((char)letter).ToString() ;
                // Each generated row panel was brought to front as it was added. This call
                // reorders panDocument relative to those docked rows.
                this.panDocument.BringToFront();
            }
            catch (VelreNexUtilities.BasePearlException ex)
            {
                isError = true;
                WM5Pearl.Classes.WM5PearlError.ShowError(ex);
            }
        }
        /// <summary>
        /// Builds one row for an agreement. It creates new labels and a picture whose size,
        /// position and colors are copied from the master controls, tags the panel with a
        /// PanelDetail, docks it like panMaster and adds it to this control.
        /// </summary>
        private void SetDisplayPanel(RentalAgreement Ra, Int32 letter)
        {
            //Rental  panel : panel holds all information about the specific rental
            System.Windows.Forms.Panel panel = new Panel();

            //get label data for the rental panel
            System.Windows.Forms.Label lblLetter = new System.Windows.Forms.Label();
            lblLetter.Text = ((char)letter).ToString();
            lblLetter.Font = new Font("Tahoma", 11, FontStyle.Bold);

            System.Windows.Forms.Label lblDocNum = new System.Windows.Forms.Label();

            //DocNum to show
            if (Ra.RANumber.Substring(0, 1) == "0")
            {
                lblDocNum.Text = "N" + Ra.RANumber;
            }
            else
            {
                lblDocNum.Text = Ra.RANumber;
            }
            lblDocNum.Tag = "DocNumLabel";
            lblDocNum.Font = new Font("Tahoma", 10, FontStyle.Bold);


            //name label
            string strRaName = SplitName(Ra.RAName.ToString());

            //Set open agreement infor
            System.Windows.Forms.PictureBox picOpen = new PictureBox();
            picOpen.Visible = false;

            // If MovementIndicator is null, the picture stays hidden and SplitName's text is used
            // as is. "O" in either case shows the picture and indents the name. Any other value
            // hides the picture.
            if (Ra.MovementIndicator != null)
            {
                if (Ra.MovementIndicator.ToString().ToUpper() == "O")
                {
                    strRaName = SetOpenImage(picOpen, true, strRaName);
                }
                else
                {
                    strRaName = SetOpenImage(picOpen, false, strRaName);
                }
            }

            System.Windows.Forms.Label lblName = new System.Windows.Forms.Label();
            lblName.Text = strRaName;

           //Horizaontal line
            System.Windows.Forms.Label lblULine = new System.Windows.Forms.Label();
            lblULine.Text = lblULineMaster.Text;


            //Build panel
            panel.Controls.Add(lblLetter);
            panel.Controls.Add(lblDocNum);
            panel.Controls.Add(lblName);
            panel.Controls.Add(lblULine);
            panel.Controls.Add(picOpen);
            // The dotted underline goes behind the other row controls. The open picture is brought
            // above the name label, which it overlaps at the master positions.
            lblULine.SendToBack();
            picOpen.BringToFront();




            //Copy Label/picturebox properties
            CopyLabelProperties(this.lblLetterMaster, lblLetter);
            CopyLabelProperties(this.lblDocNumMaster, lblDocNum);
            CopyLabelProperties(this.lblNameMaster, lblName);
            CopyLabelProperties(this.lblULineMaster, lblULine);
            CopyPictureBoxProperties(this.picOpenMaster, picOpen);

            //set up panel properties
            PanelDetail pd;
            // This is the one-character letter string that txt_KeyPress compares with the
            // uppercased key.
            pd.OptionLetter = lblLetter.Text;
            pd.Ra = Ra;
            panel.Tag = pd;

            //Copy details to the panel
            CopyPanelProperties(this.panMaster, panel);


            //Add panel to the controls list
            this.Controls.Add(panel);
            panel.BringToFront();
        }
        #endregion
        /// <summary>
        /// Keeps only the first two comma-separated parts and joins them with ", ", so
        /// "LAST,FIRST,EXTRA" becomes "LAST, FIRST". A name with no comma is returned unchanged.
        /// </summary>
        private string SplitName(string name)
        {
            string str = "";
            string[] names = name.Split(Convert.ToChar(","));
            if (names.Length > 1)
            {
                str = names[0] + ", " + names[1]; ;
            }
            else
            {
                str = name;
            }
            return str;
        }
        #region Keyboard handler Methods
        private void txt_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            //for us with barcode reader whn it is connected as a separate thread (10/2/06)
            if (char.IsNumber(e.KeyChar))
            {
                // Returning without setting Handled lets numeric characters go into txtDocNum as
                // normal.
                return;
            }

            if (WM5PearlClassLibrary.Settings.KeyMappings.IsEnterChar((e.KeyChar)))
            {

                // Enter on an empty or whitespace-only box does nothing.
                if (txtDocNum.Text.Trim() == "")
                {
                    return;
                }
                else
                {
                    DataCache.CurrentDocumentNumber = txtDocNum.Text.Trim();
                    // A typed number does not look up RAList. It builds a new RentalAgreement from
                    // the trimmed text with an empty second argument.
                    DataCache.CurrentRentalAgreement = new RentalAgreement(DataCache.CurrentDocumentNumber, "");//defaulted to 10,02/06

                    Type nav;
                    nav = GetNavigationControl();
                    this.Navigate(new WM5Pearl.Classes.NavigationParameters(this, "", nav, null, false, false));
                }
            }
            else
            {
                string str = string.Empty;
                RentalAgreement ra = null;

                // Any other key is uppercased and compared with each tagged panel's letter, so 'b'
                // selects row B and the first match wins. panMaster and panDocument have no Tag,
                // so they are skipped.
                foreach (Control ctl in this.Controls)
                {
                    if ((ctl is System.Windows.Forms.Panel) && (ctl.Tag != null))
                    {
                        ra = GetRentalAgreement(e.KeyChar.ToString().ToUpper(), (System.Windows.Forms.Panel)ctl);
                        if (ra != null)
                            break;
                    }
                }

                if (ra != null)
                {
                    // Marking the key handled stops the matched letter from entering the box. Keys
                    // that match no row are left for the box to handle.
                    e.Handled = true;
                    // The stored number is the raw RANumber, without the N prefix shown on screen.
                    DataCache.CurrentDocumentNumber = ra.RANumber;
                    DataCache.CurrentRentalAgreement = ra;
                    Type nav;
                    nav = GetNavigationControl();
                    this.Navigate(new WM5Pearl.Classes.NavigationParameters(this, "", nav, null, false, false));
                }
            }
        }
        /// <summary> 
        /// This is a key handing method common to all BaseControl screens.
        ///<para>Back - leave this screen</para>
        ///<para>Home - disable the scanner and leave this screen</para>
        /// </summary>
        /// <param name="e"> keyboard event handler</param>

        public void HandleKeys(KeyPressEventArgs e)
        {
            try
            {
                // Back disposes the screen but does not return, so the HomeKey check still runs
                // afterwards. Home also disables the scanner. Any exception is shown through
                // ShowError and is not propagated.
                if (this.GoBack(e.KeyChar))
                {
                    e.Handled = true;
                    base.Dispose();
                }

                if (this.HomeKey(e.KeyChar))
                {
                    this.OnScannerEnabled(false);
                    e.Handled = true;
                    base.Dispose();
                    return;
                }
            }
            catch (System.Exception exc)
            {
                WM5Pearl.Classes.WM5PearlError.ShowError(exc);
            }
        }
        #endregion;
        void Navigate(WM5Pearl.Classes.NavigationParameters nav)
        {
            NavigateTo(nav);
        }
        #region More Private Methods
        /// <summary>
        /// Shows or hides the picture and returns the display text. When the picture is shown, six
        /// leading spaces keep the text clear of the icon, and then a space is added after the
        /// first comma. For example, "A,B" with the picture visible becomes "      A, B".
        /// </summary>
        internal string SetOpenImage(System.Windows.Forms.PictureBox Pic, bool IsVisible, string TheText)
        {
            string _txt = TheText;
            //Add open picture to form, if movement is O
            Pic.Visible = IsVisible;
             if (IsVisible)
             {
                _txt = "      " + TheText;
             }
            int CommaPos=_txt.IndexOf(",");
            if (CommaPos >= 0)
            {
                _txt = _txt.Substring(0,CommaPos) + ", "+ _txt.Substring(CommaPos+1);
            }
            
            return _txt;
        }

        /// <summary>
        /// Copies size, position, colors and alignment only, not text or font. A failure is
        /// rethrown as a plain Exception with the same message, so SetupForm's BasePearlException
        /// catch does not handle it.
        /// </summary>
        private void CopyLabelProperties(System.Windows.Forms.Label lblFrom, System.Windows.Forms.Label lblTo)
        {
            try
            {
                lblTo.Height = lblFrom.Height;
                lblTo.Width = lblFrom.Width;
                lblTo.Left = lblFrom.Left;
                lblTo.Top = lblFrom.Top;
                lblTo.BackColor = lblFrom.BackColor;
                lblTo.ForeColor = lblFrom.ForeColor;
                lblTo.TextAlign = lblFrom.TextAlign;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        private void CopyPictureBoxProperties(System.Windows.Forms.PictureBox picFrom, System.Windows.Forms.PictureBox picTo)
        {
            try
            {
                picTo.Height = picFrom.Height;
                picTo.Width = picFrom.Width;
                picTo.Left = picFrom.Left;
                picTo.Top = picFrom.Top;
                picTo.BackColor = picFrom.BackColor;
                picTo.Image = picFrom.Image;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Only Height and Dock are copied. The width comes from the Top docking.
        /// </summary>
        private void CopyPanelProperties(System.Windows.Forms.Panel panFrom, System.Windows.Forms.Panel panTo)
        {
            try
            {
                panTo.Height = panFrom.Height;
                panTo.Dock = panFrom.Dock;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
        private RentalAgreement GetRentalAgreement(string keyValue, System.Windows.Forms.Panel pan)
        {

            //locate rental agreement data in the panel
            try
            {
                // The Tag must be exactly a PanelDetail. Any other Tag, or a letter that does not
                // match, returns null.
                if ((pan.Tag != null) && (pan.Tag.GetType() == typeof(PanelDetail)))
                {
                    PanelDetail pd = (PanelDetail)pan.Tag;
                    if (keyValue == pd.OptionLetter)
                    {
                        return pd.Ra;
                    }
                }
                return null;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
        #endregion
    }
}
