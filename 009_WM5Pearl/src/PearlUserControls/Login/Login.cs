/*
 * The plain login screen, a BaseLogin marked desktop compatible. Its OnActivate override is empty,
 * so BaseLogin.OnActivate does not run when the screen is activated.
 */
namespace WM5Pearl.PearlUserControls.Login
{
	using WM5Pearl.Classes;
	using WM5PearlClassLibrary.Logging;
    using Microsoft.CompactFramework.Design;

    [DesktopCompatible(true)]
	public class Login : BaseLogin
	{

        #region constuctor
        public Login()
        { }
        #endregion

        #region Destructor
        protected override void Dispose(bool disposing)
        { }
        #endregion

        #region methods

        protected override void OnActivate(PageActivateEventArgs args)
        { }

        #endregion
	}
}
