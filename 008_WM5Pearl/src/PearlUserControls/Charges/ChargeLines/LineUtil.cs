using System;
using System.Drawing;
using System.Windows.Forms;

namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
	/// <summary>
	/// Utility for charge lines
	/// </summary>
    public class LineUtil
    {
	    /// <summary>
	    /// "N" uses the current culture's group separator and its default decimal digits, and adds
	    /// no currency symbol, so the same amount reads differently under other locales.
	    /// </summary>
	    private const string format = "{0:N}";

        /// <summary>
        /// Formats the control value correctly for money and (possibly)
        /// resizes it to fit. The Adjuster PC uses the default locale from
        /// the Pocket PC so we always show in the default style.
        /// </summary>
        /// <param name="ctrl">The label</param>
        /// <param name="amount">The amount</param>
        /// <param name="resize">whether to resize</param>
        public static void SetMoneyValue(Control ctrl, double amount, bool resize)
        {	
            if (resize)
            {
                // Sizing runs on the final text before it is assigned, so the font chosen matches
                // exactly what the label will show.
                SizeField(ctrl, FormatMoney(amount));
            }
            SetValue(ctrl, amount);
        }

        /// <summary>
        /// Formats the control value correctly for money and (possibly)
        /// resizes it to fit. The Adjuster PC uses the default locale from
        /// the Pocket PC so we always show in the default style.
        /// </summary>
        /// <param name="ctrl">The label</param>
        /// <param name="amount">The amount</param>
        /// <param name="resize">whether to resize</param>
        /// <param name="currencySymbol">The currency symbol</param>
        public static void SetMoneyValue(Control ctrl, double amount, bool resize, string currencySymbol) 
        {	
            if (resize)
            {
                // The symbol is part of the measured string, so a longer symbol gives a smaller
                // font than the bare amount would.
                SizeField(ctrl, FormatMoneyWithCurrency(amount, currencySymbol));
            }
            SetValue(ctrl, amount, currencySymbol);
        }

        /// <summary>
        /// Sets the value on the control
        /// </summary>
        /// <param name="ctrl">the contol</param>
        /// <param name="amount">the value</param>
        private static void SetValue(Control ctrl, double amount)
        {
            ctrl.Text = FormatMoney(amount);
        }

        /// <summary>
        /// Gets the formatted string
        /// </summary>
        /// <param name="amount">the amount</param>
        /// <returns></returns>
        private static String FormatMoney(double amount)
        {
            return String.Format(format,amount);
		}

        /// <summary>
        /// Sets the value on the control
        /// </summary>
        /// <param name="ctrl">the contol</param>
        /// <param name="amount">the value</param>
        /// <param name="symbol">the currency symbol</param>
        private static void SetValue(Control ctrl, double amount, string symbol) 
        {
            ctrl.Text = FormatMoneyWithCurrency(amount, symbol);
        }

        /// <summary>
        /// Gets the formatted string
        /// </summary>
        /// <param name="amount">the amount</param>
        /// <param name="symbol">the symbol</param>
        /// <returns></returns>
        private static String FormatMoneyWithCurrency(double amount, string symbol)
        {
            // The symbol always goes in front with no space, whatever the locale's own currency
            // pattern; a null symbol adds nothing.
            return symbol + String.Format(format,amount);
		}

        /// <summary>
        /// Resizes the label to fit. The PDA uses its default font size so the
        /// Adjuster PC must do likewise.
        /// </summary>
        /// <param name="ctrl">the label</param>
        private static void SizeField(Control ctrl, string fieldAmount)		
        {
            // The search starts at the control itself, so a MerlinUserControlBase passed in
            // directly sizes its own text.
            Control parent = ctrl;
            // If no MerlinUserControlBase is found on the way up the parent chain, the font is
            // left as it was.
            while (parent != null)
            {
                if (parent is MerlinUserControlBase)
                {
                    // Only the nearest MerlinUserControlBase ancestor decides the font; any higher
                    // ones are never asked.
                    ctrl.Font = ((MerlinUserControlBase)parent).IdealFontSizeFor(ctrl, fieldAmount);
                    return;
                }
                parent = parent.Parent;
            }
        }

        /// <summary>
        /// Sets the image and brings to front
        /// </summary>
        /// <param name="image">the image</param>
        /// <param name="hostControl">the control</param>
        public static void SetImageAndBringToFront(Image image, PictureBox picImage, Control hostControl)
        {
            picImage.Image = image;
            picImage.BringToFront();
        }

		/// <summary>
		/// The label text is not used; the width comes only from the parent, which must already be
		/// set or this throws.
		/// </summary>
		public static void SetLineLengthForTextOnlyDisplay(Control ctrl, string labelText)
		{
			// control has the same width as its parent
			ctrl.Width = ctrl.Parent.Width;
		}
	}
}
