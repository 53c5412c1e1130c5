/*
 * A picture box that draws its Version text in small white Tahoma in the bottom-right corner. The
 * text is drawn after the base painting, so it stays on top of the image.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace WM5Pearl.PearlUserControls.Display
{
    class VersionPictureBox : PictureBox
    {
        private string version = "";
        public string Version 
        {
            get
            {
                return version;
            } 
            set
            {
                version = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Font myFont = new Font("Tahoma", 7f, FontStyle.Regular);
            Color myColor = Color.White;
            SizeF fontSize = e.Graphics.MeasureString(version, myFont);
            float x, y;
            // Subtracting the measured text size from the right and bottom edges of the client
            // rectangle puts the text's far corner on the control's corner.
            x = this.ClientRectangle.Right - fontSize.Width;
            y = this.ClientRectangle.Bottom - fontSize.Height;
            using (SolidBrush solidBrush = new SolidBrush(myColor))
                e.Graphics.DrawString(version, myFont, solidBrush, x, y);
        }
    }
}
