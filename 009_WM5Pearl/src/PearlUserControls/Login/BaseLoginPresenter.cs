/*
 * An abstract login presenter over an ILogonServiceFacade; subclasses supply PerformLogin. The
 * constructor does not keep the facade, and SendLoginMessage has an empty body, so it does not
 * call PerformLogin.
 */
namespace WM5Pearl.PearlUserControls.Login
{
    using WM5Pearl.PearlUserControls;
    using VelreNexMessageLibrary;
    using VelreNexMessageLibrary.Requests;
	using WM5PearlClassLibrary;
	using WM5PearlClassLibrary.Logon;
	using WM5PearlClassLibrary.Messaging;
	using VelreNexMessageLibrary.Messaging;


	public abstract class BaseLoginPresenter
	{
		private ILogonServiceFacade	logonService;
		/// <summary>
		/// Starts at -1, not 0, and nothing here changes it, so NumberOfLoginAttempts reads -1.
		/// </summary>
		private int numLoginAttempts = -1;
		protected abstract void PerformLogin
			(string user, string password, string id, Locations location);
		
		public BaseLoginPresenter(ILogonServiceFacade logonService)
		{}

		public int NumberOfLoginAttempts
		{
			get{return this.numLoginAttempts;}
		}

		public void SendLoginMessage
			(string user, string password, string id, Locations location)
		{}
	}
}
