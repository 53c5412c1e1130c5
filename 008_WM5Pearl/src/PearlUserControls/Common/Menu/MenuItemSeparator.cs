/*
 * A transparent control, three pixels high and hidden from the designer toolbox, that paints a
 * single dashed black horizontal line across its width.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;


namespace WM5Pearl.PearlUserControls.Common.Menu
{
    [DesignTimeVisible(false)]
    public class MenuItemSeparator : UserControl
    {
        public MenuItemSeparator()
        {
            base.Height = 3;
            base.BackColor = Color.Transparent;
            base.ForeColor = Color.Black;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(Color.Black))
            {
                DashStyle DashSt = DashStyle.Dash;
                p.DashStyle = DashSt;
                // y=1 is the middle row of the three-pixel height, and the line runs from x=0 to
                // the current width, so it stretches to match on each repaint.
                e.Graphics.DrawLine(p, 0, 1, base.Width, 1);
            }

        }
    }
}
