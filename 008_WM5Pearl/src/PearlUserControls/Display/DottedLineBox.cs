/*
 * Paints a strip tiled with a dotted image, covering the whole control or its top or bottom half
 * as Fill selects. One brush, made from a resource image, is shared by every instance.
 */
using System.Drawing;
using System.Windows.Forms;
using WM5PearlClassLibrary.Resources;
using WM5Pearl;

namespace WM5Pearl.PearlUserControls.Display
{
    public class DottedLineBox : Control
    {
        /// <summary>
        /// This is null when the image could not be loaded.
        /// </summary>
        private readonly static Brush brush = CreateBrush();

        private FillType fill = FillType.All;

        public DottedLineBox()
        {
            this.TabStop = false;
        }

        public FillType Fill
        {
            get { return fill; }
            set { fill = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // GetYEnd's result is passed as the rectangle height. With a client height of 10,
            // TopHalf fills 5 pixels from y 0, and BottomHalf fills 10 pixels from y 5, with the
            // part below the control clipped.
            int startY = GetYStart();
            int height = GetYEnd();

            e.Graphics.FillRectangle(brush, 0, startY, this.ClientRectangle.Right, height);
        }

        private int GetYEnd()
        {
            switch (fill)
            {
                case FillType.TopHalf:
                    return HalfY();
            }

            return this.ClientRectangle.Bottom;
        }

        private int GetYStart()
        {
            switch (fill)
            {
                case FillType.TopHalf:
                case FillType.All:
                    return 0;
                default:
                    return HalfY();
            }
        }

        /// <summary>
        /// Integer division rounds down, so a height of 1, as used for separator lines, gives 0.
        /// </summary>
        private int HalfY()
        {
            return (this.ClientRectangle.Height / 2);
        }

        private static Brush CreateBrush()
        {
            Image image = ResourceHelper.SafeGetImage("dotted.gif");

            if (image != null)
            {
                return new TextureBrush(image);
            }

            return null;
        }

        public enum FillType
        {
            TopHalf,
            BottomHalf,
            All
        }
    }
}
