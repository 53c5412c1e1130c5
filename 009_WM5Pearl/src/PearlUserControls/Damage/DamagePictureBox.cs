/*
 * A ScalingPictureBox for damage images that accepts a dictionary from names to DamageCommand,
 * which the setter discards. OnPaint is overridden with an empty body that does not call the base,
 * so the Paint event is not raised from it.
 */
using System.ComponentModel;
using System.Windows.Forms;
using WM5PearlClassLibrary.Damage;
using Microsoft.CompactFramework.Design;
using WM5Pearl.PearlUserControls.Display;
using System.Collections.Generic;

namespace WM5Pearl.PearlUserControls.Damage
{
    public class DamagePictureBox : ScalingPictureBox
    {
        public DamagePictureBox()
        {}

        public DamagePictureBox(IContainer container)
        {}

        public Dictionary<string,DamageCommand> Commands
        {
            set { } 
        }

        protected override void Dispose(bool disposing)
        { }

        protected override void OnPaint(PaintEventArgs e)
        { }

		public void Flash()
		{ }
		private void Repaint()
		{ }		
	}
}
