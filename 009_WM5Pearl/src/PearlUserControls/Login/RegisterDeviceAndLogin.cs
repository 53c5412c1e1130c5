/*
 * A BaseLogin subclass that overrides HandleKeys, OnActivate and Dispose with empty bodies, so
 * none of the base versions run when keys arrive, the screen activates or it is disposed. It adds
 * no fields.
 */
namespace WM5Pearl.PearlUserControls.Login
{
    using System.Windows.Forms;

    using WM5Pearl.Classes;
    using WM5Pearl.Forms;
    using WM5PearlClassLibrary;
    using WM5PearlClassLibrary.Logging;
    using VelreNexMessageLibrary;
    using VelreNexMessageLibrary.Requests;
    using WM5PearlClassLibrary.Logon;
    using WM5PearlClassLibrary.Messaging;
    using VelreNexMessageLibrary.Messaging;

	public class RegisterDeviceAndLogin : BaseLogin
	{
		#region constuctor
        public RegisterDeviceAndLogin()
        { }

        public override void HandleKeys(KeyPressEventArgs e)
        { }

        protected override void OnActivate(PageActivateEventArgs args)
        { }

        protected override void Dispose(bool disposeAll)
        { }
		#endregion

	}
}
