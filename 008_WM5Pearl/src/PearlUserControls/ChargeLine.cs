/*
 * Shows one row of a charges screen as a set of designer-built controls, switched on and filled
 * from a list of ChargeLineItem descriptions. The controls are a text label, an amount label, a
 * letter label, an image, a numeric input box and a yes/no box, all over a dotted underline.
 * Assigning ChargeLineList first hides every content control, then SetupItem maps each item onto
 * the control for its type, so the list alone decides what the row shows. Input and yes/no items
 * also record which box SetFocus targets and hook the Enter key, so the row raises InputComplete
 * or YesNoInput. Blinking is driven from outside: a host calls Blink on each tick and the row
 * toggles its whole panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.Classes;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Settings;
using WM5Pearl.PearlUserControls.Input;


namespace WM5Pearl.PearlUserControls
{
   public partial class ChargeLine : UserControl
   {
       #region CONSTANTS
       /// <summary>
       /// Multiplier applied to the amount label's current font size when a new amount is longer
       /// than the text it replaces; the designer's 10-point font drops to 8.
       /// </summary>
       const float FONT_REDUCTION_FACTOR = 0.8f;
       #endregion


       #region EVENTS

       public event EventHandler<OptionPressedEventArgs> OptionPressed;
       public event EventHandler<InputCompleteEventArgs> InputComplete;
       public event EventHandler<YesNoInputEventArgs> YesNoInput;

       #endregion

       #region Member variables

         private bool isBlinking;
         private bool isBold;
         /// <summary>
         /// Set by the last InputBox item and cleared by a YesNoInput item, with boolInput set the
         /// opposite way, so the two are never both true; SetFocus uses the pair to choose a box.
         /// </summary>
         private bool moneyInput;
         private bool boolInput;

      #endregion

       #region PROPERTIES

      public bool IsBlinking
      {
         get { return isBlinking; }
         set
         {
            isBlinking = value;
            // Blink may have left the panel hidden mid-cycle, so switching blinking off forces it
            // visible; without this a row could stop blinking while invisible.
            if (!value) this.panMain.Visible = true;
         }
      }


      /// <summary>
      /// Only SetupDisplay reads this, once during construction, so setting it later leaves the
      /// text font unchanged.
      /// </summary>
      public bool IsBold
      {
         get { return isBold; }
         set
         {
            isBold = value;

         }
      }

      /// <summary>
      /// ChargesBase adds this to an image's height to decide whether the row must grow.
      /// </summary>
      public int ImageTop
      {
         get { return picImage.Top; }
      }

      public int ImageHeight
      {
         get { return picImage.Height; }
         set { picImage.Height = value; }
      }

      public string InputBoxContent
      {
          get { return txtInput.Text; }
          set { txtInput.Text = value; }
      }

      /// <summary>
      /// Writes the label directly, bypassing SetupItem's font reduction and visibility handling.
      /// </summary>
      public string AmountContent
      {
          get { return lblValue.Text; }
          set { lblValue.Text = value; }
      }

      /// <summary>
      /// ChargesBase compares this text with the pressed key to pick a menu option; it is read
      /// whether or not the letter is visible.
      /// </summary>
      public string OptionLetter
      {
          get { return lblLetter.Text; }
      }

      public string OptionText
      {
          get { return lblText.Text; }
          set { lblText.Text = value; }
      }

      #endregion

      #region CTOR


      /// <summary>
      /// InitializeComponent has to run before SetupDisplay, which works on the designer controls.
      /// </summary>
      public ChargeLine()
      {
            this.InitializeComponent();
            this.isBlinking = false;
            this.isBold = false;
            SetupDisplay();      
      }

      public ChargeLine(bool isBlinking, bool isBold)
      {
            this.InitializeComponent();
            this.isBlinking = isBlinking;
            this.isBold = isBold;
            SetupDisplay();
      }

    
      #endregion

      #region Public methods

      /// <summary>
      /// Selecting all the text means typing replaces the old value; if no InputBox or YesNoInput
      /// item was ever applied, nothing is focused.
      /// </summary>
      public void SetFocus()
      {
          if (moneyInput)
          {
              this.txtInput.Focus();
              this.txtInput.SelectAll();
          }
          else if (boolInput)
          {
              this.txtYesNo.Focus();
              this.txtYesNo.SelectAll();
          }
      }

      public void OnOptionPressed(string optionLetter)
      {
          if (OptionPressed != null)
          {
              OptionPressed(this, new OptionPressedEventArgs(optionLetter));
          }
      }

      private void OnInputComplete(string input)
      {
          if (InputComplete != null)
          {
              InputComplete(this, new InputCompleteEventArgs(input));
          }
      }

      /// <summary>
      /// isYes is true only when the box text is exactly "Y", which is what SetupItem writes for a
      /// true value.
      /// </summary>
      private void OnYesNoInput(bool isYes)
      {
          if (YesNoInput != null)
          {
              YesNoInput(this, new YesNoInputEventArgs(isYes));
          }
      }

      #endregion

      #region private variables
      /// <summary>
      /// Replacing the list through the property is what redraws the row; changes made to the list
      /// in place show nothing until it is assigned again.
      /// </summary>
      List<ChargeLineItem> chargeLineList = new List<ChargeLineItem>();
      #endregion

      #region PROPERTIES

      public List<ChargeLineItem> ChargeLineList
      {
          get
          {
              return chargeLineList;
          }

          set
          {
              chargeLineList = value;

              // Hiding everything first stops controls from a previous list staying visible; the
              // list itself must not be null because it is then enumerated, while null entries are
              // skipped by SetupItem.
              ResetVisibility();

              foreach (ChargeLineItem aItem in chargeLineList)
              {
                  SetupItem(aItem);
              }
          }

      }

      #endregion

      #region Private

      ///<summary>
      /// Reset all of the visibilities
      ///</summary>
      private void ResetVisibility()
      {
          // The underline label is not touched, so an empty list leaves only the dotted line
          // showing.
          lblValue.Visible = false;
          txtInput.Visible = false;
          lblLetter.Visible = false;
          picImage.Visible = false;
          lblText.Visible = false;
          txtYesNo.Visible = false;
      }


      private void SetupDisplay()
      {
         //Push the items in the foreground to the background.
         lblText.SendToBack();
         // Sending lblText and then lblULine to the back leaves the underline behind everything
         // and the text just in front of it, so the image and amount controls that overlap the
         // text area draw on top.
         lblULine.SendToBack();

         if (this.IsBold)
         {
            Font f2 = new Font(this.lblText.Font.Name.ToString(), this.lblText.Font.Size, FontStyle.Bold);
            this.lblText.Font = f2;
         }
      }

      /// <summary>
      /// Toggles the whole panel, so each call flips between shown and hidden. Switching blinking
      /// off shows the row again.
      /// </summary>
      public void Blink()
      {
         if (isBlinking)
         {
            this.panMain.Visible =  !this.panMain.Visible;            
         }
      }

       /// <summary>
      /// Sets up the item depending on the item type. NOTE: Assumption is that should only be one of each type of control
       /// in each chargeLineItem. May consider other methods for resetting the values (i.e. deleting the old and
       /// creating the new ones etc).
      /// </summary>
      /// <param name="cItem"></param>
       private void SetupItem(ChargeLineItem cItem)
       {
           if (null == cItem)
               return;

           // This starting value is always replaced, because every branch of the switch below
           // assigns one and unknown values fall to TopLeft; input boxes take cItem.Alignment
           // directly instead.
           ContentAlignment alignment = ContentAlignment.MiddleLeft;  

           //Get the alignment
           switch (cItem.Alignment)
           {
               case HorizontalAlignment.Center:
                   {
                       alignment = ContentAlignment.TopCenter;
                       break;
                   }
               case HorizontalAlignment.Left:
                   {
                       alignment = ContentAlignment.TopLeft;
                       break;
                   }
               case HorizontalAlignment.Right:
                   {
                       alignment = ContentAlignment.TopRight;
                       break;
                   }
               default:
                   {
                       alignment = ContentAlignment.TopLeft;
                       break;
                   }
           }

           // Each type writes only its own control, so a later item of the same type in one list
           // overwrites an earlier one.
           switch (cItem.ItemType)
           {
               case ChargeLineItem.ItemTypeEnum.Amount:
                   {
                       //Check if it is large than the text and if so reduce the font size
                       string ia = (string)cItem.ItemValue;

                       if(ia != null){
                           // Compared with the text shown now: replacing the designer's
                           // eight-character amount with a ten-character one shrinks 10 points to
                           // 8. The font is not restored, so a later, still longer value shrinks
                           // it again to 6.4.
                           if (ia.Length > lblValue.Text.Length)
                           {
                               //Reduce the font size
                               Font oldFont = lblValue.Font;

                               Font newFont = new Font(oldFont.Name, oldFont.Size * FONT_REDUCTION_FACTOR, oldFont.Style);
                               lblValue.Font = newFont;
                           }
                       }

                       lblValue.Visible = cItem.IsVisible;
                       lblValue.Text = ia;
                       lblValue.TextAlign = alignment;
                       lblValue.Tag = null;
                       break;
                   }

               case ChargeLineItem.ItemTypeEnum.InputBox:
                       txtInput.Visible = cItem.IsVisible;
                       txtInput.Text = (string)cItem.ItemValue;
                       txtInput.TextAlign = cItem.Alignment;
                       txtInput.Tag = cItem.ValidValues;
                       // Removing before adding keeps exactly one subscription across
                       // reassignments; otherwise each assignment would add a handler and one
                       // Enter would raise InputComplete several times.
                       txtInput.KeyPress -= new KeyPressEventHandler(txtInput_KeyPress);
                       txtInput.KeyPress += new KeyPressEventHandler(txtInput_KeyPress);
                       boolInput = false;
                       moneyInput = true;
                       break;

               case ChargeLineItem.ItemTypeEnum.YesNoInput:

                     txtYesNo.Visible = cItem.IsVisible;
                     // ItemValue is unboxed as bool, so a null or non-bool value throws here.
                     txtYesNo.Text = (bool) cItem.ItemValue ? "Y" : "N";
                     txtYesNo.TextAlign = cItem.Alignment;
                     txtYesNo.Tag = cItem.ValidValues;
                     txtYesNo.KeyPress -= new KeyPressEventHandler(txtYesNo_KeyPress);
                     txtYesNo.KeyPress += new KeyPressEventHandler(txtYesNo_KeyPress);
                     boolInput = true;
                     moneyInput = false;

                      break;

               case ChargeLineItem.ItemTypeEnum.LetterLabel:
                       
                       lblLetter.Visible = cItem.IsVisible;
                       lblLetter.Text = (string)cItem.ItemValue;
                       lblLetter.TextAlign = alignment;
                       lblLetter.Tag = null;
                       break;

               case ChargeLineItem.ItemTypeEnum.Image:
                       picImage.Visible = cItem.IsVisible;
                       picImage.Image = (Image)cItem.ItemValue;
                       picImage.Tag = null;
                       break;

               case ChargeLineItem.ItemTypeEnum.TextLabel:
                       lblText.Visible = cItem.IsVisible;
                       lblText.Text = (string)cItem.ItemValue;
                       lblText.TextAlign = alignment;
                       lblText.Tag = null;
                       break;
           }
       }

       private void txtYesNo_KeyPress(object sender, KeyPressEventArgs e)
       {
           // Only Enter as defined by KeyMappings completes input; e.Handled stays unset, so every
           // key still reaches the box.
           if (KeyMappings.IsEnterChar(e.KeyChar))
           {
               OnYesNoInput((this.txtYesNo.Text == "Y"));
           }
       }

       private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (KeyMappings.IsEnterChar(e.KeyChar))
           {
               OnInputComplete(this.txtInput.Text);
           }
       }

       #endregion






   }
}
