using System.Drawing;
using System.Windows.Forms;
using WM5PearlClassLibrary.Resources;
using Point=System.Drawing.Point;
using Rectangle=System.Drawing.Rectangle;

namespace WM5Pearl.PearlUserControls.Display
{
    /// <summary>
    /// Implements a <see cref="T:System.Windows.Forms.PictureBox"/> that can automatically resize its image to fit.
    /// </summary>
    public class ScalingPictureBox : PictureBox
    {
        #region Fields(4)

        private bool adjusted;
        private string resourceName;
        private ScalingCalculator scaling;
        private Image scaledImage;
        private bool wholeScalingOnly;

        #endregion Fields

        #region Properties(4)

        /// <summary>
        /// Gets or sets a value indicating whether to use whole scaling only.
        /// </summary>
        /// <value><c>true</c> if using whole scaling only; otherwise, <c>false</c>.</value>
        public bool WholeScalingOnly
        {
            get { return wholeScalingOnly; }
            // Changing the mode drops the calculator and forces a fresh fit on the next paint.
            set { wholeScalingOnly = value; adjusted = false; scaling = null; }
        }

        /// <summary>
        /// Gets or sets the image that is displayed by a <see cref="T:System.Windows.Forms.PictureBox"/>.
        /// </summary>
        /// <returns>An <see cref="T:System.Drawing.Image"/> to display.</returns>
        public new Image Image
        {
            // Images named by ResourceName load lazily on first read and are cached in the base
            // Image, so the provider is asked again only after the image is cleared.
            get
            {
                Image image = base.Image;
                if (image == null && resourceName != null)
                {
                    image = ResourceProviderSingleton.Instance.GetImage(resourceName);
                    base.Image = image;
                }
                return image;
            }
            set
            {
                // A new image must be refitted, so the next paint runs the adjustment again.
                adjusted = false;
                Image previous = scaledImage;
                scaledImage = null;
                base.Image = value;
                if (previous != null && previous != value)
                    previous.Dispose();
            }
        }

        /// <summary>
        /// Gets or sets the resource from which the image is loaded.
        /// </summary>
        /// <value>The name of the resource.</value>
        public string ResourceName
        {
            get { return resourceName; }
            // Setting Image to null clears the cache so the next read loads the new resource.
            set { resourceName = value; Image = null; }
        }

        /// <summary>
        /// Gets the scaling factor by which the image has been scaled.
        /// </summary>
        /// <value>The scaling factor.</value>
        protected double ScalingFactor
        {
            // Before the first fitted paint, or with no image, coordinates are unscaled (factor
            // 1.0).
            get
            {
                if (scaling == null)
                    return 1.0;

                return scaling.ScalingFactor;
            }
        }

        #endregion Properties

        #region Methods(4)

        // Protected Methods (3) 

        /// <summary>
        /// Converts a point in image coordinates to control coordinates.
        /// </summary>
        /// <param name="image">A point in image coordinates.</param>
        /// <returns>A point in control coordinates.</returns>
        protected Point ImageToClient(Point image)
        {
            // With no calculator yet, image and control coordinates are treated as the same.
            if (scaling == null)
                return image;

            return scaling.ImageToZoomed(image);
        }

        /// <summary>
        /// Converts a rectangle in image coordinates to control coordinates.
        /// </summary>
        /// <param name="image">A rectangle in image coordinates.</param>
        /// <returns>A rectangle in control coordinates.</returns>
        protected Rectangle ImageToClient(Rectangle image)
        {
            if (scaling == null)
                return image;

            return scaling.ImageToZoomed(image);
        }

        /// <summary>
        /// Paints the control.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.PaintEventArgs"/> that contains information about the control to paint.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            AdjustImageIfNecessary();
            base.OnPaint(e);
        }

        // Private Methods (1) 

        /// <summary>
        /// Adjusts the image if necessary.
        /// </summary>
        private void AdjustImageIfNecessary()
        {
            // The flag is set before the null check so an empty box is not re-checked on every
            // paint; a later Image or WholeScalingOnly change clears it.
            if (adjusted)
                return;

            adjusted = true;

            if (Image == null)
                return;

            scaling = new ScalingCalculator(Image.Size, ClientRectangle.Size, wholeScalingOnly);

            if (scaling.ScaleImage)
            {
                // Assigning Image clears the flag, so it is set again to stop the scaled image
                // being scaled a second time.
                Image scaled = scaling.MakeScaledImage(Image);
                Image = scaled;
                scaledImage = scaled;
                adjusted = true;
            }
        }

        #endregion Methods 
    }
}
