using WM5PearlClassLibrary;
namespace WM5Pearl.Forms
{
    using System.Resources;
	using System.Windows.Forms;

    using WM5Pearl.Classes;
    using WM5Pearl.Navigation;
    using WM5Pearl.PearlUserControls;
    using WM5Pearl.PearlUserControls.Login;
    using VelreNexMessageLibrary;
    using VelreNexUtilities;
	using WM5PearlClassLibrary.Logon;


	public class MainForm : Form
	{
		#region constuctor

		protected override void Dispose( bool disposing )
		{ }
		#endregion
	}
}
