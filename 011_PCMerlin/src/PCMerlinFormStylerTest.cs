/*
 * Unit test that runs the styler on a new form and checks the six properties it sets.
 */
using NUnit.Framework;
using System.Windows.Forms;

namespace PCMerlin
{
	[TestFixture]
	public class PCMerlinFormStylerTest
	{
		[Test]
		public void ApplyStyle()
		{
			Form f = new Form();
			// Each of these five starting values is the opposite of its target, so its assertion
			// passes only if Apply changed it.
			f.ControlBox = false;
			f.FormBorderStyle = FormBorderStyle.None;
			f.WindowState = FormWindowState.Maximized;
			f.MinimizeBox = false;
			f.MaximizeBox = true;
			PCMerlinFormStyler s = new PCMerlinFormStyler();
			s.Apply(f);
			Assert.IsTrue(f.ControlBox);
			Assert.IsTrue(f.MinimizeBox);
			Assert.IsFalse(f.MaximizeBox);
			Assert.AreEqual(FormBorderStyle.FixedDialog, f.FormBorderStyle);
			Assert.AreEqual(FormWindowState.Normal, f.WindowState);
			Assert.AreEqual("PC Merlin", f.Text);
		}
	}
}
