/*
 * Static entry points for starting the program with a form styler and an optional main form.
 * MainForm returns null, and both Launch overloads and InitMainControl have empty bodies.
 */
namespace WM5Pearl.Classes
{
	using System.Windows.Forms;

    using WM5Pearl.Forms;
    using WM5Pearl.Navigation;
	using WM5Pearl.PearlUserControls.Login;
	using WM5Pearl.PearlUserControls;
	using WM5PearlClassLibrary.Logon;


	public abstract class MerlinLauncher
	{
        public static Form MainForm
        {get{return null;}}
        public static void Launch(IFormStyler styler){}

		public static void Launch(IFormStyler styler, Form mainForm)
		{ }

		public static void InitMainControl(IMainForm mainForm)
		{
		}

        public MerlinLauncher()
        { }

	}
}
