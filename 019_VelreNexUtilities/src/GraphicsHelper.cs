using System;
using System.Drawing;

namespace VelreNexUtilities
{
    public static class GraphicsHelper
    {
        /// <summary>
        /// Shrinks the rectangle to the measured text size and shifts it by half the spare space on
        /// each axis.
        /// </summary>
        public static void DrawStringCentred(Graphics graphics, string text, Font font, Brush brush, Rectangle rectangle)
        {
            SizeF size = graphics.MeasureString(text, font);

            Rectangle rect = AdjustRectangle(rectangle, size);

            graphics.DrawString(text, font, brush, rect);
        }

        private static Rectangle AdjustRectangle(Rectangle originalRectangle, SizeF adjustedSize)
        {
            Rectangle adjustedRectangle = originalRectangle;
            adjustedRectangle.Width = (int)Math.Ceiling(adjustedSize.Width);
            adjustedRectangle.Height = (int)Math.Ceiling(adjustedSize.Height);

            // E.g. rectangle width 100, text width 40.6: width becomes 41 and the offset is
            // (int)29.7 = 29. Text wider than the rectangle gives a negative offset, so it spills
            // out equally on both sides.
            int xAdjustment = GetAdjustment(originalRectangle.Width, adjustedSize.Width);
            int yAdjustment = GetAdjustment(originalRectangle.Height, adjustedSize.Height);

            adjustedRectangle.Offset(xAdjustment, yAdjustment);

            return adjustedRectangle;
        }

        private static int GetAdjustment(int length, float desiredLength)
        {
            return (int)((float)(length - desiredLength) / 2.0f);
        }
    }
}
