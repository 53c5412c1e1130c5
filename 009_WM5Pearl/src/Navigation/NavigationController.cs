/*
 * Built from the main form and a logon service facade; the constructor keeps neither, and Begin
 * has an empty body.
 */
namespace WM5Pearl.Navigation
{
    using System.Windows.Forms;
    using WM5Pearl.Classes;
	using WM5Pearl.PearlUserControls;
	using WM5Pearl.PearlUserControls.Login;
	using WM5PearlClassLibrary.Logon;


	public class NavigationController
	{
		public NavigationController
			(IMainForm mainFormControl, ILogonServiceFacade logonFacade)
		{ }

	    public void Begin()
        {}
	}
}
