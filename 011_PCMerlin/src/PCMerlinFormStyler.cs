/*
 * Styles a Windows Forms window as a fixed dialog with minimize but no maximize box, titled PC
 * Merlin, whatever its earlier settings.
 */
using WM5Pearl.Classes;
using System.Windows.Forms;

namespace PCMerlin
{
	public class PCMerlinFormStyler : IFormStyler
	{
		public void Apply(Form form)
		{
			form.ControlBox = true;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.WindowState = FormWindowState.Normal;
			form.MinimizeBox = true;
			form.MaximizeBox = false;
			form.Text = "PC Merlin";
		}
	}
}
