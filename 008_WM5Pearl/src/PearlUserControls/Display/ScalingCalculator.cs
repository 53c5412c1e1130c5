/*
 * Works out one zoom factor that fits an image into a client area, then applies it to images,
 * points and rectangles. The constructor takes the smaller of the width and height ratios and
 * snaps it to a whole multiple or a whole fraction. Unless nearestWhole is set, it falls back to
 * the exact ratio when the snapped value would be larger. A scaled image is a new bitmap drawn at
 * the rounded size, and coordinates are mapped with the same rounding.
 */
using System;
using System.Drawing;

namespace WM5Pearl.PearlUserControls.Display
{
    public class ScalingCalculator
    {
        private double scalingFactor = 1;
        
        public ScalingCalculator(Size imageSize, Size clientSize)
            : this(imageSize, clientSize, false) { }

        public ScalingCalculator(Size imageSize, Size clientSize, bool nearestWhole)
        {
            double x = ScalingFrom(imageSize.Width, clientSize.Width);
            double y = ScalingFrom(imageSize.Height, clientSize.Height);
           
            // Normally use scaling from row or column scaling, whichever reduces
            // the most on the more reduced side.
            double uncheckedScaling = Math.Min(x, y);
            StoreWholeScaleFactor(uncheckedScaling);
            // Example: a ratio of 2.6 snaps to 3, which is larger, so 2.6 is used. A ratio of 2.4
            // snaps to 2 and stays. So without nearestWhole the factor never exceeds the exact
            // fit.
            if (!nearestWhole && scalingFactor > uncheckedScaling)
            {
                scalingFactor = uncheckedScaling;
            }
        }

        private void StoreWholeScaleFactor(double candidateScaling)
        {
            // Ratios below one are snapped through their reciprocal. For example, 0.3 gives 3.33,
            // which rounds to 3 and is stored as 1/3. Math.Round rounds midpoints to even, so 2.5
            // becomes 2.
            bool lessThanOne = candidateScaling < 1;
            double wholeValue = Math.Round(lessThanOne ?
                1 / candidateScaling : candidateScaling);
            scalingFactor = lessThanOne ? 1 / wholeValue : wholeValue;
        }

        private double ScalingFrom(int i1, int i2)
        {
            // A zero image dimension counts as no scaling on that axis, which avoids dividing by
            // zero.
            return i1 == 0 ? 1 : ((double)i2 / i1);
        }


        public bool ScaleImage
        {
            get { return (ScalingFactor != 1); }
        }

        public double ScalingFactor
        {
            get { return scalingFactor; }
        }

        public Image MakeScaledImage(Image image)
        {
            // Returns the same instance when there is nothing to scale; only the scaling path
            // creates a new bitmap.
            if (image == null || !ScaleImage)
            {
                return image;
            }

            return MakeScaledImage(image, image.Size, ScaledSize(image.Size));
        }

        private Image MakeScaledImage(Image originalImage, Size originalSize, Size scaledSize)
        {
            Image im = new Bitmap(scaledSize.Width, scaledSize.Height);
            using (Graphics g = Graphics.FromImage(im))
            {
                g.DrawImage(originalImage,
                    new Rectangle(0, 0, scaledSize.Width, scaledSize.Height),
                    new Rectangle(0, 0, originalSize.Width, originalSize.Height),
                    GraphicsUnit.Pixel);
            }
            return im;
        }

        private Size ScaledSize(Size size)
        {
            return new Size(Scale(size.Width), Scale(size.Height));
        }

        private int Scale(int number)
        {
            // Rounds each value on its own, so a rectangle's scaled width can differ by a pixel
            // from the gap between its scaled edges.
            return (int) Math.Round(number * ScalingFactor);
        }

        public Point ImageToZoomed(Point point)
        {
            return new Point(Scale(point.X), Scale(point.Y));
        }

        public Rectangle ImageToZoomed(Rectangle rectangle)
        {
            return new Rectangle(Scale(rectangle.X), Scale(rectangle.Y),
                Scale(rectangle.Width), Scale(rectangle.Height));
        }
    }
}
