using System.Drawing;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls.Display;


namespace WM5Pearl.PearlUserControls.Charges.ChargeLines
{
	/// <summary>
	///   A line with a letter label, some text and an image.
	/// </summary>
	public class LineLetterImage : LineLetterBase, IImageLine
	{
		private System.ComponentModel.IContainer components;
		private ScalingPictureBox picImage;

		/// <summary>
		///   The image in the line.
		/// </summary>
		public Image LineImage
		{
			// Reads straight from the picture box, so the value is whatever SetImage last handed
			// to LineUtil.
			get	{ return picImage.Image; }
			set { SetImage(value); }
		}

		/// <summary>
		///   Constructor for the designer.
		/// </summary>
		public LineLetterImage()
		{
			InitializeComponent();
		}

		/// <summary>
		///   Runtime constructor.
		/// </summary>
		protected LineLetterImage(
			string labelText, char letter, OptionLetterPressedDelegate action, Image image)
			: base(labelText, letter, action)
		{
			// The designer constructor's InitializeComponent must run before SetImage, because
			// picImage is created there and SetImage would otherwise hit a null box.
			InitializeComponent();
			SetImage(image);
		}

		private void SetImage(Image image)
		{
			LineUtil.SetImageAndBringToFront(image, picImage, this);
		}

		/// <summary>
		/// Dispose of the Form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed children are released when disposing; base.Dispose still runs on both
			// paths.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.picImage = new ScalingPictureBox();

			//
			// panMain
			//
			InitializeComponent(false);
			//
			// picImage
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.panMain.Controls.Add(this.picImage);
			this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picImage.Location = new System.Drawing.Point(113, 0);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(48, 23);

			//
			// LineLetterImage
			//
			FinaliseLayout(true);
		}
		#endregion
	}
}
