/*
 * The base login screen, with a delegate type for a logon callback that returns its answer through
 * a ref string. It can be built with or without a BaseLoginPresenter, but neither constructor
 * keeps the presenter, and the method bodies are empty. HandleKeys is virtual, and
 * RegisterDeviceAndLogin overrides it.
 */
namespace WM5Pearl.PearlUserControls.Login
{
    using System.Windows.Forms;

	using WM5Pearl.Classes;
    using WM5Pearl.Forms;
	using WM5PearlClassLibrary;
	using WM5PearlClassLibrary.Logging;
	using VelreNexMessageLibrary.Requests;
	using Microsoft.CompactFramework.Design;

    [DesktopCompatible(true)]
	public class BaseLogin : BaseControl
	{
		#region delegates and events
		/// <summary>
		/// Because response is passed by ref, the callee can replace the caller's string.
		/// </summary>
		public delegate void UserLogonDelegate(string userNumber, string password, 
			ref string response);
		#endregion

		#region Constuctors/Destructor
        public BaseLogin()
        { }

	    public BaseLogin(BaseLoginPresenter presenter)
        { }

        protected override void Dispose( bool disposeAll )
		{}
		#endregion

		#region Private methods

        protected void CheckServer()
        { }
		
        public virtual void HandleKeys(KeyPressEventArgs keyEvent)
        { }
		#endregion

		#region Protected methods

        protected override void OnActivate(PageActivateEventArgs args)
        { }

        protected void SendLoginMessage()
        { }
	    #endregion

        public void Tick()
        { 
        
        }
    }
}
