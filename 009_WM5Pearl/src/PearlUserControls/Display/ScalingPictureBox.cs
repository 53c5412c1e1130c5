/*
 * A PictureBox subclass whose WholeScalingOnly, Image and ResourceName setters drop their values.
 * Image is redeclared and hides PictureBox.Image, so setting it through this type leaves the base
 * image unchanged, and OnPaint is empty.
 */
namespace WM5Pearl.PearlUserControls.Display
{
	using System.Drawing;
    using System.Windows.Forms;
    using WM5PearlClassLibrary;
    using WM5PearlClassLibrary.Logging;


	public class ScalingPictureBox : PictureBox
	{
		public bool WholeScalingOnly
		{
			set { } 
		}

		public Image Image
		{
			set { } 
		}

        public string ResourceName
        {
            set { } 
        }

		protected override void OnPaint(PaintEventArgs e)
		{ }
	}
}
