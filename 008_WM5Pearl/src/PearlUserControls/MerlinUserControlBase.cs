using System;
using System.Windows.Forms;
using System.Drawing;

namespace WM5Pearl.PearlUserControls
{
    public class MerlinUserControlBase : UserControl
    {
        /// <summary>
        /// Determines whether the text of a label fits into a single line
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        ///     True if the text fits onto a single line
        ///     False if the length of the text is too long for a single line
        protected bool DoesTextFitIntoSingleRow(Label label)
        {
            SizeF measuredText = MeasureText(label.Text, label.Font);
            // MeasureText works in device pixels, so the client width is scaled by the DPI factor
            // before the two are compared.
            return Math.Ceiling(measuredText.Width) <= label.ClientRectangle.Width * AutoScaleFactor.Width;
        }

        /// <summary>
        /// Determines a size for the specified control's font that allows the specified text string to fit into the 
        /// control. If the text does not fit at the default font size, an alternate font size will be returned.
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public Font IdealFontSizeFor(Control ctrl, String text)
        {
            Font originalFont = ctrl.Font;
            SizeF measuredText = MeasureText(text, originalFont);

            // The measured width is turned back into logical units to compare it with ClientSize.
            float width = measuredText.Width / AutoScaleFactor.Width;
            float maxWidth = ctrl.ClientSize.Width;

            // Only ever shrinks the font; text that already fits keeps the original font.
            if (width > maxWidth)
                return RescaleFont(originalFont, maxWidth, width);

            return originalFont;
        }

        // Calculates the size required to display the specified test with the specified font
        private SizeF MeasureText(string text, Font originalFont)
        {
            Graphics graphics = CreateGraphics();
            return graphics.MeasureString(text, originalFont);
        }

        // Calculates the font size required to fit the extra letters in to the original width
        private static Font RescaleFont(Font originalFont, float maxWidth, float actualWidth)
        {
            // The one-unit margin keeps the rescaled text just under the width, e.g. max 100 and
            // actual 150 give a ratio of 0.66.
            float ratio = (maxWidth - 1) / actualWidth;
            return new Font(originalFont.Name, originalFont.Size * ratio, originalFont.Style);
        }
    }
}
