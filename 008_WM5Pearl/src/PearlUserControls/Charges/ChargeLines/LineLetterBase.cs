/*
 * A charge line that shows an option letter in a small label and runs a callback when that letter
 * is typed. Subclasses call InitializeComponent(false) and then add their own controls.
 * CreateLineLetterSolo builds a standalone line with layout finished. The constructors only store
 * the letter and callback. InitializeComponent later copies the letter into lblLetter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
    public class LineLetterBase : LineBase, ILetterLine, IHandleKeys
    {
        #region Components
        private System.ComponentModel.IContainer components;
        protected Label lblLetter;
        
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Designer
        /// <summary>
        /// The base layout is deferred with false so that layout is finished once, here, by
        /// doLayout. The label text is filled from optionLetter after layout, so the constructor
        /// must have set it already.
        /// </summary>
        protected void InitializeComponent(bool doLayout)
        {
            base.InitializeComponent( false );
            this.lblLetter = new System.Windows.Forms.Label();
            
            // 
            // panMain
            // 
            this.panMain.Controls.Add( this.lblLetter );
            
            // 
            // lblLetter
            // 
            this.lblLetter.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblLetter.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Bold );
            this.lblLetter.ForeColor = System.Drawing.Color.White;
            this.lblLetter.Location = new System.Drawing.Point( 3, 3 );
            this.lblLetter.Name = "lblLetter";
            this.lblLetter.Size = new System.Drawing.Size( 17, 18 );
            this.lblLetter.Text = "";
            this.lblLetter.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            FinaliseLayout( doLayout );

            this.lblLetter.Text = this.optionLetter.ToString();
            this.SetControlZOrder();

        }
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves lblLetter null, so the OptionLetter setter throws NullReferenceException until
        /// InitializeComponent has run.
        /// </summary>
        public LineLetterBase() : base() { }

        protected LineLetterBase(string labelText, char letter, OptionLetterPressedDelegate action)
            : base(labelText)
        {
            this.optionLetter = letter;
            this.actionOnLetterPressed = action;
        }
        protected LineLetterBase(string labelText, bool bold, bool blink, char letter, OptionLetterPressedDelegate action)
            : base(labelText, bold, blink)
        {
            this.optionLetter = letter;
            this.actionOnLetterPressed = action;
        }
        #endregion

        #region Variables and Properties

        private char optionLetter;
        protected readonly OptionLetterPressedDelegate actionOnLetterPressed;

        public char OptionLetter
        {
            get { return optionLetter; }
            set
            {
                optionLetter = value;
                lblLetter.Text = value.ToString();
            }
        }
        #endregion

        #region Layout

        private void SetControlZOrder()
        {
            // Puts lblULine behind its sibling controls.
            lblULine.SendToBack();
        }
        #endregion

        #region Key Handling
        public void HandleKeys(KeyPressEventArgs e)
        {
            // Case-insensitive: typing 'a' matches option 'A'. With no callback, the key is left
            // unhandled.
            if (Char.ToUpper( e.KeyChar ) == Char.ToUpper( this.optionLetter ) && actionOnLetterPressed != null)
            {
                actionOnLetterPressed( this, this.optionLetter );
                e.Handled = true;
            }
        }
        #endregion

        public static LineBase CreateLineLetterSolo(string labelText, char letter, OptionLetterPressedDelegate action)
        {
            // The constructors do not build controls, so this factory calls InitializeComponent
            // itself, with layout finished.
            LineLetterBase line = new LineLetterBase(labelText, letter, action);
            line.InitializeComponent(true);
            return line;
        }
    }
}
