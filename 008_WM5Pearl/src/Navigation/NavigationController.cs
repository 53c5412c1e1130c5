/*
 * Chooses the app's first page from whether the logon facade reports a stored device id: Login if
 * it does, RegisterDeviceAndLogin if not. That page starts the main form's page stack with no
 * arguments.
 */
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Logon;
using WM5Pearl.PearlUserControls.Login;
using VelreNexUtilities;

namespace WM5Pearl.Navigation
{
    public class NavigationController
    {
        private readonly IMainForm mainForm;
        private readonly ILogonServiceFacade loginManager;

        /// <summary>
        /// Only stores the two collaborators; Begin must be called afterwards to show anything.
        /// </summary>
        public NavigationController(IMainForm mainForm, ILogonServiceFacade loginManager)
        {
            this.mainForm = mainForm;
            this.loginManager = loginManager;
        }

        public void Begin()
        {
           var initialPage =
                loginManager.HasDeviceId ? typeof(Login) : typeof(RegisterDeviceAndLogin);

           mainForm.BeginStack(initialPage, new object[0]);
        }
    }
}
