/*
 * Extends the letter-and-value charge line with a centered picture box at x 113, where the text
 * box is made to stop; images go through a shared helper.
 */
namespace WM5Pearl.PearlUserControls.Charges.ChargeLines {
	using System.ComponentModel;
	using System.Drawing;

	using WM5Pearl.PearlUserControls.Display;

	public class LineLetterValueImage : LineLetterValue, IImageLine {
		private IContainer components;
		private ScalingPictureBox picImage;

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The base layout is built first, and the picture joins panMain before FinaliseLayout
		/// runs.
		/// </summary>
		private void InitializeComponent() {
			InitializeComponent(false);
			this.picImage = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			// 
			// LineLetterValueImage
			// 
			this.panMain.Controls.Add(this.picImage);
			// 
			// picImage
			// 
			this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picImage.Location = new System.Drawing.Point(113, 0);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(48, 23);
			this.SetTextBoxMaxRight(113);
			this.FinaliseLayout(true);
		}

		public Image LineImage {
			get { return picImage.Image; }
			set { SetImage(value); }
		}

		public LineLetterValueImage() {
			InitializeComponent();
		}

		public LineLetterValueImage(string labelText, char letter, OptionLetterPressedDelegate action, double amount, string symbol, Image image)
			: base(labelText, letter, action, amount, symbol) {
			InitializeComponent();
			SetImage(image);
			// Runs after SetImage so the value label ends up above the picture.
			SetControlZOrder();
		}

		private void SetImage(Image image) {
			LineUtil.SetImageAndBringToFront(image, picImage, this);
		}

		private void SetControlZOrder() {
			lblValue.BringToFront();
		}
	}
}
